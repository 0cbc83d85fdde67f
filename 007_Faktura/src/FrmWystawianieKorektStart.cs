/*
 * Drives a modal window that issues a correction to an issued invoice or reopens an existing
 * correction. The user first picks the invoice register, the sale month and year and the invoice
 * number, then the correction register, number and date. SprawdzNaglowek checks the header and
 * ZamrozNaglowek locks it before the controller loads the correction positions into the grid. The
 * form and CntrlWystawianieKorekt share one typed dataset and the controller fields faFaktNag,
 * faKorNag, faKorNagOld and modyfikacja, which the event handlers fill step by step. Positions are
 * edited one at a time through the controller, and after each edit the "was / should be" panel and
 * the grand-total row are brought up to date. Save, print and delete all act on the controller's
 * header object and then close the form.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using Infra;
using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra.Standardy;
using Infra.GarmeTor;
using SyvaTia;
using GarmeTor = Infra.GarmeTor;

namespace Faktura
{
    public partial class FrmWystawianieKorektStart: Form
    {
        /// <summary>
        /// Permissions passed on to every helper controller this form creates: register search,
        /// payment-method search, printing and the remarks dictionary.
        /// </summary>
        Uprawnienia upr;
        /// <summary>
        /// Holds the state the event handlers share: the chosen invoice, the correction header and
        /// its earlier copy, the modification flag and the list of prior corrections shown in
        /// lblPopKorekty.
        /// </summary>
        CntrlWystawianieKorekt cntrl;
        /// <summary>
        /// True when an existing correction is being edited; SprawdzNaglowek then reuses the stored
        /// header instead of building a new one from the invoice.
        /// </summary>
        bool modyfikacja;

        /// <summary>
        /// Konstuktor do nowej faktury
        /// </summary>
        internal FrmWystawianieKorektStart(Uprawnienia pUpr, CntrlWystawianieKorekt pCntrl)
        {
            InitializeComponent();
            upr = pUpr;
            cntrl = pCntrl;
            // The controller fills tables of this same dataset, so the binding sources created in
            // InitializeComponent see its rows without any rebinding.
            cntrl.ds = ds;

            ifeExtender.ExtendForm();

            // Fills the register and payment-method datasets behind the combos; this must come
            // after InitializeComponent, which creates those datasets.
            cntrl.GetDataRejFakt(dsRejFakt);
            cntrl.GetDataSposobyZaplaty(dsSposobyZaplaty);
            
        }

        /// <summary>
        /// Shows the form modally for a new correction; modyfikacja is reset first so that Shown
        /// takes the path that fills in the default dates.
        /// </summary>
        internal void Dodaj(IWin32Window oknoRodzica)
        {
            this.Text += " - Dopisywanie";
            modyfikacja = false;
            this.ShowDialog(oknoRodzica);
        }

        #region FUNKCONALNOŚĆ FORMY
        private void FrmWystawianieKorektStart_Shown(object sender, EventArgs e)
        {
            // Both register combos start with nothing selected, so the user has to pick each
            // register explicitly.
            cbbRejestr.SelectedValue = -1;
            cbbRejKorekt.SelectedValue = -1;
            // After Dodaj, which sets modyfikacja to false just before showing, the else branch
            // runs.
            if (modyfikacja==true)
            {
                cntrl.DajPozycjeDoGrida(ds);
                bdsKorPoz_CurrentChanged(null,null);
                btnUtworz.Visible=false;
                btnPozycja.Visible=true;
                btnUsun.Visible=true;
                btnDrukuj.Visible=true;
                btnOk.Visible=true;        
            }
            else
            {
                // For a new correction the correction date and the sale month and year default to
                // today; for example, any day in March gives month 3.
                datDataKorekty.Value = DateTime.Today;
                nbxMiesiac.Wartosc = DateTime.Today.Month;
                nbxRok.Wartosc = DateTime.Today.Year;
            }
            ds.FAFaktNag.Clear();
            // Help rows are loaded only when a register is selected; with SelectedIndex at -1 the
            // combo's SelectedValue is never read.
            if (cbbRejestr.SelectedIndex >= 0) cntrl.DajFaNagHelp(cbbRejestr.SelectedValue.ToString(), int.Parse(nbxRok.Wartosc.ToString()), int.Parse(nbxMiesiac.Wartosc.ToString()), ds);
            
            ds.FAKorNagHelp.Clear();
            if (cbbRejKorekt.SelectedIndex >= 0) cntrl.DajKorNagHelp(cbbRejKorekt.SelectedValue.ToString(), DateTime.Today.Year, DateTime.Today.Month, ds);



            // The Subtotal0 style paints the grand-total row that UpdateTotals adds: bold white
            // text on black.
            CellStyle csStylodrWyd = grid.Styles[CellStyleEnum.Subtotal0];

            csStylodrWyd.BackColor = Color.Black;
            csStylodrWyd.ForeColor = Color.White;
            csStylodrWyd.Font = new Font(this.grid.Font, FontStyle.Bold);
            
 
            // Totals go below the data, which grid_OwnerDrawCell relies on when it skips the last
            // row.
            grid.SubtotalPosition = SubtotalPositionEnum.BelowData;
            grid.Tree.Column = 1;

            UpdateTotals();
            
        }

        private void cbxNrFaktury_Enter(object sender, EventArgs e)
        {
            // TryParse leaves 0 for empty or non-numeric text, so any bad entry is treated as a
            // missing month or year.
            int nr_mies = 0;
            int nr_roku = 0;

            Int32.TryParse(nbxRok.Text, out nr_roku);
            Int32.TryParse(nbxMiesiac.Text, out nr_mies);

            // Example: month 3 with year 0 fails this test, and because the month is non-zero,
            // focus moves to the year box.
            if (nr_roku > 0 && nr_mies > 0)
            {
                cntrl.DajFaNagHelp(cbbRejestr.SelectedValue.ToString(), nr_roku, nr_mies, this.ds);
                
                // The filter limits the dropdown to the invoice register and sale period just
                // entered, even if the help table still holds other rows.
                bdsFaktNagHelp.Filter = "RejestrFaktur='"+cbbRejestr.Text+"' and RokSprzedazy="+nbxRok.Text+" and MiesiacSprzedazy="+nbxMiesiac.Text;
            }
            else
            {
                if (nr_mies == 0)
                {
                    nbxMiesiac.Focus();
                    nbxMiesiac.SelectAll();
                }
                else
                {
                    nbxRok.Focus();
                    nbxRok.SelectAll();
                }
            }
        }

        private void cbxNrFaktury_Leave(object sender, EventArgs e)
        {
            // Sprawdizam poprawność fakutury
            int Nr;

            try
            {
                // Zero or a negative number means no invoice has been chosen yet and leaves the
                // field as it is; non-numeric text is reset to "0".
                Nr = int.Parse(cbxNrFaktury.Text);
                if (Nr <= 0) return;
            }
            catch
            {
                cbxNrFaktury.Text = "0";
                return;
            }
            
            DSFaktNagPoz.FAFaktNagHelpRow row=null;
            try
            {
                 // The current help row supplies only the register, year and month; the lookup
                 // below uses the number typed in the combo. Any failure here, such as there being
                 // no current row, counts as no row.
                 row = (DSFaktNagPoz.FAFaktNagHelpRow)((DataRowView)bdsFaktNagHelp.Current).Row;
            }
            catch
            {
                 row = null;
            }

            if (row == null) 
            {
                cbxNrFaktury.Text = "0";
                return;
            }

            FAFaktNag Obj = FAFaktNag.DajObiekt(row.RejestrFaktur, Nr, row.RokSprzedazy, row.MiesiacSprzedazy);

            if (Obj == null)
            {
                MessageBox.Show("Brak faktury o podanym numerze.", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                cbxNrFaktury.Text = "0";
                return;
            }
            // The loaded invoice becomes the controller's invoice, and the sale-period boxes are
            // set from it so they match the invoice actually found.
            cntrl.faFaktNag = Obj;
            nbxMiesiac.Wartosc = (decimal)Obj.miesiacSprzedazy;
            nbxRok.Wartosc = (decimal)Obj.rokSprzedazy;
            DajDaneFaktury();
            // Limits the correction registers to those with the same rejWalut value as the
            // invoice's register, keeping RejKorekt=1 as in the designer filter.
            bdsRejKorekt.Filter = "RejWalut='" + FARejFakt.DajObiekt(cntrl.faFaktNag.rejestrFaktur).rejWalut.Value.ToString() + "' and RejKorekt=1";
        }

        private void DajDaneFaktury()
        {
            // Reloads the invoice by the key stored in the controller, so the buyer and currency
            // data shown come from a fresh read.
            FAFaktNag faFaktNag = FAFaktNag.DajObiekt(cntrl.faFaktNag.rejestrFaktur, cntrl.faFaktNag.nrFaktury, cntrl.faFaktNag.rokSprzedazy.Value, cntrl.faFaktNag.miesiacSprzedazy.Value);

            if (faFaktNag == null)
            {
                MessageBox.Show("Brak faktury o podanym numerze.", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                cbxNrFaktury.Text = "0";
                return;
            }

            tbxSySlow.Text = faFaktNag.platnikSySlow;
            tbxSyKth.Text = faFaktNag.platnikSyKth;
            tbxNaKth.Text = faFaktNag.platnikNaSkrKth;

            tbxWaluta.Text = faFaktNag.walutaSymbol;
            // Shows the exchange rate with four decimals, in the number format of the current
            // culture.
            tbxKurs.Text = faFaktNag.walutaPrzelwZl.Value.ToString("n4");


        }

        private void cbbRejestr_BtnSzukajClick(object sender, EventArgs e)
        {
            FARejFakt Obj = null;
            CntrlFARejFakt cntrlRejestr = new CntrlFARejFakt(upr);

            // Szukaj opens the register search owned by this form; a null result leaves the combo
            // untouched.
            Obj = cntrlRejestr.Szukaj(this);
            if (Obj != null)
            {
                // The registers are reloaded before the found one is selected, so a register added
                // during the search is in the list.
                cntrl.GetDataRejFakt(dsRejFakt);
                cbbRejestr.Text = Obj.nazwa;
                cbbRejestr._ClearErrors();
                // Called directly so that the invoice help rows reload for the chosen register.
                this.cbbRejestr_SelectedIndexChanged(null, null);
            }
        }

        private void cbbRejestr_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbbRejestr.SelectedIndex == -1) return;

            FARejFakt faRejFakt = FARejFakt.DajObiekt(cbbRejestr.SelectedValue.ToString());
            // Clearing first means no rows from an earlier register stay in the help table before
            // the reload for the current register and sale period.
            ds.FAFaktNagHelp.Clear();
            cntrl.DajFaNagHelp(faRejFakt.rejestrFaktur, Int32.Parse(nbxRok.Wartosc.ToString()), Int32.Parse(nbxMiesiac.Wartosc.ToString()), this.ds);
        }

        private void cbbRejKorekt_BtnSzukajClick(object sender, EventArgs e)
        {
            FARejFakt Obj = null;
            CntrlFARejFakt cntrlRejestr = new CntrlFARejFakt(upr);

            // Same flow as the invoice-register search, but it fills the correction-register
            // combo.
            Obj = cntrlRejestr.Szukaj(this);
            if (Obj != null)
            {
                cntrl.GetDataRejFakt(dsRejFakt);
                cbbRejKorekt.Text = Obj.nazwa;
                cbbRejKorekt._ClearErrors();
                this.cbbRejKorekt_SelectedIndexChanged(null, null);
            }
        }

        private void cbbRejKorekt_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbbRejKorekt.SelectedIndex == -1) return;

            cbbRejKorekt._ClearErrors();

            FARejFakt faRejFakt = FARejFakt.DajObiekt(cbbRejKorekt.SelectedValue.ToString());
            ds.FAKorNagHelp.Clear();
            // Existing corrections are looked up in the period of the correction date, not in the
            // sale period.
            cntrl.DajKorNagHelp(faRejFakt.rejestrFaktur, datDataKorekty.Value.Year, datDataKorekty.Value.Month, this.ds);
        }

        private void cbSposobZaplaty_SelectedValueChanged(object sender, EventArgs e)
        {
            // czyTermin decides whether the method has a due date; the day-count and due-date
            // fields are enabled only when it does.
            XSposobyZaplaty xsz = XSposobyZaplaty.DajObiekt(cbSposobZaplaty.SelectedValue.ToString());
            nubTerminDni.Enabled = xsz.czyTermin.Value;
            datTerminZaplaty.Enabled = xsz.czyTermin.Value;

            if (xsz.czyTermin.Value)
            {
                try
                {
                    // The days come from the buyer of the chosen invoice, and the due date is the
                    // correction date plus those days; for example, 14 days after the 10th gives
                    // the 24th of the same month.
                    nubTerminDni.Wartosc = XSlKth.DajDniTerminZaplaty(cntrl.faFaktNag.platnikSySlow, cntrl.faFaktNag.platnikSyKth);
                    datTerminZaplaty.Value = datDataKorekty.Value.AddDays(int.Parse(nubTerminDni.Wartosc.ToString()));
                }
                catch
                {
                    // Any failure, for instance no invoice chosen yet so that cntrl.faFaktNag is
                    // null, falls back to 0 days and today's date.
                    nubTerminDni.Wartosc = 0;
                    datTerminZaplaty.Value = DateTime.Today;
                }
            }
            else
            {
                // A method without a term gets 0 days and today as the due date.
                nubTerminDni.Wartosc = 0;
                datTerminZaplaty.Value = DateTime.Today;
            }
        }

        private void cbSposobZaplaty_BtnSzukajClick(object sender, EventArgs e)
        {
            Infra.GarmeTor.CntrlXSposobyZaplaty cntrlXSZ = new CntrlXSposobyZaplaty(upr);

            Infra.GarmeTor.XSposobyZaplaty Obj = null;
            // The search returns the chosen method or null. The payment list is reloaded before
            // the value is set, so a method added during the search can be selected; errors leave
            // the current selection as it was.
            Obj = cntrlXSZ.Szukaj((Infra.GarmeTor.XSposobyZaplaty)Obj, this);
            if (Obj != null)
            {
                try
                {
                    cntrl.GetDataSposobyZaplaty(dsSposobyZaplaty);
                    cbSposobZaplaty.SelectedValue = Obj.symbolZaplaty;
                }
                catch
                {
                }
            }
        }

        private void nubTerminDni_Leave(object sender, EventArgs e)
        {
            try
            {
                // Keeps the due date equal to the correction date plus the day count; a parse or
                // date error leaves both fields as they were.
                int dni = int.Parse(nubTerminDni.Wartosc.ToString());
                datTerminZaplaty.Value = datDataKorekty.Value.AddDays((int)dni);
            }
            catch
            {
            }
        }

        private void datTerminZaplaty_Leave(object sender, EventArgs e)
        {
            int dni;

            try
            {
                // Works in the other direction: the day count becomes the whole days from the
                // correction date to the due date. A due date 5 days before the correction date
                // gives -5, which is clamped to 0.
                dni = datTerminZaplaty.Value.Subtract(datDataKorekty.Value).Days;
                if (dni < 0) dni = 0;
                // The box is assigned only on a change, so it is not rewritten when the count
                // already matches.
                if (nubTerminDni.Wartosc != dni) nubTerminDni.Wartosc = dni;
            }
            catch
            {
                // If either date is missing, the day count falls back to 0.
                nubTerminDni.Wartosc = 0;
            }
        }

        /// <summary>
        /// Handles leaving the correction-number combo: zero or a negative number keeps a new
        /// correction, and non-numeric text is reset to "0".
        /// </summary>
        private void infraC1Combo1_Leave(object sender, EventArgs e)
        {
            int Nr;

            try
            {
                Nr = int.Parse(cbxNrKorekty.Text);
                if (Nr <= 0) return;
            }
            catch
            {
                cbxNrKorekty.Text = "0";
                return;
            }

            DSFaktNagPoz.FAKorNagHelpRow row = null;
            
            try
            {
                // The current correction help row supplies the register, year and month for a
                // lookup with the typed number.
                row=(DSFaktNagPoz.FAKorNagHelpRow)((DataRowView)bdsKorNagHelp.Current).Row;
            }
            catch
            {
                row = null;
            }
            if (row == null)
            {
             cbxNrKorekty.Text="0";
             return;
            }

            FAKorNag Obj = FAKorNag.DajObiekt(row.RejestrKorekt, Nr, row.RokKorekty, row.MiesiacKorekty);

            // No correction with that number means this is a new one, so nothing changes.
            if (Obj == null)
                return;
            

            if (MessageBox.Show("Korekta o podanym numerze już istnieje, modyfikujesz?", "Zdecyduj"
                          , MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                // Declining resets the number, and the form carries on as a new correction.
                cbxNrKorekty.Text = "0";
                return;
            }

            
            // Zamrażam nagłówek
            ZamrozNaglowek();
            // ZamrozNaglowek has already run at this point, so the header fields stay locked
            // whichever answer is given to the posting question.
            if (Obj.przetranDoFK.Value)
            {

                if (MessageBox.Show("Korekta o podanym numerze jest już zaksięgowana." + Environment.NewLine +
                                    "Modyfikujesz mimo zaksięgowania?", "Uwaga", MessageBoxButtons.YesNo, MessageBoxIcon.Question) !=
                    DialogResult.Yes)
                {
                    Obj = null;
                    return;
                }
              
            }
            cntrl.faKorNag = Obj;
            // Both controller fields point at the same object here; SprawdzNaglowek later assigns
            // faKorNagOld from a separate lookup when the header is checked again.
            cntrl.faKorNagOld = Obj;
            modyfikacja = true;
            cntrl.modyfikacja = true;
            // The form is filled from the stored correction before the positions load, so the
            // controller builds the grid from the header it now holds.
            WpiszDaneZFAKorNag();
            cntrl.DajPozycjeDoGrida(ds);
            // Called by hand so that the was / should-be panel shows the current row right after
            // the grid is filled.
            bdsKorPoz_CurrentChanged(null,null);
            btnUtworz.Visible = false;
            btnPozycja.Visible = true;
            btnUsun.Visible = true;
            btnDrukuj.Visible = true;
            btnOk.Visible = true;
            UpdateTotals();

            // Example: two earlier corrections that print as 3 and 5 give text ending in "korekty:
            // 3;5;"; a single one gives "korektę: " followed by one entry.
            if (cntrl.korektyArray.Count > 0)
            {
                this.lblPopKorekty.Text= "Wartości oznaczone jako 'Było' są skorygowane przez "+(cntrl.korektyArray.Count>1 ? "korekty: " : "korektę: ");
                for (int i = 0; i < cntrl.korektyArray.Count; i++)
                {
                    lblPopKorekty.Text += cntrl.korektyArray[i].ToString()+";";
                }
                this.lblPopKorekty.Refresh();

            }
                

        }

        /// <summary>
        /// Locks the fields that identify the invoice and the correction once positions are loaded.
        /// Payment method, due date, issuer, reason and remarks stay editable, and SprawdzNaglowek
        /// reads them again on save.
        /// </summary>
        private void ZamrozNaglowek()
        {
            cbbRejestr.Enabled = false;
            nbxMiesiac.ReadOnly = true;
            nbxRok.ReadOnly = true;
            cbxNrFaktury.Enabled = false;
            cbbRejKorekt.Enabled = false;
            cbxNrKorekty.Enabled = false;
            datDataKorekty.Enabled = false;
        }

        private void btnUtworz_Click(object sender, EventArgs e)
        {
            // A failed check leaves the header unlocked so the user can correct it.
            if (!SprawdzNaglowek()) return;

            // Zamrażam nagłówek
            ZamrozNaglowek();

            // Same sequence as opening an existing correction: load the positions, refresh the
            // panel, switch the buttons and add the totals.
            cntrl.DajPozycjeDoGrida(ds);
            bdsKorPoz_CurrentChanged(null,null);
            btnUtworz.Visible = false;
            btnPozycja.Visible = true;
            btnUsun.Visible = true;
            btnDrukuj.Visible = true;
            btnOk.Visible = true;
            UpdateTotals();

            if (cntrl.korektyArray.Count > 0)
            {
                this.lblPopKorekty.Text = "Wartości oznaczone jako 'Było' są skorygowane przez " + (cntrl.korektyArray.Count > 1 ? "korekty: " : "korektę: ");
                for (int i = 0; i < cntrl.korektyArray.Count; i++)
                {
                    lblPopKorekty.Text += cntrl.korektyArray[i].ToString()+";";
                }
                this.lblPopKorekty.Refresh();

            }
        }

        /// <summary>
        /// Checks the header fields and builds cntrl.faKorNag from them; when something is wrong it
        /// shows a message and returns false. It runs before positions are created and again before
        /// each save or print.
        /// </summary>
        private bool SprawdzNaglowek()
        {
            // walidacja pól
            if (InfraFormExtender.Validate(this) == false)
                return false;

            // sprawdzam poprawność faktury:
            int Nr;
            FARejFakt faRejFakt;
            FAKorNag faKorNag;
            try
            {
                Nr = int.Parse(cbxNrFaktury.Text);
                if (Nr <= 0)
                {
                    MessageBox.Show("Brak numeru faktury.", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    cbxNrFaktury.Text = "0";
                    cbxNrFaktury.Focus();
                    return false;
                }

                // When leaving the number combo has not set an invoice, the current help row is
                // used, and that row's own NrFaktury, not the typed text, selects the invoice.
                if (cntrl.faFaktNag == null)
                {
                    //To jest w przypadku utworzenia nowej korekty – nie zostało jeszcze wczytane cntrl.faFaktNag
                    //i przez to wyskakiwał wyjątek przy próbie dostępu 
                    //do (cntrl.faFaktNag.rejestrFaktur, new Nullable<int>(cntrl.faFaktNag.nrFaktury.Value), 
                    //    new Nullable<int>(cntrl.faFaktNag.rokSprzedazy.Value), new Nullable<int>(cntrl.faFaktNag.miesiacSprzedazy.Value))

                    DSFaktNagPoz.FAFaktNagHelpRow row = (DSFaktNagPoz.FAFaktNagHelpRow)((DataRowView)bdsFaktNagHelp.Current).Row;
                    if (row == null)
                    {
                        MessageBox.Show("Brak numeru faktury.", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        cbxNrFaktury.Text = "0";
                        cbxNrFaktury.Focus();
                        return false;
                    }

                    cntrl.faFaktNag = FAFaktNag.DajObiekt(row.RejestrFaktur, row.NrFaktury, row.RokSprzedazy, row.MiesiacSprzedazy);
                    if (cntrl.faFaktNag == null)
                    {
                        MessageBox.Show("Błędny numeru faktury.", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        cbxNrFaktury.Text = "0";
                        cbxNrFaktury.Focus();
                        return false;
                    }
                }
                
            }
            catch (Exception)
            {
                // Any exception in this block, including a failed parse or no current help row,
                // ends in this message.
                MessageBox.Show("Numer faktury musi być liczbą", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                cbxNrFaktury.Text = "0";
                cbxNrFaktury.Focus();
                return false;
            }

            //Sprawdzam poprawność korekty
            try
            {
                Nr = int.Parse(cbxNrKorekty.Text);
            }
            catch
            {
                MessageBox.Show("Numer korekty musi być liczbą", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                cbxNrKorekty.Text = "0";
                cbxNrKorekty.Focus();
                return false;
            }

            try
            {
                // Looks for an existing correction with this register and number in the year and
                // month of the correction date; a match turns the save into a change to that
                // correction. Exceptions here are ignored, and the correction is then treated as
                // new.
                cntrl.faKorNag = FAKorNag.DajObiekt(cbbRejKorekt.SelectedValue.ToString(), int.Parse(cbxNrKorekty.Text), datDataKorekty.Value.Year, datDataKorekty.Value.Month);
                if (cntrl.faKorNag != null)
                {
                    // O ile modyfikacja z menu głównego to jest puste glówne części korekty, a uzupełnienie 
                    // w cntrl.ZapiszKorekte -> cntrl.PrzepiszStare(Idn)
                    cntrl.faKorNagOld = FAKorNag.DajObiekt(cbbRejKorekt.SelectedValue.ToString(), int.Parse(cbxNrKorekty.Text), datDataKorekty.Value.Year, datDataKorekty.Value.Month);
                    // The invoice is taken from the key stored in the correction, replacing
                    // whatever invoice was chosen on the form.
                    cntrl.faFaktNag = FAFaktNag.DajObiekt(cntrl.faKorNag.rejestrFaktur, cntrl.faKorNag.nrFaktury.Value, cntrl.faKorNag.rokSprzedazy.Value, cntrl.faKorNag.miesiacSprzedazy.Value);

                    if (cntrl.faFaktNag == null)
                    {
                        MessageBox.Show("Dla podanej korekty brak faktury.", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        cbxNrFaktury.Text = "0";
                        cbxNrFaktury.Focus();
                        return false;
                    }

                    // From here on, the header below is built from the stored correction instead
                    // of from the invoice.
                    modyfikacja = true;
                }
            }
            catch
            {
            }

            // Czy rejestr faktur i korekt walutowe/złotówkowe?
            FARejFakt faRejFaktury = FARejFakt.DajObiekt(cbbRejestr.SelectedValue.ToString());
            // Both registers must have the same rejWalut value: a currency invoice needs a
            // currency correction register, and a złoty invoice needs a złoty one.
            faRejFakt = FARejFakt.DajObiekt(cbbRejKorekt.SelectedValue.ToString());

            if (faRejFaktury.rejWalut.Value != faRejFakt.rejWalut.Value)
            {
                MessageBox.Show("Rejestr faktury i korekty muszą być albo walutowe albo złotówkowe", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            // Budowanie obiektu nagłówka
            faKorNag = new FAKorNag();
            // Editing keeps the stored header with its number and payer data. A new header gets
            // number 0 and copies the payer and sale-period fields from the invoice, with the
            // number format and separator taken from the correction register.
            if (modyfikacja)
            {
                faKorNag = cntrl.faKorNag;
            }
            else
            {
                faKorNag.rejestrFaktur = cbbRejestr.SelectedValue.ToString();
                faKorNag.nrKorekty = 0;
                faKorNag.rokKorekty = datDataKorekty.Value.Year;
                faKorNag.miesiacKorekty = datDataKorekty.Value.Month;
                faKorNag.formatNumeruKorekty = faRejFakt.formatNumeruFaktury;
                faKorNag.znakRozdzielajacy = faRejFakt.znakRozdzielenia;
                faKorNag.nrFaktury = cntrl.faFaktNag.nrFaktury.Value;
                faKorNag.rokSprzedazy = cntrl.faFaktNag.rokSprzedazy.Value;
                faKorNag.miesiacSprzedazy = cntrl.faFaktNag.miesiacSprzedazy.Value;
                faKorNag.dataKorekty = datDataKorekty.Value;
                faKorNag.sposobZaplaty = cbSposobZaplaty.SelectedValue.ToString();
                faKorNag.nazwaSposobuZaplaty = tbxSposobZaplaty.Text;
                // "T" marks a method with a due date and "G" one without, following czyTermin.
                faKorNag.typZaplaty = XSposobyZaplaty.DajObiekt(cbSposobZaplaty.SelectedValue.ToString()).czyTermin.Value ? "T" : "G";
                faKorNag.terminZaplaty = datTerminZaplaty.Value;
                faKorNag.wystawilUpowazniony = tbxWystawil.Text;
                faKorNag.wydrukowano = false;
                faKorNag.przetranDoFK = false;
                faKorNag.platnikKodPoczt = cntrl.faFaktNag.platnikKodPoczt;
                faKorNag.platnikMiejscowosc = cntrl.faFaktNag.platnikMiejscowosc;
                faKorNag.platnikNaKth1 = cntrl.faFaktNag.platnikNaKth1;
                faKorNag.platnikNaKth2 = cntrl.faFaktNag.platnikNaKth2;
                faKorNag.platnikNaKth3 = cntrl.faFaktNag.platnikNaKth3;
                faKorNag.platnikNaKth4 = cntrl.faFaktNag.platnikNaKth4;
                faKorNag.platnikNaKth5 = cntrl.faFaktNag.platnikNaKth5;
                faKorNag.platnikNaKth6 = cntrl.faFaktNag.platnikNaKth6;
                faKorNag.platnikNaSkrKth = cntrl.faFaktNag.platnikNaSkrKth;
                faKorNag.platnikNIP = cntrl.faFaktNag.platnikNIP;
                faKorNag.platnikNrDomu = cntrl.faFaktNag.platnikNrDomu;
                faKorNag.platnikNrLokalu = cntrl.faFaktNag.platnikNrLokalu;
                faKorNag.platnikPoczta = cntrl.faFaktNag.platnikPoczta;
                faKorNag.platnikSyKraj = cntrl.faFaktNag.platnikSyKraj;
                faKorNag.platnikSyKth = cntrl.faFaktNag.platnikSyKth;
                faKorNag.platnikSySlow = cntrl.faFaktNag.platnikSySlow;
                faKorNag.platnikTypKth = cntrl.faFaktNag.platnikTypKth;
                faKorNag.platnikUlica = cntrl.faFaktNag.platnikUlica;
            }

            // These fields are overwritten in both cases, so the register, date, payment, issuer,
            // reason and remarks as edited on the form always reach the saved header.
            faKorNag.rejestrKorekt = cbbRejKorekt.SelectedValue.ToString();
            faKorNag.dataKorekty = datDataKorekty.Value;
            faKorNag.sposobZaplaty = cbSposobZaplaty.SelectedValue.ToString();
            faKorNag.nazwaSposobuZaplaty = tbxSposobZaplaty.Text;
            faKorNag.typZaplaty = XSposobyZaplaty.DajObiekt(cbSposobZaplaty.SelectedValue.ToString()).czyTermin.Value ? "T" : "G";
            faKorNag.terminZaplaty = datTerminZaplaty.Value;
            faKorNag.wystawilUpowazniony = tbxWystawil.Text;
            faKorNag.przyczynaKorekty = tbxPrzyczyna.Text;

            //uwagi (umowa itp. gdy podane)
            faKorNag.pole60 = this.tbxUwagi.Text;

            // The header just built replaces whatever cntrl.faKorNag held before.
            cntrl.faKorNag = faKorNag;

            return true;
        }

        /// <summary>
        /// Copies the stored correction header into the form fields for editing.
        /// </summary>
        private void WpiszDaneZFAKorNag()
        {
            datDataKorekty.Value = (DateTime)cntrl.faKorNag.dataKorekty;
            // The correction date is set first because selecting the payment method recomputes the
            // due date from it; the stored due date is set afterwards, so it overrides the
            // computed one.
            cbSposobZaplaty.SelectedValue = cntrl.faKorNag.sposobZaplaty;
            tbxSposobZaplaty.Text = cntrl.faKorNag.nazwaSposobuZaplaty;
            datTerminZaplaty.Value = (DateTime)cntrl.faKorNag.terminZaplaty;
            tbxWystawil.Text = cntrl.faKorNag.wystawilUpowazniony;
            tbxPrzyczyna.Text = cntrl.faKorNag.przyczynaKorekty;
            tbxUwagi.Text = cntrl.faKorNag.pole60;
            tbxSySlow.Text = cntrl.faKorNag.platnikSySlow;
            tbxSyKth.Text = cntrl.faKorNag.platnikSyKth;
            tbxNaKth.Text = cntrl.faKorNag.platnikNaSkrKth;
            cbbRejestr.SelectedValue = cntrl.faKorNag.rejestrFaktur;
            nbxMiesiac.Wartosc = (decimal)cntrl.faKorNag.miesiacSprzedazy;
            nbxRok.Wartosc = (decimal)cntrl.faKorNag.rokSprzedazy;
            cbxNrFaktury.SelectedValue = (int)cntrl.faKorNag.nrFaktury;
            cbxNrFaktury.Text = cntrl.faKorNag.nrFaktury.Value.ToString();
            // The invoice is loaded again from the correction's key to show its currency symbol
            // and rate.
            cntrl.faFaktNag = FAFaktNag.DajObiekt(cntrl.faKorNag.rejestrFaktur, (int)cntrl.faKorNag.nrFaktury, (int)cntrl.faKorNag.rokSprzedazy, (int)cntrl.faKorNag.miesiacSprzedazy);
            tbxWaluta.Text = cntrl.faFaktNag.walutaSymbol;
            tbxKurs.Text = cntrl.faFaktNag.walutaPrzelwZl.Value.ToString("n4");
        }
      
        private void btnOk_Click(object sender, EventArgs e)
        {
            // Saving happens only after the header check passes, so the controller always saves
            // the header built just now.
            if (!SprawdzNaglowek()) return;

            cntrl.ZapiszKorekte();
            this.Close();
        }

        private void btnDrukuj_Click(object sender, EventArgs e)
        {
            if (!SprawdzNaglowek()) return;
            cntrl.ZapiszKorekte();
            // Printing uses a new print controller that is given the header just saved.
            CntrlWydruki CntrlWydruki = new CntrlWydruki(upr);
            CntrlWydruki.faKorNag = cntrl.faKorNag;
            CntrlWydruki.DrukujKorekte(this);
            Close();
        }
        #endregion

        #region GRIDY

        /// <summary>
        /// Removes the old total rows and adds one grand total for the original and corrected net,
        /// VAT and gross columns; Clear removes rows from earlier calls before the new ones are
        /// added.
        /// </summary>
        private void UpdateTotals()
        {
            grid.Subtotal(AggregateEnum.Clear);

            // Level 0 with group column -1 gives a total over all rows rather than one per group;
            // it sits below the data, as set in Shown, and is drawn with the Subtotal0 style.
            grid.Subtotal(AggregateEnum.Sum, 0, -1, grid.Cols["NettoWartosc"].Index, "Razem:");
            grid.Subtotal(AggregateEnum.Sum, 0, -1, grid.Cols["VatWartosc"].Index, "Razem:");
            grid.Subtotal(AggregateEnum.Sum, 0, -1, grid.Cols["BruttoWartosc"].Index, "Razem:");

            grid.Subtotal(AggregateEnum.Sum, 0, -1, grid.Cols["KorNettoWartosc"].Index, "Razem:");
            grid.Subtotal(AggregateEnum.Sum, 0, -1, grid.Cols["KorVatWartosc"].Index, "Razem:");
            grid.Subtotal(AggregateEnum.Sum, 0, -1, grid.Cols["KorBruttoWartosc"].Index, "Razem:");
            

            

        }
        #endregion

        #region EDYCJA POZIOMU KORYGOWANEGO
        private void bdsKorPoz_CurrentChanged(object sender, EventArgs e)
        {
            // Pozycja była
            try
            {
                // Any failure, for example no current row when the grid is empty, falls through to
                // the catch, which blanks every field.
                DSFaktNagPoz.FAKorPozRow currentRow = (DSFaktNagPoz.FAKorPozRow)((DataRowView)bdsKorPoz.Current).Row;
                tbxByloBrutto.Text=currentRow.BruttoWartosc.ToString("n2");
                tbxByloCena.Text=currentRow.CenaJednostkowa.ToString("n2");
                tbxByloIlosc.Text=currentRow.Ilosc.ToString("n3");
                tbxByloJM.Text=currentRow.JednostkaMiary;
                // The five name parts are joined with single spaces, so empty parts leave extra
                // spaces.
                tbxByloNazwa.Text = currentRow.NazwaPozycji1 + " " + currentRow.NazwaPozycji2 + " " + currentRow.NazwaPozycji3
                                + " " + currentRow.NazwaPozycji4 + " " + currentRow.NazwaPozycji5;
                tbxByloNetto.Text=currentRow.NettoWartosc.ToString("n2");
                tbxByloVAT.Text=currentRow.VatWartosc.ToString("n2");
                // The VAT rate is shown as its plain text followed by a percent sign, so 23
                // becomes "23%".
                tbxByloVatProcent.Text=currentRow.VatProcent.ToString()+"%";
  
                // Pozycja jest po korekcie
                tbxJestBrutto.Text = currentRow.KorBruttoWartosc.ToString("n2");
                tbxJestCena.Text = currentRow.KorCenaJednostkowa.ToString("n2");
                tbxJestIlosc.Text = currentRow.KorIlosc.ToString("n3");
                tbxJestJM.Text = currentRow.KorJednostkaMiary;
                tbxJestNazwa.Text = currentRow.KorNazwaPozycji1 + " " + currentRow.KorNazwaPozycji2 + " " + currentRow.KorNazwaPozycji3 + " " + currentRow.KorNazwaPozycji4 + " " + currentRow.KorNazwaPozycji5;
                tbxJestNetto.Text = currentRow.KorNettoWartosc.ToString("n2");
                tbxJestVAT.Text = currentRow.KorVatWartosc.ToString("n2");
                tbxJestVATProc.Text = currentRow.KorVatProcent.ToString() + "%";
            }
            catch
            {
                // All fields are blanked together, so the panel never mixes values from two
                // positions.
                tbxByloBrutto.Text = "";
                tbxByloCena.Text = "";
                tbxByloIlosc.Text = "";
                tbxByloJM.Text = "";
                tbxByloNazwa.Text = "";
                tbxByloNetto.Text = "";
                tbxByloVAT.Text = "";
                tbxByloVatProcent.Text = "";

                // Pozycja jest po korekcie
                tbxJestBrutto.Text = "";
                tbxJestCena.Text = "";
                tbxJestIlosc.Text = "";
                tbxJestJM.Text = "";
                tbxJestNazwa.Text = "";
                tbxJestNetto.Text = "";
                tbxJestVAT.Text = "";
                tbxJestVATProc.Text = "";
            }
        }

        private void btnUsun_Click(object sender, EventArgs e)
        {
            // After confirmation, deletes the correction header the controller holds and closes
            // the form.
            if (OknaDialogowe.Usunac(this) != DialogResult.Yes) return;
            cntrl.faKorNag.Usun();
            Close();
        }


        private void btnPozycja_Click(object sender, EventArgs e)
        {
            // With no row selected there is nothing to edit.
            if (grid._BiezacyRekordIndeks == -1)
            {
                OknaDialogowe.AsteriskSzablon("Nie zaznaczono pozycji","Uwaga!");
                return;
            }
            try
            {
                DSFaktNagPoz.FAKorPozRow currentRow = (DSFaktNagPoz.FAKorPozRow)((DataRowView)bdsKorPoz.Current).Row;
                // The grid row is remembered so the selection can be restored if the edit returns
                // no row.
                int bierzacyRow = grid.Row;
                // The controller edits the position in a dialog owned by this form and returns the
                // row to select afterwards, or null.
                currentRow = cntrl.ModyfikujPoz(currentRow, this);

                bdsKorPoz_CurrentChanged(null, null);
                UpdateTotals();

                if (currentRow != null)
                {
                    // Finds the row again by its Lp value, because the totals rebuild may shift
                    // row indexes.
                    grid._UstawNaWierszu(new string[] { "Lp", currentRow.Lp.ToString() });
                }
                else
                {
                    try
                    {
                        grid.Row = bierzacyRow;
                    }
                    catch
                    {
                        // If the old index is no longer valid, the last row is selected instead.
                        grid.Row = grid.Rows.Count - 1;
                    }
                   
                }       
                
              
            }
            catch (Exception)
            {
                // Any failure during the edit shows the generic "modification failed" message.
                OknaDialogowe.ModyfikacjaNiePowiodlaSie(this);
            }
        }

        #endregion

        private void grid_OwnerDrawCell(object sender, OwnerDrawCellEventArgs e)
        {
            // The grand total is in the last row, below the data, so it keeps the Subtotal0 style.
            if (e.Row >= grid.Rows.Count - 1) return;  //to zabezpiecza przez malowaniem sum


            // The current row uses the bold styles, other rows the plain ones; original columns
            // get the Bylo styles and corrected (Kor...) columns the Jest styles.
            if (e.Row == grid.Row)
            {
                //ilosc
                if (grid.Cols[e.Col].Name == "Ilosc")
                    e.Style = grid.Styles["ByloBold"];
                if (grid.Cols[e.Col].Name == "KorIlosc") 
                    e.Style = grid.Styles["JestBold"];

                //cena
                if (grid.Cols[e.Col].Name == "CenaJednostkowa")
                    e.Style = grid.Styles["ByloBold"];
                if (grid.Cols[e.Col].Name == "KorCenaJednostkowa")
                    e.Style = grid.Styles["JestBold"];

                //netto
                if (grid.Cols[e.Col].Name == "NettoWartosc")
                    e.Style = grid.Styles["ByloBold"];
                if (grid.Cols[e.Col].Name == "KorNettoWartosc")
                    e.Style = grid.Styles["JestBold"];

                //VatProc
                if (grid.Cols[e.Col].Name == "VatProcent")
                    e.Style = grid.Styles["ByloBold"];
                if (grid.Cols[e.Col].Name == "KorVatProcent")
                    e.Style = grid.Styles["JestBold"];

                //Vat
                if (grid.Cols[e.Col].Name == "VatWartosc")
                    e.Style = grid.Styles["ByloBold"];
                if (grid.Cols[e.Col].Name == "KorVatWartosc")
                    e.Style = grid.Styles["JestBold"];

                //brutto
                if (grid.Cols[e.Col].Name == "BruttoWartosc")
                    e.Style = grid.Styles["ByloBold"];
                if (grid.Cols[e.Col].Name == "KorBruttoWartosc")
                    e.Style = grid.Styles["JestBold"];
            }
            else
            {
                //ilosc
                if (grid.Cols[e.Col].Name == "Ilosc")
                    e.Style = grid.Styles["Bylo"];
                if (grid.Cols[e.Col].Name == "KorIlosc")
                    e.Style = grid.Styles["Jest"];

                //cena
                if (grid.Cols[e.Col].Name == "CenaJednostkowa")
                    e.Style = grid.Styles["Bylo"];
                if (grid.Cols[e.Col].Name == "KorCenaJednostkowa")
                    e.Style = grid.Styles["Jest"];

                //netto
                if (grid.Cols[e.Col].Name == "NettoWartosc")
                    e.Style = grid.Styles["Bylo"];
                if (grid.Cols[e.Col].Name == "KorNettoWartosc")
                    e.Style = grid.Styles["Jest"];

                //VatProc
                if (grid.Cols[e.Col].Name == "VatProcent")
                    e.Style = grid.Styles["Bylo"];
                if (grid.Cols[e.Col].Name == "KorVatProcent")
                    e.Style = grid.Styles["Jest"];

                //Vat
                if (grid.Cols[e.Col].Name == "VatWartosc")
                    e.Style = grid.Styles["Bylo"];
                if (grid.Cols[e.Col].Name == "KorVatWartosc")
                    e.Style = grid.Styles["Jest"];

                //brutto
                if (grid.Cols[e.Col].Name == "BruttoWartosc")
                    e.Style = grid.Styles["Bylo"];
                if (grid.Cols[e.Col].Name == "KorBruttoWartosc")
                    e.Style = grid.Styles["Jest"];
            }
        }

        private void cbxNrKorekty_Enter(object sender, EventArgs e)
        {
            // Entering the correction number limits the invoice help list to the chosen invoice
            // register, with no sale-period condition.
            bdsFaktNagHelp.Filter = "RejestrFaktur='"+cbbRejestr.Text+"'";            
        }

        private void cbbRejestr_Enter(object sender, EventArgs e)
        {
            
        }

        private void btnHelpUwagi_Click(object sender, EventArgs e)
        {
            string skroty = "";
            try
            {
                // A missing parameter leaves the codes empty, and then no dictionary is offered.
                skroty = FAParGlob.DajObiekt("SLOWDODINFORMKOR").wartoscParam;
            }
            catch
            {
            }


            if (
                !string.IsNullOrWhiteSpace(
                    skroty))
            {
                // The dictionary search receives the parameter's codes, and the text of the chosen
                // entry replaces the remarks.
                CntrlXSlowPom cntrlSlowPom = new CntrlXSlowPom("FAKT", upr);
                XSlowPomPozycje xSlowPomPozycje = cntrlSlowPom.Szukaj(skroty, this);
                // Szukaj returns null when the dialog is closed without a choice; the remarks
                // then stay as they were.
                if (xSlowPomPozycje != null)
                    tbxUwagi.Text = xSlowPomPozycje.pozycja;
            }
           
          
        }
    }
}
