namespace Infra.Mandaty
{
    partial class FrmNapraw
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmNapraw));
            this.panel1 = new System.Windows.Forms.Panel();
            this.button1 = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.chkDecWITD = new System.Windows.Forms.RadioButton();
            this.chkDecW = new System.Windows.Forms.RadioButton();
            this.chkDec = new System.Windows.Forms.RadioButton();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.dgRaty = new Infra.Formy.InfraFlexGrid();
            this.bdsRaty = new System.Windows.Forms.BindingSource(this.components);
            this.ds = new Infra.Mandaty.DSNaprawa();
            this.dgDec = new Infra.Formy.InfraFlexGrid();
            this.bdsDecyzje = new System.Windows.Forms.BindingSource(this.components);
            this.panel2 = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgRaty)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsRaty)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ds)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgDec)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsDecyzje)).BeginInit();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.button1);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.chkDecWITD);
            this.panel1.Controls.Add(this.chkDecW);
            this.panel1.Controls.Add(this.chkDec);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 570);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1081, 74);
            this.panel1.TabIndex = 0;
            // 
            // chkDecWITD
            // 
            this.chkDecWITD.AutoSize = true;
            this.chkDecWITD.Location = new System.Drawing.Point(12, 52);
            this.chkDecWITD.Name = "chkDecWITD";
            this.chkDecWITD.Size = new System.Drawing.Size(95, 17);
            this.chkDecWITD.TabIndex = 2;
            this.chkDecWITD.Text = "Decyzje WITD";
            this.chkDecWITD.UseVisualStyleBackColor = true;
            this.chkDecWITD.CheckedChanged += new System.EventHandler(this.chkDec_CheckedChanged);
            // 
            // chkDecW
            // 
            this.chkDecW.AutoSize = true;
            this.chkDecW.Location = new System.Drawing.Point(12, 29);
            this.chkDecW.Name = "chkDecW";
            this.chkDecW.Size = new System.Drawing.Size(108, 17);
            this.chkDecW.TabIndex = 1;
            this.chkDecW.Text = "Decyzje Ważenie";
            this.chkDecW.UseVisualStyleBackColor = true;
            this.chkDecW.CheckedChanged += new System.EventHandler(this.chkDec_CheckedChanged);
            // 
            // chkDec
            // 
            this.chkDec.AutoSize = true;
            this.chkDec.Checked = true;
            this.chkDec.Location = new System.Drawing.Point(12, 6);
            this.chkDec.Name = "chkDec";
            this.chkDec.Size = new System.Drawing.Size(92, 17);
            this.chkDec.TabIndex = 0;
            this.chkDec.TabStop = true;
            this.chkDec.Text = "Decyzje GITD";
            this.chkDec.UseVisualStyleBackColor = true;
            this.chkDec.CheckedChanged += new System.EventHandler(this.chkDec_CheckedChanged);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 232F));
            this.tableLayoutPanel1.Controls.Add(this.dgRaty, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.dgDec, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 38);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1081, 532);
            this.tableLayoutPanel1.TabIndex = 1;
            // 
            // dgRaty
            // 
            this.dgRaty.AllowEditing = true;
            this.dgRaty.AutoSearchDelay = 5D;
            this.dgRaty.ColumnInfo = resources.GetString("dgRaty.ColumnInfo");
            this.dgRaty.DataSource = this.bdsRaty;
            this.dgRaty.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgRaty.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.dgRaty.Location = new System.Drawing.Point(852, 3);
            this.dgRaty.Name = "dgRaty";
            this.dgRaty.OriginalFilter = "";
            this.dgRaty.Rows.Count = 2;
            this.dgRaty.Rows.DefaultSize = 17;
            this.dgRaty.Rows.Fixed = 2;
            this.dgRaty.Size = new System.Drawing.Size(226, 526);
            this.dgRaty.StyleInfo = resources.GetString("dgRaty.StyleInfo");
            this.dgRaty.TabIndex = 1;
            this.dgRaty.Click += new System.EventHandler(this.infraFlexGrid2_Click);
            // 
            // bdsRaty
            // 
            this.bdsRaty.DataMember = "MDTRaty";
            this.bdsRaty.DataSource = this.ds;
            // 
            // ds
            // 
            this.ds.DataSetName = "DSNaprawa";
            this.ds.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // dgDec
            // 
            this.dgDec.AutoGenerateColumns = true;
            this.dgDec.AutoSearchDelay = 5D;
            this.dgDec.ColumnInfo = resources.GetString("dgDec.ColumnInfo");
            this.dgDec.DataSource = this.bdsDecyzje;
            this.dgDec.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgDec.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.dgDec.Location = new System.Drawing.Point(3, 3);
            this.dgDec.Name = "dgDec";
            this.dgDec.OriginalFilter = "";
            this.dgDec.Rows.Count = 2;
            this.dgDec.Rows.DefaultSize = 17;
            this.dgDec.Rows.Fixed = 2;
            this.dgDec.Size = new System.Drawing.Size(843, 526);
            this.dgDec.StyleInfo = resources.GetString("dgDec.StyleInfo");
            this.dgDec.TabIndex = 0;
            // 
            // bdsDecyzje
            // 
            this.bdsDecyzje.DataMember = "MDTDecyzje";
            this.bdsDecyzje.DataSource = this.ds;
            this.bdsDecyzje.CurrentChanged += new System.EventHandler(this.bdsDecyzje_CurrentChanged);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.label2);
            this.panel2.Controls.Add(this.label1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1081, 38);
            this.panel2.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(884, 9);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(29, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "Raty";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(45, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Decyzje";
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(849, 3);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(229, 43);
            this.label3.TabIndex = 3;
            this.label3.Text = "Aby skorygować ratę kliknij dwukrotnie na kwocie raty, wpisz nową wartość, następn" +
                "ie kliknij przycisk \"Zapisz\"";
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(1006, 52);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 4;
            this.button1.Text = "Zapisz";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // FrmNapraw
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1081, 644);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Name = "FrmNapraw";
            this.Text = "FrmNapraw";
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgRaty)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsRaty)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ds)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgDec)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsDecyzje)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.RadioButton chkDecWITD;
        private System.Windows.Forms.RadioButton chkDecW;
        private System.Windows.Forms.RadioButton chkDec;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private Infra.Formy.InfraFlexGrid dgDec;
        private Infra.Formy.InfraFlexGrid dgRaty;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private DSNaprawa ds;
        private System.Windows.Forms.BindingSource bdsDecyzje;
        private System.Windows.Forms.BindingSource bdsRaty;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Label label3;
    }
}
