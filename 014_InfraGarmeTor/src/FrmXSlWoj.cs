/*
 * Lists provinces keyed by their symbol SyWoj, with name and GUS code columns. Loading, editing
 * and deleting go through CntrlXSlWoj. A grid row becomes an entity through the controller's
 * DajObiekt by that symbol.
 */
using System.Data;
using Infra.Bezpieczenstwo;

namespace Infra.GarmeTor
{
    /// <summary>Wykaz województw (CntrlXSlWoj).</summary>
    public class FrmXSlWoj : FrmWykazSlownika<XSlWoj>
    {
        private readonly CntrlXSlWoj cntrl;

        public FrmXSlWoj(Uprawnienia upr, CntrlXSlWoj cntrl)
            : base(upr, "Słownik województw", "XSlWoj", "SyWoj")
        {
            this.cntrl = cntrl;
            Kolumny("SyWoj|Symbol", "NWojew|Nazwa województwa", "KodGus|Kod GUS");
        }

        protected override DataSet Wczytaj(DataSet ds) { return cntrl.GetData(ds as DSXSlWoj ?? new DSXSlWoj()); }
        protected override XSlWoj DajObiekt(DataRow wiersz) { return cntrl.DajObiekt(wiersz["SyWoj"].ToString()); }
        /// <summary>
        /// The single key value matches the SyWoj key column given to the base.
        /// </summary>
        protected override object[] Klucz(XSlWoj ent) { return new object[] { ent.syWoj }; }
        protected override XSlWoj Dopisz() { return cntrl.Dodaj(this); }
        protected override XSlWoj Zmien(XSlWoj ent) { return cntrl.Modyfikuj(ent, this); }
        protected override void Usun(XSlWoj ent) { cntrl.Usun(ent); }
    }
}
