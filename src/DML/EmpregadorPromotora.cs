/*
 * Record linking an employer code to a promotora code. It carries both names, a grid code and
 * description, margin-service flags and a layout. The only logic is in the grid code setter.
 * EmpregadorPromotoras is a serializable list of these records.
 */
using TELVOVIO.Util;
using System;
using System.Collections.Generic;

namespace TELVOVIO.BPOConsig.DML
{
    [Serializable()]
    public class EmpregadorPromotora
    {
        #region Atributos privados do empregador
        private bool _ativo;
        private int _codigoEmpregador;
        private string _nomeEmpregador;
        private int _codigoPromotora;
        private string _nomePromotora;
        /// <summary>
        /// Holds the value as transformed by the CodigoGrid setter, not the raw input.
        /// </summary>
        private string _codigoGrid;
        private string _descricaoGrid;
        private bool _possuiConsultaMargem;
        private bool _possuiReservaMargem;
        #endregion Atributos privados do empregador

        #region Atributos publicos do empregador
        public bool Ativo
        {
            get { return _ativo; }
            set { _ativo = value; }
        }

        public int CodigoEmpregador
        {
            get { return _codigoEmpregador; }
            set { _codigoEmpregador = value; }
        }

        public string NomeEmpregador
        {
            get { return _nomeEmpregador; }
            set { _nomeEmpregador = value; }
        }

        public int CodigoPromotora
        {
            get { return _codigoPromotora; }
            set { _codigoPromotora = value; }
        }

        public string NomePromotora
        {
            get { return _nomePromotora; }
            set { _nomePromotora = value; }
        }

        public string CodigoGrid
        {
            get { return _codigoGrid; }
            // The assigned value goes through Caracter.StrZ with length 6 before storage, so
            // reading CodigoGrid back may not equal what was assigned; code comparing grid codes
            // should compare against the getter's result.
            set { _codigoGrid = Caracter.StrZ(value, 6); }
        }

        public string DescricaoGrid
        {
            get { return _descricaoGrid; }
            set { _descricaoGrid = value; }
        }

        /// <summary>
        /// Built from the stored, transformed grid code rather than the raw input.
        /// </summary>
        public string CodigoEDescricao
        {
            get { return _codigoGrid + " - " + _descricaoGrid; }
        }

        public bool PossuiConsultaMargem
        {
            get { return _possuiConsultaMargem; }
            set { _possuiConsultaMargem = value; }
        }

        public bool PossuiReservaMargem
        {
            get { return _possuiReservaMargem; }
            set { _possuiReservaMargem = value; }
        }
        #endregion Atributos publicos do empregador

        /// <summary>
        /// Same enum type as Empregador.LayoutConsig, but a separate value; nothing here copies one
        /// into the other.
        /// </summary>
        public TiposConsig.LayoutConsignacao LayoutConsignacao { get; set; }
    }

    [Serializable()]
    public class EmpregadorPromotoras : List<EmpregadorPromotora>
    {
        public EmpregadorPromotoras() { }
        public EmpregadorPromotoras(List<EmpregadorPromotora> pList) : base(pList) { }
    }
}
