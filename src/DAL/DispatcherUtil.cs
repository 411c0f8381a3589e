/*
 * Gathers Consig helpers: a lazy holder that can be reset, a generic loader that fetches and
 * validates a named JSON parameter, a profession list filtered by occupation nature, and a
 * pass-through for alias-based queries. Database calls go through the inherited AcessoTabelasJD.
 */
using TELVOVIO.BPOAcesso.BLL;
using TELVOVIO.BPOAcesso.DML;
using TELVOVIO.BPOConsig.DML;
using static TELVOVIO.BPOConsig.DML.TiposConsig;
using TELVOVIO.Dados;
using TELVOVIO.Util.Validators;
using System;
using System.Data;

namespace TELVOVIO.BPOConsig.DAL
{
    internal class DispatcherUtil : DispatcherBaseJD
    {
        /// <summary>
        /// Builds the value from the factory on the first read of Value and keeps it; Reload drops
        /// it so the next read calls the factory again.
        /// </summary>
        public class InicializacaoPorDemanda<T>
        {
            private Lazy<T> _lazy;

            private Func<T> _factory;

            public InicializacaoPorDemanda(Func<T> factory)
            {
                _factory = factory;
                _lazy = new Lazy<T>(_factory);
            }

            public T Value
            {
                get { return _lazy.Value; }
            }

            public void Reload()
            {
                // Passing true gives the same thread-safe mode as the constructor's default Lazy;
                // a read that fetched the old instance before this swap still returns the old
                // value.
                _lazy = new Lazy<T>(_factory, true);
            }
        }

        private const string PROC_PROFISSOES_LISTA = "JD_SP_PROFISSOES_LISTA";
        /// <summary>
        /// Throws when the parameter is not registered or fails ParametroApiValidator; the catch
        /// rethrows every failure as a plain Exception with only the message, so the original type
        /// and stack trace are lost.
        /// </summary>
        public static T ConsultaParametrosRotina<T>(string pNomeParametro)
            where T : class
        {

            try
            {
                var mensagemErro = string.Empty;

                var json = new BoParametrosJson(TiposProduto.Consig);
                var parametrosConsig = json.ConsultarParametroJson<T>(pNomeParametro);
                if (parametrosConsig == null)
                {
                    throw new Exception(string.Format("Parâmetro {0} não cadastrado. Favor realizar parametrização no AppAcesso.", pNomeParametro));
                }

                if (!ParametroApiValidator.Validate<T>(parametrosConsig, typeof(T).Name, out mensagemErro))
                {
                    throw new Exception(mensagemErro);
                }

                return parametrosConsig;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        public Profissoes ObterListaDeProfissao(NaturezaOcupacao pNaturezaOcupacao)
        {
            // TiposConsig turns the enum into the value the procedure expects.
            object[] valores = { TiposConsig.ConverterNaturezaOcupacao(pNaturezaOcupacao)};
            var ds = AcessoTabelasJD.ObterRegistros(PROC_PROFISSOES_LISTA, ref valores);

            var profissoes = new Profissoes();
            // A null or tableless result yields an empty list, never null.
            if (ds != null && ds.Tables.Count > 0)
            {
                foreach(DataRow dr in ds.Tables[0].Rows)
                {
                    profissoes.Add(new Profissao
                    {
                        CodigoProfissao = Convert.ToInt32(dr["PFCODPROF"]),
                        DescricaoProfissao = Convert.ToString(dr["PFDESCRICAO"])
                    });
                }
            }

            return profissoes;
        }

        /// <summary>
        /// Método que facilita a chamada de método com alias dos parametros para as stored procedures das consultas de todas as carteiras
        /// </summary>
        public DataSet ObterRegistros(string pChave, string pSQL)
        {
            return AcessoTabelasJD.ObterRegistros2(pChave, pSQL);
        }
    }
}
