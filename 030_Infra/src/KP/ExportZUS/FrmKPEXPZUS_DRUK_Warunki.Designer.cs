namespace Infra.KP.ExportZUS
{
    partial class FrmKPEXPZUS_DRUK_Warunki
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
            this.btnAnuluj = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.grBoxMiesiace = new System.Windows.Forms.GroupBox();
            this.chBSklFGSP = new System.Windows.Forms.CheckBox();
            this.chBSklFP = new System.Windows.Forms.CheckBox();
            this.chBWynNal = new System.Windows.Forms.CheckBox();
            this.rbMcW = new System.Windows.Forms.RadioButton();
            this.rbDataW = new System.Windows.Forms.RadioButton();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbWariant = new Infra.Formy.InfraCombo();
            this.label1 = new System.Windows.Forms.Label();
            this.mcRokDo = new Infra.Formy.MiesiacRok();
            this.label4 = new System.Windows.Forms.Label();
            this.mcRokOd = new Infra.Formy.MiesiacRok();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.grBoxMiesiace.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnAnuluj
            // 
            this.btnAnuluj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAnuluj.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnAnuluj.Image = global::Infra.KP.Properties.Resources.button_Anuluj;
            this.btnAnuluj.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnAnuluj.Location = new System.Drawing.Point(522, 6);
            this.btnAnuluj.Name = "btnAnuluj";
            this.btnAnuluj.Size = new System.Drawing.Size(75, 23);
            this.btnAnuluj.TabIndex = 1;
            this.btnAnuluj.Text = "&Zakończ";
            this.btnAnuluj.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAnuluj.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Image = global::Infra.KP.Properties.Resources.button_OK;
            this.btnOK.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnOK.Location = new System.Drawing.Point(441, 6);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "&OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.btnAnuluj);
            this.panel2.Controls.Add(this.btnOK);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 190);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(609, 37);
            this.panel2.TabIndex = 23;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.groupBox1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(8);
            this.panel1.Size = new System.Drawing.Size(609, 190);
            this.panel1.TabIndex = 24;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.grBoxMiesiace);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.cmbWariant);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.mcRokDo);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.mcRokOd);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(8, 8);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(593, 174);
            this.groupBox1.TabIndex = 5;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Warunki do zestawienia";
            // 
            // grBoxMiesiace
            // 
            this.grBoxMiesiace.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.grBoxMiesiace.Controls.Add(this.chBSklFGSP);
            this.grBoxMiesiace.Controls.Add(this.chBSklFP);
            this.grBoxMiesiace.Controls.Add(this.chBWynNal);
            this.grBoxMiesiace.Controls.Add(this.rbMcW);
            this.grBoxMiesiace.Controls.Add(this.rbDataW);
            this.grBoxMiesiace.Enabled = false;
            this.grBoxMiesiace.Location = new System.Drawing.Point(265, 71);
            this.grBoxMiesiace.Name = "grBoxMiesiace";
            this.grBoxMiesiace.Size = new System.Drawing.Size(322, 97);
            this.grBoxMiesiace.TabIndex = 26;
            this.grBoxMiesiace.TabStop = false;
            this.grBoxMiesiace.Visible = false;
            // 
            // chBSklFGSP
            // 
            this.chBSklFGSP.AutoSize = true;
            this.chBSklFGSP.Location = new System.Drawing.Point(5, 74);
            this.chBSklFGSP.Name = "chBSklFGSP";
            this.chBSklFGSP.Size = new System.Drawing.Size(284, 17);
            this.chBSklFGSP.TabIndex = 4;
            this.chBSklFGSP.Text = "Oblicz składkę na FGŚP od zbiorczej podstawy za m-c";
            this.chBSklFGSP.UseVisualStyleBackColor = true;
            // 
            // chBSklFP
            // 
            this.chBSklFP.AutoSize = true;
            this.chBSklFP.Location = new System.Drawing.Point(5, 51);
            this.chBSklFP.Name = "chBSklFP";
            this.chBSklFP.Size = new System.Drawing.Size(269, 17);
            this.chBSklFP.TabIndex = 3;
            this.chBSklFP.Text = "Oblicz składkę na FP od zbiorczej podstawy za m-c";
            this.chBSklFP.UseVisualStyleBackColor = true;
            // 
            // chBWynNal
            // 
            this.chBWynNal.AutoSize = true;
            this.chBWynNal.Location = new System.Drawing.Point(5, 28);
            this.chBWynNal.Name = "chBWynNal";
            this.chBWynNal.Size = new System.Drawing.Size(235, 17);
            this.chBWynNal.TabIndex = 2;
            this.chBWynNal.Text = "Drukować kwotę wyn. od świadczeń z chor.";
            this.chBWynNal.UseVisualStyleBackColor = true;
            // 
            // rbMcW
            // 
            this.rbMcW.AutoSize = true;
            this.rbMcW.Location = new System.Drawing.Point(110, 7);
            this.rbMcW.Name = "rbMcW";
            this.rbMcW.Size = new System.Drawing.Size(122, 17);
            this.rbMcW.TabIndex = 1;
            this.rbMcW.Text = "wg miesiąca obrach.";
            this.rbMcW.UseVisualStyleBackColor = true;
            this.rbMcW.CheckedChanged += new System.EventHandler(this.rbMcW_CheckedChanged);
            // 
            // rbDataW
            // 
            this.rbDataW.AutoSize = true;
            this.rbDataW.Checked = true;
            this.rbDataW.Location = new System.Drawing.Point(7, 7);
            this.rbDataW.Name = "rbDataW";
            this.rbDataW.Size = new System.Drawing.Size(102, 17);
            this.rbDataW.TabIndex = 0;
            this.rbDataW.TabStop = true;
            this.rbDataW.Text = "wg daty wypłaty";
            this.rbDataW.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(11, 79);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(83, 13);
            this.label2.TabIndex = 25;
            this.label2.Text = "Wariant raportu:";
            // 
            // cmbWariant
            // 
            this.cmbWariant._NazwaPola = "";
            this.cmbWariant._PierwszaWartosc = 0;
            this.cmbWariant._Wymagane = true;
            this.cmbWariant.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbWariant.FormattingEnabled = true;
            this.cmbWariant.Items.AddRange(new object[] {
            "1 - Imienny",
            "2 - Wg list płac"});
            this.cmbWariant.Location = new System.Drawing.Point(129, 79);
            this.cmbWariant.Name = "cmbWariant";
            this.cmbWariant.NullText = null;
            this.cmbWariant.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
            this.cmbWariant.ReadOnlyForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbWariant.Size = new System.Drawing.Size(121, 21);
            this.cmbWariant.TabIndex = 24;
            this.cmbWariant.SelectedIndexChanged += new System.EventHandler(this.cmbWariant_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(66, 49);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(22, 13);
            this.label1.TabIndex = 22;
            this.label1.Text = "do:";
            this.label1.Visible = false;
            // 
            // mcRokDo
            // 
            this.mcRokDo.Blad = null;
            this.mcRokDo.Location = new System.Drawing.Point(129, 49);
            this.mcRokDo.Miesiac = 1;
            this.mcRokDo.Name = "mcRokDo";
            this.mcRokDo.Rok = 0;
            this.mcRokDo.Size = new System.Drawing.Size(208, 24);
            this.mcRokDo.TabIndex = 21;
            this.mcRokDo.Visible = false;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(11, 22);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(77, 13);
            this.label4.TabIndex = 20;
            this.label4.Text = "Okres raportu :";
            // 
            // mcRokOd
            // 
            this.mcRokOd.Blad = null;
            this.mcRokOd.Location = new System.Drawing.Point(129, 19);
            this.mcRokOd.Miesiac = 1;
            this.mcRokOd.Name = "mcRokOd";
            this.mcRokOd.Rok = 0;
            this.mcRokOd.Size = new System.Drawing.Size(208, 24);
            this.mcRokOd.TabIndex = 5;
            // 
            // FrmKPEXPZUS_DRUK_Warunki
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnAnuluj;
            this.ClientSize = new System.Drawing.Size(609, 227);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmKPEXPZUS_DRUK_Warunki";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Zestawienie absencji i zasiłków do DRA";
            this.Load += new System.EventHandler(this.FrmKPEXPZUS_DRUK_Warunki_Load);
            this.panel2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.grBoxMiesiace.ResumeLayout(false);
            this.grBoxMiesiace.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Button btnAnuluj;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label4;
        private Infra.Formy.MiesiacRok mcRokOd;
        private Infra.Formy.MiesiacRok mcRokDo;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private Infra.Formy.InfraCombo cmbWariant;
        private System.Windows.Forms.GroupBox grBoxMiesiace;
        private System.Windows.Forms.RadioButton rbMcW;
        private System.Windows.Forms.RadioButton rbDataW;
        private System.Windows.Forms.CheckBox chBWynNal;
        private System.Windows.Forms.CheckBox chBSklFGSP;
        private System.Windows.Forms.CheckBox chBSklFP;
    }
}
