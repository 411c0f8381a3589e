/*
 * Describes one financing table for a promoter and employer: code and name, term, coefficient,
 * rate, fees and grace period. It also holds commission and cession percentages, product links,
 * calculation and formalization modes, rebate and cession IDs, and audit fields. The older members
 * use explicit backing fields, and the newer ones are auto-properties. One read-only property
 * joins code and name for display. TabelasFinanciamento is its serializable list.
 */
using System;

namespace TELVOVIO.BPOConsig.DML
{
    [System.Serializable]
    public class TabelaFinanciamento
    {
        /// <summary>
        /// Backing fields for the explicit properties. Each property only reads or writes its own
        /// field, so the defaults are 0 and null.
        /// </summary>
        private int _id;
        /// <summary>
        /// The promoter code is a string here, whereas TabelaLiberacoes and the other classes in
        /// this namespace use int. Comparisons across them need a conversion.
        /// </summary>
        private string _codigoPromotora;
        private int _codigoEmpregador;
        private string _codigoTabela;
        private string _nomeTabela;        
        private int _prazo;
        private double _coeficiente;
        private double _taxa;
        private double _valorTC;
        private double _valorDespesa;
        private int _carencia;        

        public int ID
        {
            get
            {
                return _id;
            }
            set
            {
                _id = value;
            }
        }

        public string CodigoPromotora
        {
            get
            {
                return _codigoPromotora;
            }
            set
            {
                _codigoPromotora = value;
            }
        }

        public int CodigoEmpregador
        {
            get
            {
                return _codigoEmpregador;
            }
            set
            {
                _codigoEmpregador = value;
            }
        }

        public string CodigoTabela
        {
            get
            {
                return _codigoTabela;
            }
            set
            {
                _codigoTabela = value;
            }
        }

        public string NomeTabela
        {
            get
            {
                return _nomeTabela;
            }
            set
            {
                _nomeTabela = value;
            }
        }

        /// <summary>
        /// Computed on each read and never stored. For example, CodigoTabela "12" with NomeTabela
        /// "Padrao" gives "12 - Padrao". A null part concatenates as empty, so a missing name gives
        /// "12 - ".
        /// </summary>
        public string CodigoEDescricao
        {
            get
            {
                return CodigoTabela + " - " + NomeTabela;
            }
        }

        public int Prazo
        {
            get
            {
                return _prazo;
            }
            set
            {
                _prazo = value;
            }
        }

        /// <summary>
        /// The coefficient and rate are stored as given. Neither is computed from Prazo or from the
        /// other here.
        /// </summary>
        public double Coeficiente
        {
            get
            {
                return _coeficiente;
            }
            set
            {
                _coeficiente = value;
            }
        }

        public double Taxa
        {
            get
            {
                return _taxa;
            }
            set
            {
                _taxa = value;
            }
        }

        public double ValorTC
        {
            get
            {
                return _valorTC;
            }
            set
            {
                _valorTC = value;
            }
        }

        public double ValorDespesa
        {
            get
            {
                return _valorDespesa;
            }
            set
            {
                _valorDespesa = value;
            }
        }

        /// <summary>
        /// Carencia is a plain int with no range check. Negative values are accepted.
        /// </summary>
        public int Carencia
        {
            get
            {
                return _carencia;
            }
            set
            {
                _carencia = value;
            }
        }

        /// <summary>
        /// The auto-properties below start at 0, false or null, or at each enum's zero value. A new
        /// table is therefore inactive and hidden from simulation until those flags are set.
        /// </summary>
        public double PorcentagemComissao { get; set; }
        public double PorcentagemCessao { get; set; }
        public bool IntegracaoOnline { get; set; }
        public int CodigoProduto { get; set; }
        public int CodigoClubeBeneficios { get; set; }
        public string CodigoProdutoExterno { get; set; }
        public bool Ativo { get; set; }
        public TiposConsig.TipoCalculoOperacao TipoDeCalculo { get; set; }
        public TiposConsig.TipoFormalizacao TipoFormalizacao { get; set; }
        public TiposConsig.TipoCalculoSimulacao TipoCalculoSimulacao { get; set; }
        public string IDTemplateCCB { get; set; }
        public string NumeroCessao { get; set; }
        public bool ExibirTabelaSimulacao { get; set; }
        /// <summary>
        /// These hold IDs of related records, such as the QiTechRebate.IDRebate key. A value of 0
        /// means unset; nothing here checks that the referenced record exists.
        /// </summary>
        public int IDRebates { get; set; }
        public int IDDistribuicaoCessao { get; set; }
        /// <summary>
        /// The audit dates default to DateTime.MinValue. Nothing here stamps them automatically.
        /// </summary>
        public DateTime DataDeCadastro { get; set; }
        public DateTime DataDeAlteracao { get; set; }
        public string UsuarioCadastro { get; set; }
        public string UsuarioAlteracao { get; set; }
    }

    [System.Serializable]
    public class TabelasFinanciamento : System.Collections.Generic.List<TabelaFinanciamento>
    {
        public TabelasFinanciamento() : base() { }
        public TabelasFinanciamento(System.Collections.Generic.List<TabelaFinanciamento> pList) : base(pList) { } 
    }
}
