/*
 * Collects a year, contract group and organizational unit, stores them on the shared
 * CntrlRocznaKartaPracy controller, and then opens missing work cards, prints yearly cards, or
 * both. The constructor fills the unit combo and defaults through DajDane before the form extender
 * runs. The print handler validates input and sets the controller's period fields. For printing,
 * it runs DrukujKartyPracy inside a cancellable progress dialog, then binds the controller's
 * robKOP tables to the C1 report and its subreports before Drukuj shows the print form.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Infra.GarmeTor.XKP;
using Infra.KP.OkresyObrachunkowe;
using Infra.KP.Slowniki;
using Infra.Formy;
using Infra.KP.Wspolne.Logika;
using Infra.Standardy;
using Wydruki.Prezentacja;

namespace Infra.KP.RocznaKartaPracy
{
    public partial class FrmRocznaKartaPracyWydruk : Form
    {
        CntrlRocznaKartaPracy cntrl;
        public FrmRocznaKartaPracyWydruk(CntrlRocznaKartaPracy pCntrl)
        {
            // The controller must be assigned before DajDane, which reads cntrl.upr.
            cntrl = pCntrl;
            InitializeComponent();
            DajDane();
            infraFormExtender1.ExtendForm();
        }

        private void DajDane()
        {
            CntrlKPOkresyObrachunkowe cntrlOkres = new CntrlKPOkresyObrachunkowe(cntrl.upr);
            cntrlOkres.DajMiesiacObrachunkowyKP();

            CntrlKPWspolne cntrlWsp = new CntrlKPWspolne(cntrl.upr);
            List<KPSlKOrg> lFilteredList = new List<KPSlKOrg>(cntrlWsp.DajKomorkiOrganizacyjne(XKPConst.SymbolSlKOrg));
            DateTime dataWydruku = DateTime.Now;
            // Removes units the user has no permission for as of the print date, leaving the list
            // that both the controller copy and the combo use.
            cntrlWsp.UsunKomorkiBezUprawnien(XKPConst.SymbolSlKOrg, dataWydruku, lFilteredList);
            // vListaKomorek gets its own copy of the permission-filtered units, so the "Wszystkie"
            // row inserted below for the combo does not reach it.
            cntrl.vListaKomorek = new List<KPSlKOrg>(lFilteredList);
            // Puts a "Wszystkie" entry at index 0 so it is the first choice in the combo.
            KPSlKOrg komRoot = new KPSlKOrg("", "", "Wszystkie", "Wszystkie", "", dataWydruku, dataWydruku, "", dataWydruku);
            lFilteredList.Insert(0, komRoot);
            bdsKomorki.DataSource = lFilteredList;
            rokTB.numRok.Value = DateTime.Now.Year;
            cmbGrupaUmow.Items.Add("Podstawowe");
            cmbGrupaUmow.Items.Add("Dodatkowe");
            cmbGrupaUmow.Text = "Podstawowe";
        }

        private void btnZamknij_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnDrukuj_Click(object sender, EventArgs e)
        {
            // Any year below 2000, for example 1999, is rejected and nothing is stored on the
            // controller.
            if (rokTB.numRok.Value < 2000) { MessageBox.Show("Błędny rok.", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error); return; }
            // At least one of the two actions must be ticked.
            if (!otworzKartyPracyCBox.Checked && !drukujCBox.Checked) { MessageBox.Show("Wybierz otwarcie kart pracy lub drukowanie.", "Brak wyboru", MessageBoxButtons.OK, MessageBoxIcon.Warning); return; }

            cntrl.vRok = Convert.ToInt32(rokTB.numRok.Value);
            // For example, 2023 gives a range from 1 Jan 2023 to 31 Dec 2023.
            cntrl.vDataOd = new System.DateTime(cntrl.vRok, 1, 1);
            cntrl.vDataDo = new System.DateTime(cntrl.vRok, 12, 31);
            cntrl.vKomorka = cmbKomorkaOrg.SelectedValue.ToString();
            // Any group text containing "Podst" maps to 'P'; every other choice maps to 'D'.
            cntrl.vPodstDodat = cmbGrupaUmow.Text.Contains("Podst") ? 'P' : 'D';

            if (otworzKartyPracyCBox.Checked)
            {
                // UtworzROBKOP is called with false here and with true before printing, so ticking
                // both boxes builds it twice.
                cntrl.UtworzROBKOP(false);
                cntrl.OtworzKartyPracy(true);
            }

            if (drukujCBox.Checked)
            {
                cntrl.UtworzROBKOP(true);
                var raport = new Infra.Formy.RaportPostepuDialog();
                raport.Text = "Wydruk rocznej karty pracy";
                raport.InformacjaPoczatkowa = "Przygotowywanie danych...";
                raport.InformacjaFormat = "Wykonano kroków: {1} z {2}, {0}";
                raport.MoznaAnulowac = true;
                // Returns true on success and false when the work is cancelled through
                // AnulujException; that value is what Wynik later holds.
                raport.Logika = delegate(IRaportPostepu reporter)
                {
                    try { cntrl.DrukujKartyPracy(reporter); return true; }
                    catch (Infra.Typy.AnulujException) { return false; }
                };
                raport.ShowDialog(this.FindForm());
                // An Abort result shows the error captured by the dialog in Blad.
                if (raport.DialogResult == System.Windows.Forms.DialogResult.Abort)
                    OknaDialogowe.ErrorSzablon("Wystąpił błąd w trakcie wykonywania funkcji", raport.Blad);
                if ((bool)(object)raport.Wynik)
                {
                    // The czAbs subreport reads the CzAbsRok table. TypyAbsencji is a subreport
                    // nested inside czPracy, so it is reached through that subreport's Fields.
                    rocznaKartaPracyReport.DataSource.Recordset = cntrl.robKOP.RobKOP;                   
                    rocznaKartaPracyReport.Fields["czPracy"].Subreport.DataSource.Recordset = cntrl.robKOP.CzPracy;
                    rocznaKartaPracyReport.Fields["czAbs"].Subreport.DataSource.Recordset = cntrl.robKOP.Tables["CzAbsRok"];
                    rocznaKartaPracyReport.Fields["czPracy"].Subreport.Fields["TypyAbsencji"].Subreport.DataSource.Recordset = cntrl.robKOP.TypyAbsencji;
                    
                    Drukuj();
                }
                raport.Dispose();
            }
            // Reached on both paths once validation passes, so the form always closes after an
            // action.
            Close();
        }

        private void Drukuj()
        {
                FrmWydruk wydruk = new FrmWydruk(this, cntrl.upr, "FENLANIX", "KP-RK-RABS",
                    null, null, null, null, rocznaKartaPracyReport, null, null, true, null, bdsRobKop, null, null);
                // When the print form is cancelled, no scaling or display happens.
                if (!wydruk.Anuluj)
                {
                    Infra.Formy.SkalowanieRaportow skaluj = new Infra.Formy.SkalowanieRaportow();
                    skaluj.DostusujSzerokoscDoStrony(wydruk.RaportGlowny);
                    skaluj.DostusujSzerokoscDoRaportu(rocznaKartaPracyReport, wydruk.RaportGlowny);
                    skaluj.MinimalizujMarginesy(wydruk.RaportGlowny, 500);
                    try
                    {
                        // Hides the report Header section and keeps PageHeader visible before the
                        // print form is shown.
                        wydruk.RaportGlowny.Sections["Header"].Visible = false;
                        wydruk.RaportGlowny.Sections["PageHeader"].Visible = true;

                        wydruk.PokazSlownik();
                    }
                    catch { }
                }
        }
    }
}
