/*
 * Edits one Funkcje record through the EdycjaPolFrm field helpers. Both public methods set the
 * title, build the same seven fields through Pola, show the dialog with Pokaz and, only after OK,
 * copy the values into the entity with Przepisz and pass it to the controller. Dodaj checks the
 * symbol before accepting, and Modyfikuj locks the symbol and accepts without checks.
 */
using System.Windows.Forms;

namespace SyvaTia
{
    /// <summary>
    /// Dodanie lub modyfikacja funkcji; zapis idzie przez kontroler. Funkcja trafia do grupy
    /// ustawionej w Funkcje.grupa.
    /// </summary>
    public class FunkcjeFrmDM : EdycjaPolFrm
    {
        private readonly FunkcjeCntrl cntrl;

        public FunkcjeFrmDM(FunkcjeCntrl cntrl)
        {
            this.cntrl = cntrl;
        }

        private void Pola(Funkcje f)
        {
            // Field lengths 10, 35 and 60 limit typing only.
            DodajPoleTekstowe("funkcja", "Funkcja:", f.funkcja, 10);
            DodajPoleTekstowe("funkcjaNazwa", "Nazwa:", f.funkcjaNazwa, 35);
            DodajPoleTekstowe("opis", "Opis:", f.opis, 60);
            DodajPoleLogiczne("tablica", "Tablica:", f.tablica);
            DodajPoleLogiczne("parametr", "Z parametrem:", f.parametr);
            DodajPoleLogiczne("kodKreskowy", "Kod kreskowy:", f.kodKreskowy);
            // The order number is clamped to 0..9999 by DodajPoleLiczbowe.
            DodajPoleLiczbowe("lp", "Lp:", f.lp);
        }

        private void Przepisz(Funkcje f)
        {
            f.funkcja = Tekst("funkcja");
            f.funkcjaNazwa = Tekst("funkcjaNazwa");
            f.opis = Tekst("opis");
            f.tablica = Logiczne("tablica");
            f.parametr = Logiczne("parametr");
            f.kodKreskowy = Logiczne("kodKreskowy");
            f.lp = Liczba("lp");
        }

        /// <summary>Nowa funkcja; null, gdy anulowano.</summary>
        public Funkcje Dodaj(IWin32Window oknoRodzica)
        {
            Text = "Dodaj funkcję";
            Funkcje f = new Funkcje();
            Pola(f);
            // The check runs on the trimmed symbol: empty gives a message, a symbol that
            // Funkcje.CzyIstnieje reports as existing gives another, and otherwise null lets OK
            // through.
            if (!Pokaz(oknoRodzica, () => Tekst("funkcja") == "" ? "Podaj symbol funkcji."
                : Funkcje.CzyIstnieje(Tekst("funkcja")) ? "Funkcja " + Tekst("funkcja") + " już istnieje." : null))
                return null;
            // The new object gets values only after OK, so a cancelled add leaves nothing to save.
            Przepisz(f);
            cntrl.DodajInt(f);
            return f;
        }

        /// <summary>Zmiana funkcji (bez symbolu); null, gdy anulowano.</summary>
        public Funkcje Modyfikuj(Funkcje ent, IWin32Window oknoRodzica)
        {
            Text = "Modyfikuj funkcję";
            Pola(ent);
            // The symbol is disabled, so Przepisz writes back its unchanged (trimmed) value.
            Zablokuj("funkcja");
            if (!Pokaz(oknoRodzica, () => null))
                return null;
            // The caller's object is changed in place, and only after OK; a cancel leaves it
            // untouched.
            Przepisz(ent);
            cntrl.ModyfikujInt(ent);
            return ent;
        }
    }
}
