/*
 * Business-layer access to employer organs. Each public method creates a fresh DAL.DispatcherOrgao
 * and forwards to the dispatcher method of the same name, and the class has no fields, so no state
 * is carried between calls. The two write methods first copy their scalar arguments into a
 * DML.EmpregadorOrgao, while the query and status methods pass their arguments straight through.
 * No validation, trimming or case change happens here, so strings reach the dispatcher exactly as
 * given.
 */
using System;

namespace TELVOVIO.BPOConsig.BLL
{
    public class BoOrgao
    {
        /// <summary>
        /// Creates an organ under the employer pCodigoEmpregador and returns the integer that the
        /// dispatcher's IncluirOrgao yields. Codigo is not set on this path; only the employer link
        /// and the descriptive fields are filled.
        /// </summary>
        public int IncluirOrgao(int pCodigoEmpregador, string pNomeOrgao, string pCodigoExterno, string pCodigoAverbacao, string pCodigoExternoRetencao, string pCNPJ)
        {

            DAL.DispatcherOrgao wDispatcher = new DAL.DispatcherOrgao();
            DML.EmpregadorOrgao wOrgao = new TELVOVIO.BPOConsig.DML.EmpregadorOrgao();

            wOrgao.CodigoEmpregador = pCodigoEmpregador;
            wOrgao.NomeOrgao = pNomeOrgao;
            wOrgao.CodigoExterno = pCodigoExterno;
            wOrgao.CodigoAverbacao = pCodigoAverbacao;
            wOrgao.CodigoExternoRetencao = pCodigoExternoRetencao;
            wOrgao.CNPJ = pCNPJ;

            return wDispatcher.IncluirOrgao(wOrgao);
        }

        public void AlterarOrgao(int pCodigoOrgao, string pNomeOrgao, string pCodigoExterno, string pCodigoAverbacao, string pCodigoExternoRetencao, string pCNPJ)
        {
            DAL.DispatcherOrgao wDispatcher = new DAL.DispatcherOrgao();

            DML.EmpregadorOrgao wOrgao = new TELVOVIO.BPOConsig.DML.EmpregadorOrgao();

            // Codigo is a string on the model, so the integer key is converted here; for example,
            // 42 becomes "42". CodigoEmpregador is left unset on this path, unlike in
            // IncluirOrgao.
            wOrgao.Codigo = Convert.ToString(pCodigoOrgao);
            wOrgao.NomeOrgao = pNomeOrgao;
            wOrgao.CodigoExterno = pCodigoExterno;
            wOrgao.CodigoAverbacao = pCodigoAverbacao;
            wOrgao.CodigoExternoRetencao = pCodigoExternoRetencao;
            wOrgao.CNPJ = pCNPJ;

            wDispatcher.AlterarOrgao(wOrgao);
        }

        public DML.EmpregadorOrgaos ConsultarOrgao_ListaEmpregador(int pCodigoEmpregador, DML.TiposConsig.TipoSituacao pTipoSituacao)
        {
            DAL.DispatcherOrgao wDispatcher = new DAL.DispatcherOrgao();

            return wDispatcher.ConsultarOrgao_ListaEmpregador(pCodigoEmpregador, pTipoSituacao);
        }

        public DML.EmpregadorOrgao ConsultarOrgao(int pCodigoOrgao)
        {
            DAL.DispatcherOrgao wDispatcher = new DAL.DispatcherOrgao();

            return wDispatcher.ConsultarOrgao(pCodigoOrgao);
        }
        /// <summary>
        /// This lookup is scoped by employer and returns the collection type EmpregadorOrgaos. The
        /// retention-code lookup below takes no employer and returns a single EmpregadorOrgao.
        /// </summary>
        public DML.EmpregadorOrgaos ConsultarOrgao_CodigoExterno(int pCodigoEmpregador, string pCodigoExterno)
        {
            DAL.DispatcherOrgao wDispatcher = new DAL.DispatcherOrgao();

            return wDispatcher.ConsultarOrgao_CodigoExterno(pCodigoEmpregador, pCodigoExterno);
        }

        public DML.EmpregadorOrgao ConsultarOrgao_CodigoExternoRetencao(string pCodigoExternoRetencao)
        {
            DAL.DispatcherOrgao wDispatcher = new DAL.DispatcherOrgao();

            return wDispatcher.ConsultarOrgao_CodigoExternoRetencao(pCodigoExternoRetencao);
        }

        public void AlterarStatus(int pCodigoOrgao, DML.TiposConsig.TipoSituacao pStatus)
        {
            DAL.DispatcherOrgao wDispatcher = new DAL.DispatcherOrgao();

            wDispatcher.AlterarStatus(pCodigoOrgao, pStatus);
        }

        public string ConsultarDescricaoOrgao(int pCodigoOrgao)
        {
            DAL.DispatcherOrgao wDispatcher = new DAL.DispatcherOrgao();

            return wDispatcher.ConsultarDescricaoOrgao(pCodigoOrgao);
        }

    }
}
