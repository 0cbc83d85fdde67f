using System;
using System.Drawing;
using System.Windows.Forms;
using Infra.KP.Dziedzinowa;

namespace Infra.KP.Kadry.KPPLA_ZASILKI
{
    /// <summary>
    /// Zmiana daty ciągłości okresu zasiłkowego w absencji zasiłku (FrmPlaZasilki,
    /// CntrlKPPla.ZmienDateOkresuZasWAbsencji zapisuje ją w KPAbsenc.DCiagOkresZas).
    /// </summary>
    public class FrmPlaZasilkiZmianaDatyOkresu : Form
    {
        private readonly DateTimePicker dtpData = new DateTimePicker();

        public FrmPlaZasilkiZmianaDatyOkresu(KPZasChor zasilek)
        {
            Text = "Zmiana daty okresu zasiłkowego";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            ClientSize = new Size(330, 110);

            // Obecna data ciągłości z absencji zasiłku; bez niej - początek okresu zasiłku.
            KPAbsenc absencja = KPAbsenc.DajObiekt(zasilek.typUmowy, zasilek.nrEwid, zasilek.nrAbsencji);
            DateTime data = absencja != null && absencja.dCiagOkresZas.HasValue ? absencja.dCiagOkresZas.Value : zasilek.okrZasOd.Value;

            Dodaj(new Label { Text = "Okres zasiłku: " + zasilek.okrZasOd.Value.ToShortDateString() + " - " + zasilek.okrZasDo.Value.ToShortDateString(), AutoSize = true }, 12, 12);
            Dodaj(new Label { Text = "Początek okresu zasiłkowego:", AutoSize = true }, 12, 42);
            dtpData.Format = DateTimePickerFormat.Short;
            dtpData.Value = data.Date;
            dtpData.Width = 100;
            Dodaj(dtpData, 190, 39);

            var btnOK = new Button { Text = "OK", DialogResult = DialogResult.OK };
            var btnAnuluj = new Button { Text = "Anuluj", DialogResult = DialogResult.Cancel };
            Dodaj(btnOK, 160, 75);
            Dodaj(btnAnuluj, 245, 75);
            AcceptButton = btnOK;
            CancelButton = btnAnuluj;
        }

        private void Dodaj(Control kontrolka, int x, int y)
        {
            kontrolka.Location = new Point(x, y);
            Controls.Add(kontrolka);
        }

        /// <summary>Data ciągłości okresu zasiłkowego.</summary>
        public DateTime DaneWprowadzone
        {
            get { return dtpData.Value.Date; }
        }
    }
}
