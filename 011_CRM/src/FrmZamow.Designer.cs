namespace CRM
{
    partial class FrmZamow
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmZamow));
            this.panel1 = new System.Windows.Forms.Panel();
            this.cbOtwarte = new System.Windows.Forms.CheckBox();
            this.btnPokaz = new System.Windows.Forms.Button();
            this.dataDO = new System.Windows.Forms.DateTimePicker();
            this.cbZaOkres = new System.Windows.Forms.CheckBox();
            this.dataOD = new System.Windows.Forms.DateTimePicker();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnPokazZlec = new System.Windows.Forms.Button();
            this.btnZalaczniki = new System.Windows.Forms.Button();
            this.pokaz = new System.Windows.Forms.Button();
            this.infraForm5Buttons1 = new Infra.Formy.InfraForm5Buttons();
            this.checkFiltr = new System.Windows.Forms.CheckBox();
            this.infraFormExtender1 = new Infra.Formy.InfraFormExtender(this.components);
            this.dgMain = new Infra.Formy.InfraFlexGrid();
            this.bdsSprawy = new System.Windows.Forms.BindingSource(this.components);
            this.dsSprawy = new CRM.DSZamow();
            this.panel3 = new System.Windows.Forms.Panel();
            this.dgZlecenia = new Infra.Formy.InfraFlexGrid();
            this.bdsSprawyZlecenia = new System.Windows.Forms.BindingSource(this.components);
            this.panel4 = new System.Windows.Forms.Panel();
            this.tbOpis = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsSprawy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsSprawy)).BeginInit();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgZlecenia)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsSprawyZlecenia)).BeginInit();
            this.panel4.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.cbOtwarte);
            this.panel1.Controls.Add(this.btnPokaz);
            this.panel1.Controls.Add(this.dataDO);
            this.panel1.Controls.Add(this.cbZaOkres);
            this.panel1.Controls.Add(this.dataOD);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(981, 44);
            this.panel1.TabIndex = 1;
            // 
            // cbOtwarte
            // 
            this.cbOtwarte.AutoSize = true;
            this.cbOtwarte.Checked = true;
            this.cbOtwarte.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbOtwarte.Location = new System.Drawing.Point(24, 10);
            this.cbOtwarte.Name = "cbOtwarte";
            this.cbOtwarte.Size = new System.Drawing.Size(127, 17);
            this.cbOtwarte.TabIndex = 5;
            this.cbOtwarte.Text = "Tylko niezakończone";
            this.cbOtwarte.UseVisualStyleBackColor = true;
            this.cbOtwarte.CheckedChanged += new System.EventHandler(this.cbOtwarte_CheckedChanged);
            // 
            // btnPokaz
            // 
            this.btnPokaz.Location = new System.Drawing.Point(855, 6);
            this.btnPokaz.Name = "btnPokaz";
            this.btnPokaz.Size = new System.Drawing.Size(101, 23);
            this.btnPokaz.TabIndex = 4;
            this.btnPokaz.Text = "&Odśwież";
            this.btnPokaz.UseVisualStyleBackColor = true;
            this.btnPokaz.Visible = false;
            this.btnPokaz.Click += new System.EventHandler(this.btnPokaz_Click);
            // 
            // dataDO
            // 
            this.dataDO.Location = new System.Drawing.Point(569, 7);
            this.dataDO.Name = "dataDO";
            this.dataDO.Size = new System.Drawing.Size(200, 20);
            this.dataDO.TabIndex = 3;
            this.dataDO.Visible = false;
            // 
            // cbZaOkres
            // 
            this.cbZaOkres.AutoSize = true;
            this.cbZaOkres.Location = new System.Drawing.Point(208, 10);
            this.cbZaOkres.Name = "cbZaOkres";
            this.cbZaOkres.Size = new System.Drawing.Size(141, 17);
            this.cbZaOkres.TabIndex = 2;
            this.cbZaOkres.Text = "Otwarte w okresie od-do";
            this.cbZaOkres.UseVisualStyleBackColor = true;
            this.cbZaOkres.CheckedChanged += new System.EventHandler(this.cbZaOkres_CheckedChanged);
            // 
            // dataOD
            // 
            this.dataOD.Location = new System.Drawing.Point(353, 7);
            this.dataOD.Name = "dataOD";
            this.dataOD.Size = new System.Drawing.Size(200, 20);
            this.dataOD.TabIndex = 1;
            this.dataOD.Visible = false;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.panel2, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.dgMain, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel3, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 44);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 309F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 238F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 13F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(981, 609);
            this.tableLayoutPanel1.TabIndex = 2;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel2.Controls.Add(this.btnPokazZlec);
            this.panel2.Controls.Add(this.btnZalaczniki);
            this.panel2.Controls.Add(this.pokaz);
            this.panel2.Controls.Add(this.infraForm5Buttons1);
            this.panel2.Controls.Add(this.checkFiltr);
            this.panel2.Controls.Add(this.infraFormExtender1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(3, 550);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(975, 56);
            this.panel2.TabIndex = 0;
            // 
            // btnPokazZlec
            // 
            this.btnPokazZlec.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPokazZlec.Location = new System.Drawing.Point(310, 16);
            this.btnPokazZlec.Name = "btnPokazZlec";
            this.btnPokazZlec.Size = new System.Drawing.Size(112, 23);
            this.btnPokazZlec.TabIndex = 17;
            this.btnPokazZlec.Text = "Pokaż zlecenie";
            this.btnPokazZlec.UseVisualStyleBackColor = true;
            this.btnPokazZlec.Click += new System.EventHandler(this.btnPokazZlec_Click);
            // 
            // btnZalaczniki
            // 
            this.btnZalaczniki.Location = new System.Drawing.Point(451, 16);
            this.btnZalaczniki.Name = "btnZalaczniki";
            this.btnZalaczniki.Size = new System.Drawing.Size(104, 23);
            this.btnZalaczniki.TabIndex = 16;
            this.btnZalaczniki.Text = "Załączniki";
            this.btnZalaczniki.UseVisualStyleBackColor = true;
            this.btnZalaczniki.Click += new System.EventHandler(this.btnZalaczniki_Click);
            // 
            // pokaz
            // 
            this.pokaz.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.pokaz.Location = new System.Drawing.Point(169, 16);
            this.pokaz.Name = "pokaz";
            this.pokaz.Size = new System.Drawing.Size(112, 23);
            this.pokaz.TabIndex = 15;
            this.pokaz.Text = "Pokaż zamówienie";
            this.pokaz.UseVisualStyleBackColor = true;
            this.pokaz.Click += new System.EventHandler(this.pokaz_Click);
            // 
            // infraForm5Buttons1
            // 
            this.infraForm5Buttons1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.infraForm5Buttons1.BtnDopisz.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.infraForm5Buttons1.BtnDopisz.ImageIndex = 1;
            this.infraForm5Buttons1.BtnDopisz.Location = new System.Drawing.Point(161, 0);
            this.infraForm5Buttons1.BtnDopisz.Margin = new System.Windows.Forms.Padding(6, 0, 0, 0);
            this.infraForm5Buttons1.BtnDopisz.Name = "btnDopisz";
            this.infraForm5Buttons1.BtnDopisz.TabIndex = 2;
            this.infraForm5Buttons1.BtnDopisz.Text = "&Dopisz";
            this.infraForm5Buttons1.BtnDopisz.UseVisualStyleBackColor = true;
            this.infraForm5Buttons1.BtnDrukuj.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.infraForm5Buttons1.BtnDrukuj.ImageIndex = 4;
            this.infraForm5Buttons1.BtnDrukuj.Location = new System.Drawing.Point(323, 0);
            this.infraForm5Buttons1.BtnDrukuj.Margin = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.infraForm5Buttons1.BtnDrukuj.Name = "btnDrukuj";
            this.infraForm5Buttons1.BtnDrukuj.TabIndex = 5;
            this.infraForm5Buttons1.BtnDrukuj.Text = "D&rukuj";
            this.infraForm5Buttons1.BtnDrukuj.UseVisualStyleBackColor = true;
            this.infraForm5Buttons1.BtnDrukuj.Visible = false;
            this.infraForm5Buttons1.BtnOk.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.infraForm5Buttons1.BtnOk.ImageIndex = 0;
            this.infraForm5Buttons1.BtnOk.Location = new System.Drawing.Point(80, 0);
            this.infraForm5Buttons1.BtnOk.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.infraForm5Buttons1.BtnOk.Name = "btnOk";
            this.infraForm5Buttons1.BtnOk.TabIndex = 1;
            this.infraForm5Buttons1.BtnOk.Text = "&OK";
            this.infraForm5Buttons1.BtnOk.UseVisualStyleBackColor = true;
            this.infraForm5Buttons1.BtnOk.Visible = false;
            this.infraForm5Buttons1.BtnOkVisible = false;
            this.infraForm5Buttons1.BtnUsun.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.infraForm5Buttons1.BtnUsun.ImageIndex = 3;
            this.infraForm5Buttons1.BtnUsun.Location = new System.Drawing.Point(323, 0);
            this.infraForm5Buttons1.BtnUsun.Margin = new System.Windows.Forms.Padding(6, 0, 0, 0);
            this.infraForm5Buttons1.BtnUsun.Name = "btnUsun";
            this.infraForm5Buttons1.BtnUsun.TabIndex = 4;
            this.infraForm5Buttons1.BtnUsun.Text = "&Usuń";
            this.infraForm5Buttons1.BtnUsun.UseVisualStyleBackColor = true;
            this.infraForm5Buttons1.BtnZmien.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.infraForm5Buttons1.BtnZmien.ImageIndex = 2;
            this.infraForm5Buttons1.BtnZmien.Location = new System.Drawing.Point(242, 0);
            this.infraForm5Buttons1.BtnZmien.Margin = new System.Windows.Forms.Padding(6, 0, 0, 0);
            this.infraForm5Buttons1.BtnZmien.Name = "btnZmien";
            this.infraForm5Buttons1.BtnZmien.TabIndex = 3;
            this.infraForm5Buttons1.BtnZmien.Text = "&Zmień";
            this.infraForm5Buttons1.BtnZmien.UseVisualStyleBackColor = true;
            this.infraForm5Buttons1.Location = new System.Drawing.Point(558, 15);
            this.infraForm5Buttons1.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.infraForm5Buttons1.Name = "infraForm5Buttons1";
            this.infraForm5Buttons1.Size = new System.Drawing.Size(398, 24);
            this.infraForm5Buttons1.TabIndex = 13;
            this.infraForm5Buttons1.OkClick += new System.EventHandler(this.infraForm5Buttons1_OkClick);
            this.infraForm5Buttons1.DopiszClick += new System.EventHandler(this.infraForm5Buttons1_DopiszClick);
            this.infraForm5Buttons1.ZmienClick += new System.EventHandler(this.infraForm5Buttons1_ZmienClick);
            this.infraForm5Buttons1.UsunClick += new System.EventHandler(this.infraForm5Buttons1_UsunClick);
            this.infraForm5Buttons1.DrukujClick += new System.EventHandler(this.infraForm5Buttons1_DrukujClick);
            // 
            // checkFiltr
            // 
            this.checkFiltr.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.checkFiltr.AutoSize = true;
            this.checkFiltr.Location = new System.Drawing.Point(32, 20);
            this.checkFiltr.Name = "checkFiltr";
            this.checkFiltr.Size = new System.Drawing.Size(42, 17);
            this.checkFiltr.TabIndex = 12;
            this.checkFiltr.Text = "Filtr";
            this.checkFiltr.UseVisualStyleBackColor = true;
            this.checkFiltr.CheckedChanged += new System.EventHandler(this.checkFiltr_CheckedChanged);
            // 
            // infraFormExtender1
            // 
            this.infraFormExtender1.Location = new System.Drawing.Point(80, 31);
            this.infraFormExtender1.Name = "infraFormExtender1";
            this.infraFormExtender1.Size = new System.Drawing.Size(446, 16);
            this.infraFormExtender1.SupressKeyEvents = false;
            this.infraFormExtender1.TabIndex = 11;
            this.infraFormExtender1.TabStop = false;
            // 
            // dgMain
            // 
            this.dgMain.AutoSearchDelay = 5D;
            this.dgMain.ColumnInfo = resources.GetString("dgMain.ColumnInfo");
            this.dgMain.DataSource = this.bdsSprawy;
            this.dgMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgMain.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.dgMain.Location = new System.Drawing.Point(3, 3);
            this.dgMain.Name = "dgMain";
            this.dgMain.OriginalFilter = "";
            this.dgMain.Rows.Count = 2;
            this.dgMain.Rows.DefaultSize = 17;
            this.dgMain.Rows.Fixed = 2;
            this.dgMain.Size = new System.Drawing.Size(975, 303);
            this.dgMain.StyleInfo = resources.GetString("dgMain.StyleInfo");
            this.dgMain.TabIndex = 1;
            this.dgMain.DoubleClick += new System.EventHandler(this.dgMain_DoubleClick);
            // 
            // bdsSprawy
            // 
            this.bdsSprawy.DataMember = "CRMZamow";
            this.bdsSprawy.DataSource = this.dsSprawy;
            this.bdsSprawy.CurrentItemChanged += new System.EventHandler(this.bdsSprawy_CurrentItemChanged);
            // 
            // dsSprawy
            // 
            this.dsSprawy.DataSetName = "DSZamow";
            this.dsSprawy.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.dgZlecenia);
            this.panel3.Controls.Add(this.panel4);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(3, 312);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(975, 232);
            this.panel3.TabIndex = 2;
            // 
            // dgZlecenia
            // 
            this.dgZlecenia._PozwalajNaNiezaznaczoneWiersze = true;
            this.dgZlecenia.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.dgZlecenia.AutoSearchDelay = 5D;
            this.dgZlecenia.ColumnInfo = resources.GetString("dgZlecenia.ColumnInfo");
            this.dgZlecenia.DataSource = this.bdsSprawyZlecenia;
            this.dgZlecenia.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgZlecenia.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.dgZlecenia.Location = new System.Drawing.Point(0, 106);
            this.dgZlecenia.Name = "dgZlecenia";
            this.dgZlecenia.OriginalFilter = "";
            this.dgZlecenia.Rows.Count = 2;
            this.dgZlecenia.Rows.DefaultSize = 17;
            this.dgZlecenia.Rows.Fixed = 2;
            this.dgZlecenia.Size = new System.Drawing.Size(975, 126);
            this.dgZlecenia.StyleInfo = resources.GetString("dgZlecenia.StyleInfo");
            this.dgZlecenia.TabIndex = 3;
            this.dgZlecenia.DoubleClick += new System.EventHandler(this.dgZlecenia_DoubleClick);
            // 
            // bdsSprawyZlecenia
            // 
            this.bdsSprawyZlecenia.DataMember = "CRMZamow_SprawyZlecNag";
            this.bdsSprawyZlecenia.DataSource = this.bdsSprawy;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.tbOpis);
            this.panel4.Controls.Add(this.label1);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel4.Location = new System.Drawing.Point(0, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(975, 106);
            this.panel4.TabIndex = 2;
            // 
            // tbOpis
            // 
            this.tbOpis.Location = new System.Drawing.Point(59, 0);
            this.tbOpis.Multiline = true;
            this.tbOpis.Name = "tbOpis";
            this.tbOpis.ReadOnly = true;
            this.tbOpis.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.tbOpis.Size = new System.Drawing.Size(913, 101);
            this.tbOpis.TabIndex = 0;
            this.tbOpis.TabStop = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(9, 3);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(28, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Opis";
            // 
            // FrmZamow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(981, 653);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.panel1);
            this.Name = "FrmZamow";
            this.Text = "Zamówienia";
            this.Load += new System.EventHandler(this.FrmZamow_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsSprawy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsSprawy)).EndInit();
            this.panel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgZlecenia)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsSprawyZlecenia)).EndInit();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.CheckBox cbOtwarte;
        private System.Windows.Forms.Button btnPokaz;
        private System.Windows.Forms.DateTimePicker dataDO;
        private System.Windows.Forms.CheckBox cbZaOkres;
        private System.Windows.Forms.DateTimePicker dataOD;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button pokaz;
        private Infra.Formy.InfraForm5Buttons infraForm5Buttons1;
        private System.Windows.Forms.CheckBox checkFiltr;
        private Infra.Formy.InfraFormExtender infraFormExtender1;
        private Infra.Formy.InfraFlexGrid dgMain;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox tbOpis;

        private DSZamow dsSprawy;
        private System.Windows.Forms.BindingSource bdsSprawy;
        private Infra.Formy.InfraFlexGrid dgZlecenia;
        private System.Windows.Forms.Panel panel4;

        private System.Windows.Forms.BindingSource bdsSprawyZlecenia;
        private System.Windows.Forms.Button btnZalaczniki;
        private System.Windows.Forms.Button btnPokazZlec;

    }
}
