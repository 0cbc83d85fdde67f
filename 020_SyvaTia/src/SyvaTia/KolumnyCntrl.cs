/*
 * Sits between the dictionary forms and the Kolumny entity: it opens KolumnyFrm for browsing,
 * table editing and searching, opens KolumnyFrmDM for the add and modify dialogs, and forwards
 * saves, deletes and data loads to Kolumny, passing itself to each form it creates.
 */
using System.Windows.Forms;

namespace SyvaTia
{
    public class KolumnyCntrl
    {
        public void PokazSlownik(IWin32Window oknoRodzica)
        {
            PokazSlownik(true, oknoRodzica);
        }

        public void PokazSlownik(bool modal, IWin32Window oknoRodzica)
        {
            KolumnyFrm obj = new KolumnyFrm(this);
            // A modal form is disposed once ShowDialog returns, even after an exception; a
            // modeless form is not disposed here.
            if (modal) { try { obj.ShowDialog(oknoRodzica); } finally { obj.Dispose(); } } else obj.Show(oknoRodzica);
        }

        public void EdytujTabele(bool modal, string grupa, string funkcja, IWin32Window oknoRodzica)
        {
            KolumnyFrm obj = new KolumnyFrm(this);
            obj.EdytujTabele(modal, grupa, funkcja, oknoRodzica);
        }

        public Kolumny Szukaj(IWin32Window oknoRodzica)
        {
            KolumnyFrm obj = new KolumnyFrm(this);
            return obj.Szukaj(oknoRodzica);
        }

        internal Kolumny Dodaj(IWin32Window oknoRodzica)
        {
            KolumnyFrmDM f = new KolumnyFrmDM(this);
            return f.Dodaj(oknoRodzica);
        }

        internal Kolumny Modyfikuj(Kolumny ent, IWin32Window oknoRodzica)
        {
            KolumnyFrmDM f = new KolumnyFrmDM(this);
            return f.Modyfikuj(ent, oknoRodzica);
        }

        internal void DodajInt(Kolumny ent)
        {
            ent.Dopisz();
        }

        internal void ModyfikujInt(Kolumny ent)
        {
            ent.Modyfikuj();
        }

        internal void Usun(Kolumny ent)
        {
            ent.Usun();
        }

        internal DSKolumny GetData(DSKolumny ds)
        {
            // Clears the table first so reloaded rows are not mixed with rows from an earlier
            // fill.
            ds.Kolumny.Clear();
            Kolumny.DajWszystko(ds);
            return ds;
        }

        internal int DajNasNr()
        {
            // Counts rows for the static Kolumny.funkcja, so that field must name the function
            // being edited before this is called.
            return Kolumny.DajNastepnyNrKolumny();
        }
        public System.Data.DataSet GetDataSortFunkcjaKolumnaNr(System.Data.DataSet ds)
        {
            System.Data.DataTable t = ds.Tables["Kolumny"];
            if (t != null) t.Clear();
            Kolumny.DajWszystkoSortFunkcjaKolumnaNr(ds);
            return ds;
        }
    }
}
