/*
 * Records one status change of a proposal: the new situation, when and by whom, the refusal
 * reason, and the queue activity, phase and action. The older members use explicit backing fields,
 * and the newer ones are auto-properties. MotivoRecusa starts as a fresh object, so a new entry
 * carries an empty reason rather than null. PropostasSituacao is a plain list of these entries.
 */
using System;

namespace TELVOVIO.BPOConsig.DML
{
    public class PropostaSituacao
    {
        /// <summary>
        /// Each property below only reads or writes its field. Apart from _motivoRecusa, the
        /// defaults are 0, null and DateTime.MinValue.
        /// </summary>
        private int _numeroProposta;
        private int _sequencial;
        private TiposConsig.TipoSituacaoProposta _situacaoProposta;
        private DateTime _dataSituacao;
        private int _codigoUsuario;
        private string _loginUsuario;
        /// <summary>
        /// Created once at construction, so reading MotivoRecusa on a new entry never returns null.
        /// </summary>
        private MotivoRecusa _motivoRecusa = new MotivoRecusa();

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

        public TiposConsig.TipoSituacaoProposta SituacaoProposta
        {
            get
            {
                return _situacaoProposta;
            }
            set
            {
                _situacaoProposta = value;
            }
        }

        public DateTime DataSituacao
        {
            get
            {
                return _dataSituacao;
            }
            set
            {
                _dataSituacao = value;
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
        /// The setter stores whatever it gets, including null. Unlike a lazy getter, it does not
        /// recreate the object afterwards.
        /// </summary>
        public MotivoRecusa MotivoRecusa
        {
            get
            {
                return _motivoRecusa;
            }
            set
            {
                _motivoRecusa = value;
            }
        }

        /// <summary>
        /// The auto-properties below start at 0, null or false, or at the enum's zero value.
        /// Nothing relates AcaoEsteira or Fase to SituacaoProposta here.
        /// </summary>
        public int NumeroAtividade { get; set; }
        public int Fase { get; set; }
        public TiposConsig.TipoAcaoEsteira AcaoEsteira { get; set; }
        public string DescricaoAtividade { get; set; }
        public TiposConsig.TipoProposta TipoProposta { get; set; }
        /// <summary>
        /// Defaults to false unless set.
        /// </summary>
        public bool PermiteRetornoFluxo { get; set; }
    }

    public class PropostasSituacao : System.Collections.Generic.List<PropostaSituacao>
    {
        public PropostasSituacao() : base() { }
        public PropostasSituacao(System.Collections.Generic.List<PropostaSituacao> pList) : base(pList) { } 
    }
}
