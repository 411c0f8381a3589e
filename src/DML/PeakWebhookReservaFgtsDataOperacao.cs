using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace TELVOVIO.BPOConsig.DML
{
    /// <summary>
    /// Classe que representa os dados da operação das informações do Webhook de Contrato do PEAK.
    /// </summary>
    [DataContract]
    public class PeakWebhookReservaFgtsDataOperacao
    {
        /// <summary>
        /// Propriedade que armazena o investimento.
        /// </summary>
        [DataMember]
        public double investimento
        {
            // Every amount in this type is a double. Sums may show binary rounding, for example
            // 0.1 + 0.2 = 0.30000000000000004, so round before comparing or storing currency.
            get; set;
        }

        /// <summary>
        /// Propriedade que armazena o valor do emprestimo.
        /// </summary>
        [DataMember]
        public double valor_emprestimo
        {
            // Absent amounts read as 0.
            get; set;
        }

        /// <summary>
        /// Propriedade que armazena o valor liquido.
        /// </summary>
        [DataMember]
        public double valor_liquido
        {
            // The net amount; this type does not enforce any relation to valor_emprestimo.
            get; set;
        }

        /// <summary>
        /// Propriedade que armazena as taxas.
        /// </summary>
        [DataMember]
        public PeakWebhookReservaFgtsDataTaxas taxas
        {
            // May be null.
            get; set;
        }
        
        /// <summary>
        /// Propriedade que armazena o prazo.
        /// </summary>
        [DataMember]
        public int prazo
        {
            // prazo is an int count and reads as 0 when missing.
            get; set;
        }

        /// <summary>
        /// Propriedade que armazena a data de credito.
        /// </summary>
        [DataMember]
        public DateTime data_credito
        {
            // A non-nullable DateTime. It becomes MinValue when absent and fails on a JSON null.
            get; set;
        }

        /// <summary>
        /// Propriedade que armazena a data de pagamento.
        /// </summary>
        [DataMember]
        public object data_pagamento
        {
            // Unlike data_credito, this is an object, so null or any format is accepted without
            // parsing.
            get; set;
        }

        /// <summary>
        /// Propriedade que armazena o valor do IOF adicional.
        /// </summary>
        [DataMember]
        public double iof_adicional
        {
            get; set;
        }

        /// <summary>
        /// Propriedade que armazena o valor total do IOF.
        /// </summary>
        [DataMember]
        public double iof_total
        {
            // A double; missing reads as 0.
            get; set;
        }

        /// <summary>
        /// Propriedade que armazena o valor maximo do IOF.
        /// </summary>
        [DataMember]
        public double iof_max
        {
            get; set;
        }

        /// <summary>
        /// Propriedade que armazena o valor da TAC.
        /// </summary>
        [DataMember]
        public double tac
        {
            get; set;
        }

        /// <summary>
        /// Propriedade que armazena o valor das despesas.
        /// </summary>
        [DataMember]
        public double despesas
        {
            get; set;
        }

        /// <summary>
        /// Propriedade que armazena o retorno bruto.
        /// </summary>
        [DataMember]
        public double retorno_bruto
        {
            get; set;
        }

        /// <summary>
        /// Propriedade que armazena o retorno liquido.
        /// </summary>
        [DataMember]
        public double retorno_liquido
        {
            get; set;
        }

        /// <summary>
        /// Propriedade que armazena o valor total do IR.
        /// </summary>
        [DataMember]
        public double ir_total
        {
            get; set;
        }

        /// <summary>
        /// Propriedade que armazena o tipo de amortizacao.
        /// </summary>
        [DataMember]
        public int tipo_amortizacao
        {
            // An int code; its meaning is not defined in this type.
            get; set;
        }

        /// <summary>
        /// Propriedade que armazena o produto.
        /// </summary>
        [DataMember]
        public int produto
        {
            // An int code; missing reads as 0.
            get; set;
        }

        /// <summary>
        /// Propriedade que armazena a lista de taxas administrativas.
        /// </summary>
        [DataMember]
        public List<object> taxas_administrativas
        {
            // Untyped items; null if absent.
            get; set;
        }

        /// <summary>
        /// Propriedade que armazena o valor da garantia.
        /// </summary>
        [DataMember]
        public double valor_da_garantia
        {
            get; set;
        }

        /// <summary>
        /// Propriedade que armazena o valor de quitacao da divida.
        /// </summary>
        [DataMember]
        public double valor_quitacao_divida
        {
            get; set;
        }

        /// <summary>
        /// Propriedade que armazena o retorno mensal.
        /// </summary>
        [DataMember]
        public double retorno_mensal
        {
            get; set;
        }

        /// <summary>
        /// Propriedade que armazena o valor da parcela do tomador.
        /// </summary>
        [DataMember]
        public double valor_parcela_tomador
        {
            get; set;
        }

        /// <summary>
        /// Propriedade que armazena o CET anual.
        /// </summary>
        [DataMember]
        public double cet_anual
        {
            // The CET rates are doubles, and missing reads as 0.
            get; set;
        }

        /// <summary>
        /// Propriedade que armazena o CET mensal.
        /// </summary>
        [DataMember]
        public double cet_mensal
        {
            get; set;
        }

        /// <summary>
        /// Propriedade que armazena a lista de parcelas do investidor.
        /// </summary>
        [DataMember]
        public List<object> parcelas_investidor
        {
            // Untyped items, unlike parcelas_tomador.
            get; set;
        }

        /// <summary>
        /// Propriedade que armazena a lista de parcelas do tomador.
        /// </summary>
        [DataMember]
        public List<PeakWebhookReservaFgtsDataParcelasTomador> parcelas_tomador
        {
            // Typed installments. The list is null if absent and empty if the array is empty.
            get; set;
        }

        /// <summary>
        /// Propriedade que armazena o valor de cobranca por parcela.
        /// </summary>
        [DataMember]
        public double cobranca_por_parcela
        {
            get; set;
        }

        /// <summary>
        /// Propriedade que armazena a taxa de cobranca.
        /// </summary>
        [DataMember]
        public double taxa_cobranca
        {
            get; set;
        }

        /// <summary>
        /// Propriedade que armazena o tipo de emprestimo.
        /// </summary>
        [DataMember]
        public int tipo_emprestimo
        {
            // An int code; missing reads as 0.
            get; set;
        }

        /// <summary>
        /// Propriedade que armazena o tipo de transferencia.
        /// </summary>
        [DataMember]
        public int tipo_de_transferencia
        {
            // An int code, the same kind of value as transferType in the Desembolso webhook.
            get; set;
        }

        /// <summary>
        /// Propriedade que indica se a operacao foi cedida.
        /// </summary>
        [DataMember]
        public bool cedida
        {
            // A bool; missing reads as false.
            get; set;
        }

        /// <summary>
        /// Propriedade que armazena o status do pagamento.
        /// </summary>
        [DataMember]
        public string statusPagamento
        {
            // This key is camelCase, unlike its neighbours. The casing must be kept as is to match
            // the wire key.
            get; set;
        }

        /// <summary>
        /// Propriedade que armazena o documento do cessionario.
        /// </summary>
        [DataMember]
        public object documentoCessionario
        {
            // An object, so any JSON value, including null, is accepted.
            get; set;
        }

        /// <summary>
        /// Propriedade que armazena a descricao.
        /// </summary>
        [DataMember]
        public string descricao
        {
            get; set;
        }

        /// <summary>
        /// Propriedade que armazena o protocolo.
        /// </summary>
        [DataMember]
        public object protocolo
        {
            // Untyped; null allowed.
            get; set;
        }

        /// <summary>
        /// Propriedade que armazena o codigo ISPB.
        /// </summary>
        [DataMember]
        public object codigo_ispb
        {
            // Untyped; null allowed.
            get; set;
        }

        /// <summary>
        /// Propriedade que armazena o identificador da transacao.
        /// </summary>
        [DataMember]
        public object transactionId
        {
            // An object here, while PeakWebhookDesembolsoData types transactionId as a string.
            get; set;
        }
    }
}
