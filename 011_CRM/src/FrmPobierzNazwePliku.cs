/*
 * Asks for the name under which a file is stored as an attachment. The suggestion is the file name
 * without its directory, so "C:\a\raport.pdf" suggests "raport.pdf". FormClosed replaces
 * nazwaPliku with the trimmed text only after OK with non-blank input. Cancel or blank input
 * therefore leaves the suggestion.
 */
using System.IO;
using System.Windows.Forms;

namespace CRM
{
    /// <summary>
    /// Nazwa, pod którą plik trafia do załącznika (CntrlZalaczniki.WczytajNazwePliku): podpowiedź to nazwa pliku bez
    /// ścieżki; po Anuluj nazwaPliku zostaje podpowiedzią.
    /// </summary>
    public class FrmPobierzNazwePliku : Form
    {
        public string nazwaPliku;
        private TextBox txtNazwa = new TextBox { Left = 8, Top = 8, Width = 344 };

        public FrmPobierzNazwePliku(string plik)
        {
            nazwaPliku = Path.GetFileName(plik);
            txtNazwa.Text = nazwaPliku;
            Text = "Nazwa pliku";
            ClientSize = new System.Drawing.Size(360, 75);
            StartPosition = FormStartPosition.CenterParent;
            Button btnOk = new Button { Text = "OK", Left = 190, Top = 40, Width = 75, DialogResult = DialogResult.OK };
            Button btnAnuluj = new Button { Text = "Anuluj", Left = 275, Top = 40, Width = 75, DialogResult = DialogResult.Cancel };
            Controls.AddRange(new Control[] { txtNazwa, btnOk, btnAnuluj });
            AcceptButton = btnOk;
            CancelButton = btnAnuluj;
            FormClosed += delegate
            {
                if (DialogResult == DialogResult.OK && txtNazwa.Text.Trim().Length > 0) nazwaPliku = txtNazwa.Text.Trim();
            };
        }
    }
}
