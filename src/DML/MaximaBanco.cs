using System.Collections.Generic;
using System.Xml.Serialization;
using System.Collections.Generic;

namespace TELVOVIO.BPOConsig.DML
{
    /// <summary>
    /// Dados do banco
    /// </summary>
    public class MaximaBanco
    {
        /// <summary>
        /// Identificador externo do BPO
        /// </summary>
        public string IDExterno { get; set; }

        /// <summary>
        /// Código do Banco
        /// </summary>
        public string CodigoBanco { get; set; }

        /// <summary>
        /// Computed and read-only, for example "001 - Name". A null part becomes an empty string,
        /// leaving just the separator.
        /// </summary>
        public string CodigoEDescricao
        {
            get
            {
                return CodigoBanco + " - " + NomeBanco;
            }
        }

        /// <summary>
        /// Número da conta
        /// </summary>
        public string NumeroBanco { get; set; }

        /// <summary>
        /// Nome do Banco
        /// </summary>
        public string NomeBanco { get; set; }

        /// <summary>
        /// CNPJ do banco
        /// </summary>
        public string CNPJ { get; set; }

        /// <summary>
        /// Tipo do Banco na tabela da Máxima (Domínio: Conta Corrente, Poupança e Pagamento)
        /// </summary>
        public TiposConsig.TipoConta TipoConta { get; set; }

        /// <summary>
        /// Número da Agência
        /// </summary>
        public string Agencia { get; set; }

        /// <summary>
        /// Dígito da Agência
        /// </summary>
        public string AgenciaDV { get; set; }

        /// <summary>
        /// Número da conta
        /// </summary>
        public string Conta { get; set; }

        /// <summary>
        /// Dígito da conta
        /// </summary>
        public string ContaDV { get; set; }

        /// <summary>
        /// Código da operação
        /// </summary>
        public string CodigoOperacao { get; set; }

        /// <summary>
        /// Indica se e um conta ativa [S/N]
        /// </summary>
        public string Ativo { get; set; }

        /// <summary>
        /// Indica se a conta permite transfer [S/N]
        /// </summary>
        public string PermiteTransfer { get; set; }

        /// <summary>
        /// Indica se a conta permite portabilidade [S/N]
        /// </summary>
        public string PermitePortabilidade { get; set; }

        /// <summary>
        /// Indica se e conta digital
        /// </summary>
        public bool BancoDigital { get; set; }


        /// <summary>
        /// Text flag, unlike BancoDigital; no value domain is enforced on it.
        /// </summary>
        public string PermitePagamentoOperacao { get; set; }
    }

    /// <summary>
    /// List wrapper; the copy constructor takes the items of the given list.
    /// </summary>
    public class MaximaBancos : List<MaximaBanco>
    {
        public MaximaBancos()
            : base()
        {
        }

        public MaximaBancos(List<MaximaBanco> pList)
            : base(pList)
        {
        }
    }
}
