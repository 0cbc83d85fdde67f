/*
 * A modal dialog for picking a folder, either by typing a path or by browsing. OK runs Zatwierdz,
 * which asks BladFolderu for an error text, and the dialog closes with OK only when there is no
 * error. Cancel or Escape closes it with Cancel. Folder always returns the trimmed text of the
 * path box.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Infra.Formy
{
    /// <summary>
    /// Okno wskazania folderu: opis, pole ścieżki z przyciskiem przeglądania i OK/Anuluj.
    /// OK zamyka okno tylko dla istniejącego folderu.
    /// </summary>
    public class FrmFolder : Form
    {
        private readonly Label lblOpis = new Label();
        private readonly TextBox txtFolder = new TextBox();
        private readonly Button btnPrzegladaj = new Button();
        private readonly Button btnOK = new Button();
        private readonly Button btnAnuluj = new Button();

        /// <param name="opis">Tekst nad polem ścieżki.</param>
        /// <param name="folderPoczatkowy">Folder podpowiadany na starcie (null - brak).</param>
        /// <param name="tytul">Tytuł okna.</param>
        public FrmFolder(string opis, string folderPoczatkowy, string tytul)
        {
            Text = tytul ?? "";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(460, 100);

            lblOpis.Text = opis ?? "";
            lblOpis.SetBounds(10, 8, 440, 18);
            txtFolder.SetBounds(10, 30, 400, 20);
            txtFolder.Text = folderPoczatkowy ?? "";
            btnPrzegladaj.Text = "...";
            btnPrzegladaj.SetBounds(416, 29, 34, 22);
            btnPrzegladaj.Click += (s, e) => Przegladaj();
            btnOK.Text = "OK";
            btnOK.SetBounds(290, 66, 75, 24);
            // The OK button has no DialogResult, so both clicking it and pressing Enter go through
            // validation instead of closing the dialog directly.
            btnOK.Click += (s, e) => { if (Zatwierdz()) { DialogResult = DialogResult.OK; Close(); } };
            btnAnuluj.Text = "Anuluj";
            btnAnuluj.DialogResult = DialogResult.Cancel;
            btnAnuluj.SetBounds(375, 66, 75, 24);
            Controls.AddRange(new Control[] { lblOpis, txtFolder, btnPrzegladaj, btnOK, btnAnuluj });
            AcceptButton = btnOK;
            CancelButton = btnAnuluj;
        }

        /// <summary>Wskazany folder.</summary>
        public string Folder
        {
            // Leading and trailing spaces are trimmed, so " C:\Temp " is checked and returned as
            // "C:\Temp".
            get { return txtFolder.Text.Trim(); }
            set { txtFolder.Text = value ?? ""; }
        }

        /// <summary>Pokazuje okno modalnie.</summary>
        public DialogResult Pokaz()
        {
            return ShowDialog();
        }

        /// <summary>Pokazuje okno modalnie nad oknem właściciela.</summary>
        public DialogResult Pokaz(IWin32Window wlasciciel)
        {
            return ShowDialog(wlasciciel);
        }

        /// <summary>Sprawdza wskazany folder; przy błędzie pokazuje komunikat i zostawia okno otwarte.</summary>
        internal bool Zatwierdz()
        {
            string blad = BladFolderu(Folder);
            if (blad == null) return true;
            // The message appears only when the window is visible. Called on a hidden form,
            // Zatwierdz just returns false.
            if (Visible) MessageBox.Show(this, blad, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return false;
        }

        /// <summary>Opis błędu folderu albo null, gdy folder istnieje.</summary>
        internal static string BladFolderu(string folder)
        {
            // The checks run in this order: empty, invalid characters, existence. Null or "" gives
            // the first message.
            if (string.IsNullOrEmpty(folder)) return "Nie wskazano folderu.";
            if (folder.IndexOfAny(Path.GetInvalidPathChars()) >= 0) return "Nieprawidłowa nazwa folderu.";
            // This only confirms the folder exists. A path to a file fails here as well.
            if (!Directory.Exists(folder)) return "Folder " + folder + " nie istnieje.";
            return null;
        }

        private void Przegladaj()
        {
            using (FolderBrowserDialog dlg = new FolderBrowserDialog())
            {
                dlg.Description = lblOpis.Text;
                // The browser starts at the typed path only if that folder exists.
                if (Directory.Exists(Folder)) dlg.SelectedPath = Folder;
                // Cancelling the browser leaves the typed path as it was.
                if (dlg.ShowDialog(this) == DialogResult.OK) Folder = dlg.SelectedPath;
            }
        }
    }
}
