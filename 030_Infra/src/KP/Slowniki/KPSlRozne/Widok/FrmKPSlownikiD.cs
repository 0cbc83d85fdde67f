/*
 * Asks for the name of a user dictionary in a small modal dialog. The caller may preset
 * WpisanaNazwa and reads it back trimmed after OK, which refuses an empty name.
 */
namespace Infra.KP.Slowniki.KPSlRozne.Widok
{
    using Infra.Standardy;
    using System;
    using System.Windows.Forms;

    /// <summary>
    /// The name of a user dictionary, typed for a new dictionary or for renaming one (WpisanaNazwa).
    /// </summary>
    public class FrmKPSlownikiD : Form
    {
        private readonly TextBox txtNazwa = new TextBox { Name = "txtNazwa" };
        private readonly Button btnOK = new Button { Name = "btnOK" };
        private readonly Button btnAnuluj = new Button { Name = "btnAnuluj" };

        public FrmKPSlownikiD()
        {
            Text = "Słownik użytkownika";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = MaximizeBox = false;
            ShowInTaskbar = false;
            ClientSize = new System.Drawing.Size(420, 90);
            Controls.Add(new Label { Text = "Nazwa słownika", Left = 10, Top = 14, Width = 100 });
            txtNazwa.SetBounds(115, 10, 295, 20);
            // Names are limited to 100 characters, the same limit as the tree's add box.
            txtNazwa.MaxLength = 100;
            Controls.Add(txtNazwa);
            btnOK.Text = "OK";
            btnOK.SetBounds(240, 54, 80, 25);
            btnOK.Click += btnOK_Click;
            btnAnuluj.Text = "Anuluj";
            btnAnuluj.SetBounds(330, 54, 80, 25);
            btnAnuluj.DialogResult = DialogResult.Cancel;
            Controls.Add(btnOK);
            Controls.Add(btnAnuluj);
            AcceptButton = btnOK;
            CancelButton = btnAnuluj;
        }

        public string WpisanaNazwa
        {
            // Reading trims spaces, so " Grupy " comes back as "Grupy" and a blank entry as an
            // empty string.
            get { return txtNazwa.Text.Trim(); }
            set { txtNazwa.Text = value; }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // An empty or all-space name shows a warning, returns focus to the box and keeps the
            // dialog open.
            if (WpisanaNazwa.Length == 0)
            {
                OknaDialogowe.WarningSzablon("Nie podano nazwy słownika.", Text, this);
                txtNazwa.Focus();
                return;
            }
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
