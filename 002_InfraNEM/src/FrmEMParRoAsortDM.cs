/*
 * Modal dialog that adds or edits one EMParRoAsort record and saves it through CntrlEMParRoAsrot.
 * The caller builds it with the controller and the XNagObEw header, then calls Dodaj or Modyfikuj;
 * each sets up the controls, blocks in ShowDialog and returns the ent field. The header drives the
 * symbol field: mask, length, allowed range, padding of numeric symbols and automatic numbering.
 * Ok validates, builds a new entity from the controls and passes it to DodajInt or ModyfikujInt;
 * Cancel leaves ent null, and a failed save also nulls it but keeps the dialog open.
 */
namespace Infra.NEM
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.Data;

	using Infra.Standardy;
	using Infra.Konwersje;
    using Infra.Bezpieczenstwo;

    using Infra.GarmeTor;
    using Infra.Baza;
    using Infra.Formy;
    using Infra.HandleDB;
    using System.Drawing.Drawing2D;
	
	public class FrmEMParRoAsortDM : System.Windows.Forms.Form
	{
        private Uprawnienia upr;
		private CntrlEMParRoAsrot cntrl;
        /// <summary>
        /// ent is the result handed back after the dialog; modyfikowany is the record given to
        /// Modyfikuj and supplies the symbol and status when editing.
        /// </summary>
        private EMParRoAsort ent, modyfikowany;
        private XNagObEw nagObEw;
        /// <summary>
        /// Set only by Dodaj; validation and btnOk_Click branch on it.
        /// </summary>
        private bool dodawanie = false;

        #region Controls

		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Label lblOpisOper;
		private System.Windows.Forms.Label lblOpisDataCzas;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label1;

        private System.Windows.Forms.TextBox txtOper;
        private System.Windows.Forms.TextBox txtDataCzas;

        private System.Windows.Forms.CheckBox chkAktywny;
		private InfraTextBox txtSyParRoAs;
        private Button btnAnuluj;
        private Button btnOk;
        private TextBox txtOpis;
		private System.ComponentModel.IContainer components;
        private InfraFormExtender ifeExtend;

        #endregion Controls

        private Label lblKomentarz;
        private InfraTextBox txtNaParRoAs;

        #region Konstruktory

        public FrmEMParRoAsortDM(Uprawnienia upr, CntrlEMParRoAsrot cntrl, XNagObEw nagObEw)
		{
			InitializeComponent();
			// Must follow InitializeComponent, because ifeExtend is created there.
			ifeExtend.ExtendForm();
            
            this.upr = upr;
            this.cntrl = cntrl;
            this.nagObEw = nagObEw;
		}

        #endregion Konstruktory

        #region Metody wewnętrzne w klasie - Przygotuj/Przepisz dane

        private void PrzygotujTxtSyParRoAs()
        {
            // Mask and length from the header replace the designer's MaxLength of 3.
            txtSyParRoAs.MaskInfo.EditMask = nagObEw.obraz;
            txtSyParRoAs.MaxLength = nagObEw.dlSymbUzyt;

            // With automatic numbering the field shows a fixed "0", is read-only and not required;
            // the real number is chosen in btnOk_Click.
            if (nagObEw.nrAuto)
            {
                txtSyParRoAs.EditMask = "9";
                txtSyParRoAs.Text = "0";
                txtSyParRoAs.ReadOnly = true;
                txtSyParRoAs._PoleWymagane = false;
                lblKomentarz.Visible = true;
            }
        }

        private void PrzepiszDaneDoKontrolek(EMParRoAsort ent)
        {
            txtSyParRoAs.Text = ent.syParRoAs;
            txtNaParRoAs.Text = ent.naParRoAs;
            txtOpis.Text = ent.opis;
            // A null aktywny is shown as unchecked.
            chkAktywny.Checked = (ent.aktywny == null) ? false : (bool)ent.aktywny;
            txtDataCzas.Text = ent.dataCzas.ToString();
            txtOper.Text = upr.DajOpisUzytkownika(ent.oper);
        }

        #endregion Metody wewnętrzne w klasie - Przygotuj/Przepisz dane

        #region Metody wewnętrzne w klasie - Inne

        private string PoprawSyParRoAs(string syParRoAs)
        {
            string retVal = syParRoAs;
            // Only typSymb 'N' symbols go through Strings.DopZerami with dlSymbUzyt; others come
            // back as typed. Validation, Leave and Ok all use this, so the checked symbol equals
            // the saved one.
            if (nagObEw.typSymb == 'N')
            {
                retVal = Strings.DopZerami(syParRoAs, nagObEw.dlSymbUzyt);
            }
            return retVal;
        }

        #endregion Metody wewnętrzne w klasie - Inne

        #region Implementacja EwidencjaWidok

        internal EMParRoAsort Dodaj(IWin32Window oknoRodzica)
        {
            // A new record has no edit date or operator yet, so those fields are hidden.
            dodawanie = true;

            lblOpisDataCzas.Visible = false;
            txtDataCzas.Visible = false;
            lblOpisOper.Visible = false;
            txtOper.Visible = false;

            PrzygotujTxtSyParRoAs();

            this.Text += "dodawanie";

            this.ShowDialog(oknoRodzica);

            return ent;
        }

        internal EMParRoAsort Modyfikuj(EMParRoAsort parRoAsort, IWin32Window oknoRodzica)
        {
            modyfikowany = parRoAsort;
            PrzepiszDaneDoKontrolek(parRoAsort);

            // The symbol cannot change in edit mode; focus starts on the name.
            txtSyParRoAs.ReadOnly = true;
            txtNaParRoAs.Select();

            this.Text += "modyfikacja";
            this.ShowDialog(oknoRodzica);

            return ent;
        }

        #endregion Implementacja EwidencjaWidok

        #region Walidacje pól

        private void txtSyParRoAs__CustomValidation(object sender, CustomValidationEventArgs e)
        {
            // Skipped when editing or auto-numbering, since no symbol is typed then. The range
            // check runs before the duplicate check, and the first failure stops validation.
            if (dodawanie && !nagObEw.nrAuto)
            {
                string syParRoAs = PoprawSyParRoAs(txtSyParRoAs.Value.ToString());
                if (!nagObEw.CzySymbolWZakresie(syParRoAs))
                {
                    e.CriticalError = true;
                    e.ErrorMessage = string.Format("Symbol parametru rodzaju asortymentu spoza ustalonego zakresu (\"{0}\" do \"{1}\").", nagObEw.ZakresOd, nagObEw.ZakresDo);
                    return;
                }

                // Duplicates are looked up in the period from CntrlXOkresy.okresFirmy.
                if (EMParRoAsort.CzyIstnieje(CntrlXOkresy.okresFirmy.okresO, syParRoAs))
                {
                    e.CriticalError = true;
                    e.ErrorMessage = "Symbol parametru rodzajów asortymentów już występuje.";
                    return;
                }
            }
        }

        #endregion Walidacje pól

        #region Eventy kontrolek

		private void infraTextBox_ReadOnlyChanged(object sender, EventArgs e)
		{
			InfraTextBox it = sender as InfraTextBox;
			if (it != null)
			{
				// Keeps read-only boxes out of the tab order.
				it.TabStop = !it.ReadOnly;
			}
		}

        private void txtSyParRoAs_Leave(object sender, EventArgs e)
		{
            string syParRoAs = PoprawSyParRoAs(txtSyParRoAs.Value.ToString());
			// Writes the corrected symbol back so the user sees the form that will be saved.
			txtSyParRoAs.MaskInfo.Content = syParRoAs;
		}

        private void btnAnuluj_Click(object sender, EventArgs e)
        {
            // A null result tells the caller nothing was saved.
            ent = null;
            Close();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // Nothing is built or saved unless every field check, including the custom symbol
            // validation, passes.
            if (InfraFormExtender.Validate(this))
            {
                if (dodawanie)
                {
                    string syParRoAs;
                    if (nagObEw.nrAuto)
                    {
                        // The next number is raised to the range start: if it is 3 and ZakresOd is
                        // "10", 10 is used, then passed to Strings.DopZerami with dlSymbUzyt.
                        int syNewParRoAs = EMParRoAsort.DajNumerKolejny(CntrlXOkresy.okresFirmy.okresO);
                        if (syNewParRoAs < int.Parse(nagObEw.ZakresOd))
                        {
                            syNewParRoAs = int.Parse(nagObEw.ZakresOd);
                        }
                        syParRoAs = Strings.DopZerami(syNewParRoAs.ToString(), nagObEw.dlSymbUzyt);
                    }
                    else
                    {
                        syParRoAs = PoprawSyParRoAs(txtSyParRoAs.Value.ToString());
                    }

                    // New records get this fixed status, while edits keep modyfikowany.status.
                    string status = "001";
                    ent = new EMParRoAsort(CntrlXOkresy.okresFirmy.okresO, syParRoAs, "XPA", txtNaParRoAs.Text,
                        txtOpis.Text, status, chkAktywny.Checked, upr.Login, DateTime.Now);

                    try
                    {
                        cntrl.DodajInt(ent);

                        Close();
                    }
                    catch (Exception ex)
                    {
                        // On failure ent is reset and the dialog stays open, so the user can retry
                        // or cancel.
                        ent = null;
                        OknaDialogowe.DodawanieNiePowiodloSie(this, ex);
                    }
                }
                else
                {
                    string status = modyfikowany.status;

                    // The symbol comes from the original record because the box is read-only;
                    // operator and time are refreshed to the current login and DateTime.Now.
                    ent = new EMParRoAsort(CntrlXOkresy.okresFirmy.okresO, modyfikowany.syParRoAs, "XPA", txtNaParRoAs.Text,
                        txtOpis.Text, status, chkAktywny.Checked, upr.Login, DateTime.Now);

                    try
                    {
                        cntrl.ModyfikujInt(ent);

                        Close();
                    }
                    catch (Exception ex)
                    {
                        ent = null;
                        OknaDialogowe.ModyfikacjaNiePowiodlaSie(this, ex);
                    }
                }
            }
        }

        #endregion Eventy kontrolek

        #region Wygenerowane
		
		/// <summary>
		/// When disposing, the components container is released before the base form.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
            if (disposing)
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
			base.Dispose( disposing );
		}

		/// <summary>
		/// Designer layout; the symbol box gets its Leave, ReadOnlyChanged and custom validation
		/// handlers here, and chkAktywny starts checked, so new records default to active.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txtNaParRoAs = new Infra.Formy.InfraTextBox();
            this.lblKomentarz = new System.Windows.Forms.Label();
            this.txtOpis = new System.Windows.Forms.TextBox();
            this.txtOper = new System.Windows.Forms.TextBox();
            this.txtDataCzas = new System.Windows.Forms.TextBox();
            this.chkAktywny = new System.Windows.Forms.CheckBox();
            this.txtSyParRoAs = new Infra.Formy.InfraTextBox();
            this.lblOpisOper = new System.Windows.Forms.Label();
            this.lblOpisDataCzas = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnAnuluj = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.ifeExtend = new Infra.Formy.InfraFormExtender(this.components);
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtNaParRoAs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSyParRoAs)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.txtNaParRoAs);
            this.groupBox1.Controls.Add(this.lblKomentarz);
            this.groupBox1.Controls.Add(this.txtOpis);
            this.groupBox1.Controls.Add(this.txtOper);
            this.groupBox1.Controls.Add(this.txtDataCzas);
            this.groupBox1.Controls.Add(this.chkAktywny);
            this.groupBox1.Controls.Add(this.txtSyParRoAs);
            this.groupBox1.Controls.Add(this.lblOpisOper);
            this.groupBox1.Controls.Add(this.lblOpisDataCzas);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(581, 156);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Dane parametru rodzaju asortymentu";
            // 
            // txtNaParRoAs
            // 
            this.txtNaParRoAs._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.txtNaParRoAs._NazwaPola = "Nazwa parametru rodzaju asortymentu";
            this.txtNaParRoAs._PoleWymagane = true;
            this.txtNaParRoAs._PowiekszajPierwszaLitere = false;
            this.txtNaParRoAs.EditMask = null;
            this.txtNaParRoAs.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.txtNaParRoAs.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.txtNaParRoAs.ErrorInfo.ShowErrorMessage = false;
            this.txtNaParRoAs.Location = new System.Drawing.Point(219, 51);
            this.txtNaParRoAs.MaxLength = 30;
            this.txtNaParRoAs.Name = "txtNaParRoAs";
            this.txtNaParRoAs.NullText = null;
            this.txtNaParRoAs.Size = new System.Drawing.Size(337, 20);
            this.txtNaParRoAs.TabIndex = 4;
            this.txtNaParRoAs.Tag = null;
            this.txtNaParRoAs.TextDetached = true;
            this.txtNaParRoAs.Value = "";
            this.txtNaParRoAs.ReadOnlyChanged += new System.EventHandler(this.infraTextBox_ReadOnlyChanged);
            // 
            // lblKomentarz
            // 
            this.lblKomentarz.AutoSize = true;
            this.lblKomentarz.Location = new System.Drawing.Point(273, 28);
            this.lblKomentarz.Name = "lblKomentarz";
            this.lblKomentarz.Size = new System.Drawing.Size(115, 13);
            this.lblKomentarz.TabIndex = 2;
            this.lblKomentarz.Text = "Nadany automatycznie";
            this.lblKomentarz.Visible = false;
            // 
            // txtOpis
            // 
            this.txtOpis.Location = new System.Drawing.Point(219, 77);
            this.txtOpis.MaxLength = 80;
            this.txtOpis.Name = "txtOpis";
            this.txtOpis.Size = new System.Drawing.Size(337, 20);
            this.txtOpis.TabIndex = 6;
            // 
            // txtOper
            // 
            this.txtOper.Location = new System.Drawing.Point(382, 123);
            this.txtOper.Name = "txtOper";
            this.txtOper.ReadOnly = true;
            this.txtOper.Size = new System.Drawing.Size(174, 20);
            this.txtOper.TabIndex = 12;
            this.txtOper.TabStop = false;
            // 
            // txtDataCzas
            // 
            this.txtDataCzas.Location = new System.Drawing.Point(218, 123);
            this.txtDataCzas.Name = "txtDataCzas";
            this.txtDataCzas.ReadOnly = true;
            this.txtDataCzas.Size = new System.Drawing.Size(100, 20);
            this.txtDataCzas.TabIndex = 10;
            this.txtDataCzas.TabStop = false;
            // 
            // chkAktywny
            // 
            this.chkAktywny.AutoSize = true;
            this.chkAktywny.Checked = true;
            this.chkAktywny.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkAktywny.Location = new System.Drawing.Point(219, 103);
            this.chkAktywny.Name = "chkAktywny";
            this.chkAktywny.Size = new System.Drawing.Size(15, 14);
            this.chkAktywny.TabIndex = 8;
            this.chkAktywny.UseVisualStyleBackColor = true;
            // 
            // txtSyParRoAs
            // 
            this.txtSyParRoAs._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.txtSyParRoAs._NazwaPola = "Symbol parametru rodzaju asortymentu";
            this.txtSyParRoAs._PoleWymagane = true;
            this.txtSyParRoAs._PowiekszajPierwszaLitere = false;
            this.txtSyParRoAs.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtSyParRoAs.EditMask = null;
            this.txtSyParRoAs.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.txtSyParRoAs.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.txtSyParRoAs.ErrorInfo.ShowErrorMessage = false;
            this.txtSyParRoAs.Location = new System.Drawing.Point(219, 25);
            this.txtSyParRoAs.MaxLength = 3;
            this.txtSyParRoAs.Name = "txtSyParRoAs";
            this.txtSyParRoAs.NullText = null;
            this.txtSyParRoAs.Size = new System.Drawing.Size(51, 20);
            this.txtSyParRoAs.TabIndex = 1;
            this.txtSyParRoAs.Tag = null;
            this.txtSyParRoAs.TextDetached = true;
            this.txtSyParRoAs.Value = "";
            this.txtSyParRoAs.Leave += new System.EventHandler(this.txtSyParRoAs_Leave);
            this.txtSyParRoAs.ReadOnlyChanged += new System.EventHandler(this.infraTextBox_ReadOnlyChanged);
            this.txtSyParRoAs._CustomValidation += new Infra.Formy.ValidateControl(this.txtSyParRoAs__CustomValidation);
            // 
            // lblOpisOper
            // 
            this.lblOpisOper.AutoSize = true;
            this.lblOpisOper.Location = new System.Drawing.Point(325, 126);
            this.lblOpisOper.Name = "lblOpisOper";
            this.lblOpisOper.Size = new System.Drawing.Size(51, 13);
            this.lblOpisOper.TabIndex = 11;
            this.lblOpisOper.Text = "Operator:";
            // 
            // lblOpisDataCzas
            // 
            this.lblOpisDataCzas.AutoSize = true;
            this.lblOpisDataCzas.Location = new System.Drawing.Point(12, 126);
            this.lblOpisDataCzas.Name = "lblOpisDataCzas";
            this.lblOpisDataCzas.Size = new System.Drawing.Size(105, 13);
            this.lblOpisDataCzas.TabIndex = 9;
            this.lblOpisDataCzas.Text = "Data ostatniej edycji:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 104);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(50, 13);
            this.label4.TabIndex = 7;
            this.label4.Text = "Aktywny:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(10, 80);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(174, 13);
            this.label3.TabIndex = 5;
            this.label3.Text = "Opis cech parametru rodzaju asort.:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(10, 54);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(190, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "Nazwa parametru rodzaju asrotymentu:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 28);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(191, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Symbol parametru rodzaju asortymentu:";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnAnuluj);
            this.panel1.Controls.Add(this.btnOk);
            this.panel1.Controls.Add(this.ifeExtend);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 156);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(581, 29);
            this.panel1.TabIndex = 1;
            // 
            // btnAnuluj
            // 
            this.btnAnuluj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAnuluj.Location = new System.Drawing.Point(503, 3);
            this.btnAnuluj.Name = "btnAnuluj";
            this.btnAnuluj.Size = new System.Drawing.Size(75, 23);
            this.btnAnuluj.TabIndex = 2;
            this.btnAnuluj.Text = "&Anuluj";
            this.btnAnuluj.UseVisualStyleBackColor = true;
            this.btnAnuluj.Click += new System.EventHandler(this.btnAnuluj_Click);
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.Location = new System.Drawing.Point(422, 3);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 1;
            this.btnOk.Text = "&Ok";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // ifeExtend
            // 
            this.ifeExtend.Location = new System.Drawing.Point(9, 6);
            this.ifeExtend.Name = "ifeExtend";
            this.ifeExtend.Size = new System.Drawing.Size(446, 16);
            this.ifeExtend.SupressKeyEvents = false;
            this.ifeExtend.TabIndex = 0;
            // 
            // FrmEMParRoAsortDM
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(581, 185);
            this.ControlBox = false;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "FrmEMParRoAsortDM";
            this.ShowInTaskbar = false;
            this.Text = "Parametry rodzaju asortymentu - ";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtNaParRoAs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSyParRoAs)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion Wygenerowane
    }
}
