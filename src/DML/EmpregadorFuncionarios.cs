/*
 * Serializable list type for EmpregadorFuncionario items; the second constructor fills it from an
 * existing list.
 */
using System;
using System.Collections.Generic;

namespace TELVOVIO.BPOConsig.DML
{
    [Serializable()]
    public class EmpregadorFuncionarios : List<EmpregadorFuncionario>
    {
        public EmpregadorFuncionarios() { }
        public EmpregadorFuncionarios(List<EmpregadorFuncionario> pList) : base(pList) { }
    }
}
