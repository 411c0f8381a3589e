/*
 * Describes one file attached to a proposal (name, type, extension, size, internal flag) plus its
 * registration data. PropostaDocumentos collects them.
 */
namespace TELVOVIO.BPOConsig.DML
{ 
    public class PropostaDocumento
    {
        public int IDArquivo { get; set; }
        public int NumeroProposta { get; set; }
        public string NomeArquivo { get; set; }
        public TiposConsig.TipoDocumento TipoDocumento { get; set; }
        public TiposConsig.TipoExtensaoArquivo ExtensaoArquivo { get; set; }
        public int Tamanho { get; set; }
        public bool DocumentoInterno { get; set; }

        private BaseCadastro _dadosCadastro;

        /// <summary>
        /// Never returns null. The first read after construction, or after null was assigned,
        /// creates an empty BaseCadastro and keeps it. Callers can therefore fill nested fields
        /// without checking first.
        /// </summary>
        public BaseCadastro DadosCadastro
        {
            get
            {
                if (_dadosCadastro == null)
                    _dadosCadastro = new BaseCadastro();

                return _dadosCadastro;
            }
            set { _dadosCadastro = value; }
        }
    }

    public class PropostaDocumentos : System.Collections.Generic.List<PropostaDocumento>
    {
        public PropostaDocumentos() : base() { }
        public PropostaDocumentos(System.Collections.Generic.List<PropostaDocumento> pList) : base(pList) { }
    }
}
