/*
 * Turns a QiTech simulation response into a Simulacao by selecting one disbursement option and
 * copying its dates, rates, amounts, fees and instalments into the result. If the response has no
 * data or no disbursement options, the returned Simulacao has only its Taxa and Cet objects
 * created. The chosen option is the one with the smallest disbursed_issue_amount. The two dates
 * are the minimum over all options, so they can come from a different option than the other
 * fields.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TELVOVIO.BPOConsig.DML;
using TELVOVIO.Modulos.DML.JDEnum;
using TELVOVIO.CalcOper.DML;
using TELVOVIO.Modulos.DML;


namespace TELVOVIO.BPOConsig.BLL
{
    public static class BoSimulacaoFGTSExtensions
    {
        /// <summary>
        /// Extension method, so a response can be converted by calling it on the response object.
        /// The caller always gets a new Simulacao instance, filled or not.
        /// </summary>
        public static Simulacao ToSimulacaoBKS(this QiTechResponseSimulacao pResponseSimulacao)
        {
            // Taxa and its Cet are created before the data check, so a caller can read Taxa.Cet
            // even when the response was empty.
            Simulacao sim = new Simulacao() { Taxa = new TaxaJuros() { Cet = new TaxaMesAno() } };

            if ((pResponseSimulacao.data != null) && (pResponseSimulacao.data.disbursement_options != null) && (pResponseSimulacao.data.disbursement_options.Count > 0))
            {
                // Sorting ascending makes element 0 the option with the lowest disbursed amount.
                // For options of 1000 and 800, the 800 option is picked. OrderBy is stable, so a
                // tie keeps the response order.
                List<QiTechResponseSimulacaoDataDisbursementOptions> lsqsda = pResponseSimulacao.data.disbursement_options.OrderBy(a => a.disbursed_issue_amount).ToList();
                // Both dates are minima across every option, not just the chosen one.
                // Convert.ToDateTime throws if any option's date string cannot be parsed.
                sim.DataBase=lsqsda.Min(a => Convert.ToDateTime(a.disbursement_date));
                sim.Vencimento1oData=lsqsda.Min(a => Convert.ToDateTime(a.first_due_date));
                QiTechResponseSimulacaoDataDisbursementOptions dio = lsqsda[0];
                // Term is the number of instalments of the chosen option.
                sim.Prazo = dio.installments.Count;
                // Last due date is counted as one month per instalment after the first due date;
                // with 12 instalments and a first due date of 10 March it gives 10 February of the
                // next year.
                sim.VencimentoUltimoData = sim.Vencimento1oData.AddMonths(dio.installments.Count - 1);
                // Rates arrive as fractions and are stored as percentages, so a cet of 0.0184
                // becomes 1.84. The CET values are not rounded, while the Cl and Ap rates below
                // are rounded to six decimals.
                sim.Taxa.Cet.Ano = dio.annual_cet * 100;
                sim.Taxa.Cet.Mes = dio.cet * 100;
                // Cl and Ap receive identical values, both taken from the response-level prefixed
                // interest rate rather than from the chosen option.
                sim.Taxa.Cl.Ano = Math.Round(pResponseSimulacao.data.prefixed_interest_rate.annual_rate * 100, 6);
                sim.Taxa.Cl.Mes = Math.Round(pResponseSimulacao.data.prefixed_interest_rate.monthly_rate * 100, 6);
                sim.Taxa.Ap.Ano = Math.Round(pResponseSimulacao.data.prefixed_interest_rate.annual_rate * 100, 6);
                sim.Taxa.Ap.Mes = Math.Round(pResponseSimulacao.data.prefixed_interest_rate.monthly_rate * 100, 6);
                // The principal is rounded to cents. ValorFinanciado keeps the unrounded disbursed
                // amount.
                sim.ValorPrincipal = Math.Round(dio.issue_amount, 2);
                sim.ValorFinanciado = dio.disbursed_issue_amount;

                // The net value prefers final_disbursement_amount when the response sends it, and
                // falls back to the disbursed issue amount otherwise.
                if (dio.final_disbursement_amount.HasValue)
                {
                    sim.ValorLiquido = Convert.ToDouble(dio.final_disbursement_amount);
                }
                else
                {
                    sim.ValorLiquido = Convert.ToDouble(dio.disbursed_issue_amount);
                }

                // Gross value is the issue amount plus the total prefixed interest, rounded to
                // cents. For example, 1000 + 250.456 gives 1250.46.
                sim.ValorBruto = Math.Round(dio.issue_amount + dio.total_pre_fixed_amount, 2);
                sim.ValorIOC = dio.iof_amount;
                sim.QuantidadeParcelas = dio.installments.Count;

                // The expense list is created even when there are no fees, so Despesas is never
                // null on a filled result.
                sim.Despesas = new Despesas();

                // Fee types "tac" and "ted_fee" become Original expenses and "insurance_premium"
                // becomes a Debito expense. Any other type is skipped. Every mapped fee is
                // financed and debited, and none is exempted.
                if (dio.contract_fees != null && dio.contract_fees.Count > 0)
                {
                    for (int j = 0; j < dio.contract_fees.Count; j++)
                    {
                        if ((dio.contract_fees[j].fee_type == "tac")||(dio.contract_fees[j].fee_type == "ted_fee"))
                        {
                            sim.Despesas.Add(new Despesa()
                            {
                                Valor = dio.contract_fees[j].fee_amount,
                                Isentar = false,
                                TipoCalculo = TipoCalculoDespesa.Original,
                                Financia = true,
                                Debita = true,
                            });
                        }
                        else if (dio.contract_fees[j].fee_type == "insurance_premium")
                        {
                            sim.Despesas.Add(new Despesa()
                            {
                                Valor = dio.contract_fees[j].fee_amount,
                                Isentar = false,
                                TipoCalculo = TipoCalculoDespesa.Debito,
                                Financia = true,
                                Debita = true,
                            });                        
                        }
                    }
                }

                // External fees use the same mapping, but "insurance_premium_qi" is also accepted
                // as an insurance (Debito) expense here.
                if (dio.external_contract_fees != null && dio.external_contract_fees.Count > 0)
                {
                    for (int j = 0; j < dio.external_contract_fees.Count; j++)
                    {
                        if (dio.external_contract_fees[j].fee_type == "tac" || dio.external_contract_fees[j].fee_type=="ted_fee")
                        {
                            sim.Despesas.Add(new Despesa()
                            {
                                Valor = dio.external_contract_fees[j].fee_amount,
                                Isentar = false,
                                TipoCalculo = TipoCalculoDespesa.Original,
                                Financia = true,
                                Debita = true,
                            });
                        }
                        else if (dio.external_contract_fees[j].fee_type == "insurance_premium" || dio.external_contract_fees[j].fee_type == "insurance_premium_qi")
                        {
                            sim.Despesas.Add(new Despesa()
                            {
                                Valor = dio.external_contract_fees[j].fee_amount,
                                Isentar = false,
                                TipoCalculo = TipoCalculoDespesa.Debito,
                                Financia = true,
                                Debita = true,
                            });
                        }
                    }
                }

                sim.Parcelas = new Parcelas();

                for (int i = 0; i < dio.installments.Count; i++)
                {
                    // The headline instalment value comes from the first instalment's total and is
                    // not rounded, unlike the per-instalment values below.
                    if (i == 0)
                    {
                        sim.ValorParcela = Convert.ToDouble(dio.installments[i].total_amount);
                    }
                    // Each instalment's values are rounded to cents. Datajuros1 is the chosen
                    // option's disbursement date for every instalment, and Datajuros2 is that
                    // instalment's own due date.
                    sim.Parcelas.Add(new Parcela()
                    {
                        Numero = Convert.ToInt32(dio.installments[i].installment_number),
                        DataVencimento = Convert.ToDateTime(dio.installments[i].due_date),
                        PrincipalParcela = Math.Round(dio.installments[i].principal_amortization_amount, 2),
                        JurosParcela = Math.Round(dio.installments[i].pre_fixed_amount, 2),
                        ValorParcela = Math.Round(dio.installments[i].total_amount, 2),
                        Datajuros1 = Convert.ToDateTime(dio.disbursement_date),
                        Datajuros2 = Convert.ToDateTime(dio.installments[i].due_date),
                    });
                }

                // The response's requester_key is kept as the authorisation code.
                sim.CodigoAutorizacao = pResponseSimulacao.data.requester_key;
            }

            return sim;
        }
    }
}
