namespace Infra.Formy
{
    /// <summary>
    /// Kolumna raportu wyliczana dla każdego wiersza: nazwa pola danych albo wyrażenie raportu
    /// poprzedzone "=" (np. "=Sum([Kwota])"). Klasa pochodna może wypełniać wartość sama
    /// (WypelnijWartosc) po wyłączeniu poleWartosci.Calculated.
    /// </summary>
    public class KolumnaWyliczana : KolumnaRaportu
    {
        private readonly string tresc;

        public KolumnaWyliczana(string nazwa, string wyrazenie)
            : base(nazwa)
        {
            tresc = wyrazenie ?? "";
            string w = tresc;
            if (w.StartsWith("=")) w = w.Substring(1);
            else if (w.Length > 0 && !w.StartsWith("[")) w = "[" + w + "]";
            poleWartosci.Text = w;
            poleWartosci.Calculated = true;
        }

        /// <summary>Nazwa pola danych albo wyrażenie, jak podane przy tworzeniu.</summary>
        public override string TrescKolumny
        {
            get { return tresc; }
        }
    }
}
