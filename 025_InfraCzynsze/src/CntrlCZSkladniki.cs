/*
 * Serves the fee-component dictionary. Each entry point marked InfraExecutable checks the user's
 * permission and then opens a modal dialog, while Dodaj, Modyfikuj and Szukaj hand the work to a
 * form and return that form's result. Every form is built with the same permissions and with this
 * controller. The loader methods refill a caller's typed dataset or fill a CheckedListBox from a
 * lookup table, ticking each item whose key is in a '|'-separated string. DajWarunkiGlobalne turns
 * ticked items back into such a string by cutting the key out of each item's text, so it relies on
 * the padding widths used when the lists are filled.
 */
using System;
using Infra.Bezpieczenstwo;
using System.Windows.Forms;
using Infra.Standardy;
using System.Data;
using Infra.Formy;


namespace Infra.Czynsze
{
    [InfraExecutable("CZM", "Czynsze")]
    [DbVersion(3, 1)]
    public class CntrlCZSkladniki
    {
        public CZSkladniki czSkladniki;

        /// <summary>
        /// Permissions supplied by the caller, checked before a dialog opens and passed on to every
        /// form created here.
        /// </summary>
        private Infra.Bezpieczenstwo.Uprawnienia upr;

        public CntrlCZSkladniki(Infra.Bezpieczenstwo.Uprawnienia pUpr)
        {
            upr = pUpr;
        }

        /// <summary>
        /// Returns a new controller on every call; nothing is cached or shared between calls.
        /// </summary>
        public static CntrlCZSkladniki DajUchwyt(Infra.Bezpieczenstwo.Uprawnienia pUpr)
        {
            return new CntrlCZSkladniki(pUpr);
        }


        [InfraExecutable("CZM", "Czynsze: Składniki opłat")]
        [InfraPerm("CZYNSZE", "SLOWNIKI", "WIDOK")]
        public void PokazSlownik()
        {
            // The runtime check is what gates the dialog; the InfraPerm attribute names the same
            // permission triple, and a user without it gets OknaDialogowe.BrakUprawnieniaDoFunkcji
            // instead.
            if (upr.CzyUprawniony("CZYNSZE", "SLOWNIKI", "WIDOK"))
            {
                FrmCZSkladniki f = new FrmCZSkladniki(upr, this);
                f.ShowDialog();
            }
            else
                OknaDialogowe.BrakUprawnieniaDoFunkcji();

        }

        [InfraExecutable("CZM", "Czynsze ADM: Kopiowanie składników z wybranej daty")]
        [InfraPerm("CZYNSZE", "SLOWNIKI", "WIDOK")]
        public void ADMKopiujSkladniki()
        {
            if (upr.CzyUprawniony("CZYNSZE", "SLOWNIKI", "WIDOK"))
            {
                FrmADMKopiujSkladniki f = new FrmADMKopiujSkladniki(upr, this);
                f.ShowDialog();
            }
            else
                OknaDialogowe.BrakUprawnieniaDoFunkcji();

        }

        /// <summary>
        /// The label is a row of dashes and the body is empty, so invoking this entry does nothing.
        /// </summary>
        [InfraExecutable("CZM", "--------------------------")]
        [InfraPerm("CZYNSZE", "SLOWNIKI", "WIDOK")]
        public void Puste()
        {
        }

        /// <summary>
        /// Builds a fresh edit form on each call and returns whatever the form's Dodaj returns.
        /// </summary>
        public CZSkladniki Dodaj(IWin32Window oknoRodzica)
        {
            FrmCZSkladnikiDM f = new FrmCZSkladnikiDM(upr, this);
            return f.Dodaj(oknoRodzica);
        }

        public CZSkladniki Modyfikuj(CZSkladniki ent, IWin32Window oknoRodzica)
        {
            FrmCZSkladnikiDM f = new FrmCZSkladnikiDM(upr, this);
            return f.Modyfikuj(ent, oknoRodzica);
        }

        public CZSkladniki Szukaj(IWin32Window oknoRodzica)
        {
            FrmCZSkladniki f = new FrmCZSkladniki(upr, this);
            return f.Szukaj(oknoRodzica);
        }

        public DSCZSkladniki DajDane(DSCZSkladniki ds)
        {
            // The whole dataset is cleared first so repeated calls do not pile up rows; the
            // caller's instance is filled and handed back.
            ds.Clear();
            Infra.Czynsze.CZSkladniki.DajWszystkoICennik(ds);
            return ds;
        }

        public CheckedListBox DajDaneTypyLokali(CheckedListBox lbx, string pWartosci)
        {
            // A null pWartosci throws here; an empty string splits into one empty element, so only
            // a row whose TypLokalu is empty would be ticked.
            String[] wartosci = pWartosci.Split('|');
            lbx.Items.Clear();
            DataSet dataSet1 = new DataSet();
            Infra.Czynsze.CZTypyLokali.DajWszystko(dataSet1);
            foreach (DataRow r in dataSet1.Tables[0].Rows)
            {
                string szu1 = r["TypLokalu"].ToString();
                bool czyZaznaczony = false;
                for (int i = 0; i < wartosci.Length; i++)
                {
                    if (wartosci[i] == szu1)
                        czyZaznaczony = true;
                }
                // The item text is the code padded to 3 characters, then '-' and the name, e.g.
                // code "M" gives "M  -" followed by the name; the LOKALE branch of
                // DajWarunkiGlobalne reads back only the first 3 characters.
                lbx.Items.Add((szu1.PadRight(3) + "-" + r["NazwaTypu"].ToString()), czyZaznaczony);
            }
            return lbx;
        }

        public CheckedListBox DajDaneKodyBudynkow(CheckedListBox lbx, string pWartosci)
        {
            String[] wartosci = pWartosci.Split('|');
            lbx.Items.Clear();
            DataSet dataSet2 = new DataSet();
            Infra.Czynsze.BuildingRecord.DajWszystko(dataSet2);
            foreach (DataRow r in dataSet2.Tables[0].Rows)
            {
                string szu1 = r["KodBudynku"].ToString();
                bool czyZaznaczony = false;
                for (int i = 0; i < wartosci.Length; i++)
                {
                    if (wartosci[i] == szu1)
                        czyZaznaczony = true;
                }

                // The item is the code alone, padded to 7, so the BUDYNKI branch recovers it by
                // trimming the whole text.
                lbx.Items.Add((szu1.PadRight(7)), czyZaznaczony);
            }
            return lbx;
        }

        public CheckedListBox DajDaneStrefy(CheckedListBox lbx, string pWartosci)
        {
            String[] wartosci = pWartosci.Split('|');
            lbx.Items.Clear();
            DataSet dataSet3 = new DataSet();
            // Zones come from the general dictionary, filtered by the type "SLSTREFA".
            Infra.Czynsze.CZSlowniki.DajWszystkoTyp("SLSTREFA", dataSet3);

            foreach (DataRow r in dataSet3.Tables[0].Rows)
            {
                string szu1 = r["Kod"].ToString();
                bool czyZaznaczony = false;
                for (int i = 0; i < wartosci.Length; i++)
                {
                    if (wartosci[i] == szu1)
                        czyZaznaczony = true;
                }

                // The padding to 32 matches Substring(0, 32) in the STREFY branch of
                // DajWarunkiGlobalne.
                lbx.Items.Add((szu1.PadRight(32) + "-" + r["Nazwa"].ToString()), czyZaznaczony);
            }
            return lbx;
        }

        /// <summary>
        /// Builds the string from the checked items only, choosing how to extract the key by typ.
        /// For example, checked "M  -…" and "U  -…" with LOKALE give "M|U". An unrecognised typ
        /// yields empty keys, so two checked items give "|".
        /// </summary>
        public string DajWarunkiGlobalne(CheckedListBox clb, string typ)
        {
            string warunki = "";
            for (int i = 0; i < clb.CheckedItems.Count; i++)
            {
                string szu1 = "";
                if (typ == "LOKALE")
                    szu1 = clb.CheckedItems[i].ToString().Substring(0, 3).Trim();
                else if (typ == "BUDYNKI")
                    szu1 = clb.CheckedItems[i].ToString().Trim();
                // This is a plain if rather than else-if, but the typ values are mutually
                // exclusive, so at most one branch applies.
                if (typ == "STREFY")
                    szu1 = clb.CheckedItems[i].ToString().Substring(0, 32).Trim();
                // A separator is added before every key except the first, so the result has no
                // leading or trailing '|'.
                warunki += (i > 0 ? "|" : "") + szu1;
            }
            return warunki;
        }

        public DSCZCennikiNazwy DajDaneCennikiNazwy(DSCZCennikiNazwy ds)
        {
            // Only the CZCennikiNazwy table is cleared; the dataset's other tables keep their
            // rows.
            ds.CZCennikiNazwy.Clear();
            Infra.Czynsze.CZCennikiNazwy.DajWszystko(ds);
            return ds;
        }

        public DSCZCennikiNazwy DajAlgorytmy(DSCZCennikiNazwy ds)
        {
            ds.CZAlgorytmy.Clear();
            // A placeholder row numbered 0 is inserted before the load, so the list always offers
            // a no-algorithm choice.
            ds.CZAlgorytmy.AddCZAlgorytmyRow(0, "Bez algorytmu", "", DateTime.Today, "");
            Infra.Czynsze.CZAlgorytmy.DajWszystko(ds);
            foreach (DSCZCennikiNazwy.CZAlgorytmyRow r in ds.CZAlgorytmy.Rows)
            {
                // Overwrites Nazwa on every row, the placeholder included, e.g. NrAlgorytmu 7
                // gives "07 - " followed by OpisFunkcji.
                r.Nazwa = r.NrAlgorytmu.ToString("00") + " - " + r.OpisFunkcji;
            }
            return ds;
        }

        public Infra.GarmeTor.DSXTabVat DajDaneXTabVat(Infra.GarmeTor.DSXTabVat ds)
        {
            ds.XTabVat.Clear();
            Infra.GarmeTor.XTabVat.DajWszystkoFrmXTabVatOkresO(ds);
            return ds;
        }

        public DSCZGrupySkladnikow DajDaneGrupySkladnikow(DSCZGrupySkladnikow ds)
        {
            ds.CZGrupySkladnikow.Clear();
            // Three fixed groups F, Z and K, with empty text fields and today's date, are added
            // ahead of the groups loaded from the database.
            ds.CZGrupySkladnikow.AddCZGrupySkladnikowRow("F", "", "", "", DateTime.Today);
            ds.CZGrupySkladnikow.AddCZGrupySkladnikowRow("Z", "", "", "", DateTime.Today);
            ds.CZGrupySkladnikow.AddCZGrupySkladnikowRow("K", "", "", "", DateTime.Today);
            Infra.Czynsze.CZGrupySkladnikow.DajWszystko(ds);
            return ds;
        }
    }
}
