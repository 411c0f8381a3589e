using System.Collections.Generic;

namespace TELVOVIO.BPOConsig.DML
{
    /// <summary>
    /// Entidade para salvar os dados do protocolo do serviço
    /// </summary>
    public class CaixaProtocolo
    {
        /// <summary>
        /// ID do Protocolo da proposta
        /// </summary>
        public long IdProtocolo { get; set; }

        /// <summary>
        /// CPF Cliente
        /// </summary>
        public string CpfCliente { get; set; }

        /// <summary>
        /// Cache do Contexto do legado que orquestra o serviço no BPO
        /// </summary>
        public string CacheContexto { get; set; }
    }

    // CLASSES DE LISTA DE CAIXA PROTOCOLO
    public class CaixaProtocolos : System.Collections.Generic.List<CaixaProtocolo> { }
}
