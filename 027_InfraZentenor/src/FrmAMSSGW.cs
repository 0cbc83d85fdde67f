/*
 * Lists AMSSGW entries in the generic dictionary window, keyed by Rok and SyGoWy, and hands every
 * data operation to CntrlAMSSGW.
 */
using System.Data;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;

namespace Infra.Zentenor
{
    /// <summary>Słownik sposobów gospodarczego wykorzystania: wykaz słownika (CntrlAMSSGW).</summary>
    public class FrmAMSSGW : FrmAMSlownik<AMSSGW>
    {
        private readonly CntrlAMSSGW cntrl;

        public FrmAMSSGW(CntrlAMSSGW cntrl, Uprawnienia upr, AMSSGW obiekt = null)
            : base(upr, "Słownik sposobów gospodarczego wykorzystania", "AMSSGW", obiekt, "Rok", "SyGoWy")
        {
            this.cntrl = cntrl;
        }

        protected override void GetData(DataSet ds) { cntrl.GetData(ds); }
        protected override AMSSGW DajObiekt(DataRow wiersz) { return AMSSGW.DataRow2AMSSGW(wiersz); }
        protected override AMSSGW Dopisz() { return cntrl.Dopisz(this); }
        protected override AMSSGW Zmien(AMSSGW ent) { return cntrl.Modyfikuj(this, ent); }
        /// <summary>
        /// Deletion is left wholly to the controller with the entity built from the chosen row.
        /// </summary>
        protected override void Usun(AMSSGW ent) { cntrl.Usun(ent); }
    }
}
