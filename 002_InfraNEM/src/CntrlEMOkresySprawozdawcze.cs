/*
 * Manages the status of reporting periods, where each row is identified by okresO, rok and mies
 * within the company period taken from CntrlXOkresy.okresFirmy. PokazSlownik checks the caller's
 * rights and opens the period dictionary form, handing it this controller and the Uprawnienia it
 * was built with. DajWszystko loads period rows with their log. The Kontrola methods validate a
 * requested change and return a message, and the action methods write the new status or blokada
 * through the EMOkresySprawozdawcze Modyfikuj calls. The statuses are N, O, ZW and ZK. The checks
 * allow O→N, O→ZW and O or ZW→ZK, the open methods allow N→O and ZW or ZK→O as a reopening, and no
 * period may be opened while the one before it is still N.
 */
using System;
using System.Windows.Forms;
using Infra.Formy;
using Infra.GarmeTor;
using Infra.Standardy;
using Infra.Bezpieczenstwo;

namespace Infra.NEM
{
    // XOkresy.dll also holds a namespace XOkresy, which would hide this type from a using outside the namespace.
    using XOkresy = Infra.GarmeTor.XOkresy;

    /// <summary>
    /// Kontroler obsługi okresów sprawozdawczych w module Melvonia.
    /// </summary>
    [InfraExecutable("Infra", "NEM - okresy sprawozdawcze")]    
    [DbVersion(1, 54)]
    public class CntrlEMOkresySprawozdawcze
    {
        #region stale

        /// <summary>
        /// Kod statusu okresu "NIEAKTYWNY".
        /// </summary>
        public const string StatusNiektywnyKod = "N";

        /// <summary>
        /// Opis statusu okresu "NIEAKTYWNY".
        /// </summary>
        public const string StatusNiektywnyOpis = "Nieaktywny";

        /// <summary>
        /// Kod statusu okresu "OTWARTY".
        /// </summary>
        public const string StatusOtwartyKod = "O";

        /// <summary>
        /// Opis statusu okresu "OTWARTY".
        /// </summary>
        public const string StatusOtwartyOpis = "Otwarty";

        /// <summary>
        /// Kod statusu okresu "ZAMKNIĘTY WSTĘPNIE".
        /// </summary>
        public const string StatusZamknietyWstepnyKod = "ZW";

        /// <summary>
        /// Opis statusu okresu "ZAMKNIĘTY WSTĘPNIE"
        /// </summary>
        public const string StatusZamknietyWstepnyOpis = "Zamknięty - etap wstępny";

        /// <summary>
        /// Kod statusu okresu "ZAMKNIĘTY".
        /// </summary>
        public const string StatusZamknietyKod = "ZK";

        /// <summary>
        /// Opis statusu okresu "ZAMKNIĘTY"
        /// </summary>
        public const string StatusZamknietyOpis = "Zamknięty";


        /// <summary>
        /// Status otwarcia okresu w module X-Okresy.
        /// </summary>
        public const string XOkresyModulyStatusOtwarty = "O";

        /// <summary>
        /// Status ponownego otwarcia okresu w module X-Okresy.
        /// </summary>
        public const string XOkresyModulyStatusOtwartyPonownie = "OP";

        /// <summary>
        /// Status zamknięcia okresu w module X-Okresy.
        /// </summary>
        public const string XOkresyModulyStatusZamkniety = "Z";

        #endregion

        #region stale - wiersze slownika okresow sprawozdawczych

        /// <summary>
        /// Kod miesiąca wiersza ze zbiorczymi bilansami otwarcia.
        /// </summary>
        public const int MiesiacBilansOtwarcia = 0;

        /// <summary>
        /// Nazwa miesiąca wiersza ze zbiorczymi bilansami otwarcia.
        /// </summary>
        public const string MiesiacBilansOtwarciaOpis = "Bilans otwarcia";

        /// <summary>
        /// Kod miesiąca wiersza ze zbiorczymi bilansami zamknięcia.
        /// </summary>
        public const int MiesiacBilansZamkniecia = 90;

        /// <summary>
        /// Nazwa miesiąca wiersza ze zbiorczymi bilansami zamknięcia.
        /// </summary>
        public const string MiesiacBilansZamknieciaOpis = "Bilans zamknięcia";

        /// <summary>
        /// Kod miesiąca wiersza ze zbiorczymi korektami do bilansów rozliczenia.
        /// </summary>
        public const int MiesiacBilansZamknieciaKorekta = 91;

        /// <summary>
        /// Nazwa miesiąca wiersza ze zbiorczymi korektami do bilansów rozliczenia.
        /// </summary>
        public const string MiesiacBilansZamknieciaKorektaOpis = "Korekty do bilansu zamknięcia";

        #endregion

        /// <summary>
        /// Stała - wartość "BŁĄD" 
        /// </summary>
        public const string BLAD = "BŁĄD";

        /// <summary>
        /// Permissions passed in at construction; PokazSlownik reads them for the rights check and
        /// passes them on to the form.
        /// </summary>
        private Uprawnienia upr;

        ///<summary>
        /// Konstruktor
        ///</summary>
        public CntrlEMOkresySprawozdawcze(Uprawnienia upr)
        {
            this.upr = upr;
        }

        /// <summary>
        /// Pobranie uchwytu to obsługi kontrolera CntrlEMOkresySprawozdawcze.
        /// </summary>
        /// <param name="upr">Uprawnienia.</param>
        /// <returns>Uchwyt do kontrolera CntrlEMOkresySprawozdawcze.</returns>
        public static CntrlEMOkresySprawozdawcze DajUchwyt(Uprawnienia upr)
        {
            // Builds a new controller on every call, so no state is shared between handles.
            return new CntrlEMOkresySprawozdawcze(upr);
        }

        /// <summary>
        /// Wywołanie słownika okresów sprawozdawczych.
        /// </summary>
        [InfraExecutable("Infra", "Okresy sprawozdawcze modułu MELVONIA")]
        [InfraPerm("EM", "SLOW", "OKRESY")]
        public void PokazSlownik()
        {
            // Uses the same module, group and function triple as the InfraPerm attribute; without
            // this right the user only sees the no-permission dialog and no form opens.
            if (upr.CzyUprawniony("EM", "SLOW", "OKRESY"))
            {
                // The form is bound to whichever company period CntrlXOkresy holds at the moment
                // the dictionary is opened.
                XOkresy okres = CntrlXOkresy.okresFirmy;
                // ShowDialog blocks until the user closes the window, after which using disposes
                // the form.
                using (FrmEMOkresySprawozdawcze frmOkresySprawozdawcze = new FrmEMOkresySprawozdawcze(upr, this, okres))
                {
                    frmOkresySprawozdawcze.ShowDialog();
                }
            }
            else
            {
                OknaDialogowe.BrakUprawnieniaDoFunkcji();
            }
        }

        /// <summary>
        /// Clears both tables first so a reload replaces rows rather than appending them, then
        /// fills the periods and their log for the one okresO; returns the same dataset instance it
        /// was given.
        /// </summary>
        internal DSEMOkresySprawozdawcze DajWszystko(DSEMOkresySprawozdawcze ds, int okresO)
        {
            ds.EMOkresySprawozdawcze.Clear();
            ds.EMOkresySprawozdawcze_LOG.Clear();
            EMOkresySprawozdawcze.DajWszystkoOkresOMod(ds, okresO);
            EMOkresySprawozdawcze_LOG.DajWszystkoOkresOMod(ds, okresO);
            return ds;
        }

        /// <summary>
        /// Maps a month code to its display name: 0, 90 and 91 give the balance-row labels and 1–12
        /// the Polish month names. Any other value, e.g. 13 or 89, matches no case and returns
        /// null, so callers must be ready for null.
        /// </summary>
        internal string DajMiesiacSlownie(int miesiac)
        {
            String miesiacTekst = null;

            switch (miesiac)
            {
                case MiesiacBilansOtwarcia:
                    miesiacTekst = MiesiacBilansOtwarciaOpis;
                    break;
                case 1:
                    miesiacTekst = "Styczeń";
                    break;
                case 2:
                    miesiacTekst = "Luty";
                    break;
                case 3:
                    miesiacTekst = "Marzec";
                    break;
                case 4:
                    miesiacTekst = "Kwiecień";
                    break;
                case 5:
                    miesiacTekst = "Maj";
                    break;
                case 6:
                    miesiacTekst = "Czerwiec";
                    break;
                case 7:
                    miesiacTekst = "Lipiec";
                    break;
                case 8:
                    miesiacTekst = "Sierpień";
                    break;
                case 9:
                    miesiacTekst = "Wrzesień";
                    break;
                case 10:
                    miesiacTekst = "Październik";
                    break;
                case 11:
                    miesiacTekst = "Listopad";
                    break;
                case 12:
                    miesiacTekst = "Grudzień";
                    break;
                case MiesiacBilansZamkniecia:
                    miesiacTekst = MiesiacBilansZamknieciaOpis;
                    break;
                case MiesiacBilansZamknieciaKorekta:
                    miesiacTekst = MiesiacBilansZamknieciaKorektaOpis;
                    break;
            }

            return miesiacTekst;
        }

        /// <summary>
        /// Computes the row that comes before (rok, mies), used by both open methods to check the
        /// predecessor. Traces: mies 0 gives (rok, -1), a value none of the month constants use;
        /// the month matching the company period's dataOd gives (rok, 0); mies 5 gives (rok, 4);
        /// mies 1 gives (rok-1, 12); mies 91 gives (rok, 90); a negative mies throws
        /// ArgumentException.
        /// </summary>
        internal void DajPoprzedniRokMiesiac(int rok, int mies, out int popRok, out int popMies)
        {
            DateTime okrFirmyDataOd = CntrlXOkresy.okresFirmy.dataOd;

            // The opening-balance row is first in the sequence, so it gets the sentinel -1 instead
            // of a real predecessor.
            if (mies == MiesiacBilansOtwarcia)
            {
                popRok = rok;
                popMies = -1;
            }
            else
                if (rok == okrFirmyDataOd.Year && mies == okrFirmyDataOd.Month)
                {
                    popRok = rok;
                    popMies = MiesiacBilansOtwarcia;
                }
                else
                {
                    // Also covers the balance codes, so 90 steps back to 89 and 91 to 90.
                    if (mies > 1)
                    {
                        popRok = rok;
                        popMies = mies - 1;
                    }
                    else
                        if (mies == 1)
                        {
                            popRok = rok - 1;
                            popMies = 12;
                        }
                        else
                            throw new ArgumentException("Nie można wyznaczyć poprzedniego roku i miesiąca dla podanych danych");
                }
        }

        /// <summary>
        /// Returns true with bladInfo null only when the period is open and EMDokOper reports no
        /// untransferred documents; each failure returns false with a user message. The status is
        /// tested first, so no document query runs for a period that is not open. okresO, rok and
        /// mies are read through .Value, which throws InvalidOperationException if any is null.
        /// </summary>
        internal bool KontrolaZamkniecieWstepne(EMOkresySprawozdawcze okres, out string bladInfo)
        {
            if (okres.status != StatusOtwartyKod)
            {
                bladInfo = "Nie można zamknąć wstępnie okresu o statusie różnym od otwartego";
                return false;
            }

            if (EMDokOper.CzyWystepujaDokumentyNieprzekazane(okres.okresO.Value, okres.rok.Value, okres.mies.Value))
            {
                bladInfo = "Występują dokumenty nie przekazane na kartoteki. Zamknięcie wstępne niemożliwe.";
                return false;
            }

            bladInfo = null;
            return true;
        }

        /// <summary>
        /// Follows the same pattern as the preliminary-close check but also accepts ZW, so a period
        /// can be closed finally either straight from O or after the preliminary stage.
        /// </summary>
        internal bool KontrolaZamkniecieKoncowe(EMOkresySprawozdawcze okres, out string bladInfo)
        {
            if (okres.status != StatusOtwartyKod && okres.status != StatusZamknietyWstepnyKod)
            {
                bladInfo = "Nie można zamknąć okresu o statusie różnym od 'otwarty' i różnym od 'zamknięty wstępnie'";
                return false;
            }

            if (EMDokOper.CzyWystepujaDokumentyNieprzekazane(okres.okresO.Value, okres.rok.Value, okres.mies.Value))
            {
                bladInfo = "Występują dokumenty nie przekazane na kartoteki. Zamknięcie końcowe niemożliwe.";
                return false;
            }

            bladInfo = null;
            return true;
        }

        /// <summary>
        /// Stricter than the close checks: it uses CzyWystepujaDokumenty, so any document in the
        /// period, transferred or not, blocks setting it back to inactive.
        /// </summary>
        internal bool KontrolaNadanieStatusuNieaktywny(EMOkresySprawozdawcze okresSpraw, out string bladInfo)
        {
            if (okresSpraw.status != StatusOtwartyKod)
            {
                bladInfo = "Nie można nadać statusu 'nieaktywny' dla okresu o statusie innym niż 'otwarty'";
                return false;
            }

            if (EMDokOper.CzyWystepujaDokumenty(okresSpraw.okresO.Value, okresSpraw.rok.Value, okresSpraw.mies.Value))
            {
                bladInfo = "Występują dokumenty w danym okrsie. Ustawienie statusu 'nieaktyny' niemożliwe.";
                return false;
            }

            bladInfo = null;
            return true;
        }

        /// <summary>
        /// Tests the status only; unlike the close checks it makes no document query, so blocking
        /// is allowed in O or ZW whatever documents exist.
        /// </summary>
        internal bool KontrolaBlokadaWprowadzaniaDokumentow(EMOkresySprawozdawcze okresSpraw, out string bladInfo)
        {
            if (okresSpraw.status != StatusOtwartyKod && okresSpraw.status != StatusZamknietyWstepnyKod)
            {
                bladInfo = "Nie można zablokować wprowadzania dokuemntów dla okresu o statusie innym niż 'otwarty' lub 'zamknięty wstępnie'";
                return false;
            }
            
            bladInfo = null;
            return true;
        }

        /// <summary>
        /// Describes one log entry by comparing it with the entry before it. Both entries must
        /// share okresO, rok and mies, and the earlier entry's Akcja must be "Dopisano" or
        /// "Zmieniono na"; otherwise the result is "Błąd logu". A status change is named after the
        /// new status, with the reopening flag taking precedence, and an unchanged status means the
        /// entry records a blokada change. Example: previous O, current ZW, not reopened →
        /// "Zamknięcie okresu - etap wstępny"; previous ZK, current O with CzyPonowneOtwarcie →
        /// "Ponowne otwarcie okresu".
        /// </summary>
        internal string DajOpisAkcjiLog(
            DSEMOkresySprawozdawcze.EMOkresySprawozdawcze_LOGRow logRow, 
            DSEMOkresySprawozdawcze.EMOkresySprawozdawcze_LOGRow poprzedniLogRow)
        {
            // The null test comes first, and || short-circuits, so no member of poprzedniLogRow is
            // read when it is null.
            if (poprzedniLogRow == null 
                || poprzedniLogRow.OkresO != logRow.OkresO 
                || poprzedniLogRow.Rok != logRow.Rok 
                || poprzedniLogRow.Mies != logRow.Mies
                || (poprzedniLogRow.Akcja != "Dopisano"
                    && poprzedniLogRow.Akcja != "Zmieniono na"))
            {
                return "Błąd logu";
            }

            if (logRow.Status != poprzedniLogRow.Status)
            {
                if (!logRow.CzyPonowneOtwarcie)
                {
                    if (logRow.Status == StatusNiektywnyKod)
                    {
                        return "Ustalenie okresu - Nieaktywny";
                    }
                    else if (logRow.Status == StatusOtwartyKod)
                    {
                        return "Otwarcie okresu";
                    }
                    else if (logRow.Status == StatusZamknietyWstepnyKod)
                    {
                        return "Zamknięcie okresu - etap wstępny";
                    }
                    else if (logRow.Status == CntrlEMOkresySprawozdawcze.StatusZamknietyKod)
                    {
                        return "Zamknięcie okresu - etap końcowy";
                    }

                    // Reached only when the new status is none of the four status codes.
                    return "BŁĄD PROJEKTU - PROGRAMU";
                }
                else
                {
                    return "Ponowne otwarcie okresu";
                }
            }
            else
            {
                // With the status unchanged, Blokada alone chooses the wording, so an entry that
                // repeats the same blokada value still reads as set or lifted.
                if (logRow.Blokada)
                {
                    return "Ustawienie czasowej blokady";
                }
                else
                {
                    return "Zniesienie czasowej blokady";
                }
            }
        }

        /// <summary>
        /// Opens an inactive period for the first time. It throws ArgumentException for any other
        /// status, and InvalidOperationException when the preceding row exists and is still N,
        /// which forces months to be opened in order. When no preceding row is found (null) the
        /// opening goes ahead; for the opening-balance row the lookup uses month -1.
        /// </summary>
        internal void OtworzOkres(EMOkresySprawozdawcze okresSpraw)
        {
            if (okresSpraw.status != StatusNiektywnyKod)
            {
                throw new ArgumentException("Nie można otworzyć okresu o statusie innym niż Nieaktywny");
            }

            int popRok, popMies;
            DajPoprzedniRokMiesiac(okresSpraw.rok.Value, okresSpraw.mies.Value, out popRok, out popMies);
            EMOkresySprawozdawcze poprzedniOkresSpraw = EMOkresySprawozdawcze.DajObiekt(okresSpraw.okresO, popRok, popMies);
            if (poprzedniOkresSpraw != null && poprzedniOkresSpraw.status == StatusNiektywnyKod)
            {
                throw new InvalidOperationException("Występuje wcześniejszy nieaktywny miesiąc - otwarcie miesiąca niemożliwe");
            }

            // Cleared so this change is not marked as a reopening.
            okresSpraw.czyPonowneOtwarcie = false;
            okresSpraw.status = StatusOtwartyKod;
            okresSpraw.ModyfikujOtwarcieOkresu();
        }

        /// <summary>
        /// Applies the same predecessor rule as OtworzOkres, but starts from ZK or ZW and sets
        /// czyPonowneOtwarcie to true so the change is marked as a reopening; it saves through
        /// ModyfikujOtwarciePonowneOkresu rather than the first-opening call.
        /// </summary>
        internal void OtworzPonownieOkres(EMOkresySprawozdawcze okresSpraw)
        {
            if (okresSpraw.status != StatusZamknietyKod && okresSpraw.status != StatusZamknietyWstepnyKod)
            {
                throw new ArgumentException("Nie można otworzyć ponownie okresu o statusie innym niż Zamknięty lub Zamknięty - etap wstępny");
            }

            int popRok, popMies;
            DajPoprzedniRokMiesiac(okresSpraw.rok.Value, okresSpraw.mies.Value, out popRok, out popMies);
            EMOkresySprawozdawcze poprzedniOkresSpraw = EMOkresySprawozdawcze.DajObiekt(okresSpraw.okresO, popRok, popMies);
            if (poprzedniOkresSpraw != null && poprzedniOkresSpraw.status == StatusNiektywnyKod)
            {
                throw new InvalidOperationException("Występuje wcześniejszy nieaktywny miesiąc - otwarcie miesiąca niemożliwe");
            }

            okresSpraw.czyPonowneOtwarcie = true;
            okresSpraw.status = StatusOtwartyKod;
            okresSpraw.ModyfikujOtwarciePonowneOkresu();
        }

        /// <summary>
        /// Checks no status here; the status and document rules sit in KontrolaZamkniecieWstepne,
        /// which should be called first, with this method run only when it returns true.
        /// </summary>
        internal void ZamknijWstepnieOkres(EMOkresySprawozdawcze okresSpraw)
        {
            okresSpraw.czyPonowneOtwarcie = false;
            okresSpraw.status = StatusZamknietyWstepnyKod;
            okresSpraw.ModyfikujZamkniecieOkresu();
        }

        /// <summary>
        /// Pairs with KontrolaZamkniecieKoncowe in the same way. It shares
        /// ModyfikujZamkniecieOkresu with the preliminary close and differs only in the status code
        /// written.
        /// </summary>
        internal void ZamknijKoncowoOkres(EMOkresySprawozdawcze okresSpraw)
        {
            okresSpraw.czyPonowneOtwarcie = false;
            okresSpraw.status = StatusZamknietyKod;
            okresSpraw.ModyfikujZamkniecieOkresu();
        }

        /// <summary>
        /// Pairs with KontrolaNadanieStatusuNieaktywny and saves through the general Modyfikuj
        /// rather than a call specific to the change.
        /// </summary>
        internal void NadajStatusNieaktywny(EMOkresySprawozdawcze okresSpraw)
        {
            okresSpraw.czyPonowneOtwarcie = false;
            okresSpraw.status = StatusNiektywnyKod;
            okresSpraw.Modyfikuj();
        }

        /// <summary>
        /// Pairs with KontrolaBlokadaWprowadzaniaDokumentow. It sets blokada only and leaves the
        /// status as it is, which is the case DajOpisAkcjiLog reports as setting a temporary block.
        /// </summary>
        internal void ZablokujWprowadzanieDokumentow(EMOkresySprawozdawcze okresSpraw)
        {
            okresSpraw.czyPonowneOtwarcie = false;
            okresSpraw.blokada = true;
            okresSpraw.ModyfikujBlokada();
        }
    }
}
