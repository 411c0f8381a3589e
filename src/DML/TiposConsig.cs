namespace TELVOVIO.BPOConsig.DML
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using TELVOVIO.Util.Tipos;

    /// <summary>
    /// Classe com os tipos específicos do Consignado
    /// </summary>
    public partial class TiposConsig
    {
        /// <summary>
        /// Converter de string para enum
        /// </summary>
        /// <param name="pTipo">Texto enum</param>
        /// <returns>Enum correspondente</returns>
        public static TipoFormalizacao ConverterTipoFormalizacao(string pTipo)
        {
            // Matching is exact and case-sensitive. "f", " F" and null all give NaoDefinido. The
            // two checks are independent, but their codes are distinct, so at most one applies.
            TipoFormalizacao tipo = TipoFormalizacao.NaoDefinido;
            if (pTipo == "F")
            {
                tipo = TipoFormalizacao.Fisica;
            }

            if (pTipo == "D")
            {
                tipo = TipoFormalizacao.Digital;
            }

            return tipo;
        }

        /// <summary>
        /// Converter de enum para texto
        /// </summary>
        /// <param name="pEnum">Enum a ser convertido</param>
        /// <returns>Texto correspondente</returns>
        public static string ConverterTipoFormalizacao(TipoFormalizacao pEnum)
        {
            // NaoDefinido and unknown values give an empty string. It converts back to
            // NaoDefinido.
            string pTexto = string.Empty;
            if (pEnum == TipoFormalizacao.Fisica)
            {
                pTexto = "F";
            }
            else if (pEnum == TipoFormalizacao.Digital)
            {
                pTexto = "D";
            }

            return pTexto;
        }

        /// <summary>
        /// Converter de string para enum
        /// </summary>
        /// <param name="pTipo">Texto enum</param>
        /// <returns>Enum correspondente</returns>
        public static TipoEnvioFormalizacao ConverterTipoEnvioFormalizacao(string pTipo)
        {
            // Only the exact uppercase codes "SMS" and "WHATS" are recognised. Anything else,
            // including "WhatsApp", gives NaoDefinido.
            TipoEnvioFormalizacao tipo = TipoEnvioFormalizacao.NaoDefinido;
            if (pTipo == "SMS")
            {
                tipo = TipoEnvioFormalizacao.SMS;
            }

            if (pTipo == "WHATS")
            {
                tipo = TipoEnvioFormalizacao.WhatsApp;
            }

            return tipo;
        }

        /// <summary>
        /// Converter de enum para texto
        /// </summary>
        /// <param name="pEnum">Enum a ser convertido</param>
        /// <returns>Texto correspondente</returns>
        public static string ConverterTipoEnvioFormalizacao(TipoEnvioFormalizacao pEnum)
        {
            // The channel codes written here must stay equal to those accepted by
            // ConverterTipoEnvioFormalizacao(string), or the values stop round-tripping.
            string pTexto = string.Empty;
            if (pEnum == TipoEnvioFormalizacao.SMS)
            {
                pTexto = "SMS";
            }
            else if (pEnum == TipoEnvioFormalizacao.WhatsApp)
            {
                pTexto = "WHATS";
            }

            return pTexto;
        }

        /// <summary>
        /// Converter de string para enum
        /// </summary>
        /// <param name="pAverbadoSN">Texto enum</param>
        /// <returns>Enum correspondente</returns>
        public static SituacaoAverbacao ConverterSituacaoAverbacao(string pAverbadoSN)
        {
            // "N" and any unknown code both give Nao_Definido. Because of that, the reverse method
            // writes "N" for Nao_Definido, and an unknown code read in comes back out as "N".
            SituacaoAverbacao tipo = SituacaoAverbacao.Nao_Definido;
            if (pAverbadoSN == "S")
            {
                tipo = SituacaoAverbacao.Averbado;
            }
            else if (pAverbadoSN == "N")
            {
                // This assignment repeats the initial value. It keeps "N" listed as a recognised
                // code.
                tipo = SituacaoAverbacao.Nao_Definido;
            }
            else if (pAverbadoSN == "C")
            {
                tipo = SituacaoAverbacao.Cancelado;
            }
            else if (pAverbadoSN == "R")
            {
                tipo = SituacaoAverbacao.Registrado;
            }

            return tipo;
        }

        /// <summary>
        /// Converter de enum para texto
        /// </summary>
        /// <param name="pEnum">Enum a ser convertido</param>
        /// <returns>Texto correspondente</returns>
        public static string ConverterSituacaoAverbacao(SituacaoAverbacao pEnum)
        {
            // Values outside the four members give an empty string. That string reads back as
            // Nao_Definido and is then written as "N".
            string pTexto = string.Empty;
            if (pEnum == SituacaoAverbacao.Nao_Definido)
            {
                pTexto = "N";
            }
            else if (pEnum == SituacaoAverbacao.Averbado)
            {
                pTexto = "S";
            }
            else if (pEnum == SituacaoAverbacao.Cancelado)
            {
                pTexto = "C";
            }
            else if (pEnum == SituacaoAverbacao.Registrado)
            {
                pTexto = "R";
            }

            return pTexto;
        }

        /// <summary>
        /// Converter de string para enum
        /// </summary>
        /// <param name="pTipo">Texto enum</param>
        /// <returns>Enum correspondente</returns>
        public static TipoMotivo ConverterTipoMotivo(string pTipo)
        {
            // Exact uppercase codes only. Null and unknown text give NaoDefinido.
            TipoMotivo tipo = TipoMotivo.NaoDefinido;
            if (pTipo == "R")
            {
                tipo = TipoMotivo.Recusa;
            }

            if (pTipo == "P")
            {
                tipo = TipoMotivo.Pendencia;
            }

            return tipo;
        }

        /// <summary>
        /// Converter de enum para texto
        /// </summary>
        /// <param name="pEnum">Enum a ser convertido</param>
        /// <returns>Texto correspondente</returns>
        public static string ConverterTipoMotivo(TipoMotivo pEnum)
        {
            // NaoDefinido gives an empty string, which reads back as NaoDefinido.
            string pTexto = string.Empty;
            if (pEnum == TipoMotivo.Recusa)
            {
                pTexto = "R";
            }
            else if (pEnum == TipoMotivo.Pendencia)
            {
                pTexto = "P";
            }

            return pTexto;
        }

        /// <summary>
        /// Converter de string para enum
        /// </summary>
        /// <param name="pTipo">Texto enum</param>
        /// <returns>Enum correspondente</returns>
        public static TipoBloqueioProposta ConverterTipoBloqueioProposta(string pTipo)
        {
            // "R" here means Retencao. The same letter means Recusa in the motive conversion, so a
            // code only makes sense together with its type.
            TipoBloqueioProposta tipo = TipoBloqueioProposta.NaoDefinido;
            if (pTipo == "C")
            {
                tipo = TipoBloqueioProposta.Consignado;
            }

            if (pTipo == "R")
            {
                tipo = TipoBloqueioProposta.Retencao;
            }

            return tipo;
        }

        /// <summary>
        /// Converter de enum para texto
        /// </summary>
        /// <param name="pEnum">Enum a ser convertido</param>
        /// <returns>Texto correspondente</returns>
        public static string ConverterTipoBloqueioProposta(TipoBloqueioProposta pEnum)
        {
            // NaoDefinido gives an empty string, which reads back as NaoDefinido.
            string pTexto = string.Empty;
            if (pEnum == TipoBloqueioProposta.Consignado)
            {
                pTexto = "C";
            }
            else if (pEnum == TipoBloqueioProposta.Retencao)
            {
                pTexto = "R";
            }

            return pTexto;
        }

        /// <summary>
        /// Converter de string para enum
        /// </summary>
        /// <param name="pTipo">Texto enum</param>
        /// <returns>Enum correspondente</returns>
        public static TipoSituacao ConverterTipoSituacao(string pTipo)
        {
            TipoSituacao tipo = TipoSituacao.Ativo;
            // Null or empty input counts as active, the same as "S" and as any unknown code.
            if (string.IsNullOrEmpty(pTipo))
            {
                return TipoSituacao.Ativo;
            }

            if (pTipo == "S")
            {
                tipo = TipoSituacao.Ativo;
            }
            else if (pTipo == "N")
            {
                tipo = TipoSituacao.Inativo;
            }
            else if (pTipo == "P")
            {
                tipo = TipoSituacao.Pendente;
            }
            else if (pTipo == "T")
            {
                tipo = TipoSituacao.Todos;
            }

            return tipo;
        }

        /// <summary>
        /// Converter de enum para texto
        /// </summary>
        /// <param name="pEnum">Enum a ser convertido</param>
        /// <returns>Texto correspondente</returns>
        public static string ConverterTipoSituacao(TipoSituacao pEnum)
        {
            string pTexto = string.Empty;
            if (pEnum == TipoSituacao.Ativo)
            {
                pTexto = "S";
            }
            else if (pEnum == TipoSituacao.Inativo)
            {
                pTexto = "N";
            }
            else if (pEnum == TipoSituacao.Pendente)
            {
                pTexto = "P";
            }
            else if (pEnum == TipoSituacao.Todos)
            {
                pTexto = "T";
            }

            return pTexto;
        }

        /// <summary>
        /// Converter um tipo de endereco em inteiro para Enum
        /// </summary>
        /// <param name="pTipoEndereco">Tipo de Endereco em inteiro</param>
        /// <returns>Tipo de Endereco em Enum</returns>
        public static TipoEndereco ConverterTipoEndereco(int pTipoEndereco)
        {
            // Codes outside 1 to 3, including 0 and negative numbers, are treated as residential,
            // so an invalid code is not told apart from a real residential one.
            switch (pTipoEndereco)
            {
                case 1:
                    return TipoEndereco.Residencial;
                case 2:
                    return TipoEndereco.Comercial;
                case 3:
                    return TipoEndereco.Cobranca;
                default:
                    return TipoEndereco.Residencial;
            }
        }

        /// <summary>
        /// Converter um tipo de endereco para inteiro
        /// </summary>
        /// <param name="pTipoEndereco"> Tipo de Endereco em Enum </param>
        /// <returns>Tipo de endereco Em inteiro</returns>
        public static int ConverterTipoEndereco(TipoEndereco pTipoEndereco)
        {
            // Unknown enum values give 1. Every address type therefore always maps to a valid
            // code, and unknown values become residential.
            switch (pTipoEndereco)
            {
                case TipoEndereco.Residencial:
                    return 1;
                case TipoEndereco.Comercial:
                    return 2;
                case TipoEndereco.Cobranca:
                    return 3;
                default:
                    return 1;
            }
        }

        /// <summary>
        /// Informa o texto correspondente ao tipo de endereco.
        /// </summary>
        /// <param name="pTipoEndereco"> Tipo de endereco. </param>
        /// <returns> Texto Corresondente ao tipo do endereco. ex.: "Residencial" </returns>
        public static string ConverterTextoTipoEndereco(TipoEndereco pTipoEndereco)
        {
            // The texts are display labels with accents. The reverse method only accepts them
            // spelled exactly like this.
            switch (pTipoEndereco)
            {
                case TipoEndereco.Residencial:
                    return "Residencial";
                case TipoEndereco.Comercial:
                    return "Comercial";
                case TipoEndereco.Cobranca:
                    return "Cobrança";
                default:
                    return "Residencial";
            }
        }

        /// <summary>
        /// Informa o Enum correspondente ao tipo de endereco.
        /// </summary>
        /// <param name="pTipoEndereco"> Tipo de endereco. </param>
        /// <returns> Enum Corresondente ao tipo do endereco. ex.: "Residencial" </returns>
        public static TipoEndereco ConverterTextoTipoEndereco(string pTipoEndereco)
        {
            // The comparison is exact. "Cobranca" without the cedilla, or different letter case,
            // falls to the default and gives Residencial.
            switch (pTipoEndereco)
            {
                case "Residencial":
                    return TipoEndereco.Residencial;
                case "Comercial":
                    return TipoEndereco.Comercial;
                case "Cobrança":
                    return TipoEndereco.Cobranca;
                default:
                    return TipoEndereco.Residencial;
            }
        }

        /// <summary>
        /// Converter um tipo de telefone em inteiro para Enum
        /// </summary>
        /// <param name="pTipoTelefone">Tipo de telefone em inteiro</param>
        /// <returns>Tipo de telefone em Enum</returns>
        public static TipoTelefone ConverterTipoTelefone(int pTipoTelefone)
        {
            // Codes outside 1 to 5 are read as Residencial. The reverse method, however, writes 0
            // for unknown values, so 0 goes in as Residencial and comes back out as 1.
            switch (pTipoTelefone)
            {
                case 1:
                    return TipoTelefone.Residencial;
                case 2:
                    return TipoTelefone.Comercial;
                case 3:
                    return TipoTelefone.Celular;
                case 4:
                    return TipoTelefone.Recado;
                case 5:
                    return TipoTelefone.Referencia;
                default:
                    return TipoTelefone.Residencial;
            }
        }

        /// <summary>
        /// Converter um tipo de telefone para inteiro
        /// </summary>
        /// <param name="pTipoTelefone"> Tipo de telefone em Enum </param>
        /// <returns>Tipo de telefone Em inteiro</returns>
        public static int ConverterTipoTelefone(TipoTelefone pTipoTelefone)
        {
            // Unknown values give 0, unlike the address conversion, which gives 1.
            switch (pTipoTelefone)
            {
                case TipoTelefone.Residencial:
                    return 1;
                case TipoTelefone.Comercial:
                    return 2;
                case TipoTelefone.Celular:
                    return 3;
                case TipoTelefone.Recado:
                    return 4;
                case TipoTelefone.Referencia:
                    return 5;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Informa o texto correspondente ao tipo do telefone.
        /// </summary>
        /// <param name="pTipoTelefone"> Tipo de telefone. </param>
        /// <returns> Texto Corresondente ao tipo do telefone. ex.: "Residencial" </returns>
        public static string ConverterTextoTipoTelefone(TipoTelefone pTipoTelefone)
        {
            // "Referência" carries an accent. The reverse method requires this exact spelling.
            switch (pTipoTelefone)
            {
                case TipoTelefone.Residencial:
                    return "Residencial";
                case TipoTelefone.Comercial:
                    return "Comercial";
                case TipoTelefone.Celular:
                    return "Celular";
                case TipoTelefone.Recado:
                    return "Recado";
                case TipoTelefone.Referencia:
                    return "Referência";
                default:
                    return "Residencial";
            }
        }

        /// <summary>
        /// Informa o Enum correspondente ao tipo do telefone.
        /// </summary>
        /// <param name="pTipoTelefone"> Tipo de telefone. </param>
        /// <returns> Enum Corresondente ao tipo do telefone. ex.: "Residencial" </returns>
        public static TipoTelefone ConverterTextoTipoTelefone(string pTipoTelefone)
        {
            // Unmatched text, including null or unaccented "Referencia", gives Residencial.
            switch (pTipoTelefone)
            {
                case "Residencial":
                    return TipoTelefone.Residencial;
                case "Comercial":
                    return TipoTelefone.Comercial;
                case "Celular":
                    return TipoTelefone.Celular;
                case "Recado":
                    return TipoTelefone.Recado;
                case "Referência":
                    return TipoTelefone.Referencia;
                default:
                    return TipoTelefone.Residencial;
            }
        }

        /// <summary>
        /// Converter um tipo de Operadora em inteiro para Enum
        /// </summary>
        /// <param name="pTipoOperadora">Operadora do telefone em inteiro</param>
        /// <returns>Tipo de operadora em Enum</returns>
        public static TipoOperadora ConverterTipoOperadora(int pTipoOperadora)
        {
            // Codes outside 1 to 5 give Outros. Outros has no code of its own and is written as 0,
            // so 0 round-trips to Outros.
            switch (pTipoOperadora)
            {
                case 1:
                    return TipoOperadora.Claro;
                case 2:
                    return TipoOperadora.Vivo;
                case 3:
                    return TipoOperadora.TIM;
                case 4:
                    return TipoOperadora.Oi;
                case 5:
                    return TipoOperadora.Nextel;
                default:
                    return TipoOperadora.Outros;
            }
        }

        /// <summary>
        /// Converter um tipo de operadora para inteiro
        /// </summary>
        /// <param name="pTipoOperadora"> Operadora do celular em Enum </param>
        /// <returns>Tipo de operadora em inteiro</returns>
        public static int ConverterTipoOperadora(TipoOperadora pTipoOperadora)
        {
            // Outros and any unknown value share 0.
            switch (pTipoOperadora)
            {
                case TipoOperadora.Claro:
                    return 1;
                case TipoOperadora.Vivo:
                    return 2;
                case TipoOperadora.TIM:
                    return 3;
                case TipoOperadora.Oi:
                    return 4;
                case TipoOperadora.Nextel:
                    return 5;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Informa o texto correspondente a operadora.
        /// </summary>
        /// <param name="pTipoOperadora"> Tipo de operadora. </param>
        /// <returns> Texto Corresondente a operadora. ex.: "Claro" </returns>
        public static string ConverterTextoTipoOperadora(TipoOperadora pTipoOperadora)
        {
            switch (pTipoOperadora)
            {
                case TipoOperadora.Claro:
                    return "Claro";
                case TipoOperadora.Vivo:
                    return "Vivo";
                case TipoOperadora.TIM:
                    return "TIM";
                case TipoOperadora.Oi:
                    return "Oi";
                case TipoOperadora.Nextel:
                    return "Nextel";
                default:
                    return "Outros";
            }
        }

        /// <summary>
        /// Informa o Enum correspondente ao tipo de operadora.
        /// </summary>
        /// <param name="pTipoOperadora"> Texto da operadora. </param>
        /// <returns> Enum Corresondente ao tipo de operadora. ex.: "Claro" </returns>
        public static TipoOperadora ConverterTextoTipoOperadora(string pTipoOperadora)
        {
            // The comparison is exact and case-sensitive. "tim" or "CLARO" give Outros.
            switch (pTipoOperadora)
            {
                case "Claro":
                    return TipoOperadora.Claro;
                case "Vivo":
                    return TipoOperadora.Vivo;
                case "TIM":
                    return TipoOperadora.TIM;
                case "Oi":
                    return TipoOperadora.Oi;
                case "Nextel":
                    return TipoOperadora.Nextel;
                default:
                    return TipoOperadora.Outros;
            }
        }

        /// <summary>
        /// Converter de string para enum
        /// </summary>
        /// <param name="pSexo">Texto enum</param>
        /// <returns>Enum correspondente</returns>
        public static Sexo ConverterSexo(string pSexo)
        {
            // Null, empty and unmatched text all give Masculino, so a missing sex is never
            // reported as NaoDefinido here.
            Sexo tipo = Sexo.Masculino;
            if (string.IsNullOrEmpty(pSexo))
            {
                return tipo;
            }

            // The matching is a case-sensitive substring search, not an equality check. "M" is
            // tested first, so any text containing an uppercase M is Masculino. For example,
            // "Masculino" gives Masculino and "NF" gives Feminino. Lowercase input such as "f"
            // matches nothing and stays Masculino.
            if (pSexo.Contains("M"))
            {
                tipo = Sexo.Masculino;
            }
            else if (pSexo.Contains("F"))
            {
                tipo = Sexo.Feminino;
            }
            else if (pSexo.Contains("N"))
            {
                tipo = Sexo.NaoDefinido;
            }

            return tipo;
        }

        /// <summary>
        /// Converter de enum para texto
        /// </summary>
        /// <param name="pSexo">Enum a ser convertido</param>
        /// <returns>Texto correspondente</returns>
        public static string ConverterSexo(Sexo pSexo)
        {
            // Values outside the three members give an empty string. An empty string read back
            // through ConverterSexo(string) becomes Masculino, not the original value.
            string pTexto = string.Empty;
            if (pSexo == Sexo.Masculino)
            {
                pTexto = "M";
            }
            else if (pSexo == Sexo.Feminino)
            {
                pTexto = "F";
            }
            else if (pSexo == Sexo.NaoDefinido)
            {
                pTexto = "N";
            }

            return pTexto;
        }

        /// <summary>
        /// Converter um estado civil em inteiro para Enumerador
        /// </summary>
        /// <param name="pEstadoCivil">Estado Civil em inteiro</param>
        /// <returns>Estado Civil em Enumerador</returns>
        public static EstadoCivil ConverterEstadoCivil(int pEstadoCivil)
        {
            // The default is Solteiro, but Solteiro's own code is 2. Code 1 is Casado. Codes 0 and
            // anything outside 1 to 6 read as Solteiro.
            EstadoCivil estadocivil = EstadoCivil.Solteiro;
            if (pEstadoCivil == 1)
            {
                estadocivil = EstadoCivil.Casado;
            }
            else if (pEstadoCivil == 2)
            {
                estadocivil = EstadoCivil.Solteiro;
            }
            else if (pEstadoCivil == 3)
            {
                estadocivil = EstadoCivil.Divorciado;
            }
            else if (pEstadoCivil == 4)
            {
                estadocivil = EstadoCivil.Viuvo;
            }
            else if (pEstadoCivil == 5)
            {
                estadocivil = EstadoCivil.Desquitado;
            }
            else if (pEstadoCivil == 6)
            {
                estadocivil = EstadoCivil.Companheiro;
            }  
            return estadocivil;
        }

        /// <summary>
        /// Converter um estado civil para inteiro
        /// </summary>
        /// <param name="pEstadoCivil"> Estado Civil em Enumerador </param>
        /// <returns> Estado Civil em inteiro </returns>
        public static int ConverterEstadoCivil(EstadoCivil pEstadoCivil)
        {
            // Unknown values give 0. Code 0 reads back as Solteiro, which is then written as 2.
            int pEstadoCivilInt = 0;
            if (pEstadoCivil == EstadoCivil.Casado)
            {
                pEstadoCivilInt = 1;
            }
            else if (pEstadoCivil == EstadoCivil.Solteiro)
            {
                pEstadoCivilInt = 2;
            }
            else if (pEstadoCivil == EstadoCivil.Divorciado)
            {
                pEstadoCivilInt = 3;
            }
            else if (pEstadoCivil == EstadoCivil.Viuvo)
            {
                pEstadoCivilInt = 4;
            }
            else if (pEstadoCivil == EstadoCivil.Desquitado)
            {
                pEstadoCivilInt = 5;
            }
            else if (pEstadoCivil == EstadoCivil.Companheiro)
            {
                pEstadoCivilInt = 6;
            }

            return pEstadoCivilInt;
        }

        /// <summary>
        /// Converter um tipo de residência em inteiro para Enumerador
        /// </summary>
        /// <param name="pTipoResidencia">tipo de residência em inteiro</param>
        /// <returns>Tipo de Residência em Enumerador</returns>
        public static TipoResidencia ConverterTipoResidencia(int pTipoResidencia)
        {
            // Codes outside 1 to 6 give Outros. Outros has no numeric code, so it is written as 0,
            // and 0 reads back as Outros.
            TipoResidencia tiporesidencia = TipoResidencia.Outros;
            if (pTipoResidencia == 1)
            {
                tiporesidencia = TipoResidencia.Propria;
            }
            else if (pTipoResidencia == 2)
            {
                tiporesidencia = TipoResidencia.Alugada;
            }
            else if (pTipoResidencia == 3)
            {
                tiporesidencia = TipoResidencia.De_Familiares;
            }
            else if (pTipoResidencia == 4)
            {
                tiporesidencia = TipoResidencia.Da_Empresa;
            }
            else if (pTipoResidencia == 5)
            {
                tiporesidencia = TipoResidencia.Financiada;
            }
            else if (pTipoResidencia == 6)
            {
                tiporesidencia = TipoResidencia.Hotel;
            }

            return tiporesidencia;
        }

        /// <summary>
        /// Converter um tipo de residência para inteiro
        /// </summary>
        /// <param name="pTipoResidencia">tipo de residência em Enumerador</param>
        /// <returns>Tipo de Residência em inteiro</returns>
        public static int ConverterTipoResidencia(TipoResidencia pTipoResidencia)
        {
            // Outros and unknown values give 0.
            int tiporesidencia = 0;

            if (pTipoResidencia == TipoResidencia.Propria)
            {
                tiporesidencia = 1;
            }
            else if (pTipoResidencia == TipoResidencia.Alugada)
            {
                tiporesidencia = 2;
            }
            else if (pTipoResidencia == TipoResidencia.De_Familiares)
            {
                tiporesidencia = 3;
            }
            else if (pTipoResidencia == TipoResidencia.Da_Empresa)
            {
                tiporesidencia = 4;
            }
            else if (pTipoResidencia == TipoResidencia.Financiada)
            {
                tiporesidencia = 5;
            }
            else if (pTipoResidencia == TipoResidencia.Hotel)
            {
                tiporesidencia = 6;
            }

            return tiporesidencia;
        }

        /// <summary>
        /// Converter um tipo de residência para string
        /// </summary>
        /// <param name="pTipoResidencia">Tipo de Residência em Enumerador</param>
        /// <returns>Descrição do Tipo de Residência</returns>
        public static string ConverterDescricaoTipoResidencia(TipoResidencia pTipoResidencia)
        {
            // Outros has no label here and gives an empty string.
            string tiporesidencia = string.Empty;
            if (pTipoResidencia == TipoResidencia.Propria)
            {
                tiporesidencia = "Própria";
            }
            else if (pTipoResidencia == TipoResidencia.Alugada)
            {
                tiporesidencia = "Alugada";
            }
            else if (pTipoResidencia == TipoResidencia.De_Familiares)
            {
                tiporesidencia = "De Familiares";
            }
            else if (pTipoResidencia == TipoResidencia.Da_Empresa)
            {
                tiporesidencia = "Da Empresa";
            }
            else if (pTipoResidencia == TipoResidencia.Financiada)
            {
                tiporesidencia = "Financiada";
            }
            else if (pTipoResidencia == TipoResidencia.Hotel)
            {
                tiporesidencia = "Hotel";
            }

            return tiporesidencia;
        }

        /// <summary>
        /// Converter um tipo de Instalação em inteiro para Enumerador
        /// </summary>
        /// <param name="pTipoInstalacao">tipo da Instalação em inteiro</param>
        /// <returns>Tipo de Instalação em Enumerador</returns>
        public static TipoInstalacao ConverterTipoInstalacao(int pTipoInstalacao)
        {
            // Outros is reached both by code 4 and by any unknown code, including 0. So 0 reads in
            // as Outros and is written back as 4.
            TipoInstalacao tipoinstalacao = TipoInstalacao.Outros;
            if (pTipoInstalacao == 1)
            {
                tipoinstalacao = TipoInstalacao.Industrial;
            }
            else if (pTipoInstalacao == 2)
            {
                tipoinstalacao = TipoInstalacao.Residencial;
            }
            else if (pTipoInstalacao == 3)
            {
                tipoinstalacao = TipoInstalacao.Comercial;
            }
            else if (pTipoInstalacao == 4)
            {
                // This assignment repeats the initial value. It keeps 4 listed as Outros's
                // explicit code.
                tipoinstalacao = TipoInstalacao.Outros;
            }

            return tipoinstalacao;
        }

        /// <summary>
        /// Converter um tipo de Instalação para inteiro
        /// </summary>
        /// <param name="pTipoInstalacao">Tipo de Instalação em Enumerador</param>
        /// <returns>Tipo de Instalação em inteiro</returns>
        public static int ConverterTipoInstalacao(TipoInstalacao pTipoInstalacao)
        {
            // Unknown values give 0. That code reads back as Outros, not as the original value.
            int tipoinstalacao = 0;

            if (pTipoInstalacao == TipoInstalacao.Industrial)
            {
                tipoinstalacao = 1;
            }
            else if (pTipoInstalacao == TipoInstalacao.Residencial)
            {
                tipoinstalacao = 2;
            }
            else if (pTipoInstalacao == TipoInstalacao.Comercial)
            {
                tipoinstalacao = 3;
            }
            else if (pTipoInstalacao == TipoInstalacao.Outros)
            {
                tipoinstalacao = 4;
            }

            return tipoinstalacao;
        }

        /// <summary>
        /// Converter um tipo de conta em inteiro para Enumerador
        /// </summary>
        /// <param name="pTipoConta">tipo de conta em inteiro</param>
        /// <returns>Tipo de Conta em Enumerador</returns>
        public static TipoConta ConverterTipoConta(int pTipoConta)
        {
            // Codes outside 1 to 6 give CCIndividual, the same result as a real code 1.
            TipoConta tipoconta = TipoConta.CCIndividual;
            if (pTipoConta == 1)
            {
                tipoconta = TipoConta.CCIndividual;
            }
            else if (pTipoConta == 2)
            {
                tipoconta = TipoConta.CPIndividual;
            }
            else if (pTipoConta == 3)
            {
                tipoconta = TipoConta.ContaSalario;
            }
            else if (pTipoConta == 4)
            {
                tipoconta = TipoConta.CCConjunta;
            }
            else if (pTipoConta == 5)
            {
                tipoconta = TipoConta.CPConjunta;
            }
            else if (pTipoConta == 6)
            {
                tipoconta = TipoConta.ContaInvestimento;
            }

            return tipoconta;
        }

        /// <summary>
        /// Converter um tipo de conta para inteiro
        /// </summary>
        /// <param name="pTipoConta">Tipo de Conta em Enumerador</param>
        /// <returns>Tipo de Conta em inteiro</returns>
        public static int ConverterTipoConta(TipoConta pTipoConta)
        {
            // Unknown values give 0. That code reads back as CCIndividual and is then written as
            // 1.
            int tipoconta = 0;
            if (pTipoConta == TipoConta.CCIndividual)
            {
                tipoconta = 1;
            }
            else if (pTipoConta == TipoConta.CPIndividual)
            {
                tipoconta = 2;
            }
            else if (pTipoConta == TipoConta.ContaSalario)
            {
                tipoconta = 3;
            }
            else if (pTipoConta == TipoConta.CCConjunta)
            {
                tipoconta = 4;
            }
            else if (pTipoConta == TipoConta.CPConjunta)
            {
                tipoconta = 5;
            }
            else if (pTipoConta == TipoConta.ContaInvestimento)
            {
                tipoconta = 6;
            }

            return tipoconta;
        }

        /// <summary>
        /// Converter um tipo de conta para descrição de conta
        /// </summary>
        /// <param name="pTipoConta">Tipo de Conta em Enumerador</param>
        /// <returns>Descriçaõ do tipo de Conta</returns>
        public static string ConverterDescricaoTipoConta(TipoConta pTipoConta)
        {
            // Unknown values give an empty description.
            string tipoconta = string.Empty;
            if (pTipoConta == TipoConta.CCIndividual)
            {
                tipoconta = "CC Individual";
            }
            else if (pTipoConta == TipoConta.CPIndividual)
            {
                tipoconta = "CP Individual";
            }
            else if (pTipoConta == TipoConta.ContaSalario)
            {
                tipoconta = "Conta Salário";
            }
            else if (pTipoConta == TipoConta.CCConjunta)
            {
                tipoconta = "CC Conjunta";
            }
            else if (pTipoConta == TipoConta.CPConjunta)
            {
                tipoconta = "CP Conjunta";
            }
            else if (pTipoConta == TipoConta.ContaInvestimento)
            {
                tipoconta = "Conta Investimento";
            }

            return tipoconta;
        }

        /// <summary>
        /// Conveter string para TipoSituacaoProposta
        /// </summary>
        /// <param name="pTipoSituacaoProposta">Filtro de situação da proposta</param>
        /// <returns>Retorna o TipoSituacaoProposta</returns>
        public static TipoSituacaoProposta ConverterTipoSituacaoProposta(string pTipoSituacaoProposta)
        {
            // Null and unknown codes give Cadastro. "CAD" is checked in its own if. Its target
            // equals the default anyway, so the separate check does not change the result.
            TipoSituacaoProposta tipoSituacaoProposta = TipoSituacaoProposta.Cadastro;
            if (pTipoSituacaoProposta == "CAD")
            {
                tipoSituacaoProposta = TipoSituacaoProposta.Cadastro;
            }

            if (pTipoSituacaoProposta == "AND")
            {
                tipoSituacaoProposta = TipoSituacaoProposta.Andamento;
            }
            else if (pTipoSituacaoProposta == "APR")
            {
                tipoSituacaoProposta = TipoSituacaoProposta.Aprovado;
            }
            else if (pTipoSituacaoProposta == "INT")
            {
                tipoSituacaoProposta = TipoSituacaoProposta.Integrado;
            }
            else if (pTipoSituacaoProposta == "REP")
            {
                tipoSituacaoProposta = TipoSituacaoProposta.Reprovado;
            }
            else if (pTipoSituacaoProposta == "CAN")
            {
                tipoSituacaoProposta = TipoSituacaoProposta.Cancelado;
            }
            else if (pTipoSituacaoProposta == "PEN")
            {
                tipoSituacaoProposta = TipoSituacaoProposta.Pendente;
            }
            else if (pTipoSituacaoProposta == "SIM")
            {
                tipoSituacaoProposta = TipoSituacaoProposta.Simulacao;
            }
            else if (pTipoSituacaoProposta == "LIB")
            {
                tipoSituacaoProposta = TipoSituacaoProposta.Liberado;
            }
            else if (pTipoSituacaoProposta == "TOT")
            {
                tipoSituacaoProposta = TipoSituacaoProposta.Total;
            }

            return tipoSituacaoProposta;
        }

        /// <summary>
        /// Converter para string o TipoSituacaoProposta
        /// </summary>
        /// <param name="pTipoSituacaoProposta">filtro de situação da proposta</param>
        /// <returns>TipoSituacaoProposta</returns>
        public static string ConverterTipoSituacaoProposta(TipoSituacaoProposta pTipoSituacaoProposta)
        {
            // Unknown values are written as "CAD", the same as Cadastro. So they read back as
            // Cadastro.
            string pTipoSituacaoPropostaString = "CAD";
            if (pTipoSituacaoProposta == TipoSituacaoProposta.Cadastro)
            {
                pTipoSituacaoPropostaString = "CAD";
            }
            else if (pTipoSituacaoProposta == TipoSituacaoProposta.Andamento)
            {
                pTipoSituacaoPropostaString = "AND";
            }
            else if (pTipoSituacaoProposta == TipoSituacaoProposta.Aprovado)
            {
                pTipoSituacaoPropostaString = "APR";
            }
            else if (pTipoSituacaoProposta == TipoSituacaoProposta.Integrado)
            {
                pTipoSituacaoPropostaString = "INT";
            }
            else if (pTipoSituacaoProposta == TipoSituacaoProposta.Reprovado)
            {
                pTipoSituacaoPropostaString = "REP";
            }
            else if (pTipoSituacaoProposta == TipoSituacaoProposta.Cancelado)
            {
                pTipoSituacaoPropostaString = "CAN";
            }
            else if (pTipoSituacaoProposta == TipoSituacaoProposta.Pendente)
            {
                pTipoSituacaoPropostaString = "PEN";
            }
            else if (pTipoSituacaoProposta == TipoSituacaoProposta.Simulacao)
            {
                pTipoSituacaoPropostaString = "SIM";
            }
            else if (pTipoSituacaoProposta == TipoSituacaoProposta.Liberado)
            {
                pTipoSituacaoPropostaString = "LIB";
            }
            else if (pTipoSituacaoProposta == TipoSituacaoProposta.Total)
            {
                pTipoSituacaoPropostaString = "TOT";
            }

            return pTipoSituacaoPropostaString;
        }

        /// <summary>
        /// Converter de TipoSituacao para descrição
        /// </summary>
        /// <param name="pTipoSituacaoProposta">Enum TipoSituacao</param>
        /// <returns>Descrição do situação</returns>
        public static string ConverterDescricaoTipoSituacaoProposta(TipoSituacaoProposta pTipoSituacaoProposta)
        {
            // Unknown values show "Cadastradas".
            string tipoSituacaoProposta = "Cadastradas";
            if (pTipoSituacaoProposta == TipoSituacaoProposta.Cadastro)
            {
                tipoSituacaoProposta = "Cadastradas";
            }
            else if (pTipoSituacaoProposta == TipoSituacaoProposta.Andamento)
            {
                tipoSituacaoProposta = "Em Andamento";
            }
            else if (pTipoSituacaoProposta == TipoSituacaoProposta.Aprovado)
            {
                tipoSituacaoProposta = "Aprovadas";
            }
            else if (pTipoSituacaoProposta == TipoSituacaoProposta.Integrado)
            {
                tipoSituacaoProposta = "Integradas";
            }
            else if (pTipoSituacaoProposta == TipoSituacaoProposta.Reprovado)
            {
                tipoSituacaoProposta = "Reprovadas";
            }
            else if (pTipoSituacaoProposta == TipoSituacaoProposta.Cancelado)
            {
                tipoSituacaoProposta = "Canceladas";
            }
            else if (pTipoSituacaoProposta == TipoSituacaoProposta.Pendente)
            {
                tipoSituacaoProposta = "Pendentes";
            }
            else if (pTipoSituacaoProposta == TipoSituacaoProposta.Simulacao)
            {
                tipoSituacaoProposta = "Simulação";
            }
            else if (pTipoSituacaoProposta == TipoSituacaoProposta.Liberado)
            {
                tipoSituacaoProposta = "Liberadas";
            }
            else if (pTipoSituacaoProposta == TipoSituacaoProposta.Total)
            {
                tipoSituacaoProposta = "Total";
            }

            return tipoSituacaoProposta;
        }

        /// <summary>
        /// Conveter string para TipoSituacaoPropostaRetencao
        /// </summary>
        /// <param name="pTipoSituacaoProposta">Filtro de situação da proposta</param>
        /// <returns>Retorna o TipoSituacaoPropostaRetencao</returns>
        public static TipoSituacaoPropostaRetencao ConverterTipoSituacaoPropostaRetencao(string pTipoSituacaoProposta)
        {
            // Each status is accepted in two forms: the value from ToDefaultValue and the text
            // from ToDescription. The table is rebuilt on every call. A status left out of this
            // table can never be produced from text.
            var situacoes = new Dictionary<TipoSituacaoPropostaRetencao, string[]>
                                {
                                    { TipoSituacaoPropostaRetencao.Pendente,          new[] { TipoSituacaoPropostaRetencao.Pendente.ToDefaultValue(),          TipoSituacaoPropostaRetencao.Pendente.ToDescription() } },
                                    { TipoSituacaoPropostaRetencao.Aprovado,          new[] { TipoSituacaoPropostaRetencao.Aprovado.ToDefaultValue(),          TipoSituacaoPropostaRetencao.Aprovado.ToDescription() } },
                                    { TipoSituacaoPropostaRetencao.Recusado,          new[] { TipoSituacaoPropostaRetencao.Recusado.ToDefaultValue(),          TipoSituacaoPropostaRetencao.Recusado.ToDescription() } },
                                    { TipoSituacaoPropostaRetencao.Expirado,          new[] { TipoSituacaoPropostaRetencao.Expirado.ToDefaultValue(),          TipoSituacaoPropostaRetencao.Expirado.ToDescription() } },
                                    { TipoSituacaoPropostaRetencao.InformarSaldo_PV,  new[] { TipoSituacaoPropostaRetencao.InformarSaldo_PV.ToDefaultValue(),  TipoSituacaoPropostaRetencao.InformarSaldo_PV.ToDescription() } },
                                };

            // Searches the table for the first entry whose code or description equals the input
            // exactly, with case-sensitive comparison. If nothing matches, including null or
            // unknown text, FirstOrDefault returns a default pair, so the result is the enum
            // member whose numeric value is zero. It is not a chosen fallback. If two entries
            // shared a string, the one enumerated first would win.
            return situacoes
                .FirstOrDefault(situacao => situacao.Value.Contains(pTipoSituacaoProposta))
                .Key;
        }

        /// <summary>
        /// Converter para string o TipoSituacaoPropostaRetencao
        /// </summary>
        /// <param name="pTipoSituacaoProposta">filtro de situação da proposta</param>
        /// <returns>TipoSituacaoPropostaRetencao</returns>
        public static string ConverterTipoSituacaoPropostaRetencao(TipoSituacaoPropostaRetencao pTipoSituacaoProposta)
        {
            // Unknown enum values fall back to "PEN". The reverse conversion goes through
            // ToDefaultValue, so codes written here round-trip only while they equal those default
            // values.
            string pTipoSituacaoPropostaString = "PEN";

            if (pTipoSituacaoProposta == TipoSituacaoPropostaRetencao.Pendente)
            {
                pTipoSituacaoPropostaString = "PEN";
            }
            else if (pTipoSituacaoProposta == TipoSituacaoPropostaRetencao.Aprovado)
            {
                pTipoSituacaoPropostaString = "APR";
            }
            else if (pTipoSituacaoProposta == TipoSituacaoPropostaRetencao.Recusado)
            {
                // Recusado is written as "REP", the same code that TipoSituacaoProposta uses for
                // Reprovado.
                pTipoSituacaoPropostaString = "REP";
            }
            else if (pTipoSituacaoProposta == TipoSituacaoPropostaRetencao.Expirado)
            {
                pTipoSituacaoPropostaString = "EXP";
            }
            else if (pTipoSituacaoProposta == TipoSituacaoPropostaRetencao.InformarSaldo_PV)
            {
                // InformarSaldo_PV is written as "ATD". This code has no visible tie to the member
                // name, so any external reader must expect it.
                pTipoSituacaoPropostaString = "ATD";
            }

            return pTipoSituacaoPropostaString;
        }

        /// <summary>
        /// Converter de TipoSituacao para descrição
        /// </summary>
        /// <param name="pTipoSituacaoProposta">Enum TipoSituacao</param>
        /// <returns>Descrição do situação</returns>
        public static string ConverterDescricaoTipoSituacaoPropostaRetencao(TipoSituacaoPropostaRetencao pTipoSituacaoProposta)
        {
            // This fallback is used only for values outside the listed members. Pendente itself
            // gets a different text below, so "Pendente" never comes from the Pendente member.
            string pTipoSituacaoPropostaString = "Pendente";

            if (pTipoSituacaoProposta == TipoSituacaoPropostaRetencao.Pendente)
            {
                pTipoSituacaoPropostaString = "Aguardando Retenção";
            }
            else if (pTipoSituacaoProposta == TipoSituacaoPropostaRetencao.Aprovado)
            {
                pTipoSituacaoPropostaString = "Retenção Realizada";
            }
            else if (pTipoSituacaoProposta == TipoSituacaoPropostaRetencao.Recusado)
            {
                pTipoSituacaoPropostaString = "Retenção Recusada";
            }
            else if (pTipoSituacaoProposta == TipoSituacaoPropostaRetencao.Expirado)
            {
                pTipoSituacaoPropostaString = "Prazo Expirado";
            }
            else if (pTipoSituacaoProposta == TipoSituacaoPropostaRetencao.InformarSaldo_PV)
            {
                pTipoSituacaoPropostaString = "Informar Saldo - PV";
            }

            return pTipoSituacaoPropostaString;
        }

        /// <summary>
        /// Converter tipo de extensão de arquivo em texto para Enum
        /// </summary>
        /// <param name="pExtensao">Extensão do arquivo em Texto</param>
        /// <returns>Extensão do arquivo em Enum</returns>
        public static TipoExtensaoArquivo ConverterTipoExtensaoArquivo(string pExtensao)
        {
            // Matching is exact and case-sensitive, without a leading dot. "pdf" or ".PDF" give
            // Outros. JPEG and JPG stay distinct members.
            TipoExtensaoArquivo retorno = TipoExtensaoArquivo.Outros;

            if (pExtensao == "PDF")
            {
                retorno = TipoExtensaoArquivo.PDF;
            }
            else if (pExtensao == "JPEG")
            {
                retorno = TipoExtensaoArquivo.JPEG;
            }
            else if (pExtensao == "JPG")
            {
                retorno = TipoExtensaoArquivo.JPG;
            }
            else if (pExtensao == "GIF")
            {
                retorno = TipoExtensaoArquivo.GIF;
            }
            else if (pExtensao == "MP3")
            {
                retorno = TipoExtensaoArquivo.MP3;
            }
            else if (pExtensao == "GSM")
            {
                retorno = TipoExtensaoArquivo.GSM;
            }
            else if (pExtensao == "MP4")
            {
                retorno = TipoExtensaoArquivo.MP4;
            }
            else if (pExtensao == "XLSX")
            {
                retorno = TipoExtensaoArquivo.XLSX;
            }
            else if (pExtensao == "PNG")
            {
                retorno = TipoExtensaoArquivo.PNG;
            }

            // There is no enum-to-text counterpart here. Any member added to TipoExtensaoArquivo
            // needs a branch above, or it will read as Outros.
            return retorno;
        }
    }
}
