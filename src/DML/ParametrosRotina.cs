/*
 * Serializable typed list of ParametroRotina. The constructor taking IParametroRotina items casts
 * each one, so any other implementation throws InvalidCastException while copying.
 */
using TELVOVIO.BPOBack.DML;
using System;
using System.Collections.Generic;
using System.Linq;

namespace TELVOVIO.BPOConsig.DML
{
    [Serializable]
    public class ParametrosRotina : List<ParametroRotina>
    {
        public ParametrosRotina() : base()
        {
        }

        public ParametrosRotina(List<ParametroRotina> pList) : base(pList)
        {
        }

        public ParametrosRotina(List<IParametroRotina> pList) : base(pList.Cast<ParametroRotina>().ToList())
        {
        }
    }
}
