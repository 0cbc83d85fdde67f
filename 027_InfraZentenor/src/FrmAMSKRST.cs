/*
 * Lists AMSKRST entries in the generic dictionary window and hands every data operation to
 * CntrlAMSKRST.
 */
using System.Data;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;

namespace Infra.Zentenor
{
    /// <summary>Klasyfikacja Środków Trwałych: wykaz słownika (CntrlAMSKRST).</summary>
    public class FrmAMSKRST : FrmAMSlownik<AMSKRST>
    {
        private readonly CntrlAMSKRST cntrl;

        /// <summary>
        /// The key column KRST maps to the field kRST, since only the first letter is lowered; if T
        /// had no such field, that key part would become an empty string when positioning.
        /// </summary>
        public FrmAMSKRST(CntrlAMSKRST cntrl, Uprawnienia upr, AMSKRST obiekt = null)
            : base(upr, "Klasyfikacja Środków Trwałych", "AMSKRST", obiekt, "Rok", "KRST")
        {
            this.cntrl = cntrl;
        }

        protected override void GetData(DataSet ds) { cntrl.GetData(ds); }
        protected override AMSKRST DajObiekt(DataRow wiersz) { return AMSKRST.DataRow2AMSKRST(wiersz); }
        protected override AMSKRST Dopisz() { return cntrl.Dopisz(this); }
        protected override AMSKRST Zmien(AMSKRST ent) { return cntrl.Modyfikuj(this, ent); }
        protected override void Usun(AMSKRST ent) { cntrl.Usun(ent); }
    }
}
