using System.Drawing;
using System.Windows.Forms;

namespace Infra.Formy
{
    /// <summary>
    /// Okno pokazujące dłuższy komentarz (np. uwagi wiersza siatki) do przeczytania. Utworzenie
    /// okna z oknem rodzica od razu pokazuje je modalnie.
    /// </summary>
    public class FrmKomentarz : Form
    {
        private readonly TextBox txtKomentarz;

        /// <summary>Pokazuje komentarz modalnie nad oknem rodzica.</summary>
        public FrmKomentarz(string komentarz, string tytul, IWin32Window oknoRodzica)
            : this(komentarz, tytul)
        {
            ShowDialog(oknoRodzica);
        }

        /// <summary>Okno komentarza (bez pokazywania).</summary>
        public FrmKomentarz(string komentarz, string tytul)
        {
            Text = tytul ?? "";
            ShowInTaskbar = false;
            MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(420, 240);

            txtKomentarz = new TextBox();
            txtKomentarz.Multiline = true;
            txtKomentarz.ReadOnly = true;
            txtKomentarz.ScrollBars = ScrollBars.Vertical;
            txtKomentarz.Dock = DockStyle.Fill;
            txtKomentarz.Text = (komentarz ?? "").Replace("\r\n", "\n").Replace("\n", "\r\n");

            Button btnZamknij = new Button();
            btnZamknij.Text = "&Zamknij";
            btnZamknij.DialogResult = DialogResult.Cancel;
            btnZamknij.Dock = DockStyle.Bottom;

            Controls.Add(txtKomentarz);
            Controls.Add(btnZamknij);
            CancelButton = btnZamknij;
        }

        /// <summary>Pokazywany komentarz.</summary>
        public string Komentarz
        {
            get { return txtKomentarz.Text; }
        }
    }
}
