/*
 * Edits the opening-balance part of a cash register's parameters. The base window loads the
 * parameters for the register chosen in its list and calls PokazPola; its Zapisz calls
 * PrzepiszPola before storing them. The register list is filled by CntrlParamZakEwid's
 * DajRejestry, not by the BO controller.
 */
using System;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;

namespace Infra.Kasa
{
    /// <summary>
    /// Bilans otwarcia kasy w okresie: data BO, stan Wn i Ma oraz numer pierwszego raportu; z nich
    /// otwiera się pierwszy raport kasowy rejestru.
    /// </summary>
    internal class FrmParamBO : FrmParamKasy
    {
        TextBox tbDataBO, tbBOWn, tbBOMa, tbNr1Raportu;

        public FrmParamBO(Uprawnienia upr, CntrlParamBO cntrl)
            : base(upr, cntrl.okresO.okresO, "Kasa: Bilans otwarcia")
        {
            tbDataBO = Pole("Data BO");
            tbBOWn = Pole("BO Wn");
            tbBOMa = Pole("BO Ma");
            tbNr1Raportu = Pole("Nr pierwszego raportu");
            // This is called after the four fields exist, because selecting the first register
            // already runs PokazPola on them.
            Rejestry(new CntrlParamZakEwid(upr).DajRejestry, cntrl.tylkoWybranyRejestr, cntrl.wybranyRejestr);
        }

        protected override void PokazPola()
        {
            // A register with no stored BO shows today's date, zero amounts and report number 1.
            tbDataBO.Text = (parametry.dataBO ?? DateTime.Today).ToString("yyyy-MM-dd");
            tbBOWn.Text = (parametry.bOWn ?? 0).ToString("0.00");
            tbBOMa.Text = (parametry.bOMa ?? 0).ToString("0.00");
            tbNr1Raportu.Text = (parametry.nr1Raportu ?? 1).ToString();
        }

        protected override bool PrzepiszPola()
        {
            DateTime d;
            // Fields are checked in order, and the first bad one gets the message and the focus.
            // Nothing is copied into parametry until all of them pass.
            if (!DateTime.TryParse(tbDataBO.Text, out d)) { Infra.Standardy.OknaDialogowe.ErrorSzablon("Błędna data BO", "Błąd"); tbDataBO.Focus(); return false; }
            decimal? wn, ma;
            int? nr;
            if (!Kwota(tbBOWn, out wn) || !Kwota(tbBOMa, out ma) || !Liczba(tbNr1Raportu, out nr))
                return false;
            parametry.dataBO = d;
            parametry.bOWn = wn;
            parametry.bOMa = ma;
            parametry.nr1Raportu = nr;
            return true;
        }
    }
}
