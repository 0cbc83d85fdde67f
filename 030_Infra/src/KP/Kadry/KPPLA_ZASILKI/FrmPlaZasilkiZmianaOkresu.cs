using System;
using System.Drawing;
using System.Windows.Forms;
using Infra.KP.Dziedzinowa;

namespace Infra.KP.Kadry.KPPLA_ZASILKI
{
    /// <summary>
    /// Skrócenie okresu zasiłku (FrmPlaZasilki, CntrlKPPla.ZmienOkresKPPlaZasilki): nowa data końca okresu,
    /// w granicach obecnego okresu zasiłku (od OkrZasOd do OkrZasDo), jak jej żąda kontroler.
    /// </summary>
    public class FrmPlaZasilkiZmianaOkresu : Form
    {
        private readonly DateTimePicker dtpDataDo = new DateTimePicker();

        public FrmPlaZasilkiZmianaOkresu(KPZasChor zasilek)
        {
            Text = "Zmiana okresu zasiłku";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            ClientSize = new Size(330, 110);

            Dodaj(new Label { Text = "Okres zasiłku: " + zasilek.okrZasOd.Value.ToShortDateString() + " - " + zasilek.okrZasDo.Value.ToShortDateString(), AutoSize = true }, 12, 12);
            Dodaj(new Label { Text = "Nowa data końca:", AutoSize = true }, 12, 42);
            dtpDataDo.Format = DateTimePickerFormat.Short;
            dtpDataDo.MinDate = zasilek.okrZasOd.Value.Date;
            dtpDataDo.MaxDate = zasilek.okrZasDo.Value.Date;
            dtpDataDo.Value = zasilek.okrZasDo.Value.Date;
            dtpDataDo.Width = 100;
            Dodaj(dtpDataDo, 130, 39);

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

        /// <summary>Nowa data końca okresu zasiłku.</summary>
        public DateTime DataDoWprowadzona
        {
            get { return dtpDataDo.Value.Date; }
        }
    }
}
