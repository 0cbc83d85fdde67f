namespace Infra.GarmeTor.XKPSlowniki
{
    partial class FrmKPStazWymiaryZmianaNazwyTabeli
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
            this.panel1 = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txtNazwaTabeli = new Infra.Formy.InfraTextBox();
            this.txtNumerTabeli = new System.Windows.Forms.TextBox();
            this.pskRodzajStazu = new Infra.Formy.ProstySlownikKontrolka();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnAnuluj = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.infraFormExtender1 = new Infra.Formy.InfraFormExtender(this.components);
            this.panel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtNazwaTabeli)).BeginInit();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.groupBox1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(8);
            this.panel1.Size = new System.Drawing.Size(471, 127);
            this.panel1.TabIndex = 0;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.txtNazwaTabeli);
            this.groupBox1.Controls.Add(this.txtNumerTabeli);
            this.groupBox1.Controls.Add(this.pskRodzajStazu);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(8, 8);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(455, 111);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Tabela wymiaru stażu";
            // 
            // txtNazwaTabeli
            // 
            this.txtNazwaTabeli._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.txtNazwaTabeli._NazwaPola = "Nazwa tabeli";
            this.txtNazwaTabeli._PoleWymagane = true;
            this.txtNazwaTabeli._PowiekszajPierwszaLitere = false;
            this.txtNazwaTabeli.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtNazwaTabeli.EditMask = null;
            this.txtNazwaTabeli.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.txtNazwaTabeli.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.txtNazwaTabeli.ErrorInfo.ShowErrorMessage = false;
            this.txtNazwaTabeli.Location = new System.Drawing.Point(92, 73);
            this.txtNazwaTabeli.Name = "txtNazwaTabeli";
            this.txtNazwaTabeli.NullText = null;
            this.txtNazwaTabeli.Size = new System.Drawing.Size(335, 20);
            this.txtNazwaTabeli.TabIndex = 5;
            this.txtNazwaTabeli.Tag = null;
            this.txtNazwaTabeli.Value = "";
            // 
            // txtNumerTabeli
            // 
            this.txtNumerTabeli.Location = new System.Drawing.Point(92, 47);
            this.txtNumerTabeli.Name = "txtNumerTabeli";
            this.txtNumerTabeli.ReadOnly = true;
            this.txtNumerTabeli.Size = new System.Drawing.Size(82, 20);
            this.txtNumerTabeli.TabIndex = 4;
            this.txtNumerTabeli.TabStop = false;
            // 
            // pskRodzajStazu
            // 
            this.pskRodzajStazu._MaskaInfra = false;
            this.pskRodzajStazu.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.pskRodzajStazu.CzlonPo = "";
            this.pskRodzajStazu.CzlonPrzed = "";
            this.pskRodzajStazu.EditMask = null;
            this.pskRodzajStazu.KlasaDziedzinowa = "Infra.GarmeTor.XKPSlowniki.KPStazNaglowki";
            this.pskRodzajStazu.Location = new System.Drawing.Point(92, 21);
            this.pskRodzajStazu.MaxLength = 32767;
            this.pskRodzajStazu.Name = "pskRodzajStazu";
            this.pskRodzajStazu.NullText = null;
            this.pskRodzajStazu.PlikDLL = "GarmeTor.dll";
            this.pskRodzajStazu.ReadOnly = true;
            this.pskRodzajStazu.Size = new System.Drawing.Size(335, 20);
            this.pskRodzajStazu.StosunekDlugosci = 2M;
            this.pskRodzajStazu.StronaBledow = Infra.Formy.StronaWyswietlania.Prawa;
            this.pskRodzajStazu.StronaOpisu = Infra.Formy.StronaWyswietlania.Prawa;
            this.pskRodzajStazu.TabIndex = 3;
            this.pskRodzajStazu.TabStop = false;
            this.pskRodzajStazu.Wartosc = null;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(10, 76);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(71, 13);
            this.label3.TabIndex = 2;
            this.label3.Text = "Nazwa tabeli:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(10, 50);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(69, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "Numer tabeli:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 24);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(71, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Rodzaj stażu:";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.btnAnuluj);
            this.panel2.Controls.Add(this.btnOK);
            this.panel2.Controls.Add(this.infraFormExtender1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 127);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(471, 37);
            this.panel2.TabIndex = 1;
            // 
            // btnAnuluj
            // 
            this.btnAnuluj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAnuluj.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnAnuluj.Image = global::Infra.GarmeTor.Properties.Resources.button_Anuluj;
            this.btnAnuluj.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnAnuluj.Location = new System.Drawing.Point(384, 6);
            this.btnAnuluj.Name = "btnAnuluj";
            this.btnAnuluj.Size = new System.Drawing.Size(75, 23);
            this.btnAnuluj.TabIndex = 1;
            this.btnAnuluj.Text = "&Anuluj";
            this.btnAnuluj.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Image = global::Infra.GarmeTor.Properties.Resources.button_OK;
            this.btnOK.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnOK.Location = new System.Drawing.Point(303, 6);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "&OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // infraFormExtender1
            // 
            this.infraFormExtender1.Location = new System.Drawing.Point(28, 16);
            this.infraFormExtender1.Name = "infraFormExtender1";
            this.infraFormExtender1.Size = new System.Drawing.Size(446, 16);
            this.infraFormExtender1.SupressKeyEvents = false;
            this.infraFormExtender1.TabIndex = 2;
            this.infraFormExtender1.TabStop = false;
            // 
            // FrmKPStazWymiaryZmianaNazwyTabeli
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnAnuluj;
            this.ClientSize = new System.Drawing.Size(471, 164);
            this.ControlBox = false;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmKPStazWymiaryZmianaNazwyTabeli";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Zmiana nazwy tabeli";
            this.Load += new System.EventHandler(this.FrmKPStazWymiaryZmianaNazwyTabeli_Load);
            this.panel1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtNazwaTabeli)).EndInit();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button btnAnuluj;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private Infra.Formy.InfraTextBox txtNazwaTabeli;
        private System.Windows.Forms.TextBox txtNumerTabeli;
        private Infra.Formy.ProstySlownikKontrolka pskRodzajStazu;
        private Infra.Formy.InfraFormExtender infraFormExtender1;
    }
}
