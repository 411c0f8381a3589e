// Stand-in for the maker's TELVOVIO.BPOAcesso library: only the members that TELVOVIO.BPOConsig calls.
// Written from the callers in src/ (BLL/BoEsteira.cs, BLL/BoProposta.partial.cs, DAL/DispatcherUtil.cs),
// not recalled from any published source. BoParametrosJson reads the JSON parameters from the database through
// TELVOVIO.Dados (procedure JD_SP_PARAMETROS_JSON_CONSULTA, db/procedures/BoParametrosJson.sql).
using System;

namespace TELVOVIO.BPOAcesso.DML
{
    /// <summary>
    /// Product whose settings are asked for (DispatcherUtil asks for Consig).
    /// </summary>
    public enum TiposProduto
    {
        Consig
    }

    /// <summary>
    /// What a user may act on: the pipeline phases, as two-digit strings ("03").
    /// </summary>
    public class AlcadaUsuario
    {
        public string[] Fases { get; set; } = new string[0];
    }

    /// <summary>
    /// Logged-in user. AlcadaUsuario stays null until it is given (BoEsteira allows for that).
    /// </summary>
    public class Usuario
    {
        public int CodigoUsuario { get; set; }

        public AlcadaUsuario AlcadaUsuario { get; set; }
    }
}

namespace TELVOVIO.BPOAcesso.BLL
{
    using Newtonsoft.Json;
    using System.Data;
    using TELVOVIO.BPOAcesso.DML;
    using TELVOVIO.Dados;

    /// <summary>
    /// Reads a product's JSON parameters (table PARAMETROS_JSON: product, name, JSON text).
    /// </summary>
    public class BoParametrosJson
    {
        private const string PROC_PARAMETROS_JSON_CONSULTA = "JD_SP_PARAMETROS_JSON_CONSULTA";

        private readonly TiposProduto produto;

        public BoParametrosJson(TiposProduto pProduto)
        {
            produto = pProduto;
        }

        /// <summary>
        /// Returns the parameter with this name, deserialised as T, or default(T) when the product has no parameter
        /// of that name (DispatcherUtil treats null as "not registered").
        /// </summary>
        public T ConsultarParametroJson<T>(string pNomeParametro)
        {
            object[] parametros = { produto.ToString(), pNomeParametro };
            DataSet ds = FactoryDados.CreateDALDados("BPOACESSO").GetDataSet(PROC_PARAMETROS_JSON_CONSULTA, ref parametros);

            if (ds.Tables.Count == 0 || ds.Tables[0].Rows.Count == 0 || ds.Tables[0].Rows[0]["PJJSON"] == DBNull.Value)
                return default(T);

            return JsonConvert.DeserializeObject<T>(Convert.ToString(ds.Tables[0].Rows[0]["PJJSON"]));
        }
    }
}
