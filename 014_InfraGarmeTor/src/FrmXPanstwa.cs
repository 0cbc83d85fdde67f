/*
 * Country dictionary list keyed by a single symbol. Loading, lookup and every edit go through the
 * controller, with this window as the parent of the edit dialogs.
 */
using System.Data;
using Infra.Bezpieczenstwo;

namespace Infra.GarmeTor
{
    /// <summary>Wykaz państw z walutą (CntrlXPanstwa).</summary>
    public class FrmXPanstwa : FrmWykazSlownika<XPanstwa>
    {
        private readonly CntrlXPanstwa cntrl;

        public FrmXPanstwa(Uprawnienia upr, CntrlXPanstwa cntrl)
            : base(upr, "Słownik państw", "XPanstwa", "SyKraj")
        {
            this.cntrl = cntrl;
            Kolumny("SyKraj|Symbol", "NaPL|Nazwa polska", "NaAng|Nazwa angielska", "Kontynent|Kontynent",
                "SyWaluty|Waluta", "CzyUE|UE", "Aktywne|Aktywne", "ISO|Kod ISO");
        }

        /// <summary>
        /// Reuses the base dataset when its type matches.
        /// </summary>
        protected override DataSet Wczytaj(DataSet ds) { return cntrl.GetData(ds as DSXPanstwa ?? new DSXPanstwa()); }
        /// <summary>
        /// A picked row is re-read through the controller by its symbol rather than built from the
        /// row.
        /// </summary>
        protected override XPanstwa DajObiekt(DataRow wiersz) { return cntrl.DajObiekt(wiersz["SyKraj"].ToString()); }
        protected override object[] Klucz(XPanstwa ent) { return new object[] { ent.CountryCode }; }
        protected override XPanstwa Dopisz() { return cntrl.Dodaj(this); }
        protected override XPanstwa Zmien(XPanstwa ent) { return cntrl.Modyfikuj(ent, this); }
        protected override void Usun(XPanstwa ent) { cntrl.Usun(ent); }
    }
}
