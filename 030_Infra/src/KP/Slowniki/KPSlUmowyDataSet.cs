using System.Data;
using Infra.GarmeTor.XKPSlowniki;

namespace Infra.KP.Slowniki
{
    /// <summary>
    /// Dane słownika rodzajów umów (KPSlUmowy).
    /// </summary>
    public partial class KPSlUmowyDataSet
    {
        /// <summary>Przygotowanie do ponownego wczytania: wiersze wszystkich tabel są usuwane.</summary>
        public void CzyszczeniePrzedWczytaniemDanych()
        {
            bool wymuszaj = this.EnforceConstraints;
            this.EnforceConstraints = false;
            this.Clear();
            this.EnforceConstraints = wymuszaj;
        }

        public partial class KPSlUmowyDataTable
        {
            /// <summary>Wiersz zapisany pod typem umowy sprzed zmiany (typUmowyPocz) i kodem umowy otrzymuje dane umowy; bez takiego wiersza umowa jest dopisywana.</summary>
            public void AktualizujRekord(char typUmowyPocz, KPSlUmowy kpsl)
            {
                WierszeSlownika.Usun(this, typUmowyPocz.ToString(), kpsl.kod);
                WierszeSlownika.Aktualizuj(this, kpsl);
            }
            public void UsunZapisSlownika(char typUmowy, string kod) { WierszeSlownika.Usun(this, typUmowy.ToString(), kod); }
        }
    }
}
