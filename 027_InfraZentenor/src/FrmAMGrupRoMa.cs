/*
 * Lists AMGrupRoMa entries in the generic dictionary window, leaving loading, adding, changing and
 * deleting to CntrlAMGrupRoMa; a passed entry is located by its rok and syGrRoMaj fields.
 */
using System.Data;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;

namespace Infra.Zentenor
{
    /// <summary>Słownik grup rodzajów majątku: wykaz słownika (CntrlAMGrupRoMa).</summary>
    public class FrmAMGrupRoMa : FrmAMSlownik<AMGrupRoMa>
    {
        private readonly CntrlAMGrupRoMa cntrl;

        public FrmAMGrupRoMa(CntrlAMGrupRoMa cntrl, Uprawnienia upr, AMGrupRoMa obiekt = null)
            : base(upr, "Słownik grup rodzajów majątku", "AMGrupRoMa", obiekt, "Rok", "SyGrRoMaj")
        {
            this.cntrl = cntrl;
        }

        /// <summary>
        /// Wczytaj hands in a new empty DataSet each time, so the controller fills it from scratch.
        /// </summary>
        protected override void GetData(DataSet ds) { cntrl.GetData(ds); }
        protected override AMGrupRoMa DajObiekt(DataRow wiersz) { return AMGrupRoMa.DataRow2AMGrupRoMa(wiersz); }
        protected override AMGrupRoMa Dopisz() { return cntrl.Dopisz(this); }
        protected override AMGrupRoMa Zmien(AMGrupRoMa ent) { return cntrl.Modyfikuj(this, ent); }
        protected override void Usun(AMGrupRoMa ent) { cntrl.Usun(ent); }
    }
}
