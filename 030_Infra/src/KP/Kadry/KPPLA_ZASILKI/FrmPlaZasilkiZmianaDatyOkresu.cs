using System;
using Infra.KP.Slowniki;
using System.Windows.Forms;
using Infra.KP.Dziedzinowa;

namespace Infra.KP.Kadry.KPPLA_ZASILKI
{
    /// <summary>
    /// Zmiana daty ciągłości okresu zasiłkowego w absencji zasiłku (FrmPlaZasilki,
    /// CntrlKPPla.ZmienDateOkresuZasWAbsencji zapisuje ją w KPAbsenc.DCiagOkresZas).
    /// </summary>
    public class FrmPlaZasilkiZmianaDatyOkresu : OknoPolKP
    {
        private readonly DateTimePicker dtpData = new DateTimePicker();

        public FrmPlaZasilkiZmianaDatyOkresu(KPZasChor zasilek)
        {
            Text = "Zmiana daty okresu zasiłkowego";

            // Obecna data ciągłości z absencji zasiłku; bez niej - początek okresu zasiłku.
            KPAbsenc absencja = KPAbsenc.DajObiekt(zasilek.typUmowy, zasilek.nrEwid, zasilek.nrAbsencji);
            DateTime data = absencja != null && absencja.dCiagOkresZas.HasValue ? absencja.dCiagOkresZas.Value : zasilek.okrZasOd.Value;

            Pole("Okres zasiłku:", new Label { Text = zasilek.okrZasOd.Value.ToShortDateString() + " - " + zasilek.okrZasDo.Value.ToShortDateString() });
            dtpData.Format = DateTimePickerFormat.Short;
            dtpData.Value = data.Date;
            Pole("Początek okresu zasiłkowego:", dtpData);
        }

        /// <summary>Data ciągłości okresu zasiłkowego.</summary>
        public DateTime DaneWprowadzone
        {
            get { return dtpData.Value.Date; }
        }
    }
}
