using System;

namespace Infra.GarmeTor
{
    public class FrmXSlMediaDM : System.Windows.Forms.Form
    {
        /// <summary>
        /// Wymagana zmienna projektanta.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private Infra.Bezpieczenstwo.Uprawnienia upr;
        private CntrlXSlMedia cntrl;

        /// <summary>
        /// zmienne użyte do zwrócenia obiektu z formy
        /// </summary>
        private XSlMedia ret;
        private bool modyfikacja;
        private XSlMedia modyfikowany;
        
        private Infra.Formy.InfraTextBox txtSymbol;
        private Infra.Formy.InfraTextBox txtNazwa;
        private Infra.Formy.InfraFormExtender infraFormExtender1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnAnuluj;
        private System.Windows.Forms.Panel panel1;

        /// <summary>
        /// konstruktor
        /// </summary>
        /// <param name="upr"></param>
        /// <param name="cntrl"></param>
        public FrmXSlMediaDM(Infra.Bezpieczenstwo.Uprawnienia upr, CntrlXSlMedia cntrl)
        {
            InitializeComponent();
            
            this.upr = upr;
            this.cntrl = cntrl;
            this.infraFormExtender1.ExtendForm();            
        }

        /// <summary>
        /// Dodaje kontakt na podstawie informacji podanych w formatce
        /// </summary>
        /// <returns></returns>
        internal XSlMedia Dodaj(System.Windows.Forms.IWin32Window oknoRodzica)
        {
            //zmiana właściwości okna            
            this.Text += "dopisywanie";            
                                    
            txtSymbol.Select();

            ShowDialog(oknoRodzica);

            return ret;
        }

        /// <summary>
        /// Modyfikacja wybranego kontaktu
        /// </summary>
        /// <param name="ent"></param>
        /// <returns></returns>
        internal XSlMedia Modyfikuj(XSlMedia ent, System.Windows.Forms.IWin32Window oknoRodzica)
        {
            modyfikacja = true;
            modyfikowany = ent;

            // zmiana właściwości okna
            this.Text += "modyfikacja";
                        
            txtSymbol.Text = modyfikowany.syMedia;
            txtNazwa.Text = modyfikowany.naMedia;

            txtSymbol.ReadOnly = true;
            txtSymbol.TabStop = false;
            txtNazwa.Select();

            ShowDialog(oknoRodzica);   
            
            return ret;
        }

        /// <summary>
        /// zamknięcie formy z zatwierdzeniem zmian
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOK_Click(object sender, System.EventArgs e)
        {
            if (!Infra.Formy.InfraFormExtender.Validate(this))
            {
                return;
            }

            //sprawdzam czy to modyfikacja
            if (modyfikacja)
            {
                ret = new XSlMedia(modyfikowany.syMedia,
                    txtNazwa.Text,
                    upr.Login,
                    DateTime.Now);
                try
                {
                    cntrl.ModifyRecord(ret);
                    Close(); 
                }
                catch(Exception ex)
                {
                    Infra.Standardy.OknaDialogowe.ModyfikacjaNiePowiodlaSie(this, ex);
                    ret = null;
                }
            }
            else
            {
                ret = new XSlMedia(txtSymbol.Text,
                    txtNazwa.Text,
                    upr.Login,
                    DateTime.Now);
                try
                {
                    cntrl.DodajInt(ret);
                    Close();
                }
                catch (Exception ex)
                {
                    Infra.Standardy.OknaDialogowe.DodawanieNiePowiodloSie(this, ex);
                    ret = null;
                }
            }
        }

        /// <summary>
        /// zamknięcie formy bez zmiany obiektu
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAnuluj_Click(object sender, System.EventArgs e)
        {           
            ret = null;
            Close();
        }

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
            this.txtSymbol = new Infra.Formy.InfraTextBox();
            this.txtNazwa = new Infra.Formy.InfraTextBox();
            this.infraFormExtender1 = new Infra.Formy.InfraFormExtender(this.components);
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnAnuluj = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.txtSymbol)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNazwa)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtSymbol
            // 
            this.txtSymbol._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.txtSymbol._NazwaPola = "Symbol kontaktu";
            this.txtSymbol._PoleWymagane = true;
            this.txtSymbol._PowiekszajPierwszaLitere = false;
            this.txtSymbol.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtSymbol.EditMask = null;
            this.txtSymbol.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.txtSymbol.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.txtSymbol.ErrorInfo.ShowErrorMessage = false;
            this.txtSymbol.Location = new System.Drawing.Point(141, 13);
            this.txtSymbol.MaxLength = 15;
            this.txtSymbol.Name = "txtSymbol";
            this.txtSymbol.NullText = null;
            this.txtSymbol.Size = new System.Drawing.Size(365, 20);
            this.txtSymbol.TabIndex = 0;
            this.txtSymbol.Tag = null;
            this.txtSymbol.Value = "";
            // 
            // txtNazwa
            // 
            this.txtNazwa._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.txtNazwa._NazwaPola = "Nazwa domyślna kontaktu";
            this.txtNazwa._PoleWymagane = true;
            this.txtNazwa._PowiekszajPierwszaLitere = true;
            this.txtNazwa.EditMask = null;
            this.txtNazwa.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.txtNazwa.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.txtNazwa.ErrorInfo.ShowErrorMessage = false;
            this.txtNazwa.Location = new System.Drawing.Point(141, 43);
            this.txtNazwa.MaxLength = 50;
            this.txtNazwa.Name = "txtNazwa";
            this.txtNazwa.NullText = null;
            this.txtNazwa.Size = new System.Drawing.Size(365, 20);
            this.txtNazwa.TabIndex = 1;
            this.txtNazwa.Tag = null;
            this.txtNazwa.Value = "";
            // 
            // infraFormExtender1
            // 
            this.infraFormExtender1.Location = new System.Drawing.Point(3, 10);
            this.infraFormExtender1.Name = "infraFormExtender1";
            this.infraFormExtender1.Size = new System.Drawing.Size(446, 16);
            this.infraFormExtender1.SupressKeyEvents = false;
            this.infraFormExtender1.TabIndex = 5;
            this.infraFormExtender1.TabStop = false;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.txtSymbol);
            this.groupBox1.Controls.Add(this.txtNazwa);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(518, 72);
            this.groupBox1.TabIndex = 3;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Kontakt";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(86, 13);
            this.label1.TabIndex = 4;
            this.label1.Text = "Symbol kontaktu";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 46);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(132, 13);
            this.label2.TabIndex = 5;
            this.label2.Text = "Nazwa domyślna kontaktu";
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(359, 3);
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
            this.btnAnuluj.Location = new System.Drawing.Point(440, 3);
            this.btnAnuluj.Name = "btnAnuluj";
            this.btnAnuluj.Size = new System.Drawing.Size(75, 23);
            this.btnAnuluj.TabIndex = 1;
            this.btnAnuluj.Text = "&Anuluj";
            this.btnAnuluj.UseVisualStyleBackColor = true;
            this.btnAnuluj.Click += new System.EventHandler(this.btnAnuluj_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnAnuluj);
            this.panel1.Controls.Add(this.btnOK);
            this.panel1.Controls.Add(this.infraFormExtender1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 72);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(518, 29);
            this.panel1.TabIndex = 4;
            // 
            // FrmXSlMediaDM
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnAnuluj;
            this.ClientSize = new System.Drawing.Size(518, 101);
            this.ControlBox = false;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmXSlMediaDM";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Słownik kontaktów - ";
            ((System.ComponentModel.ISupportInitialize)(this.txtSymbol)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNazwa)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
