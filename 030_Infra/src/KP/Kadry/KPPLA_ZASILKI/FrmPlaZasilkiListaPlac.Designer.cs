namespace Infra.KP.Kadry.KPPLA_ZASILKI
{
    partial class FrmPlaZasilkiListaPlac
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPlaZasilkiListaPlac));
            this.panel1 = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.ideRokMiesiacListyZasilku = new Infra.Formy.InfraDateEdit();
            this.ideRokMiesiacListyAbsencji = new Infra.Formy.InfraDateEdit();
            this.pskListaPlacDlaZasilku = new Infra.Formy.ProstySlownikKontrolka();
            this.pskListaPlacAbs = new Infra.Formy.ProstySlownikKontrolka();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnAnuluj = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.infraFormExtender1 = new Infra.Formy.InfraFormExtender(this.components);
            this.walForma = new Infra.Formy.WalidacjaFormy(this.components);
            this.panel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ideRokMiesiacListyZasilku)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ideRokMiesiacListyAbsencji)).BeginInit();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.groupBox1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(8);
            this.panel1.Size = new System.Drawing.Size(541, 112);
            this.panel1.TabIndex = 0;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.ideRokMiesiacListyZasilku);
            this.groupBox1.Controls.Add(this.ideRokMiesiacListyAbsencji);
            this.groupBox1.Controls.Add(this.pskListaPlacDlaZasilku);
            this.groupBox1.Controls.Add(this.pskListaPlacAbs);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(8, 8);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(525, 96);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Parametry przekazania";
            // 
            // ideRokMiesiacListyZasilku
            // 
            this.ideRokMiesiacListyZasilku._NazwaPola = "Rok / miesiąc listy zasiłku";
            this.ideRokMiesiacListyZasilku._WalidacjaDatWZakresieKalendarza = true;
            this.ideRokMiesiacListyZasilku._Wymagane = false;
            this.ideRokMiesiacListyZasilku.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage")));
            this.ideRokMiesiacListyZasilku.ButtonImages.ModalImage = ((System.Drawing.Image)(resources.GetObject("resource.ModalImage")));
            this.ideRokMiesiacListyZasilku.Calendar.UIStrings.Content = new string[] {
        "&Clear:&Wyczyść",
        "&Today:&Dziś"};
            this.ideRokMiesiacListyZasilku.CustomFormat = "yyyy\\/MM";
            this.ideRokMiesiacListyZasilku.EmptyAsNull = true;
            this.ideRokMiesiacListyZasilku.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.ideRokMiesiacListyZasilku.Location = new System.Drawing.Point(138, 53);
            this.ideRokMiesiacListyZasilku.Name = "ideRokMiesiacListyZasilku";
            this.ideRokMiesiacListyZasilku.Size = new System.Drawing.Size(111, 20);
            this.ideRokMiesiacListyZasilku.TabIndex = 4;
            this.ideRokMiesiacListyZasilku.Tag = null;
            this.ideRokMiesiacListyZasilku._CustomValidation += new Infra.Formy.ValidateControl(this.ideRokMiesiacListyZasilku__CustomValidation);
            this.ideRokMiesiacListyZasilku.TextChanged += new System.EventHandler(this.ideRokMiesiacListyZasilku_TextChanged);
            // 
            // ideRokMiesiacListyAbsencji
            // 
            this.ideRokMiesiacListyAbsencji._NazwaPola = "Rok / miesiąc listy absencji";
            this.ideRokMiesiacListyAbsencji._WalidacjaDatWZakresieKalendarza = true;
            this.ideRokMiesiacListyAbsencji._Wymagane = false;
            this.ideRokMiesiacListyAbsencji.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage1")));
            this.ideRokMiesiacListyAbsencji.ButtonImages.ModalImage = ((System.Drawing.Image)(resources.GetObject("resource.ModalImage1")));
            this.ideRokMiesiacListyAbsencji.Calendar.UIStrings.Content = new string[] {
        "&Clear:&Wyczyść",
        "&Today:&Dziś"};
            this.ideRokMiesiacListyAbsencji.CustomFormat = "yyyy\\/MM";
            this.ideRokMiesiacListyAbsencji.EmptyAsNull = true;
            this.ideRokMiesiacListyAbsencji.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.ideRokMiesiacListyAbsencji.Location = new System.Drawing.Point(138, 24);
            this.ideRokMiesiacListyAbsencji.Name = "ideRokMiesiacListyAbsencji";
            this.ideRokMiesiacListyAbsencji.Size = new System.Drawing.Size(111, 20);
            this.ideRokMiesiacListyAbsencji.TabIndex = 1;
            this.ideRokMiesiacListyAbsencji.Tag = null;
            this.ideRokMiesiacListyAbsencji._CustomValidation += new Infra.Formy.ValidateControl(this.ideRokMiesiacListyAbsencji__CustomValidation);
            this.ideRokMiesiacListyAbsencji.TextChanged += new System.EventHandler(this.ideRokMiesiacListyAbsencji_TextChanged);
            // 
            // pskListaPlacDlaZasilku
            // 
            this.pskListaPlacDlaZasilku._MaskaInfra = false;
            this.pskListaPlacDlaZasilku._NazwaPola = "Lista płac dla zasiłku";
            this.pskListaPlacDlaZasilku.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pskListaPlacDlaZasilku.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.pskListaPlacDlaZasilku.CzlonPo = "";
            this.pskListaPlacDlaZasilku.CzlonPrzed = "";
            this.pskListaPlacDlaZasilku.EditMask = null;
            this.pskListaPlacDlaZasilku.KlasaDziedzinowa = "Infra.KP.Dziedzinowa.KPWyplatyRejestr";
            this.pskListaPlacDlaZasilku.Location = new System.Drawing.Point(276, 53);
            this.pskListaPlacDlaZasilku.MaskInfo.SaveLiterals = false;
            this.pskListaPlacDlaZasilku.MaxLength = 32767;
            this.pskListaPlacDlaZasilku.Name = "pskListaPlacDlaZasilku";
            this.pskListaPlacDlaZasilku.NullText = null;
            this.pskListaPlacDlaZasilku.PlikDLL = "kpnet.dll";
            this.pskListaPlacDlaZasilku.Size = new System.Drawing.Size(237, 20);
            this.pskListaPlacDlaZasilku.StosunekDlugosci = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.pskListaPlacDlaZasilku.StronaBledow = Infra.Formy.StronaWyswietlania.Prawa;
            this.pskListaPlacDlaZasilku.StronaOpisu = Infra.Formy.StronaWyswietlania.Prawa;
            this.pskListaPlacDlaZasilku.TabIndex = 5;
            this.pskListaPlacDlaZasilku.Wartosc = null;
            this.pskListaPlacDlaZasilku.Wymagane = false;
            this.pskListaPlacDlaZasilku.OnSzukajClick += new Infra.Formy.Szukaj(this.pskListaPlacDlaZasilku_OnSzukajClick);
            this.pskListaPlacDlaZasilku._CustomValidation += new Infra.Formy.ValidateControl(this.pskListaPlacDlaZasilku__CustomValidation);
            // 
            // pskListaPlacAbs
            // 
            this.pskListaPlacAbs._MaskaInfra = false;
            this.pskListaPlacAbs._NazwaPola = "Lista płac dla absencji";
            this.pskListaPlacAbs.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pskListaPlacAbs.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.pskListaPlacAbs.CzlonPo = "";
            this.pskListaPlacAbs.CzlonPrzed = "";
            this.pskListaPlacAbs.EditMask = null;
            this.pskListaPlacAbs.KlasaDziedzinowa = "Infra.KP.Dziedzinowa.KPWyplatyRejestr";
            this.pskListaPlacAbs.Location = new System.Drawing.Point(276, 24);
            this.pskListaPlacAbs.MaskInfo.SaveLiterals = false;
            this.pskListaPlacAbs.MaxLength = 32767;
            this.pskListaPlacAbs.Name = "pskListaPlacAbs";
            this.pskListaPlacAbs.NullText = null;
            this.pskListaPlacAbs.PlikDLL = "kpnet.dll";
            this.pskListaPlacAbs.Size = new System.Drawing.Size(237, 20);
            this.pskListaPlacAbs.StosunekDlugosci = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.pskListaPlacAbs.StronaBledow = Infra.Formy.StronaWyswietlania.Prawa;
            this.pskListaPlacAbs.StronaOpisu = Infra.Formy.StronaWyswietlania.Prawa;
            this.pskListaPlacAbs.TabIndex = 2;
            this.pskListaPlacAbs.Wartosc = null;
            this.pskListaPlacAbs.Wymagane = false;
            this.pskListaPlacAbs.OnSzukajClick += new Infra.Formy.Szukaj(this.pskListaPlacAbs_OnSzukajClick);
            this.pskListaPlacAbs._CustomValidation += new Infra.Formy.ValidateControl(this.pskListaPlacAbs__CustomValidation);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(14, 56);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(111, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "Lista płac dla zasiłku:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(14, 27);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(116, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Lista płac dla absencji:";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.btnAnuluj);
            this.panel2.Controls.Add(this.btnOK);
            this.panel2.Controls.Add(this.infraFormExtender1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 112);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(541, 33);
            this.panel2.TabIndex = 1;
            // 
            // btnAnuluj
            // 
            this.btnAnuluj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAnuluj.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnAnuluj.Image = global::Infra.KP.Properties.Resources.button_Anuluj;
            this.btnAnuluj.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnAnuluj.Location = new System.Drawing.Point(459, 4);
            this.btnAnuluj.Name = "btnAnuluj";
            this.btnAnuluj.Size = new System.Drawing.Size(75, 23);
            this.btnAnuluj.TabIndex = 1;
            this.btnAnuluj.Text = "&Anuluj";
            this.btnAnuluj.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Image = global::Infra.KP.Properties.Resources.button_OK;
            this.btnOK.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnOK.Location = new System.Drawing.Point(378, 4);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "&OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // infraFormExtender1
            // 
            this.infraFormExtender1.Location = new System.Drawing.Point(14, 11);
            this.infraFormExtender1.Name = "infraFormExtender1";
            this.infraFormExtender1.Size = new System.Drawing.Size(446, 16);
            this.infraFormExtender1.SupressKeyEvents = false;
            this.infraFormExtender1.TabIndex = 2;
            this.infraFormExtender1.TabStop = false;
            // 
            // walForma
            // 
            this.walForma.Forma = this;
            this.walForma._CustomValidation += new Infra.Formy.ValidateControl(this.walForma__CustomValidation);
            // 
            // FrmPlaZasilkiListaPlac
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnAnuluj;
            this.ClientSize = new System.Drawing.Size(541, 145);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmPlaZasilkiListaPlac";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Przekazanie zasiłku do listy płac";
            this.Load += new System.EventHandler(this.FrmPlaZasilkiListaPlac_Load);
            this.panel1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ideRokMiesiacListyZasilku)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ideRokMiesiacListyAbsencji)).EndInit();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button btnAnuluj;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private Infra.Formy.ProstySlownikKontrolka pskListaPlacAbs;
        private Infra.Formy.ProstySlownikKontrolka pskListaPlacDlaZasilku;
        private Infra.Formy.InfraFormExtender infraFormExtender1;
        private Infra.Formy.WalidacjaFormy walForma;
        private Infra.Formy.InfraDateEdit ideRokMiesiacListyZasilku;
        private Infra.Formy.InfraDateEdit ideRokMiesiacListyAbsencji;
    }
}
