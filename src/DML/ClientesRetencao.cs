using System;
using System.Collections.Generic;

namespace TELVOVIO.BPOConsig.DML
{
    /// <summary>
    /// Classe que Representa a Lista de Clientes da Retenção
    /// </summary>
    [Serializable]
    public class ClientesRetencao : List<ClienteRetencao>
    {
        #region CONSTRUTOR

        /// <summary>
        /// Construtor
        /// </summary>
        public ClientesRetencao()
        {
        }
        /// <summary>
        /// Copies pList into a new list. A null pList throws ArgumentNullException.
        /// </summary>
        public ClientesRetencao(List<ClienteRetencao> pList)
            : base(pList)
        {
        }
        #endregion
    }
}
