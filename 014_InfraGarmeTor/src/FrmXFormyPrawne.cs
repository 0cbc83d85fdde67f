/*
 * Lists legal forms keyed by SyFormyPraw, and CntrlXFormyPrawne does all loading, adding, changing
 * and deleting. DajObiekt looks a grid row's entity up by its symbol, and Klucz returns that same
 * symbol, so an entity and its row correspond.
 */
using System.Data;
using Infra.Bezpieczenstwo;

namespace Infra.GarmeTor
{
    /// <summary>Wykaz form prawnych w kolejności prezentacji (CntrlXFormyPrawne).</summary>
    public class FrmXFormyPrawne : FrmWykazSlownika<XFormyPrawne>
    {
        private readonly CntrlXFormyPrawne cntrl;

        public FrmXFormyPrawne(Uprawnienia upr, CntrlXFormyPrawne cntrl)
            : base(upr, "Słownik form prawnych", "XFormyPrawne", "SyFormyPraw")
        {
            this.cntrl = cntrl;
            Kolumny("SyFormyPraw|Symbol", "Nazwa|Nazwa", "NrKol|Lp", "OsobaPrawna|Osoba prawna");
        }

        protected override DataSet Wczytaj(DataSet ds)
        {
            // A null DataSet is replaced by an empty one. The form receives whatever DataSet the
            // controller returns, not necessarily the one passed in.
            return cntrl.GetData(ds ?? new DataSet());
        }

        protected override XFormyPrawne DajObiekt(DataRow wiersz) { return XFormyPrawne.DajXFormyPrawne(wiersz["SyFormyPraw"].ToString()); }
        protected override object[] Klucz(XFormyPrawne ent) { return new object[] { ent.syFormyPraw }; }
        protected override XFormyPrawne Dopisz() { return cntrl.Dodaj(this); }
        protected override XFormyPrawne Zmien(XFormyPrawne ent) { return cntrl.Modyfikuj(ent, this); }
        protected override void Usun(XFormyPrawne ent) { cntrl.Usun(ent); }
    }
}
