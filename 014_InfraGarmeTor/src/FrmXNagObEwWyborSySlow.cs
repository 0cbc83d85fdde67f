/*
 * Lets the user pick one dictionary symbol, or tick several, from the headers the controller loads
 * into ds. List items are added in the same order as the dataset rows, so Zatwierdz maps each list
 * index straight back to its row to read the symbol. OK confirms, and so does a double click in
 * single mode. The overriding ShowDialog returns the collected symbols instead of a DialogResult.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;

namespace Infra.GarmeTor
{
    /// <summary>
    /// Wybór słownika (albo kilku) spośród nagłówków obiektów ewidencyjnych kategorii, o które
    /// pyta kontroler (CntrlXNagObEw.DajDaneWyborSySlow). ShowDialog zwraca symbole wybranych
    /// słowników albo pustą tablicę po anulowaniu.
    /// </summary>
    public class FrmXNagObEwWyborSySlow : Form
    {
        private readonly DSWyborSySlow ds = new DSWyborSySlow();
        private readonly CheckedListBox lista = new CheckedListBox();
        private readonly bool multiselect;
        /// <summary>
        /// Stays empty unless Zatwierdz runs, so Cancel or closing the window yields an empty
        /// array.
        /// </summary>
        private string[] wynik = new string[0];

        public FrmXNagObEwWyborSySlow(CntrlXNagObEw cntrl, Uprawnienia upr, bool multiselect)
        {
            this.multiselect = multiselect;
            Text = multiselect ? "Wybór słowników" : "Wybór słownika";
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;
            ClientSize = new Size(380, 320);
            lista.Dock = DockStyle.Fill;
            lista.CheckOnClick = multiselect;
            // In single mode a double click confirms the highlighted entry; in multi mode clicks
            // only toggle the check marks.
            lista.DoubleClick += delegate { if (!multiselect) Zatwierdz(); };
            FlowLayoutPanel dol = new FlowLayoutPanel();
            dol.Dock = DockStyle.Bottom;
            // Right-to-left flow puts the first added button, Anuluj, at the right edge and OK to
            // its left.
            dol.FlowDirection = FlowDirection.RightToLeft;
            dol.Height = 34;
            Button anuluj = new Button();
            anuluj.Text = "&Anuluj";
            anuluj.DialogResult = DialogResult.Cancel;
            Button ok = new Button();
            ok.Text = "&OK";
            ok.Click += delegate { Zatwierdz(); };
            dol.Controls.Add(anuluj);
            dol.Controls.Add(ok);
            // The filling list is added before the bottom panel, so the panel takes its strip
            // first and the list fills the rest.
            Controls.Add(lista);
            Controls.Add(dol);
            AcceptButton = ok;
            CancelButton = anuluj;

            cntrl.DajDaneWyborSySlow(ds);
            foreach (DSWyborSySlow.XNagObEwRow r in ds.XNagObEw)
                lista.Items.Add(r.SySlow + " - " + (r.IsNzSlowNull() ? "" : r.NzSlow));
            if (!multiselect && lista.Items.Count > 0)
                lista.SelectedIndex = 0;
        }

        private void Zatwierdz()
        {
            List<string> wybrane = new List<string>();
            for (int i = 0; i < lista.Items.Count; i++)
                if (multiselect ? lista.GetItemChecked(i) : i == lista.SelectedIndex)
                    wybrane.Add(ds.XNagObEw[i].SySlow);
            wynik = wybrane.ToArray();
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>Pokazuje okno; zwraca symbole wybranych słowników (pusta tablica - nic nie wybrano).</summary>
        public new string[] ShowDialog(IWin32Window oknoRodzica)
        {
            base.ShowDialog(oknoRodzica);
            return wynik;
        }
    }
}
