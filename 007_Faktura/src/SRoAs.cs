using System.Data;
using Infra.Bazy;

namespace Faktura
{
    /// <summary>
    /// Rodzaje asortymentów bazy magazynowej MELVONIA (tabela SRoAs: RoAs, NaRoAs), do której CntrlTT
    /// podłącza klasy tej bazy.
    /// </summary>
    public class SRoAs
    {
        private static DostepBd baza;

        public static void SetBaza(DostepBd baza1) { baza = baza1; }

        /// <summary>Wszystkie rodzaje asortymentów do tabeli "SRoAs" zbioru ds.</summary>
        public static DataSet DajWszystko(DataSet ds)
        {
            baza.PolDajDS_DA("select RoAs, NaRoAs from SRoAs order by RoAs", "SRoAs", ds);
            return ds;
        }
    }
}
