/*
 * Prints the register of correction invoices issued in a chosen month and year, for one invoice
 * register or for all of them. When the form is shown it sets the period to today's month and
 * year. It also fills the register combo with an "all registers" row keyed "*", followed by the
 * registers loaded into dss. On OK it has the print controller fill dsFaktNagPoz for the period,
 * reloads the report definitions, builds a line describing the selection and hands the reports to
 * the print dialog. Two subreport section handlers share the ilePoz counter to switch between a
 * per-correction footer and a single separator line.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Wydruki;
using Infra.Bezpieczenstwo;
using Infra.Formy;

namespace Faktura
{
    public partial class FrmRejestrKorektZaMc : Form
    {
        /// <summary>
        /// Permissions, passed on to the print dialog.
        /// </summary>
        Uprawnienia upr;
        /// <summary>
        /// Print controller that fills dsFaktNagPoz with the month's corrections.
        /// </summary>
        CntrlWydruki cntrl;

        /// <summary>
        /// ExtendForm is called after InitializeComponent, once the controls exist.
        /// </summary>
        internal FrmRejestrKorektZaMc(Uprawnienia pUpr, CntrlWydruki pCntrl)
        {
            InitializeComponent();
            upr = pUpr;
            cntrl = pCntrl;
            ifeExtender.ExtendForm();
        }

        private void FrmRejestrKorektZaMc_Shown(object sender, EventArgs e)
        {
            lblSlad.Text = "";
            lblSlad.Refresh();
            
            nbxMiesiac.Wartosc = DateTime.Today.Month;
            nbxRok.Wartosc = DateTime.Today.Year;

            // rejestry
            dss.Tables.Add("FARejFakt");
            dss.Tables["FARejFakt"].Columns.Add("RejestrFaktur", typeof(string));
            dss.Tables["FARejFakt"].Columns.Add("Nazwa", typeof(string));
            dss.Tables["FARejFakt"].Columns.Add("SposobNumeracji", typeof(string));
            dss.Tables["FARejFakt"].Columns.Add("FormatNumeruFaktury", typeof(string));
            dss.Tables["FARejFakt"].Columns.Add("ZnakRozdzielenia", typeof(string));
            dss.Tables["FARejFakt"].Columns.Add("RejFiskal", typeof(bool));
            dss.Tables["FARejFakt"].Columns.Add("OdBrutto", typeof(bool));
            dss.Tables["FARejFakt"].Columns.Add("RejWalut", typeof(bool));
            dss.Tables["FARejFakt"].Columns.Add("Zaliczki", typeof(bool));
            dss.Tables["FARejFakt"].Columns.Add("NrWlasny", typeof(bool));
            dss.Tables["FARejFakt"].Columns.Add("IleNaWskaznik", typeof(Int32));
            dss.Tables["FARejFakt"].Columns.Add("wspolnaNumeracja", typeof(bool));
            dss.Tables["FARejFakt"].Columns.Add("TrescDoFK", typeof(string));
            dss.Tables["FARejFakt"].Columns.Add("Oper", typeof(string));
            dss.Tables["FARejFakt"].Columns.Add("DataCzas", typeof(DateTime));

            // The "*" row is added before the registers are loaded, so it sits at index 0. That is
            // the index selected at the end of this method, and btnOk_Click treats "*" as all
            // registers.
            dss.Tables["FARejFakt"].Rows.Add(new object[] { "*", "Wszyskie rejestry", "", "", "", false, false, false, false, false, 0, false, "", "", DateTime.Now, });

            FARejFakt.DajWszystko(dss);
            // The DataMember can only be set once the FARejFakt table exists in dss. The combo
            // then shows Nazwa while its value stays the RejestrFaktur code.
            bdsRejFakt.DataMember = "FARejFakt";
            cbbRejestr.DisplayMember = "Nazwa";
            cbbRejestr.ValueMember = "RejestrFaktur";

            cbbRejestr.SelectedIndex = 0;
        }

        private void btnAnuluj_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Checking either box clears the other, so the two options exclude each other. Unchecking
        /// a box leaves the other as it is, which keeps the two handlers from calling each other in
        /// a loop.
        /// </summary>
        private void cbxTylkoZbiorowka_CheckedChanged(object sender, EventArgs e)
        {
            if (cbxTylkoZbiorowka.Checked)
            {
                cbxDrukPozycji.Checked = false;
            }
        }

        private void cbxDrukPozycji_CheckedChanged(object sender, EventArgs e)
        {
            if (cbxDrukPozycji.Checked)
            {
                cbxTylkoZbiorowka.Checked = false;
            }
        }

        /// <summary>
        /// Counts the detail sections printed for the current correction. It is reset at each
        /// GroupHeader1.
        /// </summary>
        int ilePoz;
        private void btnOk_Click(object sender, EventArgs e)
        {
            // For the "*" row the controller receives "*" as the register code.
            cntrl.DajDaneKorektyMc(nbxRok.Wartosc, nbxMiesiac.Wartosc, cbbRejestr.SelectedValue.ToString(),dsFaktNagPoz,lblSlad);

            // ustaw definicje raportów
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmRejestrKorektZaMc));
            // Reloading the definitions drops the data sources, visibility and handlers set by an
            // earlier OK click, so each print starts from the stored layout.
            repDetale.ReportDefinition = resources.GetString("repDetale.ReportDefinition");
            repTabelaNazw.ReportDefinition = resources.GetString("repTabelaNazw.ReportDefinition");
            repTabelaNumerow.ReportDefinition = resources.GetString("repTabelaNumerow.ReportDefinition");

            // opisz co drukujesz
            string warunki = "Warunki wyboru: ";

            // For register A in month 3, the line reads "Warunki wyboru: Rejestr A" plus the
            // register name, then "     Za mies/rok: 3/" and the year.
            if (cbbRejestr.SelectedValue.ToString() == "*")
                warunki += "Wszystkie rejestry";
            else
                warunki += @"Rejestr " + cbbRejestr.SelectedValue.ToString() + " " + cbbRejestr.Text;

            warunki += @"     Za mies/rok: " + nbxMiesiac.Text + "/" + nbxRok.Text;

            // When TylkoZbiorowka is checked, DrukPozycji has been cleared, so both notes appear.
            if (!cbxDrukPozycji.Checked)
                warunki += "    Bez pozycji korekt";

            if (cbxTylkoZbiorowka.Checked)
                warunki += "    Tylko sumy zbiorcze";

            repRaportWyboru.Fields["Linia1"].Text = warunki;

            Wydruki.Prezentacja.FrmWydruk frm = new Wydruki.Prezentacja.FrmWydruk(this, upr,
                "FAKT", "FA-WYDRUZ-02",
                repRaportWyboru, null,
                repTabelaNazw, null,
                repDetale, null,
                bdsRejFakt, null,
                dsFaktNagPoz.FARejFakt.Columns.Cast<DataColumn>().Select(c => c.ColumnName).ToArray());            

            // If the dialog reports cancellation, nothing is bound and nothing is shown.
            if (frm.Anuluj)
                return;
                        
            // DATASET            
            repDetale.DataSource.Recordset = dsFaktNagPoz.FARejFakt;
            // The same SumyVAT table feeds three nested subreports: the register totals, the
            // overall totals and the per-invoice totals.
            repDetale.Fields["sumyVATRejestr"].Subreport.DataSource.Recordset = dsFaktNagPoz.SumyVAT;
            repDetale.Fields["sumyVAT"].Subreport.DataSource.Recordset = dsFaktNagPoz.SumyVAT;
            repDetale.Fields["Faktury"].Subreport.DataSource.Recordset = dsFaktNagPoz.FAKorPoz1;
            repDetale.Fields["Faktury"].Subreport.Fields["sumyVATFaktura"].Subreport.DataSource.Recordset = dsFaktNagPoz.SumyVAT;

            // Correction positions are printed only when they were requested.
            repDetale.Fields["Faktury"].Subreport.Sections[C1.Win.C1Report.SectionTypeEnum.Detail].Visible = cbxDrukPozycji.Checked;
            
            // With only summary totals, the whole Faktury subreport is hidden.
            if (cbxTylkoZbiorowka.Checked)
                repDetale.Fields["Faktury"].Visible = false;            

            // dostosuj szerokość do szer. strony
            SkalowanieRaportow ska = new SkalowanieRaportow();
            ska.DostusujSzerokoscDoStrony(frm.RaportGlowny);

            // These margins are assigned after the width scaling.
            frm.RaportGlowny.Layout.MarginLeft = 800;
            frm.RaportGlowny.Layout.MarginTop = 100;

            // repDetale's definition is loaded again at the top of each OK click, so this is a new
            // subreport and the two handlers run once per section.
            C1.Win.C1Report.C1Report subReport = repDetale.Fields["Faktury"].Subreport;
            subReport.EndSection += new C1.Win.C1Report.ReportEventHandler(subReport_EndSection);
            subReport.StartSection += new C1.Win.C1Report.ReportEventHandler(subReport_StartSection);

            frm.PokazSlownik();

        }
        /// <summary>
        /// From the second detail of a correction onward, the footer is shown and liniaPoz is
        /// hidden. A correction with one position keeps only the line. A correction with three
        /// positions shows the footer once ilePoz reaches 2.
        /// </summary>
        void subReport_EndSection(object sender, C1.Win.C1Report.ReportEventArgs e)
        {
            if (!cbxDrukPozycji.Checked)
                return;           
            
            // The enum values are compared through their names, which matches a direct enum
            // comparison.
            if (e.Section.ToString() == C1.Win.C1Report.SectionTypeEnum.Detail.ToString())
            {
                ilePoz++;
                if (ilePoz > 1)
                {
                    repDetale.Fields["Faktury"].Subreport.Sections["Faktura_Footer"].Visible = true;
                    repDetale.Fields["Faktury"].Subreport.Fields["liniaPoz"].Visible = false;
                }
            }
            
        }
        /// <summary>
        /// At each GroupHeader1, the counter and both visibilities return to the single-position
        /// state: footer hidden, line shown. Both handlers do nothing when positions are not
        /// printed, so the loaded layout stays as it is.
        /// </summary>
        void subReport_StartSection(object sender, C1.Win.C1Report.ReportEventArgs e)
        {
            if (!cbxDrukPozycji.Checked)
                return;

            if (e.Section == C1.Win.C1Report.SectionTypeEnum.GroupHeader1)
            {
                ilePoz = 0;
                repDetale.Fields["Faktury"].Subreport.Sections["Faktura_Footer"].Visible = false;
                repDetale.Fields["Faktury"].Subreport.Fields["liniaPoz"].Visible = true;
            }

        }
      
               
    }
}
