namespace Infra.KP.Kadry.KPZATR_XSlowSO
{
    partial class FrmKPZATR_XSlowSO_Edycja
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmKPZATR_XSlowSO_Edycja));
            this.panel3 = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lblOpis = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.pskSymbolGrupy = new Infra.Formy.ProstySlownikKontrolka();
            this.lblSegment = new System.Windows.Forms.Label();
            this.dtpDataZmiany = new Infra.Formy.InfraDateEdit();
            this.label2 = new System.Windows.Forms.Label();
            this.lblStanowisko = new System.Windows.Forms.Label();
            this.tbStanowisko = new System.Windows.Forms.TextBox();
            this.lblKomorka = new System.Windows.Forms.Label();
            this.tbKomorka = new System.Windows.Forms.TextBox();
            this.lblZaklad = new System.Windows.Forms.Label();
            this.tbZaklad = new System.Windows.Forms.TextBox();
            this.labelStanowisko = new System.Windows.Forms.Label();
            this.labelKomorka = new System.Windows.Forms.Label();
            this.labelZaklad = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnAnuluj = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.infraFormExtender1 = new Infra.Formy.InfraFormExtender(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.txtNrEwid = new System.Windows.Forms.TextBox();
            this.txtNazIm = new System.Windows.Forms.TextBox();
            this.ucWarunkiUmowyPanel = new Infra.KP.Komponent.UCWarunkiUmowyPanel();
            this.panel3.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtpDataZmiany)).BeginInit();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.groupBox1);
            this.panel3.Controls.Add(this.lblStanowisko);
            this.panel3.Controls.Add(this.tbStanowisko);
            this.panel3.Controls.Add(this.lblKomorka);
            this.panel3.Controls.Add(this.tbKomorka);
            this.panel3.Controls.Add(this.lblZaklad);
            this.panel3.Controls.Add(this.tbZaklad);
            this.panel3.Controls.Add(this.labelStanowisko);
            this.panel3.Controls.Add(this.labelKomorka);
            this.panel3.Controls.Add(this.labelZaklad);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(0, 62);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(759, 240);
            this.panel3.TabIndex = 8;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lblOpis);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.pskSymbolGrupy);
            this.groupBox1.Controls.Add(this.lblSegment);
            this.groupBox1.Controls.Add(this.dtpDataZmiany);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.groupBox1.Location = new System.Drawing.Point(0, 98);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(759, 142);
            this.groupBox1.TabIndex = 22;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Kwalifikacja do grupy zatrudnienia:";
            // 
            // lblOpis
            // 
            this.lblOpis.AutoSize = true;
            this.lblOpis.Location = new System.Drawing.Point(154, 112);
            this.lblOpis.Name = "lblOpis";
            this.lblOpis.Size = new System.Drawing.Size(0, 13);
            this.lblOpis.TabIndex = 21;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(58, 96);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(70, 13);
            this.label3.TabIndex = 20;
            this.label3.Text = "Symbol grupy";
            // 
            // pskSymbolGrupy
            // 
            this.pskSymbolGrupy._MaskaInfra = false;
            this.pskSymbolGrupy._NazwaPola = "Symbol grupy";
            this.pskSymbolGrupy.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.pskSymbolGrupy.CzlonPo = "";
            this.pskSymbolGrupy.CzlonPrzed = "";
            this.pskSymbolGrupy.EditMask = null;
            this.pskSymbolGrupy.EditorBackColor = System.Drawing.SystemColors.Window;
            this.pskSymbolGrupy.KlasaDziedzinowa = "Infra.GarmeTor.XSlowSO";
            this.pskSymbolGrupy.Location = new System.Drawing.Point(157, 89);
            this.pskSymbolGrupy.MaxLength = 7;
            this.pskSymbolGrupy.Name = "pskSymbolGrupy";
            this.pskSymbolGrupy.NullText = null;
            this.pskSymbolGrupy.PlikDLL = "GarmeTor.dll";
            this.pskSymbolGrupy.Size = new System.Drawing.Size(515, 20);
            this.pskSymbolGrupy.StosunekDlugosci = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.pskSymbolGrupy.StronaBledow = Infra.Formy.StronaWyswietlania.Prawa;
            this.pskSymbolGrupy.StronaOpisu = Infra.Formy.StronaWyswietlania.Prawa;
            this.pskSymbolGrupy.TabIndex = 19;
            this.pskSymbolGrupy.Wartosc = null;
            this.pskSymbolGrupy.OnSzukajClick += new Infra.Formy.Szukaj(this.pskSymbolGrupy_OnSzukajClick);
            this.pskSymbolGrupy.OnTextChange += new Infra.Formy.TextChange(this.pskSymbolGrupy_OnTextChange);
            // 
            // lblSegment
            // 
            this.lblSegment.AutoSize = true;
            this.lblSegment.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblSegment.Location = new System.Drawing.Point(9, 27);
            this.lblSegment.Name = "lblSegment";
            this.lblSegment.Size = new System.Drawing.Size(137, 13);
            this.lblSegment.TabIndex = 18;
            this.lblSegment.Text = "Segment zatrudnienia: ";
            // 
            // dtpDataZmiany
            // 
            this.dtpDataZmiany._NazwaPola = "";
            this.dtpDataZmiany._Wymagane = true;
            this.dtpDataZmiany.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage")));
            this.dtpDataZmiany.ButtonImages.ModalImage = ((System.Drawing.Image)(resources.GetObject("resource.ModalImage")));
            this.dtpDataZmiany.Calendar.UIStrings.Content = new string[] {
            "&Clear:&Wyczyść",
            "&Today:&Dziś"};
            this.dtpDataZmiany.EmptyAsNull = true;
            this.dtpDataZmiany.FormatType = C1.Win.C1Input.FormatTypeEnum.ShortDate;
            this.dtpDataZmiany.Location = new System.Drawing.Point(157, 54);
            this.dtpDataZmiany.Name = "dtpDataZmiany";
            this.dtpDataZmiany.Size = new System.Drawing.Size(178, 20);
            this.dtpDataZmiany.TabIndex = 17;
            this.dtpDataZmiany.Tag = null;
            this.dtpDataZmiany._CustomValidation += new Infra.Formy.ValidateControl(this.dtpDataZmiany__CustomValidation);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(58, 57);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 13);
            this.label2.TabIndex = 16;
            this.label2.Text = "Data zmiany";
            // 
            // lblStanowisko
            // 
            this.lblStanowisko.AutoSize = true;
            this.lblStanowisko.Location = new System.Drawing.Point(358, 68);
            this.lblStanowisko.Name = "lblStanowisko";
            this.lblStanowisko.Size = new System.Drawing.Size(0, 13);
            this.lblStanowisko.TabIndex = 21;
            // 
            // tbStanowisko
            // 
            this.tbStanowisko.Enabled = false;
            this.tbStanowisko.Location = new System.Drawing.Point(157, 62);
            this.tbStanowisko.Name = "tbStanowisko";
            this.tbStanowisko.Size = new System.Drawing.Size(178, 20);
            this.tbStanowisko.TabIndex = 20;
            // 
            // lblKomorka
            // 
            this.lblKomorka.AutoSize = true;
            this.lblKomorka.Location = new System.Drawing.Point(358, 46);
            this.lblKomorka.Name = "lblKomorka";
            this.lblKomorka.Size = new System.Drawing.Size(0, 13);
            this.lblKomorka.TabIndex = 19;
            // 
            // tbKomorka
            // 
            this.tbKomorka.Enabled = false;
            this.tbKomorka.Location = new System.Drawing.Point(157, 40);
            this.tbKomorka.Name = "tbKomorka";
            this.tbKomorka.Size = new System.Drawing.Size(178, 20);
            this.tbKomorka.TabIndex = 18;
            // 
            // lblZaklad
            // 
            this.lblZaklad.AutoSize = true;
            this.lblZaklad.Location = new System.Drawing.Point(358, 24);
            this.lblZaklad.Name = "lblZaklad";
            this.lblZaklad.Size = new System.Drawing.Size(0, 13);
            this.lblZaklad.TabIndex = 17;
            // 
            // tbZaklad
            // 
            this.tbZaklad.Enabled = false;
            this.tbZaklad.Location = new System.Drawing.Point(157, 18);
            this.tbZaklad.Name = "tbZaklad";
            this.tbZaklad.Size = new System.Drawing.Size(178, 20);
            this.tbZaklad.TabIndex = 16;
            // 
            // labelStanowisko
            // 
            this.labelStanowisko.AutoSize = true;
            this.labelStanowisko.Location = new System.Drawing.Point(40, 65);
            this.labelStanowisko.Name = "labelStanowisko";
            this.labelStanowisko.Size = new System.Drawing.Size(109, 13);
            this.labelStanowisko.TabIndex = 12;
            this.labelStanowisko.Text = "stanowisko służbowe";
            // 
            // labelKomorka
            // 
            this.labelKomorka.AutoSize = true;
            this.labelKomorka.Location = new System.Drawing.Point(40, 43);
            this.labelKomorka.Name = "labelKomorka";
            this.labelKomorka.Size = new System.Drawing.Size(116, 13);
            this.labelKomorka.TabIndex = 10;
            this.labelKomorka.Text = "komórka organizacyjna";
            // 
            // labelZaklad
            // 
            this.labelZaklad.AutoSize = true;
            this.labelZaklad.Location = new System.Drawing.Point(40, 21);
            this.labelZaklad.Name = "labelZaklad";
            this.labelZaklad.Size = new System.Drawing.Size(40, 13);
            this.labelZaklad.TabIndex = 8;
            this.labelZaklad.Text = "zakład";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.btnAnuluj);
            this.panel2.Controls.Add(this.btnOK);
            this.panel2.Controls.Add(this.infraFormExtender1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 302);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(759, 36);
            this.panel2.TabIndex = 6;
            // 
            // btnAnuluj
            // 
            this.btnAnuluj.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnAnuluj.Image = global::Infra.KP.Properties.Resources.button_Anuluj;
            this.btnAnuluj.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnAnuluj.Location = new System.Drawing.Point(678, 7);
            this.btnAnuluj.Name = "btnAnuluj";
            this.btnAnuluj.Size = new System.Drawing.Size(75, 23);
            this.btnAnuluj.TabIndex = 2;
            this.btnAnuluj.Text = "&Anuluj";
            this.btnAnuluj.UseVisualStyleBackColor = true;
            this.btnAnuluj.Click += new System.EventHandler(this.btnAnuluj_Click);
            // 
            // btnOK
            // 
            this.btnOK.Image = global::Infra.KP.Properties.Resources.button_OK;
            this.btnOK.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnOK.Location = new System.Drawing.Point(597, 7);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "&OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // infraFormExtender1
            // 
            this.infraFormExtender1.Location = new System.Drawing.Point(57, 13);
            this.infraFormExtender1.Name = "infraFormExtender1";
            this.infraFormExtender1.Size = new System.Drawing.Size(446, 16);
            this.infraFormExtender1.SupressKeyEvents = false;
            this.infraFormExtender1.TabIndex = 0;
            this.infraFormExtender1.TabStop = false;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.txtNrEwid);
            this.panel1.Controls.Add(this.txtNazIm);
            this.panel1.Controls.Add(this.ucWarunkiUmowyPanel);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(759, 62);
            this.panel1.TabIndex = 5;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(586, 6);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(46, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Nr ewid.";
            // 
            // txtNrEwid
            // 
            this.txtNrEwid.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtNrEwid.Location = new System.Drawing.Point(638, 3);
            this.txtNrEwid.Name = "txtNrEwid";
            this.txtNrEwid.ReadOnly = true;
            this.txtNrEwid.Size = new System.Drawing.Size(110, 20);
            this.txtNrEwid.TabIndex = 2;
            this.txtNrEwid.TabStop = false;
            // 
            // txtNazIm
            // 
            this.txtNazIm.Location = new System.Drawing.Point(12, 3);
            this.txtNazIm.Name = "txtNazIm";
            this.txtNazIm.ReadOnly = true;
            this.txtNazIm.Size = new System.Drawing.Size(568, 20);
            this.txtNazIm.TabIndex = 0;
            this.txtNazIm.TabStop = false;
            // 
            // ucWarunkiUmowyPanel
            // 
            this.ucWarunkiUmowyPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ucWarunkiUmowyPanel.HelpButtonWidoczny = false;
            this.ucWarunkiUmowyPanel.Location = new System.Drawing.Point(12, 29);
            this.ucWarunkiUmowyPanel.Margin = new System.Windows.Forms.Padding(4);
            this.ucWarunkiUmowyPanel.Name = "ucWarunkiUmowyPanel";
            this.ucWarunkiUmowyPanel.Size = new System.Drawing.Size(736, 26);
            this.ucWarunkiUmowyPanel.TabIndex = 3;
            this.ucWarunkiUmowyPanel.Uprawnienia = null;
            this.ucWarunkiUmowyPanel.WybranaOsoba = null;
            this.ucWarunkiUmowyPanel.WybranaUmowa = null;
            this.ucWarunkiUmowyPanel.WybranaUmowaId = null;
            // 
            // FrmKPZATR_XSlowSO_Edycja
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnAnuluj;
            this.ClientSize = new System.Drawing.Size(759, 338);
            this.ControlBox = false;
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Name = "FrmKPZATR_XSlowSO_Edycja";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Przydział osób do segmentów - edycja";
            this.Load += new System.EventHandler(this.FrmKPZATR_XSlowSO_Edycja_Load);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtpDataZmiany)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label labelStanowisko;
        private System.Windows.Forms.Label labelKomorka;
        private System.Windows.Forms.Label labelZaklad;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button btnAnuluj;
        private System.Windows.Forms.Button btnOK;
        private Infra.Formy.InfraFormExtender infraFormExtender1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtNrEwid;
        private System.Windows.Forms.TextBox txtNazIm;
        private Infra.KP.Komponent.UCWarunkiUmowyPanel ucWarunkiUmowyPanel;
        private System.Windows.Forms.Label lblZaklad;
        private System.Windows.Forms.TextBox tbZaklad;
        private System.Windows.Forms.Label lblStanowisko;
        private System.Windows.Forms.TextBox tbStanowisko;
        private System.Windows.Forms.Label lblKomorka;
        private System.Windows.Forms.TextBox tbKomorka;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label lblSegment;
        private Infra.Formy.InfraDateEdit dtpDataZmiany;
        private System.Windows.Forms.Label label2;
        private Infra.Formy.ProstySlownikKontrolka pskSymbolGrupy;
        private System.Windows.Forms.Label lblOpis;
        private System.Windows.Forms.Label label3;
    }
}
