namespace Infra.KP.Import.EInfra.Widok
{
    partial class FrmAkceptacjaWnioskowUrlop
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmAkceptacjaWnioskowUrlop));
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnZamknij = new System.Windows.Forms.Button();
            this.btnDrukuj = new System.Windows.Forms.Button();
            this.btnZapisz = new System.Windows.Forms.Button();
            this.infraFormExtender = new Infra.Formy.InfraFormExtender(this.components);
            this.panel2 = new System.Windows.Forms.Panel();
            this.infraFlexGrid1 = new Infra.Formy.InfraFlexGrid();
            this.bds = new System.Windows.Forms.BindingSource(this.components);
            this.ds = new Infra.KP.Import.EInfra.Model.DSWnioskiAkceptacja();
            this.panel3 = new System.Windows.Forms.Panel();
            this.lblInformacja = new System.Windows.Forms.Label();
            this.dlgDrukowanie = new System.Windows.Forms.PrintDialog();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.infraFlexGrid1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bds)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ds)).BeginInit();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnZamknij);
            this.panel1.Controls.Add(this.btnDrukuj);
            this.panel1.Controls.Add(this.btnZapisz);
            this.panel1.Controls.Add(this.infraFormExtender);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 435);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(860, 41);
            this.panel1.TabIndex = 2;
            // 
            // btnZamknij
            // 
            this.btnZamknij.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnZamknij.Image = global::Infra.KP.Properties.Resources.zamknij;
            this.btnZamknij.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnZamknij.Location = new System.Drawing.Point(773, 6);
            this.btnZamknij.Name = "btnZamknij";
            this.btnZamknij.Size = new System.Drawing.Size(75, 23);
            this.btnZamknij.TabIndex = 2;
            this.btnZamknij.Text = "Z&amknij";
            this.btnZamknij.UseVisualStyleBackColor = true;
            this.btnZamknij.Click += new System.EventHandler(this.btnZamknij_Click);
            // 
            // btnDrukuj
            // 
            this.btnDrukuj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDrukuj.Image = global::Infra.KP.Properties.Resources.Drukowanie;
            this.btnDrukuj.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnDrukuj.Location = new System.Drawing.Point(692, 6);
            this.btnDrukuj.Name = "btnDrukuj";
            this.btnDrukuj.Size = new System.Drawing.Size(75, 23);
            this.btnDrukuj.TabIndex = 1;
            this.btnDrukuj.Text = "&Drukuj";
            this.btnDrukuj.UseVisualStyleBackColor = true;
            this.btnDrukuj.Click += new System.EventHandler(this.btnDrukuj_Click);
            // 
            // btnZapisz
            // 
            this.btnZapisz.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnZapisz.Image = global::Infra.KP.Properties.Resources.Zapisz;
            this.btnZapisz.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnZapisz.Location = new System.Drawing.Point(611, 6);
            this.btnZapisz.Name = "btnZapisz";
            this.btnZapisz.Size = new System.Drawing.Size(75, 23);
            this.btnZapisz.TabIndex = 0;
            this.btnZapisz.Text = "&Zapisz";
            this.btnZapisz.UseVisualStyleBackColor = true;
            this.btnZapisz.Click += new System.EventHandler(this.btnZapisz_Click);
            // 
            // infraFormExtender
            // 
            this.infraFormExtender.Location = new System.Drawing.Point(32, 13);
            this.infraFormExtender.Name = "infraFormExtender";
            this.infraFormExtender.Size = new System.Drawing.Size(446, 16);
            this.infraFormExtender.SupressKeyEvents = false;
            this.infraFormExtender.TabIndex = 3;
            this.infraFormExtender.TabStop = false;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.infraFlexGrid1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 34);
            this.panel2.Name = "panel2";
            this.panel2.Padding = new System.Windows.Forms.Padding(2);
            this.panel2.Size = new System.Drawing.Size(860, 401);
            this.panel2.TabIndex = 1;
            // 
            // infraFlexGrid1
            // 
            this.infraFlexGrid1._TabTylkoPoEdytowalnych = true;
            this.infraFlexGrid1.AllowEditing = true;
            this.infraFlexGrid1.AutoSearchDelay = 5D;
            this.infraFlexGrid1.ColumnInfo = resources.GetString("infraFlexGrid1.ColumnInfo");
            this.infraFlexGrid1.DataSource = this.bds;
            this.infraFlexGrid1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.infraFlexGrid1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.infraFlexGrid1.KeyActionEnter = C1.Win.C1FlexGrid.KeyActionEnum.None;
            this.infraFlexGrid1.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcrossOut;
            this.infraFlexGrid1.Location = new System.Drawing.Point(2, 2);
            this.infraFlexGrid1.Name = "infraFlexGrid1";
            this.infraFlexGrid1.OriginalFilter = "";
            this.infraFlexGrid1.Rows.Count = 2;
            this.infraFlexGrid1.Rows.DefaultSize = 17;
            this.infraFlexGrid1.Rows.Fixed = 2;
            this.infraFlexGrid1.Size = new System.Drawing.Size(856, 397);
            this.infraFlexGrid1.StyleInfo = resources.GetString("infraFlexGrid1.StyleInfo");
            this.infraFlexGrid1.TabIndex = 0;
            // 
            // bds
            // 
            this.bds.DataMember = "KPAbsenc";
            this.bds.DataSource = this.ds;
            this.bds.Filter = "";
            // 
            // ds
            // 
            this.ds.DataSetName = "DSWnioskiAkceptacja";
            this.ds.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.lblInformacja);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(860, 34);
            this.panel3.TabIndex = 0;
            // 
            // lblInformacja
            // 
            this.lblInformacja.AutoSize = true;
            this.lblInformacja.Location = new System.Drawing.Point(12, 9);
            this.lblInformacja.Name = "lblInformacja";
            this.lblInformacja.Size = new System.Drawing.Size(267, 13);
            this.lblInformacja.TabIndex = 2;
            this.lblInformacja.Text = "Wybierz wnioski do zaakceptowania i / lub odrzucenia.";
            // 
            // dlgDrukowanie
            // 
            this.dlgDrukowanie.UseEXDialog = true;
            // 
            // FrmAkceptacjaWnioskowUrlop
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(860, 476);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel1);
            this.Name = "FrmAkceptacjaWnioskowUrlop";
            this.Text = "Akceptowanie wniosków urlopowych";
            this.Load += new System.EventHandler(this.FrmAkceptacjaWnioskowUrlop_Load);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.infraFlexGrid1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bds)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ds)).EndInit();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnZamknij;
        private System.Windows.Forms.Button btnDrukuj;
        private System.Windows.Forms.Button btnZapisz;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.BindingSource bds;
        private Model.DSWnioskiAkceptacja ds;
        private Formy.InfraFormExtender infraFormExtender;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label lblInformacja;
        private Formy.InfraFlexGrid infraFlexGrid1;
        private System.Windows.Forms.PrintDialog dlgDrukowanie;
    }
}
