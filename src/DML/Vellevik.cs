/*
 * Request and reply for creating a proposal in one flat call. Every request field is a string,
 * including amounts, rates, dates and counts, so the caller must format each value the way the
 * receiving side expects, and nothing here checks them. No [DataMember] sets a Name, so each
 * serialized key is the property name exactly as spelled, and renaming a property changes the key
 * sent. The reply gives a codigo, a mensagem and a list of error strings.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace TELVOVIO.BPOConsig.DML
{
    /// <summary>
    /// A flat record, loosely grouped into operation terms, _doc payment details, client identity,
    /// home address and contact, employer and bank account, with no nested objects. With
    /// EmitDefaultValue left at its default, unset members are written as null rather than dropped.
    /// </summary>
    [DataContract]
    public class VellevikRequestCreateProposal
    {
        [DataMember]
        public string codigo_produto { get; set; }
        [DataMember]
        public string data_operacao { get; set; }
        [DataMember]
        public string codigo_agencia { get; set; }
        [DataMember]
        public string codigo_rede { get; set; }
        [DataMember]
        public string digito_rede { get; set; }
        [DataMember]
        public string codigo_loja { get; set; }
        [DataMember]
        public string digito_loja { get; set; }
        [DataMember]
        public string nome_loja { get; set; }
        [DataMember]
        public string numero_operacao { get; set; }
        [DataMember]
        public string codigo_tabela_juros { get; set; }
        /// <summary>
        /// taxa_juros and the valor_ fields are strings, so the caller's decimal separator and
        /// precision go out unchanged; for example, 1.5 and 1,50 are sent as different texts.
        /// </summary>
        [DataMember]
        public string taxa_juros { get; set; }
        [DataMember]
        public string data_primeira_parcela { get; set; }
        [DataMember]
        public string valor_compra { get; set; }
        [DataMember]
        public string valor_entrada { get; set; }
        [DataMember]
        public string valor_principal { get; set; }
        [DataMember]
        public string valor_cac { get; set; }
        [DataMember]
        public string quantidade_parcela { get; set; }
        [DataMember]
        public string valor_parcela { get; set; }
        [DataMember]
        public string valor_ioc { get; set; }
        [DataMember]
        public string forma_liberacao { get; set; }
        [DataMember]
        public string forma_liquidacao { get; set; }
        /// <summary>
        /// Fields ending in _doc form their own bank and favoured-party set, separate from the
        /// banco, agencia and conta fields near the end, and both sets are sent together.
        /// </summary>
        [DataMember]
        public string digito_agenda_pagamento_doc { get; set; }
        [DataMember]
        public string digito_conta_pagamento_doc { get; set; }
        [DataMember]
        public string nome_favorecido_pagamento_doc { get; set; }
        [DataMember]
        public string praca_doc { get; set; }
        [DataMember]
        public string banco_pagamento_doc { get; set; }
        [DataMember]
        public string agencia_pagamento_doc { get; set; }
        [DataMember]
        public string conta_pagamento_doc { get; set; }
        [DataMember]
        public string ccb_conta_pagamento_doc { get; set; }
        [DataMember]
        public string cnpj_cpf_doc { get; set; }
        [DataMember]
        public string tac_financiada { get; set; }
        [DataMember]
        public string valor_doc { get; set; }
        /// <summary>
        /// Client identity block: data_nascimento_cliente and data_expedicao_rg are strings, so
        /// their format is set by the caller.
        /// </summary>
        [DataMember]
        public string nome_cliente { get; set; }
        [DataMember]
        public string pais_nacionalidade { get; set; }
        [DataMember]
        public string estado_civil { get; set; }
        [DataMember]
        public string sexo { get; set; }
        [DataMember]
        public string numero_rg { get; set; }
        [DataMember]
        public string uf_rg { get; set; }
        [DataMember]
        public string uf_naturalidade { get; set; }
        [DataMember]
        public string naturalidade { get; set; }
        [DataMember]
        public string nome_pai { get; set; }
        [DataMember]
        public string nome_mae { get; set; }
        [DataMember]
        public string orgao_emissor_rg { get; set; }
        [DataMember]
        public string sigla_uf_outros_documentos { get; set; }
        [DataMember]
        public string descricao_profissao { get; set; }
        [DataMember]
        public string descricao_cargo { get; set; }
        [DataMember]
        public string cpf_cliente { get; set; }
        [DataMember]
        public string data_nascimento_cliente { get; set; }
        [DataMember]
        public string codigo_profissao { get; set; }
        [DataMember]
        public string valor_salario_liquido { get; set; }
        [DataMember]
        public string data_expedicao_rg { get; set; }
        [DataMember]
        public string observacao { get; set; }
        /// <summary>
        /// Home address followed by contact data; area and number are separate strings for both the
        /// telephone and the mobile.
        /// </summary>
        [DataMember]
        public string tipo_residencia { get; set; }
        [DataMember]
        public string descricao_logradouro { get; set; }
        [DataMember]
        public string numero_logradouro { get; set; }
        [DataMember]
        public string complemento_logradouro { get; set; }
        [DataMember]
        public string uf_endereco { get; set; }
        [DataMember]
        public string bairro { get; set; }
        [DataMember]
        public string cidade { get; set; }
        [DataMember]
        public string pais { get; set; }
        [DataMember]
        public string cep { get; set; }
        [DataMember]
        public string area_telefone { get; set; }
        [DataMember]
        public string numero_telefone { get; set; }
        [DataMember]
        public string numero_celular { get; set; }
        [DataMember]
        public string email { get; set; }
        [DataMember]
        public string area_celular { get; set; }
        /// <summary>
        /// Employer data under the empresa_ prefix, with empresa_valor_renda also sent as a string
        /// amount.
        /// </summary>
        [DataMember]
        public string empresa_razao_social { get; set; }
        [DataMember]
        public string empresa_data_admissao { get; set; }
        [DataMember]
        public string empresa_cnpj { get; set; }
        [DataMember]
        public string empresa_logradouro { get; set; }
        [DataMember]
        public string empresa_numero_logradouro { get; set; }
        [DataMember]
        public string empresa_complemento { get; set; }
        [DataMember]
        public string empresa_bairro { get; set; }
        [DataMember]
        public string empresa_cidade { get; set; }
        [DataMember]
        public string empresa_uf { get; set; }
        [DataMember]
        public string empresa_valor_renda { get; set; }
        [DataMember]
        public string empresa_cep { get; set; }
        /// <summary>
        /// Account block: digito_agencia and digito_conta are sent as keys separate from agencia
        /// and conta, so a check digit goes in its own field.
        /// </summary>
        [DataMember]
        public string digito_agencia { get; set; }
        [DataMember]
        public string digito_conta { get; set; }
        [DataMember]
        public string nome_agencia { get; set; }
        [DataMember]
        public string flag_titularidade { get; set; }
        [DataMember]
        public string nome_favorecido { get; set; }
        [DataMember]
        public string cc_numero_telefone { get; set; }
        [DataMember]
        public string praca { get; set; }
        [DataMember]
        public string banco { get; set; }
        [DataMember]
        public string agencia { get; set; }
        [DataMember]
        public string conta { get; set; }
        [DataMember]
        public string tipo_conta { get; set; }
        /// <summary>
        /// tipo_documento_cpf, data_abertura, codigo_natureza_reidencia, ranting and
        /// cnpj_conveniada are plain strings like the rest and go out under these exact spellings.
        /// </summary>
        [DataMember]
        public string tipo_documento_cpf { get; set; }
        [DataMember]
        public string data_abertura { get; set; }
        [DataMember]
        public string codigo_natureza_reidencia { get; set; }
        [DataMember]
        public string ranting { get; set; }
        [DataMember]
        public string cnpj_conveniada { get; set; }


    }

    /// <summary>
    /// Reply: codigo and mensagem are strings, and errors is a list of plain messages without field
    /// names, unlike the field and message pairs of PeakResponseError.
    /// </summary>
    [DataContract]
    public class VellevikResponseCreateProposal
    {
        [DataMember]
        public string codigo { get; set; }
        [DataMember]
        public string mensagem { get; set; }
        [DataMember]
        public List<string> errors { get; set; }
    }

}
