namespace CRM {
    partial class FrmZalaczniki {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmZalaczniki));
            this.panel1 = new System.Windows.Forms.Panel();
            this.txtKthMail = new System.Windows.Forms.TextBox();
            this.txtSyKth = new System.Windows.Forms.TextBox();
            this.txtSySlow = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.txtNaKth = new Infra.Formy.InfraTextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtKthAdres = new Infra.Formy.InfraTextBox();
            this.txtKthUlica = new Infra.Formy.InfraTextBox();
            this.txtDataZamow = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtIdZamow = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.pokazPlik = new System.Windows.Forms.Button();
            this.infraForm4Buttons = new Infra.Formy.InfraForm4Buttons();
            this.checkFiltr = new System.Windows.Forms.CheckBox();
            this.infraFormExtender1 = new Infra.Formy.InfraFormExtender(this.components);
            this.panel3 = new System.Windows.Forms.Panel();
            this.dgMain = new Infra.Formy.InfraFlexGrid();
            this.bdsZalaczniki = new System.Windows.Forms.BindingSource(this.components);
            this.dsZalaczniki = new CRM.DSCRMZalaczniki();
            this.panel4 = new System.Windows.Forms.Panel();
            this.txtOpis = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.txtKomentarz = new System.Windows.Forms.TextBox();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtNaKth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtKthAdres)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtKthUlica)).BeginInit();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsZalaczniki)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsZalaczniki)).BeginInit();
            this.panel4.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.txtKthMail);
            this.panel1.Controls.Add(this.txtSyKth);
            this.panel1.Controls.Add(this.txtSySlow);
            this.panel1.Controls.Add(this.label9);
            this.panel1.Controls.Add(this.txtNaKth);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.txtKthAdres);
            this.panel1.Controls.Add(this.txtKthUlica);
            this.panel1.Controls.Add(this.txtDataZamow);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.txtIdZamow);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(931, 112);
            this.panel1.TabIndex = 0;
            // 
            // txtKthMail
            // 
            this.txtKthMail.Location = new System.Drawing.Point(142, 70);
            this.txtKthMail.Name = "txtKthMail";
            this.txtKthMail.ReadOnly = true;
            this.txtKthMail.Size = new System.Drawing.Size(292, 20);
            this.txtKthMail.TabIndex = 43;
            // 
            // txtSyKth
            // 
            this.txtSyKth.Location = new System.Drawing.Point(288, 42);
            this.txtSyKth.Name = "txtSyKth";
            this.txtSyKth.ReadOnly = true;
            this.txtSyKth.Size = new System.Drawing.Size(146, 20);
            this.txtSyKth.TabIndex = 42;
            // 
            // txtSySlow
            // 
            this.txtSySlow.Location = new System.Drawing.Point(142, 42);
            this.txtSySlow.Name = "txtSySlow";
            this.txtSySlow.ReadOnly = true;
            this.txtSySlow.Size = new System.Drawing.Size(140, 20);
            this.txtSySlow.TabIndex = 41;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(20, 73);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(37, 13);
            this.label9.TabIndex = 40;
            this.label9.Text = "e-mail ";
            // 
            // txtNaKth
            // 
            this.txtNaKth._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.txtNaKth._NazwaPola = "Dane kontrahenta: Nazwa skrócona";
            this.txtNaKth._PoleWymagane = false;
            this.txtNaKth._PowiekszajPierwszaLitere = false;
            this.txtNaKth.EditMask = null;
            // 
            // 
            // 
            this.txtNaKth.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.txtNaKth.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.txtNaKth.ErrorInfo.ShowErrorMessage = false;
            this.txtNaKth.Location = new System.Drawing.Point(437, 42);
            this.txtNaKth.MaxLength = 35;
            this.txtNaKth.Name = "txtNaKth";
            this.txtNaKth.NullText = null;
            this.txtNaKth.ReadOnly = true;
            this.txtNaKth.Size = new System.Drawing.Size(482, 20);
            this.txtNaKth.TabIndex = 31;
            this.txtNaKth.TabStop = false;
            this.txtNaKth.Tag = null;
            this.txtNaKth.Value = "";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(20, 45);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(59, 13);
            this.label5.TabIndex = 30;
            this.label5.Text = "Kontrahent";
            // 
            // txtKthAdres
            // 
            this.txtKthAdres._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.txtKthAdres._NazwaPola = "Dane kontrahenta: Nazwa skrócona";
            this.txtKthAdres._PoleWymagane = false;
            this.txtKthAdres._PowiekszajPierwszaLitere = false;
            this.txtKthAdres.EditMask = null;
            // 
            // 
            // 
            this.txtKthAdres.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.txtKthAdres.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.txtKthAdres.ErrorInfo.ShowErrorMessage = false;
            this.txtKthAdres.Location = new System.Drawing.Point(437, 80);
            this.txtKthAdres.MaxLength = 35;
            this.txtKthAdres.Name = "txtKthAdres";
            this.txtKthAdres.NullText = null;
            this.txtKthAdres.ReadOnly = true;
            this.txtKthAdres.Size = new System.Drawing.Size(482, 20);
            this.txtKthAdres.TabIndex = 33;
            this.txtKthAdres.TabStop = false;
            this.txtKthAdres.Tag = null;
            this.txtKthAdres.Value = "";
            // 
            // txtKthUlica
            // 
            this.txtKthUlica._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.txtKthUlica._NazwaPola = "Dane kontrahenta: Nazwa skrócona";
            this.txtKthUlica._PoleWymagane = false;
            this.txtKthUlica._PowiekszajPierwszaLitere = false;
            this.txtKthUlica.EditMask = null;
            // 
            // 
            // 
            this.txtKthUlica.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.txtKthUlica.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.txtKthUlica.ErrorInfo.ShowErrorMessage = false;
            this.txtKthUlica.Location = new System.Drawing.Point(437, 61);
            this.txtKthUlica.MaxLength = 35;
            this.txtKthUlica.Name = "txtKthUlica";
            this.txtKthUlica.NullText = null;
            this.txtKthUlica.ReadOnly = true;
            this.txtKthUlica.Size = new System.Drawing.Size(482, 20);
            this.txtKthUlica.TabIndex = 32;
            this.txtKthUlica.TabStop = false;
            this.txtKthUlica.Tag = null;
            this.txtKthUlica.Value = "";
            // 
            // txtDataZamow
            // 
            this.txtDataZamow.Location = new System.Drawing.Point(387, 8);
            this.txtDataZamow.Name = "txtDataZamow";
            this.txtDataZamow.ReadOnly = true;
            this.txtDataZamow.Size = new System.Drawing.Size(107, 20);
            this.txtDataZamow.TabIndex = 5;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label1.Location = new System.Drawing.Point(341, 10);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(40, 15);
            this.label1.TabIndex = 4;
            this.label1.Text = "z dnia";
            // 
            // txtIdZamow
            // 
            this.txtIdZamow.Location = new System.Drawing.Point(142, 8);
            this.txtIdZamow.Name = "txtIdZamow";
            this.txtIdZamow.ReadOnly = true;
            this.txtIdZamow.Size = new System.Drawing.Size(145, 20);
            this.txtIdZamow.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label2.Location = new System.Drawing.Point(20, 9);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(115, 15);
            this.label2.TabIndex = 1;
            this.label2.Text = "Identyf. zamówienia";
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel2.Controls.Add(this.pokazPlik);
            this.panel2.Controls.Add(this.infraForm4Buttons);
            this.panel2.Controls.Add(this.checkFiltr);
            this.panel2.Controls.Add(this.infraFormExtender1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 519);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(931, 65);
            this.panel2.TabIndex = 1;
            // 
            // pokazPlik
            // 
            this.pokazPlik.Enabled = false;
            this.pokazPlik.Location = new System.Drawing.Point(304, 21);
            this.pokazPlik.Name = "pokazPlik";
            this.pokazPlik.Size = new System.Drawing.Size(158, 23);
            this.pokazPlik.TabIndex = 9;
            this.pokazPlik.Text = "Pokaz załączony plik";
            this.pokazPlik.UseVisualStyleBackColor = true;
            this.pokazPlik.Click += new System.EventHandler(this.pokazPlik_Click);
            // 
            // infraForm4Buttons
            // 
            this.infraForm4Buttons.BtnDopisz.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.infraForm4Buttons.BtnDopisz.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.infraForm4Buttons.BtnDopisz.ImageIndex = 1;
            this.infraForm4Buttons.BtnDopisz.Location = new System.Drawing.Point(179, 0);
            this.infraForm4Buttons.BtnDopisz.Margin = new System.Windows.Forms.Padding(6, 0, 0, 0);
            this.infraForm4Buttons.BtnDopisz.Name = "btnDopisz";
            this.infraForm4Buttons.BtnDopisz.Size = new System.Drawing.Size(135, 23);
            this.infraForm4Buttons.BtnDopisz.TabIndex = 2;
            this.infraForm4Buttons.BtnDopisz.Text = "&Dopisz";
            this.infraForm4Buttons.BtnDopisz.UseVisualStyleBackColor = true;
            // 
            // infraForm4Buttons
            // 
            this.infraForm4Buttons.BtnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.infraForm4Buttons.BtnOk.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.infraForm4Buttons.BtnOk.ImageIndex = 0;
            this.infraForm4Buttons.BtnOk.Location = new System.Drawing.Point(244, 29);
            this.infraForm4Buttons.BtnOk.Margin = new System.Windows.Forms.Padding(0);
            this.infraForm4Buttons.BtnOk.Name = "btnOk";
            this.infraForm4Buttons.BtnOk.TabIndex = 1;
            this.infraForm4Buttons.BtnOk.Text = "&OK";
            this.infraForm4Buttons.BtnOk.UseVisualStyleBackColor = true;
            this.infraForm4Buttons.BtnOk.Visible = false;
            this.infraForm4Buttons.BtnOkVisible = false;
            // 
            // infraForm4Buttons
            // 
            this.infraForm4Buttons.BtnUsun.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.infraForm4Buttons.BtnUsun.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.infraForm4Buttons.BtnUsun.ImageIndex = 3;
            this.infraForm4Buttons.BtnUsun.Location = new System.Drawing.Point(461, 0);
            this.infraForm4Buttons.BtnUsun.Margin = new System.Windows.Forms.Padding(6, 0, 0, 0);
            this.infraForm4Buttons.BtnUsun.Name = "btnUsun";
            this.infraForm4Buttons.BtnUsun.Size = new System.Drawing.Size(135, 23);
            this.infraForm4Buttons.BtnUsun.TabIndex = 4;
            this.infraForm4Buttons.BtnUsun.Text = "&Usuń";
            this.infraForm4Buttons.BtnUsun.UseVisualStyleBackColor = true;
            // 
            // infraForm4Buttons
            // 
            this.infraForm4Buttons.BtnZmien.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.infraForm4Buttons.BtnZmien.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.infraForm4Buttons.BtnZmien.ImageIndex = 2;
            this.infraForm4Buttons.BtnZmien.Location = new System.Drawing.Point(320, 0);
            this.infraForm4Buttons.BtnZmien.Margin = new System.Windows.Forms.Padding(6, 0, 0, 0);
            this.infraForm4Buttons.BtnZmien.Name = "btnZmien";
            this.infraForm4Buttons.BtnZmien.Size = new System.Drawing.Size(135, 23);
            this.infraForm4Buttons.BtnZmien.TabIndex = 3;
            this.infraForm4Buttons.BtnZmien.Text = "&Zmień ";
            this.infraForm4Buttons.BtnZmien.UseVisualStyleBackColor = true;
            this.infraForm4Buttons.Location = new System.Drawing.Point(324, 20);
            this.infraForm4Buttons.Margin = new System.Windows.Forms.Padding(0);
            this.infraForm4Buttons.Name = "infraForm4Buttons";
            this.infraForm4Buttons.Size = new System.Drawing.Size(596, 24);
            this.infraForm4Buttons.TabIndex = 8;
            this.infraForm4Buttons.DopiszClick += new System.EventHandler(this.infraForm4Buttons_DopiszClick);
            this.infraForm4Buttons.ZmienClick += new System.EventHandler(this.infraForm4Buttons_ZmienClick);
            this.infraForm4Buttons.UsunClick += new System.EventHandler(this.infraForm4Buttons_UsunClick);
            // 
            // checkFiltr
            // 
            this.checkFiltr.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.checkFiltr.AutoSize = true;
            this.checkFiltr.Location = new System.Drawing.Point(10, 24);
            this.checkFiltr.Name = "checkFiltr";
            this.checkFiltr.Size = new System.Drawing.Size(42, 17);
            this.checkFiltr.TabIndex = 7;
            this.checkFiltr.Text = "Filtr";
            this.checkFiltr.UseVisualStyleBackColor = true;
            this.checkFiltr.CheckedChanged += new System.EventHandler(this.checkFiltr_CheckedChanged);
            // 
            // infraFormExtender1
            // 
            this.infraFormExtender1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.infraFormExtender1.Location = new System.Drawing.Point(3, 41);
            this.infraFormExtender1.Name = "infraFormExtender1";
            this.infraFormExtender1.Size = new System.Drawing.Size(446, 16);
            this.infraFormExtender1.SupressKeyEvents = false;
            this.infraFormExtender1.TabIndex = 1;
            this.infraFormExtender1.TabStop = false;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.dgMain);
            this.panel3.Controls.Add(this.panel4);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(0, 112);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(931, 407);
            this.panel3.TabIndex = 2;
            // 
            // dgMain
            // 
            this.dgMain.AutoSearchDelay = 5D;
            this.dgMain.ColumnInfo = resources.GetString("dgMain.ColumnInfo");
            this.dgMain.DataSource = this.bdsZalaczniki;
            this.dgMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgMain.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.dgMain.Location = new System.Drawing.Point(0, 0);
            this.dgMain.Name = "dgMain";
            this.dgMain.OriginalFilter = "";
            this.dgMain.Rows.Count = 2;
            this.dgMain.Rows.DefaultSize = 17;
            this.dgMain.Rows.Fixed = 2;
            this.dgMain.Size = new System.Drawing.Size(931, 190);
            this.dgMain.StyleInfo = resources.GetString("dgMain.StyleInfo");
            this.dgMain.TabIndex = 1;
            this.dgMain.DoubleClick += new System.EventHandler(this.dgMain_DoubleClick);
            // 
            // bdsZalaczniki
            // 
            this.bdsZalaczniki.DataMember = "CRMZalaczniki";
            this.bdsZalaczniki.DataSource = this.dsZalaczniki;
            this.bdsZalaczniki.CurrentChanged += new System.EventHandler(this.bdsZalaczniki_CurrentChanged);
            // 
            // dsZalaczniki
            // 
            this.dsZalaczniki.DataSetName = "DSCRMZalaczniki";
            this.dsZalaczniki.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.txtOpis);
            this.panel4.Controls.Add(this.label4);
            this.panel4.Controls.Add(this.label3);
            this.panel4.Controls.Add(this.txtKomentarz);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel4.Location = new System.Drawing.Point(0, 190);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(931, 217);
            this.panel4.TabIndex = 0;
            // 
            // txtOpis
            // 
            this.txtOpis.Location = new System.Drawing.Point(64, 5);
            this.txtOpis.Name = "txtOpis";
            this.txtOpis.ReadOnly = true;
            this.txtOpis.Size = new System.Drawing.Size(855, 20);
            this.txtOpis.TabIndex = 3;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(13, 8);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(28, 13);
            this.label4.TabIndex = 2;
            this.label4.Text = "Opis";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(13, 34);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(45, 13);
            this.label3.TabIndex = 1;
            this.label3.Text = "Notatka";
            // 
            // txtKomentarz
            // 
            this.txtKomentarz.Location = new System.Drawing.Point(64, 31);
            this.txtKomentarz.Multiline = true;
            this.txtKomentarz.Name = "txtKomentarz";
            this.txtKomentarz.ReadOnly = true;
            this.txtKomentarz.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtKomentarz.Size = new System.Drawing.Size(855, 171);
            this.txtKomentarz.TabIndex = 0;
            // 
            // FrmZalaczniki
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(931, 584);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Name = "FrmZalaczniki";
            this.Text = "Notatki i załączniki";
            this.Shown += new System.EventHandler(this.FrmZalaczniki_Shown);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtNaKth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtKthAdres)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtKthUlica)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsZalaczniki)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsZalaczniki)).EndInit();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TextBox txtDataZamow;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtIdZamow;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel4;
        private Infra.Formy.InfraTextBox txtNaKth;
        private System.Windows.Forms.Label label5;
        private Infra.Formy.InfraTextBox txtKthAdres;
        private Infra.Formy.InfraTextBox txtKthUlica;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtKomentarz;
        private Infra.Formy.InfraFlexGrid dgMain;
        private System.Windows.Forms.BindingSource bdsZalaczniki;
        private DSCRMZalaczniki dsZalaczniki;
        private Infra.Formy.InfraFormExtender infraFormExtender1;
        private System.Windows.Forms.CheckBox checkFiltr;
        private Infra.Formy.InfraForm4Buttons infraForm4Buttons;
        private System.Windows.Forms.TextBox txtKthMail;
        private System.Windows.Forms.TextBox txtSyKth;
        private System.Windows.Forms.TextBox txtSySlow;
        private System.Windows.Forms.Button pokazPlik;
        private System.Windows.Forms.TextBox txtOpis;
        private System.Windows.Forms.Label label4;
    }
}
