namespace Infra.KP.ListaPlac
{
    /// <summary>
    /// A person's PPK base of a month (regular and correction lists) as KPLPEtap32_PPK computes it.
    /// </summary>
    public class KPLPEtap32Result
    {
        public int NrEwid { get; set; }
        public decimal PodstawaPPK { get; set; }
    }
}
