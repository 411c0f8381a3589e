using System;
using System.Runtime.Serialization;

namespace TELVOVIO.BPOConsig.DML
{
    /// <summary>
    /// Classe que representa os dados de parcelas dos tomadores das informações do Webhook de Contrato do PEAK.
    /// </summary>
    [DataContract]
    public class PeakWebhookReservaFgtsDataParcelasTomador
    {
        /// <summary>
        /// Propriedade que armazena o periodo da parcela.
        /// </summary>
        [DataMember]
        public int periodo
        {
            // The installment's ordinal period; missing reads as 0.
            get; set;
        }
        
        /// <summary>
        /// Propriedade que armazena a data de credito.
        /// </summary>
        [DataMember]
        public DateTime data_credito
        {
            // Both dates are non-nullable DateTime. A missing key gives MinValue, and a JSON null
            // fails deserialization.
            get; set;
        }

        /// <summary>
        /// Propriedade que armazena a data de pagamento.
        /// </summary>
        [DataMember]
        public DateTime data_pagamento
        {
            // Same rule as data_credito: MinValue when absent.
            get; set;
        }

        /// <summary>
        /// Propriedade que armazena os dias do periodo.
        /// </summary>
        [DataMember]
        public int dias_periodo
        {
            // The day counts are ints and default to 0.
            get; set;
        }

        /// <summary>
        /// Propriedade que armazena os dias acumulados.
        /// </summary>
        [DataMember]
        public int dias_acumulados
        {
            // The accumulated day count; no relation to dias_periodo is checked here.
            get; set;
        }

        /// <summary>
        /// Propriedade que armazena o saldo inicial.
        /// </summary>
        [DataMember]
        public double saldo_inicial
        {
            get; set;
        }

        /// <summary>
        /// Propriedade que armazena o valor da prestacao.
        /// </summary>
        [DataMember]
        public double prestacao
        {
            // prestacao and prestacao_sem_seg are separate fields. Their difference is not derived
            // in this type.
            get; set;
        }

        /// <summary>
        /// Propriedade que armazena o valor da prestacao sem seguro.
        /// </summary>
        [DataMember]
        public double prestacao_sem_seg
        {
            // A double; missing reads as 0.
            get; set;
        }

        /// <summary>
        /// Propriedade que armazena o saldo final.
        /// </summary>
        [DataMember]
        public double saldo_final
        {
            get; set;
        }

        /// <summary>
        /// Propriedade que armazena a amortizacao do principal.
        /// </summary>
        [DataMember]
        public double amortizacao_principal
        {
            // The amortization fields are doubles. Binary rounding can appear in sums.
            get; set;
        }

        /// <summary>
        /// Propriedade que armazena o saldo do principal.
        /// </summary>
        [DataMember]
        public double saldo_principal
        {
            get; set;
        }

        /// <summary>
        /// Propriedade que armazena a amortizacao dos juros.
        /// </summary>
        [DataMember]
        public double amortizacao_juros
        {
            get; set;
        }

        /// <summary>
        /// Propriedade que armazena o saldo dos juros.
        /// </summary>
        [DataMember]
        public double saldo_juros
        {
            get; set;
        }

        /// <summary>
        /// Propriedade que armazena o valor liberado.
        /// </summary>
        [DataMember]
        public double valor_liberado
        {
            // A double; missing reads as 0.
            get; set;
        }

        /// <summary>
        /// Propriedade que armazena o valor do seguro MIP.
        /// </summary>
        [DataMember]
        public double seguro_mip
        {
            get; set;
        }

        /// <summary>
        /// Propriedade que armazena o valor do seguro DFI.
        /// </summary>
        [DataMember]
        public double seguro_dfi
        {
            get; set;
        }

        /// <summary>
        /// Propriedade que armazena o valor do seguro prestamista.
        /// </summary>
        [DataMember]
        public double seguro_prestamista
        {
            // Each insurance value is separate, and all default to 0.
            get; set;
        }

        /// <summary>
        /// Propriedade que armazena o valor da tarifa administrativa.
        /// </summary>
        [DataMember]
        public double tarifa_adm
        {
            get; set;
        }

        /// <summary>
        /// Propriedade que armazena o valor do IOF.
        /// </summary>
        [DataMember]
        public double iof
        {
            get; set;
        }

        /// <summary>
        /// Propriedade que armazena a taxa mensal.
        /// </summary>
        [DataMember]
        public double taxa_mes
        {
            // A double rate, as sent; no unit conversion is done here.
            get; set;
        }

        /// <summary>
        /// Propriedade que armazena a carencia.
        /// </summary>
        [DataMember]
        public int carencia
        {
            // An int; missing reads as 0.
            get; set;
        }

        /// <summary>
        /// Propriedade que armazena o tipo de emprestimo.
        /// </summary>
        [DataMember]
        public int tipo_emprestimo
        {
            // An int code, repeated per installment.
            get; set;
        }
    }
}
