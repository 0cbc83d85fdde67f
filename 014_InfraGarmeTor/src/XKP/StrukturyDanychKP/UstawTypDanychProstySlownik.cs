using Infra.Formy;

namespace Infra.GarmeTor.XKP.StrukturyDanychKP
{
    /// <summary>
    /// Metody służące do ustawiania typu danych prostych słowników 
    /// </summary>
    public static class UstawTypDanychProstySlownik
    {
        /// <summary>
        /// Ustawienie bez przypisania do klasy
        /// </summary>
        /// <param name="control"></param>
        public static void UstawPusty(ProstySlownikKontrolka control)
        {
            // Nulls in both fields detach the control from any domain class.
            control.KlasaDziedzinowa = null;
            control.PlikDLL = null;
        }

        /// <summary>
        /// Ustawia typ danych do obsługi tabeli XSlSkpl
        /// </summary>
        /// <param name="control"></param>
        public static void UstawXSlSkPl(ProstySlownikKontrolka control)
        {
            // The class name and the DLL name are used together; changing either one alone leaves
            // the control pointing at a class it cannot load.
            control.KlasaDziedzinowa = "Infra.GarmeTor.XSlSkPl";
            control.PlikDLL = "garmetor.dll";
        }
    }
}
