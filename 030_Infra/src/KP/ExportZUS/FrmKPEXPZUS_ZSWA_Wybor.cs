/*
 * Collects the ZSWA export conditions and hands them back through read-only properties that read
 * the controls directly, so the caller reads them after OtworzKPEXPZUS_ZSWA_Wybor returns OK. The
 * constructor fills the person list with a leading row (NrEwid 0) that stands for all persons. The
 * person rows follow, sorted by surname and then first name. Xkop maps that leading row to null.
 * OK closes the dialog only when a report number has been entered.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra.GarmeTor.XKP;

namespace Infra.KP.ExportZUS
{
    /// <summary>
    /// Warunki eksportu ZSWA (CntrlExpZus.KPEXPZUS_ZSWA_Wybor): rok i numer raportu, korekta, data wypełnienia
    /// i osoba (Xkop); bez wybranej osoby (null) raport obejmuje wszystkie osoby z pracą w warunkach szczególnych w roku.
    /// </summary>
    public partial class FrmKPEXPZUS_ZSWA_Wybor : Form
    {
        Uprawnienia upr;

        public int RokRaportu { get { return (int)numRok.Value; } }
        public string NrRaportu { get { return txtNrRaportu.Text.Trim(); } }
        public bool Korekta { get { return chkKorekta.Checked; } }
        public DateTime DataDok { get { return dtWypelnienia.Value.Date; } }
        public XKOP Xkop
        {
            get
            {
                // Index 0 is the leading all-persons row and -1 means no selection, so both return
                // null.
                if (cmbOsoba.SelectedIndex <= 0)
                    return null;
                // Loads the person again on every read, using the NrEwid of the bound row.
                return XKOP.DajObiekt("XKP", (int)((DataRowView)cmbOsoba.SelectedItem)["NrEwid"]);
            }
        }

        public FrmKPEXPZUS_ZSWA_Wybor(Uprawnienia upr)
        {
            InitializeComponent();
            this.upr = upr;
            numRok.Value = DateTime.Now.Year;
            dtWypelnienia.Value = DateTime.Now;

            // Lista osób: pierwsza pozycja (NrEwid 0) to wszystkie osoby.
            DataTable osoby = XKOP.DajWszystko(new DataSet(), "XKP").Tables["XKOP"];
            DataTable lista = new DataTable();
            lista.Columns.Add("NrEwid", typeof(int));
            lista.Columns.Add("Opis", typeof(string));
            lista.Rows.Add(0, "(wszystkie osoby)");
            // Each entry shows the surname, the first name and the NrEwid in parentheses, so
            // NrEwid 15 ends in " (15)".
            foreach (DataRow r in osoby.AsEnumerable().OrderBy(r => r["Nazwisko"].ToString()).ThenBy(r => r["Imie1"].ToString()))
                lista.Rows.Add(r["NrEwid"], r["Nazwisko"] + " " + r["Imie1"] + " (" + r["NrEwid"] + ")");
            cmbOsoba.DisplayMember = "Opis";
            cmbOsoba.ValueMember = "NrEwid";
            // DataSource is set after DisplayMember and ValueMember, and the all-persons row ends
            // up selected by default.
            cmbOsoba.DataSource = lista;
        }

        public DialogResult OtworzKPEXPZUS_ZSWA_Wybor(IWin32Window oknoRodzica)
        {
            return this.ShowDialog(oknoRodzica);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // NrRaportu is trimmed, so text made only of spaces counts as empty and the dialog
            // stays open.
            if (NrRaportu == "")
            {
                MessageBox.Show("Proszę podać numer raportu", "Brak danych", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtNrRaportu.Focus();
                return;
            }
            DialogResult = DialogResult.OK;
        }
    }
}
