using TELVOVIO.BPOConsig.DAL;
using TELVOVIO.BPOConsig.DML;
using static TELVOVIO.BPOConsig.DML.TiposConsig;
using System;

namespace TELVOVIO.BPOConsig.BLL
{
    /// <summary>
    /// Business object for assignment distributions and their rules. Only
    /// AtualizarDistribuicaoCessao groups its writes in a transaction.
    /// </summary>
    public class BoDistribuicaoCessao
    {
        /// <summary>
        /// Consultar uma distribuição de cessão.
        /// </summary>
        /// <param name="pIDDistribuicaoCessao">Identificador da distribuição de cessão.</param>
        /// <returns>Retorna o objeto do tipo DistribuicaoCessao caso exista.</returns>
        public DistribuicaoCessao ConsultarDistribuicaoCessao(int pIDDistribuicaoCessao)
        {
            DispatcherDistribuicaoCessao dsp = new DispatcherDistribuicaoCessao();
            return dsp.ConsultarDistribuicaoCessao(pIDDistribuicaoCessao);
        }

        /// <summary>
        /// Consultar a lista de distribuições de cessão pelos filtros.
        /// </summary>
        /// <param name="pIDDistribuicaoCessao">Id da Distribuição de cessão.</param>
        /// <param name="pNomeDistribuicaoCessao">Nome da distribuição (Like).</param>
        /// <param name="pStatus">Situação da distribuição.</param>
        /// <returns></returns>
        public DistribuicaoCessaoLista ConsultarDistribuicaoCessao_Lista(int pIDDistribuicaoCessao, string pNomeDistribuicaoCessao, DistribuicaoCessaoStatus pStatus)
        {
            DispatcherDistribuicaoCessao dsp = new DispatcherDistribuicaoCessao();
            return dsp.ConsultarDistribuicaoCessao_Lista(pIDDistribuicaoCessao, pNomeDistribuicaoCessao, pStatus);
        }

        /// <summary>
        /// Atualizar uma distribuição de cessão.
        /// </summary>
        /// <param name="pIDDistribuicaoCessao">Identificador da distribuição de cessão.</param>
        /// <param name="pNomeDistribuicaoCessao">Nome da distribuição de cessão.</param>
        /// <param name="pUsuario">Usuário que alterou.</param>
        /// <param name="pDistrCessDetalhes">Lista dos fatores e regras da distribuição.</param>
        /// <returns>Retorna o ID da distribuição de cessão.</returns>
        public int AtualizarDistribuicaoCessao(int pIDDistribuicaoCessao, string pNomeDistribuicaoCessao, string pUsuario, System.Collections.Generic.List<DistribuicaoCessaoDetalhes> pDistrCessDetalhes)
        {
            // The transactional dispatcher must own the distribution dispatcher before BeginTrans
            // so that every write below shares one transaction.
            DispatcherDistribuicaoCessao dspDistrCess = new DispatcherDistribuicaoCessao();
            DispatcherTransacionalJD dspTrans = new DispatcherTransacionalJD();
            dspTrans.AddDispatcher(dspDistrCess);

            dspTrans.BeginTrans();
            try
            {
                // An ID of zero or less means a new distribution. In that case the ID is replaced
                // by the one returned from the insert, so that value is returned to the caller.
                int IDDistribuicao = pIDDistribuicaoCessao;
                // For an existing distribution, the rules are replaced rather than merged. All
                // current details are deleted and then the whole list is reinserted.
                if (pIDDistribuicaoCessao > 0)
                {
                    // Atualiza o nome da distribuição.
                    dspDistrCess.AtualizarNomeDistribuicaoCessao(pIDDistribuicaoCessao, pNomeDistribuicaoCessao);

                    //Excluir as regras existentes.
                    dspDistrCess.ExcluirDistribuicaoCessaoDetalhes(pIDDistribuicaoCessao, pUsuario);
                }
                else
                {
                    // Inclui a distribuição de cessão.
                    IDDistribuicao = dspDistrCess.IncluirDistribuicaoCessao(pNomeDistribuicaoCessao);
                }

                // Percorrer a lista de itens e inclui.
                foreach (DistribuicaoCessaoDetalhes Itens in pDistrCessDetalhes)
                {
                    // Realiza a inclusão do item da lista.
                    dspDistrCess.AtualizarDistribuicaoCessao(IDDistribuicao, Itens);
                }

                // The rename, the delete and the inserts are committed together, so a failure in
                // any item leaves the previous rules in place.
                dspTrans.Commit();
                return IDDistribuicao;
            }
            catch (Exception ex)
            {
                // The rollback runs before the rethrow. The new exception carries only the
                // original message, so the original exception type and stack trace do not reach
                // the caller.
                dspTrans.Rollback();
                throw new Exception("Erro na atualização da Distribuição de Cessão: " + ex.Message);
            }
        }

        /// <summary>
        /// Alterar o status da distribuição de cessão.
        /// </summary>
        /// <param name="pIDDistribuicaoCessao">Identificador da distribuição de cessão.</param>
        /// <param name="pStatus">Status da distribuição.</param>
        public void AtualizarStatusDistribuicaoCessao(int pIDDistribuicaoCessao, DistribuicaoCessaoStatus pStatus)
        {
            // Runs outside any transaction, so the status change stands on its own.
            DispatcherDistribuicaoCessao dsp = new DispatcherDistribuicaoCessao();
            dsp.AtualizarStatusDistribuicaoCessao(pIDDistribuicaoCessao, pStatus);
        }

        /// <summary>
        /// Retornar os dados do Rebate e da Cessão a partir da recorrência, distribuição, cpf e codigo do empregador.
        /// </summary>
        /// <param name="pCPF">CPF</param>
        /// <param name="pCodEmpr">Código do Empregador</param>
        /// <param name="pIDDistribCess">ID da Distribuição de Cessão</param>
        /// <param name="pNrCessao">(Saída) Número da Cessão</param>
        /// <param name="pIDRebate">(Saída) ID do rebate.</param>
        public void RetornarRebateECessaoPorDiasRecorrencia(string pCPF, int pCodEmpr, int pIDDistribCess, ref string pNrCessao, ref int pIDRebate)
        {
            // The results come back through the ref parameters. Callers should read pNrCessao and
            // pIDRebate after the call rather than from a return value.
            DispatcherDistribuicaoCessao dsp = new DispatcherDistribuicaoCessao();
            dsp.RetornarRebateECessaoPorDiasRecorrencia(pCPF, pCodEmpr, pIDDistribCess, ref pNrCessao, ref pIDRebate);
        }
    }
}
