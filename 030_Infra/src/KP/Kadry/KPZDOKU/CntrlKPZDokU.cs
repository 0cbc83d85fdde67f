/*
 * Controls the contract document-set templates: it opens the FrmKPZDokU dialog and fills a
 * DSKPZDOKU dataset for it. The form receives this controller and calls back into it for
 * pay-system and contract dictionaries and for the document sets of a chosen contract. The Szukaj
 * overloads open the same form with filter values preset and return what it returns. The
 * permissions object passed in is handed on to every form created here.
 */
namespace Infra.KP.Kadry.KPZDOKU
{
    using Infra;
    using Infra.Bazy;
    using Infra.Bezpieczenstwo;
    using Infra.Formy;
    using Infra.KP.Slowniki;
    using Infra.Standardy;
    using System;
    using System.Windows.Forms;

    [InfraExecutable("Infra", "Wzorce dokumentów")]
    public class CntrlKPZDokU
    {
        private Uprawnienia upr;
        /// <summary>
        /// Default category, readable and replaceable through Kategoria.
        /// </summary>
        private string kategoria = "NKPDOK";

        public CntrlKPZDokU(Uprawnienia upr) => 
            this.upr = upr;

        public static CntrlKPZDokU DajUchwyt(Uprawnienia upr) => 
            new CntrlKPZDokU(upr);

        internal bool CzyIstniejeZestawDokumentow(string typUmowy, string rodzajUmowy, string sysWynagr) => 
            KPZDokU.CzyIsteniejeZestawDokumentow(typUmowy, rodzajUmowy, sysWynagr);

        internal DSKPZDOKU GetData(DSKPZDOKU ds, string typUmowy)
        {
            ds.KPSlSysPl.Clear();
            ds.KPSlUmowy.Clear();
            // Adds a blank-keyed "(nieokreślone)" pay-system row before the dictionary load. Both
            // tables are cleared first, so repeated calls do not duplicate rows.
            ds.KPSlSysPl.AddKPSlSysPlRow("", " ", "(nieokreślone)", "", "", 1, DateTime.Now, DateTime.Now, "", DateTime.Now);
            KPSlSysPl.DajWszystko(ds);
            // Without a contract type, KPSlUmowy stays empty after the clear.
            if (!string.IsNullOrEmpty(typUmowy))
            {
                KPSlUmowy.DajWszystkoTypUmowy(ds, typUmowy);
            }
            return ds;
        }

        internal DSKPZDOKU GetDataGrid(DSKPZDOKU ds, string typUmowy, string sysWynagr, string kodUmowy)
        {
            ds.KPZDokU.Clear();
            // All three keys are required. If any one is null or empty, the cleared table is
            // returned with no rows.
            if (!string.IsNullOrEmpty(sysWynagr) && (!string.IsNullOrEmpty(kodUmowy) && !string.IsNullOrEmpty(typUmowy)))
            {
                KPZDokU.DajWszystkoKodUmowySysWynagrTypUmowy(ds, kodUmowy, sysWynagr, typUmowy);
            }
            return ds;
        }

        [InfraExecutable("FENLANIX", "Zestawy dokumentów do umowy"), InfraPerm("KP", "DOK", "DEF")]
        public void PokazZestawyDokumentow()
        {
            // Checks a "ZESTAWY" level beyond the attribute's permission. If it is denied, only a
            // message is shown and no form opens.
            if (this.upr.CzyUprawniony("KP", "DOK", "DEF", "ZESTAWY"))
            {
                new FrmKPZDokU(this.upr, this).ShowDialog();
            }
            else
            {
                OknaDialogowe.BrakUprawnieniaDoFunkcji();
            }
        }

        public KPZDokU Szukaj(string typUmowy, string rodzajUmowy, string sysWynagr, IWin32Window oknoRodzica) => 
            new FrmKPZDokU(this.upr, this) { 
                TypUmowy = typUmowy,
                RodzajUmowy = rodzajUmowy,
                SysWynagr = sysWynagr
            }.Szukaj(oknoRodzica);

        /// <summary>
        /// Presets only the contract type on the form.
        /// </summary>
        public KPZDokU Szukaj(string typUmowy, IWin32Window oknoRodzica) => 
            new FrmKPZDokU(this.upr, this) { TypUmowy = typUmowy }.Szukaj(oknoRodzica);

        public string Kategoria
        {
            get => 
                this.kategoria;
            set => 
                this.kategoria = value;
        }
    }
}
