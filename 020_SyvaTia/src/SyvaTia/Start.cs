using System.IO;
using System.Windows.Forms;
using Infra.Bazy;

namespace SyvaTia
{
    /// <summary>
    /// Przygotowanie SyvaTia do pracy i wybór wzorca.
    /// </summary>
    public static class Start
    {
        /// <summary>
        /// Łączy wszystkie klasy SyvaTia z bazą dokumentów o podanym ciągu połączenia, ustawia
        /// katalog roboczy wzorców (katalog tymczasowy) i katalog programu, w którym RSADecryptor
        /// szuka klucza.
        /// </summary>
        public static void UstawSrodowisko(string polaczenie, string katalogProgramu)
        {
            DostepBd baza = FabrykaDostepu.DajDostepBd(polaczenie);
            Wzorce.SetBaza(baza);
            Dokumenty.SetBaza(baza);
            Funkcje.SetBaza(baza);
            Kolumny.SetBaza(baza);
            Kategorie.SetBaza(baza);
            Typy.SetBaza(baza);
            Grupy.SetBaza(baza);
            TypyGrupy.SetBaza(baza);
            Wzorce.KatalogRoboczy = Path.GetTempPath();
            RSADecryptor.RSADefPath(katalogProgramu);
        }

        /// <summary>
        /// Pokazuje wzorce kategorii i typu do wyboru; zwraca symbol wybranego albo null.
        /// </summary>
        public static string WybierzWzorzec(string kategoria, string typ, IWin32Window oknoRodzica)
        {
            Wzorce.SetKategoria(kategoria);
            Wzorce.SetTyp(typ);
            return new WzorceCntrl().Szukaj(oknoRodzica);
        }
    }
}
