/*
 * A modal dialog that adds or edits one ledger document definition for a module in the current
 * company period. Callers use Dodaj or Modyfikuj, which set the mode, lock or hide controls, block
 * in ShowDialog and then return the ent field; ent is null after Cancel or a failed save. Picking
 * an operation parameter refills the action combo, the chosen action enables or disables the
 * auto-generation checkbox, and that checkbox decides whether the partner symbol box is editable.
 * The custom validators hooked to three controls guard the input, and OK builds the entity only
 * when InfraFormExtender.Validate returns true.
 */
using System;
using System.Windows.Forms;
using Infra.Standardy;
using Infra.Formy;
using System.Drawing;
using Infra.Narzedzia;

namespace Infra.GarmeTor
{
	public class FrmXSDokDM : System.Windows.Forms.Form {
        //------------------------------------------------------------------------------------+
        //      o    k     o      n     t     r     o     l     k     i          f       o     r     m     y 
        //------------------------------------------------------------------------------------+
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnAnuluj;
        private System.Windows.Forms.Button btnOK;
        private Infra.Formy.InfraFormExtender ifeExtend;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// Data set bound as the DataSource of cmbDzialanie; cntrl.WypelnijDaneComboBox refills it
        /// each time the operation parameter changes.
        /// </summary>
        private DSXSDokKluczWartosc ds;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label9;
        private Infra.Formy.InfraCombo cmbDzialanie;
        private Infra.Formy.InfraTextBox txtNaDok;
        private Infra.Formy.InfraTextBox txtSyDok;
        private Infra.Formy.ProstySlownikKontrolka pskGrNrDok;
        private Infra.Formy.ProstySlownikKontrolka pskSyOperacji;
        private Infra.Formy.InfraCheckBox chkAktywny;
        private Infra.Formy.InfraCheckBox chkZlec;
        private Infra.Formy.InfraTextBox txtPartSyDok;
        private Infra.Formy.InfraCheckBox chkAutoGen;
        private Infra.Formy.InfraTextBox txtOpis;
        private System.Windows.Forms.TextBox txtOper;
        private System.Windows.Forms.TextBox txtDataCzas;
        private System.Windows.Forms.Label lblOpisOper;
        private System.Windows.Forms.Label lblOpisDataCzas;
        private System.Windows.Forms.Label lblAutoGenKomentarz;
        private System.Windows.Forms.TextBox txtGrNrOpis;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Permissions context: gives the operator description, the login stamped on saved entries,
        /// and is passed to the lookup controllers this form creates.
        /// </summary>
        private Bezpieczenstwo.Uprawnienia upr;
        private DocumentDictionaryController cntrl;
        /// <summary>
        /// Result handed back by Dodaj and Modyfikuj; it is assigned just before the controller
        /// save and reset to null if that save throws or the user cancels.
        /// </summary>
        private LedgerDocument ent;
        /// <summary>
        /// Entry being edited; OK takes its period, symbol, module and status from here. It stays
        /// null in add mode.
        /// </summary>
        private LedgerDocument modyfikowany = null;
        /// <summary>
        /// Module code; the value "NEM" switches on the MELVONIA lookup and the MELVONIA parameter
        /// check.
        /// </summary>
        private String symbolModulu;
        /// <summary>
        /// True only after Dodaj; Modyfikuj leaves the default false, and both the symbol validator
        /// and OK branch on it.
        /// </summary>
        private Boolean dodawanie;

        public FrmXSDokDM( Bezpieczenstwo.Uprawnienia upr, DocumentDictionaryController cntrl, String symbolModulu )
        {
            this.InitializeComponent();
            // Runs after InitializeComponent, once the extender and the controls it works on
            // exist.
            this.ifeExtend.ExtendForm();
            this.upr = upr; 
            this.cntrl = cntrl;
            this.symbolModulu = symbolModulu;
        }

        /// <summary>
        /// Fills the controls from an existing entry before the modify dialog opens. The operation
        /// symbol is written before the action text, because a change of operation clears the combo
        /// selection in pskSyOperacji_OnTextChange.
        /// </summary>
        private void PrzepiszDaneDoKontrolek( LedgerDocument ent )
        {
            this.txtSyDok.Text = ent.DocumentSymbol;
            this.pskSyOperacji.Text = ent.syOperacji;
            this.txtNaDok.Text = ent.DocumentName;
            // A single space in auto means no auto-generation, the same value OK stores when
            // auto-generation is off.
            this.chkAutoGen.Checked = ent.auto != " " ? true : false;
            this.txtPartSyDok.Text = ent.partSyDok;
            // Null nullable flags are shown as unchecked.
            this.chkZlec.Checked = ent.zlec.HasValue ? ent.zlec.Value : false;
            this.chkAktywny.Checked = ent.IsActive.HasValue ? ent.IsActive.Value : false;
            this.pskGrNrDok.Text = ent.NumberingGroupSymbol;
            this.txtOpis.Text = ent.opis;			
            this.txtDataCzas.Text = ent.dataCzas.ToString();
            this.txtOper.Text = upr.DajOpisUzytkownika( ent.oper );

            // If the controller cannot turn the stored parameters into an action description, an
            // error dialog is shown and the combo is left with no selection. The form still opens,
            // but the action cannot be edited.
            try
            {
                this.cmbDzialanie.Text = cntrl.DajDzialanieOpis(ent);
            }
            catch (ArgumentException exp)
            {
                OknaDialogowe.ErrorSzablon("Błąd definicji parametrów, edycja ograniczona", "Modyfikowanie", exp);
                this.cmbDzialanie.SelectedIndex = -1;
            }
        }

        /// <summary>
        /// The partner symbol box is editable only while chkAutoGen is enabled, not read-only and
        /// checked; in every other case it is read-only. Both chkAutoGen change handlers call this.
        /// </summary>
        private void WlaczWylaczTxtPartSyDok()
        {
            if (this.chkAutoGen.Enabled == false || this.chkAutoGen.ReadOnly == true)
            {
                this.txtPartSyDok.ReadOnly = true;
            }
            else
            {            
                this.txtPartSyDok.ReadOnly = !this.chkAutoGen.Checked;
            }
        }

        /// <summary>
        /// Add mode: hides the last-edit date and operator, which a new entry does not have, and
        /// adds a suffix to the "Dokument - " caption.
        /// </summary>
        internal LedgerDocument Dodaj(IWin32Window oknoRodzica)
        {
            this.dodawanie = true;
            lblOpisDataCzas.Visible = false; txtDataCzas.Visible = false;
            lblOpisOper.Visible = false; txtOper.Visible = false; 
            this.Text += "dodawanie";
            ShowDialog(oknoRodzica);
            return this.ent;
        }

        /// <summary>
        /// Modify mode: after copying the data it locks the symbol, operation, action,
        /// auto-generation, partner symbol, orders flag and numbering group. Only the name,
        /// description and active flag stay editable. The locks come after the copy because copying
        /// can fire combo handlers that enable chkAutoGen again.
        /// </summary>
        internal LedgerDocument Modyfikuj(LedgerDocument dok, IWin32Window oknoRodzica)
        {
            this.modyfikowany = dok;
            this.PrzepiszDaneDoKontrolek(dok);
            this.txtSyDok.ReadOnly = true;			
            pskSyOperacji.ReadOnly = true;
            pskSyOperacji.TabStop = false;
            cmbDzialanie.ReadOnly = true;
            cmbDzialanie._ClearErrors();
            // Disabling raises EnabledChanged, which runs WlaczWylaczTxtPartSyDok on the partner
            // box as well.
            chkAutoGen.Enabled = false;
            txtPartSyDok.ReadOnly = true;
            chkZlec.Enabled = false;
            pskGrNrDok.ReadOnly = true;
            pskGrNrDok.TabStop = false;
            this.Text += "modyfikacja";
            ShowDialog(oknoRodzica);
            return this.ent;
        }

        /// <summary>
        /// Runs only in add mode and rejects a symbol that CzyIstnieje reports for this period and
        /// module. In modify mode the read-only symbol is the entry's own, so the check is skipped.
        /// </summary>
        private void txtSyDok__CustomValidation(object sender, Infra.Formy.CustomValidationEventArgs e) 
		{
            if (dodawanie)
            {              
                String symbol = txtSyDok.Text;
                if (LedgerDocument.CzyIstnieje(CntrlXOkresy.okresFirmy.okresO, symbol, symbolModulu))
                {
                    e.CriticalError = true;
                    e.ErrorMessage = "Symbol dokumentu już występuje.";
                }
            }
        }

        /// <summary>
        /// Checks the partner symbol only while the box is editable. The rules depend on the action
        /// text. "Zwiększa przychody" needs a symbol that is not yet a document and not yet
        /// anyone's partner. "Zwiększa rozchody" needs an existing document that is not yet
        /// anyone's partner. Any other action gets no check.
        /// </summary>
        private void txtPartSyDok__CustomValidation( object sender, CustomValidationEventArgs e )
        {
            if (!txtPartSyDok.ReadOnly && this.txtPartSyDok.Enabled)
            {
                if (cmbDzialanie.Text == "Zwiększa przychody")
                {
                    if (LedgerDocument.CzyIstnieje(CntrlXOkresy.okresFirmy.okresO, txtPartSyDok.Text, symbolModulu))
                    {
                        e.CriticalError = true;
                        e.ErrorMessage = "Taki dokument już występuje w słowniku.";
                        return;
                    }
                    if (LedgerDocument.CzyIstniejeJakoPartnerski(CntrlXOkresy.okresFirmy.okresO, txtPartSyDok.Text, symbolModulu))
                    {
                        e.CriticalError = true;
                        e.ErrorMessage = "Taki dokument już występuje w słowniku jako dokument partnerski.";
                        return;
                    }
                }
                else if (cmbDzialanie.Text == "Zwiększa rozchody")
                {
                    if (!LedgerDocument.CzyIstnieje(CntrlXOkresy.okresFirmy.okresO, txtPartSyDok.Text, symbolModulu))
                    {
                        e.CriticalError = true;
                        e.ErrorMessage = "Taki dokument nie występuje w słowniku partnerskim.";
                        return;
                    }
                    if (LedgerDocument.CzyIstniejeJakoPartnerski(CntrlXOkresy.okresFirmy.okresO, txtPartSyDok.Text, symbolModulu))
                    {
                        e.CriticalError = true;
                        e.ErrorMessage = "Taki dokument już występuje w słowniku jako dokument partnerski.";
                        return;
                    }

                    // The lookup follows a successful CzyIstnieje check for the same key. The
                    // partner must point back to this form's symbol: entering document B with
                    // partner A passes only if A's partSyDok is B.
                    LedgerDocument dokPartner = LedgerDocument.GetByKey(CntrlXOkresy.okresFirmy.okresO, this.txtPartSyDok.Text, symbolModulu);
                    DocumentParameter parDok = pskSyOperacji.Wartosc as DocumentParameter;
                    if (dokPartner.partSyDok != txtSyDok.Text)
                    {
                        e.CriticalError = true;
                        e.ErrorMessage = "Błędne skojarzenie dokumentów partnerskich.";
                        return;
                    }
                    // The partner must be an income document, meaning its przychFun character is
                    // '+'.
                    if (dokPartner.przychFun.ToString() != "+")
                    {
                        e.CriticalError = true;
                        e.ErrorMessage = "Błędne skojarzenie operacji przychód:rozchód dokumentów partnerskich.";
                        return;
                    }
                    // An unresolved operation parameter counts as a mismatch, the same as a
                    // different operation symbol.
                    if (parDok == null || dokPartner.syOperacji != parDok.syOperacji)
                    {
                        e.CriticalError = true;
                        e.ErrorMessage = "Błędne skojarzenie symboli operacji dokumentów partnerskich.";
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Checks the parameter only when the control's resolved value matches the typed key. Text
        /// that does not resolve to a parameter gets no check here.
        /// </summary>
        private void pskSyOperacji__CustomValidation( object sender, CustomValidationEventArgs e )
        {                                                                  
            DocumentParameter parDok = pskSyOperacji.Wartosc as DocumentParameter;
            if ( parDok != null && parDok.GetKey() == this.pskSyOperacji.Text )
            {
                // For the NEM module a parameter must be flagged for MELVONIA; other modules skip this
                // check.
                if (symbolModulu == "NEM")
                {
                    if (!parDok.IsMelvonia.Value)
                    {
                        e.CriticalError = true;
                        e.ErrorMessage = "Parametr dokumentu nie pasuje do modułu MELVONIA.";
                        return;
                    }                    
                }
                // An inactive parameter is rejected in every module.
                if ( parDok.IsActive.Value == false )
                {
                    e.CriticalError = true;
                    e.ErrorMessage = "Parametr dokumentu nieaktywny.";
                    return;
                }
            }                
        }

        /// <summary>
        /// Tab skips read-only fields, because TabStop follows ReadOnly. This handler serves
        /// cmbDzialanie; the one below serves the InfraTextBox fields.
        /// </summary>
        private void infraCombo_ReadOnlyChanged( object sender, EventArgs e )
        {
            InfraCombo infraComboBox = sender as InfraCombo;
            if (infraComboBox != null)
                infraComboBox.TabStop = !infraComboBox.ReadOnly;
        }

        private void infraTextBox_ReadOnlyChanged( object sender, EventArgs e )
        {
            InfraTextBox infraTextBox = sender as InfraTextBox;
            if (infraTextBox != null)
                infraTextBox.TabStop = !infraTextBox.ReadOnly;
        }

        private void chkAutoGen_CheckedChanged( object sender, System.EventArgs e )
        {
            WlaczWylaczTxtPartSyDok();
        }

        private void chkAutoGen_EnabledChanged( object sender, System.EventArgs e )
        {
            WlaczWylaczTxtPartSyDok();
        }

        /// <summary>
        /// The search dialog opens only in the NEM module. For other modules par stays null and the
        /// field is not changed.
        /// </summary>
        private void pskSyOperacji_OnSzukajClick( object sender, EventArgs args )
        {
            pskSyOperacji._ClearErrors();
            ParDokController cntrlPar = new ParDokController(upr);
            DocumentParameter par = null;
            if (symbolModulu == "NEM")
            {
                par = cntrlPar.WyszukajParDokMELVONIA(this);
            }
            if (par != null)
            { 
                pskSyOperacji.Wartosc = par;
             }
        }
                            
        /// <summary>
        /// A change of operation refills the action list for the new parameter and clears the
        /// selection, so the action has to be picked again. The combo and the orders checkbox
        /// become available only when the text resolves to a parameter.
        /// </summary>
        private void pskSyOperacji_OnTextChange( object sender, EventArgs args )
        {
            DocumentParameter parDok = pskSyOperacji.Wartosc as DocumentParameter;
            cntrl.WypelnijDaneComboBox( 
                                    ds, 
                                    parDok 
                                    );
            // Clearing the selection runs cmbDzialanie_SelectedIndexChanged, which disables
            // chkAutoGen and, through its EnabledChanged handler, makes the partner box read-only.
            cmbDzialanie.SelectedIndex = -1;
            cmbDzialanie._ClearErrors();
            if ( parDok != null )
            {
                cmbDzialanie.ReadOnly = false;
                chkZlec.Enabled = cntrl.CzyMozliwaObslugaZlecen( parDok );                
            }
            else
            {
                cmbDzialanie.ReadOnly = true;
                chkZlec.Enabled = false;
            }
        }

        private void pskSyGrNrDok_OnSzukajClick( object sender, EventArgs args )
        {
            // This local cntrl hides the form's DocumentDictionaryController field inside this
            // method, and the one below; a new numbering-group controller is made on each call.
            CntrlXGrNrDok cntrl = new CntrlXGrNrDok(upr);
            NumberingGroupDocument grNrDok = cntrl.Szukaj(this);
            if (grNrDok != null)
            {
                this.pskGrNrDok.Text = grNrDok.GroupCode;
            }
        }

        /// <summary>
        /// Shows a read-only summary of the chosen numbering group, for example type description T
        /// with nrAuto true gives "T generowany automatycznie". A null nrAuto counts as manual, and
        /// an unresolved group clears the summary.
        /// </summary>
        private void pskGrNrDok_OnTextChange( object sender, System.EventArgs args )
        {
            CntrlXGrNrDok cntrl = new CntrlXGrNrDok(upr);
                        
            NumberingGroupDocument grNrDok = pskGrNrDok.Wartosc as NumberingGroupDocument;            
            if (grNrDok != null)
            {
                String opisTypu = cntrl.DajOpisTypu(grNrDok.NumberType.ToString());
                String opisAuto;
                if (grNrDok.nrAuto.HasValue && grNrDok.nrAuto.Value)
                {
                    opisAuto = "generowany automatycznie";
                }
                else
                {
                    opisAuto = "wypełniany ręcznie";
                }
                txtGrNrOpis.Text = opisTypu + " " + opisAuto;
            }
            else
            {
                txtGrNrOpis.Text = "";
            }
        }

        /// <summary>
        /// Auto-generation is offered only when an action is selected, a parameter is resolved and
        /// the controller allows it for that pair. Otherwise the "Nie dotyczy" label is shown.
        /// Disabling the checkbox does not uncheck it; OK recomputes the permission and ignores a
        /// stale check.
        /// </summary>
        private void cmbDzialanie_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (cmbDzialanie.SelectedIndex >= 0)
            {
                DocumentParameter parDok = pskSyOperacji.Wartosc as DocumentParameter;
                bool aut = false;
                if (parDok != null)
                {
                    aut = cntrl.CzyMozliwaAutoGeneracja(cmbDzialanie.Text, parDok);
                }
                chkAutoGen.Enabled = aut;
                lblAutoGenKomentarz.Visible = !aut;                
            }
            else
            {
                chkAutoGen.Enabled = false;
                lblAutoGenKomentarz.Visible = true;
            }
        }
        
		/// <summary>
		/// Clears the result so the caller gets null. The button is also the form's CancelButton,
		/// so Escape comes here too.
		/// </summary>
		private void btnAnuluj_Click(object sender, System.EventArgs e)		
        {
            this.ent = null;
			this.Close();
		}

		/// <summary>
		/// Both branches compute the flags again from the controller instead of trusting the
		/// control states. An ArgumentException from building the entry, or any exception from
		/// saving it, nulls ent, shows a dialog and leaves the form open for correction.
		/// </summary>
		private void btnOk_Click(object sender, System.EventArgs e)
		{
            if ( Infra.Formy.InfraFormExtender.Validate(this) )
			{
                if ( dodawanie )
				{
                    // New entries always start with status "001". Modify keeps the original
                    // status.
                    String status="001";
                    try
                    {
                        DocumentParameter parDok = (DocumentParameter)pskSyOperacji.Wartosc;
                        NumberingGroupDocument grNrDok = (NumberingGroupDocument)pskGrNrDok.Wartosc;
                        bool aut = cntrl.CzyMozliwaAutoGeneracja(cmbDzialanie.Text, parDok);
                        // Order handling is saved as true only when the controller allows it and
                        // the box is checked. A checked box whose permission was later lost is
                        // saved as false.
                        bool zlec = cntrl.CzyMozliwaObslugaZlecen(parDok) && chkZlec.Checked;
                        bool auto = aut && chkAutoGen.Checked;

                        char przychFun;
                        char rozchFun;
                        bool przychZast;
                        // Turns the action text into the income and expense function characters
                        // and the przychZast flag stored on the entry.
                        cntrl.UstalParametryDzialania(cmbDzialanie.Text, out przychFun, out rozchFun, out przychZast);

                        // Without auto-generation the entry stores a single space as its code and
                        // an empty partner symbol, whatever the partner box contains. It is
                        // stamped with the current login and the local time.
                        this.ent = new LedgerDocument(
                            CntrlXOkresy.okresFirmy.okresO, 
                            this.txtSyDok.Text, 
                            symbolModulu,
                            grNrDok.GroupCode,
                            parDok.syOperacji,
                            this.txtNaDok.Text,
                            przychFun,
                            rozchFun,
                            przychZast,
                            (auto == true ? cntrl.DajKodAutogenerowania(parDok.syOperacji) : " "),
                            (auto == true ? txtPartSyDok.Text : ""), 
                            zlec,                        
                            this.txtOpis.Text,
                            this.chkAktywny.Checked,
                            status, 
                            upr.Login,
                            DateTime.Now );
                        // Only a successful add closes the form, leaving ent set for Dodaj to
                        // return.
                        try
                        {
                            this.cntrl.DodajInt(this.ent);
                            this.Close();
                        }
                        catch ( Exception exp )
                        {
                            this.ent = null;
                            OknaDialogowe.DodawanieNiePowiodloSie(this, exp);
                        }
                    }
                    catch (ArgumentException exp)
                    {
                        this.ent = null;
                        OknaDialogowe.ErrorSzablon(exp.Message, "Dodawanie", exp);
                    }
				}
				else
				{
                    // Modify branch: the key fields and status come from modyfikowany, not from
                    // the controls, so a locked field cannot change them.
                    String status = modyfikowany.status;
                    try
                    {
                        DocumentParameter parDok = (DocumentParameter)this.pskSyOperacji.Wartosc;
                        NumberingGroupDocument grNrDok = (NumberingGroupDocument)this.pskGrNrDok.Wartosc;
                        bool aut = cntrl.CzyMozliwaAutoGeneracja(cmbDzialanie.Text, parDok);
                        bool zlec = cntrl.CzyMozliwaObslugaZlecen(parDok) && chkZlec.Checked;
                        bool auto = aut && chkAutoGen.Checked;
                        
                        char przychFun;
                        char rozchFun;
                        bool przychZast;
                        cntrl.UstalParametryDzialania(cmbDzialanie.Text, out przychFun, out rozchFun, out przychZast);

                        this.ent = new LedgerDocument(
                            modyfikowany.okresO, 
                            modyfikowany.DocumentSymbol, 
                            modyfikowany.symbolModulu,
                            grNrDok.GroupCode,
                            parDok.syOperacji,
                            this.txtNaDok.Text,
                            przychFun,
                            rozchFun,
                            przychZast,
                            (auto == true ? cntrl.DajKodAutogenerowania(parDok.syOperacji) : " "),
                            (auto == true ? txtPartSyDok.Text : ""), 
                            zlec,                        
                            this.txtOpis.Text,
                            this.chkAktywny.Checked,
                            status, 
                            upr.Login,
                            DateTime.Now );
                        try
                        {
                            // Only a successful modify closes the form. A failure clears ent, so
                            // Modyfikuj returns null.
                            this.cntrl.ModifyInternal(this.ent);
                            this.Close();
                        }
                        catch ( Exception exp )
                        {
                            this.ent = null;
                            OknaDialogowe.ModyfikacjaNiePowiodlaSie(this, exp);
                        }
                    }
                    catch (ArgumentException exp)
                    {
                        this.ent = null;
                        OknaDialogowe.ErrorSzablon(exp.Message, "Dodawanie", exp);
                    }                                        
				}
			}
		}


        //------------------------------------------------------------------------------------+
        //      d      e     f      i      n     i      o    w     a    n     i      e 
        //------------------------------------------------------------------------------------+

		protected override void Dispose( bool disposing )
		{
			// Disposing components also disposes ifeExtend, which InitializeComponent builds with
			// that container.
			if( disposing )
			{
				if(components != null)
				{
                    components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txtGrNrOpis = new System.Windows.Forms.TextBox();
            this.lblAutoGenKomentarz = new System.Windows.Forms.Label();
            this.txtOper = new System.Windows.Forms.TextBox();
            this.txtDataCzas = new System.Windows.Forms.TextBox();
            this.lblOpisOper = new System.Windows.Forms.Label();
            this.lblOpisDataCzas = new System.Windows.Forms.Label();
            this.txtOpis = new Infra.Formy.InfraTextBox();
            this.pskGrNrDok = new Infra.Formy.ProstySlownikKontrolka();
            this.pskSyOperacji = new Infra.Formy.ProstySlownikKontrolka();
            this.chkAktywny = new Infra.Formy.InfraCheckBox();
            this.chkZlec = new Infra.Formy.InfraCheckBox();
            this.txtPartSyDok = new Infra.Formy.InfraTextBox();
            this.chkAutoGen = new Infra.Formy.InfraCheckBox();
            this.cmbDzialanie = new Infra.Formy.InfraCombo();
            this.ds = new Infra.GarmeTor.DSXSDokKluczWartosc();
            this.txtNaDok = new Infra.Formy.InfraTextBox();
            this.txtSyDok = new Infra.Formy.InfraTextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnAnuluj = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.ifeExtend = new Infra.Formy.InfraFormExtender(this.components);
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtOpis)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPartSyDok)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ds)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNaDok)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSyDok)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.txtGrNrOpis);
            this.groupBox1.Controls.Add(this.lblAutoGenKomentarz);
            this.groupBox1.Controls.Add(this.txtOper);
            this.groupBox1.Controls.Add(this.txtDataCzas);
            this.groupBox1.Controls.Add(this.lblOpisOper);
            this.groupBox1.Controls.Add(this.lblOpisDataCzas);
            this.groupBox1.Controls.Add(this.txtOpis);
            this.groupBox1.Controls.Add(this.pskGrNrDok);
            this.groupBox1.Controls.Add(this.pskSyOperacji);
            this.groupBox1.Controls.Add(this.chkAktywny);
            this.groupBox1.Controls.Add(this.chkZlec);
            this.groupBox1.Controls.Add(this.txtPartSyDok);
            this.groupBox1.Controls.Add(this.chkAutoGen);
            this.groupBox1.Controls.Add(this.cmbDzialanie);
            this.groupBox1.Controls.Add(this.txtNaDok);
            this.groupBox1.Controls.Add(this.txtSyDok);
            this.groupBox1.Controls.Add(this.label12);
            this.groupBox1.Controls.Add(this.label11);
            this.groupBox1.Controls.Add(this.label10);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(538, 312);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Dane dokumentu";
            // 
            // txtGrNrOpis
            // 
            this.txtGrNrOpis.Location = new System.Drawing.Point(317, 228);
            this.txtGrNrOpis.Name = "txtGrNrOpis";
            this.txtGrNrOpis.ReadOnly = true;
            this.txtGrNrOpis.Size = new System.Drawing.Size(195, 20);
            this.txtGrNrOpis.TabIndex = 19;
            this.txtGrNrOpis.TabStop = false;
            // 
            // lblAutoGenKomentarz
            // 
            this.lblAutoGenKomentarz.AutoSize = true;
            this.lblAutoGenKomentarz.Location = new System.Drawing.Point(214, 133);
            this.lblAutoGenKomentarz.Name = "lblAutoGenKomentarz";
            this.lblAutoGenKomentarz.Size = new System.Drawing.Size(62, 13);
            this.lblAutoGenKomentarz.TabIndex = 10;
            this.lblAutoGenKomentarz.Text = "Nie dotyczy";
            // 
            // txtOper
            // 
            this.txtOper.Location = new System.Drawing.Point(364, 281);
            this.txtOper.Name = "txtOper";
            this.txtOper.ReadOnly = true;
            this.txtOper.Size = new System.Drawing.Size(148, 20);
            this.txtOper.TabIndex = 25;
            this.txtOper.TabStop = false;
            // 
            // txtDataCzas
            // 
            this.txtDataCzas.Location = new System.Drawing.Point(193, 281);
            this.txtDataCzas.Name = "txtDataCzas";
            this.txtDataCzas.ReadOnly = true;
            this.txtDataCzas.Size = new System.Drawing.Size(108, 20);
            this.txtDataCzas.TabIndex = 23;
            this.txtDataCzas.TabStop = false;
            // 
            // lblOpisOper
            // 
            this.lblOpisOper.AutoSize = true;
            this.lblOpisOper.Location = new System.Drawing.Point(307, 284);
            this.lblOpisOper.Name = "lblOpisOper";
            this.lblOpisOper.Size = new System.Drawing.Size(51, 13);
            this.lblOpisOper.TabIndex = 24;
            this.lblOpisOper.Text = "Operator:";
            // 
            // lblOpisDataCzas
            // 
            this.lblOpisDataCzas.AutoSize = true;
            this.lblOpisDataCzas.Location = new System.Drawing.Point(12, 284);
            this.lblOpisDataCzas.Name = "lblOpisDataCzas";
            this.lblOpisDataCzas.Size = new System.Drawing.Size(105, 13);
            this.lblOpisDataCzas.TabIndex = 22;
            this.lblOpisDataCzas.Text = "Data ostatniej edycji:";
            // 
            // txtOpis
            // 
            this.txtOpis._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.txtOpis._NazwaPola = "Opis";
            this.txtOpis._PoleWymagane = true;
            this.txtOpis._PowiekszajPierwszaLitere = false;
            this.txtOpis.EditMask = null;
            this.txtOpis.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.txtOpis.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.txtOpis.ErrorInfo.ShowErrorMessage = false;
            this.txtOpis.Location = new System.Drawing.Point(193, 254);
            this.txtOpis.MaxLength = 80;
            this.txtOpis.Name = "txtOpis";
            this.txtOpis.NullText = null;
            this.txtOpis.Size = new System.Drawing.Size(319, 20);
            this.txtOpis.TabIndex = 21;
            this.txtOpis.Tag = null;
            this.txtOpis.TextDetached = true;
            this.txtOpis.Value = "";
            this.txtOpis.ReadOnlyChanged += new System.EventHandler(this.infraTextBox_ReadOnlyChanged);
            // 
            // pskGrNrDok
            // 
            this.pskGrNrDok._MaskaInfra = false;
            this.pskGrNrDok._NazwaPola = "Grupa numeracji dokumentu";
            this.pskGrNrDok.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.pskGrNrDok.CzlonPo = "";
            this.pskGrNrDok.CzlonPrzed = "";
            this.pskGrNrDok.EditMask = null;
            this.pskGrNrDok.KlasaDziedzinowa = "Infra.GarmeTor.NumberingGroupDocument";
            this.pskGrNrDok.Location = new System.Drawing.Point(193, 228);
            this.pskGrNrDok.MaxLength = 6;
            this.pskGrNrDok.Name = "pskGrNrDok";
            this.pskGrNrDok.NullText = null;
            this.pskGrNrDok.PlikDLL = "GarmeTor.dll";
            this.pskGrNrDok.PokazujOpis = false;
            this.pskGrNrDok.Size = new System.Drawing.Size(118, 20);
            this.pskGrNrDok.StronaBledow = Infra.Formy.StronaWyswietlania.Prawa;
            this.pskGrNrDok.StronaOpisu = Infra.Formy.StronaWyswietlania.Prawa;
            this.pskGrNrDok.TabIndex = 18;
            this.pskGrNrDok.Wartosc = null;
            this.pskGrNrDok.OnSzukajClick += new Infra.Formy.Szukaj(this.pskSyGrNrDok_OnSzukajClick);
            this.pskGrNrDok.OnTextChange += new Infra.Formy.TextChange(this.pskGrNrDok_OnTextChange);
            // 
            // pskSyOperacji
            // 
            this.pskSyOperacji._MaskaInfra = false;
            this.pskSyOperacji._NazwaPola = "Symbol operacji";
            this.pskSyOperacji.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.pskSyOperacji.CzlonPo = "";
            this.pskSyOperacji.CzlonPrzed = "";
            this.pskSyOperacji.EditMask = null;
            this.pskSyOperacji.KlasaDziedzinowa = "Infra.GarmeTor.DocumentParameter";
            this.pskSyOperacji.Location = new System.Drawing.Point(193, 52);
            this.pskSyOperacji.MaxLength = 6;
            this.pskSyOperacji.Name = "pskSyOperacji";
            this.pskSyOperacji.NullText = null;
            this.pskSyOperacji.PlikDLL = "GarmeTor.dll";
            this.pskSyOperacji.Size = new System.Drawing.Size(319, 20);
            this.pskSyOperacji.StronaBledow = Infra.Formy.StronaWyswietlania.Prawa;
            this.pskSyOperacji.StronaOpisu = Infra.Formy.StronaWyswietlania.Prawa;
            this.pskSyOperacji.TabIndex = 3;
            this.pskSyOperacji.Wartosc = null;
            this.pskSyOperacji.OnSzukajClick += new Infra.Formy.Szukaj(this.pskSyOperacji_OnSzukajClick);
            this.pskSyOperacji.OnTextChange += new Infra.Formy.TextChange(this.pskSyOperacji_OnTextChange);
            this.pskSyOperacji._CustomValidation += new Infra.Formy.ValidateControl(this.pskSyOperacji__CustomValidation);
            // 
            // chkAktywny
            // 
            this.chkAktywny._NazwaPola = "";
            this.chkAktywny.AutoSize = true;
            this.chkAktywny.Checked = true;
            this.chkAktywny.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkAktywny.Location = new System.Drawing.Point(193, 205);
            this.chkAktywny.Name = "chkAktywny";
            this.chkAktywny.ReadOnly = false;
            this.chkAktywny.Size = new System.Drawing.Size(15, 14);
            this.chkAktywny.TabIndex = 16;
            this.chkAktywny.UseVisualStyleBackColor = true;
            // 
            // chkZlec
            // 
            this.chkZlec._NazwaPola = "Obsługuje zlecenia produkcyjne";
            this.chkZlec.AutoSize = true;
            this.chkZlec.Location = new System.Drawing.Point(193, 181);
            this.chkZlec.Name = "chkZlec";
            this.chkZlec.ReadOnly = false;
            this.chkZlec.Size = new System.Drawing.Size(15, 14);
            this.chkZlec.TabIndex = 14;
            this.chkZlec.UseVisualStyleBackColor = true;
            // 
            // txtPartSyDok
            // 
            this.txtPartSyDok._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.txtPartSyDok._NazwaPola = "Symbol dokumentu partnerskiego";
            this.txtPartSyDok._PoleWymagane = false;
            this.txtPartSyDok._PowiekszajPierwszaLitere = false;
            this.txtPartSyDok.EditMask = null;
            this.txtPartSyDok.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.txtPartSyDok.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.txtPartSyDok.ErrorInfo.ShowErrorMessage = false;
            this.txtPartSyDok.Location = new System.Drawing.Point(193, 153);
            this.txtPartSyDok.MaxLength = 3;
            this.txtPartSyDok.Name = "txtPartSyDok";
            this.txtPartSyDok.NullText = null;
            this.txtPartSyDok.ReadOnly = true;
            this.txtPartSyDok.Size = new System.Drawing.Size(75, 20);
            this.txtPartSyDok.TabIndex = 12;
            this.txtPartSyDok.TabStop = false;
            this.txtPartSyDok.Tag = null;
            this.txtPartSyDok.TextDetached = true;
            this.txtPartSyDok.Value = "";
            this.txtPartSyDok.ReadOnlyChanged += new System.EventHandler(this.infraTextBox_ReadOnlyChanged);
            this.txtPartSyDok._CustomValidation += new Infra.Formy.ValidateControl(this.txtPartSyDok__CustomValidation);
            // 
            // chkAutoGen
            // 
            this.chkAutoGen._NazwaPola = "Automatyczna generacja dok. part.";
            this.chkAutoGen.AutoSize = true;
            this.chkAutoGen.Enabled = false;
            this.chkAutoGen.Location = new System.Drawing.Point(193, 133);
            this.chkAutoGen.Name = "chkAutoGen";
            this.chkAutoGen.ReadOnly = false;
            this.chkAutoGen.Size = new System.Drawing.Size(15, 14);
            this.chkAutoGen.TabIndex = 9;
            this.chkAutoGen.UseVisualStyleBackColor = true;
            this.chkAutoGen.CheckedChanged += new System.EventHandler(this.chkAutoGen_CheckedChanged);
            this.chkAutoGen.EnabledChanged += new System.EventHandler(this.chkAutoGen_EnabledChanged);
            // 
            // cmbDzialanie
            // 
            this.cmbDzialanie._NazwaPola = "Działanie";
            this.cmbDzialanie._PierwszaWartosc = -1;
            this.cmbDzialanie._Wymagane = true;
            this.cmbDzialanie.BackColor = System.Drawing.SystemColors.Control;
            this.cmbDzialanie.DataSource = this.ds;
            this.cmbDzialanie.DisplayMember = "Dzialanie.Wartosc";
            this.cmbDzialanie.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDzialanie.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbDzialanie.FormattingEnabled = true;
            this.cmbDzialanie.Location = new System.Drawing.Point(193, 104);
            this.cmbDzialanie.Name = "cmbDzialanie";
            this.cmbDzialanie.NullText = null;
            this.cmbDzialanie.ReadOnly = true;
            this.cmbDzialanie.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
            this.cmbDzialanie.ReadOnlyForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbDzialanie.Size = new System.Drawing.Size(319, 21);
            this.cmbDzialanie.TabIndex = 7;
            this.cmbDzialanie.TabStop = false;
            this.cmbDzialanie.ValueMember = "Dzialanie.Klucz";
            this.cmbDzialanie.SelectedIndexChanged += new System.EventHandler(this.cmbDzialanie_SelectedIndexChanged);
            this.cmbDzialanie.ReadOnlyChanged += new System.EventHandler(this.infraCombo_ReadOnlyChanged);
            // 
            // ds
            // 
            this.ds.DataSetName = "DSXSDokKluczWartosc";
            this.ds.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // txtNaDok
            // 
            this.txtNaDok._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.txtNaDok._NazwaPola = "Nazwa dokumentu";
            this.txtNaDok._PoleWymagane = true;
            this.txtNaDok._PowiekszajPierwszaLitere = false;
            this.txtNaDok.EditMask = null;
            this.txtNaDok.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.txtNaDok.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.txtNaDok.ErrorInfo.ShowErrorMessage = false;
            this.txtNaDok.Location = new System.Drawing.Point(193, 78);
            this.txtNaDok.MaxLength = 30;
            this.txtNaDok.Name = "txtNaDok";
            this.txtNaDok.NullText = null;
            this.txtNaDok.Size = new System.Drawing.Size(319, 20);
            this.txtNaDok.TabIndex = 5;
            this.txtNaDok.Tag = null;
            this.txtNaDok.TextDetached = true;
            this.txtNaDok.Value = "";
            this.txtNaDok.ReadOnlyChanged += new System.EventHandler(this.infraTextBox_ReadOnlyChanged);
            // 
            // txtSyDok
            // 
            this.txtSyDok._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.txtSyDok._NazwaPola = "Symbol dokumentu";
            this.txtSyDok._PoleWymagane = true;
            this.txtSyDok._PowiekszajPierwszaLitere = false;
            this.txtSyDok.EditMask = null;
            this.txtSyDok.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.txtSyDok.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.txtSyDok.ErrorInfo.ShowErrorMessage = false;
            this.txtSyDok.Location = new System.Drawing.Point(193, 26);
            this.txtSyDok.MaxLength = 3;
            this.txtSyDok.Name = "txtSyDok";
            this.txtSyDok.NullText = null;
            this.txtSyDok.Size = new System.Drawing.Size(75, 20);
            this.txtSyDok.TabIndex = 1;
            this.txtSyDok.Tag = null;
            this.txtSyDok.TextDetached = true;
            this.txtSyDok.Value = "";
            this.txtSyDok.ReadOnlyChanged += new System.EventHandler(this.infraTextBox_ReadOnlyChanged);
            this.txtSyDok._CustomValidation += new Infra.Formy.ValidateControl(this.txtSyDok__CustomValidation);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(12, 205);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(50, 13);
            this.label12.TabIndex = 15;
            this.label12.Text = "Aktywny:";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(12, 231);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(143, 13);
            this.label11.TabIndex = 17;
            this.label11.Text = "Grupa numeracji dokumentu:";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(12, 257);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(31, 13);
            this.label10.TabIndex = 20;
            this.label10.Text = "Opis:";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(12, 181);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(162, 13);
            this.label9.TabIndex = 13;
            this.label9.Text = "Obsługuje zlecenia produkcyjne:";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(12, 133);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(175, 13);
            this.label8.TabIndex = 8;
            this.label8.Text = "Automatyczna generacja dok. part.:";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 107);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(55, 13);
            this.label5.TabIndex = 6;
            this.label5.Text = "Działanie:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 55);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(84, 13);
            this.label4.TabIndex = 2;
            this.label4.Text = "Symbol operacji:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 81);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(99, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "Nazwa dokumentu:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 156);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(167, 13);
            this.label2.TabIndex = 11;
            this.label2.Text = "Symbol dokumentu partnerskiego:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 29);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(100, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Symbol dokumentu:";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnAnuluj);
            this.panel1.Controls.Add(this.btnOK);
            this.panel1.Controls.Add(this.ifeExtend);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 312);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(538, 34);
            this.panel1.TabIndex = 1;
            // 
            // btnAnuluj
            // 
            this.btnAnuluj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAnuluj.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnAnuluj.Location = new System.Drawing.Point(451, 6);
            this.btnAnuluj.Name = "btnAnuluj";
            this.btnAnuluj.Size = new System.Drawing.Size(75, 23);
            this.btnAnuluj.TabIndex = 2;
            this.btnAnuluj.Text = "&Anuluj";
            this.btnAnuluj.UseVisualStyleBackColor = true;
            this.btnAnuluj.Click += new System.EventHandler(this.btnAnuluj_Click);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(370, 6);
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
            // FrmXSDokDM
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnAnuluj;
            this.ClientSize = new System.Drawing.Size(538, 346);
            this.ControlBox = false;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.panel1);
            this.MaximizeBox = false;
            this.Name = "FrmXSDokDM";
            this.ShowInTaskbar = false;
            this.Text = "Dokument - ";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtOpis)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPartSyDok)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ds)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNaDok)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSyDok)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion
	}
}
//----------------------------------------------------------------------------------------+
// k           o          n           i          e          c           p           l    i
//----------------------------------------------------------------------------------------+
