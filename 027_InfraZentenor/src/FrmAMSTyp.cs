/*
 * Lists AMSTyp entries in the generic dictionary window, keyed by Rok and SyTyp, and hands every
 * data operation to CntrlAMSTyp.
 */
using System.Data;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;

namespace Infra.Zentenor
{
    /// <summary>Słownik typów obiektów: wykaz słownika (CntrlAMSTyp).</summary>
    public class FrmAMSTyp : FrmAMSlownik<AMSTyp>
    {
        private readonly CntrlAMSTyp cntrl;

        public FrmAMSTyp(CntrlAMSTyp cntrl, Uprawnienia upr, AMSTyp obiekt = null)
            : base(upr, "Słownik typów obiektów", "AMSTyp", obiekt, "Rok", "SyTyp")
        {
            this.cntrl = cntrl;
        }

        protected override void GetData(DataSet ds) { cntrl.GetData(ds); }
        /// <summary>
        /// Builds the entity from a list row with DataRow2AMSTyp.
        /// </summary>
        protected override AMSTyp DajObiekt(DataRow wiersz) { return AMSTyp.DataRow2AMSTyp(wiersz); }
        protected override AMSTyp Dopisz() { return cntrl.Dopisz(this); }
        protected override AMSTyp Zmien(AMSTyp ent) { return cntrl.Modyfikuj(this, ent); }
        protected override void Usun(AMSTyp ent) { cntrl.Usun(ent); }
    }
}
