/*
 * Updates payment-settlement data in the finance ledger for mandate decisions. The two public
 * dialog entry points first require the global parameter "100ProgFK_" to equal "INFRA". They also
 * require the user to hold the MDT/FK/KSIEGOWANIE right, then open FrmKsiegowanieDec in a given
 * mode, passing this controller and the shared Uprawnienia object. UstawDatePlatnosci works on one
 * decision: it picks a settlement transaction code and due date from the decision's court, GITD
 * and due-date fields. It then finds matching FKRdekrety rows through up to four progressively
 * looser queries, rewrites those rows and shows a toast describing the last change made.
 */
using System;
using System.Linq;
using Infra.Mandaty.FKBufor;
using Infra.Exceptions;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra.Standardy;
using Infra.Formy;
using System.Data;
using System.Data.OleDb;
using Infra.GarmeTor;
using Infra.NFK;
using C1.Win.C1FlexGrid;
using C1.Win.C1FlexGrid.Util;
using Infra.Automaty;
using Infra.FrameworkExtensions.StringExtensions;

namespace Infra.Mandaty.Ksiegowanie
{
    using XOkresy = Infra.GarmeTor.XOkresy;
    /// <summary>
    /// Every operation here runs with the Uprawnienia given at construction; that object supplies
    /// the permission check, the database access and the login stamped on modified ledger rows.
    /// </summary>
    [InfraExecutable("MDT", "Księgowanie")]
    public class CntrlKsiegowanie
    {
        /// <summary>
        /// Uprawnienia uzytkownika.
        /// </summary>
        private Uprawnienia upr;

        /// <summary>
        /// Konstruktor na potrzeby automatu.
        /// </summary>
        public CntrlKsiegowanie(Uprawnienia upr)
        {
            this.upr = upr;
        }

        /// <summary>
        /// Factory that builds a new controller on each call, with nothing cached.
        /// </summary>
        public static CntrlKsiegowanie DajUchwyt(Uprawnienia upr)
        {
            return new CntrlKsiegowanie(upr);
        }

        /// <summary>
        /// The parameterless overload lets the executable framework invoke the function; it
        /// delegates with a null owner window, so the dialog opens without a parent.
        /// </summary>
        [InfraExecutable("MDT", "Księgowanie decyzji - Aktualizacja terminów płatności decyzji")]
        [InfraPerm("MDT", "FK", "KSIEGOWANIE")]
        public void AktTermPlatDec()
        {
            AktTermPlatDec(null);
        }

        public void AktTermPlatDec(IWin32Window parent)
        {
            // Without the INFRA finance module the function does not run: it shows a message and
            // returns before the permission check or any dialog is created.
            if (MDTParGlob.DajObiekt("100ProgFK_").tekstParam != "INFRA")
            {
                OknaDialogowe.AsteriskSzablon("Funkcja wymaga modułu INFRA FK");
                return;
            }
            // The permission is checked in code as well as declared by the attribute, so the
            // overload taking a parent window is guarded when called directly.
            if (!upr.CzyUprawniony("MDT", "FK", "KSIEGOWANIE"))
            {
                OknaDialogowe.BrakUprawnieniaDoFunkcji();
                return;
            }
            // The form receives this controller and the mode; the using block disposes it once the
            // modal dialog closes.
            using (FrmKsiegowanieDec frm = new FrmKsiegowanieDec(this, upr, FrmKsiegowanieDec.Tryb.AktTermPlatDec))
            {
                frm.ShowDialog(parent);
            }
        }

        /// <summary>
        /// Same flow as AktTermPlatDec, differing only in the mode passed to the form.
        /// </summary>
        [InfraExecutable("MDT", "Księgowanie decyzji - Wystawione decyzje")]

        [InfraPerm("MDT", "FK", "KSIEGOWANIE")]
        public void WystawioneDec()
        {
            WystawioneDec(null);
        }

        public void WystawioneDec(IWin32Window parent)
        {
            if (MDTParGlob.DajObiekt("100ProgFK_").tekstParam != "INFRA")
            {
                OknaDialogowe.AsteriskSzablon("Funkcja wymaga modułu INFRA FK");
                return;
            }
            if (!upr.CzyUprawniony("MDT", "FK", "KSIEGOWANIE"))
            {
                OknaDialogowe.BrakUprawnieniaDoFunkcji();
                return;
            }
            using (FrmKsiegowanieDec frm = new FrmKsiegowanieDec(this, upr, FrmKsiegowanieDec.Tryb.WystawioneDec))
            {
                frm.ShowDialog(parent);
            }
        }

        /// <summary>
        /// Sets the settlement transaction code and payment due date on the ledger entries of one
        /// decision. Expects dataWystawienia to be set, because it is cast to DateTime for the
        /// period lookup and, in the DN case, for the date arithmetic. Writes each matching row
        /// through FKRDekrety.Modyfikuj and reports the outcome only through a toast.
        /// </summary>
        public void UstawDatePlatnosci(MDTDecyzjeWITD decyzja)
        {
            string nowyTransNr = "";
            DateTime? nowaDataTerminPlatnosci = null;

            //Ustalenie rodzaju księgowania
            if (decyzja.CourtIndicator == true && decyzja.dataSad != null && ((DateTime)decyzja.dataSad).Year > 1753)
            {
                nowyTransNr = "DO";
                nowaDataTerminPlatnosci = decyzja.dataSad;
            }
            else if (decyzja.CourtIndicator == true && (decyzja.dataSad == null || ((DateTime)decyzja.dataSad).Year <= 1753))
            {
                nowyTransNr = "OD";
            }
            else if (decyzja.wskGITD == true && decyzja.dataGITD != null && ((DateTime)decyzja.dataGITD).Year > 1753)
            {
                nowyTransNr = "DO";
                nowaDataTerminPlatnosci = decyzja.dataGITD;
            }
            else if (decyzja.wskGITD == true && (decyzja.dataGITD == null || ((DateTime)decyzja.dataGITD).Year <= 1753))
            {
                nowyTransNr = "OD";
            }
            else if (decyzja.terminPlatnosci != null && ((DateTime)decyzja.terminPlatnosci).Year > 1753)
            {
                nowyTransNr = "DO";
                nowaDataTerminPlatnosci = decyzja.terminPlatnosci;
            }
            else //DN
            {
                // Fallback when no flag applies and no usable due date exists: the due date is the
                // issue date plus the day count stored as text in parameter "10TermPlatDec_". For
                // example, a value of "14" gives the issue date plus 14 days. Int32.Parse throws
                // if the text is not a whole number.
                MDTParGlob parTermPlatDec = MDTParGlob.DajObiekt("10TermPlatDec_");
                nowyTransNr = "DN";
                nowaDataTerminPlatnosci = ((DateTime)decyzja.dataWystawienia).AddDays(Int32.Parse(parTermPlatDec.tekstParam));
            }

            //Szukanie dekretu
            XOkresy okres = XOkresy.DajOkresDlaDaty((DateTime)decyzja.dataWystawienia, true);
            // The register symbol comes from the schema for the issue date's period, defaulting to
            // "RD" when no schema entry exists; the queries also accept the 'PK' register.
            string syRej = XIDokObceRejestrySchematy.DajObiekt(okres.okresO, 'M', '1', "WystawienieDec")?.syRejestruFK ?? "RD";
            string nrDecyzji = decyzja.nrDec.Right(15);
            // Up to four queries run in turn, each only if the previous one returned nothing. They
            // try an exact match on DekretDokNr, then DekretOpis matched with LIKE without
            // wildcards, then DekretDokNr and finally DekretOpis containing the number anywhere.
            // All of them restrict the results to WN accounts starting with 241-05.
            DataTable rows = upr.DajDostepBd().PolDajDT_DA(
                "select r.* from FKDowNag n \r\n" +
                "       left outer join FKDekrety d on d.OkresO=n.OkresO and n.Rok=d.Rok and n.Mies=d.Mies and n.DowodNr=d.DowodNr \r\n" +
                "       left outer join FKRdekrety r on d.OkresO=r.OkresO and r.Rok=d.Rok and r.Mies=d.Mies and r.DowodNr=d.DowodNr and d.NrPozycjiKs=r.NrPozycjiKs and d.NrDekretu=r.NrDekretu \r\n" +
                "       where (n.SyRejestru=@0 OR n.SyRejestru='PK') and d.DekretDokNr=@2 and KontoWN like '241-05%'",
                    syRej, DbType.String, syRej.Length,
                    okres.okresO, DbType.Int32, 4,
                    nrDecyzji, DbType.String, nrDecyzji.Length);
            if (rows == null || rows.Rows.Count == 0)
            {
                rows = upr.DajDostepBd().PolDajDT_DA(
                    "select r.* from FKDowNag n \r\n" +
                    "       left outer join FKDekrety d on d.OkresO=n.OkresO and n.Rok=d.Rok and n.Mies=d.Mies and n.DowodNr=d.DowodNr \r\n" +
                    "       left outer join FKRdekrety r on d.OkresO=r.OkresO and r.Rok=d.Rok and r.Mies=d.Mies and r.DowodNr=d.DowodNr and d.NrPozycjiKs=r.NrPozycjiKs and d.NrDekretu=r.NrDekretu \r\n" +
                    "       where (n.SyRejestru=@0 OR n.SyRejestru='PK')and d.DekretOpis like @2 and KontoWN like '241-05%'",
                        syRej, DbType.String, syRej.Length,
                        okres.okresO, DbType.Int32, 4,
                        nrDecyzji, DbType.String, nrDecyzji.Length);
            }
            if (rows == null || rows.Rows.Count == 0)
            {
                // The wildcard variants wrap the number in percent signs, which is why the
                // declared parameter length is the number's length plus 2.
                rows = upr.DajDostepBd().PolDajDT_DA(
                    "select r.* from FKDowNag n \r\n" +
                    "       left outer join FKDekrety d on d.OkresO=n.OkresO and n.Rok=d.Rok and n.Mies=d.Mies and n.DowodNr=d.DowodNr \r\n" +
                    "       left outer join FKRdekrety r on d.OkresO=r.OkresO and r.Rok=d.Rok and r.Mies=d.Mies and r.DowodNr=d.DowodNr and d.NrPozycjiKs=r.NrPozycjiKs and d.NrDekretu=r.NrDekretu \r\n" +
                    "       where (n.SyRejestru=@0 OR n.SyRejestru='PK') and d.DekretDokNr like @2 and KontoWN like '241-05%'",
                        syRej, DbType.String, syRej.Length,
                        okres.okresO, DbType.Int32, 4,
                        "%" + nrDecyzji + "%", DbType.String, nrDecyzji.Length + 2);
            }
            if (rows == null || rows.Rows.Count == 0)
            {
                rows = upr.DajDostepBd().PolDajDT_DA(
                    "select r.* from FKDowNag n \r\n" +
                    "       left outer join FKDekrety d on d.OkresO=n.OkresO and n.Rok=d.Rok and n.Mies=d.Mies and n.DowodNr=d.DowodNr \r\n" +
                    "       left outer join FKRdekrety r on d.OkresO=r.OkresO and r.Rok=d.Rok and r.Mies=d.Mies and r.DowodNr=d.DowodNr and d.NrPozycjiKs=r.NrPozycjiKs and d.NrDekretu=r.NrDekretu \r\n" +
                    "       where (n.SyRejestru=@0 OR n.SyRejestru='PK') and d.DekretOpis like @2 and KontoWN like '241-05%'",
                        syRej, DbType.String, syRej.Length,
                        okres.okresO, DbType.Int32, 4,
                        "%" + nrDecyzji + "%", DbType.String, nrDecyzji.Length + 2);
            }

            string gdzieInfo = "";
            // Each found row is handled separately, and rows whose SyRozrachTran is null are left
            // untouched. gdzieInfo is overwritten for every updated row, so only the last change
            // is reported.
            foreach (DataRow row in rows.Rows)
            {
                // A row with a different transaction code gets the new code, and also the new due
                // date when a usable one was chosen.
                if (!row.IsNull("SyRozrachTran") && row["SyRozrachTran"].ToString() != nowyTransNr)
                {
                    //Aktualizacja transakcji
                    string transNrOld = row["SyRozrachTran"].ToString();
                    string transNrOldNazwa = FKRozrachTran.DajObiekt(okres.okresO, transNrOld)?.nzRozrachTran;
                    string transNrNew = nowyTransNr;
                    string transNrNewNazwa = FKRozrachTran.DajObiekt(okres.okresO, transNrNew)?.nzRozrachTran;
                    // The date is written only when present and later than the cutoff built here.
                    // The OD branches never produce a date, so for them only the transaction code
                    // changes.
                    if (nowaDataTerminPlatnosci != null && nowaDataTerminPlatnosci > new DateTime(1999, 1, 1))
                    {
                        FKRDekrety dek = FKRDekrety.DataRow2FKRDekrety(row);
                        dek.syRozrachTran = nowyTransNr;
                        dek.dekretTermZapl = nowaDataTerminPlatnosci;
                        // The operator login and the current time are stamped on every modified
                        // row.
                        dek.oper = upr.Login;
                        dek.dataCzas = DateTime.Now;
                        dek.Modyfikuj();
                        gdzieInfo = "Decyzja w rozrachunkach została zaktualizowana z " + transNrOld + " – " + transNrOldNazwa + " z terminem płatności na dzień " +
                            (!row.IsNull("DekretDtZaplaty") ? ((DateTime)DateTime.Parse(row["DekretDtZaplaty"].ToString())).ToShortDateString() : "(brak)") + " - na " +
                            transNrNew + " – " + transNrNewNazwa + " z terminem płatności na dzień " + ((DateTime)nowaDataTerminPlatnosci).ToShortDateString();
                    }
                    else
                    {
                        // With no usable date, only the code, operator and timestamp change, and
                        // the stored due date stays as it was.
                        FKRDekrety dek = FKRDekrety.DataRow2FKRDekrety(row);
                        dek.syRozrachTran = nowyTransNr;
                        dek.oper = upr.Login;
                        dek.dataCzas = DateTime.Now;
                        dek.Modyfikuj();
                        gdzieInfo = "Decyzja w rozrachunkach została zaktualizowana z " + transNrOld + " – " + transNrOldNazwa + " - na " + transNrNew + " – " + transNrNewNazwa;
                    }
                }
                else if (!row.IsNull("SyRozrachTran") && row["SyRozrachTran"].ToString() == nowyTransNr)
                {
                    // A row already carrying the chosen code only has its due date refreshed; with
                    // no usable date the row is not modified at all.
                    if (nowaDataTerminPlatnosci != null && nowaDataTerminPlatnosci > new DateTime(1999, 1, 1))
                    {
                        //Aktualizacja terminu płatności
                        FKRDekrety dek = FKRDekrety.DataRow2FKRDekrety(row);
                        dek.dekretTermZapl = nowaDataTerminPlatnosci;
                        dek.oper = upr.Login;
                        dek.dataCzas = DateTime.Now;
                        dek.Modyfikuj();
                        gdzieInfo = "Decyzja w rozrachunkach została zaktualizowana z terminu płatności na dzień " +
                            (!row.IsNull("DekretDtZaplaty") ? ((DateTime)DateTime.Parse(row["DekretDtZaplaty"].ToString())).ToShortDateString() : "(brak)") + " - na termin płatności na dzień " + ((DateTime)nowaDataTerminPlatnosci).ToShortDateString();
                    }
                }
            }

            // No toast appears when no row was found or none needed a change.
            if (gdzieInfo != "")
            {
                InfraToastNotifier.Informacja(gdzieInfo, "");
            }
        }
    }
}
