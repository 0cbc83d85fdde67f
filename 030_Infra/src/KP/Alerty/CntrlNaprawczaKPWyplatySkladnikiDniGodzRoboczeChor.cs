/*
 * Runs a one-time repair of the absence working days and hours stored on payroll components. Alert
 * checks a UtilParams flag kept under a fixed module login. If the repair is not marked done, it
 * shows a splash dialog and loads this year's components through the repair procedure. It then
 * recomputes each component's days and hours with CntrlAbsencje and saves the rows that differ.
 * The flag is set to "T" only after a run in which no row failed. Permissions stored statically by
 * SetUprawnienia or the constructor are shared by every call.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra.Bazy;
using Infra.KP.Matryce;
using Infra.Formy;
using Infra.KP.Dziedzinowa;
using Infra.KP.Kadry.KPEKP.Logika;
using Infra.GarmeTor.XKP.StrukturyDanychKP;
using Infra.Automaty;

namespace Infra.KP.Alerty
{
    [Infra.Formy.InitDb]
    [Infra.Formy.InitUpr]
    [InfraAlert]
    public class CntrlNaprawczaKPWyplatySkladnikiDniGodzRoboczeChor
    {
        static Uprawnienia upr;
        static DostepBd baza;
        const string LoginModulNPK = "MODUL_FENLANIX";
        const string KodParamCzyWykonano = "NAPR_DNIGODZCHOR_1";
        public static void SetUprawnienia(Uprawnienia upr1)
        {
            upr = upr1;
        }
        public static void SetBaza(DostepBd baza1)
        {
            baza = baza1;
        }
        public static CntrlKPKUPICKontrola DajUchwyt(Uprawnienia upr)
        {
            return new CntrlKPKUPICKontrola(upr);
        }

        public CntrlNaprawczaKPWyplatySkladnikiDniGodzRoboczeChor(Uprawnienia upr)
        {
            CntrlNaprawczaKPWyplatySkladnikiDniGodzRoboczeChor.upr = upr;
        }

        public static void Alert()
        {
            UtilParams paramUserJuzWykonany = UtilParams.DajObiekt(LoginModulNPK, KodParamCzyWykonano);
            // A null record, an empty value, or F, FALSE or N in any case means the repair has not
            // run. Any other value, such as T, skips it.
            if (paramUserJuzWykonany == null
                || string.IsNullOrEmpty(paramUserJuzWykonany.wartosc)
                || paramUserJuzWykonany.wartosc.ToUpper() == "F"
                || paramUserJuzWykonany.wartosc.ToUpper() == "FALSE"
                || paramUserJuzWykonany.wartosc.ToUpper() == "N"
                )
            {
                SplashDialog dlgSplash = new SplashDialog("Proszę czekać", "Trwa jednorazowa weryfikacja składników listy płac");
                dlgSplash.Show();
                bool wszystkieNaprawione = true;
                try
                {
                    DateTime today = DateTime.Today;
                    // An exception while loading is not caught here: the splash still closes in
                    // finally, and the flag stays unset.
                    KPWyplatySkladniki[] KPWyplatySkladnikies
                        = Infra.Bazy.Narzedzia.DataTable2Obiekt<KPWyplatySkladniki>(
                            KPWyplatySkladniki.DajDaneProceduraNaprawczaDniGodzRoboczeAbsencjiChor(today.Year, new DataSet()),
                            KPWyplatySkladniki.DataRow2KPWyplatySkladniki
                            );
                    CntrlAbsencje cntrlAbsencje = new CntrlAbsencje(upr);
                    foreach (KPWyplatySkladniki kps in KPWyplatySkladnikies)
                    {
                        try
                        {
                            DniGodzRobocze dniGodzRobocze;
                            // If the calendar lookup reports failure, zero days and zero hours are
                            // used, so the row is rewritten to zero unless it already holds zero.
                            if (!cntrlAbsencje.KPKalCzasRob(kps.okresAbsOd.Value, kps.okresAbsDo.Value, kps.nrEwid.Value, kps.typUmowy.Value.ToString(), kps.nrUmowy, out dniGodzRobocze))
                            {
                                dniGodzRobocze = new DniGodzRobocze() { DniRobocze = 0, GodzinyRobocze = WymiarCzasuHMS.Zero };
                            }
                            // Only differing rows are saved. For example, a stored 3 days against
                            // a calendar result of 2 replaces both the days and the hours.
                            if (!(
                                    kps.dniRobAbsencji == dniGodzRobocze.DniRobocze
                                    && kps.godzRobAbsencji == dniGodzRobocze.GodzinyRobocze.DecimalHM
                                ))
                            {
                                kps.dniRobAbsencji = dniGodzRobocze.DniRobocze;
                                kps.godzRobAbsencji = dniGodzRobocze.GodzinyRobocze.DecimalHM;
                                kps.Modyfikuj();
                            }
                        }
                        catch
                        {
                            // A failure on one row does not stop the loop but keeps the flag
                            // unset. This includes a null period, employee number or contract type
                            // read through Value.
                            wszystkieNaprawione = false;
                        }
                    }
                }
                finally
                {
                    dlgSplash.Close();
                }
                if (!wszystkieNaprawione)
                {
                    // Since the flag is written only after a run with no failed row, any failure
                    // makes the whole check run again at the next call.
                    return;
                }
                if (paramUserJuzWykonany == null)
                {
                    paramUserJuzWykonany = new UtilParams(LoginModulNPK, KodParamCzyWykonano, "T", upr.Login, DateTime.Now);
                    paramUserJuzWykonany.Dopisz();
                }
                else
                {
                    paramUserJuzWykonany.wartosc = "T";
                    paramUserJuzWykonany.Modyfikuj();
                }
            }
        }
    }
}
