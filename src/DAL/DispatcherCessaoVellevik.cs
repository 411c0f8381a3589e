using System;

using TELVOVIO.BPOConsig.DML;
using TELVOVIO.BPOPadrao;

namespace TELVOVIO.BPOConsig.DAL
{
    /// <summary>
    /// Records credit-assignment installment operations through a single insert procedure.
    /// </summary>
    internal class DispatcherCessaoVellevik : DispatcherBaseJD
    {
        #region Variáveis de Constante

        private const string PROC_CESSAO_VELLEVIK_INCLUIR = "JD_SP_CESSAO_VELLEVIK_INCLUIR";

        #endregion
        /// <summary>
        /// Método para Incluir Cessao Vellevik
        /// </summary>
        /// <param name="pCodigoRegistro">Código de registro cessao</param>
        /// <param name="pCodigoCliente">Código do cliente</param>
        /// <param name="pNumeroProposta">Número proposta</param>
        /// <param name="pNumeroContrato">Número contrato</param>
        /// <param name="pNumeroCessao">Número cessao</param>
        /// <param name="pCPF">CPF</param>
        /// <param name="pNumeroParcela">Número da parcela</param>
        /// <param name="pDataParcela">Data da parcela</param>
        /// <param name="pValorParcela">Valor da parcela</param>
        /// <param name="pSomaValorParcela">Soma do valor da parcela</param>
        public void IncluirOperacaoCessaoVellevik(string pCodigoRegistro, string pCodigoCliente, int pNumeroProposta,
            string pNumeroContrato, string pNumeroCessao, string pCPF, int pNumeroParcela, DateTime pDataParcela, double pValorParcela, double pSomaValorParcela )
        {
            // The record time comes from the application server's local clock, placed first to
            // match the procedure's parameter order; the amounts are passed as double, so they
            // carry binary floating-point rounding into the database.
            object[] lParam = new object[]
            {
                DateTime.Now,
                pCodigoRegistro,
                pCodigoCliente,
                pNumeroProposta,
                pNumeroContrato,
                pNumeroCessao,
                pCPF,
                pNumeroParcela,
                pDataParcela,
                pValorParcela,
                pSomaValorParcela
            };
            AcessoTabelasJD.ExecutarRequisicao(PROC_CESSAO_VELLEVIK_INCLUIR, ref lParam);
        }
    }
}
