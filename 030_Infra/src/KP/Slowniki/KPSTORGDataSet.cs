using System.Data;
using Infra.GarmeTor.XKPSlowniki;

namespace Infra.KP.Slowniki
{
    /// <summary>
    /// Dane słowników struktury organizacyjnej: komórki organizacyjne (KPSlKOrg) i szczeble produkcyjne (KPSlStPr).
    /// </summary>
    public partial class KPSTORGDataSet
    {
        /// <summary>Przygotowanie do ponownego wczytania: wiersze wszystkich tabel są usuwane.</summary>
        public void CzyszczeniePrzedWczytaniemDanych()
        {
            bool wymuszaj = this.EnforceConstraints;
            this.EnforceConstraints = false;
            this.Clear();
            this.EnforceConstraints = wymuszaj;
        }

        public partial class KPSlKOrgDataTable
        {
            public void AktualizujRekord(KPSlKOrg kpsl) { WierszeSlownika.Aktualizuj(this, kpsl); }
            public void UsunZapisSlownika(string sySlow, string kod) { WierszeSlownika.Usun(this, sySlow, kod); }
        }

        public partial class KPSlStPrDataTable
        {
            public void AktualizujRekord(KPSlStPr kpsl) { WierszeSlownika.Aktualizuj(this, kpsl); }
            public void UsunZapisSlownika(string sySlow, string kod) { WierszeSlownika.Usun(this, sySlow, kod); }
        }
    }
}
