using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Infra.Bezpieczenstwo;
using Infra.Obliczenia;
using Infra.Testy;
using Infra.Typy;
using Infra.GarmeTor;
using Infra.GarmeTor.Wspolne;
using Infra.GarmeTor.XKP;
using Infra.GarmeTor.XKP.StrukturyDanychKP;
using Infra.KP.Kadry.KPEKP.DostepDoDanych;
using Infra.KP.Kadry.KPEKP.Model;
using Infra.KP.Kadry.KPZATR.Logika;
using Infra.KP.Dziedzinowa;
using Infra.KP.OkresyObrachunkowe.Dziedzinowa;
using Infra.KP.Wspolne.Model;
using Infra.KP.Slowniki;

namespace Infra.KP.Kadry.KPEKP.Logika
{
    public partial class CntrlHarmonogramy : ICntrlHarmonogramy
    {
        private Uprawnienia upr;

        public CntrlHarmonogramy(Uprawnienia upr)
        {
            this.upr = upr;
        }

        /// <summary>
        /// Builds one schedule day from the working-time calendar that applies to the contract on
        /// the given date.
        /// </summary>
        public DaneHarmZKalen DajDaneZKalendarzaDlaHarmonogramu(int nrEwid, string typUmowy, string nrUmowy, DateTime dataDD)
        {
            ICntrlAbsencje cntrlAbsencje = IoC.DajObiekt<ICntrlAbsencje>();

            DSHarmonogramy dsh = new DSHarmonogramy();

            DSAbsencje.KPKHPRow row = cntrlAbsencje.KPJakiKalPrac(nrEwid, typUmowy, nrUmowy, dataDD);

            IDaneHarmonogramy daneHarmonogramy = IoC.DajObiekt<IDaneHarmonogramy>();

            daneHarmonogramy.DajKPKalenDaty(dsh.KPKalenDaty, row.Kalendarz, dataDD, typUmowy, nrUmowy, nrEwid);

            // With no calendar rows there is no nominal to build from, so the day cannot be
            // scheduled and the caller gets an exception.
            if (dsh.KPKalenDaty.Count == 0)
                throw new InvalidOperationException("Brak danych o kalendarzu nr " + row.Kalendarz.ToString() + " na dzien: " + dataDD.ToShortDateString());

            DSHarmonogramy.KPKalenDatyRow krowN = dsh.KPKalenDaty[0];

            // Only the first calendar row supplies the nominal hours, the first-shift start, the
            // break and the day kind. The remaining rows are used only to find an absence.
            decimal godzN = WymiarCzasuHMS.FromInfraSqlHM(krowN.GodzNom).DecimalHM;
            decimal godzazewnom = godzN;

            WymiarEtatu we = new WymiarEtatu().FromString00L00M(row.Etat);
            // Scales the full-time nominal by the employment fraction. The decimal HM form is used
            // for this, e.g. 8.00 h at a 0.5 etat gives 4.00, and the result is converted back to
            // the hours.minutes storage form.
            godzN = godzazewnom * we.DecimalEtat;

            godzN = WymiarCzasuHMS.FromDecimalHM(godzN).InfraSqlHM;

            decimal godzAbs = 0;
            int? nrAbs = null;

            // When several rows carry an absence, the last one wins for both the number and the
            // hours. Absence hours are only counted when the scaled nominal is positive, so a day
            // off keeps zero absence hours even if an absence is recorded.
            foreach (var krowA in dsh.KPKalenDaty)
            {
                if (!krowA.IsKPAbsencNrAbsencjiNull() && krowA.KPAbsencNrAbsencji > 0)
                {
                    nrAbs = krowA.KPAbsencNrAbsencji;
                    if (godzN > 0)
                    {
                        if (krowA.KPAbsencGodzinowa)
                        {
                            // The hourly absence length keeps only its Hours and Minutes parts. A
                            // span of a day or more, or seconds, is not carried into the result.
                            TimeSpan czasAbs = krowA.KPAbsencGodzZakoncz - krowA.KPAbsencGodzRozpocz;

                            WymiarCzasuHMS wcz = new WymiarCzasuHMS();
                            wcz.Godziny = czasAbs.Hours;
                            wcz.Minuty = czasAbs.Minutes;

                            godzAbs = wcz.InfraSqlHM;
                        }
                        else
                        {
                            // A full-day absence takes the whole scaled nominal of the day as its
                            // hours.
                            godzAbs = godzN;
                        }
                    }
                }
            }

            // Rolls a minutes part that reached 60 into the next whole hour, e.g. 7.60 becomes 8.
            // The value is in hours.minutes form, so 7.60 means 7 h 60 min after rounding from the
            // scaled nominal.
            int i = (int)godzN;
            if ((int)((godzN - i) * 100) == 60)
                godzN = i + 1;

            DaneHarmZKalen dr = new DaneHarmZKalen()
            {
                GRoz1Zm = !krowN.IsKPKalenNorOkresGRoz1ZmNull() ? (DateTime?)krowN.KPKalenNorOkresGRoz1Zm : (DateTime?)null,
                GodzNom = godzN,
                GodzAbsencji = godzAbs,
                IlGodzPrzerw = krowN.KPKalenNorOkresIlGodzPrzerw,
                NrAbsencji = nrAbs,
                NrKalendarza = row.Kalendarz,
                OkresR = krowN.OkresR,
                RodzajDnia = krowN.RodzajDnia
            };

            return dr;
        }

        /// <summary>
        /// Creates schedule rows for every day of the month that falls inside the contract. All
        /// rows are built before the transaction opens, so a calendar error on any day writes
        /// nothing.
        /// </summary>
        public void KPEKP_RENREDOR_Generuj(int nrEwid, string typUmowy, string nrUmowy, int rokH, int miesiacH)
        {

            var hc = IoC.DajObiekt<IDaneHarmonogramy>();
            List<KPHarmCzP> dodajWiersze = new List<KPHarmCzP>();

            KrotkieDaneUmowy umowa = IoC.DajObiekt<ICntrlZatrudnienie>().DajUmoweKrotkieDane(new UmowaIdentyfikator(nrEwid, typUmowy[0], nrUmowy));

            // Starts no earlier than the contract start date and ends at the month end, cut back
            // to the termination date or, when there is none, to the contract end date.
            DateTime dataOd = Math2.Max(new DateTime(rokH, miesiacH, 1), umowa.DataUmowyOd);

            DateTime dataDo = new DateTime(rokH, miesiacH, 1).AddMonths(1).AddDays(-1);
            // The termination date takes precedence. The contract end date is only checked when
            // the contract was not terminated earlier than the month end.
            if (umowa.DataZakoncz != null && umowa.DataZakoncz < dataDo)
                dataDo = (DateTime)umowa.DataZakoncz;
            else
            if (umowa.DataUmowyDo != null && umowa.DataUmowyDo < dataDo)
                dataDo = (DateTime)umowa.DataUmowyDo;

            for (DateTime dataDD = dataOd; dataDD <= dataDo; dataDD = dataDD.AddDays(1))
            {
                DaneHarmZKalen daneZKalen = DajDaneZKalendarzaDlaHarmonogramu(nrEwid, typUmowy, nrUmowy, dataDD);

                KPHarmCzP wiersz = new KPHarmCzP(typUmowy[0], nrEwid, nrUmowy, dataDD,
                    (int)daneZKalen.OkresR, (int)daneZKalen.NrKalendarza, daneZKalen.GodzNom,
                    daneZKalen.RodzajDnia, daneZKalen.GRoz1Zm, '1', daneZKalen.NrAbsencji, daneZKalen.GodzAbsencji,
                    '1', daneZKalen.IlGodzPrzerw, false, upr.Login, DateTime.Now);
                dodajWiersze.Add(wiersz);
            }

            bool fCommit = false;
            bool tt = true;

            try
            {
                // The transaction is closed only when this call opened it. A false result means an
                // outer transaction is already running and owns the commit.
                tt = hc.OtworzTransakcje();
                foreach (var wiersz in dodajWiersze)
                    hc.DopiszHarmonogram(wiersz);

                // Commit is set only after every row has been written. An exception therefore
                // closes the transaction without committing.
                fCommit = true;
            }
            finally
            {
                if (tt)
                    hc.ZamknijTransakcje(fCommit);
            }

        }

        /// <summary>
        /// Fills the table with the staff of the chosen calendar, month, cells and contract group,
        /// and then drops the people the current operator may not edit.
        /// </summary>
        public void DajOsobyDoOtwarciaZamknieciaHarmonogramu(DSHarmonogramy.RenreDorOtwZamkMCDataTable dt, WarunkiAkcjiGrupowej warunki)
        {
            ICntrlXSlowOperator co = IoC.DajObiekt<ICntrlXSlowOperator>();

            var h = IoC.DajObiekt<IDaneHarmonogramy>();
            h.DajDaneRenreDorOtworzZamknijMC(dt, warunki.NrKalendarza, warunki.RokMiesiac.Rok, warunki.RokMiesiac.Miesiac, warunki.WybraneKomorki.Select(kom => kom.Kod).ToArray<string>(), warunki.GrupaUmow);

            DateTime dataAktualna = DateTime.Now;

            foreach (DSHarmonogramy.RenreDorOtwZamkMCRow row in dt)
            {
                if (!co.CzyUprawniony("XKOP", XKPConst.SymbolXNagObEw, upr.Login, "Edycja", row.NrEwid.ToString(), dataAktualna))
                    row.Delete();
            }

            // Deleted rows stay in the table until AcceptChanges removes them. After this call the
            // caller only sees the permitted people.
            dt.AcceptChanges();
        }

        /// <summary>
        /// Opens the month's schedule for each selected person. It is refused unless the reporting
        /// period has status O or OZ.
        /// </summary>
        public void OtworzHarmonogramDlaOsob(DSHarmonogramy.RenreDorOtwZamkMCRow[] osoby, RokMiesiac rokMiesiac)
        {
            IDaneHarmonogramy hc = IoC.DajObiekt<IDaneHarmonogramy>();

            KPOkresySprawozdawcze ks = KPOkresySprawozdawcze.DajObiekt(CntrlXOkresy.okresFirmy.okresO, rokMiesiac.Rok, rokMiesiac.Miesiac);

            if (ks.status != "O" && ks.status != "OZ")
                throw new InvalidOperationException("Nie można otworzyć harmonogramu w zamkniętym miesiącu");

            bool fCommit = false;
            bool tt = true;

            try
            {
                tt = hc.OtworzTransakcje();

                foreach (DSHarmonogramy.RenreDorOtwZamkMCRow row in osoby)
                {
                    // A null closed flag means no schedule exists yet, so one is generated. An
                    // already open schedule is left as it is.
                    if (row.IsKPHarmCzPZamknietyNull())
                        KPEKP_RENREDOR_Generuj(row.NrEwid, row.TypUmowy, row.NrUmowy, rokMiesiac.Rok, rokMiesiac.Miesiac);
                    else
                    if (row.KPHarmCzPZamkniety)
                        hc.OtworzHarmonogram(row.TypUmowy, row.NrEwid, row.NrUmowy, rokMiesiac.Rok, rokMiesiac.Miesiac);
                }

                fCommit = true;
            }
            finally
            {
                if (tt) hc.ZamknijTransakcje(fCommit);
            }
        }

        /// <summary>
        /// Closes the month's schedule for each contract under the same reporting-period status
        /// rule as opening. All contracts are closed in one transaction.
        /// </summary>
        public void ZamknijHarmonogramDlaOsob(UmowaIdentyfikator[] osoby, RokMiesiac rokMiesiac)
        {
            IDaneHarmonogramy hc = IoC.DajObiekt<IDaneHarmonogramy>();

            KPOkresySprawozdawcze ks = KPOkresySprawozdawcze.DajObiekt(CntrlXOkresy.okresFirmy.okresO, rokMiesiac.Rok, rokMiesiac.Miesiac);

            if (ks.status != "O" && ks.status != "OZ")
                throw new InvalidOperationException("Nie można zamknąć harmonogramu w zamkniętym miesiącu");

            bool fCommit = false;
            bool tt = true;

            try
            {
                tt = hc.OtworzTransakcje();

                foreach (UmowaIdentyfikator identyfikator in osoby)
                {
                    hc.ZamknijHarmonogram(
                        identyfikator.TypUmowy.DajKod(),
                        identyfikator.NrEwid,
                        identyfikator.NrUmowy,
                        rokMiesiac.Rok,
                        rokMiesiac.Miesiac);
                }

                fCommit = true;
            }
            finally
            {
                if (tt) hc.ZamknijTransakcje(fCommit);
            }
        }

        /// <summary>
        /// Loads a contract's schedule for the month, fills each day's kind from the calendar in
        /// force, and fills the computed end of work.
        /// </summary>
        public void DajHarmonogramDlaUmowyDaty(DSHarmonogramy.KPHarmCzPDataTable dt, UmowaIdentyfikator umowaId, RokMiesiac rokMiesiac)
        {
            IDaneHarmonogramy h = IoC.DajObiekt<IDaneHarmonogramy>();
            ICntrlAbsencje cntrlAbsencje = IoC.DajObiekt<ICntrlAbsencje>();

            dt.Clear();

            h.DajHarmonogramyUmowyZData(dt, umowaId, rokMiesiac);

            DSAbsencje.KPKHPDataTable tabelaKal = cntrlAbsencje.KPJakiKalPrac(umowaId, true, rokMiesiac.PoczatekMiesiaca, rokMiesiac.KoniecMiesiaca);

            foreach (DSHarmonogramy.KPHarmCzPRow row in dt)
            {
                // Days with no matching calendar row keep the day kind they were loaded with.
                DSAbsencje.KPKHPRow rowJakiKalPrac = tabelaKal.FirstOrDefault(r => !r.IsKPKalenDatyDataDDNull() && r.KPKalenDatyDataDD == row.DataDD);

                if (rowJakiKalPrac != null
                    && !rowJakiKalPrac.IsKPKalenDatyRodzajDniaNull())
                {
                    row.KPKalenDatyRodzajDnia = rowJakiKalPrac.KPKalenDatyRodzajDnia;
                }

                DateTime? custGodzZakoncz = DajGodzZakoncz(row);

                if (custGodzZakoncz != null)
                    row.CustGodzZakoncz = (DateTime)custGodzZakoncz;
                else
                    row.SetCustGodzZakonczNull();
            }

            // The computed columns are accepted so the rows do not look edited by the user.
            dt.AcceptChanges();
        }

        /// <summary>
        /// End of work is the planned start plus the nominal hours plus the break. For example, a
        /// start at 7:00 with 8.00 h nominal and a 0.30 break gives 15:30. When there is no planned
        /// start, the result is null.
        /// </summary>
        public DateTime? DajGodzZakoncz(DSHarmonogramy.KPHarmCzPRow row)
        {
            if (row.IsPlanRozpPracyNull())
                return null;

            DateTime rozpPracy = row.PlanRozpPracy;

            WymiarCzasuHMS godz = WymiarCzasuHMS.FromInfraSqlHM(row.GodzNomin);
            WymiarCzasuHMS przer = WymiarCzasuHMS.FromInfraSqlHM(row.PlanGodzPrzerwy);

            return rozpPracy.AddHours(godz.Godziny + przer.Godziny).AddMinutes(godz.Minuty + przer.Minuty);
        }

        /// <summary>
        /// Totals the schedule against the norm for the contract. Working days are those with a
        /// positive nominal, and their hours are summed.
        /// </summary>
        public WskaznikiHarmonogramu DajWskaznikiDlaHarmonogramu(DSHarmonogramy.KPHarmCzPDataTable dt, UmowaIdentyfikator umowaId, RokMiesiac rokMiesiac)
        {
            IDaneHarmonogramy h = IoC.DajObiekt<IDaneHarmonogramy>();

            int DniRobNorma = 0;
            decimal GodzRobNorma = 0;

            int CntDniRob = 0;
            decimal GodzRob = 0;

            decimal CntGodzAbs = 0;

            h.DajDaneNormyDlaUmowy(umowaId, rokMiesiac, out DniRobNorma, out GodzRobNorma);

            // Dni i godziny robocze to takie, w których jest zaplanowana praca (GodzNom>0)
            foreach (DSHarmonogramy.KPHarmCzPRow r in dt)
            {
                if (r.GodzNomin > 0)
                {
                    CntDniRob++;
                    GodzRob += WymiarCzasuHMS.FromInfraSqlHM(r.GodzNomin).DecimalHM;
                }

                // Liczba godzin absencji to część, która przypada na dzień roboczy. 
                // Trzeba wziąć maksimum z godzin wynikających z plnowanego czasu pracy i godzin absencji, ponieważ:
                // - jeżeli osoba przebywa na urlopie w pewnym dniu, to godziny z tytułu absencji na ten dzień powinny liczyć się do nominału
                // - jeżeli ktoś przychodzi do pracy przed czasem i wychodzi wcześniej, to liczba godzin wynikających z planowanego 
                //   czasu pracy (wydłużona nominałem w celu dodania przerwy śniadaniowej) może być mniejsza od godz. absencji. Wtedy 
                //   liczą się do nominału nie godziny wynikające z faktycznego czasu pracy, lecz tylko godziny absencji.

                if (!r.IsNrAbsencjiNull() && r.NrAbsencji > 0)
                {
                    // For each day with an absence, this counts the larger of the absence hours
                    // and the nominal, as the comment above explains.
                    decimal czasAbs = Math.Max(
                        WymiarCzasuHMS.FromInfraSqlHM(r.GodzAbs).DecimalHM,
                        WymiarCzasuHMS.FromInfraSqlHM(r.GodzNomin).DecimalHM);

                    CntGodzAbs += czasAbs;
                }
            }

            // The sums are kept in decimal hours so that minutes add up correctly, and are then
            // returned in hours.minutes form.
            GodzRob = WymiarCzasuHMS.FromDecimalHM(GodzRob).InfraSqlHM;
            CntGodzAbs = WymiarCzasuHMS.FromDecimalHM(CntGodzAbs).InfraSqlHM;

            WskaznikiHarmonogramu result = new WskaznikiHarmonogramu()
            {
                DniRobNorma = DniRobNorma,
                GodzRobNorma = GodzRobNorma,
                DniRobocze = CntDniRob,
                GodzRobocze = GodzRob,
                GodzAbsencji = CntGodzAbs
            };

            return result;

        }

        /// <summary>
        /// Does the same totals for the time-card rows. Several rows can share one date, so working
        /// days are counted as distinct dates.
        /// </summary>
        public WskaznikiHarmonogramu DajWskaznikiDlaKartyCzasuPracy(DSHarmonogramy.KPCzPEwidDataTable dt, UmowaIdentyfikator umowaId, RokMiesiac rokMiesiac)
        {
            IDaneHarmonogramy h = IoC.DajObiekt<IDaneHarmonogramy>();

            int DniRobNorma = 0;
            decimal GodzRobNorma = 0;

            HashSet<DateTime> dni = new HashSet<DateTime>();
            decimal GodzRob = 0;

            decimal CntGodzAbs = 0;

            h.DajDaneNormyDlaUmowy(umowaId, rokMiesiac, out DniRobNorma, out GodzRobNorma);


            foreach (DSHarmonogramy.KPCzPEwidRow r in dt)
            {
                if (r.RodzajGodzin == "0" && r.CzasPracy > 0)
                {
                    // Dzień jest roboczy, jeżeli występuje w kartotece czasu pracy i liczba godzin zaczerpnięta ze zrelatywizowanych   
                    // nieobecności jest dodatnia. Ta liczba reprezentuje czas zdarzeń odbywających się w danym dniu. Instrukcja warunkowa
                    // wykrywa w tym zakresie dni, w których czas ten wynosi > 0. Ponieważ w gridzie ewidencji czasu pracy jest wiele wierszy
                    // na jedną datę, rodzajGodzin nie wszystkie pochodzą ze zdarzeń odbywających się w ciągu dnia a niektóre reprezentują 
                    // wiersze nominałów lub harmonogramów, stąd warunek czasPracy > 0.

                    if (!dni.Contains(r.DataDD))
                        dni.Add(r.DataDD);

                    GodzRob += WymiarCzasuHMS.FromInfraSqlHM(r.CzasPracy).DecimalHM;
                }

                // Absence hours are summed from every row that has them, whatever its hour kind.
                if (!r.IsCustSumaGodzAbsNull())
                {
                    decimal czasAbs = WymiarCzasuHMS.FromInfraSqlHM(r.CustSumaGodzAbs).DecimalHM;
                    CntGodzAbs += czasAbs;
                }
            }

            GodzRob = WymiarCzasuHMS.FromDecimalHM(GodzRob).InfraSqlHM;
            CntGodzAbs = WymiarCzasuHMS.FromDecimalHM(CntGodzAbs).InfraSqlHM;

            WskaznikiHarmonogramu result = new WskaznikiHarmonogramu()
            {
                DniRobNorma = DniRobNorma,
                GodzRobNorma = GodzRobNorma,
                DniRobocze = dni.Count,
                GodzRobocze = GodzRob,
                GodzAbsencji = CntGodzAbs
            };

            return result;

        }

        /// <summary>
        /// Returns false for an empty table. Otherwise it returns true only when no row is marked
        /// closed.
        /// </summary>
        public bool CzyHarmonogramOtwarty(DSHarmonogramy.KPHarmCzPDataTable dt)
        {
            bool val = false;

            if (dt.Count > 0)
            {
                DSHarmonogramy.KPHarmCzPRow row = dt.Cast<DSHarmonogramy.KPHarmCzPRow>().FirstOrDefault(r => r.Zamkniety == true);

                if (row == null)
                    val = true;
            }

            return val;
        }

        /// <summary>
        /// Editing needs both the RENREDOR edit right and an open schedule. An empty table can never
        /// be edited.
        /// </summary>
        public bool CzyMozliwaEdycjaHarmonogramu(DSHarmonogramy.KPHarmCzPDataTable dt)
        {
            if (dt.Count > 0)
            {
                bool oth = CzyHarmonogramOtwarty(dt);

                // The non-short-circuit & evaluates both sides, so the permission is checked even
                // when the schedule is closed.
                return upr.CzyUprawniony("KP", "EKP", "RENREDOR", "EDYCJA")
                    & oth;

            }
            else
                return false;

        }

        /// <summary>
        /// Saves a single row only. The two correction flags are not used by this overload.
        /// </summary>
        public void ZapiszZmianyHarmonogramu(
            KPHarmCzP wiersz,
            bool poprawAbsencje,
            bool poprawKartePracy)
        {
            IDaneHarmonogramy h = IoC.DajObiekt<IDaneHarmonogramy>();

            h.ZmienWierszHarmonogramu(wiersz);
        }

        /// <summary>
        /// Zapisuje zmiany harmonogramu i jeżeli parametr <paramref name="poprawAbsencje"/> jest 
        /// ustawiony na <code>true</code> koryguje deklaracje absencji, jeżeli pojawiła się absencja
        /// na dnie, w którym ma się nie pojawiać (np. na niepracującym dniu tygodnia wg kalendarza normowego). 
        /// Jeżeli trzeci parametr <paramref name="poprawKartePracy"/> jest ustawiony na <code>true</code> 
        /// koryguje kartotekę czasu pracy, jeżeli jest krótsza lub dłuższa od okresu zmian w harmonogramie.
        /// </summary>
        /// <param name="wiersze">Zmieniane wiersze harmonogramu dla jednej umowy.</param>
        /// <param name="poprawAbsencje">Czy korygować deklaracje absencji?</param>
        /// <param name="poprawKartePracy">Czy korygować kartotekę czasu pracy?</param>
        public void ZapiszZmianyHarmonogramu(
            KPHarmCzP[] wiersze,
            bool poprawAbsencje,
            bool poprawKartePracy)
        {
            List<KPAbsenc> absencje = new List<KPAbsenc>();
            ICntrlAbsencje cntrlAbs = IoC.DajObiekt<ICntrlAbsencje>();
            
            UmowaIdentyfikator umowaId = null;
            // The contract is taken from the first row, since all rows are expected to belong to
            // one contract. With no rows umowaId stays null and the work-card update is skipped,
            // but a null array would still fail in the loop below.
            if (wiersze != null && wiersze.Length > 0)
                umowaId = new UmowaIdentyfikator(wiersze[0].nrEwid.Value, wiersze[0].typUmowy.Value, wiersze[0].nrUmowy);
            
            using (ITransakcjaBD t = IoC.DajObiekt<ITransakcjaBD>())
            {
                foreach (KPHarmCzP wiersz in wiersze)
                {
                    ZapiszZmianyHarmonogramu(wiersz, false, false);

                    if (poprawAbsencje && wiersz.nrAbsencji != null)
                    {
                        KPAbsenc absencja = cntrlAbs.DajWierszAbsencji(
                            wiersz.nrEwid.Value,
                            KPEnumParser.DajTypUmowy(wiersz.typUmowy.ToString()),
                            wiersz.nrAbsencji.Value);

                        absencje.Add(absencja);
                    }
                }

                // Ważne jest, aby pracować na zewnątrz pętli, ponieważ zmiany wierszy harmonogramu mogą skutkować zmianą wierszy
                // zdarzeń KP. W dalszej części tej metody następuje wywołanie metody KPEKP_CZEWID_Aktualizuj, która będzie 
                // pracowała na nowych danych.
                foreach (KPAbsenc absencja in absencje)
                {
                    if (absencja.godzinowa.Value)
                    {
                        // Pobierz godziny rozpoczęcia i zakończenia absencji z oryginalnej absencji (wielo klepnięcia, skrócenie).
                        // Utwórz z nich coś co chodzi po dniu nieskrępowane sztywnymi datami.
                        WymiarCzasuHMS g1 = new WymiarCzasuHMS(absencja.godzRozpocz.Value);
                        WymiarCzasuHMS g2 = new WymiarCzasuHMS(absencja.godzZakoncz.Value);

                        DateTime d1 = absencja.dataOd.Value.Date;
                        DateTime d2 = absencja.dataDo.Value.Date;

                        // Looks up a changed row on the absence start date, which may be null.
                        // The result is not used afterwards.
                        KPHarmCzP wierszDopasowanyDAta = wiersze
                            .FirstOrDefault(w => w.dataDD.Value.Date == absencja.dataOd.Value.Date);

                        // The interval joins the start date with the start time and the end date
                        // with the end time, so an absence that runs over several days is kept as
                        // one span.
                        PrzedzialCzasu przedzial = new PrzedzialCzasu(
                            d1 + (TimeSpan)g1,
                            d2 + (TimeSpan)g2);

                        PrzedzialCzasu wynik = cntrlAbs.SPR_ABSUP_Godz(umowaId, przedzial, CzasAbsencjiEnum.CalyRozpoczetyPrzedzial);

                        // Będzie null, gdy nie pokrywa się z harmonogramem i potem należy ją usunąć.
                        if (wynik == null)
                            cntrlAbs.UsunAbsencje(absencja);
                        else
                        // Będzie inny niż oryginał, gdy nie mieściła się wewnątrz harmonogramu i należy skorygować ale już w wersji SQL Date.
                        if (przedzial != wynik)
                        {
                            // The date columns get the date part, while the time columns get the
                            // full DateTime of the corrected span.
                            absencja.dataOd = wynik.DataOd.Value.Date;
                            absencja.dataDo = wynik.DataDo.Value.Date;
                            absencja.godzRozpocz = wynik.DataOd.Value;
                            absencja.godzZakoncz = wynik.DataDo.Value;

                            cntrlAbs.KPEKP_ABS_Zapisz(XKPConst.SymbolModulu, absencja, false, true, false);
                        }
                    }
                    else
                    {
                        // Day absences are saved again without change, so that saving can adjust
                        // them to the new schedule.
                        cntrlAbs.KPEKP_ABS_Zapisz(XKPConst.SymbolModulu, absencja, false, true, false);
                    }
                }


                if (poprawKartePracy && umowaId != null)
                {
                    // The time card is rebuilt only for the range of changed dates, from the
                    // earliest to the latest row.
                    DateTime dataOd = wiersze.Select(w => (DateTime)w.dataDD).Min(),
                        dataDo = wiersze.Select(w => (DateTime)w.dataDD).Max();

                    KPEKP_CZEWID_Aktualizuj(umowaId, dataOd, dataDo, null, null);
                }

                t.ZatwierdzPrzyDispose(); // Nie ma konieczności rollback-u, ponieważ aktualizacja kartoteki jest osobną transakcją.
            }
        }

        public KPHarmCzP DajWierszHarmonogramu(int nrEwid, string typUmowy, string nrUmowy, DateTime dataDD)
        {
            IDaneHarmonogramy h = IoC.DajObiekt<IDaneHarmonogramy>();

            return h.DajWierszHarmonogramu(nrEwid, typUmowy, nrUmowy, dataDD);

        }


        public KPHarmCzP[] DajWierszeHarmonogramu(int nrEwid, string typUmowy, string nrUmowy, DateTime dataOd, DateTime dataDo)
        {
            IDaneHarmonogramy h = IoC.DajObiekt<IDaneHarmonogramy>();

            return h.DajWierszeHarmonogramu(nrEwid, typUmowy, nrUmowy, dataOd, dataDo);

        }



        /// <summary>
        /// Zwraca false jeżeli umowa nie ma ustalonego harmonogramu ani nie pracuje wg wskazanego kalendarza normowego.
        /// </summary>
        /// <param name="umowaId">Umowa.</param>
        /// <param name="rokMiesiac">Rok i miesiąc.</param>
        /// <param name="nrKal">Numer kalendarza lub null</param>
        /// <returns></returns>
        public bool CzyPracownikMaHarmonogramLubPracejeWgKal(UmowaIdentyfikator umowaId, RokMiesiac rokMiesiac, int? nrKal)
        {
            IDaneHarmonogramy h = IoC.DajObiekt<IDaneHarmonogramy>();

            return h.CzyIstniejeHarmonogramDlaKal(
                umowaId,
                rokMiesiac,
                nrKal)

                ||

                (nrKal != null
                && h.CzyPracownikPracujeZKalendarzem(
                umowaId,
                rokMiesiac,
                nrKal.Value));
        }

        /// <summary>
        /// A positive nominal always means a working day. Without one, a holiday from the
        /// dictionary comes first, then Sunday, and anything else is a day off.
        /// </summary>
        public string UstalRodzajDniaDlaHarmonogramow(decimal godzNom, DateTime dataDD)
        {
            IDaneHarmonogramy h = IoC.DajObiekt<IDaneHarmonogramy>();

            string result;

            // Mamy nominał godzinowy, zatem to
            // jest dzień roboczy.
            if (godzNom > 0)
            {
                result = RodzajDnia.Roboczy.Symbol;
            }
            else
            {
                // Jeżeli w słowniku świąt jest tą data, to zwróć rodzaj święta...
                XSwieta s;
                if ((s = h.DajSwietoDlaDaty(dataDD)) != null)
                {
                    result = s.rodzajSwieta;
                }
                // ...jeżeli nie ma świąt i niedziela, zatem rodzajem jest niedziela.
                else if (dataDD.DayOfWeek == DayOfWeek.Sunday)
                {
                    result = RodzajDnia.Niedziela.Symbol;
                }
                // W przeciwnym przypadku to po prostu dzień wolny.
                else
                {
                    result = RodzajDnia.Wolny.Symbol;
                }
            }

            return result;
        }

        /// <summary>
        /// The table is cleared first, so the result holds only the plans for the given person,
        /// contract type and year.
        /// </summary>
        public void DajPlanyUrlopow(DSHarmonogramy.KPPlanUrlopuDataTable dt, int nrEwid, TypUmowyOPraceEnum typUmowyOPrace, int? rok)
        {
            IDaneHarmonogramy h = IoC.DajObiekt<IDaneHarmonogramy>();

            dt.Clear();

            h.DajPlanyUrlopow(dt, nrEwid, typUmowyOPrace, rok);
        }
    }
}
