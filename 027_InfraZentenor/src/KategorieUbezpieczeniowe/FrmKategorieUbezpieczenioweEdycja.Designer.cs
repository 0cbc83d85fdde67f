namespace Infra.Zentenor.KategorieUbezpieczeniowe
{
	partial class FrmKategorieUbezpieczenioweEdycja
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmKategorieUbezpieczenioweEdycja));
			this.toolStripContainer1 = new System.Windows.Forms.ToolStripContainer();
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.panel2 = new System.Windows.Forms.Panel();
			this.txtOpis = new Infra.Formy.InfraTextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.btnRemove = new System.Windows.Forms.Button();
			this.btnAdd = new System.Windows.Forms.Button();
			this.txtNazwa = new Infra.Formy.InfraTextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.txtKod = new Infra.Formy.InfraTextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.panel1 = new System.Windows.Forms.Panel();
			this.infraFormExtender1 = new Infra.Formy.InfraFormExtender(this.components);
			this.btnEdit = new System.Windows.Forms.Button();
			this.btnKoniec = new System.Windows.Forms.Button();
			this.trvKategorie = new Infra.Formy.DragNDropTreeView();
			this.ds = new Infra.Zentenor.KategorieUbezpieczeniowe.DSKategorieUbezpieczenioweEdycja();
			this.toolStripContainer1.ContentPanel.SuspendLayout();
			this.toolStripContainer1.SuspendLayout();
			this.tableLayoutPanel1.SuspendLayout();
			this.panel2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtOpis)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtNazwa)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtKod)).BeginInit();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ds)).BeginInit();
			this.SuspendLayout();
			// 
			// toolStripContainer1
			// 
			// 
			// toolStripContainer1.ContentPanel
			// 
			this.toolStripContainer1.ContentPanel.Controls.Add(this.tableLayoutPanel1);
			this.toolStripContainer1.ContentPanel.Controls.Add(this.panel1);
			this.toolStripContainer1.ContentPanel.Size = new System.Drawing.Size(666, 538);
			this.toolStripContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.toolStripContainer1.Location = new System.Drawing.Point(0, 0);
			this.toolStripContainer1.Name = "toolStripContainer1";
			this.toolStripContainer1.Size = new System.Drawing.Size(666, 563);
			this.toolStripContainer1.TabIndex = 0;
			this.toolStripContainer1.Text = "toolStripContainer1";
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.ColumnCount = 2;
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel1.Controls.Add(this.panel2, 1, 0);
			this.tableLayoutPanel1.Controls.Add(this.trvKategorie, 0, 0);
			this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 1;
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel1.Size = new System.Drawing.Size(666, 508);
			this.tableLayoutPanel1.TabIndex = 1;
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.txtOpis);
			this.panel2.Controls.Add(this.label3);
			this.panel2.Controls.Add(this.btnRemove);
			this.panel2.Controls.Add(this.btnAdd);
			this.panel2.Controls.Add(this.txtNazwa);
			this.panel2.Controls.Add(this.label2);
			this.panel2.Controls.Add(this.txtKod);
			this.panel2.Controls.Add(this.label1);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel2.Location = new System.Drawing.Point(336, 3);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(327, 502);
			this.panel2.TabIndex = 7;
			// 
			// txtOpis
			// 
			this.txtOpis._ErrorText = "Proszę wypełnić poprawną wartością.";
			this.txtOpis._NazwaPola = "";
			this.txtOpis._PoleWymagane = false;
			this.txtOpis._PowiekszajPierwszaLitere = false;
			this.txtOpis.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.txtOpis.EditMask = null;
			this.txtOpis.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
			this.txtOpis.ErrorInfo.ErrorMessageCaption = "Błąd maski";
			this.txtOpis.ErrorInfo.ShowErrorMessage = false;
			this.txtOpis.Location = new System.Drawing.Point(16, 147);
			this.txtOpis.MaxLength = 1024;
			this.txtOpis.Multiline = true;
			this.txtOpis.Name = "txtOpis";
			this.txtOpis.NullText = null;
			this.txtOpis.ReadOnly = true;
			this.txtOpis.Size = new System.Drawing.Size(290, 124);
			this.txtOpis.TabIndex = 7;
			this.txtOpis.Tag = null;
			this.txtOpis.Value = "";
			this.txtOpis.TextChanged += new System.EventHandler(this.txtOpis_TextChanged);
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(13, 125);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(28, 13);
			this.label3.TabIndex = 6;
			this.label3.Text = "Opis";
			// 
			// btnRemove
			// 
			this.btnRemove.Enabled = false;
			this.btnRemove.Image = global::Infra.Zentenor.Properties.Resources.Usuwanie;
			this.btnRemove.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnRemove.Location = new System.Drawing.Point(16, 319);
			this.btnRemove.Name = "btnRemove";
			this.btnRemove.Size = new System.Drawing.Size(100, 23);
			this.btnRemove.TabIndex = 5;
			this.btnRemove.Text = "Usuń węzeł";
			this.btnRemove.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnRemove.UseVisualStyleBackColor = true;
			this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
			// 
			// btnAdd
			// 
			this.btnAdd.Enabled = false;
			this.btnAdd.Image = global::Infra.Zentenor.Properties.Resources.Dopisywanie;
			this.btnAdd.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnAdd.Location = new System.Drawing.Point(16, 290);
			this.btnAdd.Name = "btnAdd";
			this.btnAdd.Size = new System.Drawing.Size(100, 23);
			this.btnAdd.TabIndex = 4;
			this.btnAdd.Text = "Dodaj węzeł";
			this.btnAdd.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnAdd.UseVisualStyleBackColor = true;
			this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
			// 
			// txtNazwa
			// 
			this.txtNazwa._ErrorText = "Proszę wypełnić poprawną wartością.";
			this.txtNazwa._NazwaPola = "";
			this.txtNazwa._PoleWymagane = true;
			this.txtNazwa._PowiekszajPierwszaLitere = false;
			this.txtNazwa.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.txtNazwa.EditMask = null;
			this.txtNazwa.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
			this.txtNazwa.ErrorInfo.ErrorMessageCaption = "Błąd maski";
			this.txtNazwa.ErrorInfo.ShowErrorMessage = false;
			this.txtNazwa.Location = new System.Drawing.Point(16, 90);
			this.txtNazwa.Name = "txtNazwa";
			this.txtNazwa.NullText = null;
			this.txtNazwa.ReadOnly = true;
			this.txtNazwa.Size = new System.Drawing.Size(290, 20);
			this.txtNazwa.TabIndex = 3;
			this.txtNazwa.Tag = null;
			this.txtNazwa.Value = "";
			this.txtNazwa.TextChanged += new System.EventHandler(this.txtNazwa_TextChanged);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(13, 68);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(40, 13);
			this.label2.TabIndex = 2;
			this.label2.Text = "Nazwa";
			// 
			// txtKod
			// 
			this.txtKod._ErrorText = "Proszę wypełnić poprawną wartością.";
			this.txtKod._NazwaPola = "";
			this.txtKod._PoleWymagane = true;
			this.txtKod._PowiekszajPierwszaLitere = false;
			this.txtKod.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.txtKod.EditMask = null;
			this.txtKod.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
			this.txtKod.ErrorInfo.ErrorMessageCaption = "Błąd maski";
			this.txtKod.ErrorInfo.ShowErrorMessage = false;
			this.txtKod.Location = new System.Drawing.Point(16, 35);
			this.txtKod.Name = "txtKod";
			this.txtKod.NullText = null;
			this.txtKod.ReadOnly = true;
			this.txtKod.Size = new System.Drawing.Size(290, 20);
			this.txtKod.TabIndex = 1;
			this.txtKod.Tag = null;
			this.txtKod.Value = "";
			this.txtKod._CustomValidation += new Infra.Formy.ValidateControl(this.txtKod__CustomValidation);
			this.txtKod.TextChanged += new System.EventHandler(this.txtKod_TextChanged);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(13, 13);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(26, 13);
			this.label1.TabIndex = 0;
			this.label1.Text = "Kod";
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.infraFormExtender1);
			this.panel1.Controls.Add(this.btnEdit);
			this.panel1.Controls.Add(this.btnKoniec);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel1.Location = new System.Drawing.Point(0, 508);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(666, 30);
			this.panel1.TabIndex = 0;
			// 
			// infraFormExtender1
			// 
			this.infraFormExtender1.Location = new System.Drawing.Point(29, 10);
			this.infraFormExtender1.Name = "infraFormExtender1";
			this.infraFormExtender1.Size = new System.Drawing.Size(446, 16);
			this.infraFormExtender1.SupressKeyEvents = false;
			this.infraFormExtender1.TabIndex = 2;
			this.infraFormExtender1.TabStop = false;
			// 
			// btnEdit
			// 
			this.btnEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnEdit.Image = global::Infra.Zentenor.Properties.Resources.Modyfikacja;
			this.btnEdit.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnEdit.Location = new System.Drawing.Point(507, 3);
			this.btnEdit.Name = "btnEdit";
			this.btnEdit.Size = new System.Drawing.Size(75, 23);
			this.btnEdit.TabIndex = 1;
			this.btnEdit.Text = "&Edycja";
			this.btnEdit.UseVisualStyleBackColor = true;
			this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
			// 
			// btnKoniec
			// 
			this.btnKoniec.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnKoniec.Enabled = false;
			this.btnKoniec.Image = global::Infra.Zentenor.Properties.Resources.zamknij;
			this.btnKoniec.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnKoniec.Location = new System.Drawing.Point(588, 3);
			this.btnKoniec.Name = "btnKoniec";
			this.btnKoniec.Size = new System.Drawing.Size(75, 23);
			this.btnKoniec.TabIndex = 0;
			this.btnKoniec.Text = "&Koniec";
			this.btnKoniec.UseVisualStyleBackColor = true;
			this.btnKoniec.Click += new System.EventHandler(this.btnKoniec_Click);
			// 
			// trvKategorie
			// 
			this.trvKategorie.AllowDrop = true;
			this.trvKategorie.Dock = System.Windows.Forms.DockStyle.Fill;
			this.trvKategorie.DozwolonePrzeciaganie = false;
			this.trvKategorie.DozwolonePrzenoszenie = false;
			this.trvKategorie.Location = new System.Drawing.Point(3, 3);
			this.trvKategorie.Name = "trvKategorie";
			this.trvKategorie.Size = new System.Drawing.Size(327, 502);
			this.trvKategorie.TabIndex = 6;
			this.trvKategorie.TrybPrzenoszenia = Infra.Formy.TrybyPrzenoszenia.TylkoKopiowanie;
			this.trvKategorie.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.trvKategorie_AfterSelect);
			this.trvKategorie.MouseDown += new System.Windows.Forms.MouseEventHandler(this.trvKategorie_MouseDown);
			// 
			// ds
			// 
			this.ds.DataSetName = "DSKategorieUbezpieczenioweEdycja";
			this.ds.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
			// 
			// FrmKategorieUbezpieczenioweEdycja
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(666, 563);
			this.Controls.Add(this.toolStripContainer1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "FrmKategorieUbezpieczenioweEdycja";
			this.Text = "Kategorie ubezpieczeniowe";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmKategorieUbezpieczenioweEdycja_FormClosing);
			this.Load += new System.EventHandler(this.FrmKategorieUbezpieczenioweEdycja_Load);
			this.toolStripContainer1.ContentPanel.ResumeLayout(false);
			this.toolStripContainer1.ResumeLayout(false);
			this.toolStripContainer1.PerformLayout();
			this.tableLayoutPanel1.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.panel2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtOpis)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtNazwa)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtKod)).EndInit();
			this.panel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ds)).EndInit();
			this.ResumeLayout(false);
		}

		#endregion

		private System.Windows.Forms.ToolStripContainer toolStripContainer1;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Button btnRemove;
		private System.Windows.Forms.Button btnAdd;
		private Infra.Formy.InfraTextBox txtNazwa;
		private System.Windows.Forms.Label label2;
		private Infra.Formy.InfraTextBox txtKod;
		private System.Windows.Forms.Label label1;
		private Infra.Formy.DragNDropTreeView trvKategorie;
		private System.Windows.Forms.Button btnEdit;
		private System.Windows.Forms.Button btnKoniec;
		private DSKategorieUbezpieczenioweEdycja ds;
		private Infra.Formy.InfraFormExtender infraFormExtender1;
		private Infra.Formy.InfraTextBox txtOpis;
		private System.Windows.Forms.Label label3;
	}
}
