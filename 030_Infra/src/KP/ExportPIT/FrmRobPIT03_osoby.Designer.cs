namespace Infra.KP.ExportPIT
{
    partial class FrmRobPIT03_osoby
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmRobPIT03_osoby));
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnZamknij = new System.Windows.Forms.Button();
            this.fxGridZestawienie = new Infra.Formy.InfraFlexGrid();
            this.bs = new System.Windows.Forms.BindingSource(this.components);
            this.dsExportPit = new Infra.KP.ExportPIT.DSExportPit();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fxGridZestawienie)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsExportPit)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.btnZamknij);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 460);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(427, 38);
            this.panel2.TabIndex = 3;
            // 
            // btnZamknij
            // 
            this.btnZamknij.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnZamknij.Location = new System.Drawing.Point(330, 6);
            this.btnZamknij.Name = "btnZamknij";
            this.btnZamknij.Size = new System.Drawing.Size(75, 23);
            this.btnZamknij.TabIndex = 0;
            this.btnZamknij.Text = "&Zamknij";
            this.btnZamknij.UseVisualStyleBackColor = true;
            // 
            // fxGridZestawienie
            // 
            this.fxGridZestawienie.AllowEditing = true;
            this.fxGridZestawienie.AutoResize = true;
            this.fxGridZestawienie.AutoSearchDelay = 5D;
            this.fxGridZestawienie.ColumnInfo = resources.GetString("fxGridZestawienie.ColumnInfo");
            this.fxGridZestawienie.DataSource = this.bs;
            this.fxGridZestawienie.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fxGridZestawienie.DrawMode = C1.Win.C1FlexGrid.DrawModeEnum.OwnerDraw;
            this.fxGridZestawienie.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.fxGridZestawienie.KeyActionEnter = C1.Win.C1FlexGrid.KeyActionEnum.None;
            this.fxGridZestawienie.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcrossOut;
            this.fxGridZestawienie.Location = new System.Drawing.Point(0, 0);
            this.fxGridZestawienie.Name = "fxGridZestawienie";
            this.fxGridZestawienie.OriginalFilter = "";
            this.fxGridZestawienie.Rows.Count = 2;
            this.fxGridZestawienie.Rows.DefaultSize = 17;
            this.fxGridZestawienie.Rows.Fixed = 2;
            this.fxGridZestawienie.Size = new System.Drawing.Size(427, 460);
            this.fxGridZestawienie.StyleInfo = resources.GetString("fxGridZestawienie.StyleInfo");
            this.fxGridZestawienie.TabIndex = 4;
            this.fxGridZestawienie.OwnerDrawCell += new C1.Win.C1FlexGrid.OwnerDrawCellEventHandler(this.fxGridZestawienie_OwnerDrawCell);
            // 
            // bs
            // 
            this.bs.DataMember = "RobPIT03Osoby";
            this.bs.DataSource = this.dsExportPit;
            this.bs.Filter = "";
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
            this.panel1.Size = new System.Drawing.Size(427, 498);
            this.panel1.TabIndex = 5;
            // 
            // FrmRobPIT03_osoby
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(427, 498);
            this.Controls.Add(this.panel1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmRobPIT03_osoby";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Wykaz osób - PIT 8AR";
            this.Shown += new System.EventHandler(this.FrmRobPIT03_osoby_Shown);
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.fxGridZestawienie)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsExportPit)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Infra.Formy.InfraFlexGrid fxGridZestawienie;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel1;
        private DSExportPit dsExportPit;
        private System.Windows.Forms.BindingSource bs;
        private System.Windows.Forms.Button btnZamknij;

    }
}
