/*
 * Maps restricted-list operations onto two stored procedures called through AcessoTabelasJD.
 * Inclusion sends its arguments as a positional array. Lookup reads the first row of the first
 * returned table into a ListaRestritiva by column name.
 */
using System;
using System.Data;
using TELVOVIO.BPOConsig.DML;

namespace TELVOVIO.BPOConsig.DAL
{
    class DispatcherListaRestritiva : DispatcherBaseJD
    {
        private const String PROC_LISTARESTRITIVA_INCLUIR = "JD_SP_LISTARESTRITIVA_INCLUIR";
        private const String PROC_LISTARESTRITIVA_CONSULTA_CPF = "JD_SP_LISTARESTRITIVA_CONSULTA_CPF";


        public DispatcherListaRestritiva() : base() { }

        public void IncluirListaRestritiva(String pCpfCnpj, TiposConsig.TipoSituacao pSituacao,
                                    String pTipoComando, String pLoginUsuario, String pMotivo)
        {
            // The order of elements here is the order the procedure receives the values in, so
            // reordering them changes which parameter gets which value.
            Object[] param = new Object[] { pCpfCnpj, TiposConsig.ConverterTipoSituacao(pSituacao), pTipoComando,
                                            pLoginUsuario, pMotivo };

            AcessoTabelasJD.ExecutarRequisicao(PROC_LISTARESTRITIVA_INCLUIR, ref param);
        }

        public ListaRestritiva ConsultaCpfCnpj(String pCpfCnpj)
        {
            ListaRestritiva tabLR = null;

            Object[] param = new Object[]{pCpfCnpj};

            DataSet dtSet = AcessoTabelasJD.ObterRegistros(PROC_LISTARESTRITIVA_CONSULTA_CPF, ref param);
            // Both checks guard the indexing below. If no table comes back, or the first table is
            // empty, null is returned. If there are several rows, only the first is used.
            if (dtSet.Tables.Count > 0 && dtSet.Tables[0].Rows.Count > 0)
            {
                tabLR = PreencherDataSetListaRestritiva(dtSet.Tables[0].Rows[0]);
            }

            return tabLR;
        }

        /// <summary>
        /// Convert.ToDateTime and Convert.ToInt32 throw on a DBNull column, while Convert.ToString
        /// turns DBNull into an empty string.
        /// </summary>
        private ListaRestritiva PreencherDataSetListaRestritiva(DataRow dr)
        {
            ListaRestritiva tabLR = new ListaRestritiva()
            {
                CpfCnpj = Convert.ToString(dr["LRCGC"]),
                DataCadastro = Convert.ToDateTime(dr["LRDTCAD"]),
                LoginCadastro = Convert.ToString(dr["LRUSUCAD"]),
                Motivo = Convert.ToString(dr["LRMOTIVO"]),
                NrSeq = Convert.ToInt32(dr["LRNRSEQ"]),
                Situacao = TiposConsig.ConverterTipoSituacao(Convert.ToString(dr["LRSTATUS"])),
                TipoCommando = Convert.ToString(dr["LRTPCOM"])
            };

            return tabLR;
        }
    }
}
