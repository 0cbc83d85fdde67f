namespace Infra.KP.Kadry.KPPLA_STALE
{
    using System.Windows.Forms;
    using Infra.Formy;
    using Infra.Standardy;

    public partial class FrmPlaStaleWarPocz
    {
        private System.ComponentModel.IContainer components;
        private Panel panel1;
        private Button btnAnuluj;
        private Button btnOK;
        private Panel panel2;
        private GroupBox groupBox1;
        private Label label2;
        private Label label1;
        private ComboBox cmbGrupaUmow;
        private ComboBox cmbTypUmowy;
        private ProstySlownikKontrolka pskSkladnik;
        private Label label3;
        private Label lblKodSkladnikaKomentarz;
        private InfraFormExtender infraFormExtender1;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panel1 = new Panel();
            this.btnAnuluj = new Button();
            this.btnOK = new Button();
            this.infraFormExtender1 = new InfraFormExtender(this.components);
            this.panel2 = new Panel();
            this.groupBox1 = new GroupBox();
            this.lblKodSkladnikaKomentarz = new Label();
            this.cmbGrupaUmow = new ComboBox();
            this.cmbTypUmowy = new ComboBox();
            this.pskSkladnik = new ProstySlownikKontrolka();
            this.label3 = new Label();
            this.label2 = new Label();
            this.label1 = new Label();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnAnuluj);
            this.panel1.Controls.Add(this.btnOK);
            this.panel1.Controls.Add(this.infraFormExtender1);
            this.panel1.Dock = DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 146);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(523, 39);
            this.panel1.TabIndex = 0;
            // 
            // btnAnuluj
            // 
            this.btnAnuluj.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnAnuluj.DialogResult = DialogResult.Cancel;
            this.btnAnuluj.Image = Infra.KP.Properties.Resources.button_Anuluj;
            this.btnAnuluj.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnAnuluj.Location = new System.Drawing.Point(440, 8);
            this.btnAnuluj.Name = "btnAnuluj";
            this.btnAnuluj.Size = new System.Drawing.Size(75, 23);
            this.btnAnuluj.TabIndex = 1;
            this.btnAnuluj.Text = "&Anuluj";
            this.btnAnuluj.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnOK.Image = Infra.KP.Properties.Resources.button_OK;
            this.btnOK.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnOK.Location = new System.Drawing.Point(359, 8);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "&OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // infraFormExtender1
            // 
            this.infraFormExtender1.Location = new System.Drawing.Point(12, 11);
            this.infraFormExtender1.Name = "infraFormExtender1";
            this.infraFormExtender1.Size = new System.Drawing.Size(446, 16);
            this.infraFormExtender1.SupressKeyEvents = false;
            this.infraFormExtender1.TabIndex = 2;
            this.infraFormExtender1.TabStop = false;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.groupBox1);
            this.panel2.Dock = DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Padding = new Padding(8);
            this.panel2.Size = new System.Drawing.Size(523, 146);
            this.panel2.TabIndex = 0;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lblKodSkladnikaKomentarz);
            this.groupBox1.Controls.Add(this.cmbGrupaUmow);
            this.groupBox1.Controls.Add(this.cmbTypUmowy);
            this.groupBox1.Controls.Add(this.pskSkladnik);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Dock = DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(8, 8);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(507, 130);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Wybór danych początkowych";
            // 
            // lblKodSkladnikaKomentarz
            // 
            this.lblKodSkladnikaKomentarz.AutoSize = true;
            this.lblKodSkladnikaKomentarz.Location = new System.Drawing.Point(191, 103);
            this.lblKodSkladnikaKomentarz.Name = "lblKodSkladnikaKomentarz";
            this.lblKodSkladnikaKomentarz.Size = new System.Drawing.Size(253, 13);
            this.lblKodSkladnikaKomentarz.TabIndex = 6;
            this.lblKodSkladnikaKomentarz.Text = "Brak wyboru składnika oznacza wszystkie składniki";
            // 
            // cmbGrupaUmow
            // 
            this.cmbGrupaUmow.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.cmbGrupaUmow.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbGrupaUmow.FormattingEnabled = true;
            this.cmbGrupaUmow.Location = new System.Drawing.Point(194, 51);
            this.cmbGrupaUmow.Name = "cmbGrupaUmow";
            this.cmbGrupaUmow.Size = new System.Drawing.Size(293, 21);
            this.cmbGrupaUmow.TabIndex = 3;
            this.cmbGrupaUmow.Format += new ListControlConvertEventHandler(this.cmbGrupaUmow_Format);
            // 
            // cmbTypUmowy
            // 
            this.cmbTypUmowy.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.cmbTypUmowy.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbTypUmowy.FormattingEnabled = true;
            this.cmbTypUmowy.Location = new System.Drawing.Point(194, 24);
            this.cmbTypUmowy.Name = "cmbTypUmowy";
            this.cmbTypUmowy.Size = new System.Drawing.Size(293, 21);
            this.cmbTypUmowy.TabIndex = 1;
            this.cmbTypUmowy.SelectedIndexChanged += new System.EventHandler(this.cmbTypUmowy_SelectedIndexChanged);
            this.cmbTypUmowy.Format += new ListControlConvertEventHandler(this.cmbTypUmowy_Format);
            // 
            // pskSkladnik
            // 
            this.pskSkladnik._MaskaInfra = false;
            this.pskSkladnik._NazwaPola = "Kod składnika do przeglądania";
            this.pskSkladnik.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.pskSkladnik.CharacterCasing = CharacterCasing.Upper;
            this.pskSkladnik.CzlonPo = "";
            this.pskSkladnik.CzlonPrzed = "";
            this.pskSkladnik.EditMask = null;
            this.pskSkladnik.KlasaDziedzinowa = "Infra.GarmeTor.XSlSkPl";
            this.pskSkladnik.Location = new System.Drawing.Point(194, 78);
            this.pskSkladnik.MaxLength = 8;
            this.pskSkladnik.Name = "pskSkladnik";
            this.pskSkladnik.NullText = null;
            this.pskSkladnik.PlikDLL = "GarmeTor.dll";
            this.pskSkladnik.Size = new System.Drawing.Size(293, 20);
            this.pskSkladnik.StronaBledow = StronaWyswietlania.Prawa;
            this.pskSkladnik.StronaOpisu = StronaWyswietlania.Prawa;
            this.pskSkladnik.TabIndex = 5;
            this.pskSkladnik.Wartosc = (IKlasaDziedzinowa)null;
            this.pskSkladnik.Wymagane = false;
            this.pskSkladnik.OnSzukajClick += new Szukaj(this.pskSkladnik_OnSzukajClick);
            this.pskSkladnik._CustomValidation += new ValidateControl(this.pskSkladnik__CustomValidation);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(20, 81);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(157, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "Kod składnika do przeglądania:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(20, 54);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(70, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Grupa umów:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(20, 27);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(103, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Typ umowy o pracę:";
            // 
            // FrmPlaStaleWarPocz
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btnAnuluj;
            this.ClientSize = new System.Drawing.Size(523, 185);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmPlaStaleWarPocz";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Kartoteka składników stałych - wybór danych";
            this.Load += new System.EventHandler(this.FrmPlaStaleWarPocz_Load);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
