/*
 * Drives the reminder dictionary and its printouts for debt decisions. Every entry point shares
 * the permission object `upr`, which is used for access checks, database access and the login
 * stamped on generated rows. The class opens the template editor only when a global parameter
 * allows it and a connection parameter exists. It also opens the dictionary window and a
 * period-filtered printout of undelivered reminders. `DajUpomnieniaOdsetki` builds the amount and
 * interest rows for one reminder from the decision, its payments and its instalments.
 * `GenerujZnacznikiUpomnienie` then fills print markers from the decision, the debtor, the
 * creditor firm and stored reminder amounts, and leaves any marker it cannot compute empty.
 */
namespace Infra.Mandaty
{
    using Infra.Formy;
    using Infra.Bezpieczenstwo;
    using System;

    [InfraExecutable("MDT", "Słownik upomnień - Ważenie")]
    public class CntrlMDTUpomnieniaW
    {
        /// <summary>
        /// Injected permission context; no method reassigns it, and the constructor does not check
        /// it for null.
        /// </summary>
        private Uprawnienia upr;

        public CntrlMDTUpomnieniaW(Uprawnienia upr)
        {
            this.upr = upr;
        }

        /// <summary>
        /// Factory used by callers that need a controller bound to a permission context; it returns
        /// a new instance on every call.
        /// </summary>
        public static CntrlMDTUpomnieniaW DajUchwyt(Uprawnienia upr)
        {
            return new CntrlMDTUpomnieniaW(upr);
        }

        [InfraExecutable("MDT", "Edycja wzorca upomnień - Ważenie"), InfraPerm("MDT", "SLOW", "UPOMNIENIAW")]
        public void EdytujWzorzec()
        {
            
            // The stored parameter text must match `true.ToString()`, which is "True", exactly and
            // case-sensitively; any other value shows a blocking notice and leaves without opening
            // the editor.
            if (MDTParGlob.DajObiekt("01MagicWord").tekstParam != true.ToString())
            {
                Infra.Standardy.OknaDialogowe.AsteriskSzablon("Funkcja edytowalnych upomnień zablokowana. By odblokować, proszę skontaktować się z firmą TERVO", "Funkcja zablokowana");
                return;
            }
            // Reads the connection parameter for the current firm period; the editor environment
            // below cannot be set up without it.
            Infra.GarmeTor.XParGlob con = Infra.GarmeTor.XParGlob.DajObiekt(GarmeTor.CntrlXOkresy.okresFirmy.okresO, "10ConStr");
            if (con == null)
            {
                Infra.Standardy.OknaDialogowe.ErrorSzablon("Proszę zainstalować parametry domyślne systemu TERVO");
                return;
            }
            else
            {
                // Both setup calls take the connection text and must run before the template
                // controller is created, so the editor works against that database and the
                // application's startup folder.
                CntrlMandaty.InstallDok(con.tekstParam);
                SyvaTia.Start.UstawSrodowisko(con.tekstParam, System.Windows.Forms.Application.StartupPath);
            }

            SyvaTia.WzorceCntrl ctrl = new SyvaTia.WzorceCntrl();
            // Opens the editor for the module, group and template codes of this reminder type,
            // either on a new template or on an existing one.
            ctrl.EdytujNowyLubIstniejacyWzorzec("MDT", "UPOM", "UPW", "Upomnienie Ważenie", 0, null);
        }

        [InfraExecutable("MDT", "Słownik upomnień - Ważenie"), InfraPerm("MDT", "SLOW", "UPOMNIENIAW")]
        public void PokazSlownik()
        {
            try
            {
                // Inserts the interest-warning parameter that the print markers read as
                // "60OstrzUpO" when a decision carries interest. Any exception is swallowed, so
                // the dictionary window opens whether the insert succeeded or not.
                upr.DajDostepBd().PolBezW(
                    @"INSERT INTO [dbo].[MDTParGlob]
           ([SyParam]
           ,[Typ]
           ,[NaParam]
           ,[SyGrupy]
           ,[NaGrupy]
           ,[TekstParam]
           ,[DodOpisParam]
           ,[Status]
           ,[Aktywna]
           ,[Oper]
           ,[DataCzas])
     VALUES
           ('60OstrzUpO'
           ,'T'
           ,'Ostrzeżenie odsetkowe'
           ,'200Upom'
           ,'Upomnienie'
           ,'W przypadku niewpłacenia należności wraz z odsetkami we wskazanym terminie, zostanie wszczęte postepowanie egzekucyjne w celu ściągnięcia ww. należności w trybie egzekucji administracyjnej, co spowoduje dodatkowe obciążenie kosztami egzekucji.'
           ,''
           ,''
           ,1
           ,'INSTALACJA'
           ,'01-01-2018')"
                );
            }
            catch { }


            // Delegates with no owner window, so the permission check in the overload still runs.
            PokazSlownik(null);
        }

        public void PokazSlownik(System.Windows.Forms.IWin32Window parent)
        {
            // Checks permission again here because this overload is public and can be called
            // without the attribute-gated entry point.
            if (!upr.CzyUprawniony("MDT", "SLOW", "UPOMNIENIAW"))
            {
                Infra.Standardy.OknaDialogowe.BrakUprawnieniaDoFunkcji();
                return;
            }
            using (var f = new FrmMDTUpomnieniaW(this, upr))
            {
                f.ShowDialog(parent);
            }
        }

        [InfraExecutable("MDT", "Wykaz upomnień niedostarczonych - Ważenie"), InfraPerm("MDT", "SLOW", "UPOMNIENIAW")]
        public void WydrukNiedostarczonych()
        {
            // The period picker defaults to one month back through today. The printout runs only
            // when the dialog returns OK, and both forms are disposed either way.
            using (Decyzje.FrmWyborOkresu wybor = new Decyzje.FrmWyborOkresu(DateTime.Today.AddMonths(-1), DateTime.Today))
            using (FrmUpomNiedWWydruk wydruk = new FrmUpomNiedWWydruk(upr, this))
                if (wybor.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    wydruk.PokazWydruk(null, wybor.DaneWprowadzoneOkresOd, wybor.DaneWprowadzoneOkresDo);
        }

        public void DodajUpomnienie(DebtDecisionRecord decyzja, System.Windows.Forms.Form parent)
        {
            // The form is disposed as soon as `Dopisz` returns, so `Dopisz` must finish its own
            // work, for example any modal display, before returning.
            using (var f = new FrmMDTUpomnieniaWDM(this, upr))
            {
                f.Dopisz(decyzja, parent);
            }
        }

        /// <summary>
        /// Returns a dataset that first holds everything `DajWszystko` loads for the decision, then
        /// gets one amount row for each unpaid part, with an interest row after the first.
        /// `upom.dataWyst` must have a value, because the day counts and the interest call read
        /// `.Value`.
        /// </summary>
        public DSUpomnieniaW DajUpomnieniaOdsetki(MDTUpomnieniaW upom, DebtDecisionRecord decyzja)
        {
            var wyn = new DSUpomnieniaW();
            MDTUpomnieniaW.DajWszystko(decyzja, wyn);

            Infra.Mandaty.OdsetkiW.CntrlOdsetkiW c = new Infra.Mandaty.OdsetkiW.CntrlOdsetkiW(upr);
            int poz = 0;

            decimal wplacono = 0;
            // Outstanding total after changes; when it is zero or negative, no amount or interest
            // rows are added.
            decimal pozostalo = decyzja.KwotaDecyzjiPoZmianach();

            string tekstOsOpoznienie = MDTParGlob.DajObiekt("100Odsetki").tekstParam;

            if (pozostalo > 0)
            {
                // With instalments, payments of both kinds "R" and "G" are summed and spent on the
                // instalments in the order the rows are returned.
                if (decyzja.wskRaty.Value)
                {
                    //odsetki od poszczegolnych rat
                    wplacono = PaymentDetail.DajSumeWplat(decyzja, new string[] { "R", "G" }, null, false);

                    MDTRatyW.DajWszystkoDlaDecyzji(wyn, decyzja.nrDec);
                    foreach (DSUpomnieniaW.MDTRatyWRow r in wyn.MDTRatyW.Rows)
                    {
                        // A fully covered instalment uses up its share of the payments and gets no
                        // row. Example: instalments 100, 100, 100 and 150 paid gives no row for
                        // the first and leaves 50 to apply.
                        if (r.KwotaRaty <= wplacono)
                        {
                            wplacono -= r.KwotaRaty;
                        }
                        else
                        {
                            if (pozostalo > 0)
                            {
                                // The first partly covered instalment shows only its unpaid part,
                                // which is 100 - 50 = 50 in the example. Once `wplacono` is zeroed
                                // below, the later instalments show their full amounts, 100 each.
                                decimal pozost = r.KwotaRaty - wplacono;

                                // Interest is computed for the whole decision up to the reminder
                                // date. It is recomputed on every pass but used only with the
                                // first listed instalment.
                                decimal odso = c.DajNaliczoneOdsetki(decyzja, false, true, upom.dataWyst, null, false, false);

                                

                                // Amount row: `ile dni` counts whole days from the payment date
                                // derived from the instalment date up to the reminder date, so it
                                // is negative when that date falls after the reminder.
                                wyn.MDTUpomnieniaOdsetkiW.AddMDTUpomnieniaOdsetkiWRow(
                                            decyzja.nrDec,
                                            upom.nrUpomnienia,
                                            poz, //pozycja
                                            pozost, // kwota
                                            r.DataRaty, //dataX
                                            "", //rodzaj
                                            0, //stawka
                                            upom.dataWyst.Value.Subtract(c.DajDatePlatnosci(r.DataRaty, false)).Days, // ile dni
                                            r.DataRaty, //dzien od
                                            upom.dataWyst.Value, //dzien do
                                            0, //kwotaOdsotek
                                            upr.Login,
                                            DateTime.Now
                                    );
                                poz++;
                                // The interest is the whole decision's, so only the first listed
                                // instalment carries it.
                                if (odso > 0 && poz == 1)
                                {

                                    wyn.MDTUpomnieniaOdsetkiW.AddMDTUpomnieniaOdsetkiWRow(
                                            decyzja.nrDec,
                                            upom.nrUpomnienia,
                                            poz, //pozycja
                                            0, // kwota
                                            r.DataRaty, //dataX
                                            tekstOsOpoznienie, //rodzaj
                                            Infra.Mandaty.DebtDecisionRecord.DajStawkeOdsetekDlaDecyzji(decyzja.nrDec), //stawka
                                            upom.dataWyst.Value.Subtract(c.DajDatePlatnosci(r.DataRaty, false)).Days, // ile dni
                                            r.DataRaty, //dzien od
                                            upom.dataWyst.Value, //dzien do
                                            odso, //kwotaOdsotek
                                            upr.Login,
                                            DateTime.Now
                                    );
                                    poz++;
                                }

                                // Lowering the remainder stops rows once the outstanding total is
                                // used up, and zeroing `wplacono` keeps the leftover payment from
                                // being applied twice.
                                pozostalo -= pozost;
                                wplacono = 0;

                            }
                        }
                    }
                }
                else
                {
                    //odsetki od naleznosci
                    DateTime? terminPlatnosci = decyzja.TerminPlatnosciPoZmianach();
                    // A decision without a payment date counts delay from today, which gives a day
                    // count of about zero for a reminder issued today.
                    if (terminPlatnosci == null) terminPlatnosci = DateTime.Today;
                    // Without instalments only payments of kind "G" reduce the amount due.
                    wplacono = PaymentDetail.DajSumeWplat(decyzja, new string[] { "G" }, null, false);

                    decimal pozost = decyzja.KwotaDecyzjiPoZmianach() - wplacono;
                    // When the payments cover the decision, the dataset goes back with no amount
                    // or interest rows.
                    if (pozost <= 0) return wyn;

                    decimal odso = c.DajNaliczoneOdsetki(decyzja, false, true, upom.dataWyst, null, false, false);

                    

                    wyn.MDTUpomnieniaOdsetkiW.AddMDTUpomnieniaOdsetkiWRow(
                            decyzja.nrDec,
                            upom.nrUpomnienia,
                            poz, //pozycja
                            pozost, // kwota
                            terminPlatnosci.Value, //dataX
                            "", //rodzaj
                            0, //stawka
                            upom.dataWyst.Value.Subtract(c.DajDatePlatnosci(terminPlatnosci.Value, false)).Days, // ile dni
                            terminPlatnosci.Value, //dzien od
                            upom.dataWyst.Value, //dzien do
                            0, //kwotaOdsotek
                            upr.Login,
                            DateTime.Now
                    );
                    poz++;
                    // The interest row follows the amount row only when positive interest was
                    // computed; it carries the interest kind text and the decision's rate.
                    if (odso > 0)
                    {

                        wyn.MDTUpomnieniaOdsetkiW.AddMDTUpomnieniaOdsetkiWRow(
                                decyzja.nrDec,
                                upom.nrUpomnienia,
                                poz, //pozycja
                                0, // kwota
                                terminPlatnosci.Value, //dataX
                                tekstOsOpoznienie, //rodzaj
                                Infra.Mandaty.DebtDecisionRecord.DajStawkeOdsetekDlaDecyzji(decyzja.nrDec), //stawka
                                upom.dataWyst.Value.Subtract(c.DajDatePlatnosci(terminPlatnosci.Value, false)).Days, // ile dni
                                terminPlatnosci.Value, //dzien od
                                upom.dataWyst.Value, //dzien do
                                odso, //kwotaOdsotek
                              upr.Login,
                                DateTime.Now
                        );
                        poz++;
                    }

                    pozostalo -= Math.Min(pozostalo , pozost);
                }             
            }

            return wyn;
        }

        public void GenerujZnacznikiUpomnienie(SyvaTia.Druk obDruk, MDTUpomnieniaW up)
        {
            // These lookups are outside any try block, so a missing decision, debtor or firm
            // throws before any marker is set.
            var de = DebtDecisionRecord.GetByNumber(up.nrDec);

            var x01 = MDTParGlob.DajObiekt("05NumDec");
            var x02 = MDTParGlob.DajObiekt("10Wierz1");
            var x03 = MDTParGlob.DajObiekt("20Wierz2");
            var x04 = MDTParGlob.DajObiekt("10NumWITD");
            var x05 = MDTParGlob.DajObiekt("20NumTel");
            var x06 = MDTParGlob.DajObiekt("50OstrzUp");
            var x07 = MDTParGlob.DajObiekt("60OstrzUpO");
            var x08 = MDTParGlob.DajObiekt("100Odsetki");
            var x09 = MDTParGlob.DajObiekt("30Tresc");
            var x10 = MDTParGlob.DajObiekt("40BankUpom");
            var x11 = MDTParGlob.DajObiekt("50TermPlatUp");

            // The first character of the interest-type parameter chooses the rate table, which is
            // read as of the reminder's issue date.
            Infra.GarmeTor.XSlOdsetek xsO = Infra.GarmeTor.XSlOdsetek.DajObiekt(x08.tekstParam[0], up.dataWyst.Value);
            var dluznik = DebtorRecord.GetById(de.DebtorId);

            var firma = Infra.GarmeTor.XFirmaCechy.DajObiektAktywny(GarmeTor.CntrlXOkresy.okresFirmy.okresO, "XFC");

            var miastoUro = Infra.GarmeTor.XSlMiast.DajObiekt(dluznik.nrMiasta.Value);
            var miastoWie = Infra.GarmeTor.XSlMiast.DajObiekt(firma.idMiejscowosc);

            string nrDecyzji = de.nrDec;
            // A non-empty GITD number takes precedence; otherwise the numbered form is built only
            // when the "05NumDec" parameter reads "True".
            if (de.nrDecGITD != null && de.nrDecGITD != "")
            {
                nrDecyzji = de.nrDecGITD;
            }
            else if (x01.tekstParam == true.ToString())
            {                
                // When the fourth character of `nrDec` is '/', a leading zero is added before the
                // prefix and "10NumWITD" value are joined on. For example "123/A" becomes
                // "0123/A".
                nrDecyzji = "WITD.DI.0152." + x04.tekstParam + (de.nrDec[3] == '/' ? "0" + de.nrDec : de.nrDec);                
            }


            string typod = "";
            // Maps the interest-type code to its printed label; an unknown code prints an empty
            // label.
            switch (x08.tekstParam)
            {
                case "P":
                    typod = "P - Podatkowe";
                    break;
                case "O":
                    typod = "O - Obniżone podatkowe";
                    break;
                case "U":
                    typod = "U - Ustawowe";
                    break;
                case "M":
                    typod = "M - Maksymalne";
                    break;
                case "W":
                    typod = "W - Wewnętrzne";
                    break;
                case "H":
                    typod = "H - Handlowe";
                    break;
                default:
                    typod = "";
                    break;
            }



            try
            {
                // Each marker is set in its own try block, so a null value or a failed `.Value` on
                // one field prints that marker empty and the rest are still filled.
                obDruk.ZapamietajZnacznik("DATAWYST", up.dataWyst.Value.ToShortDateString());
            }
            catch
            {
                obDruk.ZapamietajZnacznik("DATAWYST", "");
            }

            try
            {
                // Uses the same test as the decision number, so the printed date belongs to
                // whichever number was printed: the GITD settlement date or the decision's issue
                // date.
                obDruk.ZapamietajZnacznik("DTWYSDEC", de.nrDecGITD != null && de.nrDecGITD != "" ? de.dataRozstGITD.Value.ToShortDateString() : de.dataWystawienia.Value.ToShortDateString());
            }
            catch
            {
                obDruk.ZapamietajZnacznik("DTWYSDEC", "");
            }

            try
            {
                obDruk.ZapamietajZnacznik("KODDL", dluznik.PostalCode);
            }
            catch
            {
                obDruk.ZapamietajZnacznik("KODDL", "");
            }


            try
            {
                obDruk.ZapamietajZnacznik("KODWIERZ", firma.kodPoczt);
            }
            catch
            {
                obDruk.ZapamietajZnacznik("KODWIERZ", "");
            }

            try
            {
                obDruk.ZapamietajZnacznik("KOSZTUP", up.koszt.Value.ToString("f2"));
            }
            catch
            {
                obDruk.ZapamietajZnacznik("KOSZTUP", "");
            }

            // Stays "0" when no stored amount record exists for this reminder, so the totals below
            // still add up instead of failing.
            string kwotaDec = "0";
            try
            {
                kwotaDec = MDTUpomnieniaOdsetkiW.DajObiektNaleznosc(de.nrDec, up.nrUpomnienia).naleznosc.Value.ToString("f2");
            }
            catch { }

            try
            {
                obDruk.ZapamietajZnacznik("KWOTADEC", kwotaDec);
            }
            catch
            {
                obDruk.ZapamietajZnacznik("KWOTADEC", "");
            }

            string kwotaOds = "0";
            try
            {
                kwotaOds = MDTUpomnieniaOdsetkiW.DajObiektOdsetki(de.nrDec, up.nrUpomnienia).odsetki.Value.ToString("f2");
            }
            catch { }

            try
            {
                // Totals: KWOTADO is amount plus interest, KWOTADOU adds the reminder cost as
                // well, and KWOTADU is amount plus cost. With 50.00, 3.20 and 11.60 they print
                // 53.20, 64.80 and 61.60.
                obDruk.ZapamietajZnacznik("KWOTADO", (decimal.Parse(kwotaDec) + decimal.Parse(kwotaOds)).ToString("f2"));
            }
            catch
            {
                obDruk.ZapamietajZnacznik("KWOTADO", "");
            }

            try
            {
                obDruk.ZapamietajZnacznik("KWOTADOU", (decimal.Parse(kwotaDec) + decimal.Parse(kwotaOds) + up.koszt.Value).ToString("f2"));
            }
            catch
            {
                obDruk.ZapamietajZnacznik("KWOTADOU", "");
            }

            try
            {
                obDruk.ZapamietajZnacznik("KWOTADU", (decimal.Parse(kwotaDec) + up.koszt.Value).ToString("f2"));
            }
            catch
            {
                obDruk.ZapamietajZnacznik("KWOTADU", "");
            }

            try
            {
                obDruk.ZapamietajZnacznik("MIASTODL", miastoUro.nMiasta);
            }
            catch
            {
                obDruk.ZapamietajZnacznik("MIASTODL", "");
            }

            try
            {
                obDruk.ZapamietajZnacznik("MIASTWIERZ", miastoWie.nMiasta);
            }
            catch
            {
                obDruk.ZapamietajZnacznik("MIASTWIERZ", "");
            }

            try
            {
                obDruk.ZapamietajZnacznik("NRDECYZJI", nrDecyzji);
            }
            catch
            {
                obDruk.ZapamietajZnacznik("NRDECYZJI", "");
            }


            try
            {
                obDruk.ZapamietajZnacznik("NRDWIERZ", firma.nrDomu);
            }
            catch
            {
                obDruk.ZapamietajZnacznik("NRDWIERZ", "");
            }

            try
            {
                obDruk.ZapamietajZnacznik("NRKONTA", de.nrKonta);
            }
            catch
            {
                obDruk.ZapamietajZnacznik("NRKONTA", "");
            }

            try
            {
                obDruk.ZapamietajZnacznik("NRLOKWIERZ", firma.nrLokalu);
            }
            catch
            {
                obDruk.ZapamietajZnacznik("NRLOKWIERZ", "");
            }

            try
            {
                obDruk.ZapamietajZnacznik("NRTEL", x05.tekstParam);
            }
            catch
            {
                obDruk.ZapamietajZnacznik("NRTEL", "");
            }


            try
            {
                obDruk.ZapamietajZnacznik("NRUPOM", up.nrUpomnienia);
            }
            catch
            {
                obDruk.ZapamietajZnacznik("NRUPOM", "");
            }


            try
            {
                obDruk.ZapamietajZnacznik("NZSKRDL", dluznik.ShortName);
            }
            catch
            {
                obDruk.ZapamietajZnacznik("NZSKRDL", "");
            }

            try
            {
                obDruk.ZapamietajZnacznik("ODSETKIUP", kwotaOds);
            }
            catch
            {
                obDruk.ZapamietajZnacznik("ODSETKIUP", "");
            }



            try
            {
                // A decision flagged for interest prints the interest warning text; otherwise it
                // prints the plain warning.
                obDruk.ZapamietajZnacznik("OSTRZUP", (de.InterestFlag.Value ? x07.tekstParam : x06.tekstParam));
            }
            catch
            {
                obDruk.ZapamietajZnacznik("OSTRZUP", "");
            }

            try
            {
                obDruk.ZapamietajZnacznik("POCZTADL", dluznik.PostOffice);
            }
            catch
            {
                obDruk.ZapamietajZnacznik("POCZTADL", "");
            }


            try
            {
                obDruk.ZapamietajZnacznik("STAWKAOD", xsO.stawka.Value.ToString("f2"));
            }
            catch
            {
                obDruk.ZapamietajZnacznik("STAWKAOD", "");
            }

            try
            {
                obDruk.ZapamietajZnacznik("TERMPLUP", x11.tekstParam);
            }
            catch
            {
                obDruk.ZapamietajZnacznik("TERMPLUP", "");
            }


            try
            {
                obDruk.ZapamietajZnacznik("TRESCUP", x09.tekstParam);
            }
            catch
            {
                obDruk.ZapamietajZnacznik("TRESCUP", "");
            }
            try
            {
                obDruk.ZapamietajZnacznik("TYPODS", typod);
            }
            catch
            {
                obDruk.ZapamietajZnacznik("TYPODS", "");
            }

            try
            {
                obDruk.ZapamietajZnacznik("ULICADL", dluznik.ulica);
            }
            catch
            {
                obDruk.ZapamietajZnacznik("ULICADL", "");
            }


            try
            {
                obDruk.ZapamietajZnacznik("ULICAWIERZ", firma.ulica);
            }
            catch
            {
                obDruk.ZapamietajZnacznik("ULICAWIERZ", "");
            }



            try
            {
                obDruk.ZapamietajZnacznik("WIERZL1", x02.tekstParam);
            }
            catch
            {
                obDruk.ZapamietajZnacznik("WIERZL1", "");
            }


            try
            {
                obDruk.ZapamietajZnacznik("WIERZL2", x03.tekstParam);
            }
            catch
            {
                obDruk.ZapamietajZnacznik("WIERZL2", "");
            }




            try
            {
                // Prints the month without a leading zero, then the year, such as "3/" followed by
                // the year.
                obDruk.ZapamietajZnacznik("OKRMCROK", de.dataWystawienia.Value.Month.ToString() + "/" + de.dataWystawienia.Value.Year.ToString());
            }
            catch
            {
                obDruk.ZapamietajZnacznik("OKRMCROK", "");
            }
            try
            {
                obDruk.ZapamietajZnacznik("DLLINIA1", dluznik.Name1);
            }
            catch
            {
                obDruk.ZapamietajZnacznik("DLLINIA1", "");
            }

            try
            {
                obDruk.ZapamietajZnacznik("DLLINIA2", dluznik.Name2);
            }
            catch
            {
                obDruk.ZapamietajZnacznik("DLLINIA2", "");
            }

            try
            {
                obDruk.ZapamietajZnacznik("DLLINIA3", dluznik.Name3);
            }
            catch
            {
                obDruk.ZapamietajZnacznik("DLLINIA3", "");
            }
            try
            {
                obDruk.ZapamietajZnacznik("DLNRDOMU", dluznik.nrDomu);
            }
            catch
            {
                obDruk.ZapamietajZnacznik("DLNRDOMU", "");
            }
            
            try
            {
                // Chooses the separator from whether the flat number is empty.
                obDruk.ZapamietajZnacznik("DLNRLOK", string.IsNullOrEmpty(dluznik.nrLokalu) ? dluznik.nrLokalu : " / " + dluznik.nrLokalu);               
            }
            catch
            {
                obDruk.ZapamietajZnacznik("DLNRLOK", "");
            }


            try
            {
                Infra.Mandaty.OdsetkiW.CntrlOdsetkiW cO = new Infra.Mandaty.OdsetkiW.CntrlOdsetkiW(upr);
                decimal kwotaZaleg = PaymentDetail.DajSumeOdsetek(de, DateTime.Today);
                // Interest is computed on today's interest base for a period from yesterday to one
                // year ahead, starting from the interest stored for this reminder.
                decimal suma = cO.NaliczOdsetki(kwotaZaleg, MDTUpomnieniaOdsetkiW.DajObiektOdsetki(de.nrDec, up.nrUpomnienia).odsetki.Value, DateTime.Today.AddDays(-1), DateTime.Today.AddYears(1), "N", true, false);

                // Divides the result by 365 and rounds up to whole cents. For example, 100 becomes
                // 10000 / 365 = 27.397, which rounds up to 28 and gives 0.28.
                suma = Math.Ceiling(suma * 100 / 365) / 100;

                obDruk.ZapamietajZnacznik("ODSETKIDZ", suma.ToString("F2"));
            }
            catch
            {
                obDruk.ZapamietajZnacznik("ODSETKIDZ", "");
            }

            try
            {
                // Identifiers of five characters or fewer print nothing. An 11-character one is
                // labelled PESEL and any other longer one NIP. A null identifier throws and the
                // marker prints empty.
                if (dluznik.TaxId.Length > 5)
                {
                    obDruk.ZapamietajZnacznik("WNIPPESEL", (dluznik.TaxId.Length == 11 ? "PESEL: " : "NIP: ") + dluznik.TaxId);
                }
                else
                {
                    obDruk.ZapamietajZnacznik("WNIPPESEL", "");
                }
            }
            catch
            {
                obDruk.ZapamietajZnacznik("WNIPPESEL", "");
            }
        }
    }
}
