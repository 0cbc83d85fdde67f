/*
 * Maps rows of the KASAParametry table to objects with one public nullable field per column, keyed
 * by the pair okresO and syRejestru. The shared static baza and upr must be set through SetBaza
 * and SetUprawnienia before any query or write, since every database method reaches them directly.
 * Reads return a DataSet, a single object or a bool, and rows pass through DataRow2KASAParametry.
 * Writes bind each value as a (value, DbType, size) triple, stamp Oper with the login from upr and
 * DataCzas with the server clock, and Usun runs Modyfikuj before its delete inside one
 * transaction.
 */
using System;
using System.Linq;
using Infra.Bazy;
using Infra.Bezpieczenstwo;
using System.Data;
using System.Windows.Forms;
using Infra.Standardy;

namespace Infra.Kasa
{
	/// <summary>
	/// Holds one KASAParametry row, with static methods for reading, writing and searching rows,
	/// and instance methods that write the object's own fields.
	/// </summary>
	[Infra.Formy.InitDb, Infra.Formy.InitUpr]
	public class KASAParametry : IKlasaDziedzinowa
	{
		//KASAParametry: okresO, syRejestru, zaklad, wylacznaGrupaKth, wylacznaGrupaOsoby, dataBO, bOWn, bOMa, nr1Raportu, nrOstatniKP, nrOstatniKW, syDokZaplaty, oper, dataCzas
		public Int32?	okresO;
		/// <summary>
		/// Second half of the composite key with okresO. Every lookup, update and delete matches on
		/// both fields.
		/// </summary>
		public String	syRejestru;
		public String	zaklad;
		public String	wylacznaGrupaKth;
		public String	wylacznaGrupaOsoby;
		public DateTime?	dataBO;
		/// <summary>
		/// Sent to the database as DbType.Decimal, wrapped in a Paczka together with 15 and 2. bOMa
		/// is sent the same way.
		/// </summary>
		public Decimal?	bOWn;
		public Decimal?	bOMa;
		public Int32?	nr1Raportu;
		public Int32?	nrOstatniKP;
		public Int32?	nrOstatniKW;
		public String	syDokZaplaty;
		/// <summary>
		/// Dopisz and Modyfikuj ignore this field and write upr.Login instead, so it matters only
		/// after a read.
		/// </summary>
		public String	oper;
		/// <summary>
		/// Writes ignore this field because the SQL sets DataCzas to GetDate(), so the stored time
		/// comes from the database server.
		/// </summary>
		public DateTime?	dataCzas;

		#region #### Podłączenie bazy danych i uprawnień użytkownika ######
		/// <summary>
		/// Shared by all instances and null until SetBaza runs, so any query before that fails on a
		/// null reference.
		/// </summary>
		static DostepBd baza;
		public static void SetBaza(DostepBd baza1)
		{
			baza = baza1;
		}
		
		/// <summary>
		/// Only Login is read from this object, by Dopisz, Modyfikuj and Usun. Login.Length is
		/// taken directly, so a null login throws before the command is sent.
		/// </summary>
		static Uprawnienia upr;
		public static void SetUprawnienia(Uprawnienia upr1)
		{
			upr= upr1;
		}
		#endregion
		
		#region ######## Kontruktory wartość domyślna ##############
		///<summary>
		///Konstruktor z wypełnieniem wszystkich pól
		///</summary>
		public KASAParametry(Int32? okresO, String syRejestru, String zaklad, String wylacznaGrupaKth, String wylacznaGrupaOsoby, DateTime? dataBO, Decimal? bOWn, Decimal? bOMa, Int32? nr1Raportu, Int32? nrOstatniKP, Int32? nrOstatniKW, String syDokZaplaty, String oper, DateTime? dataCzas)
		{
			this.okresO =	okresO;
			this.syRejestru =	syRejestru;
			this.zaklad =	zaklad;
			this.wylacznaGrupaKth =	wylacznaGrupaKth;
			this.wylacznaGrupaOsoby =	wylacznaGrupaOsoby;
			this.dataBO =	dataBO;
			this.bOWn =	bOWn;
			this.bOMa =	bOMa;
			this.nr1Raportu =	nr1Raportu;
			this.nrOstatniKP =	nrOstatniKP;
			this.nrOstatniKW =	nrOstatniKW;
			this.syDokZaplaty =	syDokZaplaty;
			this.oper =	oper;
			this.dataCzas =	dataCzas;
		}
		///<summary>
		///Konstruktor bez wypełnienia pól
		///</summary>
		public KASAParametry()
		{
		}
		#endregion
		#region ========Komendy Zbiorcze==================
		/// <summary>
		/// Zwraca DataSet zawierający listę wszystkich KASAParametry
		/// </summary>
		public static DataSet DajWszystko(DataSet ds)
		{
			// Loads every row into a table named "KASAParametry" inside the given ds.
			baza.PolDajDS_DA("select okresO, syRejestru, zaklad, wylacznaGrupaKth, wylacznaGrupaOsoby, dataBO, bOWn, bOMa, nr1Raportu, nrOstatniKP, nrOstatniKW, syDokZaplaty, oper, dataCzas from KASAParametry", "KASAParametry", ds);
			// Column lookup by name in a DataTable is case-insensitive when there is no exact
			// match, so "OkresO" finds the selected column "okresO". Setting the key enables
			// ds.Tables["KASAParametry"].Rows.Find, and it throws if the loaded rows contain a
			// duplicate key pair.
			ds.Tables["KASAParametry"].PrimaryKey = new  DataColumn[] {ds.Tables["KASAParametry"].Columns["OkresO"], ds.Tables["KASAParametry"].Columns["SyRejestru"]};
			return ds;
		}
		#endregion
		#region ==========Komendy Jednostkowe================
		///<summary>
		///Pobiera obiekt KASAParametry z bazy danych z tabeli 'KASAParametry'
		///</summary>
		///<param name="okresO">Klucz podstawowy - wartość kolumny 'okresO' szukanego obiektu</param>
		///<param name="syRejestru">Klucz podstawowy - wartość kolumny 'syRejestru' szukanego obiektu</param>
		public static KASAParametry DajObiekt(Int32? okresO, String syRejestru)
		{
			// Each parameter is a triple: the value or DBNull, a DbType and a size, where the size
			// is 1 for a null and the string length otherwise. For example, syRejestru "K1" binds
			// as ("K1", AnsiString, 2).
			DataTable dt = baza.PolDajDT_DA("select okresO, syRejestru, zaklad, wylacznaGrupaKth, wylacznaGrupaOsoby, dataBO, bOWn, bOMa, nr1Raportu, nrOstatniKP, nrOstatniKW, syDokZaplaty, oper, dataCzas from KASAParametry where OkresO=@0 AND SyRejestru=@1", new object[]{okresO==null? (object)DBNull.Value : (object)okresO, DbType.Int16, okresO==null?1:2, syRejestru?? (object)DBNull.Value, DbType.AnsiString, syRejestru==null?1:syRejestru.Length});
			KASAParametry	x = null;
			// Without a match the method returns null. With several matches only the first row is
			// used.
			if(dt.Rows.Count > 0)
				x = DataRow2KASAParametry(dt.Rows[0]);
			return x;
		}
		///<summary>
		///Tylko sprawdza czy dany rekord istnieje w tabeli 'KASAParametry'
		///</summary>
		///<param name="okresO">Klucz podstawowy - wartość kolumny 'okresO' szukanego obiektu</param>
		///<param name="syRejestru">Klucz podstawowy - wartość kolumny 'syRejestru' szukanego obiektu</param>
		public static bool CzyIstnieje(Int32? okresO, String syRejestru)
		{
			// Counts the matches instead of loading columns. Any count above zero gives true.
			return baza.PolDajInt("select count(*) from KASAParametry where OkresO=@0 AND SyRejestru=@1", new object[]{okresO==null? (object)DBNull.Value : (object)okresO, DbType.Int16, okresO==null?1:2, syRejestru?? (object)DBNull.Value, DbType.AnsiString, syRejestru==null?1:syRejestru.Length}) > 0;
		}
		///<summary>
		///Dopisuje obiekt do bazy danych w tabeli 'KASAParametry'
		///</summary>
		public bool Dopisz()
		{
			// Binds 13 parameters, @0 to @12, in column order, and @12 is the current login. The
			// method returns true without checking any result of PolBezW.
			baza.PolBezW("insert into KASAParametry(OkresO, SyRejestru, Zaklad, WylacznaGrupaKth, WylacznaGrupaOsoby, DataBO, BOWn, BOMa, Nr1Raportu, NrOstatniKP, NrOstatniKW, SyDokZaplaty, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, @6, @7, @8, @9, @10, @11, @12, GetDate())", new object[]{okresO==null? (object)DBNull.Value : (object)okresO, DbType.Int16, okresO==null?1:2, syRejestru?? (object)DBNull.Value, DbType.AnsiString, syRejestru==null?1:syRejestru.Length, zaklad?? (object)DBNull.Value, DbType.AnsiString, zaklad==null?1:zaklad.Length, wylacznaGrupaKth?? (object)DBNull.Value, DbType.AnsiString, wylacznaGrupaKth==null?1:wylacznaGrupaKth.Length, wylacznaGrupaOsoby?? (object)DBNull.Value, DbType.AnsiString, wylacznaGrupaOsoby==null?1:wylacznaGrupaOsoby.Length, dataBO==null? (object)DBNull.Value : (object)dataBO, DbType.DateTime, dataBO==null?1:4, new Paczka(bOWn==null? (object)DBNull.Value : (object)bOWn,15,2),DbType.Decimal,5, new Paczka(bOMa==null? (object)DBNull.Value : (object)bOMa,15,2),DbType.Decimal,5, nr1Raportu==null? (object)DBNull.Value : (object)nr1Raportu, DbType.Int32, nr1Raportu==null?1:4, nrOstatniKP==null? (object)DBNull.Value : (object)nrOstatniKP, DbType.Int32, nrOstatniKP==null?1:4, nrOstatniKW==null? (object)DBNull.Value : (object)nrOstatniKW, DbType.Int32, nrOstatniKW==null?1:4, syDokZaplaty?? (object)DBNull.Value, DbType.AnsiString, syDokZaplaty==null?1:syDokZaplaty.Length, upr.Login, DbType.AnsiString, upr.Login.Length});
			return true;
		}
		///<summary>
		///Modyfikuje dane w tabeli 'KASAParametry'
		///</summary>
		public bool Modyfikuj()
		{
			// The WHERE clause uses the same current okresO and syRejestru as the SET clause, so
			// this cannot move a row to a new key. If no stored row has those values, nothing
			// changes and the method still returns true.
			baza.PolBezW("update KASAParametry set OkresO=@0, SyRejestru=@1, Zaklad=@2, WylacznaGrupaKth=@3, WylacznaGrupaOsoby=@4, DataBO=@5, BOWn=@6, BOMa=@7, Nr1Raportu=@8, NrOstatniKP=@9, NrOstatniKW=@10, SyDokZaplaty=@11, Oper=@12, DataCzas=GetDate() where OkresO=@13 and SyRejestru=@14", new object[]{okresO==null? (object)DBNull.Value : (object)okresO, DbType.Int16, okresO==null?1:2, syRejestru?? (object)DBNull.Value, DbType.AnsiString, syRejestru==null?1:syRejestru.Length, zaklad?? (object)DBNull.Value, DbType.AnsiString, zaklad==null?1:zaklad.Length, wylacznaGrupaKth?? (object)DBNull.Value, DbType.AnsiString, wylacznaGrupaKth==null?1:wylacznaGrupaKth.Length, wylacznaGrupaOsoby?? (object)DBNull.Value, DbType.AnsiString, wylacznaGrupaOsoby==null?1:wylacznaGrupaOsoby.Length, dataBO==null? (object)DBNull.Value : (object)dataBO, DbType.DateTime, dataBO==null?1:4, new Paczka(bOWn==null? (object)DBNull.Value : (object)bOWn,15,2),DbType.Decimal,5, new Paczka(bOMa==null? (object)DBNull.Value : (object)bOMa,15,2),DbType.Decimal,5, nr1Raportu==null? (object)DBNull.Value : (object)nr1Raportu, DbType.Int32, nr1Raportu==null?1:4, nrOstatniKP==null? (object)DBNull.Value : (object)nrOstatniKP, DbType.Int32, nrOstatniKP==null?1:4, nrOstatniKW==null? (object)DBNull.Value : (object)nrOstatniKW, DbType.Int32, nrOstatniKW==null?1:4, syDokZaplaty?? (object)DBNull.Value, DbType.AnsiString, syDokZaplaty==null?1:syDokZaplaty.Length, upr.Login, DbType.AnsiString, upr.Login.Length, okresO==null? (object)DBNull.Value : (object)okresO, DbType.Int16, okresO==null?1:2, syRejestru?? (object)DBNull.Value, DbType.AnsiString, syRejestru==null?1:syRejestru.Length});
			return true;
		}
		///<summary>
		///Usuwa rekord z tabeli 'KASAParametry', zapisując go przedtem komendą Modyfikuj
		///</summary>
		public bool Usun()
		{
			baza.OtworzPolaczenie();
			// Returns whether a transaction was opened here. Only in that case does this method
			// commit or roll back and close the connection; otherwise that is left to the
			// surrounding code.
			bool inTransaction = baza.OtworzTransakcje();
			// Sets the object's own fields to match what Modyfikuj stamps into the row. Modyfikuj
			// itself binds upr.Login and uses GetDate() rather than these fields.
			oper = upr.Login;
			dataCzas = DateTime.Now;
			try
			{
			// Writes the login and the server time into the row just before the delete. Both
			// statements sit in the same transaction when this method opened one.
			Modyfikuj();
			baza.PolBezW("delete from KASAParametry where OkresO=@0 and SyRejestru=@1 ", new object[]{okresO==null? (object)DBNull.Value : (object)okresO, DbType.Int16, okresO==null?1:2, syRejestru?? (object)DBNull.Value, DbType.AnsiString, syRejestru==null?1:syRejestru.Length});
				if(inTransaction){ baza.ZamknijTransakcje(true); baza.ZamknijPolaczenie();}
			}
			catch(Exception e)
			{
				// Rolls back both the update and the delete, then rethrows the exception to the
				// caller.
				if(inTransaction){ baza.ZamknijTransakcje(false); baza.ZamknijPolaczenie();}
				throw e;
			}
			return true;
		}
		#endregion
		#region ============Metody pomocnicze========
		///<summary>
		///Przepisuje wartości z wiersza danych DataRow na obiekt KASAParametry
		///</summary>
		public static KASAParametry DataRow2KASAParametry(DataRow dr)
		{
			// Each column is read inside its own try, so a missing column or a failed parse leaves
			// only that field null and the other fields still fill in. The outer catch returns
			// null if anything else throws.
			try
			{
				KASAParametry x = new KASAParametry();
				// Values are converted to text and parsed back in the current culture. For
				// example, a Decimal of 12.50 becomes "12,50" under a Polish culture, and
				// Decimal.Parse reads it back in that same culture.
				try { x.okresO = dr.IsNull("OkresO")? (Int32?) null : Int32.Parse( dr["OkresO"].ToString()); } catch { }
				try { x.syRejestru = dr.IsNull("SyRejestru")? (String) null : dr["SyRejestru"].ToString(); } catch { }
				try { x.zaklad = dr.IsNull("Zaklad")? (String) null : dr["Zaklad"].ToString(); } catch { }
				try { x.wylacznaGrupaKth = dr.IsNull("WylacznaGrupaKth")? (String) null : dr["WylacznaGrupaKth"].ToString(); } catch { }
				try { x.wylacznaGrupaOsoby = dr.IsNull("WylacznaGrupaOsoby")? (String) null : dr["WylacznaGrupaOsoby"].ToString(); } catch { }
				try { x.dataBO = dr.IsNull("DataBO")? (DateTime?) null : DateTime.Parse( dr["DataBO"].ToString()); } catch { }
				try { x.bOWn = dr.IsNull("BOWn")? (Decimal?) null : Decimal.Parse( dr["BOWn"].ToString()); } catch { }
				try { x.bOMa = dr.IsNull("BOMa")? (Decimal?) null : Decimal.Parse( dr["BOMa"].ToString()); } catch { }
				try { x.nr1Raportu = dr.IsNull("Nr1Raportu")? (Int32?) null : Int32.Parse( dr["Nr1Raportu"].ToString()); } catch { }
				try { x.nrOstatniKP = dr.IsNull("NrOstatniKP")? (Int32?) null : Int32.Parse( dr["NrOstatniKP"].ToString()); } catch { }
				try { x.nrOstatniKW = dr.IsNull("NrOstatniKW")? (Int32?) null : Int32.Parse( dr["NrOstatniKW"].ToString()); } catch { }
				try { x.syDokZaplaty = dr.IsNull("SyDokZaplaty")? (String) null : dr["SyDokZaplaty"].ToString(); } catch { }
				try { x.oper = dr.IsNull("Oper")? (String) null : dr["Oper"].ToString(); } catch { }
				try { x.dataCzas = dr.IsNull("DataCzas")? (DateTime?) null : DateTime.Parse( dr["DataCzas"].ToString()); } catch { }
				return x;
			}
			catch
			{
				return null;
			}
		}
		
		/// <summary>
		/// Szuka x w tabeli dt po kluczu (OkresO, SyRejestru)
		/// <p> zwraca pozycję x w dt.Rows
		/// <p> Jeśli nie znajdzie to -1
		/// </summary>
		public static int SzukajPozWDT(KASAParametry x, DataTable dt)
		{
			// Compares text forms. A null okresO gives "", which equals DBNull.ToString(), and a
			// null syRejestru is also compared as "". For example, okresO 3 and syRejestru "K1"
			// match a row whose values print as "3" and "K1".
			if(x==null) return -1;
			int i=0;
			while(i<dt.Rows.Count && (dt.Rows[i]["OkresO"].ToString()!= x.okresO.ToString() || dt.Rows[i]["SyRejestru"].ToString()!= (x.syRejestru ?? ""))) ++i;
			// After the loop, i equals Rows.Count only when no row matched. Otherwise it is the
			// index of the first match.
			if(i!=dt.Rows.Count) return i;
			return -1;
		}

		///<summary>
		///Zwraca obiekt typu KASAParametry z pierwszego wiersza DataTable o podanej wartości kolumny
		///</summary>
		public static KASAParametry SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt)
		{
			try
			{
				int i=0;
				while(i<dt.Rows.Count && dt.Rows[i][nazwaKolumny].ToString()!= wartKolumny) ++i;
				if(i==dt.Rows.Count) return null;
				return DataRow2KASAParametry(dt.Rows[i]);
			}
			catch
			{
				// An unknown nazwaKolumny throws inside the loop and also ends up here, so it
				// looks the same as finding no row.
				return null;
			}
		}
		#endregion

		#region IKlasaDziedzinowa
		/// <summary>
		/// Each member of this region ignores klucz and returns a fixed value: null, false or an
		/// empty string.
		/// </summary>
		public IKlasaDziedzinowa I_PobierzObiekt(string klucz)
		{
			return null;
		}
		public bool I_SprawdzPoprawnosc(string klucz)
		{
			return false;
		}
		public string I_PobierzOpis(string klucz)
		{
			return "";
		}
		public string I_DajKlucz()
		{
			return "";
		}
		#endregion

	}
}
