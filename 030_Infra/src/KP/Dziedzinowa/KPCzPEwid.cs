/*
 * Maps rows of the KPCzPEwid table to objects and back, with each row identified by the four
 * columns NrEwid, TypUmowy, NrUmowy and LpZapisu. SetBaza and SetUprawnienia must be called first:
 * every query goes through the static baza, and Dopisz and Modyfikuj stamp the row with upr.Login.
 * Reads fill a DataSet or DataTable, or build an object through DataRow2KPCzPEwid. Writes pass
 * each value to PolBezW as a triple of value, DbType and size, with null sent as DBNull. The later
 * static methods delete or select a contract's rows by date range, give the next ordinal, and sum
 * stored hours to test daily and yearly limits.
 */
using System;
using System.Data;
using System.Linq;
using Infra.Bazy;
using Infra.Bezpieczenstwo;
using Infra.GarmeTor.XKPSlowniki;
using Infra.GarmeTor.XKP.StrukturyDanychKP;
using Infra.KP.Kadry.KPEKP.Model;

namespace Infra.KP.Dziedzinowa
{
    [Infra.Formy.InitDb]
    [Infra.Formy.InitUpr]
	public class KPCzPEwid :  Infra.Standardy.IKlasaDziedzinowa
	{
		/// <summary>
		/// The first four fields form the row key used by DajObiekt, CzyIstnieje, Modyfikuj, Usun,
		/// SzukajPozWDT and the primary key set in DajWszystko.
		/// </summary>
		public Int32? nrEwid;
		public Char? typUmowy;
		public String nrUmowy;
		public Int32? lpZapisu;
		public Char? typZapisu;
		public Char? rodzajGodzin;
		public DateTime? dataDD;
		public Int32? nrKal;
		public String rodzajDnia;
		public Decimal? czasPracy;
		public DateTime? dataRozpPracy;
		public DateTime? dataZakPracy;
		public Char? nrZmiany;
		public Decimal? godzRozpPracy;
		public Decimal? godzZakPracy;
		public String kodSklGodzin;
		public Boolean? liczycDodZmianowy;
		public Decimal? godzNocne;
		public Decimal? godzSwiatNiedz;
		public Decimal? przelicznikCzasuWolnego;
		public Int32? nrAbsencjiWN;
		public String syDokumentu;
		public String nrDokumentu;
		public Boolean? gNPozaLimitem;
		public Int32? rokMcListyPlac;
		public Int32? nrListyPlac;
        public DateTime? dataGenerLP;
		/// <summary>
		/// Dopisz and Modyfikuj do not send this field or dataCzas: they write upr.Login and the
		/// server's GetDate() instead. In the database these two values describe the last write,
		/// whatever the object holds.
		/// </summary>
		public String oper;
		public DateTime? dataCzas;

        /// <summary>
        /// Shared by every instance and every static method. Until SetBaza runs it is null, so any
        /// query made before then throws NullReferenceException.
        /// </summary>
        private static DostepBd baza;
        private static Uprawnienia upr;
        /// <summary>
        /// Replaces the connection for the whole class at once. Objects created earlier use the new
        /// one from then on.
        /// </summary>
        public static void SetBaza(DostepBd baza1) { 
            baza = baza1;
        }

        /// <summary>
        /// Same as SetBaza, for the user context; Dopisz, Modyfikuj and Usun read upr.Login from it
        /// at call time.
        /// </summary>
        public static void SetUprawnienia(Uprawnienia upr1)
        {
            upr = upr1;
        }

		/// <summary>
		/// Copies all 29 values as given, nulls included, with no validation; key parts left null
		/// make later key lookups by this object match nothing.
		/// </summary>
		public KPCzPEwid(Int32? nrEwid, Char? typUmowy, String nrUmowy, Int32? lpZapisu, Char? typZapisu, Char? rodzajGodzin, DateTime? dataDD, Int32? nrKal, String rodzajDnia, Decimal? czasPracy, DateTime? dataRozpPracy, DateTime? dataZakPracy, Char? nrZmiany, Decimal? godzRozpPracy, Decimal? godzZakPracy, String kodSklGodzin, Boolean? liczycDodZmianowy, Decimal? godzNocne, Decimal? godzSwiatNiedz, Decimal? przelicznikCzasuWolnego, Int32? nrAbsencjiWN, String syDokumentu, String nrDokumentu, Boolean? gNPozaLimitem, Int32? rokMcListyPlac, Int32? nrListyPlac,  DateTime? dataGenerLP, String oper, DateTime? dataCzas)
		{
			this.nrEwid = nrEwid;
			this.typUmowy = typUmowy;
			this.nrUmowy = nrUmowy;
			this.lpZapisu = lpZapisu;
			this.typZapisu = typZapisu;
			this.rodzajGodzin = rodzajGodzin;
			this.dataDD = dataDD;
			this.nrKal = nrKal;
			this.rodzajDnia = rodzajDnia;
			this.czasPracy = czasPracy;
			this.dataRozpPracy = dataRozpPracy;
			this.dataZakPracy = dataZakPracy;
			this.nrZmiany = nrZmiany;
			this.godzRozpPracy = godzRozpPracy;
			this.godzZakPracy = godzZakPracy;
			this.kodSklGodzin = kodSklGodzin;
			this.liczycDodZmianowy = liczycDodZmianowy;
			this.godzNocne = godzNocne;
			this.godzSwiatNiedz = godzSwiatNiedz;
			this.przelicznikCzasuWolnego = przelicznikCzasuWolnego;
			this.nrAbsencjiWN = nrAbsencjiWN;
			this.syDokumentu = syDokumentu;
			this.nrDokumentu = nrDokumentu;
			this.gNPozaLimitem = gNPozaLimitem;
			this.rokMcListyPlac = rokMcListyPlac;
			this.nrListyPlac = nrListyPlac;
			this.dataGenerLP = dataGenerLP;
			this.oper = oper;
			this.dataCzas = dataCzas;
		}

		/// <summary>
		/// Fills non-null defaults so that DataRow2KPCzPEwid, which starts from this constructor,
		/// keeps a usable value for any column it cannot read. nrAbsencjiWN is not assigned here
		/// and stays null, and dataGenerLP is set to null on purpose.
		/// </summary>
		public KPCzPEwid()
		{
			nrEwid = 0;
			typUmowy = '\0';
			nrUmowy = "";
			lpZapisu = 0;
			typZapisu = '\0';
			rodzajGodzin = '\0';
			dataDD = DateTime.MinValue;
			nrKal = 0;
			rodzajDnia = "";
			czasPracy = 0m;
			dataRozpPracy = DateTime.MinValue;
			dataZakPracy = DateTime.MinValue;
			nrZmiany = '\0';
			godzRozpPracy = 0m;
			godzZakPracy = 0m;
			kodSklGodzin = "";
			liczycDodZmianowy = false;
			godzNocne = 0m;
			godzSwiatNiedz = 0m;
			przelicznikCzasuWolnego = 0m;
			syDokumentu = "";
			nrDokumentu = "";
			gNPozaLimitem = false;
			rokMcListyPlac = 0;
			nrListyPlac = 0;
			dataGenerLP = null;
			oper = "";
			dataCzas = DateTime.MinValue;
		}

		/// <summary>
		/// Loads the whole table into the DataSet table named KPCzPEwid, then sets its primary key
		/// so callers can use Rows.Find with the four key values. DataColumnCollection falls back
		/// to case-insensitive name lookup, so Columns["NrEwid"] finds the column selected as
		/// nrEwid.
		/// </summary>
		public static DataSet DajWszystko(DataSet ds)
		{
			baza.PolDajDS_DA("select " +
				"nrEwid, "+
				"typUmowy, "+
				"nrUmowy, "+
				"lpZapisu, "+
				"typZapisu, "+
				"rodzajGodzin, "+
				"dataDD, "+
				"nrKal, "+
				"rodzajDnia, "+
				"czasPracy, "+
				"dataRozpPracy, "+
				"dataZakPracy, "+
				"nrZmiany, "+
				"godzRozpPracy, "+
				"godzZakPracy, "+
				"kodSklGodzin, "+
				"liczycDodZmianowy, "+
				"godzNocne, "+
				"godzSwiatNiedz, "+
				"przelicznikCzasuWolnego, "+
				"nrAbsencjiWN, "+
				"syDokumentu, "+
				"nrDokumentu, "+
				"gNPozaLimitem, "+
				"rokMcListyPlac, "+
				"nrListyPlac, "+
                "dataGenerLP, "+
				"oper, "+
				"dataCzas "+
				"from KPCzPEwid", "KPCzPEwid", ds);
			// If the table already existed in ds with a different shape, a Columns lookup here can
			// return null and setting the key throws; the same ds is returned so calls can be
			// chained.
			ds.Tables["KPCzPEwid"].PrimaryKey = new DataColumn[]{ds.Tables["KPCzPEwid"].Columns["NrEwid"], ds.Tables["KPCzPEwid"].Columns["TypUmowy"], ds.Tables["KPCzPEwid"].Columns["NrUmowy"], ds.Tables["KPCzPEwid"].Columns["LpZapisu"]};
			return ds;
		}

		/// <summary>
		/// Each key part is sent as a value, DbType and size triple: Int32 with size 4, the type
		/// char with size 1, and nrUmowy with its own length, e.g. "U12" gives size 3. A null part
		/// becomes DBNull with size 1, and under standard SQL comparison that matches no row.
		/// </summary>
		public static KPCzPEwid DajObiekt(Int32? nrEwid, Char? typUmowy, String nrUmowy, Int32? lpZapisu)
		{
			DataTable dt = baza.PolDajDT_DA("select " +
				"nrEwid, "+
				"typUmowy, "+
				"nrUmowy, "+
				"lpZapisu, "+
				"typZapisu, "+
				"rodzajGodzin, "+
				"dataDD, "+
				"nrKal, "+
				"rodzajDnia, "+
				"czasPracy, "+
				"dataRozpPracy, "+
				"dataZakPracy, "+
				"nrZmiany, "+
				"godzRozpPracy, "+
				"godzZakPracy, "+
				"kodSklGodzin, "+
				"liczycDodZmianowy, "+
				"godzNocne, "+
				"godzSwiatNiedz, "+
				"przelicznikCzasuWolnego, "+
				"nrAbsencjiWN, "+
				"syDokumentu, "+
				"nrDokumentu, "+
				"gNPozaLimitem, "+
				"rokMcListyPlac, "+
				"nrListyPlac, "+
                "dataGenerLP, "+
				"oper, "+
				"dataCzas "+
                " from KPCzPEwid where NrEwid=@0 AND TypUmowy=@1 AND NrUmowy=@2 AND LpZapisu=@3",  nrEwid == null ? (object)DBNull.Value : nrEwid, DbType.Int32, nrEwid == null ? 1 : 4, typUmowy == null ? (object)DBNull.Value : typUmowy, DbType.StringFixedLength, typUmowy == null ? 1 : 1, nrUmowy!=null ? (object)nrUmowy : DBNull.Value, DbType.AnsiString, nrUmowy==null ? 1 : nrUmowy.Length, lpZapisu == null ? (object)DBNull.Value : lpZapisu, DbType.Int32, lpZapisu == null ? 1 : 4  );
            // Stays null when no row matches; with several rows only the first is converted.
            KPCzPEwid x = null;
			if(dt.Rows.Count > 0) {
				x = DataRow2KPCzPEwid(dt.Rows[0]);
			} 
			return x;
		}

		/// <summary>
		/// Uses the same key parameters as DajObiekt but only counts rows, so no DataRow conversion
		/// is done.
		/// </summary>
		public static Boolean CzyIstnieje(Int32? nrEwid, Char? typUmowy, String nrUmowy, Int32? lpZapisu)
		{
			Int32 ilu = baza.PolDajInt("select count(*) from KPCzPEwid where NrEwid=@0 AND TypUmowy=@1 AND NrUmowy=@2 AND LpZapisu=@3",  nrEwid == null ? (object)DBNull.Value : nrEwid, DbType.Int32, nrEwid == null ? 1 : 4, typUmowy == null ? (object)DBNull.Value : typUmowy, DbType.StringFixedLength, typUmowy == null ? 1 : 1, nrUmowy!=null ? (object)nrUmowy : DBNull.Value, DbType.AnsiString, nrUmowy==null ? 1 : nrUmowy.Length, lpZapisu == null ? (object)DBNull.Value : lpZapisu, DbType.Int32, lpZapisu == null ? 1 : 4  );
			return ilu > 0;
		}

		public Boolean Dopisz()
		{
			string sql = "insert into KPCzPEwid(NrEwid, TypUmowy, NrUmowy, LpZapisu, TypZapisu, RodzajGodzin, DataDD, NrKal, RodzajDnia, CzasPracy, DataRozpPracy, DataZakPracy, NrZmiany, GodzRozpPracy, GodzZakPracy, KodSklGodzin, LiczycDodZmianowy, GodzNocne, GodzSwiatNiedz, PrzelicznikCzasuWolnego, NrAbsencjiWN, SyDokumentu, NrDokumentu, GNPozaLimitem, RokMcListyPlac, NrListyPlac, DataGenerLP, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, @6, @7, @8, @9, @10, @11, @12, @13, @14, @15, @16, @17, @18, @19, @20, @21, @22, @23, @24, @25, @26, @27, GetDate())";
			baza.PolBezW(sql, nrEwid == null ? (object)DBNull.Value : nrEwid, DbType.Int32, nrEwid == null ? 1 : 4, typUmowy == null ? (object)DBNull.Value : typUmowy, DbType.StringFixedLength, typUmowy == null ? 1 : 1, nrUmowy!=null ? (object)nrUmowy : DBNull.Value, DbType.AnsiString, nrUmowy==null ? 1 : nrUmowy.Length, lpZapisu == null ? (object)DBNull.Value : lpZapisu, DbType.Int32, lpZapisu == null ? 1 : 4, typZapisu == null ? (object)DBNull.Value : typZapisu, DbType.StringFixedLength, typZapisu == null ? 1 : 1, rodzajGodzin == null ? (object)DBNull.Value : rodzajGodzin, DbType.StringFixedLength, rodzajGodzin == null ? 1 : 1, dataDD == null ? (object)DBNull.Value : dataDD, DbType.DateTime, dataDD == null ? 1 : 4, nrKal == null ? (object)DBNull.Value : nrKal, DbType.Int16, nrKal == null ? 1 : 2, rodzajDnia!=null ? (object)rodzajDnia : DBNull.Value, DbType.AnsiString, rodzajDnia==null ? 1 : rodzajDnia.Length, new Paczka(czasPracy == null ? (object)DBNull.Value : czasPracy, 6,2), DbType.Decimal, 5, dataRozpPracy == null ? (object)DBNull.Value : dataRozpPracy, DbType.DateTime, dataRozpPracy == null ? 1 : 4, dataZakPracy == null ? (object)DBNull.Value : dataZakPracy, DbType.DateTime, dataZakPracy == null ? 1 : 4, nrZmiany == null ? (object)DBNull.Value : nrZmiany, DbType.StringFixedLength, nrZmiany == null ? 1 : 1, new Paczka(godzRozpPracy == null ? (object)DBNull.Value : godzRozpPracy, 4,2), DbType.Decimal, 5, new Paczka(godzZakPracy == null ? (object)DBNull.Value : godzZakPracy, 4,2), DbType.Decimal, 5, kodSklGodzin!=null ? (object)kodSklGodzin : DBNull.Value, DbType.AnsiString, kodSklGodzin==null ? 1 : kodSklGodzin.Length, liczycDodZmianowy == null ? (object)DBNull.Value : liczycDodZmianowy, DbType.Boolean, liczycDodZmianowy == null ? 1 : 1, new Paczka(godzNocne == null ? (object)DBNull.Value : godzNocne, 4,2), DbType.Decimal, 5, new Paczka(godzSwiatNiedz == null ? (object)DBNull.Value : godzSwiatNiedz, 4,2), DbType.Decimal, 5, new Paczka(przelicznikCzasuWolnego == null ? (object)DBNull.Value : przelicznikCzasuWolnego, 2,1), DbType.Decimal, 5, nrAbsencjiWN == null ? (object)DBNull.Value : nrAbsencjiWN, DbType.Int32, nrAbsencjiWN == null ? 1 : 4, syDokumentu!=null ? (object)syDokumentu : DBNull.Value, DbType.AnsiString, syDokumentu==null ? 1 : syDokumentu.Length, nrDokumentu!=null ? (object)nrDokumentu : DBNull.Value, DbType.AnsiString, nrDokumentu==null ? 1 : nrDokumentu.Length, gNPozaLimitem == null ? (object)DBNull.Value : gNPozaLimitem, DbType.Boolean, gNPozaLimitem == null ? 1 : 1, rokMcListyPlac == null ? (object)DBNull.Value : rokMcListyPlac, DbType.Int32, rokMcListyPlac == null ? 1 : 4, nrListyPlac == null ? (object)DBNull.Value : nrListyPlac, DbType.Int16, nrListyPlac == null ? 1 : 2, dataGenerLP == null ? (object)DBNull.Value : dataGenerLP, DbType.DateTime, dataGenerLP == null ? 1 : 4, upr.Login, DbType.AnsiString, upr.Login.Length  );
			return true;
		}

		public Boolean Modyfikuj()
		{
			string sql = "update KPCzPEwid set NrEwid=@0, TypUmowy=@1, NrUmowy=@2, LpZapisu=@3, TypZapisu=@4, RodzajGodzin=@5, DataDD=@6, NrKal=@7, RodzajDnia=@8, CzasPracy=@9, DataRozpPracy=@10, DataZakPracy=@11, NrZmiany=@12, GodzRozpPracy=@13, GodzZakPracy=@14, KodSklGodzin=@15, LiczycDodZmianowy=@16, GodzNocne=@17, GodzSwiatNiedz=@18, PrzelicznikCzasuWolnego=@19, NrAbsencjiWN=@20, SyDokumentu=@21, NrDokumentu=@22, GNPozaLimitem=@23, RokMcListyPlac=@24, NrListyPlac=@25, DataGenerLP=@26, Oper=@27, DataCzas=GetDate() where NrEwid=@28 and TypUmowy=@29 and NrUmowy=@30 and LpZapisu=@31";
			baza.PolBezW(sql, nrEwid == null ? (object)DBNull.Value : nrEwid, DbType.Int32, nrEwid == null ? 1 : 4, typUmowy == null ? (object)DBNull.Value : typUmowy, DbType.StringFixedLength, typUmowy == null ? 1 : 1, nrUmowy!=null ? (object)nrUmowy : DBNull.Value, DbType.AnsiString, nrUmowy==null ? 1 : nrUmowy.Length, lpZapisu == null ? (object)DBNull.Value : lpZapisu, DbType.Int32, lpZapisu == null ? 1 : 4, typZapisu == null ? (object)DBNull.Value : typZapisu, DbType.StringFixedLength, typZapisu == null ? 1 : 1, rodzajGodzin == null ? (object)DBNull.Value : rodzajGodzin, DbType.StringFixedLength, rodzajGodzin == null ? 1 : 1, dataDD == null ? (object)DBNull.Value : dataDD, DbType.DateTime, dataDD == null ? 1 : 4, nrKal == null ? (object)DBNull.Value : nrKal, DbType.Int16, nrKal == null ? 1 : 2, rodzajDnia!=null ? (object)rodzajDnia : DBNull.Value, DbType.AnsiString, rodzajDnia==null ? 1 : rodzajDnia.Length, new Paczka(czasPracy == null ? (object)DBNull.Value : czasPracy, 6,2), DbType.Decimal, 5, dataRozpPracy == null ? (object)DBNull.Value : dataRozpPracy, DbType.DateTime, dataRozpPracy == null ? 1 : 4, dataZakPracy == null ? (object)DBNull.Value : dataZakPracy, DbType.DateTime, dataZakPracy == null ? 1 : 4, nrZmiany == null ? (object)DBNull.Value : nrZmiany, DbType.StringFixedLength, nrZmiany == null ? 1 : 1, new Paczka(godzRozpPracy == null ? (object)DBNull.Value : godzRozpPracy, 4,2), DbType.Decimal, 5, new Paczka(godzZakPracy == null ? (object)DBNull.Value : godzZakPracy, 4,2), DbType.Decimal, 5, kodSklGodzin!=null ? (object)kodSklGodzin : DBNull.Value, DbType.AnsiString, kodSklGodzin==null ? 1 : kodSklGodzin.Length, liczycDodZmianowy == null ? (object)DBNull.Value : liczycDodZmianowy, DbType.Boolean, liczycDodZmianowy == null ? 1 : 1, new Paczka(godzNocne == null ? (object)DBNull.Value : godzNocne, 4,2), DbType.Decimal, 5, new Paczka(godzSwiatNiedz == null ? (object)DBNull.Value : godzSwiatNiedz, 4,2), DbType.Decimal, 5, new Paczka(przelicznikCzasuWolnego == null ? (object)DBNull.Value : przelicznikCzasuWolnego, 2,1), DbType.Decimal, 5, nrAbsencjiWN == null ? (object)DBNull.Value : nrAbsencjiWN, DbType.Int32, nrAbsencjiWN == null ? 1 : 4, syDokumentu!=null ? (object)syDokumentu : DBNull.Value, DbType.AnsiString, syDokumentu==null ? 1 : syDokumentu.Length, nrDokumentu!=null ? (object)nrDokumentu : DBNull.Value, DbType.AnsiString, nrDokumentu==null ? 1 : nrDokumentu.Length, gNPozaLimitem == null ? (object)DBNull.Value : gNPozaLimitem, DbType.Boolean, gNPozaLimitem == null ? 1 : 1, rokMcListyPlac == null ? (object)DBNull.Value : rokMcListyPlac, DbType.Int32, rokMcListyPlac == null ? 1 : 4, nrListyPlac == null ? (object)DBNull.Value : nrListyPlac, DbType.Int16, nrListyPlac == null ? 1 : 2, dataGenerLP == null ? (object)DBNull.Value : dataGenerLP, DbType.DateTime, dataGenerLP == null ? 1 : 4, upr.Login, DbType.AnsiString, upr.Login.Length,nrEwid == null ? (object)DBNull.Value : nrEwid, DbType.Int32, nrEwid == null ? 1 : 4, typUmowy == null ? (object)DBNull.Value : typUmowy, DbType.StringFixedLength, typUmowy == null ? 1 : 1, nrUmowy!=null ? (object)nrUmowy : DBNull.Value, DbType.AnsiString, nrUmowy==null ? 1 : nrUmowy.Length, lpZapisu == null ? (object)DBNull.Value : lpZapisu, DbType.Int32, lpZapisu == null ? 1 : 4  );
			return true;
		}

		/// <summary>
		/// Deletes this object's row inside a transaction. The row is first rewritten with
		/// Modyfikuj, which stamps Oper and DataCzas just before the delete.
		/// </summary>
		public Boolean Usun()
		{
			baza.OtworzPolaczenie();
			// The flag records whether this call started the transaction. Only in that case does
			// this method commit or roll back and close the connection; otherwise the caller's
			// transaction decides.
			Boolean transakcja = baza.OtworzTransakcje();
			// These assignments change only the in-memory object, since Modyfikuj itself binds
			// upr.Login and GetDate().
			oper = upr.Login;
			dataCzas = DateTime.Now;
			try {
				// Runs the update before the delete in the same transaction, so a failure in
				// either one rolls back both when this call owns the transaction.
				Modyfikuj();
				string sql = "delete from KPCzPEwid where NrEwid=@0 and TypUmowy=@1 and NrUmowy=@2 and LpZapisu=@3 ";
				baza.PolBezW(sql, nrEwid == null ? (object)DBNull.Value : nrEwid, DbType.Int32, nrEwid == null ? 1 : 4, typUmowy == null ? (object)DBNull.Value : typUmowy, DbType.StringFixedLength, typUmowy == null ? 1 : 1, nrUmowy!=null ? (object)nrUmowy : DBNull.Value, DbType.AnsiString, nrUmowy==null ? 1 : nrUmowy.Length, lpZapisu == null ? (object)DBNull.Value : lpZapisu, DbType.Int32, lpZapisu == null ? 1 : 4  );
				if (transakcja) {
					baza.ZamknijTransakcje(true);
					baza.ZamknijPolaczenie();
				}
			} catch (Exception ex) {
				// Rolls back only a transaction opened here, then rethrows so the caller sees the
				// failure.
				if (transakcja) {
					baza.ZamknijTransakcje (false);
					baza.ZamknijPolaczenie ();
				}
				throw ex;
			}
			return true;
		}

		/// <summary>
		/// Builds an object from a row whose columns carry the table's names; lookup is
		/// case-insensitive, so rows from DajWszystko or a select * both work. Each column has its
		/// own try/catch, so a missing column or a value that fails to parse leaves the default
		/// from the parameterless constructor and does not stop the other fields. Numbers and dates
		/// go through ToString and Parse, both using the current culture.
		/// </summary>
		public static KPCzPEwid DataRow2KPCzPEwid(DataRow dr)
		{
            try
            {
                KPCzPEwid x = new KPCzPEwid();
                try { x.nrEwid = dr.IsNull("NrEwid") ? null : (Int32?)Int32.Parse(dr["NrEwid"].ToString()); }
                catch { };
                // Char fields take the first character of the text; an empty string throws inside
                // the try and leaves '\0'.
                try { x.typUmowy = dr.IsNull("TypUmowy") ? null : (Char?)dr["TypUmowy"].ToString()[0]; }
                catch { };
                try { x.nrUmowy = dr.IsNull("NrUmowy") ? null : dr["NrUmowy"].ToString(); }
                catch { };
                try { x.lpZapisu = dr.IsNull("LpZapisu") ? null : (Int32?)Int32.Parse(dr["LpZapisu"].ToString()); }
                catch { };
                try { x.typZapisu = dr.IsNull("TypZapisu") ? null : (Char?)dr["TypZapisu"].ToString()[0]; }
                catch { };
                try { x.rodzajGodzin = dr.IsNull("RodzajGodzin") ? null : (Char?)dr["RodzajGodzin"].ToString()[0]; }
                catch { };
                try { x.dataDD = dr.IsNull("DataDD") ? null : (DateTime?)DateTime.Parse(dr["DataDD"].ToString()); }
                catch { };
                // The column is read through Int32.Parse, so an Int16 value in the database fits
                // without loss.
                try { x.nrKal = dr.IsNull("NrKal") ? null : (Int32?)Int32.Parse(dr["NrKal"].ToString()); }
                catch { };
                try { x.rodzajDnia = dr.IsNull("RodzajDnia") ? null : dr["RodzajDnia"].ToString(); }
                catch { };
                try { x.czasPracy = dr.IsNull("CzasPracy") ? null : (Decimal?)Decimal.Parse(dr["CzasPracy"].ToString()); }
                catch { };
                try { x.dataRozpPracy = dr.IsNull("DataRozpPracy") ? null : (DateTime?)DateTime.Parse(dr["DataRozpPracy"].ToString()); }
                catch { };
                try { x.dataZakPracy = dr.IsNull("DataZakPracy") ? null : (DateTime?)DateTime.Parse(dr["DataZakPracy"].ToString()); }
                catch { };
                try { x.nrZmiany = dr.IsNull("NrZmiany") ? null : (Char?)dr["NrZmiany"].ToString()[0]; }
                catch { };
                try { x.godzRozpPracy = dr.IsNull("GodzRozpPracy") ? null : (Decimal?)Decimal.Parse(dr["GodzRozpPracy"].ToString()); }
                catch { };
                try { x.godzZakPracy = dr.IsNull("GodzZakPracy") ? null : (Decimal?)Decimal.Parse(dr["GodzZakPracy"].ToString()); }
                catch { };
                try { x.kodSklGodzin = dr.IsNull("KodSklGodzin") ? null : dr["KodSklGodzin"].ToString(); }
                catch { };
                // Boolean.Parse accepts the "True"/"False" text that a bit column's bool gives
                // from ToString.
                try { x.liczycDodZmianowy = dr.IsNull("LiczycDodZmianowy") ? null : (Boolean?)Boolean.Parse(dr["LiczycDodZmianowy"].ToString()); }
                catch { };
                try { x.godzNocne = dr.IsNull("GodzNocne") ? null : (Decimal?)Decimal.Parse(dr["GodzNocne"].ToString()); }
                catch { };
                try { x.godzSwiatNiedz = dr.IsNull("GodzSwiatNiedz") ? null : (Decimal?)Decimal.Parse(dr["GodzSwiatNiedz"].ToString()); }
                catch { };
                try { x.przelicznikCzasuWolnego = dr.IsNull("PrzelicznikCzasuWolnego") ? null : (Decimal?)Decimal.Parse(dr["PrzelicznikCzasuWolnego"].ToString()); }
                catch { };
                try { x.nrAbsencjiWN = dr.IsNull("NrAbsencjiWN") ? null : (Int32?)Int32.Parse(dr["NrAbsencjiWN"].ToString()); }
                catch { };
                try { x.syDokumentu = dr.IsNull("SyDokumentu") ? null : dr["SyDokumentu"].ToString(); }
                catch { };
                try { x.nrDokumentu = dr.IsNull("NrDokumentu") ? null : dr["NrDokumentu"].ToString(); }
                catch { };
                try { x.gNPozaLimitem = dr.IsNull("GNPozaLimitem") ? null : (Boolean?)Boolean.Parse(dr["GNPozaLimitem"].ToString()); }
                catch { };
                try { x.rokMcListyPlac = dr.IsNull("RokMcListyPlac") ? null : (Int32?)Int32.Parse(dr["RokMcListyPlac"].ToString()); }
                catch { };
                try { x.nrListyPlac = dr.IsNull("NrListyPlac") ? null : (Int32?)Int32.Parse(dr["NrListyPlac"].ToString()); }
                catch { };
                try { x.dataGenerLP = dr.IsNull("DataGenerLP") ? null : (DateTime?)DateTime.Parse(dr["DataGenerLP"].ToString()); }
                catch { };
                try { x.oper = dr.IsNull("Oper") ? null : dr["Oper"].ToString(); }
                catch { };
                try { x.dataCzas = dr.IsNull("DataCzas") ? null : (DateTime?)DateTime.Parse(dr["DataCzas"].ToString()); }
                catch { };
                return x;
            }
            catch
            {
                return null;
            }
        }

		/// <summary>
		/// Linear scan for the row whose four key columns, compared as text, equal the object's
		/// key. For example, nrEwid 15 is compared as "15", and a null typUmowy as "". The result
		/// is the row index, or -1 when there is no match or x is null.
		/// </summary>
		public static Int32 SzukajPozWDT(KPCzPEwid x, DataTable dt)
		{
			if(x != null) {

				Int32 i = 0;
				for( ; i<dt.Rows.Count && (
                (dt.Rows[i]["NrEwid"].ToString()!=x.nrEwid.ToString()) ||
                (dt.Rows[i]["TypUmowy"].ToString()!=x.typUmowy.ToString()) ||
                (dt.Rows[i]["NrUmowy"].ToString()!=x.nrUmowy) ||
                (dt.Rows[i]["LpZapisu"].ToString()!=x.lpZapisu.ToString())
                ); i++);

				if(i!=dt.Rows.Count) {
					return i;
				} else {
					return -1;
				}
			} else {
				return -1;
			}
		}

        /// <summary>
        /// Returns the first row whose named column, as text, equals wartKolumny, converted to an
        /// object. No match gives null. An unknown column name or a null table also gives null,
        /// through the catch.
        /// </summary>
        public static KPCzPEwid SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt)
        {
            try
            {
                Int32 i = 0;
                for (; i < dt.Rows.Count && dt.Rows[i][nazwaKolumny].ToString() != wartKolumny; i++) ;

                if (i != dt.Rows.Count)
                {
                    return DataRow2KPCzPEwid(dt.Rows[i]);
                }
                else
                {
                    return null;
                }
            }
            catch
            {
                return null;
            }
        }
    #region IKlasaDziedzinowa Members
        /// <summary>
        /// These interface members return fixed placeholders (null, false, "", "") and never touch
        /// the database.
        /// </summary>
        public Infra.Standardy.IKlasaDziedzinowa I_PobierzObiekt(string klucz) { return null;}
        public bool I_SprawdzPoprawnosc(string klucz) { return false;}
        public string I_PobierzOpis(string klucz) { return ""; }
        public string I_DajKlucz(){ return ""; }
        #endregion

        /// <summary>
        /// Deletes the contract's entries dated strictly after dataUmowy; the entry on that date
        /// itself is kept. nrUmowy must not be null, because its Length is read before the query
        /// runs.
        /// </summary>
        public static void UsunWpisyPoDacie(Int32 nrEwid, Char typUmowy, String nrUmowy, DateTime dataUmowy)
        {
            string sql =
@"DELETE FROM KPCzPEwid
WHERE	NrEwid = @0
	AND	TypUmowy = @1
	AND NrUmowy = @2
	AND DataDD > @3";
            baza.PolBezW(sql,
                nrEwid, DbType.Int32, 4,
                typUmowy, DbType.AnsiStringFixedLength, 1,
                nrUmowy, DbType.AnsiString, nrUmowy.Length,
                dataUmowy, DbType.DateTime, 4);
        }

        /// <summary>
        /// Removes entries of one record type for a contract with DataDD in the inclusive range
        /// dataOd to dataDo, limited to RodzajGodzin '0'. Both enum codes are reduced to the first
        /// character of KPEnumRozszerzenia.DajKod.
        /// </summary>
        public static void UsunWpisyDlaUmowyITypieZapisu(UmowaIdentyfikator umowaId, TypZapisuEnum typZapisu, DateTime dataOd, DateTime dataDo)
        {
            string sql =
@"DELETE	
FROM	KPCzPEwid
WHERE	NrEwid = @0
	AND	TypUmowy = @1
	AND	NrUmowy = @2
	AND TypZapisu = @3
    AND DataDD BETWEEN @4 AND @5
    AND RodzajGodzin = '0'";
            baza.PolBezW(sql,
                umowaId.NrEwid, DbType.Int32, 4,
                KPEnumRozszerzenia.DajKod(umowaId.TypUmowy)[0], DbType.AnsiStringFixedLength, 1,
                umowaId.NrUmowy, DbType.AnsiString, umowaId.NrUmowy.Length,
                KPEnumRozszerzenia.DajKod(typZapisu)[0], DbType.AnsiStringFixedLength, 1,
                dataOd, DbType.DateTime, 4, dataDo, DbType.DateTime, 4);
        }

        /// <summary>
        /// Uses the same filter as UsunWpisyDlaUmowyITypieZapisu, but selects six columns into the
        /// typed table, ordered by date. Rows go into dt through its own DataSet and table name, so
        /// dt must belong to a DataSet.
        /// </summary>
        public static void DajCzasPracyDlaUmowyIOkresu(DSHarmonogramy.KPCzPEwidCzasPracyDataTable dt, UmowaIdentyfikator umowaId, TypZapisuEnum typZapisu, DateTime dataOd, DateTime dataDo)
        {
            string sql =
@"SELECT	DataDD, CzasPracy, DataRozpPracy, DataZakPracy, GodzRozpPracy, GodzZakPracy
FROM	KPCzPEwid
WHERE	NrEwid = @0
	AND	TypUmowy = @1
	AND	NrUmowy = @2
	AND TypZapisu = @3
    AND DataDD BETWEEN @4 AND @5
    AND RodzajGodzin = '0'
ORDER BY    DataDD ASC";
            baza.PolDajDS_DA(sql, dt.TableName, dt.DataSet,
                umowaId.NrEwid, DbType.Int32, 4,
                KPEnumRozszerzenia.DajKod(umowaId.TypUmowy)[0], DbType.AnsiStringFixedLength, 1,
                umowaId.NrUmowy, DbType.AnsiString, umowaId.NrUmowy.Length,
                KPEnumRozszerzenia.DajKod(typZapisu)[0], DbType.AnsiStringFixedLength, 1,
                dataOd, DbType.DateTime, 4, dataDo, DbType.DateTime, 4);
        }

        /// <summary>
        /// Gives the next LpZapisu for a contract as the largest stored one plus 1; COALESCE makes
        /// a contract with no rows start at 1, and a maximum of 7 gives 8. The number is only
        /// computed, not stored, so it is used by passing it into a new object before Dopisz.
        /// </summary>
        public static int DajKolejnyLPZapisu(UmowaIdentyfikator umowaId)
        {
            string sql =
@"SELECT	COALESCE( MAX(LpZapisu), 0 ) + 1
FROM	KPCzPEwid
WHERE	NrEwid = @0
	AND	TypUmowy = @1
	AND NrUmowy = @2";
            return baza.PolDajInt(sql,
                umowaId.NrEwid, DbType.Int32, 4,
                KPEnumRozszerzenia.DajKod(umowaId.TypUmowy)[0], DbType.AnsiStringFixedLength, 1,
                umowaId.NrUmowy, DbType.AnsiString, umowaId.NrUmowy.Length);
        }

        /// <summary>
        /// Returns every column for all contracts of this type for the person, with DataDD between
        /// the two dates inclusive on both ends.
        /// </summary>
        public static DataTable DajWierszeNrEwidTypUmowyDataOdDo(Int32 pNrEwid, Char pTypUmowy, DateTime pDataOd, DateTime pDataDo)
        {
            return baza.PolDajDT_DA(@"select * from KPCzPEwid where NrEwid=@0 and TypUmowy=@1 and DataDD>=@2 and DataDD<=@3",
                pNrEwid, DbType.Int32, 32, pTypUmowy, DbType.StringFixedLength, 1, pDataOd, DbType.DateTime, 10, pDataDo, DbType.DateTime, 10);
        }

        /// <summary>
        /// Same as the previous query, narrowed to one contract number; pNrUmowy must not be null
        /// because its Length is read.
        /// </summary>
        public static DataTable DajWierszeNrEwidTypUmowyNrUmowyDataOdDo(Int32 pNrEwid, Char pTypUmowy, string pNrUmowy, DateTime pDataOd, DateTime pDataDo)
        {
            return baza.PolDajDT_DA(@"select * from KPCzPEwid where NrEwid=@0 and TypUmowy=@1 and NrUmowy=@2 and DataDD>=@3 and DataDD<=@4",
                pNrEwid, DbType.Int32, 32, pTypUmowy, DbType.StringFixedLength, 1, pNrUmowy, DbType.AnsiString, pNrUmowy.Length, pDataOd, DbType.DateTime, 10, pDataDo, DbType.DateTime, 10);
        }

        /// <summary>
        /// Sums CzasPracy for the person's rows in the given calendar year where RodzajGodzin is
        /// '1' or '2' and GNPozaLimitem is 0. Rows count only when their contract has a KPKUPiC row
        /// with the given PodstDodat. Each value passes through dbo.KPHM2DEC before summing and the
        /// total through dbo.KPDEC2HM after. COALESCE makes an empty set give 0, and any exception
        /// also yields zero.
        /// </summary>
        public static decimal CzasPracyLimitowanyRok(Int32 nrEwid, char podstDodat, int rok)
        {
            try
            {
                return decimal.Parse(baza.PolDajDT_DA(@"select dbo.KPDEC2HM(COALESCE(sum(dbo.KPHM2DEC(c.CzasPracy)), 0))
	from KPCzPEwid c, KPKUPiC k 
	where 
		c.TypUmowy=k.TypUmowy and 
		c.NrEwid=k.NrEwid and 
		c.NrUmowy=k.NrUmowy and 
		c.RodzajGodzin in ('1', '2') and 
		c.GNPozaLimitem=0 and 
		DATEPART(YEAR, c.DataDD)=@0 and 
		c.NrEwid=@1 and 
		k.PodstDodat=@2", rok, DbType.Int32, 4, nrEwid, DbType.Int32, 4, podstDodat, DbType.String, 1).Rows[0][0].ToString());
            }
            catch 
            {
                return decimal.Zero;
            }
        }

        /// <summary>
        /// Same sum as CzasPracyLimitowanyRok, restricted to rows whose DataDD equals the given
        /// date exactly, time of day included.
        /// </summary>
        public static decimal CzasPracyLimitowanyDzien(Int32 nrEwid, char podstDodat, DateTime data)
        {
            try
            {
                return decimal.Parse(baza.PolDajDT_DA(@"select dbo.KPDEC2HM(COALESCE(sum(dbo.KPHM2DEC(c.CzasPracy)), 0))
	from KPCzPEwid c, KPKUPiC k 
	where 
		c.TypUmowy=k.TypUmowy and 
		c.NrEwid=k.NrEwid and 
		c.NrUmowy=k.NrUmowy and 
		c.RodzajGodzin in ('1', '2') and 
		c.GNPozaLimitem=0 and 
		c.DataDD=@0 and 
		c.NrEwid=@1 and 
		k.PodstDodat=@2", data, DbType.DateTime, 4, nrEwid, DbType.Int32, 4, podstDodat, DbType.String, 1).Rows[0][0].ToString());
            }
            catch 
            {
                return decimal.Zero;
            }
        }

        /// <summary>
        /// Sums the day's rows with RodzajGodzin '0' instead of '1' or '2', under the same contract
        /// join and GNPozaLimitem filter. PozaLimitemDzien uses it to shrink the daily allowance.
        /// </summary>
        public static decimal CzasPracyNominalnyDzien(Int32 nrEwid, char podstDodat, DateTime data)
        {
            try
            {
                return decimal.Parse(baza.PolDajDT_DA(@"select dbo.KPDEC2HM(COALESCE(sum(dbo.KPHM2DEC(c.CzasPracy)), 0))
	from KPCzPEwid c, KPKUPiC k 
	where 
		c.TypUmowy=k.TypUmowy and 
		c.NrEwid=k.NrEwid and 
		c.NrUmowy=k.NrUmowy and 
		c.RodzajGodzin='0' and 
		c.GNPozaLimitem=0 and 
		c.DataDD=@0 and 
		c.NrEwid=@1 and 
		k.PodstDodat=@2", data, DbType.DateTime, 4, nrEwid, DbType.Int32, 4, podstDodat, DbType.String, 1).Rows[0][0].ToString());
            }
            catch
            {
                return decimal.Zero;
            }
        }

        /// <summary>
        /// Tells whether adding wartosc to the year's limited time would exceed the yearly maximum.
        /// Times are combined through WymiarCzasuHMS rather than plain decimal addition. Any
        /// exception, including a missing limit or dictionary object, returns false.
        /// </summary>
        public static bool PozaLimitemRok(Int32 nrEwid, char podstDodat, int rok, decimal wartosc, decimal korektaNaMinus=0.0m)
        {
            try
            {
                decimal maks;

                // Starts from the stored yearly total and adds the new amount before the limit is
                // read.
                var czasPracyWrok = GarmeTor.XKP.StrukturyDanychKP.WymiarCzasuHMS.FromDecimalHM(CzasPracyLimitowanyRok(nrEwid, podstDodat, rok));
                czasPracyWrok = czasPracyWrok.Dodaj(WymiarCzasuHMS.FromDecimalHM(wartosc));
                decimal suma = czasPracyWrok.DecimalHM;

                // The maximum is maxRok from the KPLimityRok entry found for the table number of
                // the KPSlTypSkPl object ('E', "E1"), looked up as of 1 January of the year.
                maks = KPLimityRok.DajObiektNajnowszyDoDatyMinLP(GarmeTor.KPSlTypSkPl.DajObiekt('E', "E1").nrTablicyKP, new DateTime(rok, 1, 1)).maxRok;

                GarmeTor.XKP.StrukturyDanychKP.WymiarCzasuHMS wymiar = GarmeTor.XKP.StrukturyDanychKP.WymiarCzasuHMS.FromDecimalHM(suma);
                // korektaNaMinus is subtracted after the sum, so a caller can take an amount back
                // out of the total; with the default 0 the total is unchanged.
                wymiar = wymiar.Dodaj(WymiarCzasuHMS.FromDecimalHM(-korektaNaMinus));

                // The comparison is strict, so a total exactly equal to maxRok is still within the
                // limit.
                return wymiar.DecimalHM > maks;
            }
            catch 
            {
                return false;
            }
        }

        /// <summary>
        /// Tells whether the day's limited time plus wartosc, minus korektaNaMinus, would exceed a
        /// daily allowance. The allowance is 13 reduced by that day's nominal time, so a nominal 8
        /// leaves 5. Any exception returns false.
        /// </summary>
        public static bool PozaLimitemDzien(Int32 nrEwid, char podstDodat, DateTime data, decimal wartosc, decimal korektaNaMinus=0.0m)
        {
            try
            {
                decimal maks;

                var czasPracyWDniu = GarmeTor.XKP.StrukturyDanychKP.WymiarCzasuHMS.FromDecimalHM(CzasPracyLimitowanyDzien(nrEwid, podstDodat, data));
                czasPracyWDniu = czasPracyWDniu.Dodaj(WymiarCzasuHMS.FromDecimalHM(wartosc));
                decimal suma = czasPracyWDniu.DecimalHM;

                WymiarCzasuHMS wymiar;
                // The ceiling of 13 is fixed in code, not read from a limits table as in
                // PozaLimitemRok.
                maks = new decimal(13);
                wymiar = WymiarCzasuHMS.FromDecimalHM(maks);
                // Subtracts the nominal time from CzasPracyNominalnyDzien, so a day with no
                // nominal rows keeps the full 13 as the allowance.
                wymiar = wymiar.Dodaj(WymiarCzasuHMS.FromDecimalHM(-CzasPracyNominalnyDzien(nrEwid, podstDodat, data)));
                maks = wymiar.DecimalHM;
                wymiar = GarmeTor.XKP.StrukturyDanychKP.WymiarCzasuHMS.FromDecimalHM(suma);
                wymiar = wymiar.Dodaj(WymiarCzasuHMS.FromDecimalHM(-korektaNaMinus));

                // Strict comparison: reaching the allowance exactly is not over the limit.
                return wymiar.DecimalHM > maks;
            }
            catch
            {
                return false;
            }
        }
	}
}
