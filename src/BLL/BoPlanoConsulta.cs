/*
 * Maintains consultation plans. Creating and editing a plan each run inside a
 * DAL.DispatcherTransacionalJD transaction that writes the plan header, its detail rows and the
 * promotoras linked to it. The query methods forward to DAL.DispatcherPlanoConsulta. Editing uses
 * the sequencial returned by the header update to target the detail rows. ConsultasDetalhesPlano
 * builds one plan from three separate dispatcher reads.
 */
using System.Collections.Generic;
using TELVOVIO.BPOBack.DML;
using TELVOVIO.BPOConsig.DML;
using System;
using static TELVOVIO.BPOBack.DML.TiposBack;

namespace TELVOVIO.BPOConsig.BLL
{
    public class BoPlanoConsulta
    {
        public void IncluirPlanoConsulta(string pNomePlano, string pTipoPlano, List<PlanoConsultaDetalhes> pDetalhesPlano, List<int> pPromotoras)
        {
            var wDispatchPlano = new DAL.DispatcherPlanoConsulta();
            var wDispatcherTransacional = new DAL.DispatcherTransacionalJD();

            wDispatcherTransacional.AddDispatcher(wDispatchPlano);
            wDispatcherTransacional.BeginTrans();

            try
            {
                // The plan code returned by this insert keys every detail row and promotora link
                // written after it.
                var wCodigoPlano = wDispatchPlano.IncluirPlanoConsulta(pNomePlano, pTipoPlano);

                foreach (var wDetalhe in pDetalhesPlano)
                {
                    // A fixed 1 is passed here, in the position where AlterarPlanoConsulta passes
                    // the sequencial it gets back from the header update.
                    wDispatchPlano.IncluirDetalhePlanoConsulta(wCodigoPlano, 1, wDetalhe.EmpresaConsulta, wDetalhe.Metodo, wDetalhe.QuantidadeMes, wDetalhe.QuantidadeAdic, wDetalhe.ValorUnitario);
                }

                foreach (int wPromotora in pPromotoras)
                {
                    wDispatchPlano.AlterarPlanoNaPromotora(wPromotora, wCodigoPlano);
                }

                wDispatcherTransacional.Commit();
            }
            catch(Exception ex)
            {
                // The transaction is rolled back, and a new Exception with the prefixed message is
                // thrown; the original exception is not attached as inner.
                wDispatcherTransacional.Rollback();
                throw new Exception("Erro ao cadastrar plano: " + ex.Message);
            }
        }

        public void AlterarPlanoConsulta(int pCodigoPlano, string pNomePlano, string pTipoPlano, int pControleVersao, List<PlanoConsultaDetalhes> pDetalhesPlano, List<int> pPromotoras)
        {
            var wDispatchPlano = new DAL.DispatcherPlanoConsulta();
            var wDispatcherTransacional = new DAL.DispatcherTransacionalJD();

            wDispatcherTransacional.AddDispatcher(wDispatchPlano);
            wDispatcherTransacional.BeginTrans();

            try
            {
                // pControleVersao goes to the header update. The sequencial it returns is then
                // used both to delete and to re-insert the detail rows, so both of those steps
                // must come after this call.
                var wSequencial = wDispatchPlano.AlterarPlanoConsulta(pCodigoPlano, pNomePlano, pTipoPlano, pControleVersao);

                wDispatchPlano.ExcluirDetalhePlanoConsulta(pCodigoPlano, wSequencial);

                foreach(var wDetalhe in pDetalhesPlano)
                {
                    wDispatchPlano.IncluirDetalhePlanoConsulta(pCodigoPlano, wSequencial, wDetalhe.EmpresaConsulta, wDetalhe.Metodo, wDetalhe.QuantidadeMes, wDetalhe.QuantidadeAdic, wDetalhe.ValorUnitario);
                }

                // Called with 0 as its first argument and the plan code, before the listed
                // promotoras are linked to the plan again.
                wDispatchPlano.ExcluirPlanoNaPromotora(0, pCodigoPlano);

                foreach (int wPromotora in pPromotoras)
                {
                    wDispatchPlano.AlterarPlanoNaPromotora(wPromotora, pCodigoPlano);
                }

                wDispatcherTransacional.Commit();
            }
            catch (Exception ex)
            {
                wDispatcherTransacional.Rollback();
                throw new Exception("Erro ao cadastrar plano: " + ex.Message);
            }
        }

        public PlanosConsulta ConsultarListaDePlanos(int pCodigoPlano, int pSequencial)
        {
            var wDispatchPlano = new DAL.DispatcherPlanoConsulta();
            return (wDispatchPlano.ConsultarListaDePlanos(pCodigoPlano, pSequencial));
        }

        public PlanoConsulta ConsultasDetalhesPlano(int pCodigoPlano, int pSequencial)
        {
            var wDispatchPlano = new DAL.DispatcherPlanoConsulta();

            var wRetorno = new PlanoConsulta();

            // Takes the first element of the list query for this code and sequencial. That same
            // object then receives the detail rows for the sequencial and the promotoras for the
            // plan code; the promotoras are read without a sequencial.
            var wRetBanco = wDispatchPlano.ConsultarListaDePlanos(pCodigoPlano, pSequencial)[0];

            wRetorno = wRetBanco;

            wRetorno.DetalhesPlano = wDispatchPlano.ConsultarDetalhesPlano(pCodigoPlano, pSequencial);

            wRetorno.Promotoras = wDispatchPlano.ConsultarPromotorasPlano(pCodigoPlano);

            return wRetorno;
        }

        public PlanoConsulta ValidarPlano(int pCodigoPromotora, int pCodigoLoja, TipoConsultaFonte pTipoFonte, MetodoConsultaFonte pMetodo)
        {
            var wDispatcher = new DAL.DispatcherPlanoConsulta();

            return wDispatcher.ValidarPlano(pCodigoPromotora, pCodigoLoja, pTipoFonte, pMetodo);
        }

        public PlanosConsultaDetalhes ConsultarSaldoPlano(int pCodigoPromotora)
        {
            var wDispatcher = new DAL.DispatcherPlanoConsulta();

            return wDispatcher.ConsultarSaldoPlano(pCodigoPromotora);
        }
    }
}
