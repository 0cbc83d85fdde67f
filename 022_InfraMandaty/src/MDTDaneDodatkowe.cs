/*
 * Maps rows of the MDTDaneDodatkowe table, keyed by a debtor number plus a sequence number, to and
 * from an object with one public field per column. The static database handle and permissions
 * object are shared by every instance and must be set through the two setters before any query or
 * write. Static methods read the whole table, one row or a count. Instance methods insert, update
 * or delete the row matching the object's current key, taking the operator from the login and the
 * time from the server. Helpers turn DataRows into objects and search DataTables.
 */
using System;
using System.Data;
using Infra.Standardy;
using Infra.Bazy;
using Infra.Bezpieczenstwo;
namespace Infra.Mandaty
{
	[Infra.Formy.InitDb(), Infra.Formy.InitUpr()]
	public class MDTDaneDodatkowe : Infra.Standardy.IKlasaDziedzinowa
	{
		#region Parametry statyczne
		#region Statyczna referencja do BD
		static Infra.Bazy.DostepBd baza;
		public static void SetBaza(Infra.Bazy.DostepBd baza1)
		{
			baza = baza1;
		}
		#endregion
		#region Statyczna referencja do uprawnień
		//statyczna referencja do uprawnień
		static Uprawnienia upr;
		public static void SetUprawnienia(Uprawnienia upr1)
		{
			upr = upr1;
		}
		#endregion
		#endregion Parametry statyczne

		#region Parametry
		/// <summary>
		/// Copies every argument into the fields, but Dopisz and Modyfikuj ignore oper and dataCzas
		/// and write the login and server time instead.
		/// </summary>
		public MDTDaneDodatkowe(int? dluznik, int? nrKol, string imie, string nazwisko, string nIPDod, int? nrMiasta, string ulica, string nrDomu, string kod, string poczta, string oper, DateTime? dataCzas)
		{
			this.dluznik = dluznik;
			this.nrKol = nrKol;
			this.imie = imie;
			this.nazwisko = nazwisko;
			this.nIPDod = nIPDod;
			this.nrMiasta = nrMiasta;
			this.ulica = ulica;
			this.nrDomu = nrDomu;
			this.kod = kod;
			this.poczta = poczta;
			this.oper = oper;
			this.dataCzas = dataCzas;
		}
		// konstruktor bezparametrowy
		public MDTDaneDodatkowe()
		{
		}
		public int? dluznik = null;
		public int? nrKol = null;
		public string imie = null;
		public string nazwisko = null;
		public string nIPDod = null;
		public int? nrMiasta = null;
		public string ulica = null;
		public string nrDomu = null;
		public string kod = null;
		public string poczta = null;
		public string oper = null;
		public DateTime? dataCzas = null;
		#endregion Parametry

		#region Metody statyczne
		/// <summary>
		/// Fills or creates the table named MDTDaneDodatkowe inside the caller's DataSet, then sets
		/// the composite key so Rows.Find can take a (Dluznik, NrKol) pair; column lookup by name
		/// falls back to a case-insensitive match, so "Dluznik" finds the selected "dluznik".
		/// </summary>
		public static System.Data.DataSet DajWszystko(System.Data.DataSet ds)
		{
			baza.PolDajDS_DA("select dluznik, nrKol, imie, nazwisko, nIPDod, nrMiasta, ulica, nrDomu, kod, poczta, oper, dataCzas from MDTDaneDodatkowe", "MDTDaneDodatkowe", ds);
			ds.Tables["MDTDaneDodatkowe"].PrimaryKey = new DataColumn[] { ds.Tables["MDTDaneDodatkowe"].Columns["Dluznik"], ds.Tables["MDTDaneDodatkowe"].Columns["NrKol"] };
			return ds;
		}

		public static MDTDaneDodatkowe DajObiekt(int? dluznik, int? nrKol)
		{
			// Parameters go as value, DbType, size triples; a null key is sent as DBNull with size
			// 1, and an integer with size 4.
			DataTable dt = baza.PolDajDT_DA("select dluznik, nrKol, imie, nazwisko, nIPDod, nrMiasta, ulica, nrDomu, kod, poczta, oper, dataCzas from MDTDaneDodatkowe where Dluznik=@0 AND NrKol=@1", dluznik == null ? (object)DBNull.Value : dluznik, DbType.Int32, dluznik == null ? 1 : 4, nrKol == null ? (object)DBNull.Value : nrKol, DbType.Int32, nrKol == null ? 1 : 4);
			MDTDaneDodatkowe x = null;
			// Only the first row is used; no match gives null.
			if (dt.Rows.Count > 0)
			{
				x = DataRow2MDTDaneDodatkowe(dt.Rows[0]);
			}
			return x;
		}

		public static bool CzyIstnieje(int? dluznik, int? nrKol)
		{
			int ile;
			ile = baza.PolDajInt("select count(*) from MDTDaneDodatkowe where Dluznik=@0 AND NrKol=@1", dluznik == null ? (object)DBNull.Value : dluznik, DbType.Int32, dluznik == null ? 1 : 4, nrKol == null ? (object)DBNull.Value : nrKol, DbType.Int32, nrKol == null ? 1 : 4);
			// Any matching row, for example a count of 1, gives true.
			return ile > 0;
		}
		#endregion Metody statyczne

		#region Metody
		public bool Dopisz()
		{
			// String sizes are the actual lengths, with 1 for a null, so "Kowalski" goes with size
			// 8; NrMiasta is sent as a 2-byte Int16, and @10 is the current login.
			baza.PolBezW("insert into MDTDaneDodatkowe(Dluznik, NrKol, Imie, Nazwisko, NIPDod, NrMiasta, Ulica, NrDomu, Kod, Poczta, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, @6, @7, @8, @9, @10, GetDate())",
				dluznik == null ? (object)DBNull.Value : dluznik, DbType.Int32, dluznik == null ? 1 : 4, nrKol == null ? (object)DBNull.Value : nrKol, DbType.Int32, nrKol == null ? 1 : 4, (object)imie ?? DBNull.Value, DbType.AnsiString, imie == null ? 1 : imie.Length, (object)nazwisko ?? DBNull.Value, DbType.AnsiString, nazwisko == null ? 1 : nazwisko.Length, (object)nIPDod ?? DBNull.Value, DbType.AnsiString, nIPDod == null ? 1 : nIPDod.Length, nrMiasta == null ? (object)DBNull.Value : nrMiasta, DbType.Int16, nrMiasta == null ? 1 : 2, (object)ulica ?? DBNull.Value, DbType.AnsiString, ulica == null ? 1 : ulica.Length, (object)nrDomu ?? DBNull.Value, DbType.AnsiString, nrDomu == null ? 1 : nrDomu.Length, (object)kod ?? DBNull.Value, DbType.AnsiString, kod == null ? 1 : kod.Length, (object)poczta ?? DBNull.Value, DbType.AnsiString, poczta == null ? 1 : poczta.Length, upr.Login, DbType.AnsiString, upr.Login.Length);
			return true;
		}

		public bool Modyfikuj()
		{
			// The row is found by the same current key values that are written into Dluznik and
			// NrKol, so the key itself stays unchanged; true is returned whenever the call does
			// not throw, even if no row matched.
			baza.PolBezW("update MDTDaneDodatkowe set Dluznik=@0, NrKol=@1, Imie=@2, Nazwisko=@3, NIPDod=@4, NrMiasta=@5, Ulica=@6, NrDomu=@7, Kod=@8, Poczta=@9, Oper=@10, DataCzas=GetDate() where Dluznik=@11 and NrKol=@12",
				dluznik == null ? (object)DBNull.Value : dluznik, DbType.Int32, dluznik == null ? 1 : 4, nrKol == null ? (object)DBNull.Value : nrKol, DbType.Int32, nrKol == null ? 1 : 4, (object)imie ?? DBNull.Value, DbType.AnsiString, imie == null ? 1 : imie.Length, (object)nazwisko ?? DBNull.Value, DbType.AnsiString, nazwisko == null ? 1 : nazwisko.Length, (object)nIPDod ?? DBNull.Value, DbType.AnsiString, nIPDod == null ? 1 : nIPDod.Length, nrMiasta == null ? (object)DBNull.Value : nrMiasta, DbType.Int16, nrMiasta == null ? 1 : 2, (object)ulica ?? DBNull.Value, DbType.AnsiString, ulica == null ? 1 : ulica.Length, (object)nrDomu ?? DBNull.Value, DbType.AnsiString, nrDomu == null ? 1 : nrDomu.Length, (object)kod ?? DBNull.Value, DbType.AnsiString, kod == null ? 1 : kod.Length, (object)poczta ?? DBNull.Value, DbType.AnsiString, poczta == null ? 1 : poczta.Length, upr.Login, DbType.AnsiString, upr.Login.Length,
				dluznik == null ? (object)DBNull.Value : dluznik, DbType.Int32, dluznik == null ? 1 : 4, nrKol == null ? (object)DBNull.Value : nrKol, DbType.Int32, nrKol == null ? 1 : 4);
			return true;
		}

		//od razu otwiera poprzez bezw¹ on wszystkie zapytania musz¹ iœæ przez t¹ bazê (bo tylko ona ma blokadê na tabelach)
		public bool Usun()
		{
			// The connection is opened up front so the update and the delete below run on the same
			// connection.
			baza.OtworzPolaczenie();
			// The result tells whether this call began the transaction; only then does it commit
			// or roll back and close below.
			bool czyTransakcja = baza.OtworzTransakcje();
			// Modyfikuj writes the login and server time itself; these assignments keep the
			// object's own fields in step with what is stored.
			oper = upr.Login;
			dataCzas = DateTime.Now;
			try
			{
				// Stamps the row with the deleting operator and time just before removal, inside
				// the same transaction.
				Modyfikuj();
				baza.PolBezW("delete from MDTDaneDodatkowe where Dluznik=@0 and NrKol=@1 ",
					dluznik == null ? (object)DBNull.Value : dluznik, DbType.Int32, dluznik == null ? 1 : 4, nrKol == null ? (object)DBNull.Value : nrKol, DbType.Int32, nrKol == null ? 1 : 4);
				if (czyTransakcja)
				{
					baza.ZamknijTransakcje(true);
					baza.ZamknijPolaczenie();
				}
			}
			catch (Exception ex)
			{
				if (czyTransakcja)
				{
					// Rolls back the stamping update together with the delete, then passes the
					// exception to the caller.
					baza.ZamknijTransakcje(false);
					baza.ZamknijPolaczenie();
				}
				throw ex;
			}
			return true;
		}
		#endregion Metody

		#region Metody inne

		/// <summary>
		/// Each column is read in its own try, so a missing or unparsable column leaves only that
		/// field null and the rest still filled. Numbers and dates go through their text form, for
		/// example a NrMiasta of 12 becomes "12" and then 12.
		/// </summary>
		public static MDTDaneDodatkowe DataRow2MDTDaneDodatkowe(DataRow dr)
		{
			try
			{
				MDTDaneDodatkowe x = new MDTDaneDodatkowe();
				try { x.dluznik = dr.IsNull("Dluznik") ? null : (int?)int.Parse(dr["Dluznik"].ToString()); }
				catch { }
				try { x.nrKol = dr.IsNull("NrKol") ? null : (int?)int.Parse(dr["NrKol"].ToString()); }
				catch { }
				try { x.imie = dr.IsNull("Imie") ? null : dr["Imie"].ToString(); }
				catch { }
				try { x.nazwisko = dr.IsNull("Nazwisko") ? null : dr["Nazwisko"].ToString(); }
				catch { }
				try { x.nIPDod = dr.IsNull("NIPDod") ? null : dr["NIPDod"].ToString(); }
				catch { }
				try { x.nrMiasta = dr.IsNull("NrMiasta") ? null : (int?)int.Parse(dr["NrMiasta"].ToString()); }
				catch { }
				try { x.ulica = dr.IsNull("Ulica") ? null : dr["Ulica"].ToString(); }
				catch { }
				try { x.nrDomu = dr.IsNull("NrDomu") ? null : dr["NrDomu"].ToString(); }
				catch { }
				try { x.kod = dr.IsNull("Kod") ? null : dr["Kod"].ToString(); }
				catch { }
				try { x.poczta = dr.IsNull("Poczta") ? null : dr["Poczta"].ToString(); }
				catch { }
				try { x.oper = dr.IsNull("Oper") ? null : dr["Oper"].ToString(); }
				catch { }
				try { x.dataCzas = dr.IsNull("DataCzas") ? null : (DateTime?)DateTime.Parse(dr["DataCzas"].ToString()); }
				catch { }
				return x;

			}
			catch
			{
				return null;
			}
		}

		public static int SzukajPozWDT(MDTDaneDodatkowe x, DataTable dt)
		{
			if (x != null)
			{
				int i = 0;
				// Compares both keys as text; a null field gives "", which also matches a DBNull
				// cell, so a row with key (5, 2) matches dluznik 5 and nrKol 2.
				for (; i < dt.Rows.Count && !(dt.Rows[i]["Dluznik"].ToString() == x.dluznik.ToString() && dt.Rows[i]["NrKol"].ToString() == x.nrKol.ToString()); i++) ;
				// Returns the first matching index, or -1 when nothing matched or x is null.
				if (i != dt.Rows.Count)
					return i;
				else
					return -1;
			}
			else
				return -1;
		}

		/// <summary>
		/// Returns the first row whose column text equals the given value; a missing column throws
		/// inside the try and yields null.
		/// </summary>
		public static MDTDaneDodatkowe SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt)
		{
			try
			{
				int i = 0;
				for (; i < dt.Rows.Count && dt.Rows[i][nazwaKolumny].ToString() != wartKolumny; i++) ;
				if (i != dt.Rows.Count)
					return DataRow2MDTDaneDodatkowe(dt.Rows[i]);
				else
					return null;
			}
			catch
			{
				return null;
			}
		}

		#endregion Metody inne

		#region Implementacja IKlasaDziedzinowa
		/// <summary>
		/// These interface members return fixed values and do not look at the key.
		/// </summary>
		public Infra.Standardy.IKlasaDziedzinowa I_PobierzObiekt(string klucz)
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
		#endregion Implementacja IKlasaDziedzinowa

		#region Metody i statyki indywidualne
		/// <summary>
		/// The next sequence number is the debtor's largest NrKol plus one, so 3 gives 4; if the
		/// query throws, as the existing comment expects for debtors without rows, the result stays
		/// 1.
		/// </summary>
		public static int DajNrKol(MDTDluznicy dluznik)
		{
			int kolejnyNrKol = 1;
			try
			{
				kolejnyNrKol = baza.PolDajInt("select max(NrKol) from MDTDaneDodatkowe where Dluznik=@0", dluznik.symbol.Value, DbType.Int32, 4) + 1;
			}
			catch
			{
				//to nie ma znaczenia, niektórzy nie maj¹ jeszcze w ogóle pozycji
			}
			return kolejnyNrKol;
		}

		public static DataSet DajWszystkoFrmMDTDaneDodatkowe(MDTDluznicy dluznik, DataSet ds)
		{
			// The inner join with XSlMiast adds the town name as NzMiasta but leaves out rows
			// whose NrMiasta is null or has no matching town.
			baza.PolDajDS_DA("select d.dluznik, d.nrKol, d.imie, d.nazwisko, d.nIPDod, d.nrMiasta, m.NMiasta NzMiasta, d.ulica, d.nrDomu, d.kod, d.poczta, d.oper, d.dataCzas from MDTDaneDodatkowe d, XSlMiast m where d.NrMiasta=m.NrMiasta and d.Dluznik=@0", "MDTDaneDodatkowe", ds, dluznik.symbol.Value, DbType.Int32, 4);
			// Sets the same composite key as DajWszystko, so rows of the filtered view can be
			// found by (Dluznik, NrKol).
			ds.Tables["MDTDaneDodatkowe"].PrimaryKey = new DataColumn[] { ds.Tables["MDTDaneDodatkowe"].Columns["Dluznik"], ds.Tables["MDTDaneDodatkowe"].Columns["NrKol"] };
			return ds;
		}
		#endregion Metody i statyki indywidualne
	}
}
