using System;
using TELVOVIO.BPOBack.DML;

namespace TELVOVIO.BPOConsig.DML
{
    /// <summary>
    /// One row of a job's parameter list, filled by DispatcherParametrosRotina from the consult
    /// procedure; Conteudo always holds the value as text, whatever type the parameter represents.
    /// </summary>
    [Serializable]
    public class ParametroRotina : IParametroRotina
    {
        /// <summary>
        /// Nome da rotina
        /// </summary>
        public string NomeRotina { get; set; }
        /// <summary>
        /// Numero Sequencial
        /// </summary>
        public int NumeroSequencial { get; set; }
        /// <summary>
        /// Nome do parametro
        /// </summary>
        public string NomeParametro { get; set; }
        /// <summary>
        /// Descrição do parametro
        /// </summary>
        public string DescricaoParametro { get; set; }
        /// <summary>
        /// Conteudo do parametro
        /// </summary>
        public string Conteudo { get; set; }
    }
}
