/*
 * Holds one note on a proposal, keyed by proposal number and a sequence, with author, timestamp
 * and an internal flag. The properties are written out over private fields, but each only reads or
 * writes its own field, with no checks. PropostasObservacao is a plain list of these notes.
 */
using System;

namespace TELVOVIO.BPOConsig.DML
{
    public class PropostaObservacao
    {
        /// <summary>
        /// The backing fields start at their language defaults: 0, null, DateTime.MinValue and
        /// false. A new note therefore has no author, no text and is not internal until set.
        /// </summary>
        private int _numeroProposta;
        private int _sequencial;
        private string _observacao;
        private DateTime _dataObservacao;
        private int _codigoUsuario;
        private string _loginUsuario;
        private bool _observacaoInterna;

        public int NumeroProposta
        {
            get
            {
                return _numeroProposta;
            }
            set
            {
                _numeroProposta = value;
            }
        }

        /// <summary>
        /// Together with NumeroProposta, this appears to order notes within a proposal. The class
        /// does not generate the number or check it for uniqueness.
        /// </summary>
        public int Sequencial
        {
            get
            {
                return _sequencial;
            }
            set
            {
                _sequencial = value;
            }
        }

        public string Observacao
        {
            get
            {
                return _observacao;
            }
            set
            {
                _observacao = value;
            }
        }

        public DateTime DataObservacao
        {
            get
            {
                return _dataObservacao;
            }
            set
            {
                _dataObservacao = value;
            }
        }

        public int CodigoUsuario
        {
            get
            {
                return _codigoUsuario;
            }
            set
            {
                _codigoUsuario = value;
            }
        }

        public string LoginUsuario
        {
            get
            {
                return _loginUsuario;
            }
            set
            {
                _loginUsuario = value;
            }
        }

        /// <summary>
        /// Defaults to false, so a note is not marked internal unless a caller sets it.
        /// </summary>
        public bool ObservacaoInterna
        {
            get
            {
                return _observacaoInterna;
            }
            set
            {
                _observacaoInterna = value;
            }
        }
    }

    public class PropostasObservacao : System.Collections.Generic.List<PropostaObservacao>
    {
        public PropostasObservacao() : base() { }
        /// <summary>
        /// Builds a new list holding the same note objects as pList, so editing a note through
        /// either list shows in both. A null pList throws.
        /// </summary>
        public PropostasObservacao(System.Collections.Generic.List<PropostaObservacao> pList) : base(pList) { } 
    }
}
