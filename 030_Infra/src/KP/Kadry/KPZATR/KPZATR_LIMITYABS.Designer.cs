namespace Infra.KP.Kadry.KPZATR
{
    partial class KPZATR_LIMITYABS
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(KPZATR_LIMITYABS));
            this.bindingsourceTable1_Table2 = new System.Windows.Forms.BindingSource(this.components);
            this.bindingsourceXKOP_Table1 = new System.Windows.Forms.BindingSource(this.components);
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.bindingsourceXKOP = new System.Windows.Forms.BindingSource(this.components);
            this.filterCheckBox = new Infra.Formy.FilterCheckBox();
            this.panelPrzyciski = new System.Windows.Forms.Panel();
            this.buttonBO = new System.Windows.Forms.Button();
            this.buttonUsun = new System.Windows.Forms.Button();
            this.buttonZmien = new System.Windows.Forms.Button();
            this.buttonDopisz = new System.Windows.Forms.Button();
            this.buttonEkwiwalent = new System.Windows.Forms.Button();
            this.buttonWymiar = new System.Windows.Forms.Button();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.statusDataAktualizacjiOpis = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusDataAktualizacji = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusOperatorOpis = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusOperator = new System.Windows.Forms.ToolStripStatusLabel();
            this.panelSelekcja = new System.Windows.Forms.Panel();
            this.grumowCombo = new Infra.Formy.InfraCombo();
            this.labelGrUmow = new System.Windows.Forms.Label();
            this.absencjaProstySlownik = new Infra.Formy.ProstySlownikKontrolka();
            this.labelSymbolAbsencji = new System.Windows.Forms.Label();
            this.rokNumeric = new System.Windows.Forms.NumericUpDown();
            this.labelRok = new System.Windows.Forms.Label();
            this.panelOpis = new System.Windows.Forms.Panel();
            this.groupboxKPLimitAbsStan = new Infra.KP.Komponent.KPZATR.KPLimitAbsStanGroupBox();
            this.groupboxBiezacaUmowa = new System.Windows.Forms.GroupBox();
            this.panelBiezacaUmowa = new Infra.KP.Komponent.KPZATR.WarunkiUmowyPanel();
            this.panelOpisUmowy = new System.Windows.Forms.Panel();
            this.groupboxOpisUmowy = new System.Windows.Forms.GroupBox();
            this.panelWarunkiUmowy = new Infra.KP.Komponent.KPZATR.WarunkiUmowyPanel();
            this.grid = new Infra.Formy.InfraFlexGrid();
            this.label1 = new System.Windows.Forms.Label();
            this.dataset = new KPZATRLIMITYABSDataSet();
            this.groupNazwiskoImiona.SuspendLayout();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            this.panelNazwiskoImiona.SuspendLayout();
            this.panelFormularz.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingsourceWybraneOsoby)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingsourceTable1_Table2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingsourceXKOP_Table1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingsourceXKOP)).BeginInit();
            this.panelPrzyciski.SuspendLayout();
            this.statusStrip.SuspendLayout();
            this.panelSelekcja.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rokNumeric)).BeginInit();
            this.panelOpis.SuspendLayout();
            this.groupboxBiezacaUmowa.SuspendLayout();
            this.panelOpisUmowy.SuspendLayout();
            this.groupboxOpisUmowy.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataset)).BeginInit();
            this.SuspendLayout();
            // 
            // groupNazwiskoImiona
            // 
            this.groupNazwiskoImiona.Size = new System.Drawing.Size(697, 103);
            // 
            // toolStripContainer
            // 
            this.toolStripContainer.BottomToolStripPanelVisible = true;
            // 
            // toolStripContainer.ContentPanel
            // 
            this.toolStripContainer.ContentPanel.Controls.Add(this.statusStrip);
            this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(697, 597);
            this.toolStripContainer.LeftToolStripPanelVisible = true;
            this.toolStripContainer.RightToolStripPanelVisible = true;
            this.toolStripContainer.Size = new System.Drawing.Size(697, 647);
            this.toolStripContainer.TopToolStripPanelVisible = true;
            // 
            // panelNazwiskoImiona
            // 
            this.panelNazwiskoImiona.Size = new System.Drawing.Size(697, 103);
            // 
            // panelFormularz
            // 
            this.panelFormularz.Controls.Add(this.grid);
            this.panelFormularz.Controls.Add(this.panelOpis);
            this.panelFormularz.Controls.Add(this.panelOpisUmowy);
            this.panelFormularz.Controls.Add(this.panelSelekcja);
            this.panelFormularz.Controls.Add(this.panelPrzyciski);
            this.panelFormularz.Location = new System.Drawing.Point(0, 103);
            this.panelFormularz.Size = new System.Drawing.Size(697, 472);
            this.panelFormularz.Controls.SetChildIndex(this.panelPrzyciski, 0);
            this.panelFormularz.Controls.SetChildIndex(this.panelSelekcja, 0);
            this.panelFormularz.Controls.SetChildIndex(this.panelOpisUmowy, 0);
            this.panelFormularz.Controls.SetChildIndex(this.panelOpis, 0);
            this.panelFormularz.Controls.SetChildIndex(this.grid, 0);
            this.panelFormularz.Controls.SetChildIndex(this.infraFormExtender, 0);
            // 
            // infraFormExtender
            // 
            this.infraFormExtender.Location = new System.Drawing.Point(6, 360);
            // 
            // bindingsourceXKOP_Table1
            // 
            this.bindingsourceXKOP_Table1.CurrentChanged += new System.EventHandler(this.bindingsourceXKOP_Table1_CurrentChanged_1);
            // 
            // filterCheckBox
            // 
            this.filterCheckBox.AutoSize = true;
            this.filterCheckBox.Grid = null;
            this.filterCheckBox.Location = new System.Drawing.Point(16, 13);
            this.filterCheckBox.Name = "filterCheckBox";
            this.filterCheckBox.Size = new System.Drawing.Size(110, 17);
            this.filterCheckBox.TabIndex = 0;
            this.filterCheckBox.TabStop = false;
            this.filterCheckBox.Text = "włącz/wyłącz filtr";
            this.filterCheckBox.UseVisualStyleBackColor = true;
            // 
            // panelPrzyciski
            // 
            this.panelPrzyciski.Controls.Add(this.buttonBO);
            this.panelPrzyciski.Controls.Add(this.buttonUsun);
            this.panelPrzyciski.Controls.Add(this.buttonZmien);
            this.panelPrzyciski.Controls.Add(this.buttonDopisz);
            this.panelPrzyciski.Controls.Add(this.buttonEkwiwalent);
            this.panelPrzyciski.Controls.Add(this.buttonWymiar);
            this.panelPrzyciski.Controls.Add(this.filterCheckBox);
            this.panelPrzyciski.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelPrzyciski.Location = new System.Drawing.Point(0, 431);
            this.panelPrzyciski.Name = "panelPrzyciski";
            this.panelPrzyciski.Size = new System.Drawing.Size(697, 41);
            this.panelPrzyciski.TabIndex = 1;
            // 
            // buttonBO
            // 
            this.buttonBO.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonBO.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.buttonBO.Location = new System.Drawing.Point(141, 9);
            this.buttonBO.Name = "buttonBO";
            this.buttonBO.Size = new System.Drawing.Size(80, 23);
            this.buttonBO.TabIndex = 6;
            this.buttonBO.Text = "Wylicz &BO";
            this.buttonBO.UseVisualStyleBackColor = true;
            // 
            // buttonUsun
            // 
            this.buttonUsun.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonUsun.Image = global::Infra.KP.Properties.Resources.Usuwanie;
            this.buttonUsun.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonUsun.Location = new System.Drawing.Point(610, 9);
            this.buttonUsun.Name = "buttonUsun";
            this.buttonUsun.Size = new System.Drawing.Size(75, 23);
            this.buttonUsun.TabIndex = 5;
            this.buttonUsun.Text = "&Usuń";
            this.buttonUsun.UseVisualStyleBackColor = true;
            // 
            // buttonZmien
            // 
            this.buttonZmien.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonZmien.Image = global::Infra.KP.Properties.Resources.Modyfikacja;
            this.buttonZmien.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonZmien.Location = new System.Drawing.Point(529, 9);
            this.buttonZmien.Name = "buttonZmien";
            this.buttonZmien.Size = new System.Drawing.Size(75, 23);
            this.buttonZmien.TabIndex = 4;
            this.buttonZmien.Text = "&Zmień";
            this.buttonZmien.UseVisualStyleBackColor = true;
            // 
            // buttonDopisz
            // 
            this.buttonDopisz.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonDopisz.Image = global::Infra.KP.Properties.Resources.Dopisywanie;
            this.buttonDopisz.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonDopisz.Location = new System.Drawing.Point(448, 9);
            this.buttonDopisz.Name = "buttonDopisz";
            this.buttonDopisz.Size = new System.Drawing.Size(75, 23);
            this.buttonDopisz.TabIndex = 3;
            this.buttonDopisz.Text = "&Dopisz";
            this.buttonDopisz.UseVisualStyleBackColor = true;
            // 
            // buttonEkwiwalent
            // 
            this.buttonEkwiwalent.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonEkwiwalent.Location = new System.Drawing.Point(330, 9);
            this.buttonEkwiwalent.Name = "buttonEkwiwalent";
            this.buttonEkwiwalent.Size = new System.Drawing.Size(112, 23);
            this.buttonEkwiwalent.TabIndex = 2;
            this.buttonEkwiwalent.Text = "Wylicz &ekwiwalent";
            this.buttonEkwiwalent.UseVisualStyleBackColor = true;
            // 
            // buttonWymiar
            // 
            this.buttonWymiar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonWymiar.Location = new System.Drawing.Point(227, 9);
            this.buttonWymiar.Name = "buttonWymiar";
            this.buttonWymiar.Size = new System.Drawing.Size(97, 23);
            this.buttonWymiar.TabIndex = 1;
            this.buttonWymiar.Text = "Wylicz &wymiar";
            this.buttonWymiar.UseVisualStyleBackColor = true;
            // 
            // statusStrip
            // 
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.statusDataAktualizacjiOpis,
            this.statusDataAktualizacji,
            this.statusOperatorOpis,
            this.statusOperator});
            this.statusStrip.Location = new System.Drawing.Point(0, 575);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.Size = new System.Drawing.Size(697, 22);
            this.statusStrip.TabIndex = 5;
            this.statusStrip.Text = "statusStrip";
            // 
            // statusDataAktualizacjiOpis
            // 
            this.statusDataAktualizacjiOpis.Name = "statusDataAktualizacjiOpis";
            this.statusDataAktualizacjiOpis.Size = new System.Drawing.Size(134, 17);
            this.statusDataAktualizacjiOpis.Text = "Data ostatniej aktualizacji:";
            // 
            // statusDataAktualizacji
            // 
            this.statusDataAktualizacji.Name = "statusDataAktualizacji";
            this.statusDataAktualizacji.Size = new System.Drawing.Size(113, 17);
            this.statusDataAktualizacji.Text = "statusDataAktualizacji";
            // 
            // statusOperatorOpis
            // 
            this.statusOperatorOpis.Name = "statusOperatorOpis";
            this.statusOperatorOpis.Size = new System.Drawing.Size(67, 17);
            this.statusOperatorOpis.Text = "Wprowadził:";
            // 
            // statusOperator
            // 
            this.statusOperator.Name = "statusOperator";
            this.statusOperator.Size = new System.Drawing.Size(81, 17);
            this.statusOperator.Text = "statusOperator";
            // 
            // panelSelekcja
            // 
            this.panelSelekcja.Controls.Add(this.grumowCombo);
            this.panelSelekcja.Controls.Add(this.labelGrUmow);
            this.panelSelekcja.Controls.Add(this.absencjaProstySlownik);
            this.panelSelekcja.Controls.Add(this.labelSymbolAbsencji);
            this.panelSelekcja.Controls.Add(this.rokNumeric);
            this.panelSelekcja.Controls.Add(this.labelRok);
            this.panelSelekcja.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelSelekcja.Location = new System.Drawing.Point(0, 0);
            this.panelSelekcja.Name = "panelSelekcja";
            this.panelSelekcja.Size = new System.Drawing.Size(697, 55);
            this.panelSelekcja.TabIndex = 2;
            // 
            // grumowCombo
            // 
            this.grumowCombo._NazwaPola = "";
            this.grumowCombo._PierwszaWartosc = -1;
            this.grumowCombo._Wymagane = false;
            this.grumowCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.grumowCombo.FormattingEnabled = true;
            this.grumowCombo.Location = new System.Drawing.Point(105, 22);
            this.grumowCombo.Name = "grumowCombo";
            this.grumowCombo.NullText = null;
            this.grumowCombo.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
            this.grumowCombo.ReadOnlyForeColor = System.Drawing.SystemColors.WindowText;
            this.grumowCombo.Size = new System.Drawing.Size(104, 21);
            this.grumowCombo.TabIndex = 6;
            // 
            // labelGrUmow
            // 
            this.labelGrUmow.AutoSize = true;
            this.labelGrUmow.Location = new System.Drawing.Point(102, 6);
            this.labelGrUmow.Name = "labelGrUmow";
            this.labelGrUmow.Size = new System.Drawing.Size(80, 13);
            this.labelGrUmow.TabIndex = 5;
            this.labelGrUmow.Text = "umowa o pracę";
            // 
            // absencjaProstySlownik
            // 
            this.absencjaProstySlownik._MaskaInfra = false;
            this.absencjaProstySlownik.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.absencjaProstySlownik.CzlonPo = "";
            this.absencjaProstySlownik.CzlonPrzed = "";
            this.absencjaProstySlownik.EditMask = null;
            this.absencjaProstySlownik.KlasaDziedzinowa = "Infra.GarmeTor.XSlSkPl";
            this.absencjaProstySlownik.Location = new System.Drawing.Point(306, 23);
            this.absencjaProstySlownik.MaxLength = 8;
            this.absencjaProstySlownik.Name = "absencjaProstySlownik";
            this.absencjaProstySlownik.NullText = null;
            this.absencjaProstySlownik.PlikDLL = "garmetor.dll";
            this.absencjaProstySlownik.Size = new System.Drawing.Size(307, 20);
            this.absencjaProstySlownik.StosunekDlugosci = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.absencjaProstySlownik.StronaBledow = Infra.Formy.StronaWyswietlania.Prawa;
            this.absencjaProstySlownik.StronaOpisu = Infra.Formy.StronaWyswietlania.Prawa;
            this.absencjaProstySlownik.TabIndex = 4;
            this.absencjaProstySlownik.Wartosc = null;
            // 
            // labelSymbolAbsencji
            // 
            this.labelSymbolAbsencji.AutoSize = true;
            this.labelSymbolAbsencji.Location = new System.Drawing.Point(303, 7);
            this.labelSymbolAbsencji.Name = "labelSymbolAbsencji";
            this.labelSymbolAbsencji.Size = new System.Drawing.Size(81, 13);
            this.labelSymbolAbsencji.TabIndex = 3;
            this.labelSymbolAbsencji.Text = "symbol absencji";
            // 
            // rokNumeric
            // 
            this.rokNumeric.Location = new System.Drawing.Point(227, 23);
            this.rokNumeric.Name = "rokNumeric";
            this.rokNumeric.Size = new System.Drawing.Size(62, 20);
            this.rokNumeric.TabIndex = 2;
            // 
            // labelRok
            // 
            this.labelRok.AutoSize = true;
            this.labelRok.Location = new System.Drawing.Point(225, 7);
            this.labelRok.Name = "labelRok";
            this.labelRok.Size = new System.Drawing.Size(22, 13);
            this.labelRok.TabIndex = 1;
            this.labelRok.Text = "rok";
            // 
            // panelOpis
            // 
            this.panelOpis.Controls.Add(this.groupboxKPLimitAbsStan);
            this.panelOpis.Controls.Add(this.groupboxBiezacaUmowa);
            this.panelOpis.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelOpis.Location = new System.Drawing.Point(0, 55);
            this.panelOpis.Name = "panelOpis";
            this.panelOpis.Size = new System.Drawing.Size(697, 169);
            this.panelOpis.TabIndex = 5;
            // 
            // groupboxKPLimitAbsStan
            // 
            this.groupboxKPLimitAbsStan.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupboxKPLimitAbsStan.Location = new System.Drawing.Point(0, 74);
            this.groupboxKPLimitAbsStan.Name = "groupboxKPLimitAbsStan";
            this.groupboxKPLimitAbsStan.Size = new System.Drawing.Size(697, 95);
            this.groupboxKPLimitAbsStan.TabIndex = 3;
            // 
            // groupboxBiezacaUmowa
            // 
            this.groupboxBiezacaUmowa.Controls.Add(this.panelBiezacaUmowa);
            this.groupboxBiezacaUmowa.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupboxBiezacaUmowa.Location = new System.Drawing.Point(0, 0);
            this.groupboxBiezacaUmowa.Name = "groupboxBiezacaUmowa";
            this.groupboxBiezacaUmowa.Padding = new System.Windows.Forms.Padding(3, 6, 3, 3);
            this.groupboxBiezacaUmowa.Size = new System.Drawing.Size(697, 74);
            this.groupboxBiezacaUmowa.TabIndex = 2;
            this.groupboxBiezacaUmowa.TabStop = false;
            this.groupboxBiezacaUmowa.Text = "Informacje o bieżącej umowie";
            // 
            // panelBiezacaUmowa
            // 
            this.panelBiezacaUmowa.AllowMessage_NieWskazanoUmowy = true;
            this.panelBiezacaUmowa.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelBiezacaUmowa.Location = new System.Drawing.Point(3, 19);
            this.panelBiezacaUmowa.Name = "panelBiezacaUmowa";
            this.panelBiezacaUmowa.Size = new System.Drawing.Size(691, 52);
            this.panelBiezacaUmowa.TabIndex = 2;
            this.panelBiezacaUmowa.TrybWyborUmowy = false;
            // 
            // panelOpisUmowy
            // 
            this.panelOpisUmowy.Controls.Add(this.groupboxOpisUmowy);
            this.panelOpisUmowy.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelOpisUmowy.Location = new System.Drawing.Point(0, 373);
            this.panelOpisUmowy.Name = "panelOpisUmowy";
            this.panelOpisUmowy.Padding = new System.Windows.Forms.Padding(0, 8, 0, 0);
            this.panelOpisUmowy.Size = new System.Drawing.Size(697, 58);
            this.panelOpisUmowy.TabIndex = 6;
            // 
            // groupboxOpisUmowy
            // 
            this.groupboxOpisUmowy.Controls.Add(this.panelWarunkiUmowy);
            this.groupboxOpisUmowy.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupboxOpisUmowy.Location = new System.Drawing.Point(0, 8);
            this.groupboxOpisUmowy.Name = "groupboxOpisUmowy";
            this.groupboxOpisUmowy.Padding = new System.Windows.Forms.Padding(3, 6, 3, 3);
            this.groupboxOpisUmowy.Size = new System.Drawing.Size(697, 50);
            this.groupboxOpisUmowy.TabIndex = 1;
            this.groupboxOpisUmowy.TabStop = false;
            this.groupboxOpisUmowy.Text = "warunki umowy (do wskazanego zapisu z tablicy limitów)";
            // 
            // panelWarunkiUmowy
            // 
            this.panelWarunkiUmowy.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelWarunkiUmowy.Location = new System.Drawing.Point(3, 19);
            this.panelWarunkiUmowy.Name = "panelWarunkiUmowy";
            this.panelWarunkiUmowy.Size = new System.Drawing.Size(691, 26);
            this.panelWarunkiUmowy.TabIndex = 2;
            this.panelWarunkiUmowy.TrybWyborUmowy = false;
            // 
            // grid
            // 
            this.grid.AllowEditing = true;
            this.grid.AutoSearchDelay = 5D;
            this.grid.ColumnInfo = resources.GetString("grid.ColumnInfo");
            this.grid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid.ExtendLastCol = false;
            this.grid.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.grid.KeyActionEnter = C1.Win.C1FlexGrid.KeyActionEnum.None;
            this.grid.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcrossOut;
            this.grid.Location = new System.Drawing.Point(0, 224);
            this.grid.Name = "grid";
            this.grid.OriginalFilter = "";
            this.grid.Rows.DefaultSize = 17;
            this.grid.Rows.Fixed = 2;
            this.grid.Size = new System.Drawing.Size(697, 149);
            this.grid.StyleInfo = resources.GetString("grid.StyleInfo");
            this.grid.TabIndex = 7;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(77, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(22, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "rok";
            // 
            // dataset
            // 
            this.dataset.DataSetName = "KPZATRLIMITYABSDataSet";
            this.dataset.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // KPZATR_LIMITYABS
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(697, 671);
            this.Name = "KPZATR_LIMITYABS";
            this.Text = "KPZATR_LIMITYABS";
            this.groupNazwiskoImiona.ResumeLayout(false);
            this.groupNazwiskoImiona.PerformLayout();
            this.toolStripContainer.ContentPanel.ResumeLayout(false);
            this.toolStripContainer.ContentPanel.PerformLayout();
            this.toolStripContainer.ResumeLayout(false);
            this.toolStripContainer.PerformLayout();
            this.panelNazwiskoImiona.ResumeLayout(false);
            this.panelFormularz.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bindingsourceWybraneOsoby)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingsourceTable1_Table2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingsourceXKOP_Table1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingsourceXKOP)).EndInit();
            this.panelPrzyciski.ResumeLayout(false);
            this.panelPrzyciski.PerformLayout();
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.panelSelekcja.ResumeLayout(false);
            this.panelSelekcja.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rokNumeric)).EndInit();
            this.panelOpis.ResumeLayout(false);
            this.groupboxBiezacaUmowa.ResumeLayout(false);
            this.panelOpisUmowy.ResumeLayout(false);
            this.groupboxOpisUmowy.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataset)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.BindingSource bindingsourceTable1_Table2;
        private System.Windows.Forms.BindingSource bindingsourceXKOP_Table1;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.BindingSource bindingsourceXKOP;
        private System.Windows.Forms.Panel panelPrzyciski;
        private Infra.Formy.FilterCheckBox filterCheckBox;
        private System.Windows.Forms.StatusStrip statusStrip;
        private System.Windows.Forms.Panel panelOpis;
        private System.Windows.Forms.Panel panelSelekcja;
        private Infra.Formy.InfraFlexGrid grid;
        private System.Windows.Forms.Panel panelOpisUmowy;
        private System.Windows.Forms.ToolStripStatusLabel statusDataAktualizacjiOpis;
        private System.Windows.Forms.ToolStripStatusLabel statusDataAktualizacji;
        private System.Windows.Forms.ToolStripStatusLabel statusOperatorOpis;
        private System.Windows.Forms.ToolStripStatusLabel statusOperator;
        private System.Windows.Forms.Label labelRok;
        private System.Windows.Forms.NumericUpDown rokNumeric;
        private System.Windows.Forms.Label labelSymbolAbsencji;
        private Infra.Formy.ProstySlownikKontrolka absencjaProstySlownik;
        private System.Windows.Forms.Button buttonUsun;
        private System.Windows.Forms.Button buttonZmien;
        private System.Windows.Forms.Button buttonDopisz;
        private System.Windows.Forms.Button buttonEkwiwalent;
        private System.Windows.Forms.Button buttonWymiar;
        private System.Windows.Forms.Label label1;
        private Infra.Formy.InfraCombo grumowCombo;
        private System.Windows.Forms.Label labelGrUmow;
        private System.Windows.Forms.Button buttonBO;
        private System.Windows.Forms.GroupBox groupboxOpisUmowy;
        private Infra.KP.Komponent.KPZATR.WarunkiUmowyPanel panelWarunkiUmowy;
        private Infra.KP.Komponent.KPZATR.KPLimitAbsStanGroupBox groupboxKPLimitAbsStan;
        private System.Windows.Forms.GroupBox groupboxBiezacaUmowa;
        private Infra.KP.Komponent.KPZATR.WarunkiUmowyPanel panelBiezacaUmowa;
    }
}
