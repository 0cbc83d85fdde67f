/*
 * Lets the user tick which payroll components belong to a template's set. The caller puts the
 * current set into WybraneSkladniki before showing the form. Load then lists every component the
 * controller offers and ticks those found in that set. OK replaces the set with the ticked items,
 * while Cancel, Esc or closing the window leaves WybraneSkladniki as it was given.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra.Typy;

namespace Infra.KP.Slowniki
{
    /// <summary>
    /// Wybór zestawu składników płacowych szablonu: zaznaczone na liście wszystkich składników
    /// (CntrlKPSzablonyDokPlac.DajSkladnikiDoDefinicjiZestawu) są po OK w WybraneSkladniki.
    /// </summary>
    public class FrmKPSzablonyDokPlacDefDM : Form
    {
        private readonly CntrlKPSzablonyDokPlac cntrl;
        private Uprawnienia upr;
        private KodOpis[] wybraneSkladniki = new KodOpis[0];

        private readonly CheckedListBox lstSkladniki = new CheckedListBox();
        private readonly Button btnOK = new Button();
        private readonly Button btnAnuluj = new Button();

        public FrmKPSzablonyDokPlacDefDM(Uprawnienia upr, CntrlKPSzablonyDokPlac cntrl)
        {
            this.upr = upr;
            this.cntrl = cntrl;
            Text = "Modyfikacja zestawu składników";
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            ClientSize = new System.Drawing.Size(420, 420);

            lstSkladniki.SetBounds(10, 10, 400, 364);
            lstSkladniki.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            lstSkladniki.CheckOnClick = true;
            Controls.Add(lstSkladniki);

            btnOK.Text = "OK";
            btnOK.SetBounds(244, 386, 80, 25);
            btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnOK.Click += btnOK_Click;
            btnAnuluj.Text = "Anuluj";
            btnAnuluj.SetBounds(330, 386, 80, 25);
            btnAnuluj.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnAnuluj.DialogResult = DialogResult.Cancel;
            Controls.Add(btnOK);
            Controls.Add(btnAnuluj);
            CancelButton = btnAnuluj;
            Load += FrmKPSzablonyDokPlacDefDM_Load;
        }

        /// <summary>Składniki szablonu: na wejściu obecne, po OK zaznaczone.</summary>
        public KodOpis[] WybraneSkladniki
        {
            get { return wybraneSkladniki; }
            // A null assignment becomes an empty array, so the getter and Load never see null.
            set { wybraneSkladniki = value ?? new KodOpis[0]; }
        }

        private void FrmKPSzablonyDokPlacDefDM_Load(object sender, EventArgs e)
        {
            // Ticking uses List.Contains, so a component counts as already chosen when it equals
            // an item of the given set by KodOpis's own equality.
            List<KodOpis> wybrane = new List<KodOpis>(wybraneSkladniki);
            // Items keep the order in which the controller returns them; nothing is sorted here.
            foreach (KodOpis ko in cntrl.DajSkladnikiDoDefinicjiZestawu())
                lstSkladniki.Items.Add(ko, wybrane.Contains(ko));
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            List<KodOpis> wynik = new List<KodOpis>();
            // CheckedItems follows list order, so the result is ordered as the controller's list,
            // and with nothing ticked it becomes an empty array.
            foreach (object o in lstSkladniki.CheckedItems)
                wynik.Add((KodOpis)o);
            wybraneSkladniki = wynik.ToArray();
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
