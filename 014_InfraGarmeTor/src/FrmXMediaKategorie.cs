/*
 * Lists media categories keyed by KategoriaM, and CntrlXMediaKategorie handles loading, adding,
 * changing and deleting, getting this form for its dialogs. DajObiekt passes the whole grid row to
 * XMediaKategorie.DataRow2XMediaKategorie rather than looking the entry up by key.
 */
using System.Data;
using Infra.Bezpieczenstwo;

namespace Infra.GarmeTor
{
    /// <summary>Wykaz kategorii mediów (CntrlXMediaKategorie).</summary>
    public class FrmXMediaKategorie : FrmWykazSlownika<XMediaKategorie>
    {
        private readonly CntrlXMediaKategorie cntrl;

        public FrmXMediaKategorie(Uprawnienia upr, CntrlXMediaKategorie cntrl)
            : base(upr, "Kategorie mediów", "XMediaKategorie", "KategoriaM")
        {
            this.cntrl = cntrl;
            Kolumny("KategoriaM|Kategoria", "Opis|Opis");
        }

        protected override DataSet Wczytaj(DataSet ds)
        {
            // The given data set is reused only when it is already a DSXMediaKategorie, and that
            // set itself is returned after filling.
            DSXMediaKategorie dane = ds as DSXMediaKategorie ?? new DSXMediaKategorie();
            cntrl.GetData(dane);
            return dane;
        }

        protected override XMediaKategorie DajObiekt(DataRow wiersz) { return XMediaKategorie.DataRow2XMediaKategorie(wiersz); }
        /// <summary>
        /// The single value matches the one key column, KategoriaM.
        /// </summary>
        protected override object[] Klucz(XMediaKategorie ent) { return new object[] { ent.kategoriaM }; }
        protected override XMediaKategorie Dopisz() { return cntrl.Dopisz(this); }
        protected override XMediaKategorie Zmien(XMediaKategorie ent) { return cntrl.Modyfikuj(ent, this); }
        protected override void Usun(XMediaKategorie ent) { cntrl.Usun(ent); }
    }
}
