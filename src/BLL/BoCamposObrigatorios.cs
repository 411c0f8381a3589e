/*
 * Business-layer access to required-field settings, where most methods forward to a
 * DispatcherCamposObrigatorios created for that call. The exception is saving details for a given
 * pID and pNumeroSequencial. There the existing detail rows are excluded and the supplied list is
 * re-inserted under a transaction run through DispatcherTransacionalJD, so the stored details are
 * replaced as a whole.
 */
using TELVOVIO.BPOConsig.DAL;
using TELVOVIO.BPOConsig.DML;
using System;
using System.Linq;

namespace TELVOVIO.BPOConsig.BLL
{
    public class BoCamposObrigatorios
    {
        /// <summary>
        /// Consulta os campos disponíveis para salvar os campos obrigatórios
        /// </summary>
        public CamposDisponiveis ConsultarListaCamposDisponiveis()
        {
            var _dsp = new DispatcherCamposObrigatorios();
            return _dsp.ConsultarListaCamposDisponiveis();
        }

        /// <summary>
        /// Inclui campos obrigatórios
        /// </summary>
        public Int32 IncluirCamposObrigatorios(String pNome, String pLoginUsuario)
        {
            var _dsp = new DispatcherCamposObrigatorios();
            return _dsp.IncluirCamposObrigatorios(pNome, pLoginUsuario);
        }

        /// <summary>
        /// Inclui campos obrigatórios detalhes
        /// </summary>
        public void IncluirCamposObrigatoriosDetalhes(Int32 pID, Int32 pNumeroSequencial, CamposDisponiveis pCamposDisponiveis)
        {
            var _dspCampos = new DispatcherCamposObrigatorios();
            var _dspTransacional = new DispatcherTransacionalJD();
            _dspTransacional.AddDispatcher(_dspCampos);

            // Commit is reached only after the delete and every insert have returned without
            // throwing. Any exception from them goes to Rollback instead.
            _dspTransacional.BeginTrans();
            try
            {
                // Deleting first makes this a full replacement. With a null pCamposDisponiveis the
                // delete still runs and is committed, with no inserts after it. A list of three
                // fields gives one delete and then three inserts, one per item, each carrying the
                // item's NomeCampo, Obrigatorio and Exibir.
                _dspCampos.ExcluirCamposObrigatoriosDetalhes(pID, pNumeroSequencial);
                if (pCamposDisponiveis != null)
                    pCamposDisponiveis.ToList().ForEach(item =>
                        {
                            _dspCampos.IncluirCamposObrigatoriosDetalhes(pID, pNumeroSequencial, item.NomeCampo, item.Obrigatorio, item.Exibir);
                        });
                _dspTransacional.Commit();
            }
            catch (Exception ex)
            {
                _dspTransacional.Rollback();
                // The rethrown exception carries only the original message, prefixed with this
                // text.
                throw new Exception("Erro no cadastro de Campos Obrigatórios: " + ex.Message);
            }
        }

        /// <summary>
        /// Consulta a Lista de Campos Obrigatórios Cadastrados
        /// </summary>
        public CamposObrigatorios ConsultarListaCamposObrigatorios()
        {
            var _dsp = new DispatcherCamposObrigatorios();
            return _dsp.ConsultarListaCamposObrigatorios();
        }

        /// <summary>
        /// Consulta um campo obrigatório pelo id e numero sequencial passado
        /// </summary>
        public CampoObrigatorio ConsultarCampoObrigatorio(Int32 pID, Int32 pNumeroSequencial)
        {
            var _dsp = new DispatcherCamposObrigatorios();
            return _dsp.ConsultarCampoObrigatorio(pID, pNumeroSequencial);
        }
    }
}
