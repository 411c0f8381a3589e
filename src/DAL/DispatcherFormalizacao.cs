/*
 * Manages Formalizacao records and their key tags through stored procedures called via
 * AcessoTabelasJD. A single lookup makes two database calls: one for the record, mapped by
 * PreencherDataSetFormalizacao, and one for its tags, attached as TAGs. The three capture flags
 * travel as "S"/"N" text in both directions. Insertion returns the new id from the trailing slot
 * of the argument array. Tags are added and removed one key at a time, apart from the record
 * itself.
 */
using TELVOVIO.BPOConsig.DML;
using System;
using System.Data;

namespace TELVOVIO.BPOConsig.DAL
{
    internal class DispatcherFormalizacao : DispatcherBaseJD
    {
        #region Procedures
        //<sumary>
        //	Procedures.
        //</sumary>
        private const string PROC_FORMALIZACAO_INCLUIR = "JD_SP_FORMALIZACAO_INCLUIR";
        private const string PROC_FORMALIZACAO_ALTERAR = "JD_SP_FORMALIZACAO_ALTERAR";
        private const string PROC_FORMALIZACAO_LISTA = "JD_SP_FORMALIZACAO_LISTA";
        private const string PROC_FORMALIZACAO_CONSULTAR = "JD_SP_FORMALIZACAO_CONSULTAR";
        private const string PROC_FORMALIZACAO_TAGS_INCLUIR = "JD_SP_FORMALIZACAO_TAGS_INCLUIR";
        private const string PROC_FORMALIZACAO_TAGS_EXCLUIR = "JD_SP_FORMALIZACAO_TAGS_EXCLUIR";
        private const string PROC_FORMALIZACAO_TAGS_CONSULTAR = "JD_SP_FORMALIZACAO_TAGS_CONSULTAR";
        #endregion

        #region Métodos Uaso Interno
        public Formalizacao ConsultarFormalizacao(int pIDFormalizacao)
        {
            // Returns null when no row comes back. If several rows arrive, the loop keeps the last
            // one, and then a second call loads the tags for the requested id.
            object[] in_out = { pIDFormalizacao };
            DataSet dados = AcessoTabelasJD.ObterRegistros(PROC_FORMALIZACAO_CONSULTAR, ref in_out);

            Formalizacao formalizacao = null;
            if (dados.Tables.Count > 0 && dados.Tables[0].Rows.Count > 0)
            {
                formalizacao = new Formalizacao();

                foreach (DataRow dr in dados.Tables[0].Rows)
                {
                    formalizacao = this.PreencherDataSetFormalizacao(dr);
                }

                // Consutla as Tags da Formalização
                formalizacao.TAGs = ConsultarTAGsFormalizacao(pIDFormalizacao);
            }

            return formalizacao;
        }

        public FormalizacaoTAGs ConsultarTAGsFormalizacao(int pIDFormalizacao)
        {
            // Starts empty and stays empty when no tag rows come back, so this never returns null.
            // Each row supplies only FTCHAVE; the id comes from the argument.
            FormalizacaoTAGs lista = new FormalizacaoTAGs();

            object[] in_out = { pIDFormalizacao };
            DataSet dados = AcessoTabelasJD.ObterRegistros(PROC_FORMALIZACAO_TAGS_CONSULTAR, ref in_out);

            if (dados.Tables.Count > 0 && dados.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow dr in dados.Tables[0].Rows)
                {
                    lista.Add(new FormalizacaoTAG { IDFormalizacao = pIDFormalizacao, 
                                                   Chave = Convert.ToString(dr["FTCHAVE"])});
                }
            }

            return lista;
        }

        public Formalizacoes ConsultarListaFormalizacao()
        {
            // Returns an empty collection, not null, when the procedure yields nothing.
            Formalizacoes formalizacoes = new Formalizacoes();

            object[] in_out = { };
            DataSet dados = AcessoTabelasJD.ObterRegistros(PROC_FORMALIZACAO_LISTA, ref in_out);

            if (dados.Tables.Count > 0 && dados.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow dr in dados.Tables[0].Rows)
                {
                    formalizacoes.Add(this.PreencherDataSetFormalizacao(dr));
                }
            }

            return formalizacoes;
        }

        public int IncluirFormalizacao(string pNomeFormalizacao, string pNomeDocumento, string pTipoDocumento, 
            string pIDTemplate, string pIDPasta, bool pSelfie, bool pDocumentoIdentificacao, bool pLiveness, string pLoginUsuario)
        {
            // Eleven values. The three booleans become "S"/"N", and DateTime.Now uses this
            // machine's clock. The trailing 0 slot holds the new id after the call (in_out[10]),
            // which is converted and returned.
            object[] in_out = { pNomeFormalizacao,  pNomeDocumento, pTipoDocumento, pIDTemplate, pIDPasta, 
                    pSelfie ? "S" : "N", pDocumentoIdentificacao ? "S" : "N", pLiveness ? "S" : "N", pLoginUsuario, DateTime.Now, 0 };

            AcessoTabelasJD.ExecutarRequisicao(PROC_FORMALIZACAO_INCLUIR, ref in_out);

            return Convert.ToInt32(in_out[in_out.Length - 1]);
        }

        public void AlterarFormalizacao(int pIDFormalizacao, string pNomeFormalizacao, string pNomeDocumento, string pTipoDocumento,
            string pIDTemplate, bool pSelfie, bool pDocumentoIdentificacao, bool pLiveness, string pLoginUsuario)
        {
            // Id first, then the same fields as insertion except pIDPasta, which is not among the
            // values sent; no output slot is reserved.
            object[] in_out = { pIDFormalizacao, pNomeFormalizacao, pNomeDocumento, pTipoDocumento, pIDTemplate, 
                    pSelfie ? "S" : "N", pDocumentoIdentificacao ? "S" : "N", pLiveness ? "S" : "N", pLoginUsuario, DateTime.Now };

            AcessoTabelasJD.ExecutarRequisicao(PROC_FORMALIZACAO_ALTERAR, ref in_out);
        }

        public void IncluirFormalizacaoTAG(int pIDFormalizacao, string pChave)
        {
            // One call per key, so adding several tags takes one call each.
            object[] in_out = { pIDFormalizacao, pChave };

            AcessoTabelasJD.ExecutarRequisicao(PROC_FORMALIZACAO_TAGS_INCLUIR, ref in_out);
        }

        public void ExcluirFormalizacaoTAG(int pIDFormalizacao, string pChave)
        {
            object[] in_out = { pIDFormalizacao, pChave };

            AcessoTabelasJD.ExecutarRequisicao(PROC_FORMALIZACAO_TAGS_EXCLUIR, ref in_out);
        }

        /// <summary>
        /// The capture flags are true only for exactly "S"; any other text, or DBNull read as an
        /// empty string, gives false. A DBNull FRIDFORM makes Convert.ToInt32 throw.
        /// </summary>
        private Formalizacao PreencherDataSetFormalizacao(DataRow dr)
        {
            return new Formalizacao
            {
                IDFormalizacao = Convert.ToInt32(dr["FRIDFORM"]),
                NomeFormalizacao = Convert.ToString(dr["FRNOMEFORM"]),
                NomeDocumento = Convert.ToString(dr["FRNOMEDOC"]),
                TipoDocumento = Convert.ToString(dr["FRTIPODOC"]),
                IDTemplate = Convert.ToString(dr["FRIDTEMPLATE"]),
                IDPasta = Convert.ToString(dr["FRIDPASTA"]),
                CapturarSelfie = Convert.ToString(dr["FRSELFIE"]) == "S",
                CapturarDocumentoIdentificacao = Convert.ToString(dr["FRDOCIDENT"]) == "S",
                CapturarLiveness = Convert.ToString(dr["FRLIVENESS"]) == "S",
                LoginUsuario = Convert.ToString(dr["FRUSUCAD"])
            };
        }
        #endregion
    }
}
