/*
 * Lists the material norms of production orders for one period and passes add, change and delete
 * to the controller. The same form serves as a tab of the orders window and as a separate modal
 * window. As a tab it exchanges the current order symbol through ZawiesForme and WznowForme. Rows
 * are found again by period, order and material.
 */
using System.Data;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra.Standardy;

namespace Infra.GarmeTor
{
    /// <summary>
    /// Wykaz norm materiałowych zleceń produkcyjnych okresu: zakładka "Normy materiałowe" okna
    /// zleceń albo samodzielne okno (CntrlXSZlecMat.PokazSlownik).
    /// </summary>
    public class FrmXSZlecMat : FrmWykazSlownika<XSZlecMat>, IFormaZakladki
    {
        private readonly CntrlXSZlecMat cntrl;
        private readonly XOkresy okres;

        public FrmXSZlecMat(Uprawnienia upr, CntrlXSZlecMat cntrl, XOkresy okres)
            : base(upr, "Normy materiałowe zleceń produkcyjnych", "XSZlecMat", "OkresO", "SyZlec", "SyMat")
        {
            this.cntrl = cntrl;
            this.okres = okres;
            Kolumny("SyZlec|Zlecenie", "NaZlec|Nazwa zlecenia", "SyMat|Materiał", "NaMat|Nazwa materiału", "SyJeMi|J.m.",
                "NormaIlo|Norma ilościowa", "NormaWar|Norma wartościowa", "CenaSr|Cena średnia", "Aktywny|Aktywna");
        }

        /// <summary>Okno poza zakładką okna zleceń (modalne).</summary>
        public void PokazSlownikNieWZakladce(IWin32Window oknoRodzica)
        {
            // Shown modally, so the caller waits until the window is closed.
            ShowDialog(oknoRodzica);
        }

        /// <summary>
        /// If the dataset is missing or of another type, a new DSXSZlecMatMod replaces it before
        /// the controller fills it for the period.
        /// </summary>
        protected override DataSet Wczytaj(DataSet ds) { return cntrl.GetData(ds as DSXSZlecMatMod ?? new DSXSZlecMatMod(), okres.okresO); }
        protected override XSZlecMat DajObiekt(DataRow wiersz) { return XSZlecMat.DajObiekt(okres.okresO, wiersz["SyZlec"].ToString(), wiersz["SyMat"].ToString()); }
        /// <summary>
        /// The three-part key lets one order hold several materials and one material appear in
        /// several orders.
        /// </summary>
        protected override object[] Klucz(XSZlecMat ent) { return new object[] { ent.okresO, ent.syZlec, ent.syMat }; }
        protected override XSZlecMat Dopisz() { return cntrl.Dodaj(this); }
        protected override XSZlecMat Zmien(XSZlecMat ent) { return cntrl.Modyfikuj(ent, this); }
        protected override void Usun(XSZlecMat ent) { cntrl.Usun(ent); }

        public void WznowForme(object parametr)
        {
            // Reloads only if data was loaded before, then moves to a row of the order whose
            // symbol was passed in; an order may have several material rows.
            if (ds != null)
                UstawDane();
            string syZlec = parametr as string;
            if (syZlec != null)
                dgMain._UstawNaWierszu("SyZlec", syZlec);
        }

        public object ZawiesForme()
        {
            // Returns null when there is no current row, otherwise that row's order symbol for the
            // next tab.
            return dgMain._BiezacyRekordIndeks == -1 ? null : dgMain._BiezacyRekord["SyZlec"].ToString();
        }
    }
}
