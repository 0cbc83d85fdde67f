namespace Infra.KP.RaportyOZatrudnionych
{
    partial class FrmRaportyWydrukWarunki
    {
        /// <summary>
        /// Wymagana zmienna projektanta.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Wyczyść wszystkie używane zasoby.
        /// </summary>
        /// <param name="disposing">prawda, jeżeli zarządzane zasoby powinny zostać zlikwidowane; Fałsz w przeciwnym wypadku.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Kod generowany przez Projektanta formularzy systemu Windows

        /// <summary>
        /// Metoda wymagana do obsługi projektanta — nie należy modyfikować
        /// jej zawartości w edytorze kodu.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnAnuluj = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.infraFormExtender1 = new Infra.Formy.InfraFormExtender(this.components);
            this.pnlPytania = new System.Windows.Forms.Panel();
            this.ucWarunkiGrupyR31 = new Infra.KP.RaportyOZatrudnionych.UCWarunkiGrupyR3();
            this.ucWarunkiGrupyR21 = new Infra.KP.RaportyOZatrudnionych.UCWarunkiGrupyR2();
            this.ucWarunkiGrupyR11 = new Infra.KP.RaportyOZatrudnionych.UCWarunkiGrupyR1();
            this.ucWarunkiSelekcji1 = new Infra.KP.RaportyOZatrudnionych.UCWarunkiSelekcji();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.cmbStatusOsoby = new Infra.Formy.InfraCombo();
            this.bdsStatusOsoby = new System.Windows.Forms.BindingSource(this.components);
            this.pskNumerRaportu = new Infra.Formy.ProstySlownikKontrolka();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.pnlPytania.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bdsStatusOsoby)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnAnuluj);
            this.panel1.Controls.Add(this.btnOK);
            this.panel1.Controls.Add(this.infraFormExtender1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 644);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(619, 30);
            this.panel1.TabIndex = 1;
            // 
            // btnAnuluj
            // 
            this.btnAnuluj.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnAnuluj.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnAnuluj.Image = global::Infra.KP.Properties.Resources.button_Anuluj;
            this.btnAnuluj.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnAnuluj.Location = new System.Drawing.Point(532, 3);
            this.btnAnuluj.Name = "btnAnuluj";
            this.btnAnuluj.Size = new System.Drawing.Size(75, 23);
            this.btnAnuluj.TabIndex = 1;
            this.btnAnuluj.Text = "&Anuluj";
            this.btnAnuluj.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnOK.Image = global::Infra.KP.Properties.Resources.button_OK;
            this.btnOK.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnOK.Location = new System.Drawing.Point(451, 3);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "&OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // infraFormExtender1
            // 
            this.infraFormExtender1.Location = new System.Drawing.Point(43, 9);
            this.infraFormExtender1.Name = "infraFormExtender1";
            this.infraFormExtender1.Size = new System.Drawing.Size(446, 16);
            this.infraFormExtender1.SupressKeyEvents = false;
            this.infraFormExtender1.TabIndex = 2;
            this.infraFormExtender1.TabStop = false;
            // 
            // pnlPytania
            // 
            this.pnlPytania.AutoScroll = true;
            this.pnlPytania.Controls.Add(this.ucWarunkiGrupyR31);
            this.pnlPytania.Controls.Add(this.ucWarunkiGrupyR21);
            this.pnlPytania.Controls.Add(this.ucWarunkiGrupyR11);
            this.pnlPytania.Controls.Add(this.ucWarunkiSelekcji1);
            this.pnlPytania.Controls.Add(this.groupBox1);
            this.pnlPytania.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlPytania.Location = new System.Drawing.Point(0, 0);
            this.pnlPytania.Name = "pnlPytania";
            this.pnlPytania.Padding = new System.Windows.Forms.Padding(8);
            this.pnlPytania.Size = new System.Drawing.Size(619, 644);
            this.pnlPytania.TabIndex = 0;
            // 
            // ucWarunkiGrupyR31
            // 
            this.ucWarunkiGrupyR31.AutoSize = true;
            this.ucWarunkiGrupyR31.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ucWarunkiGrupyR31.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucWarunkiGrupyR31.Location = new System.Drawing.Point(8, 1424);
            this.ucWarunkiGrupyR31.LpPytanDoPokazania = null;
            this.ucWarunkiGrupyR31.Name = "ucWarunkiGrupyR31";
            this.ucWarunkiGrupyR31.Size = new System.Drawing.Size(586, 115);
            this.ucWarunkiGrupyR31.TabIndex = 4;
            this.ucWarunkiGrupyR31.Uprawnienia = null;
            // 
            // ucWarunkiGrupyR21
            // 
            this.ucWarunkiGrupyR21.AutoSize = true;
            this.ucWarunkiGrupyR21.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ucWarunkiGrupyR21.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucWarunkiGrupyR21.Location = new System.Drawing.Point(8, 904);
            this.ucWarunkiGrupyR21.LpPytanDoPokazania = null;
            this.ucWarunkiGrupyR21.Name = "ucWarunkiGrupyR21";
            this.ucWarunkiGrupyR21.Size = new System.Drawing.Size(586, 520);
            this.ucWarunkiGrupyR21.TabIndex = 3;
            this.ucWarunkiGrupyR21.TypUmowy = '1';
            this.ucWarunkiGrupyR21.Uprawnienia = null;
            // 
            // ucWarunkiGrupyR11
            // 
            this.ucWarunkiGrupyR11.AutoSize = true;
            this.ucWarunkiGrupyR11.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ucWarunkiGrupyR11.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucWarunkiGrupyR11.Location = new System.Drawing.Point(8, 368);
            this.ucWarunkiGrupyR11.LpPytanDoPokazania = null;
            this.ucWarunkiGrupyR11.Name = "ucWarunkiGrupyR11";
            this.ucWarunkiGrupyR11.Size = new System.Drawing.Size(586, 536);
            this.ucWarunkiGrupyR11.TabIndex = 2;
            this.ucWarunkiGrupyR11.Uprawnienia = null;
            // 
            // ucWarunkiSelekcji1
            // 
            this.ucWarunkiSelekcji1.AutoSize = true;
            this.ucWarunkiSelekcji1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ucWarunkiSelekcji1.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucWarunkiSelekcji1.Location = new System.Drawing.Point(8, 85);
            this.ucWarunkiSelekcji1.Name = "ucWarunkiSelekcji1";
            this.ucWarunkiSelekcji1.Size = new System.Drawing.Size(586, 283);
            this.ucWarunkiSelekcji1.TabIndex = 5;
            this.ucWarunkiSelekcji1.DataUstaleniaWarunkowZatrChanged += new System.EventHandler(this.ucWarunkiSelekcji1_DataUstaleniaWarunkowZatrChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.cmbStatusOsoby);
            this.groupBox1.Controls.Add(this.pskNumerRaportu);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.Location = new System.Drawing.Point(8, 8);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(586, 77);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Warunki podstawowe";
            // 
            // cmbStatusOsoby
            // 
            this.cmbStatusOsoby._NazwaPola = "Status osoby";
            this.cmbStatusOsoby._PierwszaWartosc = -1;
            this.cmbStatusOsoby._Wymagane = true;
            this.cmbStatusOsoby.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbStatusOsoby.DataSource = this.bdsStatusOsoby;
            this.cmbStatusOsoby.DisplayMember = "Opis";
            this.cmbStatusOsoby.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbStatusOsoby.FormattingEnabled = true;
            this.cmbStatusOsoby.Location = new System.Drawing.Point(132, 45);
            this.cmbStatusOsoby.Name = "cmbStatusOsoby";
            this.cmbStatusOsoby.NullText = null;
            this.cmbStatusOsoby.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
            this.cmbStatusOsoby.ReadOnlyForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbStatusOsoby.Size = new System.Drawing.Size(422, 21);
            this.cmbStatusOsoby.TabIndex = 4;
            this.cmbStatusOsoby.ValueMember = "Kod";
            // 
            // bdsStatusOsoby
            // 
            this.bdsStatusOsoby.DataSource = typeof(Infra.Typy.KodOpis);
            // 
            // pskNumerRaportu
            // 
            this.pskNumerRaportu._MaskaInfra = false;
            this.pskNumerRaportu._NazwaPola = "Numer raportu";
            this.pskNumerRaportu.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.pskNumerRaportu.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.pskNumerRaportu.CzlonPo = "";
            this.pskNumerRaportu.CzlonPrzed = "";
            this.pskNumerRaportu.EditMask = null;
            this.pskNumerRaportu.KlasaDziedzinowa = "Infra.KP.Dziedzinowa.KPRaportyTytuly";
            this.pskNumerRaportu.Location = new System.Drawing.Point(132, 19);
            this.pskNumerRaportu.MaxLength = 32767;
            this.pskNumerRaportu.Name = "pskNumerRaportu";
            this.pskNumerRaportu.NullText = null;
            this.pskNumerRaportu.PlikDLL = "kpnet.dll";
            this.pskNumerRaportu.ReadOnly = true;
            this.pskNumerRaportu.Size = new System.Drawing.Size(422, 20);
            this.pskNumerRaportu.StosunekDlugosci = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.pskNumerRaportu.StronaBledow = Infra.Formy.StronaWyswietlania.EtykietaPrawa;
            this.pskNumerRaportu.StronaOpisu = Infra.Formy.StronaWyswietlania.EtykietaPrawa;
            this.pskNumerRaportu.TabIndex = 3;
            this.pskNumerRaportu.TabStop = false;
            this.pskNumerRaportu.Wartosc = null;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 48);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(71, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "Status osoby:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 23);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(77, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Numer raportu:";
            // 
            // FrmRaportyWydrukWarunki
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnAnuluj;
            this.ClientSize = new System.Drawing.Size(619, 674);
            this.Controls.Add(this.pnlPytania);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MinimizeBox = false;
            this.Name = "FrmRaportyWydrukWarunki";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Generowanie danych dla raportów - warunki";
            this.Load += new System.EventHandler(this.FrmRaportyWydrukWarunki_Load);
            this.Shown += new System.EventHandler(this.FrmRaportyWydrukWarunki_Shown);
            this.panel1.ResumeLayout(false);
            this.pnlPytania.ResumeLayout(false);
            this.pnlPytania.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bdsStatusOsoby)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnAnuluj;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Panel pnlPytania;
        private System.Windows.Forms.GroupBox groupBox1;
        private Infra.Formy.InfraCombo cmbStatusOsoby;
        private Infra.Formy.ProstySlownikKontrolka pskNumerRaportu;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private Formy.InfraFormExtender infraFormExtender1;
        private UCWarunkiGrupyR2 ucWarunkiGrupyR21;
        private UCWarunkiGrupyR1 ucWarunkiGrupyR11;
        private UCWarunkiGrupyR3 ucWarunkiGrupyR31;
        private UCWarunkiSelekcji ucWarunkiSelekcji1;
        private System.Windows.Forms.BindingSource bdsStatusOsoby;

    }
}
