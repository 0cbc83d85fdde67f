namespace Infra.KP.Komponent.KPZATR
{
    partial class KPLimitAbsStanGroupBox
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(KPLimitAbsStanGroupBox));
            this.groupOpis = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.groupPozostalo = new System.Windows.Forms.GroupBox();
            this.pozostGodzWym = new Infra.Formy.WymiarGodzinTextBox();
            this.pozostdniNumeric = new Infra.Formy.InfraNumericEdit();
            this.pozostnzNumeric = new Infra.Formy.InfraNumericEdit();
            this.labelPozostNZ = new System.Windows.Forms.Label();
            this.groupWykorzystano = new System.Windows.Forms.GroupBox();
            this.wykorzGodzWym = new Infra.Formy.WymiarGodzinTextBox();
            this.wykorzdniNumeric = new Infra.Formy.InfraNumericEdit();
            this.wykorznzNumeric = new Infra.Formy.InfraNumericEdit();
            this.labelWykorzNZ = new System.Windows.Forms.Label();
            this.groupZalegly = new System.Windows.Forms.GroupBox();
            this.zalegdniNumeric = new Infra.Formy.InfraNumericEdit();
            this.groupBiezacy = new System.Windows.Forms.GroupBox();
            this.biezdniNumeric = new Infra.Formy.InfraNumericEdit();
            this.bieznzNumeric = new Infra.Formy.InfraNumericEdit();
            this.labelBiezNZ = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.labelDni = new System.Windows.Forms.Label();
            this.labelGodziny = new System.Windows.Forms.Label();
            this.groupOpis.SuspendLayout();
            this.tableLayoutPanel.SuspendLayout();
            this.groupPozostalo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pozostdniNumeric)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pozostnzNumeric)).BeginInit();
            this.groupWykorzystano.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.wykorzdniNumeric)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.wykorznzNumeric)).BeginInit();
            this.groupZalegly.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.zalegdniNumeric)).BeginInit();
            this.groupBiezacy.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.biezdniNumeric)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bieznzNumeric)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupOpis
            // 
            this.groupOpis.Controls.Add(this.tableLayoutPanel);
            this.groupOpis.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupOpis.Location = new System.Drawing.Point(0, 0);
            this.groupOpis.Name = "groupOpis";
            this.groupOpis.Padding = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.groupOpis.Size = new System.Drawing.Size(697, 102);
            this.groupOpis.TabIndex = 1;
            this.groupOpis.TabStop = false;
            this.groupOpis.Text = "Informacje o limicie absencji";
            // 
            // tableLayoutPanel
            // 
            this.tableLayoutPanel.ColumnCount = 5;
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 13F));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 24F));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15F));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 24F));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 24F));
            this.tableLayoutPanel.Controls.Add(this.groupPozostalo, 4, 0);
            this.tableLayoutPanel.Controls.Add(this.groupWykorzystano, 3, 0);
            this.tableLayoutPanel.Controls.Add(this.groupZalegly, 2, 0);
            this.tableLayoutPanel.Controls.Add(this.groupBiezacy, 1, 0);
            this.tableLayoutPanel.Controls.Add(this.panel1, 0, 0);
            this.tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel.GrowStyle = System.Windows.Forms.TableLayoutPanelGrowStyle.FixedSize;
            this.tableLayoutPanel.Location = new System.Drawing.Point(3, 13);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            this.tableLayoutPanel.RowCount = 1;
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel.Size = new System.Drawing.Size(691, 86);
            this.tableLayoutPanel.TabIndex = 2;
            // 
            // groupPozostalo
            // 
            this.groupPozostalo.Controls.Add(this.pozostGodzWym);
            this.groupPozostalo.Controls.Add(this.pozostdniNumeric);
            this.groupPozostalo.Controls.Add(this.pozostnzNumeric);
            this.groupPozostalo.Controls.Add(this.labelPozostNZ);
            this.groupPozostalo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupPozostalo.Location = new System.Drawing.Point(525, 3);
            this.groupPozostalo.Name = "groupPozostalo";
            this.groupPozostalo.Size = new System.Drawing.Size(163, 80);
            this.groupPozostalo.TabIndex = 0;
            this.groupPozostalo.TabStop = false;
            this.groupPozostalo.Text = "pozostało";
            // 
            // pozostGodzWym
            // 
            this.pozostGodzWym._NazwaPola = null;
            this.pozostGodzWym._PokazywacBledy = false;
            this.pozostGodzWym._PrzyciskWyczyscWidoczny = false;
            this.pozostGodzWym._WalidacjaAutomatyczna = false;
            this.pozostGodzWym._WalidacjaMaxWymiarCzasu = false;
            this.pozostGodzWym._Wymagane = false;
            this.pozostGodzWym.Location = new System.Drawing.Point(6, 46);
            this.pozostGodzWym.Name = "pozostGodzWym";
            this.pozostGodzWym.ReadOnly = true;
            this.pozostGodzWym.Size = new System.Drawing.Size(79, 20);
            this.pozostGodzWym.TabIndex = 10;
            this.pozostGodzWym.TabStop = false;
            // 
            // pozostdniNumeric
            // 
            this.pozostdniNumeric._CyfrPoPrzecinku = 3;
            this.pozostdniNumeric._Wymagane = false;
            this.pozostdniNumeric._WyswietlajBledy = false;
            this.pozostdniNumeric.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage")));
            this.pozostdniNumeric.CustomFormat = "0.000";
            this.pozostdniNumeric.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.pozostdniNumeric.Location = new System.Drawing.Point(6, 22);
            this.pozostdniNumeric.Name = "pozostdniNumeric";
            this.pozostdniNumeric.ReadOnly = true;
            this.pozostdniNumeric.Size = new System.Drawing.Size(79, 20);
            this.pozostdniNumeric.TabIndex = 13;
            this.pozostdniNumeric.TabStop = false;
            this.pozostdniNumeric.Tag = null;
            this.pozostdniNumeric.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.pozostdniNumeric.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            // 
            // pozostnzNumeric
            // 
            this.pozostnzNumeric._Wymagane = false;
            this.pozostnzNumeric._WyswietlajBledy = false;
            this.pozostnzNumeric.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage1")));
            this.pozostnzNumeric.Location = new System.Drawing.Point(114, 22);
            this.pozostnzNumeric.Name = "pozostnzNumeric";
            this.pozostnzNumeric.ReadOnly = true;
            this.pozostnzNumeric.Size = new System.Drawing.Size(38, 20);
            this.pozostnzNumeric.TabIndex = 12;
            this.pozostnzNumeric.TabStop = false;
            this.pozostnzNumeric.Tag = null;
            this.pozostnzNumeric.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.pozostnzNumeric.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            // 
            // labelPozostNZ
            // 
            this.labelPozostNZ.AutoSize = true;
            this.labelPozostNZ.Location = new System.Drawing.Point(88, 26);
            this.labelPozostNZ.Name = "labelPozostNZ";
            this.labelPozostNZ.Size = new System.Drawing.Size(23, 13);
            this.labelPozostNZ.TabIndex = 11;
            this.labelPozostNZ.Text = "n/ż";
            // 
            // groupWykorzystano
            // 
            this.groupWykorzystano.Controls.Add(this.wykorzGodzWym);
            this.groupWykorzystano.Controls.Add(this.wykorzdniNumeric);
            this.groupWykorzystano.Controls.Add(this.wykorznzNumeric);
            this.groupWykorzystano.Controls.Add(this.labelWykorzNZ);
            this.groupWykorzystano.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupWykorzystano.Location = new System.Drawing.Point(360, 3);
            this.groupWykorzystano.Name = "groupWykorzystano";
            this.groupWykorzystano.Size = new System.Drawing.Size(159, 80);
            this.groupWykorzystano.TabIndex = 1;
            this.groupWykorzystano.TabStop = false;
            this.groupWykorzystano.Text = "wykorzystano";
            // 
            // wykorzGodzWym
            // 
            this.wykorzGodzWym._NazwaPola = null;
            this.wykorzGodzWym._PokazywacBledy = false;
            this.wykorzGodzWym._PrzyciskWyczyscWidoczny = false;
            this.wykorzGodzWym._WalidacjaAutomatyczna = false;
            this.wykorzGodzWym._WalidacjaMaxWymiarCzasu = false;
            this.wykorzGodzWym._Wymagane = false;
            this.wykorzGodzWym.Location = new System.Drawing.Point(6, 46);
            this.wykorzGodzWym.Name = "wykorzGodzWym";
            this.wykorzGodzWym.ReadOnly = true;
            this.wykorzGodzWym.Size = new System.Drawing.Size(79, 20);
            this.wykorzGodzWym.TabIndex = 8;
            this.wykorzGodzWym.TabStop = false;
            // 
            // wykorzdniNumeric
            // 
            this.wykorzdniNumeric._CyfrPoPrzecinku = 3;
            this.wykorzdniNumeric._Wymagane = false;
            this.wykorzdniNumeric._WyswietlajBledy = false;
            this.wykorzdniNumeric.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage2")));
            this.wykorzdniNumeric.CustomFormat = "0.000";
            this.wykorzdniNumeric.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.wykorzdniNumeric.Location = new System.Drawing.Point(6, 22);
            this.wykorzdniNumeric.Name = "wykorzdniNumeric";
            this.wykorzdniNumeric.ReadOnly = true;
            this.wykorzdniNumeric.Size = new System.Drawing.Size(79, 20);
            this.wykorzdniNumeric.TabIndex = 9;
            this.wykorzdniNumeric.TabStop = false;
            this.wykorzdniNumeric.Tag = null;
            this.wykorzdniNumeric.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.wykorzdniNumeric.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            // 
            // wykorznzNumeric
            // 
            this.wykorznzNumeric._Wymagane = false;
            this.wykorznzNumeric._WyswietlajBledy = false;
            this.wykorznzNumeric.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage3")));
            this.wykorznzNumeric.Location = new System.Drawing.Point(114, 22);
            this.wykorznzNumeric.Name = "wykorznzNumeric";
            this.wykorznzNumeric.ReadOnly = true;
            this.wykorznzNumeric.Size = new System.Drawing.Size(38, 20);
            this.wykorznzNumeric.TabIndex = 8;
            this.wykorznzNumeric.TabStop = false;
            this.wykorznzNumeric.Tag = null;
            this.wykorznzNumeric.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.wykorznzNumeric.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            // 
            // labelWykorzNZ
            // 
            this.labelWykorzNZ.AutoSize = true;
            this.labelWykorzNZ.Location = new System.Drawing.Point(88, 26);
            this.labelWykorzNZ.Name = "labelWykorzNZ";
            this.labelWykorzNZ.Size = new System.Drawing.Size(23, 13);
            this.labelWykorzNZ.TabIndex = 7;
            this.labelWykorzNZ.Text = "n/ż";
            // 
            // groupZalegly
            // 
            this.groupZalegly.Controls.Add(this.zalegdniNumeric);
            this.groupZalegly.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupZalegly.Location = new System.Drawing.Point(257, 3);
            this.groupZalegly.Name = "groupZalegly";
            this.groupZalegly.Size = new System.Drawing.Size(97, 80);
            this.groupZalegly.TabIndex = 2;
            this.groupZalegly.TabStop = false;
            this.groupZalegly.Text = "zaległy";
            // 
            // zalegdniNumeric
            // 
            this.zalegdniNumeric._Wymagane = false;
            this.zalegdniNumeric._WyswietlajBledy = false;
            this.zalegdniNumeric.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage4")));
            this.zalegdniNumeric.CustomFormat = "0.000";
            this.zalegdniNumeric.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.zalegdniNumeric.Location = new System.Drawing.Point(6, 22);
            this.zalegdniNumeric.Name = "zalegdniNumeric";
            this.zalegdniNumeric.ReadOnly = true;
            this.zalegdniNumeric.Size = new System.Drawing.Size(79, 20);
            this.zalegdniNumeric.TabIndex = 7;
            this.zalegdniNumeric.TabStop = false;
            this.zalegdniNumeric.Tag = null;
            this.zalegdniNumeric.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.zalegdniNumeric.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            // 
            // groupBiezacy
            // 
            this.groupBiezacy.Controls.Add(this.biezdniNumeric);
            this.groupBiezacy.Controls.Add(this.bieznzNumeric);
            this.groupBiezacy.Controls.Add(this.labelBiezNZ);
            this.groupBiezacy.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBiezacy.Location = new System.Drawing.Point(92, 3);
            this.groupBiezacy.Name = "groupBiezacy";
            this.groupBiezacy.Size = new System.Drawing.Size(159, 80);
            this.groupBiezacy.TabIndex = 3;
            this.groupBiezacy.TabStop = false;
            this.groupBiezacy.Text = "bieżący";
            // 
            // biezdniNumeric
            // 
            this.biezdniNumeric._Wymagane = false;
            this.biezdniNumeric._WyswietlajBledy = false;
            this.biezdniNumeric.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage5")));
            this.biezdniNumeric.Location = new System.Drawing.Point(6, 22);
            this.biezdniNumeric.Name = "biezdniNumeric";
            this.biezdniNumeric.ReadOnly = true;
            this.biezdniNumeric.Size = new System.Drawing.Size(79, 20);
            this.biezdniNumeric.TabIndex = 5;
            this.biezdniNumeric.TabStop = false;
            this.biezdniNumeric.Tag = null;
            this.biezdniNumeric.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.biezdniNumeric.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            // 
            // bieznzNumeric
            // 
            this.bieznzNumeric._Wymagane = false;
            this.bieznzNumeric._WyswietlajBledy = false;
            this.bieznzNumeric.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage6")));
            this.bieznzNumeric.Location = new System.Drawing.Point(114, 22);
            this.bieznzNumeric.Name = "bieznzNumeric";
            this.bieznzNumeric.ReadOnly = true;
            this.bieznzNumeric.Size = new System.Drawing.Size(38, 20);
            this.bieznzNumeric.TabIndex = 4;
            this.bieznzNumeric.TabStop = false;
            this.bieznzNumeric.Tag = null;
            this.bieznzNumeric.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.bieznzNumeric.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            // 
            // labelBiezNZ
            // 
            this.labelBiezNZ.AutoSize = true;
            this.labelBiezNZ.Location = new System.Drawing.Point(88, 26);
            this.labelBiezNZ.Name = "labelBiezNZ";
            this.labelBiezNZ.Size = new System.Drawing.Size(23, 13);
            this.labelBiezNZ.TabIndex = 3;
            this.labelBiezNZ.Text = "n/ż";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.labelDni);
            this.panel1.Controls.Add(this.labelGodziny);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(3, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(83, 80);
            this.panel1.TabIndex = 4;
            // 
            // labelDni
            // 
            this.labelDni.AutoSize = true;
            this.labelDni.Location = new System.Drawing.Point(14, 25);
            this.labelDni.Name = "labelDni";
            this.labelDni.Size = new System.Drawing.Size(63, 13);
            this.labelDni.TabIndex = 3;
            this.labelDni.Text = "dni absencji";
            // 
            // labelGodziny
            // 
            this.labelGodziny.AutoSize = true;
            this.labelGodziny.Location = new System.Drawing.Point(34, 50);
            this.labelGodziny.Name = "labelGodziny";
            this.labelGodziny.Size = new System.Drawing.Size(43, 13);
            this.labelGodziny.TabIndex = 2;
            this.labelGodziny.Text = "godziny";
            // 
            // KPLimitAbsStanGroupBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupOpis);
            this.Name = "KPLimitAbsStanGroupBox";
            this.Size = new System.Drawing.Size(697, 102);
            this.groupOpis.ResumeLayout(false);
            this.tableLayoutPanel.ResumeLayout(false);
            this.groupPozostalo.ResumeLayout(false);
            this.groupPozostalo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pozostdniNumeric)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pozostnzNumeric)).EndInit();
            this.groupWykorzystano.ResumeLayout(false);
            this.groupWykorzystano.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.wykorzdniNumeric)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.wykorznzNumeric)).EndInit();
            this.groupZalegly.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.zalegdniNumeric)).EndInit();
            this.groupBiezacy.ResumeLayout(false);
            this.groupBiezacy.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.biezdniNumeric)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bieznzNumeric)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox groupOpis;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
        private System.Windows.Forms.GroupBox groupPozostalo;
        private Infra.Formy.InfraNumericEdit pozostdniNumeric;
        private Infra.Formy.InfraNumericEdit pozostnzNumeric;
        private System.Windows.Forms.Label labelPozostNZ;
        private System.Windows.Forms.GroupBox groupWykorzystano;
        private Infra.Formy.InfraNumericEdit wykorzdniNumeric;
        private Infra.Formy.InfraNumericEdit wykorznzNumeric;
        private System.Windows.Forms.Label labelWykorzNZ;
        private System.Windows.Forms.GroupBox groupZalegly;
        private Infra.Formy.InfraNumericEdit zalegdniNumeric;
        private System.Windows.Forms.GroupBox groupBiezacy;
        private Infra.Formy.InfraNumericEdit biezdniNumeric;
        private Infra.Formy.InfraNumericEdit bieznzNumeric;
        private System.Windows.Forms.Label labelBiezNZ;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label labelDni;
        private System.Windows.Forms.Label labelGodziny;
        private Infra.Formy.WymiarGodzinTextBox pozostGodzWym;
        private Infra.Formy.WymiarGodzinTextBox wykorzGodzWym;
    }
}
