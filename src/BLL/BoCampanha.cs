/*
 * Campaign operations for the business layer, each passing its arguments to a DispatcherCampanhas
 * created for that one call, so no state is kept between calls and the methods can be used in any
 * order. The two write methods with long argument lists first pack those arguments into a Campanha
 * object, because the dispatcher takes the whole object. The other methods forward their arguments
 * unchanged. Results come back exactly as the dispatcher returns them: Campanha, Campanhas or
 * CampanhasTipo objects, an Int32, or a raw DataSet.
 */
using TELVOVIO.BPOConsig.DAL;
using TELVOVIO.BPOConsig.DML;
using System;

namespace TELVOVIO.BPOConsig.BLL
{
    public class BoCampanha
    {
        /// <summary>
        /// Inclui uma campanha na tabela
        /// </summary>
        public Int32 IncluirCampanha(Int32 pCodigoPromotora,
                                     String pNome,
                                     Int32 pIntervaloExibicao,
                                     String pExtensaoArquivo,
                                     String pAcessoCampanha,
                                     DateTime pDataVigenciaIni,
                                     DateTime pDataVigenciaFim,
                                     Int32 pCodigoTipoCampanha,
                                     Boolean pObrigatorio,
                                     Boolean pApenasDownload,
                                     String pNomeArquivoOriginal,
                                     String pLoginCadastro,
                                     String pDescricao)
        {
            // The ID is left unset here, unlike in AlterarCampanha. Every other argument is copied
            // one to one onto the matching property.
            Campanha _cpn = new Campanha();
            _cpn.CodigoPromotora = pCodigoPromotora;
            _cpn.Nome = pNome;
            _cpn.IntervaloExibicao = pIntervaloExibicao;
            _cpn.ExtensaoArquivo = pExtensaoArquivo;
            _cpn.AcessoCampanha = pAcessoCampanha;
            _cpn.DataVigenciaIni = pDataVigenciaIni;
            _cpn.DataVigenciaFim = pDataVigenciaFim;
            _cpn.CodigoTipoCampanha = pCodigoTipoCampanha;
            _cpn.Obrigatorio = pObrigatorio;
            _cpn.ApenasDownload = pApenasDownload;
            _cpn.NomeArquivoOriginal = pNomeArquivoOriginal;
            _cpn.LoginCadastro = pLoginCadastro;
            _cpn.Descricao = pDescricao;

            DispatcherCampanhas _dsp = new DispatcherCampanhas();
            // The Int32 from the dispatcher is returned to the caller as it is, with no check on
            // its value.
            return _dsp.IncluirCampanha(_cpn);
        }

        /// <summary>
        /// Inclui Visualizacao da campanha
        /// </summary>
        public void IncluirVisualizacaoCampanha(Int32 pIDCampanha, String pLoginUsuario)
        {
            // Visualization and confirmation are recorded through separate dispatcher calls, and
            // nothing in this class requires one to happen before the other.
            DispatcherCampanhas _dsp = new DispatcherCampanhas();
            _dsp.IncluirVisualizacaoCampanha(pIDCampanha, pLoginUsuario);
        }

        /// <summary>
        /// Inclui a confirmacao da campanha
        /// </summary>
        public void IncluirConfirmacaoCampanha(Int32 pIDCampanha, String pLoginUsuario)
        {
            DispatcherCampanhas _dsp = new DispatcherCampanhas();
            _dsp.IncluirConfirmacaoCampanha(pIDCampanha, pLoginUsuario);
        }

        /// <summary>
        /// Altera a campanha
        /// </summary>
        public void AlterarCampanha(Int32 pIDCampanha,
                                    Int32 pCodigoPromotora,
                                    String pNome,
                                    Int32 pIntervaloExibicao,
                                    String pExtensaoArquivo,
                                    String pAcessoCampanha,
                                    DateTime pDataVigenciaIni,
                                    DateTime pDataVigenciaFim,
                                    Int32 pCodigoTipoCampanha,
                                    Boolean pObrigatorio,
                                    Boolean pApenasDownload,
                                    String pNomeArquivoOriginal,
                                    String pLoginCadastro,
                                    String pDescricao)
        {
            // Uses the same field mapping as IncluirCampanha, with pIDCampanha also copied to ID.
            // The assignment order differs, but each property is still set exactly once.
            Campanha _cpn = new Campanha();
            _cpn.ID = pIDCampanha;
            _cpn.CodigoPromotora = pCodigoPromotora;
            _cpn.Nome = pNome;
            _cpn.IntervaloExibicao = pIntervaloExibicao;
            _cpn.ExtensaoArquivo = pExtensaoArquivo;
            _cpn.AcessoCampanha = pAcessoCampanha;
            _cpn.DataVigenciaIni = pDataVigenciaIni;
            _cpn.DataVigenciaFim = pDataVigenciaFim;
            _cpn.CodigoTipoCampanha = pCodigoTipoCampanha;
            _cpn.Obrigatorio = pObrigatorio;
            _cpn.LoginCadastro = pLoginCadastro;
            _cpn.ApenasDownload = pApenasDownload;
            _cpn.NomeArquivoOriginal = pNomeArquivoOriginal;
            _cpn.Descricao = pDescricao;

            DispatcherCampanhas _dsp = new DispatcherCampanhas();
            _dsp.AlterarCampanha(_cpn);
        }

        /// <summary>
        /// Consulta campanhas vigentes
        /// </summary>
        public Campanhas ConsultarCampanhaVigente(String pLoginUsuario)
        {
            DispatcherCampanhas _dsp = new DispatcherCampanhas();
            // Only the user login is sent. Which campaigns count as current is not decided in this
            // method.
            return _dsp.ConsultarCampanhaVigente(pLoginUsuario);
        }


        /// <summary>
        /// Consulta Uma Campanha especifica a partir do gestor
        /// </summary>
        public Campanha ConsultarCampanhaCodigo(Int32 pIDCampanha)
        {
            DispatcherCampanhas _dsp = new DispatcherCampanhas();
            return _dsp.ConsultarCampanhaCodigo(pIDCampanha);
        }


        /// <summary>
        /// Consulta as campanhas do usuário
        /// </summary>
        public Campanhas ConsultarCampanhasUsuario(String pLoginUsuario)
        {
            DispatcherCampanhas _dsp = new DispatcherCampanhas();
            return _dsp.ConsultarCampanhasUsuario(pLoginUsuario);
        }


        /// <summary>
        /// Consulta as campanhas para exibição no gestor
        /// </summary>
        public Campanhas ConsultarCampanha_ListaPaginada(Int32 pCodigoPromotora, Int32 pSituacaoCampanha, Int32 pStartRow, Int32 pMaxRows)
        {
            DispatcherCampanhas _dsp = new DispatcherCampanhas();
            // Pairs with ConsultarCampanha_QtdListaPaginada, which takes the same promoter and
            // situation filters. A caller can get the total with those filters and then page with
            // pStartRow and pMaxRows, which are passed on untouched.
            return _dsp.ConsultarCampanha_ListaPaginada(pCodigoPromotora, pSituacaoCampanha, pStartRow, pMaxRows);
        }

        /// <summary>
        /// Consulta quantidade de campanhas para exibição no gestor
        /// </summary>
        public Int32 ConsultarCampanha_QtdListaPaginada(Int32 pCodigoPromotora, Int32 pSituacaoCampanha)
        {
            DispatcherCampanhas _dsp = new DispatcherCampanhas();
            // Takes the page query's two filters but neither pStartRow nor pMaxRows, so the same
            // filter values should be used for both calls.
            return _dsp.ConsultarCampanha_QtdListaPaginada(pCodigoPromotora, pSituacaoCampanha);
        }

        /// <summary>
        /// Busco informações de CampanhasTipo
        /// </summary>
        public CampanhasTipo ConsultarTiposCampanha()
        {
            DispatcherCampanhas _dsp = new DispatcherCampanhas();
            return _dsp.ConsultarTiposCampanha();
        }


        /// <summary>
        /// Busco informações de ConfirmacaoDeLeitura
        /// </summary>
        public System.Data.DataSet ConsultarConfirmacaoDeLeitura(Int32 pCodigoTipoCampanha, String pNomeCampanha, String pLoginUsuario, Int32 pQtdRegistros)
        {
            DispatcherCampanhas _dsp = new DispatcherCampanhas();
            // Returns an untyped DataSet rather than a DML object, so callers read its tables and
            // columns by name or index. pQtdRegistros goes to the dispatcher unchanged.
            return _dsp.ConsultarConfirmacaoDeLeitura(pCodigoTipoCampanha, pNomeCampanha, pLoginUsuario, pQtdRegistros);
        }

        /// <summary>
        /// Inclui  novo tipo de campanha
        /// </summary>
        public void IncluirTiposCampanha(String pDescricao)
        {
            DispatcherCampanhas _dsp = new DispatcherCampanhas();
            // Only the description is passed; no type code is chosen here.
            _dsp.IncluirTiposCampanha(pDescricao);
        }

        /// <summary>
        /// Exclui tipo de campanha
        /// </summary>
        public void ExcluirTiposCampanha(Int32 pCodigoTipoCampanha)
        {
            DispatcherCampanhas _dsp = new DispatcherCampanhas();
            // Removes a type by its code alone. This class does not check whether any campaign
            // still refers to that type.
            _dsp.ExcluirTiposCampanha(pCodigoTipoCampanha);
        }
    }
}
