/*
 * Reads and writes employer records and employer–promoter links through stored procedures. Each
 * public method packs its arguments into a positional object array, in the order the named
 * procedure expects, and passes it by ref to AcessoTabelasJD: ExecutarRequisicao for writes and
 * scalar results, ObterRegistros for result sets. Scalar results are read from the array's last
 * slot after the call, so those arrays end with a placeholder. Employer rows from several
 * procedures are all mapped by PreencherDataSetEmpregador. Flags are sent as "S"/"N" strings, and
 * the list queries return null rather than an empty collection when no rows come back.
 */
using System;
using System.Data;

using TELVOVIO.Util;

namespace TELVOVIO.BPOConsig.DAL
{
    internal class DispatcherEmpregador : DispatcherBaseJD
    {
        /// <summary>
        /// Each array built below is positional, so its element order must match the parameter
        /// order of the procedure named in these constants.
        /// </summary>
        private const string PROC_EMPREGADOR_INCLUIR = "JD_SP_EMPREGADOR_INCLUIR_V6";
        private const string PROC_EMPREGADOR_ALTERAR = "JD_SP_EMPREGADOR_ALTERAR_V6";
        private const string PROC_EMPREGADOR_CONSULTA_PAGINADA = "JD_SP_EMPREGADORCONSULTA_PAG_V3";
        private const string PROC_EMPREGADOR_CONSULTA = "JD_SP_EMPREGADOR_CONSULTA_V6";
        private const string PROC_EMPREGADOR_CONSULTA_DESCRICAO = "JD_SP_EMPREGADOR_CONSULTA_DESCRICAO";
        private const string PROC_EMPREGADOR_CONSULTA_CODEXT = "JD_SP_EMPREGADOR_CONSULTA_CODEXT_V3";
        private const string PROC_EMPREGADOR_CONSULTA_CODEXTRET = "JD_SP_EMPREGADOR_CONSULTA_CODEXT_RET_V3";
        private const string PROC_EMPREGADOR_ALTERARSTATUS = "JD_SP_EMPREGADOR_ALTERAR_STATUS_V2";
        private const string PROC_EMPREGADOR_LISTA = "JD_SP_EMPREGADOR_LISTA_V2";

        private const string PROC_PROMOTORAEMPREGADOR_INCLUIR = "JD_SP_PROMOTORAEMPREGADOR_INCLUIR";
        private const string PROC_PROMOTORAEMPREGADOR_EXCLUIR_PROMOTORA = "JD_SP_PROMOTORAEMPREGADOR_EXCLUIR_PROMOTORA";
        private const string PROC_PROMOTORAEMPREGADOR_EXCLUIR_EMPREGADOR = "JD_SP_PROMOTORAEMPREGADOR_EXCLUIR_EMPREGADOR";
        private const string PROC_PROMOTORAEMPREGADOR_CONSULTA_USUARIO = "JD_SP_PROMOTORAEMPREGADOR_CONSULTA_USUARIO";
        private const string PROC_PROMOTORAEMPREGADOR_LISTA = "JD_SP_PROMOTORAEMPREGADOR_LISTA_V2";

        private const string PROC_EMPREGADOR_DATASET_CSV = "JD_SP_EMPREGADOR_DATASET_CSV_V2";

        /// <summary>
        /// Retorna a Descrição do Empregador
        /// </summary>
        /// <param name="pCodigoEmpregador">Código do Empregador</param>
        /// <returns>Descrição do Empregador</returns>
        public string ConsultarDescricaoEmpregador(int pCodigoEmpregador)
        {
            // The last slot starts as an 80-space string and is read back after the call, so the
            // description comes from whatever ObterRegistros leaves there.
            object[] lParams = { pCodigoEmpregador, string.Empty.PadLeft(80, ' ') };
            AcessoTabelasJD.ObterRegistros(PROC_EMPREGADOR_CONSULTA_DESCRICAO, ref lParams);
            // The result is taken from the final array slot, not from the returned DataSet.
            return Convert.ToString(lParams[lParams.Length - 1]);
        }

        public int IncluirEmpregador(DML.Empregador pEmpr)
        {
            // The order here differs from AlterarEmpregador: there is no Codigo, and CNPJ comes
            // third instead of after QuantidadeDeContratos. The trailing 0 is the output slot
            // whose value after the call becomes this method's int result. Booleans are turned
            // into "S" or "N".
            object[] lParams = {  DML.TiposConsig.ConverterLayoutConsignacao(pEmpr.LayoutConsig), pEmpr.NomeEmpregador, pEmpr.CNPJ, pEmpr.PercentualMargem, pEmpr.ValorMinimoParcela,
                                   pEmpr.DiaCorte, pEmpr.DiaVencimento, pEmpr.FaixaDeCarencia, pEmpr.PossuiConsultaMargem ? "S" : "N",
                                   pEmpr.PossuiReservaMargem ? "S" : "N", pEmpr.TamanhoMatricula, pEmpr.CodigoExterno,
                                   pEmpr.CodigoConvenioRefin, pEmpr.CodigoBancoRetencao, pEmpr.QuantidadeDeContratos,
                                   pEmpr.QtdeParcPagasRefinCompra, pEmpr.PercParcPagasRefin, pEmpr.CompletarMatricula ? "S" : "N", pEmpr.PrazoMaximo,
                                   0};
            AcessoTabelasJD.ExecutarRequisicao(PROC_EMPREGADOR_INCLUIR, ref lParams);
            // Convert.ToInt32 reads the output slot filled by the procedure.
            return Convert.ToInt32(lParams[lParams.Length - 1]);
        }

        public void AlterarEmpregador(DML.Empregador pEmpr)
        {
            // Codigo comes first to identify the row, and CNPJ sits after QuantidadeDeContratos.
            // No output slot is added, so nothing is read back.
            object[] lParams = { pEmpr.Codigo, DML.TiposConsig.ConverterLayoutConsignacao(pEmpr.LayoutConsig), pEmpr.NomeEmpregador, pEmpr.PercentualMargem,
                                     pEmpr.ValorMinimoParcela, pEmpr.DiaCorte, pEmpr.DiaVencimento, pEmpr.FaixaDeCarencia,
                                     pEmpr.PossuiConsultaMargem ? "S" : "N",
                                     pEmpr.PossuiReservaMargem ? "S" : "N",
                                     pEmpr.TamanhoMatricula, pEmpr.CodigoExterno, pEmpr.CodigoConvenioRefin, pEmpr.CodigoBancoRetencao, pEmpr.QuantidadeDeContratos, pEmpr.CNPJ,
                                     pEmpr.QtdeParcPagasRefinCompra, pEmpr.PercParcPagasRefin, pEmpr.CompletarMatricula ? "S" : "N",
                                     pEmpr.PrazoMaximo
                                    };
            AcessoTabelasJD.ExecutarRequisicao(PROC_EMPREGADOR_ALTERAR, ref lParams);
        }

        public DML.Empregadores ConsultarEmpregadorLista(DML.TiposConsig.TipoSituacao pStatus)
        {
            DML.Empregadores lEmpregadores = null;
            object[] lParams = { DML.TiposConsig.ConverterTipoSituacao(pStatus) };
            DataSet lDsRetorno = AcessoTabelasJD.ObterRegistros(PROC_EMPREGADOR_LISTA, ref lParams);
            // If there are no tables or no rows, lEmpregadores stays null, so callers must check
            // for null rather than for an empty list.
            if (lDsRetorno.Tables.Count > 0 && lDsRetorno.Tables[0].Rows.Count > 0)
            {
                lEmpregadores = new DML.Empregadores();
                foreach (DataRow dr in lDsRetorno.Tables[0].Rows)
                {
                    lEmpregadores.Add(PreencherDataSetEmpregador(dr));
                }
            }
            return lEmpregadores;
        }

        /// <summary>
        /// Retorna os Empregadores de acordo com o filtro
        /// </summary>
        /// <param name="pFiltroNome">Parte do Nome do Empregador</param>
        /// <returns>Relação de Empresas</returns>
        public DML.Empregadores ConsultarEmpregador_ListaPaginada(string pFiltroNome, int pStartRow, int pMaxRows)
        {
            DML.Empregadores lEmpregadores = null;
            // The same procedure serves both paging and counting. "N" here requests rows from
            // pStartRow up to pMaxRows, while ConsultarEmpregador_QtdListaPaginada passes "S" and
            // reads the trailing 0 slot as the total.
            object[] lParams = { pFiltroNome, "N", pStartRow, pMaxRows, 0 };

            DataSet lDsRetorno = AcessoTabelasJD.ObterRegistros(PROC_EMPREGADOR_CONSULTA_PAGINADA, ref lParams);
            if (lDsRetorno.Tables.Count > 0 && lDsRetorno.Tables[0].Rows.Count > 0)
            {
                lEmpregadores = new DML.Empregadores();
                foreach (DataRow dr in lDsRetorno.Tables[0].Rows)
                {
                    lEmpregadores.Add(PreencherDataSetEmpregador(dr));
                }
            }
            return lEmpregadores;
        }

        /// <summary>
        /// Retorna a qtd das Empregadores de acordo com o filtro
        /// </summary>
        /// <param name="pFiltroNome">Parte do Nome do Empregador</param>
        /// <returns>Quantidade de Empresas</returns>
        public int ConsultarEmpregador_QtdListaPaginada(string pFiltroNome)
        {
            // Counting sends "S" with zero start and size, and uses ExecutarRequisicao because
            // only the last slot is wanted; for example, filter "ABC" returns the count found
            // there, which a pager would pair with ConsultarEmpregador_ListaPaginada.
            object[] lParams = { pFiltroNome, "S", 0, 0, 0 };
            AcessoTabelasJD.ExecutarRequisicao(PROC_EMPREGADOR_CONSULTA_PAGINADA, ref lParams);
            return System.Convert.ToInt32(lParams[lParams.Length - 1]);
        }

        public DML.Empregador ConsultarEmpregador(int pCodigoEmpregador)
        {
            object[] lParams = { pCodigoEmpregador };
            DataSet lDsRetorno = AcessoTabelasJD.ObterRegistros(PROC_EMPREGADOR_CONSULTA, ref lParams);
            DML.Empregador lEmpregador = null;
            // Tables[0] is indexed without checking Tables.Count. Only the first row is mapped
            // even if several come back, and no rows gives null.
            if (lDsRetorno.Tables[0].Rows.Count > 0)
            {
                lEmpregador = PreencherDataSetEmpregador(lDsRetorno.Tables[0].Rows[0]);
            }
            return lEmpregador;
        }

        public DML.Empregadores ConsultarEmpregador_CodigoExterno(string pCodigoExterno)
        {
            object[] lParams = { pCodigoExterno };

            DataSet lDsRetorno = AcessoTabelasJD.ObterRegistros(PROC_EMPREGADOR_CONSULTA_CODEXT, ref lParams);
            DML.Empregadores lEmpregadores = null;
            if (lDsRetorno.Tables.Count > 0 && lDsRetorno.Tables[0].Rows.Count > 0)
            {
                lEmpregadores = new DML.Empregadores();
                foreach (DataRow dr in lDsRetorno.Tables[0].Rows)
                {
                    lEmpregadores.Add(PreencherDataSetEmpregador(dr));
                }
            }
            return lEmpregadores;
        }

        public DML.Empregador ConsultarEmpregador_CodigoExternoRetencao(string pCodigoExternoRetencao)
        {
            object[] lParams = { pCodigoExternoRetencao };
            DataSet lDsRetorno = AcessoTabelasJD.ObterRegistros(PROC_EMPREGADOR_CONSULTA_CODEXTRET, ref lParams);
            DML.Empregador lEmpregador = null;
            // Like ConsultarEmpregador, it maps only the first row and returns null when none
            // match.
            if (lDsRetorno.Tables[0].Rows.Count > 0)
            {
                lEmpregador = PreencherDataSetEmpregador(lDsRetorno.Tables[0].Rows[0]);
            }
            return lEmpregador;
        }

        public void AlterarStatus(int pCodigoEmpregador, DML.TiposConsig.TipoSituacao pStatus)
        {
            object[] lParams = { pCodigoEmpregador, DML.TiposConsig.ConverterTipoSituacao(pStatus) };
            AcessoTabelasJD.ExecutarRequisicao(PROC_EMPREGADOR_ALTERARSTATUS, ref lParams);
        }

        public void IncluirPromotoraEmpregador(int pCodigoPromotora, int pCodigoEmpregador, bool pConsultaMargem, bool pReservaMargem)
        {
            // The two margin permissions are stored per link as "S"/"N", separately from the
            // employer's own flags.
            object[] lParams = { pCodigoPromotora, pCodigoEmpregador, pConsultaMargem ? "S" : "N", pReservaMargem ? "S" : "N" };
            AcessoTabelasJD.ExecutarRequisicao(PROC_PROMOTORAEMPREGADOR_INCLUIR, ref lParams);
        }

        public void ExcluirPromotorasDoEmpregador(int pCodigoEmpregador)
        {
            object[] lParams = { pCodigoEmpregador };
            // Only the employer code is sent, so this clears links by employer;
            // ExcluirEmpregadoresDaPromotora does the same keyed by promoter.
            AcessoTabelasJD.ExecutarRequisicao(PROC_PROMOTORAEMPREGADOR_EXCLUIR_EMPREGADOR, ref lParams);
        }

        public void ExcluirEmpregadoresDaPromotora(int pCodigoPromotora)
        {
            object[] lParams = { pCodigoPromotora };
            AcessoTabelasJD.ExecutarRequisicao(PROC_PROMOTORAEMPREGADOR_EXCLUIR_PROMOTORA, ref lParams);
        }

        public DML.EmpregadorPromotoras ConsultarPromotoraEmpregador(string pLoginUsuario, DML.TiposConsig.TipoConsultaEmpregadorPromotora pTipoConsulta, int pCodigo)
        {
            // The login goes first and the query type is converted through
            // ConverterTipoConsultaEmpregadorPromotora, so the same procedure can answer from
            // either side of the link.
            object[] lParams = { pLoginUsuario, DML.TiposConsig.ConverterTipoConsultaEmpregadorPromotora(pTipoConsulta), pCodigo };
            DataSet lDsRetorno = AcessoTabelasJD.ObterRegistros(PROC_PROMOTORAEMPREGADOR_CONSULTA_USUARIO, ref lParams);
            DML.EmpregadorPromotoras lEmpregadorPromotoras = null;
            if (lDsRetorno.Tables.Count > 0 && lDsRetorno.Tables[0].Rows.Count > 0)
            {
                lEmpregadorPromotoras = new DML.EmpregadorPromotoras();
                foreach (DataRow dr in lDsRetorno.Tables[0].Rows)
                {
                    // CodigoGrid and DescricaoGrid show the opposite side of the query. With
                    // pTipoConsulta Empregador, a row with EPCODEMPR 10 and EPCODPROM 7 gets
                    // CodigoGrid "7" and the promoter's name; for any other type it gets "10" and
                    // the employer's name.
                    lEmpregadorPromotoras.Add(new DML.EmpregadorPromotora()
                    {
                        CodigoEmpregador = System.Convert.ToInt32(dr["EPCODEMPR"]),
                        NomeEmpregador = System.Convert.ToString(dr["EMNOMEEMP"]),
                        CodigoPromotora = System.Convert.ToInt32(dr["EPCODPROM"]),
                        NomePromotora = System.Convert.ToString(dr["PRNOMEPROM"]),
                        PossuiConsultaMargem = System.Convert.ToString(dr["EPCNSMARG"]) == "S",
                        PossuiReservaMargem = System.Convert.ToString(dr["EPRSVMARG"]) == "S",
                        CodigoGrid = System.Convert.ToString(pTipoConsulta == DML.TiposConsig.TipoConsultaEmpregadorPromotora.Empregador ? System.Convert.ToInt32(dr["EPCODPROM"]) : System.Convert.ToInt32(dr["EPCODEMPR"])),
                        DescricaoGrid = pTipoConsulta == DML.TiposConsig.TipoConsultaEmpregadorPromotora.Empregador ? System.Convert.ToString(dr["PRNOMEPROM"]) : System.Convert.ToString(dr["EMNOMEEMP"])
                    });
                }
            }
            return lEmpregadorPromotoras;
        }

        public DML.EmpregadorPromotoras ConsultarPromotoraEmpregador_Lista(DML.TiposConsig.TipoConsultaEmpregadorPromotora pTipoConsulta, int pCodigo, DML.TiposConsig.TipoSituacao pStatus)
        {
            object[] lParams = { DML.TiposConsig.ConverterTipoConsultaEmpregadorPromotora(pTipoConsulta), pCodigo, DML.TiposConsig.ConverterTipoSituacao(pStatus) };
            DataSet lDsRetorno = AcessoTabelasJD.ObterRegistros(PROC_PROMOTORAEMPREGADOR_LISTA, ref lParams);
            DML.EmpregadorPromotoras lEmpregadorPromotoras = null;
            if (lDsRetorno.Tables.Count > 0 && lDsRetorno.Tables[0].Rows.Count > 0)
            {
                lEmpregadorPromotoras = new DML.EmpregadorPromotoras();
                foreach (DataRow dr in lDsRetorno.Tables[0].Rows)
                {
                    // This procedure returns CODIGOEMPREGADOR/CODIGOPROMOTORA instead of the
                    // EP-prefixed columns. It also adds Ativo, taken as true for any ATIVO value
                    // above 0, and the employer's layout.
                    lEmpregadorPromotoras.Add(new DML.EmpregadorPromotora()
                    {
                        Ativo = System.Convert.ToInt32(dr["ATIVO"]) > 0,
                        CodigoEmpregador = System.Convert.ToInt32(dr["CODIGOEMPREGADOR"]),
                        NomeEmpregador = System.Convert.ToString(dr["EMNOMEEMP"]),
                        CodigoPromotora = System.Convert.ToInt32(dr["CODIGOPROMOTORA"]),
                        NomePromotora = System.Convert.ToString(dr["PRNOMEPROM"]),
                        PossuiConsultaMargem = System.Convert.ToString(dr["EPCNSMARG"]) == "S",
                        PossuiReservaMargem = System.Convert.ToString(dr["EPRSVMARG"]) == "S",
                        CodigoGrid = System.Convert.ToString(pTipoConsulta == DML.TiposConsig.TipoConsultaEmpregadorPromotora.Empregador ? System.Convert.ToInt32(dr["CODIGOPROMOTORA"]) : System.Convert.ToInt32(dr["CODIGOEMPREGADOR"])),
                        DescricaoGrid = pTipoConsulta == DML.TiposConsig.TipoConsultaEmpregadorPromotora.Empregador ? System.Convert.ToString(dr["PRNOMEPROM"]) : System.Convert.ToString(dr["EMNOMEEMP"]),
                        LayoutConsignacao = DML.TiposConsig.ConverterLayoutConsignacao(System.Convert.ToString(dr["EMLAYOUT"]))
                    });
                }
            }
            return lEmpregadorPromotoras;
        }

        /// <summary>
        /// Used by every employer query in this class, so the columns read without a Contains check
        /// must be present in each of those procedures' result sets. A DBNull in those columns
        /// makes the Convert calls throw for DataCadastro and the numeric fields.
        /// </summary>
        private DML.Empregador PreencherDataSetEmpregador(DataRow dr)
        {
            DML.Empregador lEmpregador = new DML.Empregador();
            // Codigo is a string passed through Caracter.StrZ with argument 6, not the raw column
            // value.
            lEmpregador.Codigo = Caracter.StrZ(Convert.ToString(dr["EMCODEMPR"]), 6);
            lEmpregador.NomeEmpregador = System.Convert.ToString(dr["EMNOMEEMP"]);
            lEmpregador.CNPJ = Convert.ToString(dr["EMCNPJ"]);
            lEmpregador.PercentualMargem = Convert.ToDouble(dr["EMPRCMARG"]);
            lEmpregador.ValorMinimoParcela = Convert.ToDouble(dr["EMVLRMINPARC"]);
            // Ativo and the margin flags compare against Constantes.CondicaoSim, while
            // CompletarMatricula compares against the literal "S".
            lEmpregador.Ativo = Convert.ToString(dr["EMATIVO"]) == Constantes.CondicaoSim;
            lEmpregador.PossuiConsultaMargem = Convert.ToString(dr["EMCNSMARG"]) == Constantes.CondicaoSim;
            lEmpregador.PossuiReservaMargem = Convert.ToString(dr["EMRSVMARG"]) == Constantes.CondicaoSim;
            lEmpregador.DataCadastro = Convert.ToDateTime(dr["EMDTCAD"]);
            lEmpregador.LayoutConsig = DML.TiposConsig.ConverterLayoutConsignacao(Convert.ToString(dr["EMLAYOUT"]));
            lEmpregador.DiaCorte = Convert.ToInt32(dr["EMDIACORTE"]);
            lEmpregador.DiaVencimento = Convert.ToInt32(dr["EMDIAVCTO"]);
            lEmpregador.FaixaDeCarencia = Convert.ToInt32(dr["EMFXCAR"]);
            lEmpregador.TamanhoMatricula = Convert.ToInt32(dr["EMTAMMATR"]);
            lEmpregador.CodigoExterno = Convert.ToString(dr["EMCODEXT"]);
            lEmpregador.CodigoConvenioRefin = Convert.ToString(dr["EMCODCONVEXT"]);
            lEmpregador.CodigoBancoRetencao = Convert.ToString(dr["EMCODEXTRET"]);
            lEmpregador.QuantidadeDeContratos = Convert.ToInt32(dr["EMQTDOPER"]);
            lEmpregador.CompletarMatricula = Convert.ToString(dr["EMCOMPLETARMATR"]) == "S";

            // The next three columns are optional. Checking Columns.Contains lets result sets
            // without them still map instead of throwing on the missing column name.
            DataColumnCollection lDcc = dr.Table.Columns;
            // QtdeParcPagasRefinCompra is set to 0 explicitly, whereas PercParcPagasRefin and
            // PrazoMaximo keep whatever Empregador initialises them to when absent or null.
            lEmpregador.QtdeParcPagasRefinCompra = 0;
            if (lDcc.Contains("EMQTDPARCPAGREFCOMP"))
            {
                if (dr["EMQTDPARCPAGREFCOMP"] != DBNull.Value)
                {
                    lEmpregador.QtdeParcPagasRefinCompra = Convert.ToInt32(dr["EMQTDPARCPAGREFCOMP"]);
                }
            }

            if (lDcc.Contains("EMPERCPARCPAGASREF"))
            {
                if (dr["EMPERCPARCPAGASREF"] != DBNull.Value)
                {
                    lEmpregador.PercParcPagasRefin = Convert.ToDouble(dr["EMPERCPARCPAGASREF"]);
                }
            }

            // As with the two columns above, a DBNull here keeps the Empregador default.
            if (lDcc.Contains("EMPRAZOMAXIMO") && dr["EMPRAZOMAXIMO"] != DBNull.Value)
            {
                lEmpregador.PrazoMaximo = Convert.ToInt32(dr["EMPRAZOMAXIMO"]);
            }

            return lEmpregador;
        }

        public DataSet GetDataSetToCSV(string pLoginUsuario)
        {
            object[] lParams = { pLoginUsuario };
            // The DataSet is returned unmapped, so its columns are whatever the procedure produces
            // for this login.
            return AcessoTabelasJD.ObterRegistros(PROC_EMPREGADOR_DATASET_CSV, ref lParams);
        }
    }
}
