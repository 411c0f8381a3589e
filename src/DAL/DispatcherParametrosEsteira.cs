using TELVOVIO.BPOConsig.DML;
using System;
using System.Collections.Generic;
using System.Data;

namespace TELVOVIO.BPOConsig.DAL
{
    /// <summary>
    /// Data access for the rules that act on proposals left too long at a stage of an approval
    /// pipeline, and for the activities each rule covers.
    /// </summary>
    internal class DispatcherParametrosEsteira : DispatcherBaseJD
    {
        // Nova Base

        #region Parametros Esteira

        #region Sps

        /// <summary>
        /// Sp que retorna a lista de atividades de uma esteira da tabela PARAMETROS_ESTEIRA - V2
        /// </summary>
        private const String PROC_PARAMETROS_ESTEIRA_LISTA = "JD_SP_PARAMETROS_ESTEIRA_LISTA_V2";

        /// <summary>
        /// Sp que consulta a lista de atividades de uma esteira na tabela PARAMETROS_ESTEIRA - V2
        /// </summary>
        private const String PROC_PARAMETROS_ESTEIRA_CONSULTAR = "JD_SP_PARAMETROS_ESTEIRA_CONSULTAR_V2";

        /// <summary>
        /// Sp que inclui na PARAMETROS_ESTEIRA uma nova configuração relacionando a esteira as ações com a aplicação - V2
        /// </summary>
        private const String PROC_PARAMETROS_ESTEIRA_INCLUIR = "JD_SP_PARAMETROS_ESTEIRA_INCLUIR_V2";

        /// <summary>
        /// Sp que exclui na PARAMETROS_ESTEIRA uma configuração relacionando a esteira as ações com a aplicação - V1
        /// </summary>
        private const String PROC_PARAMETROS_ESTEIRA_EXCLUIR = "JD_SP_PARAMETROS_ESTEIRA_EXCLUIR";


        /// <summary>
        /// Sp que consulta a lista de atividades dentro de uma determinada parametrização
        /// </summary>
        private const String PROC_PARAMETROS_ESTEIRA_ATIVIDADES_CONSULTAR = "JD_SP_PARAMETROS_ESTEIRA_ATIVIDADES_CONSULTAR";

        /// <summary>
        /// Sp que inclui na PARAMETROS_ESTEIRA_ATIVIDADES uma nova configuração relacionando a esteira as ações com a aplicação
        /// </summary>
        private const String PROC_PARAMETROS_ESTEIRA_ATIVIDADES_INCLUIR = "JD_SP_PARAMETROS_ESTEIRA_ATIVIDADES_INCLUIR";

        /// <summary>
        /// Sp que retorna as propostas que foram abortadas pelas mudanças de atividade 
        /// nas esteiras de acordo com as regras cadastradas nos parametros esteira
        /// </summary>
        private const String PROC_PROPOSTAS_PARADAS_ESTEIRAS = "JD_SP_PROPOSTAS_PARADAS_ESTEIRAS_V3";

        #endregion

        //Métodos do DAO de Parâmetros de Esteira

        /// <summary>
        /// Método que inclui novos parametros em uma esteira, associando as atividades de uma esteira com as ações
        /// da aplicação
        /// </summary>
        /// <param name="pCodigoEsteira">Código da Esteira</param>
        /// <param name="pNomeRegra">Nome da Regra</param>
        /// <param name="pDiasAtividade">Quantidade de dias na Atividade</param>
        /// <param name="pUsuarioEsteira">Usuário que será responsável pelas propostas na esteira</param>
        /// <param name="pAcaoEsteira">Ação que será realizada na aplicação quando atingir o número de dias</param>
        /// <param name="pLoginCadastro">Login do usuario</param>
        public Int32 IncluirParametrosEsteira(Int32 pCodigoEsteira, String pNomeRegra, Int32 pDiasAtividade,
            String pUsuarioEsteira, TiposConsig.TipoAcaoEsteira pAcaoEsteira, String pLoginCadastro)
        {
            // The registration time comes from the application clock, not the database. The
            // trailing 0 is the output for the new rule's ID.
            Object[] comp = new Object[] { pCodigoEsteira, pNomeRegra, pDiasAtividade, pUsuarioEsteira,
                                           TiposConsig.ConverterTipoAcaoEsteira(pAcaoEsteira), pLoginCadastro, System.DateTime.Now, 0 };

            AcessoTabelasJD.ExecutarRequisicao(PROC_PARAMETROS_ESTEIRA_INCLUIR, ref comp);

            // This returns the rule ID that IncluirParametrosEsteiraAtividades expects as
            // pIDEsteira.
            return Convert.ToInt32(comp[comp.Length - 1]);
        }

        /// <summary>
        /// Método que exclui os parametros de uma esteira
        /// </summary>
        /// <param name="pIDEsteira">Id da Esteira</param>
        /// <param name="pLoginUsuario">Usuário realizando a exclusão</param>
        public void ExcluirParametrosEsteira(Int32 pIDEsteira, String pLoginUsuario)
        {
            // The deletion is recorded with the deleting login and the local current time.
            Object[] comp = new Object[] { pIDEsteira, pLoginUsuario, System.DateTime.Now };

            AcessoTabelasJD.ExecutarRequisicao(PROC_PARAMETROS_ESTEIRA_EXCLUIR, ref comp);
        }

        /// <summary>
        /// Método que inclui uma atividade  em uma esteira, associada aos parametros de ações
        /// da aplicação
        /// </summary>
        /// <param name="pIDEsteira">ID da Esteira</param>
        /// <param name="pNumeroAtividade">Número da Atividade</param>
        public void IncluirParametrosEsteiraAtividades(Int32 pIDEsteira, Int32 pNumeroAtividade)
        {
            // Each call adds one activity to the rule. Linking several activities takes one call
            // per activity.
            Object[] comp = new Object[] { pIDEsteira, pNumeroAtividade };

            AcessoTabelasJD.ExecutarRequisicao(PROC_PARAMETROS_ESTEIRA_ATIVIDADES_INCLUIR, ref comp);
        }

        /// <summary>
        /// Método que retorna os parametros de configuração de todas as esteiras.
        /// </summary>
        /// <returns>Retorna uma lista de parametros de esteiras</returns>
        public ParametrosEsteira ConsultarListaParametrosEsteira()
        {
            // This procedure takes no parameters, so an empty array is passed.
            Object[] comp = new Object[] { };

            var dsEsteiras = AcessoTabelasJD.ObterRegistros(PROC_PARAMETROS_ESTEIRA_LISTA, ref comp);

            // Unlike the operator and agency queries, this returns an empty collection, never
            // null, when there are no rules.
            ParametrosEsteira pServicos = new ParametrosEsteira();

            // This reads Tables[0] without checking that a table exists.
            foreach (DataRow dr in dsEsteiras.Tables[0].Rows)
            {
                pServicos.Add(ConverterDataSetEmParametroEsteira(dr));
            }

            return pServicos;
        }

        /// <summary>
        /// Método que retorna a parametrização de uma esteira específica
        /// </summary>
        /// <param name="pIDEsteira">Id da esteira</param>
        /// <returns>Retorna uma esteira específica</returns>
        public ParametroEsteira ConsultarParametroEsteira(Int32 pIDEsteira)
        {
            Object[] comp = new Object[] { pIDEsteira };

            var dsParametroEsteira = AcessoTabelasJD.ObterRegistros(PROC_PARAMETROS_ESTEIRA_CONSULTAR, ref comp);

            ParametroEsteira pParametros = null;

            // The activity list is loaded only when the rule exists, and a missing ID returns
            // null.
            if (dsParametroEsteira.Tables[0].Rows.Count > 0)
            {
                pParametros = ConverterDataSetEmParametroEsteira(dsParametroEsteira.Tables[0].Rows[0]);

                // This is a second database round trip, so the rule and its activities are not
                // read atomically.
                pParametros.AtividadesEsteira = ConsultarAtividadesParametroEsteira(pIDEsteira);
            }

            return pParametros;
        }

        /// <summary>
        /// Returns the raw DataSet of proposals the V3 procedure reports as stalled under the
        /// registered rules.
        /// </summary>
        public DataSet ConsultarPropostasParadasEsteiras()
        {
            Object[] comp = new Object[] { };

            return AcessoTabelasJD.ObterRegistros(PROC_PROPOSTAS_PARADAS_ESTEIRAS, ref comp);
        }

        /// <summary>
        /// Método que retorna as atividades de uma determinada parametrização
        /// </summary>
        /// <param name="pIDEsteira">Id da esteira</param>
        /// <returns>Lista com os números das atividades</returns>
        public List<Int32> ConsultarAtividadesParametroEsteira(Int32 pIDEsteira)
        {
            Object[] comp = new Object[] { pIDEsteira };

            var dsParametroEsteiraAtividades = AcessoTabelasJD.ObterRegistros(PROC_PARAMETROS_ESTEIRA_ATIVIDADES_CONSULTAR, ref comp);

            // The list stays empty when the rule has no activities.
            List<Int32> pListaAtividades = new List<int>();

            foreach (DataRow dr in dsParametroEsteiraAtividades.Tables[0].Rows)
            {
                pListaAtividades.Add(Convert.ToInt32(dr["EANRATIV"]));
            }

            return pListaAtividades;
        }

        /// <summary>
        /// Preenche o Domain dos parametros de Esteira com os dados 
        /// retornados do banco de dados
        /// </summary>
        /// <param name="dr">DataRow</param>
        /// <returns>ParametroEsteira</returns>
        private ParametroEsteira ConverterDataSetEmParametroEsteira(DataRow dr)
        {
            // AEACAO is text converted back to the action enum, the inverse of the conversion used
            // on insert.
            ParametroEsteira pParametro = new ParametroEsteira()
            {
                IDParametroEsteira = Convert.ToInt32(dr["AEIDEST"]),
                CodigoEsteira = Convert.ToInt32(dr["AECODEST"]),
                NomeEsteira = Convert.ToString(dr["EMNOMEEST"]),
                NomeRegra = Convert.ToString(dr["AENOMEREGRA"]),
                DiasNaAtividade = Convert.ToInt32(dr["AEDIASATV"]),
                LoginAcaoEsteira = Convert.ToString(dr["AEUSUEST"]),
                AcaoEsteira = TiposConsig.ConverterTipoAcaoEsteira(Convert.ToString(dr["AEACAO"])),
                DataDeCadastro = Convert.ToDateTime(dr["AEDTCAD"]),
            };
            return pParametro;
        }
        #endregion
    }
}
