/*
 * Collects the filters for a report on warehouse sales grouped by kind of goods, then either sends
 * the fetched rows to an Excel export window or prints them through the C1 report definitions. The
 * Shown handler fills the registers, plants, warehouses, goods kinds and customer groups, and sets
 * default ranges. The OK handler checks the input, turns the chosen tab into a date range and
 * passes every filter to cntrl.DajDaneSprzedazyRodz, which works on dsMelvoniaFakt. It then sorts
 * FAFaktPoz and either exports it or builds two lines of print conditions and shows or hides
 * report sections for the chosen layout. One CntrlTT instance is shared by this form, cntrl and
 * the goods-picker dialog.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using Infra;
using Infra.Bezpieczenstwo;
using Infra.Standardy.Zaklady;
using Infra.Standardy.Magazyn;
using Infra.Formy;
using Infra.GarmeTor;
using Infra.Email;
using Wydruki.Prezentacja;
using MELVONIAFaktura.Eksport;

namespace Faktura
{
    /// <summary>
    /// Raport sprzedaży asortymentów w podziale na rodzaje asortymentów
    /// </summary>
    public partial class FrmSprzedazWRodzAsortymentow : Form
    {
        /// <summary>
        /// Permissions passed to the Excel and print windows.
        /// </summary>
        Uprawnienia upr;
        /// <summary>
        /// Report controller that fetches the sales rows. The constructor also hands it cntrlTT.
        /// </summary>
        CntrlWydrukiMELVONIA cntrl;
        /// <summary>
        /// Created in the constructor and reused by each btnKaMaHelpOd_Click, so picker settings
        /// such as tylkoPokaz carry over between calls.
        /// </summary>
        CntrlTT cntrlTT;                       // Kontroler transakcji

        #region Konstruktor
        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="pUpr">Uprawnienia</param>
        /// <param name="pCntrl">kontroler</param>
        internal FrmSprzedazWRodzAsortymentow(Uprawnienia pUpr, CntrlWydrukiMELVONIA pCntrl)
        {
            InitializeComponent();
            // Mono's BindingSource drops a relation DataMember set while its parent initializes: set again.
            bdsMagazynyOd.DataMember = bdsMagazynyDo.DataMember = "szakl_smag";

            upr = pUpr;
            cntrl = pCntrl;

            // The form extender is attached before the transaction controller is built and before
            // any data loads.
            ifeExtender.ExtendForm();

            // Starts in view-only mode with the current year and month. The period is then
            // replaced by the year and month from the ParMELVONIA parameters.
            cntrlTT = new CntrlTT(null, null, DateTime.Today.Year, DateTime.Today.Month, upr);
            cntrlTT.tylkoPokaz = true;
            cntrlTT.DajParametry();
            cntrlTT.parMelvonia = ParMELVONIA.DajObiekt();
            cntrlTT.MELVONIARok = cntrlTT.parMelvonia.rok.Value;
            cntrlTT.MELVONIAMies = cntrlTT.parMelvonia.miesiac.Value;

            // Shares this controller with cntrl, so both work with the same parameters and period.
            cntrl.cntrlTT = cntrlTT;

        }
        #endregion

        #region FrmSprzedazWRodzAsortymentow_Shown
        /// <summary>
        /// Zdarzenie Shown
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void FrmSprzedazWRodzAsortymentow_Shown(object sender, EventArgs e)
        {
            this.lblSlad.Text = "";
            this.lblSlad.Refresh();
            // Defaults to the current month for both ends. For example, on 15 March 2024 the
            // sale-date tab shows 3/2024 to 3/2024, and the issue-date tab shows 01-03-2024 to
            // 15-03-2024.
            nbxMiesiacOd.Wartosc = DateTime.Today.Month;
            nbxMiesiacDo.Wartosc = DateTime.Today.Month;
            nbxRokOd.Wartosc = DateTime.Today.Year;
            nbxRokDo.Wartosc = DateTime.Today.Year;

            datDataSprzedazyOd.Value = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
            datDataSprzedazyDo.Value = DateTime.Today;

            tbxIndeksOd.Text = "";
            // The price-marker pair 00 to 99 covers every two-character marker, since both boxes
            // allow at most two characters.
            tbxWyrCenOd.Text = "00";
            tbxIndeksDo.Text = "";
            tbxWyrCenDo.Text = "99";

            // Runs on each showing, and each loader sets the combo defaults after its table is
            // filled.
            DajRejestry();

            DajZakMag();
            DajRodzajeAsortymentow();

            DajNagObEw();

            cbbRejestr.Focus();
        }
        #endregion

        #region DajRejestry()
        /// <summary>
        /// DajRejestry()
        /// </summary>
        private void DajRejestry()
        {
            // Clearing first stops a second showing from adding the all-registers row again.
            dsRejFakt.FARejFakt.Clear();
            // Added before the real registers with an empty symbol, so index 0 means all registers
            // and its SelectedValue is an empty string.
            dsRejFakt.FARejFakt.AddFARejFaktRow("", "Wszystkie rejestry", "", "", "", false, false, false, false, false, false, 0, false, "", "", DateTime.Today);
            FARejFakt.DajWszystko(dsRejFakt);

            foreach (DSRejFakt.FARejFaktRow w in dsRejFakt.FARejFakt.Rows)
            {
                // Prefixes each name with its register symbol, for example symbol "A" and name
                // "Sprzedaż" become "A - Sprzedaż". The row with the empty symbol keeps its plain
                // name.
                w.Nazwa = w.RejestrFaktur + (string.IsNullOrEmpty(w.RejestrFaktur) ? "" : " - ") + w.Nazwa;
            }
            cbbRejestr.SelectedIndex = 0;
        }
        #endregion
        #region DajZakMag()
        /// <summary>
        /// Dane do obsługi magazynów i sprzedaży
        /// </summary>
        private void DajZakMag()
        {
            SZakl.DajWszystko(dsMelvoniaFakt);
            SMag.DajWszystko(dsMelvoniaFakt);

            foreach (DSMelvoniaFakt.smagRow s in dsMelvoniaFakt.Tables["SMag"].Rows)
            {
                // Shows the symbol in front of each warehouse name, in the same way as the
                // registers.
                s.NaMag = s.SyMag + " - " + s.NaMag;
            }

            cbSZakl.SelectedIndex = 0;
            cbSMagOd.SelectedIndex = 0;
            // The "to" warehouse defaults to the index of the last row in the whole SMag table, so
            // that with the "from" default at 0 the range starts out as wide as possible.
            cbSMagDo.SelectedIndex = dsMelvoniaFakt.Tables["SMag"].Rows.Count - 1;

            // With a single plant there is nothing to choose, so the combo is locked on that
            // plant.
            if (SZakl.DajIleZakladow() == 1)
            {
                cbSZakl.Enabled = false;
            }
        } 
        #endregion
        #region DajRodzajeAsortymentow()
        /// <summary>
        /// DajRodzajeAsortymentow()
        /// </summary>
        private void DajRodzajeAsortymentow()
        {
            SRoAs.DajWszystko(dsMelvoniaFakt);

            foreach (DSMelvoniaFakt.SRoAsRow AS in dsMelvoniaFakt.Tables["SRoAs"].Rows)
            {
                AS.NaRoAs = AS.RoAs + " - " + AS.NaRoAs;
            }

            // Defaults to the whole range of goods kinds, from the first row to the last.
            cbbRodzOd.SelectedIndex = 0;
            cbbRodzDo.SelectedIndex = dsMelvoniaFakt.Tables["SRoAs"].Rows.Count - 1;
        }
        #endregion

        #region Grupy i kontrahenci
        /// <summary>
        /// DajNagObEw
        /// </summary>
        private void DajNagObEw()
        {
            dsxSlKth.XNagObEw.Clear();
            XNagObEw.DajWszystkoSingleTableKategoria(dsxSlKth, 'K');
            // Selecting the first group raises cbSySlow_SelectedIndexChanged, which sets the
            // customer combo's filter before the user sees it.
            cbSySlow.SelectedIndex = 0;
        }

        /// <summary>
        /// cbxWybranyKontrahent_CheckedChanged
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void cbxWybranyKontrahent_CheckedChanged(object sender, EventArgs e)
        {
            // The group and customer pickers are shown only when the single-customer option is
            // ticked.
            lblKth1.Visible = cbxWybranyKontrahent.Checked;
            lblKth2.Visible = cbxWybranyKontrahent.Checked;
            cbSySlow.Visible = cbxWybranyKontrahent.Checked;
            cbxSyKth.Visible = cbxWybranyKontrahent.Checked;
        }

        /// <summary>
        /// cbSySlow_SelectedIndexChanged
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void cbSySlow_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The customer combo lists only customers of the selected group. It is disabled while
            // no group is selected.
            if (cbSySlow.SelectedValue != null)
            {
                cbxSyKth.Enabled = true;
                cbxSyKth._FiltrSySlow = cbSySlow.SelectedValue.ToString();
            }
            else
            {
                cbxSyKth.Enabled = false;
            }
        }

        /// <summary>
        /// nbxRokOd_Leave
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void nbxRokOd_Leave(object sender, EventArgs e)
        {
            // Repeats the group-filter step from cbSySlow_SelectedIndexChanged when focus leaves
            // the start-year box.
            if (cbSySlow.SelectedValue != null)
            {
                cbxSyKth.Enabled = true;
                cbxSyKth._FiltrSySlow = cbSySlow.SelectedValue.ToString();
            }
            else
            {
                cbxSyKth.Enabled = false;
            }
        } 
        #endregion

        #region Funkcje dla przycisków
        #region btnKaMaHelpOd_Click
        /// <summary>
        /// ButtonPomoc
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void btnKaMaHelpOd_Click(object sender, EventArgs e)
        {
            // The picker opens at the typed symbol and is switched out of view-only mode so it can
            // return a choice. It reads and writes the shared cntrlTT.
            cntrlTT.startIndex = tbxIndeksOd.Text;
            cntrlTT.tylkoPokaz = false;

            using (FrmWyborZakMag frm = new FrmWyborZakMag(cntrlTT))
            {
                frm.ShowDialog(this);
            }

            // Takes focus back from the closed dialog.
            this.Select();

            // A blank result leaves both boxes as they were. For example, closing the picker
            // without a choice keeps the old symbol and marker.
            if (!string.IsNullOrWhiteSpace(cntrlTT.wynikIndex))
            {
                tbxIndeksOd.Text = cntrlTT.wynikIndex;
                tbxWyrCenOd.Text = cntrlTT.wynikWyrCen.ToString();
            }
        }
        #endregion
        #region btnAnuluj_Click
        /// <summary>
        /// ButtonAnuluj
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void btnAnuluj_Click(object sender, EventArgs e)
        {
            Close();
        }
        #endregion
        #region btnOk_Click
        /// <summary>
        /// ButtonOK
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void btnOk_Click(object sender, EventArgs e)
        {
            // At least one source is needed. Because of this check, a later branch can assume that
            // at least one box is ticked.
            if (!cbxDrukFaktur.Checked && !cbxDrukKorekt.Checked)
            {
                MessageBox.Show("Musisz wybrać faktury lub korekty", "Błąd", MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
                return;
            }

            DateTime dataOd = datDataSprzedazyOd.Value;
            DateTime dataDo = datDataSprzedazyDo.Value;
            bool daty = false;

            // On the sale-date tab the range is built from whole months, and the year of the
            // "from" box is used for both ends. For example, 3/2024 to 5/2024 gives 01-03-2024.
            // 01-05-2024 plus one month is 01-06-2024, and minus one day gives 31-05-2024.
            if (tabWybor.SelectedTab.Name == "tabDataSprzedazy")
            {
                daty = true;
                dataOd = new DateTime(int.Parse(nbxRokOd.Wartosc.ToString()),
                         int.Parse(nbxMiesiacOd.Wartosc.ToString()), 1);
                DateTime dg = new DateTime(int.Parse(nbxRokOd.Wartosc.ToString()),
                         int.Parse(nbxMiesiacDo.Wartosc.ToString()), 1);
                dg = dg.AddMonths(1);
                dataDo = dg.AddDays(-1);
            }
            else
            {
                // The single-year rule is checked here for the issue-date tab. On the sale-date
                // tab both ends already share one year.
                if (dataOd.Year != dataDo.Year)
                {
                    MessageBox.Show("Wydruk możliwy tylko w obrębie jednego roku - popraw przedział dat", "Uwaga",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }

            int wyrCenOd, wyrCenDo;
            // Both markers must parse before anything is fetched. Because of short-circuit
            // evaluation, wyrCenDo is only parsed when the first parse succeeds.
            if (!int.TryParse(tbxWyrCenOd.Text, out wyrCenOd) || !int.TryParse(tbxWyrCenDo.Text, out wyrCenDo))
            {
                MessageBox.Show("Wyróżnik ceny musi być liczbą", "Błąd", MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
                return;
            }

            // The controller fills dsMelvoniaFakt, including FAFaktPoz, and writes progress to
            // lblSlad. The "from" and "to" suffixes must parse as integers, so an empty or
            // non-numeric entry is rejected above.
            cntrl.DajDaneSprzedazyRodz(cbxDrukFaktur.Checked, cbxDrukKorekt.Checked, daty, dataOd, dataDo,
                                       cbbRejestr.SelectedValue.ToString(),
                                       (int)cbSZakl.SelectedValue, (int)cbSMagOd.SelectedValue, (int)cbSMagDo.SelectedValue,
                                       cbbRodzOd.SelectedValue.ToString(), cbbRodzDo.SelectedValue.ToString(),
                                       tbxIndeksOd.Text, wyrCenOd, tbxIndeksDo.Text, wyrCenDo,
                                       cbSySlow.SelectedValue.ToString(), cbxWybranyKontrahent.Checked ? cbxSyKth.Text : "",
                                       dsMelvoniaFakt, this.lblSlad);

            // The sort order matches the report's grouping by plant, warehouse, goods kind and
            // goods symbol. The same sorted view feeds both the Excel export and repDetale.
            var poz = dsMelvoniaFakt.FAFaktPoz.AsDataView();
            poz.Sort = "SyZak, SyMag, RoAs, SyMat, WyrCen";

            // The Excel path skips the print conditions and closes this form once the export
            // window is closed.
            if (rbnExcel.Checked)
            {
                using (FrmExcel frmExcel = new FrmExcel(upr, poz))
                {
                    frmExcel.ShowDialog(this);
                }
                Close();
                return;
            }

            // Linia1 lists the filters as the user sees them: register, plant and warehouse text,
            // layout, kind codes and the optional goods range. For example, with both goods
            // symbols it reads ". Asortyment od X.00 do Y.99".
            string wazne = "Warunki wyboru: ";
            wazne = wazne + "Rejestr " + cbbRejestr.Text;
            wazne = wazne + ". Zakład " + cbSZakl.Text + ". Magazyn od " + cbSMagOd.Text + " do " + cbSMagDo.Text;
            if (rbnTylkoZbiorowka.Checked)
            {
                wazne = wazne + ". Tylko sumy zbiorcze";
            }
            else if (rbnGrupujAsortymenty.Checked)
            {
                wazne = wazne + ". Sumy na asortymenty";
            }
            wazne = wazne + ". Rodzaj asortymentów od " + cbbRodzOd.SelectedValue.ToString() +
                " do " + cbbRodzDo.SelectedValue.ToString();
            if (!string.IsNullOrEmpty(tbxIndeksOd.Text))
            {
                wazne = wazne + ". Asortyment od " + tbxIndeksOd.Text + "." + tbxWyrCenOd.Text;
            }
            if (!string.IsNullOrEmpty(tbxIndeksDo.Text))
            {
                // When only the "to" symbol is given, the range text starts with its own
                // "Asortyment do" label.
                wazne = wazne + (string.IsNullOrEmpty(tbxIndeksOd.Text) ? ". Asortyment do " : " do ") 
                        + tbxIndeksDo.Text + "." + tbxWyrCenDo.Text;
            }
            // The printed conditions depend on this checkbox. The customer value is passed to the
            // query only when it is ticked.
            if (cbxWybranyKontrahent.Checked)
            {
                wazne = wazne + ". Dla kontrahenta " + cbxSyKth.Text + " ";
            }
            repRaportWyboru.Fields["Linia1"].Text = wazne;

            // The three checks pick the source line. Both ticked gives the first text. Only
            // corrections fails the first check and matches the second. Only invoices fails the
            // first two and is caught by the third. The earlier guard rules out neither box being
            // ticked.
            if (cbxDrukFaktur.Checked && cbxDrukKorekt.Checked)
            {
                wazne = "Pozycje z faktur i korekt.";
            }
            else if (!cbxDrukFaktur.Checked)
            {
                wazne = "Pozycje tylko z korekt.";
            }
            if (!cbxDrukKorekt.Checked)
            {
                wazne = "Pozycje tylko z faktur.";
            }
            if (tabWybor.SelectedTab.Name == "tabDataSprzedazy")
            {
                // Shows the year of the "from" box at both ends, matching the range that was sent
                // to the query.
                wazne = wazne+ " Data sprzedazy od " + nbxMiesiacOd.Text + "/" + nbxRokOd.Text + 
                        " do " + nbxMiesiacDo.Text + "/" + nbxRokOd.Text;
            }
            else
            {
                wazne = wazne + " Data wystawienia od " + datDataSprzedazyOd.Text + " do " + datDataSprzedazyDo.Text;
            }
            repRaportWyboru.Fields["Linia2"].Text = wazne;

            // The print window gets the condition report, the names report, the detail report with
            // its binding source, and the column names of FAFaktPoz.
            FrmWydruk frm = new FrmWydruk(this, upr, "FAKT", "FA-MELVONIA-02", repRaportWyboru,
                                                null, repTabelaNazw, null, repDetale, null,
                                                bds, null, dsMelvoniaFakt.FAFaktPoz.Columns.Cast<DataColumn>().Select(c => c.ColumnName).ToArray());
            // If the print window was cancelled, nothing more is set up.
            if (frm.Anuluj)
                return;

            // The report is bound to the sorted view only after the print window was accepted.
            repDetale.DataSource.Recordset = poz;
            // The switches below stay on the shared repDetale definition, so they are reset first
            // to the layout's own settings for a later print from this window.
            repDetale.Sections["Detail"].Visible = true;
            repDetale.Sections["Rodzaj_Header"].Visible = true;
            repDetale.Sections["Magazyn_Header"].Visible = true;
            repDetale.Sections["SyMat_Footer"].Visible = false;
            repDetale.Fields["RazemRodzaj"].Font.Bold = true;
            repDetale.Fields["RazemIlosc"].Font.Bold = true;
            repDetale.Fields["RazemWartosc"].Font.Bold = true;
            repDetale.Fields["RazemWynik"].Font.Bold = true;
            // In summary-only mode the detail rows and group headers are hidden and the totals are
            // not bold. Grouping by goods hides the detail rows and shows a subtotal per goods
            // symbol in SyMat_Footer.
            if (rbnTylkoZbiorowka.Checked)
            {
                repDetale.Sections["Detail"].Visible = false;
                repDetale.Sections["Rodzaj_Header"].Visible = false;
                repDetale.Sections["Magazyn_Header"].Visible = false;
                repDetale.Fields["RazemRodzaj"].Font.Bold = false;
                repDetale.Fields["RazemIlosc"].Font.Bold = false;
                repDetale.Fields["RazemWartosc"].Font.Bold = false;
                repDetale.Fields["RazemWynik"].Font.Bold = false;
            }
            else if (rbnGrupujAsortymenty.Checked)
            {
                repDetale.Sections["Detail"].Visible = false;
                repDetale.Sections["SyMat_Footer"].Visible = true;
            }

            // The report is scaled to the page width before the fixed left and top margins are
            // set.
            new SkalowanieRaportow().DostusujSzerokoscDoStrony(frm.RaportGlowny);
            frm.RaportGlowny.Layout.MarginLeft = 800;
            frm.RaportGlowny.Layout.MarginTop = 100;
            frm.PokazSlownik();
        }

        #endregion
        #endregion
    }
}
