/*
 * Collects the criteria for a report of sales from warehouses by product group: register, plant,
 * warehouse range, group range, item range, an optional customer, and a period given either as
 * months of one year or as an issue-date span. Shown fills the lookup tables in dsRejFakt,
 * dsMelvoniaFakt and dsxSlKth and sets the defaults. OK checks the input and calls
 * cntrl.DajDaneSprzedazy to fill FAFaktPoz, then sorts it. The sorted rows then either go to
 * FrmExcel or are printed through FrmWydruk, with repDetale sections switched by the chosen
 * summary mode. cntrlTT is shared with cntrl and with the FrmWyborZakMag item pickers, which
 * return the picked item through its wynikIndex and wynikWyrCen fields.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra.GarmeTor;
using Infra.Formy;
using Wydruki.Prezentacja;

namespace Faktura
{
    public partial class FrmSprzedazWGrupachAsortymentowych : Form
    {
        /// <summary>
        /// Permissions handed to CntrlTT, FrmExcel and FrmWydruk.
        /// </summary>
        Uprawnienia upr;
        /// <summary>
        /// Fills dsMelvoniaFakt.FAFaktPoz from the criteria in btnOk_Click.
        /// </summary>
        CntrlWydrukiMELVONIA cntrl;
        CntrlTT cntrlTT;

        internal FrmSprzedazWGrupachAsortymentowych(Uprawnienia pUpr, CntrlWydrukiMELVONIA pCntrl)
        {
            InitializeComponent();
            // Mono's BindingSource drops a relation DataMember set while its parent initializes: set again.
            bdsMagazynyOd.DataMember = bdsMagazynyDo.DataMember = "szakl_smag";
            upr = pUpr;
            cntrl = pCntrl;
            ifeExtender.ExtendForm();
            // CntrlTT starts with the current year and month. It is later given the period from
            // ParMELVONIA and is shared with cntrl, so the item picker and the data query work from
            // the same context.
            cntrlTT = new CntrlTT(null, null, DateTime.Today.Year, DateTime.Today.Month, upr);
            // Restored to true at construction only; both item pickers set it to false and
            // nothing here sets it back.
            cntrlTT.tylkoPokaz = true;
            cntrlTT.DajParametry();

            cntrlTT.parMelvonia = global::Faktura.ParMELVONIA.DajObiekt();
            // rok and miesiac are read through .Value, so ParMELVONIA must supply both.
            cntrlTT.MELVONIARok = cntrlTT.parMelvonia.rok.Value;
            cntrlTT.MELVONIAMies = cntrlTT.parMelvonia.miesiac.Value;
            cntrl.cntrlTT = cntrlTT;
        }

        void FrmSprzedazWGrupachAsortymentowych_Shown(object sender, EventArgs e)
        {
            // lblSlad is later passed to DajDaneSprzedazy. It is blanked and repainted at once
            // because the loads below run on the UI thread before the next paint.
            lblSlad.Text = ""; lblSlad.Refresh();

            DajRejestry();
            // Both ends of the month span default to the current month and year. nbxRokDo is
            // read-only and follows nbxRokOd through nbxRokOd_Leave.
            nbxMiesiacOd.Wartosc = DateTime.Today.Month;
            nbxMiesiacDo.Wartosc = DateTime.Today.Month;
            nbxRokOd.Wartosc = DateTime.Today.Year;
            nbxRokDo.Wartosc = DateTime.Today.Year;

            // The issue-date tab defaults to the 1st of the current month through today.
            datDataSprzedazyOd.Value = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
            datDataSprzedazyDo.Value = DateTime.Today;

            // Item symbols start empty, and the two-character price marks span 00 to 99.
            tbxIndeksOd.Text = "";
            tbxWyrCenOd.Text = "00";
            tbxIndeksDo.Text = "";
            tbxWyrCenDo.Text = "99";

            DajZakMag();
            DajGrupy();
            DajNagObEw();

            cbbRejestr.Focus();
        }

        private void DajRejestry()
        {
            // Clearing first keeps repeated loads from duplicating rows. The "all registers" row
            // with an empty code is added before the real ones so that it is row 0, the default.
            // Its empty RejestrFaktur is what DajDaneSprzedazy then receives.
            dsRejFakt.FARejFakt.Clear();
            dsRejFakt.FARejFakt.AddFARejFaktRow("", "Wszystkie rejestry", "", "", "", false,
                false,
                false,
                false,
                false,
                false, 
                0,
                false,
                "", "", DateTime.Today);
            FARejFakt.DajWszystko(dsRejFakt);
            foreach (DSRejFakt.FARejFaktRow row in dsRejFakt.FARejFakt.Rows)
            {
                // Prefixes each name with its code, e.g. code "R1" and name "Sales" give "R1 -
                // Sales". The empty-code row keeps its plain label.
                row.Nazwa = row.RejestrFaktur + (string.IsNullOrEmpty(row.RejestrFaktur) ? "" : " - ") + row.Nazwa;
            }
            cbbRejestr.SelectedIndex = 0;
        }

        void DajZakMag()
        {
            // The warehouse combos bind through the szakl_smag relation of bdsZaklady, so they
            // list the warehouses of the plant selected in cbSZakl.
            SZakl.DajWszystko(dsMelvoniaFakt);
            SMag.DajWszystko(dsMelvoniaFakt);
            // Shows the code in front of each warehouse name, as DajRejestry does for registers.
            foreach (DSMelvoniaFakt.smagRow row in dsMelvoniaFakt.Tables["SMag"].Rows)
                row.NaMag = row.SyMag + " - " + row.NaMag;
            cbSZakl.SelectedIndex = 0;
            cbSMagOd.SelectedIndex = 0;
            // The warehouse range defaults from the first entry to the entry at index Rows.Count -
            // 1 of the SMag table.
            cbSMagDo.SelectedIndex = dsMelvoniaFakt.Tables["SMag"].Rows.Count - 1;
            // With a single plant there is nothing to choose, so the combo is locked.
            if (SZakl.DajIleZakladow() == 1)
                cbSZakl.Enabled = false;
        }

        /// <summary>
        /// Loads product groups and prefixes each name with its code. The range defaults to the
        /// first through the last group, and SyGrup values are what btnOk passes on.
        /// </summary>
        private void DajGrupy()
        {
            SGrup.DajWszystko(dsMelvoniaFakt);
            foreach (DSMelvoniaFakt.SGrupRow row in dsMelvoniaFakt.Tables["SGrup"].Rows)
                row.NaGrup = row.SyGrup + " - " + row.NaGrup;
            cbbGrupaOd.SelectedIndex = 0;
            cbbGrupaDo.SelectedIndex = dsMelvoniaFakt.Tables["SGrup"].Rows.Count - 1;
        }

        private void btnKaMaHelpOd_Click(object sender, EventArgs e)
        {
            // The picker starts from the symbol already typed. tylkoPokaz false lets it return a
            // choice rather than only display.
            cntrlTT.startIndex = tbxIndeksOd.Text;
            cntrlTT.tylkoPokaz = false;

            using (var frm = new FrmWyborZakMag(cntrlTT))
                frm.ShowDialog(this);

            // Brings focus back to this form after the modal picker closes.
            this.Select();
            // The symbol and price-mark fields are overwritten only when the picker leaves a
            // non-blank wynikIndex.
            if (!String.IsNullOrWhiteSpace(cntrlTT.wynikIndex))
            {
                tbxIndeksOd.Text = cntrlTT.wynikIndex;
                tbxWyrCenOd.Text = cntrlTT.wynikWyrCen.ToString();
            }
        }

        /// <summary>
        /// Same as btnKaMaHelpOd_Click, but fills the upper bound of the item range.
        /// </summary>
        private void btnKaMaHelpDo_Click(object sender, EventArgs e)
        {
            cntrlTT.startIndex = tbxIndeksDo.Text;
            cntrlTT.tylkoPokaz = false;

            using (var frm = new FrmWyborZakMag(cntrlTT))
                frm.ShowDialog(this);

            this.Select();
            if (!String.IsNullOrWhiteSpace(cntrlTT.wynikIndex))
            {
                tbxIndeksDo.Text = cntrlTT.wynikIndex;
                tbxWyrCenDo.Text = cntrlTT.wynikWyrCen.ToString();
            }
        }

        /// <summary>
        /// The customer labels and pickers appear together. When unchecked, btnOk sends an empty
        /// customer symbol.
        /// </summary>
        private void cbxWybranyKontrahent_CheckedChanged(object sender, EventArgs e)
        {
            lblKth1.Visible = cbxWybranyKontrahent.Checked;
            lblKth2.Visible = cbxWybranyKontrahent.Checked;

            cbSySlow.Visible = cbxWybranyKontrahent.Checked;
            cbxSyKth.Visible = cbxWybranyKontrahent.Checked;
        }

        private void DajNagObEw()
        {
            dsxSlKth.XNagObEw.Clear();
            // Loads the dictionaries of category 'K'. Selecting row 0 gives cbSySlow a
            // SelectedValue, which btnOk converts with ToString even when no customer is chosen.
            XNagObEw.DajWszystkoSingleTableKategoria(dsxSlKth, 'K');
            cbSySlow.SelectedIndex = 0;
        }

        private void cbSySlow_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Restricts the customer picker to the selected dictionary. With no selection the
            // picker is disabled.
            if(cbSySlow.SelectedValue != null)
            {
                cbxSyKth.Enabled = true;
                cbxSyKth._FiltrSySlow = cbSySlow.SelectedValue.ToString();
            }
            else
                cbxSyKth.Enabled = false;
        }

        private void nbxRokOd_Leave(object sender, EventArgs e)
        {
            // Keeps the read-only year-to in step. The month span in btnOk builds both ends from
            // nbxRokOd.
            nbxRokDo.Wartosc = nbxRokOd.Wartosc;
        }

        private void btnAnuluj_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // At least one of invoices and corrections must be chosen.
            if (!cbxDrukFaktur.Checked && !cbxDrukKorekt.Checked)
            {
                MessageBox.Show("Musisz wybrać faktury lub korekty", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error); return;
            }
            DateTime dataOd = datDataSprzedazyOd.Value;
            DateTime dataDo = datDataSprzedazyDo.Value;
            bool czyDaty = false;
            // On the month tab the period is computed from the month/year boxes. For months 2 to
            // 4, dataOd is day 1 of month 2, and dataDo is day 1 of month 4 moved one month on and
            // one day back, the last day of month 4.
            if(tabWybor.SelectedTab.Name == tabDataSprzedazy.Name)
            {
                czyDaty = true;
                dataOd = new DateTime((int)nbxRokOd.Wartosc, (int)nbxMiesiacOd.Wartosc, 1);
                dataDo = new DateTime((int)nbxRokOd.Wartosc, (int)nbxMiesiacDo.Wartosc, 1);
                dataDo = dataDo.AddMonths(1).AddDays(-1);
            }
            else if (dataOd.Year != dataDo.Year)
            {
                MessageBox.Show("Wydruk możliwy tylko w obrębie jednego roku - popraw przedział dat", "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            int wyrCenOd, wyrCenDo;
            // Both price marks must parse as integers before any data is fetched.
            if (!int.TryParse(tbxWyrCenOd.Text, out wyrCenOd) || !int.TryParse(tbxWyrCenDo.Text, out wyrCenDo))
            {
                MessageBox.Show("Niepoprawny wyróżnik ceny", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error); return;
            }

            // Plant and warehouse values are cast to int. Register, group and dictionary values
            // are passed as strings.
            cntrl.DajDaneSprzedazy(cbxDrukFaktur.Checked, cbxDrukKorekt.Checked, czyDaty, dataOd, dataDo, cbbRejestr.SelectedValue.ToString(),
                (int)cbSZakl.SelectedValue, (int)cbSMagOd.SelectedValue, (int)cbSMagDo.SelectedValue, 
                cbbGrupaOd.SelectedValue.ToString(), 
                cbbGrupaDo.SelectedValue.ToString(), tbxIndeksOd.Text, wyrCenOd, tbxIndeksDo.Text, wyrCenDo, 
                cbSySlow.SelectedValue.ToString(), cbxWybranyKontrahent.Checked ? cbxSyKth.Text : "", dsMelvoniaFakt, lblSlad);
            var view = dsMelvoniaFakt.FAFaktPoz.AsDataView();
            // Sorts by plant, warehouse, group, item and price mark so that rows arrive in the
            // order the report groups them.
            view.Sort = "SyZak, SyMag, SyGrup, SyMat, WyrCen";
            // The Excel path takes the sorted view, then closes this form without printing.
            if(rbnExcel.Checked)
            {
                using (var frm = new FrmExcel(upr, view))
                    frm.ShowDialog(this);
                this.Close();
                return;
            }
            // Builds the first header line of repRaportWyboru from the displayed texts of the
            // chosen criteria.
            string innerStr = "Warunki wyboru: ";
            innerStr += "Rejestr " + cbbRejestr.Text;
            innerStr += ". Zakład " + cbSZakl.Text + ". Magazyn od " + cbSMagOd.Text + " do " + cbSMagDo.Text;
            if (rbnTylkoZbiorowka.Checked)
                innerStr += ". Tylko sumy zbiorcze";
            else if (rbnGrupujAsortymenty.Checked)
                innerStr += ". Sumy na asortymenty";
            innerStr += ". Grupa asortymentowa od " + cbbGrupaOd.SelectedValue.ToString() + " do " + cbbGrupaDo.SelectedValue.ToString();
            if (!string.IsNullOrEmpty(tbxIndeksOd.Text))
                innerStr += ". Asortyment od " + tbxIndeksOd.Text + "." + tbxWyrCenOd.Text;
            // When a lower symbol is also given, this joins on with " do " to read as one range.
            if (!string.IsNullOrEmpty(tbxIndeksDo.Text))
                innerStr += (string.IsNullOrEmpty(tbxIndeksOd.Text) ? ". Asortyment do " : " do ") + tbxIndeksDo.Text + "." + tbxWyrCenDo.Text;
            if (cbxWybranyKontrahent.Checked)
                innerStr += ". Dla kontrahenta " + cbxSyKth.Text + " ";

            repRaportWyboru.Fields["Linia1"].Text = innerStr;
            // Picks the second header line: both chosen gives "faktur i korekt", corrections only
            // gives "tylko z korekt". When corrections are unchecked, the check below overrides it
            // to "tylko z faktur".
            if (cbxDrukFaktur.Checked && cbxDrukKorekt.Checked)
                innerStr = "Pozycje z faktur i korekt.";
            else if (!cbxDrukFaktur.Checked)
                innerStr = "Pozycje tylko z korekt.";
            if (!cbxDrukKorekt.Checked)
                innerStr = "Pozycje tylko z faktur.";
            // Adds the period in the form the active tab used.
            if (tabWybor.SelectedTab.Name == tabDataSprzedazy.Name)
                innerStr += " Data sprzedazy od " + nbxMiesiacOd.Text + "/" + nbxRokOd.Text + " do " + nbxMiesiacDo.Text + "/" + nbxRokDo.Text;
            else
                innerStr += " Data wystawienia od " + datDataSprzedazyOd.Text + " do " + datDataSprzedazyDo.Text;
            repRaportWyboru.Fields["Linia2"].Text = innerStr;

            // Hands the header report, the names table report, the detail report, bds and
            // FAFaktPoz's column names to FrmWydruk. Anuluj set means the print was dropped.
            var frmWyd = new FrmWydruk(this, upr, "FAKT", "FA-MELVONIA-01", repRaportWyboru, null, repTabelaNazw, null, repDetale, null, bds, null, dsMelvoniaFakt.FAFaktPoz.Columns.Cast<DataColumn>().Select(c => c.ColumnName).ToArray());
            if (frmWyd.Anuluj)
                return;

            // The view is set after FrmWydruk is built. The section switches below stay on the
            // shared repDetale definition, so they are reset first to apply to this run only.
            repDetale.DataSource.Recordset = view;
            repDetale.Sections["Detail"].Visible = true;
            repDetale.Sections["Grupa_Header"].Visible = true;
            repDetale.Sections["Magazyn_Header"].Visible = true;
            repDetale.Sections["SyMat_Footer"].Visible = false;
            repDetale.Fields["RazemGrupa"].Font.Bold = true;
            repDetale.Fields["RazemIlosc"].Font.Bold = true;
            repDetale.Fields["RazemWartosc"].Font.Bold = true;
            repDetale.Fields["RazemWynik"].Font.Bold = true;
            // Totals-only mode hides detail rows and the group and warehouse headers, leaving
            // plain-weight totals. Item-sum mode hides the detail rows and shows the per-item
            // SyMat footer instead.
            if (rbnTylkoZbiorowka.Checked)
            {
                repDetale.Sections["Detail"].Visible = false;
                repDetale.Sections["Grupa_Header"].Visible = false;
                repDetale.Sections["Magazyn_Header"].Visible = false;
                repDetale.Fields["RazemGrupa"].Font.Bold = false;
                repDetale.Fields["RazemIlosc"].Font.Bold = false;
                repDetale.Fields["RazemWartosc"].Font.Bold = false;
                repDetale.Fields["RazemWynik"].Font.Bold = false;
            }
            else if (rbnGrupujAsortymenty.Checked)
            {
                repDetale.Sections["Detail"].Visible = false;
                repDetale.Sections["SyMat_Footer"].Visible = true;
            }

            // Fits the main report's width to the page first, then sets fixed left and top margins
            // before showing it.
            new SkalowanieRaportow().DostusujSzerokoscDoStrony(frmWyd.RaportGlowny);
            frmWyd.RaportGlowny.Layout.MarginLeft = 800;
            frmWyd.RaportGlowny.Layout.MarginTop = 100;
            frmWyd.PokazSlownik();
        }
    }
}
