/*
 * Lists AMPolisy entries in the generic dictionary window and hands loading, adding, changing and
 * deleting to CntrlAMPolisy.
 */
using System.Data;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;

namespace Infra.Zentenor
{
    /// <summary>Słownik polis ubezpieczeniowych: wykaz słownika (CntrlAMPolisy).</summary>
    public class FrmAMPolisy : FrmAMSlownik<AMPolisy>
    {
        private readonly CntrlAMPolisy cntrl;

        /// <summary>
        /// With the single key column Numer, a passed entry is located by its numer field alone,
        /// matched by name ignoring case; a null entry leaves the list unpositioned.
        /// </summary>
        public FrmAMPolisy(CntrlAMPolisy cntrl, Uprawnienia upr, AMPolisy obiekt = null)
            : base(upr, "Słownik polis ubezpieczeniowych", "AMPolisy", obiekt, "Numer")
        {
            this.cntrl = cntrl;
        }

        protected override void GetData(DataSet ds) { cntrl.GetData(ds); }
        protected override AMPolisy DajObiekt(DataRow wiersz) { return AMPolisy.DataRow2AMPolisy(wiersz); }
        protected override AMPolisy Dopisz() { return cntrl.Dopisz(this); }
        protected override AMPolisy Zmien(AMPolisy ent) { return cntrl.Modyfikuj(this, ent); }
        protected override void Usun(AMPolisy ent) { cntrl.Usun(ent); }
    }
}
