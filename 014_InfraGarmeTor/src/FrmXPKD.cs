/*
 * Read-only list of activity classification entries for the year the controller selects. Entries
 * are keyed by year and symbol, and are looked up again by that key when picked.
 */
using System;
using System.Data;
using Infra.Bezpieczenstwo;

namespace Infra.GarmeTor
{
    /// <summary>Wykaz Polskiej Klasyfikacji Działalności roku okresu modułu, do przeglądu i wyboru (CntrlXPKD).</summary>
    public class FrmXPKD : FrmWykazSlownika<ActivityClassification>
    {
        private readonly CntrlXPKD cntrl;

        public FrmXPKD(Uprawnienia upr, CntrlXPKD cntrl)
            : base(upr, "Polska Klasyfikacja Działalności", "XPKD", "Rok", "SyPKD")
        {
            this.cntrl = cntrl;
            Kolumny("SyPKD|Symbol", "NaPKD|Nazwa", "SyPKDDzial|Dział");
            // Editing is hidden, so only the loading, lookup and key overrides are supplied.
            UkryjEdycje();
        }

        /// <summary>Przegląd (bez wyboru).</summary>
        internal void Przegladaj()
        {
            ShowInTaskbar = false;
        }

        protected override DataSet Wczytaj(DataSet ds) { return cntrl.GetData(ds as DSXPKD ?? new DSXPKD()); }

        protected override ActivityClassification DajObiekt(DataRow wiersz)
        {
            // Rok is converted because the key lookup takes an int year.
            return ActivityClassification.FindByKey(Convert.ToInt32(wiersz["Rok"]), wiersz["SyPKD"].ToString());
        }

        protected override object[] Klucz(ActivityClassification ent) { return new object[] { ent.Year, ent.Symbol }; }
    }
}
