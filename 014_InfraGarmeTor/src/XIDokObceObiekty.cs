/*
 * Maps rows of the XIDokObceObiekty table to objects and back; a row is identified by five key
 * columns: OkresO, GrupaDokRodzSystemu, PodgrupaNrSystemu, OdDnia and NrPolaInfo. Static methods
 * read through the shared DostepBd in baza. Some fill a DataSet table and give it that five-column
 * primary key; others turn the first row of a query into an object through
 * DataRow2XIDokObceObiekty. Instance methods Dopisz, Modyfikuj and Usun write the object's fields
 * back, stamping Oper with the login from upr and DataCzas with database time. SetBaza and
 * SetUprawnienia must run before any of these, since every method uses the static references
 * without checking them.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Infra.Bazy;
using Infra.Bezpieczenstwo;
using Infra.Standardy;
using Infra.Narzedzia;
using Infra.Formy;

namespace Infra.GarmeTor {
/// <summary>
/// Each instance holds the values of one table row in public nullable fields; every database call
/// goes through the static members.
/// </summary>
[InitDb, InitUpr]
	public class XIDokObceObiekty : IKlasaDziedzinowa {
		//pola z bazy danych
		public int? okresO;
		/// <summary>
		/// These two char fields are bound as one-character StringFixedLength parameters and are
		/// read back as the first character of the column text.
		/// </summary>
		public char? grupaDokRodzSystemu;
		public char? podgrupaNrSystemu;
		public DateTime? odDnia;
		public int? nrPolaInfo;
		public string opisPolaInfo;
		public string sySlow;
		public bool? czyRejestrFK;
		public bool? czyRodzajDokumentu;
		/// <summary>
		/// The writes never send oper and dataCzas from these fields: Dopisz and Modyfikuj bind
		/// upr.Login and use the database's GetDate() instead.
		/// </summary>
		public string oper;
		public DateTime? dataCzas;
		
		//odniesienia do baz danych		
		private static DostepBd baza;
		/// <summary>
		/// Both references are static, so one call to SetBaza and one to SetUprawnienia serve every
		/// instance and every static method; each write reads upr.Login.
		/// </summary>
		private static Uprawnienia upr;
		
		public static void SetBaza(DostepBd baza1) {
			baza=baza1;
		}		
				
		public static void SetUprawnienia(Uprawnienia upr1) {
			upr=upr1;
		}

		//kostruktor - podlaczenie danych
		public XIDokObceObiekty(int? okresO, char? grupaDokRodzSystemu, char? podgrupaNrSystemu, DateTime? odDnia, int? nrPolaInfo, string opisPolaInfo, string sySlow, bool? czyRejestrFK, bool? czyRodzajDokumentu, string oper, DateTime? dataCzas) {
			this.okresO=okresO;
			this.grupaDokRodzSystemu=grupaDokRodzSystemu;
			this.podgrupaNrSystemu=podgrupaNrSystemu;
			this.odDnia=odDnia;
			this.nrPolaInfo=nrPolaInfo;
			this.opisPolaInfo=opisPolaInfo;
			this.sySlow=sySlow;
			this.czyRejestrFK=czyRejestrFK;
			this.czyRodzajDokumentu=czyRodzajDokumentu;
			this.oper=oper;
			this.dataCzas=dataCzas;
		}

		//kostruktor - bez podlaczania danych
		public XIDokObceObiekty() {
		}
		
		//zaladowanie wszystkigo z tabeli do datasetu - DataSet
		public static DataSet DajWszystko(DataSet ds) {
				// PolDajDS_DA fills the table named XIDokObceObiekty inside ds, and the primary
				// key set afterwards lets callers find a row with Rows.Find and the five key
				// values.
				baza.PolDajDS_DA("select okresO, grupaDokRodzSystemu, podgrupaNrSystemu, odDnia, nrPolaInfo, opisPolaInfo, sySlow, czyRejestrFK, czyRodzajDokumentu, oper, dataCzas from XIDokObceObiekty",
				                  "XIDokObceObiekty",ds);
				// The key columns are listed in the same order as the where clauses of DajObiekt
				// and CzyIstnieje.
				ds.Tables["XIDokObceObiekty"].PrimaryKey = 
					new DataColumn[]{ds.Tables["XIDokObceObiekty"].Columns["OkresO"],ds.Tables["XIDokObceObiekty"].Columns["GrupaDokRodzSystemu"],ds.Tables["XIDokObceObiekty"].Columns["PodgrupaNrSystemu"],ds.Tables["XIDokObceObiekty"].Columns["OdDnia"],ds.Tables["XIDokObceObiekty"].Columns["NrPolaInfo"]
					                 };
			return ds;
		}

		//zaladowanie obiektu XIDokObceObiekty z bazy danych, na podstawie, zadanego klucza
		//Uwaga!!! - to nie jest metoda "DAO"
		public static XIDokObceObiekty DajObiekt(int? okresO, char? grupaDokRodzSystemu, char? podgrupaNrSystemu, DateTime? odDnia, int? nrPolaInfo) {
			// Each parameter is a triple of value, DbType and size. A null value becomes
			// DBNull.Value with size 1; otherwise Int16 gets size 2, DateTime 4 and a single char
			// 1. For example, an okresO of 5 is passed as (5, Int16, 2).
			DataTable tabelaZrodlowa=baza.PolDajDT_DA("select okresO, grupaDokRodzSystemu, podgrupaNrSystemu, odDnia, nrPolaInfo, opisPolaInfo, sySlow, czyRejestrFK, czyRodzajDokumentu, oper, dataCzas from XIDokObceObiekty where OkresO=@0 AND GrupaDokRodzSystemu=@1 AND PodgrupaNrSystemu=@2 AND OdDnia=@3 AND NrPolaInfo=@4" ,
				okresO==null?DBNull.Value:(object)okresO, System.Data.DbType.Int16, okresO==null?1:2, 
				grupaDokRodzSystemu==null?DBNull.Value:(object)grupaDokRodzSystemu, System.Data.DbType.StringFixedLength, grupaDokRodzSystemu==null?1:1, 
				podgrupaNrSystemu==null?DBNull.Value:(object)podgrupaNrSystemu, System.Data.DbType.StringFixedLength, podgrupaNrSystemu==null?1:1, 
				odDnia==null?DBNull.Value:(object)odDnia, System.Data.DbType.DateTime, odDnia==null?1:4, 
				nrPolaInfo==null?DBNull.Value:(object)nrPolaInfo, System.Data.DbType.Int16, nrPolaInfo==null?1:2);
			XIDokObceObiekty x=null;
			// Only the first row is used; when nothing matches, the method returns null rather
			// than throwing.
			if(tabelaZrodlowa.Rows.Count>0) {
				x=DataRow2XIDokObceObiekty(tabelaZrodlowa.Rows[0]);
			}
			return x;
		}

		//czy istnieje w bazie danych
		public static bool CzyIstnieje(int? okresO, char? grupaDokRodzSystemu, char? podgrupaNrSystemu, DateTime? odDnia, int? nrPolaInfo) {
			// Counts rows with the same five-column filter as DajObiekt; the result of PolDajInt
			// is cast to int, and any count above zero means the key is present.
			int il=(int)baza.PolDajInt("select count(*) from XIDokObceObiekty where OkresO=@0 AND GrupaDokRodzSystemu=@1 AND PodgrupaNrSystemu=@2 AND OdDnia=@3 AND NrPolaInfo=@4" ,
				okresO==null?DBNull.Value:(object)okresO, System.Data.DbType.Int16, okresO==null?1:2, 
				grupaDokRodzSystemu==null?DBNull.Value:(object)grupaDokRodzSystemu, System.Data.DbType.StringFixedLength, grupaDokRodzSystemu==null?1:1, 
				podgrupaNrSystemu==null?DBNull.Value:(object)podgrupaNrSystemu, System.Data.DbType.StringFixedLength, podgrupaNrSystemu==null?1:1, 
				odDnia==null?DBNull.Value:(object)odDnia, System.Data.DbType.DateTime, odDnia==null?1:4, 
				nrPolaInfo==null?DBNull.Value:(object)nrPolaInfo, System.Data.DbType.Int16, nrPolaInfo==null?1:2);
			return il>0;
		}

		//wpisanie do bazy danych obiektu
		public bool Dopisz() {
			// OpisPolaInfo and SySlow are sized by their own length, so a 12-character description
			// is bound as AnsiString of size 12. DataCzas comes from GetDate() on the server.
			baza.PolBezW(@"insert into XIDokObceObiekty(OkresO, GrupaDokRodzSystemu, PodgrupaNrSystemu, OdDnia, NrPolaInfo, OpisPolaInfo, SySlow, CzyRejestrFK, CzyRodzajDokumentu, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, @6, @7, @8, @9, GetDate())",
				okresO==null?DBNull.Value:(object)okresO, System.Data.DbType.Int16, okresO==null?1:2, 
				grupaDokRodzSystemu==null?DBNull.Value:(object)grupaDokRodzSystemu, System.Data.DbType.StringFixedLength, grupaDokRodzSystemu==null?1:1, 
				podgrupaNrSystemu==null?DBNull.Value:(object)podgrupaNrSystemu, System.Data.DbType.StringFixedLength, podgrupaNrSystemu==null?1:1, 
				odDnia==null?DBNull.Value:(object)odDnia, System.Data.DbType.DateTime, odDnia==null?1:4, 
				nrPolaInfo==null?DBNull.Value:(object)nrPolaInfo, System.Data.DbType.Int16, nrPolaInfo==null?1:2, 
				opisPolaInfo==null?DBNull.Value:(object)opisPolaInfo, System.Data.DbType.AnsiString, opisPolaInfo==null?1:opisPolaInfo.Length, 
				sySlow==null?DBNull.Value:(object)sySlow, System.Data.DbType.AnsiString, sySlow==null?1:sySlow.Length, 
				czyRejestrFK==null?DBNull.Value:(object)czyRejestrFK, System.Data.DbType.Boolean, czyRejestrFK==null?1:1, 
				czyRodzajDokumentu==null?DBNull.Value:(object)czyRodzajDokumentu, System.Data.DbType.Boolean, czyRodzajDokumentu==null?1:1, 
				upr.Login, System.Data.DbType.AnsiString, upr.Login.Length
				);
			// The result is true for every call that returns from PolBezW.
			return true;
		}
		
		//zmodyfikowanie danych w bazie danych
		public bool Modyfikuj() {
			// The same key fields fill both the set list (@0 to @4) and the where clause (@10 to
			// @14). The row is found by the object's current key and its key columns are rewritten
			// with unchanged values, so only the other columns, Oper and DataCzas change. Changing
			// a key field on the object before this call targets a different row.
			baza.PolBezW(@"update XIDokObceObiekty set OkresO=@0, GrupaDokRodzSystemu=@1, PodgrupaNrSystemu=@2, OdDnia=@3, NrPolaInfo=@4, OpisPolaInfo=@5, SySlow=@6, CzyRejestrFK=@7, CzyRodzajDokumentu=@8, Oper=@9, DataCzas=GetDate() where OkresO=@10 and GrupaDokRodzSystemu=@11 and PodgrupaNrSystemu=@12 and OdDnia=@13 and NrPolaInfo=@14" ,
				okresO==null?DBNull.Value:(object)okresO, System.Data.DbType.Int16, okresO==null?1:2, 
				grupaDokRodzSystemu==null?DBNull.Value:(object)grupaDokRodzSystemu, System.Data.DbType.StringFixedLength, grupaDokRodzSystemu==null?1:1, 
				podgrupaNrSystemu==null?DBNull.Value:(object)podgrupaNrSystemu, System.Data.DbType.StringFixedLength, podgrupaNrSystemu==null?1:1, 
				odDnia==null?DBNull.Value:(object)odDnia, System.Data.DbType.DateTime, odDnia==null?1:4, 
				nrPolaInfo==null?DBNull.Value:(object)nrPolaInfo, System.Data.DbType.Int16, nrPolaInfo==null?1:2, 
				opisPolaInfo==null?DBNull.Value:(object)opisPolaInfo, System.Data.DbType.AnsiString, opisPolaInfo==null?1:opisPolaInfo.Length, 
				sySlow==null?DBNull.Value:(object)sySlow, System.Data.DbType.AnsiString, sySlow==null?1:sySlow.Length, 
				czyRejestrFK==null?DBNull.Value:(object)czyRejestrFK, System.Data.DbType.Boolean, czyRejestrFK==null?1:1, 
				czyRodzajDokumentu==null?DBNull.Value:(object)czyRodzajDokumentu, System.Data.DbType.Boolean, czyRodzajDokumentu==null?1:1, 
				upr.Login, System.Data.DbType.AnsiString, upr.Login.Length, 
				okresO==null?DBNull.Value:(object)okresO, System.Data.DbType.Int16, okresO==null?1:2, 
				grupaDokRodzSystemu==null?DBNull.Value:(object)grupaDokRodzSystemu, System.Data.DbType.StringFixedLength, grupaDokRodzSystemu==null?1:1, 
				podgrupaNrSystemu==null?DBNull.Value:(object)podgrupaNrSystemu, System.Data.DbType.StringFixedLength, podgrupaNrSystemu==null?1:1, 
				odDnia==null?DBNull.Value:(object)odDnia, System.Data.DbType.DateTime, odDnia==null?1:4, 
				nrPolaInfo==null?DBNull.Value:(object)nrPolaInfo, System.Data.DbType.Int16, nrPolaInfo==null?1:2
				);
			return true;
		}
		
		
		//usuniecie obiektu z bazy danych
		public bool Usun() {
			// The connection and a transaction are opened so that the update and the delete run
			// together. czy holds the result of OtworzTransakcje; only when it is true does Usun
			// itself commit or roll back and close the connection.
			baza.OtworzPolaczenie();
			bool czy=baza.OtworzTransakcje();
			// Modyfikuj runs before the delete and writes upr.Login into Oper and database time
			// into DataCzas, so the row carries the deleting login at the moment it is removed.
			this.oper=upr.Login;
			this.dataCzas=DateTime.Now;
			try {
				Modyfikuj();
				baza.PolBezW("delete from XIDokObceObiekty where OkresO=@0 and GrupaDokRodzSystemu=@1 and PodgrupaNrSystemu=@2 and OdDnia=@3 and NrPolaInfo=@4 " , 
					okresO==null?DBNull.Value:(object)this.okresO, System.Data.DbType.Int16, okresO==null?1:2, 
					grupaDokRodzSystemu==null?DBNull.Value:(object)this.grupaDokRodzSystemu, System.Data.DbType.StringFixedLength, grupaDokRodzSystemu==null?1:1, 
					podgrupaNrSystemu==null?DBNull.Value:(object)this.podgrupaNrSystemu, System.Data.DbType.StringFixedLength, podgrupaNrSystemu==null?1:1, 
					odDnia==null?DBNull.Value:(object)this.odDnia, System.Data.DbType.DateTime, odDnia==null?1:4, 
					nrPolaInfo==null?DBNull.Value:(object)this.nrPolaInfo, System.Data.DbType.Int16, nrPolaInfo==null?1:2);
				// On success the transaction is committed and the connection closed, but only when
				// this call's OtworzTransakcje returned true.
				if(czy==true) {
					baza.ZamknijTransakcje(true);
					baza.ZamknijPolaczenie();
				}

			} catch(Exception e) {
				// On any exception the transaction is rolled back under the same condition and the
				// exception is passed on to the caller.
				if(czy==true) {
					baza.ZamknijTransakcje(false);
					baza.ZamknijPolaczenie();
				}
				throw e;
			}
			return true;
		}

		/// <summary>
		/// Builds a new object column by column, each assignment in its own try, so a missing
		/// column or an unparsable value leaves only that field null while the rest still load.
		/// Values go through ToString and Parse: an OkresO of 7 becomes "7" and then 7, and a
		/// GrupaDokRodzSystemu of "A" becomes 'A'. An empty string throws at [0] and leaves the
		/// field null, and dates round-trip through text in the current culture.
		/// </summary>
		public static XIDokObceObiekty DataRow2XIDokObceObiekty(DataRow dr) {
			
			try {
				XIDokObceObiekty tmp=new XIDokObceObiekty();
				try { tmp.okresO=dr.IsNull("OkresO") ? default(int?) : int.Parse(dr["OkresO"].ToString());} catch {}
				try { tmp.grupaDokRodzSystemu=dr.IsNull("GrupaDokRodzSystemu") ? default(char?) : dr["GrupaDokRodzSystemu"].ToString()[0];} catch {}
				try { tmp.podgrupaNrSystemu=dr.IsNull("PodgrupaNrSystemu") ? default(char?) : dr["PodgrupaNrSystemu"].ToString()[0];} catch {}
				try { tmp.odDnia=dr.IsNull("OdDnia") ? default(DateTime?) :  DateTime.Parse(dr["OdDnia"].ToString());} catch {}
				try { tmp.nrPolaInfo=dr.IsNull("NrPolaInfo") ? default(int?) : int.Parse(dr["NrPolaInfo"].ToString());} catch {}
				try { tmp.opisPolaInfo=dr.IsNull("OpisPolaInfo") ? null : dr["OpisPolaInfo"].ToString();} catch {}
				try { tmp.sySlow=dr.IsNull("SySlow") ? null : dr["SySlow"].ToString();} catch {}
				try { tmp.czyRejestrFK=dr.IsNull("CzyRejestrFK") ? default(bool?) : bool.Parse(dr["CzyRejestrFK"].ToString());} catch {}
				try { tmp.czyRodzajDokumentu=dr.IsNull("CzyRodzajDokumentu") ? default(bool?) : bool.Parse(dr["CzyRodzajDokumentu"].ToString());} catch {}
				try { tmp.oper=dr.IsNull("Oper") ? null : dr["Oper"].ToString();} catch {}
				try { tmp.dataCzas=dr.IsNull("DataCzas") ? default(DateTime?) :  DateTime.Parse(dr["DataCzas"].ToString());} catch {}
				return tmp;
			}
			catch {return null;}
		}		

		/// <summary>
		/// Scans the rows in order, comparing the five key columns as text with the object's key
		/// fields passed through ToString. Returns the index of the first match, or -1 when none
		/// matches or x is null. A null field gives an empty string, as does a DBNull cell, so null
		/// matches an empty column. OdDnia is compared as current-culture DateTime text, time part
		/// included.
		/// </summary>
		public static int SzukajPozWDT(XIDokObceObiekty x, DataTable dt) {
			if(x!=null) {
				int nr=0;
				while(nr < dt.Rows.Count &&
				      ( (dt.Rows[nr]["OkresO"].ToString()!=x.okresO.ToString()) || (dt.Rows[nr]["GrupaDokRodzSystemu"].ToString()!=x.grupaDokRodzSystemu.ToString()) || (dt.Rows[nr]["PodgrupaNrSystemu"].ToString()!=x.podgrupaNrSystemu.ToString()) || (dt.Rows[nr]["OdDnia"].ToString()!=x.odDnia.ToString()) || (dt.Rows[nr]["NrPolaInfo"].ToString()!=x.nrPolaInfo.ToString())))
					nr++;
				
				if(nr!=dt.Rows.Count)
					return nr;
				else
					return -1;
			} 
			else
				return -1;
		}

		/// <summary>
		/// Returns the first row whose column nazwaKolumny, as text, equals wartKolumny, converted
		/// through DataRow2XIDokObceObiekty. The result is null when no row matches, and any
		/// exception, such as one from an unknown column name, also yields null.
		/// </summary>
		public static XIDokObceObiekty SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt) {
			try {
				int nr=0;
				while(nr < dt.Rows.Count && dt.Rows[nr][nazwaKolumny].ToString()!=wartKolumny) {
					nr++;
				}
				
				if(nr==dt.Rows.Count) return null;
				return DataRow2XIDokObceObiekty(dt.Rows[nr]);				
			}
			catch {
				return null;
			}
		}


		#region IKlasaDziedzinowa Members

		/// <summary>
		/// Each member of this region ignores its argument and returns a fixed value: null, false
		/// or an empty string.
		/// </summary>
		public IKlasaDziedzinowa I_PobierzObiekt(string klucz) {
			return null;
		}
		
		public bool I_SprawdzPoprawnosc(string klucz) {
			return false;
		}
		
		public string I_PobierzOpis(string klucz) {
			return "";
		}
		
		public string I_DajKlucz() {
			return "";
		}
	
		#endregion

		//zaladowanie wszystkigo z tabeli do datasetu - DataSet O okreslonym OKR_O
		public static DataSet DajWszystkoOkresO(DataSet ds, int okresO) {
				// Like DajWszystko but limited to one okresO, bound as Int32 of size 4; the table
				// name and key are the same, so both fill one table when given the same ds.
				baza.PolDajDS_DA("select okresO, grupaDokRodzSystemu, podgrupaNrSystemu, odDnia, nrPolaInfo, opisPolaInfo, sySlow, czyRejestrFK, czyRodzajDokumentu, oper, dataCzas from XIDokObceObiekty where OkresO=@0",
				                  "XIDokObceObiekty",ds, okresO,
					DbType.Int32,4);
				ds.Tables["XIDokObceObiekty"].PrimaryKey = 
					new DataColumn[]{ds.Tables["XIDokObceObiekty"].Columns["OkresO"],ds.Tables["XIDokObceObiekty"].Columns["GrupaDokRodzSystemu"],ds.Tables["XIDokObceObiekty"].Columns["PodgrupaNrSystemu"],ds.Tables["XIDokObceObiekty"].Columns["OdDnia"],ds.Tables["XIDokObceObiekty"].Columns["NrPolaInfo"]
					                 };
			return ds;
		}
		
		public static DataSet DajWszystkoWOkresie(int okresO, DataSet ds) {
			
				// Applies the same filter as DajWszystkoOkresO, but binds okresO as Int16 of size
				// 2 and takes its arguments in the opposite order.
				baza.PolDajDS_DA(
				                 "select okresO, grupaDokRodzSystemu, podgrupaNrSystemu, odDnia, nrPolaInfo, opisPolaInfo, sySlow, czyRejestrFK, czyRodzajDokumentu, oper, dataCzas from XIDokObceObiekty\r\n            WHERE okresO = @0", "XIDokObceObiekty", ds, 
				                 okresO,System.Data.DbType.Int16,2
				                );
				ds.Tables["XIDokObceObiekty"].PrimaryKey = 
					new DataColumn[]{ds.Tables["XIDokObceObiekty"].Columns["OkresO"],ds.Tables["XIDokObceObiekty"].Columns["GrupaDokRodzSystemu"],ds.Tables["XIDokObceObiekty"].Columns["PodgrupaNrSystemu"],ds.Tables["XIDokObceObiekty"].Columns["OdDnia"],ds.Tables["XIDokObceObiekty"].Columns["NrPolaInfo"]
					                 };
			return ds;
		}
		
		//szukanie content na podstawie daty i numeru podgrupy dokumentow
		public static XIDokObceObiekty DajObiektDataZmianyWiekszaOdCzyRejFKTrue(int? okresO, char? grupaDokRodzSystemu, char? podgrupaNrSystemu, DateTime? odDnia) {
			// Returns the earliest row on or after odDnia for the group and subgroup among rows
			// with czyRejestrFK set; the ascending sort puts it first. Given rows from day 5 and
			// day 20 and an odDnia of day 10, the day 20 row comes back. nrPolaInfo plays no part,
			// so when several rows share that OdDnia, the database decides which is first.
			DataTable dataTable=baza.PolDajDT_DA(@"select okresO, grupaDokRodzSystemu, podgrupaNrSystemu, odDnia, nrPolaInfo, opisPolaInfo, sySlow, czyRejestrFK, czyRodzajDokumentu, oper, dataCzas from XIDokObceObiekty where OkresO=@0 AND GrupaDokRodzSystemu=@1 AND PodgrupaNrSystemu=@2 AND OdDnia>=@3 AND czyRejestrFK=1 order by OdDnia asc",
				okresO, System.Data.DbType.Int16, okresO,
				grupaDokRodzSystemu==null?DBNull.Value:(object)grupaDokRodzSystemu, System.Data.DbType.StringFixedLength, grupaDokRodzSystemu==null?1:1,
				podgrupaNrSystemu==null?DBNull.Value:(object)podgrupaNrSystemu, System.Data.DbType.StringFixedLength, podgrupaNrSystemu==null?1:1,
				odDnia==null?DBNull.Value:(object)odDnia, System.Data.DbType.DateTime, odDnia==null?1:4);
			XIDokObceObiekty a=null;
			if(dataTable.Rows.Count>0) {
				a=DataRow2XIDokObceObiekty(dataTable.Rows[0]);
			}
			return a;
		}

		//szukanie content na podstawie daty i numeru podgrupy dokumentow
		public static XIDokObceObiekty DajObiektDataZmianyWiekszaRownaOd(int? okresO, char? grupaDokRodzSystemu, char? podgrupaNrSystemu, DateTime? odDnia, int nrPolaInfo) {
			// Returns the latest row on or before odDnia for the given nrPolaInfo; the descending
			// sort puts it first. Given rows from day 5 and day 20 and an odDnia of day 10, the
			// day 5 row comes back; with only day 20 present, the result is null.
			DataTable dataTable=baza.PolDajDT_DA(@"select okresO, grupaDokRodzSystemu, podgrupaNrSystemu, odDnia, nrPolaInfo, opisPolaInfo, sySlow, czyRejestrFK, czyRodzajDokumentu, oper, dataCzas from XIDokObceObiekty where OkresO=@0 AND GrupaDokRodzSystemu=@1 AND PodgrupaNrSystemu=@2 AND OdDnia<=@3 AND NrPolaInfo=@4 order by OdDnia desc",
				okresO, System.Data.DbType.Int16, okresO,
				grupaDokRodzSystemu==null?DBNull.Value:(object)grupaDokRodzSystemu, System.Data.DbType.StringFixedLength, grupaDokRodzSystemu==null?1:1,
				podgrupaNrSystemu==null?DBNull.Value:(object)podgrupaNrSystemu, System.Data.DbType.StringFixedLength, podgrupaNrSystemu==null?1:1,
				odDnia==null?DBNull.Value:(object)odDnia, System.Data.DbType.DateTime, odDnia==null?1:4,
				nrPolaInfo, System.Data.DbType.Int32, nrPolaInfo);
			XIDokObceObiekty a=null;
			if(dataTable.Rows.Count>0) {
				a=DataRow2XIDokObceObiekty(dataTable.Rows[0]);
			}
			return a;
		}
			
		//daj wszystko dla grupy
		public static DataSet DajWszystkoDlaGrupy(XIDokObceGrupy pGrupa, DataSet ds) {
			// The group's key values are cast out of pGrupa before the query, so a group lacking
			// any of them throws before the database is called; FromDate supplies the OdDnia
			// filter.
			int okresO=(int)pGrupa.okresO;
			char grupaDokRodzSystemu=(char)pGrupa.grupaDokRodzSystemu;
			char podgrupaNrSystemu=(char)pGrupa.podgrupaNrSystemu;
			DateTime odDnia=(DateTime)pGrupa.FromDate;
			
			// Loads every row of exactly that group key under the same table name and five-column
			// primary key as the other loaders.
			baza.PolDajDS_DA("select okresO, grupaDokRodzSystemu, podgrupaNrSystemu, odDnia, nrPolaInfo, opisPolaInfo, sySlow, czyRejestrFK, czyRodzajDokumentu, oper, dataCzas from XIDokObceObiekty\r\n            WHERE okresO = @0 AND grupaDokRodzSystemu = @1 AND podgrupaNrSystemu = @2 AND odDnia = @3", "XIDokObceObiekty", ds,
				okresO,System.Data.DbType.Int16,2,
				grupaDokRodzSystemu,System.Data.DbType.StringFixedLength,1,
				podgrupaNrSystemu,System.Data.DbType.StringFixedLength,1,
				odDnia,System.Data.DbType.DateTime,4
				);
			
			ds.Tables["XIDokObceObiekty"].PrimaryKey =
				new DataColumn[]{ds.Tables["XIDokObceObiekty"].Columns["OkresO"],
				ds.Tables["XIDokObceObiekty"].Columns["GrupaDokRodzSystemu"],
				ds.Tables["XIDokObceObiekty"].Columns["PodgrupaNrSystemu"],
				ds.Tables["XIDokObceObiekty"].Columns["OdDnia"],
				ds.Tables["XIDokObceObiekty"].Columns["NrPolaInfo"]
				};
			return ds;
		}
		
		//zaladowanie obiektu XIDokObceObiekty z bazy danych, na podstawie, zadanego klucza
		//Uwaga!!! - to nie jest metoda "DAO"
		public static XIDokObceObiekty DajObiekt(int? okresO, char? grupaDokRodzSystemu, char? podgrupaNrSystemu, DateTime? odDnia, bool czyRodzajDokumentu) {
			// Matches the four group columns plus the czyRodzajDokumentu flag instead of
			// NrPolaInfo. There is no order by, so when several rows match, the database decides
			// which one is first.
			DataTable tabelaZrodlowa=baza.PolDajDT_DA("select okresO, grupaDokRodzSystemu, podgrupaNrSystemu, odDnia, nrPolaInfo, opisPolaInfo, sySlow, czyRejestrFK, czyRodzajDokumentu, oper, dataCzas from XIDokObceObiekty where OkresO=@0 AND GrupaDokRodzSystemu=@1 AND PodgrupaNrSystemu=@2 AND OdDnia=@3 AND czyRodzajDokumentu=@4" ,
				okresO==null?DBNull.Value:(object)okresO, System.Data.DbType.Int16, okresO==null?1:2, 
				grupaDokRodzSystemu==null?DBNull.Value:(object)grupaDokRodzSystemu, System.Data.DbType.StringFixedLength, grupaDokRodzSystemu==null?1:1, 
				podgrupaNrSystemu==null?DBNull.Value:(object)podgrupaNrSystemu, System.Data.DbType.StringFixedLength, podgrupaNrSystemu==null?1:1, 
				odDnia==null?DBNull.Value:(object)odDnia, System.Data.DbType.DateTime, odDnia==null?1:4, czyRodzajDokumentu,System.Data.DbType.Boolean, 1);
			XIDokObceObiekty x=null;
			if(tabelaZrodlowa.Rows.Count>0) {
				x=DataRow2XIDokObceObiekty(tabelaZrodlowa.Rows[0]);
			}
			return x;
		}

	}
}
