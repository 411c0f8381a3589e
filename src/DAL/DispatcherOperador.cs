using System;
using System.Data;
using System.Linq;
using TELVOVIO.BPOConsig.DML;
using TELVOVIO.Util;
using TELVOVIO.Dados;

namespace TELVOVIO.BPOConsig.DAL
{
    /// <summary>
    /// Data access for sales operators. Every call builds an object array in the exact parameter
    /// order of its stored procedure and passes it by ref, so output values come back in the same
    /// array.
    /// </summary>
    internal class DispatcherOperador : DispatcherBaseJD
    {
        public DispatcherOperador() { }

        #region Operações do Operador

        //Sps
        private const String PROC_OPERADOR_CONSULTA_CODIGO = "JD_SP_OPERADORCONSULTA_CODIGO_V2";
        private const String PROC_OPERADOR_CONSULTA_DESCRICAO = "JD_SP_OPERADORCONSULTA_DESCRICAO";
        private const String PROC_OPERADOR_CONSULTA_CPF = "JD_SP_OPERADORCONSULTA_CPF_V2";
        private const String PROC_OPERADOR_CONSULTA_USUARIO = "JD_SP_OPERADORCONSULTA_USUARIO_V2";
        private const String PROC_OPERADOR_INCLUIR = "JD_SP_OPERADORINCLUIR";
        private const String PROC_OPERADOR_ALTERAR = "JD_SP_OPERADORALTERAR";
        private const String PROC_OPERADOR_ALTERARSTATUS = "JD_SP_OPERADOR_ALTERARSTATUS";
        private const String PROC_OPERADOR_CONSULTA_PAGINADA_USUARIO = "JD_SP_OPERADORCONSULTA_PAG_USUARIO_V2";
        private const String PROC_OPERADOR_DATASET_CSV = "JD_SP_OPERADOR_DATASET_CSV_V1";

        /// <summary>
        /// Método para consultar o operador através do código.
        /// </summary>
        /// <param name="pCodigoOperador">Código do Operador</param>
        public Operador ConsultarOperador_Codigo(Int32 pCodigoOperador)
        {
            // The single element is the procedure's only input; reordering or adding elements
            // would shift the parameter binding.
            Object[] comp = new Object[] { pCodigoOperador };

            var dsOperador = AcessoTabelasJD.ObterRegistros(PROC_OPERADOR_CONSULTA_CODIGO, ref comp);

            Operador c = null;

            // No table or no rows means no operator with that code, and the method returns null
            // rather than throwing.
            if (dsOperador.Tables.Count > 0 && dsOperador.Tables[0].Rows.Count > 0)
            {
                // Only the first row is mapped; any further rows the procedure returns are
                // ignored.
                c = PreencherDataSetOperador(dsOperador.Tables[0].Rows[0]);
            }
            return c;
        }

        /// <summary>
        /// Método para consultar a descrição do Operador passado por parâmetro
        /// </summary>
        /// <param name="pCodigoOperador">Código do Operador</param>
        /// <returns>Descrição do Operador</returns>
        public String ConsultarDescricaoOperador(Int32 pCodigoOperador)
        {
            // The second element is an output slot. Padding it to 80 spaces gives the parameter
            // room for a description of up to 80 characters.
            Object[] comp = new object[] { pCodigoOperador, string.Empty.PadLeft(80, ' ') };

            var ObjetoRetorno = AcessoTabelasJD.ObterRegistros(PROC_OPERADOR_CONSULTA_DESCRICAO, ref comp);

            // The description is read back from the last array element after the call, not from
            // the returned DataSet.
            return Convert.ToString(comp[comp.Length - 1]);
        }

        /// <summary>
        /// Método para consultar o operador através do CPF
        /// </summary>
        /// <param name="pCPF">CPF do Operador</param>
        /// <returns>Coleção de Operadores</returns> 
        public Operadores ConsultarOperador_CPF(String pCPF)
        {
            Object[] comp = new Object[] { pCPF };

            var dsOperador = AcessoTabelasJD.ObterRegistros(PROC_OPERADOR_CONSULTA_CPF, ref comp);

            // Callers get null, not an empty collection, when no operator matches the CPF.
            Operadores cs = null;

            if (dsOperador.Tables.Count > 0 && dsOperador.Tables[0].Rows.Count > 0)
            {
                cs = new Operadores();
                foreach (DataRow dr in dsOperador.Tables[0].Rows)
                {
                    cs.Add(PreencherDataSetOperador(dr));
                }
            }
            return cs;
        }

        /// <summary>
        /// Método para consultar os operadores através do código do gerente e do login do usuário
        /// </summary>
        /// <param name="pCodigoGerente">Código do Gerente</param>
        /// <param name="pLoginUsuario">Login do Usuário</param>
        /// <param name="pSituacao">Situação do Operador</param>
        /// <returns>Coleção de Operadores</returns> 
        public Operadores ConsultarOperador_Usuario(Int32 pCodigoGerente, String pLoginUsuario, TiposConsig.TipoSituacao pSituacao)
        {
            // The situation enum is converted to the code the procedure expects before it is sent.
            Object[] comp = new Object[] { pCodigoGerente, pLoginUsuario, TiposConsig.ConverterTipoSituacao(pSituacao) };

            var dsOperador = AcessoTabelasJD.ObterRegistros(PROC_OPERADOR_CONSULTA_USUARIO, ref comp);

            Operadores cs = null;

            if (dsOperador.Tables.Count > 0 && dsOperador.Tables[0].Rows.Count > 0)
            {
                cs = new Operadores();
                foreach (DataRow dr in dsOperador.Tables[0].Rows)
                {
                    cs.Add(PreencherDataSetOperador(dr));
                }
            }
            return cs;
        }

        /// <summary>
        /// Método para incluir um operador no banco de dados
        /// </summary>
        /// <param name="pOpe">Operador</param>
        /// <returns>Código do Operador</returns> 
        public Int32 IncluirOperador(Operador pOpe)
        {

            // The e-mails are stored as one string with each address followed by ';'. For example,
            // ["a@x", "", "b@y"] becomes "a@x;b@y;", and blank entries are dropped.
            String email = string.Empty;

            // Email must not be null, because Count is read before the loop.
            if (pOpe.Email.Count > 0)
            {
                foreach (string itel in pOpe.Email)
                {
                    if (!string.IsNullOrWhiteSpace(itel))
                    {
                        email = email + itel + ";";
                    }
                }
            }

            // Element order matches the procedure's parameters. GerenteOperador,
            // EnderecoComercial, TelefoneComercial, TelefoneCelular and DadosCadastro must all be
            // non-null.
            Object[] comp = new Object[] 
            {pOpe.GerenteOperador.Codigo,
             pOpe.NomeOperador,
             pOpe.CPF,
             pOpe.NumeroCertificacao,
             pOpe.EnderecoComercial.CEP,
             pOpe.EnderecoComercial.Logradouro,
             pOpe.EnderecoComercial.Numero,
             pOpe.EnderecoComercial.Complemento,
             pOpe.EnderecoComercial.Bairro,
             pOpe.EnderecoComercial.Cidade,
             pOpe.EnderecoComercial.UF,
             pOpe.TelefoneComercial.DDD,
             pOpe.TelefoneComercial.NumeroTelefone,
             pOpe.TelefoneCelular.DDD,
             pOpe.TelefoneCelular.NumeroTelefone,
             email,
             pOpe.AtuaNaProposta ? "S" : "N",
             pOpe.CodigoBanco,
             pOpe.DadosCadastro.UsuarioInclusao, 
             default(Int32) 
            };

            AcessoTabelasJD.ExecutarRequisicao(PROC_OPERADOR_INCLUIR, ref comp);

            // The last element, sent as default(Int32), is the output that carries the new
            // operator's code.
            return Convert.ToInt32(comp[comp.Length - 1]);
        }

        /// <summary>
        /// Método para alterar um operador no banco de dados
        /// </summary>
        /// <param name="pOpe">Operador</param>
        public void AlterarOperador(Operador pOpe)
        {
            // This uses the same ';'-terminated join as IncluirOperador, so both stored forms
            // match.
            String email = string.Empty;

            if (pOpe.Email.Count > 0)
            {
                foreach (string itel in pOpe.Email)
                {
                    if (!string.IsNullOrWhiteSpace(itel))
                    {
                        email = email + itel + ";";
                    }
                }
            }

            // Unlike the insert array, this one starts with the operator code, leaves out the CPF,
            // and has no output slot.
            Object[] comp = new Object[] 
            {pOpe.Codigo,
             pOpe.GerenteOperador.Codigo,
             pOpe.NomeOperador,
             pOpe.NumeroCertificacao,
             pOpe.EnderecoComercial.CEP,
             pOpe.EnderecoComercial.Logradouro,
             pOpe.EnderecoComercial.Numero,
             pOpe.EnderecoComercial.Complemento,
             pOpe.EnderecoComercial.Bairro,
             pOpe.EnderecoComercial.Cidade,
             pOpe.EnderecoComercial.UF,
             pOpe.TelefoneComercial.DDD,
             pOpe.TelefoneComercial.NumeroTelefone,
             pOpe.TelefoneCelular.DDD,
             pOpe.TelefoneCelular.NumeroTelefone,
             email,
             pOpe.AtuaNaProposta ? "S" : "N",
             pOpe.CodigoBanco,
             pOpe.DadosCadastro.UsuarioAlteracao
            };

            AcessoTabelasJD.ExecutarRequisicao(PROC_OPERADOR_ALTERAR, ref comp);
        }

        /// <summary>
        /// Método para alterar o status do operador no banco de dados.
        /// </summary>
        /// <param name="pCodigoOperador">Código do Operador</param>
        public void AlterarStatus(Int32 pCodigoOperador, TiposConsig.TipoSituacao pStatus)
        {
            Object[] comp = new Object[] {pCodigoOperador, TiposConsig.ConverterTipoSituacao(pStatus)
            };

            AcessoTabelasJD.ExecutarRequisicao(PROC_OPERADOR_ALTERARSTATUS, ref comp);
        }

        /// <summary>
        /// Método para consultar a lista de operadores no banco de dados.
        /// </summary>
        /// <param name="pLoginUsuario">Login do Usuário</param>
        /// <param name="pCodigo">Código do Operador</param>
        /// <param name="pCpf">CPF do Operador</param>
        /// <param name="pFiltroNome">Filtro do Nome</param>
        /// <param name="pFiltroCidade">Filtro da Cidade</param>
        /// <param name="pCodigoMatriz">Código da Matriz</param>
        /// <param name="pCodigoPromotora">Código da Promotora</param>
        /// <param name="pCodigoGerente">Código do Gerente</param>
        /// <param name="pStatus">Status do Operador</param>
        /// <param name="pStartRow">Linha Inicial</param>
        /// <param name="pMaxRows">Qtd de Linhas</param>
        /// <returns>Operadores do Gerente / Bancos</returns>
        public Operadores ConsultarOperador_ListaPaginada(String pLoginUsuario, Int32 pCodigo, String pCpf, 
            String pFiltroNome, String pFiltroCidade, String pCodigoMatriz,
            String pCodigoPromotora, String pCodigoGerente, String pStatus,
            Int32 pStartRow, Int32 pMaxRows)
        {
            // Thirteen slots are needed because the same procedure serves both the page query and
            // the count query.
            Object[] comp = new object[13];

            comp[0] = pLoginUsuario;
            comp[1] = pCodigo;
            comp[2] = pCpf;
            comp[3] = pFiltroNome;
            comp[4] = pFiltroCidade;
            comp[5] = pCodigoMatriz;
            comp[6] = pCodigoPromotora;
            comp[7] = pCodigoGerente;
            comp[8] = pStatus;
            // "N" asks for rows rather than a total; the count method sends "S".
            comp[9] = "N";
            comp[10] = pStartRow;
            comp[11] = pMaxRows;
            // The final slot is the count output, which this page query does not read.
            comp[12] = 0;

            Operadores cs = null;

            var dsOperadores = AcessoTabelasJD.ObterRegistros(PROC_OPERADOR_CONSULTA_PAGINADA_USUARIO, ref comp);

            if (dsOperadores.Tables.Count > 0 && dsOperadores.Tables[0].Rows.Count > 0)
            {
                cs = new Operadores();
                foreach (DataRow dr in dsOperadores.Tables[0].Rows)
                {
                    cs.Add(PreencherDataSetOperador(dr));
                }
            }
            return cs;
        }

        /// <summary>
        /// Método para consultar a lista de operadores no banco de dados.
        /// </summary>
        /// <param name="pLoginUsuario">Login do Usuário</param>
        /// <param name="pCodigo">Código do Operador</param>
        /// <param name="pCpf">CPF do Operador</param>
        /// <param name="pFiltroNome">Filtro do Nome</param>
        /// <param name="pFiltroCidade">Filtro da Cidade</param>
        /// <param name="pCodigoMatriz">Código da Matriz</param>
        /// <param name="pCodigoPromotora">Código da Promotora</param>
        /// <param name="pCodigoGerente">Código do Gerente</param>
        /// <param name="pStatus">Status do Operador</param>
        /// <returns>Qtd de Operadores do Gerente / Bancos</returns>
        public Int32 ConsultarOperador_QtdListaPaginada(String pLoginUsuario, Int32 pCodigo, String pCpf,
            String pFiltroNome, String pFiltroCidade, String pCodigoMatriz,
            String pCodigoPromotora, String pCodigoGerente, String pStatus)
        {
            Object[] comp = new Object[13];

            comp[0] = pLoginUsuario;
            comp[1] = pCodigo;
            comp[2] = pCpf;
            comp[3] = pFiltroNome;
            comp[4] = pFiltroCidade;
            comp[5] = pCodigoMatriz;
            comp[6] = pCodigoPromotora;
            comp[7] = pCodigoGerente;
            comp[8] = pStatus;
            // "S" makes the procedure return only the total, read from the last element. The
            // paging slots are sent as 0.
            comp[9] = "S";
            comp[10] = 0;
            comp[11] = 0;
            comp[12] = 0;

            // ExecutarRequisicao is used here because only the output parameter is needed, not a
            // result set.
            AcessoTabelasJD.ExecutarRequisicao(PROC_OPERADOR_CONSULTA_PAGINADA_USUARIO, ref comp);

            return Convert.ToInt32(comp[comp.Length - 1]);
        }

        /// <summary>
        /// Preenche os dados de um registro do tipos de Operador com os valores 
        /// de um registro do DataRow contendo
        /// dados de um Operador
        /// </summary>
        /// <param name="dr">Registro lido do banco</param>
        /// <returns>Operador construído a partir do DataRow passado como parâmetro</returns>
        private Operador PreencherDataSetOperador(DataRow dr)
        {
            Operador c = new Operador();

            // Codes are passed through StrZ with length 6; the other fields are copied as
            // returned.
            c.GerenteOperador.Codigo = Caracter.StrZ(Convert.ToString(dr["OPCODGER"]), 6);
            c.GerenteOperador.PromotoraGerente.Codigo = Caracter.StrZ(Convert.ToString(dr["GECODPROM"]), 6);
            c.Codigo = Caracter.StrZ(Convert.ToString(dr["OPCODOPE"]), 6);
            c.NomeOperador = Convert.ToString(dr["OPNOMEOPE"]);
            c.CPF = Convert.ToString(dr["OPCPF"]);
            c.NumeroCertificacao = Convert.ToString(dr["OPNROCERT"]);
            c.EnderecoComercial.CEP = Convert.ToString(dr["OPCEPCOM"]);
            c.EnderecoComercial.Logradouro = Convert.ToString(dr["OPENDCOM"]);
            c.EnderecoComercial.Numero = Convert.ToString(dr["OPNRENDCOM"]);
            c.EnderecoComercial.Complemento = Convert.ToString(dr["OPCMPLTOCOM"]);
            c.EnderecoComercial.Bairro = Convert.ToString(dr["OPBAICOM"]);
            c.EnderecoComercial.Cidade = Convert.ToString(dr["OPCIDCOM"]);
            c.EnderecoComercial.UF = Convert.ToString(dr["OPUFCOM"]);
            c.TelefoneComercial.DDD = Convert.ToString(dr["OPDDDCOM"]);
            c.TelefoneComercial.NumeroTelefone = Convert.ToString(dr["OPFONECOM"]);
            c.TelefoneCelular.DDD = Convert.ToString(dr["OPDDDCEL"]);
            c.TelefoneCelular.NumeroTelefone = Convert.ToString(dr["OPFONECEL"]);
            // Because stored e-mails end with ';', the split yields a trailing empty entry. For
            // example, "a@x;b@y;" gives ["a@x", "b@y", ""].
            string[] emails = Convert.ToString(dr["OPEMAIL"]).Split(';');
            c.Email = emails.ToList();

            // Any value other than Constantes.CondicaoSim maps to inactive, and that includes
            // null.
            c.Ativo = Convert.ToString(dr["OPATIVO"]) == Constantes.CondicaoSim ? true : false;
            c.CodigoBanco = Convert.ToString(dr["OPCODEXT"]);

            //Dados do cadastro
            c.DadosCadastro.DataDeCadastro = Convert.ToDateTime(dr["OPDTCAD"]);
            // Convert.ToDateTime throws if the registration or alteration date column holds
            // DBNull.
            c.DadosCadastro.UsuarioInclusao = Convert.ToString(dr["OPUSUCAD"]);
            c.DadosCadastro.DataDeAlteracao = Convert.ToDateTime(dr["OPDTALT"]);
            c.DadosCadastro.UsuarioAlteracao = Convert.ToString(dr["OPUSUALT"]);

            return c;
        }

        /// <summary>
        /// Método que retorna um dataset do operador para extração CSV
        /// </summary>
        /// <param name="pLoginUsuario">Login do Usuário</param>
        /// <returns>Operadores em DataSet para extração CSV</returns>
        public DataSet GetDataSetToCSV(String pLoginUsuario)
        {
            // The DataSet is returned exactly as the procedure produced it, for CSV export.
            Object[] comp = new Object[] { pLoginUsuario };

            var dsOperador = AcessoTabelasJD.ObterRegistros(PROC_OPERADOR_DATASET_CSV, ref comp);

            return dsOperador;
        }
        #endregion
    }
}
