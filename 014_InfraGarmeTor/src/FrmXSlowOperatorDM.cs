/*
 * Runs a modal dialog that creates or edits one restriction record (XSlowOperator) for an
 * operator, a table and a dictionary. The constructor stores the context and fills the action list
 * from cntrl plus any extra codes. It also loads the dictionary header nagObEw, which sets the
 * symbol mask, length and allowed range. The caller then calls Dodaj or Modyfikuj, which show the
 * form and return the saved record, or null after cancel or a failed save. While the form is open,
 * radio and date handlers switch which inputs are editable, strip time from dates and keep dates
 * inside the company period. btnOk_Click validates the input, builds the record and passes it to
 * cntrl for insert or update.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra.Konwersje;
using Infra.Standardy;

namespace Infra.GarmeTor
{
    /// <summary>
    /// Dialog form for one restriction record; the caller creates a fresh instance for each Dodaj
    /// or Modyfikuj call.
    /// </summary>
    public class FrmXSlowOperatorDM : Form
    {
        private Uprawnienia upr;
        /// <summary>
        /// Default calendar bounds, read once after InitializeComponent so they can be restored
        /// when the period checkbox is cleared.
        /// </summary>
        private readonly DateTime minDataKalendarza;
        private readonly DateTime maxDataKalendarza;
        private CntrlXSlowOperator cntrl;
        private string tabela;
        private string sySlow;
        private string nazwaTabeli;
        private string oper;
        /// <summary>
        /// Header of the dictionary sySlow; supplies obraz, dlSymbUzyt, typSymb, nrAuto and the
        /// symbol range that every symbol field and check relies on.
        /// </summary>
        private DictionaryHeader nagObEw;
        /// <summary>
        /// Result returned by Dodaj and Modyfikuj; set only on a successful save, nulled on cancel
        /// or on a failed save.
        /// </summary>
        private XSlowOperator ent;
        /// <summary>
        /// Record passed to Modyfikuj; its okres, lp and priorytet carry over into the rebuilt
        /// record on save.
        /// </summary>
        private XSlowOperator modyfikowany;
        /// <summary>
        /// Set only by Dodaj; selects the insert branch instead of the update branch in
        /// btnOk_Click.
        /// </summary>
        private bool dodawanie;
        private List<String> dzialaniaDodatkowe = new List<string>();
        private IContainer components;
        private GroupBox groupBox1;
        private Panel panel1;
        private Button btnAnuluj;
        private Button btnOK;
        private InfraFormExtender ifeExtend;
        private GroupBox grpZakresOgraniczenia;
        private GroupBox groupBox2;
        private Label label2;
        private Label label1;
        private TextBox txtNzTab;
        private InfraCombo cmbDzialanie;
        private Label label3;
        private InfraDateEdit ideDataWaznosciDo;
        private InfraDateEdit ideDataWaznosciOd;
        private RadioButton rbPrzedzialSymboli;
        private RadioButton rbMaskaSymbolu;
        private RadioButton rbWybranySymbol;
        private RadioButton rbCalySlownik;
        private Label label4;
        private GroupBox groupBox4;
        private Label label5;
        private RadioButton rbZabronione;
        private RadioButton rbDozwolone;
        private InfraTextBox txtMaskaSymbolu;
        private Label label7;
        private Label label6;
        private DSXSlowOperatorKluczWartosc dsKluczWartosc;
        private BindingSource bds;
        private Label label9;
        private Label label8;
        private InfraCheckBox chkBiezacyOkres;
        private ErrorProvider erpRodzajOgraniczenia;
        private ErrorProvider erpZakresOgraniczenia;
        private ProstySlownikKontrolka pskKod32;
        private ProstySlownikKontrolka pskZakresOd32;
        private ProstySlownikKontrolka pskZakresDo32;

        /// <summary>
        /// Order matters: calendar bounds are read before anything can narrow them, and nagObEw
        /// must be loaded before PrzygotujPolaDlaKodow reads it.
        /// </summary>
        internal FrmXSlowOperatorDM(Uprawnienia upr, CntrlXSlowOperator cntrl, string tabela, string sySlow, string nazwaTabeli, string oper, params string[] dzialaniaDodatkowe)
        {
            InitializeComponent();
            // Captured before chkBiezacyOkres_CheckedChanged can replace MinDate and MaxDate with
            // the company period.
            minDataKalendarza = ideDataWaznosciOd.Calendar.MinDate;
            maxDataKalendarza = ideDataWaznosciOd.Calendar.MaxDate;
            ifeExtend.ExtendForm();
            this.upr = upr;
            this.cntrl = cntrl;
            this.tabela = tabela;
            this.sySlow = sySlow;
            this.nazwaTabeli = nazwaTabeli;
            this.oper = oper;
            this.dzialaniaDodatkowe.AddRange(dzialaniaDodatkowe);
            txtNzTab.Text = nazwaTabeli;
            txtNzTab.Font = new Font(txtNzTab.Font, FontStyle.Bold);
            this.dsKluczWartosc = cntrl.DajStandardoweDzialania();
            // Each extra code is added with the same string as key and value, so it shows and
            // saves as itself.
            foreach (String kod in dzialaniaDodatkowe)
            {
                dsKluczWartosc.KluczWartosc.AddKluczWartoscRow(kod, kod);
            }
            bds.DataSource = dsKluczWartosc;
            // Starts with no action chosen; the combo is marked _Wymagane, so validation fails
            // until the user picks one.
            cmbDzialanie.SelectedIndex = -1;
            cmbDzialanie._ClearErrors();
            nagObEw = CntrlXNagObEw.DajUchwyt(upr).DajXNagObEw(sySlow);
            PrzygotujPolaDlaKodow();
        }

        /// <summary>
        /// Sets all four scope inputs to read-only and not required, and clears their errors. Each
        /// scope radio handler calls this first and then re-enables only its own input. The
        /// ReadOnly changes also raise ReadOnlyChanged, which removes the locked fields from the
        /// tab order.
        /// </summary>
        private void WylaczKontrolikiOgraniczajaceDzialanie()
        {
            pskKod32.ReadOnly = true;
            pskKod32.Wymagane = false;
            pskKod32.TylkoPoprawne = false;
            pskKod32._ClearErrors();

            txtMaskaSymbolu.ReadOnly = true;
            txtMaskaSymbolu._PoleWymagane = false;
            txtMaskaSymbolu._ClearErrors();

            pskZakresOd32.ReadOnly = true;
            pskZakresOd32.Wymagane = false;
            pskZakresOd32._ClearErrors();

            pskZakresDo32.ReadOnly = true;
            pskZakresDo32.Wymagane = false;
            pskZakresDo32._ClearErrors();
        }

        /// <summary>
        /// Runs the form extender's validation first, including the custom date and range checks.
        /// Only if that passes are the two radio groups checked. Any missing choices go into one
        /// warning message, so both can be reported at once. Returns true only when nothing failed.
        /// </summary>
        private bool CzyDanePoprawne()
        {
            bool blad = false;
            String blad_str = "Błędnie podane dane: ";
            if (InfraFormExtender.Validate(this))
            {
                // rbZabronione carries the marker because a radio pair has no single control for
                // the group; rbRodzajOgraniczenia_CheckedChanged clears it.
                if (!rbDozwolone.Checked && !rbZabronione.Checked)
                {
                    blad_str += Environment.NewLine + "  - należy wybrać rodzaj ograniczenia";
                    erpRodzajOgraniczenia.SetError(rbZabronione, "Należy wybrać rodzaj ograniczenia");
                    blad = true;
                }
                if (!rbCalySlownik.Checked && !rbWybranySymbol.Checked && !rbMaskaSymbolu.Checked && !rbPrzedzialSymboli.Checked)
                {
                    blad_str += Environment.NewLine + "  - należy wybrać zakres ograniczenia";
                    erpZakresOgraniczenia.SetError(grpZakresOgraniczenia, "Należy wybrać zakres ograniczenia");
                    blad = true;
                }
                if (blad)
                    OknaDialogowe.WarningSzablon(blad_str, "Uwaga", this);
            }
            else
            {
                blad = true;
            }
            return !blad;
        }

        private void UkryjBladZakresOgraniczenia()
        {
            erpZakresOgraniczenia.Clear();
        }

        /// <summary>
        /// The three symbol lookups share the header's edit mask, maximum length and the dictionary
        /// symbol as prefix.
        /// </summary>
        private void PrzygotujPolaDlaKodow()
        {
            this.pskKod32.EditMask = nagObEw.obraz;
            this.pskKod32.MaxLength = nagObEw.dlSymbUzyt;
            this.pskKod32.CzlonPrzed = sySlow;

            this.pskZakresOd32.EditMask = nagObEw.obraz;
            this.pskZakresOd32.MaxLength = nagObEw.dlSymbUzyt;
            this.pskZakresOd32.CzlonPrzed = sySlow;

            this.pskZakresDo32.EditMask = nagObEw.obraz;
            this.pskZakresDo32.MaxLength = nagObEw.dlSymbUzyt;
            this.pskZakresDo32.CzlonPrzed = sySlow;
        }

        /// <summary>
        /// Only headers with typSymb 'N' are changed: the symbol goes through DopZerami with
        /// dlSymbUzyt. Other types return the text unchanged. Every stored or range-checked symbol
        /// passes through here, so stored and compared values have one form.
        /// </summary>
        private String PoprawSymbol(String symbol)
        {
            String ret = symbol;
            if (nagObEw.typSymb == 'N')
            {
                ret = symbol.DopZerami(nagObEw.dlSymbUzyt);
            }
            return ret;
        }

        /// <summary>
        /// Decodes a stored record into the controls. If kodToMaska is true, "*" means the whole
        /// dictionary and anything else is a mask. Otherwise a non-empty kod32 is a single symbol
        /// and an empty one is a range. Setting a radio fires its handler, which unlocks the
        /// matching input before its text is set. The dozwolone flag must have a value.
        /// </summary>
        private void PrzepiszDaneDoKontrolek(XSlowOperator ent)
        {
            this.cmbDzialanie.SelectedValue = ent.dzialanie;

            if (ent.dozwolone.Value)
            {
                rbDozwolone.Checked = true;
            }
            else
            {
                rbZabronione.Checked = true;
            }

            // A non-zero okres marks a record tied to the company period. Checking the box here
            // narrows the calendars before the dates below are assigned.
            if (ent.okres != 0)
                this.chkBiezacyOkres.Checked = true;
            // Assigning a date raises ValueChanged, so loaded dates are also trimmed to midnight
            // and kept inside the period when the box is checked.
            if (ent.dataWaznosciOd != null)
                ideDataWaznosciOd.Value = ent.dataWaznosciOd.Value;
            if (ent.dataWaznosciDo != null)
                ideDataWaznosciDo.Value = ent.dataWaznosciDo.Value;


            if (ent.kodToMaska != null && ent.kodToMaska == true)
            {
                if (ent.kod32 == "*")
                {
                    rbCalySlownik.Checked = true;
                }
                else
                {
                    rbMaskaSymbolu.Checked = true;
                    txtMaskaSymbolu.Text = ent.kod32;
                }
            }
            else
            {
                if (!String.IsNullOrEmpty(ent.kod32))
                {
                    rbWybranySymbol.Checked = true;
                    pskKod32.Text = ent.kod32;
                }
                else
                {
                    rbPrzedzialSymboli.Checked = true;
                    pskZakresOd32.Text = ent.zakresOd32;
                    pskZakresDo32.Text = ent.zakresDo32;
                }
            }
        }

        /// <summary>
        /// If the editor holds a time of day, it is replaced with midnight of the same date and
        /// true is returned. That assignment raises ValueChanged again, and the nested call runs
        /// the period check on the trimmed date. Example: 10:30 becomes 00:00 and returns true, so
        /// the caller skips its own work; the nested call finds no time, returns false and does the
        /// check.
        /// </summary>
        private bool WytnijDateGodzine(InfraDateEdit ideData)
        {
            if (!ideData.ValueIsDbNull)
            {
                DateTime data = ideData.Value;
                if (data.Hour != 0 || data.Minute != 0 || data.Second != 0 || data.Millisecond != 0)
                {
                    ideData.Value = new DateTime(data.Year, data.Month, data.Day);
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Does nothing unless the period checkbox is checked. Each non-empty date outside
        /// dataOd..dataDo is cleared when przesunacDate is false. Otherwise it moves to the nearer
        /// bound: a date before dataOd becomes dataOd, and one after dataDo becomes dataDo. Every
        /// caller in this form passes true.
        /// </summary>
        private void SprawdzDatyZOkresemObr(bool przesunacDate)
        {
            XOkresy okr = CntrlXOkresy.okresFirmy;
            if (!chkBiezacyOkres.Checked)
                return;
            if (!ideDataWaznosciOd.ValueIsDbNull)
            {
                if (ideDataWaznosciOd.Value < okr.dataOd || ideDataWaznosciOd.Value > okr.dataDo)
                {
                    if (!przesunacDate)
                        ideDataWaznosciOd.ValueIsDbNull = true;
                    else
                    {
                        if (ideDataWaznosciOd.Value < okr.dataOd)
                            ideDataWaznosciOd.Value = okr.dataOd;
                        else
                            ideDataWaznosciOd.Value = okr.dataDo;
                    }
                }
            }
            if (!ideDataWaznosciDo.ValueIsDbNull)
            {
                if (ideDataWaznosciDo.Value < okr.dataOd || ideDataWaznosciDo.Value > okr.dataDo)
                {
                    if (!przesunacDate)
                        ideDataWaznosciDo.ValueIsDbNull = true;
                    else
                    {
                        if (ideDataWaznosciDo.Value < okr.dataOd)
                            ideDataWaznosciDo.Value = okr.dataOd;
                        else
                            ideDataWaznosciDo.Value = okr.dataDo;
                    }
                }
            }
        }

        /// <summary>
        /// Removes the first action row whose Wartosc is "Dopisz", if any. The loop stops at the
        /// match before the row is removed, so the row collection is not changed while it is
        /// enumerated.
        /// </summary>
        private void UsunDzialanieDopisz()
        {
            DSXSlowOperatorKluczWartosc.KluczWartoscRow usunWartosc = null;
            foreach (DSXSlowOperatorKluczWartosc.KluczWartoscRow row in dsKluczWartosc.KluczWartosc.Rows)
            {
                if (row.Wartosc == "Dopisz")
                {
                    usunWartosc = row;
                    break;
                }
            }
            if (usunWartosc != null)
                dsKluczWartosc.KluczWartosc.RemoveKluczWartoscRow(usunWartosc);
        }

        /// <summary>
        /// For headers with nrAuto set, the "Dopisz" action is taken out of the list before
        /// showing. Blocks until the dialog closes and returns ent, which is null unless the save
        /// succeeded.
        /// </summary>
        internal XSlowOperator Dodaj(IWin32Window oknoRodzica)
        {
            dodawanie = true;
            if (nagObEw.nrAuto)
            {
                this.UsunDzialanieDopisz();
                // ustawiamy pierwsza wartosc tak zeby nie ustawil sie zaznaczony "usunety" element
                cmbDzialanie._PierwszaWartosc = -1; 
                cmbDzialanie.SelectedIndex = -1;
            }
            this.Text = this.Text + "dodawanie";
            ShowDialog(oknoRodzica);
            return ent;
        }

        /// <summary>
        /// Fills the controls from xso, then locks the period checkbox and the action combo, so an
        /// edit cannot change either. Returns ent after the modal dialog closes.
        /// </summary>
        internal XSlowOperator Modyfikuj(XSlowOperator xso, IWin32Window oknoRodzica)
        {
            modyfikowany = xso;
            PrzepiszDaneDoKontrolek(xso);
            this.chkBiezacyOkres.Enabled = false;
            this.cmbDzialanie.ReadOnly = true;
            this.Text = this.Text + "modyfikacja";
            ShowDialog(oknoRodzica);
            return ent;
        }

        /// <summary>
        /// Skipped when either date is empty. A critical error is raised only when the start date
        /// is later than the end date; equal dates pass.
        /// </summary>
        private void ideDataWaznosciDo__CustomValidation(object sender, CustomValidationEventArgs e)
        {
            if (ideDataWaznosciOd.ValueIsDbNull || ideDataWaznosciDo.ValueIsDbNull)
                return;
            if (ideDataWaznosciOd.Value > ideDataWaznosciDo.Value)
            {
                e.CriticalError = true;
                e.ErrorMessage = "Górna granica przedziału obowiązywania ograniczenia musi być mniejsza lub równa dolnej granicy";
            }
        }

        /// <summary>
        /// Active only in range mode. The text is normalized with PoprawSymbol before
        /// CzySymbolWZakresie compares it with the header's range.
        /// </summary>
        private void txtZakresOd32__CustomValidation(object sender, CustomValidationEventArgs e)
        {
            if (rbPrzedzialSymboli.Checked)
            {
                String zOd = PoprawSymbol(pskZakresOd32.Text);
                if (!nagObEw.CzySymbolWZakresie(zOd))
                {
                    e.CriticalError = true;
                    e.ErrorMessage = String.Format("Podany symbol spoza ustalonego zakresu w nagłówku obiektów ewidencyjnych (\"{0}\" do \"{1}\").",
                                                  nagObEw.ZakresOd, nagObEw.ZakresDo);
                }
            }
        }

        /// <summary>
        /// First checks the end symbol against the header range and stops there on failure. Then,
        /// if both ends are filled, compares them ignoring case. Example: from "ABD" and to "abc"
        /// compare as "abc" &lt; "ABD", so the error is raised.
        /// </summary>
        private void txtZakresDo32__CustomValidation(object sender, CustomValidationEventArgs e)
        {
            if (rbPrzedzialSymboli.Checked)
            {
                String zOd = PoprawSymbol(pskZakresOd32.Text);
                String zDo = PoprawSymbol(pskZakresDo32.Text);
                if (!nagObEw.CzySymbolWZakresie(zDo))
                {
                    e.CriticalError = true;
                    e.ErrorMessage = String.Format("Podany symbol spoza ustalonego zakresu w nagłówku obiektów ewidencyjnych (\"{0}\" do \"{1}\").",
                                                  nagObEw.ZakresOd, nagObEw.ZakresDo);
                    return;
                }
                if (!String.IsNullOrEmpty(zOd) && !String.IsNullOrEmpty(zDo))
                {
                    if (String.Compare(zDo, zOd, true) < 0)
                    {
                        e.CriticalError = true;
                        e.ErrorMessage = "Górna granica zakresu musi być większa lub równa dolnej granicy.";
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// This handler and the next three keep TabStop equal to !ReadOnly, so tabbing skips locked
        /// fields and returns to them when they are unlocked.
        /// </summary>
        private void infraTextBox_ReadOnlyChanged(object sender, EventArgs e)
        {
            InfraTextBox kontrolka = sender as InfraTextBox;
            if (kontrolka != null)
                kontrolka.TabStop = !kontrolka.ReadOnly;
        }

        private void infraDateEdit_ReadOnlyChanged(object sender, EventArgs e)
        {
            InfraDateEdit kontrolka = sender as InfraDateEdit;
            if (kontrolka != null)
                kontrolka.TabStop = !kontrolka.ReadOnly;
        }

        private void prostySlownikKontrolka_ReadOnlyChanged(object sender, EventArgs e)
        {
            ProstySlownikKontrolka kontrolka = sender as ProstySlownikKontrolka;
            if (kontrolka != null)
                kontrolka.TabStop = !kontrolka.ReadOnly;
        }

        private void cmbDzialanie_ReadOnlyChanged(object sender, EventArgs e)
        {
            cmbDzialanie.TabStop = !cmbDzialanie.ReadOnly;
        }

        /// <summary>
        /// Wired to both allow and deny radios, so any new choice clears the "choose a type" marker
        /// set by CzyDanePoprawne.
        /// </summary>
        private void rbRodzajOgraniczenia_CheckedChanged(object sender, EventArgs e)
        {
            erpRodzajOgraniczenia.Clear();
        }

        /// <summary>
        /// Checking the box limits both calendars to the company period and moves existing dates
        /// inside it. Clearing it restores the bounds saved in the constructor and leaves the dates
        /// as they are.
        /// </summary>
        private void chkBiezacyOkres_CheckedChanged(object sender, EventArgs e)
        {
            if (chkBiezacyOkres.Checked)
            {
                XOkresy okr = CntrlXOkresy.okresFirmy;
                this.ideDataWaznosciOd.Calendar.MinDate = okr.dataOd;
                this.ideDataWaznosciOd.Calendar.MaxDate = okr.dataDo;
                this.ideDataWaznosciDo.Calendar.MinDate = okr.dataOd;
                this.ideDataWaznosciDo.Calendar.MaxDate = okr.dataDo;
                SprawdzDatyZOkresemObr(true);
            }
            else
            {
                this.ideDataWaznosciOd.Calendar.MinDate = minDataKalendarza;
                this.ideDataWaznosciOd.Calendar.MaxDate = maxDataKalendarza;
                this.ideDataWaznosciDo.Calendar.MinDate = minDataKalendarza;
                this.ideDataWaznosciDo.Calendar.MaxDate = maxDataKalendarza;
            }
        }

        /// <summary>
        /// After a change without a time part, the dates are clamped and the end date is
        /// revalidated with _IsOk. The start-to-end rule sits on the end date's custom validation,
        /// so a new start date must retrigger it.
        /// </summary>
        private void ideDataWaznosciOd_ValueChanged(object sender, EventArgs e)
        {
            if (!WytnijDateGodzine(ideDataWaznosciOd))
            {
                SprawdzDatyZOkresemObr(true);
                ideDataWaznosciDo._IsOk();
            }
        }

        private void ideDataWaznosciDo_ValueChanged(object sender, EventArgs e)
        {
            if (!WytnijDateGodzine(ideDataWaznosciDo))
            {
                SprawdzDatyZOkresemObr(true);
            }
        }

        /// <summary>
        /// Scope radios raise CheckedChanged both when checked and when unchecked. Each handler
        /// therefore resets all inputs and unlocks its own only when it is now checked. "All
        /// symbols" unlocks nothing.
        /// </summary>
        private void rbCalySlownik_CheckedChanged(object sender, EventArgs e)
        {
            WylaczKontrolikiOgraniczajaceDzialanie();
            UkryjBladZakresOgraniczenia();
        }

        /// <summary>
        /// A single symbol is required and limited to valid entries (TylkoPoprawne); the other
        /// scopes switch these off in WylaczKontrolikiOgraniczajaceDzialanie.
        /// </summary>
        private void rbWybranySymbol_CheckedChanged(object sender, EventArgs e)
        {
            WylaczKontrolikiOgraniczajaceDzialanie();
            UkryjBladZakresOgraniczenia();
            if (rbWybranySymbol.Checked)
            {
                pskKod32.ReadOnly = false;
                pskKod32.Wymagane = true;
                pskKod32.TylkoPoprawne = true;
            }
        }

        private void rbMaskaSymbolu_CheckedChanged(object sender, EventArgs e)
        {
            WylaczKontrolikiOgraniczajaceDzialanie();
            UkryjBladZakresOgraniczenia();
            if (rbMaskaSymbolu.Checked)
            {
                txtMaskaSymbolu.ReadOnly = false;
                txtMaskaSymbolu._PoleWymagane = true;
            }
        }

        /// <summary>
        /// Range fields become editable but not required; their checks come from the two custom
        /// validation handlers.
        /// </summary>
        private void rbPrzedzialSymboli_CheckedChanged(object sender, EventArgs e)
        {
            WylaczKontrolikiOgraniczajaceDzialanie();
            UkryjBladZakresOgraniczenia();
            if (rbPrzedzialSymboli.Checked)
            {
                pskZakresOd32.ReadOnly = false;
                pskZakresDo32.ReadOnly = false;
            }
        }

        /// <summary>
        /// Opens the symbol search for sySlow; a null result, such as a cancelled search, leaves
        /// the field unchanged. The two range handlers below work the same way.
        /// </summary>
        private void pskKod32_OnSzukajClick(object sender, EventArgs e)
        {
            String ret = this.cntrl.SzukajSymbolu(sySlow, this);
            if (ret != null)
                this.pskKod32.Text = ret;
        }

        private void pskZakresOd32_Click(object sender, EventArgs e)
        {
            String ret = this.cntrl.SzukajSymbolu(sySlow, this);
            if (ret != null)
                this.pskZakresOd32.Text = ret;
        }

        private void pskZakresDo32_Click(object sender, EventArgs e)
        {
            String ret = this.cntrl.SzukajSymbolu(sySlow, this);
            if (ret != null)
                this.pskZakresDo32.Text = ret;
        }

        /// <summary>
        /// When an enabled, editable symbol field loses focus, its text is normalized with
        /// PoprawSymbol. The header mask is then applied again.
        /// </summary>
        private void pskSymbol_Leave(object sender, EventArgs e)
        {
            ProstySlownikKontrolka psk = sender as ProstySlownikKontrolka;
            if (psk != null && psk.Enabled && !psk.ReadOnly)
                psk.Text = PoprawSymbol(psk.Text);
            psk.EditMask = nagObEw.obraz;
        }

        /// <summary>
        /// Clearing ent makes Dodaj or Modyfikuj return null. The button is also the form's
        /// CancelButton, so Escape takes this path.
        /// </summary>
        private void btnAnuluj_Click(object sender, EventArgs e)
        {
            this.ent = null;
            this.Close();
        }

        /// <summary>
        /// Maps the chosen scope to record fields. A single symbol fills kod32 (normalized). A mask
        /// fills kod32 with the mask text and sets the flag. A range fills zakresOd32 and
        /// zakresDo32 (normalized). All symbols stores "*" with the flag. Fields the scope does not
        /// use stay "".
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            if (CzyDanePoprawne())
            {
                String dzialanie = (String)cmbDzialanie.SelectedValue;
                String kod32 = "";
                String zakresOd32 = "";
                String zakresDo32 = "";
                bool ogrKodTo_maska = false;
                if (rbWybranySymbol.Checked)
                {
                    kod32 = PoprawSymbol(pskKod32.Text);

                }
                else if (rbMaskaSymbolu.Checked)
                {
                    kod32 = txtMaskaSymbolu.Value.ToString();
                    ogrKodTo_maska = true;
                }
                else if (rbPrzedzialSymboli.Checked)
                {
                    zakresOd32 = PoprawSymbol(pskZakresOd32.Text);
                    zakresDo32 = PoprawSymbol(pskZakresDo32.Text);
                }
                else if (rbCalySlownik.Checked)
                {
                    kod32 = "*";
                    ogrKodTo_maska = true;
                }
                // Insert: lp is the next one from cntrl for this table, dictionary, operator and
                // action. A single symbol gets priority 0, while other scopes get the next
                // priority. okres is the company period's okresO when the box is checked,
                // otherwise 0.
                if (dodawanie)
                {
                    int okres = 0;
                    int pri = 0;
                    int lp = cntrl.DajNastepneLP(tabela, sySlow, oper, dzialanie);
                    if (rbWybranySymbol.Checked)
                        pri = 0;
                    else
                        pri = cntrl.DajNastepnyPriorytet(tabela, sySlow, oper, dzialanie);

                    if (chkBiezacyOkres.Checked)
                        okres = CntrlXOkresy.okresFirmy.okresO;
                    // The record is stamped with the current login and the local time of the save.
                    ent = new XSlowOperator(oper, sySlow, tabela, kod32, okres, lp, zakresOd32, zakresDo32, ogrKodTo_maska,
                                            rbDozwolone.Checked, (ideDataWaznosciOd.ValueIsDbNull) ? (DateTime?)null : ideDataWaznosciOd.Value,
                                            (ideDataWaznosciDo.ValueIsDbNull) ? (DateTime?)null : ideDataWaznosciDo.Value,
                                            dzialanie, pri, upr.Login, DateTime.Now);
                    // On failure ent is nulled and the dialog stays open, so the user can correct
                    // the data and press OK again.
                    try
                    {
                        cntrl.DodajInt(ent);
                        this.Close();
                    }
                    catch (Exception exc)
                    {
                        ent = null;
                        OknaDialogowe.DodawanieNiePowiodloSie(this, exc);
                    }
                }
                else
                {
                    // Update: okres and lp are kept from the original record. Priority becomes 0
                    // for a single symbol and is kept otherwise, unless it was 0. Example: a
                    // record switched from a single symbol (priority 0) to a mask gets the next
                    // priority, while a mask with priority 3 keeps 3.
                    int okres = modyfikowany.okres.Value;
                    int pri = modyfikowany.priorytet.Value;
                    int lp = modyfikowany.lp.Value;
                    if (rbWybranySymbol.Checked)
                    {
                        pri = 0;
                    }
                    else if (modyfikowany.priorytet == 0)
                        pri = cntrl.DajNastepnyPriorytet(tabela, sySlow, oper, dzialanie);

                    ent = new XSlowOperator(oper, sySlow, tabela, kod32, okres, lp, zakresOd32, zakresDo32, ogrKodTo_maska,
                                            rbDozwolone.Checked, (ideDataWaznosciOd.ValueIsDbNull) ? (DateTime?)null : ideDataWaznosciOd.Value,
                                            (ideDataWaznosciDo.ValueIsDbNull) ? (DateTime?)null : ideDataWaznosciDo.Value,
                                            dzialanie, pri, upr.Login, DateTime.Now);
                    // As with insert, a failure nulls ent and keeps the form open instead of
                    // closing it.
                    try
                    {
                        cntrl.ModyfikujInt(ent);
                        this.Close();
                    }
                    catch (Exception exc)
                    {
                        ent = null;
                        OknaDialogowe.ModyfikacjaNiePowiodlaSie(this, exc);
                    }
                }
            }
        }

        /// <summary>
        /// Disposes the components container, which holds the binding source, the form extender and
        /// both error providers, then the form itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout and wires all event handlers; the constructor depends on it running
        /// first, because it reads the calendar bounds and uses the controls afterwards.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.label5 = new System.Windows.Forms.Label();
            this.rbZabronione = new System.Windows.Forms.RadioButton();
            this.rbDozwolone = new System.Windows.Forms.RadioButton();
            this.txtNzTab = new System.Windows.Forms.TextBox();
            this.cmbDzialanie = new Infra.Formy.InfraCombo();
            this.bds = new System.Windows.Forms.BindingSource(this.components);
            this.dsKluczWartosc = new Infra.GarmeTor.DSXSlowOperatorKluczWartosc();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.grpZakresOgraniczenia = new System.Windows.Forms.GroupBox();
            this.pskZakresDo32 = new Infra.Formy.ProstySlownikKontrolka();
            this.pskZakresOd32 = new Infra.Formy.ProstySlownikKontrolka();
            this.pskKod32 = new Infra.Formy.ProstySlownikKontrolka();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.txtMaskaSymbolu = new Infra.Formy.InfraTextBox();
            this.rbPrzedzialSymboli = new System.Windows.Forms.RadioButton();
            this.rbMaskaSymbolu = new System.Windows.Forms.RadioButton();
            this.rbWybranySymbol = new System.Windows.Forms.RadioButton();
            this.rbCalySlownik = new System.Windows.Forms.RadioButton();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.chkBiezacyOkres = new Infra.Formy.InfraCheckBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.ideDataWaznosciDo = new Infra.Formy.InfraDateEdit();
            this.ideDataWaznosciOd = new Infra.Formy.InfraDateEdit();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnAnuluj = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.ifeExtend = new Infra.Formy.InfraFormExtender(this.components);
            this.erpRodzajOgraniczenia = new System.Windows.Forms.ErrorProvider(this.components);
            this.erpZakresOgraniczenia = new System.Windows.Forms.ErrorProvider(this.components);
            this.groupBox1.SuspendLayout();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bds)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsKluczWartosc)).BeginInit();
            this.grpZakresOgraniczenia.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtMaskaSymbolu)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ideDataWaznosciDo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ideDataWaznosciOd)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.erpRodzajOgraniczenia)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.erpZakresOgraniczenia)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.groupBox4);
            this.groupBox1.Controls.Add(this.grpZakresOgraniczenia);
            this.groupBox1.Controls.Add(this.groupBox2);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(497, 394);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Dane ograniczenia";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.label5);
            this.groupBox4.Controls.Add(this.rbZabronione);
            this.groupBox4.Controls.Add(this.rbDozwolone);
            this.groupBox4.Controls.Add(this.txtNzTab);
            this.groupBox4.Controls.Add(this.cmbDzialanie);
            this.groupBox4.Controls.Add(this.label1);
            this.groupBox4.Controls.Add(this.label2);
            this.groupBox4.Location = new System.Drawing.Point(13, 19);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(463, 104);
            this.groupBox4.TabIndex = 0;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Rodzaj ograniczenia";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(9, 74);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(43, 13);
            this.label5.TabIndex = 4;
            this.label5.Text = "Rodzaj:";
            // 
            // rbZabronione
            // 
            this.rbZabronione.AutoSize = true;
            this.rbZabronione.Location = new System.Drawing.Point(271, 72);
            this.rbZabronione.Name = "rbZabronione";
            this.rbZabronione.Size = new System.Drawing.Size(79, 17);
            this.rbZabronione.TabIndex = 6;
            this.rbZabronione.TabStop = true;
            this.rbZabronione.Text = "Zabronione";
            this.rbZabronione.UseVisualStyleBackColor = true;
            this.rbZabronione.CheckedChanged += new System.EventHandler(this.rbRodzajOgraniczenia_CheckedChanged);
            // 
            // rbDozwolone
            // 
            this.rbDozwolone.AutoSize = true;
            this.rbDozwolone.Location = new System.Drawing.Point(180, 72);
            this.rbDozwolone.Name = "rbDozwolone";
            this.rbDozwolone.Size = new System.Drawing.Size(78, 17);
            this.rbDozwolone.TabIndex = 5;
            this.rbDozwolone.TabStop = true;
            this.rbDozwolone.Text = "Dozwolone";
            this.rbDozwolone.UseVisualStyleBackColor = true;
            this.rbDozwolone.CheckedChanged += new System.EventHandler(this.rbRodzajOgraniczenia_CheckedChanged);
            // 
            // txtNzTab
            // 
            this.txtNzTab.Location = new System.Drawing.Point(180, 19);
            this.txtNzTab.Name = "txtNzTab";
            this.txtNzTab.ReadOnly = true;
            this.txtNzTab.Size = new System.Drawing.Size(255, 20);
            this.txtNzTab.TabIndex = 1;
            this.txtNzTab.TabStop = false;
            // 
            // cmbDzialanie
            // 
            this.cmbDzialanie._NazwaPola = "Działanie";
            this.cmbDzialanie._PierwszaWartosc = -1;
            this.cmbDzialanie._Wymagane = true;
            this.cmbDzialanie.DataSource = this.bds;
            this.cmbDzialanie.DisplayMember = "Klucz";
            this.cmbDzialanie.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDzialanie.FormattingEnabled = true;
            this.cmbDzialanie.Location = new System.Drawing.Point(180, 45);
            this.cmbDzialanie.Name = "cmbDzialanie";
            this.cmbDzialanie.NullText = null;
            this.cmbDzialanie.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
            this.cmbDzialanie.ReadOnlyForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbDzialanie.Size = new System.Drawing.Size(255, 21);
            this.cmbDzialanie.TabIndex = 3;
            this.cmbDzialanie.ValueMember = "Wartosc";
            this.cmbDzialanie.ReadOnlyChanged += new System.EventHandler(this.cmbDzialanie_ReadOnlyChanged);
            // 
            // bds
            // 
            this.bds.DataMember = "KluczWartosc";
            this.bds.DataSource = this.dsKluczWartosc;
            // 
            // dsKluczWartosc
            // 
            this.dsKluczWartosc.DataSetName = "DSXSlowOperatorKluczWartosc";
            this.dsKluczWartosc.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(9, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(43, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Tabela:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(9, 48);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(55, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Działanie:";
            // 
            // grpZakresOgraniczenia
            // 
            this.grpZakresOgraniczenia.Controls.Add(this.pskZakresDo32);
            this.grpZakresOgraniczenia.Controls.Add(this.pskZakresOd32);
            this.grpZakresOgraniczenia.Controls.Add(this.pskKod32);
            this.grpZakresOgraniczenia.Controls.Add(this.label7);
            this.grpZakresOgraniczenia.Controls.Add(this.label6);
            this.grpZakresOgraniczenia.Controls.Add(this.txtMaskaSymbolu);
            this.grpZakresOgraniczenia.Controls.Add(this.rbPrzedzialSymboli);
            this.grpZakresOgraniczenia.Controls.Add(this.rbMaskaSymbolu);
            this.grpZakresOgraniczenia.Controls.Add(this.rbWybranySymbol);
            this.grpZakresOgraniczenia.Controls.Add(this.rbCalySlownik);
            this.grpZakresOgraniczenia.Location = new System.Drawing.Point(13, 245);
            this.grpZakresOgraniczenia.Name = "grpZakresOgraniczenia";
            this.grpZakresOgraniczenia.Size = new System.Drawing.Size(463, 143);
            this.grpZakresOgraniczenia.TabIndex = 2;
            this.grpZakresOgraniczenia.TabStop = false;
            this.grpZakresOgraniczenia.Text = "Zakres ograniczenia";
            // 
            // pskZakresDo32
            // 
            this.pskZakresDo32._MaskaInfra = false;
            this.pskZakresDo32._NazwaPola = "Przedział symboli do";
            this.pskZakresDo32.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.pskZakresDo32.CzlonPo = "";
            this.pskZakresDo32.CzlonPrzed = "";
            this.pskZakresDo32.EditMask = null;
            this.pskZakresDo32.KlasaDziedzinowa = "Infra.GarmeTor.Refleksja.CntrlRefleksja";
            this.pskZakresDo32.Location = new System.Drawing.Point(180, 110);
            this.pskZakresDo32.MaxLength = 32767;
            this.pskZakresDo32.Name = "pskZakresDo32";
            this.pskZakresDo32.NullText = null;
            this.pskZakresDo32.PlikDLL = "GarmeTor.dll";
            this.pskZakresDo32.PokazujOpis = false;
            this.pskZakresDo32.ReadOnly = true;
            this.pskZakresDo32.Size = new System.Drawing.Size(276, 20);
            this.pskZakresDo32.StronaBledow = Infra.Formy.StronaWyswietlania.Lewa;
            this.pskZakresDo32.TabIndex = 9;
            this.pskZakresDo32.TabStop = false;
            this.pskZakresDo32.TylkoPoprawne = false;
            this.pskZakresDo32.Wartosc = null;
            this.pskZakresDo32.Wymagane = false;
            this.pskZakresDo32.Leave += new System.EventHandler(this.pskSymbol_Leave);
            this.pskZakresDo32.OnSzukajClick += new Infra.Formy.Szukaj(this.pskZakresDo32_Click);
            this.pskZakresDo32.ReadOnlyChanged += new System.EventHandler(this.prostySlownikKontrolka_ReadOnlyChanged);
            this.pskZakresDo32._CustomValidation += new Infra.Formy.ValidateControl(this.txtZakresDo32__CustomValidation);
            // 
            // pskZakresOd32
            // 
            this.pskZakresOd32._MaskaInfra = false;
            this.pskZakresOd32._NazwaPola = "Przedział symboli od";
            this.pskZakresOd32.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.pskZakresOd32.CzlonPo = "";
            this.pskZakresOd32.CzlonPrzed = "";
            this.pskZakresOd32.EditMask = null;
            this.pskZakresOd32.KlasaDziedzinowa = "Infra.GarmeTor.Refleksja.CntrlRefleksja";
            this.pskZakresOd32.Location = new System.Drawing.Point(180, 87);
            this.pskZakresOd32.MaxLength = 32767;
            this.pskZakresOd32.Name = "pskZakresOd32";
            this.pskZakresOd32.NullText = null;
            this.pskZakresOd32.PlikDLL = "GarmeTor.dll";
            this.pskZakresOd32.PokazujOpis = false;
            this.pskZakresOd32.ReadOnly = true;
            this.pskZakresOd32.Size = new System.Drawing.Size(276, 20);
            this.pskZakresOd32.StronaBledow = Infra.Formy.StronaWyswietlania.Lewa;
            this.pskZakresOd32.TabIndex = 7;
            this.pskZakresOd32.TabStop = false;
            this.pskZakresOd32.TylkoPoprawne = false;
            this.pskZakresOd32.Wartosc = null;
            this.pskZakresOd32.Wymagane = false;
            this.pskZakresOd32.Leave += new System.EventHandler(this.pskSymbol_Leave);
            this.pskZakresOd32.OnSzukajClick += new Infra.Formy.Szukaj(this.pskZakresOd32_Click);
            this.pskZakresOd32.ReadOnlyChanged += new System.EventHandler(this.prostySlownikKontrolka_ReadOnlyChanged);
            this.pskZakresOd32._CustomValidation += new Infra.Formy.ValidateControl(this.txtZakresOd32__CustomValidation);
            // 
            // pskKod32
            // 
            this.pskKod32._MaskaInfra = false;
            this.pskKod32._NazwaPola = "Wybrany symbol";
            this.pskKod32.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.pskKod32.CzlonPo = "";
            this.pskKod32.CzlonPrzed = "";
            this.pskKod32.EditMask = null;
            this.pskKod32.KlasaDziedzinowa = "Infra.GarmeTor.Refleksja.CntrlRefleksja";
            this.pskKod32.Location = new System.Drawing.Point(180, 41);
            this.pskKod32.MaxLength = 32767;
            this.pskKod32.Name = "pskKod32";
            this.pskKod32.NullText = null;
            this.pskKod32.PlikDLL = "GarmeTor.dll";
            this.pskKod32.PokazujOpis = false;
            this.pskKod32.ReadOnly = true;
            this.pskKod32.Size = new System.Drawing.Size(276, 20);
            this.pskKod32.StronaBledow = Infra.Formy.StronaWyswietlania.Lewa;
            this.pskKod32.TabIndex = 2;
            this.pskKod32.TabStop = false;
            this.pskKod32.Wartosc = null;
            this.pskKod32.Wymagane = false;
            this.pskKod32.Leave += new System.EventHandler(this.pskSymbol_Leave);
            this.pskKod32.OnSzukajClick += new Infra.Formy.Szukaj(this.pskKod32_OnSzukajClick);
            this.pskKod32.ReadOnlyChanged += new System.EventHandler(this.prostySlownikKontrolka_ReadOnlyChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(155, 113);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(22, 13);
            this.label7.TabIndex = 8;
            this.label7.Text = "do:";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(155, 90);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(22, 13);
            this.label6.TabIndex = 6;
            this.label6.Text = "od:";
            // 
            // txtMaskaSymbolu
            // 
            this.txtMaskaSymbolu._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.txtMaskaSymbolu._NazwaPola = "Maska symbolu";
            this.txtMaskaSymbolu._PoleWymagane = false;
            this.txtMaskaSymbolu._PowiekszajPierwszaLitere = false;
            this.txtMaskaSymbolu.EditMask = null;
            this.txtMaskaSymbolu.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.txtMaskaSymbolu.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.txtMaskaSymbolu.ErrorInfo.ShowErrorMessage = false;
            this.txtMaskaSymbolu.Location = new System.Drawing.Point(180, 64);
            this.txtMaskaSymbolu.Name = "txtMaskaSymbolu";
            this.txtMaskaSymbolu.NullText = null;
            this.txtMaskaSymbolu.ReadOnly = true;
            this.txtMaskaSymbolu.Size = new System.Drawing.Size(255, 20);
            this.txtMaskaSymbolu.TabIndex = 4;
            this.txtMaskaSymbolu.TabStop = false;
            this.txtMaskaSymbolu.Tag = null;
            this.txtMaskaSymbolu.TextDetached = true;
            this.txtMaskaSymbolu.Value = "";
            this.txtMaskaSymbolu.ReadOnlyChanged += new System.EventHandler(this.infraTextBox_ReadOnlyChanged);
            // 
            // rbPrzedzialSymboli
            // 
            this.rbPrzedzialSymboli.AutoSize = true;
            this.rbPrzedzialSymboli.Location = new System.Drawing.Point(12, 88);
            this.rbPrzedzialSymboli.Name = "rbPrzedzialSymboli";
            this.rbPrzedzialSymboli.Size = new System.Drawing.Size(106, 17);
            this.rbPrzedzialSymboli.TabIndex = 5;
            this.rbPrzedzialSymboli.TabStop = true;
            this.rbPrzedzialSymboli.Text = "Przedział symboli";
            this.rbPrzedzialSymboli.UseVisualStyleBackColor = true;
            this.rbPrzedzialSymboli.CheckedChanged += new System.EventHandler(this.rbPrzedzialSymboli_CheckedChanged);
            // 
            // rbMaskaSymbolu
            // 
            this.rbMaskaSymbolu.AutoSize = true;
            this.rbMaskaSymbolu.Location = new System.Drawing.Point(12, 65);
            this.rbMaskaSymbolu.Name = "rbMaskaSymbolu";
            this.rbMaskaSymbolu.Size = new System.Drawing.Size(98, 17);
            this.rbMaskaSymbolu.TabIndex = 3;
            this.rbMaskaSymbolu.TabStop = true;
            this.rbMaskaSymbolu.Text = "Maska symbolu";
            this.rbMaskaSymbolu.UseVisualStyleBackColor = true;
            this.rbMaskaSymbolu.CheckedChanged += new System.EventHandler(this.rbMaskaSymbolu_CheckedChanged);
            // 
            // rbWybranySymbol
            // 
            this.rbWybranySymbol.AutoSize = true;
            this.rbWybranySymbol.Location = new System.Drawing.Point(12, 42);
            this.rbWybranySymbol.Name = "rbWybranySymbol";
            this.rbWybranySymbol.Size = new System.Drawing.Size(102, 17);
            this.rbWybranySymbol.TabIndex = 1;
            this.rbWybranySymbol.TabStop = true;
            this.rbWybranySymbol.Text = "Wybrany symbol";
            this.rbWybranySymbol.UseVisualStyleBackColor = true;
            this.rbWybranySymbol.CheckedChanged += new System.EventHandler(this.rbWybranySymbol_CheckedChanged);
            // 
            // rbCalySlownik
            // 
            this.rbCalySlownik.AutoSize = true;
            this.rbCalySlownik.Location = new System.Drawing.Point(12, 19);
            this.rbCalySlownik.Name = "rbCalySlownik";
            this.rbCalySlownik.Size = new System.Drawing.Size(114, 17);
            this.rbCalySlownik.TabIndex = 0;
            this.rbCalySlownik.TabStop = true;
            this.rbCalySlownik.Text = "Wszystkie symbole";
            this.rbCalySlownik.UseVisualStyleBackColor = true;
            this.rbCalySlownik.CheckedChanged += new System.EventHandler(this.rbCalySlownik_CheckedChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.chkBiezacyOkres);
            this.groupBox2.Controls.Add(this.label9);
            this.groupBox2.Controls.Add(this.label8);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.ideDataWaznosciDo);
            this.groupBox2.Controls.Add(this.ideDataWaznosciOd);
            this.groupBox2.Location = new System.Drawing.Point(13, 129);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(463, 110);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Okres obowiązywania";
            // 
            // chkBiezacyOkres
            // 
            this.chkBiezacyOkres._NazwaPola = "Okres obrachunkowy";
            this.chkBiezacyOkres.AutoSize = true;
            this.chkBiezacyOkres.Location = new System.Drawing.Point(180, 19);
            this.chkBiezacyOkres.Name = "chkBiezacyOkres";
            this.chkBiezacyOkres.ReadOnly = false;
            this.chkBiezacyOkres.Size = new System.Drawing.Size(226, 17);
            this.chkBiezacyOkres.TabIndex = 1;
            this.chkBiezacyOkres.Text = "Dotyczy wyłącznie ustalonego okresu obr.";
            this.chkBiezacyOkres.UseVisualStyleBackColor = true;
            this.chkBiezacyOkres.CheckedChanged += new System.EventHandler(this.chkBiezacyOkres_CheckedChanged);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(9, 20);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(111, 13);
            this.label9.TabIndex = 0;
            this.label9.Text = "Okres obrachunkowy:";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(9, 44);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(105, 13);
            this.label8.TabIndex = 2;
            this.label8.Text = "Czas obowiązywania";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(155, 44);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(22, 13);
            this.label4.TabIndex = 3;
            this.label4.Text = "od:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(155, 71);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(22, 13);
            this.label3.TabIndex = 5;
            this.label3.Text = "do:";
            // 
            // ideDataWaznosciDo
            // 
            this.ideDataWaznosciDo._NazwaPola = "Data ważności do";
            this.ideDataWaznosciDo._Wymagane = false;
            this.ideDataWaznosciDo.Calendar.UIStrings.Content = new string[] {
        "&Clear:&Wyczyść",
        "&Today:&Dziś"};
            this.ideDataWaznosciDo.EmptyAsNull = true;
            this.ideDataWaznosciDo.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.ideDataWaznosciDo.Location = new System.Drawing.Point(180, 68);
            this.ideDataWaznosciDo.Name = "ideDataWaznosciDo";
            this.ideDataWaznosciDo.Size = new System.Drawing.Size(255, 20);
            this.ideDataWaznosciDo.TabIndex = 6;
            this.ideDataWaznosciDo.Tag = null;
            this.ideDataWaznosciDo._CustomValidation += new Infra.Formy.ValidateControl(this.ideDataWaznosciDo__CustomValidation);
            this.ideDataWaznosciDo.ReadOnlyChanged += new System.EventHandler(this.infraDateEdit_ReadOnlyChanged);
            this.ideDataWaznosciDo.ValueChanged += new System.EventHandler(this.ideDataWaznosciDo_ValueChanged);
            // 
            // ideDataWaznosciOd
            // 
            this.ideDataWaznosciOd._NazwaPola = "Data ważności od";
            this.ideDataWaznosciOd._Wymagane = false;
            this.ideDataWaznosciOd.Calendar.UIStrings.Content = new string[] {
        "&Clear:&Wyczyść",
        "&Today:&Dziś"};
            this.ideDataWaznosciOd.EmptyAsNull = true;
            this.ideDataWaznosciOd.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.ideDataWaznosciOd.Location = new System.Drawing.Point(180, 41);
            this.ideDataWaznosciOd.Name = "ideDataWaznosciOd";
            this.ideDataWaznosciOd.Size = new System.Drawing.Size(255, 20);
            this.ideDataWaznosciOd.TabIndex = 4;
            this.ideDataWaznosciOd.Tag = null;
            this.ideDataWaznosciOd.ReadOnlyChanged += new System.EventHandler(this.infraDateEdit_ReadOnlyChanged);
            this.ideDataWaznosciOd.ValueChanged += new System.EventHandler(this.ideDataWaznosciOd_ValueChanged);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnAnuluj);
            this.panel1.Controls.Add(this.btnOK);
            this.panel1.Controls.Add(this.ifeExtend);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 394);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(497, 34);
            this.panel1.TabIndex = 1;
            // 
            // btnAnuluj
            // 
            this.btnAnuluj.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnAnuluj.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnAnuluj.Location = new System.Drawing.Point(410, 6);
            this.btnAnuluj.Name = "btnAnuluj";
            this.btnAnuluj.Size = new System.Drawing.Size(75, 23);
            this.btnAnuluj.TabIndex = 2;
            this.btnAnuluj.Text = "&Anuluj";
            this.btnAnuluj.UseVisualStyleBackColor = true;
            this.btnAnuluj.Click += new System.EventHandler(this.btnAnuluj_Click);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnOK.Location = new System.Drawing.Point(329, 6);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "&Ok";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // ifeExtend
            // 
            this.ifeExtend.Location = new System.Drawing.Point(12, 6);
            this.ifeExtend.Name = "ifeExtend";
            this.ifeExtend.Size = new System.Drawing.Size(446, 16);
            this.ifeExtend.SupressKeyEvents = false;
            this.ifeExtend.TabIndex = 0;
            this.ifeExtend.TabStop = false;
            // 
            // erpRodzajOgraniczenia
            // 
            this.erpRodzajOgraniczenia.ContainerControl = this;
            // 
            // erpZakresOgraniczenia
            // 
            this.erpZakresOgraniczenia.ContainerControl = this;
            // 
            // FrmXSlowOperatorDM
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnAnuluj;
            this.ClientSize = new System.Drawing.Size(497, 428);
            this.ControlBox = false;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "FrmXSlowOperatorDM";
            this.Text = "Ograniczenia uprawnienia - ";
            this.groupBox1.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bds)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsKluczWartosc)).EndInit();
            this.grpZakresOgraniczenia.ResumeLayout(false);
            this.grpZakresOgraniczenia.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtMaskaSymbolu)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ideDataWaznosciDo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ideDataWaznosciOd)).EndInit();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.erpRodzajOgraniczenia)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.erpZakresOgraniczenia)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
