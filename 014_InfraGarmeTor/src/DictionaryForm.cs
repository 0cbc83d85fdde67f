/*
 * Lists the cost-centre entries of one period in the FrmWykazSlownika grid, using table XMPK keyed
 * by column SyMPK and showing six captioned columns. Adding, modifying and deleting are handed to
 * the controller, with this window passed as the parent. After each change the base class reloads
 * the data and finds the row again by the key that Klucz returns.
 */
using System.Data;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;

namespace Infra.GarmeTor
{
    /// <summary>
    /// Wykaz miejsc powstawania kosztów okresu (słownik XMK, CostCentreDictionaryController); tytuł
    /// okna to nazwa słownika z jego nagłówka.
    /// </summary>
    public class DictionaryForm : FrmWykazSlownika<CostCentreDictionaryEntry>
    {
        private readonly CostCentreDictionaryController cntrl;
        private readonly XOkresy okres;

        public DictionaryForm(Uprawnienia upr, CostCentreDictionaryController cntrl, XOkresy okres, DictionaryHeader nag)
            : base(upr, nag != null ? nag.nzSlow : "Słownik miejsc powstawania kosztów", "XMPK", "SyMPK")
        {
            this.cntrl = cntrl;
            this.okres = okres;
            Kolumny("SyMPK|Symbol", "NaMPKSkr|Nazwa skrócona", "NaMPKPelna|Nazwa pełna", "Lokalizacja|Lokalizacja",
                "SyStan|Stanowisko kosztów", "Aktywna|Aktywne");
        }

        /// <summary>
        /// On a reload, the previous dataset is reused when it is a DictionaryDataSet; otherwise a
        /// new one is created.
        /// </summary>
        protected override DataSet Wczytaj(DataSet ds) { return cntrl.GetAll(ds as DictionaryDataSet ?? new DictionaryDataSet(), okres.okresO); }

        protected override CostCentreDictionaryEntry DajObiekt(DataRow wiersz)
        {
            // The entry is read again by its symbol, so the edit or delete works on current data
            // rather than on the grid row.
            return CostCentreDictionaryEntry.DajObiekt(okres.okresO, CostCentreDictionaryController.SySlow, wiersz["SyMPK"].ToString());
        }

        protected override object[] Klucz(CostCentreDictionaryEntry ent) { return new object[] { ent.syMPK }; }
        protected override CostCentreDictionaryEntry Dopisz() { return cntrl.Dodaj(this); }
        protected override CostCentreDictionaryEntry Zmien(CostCentreDictionaryEntry ent) { return cntrl.Modify(ent, this); }
        protected override void Usun(CostCentreDictionaryEntry ent) { cntrl.Usun(ent); }
    }
}
