/*
 * Add and edit dialog for an ownership form, with code and name fields. Dodaj and Modyfikuj show
 * it modally and return the field czFormyWlasnosci. Zapisz validates the input, writes the trimmed
 * text into a new object or the passed one, saves it and sets the field. Anuluj clears the field
 * in add mode, so adding returns null unless a save succeeded, while editing returns the passed
 * object either way.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra.Standardy;

namespace Infra.Czynsze
{
    /// <summary>
    /// Forma własności: kod i nazwa, oba wymagane; kod nie może się powtórzyć. Okno napisane z wywołań
    /// CntrlCZFormyWlasnosci.Dodaj/Modyfikuj: ten plik nie był w pierwszym commicie.
    /// </summary>
    public class FrmCZFormyWlasnosciDM : Form
    {
        private CZFormyWlasnosci czFormyWlasnosci;
        private bool modyfikacja;
        internal TextBox tbxKod = new TextBox();
        internal TextBox tbxNazwa = new TextBox();

        internal FrmCZFormyWlasnosciDM(Uprawnienia pUpr, CntrlCZFormyWlasnosci pCntrl)
        {
            Text = "Forma własności";
            ClientSize = new Size(400, 120);
            string[] etykiety = { "Kod", "Nazwa" };
            Control[] pola = { tbxKod, tbxNazwa };
            // Rows are 32 px apart: the code label sits at y 12 and its box at y 10, the name
            // label at y 44 and its box at y 42.
            for (int i = 0; i < pola.Length; i++)
            {
                Label l = new Label();
                l.Text = etykiety[i];
                l.SetBounds(8, 12 + i * 32, 80, 20);
                pola[i].SetBounds(90, 10 + i * 32, 300, 22);
                Controls.Add(l);
                Controls.Add(pola[i]);
            }
            Button zapisz = new Button();
            zapisz.Text = "Zapisz";
            zapisz.SetBounds(230, 84, 75, 26);
            zapisz.Click += (s, e) => Zapisz();
            Button anuluj = new Button();
            anuluj.Text = "Anuluj";
            anuluj.SetBounds(315, 84, 75, 26);
            anuluj.Click += (s, e) => { if (!modyfikacja) czFormyWlasnosci = null; Close(); };
            Controls.AddRange(new Control[] { zapisz, anuluj });
        }

        internal CZFormyWlasnosci Dodaj(IWin32Window oknoRodzica)
        {
            Text += " - Dopisywanie";
            ShowDialog(oknoRodzica);
            return czFormyWlasnosci;
        }

        internal CZFormyWlasnosci Modyfikuj(CZFormyWlasnosci pEnt, IWin32Window oknoRodzica)
        {
            czFormyWlasnosci = pEnt;
            modyfikacja = true;
            Text += " - Modyfikacja";
            tbxKod.Text = pEnt.kodFormyWlasnosci;
            // The code is the key and cannot be changed in edit mode, which is why Zapisz checks
            // for duplicates only when adding.
            tbxKod.Enabled = false;
            tbxNazwa.Text = pEnt.nazwaFormyWlasnosci;
            ShowDialog(oknoRodzica);
            return czFormyWlasnosci;
        }

        internal void Zapisz()
        {
            // Blank or whitespace-only fields show a warning and keep the dialog open.
            if (tbxKod.Text.Trim() == "" || tbxNazwa.Text.Trim() == "")
            {
                OknaDialogowe.AsteriskSzablon("Kod i nazwa muszą być wypełnione", "Uwaga!");
                return;
            }
            if (!modyfikacja && CZFormyWlasnosci.CzyIstnieje(tbxKod.Text.Trim()))
            {
                OknaDialogowe.AsteriskSzablon("Taki kod już jest w słowniku", "Uwaga!");
                return;
            }
            // In edit mode, the caller's own object receives the new values before its Modyfikuj
            // call.
            CZFormyWlasnosci f = modyfikacja ? czFormyWlasnosci : new CZFormyWlasnosci();
            f.kodFormyWlasnosci = tbxKod.Text.Trim();
            f.nazwaFormyWlasnosci = tbxNazwa.Text.Trim();
            if (modyfikacja)
                f.Modyfikuj();
            else
                f.Dopisz();
            // Reached only after the save call returns, so closing the dialog any other way in add
            // mode leaves the result null.
            czFormyWlasnosci = f;
            Close();
        }
    }
}
