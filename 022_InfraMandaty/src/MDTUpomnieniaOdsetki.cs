/*
 * Maps rows of the MDTUpomnieniaOdsetki table, keyed by NrDec, NrUpomnienia and NrUpomnieniaKol,
 * to objects of this class and writes them back. All database work goes through the static baza
 * connection, and every write stamps Oper with the static upr.Login, so SetBaza and SetUprawnienia
 * must run before any other member. Reads either fill a named table in a caller's DataSet or turn
 * the first matching DataRow into an object through DataRow2MDTUpomnieniaOdsetki. Both delete
 * paths first update the doomed rows with the current login and server time inside a transaction,
 * then delete them.
 */
using System;
using System.Data;
using Infra.Bazy;
using Infra.Formy;
using Infra.Bezpieczenstwo;
using Infra.Standardy;

namespace Infra.Mandaty
{
[InitUpr]
[InitDb]
	public class MDTUpomnieniaOdsetki : IKlasaDziedzinowa
	{
		/// <summary>
		/// nrDec, nrUpomnienia and nrUpomnieniaKol together form the key used by every WHERE clause
		/// and by the PrimaryKey set on loaded tables.
		/// </summary>
		public string nrDec;
		public string nrUpomnienia;
		public int? nrUpomnieniaKol;
		public decimal? naleznosc;
		public DateTime? terminPlatnosci;
		public char? rodzStawki;
		public decimal? stawka;
		public int? iloscDni;
		public DateTime? dataOd;
		public DateTime? dataDo;
		public decimal? odsetki;
		public string oper;
		public DateTime? dataCzas;

		/// <summary>
		/// Shared by all instances; a static call made before SetBaza assigns it fails with a
		/// NullReferenceException.
		/// </summary>
		private static DostepBd baza;
		/// <summary>
		/// Only Login is read, and only as the value written to Oper by Dopisz, Modyfikuj and both
		/// Usun methods.
		/// </summary>
		private static Uprawnienia upr;

		public static void SetBaza(DostepBd baza1)
		{
			baza = baza1;
		}
		
		public static void SetUprawnienia(Uprawnienia upr1)
		{
			upr = upr1;
		}

		public MDTUpomnieniaOdsetki(string nrDec, string nrUpomnienia, int? nrUpomnieniaKol, decimal? naleznosc, DateTime? terminPlatnosci, char? rodzStawki, decimal? stawka, int? iloscDni, DateTime? dataOd, DateTime? dataDo, decimal? odsetki, string oper, DateTime? dataCzas)
		{
			this.nrDec = nrDec;
			this.nrUpomnienia = nrUpomnienia;
			this.nrUpomnieniaKol = nrUpomnieniaKol;
			this.naleznosc = naleznosc;
			this.terminPlatnosci = terminPlatnosci;
			this.rodzStawki = rodzStawki;
			this.stawka = stawka;
			this.iloscDni = iloscDni;
			this.dataOd = dataOd;
			this.dataDo = dataDo;
			this.odsetki = odsetki;
			this.oper = oper;
			this.dataCzas = dataCzas;
		}

		/// <summary>
		/// Non-null defaults matter: DataRow2MDTUpomnieniaOdsetki starts from this object, so a
		/// column that fails to convert keeps these values (empty string, 0, '\0',
		/// DateTime.MinValue) rather than null.
		/// </summary>
		public MDTUpomnieniaOdsetki()
		{
			nrDec = "";
			nrUpomnienia = "";
			nrUpomnieniaKol = 0;
			naleznosc = 0;
			terminPlatnosci = DateTime.MinValue;
			rodzStawki = '\0';
			stawka = 0;
			iloscDni = 0;
			dataOd = DateTime.MinValue;
			dataDo = DateTime.MinValue;
			odsetki = 0;
			oper = "";
			dataCzas = DateTime.MinValue;
		}

		/// <summary>
		/// Reads the whole table unfiltered into the DataSet table named MDTUpomnieniaOdsetki.
		/// </summary>
		public static DataSet DajWszystko(DataSet ds)
		{
			baza.PolDajDS_DA("select nrDec, nrUpomnienia, nrUpomnieniaKol, naleznosc, terminPlatnosci, rodzStawki, stawka, iloscDni, dataOd, dataDo, odsetki, oper, dataCzas from MDTUpomnieniaOdsetki", "MDTUpomnieniaOdsetki", ds);
			// The three key columns become the table's PrimaryKey, so Rows.Find can locate a
			// record by key.
			ds.Tables["MDTUpomnieniaOdsetki"].PrimaryKey = new DataColumn[] {ds.Tables["MDTUpomnieniaOdsetki"].Columns["NrDec"], ds.Tables["MDTUpomnieniaOdsetki"].Columns["NrUpomnienia"], ds.Tables["MDTUpomnieniaOdsetki"].Columns["NrUpomnieniaKol"]};
			return ds;
		}

		/// <summary>
		/// Each parameter is a triple of value, DbType and size; a null value goes as DBNull with
		/// size 1, strings use their own length and ints sizeof(Int32). Returns null when no row
		/// matches.
		/// </summary>
		public static MDTUpomnieniaOdsetki DajObiekt(string nrDec, string nrUpomnienia, int? nrUpomnieniaKol)
		{
			System.Data.DataTable dt = baza.PolDajDT_DA("select nrDec, nrUpomnienia, nrUpomnieniaKol, naleznosc, terminPlatnosci, rodzStawki, stawka, iloscDni, dataOd, dataDo, odsetki, oper, dataCzas from MDTUpomnieniaOdsetki where NrDec=@0 AND NrUpomnienia=@1 AND NrUpomnieniaKol=@2", (nrDec == null ? (object)DBNull.Value : nrDec), DbType.AnsiString, (nrDec == null ? 1 : nrDec.Length), (nrUpomnienia == null ? (object)DBNull.Value : nrUpomnienia), DbType.AnsiString, (nrUpomnienia == null ? 1 : nrUpomnienia.Length), ((nrUpomnieniaKol == null) ? (object)DBNull.Value : (Int32)nrUpomnieniaKol), DbType.Int32, ((nrUpomnieniaKol == null) ? 1 : sizeof(Int32)));
			MDTUpomnieniaOdsetki x = null;
			if (dt.Rows.Count > 0) x = DataRow2MDTUpomnieniaOdsetki(dt.Rows[0]);
			return x;
		}

		/// <summary>
		/// Same key lookup as DajObiekt, but only counts rows; any count above zero gives true.
		/// </summary>
		public static bool CzyIstnieje(string nrDec, string nrUpomnienia, int? nrUpomnieniaKol)
        {
			int wyn = baza.PolDajInt("select count(*) from MDTUpomnieniaOdsetki where NrDec=@0 AND NrUpomnienia=@1 AND NrUpomnieniaKol=@2", (nrDec == null ? (object)DBNull.Value : nrDec), DbType.AnsiString, (nrDec == null ? 1 : nrDec.Length), (nrUpomnienia == null ? (object)DBNull.Value : nrUpomnienia), DbType.AnsiString, (nrUpomnienia == null ? 1 : nrUpomnienia.Length), ((nrUpomnieniaKol == null) ? (object)DBNull.Value : (Int32)nrUpomnieniaKol), DbType.Int32, ((nrUpomnieniaKol == null) ? 1 : sizeof(Int32)));
			if (wyn > 0) return true;
			return false;
        }

		/// <summary>
		/// The Oper column takes upr.Login and DataCzas takes the server's GetDate(), so the oper
		/// and dataCzas fields of this object are ignored on insert. Returns true whenever PolBezW
		/// returns without throwing.
		/// </summary>
		public bool Dopisz()
		{
			baza.PolBezW("insert into MDTUpomnieniaOdsetki(NrDec, NrUpomnienia, NrUpomnieniaKol, Naleznosc, TerminPlatnosci, RodzStawki, Stawka, IloscDni, DataOd, DataDo, Odsetki, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, @6, @7, @8, @9, @10, @11, GetDate())", (nrDec == null ? (object)DBNull.Value : nrDec), DbType.AnsiString, (nrDec == null ? 1 : nrDec.Length), (nrUpomnienia == null ? (object)DBNull.Value : nrUpomnienia), DbType.AnsiString, (nrUpomnienia == null ? 1 : nrUpomnienia.Length), ((nrUpomnieniaKol == null) ? (object)DBNull.Value : (Int32)nrUpomnieniaKol), DbType.Int32, ((nrUpomnieniaKol == null) ? 1 : sizeof(Int32)), new DecimalParameter((naleznosc == null) ? (object)DBNull.Value : (Decimal)naleznosc, 8, 2), DbType.Decimal, 5, ((terminPlatnosci == null) ? (object)DBNull.Value : (DateTime)terminPlatnosci), DbType.DateTime, ((terminPlatnosci == null) ? 1 : 4), ((rodzStawki == null) ? (object)DBNull.Value : (Char)rodzStawki), DbType.StringFixedLength, ((rodzStawki == null) ? 1 : 1), new DecimalParameter((stawka == null) ? (object)DBNull.Value : (Decimal)stawka, 6, 4), DbType.Decimal, 5, ((iloscDni == null) ? (object)DBNull.Value : (Int32)iloscDni), DbType.Int32, ((iloscDni == null) ? 1 : sizeof(Int32)), ((dataOd == null) ? (object)DBNull.Value : (DateTime)dataOd), DbType.DateTime, ((dataOd == null) ? 1 : 4), ((dataDo == null) ? (object)DBNull.Value : (DateTime)dataDo), DbType.DateTime, ((dataDo == null) ? 1 : 4), new DecimalParameter((odsetki == null) ? (object)DBNull.Value : (Decimal)odsetki, 8, 4), DbType.Decimal, 5, upr.Login, DbType.AnsiString, (upr.Login.Length));
			return true;
		}

		public bool Modyfikuj()
		{
			baza.PolBezW("update MDTUpomnieniaOdsetki set NrDec=@0, NrUpomnienia=@1, NrUpomnieniaKol=@2, Naleznosc=@3, TerminPlatnosci=@4, RodzStawki=@5, Stawka=@6, IloscDni=@7, DataOd=@8, DataDo=@9, Odsetki=@10, Oper=@11, DataCzas=GetDate() where NrDec=@12 and NrUpomnienia=@13 and NrUpomnieniaKol=@14", (nrDec == null ? (object)DBNull.Value : nrDec), DbType.AnsiString, (nrDec == null ? 1 : nrDec.Length), (nrUpomnienia == null ? (object)DBNull.Value : nrUpomnienia), DbType.AnsiString, (nrUpomnienia == null ? 1 : nrUpomnienia.Length), ((nrUpomnieniaKol == null) ? (object)DBNull.Value : (Int32)nrUpomnieniaKol), DbType.Int32, ((nrUpomnieniaKol == null) ? 1 : sizeof(Int32)), new DecimalParameter((naleznosc == null) ? (object)DBNull.Value : (Decimal)naleznosc, 8, 2), DbType.Decimal, 5, ((terminPlatnosci == null) ? (object)DBNull.Value : (DateTime)terminPlatnosci), DbType.DateTime, ((terminPlatnosci == null) ? 1 : 4), ((rodzStawki == null) ? (object)DBNull.Value : (Char)rodzStawki), DbType.StringFixedLength, ((rodzStawki == null) ? 1 : 1), new DecimalParameter((stawka == null) ? (object)DBNull.Value : (Decimal)stawka, 6, 4), DbType.Decimal, 5, ((iloscDni == null) ? (object)DBNull.Value : (Int32)iloscDni), DbType.Int32, ((iloscDni == null) ? 1 : sizeof(Int32)), ((dataOd == null) ? (object)DBNull.Value : (DateTime)dataOd), DbType.DateTime, ((dataOd == null) ? 1 : 4), ((dataDo == null) ? (object)DBNull.Value : (DateTime)dataDo), DbType.DateTime, ((dataDo == null) ? 1 : 4), new DecimalParameter((odsetki == null) ? (object)DBNull.Value : (Decimal)odsetki, 8, 4), DbType.Decimal, 5, upr.Login, DbType.AnsiString, (upr.Login.Length), (nrDec == null ? (object)DBNull.Value : nrDec), DbType.AnsiString, (nrDec == null ? 1 : nrDec.Length), (nrUpomnienia == null ? (object)DBNull.Value : nrUpomnienia), DbType.AnsiString, (nrUpomnienia == null ? 1 : nrUpomnienia.Length), ((nrUpomnieniaKol == null) ? (object)DBNull.Value : (Int32)nrUpomnieniaKol), DbType.Int32, ((nrUpomnieniaKol == null) ? 1 : sizeof(Int32)));
			return true;
		}

		/// <summary>
		/// Deletes this record by key after an audit update, both inside one transaction.
		/// </summary>
		public bool Usun()
		{
			baza.OtworzPolaczenie();
			// tr decides whether this method commits and closes; when it is false, neither the
			// commit nor the close happens here.
			bool tr = baza.OtworzTransakcje();
			// The in-memory fields are refreshed too, although Modyfikuj writes upr.Login and
			// GetDate() to the row regardless of them.
			oper = upr.Login;
			dataCzas = DateTime.Now;
			try
			{
				// Stamps the row with the current login and time just before it is removed, in the
				// same transaction as the delete.
				Modyfikuj();
				baza.PolBezW("delete from MDTUpomnieniaOdsetki where NrDec=@0 and NrUpomnienia=@1 and NrUpomnieniaKol=@2 ", (nrDec == null ? (object)DBNull.Value : nrDec), DbType.AnsiString, (nrDec == null ? 1 : nrDec.Length), (nrUpomnienia == null ? (object)DBNull.Value : nrUpomnienia), DbType.AnsiString, (nrUpomnienia == null ? 1 : nrUpomnienia.Length), ((nrUpomnieniaKol == null) ? (object)DBNull.Value : (Int32)nrUpomnieniaKol), DbType.Int32, ((nrUpomnieniaKol == null) ? 1 : sizeof(Int32)));
				if (tr)
				{
					baza.ZamknijTransakcje(true);
					baza.ZamknijPolaczenie();
				}
			}
			catch (Exception excp)
			{
				// On any failure the transaction is rolled back (when this method opened it) and
				// the exception is rethrown to the caller.
				if (tr)
				{
					baza.ZamknijTransakcje(false);
					baza.ZamknijPolaczenie();
				}
				throw excp;
			}
			return true;
		}

		/// <summary>
		/// Each column is converted through its string form in its own try block, so one bad or
		/// missing column leaves that field at the constructor default and the rest still load. A
		/// database null becomes a C# null.
		/// </summary>
		public static MDTUpomnieniaOdsetki DataRow2MDTUpomnieniaOdsetki(DataRow dr)
		{
			try 
			{
				MDTUpomnieniaOdsetki x = new MDTUpomnieniaOdsetki();
				try { x.nrDec = (dr.IsNull("NrDec")) ? null : dr["NrDec"].ToString(); } catch {}
				try { x.nrUpomnienia = (dr.IsNull("NrUpomnienia")) ? null : dr["NrUpomnienia"].ToString(); } catch {}
				try { x.nrUpomnieniaKol = (dr.IsNull("NrUpomnieniaKol")) ? (System.Nullable<int>) null : Int32.Parse(dr["NrUpomnieniaKol"].ToString()); } catch {}
				try { x.naleznosc = (dr.IsNull("Naleznosc")) ? (System.Nullable<decimal>) null : Decimal.Parse(dr["Naleznosc"].ToString()); } catch {}
				try { x.terminPlatnosci = (dr.IsNull("TerminPlatnosci")) ? (System.Nullable<DateTime>) null : DateTime.Parse(dr["TerminPlatnosci"].ToString()); } catch {}
				// Only the first character is kept: a row from the labelled DajWszystko overload
				// holding "P - Podatkowe" still yields 'P'. An empty string throws on [0], is
				// caught, and leaves '\0'.
				try { x.rodzStawki = (dr.IsNull("RodzStawki")) ? (System.Nullable<char>) null : dr["RodzStawki"].ToString()[0]; } catch {}
				try { x.stawka = (dr.IsNull("Stawka")) ? (System.Nullable<decimal>) null : Decimal.Parse(dr["Stawka"].ToString()); } catch {}
				try { x.iloscDni = (dr.IsNull("IloscDni")) ? (System.Nullable<int>) null : Int32.Parse(dr["IloscDni"].ToString()); } catch {}
				try { x.dataOd = (dr.IsNull("DataOd")) ? (System.Nullable<DateTime>) null : DateTime.Parse(dr["DataOd"].ToString()); } catch {}
				try { x.dataDo = (dr.IsNull("DataDo")) ? (System.Nullable<DateTime>) null : DateTime.Parse(dr["DataDo"].ToString()); } catch {}
				try { x.odsetki = (dr.IsNull("Odsetki")) ? (System.Nullable<decimal>) null : Decimal.Parse(dr["Odsetki"].ToString()); } catch {}
				try { x.oper = (dr.IsNull("Oper")) ? null : dr["Oper"].ToString(); } catch {}
				try { x.dataCzas = (dr.IsNull("DataCzas")) ? (System.Nullable<DateTime>) null : DateTime.Parse(dr["DataCzas"].ToString()); } catch {}
				return x;
			}
			catch
			{
				return null;
			}
		}

		/// <summary>
		/// Linear scan returning the index of the first row whose three key columns match x when
		/// compared as strings, or -1 when x is null or nothing matches. A null nrUpomnieniaKol
		/// gives "" and so matches a DBNull cell, whose ToString is also "".
		/// </summary>
		public static int SzukajPozWDT(MDTUpomnieniaOdsetki x, DataTable dt)
		{
			if (x == null) return -1;
			int i;
			for(i = 0; i < dt.Rows.Count; i++) if ((dt.Rows[i]["NrDec"].ToString() == x.nrDec.ToString()) && (dt.Rows[i]["NrUpomnienia"].ToString() == x.nrUpomnienia.ToString()) && (dt.Rows[i]["NrUpomnieniaKol"].ToString() == x.nrUpomnieniaKol.ToString())) break;
			if (i != dt.Rows.Count) return i;
			return -1;
		}

		/// <summary>
		/// Returns the first row whose named column, as a string, equals wartKolumny, converted to
		/// an object; null when no row matches or when the lookup throws, for example for a column
		/// name the table lacks.
		/// </summary>
		public static MDTUpomnieniaOdsetki SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt)
		{
			try
			{
				int i;
				for(i = 0; i < dt.Rows.Count; i++) if (dt.Rows[i][nazwaKolumny].ToString() == wartKolumny) break;
				if (i == dt.Rows.Count) return null;
				else return DataRow2MDTUpomnieniaOdsetki(dt.Rows[i]);
			}
			catch
			{
				return null;
			}
		}

        public Infra.Standardy.IKlasaDziedzinowa I_PobierzObiekt (string klucz)
        {
            return null;
        }
        public bool I_SprawdzPoprawnosc  (string klucz)
        {
            return false;
        }
		public string I_PobierzOpis (string klucz)
		{
			return "";
		}
		public string I_DajKlucz()
		{
			return "";
		}

		/// <summary>
		/// Loads only the rows of one upomnienie into the caller's DataSet, with rodzStawki
		/// replaced by a display label such as 'U - Ustawowe' and '' for any code not listed. Code
		/// depending on the raw one-letter value must use the unfiltered overload or
		/// DataRow2MDTUpomnieniaOdsetki, which takes the first letter back.
		/// </summary>
		public static DataSet DajWszystko(MDTUpomnienia upom, DataSet ds)
		{
			baza.PolDajDS_DA(@"select nrDec, nrUpomnienia, nrUpomnieniaKol, naleznosc, terminPlatnosci, 
                case(rodzstawki) when 'P' then 'P - Podatkowe' when 'O' then 'O - Obniżone podatkowe' when 'U' then 'U - Ustawowe' when 'M' then 'M - Maksymalne' when 'W' then 'W - Wewnętrzne' when 'H' then 'H - Handlowe' else '' end rodzStawki, stawka, iloscDni, dataOd, dataDo, odsetki, oper, dataCzas from MDTUpomnieniaOdsetki where nrDec=@0 AND nrUpomnienia=@1",
                "MDTUpomnieniaOdsetki", ds, upom.nrDec, DbType.String, upom.nrDec.Length, upom.nrUpomnienia, DbType.String, upom.nrUpomnienia.Length);
			ds.Tables["MDTUpomnieniaOdsetki"].PrimaryKey = new DataColumn[] {ds.Tables["MDTUpomnieniaOdsetki"].Columns["NrDec"], ds.Tables["MDTUpomnieniaOdsetki"].Columns["NrUpomnienia"], ds.Tables["MDTUpomnieniaOdsetki"].Columns["NrUpomnieniaKol"]};
			return ds;
		}

        /// <summary>
        /// Returns the first row of the given upomnienie with Odsetki above zero, or null. There is
        /// no ORDER BY, so when several rows qualify the database picks which comes first.
        /// </summary>
        public static MDTUpomnieniaOdsetki DajObiektOdsetki(string nrDec, string nrUpomnienia)
		{
			System.Data.DataTable dt = baza.PolDajDT_DA("select nrDec, nrUpomnienia, nrUpomnieniaKol, naleznosc, terminPlatnosci, rodzStawki, stawka, iloscDni, dataOd, dataDo, odsetki, oper, dataCzas from MDTUpomnieniaOdsetki where NrDec=@0 AND NrUpomnienia=@1 AND Odsetki>0", (nrDec == null ? (object)DBNull.Value : nrDec), DbType.AnsiString, (nrDec == null ? 1 : nrDec.Length), (nrUpomnienia == null ? (object)DBNull.Value : nrUpomnienia), DbType.AnsiString, (nrUpomnienia == null ? 1 : nrUpomnienia.Length));
			MDTUpomnieniaOdsetki x = null;
			if (dt.Rows.Count > 0) x = DataRow2MDTUpomnieniaOdsetki(dt.Rows[0]);
			return x;

		}

        /// <summary>
        /// Same as DajObiektOdsetki but filters on Naleznosc above zero instead of Odsetki.
        /// </summary>
        public static MDTUpomnieniaOdsetki DajObiektNaleznosc(string nrDec, string nrUpomnienia)
		{
			System.Data.DataTable dt = baza.PolDajDT_DA("select nrDec, nrUpomnienia, nrUpomnieniaKol, naleznosc, terminPlatnosci, rodzStawki, stawka, iloscDni, dataOd, dataDo, odsetki, oper, dataCzas from MDTUpomnieniaOdsetki where NrDec=@0 AND NrUpomnienia=@1 AND Naleznosc>0", (nrDec == null ? (object)DBNull.Value : nrDec), DbType.AnsiString, (nrDec == null ? 1 : nrDec.Length), (nrUpomnienia == null ? (object)DBNull.Value : nrUpomnienia), DbType.AnsiString, (nrUpomnienia == null ? 1 : nrUpomnienia.Length));
			MDTUpomnieniaOdsetki x = null;
			if (dt.Rows.Count > 0) x = DataRow2MDTUpomnieniaOdsetki(dt.Rows[0]);
			return x;

		}

		/// <summary>
		/// True when the given upomnienie has at least one row here, matching on nrDec and
		/// nrUpomnienia only.
		/// </summary>
		public static bool CzySa(MDTUpomnienia upom)
        {
			int wyn = baza.PolDajInt("select count(*) from MDTUpomnieniaOdsetki where nrDec=@0 AND nrUpomnienia=@1", upom.nrDec, DbType.String, upom.nrDec.Length, upom.nrUpomnienia, DbType.String, upom.nrUpomnienia.Length);
			if (wyn > 0) return true;
			return false;
        }

		/// <summary>
		/// Removes every row of one upomnienie, whatever its NrUpomnieniaKol, with the same
		/// transaction handling as the instance Usun.
		/// </summary>
		public static bool Usun(MDTUpomnienia upom)
		{
			baza.OtworzPolaczenie();
			bool tr = baza.OtworzTransakcje();
			
			try
			{
				// All matching rows get the current login and server time before the delete in the
				// next statement, so the audit update and the removal commit or roll back
				// together.
				baza.PolBezW("update MDTUpomnieniaOdsetki set Oper=@0, DataCzas=GetDate() where NrDec=@1 and NrUpomnienia=@2" , upr.Login, DbType.String, upr.Login.Length, (upom.nrDec == null ? (object)DBNull.Value : upom.nrDec), DbType.AnsiString, (upom.nrDec == null ? 1 : upom.nrDec.Length), (upom.nrUpomnienia == null ? (object)DBNull.Value : upom.nrUpomnienia), DbType.String, (upom.nrUpomnienia == null ? 1 : upom.nrUpomnienia.Length));
				baza.PolBezW("delete from MDTUpomnieniaOdsetki where NrDec=@0 and NrUpomnienia=@1", (upom.nrDec == null ? (object)DBNull.Value : upom.nrDec), DbType.AnsiString, (upom.nrDec == null ? 1 : upom.nrDec.Length), (upom.nrUpomnienia == null ? (object)DBNull.Value : upom.nrUpomnienia), DbType.AnsiString, (upom.nrUpomnienia == null ? 1 : upom.nrUpomnienia.Length));
				if (tr)
				{
					baza.ZamknijTransakcje(true);
					baza.ZamknijPolaczenie();
				}
			}
			catch (Exception excp)
			{
				// Rolls back only when this method opened the transaction, then rethrows.
				if (tr)
				{
					baza.ZamknijTransakcje(false);
					baza.ZamknijPolaczenie();
				}
				throw excp;
			}
			return true;
		}

	}
}
