/*
 * Data record keyed by Codigo and tied to an employer through CodigoEmpregador. It offers display
 * strings in both code-first and name-first order. EmpregadorOrgaos is a serializable list type
 * for these records.
 */
using System;
using System.Collections.Generic;

namespace TELVOVIO.BPOConsig.DML
{
    [Serializable()]
    public class EmpregadorOrgao
    {
        private string _codigo;
        /// <summary>
        /// An int, while Empregador.Codigo is a string, so linking the two needs a conversion.
        /// </summary>
        private int _codigoEmpregador;
        private string _nomeOrgao;
        private bool _ativo;
        private DateTime _dataCadastro;

        public string Codigo
        {
            get { return _codigo; }
            set { _codigo = value; }
        }

        public int CodigoEmpregador
        {
            get { return _codigoEmpregador; }
            set { _codigoEmpregador = value; }
        }

        public string NomeOrgao
        {
            get { return _nomeOrgao; }
            set { _nomeOrgao = value; }
        }

        public string CodigoEDescricao
        {
            get { return _codigo + " - " + _nomeOrgao; }
        }

        /// <summary>
        /// Same parts as CodigoEDescricao in reverse order; a null part becomes empty in the
        /// concatenation.
        /// </summary>
        public string DescricaoECodigo
        {
            get { return _nomeOrgao + " - " + _codigo; }
        }

        public bool Ativo
        {
            get { return _ativo; }
            set { _ativo = value; }
        }

        public DateTime DataCadastro
        {
            get { return _dataCadastro; }
            set { _dataCadastro = value; }
        }

        /// <summary>
        /// These four are plain auto-properties with no validation or formatting.
        /// </summary>
        public string CodigoExterno { get; set; }
        public string CodigoAverbacao { get; set; }
        public string CodigoExternoRetencao { get; set; }
        public string CNPJ { get; set; }
    }

    [Serializable()]
    public class EmpregadorOrgaos : List<EmpregadorOrgao>
    {
        public EmpregadorOrgaos() { }
        public EmpregadorOrgaos(List<EmpregadorOrgao> pList) : base(pList) { }
    }
}
