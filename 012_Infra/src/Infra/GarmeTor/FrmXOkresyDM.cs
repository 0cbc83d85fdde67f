/*
 * Edits one accounting period in a fixed dialog. UstawDodawanie or UstawModyfikacje fills the
 * controls, sets modyfikacja and shows the form modally. OK builds a new XOkresy from the
 * controls, validates it with Sprawdz against the controller's other periods, saves it and stores
 * it in xOkresy, which the Ustaw method then returns. Anuluj clears xOkresy, so a cancelled
 * modification returns null rather than the period that was passed in.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra.Standardy;

namespace Infra.GarmeTor
{
    /// <summary>
    /// Dodawanie i modyfikacja okresu obrachunkowego: daty od-do i opis. Okres nie może zachodzić
    /// na inny okres. UstawDodawanie i UstawModyfikacje pokazują okno i zwracają zapisany okres,
    /// albo null po Anuluj.
    /// </summary>
    internal class FrmXOkresyDM : Form
    {
        private readonly CntrlXOkresy cntrl;
        private readonly Uprawnienia upr;
        /// <summary>
        /// During modification this holds the edited period, and after a save it holds the result;
        /// after cancel it is null.
        /// </summary>
        private XOkresy xOkresy;
        private bool modyfikacja;

        /// <summary>
        /// The period number is read-only, and btnOk_Click parses it with int.Parse, so it must
        /// hold the number set by one of the Ustaw methods.
        /// </summary>
        private readonly TextBox txtOkresO = new TextBox { ReadOnly = true };
        private readonly DateTimePicker dtpDataOd = new DateTimePicker { Format = DateTimePickerFormat.Short };
        private readonly DateTimePicker dtpDataDo = new DateTimePicker { Format = DateTimePickerFormat.Short };
        private readonly TextBox txtOpis = new TextBox { MaxLength = 50 };

        public FrmXOkresyDM(CntrlXOkresy cntrl, Uprawnienia upr)
        {
            this.cntrl = cntrl;
            this.upr = upr;
            Text = "Okres obrachunkowy ";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            // With no control box, the usual ways out are Anuluj and Escape, and CancelButton
            // routes Escape to btnAnuluj_Click.
            ControlBox = false;
            ClientSize = new Size(330, 170);

            Dodaj("Okres:", txtOkresO, 12);
            Dodaj("Data od:", dtpDataOd, 42);
            Dodaj("Data do:", dtpDataDo, 72);
            Dodaj("Opis:", txtOpis, 102);
            Button btnOk = new Button { Text = "OK", Location = new Point(160, 135) };
            Button btnAnuluj = new Button { Text = "Anuluj", Location = new Point(243, 135), DialogResult = DialogResult.Cancel };
            btnOk.Click += btnOk_Click;
            btnAnuluj.Click += btnAnuluj_Click;
            AcceptButton = btnOk;
            CancelButton = btnAnuluj;
            Controls.Add(btnOk);
            Controls.Add(btnAnuluj);
        }

        /// <summary>
        /// Places a label and its control on one row at height y; the label sits 3 pixels lower so
        /// it lines up with the control's text.
        /// </summary>
        private void Dodaj(string etykieta, Control kontrolka, int y)
        {
            Controls.Add(new Label { Text = etykieta, Location = new Point(12, y + 3), AutoSize = true });
            kontrolka.Location = new Point(90, y);
            kontrolka.Width = 228;
            Controls.Add(kontrolka);
        }

        private void btnAnuluj_Click(object sender, EventArgs e)
        {
            xOkresy = null;
            Close();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // The dates lose their time part. A modification keeps the original opener and opening
            // time, while the last two arguments always take the current login and time.
            XOkresy okres = new XOkresy(int.Parse(txtOkresO.Text), dtpDataOd.Value.Date, dtpDataDo.Value.Date, txtOpis.Text,
                modyfikacja ? xOkresy.operOtw : upr.Login, modyfikacja ? xOkresy.dataOtw : DateTime.Now, upr.Login, DateTime.Now);
            string blad = Sprawdz(okres);
            if (blad != null)
            {
                OknaDialogowe.AsteriskSzablon(blad, "Okres obrachunkowy");
                return;
            }
            // A failed save shows the matching message and returns, leaving the dialog open with
            // the user's input.
            try
            {
                if (modyfikacja)
                    okres.Modyfikuj();
                else
                    okres.Dodaj();
            }
            catch
            {
                if (modyfikacja)
                    OknaDialogowe.ModyfikacjaNiePowiodlaSie(this);
                else
                    OknaDialogowe.DodawanieNiePowiodloSie(this);
                return;
            }
            // xOkresy is set only after a successful save, so the caller receives only a stored
            // period.
            xOkresy = okres;
            Close();
        }

        /// <summary>Opis błędu, gdy okres ma złe daty albo zachodzi na inny okres; null, gdy jest poprawny.</summary>
        private string Sprawdz(XOkresy okres)
        {
            // The checks run in this order and report the first failure: reversed dates, a start
            // inside another period, an end inside another period, and finally another period
            // lying wholly between the two dates. Each controller check also receives the period's
            // own number.
            if (okres.dataDo < okres.dataOd)
                return "Data do nie może być wcześniejsza niż data od";
            if (cntrl.CzyDataKolidujeZInnymOkresem(okres.dataOd, okres.okresO))
                return "Data od należy do okresu " + cntrl.DajZakresKolidujacegoOkresu(okres.dataOd, okres.okresO);
            if (cntrl.CzyDataKolidujeZInnymOkresem(okres.dataDo, okres.okresO))
                return "Data do należy do okresu " + cntrl.DajZakresKolidujacegoOkresu(okres.dataDo, okres.okresO);
            if (cntrl.CzyDataKolidujeZInnymOkresem(okres))
                return "W podanych datach mieści się okres " + cntrl.DajZakresKolidujacegoOkresu(okres);
            return null;
        }

        /// <summary>Nowy okres zaczyna się dzień po ostatnim i trwa rok.</summary>
        internal XOkresy UstawDodawanie(IWin32Window oknoRodzica)
        {
            Text = Text + "- dodawanie";
            modyfikacja = false;
            txtOkresO.Text = cntrl.DajNumerKolejny().ToString();
            dtpDataOd.Value = cntrl.DajOstatniaDate();
            // The end is one year after the start, less one day. A start on 1 January ends on 31
            // December. A start on 29 February ends on 27 February of the next year, because
            // AddYears first moves it to 28 February.
            dtpDataDo.Value = dtpDataOd.Value.AddYears(1).AddDays(-1);
            ShowDialog(oknoRodzica);
            return xOkresy;
        }

        internal XOkresy UstawModyfikacje(XOkresy okres, IWin32Window oknoRodzica)
        {
            Text = Text + "- modyfikacja";
            modyfikacja = true;
            xOkresy = okres;
            txtOkresO.Text = okres.okresO.ToString();
            dtpDataOd.Value = okres.dataOd;
            dtpDataDo.Value = okres.dataDo;
            txtOpis.Text = okres.opis;
            ShowDialog(oknoRodzica);
            return xOkresy;
        }
    }
}
