/*
 * Loads, saves and deletes rows of the AMDefKontPodzial table, each keyed by year, month, KRST,
 * NrInw and NrKol, and holds a value share and a percentage share. The class fields mirror the
 * columns, and DataRow2AMDefKontPodzial turns a fetched row into an object. Every query goes
 * through the static baza, and writes take the operator name from the static upr, so SetBaza and
 * SetUprawnienia must run before any other member. Instance methods write one row. Static methods
 * work on whole key groups or months: they fill DataSets, recompute percentages, sum values,
 * delete a month or copy one month's rows into another.
 */
using System;
using System.Data;
using Infra.Bazy;
using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra.Standardy;

namespace Infra.Zentenor
{
	[InitDb]
	[InitUpr]
	public class AMDefKontPodzial : IKlasaDziedzinowa
	{
		public int? rok;
		public int? mies;
		public int? kRST;
		public string nrInw;
		public int? nrKol;
		public string mPKSKUP;
		public string mPKNSKUP;
		public decimal? udzialWartosc;
		public decimal? udzialProcent;
		public string oper;
		public DateTime? dataCzas;

		/// <summary>
		/// Shared by all instances and static methods; it stays null until SetBaza runs, and any
		/// query before then throws NullReferenceException.
		/// </summary>
		private static DostepBd baza;
		/// <summary>
		/// Supplies Login, which is written to Oper on insert, update and month copy; it must be
		/// set before those calls run.
		/// </summary>
		private static Uprawnienia upr;

		public static void SetBaza(DostepBd baza1){
			baza = baza1;
		}

		public static void SetUprawnienia(Uprawnienia upr1){
			upr = upr1;
		}

		#region Konstruktor
		public AMDefKontPodzial(int? rok, int? mies, int? kRST, string nrInw, int? nrKol, string mPKSKUP, string mPKNSKUP, decimal? udzialWartosc, decimal? udzialProcent, string oper, DateTime? dataCzas)
		{
			this.rok = rok;
			this.mies = mies;
			this.kRST = kRST;
			this.nrInw = nrInw;
			this.nrKol = nrKol;
			this.mPKSKUP = mPKSKUP;
			this.mPKNSKUP = mPKNSKUP;
			this.udzialWartosc = udzialWartosc;
			this.udzialProcent = udzialProcent;
			this.oper = oper;
			this.dataCzas = dataCzas;
		}
		#endregion

		#region konstruktor domyslny
		public AMDefKontPodzial()
		{
		}
		#endregion

		public static DataSet DajWszystko(DataSet ds){
			// The table is filled under the name AMDefKontPodzial, and the next line looks it up
			// by that name.
			baza.PolDajDS_DA("select rok, mies, kRST, nrInw, nrKol, mPKSKUP, mPKNSKUP, udzialWartosc, udzialProcent, oper, dataCzas from "+"AMDefKontPodzial", "AMDefKontPodzial", ds);
			// Column lookup in a DataTable falls back to a case-insensitive match, so "Rok" finds
			// the selected "rok". Setting the key fails if the fetched rows repeat a key.
			ds.Tables["AMDefKontPodzial"].PrimaryKey = new DataColumn[]{  ds.Tables["AMDefKontPodzial"].Columns["Rok"],  ds.Tables["AMDefKontPodzial"].Columns["Mies"],  ds.Tables["AMDefKontPodzial"].Columns["KRST"],  ds.Tables["AMDefKontPodzial"].Columns["NrInw"],  ds.Tables["AMDefKontPodzial"].Columns["NrKol"]};
			return ds;
		}

		public static AMDefKontPodzial DajObiekt(int? rok, int? mies, int? kRST, string nrInw, int? nrKol){
			// Each parameter is a triple of value, DbType and a number: 4 for a set integer, the
			// string's length for text, 1 for a null. A null key becomes DBNull, and in SQL "="
			// with NULL never matches, so a null key always yields null.
			DataTable dt = baza.PolDajDT_DA("select rok, mies, kRST, nrInw, nrKol, mPKSKUP, mPKNSKUP, udzialWartosc, udzialProcent, oper, dataCzas from "+"AMDefKontPodzial where Rok=@0 AND Mies=@1 AND KRST=@2 AND NrInw=@3 AND NrKol=@4",				rok == null? DBNull.Value : (object)rok,DbType.Int32, rok == null? 1 : 4,				mies == null? DBNull.Value : (object)mies,DbType.Int32, mies == null? 1 : 4,				kRST == null? DBNull.Value : (object)kRST,DbType.Int32, kRST == null? 1 : 4,				nrInw ==null? DBNull.Value: (object)nrInw, DbType.AnsiString, nrInw ==null? 1: nrInw.Length,				nrKol == null? DBNull.Value : (object)nrKol,DbType.Int32, nrKol == null? 1 : 4);
			AMDefKontPodzial ret = null;
			if(dt.Rows.Count>0){
				ret = DataRow2AMDefKontPodzial(dt.Rows[0]);
			}
			return ret;
		}

		/// <summary>
		/// Counts matching rows, so the result is true for one or more. As in DajObiekt, any null
		/// key part makes the count 0.
		/// </summary>
		public static bool CzyIstnieje(int? rok, int? mies, int? kRST, string nrInw, int? nrKol)
		{
            return baza.PolDajInt("select count(*) from AMDefKontPodzial where Rok=@0 AND Mies=@1 AND KRST=@2 AND NrInw=@3 AND NrKol=@4",				rok == null? DBNull.Value : (object)rok,DbType.Int32, rok == null? 1 : 4,				mies == null? DBNull.Value : (object)mies,DbType.Int32, mies == null? 1 : 4,				kRST == null? DBNull.Value : (object)kRST,DbType.Int32, kRST == null? 1 : 4,				nrInw ==null? DBNull.Value: (object)nrInw, DbType.AnsiString, nrInw ==null? 1: nrInw.Length,				nrKol == null? DBNull.Value : (object)nrKol,DbType.Int32, nrKol == null? 1 : 4) > 0;
		}

		/// <summary>
		/// The object's oper and dataCzas are not used: Oper gets upr.Login and DataCzas gets the
		/// server's GetDate(). The method returns true whenever PolBezW does not throw.
		/// </summary>
		public bool Dopisz(){
			baza.PolBezW("insert into AMDefKontPodzial(Rok, Mies, KRST, NrInw, NrKol, MPKSKUP, MPKNSKUP, UdzialWartosc, UdzialProcent, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, @6, @7, @8, @9, GetDate())",				rok == null? DBNull.Value : (object)rok,DbType.Int32, rok == null? 1 : 4,				mies == null? DBNull.Value : (object)mies,DbType.Int32, mies == null? 1 : 4,				kRST == null? DBNull.Value : (object)kRST,DbType.Int32, kRST == null? 1 : 4,				nrInw ==null? DBNull.Value: (object)nrInw, DbType.AnsiString, nrInw ==null? 1: nrInw.Length,				nrKol == null? DBNull.Value : (object)nrKol,DbType.Int32, nrKol == null? 1 : 4,				mPKSKUP ==null? DBNull.Value: (object)mPKSKUP, DbType.AnsiString, mPKSKUP ==null? 1: mPKSKUP.Length,				mPKNSKUP ==null? DBNull.Value: (object)mPKNSKUP, DbType.AnsiString, mPKNSKUP ==null? 1: mPKNSKUP.Length,				new Paczka(udzialWartosc== null? DBNull.Value : (object)udzialWartosc, 10,2 ), DbType.Decimal, 5,				new Paczka(udzialProcent== null? DBNull.Value : (object)udzialProcent, 5,2 ), DbType.Decimal, 5,				upr.Login, DbType.AnsiString, upr.Login.Length);			return true;
		}

		public bool Modyfikuj(){
			baza.PolBezW("update AMDefKontPodzial set Rok=@0, Mies=@1, KRST=@2, NrInw=@3, NrKol=@4, MPKSKUP=@5, MPKNSKUP=@6, UdzialWartosc=@7, UdzialProcent=@8, Oper=@9, DataCzas=GetDate() where Rok=@10 and Mies=@11 and KRST=@12 and NrInw=@13 and NrKol=@14",				rok == null? DBNull.Value : (object)rok,DbType.Int32, rok == null? 1 : 4,				mies == null? DBNull.Value : (object)mies,DbType.Int32, mies == null? 1 : 4,				kRST == null? DBNull.Value : (object)kRST,DbType.Int32, kRST == null? 1 : 4,				nrInw ==null? DBNull.Value: (object)nrInw, DbType.AnsiString, nrInw ==null? 1: nrInw.Length,				nrKol == null? DBNull.Value : (object)nrKol,DbType.Int32, nrKol == null? 1 : 4,				mPKSKUP ==null? DBNull.Value: (object)mPKSKUP, DbType.AnsiString, mPKSKUP ==null? 1: mPKSKUP.Length,				mPKNSKUP ==null? DBNull.Value: (object)mPKNSKUP, DbType.AnsiString, mPKNSKUP ==null? 1: mPKNSKUP.Length,				new Paczka(udzialWartosc== null? DBNull.Value : (object)udzialWartosc, 10,2 ), DbType.Decimal, 5,				new Paczka(udzialProcent== null? DBNull.Value : (object)udzialProcent, 5,2 ), DbType.Decimal, 5,				upr.Login, DbType.AnsiString, upr.Login.Length,				rok == null? DBNull.Value : (object)rok,DbType.Int32, rok == null? 1 : 4,				mies == null? DBNull.Value : (object)mies,DbType.Int32, mies == null? 1 : 4,				kRST == null? DBNull.Value : (object)kRST,DbType.Int32, kRST == null? 1 : 4,				nrInw ==null? DBNull.Value: (object)nrInw, DbType.AnsiString, nrInw ==null? 1: nrInw.Length,				nrKol == null? DBNull.Value : (object)nrKol,DbType.Int32, nrKol == null? 1 : 4);			return true;
		}

		/// <summary>
		/// Rewrites the row first, which stamps Oper and DataCzas, and then deletes it, both in one
		/// transaction.
		/// </summary>
		public bool Usun(){
			baza.OtworzPolaczenie();
			// The transaction and connection are committed or rolled back and closed here only
			// when this call returned true. Otherwise they are left to the code that holds them.
			bool czyt = baza.OtworzTransakcje();
			oper = upr.Login;
			// Only the object sees this time; Modyfikuj writes the server's GetDate() to the row.
			dataCzas = DateTime.Now;
			try{
				Modyfikuj();
				baza.PolBezW("delete from AMDefKontPodzial where Rok=@0 and Mies=@1 and KRST=@2 and NrInw=@3 and NrKol=@4 ",				rok == null? DBNull.Value : (object)rok,DbType.Int32, rok == null? 1 : 4,				mies == null? DBNull.Value : (object)mies,DbType.Int32, mies == null? 1 : 4,				kRST == null? DBNull.Value : (object)kRST,DbType.Int32, kRST == null? 1 : 4,				nrInw ==null? DBNull.Value: (object)nrInw, DbType.AnsiString, nrInw ==null? 1: nrInw.Length,				nrKol == null? DBNull.Value : (object)nrKol,DbType.Int32, nrKol == null? 1 : 4);
				if(czyt){
					baza.ZamknijTransakcje(true);
					baza.ZamknijPolaczenie();
				}
			}catch(Exception ex){
				if(czyt){
					baza.ZamknijTransakcje(false);
					baza.ZamknijPolaczenie();
				}
				throw ex;
			}
			return true;
		}

		/// <summary>
		/// Every column is read through its text form and parsed in its own try block. A missing
		/// column or a failed parse leaves that field null and does not stop the others.
		/// DateTime.Parse and Decimal.Parse use the current culture, so the text form must match
		/// it.
		/// </summary>
		public static AMDefKontPodzial DataRow2AMDefKontPodzial(DataRow dr)
		{
			try{
				AMDefKontPodzial x = new AMDefKontPodzial();
				try{ x.rok = dr.IsNull("Rok")? (int?)null: Int32.Parse(dr["Rok"].ToString());}catch{}
				try{ x.mies = dr.IsNull("Mies")? (int?)null: Int32.Parse(dr["Mies"].ToString());}catch{}
				try{ x.kRST = dr.IsNull("KRST")? (int?)null: Int32.Parse(dr["KRST"].ToString());}catch{}
				try{ x.nrInw = dr.IsNull("NrInw")? (string)null: dr["NrInw"].ToString();}catch{}
				try{ x.nrKol = dr.IsNull("NrKol")? (int?)null: Int32.Parse(dr["NrKol"].ToString());}catch{}
				try{ x.mPKSKUP = dr.IsNull("MPKSKUP")? (string)null: dr["MPKSKUP"].ToString();}catch{}
				try{ x.mPKNSKUP = dr.IsNull("MPKNSKUP")? (string)null: dr["MPKNSKUP"].ToString();}catch{}
				try{ x.udzialWartosc = dr.IsNull("UdzialWartosc")? (decimal?)null: Decimal.Parse(dr["UdzialWartosc"].ToString());}catch{}
				try{ x.udzialProcent = dr.IsNull("UdzialProcent")? (decimal?)null: Decimal.Parse(dr["UdzialProcent"].ToString());}catch{}
				try{ x.oper = dr.IsNull("Oper")? (string)null: dr["Oper"].ToString();}catch{}
				try{ x.dataCzas = dr.IsNull("DataCzas")? (DateTime?)null: DateTime.Parse(dr["DataCzas"].ToString());}catch{}
				return x;
			}catch{
				return null;
			}
		}

		/// <summary>
		/// Returns the index of the first row whose five key cells match x, or -1 when x is null or
		/// nothing matches. A null int? prints as "", which is also the text of a DBNull cell, so
		/// null integer keys match NULL cells. For example, rok 2023 matches the cell text "2023".
		/// </summary>
		public static int SzukajPozWDT(AMDefKontPodzial x, DataTable dt)
		{
			if(x!=null){
				int i=0;
				for(; i<dt.Rows.Count; i++){
					// Keys are compared as text; a null nrInw in x matches a NULL cell.
					if(dt.Rows[i]["Rok"].ToString() == x.rok.ToString()	&& dt.Rows[i]["Mies"].ToString() == x.mies.ToString()	&& dt.Rows[i]["KRST"].ToString() == x.kRST.ToString()	&& dt.Rows[i]["NrInw"].ToString() == (x.nrInw ?? "")	&& dt.Rows[i]["NrKol"].ToString() == x.nrKol.ToString())
						break;
				}
				if(i != dt.Rows.Count)
					return i;
			}
			return -1;
		}

		/// <summary>
		/// Returns the first row whose column, as text, equals wartKolumny. It returns null when no
		/// row matches or when the column name is not in the table, because the indexer throws and
		/// the catch returns null.
		/// </summary>
		public static AMDefKontPodzial SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt)
		{
			try{
				int i=0;
				for(; i<dt.Rows.Count; i++){
					if(dt.Rows[i][nazwaKolumny].ToString() == wartKolumny)
						break;
				}
				if(i == dt.Rows.Count)
					return null;
				return DataRow2AMDefKontPodzial(dt.Rows[i]);
			}catch{
				return null;
			}
		}

		/// <summary>
		/// These four interface members return fixed values and do no lookups.
		/// </summary>
		public IKlasaDziedzinowa I_PobierzObiekt(string klucz){
			return null;
		}

		public bool I_SprawdzPoprawnosc(string klucz){
			return false;
		}

		public string I_PobierzOpis(string klucz){
			return "";
		}

		public string I_DajKlucz(){
			return "";
		}

        /// <summary>
        /// Uses the split's year and month for the name and asset joins as well.
        /// </summary>
        public static DataSet DajWszystkoRokMiesiac(int rok, int miesiac, DataSet ds)
        {
            return DajWszystkoRokMiesiac(rok, miesiac, rok, miesiac, ds);
        }

        /// <summary>
        /// Sets each share's percentage as its value over the sum of values for the same year,
        /// month, KRST and NrInw. For example, values 300 and 100 give 75.00 and 25.00. A zero sum
        /// gives 0. SUM skips null values, and a row with a null value gets a null percentage.
        /// </summary>
        public static void ObliczUdzialProcent(int rok, int miesiac, int krst, string nrInw)
        {
            const string sql = @"UPDATE	P
SET P.UdzialProcent = CASE WHEN PS.Suma = 0 THEN 0 ELSE ROUND((P.UdzialWartosc / PS.Suma) * 100, 2) END
FROM AMDefKontPodzial P
OUTER APPLY
(
	SELECT SUM(UdzialWartosc) Suma
	FROM	AMDefKontPodzial ps
	WHERE	ps.Rok = P.Rok
	AND	ps.Mies = p.Mies
	AND ps.KRST = p.KRST
	AND ps.NrInw = p.NrInw
) PS
WHERE P.Rok = @0
	AND P.Mies = @1
	AND P.KRST = @2
	AND P.NrInw = @3";

            baza.PolBezW(sql, rok, DbType.Int32, 4,
                              miesiac, DbType.Int32, 4,
                              krst, DbType.Int32, 4,
                              nrInw, DbType.AnsiString, nrInw.Length);
        }

        public static void ObliczUdzialProcent(int rok, int miesiac)
        {
            // Stores each share's percentage for every asset in the month, computed the same way
            // as for a single asset.
            const string sql = @"UPDATE	P
SET P.UdzialProcent = CASE WHEN PS.Suma = 0 THEN 0 ELSE ROUND((P.UdzialWartosc / PS.Suma) * 100, 2) END
FROM AMDefKontPodzial P
OUTER APPLY
(
	SELECT SUM(UdzialWartosc) Suma
	FROM	AMDefKontPodzial ps
	WHERE	ps.Rok = P.Rok
	AND	ps.Mies = p.Mies
	AND ps.KRST = p.KRST
	AND ps.NrInw = p.NrInw
) PS
WHERE P.Rok = @0
	AND P.Mies = @1";

            baza.PolBezW(sql, rok, DbType.Int32, 4,
                              miesiac, DbType.Int32, 4);
        }

        /// <summary>
        /// Returns the highest NrKol in the group, or 0 when the group has no rows. For example,
        /// numbers 1, 2 and 5 give 5.
        /// </summary>
        public static int DajOstatniNrKol(int rok, int miesiac, int krst, string nrInw)
        {
            const string sql = @"SELECT	COALESCE(MAX(NrKol), 0)
FROM	AMDefKontPodzial
WHERE	Rok = @0
	AND	Mies = @1
	AND	KRST = @2
	AND	NrInw = @3";

            return baza.PolDajInt(sql, rok, DbType.Int32, 4,
                                       miesiac, DbType.Int32, 4,
                                       krst, DbType.Int32, 4,
                                       nrInw, DbType.AnsiString, nrInw.Length);
        }

        public static decimal DajSumeWartosci(int rok, int miesiac, int krst, string nrInw)
        {
            // COALESCE turns an empty group's NULL sum into 0, so GetDecimal below never meets
            // DBNull.
            const string sql = @"SELECT	COALESCE(SUM(UdzialWartosc), 0)
FROM	AMDefKontPodzial
WHERE	Rok = @0
	AND	Mies = @1
	AND	KRST = @2
	AND	NrInw = @3";

            // Stays 0 if the reader returns no row.
            decimal result = 0;

            using (IDataReader reader = baza.PolDajDataReader(sql, rok, DbType.Int32, 4,
                                                                   miesiac, DbType.Int32, 4,
                                                                   krst, DbType.Int32, 4,
                                                                   nrInw, DbType.AnsiString, nrInw.Length))
            {
                if (reader.Read())
                {
                    result = reader.GetDecimal(0);
                }
            }

            return result;
        }

        #region ZbiorKapit
        /// <summary>
        /// Returns the split rows of one month with names and two computed 0/1 flags. When no
        /// AMNKaSTra row matches, its columns are NULL, the comparisons are unknown and the first
        /// flag is 0. The policy subquery then matches nothing, so the second flag is also 0. A
        /// NULL Blokada column also makes its "&lt;&gt; 1" test unknown, which turns that half of
        /// the first flag off.
        /// </summary>
        public static DataSet DajWszystkoRokMiesiac(int rok, int miesiac, int rokKastra, int miesKastra, DataSet ds)
        {
                // The name join uses @2 and the asset join @2 and @3, the register's year and month, which can
                // differ from the split's month in @0 and @1. The policy count, though, uses the
                // split's month.
                const string sql = @"SELECT    podz.*, 
		AMSKRST.Nazwa1 
		AMKRSTNazwa, 
		AMNKaSTra.Nazwa 
		AMNKaSTraNazwa,
		CASE WHEN (AMNKaSTra.AmPodNarast < AMNKaSTra.WPBrutto AND AMNKaSTra.BlokadaPod <> 1) OR (AMNKaSTra.AmBilNarast < AMNKaSTra.WPBrutto AND AMNKaSTra.BlokadaBil <> 1) THEN 1 ELSE 0 END AMNKaSTraCzyAmortyzacja,
		CASE WHEN (KastraPolisy.IlePolis > 0) THEN 1 ELSE 0 END AMNKaSTraPolisyCzyPolisa
FROM    AMDefKontPodzial podz
LEFT OUTER JOIN AMSKRST
    ON  AMSKRST.Rok = @2
    AND AMSKRST.KRST = podz.KRST
LEFT OUTER JOIN AMNKaSTra
    ON  AMNKaSTra.Rok = @2
    AND AMNKaSTra.Miesiac = @3
    AND podz.KRST = AMNKaSTra.KRST
    AND podz.NrInw = AMNKaSTra.NrInw
OUTER APPLY 
(
	SELECT	COUNT(*) IlePolis
	FROM	AMNKaSTraPolisy
	WHERE AMNKaSTraPolisy.Rok = @0
		AND AMNKaSTraPolisy.Miesiac = @1
		AND	AMNKaSTraPolisy.KRST = AMNKaSTra.KRST
		AND AMNKaSTraPolisy.NrInw = AMNKaSTra.NrInw
) AS KastraPolisy
WHERE   podz.Rok = @0
    AND podz.Mies = @1";

            baza.PolDajDS_DA(sql, "AMDefKontPodzial", ds,
                             rok, DbType.Int32, 4,
                             miesiac, DbType.Int32, 4,
                             rokKastra, DbType.Int32, 4,
                             miesKastra, DbType.Int32, 4);

            // podz.* brings the table's own column names, so the same five-column key as in
            // DajWszystko applies, and it fails just as that one does on repeated keys.
            ds.Tables["AMDefKontPodzial"].PrimaryKey = new DataColumn[] {
                ds.Tables["AMDefKontPodzial"].Columns["Rok"],
                ds.Tables["AMDefKontPodzial"].Columns["Mies"],
                ds.Tables["AMDefKontPodzial"].Columns["KRST"],
                ds.Tables["AMDefKontPodzial"].Columns["NrInw"],
                ds.Tables["AMDefKontPodzial"].Columns["NrKol"],
            };

            return ds;
        }
        #endregion ZbiorKapit

        /// <summary>
        /// Deletes the whole month at once and, unlike Usun, does not stamp Oper or DataCzas first.
        /// </summary>
        public static void UsunWszystkoRokMiesiac(int rok, int miesiac)
        {
            const string sql = @"DELETE FROM AMDefKontPodzial
WHERE   Rok = @0
    AND Mies = @1";

            baza.PolBezW(sql, rok, DbType.Int32, 4,
                              miesiac, DbType.Int32, 4);
        }

        /// <summary>
        /// Copies each row of the source month into the target month. It keeps KRST, NrInw, NrKol,
        /// the cost fields and both shares, and it writes the target year and month, the current
        /// login and the server time.
        /// </summary>
        public static void KopiujDoMiesiaca(Infra.Typy.RokMiesiac rokMiesiacZrodlowy, Infra.Typy.RokMiesiac rokMiesiacDocelowy)
        {
            const string sql = @"INSERT INTO AMDefKontPodzial (Rok, Mies, KRST, NrInw, NrKol, MPKSKUP, MPKNSKUP, UdzialWartosc, UdzialProcent, Oper, DataCzas)
SELECT	@2, @3, KRST, NrInw, NrKol, MPKSKUP, MPKNSKUP, UdzialWartosc, UdzialProcent, @4, GETDATE()
FROM	AMDefKontPodzial
WHERE	Rok = @0
	AND	Mies = @1";

            baza.PolBezW(sql, rokMiesiacZrodlowy.Rok, DbType.Int32, 4,
                              rokMiesiacZrodlowy.Miesiac, DbType.Int32, 4,
                              rokMiesiacDocelowy.Rok, DbType.Int32, 4,
                              rokMiesiacDocelowy.Miesiac, DbType.Int32, 4,
                              upr.Login, DbType.AnsiString, upr.Login.Length);
        }
    }
}
