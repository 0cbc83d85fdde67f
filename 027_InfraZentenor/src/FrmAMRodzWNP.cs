/*
 * Lists AMRodzWNP entries in the generic dictionary window, keyed by Rok and SyRodzWNP, and hands
 * every data operation to CntrlAMRodzWNP.
 */
using System.Data;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;

namespace Infra.Zentenor
{
    /// <summary>Słownik rodzajów WNP: wykaz słownika (CntrlAMRodzWNP).</summary>
    public class FrmAMRodzWNP : FrmAMSlownik<AMRodzWNP>
    {
        private readonly CntrlAMRodzWNP cntrl;

        public FrmAMRodzWNP(CntrlAMRodzWNP cntrl, Uprawnienia upr, AMRodzWNP obiekt = null)
            : base(upr, "Słownik rodzajów WNP", "AMRodzWNP", obiekt, "Rok", "SyRodzWNP")
        {
            this.cntrl = cntrl;
        }

        protected override void GetData(DataSet ds) { cntrl.GetData(ds); }
        /// <summary>
        /// Turns a list row into an entity with DataRow2AMRodzWNP, so the row must carry the
        /// columns that method reads.
        /// </summary>
        protected override AMRodzWNP DajObiekt(DataRow wiersz) { return AMRodzWNP.DataRow2AMRodzWNP(wiersz); }
        protected override AMRodzWNP Dopisz() { return cntrl.Dopisz(this); }
        protected override AMRodzWNP Zmien(AMRodzWNP ent) { return cntrl.Modyfikuj(this, ent); }
        protected override void Usun(AMRodzWNP ent) { cntrl.Usun(ent); }
    }
}
