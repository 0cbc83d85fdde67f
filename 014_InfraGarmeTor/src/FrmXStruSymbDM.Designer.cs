namespace Infra.GarmeTor
	{
	partial class FrmXStruSymbDM
		{
		///<summary>
		///Wymagana zmienna projektanta.
		///</summary>
		private System.ComponentModel.IContainer components = null;

		///<summary>
		///Zwalnia używane zasoby.
		///</summary>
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmXStruSymbDM));
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.lblIloCzlKomentarz = new System.Windows.Forms.Label();
			this.txtIloCzl = new System.Windows.Forms.NumericUpDown();
			this.txtDlugKol = new System.Windows.Forms.NumericUpDown();
			this.txtOpisDef = new Infra.Formy.InfraTextBox();
			this.txtNaKolumny = new Infra.Formy.InfraTextBox();
			this.cmbTablica = new Infra.Formy.InfraCombo();
			this.txtKolumna = new System.Windows.Forms.TextBox();
			this.label6 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.panel1 = new System.Windows.Forms.Panel();
			this.btnAnuluj = new System.Windows.Forms.Button();
			this.btnOK = new System.Windows.Forms.Button();
			this.ifeExtend = new Infra.Formy.InfraFormExtender(this.components);
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.dgMain = new Infra.Formy.InfraFlexGrid();
			this.bds = new System.Windows.Forms.BindingSource(this.components);
			this.ds = new Infra.GarmeTor.DSXStruSymbCzl();
			this.panel2 = new System.Windows.Forms.Panel();
			this.infraForm4Buttons1 = new Infra.Formy.InfraForm4Buttons();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtIloCzl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtDlugKol)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtOpisDef)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtNaKolumny)).BeginInit();
			this.panel1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgMain)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bds)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ds)).BeginInit();
			this.panel2.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.lblIloCzlKomentarz);
			this.groupBox1.Controls.Add(this.txtIloCzl);
			this.groupBox1.Controls.Add(this.txtDlugKol);
			this.groupBox1.Controls.Add(this.txtOpisDef);
			this.groupBox1.Controls.Add(this.txtNaKolumny);
			this.groupBox1.Controls.Add(this.cmbTablica);
			this.groupBox1.Controls.Add(this.txtKolumna);
			this.groupBox1.Controls.Add(this.label6);
			this.groupBox1.Controls.Add(this.label5);
			this.groupBox1.Controls.Add(this.label4);
			this.groupBox1.Controls.Add(this.label3);
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
			this.groupBox1.Location = new System.Drawing.Point(0, 0);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(639, 192);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Dane symbolu";
			// 
			// lblIloCzlKomentarz
			// 
			this.lblIloCzlKomentarz.AutoSize = true;
			this.lblIloCzlKomentarz.Location = new System.Drawing.Point(194, 159);
			this.lblIloCzlKomentarz.Name = "lblIloCzlKomentarz";
			this.lblIloCzlKomentarz.Size = new System.Drawing.Size(210, 13);
			this.lblIloCzlKomentarz.TabIndex = 12;
			this.lblIloCzlKomentarz.Text = "Zmiana zablokowana gdyż dodano człony.";
			this.lblIloCzlKomentarz.Visible = false;
			// 
			// txtIloCzl
			// 
			this.txtIloCzl.Location = new System.Drawing.Point(135, 157);
			this.txtIloCzl.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
			this.txtIloCzl.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.txtIloCzl.Name = "txtIloCzl";
			this.txtIloCzl.Size = new System.Drawing.Size(53, 20);
			this.txtIloCzl.TabIndex = 11;
			this.txtIloCzl.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			// 
			// txtDlugKol
			// 
			this.txtDlugKol.Location = new System.Drawing.Point(135, 105);
			this.txtDlugKol.Maximum = new decimal(new int[] {
            20,
            0,
            0,
            0});
			this.txtDlugKol.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.txtDlugKol.Name = "txtDlugKol";
			this.txtDlugKol.Size = new System.Drawing.Size(53, 20);
			this.txtDlugKol.TabIndex = 7;
			this.txtDlugKol.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.txtDlugKol.ValueChanged += new System.EventHandler(this.txtDlugKol_ValueChanged);
			// 
			// txtOpisDef
			// 
			this.txtOpisDef._ErrorText = "Proszę wypełnić poprawną wartością.";
			this.txtOpisDef._NazwaPola = "Opis definicji";
			this.txtOpisDef._PoleWymagane = false;
			this.txtOpisDef._PowiekszajPierwszaLitere = false;
			this.txtOpisDef.EditMask = null;
			this.txtOpisDef.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
			this.txtOpisDef.ErrorInfo.ErrorMessageCaption = "Błąd maski";
			this.txtOpisDef.ErrorInfo.ShowErrorMessage = false;
			this.txtOpisDef.Location = new System.Drawing.Point(135, 130);
			this.txtOpisDef.MaxLength = 70;
			this.txtOpisDef.Name = "txtOpisDef";
			this.txtOpisDef.NullText = null;
			this.txtOpisDef.Size = new System.Drawing.Size(492, 20);
			this.txtOpisDef.TabIndex = 9;
			this.txtOpisDef.Tag = null;
			this.txtOpisDef.TextDetached = true;
			this.txtOpisDef.Value = "";
			// 
			// txtNaKolumny
			// 
			this.txtNaKolumny._ErrorText = "Proszę wypełnić poprawną wartością.";
			this.txtNaKolumny._NazwaPola = "Nazwa symbolu";
			this.txtNaKolumny._PoleWymagane = true;
			this.txtNaKolumny._PowiekszajPierwszaLitere = false;
			this.txtNaKolumny.EditMask = null;
			this.txtNaKolumny.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
			this.txtNaKolumny.ErrorInfo.ErrorMessageCaption = "Błąd maski";
			this.txtNaKolumny.ErrorInfo.ShowErrorMessage = false;
			this.txtNaKolumny.Location = new System.Drawing.Point(135, 78);
			this.txtNaKolumny.MaxLength = 30;
			this.txtNaKolumny.Name = "txtNaKolumny";
			this.txtNaKolumny.NullText = null;
			this.txtNaKolumny.Size = new System.Drawing.Size(237, 20);
			this.txtNaKolumny.TabIndex = 5;
			this.txtNaKolumny.Tag = null;
			this.txtNaKolumny.TextDetached = true;
			this.txtNaKolumny.Value = "";
			// 
			// cmbTablica
			// 
			this.cmbTablica._NazwaPola = "Tablica";
			this.cmbTablica._PierwszaWartosc = -1;
			this.cmbTablica._Wymagane = true;
			this.cmbTablica.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbTablica.FormattingEnabled = true;
			this.cmbTablica.Location = new System.Drawing.Point(135, 26);
			this.cmbTablica.Name = "cmbTablica";
			this.cmbTablica.NullText = null;
			this.cmbTablica.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
			this.cmbTablica.ReadOnlyForeColor = System.Drawing.SystemColors.WindowText;
			this.cmbTablica.Size = new System.Drawing.Size(237, 21);
			this.cmbTablica.TabIndex = 1;
			this.cmbTablica.SelectedIndexChanged += new System.EventHandler(this.cmbTablica_SelectedIndexChanged);
			// 
			// txtKolumna
			// 
			this.txtKolumna.Location = new System.Drawing.Point(135, 52);
			this.txtKolumna.Name = "txtKolumna";
			this.txtKolumna.ReadOnly = true;
			this.txtKolumna.Size = new System.Drawing.Size(237, 20);
			this.txtKolumna.TabIndex = 3;
			this.txtKolumna.TabStop = false;
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(12, 159);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(117, 13);
			this.label6.TabIndex = 10;
			this.label6.Text = "Ilość członów symbolu:";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(12, 133);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(69, 13);
			this.label5.TabIndex = 8;
			this.label5.Text = "Opis definicji:";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(12, 107);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(92, 13);
			this.label4.TabIndex = 6;
			this.label4.Text = "Długość symbolu:";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(12, 81);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(84, 13);
			this.label3.TabIndex = 4;
			this.label3.Text = "Nazwa symbolu:";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(12, 55);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(103, 13);
			this.label2.TabIndex = 2;
			this.label2.Text = "Definiowany symbol:";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(12, 29);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(45, 13);
			this.label1.TabIndex = 0;
			this.label1.Text = "Tablica:";
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.btnAnuluj);
			this.panel1.Controls.Add(this.btnOK);
			this.panel1.Controls.Add(this.ifeExtend);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel1.Location = new System.Drawing.Point(0, 360);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(639, 34);
			this.panel1.TabIndex = 2;
			// 
			// btnAnuluj
			// 
			this.btnAnuluj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnAnuluj.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnAnuluj.Location = new System.Drawing.Point(552, 6);
			this.btnAnuluj.Name = "btnAnuluj";
			this.btnAnuluj.Size = new System.Drawing.Size(75, 23);
			this.btnAnuluj.TabIndex = 2;
			this.btnAnuluj.Text = "&Anuluj";
			this.btnAnuluj.UseVisualStyleBackColor = true;
			this.btnAnuluj.Click += new System.EventHandler(this.btnAnuluj_Click);
			// 
			// btnOK
			// 
			this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnOK.Location = new System.Drawing.Point(471, 6);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.TabIndex = 1;
			this.btnOK.Text = "&Ok";
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Click += new System.EventHandler(this.btnOk_Click);
			// 
			// ifeExtend
			// 
			this.ifeExtend.Location = new System.Drawing.Point(12, 6);
			this.ifeExtend.Name = "ifeExtend";
			this.ifeExtend.Size = new System.Drawing.Size(446, 16);
			this.ifeExtend.SupressKeyEvents = false;
			this.ifeExtend.TabIndex = 0;
			this.ifeExtend.TabStop = false;
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.dgMain);
			this.groupBox2.Controls.Add(this.panel2);
			this.groupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBox2.Location = new System.Drawing.Point(0, 192);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(639, 168);
			this.groupBox2.TabIndex = 1;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Człony symbolu";
			// 
			// dgMain
			// 
			this.dgMain.AutoResize = true;
			this.dgMain.AutoSearchDelay = 5D;
			this.dgMain.ColumnInfo = resources.GetString("dgMain.ColumnInfo");
			this.dgMain.Cursor = System.Windows.Forms.Cursors.Default;
			this.dgMain.DataSource = this.bds;
			this.dgMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dgMain.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.dgMain.KeyActionEnter = C1.Win.C1FlexGrid.KeyActionEnum.None;
			this.dgMain.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcrossOut;
			this.dgMain.Location = new System.Drawing.Point(3, 16);
			this.dgMain.Name = "dgMain";
			this.dgMain.OriginalFilter = "";
			this.dgMain.Rows.Count = 2;
			this.dgMain.Rows.DefaultSize = 17;
			this.dgMain.Rows.Fixed = 2;
			this.dgMain.Size = new System.Drawing.Size(633, 116);
			this.dgMain.StyleInfo = resources.GetString("dgMain.StyleInfo");
			this.dgMain.TabIndex = 0;
			// 
			// bds
			// 
			this.bds.DataMember = "XStruSymbCzl";
			this.bds.DataSource = this.ds;
			this.bds.Filter = "";
			// 
			// ds
			// 
			this.ds.DataSetName = "DSXStruSymbCzl";
			this.ds.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.infraForm4Buttons1);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel2.Location = new System.Drawing.Point(3, 132);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(633, 33);
			this.panel2.TabIndex = 1;
			// 
			// infraForm4Buttons1
			// 
			this.infraForm4Buttons1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.infraForm4Buttons1.BtnOkVisible = false;
			this.infraForm4Buttons1.Location = new System.Drawing.Point(305, 3);
			this.infraForm4Buttons1.Margin = new System.Windows.Forms.Padding(0);
			this.infraForm4Buttons1.Name = "infraForm4Buttons1";
			this.infraForm4Buttons1.Size = new System.Drawing.Size(319, 24);
			this.infraForm4Buttons1.TabIndex = 0;
			this.infraForm4Buttons1.UsunClick += new System.EventHandler(this.infraForm4Buttons1_UsunClick);
			this.infraForm4Buttons1.ZmienClick += new System.EventHandler(this.infraForm4Buttons1_ZmienClick);
			this.infraForm4Buttons1.DopiszClick += new System.EventHandler(this.infraForm4Buttons1_DopiszClick);
			// 
			// FrmXStruSymbDM
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnAnuluj;
			this.ClientSize = new System.Drawing.Size(639, 394);
			this.ControlBox = false;
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.panel1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FrmXStruSymbDM";
			this.ShowInTaskbar = false;
			this.Text = "Definicja struktury symbolu - ";
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtIloCzl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtDlugKol)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtOpisDef)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtNaKolumny)).EndInit();
			this.panel1.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dgMain)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bds)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ds)).EndInit();
			this.panel2.ResumeLayout(false);
			this.ResumeLayout(false);

			}

		#endregion

		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Button btnAnuluj;
		private System.Windows.Forms.Button btnOK;
		private Infra.Formy.InfraFormExtender ifeExtend;
		private System.Windows.Forms.TextBox txtKolumna;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.GroupBox groupBox2;
		private Infra.Formy.InfraCombo cmbTablica;
		private System.Windows.Forms.Label label6;
		private Infra.Formy.InfraTextBox txtNaKolumny;
		private Infra.Formy.InfraTextBox txtOpisDef;
		private System.Windows.Forms.NumericUpDown txtIloCzl;
		private System.Windows.Forms.NumericUpDown txtDlugKol;
		private Infra.Formy.InfraFlexGrid dgMain;
		private System.Windows.Forms.Panel panel2;
		private Infra.Formy.InfraForm4Buttons infraForm4Buttons1;
		private System.Windows.Forms.BindingSource bds;
		private DSXStruSymbCzl ds;
		private System.Windows.Forms.Label lblIloCzlKomentarz;
		}
	}
