/*
 * Describes one customer-form field by name and label, with flags for whether it is required and
 * whether it is shown; both flags default to false.
 */
using System;

namespace TELVOVIO.BPOConsig.DML
{
    [Serializable]
    public class CampoCadCliente
    {
        public string NomeCampo { get; set; }
        public string DescricaoCampo { get; set; }
        public bool Obrigatorio { get; set; }
        public bool Exibir { get; set; }
        #region CONSTRUTOR
        public CampoCadCliente()
        {
        }
        #endregion
    }
}
