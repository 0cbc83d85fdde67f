using Infra.Formy;

namespace Infra.KP.PrzetwarzanieSeryjne.Widok
{
    /// <summary>
    /// Okno postępu seryjnego drukowania dokumentów do umów: wykonuje Logika (tworzenie lub drukowanie dokumentów
    /// kolejnych wierszy), pokazuje, ile dokumentów wydrukowano, i pozwala przerwać przed następnym dokumentem.
    /// </summary>
    public class FrmDrukowanieDokumentowPostep : RaportPostepuDialog
    {
        public FrmDrukowanieDokumentowPostep()
        {
            Text = "Drukowanie dokumentów";
            InformacjaPoczatkowa = "Przygotowywanie dokumentów...";
            InformacjaFormat = "Wydrukowano dokumentów: {1} z {2}";
            MoznaAnulowac = true;
        }
    }
}
