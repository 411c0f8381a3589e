/*
 * Reads and inserts capitalization title records for one proposal number through two stored
 * procedures, reached via the inherited AcessoTabelasJD. Reading maps each row of the first result
 * table to a TituloCapitalizacao, and inserting packs an object's fields into a positional value
 * array.
 */
using TELVOVIO.BPOConsig.DML;
using TELVOVIO.Dados;
using System;
using System.Data;

namespace TELVOVIO.BPOConsig.DAL
{
    internal class DispatcherTituloCapitalizacao : DispatcherBaseJD
    {
        private const string PROC_TITULO_CAPITALIZACAO_CONSULTAR_LISTA = "JD_SP_TITULO_CAPITALIZACAO_CONSULTAR_LISTA_V1";
        private const string PROC_TITULO_CAPITALIZACAO_INCLUIR = "JD_SP_TITULO_CAPITALIZACAO_INCLUIR_V1";

        public TituloCapitalizacaoLista ConsultarListaTituloCapitalizacao(int pNrProp)
        {
            // The array is passed by ref, so the data layer may write output values back into it.
            object[] valores = { pNrProp };
            var ds = AcessoTabelasJD.ObterRegistros(PROC_TITULO_CAPITALIZACAO_CONSULTAR_LISTA, ref valores);
            // Stays null when the first table has no rows, so callers must test for null, not for
            // an empty list; a result with no tables throws at the index below.
            TituloCapitalizacaoLista Lista = null;
            if (ds.Tables[0].Rows.Count > 0)
            {
                Lista = new TituloCapitalizacaoLista();
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    // Convert.ToInt32 and Convert.ToDateTime throw on a DBNull column, while
                    // Convert.ToString turns DBNull into an empty string.
                    Lista.Add(new TituloCapitalizacao
                    {
                        ID = Convert.ToInt32(dr["TCID"]),
                        NumeroProposta = Convert.ToInt32(dr["TCNRPROP"]),
                        DataEmissao = Convert.ToDateTime(dr["TCDATAEMISSAO"]),
                        NumeroTitulo = Convert.ToString(dr["TCNUMEROTITULO"]),
                        NumeroSerie = Convert.ToString(dr["TCNUMEROSERIE"]),
                        ChaveUnica = Convert.ToString(dr["TCCHAVEUNICA"]),
                        NumeroSorte = Convert.ToString(dr["TCNUMEROSORTE"]),
                        CodTipoNumero = Convert.ToString(dr["TCCODTIPONUMERO"]),
                        CodExterno = Convert.ToString(dr["TCCODEXTERNO"])
                    });
                }
            }
            return Lista;
        }
        public void IncluirTituloCapitalizacao(TituloCapitalizacao pTituloCapitalizacao)
        {
            // The order here must follow the insert procedure's parameters; the ID is not sent.
            object[] valores = { pTituloCapitalizacao.NumeroProposta,
                                pTituloCapitalizacao.DataEmissao,
                                pTituloCapitalizacao.NumeroTitulo,
                                pTituloCapitalizacao.NumeroSerie,
                                pTituloCapitalizacao.ChaveUnica,
                                pTituloCapitalizacao.NumeroSorte,
                                pTituloCapitalizacao.CodTipoNumero,
                                pTituloCapitalizacao.CodExterno};
            // The returned row count is discarded, so the caller gets no result.
            AcessoTabelasJD.ExecutarRequisicao(PROC_TITULO_CAPITALIZACAO_INCLUIR, ref valores);
        }

    }
}
