/*
 * Builds FGTS loan simulations. It turns a list of withdrawal periods into installments, builds
 * request payloads for the J17 and PEAK simulation APIs, and converts their responses into a
 * Simulacao. It can also run a local calculation through BoCalcPropEmpr. State is shared through
 * the instance properties. SaldoFGTS must be set with DefinirSaldoFGTS, and Empregador and Produto
 * loaded with CarregarParametros, before DefinirParcelasFGTS fills ParcelasFGTS and may clamp
 * Prazo; the request builders and SimularPropostaFGTS then read ParcelasFGTS and Prazo, while each
 * ToSimulacaoBKS overload replaces SimulacaoFGTS and fills its installments.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TELVOVIO.BPOBack.BLL;
using TELVOVIO.BPOBack.DML;
using TELVOVIO.BPOConsig.BLL;
using TELVOVIO.BPOConsig.DML;
using TELVOVIO.BPOConsig.DML.Exceptions;
using TELVOVIO.CalcOper.BLL;
using TELVOVIO.CalcOper.DML;
using TELVOVIO.Clientes;
using TELVOVIO.Modulos.DML.JDEnum;
using TELVOVIO.Util;
using TELVOVIO.Util.Tipos;
using Newtonsoft.Json;
using NLog;
using Matemati = TELVOVIO.Util.Matemati;


namespace TELVOVIO.BPOConsig.BLL
{
    /// <summary>
    /// Holds mutable state for a single simulation; most methods read properties that earlier calls
    /// must have set, so the call order matters.
    /// </summary>
    public class BoSimulacaoFGTS
    {
        public TELVOVIO.CalcOper.DML.Parcelas ParcelasFGTS { get; internal set; }
        public TELVOVIO.CalcOper.DML.Simulacao SimulacaoFGTS { get; set; }
        /// <summary>
        /// Set only through DefinirSaldoFGTS; DefinirParcelasFGTS iterates it directly, so it must
        /// not be null by then.
        /// </summary>
        public List<FuncaoFGTSRequestListaPeriodoSaque> SaldoFGTS { get; internal set; }
        public DML.Produto Produto { get; internal set; }
        public Empregador Empregador { get; internal set; }
        /// <summary>
        /// May be lowered by DefinirParcelasFGTS to the number of installments actually built.
        /// </summary>
        public int Prazo { get; internal set; }

        private readonly string _idTabela;
        private readonly string _codigoTabela;
        private readonly int _codigoProduto;
        private readonly int _codigoEmpregador;
        private readonly TiposConsig.TipoProposta _tipoProposta;
        /// <summary>
        /// Left at 0 by the second constructor, so the requested-value check in DefinirParcelasFGTS
        /// cannot fail for that path unless the period values sum below zero.
        /// </summary>
        private readonly double _valorSolicitado;

        #region Construtores

        //Construtor ao criar simulação para propostas internas
        public BoSimulacaoFGTS(int pCodigoProduto, string pIdTabela, string pCodigoTabela, TiposConsig.TipoProposta pTipoProposta, int pCodigoEmpregador, double pValorSolicitado, int pPrazo)
        {
            // Produto stays null here; CarregarParametros later loads it from _codigoProduto.
            _idTabela = pIdTabela;
            _codigoProduto = pCodigoProduto;
            _codigoTabela = pCodigoTabela;
            _tipoProposta = pTipoProposta;
            _codigoEmpregador = pCodigoEmpregador;
            _valorSolicitado = pValorSolicitado;
            Prazo = pPrazo;
        }

        //Construtor ao criar simulação para propostas OUTBASE e relatório de vencimentos
        public BoSimulacaoFGTS(DML.Produto pProduto, int pCodigoEmpregador, int pPrazo)
        {
            // Because Produto is already set, CarregarParametros will not query it again and only
            // loads the employer.
            Produto = pProduto;
            _codigoProduto = pProduto.CodigoProduto;
            _codigoEmpregador = pCodigoEmpregador;
            Prazo = pPrazo;
        }

        #endregion

        #region Métodos Gerais

        #region Parcelas e Prazos

        public void DefinirSaldoFGTS(List<FuncaoFGTSRequestListaPeriodoSaque> pSaldoFGTS)
        {
            // Stores the caller's list reference as is.
            SaldoFGTS = pSaldoFGTS;
        }

        /// <summary>
        /// Requires SaldoFGTS and Empregador to be set; rebuilds ParcelasFGTS from scratch on every
        /// call.
        /// </summary>
        public void DefinirParcelasFGTS()
        {
            var valorTotal = 0.0;
            var quantidadeParcela = 1;
            ParcelasFGTS = new Parcelas();

            foreach (var periodoSaque in SaldoFGTS)
            {
                var valor = periodoSaque.Valor;

                // For the two listed clients on the FGTS_QiTech layout, any period below the
                // employer minimum that is seen before an installment has been added aborts the
                // simulation. For example, with a minimum of 50, a first period of 40 throws.
                if ((Ambiente.SiglaCliente == Sigla.Clientes.RALTELOR
                    || Ambiente.SiglaCliente == Sigla.Clientes.DORNETOR)
                    && quantidadeParcela == 1
                    && valor < Empregador.ValorMinimoParcela
                    && Empregador.LayoutConsig == DML.TiposConsig.LayoutConsignacao.FGTS_QiTech)
                {
                    throw new AlertaSimulacaoException("Valor da primeira parcela não pode ser menor do que R$ {0}! Não será possível seguir com a simulação!",
                        Converter.FormataMonetario(Empregador.ValorMinimoParcela));
                }

                // Strictly greater: a period equal to the minimum is skipped. Kept periods are
                // numbered consecutively, so values 120, 30, 80 with a minimum of 50 give
                // installment 1 = 120 and installment 2 = 80.
                if (valor > Empregador.ValorMinimoParcela)
                {
                    ParcelasFGTS.Add(
                        new Parcela
                        {
                            Numero = quantidadeParcela,
                            DataVencimento = Convert.ToDateTime(periodoSaque.DataRepasse),
                            ValorParcela = valor
                        });
                    quantidadeParcela += 1;
                }

                // Skipped periods still count toward the total, so the 120, 30, 80 example yields
                // 230 available.
                valorTotal += valor;
            }

            if (Convert.ToDouble(_valorSolicitado) > valorTotal)
            {
                throw new AlertaSimulacaoException(string.Format("{0} não pode ser maior que Valor Disponível! Utilize a opção Valor Total Saque!", Ambiente.CaptionValorSolicitado));
            }

            // A Prazo of 0, or one larger than the installment count, becomes that count. For
            // example, Prazo 5 with 2 installments becomes 2.
            if (Prazo > ParcelasFGTS.Count || Prazo == 0)
            {
                Prazo = ParcelasFGTS.Count;
            }
        }

        #endregion

        #region Simulação/Responses

        public J17RequestSimulationFgts RetornaRequestCriarSimulacaoFGTS_J17(string pCPF, List<object> pRebates)
        {
            // Uses the Prazo current on the instance, which may already have been clamped by
            // DefinirParcelasFGTS.
            return RetornaRequestCriarSimulacaoFGTS_J17(pCPF, Prazo, pRebates);
        }

        /// <summary>
        /// Scans every entry and ignores anything that is not a QiTech rebate; if several TAC
        /// rebates exist, the last one wins, and null is returned when none match.
        /// </summary>
        public QiTechPropostaFinancialRebate RetornaRebateTCJ17(List<object> pRebates)
        {
            QiTechPropostaFinancialRebate rebateTcj17 = null;

            for (var i = 0; i < pRebates.Count; i++)
            {
                if (pRebates[i] is QiTechPropostaFinancialRebate
                    && ((QiTechPropostaFinancialRebate)pRebates[i]).fee_type == TiposConsig.QiTechRebateFeeType.Tac.ToDescription())
                {
                    rebateTcj17 = (QiTechPropostaFinancialRebate)pRebates[i];
                }
            }

            return rebateTcj17;
        }

        public J17RequestSimulationFgts RetornaRequestCriarSimulacaoFGTS_J17(string pCPF, int pPrazo, List<object> pRebates)
        {
            var tcj17 = RetornaRebateTCJ17(pRebates);
            // Product defaults apply unless a TAC rebate overrides them below. The value is scaled
            // by 100 and converted to int, so a ValorTC of 2.5 becomes 250.
            var amountTypeTcJ17 = Produto.TipoValorTC == TiposConsig.TipoValor.Fixo ? "monetary" : "percent";
            var amountTypeTcPropJ17 = Convert.ToInt32(Math.Round(Produto.ValorTC * 100, 2));

            // A matching rebate replaces both the type and the value taken from the product.
            if (tcj17 != null)
            {
                if (tcj17.amount_type == TiposConsig.QiTechRebateAmountType.Absolute.ToDescription())
                {
                    amountTypeTcJ17 = "monetary";
                }
                else
                {
                    amountTypeTcJ17 = "percent";
                }

                amountTypeTcPropJ17 = Convert.ToInt32(Math.Round(tcj17.amount * 100, 2));
            }

            // The date is the local current day, and the CPF keeps only its digits.
            var request = new J17RequestSimulationFgts
            {
                Cpf = Caracter.OnlyNr(pCPF),
                Date = DateTime.Now.ToString("yyyy-MM-dd"),
                Type = "VALOR_PARCELA",
                Installment = new List<J17RequestSimulationFgtsInstallment>(),
                Tc = new J17RequestOperationFgtsTC
                {
                    Type = amountTypeTcJ17,
                    Value = amountTypeTcPropJ17
                }
            };

            for (var i = 0; i < ParcelasFGTS.Count; i++)
            {
                // Only the first pPrazo installments are sent; pPrazo 3 with 5 installments sends
                // indices 0 to 2, and pPrazo 0 sends an empty list.
                if (pPrazo >= i + 1)
                {
                    var requestInstallment = new J17RequestSimulationFgtsInstallment
                    {
                        expirationDate = ParcelasFGTS[i].DataVencimento.ToString("yyyy-MM-dd"),
                        value = ParcelasFGTS[i].ValorParcela,
                        anticipateValue = ParcelasFGTS[i].ValorParcela
                    };

                    request.Installment.Add(requestInstallment);
                }
            }

            return request;
        }
        /// <summary>
        /// Unlike the J17 builder, this passes the CPF unchanged and ignores rebates, taking the
        /// fee only from Produto.ValorTC scaled by 100.
        /// </summary>
        public PeakRequestSimularOperacaoFgts RetornarRequestConsultaSaldoFgtsPeak(string pCPF, int pPrazo, double pTaxaCL)
        {
            var amountTypeTcVlrPeak = Convert.ToInt32(Math.Round(Produto.ValorTC * 100, 2));

            return new PeakRequestSimularOperacaoFgts
            {
                cpf = pCPF,
                periodQuantity = pPrazo,
                tac = amountTypeTcVlrPeak,
                taxa = pTaxaCL
            };
        }

        //Executa após pesquisa na API J17
        public Simulacao ToSimulacaoBKS(J17ResponseSimulationFgts pResponseSimulacao)
        {
            // Throws when the response is null or carries no data, before any state is touched.
            if (pResponseSimulacao == null)
                throw new ArgumentNullException(nameof(pResponseSimulacao), "Não houve retorno da simulação FGTS na J17.");
            if (pResponseSimulacao.data == null)
                throw new ArgumentNullException("Retorno simulação J17 vazio. RequestID: " + pResponseSimulacao.requestId);

            var j17DataSimulacao = pResponseSimulacao.data;
            var despesas = new Despesas();

            // Each component becomes an expense rounded to 2 decimals, financed and debited. The
            // two IOF codes listed are skipped, TAC is treated as a monetary value, and every
            // other code is marked as informed.
            foreach (var j17DespesasSimulacao in j17DataSimulacao.componentes)
            {
                if (j17DespesasSimulacao.codigo == "IOFAMORTIZACAO" || j17DespesasSimulacao.codigo == "IOFADICIONAL")
                    continue;

                var tipoDespesa = TipoCalculoDespesa.Informado;

                if (j17DespesasSimulacao.codigo == "TAC")
                    tipoDespesa = TipoCalculoDespesa.ValorMonetario;

                despesas.Add(
                    new Despesa
                    {
                        Valor = Math.Round(j17DespesasSimulacao.valor, 2),
                        Isentar = false,
                        TipoCalculo = tipoDespesa,
                        Financia = true,
                        Debita = true
                    });
            }

            // Argument order matters: financed and net both take valorMaximoEmprestimo, principal
            // takes valorEmissao, and gross, AP and CL rates are 0. The CET monthly and annual
            // rates come from the response, and the count is the number of payment flows. This
            // must run first because it replaces SimulacaoFGTS.
            PreencherResultadoSimulacao(
                Convert.ToDateTime(j17DataSimulacao.dataDesembolso), j17DataSimulacao.valorMaximoEmprestimo, j17DataSimulacao.valorIof, j17DataSimulacao.valorEmissao, 0, j17DataSimulacao.valorMaximoEmprestimo, 0, 0, j17DataSimulacao.cet, j17DataSimulacao.cetAnual, 0, 0, j17DataSimulacao.fluxoPagamentos.Count, despesas);

            var parcela = 1;
            var saldoBruto = 0.0;
            var saldoPrincipal = 0.0;

            // Starts a fresh installment list on the object just created by
            // PreencherResultadoSimulacao.
            SimulacaoFGTS.Parcelas = new Parcelas();

            foreach (var j17FluxoPagamentoSimulacao in j17DataSimulacao.fluxoPagamentos)
            {
                // Totals add unrounded values, while the stored installments are rounded, so the
                // totals may differ slightly from the sum of the installments.
                saldoBruto += j17FluxoPagamentoSimulacao.valorTotalParcela;
                saldoPrincipal += j17FluxoPagamentoSimulacao.valorPrincipalMaximo;

                SimulacaoFGTS.Parcelas.Add(
                    new Parcela
                    {
                        Numero = parcela,
                        DataVencimento = Convert.ToDateTime(j17FluxoPagamentoSimulacao.dataParcela),
                        PrincipalParcela = Math.Round(j17FluxoPagamentoSimulacao.valorAmortizacao, 2),
                        JurosParcela = Math.Round(j17FluxoPagamentoSimulacao.valorJuros, 2),
                        ValorParcela = Math.Round(j17FluxoPagamentoSimulacao.valorTotalParcela, 2)
                    });

                // The headline installment value comes from the first flow only.
                if (parcela == 1)
                    SimulacaoFGTS.ValorParcela = Math.Round(j17FluxoPagamentoSimulacao.valorTotalParcela, 2);

                parcela++;
            }

            // Overwrites the 0 gross value passed to PreencherResultadoSimulacao.
            SimulacaoFGTS.ValorBruto = saldoBruto;
            SimulacaoFGTS.ValorPrincipal = saldoPrincipal;
            // After the loop, parcela is one more than the number of installments.
            SimulacaoFGTS.Prazo = parcela - 1;

            return SimulacaoFGTS;
        }

        public Simulacao ToSimulacaoBKS(PeakResponseConsultarFgts pResponseSimulacao)
        {
            // Also rejects a response whose simulacao part is null.
            if (pResponseSimulacao == null || pResponseSimulacao.simulacao == null)
                throw new ArgumentNullException(nameof(pResponseSimulacao), "Não houve retorno da simulação FGTS na PEAK.");

            var peakDataSimulacao = pResponseSimulacao.simulacao;
            var despesas = new Despesas();

            // Uses data_criacao as the base date, vlr_liquido as both financed and net, and
            // vlr_principal as principal. There are no CET or other rates and no expenses, and the
            // count is 0 when the installment list is null.
            PreencherResultadoSimulacao(
                Convert.ToDateTime(pResponseSimulacao.data_criacao), peakDataSimulacao.vlr_liquido, peakDataSimulacao.vlr_total_iof, peakDataSimulacao.vlr_principal, 0, peakDataSimulacao.vlr_liquido, 0, 0, 0, 0, 0, 0, peakDataSimulacao.simulacao_parcelas?.Count ?? 0, despesas);

            var parcela = 1;
            var saldoBruto = 0.0;
            var saldoPrincipal = 0.0;

            SimulacaoFGTS.Parcelas = new Parcelas();

            // With a null list, Parcelas stays empty and ValorBruto, ValorPrincipal and Prazo all
            // end at 0.
            if (peakDataSimulacao.simulacao_parcelas != null)
            {
                foreach (var peakFluxoPagamentoSimulacao in peakDataSimulacao.simulacao_parcelas)
                {
                    // As in the J17 conversion, the gross total adds up the installment values.
                    saldoBruto += peakFluxoPagamentoSimulacao.vlr_repasse;
                    saldoPrincipal += peakFluxoPagamentoSimulacao.valor_principal;

                    SimulacaoFGTS.Parcelas.Add(
                        new Parcela
                        {
                            Numero = parcela,
                            DataVencimento = Convert.ToDateTime(peakFluxoPagamentoSimulacao.dt_vencimento),
                            PrincipalParcela = Math.Round(peakFluxoPagamentoSimulacao.valor_principal, 2),
                            JurosParcela = Math.Round(peakFluxoPagamentoSimulacao.vlr_juros, 2),
                            ValorParcela = Math.Round(peakFluxoPagamentoSimulacao.vlr_repasse, 2)
                        });

                    if (parcela == 1)
                        SimulacaoFGTS.ValorParcela = Math.Round(peakFluxoPagamentoSimulacao.vlr_repasse, 2);

                    parcela++;
                }
            }

            SimulacaoFGTS.ValorBruto = saldoBruto;
            SimulacaoFGTS.ValorPrincipal = saldoPrincipal;
            // Same counter as the J17 conversion: Prazo is the installment count.
            SimulacaoFGTS.Prazo = parcela - 1;

            return SimulacaoFGTS;
        }

        /// <summary>
        /// Creates a new Simulacao and replaces SimulacaoFGTS, so anything assigned earlier through
        /// its public setter is discarded; pDespesas defaults to null.
        /// </summary>
        private void PreencherResultadoSimulacao(DateTime pDataBase, double pValorFinanciado, double pValorIOF, double pValorPrincipal, double pValorBruto,
            double pValorLiquido, double pTaxaApMes, double pTaxaApAno, double pTaxaCetMes, double pTaxaCetAno, double pTaxaClMes,
            double pTaxaClAno, int pPrazo, Despesas pDespesas = null)
        {
            var resultadoSimulacaoFGTS = new Simulacao()
            {
                DataBase = pDataBase,
                ValorFinanciado = pValorFinanciado,
                ValorIOC = pValorIOF,
                ValorPrincipal = pValorPrincipal,
                ValorBruto = pValorBruto,
                ValorLiquido = pValorLiquido,
                Taxa = new TaxaJuros
                {
                    Ap = new Modulos.DML.TaxaMesAno
                    {
                        Ano = pTaxaApAno,
                        Mes = pTaxaApMes
                    },
                    Cet = new Modulos.DML.TaxaMesAno
                    {
                        Ano = pTaxaCetAno,
                        Mes = pTaxaCetMes
                    },
                    Cl = new Modulos.DML.TaxaMesAno
                    {
                        Ano = pTaxaClAno,
                        Mes = pTaxaClMes
                    }
                },
                QuantidadeParcelas = pPrazo,
                Despesas = pDespesas
            };

            SimulacaoFGTS = resultadoSimulacaoFGTS;
        }

        #endregion

        #endregion

        #region Calcular Simulação Manual

        /// <summary>
        /// Must run before DefinirParcelasFGTS and SimularPropostaFGTS. Produto is only fetched
        /// when missing, but Empregador is fetched on every call.
        /// </summary>
        public void CarregarParametros()
        {
            if (Produto == null)
                Produto = new BoProduto().ConsultarProduto(_codigoProduto);

            Empregador = new BoEmpregador().ConsultarEmpregador(_codigoEmpregador);
        }

        /// <summary>
        /// Builds a one-rate rule and financing conditions from ParcelasFGTS, then delegates to
        /// BoCalcPropEmpr targeting present value. A pValorSolicitado of 0 uses every installment
        /// as is.
        /// </summary>
        public Simulacao SimularPropostaFGTS(double pTaxaCliente, double pValorSolicitado)
        {
            var BLL = new BoCalcPropEmpr();
            var tipoIOC = Modulos.DML.TipoIOC.SemIOC;
            var metodoCalculo = TiposMetodoParaCalculo.Exponencial;

            // Only Decreto2219 maps through; every other product IOC type leaves SemIOC.
            if (Produto.TipoIOC == TiposConsig.TipoIOC.Decreto2219)
                tipoIOC = Modulos.DML.TipoIOC.Decreto2219;

            var produto = new CalcOper.DML.Produto
            {
                Condicoes = new ProdutoCondicoes { MoraTipo = TiposMoraProduto.Normal }
            };

            var regra = new Regra();

            // Both Financia and Debita follow the product's FinanciaIOC flag.
            regra.TaxaPrazos.Iof = new RegraIOF
            {
                IocRegra = new IOC
                {
                    Financia = Produto.FinanciaIOC,
                    Debita = Produto.FinanciaIOC,
                    TipoIOC = tipoIOC,
                    Valor = 0
                },
                Tipo = tipoIOC
            };
            regra.TaxaPrazos.MetodoCalculo = metodoCalculo;
            regra.TaxaPrazos.Vencimento.PeriodicidadeVencimento = TiposPeriodicidadeVencimento.Mensal;
            regra.TaxaPrazos.Vencimento.NumeroDecimais = 9;
            // A single band covers installments 1 to 99, with the client rate as both bounds of
            // the rate range.
            regra.TaxaPrazos.Taxas.Add(
                new TaxaRegra
                {
                    FaixaParcela = new FaixaParcelas { new FaixaParcela { Inicial = 1, Final = 99 } },
                    FaixaTaxas = new FaixaTaxas { new FaixaTaxa { Inicial = pTaxaCliente, Final = pTaxaCliente } },
                    TaxaTabelao = pTaxaCliente
                }
            );
            regra.TaxaPrazos.Taxas.FaixasValidade.Add(
                new TaxasPorValidade
                {
                    new TaxaPorValidade
                    {
                        FaixaTaxa = "0,01-10,00",
                        Validade = Convert.ToDateTime("02/02/2079"),
                        Taxa = pTaxaCliente
                    }
                }
            );
            regra.TaxaPrazos.Vencimento.CalculoParaVencimento = TiposCalculoParaVencimento.DiaFixo;
            // Employer days are narrowed to byte and the grace range to short, so values must fit
            // those types.
            regra.TaxaPrazos.Vencimento.DiaDebito = (byte)Empregador.DiaVencimento;
            regra.TaxaPrazos.Vencimento.FechamentoFolha = new ParametroFechamentoFolha
            {
                FechamentoFolha = TiposFechamentoFolha.Fixo,
                DiaFechamentoFixoFolha = (byte)Empregador.DiaCorte
            };
            regra.TaxaPrazos.Vencimento.DuDcFechamento = "DC";
            regra.TaxaPrazos.Vencimento.FaixaCarenciaFolhaPagamento = new FaixasCarencia
            {
                new FaixaCarencia { Inicial = (short)Empregador.FaixaDeCarencia, Final = (short)Empregador.FaixaDeCarencia }
            };

            var cliente = new Cliente();
            var condicoesFinanciamento = new CondicoesFinanciamento();
            var vencimentoMaisAntigo = DateTime.Now.Date;
            var vencimentoMaisNovo = DateTime.Now.Date;

            // Takes the due dates of the first and last installments in list order; with no
            // installments, both stay as today.
            for (int i = 0; i < ParcelasFGTS.Count; i++)
            {
                if (i == 0)
                    vencimentoMaisAntigo = ParcelasFGTS[i].DataVencimento;

                if (i == ParcelasFGTS.Count - 1)
                    vencimentoMaisNovo = ParcelasFGTS[i].DataVencimento;
            }

            // The base date is the next business day from today, and the grace period is the whole
            // number of days from it to the first due date. For example, a first due date 40 days
            // after the base date gives 40.
            condicoesFinanciamento.DataBase = DiaUtil.ProximoDiaUtil(DateTime.Now.Date);
            condicoesFinanciamento.Vencimento1oTipo = Tipo1oVencimento.Data;
            condicoesFinanciamento.Vencimento1oData = vencimentoMaisAntigo;
            condicoesFinanciamento.VencimentoUltimoData = vencimentoMaisNovo;
            condicoesFinanciamento.QuantidadeParcelas = Prazo;
            condicoesFinanciamento.ValorParcela = 0;
            condicoesFinanciamento.ValorFinanciado = 0;
            condicoesFinanciamento.TaxaCliente = pTaxaCliente;
            condicoesFinanciamento.Carencia = Convert.ToInt32(condicoesFinanciamento.Vencimento1oData.Subtract(condicoesFinanciamento.DataBase).TotalDays);
            condicoesFinanciamento.TipoFluxoParcela = TipoFluxoLeasing.Customizado;

            if (pValorSolicitado == 0)
            {
                condicoesFinanciamento.FluxoParcelas = ParcelasFGTS;
            }
            else
            {
                var parcelasPossiveis = new Parcelas();
                var arrayValorParcelas = new double[ParcelasFGTS.Count];
                var quantidadeParcelas = 0;

                // Computes each installment's present value and stops at the first one that makes
                // the cumulative sum exceed the requested amount.
                for (var i = 0; i < ParcelasFGTS.Count; i++)
                {
                    //Cálculo do PV, passar PMT para trazer o valor principal financiado
                    arrayValorParcelas[i] = Matemati.L_Round(ParcelasFGTS[i].ValorParcela /
                        Matemati.L_Fin(pTaxaCliente, Matemati.TpRetFin.TppmtPv, TpJrSC.Composto,
                            Matemati.TpRetFin.PMT, ((ParcelasFGTS[i].DataVencimento.Subtract(condicoesFinanciamento.DataBase).TotalDays) / 30)), 2);

                    quantidadeParcelas += 1;

                    // The excess is removed from the current present value and converted back into
                    // an installment amount. For example, PVs 100 and 90 with 150 requested give
                    // an excess of 40, so the second PV becomes 50 and its installment is
                    // recomputed from 50.
                    if (arrayValorParcelas.Sum() > pValorSolicitado)
                    {
						double diferenca = Math.Round(arrayValorParcelas.Sum() - pValorSolicitado, 2);
						arrayValorParcelas[i] = Math.Round(arrayValorParcelas[i] - diferenca, 2);
                        var primeiraParcelaPossivel = Matemati.L_Round(arrayValorParcelas[i] *
                            Matemati.L_Fin(pTaxaCliente, Matemati.TpRetFin.TppmtPv, TpJrSC.Composto,
                                Matemati.TpRetFin.PMT, ((ParcelasFGTS[i].DataVencimento.Subtract(condicoesFinanciamento.DataBase).TotalDays) / 30)), 2);

                        // Writes into the shared ParcelasFGTS item, so later calls see the reduced
                        // value.
                        ParcelasFGTS[i].ValorParcela = primeiraParcelaPossivel;
                        break;
                    }
                }

                // Keeps only installments with a positive value up to the stopping point. For
                // example, if the earlier PVs already equal the request exactly, the next one
                // drops to 0 and is excluded.
                for (var i = 0; i < quantidadeParcelas; i++)
                {
                    if (ParcelasFGTS[i].ValorParcela > 0)
                        parcelasPossiveis.Add(ParcelasFGTS[i]);
                }

                condicoesFinanciamento.FluxoParcelas = parcelasPossiveis;
                // Replaces the Prazo-based count set earlier with the number of installments
                // actually kept.
                condicoesFinanciamento.QuantidadeParcelas = parcelasPossiveis.Count;
            }

            var politicaDespesa = new PoliticaDespesa();
            var origensAuxiliares = new OrigensAuxiliares();
            var liberacoes = new Liberacoes();

            return BLL.Calcular(ValorMeta.VP, produto, regra, cliente, condicoesFinanciamento, politicaDespesa, origensAuxiliares, liberacoes, TiposCalculoTxCetAm.Exponencial);
        }

        #endregion
    }
}
