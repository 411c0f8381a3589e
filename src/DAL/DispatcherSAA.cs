/*
 * Records and reads averbação situations of proposals through stored procedures, using positional
 * parameter arrays whose slot order must match each procedure. The situation enum is converted to
 * a stored code on write and back to the enum on read, both through ConverterSaaSituacaoAverbacao,
 * which is imported statically from TiposConsig.
 */
using TELVOVIO.BPOConsig.DML;
using static TELVOVIO.BPOConsig.DML.TiposConsig;
using System;
using System.Data;

namespace TELVOVIO.BPOConsig.DAL
{
    internal class DispatcherSAA : DispatcherBaseJD
    {
        private const string PROC_SAA_INCLUIR = "JD_SP_PROPOSTA_SAA_INCLUIR";
        private const string PROC_SAA_CONSULTAR_SITUACAO = "JD_SP_PROPOSTA_SAA_CONSULTAR_SITUACAO";
        private const string PROC_SAA_CONSULTAR_IDSAA = "JD_SP_PROPOSTA_SAA_CONSULTAR_IDSAA";
        private const string PROC_SAA_CONSULTAR_HISTORICO = "JD_SP_PROPOSTA_SAA_CONSULTAR_HISTORICO";
        private const string PROC_SAA_BANCOS_CONSULTAR = "JD_SP_SAA_BANCOS_CONSULTAR";

        /// <summary>
        /// Sends one situation record, with the current local time in the last of eight slots;
        /// nothing is read back.
        /// </summary>
        public void IncluirSituacaoPropostaSAA(Int32 pNumeroProposta, String pLogin, SAASituacaoAverbacao pSituacaoAverbacao,
                                            Double pValorAverbado, String pMensagem, String pIDSaa, String pADE)
        {
            Object[] vParameters = new Object[8];
            vParameters[0] = pNumeroProposta;
            vParameters[1] = pLogin;
            vParameters[2] = ConverterSaaSituacaoAverbacao(pSituacaoAverbacao);
            vParameters[3] = pValorAverbado;
            vParameters[4] = pMensagem;
            vParameters[5] = pIDSaa;
            vParameters[6] = pADE;
            vParameters[7] = DateTime.Now;

            AcessoTabelasJD.ExecutarRequisicao(PROC_SAA_INCLUIR, ref vParameters);
        }

        /// <summary>
        /// Returns the first row mapped, or a new empty PropostaSAA when there are no rows, so the
        /// result is not null.
        /// </summary>
        public PropostaSAA ConsultarSituacaoPropostaSAA(Int32 pNumeroProposta)
        {
            Object[] vParameters = new Object[1];
            vParameters[0] = pNumeroProposta;

            DataSet vData = AcessoTabelasJD.ObterRegistros(PROC_SAA_CONSULTAR_SITUACAO, ref vParameters);
            PropostaSAA vPropostaSAA = new PropostaSAA();

            if (vData != null && vData.Tables[0].Rows.Count > 0)
            { vPropostaSAA = this.PreencherDataSetPropostaSAA(vData.Tables[0].Rows[0]); }

            return vPropostaSAA;
        }

        /// <summary>
        /// Maps every row of the first table in order; an empty table yields an empty collection.
        /// </summary>
        public PropostasSAA ConsultarHistoricoPropostaSAA(Int32 pNumeroProposta)
        {
            Object[] vParameters = new Object[1];
            vParameters[0] = pNumeroProposta;

            DataSet vData = AcessoTabelasJD.ObterRegistros(PROC_SAA_CONSULTAR_HISTORICO, ref vParameters);
            PropostasSAA vHistSAA = new PropostasSAA();

            for (int i = 0; i < vData.Tables[0].Rows.Count; i++)
            { vHistSAA.Add(this.PreencherDataSetPropostaSAA(vData.Tables[0].Rows[i])); }

            return vHistSAA;
        }

        /// <summary>
        /// Works like ConsultarSituacaoPropostaSAA but looks up by the IDSAA string, returning an
        /// empty object when nothing matches.
        /// </summary>
        public PropostaSAA ConsultarIDPropostaSAA(String pIDSAA)
        {
            Object[] vParameters = new Object[1];
            vParameters[0] = pIDSAA;

            DataSet vData = AcessoTabelasJD.ObterRegistros(PROC_SAA_CONSULTAR_IDSAA, ref vParameters);
            PropostaSAA vPropostaSAA = new PropostaSAA();

            if (vData != null && vData.Tables[0].Rows.Count > 0)
            { vPropostaSAA = this.PreencherDataSetPropostaSAA(vData.Tables[0].Rows[0]); }

            return vPropostaSAA;
        }

        /// <summary>
        /// Returns true when the procedure returns at least one row for the code; the row contents
        /// are not read.
        /// </summary>
        public Boolean ConsultarCodigoDesconto(String pCodigoDesconto)
        {
            Object[] vParameters = new Object[1];
            vParameters[0] = pCodigoDesconto;

            DataSet vData = AcessoTabelasJD.ObterRegistros(PROC_SAA_BANCOS_CONSULTAR, ref vParameters);
            var vResult = false;

            if (vData != null && vData.Tables[0].Rows.Count > 0)
            { vResult = true; }

            return vResult;
        }

        /// <summary>
        /// Maps a situation row. PSSITAVB is read as an integer and converted back to the enum, the
        /// reverse of the write in IncluirSituacaoPropostaSAA. A DBNull in any numeric or date
        /// column makes the conversion throw.
        /// </summary>
        private PropostaSAA PreencherDataSetPropostaSAA(DataRow dr)
        {
            return new PropostaSAA()
            {
                NumeroProposta = Convert.ToInt32(dr["PSNRPROP"]),
                Sequencial = Convert.ToInt32(dr["PSNRSEQ"]),
                Login = Convert.ToString(dr["PSLOGIN"]),
                SituacaoAverbacao = ConverterSaaSituacaoAverbacao(Convert.ToInt32(dr["PSSITAVB"])),
                ValorAverbado = Convert.ToDouble(dr["PSVLRAVB"]),
                Mensagem = Convert.ToString(dr["PSMENSAGEM"]),
                IDSAA = Convert.ToString(dr["PSIDSAA"]),
                NumeroADE = Convert.ToString(dr["PSADE"]),
                DataHoraSolicitacao = Convert.ToDateTime(dr["PSDTCAD"])
            };
        }
    }
}
