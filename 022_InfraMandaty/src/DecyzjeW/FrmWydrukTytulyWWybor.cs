/*
 * A modal choice between two printouts shown as radio buttons. The OK handler stores the index of
 * the ticked option in Wynik, while Cancel closes the dialog without touching it.
 */
using System;
using System.Windows.Forms;

namespace Infra.Mandaty.DecyzjeW
{
    /// <summary>
    /// Wybór wydruku tytułów wykonawczych : wykaz tytułów za okres albo tytuły (TW-1) zaznaczonych decyzji. Wynik: numer wybranej pozycji (od 0); przy Anuluj bez zmian.
    /// </summary>
    public class FrmWydrukTytulyWWybor : Form
    {
        private readonly RadioButton[] opcje;

        public int Wynik { get; set; }

        public FrmWydrukTytulyWWybor()
        {
            // -1 means nothing was chosen, and it is what a cancelled dialog leaves behind.
            Wynik = -1;
            Text = "Wybierz wydruk - tytuły wykonawcze ";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            string[] teksty = new string[] { "Wykaz tytułów wykonawczych za okres", "Tytuły wykonawcze zaznaczonych decyzji" };
            opcje = new RadioButton[teksty.Length];
            for (int i = 0; i < teksty.Length; i++)
            {
                // Options are stacked 26 pixels apart and the first one starts ticked, so OK
                // yields a valid index.
                opcje[i] = new RadioButton { Text = teksty[i], Left = 14, Top = 12 + 26 * i, Width = 360, Checked = i == 0 };
                Controls.Add(opcje[i]);
            }
            // The buttons sit below the last option: with two options dol is 20 + 52 = 72, and the
            // client area is 108 high.
            int dol = 20 + 26 * teksty.Length;
            Button ok = new Button { Text = "&OK", Left = 210, Top = dol, Width = 75 };
            Button anuluj = new Button { Text = "&Anuluj", DialogResult = DialogResult.Cancel, Left = 295, Top = dol, Width = 75 };
            // OK has no DialogResult of its own. The handler sets it after Wynik, so the value is
            // in place when ShowDialog returns.
            ok.Click += btnOK_Click;
            AcceptButton = ok;
            CancelButton = anuluj;
            Controls.Add(ok);
            Controls.Add(anuluj);
            ClientSize = new System.Drawing.Size(384, dol + 36);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < opcje.Length; i++)
                if (opcje[i].Checked)
                    Wynik = i;
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
