/*
 * Lists AMSZakl entries in the generic dictionary window and hands every data operation to
 * CntrlAMSZakl.
 */
using System.Data;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;

namespace Infra.Zentenor
{
    /// <summary>Słownik zakładów: wykaz słownika (CntrlAMSZakl).</summary>
    public class FrmAMSZakl : FrmAMSlownik<AMSZakl>
    {
        private readonly CntrlAMSZakl cntrl;

        /// <summary>
        /// An entry with rok 3 and syZak 12 yields the pairs Rok, "3", SyZak, "12", which the Load
        /// handler uses to move to that row.
        /// </summary>
        public FrmAMSZakl(CntrlAMSZakl cntrl, Uprawnienia upr, AMSZakl obiekt = null)
            : base(upr, "Słownik zakładów", "AMSZakl", obiekt, "Rok", "SyZak")
        {
            this.cntrl = cntrl;
        }

        protected override void GetData(DataSet ds) { cntrl.GetData(ds); }
        protected override AMSZakl DajObiekt(DataRow wiersz) { return AMSZakl.DataRow2AMSZakl(wiersz); }
        protected override AMSZakl Dopisz() { return cntrl.Dopisz(this); }
        protected override AMSZakl Zmien(AMSZakl ent) { return cntrl.Modyfikuj(this, ent); }
        protected override void Usun(AMSZakl ent) { cntrl.Usun(ent); }
    }
}
