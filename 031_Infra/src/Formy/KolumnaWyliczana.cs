namespace Infra.Formy
{
    /// <summary>
    /// Kolumna raportu wyliczana dla każdego wiersza: nazwa pola danych albo wyrażenie raportu,
    /// także poprzedzone "=" (np. "=Sum([Kwota])", "A - B", "\"Razem \" &amp; Opis"). Klasa pochodna może wypełniać wartość sama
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
            else if (System.Text.RegularExpressions.Regex.IsMatch(w, @"^\w[\w ]*$")) w = "[" + w + "]";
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
