using TELVOVIO.BPOConsig.DAL;
using TELVOVIO.BPOConsig.DML;
using static TELVOVIO.BPOConsig.DML.TiposConsig;
using TELVOVIO.BPOPadrao.Interfaces;
using System;
using System.Data;

namespace TELVOVIO.BPOConsig.BLL
{
    /// <summary>
    /// Business object for employers, their links to sales agents (promotoras), and the CSV export
    /// through IExtrairDadosCSV.
    /// </summary>
    public class BoEmpregador: IExtrairDadosCSV
    {
        /// <summary>
        /// Consultar a descrição do empregador a partir do código.
        /// </summary>
        /// <param name="pCodigoEmpregador">Código do empregador que será buscado a descrição.</param>
        /// <returns>Caso exista retorna a descrição.</returns>
        public string ConsultarDescricaoEmpregador(int pCodigoEmpregador)
        {
            DispatcherEmpregador dsp = new DispatcherEmpregador();
            return dsp.ConsultarDescricaoEmpregador(pCodigoEmpregador);
        }

        /// <summary>
        /// Inclui um empregador na base de dados.
        /// </summary>
        /// <param name="pLayoutConsig">Layout da  consignação.</param>
        /// <param name="pNomeEmpregador">Nome do empregador.</param>
        /// <param name="pCNPJ">CNPJ do empregador.</param>
        /// <param name="pPercentualMargem">Percentual da margem do empregador.</param>
        /// <param name="pValorMinimoParcela">Valor mínimo de cada parcela.</param>
        /// <param name="pDiaCorte">Dia do corte.</param>
        /// <param name="pDiaVencimento">Dia do vencimento.</param>
        /// <param name="pFaixaCarencia">Faixa de carência.</param>
        /// <param name="pConsultaMargem">Indica se o empregador possui consulta de margem.</param>
        /// <param name="pReservaMargem">Indica se o empregador possui reserva de margem.</param>
        /// <param name="pTamanhoMatricula">Tamanho da matricula.</param>
        /// <param name="pCodigoExterno">Código externo.</param>
        /// <param name="pCodigoConvenioRefin">Código de convênio do refin.</param>
        /// <param name="pCodigoBancoRetencao">Código do banco da retenção.</param>
        /// <param name="pQuantidadeDeContratos">Quantidade de contratos.</param>
        /// <param name="pQtdeParcPagasRefinCompra">Quantidade de parcelas pagas para compra do refin.</param>
        /// <param name="pPorcentagemParcelasPagasRefin">Porcentagem e parcelas para compra do refin.</param>
        /// <param name="pCompletarMatricula">Tortar a matrícula até o tamano máximo.</param>
        /// <param name="pPrazoMaximo">Prazo máximo para possibilitar aportar.</param>
        /// <returns>Retorna id do empregador incluído.</returns>
        public int IncluirEmpregador(LayoutConsignacao pLayoutConsig, string pNomeEmpregador, string pCNPJ,
                                            double pPercentualMargem, double pValorMinimoParcela, int pDiaCorte,
                                            int pDiaVencimento, int pFaixaCarencia, bool pConsultaMargem, bool pReservaMargem,
                                            int pTamanhoMatricula, string pCodigoExterno, string pCodigoConvenioRefin,
                                            string pCodigoBancoRetencao, int pQuantidadeDeContratos, int pQtdeParcPagasRefinCompra,
                                            double pPorcentagemParcelasPagasRefin, bool pCompletarMatricula, int pPrazoMaximo)
        {
            // No Codigo is set on insert. The employer code comes from the insert and is returned
            // as the new ID.
            DispatcherEmpregador dsp = new DispatcherEmpregador();
            Empregador pEmpregador = new Empregador();
            pEmpregador.LayoutConsig = pLayoutConsig;
            pEmpregador.NomeEmpregador = pNomeEmpregador;
            pEmpregador.CNPJ = pCNPJ;
            pEmpregador.PercentualMargem = pPercentualMargem;
            pEmpregador.ValorMinimoParcela = pValorMinimoParcela;
            pEmpregador.DiaCorte = pDiaCorte;
            pEmpregador.DiaVencimento = pDiaVencimento;
            pEmpregador.FaixaDeCarencia = pFaixaCarencia;
            pEmpregador.PossuiConsultaMargem = pConsultaMargem;
            pEmpregador.PossuiReservaMargem = pReservaMargem;
            pEmpregador.TamanhoMatricula = pTamanhoMatricula;
            pEmpregador.CodigoExterno = pCodigoExterno;
            pEmpregador.CodigoConvenioRefin = pCodigoConvenioRefin;
            pEmpregador.CodigoBancoRetencao = pCodigoBancoRetencao;
            pEmpregador.QuantidadeDeContratos = pQuantidadeDeContratos;
            pEmpregador.QtdeParcPagasRefinCompra = pQtdeParcPagasRefinCompra;
            pEmpregador.PercParcPagasRefin = pPorcentagemParcelasPagasRefin;
            pEmpregador.CompletarMatricula = pCompletarMatricula;
            pEmpregador.PrazoMaximo = pPrazoMaximo;
            return dsp.IncluirEmpregador(pEmpregador);
        }

        /// <summary>
        /// Altera um empregador na base de dados.
        /// </summary>
        /// <param name="pCodigoEmpregador">Código do empregador.</param>
        /// <param name="pLayoutConsig">Layout da  consignação.</param>
        /// <param name="pNomeEmpregador">Nome do empregador.</param>
        /// <param name="pCNPJ">CNPJ do empregador.</param>
        /// <param name="pPercentualMargem">Percentual da margem do empregador.</param>
        /// <param name="pValorMinimoParcela">Valor mínimo de cada parcela.</param>
        /// <param name="pDiaCorte">Dia do corte.</param>
        /// <param name="pDiaVencimento">Dia do vencimento.</param>
        /// <param name="pFaixaCarencia">Faixa de carência.</param>
        /// <param name="pConsultaMargem">Indica se o empregador possui consulta de margem.</param>
        /// <param name="pReservaMargem">Indica se o empregador possui reserva de margem.</param>
        /// <param name="pTamanhoMatricula">Tamanho da matricula.</param>
        /// <param name="pCodigoExterno">Código externo.</param>
        /// <param name="pCodigoConvenioRefin">Código de convênio do refin.</param>
        /// <param name="pCodigoBancoRetencao">Código do banco da retenção.</param>
        /// <param name="pQuantidadeDeContratos">Quantidade de contratos.</param>
        /// <param name="pQtdeParcPagasRefinCompra">Quantidade de parcelas pagas para compra do refin.</param>
        /// <param name="pPorcentagemParcelasPagasRefin">Porcentagem e parcelas para compra do refin.</param>
        /// <param name="pCompletarMatricula">Tortar a matrícula até o tamano máximo.</param>
        /// <param name="pPrazoMaximo">Prazo máximo para possibilitar aportar.</param>
        public void AlterarEmpregador(string pCodigoEmpregador, LayoutConsignacao pLayoutConsig, string pNomeEmpregador,
                                                 string pCNPJ, double pPercentualMargem, double pValorMinimoParcela,
                                                 int pDiaCorte, int pDiaVencimento, int pFaixaCarencia, bool pConsultaMargem,
                                                 bool pReservaMargem, int pTamanhoMatricula, string pCodigoExterno, string pCodigoConvenioRefin,
                                                 string pCodigoBancoRetencao, int pQuantidadeDeContratos, int pQtdeParcPagasRefinCompra,
                                                 double pPorcentagemParcelasPagasRefin, bool pCompletarMatricula, int pPrazoMaximo)
        {
            // Every field is overwritten from the arguments, so a caller that wants to keep a
            // value must pass the current one back in.
            DispatcherEmpregador dsp = new DispatcherEmpregador();
            Empregador pEmpregador = new Empregador();
            // The code is a string here, while the other methods take the employer code as an int.
            pEmpregador.Codigo = pCodigoEmpregador;
            pEmpregador.LayoutConsig = pLayoutConsig;
            pEmpregador.NomeEmpregador = pNomeEmpregador;
            pEmpregador.CNPJ = pCNPJ;
            pEmpregador.PercentualMargem = pPercentualMargem;
            pEmpregador.ValorMinimoParcela = pValorMinimoParcela;
            pEmpregador.DiaCorte = pDiaCorte;
            pEmpregador.DiaVencimento = pDiaVencimento;
            pEmpregador.FaixaDeCarencia = pFaixaCarencia;
            pEmpregador.PossuiConsultaMargem = pConsultaMargem;
            pEmpregador.PossuiReservaMargem = pReservaMargem;
            pEmpregador.TamanhoMatricula = pTamanhoMatricula;
            pEmpregador.CodigoExterno = pCodigoExterno;
            pEmpregador.CodigoConvenioRefin = pCodigoConvenioRefin;
            pEmpregador.CodigoBancoRetencao = pCodigoBancoRetencao;
            pEmpregador.QuantidadeDeContratos = pQuantidadeDeContratos;
            pEmpregador.QtdeParcPagasRefinCompra = pQtdeParcPagasRefinCompra;
            pEmpregador.PercParcPagasRefin = pPorcentagemParcelasPagasRefin;
            pEmpregador.CompletarMatricula = pCompletarMatricula;
            pEmpregador.PrazoMaximo = pPrazoMaximo;
            dsp.AlterarEmpregador(pEmpregador);
        }

        /// <summary>
        /// Devolve uma lista de empregadores a partir do status.
        /// </summary>
        /// <param name="pStatus"></param>
        /// <returns></returns>
        public Empregadores ConsultarEmpregadorLista(TiposConsig.TipoSituacao pStatus)
        {
            DispatcherEmpregador dsp = new DispatcherEmpregador();
            return dsp.ConsultarEmpregadorLista(pStatus);
        }

        /// <summary>
        /// Consultar a lista paginada dos empregadores pelo status.
        /// </summary>
        /// <param name="pFiltroNome">Filtro (Nome do Empregador)</param>
        /// <param name="pStartRow">Número da linha inicial.</param>
        /// <param name="pMaxRows">Número da linha final.</param>
        /// <returns></returns>
        public Empregadores ConsultarEmpregador_ListaPaginada(string pFiltroNome, int pStartRow, int pMaxRows)
        {
            // pStartRow and pMaxRows are passed straight to the dispatcher. Pair this call with
            // ConsultarEmpregador_QtdListaPaginada and use the same filter to get the total count.
            DispatcherEmpregador dsp = new DispatcherEmpregador();
            return dsp.ConsultarEmpregador_ListaPaginada(pFiltroNome, pStartRow, pMaxRows);
        }

        /// <summary>
        /// Consultar a quantidade de registros da lista pelo status.
        /// </summary>
        /// <param name="pFiltroNome">Filtro (Nome do Empregador)</param>
        /// <returns></returns>
        public int ConsultarEmpregador_QtdListaPaginada(string pFiltroNome)
        {
            DispatcherEmpregador dsp = new DispatcherEmpregador();
            return dsp.ConsultarEmpregador_QtdListaPaginada(pFiltroNome);
        }

        /// <summary>
        /// Retornar um empregador  a partir do código
        /// </summary>
        /// <param name="pCodigoEmpregador">Código do empregador</param>
        /// <returns>Retorna o objeto caso exista na base.</returns>
        public Empregador ConsultarEmpregador(int pCodigoEmpregador)
        {
            DispatcherEmpregador dsp = new DispatcherEmpregador();
            return dsp.ConsultarEmpregador(pCodigoEmpregador);
        }

        /// <summary>
        /// Retornar  a partir do código externo
        /// </summary>
        /// <param name="pCodigoExterno">Código externo</param>
        /// <returns>Retorna o objeto caso exista na base.</returns>
        public Empregadores ConsultarEmpregador_CodigoExterno(string pCodigoExterno)
        {
            DispatcherEmpregador dsp = new DispatcherEmpregador();
            return dsp.ConsultarEmpregador_CodigoExterno(pCodigoExterno);
        }

        /// <summary>
        /// Consultar a partir do código externo de retenção
        /// </summary>
        /// <param name="pCodigoExternoRetencao"></param>
        /// <returns>Retorna o objeto caso exista na base.</returns>
        public Empregador ConsultarEmpregador_CodigoExternoRetencao(string pCodigoExternoRetencao)
        {
            DispatcherEmpregador dsp = new DispatcherEmpregador();
            return dsp.ConsultarEmpregador_CodigoExternoRetencao(pCodigoExternoRetencao);
        }


        /// <summary>
        /// Alterar o status de um empregador a partir ccódigo do empregador
        /// </summary>
        /// <param name="pCodigoEmpregador">Código do empregador.</param>
        /// <param name="pStatus">Status do empregador.</param>
        public void AlterarStatus(int pCodigoEmpregador, TiposConsig.TipoSituacao pStatus)
        {
            DispatcherEmpregador dsp = new DispatcherEmpregador();
            // Runs outside any transaction.
            dsp.AlterarStatus(pCodigoEmpregador, pStatus);
        }

        /// <summary>
        /// Inclui uma correlação entre promotora/empregador.
        /// </summary>
        /// <param name="pCodigoPromotora">Código da promotora.</param>
        /// <param name="pCodigoEmpregador">Código do empregador.</param>
        /// <param name="pConsultaMargem">Flag que indica se o empregador/promotora possui consulta de margem.</param>
        /// <param name="pReservaMargem">Flag que indica se o empregador/promotora possui reserva de margem.</param>
        public void IncluirPromotoraEmpregador(int pCodigoPromotora, int pCodigoEmpregador, bool pConsultaMargem, bool pReservaMargem)
        {
            DispatcherEmpregador dsp = new DispatcherEmpregador();
            // Runs outside any transaction. Repeating a promotora/employer pair is not guarded
            // against here.
            dsp.IncluirPromotoraEmpregador(pCodigoPromotora, pCodigoEmpregador, pConsultaMargem, pReservaMargem);
        }

        /// <summary>
        /// Excluir os acessos as promotoras de um empregador específico.
        /// </summary>
        /// <param name="pCodigoEmpregador">Código do empregador.</param>
        public void ExcluirPromotorasDoEmpregador(int pCodigoEmpregador)
        {
            DispatcherEmpregador dsp = new DispatcherEmpregador();
            // Removes every promotora link of this employer without a transaction.
            // AtualizarListaEmpregadorPromotora uses the same delete inside one.
            dsp.ExcluirPromotorasDoEmpregador(pCodigoEmpregador);
        }

        /// <summary>
        /// Excluir os acessos as empregador de uma promotora específica.
        /// </summary>
        /// <param name="pCodigoPromotora">Código da Promotora.</param>
        public void ExcluirEmpregadoresDaPromotora(int pCodigoPromotora)
        {
            DispatcherEmpregador dsp = new DispatcherEmpregador();
            dsp.ExcluirEmpregadoresDaPromotora(pCodigoPromotora);
        }

        /// <summary>
        /// Consulta correlações da tabela empregador/promotora e empregador e promotora.
        /// </summary>
        /// <param name="pLoginUsuario">Login do usuário logado.</param>
        /// <param name="pTipoConsulta">Tipo de consulta (Consulta pelo empregador "que é filho" ou pela promotora "que é pai").</param>
        /// <param name="pCodigo">Código passado para consulta</param>
        /// <returns>Lista de EmpregadorPromotoras</returns>
        public EmpregadorPromotoras ConsultarPromotoraEmpregador(string pLoginUsuario, TiposConsig.TipoConsultaEmpregadorPromotora pTipoConsulta, int pCodigo)
        {
            DispatcherEmpregador dsp = new DispatcherEmpregador();
            // The login is passed through so that the results can be restricted to the logged-in
            // user.
            return dsp.ConsultarPromotoraEmpregador(pLoginUsuario, pTipoConsulta, pCodigo);
        }

        /// <summary>
        /// Consulta correlações da tabela empregador/promotora e empregador e promotora a partir do código.
        /// </summary>
        /// <param name="pTipoConsulta">Tipo de consulta (Consulta pelo empregador "que é filho" ou pela promotora "que é pai").</param>
        /// <param name="pCodigo">Código passado para consulta</param>
        /// <param name="pStatus">Situação da promotora e do empregador</param>
        /// <returns>Lista de EmpregadorPromotoras</returns>
        public EmpregadorPromotoras ConsultarPromotoraEmpregador_Lista(TiposConsig.TipoConsultaEmpregadorPromotora pTipoConsulta, int pCodigo, TiposConsig.TipoSituacao pStatus)
        {
            DispatcherEmpregador dsp = new DispatcherEmpregador();
            return dsp.ConsultarPromotoraEmpregador_Lista(pTipoConsulta, pCodigo, pStatus);
        }        

        /// <summary>
        /// Atualizar a lista de EmpregadorPromotora.
        /// </summary>
        /// <param name="pTipoLista">Tipo de consulta (Consulta pelo empregador "que é filho" ou pela promotora "que é pai").</param>
        /// <param name="pCodigo">Código passado para consulta</param>
        /// <param name="pLista">Lista de alterações/registros onde está o código do Empregador e da Promotora.</param>
        public void AtualizarListaEmpregadorPromotora(TiposConsig.TipoConsultaEmpregadorPromotora pTipoLista, int pCodigo, EmpregadorPromotoras pLista)
        {
            DispatcherEmpregador dspEmpr = new DispatcherEmpregador();
            // The deletion and the reinsertion must share this transaction so that a failed insert
            // does not leave the employer or promotora with no links.
            DispatcherTransacionalJD dspTrans = new DispatcherTransacionalJD();
            dspTrans.AddDispatcher(dspEmpr);

            dspTrans.BeginTrans();
            try
            {
                // Which side is cleared depends on pTipoLista. Any other value deletes nothing,
                // and the list is then inserted on top of the existing links.
                if (pTipoLista == TipoConsultaEmpregadorPromotora.Empregador)
                {
                    // Realiza a exclusão geral para depois incluir
                    dspEmpr.ExcluirPromotorasDoEmpregador(pCodigo);
                }
                else if(pTipoLista == TipoConsultaEmpregadorPromotora.Promotora)
                {
                    // Realiza a exclusão geral para depois incluir
                    dspEmpr.ExcluirEmpregadoresDaPromotora(pCodigo);
                }

                // Percorrer a lista de itens e inclui.
                pLista?.ForEach(item =>
                {
                    // Realiza a inclusão do item da lista.
                    dspEmpr.IncluirPromotoraEmpregador(item.CodigoPromotora, item.CodigoEmpregador, item.PossuiConsultaMargem, item.PossuiReservaMargem);
                });

                // The deletion and all inserts are committed together.
                dspTrans.Commit();
            }
            catch(Exception ex)
            {
                // The rollback runs before the rethrow. The caller receives a plain Exception
                // holding only the original message.
                dspTrans.Rollback();
                throw new Exception("Erro na atualização da lista: " + ex.Message);
            }
        }

        /// <summary>
        /// Obter o DataSet para o CSV
        /// </summary>
        /// <param name="pLoginUsuario">Login do usuário.</param>
        /// <returns>DataSet com os dados dos empregadores.</returns>
        public DataSet GetDataSetToCSV(string pLoginUsuario)
        {
            DispatcherEmpregador dsp = new DispatcherEmpregador();
            // The user's login is passed to the dispatcher, which builds the DataSet used by the
            // CSV export.
            return dsp.GetDataSetToCSV(pLoginUsuario);
        }
    }
}
