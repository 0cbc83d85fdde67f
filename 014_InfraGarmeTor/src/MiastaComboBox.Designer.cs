namespace Infra.GarmeTor
{
    partial class MiastaComboBox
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            C1.Win.C1List.Style style1 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style2 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style3 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style4 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style5 = new C1.Win.C1List.Style();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MiastaComboBox));
            C1.Win.C1List.Style style6 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style7 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style8 = new C1.Win.C1List.Style();
            this.erpBlad = new System.Windows.Forms.ErrorProvider(this.components);
            this.erpWymagane = new System.Windows.Forms.ErrorProvider(this.components);
            this.pnlPanel = new System.Windows.Forms.Panel();
            this.txtText = new Infra.Formy.InfraC1Combo();
            this.bds = new System.Windows.Forms.BindingSource(this.components);
            this.ds = new DSXSlMiastKontrolka();
            this.btnMiastoSzukaj = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.erpInfo = new System.Windows.Forms.ErrorProvider(this.components);
            this.button1 = new System.Windows.Forms.Button();
            this.btnAdd = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.erpBlad)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.erpWymagane)).BeginInit();
            this.pnlPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtText)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bds)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ds)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.erpInfo)).BeginInit();
            this.SuspendLayout();
            // 
            // erpBlad
            // 
            this.erpBlad.ContainerControl = this;
            this.erpBlad.Icon = ((System.Drawing.Icon)(resources.GetObject("erpBlad.Icon")));
            // 
            // erpWymagane
            // 
            this.erpWymagane.ContainerControl = this;
            this.erpWymagane.Icon = ((System.Drawing.Icon)(resources.GetObject("erpWymagane.Icon")));
            // 
            // pnlPanel
            // 
            this.pnlPanel.Controls.Add(this.button1);
            this.pnlPanel.Controls.Add(this.txtText);
            this.pnlPanel.Controls.Add(this.btnAdd);
            this.pnlPanel.Controls.Add(this.btnMiastoSzukaj);
            this.pnlPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlPanel.Location = new System.Drawing.Point(0, 0);
            this.pnlPanel.Margin = new System.Windows.Forms.Padding(0);
            this.pnlPanel.Name = "pnlPanel";
            this.pnlPanel.Size = new System.Drawing.Size(319, 24);
            this.pnlPanel.TabIndex = 2;
            // 
            // txtText
            // 
            this.txtText._NazwaPola = "";
            this.txtText._PierwszaWartosc = -1;
            this.txtText._PozwalajNaPustyWybor = true;
            this.txtText._Wymagane = false;
            this.txtText._WyswietlajBledy = false;
            this.txtText.AddItemSeparator = ';';
            this.txtText.AllowColMove = false;
            this.txtText.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtText.AutoCompletion = true;
            this.txtText.AutoDropDown = true;
            this.txtText.Caption = "";
            this.txtText.CaptionHeight = 17;
            this.txtText.CaptionStyle = style1;
            this.txtText.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtText.ColumnCaptionHeight = 17;
            this.txtText.ColumnFooterHeight = 17;
            this.txtText.ContentHeight = 15;
            this.txtText.DataSource = this.bds;
            this.txtText.DeadAreaBackColor = System.Drawing.Color.Empty;
            this.txtText.DisplayMember = "NMiasta";
            this.txtText.DropDownWidth = 550;
            this.txtText.EditorBackColor = System.Drawing.SystemColors.Window;
            this.txtText.EditorFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.txtText.EditorForeColor = System.Drawing.SystemColors.WindowText;
            this.txtText.EditorHeight = 15;
            this.txtText.EvenRowStyle = style2;
            this.txtText.ExtendRightColumn = true;
            this.txtText.FooterStyle = style3;
            this.txtText.HeadingStyle = style4;
            this.txtText.HighLightRowStyle = style5;
            this.txtText.Images.Add(((System.Drawing.Image)(resources.GetObject("txtText.Images"))));
            this.txtText.ItemHeight = 15;
            this.txtText.KolumnaOpisu = null;
            this.txtText.KontrolkaOpisu = null;
            this.txtText.Location = new System.Drawing.Point(0, 1);
            this.txtText.MatchEntryTimeout = ((long)(2000));
            this.txtText.MaxDropDownItems = ((short)(20));
            this.txtText.MaxLength = 32767;
            this.txtText.MouseCursor = System.Windows.Forms.Cursors.Default;
            this.txtText.Name = "txtText";
            this.txtText.NullText = null;
            this.txtText.OddRowStyle = style6;
            this.txtText.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
            this.txtText.ReadOnlyForeColor = System.Drawing.SystemColors.WindowText;
            this.txtText.RowDivider.Color = System.Drawing.Color.DarkGray;
            this.txtText.RowDivider.Style = C1.Win.C1List.LineStyleEnum.None;
            this.txtText.RowSubDividerColor = System.Drawing.Color.DarkGray;
            this.txtText.SelectedStyle = style7;
            this.txtText.Size = new System.Drawing.Size(249, 21);
            this.txtText.Style = style8;
            this.txtText.TabIndex = 15;
            this.txtText.ValueMember = "NrMiasta";
            this.txtText.SelectedValueChanged += new System.EventHandler(this.txtText_SelectedValueChanged);
            this.txtText.BeforeOpen += new System.ComponentModel.CancelEventHandler(this.txtText_BeforeOpen);
            this.txtText.Leave += new System.EventHandler(this.txtText_Leave);
            this.txtText.PropBag = resources.GetString("txtText.PropBag");
            // 
            // bds
            // 
            this.bds.DataMember = "XSlMiast";
            this.bds.DataSource = this.ds;
            // 
            // ds
            // 
            this.ds.DataSetName = "DSXSlMiastKontrolka";
            this.ds.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // btnMiastoSzukaj
            // 
            this.btnMiastoSzukaj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnMiastoSzukaj.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btnMiastoSzukaj.Location = new System.Drawing.Point(295, 0);
            this.btnMiastoSzukaj.Name = "btnMiastoSzukaj";
            this.btnMiastoSzukaj.Size = new System.Drawing.Size(24, 24);
            this.btnMiastoSzukaj.TabIndex = 13;
            this.btnMiastoSzukaj.TabStop = false;
            this.btnMiastoSzukaj.Text = "F5";
            this.toolTip1.SetToolTip(this.btnMiastoSzukaj, "Otwórz okno szukania miejscowości");
            this.btnMiastoSzukaj.UseVisualStyleBackColor = true;
            this.btnMiastoSzukaj.Click += new System.EventHandler(this.btnMiastoSzukaj_Click);
            // 
            // erpInfo
            // 
            this.erpInfo.ContainerControl = this;
            this.erpInfo.Icon = ((System.Drawing.Icon)(resources.GetObject("erpInfo.Icon")));
            // 
            // button1
            // 
            this.button1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button1.Image = global::Infra.GarmeTor.Properties.Resources.Web_Download;
            this.button1.Location = new System.Drawing.Point(249, 0);
            this.button1.Margin = new System.Windows.Forms.Padding(0);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(24, 24);
            this.button1.TabIndex = 16;
            this.button1.TabStop = false;
            this.toolTip1.SetToolTip(this.button1, "Dodaj miejscowość do bazy danych");
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAdd.Image = ((System.Drawing.Image)(resources.GetObject("btnAdd.Image")));
            this.btnAdd.Location = new System.Drawing.Point(272, 0);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(24, 24);
            this.btnAdd.TabIndex = 14;
            this.btnAdd.TabStop = false;
            this.toolTip1.SetToolTip(this.btnAdd, "Dodaj miejscowość do bazy danych");
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // MiastaComboBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlPanel);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "MiastaComboBox";
            this.Size = new System.Drawing.Size(319, 24);
            this.Load += new System.EventHandler(this.MiastaComboBox_Load);
            this.VisibleChanged += new System.EventHandler(this.MiastaComboBox_VisibleChanged);
            ((System.ComponentModel.ISupportInitialize)(this.erpBlad)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.erpWymagane)).EndInit();
            this.pnlPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtText)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bds)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ds)).EndInit();
            // Set once the binding source is initialised: Mono's BindingSource refuses a sort
            // while its list is not yet bound.
            this.bds.Sort = "NMiasta";
            ((System.ComponentModel.ISupportInitialize)(this.erpInfo)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DSXSlMiastKontrolka ds;
        private System.Windows.Forms.BindingSource bds;
        private System.Windows.Forms.ErrorProvider erpBlad;
        private System.Windows.Forms.ErrorProvider erpWymagane;
        private System.Windows.Forms.Panel pnlPanel;
        private System.Windows.Forms.Button btnMiastoSzukaj;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.ToolTip toolTip1;
        private Infra.Formy.InfraC1Combo txtText;
        private System.Windows.Forms.ErrorProvider erpInfo;
        private System.Windows.Forms.Button button1;
    }
}
