/*
 * Lists the production orders of one period and hands add, change and delete to the controller. A
 * Kreator button adds an order through the wizard and refreshes the grid only on success. As a
 * tab, ZawiesForme passes on the current order symbol, and WznowForme reloads and moves to the
 * symbol it receives, so the same order stays selected when switching tabs. Deletion is checked
 * with the controller before anything is removed.
 */
using System.Data;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra.Standardy;

namespace Infra.GarmeTor
{
    /// <summary>
    /// Wykaz zleceń produkcyjnych okresu (zakładka "Cechy ogólne" okna ProductionOrderForm i okno
    /// wyboru CntrlXSZlec.Szukaj). Zakładki przekazują sobie symbol bieżącego zlecenia.
    /// </summary>
    public class FrmXSZlecCechyOgolne : FrmWykazSlownika<XSZlec>, IFormaZakladki
    {
        private readonly CntrlXSZlec cntrl;
        private readonly XOkresy okres;

        public FrmXSZlecCechyOgolne(Uprawnienia upr, CntrlXSZlec cntrl, XOkresy okres)
            : base(upr, "Słownik zleceń produkcyjnych", "XSZlec", "OkresO", "SyZlec")
        {
            this.cntrl = cntrl;
            this.okres = okres;
            Kolumny("SyZlec|Zlecenie", "NaZlec|Nazwa zlecenia", "SyZak|Zakład", "SyGrZlec|Grupa", "SyStan|Stanowisko",
                "DzOtw|Data otwarcia", "DzZam|Data zamknięcia", "DzTerminWyk|Termin wykonania", "SyKth|Zleceniodawca", "Status|Status");
            // Kreator: zlecenie, a po nim jego wykonawcy i normy materiałowe.
            DodajPrzycisk("Kreator", delegate
            {
                // Null from the wizard means nothing was added, so the grid is not reloaded.
                if (cntrl.DodajPrzezKreator(this) != null)
                    UstawDane();
            });
        }

        /// <summary>
        /// If the dataset is missing or of another type, a new DSXSZlecMod replaces it before the
        /// controller fills it for the period.
        /// </summary>
        protected override DataSet Wczytaj(DataSet ds) { return cntrl.GetData(ds as DSXSZlecMod ?? new DSXSZlecMod(), okres.okresO); }
        protected override XSZlec DajObiekt(DataRow wiersz) { return cntrl.DajZlecenie(okres.okresO, wiersz["SyZlec"].ToString()); }
        protected override object[] Klucz(XSZlec ent) { return new object[] { ent.okresO, ent.syZlec }; }
        protected override XSZlec Dopisz() { return cntrl.Dodaj(this); }
        protected override XSZlec Zmien(XSZlec ent) { return cntrl.Modyfikuj(ent, this); }

        protected override void Usun(XSZlec ent)
        {
            // When the controller refuses, a message names the order and the method returns
            // without deleting.
            if (!cntrl.CzyMoznaUsunacZlecenie(ent))
            {
                OknaDialogowe.AsteriskSzablon("Nie można usunąć zlecenia " + ent.syZlec + ": zlecenie jest zamknięte lub ma wykonawców.");
                return;
            }
            cntrl.Usun(ent);
        }

        public void WznowForme(object parametr)
        {
            // Reloads only if data was loaded before, then moves to the row whose SyZlec equals
            // the symbol passed in; a non-string parameter leaves the position as it is.
            if (ds != null)
                UstawDane();
            string syZlec = parametr as string;
            if (syZlec != null)
                dgMain._UstawNaWierszu("SyZlec", syZlec);
        }

        public object ZawiesForme()
        {
            // Returns null when there is no current row, otherwise the order symbol of that row.
            return dgMain._BiezacyRekordIndeks == -1 ? null : dgMain._BiezacyRekord["SyZlec"].ToString();
        }
    }
}
