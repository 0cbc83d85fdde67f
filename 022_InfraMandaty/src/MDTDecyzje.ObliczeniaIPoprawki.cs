/*
 * Adds to MDTDecyzje the database update, the amount and due date after appeal (GITD), court (Sad)
 * and instalment changes, interest summation, and batch repair routines, all going through the
 * static baza helper. KwotaDecyzjiPoZmianach and TerminPlatnosciPoZmianach apply the overrides in
 * a fixed order, and CalkowitaKwotaOdsetek uses both as the starting principal and the starting
 * date. The static finders detect decisions whose instalment results have no instalment rows, or
 * whose payments have no detail rows. PoprawWplaty rebuilds the missing payment details. Napraw
 * recomputes appeal due dates under a city-specific global parameter.
 */
namespace Infra.Mandaty {
    using System;
    using System.Data;

    using Infra.Bazy;
    using Infra.Bezpieczenstwo;
    using Infra.Obliczenia;
    using Infra.Formy;
    using Infra.Standardy;

    public partial class MDTDecyzje : IKlasaDziedzinowa {
        
        public bool Modyfikuj(string staryNum) {
            baza.PolBezW(
                "update MDTDecyzje set " +
                    "Dluznik=@0, NrDec=@1, NrPorz=@2, DataWystawienia=@3, " +
                    "DataWprowadzenia=@4, DataOtrzymania=@5, TerminPlatnosci=@6, KwotaDecyzji=@7, NrPary=@8, NrKonta=@9, WskGITD=@10, " +
                    "DataWplGITD=@11, DataRozstGITD=@12, DataGITD=@13, DataOtrzGITD=@14, WynikGITD=@15, NrDecGITD=@16, " +
                    "KwotaGITD=@17, WskSad=@18, DataRozstSad=@19, DataSad=@20, WynikSad=@21, " +
                    "KwotaSad=@22, WskWstrzymaj=@23, WskRaty=@24, DataWplywuRaty=@25, " +
                    "DataRozstRaty=@26, WynikRaty=@27, KwotaRaty=@28, WskTytul=@29, KwotaTytul=@30, DataTytul=@31, NrTyt=@32, " +
                    "Uwagi=@33, WskOdsetki=@34, DataUmorzenia=@35, DataSkutCzyn=@36, Oper=@37, DataCzas=GetDate()" +
                    " where NrDec=@38",
                    dluznik ?? (object)DBNull.Value, DbType.Int32, (dluznik == null) ? 1 : 4,
                    nrDec ?? (object)DBNull.Value, DbType.AnsiString, (nrDec== null)?1:nrDec.Length,
                    nrPorz ?? (object)DBNull.Value, DbType.AnsiString, (nrPorz == null)?1:nrPorz.Length,
                    dataWystawienia ?? (object)DBNull.Value, DbType.DateTime, (dataWystawienia == null)?1:4,
                    dataWprowadzenia ?? (object)DBNull.Value, DbType.DateTime, (dataWprowadzenia == null)?1:4,
                    dataOtrzymania ?? (object)DBNull.Value, DbType.DateTime, (dataOtrzymania == null)?1:4,
                    terminPlatnosci ?? (object)DBNull.Value, DbType.DateTime, (terminPlatnosci == null)?1:4,
                    new DecimalParameter(kwotaDecyzji ?? (object)DBNull.Value, 8,2), DbType.Decimal, 5,
                    nrPary ?? (object)DBNull.Value, DbType.AnsiString, (nrPary == null)?1:nrPary.Length,
                    nrKonta ?? (object)DBNull.Value, DbType.AnsiString, (nrKonta == null)?1:nrKonta.Length,
                    wskGITD ?? (object)DBNull.Value, DbType.Boolean, (wskGITD == null)? 1 : 1,
                    dataWplGITD ?? (object)DBNull.Value, DbType.DateTime, (dataWplGITD == null)?1:4,
                    dataRozstGITD ?? (object)DBNull.Value, DbType.DateTime, (dataRozstGITD == null)?1:4,
                    dataGITD ?? (object)DBNull.Value, DbType.DateTime, (dataGITD == null)?1:4,
                    dataOtrzGITD ?? (object)DBNull.Value, DbType.DateTime, (dataOtrzGITD == null)?1:4,
                    wynikGITD ?? (object)DBNull.Value, DbType.AnsiString, (wynikGITD == null)?1:wynikGITD.Length,
                    nrDecGITD ?? (object)DBNull.Value, DbType.AnsiString, (nrDecGITD == null)?1:nrDecGITD.Length,
                    new DecimalParameter(kwotaGITD ?? (object)DBNull.Value, 8,2), DbType.Decimal, 5,
                    wskSad ?? (object)DBNull.Value, DbType.Boolean, (wskSad == null)?1:1,
                    dataRozstSad ?? (object)DBNull.Value, DbType.DateTime, (dataRozstSad == null)?1:4,
                    dataSad ?? (object)DBNull.Value, DbType.DateTime, (dataSad == null)?1:4,
                    wynikSad ?? (object)DBNull.Value, DbType.AnsiString, (wynikSad == null)?1:wynikSad.Length,
                    new DecimalParameter(kwotaSad ?? (object)DBNull.Value, 8, 2), DbType.Decimal, 5,
                    wskWstrzymaj ?? (object)DBNull.Value, DbType.Boolean, (wskWstrzymaj == null)?1:1,
                    wskRaty ?? (object)DBNull.Value, DbType.Boolean, (wskRaty == null)?1:1,
                    dataWplywuRaty ?? (object)DBNull.Value, DbType.DateTime, (dataWplywuRaty == null)?1:4,
                    dataRozstRaty ?? (object)DBNull.Value, DbType.DateTime, (dataRozstRaty == null)?1:4,
                    wynikRaty ?? (object)DBNull.Value, DbType.AnsiString, (wynikRaty == null)?1:wynikRaty.Length,
                    new DecimalParameter(kwotaRaty ?? (object)DBNull.Value, 8,2), DbType.Decimal, 5,
                    wskTytul ?? (object)DBNull.Value, DbType.Boolean, (wskTytul==null)?1:1,
                    new DecimalParameter(kwotaTytul ?? (object)DBNull.Value, 8,2), DbType.Decimal, 5,
                    dataTytul ?? (object)DBNull.Value, DbType.DateTime, (dataTytul == null)?1:4,
                    nrTyt ?? (object)DBNull.Value, DbType.AnsiString, (nrTyt == null)?1:nrTyt.Length,
                    uwagi ?? (object)DBNull.Value, DbType.AnsiString, (uwagi == null)?1:uwagi.Length,
                    wskOdsetki ?? (object)DBNull.Value, DbType.Boolean, (wskOdsetki == null)?1:1,
                    dataUmorzenia ?? (object)DBNull.Value, DbType.DateTime, (dataUmorzenia == null)?1:4,
                    dataSkutCzyn ?? (object)DBNull.Value, DbType.DateTime, (dataSkutCzyn == null)?1:4,

                    upr.Login, DbType.AnsiString, upr.Login.Length,
                    staryNum ?? (object)DBNull.Value, DbType.AnsiString, (staryNum == null)?1:staryNum.Length);
            return true;
        }

        /// <summary>Oblicza kwotę decyzji biorąc pod uwagę zmiany</summary>
        public decimal KwotaDecyzjiPoZmianach() {
            // All three flags and kwotaDecyzji must hold values, otherwise .Value throws. Later
            // overrides win: court over appeal, and instalments over both. Example: decision 500,
            // appeal amount 300, court amount 200, both flags set → 200.
            decimal kw = kwotaDecyzji.Value;
            if (wskGITD.Value && kwotaGITD != null) kw = kwotaGITD.Value;
            if (wskSad.Value && kwotaSad != null) kw = kwotaSad.Value;
            if (wskRaty.Value && wskRaty==true && kwotaRaty != null) kw = kwotaRaty.Value;
            return kw;
        }

        /// <summary>Oblicza termin płatności biorąc pod uwagę zmiany</summary>
        public DateTime? TerminPlatnosciPoZmianach(DateTime? _default = null) {
            // Returns _default when there is no base due date and neither the appeal flag nor the
            // court flag is set. Otherwise it starts from terminPlatnosci or _default. An appeal
            // date replaces it only if the appeal amount is also set, and a court date wins over
            // both. Instalments never change the date. Example: base 10 Mar, appeal 20 Apr with an
            // amount, court flag off → 20 Apr. The result can still be null.
            if (terminPlatnosci == null && !wskGITD.Value && !wskSad.Value) return _default;
            DateTime? tp = terminPlatnosci ?? _default;
            if (wskGITD.Value && kwotaGITD != null && dataGITD != null)
                tp = dataGITD.Value;
            if (wskSad.Value && kwotaSad != null && dataSad != null)
                tp = dataSad.Value;
            return tp;
        }

        /// <summary>
        /// Same rule as TerminPlatnosciPoZmianach, but any override date later than doDnia is
        /// ignored, so the result is the due date as known on that day. Example: appeal date 20 Apr
        /// and doDnia 1 Apr → the base terminPlatnosci stays.
        /// </summary>
        public DateTime? TerminPlatnosciPoZmianachDoDaty(DateTime doDnia, DateTime? _default = null) {
            if (terminPlatnosci == null && !wskGITD.Value && !wskSad.Value) return _default;
            DateTime? tp = terminPlatnosci ?? _default;
            if (wskGITD.Value && kwotaGITD != null && dataGITD != null && dataGITD.Value <= doDnia)
                tp = dataGITD.Value;
            if (wskSad.Value && kwotaSad != null && dataSad != null && dataSad.Value <= doDnia)
                tp = dataSad.Value;
            return tp;
        }



        /// <summary>
        /// True when at least one decision has one of the three listed instalment results but no
        /// MDTRaty row. DajDecyzjeDoPoprawki uses the same predicate to return those rows, so the
        /// two queries must be changed together.
        /// </summary>
        public static bool CzyPoprawicRaty() {
            return baza.PolDajInt("select count (*) " +
                        "from MDTDecyzje d " +
                        "where d.WynikRaty IN " +
                        "('Zwrot podania', 'Dec. o odmowie rat/umorz./odrocz. spłaty', 'Dec. o umorz. postęp. ze wzgl. na bezprz.') " +
                        "and " +
                        "(select count(*) " +
                        " from MDTRaty r " +
                        " where r.NrDec=d.NrDec)=0") > 0;
        }

        /// <summary>
        /// True when at least one decision has a payment with no MDTWplatySzczegoly row, matched on
        /// NrDec and NrWplaty = NrKol. DajDecyzjeDoPoprawkiWplat returns those decisions with the
        /// same predicate.
        /// </summary>
        public static bool CzyPoprawicWplaty() {
            return baza.PolDajInt("select count (*) " +
                        "from MDTDecyzje d " +
                        "where (select count(*) from MDTWplaty w where w.NrDec=d.NrDec)>0 " + 
                         "AND " +
                        "(select count(*) from MDTWplaty w where w.NrDec=d.NrDec and (select count(*) from MDTWplatySzczegoly ws where ws.NrDec=w.NrDec and ws.NrWplaty=w.NrKol)=0)>0") > 0;
        }


        /// <summary>
        /// Full decision rows for the condition counted by CzyPoprawicRaty. The concatenations
        /// without spaces before the parentheses still form valid SQL.
        /// </summary>
        public static DataTable DajDecyzjeDoPoprawki() {
            return baza.PolDajDT_DA(
                        "select * " +
                        "from MDTDecyzje d " +
                        "where d.WynikRaty IN" +
                        "('Zwrot podania', 'Dec. o odmowie rat/umorz./odrocz. spłaty', 'Dec. o umorz. postęp. ze wzgl. na bezprz.') " +
                        "and" +
                        "(select count(*) " +
                        " from MDTRaty r " +
                        " where r.NrDec = d.NrDec) = 0");
        }


        /// <summary>
        /// Full decision rows for the condition counted by CzyPoprawicWplaty.
        /// </summary>
        public static DataTable DajDecyzjeDoPoprawkiWplat() {
            return baza.PolDajDT_DA(
                        "select * " +
                        "from MDTDecyzje d " +
                        "where (select count(*) from MDTWplaty w where w.NrDec=d.NrDec)>0 " +
                        "AND " +
                        "(select count(*) from MDTWplaty w where w.NrDec=d.NrDec and (select count(*) from MDTWplatySzczegoly ws where ws.NrDec=w.NrDec and ws.NrWplaty=w.NrKol)=0)>0");
        }

        /// <summary>
        /// For each payment of dec that has no detail rows yet, it builds split rows in memory,
        /// numbered from 0 per payment by nrRozrucha. The order is: unsettled reminders dated on or
        /// before the payment (type U, amount Koszt), then the payment minus those costs as G or R,
        /// then the bailiff fee as type 1. Example: payment 250, reminders 10 and 15, no
        /// instalments, fee 0 → U 10, U 15, G 225. The rows are written only after all payments are
        /// processed.
        /// </summary>
        public static void PoprawWplaty(MDTDecyzje dec) {
            DSPoprawWplaty ds = new DSPoprawWplaty();
            baza.PolDajDS_DA("select *\r\n" +
                "from\r\n" +
                "\r\n" +
                "    MDTWplaty w where NrDec=@0", "MDTWplaty", ds, dec.nrDec, DbType.String, dec.nrDec.Length);

            foreach (DSPoprawWplaty.MDTWplatyRow wr in ds.MDTWplaty.Rows) {
                // Payments that already have detail rows in the database are left alone, so a
                // second run does not split them again.
                int ile = baza.PolDajInt("select count(*) from MDTWplatySzczegoly ws where ws.NrDec=@0 and ws.NrWplaty=@1", dec.nrDec, DbType.String, dec.nrDec.Length, wr.NrKol, DbType.Int32, 4);
                if (ile == 0) {
                    // podział na Najdawniejsze upomnienia
                    int nrRozrucha = 0;
                    decimal suma = 0M;
                    // The database subquery cannot see the rows built earlier in this run, because
                    // they are not written yet. CzyUpomnienieRozliczone is therefore checked
                    // below, so a reminder already charged to an earlier payment is skipped.
                    if (baza.PolDajInt("select count(*) from MDTUpomnienia u where u.NrDec=@0 and u.DataWyst<=@1 " +
                          "and (select count(*) from MDTWplatySzczegoly ws where ws.NrDec=u.nrDec AND ws.NrUpomnienia=u.NrUpomnienia)=0"
                          , dec.nrDec, DbType.String, dec.nrDec.Length, wr.Data, DbType.DateTime,4) > 0) {
                        // Emptied before reloading so that reminders loaded for an earlier payment
                        // are not iterated again.
                        ds.MDTUpomnienia.Clear();
                        baza.PolDajDS_DA("select * from MDTUpomnienia u where u.NrDec=@0 and u.DataWyst<=@1 " +
                          "and (select count(*) from MDTWplatySzczegoly ws where ws.NrDec=u.nrDec AND ws.NrUpomnienia=u.NrUpomnienia)=0", "MDTUpomnienia", ds,
                          dec.nrDec, DbType.String, dec.nrDec.Length, wr.Data, DbType.DateTime, 4);
                        foreach (DSPoprawWplaty.MDTUpomnieniaRow ur in ds.MDTUpomnienia.Rows) {
                            if (CzyUpomnienieRozliczone(ds, ur.NrUpomnienia))
                                continue;
                            var ws = ds.MDTWplatySzczegoly.AddMDTWplatySzczegolyRow(dec.nrDec, wr.NrKol, nrRozrucha, 0, ur.NrUpomnienia, "U", ur.Koszt, wr.Data, "", 0, 0, wr.Data, wr.Data, 0, wr.Oper, wr.DataCzas);
                            ws.SetNrRatyNull();
                            nrRozrucha++;
                            suma += ur.Koszt;
                        }
                    }
                    // Exactly one remainder row is added, G without instalments or R with them.
                    // wskRaty must hold a value.
                    if (!dec.wskRaty.Value) {
                        var ws = ds.MDTWplatySzczegoly.AddMDTWplatySzczegolyRow(dec.nrDec, wr.NrKol, nrRozrucha, 0, "", "G", wr.Kwota - suma, wr.Data, "", 0, 0, wr.Data, wr.Data, 0, wr.Oper, wr.DataCzas);
                        ws.SetNrUpomnieniaNull();
                        ws.SetNrRatyNull();
                        nrRozrucha++;
                    }
                    if (dec.wskRaty.Value) {
                        var ws = ds.MDTWplatySzczegoly.AddMDTWplatySzczegolyRow(dec.nrDec, wr.NrKol, nrRozrucha, 0, "", "R", wr.Kwota - suma, wr.Data, "", 0, 0, wr.Data, wr.Data, 0, wr.Oper, wr.DataCzas);
                        ws.SetNrRatyNull();
                        ws.SetNrUpomnieniaNull();
                        nrRozrucha++;
                    }
                    // The fee row carries its own amount and does not reduce the G or R remainder.
                    if (wr.OplataKomornicza > 0) {
                        var ws = ds.MDTWplatySzczegoly.AddMDTWplatySzczegolyRow(dec.nrDec, wr.NrKol, nrRozrucha, 0, "", "1", wr.OplataKomornicza, wr.Data, "", 0, 0, wr.Data, wr.Data, 0, wr.Oper, wr.DataCzas);
                        ws.SetNrRatyNull();
                        ws.SetNrUpomnieniaNull();
                        nrRozrucha++;
                    }

                }
            }
            foreach (DSPoprawWplaty.MDTWplatySzczegolyRow ws in ds.MDTWplatySzczegoly.Rows) {
                MDTWplatySzczegoly.DataRow2MDTWplatySzczegoly(ws).Dopisz();
            }
        }

        /// <summary>
        /// Linear scan of the detail rows built in memory so far. Rows with a null reminder number
        /// (G, R, fee) never match.
        /// </summary>
        private static bool CzyUpomnienieRozliczone(DSPoprawWplaty ds, string nrUpomnienia) {
            foreach (DSPoprawWplaty.MDTWplatySzczegolyRow ws in ds.MDTWplatySzczegoly.Rows) {
                if (!ws.IsNrUpomnieniaNull() && ws.NrUpomnienia == nrUpomnienia)
                    return true;
            }
            return false;
        }

        /// <summary>Czy decyzja jest wymagalna - czy można przystąpic do windykacji należnego świadczenia</summary>
        public bool CzyWymagalna() {
            // Not enforceable while collection is suspended, or while an appeal or court case is
            // flagged but has no resulting date. All three flags must hold values.
            if (wskWstrzymaj.Value ||
                (wskGITD.Value && dataGITD==null) ||
                (wskSad.Value && dataSad==null))
                    return false;
            return true;
        }


        ///<summary>Wylicza sumę odsetek w danym przedziale dla danej decyzji</summary>
        ///<param name="odDnia">Dzień od którego liczone są odsetki - brany pod uwagę wraz z odsetkami za dany dzień włącznie</param>
        ///<param name="doDnia">Dzień do którego liczone są odsetki - do niego odsetki już wyliczone - ale nie za ten dzień</param>
        /// <returns>Wyliczona suma odsetek</returns>
        public decimal CalkowitaKwotaOdsetek(DateTime odDnia, DateTime doDnia) {
            // Clamped to 1 Jan 1753, the lowest SQL Server datetime, so extreme inputs such as
            // DateTime.MinValue can still be bound as query parameters.
            odDnia = Math2.Max(odDnia, new DateTime(1753, 1, 1));
            doDnia = Math2.Max(doDnia, new DateTime(1753, 1, 1));
            DSMDTWplaty ds = new DSMDTWplaty();
            MDTWplaty.DajWszystko(this, ds);
            Odsetki.CntrlOdsetki cntrl = new Odsetki.CntrlOdsetki(upr);

            // Principal starts from the amount after changes, and the period start starts from the
            // due date after changes. That due date must not be null, otherwise .Value throws.
            decimal dlugKap = this.KwotaDecyzjiPoZmianach();
            decimal sumaOdsetek = 0;
            DateTime obliczonaDo = TerminPlatnosciPoZmianach().Value;
            // Each period runs from the previous payment's date to this payment's date, so the
            // result follows the row order that DajWszystko returns. Payments after doDnia are
            // ignored.
            for (int i = 0; i < ds.MDTWplaty.Rows.Count; i++) {
                if (ds.MDTWplaty[i].Data > doDnia)
                    continue;

                // Payments before odDnia earn no interest, but they still lower the principal and
                // move obliczonaDo forward. For the rest, interest runs from the later of
                // obliczonaDo and odDnia up to the payment date.
                if (ds.MDTWplaty[i].Data >= odDnia) {
                    decimal skOdsetkWplata = MDTWplatySzczegoly.DajSumeOdsetek(DajObiekt(ds.MDTWplaty[i].NrDec), doDnia);
                    sumaOdsetek += cntrl.NaliczOdsetki(skOdsetkWplata, dlugKap, (obliczonaDo > odDnia ? obliczonaDo : odDnia), ds.MDTWplaty[i].Data, "N", false,false);
                }
                obliczonaDo = ds.MDTWplaty[i].Data;
                // Principal drops by the payment's detail amounts of types G, R, 1 and 3. Reminder
                // rows (U) do not reduce it.
                dlugKap -= MDTWplatySzczegoly.DajSumeWplat(this, MDTWplaty.DataRow2MDTWplaty(ds.MDTWplaty[i]), "G", "R", "1", "3");
            }
            // Adds the trailing period from the last payment (or odDnia) to doDnia. Example: due 1
            // Mar, one payment 1 Apr, range 1 Jan–1 May: full principal from 1 Mar to 1 Apr, then
            // the reduced principal from 1 Apr to 1 May.
            DateTime odKonca = (obliczonaDo > odDnia ? obliczonaDo : odDnia);
            if (odKonca < doDnia) {
                decimal skOdsetkKoniec = MDTWplatySzczegoly.DajSumeOdsetek(DajObiekt(nrDec), doDnia);
                sumaOdsetek += cntrl.NaliczOdsetki(skOdsetkKoniec, dlugKap, odKonca, doDnia, "N", false, false);
            }
            return sumaOdsetek;
        }


        /// <summary>
        /// Deletes every decision. The method commits or rolls back only a transaction it opened
        /// itself (nowa). Inside a caller's transaction, the caller decides. Errors are rethrown
        /// after rollback.
        /// </summary>
        public static bool UsunWszystko() {
            baza.OtworzPolaczenie();
            bool nowa = baza.OtworzTransakcje();
            try {
                baza.PolBezW("delete from MDTDecyzje");
                if (nowa) {
                    baza.ZamknijTransakcje(true);
                    baza.ZamknijPolaczenie();
                }
            }
            catch (Exception e) {
                if (nowa) {
                    baza.ZamknijTransakcje(false);
                    baza.ZamknijPolaczenie();
                }
                throw e;
            }
            return true;
        }

        public static void Napraw() {
            // Runs only when the 50Miasto parameter contains WROC in any letter case.
            if (MDTParGlob.DajObiekt("50Miasto").tekstParam.ToUpper().Contains("WROC")) {
                MDTParGlob tpGITD = MDTParGlob.DajObiekt("30TermPlatGITD");
                DSPoprawWplaty ds = new DSPoprawWplaty();
                DajWszystko(ds);
                foreach (DSPoprawWplaty.MDTDecyzjeRow decR in ds.MDTDecyzje.Rows) {
                    MDTDecyzje dec = DataRow2MDTDecyzje(decR);
                    // Applies only to appeals with exactly this result text. The new appeal date
                    // is the receipt date plus the day count held in 30TermPlatGITD, or null
                    // without a receipt date. Example: received 10 Jan with a parameter of 14 → 24
                    // Jan. int.Parse throws when the parameter is not numeric.
                    if (dec.wskGITD.Value && dec.wynikGITD == "Uchybienie terminu / niedopuszczalność odwołania") {
                        if (dec.dataOtrzGITD.HasValue) {
                            dec.dataGITD = dec.dataOtrzGITD.Value.AddDays(int.Parse(tpGITD.tekstParam));
                        }
                        else {
                            dec.dataGITD = null;
                        }
                        dec.Modyfikuj();
                    }
                }
            }
        }

        public static DataSet ZnajdzCOVID19(DataSet ds) {
            // Selects decisions whose payment period, from issue or from the appeal or court
            // ruling, overlapped the window between the two fixed dates. The constant column
            // Modyfikuj = 1 marks each row for update. The dates are bound as parameters, so
            // their reading does not depend on the server's date format.
            return baza.PolDajDS_DA(@"select 1 Modyfikuj,* from MDTDecyzje d
where
(d.DataWystawienia<@0 and d.TerminPlatnosci>@1)
or
(d.DataRozstGITD IS NOT NULL and d.DataRozstGITD<@0 and d.DataGITD>@1)
or
(d.DataRozstSad IS NOT NULL and d.DataRozstSad<@0 and d.DataSad>@1)",
                        "Decyzje", ds, new DateTime(2020, 5, 24), DbType.DateTime, 4, new DateTime(2020, 3, 30), DbType.DateTime, 4);
        }


        #region Interface IDziedzina
        /// <summary>
        /// The key is the decision number, and I_PobierzOpis returns that same number as the
        /// description.
        /// </summary>
        public IKlasaDziedzinowa I_PobierzObiekt(string klucz) { return DajObiekt(klucz); }
        public bool I_SprawdzPoprawnosc(string klucz) { return CzyIstnieje(klucz); }
        public string I_PobierzOpis(string klucz) { return DajObiekt(klucz).nrDec; }
        public string I_DajKlucz() { return nrDec; }
        #endregion

    }




}
