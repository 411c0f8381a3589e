/*
 * A named document set with its creation data; the Detalhes list of DocumentoDetalhe entries is
 * null until assigned.
 */
using System;

namespace TELVOVIO.BPOConsig.DML
{
    [Serializable]
    public class DocumentoObrigatorio
    {
        public int ID { get; set; }
        public string Nome { get; set; }
        public DateTime DataCadastro { get; set; }
        public int CodigoUsuarioCadastro { get; set; }
        public DocumentoDetalhes Detalhes { get; set; }
    }
}
