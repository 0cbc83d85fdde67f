namespace Infra.KP.ExportPIT
{
    partial class FrmRobPIT02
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmRobPIT02));
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnOdznacz = new System.Windows.Forms.Button();
            this.btnWydrukKPod = new System.Windows.Forms.Button();
            this.btnZaznacz = new System.Windows.Forms.Button();
            this.btnWydruk = new System.Windows.Forms.Button();
            this.btnGeneruj = new System.Windows.Forms.Button();
            this.fxGridZestawienie = new Infra.Formy.InfraFlexGrid();
            this.bs = new System.Windows.Forms.BindingSource(this.components);
            this.dsExportPit = new DSExportPit();
            this.panel1 = new System.Windows.Forms.Panel();
            this.WordExcelTS = new Infra.Formy.InfraWordExcelToolStrip();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fxGridZestawienie)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsExportPit)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.btnOdznacz);
            this.panel2.Controls.Add(this.btnWydrukKPod);
            this.panel2.Controls.Add(this.btnZaznacz);
            this.panel2.Controls.Add(this.btnWydruk);
            this.panel2.Controls.Add(this.btnGeneruj);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 415);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(831, 38);
            this.panel2.TabIndex = 3;
            // 
            // btnOdznacz
            // 
            this.btnOdznacz.Image = global::Infra.KP.Properties.Resources.OptionsHS;
            this.btnOdznacz.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnOdznacz.Location = new System.Drawing.Point(167, 8);
            this.btnOdznacz.Name = "btnOdznacz";
            this.btnOdznacz.Size = new System.Drawing.Size(141, 23);
            this.btnOdznacz.TabIndex = 7;
            this.btnOdznacz.Text = "&Odznacz wszystko";
            this.btnOdznacz.UseVisualStyleBackColor = true;
            this.btnOdznacz.Click += new System.EventHandler(this.btnOdznacz_Click);
            // 
            // btnWydrukKPod
            // 
            this.btnWydrukKPod.Image = global::Infra.KP.Properties.Resources.Drukowanie;
            this.btnWydrukKPod.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnWydrukKPod.Location = new System.Drawing.Point(319, 8);
            this.btnWydrukKPod.Name = "btnWydrukKPod";
            this.btnWydrukKPod.Size = new System.Drawing.Size(197, 23);
            this.btnWydrukKPod.TabIndex = 6;
            this.btnWydrukKPod.Text = "Wydruk kartoteki &podatkowej";
            this.btnWydrukKPod.UseVisualStyleBackColor = true;
            this.btnWydrukKPod.Click += new System.EventHandler(this.btnWydrukKPod_Click);
            // 
            // btnZaznacz
            // 
            this.btnZaznacz.Image = global::Infra.KP.Properties.Resources.OptionsHS;
            this.btnZaznacz.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnZaznacz.Location = new System.Drawing.Point(12, 8);
            this.btnZaznacz.Name = "btnZaznacz";
            this.btnZaznacz.Size = new System.Drawing.Size(141, 23);
            this.btnZaznacz.TabIndex = 5;
            this.btnZaznacz.Text = "&Zaznacz wszystko";
            this.btnZaznacz.UseVisualStyleBackColor = true;
            this.btnZaznacz.Click += new System.EventHandler(this.btnZaznacz_Click);
            // 
            // btnWydruk
            // 
            this.btnWydruk.Image = global::Infra.KP.Properties.Resources.Drukowanie;
            this.btnWydruk.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnWydruk.Location = new System.Drawing.Point(548, 6);
            this.btnWydruk.Name = "btnWydruk";
            this.btnWydruk.Size = new System.Drawing.Size(93, 23);
            this.btnWydruk.TabIndex = 4;
            this.btnWydruk.Text = "&Wydruk";
            this.btnWydruk.UseVisualStyleBackColor = true;
            this.btnWydruk.Click += new System.EventHandler(this.btnWydruk_Click);
            // 
            // btnGeneruj
            // 
            this.btnGeneruj.Image = global::Infra.KP.Properties.Resources.generuj;
            this.btnGeneruj.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnGeneruj.Location = new System.Drawing.Point(663, 6);
            this.btnGeneruj.Name = "btnGeneruj";
            this.btnGeneruj.Size = new System.Drawing.Size(156, 23);
            this.btnGeneruj.TabIndex = 3;
            this.btnGeneruj.Text = "&Generuj formularze";
            this.btnGeneruj.UseVisualStyleBackColor = true;
            this.btnGeneruj.Click += new System.EventHandler(this.btnGeneruj_Click);
            // 
            // fxGridZestawienie
            // 
            this.fxGridZestawienie._PozwalajNaNiezaznaczoneWiersze = true;
            this.fxGridZestawienie.AllowEditing = true;
            this.fxGridZestawienie.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.Free;
            this.fxGridZestawienie.AutoSearch = C1.Win.C1FlexGrid.AutoSearchEnum.None;
            this.fxGridZestawienie.AutoSearchDelay = 5D;
            this.fxGridZestawienie.ColumnInfo = resources.GetString("fxGridZestawienie.ColumnInfo");
            this.fxGridZestawienie.DataSource = this.bs;
            this.fxGridZestawienie.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.fxGridZestawienie.DrawMode = C1.Win.C1FlexGrid.DrawModeEnum.OwnerDraw;
            this.fxGridZestawienie.FiltrIgnorujKolumne = null;
            this.fxGridZestawienie.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.fxGridZestawienie.KeyActionEnter = C1.Win.C1FlexGrid.KeyActionEnum.None;
            this.fxGridZestawienie.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcrossOut;
            this.fxGridZestawienie.Location = new System.Drawing.Point(0, 28);
            this.fxGridZestawienie.Name = "fxGridZestawienie";
            this.fxGridZestawienie.OriginalFilter = "NrPolaPrzych<1";
            this.fxGridZestawienie.Rows.Count = 2;
            this.fxGridZestawienie.Rows.DefaultSize = 17;
            this.fxGridZestawienie.Rows.Fixed = 2;
            this.fxGridZestawienie.Size = new System.Drawing.Size(831, 387);
            this.fxGridZestawienie.StyleInfo = resources.GetString("fxGridZestawienie.StyleInfo");
            this.fxGridZestawienie.TabIndex = 4;
            this.fxGridZestawienie.OwnerDrawCell += new C1.Win.C1FlexGrid.OwnerDrawCellEventHandler(this.fxGridZestawienie_OwnerDrawCell);
            this.fxGridZestawienie.Click += new System.EventHandler(this.fxGridZestawienie_Click);
            // 
            // bs
            // 
            this.bs.DataMember = "RobPIT02";
            this.bs.DataSource = this.dsExportPit;
            this.bs.Filter = "NrPolaPrzych<1";
            this.bs.Sort = "";
            // 
            // dsExportPit
            // 
            this.dsExportPit.DataSetName = "DSExportPit";
            this.dsExportPit.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.fxGridZestawienie);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(831, 453);
            this.panel1.TabIndex = 5;
            // 
            // WordExcelTS
            // 
            this.WordExcelTS._Grid = this.fxGridZestawienie;
            this.WordExcelTS.BtnRefreshWlaczony = false;
            this.WordExcelTS.Location = new System.Drawing.Point(0, 0);
            this.WordExcelTS.Name = "WordExcelTS";
            this.WordExcelTS.Size = new System.Drawing.Size(831, 25);
            this.WordExcelTS.TabIndex = 6;
            this.WordExcelTS.Text = "Eksport Word Excle";
            // 
            // FrmRobPIT02
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(831, 453);
            this.Controls.Add(this.WordExcelTS);
            this.Controls.Add(this.panel1);
            this.MaximizeBox = false;
            this.Name = "FrmRobPIT02";
            this.Text = "FrmRobPIT02";
            this.Shown += new System.EventHandler(this.FrmRobPIT02_Shown);
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.fxGridZestawienie)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsExportPit)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button btnWydruk;
        private System.Windows.Forms.Button btnGeneruj;
        private Infra.Formy.InfraFlexGrid fxGridZestawienie;
        private System.Windows.Forms.Panel panel1;
        private DSExportPit dsExportPit;
        private System.Windows.Forms.BindingSource bs;
        private System.Windows.Forms.Button btnZaznacz;
        private System.Windows.Forms.Button btnWydrukKPod;
        private System.Windows.Forms.Button btnOdznacz;
        private Infra.Formy.InfraWordExcelToolStrip WordExcelTS;
    }
}
