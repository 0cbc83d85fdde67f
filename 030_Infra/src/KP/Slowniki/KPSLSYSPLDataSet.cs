using System.Data;
using Infra.GarmeTor.XKPSlowniki;

namespace Infra.KP.Slowniki
{
    /// <summary>
    /// Dane słownika systemów płacy (KPSlSysPl).
    /// </summary>
    public partial class KPSLSYSPLDataSet
    {
        /// <summary>Przygotowanie do ponownego wczytania: wiersze wszystkich tabel są usuwane.</summary>
        public void CzyszczeniePrzedWczytaniemDanych()
        {
            bool wymuszaj = this.EnforceConstraints;
            this.EnforceConstraints = false;
            this.Clear();
            this.EnforceConstraints = wymuszaj;
        }

        public partial class KPSlSysPlDataTable
        {
            public void AktualizujRekord(KPSlSysPl kpsl) { WierszeSlownika.Aktualizuj(this, kpsl); }
            public void UsunZapisSlownika(string sySlow, string kod) { WierszeSlownika.Usun(this, sySlow, kod); }
        }
    }
}
