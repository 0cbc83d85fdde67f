namespace Infra.KP.ExportPIT
{
    partial class FrmRobPIT03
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmRobPIT03));
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnOsoby = new System.Windows.Forms.Button();
            this.chBoxSumy = new Infra.Formy.InfraCheckBox();
            this.btnWydruk = new System.Windows.Forms.Button();
            this.btnGeneruj = new System.Windows.Forms.Button();
            this.fxGridZestawienie = new Infra.Formy.InfraFlexGrid();
            this.bs = new System.Windows.Forms.BindingSource(this.components);
            this.dsExportPit = new DSExportPit();
            this.panel1 = new System.Windows.Forms.Panel();
            this.infraWordExcelToolStrip1 = new Infra.Formy.InfraWordExcelToolStrip();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fxGridZestawienie)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsExportPit)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.btnOsoby);
            this.panel2.Controls.Add(this.chBoxSumy);
            this.panel2.Controls.Add(this.btnWydruk);
            this.panel2.Controls.Add(this.btnGeneruj);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 415);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(962, 38);
            this.panel2.TabIndex = 3;
            // 
            // btnOsoby
            // 
            this.btnOsoby.Image = global::Infra.KP.Properties.Resources.Osoby_16;
            this.btnOsoby.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnOsoby.Location = new System.Drawing.Point(366, 6);
            this.btnOsoby.Name = "btnOsoby";
            this.btnOsoby.Size = new System.Drawing.Size(111, 23);
            this.btnOsoby.TabIndex = 6;
            this.btnOsoby.Text = "&Wykaz osób";
            this.btnOsoby.UseVisualStyleBackColor = true;
            this.btnOsoby.Visible = false;
            this.btnOsoby.Click += new System.EventHandler(this.btnOsoby_Click);
            // 
            // chBoxSumy
            // 
            this.chBoxSumy._NazwaPola = "Podsumowanie wg. źródeł przychodu";
            this.chBoxSumy.AutoSize = true;
            this.chBoxSumy.Checked = true;
            this.chBoxSumy.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chBoxSumy.Location = new System.Drawing.Point(12, 6);
            this.chBoxSumy.Name = "chBoxSumy";
            this.chBoxSumy.ReadOnly = false;
            this.chBoxSumy.Size = new System.Drawing.Size(202, 17);
            this.chBoxSumy.TabIndex = 5;
            this.chBoxSumy.Text = "Prezentuj sumy wg. źródeł przychodu";
            this.chBoxSumy.UseVisualStyleBackColor = true;
            this.chBoxSumy.CheckedChanged += new System.EventHandler(this.chBoxSumy_CheckedChanged);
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
            this.btnGeneruj.Text = "&Generuj formularz";
            this.btnGeneruj.UseVisualStyleBackColor = true;
            this.btnGeneruj.Click += new System.EventHandler(this.btnGeneruj_Click);
            // 
            // fxGridZestawienie
            // 
            this.fxGridZestawienie._PozwalajNaNiezaznaczoneWiersze = true;
            this.fxGridZestawienie.AllowEditing = true;
            this.fxGridZestawienie.AutoSearch = C1.Win.C1FlexGrid.AutoSearchEnum.None;
            this.fxGridZestawienie.AutoSearchDelay = 5D;
            this.fxGridZestawienie.ColumnInfo = resources.GetString("fxGridZestawienie.ColumnInfo");
            this.fxGridZestawienie.DataSource = this.bs;
            this.fxGridZestawienie.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.fxGridZestawienie.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.fxGridZestawienie.KeyActionEnter = C1.Win.C1FlexGrid.KeyActionEnum.None;
            this.fxGridZestawienie.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcrossOut;
            this.fxGridZestawienie.Location = new System.Drawing.Point(0, 28);
            this.fxGridZestawienie.Name = "fxGridZestawienie";
            this.fxGridZestawienie.OriginalFilter = "PoziomSumowania='1'";
            this.fxGridZestawienie.Rows.Count = 2;
            this.fxGridZestawienie.Rows.DefaultSize = 17;
            this.fxGridZestawienie.Rows.Fixed = 2;
            this.fxGridZestawienie.Size = new System.Drawing.Size(962, 387);
            this.fxGridZestawienie.StyleInfo = resources.GetString("fxGridZestawienie.StyleInfo");
            this.fxGridZestawienie.TabIndex = 4;
            this.fxGridZestawienie.OwnerDrawCell += new C1.Win.C1FlexGrid.OwnerDrawCellEventHandler(this.fxGridZestawienie_OwnerDrawCell);
            // 
            // bs
            // 
            this.bs.DataMember = "RobPIT03";
            this.bs.DataSource = this.dsExportPit;
            this.bs.Filter = "PoziomSumowania='1'";
            this.bs.Sort = "";
            // 
            // dsExportPit
            // 
            this.dsExportPit.DataSetName = "DSExportPit";
            this.dsExportPit.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.infraWordExcelToolStrip1);
            this.panel1.Controls.Add(this.fxGridZestawienie);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(962, 453);
            this.panel1.TabIndex = 5;
            // 
            // infraWordExcelToolStrip1
            // 
            this.infraWordExcelToolStrip1._Grid = this.fxGridZestawienie;
            this.infraWordExcelToolStrip1.BtnRefreshWlaczony = false;
            this.infraWordExcelToolStrip1.Location = new System.Drawing.Point(0, 0);
            this.infraWordExcelToolStrip1.Name = "infraWordExcelToolStrip1";
            this.infraWordExcelToolStrip1.Size = new System.Drawing.Size(962, 25);
            this.infraWordExcelToolStrip1.TabIndex = 5;
            this.infraWordExcelToolStrip1.Text = "Word Excel";
            // 
            // FrmRobPIT03
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(962, 453);
            this.Controls.Add(this.panel1);
            this.MaximizeBox = false;
            this.Name = "FrmRobPIT03";
            this.Text = "FrmRobPIT03";
            this.Shown += new System.EventHandler(this.FrmRobPIT03_Shown);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fxGridZestawienie)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsExportPit)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button btnWydruk;
        private System.Windows.Forms.Button btnGeneruj;
        private Infra.Formy.InfraFlexGrid fxGridZestawienie;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.BindingSource bs;
        private Infra.Formy.InfraCheckBox chBoxSumy;
        private System.Windows.Forms.Button btnOsoby;
        private Infra.Formy.InfraWordExcelToolStrip infraWordExcelToolStrip1;
    }
}
