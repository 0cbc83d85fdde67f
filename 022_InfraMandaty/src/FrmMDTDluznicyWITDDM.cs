/*
 * Edits one debtor record in a modal dialog. The constructor loads the tax-office list into ds and
 * reads a global parameter that may make Poczta optional. The caller then opens the dialog with
 * Dopisz for a new record or Modyfikuj to edit an existing one. On OK the form validates the
 * controls and builds an MDTDluznicyWITD from them. It writes that record inside one transaction,
 * also writing an MDTDluznicy copy when parameter "80WspDluz_" is "True", then stores the result
 * in wartosc. The Zagranica checkbox clears and disables the address and tax fields and puts
 * "ZAGRANICA" into Poczta.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Infra.GarmeTor;
using Infra.Formy;
using Infra.Standardy;

namespace Infra.Mandaty
{
    public partial class FrmMDTDluznicyWITDDM : Form
    {
        CntrlMDTDluznicyWITD cntrl;
        Infra.Bezpieczenstwo.Uprawnienia upr;
        /// <summary>
        /// Holds the saved record after a successful OK; it stays or becomes null on cancel or when
        /// the save fails.
        /// </summary>
        public MDTDluznicyWITD wartosc = null;
        /// <summary>
        /// Set only by Modyfikuj; when non-null, btnOK_Click takes the update path and Shown
        /// focuses the short name instead of the symbol.
        /// </summary>
        public MDTDluznicyWITD modyfikowany = null;
        MDTParGlob pPoczWym;

        public FrmMDTDluznicyWITDDM(CntrlMDTDluznicyWITD cntrl, Infra.Bezpieczenstwo.Uprawnienia upr)
        {
            this.cntrl = cntrl;
            this.upr = upr;
            this.pPoczWym = MDTParGlob.DajObiekt("60PoczWym_");
            InitializeComponent();
            // Must run after InitializeComponent, because the designer sets
            // txtPoczta._PoleWymagane to true. Only the exact text "False" (bool.FalseString,
            // case-sensitive ==) makes Poczta optional; a missing parameter leaves it required.
            if  (pPoczWym != null && pPoczWym.tekstParam == bool.FalseString) 
                this.txtPoczta._PoleWymagane = false;
            // Fills ds, whose XSlUS table feeds cmbUS through bdsUS.
            TaxOffice.GetAll(ds);
        }


        /// <summary>
        /// Proposes the next free symbol, e.g. a current maximum of 41 gives 42; the user can still
        /// change it.
        /// </summary>
        public DialogResult Dopisz(IWin32Window parent)
        {
            this.Text += "dopisywanie";
            nudSymbol.Value = MDTDluznicyWITD.DajMaxSymbol() + 1;
            return this.ShowDialog(parent);
        }

        /// <summary>
        /// Copies the entity into the controls and locks the symbol, since it identifies the record
        /// being updated.
        /// </summary>
        public DialogResult Modyfikuj(MDTDluznicyWITD ent, IWin32Window parent)
        {
            this.Text += "modyfikacja";
            modyfikowany = ent;
            nudSymbol.Value = ent.symbol.Value;
            nudSymbol.ReadOnly = true;
            nudSymbol.TabStop = false;
            txtNzSkr.Text = ent.nzSkr;
            txtNz1.Text = ent.nz1;
            txtNz2.Text = ent.nz2;
            txtNz3.Text = ent.nz3; 
            txtUlica.Text = ent.ulica;
            txtNrDomu.Text = ent.nrDomu;
            txtNrLokalu.Text = ent.nrLokalu;
            // With no city number, the combo keeps its default selection.
            if (ent.nrMiasta.HasValue)
                cmbMiasto.SelectedValue = ent.nrMiasta.Value;
            txtKod.Text = ent.kod;
            txtPoczta.Text = ent.poczta;
            txtNIP.Text = ent.nIP;
            txtREGON.Text = ent.regon;
            txtSySlow.Text = ent.sySlow;
            txtSyAnal.Text = ent.syAnal;
            if (ent.nrUS != null)
                cmbUS.SelectedValue = ent.nrUS;
            // rodzPlat holds the index as a digit character, so '1' selects the second item. A
            // null value throws on .Value and is swallowed, leaving no selection.
            try { cmbRodzPlat.SelectedIndex = Int32.Parse(ent.rodzPlat.Value.ToString()); }
            catch { }
            // Checking the box raises CheckedChanged, which clears Ulica, Kod, NIP, REGON, the tax
            // office and the payer kind that were just loaded.
            if (ent.poczta == "ZAGRANICA")            
                chkZagranica.Checked = true;
            return this.ShowDialog(parent);
        }

        private void FrmMDTDluznicyDM_Shown(object sender, EventArgs e)
        {
            if (modyfikowany != null)
                txtNzSkr.Select();
            else nudSymbol.Select();
        }

        /// <summary>
        /// cmbMiasto gets its permissions here, after the designer has set them to null.
        /// </summary>
        private void FrmMDTDluznicyDM_Load(object sender, EventArgs e)
        {
            infraFormExtender1.ExtendForm();
            cmbMiasto.Uprawnienia = upr;
        }

        /// <summary>
        /// Opens a search starting from the selected office number. On a pick, the list is reloaded
        /// before selecting the office, so an entry made during the search is present.
        /// </summary>
        private void cmbUS_BtnSzukajClick(object sender, EventArgs e)
        {                        
            TaxOffice slUS = new TaxOfficeController(upr).FindByNumber(cmbUS.SelectedValue == null ? "" : cmbUS.SelectedValue.ToString(), this);
            if (slUS != null)
            {
                ds.XSlUS.Clear();
                TaxOffice.GetAll(ds);
                cmbUS.SelectedValue = slUS.OfficeNumber;
            }
        }

        private void btnAnuluj_Click(object sender, EventArgs e)
        {
            this.wartosc = null;
            DialogResult = System.Windows.Forms.DialogResult.Cancel;
            Close();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Required-field checks follow the flags that chkZagranica toggles.
            if (!InfraFormExtender.Validate(this))
                return;
            int? symbolN = int.Parse(nudSymbol.Value.ToString());
            string NipN = txtNIP.Text;
            string NzSkrN = txtNzSkr.Text;
            // Stores the selected index as its first character: 0 gives '0' and 1 gives '1', while
            // no selection (-1) gives '-'.
            char? rodzPltN = cmbRodzPlat.SelectedIndex.ToString()[0];
            string nrUSN = cmbUS.SelectedValue == null ? null : cmbUS.SelectedValue.ToString();
            // The city combo reports -1 for no city, which is saved as null.
            int? nrMiasto = cmbMiasto.SelectedValue != -1 ? cmbMiasto.SelectedValue : (int?)null;
            MDTDluznicyWITD dluznik =
                new MDTDluznicyWITD(symbolN, NipN, NzSkrN, rodzPltN, nrUSN, nrMiasto,
                txtNz1.Text, txtNz2.Text, txtNz3.Text, txtUlica.Text, txtNrDomu.Text,
                txtNrLokalu.Text, txtKod.Text, txtPoczta.Text, txtREGON.Text,
                txtSySlow.Text, txtSyAnal.Text, upr.Login, DateTime.Now);
            // Read on every save; only the exact text "True" mirrors the record into MDTDluznicy.
            MDTParGlob pWspDluz = MDTParGlob.DajObiekt("80WspDluz_");
            if (modyfikowany != null)
            {
                // Both writes share one transaction, so a failure in either rolls back both. The
                // dialog then stays open with wartosc null.
                try
                {
                    upr.DajDostepBd().OtworzPolaczenie();
                    upr.DajDostepBd().OtworzTransakcje();
                    dluznik.Modyfikuj();
                    if (pWspDluz != null && pWspDluz.tekstParam == bool.TrueString)
                    {
                        MDTDluznicy mdtDluznik = new MDTDluznicy(dluznik);
                        mdtDluznik.Modyfikuj();
                    }
                    upr.DajDostepBd().ZamknijTransakcje(true);
                    upr.DajDostepBd().ZamknijPolaczenie();
                    wartosc = dluznik;
                    DialogResult = System.Windows.Forms.DialogResult.OK;
                    Close();
                }
                catch (Exception ex)
                {
                    upr.DajDostepBd().ZamknijTransakcje(false);
                    upr.DajDostepBd().ZamknijPolaczenie();
                    OknaDialogowe.ModyfikacjaNiePowiodlaSie(this, ex);
                    wartosc = null;
                }
            }
            else
            {
                try
                {
                    upr.DajDostepBd().OtworzPolaczenie();
                    upr.DajDostepBd().OtworzTransakcje();
                    dluznik.Dopisz();
                    if (pWspDluz != null && pWspDluz.tekstParam == bool.TrueString)
                    {
                        MDTDluznicy mdtDluznik = new MDTDluznicy(dluznik);
                        mdtDluznik.Dopisz();
                    }
                    upr.DajDostepBd().ZamknijTransakcje(true);
                    upr.DajDostepBd().ZamknijPolaczenie();
                    wartosc = dluznik;
                    DialogResult = System.Windows.Forms.DialogResult.OK;
                    Close();
                }
                catch (Exception ex)
                {
                    upr.DajDostepBd().ZamknijTransakcje(false);
                    upr.DajDostepBd().ZamknijPolaczenie();
                    OknaDialogowe.DodawanieNiePowiodloSie(this, ex);
                    wartosc = null;
                }
            }
        }

        /// <summary>
        /// Switches the form between a domestic and a foreign debtor.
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

                // Modyfikuj recognises a foreign record by this value. Poczta keeps its required
                // flag, and this fixed text satisfies it.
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
                // Unchecking makes Ulica, Miasto and Kod required, even though the designer leaves
                // Ulica optional. Values cleared earlier are not restored, and Poczta is emptied.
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
