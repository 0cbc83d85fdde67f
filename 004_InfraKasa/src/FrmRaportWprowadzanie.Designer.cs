namespace Infra.Kasa
{
    partial class FrmRaportWprowadzanie
    {
        // <summary>
        // Required designer variable.
        // </summary>
        private System.ComponentModel.IContainer components = null;

        // <summary>
        // Clean up any resources being used.
        // </summary>
        // <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        // <summary>
        // Required method for Designer support - do not modify
        // the contents of this method with the code editor.
        // </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmRaportWprowadzanie));
            this.panel1 = new System.Windows.Forms.Panel();
            this.infraForm5Buttons = new Infra.Formy.InfraForm5Buttons();
            this.cbFiltr = new System.Windows.Forms.CheckBox();
            this.ifeExtender = new Infra.Formy.InfraFormExtender(this.components);
            this.panel2 = new System.Windows.Forms.Panel();
            this.labelRaport = new System.Windows.Forms.Label();
            this.labelKasa = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.label7 = new System.Windows.Forms.Label();
            this.tbDataDekretacj = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.tbDataOtwarcia = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.tbNrDowoduFK = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.tbWKasie = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.tbWyplaty = new System.Windows.Forms.TextBox();
            this.tbWplaty = new System.Windows.Forms.TextBox();
            this.tbStanPocz = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.dgMain = new Infra.Formy.InfraFlexGrid();
            this.bds = new System.Windows.Forms.BindingSource(this.components);
            this.ds = new Infra.Kasa.DSObslugaKas();
            this.lblWaluta = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bds)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ds)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(240)))), ((int)(((byte)(180)))));
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.infraForm5Buttons);
            this.panel1.Controls.Add(this.cbFiltr);
            this.panel1.Controls.Add(this.ifeExtender);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 593);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1011, 48);
            this.panel1.TabIndex = 516;
            // 
            // infraForm5Buttons
            // 
            this.infraForm5Buttons.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.infraForm5Buttons.BtnDopisz.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.infraForm5Buttons.BtnDopisz.ImageIndex = 1;
            this.infraForm5Buttons.BtnDopisz.Location = new System.Drawing.Point(107, 0);
            this.infraForm5Buttons.BtnDopisz.Margin = new System.Windows.Forms.Padding(6, 0, 0, 0);
            this.infraForm5Buttons.BtnDopisz.Name = "btnDopisz";
            this.infraForm5Buttons.BtnDopisz.Size = new System.Drawing.Size(125, 23);
            this.infraForm5Buttons.BtnDopisz.TabIndex = 2;
            this.infraForm5Buttons.BtnDopisz.Text = "&Dopisz dokument";
            this.infraForm5Buttons.BtnDopisz.UseVisualStyleBackColor = true;
            // 
            // infraForm5Buttons.BtnDrukuj
            // 
            this.infraForm5Buttons.BtnDrukuj.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.infraForm5Buttons.BtnDrukuj.ImageIndex = 4;
            this.infraForm5Buttons.BtnDrukuj.Location = new System.Drawing.Point(499, 0);
            this.infraForm5Buttons.BtnDrukuj.Margin = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.infraForm5Buttons.BtnDrukuj.Name = "btnDrukuj";
            this.infraForm5Buttons.BtnDrukuj.Size = new System.Drawing.Size(125, 23);
            this.infraForm5Buttons.BtnDrukuj.TabIndex = 5;
            this.infraForm5Buttons.BtnDrukuj.Text = "D&rukuj dokument";
            this.infraForm5Buttons.BtnDrukuj.UseVisualStyleBackColor = true;
            // 
            // infraForm5Buttons.BtnOk
            // 
            this.infraForm5Buttons.BtnOk.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.infraForm5Buttons.BtnOk.ImageIndex = 0;
            this.infraForm5Buttons.BtnOk.Location = new System.Drawing.Point(192, 29);
            this.infraForm5Buttons.BtnOk.Margin = new System.Windows.Forms.Padding(0);
            this.infraForm5Buttons.BtnOk.Name = "btnOk";
            this.infraForm5Buttons.BtnOk.TabIndex = 1;
            this.infraForm5Buttons.BtnOk.Text = "&OK";
            this.infraForm5Buttons.BtnOk.UseVisualStyleBackColor = true;
            this.infraForm5Buttons.BtnOk.Visible = false;
            this.infraForm5Buttons.BtnOkVisible = false;
            // 
            // infraForm5Buttons.BtnUsun
            // 
            this.infraForm5Buttons.BtnUsun.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.infraForm5Buttons.BtnUsun.ImageIndex = 3;
            this.infraForm5Buttons.BtnUsun.Location = new System.Drawing.Point(369, 0);
            this.infraForm5Buttons.BtnUsun.Margin = new System.Windows.Forms.Padding(6, 0, 0, 0);
            this.infraForm5Buttons.BtnUsun.Name = "btnUsun";
            this.infraForm5Buttons.BtnUsun.Size = new System.Drawing.Size(125, 23);
            this.infraForm5Buttons.BtnUsun.TabIndex = 4;
            this.infraForm5Buttons.BtnUsun.Text = "&Usuń dokument";
            this.infraForm5Buttons.BtnUsun.UseVisualStyleBackColor = true;
            // 
            // infraForm5Buttons.BtnZmien
            // 
            this.infraForm5Buttons.BtnZmien.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.infraForm5Buttons.BtnZmien.ImageIndex = 2;
            this.infraForm5Buttons.BtnZmien.Location = new System.Drawing.Point(238, 0);
            this.infraForm5Buttons.BtnZmien.Margin = new System.Windows.Forms.Padding(6, 0, 0, 0);
            this.infraForm5Buttons.BtnZmien.Name = "btnZmien";
            this.infraForm5Buttons.BtnZmien.Size = new System.Drawing.Size(125, 23);
            this.infraForm5Buttons.BtnZmien.TabIndex = 3;
            this.infraForm5Buttons.BtnZmien.Text = "&Zmień dokument";
            this.infraForm5Buttons.BtnZmien.UseVisualStyleBackColor = true;
            this.infraForm5Buttons.Location = new System.Drawing.Point(376, 13);
            this.infraForm5Buttons.Margin = new System.Windows.Forms.Padding(0);
            this.infraForm5Buttons.Name = "infraForm5Buttons";
            this.infraForm5Buttons.Size = new System.Drawing.Size(624, 24);
            this.infraForm5Buttons.TabIndex = 17;
            this.infraForm5Buttons.DopiszClick += new System.EventHandler(this.infraForm5Buttons_DopiszClick);
            this.infraForm5Buttons.ZmienClick += new System.EventHandler(this.infraForm5Buttons_ZmienClick);
            this.infraForm5Buttons.UsunClick += new System.EventHandler(this.infraForm5Buttons_UsunClick);
            this.infraForm5Buttons.DrukujClick += new System.EventHandler(this.infraForm5Buttons_DrukujClick);
            // 
            // cbFiltr
            // 
            this.cbFiltr.AutoSize = true;
            this.cbFiltr.Location = new System.Drawing.Point(20, 15);
            this.cbFiltr.Name = "cbFiltr";
            this.cbFiltr.Size = new System.Drawing.Size(72, 17);
            this.cbFiltr.TabIndex = 16;
            this.cbFiltr.Text = "Pokaż filtr";
            this.cbFiltr.UseVisualStyleBackColor = true;
            this.cbFiltr.CheckedChanged += new System.EventHandler(this.cbFiltr_CheckedChanged);
            // 
            // ifeExtender
            // 
            this.ifeExtender.Location = new System.Drawing.Point(12, 26);
            this.ifeExtender.Name = "ifeExtender";
            this.ifeExtender.Size = new System.Drawing.Size(446, 18);
            this.ifeExtender.SupressKeyEvents = false;
            this.ifeExtender.TabIndex = 15;
            this.ifeExtender.TabStop = false;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.lblWaluta);
            this.panel2.Controls.Add(this.labelRaport);
            this.panel2.Controls.Add(this.labelKasa);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1011, 34);
            this.panel2.TabIndex = 517;
            // 
            // labelRaport
            // 
            this.labelRaport.AutoSize = true;
            this.labelRaport.Location = new System.Drawing.Point(489, 8);
            this.labelRaport.Name = "labelRaport";
            this.labelRaport.Size = new System.Drawing.Size(39, 13);
            this.labelRaport.TabIndex = 512;
            this.labelRaport.Text = "Raport";
            // 
            // labelKasa
            // 
            this.labelKasa.AutoSize = true;
            this.labelKasa.Location = new System.Drawing.Point(11, 8);
            this.labelKasa.Name = "labelKasa";
            this.labelKasa.Size = new System.Drawing.Size(31, 13);
            this.labelKasa.TabIndex = 511;
            this.labelKasa.Text = "Kasa";
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel3.Controls.Add(this.label7);
            this.panel3.Controls.Add(this.tbDataDekretacj);
            this.panel3.Controls.Add(this.label6);
            this.panel3.Controls.Add(this.tbDataOtwarcia);
            this.panel3.Controls.Add(this.label5);
            this.panel3.Controls.Add(this.tbNrDowoduFK);
            this.panel3.Controls.Add(this.label4);
            this.panel3.Controls.Add(this.tbWKasie);
            this.panel3.Controls.Add(this.label3);
            this.panel3.Controls.Add(this.tbWyplaty);
            this.panel3.Controls.Add(this.tbWplaty);
            this.panel3.Controls.Add(this.tbStanPocz);
            this.panel3.Controls.Add(this.label2);
            this.panel3.Controls.Add(this.label1);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel3.Location = new System.Drawing.Point(0, 476);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(1011, 117);
            this.panel3.TabIndex = 518;
            // 
            // label7
            // 
            this.label7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(572, 64);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(82, 13);
            this.label7.TabIndex = 13;
            this.label7.Text = "Data dekretacji:";
            // 
            // tbDataDekretacj
            // 
            this.tbDataDekretacj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.tbDataDekretacj.Enabled = false;
            this.tbDataDekretacj.Location = new System.Drawing.Point(700, 61);
            this.tbDataDekretacj.Name = "tbDataDekretacj";
            this.tbDataDekretacj.Size = new System.Drawing.Size(171, 20);
            this.tbDataDekretacj.TabIndex = 12;
            // 
            // label6
            // 
            this.label6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(572, 38);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(104, 13);
            this.label6.TabIndex = 11;
            this.label6.Text = "Data wprowadzenia:";
            // 
            // tbDataOtwarcia
            // 
            this.tbDataOtwarcia.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.tbDataOtwarcia.Enabled = false;
            this.tbDataOtwarcia.Location = new System.Drawing.Point(700, 35);
            this.tbDataOtwarcia.Name = "tbDataOtwarcia";
            this.tbDataOtwarcia.Size = new System.Drawing.Size(171, 20);
            this.tbDataOtwarcia.TabIndex = 10;
            // 
            // label5
            // 
            this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(572, 12);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(122, 13);
            this.label5.TabIndex = 9;
            this.label5.Text = "Nr dowodu księgowego:";
            // 
            // tbNrDowoduFK
            // 
            this.tbNrDowoduFK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.tbNrDowoduFK.Enabled = false;
            this.tbNrDowoduFK.Location = new System.Drawing.Point(700, 9);
            this.tbNrDowoduFK.Name = "tbNrDowoduFK";
            this.tbNrDowoduFK.Size = new System.Drawing.Size(171, 20);
            this.tbNrDowoduFK.TabIndex = 8;
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(174, 90);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(49, 13);
            this.label4.TabIndex = 7;
            this.label4.Text = "W kasie:";
            // 
            // tbWKasie
            // 
            this.tbWKasie.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.tbWKasie.Enabled = false;
            this.tbWKasie.Location = new System.Drawing.Point(272, 87);
            this.tbWKasie.Name = "tbWKasie";
            this.tbWKasie.Size = new System.Drawing.Size(100, 20);
            this.tbWKasie.TabIndex = 6;
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(174, 64);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(83, 13);
            this.label3.TabIndex = 5;
            this.label3.Text = "Razem wypłaty:";
            // 
            // tbWyplaty
            // 
            this.tbWyplaty.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.tbWyplaty.Enabled = false;
            this.tbWyplaty.Location = new System.Drawing.Point(272, 61);
            this.tbWyplaty.Name = "tbWyplaty";
            this.tbWyplaty.Size = new System.Drawing.Size(100, 20);
            this.tbWyplaty.TabIndex = 4;
            // 
            // tbWplaty
            // 
            this.tbWplaty.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.tbWplaty.Enabled = false;
            this.tbWplaty.Location = new System.Drawing.Point(272, 35);
            this.tbWplaty.Name = "tbWplaty";
            this.tbWplaty.Size = new System.Drawing.Size(100, 20);
            this.tbWplaty.TabIndex = 3;
            // 
            // tbStanPocz
            // 
            this.tbStanPocz.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.tbStanPocz.Enabled = false;
            this.tbStanPocz.Location = new System.Drawing.Point(272, 9);
            this.tbStanPocz.Name = "tbStanPocz";
            this.tbStanPocz.Size = new System.Drawing.Size(100, 20);
            this.tbStanPocz.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(174, 38);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(78, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "Razem wpłaty:";
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(174, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(92, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Stan początkowy:";
            // 
            // dgMain
            // 
            this.dgMain._KolumnyUkryjZera = new string[] {
        "KwotaMa",
        "KwotaWn"};
            this.dgMain.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.Columns;
            this.dgMain.AutoResize = true;
            this.dgMain.AutoSearchDelay = 5D;
            this.dgMain.ColumnInfo = resources.GetString("dgMain.ColumnInfo");
            this.dgMain.DataSource = this.bds;
            this.dgMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgMain.FiltrIgnorujKolumne = null;
            this.dgMain.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.dgMain.Location = new System.Drawing.Point(0, 34);
            this.dgMain.Name = "dgMain";
            this.dgMain.OriginalFilter = "";
            this.dgMain.Rows.Count = 2;
            this.dgMain.Rows.DefaultSize = 17;
            this.dgMain.Rows.Fixed = 2;
            this.dgMain.Size = new System.Drawing.Size(1011, 442);
            this.dgMain.StyleInfo = resources.GetString("dgMain.StyleInfo");
            this.dgMain.TabIndex = 519;
            this.dgMain.AfterDataRefresh += new System.ComponentModel.ListChangedEventHandler(this.dgMain_AfterDataRefresh);
            this.dgMain.DoubleClick += new System.EventHandler(this.dgMain_DoubleClick);
            // 
            // bds
            // 
            this.bds.DataMember = "KASADokumentyPozycje";
            this.bds.DataSource = this.ds;
            // 
            // ds
            // 
            this.ds.DataSetName = "DSObslugaKas";
            this.ds.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // lblWaluta
            // 
            this.lblWaluta.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblWaluta.AutoSize = true;
            this.lblWaluta.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblWaluta.Location = new System.Drawing.Point(961, 6);
            this.lblWaluta.Name = "lblWaluta";
            this.lblWaluta.Size = new System.Drawing.Size(37, 16);
            this.lblWaluta.TabIndex = 513;
            this.lblWaluta.Text = "PLN";
            this.lblWaluta.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // FrmRaportWprowadzanie
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1011, 641);
            this.Controls.Add(this.dgMain);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Name = "FrmRaportWprowadzanie";
            this.Text = "Wprowadzanie dokumentów";
            this.Shown += new System.EventHandler(this.FrmRaportWprowadzanie_Shown);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bds)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ds)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private Infra.Formy.InfraForm5Buttons infraForm5Buttons;
        private System.Windows.Forms.CheckBox cbFiltr;
        private Infra.Formy.InfraFormExtender ifeExtender;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label labelRaport;
        private System.Windows.Forms.Label labelKasa;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox tbDataDekretacj;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox tbDataOtwarcia;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox tbNrDowoduFK;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox tbWKasie;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox tbWyplaty;
        private System.Windows.Forms.TextBox tbWplaty;
        private System.Windows.Forms.TextBox tbStanPocz;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private Infra.Formy.InfraFlexGrid dgMain;
        private DSObslugaKas ds;
        private System.Windows.Forms.BindingSource bds;
        private System.Windows.Forms.Label lblWaluta;

    }
}
