/*
 * Maps rows of the KPWyplatyWykazDokumentow table to objects of this class and back. Static
 * methods read through a shared DostepBd set by SetBaza. DajWszystko fills a DataSet, DajObiekt
 * and CzyIstnieje look up one row by its nine key fields, and DataRow2KPWyplatyWykazDokumentow
 * turns a DataRow into an object. Instance methods Dopisz, Modyfikuj and Usun write the object's
 * fields back, stamping Oper with the login from the Uprawnienia set by SetUprawnienia and
 * DataCzas with the server's GetDate(). SzukajPozWDT and SzukajPozWDTPoKolumnie search a DataTable
 * that is already loaded, without touching the database.
 */
using System;
using System.Linq;
using System.Data;
using Infra.Bazy;
using Infra.Standardy;
using Infra.Narzedzia;
using Infra.Bezpieczenstwo;

namespace Infra.KP.Dziedzinowa
{
	[Infra.Formy.InitDb()]
	[Infra.Formy.InitUpr()]
	public class KPWyplatyWykazDokumentow : IKlasaDziedzinowa
	{
		/// <summary>
		/// The first nine fields, okresO through kodSkladnika, form the key that every lookup,
		/// update, delete and in-memory search matches on; the remaining ten are ordinary data
		/// columns.
		/// </summary>
		public int? okresO;
		public char? rejestrLP;
		public int? rokObrach;
		public int? mcObrach;
		public int? nrListy;
		public string komorka;
		public string symbDokPlac;
		public string nrDokumentu;
		public string kodSkladnika;
		public int? rokNal;
		public int? mcNal;
		public int? kwartalNal;
		public bool? blokada;
		public string operBlokuje;
		public DateTime? dataBlokuje;
		public bool? akceptacja;
		public string operAkceptuje;
		public string oper;
		public DateTime? dataCzas;

		/// <summary>
		/// Shared by every instance and static method, and assigned only in SetBaza. Until SetBaza
		/// has run it is null, so any query method called before then throws a
		/// NullReferenceException.
		/// </summary>
		static DostepBd baza;
		/// <summary>
		/// Only its Login is read, by Dopisz and Modyfikuj and therefore also by Usun, so
		/// SetUprawnienia must run before any of them.
		/// </summary>
		static Uprawnienia upr;

		public static void SetBaza(DostepBd baza1)
		{
			baza = baza1;
		}

		public static void SetUprawnienia(Uprawnienia upr1)
		{
			upr = upr1;
		}

		/// <summary>
		/// Copies all nineteen values as given. Oper and dataCzas are kept on the object, but
		/// Dopisz and Modyfikuj do not send them; they bind upr.Login and GetDate() instead.
		/// </summary>
		public KPWyplatyWykazDokumentow(int? okresO,char? rejestrLP,int? rokObrach,int? mcObrach,int? nrListy,string komorka,string symbDokPlac,string nrDokumentu,string kodSkladnika,int? rokNal,int? mcNal,int? kwartalNal,bool? blokada,string operBlokuje,DateTime? dataBlokuje,bool? akceptacja,string operAkceptuje,string oper,DateTime? dataCzas)
		{
			this.okresO = okresO;
			this.rejestrLP = rejestrLP;
			this.rokObrach = rokObrach;
			this.mcObrach = mcObrach;
			this.nrListy = nrListy;
			this.komorka = komorka;
			this.symbDokPlac = symbDokPlac;
			this.nrDokumentu = nrDokumentu;
			this.kodSkladnika = kodSkladnika;
			this.rokNal = rokNal;
			this.mcNal = mcNal;
			this.kwartalNal = kwartalNal;
			this.blokada = blokada;
			this.operBlokuje = operBlokuje;
			this.dataBlokuje = dataBlokuje;
			this.akceptacja = akceptacja;
			this.operAkceptuje = operAkceptuje;
			this.oper = oper;
			this.dataCzas = dataCzas;
		}

		/// <summary>
		/// DataRow2KPWyplatyWykazDokumentow uses this constructor, starting with every field null
		/// and filling the fields one by one.
		/// </summary>
		public KPWyplatyWykazDokumentow()
		{
		}

		/// <summary>
		/// Fills ds under the table name KPWyplatyWykazDokumentow and returns the same ds that was
		/// passed in, so the caller must supply a non-null DataSet.
		/// </summary>
		public static DataSet DajWszystko(DataSet ds)
		{
			baza.PolDajDS_DA("select okresO, rejestrLP, rokObrach, mcObrach, nrListy, komorka, symbDokPlac, nrDokumentu, kodSkladnika, rokNal, mcNal, kwartalNal, blokada, operBlokuje, dataBlokuje, akceptacja, operAkceptuje, oper, dataCzas from KPWyplatyWykazDokumentow"
			, "KPWyplatyWykazDokumentow", ds);
			// The nine key columns become the DataTable primary key, which makes Rows.Find usable
			// and rejects two rows with the same key in memory. The select lists names such as
			// okresO while this line asks for OkresO; DataColumnCollection falls back to a
			// case-insensitive match, so the column is still found.
			ds.Tables["KPWyplatyWykazDokumentow"].PrimaryKey = new DataColumn[] { ds.Tables["KPWyplatyWykazDokumentow"].Columns["OkresO"], ds.Tables["KPWyplatyWykazDokumentow"].Columns["RejestrLP"], ds.Tables["KPWyplatyWykazDokumentow"].Columns["RokObrach"], ds.Tables["KPWyplatyWykazDokumentow"].Columns["McObrach"], ds.Tables["KPWyplatyWykazDokumentow"].Columns["NrListy"], ds.Tables["KPWyplatyWykazDokumentow"].Columns["Komorka"], ds.Tables["KPWyplatyWykazDokumentow"].Columns["SymbDokPlac"], ds.Tables["KPWyplatyWykazDokumentow"].Columns["NrDokumentu"], ds.Tables["KPWyplatyWykazDokumentow"].Columns["KodSkladnika"]};

			return ds;
		}

		public static KPWyplatyWykazDokumentow DajObiekt(int? okresO,char? rejestrLP,int? rokObrach,int? mcObrach,int? nrListy,string komorka,string symbDokPlac,string nrDokumentu,string kodSkladnika)
		{
			// Arguments come in groups of three, one group for each of @0..@8: the value or
			// DBNull.Value when it is null, its DbType, and a size. The size is 2 for Int16, 1 for
			// the char and for any null, and the string length for AnsiString. For example,
			// komorka "AB" is passed as "AB", AnsiString, 2.
			DataTable dt= baza.PolDajDT_DA("select okresO, rejestrLP, rokObrach, mcObrach, nrListy, komorka, symbDokPlac, nrDokumentu, kodSkladnika, rokNal, mcNal, kwartalNal, blokada, operBlokuje, dataBlokuje, akceptacja, operAkceptuje, oper, dataCzas from KPWyplatyWykazDokumentow where OkresO=@0 AND RejestrLP=@1 AND RokObrach=@2 AND McObrach=@3 AND NrListy=@4 AND Komorka=@5 AND SymbDokPlac=@6 AND NrDokumentu=@7 AND KodSkladnika=@8"
			, okresO == null ? System.DBNull.Value : (object)okresO, System.Data.DbType.Int16, okresO == null ? 1 : 2, rejestrLP == null ? System.DBNull.Value : (object)rejestrLP, System.Data.DbType.StringFixedLength, rejestrLP == null ? 1 : 1, rokObrach == null ? System.DBNull.Value : (object)rokObrach, System.Data.DbType.Int16, rokObrach == null ? 1 : 2, mcObrach == null ? System.DBNull.Value : (object)mcObrach, System.Data.DbType.Int16, mcObrach == null ? 1 : 2, nrListy == null ? System.DBNull.Value : (object)nrListy, System.Data.DbType.Int16, nrListy == null ? 1 : 2, (komorka != null) ? komorka : (object)System.DBNull.Value, System.Data.DbType.AnsiString, (komorka == null) ? 1 : komorka.Length, (symbDokPlac != null) ? symbDokPlac : (object)System.DBNull.Value, System.Data.DbType.AnsiString, (symbDokPlac == null) ? 1 : symbDokPlac.Length, (nrDokumentu != null) ? nrDokumentu : (object)System.DBNull.Value, System.Data.DbType.AnsiString, (nrDokumentu == null) ? 1 : nrDokumentu.Length, (kodSkladnika != null) ? kodSkladnika : (object)System.DBNull.Value, System.Data.DbType.AnsiString, (kodSkladnika == null) ? 1 : kodSkladnika.Length);
			KPWyplatyWykazDokumentow x = null;
			// Only the first row is used. With no match the method returns null rather than
			// throwing.
			if (dt.Rows.Count > 0)
			{
				x = DataRow2KPWyplatyWykazDokumentow(dt.Rows[0]);
			}
			return x;
		}

		public static bool CzyIstnieje(int? okresO,char? rejestrLP,int? rokObrach,int? mcObrach,int? nrListy,string komorka,string symbDokPlac,string nrDokumentu,string kodSkladnika)
		{
			// Counts matching rows using the same nine-key parameter layout as DajObiekt, and
			// returns true for a count of one or more.
			return baza.PolDajInt ("select count(*) from KPWyplatyWykazDokumentow where OkresO=@0 AND RejestrLP=@1 AND RokObrach=@2 AND McObrach=@3 AND NrListy=@4 AND Komorka=@5 AND SymbDokPlac=@6 AND NrDokumentu=@7 AND KodSkladnika=@8"
			, okresO == null ? System.DBNull.Value : (object)okresO, System.Data.DbType.Int16, okresO == null ? 1 : 2, rejestrLP == null ? System.DBNull.Value : (object)rejestrLP, System.Data.DbType.StringFixedLength, rejestrLP == null ? 1 : 1, rokObrach == null ? System.DBNull.Value : (object)rokObrach, System.Data.DbType.Int16, rokObrach == null ? 1 : 2, mcObrach == null ? System.DBNull.Value : (object)mcObrach, System.Data.DbType.Int16, mcObrach == null ? 1 : 2, nrListy == null ? System.DBNull.Value : (object)nrListy, System.Data.DbType.Int16, nrListy == null ? 1 : 2, (komorka != null) ? komorka : (object)System.DBNull.Value, System.Data.DbType.AnsiString, (komorka == null) ? 1 : komorka.Length, (symbDokPlac != null) ? symbDokPlac : (object)System.DBNull.Value, System.Data.DbType.AnsiString, (symbDokPlac == null) ? 1 : symbDokPlac.Length, (nrDokumentu != null) ? nrDokumentu : (object)System.DBNull.Value, System.Data.DbType.AnsiString, (nrDokumentu == null) ? 1 : nrDokumentu.Length, (kodSkladnika != null) ? kodSkladnika : (object)System.DBNull.Value, System.Data.DbType.AnsiString, (kodSkladnika == null) ? 1 : kodSkladnika.Length
) > 0;
		}

		public bool Dopisz()
		{
			baza.PolBezW("insert into KPWyplatyWykazDokumentow(OkresO, RejestrLP, RokObrach, McObrach, NrListy, Komorka, SymbDokPlac, NrDokumentu, KodSkladnika, RokNal, McNal, KwartalNal, Blokada, OperBlokuje, DataBlokuje, Akceptacja, OperAkceptuje, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, @6, @7, @8, @9, @10, @11, @12, @13, @14, @15, @16, @17, GetDate())"
			, okresO == null ? System.DBNull.Value : (object)okresO, System.Data.DbType.Int16, okresO == null ? 1 : 2, rejestrLP == null ? System.DBNull.Value : (object)rejestrLP, System.Data.DbType.StringFixedLength, rejestrLP == null ? 1 : 1, rokObrach == null ? System.DBNull.Value : (object)rokObrach, System.Data.DbType.Int16, rokObrach == null ? 1 : 2, mcObrach == null ? System.DBNull.Value : (object)mcObrach, System.Data.DbType.Int16, mcObrach == null ? 1 : 2, nrListy == null ? System.DBNull.Value : (object)nrListy, System.Data.DbType.Int16, nrListy == null ? 1 : 2, (komorka != null) ? komorka : (object)System.DBNull.Value, System.Data.DbType.AnsiString, (komorka == null) ? 1 : komorka.Length, (symbDokPlac != null) ? symbDokPlac : (object)System.DBNull.Value, System.Data.DbType.AnsiString, (symbDokPlac == null) ? 1 : symbDokPlac.Length, (nrDokumentu != null) ? nrDokumentu : (object)System.DBNull.Value, System.Data.DbType.AnsiString, (nrDokumentu == null) ? 1 : nrDokumentu.Length, (kodSkladnika != null) ? kodSkladnika : (object)System.DBNull.Value, System.Data.DbType.AnsiString, (kodSkladnika == null) ? 1 : kodSkladnika.Length, rokNal == null ? System.DBNull.Value : (object)rokNal, System.Data.DbType.Int16, rokNal == null ? 1 : 2, mcNal == null ? System.DBNull.Value : (object)mcNal, System.Data.DbType.Int16, mcNal == null ? 1 : 2, kwartalNal == null ? System.DBNull.Value : (object)kwartalNal, System.Data.DbType.Int16, kwartalNal == null ? 1 : 2, blokada == null ? System.DBNull.Value : (object)blokada, System.Data.DbType.Boolean, blokada == null ? 1 : 1, (operBlokuje != null) ? operBlokuje : (object)System.DBNull.Value, System.Data.DbType.AnsiString, (operBlokuje == null) ? 1 : operBlokuje.Length, dataBlokuje == null ? System.DBNull.Value : (object)dataBlokuje, System.Data.DbType.DateTime, dataBlokuje == null ? 1 : 4, akceptacja == null ? System.DBNull.Value : (object)akceptacja, System.Data.DbType.Boolean, akceptacja == null ? 1 : 1, (operAkceptuje != null) ? operAkceptuje : (object)System.DBNull.Value, System.Data.DbType.AnsiString, (operAkceptuje == null) ? 1 : operAkceptuje.Length, upr.Login, System.Data.DbType.AnsiString, upr.Login.Length
);
			// Returns true whenever PolBezW comes back without throwing, so a failed insert can
			// only show up as an exception.
			return true;
		}

		public bool Modyfikuj()
		{
			baza.PolBezW("update KPWyplatyWykazDokumentow set OkresO=@0, RejestrLP=@1, RokObrach=@2, McObrach=@3, NrListy=@4, Komorka=@5, SymbDokPlac=@6, NrDokumentu=@7, KodSkladnika=@8, RokNal=@9, McNal=@10, KwartalNal=@11, Blokada=@12, OperBlokuje=@13, DataBlokuje=@14, Akceptacja=@15, OperAkceptuje=@16, Oper=@17, DataCzas=GetDate() where OkresO=@18 and RejestrLP=@19 and RokObrach=@20 and McObrach=@21 and NrListy=@22 and Komorka=@23 and SymbDokPlac=@24 and NrDokumentu=@25 and KodSkladnika=@26"
			, okresO == null ? System.DBNull.Value : (object)okresO, System.Data.DbType.Int16, okresO == null ? 1 : 2, rejestrLP == null ? System.DBNull.Value : (object)rejestrLP, System.Data.DbType.StringFixedLength, rejestrLP == null ? 1 : 1, rokObrach == null ? System.DBNull.Value : (object)rokObrach, System.Data.DbType.Int16, rokObrach == null ? 1 : 2, mcObrach == null ? System.DBNull.Value : (object)mcObrach, System.Data.DbType.Int16, mcObrach == null ? 1 : 2, nrListy == null ? System.DBNull.Value : (object)nrListy, System.Data.DbType.Int16, nrListy == null ? 1 : 2, (komorka != null) ? komorka : (object)System.DBNull.Value, System.Data.DbType.AnsiString, (komorka == null) ? 1 : komorka.Length, (symbDokPlac != null) ? symbDokPlac : (object)System.DBNull.Value, System.Data.DbType.AnsiString, (symbDokPlac == null) ? 1 : symbDokPlac.Length, (nrDokumentu != null) ? nrDokumentu : (object)System.DBNull.Value, System.Data.DbType.AnsiString, (nrDokumentu == null) ? 1 : nrDokumentu.Length, (kodSkladnika != null) ? kodSkladnika : (object)System.DBNull.Value, System.Data.DbType.AnsiString, (kodSkladnika == null) ? 1 : kodSkladnika.Length, rokNal == null ? System.DBNull.Value : (object)rokNal, System.Data.DbType.Int16, rokNal == null ? 1 : 2, mcNal == null ? System.DBNull.Value : (object)mcNal, System.Data.DbType.Int16, mcNal == null ? 1 : 2, kwartalNal == null ? System.DBNull.Value : (object)kwartalNal, System.Data.DbType.Int16, kwartalNal == null ? 1 : 2, blokada == null ? System.DBNull.Value : (object)blokada, System.Data.DbType.Boolean, blokada == null ? 1 : 1, (operBlokuje != null) ? operBlokuje : (object)System.DBNull.Value, System.Data.DbType.AnsiString, (operBlokuje == null) ? 1 : operBlokuje.Length, dataBlokuje == null ? System.DBNull.Value : (object)dataBlokuje, System.Data.DbType.DateTime, dataBlokuje == null ? 1 : 4, akceptacja == null ? System.DBNull.Value : (object)akceptacja, System.Data.DbType.Boolean, akceptacja == null ? 1 : 1, (operAkceptuje != null) ? operAkceptuje : (object)System.DBNull.Value, System.Data.DbType.AnsiString, (operAkceptuje == null) ? 1 : operAkceptuje.Length, upr.Login, System.Data.DbType.AnsiString, upr.Login.Length, okresO == null ? System.DBNull.Value : (object)okresO, System.Data.DbType.Int16, okresO == null ? 1 : 2, rejestrLP == null ? System.DBNull.Value : (object)rejestrLP, System.Data.DbType.StringFixedLength, rejestrLP == null ? 1 : 1, rokObrach == null ? System.DBNull.Value : (object)rokObrach, System.Data.DbType.Int16, rokObrach == null ? 1 : 2, mcObrach == null ? System.DBNull.Value : (object)mcObrach, System.Data.DbType.Int16, mcObrach == null ? 1 : 2, nrListy == null ? System.DBNull.Value : (object)nrListy, System.Data.DbType.Int16, nrListy == null ? 1 : 2, (komorka != null) ? komorka : (object)System.DBNull.Value, System.Data.DbType.AnsiString, (komorka == null) ? 1 : komorka.Length, (symbDokPlac != null) ? symbDokPlac : (object)System.DBNull.Value, System.Data.DbType.AnsiString, (symbDokPlac == null) ? 1 : symbDokPlac.Length, (nrDokumentu != null) ? nrDokumentu : (object)System.DBNull.Value, System.Data.DbType.AnsiString, (nrDokumentu == null) ? 1 : nrDokumentu.Length, (kodSkladnika != null) ? kodSkladnika : (object)System.DBNull.Value, System.Data.DbType.AnsiString, (kodSkladnika == null) ? 1 : kodSkladnika.Length
);
			return true;
		}

		/// <summary>
		/// Updates the row and then deletes it, inside a transaction when OtworzTransakcje reports
		/// that this call opened one.
		/// </summary>
		public bool Usun()
		{
			baza.OtworzPolaczenie();
			// When this flag is true, this method commits or rolls back and closes the connection
			// itself. When it is false, neither ZamknijTransakcje nor ZamknijPolaczenie is called
			// here.
			bool czyOTwozonaTransakcja = baza.OtworzTransakcje();

			// These assignments change only the object. Modyfikuj binds upr.Login and GetDate()
			// itself, so the stored Oper and DataCzas come from those.
			oper = upr.Login;
			dataCzas = DateTime.Now;

			try
			{
				// Runs before the delete, so the row is first stamped with the current login and
				// server time. The update and the delete share the transaction when one is open.
				Modyfikuj();

				baza.PolBezW("delete from KPWyplatyWykazDokumentow where OkresO=@0 and RejestrLP=@1 and RokObrach=@2 and McObrach=@3 and NrListy=@4 and Komorka=@5 and SymbDokPlac=@6 and NrDokumentu=@7 and KodSkladnika=@8 "
				, okresO == null ? System.DBNull.Value : (object)okresO, System.Data.DbType.Int16, okresO == null ? 1 : 2, rejestrLP == null ? System.DBNull.Value : (object)rejestrLP, System.Data.DbType.StringFixedLength, rejestrLP == null ? 1 : 1, rokObrach == null ? System.DBNull.Value : (object)rokObrach, System.Data.DbType.Int16, rokObrach == null ? 1 : 2, mcObrach == null ? System.DBNull.Value : (object)mcObrach, System.Data.DbType.Int16, mcObrach == null ? 1 : 2, nrListy == null ? System.DBNull.Value : (object)nrListy, System.Data.DbType.Int16, nrListy == null ? 1 : 2, (komorka != null) ? komorka : (object)System.DBNull.Value, System.Data.DbType.AnsiString, (komorka == null) ? 1 : komorka.Length, (symbDokPlac != null) ? symbDokPlac : (object)System.DBNull.Value, System.Data.DbType.AnsiString, (symbDokPlac == null) ? 1 : symbDokPlac.Length, (nrDokumentu != null) ? nrDokumentu : (object)System.DBNull.Value, System.Data.DbType.AnsiString, (nrDokumentu == null) ? 1 : nrDokumentu.Length, (kodSkladnika != null) ? kodSkladnika : (object)System.DBNull.Value, System.Data.DbType.AnsiString, (kodSkladnika == null) ? 1 : kodSkladnika.Length
);
				if (czyOTwozonaTransakcja)
				{
					// The commit (true) and the connection close happen only on the success path,
					// and only when this call opened the transaction.
					baza.ZamknijTransakcje (true);
					baza.ZamknijPolaczenie();
				}
			}
			catch (Exception e)
			{
				if(czyOTwozonaTransakcja)
				{
					// Rolls back both the update and the delete when either one throws, then
					// rethrows the same exception object to the caller.
					baza.ZamknijTransakcje(false);
					baza.ZamknijPolaczenie();
				}
				throw e;
			}
			
			return true;
		}

		/// <summary>
		/// Builds an object field by field, with each conversion in its own try, so a bad or
		/// missing column leaves just that field null while the others are still filled. Values go
		/// through ToString and are parsed back: a RokObrach of 2 becomes "2" and then the int 2,
		/// and a bit column gives "True" for bool.Parse. A null dr makes every conversion fail,
		/// which yields an object with all fields null.
		/// </summary>
		public static KPWyplatyWykazDokumentow DataRow2KPWyplatyWykazDokumentow(DataRow dr)
		{
			try
			{
				KPWyplatyWykazDokumentow x=new KPWyplatyWykazDokumentow();

				try
				{
					x.okresO = dr.IsNull("OkresO") ? null : (int?) int.Parse(dr["OkresO"].ToString());
				}
				catch
				{
				}
				try
				{
					// Takes the first character of the text. An empty string throws
					// IndexOutOfRangeException, which is swallowed and leaves rejestrLP null.
					x.rejestrLP = dr.IsNull("RejestrLP") ? null : (char?) dr["RejestrLP"].ToString()[0];
				}
				catch
				{
				}
				try
				{
					x.rokObrach = dr.IsNull("RokObrach") ? null : (int?) int.Parse(dr["RokObrach"].ToString());
				}
				catch
				{
				}
				try
				{
					x.mcObrach = dr.IsNull("McObrach") ? null : (int?) int.Parse(dr["McObrach"].ToString());
				}
				catch
				{
				}
				try
				{
					x.nrListy = dr.IsNull("NrListy") ? null : (int?) int.Parse(dr["NrListy"].ToString());
				}
				catch
				{
				}
				try
				{
					x.komorka = dr.IsNull("Komorka") ? null : (string)dr["Komorka"].ToString();
				}
				catch
				{
				}
				try
				{
					x.symbDokPlac = dr.IsNull("SymbDokPlac") ? null : (string)dr["SymbDokPlac"].ToString();
				}
				catch
				{
				}
				try
				{
					x.nrDokumentu = dr.IsNull("NrDokumentu") ? null : (string)dr["NrDokumentu"].ToString();
				}
				catch
				{
				}
				try
				{
					x.kodSkladnika = dr.IsNull("KodSkladnika") ? null : (string)dr["KodSkladnika"].ToString();
				}
				catch
				{
				}
				try
				{
					x.rokNal = dr.IsNull("RokNal") ? null : (int?) int.Parse(dr["RokNal"].ToString());
				}
				catch
				{
				}
				try
				{
					x.mcNal = dr.IsNull("McNal") ? null : (int?) int.Parse(dr["McNal"].ToString());
				}
				catch
				{
				}
				try
				{
					x.kwartalNal = dr.IsNull("KwartalNal") ? null : (int?) int.Parse(dr["KwartalNal"].ToString());
				}
				catch
				{
				}
				try
				{
					x.blokada = dr.IsNull("Blokada") ? null : (bool?) bool.Parse(dr["Blokada"].ToString());
				}
				catch
				{
				}
				try
				{
					x.operBlokuje = dr.IsNull("OperBlokuje") ? null : (string)dr["OperBlokuje"].ToString();
				}
				catch
				{
				}
				try
				{
					// The default DateTime string in the current culture has no fractional
					// seconds, so the parsed value is cut down to whole seconds; the same holds
					// for dataCzas below.
					x.dataBlokuje = dr.IsNull("DataBlokuje") ? null : (DateTime?) DateTime.Parse(dr["DataBlokuje"].ToString());
				}
				catch
				{
				}
				try
				{
					x.akceptacja = dr.IsNull("Akceptacja") ? null : (bool?) bool.Parse(dr["Akceptacja"].ToString());
				}
				catch
				{
				}
				try
				{
					x.operAkceptuje = dr.IsNull("OperAkceptuje") ? null : (string)dr["OperAkceptuje"].ToString();
				}
				catch
				{
				}
				try
				{
					x.oper = dr.IsNull("Oper") ? null : (string)dr["Oper"].ToString();
				}
				catch
				{
				}
				try
				{
					x.dataCzas = dr.IsNull("DataCzas") ? null : (DateTime?) DateTime.Parse(dr["DataCzas"].ToString());
				}
				catch
				{
				}

				return x;
			}
			catch
			{ 
				// Reached only by an exception thrown outside the inner try blocks; the caller
				// then gets null instead of an exception.
				return null;
			}
		}

		/// <summary>
		/// Scans the rows in order for one whose nine key columns match x by string comparison, and
		/// returns its index, or -1 when x is null or no row matches. A null nullable field prints
		/// as "", the same as DBNull, so an x.okresO of null matches a row whose OkresO is DBNull.
		/// </summary>
		public static int SzukajPozWDT(KPWyplatyWykazDokumentow x, DataTable dt)
		{
			int i;
			if(x!=null) 
			{
				for (i = 0; i < dt.Rows.Count; i++)
				{
					if (dt.Rows[i]["OkresO"].ToString() == x.okresO.ToString() && dt.Rows[i]["RejestrLP"].ToString() == x.rejestrLP.ToString() && dt.Rows[i]["RokObrach"].ToString() == x.rokObrach.ToString() && dt.Rows[i]["McObrach"].ToString() == x.mcObrach.ToString() && dt.Rows[i]["NrListy"].ToString() == x.nrListy.ToString() && dt.Rows[i]["Komorka"].ToString() == x.komorka.ToString() && dt.Rows[i]["SymbDokPlac"].ToString() == x.symbDokPlac.ToString() && dt.Rows[i]["NrDokumentu"].ToString() == x.nrDokumentu.ToString() && dt.Rows[i]["KodSkladnika"].ToString() == x.kodSkladnika.ToString())
						break;
				}
				// The loop breaks at the first match, so i equals Rows.Count only when every row
				// failed. For example, with three rows and a match at the second, i is 1 and 1 is
				// returned.
				if (i != dt.Rows.Count)
					return i;
				else
					return -1;
			}
			else
				return -1;
		}

		/// <summary>
		/// Returns the first row whose named column prints exactly as wartKolumny, converted by
		/// DataRow2KPWyplatyWykazDokumentow, or null when no row matches. An unknown column name
		/// throws inside the loop and also ends in null, so a misspelled column and a miss look the
		/// same to the caller.
		/// </summary>
		public static KPWyplatyWykazDokumentow SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt)
		{
			try
			{
				int i;
				for (i = 0; i < dt.Rows.Count; i++)
					if (dt.Rows[i][nazwaKolumny].ToString() == wartKolumny)
						break;
				if (i == dt.Rows.Count)
					return null;
				else
					return KPWyplatyWykazDokumentow.DataRow2KPWyplatyWykazDokumentow(dt.Rows[i]);
			}
			catch
			{
				return null;
			}
		}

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
	}
}
