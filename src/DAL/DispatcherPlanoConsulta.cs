/*
 * Manages consultation plans, each plan's per-source quota lines and the promotoras linked to
 * plans, all through stored procedures. Write methods send positional arrays. Those that return
 * values put placeholders at the end of the array, and after the call the code reads those slots
 * back, counting from the array's end. Read methods turn each row of the first result table into
 * collection items. They decode source and method codes with the int overloads of the same
 * conversion helpers that encode them on insert. ValidarPlano checks whether a promotora and loja
 * may run a given kind of consultation and turns the procedure's status codes into exceptions.
 */
using System;
using System.Data;
using TELVOVIO.BPOBack.DML;
using TELVOVIO.BPOConsig.DML;
using TELVOVIO.Util;
using static TELVOVIO.BPOBack.DML.TiposBack;

namespace TELVOVIO.BPOConsig.DAL
{
    /// <summary>
    /// Plans, detail lines and promotora links are each changed by separate calls. A caller
    /// typically gets a plan code from IncluirPlanoConsulta first and then passes it to
    /// IncluirDetalhePlanoConsulta or AlterarPlanoNaPromotora.
    /// </summary>
    internal class DispatcherPlanoConsulta : DispatcherBaseJD
    {
        const string PROC_PLANOCONSULTA_LISTA = "JD_SP_PLANOCONSULTA_LISTA";
        const string PROC_PLANOCONSULTA_DETALHES_CONSULTA = "JD_SP_PLANOCONSULTA_DETALHES_CONSULTA";
        const string PROC_PLANOCONSULTA_INCLUIR = "JD_SP_PLANOCONSULTA_INCLUIR";
        const string PROC_PLANOCONSULTA_ALTERAR = "JD_SP_PLANOCONSULTA_ALTERAR";
        const string PROC_PLANOCONSULTA_DETALHE_INCLUIR = "JD_SP_PLANOCONSULTA_DETALHES_INCLUIR";
        const string PROC_PLANOCONSULTA_DETALHE_EXCLUIR = "JD_SP_PLANOCONSULTA_DETALHES_EXCLUIR";
        const string PROC_PLANOCONSULTA_PROMOTORA_ALTERAR = "JD_SP_PLANOCONSULTA_PROMOTORA_ALTERAR";
        const string PROC_PLANOCONSULTA_PROMOTORA_EXCLUIR = "JD_SP_PLANOCONSULTA_PROMOTORA_EXCLUIR";
        const string PROC_PLANOCONSULTA_PROMOTORA_LISTA = "JD_SP_PLANOCONSULTA_PROMOTORA_LISTA";
        const string PROC_PLANOCONSULTA_VALIDAR = "JD_SP_PLANOCONSULTA_VALIDAR";
        const string PROC_PLANOCONSULTA_SALDO = "JD_SP_PLANOCONSULTA_SALDO";

        public int IncluirPlanoConsulta(string pNomePlano, string pTipoPlano)
        {
            // The trailing 0 is only a placeholder that the procedure overwrites.
            object[] lParametros = new object[]
            {
                pNomePlano,
                pTipoPlano,
                0
            };

            AcessoTabelasJD.ExecutarRequisicao(PROC_PLANOCONSULTA_INCLUIR, ref lParametros);

            // Reads slot 2 (Length - 1 of a three-element array) as the new plan's code.
            return Convert.ToInt32(lParametros[lParametros.Length - 1]);
        }

        public int AlterarPlanoConsulta(int pCodigoPlano, string pNomePlano, string pTipoPlano, int pControleVersao)
        {
            // pControleVersao is passed along with the new name and type. The trailing 0 is again
            // a slot for the procedure's output.
            object[] lParametros = new object[]
            {
                pCodigoPlano,
                pNomePlano,
                pTipoPlano,
                pControleVersao,
                0
            };

            AcessoTabelasJD.ExecutarRequisicao(PROC_PLANOCONSULTA_ALTERAR, ref lParametros);

            // Returns whatever the procedure left in slot 4 without interpreting it.
            return Convert.ToInt32(lParametros[lParametros.Length - 1]);
        }

        public void IncluirDetalhePlanoConsulta(int pCodigoPlano, int pNrSeq,
            TipoConsultaFonte pTipoFonte, MetodoConsultaFonte pMetodo, int pQtd, int pQtdAdic, double pValorUnitario)
        {
            // The enums are encoded with ConverterTipoConsultaFonte and
            // ConverterMetodoConsultaFonte, whose int overloads decode the stored values in
            // ConsultarDetalhesPlano and ConsultarSaldoPlano, so both directions have to stay in
            // step. A detail line is identified by plan code plus pNrSeq, the same pair
            // ExcluirDetalhePlanoConsulta takes.
            object[] lParametros = new object[]
            {
                pCodigoPlano,
                pNrSeq,
                ConverterTipoConsultaFonte(pTipoFonte),
                ConverterMetodoConsultaFonte(pMetodo),
                pQtd,
                pQtdAdic,
                pValorUnitario
            };

            AcessoTabelasJD.ExecutarRequisicao(PROC_PLANOCONSULTA_DETALHE_INCLUIR, ref lParametros);
        }

        public void ExcluirDetalhePlanoConsulta(int pCodigoPlano, int pNrSeq)
        {
            object[] lParametros = new object[]
            {
                pCodigoPlano,
                pNrSeq
            };

            AcessoTabelasJD.ExecutarRequisicao(PROC_PLANOCONSULTA_DETALHE_EXCLUIR, ref lParametros);
        }

        public void AlterarPlanoNaPromotora(int pCodigoPromotora, int pCodigoPlano)
        {
            // Links a promotora to a plan; ExcluirPlanoNaPromotora takes the same pair to remove
            // the link.
            object[] lParametros = new object[]
            {
                pCodigoPromotora,
                pCodigoPlano
            };

            AcessoTabelasJD.ExecutarRequisicao(PROC_PLANOCONSULTA_PROMOTORA_ALTERAR, ref lParametros);
        }

        public void ExcluirPlanoNaPromotora(int pCodigoPromotora, int pCodigoPlano)
        {
            object[] lParametros = new object[]
            {
                pCodigoPromotora,
                pCodigoPlano
            };

            AcessoTabelasJD.ExecutarRequisicao(PROC_PLANOCONSULTA_PROMOTORA_EXCLUIR, ref lParametros);
        }

        public PlanosConsulta ConsultarListaDePlanos(int pCodigoPlano, int pSequencial)
        {
            object[] lParametros = new object[]
            {
                pCodigoPlano,
                pSequencial
            };

            DataSet vRetornoBanco = AcessoTabelasJD.ObterRegistros(PROC_PLANOCONSULTA_LISTA, ref lParametros);
            PlanosConsulta pRet = new PlanosConsulta();
            // Each row becomes one PlanoConsulta, in procedure order. No rows gives an empty
            // collection, not null. Convert.ToDateTime throws if PCDTCAD is NULL.
            foreach (DataRow vRetorno in vRetornoBanco.Tables[0].Rows)
            {
                pRet.Add(new PlanoConsulta
                {
                    CodigoPlano = Convert.ToInt32(vRetorno["PCCODPLANO"]),
                    Sequencial = Convert.ToInt32(vRetorno["PCNRSEQ"]),
                    NomePlano = System.Convert.ToString(vRetorno["PCNOMEPLANO"]),
                    TipoPlano = System.Convert.ToString(vRetorno["PCTPPLANO"]),
                    DataCadastro = System.Convert.ToDateTime(vRetorno["PCDTCAD"])
                });
            }
            return pRet;
        }

        public PlanosConsultaDetalhes ConsultarDetalhesPlano(int pCodigoPlano, int pSequencial)
        {
            object[] lParametros = new object[]
            {
                pCodigoPlano,
                pSequencial
            };

            DataSet vRetornoBanco = AcessoTabelasJD.ObterRegistros(PROC_PLANOCONSULTA_DETALHES_CONSULTA, ref lParametros);
            PlanosConsultaDetalhes pRet = new PlanosConsultaDetalhes();
            foreach (DataRow vRetorno in vRetornoBanco.Tables[0].Rows)
            {
                // Only quota and price fields are filled here; the consumed counts are filled only
                // by ConsultarSaldoPlano.
                pRet.Add(new PlanoConsultaDetalhes
                {
                    CodigoPlano = Convert.ToInt32(vRetorno["PDCODPLANO"]),
                    Sequencial = Convert.ToInt32(vRetorno["PDNRSEQ"]),
                    QuantidadeMes = Convert.ToInt32(vRetorno["PDQTD"]),
                    QuantidadeAdic = Convert.ToInt32(vRetorno["PDQTDADIC"]),
                    ValorUnitario = Convert.ToDouble(vRetorno["PDVLRUNIT"]),
                    EmpresaConsulta = ConverterTipoConsultaFonte(Convert.ToInt32(vRetorno["PDCODFONTE"])),
                    Metodo = ConverterMetodoConsultaFonte(Convert.ToInt32(vRetorno["PDMETODO"]))
                });
            }
            return pRet;
        }

        public Promotoras ConsultarPromotorasPlano(int pCodigoPlano)
        {
            object[] lParametros = new object[]
            {
                pCodigoPlano
            };

            DataSet vRetornoBanco = AcessoTabelasJD.ObterRegistros(PROC_PLANOCONSULTA_PROMOTORA_LISTA, ref lParametros);
            Promotoras pRet = new Promotoras();
            foreach (DataRow vRetorno in vRetornoBanco.Tables[0].Rows)
            {
                pRet.Add(new Promotora
                {
                    Codigo = Caracter.StrZ(Convert.ToString(vRetorno["PRCODPROM"]), 6),
                    NomePromotora = Convert.ToString(vRetorno["PRNOMEPROM"]),
                    CodigoPlano = Convert.ToInt32(vRetorno["PRCODPLANO"])
                });
            }
            return pRet;
        }

        public PlanoConsulta ValidarPlano(int pCodigoPromotora, int pCodigoLoja, TipoConsultaFonte pTipoFonte, MetodoConsultaFonte pMetodo)
        {
            // The last three slots (0, 0, "") are placeholders for the plan code, the sequence and
            // the validity text that the procedure sends back.
            object[] lParametros = new object[]
            {
                pCodigoPromotora,
                pCodigoLoja,
                ConverterTipoConsultaFonte(pTipoFonte),
                ConverterMetodoConsultaFonte(pMetodo),
                0,
                0,
                ""
            };

            // The return value is the procedure's status: 1 and 2 become exceptions with
            // user-facing messages, and any other value is treated as success.
            int pResultado = AcessoTabelasJD.ExecutarRequisicao(PROC_PLANOCONSULTA_VALIDAR, ref lParametros);
            if (pResultado == 1)
                throw new Exception("Plano de Consulta não cadastrado. Favor contatar o administrador do sistema.");
            if (pResultado == 2)
                throw new Exception("O limite de consultas foi atingido. Favor contatar o administrador do sistema para liberação de novas consultas.");

            // The outputs are read counting from the end. In the seven-element array, Length - 3 =
            // 4 is the plan code, 5 is the sequence and 6 is the validity text. An input inserted
            // before these slots keeps the offsets right, while one appended after them does not.
            return new PlanoConsulta
            {
                CodigoPlano = Convert.ToInt32(lParametros[lParametros.Length - 3]),
                Sequencial = Convert.ToInt32(lParametros[lParametros.Length - 2]),
                ValidadePlano = Convert.ToString(lParametros[lParametros.Length - 1])
            };
        }

        public PlanosConsultaDetalhes ConsultarSaldoPlano(int pCodigoPromotora)
        {
            object[] lParametros = new object[]
            {
                pCodigoPromotora
            };

            DataSet vRetornoBanco = AcessoTabelasJD.ObterRegistros(PROC_PLANOCONSULTA_SALDO, ref lParametros);
            PlanosConsultaDetalhes pRet = new PlanosConsultaDetalhes();
            foreach (DataRow vRetorno in vRetornoBanco.Tables[0].Rows)
            {
                // Same mapping as ConsultarDetalhesPlano, plus QTDMES and QTDADIC, the consumed
                // counts, set beside the allowed QuantidadeMes and QuantidadeAdic so a caller can
                // compare used and permitted quotas.
                pRet.Add(new PlanoConsultaDetalhes
                {
                    CodigoPlano = Convert.ToInt32(vRetorno["PDCODPLANO"]),
                    Sequencial = Convert.ToInt32(vRetorno["PDNRSEQ"]),
                    QuantidadeMes = Convert.ToInt32(vRetorno["PDQTD"]),
                    QuantidadeAdic = Convert.ToInt32(vRetorno["PDQTDADIC"]),
                    ValorUnitario = Convert.ToDouble(vRetorno["PDVLRUNIT"]),
                    EmpresaConsulta = ConverterTipoConsultaFonte(Convert.ToInt32(vRetorno["PDCODFONTE"])),
                    Metodo = ConverterMetodoConsultaFonte(Convert.ToInt32(vRetorno["PDMETODO"])),
                    QuantidadeConsumidaMes = Convert.ToInt32(vRetorno["QTDMES"]),
                    QuantidadeConsumidaAdic = Convert.ToInt32(vRetorno["QTDADIC"])
                });
            }
            return pRet;
        }
    }
}
