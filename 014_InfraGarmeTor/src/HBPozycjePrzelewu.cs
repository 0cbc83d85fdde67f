/*
 * Holds one row of the HBPozycjePrzelewu table and moves it between the database, DataTables and
 * objects. Every query goes through the static baza connection, so SetBaza must run before any
 * database call. Every write stamps the login from the static upr permissions, so SetUprawnienia
 * must run before Dopisz, Modyfikuj or Usun; both statics are shared by all instances. Rows are
 * identified by a ten-column composite key, made of every column except OkresOFK, Oper and
 * DataCzas, and DajObiekt, CzyIstnieje, Modyfikuj and Usun all filter on that same key.
 * DataRow2HBPozycjePrzelewu is the single row-to-object converter reused by the lookup methods and
 * by the list query.
 */
#pragma warning disable 1591

namespace Infra.GarmeTor
{
	using System;
	using System.Data;
	using System.Windows.Forms;
	using System.Collections.Generic;
	using System.Linq;
	using Infra.Bazy;
	using Infra.Bezpieczenstwo;
	using Infra.Standardy;
	using Infra.Narzedzia;
	using Infra.Formy;

	/// <summary>
	/// Encja zapisu pozycji przelewu
	/// </summary>
	[InitDb()]
	[InitUpr()]
	public class HBPozycjePrzelewu : IKlasaDziedzinowa
	{
		/// <summary>
		/// System, System FK, który jest w tabeli TypyDokumentow
		/// </summary>
		public string system;
		/// <summary>
		/// Numer Okresu Obliczeniowego dokumentu
		/// </summary>
		public int? okresO;
		/// <summary>
		/// Numer przelewu w AdoFK
		/// </summary>
		public string nrPrzelewu;
		/// <summary>
		/// Numer Okresu Obliczeniowego dokumentu podrzędnego (HBPrzelewy.OkresO)
		/// </summary>
		public int? okresOFK;
		/// <summary>
		/// Rok, za który przelew (HBPrzelewy.Rok)
		/// </summary>
		public int? rokFK;
		/// <summary>
		/// Miesiąc, za  który przelew (HBPrzelewy.Mies)
		/// </summary>
		public int? miesFK;
		/// <summary>
		/// Nr dowodu zakupu 
		/// </summary>
		public string dowodNr;
		/// <summary>
		/// Numer pozycji dokumentu Ks. Podrzędnej (Wydatki.NrPozycjiK)
		/// </summary>
		public int? nrPozycjiKs;
		/// <summary>
		/// Numer pozycji dekretu w Ks. Wydatków (Dekrety.NrDekretu)
		/// </summary>
		public int? nrDekretu;
		/// <summary>
		/// MA Dekretu HBCentowni.{TF}
		/// </summary>
		public string zStrony;
		/// <summary>
		/// NrPozycji w MO tabeli PozycjeDokRozr konta 244
		/// </summary>
		public int? nrPozycjiRozr;
		/// <summary>
		/// Identyfikator operatora
		/// </summary>
		public string oper;
		/// <summary>
		/// Data i czas operacji
		/// </summary>
		public DateTime? dataCzas;

		/// <summary>
		/// Shared by all instances and null until SetBaza is called, so any query method called
		/// before that throws NullReferenceException.
		/// </summary>
		private static Infra.Bazy.DostepBd baza;

		/// <summary>
		/// załaduj bazę ustawioną w oknie głównym
		/// </summary>
		public static void SetBaza(Infra.Bazy.DostepBd baza1)
		{
			// Replaces the connection for every instance at once, including calls made later by
			// other objects.
			HBPozycjePrzelewu.baza = baza1;
		}

		/// <summary>
		/// Only Login is read from it, as the Oper value written by Dopisz and Modyfikuj; until
		/// SetUprawnienia is called, those writes throw NullReferenceException when they read
		/// upr.Login.
		/// </summary>
		private static Infra.Bezpieczenstwo.Uprawnienia upr;

		/// <summary>
		/// załaduj uprawnienia zalogowanego użytkownika
		/// </summary>
		public static void SetUprawnienia(Infra.Bezpieczenstwo.Uprawnienia upr1)
		{
			// Replaces the login used by all later writes from every instance.
			HBPozycjePrzelewu.upr = upr1;
		}

		/// <summary>
		/// Tworzy obiekt HBPozycjePrzelewu na podstawie przekazanych argumentów
		/// </summary>
		public HBPozycjePrzelewu(string system, int? okresO, string nrPrzelewu, int? okresOFK, int? rokFK, int? miesFK, string dowodNr, int? nrPozycjiKs, int? nrDekretu, string zStrony, int? nrPozycjiRozr, string oper, DateTime? dataCzas)
		{
			this.system = system;
			this.okresO = okresO;
			this.nrPrzelewu = nrPrzelewu;
			this.okresOFK = okresOFK;
			this.rokFK = rokFK;
			this.miesFK = miesFK;
			this.dowodNr = dowodNr;
			this.nrPozycjiKs = nrPozycjiKs;
			this.nrDekretu = nrDekretu;
			this.zStrony = zStrony;
			this.nrPozycjiRozr = nrPozycjiRozr;
			// oper and dataCzas are held only in memory: Dopisz and Modyfikuj write upr.Login and
			// the server's GetDate() instead of these two fields.
			this.oper = oper;
			this.dataCzas = dataCzas;
		}

		/// <summary>
		/// Tworzy pusty obiekt HBPozycjePrzelewu
		/// </summary>
		public HBPozycjePrzelewu()
		{
		}

		/// <summary>
		/// Wypełnia DataSet zawartością tabeli HBPozycjePrzelewu
		/// </summary>
		public static DataSet DajWszystko(DataSet ds)
		{
			// Loads every row into a table named HBPozycjePrzelewu inside the caller's DataSet,
			// which is also returned, so ds must not be null.
			baza.PolDajDS_DA("select " + "system, okresO, nrPrzelewu, okresOFK, rokFK, miesFK, dowodNr, nrPozycjiKs, nrDekretu, zStrony, nrPozycjiRozr, oper, dataCzas" + " from HBPozycjePrzelewu", "HBPozycjePrzelewu", ds);
			// Sets the in-memory primary key to the same ten columns used in the WHERE clauses.
			// Names like "System" find the lower-case select aliases because DataTable column
			// lookup ignores case when only one column matches. If the loaded rows repeat a key,
			// setting PrimaryKey throws.
			ds.Tables["HBPozycjePrzelewu"].PrimaryKey = new DataColumn[]{ds.Tables["HBPozycjePrzelewu"].Columns["System"], ds.Tables["HBPozycjePrzelewu"].Columns["NrPrzelewu"], ds.Tables["HBPozycjePrzelewu"].Columns["OkresO"], ds.Tables["HBPozycjePrzelewu"].Columns["RokFK"], ds.Tables["HBPozycjePrzelewu"].Columns["MiesFK"], ds.Tables["HBPozycjePrzelewu"].Columns["DowodNr"], ds.Tables["HBPozycjePrzelewu"].Columns["NrPozycjiKs"], ds.Tables["HBPozycjePrzelewu"].Columns["NrDekretu"], ds.Tables["HBPozycjePrzelewu"].Columns["ZStrony"], ds.Tables["HBPozycjePrzelewu"].Columns["NrPozycjiRozr"]};
			return ds;
		}

		/// <summary>
		/// Tworzy obiekt HBPozycjePrzelewu z bazy danych na podstawie klucza obiektu.
		/// </summary>
		public static HBPozycjePrzelewu DajObiekt(string system, int? okresO, string nrPrzelewu, int? rokFK, int? miesFK, string dowodNr, int? nrPozycjiKs, int? nrDekretu, string zStrony, int? nrPozycjiRozr)
		{
			// Parameters go in groups of three per placeholder: value, DbType and size, in the
			// order @0, @1 and so on. For example, system "FK" becomes ("FK", AnsiString, 2),
			// while an absent okresO becomes (DBNull, Int16, 1); present integers are sent as
			// Int16 with size 2. The array follows the placeholders, so nrPrzelewu comes before
			// okresO here although the SELECT lists them the other way.
			DataTable tabela = baza.PolDajDT_DA("select " + "system, okresO, nrPrzelewu, okresOFK, rokFK, miesFK, dowodNr, nrPozycjiKs, nrDekretu, zStrony, nrPozycjiRozr, oper, dataCzas" + " from HBPozycjePrzelewu where System=@0 AND NrPrzelewu=@1 AND OkresO=@2 AND RokFK=@3 AND MiesFK=@4 AND DowodNr=@5 AND NrPozycjiKs=@6 AND NrDekretu=@7 AND ZStrony=@8 AND NrPozycjiRozr=@9", new object[]{system == null ? System.DBNull.Value : (object)system, DbType.AnsiString, system == null ? 1 : system.Length, nrPrzelewu == null ? System.DBNull.Value : (object)nrPrzelewu, DbType.AnsiString, nrPrzelewu == null ? 1 : nrPrzelewu.Length, !okresO.HasValue ? System.DBNull.Value : (object)okresO, DbType.Int16, !okresO.HasValue ? 1 : 2, !rokFK.HasValue ? System.DBNull.Value : (object)rokFK, DbType.Int16, !rokFK.HasValue ? 1 : 2, !miesFK.HasValue ? System.DBNull.Value : (object)miesFK, DbType.Int16, !miesFK.HasValue ? 1 : 2, dowodNr == null ? System.DBNull.Value : (object)dowodNr, DbType.AnsiString, dowodNr == null ? 1 : dowodNr.Length, !nrPozycjiKs.HasValue ? System.DBNull.Value : (object)nrPozycjiKs, DbType.Int16, !nrPozycjiKs.HasValue ? 1 : 2, !nrDekretu.HasValue ? System.DBNull.Value : (object)nrDekretu, DbType.Int16, !nrDekretu.HasValue ? 1 : 2, zStrony == null ? System.DBNull.Value : (object)zStrony, DbType.AnsiString, zStrony == null ? 1 : zStrony.Length, !nrPozycjiRozr.HasValue ? System.DBNull.Value : (object)nrPozycjiRozr, DbType.Int16, !nrPozycjiRozr.HasValue ? 1 : 2});
			HBPozycjePrzelewu ret = null;
			// Only the first matching row is turned into an object; with no match the method
			// returns null.
			if (tabela.Rows.Count > 0)
			{
				ret = DataRow2HBPozycjePrzelewu(tabela.Rows[0]);
			}
			return ret;
		}

		/// <summary>
		/// Sprawdza czy istnieje wiersz tabeli HBPozycjePrzelewu identyfikowany przez wskazany klucz
		/// </summary>
		public static bool CzyIstnieje(string system, int? okresO, string nrPrzelewu, int? rokFK, int? miesFK, string dowodNr, int? nrPozycjiKs, int? nrDekretu, string zStrony, int? nrPozycjiRozr)
		{
			// Uses the same ten-column filter and parameter triples as DajObiekt; the result is
			// true when count(*) is at least one.
			return baza.PolDajInt("select count(*) from HBPozycjePrzelewu where System=@0 AND NrPrzelewu=@1 AND OkresO=@2 AND RokFK=@3 AND MiesFK=@4 AND DowodNr=@5 AND NrPozycjiKs=@6 AND NrDekretu=@7 AND ZStrony=@8 AND NrPozycjiRozr=@9", new object[]{system == null ? System.DBNull.Value : (object)system, DbType.AnsiString, system == null ? 1 : system.Length, nrPrzelewu == null ? System.DBNull.Value : (object)nrPrzelewu, DbType.AnsiString, nrPrzelewu == null ? 1 : nrPrzelewu.Length, !okresO.HasValue ? System.DBNull.Value : (object)okresO, DbType.Int16, !okresO.HasValue ? 1 : 2, !rokFK.HasValue ? System.DBNull.Value : (object)rokFK, DbType.Int16, !rokFK.HasValue ? 1 : 2, !miesFK.HasValue ? System.DBNull.Value : (object)miesFK, DbType.Int16, !miesFK.HasValue ? 1 : 2, dowodNr == null ? System.DBNull.Value : (object)dowodNr, DbType.AnsiString, dowodNr == null ? 1 : dowodNr.Length, !nrPozycjiKs.HasValue ? System.DBNull.Value : (object)nrPozycjiKs, DbType.Int16, !nrPozycjiKs.HasValue ? 1 : 2, !nrDekretu.HasValue ? System.DBNull.Value : (object)nrDekretu, DbType.Int16, !nrDekretu.HasValue ? 1 : 2, zStrony == null ? System.DBNull.Value : (object)zStrony, DbType.AnsiString, zStrony == null ? 1 : zStrony.Length, !nrPozycjiRozr.HasValue ? System.DBNull.Value : (object)nrPozycjiRozr, DbType.Int16, !nrPozycjiRozr.HasValue ? 1 : 2}) > 0;
		}

		/// <summary>
		/// Dopisuje obiekt HBPozycjePrzelewu do bazy danych
		/// </summary>
		public bool Dopisz()
		{
			// Thirteen columns get twelve parameters: Oper is bound to upr.Login as the twelfth
			// triple (@11), and DataCzas is set by the server's GetDate(). The method returns true
			// whenever PolBezW returns without throwing.
			baza.PolBezW("insert into HBPozycjePrzelewu(" + "System, OkresO, NrPrzelewu, OkresOFK, RokFK, MiesFK, DowodNr, NrPozycjiKs, NrDekretu, ZStrony, NrPozycjiRozr, Oper, DataCzas" + ") values (@0, @1, @2, @3, @4, @5, @6, @7, @8, @9, @10, @11, GetDate())", new object[]{system == null ? System.DBNull.Value : (object)system, DbType.AnsiString, system == null ? 1 : system.Length, !okresO.HasValue ? System.DBNull.Value : (object)okresO, DbType.Int16, !okresO.HasValue ? 1 : 2, nrPrzelewu == null ? System.DBNull.Value : (object)nrPrzelewu, DbType.AnsiString, nrPrzelewu == null ? 1 : nrPrzelewu.Length, !okresOFK.HasValue ? System.DBNull.Value : (object)okresOFK, DbType.Int16, !okresOFK.HasValue ? 1 : 2, !rokFK.HasValue ? System.DBNull.Value : (object)rokFK, DbType.Int16, !rokFK.HasValue ? 1 : 2, !miesFK.HasValue ? System.DBNull.Value : (object)miesFK, DbType.Int16, !miesFK.HasValue ? 1 : 2, dowodNr == null ? System.DBNull.Value : (object)dowodNr, DbType.AnsiString, dowodNr == null ? 1 : dowodNr.Length, !nrPozycjiKs.HasValue ? System.DBNull.Value : (object)nrPozycjiKs, DbType.Int16, !nrPozycjiKs.HasValue ? 1 : 2, !nrDekretu.HasValue ? System.DBNull.Value : (object)nrDekretu, DbType.Int16, !nrDekretu.HasValue ? 1 : 2, zStrony == null ? System.DBNull.Value : (object)zStrony, DbType.AnsiString, zStrony == null ? 1 : zStrony.Length, !nrPozycjiRozr.HasValue ? System.DBNull.Value : (object)nrPozycjiRozr, DbType.Int16, !nrPozycjiRozr.HasValue ? 1 : 2, upr.Login, DbType.AnsiString, upr.Login.Length});
			return true;
		}

		/// <summary>
		/// Modyfikuje obiekt HBPozycjePrzelewu w bazie danych
		/// </summary>
		public bool Modyfikuj()
		{
			// The SET part uses @0 to @11, filled from the current fields plus upr.Login, and the
			// WHERE part uses @12 to @21, filled from the same fields again. Because both halves
			// read the same values, the statement matches the row whose key equals the object's
			// current key and rewrites the key columns with identical values. In effect only
			// OkresOFK, Oper and DataCzas change.
			baza.PolBezW("update HBPozycjePrzelewu set " + "System=@0, OkresO=@1, NrPrzelewu=@2, OkresOFK=@3, RokFK=@4, MiesFK=@5, DowodNr=@6, NrPozycjiKs=@7, NrDekretu=@8, ZStrony=@9, NrPozycjiRozr=@10, Oper=@11, DataCzas=GetDate()" + " where System=@12 and NrPrzelewu=@13 and OkresO=@14 and RokFK=@15 and MiesFK=@16 and DowodNr=@17 and NrPozycjiKs=@18 and NrDekretu=@19 and ZStrony=@20 and NrPozycjiRozr=@21", new object[]{system == null ? System.DBNull.Value : (object)system, DbType.AnsiString, system == null ? 1 : system.Length, !okresO.HasValue ? System.DBNull.Value : (object)okresO, DbType.Int16, !okresO.HasValue ? 1 : 2, nrPrzelewu == null ? System.DBNull.Value : (object)nrPrzelewu, DbType.AnsiString, nrPrzelewu == null ? 1 : nrPrzelewu.Length, !okresOFK.HasValue ? System.DBNull.Value : (object)okresOFK, DbType.Int16, !okresOFK.HasValue ? 1 : 2, !rokFK.HasValue ? System.DBNull.Value : (object)rokFK, DbType.Int16, !rokFK.HasValue ? 1 : 2, !miesFK.HasValue ? System.DBNull.Value : (object)miesFK, DbType.Int16, !miesFK.HasValue ? 1 : 2, dowodNr == null ? System.DBNull.Value : (object)dowodNr, DbType.AnsiString, dowodNr == null ? 1 : dowodNr.Length, !nrPozycjiKs.HasValue ? System.DBNull.Value : (object)nrPozycjiKs, DbType.Int16, !nrPozycjiKs.HasValue ? 1 : 2, !nrDekretu.HasValue ? System.DBNull.Value : (object)nrDekretu, DbType.Int16, !nrDekretu.HasValue ? 1 : 2, zStrony == null ? System.DBNull.Value : (object)zStrony, DbType.AnsiString, zStrony == null ? 1 : zStrony.Length, !nrPozycjiRozr.HasValue ? System.DBNull.Value : (object)nrPozycjiRozr, DbType.Int16, !nrPozycjiRozr.HasValue ? 1 : 2, upr.Login, DbType.AnsiString, upr.Login.Length, system == null ? System.DBNull.Value : (object)system, DbType.AnsiString, system == null ? 1 : system.Length, nrPrzelewu == null ? System.DBNull.Value : (object)nrPrzelewu, DbType.AnsiString, nrPrzelewu == null ? 1 : nrPrzelewu.Length, !okresO.HasValue ? System.DBNull.Value : (object)okresO, DbType.Int16, !okresO.HasValue ? 1 : 2, !rokFK.HasValue ? System.DBNull.Value : (object)rokFK, DbType.Int16, !rokFK.HasValue ? 1 : 2, !miesFK.HasValue ? System.DBNull.Value : (object)miesFK, DbType.Int16, !miesFK.HasValue ? 1 : 2, dowodNr == null ? System.DBNull.Value : (object)dowodNr, DbType.AnsiString, dowodNr == null ? 1 : dowodNr.Length, !nrPozycjiKs.HasValue ? System.DBNull.Value : (object)nrPozycjiKs, DbType.Int16, !nrPozycjiKs.HasValue ? 1 : 2, !nrDekretu.HasValue ? System.DBNull.Value : (object)nrDekretu, DbType.Int16, !nrDekretu.HasValue ? 1 : 2, zStrony == null ? System.DBNull.Value : (object)zStrony, DbType.AnsiString, zStrony == null ? 1 : zStrony.Length, !nrPozycjiRozr.HasValue ? System.DBNull.Value : (object)nrPozycjiRozr, DbType.Int16, !nrPozycjiRozr.HasValue ? 1 : 2});
			return true;
		}

		/// <summary>
		/// Usuwa obiekt HBPozycjePrzelewu z bazy danych
		/// </summary>
		public bool Usun()
		{
			baza.OtworzPolaczenie();
			// The result of OtworzTransakcje decides ownership. Only when it is true does this
			// method later commit or roll back and close the connection; when it is false, neither
			// the transaction nor the connection opened here is closed by this method.
			bool czyTrans = baza.OtworzTransakcje();
			// These two assignments only change the in-memory object; the Modyfikuj call below
			// stores upr.Login and the server time itself.
			this.oper = upr.Login;
			this.dataCzas = DateTime.Now;
			try
			{
				// Updates the row first, inside the same transaction, so Oper and DataCzas carry
				// the deleting operator and time just before the row is removed. When this method
				// owns the transaction, both statements commit or roll back together.
				this.Modyfikuj();
				// Deletes by the same ten-column key filter, with the same parameter triples as
				// DajObiekt.
				baza.PolBezW("delete from HBPozycjePrzelewu" + " where System=@0 and NrPrzelewu=@1 and OkresO=@2 and RokFK=@3 and MiesFK=@4 and DowodNr=@5 and NrPozycjiKs=@6 and NrDekretu=@7 and ZStrony=@8 and NrPozycjiRozr=@9 ", new object[]{system == null ? System.DBNull.Value : (object)system, DbType.AnsiString, system == null ? 1 : system.Length, nrPrzelewu == null ? System.DBNull.Value : (object)nrPrzelewu, DbType.AnsiString, nrPrzelewu == null ? 1 : nrPrzelewu.Length, !okresO.HasValue ? System.DBNull.Value : (object)okresO, DbType.Int16, !okresO.HasValue ? 1 : 2, !rokFK.HasValue ? System.DBNull.Value : (object)rokFK, DbType.Int16, !rokFK.HasValue ? 1 : 2, !miesFK.HasValue ? System.DBNull.Value : (object)miesFK, DbType.Int16, !miesFK.HasValue ? 1 : 2, dowodNr == null ? System.DBNull.Value : (object)dowodNr, DbType.AnsiString, dowodNr == null ? 1 : dowodNr.Length, !nrPozycjiKs.HasValue ? System.DBNull.Value : (object)nrPozycjiKs, DbType.Int16, !nrPozycjiKs.HasValue ? 1 : 2, !nrDekretu.HasValue ? System.DBNull.Value : (object)nrDekretu, DbType.Int16, !nrDekretu.HasValue ? 1 : 2, zStrony == null ? System.DBNull.Value : (object)zStrony, DbType.AnsiString, zStrony == null ? 1 : zStrony.Length, !nrPozycjiRozr.HasValue ? System.DBNull.Value : (object)nrPozycjiRozr, DbType.Int16, !nrPozycjiRozr.HasValue ? 1 : 2});
				// The commit and close on success likewise happen only when this call opened the
				// transaction.
				if (czyTrans)
				{
					baza.ZamknijTransakcje(true);
					baza.ZamknijPolaczenie();
				}
			}
			catch (Exception e)
			{
				// Rolls back only a transaction this method opened; the exception is then
				// rethrown, so the caller still sees the failure.
				if (czyTrans)
				{
					baza.ZamknijTransakcje(false);
					baza.ZamknijPolaczenie();
				}
				throw e;
			}
			return true;
		}

		/// <summary>
		/// Tworzy obiekt HBPozycjePrzelewu na podstawie wiersza DataRow
		/// </summary>
		public static HBPozycjePrzelewu DataRow2HBPozycjePrzelewu(DataRow dr)
		{
			// Each column is read in its own try block, so a missing column or an unparsable value
			// leaves only that field null while the rest are still filled. The outer catch returns
			// null for anything thrown outside those blocks.
			try
			{
				HBPozycjePrzelewu ret = new HBPozycjePrzelewu();
				try
				{
					ret.system = dr.IsNull("System") ? null : dr["System"].ToString();
				}
				catch (Exception)
				{
				}
				try
				{
					// Integers go through ToString and int.Parse, so any numeric column type
					// works: a stored smallint 7 becomes "7" and then 7.
					ret.okresO = dr.IsNull("OkresO") ? new int?() : new int?(int.Parse(dr["OkresO"].ToString()));
				}
				catch (Exception)
				{
				}
				try
				{
					ret.nrPrzelewu = dr.IsNull("NrPrzelewu") ? null : dr["NrPrzelewu"].ToString();
				}
				catch (Exception)
				{
				}
				try
				{
					ret.okresOFK = dr.IsNull("OkresOFK") ? new int?() : new int?(int.Parse(dr["OkresOFK"].ToString()));
				}
				catch (Exception)
				{
				}
				try
				{
					ret.rokFK = dr.IsNull("RokFK") ? new int?() : new int?(int.Parse(dr["RokFK"].ToString()));
				}
				catch (Exception)
				{
				}
				try
				{
					ret.miesFK = dr.IsNull("MiesFK") ? new int?() : new int?(int.Parse(dr["MiesFK"].ToString()));
				}
				catch (Exception)
				{
				}
				try
				{
					ret.dowodNr = dr.IsNull("DowodNr") ? null : dr["DowodNr"].ToString();
				}
				catch (Exception)
				{
				}
				try
				{
					ret.nrPozycjiKs = dr.IsNull("NrPozycjiKs") ? new int?() : new int?(int.Parse(dr["NrPozycjiKs"].ToString()));
				}
				catch (Exception)
				{
				}
				try
				{
					ret.nrDekretu = dr.IsNull("NrDekretu") ? new int?() : new int?(int.Parse(dr["NrDekretu"].ToString()));
				}
				catch (Exception)
				{
				}
				try
				{
					ret.zStrony = dr.IsNull("ZStrony") ? null : dr["ZStrony"].ToString();
				}
				catch (Exception)
				{
				}
				try
				{
					ret.nrPozycjiRozr = dr.IsNull("NrPozycjiRozr") ? new int?() : new int?(int.Parse(dr["NrPozycjiRozr"].ToString()));
				}
				catch (Exception)
				{
				}
				try
				{
					ret.oper = dr.IsNull("Oper") ? null : dr["Oper"].ToString();
				}
				catch (Exception)
				{
				}
				try
				{
					// The round trip goes through the default string form, which has no fractional
					// seconds, so a stored 12:00:00.750 comes back as 12:00:00.
					ret.dataCzas = dr.IsNull("DataCzas") ? new DateTime?() : new DateTime?(DateTime.Parse(dr["DataCzas"].ToString()));
				}
				catch (Exception)
				{
				}
				return ret;
			}
			catch (Exception)
			{
				return null;
			}
		}

		/// <summary>
		/// Szuka w tabeli pozycję o kolumnach równych polom obiektu
		/// </summary>
		public static int SzukajPozWDT(HBPozycjePrzelewu x, DataTable dt)
		{
			// A null x never matches, and the method returns -1.
			if (x != null)
			{
				int i;
				// Linear scan comparing the string forms of the ten key columns; the loop stops at
				// the first row where all ten agree. Null fields compare as "", which is also what
				// DBNull.ToString gives, so a null field matches a null cell. For example, okresO
				// 4 matches a cell whose ToString is "4".
				for (i = 0; i < dt.Rows.Count && (dt.Rows[i]["System"].ToString() != (x.system ?? "") || dt.Rows[i]["NrPrzelewu"].ToString() != (x.nrPrzelewu ?? "") || dt.Rows[i]["OkresO"].ToString() != x.okresO.ToString() || dt.Rows[i]["RokFK"].ToString() != x.rokFK.ToString() || dt.Rows[i]["MiesFK"].ToString() != x.miesFK.ToString() || dt.Rows[i]["DowodNr"].ToString() != (x.dowodNr ?? "") || dt.Rows[i]["NrPozycjiKs"].ToString() != x.nrPozycjiKs.ToString() || dt.Rows[i]["NrDekretu"].ToString() != x.nrDekretu.ToString() || dt.Rows[i]["ZStrony"].ToString() != (x.zStrony ?? "") || dt.Rows[i]["NrPozycjiRozr"].ToString() != x.nrPozycjiRozr.ToString()); i++);
				// Returns the row index of the match, or -1 when the scan ran past the last row.
				return (i == dt.Rows.Count) ? -1 : i;
			}
			return -1;
		}

		/// <summary>
		/// Szuka w tabeli pozycji o wartości kolumny "nazwaKolumny" równej "wartKolumny"
		/// </summary>
		public static HBPozycjePrzelewu SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt)
		{
			try
			{
				int i;
				// Stops at the first row whose named column, as a string, equals wartKolumny
				// exactly, using a case-sensitive ordinal comparison; a DBNull cell matches only
				// "".
				for (i = 0; i < dt.Rows.Count && dt.Rows[i][nazwaKolumny].ToString() != wartKolumny; i++);
				if (i == dt.Rows.Count)
				{
					return null;
				}
				return DataRow2HBPozycjePrzelewu(dt.Rows[i]);
			}
			catch (Exception)
			{
				// An unknown column name or a null table throws inside the try and ends up here,
				// so null means both "not found" and "lookup failed".
				return null;
			}
		}

		/// <summary>
		/// Returns null for any key. Together with I_SprawdzPoprawnosc returning false and the two
		/// string members returning "", these interface members give no lookup, validation or
		/// description for this class.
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

		/// <summary>
		/// Returns all rows of one transfer in one system and period; unlike the key-based methods,
		/// okresO and nrPrzelewu are plain ints here.
		/// </summary>
		public static List<HBPozycjePrzelewu> DajPozycjeSystemNrPrzelewu(string system, int okresO, int nrPrzelewu)
		{
			List<HBPozycjePrzelewu> lista = null;
			// nrPrzelewu is sent as text, so 125 becomes ("125", AnsiString, 3). okresO is sent as
			// Int16 with size 2 and has no null case, while a null system still becomes DBNull.
			DataTable tabela = baza.PolDajDT_DA("select " + "system, okresO, nrPrzelewu, okresOFK, rokFK, miesFK, dowodNr, nrPozycjiKs, nrDekretu, zStrony, nrPozycjiRozr, oper, dataCzas" + " from HBPozycjePrzelewu where System=@0 AND NrPrzelewu=@1 AND OkresO=@2 ", new object[]{system == null ? System.DBNull.Value : (object)system, DbType.AnsiString, system == null ? 1 : system.Length, nrPrzelewu.ToString(), DbType.AnsiString, nrPrzelewu.ToString().Length, okresO, DbType.Int16, 2});
			// Each row is converted by passing DataRow2HBPozycjePrzelewu as the converter, and the
			// results are collected into a list.
			lista = Infra.Bazy.Narzedzia.DataTable2Obiekt<HBPozycjePrzelewu>(tabela, DataRow2HBPozycjePrzelewu).ToList();
			return lista;
		}
	}
}
