/*
 * Serializable base that records who created and who last changed a record, and when. It has four
 * properties, each backed by a private field with no checks. The DateTime fields default to
 * DateTime.MinValue and the user strings to null until set.
 */
using System;
using System.Xml.Serialization;

namespace TELVOVIO.BPOConsig.DML
{
    [Serializable()]
    public class BaseCadastro
    {
        private DateTime _dataCadastro;
        private String _usuarioInclusao;
        private DateTime _dataAlteracao;
        private String _usuarioAlteracao;

        public DateTime DataDeCadastro
        {
            get { return _dataCadastro; }
            set { _dataCadastro = value; }
        }

        public String UsuarioInclusao
        {
            get { return _usuarioInclusao; }
            set { _usuarioInclusao = value; }
        }

        public DateTime DataDeAlteracao
        {
            get { return _dataAlteracao; }
            set { _dataAlteracao = value; }
        }

        public String UsuarioAlteracao
        {
            get { return _usuarioAlteracao; }
            set { _usuarioAlteracao = value; }
        }
    }
}
