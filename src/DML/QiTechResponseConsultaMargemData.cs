/*
 * Carries response data for data contract serialization; because no DataMember sets a Name, each
 * property's own snake_case name is its serialized key.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace TELVOVIO.BPOConsig.DML
{
    [DataContract]
    public class QiTechResponseConsultaMargemData
    {
        [DataMember]
        public string name { get; set; }

        /// <summary>
        /// Nothing initializes this list, so it stays null when the payload lacks the member.
        /// </summary>
        [DataMember]
        public List<QiTechResponseConsultaMargemDataBalanceQuery> balance_query { get; set; }

        [DataMember]
        public DateTime reference_date { get; set; }

        [DataMember]
        public string description { get; set; }
    }
}
