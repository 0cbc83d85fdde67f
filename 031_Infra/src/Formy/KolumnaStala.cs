namespace Infra.Formy
{
    /// <summary>Kolumna raportu o stałym tekście (np. nagłówek, numer kolumny, podpis sumy).</summary>
    public class KolumnaStala : KolumnaRaportu
    {
        public KolumnaStala(string nazwa, string tekst)
            : base(nazwa)
        {
            poleWartosci.Text = tekst ?? "";
            poleWartosci.Calculated = false;
        }

        /// <summary>Tekst kolumny.</summary>
        public string Tresc
        {
            get { return poleWartosci.Text; }
            set { poleWartosci.Text = value ?? ""; }
        }
    }
}
