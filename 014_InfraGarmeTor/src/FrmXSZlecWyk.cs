/*
 * Lists the executors (cost workstations) of production orders for one period and passes add,
 * change and delete to the controller. The same form serves as a tab of the orders window and as a
 * separate modal window. As a tab it hands on the current order symbol through ZawiesForme and
 * WznowForme. Rows are found again by period, workstation and order.
 */
using System.Data;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra.Standardy;

namespace Infra.GarmeTor
{
    /// <summary>
    /// Wykaz wykonawców (stanowisk kosztów) zleceń produkcyjnych okresu: zakładka "Wykonawcy" okna
    /// zleceń albo samodzielne okno (CntrlXSZlecWyk.PokazSlownik).
    /// </summary>
    public class FrmXSZlecWyk : FrmWykazSlownika<WorkOrderExecution>, IFormaZakladki
    {
        private readonly CntrlXSZlecWyk cntrl;
        private readonly XOkresy okres;

        public FrmXSZlecWyk(Uprawnienia upr, CntrlXSZlecWyk cntrl, XOkresy okres)
            : base(upr, "Wykonawcy zleceń produkcyjnych", "XSZlecWyk", "OkresO", "SyStan", "SyZlec")
        {
            this.cntrl = cntrl;
            this.okres = okres;
            Kolumny("SyZlec|Zlecenie", "NaZlec|Nazwa zlecenia", "SyGrZlec|Grupa", "SyStan|Wykonawca", "NaStan|Nazwa wykonawcy",
                "DzOtw|Data otwarcia", "DzZam|Data zamknięcia", "DzTerminWyk|Termin wykonania", "Status|Status");
        }

        /// <summary>Okno poza zakładką okna zleceń (modalne).</summary>
        public void PokazSlownikNieWZakladce(IWin32Window oknoRodzica)
        {
            // Shown modally, so the caller waits until the window is closed.
            ShowDialog(oknoRodzica);
        }

        /// <summary>
        /// If the dataset is missing or of another type, a new DSXSZlecWykMod replaces it before
        /// the controller fills it for the period.
        /// </summary>
        protected override DataSet Wczytaj(DataSet ds) { return cntrl.GetData(ds as DSXSZlecWykMod ?? new DSXSZlecWykMod(), okres.okresO); }
        /// <summary>
        /// The workstation comes before the order in both the lookup and the key, in the same order
        /// as the key columns given to the base constructor.
        /// </summary>
        protected override WorkOrderExecution DajObiekt(DataRow wiersz) { return WorkOrderExecution.DajObiekt(okres.okresO, wiersz["SyStan"].ToString(), wiersz["SyZlec"].ToString()); }
        protected override object[] Klucz(WorkOrderExecution ent) { return new object[] { ent.okresO, ent.syStan, ent.syZlec }; }
        protected override WorkOrderExecution Dopisz() { return cntrl.Dodaj(this); }
        protected override WorkOrderExecution Zmien(WorkOrderExecution ent) { return cntrl.Modyfikuj(ent, this); }
        protected override void Usun(WorkOrderExecution ent) { cntrl.Usun(ent); }

        public void WznowForme(object parametr)
        {
            if (ds != null)
                UstawDane();
            // Only a string parameter moves the grid; a workstation row of that order is selected
            // after an optional reload.
            string syZlec = parametr as string;
            if (syZlec != null)
                dgMain._UstawNaWierszu("SyZlec", syZlec);
        }

        public object ZawiesForme()
        {
            // Returns null when there is no current row, otherwise that row's order symbol.
            return dgMain._BiezacyRekordIndeks == -1 ? null : dgMain._BiezacyRekord["SyZlec"].ToString();
        }
    }
}
