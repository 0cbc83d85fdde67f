/*
 * Shows a modal window for picking a payroll document template, loads template data into a typed
 * dataset, and carries out template adds, edits and deletions. Each edit goes through calls on the
 * template and definition objects. Deleting a template and replacing its components each run
 * inside one database transaction, so that the component rows and the template change together.
 * The rights object given to the constructor is passed to the form and supplies the login recorded
 * on each component row.
 */
using System;
using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra.GarmeTor.Wspolne;
using Infra.Testy;
using Infra.Typy;
using Infra.GarmeTor;
using System.Windows.Forms;
using Infra.KP.Dziedzinowa;

namespace Infra.KP.Slowniki
{
    [InfraExecutable("Infra", "Szablony dokumentów płacowych")]
    public class CntrlKPSzablonyDokPlac
    {
        /// <summary>
        /// Rights handed to the form and read for the login stamped on component rows in
        /// ZmienSkladnikiSzablonu.
        /// </summary>
        Uprawnienia upr;

        public CntrlKPSzablonyDokPlac(Uprawnienia upr)
        {
            this.upr = upr;
        }
        public static CntrlKPSzablonyDokPlac DajUchwyt(Uprawnienia upr)
        {
            return new CntrlKPSzablonyDokPlac(upr);
        }

        /// <summary>
        /// Pokazuje okno modalne ze s³ownikiem szablonów dokumentów p³acowych.
        /// Mo¿liwoœæ wybrania obiektu (ustawienie flagi ShowDialog na OK przez naciœniêcie "OK").
        /// </summary>
        public Infra.KP.Dziedzinowa.KPSzablonyDokPlac Szukaj(IWin32Window oknoRodzica, Infra.KP.Dziedzinowa.KPSzablonyDokPlac obiekt = null)
        {
            Infra.KP.Dziedzinowa.KPSzablonyDokPlac eobiekt = null;
            // The form gets both the rights and this controller instance.
            using (FrmKPSzablonyDokPlac f = new FrmKPSzablonyDokPlac(upr, this))
            {
                f.WybranyObiekt = obiekt;
                f.MinimizeBox = false;
                f.ShowIcon = false;
                f.ShowInTaskbar = false;
                // Only OK returns the form's selection; cancel or close returns null even when a
                // preselected object was passed in.
                if (f.ShowDialog(oknoRodzica) == DialogResult.OK)
                {
                    eobiekt = f.WybranyObiekt;
                }
            }
            return eobiekt;
        }
        /// <summary>
        /// Opens the dialog with no owner window and no preselection, and ignores the chosen
        /// template.
        /// </summary>
        [InfraExecutable("FENLANIX", "Szablony dokumentów płacowych"), InfraPerm("KP", "SZABLONYPLAC", "DEF")]
        public void PokazSlownik()
        {
            Szukaj(null, null);
        }
        public void DajDane(DSKPSzablonyDokPlac ds)
        {
            // Both tables are emptied before refilling, so repeated calls do not duplicate rows.
            ds.KPSzablonyDokPlacDef.Clear();
            ds.KPSzablonyDokPlac.Clear();
            Infra.KP.Dziedzinowa.KPSzablonyDokPlac.DajWszystko(ds);
            Infra.KP.Dziedzinowa.KPSzablonyDokPlacDef.DajWszystkoMod(ds);
        }
        public void DajDaneTylkoSzablony(DSKPSzablonyDokPlac ds)
        {
            ds.KPSzablonyDokPlac.Clear();
            Infra.KP.Dziedzinowa.KPSzablonyDokPlac.DajWszystko(ds);
        }

        internal void DopiszSzablon(KPSzablonyDokPlac kPSzablonyDokPlac)
        {
            kPSzablonyDokPlac.Dopisz();
        }

        internal void ZmienSzablon(KPSzablonyDokPlac kPSzablonyDokPlac)
        {
            kPSzablonyDokPlac.Modyfikuj();
        }

        internal void UsunSzablon(KPSzablonyDokPlac kPSzablonyDokPlac)
        {
            using (ITransakcjaBD tr = IoC.DajObiekt<ITransakcjaBD>())
            {
                // Component rows go first, then the template itself; the commit flag is set only
                // once both steps have finished.
                KPSzablonyDokPlacDef.UsunSkladnikiSzablonu(kPSzablonyDokPlac.symbolSzablonu);
                kPSzablonyDokPlac.Usun();
                tr.ZatwierdzPrzyDispose();
            }
        }

        internal bool CzyIstniejeSymbolSzablonu(string symbol)
        {
            return KPSzablonyDokPlac.CzyIstnieje(symbol);
        }

        internal Infra.Typy.KodOpis[] DajSkladnikiDoDefinicjiZestawu()
        {
            return XSlSkPl.DajSkladniki();
        }

        public KodOpis[] DajSkladnikiSzablonu(string symbolSzablonu)
        {
            return KPSzablonyDokPlacDef.DajSkladnikiSzablonu(symbolSzablonu);
        }

        internal void ZmienSkladnikiSzablonu(KPSzablonyDokPlac kPSzablonyDokPlac, KodOpis[] skladniki)
        {
            using (Infra.GarmeTor.Wspolne.ITransakcjaBD tr = Testy.IoC.DajObiekt<Infra.GarmeTor.Wspolne.ITransakcjaBD>())
            {
                // Replaces the whole component list: the old rows are removed, then one row is
                // added per element, so an empty array leaves the template with no components. For
                // example, three elements give three rows with the same symbol, login and time.
                KPSzablonyDokPlacDef.UsunSkladnikiSzablonu(kPSzablonyDokPlac.symbolSzablonu);
                foreach (KodOpis ko in skladniki)
                {
                    Infra.KP.Dziedzinowa.KPSzablonyDokPlacDef kPSzablonyDokPlacDef
                        = new KPSzablonyDokPlacDef(kPSzablonyDokPlac.symbolSzablonu, ko.Kod,
                            upr.Login, DateTime.Now);
                    kPSzablonyDokPlacDef.Dopisz();
                }
                tr.ZatwierdzPrzyDispose();
            }
        }

    }
}
