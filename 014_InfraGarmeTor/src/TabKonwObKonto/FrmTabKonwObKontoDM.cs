/*
 * Dialog for one conversion table, used both to add a new one (Dopisz) and to change an existing
 * one (Modyfikuj). The constructor fills the lists from the dictionary headers and the periods and
 * lays out seven labelled fields. Changing the dictionary or the kind proposes a symbol, but only
 * for a new table. OK checks the input, builds a complete XTabKonwWyk and saves it through the
 * controller. The saved entity is returned in ret, which stays null when the user cancels, the
 * save fails, or the table already exists.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra.Standardy;

namespace Infra.GarmeTor.TabKonwObKonto
{
    /// <summary>
    /// Dopisanie i modyfikacja tablicy konwersji (XTabKonwWyk) bieżącego okresu: słownik obiektów,
    /// rodzaj konwersji (A, B - na analitykę słownika SySlowAnal; K, L - na konta), okres docelowy,
    /// symbol, nazwa i opis. Zapis przez CntrlTabKonwObKonto (DopiszWykInt, ModyfikujWykInt).
    /// </summary>
    public class FrmTabKonwObKontoDM : Form
    {
        private readonly CntrlTabKonwObKonto cntrl;
        private readonly Uprawnienia upr;
        private readonly ComboBox cmbSlow = new ComboBox();
        private readonly ComboBox cmbAlg = new ComboBox();
        private readonly ComboBox cmbSlowAnal = new ComboBox();
        private readonly ComboBox cmbOkres = new ComboBox();
        private readonly TextBox txtSymbol = new TextBox();
        private readonly TextBox txtNazwa = new TextBox();
        private readonly TextBox txtOpis = new TextBox();
        private readonly Button btnOK = new Button();
        private readonly Button btnAnuluj = new Button();
        /// <summary>
        /// Null while adding. This single field switches symbol proposal, the duplicate check, the
        /// audit fields and the error message between the two modes.
        /// </summary>
        private XTabKonwWyk modyfikowany;
        /// <summary>
        /// The saved entity is set only after a successful save, so Dopisz and Modyfikuj return
        /// null otherwise.
        /// </summary>
        private XTabKonwWyk ret;

        public FrmTabKonwObKontoDM(CntrlTabKonwObKonto cntrl, Uprawnienia upr)
        {
            this.cntrl = cntrl;
            this.upr = upr;
            Text = "Tablica konwersji obiekty - konto";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(470, 270);

            DataSet dsSlow = new DataSet();
            // Both dictionary lists hold the same symbols.
            DictionaryHeader.DajWszystkoSingleTable(dsSlow);
            cmbSlow.DropDownStyle = cmbSlowAnal.DropDownStyle = cmbAlg.DropDownStyle = cmbOkres.DropDownStyle = ComboBoxStyle.DropDownList;
            // The empty first entry in the analytic-dictionary list means no analytic dictionary.
            // OK saves it as null.
            cmbSlowAnal.Items.Add("");
            foreach (DataRow r in dsSlow.Tables[0].Rows)
            {
                cmbSlow.Items.Add(r["SySlow"].ToString());
                cmbSlowAnal.Items.Add(r["SySlow"].ToString());
            }
            cmbAlg.Items.AddRange(new object[] { "A - analityka słownika", "B - analityka słownika", "K - konta", "L - konta innego okresu" });
            DataSet dsOkresy = XOkresy.DajWszystko(new DataSet());
            foreach (DataRow r in dsOkresy.Tables[0].Rows)
                cmbOkres.Items.Add(Convert.ToInt32(r["OkresO"]));
            txtSymbol.MaxLength = 10;
            txtNazwa.MaxLength = 60;
            txtOpis.MaxLength = 255;

            // Pole puts each label at x 12 and each control at x 130, 320 wide, and moves y down
            // by 28. After seven fields y is 208, and the buttons sit at 214.
            int y = 12;
            Pole("Słownik obiektów:", cmbSlow, ref y);
            Pole("Rodzaj konwersji:", cmbAlg, ref y);
            Pole("Słownik analityki:", cmbSlowAnal, ref y);
            Pole("Okres docelowy:", cmbOkres, ref y);
            Pole("Symbol:", txtSymbol, ref y);
            Pole("Nazwa:", txtNazwa, ref y);
            Pole("Opis:", txtOpis, ref y);
            cmbSlow.SelectedIndexChanged += delegate { ProponujSymbol(); };
            // The analytic dictionary can be chosen only for kinds A and B.
            cmbAlg.SelectedIndexChanged += delegate { cmbSlowAnal.Enabled = Alg() == 'A' || Alg() == 'B'; ProponujSymbol(); };

            btnOK.Text = "OK";
            btnOK.Location = new Point(300, y + 6);
            btnOK.Click += btnOK_Click;
            btnAnuluj.Text = "Anuluj";
            btnAnuluj.Location = new Point(383, y + 6);
            // Cancel closes through DialogResult without setting ret.
            btnAnuluj.DialogResult = DialogResult.Cancel;
            Controls.Add(btnOK);
            Controls.Add(btnAnuluj);
            AcceptButton = btnOK;
            CancelButton = btnAnuluj;
        }

        private void Pole(string etykieta, Control c, ref int y)
        {
            Controls.Add(new Label { Text = etykieta, Location = new Point(12, y + 3), AutoSize = true });
            c.Location = new Point(130, y);
            c.Width = 320;
            Controls.Add(c);
            y += 28;
        }

        private char? Alg()
        {
            // The kind is the first character of the list text. For example, "K - konta" gives
            // 'K'.
            return cmbAlg.SelectedItem == null ? (char?)null : cmbAlg.SelectedItem.ToString()[0];
        }

        /// <summary>Nowa tablica: symbol ze słownika, rodzaju i kolejnego numeru (np. K01K1).</summary>
        private void ProponujSymbol()
        {
            // A symbol is proposed only while adding, and only once both the dictionary and the
            // kind are chosen. Each change overwrites what the user typed.
            if (modyfikowany != null || cmbSlow.SelectedItem == null || Alg() == null)
                return;
            string sySlow = cmbSlow.SelectedItem.ToString();
            txtSymbol.Text = sySlow + Alg() + XTabKonwWyk.DajNumerKolejny(sySlow, Alg().Value);
        }

        internal XTabKonwWyk Dopisz(IWin32Window oknoRodzica)
        {
            // A new table starts with the company's current period as the target period.
            cmbOkres.SelectedItem = CntrlXOkresy.okresFirmy.okresO;
            ShowDialog(oknoRodzica);
            return ret;
        }

        internal XTabKonwWyk Modyfikuj(XTabKonwWyk ent, IWin32Window oknoRodzica)
        {
            modyfikowany = ent;
            cmbSlow.SelectedItem = ent.sySlow;
            // The kind is selected by matching its letter against the first character of each
            // entry. If algKonw is null, the kind is left unselected.
            foreach (object o in cmbAlg.Items)
                if (ent.algKonw != null && o.ToString()[0] == ent.algKonw.Value)
                    cmbAlg.SelectedItem = o;
            // A null analytic dictionary selects the empty entry. A null target period falls back
            // to the current one.
            cmbSlowAnal.SelectedItem = ent.sySlowAnal ?? "";
            cmbOkres.SelectedItem = ent.okresODocelowy ?? CntrlXOkresy.okresFirmy.okresO;
            txtSymbol.Text = ent.syTabKonw;
            txtNazwa.Text = ent.nzTabKonw;
            txtOpis.Text = ent.opis255;
            // Symbol, słownik i rodzaj wyznaczają już zapisane symbole tablicy.
            txtSymbol.ReadOnly = true;
            // The dictionary and kind lists are locked together with the symbol, so the proposal
            // handlers cannot change the symbol while editing.
            cmbSlow.Enabled = cmbAlg.Enabled = false;
            ShowDialog(oknoRodzica);
            return ret;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Validation keeps the dialog open with a warning. Nothing is saved and ret stays
            // null.
            if (cmbSlow.SelectedItem == null || Alg() == null || txtSymbol.Text.Trim() == "")
            {
                OknaDialogowe.AsteriskSzablon("Wybierz słownik, rodzaj konwersji i podaj symbol.", "Uwaga!", this);
                return;
            }
            string sySlowAnal = Convert.ToString(cmbSlowAnal.SelectedItem);
            // Kinds A and B need an analytic dictionary. For K and L, an empty choice is allowed.
            if ((Alg() == 'A' || Alg() == 'B') && sySlowAnal == "")
            {
                OknaDialogowe.AsteriskSzablon("Konwersja na analitykę wymaga słownika analityki.", "Uwaga!", this);
                return;
            }
            // The period is always the company's current one. On modification the creator and
            // creation time are copied from the original, while the modifier and the modification
            // time are always the current login and now.
            XTabKonwWyk ent = new XTabKonwWyk(CntrlXOkresy.okresFirmy.okresO, txtSymbol.Text.Trim(), cmbSlow.SelectedItem.ToString(), txtNazwa.Text.Trim(),
                Alg(), cmbOkres.SelectedItem == null ? (int?)null : (int)cmbOkres.SelectedItem, sySlowAnal == "" ? null : sySlowAnal, txtOpis.Text.Trim(),
                modyfikowany == null ? upr.Login : modyfikowany.operZaloz, modyfikowany == null ? DateTime.Now : modyfikowany.dataCzasZaloz, upr.Login, DateTime.Now);
            try
            {
                if (modyfikowany == null)
                {
                    // The duplicate check runs only when adding, by period and symbol. The symbol
                    // cannot change during a modification.
                    if (XTabKonwWyk.CzyIstnieje(ent.okresO, ent.syTabKonw))
                    {
                        OknaDialogowe.AsteriskSzablon("Tablica konwersji " + ent.syTabKonw + " już istnieje.", "Uwaga!", this);
                        return;
                    }
                    cntrl.DopiszWykInt(ent);
                }
                else
                    cntrl.ModyfikujWykInt(ent);
                // The result is set only after the controller call returns without an exception.
                ret = ent;
                Close();
            }
            catch (Exception ex)
            {
                // On failure the dialog stays open, and the message depends on whether it was
                // adding or modifying.
                if (modyfikowany == null)
                    OknaDialogowe.DodawanieNiePowiodloSie(this, ex);
                else
                    OknaDialogowe.ModyfikacjaNiePowiodlaSie(this, ex);
            }
        }
    }
}
