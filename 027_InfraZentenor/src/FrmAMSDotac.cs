/*
 * Lists AMSDotac entries in the generic dictionary window, keyed by Rok and SyDotac, and hands
 * every data operation to CntrlAMSDotac.
 */
using System.Data;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;

namespace Infra.Zentenor
{
    /// <summary>Słownik dofinansowań: wykaz słownika (CntrlAMSDotac).</summary>
    public class FrmAMSDotac : FrmAMSlownik<AMSDotac>
    {
        private readonly CntrlAMSDotac cntrl;

        public FrmAMSDotac(CntrlAMSDotac cntrl, Uprawnienia upr, AMSDotac obiekt = null)
            : base(upr, "Słownik dofinansowań", "AMSDotac", obiekt, "Rok", "SyDotac")
        {
            this.cntrl = cntrl;
        }

        /// <summary>
        /// Wczytaj passes a new empty DataSet here, so earlier data never stays mixed with the
        /// reloaded rows.
        /// </summary>
        protected override void GetData(DataSet ds) { cntrl.GetData(ds); }
        protected override AMSDotac DajObiekt(DataRow wiersz) { return AMSDotac.DataRow2AMSDotac(wiersz); }
        protected override AMSDotac Dopisz() { return cntrl.Dopisz(this); }
        protected override AMSDotac Zmien(AMSDotac ent) { return cntrl.Modyfikuj(this, ent); }
        protected override void Usun(AMSDotac ent) { cntrl.Usun(ent); }
    }
}
