/*
 * Collects report criteria and prints a sales listing of invoice positions, grouped by price list
 * and item code. When the form is shown it loads invoice registers, price lists and contractor
 * groups into its bound data sets and sets the date defaults. On OK it turns the chosen ranges
 * into a date window, has cntrl fill the positions table of dsFaktNagPoz, writes two criteria
 * lines into repRaportWyboru and sets which repDetale sections show. Depending on the mode it then
 * fills per-row fields and hands everything to FrmWydruk. WydrukCzynsze runs the same pipeline
 * from parameters, on a fresh data set and a fixed price list code. Both paths change the same
 * report objects.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Linq;
using Infra.Standardy;
using Infra.Standardy.KatalogKth;
using Infra.GarmeTor;
using C1.Win.C1Input;
using Infra.Bezpieczenstwo;
using Wydruki.Prezentacja;

namespace Faktura
{
    public partial class FrmSprzedazWgAsortymentow : Form
    {
        /// <summary>
        /// Passed on to CntrlWystawianieFaktur when loading price lists and to FrmWydruk when
        /// printing.
        /// </summary>
        private Uprawnienia upr;
        /// <summary>
        /// Supplies the sales data; its DajDaneSprzedazy fills the positions table that both print
        /// paths read.
        /// </summary>
        private CntrlWydruki cntrl;

        public FrmSprzedazWgAsortymentow(Uprawnienia pUpr, CntrlWydruki pCntrl)
        {
            InitializeComponent();
            upr = pUpr;
            cntrl = pCntrl;
            ifeExtender.ExtendForm();
        }

        /// <summary>
        /// The lists are loaded before any selection is made, because the index assignments below
        /// need populated combos.
        /// </summary>
        private void FrmSprzedazWgAsortymentow_Shown(object sender, EventArgs e)
        {
            lblSlad.Text = "";
            lblSlad.Refresh();

            DajRejestry();
            DajCenniki();
            DajNagObEw();

            nbxMiesiacOd.Wartosc = DateTime.Today.Month;
            nbxMiesiacDo.Wartosc = DateTime.Today.Month;
            nbxRokOd.Wartosc = DateTime.Today.Year;
            nbxRokDo.Wartosc = DateTime.Today.Year;

            // The issue-date tab defaults to the first day of the current month through today.
            datDataSprzedazyOd.Value = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
            datDataSprzedazyDo.Value = DateTime.Today;
            // With no registers loaded, setting index 0 throws; the empty catch leaves the combos
            // unselected instead of failing the Shown handler.
            try
            {
                cbbRejestrOd.SelectedIndex = 0;
                cbbRejestrDo.SelectedIndex = bdsRejFaktDo.Count - 1;
            }
            catch { }
        }

        private void DajRejestry()
        {
            dsRejFakt.FARejFakt.Clear();
            FARejFakt.DajWszystko(dsRejFakt);

            foreach (DSRejFakt.FARejFaktRow f in dsRejFakt.FARejFakt.Rows)
            {
                // Prefixes each register name with its code unless the code is empty; for example,
                // code "A" and name "Main" become "A - Main". The combo shows Nazwa, so the code
                // is visible in the list.
                f.Nazwa = f.RejestrFaktur + (string.IsNullOrEmpty(f.RejestrFaktur) ? "" : " - ") + f.Nazwa;
            }
        }

        private void DajCenniki()
        {
            dsFaktNagPoz.Cenniki.Clear();
            CntrlWystawianieFaktur c = new CntrlWystawianieFaktur(upr);
            c.DajDaneCennikiPoz(dsFaktNagPoz, true);
            foreach (DSFaktNagPoz.CennikiRow f in dsFaktNagPoz.Cenniki.Rows)
            {
                f.NazwaCennika = f.KodCennika + " - " + f.NazwaCennika;
            }
            // The defaults span the whole list: the first entry as the start and the last as the
            // end. Both binding sources read the same Cenniki table with the same sort, so either
            // count works; an empty table makes this assignment throw.
            cbbCennikOd.SelectedIndex = 0;
            cbbCennikDo.SelectedIndex = bdsCennikiOd.Count - 1; 
        }

        private void DajNagObEw()
        {
            dsxSlKth.XNagObEw.Clear();
            // Adds a placeholder row with an empty SySlow that stands for every contractor group,
            // and selects it below. btnOk_Click recognises it by that empty value.
            dsxSlKth.XNagObEw.AddXNagObEwRow("", "K", "", 0, "Wszyscy kontrhenci", "", "", "", 0, 0, false, "", "", "", "", false, false, "", "", false, false, "", DateTime.Today, "", "", DateTime.Today);
            XNagObEw.DajWszystkoSingleTableKategoria(dsxSlKth, 'K');
            cbSySlow.SelectedIndex = 0;
        }

        private void btnAnuluj_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// The chosen group becomes the filter of both contractor pickers; with no selected value
        /// both pickers are disabled.
        /// </summary>
        private void cbSySlow_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbSySlow.SelectedValue != null)
            {
                cbxSyKthOd.Enabled = true;
                cbxSyKthOd._FiltrSySlow = cbSySlow.SelectedValue.ToString();
                cbxSyKthDo.Enabled = true;
                cbxSyKthDo._FiltrSySlow = cbSySlow.SelectedValue.ToString();
            }
            else
            {
                cbxSyKthOd.Enabled = false;
                cbxSyKthDo.Enabled = false;
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // At least one document kind is required, so the label logic further down never meets
            // the case where both boxes are clear.
            if (!cbxDrukFaktur.Checked && !cbxDrukKorekt.Checked)
            {
                MessageBox.Show("Musisz wybrać faktury lub korekty", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }

            // The placeholder "all groups" row is selected, so any typed contractor range is
            // dropped before the data request.
            if (cbSySlow.SelectedValue.ToString() == "")
            {
                cbxSyKthOd.Text = ""; cbxSyKthDo.Text = "";
            }
            DateTime dOd = datDataSprzedazyOd.Value; DateTime dDo = datDataSprzedazyDo.Value;
            bool wgMSO = false;
            // The month/year tab replaces the date-edit values with whole months. The end is the
            // last day of the end month, reached by going forward one month and back one day;
            // month 2 of a leap year gives day 29. Both years come from nbxRokOd, which the Leave
            // handlers keep equal to nbxRokDo.
            if (tabWybor.SelectedTab.Name == "tabDataSprzedazy")
            {
                wgMSO = true;
                dOd = new DateTime(int.Parse(nbxRokOd.Wartosc.ToString()), int.Parse(nbxMiesiacOd.Wartosc.ToString()), 1);
                dDo = new DateTime(int.Parse(nbxRokOd.Wartosc.ToString()), int.Parse(nbxMiesiacDo.Wartosc.ToString()), 1).AddMonths(1).AddDays(-1);
            }

            // Fills dsFaktNagPoz, the source behind bds and the positions table, from every range
            // on the form; lblSlad is passed along as well.
            cntrl.DajDaneSprzedazy(cbxDrukFaktur.Checked, cbxDrukKorekt.Checked, wgMSO, dOd, dDo,
                cbbRejestrOd.SelectedValue.ToString(), cbbRejestrDo.SelectedValue.ToString(),
                cbbCennikOd.SelectedValue.ToString(), cbbCennikDo.SelectedValue.ToString(),
                cbSySlow.SelectedValue.ToString(), cbxSyKthOd.Text, cbxSyKthDo.Text, dsFaktNagPoz, lblSlad);

            string warunki = "Warunki wyboru: ";
            warunki += "Rejestr od " + cbbRejestrOd.Text + " do " + cbbRejestrDo.Text; ;
            warunki += ". Dla cenników od " + cbbCennikOd.Text + " do " + cbbCennikDo.Text;

            if (rbnAsort.Checked)
            {
                warunki += ". Sumy na asortymenty";
            }
            else if (rbnZbiorowka.Checked)
            {
                warunki += ". Tylko sumy zbiorcze";
            }

            if (!string.IsNullOrEmpty(cbxSyKthOd.Text) || !string.IsNullOrEmpty(cbxSyKthDo.Text))
            {
                warunki += ". Dla przedziału kontrahentów ";
                if (!string.IsNullOrEmpty(cbxSyKthOd.Text))
                {
                    warunki += "od " + cbxSyKthOd.Text + " ";
                }
                if (!string.IsNullOrEmpty(cbxSyKthDo.Text))
                {
                    warunki += "do " + cbxSyKthDo.Text;
                }
            }
            if (!string.IsNullOrEmpty(cbSySlow.SelectedValue.ToString()))
            {
                warunki += ". Grupa kontrahentów " + cbSySlow.SelectedValue.ToString();
            }
            repRaportWyboru.Fields["Linia1"].Text = warunki;
            // Both boxes checked takes the first branch and skips the later check. Only invoices
            // unchecked gives "corrections only". Only corrections unchecked is caught by the
            // separate test below, which overwrites the text.
            if (cbxDrukFaktur.Checked && cbxDrukKorekt.Checked)
            {
                warunki = "Pozycje z faktur i korekt.";
            }
            else if (!cbxDrukFaktur.Checked)
            {
                warunki = "Pozycje tylko z korekt.";
            }
            if (!cbxDrukKorekt.Checked)
            {
                warunki = "Pozycje tylko z faktur.";
            }

            if (tabWybor.SelectedTab.Name == "tabDataSprzedazy")
            {
                warunki += " Data sprzedazy od " + nbxMiesiacOd.Text + "/" + nbxRokOd.Text + " do " + nbxMiesiacDo.Text + "/" + nbxRokDo.Text;
            }
            else
            {
                warunki += " Data wystawienia od " + datDataSprzedazyOd.Text + " do " + datDataSprzedazyDo.Text;
            }

            repRaportWyboru.Fields["Linia2"].Text = warunki;
            // Section visibility is set on the shared repDetale definition, so it is reset here
            // before the chosen mode applies its own settings.
            repDetale.Sections["Cennik_Header"].Visible = true;
            repDetale.Sections["Pozycja_Footer"].Visible = true;
            repDetale.Sections["Detail"].Visible = false;
            // Totals-only mode hides the price-list header and position footer. Positions mode
            // shows individual detail rows. Item-sums mode keeps the reset state: headers and
            // footers, with no details.
            if (rbnZbiorowka.Checked)
            {
                repDetale.Sections["Cennik_Header"].Visible = false;
                repDetale.Sections["Pozycja_Footer"].Visible = false;
            }
            else if (rbnPozycje.Checked)
            {
                repDetale.Sections["Detail"].Visible = true;
            }
            // The extra grouping footer appears only with the extra-sum box. The key length
            // becomes 0 when that box is clear, so no Klucz values are written.
            repDetale.Sections["Klucz_Footer"].Visible = cbxDodSuma.Checked;
            // The "n0" format turns the 0–10 decimal into a whole-number string that int.Parse
            // accepts.
            int ileZnakowKlucza = int.Parse(numNrZnaku.Value.ToString("n0"));
            if (!cbxDodSuma.Checked) ileZnakowKlucza = 0;

            if (rbnPozycje.Checked)
            {
                foreach (DSFaktNagPoz.FAFaktPozRow r in dsFaktNagPoz.FAFaktPoz.Rows)
                {
                    // One header lookup per position supplies the payer short name and the
                    // printable invoice number used by the detail rows.
                    FAFaktNag n = FAFaktNag.DajObiekt(r.RejestrFaktur, r.NrFaktury, r.RokSprzedazy, r.MiesiacSprzedazy);
                    r.KontrahNazwa = n.platnikNaSkrKth;
                    r.NrFaktTXT = n.DajNrFaktText();
                    // Padding to 10 keeps Substring in range for short codes, since the count tops
                    // out at 10; for example, "AB" with 3 gives "AB ".
                    if (ileZnakowKlucza > 0)
                        r.Klucz = r.KodPozycjiCennikowej.PadRight(10).Substring(0, ileZnakowKlucza);
                }
            }
            else if (cbxDodSuma.Checked && ileZnakowKlucza > 0)
            {
                foreach (DSFaktNagPoz.FAFaktPozRow r in dsFaktNagPoz.FAFaktPoz.Rows)
                {
                    r.Klucz = r.KodPozycjiCennikowej.PadRight(10).Substring(0, ileZnakowKlucza);
                }
            }

            // FrmWydruk receives the criteria, name, number and detail reports, the bound
            // positions and the column names of the positions table. When the user cancels there,
            // nothing is printed.
            FrmWydruk w = new FrmWydruk(this, upr, "FAKT", "FA-WYDRSP-01", repRaportWyboru, null, repTabelaNazw, repTabelaNumerow,
                repDetale, null, bds, null, dsFaktNagPoz.FAFaktPoz.Columns.Cast<DataColumn>().Select(c => c.ColumnName).ToArray());
            if (w.Anuluj)
            {
                return;
            }

            // The detail report reads the rows ordered by price list code, then item code, instead
            // of the table's insertion order.
            DataView v = dsFaktNagPoz.FAFaktPoz.AsDataView();
            v.Sort = "KodCennika, KodPozycjiCennikowej";
            repDetale.DataSource.Recordset = v;

            new Infra.Formy.SkalowanieRaportow().DostusujSzerokoscDoStrony(w.RaportGlowny);
            // The margins are set after the width scaling, so they are the values the print form
            // uses.
            w.RaportGlowny.Layout.MarginLeft = 800;
            w.RaportGlowny.Layout.MarginTop = 100;

            w.PokazSlownik();
        }

        /// <summary>
        /// Metoda do wywołania z kontrolki czynsze.
        /// </summary>
        public void WydrukCzynsze(DateTime pDataOd, DateTime pDataDo, bool pWgDatySprzedazy,
            string pRejestr, string pSySlow, string pSyKthOd, string pSyKthDo,
            bool pSumyNaAsortymenty, bool pZbiorowka, bool pDodatkowaSuma, int pIleZnakowKlucza,
            Label pSlad)
        {
            DateTime dOd = pDataOd; DateTime dDo = pDataDo;
            bool wgMSO = pWgDatySprzedazy;

            // A local data set and, further down, a local BindingSource are used, so the form's
            // own dsFaktNagPoz and bds stay untouched.
            DSFaktNagPoz dsFaktNagPoz = new DSFaktNagPoz();

            // Only invoices are read, not corrections. The one register and the price list code
            // "CZYNSZ" serve as both the lower and the upper bound.
            cntrl.DajDaneSprzedazy(true, false, wgMSO, dOd, dDo,
                pRejestr, pRejestr,
                "CZYNSZ", "CZYNSZ",
                pSySlow, pSyKthOd, pSyKthDo, dsFaktNagPoz, pSlad);

            string warunki = "Warunki wyboru: ";
            warunki += "Rejestr " + pRejestr;
            if (pSumyNaAsortymenty)
            {
                warunki += ". Sumy na asortymenty";
            }
            else if (pZbiorowka)
            {
                warunki += ". Tylko sumy zbiorcze";
            }

            if (!string.IsNullOrEmpty(pSyKthOd) || !string.IsNullOrEmpty(pSyKthDo))
            {
                warunki += ". Dla przedziału kontrahentów ";
                if (!string.IsNullOrEmpty(pSyKthOd))
                {
                    warunki += "od " + pSyKthOd + " ";
                }
                if (!string.IsNullOrEmpty(pSyKthDo))
                {
                    warunki += "do " + pSyKthDo;
                }
            }
            if (!string.IsNullOrEmpty(pSySlow))
            {
                warunki += ". Grupa kontrahentów " + pSySlow;
            }
            repRaportWyboru.Fields["Linia1"].Text = warunki;
            warunki = "Pozycje z dokumentów naliczeń.";

            if (pWgDatySprzedazy)
            {
                // Month and year are printed without zero padding, for example "3/" followed by
                // the year.
                warunki += " Data sprzedazy od " + pDataOd.Month + "/" + pDataOd.Year + " do " + pDataDo.Month + "/" + pDataDo.Year + "";
            }
            else
            {
                warunki += " Data wystawienia od " + pDataOd.ToString("dd-MM-yyyy") + " do " + pDataDo.ToString("dd-MM-yyyy") + "";
            }

            repRaportWyboru.Fields["Linia2"].Text = warunki;
            // Only the sections these flags name are set; the others keep whatever visibility
            // repDetale currently holds.
            if (pZbiorowka)
            {
                repDetale.Sections["Cennik_Header"].Visible = false;
                repDetale.Sections["Pozycja_Footer"].Visible = false;
            }
            else if (!pZbiorowka && !pSumyNaAsortymenty)
            {
                repDetale.Sections["Detail"].Visible = true;
            }
            repDetale.Sections["Klucz_Footer"].Visible = pDodatkowaSuma;
            int ileZnakowKlucza = pIleZnakowKlucza;

            // With neither sums flag set this behaves like positions mode in btnOk_Click. The
            // caller must keep pIleZnakowKlucza between 0 and 10 for Substring to stay in range.
            if (!pSumyNaAsortymenty && !pZbiorowka)
            {
                foreach (DSFaktNagPoz.FAFaktPozRow r in dsFaktNagPoz.FAFaktPoz.Rows)
                {
                    FAFaktNag n = FAFaktNag.DajObiekt(r.RejestrFaktur, r.NrFaktury, r.RokSprzedazy, r.MiesiacSprzedazy);
                    r.KontrahNazwa = n.platnikNaSkrKth;
                    r.NrFaktTXT = n.DajNrFaktText();
                    if (ileZnakowKlucza > 0)
                        r.Klucz = r.KodPozycjiCennikowej.PadRight(10).Substring(0, ileZnakowKlucza);
                }
            }
            else if (pSumyNaAsortymenty && ileZnakowKlucza > 0)
            {
                foreach (DSFaktNagPoz.FAFaktPozRow r in dsFaktNagPoz.FAFaktPoz.Rows)
                {
                    r.Klucz = r.KodPozycjiCennikowej.PadRight(10).Substring(0, ileZnakowKlucza);
                }
            }

            BindingSource bds = new BindingSource();
            bds.DataSource = dsFaktNagPoz;
            bds.DataMember = "FAFaktPoz";
            FrmWydruk w = new FrmWydruk(this, upr, "FAKT", "FA-WYDRSP-01", repRaportWyboru, null, repTabelaNazw, repTabelaNumerow,
                repDetale, null, bds, null, dsFaktNagPoz.FAFaktPoz.Columns.Cast<DataColumn>().Select(c => c.ColumnName).ToArray());
            if (w.Anuluj)
            {
                return;
            }

            DataView v = dsFaktNagPoz.FAFaktPoz.AsDataView();
            v.Sort = "KodCennika, KodPozycjiCennikowej";
            repDetale.DataSource.Recordset = v;

            new Infra.Formy.SkalowanieRaportow().DostusujSzerokoscDoStrony(w.RaportGlowny);
            w.RaportGlowny.Layout.MarginLeft = 800;
            w.RaportGlowny.Layout.MarginTop = 100;

            w.PokazSlownik();
        }

        /// <summary>
        /// Leaving either year box copies its value to the other, so a month/year range never
        /// crosses a year boundary.
        /// </summary>
        private void nbxRokOd_Leave(object sender, EventArgs e)
        {
            nbxRokDo.Wartosc = nbxRokOd.Wartosc;
        }

        private void nbxRokDo_Leave(object sender, EventArgs e)
        {
            nbxRokOd.Wartosc = nbxRokDo.Wartosc;
        }

        private void cbxDodSuma_CheckedChanged(object sender, EventArgs e)
        {
            // The character count can be edited only while the extra-sum box is checked;
            // btnOk_Click also ignores the count when the box is clear.
            numNrZnaku.Enabled = cbxDodSuma.Checked;
        }
    }
}
