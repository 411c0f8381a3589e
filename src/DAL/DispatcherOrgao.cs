using System;
using System.Data;
using TELVOVIO.BPOConsig.DML;
using TELVOVIO.BPOConsig.DAL;
using TELVOVIO.Util;

namespace TELVOVIO.BPOConsig.DAL
{
    /// <summary>
    /// Classe de acesso a dados de  Orgao
    /// </summary>
    internal class DispatcherOrgao : DispatcherBaseJD
    {
        //STORED PROCEDURES
        private const String PROC_ORGAO_INCLUIR = "JD_SP_ORGAO_INCLUIR";
        /// <summary>
        /// These procedure names carry version suffixes, and the parameter arrays below must match
        /// those versions.
        /// </summary>
        private const String PROC_ORGAO_ALTERAR = "JD_SP_ORGAO_ALTERAR_V2";
        private const String PROC_ORGAO_CONSULTA = "JD_SP_ORGAO_CONSULTA_V2";
        private const String PROC_ORGAO_CONSULTA_DESCRICAO = "JD_SP_ORGAO_CONSULTA_DESCRICAO";
        private const String PROC_ORGAO_CONSULTA_CODEXT = "JD_SP_ORGAO_CONSULTA_CODEXT_V3";
        private const String PROC_ORGAO_CONSULTA_CODEXTRET = "JD_SP_ORGAO_CONSULTA_CODEXT_RET_V2";
        private const String PROC_ORGAO_ALTERARSTATUS = "JD_SP_ORGAO_ALTERAR_V2STATUS";
        private const String PROC_ORGAO_CONSULTA_EMPREGADOR = "JD_SP_ORGAO_CONSULTA_EMPREGADOR_V3";

        //METODOS PARA ORGAO

        /// <summary>
        /// Método para consultar a descrição de um órgão baseado no código passado por parâmetro
        /// </summary>
        /// <param name="pCodigoOrgao">Código do Órgão</param>
        /// <returns>Descrição do Órgão</returns>
        public String ConsultarDescricaoOrgao(Int32 pCodigoOrgao)
        {
            // The 80-space second element reserves room for the output description, which is read
            // back from the last element.
            Object[] comp = new object[] { pCodigoOrgao, string.Empty.PadLeft(80, ' ') };

            var ObjetoRetorno = AcessoTabelasJD.ObterRegistros(PROC_ORGAO_CONSULTA_DESCRICAO, ref comp);

            return Convert.ToString(comp[comp.Length - 1]);
        }

        /// <summary>
        /// Método para incluir um orgao no banco de dados
        /// </summary>
        /// <param name="pOrgao">Orgao</param>
        /// <returns>Retorna o código do Órgão</returns> 
        public Int32 IncluirOrgao(EmpregadorOrgao pOrgao)
        {
            // The final 0 is the output slot for the new agency code returned after the call.
            Object[] comp = new Object[]
            {pOrgao.CodigoEmpregador,
             pOrgao.NomeOrgao,
             pOrgao.CodigoExterno,
             pOrgao.CodigoAverbacao,
             pOrgao.CodigoExternoRetencao,
             pOrgao.CNPJ,
             0
            };

            AcessoTabelasJD.ExecutarRequisicao(PROC_ORGAO_INCLUIR, ref comp);

            return Convert.ToInt32(comp[comp.Length - 1]);
        }

        /// <summary>
        /// Método para alterar um orgao no banco de dados.
        /// </summary>
        /// <param name="pOrgao">Orgao</param>
        public void AlterarOrgao(EmpregadorOrgao pOrgao)
        {
            // This array has no output slot. It identifies the agency by Codigo rather than
            // CodigoEmpregador.
            Object[] comp = new Object[]
            {pOrgao.Codigo,
             pOrgao.NomeOrgao,
             pOrgao.CodigoExterno,
             pOrgao.CodigoAverbacao,
             pOrgao.CodigoExternoRetencao,
             pOrgao.CNPJ
            };

            AcessoTabelasJD.ExecutarRequisicao(PROC_ORGAO_ALTERAR, ref comp);
        }

        /// <summary>
        /// Método para consultar a lista de orgaos do empregador dados no banco de dados.
        /// </summary>
        /// <param name="pCodigoEmpregador">Código do Empregador</param>
        /// <param name="pTipoSituacao">Tipo de Situação</param>
        /// <returns>Órgãos do Empregador</returns>
        public EmpregadorOrgaos ConsultarOrgao_ListaEmpregador(int pCodigoEmpregador, TiposConsig.TipoSituacao pTipoSituacao)
        {
            EmpregadorOrgaos Coleorgao = null;
            Object[] comp = new Object[] { pCodigoEmpregador, TiposConsig.ConverterTipoSituacao(pTipoSituacao)};

            var dsOrgao = AcessoTabelasJD.ObterRegistros(PROC_ORGAO_CONSULTA_EMPREGADOR, ref comp);

            // An empty result yields null, not an empty collection.
            if (dsOrgao.Tables.Count > 0 && dsOrgao.Tables[0].Rows.Count > 0)
            {
                Coleorgao = new EmpregadorOrgaos();
                foreach (DataRow dr in dsOrgao.Tables[0].Rows)
                {
                    Coleorgao.Add(PreencherDataSetOrgao(dr));
                }
            }

            return Coleorgao;
        }

        /// <summary>
        /// Método para consultar um órgão no banco de dados.
        /// </summary>
        /// <param name="pCodigoOrgao">Código do Orgao</param>
        /// <returns>EmpregadorOrgao</returns> 
        public EmpregadorOrgao ConsultarOrgao(Int32 pCodigoOrgao)
        {
            Object[] comp = new Object[] { pCodigoOrgao };

            var dsorgao = AcessoTabelasJD.ObterRegistros(PROC_ORGAO_CONSULTA, ref comp);

            EmpregadorOrgao c = null;

            // Unlike the list queries, this checks rows without checking Tables.Count, so it
            // assumes the procedure always returns a table.
            if (dsorgao.Tables[0].Rows.Count > 0)
            {
                c = PreencherDataSetOrgao(dsorgao.Tables[0].Rows[0]);
            }
            return c;
        }

        /// <summary>
        /// Método para consultar os órgãos do empregador pelo código externo no banco de dados.
        /// </summary>
        /// <param name="pCodigoEmpregador">Código do Empregador </param>
        /// <param name="pCodigoExterno">Código Externo do Orgão</param>
        /// <returns>Coleção de Órgãos</returns> 
        public EmpregadorOrgaos ConsultarOrgao_CodigoExterno(Int32 pCodigoEmpregador, String pCodigoExterno)
        {
            Object[] comp = new Object[] { pCodigoEmpregador, pCodigoExterno };

            var dsorgao = AcessoTabelasJD.ObterRegistros(PROC_ORGAO_CONSULTA_CODEXT, ref comp);

            EmpregadorOrgaos cs = null;

            if (dsorgao.Tables.Count > 0 && dsorgao.Tables[0].Rows.Count > 0)
            {
                cs = new EmpregadorOrgaos();
                foreach (DataRow dr in dsorgao.Tables[0].Rows)
                {
                    cs.Add(PreencherDataSetOrgao(dr));
                }
            }
            return cs;
        }

        /// <summary>
        /// Método para consultar um órgão pelo código externo de retenção no banco de dados.
        /// </summary>
        /// <param name="pCodigoExternoRetencao">Código Externo de Retenção do Orgão</param>
        /// <returns>EmpregadorOrgao</returns> 
        public EmpregadorOrgao ConsultarOrgao_CodigoExternoRetencao(String pCodigoExternoRetencao)
        {
            Object[] comp = new Object[] { pCodigoExternoRetencao };

            var dsorgao = AcessoTabelasJD.ObterRegistros(PROC_ORGAO_CONSULTA_CODEXTRET, ref comp);

            EmpregadorOrgao cs = null;

            // Only the first matching row is mapped, even if several agencies share the retention
            // code.
            if (dsorgao.Tables[0].Rows.Count > 0)
            {
                cs = PreencherDataSetOrgao(dsorgao.Tables[0].Rows[0]);
            }
            return cs;
        }

        /// <summary>
        /// Método para alterar o status do orgao no banco de dados.
        /// </summary>
        /// <param name="pCodigoOrgao">Código do Orgao</param>
        /// <param name="pStatus">Status</param>
        public void AlterarStatus(Int32 pCodigoOrgao, TiposConsig.TipoSituacao pStatus)
        {
            Object[] comp = new Object[] {pCodigoOrgao, TiposConsig.ConverterTipoSituacao(pStatus)
            };

            AcessoTabelasJD.ExecutarRequisicao(PROC_ORGAO_ALTERARSTATUS, ref comp);
        }


        /// <summary>
        /// Preenche os dados de um registro do tipos de orgão com os valores de um registro do DataSet contendo dados de um orgão
        /// </summary>
        /// <param name="dr">Registro lido do banco</param>
        /// <returns>EmpregadorOrgao construído a partir do DataSet passado como parâmetro</returns>
        private EmpregadorOrgao PreencherDataSetOrgao(DataRow dr)
        {
            // ORCODEMPR and ORDTCAD are converted directly, so DBNull in either column throws.
            EmpregadorOrgao c = new EmpregadorOrgao()
            {
                Codigo = Caracter.StrZ(Convert.ToString(dr["ORCODORG"]), 6),
                CodigoEmpregador = Convert.ToInt32(dr["ORCODEMPR"]),
                NomeOrgao = Convert.ToString(dr["ORNOMEORG"]),
                Ativo = Convert.ToString(dr["ORATIVO"]) == Constantes.CondicaoSim ? true : false,
                DataCadastro = Convert.ToDateTime(dr["ORDTCAD"]),
                CodigoExterno = Convert.ToString(dr["ORCODEXT"]),
                CodigoAverbacao = Convert.ToString(dr["ORCODAVERB"]),
                CodigoExternoRetencao = Convert.ToString(dr["ORCODEXTRET"]),
                CNPJ = Convert.ToString(dr["ORCNPJ"])
            };
            return c;
        }
    }
}
