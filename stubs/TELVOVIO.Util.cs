// Stand-in for the maker's TELVOVIO.Util library: only the members that TELVOVIO.BPOConsig calls.
// Written from the callers in src/, not recalled from any published source.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.Reflection;
using System.Text;

namespace TELVOVIO.Util
{
    #region Caracter

    /// <summary>
    /// Tratamento de textos.
    /// </summary>
    public static class Caracter
    {
        /// <summary>
        /// Completa o texto com zeros à esquerda até o tamanho pedido ("12", 6 -> "000012").
        /// Nulo vale vazio; um texto já maior que o tamanho volta como está.
        /// </summary>
        public static string StrZ(string pTexto, int pTamanho)
        {
            return (pTexto ?? string.Empty).PadLeft(pTamanho < 0 ? 0 : pTamanho, '0');
        }

        /// <summary>
        /// Mantém só os dígitos do texto ("(61) 98565-6561" -> "61985656561"). Nulo vale vazio.
        /// </summary>
        public static string OnlyNr(string pTexto)
        {
            if (string.IsNullOrEmpty(pTexto))
                return string.Empty;

            var numeros = new StringBuilder(pTexto.Length);
            foreach (var caracter in pTexto)
            {
                if (caracter >= '0' && caracter <= '9')
                    numeros.Append(caracter);
            }
            return numeros.ToString();
        }
    }

    #endregion

    #region Constantes

    public static class Constantes
    {
        /// <summary>
        /// Condição "sim" gravada nas colunas de flag ("S"/"N").
        /// </summary>
        public const string CondicaoSim = "S";

        /// <summary>
        /// Data que marca "sem data" nas tabelas (ex.: OPDTLIQ de operação não liquidada).
        /// </summary>
        public static readonly DateTime DataIndeterminada = new DateTime(1900, 1, 1);
    }

    #endregion

    #region Converter

    public static class Converter
    {
        private static readonly NumberFormatInfo FormatoMonetario = new NumberFormatInfo
        {
            NumberDecimalSeparator = ",",
            NumberGroupSeparator = ".",
            NumberGroupSizes = new[] { 3 },
            NumberDecimalDigits = 2,
            NegativeSign = "-"
        };

        /// <summary>
        /// Valor monetário no formato brasileiro, sem o símbolo (o chamador escreve "R$ {0}"):
        /// 1234.5 -> "1.234,50".
        /// </summary>
        public static string FormataMonetario(double pValor)
        {
            return pValor.ToString("N2", FormatoMonetario);
        }

        /// <summary>
        /// Nulo vira vazio; o resto vai para maiúsculas.
        /// </summary>
        public static string NullToStringUpper(string pTexto)
        {
            return pTexto == null ? string.Empty : pTexto.ToUpperInvariant();
        }
    }

    #endregion

    #region CpfCNPJ

    public static class CpfCNPJ
    {
        public enum TipoCPFCNPJ
        {
            /// <summary>
            /// CPF ou CNPJ, decidido pela quantidade de dígitos.
            /// </summary>
            CPF_CMP
        }

        /// <summary>
        /// Formata o documento: 11 dígitos como 000.000.000-00, 14 como 00.000.000/0000-00.
        /// Pontuação já existente é descartada antes. Com CPF_CMP, até 11 dígitos completa com
        /// zeros à esquerda como CPF, de 12 a 14 como CNPJ; mais de 14 dígitos (ou nada) volta
        /// só com os dígitos.
        /// </summary>
        public static string FormataCpfCNPJ(string pDocumento, TipoCPFCNPJ pTipo)
        {
            var digitos = Caracter.OnlyNr(pDocumento);

            if (pTipo != TipoCPFCNPJ.CPF_CMP)
                throw new ArgumentOutOfRangeException(nameof(pTipo), pTipo, "Tipo de documento não tratado.");

            if (digitos.Length == 0 || digitos.Length > 14)
                return digitos;

            if (digitos.Length <= 11)
            {
                digitos = Caracter.StrZ(digitos, 11);
                return string.Format("{0}.{1}.{2}-{3}",
                    digitos.Substring(0, 3), digitos.Substring(3, 3), digitos.Substring(6, 3), digitos.Substring(9, 2));
            }

            digitos = Caracter.StrZ(digitos, 14);
            return string.Format("{0}.{1}.{2}/{3}-{4}",
                digitos.Substring(0, 2), digitos.Substring(2, 3), digitos.Substring(5, 3), digitos.Substring(8, 4), digitos.Substring(12, 2));
        }
    }

    #endregion

    #region DataRowExtensions

    public static class DataRowExtensions
    {
        /// <summary>
        /// Diz se a tabela da linha tem a coluna (o nome é comparado como o DataTable compara).
        /// </summary>
        public static bool ExisteCampo(this DataRow pRow, string pCampo)
        {
            if (pRow == null || pRow.Table == null || string.IsNullOrEmpty(pCampo))
                return false;

            return pRow.Table.Columns.Contains(pCampo);
        }
    }

    #endregion

    #region DiaUtil

    public static class DiaUtil
    {
        /// <summary>
        /// Próximo dia útil depois da data: o dia seguinte, pulando sábado e domingo
        /// (sexta -> segunda). Feriados não são considerados.
        /// </summary>
        public static DateTime ProximoDiaUtil(DateTime pData)
        {
            var proximo = pData.Date.AddDays(1);
            while (proximo.DayOfWeek == DayOfWeek.Saturday || proximo.DayOfWeek == DayOfWeek.Sunday)
                proximo = proximo.AddDays(1);
            return proximo;
        }
    }

    #endregion

    #region JDErro

    public static class JDErro
    {
        /// <summary>
        /// Lança o erro informado: uma Exception com a descrição como mensagem e o código em
        /// Data["CodigoErro"]. Nunca retorna.
        /// </summary>
        public static void GerarErro(int pCodigo, string pDescricao)
        {
            var erro = new Exception(pDescricao);
            erro.Data["CodigoErro"] = pCodigo;
            throw erro;
        }
    }

    #endregion

    #region Matemati

    /// <summary>
    /// Tipo de juros.
    /// </summary>
    public enum TpJrSC
    {
        Composto
    }

    public static class Matemati
    {
        /// <summary>
        /// Grandezas dos fatores financeiros.
        /// </summary>
        public enum TpRetFin
        {
            /// <summary>
            /// Valor da parcela.
            /// </summary>
            PMT,

            /// <summary>
            /// Relação entre uma parcela única (PMT) e o valor presente (PV).
            /// </summary>
            TppmtPv
        }

        /// <summary>
        /// Fator financeiro da taxa pTaxa (em %, por período) sobre pPeriodos (pode ser
        /// fracionário). Com pTipo1 = TppmtPv e pTipo2 = PMT dá o fator que leva o valor
        /// presente à parcela única no fim dos períodos: PMT = PV * fator, e PV = PMT / fator.
        /// Juros compostos: fator = (1 + pTaxa/100) ^ pPeriodos.
        /// </summary>
        public static double L_Fin(double pTaxa, TpRetFin pTipo1, TpJrSC pJuros, TpRetFin pTipo2, double pPeriodos)
        {
            if (pTipo1 != TpRetFin.TppmtPv || pTipo2 != TpRetFin.PMT)
                throw new ArgumentException(string.Format("Combinação de fatores não tratada: {0}/{1}.", pTipo1, pTipo2));

            var taxa = pTaxa / 100d;

            switch (pJuros)
            {
                case TpJrSC.Composto:
                    return Math.Pow(1d + taxa, pPeriodos);
                default:
                    throw new ArgumentOutOfRangeException(nameof(pJuros), pJuros, "Tipo de juros não tratado.");
            }
        }

        /// <summary>
        /// Arredonda para pCasas decimais, com o meio afastado do zero (2,675 -> 2,68; -2,5 -> -3).
        /// </summary>
        public static double L_Round(double pValor, int pCasas)
        {
            if (double.IsNaN(pValor) || double.IsInfinity(pValor))
                return pValor;

            try
            {
                // Via decimal, para que 2.675 (guardado como 2.67499999...) arredonde como escrito.
                return (double)Math.Round((decimal)pValor, pCasas, MidpointRounding.AwayFromZero);
            }
            catch (OverflowException)
            {
                return Math.Round(pValor, pCasas, MidpointRounding.AwayFromZero);
            }
        }
    }

    #endregion
}

namespace TELVOVIO.Util.Tipos
{
    public static class EnumExtensions
    {
        private static T ObterAtributo<T>(Enum pEnum) where T : Attribute
        {
            if (pEnum == null)
                return null;

            var nome = Enum.GetName(pEnum.GetType(), pEnum);
            if (nome == null)
                return null;

            var campo = pEnum.GetType().GetField(nome, BindingFlags.Public | BindingFlags.Static);
            return campo == null ? null : campo.GetCustomAttribute<T>(false);
        }

        /// <summary>
        /// Texto do [Description] do membro. Sem o atributo (ou com um número sem membro)
        /// devolve vazio, que os chamadores testam com IsNullOrEmpty.
        /// </summary>
        public static string ToDescription(this Enum pEnum)
        {
            var atributo = ObterAtributo<DescriptionAttribute>(pEnum);
            return atributo == null ? string.Empty : (atributo.Description ?? string.Empty);
        }

        /// <summary>
        /// Valor do [DefaultValue] do membro como texto (DefaultValue(1) -> "1"). Sem o atributo
        /// devolve vazio.
        /// </summary>
        public static string ToDefaultValue(this Enum pEnum)
        {
            var atributo = ObterAtributo<DefaultValueAttribute>(pEnum);
            return atributo == null ? string.Empty : Convert.ToString(atributo.Value, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Membro de T cujo [DefaultValue], como texto, é igual a pValor (comparação exata).
        /// Lança exceção se pValor for nulo ou se nenhum membro tiver esse valor.
        /// </summary>
        public static T GetEnumValueFromDefaultValue<T>(this string pValor) where T : struct, Enum
        {
            if (pValor == null)
                throw new ArgumentNullException(nameof(pValor));

            foreach (var campo in typeof(T).GetFields(BindingFlags.Public | BindingFlags.Static))
            {
                var atributo = campo.GetCustomAttribute<DefaultValueAttribute>(false);
                if (atributo != null
                    && string.Equals(Convert.ToString(atributo.Value, CultureInfo.InvariantCulture), pValor, StringComparison.Ordinal))
                {
                    return (T)campo.GetValue(null);
                }
            }

            throw new ArgumentException(string.Format("Valor '{0}' não corresponde a nenhum membro de {1}.", pValor, typeof(T).Name), nameof(pValor));
        }
    }
}

namespace TELVOVIO.Util.Atributos
{
    /// <summary>
    /// Marca o passo da esteira que pode ser alterado no processamento em lote.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = false, Inherited = false)]
    public sealed class PermiteAlterarProcessamentoEmLoteAttribute : Attribute
    {
    }

    /// <summary>
    /// Marca o passo da esteira que aceita retorno de fluxo.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = false, Inherited = false)]
    public sealed class PermiteAlterarRetornoDeFluxoAttribute : Attribute
    {
    }

    /// <summary>
    /// Liga um membro de RotasRotina ao código da rotina e às páginas que ela abre.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = true, Inherited = false)]
    public sealed class RotaRotinaAttribute : Attribute
    {
        public RotaRotinaAttribute(string pCodigoRotina, params string[] pRotas)
        {
            CodigoRotina = pCodigoRotina;
            Rotas = pRotas ?? new string[0];
        }

        public string CodigoRotina { get; }

        public string[] Rotas { get; }
    }
}

namespace TELVOVIO.Util.Validators
{
    public static class ParametroApiValidator
    {
        /// <summary>
        /// Confere um objeto de parâmetros lido do cadastro: ele não pode ser nulo e cada
        /// propriedade pública de texto precisa estar preenchida. Se faltar algo, devolve false e
        /// a mensagem cita pNome e os campos vazios.
        /// </summary>
        public static bool Validate<T>(T pObjeto, string pNome, out string pMensagemErro)
        {
            pMensagemErro = string.Empty;

            if (pObjeto == null)
            {
                pMensagemErro = string.Format("Parâmetro {0} não informado.", pNome);
                return false;
            }

            var camposVazios = new List<string>();
            foreach (var propriedade in pObjeto.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                if (propriedade.PropertyType != typeof(string) || !propriedade.CanRead || propriedade.GetIndexParameters().Length > 0)
                    continue;

                if (string.IsNullOrWhiteSpace((string)propriedade.GetValue(pObjeto)))
                    camposVazios.Add(propriedade.Name);
            }

            if (camposVazios.Count > 0)
            {
                pMensagemErro = string.Format("Parâmetro {0} incompleto. Campo(s) não preenchido(s): {1}.", pNome, string.Join(", ", camposVazios));
                return false;
            }

            return true;
        }
    }
}
