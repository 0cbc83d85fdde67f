/*
 * Manages the accounting-period dictionary. The currently selected period is kept in static state
 * shared across the program, and the class opens the forms used to browse, add, modify or pick
 * periods. At startup, UstawOkresStartowy picks the period containing today's date, unless one is
 * already set. UstawOkresUzytkownika replaces it with a period the user chose. Both refresh the
 * static module list for that period, and CzyModulDostepnyWOkresie relies on that list, so one of
 * them must run first. Most instance methods pass straight through to static XOkresy calls used by
 * the forms.
 */
using System;
using System.Windows.Forms;
using System.Data;
using Infra.GarmeTor;
using Infra.Bezpieczenstwo;
using Infra.Standardy;
using Infra.Formy;
using C1.Win.C1TrueDBGrid;

namespace Infra.GarmeTor
{
    [InfraExecutable("Infra", "Obsługa słownika okresów obrachunkowych")]
    [DbVersion(1, 11)]
    public class CntrlXOkresy
    {
        private FrmXOkresy frmMain;
        private Uprawnienia upr;

        public static string[] licencje;
        public static string licencjaIdLicencji;
        public static string licencjaIdKth;
        public static string licencjaNazwaKth;
        private static string[] okresyModuly;//moduły dla okresu wykonania programu (dla okresu - wywoływane w chwili startu programu i zmiany okresu)

        public CntrlXOkresy(Uprawnienia upr) //użycie tylko przy wywołaniu modułu
        {
            this.upr = upr;
        }

        public static CntrlXOkresy DajUchwyt(Uprawnienia upr)
        {
            return new CntrlXOkresy(upr);
        }

        //okres obrachunkowy jest zapisany w statycznej zmiennej okresFirmy. Można go pobrać w dowolnym momencie.
        public static XOkresy okresFirmy;

        [InfraExecutable("Infra", "Słownik okresów obrachunkowych")]
        [InfraPerm("XX", "ADMIN", "XOKRESO")]
        public void PokazSlownik()
        {
            frmMain = new FrmXOkresy(upr, this);
            frmMain.ShowDialog();
        }

        public static void UstawOkresStartowy()
        {
            // Returns early so that a period already chosen at startup or by the user is not
            // replaced by the date-based lookup.
            if (okresFirmy != null) return;

            if (!XOkresy.CzyZdefiniowanoOkresy())
            {
                // When no periods exist, the user is only informed: okresFirmy stays null and no
                // module list is loaded.
                OknaDialogowe.AsteriskSzablon("Nie zdefiniowany pierwszy okres obrachunkowy firmy. Okres może " +
                                          "zdefiniować uprawniona osoba wybierając funkcję \"Okresy obrachunkowe\"",
                                             "Nie zdefioniwano okresów obrachunkowych");
                okresFirmy = null;
                return;
            }

            // The module list below is loaded by this period's okresO key, so it always matches
            // the period just chosen.
            okresFirmy = XOkresy.DajOkresDlaDaty(DateTime.Today, true);

            //zostawiono jeżeli w danym okresie wybrane moduły X będą innymi modułami np w 2012 GIN, a w 2014 CR
            okresyModuly = XOkresyModuly.DajModulyDlaOkresu(okresFirmy.okresO);
        }

        //używane wyłączenie do ustawienia okresu wybranego przez użytkownika
        public static void UstawOkresUzytkownika(XOkresy okres)
        {
            // A null argument leaves both the current period and its module list unchanged;
            // ZmienOkres passes here whatever Szukaj returns.
            if (okres == null) return;
            okresFirmy = okres;

            okresyModuly = XOkresyModuly.DajModulyDlaOkresu(okresFirmy.okresO);
        }

        [InfraExecutable("Infra", "Zmiana okresu obrachunkowego")]
        [InfraPerm("XX", "ADMIN", "XOKRESO")]
        public void ZmienOkres()
        {
            // A separate controller with the same permissions runs the picker, and Szukaj gets no
            // parent window.
            CntrlXOkresy cntrX = new CntrlXOkresy(upr);

            UstawOkresUzytkownika(cntrX.Szukaj(null));
        }

        internal DataSet DajDane(DSXOkresy ds)
        {
            // The three tables are emptied before reloading so that repeated calls replace rows
            // instead of appending them; the same DataSet instance is filled and returned.
            ds.XModuly.Clear();
            ds.XOkresyModuly.Clear();
            ds.XOkresy.Clear();
            XModuly.DajWszystko(ds);
            XOkresy.DajWszystko(ds);
            XOkresyModuly.DajWszystko(ds);

            return ds;
        }

        internal int DajNumerKolejny()
        {
            return XOkresy.DajNastepnyNumer();
        }

        internal bool CzyDataKolidujeZInnymOkresem(DateTime data, int okresO)
        {
            return XOkresy.CzyDataKolidujeZInnymOkresem(data, okresO);
        }

        internal bool CzyDataKolidujeZInnymOkresem(XOkresy data)
        {
            return XOkresy.CzyDataKolidujeZInnymOkresem(data);
        }

        internal string DajZakresKolidujacegoOkresu(DateTime data, int okresO)
        {
            return XOkresy.DajZakresKolidujacegoOkresu(data, okresO);
        }

        internal string DajZakresKolidujacegoOkresu(XOkresy data)
        {
            return XOkresy.DajZakresKolidujacegoOkresu(data);
        }

        internal DateTime DajOstatniaDate()
        {
            return XOkresy.DajOstatniaDate();
        }

        internal bool CzyOstatniOkres(DateTime dataDo)
        {
            return XOkresy.CzyOstatniOkres(dataDo);
        }

        /// <summary>
        /// Opens the add/edit form in add mode, with this controller passed in, and returns
        /// whatever period that form gives back.
        /// </summary>
        internal XOkresy Dodaj(IWin32Window oknoRodzica)
        {
            FrmXOkresyDM modul = new FrmXOkresyDM(this, upr);
            return modul.UstawDodawanie(oknoRodzica);
        }

        internal XOkresy Modyfikuj(XOkresy xOkresy, IWin32Window oknoRodzica)
        {
            FrmXOkresyDM modul = new FrmXOkresyDM(this, upr);
            return modul.UstawModyfikacje(xOkresy, oknoRodzica);
        }

        internal XOkresy DajXOkresy(int numer)
        {
            return XOkresy.DajXOkres(numer);
        }

        internal void Usun(XOkresy xOkresy)
        {
            xOkresy.Usun();
        }

        public XOkresy Szukaj(IWin32Window oknoRodzica, string dodatkowytxtFormy = "")
        {
            FrmXOkresy modul = new FrmXOkresy(upr, this);

            // Any extra text is appended to the form caption after a space; the empty default
            // leaves the caption as it is.
            if (dodatkowytxtFormy != "")
                modul.Text = modul.Text + " " + dodatkowytxtFormy;

            return modul.Szukaj(oknoRodzica);
        }

        /// <summary>
        /// Case-insensitive linear search over the modules loaded for the current period, so "gin"
        /// matches "GIN". Requires okresyModuly to have been set by UstawOkresStartowy or
        /// UstawOkresUzytkownika.
        /// </summary>
        public static bool CzyModulDostepnyWOkresie(string modul)
        {
            bool ok = false;
            for (int i = 0; i < CntrlXOkresy.okresyModuly.Length; i++)
            {
                if (modul.ToUpper() == CntrlXOkresy.okresyModuly[i].ToUpper())
                {
                    ok = true;
                    break;
                }
            }
            return ok;
        }

        /// <summary>
        /// Clamps the current year into the selected period. If now is after dataDo, it yields
        /// dataDo's year; if before dataOd, dataOd's year; otherwise the current year. For example,
        /// a period from 2012-01-01 to 2012-12-31 read in 2014 gives 2012. okresFirmy must be set
        /// first.
        /// </summary>
        public static int RokWgOkresFirmyDataBiez
        {
            get
            {
                if (DateTime.Now > okresFirmy.dataDo)
                {
                    return okresFirmy.dataDo.Year;
                }
                else if (DateTime.Now < okresFirmy.dataOd)
                {
                    return okresFirmy.dataOd.Year;
                }
                else
                {
                    return DateTime.Now.Year;
                }
            }
        }
    }
}
