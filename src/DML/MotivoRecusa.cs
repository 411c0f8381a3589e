/*
 * Refusal reason record with a code, a description, a type and an active flag, plus a serializable
 * list of them.
 */
using System;
using System.Collections.Generic;

namespace TELVOVIO.BPOConsig.DML
{
    [Serializable()]
    public class MotivosRecusa : List<MotivoRecusa>
    {
        public MotivosRecusa() { }
        public MotivosRecusa(List<MotivoRecusa> pList) : base(pList) { }
    }

    public class MotivoRecusa
    {
        private int _codigoMotivo;
        private string _descricaoMotivo;

        public int CodigoMotivo
        {
            get { return _codigoMotivo; }
            set { _codigoMotivo = value; }
        }

        public string DescricaoMotivo
        {
            get { return _descricaoMotivo; }
            set { _descricaoMotivo = value; }
        }

        /// <summary>
        /// Holds its enum's zero value until assigned.
        /// </summary>
        public TiposConsig.TipoMotivo TipoMotivo { get; set; }
        /// <summary>
        /// A plain auto-property that defaults to false, so a new reason starts inactive.
        /// </summary>
        public bool Ativo { get; set; }
    }
}
