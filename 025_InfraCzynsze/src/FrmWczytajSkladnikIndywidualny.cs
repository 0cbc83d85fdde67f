using System;
using System.Drawing;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;

namespace Infra.Czynsze
{
    /// <summary>
    /// Wybór składników indywidualnych (typ "I") do wymiaru na datę: lista z
    /// DajSkladnikiIndywidualne, zaznaczone dopisuje PrzepiszIndywidualne. Okno napisane z wywołań
    /// kontrolera: ten plik nie był w pierwszym commicie.
    /// </summary>
    public class FrmWczytajSkladnikIndywidualny : Form
    {
        private CheckedListBox lbx = new CheckedListBox();

        internal FrmWczytajSkladnikIndywidualny(DateTime pDataZmiany, RentMeasureDataSet ds, Uprawnienia pUpr, CntrlUstalenieWymiaruCzynszu pCntrl)
        {
            Text = "Składniki indywidualne";
            ClientSize = new Size(360, 320);
            lbx.SetBounds(8, 8, 344, 270);
            lbx.CheckOnClick = true;
            pCntrl.DajSkladnikiIndywidualne(lbx, ds);
            Button ok = new Button();
            ok.Text = "OK";
            ok.SetBounds(190, 286, 75, 26);
            ok.Click += (s, e) => { pCntrl.PrzepiszIndywidualne(pDataZmiany, lbx, ds); Close(); };
            Button anuluj = new Button();
            anuluj.Text = "Anuluj";
            anuluj.SetBounds(275, 286, 75, 26);
            anuluj.Click += (s, e) => Close();
            Controls.AddRange(new Control[] { lbx, ok, anuluj });
        }
    }
}
