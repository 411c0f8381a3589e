/*
 * Data shapes for a digital formalization flow: a serializable bundle of proposal, installments
 * and client, plus data-contract types for a token response, a create-proposal response with its
 * error list, and a notification record. None of the members carry logic. No DataMember sets a
 * Name, so each serialized key is the property name exactly as spelled, including the lowercase
 * ones.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace TELVOVIO.BPOConsig.DML
{
    [Serializable()]
    public class APIBPOFormalizacaoDigital
    {
        /// <summary>
        /// Proposta, PropostaParcelas and Cliente start null and nothing here creates them, so
        /// callers must assign all three before use.
        /// </summary>
        public Proposta Proposta { get; set; }
        public PropostaParcelas PropostaParcelas { get; set; }
        public Cliente Cliente { get; set; }
    }

    #region Resultado do PostPropostaSantander

    [DataContract()]
    public class APIBPOJSONResponseToken
    {
        [DataMember()]
        public string token { get; set; }

        [DataMember()]
        public bool success { get; set; }

        /// <summary>
        /// Stays null when the payload omits the key; each element carries only a description text.
        /// </summary>
        [DataMember()]
        public List<APIBPOJSONResponseCreateProposalErrors> errors { get; set; }
    }

    [DataContract()]
    public class APIBPOJSONResponseCreateProposalErrors
    {
        [DataMember()]
        public string description { get; set; }
    }

    [DataContract()]
    public class APIBPOJSONResponseCreateProposal
    {
        [DataMember()]
        public bool success { get; set; }

        [DataMember()]
        public string id { get; set; }

        [DataMember()]
        public string message { get; set; }
    }

    #endregion

    /// <summary>
    /// Informações da NOTIFICA DIGITAL BPO
    /// </summary>
    [DataContract()]
    public class APIBPONotificaDigital
    {
        [DataMember()]
        public int NumeroProposta { get; set; }

        [DataMember()]
        public string NumeroOperacaoConsignada { get; set; }

        [DataMember()]
        public int Situacao { get; set; }

        [DataMember()]
        public string MensagemErro { get; set; }
    }
}
