/*
 * Lists AMSDSP entries in the generic dictionary window and hands every data operation to
 * CntrlAMSDSP.
 */
using System.Data;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;

namespace Infra.Zentenor
{
    /// <summary>Dalsze szczeble podziału: wykaz słownika (CntrlAMSDSP).</summary>
    public class FrmAMSDSP : FrmAMSlownik<AMSDSP>
    {
        private readonly CntrlAMSDSP cntrl;

        /// <summary>
        /// Three key columns, Rok, KRST and DSP, are matched to the fields rok, kRST and dSP of a
        /// passed entry, ignoring case, when the list positions itself.
        /// </summary>
        public FrmAMSDSP(CntrlAMSDSP cntrl, Uprawnienia upr, AMSDSP obiekt = null)
            : base(upr, "Dalsze szczeble podziału", "AMSDSP", obiekt, "Rok", "KRST", "DSP")
        {
            this.cntrl = cntrl;
        }

        protected override void GetData(DataSet ds) { cntrl.GetData(ds); }
        protected override AMSDSP DajObiekt(DataRow wiersz) { return AMSDSP.DataRow2AMSDSP(wiersz); }
        protected override AMSDSP Dopisz() { return cntrl.Dopisz(this); }
        protected override AMSDSP Zmien(AMSDSP ent) { return cntrl.Modyfikuj(this, ent); }
        protected override void Usun(AMSDSP ent) { cntrl.Usun(ent); }
    }
}
