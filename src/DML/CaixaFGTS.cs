/*
 * Defines the JSON contracts for reading available balances, reserving them, and checking a
 * reservation. The balance reply lists periodos, each a transfer date with a value. The
 * reservation request uses that same period type, so periods read from a balance reply can be
 * placed straight into it. The reservation reply returns a code, description, protocol number,
 * status and a link object. The reservation lookup reports each period with its status and both
 * original and updated values.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace TELVOVIO.BPOConsig.DML
{
    [DataContract()]
    public class CaixaFGTSResponseSaldosDisponiveis
    {
        [DataMember(Name = "cpfTrabalhador")]
        public string cpfTrabalhador
        {
            get;
            set;
        }
        [DataMember(Name = "dataSaldo")]
        public string dataSaldo
        {
            get;
            set;
        }
        /// <summary>
        /// A plain bool, so it reads as false when the key is absent.
        /// </summary>
        [DataMember(Name = "existeSaldoDesconsiderado")]
        public bool existeSaldoDesconsiderado
        {
            get;
            set;
        }
        [DataMember(Name = "qtdPedidos")]
        public int qtdPedidos
        {
            get;
            set;
        }
        [DataMember(Name = "periodos")]
        public List<CaixaFGTSResponseSaldosDisponiveisPeriodos> periodos
        {
            get;
            set;
        }

    }

    [DataContract()]
    public class CaixaFGTSResponseSaldosDisponiveisPeriodos
    {
        /// <summary>
        /// dataRepasse stays a string, so it is sent back in a reservation exactly as it was
        /// received.
        /// </summary>
        [DataMember(Name = "dataRepasse")]
        public string dataRepasse
        {
            get;
            set;
        }
        [DataMember(Name = "valor")]
        public double valor
        {
            get;
            set;
        }
    }


    [DataContract()]
    public class CaixaFGTSRequestReserva
    {
        /// <summary>
        /// The same key appears in CaixaFGTSResponseConsultaReserva, so a lookup reply carries the
        /// identifier set here.
        /// </summary>
        [DataMember(Name = "identificadorSolicitacao")]
        public string identificadorSolicitacao
        {
            get;
            set;
        }
        /// <summary>
        /// An int with no named values here, so callers pass the raw number.
        /// </summary>
        [DataMember(Name = "tipoOperacao")]
        public int tipoOperacao
        {
            get;
            set;
        }
        [DataMember(Name = "periodos")]
        public List<CaixaFGTSResponseSaldosDisponiveisPeriodos> periodos
        {
            get;
            set;
        }
    }

    [DataContract()]
    public class CaixaFGTSResponseReserva
    {
        [DataMember(Name = "codigo")]
        public int codigo
        {
            get;
            set;
        }
        [DataMember(Name = "descricao")]
        public string descricao
        {
            get;
            set;
        }
        /// <summary>
        /// The protocol number and its status are ints. A missing key reads as 0, not null.
        /// </summary>
        [DataMember(Name = "numeroProtocolo")]
        public int numeroProtocolo
        {
            get;
            set;
        }
        [DataMember(Name = "statusProtocolo")]
        public int statusProtocolo
        {
            get;
            set;
        }
        [DataMember(Name = "detalheProtocolo")]
        public CaixaFGTSResponseReservaProtocolo detalheProtocolo
        {
            get;
            set;
        }
    }

    /// <summary>
    /// href and rel form a link pair. href is kept as plain text with no URI parsing.
    /// </summary>
    [DataContract()]
    public class CaixaFGTSResponseReservaProtocolo
    {
        [DataMember(Name = "href")]
        public string href
        {
            get;
            set;
        }
        [DataMember(Name = "rel")]
        public string rel
        {
            get;
            set;
        }
    }

    [DataContract()]
    public class CaixaFGTSResponseConsultaReserva
    {
        [DataMember(Name = "identificadorSolicitacao")]
        public string identificadorSolicitacao
        {
            get;
            set;
        }
        [DataMember(Name = "cpfTrabalhador")]
        public string cpfTrabalhador
        {
            get;
            set;
        }
        [DataMember(Name = "dataHoraPedido")]
        public string dataHoraPedido
        {
            get;
            set;
        }
        [DataMember(Name = "tipoOperacao")]
        public int tipoOperacao
        {
            get;
            set;
        }
        [DataMember(Name = "periodos")]
        public List<CaixaFGTSResponseConsultaReservaPeriodos> periodos
        {
            get;
            set;
        }
    }

    /// <summary>
    /// Lookup periods differ from balance periods: they add statusPeriodo and split the amount into
    /// valorOriginal and valorAtualizado. Because of this, they cannot be reused in a reservation
    /// request.
    /// </summary>
    [DataContract()]
    public class CaixaFGTSResponseConsultaReservaPeriodos
    {
        [DataMember(Name = "dataRepasse")]
        public string dataRepasse
        {
            get;
            set;
        }
        [DataMember(Name = "statusPeriodo")]
        public int statusPeriodo
        {
            get;
            set;
        }
        [DataMember(Name = "valorOriginal")]
        public double valorOriginal
        {
            get;
            set;
        }
        [DataMember(Name = "valorAtualizado")]
        public double valorAtualizado
        {
            get;
            set;
        }
    }
}
