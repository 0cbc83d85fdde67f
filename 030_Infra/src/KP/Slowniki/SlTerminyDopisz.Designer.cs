namespace Infra.KP.Slowniki
{
    partial class SlTerminyDopisz
    {
        /// <summary>
        /// Kontener komponentow formatki
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Zwolnienie uzywanych zasobow
        /// </summary>
        /// <param name="disposing">true, jesli zasoby zarzadzane maja zostac zwolnione</param>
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
            this.groupOpis = new System.Windows.Forms.GroupBox();
            this.kodmiesiacCombo = new Infra.Formy.InfraCombo();
            this.koddzienNumeric = new System.Windows.Forms.NumericUpDown();
            this.akcjaterminCombo = new Infra.Formy.InfraCombo();
            this.label1 = new System.Windows.Forms.Label();
            this.labelKod = new System.Windows.Forms.Label();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonAnuluj = new System.Windows.Forms.Button();
            this.infraFormExtender = new Infra.Formy.InfraFormExtender(this.components);
            this.groupOpis.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.koddzienNumeric)).BeginInit();
            this.SuspendLayout();
            // 
            // groupOpis
            // 
            this.groupOpis.Controls.Add(this.kodmiesiacCombo);
            this.groupOpis.Controls.Add(this.koddzienNumeric);
            this.groupOpis.Controls.Add(this.akcjaterminCombo);
            this.groupOpis.Controls.Add(this.label1);
            this.groupOpis.Controls.Add(this.labelKod);
            this.groupOpis.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupOpis.Location = new System.Drawing.Point(0, 0);
            this.groupOpis.Name = "groupOpis";
            this.groupOpis.Size = new System.Drawing.Size(350, 88);
            this.groupOpis.TabIndex = 0;
            this.groupOpis.TabStop = false;
            // 
            // kodmiesiacCombo
            // 
            this.kodmiesiacCombo._NazwaPola = "Bieżący lub następny miesiąc";
            this.kodmiesiacCombo._PierwszaWartosc = 0;
            this.kodmiesiacCombo._Wymagane = false;
            this.kodmiesiacCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.kodmiesiacCombo.FormattingEnabled = true;
            this.kodmiesiacCombo.Location = new System.Drawing.Point(151, 47);
            this.kodmiesiacCombo.Name = "kodmiesiacCombo";
            this.kodmiesiacCombo.NullText = null;
            this.kodmiesiacCombo.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
            this.kodmiesiacCombo.ReadOnlyForeColor = System.Drawing.SystemColors.WindowText;
            this.kodmiesiacCombo.Size = new System.Drawing.Size(177, 21);
            this.kodmiesiacCombo.TabIndex = 5;
            // 
            // koddzienNumeric
            // 
            this.koddzienNumeric.Location = new System.Drawing.Point(95, 48);
            this.koddzienNumeric.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.koddzienNumeric.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.koddzienNumeric.Name = "koddzienNumeric";
            this.koddzienNumeric.Size = new System.Drawing.Size(53, 20);
            this.koddzienNumeric.TabIndex = 4;
            this.koddzienNumeric.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // akcjaterminCombo
            // 
            this.akcjaterminCombo._NazwaPola = "Rodzaj operacji";
            this.akcjaterminCombo._PierwszaWartosc = 0;
            this.akcjaterminCombo._Wymagane = false;
            this.akcjaterminCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.akcjaterminCombo.FormattingEnabled = true;
            this.akcjaterminCombo.Location = new System.Drawing.Point(95, 21);
            this.akcjaterminCombo.Name = "akcjaterminCombo";
            this.akcjaterminCombo.NullText = null;
            this.akcjaterminCombo.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
            this.akcjaterminCombo.ReadOnlyForeColor = System.Drawing.SystemColors.WindowText;
            this.akcjaterminCombo.Size = new System.Drawing.Size(233, 21);
            this.akcjaterminCombo.TabIndex = 3;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(9, 25);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(80, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Rodzaj operacji";
            // 
            // labelKod
            // 
            this.labelKod.AutoSize = true;
            this.labelKod.Location = new System.Drawing.Point(9, 52);
            this.labelKod.Name = "labelKod";
            this.labelKod.Size = new System.Drawing.Size(78, 13);
            this.labelKod.TabIndex = 1;
            this.labelKod.Text = "Dzień miesiąca";
            // 
            // buttonOK
            // 
            this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonOK.Image = global::Infra.KP.Properties.Resources.button_OK;
            this.buttonOK.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonOK.Location = new System.Drawing.Point(188, 94);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 2;
            this.buttonOK.Text = "&OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonAnuluj
            // 
            this.buttonAnuluj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonAnuluj.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonAnuluj.Image = global::Infra.KP.Properties.Resources.button_Anuluj;
            this.buttonAnuluj.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonAnuluj.Location = new System.Drawing.Point(269, 94);
            this.buttonAnuluj.Name = "buttonAnuluj";
            this.buttonAnuluj.Size = new System.Drawing.Size(75, 23);
            this.buttonAnuluj.TabIndex = 3;
            this.buttonAnuluj.Text = "&Anuluj";
            this.buttonAnuluj.UseVisualStyleBackColor = true;
            // 
            // infraFormExtender
            // 
            this.infraFormExtender.Location = new System.Drawing.Point(0, 116);
            this.infraFormExtender.Name = "infraFormExtender";
            this.infraFormExtender.Size = new System.Drawing.Size(446, 16);
            this.infraFormExtender.SupressKeyEvents = false;
            this.infraFormExtender.TabIndex = 5;
            this.infraFormExtender.TabStop = false;
            // 
            // SlTerminyDopisz
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonAnuluj;
            this.ClientSize = new System.Drawing.Size(350, 129);
            this.ControlBox = false;
            this.Controls.Add(this.buttonAnuluj);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.groupOpis);
            this.Controls.Add(this.infraFormExtender);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SlTerminyDopisz";
            this.Text = "Terminy - Dopisz";
            this.groupOpis.ResumeLayout(false);
            this.groupOpis.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.koddzienNumeric)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupOpis;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonAnuluj;
        private System.Windows.Forms.Label labelKod;
        private Infra.Formy.InfraFormExtender infraFormExtender;
        private System.Windows.Forms.NumericUpDown koddzienNumeric;
        private Infra.Formy.InfraCombo akcjaterminCombo;
        private System.Windows.Forms.Label label1;
        private Infra.Formy.InfraCombo kodmiesiacCombo;
    }
}
