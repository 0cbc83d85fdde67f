/*
 * Shows the media-type dictionary in a grid keyed by SyMedia, with symbol and name columns. Each
 * grid action delegates to CntrlXSlMedia: loading fills a DSXSlMedia, a row becomes an entity by
 * its symbol, and the add and change dialogs are owned by this form.
 */
using System.Data;
using Infra.Bezpieczenstwo;

namespace Infra.GarmeTor
{
    /// <summary>Wykaz rodzajów mediów (CntrlXSlMedia).</summary>
    public class FrmXSlMedia : FrmWykazSlownika<XSlMedia>
    {
        private readonly CntrlXSlMedia cntrl;

        public FrmXSlMedia(Uprawnienia upr, CntrlXSlMedia cntrl)
            : base(upr, "Słownik mediów", "XSlMedia", "SyMedia")
        {
            this.cntrl = cntrl;
            Kolumny("SyMedia|Symbol", "NaMedia|Nazwa");
        }

        protected override DataSet Wczytaj(DataSet ds) { return cntrl.GetData(ds as DSXSlMedia ?? new DSXSlMedia()); }
        protected override XSlMedia DajObiekt(DataRow wiersz) { return XSlMedia.DajObiekt(wiersz["SyMedia"].ToString()); }
        /// <summary>
        /// The one-element key matches the single key column SyMedia given to the base.
        /// </summary>
        protected override object[] Klucz(XSlMedia ent) { return new object[] { ent.syMedia }; }
        protected override XSlMedia Dopisz() { return cntrl.Dodaj(this); }
        protected override XSlMedia Zmien(XSlMedia ent) { return cntrl.Modify(ent, this); }
        protected override void Usun(XSlMedia ent) { cntrl.Usun(ent); }
    }
}
