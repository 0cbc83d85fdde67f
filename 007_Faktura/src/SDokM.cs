/*
 * Maps rows of the SDokM table to SDokM objects and back through one static DostepBd connection
 * shared by the whole class. SetBaza must supply that connection before any query or write runs.
 * Reads go through DajWszystko (the whole table into a DataSet) or through DajObiekt and
 * CzyIstnieje (one row by the three-part key), and DataRow2SDokM turns each fetched row into an
 * object. Writes go through Dopisz, Modyfikuj and Usun, which pass every field as a value, DbType
 * and size triple. The two search helpers scan a DataTable that is already loaded, without
 * querying the database.
 */
using System;
using System.IO.Pipes;
using System.ServiceModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using C1.Win.C1Report;
using C1.Win.C1FlexGrid;
using C1.Win.C1List;
using C1.Win.C1Input;
using Infra;
using Infra.Standardy;
using Infra.Bazy;
using Infra.Formy;
using Faktura;

namespace Faktura
{
/// <summary>
/// Nullable public fields mirror the table columns one to one, so a null field is written as DBNull
/// and a database NULL is read back as null; rows are addressed by the triple syZak, syMag, syDok.
/// </summary>
[InitDb]
    [InitUpr]
	public class SDokM : IKlasaDziedzinowa
	{ 
		/// <summary>
		/// The three key fields: every lookup, update and delete filters on all three together, so
		/// two objects that differ in only one of them address different rows.
		/// </summary>
		public int? syZak;
		public int? syMag;
		public string syDok;
		/// <summary>
		/// Written as Int64 with size 8; numeruj and drukuj below go as Boolean with size 1.
		/// </summary>
		public long? nrStart;
		public bool? numeruj;
		public bool? drukuj;
		/// <summary>
		/// The twelve obrB decimals are each wrapped in a Paczka built with the value, 14 and 2 on
		/// write, while numeric_19 to numeric_21 use 18 and 2; all decimals are sent as
		/// DbType.Decimal with size 5.
		/// </summary>
		public decimal? obrB01;
		public decimal? obrB02;
		public decimal? obrB03;
		public decimal? obrB04;
		public decimal? obrB05;
		public decimal? obrB06;
		public decimal? obrB07;
		public decimal? obrB08;
		public decimal? obrB09;
		public decimal? obrB10;
		public decimal? obrB11;
		public decimal? obrB12;
		public decimal? numeric_19;
		public decimal? numeric_20;
		public decimal? numeric_21;
		/// <summary>
		/// Kept as text rather than DateTime: written as AnsiString sized by the string length and
		/// read back through ToString, so the text is stored as given.
		/// </summary>
		public string date_22;
		public string date_23;
		public string date_24;
		public bool? logical_25;
		public bool? logical_26;
		public bool? logical_27;
		/// <summary>
		/// Single characters, written as StringFixedLength with size 1; they hold '\0' until set.
		/// </summary>
		public char? alpha_28;
		public char? alpha_29;
		public char? alpha_30;
		/// <summary>
		/// Free text, written as AnsiString whose size equals the current string length.
		/// </summary>
		public string alpha_31;
		public string alpha_32;
		public string alpha_33;
		public string alpha_34;
		public string alpha_35;
		public string alpha_36;
		public string alpha_37;
		public string alpha_38;
		public string alpha_39;
		public string alpha_40;
		//******** SZABLON 05: klasa i jej pola  START ********* 8< 

		private static DostepBd baza;
		/// <summary>
		/// Stores the connection used by every static method and instance of SDokM; until this
		/// runs, baza is null and any query or write throws NullReferenceException.
		/// </summary>
		public static void SetBaza(DostepBd baza1)
		{
			baza=baza1;
		}
        
	    /// <summary>
	    /// Builds an object holding exactly the given arguments, for example to pass to Dopisz or
	    /// Modyfikuj.
	    /// </summary>
	    public SDokM(int? syZak, int? syMag, string syDok, long? nrStart, bool? numeruj, bool? drukuj, decimal? obrB01, decimal? obrB02, decimal? obrB03, decimal? obrB04, decimal? obrB05, decimal? obrB06, decimal? obrB07, decimal? obrB08, decimal? obrB09, decimal? obrB10, decimal? obrB11, decimal? obrB12, decimal? numeric_19, decimal? numeric_20, decimal? numeric_21, string date_22, string date_23, string date_24, bool? logical_25, bool? logical_26, bool? logical_27, char? alpha_28, char? alpha_29, char? alpha_30, string alpha_31, string alpha_32, string alpha_33, string alpha_34, string alpha_35, string alpha_36, string alpha_37, string alpha_38, string alpha_39, string alpha_40) 
		{
		    this.syZak = 0;
			this.syMag = 0;
			this.syDok = "";
			this.nrStart = 0;
			this.numeruj = false;
			this.drukuj = false;
			this.obrB01 = 0;
			this.obrB02 = 0;
			this.obrB03 = 0;
			this.obrB04 = 0;
			this.obrB05 = 0;
			this.obrB06 = 0;
			this.obrB07 = 0;
			this.obrB08 = 0;
			this.obrB09 = 0;
			this.obrB10 = 0;
			this.obrB11 = 0;
			this.obrB12 = 0;
			this.numeric_19 = 0;
			this.numeric_20 = 0;
			this.numeric_21 = 0;
			this.date_22 = "";
			this.date_23 = "";
			this.date_24 = "";
			this.logical_25 = false;
			this.logical_26 = false;
			this.logical_27 = false;
			this.alpha_28 = '\0';
			this.alpha_29 = '\0';
			this.alpha_30 = '\0';
			this.alpha_31 = "";
			this.alpha_32 = "";
			this.alpha_33 = "";
			this.alpha_34 = "";
			this.alpha_35 = "";
			this.alpha_36 = "";
			this.alpha_37 = "";
			this.alpha_38 = "";
			this.alpha_39 = "";
			this.alpha_40 = "";
			// From here each field takes its argument and the default set just above is replaced,
			// so a null argument leaves the field null, not zero or empty.
			this.syZak = syZak;
			this.syMag = syMag;
			this.syDok = syDok;
			this.nrStart = nrStart;
			this.numeruj = numeruj;
			this.drukuj = drukuj;
			this.obrB01 = obrB01;
			this.obrB02 = obrB02;
			this.obrB03 = obrB03;
			this.obrB04 = obrB04;
			this.obrB05 = obrB05;
			this.obrB06 = obrB06;
			this.obrB07 = obrB07;
			this.obrB08 = obrB08;
			this.obrB09 = obrB09;
			this.obrB10 = obrB10;
			this.obrB11 = obrB11;
			this.obrB12 = obrB12;
			this.numeric_19 = numeric_19;
			this.numeric_20 = numeric_20;
			this.numeric_21 = numeric_21;
			this.date_22 = date_22;
			this.date_23 = date_23;
			this.date_24 = date_24;
			this.logical_25 = logical_25;
			this.logical_26 = logical_26;
			this.logical_27 = logical_27;
			this.alpha_28 = alpha_28;
			this.alpha_29 = alpha_29;
			this.alpha_30 = alpha_30;
			this.alpha_31 = alpha_31;
			this.alpha_32 = alpha_32;
			this.alpha_33 = alpha_33;
			this.alpha_34 = alpha_34;
			this.alpha_35 = alpha_35;
			this.alpha_36 = alpha_36;
			this.alpha_37 = alpha_37;
			this.alpha_38 = alpha_38;
			this.alpha_39 = alpha_39;
			this.alpha_40 = alpha_40;
		}

		/// <summary>
		/// Numbers start at 0, flags at false, chars at '\0' and strings empty, so a fresh object
		/// written by Dopisz sends no NULLs; DataRow2SDokM keeps these values for any column it
		/// cannot read.
		/// </summary>
		public SDokM()
		{
			// inicjalizacja pól domyślnymi wartościami
		    this.syZak = 0;
			this.syMag = 0;
			this.syDok = "";
			this.nrStart = 0;
			this.numeruj = false;
			this.drukuj = false;
			this.obrB01 = 0;
			this.obrB02 = 0;
			this.obrB03 = 0;
			this.obrB04 = 0;
			this.obrB05 = 0;
			this.obrB06 = 0;
			this.obrB07 = 0;
			this.obrB08 = 0;
			this.obrB09 = 0;
			this.obrB10 = 0;
			this.obrB11 = 0;
			this.obrB12 = 0;
			this.numeric_19 = 0;
			this.numeric_20 = 0;
			this.numeric_21 = 0;
			this.date_22 = "";
			this.date_23 = "";
			this.date_24 = "";
			this.logical_25 = false;
			this.logical_26 = false;
			this.logical_27 = false;
			this.alpha_28 = '\0';
			this.alpha_29 = '\0';
			this.alpha_30 = '\0';
			this.alpha_31 = "";
			this.alpha_32 = "";
			this.alpha_33 = "";
			this.alpha_34 = "";
			this.alpha_35 = "";
			this.alpha_36 = "";
			this.alpha_37 = "";
			this.alpha_38 = "";
			this.alpha_39 = "";
			this.alpha_40 = "";
		}

//******** SZABLON 05: klasa i jej pola  END *********** 8< 

		//******** SZABLON 06: pobierz wszystko  START ********* 8< 

		public static DataSet DajWszystko(DataSet ds)
		{
		    // wzorcowa wersja dla tabeli SDokM
			baza.PolDajDS_DA("select syZak, syMag, syDok, nrStart, numeruj, drukuj, obrB01, obrB02, obrB03, obrB04, obrB05, obrB06, obrB07, obrB08, obrB09, obrB10, obrB11, obrB12, numeric_19, numeric_20, numeric_21, date_22, date_23, date_24, logical_25, logical_26, logical_27, alpha_28, alpha_29, alpha_30, alpha_31, alpha_32, alpha_33, alpha_34, alpha_35, alpha_36, alpha_37, alpha_38, alpha_39, alpha_40 from SDokM",
			                         "SDokM",
									 ds);
			// kolumny będące kluczem głównym w tabeli
	        ds.Tables["SDokM"].PrimaryKey = new DataColumn[3]{ds.Tables["SDokM"].Columns["SyZak"], ds.Tables["SDokM"].Columns["SyMag"], ds.Tables["SDokM"].Columns["SyDok"]};
			// The caller's DataSet is filled in place under the table name SDokM, and its three
			// key columns are set as PrimaryKey so Rows.Find can match rows by key; the same
			// DataSet instance is returned.
			return ds;
		}

        public static SDokM DajObiekt(int? syZak, int? syMag, string syDok)
        {
			// Each key part goes as a value, type, size triple: an int as Int32 with size 4, a
			// string as AnsiString sized by its length, and null as DBNull with size 1. For
			// example, syDok "FV" is sent as ("FV", AnsiString, 2).
			var dt=baza.PolDajDT_DA(@"select syZak, syMag, syDok, nrStart, numeruj, drukuj, obrB01, obrB02, obrB03, obrB04, obrB05, obrB06, obrB07, obrB08, obrB09, obrB10, obrB11, obrB12, numeric_19, numeric_20, numeric_21, date_22, date_23, date_24, logical_25, logical_26, logical_27, alpha_28, alpha_29, alpha_30, alpha_31, alpha_32, alpha_33, alpha_34, alpha_35, alpha_36, alpha_37, alpha_38, alpha_39, alpha_40 from SDokM where SyZak=@0 AND SyMag=@1 AND SyDok=@2", syZak==null?System.DBNull.Value:(object)syZak, DbType.Int32, syZak==null?1:4, syMag==null?System.DBNull.Value:(object)syMag, DbType.Int32, syMag==null?1:4, syDok==null?System.DBNull.Value:(object)syDok, DbType.AnsiString, syDok==null?1:syDok.Length);
			// Stays null when no row matches, so callers must check for null; if several rows
			// match, only the first one returned is used.
			SDokM wynik=null;
			if (dt.Rows.Count>0) 
			{
				wynik=DataRow2SDokM(dt.Rows[0]);
			}
			return wynik;
		}


		/// <summary>
		/// Counts matching rows instead of loading them: a count of one or more gives true and zero
		/// gives false. The filter and parameters are the same as in DajObiekt, so both agree on
		/// whether a key exists.
		/// </summary>
		public static bool CzyIstnieje(int? syZak, int? syMag, string syDok)
        {
            
			return baza.PolDajInt(@"select count(*) from SDokM where SyZak=@0 AND SyMag=@1 AND SyDok=@2", syZak==null?System.DBNull.Value:(object)syZak, DbType.Int32, syZak==null?1:4, syMag==null?System.DBNull.Value:(object)syMag, DbType.Int32, syMag==null?1:4, syDok==null?System.DBNull.Value:(object)syDok, DbType.AnsiString, syDok==null?1:syDok.Length) > 0;
		}
		//******** SZABLON 06: pobierz wszystko  END *********** 8< 

		//******** SZABLON 07: dodawanie/modyfikowanie/usuwanie z bazy START ********* 8< 

		// wprowadza dany obiekt do bazy
		public bool Dopisz()
		{
		    // Placeholders @0 to @39 bind by position to the forty triples that follow, in the
		    // same order as the column list, so adding or moving a column means changing the SQL
		    // and the argument list together. For example, alpha_31 "ABC" goes as ("ABC",
		    // AnsiString, 3) and a null alpha_28 goes as (DBNull, StringFixedLength, 1).
		    baza.PolBezW(@"insert into SDokM(SyZak, SyMag, SyDok, NrStart, Numeruj, Drukuj, ObrB01, ObrB02, ObrB03, ObrB04, ObrB05, ObrB06, ObrB07, ObrB08, ObrB09, ObrB10, ObrB11, ObrB12, Numeric_19, Numeric_20, Numeric_21, Date_22, Date_23, Date_24, Logical_25, Logical_26, Logical_27, Alpha_28, Alpha_29, Alpha_30, Alpha_31, Alpha_32, Alpha_33, Alpha_34, Alpha_35, Alpha_36, Alpha_37, Alpha_38, Alpha_39, Alpha_40) values (@0, @1, @2, @3, @4, @5, @6, @7, @8, @9, @10, @11, @12, @13, @14, @15, @16, @17, @18, @19, @20, @21, @22, @23, @24, @25, @26, @27, @28, @29, @30, @31, @32, @33, @34, @35, @36, @37, @38, @39)",
            syZak==null?System.DBNull.Value:(object)syZak, DbType.Int32, syZak==null?1:4, syMag==null?System.DBNull.Value:(object)syMag, DbType.Int32, syMag==null?1:4, syDok==null?System.DBNull.Value:(object)syDok, DbType.AnsiString, syDok==null?1:syDok.Length, nrStart==null?System.DBNull.Value:(object)nrStart, DbType.Int64, nrStart==null?1:8, numeruj==null?System.DBNull.Value:(object)numeruj, DbType.Boolean, numeruj==null?1:1, drukuj==null?System.DBNull.Value:(object)drukuj, DbType.Boolean, drukuj==null?1:1, new Paczka(obrB01==null?System.DBNull.Value:(object)obrB01,14,2), DbType.Decimal, 5, new Paczka(obrB02==null?System.DBNull.Value:(object)obrB02,14,2), DbType.Decimal, 5, new Paczka(obrB03==null?System.DBNull.Value:(object)obrB03,14,2), DbType.Decimal, 5, new Paczka(obrB04==null?System.DBNull.Value:(object)obrB04,14,2), DbType.Decimal, 5, new Paczka(obrB05==null?System.DBNull.Value:(object)obrB05,14,2), DbType.Decimal, 5, new Paczka(obrB06==null?System.DBNull.Value:(object)obrB06,14,2), DbType.Decimal, 5, new Paczka(obrB07==null?System.DBNull.Value:(object)obrB07,14,2), DbType.Decimal, 5, new Paczka(obrB08==null?System.DBNull.Value:(object)obrB08,14,2), DbType.Decimal, 5, new Paczka(obrB09==null?System.DBNull.Value:(object)obrB09,14,2), DbType.Decimal, 5, new Paczka(obrB10==null?System.DBNull.Value:(object)obrB10,14,2), DbType.Decimal, 5, new Paczka(obrB11==null?System.DBNull.Value:(object)obrB11,14,2), DbType.Decimal, 5, new Paczka(obrB12==null?System.DBNull.Value:(object)obrB12,14,2), DbType.Decimal, 5, new Paczka(numeric_19==null?System.DBNull.Value:(object)numeric_19,18,2), DbType.Decimal, 5, new Paczka(numeric_20==null?System.DBNull.Value:(object)numeric_20,18,2), DbType.Decimal, 5, new Paczka(numeric_21==null?System.DBNull.Value:(object)numeric_21,18,2), DbType.Decimal, 5, date_22==null?System.DBNull.Value:(object)date_22, DbType.AnsiString, date_22==null?1:date_22.Length, date_23==null?System.DBNull.Value:(object)date_23, DbType.AnsiString, date_23==null?1:date_23.Length, date_24==null?System.DBNull.Value:(object)date_24, DbType.AnsiString, date_24==null?1:date_24.Length, logical_25==null?System.DBNull.Value:(object)logical_25, DbType.Boolean, logical_25==null?1:1, logical_26==null?System.DBNull.Value:(object)logical_26, DbType.Boolean, logical_26==null?1:1, logical_27==null?System.DBNull.Value:(object)logical_27, DbType.Boolean, logical_27==null?1:1, alpha_28==null?System.DBNull.Value:(object)alpha_28, DbType.StringFixedLength, alpha_28==null?1:1, alpha_29==null?System.DBNull.Value:(object)alpha_29, DbType.StringFixedLength, alpha_29==null?1:1, alpha_30==null?System.DBNull.Value:(object)alpha_30, DbType.StringFixedLength, alpha_30==null?1:1, alpha_31==null?System.DBNull.Value:(object)alpha_31, DbType.AnsiString, alpha_31==null?1:alpha_31.Length, alpha_32==null?System.DBNull.Value:(object)alpha_32, DbType.AnsiString, alpha_32==null?1:alpha_32.Length, alpha_33==null?System.DBNull.Value:(object)alpha_33, DbType.AnsiString, alpha_33==null?1:alpha_33.Length, alpha_34==null?System.DBNull.Value:(object)alpha_34, DbType.AnsiString, alpha_34==null?1:alpha_34.Length, alpha_35==null?System.DBNull.Value:(object)alpha_35, DbType.AnsiString, alpha_35==null?1:alpha_35.Length, alpha_36==null?System.DBNull.Value:(object)alpha_36, DbType.AnsiString, alpha_36==null?1:alpha_36.Length, alpha_37==null?System.DBNull.Value:(object)alpha_37, DbType.AnsiString, alpha_37==null?1:alpha_37.Length, alpha_38==null?System.DBNull.Value:(object)alpha_38, DbType.AnsiString, alpha_38==null?1:alpha_38.Length, alpha_39==null?System.DBNull.Value:(object)alpha_39, DbType.AnsiString, alpha_39==null?1:alpha_39.Length, alpha_40==null?System.DBNull.Value:(object)alpha_40, DbType.AnsiString, alpha_40==null?1:alpha_40.Length);
            // Returns true whenever PolBezW returns without throwing; the result carries no row
            // count, and any failure reaches the caller only as an exception.
            return true;
		}


		public bool Modyfikuj()
		{
		    baza.PolBezW(@"update SDokM set SyZak=@0, SyMag=@1, SyDok=@2, NrStart=@3, Numeruj=@4, Drukuj=@5, ObrB01=@6, ObrB02=@7, ObrB03=@8, ObrB04=@9, ObrB05=@10, ObrB06=@11, ObrB07=@12, ObrB08=@13, ObrB09=@14, ObrB10=@15, ObrB11=@16, ObrB12=@17, Numeric_19=@18, Numeric_20=@19, Numeric_21=@20, Date_22=@21, Date_23=@22, Date_24=@23, Logical_25=@24, Logical_26=@25, Logical_27=@26, Alpha_28=@27, Alpha_29=@28, Alpha_30=@29, Alpha_31=@30, Alpha_32=@31, Alpha_33=@32, Alpha_34=@33, Alpha_35=@34, Alpha_36=@35, Alpha_37=@36, Alpha_38=@37, Alpha_39=@38, Alpha_40=@39 where SyZak=@40 and SyMag=@41 and SyDok=@42",
            syZak==null?System.DBNull.Value:(object)syZak, DbType.Int32, syZak==null?1:4, syMag==null?System.DBNull.Value:(object)syMag, DbType.Int32, syMag==null?1:4, syDok==null?System.DBNull.Value:(object)syDok, DbType.AnsiString, syDok==null?1:syDok.Length, nrStart==null?System.DBNull.Value:(object)nrStart, DbType.Int64, nrStart==null?1:8, numeruj==null?System.DBNull.Value:(object)numeruj, DbType.Boolean, numeruj==null?1:1, drukuj==null?System.DBNull.Value:(object)drukuj, DbType.Boolean, drukuj==null?1:1, new Paczka(obrB01==null?System.DBNull.Value:(object)obrB01,14,2), DbType.Decimal, 5, new Paczka(obrB02==null?System.DBNull.Value:(object)obrB02,14,2), DbType.Decimal, 5, new Paczka(obrB03==null?System.DBNull.Value:(object)obrB03,14,2), DbType.Decimal, 5, new Paczka(obrB04==null?System.DBNull.Value:(object)obrB04,14,2), DbType.Decimal, 5, new Paczka(obrB05==null?System.DBNull.Value:(object)obrB05,14,2), DbType.Decimal, 5, new Paczka(obrB06==null?System.DBNull.Value:(object)obrB06,14,2), DbType.Decimal, 5, new Paczka(obrB07==null?System.DBNull.Value:(object)obrB07,14,2), DbType.Decimal, 5, new Paczka(obrB08==null?System.DBNull.Value:(object)obrB08,14,2), DbType.Decimal, 5, new Paczka(obrB09==null?System.DBNull.Value:(object)obrB09,14,2), DbType.Decimal, 5, new Paczka(obrB10==null?System.DBNull.Value:(object)obrB10,14,2), DbType.Decimal, 5, new Paczka(obrB11==null?System.DBNull.Value:(object)obrB11,14,2), DbType.Decimal, 5, new Paczka(obrB12==null?System.DBNull.Value:(object)obrB12,14,2), DbType.Decimal, 5, new Paczka(numeric_19==null?System.DBNull.Value:(object)numeric_19,18,2), DbType.Decimal, 5, new Paczka(numeric_20==null?System.DBNull.Value:(object)numeric_20,18,2), DbType.Decimal, 5, new Paczka(numeric_21==null?System.DBNull.Value:(object)numeric_21,18,2), DbType.Decimal, 5, date_22==null?System.DBNull.Value:(object)date_22, DbType.AnsiString, date_22==null?1:date_22.Length, date_23==null?System.DBNull.Value:(object)date_23, DbType.AnsiString, date_23==null?1:date_23.Length, date_24==null?System.DBNull.Value:(object)date_24, DbType.AnsiString, date_24==null?1:date_24.Length, logical_25==null?System.DBNull.Value:(object)logical_25, DbType.Boolean, logical_25==null?1:1, logical_26==null?System.DBNull.Value:(object)logical_26, DbType.Boolean, logical_26==null?1:1, logical_27==null?System.DBNull.Value:(object)logical_27, DbType.Boolean, logical_27==null?1:1, alpha_28==null?System.DBNull.Value:(object)alpha_28, DbType.StringFixedLength, alpha_28==null?1:1, alpha_29==null?System.DBNull.Value:(object)alpha_29, DbType.StringFixedLength, alpha_29==null?1:1, alpha_30==null?System.DBNull.Value:(object)alpha_30, DbType.StringFixedLength, alpha_30==null?1:1, alpha_31==null?System.DBNull.Value:(object)alpha_31, DbType.AnsiString, alpha_31==null?1:alpha_31.Length, alpha_32==null?System.DBNull.Value:(object)alpha_32, DbType.AnsiString, alpha_32==null?1:alpha_32.Length, alpha_33==null?System.DBNull.Value:(object)alpha_33, DbType.AnsiString, alpha_33==null?1:alpha_33.Length, alpha_34==null?System.DBNull.Value:(object)alpha_34, DbType.AnsiString, alpha_34==null?1:alpha_34.Length, alpha_35==null?System.DBNull.Value:(object)alpha_35, DbType.AnsiString, alpha_35==null?1:alpha_35.Length, alpha_36==null?System.DBNull.Value:(object)alpha_36, DbType.AnsiString, alpha_36==null?1:alpha_36.Length, alpha_37==null?System.DBNull.Value:(object)alpha_37, DbType.AnsiString, alpha_37==null?1:alpha_37.Length, alpha_38==null?System.DBNull.Value:(object)alpha_38, DbType.AnsiString, alpha_38==null?1:alpha_38.Length, alpha_39==null?System.DBNull.Value:(object)alpha_39, DbType.AnsiString, alpha_39==null?1:alpha_39.Length, alpha_40==null?System.DBNull.Value:(object)alpha_40, DbType.AnsiString, alpha_40==null?1:alpha_40.Length, syZak==null?System.DBNull.Value:(object)syZak, DbType.Int32, syZak==null?1:4, syMag==null?System.DBNull.Value:(object)syMag, DbType.Int32, syMag==null?1:4, syDok==null?System.DBNull.Value:(object)syDok, DbType.AnsiString, syDok==null?1:syDok.Length);
            // True does not mean a row matched: an update whose key finds no row changes nothing
            // and still returns true.
            return true;
		}


		/// <summary>
		/// Runs the update and the delete inside one transaction. Modyfikuj first writes the
		/// object's current values into the row, then the row is deleted. On an exception the
		/// transaction is closed through the catch path.
		/// </summary>
		public bool Usun()
		{
            baza.OtworzPolaczenie();
            // Only when OtworzTransakcje returns true does this method end the transaction and
            // close the connection; when it returns false neither happens here, although
            // OtworzPolaczenie has already been called.
            bool z=baza.OtworzTransakcje();
		    try
            {
                Modyfikuj();
		    	// The delete filters on the same key the update just used, so it removes the row
		    	// Modyfikuj touched, if any.
		    	baza.PolBezW(@"delete from SDokM where SyZak=@0 and SyMag=@1 and SyDok=@2 ", syZak==null?System.DBNull.Value:(object)syZak, DbType.Int32, syZak==null?1:4, syMag==null?System.DBNull.Value:(object)syMag, DbType.Int32, syMag==null?1:4, syDok==null?System.DBNull.Value:(object)syDok, DbType.AnsiString, syDok==null?1:syDok.Length);
                if (z)
		    	{
                    // ZamknijTransakcje is called with true here, after both statements ran, and
                    // with false in the catch block below; either way the transaction ends before
                    // the connection closes.
                    baza.ZamknijTransakcje(true);
                    baza.ZamknijPolaczenie();
                }
		    }
		    catch (Exception e)
            {
                if (z)
                {
                    baza.ZamknijTransakcje(false);
                    baza.ZamknijPolaczenie();
                }
                // The exception is rethrown after cleanup, so callers see the failure rather than
                // a result; the method returns only true.
                throw e;
            }
		    return true;
		}
		//******** SZABLON 07: dodawanie/modyfikowanie/usuwanie z bazy END  ********* 8< 

		// Zamienia DataRow na obiekt
		public static SDokM DataRow2SDokM(DataRow dr)
		{
			// Each column is read in its own try block, so a column that is missing or cannot be
			// parsed only leaves that field at the default from new SDokM(), while the other
			// fields are still filled; a database NULL becomes null. Values pass through ToString
			// and a Parse call. For example, a Numeruj cell holding true prints as "True", which
			// bool.Parse accepts, while text it cannot read leaves the field false.
			try
			{
				SDokM x=new SDokM();
				try{x.syZak=(dr.IsNull("SyZak")) ? (int?)null : int.Parse(dr["SyZak"].ToString());}catch{}
				try{x.syMag=(dr.IsNull("SyMag")) ? (int?)null : int.Parse(dr["SyMag"].ToString());}catch{}
				try{x.syDok=(dr.IsNull("SyDok")) ? null : dr["SyDok"].ToString();}catch{}
				try{x.nrStart=(dr.IsNull("NrStart")) ? (long?)null : long.Parse(dr["NrStart"].ToString());}catch{}
				try{x.numeruj=(dr.IsNull("Numeruj")) ? (bool?)null : bool.Parse(dr["Numeruj"].ToString());}catch{}
				try{x.drukuj=(dr.IsNull("Drukuj")) ? (bool?)null : bool.Parse(dr["Drukuj"].ToString());}catch{}
				// decimal.Parse reads the text in the current culture, the same culture ToString
				// used to print the boxed value, so a value such as 12,50 or 12.50 reads back as
				// written under that culture.
				try{x.obrB01=(dr.IsNull("ObrB01")) ? (decimal?)null : decimal.Parse(dr["ObrB01"].ToString());}catch{}
				try{x.obrB02=(dr.IsNull("ObrB02")) ? (decimal?)null : decimal.Parse(dr["ObrB02"].ToString());}catch{}
				try{x.obrB03=(dr.IsNull("ObrB03")) ? (decimal?)null : decimal.Parse(dr["ObrB03"].ToString());}catch{}
				try{x.obrB04=(dr.IsNull("ObrB04")) ? (decimal?)null : decimal.Parse(dr["ObrB04"].ToString());}catch{}
				try{x.obrB05=(dr.IsNull("ObrB05")) ? (decimal?)null : decimal.Parse(dr["ObrB05"].ToString());}catch{}
				try{x.obrB06=(dr.IsNull("ObrB06")) ? (decimal?)null : decimal.Parse(dr["ObrB06"].ToString());}catch{}
				try{x.obrB07=(dr.IsNull("ObrB07")) ? (decimal?)null : decimal.Parse(dr["ObrB07"].ToString());}catch{}
				try{x.obrB08=(dr.IsNull("ObrB08")) ? (decimal?)null : decimal.Parse(dr["ObrB08"].ToString());}catch{}
				try{x.obrB09=(dr.IsNull("ObrB09")) ? (decimal?)null : decimal.Parse(dr["ObrB09"].ToString());}catch{}
				try{x.obrB10=(dr.IsNull("ObrB10")) ? (decimal?)null : decimal.Parse(dr["ObrB10"].ToString());}catch{}
				try{x.obrB11=(dr.IsNull("ObrB11")) ? (decimal?)null : decimal.Parse(dr["ObrB11"].ToString());}catch{}
				try{x.obrB12=(dr.IsNull("ObrB12")) ? (decimal?)null : decimal.Parse(dr["ObrB12"].ToString());}catch{}
				try{x.numeric_19=(dr.IsNull("Numeric_19")) ? (decimal?)null : decimal.Parse(dr["Numeric_19"].ToString());}catch{}
				try{x.numeric_20=(dr.IsNull("Numeric_20")) ? (decimal?)null : decimal.Parse(dr["Numeric_20"].ToString());}catch{}
				try{x.numeric_21=(dr.IsNull("Numeric_21")) ? (decimal?)null : decimal.Parse(dr["Numeric_21"].ToString());}catch{}
				try{x.date_22=(dr.IsNull("Date_22")) ? null : dr["Date_22"].ToString();}catch{}
				try{x.date_23=(dr.IsNull("Date_23")) ? null : dr["Date_23"].ToString();}catch{}
				try{x.date_24=(dr.IsNull("Date_24")) ? null : dr["Date_24"].ToString();}catch{}
				try{x.logical_25=(dr.IsNull("Logical_25")) ? (bool?)null : bool.Parse(dr["Logical_25"].ToString());}catch{}
				try{x.logical_26=(dr.IsNull("Logical_26")) ? (bool?)null : bool.Parse(dr["Logical_26"].ToString());}catch{}
				try{x.logical_27=(dr.IsNull("Logical_27")) ? (bool?)null : bool.Parse(dr["Logical_27"].ToString());}catch{}
				// Only the first character of the text is kept; an empty text makes [0] throw, and
				// the catch leaves '\0'.
				try{x.alpha_28=(dr.IsNull("Alpha_28")) ? (char?)null : dr["Alpha_28"].ToString()[0];}catch{}
				try{x.alpha_29=(dr.IsNull("Alpha_29")) ? (char?)null : dr["Alpha_29"].ToString()[0];}catch{}
				try{x.alpha_30=(dr.IsNull("Alpha_30")) ? (char?)null : dr["Alpha_30"].ToString()[0];}catch{}
				try{x.alpha_31=(dr.IsNull("Alpha_31")) ? null : dr["Alpha_31"].ToString();}catch{}
				try{x.alpha_32=(dr.IsNull("Alpha_32")) ? null : dr["Alpha_32"].ToString();}catch{}
				try{x.alpha_33=(dr.IsNull("Alpha_33")) ? null : dr["Alpha_33"].ToString();}catch{}
				try{x.alpha_34=(dr.IsNull("Alpha_34")) ? null : dr["Alpha_34"].ToString();}catch{}
				try{x.alpha_35=(dr.IsNull("Alpha_35")) ? null : dr["Alpha_35"].ToString();}catch{}
				try{x.alpha_36=(dr.IsNull("Alpha_36")) ? null : dr["Alpha_36"].ToString();}catch{}
				try{x.alpha_37=(dr.IsNull("Alpha_37")) ? null : dr["Alpha_37"].ToString();}catch{}
				try{x.alpha_38=(dr.IsNull("Alpha_38")) ? null : dr["Alpha_38"].ToString();}catch{}
				try{x.alpha_39=(dr.IsNull("Alpha_39")) ? null : dr["Alpha_39"].ToString();}catch{}
				try{x.alpha_40=(dr.IsNull("Alpha_40")) ? null : dr["Alpha_40"].ToString();}catch{}
				return x;
			}
			catch
			{
				// Each field already has its own catch, so only a failure outside those blocks
				// reaches here and turns the whole result into null.
				return null;
			}
		}

		//******** SZABLON 08: pozycja obiektu w tabeli DataTable *********** START 8<
		public static int SzukajPozWDT(SDokM x, DataTable dt)
		{
			// Compares the key as text with each row in order and returns the index of the first
			// match, or -1 when nothing matches or x is null. For example, with x.syZak 7, syMag 2
			// and syDok "FV", a row whose cells print as "7", "2" and "FV" matches; with three
			// rows and no match, j reaches 3, which equals Rows.Count, so the result is -1.
			// Nothing here catches, so a null dt throws.
			if (x!=null)
			{
				int j=0;
				while (j<dt.Rows.Count && !(dt.Rows[j]["SyZak"].ToString()==x.syZak.ToString() && dt.Rows[j]["SyMag"].ToString()==x.syMag.ToString() && dt.Rows[j]["SyDok"].ToString()==x.syDok)) j++;
				if (j!=dt.Rows.Count) return j;
				   return -1;
			}
			return -1;
		}
		//******** SZABLON 08: pozycja obiektu w tabeli DataTable *********** END 8<

		//******** SZABLON 09: pozycja obiektu o danej wartowci w kolumnie w tabeli DataTable *********** START 8<
		public static SDokM SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt)
		{
			// Returns the first row whose cell in nazwaKolumny prints exactly as wartKolumny,
			// converted by DataRow2SDokM, or null when no row matches. Any exception, such as a
			// column name that dt lacks or a null dt, is caught and also gives null, so a null
			// result alone does not tell a miss from an error.
			try
			{
				int j=0;
				while (j<dt.Rows.Count && dt.Rows[j][nazwaKolumny].ToString()!=wartKolumny) j++;
				// When the loop runs off the end, j equals Rows.Count; with an empty table this
				// happens at once, so the result is null without any comparison.
				if (j==dt.Rows.Count) return null;
				    return DataRow2SDokM(dt.Rows[j]);
			}
			catch
			{
				return null;
			}
		}
		//******** SZABLON 09: pozycja obiektu o danej wartowci w kolumnie w tabeli DataTable *********** END 8<
		public IKlasaDziedzinowa I_PobierzObiekt(string klucz) { return null; }

        public bool I_SprawdzPoprawnosc(string klucz) { return false; }

        public string I_PobierzOpis(string klucz) { return ""; }

        public string I_DajKlucz() { return ""; }
        
    }
}
