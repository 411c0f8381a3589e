/*
 * Reads and writes Promotora records through stored procedures, turning result rows into
 * Promotora, Promotoras and CmssPromotoras objects. Every call sends a positional array by ref to
 * AcessoTabelasJD. Single-record lookups map only the first row and return null when nothing comes
 * back. List lookups return null instead of an empty collection, except ConsultarListaPromotoras,
 * which always returns a collection. All full rows pass through PreencherDataSetPromotora, so each
 * procedure feeding it must return the same column set; writes flatten the e-mail list into one
 * ';'-terminated string and booleans into "S"/"N".
 */
using System;
using System.Data;
using System.Linq;
using TELVOVIO.Util;
using TELVOVIO.BPOAcesso;
using TELVOVIO.BPOPadrao.Interfaces;
using TELVOVIO.Modulos.DML;
using TELVOVIO.BPOConsig.DML;

namespace TELVOVIO.BPOConsig.DAL
{
    /// <summary>
    /// Has no fields besides the procedure-name constants, so methods can be called in any order on
    /// one instance.
    /// </summary>
    class DispatcherPromotora : DispatcherBaseJD, IExtrairDadosCSV
    {
        #region Declaração Procedures Banco Dados

        /// <summary>
        /// Each constant is a procedure name; the arrays below are positional and must match that
        /// procedure's parameter order and count.
        /// </summary>
        private const string PROC_PROMOTORA_CONSULTA_DESCRICAO = "JD_SP_PROMOTORACONSULTA_DESCRICAO";
        private const string PROC_PROMOTORA_CONSULTA_CODIGO = "JD_SP_PROMOTORACONSULTA_CODIGO_V5";
        private const string PROC_PROMOTORA_CONSULTA_CODEXT = "JD_SP_PROMOTORACONSULTA_CODEXT_V5";
        private const string PROC_PROMOTORA_CONSULTA_CODEXTRET = "JD_SP_PROMOTORACONSULTA_CODEXTRET_V5";
        private const string PROC_PROMOTORA_CONSULTA_CNPJ = "JD_SP_PROMOTORACONSULTA_CNPJ_V6";
        private const string PROC_PROMOTORA_CONSULTA_USUARIO = "JD_SP_PROMOTORACONSULTA_USUARIO_V5";
        private const string PROC_PROMOTORA_CONSULTA_LOJA = "JD_SP_PROMOTORACONSULTA_LOJA_V6";
        private const string PROC_PROMOTORA_CONSULTA_LISTA = "JD_SP_PROMOTORACONSULTA_LISTAV4";

        private const string PROC_PROMOTORA_INCLUIR = "JD_SP_PROMOTORA_INCLUIR_V6";
        private const string PROC_PROMOTORA_ALTERAR = "JD_SP_PROMOTORA_ALTERAR_V7";
        private const string PROC_PROMOTORA_ALTERARSTATUS = "JD_SP_PROMOTORA_ALTERARSTATUS";

        /// <summary>
        /// Shared by the page query and the count query, which differ only in the "N"/"S" flag and
        /// the row bounds.
        /// </summary>
        private const string PROC_PROMOTORA_CONSULTA_PAGINADA_USUARIO = "JD_SP_PROMOTORACONSULTA_PAG_USUARIO_V5";
        private const string PROC_PROMOTORA_DATASET_CSV = "JD_SP_PROMOTORA_DATASET_CSV_V2";
        private const string PROC_PROMOTORA_CONSULTA_COMBOBOX = "JD_SP_PROMOTORACONSULTA_COMBOBOX_V2";

        
        #endregion

        /// <summary>
        /// Nothing to set up; each method builds its own parameter array per call.
        /// </summary>
        public DispatcherPromotora()
        {

        }

        /// <summary>
        /// Consulta da Promotora pelo Código
        /// </summary>
        /// <param name="pCodigoPromotora"></param>
        /// <returns></returns>
        public Promotora ConsultarPromotora_Codigo(int pCodigoPromotora)
        {
            Promotora _promotora = null;

            object[] objPar = new object[] { pCodigoPromotora };

            DataSet _dtsRetorno = AcessoTabelasJD.ObterRegistros(PROC_PROMOTORA_CONSULTA_CODIGO, ref objPar);

            // Null comes back when there is no table or no row; if the code matched several rows,
            // only the first would be mapped.
            if (_dtsRetorno.Tables.Count > 0 && _dtsRetorno.Tables[0].Rows.Count > 0)
            {               
                _promotora = PreencherDataSetPromotora(_dtsRetorno.Tables[0].Rows[0]);
            }

            return _promotora;
        }

        /// <summary>
        /// Retorna descriçaõ promotora pelo Codigo
        /// </summary>
        /// <param name="pCodigoPromotora"></param>
        /// <returns></returns>
        public string ConsultarDescricaoPromotora(int pCodigoPromotora)
        {
            // The second slot starts as 80 spaces and is read back after the call as the
            // description; the DataSet returned is ignored.
            object[] objPar = new object[] { pCodigoPromotora, string.Empty.PadLeft(80, ' ') };

            AcessoTabelasJD.ObterRegistros(PROC_PROMOTORA_CONSULTA_DESCRICAO, ref objPar);

            return Convert.ToString(objPar[objPar.Length - 1]);
        }
      
        /// <summary>
        /// Consulta da Promotora pelo Código Externo
        /// </summary>
        /// <param name="pCodigoExterno"></param>
        /// <returns></returns>
        public Promotora ConsultarPromotora_CodigoExterno(string pCodigoExterno)
        {
            Promotora _promotora = null;

            object[] objPar = new object[] { pCodigoExterno };

            DataSet _dtsRetorno = AcessoTabelasJD.ObterRegistros(PROC_PROMOTORA_CONSULTA_CODEXT, ref objPar);

            if (_dtsRetorno.Tables.Count > 0 && _dtsRetorno.Tables[0].Rows.Count > 0)
            {
                _promotora = PreencherDataSetPromotora(_dtsRetorno.Tables[0].Rows[0]);
            }

            return _promotora;
        }

        /// <summary>
        /// Consulta da Promotora pelo Código Externo de Retenção
        /// </summary>
        /// <param name="pCodigoExternoRetencao"></param>
        /// <returns></returns>
        public Promotora ConsultarPromotora_CodigoExternoRetencao(string pCodigoExternoRetencao)
        {
            Promotora _promotora = null;

            object[] objPar = new object[] { pCodigoExternoRetencao };

            // Looks up by the retention external code, the same value PreencherDataSetPromotora
            // stores in CodigoBancoRetencao from column PRCODEXTRET.
            DataSet _dtsRetorno = AcessoTabelasJD.ObterRegistros(PROC_PROMOTORA_CONSULTA_CODEXTRET, ref objPar);

            if (_dtsRetorno.Tables.Count > 0 && _dtsRetorno.Tables[0].Rows.Count > 0)
            {
                _promotora = PreencherDataSetPromotora(_dtsRetorno.Tables[0].Rows[0]);
            }
                                             
            return _promotora;
        }

        /// <summary>
        /// Consulta das Promotoras pelo CNPJ
        /// </summary>
        /// <param name="pCNPJ"></param>
        /// <returns></returns>
        public Promotoras ConsultarPromotora_CNPJ(string pCNPJ)
        {
            Promotoras _promotoras = null;

            object[] objPar = new object[] { pCNPJ };

            DataSet _dtsRetorno = AcessoTabelasJD.ObterRegistros(PROC_PROMOTORA_CONSULTA_CNPJ, ref objPar);

            // A CNPJ can match several rows, so every row is mapped; null is returned when none
            // match.
            if (_dtsRetorno.Tables.Count > 0 && _dtsRetorno.Tables[0].Rows.Count > 0)
            {
                _promotoras = new Promotoras();

                foreach (DataRow _dr in _dtsRetorno.Tables[0].Rows)
                {
                    _promotoras.Add(PreencherDataSetPromotora(_dr));
                }
            }

            return _promotoras;
        }

        /// <summary>
        /// Consulta da Promotora pelo Código Matriz e Login do Usuario
        /// </summary>
        /// <param name="pCodigoMatriz"></param>
        /// <param name="pLoginUsuario"></param>
        /// <param name="pSituacao"></param>
        /// <returns></returns>
        public Promotoras ConsultarPromotora_Usuario(int pCodigoMatriz, string pLoginUsuario, TiposConsig.TipoSituacao pSituacao)
        {
            Promotoras _promotoras = null;

            // The situation travels as the code produced by TiposConsig.ConverterTipoSituacao, not
            // as the enum value itself.
            object[] objPar = new object[] { pCodigoMatriz, pLoginUsuario, TiposConsig.ConverterTipoSituacao(pSituacao) };

            DataSet _dtsRetorno = AcessoTabelasJD.ObterRegistros(PROC_PROMOTORA_CONSULTA_USUARIO, ref objPar);

            if (_dtsRetorno.Tables.Count > 0 && _dtsRetorno.Tables[0].Rows.Count > 0)
            {
                _promotoras = new Promotoras();

                foreach (DataRow _dr in _dtsRetorno.Tables[0].Rows)
                {
                    _promotoras.Add(PreencherDataSetPromotora(_dr));
                }
            }

            return _promotoras;
        }
        
        /// <summary>
        /// Consulta da Promotora pelo Código de Loja
        /// </summary>
        /// <param name="pCodigoLoja"></param>
        /// <returns></returns>
        public Promotora ConsultarPromotora_Loja(int pCodigoLoja)
        {
            Promotora _promotora = null;

            object[] objPar = new object[] {  pCodigoLoja };

            DataSet _dtsRetorno = AcessoTabelasJD.ObterRegistros(PROC_PROMOTORA_CONSULTA_LOJA, ref objPar);

            if (_dtsRetorno.Tables.Count > 0 && _dtsRetorno.Tables[0].Rows.Count > 0)
            {              
                _promotora = PreencherDataSetPromotora(_dtsRetorno.Tables[0].Rows[0]);
            }

            return _promotora;
        }

        /// <summary>
        /// Incluir Promotora
        /// </summary>
        /// <param name="pPromo"></param>
        /// <returns></returns>
        public int IncluirPromotora(Promotora pPromo)
        {
            // Builds one string from the e-mail list: blank or whitespace entries are dropped and
            // each kept entry is followed by ';'. For example, ["a", " ", "b"] becomes "a;b;", and
            // an empty list gives an empty string.
            string _strEmails = string.Empty;

            if (pPromo.Email.Count > 0)
            {
                foreach (string _strEmail in pPromo.Email)
                {
                    if (!string.IsNullOrWhiteSpace(_strEmail))
                    {
                        _strEmails += _strEmail + ";";
                    }
                }
            }

            // Order must match the inclusion procedure. "S"/"N" encode PromotoraRetencao and
            // PromotoraSubstabelecido, UsuarioInclusao records the creating user, and the trailing
            // 0 is the slot the new code is read from.
            object[] objPar = new object[] { 
                pPromo.MatrizPromotora.Codigo, pPromo.NomePromotora, pPromo.CNPJ, pPromo.EnderecoComercial.CEP, pPromo.EnderecoComercial.Logradouro, 
                pPromo.EnderecoComercial.Numero, pPromo.EnderecoComercial.Complemento, pPromo.EnderecoComercial.Bairro, pPromo.EnderecoComercial.Cidade, pPromo.EnderecoComercial.UF, 
                pPromo.TelefoneComercial.DDD, pPromo.TelefoneComercial.NumeroTelefone, pPromo.TelefoneCelular.DDD, pPromo.TelefoneCelular.NumeroTelefone, 
                _strEmails, pPromo.CodigoPlano, pPromo.ValorMeta, pPromo.CodigoExterno, pPromo.CodigoBancoRetencao, (pPromo.PromotoraRetencao?"S":"N"), pPromo.CodigoPVRetencao,
                (pPromo.PromotoraSubstabelecido?"S":"N"), pPromo.NumeroBanco, pPromo.NumeroAgencia, pPromo.NumeroConta, 
                pPromo.DVConta, pPromo.DadosCadastro.UsuarioInclusao, pPromo.GerenteResponsavel, pPromo.UrlWebHook, pPromo.ApiKeyWebHook, pPromo.UrlWebHook2, pPromo.ApiKeyWebHook2, 0
            };
            AcessoTabelasJD.ExecutarRequisicao(PROC_PROMOTORA_INCLUIR, ref objPar);

            // The new promotora code is taken from the last slot after the call and returned to
            // the caller.
            return Convert.ToInt32(objPar[objPar.Length - 1]);
        }

        /// <summary>
        /// Alterar Promotora
        /// </summary>
        /// <param name="pPromo"></param>
        public void AlterarPromotora(Promotora pPromo)
        {
            // Same e-mail flattening as IncluirPromotora; both produce the ';'-terminated form
            // that PreencherDataSetPromotora splits when reading.
            string _strEmails = string.Empty;

            if (pPromo.Email.Count > 0)
            {
                foreach (string _strEmail in pPromo.Email)
                {
                    if (!string.IsNullOrWhiteSpace(_strEmail))
                    {
                        _strEmails += _strEmail + ";";
                    }
                }
            }

            // Led by Codigo, this array leaves out CNPJ, CodigoPlano and any output slot, and
            // sends UsuarioAlteracao where inclusion sends UsuarioInclusao.
            object[] objPar = new object[] { 
                pPromo.Codigo, pPromo.MatrizPromotora.Codigo, pPromo.NomePromotora, 
                pPromo.EnderecoComercial.CEP, pPromo.EnderecoComercial.Logradouro, 
                pPromo.EnderecoComercial.Numero, pPromo.EnderecoComercial.Complemento, pPromo.EnderecoComercial.Bairro, pPromo.EnderecoComercial.Cidade, pPromo.EnderecoComercial.UF, 
                pPromo.TelefoneComercial.DDD, pPromo.TelefoneComercial.NumeroTelefone, pPromo.TelefoneCelular.DDD, pPromo.TelefoneCelular.NumeroTelefone, 
                _strEmails, pPromo.ValorMeta, pPromo.CodigoExterno, pPromo.CodigoBancoRetencao, (pPromo.PromotoraRetencao?"S":"N"),
                pPromo.CodigoPVRetencao, (pPromo.PromotoraSubstabelecido?"S":"N"), pPromo.NumeroBanco, 
                pPromo.NumeroAgencia, pPromo.NumeroConta, pPromo.DVConta, pPromo.DadosCadastro.UsuarioAlteracao, pPromo.GerenteResponsavel, pPromo.UrlWebHook, pPromo.ApiKeyWebHook, pPromo.UrlWebHook2, pPromo.ApiKeyWebHook2
            };
            AcessoTabelasJD.ExecutarRequisicao(PROC_PROMOTORA_ALTERAR, ref objPar);
        }

        public void AlterarStatus(int pCodigoPromotora, TiposConsig.TipoSituacao pStatus)
        {
            // Only the code and the converted situation are sent, so no other field is touched by
            // this call.
            object[] objPar = new object[] { pCodigoPromotora, TiposConsig.ConverterTipoSituacao(pStatus) };
            AcessoTabelasJD.ExecutarRequisicao(PROC_PROMOTORA_ALTERARSTATUS, ref objPar);
        }


        /// <summary>
        /// Retorna lista com as promotoras (Para o Permission-CMSS)
        /// </summary>
        /// <returns></returns>
        public CmssPromotoras ConsultarListaPromotoras()
        {
            // Created before the query, so an empty result yields an empty CmssPromotoras rather
            // than null.
            CmssPromotoras _lstPromotoras = new CmssPromotoras();

            // Only active promotoras are requested, and each row fills just code, name and CNPJ.
            object[] objPar = new object[] { TiposConsig.ConverterTipoSituacao(TiposConsig.TipoSituacao.Ativo) };

            DataSet _dtsRetorno = AcessoTabelasJD.ObterRegistros(PROC_PROMOTORA_CONSULTA_LISTA, ref objPar);

            if (_dtsRetorno.Tables.Count > 0 && _dtsRetorno.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow _dr in _dtsRetorno.Tables[0].Rows)
                {
                    _lstPromotoras.Add(
                        new CmssPromotora()
                        {
                            CodigoPromotora = Convert.ToInt32(_dr["PRCODPROM"]),
                            NomePromotora = Convert.ToString(_dr["PRNOMEPROM"]),
                            CNPJ = Convert.ToString(_dr["PRCNPJ"])
                        }
                        );
                }
            }

            return _lstPromotoras;
        }

        /// <summary>
        /// Retorna Promotoras Paginadas
        /// </summary>
        /// <returns></returns>
        public Promotoras ConsultarPromotora_ListaPaginada(string pLoginUsuario, int pCodigo, string pFiltroNome, string pCodigoMatriz, string pStatus, int pStartRow, int pMaxRows)
        {
            Promotoras _promotoras = null;

            // "N" requests the page rows bounded by pStartRow and pMaxRows, and the trailing 0 is
            // the count slot, unused here. pCodigoMatriz and pStatus travel as strings, unlike the
            // typed filters in the other lookups.
            object[] objPar = new object[] { pLoginUsuario, pCodigo,pFiltroNome, pCodigoMatriz, pStatus, "N", pStartRow, pMaxRows, 0 };

            DataSet _dtsPromotoras = AcessoTabelasJD.ObterRegistros(PROC_PROMOTORA_CONSULTA_PAGINADA_USUARIO, ref objPar);

            if (_dtsPromotoras.Tables.Count > 0 && _dtsPromotoras.Tables[0].Rows.Count > 0)
            {
                _promotoras = new Promotoras();

                foreach (DataRow _dr in _dtsPromotoras.Tables[0].Rows)
                {
                    _promotoras.Add(PreencherDataSetPromotora(_dr));
                }
            }

            return _promotoras;
        }

        /// <summary>
        /// Retorna número da quantidade de Promotoras para Paginação
        /// </summary>
        /// <returns></returns>
        public int ConsultarPromotora_QtdListaPaginada(string pLoginUsuario, int pCodigo, string pFiltroNome, string pCodigoMatriz, string pStatus)
        {
            // "S" requests the total for the same filters, with start and max rows sent as 0, and
            // the count comes from the last slot. The filters should match the page query's for
            // the count to fit those pages.
            object[] objPar = new object[] { pLoginUsuario, pCodigo, pFiltroNome, pCodigoMatriz, pStatus, "S", 0, 0, 0 };

            AcessoTabelasJD.ExecutarRequisicao(PROC_PROMOTORA_CONSULTA_PAGINADA_USUARIO, ref objPar);
            return Convert.ToInt32(objPar[objPar.Length - 1]);
        }

        /// <summary>
        /// Preenche o objeto promotora a partir do DataRow
        /// </summary>
        /// <param name="dr"></param>
        /// <returns></returns>
        private Promotora PreencherDataSetPromotora(DataRow dr)
        {
            // Values are written straight into MatrizPromotora, EnderecoComercial, both phones and
            // DadosCadastro, so this relies on a new Promotora already holding those objects.
            Promotora _promotora = new Promotora();

            // Both codes are passed through Caracter.StrZ with 6 before assignment.
            _promotora.MatrizPromotora.Codigo = Caracter.StrZ(Convert.ToString(dr["PRCODMAT"]), 6);
            _promotora.Codigo = Caracter.StrZ(Convert.ToString(dr["PRCODPROM"]), 6);
            _promotora.NomePromotora = Convert.ToString(dr["PRNOMEPROM"]);
            _promotora.CNPJ = Convert.ToString(dr["PRCNPJ"]);
            // The address type is set to Comercial here; no column supplies it.
            _promotora.EnderecoComercial.TipoEndereco = TiposConsig.TipoEndereco.Comercial;
            _promotora.EnderecoComercial.CEP = Convert.ToString(dr["PRCEPCOM"]);
            _promotora.EnderecoComercial.Logradouro = Convert.ToString(dr["PRENDCOM"]);
            _promotora.EnderecoComercial.Numero = Convert.ToString(dr["PRNRENDCOM"]);
            _promotora.EnderecoComercial.Complemento = Convert.ToString(dr["PRCMPLTOCOM"]);
            _promotora.EnderecoComercial.Bairro = Convert.ToString(dr["PRBAICOM"]);
            _promotora.EnderecoComercial.Cidade = Convert.ToString(dr["PRCIDCOM"]);
            _promotora.EnderecoComercial.UF = Convert.ToString(dr["PRUFCOM"]);
            _promotora.TelefoneComercial.DDD = Convert.ToString(dr["PRDDDCOM"]);
            _promotora.TelefoneComercial.NumeroTelefone = Convert.ToString(dr["PRFONECOM"]);
            _promotora.TelefoneCelular.DDD = Convert.ToString(dr["PRDDDCEL"]);
            _promotora.TelefoneCelular.NumeroTelefone = Convert.ToString(dr["PRFONECEL"]);
            // Splitting reverses the write path, but the trailing ';' leaves an empty last entry:
            // "a;b;" becomes ["a", "b", ""], and an empty column becomes [""]. Those blanks are
            // dropped on the next save, so a read followed by a save sends the same string back.
            string[] _strEmails = Convert.ToString(dr["PREMAIL"]).Split(';');
            _promotora.Email = _strEmails.ToList();
            // Each boolean is true only when its column equals Constantes.CondicaoSim; any other
            // value, including an empty one, reads as false.
            _promotora.Ativo = (Convert.ToString(dr["PRATIVO"])==TELVOVIO.Util.Constantes.CondicaoSim);
            _promotora.CodigoPlano = Convert.ToInt32(dr["PRCODPLANO"]);
            _promotora.ValorMeta = Convert.ToDouble(dr["PRVLRMETA"]);
            _promotora.CodigoExterno = Convert.ToString(dr["PRCODEXT"]);
            _promotora.CodigoBancoRetencao = Convert.ToString(dr["PRCODEXTRET"]);
            _promotora.PromotoraRetencao = (Convert.ToString(dr["PRRETENCAO"]) == TELVOVIO.Util.Constantes.CondicaoSim);
            _promotora.CodigoPVRetencao = Convert.ToInt32(dr["PRCODPVRET"]);
            _promotora.PromotoraSubstabelecido = (Convert.ToString(dr["PRSUBSTABELECIDO"]) == TELVOVIO.Util.Constantes.CondicaoSim);
            _promotora.NumeroBanco = Convert.ToString(dr["PRNRBCO"]);
            _promotora.NumeroAgencia = Convert.ToString(dr["PRNRAGE"]);
            _promotora.NumeroConta = Convert.ToString(dr["PRNRCONTA"]);
            _promotora.DVConta = Convert.ToString(dr["PRCONTADV"]);
            _promotora.GerenteResponsavel = Convert.ToString(dr["PRGERENTERESP"]);
            _promotora.UrlWebHook = Convert.ToString(dr["PRURLWEBHOOK"]);
            _promotora.ApiKeyWebHook = Convert.ToString(dr["PRAPIKEY"]);
            _promotora.UrlWebHook2 = Convert.ToString(dr["PRURLWEBHOOK2"]);
            _promotora.ApiKeyWebHook2 = Convert.ToString(dr["PRAPIKEY2"]);

            // Convert.ToDateTime throws on DBNull, so both dates must be present in every row
            // mapped here, as must the Int32 and Double columns above.
            _promotora.DadosCadastro.DataDeCadastro = Convert.ToDateTime(dr["PRDTCAD"]);
            _promotora.DadosCadastro.UsuarioInclusao = Convert.ToString(dr["PRUSUCAD"]);
            _promotora.DadosCadastro.DataDeAlteracao = Convert.ToDateTime(dr["PRDTALT"]);
            _promotora.DadosCadastro.UsuarioAlteracao = Convert.ToString(dr["PRUSUALT"]);

            return _promotora;
        }

        /// <summary>
        /// Obtem os dados a para montar o arquivo vvv_Promotoras.csv
        /// </summary> 
        /// <returns></returns>
        public DataSet GetDataSetToCSV(string pLoginUsuario)
        {
            object[] objPar = new object[] { pLoginUsuario };
            // The login is the only filter sent, and the DataSet is returned without mapping.
            DataSet _dtsRetorno = AcessoTabelasJD.ObterRegistros(PROC_PROMOTORA_DATASET_CSV, ref objPar);

            return _dtsRetorno;
        }

        /// <summary>
        /// Consulta das Promotoras da Matriz para ComboBox
        /// </summary>
        /// <param name="pCodigoMatriz"></param>
        /// <param name="pSituacao"></param>
        /// <returns></returns>
        public Promotoras ConsultarPromotora_ComboBox(int pCodigoMatriz, TiposConsig.TipoSituacao pSituacao)
        {
            Promotoras _promotoras = null;

            // The matrix code and converted situation filter the rows; null comes back when none
            // match, otherwise each row is mapped in full.
            object[] objPar = new object[] { pCodigoMatriz, TiposConsig.ConverterTipoSituacao(pSituacao) };

            DataSet _dtsRetorno = AcessoTabelasJD.ObterRegistros(PROC_PROMOTORA_CONSULTA_COMBOBOX, ref objPar);

            if (_dtsRetorno.Tables.Count > 0 && _dtsRetorno.Tables[0].Rows.Count > 0)
            {
                _promotoras = new Promotoras();

                foreach (DataRow _dr in _dtsRetorno.Tables[0].Rows)
                {
                    _promotoras.Add(PreencherDataSetPromotora(_dr));
                }
            }

            return _promotoras;
        }
    }
}
