namespace Infra.GarmeTor
{
    partial class UCXSZlecDaneZlecenia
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

        #region Kod generowany przez Projektanta składników

        /// <summary> 
        /// Metoda wymagana do obsługi projektanta — nie należy modyfikować 
        /// jej zawartości w edytorze kodu.
        /// </summary>
        private void InitializeComponent()
        {
            this.chkDawcaZewn = new System.Windows.Forms.CheckBox();
            this.pskSyZlec = new Infra.Formy.ProstySlownikKontrolka();
            this.label15 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txtSyZak = new System.Windows.Forms.TextBox();
            this.txtNaZak = new System.Windows.Forms.TextBox();
            this.txtSyGrZlec = new System.Windows.Forms.TextBox();
            this.txtNaGrZlec = new System.Windows.Forms.TextBox();
            this.txtDzOtw = new System.Windows.Forms.TextBox();
            this.txtDzZam = new System.Windows.Forms.TextBox();
            this.txtDzTerminWyk = new System.Windows.Forms.TextBox();
            this.txtDawcaSlow = new System.Windows.Forms.TextBox();
            this.txtNzSlow = new System.Windows.Forms.TextBox();
            this.txtDawcaSymb = new System.Windows.Forms.TextBox();
            this.txtNaZleceniodawcy = new System.Windows.Forms.TextBox();
            this.txtStatus = new System.Windows.Forms.TextBox();
            this.txtOpis = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtOperOtw = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // chkDawcaZewn
            // 
            this.chkDawcaZewn.AutoSize = true;
            this.chkDawcaZewn.Enabled = false;
            this.chkDawcaZewn.Location = new System.Drawing.Point(199, 161);
            this.chkDawcaZewn.Name = "chkDawcaZewn";
            this.chkDawcaZewn.Size = new System.Drawing.Size(15, 14);
            this.chkDawcaZewn.TabIndex = 45;
            this.chkDawcaZewn.UseVisualStyleBackColor = true;
            // 
            // pskSyZlec
            // 
            this.pskSyZlec._MaskaInfra = false;
            this.pskSyZlec._NazwaPola = "Symbol zlecenia";
            this.pskSyZlec.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.pskSyZlec.CzlonPo = "";
            this.pskSyZlec.CzlonPrzed = "";
            this.pskSyZlec.EditMask = null;
            this.pskSyZlec.Location = new System.Drawing.Point(199, 3);
            this.pskSyZlec.MaxLength = 20;
            this.pskSyZlec.Name = "pskSyZlec";
            this.pskSyZlec.NullText = null;
            this.pskSyZlec.Size = new System.Drawing.Size(376, 20);
            this.pskSyZlec.StosunekDlugosci = ((decimal)(1m));
            this.pskSyZlec.StronaBledow = Infra.Formy.StronaWyswietlania.Prawo;
            this.pskSyZlec.StronaOpisu = Infra.Formy.StronaWyswietlania.Prawo;
            this.pskSyZlec.TabIndex = 33;
            this.pskSyZlec.Wartosc = null;
            this.pskSyZlec.OnSzukajClick += new Infra.Formy.Szukaj(this.pskSyZlec_OnSzukajClick);
            this.pskSyZlec.ReadOnlyChanged += new System.EventHandler(this.pskSyZlec_ReadOnlyChanged);
            this.pskSyZlec.OnTextChange += new Infra.Formy.TextChange(this.pskSyZlec_OnTextChange);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(2, 266);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(31, 13);
            this.label15.TabIndex = 52;
            this.label15.Text = "Opis:";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(2, 240);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(40, 13);
            this.label14.TabIndex = 50;
            this.label14.Text = "Status:";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(2, 214);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(117, 13);
            this.label11.TabIndex = 48;
            this.label11.Text = "Symbol zleceniodawcy:";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(2, 188);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(122, 13);
            this.label10.TabIndex = 46;
            this.label10.Text = "Słownik zleceniodawcy:";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(2, 162);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(139, 13);
            this.label9.TabIndex = 44;
            this.label9.Text = "Zleceniodawca zewnętrzny:";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(2, 136);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(156, 13);
            this.label8.TabIndex = 42;
            this.label8.Text = "Termin wykonania w zakładzie:";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(2, 110);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(191, 13);
            this.label7.TabIndex = 40;
            this.label7.Text = "Data zamknięcia zlecenia w zakładzie:";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(2, 84);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(178, 13);
            this.label6.TabIndex = 38;
            this.label6.Text = "Data otwarcia zlecenia w zakładzie:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(2, 6);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(86, 13);
            this.label4.TabIndex = 29;
            this.label4.Text = "Symbol zlecenia:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(2, 58);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(107, 13);
            this.label3.TabIndex = 34;
            this.label3.Text = "Symbol grupy zleceń:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(2, 32);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(86, 13);
            this.label2.TabIndex = 32;
            this.label2.Text = "Symbol zakładu:";
            // 
            // txtSyZak
            // 
            this.txtSyZak.Location = new System.Drawing.Point(199, 29);
            this.txtSyZak.Name = "txtSyZak";
            this.txtSyZak.ReadOnly = true;
            this.txtSyZak.Size = new System.Drawing.Size(88, 20);
            this.txtSyZak.TabIndex = 54;
            this.txtSyZak.TabStop = false;
            // 
            // txtNaZak
            // 
            this.txtNaZak.Location = new System.Drawing.Point(312, 29);
            this.txtNaZak.Name = "txtNaZak";
            this.txtNaZak.ReadOnly = true;
            this.txtNaZak.Size = new System.Drawing.Size(263, 20);
            this.txtNaZak.TabIndex = 55;
            this.txtNaZak.TabStop = false;
            // 
            // txtSyGrZlec
            // 
            this.txtSyGrZlec.Location = new System.Drawing.Point(199, 55);
            this.txtSyGrZlec.Name = "txtSyGrZlec";
            this.txtSyGrZlec.ReadOnly = true;
            this.txtSyGrZlec.Size = new System.Drawing.Size(88, 20);
            this.txtSyGrZlec.TabIndex = 56;
            this.txtSyGrZlec.TabStop = false;
            // 
            // txtNaGrZlec
            // 
            this.txtNaGrZlec.Location = new System.Drawing.Point(312, 55);
            this.txtNaGrZlec.Name = "txtNaGrZlec";
            this.txtNaGrZlec.ReadOnly = true;
            this.txtNaGrZlec.Size = new System.Drawing.Size(263, 20);
            this.txtNaGrZlec.TabIndex = 57;
            this.txtNaGrZlec.TabStop = false;
            // 
            // txtDzOtw
            // 
            this.txtDzOtw.Location = new System.Drawing.Point(199, 81);
            this.txtDzOtw.Name = "txtDzOtw";
            this.txtDzOtw.ReadOnly = true;
            this.txtDzOtw.Size = new System.Drawing.Size(177, 20);
            this.txtDzOtw.TabIndex = 58;
            this.txtDzOtw.TabStop = false;
            // 
            // txtDzZam
            // 
            this.txtDzZam.Location = new System.Drawing.Point(199, 107);
            this.txtDzZam.Name = "txtDzZam";
            this.txtDzZam.ReadOnly = true;
            this.txtDzZam.Size = new System.Drawing.Size(177, 20);
            this.txtDzZam.TabIndex = 59;
            this.txtDzZam.TabStop = false;
            // 
            // txtDzTerminWyk
            // 
            this.txtDzTerminWyk.Location = new System.Drawing.Point(199, 133);
            this.txtDzTerminWyk.Name = "txtDzTerminWyk";
            this.txtDzTerminWyk.ReadOnly = true;
            this.txtDzTerminWyk.Size = new System.Drawing.Size(177, 20);
            this.txtDzTerminWyk.TabIndex = 60;
            this.txtDzTerminWyk.TabStop = false;
            // 
            // txtDawcaSlow
            // 
            this.txtDawcaSlow.Location = new System.Drawing.Point(199, 185);
            this.txtDawcaSlow.Name = "txtDawcaSlow";
            this.txtDawcaSlow.ReadOnly = true;
            this.txtDawcaSlow.Size = new System.Drawing.Size(88, 20);
            this.txtDawcaSlow.TabIndex = 61;
            this.txtDawcaSlow.TabStop = false;
            // 
            // txtNzSlow
            // 
            this.txtNzSlow.Location = new System.Drawing.Point(312, 185);
            this.txtNzSlow.Name = "txtNzSlow";
            this.txtNzSlow.ReadOnly = true;
            this.txtNzSlow.Size = new System.Drawing.Size(263, 20);
            this.txtNzSlow.TabIndex = 62;
            this.txtNzSlow.TabStop = false;
            // 
            // txtDawcaSymb
            // 
            this.txtDawcaSymb.Location = new System.Drawing.Point(199, 211);
            this.txtDawcaSymb.Name = "txtDawcaSymb";
            this.txtDawcaSymb.ReadOnly = true;
            this.txtDawcaSymb.Size = new System.Drawing.Size(88, 20);
            this.txtDawcaSymb.TabIndex = 63;
            this.txtDawcaSymb.TabStop = false;
            // 
            // txtNaZleceniodawcy
            // 
            this.txtNaZleceniodawcy.Location = new System.Drawing.Point(312, 211);
            this.txtNaZleceniodawcy.Name = "txtNaZleceniodawcy";
            this.txtNaZleceniodawcy.ReadOnly = true;
            this.txtNaZleceniodawcy.Size = new System.Drawing.Size(263, 20);
            this.txtNaZleceniodawcy.TabIndex = 64;
            this.txtNaZleceniodawcy.TabStop = false;
            // 
            // txtStatus
            // 
            this.txtStatus.Location = new System.Drawing.Point(199, 237);
            this.txtStatus.Name = "txtStatus";
            this.txtStatus.ReadOnly = true;
            this.txtStatus.Size = new System.Drawing.Size(177, 20);
            this.txtStatus.TabIndex = 65;
            this.txtStatus.TabStop = false;
            // 
            // txtOpis
            // 
            this.txtOpis.Location = new System.Drawing.Point(199, 263);
            this.txtOpis.Name = "txtOpis";
            this.txtOpis.ReadOnly = true;
            this.txtOpis.Size = new System.Drawing.Size(376, 20);
            this.txtOpis.TabIndex = 66;
            this.txtOpis.TabStop = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(2, 292);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(192, 13);
            this.label1.TabIndex = 67;
            this.label1.Text = "Operator otwierający zlec. w zakładzie:";
            // 
            // txtOperOtw
            // 
            this.txtOperOtw.Location = new System.Drawing.Point(199, 289);
            this.txtOperOtw.Name = "txtOperOtw";
            this.txtOperOtw.ReadOnly = true;
            this.txtOperOtw.Size = new System.Drawing.Size(177, 20);
            this.txtOperOtw.TabIndex = 68;
            this.txtOperOtw.TabStop = false;
            // 
            // UCXSZlecDaneZlecenia
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txtOperOtw);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtOpis);
            this.Controls.Add(this.txtStatus);
            this.Controls.Add(this.txtNaZleceniodawcy);
            this.Controls.Add(this.txtDawcaSymb);
            this.Controls.Add(this.txtNzSlow);
            this.Controls.Add(this.txtDawcaSlow);
            this.Controls.Add(this.txtDzTerminWyk);
            this.Controls.Add(this.txtDzZam);
            this.Controls.Add(this.txtDzOtw);
            this.Controls.Add(this.txtNaGrZlec);
            this.Controls.Add(this.txtSyGrZlec);
            this.Controls.Add(this.txtNaZak);
            this.Controls.Add(this.txtSyZak);
            this.Controls.Add(this.chkDawcaZewn);
            this.Controls.Add(this.pskSyZlec);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Name = "UCXSZlecDaneZlecenia";
            this.Size = new System.Drawing.Size(578, 312);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.CheckBox chkDawcaZewn;
        private Infra.Formy.ProstySlownikKontrolka pskSyZlec;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtSyZak;
        private System.Windows.Forms.TextBox txtNaZak;
        private System.Windows.Forms.TextBox txtSyGrZlec;
        private System.Windows.Forms.TextBox txtNaGrZlec;
        private System.Windows.Forms.TextBox txtDzOtw;
        private System.Windows.Forms.TextBox txtDzZam;
        private System.Windows.Forms.TextBox txtDzTerminWyk;
        private System.Windows.Forms.TextBox txtDawcaSlow;
        private System.Windows.Forms.TextBox txtNzSlow;
        private System.Windows.Forms.TextBox txtDawcaSymb;
        private System.Windows.Forms.TextBox txtNaZleceniodawcy;
        private System.Windows.Forms.TextBox txtStatus;
        private System.Windows.Forms.TextBox txtOpis;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtOperOtw;
    }
}
