/*
 * Translates between the business-layer enums and the numeric codes, one-letter codes, upper-case
 * tags and Portuguese labels used outside them. The enums cover document types, file extensions,
 * proposal beneficiary, filter, proposal, occupation, value, person, store retention, consultation
 * type and payroll layout. Every method is static and stands alone. Most are paired with an
 * overload going the other way, so a value read as an int or string becomes an enum through one
 * method and is written back by its partner. Unmatched input is not rejected: each branching
 * method starts from a default and keeps it when no branch matches, so callers must treat that
 * default as "unrecognised". Only ConverterDescricaoTipoProposta reads outside state, the
 * configured client in TELVOVIO.Clientes.Sigla.
 */
using System;
using TELVOVIO.Util.Tipos;
using TELVOVIO.BPOConsig;

namespace TELVOVIO.BPOConsig.DML
{
    /// <summary>
    /// Tipos usados na camada de negócio.
    /// </summary>
    public partial class TiposConsig
    {
        /// <summary>
        /// Maps a file extension enum to an upper-case tag by testing each listed member in turn;
        /// each tag spells out the member name, so TipoExtensaoArquivo.PNG gives "PNG". There is no
        /// reverse method here, so the tag is only ever produced, never parsed.
        /// </summary>
        public static string ConverterTipoExtensaoArquivo(TipoExtensaoArquivo pExtensao)
        {
            // Fallback for any member not listed below. It is upper-case "OUTROS", unlike the
            // "Outros" label produced for documents further down.
            string lTipo = "OUTROS";

            // The branches are mutually exclusive, so their order does not change the result;
            // supporting another extension only needs one more branch before the return.
            if (pExtensao == TipoExtensaoArquivo.PDF)
            {
                lTipo = "PDF";
            }
            else if (pExtensao == TipoExtensaoArquivo.JPEG)
            {
                lTipo = "JPEG";
            }
            else if (pExtensao == TipoExtensaoArquivo.JPG)
            {
                lTipo = "JPG";
            }
            else if (pExtensao == TipoExtensaoArquivo.GIF)
            {
                lTipo = "GIF";
            }
            else if (pExtensao == TipoExtensaoArquivo.MP3)
            {
                lTipo = "MP3";
            }
            else if (pExtensao == TipoExtensaoArquivo.GSM)
            {
                lTipo = "GSM";
            }
            else if (pExtensao == TipoExtensaoArquivo.MP4)
            {
                lTipo = "MP4";
            }
            else if (pExtensao == TipoExtensaoArquivo.XLSX)
            {
                lTipo = "XLSX";
            }
            else if (pExtensao == TipoExtensaoArquivo.PNG)
            {
                lTipo = "PNG";
            }

            return lTipo;
        }

        /// <summary>
        /// Turns a stored numeric document code into TipoDocumento. Codes 0 to 33 run without gaps
        /// and 99 is Outros. ConverterTipoDocumentoInt must stay the exact inverse, so a new
        /// document type needs a branch with the same number in both methods, plus a label in the
        /// string overload.
        /// </summary>
        public static TipoDocumento ConverterTipoDocumento(int pTipoDocumento)
        {
            // Any code not matched below, such as 34, -1 or 100, stays Nao_Definido.
            // ConverterTipoDocumentoInt would then write it back as 0, so the original number is
            // lost on a round trip.
            TipoDocumento lTipoDocumento = TipoDocumento.Nao_Definido;

            // This branch repeats the default, keeping code 0 listed explicitly alongside the
            // others.
            if (pTipoDocumento == 0)
            {
                lTipoDocumento = TipoDocumento.Nao_Definido;
            }
            else if (pTipoDocumento == 1)
            {
                lTipoDocumento = TipoDocumento.RG;
            }
            else if (pTipoDocumento == 2)
            {
                lTipoDocumento = TipoDocumento.CPF;
            }
            else if (pTipoDocumento == 3)
            {
                lTipoDocumento = TipoDocumento.CNH;
            }
            else if (pTipoDocumento == 4)
            {
                lTipoDocumento = TipoDocumento.Comprovante_Endereco;
            }
            else if (pTipoDocumento == 5)
            {
                lTipoDocumento = TipoDocumento.Comprovante_Renda;
            }
            else if (pTipoDocumento == 6)
            {
                lTipoDocumento = TipoDocumento.Peculio;
            }
            else if (pTipoDocumento == 7)
            {
                lTipoDocumento = TipoDocumento.Extrato_Bancario;
            }
            else if (pTipoDocumento == 8)
            {
                lTipoDocumento = TipoDocumento.Comprovante_Averbacao;
            }
            else if (pTipoDocumento == 9)
            {
                lTipoDocumento = TipoDocumento.Boleto_Bancario;
            }
            else if (pTipoDocumento == 10)
            {
                lTipoDocumento = TipoDocumento.TermoDePortabilidade;
            }
            else if (pTipoDocumento == 11)
            {
                lTipoDocumento = TipoDocumento.CCB;
            }
            else if (pTipoDocumento == 12)
            {
                lTipoDocumento = TipoDocumento.Carta_TED;
            }
            else if (pTipoDocumento == 13)
            {
                lTipoDocumento = TipoDocumento.Audio_Gravacao;
            }
            else if (pTipoDocumento == 14)
            {
                lTipoDocumento = TipoDocumento.Texto_Cliente;
            }
            else if (pTipoDocumento == 15)
            {
                lTipoDocumento = TipoDocumento.Selfie;
            }
            else if (pTipoDocumento == 16)
            {
                lTipoDocumento = TipoDocumento.VideoCliente;
            }
            else if (pTipoDocumento == 17)
            {
                lTipoDocumento = TipoDocumento.TermoDeAdesao;
            }
            else if (pTipoDocumento == 18)
            {
                lTipoDocumento = TipoDocumento.FichaCadastral;
            }
            else if (pTipoDocumento == 19)
            {
                lTipoDocumento = TipoDocumento.AutorizacaoDescontoFolha;
            }
            else if (pTipoDocumento == 20)
            {
                lTipoDocumento = TipoDocumento.AutorizacaoSaqueViaCartao;
            }
            else if (pTipoDocumento == 21)
            {
                lTipoDocumento = TipoDocumento.RGFrente;
            }
            else if (pTipoDocumento == 22)
            {
                lTipoDocumento = TipoDocumento.RGVerso;
            }
            else if (pTipoDocumento == 23)
            {
                lTipoDocumento = TipoDocumento.CNHFrente;
            }
            else if (pTipoDocumento == 24)
            {
                lTipoDocumento = TipoDocumento.CNHVerso;
            }
            else if (pTipoDocumento == 25)
            {
                lTipoDocumento = TipoDocumento.CalculoManual;
            }
            else if (pTipoDocumento == 26)
            {
                lTipoDocumento = TipoDocumento.ExtratoConsignacoes;
            }
            else if (pTipoDocumento == 27)
            {
                lTipoDocumento = TipoDocumento.Comprovante_Pagamento;
            }
            else if (pTipoDocumento == 28)
            {
                lTipoDocumento = TipoDocumento.RNEFrente;
            }
            else if (pTipoDocumento == 29)
            {
                lTipoDocumento = TipoDocumento.RNEVerso;
            }
            else if (pTipoDocumento == 30)
            {
                lTipoDocumento = TipoDocumento.CORENFrente;
            }
            else if (pTipoDocumento == 31)
            {
                lTipoDocumento = TipoDocumento.CORENVerso;
            }
            else if (pTipoDocumento == 32)
            {
                lTipoDocumento = TipoDocumento.CCB_NaoAssinada;
            }
            else if (pTipoDocumento == 33)
                lTipoDocumento = TipoDocumento.CIN;
            else if (pTipoDocumento == 99)
            {
                // 99 sits outside the 0–33 run, so codes from 34 upward are free for new types
                // without colliding with Outros.
                lTipoDocumento = TipoDocumento.Outros;
            }

            return lTipoDocumento;
        }

        /// <summary>
        /// Inverse of ConverterTipoDocumento(int). It needs its own name because the overload
        /// taking TipoDocumento already returns the display string, and C# cannot overload on
        /// return type alone. Example: TipoDocumento.CIN gives 33, and ConverterTipoDocumento(33)
        /// gives CIN back.
        /// </summary>
        public static int ConverterTipoDocumentoInt(TipoDocumento pTipoDocumento)
        {
            // 0 is also the result for any member not handled below, which makes it
            // indistinguishable from Nao_Definido once stored.
            int lTipoDocumento = 0;

            if (pTipoDocumento == TipoDocumento.Nao_Definido)
            {
                lTipoDocumento = 0;
            }
            else if (pTipoDocumento == TipoDocumento.RG)
            {
                lTipoDocumento = 1;
            }
            else if (pTipoDocumento == TipoDocumento.CPF)
            {
                lTipoDocumento = 2;
            }
            else if (pTipoDocumento == TipoDocumento.CNH)
            {
                lTipoDocumento = 3;
            }
            else if (pTipoDocumento == TipoDocumento.Comprovante_Endereco)
            {
                lTipoDocumento = 4;
            }
            else if (pTipoDocumento == TipoDocumento.Comprovante_Renda)
            {
                lTipoDocumento = 5;
            }
            else if (pTipoDocumento == TipoDocumento.Peculio)
            {
                lTipoDocumento = 6;
            }
            else if (pTipoDocumento == TipoDocumento.Extrato_Bancario)
            {
                lTipoDocumento = 7;
            }
            else if (pTipoDocumento == TipoDocumento.Comprovante_Averbacao)
            {
                lTipoDocumento = 8;
            }
            else if (pTipoDocumento == TipoDocumento.Boleto_Bancario)
            {
                lTipoDocumento = 9;
            }
            else if (pTipoDocumento == TipoDocumento.TermoDePortabilidade)
            {
                lTipoDocumento = 10;
            }
            else if (pTipoDocumento == TipoDocumento.CCB)
            {
                lTipoDocumento = 11;
            }
            else if (pTipoDocumento == TipoDocumento.Carta_TED)
            {
                lTipoDocumento = 12;
            }
            else if (pTipoDocumento == TipoDocumento.Audio_Gravacao)
            {
                lTipoDocumento = 13;
            }
            else if (pTipoDocumento == TipoDocumento.Texto_Cliente)
            {
                lTipoDocumento = 14;
            }
            else if (pTipoDocumento == TipoDocumento.Selfie)
            {
                lTipoDocumento = 15;
            }
            else if (pTipoDocumento == TipoDocumento.VideoCliente)
            {
                lTipoDocumento = 16;
            }
            else if (pTipoDocumento == TipoDocumento.TermoDeAdesao)
            {
                lTipoDocumento = 17;
            }
            else if (pTipoDocumento == TipoDocumento.FichaCadastral)
            {
                lTipoDocumento = 18;
            }
            else if (pTipoDocumento == TipoDocumento.AutorizacaoDescontoFolha)
            {
                lTipoDocumento = 19;
            }
            else if (pTipoDocumento == TipoDocumento.AutorizacaoSaqueViaCartao)
            {
                lTipoDocumento = 20;
            }
            else if (pTipoDocumento == TipoDocumento.RGFrente)
            {
                lTipoDocumento = 21;
            }
            else if (pTipoDocumento == TipoDocumento.RGVerso)
            {
                lTipoDocumento = 22;
            }
            else if (pTipoDocumento == TipoDocumento.CNHFrente)
            {
                lTipoDocumento = 23;
            }
            else if (pTipoDocumento == TipoDocumento.CNHVerso)
            {
                lTipoDocumento = 24;
            }
            else if (pTipoDocumento == TipoDocumento.CalculoManual)
            {
                lTipoDocumento = 25;
            }
            else if (pTipoDocumento == TipoDocumento.ExtratoConsignacoes)
            {
                lTipoDocumento = 26;
            }
            else if (pTipoDocumento == TipoDocumento.Comprovante_Pagamento)
            {
                lTipoDocumento = 27;
            }
            else if (pTipoDocumento == TipoDocumento.RNEFrente)
            {
                lTipoDocumento = 28;
            }
            else if (pTipoDocumento == TipoDocumento.RNEVerso)
            {
                lTipoDocumento = 29;
            }
            else if (pTipoDocumento == TipoDocumento.CORENFrente)
            {
                lTipoDocumento = 30;
            }
            else if (pTipoDocumento == TipoDocumento.CORENVerso)
            {
                lTipoDocumento = 31;
            }
            else if (pTipoDocumento == TipoDocumento.CCB_NaoAssinada)
            {
                lTipoDocumento = 32;
            }
            else if (pTipoDocumento == TipoDocumento.CIN)
                lTipoDocumento = 33;
            else if (pTipoDocumento == TipoDocumento.Outros)
            {
                // Outros is stored as 99, not as the next number after CIN's 33.
                lTipoDocumento = 99;
            }

            return lTipoDocumento;
        }

        /// <summary>
        /// Produces the Portuguese display label for a document type. The labels are for
        /// presentation only, and no method here parses them back into the enum.
        /// </summary>
        public static string ConverterTipoDocumento(TipoDocumento pTipoDocumento)
        {
            // Default label for members not listed. The Outros branch at the end yields the same
            // text, so an unhandled member reads exactly like Outros on screen.
            string lTipoDocumento = "Outros";

            if (pTipoDocumento == TipoDocumento.Nao_Definido)
            {
                // Nao_Definido has its own label rather than the default, so an unset type shows
                // as "Não Definido" instead of "Outros".
                lTipoDocumento = "Não Definido";
            }
            else if (pTipoDocumento == TipoDocumento.RG)
            {
                lTipoDocumento = "RG";
            }
            else if (pTipoDocumento == TipoDocumento.CPF)
            {
                lTipoDocumento = "CPF";
            }
            else if (pTipoDocumento == TipoDocumento.CNH)
            {
                lTipoDocumento = "CNH";
            }
            else if (pTipoDocumento == TipoDocumento.Comprovante_Endereco)
            {
                lTipoDocumento = "Comprovante de Endereço";
            }
            else if (pTipoDocumento == TipoDocumento.Comprovante_Renda)
            {
                lTipoDocumento = "Comprovante de Renda";
            }
            else if (pTipoDocumento == TipoDocumento.Peculio)
            {
                lTipoDocumento = "Pecúlio por Morte";
            }
            else if (pTipoDocumento == TipoDocumento.Extrato_Bancario)
            {
                lTipoDocumento = "Extrato Bancário";
            }
            else if (pTipoDocumento == TipoDocumento.Comprovante_Averbacao)
            {
                lTipoDocumento = "Comprovante de Averbação";
            }
            else if (pTipoDocumento == TipoDocumento.Boleto_Bancario)
            {
                lTipoDocumento = "Boleto Bancário";
            }
            else if (pTipoDocumento == TipoDocumento.TermoDePortabilidade)
            {
                lTipoDocumento = "Termo de Portabilidade";
            }
            else if (pTipoDocumento == TipoDocumento.CCB)
            {
                lTipoDocumento = "CCB";
            }
            else if (pTipoDocumento == TipoDocumento.Carta_TED)
            {
                lTipoDocumento = "Carta TED";
            }
            else if (pTipoDocumento == TipoDocumento.Audio_Gravacao)
            {
                lTipoDocumento = "Audio/Gravação";
            }
            else if (pTipoDocumento == TipoDocumento.Texto_Cliente)
            {
                lTipoDocumento = "Texto do Cliente";
            }
            else if (pTipoDocumento == TipoDocumento.Selfie)
            {
                lTipoDocumento = "Selfie";
            }
            else if (pTipoDocumento == TipoDocumento.VideoCliente)
            {
                lTipoDocumento = "Vídeo do Cliente";
            }
            else if (pTipoDocumento == TipoDocumento.TermoDeAdesao)
            {
                lTipoDocumento = "Termo de Adesão";
            }
            else if (pTipoDocumento == TipoDocumento.FichaCadastral)
            {
                lTipoDocumento = "Ficha Cadastral";
            }
            else if (pTipoDocumento == TipoDocumento.AutorizacaoDescontoFolha)
            {
                lTipoDocumento = "Autorização de Desconto em Folha";
            }
            else if (pTipoDocumento == TipoDocumento.AutorizacaoSaqueViaCartao)
            {
                lTipoDocumento = "Autorização de Saque via Cartão";
            }
            else if (pTipoDocumento == TipoDocumento.RGFrente)
            {
                lTipoDocumento = "RG - Frente";
            }
            else if (pTipoDocumento == TipoDocumento.RGVerso)
            {
                lTipoDocumento = "RG - Verso";
            }
            else if (pTipoDocumento == TipoDocumento.CNHFrente)
            {
                lTipoDocumento = "CNH - Frente";
            }
            else if (pTipoDocumento == TipoDocumento.CNHVerso)
            {
                lTipoDocumento = "CNH - Verso";
            }
            else if (pTipoDocumento == TipoDocumento.CalculoManual)
            {
                lTipoDocumento = "Cálculo Manual";
            }
            else if (pTipoDocumento == TipoDocumento.ExtratoConsignacoes)
            {
                lTipoDocumento = "Extrato de Consignações";
            }
            else if (pTipoDocumento == TipoDocumento.Comprovante_Pagamento)
            {
                lTipoDocumento = "Comprovante de Pagamento";
            }
            else if (pTipoDocumento == TipoDocumento.RNEFrente)
            {
                lTipoDocumento = "RNE - Frente";
            }
            else if (pTipoDocumento == TipoDocumento.RNEVerso)
            {
                lTipoDocumento = "RNE - Verso";
            }
            else if (pTipoDocumento == TipoDocumento.CORENFrente)
            {
                lTipoDocumento = "COREN - Frente";
            }
            else if (pTipoDocumento == TipoDocumento.CORENVerso)
            {
                lTipoDocumento = "COREN - Verso";
            }
            else if (pTipoDocumento == TipoDocumento.CCB_NaoAssinada)
            {
                lTipoDocumento = "CCB - Não assinada";
            }
            else if (pTipoDocumento == TipoDocumento.CIN)
                lTipoDocumento = "CIN - Carteira de Identidade Nacional";
            else if (pTipoDocumento == TipoDocumento.Outros)
            {
                lTipoDocumento = "Outros";
            }

            return lTipoDocumento;
        }

        /// <summary>
        /// Converte o tipo do documento para o formato KDB
        /// </summary>
        /// <param name="pTipoDocumento"></param>
        /// <returns></returns>
        public static string ConverterTipoDocumentoKDB(TipoDocumento pTipoDocumento)
        {
            // Only the seven image, video and audio types below have a KDB code. Every other type,
            // including the combined RG and CNH members, returns an empty string.
            string lTipoDocumento = string.Empty;

            // Front and back sides map to separate codes, which is why RGFrente and RGVerso are
            // listed but RG is not.
            if (pTipoDocumento == TipoDocumento.RGFrente)
            {
                lTipoDocumento = "RG_FRONT";
            }
            else if (pTipoDocumento == TipoDocumento.RGVerso)
            {
                lTipoDocumento = "RG_BACK";
            }
            else if (pTipoDocumento == TipoDocumento.CNHFrente)
            {
                lTipoDocumento = "CNH_FRONT";
            }
            else if (pTipoDocumento == TipoDocumento.CNHVerso)
            {
                lTipoDocumento = "CNH_BACK";
            }
            else if (pTipoDocumento == TipoDocumento.Selfie)
            {
                lTipoDocumento = "SELFIE";
            }
            else if (pTipoDocumento == TipoDocumento.VideoCliente)
            {
                lTipoDocumento = "VIDEOCLIENTE";
            }
            else if (pTipoDocumento == TipoDocumento.Audio_Gravacao)
            {
                lTipoDocumento = "AUDIOGRAVACAO";
            }

            // The result is never null: an empty string marks an unsupported type, so callers can
            // test it with string.IsNullOrEmpty.
            return lTipoDocumento;
        }

        /// <summary>
        /// Parses the one-letter beneficiary code "L", "T", "C" or "R". String == compares content
        /// exactly and is case-sensitive, so "t" or " T" are not recognised.
        /// </summary>
        public static TipoBeneficiarioProposta ConverterTipoBeneficiarioProposta(string pTipoBeneficiario)
        {
            // Loja is both the "L" result and the fallback, so null, empty or unknown codes
            // silently become Loja.
            TipoBeneficiarioProposta lTipobeneficiario = TipoBeneficiarioProposta.Loja;

            if (pTipoBeneficiario == "L")
            {
                lTipobeneficiario = TipoBeneficiarioProposta.Loja;
            }
            else if (pTipoBeneficiario == "T")
            {
                lTipobeneficiario = TipoBeneficiarioProposta.Terceiro;
            }
            else if (pTipoBeneficiario == "C")
            {
                lTipobeneficiario = TipoBeneficiarioProposta.Cliente;
            }
            else if (pTipoBeneficiario == "R")
            {
                lTipobeneficiario = TipoBeneficiarioProposta.Refin;
            }

            return lTipobeneficiario;
        }

        /// <summary>
        /// Inverse of the string overload: each member yields the letter that parses back to it,
        /// e.g. Terceiro gives "T" and "T" gives Terceiro.
        /// </summary>
        public static string ConverterTipoBeneficiarioProposta(TipoBeneficiarioProposta pTipoBeneficiario)
        {
            // Members not listed below are written as "L", matching the Loja fallback of the
            // parser.
            string lTipobeneficiario = "L";

            if (pTipoBeneficiario == TipoBeneficiarioProposta.Loja)
            {
                lTipobeneficiario = "L";
            }
            else if (pTipoBeneficiario == TipoBeneficiarioProposta.Terceiro)
            {
                lTipobeneficiario = "T";
            }
            else if (pTipoBeneficiario == TipoBeneficiarioProposta.Cliente)
            {
                lTipobeneficiario = "C";
            }
            else if (pTipoBeneficiario == TipoBeneficiarioProposta.Refin)
            {
                lTipobeneficiario = "R";
            }

            return lTipobeneficiario;
        }

        /// <summary>
        /// Only code 1 has a meaning; every other integer, including 0, yields NaoDefinido.
        /// </summary>
        public static TipoFiltro ConverterTipoFiltro(int pTipo)
        {
            TipoFiltro lTipo = TipoFiltro.NaoDefinido;

            if (pTipo == 1)
            {
                lTipo = TipoFiltro.PropostasEsteira;
            }

            return lTipo;
        }

        /// <summary>
        /// Writes NaoDefinido as 0 and PropostasEsteira as 1, so both round-trip through
        /// ConverterTipoFiltro(int); any other member also gives 0.
        /// </summary>
        public static int ConverterTipoFiltro(TipoFiltro pTipo)
        {
            int lTipo = 0;

            if (pTipo == TipoFiltro.NaoDefinido)
            {
                lTipo = 0;
            }
            else if (pTipo == TipoFiltro.PropostasEsteira)
            {
                lTipo = 1;
            }

            return lTipo;
        }

        /// <summary>
        /// The number becomes the enum value directly, so the numbering declared in TipoProposta
        /// itself is the storage format; ConverterTipoProposta(TipoProposta) reverses it with an
        /// (int) cast.
        /// </summary>
        public static TipoProposta ConverterTipoProposta(int pTipo)
        {
            try
            {
                return (TipoProposta)(pTipo);
            }
            catch (InvalidCastException)
            {
                return TipoProposta.NaoDefinido;
            }
        }

        /// <summary>
        /// Returns the member's underlying number, so renumbering TipoProposta changes every code
        /// written through this method and read back by the int overload.
        /// </summary>
        public static int ConverterTipoProposta(TipoProposta pTipo)
        {
            return (int)pTipo;
        }

        /// <summary>
        /// Retorna a descrição do tipo de proposta. O atributo "Description" é a descrição mais completa do tipo
        /// </summary>
        /// <param name="pTipo"></param>
        /// <returns></returns>
        public static string ConverterDescricaoTipoProposta(TipoProposta pTipo)
        {
            // Builds the text shown for a proposal type. One member gets a client-specific
            // override; the others use the enum's description.
            switch (pTipo)
            {
                // NaoDefinido is answered before the default branch, so it never reaches
                // ToDescription and shows as empty text.
                case TipoProposta.NaoDefinido:
                    return string.Empty;

                case TipoProposta.RefinTransferPos:
                    // The label depends on which client the running installation is configured
                    // for, read from TELVOVIO.Clientes.Sigla.Cliente. For PRIMEIRO this proposal
                    // type shows as "Transfer Especial", so the same value can display differently
                    // across deployments.
                    if (TELVOVIO.Clientes.Sigla.Cliente == TELVOVIO.Clientes.Sigla.Clientes.PRIMEIRO)
                        return "Transfer Especial";

                    // Label used for every other client. It does not come from ToDescription, so
                    // changing this member's description has no effect here.
                    return "Refinanciamento de Transfer - Pós";

                default:
                    // Values with no named member, such as a number passed straight through
                    // ConverterTipoProposta(int), return empty text instead of reaching
                    // ToDescription.
                    if (!Enum.IsDefined(typeof(TipoProposta), pTipo))
                        return string.Empty;

                    return pTipo.ToDescription();
            }
        }

        /// <summary>
        /// Maps stored occupation codes 1 to 10 to NaturezaOcupacao; 0 and any number outside that
        /// range stay NaoDefinido.
        /// </summary>
        public static NaturezaOcupacao ConverterNaturezaOcupacao(int pTipo)
        {
            NaturezaOcupacao lTipo = NaturezaOcupacao.NaoDefinido;

            if (pTipo == 1)
            {
                lTipo = NaturezaOcupacao.Assalariado;
            }
            else if (pTipo == 2)
            {
                lTipo = NaturezaOcupacao.Autonomo;
            }
            else if (pTipo == 3)
            {
                lTipo = NaturezaOcupacao.Profissional_Liberal;
            }
            else if (pTipo == 4)
            {
                lTipo = NaturezaOcupacao.Aposentado;
            }
            else if (pTipo == 5)
            {
                lTipo = NaturezaOcupacao.Pensionista;
            }
            else if (pTipo == 6)
            {
                lTipo = NaturezaOcupacao.Empresario;
            }
            else if (pTipo == 7)
            {
                lTipo = NaturezaOcupacao.Funcionario_Publico;
            }
            else if (pTipo == 8)
            {
                lTipo = NaturezaOcupacao.Agricultores;
            }
            else if (pTipo == 9)
            {
                lTipo = NaturezaOcupacao.Sacerdote;
            }
            else if (pTipo == 10)
            {
                lTipo = NaturezaOcupacao.Capitalista;
            }

            return lTipo;
        }

        /// <summary>
        /// Inverse of ConverterNaturezaOcupacao(int). NaoDefinido has no branch and falls to the
        /// initial 0, which the int overload reads back as NaoDefinido, so NaoDefinido and the ten
        /// listed members all round-trip.
        /// </summary>
        public static int ConverterNaturezaOcupacao(NaturezaOcupacao pTipo)
        {
            int lTipo = 0;

            if (pTipo == NaturezaOcupacao.Assalariado)
            {
                lTipo = 1;
            }
            else if (pTipo == NaturezaOcupacao.Autonomo)
            {
                lTipo = 2;
            }
            else if (pTipo == NaturezaOcupacao.Profissional_Liberal)
            {
                lTipo = 3;
            }
            else if (pTipo == NaturezaOcupacao.Aposentado)
            {
                lTipo = 4;
            }
            else if (pTipo == NaturezaOcupacao.Pensionista)
            {
                lTipo = 5;
            }
            else if (pTipo == NaturezaOcupacao.Empresario)
            {
                lTipo = 6;
            }
            else if (pTipo == NaturezaOcupacao.Funcionario_Publico)
            {
                lTipo = 7;
            }
            else if (pTipo == NaturezaOcupacao.Agricultores)
            {
                lTipo = 8;
            }
            else if (pTipo == NaturezaOcupacao.Sacerdote)
            {
                lTipo = 9;
            }
            else if (pTipo == NaturezaOcupacao.Capitalista)
            {
                lTipo = 10;
            }

            return lTipo;
        }

        /// <summary>
        /// Display label for an occupation. NaoDefinido and any unlisted member give an empty
        /// string, unlike the document labels, which use "Não Definido" and "Outros".
        /// </summary>
        public static string ConverterDescricaoNaturezaOcupacao(NaturezaOcupacao pTipo)
        {
            string lTipo = String.Empty;

            if (pTipo == NaturezaOcupacao.Assalariado)
            {
                lTipo = "Assalariado";
            }
            else if (pTipo == NaturezaOcupacao.Autonomo)
            {
                lTipo = "Autônomo";
            }
            else if (pTipo == NaturezaOcupacao.Profissional_Liberal)
            {
                lTipo = "Profissional Liberal";
            }
            else if (pTipo == NaturezaOcupacao.Aposentado)
            {
                lTipo = "Aposentado";
            }
            else if (pTipo == NaturezaOcupacao.Pensionista)
            {
                lTipo = "Pensionista";
            }
            else if (pTipo == NaturezaOcupacao.Empresario)
            {
                lTipo = "Empresário";
            }
            else if (pTipo == NaturezaOcupacao.Funcionario_Publico)
            {
                lTipo = "Funcionário Público";
            }
            else if (pTipo == NaturezaOcupacao.Agricultores)
            {
                lTipo = "Agricultores/Pecuaristas";
            }
            else if (pTipo == NaturezaOcupacao.Sacerdote)
            {
                lTipo = "Pastor/Padre/Sacerdote";
            }
            else if (pTipo == NaturezaOcupacao.Capitalista)
            {
                lTipo = "Capitalista";
            }

            return lTipo;
        }

        /// <summary>
        /// Parses "F" as Fixo and "P" as Percentual; the match is exact and case-sensitive.
        /// </summary>
        public static TipoValor ConverterTipoValor(string pTipo)
        {
            // Fixo is the fallback, so null, empty or unknown strings are read as a fixed value
            // rather than rejected.
            TipoValor lTipo = TipoValor.Fixo;

            if (pTipo == "F")
            {
                lTipo = TipoValor.Fixo;
            }
            else if (pTipo == "P")
            {
                lTipo = TipoValor.Percentual;
            }

            return lTipo;
        }

        /// <summary>
        /// Writes Fixo as "F" and Percentual as "P". Any other member is also written as "F",
        /// matching the parser's fallback.
        /// </summary>
        public static string ConverterTipoValor(TipoValor pTipo)
        {
            string lTipo = "F";

            if (pTipo == TipoValor.Fixo)
            {
                lTipo = "F";
            }
            else if (pTipo == TipoValor.Percentual)
            {
                lTipo = "P";
            }

            return lTipo;
        }

        /// <summary>
        /// Parses the person-type letter: "F" gives Fisica and "J" gives Juridica, compared exactly
        /// and case-sensitively.
        /// </summary>
        public static TipoPessoa ConverterTipoPessoa(string pTipo)
        {
            // Unlike TipoValor, the fallback here is NaoDefinido, so an unknown letter is not
            // mistaken for a real person type.
            TipoPessoa lTipo = TipoPessoa.NaoDefinido;

            if (pTipo == "F")
            {
                lTipo = TipoPessoa.Fisica;
            }
            else if (pTipo == "J")
            {
                lTipo = TipoPessoa.Juridica;
            }

            return lTipo;
        }

        public static string ConverterTipoPessoa(TipoPessoa pTipo)
        {
            // NaoDefinido becomes an empty string, and an empty string parses back to NaoDefinido
            // through the string overload's default, so the pair stays consistent.
            string lTipo = "";

            if (pTipo == TipoPessoa.Fisica)
            {
                lTipo = "F";
            }
            else if (pTipo == TipoPessoa.Juridica)
            {
                lTipo = "J";
            }

            return lTipo;
        }

        /// <summary>
        /// Parses "P" as Propria and "T" as Terceiro; everything else, including "N", stays
        /// NaoDefinido.
        /// </summary>
        public static TipoRetencaoLoja ConverterTipoRetencaoLoja(string pTipo)
        {
            TipoRetencaoLoja lTipo = TipoRetencaoLoja.NaoDefinido;

            if (pTipo == "P")
            {
                lTipo = TipoRetencaoLoja.Propria;
            }
            else if (pTipo == "T")
            {
                lTipo = TipoRetencaoLoja.Terceiro;
            }

            return lTipo;
        }

        public static string ConverterTipoRetencaoLoja(TipoRetencaoLoja pTipo)
        {
            // NaoDefinido and unlisted members are written as "N".
            // ConverterTipoRetencaoLoja(string) has no branch for "N", so it reads that back as
            // NaoDefinido through its default.
            string lTipo = "N";

            if (pTipo == TipoRetencaoLoja.Propria)
            {
                lTipo = "P";
            }
            else if (pTipo == TipoRetencaoLoja.Terceiro)
            {
                lTipo = "T";
            }

            return lTipo;
        }

        /// <summary>
        /// Converte o enum de TipoConsultaEmpregadorPromotora para número:
        /// 1 = Empregador
        /// 2 = Promotora
        /// </summary>
        /// <param name="pTipoConsulta"></param>
        /// <returns></returns>
        public static int ConverterTipoConsultaEmpregadorPromotora(TipoConsultaEmpregadorPromotora pTipoConsulta)
        {
            // 0 marks any member other than Empregador and Promotora; no method here converts the
            // number back to the enum.
            int lTipo = 0;
            if (pTipoConsulta == TipoConsultaEmpregadorPromotora.Empregador)
            {
                lTipo = 1;
            }
            else if (pTipoConsulta == TipoConsultaEmpregadorPromotora.Promotora)
            {
                lTipo = 2;
            }

            return lTipo;
        }

        /// <summary>
        /// Maps a layout code string to LayoutConsignacao with a string switch, which matches the
        /// whole value exactly and case-sensitively. "EXER", "EXERCBPO", "EXERC_QI" and "EXERC_UY3"
        /// are therefore distinct codes, and no prefix matching happens.
        /// </summary>
        public static LayoutConsignacao ConverterLayoutConsignacao(string pLayout)
        {
            // Padrao is both the result for "PADR" and the fallback. An unknown or misspelt code
            // such as "padr" also produces Padrao, so callers cannot tell it from the standard
            // layout.
            LayoutConsignacao lLayout = LayoutConsignacao.Padrao;

            // A null string matches no case and falls through to the Padrao default without
            // throwing.
            switch (pLayout)
            {
                // Every case assigns and breaks, so exactly one layout is chosen per code. A new
                // layout needs a case here; there is no reverse method in this file to keep in
                // sync.
                case "PADR":
                    lLayout = LayoutConsignacao.Padrao;
                    break;
                case "PRIVADO":
                    lLayout = LayoutConsignacao.Privado;
                    break;
                case "INSS":
                    lLayout = LayoutConsignacao.INSS;
                    break;
                case "AUXBRASIL":
                    lLayout = LayoutConsignacao.AuxilioBrasil;
                    break;
                case "GOVBASAEB":
                    lLayout = LayoutConsignacao.Governo_Bahia_SAEB;
                    break;
                case "GOVBASUPR":
                    lLayout = LayoutConsignacao.Governo_Bahia_SUPREV;
                    break;
                case "GOVGO":
                    lLayout = LayoutConsignacao.Governo_Goias;
                    break;
                case "GOVMA":
                    lLayout = LayoutConsignacao.Governo_Maranhao;
                    break;
                case "PREFMACEIO":
                    lLayout = LayoutConsignacao.Prefeitura_Maceio;
                    break;
                case "GOVVALSAAE":
                    lLayout = LayoutConsignacao.Governador_Valadares_SAAE;
                    break;
                case "PREFGOVVAL":
                    lLayout = LayoutConsignacao.Prefeitura_Governador_Valadares;
                    break;
                case "DEFPUBMAR":
                    lLayout = LayoutConsignacao.Defensoria_Publica_Maranhao;
                    break;
                case "PREFPRVAI":
                    lLayout = LayoutConsignacao.Prefeitura_Paranavai;
                    break;
                case "PREFPELOT":
                    lLayout = LayoutConsignacao.Prefeitura_Pelotas;
                    break;
                case "PREFBOAVIS":
                    lLayout = LayoutConsignacao.Prefeitura_BoaVista;
                    break;
                case "GOVPB":
                    lLayout = LayoutConsignacao.Governo_Paraiba;
                    break;
                case "PREFMANAUS":
                    lLayout = LayoutConsignacao.Prefeitura_Manaus;
                    break;
                case "PREFJPESS":
                    lLayout = LayoutConsignacao.Prefeitura_JoaoPessoa;
                    break;
                case "PREFGUARUJ":
                    lLayout = LayoutConsignacao.Prefeitura_Guaruja;
                    break;
                case "AERONAUTIC":
                    lLayout = LayoutConsignacao.Aeronautica;
                    break;
                case "PREFUBERAB":
                    lLayout = LayoutConsignacao.Prefeitura_Uberaba;
                    break;
                case "GOVAM":
                    lLayout = LayoutConsignacao.Governo_Amazonas;
                    break;
                case "PREFMANAC":
                    lLayout = LayoutConsignacao.Prefeitura_Manacapuru;
                    break;
                case "MARINHA":
                    lLayout = LayoutConsignacao.Marinha;
                    break;
                case "SIAPEBPO":
                    lLayout = LayoutConsignacao.Siape_BPO;
                    break;
                case "TJBAHIA":
                    lLayout = LayoutConsignacao.TJ_Bahia;
                    break;
                case "GOVPR":
                    lLayout = LayoutConsignacao.Governo_Parana;
                    break;
                case "GOVSC":
                    lLayout = LayoutConsignacao.Governo_SantaCatarina;
                    break;
                case "EXERCBPO":
                    lLayout = LayoutConsignacao.Exercito_BPO;
                    break;
                case "GOVMS":
                    lLayout = LayoutConsignacao.Governo_MatoGrossoDoSul;
                    break;
                case "PREFCAMPOGRD":
                    lLayout = LayoutConsignacao.Prefeitura_CampoGrande;
                    break;
                case "PREFCAMPI":
                    lLayout = LayoutConsignacao.Prefeitura_Campinas;
                    break;
                case "CAMPREV":
                    lLayout = LayoutConsignacao.CAMPREV;
                    break;
                case "GOVMT":
                    lLayout = LayoutConsignacao.Governo_MatoGrosso;
                    break;
                case "UNICAMP":
                    lLayout = LayoutConsignacao.Unicamp;
                    break;
                case "PREFSP":
                    lLayout = LayoutConsignacao.Prefeitura_SaoPaulo;
                    break;
                case "SEFAZSP":
                    lLayout = LayoutConsignacao.SEFAZ_SaoPaulo;
                    break;
                case "TJSP":
                    lLayout = LayoutConsignacao.TJ_SaoPaulo;
                    break;
                case "GOVMG":
                    lLayout = LayoutConsignacao.Governo_Minas_Gerais;
                    break;
                case "EXER":
                    lLayout = LayoutConsignacao.Exercito;
                    break;
                case "SIAP":
                    lLayout = LayoutConsignacao.Siape;
                    break;
                case "FGTS":
                    lLayout = LayoutConsignacao.FGTS;
                    break;
                case "CBMMG":
                    lLayout = LayoutConsignacao.CorpoBombeiros_Militar_MG;
                    break;
                case "PMMG":
                    lLayout = LayoutConsignacao.Policia_Militar_MG;
                    break;
                case "IPSMG":
                    lLayout = LayoutConsignacao.Instituto_Previdencia_Servidores_MG;
                    break;
                case "DPMG":
                    lLayout = LayoutConsignacao.Defensoria_Publica_MG;
                    break;
                case "IPMMG":
                    lLayout = LayoutConsignacao.Instituto_Previdencia_Militares_MG;
                    break;
                case "IMPCG":
                    lLayout = LayoutConsignacao.IMPCG;
                    break;
                case "SPPREV":
                    lLayout = LayoutConsignacao.SPPREV;
                    break;
                case "IPREM":
                    lLayout = LayoutConsignacao.IPREM;
                    break;
                case "PREFAPRESENT":
                    lLayout = LayoutConsignacao.Prefeitura_Apresentacao;
                    break;
                case "PMSP":
                    lLayout = LayoutConsignacao.PMSP;
                    break;
                case "PMESP":
                    lLayout = LayoutConsignacao.PMESP;
                    break;
                case "METROSP":
                    lLayout = LayoutConsignacao.Metro_SaoPaulo;
                    break;
                case "ITAMBE":
                    lLayout = LayoutConsignacao.ITAMBE;
                    break;
                case "GOPE":
                    lLayout = LayoutConsignacao.Governo_Pernambuco;
                    break;
                case "PREFDUQCAXIAS":
                    lLayout = LayoutConsignacao.Prefeitura_DuqueCaxias;
                    break;
                case "PREFBARRAMANSA":
                    lLayout = LayoutConsignacao.Prefeitura_BarraMansa;
                    break;
                case "GOVSP":
                    lLayout = LayoutConsignacao.Governo_SaoPaulo;
                    break;
                case "PREFCURITIBA":
                    lLayout = LayoutConsignacao.Prefeitura_Curitiba;
                    break;
                // Codes with a suffix such as "_QI", "_J17" or "_UY3" select members separate from
                // the unsuffixed "SIAP", "FGTS" and "EXER". The stored value must carry the suffix
                // for those layouts to be chosen.
                case "SIAPE_QI":
                    lLayout = LayoutConsignacao.Siape_QiTech;
                    break;
                case "FGTS_QI":
                    lLayout = LayoutConsignacao.FGTS_QiTech;
                    break;
                case "EXERC_QI":
                    lLayout = LayoutConsignacao.Exercito_QiTech;
                    break;
                case "FGTS_J17":
                    lLayout = LayoutConsignacao.FGTS_J17;
                    break;
                case "EXERC_UY3":
                    lLayout = LayoutConsignacao.Exercito_UY3;
                    break;
            }

            // Returns the matched layout, or the Padrao set at the start when no case matched.
            return lLayout;
        }
    }
}
