/*
 * Lists tenant changes effective on or after the date in the picker and sends the ticked ones to
 * the rent-measure controller for annex printing. The picker starts at the controller's measure
 * change date. The first load runs when the form is shown, and every date change reloads the list.
 * DajDane reads all changes and filters them by date locally, and Drukuj passes on the objects
 * behind the ticked items.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;

namespace Infra.Czynsze
{
    /// <summary>
    /// "Drukowanie aneksów": zmiany lokatorów (CZLokatorzyZmiany) od podanej daty; zaznaczone idą do
    /// CntrlUstalenieWymiaruCzynszu.DrukujAneksy. Okno napisane z wywołań kontrolera: ten plik nie
    /// był w pierwszym commicie.
    /// </summary>
    public class FrmAneksy : Form
    {
        private CntrlUstalenieWymiaruCzynszu cntrl;
        private DataSet ds = new DataSet();
        private DateTimePicker dtpOd = new DateTimePicker();
        private CheckedListBox lbx = new CheckedListBox();

        internal FrmAneksy(Uprawnienia pUpr, CntrlUstalenieWymiaruCzynszu pCntrl)
        {
            cntrl = pCntrl;
            Text = "Drukowanie aneksów";
            ClientSize = new Size(520, 380);
            Label l = new Label();
            l.Text = "Zmiany od dnia";
            l.SetBounds(8, 10, 100, 20);
            dtpOd.SetBounds(110, 8, 140, 24);
            dtpOd.Format = DateTimePickerFormat.Short;
            // The value is set before the ValueChanged handler is attached, so it does not trigger
            // a load while the form is being built.
            dtpOd.Value = cntrl.vDataZmianyWymiaru;
            dtpOd.ValueChanged += (s, e) => DajDane();
            lbx.SetBounds(8, 40, 504, 296);
            lbx.CheckOnClick = true;
            Button drukuj = new Button();
            drukuj.Text = "Drukuj";
            drukuj.SetBounds(352, 344, 75, 26);
            drukuj.Click += (s, e) => Drukuj();
            Button zamknij = new Button();
            zamknij.Text = "Zamknij";
            zamknij.SetBounds(437, 344, 75, 26);
            zamknij.Click += (s, e) => Close();
            Controls.AddRange(new Control[] { l, dtpOd, lbx, drukuj, zamknij });
            Shown += (s, e) => DajDane();
        }

        private void DajDane()
        {
            ds.Clear();
            CZLokatorzyZmiany.DajWszystko(ds);
            // Rebuilding the list drops all ticks, so changing the date clears the selection.
            lbx.Items.Clear();
            foreach (DataRow r in ds.Tables["CZLokatorzyZmiany"].Rows)
            {
                CZLokatorzyZmiany z = CZLokatorzyZmiany.DataRow2CZLokatorzyZmiany(r);
                // Only the date part of the picker is compared, so a change effective on the
                // picked day is kept even when the picker value carries a time of day.
                if (z.dataObowOd >= dtpOd.Value.Date)
                    lbx.Items.Add(new Pozycja(z));
            }
        }

        private void Drukuj()
        {
            ArrayList lista = new ArrayList();
            foreach (Pozycja p in lbx.CheckedItems)
                lista.Add(p.zmiana);
            // With nothing ticked, the controller is not called at all.
            if (lista.Count > 0)
                cntrl.DrukujAneksy(lista, this);
        }

        /// <summary>
        /// Wraps a change so the checked list shows the ToString text while Drukuj can still get
        /// the object back.
        /// </summary>
        private class Pozycja
        {
            public CZLokatorzyZmiany zmiana;
            public Pozycja(CZLokatorzyZmiany z) { zmiana = z; }
            public override string ToString()
            {
                return zmiana.kodBudynku + " " + zmiana.nrDomu + "/" + zmiana.nrLokalu + " lok. " + zmiana.lpLokatora + "  od " + zmiana.dataObowOd.Value.ToShortDateString();
            }
        }
    }
}
