using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace TELVOVIO.BPOConsig.DML
{
    /// <summary>
    /// Armazena informações do beneficiario do clube de benficios
    /// </summary>
    [Serializable()]
    public class BeneficiarioClube
    {
        /// <summary>
        /// Código do beneficiario do clube
        /// </summary>
        public int Codigo { get; set; }

        /// <summary>
        /// Código do beneficiario na Maxima
        /// </summary>
        public int CodigoClubeBeneficios { get; set; }

        /// <summary>
        /// Código do cliente no BPO.
        /// </summary>
        public int CodigoCliente { get; set; }

        /// <summary>
        /// Proposta associada a este beneficiario no clube
        /// </summary>
        public int NumeroProposta { get; set; }

        /// <summary>
        /// Nome do beneficiario
        /// </summary>
        public string Nome { get; set; }

        /// <summary>
        /// CPF do beneficiario 
        /// </summary>
        public string Cpf { get; set; }

        /// <summary>
        /// Data de nascimento do beneficiario
        /// </summary>
        public DateTime DataNascimento { get; set; }

        /// <summary>
        /// Código do usuario que cadastrou registro
        /// </summary>
        public int CodigoUsuario { get; set; }

        /// <summary>
        /// Data de cadastro do registro.
        /// </summary>
        public DateTime DataCadastro { get; set; }

        /// <summary>
        /// DDD do beneficiario
        /// </summary>
        public string DDD { get; set; }

        /// <summary>
        /// Telefone do beneficiario
        /// </summary>
        public string Telefone { get; set; }
    }

    /// <summary>
    /// Serializable list wrapper; the copy constructor copies references, not the beneficiaries
    /// themselves.
    /// </summary>
    [Serializable()]
    public class BeneficiariosClube : List<BeneficiarioClube>
    {
        public BeneficiariosClube()
            : base()
        {
        }

        public BeneficiariosClube(List<BeneficiarioClube> pList)
            : base(pList)
        {
        }
    }
}
