using Newtonsoft.Json;
using System;
using System.Runtime.Serialization;

namespace TELVOVIO.BPOConsig.DML
{
    /// <summary>
    /// Classe que representa os dados do cessionário na requisição de emissão de título de capitalização da PlayCap.
    /// </summary>
    [DataContract]
    public class DadosCessionario
    {
        /// <summary>
        /// Propriedade que armazena o nome do cessionario.
        /// </summary>
        [DataMember]
        public string Nome
        {
            // Every field is a string except the three dates. Placeholder values such as "S/N" are
            // set by callers, not here.
            get; set;
        }

        /// <summary>
        /// Propriedade que armazena o tipo de CPF/CNPJ do cessionario (CPF(1) ou CNPJ(2)).
        /// </summary>
        [DataMember]
        public string TipoCpfCnpj
        {
            // This is a string, so the code is sent as text, not as a number.
            get; set;
        }

        /// <summary>
        /// Propriedade que armazena o CPF/CNPJ do cessionario do titulo.
        /// </summary>
        [DataMember]
        public string CpfCnpj
        {
            // A string, so leading zeros are kept.
            get; set;
        }

        /// <summary>
        /// Propriedade que armazena o endereco do cessionario do titulo.
        /// </summary>
        [DataMember]
        public string Endereco
        {
            get; set;
        }

        /// <summary>
        /// Propriedade que armazena o complemento do endereco do cessionario do titulo (Exemplo: Apt 102, casa, entre outrs dados de complemento para endereço.
        /// Caso não seja preenchido, colocar "S/N")
        /// </summary>
        [DataMember]
        public string Complemento
        {
            // Nothing here fills in "S/N"; a null is sent as null.
            get; set;
        }

        /// <summary>
        /// Propriedade que armazena o bairro do cessionario do titulo.
        /// </summary>
        [DataMember]
        public string Bairro
        {
            get; set;
        }

        /// <summary>
        /// Propriedade que armazena a cidade do cessionario do titulo.
        /// </summary>
        [DataMember]
        public string Cidade
        {
            get; set;
        }

        /// <summary>
        /// Propriedade que armazena a unidade federativa do cessionario do titulo.
        /// </summary>
        [DataMember]
        public string Uf
        {
            // A string.
            get; set;
        }

        /// <summary>
        /// Propriedade que armazena o CEP do cessionario do titulo (Obs: Somente números)
        /// </summary>
        [DataMember]
        public string Cep
        {
            // A string, so leading zeros in the CEP are kept.
            get; set;
        }

        /// <summary>
        /// Propriedade que armazena o DDD do telefone do cessionario do titulo.
        /// </summary>
        [DataMember]
        public string Ddd
        {
            // A string, unlike the int area codes in the Peak types.
            get; set;
        }

        /// <summary>
        /// Propriedade que armazena o tipo do telefone do cessionario do titulo (R - residencial, C - comercial, M - móvel, F - fax). Caso não seja preenchido, colocar "S/T"..
        /// </summary>
        [DataMember]
        public string TipoTelefone
        {
            // Nothing here fills in "S/T".
            get; set;
        }

        /// <summary>
        /// Propriedade que armazena o telefone do cessionario do titulo (Obs: Somente números).
        /// </summary>
        [DataMember]
        public string Telefone
        {
            // A string.
            get; set;
        }

        /// <summary>
        /// Propriedade que armazena o email do cessionario do titulo. 
        /// Caso não seja preenchido, colocar "S/E" (será necessário uma validação por e-mail na Playcap para obter um link dinâmico sempre que houver cessionários que não tenham um e-mail preenchido).
        /// </summary>
        [DataMember]
        public string Email
        {
            // Nothing here fills in "S/E".
            get; set;
        }

        /// <summary>
        /// Propriedade que armazena o sexo do cessionario (M - masculino e F - feminino).
        /// </summary>
        [DataMember]
        public string Sexo
        {
            // A string code.
            get; set;
        }

        /// <summary>
        /// Propriedade que armazena o estado civil do cessionario (Solteiro, Casado, Viúvo, Divorciado, Amasiado, etc).
        /// </summary>
        [DataMember]
        public string EstadoCivil
        {
            get; set;
        }

        /// <summary>
        /// Propriedade que armazena a Profissao do cessionario do titulo. 
        /// Caso não seja preenchido, colocar "NAO INFORMADO".
        /// </summary>
        [DataMember]
        public string Profissao
        {
            // Nothing here fills in "NAO INFORMADO".
            get; set;
        }

        /// <summary>
        /// Propriedade que armazena o RG do cessionario do titulo (Obs: Somente números).
        /// </summary>
        [DataMember]
        public string Rg
        {
            // A string.
            get; set;
        }

        /// <summary>
        /// Propriedade que armazena o orgão de expedição do cessionario do titulo (Exemplo:3ª VARA FEDERAL DE SÃO PAULO, MINISTERIO DO TRABALHO (DRT), ELEITORAL - JUCEMESP, SEGURANÇA PÚBLICA (SPTC), etc).
        /// Caso não seja preenchido, colocar "S/R".
        /// </summary>
        [DataMember]
        public string OrgaoExpeditor
        {
            // Nothing here fills in "S/R".
            get; set;
        }

        /// <summary>
        /// Propriedade que armazena a data de expedição do RG do cessionario do titulo, caso seja CPF/CNPJ passa campo vazio.
        /// Caso não seja preenchido, colocar 1900-01-01.
        /// </summary>
        [DataMember]
        public System.DateTime? DataExpedicao
        {
            // A nullable DateTime. A null is sent as null, not as 1900-01-01, unless the caller
            // sets that date.
            get; set;
        }

        /// <summary>
        /// Propriedade que armazena a data de nascimento do cessionario do titulo.
        /// Caso não seja preenchido, colocar 1900-01-01.
        /// </summary>
        [DataMember]
        public System.DateTime? DataNascimento
        {
            // Nullable; the 1900-01-01 default is not applied here.
            get; set;
        }

        /// <summary>
        /// Propriedade que armazena a renda mensal do cessionario do titulo (Obs: Somente números).
        /// Caso não seja preenchido, colocar "000000000000000".
        /// </summary>
        [DataMember]
        public string RendaMensal
        {
            // A string, so the placeholder of zeros keeps its width.
            get; set;
        }

        /// <summary>
        /// Propriedade que armazena se o cessionario do titulo é PEP.
        /// </summary>
        [DataMember]
        public string Ppe
        {
            // A string, unlike the bool pep in the Peak types.
            get; set;
        }

        /// <summary>
        /// Propriedade que armazena o código do cargo do cessionario, no caso de PEP (Conforme tabela 118 do E-Social : https://www.gov.br/esocial/pt-br/documentacao-tecnica/leiautes-esocial/documentos-relacionados/tabelas).
        /// Caso não seja preenchido, colocar "S/C".
        /// </summary>
        [DataMember]
        public string CodigoCargo
        {
            // Nothing here fills in "S/C".
            get; set;
        }

        /// <summary>
        /// Propriedade que armazena o nome do cargo do cessionario, no caso de PEP (Exemplo: Presidente da Banca, Presidente da Câmara de Vereador, Presidente da República, Atriz, CEO, CFO, etc).
        /// Caso não seja preenchido, colocar "NAO SE APLICA".
        /// </summary>
        [DataMember]
        public string NomeCargo
        {
            // Nothing here fills in "NAO SE APLICA".
            get; set;
        }

        /// <summary>
        /// Propriedade que armazena a data de nomeação do cessionario apenas em caso de PEP.
        /// Caso não seja PEP, colocar 1900-01-01.
        /// </summary>
        [DataMember]
        public System.DateTime? DataNomeacao
        {
            // Nullable; the 1900-01-01 default is left to the caller.
            get; set;
        }

        /// <summary>
        /// Propriedade que armazena se se o PEP foi de um órgão público ao invés de privado.
        /// </summary>
        [DataMember]
        public string OrgaoPublico
        {
            // A string flag, not a bool.
            get; set;
        }

        /// <summary>
        /// Propriedade que armazena o país da nacionalidade do cessionario do titulo (Exemplos: Brasileira, Japonesa, Americana, etc).
        /// </summary>
        [DataMember]
        public string Nacionalidade
        {
            // Free text.
            get; set;
        }

        /// <summary>
        /// Propriedade que armazena o nome do subscritor (cessionario), caso de PJ.
        /// Caso não seja PJ, preencher no mesmo nome do cessionario.
        /// </summary>
        [DataMember]
        public string NomeSubscritor
        {
            // The copy of the cessionario's name is not made here.
            get; set;
        }

        /// <summary>
        /// Propriedade que armazena o CPF do subscritor (cessionario), caso de PJ.
        /// Caso não seja PJ, preencher no mesmo CPF do cessionario.
        /// </summary>
        [DataMember]
        public string CpfSubscritor
        {
            // A string, so leading zeros are kept.
            get; set;
        }

        /// <summary>
        /// Propriedade que armazena o sexo do subscritor (cessionario), caso de PJ (M - masculino e F - feminino).
        /// Caso não seja PJ, preencher com o mesmo sexo do cessionário.
        /// </summary>
        [DataMember]
        public string SexoSubscritor
        {
            // A string code.
            get; set;
        }

        /// <summary>
        /// Propriedade que armazena o nome social do cessionario / beneficiario. Caso não seja preenchido, passamos campo vazio.
        /// </summary>
        [DataMember]
        public string NomeSocial
        {
            // Null and an empty string are sent differently.
            get; set;
        }

    }
}
