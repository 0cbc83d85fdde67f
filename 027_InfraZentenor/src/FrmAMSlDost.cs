/*
 * Lists AMSlDost entries in the generic dictionary window and hands every data operation to
 * CntrlAMSlDost.
 */
using System.Data;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;

namespace Infra.Zentenor
{
    /// <summary>Słownik dostawców: wykaz słownika (CntrlAMSlDost).</summary>
    public class FrmAMSlDost : FrmAMSlownik<AMSlDost>
    {
        private readonly CntrlAMSlDost cntrl;

        /// <summary>
        /// Key columns Rok and Dostawca map to the fields rok and dostawca when positioning on a
        /// passed entry.
        /// </summary>
        public FrmAMSlDost(CntrlAMSlDost cntrl, Uprawnienia upr, AMSlDost obiekt = null)
            : base(upr, "Słownik dostawców", "AMSlDost", obiekt, "Rok", "Dostawca")
        {
            this.cntrl = cntrl;
        }

        protected override void GetData(DataSet ds) { cntrl.GetData(ds); }
        protected override AMSlDost DajObiekt(DataRow wiersz) { return AMSlDost.DataRow2AMSlDost(wiersz); }
        protected override AMSlDost Dopisz() { return cntrl.Dopisz(this); }
        protected override AMSlDost Zmien(AMSlDost ent) { return cntrl.Modyfikuj(this, ent); }
        protected override void Usun(AMSlDost ent) { cntrl.Usun(ent); }
    }
}
