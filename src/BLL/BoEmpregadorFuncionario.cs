using TELVOVIO.BPOConsig.DAL;
using TELVOVIO.BPOConsig.DML;

namespace TELVOVIO.BPOConsig.BLL
{
    /// <summary>
    /// Business object for employees imported from employer files and for looking them up.
    /// </summary>
    public class BoEmpregadorFuncionario
    {
        /// <summary>
        /// Atualiza os dados do funcionário a partir do arquivo de importação.
        /// </summary>
        /// <param name="pIDArq"></param>
        /// <param name="pCodigoEmpregador"></param>
        /// <param name="pArquivoComplementar"></param>
        /// <param name="pListaFuncionarios"></param>
        public void IncluirFuncionarios(int pIDArq, int pCodigoEmpregador, bool pArquivoComplementar, EmpregadorFuncionarios pListaFuncionarios)
        {
            // No transaction is used here, so each delete and insert is applied as it runs. A
            // failure midway leaves the rows written up to that point.
            DispatcherEmpregadorFuncionarios dspFuncionario = new DispatcherEmpregadorFuncionarios();

            // Desliga os atuais
            if (!pArquivoComplementar)
                dspFuncionario.ExcluirFuncionarios(pCodigoEmpregador);

            // Every row is tagged with the import file ID and the given employer code, whatever
            // employer the source row came from.
            foreach (EmpregadorFuncionario item in pListaFuncionarios)
                dspFuncionario.IncluirFuncionario(pIDArq, pCodigoEmpregador, item.CodigoOrgao, item.CPF, item.Matricula, item.Nome,
                                                  item.DataNascimento, item.CEP, item.Logradouro, item.LogradouroNR, item.Complemento,
                                                  item.Bairro, item.Cidade, item.UF, item.DDDCEL, item.FoneCEL, item.Banco, item.Agencia, 
                                                  item.Conta, item.ContaDV, item.Renda, item.MargemDisponivel);
        }

        /// <summary>
        /// Consulta os dados do funcionário.
        /// </summary>
        /// <param name="pCodigoEmpregador"></param>
        /// <param name="pCodigoOrgao"></param>
        /// <param name="pCPF"></param>
        /// <param name="pMatricula"></param>
        /// <returns></returns>
        public EmpregadorFuncionario ConsultarFuncionario(int pCodigoEmpregador, int pCodigoOrgao, string pCPF, string pMatricula)
        {
            // The lookup combines employer, agency, CPF and registration number.
            DispatcherEmpregadorFuncionarios dspFuncionario = new DispatcherEmpregadorFuncionarios();
            return dspFuncionario.ConsultarFuncionario(pCodigoEmpregador, pCodigoOrgao, pCPF, pMatricula); 
        }
    }
}
