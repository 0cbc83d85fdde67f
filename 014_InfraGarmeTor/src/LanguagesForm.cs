/*
 * Shows the language dictionary (table XJezyki, key SyJezyka) in the shared dictionary-list window
 * and passes every operation to LanguageDictionaryController. The base class calls Wczytaj to fill
 * the grid and DajObiekt to turn the selected row into an entity. It calls Dopisz, Zmien and Usun
 * for its buttons.
 */
using System.Data;
using Infra.Bezpieczenstwo;

namespace Infra.GarmeTor
{
    /// <summary>Wykaz języków (LanguageDictionaryController).</summary>
    public class LanguagesForm : FrmWykazSlownika<Language>
    {
        private readonly LanguageDictionaryController cntrl;

        public LanguagesForm(Uprawnienia upr, LanguageDictionaryController cntrl)
            : base(upr, "Słownik języków", "XJezyki", "SyJezyka")
        {
            this.cntrl = cntrl;
            Kolumny("SyJezyka|Symbol", "Nazwa|Nazwa języka");
        }

        /// <summary>
        /// If the base passes a dataset of any other type, or null, a new LanguagesDataSet is
        /// filled instead.
        /// </summary>
        protected override DataSet Wczytaj(DataSet ds) { return cntrl.GetData(ds as LanguagesDataSet ?? new LanguagesDataSet()); }
        protected override Language DajObiekt(DataRow wiersz) { return cntrl.GetByKey(wiersz["SyJezyka"].ToString()); }
        protected override object[] Klucz(Language ent) { return new object[] { ent.syJezyka }; }
        protected override Language Dopisz() { return cntrl.Dodaj(this); }
        protected override Language Zmien(Language ent) { return cntrl.EditWithDialog(ent, this); }
        protected override void Usun(Language ent) { cntrl.Usun(ent); }
    }
}
