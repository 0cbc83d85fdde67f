using System;
using System.Windows.Forms;
using Infra.NFK.FormularzePodatkowe.Katalog;

namespace Infra.NFK.FormularzePodatkowe.EPodatnik
{
    /// <summary>
    /// Klient programu e-Podatnik (wysyłka formularzy, np. tytułów e-TW1, i okno edycji przekazanego dokumentu).
    /// e-Podatnik jest programem zewnętrznym; tu zastępuje go stubs/EPodatnik (rejestr dokumentów w katalogu).
    /// </summary>
    public class CntrlEPodatnik
    {
        /// <summary>Przekazuje zbudowany formularz do e-Podatnika; zwraca numer, pod którym go przyjął.</summary>
        public int? PrzekazFormularzDoEPodatnikaOtworzOknoGlowne(WynikKonstrukcjiFormularza formularz, IWin32Window owner)
        {
            if (!formularz.CzyUtworzono || formularz.FormularzXML == null)
                throw new InvalidOperationException("Formularz " + formularz.Nazwa + " nie został utworzony.");
            return global::EPodatnik.Rejestr.Przyjmij(formularz.FormularzXML);
        }

        /// <summary>Otwiera w e-Podatniku okno edycji dokumentu danego rodzaju o danym numerze.</summary>
        public void PokazOknoEdycjiDokumentu(string rodzaj, int idDokumentu, IWin32Window owner)
        {
            global::EPodatnik.Rejestr.Edytuj(rodzaj, idDokumentu, owner);
        }
    }
}
