/*
 * Runs a modal dialog that adds or edits one EMTypyAsort record under the dictionary header held
 * in nagObEw. The caller calls either Dodaj or Modyfikuj; each sets up the controls and blocks in
 * ShowDialog. On Ok, the dialog validates the fields, builds a fresh entity, passes it to cntrl's
 * DodajInt or ModyfikujInt, and keeps it in ent. The entry method returns ent after the dialog
 * closes. In add mode the symbol is checked against the header's range and for duplicates in the
 * current period, unless the header numbers symbols automatically.
 */
namespace Infra.NEM 
{
    #region Using
    using System;
    using System.Drawing;
    using System.ComponentModel;
    using System.Windows.Forms;

    using Infra.Formy;
    using Infra.Standardy;
    using Infra.Konwersje;
    using Infra.Bezpieczenstwo;
    using Infra.GarmeTor;
    #endregion
    
    public class FrmEMTypyAsortDM : Form
    {
        private Uprawnienia upr;
        private CntrlEMTypyAsort cntrl;
        /// <summary>
        /// The result handed back by Dodaj and Modyfikuj: the saved entity, or null after Anuluj.
        /// </summary>
        private EMTypyAsort ent;
        /// <summary>
        /// The record being edited; its key, sySlow and status are carried into the replacement
        /// entity.
        /// </summary>
        private EMTypyAsort modyfikowany;
        private XNagObEw nagObEw;
        /// <summary>
        /// Set only by Dodaj; it selects the add branch in validation and in btnOk_Click.
        /// </summary>
        private bool dodawanie;
        private Container components = null;
        private GroupBox groupBox1;
        private Label lblOpisOper;
        private Label lblOpisDataCzas;
        private Label label5;
        private Label label4;
        private Label label3;
        private Label label2;
        private Label label1;
        private Panel panel1;
        private CheckBox chkAktywny;
        private Infra.Formy.InfraTextBox txtSyTypAs;
        private TextBox txtOper;
        private TextBox txtDataCzas;
        private TextBox txtOpis;
        private TextBox txtSySlowNzSlow;
        private Button btnAnuluj;
        private Button btnOk;
        private InfraFormExtender ifeExtend;
        private Label lblKomentarz;
        private Infra.Formy.InfraTextBox txtNaTypAs;

        public FrmEMTypyAsortDM(Uprawnienia upr, CntrlEMTypyAsort cntrl, XNagObEw nagObEw)
        {
            // ExtendForm must follow InitializeComponent, because ifeExtend is created there.
            this.InitializeComponent();
            this.ifeExtend.ExtendForm();
            this.upr = upr;
            this.cntrl = cntrl;
            this.nagObEw = nagObEw;
        }

        private void FrmEMTypyAsortDM_Load(object sender, System.EventArgs e)
        {
            // Load fires inside ShowDialog, after the constructor has stored nagObEw.
            this.txtSySlowNzSlow.Text = nagObEw.sySlow + " " + nagObEw.nzSlow;
        }

        /// <summary>
        /// Takes the symbol mask and length from the header. With automatic numbering the field
        /// shows "0" and is read-only and not required, because the real number is assigned only on
        /// Ok.
        /// </summary>
        private void PrzygotujTxtSyTypAs()
        {
            txtSyTypAs.MaskInfo.EditMask = nagObEw.obraz;
            txtSyTypAs.MaxLength = nagObEw.dlSymbUzyt;
            if (nagObEw.nrAuto)
            {
                this.txtSyTypAs.EditMask = "9";
                this.txtSyTypAs.Text = "0";
                this.txtSyTypAs.ReadOnly = true;
                this.txtSyTypAs._PoleWymagane = false;
                this.lblKomentarz.Visible = true;
            }
        }

        private void PrzepiszDaneDoKontrolek(EMTypyAsort ent)
        {
            this.txtSyTypAs.Text = ent.syTypAs;
            this.txtNaTypAs.Text = ent.naTypAs;
            // A null aktywny shows as unchecked.
            this.chkAktywny.Checked = ent.aktywny.HasValue ? ent.aktywny.Value : false;
            this.txtOpis.Text = ent.opis;
            this.txtDataCzas.Text = ent.dataCzas.ToString();
            this.txtOper.Text = upr.DajOpisUzytkownika(ent.oper);
        }

        /// <summary>
        /// Only symbols of type 'N' go through Strings.DopZerami with the header's symbol length;
        /// other symbols are returned unchanged.
        /// </summary>
        private string PoprawSyTypAs(string syTypAs)
        {
            string p = syTypAs;
            if (this.nagObEw.typSymb == 'N')
            {
                p = Strings.DopZerami(syTypAs, this.nagObEw.dlSymbUzyt);
            }
            return p;
        }

        /// <summary>
        /// Date and operator are hidden because no saved record exists yet.
        /// </summary>
        internal EMTypyAsort Dodaj(IWin32Window oknoRodzica)
        {
            this.dodawanie = true;

            this.lblOpisDataCzas.Visible = false;
            this.txtDataCzas.Visible = false;

            this.lblOpisOper.Visible = false;
            this.txtOper.Visible = false;

            this.PrzygotujTxtSyTypAs();

            this.Text = this.Text + "dodawanie";
            this.txtSyTypAs.Select();
            this.ShowDialog(oknoRodzica);

            return ent;
        }

        /// <summary>
        /// The symbol is locked because the edited record keeps its original symbol on save.
        /// </summary>
        internal EMTypyAsort Modyfikuj(EMTypyAsort typyAsort, IWin32Window oknoRodzica)
        {
            this.modyfikowany = typyAsort;
            this.PrzepiszDaneDoKontrolek(typyAsort);
            this.txtSyTypAs.ReadOnly = true;
            this.txtNaTypAs.Select();
            this.Text = this.Text + "modyfikacja";
            this.ShowDialog(oknoRodzica);

            return ent;
        }

        private void txtSyTypAs__CustomValidation(object sender, CustomValidationEventArgs e)
        {
            // Runs only for manual symbols in add mode. The padded symbol is checked against the
            // range first, and then for an existing record in the current period. CriticalError
            // blocks acceptance.
            if (this.dodawanie && !this.nagObEw.nrAuto)
            {
                string syTypAs = PoprawSyTypAs(txtSyTypAs.Value.ToString());
                if (!this.nagObEw.CzySymbolWZakresie(syTypAs))
                {
                    e.CriticalError = true;
                    e.ErrorMessage = String.Format("Symbol typu asortymentu spoza ustalonego zakresu (\"{0}\" do \"{1}\").",
                        this.nagObEw.ZakresOd, this.nagObEw.ZakresDo);
                }
                else
                {
                    if (EMTypyAsort.CzyIstnieje(CntrlXOkresy.okresFirmy.okresO, syTypAs) == true)
                    {
                        e.CriticalError = true;
                        e.ErrorMessage = "Symbol typu asortymentu już występuje.";
                    }
                }
            }
        }

        private void infraTextBox_ReadOnlyChanged(object sender, System.EventArgs e)
        {
            InfraTextBox it = sender as InfraTextBox;
            if (it != null)
            {
                // Keeps read-only boxes out of the tab order; setting ReadOnly in code triggers
                // this handler.
                it.TabStop = !it.ReadOnly;
            }
        }
        
        private void txtSyTypAs_Leave(object sender, System.EventArgs e)
        {
            string syTypAs = this.PoprawSyTypAs(txtSyTypAs.Value.ToString());
            // Shows the padded form of the symbol, the one that validation and saving use.
            this.txtSyTypAs.MaskInfo.Content = syTypAs;
        }

        #region Obsługa zdarzeń

        private void btnAnuluj_Click(object sender, EventArgs e)
        {
            // A null ent makes Dodaj or Modyfikuj return null.
            this.ent = null;
            this.Close();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // Nothing is built or saved unless every field check passes, including
            // txtSyTypAs__CustomValidation.
            if (InfraFormExtender.Validate(this))
            {
                if (this.dodawanie)
                {
                    string syTypAs;
                    if (this.nagObEw.nrAuto)
                    {
                        // The next free number is raised to the range start. For example, 3 with
                        // ZakresOd "100" becomes 100, which is then padded to the symbol length.
                        // ZakresOd must parse as an integer, or Int32.Parse throws.
                        int nrKolejny = EMTypyAsort.DajNumerKolejny(CntrlXOkresy.okresFirmy.okresO);
                        if(nrKolejny < Int32.Parse(nagObEw.ZakresOd))
                        {
                            nrKolejny = Int32.Parse(nagObEw.ZakresOd);
                        }
                        syTypAs = Strings.DopZerami(nrKolejny.ToString(), this.nagObEw.dlSymbUzyt);
                    }
                    else
                    {
                        syTypAs = this.PoprawSyTypAs(txtSyTypAs.Value.ToString());
                    }

                    // New records always start with status "001" and sySlow "XTA".
                    string status = "001";

                    this.ent = new EMTypyAsort(CntrlXOkresy.okresFirmy.okresO, syTypAs, "XTA", this.txtNaTypAs.Text, this.txtOpis.Text,
                        status, this.chkAktywny.Checked, this.upr.Login, DateTime.Now);
                    try
                    {
                        this.cntrl.DodajInt(this.ent);
                        this.Close();
                    }
                    catch (Exception ex)
                    {
                        // Clearing ent means a failed save never reaches the caller. The dialog
                        // stays open so the user can retry or cancel.
                        this.ent = null;
                        OknaDialogowe.DodawanieNiePowiodloSie(this, ex);
                    }
                }
                else
                {
                    // An edit keeps the original symbol, sySlow and status. Only the name,
                    // description, active flag, operator and timestamp change.
                    string status = this.modyfikowany.status;

                    this.ent = new EMTypyAsort(CntrlXOkresy.okresFirmy.okresO, this.modyfikowany.syTypAs, this.modyfikowany.sySlow,
                        this.txtNaTypAs.Text, this.txtOpis.Text, status,
                        this.chkAktywny.Checked, this.upr.Login, DateTime.Now);
                    try
                    {
                        this.cntrl.ModyfikujInt(this.ent);
                        this.Close();
                    }
                    catch (Exception ex)
                    {
                        this.ent = null;
                        OknaDialogowe.ModyfikacjaNiePowiodlaSie(this, ex);
                    }
                }
            }
        }
        #endregion
        
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {    
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        /// <summary>
        /// Builds the layout and wires the handlers. txtSyTypAs upper-cases its input, and both
        /// InfraTextBoxes share the ReadOnlyChanged handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txtNaTypAs = new Infra.Formy.InfraTextBox();
            this.lblKomentarz = new System.Windows.Forms.Label();
            this.chkAktywny = new System.Windows.Forms.CheckBox();
            this.txtSyTypAs = new Infra.Formy.InfraTextBox();
            this.txtOper = new System.Windows.Forms.TextBox();
            this.txtDataCzas = new System.Windows.Forms.TextBox();
            this.txtOpis = new System.Windows.Forms.TextBox();
            this.txtSySlowNzSlow = new System.Windows.Forms.TextBox();
            this.lblOpisOper = new System.Windows.Forms.Label();
            this.lblOpisDataCzas = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnAnuluj = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.ifeExtend = new Infra.Formy.InfraFormExtender(this.components);
            this.groupBox1.SuspendLayout();

            ((System.ComponentModel.ISupportInitialize)(this.txtNaTypAs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSyTypAs)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();

            this.groupBox1.Controls.Add(this.txtNaTypAs);
            this.groupBox1.Controls.Add(this.lblKomentarz);
            this.groupBox1.Controls.Add(this.chkAktywny);
            this.groupBox1.Controls.Add(this.txtSyTypAs);
            this.groupBox1.Controls.Add(this.txtOper);
            this.groupBox1.Controls.Add(this.txtDataCzas);
            this.groupBox1.Controls.Add(this.txtOpis);
            this.groupBox1.Controls.Add(this.txtSySlowNzSlow);
            this.groupBox1.Controls.Add(this.lblOpisOper);
            this.groupBox1.Controls.Add(this.lblOpisDataCzas);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(498, 183);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Dane typu asortymentów";
            // 
            // txtNaTypAs
            // 
            this.txtNaTypAs._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.txtNaTypAs._NazwaPola = "Nazwa typu asortymentu";
            this.txtNaTypAs._PoleWymagane = true;
            this.txtNaTypAs._PowiekszajPierwszaLitere = false;
            this.txtNaTypAs.EditMask = null;
            this.txtNaTypAs.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.txtNaTypAs.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.txtNaTypAs.ErrorInfo.ShowErrorMessage = false;
            this.txtNaTypAs.Location = new System.Drawing.Point(142, 77);
            this.txtNaTypAs.MaxLength = 30;
            this.txtNaTypAs.Name = "txtNaTypAs";
            this.txtNaTypAs.NullText = null;
            this.txtNaTypAs.Size = new System.Drawing.Size(335, 20);
            this.txtNaTypAs.TabIndex = 6;
            this.txtNaTypAs.Tag = null;
            this.txtNaTypAs.TextDetached = true;
            this.txtNaTypAs.Value = "";
            this.txtNaTypAs.ReadOnlyChanged += new System.EventHandler(this.infraTextBox_ReadOnlyChanged);
            // 
            // lblKomentarz
            // 
            this.lblKomentarz.AutoSize = true;
            this.lblKomentarz.Location = new System.Drawing.Point(268, 54);
            this.lblKomentarz.Name = "lblKomentarz";
            this.lblKomentarz.Size = new System.Drawing.Size(115, 13);
            this.lblKomentarz.TabIndex = 4;
            this.lblKomentarz.Text = "Nadany automatycznie";
            this.lblKomentarz.Visible = false;
            // 
            // chkAktywny
            // 
            this.chkAktywny.AutoSize = true;
            this.chkAktywny.Checked = true;
            this.chkAktywny.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkAktywny.Location = new System.Drawing.Point(142, 103);
            this.chkAktywny.Name = "chkAktywny";
            this.chkAktywny.Size = new System.Drawing.Size(15, 14);
            this.chkAktywny.TabIndex = 8;
            this.chkAktywny.UseVisualStyleBackColor = true;
            // 
            // txtSyTypAs
            // 
            this.txtSyTypAs._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.txtSyTypAs._NazwaPola = "Symbol typu asortymentu";
            this.txtSyTypAs._PoleWymagane = true;
            this.txtSyTypAs._PowiekszajPierwszaLitere = false;
            this.txtSyTypAs.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtSyTypAs.EditMask = null;
            this.txtSyTypAs.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.txtSyTypAs.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.txtSyTypAs.ErrorInfo.ShowErrorMessage = false;
            this.txtSyTypAs.Location = new System.Drawing.Point(142, 51);
            this.txtSyTypAs.MaxLength = 10;
            this.txtSyTypAs.Name = "txtSyTypAs";
            this.txtSyTypAs.NullText = null;
            this.txtSyTypAs.Size = new System.Drawing.Size(123, 20);
            this.txtSyTypAs.TabIndex = 3;
            this.txtSyTypAs.Tag = null;
            this.txtSyTypAs.TextDetached = true;
            this.txtSyTypAs.Value = "";
            this.txtSyTypAs.Leave += new System.EventHandler(this.txtSyTypAs_Leave);
            this.txtSyTypAs.ReadOnlyChanged += new System.EventHandler(this.infraTextBox_ReadOnlyChanged);
            this.txtSyTypAs._CustomValidation += new Infra.Formy.ValidateControl(txtSyTypAs__CustomValidation);
            // 
            // txtOper
            // 
            this.txtOper.Location = new System.Drawing.Point(303, 149);
            this.txtOper.Name = "txtOper";
            this.txtOper.ReadOnly = true;
            this.txtOper.Size = new System.Drawing.Size(174, 20);
            this.txtOper.TabIndex = 14;
            this.txtOper.TabStop = false;
            // 
            // txtDataCzas
            // 
            this.txtDataCzas.Location = new System.Drawing.Point(142, 149);
            this.txtDataCzas.Name = "txtDataCzas";
            this.txtDataCzas.ReadOnly = true;
            this.txtDataCzas.Size = new System.Drawing.Size(100, 20);
            this.txtDataCzas.TabIndex = 12;
            this.txtDataCzas.TabStop = false;
            // 
            // txtOpis
            // 
            this.txtOpis.Location = new System.Drawing.Point(142, 123);
            this.txtOpis.MaxLength = 80;
            this.txtOpis.Name = "txtOpis";
            this.txtOpis.Size = new System.Drawing.Size(335, 20);
            this.txtOpis.TabIndex = 10;
            // 
            // txtSySlowNzSlow
            // 
            this.txtSySlowNzSlow.Location = new System.Drawing.Point(142, 25);
            this.txtSySlowNzSlow.Name = "txtSySlowNzSlow";
            this.txtSySlowNzSlow.ReadOnly = true;
            this.txtSySlowNzSlow.Size = new System.Drawing.Size(335, 20);
            this.txtSySlowNzSlow.TabIndex = 1;
            this.txtSySlowNzSlow.TabStop = false;
            // 
            // lblOpisOper
            // 
            this.lblOpisOper.AutoSize = true;
            this.lblOpisOper.Location = new System.Drawing.Point(246, 152);
            this.lblOpisOper.Name = "lblOpisOper";
            this.lblOpisOper.Size = new System.Drawing.Size(51, 13);
            this.lblOpisOper.TabIndex = 13;
            this.lblOpisOper.Text = "Operator:";
            // 
            // lblOpisDataCzas
            // 
            this.lblOpisDataCzas.AutoSize = true;
            this.lblOpisDataCzas.Location = new System.Drawing.Point(10, 152);
            this.lblOpisDataCzas.Name = "lblOpisDataCzas";
            this.lblOpisDataCzas.Size = new System.Drawing.Size(105, 13);
            this.lblOpisDataCzas.TabIndex = 11;
            this.lblOpisDataCzas.Text = "Data ostatniej edycji:";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(10, 126);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(110, 13);
            this.label5.TabIndex = 9;
            this.label5.Text = "Opis cech typu asort.:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(10, 103);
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
            this.label3.Size = new System.Drawing.Size(126, 13);
            this.label3.TabIndex = 5;
            this.label3.Text = "Nazwa typu asortymentu:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(10, 54);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(127, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Symbol typu asortymentu:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 28);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(86, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Cechy słownika:";

            this.panel1.Controls.Add(this.btnAnuluj);
            this.panel1.Controls.Add(this.btnOk);
            this.panel1.Controls.Add(this.ifeExtend);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 183);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(498, 29);
            this.panel1.TabIndex = 1;
            // 
            // btnAnuluj
            // 
            this.btnAnuluj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAnuluj.Location = new System.Drawing.Point(420, 3);
            this.btnAnuluj.Name = "btnAnuluj";
            this.btnAnuluj.Size = new System.Drawing.Size(75, 23);
            this.btnAnuluj.TabIndex = 1;
            this.btnAnuluj.Text = "&Anuluj";
            this.btnAnuluj.UseVisualStyleBackColor = true;
            this.btnAnuluj.Click += new System.EventHandler(this.btnAnuluj_Click);
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.Location = new System.Drawing.Point(340, 3);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 0;
            this.btnOk.Text = "&Ok";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // ifeExtend
            // 
            this.ifeExtend.Location = new System.Drawing.Point(12, 6);
            this.ifeExtend.Name = "ifeExtend";
            this.ifeExtend.Size = new System.Drawing.Size(446, 16);
            this.ifeExtend.SupressKeyEvents = false;
            this.ifeExtend.TabIndex = 2;
            // 
            // FrmEMTypyAsortDM
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6, 13);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(498, 212);
            this.ControlBox = false;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "FrmEMTypyAsortDM";
            this.ShowInTaskbar = false;
            this.Text = "Typy asortymentów - ";
            this.Load += new System.EventHandler(this.FrmEMTypyAsortDM_Load);

            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();

            ((System.ComponentModel.ISupportInitialize)(this.txtNaTypAs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSyTypAs)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
