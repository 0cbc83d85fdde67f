/*
 * Lists AMRodzDz entries in the generic dictionary window, keyed by Rok and SyRoDz, and hands
 * every data operation to CntrlAMRodzDz.
 */
using System.Data;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;

namespace Infra.Zentenor
{
    /// <summary>Słownik rodzajów działalności: wykaz słownika (CntrlAMRodzDz).</summary>
    public class FrmAMRodzDz : FrmAMSlownik<AMRodzDz>
    {
        private readonly CntrlAMRodzDz cntrl;

        public FrmAMRodzDz(CntrlAMRodzDz cntrl, Uprawnienia upr, AMRodzDz obiekt = null)
            : base(upr, "Słownik rodzajów działalności", "AMRodzDz", obiekt, "Rok", "SyRoDz")
        {
            this.cntrl = cntrl;
        }

        protected override void GetData(DataSet ds) { cntrl.GetData(ds); }
        protected override AMRodzDz DajObiekt(DataRow wiersz) { return AMRodzDz.DataRow2AMRodzDz(wiersz); }
        /// <summary>
        /// Adding and changing pass this window to the controller together with the entity; the
        /// controller's result is what the base receives.
        /// </summary>
        protected override AMRodzDz Dopisz() { return cntrl.Dopisz(this); }
        protected override AMRodzDz Zmien(AMRodzDz ent) { return cntrl.Modyfikuj(this, ent); }
        protected override void Usun(AMRodzDz ent) { cntrl.Usun(ent); }
    }
}
