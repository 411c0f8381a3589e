/*
 * Stores and looks up an employer's employee records, covering identity, address, mobile phone,
 * bank account, income and available margin, through three stored procedures. IncluirFuncionario
 * sends one employee per call. ExcluirFuncionarios passes only the employer code.
 * ConsultarFuncionario maps the first matching row with PreencherDataSetFuncionario. Every call
 * passes a positional array, so element order has to match each procedure's parameters.
 */
using TELVOVIO.BPOConsig.DML;
using TELVOVIO.Modulos;
using System;
using System.Data;

namespace TELVOVIO.BPOConsig.DAL
{
    internal class DispatcherEmpregadorFuncionarios : DispatcherBaseJD
    {
        // :: CONSTANTES ::

        #region "CONSTANTES"

        private const string PROC_EMPREGADOR_FUNCIONARIOS_INCLUIR = "JD_SP_EMPREGADOR_FUNCIONARIOS_INCLUIR";
        private const string PROC_EMPREGADOR_FUNCIONARIOS_EXCLUIR = "JD_SP_EMPREGADOR_FUNCIONARIOS_EXCLUIR";
        private const string PROC_EMPREGADOR_FUNCIONARIOS_CONSULTAR = "JD_SP_EMPREGADOR_FUNCIONARIOS_CONSULTAR";

        #endregion



        // :: FUNÇŐES PŰBLICAS ::

        #region "FUNÇŐES PŰBLICAS"

        public void IncluirFuncionario(int pIDArq, int pCodigoEmpregador, int pCodigoOrgao, string pCPF, string pMatricula, string pNome,
            DateTime pDataNascimento, string pCEP, string pLogradouro, string pLogradouroNR, string pComplemento, string pBairro,
            string pCidade, string pUF, string pDDDCEL, string pFoneCEL, string Banco, string pAgencia, string pConta,
            string pContaDV, double Renda, double MargemDisponivel)
        {
            // DateTime.Now goes first, ahead of pIDArq, and the 22 arguments follow in signature
            // order. Adding a field therefore means changing the signature, this array and the
            // procedure together.
            object[] oParam = new object[] {
                DateTime.Now,
                pIDArq,
                pCodigoEmpregador,
                pCodigoOrgao,
                pCPF,
                pMatricula,
                pNome,
                pDataNascimento,
                pCEP,
                pLogradouro,
                pLogradouroNR,
                pComplemento,
                pBairro,
                pCidade,
                pUF,
                pDDDCEL,
                pFoneCEL,
                Banco,
                pAgencia,
                pConta,
                pContaDV,
                Renda,
                MargemDisponivel
            };

            AcessoTabelasJD.ExecutarRequisicao(PROC_EMPREGADOR_FUNCIONARIOS_INCLUIR, ref oParam);
        }



        public void ExcluirFuncionarios(int pCodigoEmpregador)
        {
            // Only the employer code is sent, with no CodigoOrgao, CPF or Matricula to narrow the
            // call.
            object[] oParam = new object[] {
                pCodigoEmpregador
            };

            AcessoTabelasJD.ExecutarRequisicao(PROC_EMPREGADOR_FUNCIONARIOS_EXCLUIR, ref oParam);
        }



        public EmpregadorFuncionario ConsultarFuncionario(int pCodigoEmpregador, int pCodigoOrgao, string pCPF, string pMatricula)
        {
            object[] oParam = new object[] {
                pCodigoEmpregador,
                pCodigoOrgao,
                pCPF,
                pMatricula
            };

            DataSet ds = AcessoTabelasJD.ObterRegistros(PROC_EMPREGADOR_FUNCIONARIOS_CONSULTAR, ref oParam);

            EmpregadorFuncionario ef = null;

            // Returns null when no employee matches. If several rows match, only the first is
            // used.
            if (ds.Tables[0].Rows.Count > 0)
            {
                ef = PreencherDataSetFuncionario(ds.Tables[0].Rows[0]);
            }

            return ef;
        }

        #endregion



        // :: FUNÇŐES INTERNAS ::

        #region "FUNÇŐES INTERNAS"

        public EmpregadorFuncionario PreencherDataSetFuncionario(DataRow dr)
        {
            return new EmpregadorFuncionario
            {
                CodigoEmpregador = Convert.ToInt32(dr["EFCODEMPR"]),
                CodigoOrgao = Convert.ToInt32(dr["EFCODORGAO"]),
                CPF = Convert.ToString(dr["EFCPF"]),
                Matricula = Convert.ToString(dr["EFMATRICULA"]),
                Nome = Convert.ToString(dr["EFNOME"]),
                DataNascimento = Convert.ToDateTime(dr["EFDTNASC"]),
                CEP = Convert.ToString(dr["EFCEP"]),
                Logradouro = Convert.ToString(dr["EFEND"]),
                LogradouroNR = Convert.ToString(dr["EFNREND"]),
                Complemento = Convert.ToString(dr["EFCMPLTO"]),
                Bairro = Convert.ToString(dr["EFBAIRRO"]),
                Cidade = Convert.ToString(dr["EFCIDADE"]),
                UF = Convert.ToString(dr["EFUF"]),
                DDDCEL = Convert.ToString(dr["EFDDDCEL"]),
                FoneCEL = Convert.ToString(dr["EFFONECEL"]),
                Banco = Convert.ToString(dr["EFBANCO"]),
                Agencia = Convert.ToString(dr["EFAGENCIA"]),
                Conta = Convert.ToString(dr["EFCONTA"]),
                ContaDV = Convert.ToString(dr["EFCONTADV"]),
                Renda = Convert.ToDouble(dr["EFRENDA"]),
                MargemDisponivel = Convert.ToDouble(dr["EFMARGEMDISP"])
            };
        }

        #endregion
    }
}
