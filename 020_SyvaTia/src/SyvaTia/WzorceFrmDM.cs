/*
 * Builds the field dialog for adding, copying or modifying a template and shows it through Pokaz.
 * Its validator must return null before the dialog can be accepted. The new or changed Wzorce then
 * goes to WzorceCntrl. New and copied templates must have a symbol that does not exist yet. A new
 * template may carry a document file from disk, and a copy takes over the old template's document.
 */
using System.IO;
using System.Windows.Forms;

namespace SyvaTia
{
    /// <summary>
    /// Dodanie (z dokumentem wybranym z dysku albo bez), skopiowanie lub modyfikacja wzorca bieżącej
    /// kategorii i typu.
    /// </summary>
    public class WzorceFrmDM : EdycjaPolFrm
    {
        private readonly WzorceCntrl cntrl;

        public WzorceFrmDM(WzorceCntrl cntrl)
        {
            this.cntrl = cntrl;
        }

        /// <summary>
        /// Returns the first failing rule as a message, or null: the symbol must be filled, and for
        /// a new template it must be unused and any given file path must exist.
        /// </summary>
        private string Sprawdz(bool nowy)
        {
            if (Tekst("symbol") == "")
                return "Podaj symbol wzorca.";
            if (nowy && Wzorce.CzyIstnieje(Tekst("symbol")))
                return "Wzorzec " + Tekst("symbol") + " już istnieje.";
            // An empty file path passes, so a template may be added without a document.
            if (nowy && Tekst("plik") != "" && !File.Exists(Tekst("plik")))
                return "Nie ma pliku " + Tekst("plik") + ".";
            return null;
        }

        /// <summary>Nowy wzorzec; null, gdy anulowano.</summary>
        public Wzorce Dodaj(IWin32Window oknoRodzica)
        {
            Text = "Dodaj wzorzec";
            DodajPoleTekstowe("symbol", "Symbol:", "", 10);
            DodajPoleTekstowe("opis", "Opis:", "", 60);
            DodajPoleLiczbowe("lp", "Lp:", 0);
            // The 260 limit matches the classic Windows path length.
            DodajPoleTekstowe("plik", "Dokument (plik):", "", 260);
            if (!Pokaz(oknoRodzica, () => Sprawdz(true)))
                return null;
            Wzorce w = new Wzorce(Tekst("symbol"), Tekst("opis"), Liczba("lp"));
            // Called with an empty string when no file was given.
            w.SetDokument(Tekst("plik"));
            cntrl.DodajInt(w);
            return w;
        }

        /// <summary>Kopia wzorca (z dokumentem) pod nowym symbolem; null, gdy anulowano.</summary>
        public Wzorce Kopiuj(Wzorce entOld, IWin32Window oknoRodzica)
        {
            Text = "Kopiuj wzorzec " + entOld.symbol;
            DodajPoleTekstowe("symbol", "Nowy symbol:", "", 10);
            DodajPoleTekstowe("opis", "Opis:", entOld.opis, 60);
            DodajPoleLiczbowe("lp", "Lp:", entOld.lp);
            // Same symbol rules as a new template, but with no file field, since the document is
            // taken from the source template.
            if (!Pokaz(oknoRodzica, () => Tekst("symbol") == "" ? "Podaj symbol wzorca."
                : Wzorce.CzyIstnieje(Tekst("symbol")) ? "Wzorzec " + Tekst("symbol") + " już istnieje." : null))
                return null;
            Wzorce w = new Wzorce(Tekst("symbol"), Tekst("opis"), Liczba("lp"));
            // Fetches the old template's document as a file path; the file is deleted only after
            // SetDokument has received it, and only when a non-empty path was returned.
            string kopia = Wzorce.DajDokument(entOld.symbol, true);
            w.SetDokument(kopia);
            if (kopia.Length > 0)
                File.Delete(kopia);
            cntrl.DodajInt(w);
            return w;
        }

        /// <summary>Zmiana opisu i lp wzorca; null, gdy anulowano.</summary>
        public Wzorce Modyfikuj(Wzorce ent, IWin32Window oknoRodzica)
        {
            Text = "Modyfikuj wzorzec";
            DodajPoleTekstowe("symbol", "Symbol:", ent.symbol, 10);
            // The symbol is shown but locked, so only the description and lp can change.
            Zablokuj("symbol");
            DodajPoleTekstowe("opis", "Opis:", ent.opis, 60);
            DodajPoleLiczbowe("lp", "Lp:", ent.lp);
            // The validator always passes, so any description and lp are accepted.
            if (!Pokaz(oknoRodzica, () => null))
                return null;
            ent.opis = Tekst("opis");
            ent.lp = Liczba("lp");
            cntrl.ModyfikujInt(ent);
            return ent;
        }
    }
}
