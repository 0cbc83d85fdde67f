/*
 * Print dialog for the WZ document held in CntrlGazety.faGOperac. The constructor copies that
 * document into a new CntrlGazetyWord and prefills the copy count and printer choice from that
 * controller's defaults. It fills the template list with the symbols SyvaTia.Wzorce returns for
 * the word controller's kategoria and typ. Ekran and Drukuj both go through Drukuj, which pushes
 * the current choices back into the word controller before DrukujDokument.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;

namespace Faktura.FendaRo
{
    /// <summary>
    /// Wydruk dokumentu WZ gazet (cntrl.faGOperac) według wzorca kategorii FAKTURA, typu GAZETY:
    /// wybór wzorca, liczby egzemplarzy i drukarki, podgląd na ekranie albo druk bezpośredni
    /// (CntrlGazetyWord.DrukujDokument).
    /// </summary>
    public class FrmKartotekaGazetDrukujWZ : Form
    {
        private Uprawnienia upr;
        private CntrlGazety cntrl;
        private CntrlGazetyWord cntrlWord;
        private DataSet dsWzorce = new DataSet();
        private ComboBox cbWzorzec;
        private NumericUpDown nudEgzemplarze;
        private CheckBox cbxWyborDrukarki;

        public FrmKartotekaGazetDrukujWZ(Uprawnienia pUpr, CntrlGazety pCntrl)
        {
            upr = pUpr;
            cntrl = pCntrl;
            cntrlWord = new CntrlGazetyWord(upr);
            // The document must already be set on cntrl, because the title reads symbDok and
            // nrDokum from it.
            cntrlWord.faGOperac = cntrl.faGOperac;
            Text = "Wydruk WZ " + cntrl.faGOperac.symbDok + " " + cntrl.faGOperac.nrDokum.ToString();
            ClientSize = new Size(420, 150);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            Controls.Add(new Label { Location = new Point(12, 15), Size = new Size(90, 20), Text = "Wzorzec:" });
            cbWzorzec = new ComboBox { Location = new Point(104, 12), Size = new Size(300, 21), DropDownStyle = ComboBoxStyle.DropDownList };
            Controls.Add(new Label { Location = new Point(12, 43), Size = new Size(90, 20), Text = "Egzemplarzy:" });
            // Minimum and Maximum are assigned before Value in the initializer. A default
            // ileEgzemplarzy outside 1 to 99 makes Value throw ArgumentOutOfRangeException.
            nudEgzemplarze = new NumericUpDown { Location = new Point(104, 40), Size = new Size(60, 20), Minimum = 1, Maximum = 99, Value = cntrlWord.ileEgzemplarzy };
            cbxWyborDrukarki = new CheckBox { Location = new Point(184, 40), Size = new Size(200, 20), Text = "Wybór drukarki", Checked = cntrlWord.wyborDrukarki };
            Button btnEkran = new Button { Location = new Point(140, 110), Size = new Size(84, 27), Text = "Ekran" };
            Button btnDrukuj = new Button { Location = new Point(228, 110), Size = new Size(84, 27), Text = "Drukuj" };
            Button btnZamknij = new Button { Location = new Point(316, 110), Size = new Size(88, 27), Text = "Zamknij", DialogResult = DialogResult.Cancel };
            btnEkran.Click += delegate { Drukuj(true); };
            btnDrukuj.Click += delegate { Drukuj(false); };
            // Zamknij is also the CancelButton, so Esc closes the dialog as well.
            btnZamknij.Click += delegate { Close(); };
            Controls.AddRange(new Control[] { cbWzorzec, nudEgzemplarze, cbxWyborDrukarki, btnEkran, btnDrukuj, btnZamknij });
            CancelButton = btnZamknij;

            SyvaTia.Wzorce.DajWszystkoKategoriaTyp(dsWzorce, cntrlWord.kategoria, cntrlWord.typ);
            // With no table or no rows, the list stays empty and nothing is selected.
            if (dsWzorce.Tables.Count > 0)
            {
                foreach (DataRow r in dsWzorce.Tables[0].Rows)
                    cbWzorzec.Items.Add(r["symbol"].ToString());
                if (cbWzorzec.Items.Count > 0)
                    cbWzorzec.SelectedIndex = 0;
            }
        }

        private void Drukuj(bool pEkran)
        {
            // With no selection, an empty template name is sent.
            cntrlWord.wzorzec = cbWzorzec.SelectedItem == null ? "" : cbWzorzec.SelectedItem.ToString();
            cntrlWord.ileEgzemplarzy = (int)nudEgzemplarze.Value;
            cntrlWord.wyborDrukarki = cbxWyborDrukarki.Checked;
            // True previews on screen and false prints; the form is passed along with it.
            cntrlWord.DrukujDokument(pEkran, this);
        }
    }
}
