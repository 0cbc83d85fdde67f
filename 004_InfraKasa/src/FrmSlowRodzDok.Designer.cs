namespace Infra.Kasa {
	partial class FrmSlowRodzDok {
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			components = new System.ComponentModel.Container();
			C1.Win.C1List.Style style1 = new C1.Win.C1List.Style();
			C1.Win.C1List.Style style2 = new C1.Win.C1List.Style();
			C1.Win.C1List.Style style3 = new C1.Win.C1List.Style();
			C1.Win.C1List.Style style4 = new C1.Win.C1List.Style();
			C1.Win.C1List.Style style5 = new C1.Win.C1List.Style();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSlowRodzDok));
			C1.Win.C1List.Style style6 = new C1.Win.C1List.Style();
			C1.Win.C1List.Style style7 = new C1.Win.C1List.Style();
			C1.Win.C1List.Style style8 = new C1.Win.C1List.Style();
			this.panel1 = new System.Windows.Forms.Panel();
			this.btnPokaz = new System.Windows.Forms.Button();
			this.cbWszyskieKasy = new System.Windows.Forms.CheckBox();
			this.checkFiltr = new System.Windows.Forms.CheckBox();
			this.infraForm4Buttons = new Infra.Formy.InfraForm4Buttons();
			this.ifeExtender = new Infra.Formy.InfraFormExtender(this.components);
			this.panel2 = new System.Windows.Forms.Panel();
			this.label2 = new System.Windows.Forms.Label();
			this.tbWaluta = new System.Windows.Forms.TextBox();
			this.tbNazwaRejestru = new System.Windows.Forms.TextBox();
			this.cbRejestry = new Infra.Formy.InfraC1Combo();
			this.bdsRejestry = new System.Windows.Forms.BindingSource(this.components);
			this.ds = new Infra.Kasa.DSSlowRodzDokum();
			this.dg = new Infra.Formy.InfraFlexGrid();
			this.bds = new System.Windows.Forms.BindingSource(this.components);
			this.panel1.SuspendLayout();
			this.panel2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.cbRejestry)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bdsRejestry)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ds)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dg)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bds)).BeginInit();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(240)))), ((int)(((byte)(180)))));
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panel1.Controls.Add(this.btnPokaz);
			this.panel1.Controls.Add(this.cbWszyskieKasy);
			this.panel1.Controls.Add(this.checkFiltr);
			this.panel1.Controls.Add(this.infraForm4Buttons);
			this.panel1.Controls.Add(this.ifeExtender);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel1.Location = new System.Drawing.Point(0, 485);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(901, 48);
			this.panel1.TabIndex = 24;
			// 
			// btnPokaz
			// 
			this.btnPokaz.Location = new System.Drawing.Point(344, 13);
			this.btnPokaz.Name = "btnPokaz";
			this.btnPokaz.Size = new System.Drawing.Size(75, 23);
			this.btnPokaz.TabIndex = 19;
			this.btnPokaz.Text = "Pokaż";
			this.btnPokaz.UseVisualStyleBackColor = true;
			this.btnPokaz.Visible = false;
			this.btnPokaz.Click += new System.EventHandler(this.btnPokaz_Click);
			// 
			// cbWszyskieKasy
			// 
			this.cbWszyskieKasy.AutoSize = true;
			this.cbWszyskieKasy.Location = new System.Drawing.Point(175, 16);
			this.cbWszyskieKasy.Name = "cbWszyskieKasy";
			this.cbWszyskieKasy.Size = new System.Drawing.Size(129, 17);
			this.cbWszyskieKasy.TabIndex = 18;
			this.cbWszyskieKasy.Text = "Pokaż wszystkie kasy";
			this.cbWszyskieKasy.UseVisualStyleBackColor = true;
			this.cbWszyskieKasy.CheckedChanged += new System.EventHandler(this.cbWszyskieKasy_CheckedChanged);
			// 
			// checkFiltr
			// 
			this.checkFiltr.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.checkFiltr.AutoSize = true;
			this.checkFiltr.Location = new System.Drawing.Point(15, 16);
			this.checkFiltr.Name = "checkFiltr";
			this.checkFiltr.Size = new System.Drawing.Size(42, 17);
			this.checkFiltr.TabIndex = 17;
			this.checkFiltr.Text = "Filtr";
			this.checkFiltr.UseVisualStyleBackColor = true;
			this.checkFiltr.CheckedChanged += new System.EventHandler(this.checkFiltr_CheckedChanged);
			// 
			// infraForm4Buttons
			// 
			this.infraForm4Buttons.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.infraForm4Buttons.BtnDopisz.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.infraForm4Buttons.BtnDopisz.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.infraForm4Buttons.BtnDopisz.ImageIndex = 1;
			this.infraForm4Buttons.BtnDopisz.Location = new System.Drawing.Point(267, 0);
			this.infraForm4Buttons.BtnDopisz.Margin = new System.Windows.Forms.Padding(6, 0, 0, 0);
			this.infraForm4Buttons.BtnDopisz.Name = "btnDopisz";
			this.infraForm4Buttons.BtnDopisz.Size = new System.Drawing.Size(100, 23);
			this.infraForm4Buttons.BtnDopisz.TabIndex = 2;
			this.infraForm4Buttons.BtnDopisz.Text = "&Dopisz";
			this.infraForm4Buttons.BtnDopisz.UseVisualStyleBackColor = true;
			this.infraForm4Buttons.BtnOk.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.infraForm4Buttons.BtnOk.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.infraForm4Buttons.BtnOk.ImageIndex = 0;
			this.infraForm4Buttons.BtnOk.Location = new System.Drawing.Point(219, 29);
			this.infraForm4Buttons.BtnOk.Margin = new System.Windows.Forms.Padding(0);
			this.infraForm4Buttons.BtnOk.Name = "btnOk";
			this.infraForm4Buttons.BtnOk.Size = new System.Drawing.Size(100, 23);
			this.infraForm4Buttons.BtnOk.TabIndex = 1;
			this.infraForm4Buttons.BtnOk.Text = "&OK";
			this.infraForm4Buttons.BtnOk.UseVisualStyleBackColor = true;
			this.infraForm4Buttons.BtnOk.Visible = false;
			this.infraForm4Buttons.BtnOkVisible = false;
			this.infraForm4Buttons.BtnUsun.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.infraForm4Buttons.BtnUsun.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.infraForm4Buttons.BtnUsun.ImageIndex = 3;
			this.infraForm4Buttons.BtnUsun.Location = new System.Drawing.Point(479, 0);
			this.infraForm4Buttons.BtnUsun.Margin = new System.Windows.Forms.Padding(6, 0, 0, 0);
			this.infraForm4Buttons.BtnUsun.Name = "btnUsun";
			this.infraForm4Buttons.BtnUsun.Size = new System.Drawing.Size(100, 23);
			this.infraForm4Buttons.BtnUsun.TabIndex = 4;
			this.infraForm4Buttons.BtnUsun.Text = "&Usuń";
			this.infraForm4Buttons.BtnUsun.UseVisualStyleBackColor = true;
			this.infraForm4Buttons.BtnZmien.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.infraForm4Buttons.BtnZmien.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.infraForm4Buttons.BtnZmien.ImageIndex = 2;
			this.infraForm4Buttons.BtnZmien.Location = new System.Drawing.Point(373, 0);
			this.infraForm4Buttons.BtnZmien.Margin = new System.Windows.Forms.Padding(6, 0, 0, 0);
			this.infraForm4Buttons.BtnZmien.Name = "btnZmien";
			this.infraForm4Buttons.BtnZmien.Size = new System.Drawing.Size(100, 23);
			this.infraForm4Buttons.BtnZmien.TabIndex = 3;
			this.infraForm4Buttons.BtnZmien.Text = "&Zmień";
			this.infraForm4Buttons.BtnZmien.UseVisualStyleBackColor = true;
			this.infraForm4Buttons.Location = new System.Drawing.Point(311, 13);
			this.infraForm4Buttons.Margin = new System.Windows.Forms.Padding(0);
			this.infraForm4Buttons.Name = "infraForm4Buttons";
			this.infraForm4Buttons.Size = new System.Drawing.Size(579, 24);
			this.infraForm4Buttons.TabIndex = 16;
			this.infraForm4Buttons.DopiszClick += new System.EventHandler(this.infraForm4Buttons_DopiszClick);
			this.infraForm4Buttons.ZmienClick += new System.EventHandler(this.infraForm4Buttons_ZmienClick);
			this.infraForm4Buttons.UsunClick += new System.EventHandler(this.infraForm4Buttons_UsunClick);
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
			this.panel2.Controls.Add(this.label2);
			this.panel2.Controls.Add(this.tbWaluta);
			this.panel2.Controls.Add(this.tbNazwaRejestru);
			this.panel2.Controls.Add(this.cbRejestry);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel2.Location = new System.Drawing.Point(0, 0);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(901, 46);
			this.panel2.TabIndex = 25;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(13, 14);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(31, 13);
			this.label2.TabIndex = 513;
			this.label2.Text = "Kasa";
			// 
			// tbWaluta
			// 
			this.tbWaluta.Location = new System.Drawing.Point(211, 11);
			this.tbWaluta.Name = "tbWaluta";
			this.tbWaluta.ReadOnly = true;
			this.tbWaluta.Size = new System.Drawing.Size(109, 20);
			this.tbWaluta.TabIndex = 512;
			this.tbWaluta.TabStop = false;
			// 
			// tbNazwaRejestru
			// 
			this.tbNazwaRejestru.Location = new System.Drawing.Point(326, 11);
			this.tbNazwaRejestru.Name = "tbNazwaRejestru";
			this.tbNazwaRejestru.ReadOnly = true;
			this.tbNazwaRejestru.Size = new System.Drawing.Size(407, 20);
			this.tbNazwaRejestru.TabIndex = 511;
			this.tbNazwaRejestru.TabStop = false;
			// 
			// cbRejestry
			// 
			this.cbRejestry._NazwaPola = "";
			this.cbRejestry._PierwszaWartosc = -1;
			this.cbRejestry._Wymagane = true;
			this.cbRejestry.AddItemSeparator = ';';
			this.cbRejestry.Caption = "";
			this.cbRejestry.CaptionHeight = 17;
			this.cbRejestry.CaptionStyle = style1;
			this.cbRejestry.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
			this.cbRejestry.ColumnCaptionHeight = 17;
			this.cbRejestry.ColumnFooterHeight = 17;
			this.cbRejestry.ComboStyle = C1.Win.C1List.ComboStyleEnum.DropdownList;
			this.cbRejestry.ContentHeight = 15;
			this.cbRejestry.DataSource = this.bdsRejestry;
			this.cbRejestry.DeadAreaBackColor = System.Drawing.Color.Empty;
			this.cbRejestry.DisplayMember = "SyRejestru";
			this.cbRejestry.EditorBackColor = System.Drawing.SystemColors.Window;
			this.cbRejestry.EditorFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.cbRejestry.EditorForeColor = System.Drawing.SystemColors.WindowText;
			this.cbRejestry.EditorHeight = 15;
			this.cbRejestry.EvenRowStyle = style2;
			this.cbRejestry.FooterStyle = style3;
			this.cbRejestry.HeadingStyle = style4;
			this.cbRejestry.HighLightRowStyle = style5;
			this.cbRejestry.Images.Add(((System.Drawing.Image)(resources.GetObject("cbRejestry.Images"))));
			this.cbRejestry.ItemHeight = 15;
			this.cbRejestry.KolumnaOpisu = null;
			this.cbRejestry.KontrolkaOpisu = null;
			this.cbRejestry.Location = new System.Drawing.Point(50, 10);
			this.cbRejestry.MatchEntryTimeout = ((long)(2000));
			this.cbRejestry.MaxDropDownItems = ((short)(5));
			this.cbRejestry.MaxLength = 32767;
			this.cbRejestry.MouseCursor = System.Windows.Forms.Cursors.Default;
			this.cbRejestry.Name = "cbRejestry";
			this.cbRejestry.NullText = null;
			this.cbRejestry.OddRowStyle = style6;
			this.cbRejestry.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
			this.cbRejestry.ReadOnlyForeColor = System.Drawing.SystemColors.WindowText;
			this.cbRejestry.RowDivider.Color = System.Drawing.Color.DarkGray;
			this.cbRejestry.RowDivider.Style = C1.Win.C1List.LineStyleEnum.None;
			this.cbRejestry.RowSubDividerColor = System.Drawing.Color.WhiteSmoke;
			this.cbRejestry.SelectedStyle = style7;
			this.cbRejestry.Size = new System.Drawing.Size(155, 21);
			this.cbRejestry.Style = style8;
			this.cbRejestry.TabIndex = 510;
			this.cbRejestry.Text = "cbRejestry";
			this.cbRejestry.ValueMember = "SyRejestru";
			this.cbRejestry.TextChanged += new System.EventHandler(this.cbRejestry_TextChanged);
			this.cbRejestry.PropBag = resources.GetString("cbRejestry.PropBag");
			// 
			// bdsRejestry
			// 
			this.bdsRejestry.DataMember = "FKRejestry";
			this.bdsRejestry.DataSource = this.ds;
			// 
			// ds
			// 
			this.ds.DataSetName = "DSSlowRodzDokum";
			this.ds.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
			// 
			// dg
			// 
			this.dg.AutoSearchDelay = 5;
			this.dg.ColumnInfo = resources.GetString("dg.ColumnInfo");
			this.dg.DataSource = this.bds;
			this.dg.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dg.FiltrIgnorujKolumne = null;
			this.dg.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.dg.Location = new System.Drawing.Point(0, 46);
			this.dg.Name = "dg";
			this.dg.OriginalFilter = "";
			this.dg.Rows.Count = 2;
			this.dg.Rows.DefaultSize = 17;
			this.dg.Rows.Fixed = 2;
			this.dg.Size = new System.Drawing.Size(901, 439);
			this.dg.StyleInfo = resources.GetString("dg.StyleInfo");
			this.dg.TabIndex = 26;
			this.dg.DoubleClick += new System.EventHandler(this.dg_DoubleClick);
			// 
			// bds
			// 
			this.bds.DataMember = "KASASlowRodzajeDok";
			this.bds.DataSource = this.ds;
			// 
			// FrmSlowRodzDok
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(901, 533);
			this.Controls.Add(this.dg);
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.panel1);
			this.Name = "FrmSlowRodzDok";
			this.Text = "Słownik rodzajów dokumentów";
			this.Shown += new System.EventHandler(this.FrmSlowRodzDok_Shown);
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.panel2.ResumeLayout(false);
			this.panel2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.cbRejestry)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bdsRejestry)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ds)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dg)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bds)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		private System.Windows.Forms.Panel panel1;
		private Infra.Formy.InfraFormExtender ifeExtender;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.TextBox tbWaluta;
		private System.Windows.Forms.TextBox tbNazwaRejestru;
		private Infra.Formy.InfraC1Combo cbRejestry;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.CheckBox checkFiltr;
		private Infra.Formy.InfraForm4Buttons infraForm4Buttons;
		private Infra.Formy.InfraFlexGrid dg;
		private System.Windows.Forms.BindingSource bdsRejestry;
		private System.Windows.Forms.BindingSource bds;
		private System.Windows.Forms.CheckBox cbWszyskieKasy;
		private System.Windows.Forms.Button btnPokaz;
		private DSSlowRodzDokum ds;
	}
}
