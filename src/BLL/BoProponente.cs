/*
 * Registers and reads proposal applicants. IncluirProponente maps its arguments onto a new Cliente
 * and returns the dispatcher's integer result, and ConsultarProponente_Codigo forwards a lookup by
 * code.
 */
using System;
using TELVOVIO.BPOConsig.DML;

namespace TELVOVIO.BPOConsig.BLL
{
    public class BoProponente
    {
        public int IncluirProponente(int pCodigoCliente, string pNomeCliente, string pCPF, DateTime pDataNascimento, string pNumeroBeneficio, string pEmail, Telefones pTelefones, string pLoginCadastro)
        {
            DAL.DispatcherProponente wDispatcher = new DAL.DispatcherProponente();

            Cliente wCliente = new Cliente();

            wCliente.CodigoCliente = pCodigoCliente;
            // The name is upper-cased with the current culture, and a null name throws here.
            // DadosCliente, DadosEmpresa and DadosCadastro are written to directly, so they must
            // exist after new Cliente().
            wCliente.DadosCliente.NomeCliente = pNomeCliente.ToUpper();
            wCliente.DadosCliente.CPF = pCPF;
            wCliente.DadosCliente.DataNascimento = pDataNascimento;
            wCliente.DadosCliente.DadosEmpresa.NumeroBeneficio = pNumeroBeneficio;
            wCliente.DadosCliente.Email = pEmail;
            wCliente.DadosCliente.DadosCadastro.UsuarioInclusao = pLoginCadastro;
            wCliente.DadosCliente.Telefones = pTelefones;

            return wDispatcher.IncluirProponente(wCliente);
        }

        public Cliente ConsultarProponente_Codigo(int pCodigoProponente)
        {
            DAL.DispatcherProponente wDispatcher = new DAL.DispatcherProponente();

            return wDispatcher.ConsultarProponente_Codigo(pCodigoProponente);
        }
    }
}
