/*
 * Add and edit dialog for one street of a town. Dodaj or Modyfikuj fills the fields and shows the
 * form modally. Zapisz validates and writes through CZSlUlic.Dopisz or Modyfikuj, and the method
 * then returns the field czSlUlic. In add mode that field stays null unless a save succeeds; in
 * edit mode it holds the passed entity from the start, so the caller gets it back even after
 * Anuluj.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra.Standardy;

namespace Infra.Czynsze
{
    /// <summary>
    /// Ulica miejscowości cntrl.kodMiasta (CZSlUlic): kod ulicy, nazwa (wymagana), kod pocztowy; kod nie
    /// może się powtórzyć w miejscowości. Okno napisane z wywołań CntrlCZSlUlic.Dodaj/Modyfikuj: ten
    /// plik nie był w pierwszym commicie.
    /// </summary>
    public class FrmCZSlUlicDM : Form
    {
        private CntrlCZSlUlic cntrl;
        private CZSlUlic czSlUlic;
        private bool modyfikacja;
        /// <summary>
        /// NumericUpDown keeps its default minimum of 0, so codes range from 0 to 32767, and an
        /// edited street's code must lie in that range to load.
        /// </summary>
        internal NumericUpDown nbxKodUlicy = new NumericUpDown { Maximum = 32767 };
        internal TextBox tbxUlica = new TextBox();
        internal TextBox tbxKodPocztowy = new TextBox();

        internal FrmCZSlUlicDM(Uprawnienia pUpr, CntrlCZSlUlic pCntrl)
        {
            cntrl = pCntrl;
            Text = "Ulica";
            ClientSize = new Size(400, 150);
            string[] etykiety = { "Kod ulicy", "Ulica", "Kod pocztowy" };
            Control[] pola = { nbxKodUlicy, tbxUlica, tbxKodPocztowy };
            // Each label and field pair sits 32 pixels below the previous one, at rows 12, 44 and
            // 76.
            for (int i = 0; i < pola.Length; i++)
            {
                Label l = new Label();
                l.Text = etykiety[i];
                l.SetBounds(8, 12 + i * 32, 90, 20);
                pola[i].SetBounds(100, 10 + i * 32, 290, 22);
                Controls.Add(l);
                Controls.Add(pola[i]);
            }
            Button zapisz = new Button { Text = "Zapisz" };
            zapisz.SetBounds(230, 114, 75, 26);
            zapisz.Click += (s, e) => Zapisz();
            Button anuluj = new Button { Text = "Anuluj" };
            anuluj.SetBounds(315, 114, 75, 26);
            // Anuluj clears the result only in add mode, so Dodaj then returns null; closing with
            // the window's close box leaves czSlUlic as it was, which in add mode is still null.
            anuluj.Click += (s, e) => { if (!modyfikacja) czSlUlic = null; Close(); };
            Controls.AddRange(new Control[] { zapisz, anuluj });
        }

        internal CZSlUlic Dodaj(IWin32Window oknoRodzica)
        {
            Text += " - Dopisywanie";
            ShowDialog(oknoRodzica);
            return czSlUlic;
        }

        internal CZSlUlic Modyfikuj(CZSlUlic pEnt, IWin32Window oknoRodzica)
        {
            czSlUlic = pEnt;
            modyfikacja = true;
            Text += " - Modyfikacja";
            // A missing code shows as 0. The code box is then disabled, which is why Zapisz checks
            // for duplicates only when adding.
            nbxKodUlicy.Value = pEnt.kodUlicy ?? 0;
            nbxKodUlicy.Enabled = false;
            tbxUlica.Text = pEnt.ulica;
            tbxKodPocztowy.Text = pEnt.kodPocztowy;
            ShowDialog(oknoRodzica);
            return czSlUlic;
        }

        internal void Zapisz()
        {
            // The name is tested after trimming, so whitespace alone counts as empty.
            if (tbxUlica.Text.Trim() == "")
            {
                OknaDialogowe.AsteriskSzablon("Nazwa ulicy musi być wypełniona", "Uwaga!");
                return;
            }
            if (!modyfikacja && CZSlUlic.CzyIstnieje(cntrl.kodMiasta, (int)nbxKodUlicy.Value))
            {
                OknaDialogowe.AsteriskSzablon("Taki kod ulicy już jest w tej miejscowości", "Uwaga!");
                return;
            }
            CZSlUlic u = modyfikacja ? czSlUlic : new CZSlUlic();
            // An edited street keeps its town; a new one takes cntrl.kodMiasta, the same town the
            // duplicate check used.
            u.kodMiasta = modyfikacja ? u.kodMiasta : cntrl.kodMiasta;
            u.kodUlicy = (int)nbxKodUlicy.Value;
            u.ulica = tbxUlica.Text.Trim();
            u.kodPocztowy = tbxKodPocztowy.Text.Trim();
            if (modyfikacja)
                u.Modyfikuj();
            else
                u.Dopisz();
            czSlUlic = u;
            Close();
        }
    }
}
