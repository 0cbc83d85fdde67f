/*
 * Modal dialog for adding or editing one title record of a decision. The caller opens it through
 * Dopisz or Modyfikuj, which append the mode to the caption and show it modally; Modyfikuj also
 * stores the record to edit, and that reference selects edit mode everywhere else. On OK the
 * fields are validated, the amount is parsed, and a new object is built and written to the
 * database, then kept in wartosc before the dialog closes with OK. A failed write shows a message
 * and leaves the dialog open, and Cancel clears wartosc.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra.Standardy;
using Infra.Drukowanie;
using Infra.Reporty;
using Infra.DropContainer;


namespace Infra.Mandaty
{
    public class FrmMDTKolejneTytulyWDM : Form
    {
        private CntrlMDTKolejneTytulyW cntrl;
        private Uprawnienia upr;
        private DebtDecisionRecord decyzja;
        /// <summary>
        /// Holds the saved object after OK and null after cancel; the caller reads it once the
        /// dialog returns.
        /// </summary>
        public MDTKolejneTytulyW wartosc;
        public MDTKolejneTytulyW modyfikowany;
        
        /// <summary> 
        /// Wymagana zmienna projektanta.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnAnuluj;
        private Infra.Formy.InfraFormExtender infraFormExtender1;
        private Infra.Formy.InfraDateEdit dtpTytulData;
        private System.Windows.Forms.Label label23;
        private Infra.Formy.InfraTextBox txtTytulNrTyt;
        private System.Windows.Forms.Label label17;
        private Infra.Formy.InfraNumericEdit nudTytulKwotaDec;
        private System.Windows.Forms.Label label15;

        public FrmMDTKolejneTytulyWDM(CntrlMDTKolejneTytulyW cntrl, DebtDecisionRecord decyzja, Uprawnienia upr)
        {
            this.cntrl = cntrl;
            this.upr = upr;
            this.decyzja = decyzja;
            InitializeComponent();
        }

        public DialogResult Dopisz(IWin32Window parent)
        {
            // The caption starts as "Korespondencja - " from InitializeComponent, so this gives
            // the mode-specific title.
            Text += "dopisywanie";
            return ShowDialog(parent);
        }

        public DialogResult Modyfikuj(MDTKolejneTytulyW ent, IWin32Window parent)
        {
            Text += "modyfikacja";
            modyfikowany = ent;
            return ShowDialog(parent);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Required-field checks are done by the form extender; on failure nothing is saved.
            if (!InfraFormExtender.Validate(this)) return;
            decimal kwota;
            // Parsed in the current culture; a non-number warns, focuses the field and keeps the
            // dialog open.
            if (!decimal.TryParse(nudTytulKwotaDec.Text, out kwota))
            {
                OknaDialogowe.WarningSzablon("Proszę wypełnić poprawną wartością pole: Tytuł - kwota tytułu.", Text, this);
                nudTytulKwotaDec.Select();
                return;
            }
            if (modyfikowany != null)
            {
                // Keeps the edited record's decision number; the title number may have changed, so
                // the old one is passed to find the row.
                MDTKolejneTytulyW nowy = new MDTKolejneTytulyW(modyfikowany.nrDec, txtTytulNrTyt.Text, kwota, dtpTytulData.Value, upr.Login, DateTime.Now);
                try
                {
                    nowy.Modyfikuj(modyfikowany.nrTyt);
                    wartosc = nowy;
                    DialogResult = DialogResult.OK;
                    this.Close();
                }
                catch (Exception b)
                {
                    OknaDialogowe.ModyfikacjaNiePowiodlaSie(this, b);
                }
            }
            else
            {
                // A new record belongs to the decision given to the constructor.
                MDTKolejneTytulyW nowy = new MDTKolejneTytulyW(decyzja.nrDec, txtTytulNrTyt.Text, kwota, dtpTytulData.Value, upr.Login, DateTime.Now);
                try
                {
                    nowy.Dopisz();
                    wartosc = nowy;
                    DialogResult = DialogResult.OK;
                    this.Close();
                }
                catch (Exception a)
                {
                    OknaDialogowe.DodawanieNiePowiodloSie(this, a);
                }
            }
        }

        private void btnAnuluj_Click(object sender, EventArgs e)
        {
            // Also reached through Esc, since btnAnuluj is the form's CancelButton.
            wartosc = null;
            DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void FrmMDTDaneDodatkoweDM_Load(object sender, EventArgs e)
        {
            infraFormExtender1.ExtendForm();
        }

        private void FrmMDTDaneDodatkoweDM_Shown(object sender, EventArgs e)
        {
            // In both modes the amount field gets the focus first.
            if (modyfikowany != null)
            {
                txtTytulNrTyt.Text = modyfikowany.nrTyt;
                // Assigning the nullable amount straight to the control; a null stored date
                // leaves the picker at its default.
                nudTytulKwotaDec.Value = modyfikowany.kwotaTytul;
                if (modyfikowany.dataTytul.HasValue)
                    dtpTytulData.Value = modyfikowany.dataTytul.Value;
                nudTytulKwotaDec.Select();
            }
            else
            {
                nudTytulKwotaDec.Select();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The title number is required and limited to 128 characters; the date is required, and an
        /// empty date reads as null.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMDTKolejneTytulyWDM));
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnAnuluj = new System.Windows.Forms.Button();
            this.infraFormExtender1 = new Infra.Formy.InfraFormExtender(this.components);
            this.dtpTytulData = new Infra.Formy.InfraDateEdit();
            this.label23 = new System.Windows.Forms.Label();
            this.txtTytulNrTyt = new Infra.Formy.InfraTextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.nudTytulKwotaDec = new Infra.Formy.InfraNumericEdit();
            this.label15 = new System.Windows.Forms.Label();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtpTytulData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTytulNrTyt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudTytulKwotaDec)).BeginInit();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.btnOK);
            this.panel2.Controls.Add(this.btnAnuluj);
            this.panel2.Controls.Add(this.infraFormExtender1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 132);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(369, 34);
            this.panel2.TabIndex = 11;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Image = Infra.Mandaty.Properties.Resources.button_OK;
            this.btnOK.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnOK.Location = new System.Drawing.Point(208, 6);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "&OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnAnuluj
            // 
            this.btnAnuluj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAnuluj.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnAnuluj.Image = Infra.Mandaty.Properties.Resources.button_Anuluj;
            this.btnAnuluj.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnAnuluj.Location = new System.Drawing.Point(289, 6);
            this.btnAnuluj.Name = "btnAnuluj";
            this.btnAnuluj.Size = new System.Drawing.Size(75, 23);
            this.btnAnuluj.TabIndex = 3;
            this.btnAnuluj.Text = "&Anuluj";
            this.btnAnuluj.UseVisualStyleBackColor = true;
            this.btnAnuluj.Click += new System.EventHandler(this.btnAnuluj_Click);
            // 
            // infraFormExtender1
            // 
            this.infraFormExtender1.Location = new System.Drawing.Point(3, 13);
            this.infraFormExtender1.Name = "infraFormExtender1";
            this.infraFormExtender1.Size = new System.Drawing.Size(446, 16);
            this.infraFormExtender1.SupressKeyEvents = false;
            this.infraFormExtender1.TabIndex = 0;
            this.infraFormExtender1.TabStop = false;
            // 
            // dtpTytulData
            // 
            this.dtpTytulData._NazwaPola = "Tytuł wykonawczy - data tytułu";
            this.dtpTytulData._Wymagane = true;
            this.dtpTytulData.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage")));
            this.dtpTytulData.ButtonImages.ModalImage = ((System.Drawing.Image)(resources.GetObject("resource.ModalImage")));
            this.dtpTytulData.Calendar.UIStrings.Content = new string[] {
        "&Clear:&Wyczyść",
        "&Today:&Dziś"};
            this.dtpTytulData.EmptyAsNull = true;
            this.dtpTytulData.FormatType = ((C1.Win.C1Input.FormatTypeEnum)(18));
            this.dtpTytulData.Location = new System.Drawing.Point(123, 99);
            this.dtpTytulData.Name = "dtpTytulData";
            this.dtpTytulData.Size = new System.Drawing.Size(225, 20);
            this.dtpTytulData.TabIndex = 17;
            this.dtpTytulData.Tag = null;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(12, 102);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(60, 13);
            this.label23.TabIndex = 16;
            this.label23.Text = "Data tytułu";
            // 
            // txtTytulNrTyt
            // 
            this.txtTytulNrTyt._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.txtTytulNrTyt._NazwaPola = "Numer tytułu";
            this.txtTytulNrTyt._PoleWymagane = true;
            this.txtTytulNrTyt._PowiekszajPierwszaLitere = false;
            this.txtTytulNrTyt.EditMask = null;
            this.txtTytulNrTyt.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.txtTytulNrTyt.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.txtTytulNrTyt.ErrorInfo.ShowErrorMessage = false;
            this.txtTytulNrTyt.Location = new System.Drawing.Point(123, 57);
            this.txtTytulNrTyt.MaxLength = 128;
            this.txtTytulNrTyt.Name = "txtTytulNrTyt";
            this.txtTytulNrTyt.NullText = null;
            this.txtTytulNrTyt.Size = new System.Drawing.Size(225, 20);
            this.txtTytulNrTyt.TabIndex = 15;
            this.txtTytulNrTyt.Tag = null;
            this.txtTytulNrTyt.Value = "";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(12, 60);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(68, 13);
            this.label17.TabIndex = 14;
            this.label17.Text = "Numer tytułu";
            // 
            // nudTytulKwotaDec
            // 
            this.nudTytulKwotaDec._NazwaPola = "Tytuł - kwota tytułu";
            this.nudTytulKwotaDec.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage1")));
            this.nudTytulKwotaDec.Location = new System.Drawing.Point(123, 15);
            this.nudTytulKwotaDec.Name = "nudTytulKwotaDec";
            this.nudTytulKwotaDec.Size = new System.Drawing.Size(225, 20);
            this.nudTytulKwotaDec.TabIndex = 13;
            this.nudTytulKwotaDec.Tag = null;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(12, 18);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(67, 13);
            this.label15.TabIndex = 12;
            this.label15.Text = "Kwota tytułu";
            // 
            // FrmMDTKolejneTytulyWDM
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnAnuluj;
            this.ClientSize = new System.Drawing.Size(369, 166);
            this.Controls.Add(this.dtpTytulData);
            this.Controls.Add(this.label23);
            this.Controls.Add(this.txtTytulNrTyt);
            this.Controls.Add(this.label17);
            this.Controls.Add(this.nudTytulKwotaDec);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.panel2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmMDTKolejneTytulyWDM";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Korespondencja - ";
            this.Load += new System.EventHandler(this.FrmMDTDaneDodatkoweDM_Load);
            this.Shown += new System.EventHandler(this.FrmMDTDaneDodatkoweDM_Shown);
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dtpTytulData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTytulNrTyt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudTytulKwotaDec)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
