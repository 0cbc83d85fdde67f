/*
 * Each KPSlZUmowy object holds one row of table KPSlZUmowy, and its static methods read and write
 * that table through the shared baza set by SetBaza. A row is identified by TypUmowy, Kod and
 * DataZmUstawy, so one code can have several versions with different DataZmUstawy. The
 * WgDataZmUstawy and DoDaty lookups pick, per code, the latest version not after a given date.
 * Most queries compare DataZmUstawy by day, using DATEADD(dd, 0, DATEDIFF(dd, 0, x)) to drop the
 * time, and most methods first raise dates below XKPConst.DataMinimalna to it. The
 * IKlasaDziedzinowa members resolve string keys split into type, code and date parts.
 */
using System;
using System.Data;

using Infra.Bazy;
using Infra.Formy;  //[i18n]
using Infra.Standardy;

using Infra.GarmeTor.XKP;
using Infra.GarmeTor.XKP.Pomocnicze;

namespace Infra.KP.Slowniki 
{
    [Infra.Formy.InitDb]
    public class KPSlZUmowy : IKlasaDziedzinowa
    {
        public char typUmowy;
        public string kod="";
        /// <summary>
        /// 1753 is the earliest year a SQL Server datetime accepts; day and month are both 1, so
        /// the parse gives the same date whichever order the culture uses.
        /// </summary>
        public DateTime dataZmUstawy=Convert.ToDateTime("1-1-1753");
        public string nazwa="";
        public string podstPrawna="";
        public char trybZakoncz;
        public string oper="";
        public DateTime dataCzas=Convert.ToDateTime("1-1-1753");
        /// <summary>
        /// Fallback date used by DataBazowaZKlucza when a key carries no readable date;
        /// DajObiektWgDataZmUstawy sets it on the objects it returns.
        /// </summary>
        private DateTime dataBazowa = XKPConst.DataZerowa;

        private static DostepBd baza;

        public static void SetBaza(DostepBd baza1)
        {
            baza = baza1;
        }

        public KPSlZUmowy(char typUmowy, string kod, DateTime dataZmUstawy, string nazwa,
                          string podstPrawna, char trybZakoncz, string oper, DateTime dataCzas)
        {

            this.typUmowy = typUmowy;
            this.kod = kod;
            this.dataZmUstawy = dataZmUstawy;
            this.nazwa = nazwa;
            this.podstPrawna = podstPrawna;
            this.trybZakoncz = trybZakoncz;
            this.oper = oper;
            this.dataCzas = dataCzas;
        }

        public KPSlZUmowy()
        {
        }

        public static DataSet DajWszystko(DataSet ds)
        {
            baza.PolDajDS_DA("select typUmowy, kod, dataZmUstawy, nazwa, podstPrawna, trybZakoncz, oper, dataCzas from KPSlZUmowy", "KPSlZUmowy", ds);
            // The three-column key lets DataTable.Find and merges identify rows. The lookup by
            // "TypUmowy" finds the selected typUmowy column because DataColumnCollection falls
            // back to a case-insensitive name match.
            ds.Tables["KPSlZUmowy"].PrimaryKey = new DataColumn[] { ds.Tables["KPSlZUmowy"].Columns["TypUmowy"], ds.Tables["KPSlZUmowy"].Columns["Kod"], ds.Tables["KPSlZUmowy"].Columns["DataZmUstawy"] };
            return ds;
        }


        public bool Usun()
        {
            // Parameters follow as triples of value, DbType and size, bound to @0, @1 and onward
            // in order. This delete matches DataZmUstawy exactly, including time of day, unlike
            // the lookups below which compare by day; the method returns true whenever the command
            // returns.
            baza.PolBezW("delete from KPSlZUmowy where TypUmowy=@0 and Kod=@1 and DataZmUstawy=@2 ",
                                this.typUmowy, DbType.StringFixedLength, 1,
                                this.kod, DbType.AnsiString, this.kod.Length,
                                this.dataZmUstawy, DbType.DateTime, 4);
            return true;
        }

        // szuka pozycji w tabeli wczytanej w zaleznosci od parametru x
        public static int SzukajPozWDT(KPSlZUmowy x, DataTable dt)
        {
            // A null x gives -1, the same result as a missing row.
            if (x != null)
            {
                int pozycja = 0;
                // Linear scan comparing the three key fields as text. The DataZmUstawy check
                // matches only when both values print identically, so a time of day on one side
                // prevents a match, and the single | evaluates all three comparisons for every
                // row.
                while ((pozycja < dt.Rows.Count) && 
                    ((dt.Rows[pozycja]["TypUmowy"].ToString() != x.typUmowy.ToString()) 
                    | (dt.Rows[pozycja]["Kod"].ToString() != x.kod.ToString()) 
                    | (dt.Rows[pozycja]["DataZmUstawy"].ToString() != x.dataZmUstawy.ToString())))
                    pozycja++;
                if (pozycja != dt.Rows.Count)
                    return pozycja;
                else return -1; // nie znalazł
            }
            else return -1; // przypadek kiedy klasa przekazana przez parametr jest pusta
        }


        public static KPSlZUmowy SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt)
        {
            try
            {
                int pozycja = 0;
                // Returns the first row whose named column prints as wartKolumny; any exception,
                // such as an unknown column name, gives null just like no match.
                while (pozycja < dt.Rows.Count && dt.Rows[pozycja][nazwaKolumny].ToString() != wartKolumny)
                    pozycja++;
                if (pozycja == dt.Rows.Count)
                    return null; // nie znalazł
                else
                    return DataRow2KPSlZUmowy(dt.Rows[pozycja]);
            }
            catch
            {
                return null;
            }
        }

        public static KPSlZUmowy DajObiektKodNrEwid(string kod, int nrEwid)
        {
            // For the given KodZakoncz and NrEwid in KPKUPiC, keeps the KPSlZUmowy row with that
            // code whose DataZmUstawy is the latest not after DataZakoncz. TypUmowy is not part of
            // the condition, and only the first returned row is used.
            DataTable dt =
                baza.PolDajDT_DA("select u.*\r\n"+
"from KPSlZUmowy u, KPKUPiC c\r\n"+
"where \r\n"+
"u.Kod=c.KodZakoncz AND\r\n"+
"u.DataZmUstawy<=c.DataZakoncz AND\r\n"+
"u.DataZmUstawy=(select MAX(u2.DataZmUstawy) from KPSlZUmowy u2, KPKUPiC c2 where u2.Kod=c2.KodZakoncz AND u2.DataZmUstawy<=c2.DataZakoncz AND c2.NrEwid=c.NrEwid and c2.KodZakoncz=c.KodZakoncz)\r\n"+
"and\r\n"+
"c.KodZakoncz=@0\r\n"+
"and c.NrEwid=@1",
                                kod, DbType.AnsiString, kod.Length, nrEwid, DbType.Int32, 4);
            if (dt.Rows.Count < 1)
                return null;
            return DataRow2KPSlZUmowy(dt.Rows[0]);
        }

        public DateTime DataBazowa
        {
            get { return dataBazowa; }
            set { dataBazowa = value; }
        }

        public KPSlZUmowy( char typUmowy)
        {
            this.typUmowy = typUmowy;
        }

        public bool Dopisz()
        {
            // Dates below DataMinimalna are raised to it on the object itself. Only the date part
            // is stored, so the day-based lookups find the row again.
            if (dataZmUstawy < XKPConst.DataMinimalna)
                dataZmUstawy = XKPConst.DataMinimalna;

            // Each string's size is its own length, while typUmowy and trybZakoncz go as
            // one-character fixed strings.
            baza.PolBezW("insert into KPSlZUmowy(TypUmowy, Kod, DataZmUstawy, Nazwa, PodstPrawna, "
                + "TrybZakoncz, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, @6, @7)",
                    typUmowy, DbType.StringFixedLength, 1,
                    this.kod, DbType.AnsiString, this.kod.Length,
                    this.dataZmUstawy.Date, DbType.DateTime, 4,
                    this.nazwa, DbType.AnsiString, this.nazwa.Length,
                    this.podstPrawna, DbType.AnsiString, this.podstPrawna.Length,
                    this.trybZakoncz, DbType.StringFixedLength, 1,
                    this.oper, DbType.AnsiString, this.oper.Length,
                    this.dataCzas, DbType.DateTime, 4);
            return true;
        }

        public bool Modyfikuj()
        {
            if (dataZmUstawy < XKPConst.DataMinimalna)
                dataZmUstawy = XKPConst.DataMinimalna;

            // The WHERE clause reuses the new typUmowy, kod and day of dataZmUstawy, so it
            // rewrites the row that already has those key values. The key columns keep their
            // values apart from any time of day being dropped from DataZmUstawy; only the other
            // columns really change.
            baza.PolBezW("update KPSlZUmowy set TypUmowy=@0, Kod=@1, DataZmUstawy=@2, Nazwa=@3, PodstPrawna=@4, "
                + "TrybZakoncz=@5, Oper=@6, DataCzas=@7 where TypUmowy=@8 and Kod=@9 and DATEADD(dd, 0, DATEDIFF(dd, 0, DataZmUstawy))=@10",
                    typUmowy, DbType.StringFixedLength, 1,
                    this.kod, DbType.AnsiString, this.kod.Length,
                    this.dataZmUstawy.Date, DbType.DateTime, 4,
                    this.nazwa, DbType.AnsiString, this.nazwa.Length,
                    this.podstPrawna, DbType.AnsiString, this.podstPrawna.Length,
                    this.trybZakoncz, DbType.StringFixedLength, 1,
                    this.oper, DbType.AnsiString, this.oper.Length,
                    this.dataCzas, DbType.DateTime, 4,
                    typUmowy, DbType.StringFixedLength, 1,
                    this.kod, DbType.AnsiString, this.kod.Length,
                    this.dataZmUstawy.Date, DbType.DateTime,4);
            return true;
        }

        public static KPSlZUmowy DajObiekt(char typUmowy, string kod, DateTime dataZmUstawy)
        {
            if (dataZmUstawy < XKPConst.DataMinimalna)
                dataZmUstawy = XKPConst.DataMinimalna;

            // The select returns DataZmUstawy with the time removed, so the object's date is a
            // whole day; without a match the method returns null.
            DataTable dt =
                baza.PolDajDT_DA("select typUmowy, kod, DATEADD(dd, 0, DATEDIFF(dd, 0, DataZmUstawy)) DataZmUstawy, nazwa, podstPrawna, trybZakoncz, oper, dataCzas from KPSlZUmowy where TypUmowy=@0 AND Kod=@1 AND DATEADD(dd, 0, DATEDIFF(dd, 0, DataZmUstawy))=@2",
                    typUmowy, DbType.StringFixedLength, 1,
                    kod, DbType.AnsiString, kod.Length,
                    dataZmUstawy.Date, DbType.DateTime, 4);

            KPSlZUmowy slownik = null;
            if (dt.Rows.Count > 0)
                slownik = DataRow2KPSlZUmowy(dt.Rows[0]);
            return slownik;
        }

        public static string DajNazwe(char typUmowy, string kod, DateTime dataZmUstawy)
        {
            if (dataZmUstawy < XKPConst.DataMinimalna)
                dataZmUstawy = XKPConst.DataMinimalna;

            // Checked after the date clamp; a null kod returns "" before any query runs.
            if (kod == null)
                return "";

            return baza.PolDajStr("select nazwa from KPSlZUmowy where TypUmowy=@0 AND Kod=@1 AND DATEADD(dd, 0, DATEDIFF(dd, 0, DataZmUstawy))=@2",
                                        typUmowy, DbType.StringFixedLength, 1,
                                        kod, DbType.AnsiString, kod.Length,
                                        dataZmUstawy.Date, DbType.DateTime, 4);
        }


        //z zapisu pobierany jest zapisanow bazie najmlodszy obiekt pobierajac wg daty zmiany
        public static KPSlZUmowy DajNajmlodszyObiektDoDaty(char typUmowy, string kod, DateTime maxData)
        {
            // The subquery finds the latest day not after maxData for this type and code, and the
            // outer query returns the row of that day. For example, versions on days D1 < D2 with
            // maxData between them yield the D1 row, while maxData before D1 yields null. maxData
            // is not clamped here.
            DataTable dt =
                baza.PolDajDT_DA("select typUmowy, kod, DATEADD(dd, 0, DATEDIFF(dd, 0, DataZmUstawy)) DataZmUstawy, nazwa, podstPrawna, trybZakoncz, oper, dataCzas from KPSlZUmowy where TypUmowy=@0 AND Kod=@1 " +
                                 "AND DATEADD(dd, 0, DATEDIFF(dd, 0, DataZmUstawy)) = " +
                                 "(select MAX(DATEADD(dd, 0, DATEDIFF(dd, 0, DataZmUstawy))) from KPSlZUmowy where TypUmowy=@0 AND Kod=@1 AND DATEADD(dd, 0, DATEDIFF(dd, 0, DataZmUstawy)) <= @2);",
                                 typUmowy, DbType.StringFixedLength, 1,
                                 kod, DbType.AnsiString, kod.Length,
                                 maxData.Date, DbType.DateTime, 4);

            KPSlZUmowy slownik = null;
            if (dt.Rows.Count > 0)
                slownik = DataRow2KPSlZUmowy(dt.Rows[0]);
            return slownik;
        }

        public static bool CzyIstnieje(char typUmowy, string kod, DateTime dataZmUstawy)
        {
            if (dataZmUstawy < XKPConst.DataMinimalna)
                dataZmUstawy = XKPConst.DataMinimalna;

            // True when at least one row exists for the type and code on exactly that day;
            // ZapisanieDanychDoBazy uses it to choose between Modyfikuj and Dopisz.
            return baza.PolDajInt("select count(*) from KPSlZUmowy where TypUmowy=@0 AND Kod=@1 AND DATEADD(dd, 0, DATEDIFF(dd, 0, DataZmUstawy))=@2",
                                        typUmowy, DbType.StringFixedLength, 1,
                                        kod, DbType.AnsiString, kod.Length,
                                        dataZmUstawy.Date, DbType.DateTime, 4) > 0;
        }


        public static KPSlZUmowy DataRow2KPSlZUmowy(DataRow dr)
        {
            try
            {
                KPSlZUmowy pocz = new KPSlZUmowy();
                // Each field is read in its own try, so a missing column or unreadable value
                // leaves that field at its default instead of failing the whole conversion. For
                // example, an empty TrybZakoncz string makes [0] throw and trybZakoncz stays '\0'.
                try { pocz.typUmowy = dr["TypUmowy"].ToString()[0]; }
                catch { }
                try { pocz.kod = dr["Kod"].ToString(); }
                catch { }
                try
                {
                    // A DBNull date becomes XKPConst.DataZerowa; other values go through ToString
                    // and DateTime.Parse under the current culture.
                    if (dr["DataZmUstawy"] == DBNull.Value)
                        pocz.dataZmUstawy = XKPConst.DataZerowa;
                    else
                        pocz.dataZmUstawy = DateTime.Parse(dr["DataZmUstawy"].ToString());
                }
                catch { }
                try { pocz.nazwa = dr["Nazwa"].ToString(); }
                catch { }
                try { pocz.podstPrawna = dr["PodstPrawna"].ToString(); }
                catch { }
                try { pocz.trybZakoncz = dr["TrybZakoncz"].ToString()[0]; }
                catch { }
                try { pocz.oper = dr["Oper"].ToString(); }
                catch { }
                try { pocz.dataCzas = DateTime.Parse(dr["DataCzas"].ToString()); }
                catch { }
                return pocz;
            }
            catch
            {
                return null;
            }
        }

        //ZAGREGOWANE W POSZCZEGOLNE TYPY UMÓW WG BAZY
        public static DataSet DajObszarSlownika(char typumowy, DataSet ds)
        {
            // Loads all rows of one type into table KPSlZUmowy of ds, with DataZmUstawy cut to the
            // day, and returns the same ds.
            baza.PolDajDS_DA("select typUmowy, kod, DATEADD(dd, 0, DATEDIFF(dd, 0, dataZmUstawy)) dataZmUstawy, nazwa, podstPrawna, trybZakoncz, oper, dataCzas from KPSlZUmowy " +
                    "where TypUmowy=@0", "KPSlZUmowy", ds,
                    typumowy, DbType.AnsiStringFixedLength, 1);
            ds.Tables["KPSlZUmowy"].PrimaryKey = new DataColumn[] { ds.Tables["KPSlZUmowy"].Columns["TypUmowy"], ds.Tables["KPSlZUmowy"].Columns["Kod"], ds.Tables["KPSlZUmowy"].Columns["DataZmUstawy"] };
            return ds;
        }

        public static DataSet DajObszarWgDataZmUstawy(char typumowy, DateTime databazowa, DataSet ds)
        {
            // A date before DataMinimalna is replaced by DataMaksymalna, so the query then returns
            // the newest version of every code.
            if (databazowa < XKPConst.DataMinimalna)
                databazowa = XKPConst.DataMaksymalna;

            // For each row, a correlated subquery takes the latest day not after @1 for the same
            // type and code, and the row is kept only if its own day equals it. Each code thus
            // contributes its version in force at that date, and codes with no version up to then
            // are left out.
            baza.PolDajDS_DA("select typUmowy, kod, DATEADD(dd, 0, DATEDIFF(dd, 0, DataZmUstawy)) dataZmUstawy, nazwa, podstPrawna, trybZakoncz, oper, dataCzas from KPSlZUmowy as a " +
                    "where ( TypUmowy=@0 " +
                    "and DATEADD(dd, 0, DATEDIFF(dd, 0, DataZmUstawy)) in (select top 1 DATEADD(dd, 0, DATEDIFF(dd, 0, DataZmUstawy)) from KPSlZUmowy " +
                                                    "where (a.TypUmowy = TypUmowy) and (a.Kod = Kod) and (DATEADD(dd, 0, DATEDIFF(dd, 0, DataZmUstawy))<=@1) " + 
                                                    "order by TypUmowy,Kod,DataZmUstawy desc ))", "KPSlZUmowy", ds,                    
                    typumowy, DbType.AnsiStringFixedLength, 1,
                    databazowa.Date, DbType.DateTime, 4);

            ds.Tables["KPSlZUmowy"].PrimaryKey = new DataColumn[] { ds.Tables["KPSlZUmowy"].Columns["TypUmowy"], ds.Tables["KPSlZUmowy"].Columns["Kod"], ds.Tables["KPSlZUmowy"].Columns["DataZmUstawy"] };
            return ds;
        }

        /// <summary>
        /// Counts every version of the code, whatever its DataZmUstawy.
        /// </summary>
        public static int LiczbaZapisowOKodzie(char typumowy, string kod)
        {
            return baza.PolDajInt("select count(*) from KPSlZUmowy " +
                    "where TypUmowy=@0 AND Kod=@1",
                    typumowy, DbType.StringFixedLength, 1,
                    kod, DbType.AnsiString, kod.Length);
        }


        //pobierany jest zapisanow bazie najmlodszy obiekt pobierajac wg daty zmiany
        public static KPSlZUmowy DajObiektWgDataZmUstawy(char typumowy, string kod, DateTime databazowa)
        {
            if (databazowa < XKPConst.DataMinimalna)
                databazowa = XKPConst.DataMinimalna;

            // Sorted by DataZmUstawy descending, so the first row is the latest version on or
            // before the date; any further rows are ignored.
            DataTable dt = 
                    baza.PolDajDT_DA("select typUmowy, kod, DATEADD(dd, 0, DATEDIFF(dd, 0, DataZmUstawy)) dataZmUstawy, nazwa, podstPrawna, trybZakoncz, oper, dataCzas from KPSlZUmowy where TypUmowy=@0 AND Kod=@1 AND DATEADD(dd, 0, DATEDIFF(dd, 0, DataZmUstawy))<=@2 order by TypUmowy,Kod,DataZmUstawy DESC",
                    typumowy, DbType.StringFixedLength, 1,
                    kod, DbType.AnsiString, kod.Length,
                    databazowa.Date, DbType.DateTime, 4);

                KPSlZUmowy slownik = null;
                if (dt.Rows.Count > 0)
                    slownik = DataRow2KPSlZUmowy(dt.Rows[0]);

                // The result remembers the date it was looked up for, so DataBazowaZKlucza falls
                // back to it for keys without a date part.
                if (slownik != null)
                    slownik.dataBazowa = databazowa;

                return slownik;
        }

        //sprawdzanie czy istnieje wszy
        public static bool CzyIstniejeWgDataZmUstawy(char typumowy, string kod, DateTime datazmustawy)
        {
            if (datazmustawy < XKPConst.DataMinimalna)
                datazmustawy = XKPConst.DataMinimalna;

            // True if any version of the code exists on or before the date, not only on that exact
            // day.
            return baza.PolDajInt("select count(*) from KPSlZUmowy where TypUmowy=@0 AND Kod=@1 AND DATEADD(dd, 0, DATEDIFF(dd, 0, DataZmUstawy))<=@2",
                                        typumowy, DbType.StringFixedLength, 1,
                                        kod, DbType.AnsiString, kod.Length,
                                        datazmustawy.Date, DbType.DateTime, 4) > 0;
        }


        public static string CzlonPrzed(char typumowy)
        {
            return typumowy.ToString();
        }

        /// <summary>
        /// Uses the same ShortDate4Expression formatting as the DataColumn expression built in
        /// CtrlKPSlZUmowy.
        /// </summary>
        public static string CzlonPo(DateTime databazowa)
        {
            return XKPCustomFormat.ShortDate4Expression(databazowa);
        }

        

#region KluczeSlownikow
        /// <summary>
        /// The object's own key is just its kod, while the key parsers below read up to three
        /// parts.
        /// </summary>
        string KluczObiektu { get { return this.kod; } }

        /// <summary>
        /// Only the first character of the first part is used, so a first part "AB" gives type 'A'.
        /// </summary>
        char TypZKlucza(string klucz)
        {
            string[] casti;
            // Split with a count of 3 keeps any further separators inside the third part. An empty
            // key still yields one empty part, so casti[0][0] throws IndexOutOfRangeException.
            casti = klucz.Split(XKPConst.ZnakiCzlonyKluczaPSK, 3, StringSplitOptions.None);
            if (casti.Length > 0)
                return casti[0][0];
            return ' ';
        }

        /// <summary>
        /// A key with a single part gives an empty code.
        /// </summary>
        string KodZKlucza(string klucz)
        {
            string[] casti;
            casti = klucz.Split(XKPConst.ZnakiCzlonyKluczaPSK, 3, StringSplitOptions.None);
            if (casti.Length > 1)
                return casti[1];
            return "";
        }

        DateTime DataBazowaZKlucza(string klucz)
        {
            DateTime data = this.dataBazowa;
            string[] casti;
            casti = klucz.Split(XKPConst.ZnakiCzlonyKluczaPSK, 3, StringSplitOptions.None);
            if (casti.Length > 2)
                try
                {
                    // A date part that Convert.ToDateTime cannot read is ignored, and the fallback
                    // dataBazowa is returned.
                    data = Convert.ToDateTime(casti[2]);
                }
                catch { }
            return data;
        }

        #region IKlasaDziedzinowa Members

        /// <summary>
        /// Each member resolves the key through the same three parsers, so all see the same type,
        /// code and date; I_PobierzObiekt returns null when no version exists on or before that
        /// date.
        /// </summary>
        public IKlasaDziedzinowa I_PobierzObiekt(string klucz)
        {
            return DajObiektWgDataZmUstawy(TypZKlucza(klucz), KodZKlucza(klucz), DataBazowaZKlucza(klucz));
        }

        public bool I_SprawdzPoprawnosc(string klucz)
        {
                return CzyIstniejeWgDataZmUstawy(TypZKlucza(klucz), KodZKlucza(klucz), DataBazowaZKlucza(klucz));
        }

        /// <summary>
        /// Reads nazwa straight from the lookup, so a key with no matching version throws
        /// NullReferenceException rather than returning an empty description.
        /// </summary>
        public string I_PobierzOpis(string klucz)
        {
            return DajObiektWgDataZmUstawy(TypZKlucza(klucz), KodZKlucza(klucz), DataBazowaZKlucza(klucz)).nazwa;
        }

        public string I_DajKlucz()
        {
            return KluczObiektu;
        }

        #endregion

#endregion
    }


}
