namespace Infra.KP.ExportPIT
{
    partial class FrmSlPitView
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSlPitView));
            this.panel1 = new System.Windows.Forms.Panel();
            this.fxGridFormularze = new Infra.Formy.InfraFlexGrid();
            this.bs1 = new System.Windows.Forms.BindingSource(this.components);
            this.dsExportPit = new DSExportPit();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnDefPrzychodow = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.panel3 = new System.Windows.Forms.Panel();
            this.btnKopiaPoprzRoku = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.txtRok = new Infra.Formy.Rok();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fxGridFormularze)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bs1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsExportPit)).BeginInit();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.fxGridFormularze);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(720, 340);
            this.panel1.TabIndex = 0;
            // 
            // fxGridFormularze
            // 
            this.fxGridFormularze.AutoResize = true;
            this.fxGridFormularze.AutoSearchDelay = 5D;
            this.fxGridFormularze.ColumnInfo = resources.GetString("fxGridFormularze.ColumnInfo");
            this.fxGridFormularze.DataSource = this.bs1;
            this.fxGridFormularze.DrawMode = C1.Win.C1FlexGrid.DrawModeEnum.OwnerDraw;
            this.fxGridFormularze.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.fxGridFormularze.KeyActionEnter = C1.Win.C1FlexGrid.KeyActionEnum.None;
            this.fxGridFormularze.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcrossOut;
            this.fxGridFormularze.Location = new System.Drawing.Point(3, 36);
            this.fxGridFormularze.Name = "fxGridFormularze";
            this.fxGridFormularze.OriginalFilter = "";
            this.fxGridFormularze.Rows.Count = 2;
            this.fxGridFormularze.Rows.DefaultSize = 17;
            this.fxGridFormularze.Rows.Fixed = 2;
            this.fxGridFormularze.Size = new System.Drawing.Size(717, 260);
            this.fxGridFormularze.StyleInfo = resources.GetString("fxGridFormularze.StyleInfo");
            this.fxGridFormularze.TabIndex = 2;
            // 
            // bs1
            // 
            this.bs1.DataMember = "XSlFormularzePodatkowe";
            this.bs1.DataSource = this.dsExportPit;
            this.bs1.Filter = "";
            // 
            // dsExportPit
            // 
            this.dsExportPit.DataSetName = "DSExportPit";
            this.dsExportPit.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.btnDefPrzychodow);
            this.panel2.Controls.Add(this.btnOK);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 302);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(720, 38);
            this.panel2.TabIndex = 1;
            // 
            // btnDefPrzychodow
            // 
            this.btnDefPrzychodow.Enabled = false;
            this.btnDefPrzychodow.Image = global::Infra.KP.Properties.Resources.Modyfikacja;
            this.btnDefPrzychodow.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnDefPrzychodow.Location = new System.Drawing.Point(532, 8);
            this.btnDefPrzychodow.Name = "btnDefPrzychodow";
            this.btnDefPrzychodow.Size = new System.Drawing.Size(176, 23);
            this.btnDefPrzychodow.TabIndex = 4;
            this.btnDefPrzychodow.Text = "&Definicja przychodów";
            this.btnDefPrzychodow.UseVisualStyleBackColor = true;
            this.btnDefPrzychodow.Click += new System.EventHandler(this.btnDefPrzychodow_Click);
            // 
            // btnOK
            // 
            this.btnOK.Image = global::Infra.KP.Properties.Resources.button_OK;
            this.btnOK.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnOK.Location = new System.Drawing.Point(439, 8);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "&OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.btnKopiaPoprzRoku);
            this.panel3.Controls.Add(this.label1);
            this.panel3.Controls.Add(this.txtRok);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(720, 30);
            this.panel3.TabIndex = 2;
            // 
            // btnKopiaPoprzRoku
            // 
            this.btnKopiaPoprzRoku.Enabled = false;
            this.btnKopiaPoprzRoku.Image = global::Infra.KP.Properties.Resources.generuj;
            this.btnKopiaPoprzRoku.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnKopiaPoprzRoku.Location = new System.Drawing.Point(190, 3);
            this.btnKopiaPoprzRoku.Name = "btnKopiaPoprzRoku";
            this.btnKopiaPoprzRoku.Size = new System.Drawing.Size(176, 23);
            this.btnKopiaPoprzRoku.TabIndex = 5;
            this.btnKopiaPoprzRoku.Text = "&Kopiuj z poprzedniego roku";
            this.btnKopiaPoprzRoku.UseVisualStyleBackColor = true;
            this.btnKopiaPoprzRoku.Click += new System.EventHandler(this.btnKopiaPoprzRoku_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(18, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(27, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Rok";
            // 
            // txtRok
            // 
            this.txtRok.Location = new System.Drawing.Point(65, 3);
            this.txtRok.Name = "txtRok";
            this.txtRok.PoczatekWieku = 2001;
            this.txtRok.Size = new System.Drawing.Size(99, 24);
            this.txtRok.TabIndex = 0;
            this.txtRok.Wartosc = 2012;
            this.txtRok.WykrzyknikZLewej = true;
            // 
            // FrmSlPitView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(720, 340);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "FrmSlPitView";
            this.Text = "Formularze PIT";
            this.Shown += new System.EventHandler(this.FrmSlPitView_Shown);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.fxGridFormularze)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bs1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsExportPit)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnDefPrzychodow;
        private DSExportPit dsExportPit;
        private Infra.Formy.Rok txtRok;
        private Infra.Formy.InfraFlexGrid fxGridFormularze;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.BindingSource bs1;
        private System.Windows.Forms.Button btnKopiaPoprzRoku;
    }
}
