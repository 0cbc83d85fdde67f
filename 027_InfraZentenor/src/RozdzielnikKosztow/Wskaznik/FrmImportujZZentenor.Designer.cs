namespace Infra.Zentenor.RozdzielnikKosztow.Wskaznik
{
    partial class FrmImportujZZentenor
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
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnAnuluj = new System.Windows.Forms.Button();
            this.infraFormExtender1 = new Infra.Formy.InfraFormExtender(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.txtRokMiesiac = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.pskKRST = new Infra.Formy.ProstySlownikKontrolka();
            this.pskKastra = new Infra.Formy.ProstySlownikKontrolka();
            this.label2 = new System.Windows.Forms.Label();
            this.rbImportWszystkie = new System.Windows.Forms.RadioButton();
            this.rbImportWybrany = new System.Windows.Forms.RadioButton();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.rbImportWybrany);
            this.panel1.Controls.Add(this.rbImportWszystkie);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.pskKRST);
            this.panel1.Controls.Add(this.pskKastra);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.txtRokMiesiac);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(611, 178);
            this.panel1.TabIndex = 0;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.btnAnuluj);
            this.panel2.Controls.Add(this.btnOK);
            this.panel2.Controls.Add(this.infraFormExtender1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 178);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(611, 37);
            this.panel2.TabIndex = 1;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Image = global::Infra.Zentenor.Properties.Resources.button_OK1;
            this.btnOK.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnOK.Location = new System.Drawing.Point(443, 6);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "&OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnAnuluj
            // 
            this.btnAnuluj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAnuluj.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnAnuluj.Image = global::Infra.Zentenor.Properties.Resources.button_Anuluj;
            this.btnAnuluj.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnAnuluj.Location = new System.Drawing.Point(524, 6);
            this.btnAnuluj.Name = "btnAnuluj";
            this.btnAnuluj.Size = new System.Drawing.Size(75, 23);
            this.btnAnuluj.TabIndex = 1;
            this.btnAnuluj.Text = "&Anuluj";
            this.btnAnuluj.UseVisualStyleBackColor = true;
            // 
            // infraFormExtender1
            // 
            this.infraFormExtender1.Location = new System.Drawing.Point(53, 9);
            this.infraFormExtender1.Name = "infraFormExtender1";
            this.infraFormExtender1.Size = new System.Drawing.Size(446, 16);
            this.infraFormExtender1.SupressKeyEvents = false;
            this.infraFormExtender1.TabIndex = 2;
            this.infraFormExtender1.TabStop = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(13, 18);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(147, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Import wskaźnika w miesiącu:";
            // 
            // txtRokMiesiac
            // 
            this.txtRokMiesiac.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtRokMiesiac.Location = new System.Drawing.Point(216, 15);
            this.txtRokMiesiac.Name = "txtRokMiesiac";
            this.txtRokMiesiac.ReadOnly = true;
            this.txtRokMiesiac.Size = new System.Drawing.Size(365, 20);
            this.txtRokMiesiac.TabIndex = 2;
            this.txtRokMiesiac.TabStop = false;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(102, 118);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(39, 13);
            this.label5.TabIndex = 4;
            this.label5.Text = "KRST:";
            // 
            // pskKRST
            // 
            this.pskKRST._MaskaInfra = false;
            this.pskKRST._NazwaPola = "KRST";
            this.pskKRST.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.pskKRST.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.pskKRST.CzlonPo = "";
            this.pskKRST.CzlonPrzed = "";
            this.pskKRST.EditMask = null;
            this.pskKRST.EditorBackColor = System.Drawing.SystemColors.Window;
            this.pskKRST.KlasaDziedzinowa = "Infra.Zentenor.AMSKRST";
            this.pskKRST.Location = new System.Drawing.Point(216, 113);
            this.pskKRST.MaxLength = 32767;
            this.pskKRST.Name = "pskKRST";
            this.pskKRST.NullText = null;
            this.pskKRST.PlikDLL = "Zentenor.dll";
            this.pskKRST.Size = new System.Drawing.Size(365, 20);
            this.pskKRST.StosunekDlugosci = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.pskKRST.StronaBledow = Infra.Formy.StronaWyswietlania.PrawaCzyPoNab;
            this.pskKRST.StronaOpisu = Infra.Formy.StronaWyswietlania.PrawaCzyPoNab;
            this.pskKRST.TabIndex = 5;
            this.pskKRST.TylkoPoprawne = false;
            this.pskKRST.Wartosc = null;
            this.pskKRST.OnSzukajClick += new Infra.Formy.Szukaj(this.pskKRST_OnSzukajClick);
            this.pskKRST._CustomValidation += new Infra.Formy.ValidateControl(this.pskKRST__CustomValidation);
            this.pskKRST.Leave += new System.EventHandler(this.pskKRST_Leave);
            // 
            // pskKastra
            // 
            this.pskKastra._MaskaInfra = false;
            this.pskKastra._NazwaPola = "Środek trwały";
            this.pskKastra.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.pskKastra.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.pskKastra.CzlonPo = "";
            this.pskKastra.CzlonPrzed = "";
            this.pskKastra.EditMask = null;
            this.pskKastra.EditorBackColor = System.Drawing.SystemColors.Window;
            this.pskKastra.KlasaDziedzinowa = "Infra.Zentenor.AMNKaSTra";
            this.pskKastra.Location = new System.Drawing.Point(216, 139);
            this.pskKastra.MaxLength = 32767;
            this.pskKastra.Name = "pskKastra";
            this.pskKastra.NullText = null;
            this.pskKastra.PlikDLL = "Zentenor.dll";
            this.pskKastra.Size = new System.Drawing.Size(365, 20);
            this.pskKastra.StosunekDlugosci = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.pskKastra.StronaBledow = Infra.Formy.StronaWyswietlania.PrawaCzyPoNab;
            this.pskKastra.StronaOpisu = Infra.Formy.StronaWyswietlania.PrawaCzyPoNab;
            this.pskKastra.TabIndex = 7;
            this.pskKastra.TylkoPoprawne = false;
            this.pskKastra.Wartosc = null;
            this.pskKastra.OnSzukajClick += new Infra.Formy.Szukaj(this.pskKastra_OnSzukajClick);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(102, 141);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(76, 13);
            this.label2.TabIndex = 6;
            this.label2.Text = "Środek trwały:";
            // 
            // rbImportWszystkie
            // 
            this.rbImportWszystkie.AutoSize = true;
            this.rbImportWszystkie.Location = new System.Drawing.Point(16, 56);
            this.rbImportWszystkie.Name = "rbImportWszystkie";
            this.rbImportWszystkie.Size = new System.Drawing.Size(174, 17);
            this.rbImportWszystkie.TabIndex = 8;
            this.rbImportWszystkie.TabStop = true;
            this.rbImportWszystkie.Text = "Importuj wszystkie środki trwałe";
            this.rbImportWszystkie.UseVisualStyleBackColor = true;
            this.rbImportWszystkie.CheckedChanged += new System.EventHandler(this.rbImportuj_CheckedChanged);
            // 
            // rbImportWybrany
            // 
            this.rbImportWybrany.AutoSize = true;
            this.rbImportWybrany.Location = new System.Drawing.Point(16, 84);
            this.rbImportWybrany.Name = "rbImportWybrany";
            this.rbImportWybrany.Size = new System.Drawing.Size(174, 17);
            this.rbImportWybrany.TabIndex = 9;
            this.rbImportWybrany.TabStop = true;
            this.rbImportWybrany.Text = "Importuj wybrany środek trwały:";
            this.rbImportWybrany.UseVisualStyleBackColor = true;
            this.rbImportWybrany.CheckedChanged += new System.EventHandler(this.rbImportuj_CheckedChanged);
            // 
            // FrmImportujZZentenor
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnAnuluj;
            this.ClientSize = new System.Drawing.Size(611, 215);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmImportujZZentenor";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Importuj z ZENTENOR";
            this.Load += new System.EventHandler(this.FrmImportujZZentenor_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button btnAnuluj;
        private System.Windows.Forms.Button btnOK;
        private Infra.Formy.InfraFormExtender infraFormExtender1;
        private System.Windows.Forms.TextBox txtRokMiesiac;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.RadioButton rbImportWybrany;
        private System.Windows.Forms.RadioButton rbImportWszystkie;
        private System.Windows.Forms.Label label5;
        private Infra.Formy.ProstySlownikKontrolka pskKRST;
        private Infra.Formy.ProstySlownikKontrolka pskKastra;
        private System.Windows.Forms.Label label2;
    }
}
