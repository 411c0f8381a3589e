/*
 * Logs one balance query: request and response times, CPF, key, origin, raw JSON and parsed
 * response, optional proposal, promoter, error mapping, status and user.
 */
using System;

namespace TELVOVIO.BPOConsig.DML
{
    public class QiTechConsultaMargem
    {
        public int ID { get; set; }
        public DateTime DataRequisicao { get; set; }
        public string CPF { get; set; }
        public string Balance_Key { get; set; }
        public string Origem { get; set; }
        public DateTime DataResposta { get; set; }
        /// <summary>
        /// The raw JSON and the parsed Resposta are separate members. Nothing here fills one from
        /// the other, so callers must keep them consistent.
        /// </summary>
        public string JSONResposta { get; set; }
        public QiTechResponseConsultaSaldoFGTS Resposta { get; set; }
        /// <summary>
        /// Nullable, so null means no proposal is linked, which is distinct from proposal 0.
        /// </summary>
        public int? NumeroProposta { get; set; }
        public int CodigoPromotora { get; set; }
        public string NomePromotora { get; set; }
        public int IDMapaErro { get; set; }
        public TiposConsig.StatusConsultaMargemQiTech StatusConsulta { get; set; }
        public string Login { get; set; }
    }
}
