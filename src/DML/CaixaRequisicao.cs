using System;
using System.Collections.Generic;

namespace TELVOVIO.BPOConsig.DML
{
    /// <summary>
    /// Entidade para salvar os dados de requisição da API CAIXA
    /// </summary>
    public class CaixaRequisicao
    {
        /// <summary>
        /// ID do Protocolo da proposta
        /// </summary>
        public long IdProtocolo { get; set; }

        /// <summary>
        /// CPF do cliente que será atribuído à proposta
        /// </summary>
        public string CpfCliente { get; set; }

        /// <summary>
        /// Código da promotora do cliente
        /// </summary>
        public int CodigoPromotora { get; set; }

        /// <summary>
        /// Código da instituição do cliente (órgão empregador) - Ex: Caixa Econ.Federal=733, Correios=714
        /// </summary>
        public int CodigoEmpregador { get; set; }

        /// <summary>
        /// ID da proposta na CAIXA - Chave única da proposta (ID criada pela própria API CAIXA na negociação)
        /// </summary>
        public int? IdProposta { get; set; }

        /// <summary>
        /// Número de Autorização - chave única gerada pela API CAIXA após sua criação
        /// </summary>
        public string Ade { get; set; }

        /// <summary>
        /// Tipo de Requisição (Manual ou via Webhook)
        /// </summary>
        public TipoRequisicao TipoRequisicao { get; set; }

        /// <summary>
        /// Status da Requisição (pendente, processado, erro)
        /// </summary>
        public string StatusRequisicao { get; set; }

        /// <summary>
        /// Data/Hora da Requisição
        /// </summary>
        public DateTime DataRequisicao { get; set; }

        /// <summary>
        /// Armazena o JSON ou XML de retorno
        /// </summary>
        public string JsonRetorno { get; set; }
    }

    // CLASSES DE LISTA DE CAIXA REQUISICAO
    public class CaixaRequisicoes : System.Collections.Generic.List<CaixaRequisicao> { }
}
