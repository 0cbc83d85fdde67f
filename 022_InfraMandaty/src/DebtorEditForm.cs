/*
 * A modal dialog adds or edits one debtor record. The constructor reads a global parameter and
 * loads tax offices into the form's dataset. Dopisz or ShowEditDialog then fills the fields and
 * shows the dialog. On OK the form validates and builds a new DebtorRecord from every field. It
 * saves with Update when modyfikowany is set, otherwise with Dopisz, and exposes the saved record
 * in wartosc. The Zagranica checkbox switches the address and tax fields between a foreign mode
 * and a domestic mode.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace Infra.Mandaty
{
  public partial class DebtorEditForm : Form
  {
    //===========================================================================
    
		private DebtorController cntrl;
    private Bezpieczenstwo.Uprawnienia upr;

    public DebtorRecord wartosc;
    public DebtorRecord modyfikowany;
    private MDTParGlob pPoczWym;

    //===========================================================================
    
		public DebtorEditForm(DebtorController cntrl, Bezpieczenstwo.Uprawnienia upr)
		{
			this.cntrl = cntrl;
			this.upr = upr;

      pPoczWym = MDTParGlob.DajObiekt("70PoczWymW");

      InitializeComponent();

      // This check must come after InitializeComponent, which sets txtPoczta as required. The post
      // office becomes optional only when the parameter text equals "False" exactly.
      if (pPoczWym.tekstParam == bool.FalseString)
      {
        txtPoczta._PoleWymagane = false;
      }

			// The dataset passed here is the one InitializeComponent created. bdsUS binds its
			// XSlUS table to cmbUS, so this call has to follow InitializeComponent.
			GarmeTor.TaxOffice.GetAll(ds);
		}

    //===========================================================================
    
		public DialogResult Dopisz(IWin32Window parent)
		{
			Text += "dopisywanie";
			// The proposed symbol is one above the current maximum, e.g. 41 gives 42. It stays
			// editable in add mode.
			nudSymbol.Value = DebtorRecord.DajMaxSymbol() + 1;
			return ShowDialog(parent);
		}

    //===========================================================================
    
		public DialogResult ShowEditDialog(DebtorRecord ent, IWin32Window parent)
		{
			Text += "modyfikacja";
			modyfikowany = ent;

			nudSymbol.Value = ent.symbol.Value;
			// In edit mode the symbol is locked and left out of the tab order.
			nudSymbol.ReadOnly = true;
			nudSymbol.TabStop = false;

			txtNzSkr.Text = ent.ShortName;
			txtNz1.Text = ent.Name1;
			txtNz2.Text = ent.Name2;
			txtNz3.Text = ent.Name3;
      txtUlica.Text = ent.ulica;
      txtNrDomu.Text = ent.nrDomu;
      txtNrLokalu.Text = ent.nrLokalu;
      if (ent.nrMiasta.HasValue)
      {
        cmbMiasto.SelectedValue = ent.nrMiasta.Value;
      }
      txtKod.Text = ent.PostalCode;
      txtPoczta.Text = ent.PostOffice;
			txtNIP.Text = ent.TaxId;
			txtREGON.Text = ent.regon;
			if (ent.TaxOfficeNumber != null)
				cmbUS.SelectedValue = ent.TaxOfficeNumber;
			// The stored payer type is parsed as a list index, e.g. '1' selects the second entry.
			// A null value or a non-digit throws, and the catch leaves the selection as it was.
			try
			{ cmbRodzPlat.SelectedIndex = int.Parse(ent.rodzPlat.Value.ToString()); }
			catch { }

      // Setting Checked fires chkZagranica_CheckedChanged. That handler clears the street, postal
      // code, NIP, REGON, tax office and payer type that were just loaded.
      if(ent.PostOffice == "ZAGRANICA")
      {
        chkZagranica.Checked = true;
      }

			return ShowDialog(parent);
		}

    //===========================================================================
    
		private void FrmMDTDluznicyDM_Shown(object sender, EventArgs e)
		{
			// The symbol is read-only when editing, so focus starts on the short name instead.
			if (modyfikowany != null)
				txtNzSkr.Select();
			else nudSymbol.Select();

		}

    //===========================================================================
    
    private void FrmMDTDluznicyDM_Load(object sender, EventArgs e)
		{
			infraFormExtender1.ExtendForm();

      cmbMiasto.Uprawnienia = upr;
		}
    
    //===========================================================================
    
    private void cmbUS_BtnSzukajClick(object sender, EventArgs e)
		{
			GarmeTor.TaxOfficeController cX = new GarmeTor.TaxOfficeController(upr);
			// The current selection is passed as text, or "" when nothing is selected. If an
			// office comes back, the table is cleared and reloaded before that office is selected.
			GarmeTor.TaxOffice slus = cX.FindByNumber(cmbUS.SelectedValue == null ? "" : cmbUS.SelectedValue.ToString(), this);
			if (slus != null)
			{
				ds.XSlUS.Clear();
				GarmeTor.TaxOffice.GetAll(ds);
				cmbUS.SelectedValue = slus.OfficeNumber;
			}
		}

    //===========================================================================
    
    private void btnAnuluj_Click(object sender, EventArgs e)
		{
			// Cancelling leaves wartosc null so the caller gets no record.
			wartosc = null;
			DialogResult = DialogResult.Cancel;
			Close();
		}

    //===========================================================================
    
    private void btnOK_Click(object sender, EventArgs e)
		{
			// If validation fails, the dialog stays open.
			if (!Formy.InfraFormExtender.Validate(this))
			{
				return;
			}
			int symbol = int.Parse(nudSymbol.Value.ToString());
			string nip = txtNIP.Text;
			string nzSkr = txtNzSkr.Text;
			// The payer type is the first character of the selected index: 0 gives '0', 1 gives
			// '1', and -1 (no selection, as in foreign mode) gives '-'.
			char rodzPlat = cmbRodzPlat.SelectedIndex.ToString()[0];
			string nrUS = cmbUS.SelectedValue == null ? null : cmbUS.SelectedValue.ToString();

      int? nrM = null;
      // A value of -1 means no city is chosen, and it is stored as null.
      if (cmbMiasto.SelectedValue != -1)
      {
        nrM = cmbMiasto.SelectedValue;
      }

			DebtorRecord ent = new DebtorRecord(
					symbol,
					nip,
					nzSkr,
					rodzPlat,
					nrUS,
          nrM,
					txtNz1.Text,
					txtNz2.Text,
					txtNz3.Text,
					txtUlica.Text,
					txtNrDomu.Text,
					txtNrLokalu.Text,
					txtKod.Text,
					txtPoczta.Text,
					txtREGON.Text,
					upr.Login,
					DateTime.Now);

      // A failed save shows an error, sets wartosc to null and keeps the dialog open for another
      // try.
      if (modyfikowany != null)
			{
				try
				{

					ent.Update();
					wartosc = ent;
					DialogResult = DialogResult.OK;
					Close();
				}
				catch (Exception ex)
				{
					Standardy.OknaDialogowe.ModyfikacjaNiePowiodlaSie(this, ex);
					wartosc = null;
				}
			}
			else
			{
				try
				{

					ent.Dopisz();
					wartosc = ent;
					DialogResult = DialogResult.OK;
					Close();
				}
				catch (Exception ex)
				{
					Standardy.OknaDialogowe.DodawanieNiePowiodloSie(this, ex);
					wartosc = null;
				}
			}
		}

    //===========================================================================
    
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

        // This marker text is what ShowEditDialog checks to tick the box again when the record is
        // reopened.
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

        // Street, city and postal code become required here even though the designer leaves the
        // street optional. Values cleared in foreign mode are not restored.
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
