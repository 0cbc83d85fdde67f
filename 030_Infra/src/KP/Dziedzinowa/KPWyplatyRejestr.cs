/*
 * Reads and writes rows of the KPWyplatyRejestr table, where each row is one payroll list
 * identified by the composite key okresO, rejestrLP, rokObrach, mcObrach and nrListy. Instance
 * methods write the object's own fields through the static connection `baza`, and stamp Oper with
 * the login from the static `upr`. Static methods run parameterised queries and return a single
 * object, a flag, a scalar or an array, or fill a caller's DataSet. Rows turn into objects only
 * through DataRow2KPWyplatyRejestr. SetBaza and SetUprawnienia must run before any other member,
 * because every query goes through those two static references.
 */
#pragma warning disable 1591

namespace Infra.KP.Dziedzinowa
{
	using System;
	using System.Data;
	using System.Collections.Generic;
	using Infra.Standardy;
	using Infra.Bazy;
	using Infra.Bezpieczenstwo;
	using Infra.Formy;
	using Infra.Typy;
	using Infra.KP.Dziedzinowa;
	using Infra.KP.ExportZUS;
	
	/// <summary>
	/// Obsluga tabeli KPWyplatyRejestr - rejestry list placy.
	/// </summary>
	[InitDb]
	[InitUpr]
	public class KPWyplatyRejestr : IKlasaDziedzinowa
	{
		/// <summary>
		/// Etapy listy (Etap: najwyższe PochodzenieEtap jej składników); 40 to wyliczone przelewy,
		/// czyli lista wypłacona.
		/// </summary>
		public enum EtapyRaportow
		{
			Wyplacone = 40
		}

		/// <summary>
		/// The first five fields make up the composite key that every single-row query, update and
		/// delete matches on. A null key part is sent as DBNull, and an equality against NULL in
		/// SQL matches no row.
		/// </summary>
		public int? okresO;
		public char? rejestrLP;
		public int? rokObrach;
		public int? mcObrach;
		public int? nrListy;
		public string wzorzec;
		public string tytulListy;
		public int? terminWyp;
		public DateTime? dataWyplaty;
		public string etap;
		public string syWaluty;
		public DateTime? dataOtwarcia;
		public string operOtwiera;
		public DateTime? dataAkceptacji;
		public string operAkceptuje;
		public DateTime? dataZamkniecia;
		public string operZamyka;
		public DateTime? dataPrzekazFK;
		public string operPrzekazFK;
		/// <summary>
		/// Dopisz and Modyfikuj do not send oper or dataCzas. The database fills Oper from
		/// upr.Login and DataCzas from GetDate(), so these fields only hold what was last read, or
		/// what Usun assigns.
		/// </summary>
		public string oper;
		public DateTime? dataCzas;
		/// <summary>
		/// Both references are static, so every instance and every static query uses the same
		/// connection and the same permissions object. They stay null until SetBaza and
		/// SetUprawnienia are called, and any query made before that throws a
		/// NullReferenceException.
		/// </summary>
		private static DostepBd baza;
		private static Uprawnienia upr;
		/// <summary>
		/// These setters replace the shared references for all later calls, including calls on
		/// objects that already exist.
		/// </summary>
		public static void SetBaza(DostepBd baza1) { baza = baza1; }
		public static void SetUprawnienia(Uprawnienia upr1) { upr = upr1; }
		/// <summary>
		/// DataRow2KPWyplatyRejestr needs this parameterless constructor to create an empty object
		/// before it copies columns in one by one.
		/// </summary>
		public KPWyplatyRejestr() { }

		/// <summary>
		/// Konstruktorek.
		/// </summary>
		public KPWyplatyRejestr(int? okresO, char? rejestrLP, int? rokObrach, int? mcObrach, int? nrListy, 
				string wzorzec, string tytulListy, int? terminWyp, 
				DateTime? dataWyplaty, string etap, string syWaluty, DateTime? dataOtwarcia, string operOtwiera, 
				DateTime? dataAkceptacji, string operAkceptuje, DateTime? dataZamkniecia, string operZamyka, 
				DateTime? dataPrzekazFK, string operPrzekazFK, string oper, DateTime? dataCzas)
		{
			this.okresO = okresO;
			this.rejestrLP = rejestrLP;
			this.rokObrach = rokObrach;
			this.mcObrach = mcObrach;
			this.nrListy = nrListy;
			this.wzorzec = wzorzec;
			this.tytulListy = tytulListy;
			this.terminWyp = terminWyp;
			this.dataWyplaty = dataWyplaty;
			this.etap = etap;
			this.syWaluty = syWaluty;
			this.dataOtwarcia = dataOtwarcia;
			this.operOtwiera = operOtwiera;
			this.dataAkceptacji = dataAkceptacji;
			this.operAkceptuje = operAkceptuje;
			this.dataZamkniecia = dataZamkniecia;
			this.operZamyka = operZamyka;
			this.dataPrzekazFK = dataPrzekazFK;
			this.operPrzekazFK = operPrzekazFK;
			this.oper = oper;
			this.dataCzas = dataCzas;
		}

		/// <summary>
		/// Zwraca wszystkie wiersze z bazy.
		/// </summary>
		public static DataSet DajWszystko(DataSet ds)
		{
			// Every parameterless query loads the whole table into a table named
			// "KPWyplatyRejestr" inside the caller's DataSet, and returns that same DataSet.
			baza.PolDajDS_DA("select okresO, rejestrLP, rokObrach, mcObrach, nrListy, wzorzec, " +
					"tytulListy, terminWyp, dataWyplaty, etap, syWaluty, dataOtwarcia, " +
					"operOtwiera, dataAkceptacji, operAkceptuje, dataZamkniecia, operZamyka, " +
					"dataPrzekazFK, operPrzekazFK, oper, dataCzas from KPWyplatyRejestr", "KPWyplatyRejestr", ds);

			// DataColumnCollection falls back to a case-insensitive lookup, so "OkresO" finds the
			// "okresO" column that the select produced. Setting this five-column primary key lets
			// callers use Rows.Find with the same key order as the database.
			ds.Tables["KPWyplatyRejestr"].PrimaryKey = new DataColumn[] { ds.Tables["KPWyplatyRejestr"].Columns["OkresO"], ds.Tables["KPWyplatyRejestr"].Columns["RejestrLP"], ds.Tables["KPWyplatyRejestr"].Columns["RokObrach"], ds.Tables["KPWyplatyRejestr"].Columns["McObrach"], ds.Tables["KPWyplatyRejestr"].Columns["NrListy"] };
			return ds;
		}

		/// <summary>
		/// Zwraca obiekt z bazy.
		/// </summary>
		public static KPWyplatyRejestr DajObiekt(int? okresO, char? rejestrLP, int? rokObrach, int? mcObrach, int? nrListy)
		{
			// Each parameter is passed as three values: the value or DBNull, a DbType, and a size.
			// Int16 takes size 2, the fixed one-character register takes 1, and a null takes 1.
			// The register's size is 1 in both branches.
			DataTable dt = baza.PolDajDT_DA("select okresO, rejestrLP, rokObrach, mcObrach, nrListy, wzorzec, " +
					"tytulListy, terminWyp, dataWyplaty, etap, syWaluty, dataOtwarcia, " +
					"operOtwiera, dataAkceptacji, operAkceptuje, dataZamkniecia, operZamyka, " +
					"dataPrzekazFK, operPrzekazFK, oper, dataCzas from KPWyplatyRejestr where " +
					"OkresO=@0 AND RejestrLP=@1 AND RokObrach=@2 AND McObrach=@3 AND NrListy=@4",
					okresO==null ? (object)DBNull.Value : okresO, DbType.Int16, okresO==null ? 1 : 2,
					rejestrLP==null ? (object)DBNull.Value : rejestrLP, DbType.StringFixedLength, rejestrLP==null ? 1 : 1,
					rokObrach==null ? (object)DBNull.Value : rokObrach, DbType.Int16, rokObrach==null ? 1 : 2,
					mcObrach==null ? (object)DBNull.Value : mcObrach, DbType.Int16, mcObrach==null ? 1 : 2,
					nrListy==null ? (object)DBNull.Value : nrListy, DbType.Int16, nrListy==null ? 1 : 2);

			// Returns null when no row matches. It also returns null when the conversion fails as
			// a whole. When more than one row comes back, only the first is used.
			KPWyplatyRejestr x = null;
			if (dt.Rows.Count > 0)
				x = DataRow2KPWyplatyRejestr(dt.Rows[0]);
			return x;
		}

		/// <summary>
		/// Sprawdza, czy wlasciwy wiersz jest w bazie (zwraca true) czy nie (zwraca false).
		/// </summary>
		public static bool CzyIstnieje(int? okresO, char? rejestrLP, int? rokObrach, int? mcObrach, int? nrListy)
		{
			// Runs a count(*) over the full key. Any count above zero means the row exists, so
			// duplicates would still give true.
			int ile = baza.PolDajInt("select count(*) from KPWyplatyRejestr where " +
					"OkresO=@0 AND RejestrLP=@1 AND RokObrach=@2 AND McObrach=@3 AND NrListy=@4",
					okresO==null ? (object)DBNull.Value : okresO, DbType.Int16, okresO==null ? 1 : 2,
					rejestrLP==null ? (object)DBNull.Value : rejestrLP, DbType.StringFixedLength, rejestrLP==null ? 1 : 1,
					rokObrach==null ? (object)DBNull.Value : rokObrach, DbType.Int16, rokObrach==null ? 1 : 2,
					mcObrach==null ? (object)DBNull.Value : mcObrach, DbType.Int16, mcObrach==null ? 1 : 2,
					nrListy==null ? (object)DBNull.Value : nrListy, DbType.Int16, nrListy==null ? 1 : 2);

			return ile > 0;
		}

		/// <summary>
		/// Dopisuje obiekt do bazy danych.
		/// </summary>
		/// <returns>Czy zakonczono sukcesem.</returns>
		public bool Dopisz()
		{
			// Parameters @0 to @19 follow the column order, and Oper (@19) always gets upr.Login.
			// Strings are sized by their current Length and dates by 4. The literal GetDate()
			// fills DataCzas on the database side.
			baza.PolBezW("insert into KPWyplatyRejestr(OkresO, RejestrLP, RokObrach, McObrach, NrListy, Wzorzec, " +
					"TytulListy, TerminWyp, DataWyplaty, Etap, SyWaluty, DataOtwarcia, OperOtwiera, " +
					"DataAkceptacji, OperAkceptuje, DataZamkniecia, OperZamyka, DataPrzekazFK, " +
					"OperPrzekazFK, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, @6, @7, @8, @9, " +
					"@10, @11, @12, @13, @14, @15, @16, @17, @18, @19, GetDate())", 
					okresO==null ? (object)DBNull.Value : okresO, DbType.Int16, okresO==null ? 1 : 2,
					rejestrLP==null ? (object)DBNull.Value : rejestrLP, DbType.StringFixedLength, rejestrLP==null ? 1 : 1,
					rokObrach==null ? (object)DBNull.Value : rokObrach, DbType.Int16, rokObrach==null ? 1 : 2,
					mcObrach==null ? (object)DBNull.Value : mcObrach, DbType.Int16, mcObrach==null ? 1 : 2,
					nrListy==null ? (object)DBNull.Value : nrListy, DbType.Int16, nrListy==null ? 1 : 2,
					wzorzec ?? (object)DBNull.Value, DbType.AnsiString, wzorzec==null ? 1 : wzorzec.Length,
					tytulListy ?? (object)DBNull.Value, DbType.AnsiString, tytulListy==null ? 1 : tytulListy.Length,
					terminWyp==null ? (object)DBNull.Value : terminWyp, DbType.Int16, terminWyp==null ? 1 : 2,
					dataWyplaty==null ? (object)DBNull.Value : dataWyplaty, DbType.DateTime, dataWyplaty==null ? 1 : 4,
					etap ?? (object)DBNull.Value, DbType.AnsiString, etap==null ? 1 : etap.Length,
					syWaluty ?? (object)DBNull.Value, DbType.AnsiString, syWaluty==null ? 1 : syWaluty.Length,
					dataOtwarcia==null ? (object)DBNull.Value : dataOtwarcia, DbType.DateTime, dataOtwarcia==null ? 1 : 4,
					operOtwiera ?? (object)DBNull.Value, DbType.AnsiString, operOtwiera==null ? 1 : operOtwiera.Length,
					dataAkceptacji==null ? (object)DBNull.Value : dataAkceptacji, DbType.DateTime, dataAkceptacji==null ? 1 : 4,
					operAkceptuje ?? (object)DBNull.Value, DbType.AnsiString, operAkceptuje==null ? 1 : operAkceptuje.Length,
					dataZamkniecia==null ? (object)DBNull.Value : dataZamkniecia, DbType.DateTime, dataZamkniecia==null ? 1 : 4,
					operZamyka ?? (object)DBNull.Value, DbType.AnsiString, operZamyka==null ? 1 : operZamyka.Length,
					dataPrzekazFK==null ? (object)DBNull.Value : dataPrzekazFK, DbType.DateTime, dataPrzekazFK==null ? 1 : 4,
					operPrzekazFK ?? (object)DBNull.Value, DbType.AnsiString, operPrzekazFK==null ? 1 : operPrzekazFK.Length,
					upr.Login, DbType.AnsiString, upr.Login.Length);
			// Returns true as soon as PolBezW returns. The result carries no row count.
			return true;
		}

		/// <summary>
		/// Modyfikuje w bazie danych obiekt o tych samych kluczach.
		/// </summary>
		/// <returns>Czy zakonczono sukcesem.</returns>
		public bool Modyfikuj()
		{
            // The SET list writes the key columns back to their own values, and parameters @20 to
            // @24 repeat the same key in the WHERE clause. Because of this, the key of an existing
            // row cannot be changed here. When no row has this key, nothing is updated and true is
            // still returned.
            baza.PolBezW("update KPWyplatyRejestr set OkresO=@0, RejestrLP=@1, RokObrach=@2, McObrach=@3, NrListy=@4, Wzorzec=@5, " +
					"TytulListy=@6, TerminWyp=@7, DataWyplaty=@8, Etap=@9, SyWaluty=@10, DataOtwarcia=@11, OperOtwiera=@12, DataAkceptacji=@13, " +
					"OperAkceptuje=@14, DataZamkniecia=@15, OperZamyka=@16, DataPrzekazFK=@17, OperPrzekazFK=@18, Oper=@19, DataCzas=GetDate() " +
					"where OkresO=@20 and RejestrLP=@21 and RokObrach=@22 and McObrach=@23 and NrListy=@24",
					okresO==null ? (object)DBNull.Value : okresO, DbType.Int16, okresO==null ? 1 : 2,
					rejestrLP==null ? (object)DBNull.Value : rejestrLP, DbType.StringFixedLength, rejestrLP==null ? 1 : 1,
					rokObrach==null ? (object)DBNull.Value : rokObrach, DbType.Int16, rokObrach==null ? 1 : 2,
					mcObrach==null ? (object)DBNull.Value : mcObrach, DbType.Int16, mcObrach==null ? 1 : 2,
					nrListy==null ? (object)DBNull.Value : nrListy, DbType.Int16, nrListy==null ? 1 : 2,
					wzorzec ?? (object)DBNull.Value, DbType.AnsiString, wzorzec==null ? 1 : wzorzec.Length,
					tytulListy ?? (object)DBNull.Value, DbType.AnsiString, tytulListy==null ? 1 : tytulListy.Length,
					terminWyp==null ? (object)DBNull.Value : terminWyp, DbType.Int16, terminWyp==null ? 1 : 2,
					dataWyplaty==null ? (object)DBNull.Value : dataWyplaty, DbType.DateTime, dataWyplaty==null ? 1 : 4,
					etap ?? (object)DBNull.Value, DbType.AnsiString, etap==null ? 1 : etap.Length,
					syWaluty ?? (object)DBNull.Value, DbType.AnsiString, syWaluty==null ? 1 : syWaluty.Length,
					dataOtwarcia==null ? (object)DBNull.Value : dataOtwarcia, DbType.DateTime, dataOtwarcia==null ? 1 : 4,
					operOtwiera ?? (object)DBNull.Value, DbType.AnsiString, operOtwiera==null ? 1 : operOtwiera.Length,
					dataAkceptacji==null ? (object)DBNull.Value : dataAkceptacji, DbType.DateTime, dataAkceptacji==null ? 1 : 4,
					operAkceptuje ?? (object)DBNull.Value, DbType.AnsiString, operAkceptuje==null ? 1 : operAkceptuje.Length,
					dataZamkniecia==null ? (object)DBNull.Value : dataZamkniecia, DbType.DateTime, dataZamkniecia==null ? 1 : 4,
					operZamyka ?? (object)DBNull.Value, DbType.AnsiString, operZamyka==null ? 1 : operZamyka.Length,
					dataPrzekazFK==null ? (object)DBNull.Value : dataPrzekazFK, DbType.DateTime, dataPrzekazFK==null ? 1 : 4,
					operPrzekazFK ?? (object)DBNull.Value, DbType.AnsiString, operPrzekazFK==null ? 1 : operPrzekazFK.Length,
					upr.Login, DbType.AnsiString, upr.Login.Length,
					okresO==null ? (object)DBNull.Value : okresO, DbType.Int16, okresO==null ? 1 : 2,
					rejestrLP==null ? (object)DBNull.Value : rejestrLP, DbType.StringFixedLength, rejestrLP==null ? 1 : 1,
					rokObrach==null ? (object)DBNull.Value : rokObrach, DbType.Int16, rokObrach==null ? 1 : 2,
					mcObrach==null ? (object)DBNull.Value : mcObrach, DbType.Int16, mcObrach==null ? 1 : 2,
					nrListy==null ? (object)DBNull.Value : nrListy, DbType.Int16, nrListy==null ? 1 : 2);
			// As in Dopisz, true means only that PolBezW returned, not that a row changed.
			return true;
		}

		/// <summary>
		/// Usuwa obiekt z bazy danych.
		/// </summary>
		/// <returns>Czy zakonczono sukcesem.</returns>
		public bool Usun()
		{
			// Opens the connection and a transaction so that the update stamp and the delete
			// either both take effect or neither does.
			baza.OtworzPolaczenie();
			// wBloku decides whether this method commits or rolls back and closes at the end. When
			// it is false, both steps stay with whoever holds the outer transaction.
			bool wBloku = baza.OtworzTransakcje();
			// These assignments only change the in-memory object. Modyfikuj sends upr.Login and
			// GetDate() itself.
			oper = upr.Login;
			dataCzas = DateTime.Now;
			try
			{
				// Stamps the row with the current login and server time just before deleting it,
				// so that the final write to the row records who removed it.
				Modyfikuj();
				// Deletes by the same five-part key that Modyfikuj just matched on.
				baza.PolBezW("delete from KPWyplatyRejestr where " +
						"OkresO=@0 and RejestrLP=@1 and RokObrach=@2 and McObrach=@3 and NrListy=@4 ",
						okresO==null ? (object)DBNull.Value : okresO, DbType.Int16, okresO==null ? 1 : 2,
						rejestrLP==null ? (object)DBNull.Value : rejestrLP, DbType.StringFixedLength, rejestrLP==null ? 1 : 1,
						rokObrach==null ? (object)DBNull.Value : rokObrach, DbType.Int16, rokObrach==null ? 1 : 2,
						mcObrach==null ? (object)DBNull.Value : mcObrach, DbType.Int16, mcObrach==null ? 1 : 2,
						nrListy==null ? (object)DBNull.Value : nrListy, DbType.Int16, nrListy==null ? 1 : 2);
				// Commits only when this call opened the transaction. A failure in either
				// statement falls into the catch, which rolls back under the same condition.
				if (wBloku) { baza.ZamknijTransakcje(true); baza.ZamknijPolaczenie(); }
			}
			catch (Exception ex)
			{
				// Rolls back the update stamp together with the delete, then rethrows to the
				// caller.
				if (wBloku) { baza.ZamknijTransakcje(false); baza.ZamknijPolaczenie(); }
				throw ex;
			}
			return true;
		}

		/// <summary>
		/// Konwersja z wiersza (System.Data.DataRow) tabeli KPWyplatyRejestr 
		/// do obiektu klasy KPWyplatyRejestr.
		/// </summary>
		public static KPWyplatyRejestr DataRow2KPWyplatyRejestr(DataRow dr)
		{
			try
			{
				// Each column is read in its own try block. A missing column or an unparsable
				// value leaves just that field null and the rest are still filled.
				KPWyplatyRejestr x = new KPWyplatyRejestr();
				// Numbers go through their string form. For example, an Int16 value 7 becomes "7"
				// and then int 7.
				try { x.okresO = dr.IsNull("OkresO")?(int?)null:int.Parse(dr["OkresO"].ToString()); } catch { }
				// The register keeps only the first character of the column's text. An empty
				// string makes [0] throw, and the field then stays null.
				try { x.rejestrLP = dr.IsNull("RejestrLP")?(char?)null:dr["RejestrLP"].ToString()[0]; } catch { }
				try { x.rokObrach = dr.IsNull("RokObrach")?(int?)null:int.Parse(dr["RokObrach"].ToString()); } catch { }
				try { x.mcObrach = dr.IsNull("McObrach")?(int?)null:int.Parse(dr["McObrach"].ToString()); } catch { }
				try { x.nrListy = dr.IsNull("NrListy")?(int?)null:int.Parse(dr["NrListy"].ToString()); } catch { }
				try { x.wzorzec = dr.IsNull("Wzorzec")?(string)null:dr["Wzorzec"].ToString(); } catch { }
				try { x.tytulListy = dr.IsNull("TytulListy")?(string)null:dr["TytulListy"].ToString(); } catch { }
				try { x.terminWyp = dr.IsNull("TerminWyp")?(int?)null:int.Parse(dr["TerminWyp"].ToString()); } catch { }
				// Dates are also rebuilt from their string form with DateTime.Parse, so the value
				// round-trips through the current culture's date format.
				try { x.dataWyplaty = dr.IsNull("DataWyplaty")?(DateTime?)null:DateTime.Parse(dr["DataWyplaty"].ToString()); } catch { }
				try { x.etap = dr.IsNull("Etap")?(string)null:dr["Etap"].ToString(); } catch { }
				try { x.syWaluty = dr.IsNull("SyWaluty")?(string)null:dr["SyWaluty"].ToString(); } catch { }
				try { x.dataOtwarcia = dr.IsNull("DataOtwarcia")?(DateTime?)null:DateTime.Parse(dr["DataOtwarcia"].ToString()); } catch { }
				try { x.operOtwiera = dr.IsNull("OperOtwiera")?(string)null:dr["OperOtwiera"].ToString(); } catch { }
				try { x.dataAkceptacji = dr.IsNull("DataAkceptacji")?(DateTime?)null:DateTime.Parse(dr["DataAkceptacji"].ToString()); } catch { }
				try { x.operAkceptuje = dr.IsNull("OperAkceptuje")?(string)null:dr["OperAkceptuje"].ToString(); } catch { }
				try { x.dataZamkniecia = dr.IsNull("DataZamkniecia")?(DateTime?)null:DateTime.Parse(dr["DataZamkniecia"].ToString()); } catch { }
				try { x.operZamyka = dr.IsNull("OperZamyka")?(string)null:dr["OperZamyka"].ToString(); } catch { }
				try { x.dataPrzekazFK = dr.IsNull("DataPrzekazFK")?(DateTime?)null:DateTime.Parse(dr["DataPrzekazFK"].ToString()); } catch { }
				try { x.operPrzekazFK = dr.IsNull("OperPrzekazFK")?(string)null:dr["OperPrzekazFK"].ToString(); } catch { }
				try { x.oper = dr.IsNull("Oper")?(string)null:dr["Oper"].ToString(); } catch { }
				try { x.dataCzas = dr.IsNull("DataCzas")?(DateTime?)null:DateTime.Parse(dr["DataCzas"].ToString()); } catch { }
				return x;
			}
			catch 
			{
				return null;
			}
		}

		/// <summary>
		/// Zwraca w tabeli DataTable pozycje obiektu x, czyli metoda szuka obiektu x w DataTable dt;
		/// numeracja pozycji w DataTable jest od 0.
		/// </summary>
		public static int SzukajPozWDT(KPWyplatyRejestr x, DataTable dt)
		{
			if (x == null)
				return -1;

			int i;
			// Scans rows linearly, stopping at the first row whose five key cells match as
			// strings. A null key part gives "" and a DBNull cell also gives "", so nulls match
			// each other. For example, OkresO cell 3 matches x.okresO 3 because "3" equals "3".
			for (i = 0; i < dt.Rows.Count && (dt.Rows[i]["OkresO"].ToString() != x.okresO.ToString()
				|| dt.Rows[i]["RejestrLP"].ToString() != x.rejestrLP.ToString()
				|| dt.Rows[i]["RokObrach"].ToString() != x.rokObrach.ToString()
				|| dt.Rows[i]["McObrach"].ToString() != x.mcObrach.ToString()
				|| dt.Rows[i]["NrListy"].ToString() != x.nrListy.ToString()); i++) ;

			// When the loop reaches the end without a match, -1 is returned, the same value as for
			// a null x.
			if (i == dt.Rows.Count)
				return -1;
			return i;
		}

		/// <summary>
		/// Zwraca w tabeli DataTable pozycje obiektu z polem nazwaKolumny o wartosci wartKolumny, czyli metoda 
		/// szuka obiektu x w DataTable dt; numeracja pozycji w DataTable jest od 0.
		/// </summary>
		public static KPWyplatyRejestr SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt)
		{
			try
			{
				int i;
				// Finds the first row whose named column, as a string, equals wartKolumny. An
				// unknown column name throws, and the catch below turns that into null.
				for (i = 0; i < dt.Rows.Count && dt.Rows[i][nazwaKolumny].ToString() != wartKolumny; i++) ;
				if (i == dt.Rows.Count)
					return null;

				// Returns the converted object, not the index that SzukajPozWDT returns.
				return DataRow2KPWyplatyRejestr(dt.Rows[i]);
			}
			catch
			{
				return null;
			}
		}

		/// <summary>
		/// Pobiera ten obiekt; uzywane przez inne obiekty.
		/// </summary>
		public IKlasaDziedzinowa I_PobierzObiekt(string klucz)
		{
			KPWyplatyRejestr x = null;
			try
			{
				// Split() with no arguments splits on whitespace. The key is the register, the
				// year, the month and the list number, with an optional fifth part for okresO. For
				// example, "W 2023 5 2 7" gives register 'W', 2023, month 5, list 2 and okresO 7.
				string[] sl = klucz.Split();
				// With fewer than four parts the method returns null. Exactly five parts give a
				// full-key lookup, and four or six or more parts use the lookup without the okresO
				// period.
				if (sl.Length >= 4)
				{
					// An empty first part, for example from a leading space, makes [0] throw
					// IndexOutOfRangeException. That exception is caught and the result stays
					// null.
					char rejestrLP = sl[0][0];
					int rokObrach = int.Parse(sl[1]);
					int mcObrach = int.Parse(sl[2]);
					int nrListy = int.Parse(sl[3]);
					// Only the exception types listed in the filter are swallowed. Database errors
					// from DajObiekt or DajObiektBezOkresu still reach the caller.
					if (sl.Length == 5)//po okresie
					{
						int okresO = int.Parse(sl[4]);
						x = DajObiekt(okresO, rejestrLP, rokObrach, mcObrach, nrListy);
					}
					else
						x = DajObiektBezOkresu(rejestrLP, rokObrach, mcObrach, nrListy);
				}
			}
			catch (Exception ex) when (ex is FormatException || ex is OverflowException || ex is IndexOutOfRangeException || ex is NullReferenceException)
			{
			}
			return x;
		}

		/// <summary>
		/// Sprawdza, czy we wskazanych polach znajduje sie wiersz w bazie danych.
		/// </summary>
		public bool I_SprawdzPoprawnosc(string klucz)
		{
			bool czy = false;
			try
			{
				// Parses the key the same way as I_PobierzObiekt: split on whitespace, four parts,
				// plus okresO when there are five.
				string[] sl = klucz.Split();
				if (sl.Length >= 4)
				{
					char rejestrLP = sl[0][0];
					int rokObrach = int.Parse(sl[1]);
					int mcObrach = int.Parse(sl[2]);
					int nrListy = int.Parse(sl[3]);
					// With five parts the existence check uses the full key. Otherwise it counts
					// across every okresO period.
					if (sl.Length == 5)//po okresie
					{
						int okresO = int.Parse(sl[4]);
						czy = CzyIstnieje(okresO, rejestrLP, rokObrach, mcObrach, nrListy);
					}
					else
						czy = CzyIstniejeBezOkresu(rejestrLP, rokObrach, mcObrach, nrListy);
				}
			}
			catch (Exception ex) when (ex is FormatException || ex is OverflowException || ex is IndexOutOfRangeException || ex is NullReferenceException)
			{
			}
			return czy;
		}

		/// <summary>
		/// Pobiera opis tego obiektu; uzywane przez inne obiekty.
		/// </summary>
		public string I_PobierzOpis(string klucz)
		{
			// Returns tytulListy as the description. When the key does not parse or no row is
			// found, it returns an empty string.
			KPWyplatyRejestr x = (KPWyplatyRejestr)I_PobierzObiekt(klucz);
			if (x != null)
				return x.tytulListy;
			return "";
		}

		/// <summary>
		/// Pobranie klucza tego obiektu; uzywane przez inne obiekty.
		/// </summary>
		public string I_DajKlucz()
		{
			// Returns only the list number as text, not the space-separated form that
			// I_PobierzObiekt parses. When nrListy is null, .Value throws
			// InvalidOperationException.
			return this.nrListy.Value.ToString();
		}

		/// <summary>
		/// Sprawdza, czy sa utworzone listy do przygotowania przelewow dla PPK, w ktorych wzorce wyplat nie sa dostepne w mod RCA.
		/// </summary>
		public static bool DajCzyIstniejaListyPlacSprawdzenieDlaPPK(char rejestrLp, RokMiesiac rokMiesiacWplatyPPK)
		{
			// Counts lists of the given register whose payment date falls in the given year and
			// month. Each list's template must have both JakZSS_typU and JakZSA other than '0', or
			// the list title must contain "podstawowa". The last condition compares dbo.PoczatekMc
			// of the payment date with the day after dbo.KoniecMc of the first day of the
			// accounting month.
			string combo = "SELECT\tCOUNT(Rej.RejestrLP)" +
					"\r\nFROM\tKPWyplatyRejestr Rej" +
					"\r\nINNER JOIN KPWyplatyWzorce Wzr" +
					"\r\n\tON\tRej.Wzorzec = Wzr.WzorzecLP" +
					"\r\nWHERE\tRej.RejestrLp = @0" +
					"\r\n\tAND\tDATEPART(YEAR, Rej.DataWyplaty) = @1" +
					"\r\n\tAND\tDATEPART(MONTH, Rej.DataWyplaty) = @2" +
					"\r\n\tAND ((Wzr.JakZSS_typU <> '0'" +
					"\r\n\t\tAND Wzr.JakZSA <> '0')" +
					"\r\n\t\t\tOR\tRej.TytulListy LIKE '%podstawowa%')" +
					"\r\n\tAND\tdbo.PoczatekMc(DataWyplaty) = DATEADD(DAY, 1, dbo.KoniecMc(dbo.DataZRokMcDz(Rej.RokObrach, Rej.McObrach, 1)))";
			// Stays 0 when the reader returns no row, so the method then answers false.
			int czy = 0;
			using (IDataReader dr = baza.PolDajDataReader(combo, 
					rejestrLp, DbType.AnsiStringFixedLength, 1, 
					rokMiesiacWplatyPPK.Rok, DbType.Int32, 4, 
					rokMiesiacWplatyPPK.Miesiac, DbType.Int32, 4))
			{
				// A COUNT query returns one row, and any count above zero gives true.
				if (dr.Read())
				{
					czy = dr.GetInt32(0);
				}
			}
			return czy > 0;
		}

		/// <summary>
		/// Zwraca dowolny rejestr dla danego okresu O i miesiaca rozliczanego, dla ktrego lista placy dopiero jest opracowywana;
		/// null gdy nie ma obiektu.
		/// </summary>
		public static KPWyplatyRejestr DajDowolnyRejestrOtwartejListyPlac(int okresO, int rok, int miesiac)
		{
			System.Text.StringBuilder zap = new System.Text.StringBuilder();
			zap.Append("SELECT OkresO, RejestrLP, RokObrach, McObrach, NrListy, Wzorzec, ");
			zap.Append("TytulListy, TerminWyp, DataWyplaty, Etap, SyWaluty, DataOtwarcia, ");
			zap.Append("OperOtwiera, DataAkceptacji, OperAkceptuje, DataZamkniecia, OperZamyka, ");
			zap.Append("DataPrzekazFK, OperPrzekazFK, Oper, DataCzas");
			zap.Append(" FROM KPWyplatyRejestr");
			// Keeps rows with no closing date and an empty OperZamyka. A row whose OperZamyka is
			// NULL does not satisfy = '', so it is left out. There is no ORDER BY, so "any" open
			// register means whichever row the database returns first.
			zap.Append(" WHERE okresO = @0 AND RokObrach = @1 AND McObrach = @2 AND DataZamkniecia IS NULL AND OperZamyka = ''");

			// The register is not part of the filter, so a list from any register with matching
			// okresO, year and month can be returned.
			DataTable dt = baza.PolDajDT_DA(zap.ToString(), okresO, DbType.Int16, 2, rok, DbType.Int16, 2, miesiac, DbType.Int16, 2);
			KPWyplatyRejestr tr = null;
			// Returns null when no open list exists for this period and month.
			if (dt.Rows.Count > 0)
				tr = DataRow2KPWyplatyRejestr(dt.Rows[0]);
			return tr;
		}

		/// <summary>
		/// Zwraca wszystkie wiersze z bazy dla podanego rejestru, roku i miesiaca oraz okresu O; cale pola.
		/// </summary>
		public static DataSet DajWszystkoOkresORejestrRokMies(DataSet ds, int okresO, char rejestr, 
				int rok, int mies, bool DataZamniecia_not_null = false)
		{
			// The optional flag appends "dataZamkniecia is not null", so only closed lists are
			// loaded. The default of false loads all of them. The rows go into the caller's
			// DataSet under the table name "KPWyplatyRejestr".
			baza.PolDajDS_DA("select okresO, rejestrLP, rokObrach, mcObrach, nrListy, wzorzec, " +
					"tytulListy, terminWyp, dataWyplaty, etap, syWaluty, dataOtwarcia, " +
					"operOtwiera, dataAkceptacji, operAkceptuje, dataZamkniecia, operZamyka, " +
					"dataPrzekazFK, operPrzekazFK, oper, dataCzas from KPWyplatyRejestr WHERE" +
                    "	OkresO = @0" +
                    "	AND	RejestrLP = @1 AND RokObrach = @2 AND McObrach = @3"
                    + (DataZamniecia_not_null ? " and dataZamkniecia is not null" : ""), "KPWyplatyRejestr", ds,
					okresO, DbType.Int32, 4, rejestr, DbType.AnsiStringFixedLength, 1, rok, DbType.Int32, 4, 
					mies, DbType.Int32, 4);
			// Sets the same five-column primary key as DajWszystko, so both loaders give tables
			// with matching keys.
			ds.Tables["KPWyplatyRejestr"].PrimaryKey = new DataColumn[] { ds.Tables["KPWyplatyRejestr"].Columns["OkresO"], ds.Tables["KPWyplatyRejestr"].Columns["RejestrLP"], ds.Tables["KPWyplatyRejestr"].Columns["RokObrach"], ds.Tables["KPWyplatyRejestr"].Columns["McObrach"], ds.Tables["KPWyplatyRejestr"].Columns["NrListy"] };
			return ds;
		}

        /// <summary>
        /// Zwraca rejestry dla danego okresu O, rejestru i miesiaca rozliczanego wraz z maksymalnymi etapami
        /// oraz liczba przelewow dostepnych dla HB.
        /// </summary>
        public static void DajWszystkoOkresRejestrRokMcMod(int okresO, char rejestr, RokMiesiac rokMiesiac, DataSet ds) 
        {
            // Returns every register column plus three correlated subqueries per list. They are
            // the highest Etap over KPWyplatyOsoby, the highest PochodzenieEtap over
            // KPWyplatySkladniki, and the count of KPWyplatyPrzelewy rows with DostepnyDlaHB = 1,
            // each matched on all five key columns. The subqueries give NULL, NULL and 0 when a
            // list has no child rows.
            string zapytanie = "SELECT" +
                "\tRej.OkresO, Rej.RejestrLP, Rej.RokObrach, Rej.McObrach, Rej.NrListy, Rej.Wzorzec, Rej.TytulListy, Rej.TerminWyp, Rej.DataWyplaty, " +
                "Rej.Etap, Rej.SyWaluty, Rej.DataOtwarcia, Rej.OperOtwiera, Rej.DataAkceptacji, Rej.OperAkceptuje, Rej.DataZamkniecia, Rej.OperZamyka, " +
                "Rej.DataPrzekazFK, Rej.OperPrzekazFK, Rej.Oper, Rej.DataCzas," +
                "\r\n\t\t(SELECT	MAX(Etap)" +
                "\r\n\t\tFROM	KPWyplatyOsoby Os" +
                "\r\n\t\tWHERE	Os.OkresO = Rej.OkresO" +
                "\r\n\t\t\tAND	Os.RejestrLP = Rej.RejestrLP" +
                "\r\n\t\t\tAND	Os.RokObrach = Rej.RokObrach" +
                "\r\n\t\t\tAND	Os.McObrach = Rej.McObrach" +
                "\r\n\t\t\tAND	Os.NrListy = Rej.NrListy) KPWyplatyOsobyMaxEtap," +
                "\r\n\t\t(SELECT	MAX(PochodzenieEtap)" +
                "\r\n\t\tFROM	KPWyplatySkladniki Skl" +
                "\r\n\t\tWHERE	Skl.OkresO = Rej.OkresO" +
                "\r\n\t\t\tAND	Skl.RejestrLP = Rej.RejestrLP" +
                "\r\n\t\t\tAND	Skl.RokObrach = Rej.RokObrach" +
                "\r\n\t\t\tAND	Skl.McObrach = Rej.McObrach" +
                "\r\n\t\t\tAND	Skl.NrListy = Rej.NrListy) KPWyplatySkladnikiMaxEtap," +
                "\r\n        (SELECT COUNT(*)" +
                "\r\n        FROM    KPWyplatyPrzelewy Przel" +
                "\r\n        WHERE   Przel.OkresO = Rej.OkresO" +
                "\r\n	        AND	Przel.RejestrLP = Rej.RejestrLP" +
                "\r\n	        AND	Przel.RokObrach = Rej.RokObrach" +
                "\r\n	        AND	Przel.McObrach = Rej.McObrach" +
	            "\r\n	        AND Przel.NrListy = Rej.NrListy" +
                "\r\n            AND Przel.DostepnyDlaHB = 1) KPWyplatyPrzelewyIleDostepnyDoHB" +
                "\r\nFROM	KPWyplatyRejestr Rej" +
                "\r\nWHERE	OkresO = @0" +
                "\r\n	AND	RejestrLP = @1" +
                "\r\n	AND RokObrach = @2" +
                "\r\n	AND	McObrach = @3";
            // Unlike DajWszystko, this fills the table without setting a primary key.
            baza.PolDajDS_DA(zapytanie, "KPWyplatyRejestr", ds, okresO, DbType.Int16, 2, 
                rejestr, DbType.AnsiStringFixedLength, 1, 
                rokMiesiac.Rok, DbType.Int16, 2,
                rokMiesiac.Miesiac, DbType.Int16, 2);
        }

		/// <summary>
		/// Pobiera kolejny nr listy dla danego rejestru.
		/// </summary>
		public static int DajKolejnyNrListy(char rejestr, RokMiesiac rokMiesiac)
		{
			// Takes the highest existing list number for the register and accounting month and
			// adds 1. COALESCE makes the first list 1. For example, lists 1, 2 and 5 give 6. The
			// query is not filtered by okresO.
			string zapytanie = "SELECT" +
				"\tCOALESCE(MAX(NrListy), 0) + 1" +
				"\r\nFROM	KPWyplatyRejestr"+
				"\r\nWHERE	RejestrLP = @0"+
				"\r\n	AND	RokObrach = @1" +
				"\r\n	AND	McObrach = @2";

			// This only reads. No row is reserved, so the number is taken only when a later Dopisz
			// inserts it.
			return baza.PolDajInt(zapytanie, 
				rejestr, DbType.AnsiStringFixedLength, 1, 
				rokMiesiac.Rok, DbType.Int16, 2,
				rokMiesiac.Miesiac, DbType.Int16, 2);
		}

		/// <summary>
		/// Pobiera symbol waluty dla listy placowej.
		/// </summary>
		public static string DajSyWaluty(int okresO, char rejestr, RokMiesiac rokMiesiac, int nrListy)
		{
			string zapytanie = "SELECT" +
				"\tSyWaluty" +
				"\r\nFROM	KPWyplatyRejestr" +
				"\r\nWHERE	OkresO = @0" +
                "\r\n    AND RejestrLP = @1" +
				"\r\n	AND	RokObrach = @2" +
				"\r\n	AND	McObrach = @3" +
                "\r\n    AND NrListy = @4";

			// Stays null when no list has this key.
			string wynik = null;
			using (IDataReader dr = baza.PolDajDataReader(zapytanie, 
				okresO, DbType.Int16, 2,
				rejestr, DbType.AnsiStringFixedLength, 1, 
				rokMiesiac.Rok, DbType.Int16, 2,
				rokMiesiac.Miesiac, DbType.Int16, 2, 
				nrListy, DbType.Int16, 2))
			{
				// The key is complete, so at most one row is expected and only the first one read
				// is used.
				if (dr.Read())
				{
					wynik = dr.GetString(0);
				}
			}
			return wynik;
		}

		/// <summary>
		/// Sprawdza, czy lista ma wypelniona date zamkniecia.
		/// </summary>
		public static bool DajCzyListaZamknieta(int okresO, char rejestr, RokMiesiac rokMiesiac, int nrListy)
		{
			string zapytanie = "SELECT" +
				"\tDataZamkniecia" +
				"\r\nFROM	KPWyplatyRejestr" +
				"\r\nWHERE	OkresO = @0" +
                "\r\n    AND RejestrLP = @1" +
				"\r\n	AND	RokObrach = @2" +
				"\r\n	AND	McObrach = @3" +
                "\r\n    AND NrListy = @4";

			// Stays false when the list does not exist, so a missing list and an open list look
			// the same.
			bool wynik = false;
			using (IDataReader dr = baza.PolDajDataReader(zapytanie,
				okresO, DbType.Int16, 2,
				rejestr, DbType.AnsiStringFixedLength, 1, 
				rokMiesiac.Rok, DbType.Int16, 2,
				rokMiesiac.Miesiac, DbType.Int16, 2, 
				nrListy, DbType.Int16, 2))
			{
				if (dr.Read())
				{
					// A list counts as closed only when DataZamkniecia holds a value. OperZamyka
					// is not checked.
					wynik = !dr.IsDBNull(0);
				}
			}
			return wynik;
		}

		/// <summary>
		/// Sprawdza, czy w bazie danych jest taki wiersz bez sprawdzania okresu O.
		/// </summary>
		public static bool CzyIstniejeBezOkresu(char? rejestrLP, int? rokObrach, int? mcObrach, int? nrListy)
		{
			// Counts matches across all okresO values, so the same list number in several periods
			// still gives a count above zero.
			int ile = baza.PolDajInt("select count(*) from KPWyplatyRejestr where " +
					"RejestrLP=@0 AND RokObrach=@1 AND McObrach=@2 AND NrListy=@3",
					rejestrLP==null ? (object)DBNull.Value : rejestrLP, DbType.StringFixedLength, rejestrLP==null ? 1 : 1,
					rokObrach==null ? (object)DBNull.Value : rokObrach, DbType.Int16, rokObrach==null ? 1 : 2,
					mcObrach==null ? (object)DBNull.Value : mcObrach, DbType.Int16, mcObrach==null ? 1 : 2,
					nrListy==null ? (object)DBNull.Value : nrListy, DbType.Int16, nrListy==null ? 1 : 2);

			return ile > 0;
		}

		/// <summary>
		/// Zwraca obiekt z bazy z pominieciem okresu O.
		/// </summary>
		public static KPWyplatyRejestr DajObiektBezOkresu(char? rejestrLP, int? rokObrach, int? mcObrach, int? nrListy)
		{
			// When several okresO periods share these four key parts, only the first row returned
			// is used, and there is no ORDER BY to fix which one that is.
			DataTable dt = baza.PolDajDT_DA("select okresO, rejestrLP, rokObrach, mcObrach, nrListy, wzorzec, " +
					"tytulListy, terminWyp, dataWyplaty, etap, syWaluty, dataOtwarcia, " +
					"operOtwiera, dataAkceptacji, operAkceptuje, dataZamkniecia, operZamyka, " +
					"dataPrzekazFK, operPrzekazFK, oper, dataCzas from KPWyplatyRejestr where " +
					"RejestrLP=@0 AND RokObrach=@1 AND McObrach=@2 AND NrListy=@3",
					rejestrLP==null ? (object)DBNull.Value : rejestrLP, DbType.StringFixedLength, rejestrLP==null ? 1 : 1,
					rokObrach==null ? (object)DBNull.Value : rokObrach, DbType.Int16, rokObrach==null ? 1 : 2,
					mcObrach==null ? (object)DBNull.Value : mcObrach, DbType.Int16, mcObrach==null ? 1 : 2,
					nrListy==null ? (object)DBNull.Value : nrListy, DbType.Int16, nrListy==null ? 1 : 2);

			KPWyplatyRejestr x = null;
			if (dt.Rows.Count > 0)
				x = DataRow2KPWyplatyRejestr(dt.Rows[0]);
			return x;
		}

		/// <summary>
		/// Zwraca obiekt z bazy na podstawie numeru rachunku.
		/// </summary>
		public static KPWyplatyRejestr DajObiekt(int? okresO, char? rejestrLP, int? rokObrach, int? mcObrach, KPUCRachunki rachunek)
		{
			// Gets the list number from the account's components as a string and splits it on '/'.
			// For example, a returned "x/y/3" gives the pieces "x", "y" and "3".
			string[] kawalkiNrListy = KPWyplatySkladniki.DajNrListyDlaRachunku(rachunek).Split('/');
			// The last piece is parsed as the list number. A string with no '/' is parsed whole,
			// and non-numeric text throws FormatException to the caller.
			int nrListy = int.Parse(kawalkiNrListy[kawalkiNrListy.Length - 1]);
			// The derived list number is always sent as a value. The other four key parts keep the
			// null-to-DBNull handling.
			DataTable dt = baza.PolDajDT_DA("select okresO, rejestrLP, rokObrach, mcObrach, nrListy, wzorzec, " +
					"tytulListy, terminWyp, dataWyplaty, etap, syWaluty, dataOtwarcia, " +
					"operOtwiera, dataAkceptacji, operAkceptuje, dataZamkniecia, operZamyka, " +
					"dataPrzekazFK, operPrzekazFK, oper, dataCzas from KPWyplatyRejestr where " +
					"OkresO=@0 AND RejestrLP=@1 AND RokObrach=@2 AND McObrach=@3 AND NrListy=@4",
					okresO==null ? (object)DBNull.Value : okresO, DbType.Int16, okresO==null ? 1 : 2,
					rejestrLP==null ? (object)DBNull.Value : rejestrLP, DbType.StringFixedLength, rejestrLP==null ? 1 : 1,
					rokObrach==null ? (object)DBNull.Value : rokObrach, DbType.Int16, rokObrach==null ? 1 : 2,
					mcObrach==null ? (object)DBNull.Value : mcObrach, DbType.Int16, mcObrach==null ? 1 : 2,
					nrListy, DbType.Int16, 2);

			KPWyplatyRejestr x = null;
			if (dt.Rows.Count > 0)
				x = DataRow2KPWyplatyRejestr(dt.Rows[0]);
			return x;
		}

		/// <summary>
		/// Pobiera unikatowe daty wyplaty dla podanego rejestru i miesiaca rozliczanego bez list 0.
		/// </summary>
		public static DateTime[] DajDatyWyplatyDlaRejestruIMcaBezListy0(int okresO, char rejestrLP, RokMiesiac rokMiesiac)
		{
			// NrListy <> 0 leaves out list 0, DISTINCT folds lists that share a date, and ORDER BY
			// returns the dates in ascending order.
			string zapytanie = "SELECT" +
					"\tDISTINCT DataWyplaty" +
					"\r\nFROM	KPWyplatyRejestr" +
					"\r\nWHERE	NrListy <> 0" +
                    "\r\n    AND OkresO = @0" +
					"\r\n	AND	RejestrLP = @1" +
					"\r\n	AND	RokObrach = @2" +
					"\r\n	AND	McObrach = @3" +
					"\r\nORDER BY    DataWyplaty";
			List<DateTime> lwynik = new List<DateTime>();
			using (IDataReader dr = baza.PolDajDataReader(zapytanie,
					okresO, DbType.Int16, 2,
					rejestrLP, DbType.AnsiStringFixedLength, 1, 
					rokMiesiac.Rok, DbType.Int16, 2,
					rokMiesiac.Miesiac, DbType.Int16, 2))
			{
				// Reads every row into the list, so an empty result gives an empty array rather
				// than null.
				while (dr.Read())
				{
					lwynik.Add(dr.GetDateTime(0));
				}
			}
			return lwynik.ToArray();
		}

		/// <summary>
		/// Pobiera unikatowe waluty dla podanego rejestru i daty wyplaty bez list 0.
		/// </summary>
		public static string[] DajWalutyListPlacDlaRejestruIDatyWyplatyBezListy0(char rejestrLP, DateTime dataWyplaty)
		{
			// The date must equal dataWyplaty exactly, including its time part, because the
			// comparison is plain equality.
			string zapytanie = "SELECT" +
					"\tDISTINCT SyWaluty" +
					"\r\nFROM	KPWyplatyRejestr" +
					"\r\nWHERE	NrListy <> 0" +
                    "\r\n    AND RejestrLP = @0" +
					"\r\n	AND	DataWyplaty = @1" +
					"\r\nORDER BY    SyWaluty";
			List<string> lwynik = new List<string>();
			using (IDataReader dr = baza.PolDajDataReader(zapytanie, 
					rejestrLP, DbType.AnsiStringFixedLength, 1, 
					dataWyplaty, DbType.DateTime, 4))
			{
				while (dr.Read())
				{
					lwynik.Add(dr.GetString(0));
				}
			}
			return lwynik.ToArray();
		}

		/// <summary>
		/// Pobiera unikatowe waluty dla podanego rejestru i miesiaca obrachunkowego bez list 0.
		/// </summary>
		public static string[] DajWalutyListPlacDlaRejestruIMcaObrachBezListy0(char rejestrLP, RokMiesiac rokMiesiacObrach)
		{
			// Filters on the accounting year and month columns. The next method filters on the
			// calendar month of the payment date instead.
			string zapytanie = "SELECT" +
					"\tDISTINCT SyWaluty" +
					"\r\nFROM	KPWyplatyRejestr" +
					"\r\nWHERE	NrListy <> 0" +
                    "\r\n    AND RejestrLP = @0" +
					"\r\n	AND	RokObrach = @1" +
                    "\r\n    AND McObrach = @2" +
					"\r\nORDER BY    SyWaluty";
			List<string> lwynik = new List<string>();
			using (IDataReader dr = baza.PolDajDataReader(zapytanie, 
					rejestrLP, DbType.AnsiStringFixedLength, 1, 
					rokMiesiacObrach.Rok, DbType.Int16, 2,
					rokMiesiacObrach.Miesiac, DbType.Int16, 2))
			{
				while (dr.Read())
				{
					lwynik.Add(dr.GetString(0));
				}
			}
			return lwynik.ToArray();
		}

		/// <summary>
		/// Pobiera unikatowe waluty dla podanego rejestru i miesiaca wyplaty bez list 0.
		/// </summary>
		public static string[] DajWalutyListPlacDlaRejestruIMcaWyplatyBezListy0(char rejestrLP, RokMiesiac rokMiesiacWyplaty)
		{
			// DATEPART splits DataWyplaty into year and month. For example, a payment on
			// 2023-06-10 matches year 2023 and month 6, whatever its accounting month is.
			string zapytanie = "SELECT" +
					"\tDISTINCT SyWaluty" +
					"\r\nFROM	KPWyplatyRejestr" +
					"\r\nWHERE	NrListy <> 0" +
                    "\r\n    AND RejestrLP = @0" +
					"\r\n	AND	DATEPART(YEAR, DataWyplaty) = @1" +
                    "\r\n    AND DATEPART(MONTH, DataWyplaty) = @2" +
					"\r\nORDER BY    SyWaluty";
			List<string> lwynik = new List<string>();
			using (IDataReader dr = baza.PolDajDataReader(zapytanie, 
					rejestrLP, DbType.AnsiStringFixedLength, 1, 
					rokMiesiacWyplaty.Rok, DbType.Int16, 2,
					rokMiesiacWyplaty.Miesiac, DbType.Int16, 2))
			{
				while (dr.Read())
				{
					lwynik.Add(dr.GetString(0));
				}
			}
			return lwynik.ToArray();
		}

		/// <summary>
		/// Pobiera kryteria wyszukiwania listy placy bez list 0.
		/// </summary>
		public static void DajListyPlacDlaRejestruWalutyDatyWyplatyBezListy0(char rejestrLP, DateTime dataWyplaty, string walutaLp, DataTable dt)
		{
			// Fills only the key columns, the title and the currency, and matches the payment date
			// and the currency exactly.
			string zapytanie = "SELECT" +
					"\tOkresO, RejestrLP, RokObrach, McObrach, NrListy, TytulListy, SyWaluty" +
					"\r\nFROM	KPWyplatyRejestr" +
					"\r\nWHERE	NrListy <> 0" +
                    "\r\n    AND RejestrLP = @0" +
					"\r\n	AND	DataWyplaty = @1" +
					"\r\n	AND	SyWaluty = @2";
			// Writes into dt's own DataSet under dt's table name, so dt must belong to a DataSet.
			// A null walutaLp throws at .Length before any query runs.
			baza.PolDajDS_DA(zapytanie, dt.TableName, dt.DataSet, 
					rejestrLP, DbType.AnsiStringFixedLength, 1, 
					dataWyplaty, DbType.DateTime, 4,
					walutaLp, DbType.AnsiString, walutaLp.Length);
		}

		/// <summary>
		/// Pobiera kryteria wyszukiwania listy placy bez list 0.
		/// </summary>
		public static void DajListyPlacDlaRejestruDatyWyplatyBezListy0(char rejestrLP, DateTime dataWyplaty, DataTable dt)
		{
			// Same columns as the previous method, but lists in every currency are returned for
			// the payment date.
			string zapytanie = "SELECT" +
					"\tOkresO, RejestrLP, RokObrach, McObrach, NrListy, TytulListy, SyWaluty" +
					"\r\nFROM	KPWyplatyRejestr" +
					"\r\nWHERE	NrListy<> 0" +
                    "\r\n    AND RejestrLP = @0" +
					"\r\n	AND	DataWyplaty = @1";
			baza.PolDajDS_DA(zapytanie, dt.TableName, dt.DataSet, 
					rejestrLP, DbType.AnsiStringFixedLength, 1, 
					dataWyplaty, DbType.DateTime, 4);
		}

		/// <summary>
		/// Pobiera kryteria wyszukiwania list placy bez list 0.
		/// </summary>
		public static void DajListyPlacDlaRejestruDatWyplatyBezListy0(char? rejestrLP, DateTime dataWyplatyOd, 
			DateTime dataWyplatyDo, DataTable dt)
		{
			// Passing null for the register turns "@0 IS NULL" true and returns lists from every
			// register. BETWEEN includes both ends of the date range.
			string zapytanie = "SELECT" +
					"\tOkresO, RejestrLP, RokObrach, McObrach, NrListy, TytulListy, SyWaluty" +
					"\r\nFROM	KPWyplatyRejestr" +
					"\r\nWHERE	NrListy<> 0" +
                    "\r\n    AND (@0 IS NULL OR" +
                    "\r\n        RejestrLP = @0)" +
					"\r\n	AND	DataWyplaty BETWEEN @1 AND @2";
			// A null register is sent as DBNull, which is what makes the "@0 IS NULL" branch
			// apply.
			baza.PolDajDS_DA(zapytanie, dt.TableName, dt.DataSet, 
					rejestrLP.HasValue?(object)rejestrLP.Value:DBNull.Value, DbType.AnsiStringFixedLength, 1, 
					dataWyplatyOd, DbType.DateTime, 4,
					dataWyplatyDo, DbType.DateTime, 4);
		}

		/// <summary>
		/// Pobiera kryteria wyszukiwania list placy bez list 0.
		/// </summary>
		public static DataTable DajListyPlacDlaRejestruDatWyplatyBezListy0(char rejestrLP, DateTime dataWyplatyOd,
			DateTime dataWyplatyDo)
		{
			// This overload takes a register that cannot be null and returns a new DataTable with
			// every column (*), instead of filling one the caller provides.
			string zapytanie = "SELECT" +
					"\t* FROM	KPWyplatyRejestr" +
					"\r\nWHERE	NrListy<> 0 AND RejestrLP = @0" +
					"\r\n	AND	DataWyplaty BETWEEN @1 AND @2";
			return baza.PolDajDT_DA(zapytanie, 
					rejestrLP, DbType.AnsiStringFixedLength, 1, 
					dataWyplatyOd, DbType.DateTime, 4,
					dataWyplatyDo, DbType.DateTime, 4);
		}

		/// <summary>
		/// Pobiera kryteria wyszukiwania list placy bez list 0.
		/// </summary>
		public static void DajListyPlacDlaRejestruMcaObrachBezListy0(char rejestrLP, RokMiesiac rokMiesiacObrach, DataTable dt)
		{
			// Filters on the stored accounting year and month columns, with list 0 left out.
			string zapytanie = "SELECT" +
					"\tOkresO, RejestrLP, RokObrach, McObrach, NrListy, TytulListy, SyWaluty" +
					"\r\nFROM	KPWyplatyRejestr" +
					"\r\nWHERE	NrListy<> 0"+
                    "\r\n    AND RejestrLP = @0" +
					"\r\n	AND	RokObrach = @1" + 
                    "\r\n    AND McObrach = @2";
			baza.PolDajDS_DA(zapytanie, dt.TableName, dt.DataSet, 
					rejestrLP, DbType.AnsiStringFixedLength, 1, 
					rokMiesiacObrach.Rok, DbType.Int16, 2,
					rokMiesiacObrach.Miesiac, DbType.Int16, 2);
		}

		/// <summary>
		/// Pobiera kryteria wyszukiwania list placy bez list 0.
		/// </summary>
		public static void DajListyPlacDlaRejestruMcyObrachBezListy0(char? rejestrLP, RokMiesiac rokMiesiacObrachOd, RokMiesiac rokMiesiacObrachDo, DataTable dt)
		{
			// Turns year and month into one number, year × 100 + month, so that ranges across a
			// year boundary order correctly. For example, 2022/11 to 2023/2 becomes 202211 to
			// 202302, which includes 202212 and 202301.
			string zapytanie = "SELECT" +
					"\tOkresO, RejestrLP, RokObrach, McObrach, NrListy, TytulListy, SyWaluty" +
					"\r\nFROM	KPWyplatyRejestr" +
					"\r\nWHERE	NrListy<> 0"+
                    "\r\n    AND (@0 IS NULL" +
                    "\r\n        OR RejestrLP = @0)" +
					"\r\n	AND	RokObrach * 100 + McObrach BETWEEN @1 * 100 + @2 AND @3 * 100 + @4";
			// The four Rok and Miesiac values fill @1 to @4 in order: from-year, from-month,
			// to-year, to-month.
			baza.PolDajDS_DA(zapytanie, dt.TableName, dt.DataSet, 
					rejestrLP.HasValue?(object)rejestrLP.Value:DBNull.Value, DbType.AnsiStringFixedLength, 1, 
					rokMiesiacObrachOd.Rok, DbType.Int16, 2,
					rokMiesiacObrachOd.Miesiac, DbType.Int16, 2, 
					rokMiesiacObrachDo.Rok, DbType.Int16, 2,
					rokMiesiacObrachDo.Miesiac, DbType.Int16, 2);
		}

		/// <summary>
		/// Pobiera kryteria wyszukiwania list placy bez list 0.
		/// </summary>
		public static void DajListyPlacDlaRejestruWalutyMcaObrachBezListy0(char rejestrLP, RokMiesiac rokMiesiacObrach, string walutaLp, DataTable dt)
		{
			string zapytanie = "SELECT" +
					"\tOkresO, RejestrLP, RokObrach, McObrach, NrListy, TytulListy, SyWaluty" +
					"\r\nFROM	KPWyplatyRejestr" +
					"\r\nWHERE	NrListy <> 0" +
                    "\r\n    AND RejestrLP = @0" +
					"\r\n	AND	RokObrach = @1" +
                    "\r\n    AND McObrach = @2" +
					"\r\n	AND	SyWaluty = @3";
			baza.PolDajDS_DA(zapytanie, dt.TableName, dt.DataSet, 
					rejestrLP, DbType.AnsiStringFixedLength, 1, 
					rokMiesiacObrach.Rok, DbType.Int16, 2,
					rokMiesiacObrach.Miesiac, DbType.Int16, 2, 
					walutaLp, DbType.AnsiString, walutaLp.Length);
		}

		/// <summary>
		/// Pobiera kryteria wyszukiwania list placy bez list 0.
		/// </summary>
		public static void DajListyPlacDlaRejestruMcaWyplatyBezListy0(char rejestrLP, RokMiesiac rokMiesiacWyplaty, DataTable dt)
		{
			string zapytanie = "SELECT" +
					"\tOkresO, RejestrLP, RokObrach, McObrach, NrListy, TytulListy, SyWaluty" +
					"\r\nFROM	KPWyplatyRejestr" +
					"\r\nWHERE	NrListy<> 0" +
                    "\r\n    AND RejestrLP = @0" +
					"\r\n	AND	DATEPART(YEAR, DataWyplaty) = @1" +
                    "\r\n    AND DATEPART(MONTH, DataWyplaty) = @2";
			baza.PolDajDS_DA(zapytanie, dt.TableName, dt.DataSet, 
					rejestrLP, DbType.AnsiStringFixedLength, 1, 
					rokMiesiacWyplaty.Rok, DbType.Int16, 2,
					rokMiesiacWyplaty.Miesiac, DbType.Int16, 2);
		}
		/// <summary>
		/// Pobiera kryteria wyszukiwania list placy bez list 0.
		/// </summary>
		public static void DajListyPlacDlaRejestruMcaWyplatyBezListy0RCA(char rejestrLP, RokMiesiac rokMiesiacWyplaty, DataTable dt)
		{
			// Same filter as DajListyPlacDlaRejestruMcaWyplatyBezListy0, but it returns every
			// column of the table.
			string zapytanie = "SELECT" +
					"\t*" +
					"\r\nFROM	KPWyplatyRejestr" +
					"\r\nWHERE	NrListy<> 0" +
                    "\r\n    AND RejestrLP = @0" +
					"\r\n	AND	DATEPART(YEAR, DataWyplaty) = @1" +
                    "\r\n    AND DATEPART(MONTH, DataWyplaty) = @2";
			baza.PolDajDS_DA(zapytanie, dt.TableName, dt.DataSet,
					rejestrLP, DbType.AnsiStringFixedLength, 1,
					rokMiesiacWyplaty.Rok, DbType.Int16, 2,
					rokMiesiacWyplaty.Miesiac, DbType.Int16, 2);
		}

		/// <summary>
		/// Despite the parameter name rokMiesiacWyplaty, its Rok and Miesiac are matched against
		/// the accounting columns RokObrach and McObrach, not against the payment date.
		/// </summary>
		public static void DajListyPlacDlaRejestruMcaWyplatyBezListy0RCA_McObrach(char rejestrLP, RokMiesiac rokMiesiacWyplaty, DataTable dt)
		{
			// Selects every column for one register and accounting month, with list 0 left out.
			string zapytanie = "SELECT" +
					"\t*" +
					"\r\nFROM	KPWyplatyRejestr" +
					"\r\nWHERE	NrListy<> 0" +
                    "\r\n    AND RejestrLP = @0" +
					"\r\n	AND	RokObrach = @1" +
                    "\r\n    AND McObrach = @2";
			baza.PolDajDS_DA(zapytanie, dt.TableName, dt.DataSet,
					rejestrLP, DbType.AnsiStringFixedLength, 1,
					rokMiesiacWyplaty.Rok, DbType.Int16, 2,
					rokMiesiacWyplaty.Miesiac, DbType.Int16, 2);
		}

		/// <summary>
		/// Pobiera kryteria wyszukiwania list placy bez list 0.
		/// </summary>
		public static void DajListyPlacDlaRejestruWalutyMcaWyplatyBezListy0(char rejestrLP, RokMiesiac rokMiesiacWyplaty, string walutaLp, DataTable dt)
		{
			// Combines the calendar month of the payment date with an exact currency match. A null
			// walutaLp throws at .Length.
			string zapytanie = "SELECT" +
					"\tOkresO, RejestrLP, RokObrach, McObrach, NrListy, TytulListy, SyWaluty" +
					"\r\nFROM	KPWyplatyRejestr" +
					"\r\nWHERE	NrListy <> 0" +
                    "\r\n    AND RejestrLP = @0" +
					"\r\n	AND	DATEPART(YEAR, DataWyplaty) = @1" +
                    "\r\n    AND DATEPART(MONTH, DataWyplaty) = @2" +
					"\r\n	AND	SyWaluty = @3";
			baza.PolDajDS_DA(zapytanie, dt.TableName, dt.DataSet, 
					rejestrLP, DbType.AnsiStringFixedLength, 1, 
					rokMiesiacWyplaty.Rok, DbType.Int16, 2,
					rokMiesiacWyplaty.Miesiac, DbType.Int16, 2, 
					walutaLp, DbType.AnsiString, walutaLp.Length);
		}

		/// <summary>
		/// Pobiera kryteria wyszukiwania list placy bez list 0.
		/// </summary>
		public static void DajListyPlacDlaRejestruMcyNaleznychBezListy0(char? rejestrLP, RokMiesiac rokMiesiacNaleznyOd, 
			RokMiesiac rokMiesiacNaleznyDo, DataTable dt)
		{
			// Keeps a list when at least one of its components, matched on all five key columns,
			// has a due year and month (RokNalezny, McNalezny) within the range. The year × 100 +
			// month encoding works the same way as in DajListyPlacDlaRejestruMcyObrachBezListy0.
			string zapytanie = "SELECT" +
					"\tRej.OkresO, Rej.RejestrLP, Rej.RokObrach, Rej.McObrach, Rej.NrListy, Rej.TytulListy, Rej.SyWaluty" +
					"\r\nFROM	KPWyplatyRejestr Rej" +
					"\r\nWHERE	Rej.NrListy<> 0" +
                    "\r\n    AND (@0 IS NULL" +
                    "\r\n        OR Rej.RejestrLP = @0)" +
					"\r\n	AND	EXISTS (SELECT  *" +
                    "\r\n                FROM    KPWyplatySkladniki Wew" +
                    "\r\n                WHERE   Wew.OkresO = Rej.OkresO" +
                    "\r\n                    AND Wew.RejestrLP = Rej.RejestrLP" +
                    "\r\n                    AND Wew.RokObrach = Rej.RokObrach" +
                    "\r\n                    AND Wew.McObrach = Rej.McObrach" +
                    "\r\n                    AND Wew.NrListy = Rej.NrListy" +
                    "\r\n                    AND Wew.RokNalezny * 100 + Wew.McNalezny BETWEEN @1 * 100 + @2 AND @3 * 100 + @4)";
			// A null register is sent as DBNull, so "@0 IS NULL" holds and lists from every
			// register are searched.
			baza.PolDajDS_DA(zapytanie, dt.TableName, dt.DataSet, 
					rejestrLP.HasValue?(object)rejestrLP.Value:DBNull.Value, DbType.AnsiStringFixedLength, 1, 
					rokMiesiacNaleznyOd.Rok, DbType.Int16, 2,
					rokMiesiacNaleznyOd.Miesiac, DbType.Int16, 2, 
					rokMiesiacNaleznyDo.Rok, DbType.Int16, 2,
					rokMiesiacNaleznyDo.Miesiac, DbType.Int16, 2);
		}

		/// <summary>
		/// Aktualizuje etap rejestru.
		/// </summary>
		public static void AktualizujEtapRejestru(int okresO, char rejestrLP, RokMiesiac rokMiesiac, int nrListy)
		{
			// Sets Etap to the highest PochodzenieEtap among the list's components, or '0' when
			// the list has none. The last condition repeats that subquery and skips the update
			// when Etap already holds the same value. When Etap is NULL, the <> comparison is not
			// true, so such a row is not updated.
			string zapytanie = "UPDATE	KPWyplatyRejestr" +
					"\r\nSET		Etap = (SELECT	COALESCE(MAX(Skl.PochodzenieEtap), '0')" +
					"\r\n				FROM	KpWyplatySkladniki Skl" +
					"\r\n				WHERE	Skl.OkresO = @0" +
					"\r\n					AND	Skl.RejestrLP = @1" +
					"\r\n					AND	Skl.RokObrach = @2" +
					"\r\n					AND	Skl.McObrach = @3" +
					"\r\n					AND	Skl.NrListy = @4)" +
					"\r\nWHERE	OkresO = @0" +
					"\r\n	AND	RejestrLP = @1" +
					"\r\n	AND	RokObrach = @2" +
					"\r\n	AND	McObrach = @3" +
					"\r\n	AND	NrListy = @4" +
					"\r\n	--aby nie tworzyc loga jezeli wartosc jest taka sama" +
					"\r\n	AND Etap <> (SELECT	COALESCE(MAX(Skl.PochodzenieEtap), '0')" +
					"\r\n				FROM	KpWyplatySkladniki Skl" +
					"\r\n				WHERE	Skl.OkresO = @0" +
					"\r\n					AND	Skl.RejestrLP = @1" +
					"\r\n					AND	Skl.RokObrach = @2" +
					"\r\n					AND	Skl.McObrach = @3" +
					"\r\n					AND	Skl.NrListy = @4)";
			// The same five parameters serve both the subqueries and the outer WHERE, because each
			// name @0 to @4 is reused.
			baza.PolBezW(zapytanie, 
				okresO, DbType.Int16, 2,
				rejestrLP, DbType.AnsiStringFixedLength, 1, 
				rokMiesiac.Rok, DbType.Int16, 2,
				rokMiesiac.Miesiac, DbType.Int16, 2, 
				nrListy, DbType.Int16, 2);
		}
		/// <summary>
		/// Sprawdza w bazie minimalny numer roku obrachunkowego.
		/// </summary>
		public static int? DajMinimalnyRokObrach()
		{
			// MIN over an empty table gives one row holding NULL, and the check below turns that
			// into a null result.
			string zapytanie = "SELECT" +
			"\tMIN(RokObrach)" +
			"\r\nFROM	KPWyplatyRejestr";
			int? wynik = null;
			using (IDataReader dr = baza.PolDajDataReader(zapytanie))
			{
				// Checking for DBNull first keeps an empty table from reaching GetInt16.
				if (dr.Read() && !dr.IsDBNull(0))
				{
					// GetInt16 requires RokObrach to come back as a 16-bit value, in line with the
					// Int16 parameters used everywhere else for this column.
					wynik = dr.GetInt16(0);
				}
			}
			return wynik;
		}

        /// <summary>
        /// Loads every register whose payment date falls in the given calendar year and month into
        /// the typed KPWyplatyRejestr table of the export DataSet, and returns that same DataSet.
        /// </summary>
        public static DSExportZus DajWyplatyZaRokMiesiac_ExportZusRaportRSA2(DSExportZus ds, int rok, int miesiac)
        {
            // YEAR() and MONTH() act on DataWyplaty, so rows with a NULL payment date never match.
            string zapytanie = "SELECT        OkresO, RejestrLP, RokObrach, McObrach, NrListy, Wzorzec, TytulListy, TerminWyp, DataWyplaty, Etap, SyWaluty, DataOtwarcia, OperOtwiera, \r\n                         " +
                "DataAkceptacji, OperAkceptuje, DataZamkniecia, OperZamyka, DataPrzekazFK, OperPrzekazFK, Oper, DataCzas\r\n" +
                 "                  FROM            KPWyplatyRejestr\r\n" +
                 "                  WHERE        (YEAR(DataWyplaty) = @0) AND (MONTH(DataWyplaty) = @1)";

            try {
                // Uses the typed table's own TableName, so the rows land in ds.KPWyplatyRejestr
                // rather than in a new table.
                baza.PolDajDS_DA(zapytanie, ds.KPWyplatyRejestr.TableName, ds, rok, DbType.Int32, 4, miesiac, DbType.Int32, 4);
            }
            catch(Exception ex) {
                throw ex;
            }
        
            return ds;
        }

        /// <summary>
        /// Pobiera rejestry list placy z data wyplaty w podanym okresie.
        /// </summary>
        public static DSExportZus DajWyplatyZaOkres_ExportZusDrukRSA3(DSExportZus ds, DateTime okresOd, DateTime okresDo)
        {
            // Both ends of the range are inclusive, and the comparison uses the full date and
            // time. For example, an okresDo of midnight excludes payments later on that same day.
            string zapytanie = "SELECT        OkresO, RejestrLP, RokObrach, McObrach, NrListy, Wzorzec, TytulListy, TerminWyp, DataWyplaty, Etap, SyWaluty, DataOtwarcia, OperOtwiera, \r\n                         " +
                    "DataAkceptacji, OperAkceptuje, DataZamkniecia, OperZamyka, DataPrzekazFK, OperPrzekazFK, Oper, DataCzas\r\n" +
                     "                  FROM            KPWyplatyRejestr\r\n" +
                     "                  WHERE        (DataWyplaty >= @0 AND DataWyplaty <= @1)";
            try
            {
                baza.PolDajDS_DA(zapytanie, ds.KPWyplatyRejestr.TableName, ds, okresOd, DbType.DateTime, 4, okresDo, DbType.DateTime, 4);

            }
            catch (Exception ex)
            {
                throw ex;
            }

            return ds;
        }
    }
}
