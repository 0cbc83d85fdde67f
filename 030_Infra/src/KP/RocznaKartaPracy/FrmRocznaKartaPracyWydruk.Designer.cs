using System;
using System.Windows.Forms;

namespace Infra.KP.RocznaKartaPracy
{
    public partial class FrmRocznaKartaPracyWydruk : Form
    {
        System.ComponentModel.IContainer components;
        private Panel panel1;
        private GroupBox groupBox1;
        private Label label3;
        private Button btnZamknij;
        private Infra.Formy.InfraFormExtender infraFormExtender1;
        private Panel panel2;
        private Button btnDrukuj;
        private Label label4;
        private Formy.InfraCombo cmbKomorkaOrg;
        private Label label7;
        private ComboBox cmbGrupaUmow;
        private BindingSource bdsKomorki;
        private BindingSource bdsKalendarze;
        private Formy.Rok rokTB;
        private CheckBox drukujCBox;
        private CheckBox otworzKartyPracyCBox;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmRocznaKartaPracyWydruk));
            this.panel1 = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.drukujCBox = new System.Windows.Forms.CheckBox();
            this.otworzKartyPracyCBox = new System.Windows.Forms.CheckBox();
            this.rokTB = new Infra.Formy.Rok();
            this.cmbKomorkaOrg = new Infra.Formy.InfraCombo();
            this.bdsKomorki = new System.Windows.Forms.BindingSource(this.components);
            this.label7 = new System.Windows.Forms.Label();
            this.cmbGrupaUmow = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.bdsKalendarze = new System.Windows.Forms.BindingSource(this.components);
            this.btnZamknij = new System.Windows.Forms.Button();
            this.infraFormExtender1 = new Infra.Formy.InfraFormExtender(this.components);
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnDrukuj = new System.Windows.Forms.Button();
            this.rocznaKartaPracyReport = new C1.Win.C1Report.C1Report();
            this.bdsRobKop = new System.Windows.Forms.BindingSource(this.components);
            this.dSRocznaKartaPracy = new DSRocznaKartaPracy();
            this.panel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bdsKomorki)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsKalendarze)).BeginInit();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rocznaKartaPracyReport)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsRobKop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dSRocznaKartaPracy)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.groupBox1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(8);
            this.panel1.Size = new System.Drawing.Size(524, 221);
            this.panel1.TabIndex = 4;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.drukujCBox);
            this.groupBox1.Controls.Add(this.otworzKartyPracyCBox);
            this.groupBox1.Controls.Add(this.rokTB);
            this.groupBox1.Controls.Add(this.cmbKomorkaOrg);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.cmbGrupaUmow);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(8, 8);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(508, 205);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Parametry raportu";
            // 
            // drukujCBox
            // 
            this.drukujCBox.AutoSize = true;
            this.drukujCBox.Location = new System.Drawing.Point(156, 170);
            this.drukujCBox.Name = "drukujCBox";
            this.drukujCBox.Size = new System.Drawing.Size(141, 17);
            this.drukujCBox.TabIndex = 17;
            this.drukujCBox.Text = "drukuj karty czasu pracy";
            this.drukujCBox.UseVisualStyleBackColor = true;
            // 
            // otworzKartyPracyCBox
            // 
            this.otworzKartyPracyCBox.AutoSize = true;
            this.otworzKartyPracyCBox.Location = new System.Drawing.Point(156, 137);
            this.otworzKartyPracyCBox.Name = "otworzKartyPracyCBox";
            this.otworzKartyPracyCBox.Size = new System.Drawing.Size(159, 17);
            this.otworzKartyPracyCBox.TabIndex = 16;
            this.otworzKartyPracyCBox.Text = "otwórz karty pracy, jeśli brak";
            this.otworzKartyPracyCBox.UseVisualStyleBackColor = true;
            // 
            // rokTB
            // 
            this.rokTB.Location = new System.Drawing.Point(156, 28);
            this.rokTB.Name = "rokTB";
            this.rokTB.PoczatekWieku = 1930;
            this.rokTB.Size = new System.Drawing.Size(98, 24);
            this.rokTB.TabIndex = 15;
            this.rokTB.Wartosc = 1;
            this.rokTB.WykrzyknikZLewej = true;
            // 
            // cmbKomorkaOrg
            // 
            this.cmbKomorkaOrg._NazwaPola = "Komórka organizacyjna";
            this.cmbKomorkaOrg._PierwszaWartosc = 0;
            this.cmbKomorkaOrg._Wymagane = false;
            this.cmbKomorkaOrg.DataSource = this.bdsKomorki;
            this.cmbKomorkaOrg.DisplayMember = "Nazwa";
            this.cmbKomorkaOrg.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbKomorkaOrg.FormattingEnabled = true;
            this.cmbKomorkaOrg.Location = new System.Drawing.Point(156, 97);
            this.cmbKomorkaOrg.Name = "cmbKomorkaOrg";
            this.cmbKomorkaOrg.NullText = null;
            this.cmbKomorkaOrg.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
            this.cmbKomorkaOrg.ReadOnlyForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbKomorkaOrg.Size = new System.Drawing.Size(326, 21);
            this.cmbKomorkaOrg.TabIndex = 13;
            this.cmbKomorkaOrg.ValueMember = "Kod";
            // 
            // bdsKomorki
            // 
            this.bdsKomorki.DataSource = typeof(Infra.KP.Slowniki.KPSlKOrg);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(18, 100);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(120, 13);
            this.label7.TabIndex = 12;
            this.label7.Text = "Komórka organizacyjna:";
            // 
            // cmbGrupaUmow
            // 
            this.cmbGrupaUmow.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            this.cmbGrupaUmow.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbGrupaUmow.FormattingEnabled = true;
            this.cmbGrupaUmow.Location = new System.Drawing.Point(156, 61);
            this.cmbGrupaUmow.Name = "cmbGrupaUmow";
            this.cmbGrupaUmow.Size = new System.Drawing.Size(326, 21);
            this.cmbGrupaUmow.TabIndex = 7;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(18, 64);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(109, 13);
            this.label4.TabIndex = 6;
            this.label4.Text = "Grupa umów o pracę:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(18, 28);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(98, 13);
            this.label3.TabIndex = 2;
            this.label3.Text = "Rok kalendarzowy:";
            // 
            // bdsKalendarze
            // 
            this.bdsKalendarze.DataSource = typeof(Infra.GarmeTor.XKP.StrukturyDanychKP.SymbolOpis);
            // 
            // btnZamknij
            // 
            this.btnZamknij.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnZamknij.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnZamknij.Image = ((System.Drawing.Image)(resources.GetObject("btnZamknij.Image")));
            this.btnZamknij.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnZamknij.Location = new System.Drawing.Point(444, 6);
            this.btnZamknij.Name = "btnZamknij";
            this.btnZamknij.Size = new System.Drawing.Size(70, 23);
            this.btnZamknij.TabIndex = 1;
            this.btnZamknij.Text = "&Zamknij";
            this.btnZamknij.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnZamknij.UseVisualStyleBackColor = true;
            this.btnZamknij.Click += new System.EventHandler(this.btnZamknij_Click);
            // 
            // infraFormExtender1
            // 
            this.infraFormExtender1.Location = new System.Drawing.Point(12, 8);
            this.infraFormExtender1.Name = "infraFormExtender1";
            this.infraFormExtender1.Size = new System.Drawing.Size(446, 16);
            this.infraFormExtender1.SupressKeyEvents = false;
            this.infraFormExtender1.TabIndex = 11;
            this.infraFormExtender1.TabStop = false;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.btnZamknij);
            this.panel2.Controls.Add(this.btnDrukuj);
            this.panel2.Controls.Add(this.infraFormExtender1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 221);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(524, 36);
            this.panel2.TabIndex = 5;
            // 
            // btnDrukuj
            // 
            this.btnDrukuj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDrukuj.Image = ((System.Drawing.Image)(resources.GetObject("btnDrukuj.Image")));
            this.btnDrukuj.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnDrukuj.Location = new System.Drawing.Point(363, 6);
            this.btnDrukuj.Name = "btnDrukuj";
            this.btnDrukuj.Size = new System.Drawing.Size(75, 23);
            this.btnDrukuj.TabIndex = 0;
            this.btnDrukuj.Text = "&Drukuj";
            this.btnDrukuj.UseVisualStyleBackColor = true;
            this.btnDrukuj.Click += new System.EventHandler(this.btnDrukuj_Click);
            // 
            // rocznaKartaPracyReport
            // 
            this.rocznaKartaPracyReport.ReportDefinition = resources.GetString("rocznaKartaPracyReport.ReportDefinition");
            this.rocznaKartaPracyReport.ReportName = "RobKOP Report";
            // 
            // bdsRobKop
            // 
            this.bdsRobKop.DataMember = "RobKOP";
            this.bdsRobKop.DataSource = this.dSRocznaKartaPracy;
            // 
            // dSRocznaKartaPracy
            // 
            this.dSRocznaKartaPracy.DataSetName = "DSRocznaKartaPracy";
            this.dSRocznaKartaPracy.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // FrmRocznaKartaPracyWydruk
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(524, 257);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.Name = "FrmRocznaKartaPracyWydruk";
            this.Text = "Wydruk rocznej karty pracy";
            this.panel1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bdsKomorki)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsKalendarze)).EndInit();
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.rocznaKartaPracyReport)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsRobKop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dSRocznaKartaPracy)).EndInit();
            this.ResumeLayout(false);

        }
        private C1.Win.C1Report.C1Report rocznaKartaPracyReport;
        private BindingSource bdsRobKop;
        private DSRocznaKartaPracy dSRocznaKartaPracy;
    }
}
