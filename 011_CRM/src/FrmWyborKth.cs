/*
 * Shows the customers with amounts due in a grid bound directly to the caller's SumyNaKth table,
 * so selections made in the grid change that table in place. The buttons report the decision
 * through cntrl.wyslij: OK commits the pending edit and sets it to true, and Cancel sets it to
 * false. Closing with the window's close box sets neither, so cntrl.wyslij keeps its previous
 * value.
 */
using System;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;

namespace CRM
{
    /// <summary>
    /// Wybór kontrahentów do wysyłki przypomnień o zapłacie (CntrlPrzypomnienieOZaplacie.WyborKontrhentow): kontrahenci
    /// z należnościami do zapłaty (SumyNaKth) z zaznaczeniem Wybrane; OK - wysyłka do zaznaczonych, Anuluj - rezygnacja
    /// (cntrl.wyslij).
    /// </summary>
    public class FrmWyborKth : Form
    {
        private readonly CntrlPrzypomnienieOZaplacie cntrl;
        private readonly DataGridView dgKth = new DataGridView();
        private readonly Button btnOk = new Button();
        private readonly Button btnAnuluj = new Button();

        internal FrmWyborKth(Uprawnienia pUpr, CntrlPrzypomnienieOZaplacie pCntrl, DSPrzypomnienia dsPrzypomnienia)
        {
            cntrl = pCntrl;
            Text = "Wybór kontrahentów do przypomnień o zapłacie";
            ClientSize = new System.Drawing.Size(720, 420);
            dgKth.Dock = DockStyle.Fill;
            dgKth.AllowUserToAddRows = false;
            dgKth.AllowUserToDeleteRows = false;
            dgKth.DataSource = dsPrzypomnienia.SumyNaKth;
            Panel przyciski = new Panel { Dock = DockStyle.Bottom, Height = 36 };
            btnOk.Text = "OK";
            btnOk.SetBounds(540, 6, 80, 24);
            btnAnuluj.Text = "Anuluj";
            btnAnuluj.SetBounds(628, 6, 80, 24);
            btnOk.Click += btnOk_Click;
            btnAnuluj.Click += btnAnuluj_Click;
            przyciski.Controls.Add(btnOk);
            przyciski.Controls.Add(btnAnuluj);
            Controls.Add(dgKth);
            Controls.Add(przyciski);
            AcceptButton = btnOk;
            CancelButton = btnAnuluj;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // Commits the cell being edited so that the last change reaches SumyNaKth before the
            // controller reads it.
            dgKth.EndEdit();
            cntrl.wyslij = true;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnAnuluj_Click(object sender, EventArgs e)
        {
            cntrl.wyslij = false;
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
