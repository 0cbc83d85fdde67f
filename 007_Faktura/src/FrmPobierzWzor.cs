/*
 * Picks an existing invoice as a template and the register for the new invoice. The two combo
 * boxes are filled from two separate register lists returned by GetDataRejFakt, one called with
 * true and the other with false. The grid lists headers for the template register and the year and
 * month of sale, and DajFaktury reloads it whenever one of these three changes. On Utwórz, the
 * selected row's key is used to load the full header into fN, and the caller then reads fN,
 * rejestrNowejFaktury and utworzonaFaktura.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;

namespace Faktura
{
    /// <summary>
    /// Wybór faktury-wzorca (rejestr, rok i miesiąc sprzedaży, numer) i rejestru nowej faktury.
    /// Po OK: fN - nagłówek wzorca, rejestrNowejFaktury - rejestr nowej, utworzonaFaktura = true.
    /// </summary>
    public class FrmPobierzWzor : Form
    {
        /// <summary>
        /// True only when the template header was found; the dialog can close with OK while this
        /// stays false.
        /// </summary>
        public bool utworzonaFaktura = false;
        public FAFaktNag fN;
        public string rejestrNowejFaktury = "";

        private Uprawnienia upr;
        private CntrlWystawianieFaktur cntrl;
        /// <summary>
        /// Separate data sets, so the template list and the new-invoice list each come from their
        /// own GetDataRejFakt call.
        /// </summary>
        private DSRejFakt dsRejFakt = new DSRejFakt();
        private DSRejFakt dsRejFaktNowa = new DSRejFakt();
        private DSFaktNagPoz ds = new DSFaktNagPoz();
        private ComboBox cbbRejestr;
        private NumericUpDown nudRok;
        private NumericUpDown nudMiesiac;
        private DataGridView dgFaktury;
        private ComboBox cbbRejestrNowej;

        public FrmPobierzWzor(Uprawnienia pUpr, CntrlWystawianieFaktur pCntrl)
        {
            upr = pUpr;
            cntrl = pCntrl;
            Text = "Wystawianie faktury na podstawie wzorca";
            ClientSize = new Size(640, 400);
            StartPosition = FormStartPosition.CenterScreen;
            MinimizeBox = false;
            Controls.Add(new Label { Location = new Point(12, 15), Size = new Size(110, 20), Text = "Rejestr wzorca:" });
            cbbRejestr = new ComboBox { Location = new Point(124, 12), Size = new Size(160, 21), DropDownStyle = ComboBoxStyle.DropDownList };
            Controls.Add(new Label { Location = new Point(294, 15), Size = new Size(40, 20), Text = "Rok:" });
            nudRok = new NumericUpDown { Location = new Point(334, 12), Size = new Size(70, 20), Minimum = 1990, Maximum = 2100, Value = DateTime.Today.Year };
            Controls.Add(new Label { Location = new Point(414, 15), Size = new Size(60, 20), Text = "Miesiąc:" });
            nudMiesiac = new NumericUpDown { Location = new Point(474, 12), Size = new Size(50, 20), Minimum = 1, Maximum = 12, Value = DateTime.Today.Month };
            dgFaktury = new DataGridView { Location = new Point(12, 44), Size = new Size(616, 270), Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right, ReadOnly = true, AllowUserToAddRows = false, AllowUserToDeleteRows = false, RowHeadersVisible = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect, MultiSelect = false };
            Controls.Add(new Label { Location = new Point(12, 327), Size = new Size(140, 20), Text = "Rejestr nowej faktury:", Anchor = AnchorStyles.Bottom | AnchorStyles.Left });
            cbbRejestrNowej = new ComboBox { Location = new Point(154, 324), Size = new Size(160, 21), DropDownStyle = ComboBoxStyle.DropDownList, Anchor = AnchorStyles.Bottom | AnchorStyles.Left };
            Button btnOK = new Button { Location = new Point(456, 362), Size = new Size(84, 27), Text = "Utwórz", Anchor = AnchorStyles.Bottom | AnchorStyles.Right };
            Button btnAnuluj = new Button { Location = new Point(544, 362), Size = new Size(84, 27), Text = "Anuluj", DialogResult = DialogResult.Cancel, Anchor = AnchorStyles.Bottom | AnchorStyles.Right };
            btnOK.Click += btnOK_Click;
            Controls.AddRange(new Control[] { cbbRejestr, nudRok, nudMiesiac, dgFaktury, cbbRejestrNowej, btnOK, btnAnuluj });
            CancelButton = btnAnuluj;

            cntrl.GetDataRejFakt(dsRejFakt, true);
            cntrl.GetDataRejFakt(dsRejFaktNowa, false);
            // Display and value members are set before the data source, so SelectedValue returns
            // the register code that DajFaktury passes on.
            cbbRejestr.DisplayMember = cbbRejestr.ValueMember = "RejestrFaktur";
            cbbRejestr.DataSource = dsRejFakt.FARejFakt;
            cbbRejestrNowej.DisplayMember = cbbRejestrNowej.ValueMember = "RejestrFaktur";
            cbbRejestrNowej.DataSource = dsRejFaktNowa.FARejFakt;
            // The handlers are attached after binding, and the first list is loaded by the
            // explicit call below.
            cbbRejestr.SelectedIndexChanged += delegate { DajFaktury(); };
            nudRok.ValueChanged += delegate { DajFaktury(); };
            nudMiesiac.ValueChanged += delegate { DajFaktury(); };
            DajFaktury();
        }

        private void DajFaktury()
        {
            // Nothing is loaded while no template register is selected, for example when the
            // register list is empty.
            if (cbbRejestr.SelectedValue == null)
                return;
            // The controller refills FAFaktNagHelp for the register, year and month, and rebinding
            // the grid shows the new rows.
            cntrl.DajFaNagHelp(cbbRejestr.SelectedValue.ToString(), (int)nudRok.Value, (int)nudMiesiac.Value, ds);
            dgFaktury.DataSource = ds.FAFaktNagHelp;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Both a selected template row and a register for the new invoice are required;
            // otherwise a warning is shown and the dialog stays open.
            if (dgFaktury.CurrentRow == null || cbbRejestrNowej.SelectedValue == null)
            {
                MessageBox.Show(this, "Wskaż fakturę-wzorzec i rejestr nowej faktury", "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            DataRow r = ((DataRowView)dgFaktury.CurrentRow.DataBoundItem).Row;
            // The key is read from the row as text and parsed; for NrFaktury 12 and
            // MiesiacSprzedazy 3 this calls DajObiekt(register, 12, year, 3).
            fN = FAFaktNag.DajObiekt(r["RejestrFaktur"].ToString(), int.Parse(r["NrFaktury"].ToString()), int.Parse(r["RokSprzedazy"].ToString()), int.Parse(r["MiesiacSprzedazy"].ToString()));
            rejestrNowejFaktury = cbbRejestrNowej.SelectedValue.ToString();
            utworzonaFaktura = fN != null;
            // OK is set even when fN is null, so the caller must check utworzonaFaktura.
            DialogResult = DialogResult.OK;
        }
    }
}
