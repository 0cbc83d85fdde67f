/*
 * Add and edit dialog for one item of a special dictionary whose kind comes from cntrl.typ, both
 * for the title and for the saved item, so cntrl.typ must be set before the form is created. Dodaj
 * or Modyfikuj shows it modally and returns czSlowniki: null after a cancelled add, and the passed
 * item after an edit, whether saved or not. Zapisz checks the required fields and duplicate codes,
 * then writes through Dopisz or Modyfikuj.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra.Standardy;

namespace Infra.Czynsze
{
    /// <summary>
    /// Pozycja słownika specjalnego (CZSlowniki): rodzaj (cntrl.typ), kod, nazwa i dwie liczby.
    /// Kod i nazwa są wymagane; kod nie może się powtórzyć w rodzaju. Okno napisane z wywołań
    /// CntrlCZSlowniki.Dodaj/Modyfikuj: ten plik nie był w pierwszym commicie.
    /// </summary>
    public class FrmCZSlownikiDM : Form
    {
        private CntrlCZSlowniki cntrl;
        private CZSlowniki czSlowniki;
        private bool modyfikacja;
        internal TextBox tbxKod = new TextBox();
        internal TextBox tbxNazwa = new TextBox();
        internal NumericUpDown nbxLiczba1 = new NumericUpDown();
        internal NumericUpDown nbxLiczba2 = new NumericUpDown();
        internal Button btnZapisz = new Button();

        internal FrmCZSlownikiDM(Uprawnienia pUpr, CntrlCZSlowniki pCntrl)
        {
            cntrl = pCntrl;
            Text = "Słownik: " + cntrl.typ;
            ClientSize = new Size(400, 190);
            string[] etykiety = { "Kod", "Nazwa", "Liczba 1", "Liczba 2" };
            Control[] pola = { tbxKod, tbxNazwa, nbxLiczba1, nbxLiczba2 };
            // Rows are 32 pixels apart, at 12, 44, 76 and 108, leaving room for the buttons at
            // 154.
            for (int i = 0; i < pola.Length; i++)
            {
                Label l = new Label();
                l.Text = etykiety[i];
                l.SetBounds(8, 12 + i * 32, 80, 20);
                pola[i].SetBounds(90, 10 + i * 32, 300, 22);
                Controls.Add(l);
                Controls.Add(pola[i]);
            }
            // Both numbers take two decimals and range from 0 to 999999999, since the minimum
            // stays at its default of 0; stored values must lie in that range to be loaded into
            // the pickers.
            nbxLiczba1.DecimalPlaces = nbxLiczba2.DecimalPlaces = 2;
            nbxLiczba1.Maximum = nbxLiczba2.Maximum = 999999999;
            btnZapisz.Text = "Zapisz";
            btnZapisz.SetBounds(230, 154, 75, 26);
            btnZapisz.Click += (s, e) => Zapisz();
            Button anuluj = new Button();
            anuluj.Text = "Anuluj";
            anuluj.SetBounds(315, 154, 75, 26);
            anuluj.Click += (s, e) => { czSlowniki = modyfikacja ? czSlowniki : null; Close(); };
            Controls.AddRange(new Control[] { btnZapisz, anuluj });
        }

        internal CZSlowniki Dodaj(IWin32Window oknoRodzica)
        {
            Text += " - Dopisywanie";
            ShowDialog(oknoRodzica);
            return czSlowniki;
        }

        internal CZSlowniki Modyfikuj(CZSlowniki pEnt, IWin32Window oknoRodzica)
        {
            czSlowniki = pEnt;
            modyfikacja = true;
            Text += " - Modyfikacja";
            tbxKod.Text = pEnt.kod;
            // The code is locked while editing, so the item keeps its key and the duplicate check
            // in Zapisz applies only to new items.
            tbxKod.Enabled = false;
            tbxNazwa.Text = pEnt.nazwa;
            // A null number is shown as 0 and then saved as 0.
            nbxLiczba1.Value = pEnt.liczba1 ?? 0;
            nbxLiczba2.Value = pEnt.liczba2 ?? 0;
            ShowDialog(oknoRodzica);
            return czSlowniki;
        }

        internal void Zapisz()
        {
            // Both fields are tested after trimming, so spaces alone count as empty.
            if (tbxKod.Text.Trim() == "" || tbxNazwa.Text.Trim() == "")
            {
                OknaDialogowe.AsteriskSzablon("Kod i nazwa muszą być wypełnione", "Uwaga!");
                return;
            }
            if (!modyfikacja && CZSlowniki.CzyIstnieje(cntrl.typ, tbxKod.Text.Trim()))
            {
                OknaDialogowe.AsteriskSzablon("Taki kod już jest w słowniku", "Uwaga!");
                return;
            }
            CZSlowniki c = modyfikacja ? czSlowniki : new CZSlowniki();
            // Even an edited item is given the current cntrl.typ as its kind.
            c.typ = cntrl.typ;
            c.kod = tbxKod.Text.Trim();
            c.nazwa = tbxNazwa.Text.Trim();
            c.liczba1 = nbxLiczba1.Value;
            c.liczba2 = nbxLiczba2.Value;
            if (modyfikacja)
                c.Modyfikuj();
            else
                c.Dopisz();
            czSlowniki = c;
            Close();
        }
    }
}
