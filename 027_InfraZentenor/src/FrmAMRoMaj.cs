/*
 * Lists AMRoMaj entries in the generic dictionary window and hands loading, adding, changing and
 * deleting to CntrlAMRoMaj.
 */
using System.Data;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;

namespace Infra.Zentenor
{
    /// <summary>Słownik rodzajów majątku: wykaz słownika (CntrlAMRoMaj).</summary>
    public class FrmAMRoMaj : FrmAMSlownik<AMRoMaj>
    {
        private readonly CntrlAMRoMaj cntrl;

        /// <summary>
        /// When obiekt is given, the Load handler moves to the row whose Rok and SyRoMaj equal its
        /// rok and syRoMaj fields; with null it does not move.
        /// </summary>
        public FrmAMRoMaj(CntrlAMRoMaj cntrl, Uprawnienia upr, AMRoMaj obiekt = null)
            : base(upr, "Słownik rodzajów majątku", "AMRoMaj", obiekt, "Rok", "SyRoMaj")
        {
            this.cntrl = cntrl;
        }

        protected override void GetData(DataSet ds) { cntrl.GetData(ds); }
        protected override AMRoMaj DajObiekt(DataRow wiersz) { return AMRoMaj.DataRow2AMRoMaj(wiersz); }
        protected override AMRoMaj Dopisz() { return cntrl.Dopisz(this); }
        protected override AMRoMaj Zmien(AMRoMaj ent) { return cntrl.Modyfikuj(this, ent); }
        protected override void Usun(AMRoMaj ent) { cntrl.Usun(ent); }
    }
}
