/*
 * Reads and writes Loja records through stored procedures. Every method follows one pattern: it
 * packs its arguments into a positional object array and passes the array by reference to
 * AcessoTabelasJD. It then either maps the rows of the first returned table or reads an output
 * value from the array's last slot. Most row lookups go through PreencherDataSetLoja and so depend
 * on one shared column set, while the retention lookup maps only three columns itself. The insert
 * and count calls end their arrays with a 0 placeholder that is read back after the call. The
 * paged procedure serves both the page and the count, chosen by an "S"/"N" flag.
 */
using System;
using System.Data;
using TELVOVIO.BPOConsig.DML;
using TELVOVIO.Dados;
using TELVOVIO.Util;

namespace TELVOVIO.BPOConsig.DAL
{
    /// <summary>
    /// Procedure parameters are bound by position, so each array's element order must match the
    /// procedure's parameter list exactly. Moving, adding or dropping one element sends every later
    /// value to the wrong parameter.
    /// </summary>
    internal class DispatcherLoja : DispatcherBaseJD
    {
        #region [PROCEDURES]

        private const string PROC_LOJA_CONSULTA_CODIGO = "JD_SP_LOJACONSULTA_CODIGO_V3";
        private const string PROC_LOJA_CONSULTA_DESCRICAO = "JD_SP_LOJACONSULTA_DESCRICAO";
        private const string PROC_LOJA_CONSULTA_RETENCAO = "JD_SP_LOJACONSULTA_RETENCAO";
        private const string PROC_LOJA_CONSULTA_CNPJ = "JD_SP_LOJACONSULTA_CNPJ_V3";
        private const string PROC_LOJA_CONSULTA_USUARIO = "JD_SP_LOJACONSULTA_USUARIO_V3";
        private const string PROC_LOJA_PRODUTO_CONSULTA_USUARIO = "JD_SP_LOJAPRODUTOCONSULTA_USUARIO_V3";
        private const string PROC_LOJA_PRODUTO_CONSULTA_OPERADOR = "JD_SP_LOJAPRODUTOCONSULTA_OPERADOR_V3";
        private const string PROC_LOJA_INCLUIR = "JD_SP_LOJA_INCLUIR_V3";
        private const string PROC_LOJA_ALTERAR = "JD_SP_LOJA_ALTERAR_V3";
        private const string PROC_LOJA_ALTERARSTATUS = "JD_SP_LOJA_ALTERAR_V2STATUS";
        /// <summary>
        /// The same procedure answers both ConsultarLoja_ListaPaginada and
        /// ConsultarLoja_QtdListaPaginada, so a change to its parameter list affects both methods.
        /// </summary>
        private const string PROC_LOJA_CONSULTA_PAGINADA_USUARIO = "JD_SP_LOJACONSULTA_PAG_USUARIO_V3";
        private const string PROC_LOJA_DATASET_CSV = "JD_SP_LOJA_DATASET_CSV_V1";

        #endregion

        #region [CONSTRUTOR]

        public DispatcherLoja(): base()
        {
        }

        #endregion

        #region [MÉTODOS]

        /// <summary>
        /// Returns null when the first table is missing or empty. When several rows come back, only
        /// the first is mapped.
        /// </summary>
        public Loja ConsultarLoja_Codigo(int pCodigoLoja)
        {
            Loja arrObjLoja = null;

            object[] arrParametrosEntrada = new object[] { pCodigoLoja };

            DataSet arrDtsRetorno = AcessoTabelasJD.ObterRegistros(PROC_LOJA_CONSULTA_CODIGO, ref arrParametrosEntrada);

            if (arrDtsRetorno.Tables.Count > 0 && arrDtsRetorno.Tables[0].Rows.Count > 0)
            {
                arrObjLoja = PreencherDataSetLoja(arrDtsRetorno.Tables[0].Rows[0]);
            }

            return arrObjLoja;
        }

        public string ConsultarDescricaoLoja(int pCodigoLoja)
        {
            // The second element holds 80 spaces as a placeholder in the slot that is read back as
            // the description after the call.
            object[] arrParametrosEntrada = new object[] { pCodigoLoja, string.Empty.PadLeft(80, ' ') };

            AcessoTabelasJD.ObterRegistros(PROC_LOJA_CONSULTA_DESCRICAO, ref arrParametrosEntrada);

            // The returned rows are ignored and only the last array slot is used. If the call
            // leaves that slot untouched, the 80-space placeholder itself is returned.
            return Convert.ToString(arrParametrosEntrada[arrParametrosEntrada.Length - 1]);
        }

        /// <summary>
        /// Returns null, not an empty Lojas, when nothing matches, so callers must check for null
        /// before iterating.
        /// </summary>
        public Lojas ConsultarLoja_CNPJ(string pCNPJ)
        {
            Lojas arrObjLojas = null;

            object[] arrParametrosEntrada = new object[] { pCNPJ };

            DataSet arrDtsRetorno = AcessoTabelasJD.ObterRegistros(PROC_LOJA_CONSULTA_CNPJ, ref arrParametrosEntrada);

            if (arrDtsRetorno.Tables.Count > 0 && arrDtsRetorno.Tables[0].Rows.Count > 0)
            {
                arrObjLojas = new Lojas();

                foreach (DataRow dr in arrDtsRetorno.Tables[0].Rows)
                {
                    arrObjLojas.Add(PreencherDataSetLoja(dr));
                }
            }

            return arrObjLojas;
        }

        public Lojas ConsultarLojasRetencaoPropria(int pCodigoPromotora)
        {
            // Unlike the other list lookups, this one starts with an empty Lojas, so an empty
            // result comes back as an empty collection rather than null.
            Lojas arrObjLojas = new Lojas();
            object[] arrParametrosEntrada = new object[] { pCodigoPromotora };

            DataSet arrDtsRetorno = AcessoTabelasJD.ObterRegistros(PROC_LOJA_CONSULTA_RETENCAO, ref arrParametrosEntrada);

            if (arrDtsRetorno.Tables.Count > 0 && arrDtsRetorno.Tables[0].Rows.Count > 0)
            {
                arrObjLojas = new Lojas();

                foreach (DataRow dr in arrDtsRetorno.Tables[0].Rows)
                {
                    // Only code, name and CNPJ are mapped here. The procedure therefore needs only
                    // these three columns, and every other Loja property keeps the value its
                    // constructor gives it.
                    arrObjLojas.Add(new Loja()
                    {
                        Codigo = Convert.ToString(dr["LOCODLOJA"]),
                        NomeLoja = Convert.ToString(dr["LONOMELOJA"]),
                        CNPJ = Convert.ToString(dr["LOCNPJ"])
                    });
                }
            }

            return arrObjLojas;
        }

        public Lojas ConsultarLoja_Usuario(int pCodigoOperador, string pLoginUsuario, TiposConsig.TipoSituacao pSituacao)
        {
            Lojas arrObjLojas = null;

            // The situation enum is converted by TiposConsig before being sent, so the procedure
            // receives the stored code rather than the enum value.
            object[] arrParametrosEntrada = new object[] { pCodigoOperador, pLoginUsuario, TiposConsig.ConverterTipoSituacao(pSituacao) };

            DataSet arrDtsRetorno = AcessoTabelasJD.ObterRegistros(PROC_LOJA_CONSULTA_USUARIO, ref arrParametrosEntrada);

            if (arrDtsRetorno.Tables.Count > 0 && arrDtsRetorno.Tables[0].Rows.Count > 0)
            {
                arrObjLojas = new Lojas();

                foreach (DataRow dr in arrDtsRetorno.Tables[0].Rows)
                {
                    arrObjLojas.Add(PreencherDataSetLoja(dr));
                }
            }

            return arrObjLojas;
        }

        /// <summary>
        /// Takes operator code first and login second, while ConsultarLojaProdutos_Usuario takes
        /// login first and promotora code second. Each array follows its own procedure's order.
        /// </summary>
        public Lojas ConsultarLojaProdutos_Operador(int pCodigoOperador, string pLoginUsuario)
        {
            Lojas arrObjLojas = null;

            object[] arrParametrosEntrada = new object[] { pCodigoOperador, pLoginUsuario };

            DataSet arrDtsRetorno = AcessoTabelasJD.ObterRegistros(PROC_LOJA_PRODUTO_CONSULTA_OPERADOR, ref arrParametrosEntrada);

            if (arrDtsRetorno.Tables.Count > 0 && arrDtsRetorno.Tables[0].Rows.Count > 0)
            {
                arrObjLojas = new Lojas();

                foreach (DataRow dr in arrDtsRetorno.Tables[0].Rows)
                {
                    arrObjLojas.Add(PreencherDataSetLoja(dr));
                }
            }

            return arrObjLojas;
        }

        public Lojas ConsultarLojaProdutos_Usuario(string pLoginUsuario, int pCodigoPromotora)
        {
            Lojas arrObjLojas = null;

            object[] arrParametrosEntrada = new object[] { pLoginUsuario, pCodigoPromotora };

            DataSet arrDtsRetorno = AcessoTabelasJD.ObterRegistros(PROC_LOJA_PRODUTO_CONSULTA_USUARIO, ref arrParametrosEntrada);

            if (arrDtsRetorno.Tables.Count > 0 && arrDtsRetorno.Tables[0].Rows.Count > 0)
            {
                arrObjLojas = new Lojas();

                foreach (DataRow dr in arrDtsRetorno.Tables[0].Rows)
                {
                    arrObjLojas.Add(PreencherDataSetLoja(dr));
                }
            }

            return arrObjLojas;
        }

        /// <summary>
        /// Returns the code read from the array's last slot after the insert. If the procedure does
        /// not write that slot, the initial 0 is returned.
        /// </summary>
        public int IncluirLoja(Loja pLoja)
        {
            // Booleans are sent as the literals "S" and "N", and the type, person kind and
            // retention kind are converted through TiposConsig. The trailing 0 is the output slot
            // for the new code, and inserts send no store code of their own.
            object[] arrParametrosEntrada = new object[] {
                              pLoja.OperadorLoja.Codigo,   pLoja.NomeLoja, 
                              TiposConsig.ConverterTipoPessoa(pLoja.TipoPessoa),
                              pLoja.CNPJ, pLoja.Porte, 
                              pLoja.SituacaoCadastral, pLoja.Observacao, 
                              pLoja.EnderecoComercial.CEP, pLoja.EnderecoComercial.Logradouro, pLoja.EnderecoComercial.Numero, 
                              pLoja.EnderecoComercial.Complemento, pLoja.EnderecoComercial.Bairro, pLoja.EnderecoComercial.Cidade, pLoja.EnderecoComercial.UF,
                              pLoja.TelefoneComercial.DDD, pLoja.TelefoneComercial.NumeroTelefone,
                              pLoja.TelefoneCelular.DDD, pLoja.TelefoneCelular.NumeroTelefone,
                              pLoja.Email, 
                              pLoja.NomeBeneficiario, pLoja.CGCBeneficiario, pLoja.NumeroBanco, 
                              pLoja.NumeroAgencia, pLoja.NumeroDVAgencia, 
                              pLoja.NumeroConta, pLoja.NumeroDVConta, pLoja.LojaBalcao ? "S" : "N",
                              pLoja.BloqueiaNaoPerturbe ? "S" : "N", 
                              TiposConsig.ConverterTipoRetencaoLoja(pLoja.TipoRetencao),
                              pLoja.CodigoLojaRetencao, pLoja.CRECI,
                              pLoja.DadosCadastro.UsuarioInclusao, 0
                              };

            AcessoTabelasJD.ExecutarRequisicao(PROC_LOJA_INCLUIR, ref arrParametrosEntrada);

            return Convert.ToInt32(arrParametrosEntrada[arrParametrosEntrada.Length - 1]);
        }

        public void AlterarLoja(Loja pLoja)
        {
            // The update array differs from the insert array. It leads with pLoja.Codigo, omits
            // person type and CNPJ so those two cannot change here, and adds PossuiAcessoScore and
            // CodigoPlano. It also has no output slot.
            object[] arrParametrosEntrada = new object[] {  pLoja.Codigo, 
                              pLoja.OperadorLoja.Codigo, pLoja.NomeLoja,  pLoja.Porte, 
                              pLoja.SituacaoCadastral, pLoja.Observacao,
                              pLoja.EnderecoComercial.CEP, pLoja.EnderecoComercial.Logradouro, pLoja.EnderecoComercial.Numero, 
                              pLoja.EnderecoComercial.Complemento, pLoja.EnderecoComercial.Bairro, pLoja.EnderecoComercial.Cidade, pLoja.EnderecoComercial.UF,
                              pLoja.TelefoneComercial.DDD, pLoja.TelefoneComercial.NumeroTelefone,
                              pLoja.TelefoneCelular.DDD, pLoja.TelefoneCelular.NumeroTelefone,
                              pLoja.Email, 
                              pLoja.NomeBeneficiario, pLoja.CGCBeneficiario, 
                              pLoja.NumeroBanco, pLoja.NumeroAgencia, pLoja.NumeroDVAgencia, 
                              pLoja.NumeroConta, pLoja.NumeroDVConta, 
                              pLoja.PossuiAcessoScore ? "S" : "N",
                              pLoja.CodigoPlano, pLoja.LojaBalcao ? "S" : "N",
                              pLoja.BloqueiaNaoPerturbe ? "S" : "N", 
                              TiposConsig.ConverterTipoRetencaoLoja(pLoja.TipoRetencao),
                              pLoja.CodigoLojaRetencao, pLoja.CRECI,
                              pLoja.DadosCadastro.UsuarioAlteracao
                              };

            AcessoTabelasJD.ExecutarRequisicao(PROC_LOJA_ALTERAR, ref arrParametrosEntrada);
        }

        /// <summary>
        /// Changes only the situation of the store identified by pCodigoLoja. The enum is converted
        /// through TiposConsig the same way as in the queries.
        /// </summary>
        public void AlterarStatus(int pCodigoLoja, TiposConsig.TipoSituacao pStatus)
        {
            object[] arrParametrosEntrada = new object[] { pCodigoLoja, TiposConsig.ConverterTipoSituacao(pStatus) };

            AcessoTabelasJD.ExecutarRequisicao(PROC_LOJA_ALTERARSTATUS, ref arrParametrosEntrada);
        }

        /// <summary>
        /// Returns one page of stores, or null when the page is empty. All filters are passed
        /// through unchanged, including pCodigo even when it is 0.
        /// </summary>
        public Lojas ConsultarLoja_ListaPaginada(string pLoginUsuario, int pCodigo, string pCpfCnpj, string pFiltroNome,
            string pFiltroCidade, string pCodigoMatriz, string pCodigoPromotora, string pCodigoGerente,
            string pCodigoOperador, string pStatus, int pStartRow, int pMaxRows)
        {
            Lojas arrObjLojas = null;

            // The "N" flag asks for rows rather than a count. pStartRow and pMaxRows are sent as
            // given, and the trailing 0 fills the count slot, which this method ignores.
            object[] arrParametrosEntrada = new object[] {       pLoginUsuario, 
                                     pCodigo,
                                     pCpfCnpj,
                                     pFiltroNome, 
                                     pFiltroCidade, 
                                     pCodigoMatriz,
                                     pCodigoPromotora,
                                     pCodigoGerente,
                                     pCodigoOperador,
                                     pStatus,
                                     "N",
                                     pStartRow,
                                     pMaxRows,
                                     0
                                   };

            DataSet arrDtsRetorno = AcessoTabelasJD.ObterRegistros(PROC_LOJA_CONSULTA_PAGINADA_USUARIO, ref arrParametrosEntrada);

            if (arrDtsRetorno.Tables.Count > 0 && arrDtsRetorno.Tables[0].Rows.Count > 0)
            {
                arrObjLojas = new Lojas();

                foreach (DataRow dr in arrDtsRetorno.Tables[0].Rows)
                {
                    arrObjLojas.Add(PreencherDataSetLoja(dr));
                }
            }

            return arrObjLojas;
        }

        /// <summary>
        /// Returns the total number of matches for the same filters as ConsultarLoja_ListaPaginada,
        /// which callers can use to size the pages. Pass identical filters to both methods or the
        /// count and the pages will disagree.
        /// </summary>
        public int ConsultarLoja_QtdListaPaginada(string pLoginUsuario, int pCodigo, string pCpfCnpj, string pFiltroNome,
            string pFiltroCidade, string pCodigoMatriz, string pCodigoPromotora, string pCodigoGerente,
            string pCodigoOperador, string pStatus)
        {
            // The "S" flag asks for the count. Start and max rows are sent as 0 because no page is
            // returned, and the last 0 is the slot from which the count is read.
            object[] arrParametrosEntrada = new object[] {       pLoginUsuario, 
                                     pCodigo,
                                     pCpfCnpj,
                                     pFiltroNome, 
                                     pFiltroCidade, 
                                     pCodigoMatriz,
                                     pCodigoPromotora,
                                     pCodigoGerente,
                                     pCodigoOperador,
                                     pStatus,
                                     "S",
                                     0,
                                     0,
                                     0
                                   };

            // ExecutarRequisicao is used instead of ObterRegistros because only the output slot is
            // needed, not a result set.
            AcessoTabelasJD.ExecutarRequisicao(PROC_LOJA_CONSULTA_PAGINADA_USUARIO, ref arrParametrosEntrada);

            return Convert.ToInt32(arrParametrosEntrada[arrParametrosEntrada.Length - 1]);
        }

        /// <summary>
        /// Maps one row into a Loja. Indexing a column the row lacks throws, so every procedure
        /// whose rows come through here must return all of these columns. Convert.ToString turns a
        /// DBNull into an empty string, but Convert.ToInt32 and Convert.ToDateTime throw on DBNull.
        /// LOCODPLANO, LOCODLJRET, LOCRECI and both dates therefore must never be null.
        /// </summary>
        private Loja PreencherDataSetLoja(DataRow dr)
        {
            // The nested initializers such as OperadorLoja = { ... } set properties on objects
            // that already exist. They rely on the Loja constructor to create OperadorLoja, the
            // addresses, the phones and DadosCadastro, or a NullReferenceException follows. Store
            // and operator codes are passed to Caracter.StrZ with the argument 6, and flags become
            // true only when they equal Constantes.CondicaoSim, while writes send the literal "S".
            return new Loja
            {
                OperadorLoja =
                {
                    Codigo = Caracter.StrZ(Convert.ToString(dr["LOCODOPE"]), 6),
                    NomeOperador = Convert.ToString(dr["OPNOMEOPE"])
                },
                Codigo = Caracter.StrZ(Convert.ToString(dr["LOCODLOJA"]), 6),
                NomeLoja = Convert.ToString(dr["LONOMELOJA"]),
                TipoPessoa = TiposConsig.ConverterTipoPessoa(Convert.ToString(dr["LOTPFJ"])),
                CNPJ = Convert.ToString(dr["LOCNPJ"]),
                Porte = Convert.ToString(dr["LOPORTE"]),
                SituacaoCadastral = Convert.ToString(dr["LOSITCAD"]),
                Observacao = Convert.ToString(dr["LOOBSERVACAO"]),
                EnderecoComercial =
                {
                    CEP = Convert.ToString(dr["LOCEPCOM"]),
                    Logradouro = Convert.ToString(dr["LOENDCOM"]),
                    Numero = Convert.ToString(dr["LONRENDCOM"]),
                    Complemento = Convert.ToString(dr["LOCMPLTOCOM"]),
                    Bairro = Convert.ToString(dr["LOBAICOM"]),
                    Cidade = Convert.ToString(dr["LOCIDCOM"]),
                    UF = Convert.ToString(dr["LOUFCOM"])
                },
                TelefoneComercial =
                {
                    DDD = Convert.ToString(dr["LODDDCOM"]),
                    NumeroTelefone = Convert.ToString(dr["LOFONECOM"])
                },
                TelefoneCelular =
                {
                    DDD = Convert.ToString(dr["LODDDCEL"]),
                    NumeroTelefone = Convert.ToString(dr["LOFONECEL"])
                },
                Email = Convert.ToString(dr["LOEMAIL"]),
                NomeBeneficiario = Convert.ToString(dr["LOBNFNOME"]),
                CGCBeneficiario = Convert.ToString(dr["LOBNFCGC"]),
                NumeroBanco = Convert.ToString(dr["LONRBCO"]),
                NumeroAgencia = Convert.ToString(dr["LONRAGE"]),
                NumeroDVAgencia = Convert.ToString(dr["LODVAGE"]),
                NumeroConta = Convert.ToString(dr["LONRCC"]),
                NumeroDVConta = Convert.ToString(dr["LODVCC"]),
                PossuiAcessoScore = Convert.ToString(dr["LOACESCORE"]) == Constantes.CondicaoSim,
                CodigoPlano = Convert.ToInt32(dr["LOCODPLANO"]),
                LojaBalcao = Convert.ToString(dr["LOBALCAO"]) == Constantes.CondicaoSim,
                BloqueiaNaoPerturbe = Convert.ToString(dr["LOBLQNAOPERT"]) == Constantes.CondicaoSim,
                TipoRetencao = TiposConsig.ConverterTipoRetencaoLoja(Convert.ToString(dr["LOTPRETENC"])),
                CodigoLojaRetencao = Convert.ToInt32(dr["LOCODLJRET"]),
                CRECI = Convert.ToInt32(dr["LOCRECI"]),
                Ativo = Convert.ToString(dr["LOATIVO"]) == Constantes.CondicaoSim,
                DadosCadastro =
                {
                    DataDeCadastro = Convert.ToDateTime(dr["LODTCAD"]),
                    UsuarioInclusao = Convert.ToString(dr["LOUSUCAD"]),
                    DataDeAlteracao = Convert.ToDateTime(dr["LODTALT"]),
                    UsuarioAlteracao = Convert.ToString(dr["LOUSUALT"])
                }
            };
        }

        /// <summary>
        /// Returns the procedure's DataSet exactly as received, with no mapping or table checks, so
        /// callers must handle a DataSet that has no tables.
        /// </summary>
        public DataSet GetDataSetToCSV(string pLoginUsuario)
        {
            object[] arrParametrosEntrada = new object[] { pLoginUsuario };

            return AcessoTabelasJD.ObterRegistros(PROC_LOJA_DATASET_CSV, ref arrParametrosEntrada);
        }

        #endregion
    }
}
