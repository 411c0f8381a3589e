using System;
using System.Collections.Generic;

namespace TELVOVIO.BPOConsig.DML
{
    /// <summary>
    /// Entidade para salvar os dados de processamento da requisição
    /// </summary>
    public class CaixaProcessamento
    {
        /// <summary>
        /// ID do Protocolo da proposta
        /// </summary>
        public long IdProtocolo { get; set; }

        /// <summary>
        /// Status inicial do ADE seja Automático/Manual
        /// </summary>
        public string StatusInicial { get; set; }

        /// <summary>
        /// Ultimo Status do ADE após o processamento do Webhook/GetADE
        /// </summary>
        public string StatusAtual { get; set; }

        /// <summary>
        /// Data/Hora do Processamento
        /// </summary>
        public DateTime DataProcessamento { get; set; }

        /// <summary>
        /// Status do Processamento (Sucesso, Parcial, Falha)
        /// </summary>
        public StatusProcessamento StatusProcessamento { get; set; }

        /// <summary>
        /// Armazena o JSON ou XML de retorno
        /// </summary>
        public string JsonRetorno { get; set; }
    }

    // CLASSES DE LISTA DE CAIXA PROCESSAMENTO
    public class CaixaProcessamentos : System.Collections.Generic.List<CaixaProcessamento> { }
}
