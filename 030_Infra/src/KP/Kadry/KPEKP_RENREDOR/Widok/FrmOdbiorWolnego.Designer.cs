namespace Infra.KP.Kadry.KPEKP_RENREDOR.Widok {
    partial class FrmOdbiorWolnego {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmOdbiorWolnego));
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.dgCzEwid = new Infra.Formy.InfraFlexGrid();
            this.bds = new System.Windows.Forms.BindingSource(this.components);
            this.ds = new Infra.KP.Kadry.KPEKP.Model.DSHarmonogramy();
            this.infraFormExtender1 = new Infra.Formy.InfraFormExtender(this.components);
            this.label5 = new System.Windows.Forms.Label();
            this.rbOdbiorWnZak = new System.Windows.Forms.RadioButton();
            this.rbOdbiorWnPrac = new System.Windows.Forms.RadioButton();
            this.grpOdbiorWolnego = new System.Windows.Forms.GroupBox();
            this.cmbPrzelicznik = new Infra.Formy.InfraCombo();
            this.btnOdbierz = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.ideDataWolnego = new Infra.Formy.InfraDateEdit();
            this.label7 = new System.Windows.Forms.Label();
            this.wymCzasWolnego = new Infra.Formy.WymiarGodzinTextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.grpWskaznikiStanNaDzien = new System.Windows.Forms.GroupBox();
            this.wymGodzDoOdebrania = new Infra.Formy.WymiarGodzinTextBox();
            this.wymGodzNadlZaWolnePrzel15 = new Infra.Formy.WymiarGodzinTextBox();
            this.wymGodzNadlZaWolne = new Infra.Formy.WymiarGodzinTextBox();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.panel1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgCzEwid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bds)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ds)).BeginInit();
            this.grpOdbiorWolnego.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ideDataWolnego)).BeginInit();
            this.grpWskaznikiStanNaDzien.SuspendLayout();
            this.SuspendLayout();
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(7, 22);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(259, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "Ilość nierozliczonych godzin nadliczbowych za wolne:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(126, 48);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(140, 13);
            this.label3.TabIndex = 2;
            this.label3.Text = "w tym z przelicznikiem = 1,5:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(7, 74);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(173, 13);
            this.label4.TabIndex = 3;
            this.label4.Text = "Ilość godzin wolnych do odebrania:";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.groupBox2);
            this.panel1.Controls.Add(this.grpOdbiorWolnego);
            this.panel1.Controls.Add(this.grpWskaznikiStanNaDzien);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(8);
            this.panel1.Size = new System.Drawing.Size(678, 454);
            this.panel1.TabIndex = 4;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.dgCzEwid);
            this.groupBox2.Controls.Add(this.infraFormExtender1);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.rbOdbiorWnZak);
            this.groupBox2.Controls.Add(this.rbOdbiorWnPrac);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox2.Location = new System.Drawing.Point(8, 107);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(662, 280);
            this.groupBox2.TabIndex = 6;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Wykaz nierozliczonych godzin nadliczbowych";
            // 
            // dgCzEwid
            // 
            this.dgCzEwid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgCzEwid.AutoSearchDelay = 5D;
            this.dgCzEwid.ColumnInfo = resources.GetString("dgCzEwid.ColumnInfo");
            this.dgCzEwid.DataSource = this.bds;
            this.dgCzEwid.DomyslneZachowanieTabEnter = false;
            this.dgCzEwid.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.dgCzEwid.KeyActionEnter = C1.Win.C1FlexGrid.KeyActionEnum.None;
            this.dgCzEwid.Location = new System.Drawing.Point(10, 52);
            this.dgCzEwid.Name = "dgCzEwid";
            this.dgCzEwid.OriginalFilter = "";
            this.dgCzEwid.Rows.Count = 2;
            this.dgCzEwid.Rows.DefaultSize = 17;
            this.dgCzEwid.Rows.Fixed = 2;
            this.dgCzEwid.Size = new System.Drawing.Size(639, 212);
            this.dgCzEwid.StyleInfo = resources.GetString("dgCzEwid.StyleInfo");
            this.dgCzEwid.TabIndex = 10;
            // 
            // bds
            // 
            this.bds.DataMember = "KPCzPEwidOdbiorWolnego";
            this.bds.DataSource = this.ds;
            this.bds.Filter = "";
            this.bds.CurrentChanged += new System.EventHandler(this.bds_CurrentChanged);
            // 
            // ds
            // 
            this.ds.DataSetName = "DSHarmonogramy";
            this.ds.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // infraFormExtender1
            // 
            this.infraFormExtender1.Location = new System.Drawing.Point(22, 118);
            this.infraFormExtender1.Name = "infraFormExtender1";
            this.infraFormExtender1.Size = new System.Drawing.Size(446, 16);
            this.infraFormExtender1.SupressKeyEvents = false;
            this.infraFormExtender1.TabIndex = 9;
            this.infraFormExtender1.TabStop = false;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(7, 31);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(84, 13);
            this.label5.TabIndex = 2;
            this.label5.Text = "Metoda odbioru:";
            // 
            // rbOdbiorWnZak
            // 
            this.rbOdbiorWnZak.AutoSize = true;
            this.rbOdbiorWnZak.Location = new System.Drawing.Point(312, 29);
            this.rbOdbiorWnZak.Name = "rbOdbiorWnZak";
            this.rbOdbiorWnZak.Size = new System.Drawing.Size(124, 17);
            this.rbOdbiorWnZak.TabIndex = 1;
            this.rbOdbiorWnZak.Text = "Decyzja pracodawcy";
            this.rbOdbiorWnZak.UseVisualStyleBackColor = true;
            // 
            // rbOdbiorWnPrac
            // 
            this.rbOdbiorWnPrac.AutoSize = true;
            this.rbOdbiorWnPrac.Location = new System.Drawing.Point(129, 29);
            this.rbOdbiorWnPrac.Name = "rbOdbiorWnPrac";
            this.rbOdbiorWnPrac.Size = new System.Drawing.Size(158, 17);
            this.rbOdbiorWnPrac.TabIndex = 0;
            this.rbOdbiorWnPrac.Text = "Odbiór z wniosu pracownika";
            this.rbOdbiorWnPrac.UseVisualStyleBackColor = true;
            this.rbOdbiorWnPrac.CheckedChanged += new System.EventHandler(this.rbOdbiorWnPrac_CheckedChanged);
            // 
            // grpOdbiorWolnego
            // 
            this.grpOdbiorWolnego.Controls.Add(this.cmbPrzelicznik);
            this.grpOdbiorWolnego.Controls.Add(this.btnOdbierz);
            this.grpOdbiorWolnego.Controls.Add(this.label6);
            this.grpOdbiorWolnego.Controls.Add(this.ideDataWolnego);
            this.grpOdbiorWolnego.Controls.Add(this.label7);
            this.grpOdbiorWolnego.Controls.Add(this.wymCzasWolnego);
            this.grpOdbiorWolnego.Controls.Add(this.label8);
            this.grpOdbiorWolnego.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.grpOdbiorWolnego.Location = new System.Drawing.Point(8, 387);
            this.grpOdbiorWolnego.Name = "grpOdbiorWolnego";
            this.grpOdbiorWolnego.Size = new System.Drawing.Size(662, 59);
            this.grpOdbiorWolnego.TabIndex = 7;
            this.grpOdbiorWolnego.TabStop = false;
            this.grpOdbiorWolnego.Text = "Odbiór wolnego za dzień: {0}";
            // 
            // cmbPrzelicznik
            // 
            this.cmbPrzelicznik._NazwaPola = "Przelicznik";
            this.cmbPrzelicznik._PierwszaWartosc = 0;
            this.cmbPrzelicznik._Wymagane = true;
            this.cmbPrzelicznik.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPrzelicznik.FormattingEnabled = true;
            this.cmbPrzelicznik.Location = new System.Drawing.Point(323, 24);
            this.cmbPrzelicznik.Name = "cmbPrzelicznik";
            this.cmbPrzelicznik.NullText = null;
            this.cmbPrzelicznik.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
            this.cmbPrzelicznik.ReadOnlyForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbPrzelicznik.Size = new System.Drawing.Size(61, 21);
            this.cmbPrzelicznik.TabIndex = 3;
            this.cmbPrzelicznik._CustomValidation += new Infra.Formy.ValidateControl(this.cmbPrzelicznik__CustomValidation);
            this.cmbPrzelicznik.SelectedIndexChanged += new System.EventHandler(this.cmbPrzelicznik_SelectedIndexChanged);
            // 
            // btnOdbierz
            // 
            this.btnOdbierz.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOdbierz.Image = global::Infra.KP.Properties.Resources.button_OK;
            this.btnOdbierz.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnOdbierz.Location = new System.Drawing.Point(574, 22);
            this.btnOdbierz.Name = "btnOdbierz";
            this.btnOdbierz.Size = new System.Drawing.Size(75, 23);
            this.btnOdbierz.TabIndex = 6;
            this.btnOdbierz.Text = "&Odbierz";
            this.btnOdbierz.UseVisualStyleBackColor = true;
            this.btnOdbierz.Click += new System.EventHandler(this.btnOdbierz_Click);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(7, 27);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(76, 13);
            this.label6.TabIndex = 0;
            this.label6.Text = "Data wolnego:";
            // 
            // ideDataWolnego
            // 
            this.ideDataWolnego._NazwaPola = "Data wolnego";
            this.ideDataWolnego._WalidacjaDatWZakresieKalendarza = true;
            this.ideDataWolnego._Wymagane = true;
            this.ideDataWolnego.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage")));
            this.ideDataWolnego.ButtonImages.ModalImage = ((System.Drawing.Image)(resources.GetObject("resource.ModalImage")));
            this.ideDataWolnego.Calendar.UIStrings.Content = new string[] {
        "&Clear:&Wyczyść",
        "&Today:&Dziś"};
            this.ideDataWolnego.EmptyAsNull = true;
            this.ideDataWolnego.FormatType = C1.Win.C1Input.FormatTypeEnum.ShortDate;
            this.ideDataWolnego.Location = new System.Drawing.Point(95, 24);
            this.ideDataWolnego.Name = "ideDataWolnego";
            this.ideDataWolnego.Size = new System.Drawing.Size(128, 20);
            this.ideDataWolnego.TabIndex = 1;
            this.ideDataWolnego.Tag = null;
            this.ideDataWolnego._CustomValidation += new Infra.Formy.ValidateControl(this.ideDataWolnego__CustomValidation);
            this.ideDataWolnego.ValueChanged += new System.EventHandler(this.ideDataWolnego_ValueChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(405, 27);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(73, 13);
            this.label7.TabIndex = 4;
            this.label7.Text = "Czas (hh,mm):";
            // 
            // wymCzasWolnego
            // 
            this.wymCzasWolnego._NazwaPola = "Czas wolnego";
            this.wymCzasWolnego._PrzyciskWyczyscWidoczny = false;
            this.wymCzasWolnego.Location = new System.Drawing.Point(484, 24);
            this.wymCzasWolnego.Name = "wymCzasWolnego";
            this.wymCzasWolnego.Size = new System.Drawing.Size(61, 20);
            this.wymCzasWolnego.TabIndex = 5;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(257, 27);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(60, 13);
            this.label8.TabIndex = 2;
            this.label8.Text = "Przelicznik:";
            // 
            // grpWskaznikiStanNaDzien
            // 
            this.grpWskaznikiStanNaDzien.Controls.Add(this.wymGodzDoOdebrania);
            this.grpWskaznikiStanNaDzien.Controls.Add(this.wymGodzNadlZaWolnePrzel15);
            this.grpWskaznikiStanNaDzien.Controls.Add(this.wymGodzNadlZaWolne);
            this.grpWskaznikiStanNaDzien.Controls.Add(this.label2);
            this.grpWskaznikiStanNaDzien.Controls.Add(this.label4);
            this.grpWskaznikiStanNaDzien.Controls.Add(this.label3);
            this.grpWskaznikiStanNaDzien.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpWskaznikiStanNaDzien.Location = new System.Drawing.Point(8, 8);
            this.grpWskaznikiStanNaDzien.Name = "grpWskaznikiStanNaDzien";
            this.grpWskaznikiStanNaDzien.Size = new System.Drawing.Size(662, 99);
            this.grpWskaznikiStanNaDzien.TabIndex = 5;
            this.grpWskaznikiStanNaDzien.TabStop = false;
            this.grpWskaznikiStanNaDzien.Text = "Wskaźniki - stan na dzień: {0}";
            // 
            // wymGodzDoOdebrania
            // 
            this.wymGodzDoOdebrania._NazwaPola = null;
            this.wymGodzDoOdebrania._PrzyciskWyczyscWidoczny = false;
            this.wymGodzDoOdebrania._WalidacjaMaxWymiarCzasu = false;
            this.wymGodzDoOdebrania.Location = new System.Drawing.Point(312, 71);
            this.wymGodzDoOdebrania.Name = "wymGodzDoOdebrania";
            this.wymGodzDoOdebrania.ReadOnly = true;
            this.wymGodzDoOdebrania.Size = new System.Drawing.Size(72, 20);
            this.wymGodzDoOdebrania.TabIndex = 9;
            this.wymGodzDoOdebrania.TabStop = false;
            // 
            // wymGodzNadlZaWolnePrzel15
            // 
            this.wymGodzNadlZaWolnePrzel15._NazwaPola = null;
            this.wymGodzNadlZaWolnePrzel15._PrzyciskWyczyscWidoczny = false;
            this.wymGodzNadlZaWolnePrzel15._WalidacjaMaxWymiarCzasu = false;
            this.wymGodzNadlZaWolnePrzel15.Location = new System.Drawing.Point(312, 45);
            this.wymGodzNadlZaWolnePrzel15.Name = "wymGodzNadlZaWolnePrzel15";
            this.wymGodzNadlZaWolnePrzel15.ReadOnly = true;
            this.wymGodzNadlZaWolnePrzel15.Size = new System.Drawing.Size(72, 20);
            this.wymGodzNadlZaWolnePrzel15.TabIndex = 8;
            this.wymGodzNadlZaWolnePrzel15.TabStop = false;
            // 
            // wymGodzNadlZaWolne
            // 
            this.wymGodzNadlZaWolne._NazwaPola = null;
            this.wymGodzNadlZaWolne._PrzyciskWyczyscWidoczny = false;
            this.wymGodzNadlZaWolne._WalidacjaMaxWymiarCzasu = false;
            this.wymGodzNadlZaWolne.Location = new System.Drawing.Point(312, 19);
            this.wymGodzNadlZaWolne.Name = "wymGodzNadlZaWolne";
            this.wymGodzNadlZaWolne.ReadOnly = true;
            this.wymGodzNadlZaWolne.Size = new System.Drawing.Size(72, 20);
            this.wymGodzNadlZaWolne.TabIndex = 7;
            this.wymGodzNadlZaWolne.TabStop = false;
            // 
            // radioButton1
            // 
            this.radioButton1.AutoSize = true;
            this.radioButton1.Location = new System.Drawing.Point(129, 29);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new System.Drawing.Size(158, 17);
            this.radioButton1.TabIndex = 0;
            this.radioButton1.TabStop = true;
            this.radioButton1.Text = "Odbiór z wniosu pracownika";
            this.radioButton1.UseVisualStyleBackColor = true;
            // 
            // FrmOdbiorWolnego
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(678, 454);
            this.Controls.Add(this.panel1);
            this.Name = "FrmOdbiorWolnego";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Odbiór wolnego za godziny nadliczbowe";
            this.Load += new System.EventHandler(this.FrmOdbiorWolnego_Load);
            this.panel1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgCzEwid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bds)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ds)).EndInit();
            this.grpOdbiorWolnego.ResumeLayout(false);
            this.grpOdbiorWolnego.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ideDataWolnego)).EndInit();
            this.grpWskaznikiStanNaDzien.ResumeLayout(false);
            this.grpWskaznikiStanNaDzien.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.GroupBox grpWskaznikiStanNaDzien;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label8;
        private Infra.Formy.WymiarGodzinTextBox wymCzasWolnego;
        private System.Windows.Forms.Label label7;
        private Infra.Formy.InfraDateEdit ideDataWolnego;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.RadioButton rbOdbiorWnZak;
        private System.Windows.Forms.RadioButton rbOdbiorWnPrac;
        private Infra.Formy.InfraFormExtender infraFormExtender1;
        private Infra.KP.Kadry.KPEKP.Model.DSHarmonogramy ds;
        private System.Windows.Forms.BindingSource bds;
        private Infra.Formy.InfraFlexGrid dgCzEwid;
        private System.Windows.Forms.Button btnOdbierz;
        private System.Windows.Forms.GroupBox grpOdbiorWolnego;
        private Infra.Formy.WymiarGodzinTextBox wymGodzDoOdebrania;
        private Infra.Formy.WymiarGodzinTextBox wymGodzNadlZaWolnePrzel15;
        private Infra.Formy.WymiarGodzinTextBox wymGodzNadlZaWolne;
        private System.Windows.Forms.RadioButton radioButton1;
        private Infra.Formy.InfraCombo cmbPrzelicznik;
    }
}
