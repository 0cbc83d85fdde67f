/*
 * Dialog that lists, for a chosen tax year, the persons returned by
 * CntrlKPPla.DajListeOsobDoRozliczeniaPodatku and runs the annual tax settlement for the ticked
 * ones. Pokaz fills the XKOP table of the DSListaOsob field, then rebuilds the checked list with
 * every person ticked. btnRozlicz_Click passes the ticked items and the year to
 * CntrlKPPla.RozliczPodatek inside a cancellable progress dialog. The list stays empty until Pokaz
 * runs, either from the Pokaż button or from a caller.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra.Standardy;
using Infra.Typy;

namespace Infra.KP.Kadry.KPPLA
{
    /// <summary>
    /// Zbiorowe roczne rozliczenie podatku (FrmWyborOsobKPPLA): "Pokaż" wypisuje osoby, które złożyły
    /// oświadczenie o rozliczeniu przez zakład w roku (DajListeOsobDoRozliczeniaPodatku), "Rozlicz" rozlicza
    /// zaznaczone w oknie postępu (RozliczPodatek w jednej transakcji).
    /// </summary>
    public class FrmPlaPodatkiRozliczRoczneZbiorowo : Form
    {
        private readonly Uprawnienia upr;
        private readonly CntrlKPPla cntrl;
        private readonly KP.Wspolne.Model.DSListaOsob osoby = new KP.Wspolne.Model.DSListaOsob();
        /// <summary>
        /// Defaults to the previous year within the range 1990–2999; setting RokPodatkowy outside
        /// that range makes NumericUpDown throw ArgumentOutOfRangeException.
        /// </summary>
        private readonly NumericUpDown nudRok = new NumericUpDown { Minimum = 1990, Maximum = 2999, Width = 70, Value = DateTime.Today.Year - 1 };
        /// <summary>
        /// CheckOnClick lets a single click toggle a person.
        /// </summary>
        private readonly CheckedListBox lstOsoby = new CheckedListBox { CheckOnClick = true, Width = 380, Height = 260 };

        public FrmPlaPodatkiRozliczRoczneZbiorowo(Uprawnienia upr, CntrlKPPla cntrl)
        {
            this.upr = upr;
            this.cntrl = cntrl;
            Text = "Roczne rozliczenie podatku - zbiorowo";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            ClientSize = new Size(405, 345);

            Dodaj(new Label { Text = "Rok podatkowy:", AutoSize = true }, 12, 15);
            Dodaj(nudRok, 120, 12);
            var btnPokaz = new Button { Text = "Pokaż" };
            btnPokaz.Click += (s, e) => Pokaz();
            Dodaj(btnPokaz, 200, 10);
            Dodaj(lstOsoby, 12, 42);
            var btnRozlicz = new Button { Text = "Rozlicz" };
            btnRozlicz.Click += btnRozlicz_Click;
            var btnZamknij = new Button { Text = "Zamknij", DialogResult = DialogResult.Cancel };
            Dodaj(btnRozlicz, 230, 310);
            Dodaj(btnZamknij, 315, 310);
            // Makes Esc act like Zamknij, whose DialogResult of Cancel closes the dialog.
            CancelButton = btnZamknij;
        }

        /// <summary>
        /// Controls are placed at fixed pixel positions; no layout container is used.
        /// </summary>
        private void Dodaj(Control kontrolka, int x, int y)
        {
            kontrolka.Location = new Point(x, y);
            Controls.Add(kontrolka);
        }

        public int RokPodatkowy
        {
            get { return (int)nudRok.Value; }
            set { nudRok.Value = value; }
        }

        /// <summary>Osoby do rozliczenia w roku, wszystkie zaznaczone.</summary>
        internal void Pokaz()
        {
            cntrl.DajListeOsobDoRozliczeniaPodatku(RokPodatkowy, osoby.XKOP);
            lstOsoby.Items.Clear();
            // Each item carries NrEwid as its code and "NrEwid surname first-name" as its
            // description, with null names printed as empty (for example "1234 Nowak Jan"), and it
            // is added ticked.
            foreach (var o in osoby.XKOP)
                lstOsoby.Items.Add(new KodOpis(o.NrEwid.ToString(), o.NrEwid + " " + (o.IsNazwiskoNull() ? "" : o.Nazwisko) + " " + (o.IsImie1Null() ? "" : o.Imie1)), true);
        }

        private void btnRozlicz_Click(object sender, EventArgs e)
        {
            // The ticked items are copied before the progress dialog opens, so the work runs on a
            // fixed set.
            KodOpis[] wybrane = lstOsoby.CheckedItems.Cast<KodOpis>().ToArray();
            if (wybrane.Length == 0)
            {
                OknaDialogowe.WarningSzablon("Nie wybrano żadnej osoby", "Uwaga");
                return;
            }
            // The year is read once here, so the settlement uses the value shown at the click.
            int rok = RokPodatkowy;
            var dlg = new RaportPostepuDialog();
            dlg.Text = "Roczne rozliczenie podatku";
            dlg.MoznaAnulowac = true;
            // The logic returns null and hands the reporter to RozliczPodatek for progress
            // reporting.
            dlg.Logika = reporter => { cntrl.RozliczPodatek(wybrane, rok, reporter); return null; };
            // Abort signals an error, which is shown from dlg.Blad; any other result shows the
            // number of ticked persons.
            if (dlg.ShowDialog(this) == DialogResult.Abort)
                OknaDialogowe.ErrorSzablon("Wystąpił błąd w funkcji zbiorowego rozliczania podatków", "Błąd", dlg.Blad);
            else
                MessageBox.Show(this, "Rozliczono podatek " + wybrane.Length + " osób.", Text);
        }
    }
}
