using System.Data;
using Infra.GarmeTor.XKPSlowniki;

namespace Infra.KP.Slowniki
{
    /// <summary>
    /// Dane słownika miejsc wypłaty (KPSlMWyp).
    /// </summary>
    public partial class KPSLMWYPDataSet
    {
        /// <summary>Przygotowanie do ponownego wczytania: wiersze wszystkich tabel są usuwane.</summary>
        public void CzyszczeniePrzedWczytaniemDanych()
        {
            bool wymuszaj = this.EnforceConstraints;
            this.EnforceConstraints = false;
            this.Clear();
            this.EnforceConstraints = wymuszaj;
        }

        public partial class KPSlMWypDataTable
        {
            public void AktualizujRekord(KPSlMWyp kpsl) { WierszeSlownika.Aktualizuj(this, kpsl); }
            public void UsunZapisSlownika(string nrMWyp) { WierszeSlownika.Usun(this, nrMWyp); }
        }
    }
}
