using TELVOVIO.BPOConsig.DAL;
using TELVOVIO.BPOConsig.DML;
using TELVOVIO.BPOConsig.DML.Exceptions;
using static TELVOVIO.BPOConsig.DML.TiposConsig;
using TELVOVIO.BPOPadrao.Interfaces;
using TELVOVIO.Util.Tipos;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;

namespace TELVOVIO.BPOConsig.BLL
{
    /// <summary>
    /// Regra de Negócio referente a Esteira
    /// </summary>
    public class BoEsteira : IExtrairDadosCSV
    {
        /// <summary>
        /// Serviço para retornar os dados da Esteira
        /// </summary>
        /// <param name="pCodigoEsteira">Código da Esteira a ser retornada</param>
        /// <returns>Objeto Esteira</returns>
        public Esteira ConsultarEsteira(Int32 pCodigoEsteira)
        {
            DispatcherEsteira dspEsteira = new DispatcherEsteira();
            return dspEsteira.ConsultarEsteira(pCodigoEsteira);
        }

        /// <summary>
        /// Serviço para retornar dados das Esteiras cadastradas
        /// </summary>
        /// <returns>Objeto Esteiras com a lista das Esteiras</returns>
        public Esteiras ConsultarListaEsteiras()
        {
            DispatcherEsteira dspEsteira = new DispatcherEsteira();

            return dspEsteira.ConsultarListaEsteiras();

        }

        /// <summary>
        /// Serviço para incluir um registro de Esteira
        /// </summary>
        /// <param name="pEsteira">Esteira a incluir</param>
        /// <returns>ID gerado para a Esteira</returns>
        public Int32 IncluirEsteira(Esteira pEsteira)
        {
            DispatcherEsteira dspEsteira = new DispatcherEsteira();            
            return dspEsteira.IncluirEsteira(pEsteira);
        }

        /// <summary>
        /// The changed workflow (esteira) is passed to the data layer unchanged, with no validation
        /// here.
        /// </summary>
        public void AlterarEsteira(Esteira pEsteira)
        {
            DispatcherEsteira dspEsteira = new DispatcherEsteira();
            dspEsteira.AlterarEsteira(pEsteira);
        }

        /// <summary>
        /// Serviço para alterar a lista de atividades da esteira
        /// </summary>
        /// <param name="pCodigoEsteira">Código da esteira a alterar</param>
        /// <param name="pLoginUsuario">Usuario que está realizando a transação</param>
        /// <param name="pAtividadesEsteira">Lista de atividades da esteira</param>
        public void AtualizarAtividadesEsteira(Int32 pCodigoEsteira, string pLoginUsuario, AtividadesEsteira pAtividadesEsteira)
        {
            // The dispatcher is registered with the transactional dispatcher so that the delete
            // and the inserts below share one transaction.
            DispatcherEsteira dspEsteira = new DispatcherEsteira();
            DispatcherTransacionalJD dspTransacional = new DispatcherTransacionalJD();
            dspTransacional.AddDispatcher(dspEsteira);

            dspTransacional.BeginTrans();

            try
            {
                // Every activity is deleted first and the given list is then written in full.
                // Passing null therefore commits a workflow with no activities.
                dspEsteira.ExcluirAtividadesEsteira(pCodigoEsteira, pLoginUsuario);

                if (pAtividadesEsteira != null)
                    pAtividadesEsteira.ToList().ForEach(item => { dspEsteira.IncluirAtividadeEsteira(pCodigoEsteira, item); });

                // The commit happens only after every insert succeeds. Any failure rolls back the
                // delete as well.
                dspTransacional.Commit();
            }
            catch (Exception ex)
            {
                dspTransacional.Rollback();
                // The rethrow keeps only the message. The original exception type, stack trace and
                // inner exception are lost.
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Consulta a lista das Esteiras contendo paginação
        /// </summary>
        /// <param name="pCodigoEsteira">Código da Esteira</param>
        /// <param name="pNomeEsteira">Nome da Esteira</param>
        /// <param name="pStartRow">Linha inicial da paginação</param>
        /// <param name="pMaxRows">Quantidade de linhas a consultar</param>
        /// <returns>Objeto lista de Esteiras</returns>
        public Esteiras ConsultarEsteira_ListaPaginada(Int32 pCodigoEsteira, string pNomeEsteira, Int32 pStartRow, Int32 pMaxRows)
        {
            DispatcherEsteira dspEsteira = new DispatcherEsteira();
            return dspEsteira.ConsultarEsteira_ListaPaginada(pCodigoEsteira, pNomeEsteira, pStartRow, pMaxRows);
        }

        /// <summary>
        /// Retornar a quantidade de registros da pesquisa da Esteira
        /// </summary>
        /// <param name="pCodigoEsteira">Código da Esteira</param>
        /// <param name="pNomeEsteira">Nome da Esteira</param>
        /// <returns>Quantidade de registros na pesquisa</returns>
        public Int32 ConsultarEsteira_QtdListaPaginada(Int32 pCodigoEsteira, string pNomeEsteira)
        {
            DispatcherEsteira dspEsteira = new DispatcherEsteira();
            return dspEsteira.ConsultarEsteira_QtdListaPaginada(pCodigoEsteira, pNomeEsteira);
        }

        /// <summary>
        /// Consulta as Atividade de uma Esteira
        /// </summary>
        /// <param name="pCodigoEsteira">Código da Esteira</param>
        /// <returns>Lista de Atividades da Esteira</returns>
        public AtividadesEsteira ConsultarAtividadesEsteira(Int32 pCodigoEsteira)
        {
            DispatcherEsteira dspEsteira = new DispatcherEsteira();
            return dspEsteira.ConsultarAtividadesEsteira(pCodigoEsteira);
        }

        /// <summary>
        /// Consulta uma Atividade de uma Esteira
        /// </summary>
        /// <param name="pCodigoEsteira">Código da Esteira</param>
        /// <param name="pNumeroAtividade">Numero da Atividade</param>
        /// <returns>Atividade da Esteira</returns>
        public AtividadeEsteira ConsultarAtividadeEsteira(Int32 pCodigoEsteira, Int32 pNumeroAtividade)
        {
            DispatcherEsteira dspEsteira = new DispatcherEsteira();
            return dspEsteira.ConsultarAtividadeEsteira(pCodigoEsteira, pNumeroAtividade);
        }

        /// <summary>
        /// Returns the workflow activity the proposal is currently on. CriticarAcionamentoProposta
        /// treats null as "proposal not found".
        /// </summary>
        public AtividadeEsteira ConsultarAtividadeEsteiraProposta(Int32 pNumeroProposta)
        {
            DispatcherEsteira dspEsteira = new DispatcherEsteira();
            return dspEsteira.ConsultarAtividadeEsteiraProposta(pNumeroProposta);
        }

        /// <summary>
        /// Builds PlantUML text by following the approval path from pAtividadeInicial. It returns
        /// an empty string for a null or empty list, and it assumes every activity belongs to the
        /// workflow of the first one.
        /// </summary>
        public static string GerarDiagramaEsteira(List<AtividadeEsteira> atividades, int pAtividadeInicial = 1)
        {
            if (atividades == null || atividades.Count <= 0)
                return string.Empty;

            // A workflow that cannot be found only drops the title line. The diagram is still
            // generated.
            var Esteira = new BoEsteira().ConsultarEsteira(atividades[0].CodigoEsteira);

            StringBuilder diagrama = new StringBuilder();
            diagrama.AppendLine("@startuml");
            if (Esteira != null)
                diagrama.AppendLine("title " + Esteira.CodigoENomeEsteira);
            diagrama.AppendLine("start");

            var atividade = atividades.Find(a => a.NumeroAtividade == pAtividadeInicial);
            var visitadas = new HashSet<int>();

            // The walk stops when the next activity number is not in the list, because Find then
            // returns null, or when the path comes back to an activity already drawn.
            while (atividade != null && visitadas.Add(atividade.NumeroAtividade))
            {
                diagrama.AppendLine($":{atividade.NumeroAtividade} - {atividade.DescricaoAtividade};");

                if (atividade.ProcessoEsteira != EnuProcessoEsteira.Vazio)
                    diagrama.AppendLine($"-> {TiposConsig.ConverterDescricaoProcessoEsteira(atividade.ProcessoEsteira)};");

                // An activity with no approval action ends the path.
                if (atividade.AcaoProcessoEsteira == EnuAcaoProcessoEsteira.Vazio)
                    break;

                // AtividadeAPR takes priority. AtividadeAPRF is used only when AtividadeAPR is 0
                // or negative.
                var proximaAtividade = atividade.AtividadeAPR > 0 ? atividade.AtividadeAPR : atividade.AtividadeAPRF;

                // This stops a direct self-loop. A longer cycle, such as 1 to 2 and back to 1,
                // stops at the while.
                if (proximaAtividade == atividade.NumeroAtividade)
                    break;

                atividade = atividades.Find(a => a.NumeroAtividade == proximaAtividade);
            }

            diagrama.AppendLine("stop");
            diagrama.AppendLine("@enduml");

            return diagrama.ToString();
        }
        /// <summary>
        /// Checks whether a user may apply the given action to the proposal's current activity, and
        /// returns that activity. Any failed check throws.
        /// </summary>
        public AtividadeEsteira CriticarAcionamentoProposta(Int32 pNumeroProposta, TipoAcaoEsteira pTipoAcao, BPOAcesso.DML.Usuario pUsuario, Int32 pMotivoRecusa = 0)
        {
            AtividadeEsteira atividade = ConsultarAtividadeEsteiraProposta(pNumeroProposta) 
                ?? throw new MsgWarningException("Proposta não localizada");

            // Each action is checked against its own next-step setting: approve against
            // AcaoProcessoEsteira, pend against AcaoPenProcessoEsteira, reject against
            // AcaoRepProcessoEsteira.
            if (pTipoAcao == TipoAcaoEsteira.Aprovar && atividade.AcaoProcessoEsteira == EnuAcaoProcessoEsteira.Vazio ||
                pTipoAcao == TipoAcaoEsteira.Pendenciar && atividade.AcaoPenProcessoEsteira == EnuAcaoProcessoEsteira.Vazio ||
                pTipoAcao == TipoAcaoEsteira.Reprovar && atividade.AcaoRepProcessoEsteira == EnuAcaoProcessoEsteira.Vazio)
            {
                throw new MsgWarningException("Proposta Finalizada e não pode seguir esteira por este caminho!");
            }

            if (pTipoAcao == TipoAcaoEsteira.Pendenciar || pTipoAcao == TipoAcaoEsteira.Reprovar)
            {
                // Pending or rejecting needs a refusal reason. The default of 0 means none was
                // given.
                if (pMotivoRecusa == 0)
                    throw new MsgWarningException("Favor informar um Motivo de Recusa!");
            }

            if (atividade.ValidaFase)
            {
                // The phase is compared as a two-digit string, so phase 3 must appear as "03" in
                // the user's phase list.
                var numeroFase = atividade.NumeroFase.ToString().PadLeft(2, '0');
                // A user with no authority record (AlcadaUsuario null) acts on no phase.
                if ((pUsuario.AlcadaUsuario?.Fases.Length ?? 0) == 0 || !pUsuario.AlcadaUsuario.Fases.Contains(numeroFase))
                    throw new MsgWarningException("Usuário não pode atuar nesta fase da Esteira!");
            }

            // An approval with no next approval activity raises an error exception rather than a
            // warning.
            if (pTipoAcao == TipoAcaoEsteira.Aprovar && atividade.AtividadeAPR == 0)
                throw new MsgErroException($"Essa atividade não permite { pTipoAcao.ToDescription()}");
            return atividade;
        }
        /// <summary>
        /// Serviço que retorna um Dataset para ser utilizado em um componente de geração de CSV
        /// </summary>
        /// <param name="pLoginUsuario">Login do usuário para geração de arquivo</param>
        /// <returns>Um DataSet</returns>
        public DataSet GetDataSetToCSV(string pLoginUsuario)
        {
            DispatcherEsteira dspEsteira = new DispatcherEsteira();
            return dspEsteira.GetDataSetToCSV(pLoginUsuario);
        }
    }
}
