/*
 * Holds the client sigla for the running process in static state and derives screen captions from
 * it. DefineSiglaCliente should run before CaptionValorSolicitado is read; otherwise the caption
 * follows the enum's default value.
 */
namespace TELVOVIO.BPOConsig.DML
{
    public static class Ambiente
    {
        public static TELVOVIO.Clientes.Sigla.Clientes SiglaCliente
        {
            get;
            internal set;
        }
        
        public static void DefineSiglaCliente(TELVOVIO.Clientes.Sigla.Clientes pSiglaCliente)
        {
            SiglaCliente = pSiglaCliente;
            // Also writes the value into the shared Sigla.Cliente, so both stores stay in step.
            // The setter above is internal, so outside code changes it only through this method.
            TELVOVIO.Clientes.Sigla.Cliente = pSiglaCliente;
        }

        public static string CaptionValorSolicitado
        {
            get {
                switch (SiglaCliente)
                {
                    case TELVOVIO.Clientes.Sigla.Clientes.kNoventaeNove:
                        return "Valor Sugerido";
                    default:
                        return "Valor Solicitado";
                }


            }
        }

    }
}
