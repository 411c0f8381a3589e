/*
 * Lists, adds, renames and enables or disables MotivoRecusa records through four stored
 * procedures, converting the TiposConsig enums before they are sent and when rows are read. Only
 * the listing returns data, and the writes return nothing, not even a new code.
 */
using System;
using System.Data;
using TELVOVIO.BPOConsig.DML;
using TELVOVIO.Dados;
using TELVOVIO.Util;

namespace TELVOVIO.BPOConsig.DAL
{
    internal class DispatcherMotivosRecusa : DispatcherBaseJD
    {
        #region [PROCEDURES]

        private const string PROC_MOTIVOS_RECUSA_CONSULTAR = "JD_SP_MOTIVOS_RECUSA_CONSULTAR";
        private const string PROC_MOTIVOS_RECUSA_STATUS = "JD_SP_MOTIVOS_RECUSA_STATUS";
        private const string PROC_MOTIVOS_RECUSA_INCLUIR = "JD_SP_MOTIVOS_RECUSA_INCLUIR";
        private const string PROC_MOTIVOS_RECUSA_ALTERAR = "JD_SP_MOTIVOS_RECUSA_ALTERAR";
        #endregion

        /// <summary>
        /// Never returns null: a null DataSet, a DataSet with no tables or an empty first table all
        /// give an empty MotivosRecusa.
        /// </summary>
        public MotivosRecusa ObterMotivosRecusa(TiposConsig.TipoMotivo pTipoMotivo, TiposConsig.TipoSituacao pTipoSituacao)
        {
            object[] arrParametrosEntrada = new object[] {
                                    TiposConsig.ConverterTipoMotivo(pTipoMotivo), TiposConsig.ConverterTipoSituacao(pTipoSituacao)
                                     };

            DataSet arrDtsRetorno = AcessoTabelasJD.ObterRegistros(PROC_MOTIVOS_RECUSA_CONSULTAR, ref arrParametrosEntrada);

            var listaMotivosRecusa = new MotivosRecusa();

            if (arrDtsRetorno != null && arrDtsRetorno.Tables.Count > 0)
            {
                foreach (DataRow dr in arrDtsRetorno.Tables[0].Rows)
                {
                    // Ativo compares against the literal "S" rather than Constantes.CondicaoSim.
                    // MRCODMOTI must not be DBNull, because Convert.ToInt32 throws on it.
                    listaMotivosRecusa.Add(new MotivoRecusa()
                    {
                        CodigoMotivo = Convert.ToInt32(dr["MRCODMOTI"]),
                        DescricaoMotivo = Convert.ToString(dr["MRDESCRICAO"]),
                        TipoMotivo = TiposConsig.ConverterTipoMotivo(Convert.ToString(dr["MRTPMOTI"])),
                        Ativo = Convert.ToString(dr["MRATIVO"]) == "S"
                    });
                }
            }

            return listaMotivosRecusa;
        }

        /// <summary>
        /// Returns no code for the new reason, so a caller needing it must query again.
        /// </summary>
        public void IncluirMotivo(TiposConsig.TipoMotivo pTipoMotivo, string pDescricao)
        {
            object[] arrParametrosEntrada = new object[] {
                                    TiposConsig.ConverterTipoMotivo(pTipoMotivo), pDescricao
                                     };

            AcessoTabelasJD.ExecutarRequisicao(PROC_MOTIVOS_RECUSA_INCLUIR, ref arrParametrosEntrada);
        }

        /// <summary>
        /// Changes only the description. Type and situation are left to other calls.
        /// </summary>
        public void AlterarMotivo(int pCodigoMotivo, string pDescricao)
        {
            object[] arrParametrosEntrada = new object[] {
                                    pCodigoMotivo, pDescricao
                                     };

            AcessoTabelasJD.ExecutarRequisicao(PROC_MOTIVOS_RECUSA_ALTERAR, ref arrParametrosEntrada);
        }

        public void AlterarStatus(int pCodigoMotivo, TiposConsig.TipoSituacao pStatus)
        {
            object[] arrParametrosEntrada = new object[] { 
                pCodigoMotivo, TiposConsig.ConverterTipoSituacao(pStatus)
             };

            AcessoTabelasJD.ExecutarRequisicao(PROC_MOTIVOS_RECUSA_STATUS, ref arrParametrosEntrada);

        }
    }
}
