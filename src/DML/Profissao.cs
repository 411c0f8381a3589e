/*
 * Holds a profession's code and description as a plain pair of backing-field properties, with no
 * validation.
 */
using TELVOVIO.Util;

namespace TELVOVIO.BPOConsig.DML
{
    public class Profissao
    {
        #region Propriedades Normais

        private int _codigoProfissao;
        public int CodigoProfissao { get { return _codigoProfissao; } set { _codigoProfissao = value; } }

        private string _descricaoProfissao;
        public string DescricaoProfissao { get { return _descricaoProfissao; } set { _descricaoProfissao = value; } }

        #endregion      
    }


}
