/*
 * Offers, as a checked list filled once in the constructor, the payroll components that
 * CntrlListaPlac.DajSkladnikiDoPrzegladaniaListyPlac returns. OK copies the checked items into
 * WybraneSkladniki and closes with DialogResult.OK. Anuluj or Esc closes with Cancel and leaves
 * the array empty.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra.Typy;

namespace Infra.KP.ListaPlac.Rejestr
{
    /// <summary>
    /// Wybór składników płacowych (CntrlListaPlac.DajSkladnikiDoPrzegladaniaListyPlac), których wartości na liście płac
    /// okno FrmKPLpSkladniki pokazuje, zmienia i drukuje; zaznaczone są po OK w WybraneSkladniki.
    /// </summary>
    public class FrmKPLpSkladnikiWyborSkladnikow : Form
    {
        /// <summary>
        /// CheckOnClick toggles an item's check with a single click instead of select-then-click.
        /// </summary>
        private readonly CheckedListBox lstSkladniki = new CheckedListBox { CheckOnClick = true };
        private KodOpis[] wybraneSkladniki = new KodOpis[0];

        public FrmKPLpSkladnikiWyborSkladnikow(Uprawnienia upr, CntrlListaPlac cntrl)
        {
            Text = "Wybór składników";
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            ClientSize = new System.Drawing.Size(420, 420);
            lstSkladniki.SetBounds(10, 10, 400, 364);
            lstSkladniki.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            Controls.Add(lstSkladniki);
            Button btnOK = new Button { Text = "OK" };
            btnOK.SetBounds(244, 386, 80, 25);
            btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnOK.Click += (s, e) =>
            {
                // CheckedItems keeps the list order, so the result follows the order in which the
                // components were loaded. Each item is cast back to KodOpis, since only KodOpis
                // objects are added.
                List<KodOpis> wynik = new List<KodOpis>();
                foreach (object o in lstSkladniki.CheckedItems)
                    wynik.Add((KodOpis)o);
                wybraneSkladniki = wynik.ToArray();
                DialogResult = DialogResult.OK;
                Close();
            };
            Button btnAnuluj = new Button { Text = "Anuluj", DialogResult = DialogResult.Cancel };
            btnAnuluj.SetBounds(330, 386, 80, 25);
            btnAnuluj.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            Controls.Add(btnOK);
            Controls.Add(btnAnuluj);
            CancelButton = btnAnuluj;
            // Filled in the constructor, so the controller is queried when the window is created,
            // before it is shown.
            foreach (KodOpis ko in cntrl.DajSkladnikiDoPrzegladaniaListyPlac())
                lstSkladniki.Items.Add(ko);
        }

        /// <summary>Składniki zaznaczone przy OK (pusta tablica, gdy okno zamknięto inaczej).</summary>
        public KodOpis[] WybraneSkladniki
        {
            get { return wybraneSkladniki; }
        }
    }
}
