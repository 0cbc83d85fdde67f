/*
 * Maps rows of the KPStazTWymiary table to objects and back, with reads, inserts, updates and
 * deletes that all go through one static DostepBd connection, which SetBaza must supply before any
 * database method runs. A row is identified by four columns: RodzStazu, NrTablicySt, DataZmiany
 * and StazMin. Each DataZmiany holds one version of a numbered table, and StazMin..StazMax gives
 * the range of each row. Every single-object lookup turns its first result row into an object
 * through DataRow2KPStazTWymiary. The IKlasaDziedzinowa members use a shorter key of RodzStazu and
 * NrTablicySt joined by a newline, which they resolve to the latest DataZmiany.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Infra.Bazy;
using Infra.Formy;
using Infra.Standardy;
using Infra.Typy;

namespace Infra.GarmeTor.XKPSlowniki
{
// ReSharper disable InconsistentNaming
    [InitDb]
    public class KPStazTWymiary : IKlasaDziedzinowa
    {
        public int rodzStazu;
        public int nrTablicySt;
        /// <summary>
        /// Day and month are both 1, so the text parses to the same date under day-first and
        /// month-first cultures. 1753-01-01 is the lowest value SQL Server's datetime type accepts,
        /// and this default stands until a row or the constructor sets the field.
        /// </summary>
        public DateTime dataZmiany = Convert.ToDateTime("1-1-1753");

        public decimal stazMin;
        public decimal stazMax;
        public string nazwaTablicySt = "";
        public decimal wymiar;
        public string oper = "";
        /// <summary>
        /// Static, so every instance and every static method shares one connection. It stays null
        /// until SetBaza is called.
        /// </summary>
        static DostepBd baza;
        public DateTime dataCzas = Convert.ToDateTime("1-1-1753");

        /// <summary>
        /// Replaces the connection for the whole class. It must run before any method that queries,
        /// because those methods call baza directly.
        /// </summary>
        public static void SetBaza(DostepBd baza1)
        {
            baza = baza1;
        }

        public KPStazTWymiary(int rodzStazu, int nrTablicySt, DateTime dataZmiany, decimal stazMin, decimal stazMax, string nazwaTablicySt, decimal wymiar, string oper, DateTime dataCzas)
        {
            this.rodzStazu = rodzStazu;
            this.nrTablicySt = nrTablicySt;
            this.dataZmiany = dataZmiany;
            this.stazMin = stazMin;
            this.stazMax = stazMax;
            this.nazwaTablicySt = nazwaTablicySt;
            this.wymiar = wymiar;
            this.oper = oper;
            this.dataCzas = dataCzas;
        }

        /// <summary>
        /// Leaves every field at its declared default. DataRow2KPStazTWymiary starts from this and
        /// overwrites only the columns it can parse.
        /// </summary>
        public KPStazTWymiary()
        {
        }

// ReSharper restore InconsistentNaming
        /// ***** Połączenia z bazą danych *****

        public static DataSet DajWszystko(DataSet ds)
        {
            baza.PolDajDS_DA("select rodzStazu, nrTablicySt, dataZmiany, stazMin, stazMax, nazwaTablicySt, wymiar, oper, dataCzas from KPStazTWymiary", "KPStazTWymiary", ds);
            // The primary key is the same four columns that DajObiekt, CzyIstnieje, Modyfikuj and
            // Usun filter on. This lets the loaded table find or reject rows by that key.
            ds.Tables["KPStazTWymiary"].PrimaryKey = new DataColumn[] { ds.Tables["KPStazTWymiary"].Columns["RodzStazu"], ds.Tables["KPStazTWymiary"].Columns["NrTablicySt"], ds.Tables["KPStazTWymiary"].Columns["DataZmiany"], ds.Tables["KPStazTWymiary"].Columns["StazMin"] };
            return ds;
        }

        public static KPStazTWymiary DajObiekt(int rodzStazu, int nrTablicySt, DateTime dataZmiany, decimal stazMin)
        {
            // The arguments fill @0..@3 in order, each followed by its DbType and a number. The
            // result is null when no row has this exact four-part key.
            DataTable dt = baza.PolDajDT_DA("select rodzStazu, nrTablicySt, dataZmiany, stazMin, stazMax, nazwaTablicySt, wymiar, oper, dataCzas from KPStazTWymiary where RodzStazu=@0 AND NrTablicySt=@1 AND DataZmiany=@2 AND StazMin=@3", rodzStazu, DbType.Int16, 2, nrTablicySt, DbType.Int16, 2, dataZmiany, DbType.DateTime, 4, new DbParameterPacket(stazMin, 10, 2), DbType.Decimal, 5);
            KPStazTWymiary obiekt = null;
            if (dt.Rows.Count > 0)
            {
                obiekt = DataRow2KPStazTWymiary(dt.Rows[0]);
            }
            return obiekt;
        }

        public static bool CzyIstnieje(int rodzStazu, int nrTablicySt, DateTime dataZmiany, decimal stazMin)
        {
            int ret = baza.PolDajInt("select count(*) from KPStazTWymiary where RodzStazu=@0 AND NrTablicySt=@1 AND DataZmiany=@2 AND StazMin=@3", rodzStazu, DbType.Int16, 2, nrTablicySt, DbType.Int16, 2, dataZmiany, DbType.DateTime, 4, new DbParameterPacket(stazMin, 10, 2), DbType.Decimal, 5);
            return ret > 0;
        }

        public bool Dopisz()
        {
            // Returns true whenever PolBezW returns without throwing. nazwaTablicySt and oper
            // start as empty strings, and their lengths are passed next to them.
            baza.PolBezW("insert into KPStazTWymiary(RodzStazu, NrTablicySt, DataZmiany, StazMin, StazMax, NazwaTablicySt, Wymiar, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, @6, @7, @8)", rodzStazu, DbType.Int16, 2, nrTablicySt, DbType.Int16, 2, dataZmiany, DbType.DateTime, 4, new DbParameterPacket(stazMin, 10, 2), DbType.Decimal, 5, new DbParameterPacket(stazMax, 10, 2), DbType.Decimal, 5, nazwaTablicySt, DbType.AnsiString, nazwaTablicySt.Length, new DbParameterPacket(wymiar, 10, 2), DbType.Decimal, 5, oper, DbType.AnsiString, oper.Length, dataCzas, DbType.DateTime, 4);
            return true;
        }

        public bool Modyfikuj()
        {
            // The key columns in SET (@0..@3) and in WHERE (@9..@12) come from the same fields.
            // The update therefore rewrites a key with its own value and cannot move a row to a
            // new key; doing that takes Usun followed by Dopisz.
            baza.PolBezW("update KPStazTWymiary set RodzStazu=@0, NrTablicySt=@1, DataZmiany=@2, StazMin=@3, StazMax=@4, NazwaTablicySt=@5, Wymiar=@6, Oper=@7, DataCzas=@8 where RodzStazu=@9 and NrTablicySt=@10 and DataZmiany=@11 and StazMin=@12", rodzStazu, DbType.Int16, 2, nrTablicySt, DbType.Int16, 2, dataZmiany, DbType.DateTime, 4, new DbParameterPacket(stazMin, 10, 2), DbType.Decimal, 5, new DbParameterPacket(stazMax, 10, 2), DbType.Decimal, 5, nazwaTablicySt, DbType.AnsiString, nazwaTablicySt.Length, new DbParameterPacket(wymiar, 10, 2), DbType.Decimal, 5, oper, DbType.AnsiString, oper.Length, dataCzas, DbType.DateTime, 4, rodzStazu, DbType.Int16, 2, nrTablicySt, DbType.Int16, 2, dataZmiany, DbType.DateTime, 4, new DbParameterPacket(stazMin, 10, 2), DbType.Decimal, 5);
            return true;
        }

        public bool Usun()
        {
            // Deletes at most the one row with this key. A key that matches nothing goes
            // unnoticed, and the method still returns true.
            baza.PolBezW("delete from KPStazTWymiary where RodzStazu=@0 and NrTablicySt=@1 and DataZmiany=@2 and StazMin=@3 ", rodzStazu, DbType.Int16, 2, nrTablicySt, DbType.Int16, 2, dataZmiany, DbType.DateTime, 4, new DbParameterPacket(stazMin, 10, 2), DbType.Decimal, 5);
            return true;
        }

        /// ***** Funkcje pomocnicze *****

        public static KPStazTWymiary DataRow2KPStazTWymiary(DataRow dr)
        {
            // Each column is read as text and parsed inside its own try. A NULL value gives "" and
            // a missing column throws, and either way only that field keeps its default: a NULL
            // StazMax leaves stazMax at 0. Parse and ToString both use the current culture, so
            // dates and decimals read back consistently.
            try
            {
                var obiekt = new KPStazTWymiary();
                // Spróbuj przypisać właściwości, które mogą być null-owalne.
                try { obiekt.rodzStazu = int.Parse(dr["RodzStazu"].ToString()); }
                catch { }
                try { obiekt.nrTablicySt = int.Parse(dr["NrTablicySt"].ToString()); }
                catch { }
                try { obiekt.dataZmiany = DateTime.Parse(dr["DataZmiany"].ToString()); }
                catch { }

                try { obiekt.stazMin = decimal.Parse(dr["StazMin"].ToString()); }
                catch { }
                try { obiekt.stazMax = decimal.Parse(dr["StazMax"].ToString()); }
                catch { }
                try { obiekt.nazwaTablicySt = dr["NazwaTablicySt"].ToString(); }
                catch { }
                try { obiekt.wymiar = decimal.Parse(dr["Wymiar"].ToString()); }
                catch { }
                try { obiekt.oper = dr["Oper"].ToString(); }
                catch { }
                try { obiekt.dataCzas = DateTime.Parse(dr["DataCzas"].ToString()); }
                catch { }

                return obiekt;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Compares the text forms of the four key fields and returns the index of the first
        /// matching row, or -1. Decimals keep their scale in text, so a stazMin of 5 does not match
        /// a cell holding 5.00.
        /// </summary>
        public static int SzukajPozWDT(KPStazTWymiary x, DataTable dt)
        {
            if (x == null) return -1;
            int i = 0;
            for (; i < dt.Rows.Count; i++)
            {
                if (dt.Rows[i]["RodzStazu"].ToString() == x.rodzStazu.ToString() &&
                    dt.Rows[i]["NrTablicySt"].ToString() == x.nrTablicySt.ToString() &&
                    dt.Rows[i]["DataZmiany"].ToString() == x.dataZmiany.ToString() &&
                    dt.Rows[i]["StazMin"].ToString() == x.stazMin.ToString())
                    break;
            }
            // The loop stops early only on a match, so an index below Rows.Count means a row was
            // found.
            if (i != dt.Rows.Count) return i;
            return -1;
        }

        /// <summary>
        /// Returns the first row whose chosen column, as text, equals wartKolumny. It returns null
        /// when nothing matches, and also when the column name does not exist, because that
        /// exception is caught.
        /// </summary>
        public static KPStazTWymiary SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt)
        {
            try
            {
                int i = 0;
                for (; i < dt.Rows.Count; i++)
                {
                    if (dt.Rows[i][nazwaKolumny].ToString() == wartKolumny)
                        break;
                }
                if (i == dt.Rows.Count) return null;
                return DataRow2KPStazTWymiary(dt.Rows[i]);
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Sets only rodzStazu; every other field keeps its default.
        /// </summary>
        public KPStazTWymiary(int rodzstazu)
        {
            rodzStazu = rodzstazu;
        }

        /// <summary>
        /// Renames the table in every version (all DataZmiany) and stamps DataCzas with the
        /// server's clock via GETDATE().
        /// </summary>
        public static void ZmienNazwe(string nazwatablicyst, string oper, int rodzstazu, int nrtablicyst)
        {
            baza.PolBezW("update KPStazTWymiary set NazwaTablicySt=@0, Oper=@1, DataCzas=GETDATE() where RodzStazu=@2 and NrTablicySt=@3",
                nazwatablicyst, DbType.AnsiString, nazwatablicyst.Length, oper, DbType.AnsiString, oper.Length, rodzstazu, DbType.Int16, 2, nrtablicyst, DbType.Int16, 2);
        }

        /// <summary>
        /// Odnajduje wymiar dla wskazanej tabeli i wskazanego stażu
        /// </summary>
        /// <param name="rodzStazu">Rodzaj stażu</param>
        /// <param name="nrTablicySt">Numer tabeli stażu</param>
        /// <param name="robStaz">Sumaryczny czas pracy na stanowiskach do tych stażowych</param>
        /// <returns>Odnaleziony wymiar</returns>
        public static KPStazTWymiary DajObiekt(int rodzStazu, int nrTablicySt, decimal robStaz)
        {
            // Keeps only rows from the table's latest DataZmiany, then picks the row with StazMin
            // <= robStaz < StazMax. With ranges 0–5 and 5–10, a robStaz of 5 falls in the second
            // range. The result is null when no range covers robStaz.
            const string str = @"SELECT	* 
FROM	KPStazTWymiary 
WHERE	RodzStazu=@0 
	AND NrTablicySt=@1 
	AND DataZmiany =	(SELECT	MAX(Wew.DataZmiany)
						FROM	KPStazTWymiary Wew
						WHERE	RodzStazu = @0
							AND	NrTablicySt = @1)
	AND @2 >= StazMin
	AND @3 < StazMax";

            // robStaz is passed twice because the query uses it as both @2 and @3.
            DataTable dt = baza.PolDajDT_DA(str,
                rodzStazu, DbType.Int16, 2,
                nrTablicySt, DbType.Int16, 2,
                new DbParameterPacket(robStaz, 10, 2), DbType.Decimal, 5,
                new DbParameterPacket(robStaz, 10, 2), DbType.Decimal, 5);
            KPStazTWymiary obiekt = null;
            if (dt.Rows.Count > 0)
            {
                obiekt = DataRow2KPStazTWymiary(dt.Rows[0]);
            }
            return obiekt;
        }        
        
        /// <summary>
        /// Odnajduje wymiar dla wskazanej tabeli. Ostatnia definicja.
        /// </summary>
        /// <param name="rodzStazu">Rodzaj stażu</param>
        /// <param name="nrTablicySt">Numer tabeli stażu</param>
        /// <returns>Odnaleziony wymiar</returns>
        public static KPStazTWymiary DajObiekt(int rodzStazu, int nrTablicySt)
        {
            // The latest version usually holds several rows, one per StazMin. With no ORDER BY,
            // the query does not fix which of them comes first and is returned.
            const string str = @"SELECT	* 
FROM	KPStazTWymiary 
WHERE	RodzStazu=@0 
	AND NrTablicySt=@1 
	AND DataZmiany =	(SELECT	MAX(Wew.DataZmiany)
						FROM	KPStazTWymiary Wew
						WHERE	RodzStazu = @0
							AND	NrTablicySt = @1)";

            DataTable dt = baza.PolDajDT_DA(str,
                rodzStazu, DbType.Int16, 2,
                nrTablicySt, DbType.Int16, 2);
            KPStazTWymiary obiekt = null;
            if (dt.Rows.Count > 0)
            {
                obiekt = DataRow2KPStazTWymiary(dt.Rows[0]);
            }
            return obiekt;
        }

        /// <summary>
        /// Zwraca zestaw danych zawierający opisy i numery tabel dla wskazanego stażu
        /// </summary>
        /// <param name="rodzStazu">Numer stażu</param>
        /// <returns>Zestaw danych zawierający opisy i numery tabel</returns>
        public static KodOpis[] DajTabeleDlaStazu(int rodzStazu)
        {
            // DISTINCT applies to the number and name together. A table number whose rows carry
            // different names therefore appears once for each name.
            const string str = @"SELECT	DISTINCT	NrTablicySt, NazwaTablicySt
FROM	KPStazTWymiary
WHERE	RodzStazu = @0
ORDER BY    NrTablicySt ASC";

            var ret = new List<KodOpis>();
            using (IDataReader dr = baza.PolDajDataReader(str, rodzStazu, DbType.Int16, 2))
            {
                while (dr.Read())
                {
                    // NrTablicySt is read as a 16-bit integer and turned into text for the KodOpis
                    // code.
                    ret.Add(new KodOpis(dr.GetInt16(0).ToString(), dr.GetString(1)));
                }
            }
            return ret.ToArray();
        }

        /// <summary>
        /// Zwraca wymiary dla wskazanej tabeli
        /// </summary>
        /// <param name="rodzStazu">Rodzaj stażu</param>
        /// <param name="nrTabeli">Numer tabeli</param>
        /// <param name="ds">Zestaw danych z wymiarami wskazanej tabeli</param>
        public static void DajWymiaryDlaStazuTabeli(int rodzStazu, int nrTabeli, DSKPStazWymiary ds)
        {
            // Fills the KPStazTWymiary table of ds with every version of one numbered table,
            // newest DataZmiany first and ranges ascending within each date.
            const string str = @"SELECT	*
FROM	KPStazTWymiary
WHERE	RodzStazu = @0
	AND	NrTablicySt = @1
ORDER BY	DataZmiany DESC,
			StazMin ASC";

            baza.PolDajDS_DA(str, "KPStazTWymiary", ds,
                rodzStazu, DbType.Int16, 2,
                nrTabeli, DbType.Int16, 2);

        }       
        
        /// <summary>
        /// Zwraca wymiary dla wskazanej tabeli i daty zmiany
        /// </summary>
        /// <param name="rodzStazu">Rodzaj stażu</param>
        /// <param name="nrTabeli">Numer tabeli</param>
        /// <param name="dataZmiany">Data zmiany</param>
        /// <param name="ds">Zestaw danych z wymiarami</param>
        public static void DajWymiaryDlaStazuTabeliDatyZmiany(int rodzStazu, int nrTabeli, DateTime dataZmiany, DSKPStazWymiary ds)
        {
            // Like DajWymiaryDlaStazuTabeli, but loads only the single version dated dataZmiany.
            const string str = @"SELECT	*
FROM	KPStazTWymiary
WHERE	RodzStazu = @0
	AND	NrTablicySt = @1
    AND DataZmiany = @2
ORDER BY	StazMin ASC";

            baza.PolDajDS_DA(str, "KPStazTWymiary", ds,
                rodzStazu, DbType.Int16, 2,
                nrTabeli, DbType.Int16, 2,
                dataZmiany, DbType.DateTime, 4);

        }

        public static int DajNastepnyNumerTabeli(int rodzStazu)
        {
            // The next number is the highest existing number plus one, or 1 when this RodzStazu
            // has no tables. With tables 1, 2 and 5 the result is 6.
            const string str = @"SELECT	COALESCE( MAX(NrTablicySt), 0) + 1
FROM	KPStazTWymiary
WHERE	RodzStazu = @0";

            return baza.PolDajInt(str, rodzStazu, DbType.Int16, 2);
        }

        public static DateTime[] DajDatyZmianyDlaStazuTabeli(int rodzStazu, int nrTabeli)
        {
            // The query has no ORDER BY, so the dates come back in no fixed order.
            const string str = @"SELECT	DISTINCT DataZmiany
FROM	KPStazTWymiary
WHERE	RodzStazu = @0
	AND	NrTablicySt = @1";
            var ret = new List<DateTime>();
            using (IDataReader dr = baza.PolDajDataReader(str,
                rodzStazu, DbType.Int16, 2,
                nrTabeli, DbType.Int16, 2))
            {
                while (dr.Read())
                {
                    ret.Add(dr.GetDateTime(0));
                }
            }
            return ret.ToArray();
        }

        public static bool CzyIstniejeNazwaTabeli(int rodzajStazu, string nazwaTabeli, int? tabelaDoPominiecia)
        {
            // When @2 is NULL, every table of this RodzStazu counts. Otherwise rows of table @2
            // are left out, so a table can keep its own name without counting as a duplicate.
            const string str = @"SELECT	COUNT(*)
FROM	KPStazTWymiary
WHERE	RodzStazu = @0
	AND	NazwaTablicySt = @1
	AND (@2 IS NULL 
		OR NrTablicySt <> @2)";

            // A missing tabelaDoPominiecia is sent as DBNull, which makes "@2 IS NULL" true in the
            // query.
            int ret = baza.PolDajInt(str,
                rodzajStazu, DbType.Int16, 2,
                nazwaTabeli, DbType.AnsiString, nazwaTabeli.Length,
                tabelaDoPominiecia.HasValue ? (object)tabelaDoPominiecia.Value : DBNull.Value, DbType.Int16, tabelaDoPominiecia.HasValue ? 2 : 1);
            return ret > 0;
        }

        public static void UsunTabeleWymiarowStazu(int rodzajStazu, int nrTabeli, DateTime dataZmiany)
        {
            // Removes one whole version of a table, meaning every range row with that DataZmiany.
            // Other versions stay.
            const string str = @"DELETE	FROM	KPStazTWymiary
WHERE	RodzStazu = @0
	AND	NrTablicySt = @1
	AND	DataZmiany = @2";

            baza.PolBezW(str,
                rodzajStazu, DbType.Int16, 2,
                nrTabeli, DbType.Int16, 2,
                dataZmiany, DbType.DateTime, 4);
        }

        #region Implementacja IKlasaDziedzinowa
        public IKlasaDziedzinowa I_PobierzObiekt(string klucz)
        {
            // The key is RodzStazu and NrTablicySt split at '\n', as I_DajKlucz builds it.
            // Non-numeric text makes int.Parse throw, and a key without '\n' leaves kl[1] out of
            // range.
            var kl = klucz.Split('\n');
            return DajObiekt(int.Parse(kl[0]), int.Parse(kl[1]));
        }

        public bool I_SprawdzPoprawnosc(string klucz)
        {
            var kl = klucz.Split('\n');
            // True when the table has at least one row in its latest version. A malformed key
            // still throws rather than returning false.
            return DajObiekt(int.Parse(kl[0]), int.Parse(kl[1])) != null;
        }

        public string I_PobierzOpis(string klucz)
        {
            var kl = klucz.Split('\n');
            // When no row exists, DajObiekt returns null and reading nazwaTablicySt throws.
            return DajObiekt(int.Parse(kl[0]), int.Parse(kl[1])).nazwaTablicySt;
        }

        public string I_DajKlucz()
        {
            // RodzStazu and NrTablicySt separated by a newline, the same shape as the key that
            // I_PobierzObiekt parses.
            return rodzStazu.ToString() + "\n" + nrTablicySt.ToString();
        }
        #endregion

    }
}
