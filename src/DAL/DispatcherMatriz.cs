/*
 * Reads and writes Matriz records through stored procedures, packing positional arguments into an
 * object array passed by reference. Every call goes through _acessoTabelasJD, an IBaseTabelas
 * either built by the default constructor or supplied to the other, instead of the AcessoTabelasJD
 * member used by the other dispatchers. Single-record lookups map the first row of the first table
 * and return null when there is none, and list lookups also return null rather than an empty
 * Matrizes. All row mapping goes through PreencherDataSetMatriz, and one paged procedure returns
 * either a page or a count, chosen by an "S"/"N" flag.
 */
using System;
using System.Data;
using TELVOVIO.BPOConsig.DML;
using TELVOVIO.Dados;
using TELVOVIO.Util;

namespace TELVOVIO.BPOConsig.DAL
{
    /// <summary>
    /// Parameter arrays are bound by position, so each array's element order must match its
    /// procedure exactly.
    /// </summary>
    public class DispatcherMatriz : DispatcherBaseJD, IDspMatriz
    {
        #region [VARIÁVEIS DE INSTÂNCIA]

        /// <summary>
        /// Set once in a constructor and used by every method. A null passed to the injecting
        /// constructor is not checked and only fails on the first call.
        /// </summary>
        private readonly IBaseTabelas _acessoTabelasJD;

        #endregion [VARIÁVEIS DE INSTÂNCIA]

        #region [PROCEDURES]

        private const string PROC_MATRIZ_CONSULTA_CODIGO = "JD_SP_MATRIZCONSULTA_CODIGO_V2";
        private const string PROC_MATRIZ_CONSULTA_DESCRICAO = "JD_SP_MATRIZCONSULTA_DESCRICAO";
        private const string PROC_MATRIZ_CONSULTA_CNPJ = "JD_SP_MATRIZCONSULTA_CNPJ_V2";
        private const string PROC_MATRIZ_CONSULTA_USUARIO = "JD_SP_MATRIZCONSULTA_USUARIO_V2";
        private const string PROC_MATRIZ_CONSULTA_OPERADOR = "JD_SP_MATRIZCONSULTA_OPERADOR_V2";
        private const string PROC_MATRIZ_CONSULTA_PROMOTORA = "JD_SP_MATRIZCONSULTA_PROMOTORA_V2";
        private const string PROC_MATRIZ_INCLUIR = "JD_SP_MATRIZINCLUIR_V2";
        private const string PROC_MATRIZ_ALTERAR = "JD_SP_MATRIZALTERAR_V2";
        private const string PROC_MATRIZ_ALTERARSTATUS = "JD_SP_MATRIZ_ALTERARSTATUS";
        private const string PROC_MATRIZ_CONSULTA_PAGINADA_USUARIO = "JD_SP_MATRIZCONSULTA_PAG_USUARIO";
        private const string PROC_MATRIZ_DATASET_CSV = "JD_SP_MATRIZ_DATASET_CSV_V2";

        #endregion

        #region [CONSTRUTOR]

        public DispatcherMatriz() : base()
        {
            // The default constructor builds a BaseTabelas of its own.
            _acessoTabelasJD = new BaseTabelas();
        }

        /// <summary>
        /// Lets a caller substitute any IBaseTabelas, so the procedure calls can be redirected
        /// without changing the methods.
        /// </summary>
        public DispatcherMatriz(IBaseTabelas acessoTabelasJD) : base()
        {
            _acessoTabelasJD = acessoTabelasJD;
        }

        #endregion

        #region [MÉTODOS]

        /// <summary>
        /// Returns directly from inside the check and falls through to null when the first table is
        /// missing or empty. Only the first row is mapped.
        /// </summary>
        public Matriz ConsultarMatriz_Codigo(int pCodigoMatriz)
        {
            object[] arrParametrosEntrada = new object[] { pCodigoMatriz };

            DataSet arrDtsRetorno = _acessoTabelasJD.ObterRegistros(PROC_MATRIZ_CONSULTA_CODIGO, ref arrParametrosEntrada);

            if (arrDtsRetorno.Tables.Count > 0 && arrDtsRetorno.Tables[0].Rows.Count > 0)
            {
                return PreencherDataSetMatriz(arrDtsRetorno.Tables[0].Rows[0]);
            }

            return null;
        }

        public string ConsultarDescricaoMatriz(int pCodigoMatriz)
        {
            // The second element holds 80 spaces as a placeholder in the slot read back as the
            // description.
            object[] arrParametrosEntrada = new object[] { pCodigoMatriz, string.Empty.PadLeft(80, ' ') };

            _acessoTabelasJD.ObterRegistros(PROC_MATRIZ_CONSULTA_DESCRICAO, ref arrParametrosEntrada);

            // The result set is discarded and only the last array slot is returned. If the call
            // does not write that slot, the 80-space placeholder comes back.
            return Convert.ToString(arrParametrosEntrada[arrParametrosEntrada.Length - 1]);
        }

        /// <summary>
        /// Maps only the first row even if the procedure returns several, and returns null when
        /// none is found.
        /// </summary>
        public Matriz ConsultarMatriz_Operador(int pCodigoOperador)
        {
            Matriz arrObjMatriz = null;

            object[] arrParametrosEntrada = new object[] { pCodigoOperador };

            DataSet arrDtsRetorno = _acessoTabelasJD.ObterRegistros(PROC_MATRIZ_CONSULTA_OPERADOR, ref arrParametrosEntrada);

            if (arrDtsRetorno.Tables.Count > 0 && arrDtsRetorno.Tables[0].Rows.Count > 0)
            {
                arrObjMatriz = PreencherDataSetMatriz(arrDtsRetorno.Tables[0].Rows[0]);
            }

            return arrObjMatriz;
        }

        /// <summary>
        /// Works like ConsultarMatriz_Operador but keyed by promotora code: first row only, or null
        /// when none is found.
        /// </summary>
        public Matriz ConsultarMatriz_Promotora(int pCodigoPromotora)
        {
            Matriz arrObjMatriz = null;

            object[] arrParametrosEntrada = new object[] { pCodigoPromotora };

            DataSet arrDtsRetorno = _acessoTabelasJD.ObterRegistros(PROC_MATRIZ_CONSULTA_PROMOTORA, ref arrParametrosEntrada);

            if (arrDtsRetorno.Tables.Count > 0 && arrDtsRetorno.Tables[0].Rows.Count > 0)
            {
                arrObjMatriz = PreencherDataSetMatriz(arrDtsRetorno.Tables[0].Rows[0]);
            }

            return arrObjMatriz;
        }

        /// <summary>
        /// Returns every matching row as a Matrizes, or null when nothing matches.
        /// </summary>
        public Matrizes ConsultarMatriz_CNPJ(string pCNPJ)
        {
            Matrizes arrObjMatrizes = null;

            object[] arrParametrosEntrada = new object[] { pCNPJ };

            DataSet arrDtsRetorno = _acessoTabelasJD.ObterRegistros(PROC_MATRIZ_CONSULTA_CNPJ, ref arrParametrosEntrada);

            if (arrDtsRetorno.Tables.Count > 0 && arrDtsRetorno.Tables[0].Rows.Count > 0)
            {
                arrObjMatrizes = new Matrizes();

                foreach (DataRow dr in arrDtsRetorno.Tables[0].Rows)
                {
                    arrObjMatrizes.Add(PreencherDataSetMatriz(dr));
                }
            }

            return arrObjMatrizes;
        }

        public Matrizes ConsultarMatriz_Usuario(string pLoginUsuario, TiposConsig.TipoSituacao pSituacao)
        {
            Matrizes arrObjMatrizes = null;

            // The situation enum is converted by TiposConsig before being sent, and the login
            // comes first.
            object[] arrParametrosEntrada = new object[] { pLoginUsuario, TiposConsig.ConverterTipoSituacao(pSituacao) };

            DataSet arrDtsRetorno = _acessoTabelasJD.ObterRegistros(PROC_MATRIZ_CONSULTA_USUARIO, ref arrParametrosEntrada);

            if (arrDtsRetorno.Tables.Count > 0 && arrDtsRetorno.Tables[0].Rows.Count > 0)
            {
                arrObjMatrizes = new Matrizes();

                foreach (DataRow dr in arrDtsRetorno.Tables[0].Rows)
                {
                    arrObjMatrizes.Add(PreencherDataSetMatriz(dr));
                }
            }

            return arrObjMatrizes;
        }

        /// <summary>
        /// Returns the new code read from the last array slot. If the procedure leaves it
        /// untouched, the initial 0 is returned.
        /// </summary>
        public int IncluirMatriz(Matriz pMatr)
        {
            // SeparaProdutosPorLoja is sent as "S" or "N", and no matrix code is sent on insert.
            // The trailing 0 is the output slot.
            object[] arrParametrosEntrada = new object[] { 
                                                              pMatr.NomeMatriz, pMatr.CNPJ, 
                                                              pMatr.EnderecoComercial.CEP, pMatr.EnderecoComercial.Logradouro, pMatr.EnderecoComercial.Numero, 
                                                              pMatr.EnderecoComercial.Complemento, pMatr.EnderecoComercial.Bairro, pMatr.EnderecoComercial.Cidade, pMatr.EnderecoComercial.UF,
                                                              pMatr.TelefoneComercial.DDD, pMatr.TelefoneComercial.NumeroTelefone,
                                                              pMatr.TelefoneCelular.DDD, pMatr.TelefoneCelular.NumeroTelefone,
                                                              pMatr.Email, pMatr.SeparaProdutosPorLoja ? "S" : "N", pMatr.NumeroBanco, pMatr.NumeroAgencia,
                                                              pMatr.NumeroConta, pMatr.DVConta,
                                                              pMatr.J17Usuario, pMatr.J17Senha, pMatr.J17IDCompany,
                                                              pMatr.DadosCadastro.UsuarioInclusao, 
                                                              0 };

            _acessoTabelasJD.ExecutarRequisicao(PROC_MATRIZ_INCLUIR, ref arrParametrosEntrada);

            return Convert.ToInt32(arrParametrosEntrada[arrParametrosEntrada.Length - 1]);
        }

        public void AlterarMatriz(Matriz pMatr)
        {
            // Leads with pMatr.Codigo where the insert had the name, and omits CNPJ, so CNPJ is
            // not changed through this method. There is no output slot, and UsuarioAlteracao
            // replaces UsuarioInclusao at the end.
            object[] arrParametrosEntrada = new object[] { pMatr.Codigo, pMatr.NomeMatriz, 
                                                              pMatr.EnderecoComercial.CEP, pMatr.EnderecoComercial.Logradouro, pMatr.EnderecoComercial.Numero, 
                                                              pMatr.EnderecoComercial.Complemento, pMatr.EnderecoComercial.Bairro, pMatr.EnderecoComercial.Cidade, pMatr.EnderecoComercial.UF,
                                                              pMatr.TelefoneComercial.DDD, pMatr.TelefoneComercial.NumeroTelefone,
                                                              pMatr.TelefoneCelular.DDD, pMatr.TelefoneCelular.NumeroTelefone,
                                                              pMatr.Email, pMatr.SeparaProdutosPorLoja ? "S" : "N", pMatr.NumeroBanco, pMatr.NumeroAgencia,
                                                              pMatr.NumeroConta, pMatr.DVConta,
                                                              pMatr.J17Usuario, pMatr.J17Senha, pMatr.J17IDCompany,
                                                              pMatr.DadosCadastro.UsuarioAlteracao 
                                                            };

            _acessoTabelasJD.ExecutarRequisicao(PROC_MATRIZ_ALTERAR, ref arrParametrosEntrada);
        }

        /// <summary>
        /// Changes only the situation of one matrix, converting the enum through TiposConsig.
        /// </summary>
        public void AlterarStatus(int pCodigoMatriz, TiposConsig.TipoSituacao pStatus)
        {
            object[] arrParametrosEntrada = new object[] { pCodigoMatriz, TiposConsig.ConverterTipoSituacao(pStatus) };

            _acessoTabelasJD.ExecutarRequisicao(PROC_MATRIZ_ALTERARSTATUS, ref arrParametrosEntrada);
        }

        /// <summary>
        /// Returns one page, or null when the page is empty. Filters are passed as given, including
        /// pCodigo even when it is 0.
        /// </summary>
        public Matrizes ConsultarMatriz_ListaPaginada(string pLoginUsuario, int pCodigo, string pFiltroNome,
            string pFiltroCidade, int pStartRow, int pMaxRows)
        {
            Matrizes arrObjMatrizes = null;

            // The "N" flag requests rows. pStartRow and pMaxRows are passed unchanged, and the
            // trailing 0 fills the count slot, which this method ignores.
            object[] arrParametrosEntrada = new object[] {       pLoginUsuario, 
                                     pCodigo, 
                                     pFiltroNome, 
                                     pFiltroCidade, 
                                     "N",
                                     pStartRow,
                                     pMaxRows,
                                     0
                                   };

            DataSet arrDtsRetorno = _acessoTabelasJD.ObterRegistros(PROC_MATRIZ_CONSULTA_PAGINADA_USUARIO, ref arrParametrosEntrada);

            if (arrDtsRetorno.Tables.Count > 0 && arrDtsRetorno.Tables[0].Rows.Count > 0)
            {
                arrObjMatrizes = new Matrizes();

                foreach (DataRow dr in arrDtsRetorno.Tables[0].Rows)
                {
                    arrObjMatrizes.Add(PreencherDataSetMatriz(dr));
                }
            }

            return arrObjMatrizes;
        }

        /// <summary>
        /// Gives the total for the same filters as ConsultarMatriz_ListaPaginada. Callers must pass
        /// identical filters to both methods for the count to match the pages.
        /// </summary>
        public int ConsultarMatriz_QtdListaPaginada(string pLoginUsuario, int pCodigo, string pFiltroNome,
            string pFiltroCidade)
        {
            // The "S" flag requests the count. Start and max rows are 0 because no page is
            // returned, and the count is read from the last slot.
            object[] arrParametrosEntrada = new object[] {       pLoginUsuario, 
                                     pCodigo, 
                                     pFiltroNome, 
                                     pFiltroCidade, 
                                     "S",
                                     0,
                                     0,
                                     0
                                   };

            _acessoTabelasJD.ExecutarRequisicao(PROC_MATRIZ_CONSULTA_PAGINADA_USUARIO, ref arrParametrosEntrada);

            return Convert.ToInt32(arrParametrosEntrada[arrParametrosEntrada.Length - 1]);
        }

        /// <summary>
        /// Maps one row into a Matriz. Every column indexed here must be present in the row, or the
        /// indexer throws. DBNull becomes an empty string through Convert.ToString, but
        /// Convert.ToDateTime throws on it, so MADTCAD and MADTALT must never be null. Nested
        /// initializers fill the address, phone and DadosCadastro objects that the Matriz
        /// constructor must already have created.
        /// </summary>
        private Matriz PreencherDataSetMatriz(System.Data.DataRow dr)
        {
            return new Matriz
            {
                Codigo =  Caracter.StrZ(Convert.ToString(dr["MACODMAT"]), 6),
                NomeMatriz = Convert.ToString(dr["MANOMEMAT"]),
                CNPJ = Convert.ToString(dr["MACNPJ"]),
                EnderecoComercial =
                {
                    CEP = Convert.ToString(dr["MACEPCOM"]),
                    Logradouro = Convert.ToString(dr["MAENDCOM"]),
                    Numero = Convert.ToString(dr["MANRENDCOM"]),
                    Complemento = Convert.ToString(dr["MACMPLTOCOM"]),
                    Bairro = Convert.ToString(dr["MABAICOM"]),
                    Cidade = Convert.ToString(dr["MACIDCOM"]),
                    UF = Convert.ToString(dr["MAUFCOM"])
                },
                TelefoneComercial =
                {
                    DDD = Convert.ToString(dr["MADDDCOM"]),
                    NumeroTelefone = Convert.ToString(dr["MAFONECOM"])
                },
                TelefoneCelular =
                {
                    DDD = Convert.ToString(dr["MADDDCEL"]),
                    NumeroTelefone = Convert.ToString(dr["MAFONECEL"])
                },
                Email = Convert.ToString(dr["MAEMAIL"]),
                SeparaProdutosPorLoja = Convert.ToString(dr["MAPRODLOJA"]) == Constantes.CondicaoSim,
                PossuiCampanhas = Convert.ToString(dr["MACAMPANHAS"]) == Constantes.CondicaoSim,
                Ativo = Convert.ToString(dr["MAATIVO"]) == Constantes.CondicaoSim,
                NumeroBanco = Convert.ToString(dr["MANRBCO"]),
                NumeroAgencia = Convert.ToString(dr["MANRAGE"]),
                NumeroConta = Convert.ToString(dr["MANRCONTA"]),
                DVConta = Convert.ToString(dr["MACONTADV"]),
                J17Usuario = Convert.ToString(dr["MAJ17USER"]),
                J17Senha = Convert.ToString(dr["MAJ17SENHA"]),
                J17IDCompany = Convert.ToString(dr["MAJ17IDCOMP"]),
                DadosCadastro =
                {
                    DataDeCadastro = Convert.ToDateTime(dr["MADTCAD"]),
                    UsuarioInclusao = Convert.ToString(dr["MAUSUCAD"]),
                    DataDeAlteracao = Convert.ToDateTime(dr["MADTALT"]),
                    UsuarioAlteracao = Convert.ToString(dr["MAUSUALT"])
                }
            };
        }

        /// <summary>
        /// Returns the procedure's DataSet unchanged, with no mapping or table checks.
        /// </summary>
        public DataSet GetDataSetToCSV(string pLoginUsuario)
        {
            object[] arrParametrosEntrada = new object[] { pLoginUsuario };

            return _acessoTabelasJD.ObterRegistros(PROC_MATRIZ_DATASET_CSV, ref arrParametrosEntrada);
        }

        #endregion
    }
}
