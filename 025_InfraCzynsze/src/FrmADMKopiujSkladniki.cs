using System;
using System.Drawing;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra.Standardy;

namespace Infra.Czynsze
{
    /// <summary>
    /// "Czynsze ADM: Kopiowanie składników z wybranej daty": kod składnika (wzorzec LIKE), data źródłowa
    /// i docelowa wymiaru; kopiuje CntrlUstalenieWymiaruCzynszu.CZWymiary_Kopiuj. Okno napisane z
    /// wywołania CntrlCZSkladniki.ADMKopiujSkladniki: ten plik nie był w pierwszym commicie.
    /// </summary>
    public class FrmADMKopiujSkladniki : Form
    {
        private Uprawnienia upr;
        internal TextBox tbxSkladnik = new TextBox();
        internal DateTimePicker dtpSkad = new DateTimePicker { Format = DateTimePickerFormat.Short };
        internal DateTimePicker dtpDokad = new DateTimePicker { Format = DateTimePickerFormat.Short };

        internal FrmADMKopiujSkladniki(Uprawnienia pUpr, CntrlCZSkladniki pCntrl)
        {
            upr = pUpr;
            Text = "Kopiowanie składników z wybranej daty";
            ClientSize = new Size(400, 150);
            string[] etykiety = { "Składnik", "Z daty wymiaru", "Na datę wymiaru" };
            Control[] pola = { tbxSkladnik, dtpSkad, dtpDokad };
            for (int i = 0; i < pola.Length; i++)
            {
                Label l = new Label();
                l.Text = etykiety[i];
                l.SetBounds(8, 12 + i * 32, 110, 20);
                pola[i].SetBounds(120, 10 + i * 32, 270, 22);
                Controls.Add(l);
                Controls.Add(pola[i]);
            }
            Button kopiuj = new Button { Text = "Kopiuj" };
            kopiuj.SetBounds(230, 114, 75, 26);
            kopiuj.Click += (s, e) => Kopiuj();
            Button zamknij = new Button { Text = "Zamknij" };
            zamknij.SetBounds(315, 114, 75, 26);
            zamknij.Click += (s, e) => Close();
            Controls.AddRange(new Control[] { kopiuj, zamknij });
        }

        internal void Kopiuj()
        {
            if (tbxSkladnik.Text.Trim() == "")
            {
                OknaDialogowe.AsteriskSzablon("Podaj kod składnika", "Uwaga!");
                return;
            }
            new CntrlUstalenieWymiaruCzynszu(upr).CZWymiary_Kopiuj(tbxSkladnik.Text.Trim(), dtpSkad.Value.Date, dtpDokad.Value.Date);
            Close();
        }
    }
}
