/*
 * Manages pipeline parameter rules. IncluirParametrosEsteira saves a rule and its linked
 * activities as one unit through DAL.DispatcherTransacionalJD, and the other methods are single
 * dispatcher calls. When an ID is given, the save path first removes the existing rule, then
 * inserts a fresh one and links the activity codes to the ID the insert returns.
 */
using System.Collections.Generic;
using System.Data;
using System;

namespace TELVOVIO.BPOConsig.BLL
{
    public class BoParametrosEsteira
    {
        public void IncluirParametrosEsteira(int pIDEsteira, int pCodigoEsteira, string pNomeRegra, int pDiasAtividade, string pUsuarioEsteira,
                                                DML.TiposConsig.TipoAcaoEsteira pAcaoEsteira, List<int> pAtividadesEsteira, string pLoginCadastro)
        {
            DAL.DispatcherParametrosEsteira wDispatcherParametro = new DAL.DispatcherParametrosEsteira();
            DAL.DispatcherTransacionalJD wDispatcherTransacional = new DAL.DispatcherTransacionalJD();

            // The parameter dispatcher is added to the transactional one before BeginTrans. The
            // exclusion, the insert and the activity links below all use that same instance.
            wDispatcherTransacional.AddDispatcher(wDispatcherParametro);
            wDispatcherTransacional.BeginTrans();

            try
            {
                // An ID of zero or less means a new rule, so nothing is excluded. A positive ID is
                // handled as an edit, done as a delete followed by a re-insert.
                if (pIDEsteira > 0)
                {
                    wDispatcherParametro.ExcluirParametrosEsteira(pIDEsteira, pLoginCadastro);
                }

                // pIDEsteira is overwritten with the ID returned by the insert, so the activities
                // below attach to the new row.
                pIDEsteira = wDispatcherParametro.IncluirParametrosEsteira(pCodigoEsteira, pNomeRegra, pDiasAtividade, pUsuarioEsteira, pAcaoEsteira, pLoginCadastro);

                foreach(int atividade in pAtividadesEsteira)
                {
                    wDispatcherParametro.IncluirParametrosEsteiraAtividades(pIDEsteira, atividade);
                }

                wDispatcherTransacional.Commit();
            }
            catch (Exception ex)
            {
                // Any failure triggers Rollback, including a null pAtividadesEsteira in the loop.
                // A plain Exception is then thrown carrying only the prefixed original message,
                // with no inner exception attached.
                wDispatcherTransacional.Rollback();
                throw new Exception("Erro no cadastro dos Parâmetros da Esteira: " + ex.Message);
            }
        }

        public void ExcluirParametrosEsteira(int pIDEsteira, string pLoginUsuario)
        {
            DAL.DispatcherParametrosEsteira wDispatcher = new DAL.DispatcherParametrosEsteira();

            wDispatcher.ExcluirParametrosEsteira(pIDEsteira, pLoginUsuario);
        }

        public DML.ParametrosEsteira ConsultarListaParametrosEsteira()
        {
            DAL.DispatcherParametrosEsteira wDispatcher = new DAL.DispatcherParametrosEsteira();

            return wDispatcher.ConsultarListaParametrosEsteira();
        }

        public DML.ParametroEsteira ConsultarParametroEsteira(int pIDEsteira)
        {
            DAL.DispatcherParametrosEsteira wDispatcher = new DAL.DispatcherParametrosEsteira();

            return wDispatcher.ConsultarParametroEsteira(pIDEsteira);
        }

        public List<int> ConsultarAtividadesParametroEsteira(int pIDEsteira)
        {
            DAL.DispatcherParametrosEsteira wDispatcher = new DAL.DispatcherParametrosEsteira();

            return wDispatcher.ConsultarAtividadesParametroEsteira(pIDEsteira);
        }

        public DataSet ConsultarPropostasParadasEsteiras()
        {
            DAL.DispatcherParametrosEsteira wDispatcher = new DAL.DispatcherParametrosEsteira();

            return wDispatcher.ConsultarPropostasParadasEsteiras();
        }
    }
}
