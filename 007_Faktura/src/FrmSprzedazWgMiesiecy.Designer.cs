namespace Faktura
{
    partial class FrmSprzedazWgMiesiecy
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSprzedazWgMiesiecy));
            this.label8 = new System.Windows.Forms.Label();
            this.nbxMiesiacDo = new Infra.Formy.NumBox();
            this.nbxMiesiacOd = new Infra.Formy.NumBox();
            this.label10 = new System.Windows.Forms.Label();
            this.nbxRokOd = new Infra.Formy.NumBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btnAnuluj = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.ifeExtender = new Infra.Formy.InfraFormExtender(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.cbbRejestrOd = new Infra.Formy.InfraCombo();
            this.bdsRejOd = new System.Windows.Forms.BindingSource(this.components);
            this.dsRejFakt = new Faktura.DSRejFakt();
            this.label3 = new System.Windows.Forms.Label();
            this.cbbRejestrDo = new Infra.Formy.InfraCombo();
            this.bdsRejDo = new System.Windows.Forms.BindingSource(this.components);
            this.cbxDrukKorekt = new System.Windows.Forms.CheckBox();
            this.cbxTylkoZbiorowka = new System.Windows.Forms.CheckBox();
            this.cbxDrukFaktur = new System.Windows.Forms.CheckBox();
            this.rbnExcel = new System.Windows.Forms.RadioButton();
            this.rbnWydruk = new System.Windows.Forms.RadioButton();
            this.repTabelaNazw = new C1.Win.C1Report.C1Report();
            this.repDetale = new C1.Win.C1Report.C1Report();
            this.repRaportWyboru = new C1.Win.C1Report.C1Report();
            this.repTabelaNumerow = new C1.Win.C1Report.C1Report();
            this.dsAnalizy = new Faktura.DSAnalizy();
            this.bds = new System.Windows.Forms.BindingSource(this.components);
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bdsRejOd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsRejFakt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsRejDo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repTabelaNazw)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repDetale)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repRaportWyboru)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repTabelaNumerow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsAnalizy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bds)).BeginInit();
            this.SuspendLayout();
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(282, 9);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(45, 13);
            this.label8.TabIndex = 112;
            this.label8.Text = "do m-ca";
            // 
            // nbxMiesiacDo
            // 
            this.nbxMiesiacDo.Location = new System.Drawing.Point(333, 6);
            this.nbxMiesiacDo.Max = new decimal(new int[] { 12, 0, 0, 0 });
            this.nbxMiesiacDo.Min = new decimal(new int[] { 1, 0, 0, 0 });
            this.nbxMiesiacDo.Name = "nbxMiesiacDo";
            this.nbxMiesiacDo.Picture = "##";
            this.nbxMiesiacDo.Size = new System.Drawing.Size(25, 20);
            this.nbxMiesiacDo.TabIndex = 2;
            this.nbxMiesiacDo.Text = "1";
            this.nbxMiesiacDo.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nbxMiesiacDo.Wartosc = new decimal(new int[] { 1, 0, 0, 0 });
            this.nbxMiesiacDo.WykrzyknikZLewej = true;
            // 
            // nbxMiesiacOd
            // 
            this.nbxMiesiacOd.Location = new System.Drawing.Point(251, 6);
            this.nbxMiesiacOd.Max = new decimal(new int[] { 12, 0, 0, 0 });
            this.nbxMiesiacOd.Min = new decimal(new int[] { 1, 0, 0, 0 });
            this.nbxMiesiacOd.Name = "nbxMiesiacOd";
            this.nbxMiesiacOd.Picture = "##";
            this.nbxMiesiacOd.Size = new System.Drawing.Size(25, 20);
            this.nbxMiesiacOd.TabIndex = 1;
            this.nbxMiesiacOd.Text = "1";
            this.nbxMiesiacOd.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nbxMiesiacOd.Wartosc = new decimal(new int[] { 1, 0, 0, 0 });
            this.nbxMiesiacOd.WykrzyknikZLewej = true;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(12, 9);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(233, 13);
            this.label10.TabIndex = 110;
            this.label10.Text = "Faktury dotyczące sprzedaży w okresie od m-ca";
            // 
            // nbxRokOd
            // 
            this.nbxRokOd.Location = new System.Drawing.Point(416, 6);
            this.nbxRokOd.Max = new decimal(new int[] { 2200, 0, 0, 0 });
            this.nbxRokOd.Min = new decimal(new int[] { 2000, 0, 0, 0 });
            this.nbxRokOd.Name = "nbxRokOd";
            this.nbxRokOd.Picture = "####";
            this.nbxRokOd.Size = new System.Drawing.Size(40, 20);
            this.nbxRokOd.TabIndex = 3;
            this.nbxRokOd.Text = "2000";
            this.nbxRokOd.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nbxRokOd.Wartosc = new decimal(new int[] { 2000, 0, 0, 0 });
            this.nbxRokOd.WykrzyknikZLewej = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(371, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(39, 13);
            this.label1.TabIndex = 113;
            this.label1.Text = "w roku";
            // 
            // btnAnuluj
            // 
            this.btnAnuluj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAnuluj.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnAnuluj.Image = global::Faktura.Properties.Resources.button_Anuluj;
            this.btnAnuluj.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnAnuluj.Location = new System.Drawing.Point(372, 10);
            this.btnAnuluj.Name = "btnAnuluj";
            this.btnAnuluj.Size = new System.Drawing.Size(88, 23);
            this.btnAnuluj.TabIndex = 13;
            this.btnAnuluj.Text = "&Powrót";
            this.btnAnuluj.UseVisualStyleBackColor = true;
            this.btnAnuluj.Click += new System.EventHandler(this.btnAnuluj_Click);
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Image = global::Faktura.Properties.Resources.button_OK;
            this.btnOk.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnOk.Location = new System.Drawing.Point(272, 10);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(94, 23);
            this.btnOk.TabIndex = 12;
            this.btnOk.Text = "&OK";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // ifeExtender
            // 
            this.ifeExtender.Location = new System.Drawing.Point(31, 15);
            this.ifeExtender.Name = "ifeExtender";
            this.ifeExtender.Size = new System.Drawing.Size(274, 18);
            this.ifeExtender.SupressKeyEvents = false;
            this.ifeExtender.TabIndex = 11;
            this.ifeExtender.TabStop = false;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(245)))), ((int)(((byte)(255)))));
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.btnAnuluj);
            this.panel1.Controls.Add(this.btnOk);
            this.panel1.Controls.Add(this.ifeExtender);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 205);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(474, 49);
            this.panel1.TabIndex = 11;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(11, 51);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(55, 13);
            this.label2.TabIndex = 116;
            this.label2.Text = "Rejestr od";
            // 
            // cbbRejestrOd
            // 
            this.cbbRejestrOd._NazwaPola = "";
            this.cbbRejestrOd._PierwszaWartosc = -1;
            this.cbbRejestrOd._Wymagane = true;
            this.cbbRejestrOd.DataSource = this.bdsRejOd;
            this.cbbRejestrOd.DisplayMember = "Nazwa";
            this.cbbRejestrOd.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbRejestrOd.FormattingEnabled = true;
            this.cbbRejestrOd.Location = new System.Drawing.Point(84, 48);
            this.cbbRejestrOd.Name = "cbbRejestrOd";
            this.cbbRejestrOd.NullText = null;
            this.cbbRejestrOd.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
            this.cbbRejestrOd.ReadOnlyForeColor = System.Drawing.SystemColors.WindowText;
            this.cbbRejestrOd.Size = new System.Drawing.Size(372, 21);
            this.cbbRejestrOd.TabIndex = 4;
            this.cbbRejestrOd.ValueMember = "RejestrFaktur";
            // 
            // bdsRejOd
            // 
            this.bdsRejOd.DataMember = "FARejFakt";
            this.bdsRejOd.DataSource = this.dsRejFakt;
            // 
            // dsRejFakt
            // 
            this.dsRejFakt.DataSetName = "DSRejFakt";
            this.dsRejFakt.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(11, 78);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(55, 13);
            this.label3.TabIndex = 118;
            this.label3.Text = "Rejestr do";
            // 
            // cbbRejestrDo
            // 
            this.cbbRejestrDo._NazwaPola = "";
            this.cbbRejestrDo._PierwszaWartosc = -1;
            this.cbbRejestrDo._Wymagane = true;
            this.cbbRejestrDo.DataSource = this.bdsRejDo;
            this.cbbRejestrDo.DisplayMember = "Nazwa";
            this.cbbRejestrDo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbRejestrDo.FormattingEnabled = true;
            this.cbbRejestrDo.Location = new System.Drawing.Point(84, 75);
            this.cbbRejestrDo.Name = "cbbRejestrDo";
            this.cbbRejestrDo.NullText = null;
            this.cbbRejestrDo.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
            this.cbbRejestrDo.ReadOnlyForeColor = System.Drawing.SystemColors.WindowText;
            this.cbbRejestrDo.Size = new System.Drawing.Size(372, 21);
            this.cbbRejestrDo.TabIndex = 5;
            this.cbbRejestrDo.ValueMember = "RejestrFaktur";
            // 
            // bdsRejDo
            // 
            this.bdsRejDo.DataMember = "FARejFakt";
            this.bdsRejDo.DataSource = this.dsRejFakt;
            // 
            // cbxDrukKorekt
            // 
            this.cbxDrukKorekt.AutoSize = true;
            this.cbxDrukKorekt.Checked = true;
            this.cbxDrukKorekt.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbxDrukKorekt.Location = new System.Drawing.Point(84, 125);
            this.cbxDrukKorekt.Name = "cbxDrukKorekt";
            this.cbxDrukKorekt.Size = new System.Drawing.Size(158, 17);
            this.cbxDrukKorekt.TabIndex = 7;
            this.cbxDrukKorekt.Text = "Drukować wartości z korekt";
            this.cbxDrukKorekt.UseVisualStyleBackColor = true;
            // 
            // cbxTylkoZbiorowka
            // 
            this.cbxTylkoZbiorowka.AutoSize = true;
            this.cbxTylkoZbiorowka.Location = new System.Drawing.Point(84, 148);
            this.cbxTylkoZbiorowka.Name = "cbxTylkoZbiorowka";
            this.cbxTylkoZbiorowka.Size = new System.Drawing.Size(250, 17);
            this.cbxTylkoZbiorowka.TabIndex = 8;
            this.cbxTylkoZbiorowka.Text = "Drukować tylko zbiorówkę (bez sum na rejestry)";
            this.cbxTylkoZbiorowka.UseVisualStyleBackColor = true;
            // 
            // cbxDrukFaktur
            // 
            this.cbxDrukFaktur.AutoSize = true;
            this.cbxDrukFaktur.Checked = true;
            this.cbxDrukFaktur.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbxDrukFaktur.Location = new System.Drawing.Point(84, 102);
            this.cbxDrukFaktur.Name = "cbxDrukFaktur";
            this.cbxDrukFaktur.Size = new System.Drawing.Size(155, 17);
            this.cbxDrukFaktur.TabIndex = 6;
            this.cbxDrukFaktur.Text = "Drukować wartości z faktur";
            this.cbxDrukFaktur.UseVisualStyleBackColor = true;
            // 
            // rbnExcel
            // 
            this.rbnExcel.AutoSize = true;
            this.rbnExcel.Location = new System.Drawing.Point(279, 173);
            this.rbnExcel.Name = "rbnExcel";
            this.rbnExcel.Size = new System.Drawing.Size(106, 17);
            this.rbnExcel.TabIndex = 10;
            this.rbnExcel.TabStop = true;
            this.rbnExcel.Text = "Dane dla Excel-a";
            this.rbnExcel.UseVisualStyleBackColor = true;
            // 
            // rbnWydruk
            // 
            this.rbnWydruk.AutoSize = true;
            this.rbnWydruk.Checked = true;
            this.rbnWydruk.Location = new System.Drawing.Point(89, 173);
            this.rbnWydruk.Name = "rbnWydruk";
            this.rbnWydruk.Size = new System.Drawing.Size(122, 17);
            this.rbnWydruk.TabIndex = 9;
            this.rbnWydruk.TabStop = true;
            this.rbnWydruk.Text = "Wydruk na drukarce";
            this.rbnWydruk.UseVisualStyleBackColor = true;
            // 
            // repTabelaNazw
            // 
            this.repTabelaNazw.ReportDefinition = resources.GetString("repTabelaNazw.ReportDefinition");
            this.repTabelaNazw.ReportName = "New Report";
            // 
            // repDetale
            // 
            this.repDetale.ReportDefinition = resources.GetString("repDetale.ReportDefinition");
            this.repDetale.ReportName = "FAFaktPoz Report";
            // 
            // repRaportWyboru
            // 
            this.repRaportWyboru.ReportDefinition = resources.GetString("repRaportWyboru.ReportDefinition");
            this.repRaportWyboru.ReportName = "New Report";
            // 
            // repTabelaNumerow
            // 
            this.repTabelaNumerow.ReportDefinition = resources.GetString("repTabelaNumerow.ReportDefinition");
            this.repTabelaNumerow.ReportName = "New Report";
            // 
            // dsAnalizy
            // 
            this.dsAnalizy.DataSetName = "DSAnalizy";
            this.dsAnalizy.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // bds
            // 
            this.bds.DataMember = "SumyRejestrMiesiac";
            this.bds.DataSource = this.dsAnalizy;
            // 
            // FrmSprzedazWgMiesiecy
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnAnuluj;
            this.ClientSize = new System.Drawing.Size(474, 254);
            this.Controls.Add(this.rbnExcel);
            this.Controls.Add(this.rbnWydruk);
            this.Controls.Add(this.cbxDrukKorekt);
            this.Controls.Add(this.cbxTylkoZbiorowka);
            this.Controls.Add(this.cbxDrukFaktur);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cbbRejestrDo);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cbbRejestrOd);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.nbxMiesiacDo);
            this.Controls.Add(this.nbxMiesiacOd);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.nbxRokOd);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmSprzedazWgMiesiecy";
            this.Text = "Zestawienie sprzedaży wg miesięcy";
            this.Shown += new System.EventHandler(this.FrmSprzedazWgMiesiecy_Shown);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bdsRejOd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsRejFakt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsRejDo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repTabelaNazw)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repDetale)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repRaportWyboru)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repTabelaNumerow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsAnalizy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bds)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label8;
        private Infra.Formy.NumBox nbxMiesiacDo;
        private Infra.Formy.NumBox nbxMiesiacOd;
        private System.Windows.Forms.Label label10;
        private Infra.Formy.NumBox nbxRokOd;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnAnuluj;
        private System.Windows.Forms.Button btnOk;
        private Infra.Formy.InfraFormExtender ifeExtender;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label2;
        private Infra.Formy.InfraCombo cbbRejestrOd;
        private System.Windows.Forms.Label label3;
        private Infra.Formy.InfraCombo cbbRejestrDo;
        private System.Windows.Forms.CheckBox cbxDrukKorekt;
        private System.Windows.Forms.CheckBox cbxTylkoZbiorowka;
        private System.Windows.Forms.CheckBox cbxDrukFaktur;
        private System.Windows.Forms.BindingSource bdsRejOd;
        private DSRejFakt dsRejFakt;
        private System.Windows.Forms.BindingSource bdsRejDo;
        private System.Windows.Forms.RadioButton rbnExcel;
        private System.Windows.Forms.RadioButton rbnWydruk;
        private C1.Win.C1Report.C1Report repTabelaNazw;
        private C1.Win.C1Report.C1Report repDetale;
        private C1.Win.C1Report.C1Report repRaportWyboru;
        private C1.Win.C1Report.C1Report repTabelaNumerow;
        private DSAnalizy dsAnalizy;
        private System.Windows.Forms.BindingSource bds;
    }
}
