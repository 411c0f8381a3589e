/*
 * Holds one restricted-list record as plain get/set properties with no validation. The data layer
 * fills it from a query row.
 */
using System;

namespace TELVOVIO.BPOConsig.DML
{
    public class ListaRestritiva
    {
        private String _cpfCnpj;
        private int _nrSeq;
        /// <summary>
        /// Stays DateTime.MinValue when it is never assigned.
        /// </summary>
        private DateTime _dataCadastro;
        private String _loginCadastro;
        private String _motivo;
        /// <summary>
        /// Converted from the LRSTATUS text by TiposConsig when loaded, and otherwise left at the
        /// enum's zero value.
        /// </summary>
        private TiposConsig.TipoSituacao _situacao;
        private String _tipoComando;

        public String CpfCnpj
        {
            get { return _cpfCnpj; }
            set { _cpfCnpj = value; }
        }

        public int NrSeq
        {
            get { return _nrSeq; }
            set { _nrSeq = value; }
        }

        public DateTime DataCadastro
        {
            get { return _dataCadastro; }
            set { _dataCadastro = value; }
        }

        public String LoginCadastro
        {
            get { return _loginCadastro; }
            set { _loginCadastro = value; }
        }

        public String Motivo
        {
            get { return _motivo; }
            set { _motivo = value; }
        }

        public TiposConsig.TipoSituacao Situacao
        {
            get { return _situacao; }
            set { _situacao = value; }
        }

        /// <summary>
        /// The property is spelled TipoCommando but backs the _tipoComando field, and the
        /// dispatcher fills it under that spelling.
        /// </summary>
        public String TipoCommando
        {
            get { return _tipoComando; }
            set { _tipoComando = value; }
        }
    }
}
