/*
 * Modal picker over the organisational structure model tree. The constructor loads the tree for
 * the list entry's definition number and period. OK and a double click on a node both run
 * Zatwierdz, which stores the selected node's position and closes with OK. Cancel leaves the
 * position unset.
 */
using System;
using System.Windows.Forms;

namespace Infra.GarmeTor
{
    /// <summary>
    /// Wybór elementu z drzewa definicji modelu struktury organizacyjnej (CntrlXSODef.SzukajElementuWDefinicji):
    /// drzewo UcXSOTree modelu pozycji wykazu struktur; OK (lub podwójne kliknięcie) przyjmuje zaznaczony węzeł.
    /// </summary>
    public class FrmXSODefWybor : Form
    {
        private readonly UcXSOTree ucTree = new UcXSOTree();

        public FrmXSODefWybor(XSOWykaz wykaz, CntrlXSODef cntrl)
        {
            Text = "Wybór elementu struktury organizacyjnej";
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;
            ClientSize = new System.Drawing.Size(420, 460);

            ucTree.Dock = DockStyle.Fill;
            ucTree.PokazPrzycisUsun = false;
            Panel przyciski = new Panel { Dock = DockStyle.Bottom, Height = 35 };
            Button btnOk = new Button { Text = "&Ok", Anchor = AnchorStyles.Top | AnchorStyles.Right };
            // Offsets from the 420-pixel client width put OK at x 258 and Anuluj at x 338, both
            // anchored to the right.
            btnOk.SetBounds(ClientSize.Width - 162, 6, 75, 23);
            btnOk.Click += (s, e) => Zatwierdz();
            Button btnAnuluj = new Button { Text = "&Anuluj", DialogResult = DialogResult.Cancel, Anchor = AnchorStyles.Top | AnchorStyles.Right };
            btnAnuluj.SetBounds(ClientSize.Width - 82, 6, 75, 23);
            przyciski.Controls.Add(btnOk);
            przyciski.Controls.Add(btnAnuluj);
            Controls.Add(ucTree);
            Controls.Add(przyciski);
            AcceptButton = btnOk;
            CancelButton = btnAnuluj;

            // Both values are read with .Value, so an entry without a definition number or a
            // period throws InvalidOperationException here.
            ucTree.WczytajDrzewo(wykaz.nrDef.Value, wykaz.okresO.Value, cntrl);
            ucTree.NazwaFirmy = cntrl.DajNazweFirmy();
            ucTree.TreeView.NodeMouseDoubleClick += (s, e) => Zatwierdz();
        }

        /// <summary>Pozycja (LpPoz) wybranego elementu; null, gdy wybrano firmę (korzeń) albo nic.</summary>
        public short? WybraneLpPoz { get; private set; }

        private void Zatwierdz()
        {
            WezelModelu wezel = ucTree.WybranyElement;
            WybraneLpPoz = wezel == null ? null : wezel.LpPoz;
            // The property keeps its value after Close, so the caller reads it once ShowDialog
            // returns.
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
