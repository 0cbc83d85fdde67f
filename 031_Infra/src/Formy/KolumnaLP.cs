using System.Globalization;

namespace Infra.Formy
{
    /// <summary>
    /// Kolumna liczby porządkowej: w każdym wierszu numer drukowanego wiersza danych menedżera
    /// licznika (1, 2, 3...), a nie wartość z danych.
    /// </summary>
    public class KolumnaLP : KolumnaRaportu
    {
        private readonly MenedzerKolumnRaportu menedzerLicznika;

        /// <param name="nazwa">Nazwa pola kolumny.</param>
        /// <param name="menedzerLicznika">Menedżer, którego bieżący wiersz wyznacza numer.</param>
        public KolumnaLP(string nazwa, MenedzerKolumnRaportu menedzerLicznika)
            : base(nazwa)
        {
            this.menedzerLicznika = menedzerLicznika;
            poleWartosci.Calculated = false;
            poleWartosci.Text = "";
        }

        /// <summary>Numer porządkowy liczony jest zawsze, także gdy resztę kolumn wypełnia kod formy.</summary>
        internal override bool WypelniaSieSama
        {
            get { return true; }
        }

        public override void WypelnijWartosc(object zrodloDanych)
        {
            MenedzerKolumnRaportu m = menedzerLicznika ?? Menedzer;
            poleWartosci.Text = m == null ? "" : (m.BiezacyIndexWiersza + 1).ToString(CultureInfo.InvariantCulture);
        }
    }
}
