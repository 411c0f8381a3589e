/*
 * A flat serializable record of one customer in a retention proposal, keyed by
 * NumeroPropostaRetencao and Sequencial. Unlike Cliente, it has no nested parts or lazy getters,
 * so each reference-typed property, EnderecoResidencial included, is null until assigned.
 */
using System;

namespace TELVOVIO.BPOConsig.DML
{
    [Serializable]
    public class ClienteRetencao
    {
        #region PROPRIEDADES
        public int NumeroPropostaRetencao { get; set; }
        public int Sequencial { get; set; }
        public string CPF { get; set; }
        public string NomeCliente { get; set; }
        /// <summary>
        /// The birth date is a string here while DataDeCadastro is a DateTime, so no date format is
        /// enforced on this field.
        /// </summary>
        public string DataDeNascimento { get; set; }
        public string NumeroMatricula { get; set; }
        public TiposConsig.Sexo Sexo { get; set; }
        public TiposConsig.EstadoCivil EstadoCivil { get; set; }
        public string NomePai { get; set; }
        public string NomeMae { get; set; }
        public string NomeRef1 { get; set; }
        public string DDDRef1 { get; set; }
        public string FoneRef1 { get; set; }
        public string NomeRef2 { get; set; }
        public string DDDRef2 { get; set; }
        public string FoneRef2 { get; set; }
        public string NomeConjuge { get; set; }
        public string CPFConjuge { get; set; }
        public string Email { get; set; }
        /// <summary>
        /// Each phone kind is split into a DDD string and a number string, both stored as given.
        /// </summary>
        public string DDDFIS { get; set; }
        public string FoneFIS { get; set; }
        public string DDDCOM { get; set; }
        public string FoneCOM { get; set; }
        public string DDDCEL { get; set; }
        public string FoneCEL { get; set; }
        public DateTime DataDeCadastro { get; set; }
        public int CodigoUsuarioCadastro { get; set; }
        public Endereco EnderecoResidencial { get; set; }
        #endregion

        #region CONSTRUTOR
        public ClienteRetencao()
        {
        }
        #endregion
    }
}
