/*
 * Holds one balance-query record: who asked, when it was sent and answered, the CPF and key
 * queried, the linked proposal if any, and the outcome, with a text form of the status derived
 * from it.
 */
using System;
using TELVOVIO.Util.Tipos;

namespace TELVOVIO.BPOConsig.DML
{
    public class ConsultaFGTS
    {
        public int ID { get; set; }
        public string Login { get; set; }
        public DateTime Requisicao { get; set; }
        public DateTime Resposta { get; set; }
        public string OrigemConsulta { get; set; }
        public string CPF { get; set; }
        public string Chave { get; set; }
        public string NomePromotora { get; set; }
        public int? NumeroProposta { get; set; }
        /// <summary>
        /// Has no field of its own: each read passes the current Status through
        /// EnumExtensions.ToDescription, so the text always matches Status and needs no separate
        /// assignment.
        /// </summary>
        public string DescricaoStatus
        {
            get
            {
                return EnumExtensions.ToDescription(Status);
            }
        }
        public TiposConsig.StatusConsultaMargemQiTech Status { get; set; }
        public string Erro { get; set; }
        public double SaldoTotal { get; set; }
    }
}
