using System;
using System.Windows.Forms;

namespace Infra.KP.Kadry
{
    /// <summary>
    /// Wybór roku oświadczeń ZUS osoby (CtrlKPZUS_OKUB.KPKOP_OswiadczZus): rok początkowy podaje wywołujący
    /// (najwcześniejszy rok oświadczeń albo ubiegły), po OK wybrany rok jest w retRok.
    /// </summary>
    public class FrmKPKOP_OSW_wczytajRok : Form
    {
        /// <summary>Rok proponowany w oknie.</summary>
        public int rokPoczatkowy;
        /// <summary>Rok wybrany po zatwierdzeniu okna.</summary>
        public int retRok;

        private readonly NumericUpDown numRok = new NumericUpDown();

        public FrmKPKOP_OSW_wczytajRok()
        {
            Text = "Oświadczenia - wybór roku";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(260, 85);

            Label etykieta = new Label { Text = "Rok:", AutoSize = true, Location = new System.Drawing.Point(15, 18) };
            numRok.SetBounds(80, 15, 80, 20);
            numRok.Minimum = 1900;
            numRok.Maximum = 2999;
            Button btnOk = new Button { Text = "&Ok" };
            btnOk.SetBounds(95, 50, 75, 23);
            btnOk.Click += (s, e) => { retRok = (int)numRok.Value; DialogResult = DialogResult.OK; Close(); };
            Button btnAnuluj = new Button { Text = "&Anuluj", DialogResult = DialogResult.Cancel };
            btnAnuluj.SetBounds(175, 50, 75, 23);
            Controls.Add(etykieta);
            Controls.Add(numRok);
            Controls.Add(btnOk);
            Controls.Add(btnAnuluj);
            AcceptButton = btnOk;
            CancelButton = btnAnuluj;
        }

        /// <summary>Pokazuje okno z rokiem początkowym; zwraca wynik okna.</summary>
        public DialogResult WczytajRok(IWin32Window oknoRodzica)
        {
            numRok.Value = Math.Min(numRok.Maximum, Math.Max(numRok.Minimum, rokPoczatkowy));
            return ShowDialog(oknoRodzica);
        }
    }
}
