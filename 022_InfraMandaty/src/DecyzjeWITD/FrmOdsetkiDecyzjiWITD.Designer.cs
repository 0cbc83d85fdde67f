namespace Infra.Mandaty.DecyzjeWITD
{
    partial class FrmOdsetkiDecyzjiWITD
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
            if (disposing && components != null)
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmOdsetkiDecyzjiWITD));
            this.pskDecyzja = new Infra.Formy.ProstySlownikKontrolka();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.nudKwotaDec = new Infra.Formy.InfraNumericEdit();
            this.nudOdsetki = new Infra.Formy.InfraNumericEdit();
            this.dtpTermPlat = new Infra.Formy.InfraDateEdit();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnRatyHarmonogram = new System.Windows.Forms.Button();
            this.btnDzis = new System.Windows.Forms.Button();
            this.dtpNaDzien = new Infra.Formy.InfraDateEdit();
            this.label5 = new System.Windows.Forms.Label();
            this.btnJutro = new System.Windows.Forms.Button();
            this.btnPojutrze = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.nudKwotaDec)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudOdsetki)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpTermPlat)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpNaDzien)).BeginInit();
            this.SuspendLayout();
            // 
            // pskDecyzja
            // 
            this.pskDecyzja._MaskaInfra = false;
            this.pskDecyzja._NazwaPola = "Decyzja";
            this.pskDecyzja.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.pskDecyzja.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.pskDecyzja.CzlonPo = "";
            this.pskDecyzja.CzlonPrzed = "";
            this.pskDecyzja.EditMask = null;
            this.pskDecyzja.EditorBackColor = System.Drawing.SystemColors.Window;
            this.pskDecyzja.KlasaDziedzinowa = "Infra.Mandaty.MDTDecyzjeWITD";
            this.pskDecyzja.Location = new System.Drawing.Point(153, 12);
            this.pskDecyzja.MaxLength = 128;
            this.pskDecyzja.Name = "pskDecyzja";
            this.pskDecyzja.NullText = null;
            this.pskDecyzja.PlikDLL = "Mandaty.dll";
            this.pskDecyzja.Size = new System.Drawing.Size(243, 40);
            this.pskDecyzja.StosunekDlugosci = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.pskDecyzja.StronaBledow = Infra.Formy.StronaWyswietlania.Prawa;
            this.pskDecyzja.TabIndex = 0;
            this.pskDecyzja.Wartosc = null;
            this.pskDecyzja.OnSzukajClick += new Infra.Formy.Szukaj(this.pskDecyzja_OnSzukajClick);
            this.pskDecyzja.OnTextChange += new Infra.Formy.TextChange(this.pskDecyzja_OnTextChange);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(11, 15);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(45, 13);
            this.label2.TabIndex = 4;
            this.label2.Text = "Decyzja";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 64);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(87, 13);
            this.label1.TabIndex = 6;
            this.label1.Text = "Kwota pozostała";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(11, 92);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(78, 13);
            this.label3.TabIndex = 7;
            this.label3.Text = "Kwota odsetek";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 175);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(86, 13);
            this.label4.TabIndex = 8;
            this.label4.Text = "Termin płatności";
            // 
            // nudKwotaDec
            // 
            this.nudKwotaDec._NazwaPola = "Kwota decyzji";
            this.nudKwotaDec.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.nudKwotaDec.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage")));
            this.nudKwotaDec.Location = new System.Drawing.Point(153, 61);
            this.nudKwotaDec.Name = "nudKwotaDec";
            this.nudKwotaDec.ReadOnly = true;
            this.nudKwotaDec.Size = new System.Drawing.Size(225, 20);
            this.nudKwotaDec.TabIndex = 1;
            this.nudKwotaDec.Tag = null;
            // 
            // nudOdsetki
            // 
            this.nudOdsetki._NazwaPola = "Kwota decyzji";
            this.nudOdsetki.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.nudOdsetki.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage1")));
            this.nudOdsetki.Location = new System.Drawing.Point(153, 89);
            this.nudOdsetki.Name = "nudOdsetki";
            this.nudOdsetki.ReadOnly = true;
            this.nudOdsetki.Size = new System.Drawing.Size(225, 20);
            this.nudOdsetki.TabIndex = 2;
            this.nudOdsetki.Tag = null;
            // 
            // dtpTermPlat
            // 
            this.dtpTermPlat._NazwaPola = "Termin płatności";
            this.dtpTermPlat._Wymagane = false;
            this.dtpTermPlat.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dtpTermPlat.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage1")));
            this.dtpTermPlat.ButtonImages.ModalImage = ((System.Drawing.Image)(resources.GetObject("resource.ModalImage")));
            this.dtpTermPlat.Calendar.UIStrings.Content = new string[] {
        "&Clear:&Wyczyść",
        "&Today:&Dziś"};
            this.dtpTermPlat.EmptyAsNull = true;
            this.dtpTermPlat.FormatType = C1.Win.C1Input.FormatTypeEnum.ShortDateMonthFirst;
            this.dtpTermPlat.Location = new System.Drawing.Point(153, 172);
            this.dtpTermPlat.Name = "dtpTermPlat";
            this.dtpTermPlat.ReadOnly = true;
            this.dtpTermPlat.Size = new System.Drawing.Size(225, 20);
            this.dtpTermPlat.TabIndex = 7;
            this.dtpTermPlat.Tag = null;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Image = global::Infra.Mandaty.Properties.Resources.button_OK;
            this.btnOK.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnOK.Location = new System.Drawing.Point(321, 199);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 9;
            this.btnOK.Text = "&OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnRatyHarmonogram
            // 
            this.btnRatyHarmonogram.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRatyHarmonogram.Image = global::Infra.Mandaty.Properties.Resources.calendar;
            this.btnRatyHarmonogram.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnRatyHarmonogram.Location = new System.Drawing.Point(253, 171);
            this.btnRatyHarmonogram.Name = "btnRatyHarmonogram";
            this.btnRatyHarmonogram.Size = new System.Drawing.Size(125, 22);
            this.btnRatyHarmonogram.TabIndex = 8;
            this.btnRatyHarmonogram.Text = "Harmonogram";
            this.btnRatyHarmonogram.UseVisualStyleBackColor = true;
            this.btnRatyHarmonogram.Visible = false;
            this.btnRatyHarmonogram.Click += new System.EventHandler(this.btnRatyHarmonogram_Click);
            // 
            // btnDzis
            // 
            this.btnDzis.Location = new System.Drawing.Point(152, 142);
            this.btnDzis.Name = "btnDzis";
            this.btnDzis.Size = new System.Drawing.Size(72, 23);
            this.btnDzis.TabIndex = 4;
            this.btnDzis.Text = "Dziś";
            this.btnDzis.UseVisualStyleBackColor = true;
            this.btnDzis.Click += new System.EventHandler(this.btnDzis_Click);
            // 
            // dtpNaDzien
            // 
            this.dtpNaDzien._NazwaPola = "Termin płatności";
            this.dtpNaDzien._Wymagane = false;
            this.dtpNaDzien.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dtpNaDzien.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage2")));
            this.dtpNaDzien.ButtonImages.ModalImage = ((System.Drawing.Image)(resources.GetObject("resource.ModalImage1")));
            this.dtpNaDzien.Calendar.UIStrings.Content = new string[] {
        "&Clear:&Wyczyść",
        "&Today:&Dziś"};
            this.dtpNaDzien.EmptyAsNull = true;
            this.dtpNaDzien.FormatType = C1.Win.C1Input.FormatTypeEnum.ShortDateMonthFirst;
            this.dtpNaDzien.Location = new System.Drawing.Point(153, 116);
            this.dtpNaDzien.Name = "dtpNaDzien";
            this.dtpNaDzien.Size = new System.Drawing.Size(225, 20);
            this.dtpNaDzien.TabIndex = 3;
            this.dtpNaDzien.Tag = null;
            this.dtpNaDzien.ValueChanged += new System.EventHandler(this.dtpNaDzien_TextChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 119);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(86, 13);
            this.label5.TabIndex = 23;
            this.label5.Text = "Odsetki na dzień";
            // 
            // btnJutro
            // 
            this.btnJutro.Location = new System.Drawing.Point(229, 142);
            this.btnJutro.Name = "btnJutro";
            this.btnJutro.Size = new System.Drawing.Size(72, 23);
            this.btnJutro.TabIndex = 5;
            this.btnJutro.Text = "Jutro";
            this.btnJutro.UseVisualStyleBackColor = true;
            this.btnJutro.Click += new System.EventHandler(this.btnJutro_Click);
            // 
            // btnPojutrze
            // 
            this.btnPojutrze.Location = new System.Drawing.Point(306, 142);
            this.btnPojutrze.Name = "btnPojutrze";
            this.btnPojutrze.Size = new System.Drawing.Size(72, 23);
            this.btnPojutrze.TabIndex = 6;
            this.btnPojutrze.Text = "Pojutrze";
            this.btnPojutrze.UseVisualStyleBackColor = true;
            this.btnPojutrze.Click += new System.EventHandler(this.btnPojutrze_Click);
            // 
            // FrmOdsetkiDecyzjiWITD
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(401, 226);
            this.Controls.Add(this.btnPojutrze);
            this.Controls.Add(this.btnJutro);
            this.Controls.Add(this.dtpNaDzien);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.btnDzis);
            this.Controls.Add(this.btnRatyHarmonogram);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.dtpTermPlat);
            this.Controls.Add(this.nudOdsetki);
            this.Controls.Add(this.nudKwotaDec);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.pskDecyzja);
            this.Controls.Add(this.label2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmOdsetkiDecyzjiWITD";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Odsetki decyzji WITD";
            ((System.ComponentModel.ISupportInitialize)(this.nudKwotaDec)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudOdsetki)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpTermPlat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpNaDzien)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Infra.Formy.ProstySlownikKontrolka pskDecyzja;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private Infra.Formy.InfraNumericEdit nudKwotaDec;
        private Infra.Formy.InfraNumericEdit nudOdsetki;
        private Infra.Formy.InfraDateEdit dtpTermPlat;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnRatyHarmonogram;
        private System.Windows.Forms.Button btnDzis;
        private Infra.Formy.InfraDateEdit dtpNaDzien;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button btnJutro;
        private System.Windows.Forms.Button btnPojutrze;
    }
}
