/*
 * Groups a named, sequenced set of customer fields; CamposDisponiveis holds the CampoCadCliente
 * entries and stays null until assigned.
 */
using System;

namespace TELVOVIO.BPOConsig.DML
{
    [Serializable]
    public class CampoObrigatorio
    {
        public int ID { get; set; }
        public int NumeroSequencial { get; set; }
        public string Nome { get; set; }
        public CamposDisponiveis CamposDisponiveis { get; set; }
        #region CONSTRUTOR
        public CampoObrigatorio()
        {
        }
        #endregion
    }
}
