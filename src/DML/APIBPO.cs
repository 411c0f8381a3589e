using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.Linq;

namespace TELVOVIO.BPOConsig.DML
{
    /// <summary>
    /// Proposal status notification. Members have no explicit Name, so property names are the wire
    /// keys.
    /// </summary>
    [DataContract()]
    public class APIWebHookStatusProposta
    {
        [DataMember()]
        public int NumeroProposta { get; set; }

        [DataMember()]
        public string NumeroContrato { get; set; }

        [DataMember()]
        public int NumeroAtividade { get; set; }

        [DataMember()]
        public string DescricaoAtividade { get; set; }

        [DataMember()]
        public string StatusEsteira { get; set; }

        [DataMember()]
        public string UrlFormalizacao { get; set; }

        /// <summary>
        /// Non-nullable, so a missing value deserializes as DateTime.MinValue instead of null.
        /// </summary>
        [DataMember()]
        public DateTime DataEHoraCadastro { get; set; }

        [DataMember()]
        public DateTime DataEHoraStatus { get; set; }

        [DataMember()]
        public string URLCCBAssinada { get; set; }

        [DataMember()]
        public string CPF { get; set; }

        [DataMember()]
        public string NomeCliente { get; set; }

        /// <summary>
        /// Monetary values use double, so compare them with a tolerance rather than exact equality.
        /// </summary>
        [DataMember()]
        public double ValorSolicitado { get; set; }

        [DataMember()]
        public double ValorFinanciado { get; set; }

        [DataMember()]
        public double ValorBruto { get; set; }

        [DataMember()]
        public double ValorLiquido { get; set; }

        [DataMember()]
        public double ValorTC { get; set; }

        [DataMember()]
        public double ValorSeguro { get; set; }

        [DataMember()]
        public int QuantidadeParcelas { get; set; }

        [DataMember()]
        public string UsuarioDigitador { get; set; }

        [DataMember()]
        public string Promotora { get; set; }

        [DataMember()]
        public string UltimaObservacao { get; set; }
    }

    /// <summary>
    /// One workflow activity with its automatic approve, pending and reject routing, as defined by
    /// the comments below.
    /// </summary>
    [Serializable]
    public class AtividadeEsteira
    {
        /// <summary>
        /// Código da esteira
        /// </summary>
        public int CodigoEsteira { get; set; }

        /// <summary>
        /// Número da atividade do fluxo de trabalho
        /// </summary>
        public int NumeroAtividade { get; set; }

        /// <summary>
        /// Descrição da atividade do fluxo de trabalho
        /// </summary>
        public string DescricaoAtividade { get; set; }

        /// <summary>
        /// Número da fase do fluxo de trabalho
        /// </summary>
        public int NumeroFase { get; set; }

        /// <summary>
        /// Código da atividade de aprovação automática para o fluxo
        /// </summary>
        public int AtividadeAPR { get; set; }

        /// <summary>
        /// Numeric, like AtividadeAPR; AtividadePEN below is text because it can hold several
        /// codes.
        /// </summary>
        public int AtividadeAPRF { get; set; }

        public string SituacaoAPR { get; set; }

        /// <summary>
        /// Código da atividade de pendência automática para o fluxo
        /// </summary>
        public string AtividadePEN { get; set; }

        public string SituacaoPEN { get; set; }

        /// <summary>
        /// Código da atividade de reprovação automática para o fluxo
        /// </summary>
        public int AtividadeREP { get; set; }

        public string SituacaoREP { get; set; }

        /// <summary>
        /// Procedimento executado na aprovação de uma atividade
        /// </summary>
        public TiposConsig.ProcessoEsteira ProcessoEsteira { get; set; }

        /// <summary>
        /// Ação a ser tomada pela esteira na aprovação de uma atividade
        /// </summary>
        public TiposConsig.TipoAcaoProcessoEsteira AcaoProcessoEsteira { get; set; }

        /// <summary>
        /// Ação a ser tomada pela esteira na rejeição de uma atividade
        /// </summary>
        public TiposConsig.TipoAcaoProcessoEsteira AcaoRepProcessoEsteira { get; set; }

        /// <summary>
        /// Ação a ser tomada pela esteira na pendência de uma atividade
        /// </summary>
        public TiposConsig.TipoAcaoProcessoEsteira AcaoPenProcessoEsteira { get; set; }

        /// <summary>
        /// Valida se a atividade é da fase atual do contrato
        /// </summary>
        public bool ValidaFase { get; set; }

        /// <summary>
        /// Valida se o usuario logado e a atividade possuem mesma alçada 
        /// </summary>
        public bool ValidaAlcada { get; set; }

        /// <summary>
        /// Nome do método que será executado, para validar se o mesmo está liberado na data atual do servidor.
        /// </summary>
        public string ScriptAprovacao { get; set; }

        /// <summary>
        /// Valida se o processo permite que a atividade retorne para trás no fluxo do contrato
        /// </summary>
        public bool PermiteRetornoFluxo { get; set; }

        /// <summary>
        /// Read only by callers; nothing in this type enforces it.
        /// </summary>
        public bool PermiteProcessamentoEmLote { get; set; }

        /// <summary>
        /// Retorna a atividade PEN Default
        /// </summary>
        public int AtividadePenDefault
        {
            // Returns the first code of a semicolon-separated AtividadePEN; for example "12;15;20"
            // gives 12, "7" gives 7, and an empty or blank value gives 0.
            get
            {
                int tAtividadePEN = 0;

                // A null AtividadePEN skips both branches and gives 0. A non-numeric first part
                // throws FormatException, and a leading ";" gives an empty string that also fails
                // to convert.
                if (AtividadePEN != null && AtividadePEN.Contains(";"))
                {
                    tAtividadePEN = Convert.ToInt32(AtividadePEN.Substring(0, AtividadePEN.IndexOf(";")));
                }
                else if (!string.IsNullOrWhiteSpace(AtividadePEN))
                {
                    tAtividadePEN = Convert.ToInt32(AtividadePEN);
                }

                return tAtividadePEN;
            }
        }
    }

    /// <summary>
    /// Named list type so the collection keeps its own serializable type instead of a bare generic.
    /// </summary>
    [Serializable()]
    public class AtividadesEsteira : List<AtividadeEsteira>
    {
        public AtividadesEsteira()
            : base()
        {
        }

        public AtividadesEsteira(List<AtividadeEsteira> pList)
            : base(pList)
        {
        }
    }
}
