/*
 * Lists the errors and remarks saved for one payroll list, identified by register, month and
 * number, in a read-only grid. The constructor only builds the six columns. The data comes in the
 * Load handler, which asks CntrlListaPlac to fill ds and then binds its KPWyplatyRaport table.
 */
using System.Drawing;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra.Typy;

namespace Infra.KP.ListaPlac.Raport
{
    /// <summary>
    /// Raport z obliczeń listy płac (KPWyplatyRaport): błędy i uwagi zapisane dla listy, z osobą,
    /// której dotyczą.
    /// </summary>
    public class FrmKPWyplatyRaport : Form
    {
        /// <summary>
        /// Kept in fields because the Load handler runs after the constructor and needs them to
        /// fetch the data.
        /// </summary>
        private readonly CntrlListaPlac cntrl;
        private readonly char rejestr;
        private readonly RokMiesiac rokMiesiac;
        private readonly int nrListy;
        internal readonly DSKPWyplatyRaport ds = new DSKPWyplatyRaport();
        internal readonly DataGridView dgRaport = new DataGridView();

        public FrmKPWyplatyRaport(Uprawnienia upr, CntrlListaPlac cntrl, char rejestr, RokMiesiac rokMiesiac, int nrListy)
        {
            this.cntrl = cntrl;
            this.rejestr = rejestr;
            this.rokMiesiac = rokMiesiac;
            this.nrListy = nrListy;
            // The month is padded to two digits, e.g. register A, month 3 and list 2 give "A
            // 03/<year> nr 2".
            Text = "Raport z obliczeń listy płac " + rejestr + " " + rokMiesiac.Miesiac.ToString("00") + "/" + rokMiesiac.Rok + " nr " + nrListy;
            Size = new Size(900, 480);
            StartPosition = FormStartPosition.CenterParent;
            dgRaport.Dock = DockStyle.Fill;
            dgRaport.ReadOnly = true;
            dgRaport.AllowUserToAddRows = false;
            dgRaport.RowHeadersVisible = false;
            // With generation off, only the columns added below are shown. Each one is bound
            // through DataPropertyName to the table column of the same name.
            dgRaport.AutoGenerateColumns = false;
            DodajKolumne("DataZapisu", "Data zapisu", 130);
            DodajKolumne("NrBledu", "Nr błędu", 60);
            DodajKolumne("NrEwid", "Nr ewid.", 60);
            DodajKolumne("XKOPNazwiskoImie", "Nazwisko i imię", 180);
            DodajKolumne("Komentarz", "Komentarz", 330);
            DodajKolumne("Wartosc", "Wartość", 90);
            Controls.Add(dgRaport);
            // Fetching in Load puts off the query until the window is shown rather than when it is
            // built.
            Load += (s, e) =>
            {
                this.cntrl.DajDaneKPWyplatyRaport(ds, this.rejestr, this.rokMiesiac, this.nrListy);
                dgRaport.DataSource = ds.KPWyplatyRaport;
            };
        }

        private void DodajKolumne(string kolumna, string naglowek, int szerokosc)
        {
            dgRaport.Columns.Add(new DataGridViewTextBoxColumn
            {
                DataPropertyName = kolumna,
                HeaderText = naglowek,
                Width = szerokosc
            });
        }
    }
}
