namespace Infra.GarmeTor.XKPSlowniki
{
	/// <summary>
	/// Klasa opisująca formę: 'Tabele wymiarów stażu'
	/// </summary>
	partial class FrmKPStazWymiary
	{
		/// <summary>
		/// Wymagana zmienna projektanta.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Czyszczenie wszystkich używanych zasobów.
		/// </summary>
		/// <param name="disposing">prawda, jeżeli zarządzane zasoby powinny zostać zlikwidowane; Fałsz w przeciwnym wypadku.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Kod generowany przez Projektanta formularzy systemu Windows

		/// <summary>
		/// Metoda wymagana do obsługi projektanta — nie należy modyfikować
		/// jej zawartość w edytorze kodu.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmKPStazWymiary));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pskRodzajStazu = new Infra.Formy.ProstySlownikKontrolka();
            this.label1 = new System.Windows.Forms.Label();
            this.infraFormExtender1 = new Infra.Formy.InfraFormExtender(this.components);
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.dgTabele = new Infra.Formy.InfraFlexGrid();
            this.bdsTabele = new System.Windows.Forms.BindingSource(this.components);
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnZmianaNazwyTabeli = new System.Windows.Forms.Button();
            this.btnNowaTabela = new System.Windows.Forms.Button();
            this.grpWymiaruStazu = new System.Windows.Forms.GroupBox();
            this.dgWymiar = new Infra.Formy.InfraFlexGrid();
            this.bdsWymiary = new System.Windows.Forms.BindingSource(this.components);
            this.dsWymiary = new Infra.GarmeTor.XKPSlowniki.DSKPStazWymiary();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.btnUsunWymiaryDaty = new System.Windows.Forms.Button();
            this.btnZmienWymiaryDaty = new System.Windows.Forms.Button();
            this.btnNoweDataWymiarow = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.tblInformacja = new System.Windows.Forms.TableLayoutPanel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.lblInformacja = new System.Windows.Forms.Label();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgTabele)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsTabele)).BeginInit();
            this.panel2.SuspendLayout();
            this.grpWymiaruStazu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgWymiar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsWymiary)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsWymiary)).BeginInit();
            this.flowLayoutPanel1.SuspendLayout();
            this.tblInformacja.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 35F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 65F));
            this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.groupBox1, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.grpWymiaruStazu, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.tblInformacja, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(827, 458);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel1.SetColumnSpan(this.panel1, 2);
            this.panel1.Controls.Add(this.pskRodzajStazu);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.infraFormExtender1);
            this.panel1.Location = new System.Drawing.Point(0, 34);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(827, 40);
            this.panel1.TabIndex = 0;
            // 
            // pskRodzajStazu
            // 
            this.pskRodzajStazu._MaskaInfra = false;
            this.pskRodzajStazu.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pskRodzajStazu.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.pskRodzajStazu.CzlonPo = "";
            this.pskRodzajStazu.CzlonPrzed = "";
            this.pskRodzajStazu.EditMask = null;
            this.pskRodzajStazu.KlasaDziedzinowa = "Infra.GarmeTor.XKPSlowniki.KPStazNaglowki";
            this.pskRodzajStazu.Location = new System.Drawing.Point(89, 10);
            this.pskRodzajStazu.MaxLength = 32767;
            this.pskRodzajStazu.Name = "pskRodzajStazu";
            this.pskRodzajStazu.NullText = null;
            this.pskRodzajStazu.PlikDLL = "GarmeTor.dll";
            this.pskRodzajStazu.ReadOnly = true;
            this.pskRodzajStazu.Size = new System.Drawing.Size(726, 20);
            this.pskRodzajStazu.StosunekDlugosci = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.pskRodzajStazu.StronaBledow = Infra.Formy.StronaWyswietlania.Lewa;
            this.pskRodzajStazu.StronaOpisu = Infra.Formy.StronaWyswietlania.Lewa;
            this.pskRodzajStazu.TabIndex = 1;
            this.pskRodzajStazu.TabStop = false;
            this.pskRodzajStazu.Wartosc = null;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 13);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(71, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Rodzaj stażu:";
            // 
            // infraFormExtender1
            // 
            this.infraFormExtender1.Location = new System.Drawing.Point(50, 6);
            this.infraFormExtender1.Name = "infraFormExtender1";
            this.infraFormExtender1.Size = new System.Drawing.Size(465, 20);
            this.infraFormExtender1.SupressKeyEvents = false;
            this.infraFormExtender1.TabIndex = 2;
            this.infraFormExtender1.TabStop = false;
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.dgTabele);
            this.groupBox1.Controls.Add(this.panel2);
            this.groupBox1.Location = new System.Drawing.Point(3, 77);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(283, 378);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Tabele stażu";
            // 
            // dgTabele
            // 
            this.dgTabele.AutoSearchDelay = 5D;
            this.dgTabele.ColumnInfo = resources.GetString("dgTabele.ColumnInfo");
            this.dgTabele.DataSource = this.bdsTabele;
            this.dgTabele.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgTabele.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.dgTabele.Location = new System.Drawing.Point(3, 16);
            this.dgTabele.Name = "dgTabele";
            this.dgTabele.OriginalFilter = "";
            this.dgTabele.Rows.Count = 2;
            this.dgTabele.Rows.DefaultSize = 17;
            this.dgTabele.Rows.Fixed = 2;
            this.dgTabele.Size = new System.Drawing.Size(277, 324);
            this.dgTabele.StyleInfo = resources.GetString("dgTabele.StyleInfo");
            this.dgTabele.TabIndex = 0;
            // 
            // bdsTabele
            // 
            this.bdsTabele.DataSource = typeof(Infra.Typy.KodOpis);
            this.bdsTabele.Filter = "";
            this.bdsTabele.CurrentChanged += new System.EventHandler(this.bdsTabele_CurrentChanged);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.btnZmianaNazwyTabeli);
            this.panel2.Controls.Add(this.btnNowaTabela);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(3, 340);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(277, 35);
            this.panel2.TabIndex = 1;
            // 
            // btnZmianaNazwyTabeli
            // 
            this.btnZmianaNazwyTabeli.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnZmianaNazwyTabeli.Image = global::Infra.GarmeTor.Properties.Resources.Modyfikacja;
            this.btnZmianaNazwyTabeli.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnZmianaNazwyTabeli.Location = new System.Drawing.Point(169, 6);
            this.btnZmianaNazwyTabeli.Name = "btnZmianaNazwyTabeli";
            this.btnZmianaNazwyTabeli.Size = new System.Drawing.Size(105, 23);
            this.btnZmianaNazwyTabeli.TabIndex = 1;
            this.btnZmianaNazwyTabeli.Text = "Zmiana &nazwy";
            this.btnZmianaNazwyTabeli.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btnZmianaNazwyTabeli.UseVisualStyleBackColor = true;
            this.btnZmianaNazwyTabeli.Click += new System.EventHandler(this.btnZmianaNazwyTabeli_Click);
            // 
            // btnNowaTabela
            // 
            this.btnNowaTabela.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnNowaTabela.Image = global::Infra.GarmeTor.Properties.Resources.Dopisywanie;
            this.btnNowaTabela.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnNowaTabela.Location = new System.Drawing.Point(58, 6);
            this.btnNowaTabela.Name = "btnNowaTabela";
            this.btnNowaTabela.Size = new System.Drawing.Size(105, 23);
            this.btnNowaTabela.TabIndex = 0;
            this.btnNowaTabela.Text = "Nowa &tabela";
            this.btnNowaTabela.UseVisualStyleBackColor = true;
            this.btnNowaTabela.Click += new System.EventHandler(this.btnNowaTabela_Click);
            // 
            // grpWymiaruStazu
            // 
            this.grpWymiaruStazu.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpWymiaruStazu.Controls.Add(this.dgWymiar);
            this.grpWymiaruStazu.Controls.Add(this.flowLayoutPanel1);
            this.grpWymiaruStazu.Location = new System.Drawing.Point(292, 77);
            this.grpWymiaruStazu.Name = "grpWymiaruStazu";
            this.grpWymiaruStazu.Size = new System.Drawing.Size(532, 378);
            this.grpWymiaruStazu.TabIndex = 2;
            this.grpWymiaruStazu.TabStop = false;
            this.grpWymiaruStazu.Text = "Wymiary stażu da wybranej tabeli";
            // 
            // dgWymiar
            // 
            this.dgWymiar.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.Nodes;
            this.dgWymiar.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.dgWymiar.AutoSearchDelay = 5D;
            this.dgWymiar.ColumnInfo = resources.GetString("dgWymiar.ColumnInfo");
            this.dgWymiar.DataSource = this.bdsWymiary;
            this.dgWymiar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgWymiar.ExtendLastCol = false;
            this.dgWymiar.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.dgWymiar.Location = new System.Drawing.Point(3, 16);
            this.dgWymiar.Name = "dgWymiar";
            this.dgWymiar.OriginalFilter = "";
            this.dgWymiar.Rows.Count = 2;
            this.dgWymiar.Rows.DefaultSize = 17;
            this.dgWymiar.Rows.Fixed = 2;
            this.dgWymiar.Size = new System.Drawing.Size(526, 324);
            this.dgWymiar.StyleInfo = resources.GetString("dgWymiar.StyleInfo");
            this.dgWymiar.TabIndex = 0;
            this.dgWymiar.Tree.Column = 2;
            this.dgWymiar.RowColChange += new System.EventHandler(this.dgWymiar_RowColChange);
            // 
            // bdsWymiary
            // 
            this.bdsWymiary.DataMember = "KPStazTWymiary";
            this.bdsWymiary.DataSource = this.dsWymiary;
            this.bdsWymiary.Filter = "";
            // 
            // dsWymiary
            // 
            this.dsWymiary.DataSetName = "DSKPStazWymiary";
            this.dsWymiary.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.btnUsunWymiaryDaty);
            this.flowLayoutPanel1.Controls.Add(this.btnZmienWymiaryDaty);
            this.flowLayoutPanel1.Controls.Add(this.btnNoweDataWymiarow);
            this.flowLayoutPanel1.Controls.Add(this.btnOK);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(3, 340);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(526, 35);
            this.flowLayoutPanel1.TabIndex = 1;
            // 
            // btnUsunWymiaryDaty
            // 
            this.btnUsunWymiaryDaty.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnUsunWymiaryDaty.Image = global::Infra.GarmeTor.Properties.Resources.Usuwanie;
            this.btnUsunWymiaryDaty.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnUsunWymiaryDaty.Location = new System.Drawing.Point(411, 6);
            this.btnUsunWymiaryDaty.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            this.btnUsunWymiaryDaty.Name = "btnUsunWymiaryDaty";
            this.btnUsunWymiaryDaty.Size = new System.Drawing.Size(112, 23);
            this.btnUsunWymiaryDaty.TabIndex = 3;
            this.btnUsunWymiaryDaty.Text = "&Usuń dla daty";
            this.btnUsunWymiaryDaty.UseVisualStyleBackColor = true;
            this.btnUsunWymiaryDaty.Click += new System.EventHandler(this.btnUsunWymiaryDaty_Click);
            // 
            // btnZmienWymiaryDaty
            // 
            this.btnZmienWymiaryDaty.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnZmienWymiaryDaty.Image = global::Infra.GarmeTor.Properties.Resources.Modyfikacja_zestaw;
            this.btnZmienWymiaryDaty.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnZmienWymiaryDaty.Location = new System.Drawing.Point(293, 6);
            this.btnZmienWymiaryDaty.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            this.btnZmienWymiaryDaty.Name = "btnZmienWymiaryDaty";
            this.btnZmienWymiaryDaty.Size = new System.Drawing.Size(112, 23);
            this.btnZmienWymiaryDaty.TabIndex = 2;
            this.btnZmienWymiaryDaty.Text = "&Zmień dla daty";
            this.btnZmienWymiaryDaty.UseVisualStyleBackColor = true;
            this.btnZmienWymiaryDaty.Click += new System.EventHandler(this.btnZmienWymiaryDaty_Click);
            // 
            // btnNoweDataWymiarow
            // 
            this.btnNoweDataWymiarow.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnNoweDataWymiarow.Image = global::Infra.GarmeTor.Properties.Resources.Dopisywanie;
            this.btnNoweDataWymiarow.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnNoweDataWymiarow.Location = new System.Drawing.Point(155, 6);
            this.btnNoweDataWymiarow.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            this.btnNoweDataWymiarow.Name = "btnNoweDataWymiarow";
            this.btnNoweDataWymiarow.Size = new System.Drawing.Size(132, 23);
            this.btnNoweDataWymiarow.TabIndex = 1;
            this.btnNoweDataWymiarow.Text = "&Dopisz z nową datą";
            this.btnNoweDataWymiarow.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btnNoweDataWymiarow.UseVisualStyleBackColor = true;
            this.btnNoweDataWymiarow.Click += new System.EventHandler(this.btnNoweDataWymiarow_Click);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Image = global::Infra.GarmeTor.Properties.Resources.button_OK;
            this.btnOK.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnOK.Location = new System.Drawing.Point(43, 6);
            this.btnOK.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(106, 23);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "&OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Visible = false;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // tblInformacja
            // 
            this.tblInformacja.AutoSize = true;
            this.tblInformacja.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tblInformacja.ColumnCount = 2;
            this.tableLayoutPanel1.SetColumnSpan(this.tblInformacja, 2);
            this.tblInformacja.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tblInformacja.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tblInformacja.Controls.Add(this.pictureBox1, 0, 0);
            this.tblInformacja.Controls.Add(this.lblInformacja, 1, 0);
            this.tblInformacja.Location = new System.Drawing.Point(6, 6);
            this.tblInformacja.Margin = new System.Windows.Forms.Padding(6);
            this.tblInformacja.Name = "tblInformacja";
            this.tblInformacja.RowCount = 1;
            this.tblInformacja.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblInformacja.Size = new System.Drawing.Size(228, 22);
            this.tblInformacja.TabIndex = 3;
            this.tblInformacja.Visible = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::Infra.GarmeTor.Properties.Resources.informacja;
            this.pictureBox1.Location = new System.Drawing.Point(3, 3);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(16, 16);
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // lblInformacja
            // 
            this.lblInformacja.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblInformacja.AutoSize = true;
            this.lblInformacja.Location = new System.Drawing.Point(25, 9);
            this.lblInformacja.Name = "lblInformacja";
            this.lblInformacja.Size = new System.Drawing.Size(200, 13);
            this.lblInformacja.TabIndex = 1;
            this.lblInformacja.Text = "Proszę wybrać tabele stażu i datę zmiany";
            // 
            // FrmKPStazWymiary
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(827, 458);
            this.Controls.Add(this.tableLayoutPanel1);
            this.MinimizeBox = false;
            this.Name = "FrmKPStazWymiary";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Tabele wymiarów stażu";
            this.Load += new System.EventHandler(this.FrmKPStazWymiary_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgTabele)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsTabele)).EndInit();
            this.panel2.ResumeLayout(false);
            this.grpWymiaruStazu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgWymiar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsWymiary)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsWymiary)).EndInit();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.tblInformacja.ResumeLayout(false);
            this.tblInformacja.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

		}
        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel panel1;
        private Infra.Formy.ProstySlownikKontrolka pskRodzajStazu;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox grpWymiaruStazu;
        private Infra.Formy.InfraFlexGrid dgTabele;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button btnZmianaNazwyTabeli;
        private System.Windows.Forms.Button btnNowaTabela;
        private Infra.Formy.InfraFlexGrid dgWymiar;
        private System.Windows.Forms.Button btnNoweDataWymiarow;
        private System.Windows.Forms.Button btnZmienWymiaryDaty;
        private System.Windows.Forms.Button btnUsunWymiaryDaty;
        private System.Windows.Forms.BindingSource bdsTabele;
        private System.Windows.Forms.BindingSource bdsWymiary;
        private DSKPStazWymiary dsWymiary;
        private System.Windows.Forms.Button btnOK;
        private Infra.Formy.InfraFormExtender infraFormExtender1;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tblInformacja;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label lblInformacja;
	}
}
