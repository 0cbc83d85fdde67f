/*
 * Lists AMSMOd entries in the generic dictionary window and hands every data operation to
 * CntrlAMSMOd.
 */
using System.Data;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;

namespace Infra.Zentenor
{
    /// <summary>Słownik materialnie odpowiedzialnych: wykaz słownika (CntrlAMSMOd).</summary>
    public class FrmAMSMOd : FrmAMSlownik<AMSMOd>
    {
        private readonly CntrlAMSMOd cntrl;

        /// <summary>
        /// Four key columns, Rok, SyZak, SyStan and SyMOd, so a passed entry is located only when
        /// all four field values match a row.
        /// </summary>
        public FrmAMSMOd(CntrlAMSMOd cntrl, Uprawnienia upr, AMSMOd obiekt = null)
            : base(upr, "Słownik materialnie odpowiedzialnych", "AMSMOd", obiekt, "Rok", "SyZak", "SyStan", "SyMOd")
        {
            this.cntrl = cntrl;
        }

        protected override void GetData(DataSet ds) { cntrl.GetData(ds); }
        protected override AMSMOd DajObiekt(DataRow wiersz) { return AMSMOd.DataRow2AMSMOd(wiersz); }
        protected override AMSMOd Dopisz() { return cntrl.Dopisz(this); }
        protected override AMSMOd Zmien(AMSMOd ent) { return cntrl.Modyfikuj(this, ent); }
        protected override void Usun(AMSMOd ent) { cntrl.Usun(ent); }
    }
}
