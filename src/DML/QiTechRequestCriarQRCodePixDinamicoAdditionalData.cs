/*
 * Serializable pair of strings, a key name and its value, exchanged as a data contract.
 */
#region using


#endregion

namespace TELVOVIO.BPOConsig.DML;

[System.Runtime.Serialization.DataContract]
public class QiTechRequestCriarQRCodePixDinamicoAdditionalData
{
    #region Propriedades

    /// <summary>
    /// Serialized names match the property identifiers, so renaming either changes the wire format.
    /// </summary>
    [System.Runtime.Serialization.DataMember] public string key_name    { get; set; }
    [System.Runtime.Serialization.DataMember] public string value       { get; set; }

    #endregion
}
