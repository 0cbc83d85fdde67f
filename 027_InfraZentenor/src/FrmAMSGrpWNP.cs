/*
 * Lists AMSGrpWNP entries in the generic dictionary window, keyed by Rok and SyGrWNP, and hands
 * every data operation to CntrlAMSGrpWNP.
 */
using System.Data;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;

namespace Infra.Zentenor
{
    /// <summary>Słownik grup WNP: wykaz słownika (CntrlAMSGrpWNP).</summary>
    public class FrmAMSGrpWNP : FrmAMSlownik<AMSGrpWNP>
    {
        /// <summary>
        /// Every add, change, delete and reload goes through this controller, so it must not be
        /// null when those actions run.
        /// </summary>
        private readonly CntrlAMSGrpWNP cntrl;

        public FrmAMSGrpWNP(CntrlAMSGrpWNP cntrl, Uprawnienia upr, AMSGrpWNP obiekt = null)
            : base(upr, "Słownik grup WNP", "AMSGrpWNP", obiekt, "Rok", "SyGrWNP")
        {
            this.cntrl = cntrl;
        }

        protected override void GetData(DataSet ds) { cntrl.GetData(ds); }
        protected override AMSGrpWNP DajObiekt(DataRow wiersz) { return AMSGrpWNP.DataRow2AMSGrpWNP(wiersz); }
        protected override AMSGrpWNP Dopisz() { return cntrl.Dopisz(this); }
        protected override AMSGrpWNP Zmien(AMSGrpWNP ent) { return cntrl.Modyfikuj(this, ent); }
        protected override void Usun(AMSGrpWNP ent) { cntrl.Usun(ent); }
    }
}
