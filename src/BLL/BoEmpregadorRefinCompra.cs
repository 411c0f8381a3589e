using TELVOVIO.BPOConsig.DAL;
using TELVOVIO.BPOConsig.DML;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace TELVOVIO.BPOConsig.BLL
{
    /// <summary>
    /// Regra de Negócio referente ao objeto Empregador Refin/Compra
    /// </summary>
    public class BoEmpregadorRefinCompra
    {
        /// <summary>
        /// Inclui registros na tabela Empregador Refin/Compra
        /// </summary>
        /// <param name="pEmpregadorRefinCompraLista">Lista de Empregador Refin/Compra</param>
        /// <param name="pCodigoEmpregador">Código do Empregador</param>
        public void IncluirEmprRefinCompra(List<EmpregadorRefinCompra> pEmpregadorRefinCompraLista, Int32 pCodigoEmpregador)
        {
            #region Declaração de variáveis

            // The existing rules for the employer are deleted before the new list is written, so
            // the list passed in replaces them all. An empty list leaves the employer with no
            // rules, and nothing here wraps the delete and the inserts in one transaction.
            DispatcherRefinCompra dspRefinCompra = new DispatcherRefinCompra();    

            #endregion

            //Excluir os registros da Tabela Empregador Refin/Compra com o filtro do Código do Empregador
            dspRefinCompra.ExcluirEmprRefinCompra(pCodigoEmpregador);

            //Percorrer a lista de Empregador Refin/Compra
            foreach (EmpregadorRefinCompra refinCompra in pEmpregadorRefinCompraLista)
            {
                //Incluir o registro na Tabela Empregador Refin/Compra
                dspRefinCompra.IncluirEmprRefinCompra(pCodigoEmpregador,
                                                refinCompra.ValorFinanciadoInicial,
                                                refinCompra.ValorFinanciadoFinal,
                                                refinCompra.ValorTrocoMinimo,
                                                refinCompra.PercentualTrocoMinimo);
            }
        }

        /// <summary>
        /// Consulta a lista de Empregador Refin/Compra
        /// </summary>
        /// <param name="pCodigoEmpregador">Código do Empregador</param>
        /// <returns>Objeto lista de Empregador Refin/Compra</returns>
        public EmpregadorRefinCompraLista ConsultarEmprRefinCompra(Int32 pCodigoEmpregador)
        {
            //Declaração de variáveis
            DispatcherRefinCompra dspEmpregadorRefinCompra = new DispatcherRefinCompra();
            
            // Returns whatever the data layer gives back. The validation below treats both null
            // and an empty list as "no rules registered".
            return (dspEmpregadorRefinCompra.ConsultarEmprRefinCompra(pCodigoEmpregador));
        }

        /// <summary>
        /// Consulta a lista Empregador Refin/Compra e valida a regra da proposta
        /// </summary>
        /// <param name="pCodigoEmpregador">Código do Empregador</param>
        /// <param name="pVlrFinanciado">Valor Financiado</param>
        /// <param name="pVlrTroco">Valor Troco</param>
        /// <returns>True se os parametros estão de acordo com a regra cadastrada</returns>
        public Boolean ValidaRegraRefinCompraSimProp(Int32 pCodigoEmpregador,
                                                     double pVlrFinanciado,
                                                     double pVlrTroco)
        {
           // This only ever becomes true. Every failing path throws instead of returning false, so
           // callers must catch the exception rather than test the result.
           Boolean passouValidacao = false;

            //Consultar os registros da tabela Empregador Refin/Compra por Empregador
           EmpregadorRefinCompraLista listaRefinCompra = ConsultarEmprRefinCompra(pCodigoEmpregador);

           // Having no rules at all is an error here, not a pass. An employer must have at least
           // one Refin/Compra rule before any proposal can be validated.
           if (listaRefinCompra != null && listaRefinCompra.Count > 0)
           {
                //Consulta os registros que estão na faixa do valor financiado.
                var result = listaRefinCompra.Where(x => x.ValorFinanciadoInicial <= pVlrFinanciado
                                                      && x.ValorFinanciadoFinal >= pVlrFinanciado);

                //Consulta o valor do Troco e calcula o percentual do troco da proposta
                double percTrocoProposta = Math.Round(((pVlrTroco / pVlrFinanciado) * 100),2);

                // The financed-value range is inclusive at both ends, so a value equal to
                // ValorFinanciadoInicial or ValorFinanciadoFinal matches. Overlapping ranges may
                // match more than one rule.
                if (result != null && result.Count() > 0)
                {
                    //Consulta o percentual mínimo de troco cadastrado
                    var resultPercTrocoMinimo = result.Where(x => x.ValorTrocoMinimo <= pVlrTroco &&
                                                                  x.PercentualTrocoMinimo <= percTrocoProposta);

                    // The proposal passes if any rule in the matching range is met on both counts:
                    // the change amount is at least ValorTrocoMinimo and the change percentage is
                    // at least PercentualTrocoMinimo. For example, 500 of change on 10000 financed
                    // gives 5.00%, which meets a rule of minimum 300 and 4%.
                    if (resultPercTrocoMinimo != null && resultPercTrocoMinimo.Count() > 0)
                    {
                       passouValidacao = true;
                    }
                    else
                    {
                        // The message shows the proposal's own change amount and percentage under
                        // the "minimum" labels, not the registered minimums.
                        throw new Exception("Não existe regra de Refin/Compra cadastrada no Empregador para o valor de troco da proposta! Troco minímo: " + Convert.ToString(pVlrTroco) + " Perc. minímo: " + Convert.ToString(percTrocoProposta) + "%");
                    }
                }
                else
                {
                   // The change percentage above is computed before the range check, so this
                   // message can report it even when no range matched.
                   throw new Exception("Não existe regra de Refin/Compra cadastrada no Empregador para o valor financiado da proposta! Troco minímo: " + Convert.ToString(pVlrTroco) + " Perc. minímo: " + Convert.ToString(percTrocoProposta) + "%");
                }
           }
           else
           {
              // Reached when the lookup returns null or an empty list.
              throw new Exception("Favor cadastrar regras de Refin/Compra no Empregador!");
           }
            
            return passouValidacao;
        }
        /// <summary>
        /// Inclui registros na tabela Empregador Refin/Compra
        /// </summary>
        /// <param name="pCodigoEmpregador">Código do Empregador</param>
        /// <param name="pLista">Lista de Empregadores Mãe Refin</param>
        public void IncluirEmpregadoresRefinConsulta(Int32 pCodigoEmpregador, Empregadores pLista)
        {
            // The same replace-all pattern as the rules above: every linked employer is deleted
            // first, then each one in the list is inserted, with no enclosing transaction.
            DispatcherRefinCompra dspRefinCompra = new DispatcherRefinCompra();
            dspRefinCompra.ExcluirEmpregadoresRefinConsulta(pCodigoEmpregador);

            foreach (Empregador empr in pLista)
            {
                // Convert.ToInt32 throws if an employer's Codigo is not numeric. Rows deleted
                // before the failure are not restored.
                dspRefinCompra.IncluirEmpregadoresRefinConsulta(pCodigoEmpregador,
                                                        Convert.ToInt32(empr.Codigo));
            }
        }
        /// <summary>
        /// Consulta a lista de Empregador Refin/Compra
        /// </summary>
        /// <param name="pCodigoEmpregador">Código do Empregador</param>
        /// <returns>Objeto lista de Empregador Refin/Compra</returns>
        public Empregadores ConsultarEmpregadoresRefinConsulta(Int32 pCodigoEmpregador)
        {
            // Returns the linked employers exactly as the data layer provides them.
            return (new DispatcherRefinCompra().ConsultarEmpregadoresRefinConsulta(pCodigoEmpregador));
        }
    }
}
