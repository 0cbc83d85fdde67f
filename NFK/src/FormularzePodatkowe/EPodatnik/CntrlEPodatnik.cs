using System;
using System.Windows.Forms;
using Infra.NFK.FormularzePodatkowe.Katalog;

namespace Infra.NFK.FormularzePodatkowe.EPodatnik
{
    /// <summary>
    /// Klient usługi e-Podatnik (wysyłka formularzy, np. tytułów e-TW1, i okno edycji wysłanego dokumentu).
    /// Usługa jest serwerem zewnętrznym, którego tu nie ma i którego protokołu żaden plik nie opisuje:
    /// oba wywołania kończą się wyjątkiem, który wywołujący pokazują użytkownikowi.
    /// </summary>
    public class CntrlEPodatnik
    {
        public int? PrzekazFormularzDoEPodatnikaOtworzOknoGlowne(WynikKonstrukcjiFormularza formularz, IWin32Window owner)
        {
            throw new InvalidOperationException("Brak połączenia z e-Podatnikiem: formularz " + formularz.Nazwa + " nie został przekazany.");
        }

        public void PokazOknoEdycjiDokumentu(string rodzaj, int idDokumentu, IWin32Window owner)
        {
            throw new InvalidOperationException("Brak połączenia z e-Podatnikiem: nie można otworzyć dokumentu " + rodzaj + " " + idDokumentu + ".");
        }
    }
}
