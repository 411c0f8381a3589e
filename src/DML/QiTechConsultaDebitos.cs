/*
 * Defines request and response shapes for three exchanges: looking up a payment by its digitable
 * line, looking up a PIX QR code by its payload, and creating a dynamic PIX QR code. Each request
 * type is followed by the response type it pairs with, and the QR code lookup response nests its
 * status inside a separate data object. Every member is a DataMember with no explicit Name, so the
 * property names themselves are the wire field names and renaming one changes the contract.
 */
using System.Runtime.Serialization;

namespace TELVOVIO.BPOConsig.DML
{
    [DataContract()]
    public class QiTechConsultaPayment
    {
        [DataMember()]
        public string digitable_line { get; set; }
    }

    [DataContract()]
    public class QiTechResponseConsultaPayment
    {
        [DataMember()]
        public string barcode { get; set; }
        [DataMember()]
        public string digitable_line { get; set; }
        [DataMember()]
        public string max_payment_date { get; set; }
        [DataMember()]
        public string factual_expiration_date { get; set; }
        [DataMember()]
        public double total_amount { get; set; }
        [DataMember()]
        public double nominal_amount { get; set; }
        /// <summary>
        /// valid_payment_amount is received as its own flag and is not computed here from
        /// total_amount or nominal_amount.
        /// </summary>
        [DataMember()]
        public bool valid_payment_amount { get; set; }
    }

    [DataContract()]
    public class QiTechConsultaQRCode
    {
        [DataMember()]
        public string qr_code_payload { get; set; }
    }

    [DataContract()]
    public class QiTechResponseConsultaQRCode
    {
        [DataMember()]
        public string end_to_end_id { get; set; }
        /// <summary>
        /// qr_code_data stays null when the response omits it, so code that reads its status has to
        /// check for null first.
        /// </summary>
        [DataMember()]
        public QiTechResponseConsultaQRCodeData qr_code_data { get; set; }
    }

    [DataContract()]
    public class QiTechResponseConsultaQRCodeData
    {
        [DataMember()]
        public string status { get; set; }
    }

    [DataContract()]
    public class QiTechRequestCriarQRCodePixDinamico
    {
        [DataMember()]
        public string account_key { get; set; }
        [DataMember()]
        public double amount { get; set; }
        [DataMember()]
        public string occurrence_type { get; set; }
        [DataMember()]
        public string payer_document_number { get; set; }
        [DataMember()]
        public string payer_name { get; set; }
        [DataMember()]
        public string payer_person_type { get; set; }
        [DataMember()]
        public string payer_request { get; set; }
        [DataMember()]
        public string pix_key { get; set; }
        [DataMember()]
        public string qr_code_type { get; set; }
        
        /// <summary>
        /// fine_amount and interest_amount stay 0 when never assigned, and expiration_date is free
        /// text with no date format enforced by this class.
        /// </summary>
        [DataMember()]
        public double fine_amount { get; set; }
        [DataMember()]
        public double interest_amount { get; set; }
        [DataMember()]
        public string expiration_date { get; set; }
        [DataMember()]
        public int max_payment_days { get; set; }
        [DataMember()]
        public int rebate_amount { get; set; }
    }

    /// <summary>
    /// Describes one discount entry with a discount_value, its discount_number and a
    /// discount_limit_date kept as an unparsed string.
    /// </summary>
    [DataContract()]
    public class QiTechRequestCriarQRCodePixDinamicoDiscounts
    {
        [DataMember()]
        public double discount_value { get; set; }
        [DataMember()]
        public int discount_number { get; set; }
        [DataMember()]
        public string discount_limit_date { get; set; }
    }

    [DataContract()]
    public class QiTechResponseCriarQRCodePixDinamico
    {
        [DataMember()]
        public string qr_code_key { get; set; }
        [DataMember()]
        public string receiver_conciliation_id { get; set; }
        /// <summary>
        /// base_64 holds a Base64 text value exactly as received, and nothing in this model decodes
        /// it.
        /// </summary>
        [DataMember()]
        public string base_64 { get; set; }
    }
}
