/*
 * Handles payment reminders tied to decisions: it opens the editors for two reminder print
 * templates, shows the reminder dictionary and the undelivered-reminders report, adds a reminder
 * for a decision, builds the amount and interest rows for a reminder, and fills the tags of a
 * reminder printout. Each instance holds one permission object. That object is passed to every
 * form it opens and is also used for database access, permission checks and the login written on
 * new rows. The two template editors run only when parameter "01MagicWord" holds the true string
 * and the period connection-string parameter exists. The print tags read amount and interest rows
 * back through MDTUpomnieniaOdsetki lookups by decision and reminder number.
 */
using System;
using System.Linq;
using System.Text;

using System.Data.SqlClient;

using System.Windows.Forms;

using Infra;
using Infra.GarmeTor;
using Infra.Mandaty;
using Infra.Mandaty.Odsetki;
using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra.Standardy;

//.................... DRUK .............
using SyvaTia;

namespace Infra.Mandaty
{
    /// <summary>
    /// Organizuje pracę z upomnieniami w ramach modułu windykacji i egzekucji MDT w systemie finansowo-księgowym Infra
    /// </summary>
    /// <version>1.0</version>

    //.........................INFRA...................

    [InfraExecutable("MDT", "Słownik upomnień")]     // adnotacje potrzebne do definicji menu  (InfraMenu)

    //.........................KLASA ....................
    public class CntrlMDTUpomnienia
    {
        //.....ZMIENNE
        Uprawnienia upr;

        //..............KONSTRUKTOR ........
        public CntrlMDTUpomnienia(Uprawnienia upr)
        {
            // The permission object is kept for the whole life of the controller and reused by
            // every method and every form this controller creates.
            this.upr = upr;
        }

        //--------------------------DAJ UCHWYT KONTROLERA-------------------------------
        /// <summary>
        /// Daje uchwyt do kontrolera
        /// </summary>
        /// <returns>kontroler MDTUpomnienia</returns>
        public static CntrlMDTUpomnienia DajUchwyt(Uprawnienia upr)
        {
            // Creates a new controller on each call; instances share no state, so every caller
            // gets its own.
            return new CntrlMDTUpomnienia(upr);
        }

        //--------------------------------EDYTUJ WZORZEC UPOMNIEN-----------------------------
        /// <summary>
        /// Deinstaluje i otwiera wzorzec upomnień na module DOK
        /// </summary>
        [InfraExecutable("MDT", "Edycja wzorca upomnień GITD")]   //.......metoda zwyczajna
        [InfraPerm("MDT", "SLOW", "UPOMNIENIA")]
        public void EdytujWzorzec()
        {
            // The comparison is an exact string match against bool.TrueString ("True"), so any
            // other text, including "true" or an empty value, keeps the editor locked.
            if (MDTParGlob.DajObiekt("01MagicWord").tekstParam != bool.TrueString)
            {
                OknaDialogowe.AsteriskSzablon("Funkcja edytowalnych upomnień zablokowana. By odblokować, proszę skontaktować się z firmą INFRA", "Funkcja zablokowana");
                return;
            }

            // The DOK module is installed before its environment is set up; the connection string
            // comes from the "10ConStr" parameter of the current company period.
            XParGlob par = XParGlob.DajObiekt(CntrlXOkresy.okresFirmy.okresO, "10ConStr"); //.....relacja baza-firma-okres
            ///...............USTAWIENIE KONTEKSTU PODSYSTEMU DOK...............
            // Without the parameter an error is shown and the template editor is not opened.
            if (par == null)
            {
                OknaDialogowe.ErrorSzablon("Proszę zainstalować parametry domyślne systemu INFRA");
                return;
            }
            // The connection string is passed first to InstallDok and then to UstawSrodowisko
            // together with the application start folder; both run before WzorceCntrl is created.
            CntrlMandaty.InstallDok(par.tekstParam);
            Start.UstawSrodowisko(par.tekstParam, Application.StartupPath);
            //...............
            WzorceCntrl ctWzorceCntrl = new WzorceCntrl();
            // Opens the template with module "MDT", group "UPOM" and code "UPGITD";
            // EdytujWzorzecBO below follows the same steps and differs only in the code "UPGITDBO"
            // and the title.
            ctWzorceCntrl.EdytujNowyLubIstniejacyWzorzec("MDT", "UPOM", "UPGITD", "Upomnienie GITD", 0, null);
        }

        //--------------------------------EDYTUJ WZORZEC BEZ ODSETEK UPOMNIEN----------------
        /// <summary>
        /// Deinstaluje i otwiera wzorzec upomnień na module DOK
        /// </summary>
        [InfraExecutable("MDT", "Edycja wzorca upomnień GITD - bez odsetek")]   //.......metoda zwyczajna
        [InfraPerm("MDT", "SLOW", "UPOMNIENIA")]
        public void EdytujWzorzecBO()
        {
            // Uses the same feature gate as EdytujWzorzec, so both templates are unlocked or
            // locked together by one parameter.
            if (MDTParGlob.DajObiekt("01MagicWord").tekstParam != bool.TrueString)
            {
                OknaDialogowe.AsteriskSzablon("Funkcja edytowalnych upomnień zablokowana. By odblokować, proszę skontaktować się z firmą INFRA", "Funkcja zablokowana");
                return;
            }

            // The parameter is looked up for the current company period, so each period can point
            // to its own database.
            XParGlob par = XParGlob.DajObiekt(CntrlXOkresy.okresFirmy.okresO, "10ConStr"); //.....relacja baza-firma-okres
            //...............USTAWIENIE KONTEKSTU PODSYSTEMU DOK...............
            if (par == null)
            {
                OknaDialogowe.ErrorSzablon("Proszę zainstalować parametry domyślne systemu INFRA");
                return;
            }
            CntrlMandaty.InstallDok(par.tekstParam);
            Start.UstawSrodowisko(par.tekstParam, Application.StartupPath);
            //...............
            WzorceCntrl ctWzorceCntrl = new WzorceCntrl();
            // Opens the no-interest variant of the reminder template under its own code, so the
            // two templates are stored and edited separately.
            ctWzorceCntrl.EdytujNowyLubIstniejacyWzorzec("MDT", "UPOM", "UPGITDBO", "Upomnienie GITD - Bez Odsetek", 0, null);
        }

        //--------------------------------POKAŻ SŁOWNIK--------------------------------
        /// <summary>
        /// Wywołuje formatkę słownika upomnień
        /// </summary>
        [InfraExecutable("MDT", "Słownik upomnień")]   //.......metoda zwyczajna
        [InfraPerm("MDT", "SLOW", "UPOMNIENIA")]
        public void PokazSlownik()
        {
            #region KomendaSQL
            //Aby zapewnić stabilność w szczególnych przypadkach i wersjach programu, gdy parametr słownikowy nie został dodany
            StringBuilder strBuild = new StringBuilder();
            // Builds one INSERT that adds the "60OstrzUpO" warning parameter in group "200Upom".
            // GenerujZnacznikiUpomnienie reads that parameter for the OSTRZUP tag when a decision
            // carries interest.
            strBuild.Append("INSERT INTO [dbo].[MDTParGlob]\r\n           ([SyParam]\r\n           ,[Typ]\r\n           ,[NaParam]\r\n           ,[SyGrupy]\r\n           ,[NaGrupy]\r\n           ,[TekstParam]\r\n           ,[DodOpisParam]\r\n           ,[Status]\r\n           ,[Aktywna]\r\n           ,[Oper]\r\n           ,[DataCzas])");
            strBuild.Append("\r\n     VALUES");
            strBuild.Append("\r\n           ('60OstrzUpO'");
            strBuild.Append("\r\n           ,'T'");
            strBuild.Append("\r\n           ,'Ostrzeżenie odsetkowe'");
            strBuild.Append("\r\n           ,'200Upom'");
            strBuild.Append("\r\n           ,'Upomnienie'");
            strBuild.Append("\r\n           ,'W przypadku niewpłacenia należności wraz z odsetkami we wskazanym terminie, zostanie wszczęte postepowanie egzekucyjne w celu ściągnięcia ww. należności w trybie egzekucji administracyjnej, co spowoduje dodatkowe obciążenie kosztami egzekucji.'");
            strBuild.Append("\r\n           ,''");
            strBuild.Append("\r\n           ,''");
            strBuild.Append("\r\n           ,1");
            strBuild.Append("\r\n           ,'INSTALACJA'");
            strBuild.Append("\r\n           ,'01-01-2018')");

            // Any exception from the insert is swallowed, for example when the database rejects
            // the row, so the dictionary still opens whether or not the row was added.
            try { upr.DajDostepBd().PolBezW(strBuild.ToString()); }
            catch { }


            // Opens the dictionary with no owner window; the permission check happens inside the
            // overload.
            PokazSlownik(null);

            #endregion
        }

        //--------------------------------POKAŻ SŁOWNIK--------------------------------
        /// <summary>
        /// Pokazuje słownik upomnień
        /// </summary>
        /// <param name="parent">okno rodzica</param>
        public void PokazSlownik(IWin32Window parent)
        {
            // Checks the same module, group and function triple named in the InfraPerm attributes,
            // so direct callers of this overload are held to the same rule.
            if (!upr.CzyUprawniony("MDT", "SLOW", "UPOMNIENIA"))
            {
                OknaDialogowe.BrakUprawnieniaDoFunkcji();
                return;
            }

            // The using block disposes the form once the modal dialog closes.
            using (FrmMDTUpomnienia frm = new FrmMDTUpomnienia(this, upr))
                frm.ShowDialog(parent);
        }

        [InfraExecutable("MDT", "Wykaz upomnień niedostarczonych"), InfraPerm("MDT", "SLOW", "UPOMNIENIA")]
        public void WydrukNiedostarczonych()
        {
            // The period picker starts at one month before today and ends today. The report form
            // is created before the picker is shown, and both are disposed whatever the result.
            // The report is shown only when the picker returns OK.
            using (Decyzje.FrmWyborOkresu wybor = new Decyzje.FrmWyborOkresu(DateTime.Today.AddMonths(-1), DateTime.Today))
            using (FrmUpomNiedWydruk wydruk = new FrmUpomNiedWydruk(upr, this))
                if (wybor.ShowDialog() == DialogResult.OK)
                    wydruk.PokazWydruk(null, wybor.DaneWprowadzoneOkresOd, wybor.DaneWprowadzoneOkresDo);
        }

        //-----------------------Dodaj upomnienie ------------------
        /// <summary>
        /// Dodaje upomnienie
        /// </summary>
        /// <param name="decyzja"></param>
        /// <param name="parent"></param>
        public void DodajUpomnienie(MDTDecyzje decyzja, Form parent)
        {
            // The editing form is disposed after Dopisz returns, so Dopisz must finish its work
            // before returning.
            using (FrmMDTUpomnieniaDM frm = new FrmMDTUpomnieniaDM(this, upr))
                frm.Dopisz(decyzja, parent);
        }

        //------------------------Daje dataset upomnienia odsetki
        /// <summary>
        /// Daje dataset upomnienia odsetki
        /// </summary>
        /// <param name="upom"></param>
        /// <param name="decyzja"></param>
        /// <returns>Dataset z uzupełnioną tabelą o odsetkach</returns>
        public DSUpomnienia DajUpomnieniaOdsetki(MDTUpomnienia upom, MDTDecyzje decyzja)
        {
            // The dataset is first filled with the decision's existing reminder data by
            // DajWszystko; the interest rows below are then added to the same dataset.
            DSUpomnienia ds = new DSUpomnienia();
            MDTUpomnienia.DajWszystko(decyzja, ds);
            CntrlOdsetki odset = new CntrlOdsetki(upr);

            // The row number is incremented after every added row, so principal and interest rows
            // share one sequence starting at 0.
            int numer = 0;
            decimal kwotaDecyzji = decyzja.KwotaDecyzjiPoZmianach();
            decimal suma;
            suma = 0;
            // The "100Odsetki" parameter text is copied onto each interest row.
            string nrSlUprawnien = MDTParGlob.DajObiekt("100Odsetki").tekstParam;
            // A zero or negative decision amount returns the dataset as filled by DajWszystko,
            // with no new rows.
            if (kwotaDecyzji <= 0) return ds;

            if (decyzja.wskRaty.Value)
            {
                // For instalment decisions, payments of types "R" and "G" are summed and then used
                // up against instalments in their listed order.
                suma = MDTWplatySzczegoly.DajSumeWplat(decyzja, new string[] { "R", "G" }, null, false);
                MDTRaty.GetAllForDecision(ds, decyzja.nrDec);
                // Example: payments 150 and instalments 100, 100, 100. The first is fully covered
                // (remaining payment 50). The second gets a row for 50 and resets the payment to
                // 0. The third gets a row for 100. Rows stop once kwotaDecyzji falls to zero or
                // below.
                foreach (DSUpomnienia.MDTRatyRow rat in ds.MDTRaty.Rows)
                {
                    // Fully covered instalments add no row; their amount is only taken off the
                    // remaining payment total.
                    if (rat.KwotaRaty <= suma)
                        suma -= rat.KwotaRaty;
                    else if (kwotaDecyzji > 0)
                    {
                        decimal kwotaRaty = rat.KwotaRaty - suma;
                        // The interest value does not depend on the instalment, so only the first
                        // listed instalment gets an interest row with the amount computed up to the
                        // reminder's issue date.
                        decimal odsetki = odset.DajNaliczoneOdsetki(decyzja, false, true, upom.dataWyst.Value, null, false, false);
                        // The principal row carries the unpaid part of the instalment with an
                        // empty code, zero rate and zero interest. Its day count is the issue date
                        // minus the payment date from DajDatePlatnosci, which is negative when the
                        // reminder is issued before that date.
                        ds.MDTUpomnieniaOdsetki.AddMDTUpomnieniaOdsetkiRow(decyzja.nrDec, upom.nrUpomnienia, numer, kwotaRaty, rat.DataRaty, "", 0, upom.dataWyst.Value.Subtract(odset.DajDatePlatnosci(rat.DataRaty, false)).Days, rat.DataRaty, upom.dataWyst.Value, 0, upr.Login, DateTime.Now);
                        numer++;
                        // An interest row is added only when interest is positive and only for the
                        // first listed instalment; it carries zero amount, the parameter
                        // "100Odsetki" value and the decision's interest rate.
                        if (odsetki > 0 && numer == 1)
                        {
                            // Because numer is already 1 after the first principal row, this fires
                            // for the first instalment not fully covered by payments, not for the
                            // first instalment in the list.
                            ds.MDTUpomnieniaOdsetki.AddMDTUpomnieniaOdsetkiRow(decyzja.nrDec, upom.nrUpomnienia, numer, 0, rat.DataRaty, nrSlUprawnien, MDTDecyzje.DajStawkeOdsetekDlaDecyzji(decyzja.nrDec), upom.dataWyst.Value.Subtract(odset.DajDatePlatnosci(rat.DataRaty, false)).Days, rat.DataRaty, upom.dataWyst.Value, odsetki, upr.Login, DateTime.Now);
                            numer++;
                        }
                        kwotaDecyzji -= kwotaRaty;
                        // Once a partial payment has been applied to one instalment, later
                        // instalments are counted at their full amount.
                        suma = 0;                        
                    }
                }
            }
            else
            {
                // For single-payment decisions the due date after changes is used, falling back to
                // today when there is none.
                DateTime? term = decyzja.TerminPlatnosciPoZmianach(null);
                if (term == null) term = DateTime.Today;
                // Only "G" payments are subtracted here. Example: amount 500 and "G" payments 200
                // give a principal row of 300, while payments of 500 or more return with no rows.
                suma = MDTWplatySzczegoly.DajSumeWplat(decyzja, new string[] { "G" }, null, false);
                decimal kwota = decyzja.KwotaDecyzjiPoZmianach() - suma;
                if (kwota <= 0) return ds;
                // Interest is computed up to the reminder issue date with the same arguments as in
                // the instalment branch.
                decimal odsetki = odset.DajNaliczoneOdsetki(decyzja, false, true, upom.dataWyst.Value, null, false, false);
                ds.MDTUpomnieniaOdsetki.AddMDTUpomnieniaOdsetkiRow(decyzja.nrDec, upom.nrUpomnienia, numer, kwota, term.Value, "", 0, upom.dataWyst.Value.Subtract(odset.DajDatePlatnosci(term.Value, false)).Days, term.Value, upom.dataWyst.Value, 0, upr.Login, DateTime.Now);
                numer++;
                // An interest row is added only for a positive interest amount. It uses the same
                // due date and day count as the principal row above it.
                if (odsetki > 0)
                {
                    ds.MDTUpomnieniaOdsetki.AddMDTUpomnieniaOdsetkiRow(decyzja.nrDec, upom.nrUpomnienia, numer, 0, term.Value, nrSlUprawnien, MDTDecyzje.DajStawkeOdsetekDlaDecyzji(decyzja.nrDec), upom.dataWyst.Value.Subtract(odset.DajDatePlatnosci(term.Value, false)).Days, term.Value, upom.dataWyst.Value, odsetki, upr.Login, DateTime.Now);
                    numer++;
                }
                kwotaDecyzji -= Math.Min(kwotaDecyzji, kwota);
            }

            return ds;
        }


        //---------------Generuj druk upomnienia
        /// <summary>
        /// Generuje zank dla Upomnienia
        /// </summary>
        /// <param name="obDruk"></param>
        /// <param name="up"></param>
        public void GenerujZnacznikiUpomnienie(Druk obDruk, MDTUpomnienia up)
        {
            // Loads the decision and all print parameters once up front; each tag below reads from
            // these objects.
            MDTDecyzje decyzja = MDTDecyzje.DajObiekt(up.nrDec);

            MDTParGlob parNrDec = MDTParGlob.DajObiekt("05NumDec");
            MDTParGlob parW1 = MDTParGlob.DajObiekt("10Wierz1");
            MDTParGlob parW2 = MDTParGlob.DajObiekt("20Wierz2");
            MDTParGlob parNrWid = MDTParGlob.DajObiekt("10NumWITD");
            MDTParGlob parTel = MDTParGlob.DajObiekt("20NumTel");
            MDTParGlob parOstrzUp = MDTParGlob.DajObiekt("50OstrzUp");
            MDTParGlob parOstrzUpO = MDTParGlob.DajObiekt("60OstrzUpO");
            MDTParGlob parusUp = MDTParGlob.DajObiekt("100Odsetki");
            MDTParGlob parTrescUp = MDTParGlob.DajObiekt("30Tresc");
            MDTParGlob parBankUp = MDTParGlob.DajObiekt("40BankUpom");
            MDTParGlob parTermUp = MDTParGlob.DajObiekt("50TermPlatUp");
 
            // The interest rate is looked up by the first character of the "100Odsetki" parameter
            // and the reminder issue date. This line is outside any try, so the parameter must be
            // non-empty and the issue date must be set.
            XSlOdsetek stawka = XSlOdsetek.DajObiekt(parusUp.tekstParam[0], up.dataWyst.Value);
            MDTDluznicy dl = MDTDluznicy.DajObiekt(decyzja.dluznik);
            XFirmaCechy firm = XFirmaCechy.DajObiektAktywny(CntrlXOkresy.okresFirmy.okresO, "XFC");
            XSlMiast miasto = null;
            // A debtor without a city, or a failed lookup, leaves miasto null. The MIASTODL tag
            // then falls into its catch and is written empty.
            try { miasto = XSlMiast.DajObiekt(dl.nrMiasta.Value); }
            catch { }

            XSlMiast miasto2 = null;
            try { miasto2 = XSlMiast.DajObiekt(firm.idMiejscowosc); }
            catch { }

            string nrDec = decyzja.nrDec;
            // Both amounts start as the string "0", so the sum tags below still compute when no
            // amount or interest row exists for this reminder.
            String odsetki = "0";
            String naleznosc = "0";
            // Amounts are formatted with two decimals in the current culture and later parsed back
            // with decimal.Parse in the same culture, so the round trip keeps the value.
            try { naleznosc = MDTUpomnieniaOdsetki.DajObiektNaleznosc(decyzja.nrDec, up.nrUpomnienia).naleznosc.Value.ToString("f2"); }
            catch { };
            try { odsetki = MDTUpomnieniaOdsetki.DajObiektOdsetki(decyzja.nrDec, up.nrUpomnienia).odsetki.Value.ToString("f2"); }
            catch { }

            // The GITD number on the decision takes precedence. If it is empty and "05NumDec" is
            // true, a fixed prefix, the "10NumWITD" parameter and the decision number are joined.
            // Otherwise the plain decision number is printed.
            if (decyzja.nrDecGITD != null && decyzja.nrDecGITD != "")
                nrDec = decyzja.nrDecGITD;
            else if (parNrDec.tekstParam == bool.TrueString)
                    nrDec = "WITD.DI.0152." + parNrWid.tekstParam + (decyzja.nrDec[3] == '/' ? "0" + decyzja.nrDec : decyzja.nrDec);

            string opisParUs = "";
            // Maps the whole "100Odsetki" text to a printable label. Any value other than the six
            // listed codes, including a multi-character one, gives an empty label.
            switch (parusUp.tekstParam)
            {
                case "P":
                    opisParUs = "P - Podatkowe";
                    break;
                case "O":
                    opisParUs = "O - Obniżone podatkowe";
                    break;
                case "U":
                    opisParUs = "U - Ustawowe";
                    break;
                case "M":
                    opisParUs = "M - Maksymalne";
                    break;
                case "W":
                    opisParUs = "W - Wewnętrzne";
                    break;
                case "H":
                    opisParUs = "H - Handlowe";
                    break;
                default:
                    opisParUs = "";
                    break;
            };

            //------------Data Wystawienia-------------------------
            try
            {
                //Data Wystawienia
                obDruk.ZapamietajZnacznik("DATAWYST", up.dataWyst.Value.ToShortDateString());
            }
            catch
            {
                // Each tag follows the same pattern: any exception while reading its source, such
                // as a null object or an empty nullable Value, writes an empty string for that tag
                // instead.
                obDruk.ZapamietajZnacznik("DATAWYST", "");
            };
            //-----------DTWYSDEC--Data wystawienia Dec-----------
            try
            {
                //Data Wystawienia decyzji
                obDruk.ZapamietajZnacznik("DTWYSDEC", (decyzja.nrDecGITD != null && decyzja.nrDecGITD != "") ? decyzja.dataRozstGITD.Value.ToShortDateString() : decyzja.dataWystawienia.Value.ToShortDateString());
            }
            catch
            {
                obDruk.ZapamietajZnacznik("DTWYSDEC", "");
            };
            //-------------KODDL-------------------------
            try
            {
                //Kod Miasta Dłużnika
                obDruk.ZapamietajZnacznik("KODDL", dl.kod);
            }
            catch
            {
                obDruk.ZapamietajZnacznik("KODDL", "");
            };
            //----------------KODWIERZ----------------
            try
            {
                //Kod Wierzyciela
                obDruk.ZapamietajZnacznik("KODWIERZ", firm.kodPoczt);
            }
            catch
            {
                obDruk.ZapamietajZnacznik("KODWIERZ", "");
            };
            //---------------KOSZTUP--------------
            try
            {
                //Koszty Upomnienia
                obDruk.ZapamietajZnacznik("KOSZTUP", up.koszt.Value.ToString("f2"));
            }
            catch
            {
                obDruk.ZapamietajZnacznik("KOSZTUP", "");
            };
            //-------------KWOTADEC-----------
            try
            {
                //Kwotaq należności z Dec
                obDruk.ZapamietajZnacznik("KWOTADEC", naleznosc);
            }
            catch
            {
                obDruk.ZapamietajZnacznik("KWOTADEC", "");
            };
            //--------------KWOTADO----------
            try
            {
                //Kwota do uregulowania
                obDruk.ZapamietajZnacznik("KWOTADO", (decimal.Parse(naleznosc) + decimal.Parse(odsetki)).ToString("f2"));
            }
            catch
            {
                obDruk.ZapamietajZnacznik("KWOTADO", "");
            };
            //------------KWOTADOU-----------
            try
            {
                //Kwota do uregulowania + Koszty upomnienia
                obDruk.ZapamietajZnacznik("KWOTADOU", (decimal.Parse(naleznosc) + decimal.Parse(odsetki) + up.koszt.Value).ToString("f2"));
            }
            catch
            {
                obDruk.ZapamietajZnacznik("KWOTADOU", "");
            };
            //-------------KWOTADU----------
            try
            {
                //Kwota do uregulowania + Koszty upomnienia -bez odsetek
                obDruk.ZapamietajZnacznik("KWOTADU", (decimal.Parse(naleznosc) + up.koszt.Value).ToString("f2"));
            }
            catch
            {
                obDruk.ZapamietajZnacznik("KWOTADU", "");
            };
            //---------------MIASTODL------------
            try
            {
                //Miasto Dłużnika
                obDruk.ZapamietajZnacznik("MIASTODL", miasto.nMiasta);
            }
            catch
            {
                obDruk.ZapamietajZnacznik("MIASTODL", "");
            };
            //---------------MIASTWIERZ--------------
            try
            {
                //Miasto Wierzyciela
                obDruk.ZapamietajZnacznik("MIASTWIERZ", miasto2.nMiasta);
            }
            catch
            {
                obDruk.ZapamietajZnacznik("MIASTWIERZ", "");
            };
            //---------------NRDECYZJI------
            try
            {
                //NR Decyzji
                obDruk.ZapamietajZnacznik("NRDECYZJI", nrDec);
            }
            catch
            {
                obDruk.ZapamietajZnacznik("NRDECYZJI", "");
            };
            //-------------NRDWIERZ-------------------
            try
            {
                //NR Domu Wierzyciela
                obDruk.ZapamietajZnacznik("NRDWIERZ", firm.nrDomu);
            }
            catch
            {
                obDruk.ZapamietajZnacznik("NRDWIERZ", "");
            };
            //--------------NRKONTA------------
            try
            {
                //Nr konta Wierzyciela
                obDruk.ZapamietajZnacznik("NRKONTA", decyzja.nrKonta);
            }
            catch
            {
                obDruk.ZapamietajZnacznik("NRKONTA", "");
            };
            //------------NRLOKWIERZ----------------
            try
            {
                //NR lokalu Wierzyciela
                obDruk.ZapamietajZnacznik("NRLOKWIERZ", firm.nrLokalu);
            }
            catch
            {
                obDruk.ZapamietajZnacznik("NRLOKWIERZ", "");
            };
            //-======---NRTEL------------------
            try
            {
                //Numer telefonu
                obDruk.ZapamietajZnacznik("NRTEL", parTel.tekstParam);
            }
            catch
            {
                obDruk.ZapamietajZnacznik("NRTEL", "");
            };
            //---------NRUPOM------------------
            try
            {
                //Nr Upomnienia
                obDruk.ZapamietajZnacznik("NRUPOM", up.nrUpomnienia);
            }
            catch
            {
                obDruk.ZapamietajZnacznik("NRUPOM", "");
            };
            //-----------NZSKRDL-------------------
            try
            {
                //Nazwa Skrócona Dłużnika
                obDruk.ZapamietajZnacznik("NZSKRDL", dl.nzSkr);
            }
            catch
            {
                obDruk.ZapamietajZnacznik("NZSKRDL", "");
            };
            //-------------ODSETKIUP------
            try
            {
                //Odsetki Upomnienie
                obDruk.ZapamietajZnacznik("ODSETKIUP", odsetki);
            }
            catch
            {
                obDruk.ZapamietajZnacznik("ODSETKIUP", "");
            };
            //------------OSTRZUP-------------
            try
            {
                //Ostrzeżenie w Upomnieniu
                obDruk.ZapamietajZnacznik("OSTRZUP", decyzja.wskOdsetki.Value ? parOstrzUpO.tekstParam : parOstrzUp.tekstParam);
            }
            catch
            {
                obDruk.ZapamietajZnacznik("OSTRZUP", "");
            };
            //--------------POCZTADL-------------
            try
            {
                //Poczta Dłużnika
                obDruk.ZapamietajZnacznik("POCZTADL", dl.poczta);
            }
            catch
            {
                obDruk.ZapamietajZnacznik("POCZTADL", "");
            };
            //--------------STAWKAOD---------------------
            try
            {
                //Stawka Odsetek
                obDruk.ZapamietajZnacznik("STAWKAOD", stawka.stawka.Value.ToString("f2"));
            }
            catch
            {
                obDruk.ZapamietajZnacznik("STAWKAOD", "");
            };
            //--------------TERMPLUP--------------------------
            try
            {
                //Term Płatności w Upomnieniu
                obDruk.ZapamietajZnacznik("TERMPLUP", parTermUp.tekstParam);
            }
            catch
            {
                obDruk.ZapamietajZnacznik("TERMPLUP", "");
            };
            //-------------TRESCUP------------
            try
            {
                //Tekst wierzyciela w Upomnieniu
                obDruk.ZapamietajZnacznik("TRESCUP", parTrescUp.tekstParam);
            }
            catch
            {
                obDruk.ZapamietajZnacznik("TRESCUP", "");
            };
            //-----------TYPODS------
            try
            {
                //Typ odsetek
                obDruk.ZapamietajZnacznik("TYPODS", opisParUs);
            }
            catch
            {
                obDruk.ZapamietajZnacznik("TYPODS", "");
            };
            //------------ULICADL----------------
            try
            {
                //Ulica Dłużnika
                obDruk.ZapamietajZnacznik("ULICADL", dl.ulica);
            }
            catch
            {
                obDruk.ZapamietajZnacznik("ULICADL", "");
            };
            //---------ULICAWIERZ------------------
            try
            {
                //Ulica Wierzyciela
                obDruk.ZapamietajZnacznik("ULICAWIERZ", firm.ulica);
            }
            catch
            {
                obDruk.ZapamietajZnacznik("ULICAWIERZ", "");
            };
            //---WIERZL1---
            try
            {
                //Linia 1 Wierzyciela
                obDruk.ZapamietajZnacznik("WIERZL1", parW1.tekstParam);
            }
            catch
            {
                obDruk.ZapamietajZnacznik("WIERZL1", "");
            };
            //--------WIERZL2----
            try
            {
                //Linia 2 wierzyciela
                obDruk.ZapamietajZnacznik("WIERZL2", parW2.tekstParam);
            }
            catch
            {
                obDruk.ZapamietajZnacznik("WIERZL2", "");
            };
            //---------OKRMCROK---
            try
            {
                //Okres miesiąc/rok Decyzji
                obDruk.ZapamietajZnacznik("OKRMCROK", decyzja.dataWystawienia.Value.Month.ToString() + "/" + decyzja.dataWystawienia.Value.Year.ToString());
            }
            catch
            {
                obDruk.ZapamietajZnacznik("OKRMCROK", "");
            };
            //---------------------
            try
            {
                //Nazwa Linia 1 podmiotu
                obDruk.ZapamietajZnacznik("DLLINIA1", dl.NamePart1);
            }
            catch
            {
                obDruk.ZapamietajZnacznik("DLLINIA1", "");
            };
            //--------------------
            try
            {
                //Nazwa Linia 2 podmiotu
                obDruk.ZapamietajZnacznik("DLLINIA2", dl.NamePart2);
            }
            catch
            {
                obDruk.ZapamietajZnacznik("DLLINIA2", "");
            };
            //------------------
            try
            {
                //Nazwa Linia 3 podmiotu
                obDruk.ZapamietajZnacznik("DLLINIA3", dl.NamePart3);
            }
            catch
            {
                obDruk.ZapamietajZnacznik("DLLINIA3", "");
            };
            //-------------
            try
            {
                //Numer domu Dłużnika
                obDruk.ZapamietajZnacznik("DLNRDOMU", dl.nrDomu);
            }
            catch
            {
                obDruk.ZapamietajZnacznik("DLNRDOMU", "");
            };
            //-----------------
            try
            {
                //Numer lokalu dłużnia
                obDruk.ZapamietajZnacznik("DLNRLOK", dl.nrLokalu == "" ? dl.nrLokalu : " / " + dl.nrLokalu);
            }
            catch
            {
                obDruk.ZapamietajZnacznik("DLNRLOK", "");
            };
            //Odsetki do decyzji
            try
            {
                CntrlOdsetki c = new CntrlOdsetki(upr);
                // Sums the decision's overdue interest as of today, which becomes the first
                // argument of NaliczOdsetki below.
                decimal Naleznosci = MDTWplatySzczegoly.DajSumeOdsetek(decyzja, System.DateTime.Today);
                // The amount is computed over one year starting yesterday with type "N" and the
                // reminder's stored interest. If no interest row exists for this reminder, the
                // lookup throws and ODSETKIDZ is written empty.
                decimal wysokosc = c.NaliczOdsetki(Naleznosci, MDTUpomnieniaOdsetki.DajObiektOdsetki(decyzja.nrDec, up.nrUpomnienia).odsetki.Value, DateTime.Today.AddDays(-1), DateTime.Today.AddYears(1), "N", true, false);
                // Takes one 365th of the yearly amount and rounds it up to a full hundredth. For
                // example, 36.50 gives 0.10 and 40.00 gives 0.11, since 4000/365 ≈ 10.96 rounds up
                // to 11.
                wysokosc = Math.Ceiling(wysokosc * 100 / 365) / 100;
                obDruk.ZapamietajZnacznik("ODSETKIDZ", wysokosc.ToString("F2"));
            }
            catch
            {
                obDruk.ZapamietajZnacznik("ODSETKIDZ", "");
            }
            //-----------------------------------
            try
            {
                //PESEL albo Numer Identyfikacji Podatkowej
                if (dl.nIP.Length > 5)
                    obDruk.ZapamietajZnacznik("WNIPPESEL", (dl.nIP.Length == 11 ? "PESEL: " : "NIP: ") + dl.nIP);
                else obDruk.ZapamietajZnacznik("WNIPPESEL", "");
            }
            catch
            {
                obDruk.ZapamietajZnacznik("WNIPPESEL", "");
            }
        }
    }




}
