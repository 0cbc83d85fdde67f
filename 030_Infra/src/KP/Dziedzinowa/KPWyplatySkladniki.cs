/*
 * Maps one row of the KPWyplatySkladniki table to public fields and gives static methods to load
 * the whole table, load one row by a six-part key or check whether that key exists, plus an
 * instance method that inserts the current field values. All SQL runs through the shared static
 * baza object and the insert also reads the shared upr object, so SetBaza and SetUprawnienia must
 * be called before any query or Dopisz, since each method uses them directly. Each SQL parameter
 * @n is passed to baza as a value, a DbType and a size, in the order of its number.
 */
using System;
using System.Linq;
using System.Data;
using Infra.Bazy;
using Infra.Uslugi;
using Infra.Standardy;
using Infra.Bezpieczenstwo;


namespace Infra.KP.Dziedzinowa
{
	// ###########################################################################
	[ Infra.Formy.InitDb]	// nie edytowac i nie usuwac tej linijki !!!
	[ Infra.Formy.InitUpr]	// nie edytowac i nie usuwac tej linijki !!!
	public partial class KPWyplatySkladniki : IKlasaDziedzinowa
	{
		#region Baza danych
		/// <summary>
		/// The first six fields, okresO through idPozycjiLP, form the key that DajObiekt and
		/// CzyIstnieje filter on and that DajWszystko sets as the DataTable primary key; every
		/// field is nullable so a database null can be held as null.
		/// </summary>
		public Nullable<int> okresO;
		public Nullable<char> rejestrLP;
		public Nullable<int> rokObrach;
		public Nullable<int> mcObrach;
		public Nullable<int> nrListy;
		public Nullable<int> idPozycjiLP;
		public Nullable<int> nrEwid;
		public string nrUmowyWyplaty;
		public Nullable<char> typUmowy;
		public string nrUmowy;
		public Nullable<char> podstDodat;
		public string kodSkPl;
		public string opisPzycji;
		public Nullable<decimal> wartoscLP;
		public Nullable<int> nrAbsencji;
		public Nullable<int> nrZasilku;
		public Nullable<DateTime> okresAbsOd;
		public Nullable<DateTime> okresAbsDo;
		public Nullable<int> rokNalezny;
		public Nullable<int> mcNalezny;
		public Nullable<int> kwartalNalezny;
		public string syWaluty;
		public Nullable<decimal> kursDoWalutyBilansowej;
		public Nullable<decimal> wartoscBilansowa;
		public Nullable<decimal> kursDoWalutyLP;
		public Nullable<decimal> wartoscWalutyLP;
		public string symbDokPlac;
		public string nrDokumZrodlo;
		public string pochodzenieEtap;
		public Nullable<int> kolejnoscObliczania;
		public Nullable<int> kolejnoscPotracania;
		public Nullable<int> iloscDniPracy;
		public Nullable<decimal> dniRobAbsencji;
		public Nullable<decimal> godzRobAbsencji;
		public Nullable<int> indeksK;
		/// <summary>
		/// Dopisz never writes this field; the Oper column is filled from upr.Login instead.
		/// </summary>
		public string oper;
		/// <summary>
		/// Dopisz never writes this field either; the DataCzas column gets the server's GetDate()
		/// at insert time.
		/// </summary>
		public Nullable<DateTime> dataCzas;


		/// <summary>
		/// Shared by all instances and all static methods; it stays null until SetBaza is called,
		/// and every query method dereferences it.
		/// </summary>
		private static DostepBd baza;

		/// <summary>
		/// Replaces the connection object for every later call, including calls on objects that
		/// already exist.
		/// </summary>
		public static void SetBaza( DostepBd baza1 ) { baza = baza1; }

		/// <summary>
		/// Read only by Dopisz, which stores upr.Login as the operator of each inserted row.
		/// </summary>
		private static Uprawnienia upr;

		public static void SetUprawnienia( Uprawnienia upr1 ) { upr = upr1; }


		#endregion
		// ###########################################################################

		#region Konstruktory
		public KPWyplatySkladniki(
			Nullable<int> okresO,
			Nullable<char> rejestrLP,
			Nullable<int> rokObrach,
			Nullable<int> mcObrach,
			Nullable<int> nrListy,
			Nullable<int> idPozycjiLP,
			Nullable<int> nrEwid,
			string nrUmowyWyplaty,
			Nullable<char> typUmowy,
			string nrUmowy,
			Nullable<char> podstDodat,
			string kodSkPl,
			string opisPzycji,
			Nullable<decimal> wartoscLP,
			Nullable<int> nrAbsencji,
			Nullable<int> nrZasilku,
			Nullable<DateTime> okresAbsOd,
			Nullable<DateTime> okresAbsDo,
			Nullable<int> rokNalezny,
			Nullable<int> mcNalezny,
			Nullable<int> kwartalNalezny,
			string syWaluty,
			Nullable<decimal> kursDoWalutyBilansowej,
			Nullable<decimal> wartoscBilansowa,
			Nullable<decimal> kursDoWalutyLP,
			Nullable<decimal> wartoscWalutyLP,
			string symbDokPlac,
			string nrDokumZrodlo,
			string pochodzenieEtap,
			Nullable<int> kolejnoscObliczania,
			Nullable<int> kolejnoscPotracania,
			Nullable<int> iloscDniPracy,
			Nullable<decimal> dniRobAbsencji,
			Nullable<decimal> godzRobAbsencji,
			Nullable<int> indeksK,
			string oper,
			Nullable<DateTime> dataCzas)
		{
			// Copies each argument into the field of the same name unchanged, with no checks, so
			// an object can hold null key parts or out-of-range values until the database rejects
			// them.
			this.okresO = okresO;
			this.rejestrLP = rejestrLP;
			this.rokObrach = rokObrach;
			this.mcObrach = mcObrach;
			this.nrListy = nrListy;
			this.idPozycjiLP = idPozycjiLP;
			this.nrEwid = nrEwid;
			this.nrUmowyWyplaty = nrUmowyWyplaty;
			this.typUmowy = typUmowy;
			this.nrUmowy = nrUmowy;
			this.podstDodat = podstDodat;
			this.kodSkPl = kodSkPl;
			this.opisPzycji = opisPzycji;
			this.wartoscLP = wartoscLP;
			this.nrAbsencji = nrAbsencji;
			this.nrZasilku = nrZasilku;
			this.okresAbsOd = okresAbsOd;
			this.okresAbsDo = okresAbsDo;
			this.rokNalezny = rokNalezny;
			this.mcNalezny = mcNalezny;
			this.kwartalNalezny = kwartalNalezny;
			this.syWaluty = syWaluty;
			this.kursDoWalutyBilansowej = kursDoWalutyBilansowej;
			this.wartoscBilansowa = wartoscBilansowa;
			this.kursDoWalutyLP = kursDoWalutyLP;
			this.wartoscWalutyLP = wartoscWalutyLP;
			this.symbDokPlac = symbDokPlac;
			this.nrDokumZrodlo = nrDokumZrodlo;
			this.pochodzenieEtap = pochodzenieEtap;
			this.kolejnoscObliczania = kolejnoscObliczania;
			this.kolejnoscPotracania = kolejnoscPotracania;
			this.iloscDniPracy = iloscDniPracy;
			this.dniRobAbsencji = dniRobAbsencji;
			this.godzRobAbsencji = godzRobAbsencji;
			this.indeksK = indeksK;
			this.oper = oper;
			this.dataCzas = dataCzas;
		}

		/// <summary> Bezparametrowy konstruktor wymagany przez XmlSerializer </summary>
		public KPWyplatySkladniki() { }	// wymagany przez XmlSerializer
		#endregion
		// ###########################################################################

		#region Metody Statyczne
		public static DataSet DajWszystko( DataSet ds )
		{
			// Selects every row with no filter and loads it into a table named KPWyplatySkladniki
			// inside the caller's DataSet, which must not be null because its Tables collection is
			// used right after.
			baza.PolDajDS_DA(
				"select "
				+ " okresO,"
				+ " rejestrLP,"
				+ " rokObrach,"
				+ " mcObrach,"
				+ " nrListy,"
				+ " idPozycjiLP,"
				+ " nrEwid,"
				+ " nrUmowyWyplaty,"
				+ " typUmowy,"
				+ " nrUmowy,"
				+ " podstDodat,"
				+ " kodSkPl,"
				+ " opisPzycji,"
				+ " wartoscLP,"
				+ " nrAbsencji,"
				+ " nrZasilku,"
				+ " okresAbsOd,"
				+ " okresAbsDo,"
				+ " rokNalezny,"
				+ " mcNalezny,"
				+ " kwartalNalezny,"
				+ " syWaluty,"
				+ " kursDoWalutyBilansowej,"
				+ " wartoscBilansowa,"
				+ " kursDoWalutyLP,"
				+ " wartoscWalutyLP,"
				+ " symbDokPlac,"
				+ " nrDokumZrodlo,"
				+ " pochodzenieEtap,"
				+ " kolejnoscObliczania,"
				+ " kolejnoscPotracania,"
				+ " iloscDniPracy,"
				+ " dniRobAbsencji,"
				+ " godzRobAbsencji,"
				+ " indeksK,"
				+ " oper,"
				+ " dataCzas"
				+ " from KPWyplatySkladniki",
				"KPWyplatySkladniki", ds );
			// Sets the primary key only after the fill. The capitalised names still find the
			// lower-case columns because DataColumnCollection falls back to a case-insensitive
			// lookup. Setting the key throws if the loaded rows contain duplicate key values.
			ds.Tables["KPWyplatySkladniki"].PrimaryKey = new DataColumn[] 
			{
			  ds.Tables["KPWyplatySkladniki"].Columns["OkresO"]
			  ,ds.Tables["KPWyplatySkladniki"].Columns["RejestrLP"]
			  ,ds.Tables["KPWyplatySkladniki"].Columns["RokObrach"]
			  ,ds.Tables["KPWyplatySkladniki"].Columns["McObrach"]
			  ,ds.Tables["KPWyplatySkladniki"].Columns["NrListy"]
			  ,ds.Tables["KPWyplatySkladniki"].Columns["IdPozycjiLP"]
			};
			// Returns the same DataSet that was passed in, now holding the filled and keyed table.
			return ds;
		}

		public static KPWyplatySkladniki DajObiekt(
			Nullable<int> okresO,
			Nullable<char> rejestrLP,
			Nullable<int> rokObrach,
			Nullable<int> mcObrach,
			Nullable<int> nrListy,
			Nullable<int> idPozycjiLP)
		{
			// A null key part is sent as DBNull with size 1, while a set value is sent with the
			// size of its DbType: 2 for Int16, 4 for Int32, 1 for the fixed-length char. For
			// example, nrListy = 7 goes as 7, Int16, 2, and nrListy = null goes as DBNull, Int16,
			// 1.
			DataTable dt = baza.PolDajDT_DA(
				"select "
				+ " okresO,"
				+ " rejestrLP,"
				+ " rokObrach,"
				+ " mcObrach,"
				+ " nrListy,"
				+ " idPozycjiLP,"
				+ " nrEwid,"
				+ " nrUmowyWyplaty,"
				+ " typUmowy,"
				+ " nrUmowy,"
				+ " podstDodat,"
				+ " kodSkPl,"
				+ " opisPzycji,"
				+ " wartoscLP,"
				+ " nrAbsencji,"
				+ " nrZasilku,"
				+ " okresAbsOd,"
				+ " okresAbsDo,"
				+ " rokNalezny,"
				+ " mcNalezny,"
				+ " kwartalNalezny,"
				+ " syWaluty,"
				+ " kursDoWalutyBilansowej,"
				+ " wartoscBilansowa,"
				+ " kursDoWalutyLP,"
				+ " wartoscWalutyLP,"
				+ " symbDokPlac,"
				+ " nrDokumZrodlo,"
				+ " pochodzenieEtap,"
				+ " kolejnoscObliczania,"
				+ " kolejnoscPotracania,"
				+ " iloscDniPracy,"
				+ " dniRobAbsencji,"
				+ " godzRobAbsencji,"
				+ " indeksK,"
				+ " oper,"
				+ " dataCzas"
				+ " from KPWyplatySkladniki"
				+ " where OkresO=@0 AND RejestrLP=@1 AND RokObrach=@2 AND McObrach=@3"
				+ " AND NrListy=@4 AND IdPozycjiLP=@5",
				okresO==null? (object)System.DBNull.Value : okresO ,	DbType.Int16,	 okresO==null?1:2 ,
				rejestrLP==null? (object)System.DBNull.Value : rejestrLP ,	DbType.StringFixedLength,	 rejestrLP==null?1:1 ,
				rokObrach==null? (object)System.DBNull.Value : rokObrach ,	DbType.Int16,	 rokObrach==null?1:2 ,
				mcObrach==null? (object)System.DBNull.Value : mcObrach ,	DbType.Int16,	 mcObrach==null?1:2 ,
				nrListy==null? (object)System.DBNull.Value : nrListy ,	DbType.Int16,	 nrListy==null?1:2 ,
				idPozycjiLP==null? (object)System.DBNull.Value : idPozycjiLP ,	DbType.Int32,	 idPozycjiLP==null?1:4 );
			// With no matching row the method returns null rather than throwing, so callers must
			// check the result.
			KPWyplatySkladniki obj = null;
			if( dt.Rows.Count > 0 )
			{
				// Only the first row is converted, by DataRow2KPWyplatySkladniki; any further rows
				// with the same key would be ignored.
				obj = DataRow2KPWyplatySkladniki( dt.Rows[0] );
			}
			return obj;
		}

		public static bool CzyIstnieje(
			Nullable<int> okresO,
			Nullable<char> rejestrLP,
			Nullable<int> rokObrach,
			Nullable<int> mcObrach,
			Nullable<int> nrListy,
			Nullable<int> idPozycjiLP)
		{
			// Counts rows matching the same six-part key and parameter scheme as DajObiekt and
			// turns the count into a bool, so a count of 0 gives false and any positive count
			// gives true.
			return baza.PolDajInt(
				"select count(*) from KPWyplatySkladniki"
				+ " where OkresO=@0 AND RejestrLP=@1 AND RokObrach=@2 AND McObrach=@3"
				+ " AND NrListy=@4 AND IdPozycjiLP=@5",
				okresO==null? (object)System.DBNull.Value : okresO ,	DbType.Int16,	 okresO==null?1:2 ,
				rejestrLP==null? (object)System.DBNull.Value : rejestrLP ,	DbType.StringFixedLength,	 rejestrLP==null?1:1 ,
				rokObrach==null? (object)System.DBNull.Value : rokObrach ,	DbType.Int16,	 rokObrach==null?1:2 ,
				mcObrach==null? (object)System.DBNull.Value : mcObrach ,	DbType.Int16,	 mcObrach==null?1:2 ,
				nrListy==null? (object)System.DBNull.Value : nrListy ,	DbType.Int16,	 nrListy==null?1:2 ,
				idPozycjiLP==null? (object)System.DBNull.Value : idPozycjiLP ,	DbType.Int32,	 idPozycjiLP==null?1:4 ) > 0;
		}
		#endregion

		#region Metody Dodajace / Usuwajace / Uaktualniajace
		/// <summary>
		/// Inserts the object as a new row; the method itself has no false path and returns true
		/// whenever PolBezW returns.
		/// </summary>
		public bool Dopisz()
		{
			// Columns and parameters match by position: @0 to @5 are the key, @6 to @34 follow the
			// field order from nrEwid to indeksK, @35 is upr.Login and DataCzas uses GetDate(), so
			// adding a column means changing the column list, the placeholders and the argument
			// list together. Each string is sized by its own length, and a null string gets size
			// 1. kodSkPl is trimmed for both value and size, so " A1 " is sent as "A1" with size
			// 2. Each decimal is wrapped in a Paczka with two numbers, for example 16 and 4 for
			// wartoscLP, and is always sent with size 5.
			baza.PolBezW( "insert into KPWyplatySkladniki"
				+ "(OkresO, RejestrLP, RokObrach, McObrach, NrListy, IdPozycjiLP,"
				+ " NrEwid, NrUmowyWyplaty, TypUmowy, NrUmowy, PodstDodat, KodSkPl,"
				+ " OpisPzycji, WartoscLP, NrAbsencji, NrZasilku, OkresAbsOd, OkresAbsDo,"
				+ " RokNalezny, McNalezny, KwartalNalezny, SyWaluty, KursDoWalutyBilansowej,"
				+ " WartoscBilansowa, KursDoWalutyLP, WartoscWalutyLP, SymbDokPlac,"
				+ " NrDokumZrodlo, PochodzenieEtap, KolejnoscObliczania, KolejnoscPotracania,"
				+ " IloscDniPracy, DniRobAbsencji, GodzRobAbsencji, IndeksK,"
				+ " Oper, DataCzas)"
				+ " values ("
				+ "@0, @1, @2, @3, @4, @5, @6, @7, @8, @9, @10, @11, @12, @13, @14, @15, @16, @17,"
				+ " @18, @19, @20, @21, @22, @23, @24, @25, @26, @27, @28, @29, @30, @31, @32, @33,"
				+ " @34, @35, GetDate())",
				 okresO==null? (object)System.DBNull.Value : okresO,	DbType.Int16,	 okresO==null?1:2 ,
				 rejestrLP==null? (object)System.DBNull.Value : rejestrLP,	DbType.StringFixedLength,	 rejestrLP==null?1:1 ,
				 rokObrach==null? (object)System.DBNull.Value : rokObrach,	DbType.Int16,	 rokObrach==null?1:2 ,
				 mcObrach==null? (object)System.DBNull.Value : mcObrach,	DbType.Int16,	 mcObrach==null?1:2 ,
				 nrListy==null? (object)System.DBNull.Value : nrListy,	DbType.Int16,	 nrListy==null?1:2 ,
				 idPozycjiLP==null? (object)System.DBNull.Value : idPozycjiLP,	DbType.Int32,	 idPozycjiLP==null?1:4 ,
				 nrEwid==null? (object)System.DBNull.Value : nrEwid,	DbType.Int32,	 nrEwid==null?1:4 ,
				  nrUmowyWyplaty == null? (object)System.DBNull.Value : nrUmowyWyplaty,	DbType.AnsiString,	nrUmowyWyplaty==null?1:nrUmowyWyplaty.Length ,
				 typUmowy==null? (object)System.DBNull.Value : typUmowy,	DbType.StringFixedLength,	 typUmowy==null?1:1 ,
				  nrUmowy == null? (object)System.DBNull.Value : nrUmowy,	DbType.AnsiString,	nrUmowy==null?1:nrUmowy.Length ,
				 podstDodat==null? (object)System.DBNull.Value : podstDodat,	DbType.StringFixedLength,	 podstDodat==null?1:1 ,
				 kodSkPl			 == null? (object)System.DBNull.Value :  kodSkPl.Trim(),	DbType.AnsiString,	kodSkPl == null?1:kodSkPl.Trim().Length ,
				  opisPzycji == null? (object)System.DBNull.Value : opisPzycji,	DbType.AnsiString,	 opisPzycji==null?1:opisPzycji.Length ,
				 new Paczka(wartoscLP==null? (object)System.DBNull.Value : wartoscLP, 16, 4),	DbType.Decimal,	5 ,
				 nrAbsencji==null? (object)System.DBNull.Value : nrAbsencji,	DbType.Int32,	 nrAbsencji==null?1:4 ,
				 nrZasilku==null? (object)System.DBNull.Value : nrZasilku,	DbType.Int32,	 nrZasilku==null?1:4 ,
				 okresAbsOd==null? (object)System.DBNull.Value : okresAbsOd,	DbType.DateTime,	 okresAbsOd==null?1:4 ,
				 okresAbsDo==null? (object)System.DBNull.Value : okresAbsDo,	DbType.DateTime,	 okresAbsDo==null?1:4 ,
				 rokNalezny==null? (object)System.DBNull.Value : rokNalezny,	DbType.Int16,	 rokNalezny==null?1:2 ,
				 mcNalezny==null? (object)System.DBNull.Value : mcNalezny,	DbType.Int16,	 mcNalezny==null?1:2 ,
				 kwartalNalezny==null? (object)System.DBNull.Value : kwartalNalezny,	DbType.Int16,	 kwartalNalezny==null?1:2 ,
				  syWaluty == null? (object)System.DBNull.Value : syWaluty,	DbType.AnsiString,	 syWaluty==null?1:syWaluty.Length ,
				 new Paczka(kursDoWalutyBilansowej==null? (object)System.DBNull.Value : kursDoWalutyBilansowej, 10, 5),	DbType.Decimal,	5 ,
				 new Paczka(wartoscBilansowa==null? (object)System.DBNull.Value : wartoscBilansowa, 16, 2),	DbType.Decimal,	5 ,
				 new Paczka(kursDoWalutyLP==null? (object)System.DBNull.Value : kursDoWalutyLP, 10, 5),	DbType.Decimal,	5 ,
				 new Paczka(wartoscWalutyLP==null? (object)System.DBNull.Value : wartoscWalutyLP, 16, 2),	DbType.Decimal,	5 ,
				  symbDokPlac == null? (object)System.DBNull.Value : symbDokPlac,	DbType.AnsiString,	 symbDokPlac==null?1:symbDokPlac.Length ,
				  nrDokumZrodlo == null? (object)System.DBNull.Value : nrDokumZrodlo,	DbType.AnsiString,	 nrDokumZrodlo==null?1:nrDokumZrodlo.Length ,
				  pochodzenieEtap == null? (object)System.DBNull.Value : pochodzenieEtap,	DbType.AnsiString,	 pochodzenieEtap==null?1:pochodzenieEtap.Length ,
				 kolejnoscObliczania==null? (object)System.DBNull.Value : kolejnoscObliczania,	DbType.Int16,	 kolejnoscObliczania==null?1:2 ,
				 kolejnoscPotracania==null? (object)System.DBNull.Value : kolejnoscPotracania,	DbType.Int16,	 kolejnoscPotracania==null?1:2 ,
				 iloscDniPracy==null? (object)System.DBNull.Value : iloscDniPracy,	DbType.Int16,	 iloscDniPracy==null?1:2 ,
				 new Paczka(dniRobAbsencji==null? (object)System.DBNull.Value : dniRobAbsencji, 7, 4),	DbType.Decimal,	5 ,
				 new Paczka(godzRobAbsencji==null? (object)System.DBNull.Value : godzRobAbsencji, 8, 4),	DbType.Decimal,	5 ,
				 indeksK==null? (object)System.DBNull.Value : indeksK,	DbType.Int32,	 indeksK==null?1:4 ,
				 upr.Login			,	DbType.AnsiString,	upr.Login.Length );
			// Reached only after PolBezW returns, so the result does not tell whether a row was
			// actually written.
			return true;
		}
		#endregion
	}
}
