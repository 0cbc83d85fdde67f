using System;
using System.Data;
using System.Globalization;
using Infra.GarmeTor.XKP;
using Infra.GarmeTor.XKP.StrukturyDanychKP;

namespace Infra.GarmeTor.XKPSlowniki
{
    /// <summary>
    /// Dane słownika kalendarzy płac (KPSlKalen, normy roczne i okresowe, dni kalendarza) i słownika
    /// świąt (XSwieta z tabelą roboczą XSwietaROB do weryfikacji dat świąt ruchomych): filtry wierszy
    /// i przeniesienie obiektów dziedzinowych do wierszy pamięci podręcznej.
    /// </summary>
    public partial class KPKALENDDataSet
    {
        /// <summary>Relacja kalendarz - normy roczne kalendarza.</summary>
        public DataRelation KPSlKalen_KPKalenNorRok
        {
            get { return this.Relations["KPSlKalen_KPKalenNorRok"]; }
        }

        /// <summary>
        /// Przygotowanie do ponownego wczytania: wiersze wszystkich tabel są usuwane, więc wczytanie
        /// nie miesza nowych danych ze starymi (także z niezapisaną tabelą roboczą świąt).
        /// </summary>
        public void CzyszczeniePrzedWczytaniemDanych()
        {
            bool wymuszaj = this.EnforceConstraints;
            this.EnforceConstraints = false;
            this.Clear();
            this.EnforceConstraints = wymuszaj;
        }

        /// <summary>Filtr okresów norm kalendarza nrKal w roku rok.</summary>
        public string GetFiltrNormyOkresZRoku(int nrKal, int rok)
        {
            return string.Format(CultureInfo.InvariantCulture, "NrKal={0} AND Rok={1}", nrKal, rok);
        }

        /// <summary>
        /// Filtr okresów norm kalendarza nrKal, które mają choć jeden dzień wspólny z przedziałem
        /// od dataOd do dataDo (obie granice włącznie).
        /// </summary>
        public string GetFiltrNormyOkres_DataodDatado(int nrKal, DateTime dataOd, DateTime dataDo)
        {
            return string.Format(CultureInfo.InvariantCulture, "NrKal={0} AND OkresNOd<={2} AND OkresNDo>={1}",
                nrKal, LiteralDaty(dataOd.Date), LiteralDaty(dataDo.Date));
        }

        /// <summary>
        /// Filtr kalendarzy obowiązujących w roku rok: bez daty początku albo z początkiem najpóźniej
        /// w tym roku, i bez daty końca (albo z datą minimalną) albo z końcem najwcześniej w tym roku.
        /// </summary>
        public string GetFiltrKalendarzeZRoku(int rok)
        {
            string poczatek = LiteralDaty(new DateTime(rok, 1, 1));
            string koniec = LiteralDaty(new DateTime(rok, 12, 31));
            string minimalna = LiteralDaty(XKPConst.DataMinimalna);
            return "(OdDnia IS NULL OR OdDnia<=" + minimalna + " OR OdDnia<=" + koniec + ")"
                + " AND (DoDnia IS NULL OR DoDnia<=" + minimalna + " OR DoDnia>=" + poczatek + ")";
        }

        /// <summary>
        /// Numer kalendarza wzorcowego obowiązującego w roku rok (ten z najpóźniejszą datą początku
        /// nie późniejszą niż początek roku); -1, gdy takiego nie ma.
        /// </summary>
        public short GetKalendarzWzorcowy(int rok)
        {
            DateTime poczatekRoku = new DateTime(rok, 1, 1);
            KPSlKalenRow wybrany = null;
            foreach (KPSlKalenRow r in this.KPSlKalen.Select("Wzor=true"))
            {
                DateTime od = r.IsOdDniaNull() ? XKPConst.DataMinimalna : r.OdDnia;
                if (od > poczatekRoku)
                    continue;
                if (wybrany == null || od > (wybrany.IsOdDniaNull() ? XKPConst.DataMinimalna : wybrany.OdDnia))
                    wybrany = r;
            }
            return wybrany == null ? (short)-1 : wybrany.NrKal;
        }

        /// <summary>
        /// Przepisuje do XSwietaROB święta ruchome roku rok z podanej tabeli świąt; dataTEMPLATE
        /// zapamiętuje datę, pod którą święto jest teraz zapisane (po niej jest usuwane przed zapisem
        /// poprawionej daty).
        /// </summary>
        public void PobierzTabXSwietaROB_UzupDatySwiat(XSwietaDataTable swieta, int rok)
        {
            this.XSwietaROB.Clear();
            string ruchome = RodzajSwieta.Ruchome.Symbol;
            foreach (XSwietaRow s in swieta)
            {
                if (s.RowState == DataRowState.Deleted || s.DataDD.Year != rok)
                    continue;
                if (s.IsRodzajSwietaNull() || s.RodzajSwieta.Trim() != ruchome)
                    continue;
                XSwietaROBRow r = this.XSwietaROB.NewXSwietaROBRow();
                foreach (DataColumn c in swieta.Columns)
                    if (this.XSwietaROB.Columns.Contains(c.ColumnName))
                        r[c.ColumnName] = s[c];
                r.dataTEMPLATE = s.DataDD;
                this.XSwietaROB.AddXSwietaROBRow(r);
            }
            this.XSwietaROB.AcceptChanges();
        }

        /// <summary>
        /// Po zapisie dat z tabeli roboczej wczytuje je do XSwieta (data poprzednia usunięta, nowa
        /// dopisana) i oznacza w tabeli roboczej nowe daty jako wzorcowe.
        /// </summary>
        public void ZapiszTabXSwietaROB()
        {
            foreach (XSwietaROBRow r in this.XSwietaROB)
            {
                XSwietaRow stary = this.XSwieta.FindByDataDD(r.dataTEMPLATE);
                if (stary != null)
                    stary.Delete();
            }
            this.XSwieta.AcceptChanges();
            foreach (XSwietaROBRow r in this.XSwietaROB)
            {
                XSwietaRow s = this.XSwieta.FindByDataDD(r.DataDD);
                if (s == null)
                {
                    s = this.XSwieta.NewXSwietaRow();
                    s.DataDD = r.DataDD;
                    this.XSwieta.AddXSwietaRow(s);
                }
                foreach (DataColumn c in this.XSwieta.Columns)
                    if (c.ColumnName != this.XSwieta.DataDDColumn.ColumnName && this.XSwietaROB.Columns.Contains(c.ColumnName))
                        s[c] = r[c.ColumnName];
                r.dataTEMPLATE = r.DataDD;
            }
            this.AcceptChanges();
        }

        internal static string LiteralDaty(DateTime data)
        {
            return "#" + data.ToString("MM/dd/yyyy", CultureInfo.InvariantCulture) + "#";
        }

        internal static object DataLubNull(DateTime data)
        {
            return data <= XKPConst.DataMinimalna ? (object)DBNull.Value : data;
        }

        public partial class KPSlKalenDataTable
        {
            /// <summary>Wstawia albo poprawia wiersz kalendarza wg obiektu.</summary>
            public void AktualizujRekord(KPSlKalen kpsl)
            {
                KPSlKalenRow r = this.FindByNrKal((short)kpsl.nrKal);
                bool nowy = r == null;
                if (nowy)
                {
                    r = this.NewKPSlKalenRow();
                    r.NrKal = (short)kpsl.nrKal;
                }
                r.Wzor = kpsl.wzor;
                r.NazwaSkr = kpsl.nazwaSkr;
                r.SystemCzasuPracy = kpsl.systemCzasuPracy.ToString();
                r["OdDnia"] = DataLubNull(kpsl.odDnia);
                r["DoDnia"] = DataLubNull(kpsl.doDnia);
                r.Oper = kpsl.oper;
                r.DataCzas = kpsl.dataCzas;
                if (nowy)
                    this.AddKPSlKalenRow(r);
            }
        }

        public partial class KPKalenNorRokDataTable
        {
            /// <summary>Wstawia albo poprawia normy roczne kalendarza wg obiektu.</summary>
            public void AktualizujRekord(KPKalenNorRok kpsl)
            {
                KPKalenNorRokRow r = this.FindByNrKalRok((short)kpsl.nrKal, (short)kpsl.rok);
                bool nowy = r == null;
                if (nowy)
                {
                    r = this.NewKPKalenNorRokRow();
                    r.NrKal = (short)kpsl.nrKal;
                    r.Rok = (short)kpsl.rok;
                }
                r.DlugoscOkresuRoz = (short)kpsl.dlugoscOkresuRoz;
                r.JednOkresuRoz = kpsl.jednOkresuRoz.ToString();
                r.SrNorDobPelnyWym = kpsl.srNorDobPelnyWym;
                r.SrNorTygPelnyWym = kpsl.srNorTygPelnyWym;
                r.MaxNorDobPelnyWym = kpsl.maxNorDobPelnyWym;
                r.MaxNorTygPelnyWym = kpsl.maxNorTygPelnyWym;
                r.OdpoczynekDob = kpsl.odpoczynekDob;
                r.OdpoczynekTyg = kpsl.odpoczynekTyg;
                r.WolnyDT = (short)kpsl.wolnyDT;
                r.CyklDniRob = (short)kpsl.cyklDniRob;
                r.CyklDniWolne = (short)kpsl.cyklDniWolne;
                r.Oper = kpsl.oper;
                r.DataCzas = kpsl.dataCzas;
                if (nowy)
                    this.AddKPKalenNorRokRow(r);
            }
        }

        public partial class KPKalenNorOkresDataTable
        {
            /// <summary>
            /// Wstawia albo poprawia okres normy wg obiektu; z czytajZBazy wiersz bierze wartości
            /// zapisane w bazie (np. numer okresu nadany przy dopisaniu).
            /// </summary>
            public void AktualizujRekord(KPKalenNorOkres kpsl, bool czytajZBazy)
            {
                if (czytajZBazy)
                {
                    global::Infra.GarmeTor.XKPSlowniki.KPKalenNorOkres zBazy = global::Infra.GarmeTor.XKPSlowniki.KPKalenNorOkres.DajObiekt(kpsl.nrKal, kpsl.rok, kpsl.okresNormy);
                    if (zBazy != null)
                        kpsl = zBazy;
                }
                KPKalenNorOkresRow r = this.FindByNrKalRokOkresNormy((short)kpsl.nrKal, (short)kpsl.rok, (short)kpsl.okresNormy);
                bool nowy = r == null;
                if (nowy)
                {
                    r = this.NewKPKalenNorOkresRow();
                    r.NrKal = (short)kpsl.nrKal;
                    r.Rok = (short)kpsl.rok;
                    r.OkresNormy = (short)kpsl.okresNormy;
                }
                r.OkresNOd = kpsl.okresNOd;
                r.OkresNDo = kpsl.okresNDo;
                r.CzyNDPodstawowa = kpsl.czyNDPodstawowa;
                r.IlGodzPrzerw = kpsl.ilGodzPrzerw;
                r["GRoz1Zm"] = DataLubNull(kpsl.gRoz1Zm);
                r["GRoz2Zm"] = DataLubNull(kpsl.gRoz2Zm);
                r["GRoz3Zm"] = DataLubNull(kpsl.gRoz3Zm);
                r["GrozNoc"] = DataLubNull(kpsl.grozNoc);
                r.ND1 = kpsl.DailyNormMonday;
                r.ND2 = kpsl.DailyNormTuesday;
                r.ND3 = kpsl.DailyNormWednesday;
                r.ND4 = kpsl.DailyNormThursday;
                r.ND5 = kpsl.DailyNormFriday;
                r.ND6 = kpsl.DailyNormSaturday;
                r.ND7 = kpsl.DailyNormSunday;
                r.Oper = kpsl.oper;
                r.DataCzas = kpsl.dataCzas;
                if (nowy)
                    this.AddKPKalenNorOkresRow(r);
            }

            /// <summary>Wczytuje do tabeli okres normy z bazy (z czytajZBazy także już obecny); zwraca jego wiersz.</summary>
            public KPKalenNorOkresRow PobierzRekord(short nrKal, short rok, short okresNormy, bool czytajZBazy)
            {
                KPKalenNorOkresRow r = this.FindByNrKalRokOkresNormy(nrKal, rok, okresNormy);
                if (r != null && !czytajZBazy)
                    return r;
                global::Infra.GarmeTor.XKPSlowniki.KPKalenNorOkres zBazy = global::Infra.GarmeTor.XKPSlowniki.KPKalenNorOkres.DajObiekt(nrKal, rok, okresNormy);
                if (zBazy == null)
                    return r;
                this.AktualizujRekord(zBazy, false);
                r = this.FindByNrKalRokOkresNormy(nrKal, rok, okresNormy);
                r.AcceptChanges();
                return r;
            }

            /// <summary>Okres normy z pamięci podręcznej; null, gdy go nie ma.</summary>
            public global::Infra.GarmeTor.XKPSlowniki.KPKalenNorOkres PobierzOkres(short nrKal, short rok, short okresNormy)
            {
                KPKalenNorOkresRow r = this.FindByNrKalRokOkresNormy(nrKal, rok, okresNormy);
                return r == null ? null : global::Infra.GarmeTor.XKPSlowniki.KPKalenNorOkres.DataRow2KPKalenNorOkres(r);
            }

            /// <summary>
            /// Najbliższy okres tego samego kalendarza i roku zaczynający się po początku podanego
            /// (dla nowego okresu, bez daty początku: pierwszy okres roku); null, gdy go nie ma.
            /// </summary>
            public global::Infra.GarmeTor.XKPSlowniki.KPKalenNorOkres NastepnyOkres(global::Infra.GarmeTor.XKPSlowniki.KPKalenNorOkres okres)
            {
                KPKalenNorOkresRow wynik = null;
                foreach (KPKalenNorOkresRow r in OkresyRoku(okres))
                    if (r.OkresNOd > okres.okresNOd && (wynik == null || r.OkresNOd < wynik.OkresNOd))
                        wynik = r;
                return wynik == null ? null : global::Infra.GarmeTor.XKPSlowniki.KPKalenNorOkres.DataRow2KPKalenNorOkres(wynik);
            }

            /// <summary>Najbliższy okres tego samego kalendarza i roku zaczynający się przed podanym; null, gdy go nie ma.</summary>
            public global::Infra.GarmeTor.XKPSlowniki.KPKalenNorOkres PoprzedniOkres(global::Infra.GarmeTor.XKPSlowniki.KPKalenNorOkres okres)
            {
                KPKalenNorOkresRow wynik = null;
                foreach (KPKalenNorOkresRow r in OkresyRoku(okres))
                    if (r.OkresNOd < okres.okresNOd && (wynik == null || r.OkresNOd > wynik.OkresNOd))
                        wynik = r;
                return wynik == null ? null : global::Infra.GarmeTor.XKPSlowniki.KPKalenNorOkres.DataRow2KPKalenNorOkres(wynik);
            }

            /// <summary>Okres normy kalendarza nrKal w roku rok obejmujący dzień data; null, gdy go nie ma.</summary>
            public global::Infra.GarmeTor.XKPSlowniki.KPKalenNorOkres WyszukajOkresWgDaty(int nrKal, int rok, DateTime data)
            {
                foreach (KPKalenNorOkresRow r in this)
                {
                    if (r.RowState == DataRowState.Deleted || r.NrKal != nrKal || r.Rok != rok)
                        continue;
                    if (r.OkresNOd.Date <= data.Date && data.Date <= r.OkresNDo.Date)
                        return global::Infra.GarmeTor.XKPSlowniki.KPKalenNorOkres.DataRow2KPKalenNorOkres(r);
                }
                return null;
            }

            private System.Collections.Generic.IEnumerable<KPKalenNorOkresRow> OkresyRoku(global::Infra.GarmeTor.XKPSlowniki.KPKalenNorOkres okres)
            {
                foreach (KPKalenNorOkresRow r in this)
                    if (r.RowState != DataRowState.Deleted && r.NrKal == okres.nrKal && r.Rok == okres.rok && r.OkresNormy != okres.okresNormy)
                        yield return r;
            }

            /// <summary>Usuwa okres normy z pamięci podręcznej (bez zapisu do bazy).</summary>
            public void UsunZapisSlownika(short nrKal, short rok, short okresNormy)
            {
                KPKalenNorOkresRow r = this.FindByNrKalRokOkresNormy(nrKal, rok, okresNormy);
                if (r != null)
                {
                    r.Delete();
                    r.AcceptChanges();
                }
            }
        }

        public partial class KPKalenDatyDataTable
        {
            /// <summary>Wstawia albo poprawia dzień kalendarza wg obiektu.</summary>
            public void AktualizujRekord(KPKalenDaty kpsl)
            {
                KPKalenDatyRow r = this.FindByNrKalDataDD((short)kpsl.nrKal, kpsl.dataDD);
                bool nowy = r == null;
                if (nowy)
                {
                    r = this.NewKPKalenDatyRow();
                    r.NrKal = (short)kpsl.nrKal;
                    r.DataDD = kpsl.dataDD;
                }
                r.OkresR = (short)kpsl.okresR;
                r.RodzajDnia = kpsl.rodzajDnia;
                r.GodzNom = kpsl.godzNom;
                r.RodzajDniaNorma = kpsl.rodzajDniaNorma;
                r.GodzNomNorma = kpsl.godzNomNorma;
                r.NrwCyklu = (short)kpsl.nrwCyklu;
                r.TypZapisu = kpsl.typZapisu.ToString();
                r.Oper = kpsl.oper;
                r.DataCzas = kpsl.dataCzas;
                if (r.Table.Columns.Contains("_miesiac") && r.Table.Columns["_miesiac"].Expression == "")
                    r._miesiac = kpsl.dataDD.Month;
                if (r.Table.Columns.Contains("_dzientyg") && r.Table.Columns["_dzientyg"].Expression == "")
                    r._dzientyg = (((int)kpsl.dataDD.DayOfWeek + 6) % 7 + 1).ToString("0");
                if (nowy)
                    this.AddKPKalenDatyRow(r);
            }
        }

        public partial class KPKalenDatyDataTable
        {
            /// <summary>Dni kalendarza nrKal od dataOd do dataDo (obie granice włącznie).</summary>
            public DataRow[] GetFilteredDniKalendarza(int nrKal, DateTime dataOd, DateTime dataDo)
            {
                return this.Select(string.Format(CultureInfo.InvariantCulture, "NrKal={0} AND DataDD>={1} AND DataDD<={2}",
                    nrKal, LiteralDaty(dataOd.Date), LiteralDaty(dataDo.Date)), "DataDD");
            }

            /// <summary>Usuwa z pamięci podręcznej dni kalendarza nrKal od dataOd do dataDo (bez zapisu do bazy).</summary>
            public void UsunOkres(int nrKal, DateTime dataOd, DateTime dataDo)
            {
                foreach (DataRow r in this.GetFilteredDniKalendarza(nrKal, dataOd, dataDo))
                {
                    r.Delete();
                    r.AcceptChanges();
                }
            }
        }

        public partial class XSwietaDataTable
        {
            /// <summary>Wstawia albo poprawia święto wg obiektu.</summary>
            public void AktualizujRekord(XSwieta kpsl)
            {
                XSwietaRow r = this.FindByDataDD(kpsl.dataDD);
                bool nowy = r == null;
                if (nowy)
                {
                    r = this.NewXSwietaRow();
                    r.DataDD = kpsl.dataDD;
                }
                r.NazwaSwieta = kpsl.nazwaSwieta;
                r.RodzajSwieta = kpsl.rodzajSwieta;
                r.ObnizaWymCZP = kpsl.obnizaWymCZP;
                r.DataOK = kpsl.dataOK;
                r.Aktywny = kpsl.aktywny;
                r.Oper = kpsl.oper;
                r.DataCzas = kpsl.dataCzas;
                if (nowy)
                    this.AddXSwietaRow(r);
            }

            /// <summary>Usuwa święto z pamięci podręcznej (bez zapisu do bazy).</summary>
            public void UsunZapisSlownika(DateTime dataDD)
            {
                XSwietaRow r = this.FindByDataDD(dataDD);
                if (r != null)
                {
                    r.Delete();
                    r.AcceptChanges();
                }
            }

            /// <summary>
            /// Czy rok rok ma już wszystkie święta ruchome: każda nazwa święta ruchomego roku
            /// poprzedniego występuje w tym roku (i jest ich co najmniej jedno).
            /// </summary>
            public bool CzyKompletSwietaRuchome(int rok)
            {
                string ruchome = RodzajSwieta.Ruchome.Symbol;
                var wRoku = new System.Collections.Generic.HashSet<string>();
                var wPoprzednim = new System.Collections.Generic.HashSet<string>();
                foreach (XSwietaRow r in this)
                {
                    if (r.RowState == DataRowState.Deleted || r.IsRodzajSwietaNull() || r.RodzajSwieta.Trim() != ruchome)
                        continue;
                    string nazwa = r.IsNazwaSwietaNull() ? "" : r.NazwaSwieta.Trim();
                    if (r.DataDD.Year == rok)
                        wRoku.Add(nazwa);
                    else if (r.DataDD.Year == rok - 1)
                        wPoprzednim.Add(nazwa);
                }
                return wRoku.Count > 0 && wRoku.IsSupersetOf(wPoprzednim);
            }
        }

        public partial class XSwietaROBDataTable
        {
            /// <summary>
            /// Data święta jest sprawdzona (DataOK), gdy leży w roku, którego dotyczy weryfikacja
            /// (roku daty wzorcowej).
            /// </summary>
            public void WeryfikacjaDataOK()
            {
                foreach (XSwietaROBRow r in this)
                {
                    if (r.RowState == DataRowState.Deleted)
                        continue;
                    r.DataOK = !r.IsDataDDNull() && !r.IsdataTEMPLATENull() && r.DataDD.Year == r.dataTEMPLATE.Year;
                }
            }
        }
    }
}
