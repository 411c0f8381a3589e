/*
 * Formalizacao settings record holding document data, capture flags and a TAG list, plus a
 * serializable list type. Types are written fully qualified instead of with using directives.
 */
namespace TELVOVIO.BPOConsig.DML
{
    [System.Serializable()]
    public class Formalizacoes : System.Collections.Generic.List<Formalizacao>
    {
        public Formalizacoes() { }
        public Formalizacoes(System.Collections.Generic.List<Formalizacao> pList) : base(pList) { }
    }

    [System.Serializable()]
    public class Formalizacao
    {
        public int IDFormalizacao { get; set; }
        public string NomeFormalizacao { get; set; }
        public string NomeDocumento { get; set; }
        public string TipoDocumento { get; set; }
        public string IDTemplate { get; set; }
        public string IDPasta { get; set; }
        public bool CapturarSelfie { get; set; }
        public bool CapturarDocumentoIdentificacao { get; set; }
        public bool CapturarLiveness { get; set; }
        public string LoginUsuario { get; set; }

        /// <summary>
        /// Not created on demand like references in other records, so it stays null until assigned.
        /// </summary>
        public FormalizacaoTAGs TAGs { get; set; }
    }
}
