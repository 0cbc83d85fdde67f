using System;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra.KP.Slowniki;

namespace Infra.KP.PPK
{
    /// <summary>
    /// Przystąpienie firmy do PPK (FrmUczestnicyPPK, "dopisz wstąpienie"): data przystąpienia uczestników i data
    /// pierwszej wpłaty, dla instytucji InstytucjaPPK. Domyślnie data uruchomienia PPK instytucji i dzień po niej
    /// (CntrlPPK.DajDomyslnaDate1Wplaty dla rejestracji); pierwsza wpłata nie może być przed przystąpieniem.
    /// </summary>
    public class FrmUczestnicyPPKDopiszWstapienie : OknoPolKP
    {
        private readonly CntrlPPK cntrl;
        private readonly DateTimePicker dtpDataPrzystapienia = new DateTimePicker { Format = DateTimePickerFormat.Short };
        private readonly DateTimePicker dtpData1Wplaty = new DateTimePicker { Format = DateTimePickerFormat.Short };

        public FrmUczestnicyPPKDopiszWstapienie(Uprawnienia upr, CntrlPPK cntrl)
        {
            this.cntrl = cntrl;
            Text = "Przystąpienie do PPK";
            Pole("Data przystąpienia do PPK:", dtpDataPrzystapienia);
            Pole("Data pierwszej wpłaty:", dtpData1Wplaty);
            dtpDataPrzystapienia.ValueChanged += (s, e) => dtpData1Wplaty.Value = cntrl.DajDomyslnaDate1Wplaty(dtpDataPrzystapienia.Value.Date, true);
            Load += (s, e) =>
            {
                DateTime data = InstytucjaPPK?.dataUruchomienia ?? DateTime.Today;
                dtpDataPrzystapienia.Value = data;
                dtpData1Wplaty.Value = cntrl.DajDomyslnaDate1Wplaty(data, true);
            };
        }

        /// <summary>Instytucja PPK, do której przystępują uczestnicy.</summary>
        public XFirmaCechyPPK InstytucjaPPK { get; set; }

        public DateTime DaneWprowadzoneDataPrzystapienia { get; private set; }

        public DateTime DaneWprowadzoneData1Wplaty { get; private set; }

        protected override bool Zatwierdz()
        {
            if (dtpData1Wplaty.Value.Date < dtpDataPrzystapienia.Value.Date)
            {
                Standardy.OknaDialogowe.AsteriskSzablon("Data pierwszej wpłaty nie może być wcześniejsza niż data przystąpienia do PPK", "Uwaga", this);
                return false;
            }
            DaneWprowadzoneDataPrzystapienia = dtpDataPrzystapienia.Value.Date;
            DaneWprowadzoneData1Wplaty = dtpData1Wplaty.Value.Date;
            return true;
        }
    }
}
