/*
 * Stores seven yes/no answers for one proposal, keyed by NumeroProposta. Every answer defaults to
 * false until set, and the class is serializable.
 */
namespace TELVOVIO.BPOConsig.DML
{
    [System.Serializable]
    public class QuestionarioAuxBR
    {
        public int NumeroProposta { get; set; }
        public bool Resposta1 { get; set; }
        public bool Resposta2 { get; set; }
        public bool Resposta3 { get; set; }
        public bool Resposta4 { get; set; }
        public bool Resposta5 { get; set; }
        public bool Resposta6 { get; set; }
        public bool Resposta7 { get; set; }
    }
}
