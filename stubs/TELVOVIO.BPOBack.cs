// Stand-in for the maker's TELVOVIO.BPOBack library: only the members that TELVOVIO.BPOConsig calls.
// Written from the callers in src/ (DispatcherPlanoConsulta, DispatcherTabelaLiberacoes, DispatcherProposta,
// DispatcherParametrosRotina, DML/PlanoConsultaDetalhes.cs, DML/TabelaLiberacao.cs, DML/Proposta.cs,
// DML/ParametroRotina.cs), not recalled from any published source.
// No caller names a member of the TiposBack enums, so their members and database codes are chosen here;
// TiposBack.TipoProposta reuses the codes of the project's own TiposConsig.TipoProposta, because
// Proposta.TipoPropostaBack feeds it the code that TiposConsig.ConverterTipoProposta gives.
using System;

namespace TELVOVIO.BPOBack.DML
{
    /// <summary>
    /// Marks a job parameter row. ParametroRotina implements it; nothing is called through it.
    /// </summary>
    public interface IParametroRotina
    {
    }

    /// <summary>
    /// Financial history entry, as DispatcherProposta reads it when it loads a transfer.
    /// </summary>
    public class HistoricoFinanceiro
    {
        public string Descricao { get; set; }

        public TiposBack.TipoHistoricoLiberacao TipoHistoricoLiberacao { get; set; }
    }

    /// <summary>
    /// Back-office types and their conversions to and from the codes stored in the database.
    /// It is a (non-static) class: callers write TiposBack.X and `using static` on it.
    /// </summary>
    public class TiposBack
    {
        /// <summary>
        /// Company a paid lookup is made at (column PDCODFONTE, numeric).
        /// </summary>
        public enum TipoConsultaFonte
        {
            NaoDefinido = 0,
            BigData = 1,
            Serasa = 2,
            BoaVista = 3
        }

        /// <summary>
        /// How a paid lookup is made (column PDMETODO, numeric).
        /// </summary>
        public enum MetodoConsultaFonte
        {
            NaoDefinido = 0,
            Online = 1,
            Lote = 2
        }

        /// <summary>
        /// Kind of release history (column TLTPHIST, text of one letter).
        /// </summary>
        public enum TipoHistoricoLiberacao
        {
            NaoDefinido,
            CreditoCliente,
            Quitacao,
            Portabilidade,
            Transferencia,
            Boleto
        }

        /// <summary>
        /// Proposal type as the back office knows it; same codes as TiposConsig.TipoProposta.
        /// </summary>
        public enum TipoProposta
        {
            NaoDefinido = 0,
            Nova = 1,
            Refinanciamento = 2,
            Portabilidade = 3,
            RefinPortabilidade = 4,
            Transfer = 5,
            RefinTransfer = 6,
            Retencao = 7,
            RefinPortabilidadePos = 8,
            RefinTransferPos = 9,
            CreditoPessoal = 10,
            ClubeBeneficios = 24,
            TransferEspecialPos = 51
        }

        #region TipoConsultaFonte

        /// <summary>
        /// Enum to code. A value with no named member gives 0, the code of NaoDefinido.
        /// </summary>
        public static int ConverterTipoConsultaFonte(TipoConsultaFonte pTipo)
        {
            return Enum.IsDefined(typeof(TipoConsultaFonte), pTipo) ? (int)pTipo : (int)TipoConsultaFonte.NaoDefinido;
        }

        /// <summary>
        /// Code to enum. An unknown code gives NaoDefinido.
        /// </summary>
        public static TipoConsultaFonte ConverterTipoConsultaFonte(int pCodigo)
        {
            return Enum.IsDefined(typeof(TipoConsultaFonte), pCodigo) ? (TipoConsultaFonte)pCodigo : TipoConsultaFonte.NaoDefinido;
        }

        #endregion

        #region MetodoConsultaFonte

        /// <summary>
        /// Enum to code. A value with no named member gives 0, the code of NaoDefinido.
        /// </summary>
        public static int ConverterMetodoConsultaFonte(MetodoConsultaFonte pMetodo)
        {
            return Enum.IsDefined(typeof(MetodoConsultaFonte), pMetodo) ? (int)pMetodo : (int)MetodoConsultaFonte.NaoDefinido;
        }

        /// <summary>
        /// Code to enum. An unknown code gives NaoDefinido.
        /// </summary>
        public static MetodoConsultaFonte ConverterMetodoConsultaFonte(int pCodigo)
        {
            return Enum.IsDefined(typeof(MetodoConsultaFonte), pCodigo) ? (MetodoConsultaFonte)pCodigo : MetodoConsultaFonte.NaoDefinido;
        }

        /// <summary>
        /// Text shown for a method. NaoDefinido and unnamed values give an empty string.
        /// </summary>
        public static string ConverterDescricaoMetodoConsultaFonte(MetodoConsultaFonte pMetodo)
        {
            switch (pMetodo)
            {
                case MetodoConsultaFonte.Online:
                    return "Online";
                case MetodoConsultaFonte.Lote:
                    return "Lote";
                default:
                    return string.Empty;
            }
        }

        #endregion

        #region TipoHistoricoLiberacao

        /// <summary>
        /// Enum to code: NaoDefinido, and any unnamed value, gives "N".
        /// </summary>
        public static string ConverterTipoHistoricoLiberacao(TipoHistoricoLiberacao pTipo)
        {
            switch (pTipo)
            {
                case TipoHistoricoLiberacao.CreditoCliente:
                    return "C";
                case TipoHistoricoLiberacao.Quitacao:
                    return "Q";
                case TipoHistoricoLiberacao.Portabilidade:
                    return "P";
                case TipoHistoricoLiberacao.Transferencia:
                    return "T";
                case TipoHistoricoLiberacao.Boleto:
                    return "B";
                default:
                    return "N";
            }
        }

        /// <summary>
        /// Code to enum. Blanks around the code and its case are ignored; null, "N" and any unknown
        /// code give NaoDefinido.
        /// </summary>
        public static TipoHistoricoLiberacao ConverterTipoHistoricoLiberacao(string pCodigo)
        {
            switch ((pCodigo ?? string.Empty).Trim().ToUpperInvariant())
            {
                case "C":
                    return TipoHistoricoLiberacao.CreditoCliente;
                case "Q":
                    return TipoHistoricoLiberacao.Quitacao;
                case "P":
                    return TipoHistoricoLiberacao.Portabilidade;
                case "T":
                    return TipoHistoricoLiberacao.Transferencia;
                case "B":
                    return TipoHistoricoLiberacao.Boleto;
                default:
                    return TipoHistoricoLiberacao.NaoDefinido;
            }
        }

        #endregion

        #region TipoProposta

        /// <summary>
        /// Code to enum. An unknown code gives NaoDefinido.
        /// </summary>
        public static TipoProposta ConverterTipoProposta(int pCodigo)
        {
            return Enum.IsDefined(typeof(TipoProposta), pCodigo) ? (TipoProposta)pCodigo : TipoProposta.NaoDefinido;
        }

        #endregion
    }

    /// <summary>
    /// Extension form of the TiposBack conversions (DispatcherProposta calls
    /// historico.TipoHistoricoLiberacao.ConverterTipoHistoricoLiberacao()).
    /// </summary>
    public static class TiposBackExtensions
    {
        public static string ConverterTipoHistoricoLiberacao(this TiposBack.TipoHistoricoLiberacao pTipo)
        {
            return TiposBack.ConverterTipoHistoricoLiberacao(pTipo);
        }
    }
}

namespace TELVOVIO.BPOBack.BLL
{
    using TELVOVIO.BPOBack.DML;

    /// <summary>
    /// Looks up financial history entries, read from the database (HISTORICO_FINANCEIRO, through
    /// db/procedures/BoHistoricoFinanceiro.sql) with the data stand-in TELVOVIO.Dados.
    /// </summary>
    public class BoHistoricoFinanceiro
    {
        private const string PROC_HISTORICO_FINANCEIRO_CONSULTAR = "JD_SP_HISTORICO_FINANCEIRO_CONSULTAR";

        public BoHistoricoFinanceiro()
        {
        }

        /// <summary>
        /// Returns the financial history entry with this code, or null when there is none
        /// (DispatcherProposta treats null as "not found").
        /// </summary>
        public HistoricoFinanceiro ConsultarHistoricoFinanceiro(int pCodigoHistorico)
        {
            object[] parametros = { pCodigoHistorico };
            System.Data.DataSet ds = TELVOVIO.Dados.FactoryDados.CreateDALDados("BPOBack").GetDataSet(PROC_HISTORICO_FINANCEIRO_CONSULTAR, ref parametros);
            if (ds.Tables.Count == 0 || ds.Tables[0].Rows.Count == 0)
                return null;

            System.Data.DataRow dr = ds.Tables[0].Rows[0];
            return new HistoricoFinanceiro
            {
                Descricao = Convert.ToString(dr["HFDESCRICAO"]),
                TipoHistoricoLiberacao = TiposBack.ConverterTipoHistoricoLiberacao(Convert.ToString(dr["HFTPHIST"]))
            };
        }
    }
}
