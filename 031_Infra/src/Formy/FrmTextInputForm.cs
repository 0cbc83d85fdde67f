/*
 * Asks the user for one line of text in a fixed-size modal dialog, with the characters optionally
 * masked. The constructor builds the label, the text box and two buttons whose DialogResult values
 * close the window. The ShowDialog overloads turn that result into the typed text, so an empty
 * string comes back both after Cancel and after OK with an empty box.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Infra.Formy
{
    /// <summary>
    /// Okno z pytaniem o jeden tekst. ShowDialog zwraca wpisany tekst, albo "" po Anuluj.
    /// </summary>
    public class FrmTextInputForm : Form
    {
        private readonly TextBox txtTekst = new TextBox();

        /// <summary>
        /// A plain, unmasked prompt with an empty starting text.
        /// </summary>
        public FrmTextInputForm(string tytul, string opis)
            : this(tytul, opis, false, "")
        {
        }

        /// <param name="haslo">Czy ukrywać wpisywane znaki.</param>
        /// <param name="wartosc">Tekst początkowy.</param>
        public FrmTextInputForm(string tytul, string opis, bool haslo, string wartosc)
        {
            Text = tytul;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            ClientSize = new Size(360, 110);
            Controls.Add(new Label { Text = opis, Location = new Point(12, 10), Size = new Size(336, 30) });
            txtTekst.Location = new Point(12, 42);
            txtTekst.Width = 336;
            // A null starting value shows as an empty box.
            txtTekst.Text = wartosc ?? "";
            txtTekst.UseSystemPasswordChar = haslo;
            Controls.Add(txtTekst);
            Button btnOK = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(192, 75) };
            Button btnAnuluj = new Button { Text = "Anuluj", DialogResult = DialogResult.Cancel, Location = new Point(273, 75) };
            // Enter presses OK and Esc presses Anuluj, so the dialog also closes from the
            // keyboard.
            AcceptButton = btnOK;
            CancelButton = btnAnuluj;
            Controls.Add(btnOK);
            Controls.Add(btnAnuluj);
        }

        /// <summary>
        /// This hides Form.ShowDialog instead of overriding it, so a caller holding this window as
        /// a Form gets the base DialogResult instead of the text.
        /// </summary>
        public new string ShowDialog()
        {
            return base.ShowDialog() == DialogResult.OK ? txtTekst.Text : "";
        }

        public new string ShowDialog(IWin32Window oknoRodzica)
        {
            return base.ShowDialog(oknoRodzica) == DialogResult.OK ? txtTekst.Text : "";
        }
    }
}
