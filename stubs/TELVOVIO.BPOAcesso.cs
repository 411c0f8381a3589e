// Stand-in for the maker's TELVOVIO.BPOAcesso library: only the members that TELVOVIO.BPOConsig calls.
// Written from the callers in src/ (BLL/BoEsteira.cs, BLL/BoProposta.partial.cs, DAL/DispatcherUtil.cs),
// not recalled from any published source.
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
    using TELVOVIO.BPOAcesso.DML;

    /// <summary>
    /// Reads a product's JSON parameters.
    /// </summary>
    public class BoParametrosJson
    {
        public BoParametrosJson(TiposProduto pProduto)
        {
        }

        /// <summary>
        /// Returns the parameter with this name, deserialised as T (DispatcherUtil treats null as
        /// "not registered").
        /// </summary>
        public T ConsultarParametroJson<T>(string pNomeParametro)
        {
            throw new NotImplementedException("Stand-in: BoParametrosJson.ConsultarParametroJson is not implemented yet.");
        }
    }
}
