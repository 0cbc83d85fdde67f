/*
 * Collects the settings for a batch print of documents and runs that print through the controller
 * passed to the constructor. On Load the controller returns a parameter object and fills the
 * template and seniority-type datasets. The parameter object then becomes the data source of
 * bdsParametry, to which most controls are bound. The radio buttons and the two search handlers
 * also write to that object directly. The print button validates the form, gets the data to print
 * (with or without a preview), asks for a printer, and runs the print in a progress window.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Infra.Formy;
using Infra.Formy.RaportPostepuBGW;
using Infra.Standardy;
using Infra.KP.PrzetwarzanieSeryjne.Model;
using Infra.KP.PrzetwarzanieSeryjne.Logika;
using Infra.GarmeTor.XKP.StrukturyDanychKP;
using SyvaTia;
using Infra.GarmeTor.XKPSlowniki;

namespace Infra.KP.PrzetwarzanieSeryjne.Widok
{
    public partial class FrmPrzetwarzanieSeryjneUmowyStaz : Form
    {
        
        #region Zmienne lokalne

        /// <summary>
        /// Controller that supplies the starting data, reloads the lists and does the printing;
        /// every handler that talks to the data layer goes through it.
        /// </summary>
        CntrlPrzetwarzanieSeryjneUmowyStaz cntrl;
        /// <summary>
        /// Produced in Load by DajDanePoczatkowe. The same instance is the bdsParametry data
        /// source, so bound controls and direct assignments both change it. It is null until Load
        /// has run.
        /// </summary>
        ParametryWydrukuUmowyStaz parametry;
        /// <summary>
        /// Set once in Load from the symbol the parameters arrived with, before binding, so
        /// anything typed later cannot change it.
        /// </summary>
        bool symbolDziennikaStaly;

        #endregion

        #region Konstruktory
        
        public FrmPrzetwarzanieSeryjneUmowyStaz(CntrlPrzetwarzanieSeryjneUmowyStaz cntrl)
        {
            InitializeComponent();
            // Called after InitializeComponent because the extender works on controls that must
            // already exist.
            infraFormExtender1.ExtendForm();
            lblKomentazWzor.Font = new Font(lblKomentazWzor.Font, FontStyle.Bold);

            this.cntrl = cntrl;
        }

        #endregion
        
        #region Metody obsługi zdarzeń
        
        private void FrmPrzetwarzanieSeryjneUmowyStaz_Load(object sender, EventArgs e)
        {
            // Fills dsWzorce and dsStaz before binding, so the template and seniority combos
            // already hold their rows when bdsParametry starts pushing parameter values into them.
            cntrl.DajDanePoczatkowe(out parametry, out TypZmianyHistoriaPracyEnum[] dopuszczalne, out TypUmowyOPraceEnum[] dopUmowy, dsWzorce, dsStaz);
            // The contract-type combo is filled before binding. Its SelectedItem binding to
            // PodstDodat can only select a value that is already among Items.
            UstawDopuszczalneTypyUmowyOPrace(dopUmowy);

            symbolDziennikaStaly = !String.IsNullOrEmpty(parametry.SymbolDziennika);
            // Swapping the type-only data source for the instance binds every control and raises
            // CurrentItemChanged, which sets the radio buttons and the state of the new-documents
            // group.
            bdsParametry.DataSource = parametry;
        }

        /// <summary>
        /// Setting Checked raises rbOpcjaDruku_CheckedChanged, which writes the same value back. If
        /// OpcjaDruku has a value not listed here, all radio buttons stay as they are.
        /// </summary>
        private void UstawRadioButtony()
        {
            switch (parametry.OpcjaDruku)
            {
                case OpcjaDrukuUmowyEnum.TylkoNowe:
                    rbOpcjaDrukuTylkoNowe.Checked = true;
                    break;
                case OpcjaDrukuUmowyEnum.Zaakceptowane:
                    rbOpcjaDrukuZaakceptowane.Checked = true;
                    break;
                case OpcjaDrukuUmowyEnum.Niezaakceptowane:
                    rbOpcjaDrukuNiezaakceptowane.Checked = true;
                    break;
            }
        }

        private void UstawDopuszczalneTypyUmowyOPrace(TypUmowyOPraceEnum[] typyUmowy)
        {
            // Clears first so that a repeated call does not duplicate entries.
            cmbTypUmowyOPrace.Items.Clear();
            foreach (TypUmowyOPraceEnum typ in typyUmowy)
                cmbTypUmowyOPrace.Items.Add(typ);

            cmbTypUmowyOPrace.ResetText();
            // Expects at least one type: with an empty array, selecting index 0 throws
            // ArgumentOutOfRangeException.
            cmbTypUmowyOPrace.SelectedIndex = 0;            
        }
        
        private void WyswietlOpisWzoruDokumentu()
        {
            if (cmbWzorDok.SelectedIndex >= 0)
            {
                // Works because the combo's DataSource is bdsWzorce, so the combo index and the
                // binding-source index point to the same row. An index of -1 falls to the else
                // branch.
                DSWzorce.WzorceRow rowOpis = (DSWzorce.WzorceRow)((DataRowView)bdsWzorce[cmbWzorDok.SelectedIndex]).Row;
                txtWzorDokOpis.Text = rowOpis.opis;
            }
            else
            {
                txtWzorDokOpis.Text = "";
            }
            // The tooltip repeats the whole description, since the read-only box is narrower than
            // long texts.
            tipNazwaDok.SetToolTip(txtWzorDokOpis, txtWzorDokOpis.Text);
        }
        
        private void FrmPrzetwarzanieSeryjneUmowyStaz_Shown(object sender, EventArgs e)
        {
            cmbWzorDok._ClearErrors();
        }
        
        /// <summary>
        /// Shared by all three radio buttons. It fires for the button losing its check as well as
        /// the one gaining it, so it reads which button is checked instead of using sender. If none
        /// is checked, nothing is written.
        /// </summary>
        private void rbOpcjaDruku_CheckedChanged(object sender, EventArgs e)
        {
            if (rbOpcjaDrukuTylkoNowe.Checked)
                parametry.OpcjaDruku = OpcjaDrukuUmowyEnum.TylkoNowe;
            else if (rbOpcjaDrukuZaakceptowane.Checked)
                parametry.OpcjaDruku = OpcjaDrukuUmowyEnum.Zaakceptowane;
            else if (rbOpcjaDrukuNiezaakceptowane.Checked)
                parametry.OpcjaDruku = OpcjaDrukuUmowyEnum.Niezaakceptowane;
        }

        private void bdsParametry_CurrentItemChanged(object sender, EventArgs e)
        {
            UstawRadioButtony();

            // Only for TylkoNowe is the new-documents group editable and the template required.
            // Other options disable the group and clear its error marks, so no errors from the
            // required state remain on disabled fields.
            if (parametry.OpcjaDruku == OpcjaDrukuUmowyEnum.TylkoNowe)
            {
                grpNoweDokumenty.Enabled = true;
                // When the parameters arrive with a register symbol already filled, the field is
                // locked and skipped by Tab. One that arrived empty stays editable, also after typing.
                txtSymbolDziennika.ReadOnly = symbolDziennikaStaly;
                txtSymbolDziennika.TabStop = !txtSymbolDziennika.ReadOnly;
                cmbWzorDok._Wymagane = true;
            }
            else
            {
                grpNoweDokumenty.Enabled = false;
                cmbWzorDok._Wymagane = false;
                cmbWzorDok._ClearErrors();
                txtSymbolDziennika._ClearErrors();
            }
        }

        private void bdsWzorce_BindingComplete(object sender, BindingCompleteEventArgs e)
        {

        }

        private void cmbTypDokumentu_Format(object sender, ListControlConvertEventArgs e)
        {
            // Casts ListItem straight to the enum, so it suits only a list control whose items are
            // TypZmianyHistoriaPracyEnum values.
            TypZmianyHistoriaPracyEnum typ = (TypZmianyHistoriaPracyEnum)e.ListItem;
            e.Value = KPEnumRozszerzenia.DajOpis(typ);
        }

        private void ideOkresOd__CustomValidation(object sender, CustomValidationEventArgs e)
        {
        }

        private void ideOkresDo__CustomValidation(object sender, CustomValidationEventArgs e)
        {
            // Checks only when both dates are filled, leaving an empty field to the required
            // check. Equal dates pass; an end one day before the start sets CriticalError with the
            // message.
            if (!ideOkresOd.ValueIsDbNull && !ideOkresDo.ValueIsDbNull)
            {
                if (ideOkresDo.Value < ideOkresOd.Value)
                {
                    e.CriticalError = true;
                    e.ErrorMessage = "Koniec okresu nie może być datą wcześniejszą od początku okresu.";
                }
            }
        }

        private void cmbRodzStaz_Format(object sender, ListControlConvertEventArgs e)
        {
            if (e.ListItem != null)
            {
                // Items come from bdsStaze as DataRowView, so the row is reached through Row. Code
                // 3 with short name "ABC" displays as "3 - ABC".
                KPSLSTAZDataSet.KPStazNaglowkiRow row = (KPSLSTAZDataSet.KPStazNaglowkiRow)((DataRowView)e.ListItem).Row;
                e.Value = row.RodzStazu.ToString() + " - " + row.NazwaSkr;
            }
        }

        private void cmbWzorDok_SelectedIndexChanged(object sender, EventArgs e)
        {
            WyswietlOpisWzoruDokumentu();
        }

        private void cmbWzorDok_BtnSzukajClick(object sender, EventArgs e)
        {
            try
            {
                // The controller offers a template choice and returns its id; a null or empty id
                // means nothing new was chosen.
                string idWzorca = cntrl.WczytajWzorzecDokumentu(parametry, this);

                // Binding is suspended while dsWzorce is refilled, so the combo does not push a
                // transient selection into WzorDokumentu before the final value below is set.
                bdsParametry.SuspendBinding();
                try
                {
                cntrl.DajWzorceDokumentow(dsWzorce, parametry.TypDokumentu);
                
                // Nowa lista wzorców zawiera wzorzec wybierany 
                // -> ustaw go jako bieżący
                if (!string.IsNullOrEmpty(idWzorca))
                    parametry.WzorDokumentu = idWzorca;
                else
                {
                    // The current template is missing from the reloaded list, so the first row is
                    // used, or null if the list is empty.
                    if (dsWzorce.Wzorce.Where(row => row.symbol == parametry.WzorDokumentu).Count() == 0)
                    {
                        if (dsWzorce.Wzorce.Count > 0)
                            parametry.WzorDokumentu = dsWzorce.Wzorce[0].symbol;
                        else
                            parametry.WzorDokumentu = null;
                    }
                }
                }
                finally
                {
                    bdsParametry.ResumeBinding();
                }
                // Refreshed after ResumeBinding, when the combo reflects the final WzorDokumentu.
                WyswietlOpisWzoruDokumentu();
            }
            catch (Exception ex)
            {
                OknaDialogowe.ErrorSzablon(
                    "Wystąpił błąd podczas pobierania wzorca dokumentu",
                    "Pobieranie wzorca dokumentu",
                    this,
                    ex);
            }            
        }

        private void cmbRodzStaz_BtnSzukajClick(object sender, EventArgs e)
        {
            try
            {
                // Same pattern as the template search: a returned code wins; otherwise the current
                // code is kept if still listed.
                short? RodzStazu = cntrl.WczytajRodzajStazu(parametry, this);

                bdsParametry.SuspendBinding();
                try
                {
                cntrl.DajRodzajeStazu(dsStaz);

                if (RodzStazu != null)
                    parametry.RodzajStazu = RodzStazu;
                else
                {
                    // A null current code is compared as -1. If no row matches, the first row is
                    // used, or null if the table is empty.
                    if (dsStaz.KPStazNaglowki.Where(row => row.RodzStazu == (parametry.RodzajStazu ?? -1)).Count() == 0)
                    {
                        if (dsStaz.KPStazNaglowki.Count > 0)
                            parametry.RodzajStazu = dsStaz.KPStazNaglowki[0].RodzStazu;
                        else
                            parametry.RodzajStazu = null;
                    }
                }

                }
                finally
                {
                    bdsParametry.ResumeBinding();
                }
                
            }
            catch (Exception ex)
            {
                OknaDialogowe.ErrorSzablon(
                    "Wystąpił błąd podczas pobierania rodzaju stażu",
                    "Pobieranie rodzaju stażu",
                    this,
                    ex);
            }            
        }

        private void btnDrukuj_Click(object sender, EventArgs e)
        {
            // Stops at the first failed validation of the form's controls.
            if (!InfraFormExtender.Validate(this))
                return;

            DataSet dane = null;
            if (chkPokazListeOsob.Checked)
            {
                try
                {
                    // The preview receives the form as owner. A null result, including one left by
                    // an exception here, ends the click without printing.
                    dane = cntrl.DajDokumentyDoDrukuPodglad(parametry, this);
                }
                catch (Exception ex)
                {
                    OknaDialogowe.ErrorSzablon(
                        "Wystąpił nieoczekiwany błąd aplikacji.",
                        "Błąd",
                        this,
                        ex);
                }

                if (dane == null)
                    return;
            }
            else
            {
                try
                {
                    // Here an exception returns explicitly. A null result is not checked and goes
                    // on to the printer dialog.
                    dane = cntrl.DajDokumentyDoDruku(parametry);
                }
                catch (Exception ex)
                {
                    OknaDialogowe.ErrorSzablon(
                        "Wystąpił nieoczekiwany błąd aplikacji.",
                        "Błąd",
                        this,
                        ex);
                    return;
                }
            }

            if (dlgDrukowanie.ShowDialog(this) == DialogResult.OK)
            {
                // The chosen printer is stored in the parameters, which the lambda below passes to
                // the controller.
                parametry.WybranaDrukarka = dlgDrukowanie.PrinterSettings.PrinterName;

                try
                {
                    this.UseWaitCursor = true;

                    FrmDrukowanieDokumentowPostep frm = new FrmDrukowanieDokumentowPostep();

                    // The progress form runs this lambda, which captures parametry and dane from
                    // this click; the returned null is its result.
                    frm.Logika = new PracaZRaportem((raportPostepu) =>
                        {
                            cntrl.WydrukujDokumentyPostep(parametry, dane, raportPostepu);

                            return null;
                        });

                    frm.ShowDialog(this);

                    this.UseWaitCursor = false;
                }
                catch (Exception ex)
                {
                    // Resets the wait cursor on failure too, since the line that does it after
                    // ShowDialog is skipped by the exception.
                    this.UseWaitCursor = false;
                    OknaDialogowe.ErrorSzablon(
                        "Wystąpił błąd podczas drukowania dokumentów.",
                        "Błąd",
                        this,
                        ex);
                }
            }
        }

        private void btnZamknij_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #endregion


    }
}
