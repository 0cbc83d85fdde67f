using System;
using Infra.KP.Slowniki;
using System.Windows.Forms;
using Infra.KP.Dziedzinowa;

namespace Infra.KP.Kadry.KPPLA_ZASILKI
{
    /// <summary>
    /// Skrócenie okresu zasiłku (FrmPlaZasilki, CntrlKPPla.ZmienOkresKPPlaZasilki): nowa data końca okresu,
    /// w granicach obecnego okresu zasiłku (od OkrZasOd do OkrZasDo), jak jej żąda kontroler.
    /// </summary>
    public class FrmPlaZasilkiZmianaOkresu : OknoPolKP
    {
        private readonly DateTimePicker dtpDataDo = new DateTimePicker();

        public FrmPlaZasilkiZmianaOkresu(KPZasChor zasilek)
        {
            Text = "Zmiana okresu zasiłku";
            Pole("Okres zasiłku:", new Label { Text = zasilek.okrZasOd.Value.ToShortDateString() + " - " + zasilek.okrZasDo.Value.ToShortDateString() });
            dtpDataDo.Format = DateTimePickerFormat.Short;
            dtpDataDo.MinDate = zasilek.okrZasOd.Value.Date;
            dtpDataDo.MaxDate = zasilek.okrZasDo.Value.Date;
            dtpDataDo.Value = zasilek.okrZasDo.Value.Date;
            Pole("Nowa data końca:", dtpDataDo);
        }

        /// <summary>Nowa data końca okresu zasiłku.</summary>
        public DateTime DataDoWprowadzona
        {
            get { return dtpDataDo.Value.Date; }
        }
    }
}
