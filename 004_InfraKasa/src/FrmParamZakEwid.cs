/*
 * Adds six fields to the base window's flow. PokazPola copies the loaded KASAParametry into them,
 * and PrzepiszPola validates the two numbers before copying everything back, so that Zapisz can
 * store the record.
 */
using System;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;

namespace Infra.Kasa
{
    /// <summary>
    /// Parametry zakresu ewidencji kasy w okresie: zakład, grupy kontrahentów i osób, do których kasa
    /// jest ograniczona, symbol dokumentu zapłaty i ostatnie numery KP i KW wspólnej numeracji.
    /// </summary>
    internal class FrmParamZakEwid : FrmParamKasy
    {
        TextBox tbZaklad, tbGrupaKth, tbGrupaOsoby, tbSyDokZaplaty, tbNrKP, tbNrKW;

        public FrmParamZakEwid(Uprawnienia upr, CntrlParamZakEwid cntrl)
            : base(upr, cntrl.okresO.okresO, "Kasa: Parametry zakresu ewidencji")
        {
            tbZaklad = Pole("Zakład");
            tbGrupaKth = Pole("Wyłączna grupa kontrahentów");
            tbGrupaOsoby = Pole("Wyłączna grupa osób");
            tbSyDokZaplaty = Pole("Dokument zapłaty");
            tbNrKP = Pole("Ostatni nr KP");
            tbNrKW = Pole("Ostatni nr KW");
            // This must come after the fields are created, since selecting the first register
            // calls PokazPola.
            Rejestry(cntrl.DajRejestry, cntrl.tylkoWybranyRejestr, cntrl.wybranyRejestr);
        }

        protected override void PokazPola()
        {
            tbZaklad.Text = parametry.zaklad;
            tbGrupaKth.Text = parametry.wylacznaGrupaKth;
            tbGrupaOsoby.Text = parametry.wylacznaGrupaOsoby;
            tbSyDokZaplaty.Text = parametry.syDokZaplaty;
            // Missing numbers are shown as 0, so Liczba can parse them back when saving.
            tbNrKP.Text = (parametry.nrOstatniKP ?? 0).ToString();
            tbNrKW.Text = (parametry.nrOstatniKW ?? 0).ToString();
        }

        protected override bool PrzepiszPola()
        {
            int? kp, kw;
            if (!Liczba(tbNrKP, out kp) || !Liczba(tbNrKW, out kw))
                return false;
            // Text fields are copied as typed, so an empty box stores an empty string, not null.
            parametry.zaklad = tbZaklad.Text;
            parametry.wylacznaGrupaKth = tbGrupaKth.Text;
            parametry.wylacznaGrupaOsoby = tbGrupaOsoby.Text;
            parametry.syDokZaplaty = tbSyDokZaplaty.Text;
            parametry.nrOstatniKP = kp;
            parametry.nrOstatniKW = kw;
            // A record first saved from this window gets opening-balance defaults: today, zero Wn
            // and Ma, and report number 1. These are the same values the BO window shows for an
            // empty record. An existing BO is left as it is.
            if (parametry.dataBO == null)
            {
                parametry.dataBO = DateTime.Today;
                parametry.bOWn = 0;
                parametry.bOMa = 0;
                parametry.nr1Raportu = 1;
            }
            return true;
        }
    }
}
