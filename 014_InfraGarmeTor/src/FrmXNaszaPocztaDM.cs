/*
 * Windows Forms dialog for adding or editing one SMTP mail account. The caller uses Dodaj or
 * Modyfikuj, which show the form modally and, once it closes, return the field xNaszaPoczta. The
 * OK handler validates the fields, checks that the two password boxes match, and saves the account
 * inside a database transaction opened through upr. Dodaj returns null unless a save succeeds, and
 * Modyfikuj returns the entity that was passed in.
 */
using System;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra.Formy;

namespace Infra.GarmeTor
{
    public class FrmXNaszaPocztaDM : Form
    {
        #region Składowe

        private Uprawnienia upr;
        private CntrlXNaszaPoczta cntrl;
        /// <summary>
        /// Result handed back to the caller; set only after a committed save, or from the start in
        /// edit mode.
        /// </summary>
        private MailAccount xNaszaPoczta;
        /// <summary>
        /// Chooses update or insert in btnOk_Click.
        /// </summary>
        private bool modyfikacja;

        private System.ComponentModel.IContainer components;
        private InfraFormExtender ifeExtender;
        private Panel panel1;
        private Button btnAnuluj;
        private Button btnOk;
        private Label label1;
        private InfraTextBox txtServerSMTP;
        private Label label2;
        private InfraTextBox txtUserLogin;
        private InfraTextBox txtAdresMail;
        private InfraCheckBox cbSSL;
        private InfraCheckBox cbDomyslny;
        private Label label3;
        private Label label4;
        private Label label5;
        private PasswordBox txtUserPassword;
        private PasswordBox txtUserPassword2;
        private Label label6;
        private TextBox txtPortSMTP;
        #endregion

        #region Konstruktory

        public FrmXNaszaPocztaDM(Uprawnienia pUpr, CntrlXNaszaPoczta pCntrl)
        {
            InitializeComponent();
            upr = pUpr;
            cntrl = pCntrl;
            // Called after InitializeComponent, so the controls it extends already exist.
            ifeExtender.ExtendForm();
        }

        #endregion

        #region Metody

        internal MailAccount Dodaj(IWin32Window oknoRodzica)
        {
            Text += " - Dopisywanie";
            txtServerSMTP.Focus();
            ShowDialog(oknoRodzica);
            // Null if the form was closed without a successful save.
            return xNaszaPoczta;
        }

        internal MailAccount Modyfikuj(MailAccount pEnt, IWin32Window oknoRodzica)
        {
            xNaszaPoczta = pEnt;
            Text += " - Modyfikacja";
            modyfikacja = true;
            txtServerSMTP.Text = xNaszaPoczta.serverSMTP;
            // A port of zero or less leaves the box empty, matching how btnOk_Click saves an empty
            // box as 0.
            if (xNaszaPoczta.portSMTP.Value > 0)
            {
                txtPortSMTP.Text = xNaszaPoczta.portSMTP.Value.ToString();
            }
            txtUserLogin.Text = xNaszaPoczta.userLogin;
            txtUserPassword.Text = xNaszaPoczta.userPassword;
            txtUserPassword2.Text = xNaszaPoczta.userPassword;
            txtAdresMail.Text = xNaszaPoczta.adresMail;
            cbSSL.Checked = (bool)xNaszaPoczta.polaczenieSSL;
            cbDomyslny.Checked = (bool)xNaszaPoczta.domyslny;
            ShowDialog(oknoRodzica);
            return xNaszaPoczta;
        }

        #endregion

        #region Zdarzenia

        private void btnAnuluj_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // Fails on an empty txtServerSMTP, txtUserLogin or txtAdresMail, which are marked
            // _PoleWymagane; the port box is a plain TextBox and is not checked.
            if (!InfraFormExtender.Validate(this))
            {
                return;
            }
            if (txtUserPassword.Text != txtUserPassword2.Text)
            {
                MessageBox.Show("Hasło i powtórzone hasło są różne", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            MailAccount ent = new MailAccount();
            Infra.Bazy.DostepBd dost = upr.DajDostepBd();
            // An empty or non-numeric port becomes 0, e.g. "" gives 0 and "587" gives 587.
            int port = 0;
            try
            {
                port = int.Parse(txtPortSMTP.Text);
            }
            catch
            {
                port = 0;
            }
            dost.OtworzPolaczenie();
            dost.OtworzTransakcje();
            try
            {
                if (modyfikacja)
                {
                    // In edit mode the passed-in object itself is overwritten and saved, so the
                    // caller's instance changes.
                    ent = xNaszaPoczta;
                }
                ent.adresMail = txtAdresMail.Text;
                ent.domyslny = cbDomyslny.Checked;
                ent.polaczenieSSL = cbSSL.Checked;
                ent.serverSMTP = txtServerSMTP.Text;
                ent.portSMTP = port;
                ent.userLogin = txtUserLogin.Text;
                ent.userPassword = txtUserPassword.Text;
                // POP3 settings are always cleared, since this form edits only SMTP.
                ent.serverPOP3 = "";
                ent.portPOP3 = 0;
                // Called before the save, and only when this account is marked default.
                if ((bool)ent.domyslny)
                {
                    MailAccount.ZgasDomyslny();
                }
                if (modyfikacja)
                {
                    ent.Modyfikuj();
                }
                else
                {
                    ent.Dopisz();
                }
                dost.ZamknijTransakcje(true);
                dost.ZamknijPolaczenie();
                // Assigned only after commit, so a failed save leaves the returned value as it
                // was.
                xNaszaPoczta = ent;
            }
            catch (Exception ex)
            {
                dost.ZamknijTransakcje(false);
                dost.ZamknijPolaczenie();
                // The form stays open after the error, so the user can correct the values and
                // press OK again.
                Infra.Standardy.OknaDialogowe.ModyfikacjaNiePowiodlaSie(this, ex);
                return;
            }
            Close();
        }

        #endregion

        #region Projektant

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            ifeExtender = new InfraFormExtender(components);
            panel1 = new Panel();
            btnOk = new Button();
            btnAnuluj = new Button();
            label1 = new Label();
            txtServerSMTP = new InfraTextBox();
            label2 = new Label();
            txtUserLogin = new InfraTextBox();
            txtAdresMail = new InfraTextBox();
            cbSSL = new InfraCheckBox();
            cbDomyslny = new InfraCheckBox();
            label3 = new Label();
            label4 = new Label();
            label5 = new Label();
            txtUserPassword = new PasswordBox();
            txtUserPassword2 = new PasswordBox();
            label6 = new Label();
            txtPortSMTP = new TextBox();
            panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)txtServerSMTP).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtUserLogin).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtAdresMail).BeginInit();
            SuspendLayout();
            //
            // ifeExtender
            //
            ifeExtender.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            ifeExtender.Location = new System.Drawing.Point(12, 26);
            ifeExtender.Name = "ifeExtender";
            ifeExtender.Size = new System.Drawing.Size(446, 18);
            ifeExtender.SupressKeyEvents = false;
            ifeExtender.TabIndex = 15;
            ifeExtender.TabStop = false;
            //
            // panel1
            //
            panel1.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            panel1.BorderStyle = BorderStyle.Fixed3D;
            panel1.Controls.Add(btnOk);
            panel1.Controls.Add(ifeExtender);
            panel1.Controls.Add(btnAnuluj);
            panel1.Dock = DockStyle.Bottom;
            panel1.Location = new System.Drawing.Point(0, 244);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(458, 48);
            panel1.TabIndex = 22;
            //
            // btnOk
            //
            btnOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnOk.Location = new System.Drawing.Point(286, 11);
            btnOk.Name = "btnOk";
            btnOk.Size = new System.Drawing.Size(75, 23);
            btnOk.TabIndex = 16;
            btnOk.Text = "&OK";
            btnOk.UseVisualStyleBackColor = true;
            btnOk.Click += new EventHandler(btnOk_Click);
            //
            // btnAnuluj
            //
            btnAnuluj.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnAnuluj.DialogResult = DialogResult.Cancel;
            btnAnuluj.Location = new System.Drawing.Point(367, 11);
            btnAnuluj.Name = "btnAnuluj";
            btnAnuluj.Size = new System.Drawing.Size(75, 23);
            btnAnuluj.TabIndex = 17;
            btnAnuluj.Text = "&Powrót";
            btnAnuluj.UseVisualStyleBackColor = true;
            //
            // label1
            //
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(13, 13);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(73, 13);
            label1.TabIndex = 23;
            label1.Text = "Serwer SMTP";
            //
            // txtServerSMTP
            //
            txtServerSMTP._ErrorText = "Proszę wypełnić poprawną wartością.";
            txtServerSMTP._NazwaPola = "Serwer SMTP";
            txtServerSMTP._PoleWymagane = true;
            txtServerSMTP._PowiekszajPierwszaLitere = false;
            txtServerSMTP.EditMask = null;
            ((C1.Win.C1Input.C1TextBox)txtServerSMTP).ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            ((C1.Win.C1Input.C1TextBox)txtServerSMTP).ErrorInfo.ErrorMessageCaption = "Błąd maski";
            ((C1.Win.C1Input.C1TextBox)txtServerSMTP).ErrorInfo.ShowErrorMessage = false;
            txtServerSMTP.Location = new System.Drawing.Point(174, 10);
            txtServerSMTP.Name = "txtServerSMTP";
            txtServerSMTP.NullText = null;
            txtServerSMTP.Size = new System.Drawing.Size(231, 20);
            txtServerSMTP.TabIndex = 0;
            ((C1.Win.C1Input.C1TextBox)txtServerSMTP).Tag = null;
            ((C1.Win.C1Input.C1TextBox)txtServerSMTP).Value = "";
            //
            // label2
            //
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(13, 73);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(93, 13);
            label2.TabIndex = 25;
            label2.Text = "Użytkownik (login)";
            //
            // txtUserLogin
            //
            txtUserLogin._ErrorText = "Proszę wypełnić poprawną wartością.";
            txtUserLogin._NazwaPola = "Użytkownik (login)";
            txtUserLogin._PoleWymagane = true;
            txtUserLogin._PowiekszajPierwszaLitere = false;
            txtUserLogin.EditMask = null;
            ((C1.Win.C1Input.C1TextBox)txtUserLogin).ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            ((C1.Win.C1Input.C1TextBox)txtUserLogin).ErrorInfo.ErrorMessageCaption = "Błąd maski";
            ((C1.Win.C1Input.C1TextBox)txtUserLogin).ErrorInfo.ShowErrorMessage = false;
            txtUserLogin.Location = new System.Drawing.Point(174, 71);
            txtUserLogin.Name = "txtUserLogin";
            txtUserLogin.NullText = null;
            txtUserLogin.Size = new System.Drawing.Size(231, 20);
            txtUserLogin.TabIndex = 1;
            ((C1.Win.C1Input.C1TextBox)txtUserLogin).Tag = null;
            ((C1.Win.C1Input.C1TextBox)txtUserLogin).Value = "";
            //
            // txtAdresMail
            //
            txtAdresMail._ErrorText = "Proszę wypełnić poprawną wartością.";
            txtAdresMail._NazwaPola = "Adres poczty";
            txtAdresMail._PoleWymagane = true;
            txtAdresMail._PowiekszajPierwszaLitere = false;
            txtAdresMail.EditMask = null;
            ((C1.Win.C1Input.C1TextBox)txtAdresMail).ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            ((C1.Win.C1Input.C1TextBox)txtAdresMail).ErrorInfo.ErrorMessageCaption = "Błąd maski";
            ((C1.Win.C1Input.C1TextBox)txtAdresMail).ErrorInfo.ShowErrorMessage = false;
            txtAdresMail.Location = new System.Drawing.Point(174, 161);
            txtAdresMail.Name = "txtAdresMail";
            txtAdresMail.NullText = null;
            txtAdresMail.Size = new System.Drawing.Size(231, 20);
            txtAdresMail.TabIndex = 4;
            ((C1.Win.C1Input.C1TextBox)txtAdresMail).Tag = null;
            ((C1.Win.C1Input.C1TextBox)txtAdresMail).Value = "";
            //
            // cbSSL
            //
            cbSSL._NazwaPola = "";
            cbSSL.AutoSize = true;
            cbSSL.Location = new System.Drawing.Point(174, 189);
            cbSSL.Name = "cbSSL";
            cbSSL.ReadOnly = false;
            cbSSL.Size = new System.Drawing.Size(158, 17);
            cbSSL.TabIndex = 5;
            cbSSL.Text = "połączenie szyfrowane SSL";
            cbSSL.UseVisualStyleBackColor = true;
            //
            // cbDomyslny
            //
            cbDomyslny._NazwaPola = "";
            cbDomyslny.AutoSize = true;
            cbDomyslny.Location = new System.Drawing.Point(174, 214);
            cbDomyslny.Name = "cbDomyslny";
            cbDomyslny.ReadOnly = false;
            cbDomyslny.Size = new System.Drawing.Size(188, 17);
            cbDomyslny.TabIndex = 6;
            cbDomyslny.Text = "podpowiadać jako adres domyślny";
            cbDomyslny.UseVisualStyleBackColor = true;
            //
            // label3
            //
            label3.AutoSize = true;
            label3.Location = new System.Drawing.Point(13, 104);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(36, 13);
            label3.TabIndex = 32;
            label3.Text = "Hasło";
            //
            // label4
            //
            label4.AutoSize = true;
            label4.Location = new System.Drawing.Point(13, 134);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(93, 13);
            label4.TabIndex = 33;
            label4.Text = "Powtórzone hasło";
            //
            // label5
            //
            label5.AutoSize = true;
            label5.Location = new System.Drawing.Point(13, 164);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(143, 13);
            label5.TabIndex = 34;
            label5.Text = "Adres poczty e-mail (zwrotny)";
            //
            // txtUserPassword
            //
            txtUserPassword.Location = new System.Drawing.Point(174, 101);
            txtUserPassword.Name = "txtUserPassword";
            txtUserPassword.Size = new System.Drawing.Size(231, 20);
            txtUserPassword.TabIndex = 2;
            //
            // txtUserPassword2
            //
            txtUserPassword2.Location = new System.Drawing.Point(174, 131);
            txtUserPassword2.Name = "txtUserPassword2";
            txtUserPassword2.Size = new System.Drawing.Size(231, 20);
            txtUserPassword2.TabIndex = 3;
            //
            // label6
            //
            label6.AutoSize = true;
            label6.Location = new System.Drawing.Point(13, 42);
            label6.Name = "label6";
            label6.Size = new System.Drawing.Size(142, 13);
            label6.TabIndex = 35;
            label6.Text = "Port SMTP (może być puste)";
            //
            // txtPortSMTP
            //
            txtPortSMTP.Location = new System.Drawing.Point(174, 39);
            txtPortSMTP.Name = "txtPortSMTP";
            txtPortSMTP.Size = new System.Drawing.Size(231, 20);
            txtPortSMTP.TabIndex = 36;
            //
            // FrmXNaszaPocztaDM
            //
            AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(458, 292);
            Controls.Add(txtPortSMTP);
            Controls.Add(label6);
            Controls.Add(txtUserPassword2);
            Controls.Add(txtUserPassword);
            Controls.Add(label5);
            Controls.Add(label4);
            Controls.Add(label3);
            Controls.Add(cbDomyslny);
            Controls.Add(cbSSL);
            Controls.Add(txtAdresMail);
            Controls.Add(txtUserLogin);
            Controls.Add(label2);
            Controls.Add(txtServerSMTP);
            Controls.Add(label1);
            Controls.Add(panel1);
            Name = "FrmXNaszaPocztaDM";
            Text = "Nasza poczta";
            panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)txtServerSMTP).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtUserLogin).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtAdresMail).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
