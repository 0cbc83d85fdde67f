using System.Data;
using Infra.GarmeTor.XKPSlowniki;

namespace Infra.KP.Slowniki
{
    /// <summary>
    /// Dane słownika sposobów rozwiązania umów (KPSlZUmowy).
    /// </summary>
    public partial class KPSLZUMOWYDataSet
    {
        /// <summary>Przygotowanie do ponownego wczytania: wiersze wszystkich tabel są usuwane.</summary>
        public void CzyszczeniePrzedWczytaniemDanych()
        {
            bool wymuszaj = this.EnforceConstraints;
            this.EnforceConstraints = false;
            this.Clear();
            this.EnforceConstraints = wymuszaj;
        }

        public partial class KPSlZUmowyDataTable
        {
            public void AktualizujRekord(KPSlZUmowy kpsl) { WierszeSlownika.Aktualizuj(this, kpsl); }
            public void UsunZapisSlownika(string typUmowy, string kod, System.DateTime dataZmUstawy) { WierszeSlownika.Usun(this, typUmowy, kod, dataZmUstawy); }
        }
    }
}
