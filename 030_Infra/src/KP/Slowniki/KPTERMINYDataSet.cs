using System.Data;
using Infra.GarmeTor.XKPSlowniki;

namespace Infra.KP.Slowniki
{
    /// <summary>
    /// Dane terminów kadrowo-płacowych (KPTerminy): rodzaj terminu i dzień.
    /// </summary>
    public partial class KPTERMINYDataSet
    {
        /// <summary>Przygotowanie do ponownego wczytania: wiersze wszystkich tabel są usuwane.</summary>
        public void CzyszczeniePrzedWczytaniemDanych()
        {
            bool wymuszaj = this.EnforceConstraints;
            this.EnforceConstraints = false;
            this.Clear();
            this.EnforceConstraints = wymuszaj;
        }

        public partial class KPTerminyDataTable
        {
            public void AktualizujRekord(KPTerminy kpsl) { WierszeSlownika.Aktualizuj(this, kpsl); }
            public void UsunZapisSlownika(string akcjaTermin, int termin) { WierszeSlownika.Usun(this, akcjaTermin, termin); }
        }
    }
}
