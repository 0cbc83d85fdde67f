/*
 * Provides menu entry points for working-time schedules, balance printouts, leave plans and
 * special working conditions. Most of the methods first check one right of the current user
 * through upr.CzyUprawniony. When it is granted they open a modal form or report; when it is
 * refused they show BrakUprawnieniaDoFunkcji. The monthly open/close path is the longest. It runs
 * a condition dialog, then a reporting-period status check, then the open/close form, and it stops
 * with an error message when a step fails.
 */
using System;
using Infra.Bezpieczenstwo;
using Infra.Bazadanych.Wyjatki;
using Infra.Bazadanych;
using Infra.Standardy;
using Infra.GarmeTor.XKP;
using Infra.Formy;
using System.Windows.Forms;
using Logika = Infra.KP.Kadry.KPEKP.Logika;
using XM = Infra.KP.Kadry.KPEKP.Model;
using XI = Infra.GarmeTor;
using Dz = Infra.KP.OkresyObrachunkowe.Dziedzinowa;
using Infra.Typy;

namespace Infra.KP.Kadry.KPEKP_RENREDOR.Widok
{
    using StrukturyDanychKP = Infra.GarmeTor.XKP.StrukturyDanychKP;
    /// <summary>
    /// Klasa reprezentująca wszystkie elementy widoku znajdujące się w menu.
    /// </summary>
    [InfraExecutable("Infra", "Harmonogramy czasu pracy")]
    [DbVersion(1, 64)]
    public class CntrlMenu
    {

        #region POLA PRYWATNE

        /// <summary>
        /// Reprezentuje uprawnienia aktualnie zalogowanego użytkownika.
        /// </summary>
        Uprawnienia upr;

        #endregion

        #region METODY PUBLICZNE

        /// <summary>
        /// Stores the permissions that every menu method below checks or passes on to the forms it
        /// opens.
        /// </summary>
        public CntrlMenu(Uprawnienia upr)
        {
            this.upr = upr;
        }

        /// <summary>
        /// Metoda pozwalająca uzyskać obiekt klasy <c>CntrlMenu</c> w celu wykorzystania jego metod.
        /// </summary>
        /// <param name="upr">Uprawnienia zalogowanego użytkownika</param>
        public static CntrlMenu DajUchwyt(Uprawnienia upr)
        {
            // Builds a new instance on each call; nothing is cached between calls.
            return new CntrlMenu(upr);
        }

        #region METODY POT WIDOK MENU

        /// <summary>
        /// Otwarcie harmonogramów dla całego miesiąca.
        /// </summary>
        [InfraExecutable("FENLANIX", "Otwarcie / zamknięcie harmonogramów czasu pracy za miesiąc")]
        [InfraPerm("KP", "EKP", "RENREDOR")]
        public void KPEKP_RENREDOR_OtwZamk_Mc()
        {
            // Requires the NOWY right within KP/EKP/RENREDOR; otherwise only the
            // missing-permission message is shown.
            if (upr.CzyUprawniony("KP", "EKP", "RENREDOR", "NOWY"))
            {
                // Wybór osób i miesiąca
                XM.WarunkiAkcjiGrupowej warunki = null;
                try
                {
                    // The dialog demands a calendar and preselects open months before it is shown.
                    FrmWarunkiAkcjiGrupowej frmWarunki = new FrmWarunkiAkcjiGrupowej(upr);
                    frmWarunki.WymaganyKalendarz = true;
                    frmWarunki.Text = "Wybór osób do otwarcia / zamknięcia harmonogramów";
                    frmWarunki.StatusMiesiecy = StrukturyDanychKP.StatusMiesiacaEnum.Otwarte; // zawsze domyślnie otwarte miesiące
                    if (frmWarunki.ShowDialog() == DialogResult.OK)
                    {
                        // Conditions are taken only on OK; a cancelled dialog leaves warunki null,
                        // so the method ends without doing anything.
                        warunki = frmWarunki.WybraneWarunki;
                    }
                }
                catch (Exception e)
                {
                    // Any error while building or showing the dialog is reported, and the method
                    // returns before the period check.
                    OknaDialogowe.ErrorSzablon("Błąd poczas wczytywania warunków do otwarcia / zamknięcia harmonogramów.", "Błąd", e);
                    return;
                }
                // wybrane parametry
                if (warunki != null)
                {
                    Dz.KPOkresySprawozdawcze okres;
                    try
                    {
                        // The reporting period is looked up by the company's period setting and
                        // the chosen year and month, both cast to int.
                        okres = Dz.KPOkresySprawozdawcze.DajObiekt(XI.CntrlXOkresy.okresFirmy.okresO, (int)warunki.RokMiesiac.Rok, (int)warunki.RokMiesiac.Miesiac);
                    }
                    catch (Exception e)
                    {
                        // If the period cannot be read, the user sees the error and no form opens.
                        OknaDialogowe.ErrorSzablon("Nie można sprawdzić statusu wybranego miesiąca", "Błąd", e);
                        return;
                    }
                    // Only the two listed status codes go on to the open/close form; any other
                    // status stops here with the message below.
                    if (okres.status != "O" && okres.status != "OZ")
                    {
                        OknaDialogowe.ErrorSzablon("Nie można otworzyć / zamknąć harmonogramów dla zamkniętego okresu sprawozdawczego", "Otwarcie / zamknięcie harmonogramów");
                        return;
                    }
                    // The form receives the same permissions and the conditions chosen above.
                    FrmRenreDorOtwZamkMc frmOtwZamk = new FrmRenreDorOtwZamkMc(upr, warunki);
                    frmOtwZamk.ShowDialog();
                }
            }
            else
                OknaDialogowe.BrakUprawnieniaDoFunkcji();
        }


        /// <summary>
        /// Generowanie bilansu czasu pracy w godzinach.
        /// </summary>
        [InfraExecutable("FENLANIX", "Wydruk bilansu czasu pracy w godzinach")]
        [InfraPerm("HR", "PULPITM", "WYDRUKI")]
        public void HR_WYDRUKI_CZB()
        {
            // This shares the HR/PULPITM/WYDRUKI POKAZ right with the overtime-balance printout
            // below; both pass null to the print method.
            if (upr.CzyUprawniony("HR", "PULPITM", "WYDRUKI", "POKAZ"))
            {
                FrmWydrukBilansu f = new FrmWydrukBilansu(upr);
                f.PokazWydrukBilansuCzasuPracy(null);
            }
            else
            {
                OknaDialogowe.BrakUprawnieniaDoFunkcji();
            }
        }

        /// <summary>
        /// Generowanie bilansu godzin nadliczbowych za wolne
        /// </summary>
        [InfraExecutable("Infra", "Wydruk bilansu godzin nadliczbowych za wolne")]
        [InfraPerm("HR", "PULPITM", "WYDRUKI")]
        public void HR_WYDRUKI_CZBGN()
        {
            if (upr.CzyUprawniony("HR", "PULPITM", "WYDRUKI", "POKAZ"))
            {
                FrmWydrukBilansu f = new FrmWydrukBilansu(upr);
                // Same form class as the hours balance, but it calls the overtime-for-time-off
                // printout.
                f.PokazWydrukBilansuGodzNadlZaWolne(null);
            }
            else
            {
                OknaDialogowe.BrakUprawnieniaDoFunkcji();
            }
        }

        /// <summary>
        /// wydruk planu urlopo w okrsie dla wielu oosb
        /// </summary>
        [InfraExecutable("FENLANIX", "Wydruk planu urlopów w okresie")]
        [InfraPerm("KP", "EKP", "PLAN")]
        public void KPEKP_PlanUrlopu_ALL_Druk()
        {
            // The right checked here is HR/EKP/PLAN with DRUK.
            if (upr.CzyUprawniony("HR", "EKP", "PLAN", "DRUK"))
            {
                FrmPlanUrlopuWieluParametry frmParam = new FrmPlanUrlopuWieluParametry(upr);
                if (frmParam.ShowDialog() == DialogResult.OK)
                {
                     RptPlanUrlopuWielu raport = new RptPlanUrlopuWielu(upr);
                     // The report prints only when its own parameter choice returns true. It then
                     // uses the date range and unit entered in the first dialog, so cancelling
                     // either dialog prints nothing.
                     if (raport.PokazWyborParamtrow(null))
                        raport.PokazWydruk(frmParam.DaneWprowadzoneOkresOd, frmParam.DaneWprowadzoneOkresDo, frmParam.DaneWprowadzoneKomorka, null);
                }
            }
            else
                OknaDialogowe.BrakUprawnieniaDoFunkcji();
        }

        /// <summary>
        /// metoda uruchamiajaca okno do zbiorczego ustalania warunkow szczegolnychna podstawie stanowisk sluzbowych
        /// </summary>
        [InfraExecutable("FENLANIX", "Ustalenie uprawnień do pracy w warunkach szczególnych na podstawie stanowiska służbowego")]
        [InfraPerm("KP", "ZUS", "OKSZCZ")]
        public void KPKOP_WarunkiSzczegolne_Zbiorowe_Start()
        {
            // Requires the EDYCJA right in KP/ZUS/OKSZCZ before the collective special-conditions
            // form opens modally.
            if (upr.CzyUprawniony("KP", "ZUS", "OKSZCZ", "EDYCJA"))
            {
                FrmKPKOPWarunkiSzczegolneZbiorowe frmWarunkiSzczegolne = new FrmKPKOPWarunkiSzczegolneZbiorowe(upr);
                frmWarunkiSzczegolne.ShowDialog();
            }
            else
                OknaDialogowe.BrakUprawnieniaDoFunkcji();
        }

        /// <summary>
        /// Opens the person-selection test form as a modal dialog, passing the current permissions.
        /// </summary>
        [InfraExecutable("Infra", "Test lekkiego kontekstu")]
        public void TestKontekst()
        {
            Infra.KP.Wspolne.Widok.FrmWyborOsobTest oknoTest = new Infra.KP.Wspolne.Widok.FrmWyborOsobTest(upr);
            oknoTest.ShowDialog();
        }

        #endregion

        #endregion
    }
}
