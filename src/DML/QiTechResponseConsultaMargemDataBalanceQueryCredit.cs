/*
 * Holds available_balance as a nullable double, null rather than 0 when the response omits it. It
 * also holds a list of QiTechResponseConsultaMargemDataBalanceQueryCreditPortabilities entries.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace TELVOVIO.BPOConsig.DML
{
    [DataContract]
    public class QiTechResponseConsultaMargemDataBalanceQueryCredit
    {
        [DataMember]
        public double? available_balance { get; set; }

        [DataMember]
        public List<QiTechResponseConsultaMargemDataBalanceQueryCreditPortabilities> portabilities { get; set; }
    }
}
