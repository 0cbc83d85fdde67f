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
    }
}
