namespace Infra.KP.Kadry.KPZATR
{
	partial class KPZATR_UP_ANEKS
	{
		private System.ComponentModel.IContainer components;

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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(KPZATR_UP_ANEKS));
			this.buttonUsun = new System.Windows.Forms.Button();
			this.buttonZmien = new System.Windows.Forms.Button();
			this.buttonDopisz = new System.Windows.Forms.Button();
			this.buttonPodglad = new System.Windows.Forms.Button();
			this.tabWarunki = new System.Windows.Forms.TabControl();
			this.tabpageWarunkiZatrudn = new System.Windows.Forms.TabPage();
			this.gridWarZatrud = new Infra.Formy.InfraTrueDbGrid();
			this.bindsourceWarZatrud = new System.Windows.Forms.BindingSource(this.components);
			this.datasetKPZATRUPANEKS = new KPZATRUPANEKSDataSet();
			this.panelWarunZatrud = new System.Windows.Forms.Panel();
			this.labelMiejscePracy = new System.Windows.Forms.Label();
			this.miejscepracyText = new System.Windows.Forms.TextBox();
			this.tabpageWarunkiWynagr = new System.Windows.Forms.TabPage();
			this.gridWarWynagr = new Infra.Formy.InfraTrueDbGrid();
			this.bindsourceWarWynagr = new System.Windows.Forms.BindingSource(this.components);
			this.panelWarunWynagr = new System.Windows.Forms.Panel();
			this.labelSystemPlacy = new System.Windows.Forms.Label();
			this.systemplacyText = new System.Windows.Forms.TextBox();
			this.labelMiejsceWyplaty = new System.Windows.Forms.Label();
			this.miejscewyplatyText = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.textBox2 = new System.Windows.Forms.TextBox();
			this.bindsourceKPKUPiC = new System.Windows.Forms.BindingSource(this.components);
			((System.ComponentModel.ISupportInitialize)(this.imionanazwiskoText)).BeginInit();
			this.panelPrzyciski.SuspendLayout();
			this.groupWybranaOsoba.SuspendLayout();
			this.panelMid.SuspendLayout();
			this.groupUmowa.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.symbolnazwaumowyText)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.sposobzakonczText)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.okreswaznosciodDate)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.okreswaznoscidoDate)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.datazakonczDate)).BeginInit();
			this.tabWarunki.SuspendLayout();
			this.tabpageWarunkiZatrudn.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridWarZatrud)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bindsourceWarZatrud)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.datasetKPZATRUPANEKS)).BeginInit();
			this.panelWarunZatrud.SuspendLayout();
			this.tabpageWarunkiWynagr.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridWarWynagr)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bindsourceWarWynagr)).BeginInit();
			this.panelWarunWynagr.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.bindsourceKPKUPiC)).BeginInit();
			this.SuspendLayout();
			// 
			// groupDaneDoEdycji
			// 
			this.groupDaneDoEdycji.BackColor = System.Drawing.SystemColors.Control;
			this.groupDaneDoEdycji.Dock = System.Windows.Forms.DockStyle.Top;
			this.groupDaneDoEdycji.Size = new System.Drawing.Size(754, 0);
			this.groupDaneDoEdycji.Text = "";
			this.groupDaneDoEdycji.Visible = false;
			// 
			// imionanazwiskoText
			// 
			this.imionanazwiskoText.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
			this.imionanazwiskoText.ErrorInfo.ErrorMessageCaption = "Błąd maski";
			this.imionanazwiskoText.ErrorInfo.ShowErrorMessage = false;
			this.imionanazwiskoText.Size = new System.Drawing.Size(426, 20);
			// 
			// panelPrzyciski
			// 
			this.panelPrzyciski.Controls.Add(this.buttonUsun);
			this.panelPrzyciski.Controls.Add(this.buttonDopisz);
			this.panelPrzyciski.Controls.Add(this.buttonZmien);
			this.panelPrzyciski.Controls.Add(this.buttonPodglad);
			this.panelPrzyciski.Location = new System.Drawing.Point(0, 436);
			this.panelPrzyciski.Size = new System.Drawing.Size(770, 37);
			this.panelPrzyciski.Controls.SetChildIndex(this.infraFormExtender, 0);
			this.panelPrzyciski.Controls.SetChildIndex(this.buttonAnuluj, 0);
			this.panelPrzyciski.Controls.SetChildIndex(this.buttonOK, 0);
			this.panelPrzyciski.Controls.SetChildIndex(this.buttonPodglad, 0);
			this.panelPrzyciski.Controls.SetChildIndex(this.buttonZmien, 0);
			this.panelPrzyciski.Controls.SetChildIndex(this.buttonDopisz, 0);
			this.panelPrzyciski.Controls.SetChildIndex(this.buttonUsun, 0);
			// 
			// buttonAnuluj
			// 
			this.buttonAnuluj.Location = new System.Drawing.Point(274, 6);
			this.buttonAnuluj.Visible = false;
			// 
			// buttonOK
			// 
			this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonOK.Location = new System.Drawing.Point(193, 6);
			this.buttonOK.Visible = false;
			// 
			// groupWybranaOsoba
			// 
			this.groupWybranaOsoba.Size = new System.Drawing.Size(754, 53);
			// 
			// panelMid
			// 
			this.panelMid.Controls.Add(this.tabWarunki);
			this.panelMid.Size = new System.Drawing.Size(754, 250);
			this.panelMid.Controls.SetChildIndex(this.tabWarunki, 0);
			this.panelMid.Controls.SetChildIndex(this.groupDaneDoEdycji, 0);
			// 
			// groupUmowa
			// 
			this.groupUmowa.Size = new System.Drawing.Size(754, 109);
			// 
			// symbolnazwaumowyText
			// 
			this.symbolnazwaumowyText.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
			this.symbolnazwaumowyText.ErrorInfo.ErrorMessageCaption = "Błąd maski";
			this.symbolnazwaumowyText.ErrorInfo.ShowErrorMessage = false;
			this.symbolnazwaumowyText.Size = new System.Drawing.Size(582, 20);
			// 
			// sposobzakonczText
			// 
			this.sposobzakonczText.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
			this.sposobzakonczText.ErrorInfo.ErrorMessageCaption = "Błąd maski";
			this.sposobzakonczText.ErrorInfo.ShowErrorMessage = false;
			this.sposobzakonczText.Size = new System.Drawing.Size(465, 20);
			// 
			// okreswaznosciodDate
			// 
			this.okreswaznosciodDate.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage")));
			this.okreswaznosciodDate.ButtonImages.ModalImage = ((System.Drawing.Image)(resources.GetObject("resource.ModalImage")));
			this.okreswaznosciodDate.Calendar.UIStrings.Content = new string[] {
        "&Clear:&Wyczyść",
        "&Today:&Dziś"};
			// 
			// okreswaznoscidoDate
			// 
			this.okreswaznoscidoDate.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage1")));
			this.okreswaznoscidoDate.ButtonImages.ModalImage = ((System.Drawing.Image)(resources.GetObject("resource.ModalImage1")));
			this.okreswaznoscidoDate.Calendar.UIStrings.Content = new string[] {
        "&Clear:&Wyczyść",
        "&Today:&Dziś"};
			// 
			// datazakonczDate
			// 
			this.datazakonczDate.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage2")));
			this.datazakonczDate.ButtonImages.ModalImage = ((System.Drawing.Image)(resources.GetObject("resource.ModalImage2")));
			this.datazakonczDate.Calendar.UIStrings.Content = new string[] {
        "&Clear:&Wyczyść",
        "&Today:&Dziś"};
			// 
			// buttonUsun
			// 
			this.buttonUsun.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonUsun.Image = global::Infra.KP.Properties.Resources.Usuwanie;
			this.buttonUsun.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.buttonUsun.Location = new System.Drawing.Point(685, 6);
			this.buttonUsun.Name = "buttonUsun";
			this.buttonUsun.Size = new System.Drawing.Size(75, 23);
			this.buttonUsun.TabIndex = 3;
			this.buttonUsun.Text = "&Usuń";
			this.buttonUsun.UseVisualStyleBackColor = true;
			this.buttonUsun.Click += new System.EventHandler(this.buttonUsun_Click);
			// 
			// buttonZmien
			// 
			this.buttonZmien.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonZmien.Image = global::Infra.KP.Properties.Resources.Modyfikacja;
			this.buttonZmien.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.buttonZmien.Location = new System.Drawing.Point(604, 6);
			this.buttonZmien.Name = "buttonZmien";
			this.buttonZmien.Size = new System.Drawing.Size(75, 23);
			this.buttonZmien.TabIndex = 4;
			this.buttonZmien.Text = "&Zmień";
			this.buttonZmien.UseVisualStyleBackColor = true;
			this.buttonZmien.Click += new System.EventHandler(this.buttonZmien_Click);
			// 
			// buttonDopisz
			// 
			this.buttonDopisz.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonDopisz.Image = global::Infra.KP.Properties.Resources.Dopisywanie;
			this.buttonDopisz.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.buttonDopisz.Location = new System.Drawing.Point(523, 6);
			this.buttonDopisz.Name = "buttonDopisz";
			this.buttonDopisz.Size = new System.Drawing.Size(75, 23);
			this.buttonDopisz.TabIndex = 5;
			this.buttonDopisz.Text = "&Dopisz";
			this.buttonDopisz.UseVisualStyleBackColor = true;
			this.buttonDopisz.Click += new System.EventHandler(this.buttonDopisz_Click);
			// 
			// buttonPodglad
			// 
			this.buttonPodglad.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonPodglad.Location = new System.Drawing.Point(442, 6);
			this.buttonPodglad.Name = "buttonPodglad";
			this.buttonPodglad.Size = new System.Drawing.Size(75, 23);
			this.buttonPodglad.TabIndex = 6;
			this.buttonPodglad.Text = "&Szczegóły";
			this.buttonPodglad.UseVisualStyleBackColor = true;
			this.buttonPodglad.Click += new System.EventHandler(this.buttonPodglad_Click);
			// 
			// tabWarunki
			// 
			this.tabWarunki.Controls.Add(this.tabpageWarunkiZatrudn);
			this.tabWarunki.Controls.Add(this.tabpageWarunkiWynagr);
			this.tabWarunki.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabWarunki.Location = new System.Drawing.Point(0, 0);
			this.tabWarunki.Name = "tabWarunki";
			this.tabWarunki.SelectedIndex = 0;
			this.tabWarunki.Size = new System.Drawing.Size(754, 250);
			this.tabWarunki.TabIndex = 3;
			// 
			// tabpageWarunkiZatrudn
			// 
			this.tabpageWarunkiZatrudn.Controls.Add(this.gridWarZatrud);
			this.tabpageWarunkiZatrudn.Controls.Add(this.panelWarunZatrud);
			this.tabpageWarunkiZatrudn.Location = new System.Drawing.Point(4, 22);
			this.tabpageWarunkiZatrudn.Name = "tabpageWarunkiZatrudn";
			this.tabpageWarunkiZatrudn.Padding = new System.Windows.Forms.Padding(3);
			this.tabpageWarunkiZatrudn.Size = new System.Drawing.Size(746, 224);
			this.tabpageWarunkiZatrudn.TabIndex = 0;
			this.tabpageWarunkiZatrudn.Text = "Warunki zatrudnienia";
			this.tabpageWarunkiZatrudn.UseVisualStyleBackColor = true;
			// 
			// gridWarZatrud
			// 
			this.gridWarZatrud._PoziomRozwijaniaAutomatycznego = 0;
			this.gridWarZatrud._RozwijajWiersze = false;
			this.gridWarZatrud._SzukanieInkrementacyjne = true;
			this.gridWarZatrud.AllowUpdate = false;
			this.gridWarZatrud.DataSource = this.bindsourceWarZatrud;
			this.gridWarZatrud.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridWarZatrud.GroupByCaption = "Przeciągnij tu kolumnę by grupować po tej kolumnie";
			this.gridWarZatrud.Images.Add(((System.Drawing.Image)(resources.GetObject("gridWarZatrud.Images"))));
			this.gridWarZatrud.Location = new System.Drawing.Point(3, 3);
			this.gridWarZatrud.MaintainRowCurrency = true;
			this.gridWarZatrud.MultiSelect = C1.Win.C1TrueDBGrid.MultiSelectEnum.None;
			this.gridWarZatrud.Name = "gridWarZatrud";
			this.gridWarZatrud.PreviewInfo.Location = new System.Drawing.Point(0, 0);
			this.gridWarZatrud.PreviewInfo.Size = new System.Drawing.Size(0, 0);
			this.gridWarZatrud.PreviewInfo.ZoomFactor = 75D;
			this.gridWarZatrud.PrintInfo.PageSettings = ((System.Drawing.Printing.PageSettings)(resources.GetObject("gridWarZatrud.PrintInfo.PageSettings")));
			this.gridWarZatrud.Size = new System.Drawing.Size(740, 190);
			this.gridWarZatrud.TabIndex = 4;
			this.gridWarZatrud.Text = "infraTrueDbGrid1";
			this.gridWarZatrud.PropBag = resources.GetString("gridWarZatrud.PropBag");
			// 
			// bindsourceWarZatrud
			// 
			this.bindsourceWarZatrud.DataMember = "KPKHP";
			this.bindsourceWarZatrud.DataSource = this.datasetKPZATRUPANEKS;
			this.bindsourceWarZatrud.ListChanged += new System.ComponentModel.ListChangedEventHandler(this.bindsourceWarZatrud_ListChanged);
			// 
			// datasetKPZATRUPANEKS
			// 
			this.datasetKPZATRUPANEKS.DataSetName = "KPZATRUPANEKSDataSet";
			this.datasetKPZATRUPANEKS.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
			// 
			// panelWarunZatrud
			// 
			this.panelWarunZatrud.Controls.Add(this.labelMiejscePracy);
			this.panelWarunZatrud.Controls.Add(this.miejscepracyText);
			this.panelWarunZatrud.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelWarunZatrud.Location = new System.Drawing.Point(3, 193);
			this.panelWarunZatrud.Name = "panelWarunZatrud";
			this.panelWarunZatrud.Size = new System.Drawing.Size(740, 28);
			this.panelWarunZatrud.TabIndex = 3;
			// 
			// labelMiejscePracy
			// 
			this.labelMiejscePracy.AutoSize = true;
			this.labelMiejscePracy.Location = new System.Drawing.Point(2, 8);
			this.labelMiejscePracy.Name = "labelMiejscePracy";
			this.labelMiejscePracy.Size = new System.Drawing.Size(72, 13);
			this.labelMiejscePracy.TabIndex = 2;
			this.labelMiejscePracy.Text = "Miejsce pracy";
			// 
			// miejscepracyText
			// 
			this.miejscepracyText.Location = new System.Drawing.Point(86, 4);
			this.miejscepracyText.Name = "miejscepracyText";
			this.miejscepracyText.ReadOnly = true;
			this.miejscepracyText.Size = new System.Drawing.Size(638, 20);
			this.miejscepracyText.TabIndex = 1;
			// 
			// tabpageWarunkiWynagr
			// 
			this.tabpageWarunkiWynagr.Controls.Add(this.gridWarWynagr);
			this.tabpageWarunkiWynagr.Controls.Add(this.panelWarunWynagr);
			this.tabpageWarunkiWynagr.Location = new System.Drawing.Point(4, 22);
			this.tabpageWarunkiWynagr.Name = "tabpageWarunkiWynagr";
			this.tabpageWarunkiWynagr.Padding = new System.Windows.Forms.Padding(3);
			this.tabpageWarunkiWynagr.Size = new System.Drawing.Size(746, 224);
			this.tabpageWarunkiWynagr.TabIndex = 1;
			this.tabpageWarunkiWynagr.Text = "Wynagrodzenie";
			this.tabpageWarunkiWynagr.UseVisualStyleBackColor = true;
			// 
			// gridWarWynagr
			// 
			this.gridWarWynagr._PoziomRozwijaniaAutomatycznego = 0;
			this.gridWarWynagr._RozwijajWiersze = false;
			this.gridWarWynagr._SzukanieInkrementacyjne = true;
			this.gridWarWynagr.AllowUpdate = false;
			this.gridWarWynagr.DataSource = this.bindsourceWarWynagr;
			this.gridWarWynagr.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridWarWynagr.GroupByCaption = "Przeciągnij tu kolumnę by grupować po tej kolumnie";
			this.gridWarWynagr.Images.Add(((System.Drawing.Image)(resources.GetObject("gridWarWynagr.Images"))));
			this.gridWarWynagr.Location = new System.Drawing.Point(3, 3);
			this.gridWarWynagr.MaintainRowCurrency = true;
			this.gridWarWynagr.MultiSelect = C1.Win.C1TrueDBGrid.MultiSelectEnum.None;
			this.gridWarWynagr.Name = "gridWarWynagr";
			this.gridWarWynagr.PreviewInfo.Location = new System.Drawing.Point(0, 0);
			this.gridWarWynagr.PreviewInfo.Size = new System.Drawing.Size(0, 0);
			this.gridWarWynagr.PreviewInfo.ZoomFactor = 75D;
			this.gridWarWynagr.PrintInfo.PageSettings = ((System.Drawing.Printing.PageSettings)(resources.GetObject("gridWarWynagr.PrintInfo.PageSettings")));
			this.gridWarWynagr.Size = new System.Drawing.Size(740, 190);
			this.gridWarWynagr.TabIndex = 1;
			this.gridWarWynagr.Text = "infraTrueDbGrid1";
			this.gridWarWynagr.RowColChange += new C1.Win.C1TrueDBGrid.RowColChangeEventHandler(this.gridWarWynagr_RowColChange);
			this.gridWarWynagr.PropBag = resources.GetString("gridWarWynagr.PropBag");
			// 
			// bindsourceWarWynagr
			// 
			this.bindsourceWarWynagr.DataMember = "KPKUPlace";
			this.bindsourceWarWynagr.DataSource = this.datasetKPZATRUPANEKS;
			// 
			// panelWarunWynagr
			// 
			this.panelWarunWynagr.Controls.Add(this.labelSystemPlacy);
			this.panelWarunWynagr.Controls.Add(this.systemplacyText);
			this.panelWarunWynagr.Controls.Add(this.labelMiejsceWyplaty);
			this.panelWarunWynagr.Controls.Add(this.miejscewyplatyText);
			this.panelWarunWynagr.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelWarunWynagr.Location = new System.Drawing.Point(3, 193);
			this.panelWarunWynagr.Name = "panelWarunWynagr";
			this.panelWarunWynagr.Size = new System.Drawing.Size(740, 28);
			this.panelWarunWynagr.TabIndex = 0;
			// 
			// labelSystemPlacy
			// 
			this.labelSystemPlacy.AutoSize = true;
			this.labelSystemPlacy.Location = new System.Drawing.Point(2, 8);
			this.labelSystemPlacy.Name = "labelSystemPlacy";
			this.labelSystemPlacy.Size = new System.Drawing.Size(71, 13);
			this.labelSystemPlacy.TabIndex = 6;
			this.labelSystemPlacy.Text = "System płacy";
			// 
			// systemplacyText
			// 
			this.systemplacyText.Location = new System.Drawing.Point(86, 4);
			this.systemplacyText.Name = "systemplacyText";
			this.systemplacyText.ReadOnly = true;
			this.systemplacyText.Size = new System.Drawing.Size(252, 20);
			this.systemplacyText.TabIndex = 5;
			// 
			// labelMiejsceWyplaty
			// 
			this.labelMiejsceWyplaty.AutoSize = true;
			this.labelMiejsceWyplaty.Location = new System.Drawing.Point(358, 8);
			this.labelMiejsceWyplaty.Name = "labelMiejsceWyplaty";
			this.labelMiejsceWyplaty.Size = new System.Drawing.Size(83, 13);
			this.labelMiejsceWyplaty.TabIndex = 4;
			this.labelMiejsceWyplaty.Text = "Miejsce wypłaty";
			// 
			// miejscewyplatyText
			// 
			this.miejscewyplatyText.Location = new System.Drawing.Point(460, 4);
			this.miejscewyplatyText.Name = "miejscewyplatyText";
			this.miejscewyplatyText.ReadOnly = true;
			this.miejscewyplatyText.Size = new System.Drawing.Size(252, 20);
			this.miejscewyplatyText.TabIndex = 3;
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(2, 8);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(72, 13);
			this.label4.TabIndex = 2;
			this.label4.Text = "Miejsce pracy";
			// 
			// textBox2
			// 
			this.textBox2.Location = new System.Drawing.Point(86, 4);
			this.textBox2.Name = "textBox2";
			this.textBox2.ReadOnly = true;
			this.textBox2.Size = new System.Drawing.Size(580, 20);
			this.textBox2.TabIndex = 1;
			// 
			// KPZATR_UP_ANEKS
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = null;
			this.ClientSize = new System.Drawing.Size(770, 473);
			this.Name = "KPZATR_UP_ANEKS";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Historia umowy o pracę, aneksy";
			((System.ComponentModel.ISupportInitialize)(this.imionanazwiskoText)).EndInit();
			this.panelPrzyciski.ResumeLayout(false);
			this.groupWybranaOsoba.ResumeLayout(false);
			this.groupWybranaOsoba.PerformLayout();
			this.panelMid.ResumeLayout(false);
			this.groupUmowa.ResumeLayout(false);
			this.groupUmowa.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.symbolnazwaumowyText)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.sposobzakonczText)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.okreswaznosciodDate)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.okreswaznoscidoDate)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.datazakonczDate)).EndInit();
			this.tabWarunki.ResumeLayout(false);
			this.tabpageWarunkiZatrudn.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gridWarZatrud)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bindsourceWarZatrud)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.datasetKPZATRUPANEKS)).EndInit();
			this.panelWarunZatrud.ResumeLayout(false);
			this.panelWarunZatrud.PerformLayout();
			this.tabpageWarunkiWynagr.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gridWarWynagr)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bindsourceWarWynagr)).EndInit();
			this.panelWarunWynagr.ResumeLayout(false);
			this.panelWarunWynagr.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.bindsourceKPKUPiC)).EndInit();
			this.ResumeLayout(false);
		}

		private System.Windows.Forms.Button buttonUsun;
		private System.Windows.Forms.Button buttonDopisz;
		private System.Windows.Forms.Button buttonZmien;
		private System.Windows.Forms.Button buttonPodglad;
		private System.Windows.Forms.TabControl tabWarunki;
		private System.Windows.Forms.TabPage tabpageWarunkiZatrudn;
		private System.Windows.Forms.TabPage tabpageWarunkiWynagr;
		private System.Windows.Forms.Panel panelWarunZatrud;
		private System.Windows.Forms.Label labelMiejscePracy;
		private System.Windows.Forms.TextBox miejscepracyText;
		private Infra.Formy.InfraTrueDbGrid gridWarZatrud;
		private System.Windows.Forms.Panel panelWarunWynagr;
		private System.Windows.Forms.Label labelSystemPlacy;
		private System.Windows.Forms.TextBox systemplacyText;
		private System.Windows.Forms.Label labelMiejsceWyplaty;
		private System.Windows.Forms.TextBox miejscewyplatyText;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.TextBox textBox2;
		private Infra.Formy.InfraTrueDbGrid gridWarWynagr;
		private System.Windows.Forms.BindingSource bindsourceWarZatrud;
		private System.Windows.Forms.BindingSource bindsourceWarWynagr;
		private KPZATRUPANEKSDataSet datasetKPZATRUPANEKS;
		private System.Windows.Forms.BindingSource bindsourceKPKUPiC;
	}
}
