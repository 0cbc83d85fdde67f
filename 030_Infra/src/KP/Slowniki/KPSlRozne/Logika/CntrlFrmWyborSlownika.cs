/*
 * Opens the dictionary-header form FrmWyborSlownika in one of two modes, after checking the "KP",
 * "SLOWNIKI", "ROZNE", "WYBOR" permission. In the selection mode it returns the chosen KPSlowniki
 * row, or null. In the editing mode it only shows the form. InicjalizujWidok fills the form's
 * DSKPSlowniki through the shared CntrlKPSlRozne and sets the form up for its mode.
 * ObsluzZadanieOK handles the OK action: in editing mode it opens CntrlFrmKPSlRozne for the chosen
 * symbSlow, and in selection mode it closes the dialog. The same upr and logika are passed on to
 * the editing controller, so both work with the same permissions and logic instance.
 */
using System;
using System.Linq;
using System.Windows.Forms;

using Infra.Formy;
using Infra.Bezpieczenstwo;
using Infra.Standardy;
using Infra.Narzedzia;

using Infra.KP.Slowniki.KPSlRozne.Widok;
using Infra.GarmeTor.XKP.StrukturyDanychKP;

namespace Infra.KP.Slowniki.KPSlRozne.Logika
{
    [InfraExecutable("Infra", "KP słowniki różne")]
    [DbVersion(1, 43)]
    public class CntrlFrmWyborSlownika
    {
        private Uprawnienia upr;
        private CntrlKPSlRozne logika;

        /// <summary>
        /// Builds its own CntrlKPSlRozne with the same permissions; the two-argument constructor
        /// lets a caller share an existing logic instance instead.
        /// </summary>
        public CntrlFrmWyborSlownika(Uprawnienia upr)
            : this(upr, new CntrlKPSlRozne(upr))
        {
        }

        public CntrlFrmWyborSlownika(Uprawnienia upr, CntrlKPSlRozne logika)
        {
            this.upr = upr;
            this.logika = logika;
        }

        public static CntrlFrmWyborSlownika DajUchwyt(Uprawnienia upr)
        {
            return new CntrlFrmWyborSlownika(upr);
        }

        [InfraExecutable("FENLANIX", "Słowniki powiązane z osobą")]
        [InfraPerm("KP", "SLOWNIKI", "ROZNE")]
        public void PokazSlownik()
        {
            // Unlike the other two entry points, this one reports a missing permission with a
            // dialog and returns instead of throwing BrakUprawnienException. PokazEdycjeSlownikow
            // repeats the same check, which passes here.
            if (!upr.CzyUprawniony("KP", "SLOWNIKI", "ROZNE", "WYBOR"))
            {
                OknaDialogowe.BrakUprawnieniaDoFunkcji();
                return;
            }

            PokazEdycjeSlownikow();
        }


        public Dziedzinowa.KPSlowniki PokazWyborSlownika()
        {
            if (!upr.CzyUprawniony("KP", "SLOWNIKI", "ROZNE", "WYBOR"))
            {
                throw new BrakUprawnienException();
            }

            // Stays null when the dialog ends with anything other than OK, so callers must handle
            // a null result.
            Dziedzinowa.KPSlowniki wynik = null;

            using (FrmWyborSlownika frm = new FrmWyborSlownika(this, TrybPracySlownikaEnum.WybranieSlownika))
            {
                // WybranyWiersz is read inside the using block, before the form is disposed.
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    wynik = frm.WybranyWiersz;
                }
            }

            return wynik;
        }

        public void PokazEdycjeSlownikow()
        {
            if (!upr.CzyUprawniony("KP", "SLOWNIKI", "ROZNE", "WYBOR"))
            {
                throw new BrakUprawnienException();
            }

            using (FrmWyborSlownika frm = new FrmWyborSlownika(this, TrybPracySlownikaEnum.EdycjaSlownikow))
            {
                frm.ShowDialog();
            }
        }


        internal void InicjalizujWidok(FrmWyborSlownika widok)
        {
            // The list is loaded before the mode is checked, so an unsupported mode throws only
            // after the data is already filled.
            logika.DajKPSlownikiDoWyboru(widok.DSKPSlowniki);

            switch (widok.TrybPracy)
            {
                case TrybPracySlownikaEnum.EdycjaSlownikow:
                    widok.TekstPrzyciskuOK = "&Edytuj";
                    widok.TekstPrzyciskuAnuluj = "&Zamknij";
                    break;

                case TrybPracySlownikaEnum.WybranieSlownika:
                    // In selection mode the button texts stay as the form sets them.
                    widok.ShowInTaskbar = false;
                    break;

                default:
                    throw new ArgumentException("Niepoprawny tyb pracy. Obsługiwane są wyłącznie: "
                        + TrybPracySlownikaEnum.EdycjaSlownikow.ToString() + ", " + TrybPracySlownikaEnum.WybranieSlownika.ToString());
            }
        }

        internal void ObsluzZadanieOK(FrmWyborSlownika widok)
        {
            switch (widok.TrybPracy)
            {
                case TrybPracySlownikaEnum.EdycjaSlownikow:
                    // The new editing controller gets the same upr and logika. The selection form
                    // is not closed, so it stays open after editing.
                    CntrlFrmKPSlRozne cntrlEdycji = new CntrlFrmKPSlRozne(upr, logika);

                    cntrlEdycji.PokazSlownik(widok.WybranyWiersz.symbSlow, widok);
                    break;

                case TrybPracySlownikaEnum.WybranieSlownika:
                    // PokazWyborSlownika reads WybranyWiersz only when this DialogResult is OK.
                    widok.DialogResult = DialogResult.OK;

                    widok.Close();
                    break;

                default:
                    throw new ArgumentException("Niepoprawny tyb pracy. Obsługiwane są wyłącznie: "
                        + TrybPracySlownikaEnum.EdycjaSlownikow.ToString() + ", " + TrybPracySlownikaEnum.WybranieSlownika.ToString());
            }
        }

        internal bool CzySymbolSlownikaMoznaWybrac(string symbSlow)
        {
            // Symbols containing '?' cannot be chosen: for example "5?1" gives false and "501"
            // gives true.
            return !symbSlow.Contains("?");
        }
    }
}
