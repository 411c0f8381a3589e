/*
 * Key and description pair tied to a Formalizacao by IDFormalizacao, plus the FormalizacaoTAGs
 * list type that Formalizacao.TAGs uses.
 */
namespace TELVOVIO.BPOConsig.DML
{
    [System.Serializable()]
    public class FormalizacaoTAGs : System.Collections.Generic.List<FormalizacaoTAG>
    {
        public FormalizacaoTAGs() { }
        public FormalizacaoTAGs(System.Collections.Generic.List<FormalizacaoTAG> pList) : base(pList) { }
    }

    [System.Serializable()]
    public class FormalizacaoTAG
    {
        public int IDFormalizacao { get; set; }
        public string Chave { get; set; }
        public string Descricao { get; set; }
    }
}
