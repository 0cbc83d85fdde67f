/*
 * Modal dialog that creates a new organizational-structure model together with its matching
 * XSOUser entry for the current company period. On load it shows the module symbol read-only and
 * fills the model-type list. If a type '0' entry already exists for that period and module, type
 * index 1 is forced and the choice is locked. On Ok it validates the form and builds both objects
 * under one new definition number. It hands them to the controller's DodajWykaz and exposes them
 * through DodanyWykaz and DodanyUser only when that call succeeds.
 */
using System;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra.Bazy;
using Infra.Standardy;
using Infra.Formy;


namespace Infra.GarmeTor
{
    /// <summary>
    /// Formularz służący do dodawania nowego wykazu (nowego modelu struktury
    /// organizacyjnej)
    /// </summary>
    public class FrmXSOWykazD : System.Windows.Forms.Form
    {
        // Instancja klasy Uprawnienia.
        Uprawnienia upr;
        private CntrlXSOWykaz cntrl;
        private string symbolModulu;

        private System.ComponentModel.IContainer components;
        private InfraFormExtender ifeExtend;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cbxTypModelu;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtModulZal;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnAnuluj;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Panel panel1;
        /// <summary>
        /// Its MaxLength of 50 matches the nzDefSO char(50) column listed in XSOWykaz.Dopisz.
        /// </summary>
        private RequiredTextBox txtNzDef;

        public FrmXSOWykazD(Uprawnienia upr, CntrlXSOWykaz cntrl, string symbolModulu)
        {
            InitializeComponent();
            // Must follow InitializeComponent, because ifeExtend is created there.
            this.ifeExtend.ExtendForm();
            this.cntrl = cntrl;
            this.upr = upr;
            this.symbolModulu = symbolModulu;
        }

        /// <summary>
        /// Zdarzenie metody Load formularza.
        /// </summary>
        private void FrmXSOWykazD_Load(object sender, EventArgs e)
        {
            this.cbxTypModelu.Items.AddRange(XSOUser.TypModeluNapisy);
            this.txtModulZal.Text = symbolModulu;

            // An existing type '0' entry for this period and module leaves only type 1 selectable.
            // Setting index 1 needs TypModeluNapisy to hold at least two items.
            if(XSOUser.CzyIstnieje(CntrlXOkresy.okresFirmy.okresO, symbolModulu, '0'))
            {
                this.cbxTypModelu.SelectedIndex = 1;
                this.cbxTypModelu.Enabled = false;
            }
            else 
            {
                this.cbxTypModelu.SelectedIndex = 0;
                this.cbxTypModelu.Select();
            }
        }

        /// <summary>
        /// Właściwość DodanyWykaz. Zwraca wykaz utworzony w oknie 
        /// Tylko taki, który udało się utworzyć (dany obiekt istnieje wystarczająco
        /// długo, żeby zwrócić jego wartość po wykonaniu okna).
        /// </summary>
        public XSOWykaz DodanyWykaz
        {
            get { return dodanyWykaz; }
            set { dodanyWykaz = value; }
        }
        private XSOWykaz dodanyWykaz;


        /// <summary>
        /// DodanyUser. Zwraca User utworzony w oknie 
        /// Tylko taki, który udało się utworzyć (ten dany obiekt istnieje wystarczająco
        /// długo, żeby zwrócić jego wartość po wykonaniu okna).
        /// </summary>
        public XSOUser DodanyUser
        {
            get { return dodanyUser; }
            set { dodanyUser = value; }
        }
        private XSOUser dodanyUser;

        /// <summary>
        /// Zdarzenie metody Click przycisku btnAnuluj.
        /// </summary>
        private void btnAnuluj_Click(object sender, EventArgs e)
        {
            // Cancel clears both results, so a caller reading them after the dialog closes gets
            // null.
            this.dodanyWykaz = null;
            this.dodanyUser = null;
            this.Close();
        }

        /// <summary>
        /// Zdarzenie metody Click przycisku btnOk.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            Boolean rezultat;

            // Nothing is built or saved unless InfraFormExtender.Validate accepts the form's
            // fields.
            if (InfraFormExtender.Validate(this))
            {
                int okresO = CntrlXOkresy.okresFirmy.okresO;
                // DajNumerKolejny takes MAX(NrDef) over all periods plus one. For example, an
                // existing maximum of 7 gives 8.
                int nrDef = XSOWykaz.DajNumerKolejny();
                string status = "R";

                XSOWykaz nowyWykaz = new XSOWykaz(nrDef, okresO, symbolModulu, this.txtNzDef.Text, 
                    status, upr.Login, DateTime.Now);

                // The model type is the first character of the selected index's text, so index 1
                // becomes '1'. The user entry shares nrDef and okresO with the new list entry.
                XSOUser nowyUser = new XSOUser(okresO, nrDef, 
                    this.cbxTypModelu.SelectedIndex.ToString()[0]
                    , symbolModulu, upr.Login, DateTime.Now);

                // On failure a message is shown and the dialog stays open, so the user can correct
                // the input and retry. DodanyWykaz and DodanyUser keep their previous values.
                rezultat = cntrl.DodajWykaz(nowyWykaz, nowyUser);

                if (rezultat == false)
                {
                    OknaDialogowe.DodawanieNiePowiodloSie(this);
                }
                else
                {
                    this.dodanyWykaz = nowyWykaz;
                    this.dodanyUser = nowyUser;
                    this.Close();
                }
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ifeExtend = new InfraFormExtender(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.cbxTypModelu = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtModulZal = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnAnuluj = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txtNzDef = new RequiredTextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.groupBox1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ifeExtend
            // 
            this.ifeExtend.Location = new System.Drawing.Point(12, 148);
            this.ifeExtend.Name = "ifeExtend";
            this.ifeExtend.Size = new System.Drawing.Size(446, 16);
            this.ifeExtend.SupressKeyEvents = false;
            this.ifeExtend.TabIndex = 0;
            this.ifeExtend.TabStop = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 55);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Typ modelu:";
            // 
            // cbxTypModelu
            // 
            this.cbxTypModelu.FormattingEnabled = true;
            this.cbxTypModelu.Location = new System.Drawing.Point(111, 52);
            this.cbxTypModelu.Name = "cbxTypModelu";
            this.cbxTypModelu.Size = new System.Drawing.Size(140, 21);
            this.cbxTypModelu.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 28);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(89, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "Tworzący moduł:";
            // 
            // txtModulZal
            // 
            this.txtModulZal.Location = new System.Drawing.Point(111, 25);
            this.txtModulZal.Name = "txtModulZal";
            this.txtModulZal.ReadOnly = true;
            this.txtModulZal.Size = new System.Drawing.Size(140, 20);
            this.txtModulZal.TabIndex = 0;
            this.txtModulZal.TabStop = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 83);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(80, 13);
            this.label3.TabIndex = 5;
            this.label3.Text = "Nazwa modelu:";
            // 
            // btnOk
            // 
            this.btnOk.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnOk.Location = new System.Drawing.Point(392, 6);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 0;
            this.btnOk.Text = "&Ok";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnAnuluj
            // 
            this.btnAnuluj.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnAnuluj.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnAnuluj.Location = new System.Drawing.Point(473, 6);
            this.btnAnuluj.Name = "btnAnuluj";
            this.btnAnuluj.Size = new System.Drawing.Size(75, 23);
            this.btnAnuluj.TabIndex = 1;
            this.btnAnuluj.Text = "&Anuluj";
            this.btnAnuluj.UseVisualStyleBackColor = true;
            this.btnAnuluj.Click += new System.EventHandler(this.btnAnuluj_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.txtNzDef);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.cbxTypModelu);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.txtModulZal);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(551, 112);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Cechy modelu";
            // 
            // txtNzDef
            // 
            this.txtNzDef._NazwaPola = "Nazwa modelu";
            this.txtNzDef.Location = new System.Drawing.Point(111, 80);
            this.txtNzDef.MaxLength = 50;
            this.txtNzDef.Name = "txtNzDef";
            this.txtNzDef.Size = new System.Drawing.Size(416, 20);
            this.txtNzDef.TabIndex = 2;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnOk);
            this.panel1.Controls.Add(this.btnAnuluj);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 112);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(551, 34);
            this.panel1.TabIndex = 1;
            // 
            // FrmXSOWykazD
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnAnuluj;
            this.ClientSize = new System.Drawing.Size(551, 146);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.ifeExtend);
            this.Name = "FrmXSOWykazD";
            this.Text = "Nowy model struktury organizacyjnej";
            this.Load += new System.EventHandler(this.FrmXSOWykazD_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        
    }
}
