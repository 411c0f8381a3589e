/*
 * Pairs a numeric Codigo with a text Descricao for one campaign type; the empty constructor leaves
 * Codigo at zero and Descricao null.
 */
using System;

namespace TELVOVIO.BPOConsig.DML
{
    [Serializable]
    public class CampanhaTipo
    {
        #region PROPRIEDADE
        public Int32 Codigo { get; set; }
        public String Descricao { get; set; }
        #endregion
        #region CONSTRUTOR
        /// <summary>
        /// Construtor
        /// </summary>
        public CampanhaTipo()
        {
        }
        #endregion
    }
}
