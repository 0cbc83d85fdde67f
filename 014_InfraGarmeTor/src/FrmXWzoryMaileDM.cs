using System;
using System.Data;
using System.Windows.Forms;
using Infra.Bazy;
using Infra.Formy;
using Infra.Standardy;
using Infra.Bezpieczenstwo;

namespace Infra.GarmeTor
{
    /// <summary>
    /// Zamiara Formularz wzoraca maila - dla danego modułu/funkcji
    /// </summary>
    public partial class FrmXWzoryMaileDM : Form
    {
        /// <summary>
        /// Controller that carries the template being edited; Dodaj and Modyfikuj return its
        /// xWzoryMaile after the dialog closes, so a cancelled add returns whatever it held before.
        /// </summary>
        private CntrlXWzoryMaile cntrl;
        private Bezpieczenstwo.Uprawnienia upr;
        /// <summary>
        /// Chooses between update and insert in btnOk_Click; only Modyfikuj sets it.
        /// </summary>
        private bool edycja;
        /// <summary>
        /// Lets FormClosing skip the discard prompt; both OK after a save and the return button set
        /// it.
        /// </summary>
        private bool zapisano;

        internal FrmXWzoryMaileDM(Bezpieczenstwo.Uprawnienia pUpr, CntrlXWzoryMaile pCntrl)
        {
            InitializeComponent();
            cntrl = pCntrl;
            upr = pUpr;
            // Warsztat dla formularza
            ifeExtender.ExtendForm();
        }
        /// <summary>
        /// Dodawanie wzorca
        /// </summary>
        internal XWzoryMaile Dodaj(IWin32Window oknoRodzica)
        {
            Text = Text + " - Dopisywanie";
            txtTemat.Select();
            // Modal: the return value is read only after the user has closed the form.
            ShowDialog(oknoRodzica);
            return cntrl.xWzoryMaile;
        }
        /// <summary>
        /// Modyfikacja wzorca
        /// </summary>
        internal XWzoryMaile Modyfikuj(XWzoryMaile pEnt, IWin32Window oknoRodzica)
        {
            // Stored before showing so that btnOk_Click edits this same object and the caller gets
            // it back.
            cntrl.xWzoryMaile = pEnt;
            Text = Text + " - Modyfikacja";
            edycja = true;
            txtTemat.Text = pEnt.temat;
            txtKomentarz.Text = pEnt.tresc;
            ShowDialog(oknoRodzica);
            return cntrl.xWzoryMaile;
        }
        /// <summary>
        /// Inicjalizacja formularza
        /// </summary>
        private void FrmXWzoryMaileDM_Shown(object sender, EventArgs e)
        {
            // Visibility is decided on Shown, not in the constructor, because the designer hides
            // the button.
            btnHTML.Visible = cntrl.pokazHTML;
        }
        /// <summary>
        /// Zatwierdza zmiany, a wykonanie zależy od trybu [edycja/dodawanie]
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            if (!InfraFormExtender.Validate(this))
            {
                return;
            }
            // Sprawdzenie obowiązkowego parametru dla etykiet
            if (txtKomentarz.Text.ToUpper().IndexOf("|TABELA|") < 0)
            {
                MessageBox.Show("W treści mail-a brak elementu '|TABELA|'" + Environment.NewLine + "Wysyłanie przypomnień o zapłacie byłoby niemożliwe!",
                    "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // In add mode a fresh object is filled; in edit mode the existing one is changed in
            // place, and a failed save puts its previous text back.
            XWzoryMaile xWzoryMaile = new XWzoryMaile();
            if (edycja)
            {
                xWzoryMaile = cntrl.xWzoryMaile;
            }
            // Zapis
            var staryTemat = xWzoryMaile.temat;
            var staraTresc = xWzoryMaile.tresc;
            try
            {
                xWzoryMaile.temat = txtTemat.Text;
                xWzoryMaile.tresc = txtKomentarz.Text;
                if (edycja)
                {
                    cntrl.Modyfikuj(xWzoryMaile);
                }
                else
                {
                    cntrl.Dopisz(xWzoryMaile);
                }
            }
            catch (Exception w)
            {
                xWzoryMaile.temat = staryTemat;
                xWzoryMaile.tresc = staraTresc;
                Standardy.OknaDialogowe.ModyfikacjaNiePowiodlaSie(this, w);
                return;
            }
            zapisano = true;
            Close();
        }
        private void btnHTML_Click(object sender, EventArgs e)
        {
            EdytujHTML();
        }
        /// <summary>
        /// Edycja treści maila w formularzu HTML
        /// </summary>
        private void EdytujHTML()
        {
            try
            {
                // The HTML editor gets a copy of the body and writes back whatever it returns
                // after closing.
                using (FrmEdytujHTML e1 = new FrmEdytujHTML(txtTemat.Text))
                {
                    e1.textHTML = txtKomentarz.Text;
                    e1.ShowDialog();
                    txtKomentarz.Text = e1.textHTML;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Nie dokonuje żadnego trwałego zapisu w bazie danych
        /// </summary>
        private void btnAnuluj_Click(object sender, EventArgs e)
        {
            // Marked as saved only to suppress the discard question; nothing is written.
            zapisano = true;
            Close();
        }
        /// <summary>
        /// Próba zamknięcia ekranu - weryfikacja czy zapisywać zmiany
        /// </summary>
        private void FrmXWzoryMaileDM_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!zapisano)
            {
                // Any other close, such as the window's close box or Esc, asks first; answering No
                // keeps the form open.
                if (MessageBox.Show("Rezygnujesz z wprowadzonych zmian?", "Zdecyduj", MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question) != DialogResult.Yes)
                {
                    e.Cancel = true;
                }
            }
        }
    }
}
