/*
 * Read-only list of classification divisions for the controller's year, keyed by year and numeric
 * division symbol.
 */
using System;
using System.Data;
using Infra.Bezpieczenstwo;

namespace Infra.GarmeTor
{
    /// <summary>Wykaz działów PKD roku okresu modułu, do przeglądu i wyboru (DepartmentDictionaryController).</summary>
    public class FrmXPKDDzialy : FrmWykazSlownika<XPKDDzialy>
    {
        private readonly DepartmentDictionaryController cntrl;

        public FrmXPKDDzialy(Uprawnienia upr, DepartmentDictionaryController cntrl)
            : base(upr, "Działy PKD", "XPKDDzialy", "Rok", "SyPKDDzial")
        {
            this.cntrl = cntrl;
            Kolumny("SyPKDDzial|Dział", "NaPKDDzial|Nazwa");
            // Editing is hidden, so no add, change or delete overrides are supplied.
            UkryjEdycje();
        }

        /// <summary>Przegląd (bez wyboru).</summary>
        internal void Przegladaj()
        {
            ShowInTaskbar = false;
        }

        /// <summary>
        /// Reuses the base dataset when its type matches; otherwise the controller fills a new one.
        /// </summary>
        protected override DataSet Wczytaj(DataSet ds) { return cntrl.GetData(ds as DepartmentDataSet ?? new DepartmentDataSet()); }

        protected override XPKDDzialy DajObiekt(DataRow wiersz)
        {
            // Both key parts are numeric, so each is converted before the lookup.
            return XPKDDzialy.DajObiekt(Convert.ToInt32(wiersz["Rok"]), Convert.ToInt32(wiersz["SyPKDDzial"]));
        }

        protected override object[] Klucz(XPKDDzialy ent) { return new object[] { ent.rok, ent.syPKDDzial }; }
    }
}
