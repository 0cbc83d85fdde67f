namespace Infra.KopieBD
{
    partial class FrmKopiaBazyDanych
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
            this.lnkPokazHasloPliku = new System.Windows.Forms.LinkLabel();
            this.grpSerwerFTP = new System.Windows.Forms.GroupBox();
            this.lnkPokazHasloFTP = new System.Windows.Forms.LinkLabel();
            this.txtKatalogFTP = new System.Windows.Forms.TextBox();
            this.txtHasloFTP = new System.Windows.Forms.TextBox();
            this.txtLoginFTP = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtAdresFTP = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.txtHasloPliku = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.rbMiejsceKopiiFTP = new System.Windows.Forms.RadioButton();
            this.rbMiejsceKopiiPobierz = new System.Windows.Forms.RadioButton();
            this.cmbUzytkonik = new System.Windows.Forms.ComboBox();
            this.bds = new System.Windows.Forms.BindingSource(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnZamknij = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.dlgZapiszPlikKopii = new System.Windows.Forms.SaveFileDialog();
            this.panel1.SuspendLayout();
            this.grpSerwerFTP.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bds)).BeginInit();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lnkPokazHasloPliku);
            this.panel1.Controls.Add(this.grpSerwerFTP);
            this.panel1.Controls.Add(this.txtHasloPliku);
            this.panel1.Controls.Add(this.label7);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.rbMiejsceKopiiFTP);
            this.panel1.Controls.Add(this.rbMiejsceKopiiPobierz);
            this.panel1.Controls.Add(this.cmbUzytkonik);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(492, 320);
            this.panel1.TabIndex = 0;
            // 
            // lnkPokazHasloPliku
            // 
            this.lnkPokazHasloPliku.AutoSize = true;
            this.lnkPokazHasloPliku.Location = new System.Drawing.Point(408, 47);
            this.lnkPokazHasloPliku.Name = "lnkPokazHasloPliku";
            this.lnkPokazHasloPliku.Size = new System.Drawing.Size(37, 13);
            this.lnkPokazHasloPliku.TabIndex = 4;
            this.lnkPokazHasloPliku.TabStop = true;
            this.lnkPokazHasloPliku.Text = "Pokaż";
            this.lnkPokazHasloPliku.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lnkPokazHasloPliku_MouseDown);
            this.lnkPokazHasloPliku.MouseLeave += new System.EventHandler(this.lnkPokazHasloPliku_MouseLeave);
            this.lnkPokazHasloPliku.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lnkPokazHasloPliku_MouseUp);
            // 
            // grpSerwerFTP
            // 
            this.grpSerwerFTP.Controls.Add(this.lnkPokazHasloFTP);
            this.grpSerwerFTP.Controls.Add(this.txtKatalogFTP);
            this.grpSerwerFTP.Controls.Add(this.txtHasloFTP);
            this.grpSerwerFTP.Controls.Add(this.txtLoginFTP);
            this.grpSerwerFTP.Controls.Add(this.label6);
            this.grpSerwerFTP.Controls.Add(this.txtAdresFTP);
            this.grpSerwerFTP.Controls.Add(this.label3);
            this.grpSerwerFTP.Controls.Add(this.label4);
            this.grpSerwerFTP.Controls.Add(this.label5);
            this.grpSerwerFTP.Location = new System.Drawing.Point(15, 138);
            this.grpSerwerFTP.Name = "grpSerwerFTP";
            this.grpSerwerFTP.Size = new System.Drawing.Size(456, 164);
            this.grpSerwerFTP.TabIndex = 8;
            this.grpSerwerFTP.TabStop = false;
            this.grpSerwerFTP.Text = "Dane połączenia FTP";
            // 
            // lnkPokazHasloFTP
            // 
            this.lnkPokazHasloFTP.AutoSize = true;
            this.lnkPokazHasloFTP.Location = new System.Drawing.Point(393, 83);
            this.lnkPokazHasloFTP.Name = "lnkPokazHasloFTP";
            this.lnkPokazHasloFTP.Size = new System.Drawing.Size(37, 13);
            this.lnkPokazHasloFTP.TabIndex = 6;
            this.lnkPokazHasloFTP.TabStop = true;
            this.lnkPokazHasloFTP.Text = "Pokaż";
            this.lnkPokazHasloFTP.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lnkPokazHasloFTP_MouseDown);
            this.lnkPokazHasloFTP.MouseLeave += new System.EventHandler(this.lnkPokazHasloFTP_MouseLeave);
            this.lnkPokazHasloFTP.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lnkPokazHasloFTP_MouseUp);
            // 
            // txtKatalogFTP
            // 
            this.txtKatalogFTP.Location = new System.Drawing.Point(142, 106);
            this.txtKatalogFTP.Name = "txtKatalogFTP";
            this.txtKatalogFTP.Size = new System.Drawing.Size(288, 20);
            this.txtKatalogFTP.TabIndex = 8;
            // 
            // txtHasloFTP
            // 
            this.txtHasloFTP.Location = new System.Drawing.Point(142, 80);
            this.txtHasloFTP.Name = "txtHasloFTP";
            this.txtHasloFTP.Size = new System.Drawing.Size(242, 20);
            this.txtHasloFTP.TabIndex = 5;
            this.txtHasloFTP.UseSystemPasswordChar = true;
            // 
            // txtLoginFTP
            // 
            this.txtLoginFTP.Location = new System.Drawing.Point(142, 53);
            this.txtLoginFTP.Name = "txtLoginFTP";
            this.txtLoginFTP.Size = new System.Drawing.Size(288, 20);
            this.txtLoginFTP.TabIndex = 3;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(17, 109);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(80, 13);
            this.label6.TabIndex = 7;
            this.label6.Text = "Zdalny katalog:";
            // 
            // txtAdresFTP
            // 
            this.txtAdresFTP.Location = new System.Drawing.Point(142, 25);
            this.txtAdresFTP.Name = "txtAdresFTP";
            this.txtAdresFTP.Size = new System.Drawing.Size(288, 20);
            this.txtAdresFTP.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(17, 28);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(100, 13);
            this.label3.TabIndex = 0;
            this.label3.Text = "Adres serwera FTP:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(17, 53);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(36, 13);
            this.label4.TabIndex = 2;
            this.label4.Text = "Login:";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(17, 80);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(39, 13);
            this.label5.TabIndex = 4;
            this.label5.Text = "Hasło:";
            // 
            // txtHasloPliku
            // 
            this.txtHasloPliku.Location = new System.Drawing.Point(157, 44);
            this.txtHasloPliku.Name = "txtHasloPliku";
            this.txtHasloPliku.Size = new System.Drawing.Size(242, 20);
            this.txtHasloPliku.TabIndex = 3;
            this.txtHasloPliku.UseSystemPasswordChar = true;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(12, 47);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(106, 13);
            this.label7.TabIndex = 2;
            this.label7.Text = "Hasło dla pliku kopii:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 82);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(120, 13);
            this.label2.TabIndex = 5;
            this.label2.Text = "Miejsce docelowe kopii:";
            // 
            // rbMiejsceKopiiFTP
            // 
            this.rbMiejsceKopiiFTP.AutoSize = true;
            this.rbMiejsceKopiiFTP.Checked = true;
            this.rbMiejsceKopiiFTP.Location = new System.Drawing.Point(157, 103);
            this.rbMiejsceKopiiFTP.Name = "rbMiejsceKopiiFTP";
            this.rbMiejsceKopiiFTP.Size = new System.Drawing.Size(153, 17);
            this.rbMiejsceKopiiFTP.TabIndex = 7;
            this.rbMiejsceKopiiFTP.TabStop = true;
            this.rbMiejsceKopiiFTP.Text = "&Wyślij kopię na serwer FTP";
            this.rbMiejsceKopiiFTP.UseVisualStyleBackColor = true;
            this.rbMiejsceKopiiFTP.CheckedChanged += new System.EventHandler(this.rbMiejsceKopii_CheckedChanged);
            // 
            // rbMiejsceKopiiPobierz
            // 
            this.rbMiejsceKopiiPobierz.AutoSize = true;
            this.rbMiejsceKopiiPobierz.Location = new System.Drawing.Point(157, 80);
            this.rbMiejsceKopiiPobierz.Name = "rbMiejsceKopiiPobierz";
            this.rbMiejsceKopiiPobierz.Size = new System.Drawing.Size(165, 17);
            this.rbMiejsceKopiiPobierz.TabIndex = 6;
            this.rbMiejsceKopiiPobierz.Text = "&Pobierz kopię na lokalny dysk";
            this.rbMiejsceKopiiPobierz.UseVisualStyleBackColor = true;
            this.rbMiejsceKopiiPobierz.CheckedChanged += new System.EventHandler(this.rbMiejsceKopii_CheckedChanged);
            // 
            // cmbUzytkonik
            // 
            this.cmbUzytkonik.DataSource = this.bds;
            this.cmbUzytkonik.DisplayMember = "KodIOpis";
            this.cmbUzytkonik.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbUzytkonik.FormattingEnabled = true;
            this.cmbUzytkonik.Location = new System.Drawing.Point(157, 17);
            this.cmbUzytkonik.Name = "cmbUzytkonik";
            this.cmbUzytkonik.Size = new System.Drawing.Size(288, 21);
            this.cmbUzytkonik.TabIndex = 1;
            this.cmbUzytkonik.ValueMember = "Kod";
            // 
            // bds
            // 
            this.bds.DataSource = typeof(Infra.Typy.KodOpis);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(124, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Kopia bazy użytkownika:";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.btnZamknij);
            this.panel2.Controls.Add(this.btnOK);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 320);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(492, 35);
            this.panel2.TabIndex = 1;
            // 
            // btnZamknij
            // 
            this.btnZamknij.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnZamknij.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnZamknij.Location = new System.Drawing.Point(405, 5);
            this.btnZamknij.Name = "btnZamknij";
            this.btnZamknij.Size = new System.Drawing.Size(75, 23);
            this.btnZamknij.TabIndex = 1;
            this.btnZamknij.Text = "&Zamknij";
            this.btnZamknij.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnOK.Location = new System.Drawing.Point(324, 5);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "&OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // dlgZapiszPlikKopii
            // 
            this.dlgZapiszPlikKopii.DefaultExt = "7z";
            this.dlgZapiszPlikKopii.Filter = "Pliki 7z|*.7z|Wszystkie pliki (*.*)|*.*";
            // 
            // FrmKopiaBazyDanych
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnZamknij;
            this.ClientSize = new System.Drawing.Size(492, 355);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmKopiaBazyDanych";
            this.Text = "Kopia bazy danych";
            this.Load += new System.EventHandler(this.FrmKopiaBazyDanych_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.grpSerwerFTP.ResumeLayout(false);
            this.grpSerwerFTP.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bds)).EndInit();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.ComboBox cmbUzytkonik;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox grpSerwerFTP;
        private System.Windows.Forms.TextBox txtKatalogFTP;
        private System.Windows.Forms.TextBox txtHasloFTP;
        private System.Windows.Forms.TextBox txtLoginFTP;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtAdresFTP;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtHasloPliku;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.RadioButton rbMiejsceKopiiFTP;
        private System.Windows.Forms.RadioButton rbMiejsceKopiiPobierz;
        private System.Windows.Forms.Button btnZamknij;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.BindingSource bds;
        private System.Windows.Forms.SaveFileDialog dlgZapiszPlikKopii;
        private System.Windows.Forms.LinkLabel lnkPokazHasloPliku;
        private System.Windows.Forms.LinkLabel lnkPokazHasloFTP;
    }
}
