/*
 * Dialog for adding or editing a debtor record. The caller builds it with a debtor controller and
 * the user's permissions, then calls Dopisz (new record, proposed symbol) or Modyfikuj (fields
 * filled from an existing entity, symbol locked); both show the form modally. On OK the fields are
 * validated and a new MDTDluznicy is built from them. It is saved in one database transaction,
 * together with a companion MDTDluznicyWITD record when the global parameter "80WspDluz_" holds
 * the text "True". The saved object is exposed through wartosc, modyfikowany selects the mode for
 * both saving and initial focus, and the foreign-address checkbox clears and locks the address and
 * tax fields.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Infra.Formy;
using Infra.Standardy;
using Infra.Bezpieczenstwo;
using Infra.GarmeTor;

namespace Infra.Mandaty
{
        /// <summary>
        /// Dodawanie(modyfikacja)-dopisywanie/modyfikowanie dłużników wraz 
        /// z innymi podmiotami
        /// </summary>
        public partial class FrmMDTDluznicyDM : Form
        {
                CntrlMDTDluznicy cntrl = null;
                /// <summary>
                /// Permissions used for the city combo, for the login stamped on saved records, and
                /// for the database access object that opens and closes the connection and
                /// transaction.
                /// </summary>
                Uprawnienia upr = null;
                /// <summary>
                /// Set to the saved debtor only after a successful OK; cancel or a failed save
                /// leaves it null, so callers should read it only when the dialog returns OK.
                /// </summary>
                public MDTDluznicy wartosc = null;
                /// <summary>
                /// Non-null only after Modyfikuj; it switches btnOK to the update path and moves
                /// the initial focus to the short name.
                /// </summary>
                public MDTDluznicy modyfikowany = null;
                /// <summary>
                /// Global parameter read once in the constructor; only its text is compared.
                /// </summary>
                MDTParGlob pPoczWym;

                /// <summary>
                /// Konstruktor
                /// </summary>
                /// <param name="cntrl">Kontroler dłużników</param>
                /// <param name="upr">Uprawnienia użytkownika</param>
                public FrmMDTDluznicyDM(CntrlMDTDluznicy cntrl, Uprawnienia upr)
                {
                        this.cntrl = cntrl;
                        this.upr = upr;
                        pPoczWym = MDTParGlob.DajObiekt("60PoczWym");
                        InitializeComponent();
                        // Runs after InitializeComponent because the designer sets txtPoczta as
                        // required. Only text exactly equal to bool.FalseString ("False") drops
                        // that requirement; any other text keeps it.
                        if (pPoczWym.tekstParam == bool.FalseString)
                        {
                                txtPoczta._PoleWymagane = false;
                        }
                        // Fills ds.XSlUS, which bdsUS binds to cmbUS, so the tax office list is
                        // populated before the form is shown.
                        TaxOffice.GetAll(ds);
                }
                
                /// <summary>
                /// Otwiera okno do dopisywania nowego obiektu
                /// </summary>
                /// <param name="parent"></param>
                /// <returns></returns>
                public DialogResult Dopisz(IWin32Window parent)
                {
                        // The designer title ends with " - ", so the mode name completes it.
                        Text = Text + "dopisywanie";
                        // Proposes the next free symbol, e.g. a current maximum of 41 gives 42;
                        // the field stays editable in this mode.
                        nudSymbol.Value = MDTDluznicy.DajMaxSymbol() + 1;
                        return this.ShowDialog(parent);
                }

                /// <summary>
                /// Otwiera okno do modyfikacji wskazanego obiektu
                /// </summary>
                /// <param name="ent"></param>
                /// <param name="parent"></param>
                /// <returns></returns>
                public DialogResult Modyfikuj(MDTDluznicy ent, IWin32Window parent)
                {
                        Text = Text + "modyfikacja";
                        modyfikowany = ent;
                        nudSymbol.Value = ent.symbol.Value;
                        // The symbol cannot be edited during modification, and tabbing skips it.
                        nudSymbol.ReadOnly = true;
                        nudSymbol.TabStop = false;
                        txtNzSkr.Text = ent.nzSkr;
                        txtNz1.Text = ent.NamePart1;
                        txtNz2.Text = ent.NamePart2;
                        txtNz3.Text = ent.NamePart3;
                        txtUlica.Text = ent.ulica;
                        txtNrDomu.Text = ent.nrDomu;
                        txtNrLokalu.Text = ent.nrLokalu;
                        // A null city number leaves the combo unselected, and the same applies to
                        // the tax office below.
                        if (ent.nrMiasta != null)
                        {
                                cmbMiasto.SelectedValue = ent.nrMiasta.Value;
                        }
                        txtKod.Text = ent.kod;
                        txtPoczta.Text = ent.poczta;
                        txtNIP.Text = ent.nIP;
                        txtREGON.Text = ent.regon;
                        if (ent.nrUS != null)
                        {
                                cmbUS.SelectedValue = ent.nrUS;
                        }
                        try
                        {
                                // The payer type is stored as a character digit and used as the
                                // list index, e.g. '1' selects "Podmiot niebędący osobą fiz.". Any
                                // exception, such as from a null value, non-digit text or a
                                // rejected index, is swallowed and the combo stays unselected.
                                cmbRodzPlat.SelectedIndex = int.Parse(ent.rodzPlat.Value.ToString());
                        }
                        catch { }
                        // The post office text "ZAGRANICA" marks a foreign address. Checking the
                        // box runs chkZagranica_CheckedChanged, which clears and locks the street,
                        // city, code, NIP, REGON, tax office and payer type just loaded above.
                        if (ent.poczta == "ZAGRANICA")
                        {
                                chkZagranica.Checked = true;
                        }
                        return this.ShowDialog(parent);
                }

                /// <summary>
                /// Po otwarciu okna recza na ustawienie kursora w polu.
                /// </summary>
                /// <param name="sender"></param>
                /// <param name="e"></param>
                private void FrmMDTDluznicyDM_Shown(object sender, EventArgs e)
                {
                        // Focus goes to the first editable field: the short name when editing
                        // (symbol is locked), the symbol when adding.
                        if (modyfikowany != null)
                        {
                                txtNzSkr.Select();
                        }
                        else
                        {
                                nudSymbol.Select();
                        }
                }

                /// <summary>
                /// Inicjuje zachowanie formatki
                /// </summary>
                /// <param name="sender"></param>
                /// <param name="e"></param>
                private void FrmMDTDluznicyDM_Load(object sender, EventArgs e)
                {
                        // Permissions reach the city combo on Load, after InitializeComponent left
                        // them null.
                        this.infraFormExtender1.ExtendForm();
                        cmbMiasto.Uprawnienia = this.upr;
                }

                #region Predefiniowane ewenty kontrolek

                private void cmbUS_BtnSzukajClick(object sender, EventArgs e)
                {
                        // Searches starting from the current tax office number, or an empty string
                        // when none is selected. When an office is returned, the list is cleared
                        // and refilled before selecting it; clearing first avoids duplicate rows
                        // in the bound table.
                        TaxOffice obj = new TaxOfficeController(upr).FindByNumber(cmbUS.SelectedValue == null ? "" : cmbUS.SelectedValue.ToString(), this);
                        if (obj != null)
                        {
                                ds.XSlUS.Clear();
                                TaxOffice.GetAll(ds);
                                cmbUS.SelectedValue = obj.OfficeNumber;
                        }
                }
                #endregion

                /// <summary>
                /// Rezygnacja z dodania/modyfikacji obiektu
                /// </summary>
                /// <param name="sender"></param>
                /// <param name="e"></param>
                private void btnAnuluj_Click(object sender, EventArgs e)
                {
                        // Cancelling leaves no result for the caller.
                        wartosc = null;
                        this.DialogResult= DialogResult.Cancel;
                        this.Close();
                }

                /// <summary>
                /// Potwierdzenie dodania/modyfikacji obiektu
                /// </summary>
                /// <param name="sender"></param>
                /// <param name="e"></param>
                private void btnOK_Click(object sender, EventArgs e)
                {
                        //sprawdza, czy wszystko ładnie wypełnione
                        if (!InfraFormExtender.Validate(this)) return;
                        // The numeric control's value is converted to int through its text form.
                        int symbol = int.Parse(nudSymbol.Value.ToString());
                        string nip = txtNIP.Text;
                        string nzSkr = txtNzSkr.Text;
                        // Payer type is the first character of the selected index as text: index 0
                        // gives '0', index 1 gives '1'. With nothing selected, as after checking
                        // the foreign-address box, index -1 gives '-'.
                        char rodzPlat = cmbRodzPlat.SelectedIndex.ToString()[0];
                        string US = cmbUS.SelectedValue == null ? null : cmbUS.SelectedValue.ToString();
                        // The city combo reports -1 for no selection, which is stored as a null
                        // city number.
                        int? nrMiasta = (cmbMiasto.SelectedValue == -1) ? new int?() : cmbMiasto.SelectedValue;
                        MDTDluznicy dluznik = new MDTDluznicy(symbol, nip, nzSkr, rodzPlat, US, nrMiasta, txtNz1.Text,
                                txtNz2.Text, txtNz3.Text, txtUlica.Text, txtNrDomu.Text, txtNrLokalu.Text, txtKod.Text, txtPoczta.Text, txtREGON.Text,
                                upr.Login, DateTime.Now);
                        // Read on every save; if the parameter is missing or its text is not
                        // exactly "True", only the debtor row is written.
                        MDTParGlob pParGlob = MDTParGlob.DajObiekt("80WspDluz_");
                        if (modyfikowany != null)
                        {
                                // Update path. It opens the connection, starts the transaction,
                                // updates the debtor and the companion record, commits, closes,
                                // then returns OK. Any exception rolls back, closes, shows the
                                // failure and clears wartosc, while the dialog stays open for
                                // correction.
                                try
                                {
                                        upr.DajDostepBd().OtworzPolaczenie();
                                        upr.DajDostepBd().OtworzTransakcje();
                                        dluznik.Modyfikuj();
                                        if (pParGlob != null && pParGlob.tekstParam == bool.TrueString)
                                        {
                                                // An existing companion record keeps its sySlow and
                                                // syAnal values, which are copied onto the rebuilt
                                                // object before updating; without one, a new record
                                                // is inserted.
                                                MDTDluznicyWITD witd = MDTDluznicyWITD.DajObiekt(dluznik.symbol);
                                                if (witd == null)
                                                        new MDTDluznicyWITD(dluznik).Dopisz();
                                                else
                                                        new MDTDluznicyWITD(dluznik) { sySlow = witd.sySlow, syAnal = witd.syAnal }.Modyfikuj();
                                        }
                                        upr.DajDostepBd().ZamknijTransakcje(true);
                                        upr.DajDostepBd().ZamknijPolaczenie();
                                        wartosc = dluznik;
                                        this.DialogResult = DialogResult.OK;
                                        this.Close();
                                }
                                catch (Exception exc)
                                {
                                        upr.DajDostepBd().ZamknijTransakcje(false);
                                        upr.DajDostepBd().ZamknijPolaczenie();
                                        OknaDialogowe.ModyfikacjaNiePowiodlaSie(this, exc);
                                        wartosc = null;
                                }
                        }
                        else
                        {
                                // Insert path, with the same open, transaction, commit-or-rollback
                                // order as the update path, plus an always-new companion record
                                // when the parameter is "True".
                                try
                                {
                                        upr.DajDostepBd().OtworzPolaczenie();
                                        upr.DajDostepBd().OtworzTransakcje();
                                        dluznik.Dopisz();
                                        if (pParGlob != null && pParGlob.tekstParam == bool.TrueString)
                                        {
                                                MDTDluznicyWITD witd = new MDTDluznicyWITD(dluznik);
                                                witd.Dopisz();
                                        }
                                        upr.DajDostepBd().ZamknijTransakcje(true);
                                        upr.DajDostepBd().ZamknijPolaczenie();
                                        wartosc = dluznik;
                                        this.DialogResult = DialogResult.OK;
                                        this.Close();
                                }
                                catch (Exception exc)
                                {
                                        upr.DajDostepBd().ZamknijTransakcje(false);
                                        upr.DajDostepBd().ZamknijPolaczenie();
                                        OknaDialogowe.DodawanieNiePowiodloSie(this, exc);
                                        wartosc = null;
                                }
                        }
                }

                /// <summary>
                /// Toggles between a domestic address, where street, city and code are required,
                /// and a foreign one, where address and tax fields are cleared, disabled, taken out
                /// of the tab order and stripped of pending errors.
                /// </summary>
                private void chkZagranica_CheckedChanged(object sender, EventArgs e)
                {
                        if (chkZagranica.Checked)
                        {
                                txtUlica.Text = "";
                                txtUlica.Enabled = false;
                                txtUlica.TabStop = false;
                                txtUlica._ClearErrors();
                                txtUlica._PoleWymagane = false;
                                cmbMiasto.ResetText();
                                cmbMiasto.Enabled = false;
                                cmbMiasto.TabStop = false;
                                cmbMiasto._ClearErrors();
                                cmbMiasto._Wymagane = false;
                                txtKod.Text = "";
                                txtKod.Enabled = false;
                                txtKod.TabStop = false;
                                txtKod._ClearErrors();
                                txtKod._PoleWymagane = false;
                                // The fixed text doubles as the marker Modyfikuj checks. The post
                                // office required flag is left as it was, and this non-empty text
                                // satisfies it.
                                txtPoczta.Text = "ZAGRANICA";
                                txtPoczta.Enabled = false;
                                txtPoczta.TabStop = false;
                                txtPoczta._ClearErrors();
                                txtNIP.Text = "";
                                txtNIP.Enabled = false;
                                txtNIP.TabStop = false;
                                txtNIP._ClearErrors();
                                txtREGON.Text = "";
                                txtREGON.Enabled = false;
                                txtREGON.TabStop = false;
                                txtREGON._ClearErrors();
                                cmbUS.SelectedIndex = -1;
                                cmbUS.Enabled = false;
                                cmbUS.TabStop = false;
                                cmbUS._ClearErrors();
                                cmbRodzPlat.SelectedIndex = -1;
                                cmbRodzPlat.Enabled = false;
                                cmbRodzPlat.TabStop = false;
                                cmbRodzPlat._ClearErrors();
                        }
                        else
                        {
                                // Unchecking re-enables the fields and makes street, city and code
                                // required; the street starts optional in the designer, so this
                                // makes it stricter than the initial state. Values cleared when
                                // checking are not restored, and the post office marker is erased.
                                txtUlica.Enabled = true;
                                txtUlica.TabStop = true;
                                txtUlica._PoleWymagane = true;
                                cmbMiasto.Enabled = true;
                                cmbMiasto.TabStop = true;
                                cmbMiasto._Wymagane = true;
                                txtKod.Enabled = true;
                                txtKod.TabStop = true;
                                txtKod._PoleWymagane = true;
                                txtPoczta.Enabled = true;
                                txtPoczta.TabStop = true;
                                txtPoczta.Text = "";
                                txtNIP.Enabled = true;
                                txtNIP.TabStop = true;
                                txtREGON.Enabled = true;
                                txtREGON.TabStop = true;
                                cmbUS.Enabled = true;
                                cmbUS.TabStop = true;
                                cmbRodzPlat.Enabled = true;
                                cmbRodzPlat.TabStop = true;
                        }
                }
        }
}
