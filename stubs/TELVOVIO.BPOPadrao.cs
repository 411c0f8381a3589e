// Stand-in for the maker's TELVOVIO.BPOPadrao library: only the members that TELVOVIO.BPOConsig calls.
// Written from the callers in src/ (the Bo* and Dispatcher* classes that implement IExtrairDadosCSV),
// not recalled from any published source.
using System.Data;

namespace TELVOVIO.BPOPadrao.Interfaces
{
    /// <summary>
    /// Something that can hand out its data as a DataSet for a CSV export. Every implementer in
    /// TELVOVIO.BPOConsig has this one method; nothing in the project calls it through the interface.
    /// </summary>
    public interface IExtrairDadosCSV
    {
        DataSet GetDataSetToCSV(string pLoginUsuario);
    }
}
