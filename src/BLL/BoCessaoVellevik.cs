/*
 * Passes one cessão installment row, with its proposal, contract, CPF and installment values, to
 * DispatcherCessaoVellevik for storage.
 */
using TELVOVIO.BPOConsig.DAL;
using TELVOVIO.Util;
using System;

namespace TELVOVIO.BPOConsig.BLL
{
    public class BoCessaoVellevik
    {
        /// <summary>
        /// Inclui os dados no Banco para criar os arquivos de cessão CSV
        /// </summary>
        public void IncluirOperacaoCessaoVellevik(String pCodigoRegistro, String pCodigoCliente, Int32 pNumeroProposta, String pNumeroContrato, String pNumeroCessao, String pCPF, Int32 pNumeroParcela, DateTime pDataParcela, Double pValorParcela, Double pSomaValorParcela)
        {
            DispatcherCessaoVellevik _dsp = new DispatcherCessaoVellevik();
            // pSomaValorParcela is taken from the caller as it is and is not computed from
            // pValorParcela here.
            _dsp.IncluirOperacaoCessaoVellevik(pCodigoRegistro, pCodigoCliente, pNumeroProposta, pNumeroContrato, pNumeroCessao, pCPF, pNumeroParcela, pDataParcela, pValorParcela, pSomaValorParcela);
        }
    }
}
