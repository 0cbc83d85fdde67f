/*
 * Builds and shows the field dialog that adds a column or renames one. The caller must set
 * Kolumny.funkcja first, because the title reads it.
 */
using System.Windows.Forms;

namespace SyvaTia
{
    /// <summary>
    /// Dodanie kolumny (z kolejnym numerem) do tablicy Kolumny.funkcja albo zmiana jej nazwy.
    /// </summary>
    public class KolumnyFrmDM : EdycjaPolFrm
    {
        private readonly KolumnyCntrl cntrl;

        public KolumnyFrmDM(KolumnyCntrl cntrl)
        {
            this.cntrl = cntrl;
        }

        /// <summary>Nowa kolumna; null, gdy anulowano.</summary>
        public Kolumny Dodaj(IWin32Window oknoRodzica)
        {
            Text = "Dodaj kolumnę: " + Kolumny.funkcja;
            // The number comes from cntrl.DajNasNr and the field is locked, so the user can only
            // supply the name.
            Kolumny k = new Kolumny(cntrl.DajNasNr(), "");
            DodajPoleLiczbowe("kolumnaNr", "Numer:", k.kolumnaNr);
            Zablokuj("kolumnaNr");
            DodajPoleTekstowe("kolumnaNazwa", "Nazwa:", "", 35);
            // Pokaz accepts the dialog only when the validator returns null; an empty name keeps
            // it open with the message, and a cancel returns null without saving.
            if (!Pokaz(oknoRodzica, () => Tekst("kolumnaNazwa") == "" ? "Podaj nazwę kolumny." : null))
                return null;
            k.kolumnaNazwa = Tekst("kolumnaNazwa");
            cntrl.DodajInt(k);
            return k;
        }

        /// <summary>Zmiana nazwy kolumny; null, gdy anulowano.</summary>
        public Kolumny Modyfikuj(Kolumny ent, IWin32Window oknoRodzica)
        {
            Text = "Modyfikuj kolumnę: " + Kolumny.funkcja;
            DodajPoleLiczbowe("kolumnaNr", "Numer:", ent.kolumnaNr);
            Zablokuj("kolumnaNr");
            DodajPoleTekstowe("kolumnaNazwa", "Nazwa:", ent.kolumnaNazwa, 35);
            if (!Pokaz(oknoRodzica, () => Tekst("kolumnaNazwa") == "" ? "Podaj nazwę kolumny." : null))
                return null;
            // The entity is changed only after OK, so a cancelled edit leaves it untouched.
            ent.kolumnaNazwa = Tekst("kolumnaNazwa");
            cntrl.ModyfikujInt(ent);
            return ent;
        }
    }
}
