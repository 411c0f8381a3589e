using TELVOVIO.BPOConsig.DAL;
using TELVOVIO.BPOConsig.DML;

namespace TELVOVIO.BPOConsig.BLL
{
    /// <summary>
    /// Regras de negócio de Seguradoras
    /// </summary>
    public class BoSeguradora
    {
        ///<summary>
        ///Consulta os dados da seguradora recebendo o código dela
        /// </summary>
        /// <param name="pCodigoSeguradora">Código para consulta</param>
        /// <returns>Retorna o DML de seguradora</returns>
        public Seguradora ConsultarSeguradora(int pCodigoSeguradora)
        {
            DispatcherSeguradora d = new DispatcherSeguradora();
            // This method and ConsultarSeguradoraCod both take the insurer code and pass it
            // straight to the dispatcher; each one calls its own dispatcher method.
            return d.ConsultarSeguradora(pCodigoSeguradora);
        }

        /// <summary>
        /// Consulta as informações de seguradoras
        /// </summary>
        /// <returns>Retorna uma Lista de DMLS de seguradoras</returns>
        public Seguradoras ConsultarListaSeguradora()
        {
            DispatcherSeguradora d = new DispatcherSeguradora();
            return d.ConsultarListaSeguradora();
        }

        /// <summary>
        /// Consulta as informações de seguradoras de forma paginada
        /// </summary>
        /// <param name="pStartRow">Posição inicial do registro a ser retornado</param>
        /// <param name="pMaxRows">Quantidade de registros a serem retornados</param>
        /// <returns>Lista de seguradoras</returns>
        public Seguradoras ConsultarSeguradora_ListaPaginada(int pStartRow, int pMaxRows)
        {
            DispatcherSeguradora d = new DispatcherSeguradora();
            // pStartRow and pMaxRows are passed through unchecked, so any limits on paging are set
            // by the dispatcher.
            return d.ConsultarSeguradora_ListaPaginada(pStartRow, pMaxRows);
        }

        /// <summary>
        /// Exclui uma Seguradora
        /// </summary>
        /// <param name="indexCodSeg">Código da seguradora</param>
        public void ExcluirSeguradora(int indexCodSeg)
        {
            DispatcherSeguradora d = new DispatcherSeguradora();
            // The deletion is made without a transaction and without checks at this layer, so any
            // link to other records is left to the dispatcher.
            d.ExcluirSeguradora(indexCodSeg);
        }

        /// <summary>
        /// Altera um registro de Seguradora
        /// </summary>
        /// <param name="seguradora">Seguradora</param>
        public void AlterarSeguradora(Seguradora seguradora)
        {
            DispatcherSeguradora d = new DispatcherSeguradora();
            d.AlterarSeguradora(seguradora);
        }

        /// <summary>
        /// Inclui uma Seguradora
        /// </summary>
        /// <param name="seguradora">Seguradora</param>
        public void IncluirSeguradora(Seguradora seguradora)
        {
            DispatcherSeguradora d = new DispatcherSeguradora();
            // The insurer is passed through as given; no field is formatted here, unlike the
            // retention proposals.
            d.IncluirSeguradora(seguradora);
        }

        /// <summary>
        /// Consulta a seguradora pelo código
        /// </summary>
        /// <param name="pCodigoSeguradora">codigoseguradora</param>
        /// <returns>Retorna o DML de seguradora</returns>
        public Seguradora ConsultarSeguradoraCod(int pCodigoSeguradora)
        {
            DispatcherSeguradora d = new DispatcherSeguradora();
            return d.ConsultarSeguradoraCod(pCodigoSeguradora);
        }


    }
}
