/*
 * Maps client records between the DML Cliente object graph and stored procedures, in both
 * directions, through AcessoTabelasJD. Most read methods call ObterRegistros and take the first
 * row of the first table. The CPF, code and proposal lookups also fetch address and phone sets
 * keyed by the client code, then hand everything to PreencherDataSetCliente. Write methods pack
 * values into object arrays, call ExecutarRequisicao and, where a procedure yields a generated
 * code, read it back from the array's last slot. IncluirCliente and AlterarCliente write the
 * client row before its addresses and phones, because those child rows are keyed by the client
 * code.
 */
using System;
using System.Data;

using TELVOVIO.Util;
using TELVOVIO.BPOConsig.DML;


namespace TELVOVIO.BPOConsig.DAL
{
    /// <summary>
    /// Each constant below names a stored procedure. Most methods pass values as a bare object
    /// array with no parameter names, so the order of each array is what ties a value to a
    /// procedure parameter. A procedure's parameter list and the array built for it here must
    /// therefore change together.
    /// </summary>
    class DispatcherCliente : DispatcherBaseJD
    {
        #region Procedures

        // Procedures de Transacao
        private const string PROC_CLIENTE_INCLUIR                       = "JD_SP_CLIENTE_INCLUIR_V5";
        private const string PROC_CLIENTE_ALTERAR                       = "JD_SP_CLIENTE_ALTERAR_V5";
        private const string PROC_CLIENTE_ATUALIZAR_DADOSBANCARIOS      = "JD_SP_CLIENTE_ATUALIZAR_DADOSBANCARIOSV1";
        private const string PROC_CLIENTE_COPIAR                        = "JD_SP_CLIENTE_COPIAR_V5";
        private const string PROC_CLIENTE_RETENCAO_COPIAR               = "JD_SP_CLIENTE_RETENCAO_COPIAR_V2";
        private const string PROC_CLIENTE_ATUALIZAR_SAA                 = "JD_SP_CLIENTE_ATUALIZAR_SAA_V3";
        private const string PROC_CLIENTE_ATUALIZAR_MATRICULA           = "JD_SP_CLIENTE_ATUALIZAR_MATRICULA";
        private const string PROC_CLIENTE_ATUALIZAR_NOME                = "JD_SP_CLIENTE_ATUALIZAR_NOME_V2";
        private const string PROC_CLIENTE_ATUALIZAR_CONTA_DIGITAL       = "JD_SP_CLIENTE_ATUALIZAR_CONTA_DIGITALV1";
        private const string PROC_CLIENTE_ATUALIZAR_DADOSBASICOS        = "JD_SP_CLIENTE_ATUALIZAR_DADOSBASICOS";
        private const string PROC_CLIENTE_ATUALIZAR_CHAVEEXT            = "JD_SP_CLIENTE_ATUALIZAR_CHAVEEXT";
        private const string PROC_CLIENTE_ATUALIZAR_IDEXT               = "JD_SP_CLIENTE_ATUALIZAR_IDEXT";
        private const string PROC_CLIENTE_ATUALIZAR_IDENTMARGEM         = "JD_SP_CLIENTE_ATUALIZAR_IDENTMARGEM";

        /// <summary>
        /// Child-row inserts. Each is called once per Endereco or Telefone, with the client code as
        /// the first value.
        /// </summary>
        private const string PROC_CLIENTE_ENDERECO_INCLUIR              = "JD_SP_CLIENTE_ENDERECOINCLUIR";
        private const string PROC_CLIENTE_TELEFONE_INCLUIR              = "JD_SP_CLIENTE_TELEFONEINCLUIR";
        private const string PROC_CLIENTE_HISTORICO_INCLUIR             = "JD_SP_CLIENTE_HISTORICO_INCLUIR_V1";

        /// <summary>
        /// AlterarCliente runs both deletes before its insert loops. ExcluirEnderecoCliente uses
        /// the address delete for a single type.
        /// </summary>
        private const string PROC_CLIENTE_ENDERECO_EXCLUIR              = "JD_SP_CLIENTE_ENDERECOEXCLUIR_V2";
        private const string PROC_CLIENTE_TELEFONE_EXCLUIR              = "JD_SP_CLIENTE_TELEFONEEXCLUIR";

        /// <summary>
        /// Used by AlterarEnderecoLatLgn. It locates the address by client code, CEP and number,
        /// not by address type.
        /// </summary>
        private const string PROC_CLIENTE_ENDERECO_ALTERAR_LATLGN       = "JD_SP_CLIENTE_ENDERECO_ALTERAR_LATLGN";

        // Procedures de Consulta
        private const string PROC_CLIENTE_CONSULTAR_CPF                 = "JD_SP_CLIENTECONSULTA_CPF_V4";
        /// <summary>
        /// The methods that use these read Tables[0] without checking Tables.Count. Each procedure
        /// must therefore return a result set even when nothing matches.
        /// </summary>
        private const string PROC_CLIENTE_CONSULTAR_BENEFICIO           = "JD_SP_CLIENTECONSULTA_BENEFICIO_V4";
        private const string PROC_CLIENTE_CONSULTAR_CODIGO              = "JD_SP_CLIENTECONSULTA_CODIGO_V4";
        private const string PROC_CLIENTE_ENDERECO_CONSULTAR_CODIGO     = "JD_SP_CLIENTE_ENDERECOCONSULTA_CODIGO";
        private const string PROC_CLIENTE_TELEFONE_CONSULTAR_CODIGO     = "JD_SP_CLIENTE_TELEFONECONSULTA_CODIGO";
        private const string PROC_CLIENTE_LISTA_LOGIN                   = "JD_SP_LISTACLIENTES_LOGIN_V4";

        /// <summary>
        /// Used by IncluirProfissao and ConsultarProfissao. The insert returns the new code through
        /// the last array slot.
        /// </summary>
        private const string PROC_PROFISSAO_INCLUIR                     = "JD_SP_PROFISSAO_INCLUIR";
        private const string PROC_PROFISSAO_CONSULTAR                   = "JD_SP_PROFISSAO_CONSULTAR";

        /// <summary>
        /// The proposal lookup returns a client row with CLCODCLI, which then keys the address and
        /// phone lookups. The history lookup returns CH-prefixed columns instead of CL-prefixed
        /// ones.
        /// </summary>
        private const string PROC_CLIENTE_CONSULTAR_PROPOSTA            = "JD_SP_CLIENTECONSULTA_PROPOSTA_V4";
        private const string PROC_CLIENTE_HISTORICO_CONSULTAR           = "JD_SP_CLIENTE_HISTORICO_CONSULTAR_V1";

        // Procedures de Metodo
        private const string PROC_CLIENTE_VALIDAR_CADASTRO              = "JD_SP_CLIENTE_VALIDAR_CADASTRO_V2";
        /// <summary>
        /// PermiteAlterarCliente compares the integer this procedure yields through
        /// ExecutarRequisicao with 1.
        /// </summary>
        private const string PROC_CLIENTE_PERMITE_ALTERACAO             = "JD_SP_CLIENTE_PERMITE_ALTERACAO";

        #endregion Procedures


        #region Construtor
        /// <summary>
        /// Adds no setup of its own. Every method builds its own parameter array, so an instance
        /// carries nothing from one call to the next.
        /// </summary>
        public DispatcherCliente()
        {
        }
        #endregion

        #region Metodos Clientes

        /// <summary>
        /// Lists the clients for a login, mapping every returned row, not just the first. Each row
        /// goes to PreencherDataSetCliente with null address and phone sets, so the entries carry
        /// no address or phone rows from this call.
        /// </summary>
        public DML.Clientes ObterListaClientes_Login(string pLogin)
        {
            // Stays null when no row comes back, so callers get null rather than an empty Clientes
            // and must check before enumerating.
            DML.Clientes lstClientes = null;

            object[] arrParamValues = { pLogin };

            DataSet dsCliente = AcessoTabelasJD.ObterRegistros(PROC_CLIENTE_LISTA_LOGIN, ref arrParamValues);

            // Tables[0] is indexed directly, so a procedure that returned no result set at all
            // would throw here instead of yielding null.
            if (dsCliente.Tables[0].Rows.Count > 0)
            {
                lstClientes = new DML.Clientes();

                foreach (DataRow dr in dsCliente.Tables[0].Rows)
                {
                    // Rows are added in the order the procedure returns them.
                    lstClientes.Add(PreencherDataSetCliente(dr, null, null));
                }
            }

            return lstClientes;
        }

        /// <summary>
        /// Looks up a client by CPF and returns null when no row comes back. If several rows match,
        /// only the first is used. Its CLCODCLI value, not the CPF, keys the follow-up address and
        /// phone lookups, so both child sets belong to the returned client.
        /// </summary>
        public Cliente ConsultarCliente_CPF(string pCPF)
        {
            Cliente cli = null;

            object[] arrParamValues = { pCPF };

            DataSet dsCliente = AcessoTabelasJD.ObterRegistros(PROC_CLIENTE_CONSULTAR_CPF, ref arrParamValues);

            if (dsCliente.Tables[0].Rows.Count > 0)
            {
                // Convert.ToInt32 throws on DBNull, so the procedure must return a non-null
                // CLCODCLI for the matched row.
                int codCli = Convert.ToInt32(dsCliente.Tables[0].Rows[0]["CLCODCLI"]);

                arrParamValues = new object[] { codCli };

                // The same array, holding the client code, is passed to both child lookups.
                DataSet dsEndereco = AcessoTabelasJD.ObterRegistros(PROC_CLIENTE_ENDERECO_CONSULTAR_CODIGO, ref arrParamValues);
                DataSet dsFone = AcessoTabelasJD.ObterRegistros(PROC_CLIENTE_TELEFONE_CONSULTAR_CODIGO, ref arrParamValues);

                // Row zero is mapped together with both child sets. PreencherDataSetCliente adds
                // their rows to Enderecos and Telefones.
                cli = PreencherDataSetCliente(dsCliente.Tables[0].Rows[0], dsEndereco, dsFone);
            }

            return cli;
        }

        /// <summary>
        /// Returns the client mapped from the first row matching the benefit number, or null when
        /// there is none. Unlike the CPF, code and proposal lookups, it fetches no addresses or
        /// phones. A caller that needs them can look the client up again with
        /// ConsultarCliente_Codigo and the returned CodigoCliente.
        /// </summary>
        public Cliente ConsultarCliente_Beneficio(string pNumeroBeneficio)
        {
            Cliente cli = null;

            object[] arrParamValues = { pNumeroBeneficio };

            DataSet dsCliente = AcessoTabelasJD.ObterRegistros(PROC_CLIENTE_CONSULTAR_BENEFICIO, ref arrParamValues);

            if (dsCliente.Tables[0].Rows.Count > 0)
            {
                // Null address and phone sets pass the guards in PreencherDataSetCliente, so only
                // the scalar fields are filled.
                cli = PreencherDataSetCliente(dsCliente.Tables[0].Rows[0], null, null);
            }

            return cli;
        }

        /// <summary>
        /// Loads the client row plus its address and phone sets. Returns null when the code has no
        /// row, and in that case the child lookups are skipped.
        /// </summary>
        public Cliente ConsultarCliente_Codigo(int pCodigoCliente)
        {
            Cliente cli = null;
            object[] arrParamValues = { pCodigoCliente };

            DataSet dsCliente = AcessoTabelasJD.ObterRegistros(PROC_CLIENTE_CONSULTAR_CODIGO, ref arrParamValues);

            if (dsCliente.Tables[0].Rows.Count > 0)
            {
                // Each call gets its own array, so nothing the previous by-ref call left in the
                // array reaches the next procedure.
                arrParamValues = new object[] { pCodigoCliente };
                DataSet dsEndereco = AcessoTabelasJD.ObterRegistros(PROC_CLIENTE_ENDERECO_CONSULTAR_CODIGO, ref arrParamValues);

                arrParamValues = new object[] { pCodigoCliente };
                DataSet dsFone = AcessoTabelasJD.ObterRegistros(PROC_CLIENTE_TELEFONE_CONSULTAR_CODIGO, ref arrParamValues);

                cli = PreencherDataSetCliente(dsCliente.Tables[0].Rows[0], dsEndereco, dsFone);
            }

            return cli;
        }

        /// <summary>
        /// Resolves a proposal number to its client and returns null when the proposal has no
        /// client row. Apart from the procedure called, it follows the same steps as
        /// ConsultarCliente_CPF.
        /// </summary>
        public Cliente ConsultarCliente_Proposta(int pNumeroProposta)
        {
            Cliente cli = null;

            object[] arrParamValues = { pNumeroProposta };

            DataSet dsCliente = AcessoTabelasJD.ObterRegistros(PROC_CLIENTE_CONSULTAR_PROPOSTA, ref arrParamValues);

            if (dsCliente.Tables[0].Rows.Count > 0)
            {
                // The proposal procedure returns the client row itself. Its CLCODCLI, not the
                // proposal number, keys the child lookups.
                int codCli = Convert.ToInt32(dsCliente.Tables[0].Rows[0]["CLCODCLI"]);

                arrParamValues = new object[] { codCli };

                DataSet dsEndereco = AcessoTabelasJD.ObterRegistros(PROC_CLIENTE_ENDERECO_CONSULTAR_CODIGO, ref arrParamValues);

                arrParamValues = new object[] { codCli };

                DataSet dsFone = AcessoTabelasJD.ObterRegistros(PROC_CLIENTE_TELEFONE_CONSULTAR_CODIGO, ref arrParamValues);

                cli = PreencherDataSetCliente(dsCliente.Tables[0].Rows[0], dsEndereco, dsFone);
            }

            return cli;
        }

        /// <summary>
        /// Inserts the client row, then one row per address and one per phone, all keyed by the
        /// code the insert procedure returns, and returns that code. Each step is a separate
        /// ExecutarRequisicao call and this method opens no transaction of its own. A failure
        /// partway through therefore leaves the client row and any children already written in
        /// place.
        /// </summary>
        public int IncluirCliente(Cliente pCli)
        {
            // Starts at 0 and is placed as the last array element. That slot is where the
            // procedure's generated code comes back.
            int iCodCli = 0;

            // Values are matched to the procedure by position, so a new field must go in at its
            // parameter's place. DVConta.ToUpper() throws a NullReferenceException when DVConta is
            // null, so both ReferenciaBancaria and ContaDigital need a non-null check digit. Every
            // nested object read here must also be non-null. Booleans go out as "S" or "N", the
            // letters PreencherDataSetCliente tests on read. DateTime.Now is the clock of the
            // machine running this code.
            object[] arrParamValues = { pCli.DadosCliente.NomeCliente, 
                                        TiposConsig.ConverterTipoPessoa(pCli.DadosCliente.TipoPessoa),
                                        pCli.DadosCliente.CPF,
                                        pCli.DadosCliente.DataNascimento,
                                        pCli.DadosCliente.Registro.Numero,
                                        pCli.DadosCliente.Registro.DataEmissao,
                                        pCli.DadosCliente.Registro.LocalEmissao,
                                        pCli.DadosCliente.Registro.UFEmissao,
                                        pCli.DadosCliente.CidadeNatal,
                                        pCli.DadosCliente.UFNatal,
                                        pCli.DadosCliente.Sexo,
                                        pCli.DadosCliente.EstadoCivil,
                                        pCli.DadosCliente.TipoResidencia,
                                        pCli.DadosCliente.TempoResidencia,
                                        pCli.DadosCliente.NomePai,
                                        pCli.DadosCliente.NomeMae,
                                        pCli.DadosCliente.PossuiCNH ? "S" : "N",
                                        TiposConsig.ConverterNaturezaOcupacao(pCli.DadosCliente.DadosEmpresa.NaturezaOcupacao),
                                        pCli.DadosCliente.DadosEmpresa.NomeEmpresa,
                                        pCli.DadosCliente.DadosEmpresa.DataAdmissao,
                                        pCli.DadosCliente.DadosEmpresa.CodigoProfissao,
                                        pCli.DadosCliente.DadosEmpresa.Cargo,
                                        pCli.DadosCliente.DadosEmpresa.CNPJ,
                                        pCli.DadosCliente.DadosEmpresa.Renda,
                                        pCli.DadosCliente.DadosEmpresa.OutrasRendas,
                                        pCli.DadosCliente.DadosEmpresa.NumeroBeneficio,      
                                        TiposConsig.ConverterEspecieBeneficio(pCli.DadosCliente.DadosEmpresa.EspecieBeneficio),
                                        pCli.DadosCliente.DadosEmpresa.MatriculaInstituidor, 
                                        pCli.NomeRef1,
                                        pCli.DDDRef1,
                                        pCli.FoneRef1,
                                        pCli.NomeRef2,
                                        pCli.DDDRef2,
                                        pCli.FoneRef2,
                                        pCli.ReferenciaBancaria.TipoConta,
                                        pCli.ReferenciaBancaria.NumeroBanco,
                                        pCli.ReferenciaBancaria.Agencia,
                                        pCli.ReferenciaBancaria.Conta,
                                        pCli.ReferenciaBancaria.DVConta.ToUpper(),
                                        pCli.ContaDigital.TipoConta,
                                        pCli.ContaDigital.NumeroBanco,
                                        pCli.ContaDigital.Agencia,
                                        pCli.ContaDigital.Conta,
                                        pCli.ContaDigital.DVConta.ToUpper(),
                                        pCli.DadosConjuge.NomeConjuge,
                                        pCli.DadosConjuge.CPFConjuge,
                                        pCli.DadosConjuge.RGConjuge,
                                        pCli.DadosConjuge.DataNascimentoConjuge,
                                        pCli.DadosConjuge.RendaConjuge,
                                        pCli.DadosCliente.Email,
                                        pCli.DadosCliente.RamoAtividade,
                                        TiposConsig.ConverterTipoInstalacao(pCli.DadosCliente.TipoInstalacao),
                                        pCli.DadosCliente.DadosEmpresa.IdentificadorMargem,
                                        pCli.DadosCliente.DadosEmpresa.IdentificadorMargem2,
                                        pCli.DadosCliente.DadosEmpresa.IdentificadorMargem3,
                                        pCli.DadosCliente.DadosEmpresa.IdentificadorMargem4,
                                        pCli.DadosCliente.DadosEmpresa.CodigoAverbacao,
                                        pCli.DadosCliente.DadosEmpresa.MesAno_ContraCheque,
                                        pCli.DadosCliente.DadosCadastro.UsuarioInclusao,
                                        DateTime.Now,
                                        iCodCli
                                    };
            // Executa a procedure
            AcessoTabelasJD.ExecutarRequisicao(PROC_CLIENTE_INCLUIR, ref arrParamValues);
            // The array was passed by ref, so its last element now holds what the procedure wrote
            // into it. Convert.ToInt32 would throw if that value came back as DBNull.
            iCodCli = Convert.ToInt32(arrParamValues[arrParamValues.Length - 1]);

            // foreach throws on a null collection, so Enderecos must be non-null even for a client
            // with no addresses. An empty list simply inserts none.
            foreach (Endereco pEnd in pCli.DadosCliente.Enderecos)
            {
                // The new client code goes first. The type passes through ConverterTipoEndereco so
                // that the stored value is the one the int overload turns back into an enum on
                // read.
                arrParamValues = new object[] { iCodCli, 
                                                TiposConsig.ConverterTipoEndereco(pEnd.TipoEndereco),
                                                pEnd.CEP, 
                                                pEnd.Logradouro, 
                                                pEnd.Numero, 
                                                pEnd.Complemento, 
                                                pEnd.Bairro, 
                                                pEnd.Cidade, 
                                                pEnd.UF,
                                                pEnd.Latitude,
                                                pEnd.Longitude
                                              };
                // Executa a procedure
                AcessoTabelasJD.ExecutarRequisicao(PROC_CLIENTE_ENDERECO_INCLUIR, ref arrParamValues);
            }

            // Phones are written after addresses and follow the same rule: Telefones must be
            // non-null, and an empty list inserts nothing.
            foreach (Telefone pFone in pCli.DadosCliente.Telefones)
            {
                // Trim() throws on null, so DDD and NumeroTelefone must be set. A DDD of " 11 " is
                // stored as "11". NaoPerturbe is sent as "S" or "N".
                arrParamValues = new object[] { iCodCli, 
                                                TiposConsig.ConverterTipoTelefone(pFone.TipoTelefone),
                                                pFone.DDD.Trim(), 
                                                pFone.NumeroTelefone.Trim(), 
                                                TiposConsig.ConverterTipoOperadora(pFone.Operadora),
                                                pFone.NaoPerturbe ? "S" : "N"
                                              };
                // Executa a procedure
                AcessoTabelasJD.ExecutarRequisicao(PROC_CLIENTE_TELEFONE_INCLUIR, ref arrParamValues);
            }

            return iCodCli;
        }

        /// <summary>
        /// Rewrites the client row identified by CodigoCliente, then replaces its addresses and
        /// phones by deleting and re-inserting them from pCli. TipoPessoa and CPF are not in the
        /// array, so this update does not send them. No value is read back.
        /// </summary>
        public void AlterarCliente(Cliente pCli)
        {
            // Same order as IncluirCliente, but with CodigoCliente first, TipoPessoa and CPF left
            // out, UsuarioAlteracao in place of UsuarioInclusao and no trailing output slot. The
            // same non-null rules for DVConta and the nested objects apply.
            object[] arrParamValues = { pCli.CodigoCliente,
                                        pCli.DadosCliente.NomeCliente, 
                                        pCli.DadosCliente.DataNascimento,
                                        pCli.DadosCliente.Registro.Numero,
                                        pCli.DadosCliente.Registro.DataEmissao,
                                        pCli.DadosCliente.Registro.LocalEmissao,
                                        pCli.DadosCliente.Registro.UFEmissao,
                                        pCli.DadosCliente.CidadeNatal,
                                        pCli.DadosCliente.UFNatal,
                                        pCli.DadosCliente.Sexo,
                                        pCli.DadosCliente.EstadoCivil,
                                        pCli.DadosCliente.TipoResidencia,
                                        pCli.DadosCliente.TempoResidencia,
                                        pCli.DadosCliente.NomePai,
                                        pCli.DadosCliente.NomeMae,
                                        pCli.DadosCliente.PossuiCNH ? "S" : "N",
                                        TiposConsig.ConverterNaturezaOcupacao(pCli.DadosCliente.DadosEmpresa.NaturezaOcupacao),
                                        pCli.DadosCliente.DadosEmpresa.NomeEmpresa,
                                        pCli.DadosCliente.DadosEmpresa.DataAdmissao,
                                        pCli.DadosCliente.DadosEmpresa.CodigoProfissao,
                                        pCli.DadosCliente.DadosEmpresa.Cargo,
                                        pCli.DadosCliente.DadosEmpresa.CNPJ,
                                        pCli.DadosCliente.DadosEmpresa.Renda,
                                        pCli.DadosCliente.DadosEmpresa.OutrasRendas,
                                        pCli.DadosCliente.DadosEmpresa.NumeroBeneficio,      
                                        TiposConsig.ConverterEspecieBeneficio(pCli.DadosCliente.DadosEmpresa.EspecieBeneficio),
                                        pCli.DadosCliente.DadosEmpresa.MatriculaInstituidor, 
                                        pCli.NomeRef1,
                                        pCli.DDDRef1,
                                        pCli.FoneRef1,
                                        pCli.NomeRef2,
                                        pCli.DDDRef2,
                                        pCli.FoneRef2,
                                        pCli.ReferenciaBancaria.TipoConta,
                                        pCli.ReferenciaBancaria.NumeroBanco,
                                        pCli.ReferenciaBancaria.Agencia,
                                        pCli.ReferenciaBancaria.Conta,
                                        pCli.ReferenciaBancaria.DVConta.ToUpper(),
                                        pCli.ContaDigital.TipoConta,
                                        pCli.ContaDigital.NumeroBanco,
                                        pCli.ContaDigital.Agencia,
                                        pCli.ContaDigital.Conta,
                                        pCli.ContaDigital.DVConta.ToUpper(),
                                        pCli.DadosConjuge.NomeConjuge,
                                        pCli.DadosConjuge.CPFConjuge,
                                        pCli.DadosConjuge.RGConjuge,
                                        pCli.DadosConjuge.DataNascimentoConjuge,
                                        pCli.DadosConjuge.RendaConjuge,
                                        pCli.DadosCliente.Email,
                                        pCli.DadosCliente.RamoAtividade,
                                        TiposConsig.ConverterTipoInstalacao(pCli.DadosCliente.TipoInstalacao),
                                        pCli.DadosCliente.DadosEmpresa.IdentificadorMargem,
                                        pCli.DadosCliente.DadosEmpresa.IdentificadorMargem2,
                                        pCli.DadosCliente.DadosEmpresa.IdentificadorMargem3,
                                        pCli.DadosCliente.DadosEmpresa.IdentificadorMargem4,
                                        pCli.DadosCliente.DadosEmpresa.CodigoAverbacao,
                                        pCli.DadosCliente.DadosEmpresa.MesAno_ContraCheque,
                                        pCli.DadosCliente.DadosCadastro.UsuarioAlteracao,
                                        DateTime.Now,     
                                    };
            // Executa a procedure
            AcessoTabelasJD.ExecutarRequisicao(PROC_CLIENTE_ALTERAR, ref arrParamValues);

            // Sends 0 in the position where ExcluirEnderecoCliente sends a converted address type.
            arrParamValues = new object[] { pCli.CodigoCliente, 0 };
            AcessoTabelasJD.ExecutarRequisicao(PROC_CLIENTE_ENDERECO_EXCLUIR, ref arrParamValues);
            
            // The phone delete takes only the client code, with no type value.
            arrParamValues = new object[] { pCli.CodigoCliente };
            AcessoTabelasJD.ExecutarRequisicao(PROC_CLIENTE_TELEFONE_EXCLUIR, ref arrParamValues);
            
            // The delete calls come before these loops, so whatever they remove is gone before
            // pCli's addresses and phones are written back. The lists in pCli are what the client
            // ends up with from this call; an empty list writes nothing.
            foreach (Endereco pEnd in pCli.DadosCliente.Enderecos)
            {
                // Same positional layout as the address insert in IncluirCliente, keyed by the
                // existing CodigoCliente instead of a new code.
                arrParamValues = new object[] { pCli.CodigoCliente, 
                                                TiposConsig.ConverterTipoEndereco(pEnd.TipoEndereco),
                                                pEnd.CEP, 
                                                pEnd.Logradouro, 
                                                pEnd.Numero, 
                                                pEnd.Complemento, 
                                                pEnd.Bairro, 
                                                pEnd.Cidade, 
                                                pEnd.UF,
                                                pEnd.Latitude,
                                                pEnd.Longitude
                                              };
                // Executa a procedure
                AcessoTabelasJD.ExecutarRequisicao(PROC_CLIENTE_ENDERECO_INCLUIR, ref arrParamValues);
            }

            foreach (Telefone pFone in pCli.DadosCliente.Telefones)
            {
                // NaoPerturbe is sent as "S" or "N", the same flag PreencherDataSetCliente turns
                // back into a bool.
                arrParamValues = new object[] { pCli.CodigoCliente, 
                                                TiposConsig.ConverterTipoTelefone(pFone.TipoTelefone),
                                                pFone.DDD, 
                                                pFone.NumeroTelefone, 
                                                TiposConsig.ConverterTipoOperadora(pFone.Operadora),
                                                pFone.NaoPerturbe ? "S" : "N"
                                              };
                // Executa a procedure
                AcessoTabelasJD.ExecutarRequisicao(PROC_CLIENTE_TELEFONE_INCLUIR, ref arrParamValues);
            }
        }

        #endregion Metodos Clientes

        #region Metodos de Endereco e Telefone

        /// <summary>
        /// Deletes the client's addresses of one type. The enum goes through ConverterTipoEndereco,
        /// the same conversion used when inserting.
        /// </summary>
        public void ExcluirEnderecoCliente(int pCodigoCliente, TiposConsig.TipoEndereco pTipoEndereco)
        {
            object[] arrParamValues = { pCodigoCliente, TiposConsig.ConverterTipoEndereco(pTipoEndereco) };
            // Executa a procedure
            AcessoTabelasJD.ExecutarRequisicao(PROC_CLIENTE_ENDERECO_EXCLUIR, ref arrParamValues);
        }

        /// <summary>
        /// Adds one address with the same eleven-value layout the insert loops in IncluirCliente
        /// and AlterarCliente use. Latitude and longitude are strings end to end.
        /// </summary>
        public void IncluirEnderecoCliente(int pCodigoCliente, TiposConsig.TipoEndereco pTipoEndereco, string pCEP, string pLogradouro, string pNumero,
                                         string pComplemento, string pBairro, string pCidade, string pUF, 
                                         string pLatitude, string pLongitude)
        {
            // Client code first, then the converted type. The remaining order must match the
            // address insert procedure's parameter list.
            object[] arrParamValues = { pCodigoCliente, 
                                        TiposConsig.ConverterTipoEndereco(pTipoEndereco),
                                        pCEP, 
                                        pLogradouro, 
                                        pNumero, 
                                        pComplemento, 
                                        pBairro, 
                                        pCidade,
                                        pUF,
                                        pLatitude,
                                        pLongitude
                                      };
            // Executa a procedure
            AcessoTabelasJD.ExecutarRequisicao(PROC_CLIENTE_ENDERECO_INCLUIR, ref arrParamValues);
        }

        #endregion Metodos de Endereco e Telefone

        #region Metodos Gestão de Propostas

        /// <summary>
        /// Copia os dados cadastrais da proposta de refinanciamento ou portabilidade para o cadastro
        /// de clientes. Retorna o código do cliente gerado.
        /// </summary>
        /// <param name="pCodigoCliente"></param>
        /// <param name="pNomeCliente"></param>
        /// <param name="pNumeroBeneficio"></param>
        /// <param name="pDataNascimento"></param>
        /// <param name="pMesAnoContraCheque"></param>
        /// <param name="pIdentificadorMargem1"></param>
        /// <param name="pIdentificadorMargem2"></param>
        /// <param name="pIdentificadorMargem3"></param>
        /// <param name="pIdentificadorMargem4"></param>
        /// <param name="pCodigoAverbacao"></param>
        /// <param name="pMatriculaInstituidor"></param>
        /// <param name="pLoginUsuario"></param>
        /// <returns></returns>
        public int CopiarCadastroCliente(int pCodigoCliente, string pNomeCliente, string pNumeroBeneficio, DateTime pDataNascimento,
                                                  string pMesAnoContraCheque, string pIdentificadorMargem1, string pIdentificadorMargem2, string pIdentificadorMargem3, string pIdentificadorMargem4,
                                                  string pCodigoAverbacao, string pMatriculaInstituidor, string pLoginUsuario)
        {
            // Fourteen values. The trailing 0 is the output slot that carries the client code back
            // from the copy procedure. The login and DateTime.Now go just before it.
            object[] arrParamValues = { pCodigoCliente, pNomeCliente, pNumeroBeneficio, pDataNascimento, pMesAnoContraCheque, pIdentificadorMargem1, pIdentificadorMargem2, pIdentificadorMargem3, pIdentificadorMargem4, pCodigoAverbacao, pMatriculaInstituidor, pLoginUsuario, DateTime.Now, 0 };

            AcessoTabelasJD.ExecutarRequisicao(PROC_CLIENTE_COPIAR, ref arrParamValues);

            // Same output-slot pattern as IncluirCliente. The last element of the by-ref array
            // holds what the procedure wrote there.
            return Convert.ToInt32(arrParamValues[arrParamValues.Length - 1]);
        }

        /// <summary>
        /// Calls the retention copy procedure with the proposal number, the four margin
        /// identifiers, the averbação code and the user. It returns the client code found in the
        /// last slot of the nine-value array, as CopiarCadastroCliente does.
        /// </summary>
        public int CopiarCadastroClienteRetencao(int pNumeroPropostaRetencao, string pIdentificadorMargem1, string pIdentificadorMargem2, string pIdentificadorMargem3, string pIdentificadorMargem4,
                                                         string pCodigoAverbacao, string pLoginUsuario)
        {
            // The trailing 0 is the output slot, and DateTime.Now sits just before it.
            object[] arrParamValues = { pNumeroPropostaRetencao, pIdentificadorMargem1, pIdentificadorMargem2, pIdentificadorMargem3, pIdentificadorMargem4, pCodigoAverbacao, pLoginUsuario, DateTime.Now, 0 };

            AcessoTabelasJD.ExecutarRequisicao(PROC_CLIENTE_RETENCAO_COPIAR, ref arrParamValues);

            return Convert.ToInt32(arrParamValues[arrParamValues.Length - 1]);
        }

        /// <summary>
        /// Atualiza os dados do cliente a partir de um processo de SAA (Suspenção, Ajuste e Averbação).
        /// </summary>
        /// <param name="pNumeroProposta"></param>
        /// <param name="pCodigoCliente"></param>
        /// <param name="pNomeCliente"></param>
        /// <param name="pDataNascimento"></param>
        /// <param name="pRG"></param>
        /// <param name="pNumeroBeneficio"></param>
        /// <param name="pIdentificadorMargem"></param>
        /// <param name="pIdentificadorMargem2"></param>
        /// <param name="pIdentificadorMargem3"></param>
        /// <param name="pIdentificadorMargem4"></param>
        /// <param name="pCodigoAverbacao"></param>
        /// <param name="pMesAnoContraCheque"></param>
        /// <param name="pTipoConta"></param>
        /// <param name="pBanco"></param>
        /// <param name="pAgencia"></param>
        /// <param name="pConta"></param>
        /// <param name="pContaDV"></param>
        /// <param name="pUsuario"></param>
        public void AtualizarClienteSAA(int pNumeroProposta, int pCodigoCliente, string pNomeCliente, DateTime pDataNascimento,
                                        string pRG, string pNumeroBeneficio, string pIdentificadorMargem, string pIdentificadorMargem2, string pIdentificadorMargem3, string pIdentificadorMargem4, string pCodigoAverbacao,
                                        string pMesAnoContraCheque, TiposConsig.TipoConta pTipoConta,
                                        string pBanco, string pAgencia, string pConta, string pContaDV, string pUsuario)
        {
            // Nineteen positional values with no output slot. The account type is converted with
            // ConverterTipoConta, while bank, agency, account and check digit are passed as given.
            object[] arrParamValues = { pNumeroProposta, pCodigoCliente, pNomeCliente, pDataNascimento, pRG, pNumeroBeneficio, 
                                        pIdentificadorMargem, pIdentificadorMargem2, pIdentificadorMargem3, pIdentificadorMargem4, pCodigoAverbacao, pMesAnoContraCheque,
                                        TiposConsig.ConverterTipoConta(pTipoConta),
                                        pBanco, pAgencia, pConta, pContaDV, pUsuario, DateTime.Now};

            AcessoTabelasJD.ExecutarRequisicao(PROC_CLIENTE_ATUALIZAR_SAA, ref arrParamValues);
        }

        /// <summary>
        /// Updates name, birth date, sex and parents' names in one call, stamped with the user and
        /// DateTime.Now.
        /// </summary>
        public void AtualizarClienteDadosBasicos(int pCodigoCliente, string pNomeCliente, DateTime pDataNascimento, TiposConsig.Sexo pSexo,
                                                 string pNomePai, string pNomeMae, string pUsuario)
        {
            // ConverterSexo(enum) is the write-side counterpart of the ConverterSexo(string) call
            // PreencherDataSetCliente makes on column CLSEXO.
            object[] arrParamValues = { pCodigoCliente, pNomeCliente, pDataNascimento, TiposConsig.ConverterSexo(pSexo), pNomePai, 
                                        pNomeMae, pUsuario, DateTime.Now };

            AcessoTabelasJD.ExecutarRequisicao(PROC_CLIENTE_ATUALIZAR_DADOSBASICOS, ref arrParamValues);
        }

        /// <summary>
        /// Altera o nome do cliente.
        /// </summary>
        /// <param name="pCodigoCliente"></param>
        /// <param name="pNomeCliente"></param>
        /// <param name="pUsuario"></param>
        public void AtualizarClienteNome(int pCodigoCliente, string pNomeCliente, string pUsuario)
        {
            // DateTime.Now stamps the change with the clock of the machine running this code, not
            // the database server's clock.
            object[] arrParamValues = { pCodigoCliente, pNomeCliente, pUsuario, DateTime.Now };

            AcessoTabelasJD.ExecutarRequisicao(PROC_CLIENTE_ATUALIZAR_NOME, ref arrParamValues);
        }

        /// <summary>
        /// Altera a chave externa do cliente.
        /// </summary>
        /// <param name="pCodigoCliente"></param>
        /// <param name="pChaveExterna"></param>
        public void AtualizarClienteChaveExterna(int pCodigoCliente, string pChaveExterna)
        {
            // Only the code and the key are sent. Unlike the name and matricula updates, no user
            // or timestamp goes with it.
            object[] arrParamValues = { pCodigoCliente, pChaveExterna };

            AcessoTabelasJD.ExecutarRequisicao(PROC_CLIENTE_ATUALIZAR_CHAVEEXT, ref arrParamValues);
        }

        /// <summary>
        /// Altera o ID externo do cliente.
        /// </summary>
        /// <param name="pCodigoCliente"></param>
        /// <param name="pIDExterno"></param>
        public void AtualizarClienteIDExterno(int pCodigoCliente, string pIDExterno)
        {
            object[] arrParamValues = { pCodigoCliente, pIDExterno };

            // Executa a procedure
            string[] strProcedureParams = { "@CODCLI",
                                            "@IDEXT"
                                          };

            // objParamValues, strProcedureParams, dbTypeParams and paramDirection are parallel
            // arrays: element i of each describes the same parameter. All four must keep the same
            // length and order, here @CODCLI as Int32 and @IDEXT as String. This overload passes
            // explicit names, types and directions, unlike the other calls in this class.
            Object[] objParamValues = { pCodigoCliente, 
                                        pIDExterno
                                      };

            DbType[] dbTypeParams = { DbType.Int32,
                                      DbType.String,
                                    };

            // Both parameters are input only, so nothing is read back from objParamValues after
            // the call.
            ParameterDirection[] paramDirection = { ParameterDirection.Input,
                                                    ParameterDirection.Input,
                                                  };

            AcessoTabelasJD.ExecutarRequisicao(PROC_CLIENTE_ATUALIZAR_IDEXT, strProcedureParams, ref objParamValues, dbTypeParams, paramDirection);
        }

        /// <summary>
        /// Altera o numero da matricula do cliente.
        /// </summary>
        /// <param name="pCodigoCliente"></param>
        /// <param name="pNumeroMatricula"></param>
        /// <param name="pUsuario"></param>
        public void AtualizarClienteMatricula(int pCodigoCliente, string pNumeroMatricula, string pUsuario)
        {
            // Same shape as AtualizarClienteNome: code, new value, user, then a DateTime.Now
            // timestamp.
            object[] arrParamValues = { pCodigoCliente, pNumeroMatricula, pUsuario, DateTime.Now };

            AcessoTabelasJD.ExecutarRequisicao(PROC_CLIENTE_ATUALIZAR_MATRICULA, ref arrParamValues);
        }

        /// <summary>
        /// Updates the digital-account fields, which PreencherDataSetCliente reads back from the
        /// CLD-prefixed columns. The account type goes through ConverterTipoConta(enum), the
        /// counterpart of the int overload used on read.
        /// </summary>
        public void AtualizarClienteContaDigital(int pCodigoCliente, TiposConsig.TipoConta pTipoConta, string pBanco, string pAgencia, string pConta, string pContaDV, string pUsuario)
        {
            object[] arrParamValues = { pCodigoCliente, TiposConsig.ConverterTipoConta(pTipoConta), pBanco, pAgencia, pConta, pContaDV, pUsuario, DateTime.Now };

            AcessoTabelasJD.ExecutarRequisicao(PROC_CLIENTE_ATUALIZAR_CONTA_DIGITAL, ref arrParamValues);
        }

        /// <summary>
        /// Uses the same eight-value layout as AtualizarClienteContaDigital and differs from it
        /// only in the procedure called.
        /// </summary>
        public void AtualizarClienteDadosBancarios(int pCodigoCliente, TiposConsig.TipoConta pTipoConta, string pBanco, string pAgencia, string pConta, string pContaDV, string pUsuario)
        {
            object[] arrParamValues = { pCodigoCliente, TiposConsig.ConverterTipoConta(pTipoConta), pBanco, pAgencia, pConta, pContaDV, pUsuario, DateTime.Now };

            AcessoTabelasJD.ExecutarRequisicao(PROC_CLIENTE_ATUALIZAR_DADOSBANCARIOS, ref arrParamValues);
        }

        /// <summary>
        /// Altera o Identificador de Margem do cliente.
        /// </summary>
        /// <param name="pCodigoCliente"></param>
        /// <param name="pIdentificadorMargem1"></param>
        /// <param name="pIdentificadorMargem2"></param>
        /// <param name="pIdentificadorMargem3"></param>
        /// <param name="pIdentificadorMargem4"></param>
        /// <param name="pCodigoAverbacao"></param>
        public void AtualizarClienteIdentificadorMargem(int pCodigoCliente, string pIdentificadorMargem1, string pIdentificadorMargem2, string pIdentificadorMargem3, string pIdentificadorMargem4, string pCodigoAverbacao)
        {
            // Six values with no user or timestamp. The four identifiers and the averbação code
            // are sent together in one call.
            object[] arrParamValues = { pCodigoCliente, pIdentificadorMargem1, pIdentificadorMargem2, pIdentificadorMargem3, pIdentificadorMargem4, pCodigoAverbacao };

            AcessoTabelasJD.ExecutarRequisicao(PROC_CLIENTE_ATUALIZAR_IDENTMARGEM, ref arrParamValues);
        }

        #endregion Metodos Gestão de Propostas

        #region Metodos Manutenção no Cadastro

        #region Métodos de Profissão

        /// <summary>
        /// Inserts a profession under a class code and returns the code the procedure writes into
        /// the last array slot, which starts as 0.
        /// </summary>
        public int IncluirProfissao(int pCodigoClasse, string pDescricao)
        {
            object[] arrParamValues = { pCodigoClasse, pDescricao, 0 };

            AcessoTabelasJD.ExecutarRequisicao(PROC_PROFISSAO_INCLUIR, ref arrParamValues);

            return Convert.ToInt32(arrParamValues[arrParamValues.Length - 1]);
        }

        /// <summary>
        /// Unlike the client lookups, this never returns null. When no row matches, the Profissao
        /// comes back with whatever its constructor set, so a caller that needs to detect a miss
        /// must compare against those values.
        /// </summary>
        public Profissao ConsultarProfissao(int pCodigoProfissao)
        {
            Profissao p = new Profissao();

            object[] arrParamValues = { pCodigoProfissao };

            DataSet dsPrf = AcessoTabelasJD.ObterRegistros(PROC_PROFISSAO_CONSULTAR, ref arrParamValues);
            if (dsPrf.Tables[0].Rows.Count > 0)
            {
                // Only the first row is used, and PFCODPROF must be non-null because
                // Convert.ToInt32 throws on DBNull.
                p.CodigoProfissao = Convert.ToInt32(dsPrf.Tables[0].Rows[0]["PFCODPROF"]);
                p.DescricaoProfissao = Convert.ToString(dsPrf.Tables[0].Rows[0]["PFDESCRICAO"]);
            }

            return p;
        }

        #endregion Métodos de Profissão

        /// <summary>
        /// Updates coordinates for the address matched by client code, CEP and number. Coordinates
        /// are passed as strings, matching the string Latitude and Longitude fields filled on read.
        /// </summary>
        public void AlterarEnderecoLatLgn(int pCodigoCliente, string pCep, string pNumero, string pLatitude, string pLongitude)
        {
            object[] arrParamValues = { pCodigoCliente, pCep, pNumero, pLatitude, pLongitude };

            AcessoTabelasJD.ExecutarRequisicao(PROC_CLIENTE_ENDERECO_ALTERAR_LATLGN, ref arrParamValues);
        }

        /// <summary>
        /// Executa a validação de dados do cadastro do cliente.
        /// </summary>
        /// <param name="pCodigoCliente"></param>
        public void ValidarCadastroCliente(int pCodigoCliente, int pNumeroProposta, int pCodigoUsuario)
        {
            // The integer ExecutarRequisicao yields is not inspected here, unlike in
            // PermiteAlterarCliente.
            object[] arrParamValues = { pCodigoCliente, pNumeroProposta, pCodigoUsuario, DateTime.Now };

            AcessoTabelasJD.ExecutarRequisicao(PROC_CLIENTE_VALIDAR_CADASTRO, ref arrParamValues);
        }

        /// <summary>
        /// Determina se o cliente pode ter seus dados alterados ou não.
        /// </summary>
        /// <param name="pCPF"></param>
        /// <param name="pCelular"></param>
        /// <returns></returns>
        public bool PermiteAlterarCliente(string pCPF, string pDDD, string pCelular, string pEmail)
        {
            // Never returns false: a result of 1 throws, and any other result returns true.
            // Callers must treat the exception as the refusal. For example, a result of 0 gives
            // true, and a result of 1 raises an Exception carrying the celular-limit message.
            object[] arrParamValues = { pCPF, pDDD, pCelular, pEmail };

            if (AcessoTabelasJD.ExecutarRequisicao(PROC_CLIENTE_PERMITE_ALTERACAO, ref arrParamValues) == 1) // 1-Bloqueado
            {
                throw new Exception("Nº do Celular excede o limite permitido por CPF!");
            }

            return true;
        }

        public void IncluirHistoricoCliente(int pCodigoCliente, int pCodigoUsuario)
        {
            // Sends only the client code, the user code and a DateTime.Now timestamp. The rest of
            // any history row is not supplied from here.
            object[] arrParamValues = { pCodigoCliente, pCodigoUsuario, DateTime.Now  };

            AcessoTabelasJD.ExecutarRequisicao(PROC_CLIENTE_HISTORICO_INCLUIR, ref arrParamValues);
        }
        #endregion Metodos Manutenção no Cadastro

        #region Metodos Históricos

        /// <summary>
        /// Returns a Cliente built from the first row of the history procedure, or null when there
        /// is none. Which row comes first depends on how the procedure orders its result.
        /// </summary>
        public Cliente ConsultarHistoricoCliente(int pCodigoCliente)
        {
            Cliente cli = null;

            object[] arrParamValues = { pCodigoCliente };

            DataSet dsCliente = AcessoTabelasJD.ObterRegistros(PROC_CLIENTE_HISTORICO_CONSULTAR, ref arrParamValues);

            if (dsCliente.Tables[0].Rows.Count > 0)
            {
                // The history mapper takes no address or phone sets, so the result holds only
                // scalar fields.
                cli = PreencherDataSetClienteHistorico(dsCliente.Tables[0].Rows[0]);
            }

            return cli;
        }

        #endregion Metodos Históricos

        #region Funcoes Auxiliares

        private Cliente PreencherDataSetCliente(DataRow pDrCli, DataSet pDsEnd, DataSet pDsFone)
        {
            Cliente cli = new Cliente();

            // Dados Básicos do Cliente
            cli.CodigoCliente                                           = Convert.ToInt32(pDrCli["CLCODCLI"]);
            // Column names are fixed strings. A column missing from a procedure's result makes the
            // DataRow indexer throw an ArgumentException.
            cli.DadosCliente.NomeCliente                                = Convert.ToString(pDrCli["CLNOMECLI"]);
            cli.DadosCliente.TipoPessoa                                 = TiposConsig.ConverterTipoPessoa(Convert.ToString(pDrCli["CLTPFJ"]));
            cli.DadosCliente.CPF                                        = Convert.ToString(pDrCli["CLCPF"]);
            cli.DadosCliente.DataNascimento                             = Convert.ToDateTime(pDrCli["CLDTNASC"]);
            cli.DadosCliente.Registro.Numero                            = Convert.ToString(pDrCli["CLRG"]);
            cli.DadosCliente.Registro.DataEmissao                       = Convert.ToDateTime(pDrCli["CLDTEMISS"]);
            cli.DadosCliente.Registro.LocalEmissao                      = Convert.ToString(pDrCli["CLRGLOCEMI"]);
            cli.DadosCliente.Registro.UFEmissao                         = Convert.ToString(pDrCli["CLRGUFEMI"]);
            cli.DadosCliente.CidadeNatal                                = Convert.ToString(pDrCli["CLNATUCID"]);
            cli.DadosCliente.UFNatal                                    = Convert.ToString(pDrCli["CLNATUUF"]);
            cli.DadosCliente.Sexo                                       = TiposConsig.ConverterSexo(Convert.ToString(pDrCli["CLSEXO"]));
            cli.DadosCliente.EstadoCivil                                = TiposConsig.ConverterEstadoCivil(Convert.ToInt32(pDrCli["CLESTCIV"]));
            cli.DadosCliente.TipoResidencia                             = TiposConsig.ConverterTipoResidencia(Convert.ToInt32(pDrCli["CLTPRESID"]));
            cli.DadosCliente.TempoResidencia                            = Caracter.StrZ(Convert.ToString(pDrCli["CLTEMPRESID"]), 2);
            cli.DadosCliente.NomePai                                    = Convert.ToString(pDrCli["CLNOMEPAI"]);
            cli.DadosCliente.NomeMae                                    = Convert.ToString(pDrCli["CLNOMEMAE"]);
            // Only the exact string "S" gives true. "s", "N", an empty string or DBNull all give
            // false, matching the "S" and "N" the write methods send.
            cli.DadosCliente.PossuiCNH                                  = Convert.ToString(pDrCli["CLCNH"]) == "S";

            // Dados da Empresa do Cliente
            cli.DadosCliente.DadosEmpresa.NaturezaOcupacao              = TiposConsig.ConverterNaturezaOcupacao(Convert.ToInt32(pDrCli["CLNATOCUP"]));
            cli.DadosCliente.DadosEmpresa.NomeEmpresa                   = Convert.ToString(pDrCli["CLEMPRESA"]);
            cli.DadosCliente.DadosEmpresa.DataAdmissao                  = Convert.ToDateTime(pDrCli["CLDTADMIS"]);
            cli.DadosCliente.DadosEmpresa.CodigoProfissao               = Convert.ToInt32(pDrCli["CLCODPROF"]);
            cli.DadosCliente.DadosEmpresa.Cargo                         = Convert.ToString(pDrCli["CLCARGO"]);
            cli.DadosCliente.DadosEmpresa.CNPJ                          = Convert.ToString(pDrCli["CLCNPJEMP"]);
            // Incomes are read as double, so the procedure's numeric type is converted here, and
            // DBNull would throw.
            cli.DadosCliente.DadosEmpresa.Renda                         = Convert.ToDouble(pDrCli["CLRENDA"]);                        
            cli.DadosCliente.DadosEmpresa.OutrasRendas                  = Convert.ToDouble(pDrCli["CLRENDAOUT"]);
            cli.DadosCliente.DadosEmpresa.NumeroBeneficio               = Convert.ToString(pDrCli["CLNRBENEF"]);
            cli.DadosCliente.DadosEmpresa.EspecieBeneficio              = TiposConsig.ConverterEspecieBeneficio(Convert.ToString(pDrCli["CLESPBENEF"]));
            cli.DadosCliente.DadosEmpresa.MatriculaInstituidor          = Convert.ToString(pDrCli["CLMATRINST"]);
            cli.DadosCliente.DadosEmpresa.IdentificadorMargem           = Convert.ToString(pDrCli["CLIDENTMARG"]);
            cli.DadosCliente.DadosEmpresa.IdentificadorMargem2          = Convert.ToString(pDrCli["CLIDENTMARG2"]);
            cli.DadosCliente.DadosEmpresa.IdentificadorMargem3          = Convert.ToString(pDrCli["CLIDENTMARG3"]);
            cli.DadosCliente.DadosEmpresa.IdentificadorMargem4          = Convert.ToString(pDrCli["CLIDENTMARG4"]);
            cli.DadosCliente.DadosEmpresa.CodigoAverbacao               = Convert.ToString(pDrCli["CLCODAVERB"]);
            cli.DadosCliente.DadosEmpresa.MesAno_ContraCheque           = Convert.ToString(pDrCli["CLMESANOCC"]);

            // Referencias
            cli.NomeRef1                                                = Convert.ToString(pDrCli["CLREF1"]);
            cli.DDDRef1                                                 = Convert.ToString(pDrCli["CLDDDREF1"]);
            cli.FoneRef1                                                = Convert.ToString(pDrCli["CLFONEREF1"]);
            cli.NomeRef2                                                = Convert.ToString(pDrCli["CLREF2"]);
            cli.DDDRef2                                                 = Convert.ToString(pDrCli["CLDDDREF2"]);
            cli.FoneRef2                                                = Convert.ToString(pDrCli["CLFONEREF2"]);
            cli.ChaveExterna                                            = Convert.ToString(pDrCli["CLCHAVEEXT"]);
            cli.IDExterno                                               = Convert.ToString(pDrCli["CLIDEXT"]);

            // Referencia Bancaria
            cli.ReferenciaBancaria.TipoConta                            = TiposConsig.ConverterTipoConta(Convert.ToInt32(pDrCli["CLTPCONTA"])); 
            cli.ReferenciaBancaria.NumeroBanco                          = Convert.ToString(pDrCli["CLBCONR"]);
            cli.ReferenciaBancaria.Agencia                              = Convert.ToString(pDrCli["CLAGNR"]); 
            cli.ReferenciaBancaria.Conta                                = Convert.ToString(pDrCli["CLCONTA"]);  
            // Convert.ToString never yields null for a DBNull column, so ToUpper cannot throw
            // here. A stored "x" comes back as "X", matching the ToUpper applied on write.
            cli.ReferenciaBancaria.DVConta                              = Convert.ToString(pDrCli["CLCONTADV"]).ToUpper();

            // Conta Digital
            cli.ContaDigital.TipoConta                                  = TiposConsig.ConverterTipoConta(Convert.ToInt32(pDrCli["CLDTPCONTA"]));
            cli.ContaDigital.NumeroBanco                                = Convert.ToString(pDrCli["CLDBCONR"]);
            cli.ContaDigital.Agencia                                    = Convert.ToString(pDrCli["CLDAGNR"]);
            cli.ContaDigital.Conta                                      = Convert.ToString(pDrCli["CLDCONTA"]);
            cli.ContaDigital.DVConta                                    = Convert.ToString(pDrCli["CLDCONTADV"]).ToUpper();

            cli.DadosConjuge.NomeConjuge                                = Convert.ToString(pDrCli["CLCONJNOME"]);
            cli.DadosConjuge.CPFConjuge                                 = Convert.ToString(pDrCli["CLCONJCPF"]);
            cli.DadosConjuge.RGConjuge                                  = Convert.ToString(pDrCli["CLCONJRG"]);
            cli.DadosConjuge.DataNascimentoConjuge                      = Convert.ToDateTime(pDrCli["CLCONJDTNASC"]);
            cli.DadosConjuge.RendaConjuge                               = Convert.ToDouble(pDrCli["CLCONJRENDA"]);
            cli.DadosCliente.Email                                      = Convert.ToString(pDrCli["CLEMAIL"]);
            cli.DadosCliente.RamoAtividade                              = Convert.ToString(pDrCli["CLRAMOATIV"]);
            cli.DadosCliente.TipoInstalacao                             = TiposConsig.ConverterTipoInstalacao(Convert.ToInt32(pDrCli["CLTIPOINST"]));
            // These audit fields are filled only on read. IncluirCliente and AlterarCliente send
            // the user names from DadosCadastro along with DateTime.Now, not these dates.
            cli.DadosCliente.DadosCadastro.DataDeCadastro               = Convert.ToDateTime(pDrCli["CLDTCAD"]);
            cli.DadosCliente.DadosCadastro.UsuarioInclusao              = Convert.ToString(pDrCli["CLUSUCAD"]);
            cli.DadosCliente.DadosCadastro.DataDeAlteracao              = Convert.ToDateTime(pDrCli["CLDTALT"]);
            cli.DadosCliente.DadosCadastro.UsuarioAlteracao             = Convert.ToString(pDrCli["CLUSUALT"]);

            // Enderecos (C=Comercial; R=Residencial)
            if (pDsEnd != null && pDsEnd.Tables.Count > 0 && pDsEnd.Tables[0].Rows.Count > 0)
            {
                // The guard above accepts null, a DataSet with no tables, or one with no rows, as
                // passed by ObterListaClientes_Login and ConsultarCliente_Beneficio. Addresses are
                // appended in row order to whatever Enderecos already holds.
                foreach (DataRow dr in pDsEnd.Tables[0].Rows)
                {
                    Endereco end = new Endereco();

                    // Address type, phone type and operator are stored as ints and turned back
                    // into enums by the TiposConsig int overloads.
                    end.TipoEndereco      = TiposConsig.ConverterTipoEndereco(Convert.ToInt32(dr["CETPEND"]));
                    end.CEP               = Convert.ToString(dr["CECEP"]);
                    end.Logradouro        = Convert.ToString(dr["CEEND"]);
                    end.Numero            = Convert.ToString(dr["CENREND"]);
                    end.Complemento       = Convert.ToString(dr["CECMPLTO"]);
                    end.Bairro            = Convert.ToString(dr["CEBAIRRO"]);
                    end.Cidade            = Convert.ToString(dr["CECIDADE"]);
                    end.UF                = Convert.ToString(dr["CEUF"]);
                    end.Latitude          = Convert.ToString(dr["CELATITUDE"]);
                    end.Longitude         = Convert.ToString(dr["CELONGITUDE"]);
                    
                    cli.DadosCliente.Enderecos.Add(end);
                }
            }

            // Same guard as for addresses. A null set, one with no tables, or one with no rows
            // leaves Telefones untouched.
            if (pDsFone != null && pDsFone.Tables.Count > 0 && pDsFone.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow dr in pDsFone.Tables[0].Rows)
                {
                    Telefone tel = new Telefone();

                    tel.TipoTelefone      = TiposConsig.ConverterTipoTelefone(Convert.ToInt32(dr["CTTPTEL"]));
                    tel.DDD               = Convert.ToString(dr["CTDDD"]);
                    tel.NumeroTelefone    = Convert.ToString(dr["CTFONE"]);
                    tel.Operadora         = TiposConsig.ConverterTipoOperadora(Convert.ToInt32(dr["CTOPERADORA"]));
                    // As with PossuiCNH, only an exact "S" marks the phone as do-not-disturb.
                    tel.NaoPerturbe       = Convert.ToString(dr["CTNAOPERTURBE"]) == "S";

                    cli.DadosCliente.Telefones.Add(tel);
                }
            }

            return cli;
        }

        /// <summary>
        /// Same mapping as PreencherDataSetCliente, but over the CH-prefixed columns of the history
        /// procedure. It takes no child sets, so Enderecos and Telefones are left as the
        /// constructor made them. The same DBNull rules apply: string columns accept nulls, while
        /// int, date and double columns do not.
        /// </summary>
        private Cliente PreencherDataSetClienteHistorico(DataRow pDrCli)
        {
            Cliente cli = new Cliente();

            // Dados Básicos do Cliente
            cli.CodigoCliente                               = Convert.ToInt32(pDrCli["CHCODCLI"]);
            cli.DadosCliente.NomeCliente                    = Convert.ToString(pDrCli["CHNOMECLI"]);
            cli.DadosCliente.TipoPessoa                     = TiposConsig.ConverterTipoPessoa(Convert.ToString(pDrCli["CHTPFJ"]));
            cli.DadosCliente.CPF                            = Convert.ToString(pDrCli["CHCPF"]);
            cli.DadosCliente.DataNascimento                 = Convert.ToDateTime(pDrCli["CHDTNASC"]);
            cli.DadosCliente.Registro.Numero                = Convert.ToString(pDrCli["CHRG"]);
            cli.DadosCliente.Registro.DataEmissao           = Convert.ToDateTime(pDrCli["CHDTEMISS"]);
            cli.DadosCliente.Registro.LocalEmissao          = Convert.ToString(pDrCli["CHRGLOCEMI"]);
            cli.DadosCliente.Registro.UFEmissao             = Convert.ToString(pDrCli["CHRGUFEMI"]);
            cli.DadosCliente.CidadeNatal                    = Convert.ToString(pDrCli["CHNATUCID"]);
            cli.DadosCliente.UFNatal                        = Convert.ToString(pDrCli["CHNATUUF"]);
            cli.DadosCliente.Sexo                           = TiposConsig.ConverterSexo(Convert.ToString(pDrCli["CHSEXO"]));
            cli.DadosCliente.EstadoCivil                    = TiposConsig.ConverterEstadoCivil(Convert.ToInt32(pDrCli["CHESTCIV"]));
            cli.DadosCliente.TipoResidencia                 = TiposConsig.ConverterTipoResidencia(Convert.ToInt32(pDrCli["CHTPRESID"]));
            cli.DadosCliente.TempoResidencia                = Caracter.StrZ(Convert.ToString(pDrCli["CHTEMPRESID"]), 2);
            cli.DadosCliente.NomePai                        = Convert.ToString(pDrCli["CHNOMEPAI"]);
            cli.DadosCliente.NomeMae                        = Convert.ToString(pDrCli["CHNOMEMAE"]);
            // Only an exact "S" in CHCNH gives true.
            cli.DadosCliente.PossuiCNH                      = Convert.ToString(pDrCli["CHCNH"]) == "S";

            // Dados da Empresa do Cliente
            cli.DadosCliente.DadosEmpresa.NaturezaOcupacao  = TiposConsig.ConverterNaturezaOcupacao(Convert.ToInt32(pDrCli["CHNATOCUP"]));
            cli.DadosCliente.DadosEmpresa.NomeEmpresa       = Convert.ToString(pDrCli["CHEMPRESA"]);
            cli.DadosCliente.DadosEmpresa.DataAdmissao      = Convert.ToDateTime(pDrCli["CHDTADMIS"]);
            cli.DadosCliente.DadosEmpresa.CodigoProfissao   = Convert.ToInt32(pDrCli["CHCODPROF"]);
            cli.DadosCliente.DadosEmpresa.Cargo             = Convert.ToString(pDrCli["CHCARGO"]);
            cli.DadosCliente.DadosEmpresa.CNPJ              = Convert.ToString(pDrCli["CHCNPJEMP"]);
            cli.DadosCliente.DadosEmpresa.Renda             = Convert.ToDouble(pDrCli["CHRENDA"]);
            cli.DadosCliente.DadosEmpresa.OutrasRendas      = Convert.ToDouble(pDrCli["CHRENDAOUT"]);
            cli.DadosCliente.DadosEmpresa.NumeroBeneficio   = Convert.ToString(pDrCli["CHNRBENEF"]);
            cli.DadosCliente.DadosEmpresa.EspecieBeneficio  = TiposConsig.ConverterEspecieBeneficio(Convert.ToString(pDrCli["CHESPBENEF"]));
            cli.DadosCliente.DadosEmpresa.MatriculaInstituidor  = Convert.ToString(pDrCli["CHMATRINST"]);
            cli.DadosCliente.DadosEmpresa.IdentificadorMargem   = Convert.ToString(pDrCli["CHIDENTMARG"]);
            cli.DadosCliente.DadosEmpresa.IdentificadorMargem2  = Convert.ToString(pDrCli["CHIDENTMARG2"]);
            cli.DadosCliente.DadosEmpresa.IdentificadorMargem3  = Convert.ToString(pDrCli["CHIDENTMARG3"]);
            cli.DadosCliente.DadosEmpresa.IdentificadorMargem4  = Convert.ToString(pDrCli["CHIDENTMARG4"]);
            cli.DadosCliente.DadosEmpresa.CodigoAverbacao   = Convert.ToString(pDrCli["CHCODAVERB"]);
            cli.DadosCliente.DadosEmpresa.MesAno_ContraCheque   = Convert.ToString(pDrCli["CHMESANOCC"]);

            // Referencias 
            cli.NomeRef1                                    = Convert.ToString(pDrCli["CHREF1"]);
            cli.DDDRef1                                     = Convert.ToString(pDrCli["CHDDDREF1"]);
            cli.FoneRef1                                    = Convert.ToString(pDrCli["CHFONEREF1"]);
            cli.NomeRef2                                    = Convert.ToString(pDrCli["CHREF2"]);
            cli.DDDRef2                                     = Convert.ToString(pDrCli["CHDDDREF2"]);
            cli.FoneRef2                                    = Convert.ToString(pDrCli["CHFONEREF2"]);
            cli.ChaveExterna                                = Convert.ToString(pDrCli["CHCHAVEEXT"]);
            cli.IDExterno                                   = Convert.ToString(pDrCli["CHIDEXT"]);

            // Referencia Bancaria
            cli.ReferenciaBancaria.TipoConta                = TiposConsig.ConverterTipoConta(Convert.ToInt32(pDrCli["CHTPCONTA"])); 
            cli.ReferenciaBancaria.NumeroBanco              = Convert.ToString(pDrCli["CHBCONR"]);
            cli.ReferenciaBancaria.Agencia                  = Convert.ToString(pDrCli["CHAGNR"]); 
            cli.ReferenciaBancaria.Conta                    = Convert.ToString(pDrCli["CHCONTA"]);  
            // Upper-cased on read, as in PreencherDataSetCliente.
            cli.ReferenciaBancaria.DVConta                  = Convert.ToString(pDrCli["CHCONTADV"]).ToUpper();

            // Conta Digital
            cli.ContaDigital.TipoConta                      = TiposConsig.ConverterTipoConta(Convert.ToInt32(pDrCli["CHDTPCONTA"]));
            cli.ContaDigital.NumeroBanco                    = Convert.ToString(pDrCli["CHDBCONR"]);
            cli.ContaDigital.Agencia                        = Convert.ToString(pDrCli["CHDAGNR"]);
            cli.ContaDigital.Conta                          = Convert.ToString(pDrCli["CHDCONTA"]);
            cli.ContaDigital.DVConta                        = Convert.ToString(pDrCli["CHDCONTADV"]).ToUpper();

            cli.DadosConjuge.NomeConjuge                    = Convert.ToString(pDrCli["CHCONJNOME"]);
            cli.DadosConjuge.CPFConjuge                     = Convert.ToString(pDrCli["CHCONJCPF"]);
            cli.DadosConjuge.RGConjuge                      = Convert.ToString(pDrCli["CHCONJRG"]);
            // As in the CL mapping, the spouse date and income columns must be non-null for the
            // history row to map.
            cli.DadosConjuge.DataNascimentoConjuge          = Convert.ToDateTime(pDrCli["CHCONJDTNASC"]);
            cli.DadosConjuge.RendaConjuge                   = Convert.ToDouble(pDrCli["CHCONJRENDA"]);
            cli.DadosCliente.Email                          = Convert.ToString(pDrCli["CHEMAIL"]);
            cli.DadosCliente.RamoAtividade                  = Convert.ToString(pDrCli["CHRAMOATIV"]);
            cli.DadosCliente.TipoInstalacao                 = TiposConsig.ConverterTipoInstalacao(Convert.ToInt32(pDrCli["CHTIPOINST"]));

            // These audit values come from the history row itself, read with the same conversions
            // as the CL-prefixed columns.
            cli.DadosCliente.DadosCadastro.DataDeCadastro   = Convert.ToDateTime(pDrCli["CHDTCAD"]);
            cli.DadosCliente.DadosCadastro.UsuarioInclusao  = Convert.ToString(pDrCli["CHUSUCAD"]);
            cli.DadosCliente.DadosCadastro.DataDeAlteracao  = Convert.ToDateTime(pDrCli["CHDTALT"]);
            cli.DadosCliente.DadosCadastro.UsuarioAlteracao = Convert.ToString(pDrCli["CHUSUALT"]);

            return cli;
        }

        #endregion Funcoes Auxiliares
    }
}
