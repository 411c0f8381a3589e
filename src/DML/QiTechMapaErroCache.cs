/*
 * Maps one error code to a description and its cache settings. QiTechMapaErrosCache is a
 * serializable list of these mappings.
 */
namespace TELVOVIO.BPOConsig.DML
{
    [System.Serializable]
    public class QiTechMapaErroCache
    {
        public int ID { get; set; }
        public string Erro { get; set; }
        public string Descricao { get; set; }
        public bool HabilitaCache { get; set; }
        /// <summary>
        /// The days value is a string and the minutes value a double. They are stored
        /// independently, with no conversion or precedence between them here.
        /// </summary>
        public string CacheDias { get; set; }
        public double CacheMinutos { get; set; }
    }

    [System.Serializable]
    public class QiTechMapaErrosCache : System.Collections.Generic.List<QiTechMapaErroCache>
    {
        public QiTechMapaErrosCache() : base() { }
        public QiTechMapaErrosCache(System.Collections.Generic.List<QiTechMapaErroCache> pList) : base(pList) { }
    }
}
