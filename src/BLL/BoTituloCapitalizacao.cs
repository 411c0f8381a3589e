/*
 * Reads and stores capitalisation titles tied to a proposal number through
 * DispatcherTituloCapitalizacao, each call using a new dispatcher.
 */
using System;

using TELVOVIO.Util;

using TELVOVIO.BPOConsig.DML;
using TELVOVIO.BPOConsig.DAL;

namespace TELVOVIO.BPOConsig.BLL
{
    public class BoTituloCapitalizacao
	{
        public TituloCapitalizacaoLista ConsultarListaTituloCapitalizacao(int pNrProp)
        {
            DispatcherTituloCapitalizacao dspDB = new DispatcherTituloCapitalizacao();
            return dspDB.ConsultarListaTituloCapitalizacao(pNrProp);
        }

        /// <summary>
        /// Copies the parameters one to one into a new TituloCapitalizacao and hands it to the
        /// dispatcher for insertion.
        /// </summary>
        public void IncluirTituloCapitalizacao(int pNrProp, DateTime pDtEmissao, string pNrTitulo, string pNrSerie, string pChaveUnica, string pNrSorte, string pCodTipoNro, string pCodExt)
        {
            TituloCapitalizacao tituloCap = new TituloCapitalizacao();
            tituloCap.NumeroProposta = pNrProp;
            tituloCap.DataEmissao = pDtEmissao;
            tituloCap.NumeroTitulo = pNrTitulo;
            tituloCap.NumeroSerie = pNrSerie;
            tituloCap.ChaveUnica = pChaveUnica;
            tituloCap.NumeroSorte = pNrSorte;
            tituloCap.CodTipoNumero = pCodTipoNro;
            tituloCap.CodExterno = pCodExt;

            DispatcherTituloCapitalizacao dspDB = new DispatcherTituloCapitalizacao();
            dspDB.IncluirTituloCapitalizacao(tituloCap);
        }
    }
}
