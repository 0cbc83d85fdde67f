/*
 * Shows the contents of a user-chosen licence file as text in a window that is hidden rather than
 * closed, so the same instance can be shown again. PokazLicencje clears the text box, asks for a
 * file, passes each line through RijndaelCrypto.DeCipher with the CryptoInit key and IV, then
 * shows the form modally. If the file dialog is cancelled, nothing is shown. Escape closes the
 * window, which is turned into a hide, and Enter moves focus to the next control.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.IO;

using Infra;
using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra.Konwersje;
using Infra.BazaDanych;
using Infra.Kryptografia;

using C1.Win.C1Input;
using C1.Win.C1FlexGrid;

namespace Infra.Licencje {
    /// <summary>
    /// Okno Podglądu Licencji
    /// </summary>
    [Infra.Formy.InfraExecutable("Infra", "Raport licencji przekazanych firmie")]
    public class FrmLicViewer : System.Windows.Forms.Form {
        #region Fields

        // Komponenty formy
        private System.Windows.Forms.OpenFileDialog dlgPlik;
        private System.Windows.Forms.TextBox txtLic;
        private System.ComponentModel.Container components = null;

        #endregion

        #region Constructor

        /// <summary>
        /// Uchwyt do form
        /// </summary>
        public static FrmLicViewer DajUchwyt(Infra.Bezpieczenstwo.Uprawnienia upr) {
            return new FrmLicViewer();
        }

        /// <summary>
        /// Konstruktor
        /// </summary>
        public FrmLicViewer() {
            InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing ) {
            if( disposing ) {
                if(components != null) components.Dispose();
            }
            base.Dispose( disposing );
        }

        #endregion

        #region Windows Form Designer generated code

        private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmLicViewer));
			this.txtLic = new System.Windows.Forms.TextBox();
			this.dlgPlik = new System.Windows.Forms.OpenFileDialog();
			this.SuspendLayout();
			// 
			// txtLic
			// 
			this.txtLic.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtLic.Location = new System.Drawing.Point(0, 0);
			this.txtLic.Multiline = true;
			this.txtLic.Name = "txtLic";
			this.txtLic.Size = new System.Drawing.Size(560, 342);
			this.txtLic.TabIndex = 0;
			// 
			// FrmLicViewer
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(560, 342);
			this.Controls.Add(this.txtLic);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.KeyPreview = true;
			this.Name = "FrmLicViewer";
			this.ShowInTaskbar = false;
			this.Text = "Podgląd licencji";
			this.Resize += new System.EventHandler(this.FrmLicViewer_Resize);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.FrmLicViewer_Closing);
			this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.FrmLicViewer_KeyPress);
			this.ResumeLayout(false);
			this.PerformLayout();

        }
        #endregion

        /// <summary>
        /// Zamykanie - ukrywanie formy
        /// </summary>
        private void FrmLicViewer_Closing(
        object sender, 
        System.ComponentModel.CancelEventArgs e) {
            // Cancelling the close keeps the form and its controls alive for reuse, and Hide then
            // ends any running ShowDialog.
            e.Cancel = true;
            this.Hide();
        }

        public void PokazLicencje() {
          // On a reused instance, clearing first stops text from an earlier file from staying in
          // the box.
          txtLic.Text = "";
          RijndaelCrypto r = new RijndaelCrypto(
            CryptoInit.key, 
            CryptoInit.iv
          );
          if (dlgPlik.ShowDialog() == DialogResult.OK) {            
            // The file is read as UTF-16, and each line is turned back into UTF-16 bytes before
            // DeCipher, so the stored lines must survive that same encoding.
            using (StreamReader sr = new StreamReader(
              dlgPlik.FileName, 
              System.Text.Encoding.Unicode
            )) {
              string s;
              // Each processed line gets "\r\n" appended, so a three-line file gives three text
              // lines.
              while ((s = sr.ReadLine()) != null)
                txtLic.Text += 
                  Strings.Obetnij(System.Text.Encoding.Unicode.GetString(
                    r.DeCipher(System.Text.Encoding.Unicode.GetBytes(s))
                  )) + "\r\n";
            }
            // The form is shown only after the whole file is read, and this call returns when the
            // Closing handler hides it.
            ShowDialog();          
          }
        }

        /// <summary>
        /// Obsługa klawiatury
        /// </summary>
        private void FrmLicViewer_KeyPress(
        object sender, 
        System.Windows.Forms.KeyPressEventArgs e) {

            // ENTER -> PRZEJŚCIE DO NASTĘPNEJ KONTROLKI
            if (e.KeyChar == 0x0d) 
                this.ProcessTabKey(true);

            // ESC -> ZAMKNIĘCIE OKNA
            if (e.KeyChar == 0x1b)
                Close();
        }

        private void FrmLicViewer_Resize(object sender, System.EventArgs e) {}
    }
}
