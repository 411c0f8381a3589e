/*
 * A flat, serializable snapshot of a proposal as shown in a work queue. It combines client,
 * values, status, activity, employer, promoter, agency and key dates into one row.
 * PropostasEsteira is a serializable list of these rows. Every member is a value, string, DateTime
 * or enum, so the whole graph serializes without extra types.
 */
using System;

namespace TELVOVIO.BPOConsig.DML
{
    /// <summary>
    /// Opts the type into the runtime's field-based serialization. Adding a member whose type lacks
    /// this attribute would make serializing an instance fail.
    /// </summary>
    [System.Serializable]
    public class PropostaEsteira
    {
        public int NumeroProposta { get; set; }
        public int NumeroLote { get; set; }
        public string NumeroPropostaExterno { get; set; }
        public string NumeroContrato { get; set; }
        public string NumeroADE { get; set; }
        public string NumeroOperacaoConsignada { get; set; }
        public int CodigoCliente { get; set; }
        public int CodigoProponente { get; set; }
        public int CodigoEsteira { get; set; }
        public string NomeCliente { get; set; }
        public string CPFCliente { get; set; }
        public string NumeroTabela { get; set; }
        public string NumeroBeneficio { get; set; }
        /// <summary>
        /// The amounts are plain doubles and default to 0. Nothing here relates requested,
        /// financed, net and commission values to one another.
        /// </summary>
        public double ValorSolicitado { get; set; }
        public double ValorFinanciado { get; set; }
        public double ValorLiquidoCliente { get; set; }
        public double ValorComissao { get; set; }
        public int Prazo { get; set; }
        public double ValorParcela { get; set; }
        /// <summary>
        /// The enum and the string form below are set separately. Nothing in this class keeps them
        /// in step, so a change to one must be matched by the caller.
        /// </summary>
        public TiposConsig.TipoSituacaoProposta SituacaoProposta { get; set; }
        public string SituacaoPropostaString { get; set; }
        /// <summary>
        /// These dates are non-nullable, so an unset date reads as DateTime.MinValue rather than
        /// null.
        /// </summary>
        public DateTime DataCadastro { get; set; }
        public DateTime DataAlteracao { get; set; }
        public string LoginUsuario { get; set; }
        public string NomeUsuario { get; set; }
        public bool CadastradaBanco { get; set; }
        public int NumeroAtividade { get; set; }
        public string DescricaoAtividade { get; set; }
        public int FaseEsteira { get; set; }
        public TiposConsig.ProcessoEsteira ProcessoEsteira { get; set; }
        public int CodigoEmpregador { get; set; }
        public string NomeEmpregador { get; set; }
        public TiposConsig.LayoutConsignacao LayoutConsignacao { get; set; }
        public int CodigoPromotora { get; set; }
        public string NomePromotora { get; set; }
        public int CodigoOrgao { get; set; }
        public string NomeOrgao { get; set; }
        public TiposConsig.TipoProposta TipoProposta { get; set; }

        /// <summary>
        /// The description text is stored on its own, apart from the TipoProposta enum, and is not
        /// derived from it here.
        /// </summary>
        public string TipoPropostaDescricao { get; set; }
        /// <summary>
        /// The dates default to DateTime.MinValue when not filled. Consumers should treat that
        /// value as "no date".
        /// </summary>
        public DateTime DataVencimentoBoleto { get; set; }
        public DateTime DataDesembolso { get; set; }
        public DateTime DataLimiteFormalizacao { get; set; }
        public DateTime DataUltimoVencimento { get; set; }
        public string URLFormalizacao { get; set; }
        public string CodigoHistoricoLiberacao { get; set; }
        public string DescricaoHistoricoLiberacao { get; set; }
        public string IDExterno { get; set; }

        public string NomeClubeBeneficios { get; set; }
        public string CNPJEmpresa { get; set; }
        public string RazaoSocial { get; set; }
    }

    /// <summary>
    /// The list is marked serializable as well, so a whole PropostasEsteira can be serialized along
    /// with its rows.
    /// </summary>
    [System.Serializable]
    public class PropostasEsteira : System.Collections.Generic.List<PropostaEsteira>
    {
        public PropostasEsteira() : base() { }
        public PropostasEsteira(System.Collections.Generic.List<PropostaEsteira> pList) : base(pList) { } 
    }
}
