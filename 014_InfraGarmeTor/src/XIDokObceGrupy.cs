/*
 * Maps rows of the XIDokObceGrupy table, keyed by period, group char, subgroup char and an OdDnia
 * start date, to XIDokObceGrupy objects and back. Static readers load rows through the shared baza
 * object into a DataSet or DataTable and turn rows into objects with DataRow2XIDokObceGrupy. The
 * instance methods Dopisz, Update and Usun write the object's current fields back. Rows can share
 * period, group and subgroup and differ only in OdDnia, and several readers pick the newest such
 * version or the one in force at a given date. SetBaza, and for writes and defaults also
 * SetUprawnienia, must run first, because every method reads these static fields without checking
 * them.
 */
using System;
using System.Linq;
using Infra.Bazy;
using Infra.Bezpieczenstwo;
using System.Data;
using Infra.Formy;
using System.Windows.Forms;
using Infra.Narzedzia;


namespace Infra.GarmeTor
{
	/// <summary>
	/// Each instance stands for one row; the four key columns set as primary key in GetAll are also
	/// the WHERE clause of GetObject, Update and Usun.
	/// </summary>
	[InitDb, InitUpr]
	public class XIDokObceGrupy : Infra.Standardy.IKlasaDziedzinowa
	{
		/// <summary>
		/// Shared by all instances and static methods; until SetBaza assigns it, every query throws
		/// a NullReferenceException.
		/// </summary>
		private static DostepBd baza;
		public static void SetBaza( Infra.Bazy.DostepBd baza1 ){ baza = baza1; }
		
		/// <summary>
		/// Only its Login is used: it is written to the Oper column by Dopisz and Update, and it is
		/// placed in the oper field by Usun and DajDomyslne.
		/// </summary>
		private static Uprawnienia upr;
		public static void SetUprawnienia( Infra.Bezpieczenstwo.Uprawnienia upr1 ){ upr = upr1; }
		
				
	
	/// <summary>
	/// Initializers matter beyond new objects: DataRow2XIDokObceGrupy keeps them for any column it
	/// cannot read or parse.
	/// </summary>
	public int? okresO=0;
	public char? grupaDokRodzSystemu='\0';
	public char? podgrupaNrSystemu='\0';
	/// <summary>
	/// Holds the OdDnia column, the fourth key part that tells apart versions of one period, group
	/// and subgroup.
	/// </summary>
	public DateTime? FromDate=DateTime.MinValue;
	public string nazwaGrupyDokumentow="";
	public string syDokumentuFK="";
	public string rdRejestruFK="";
	public string syRejestru="";
	public Boolean? czyDoJednegoDowodu=false;
	public Boolean? IsProofNumberByDocumentNumber=false;
	public string przedrostekNrDowodu="";
	/// <summary>
	/// This field and nrDokumentuDoZnaku are sent to the database as Int16 parameters of size 2.
	/// </summary>
	public int? nrDokumentuOdZnaku=0;
	public int? nrDokumentuDoZnaku=0;
	public char? poziomDekretacji='\0';
	public Boolean? IsPostingByItem=false;
	public string indeksPozycjiOpis="";
	/// <summary>
	/// Has no initializer, so unlike the other strings it starts as null; sySlowKth below is the
	/// same.
	/// </summary>
	public string indeksPozycjiSySlow;
	public Boolean? IsItemIndexByAmountClassification=false;
	public string sySlowKth;
	public int? infoGrupaNumeracjiKth=0;
	public string formatNrDowodu="";
	public char? algDowodDtSporzadzenia='\0';
	public char? algDowodDtOperacji='\0';
	/// <summary>
	/// oper and dataCzas are filled when a row is read; Dopisz and Update write the current login
	/// and the server time instead of these values.
	/// </summary>
	public string oper="";
	public DateTime? dataCzas=DateTime.MinValue;
	
	
	#region Konstruktory

		/// <summary>
		/// Copies each argument into the field at the same position. odDnia goes to FromDate, and
		/// the czy flags for proof number, posting and item index go to
		/// IsProofNumberByDocumentNumber, IsPostingByItem and IsItemIndexByAmountClassification.
		/// </summary>
		public XIDokObceGrupy( int? okresO, char? grupaDokRodzSystemu, char? podgrupaNrSystemu, DateTime? odDnia, string nazwaGrupyDokumentow, string syDokumentuFK, string rdRejestruFK, string syRejestru, Boolean? czyDoJednegoDowodu, Boolean? czyNrDowoduWgNrDokum, string przedrostekNrDowodu, int? nrDokumentuOdZnaku, int? nrDokumentuDoZnaku, char? poziomDekretacji, Boolean? czyDekretacjaWgPozycji, string indeksPozycjiOpis, string indeksPozycjiSySlow, Boolean? czyIndeksPozycjiKlasyfKwoty, string sySlowKth, int? infoGrupaNumeracjiKth, string formatNrDowodu, char? algDowodDtSporzadzenia, char? algDowodDtOperacji, string oper, DateTime? dataCzas )
		{
			
			this.okresO = okresO;
			this.grupaDokRodzSystemu = grupaDokRodzSystemu;
			this.podgrupaNrSystemu = podgrupaNrSystemu;
			this.FromDate = odDnia;
			this.nazwaGrupyDokumentow = nazwaGrupyDokumentow;
			this.syDokumentuFK = syDokumentuFK;
			this.rdRejestruFK = rdRejestruFK;
			this.syRejestru = syRejestru;
			this.czyDoJednegoDowodu = czyDoJednegoDowodu;
			this.IsProofNumberByDocumentNumber = czyNrDowoduWgNrDokum;
			this.przedrostekNrDowodu = przedrostekNrDowodu;
			this.nrDokumentuOdZnaku = nrDokumentuOdZnaku;
			this.nrDokumentuDoZnaku = nrDokumentuDoZnaku;
			this.poziomDekretacji = poziomDekretacji;
			this.IsPostingByItem = czyDekretacjaWgPozycji;
			this.indeksPozycjiOpis = indeksPozycjiOpis;
			this.indeksPozycjiSySlow = indeksPozycjiSySlow;
			this.IsItemIndexByAmountClassification = czyIndeksPozycjiKlasyfKwoty;
			this.sySlowKth = sySlowKth;
			this.infoGrupaNumeracjiKth = infoGrupaNumeracjiKth;
			this.formatNrDowodu = formatNrDowodu;
			this.algDowodDtSporzadzenia = algDowodDtSporzadzenia;
			this.algDowodDtOperacji = algDowodDtOperacji;
			this.oper = oper;
			this.dataCzas = dataCzas;
			
		}
		
		/// <summary>
		/// Leaves every field at its initializer; DataRow2XIDokObceGrupy builds on these values.
		/// </summary>
		public XIDokObceGrupy()
		{
			
		}
	#endregion 
		
	#region Metody
		
		/// <summary>
		/// Loads every row into the table named XIDokObceGrupy inside ds. It then makes the four
		/// key columns that table's primary key, so callers can use Rows.Find on it. Returns the
		/// same DataSet it was given.
		/// </summary>
		public static DataSet GetAll( DataSet ds )
		{
			baza.PolDajDS_DA( "select okresO, grupaDokRodzSystemu, podgrupaNrSystemu, odDnia, nazwaGrupyDokumentow, syDokumentuFK, rdRejestruFK, syRejestru, czyDoJednegoDowodu, czyNrDowoduWgNrDokum, przedrostekNrDowodu, nrDokumentuOdZnaku, nrDokumentuDoZnaku, poziomDekretacji, czyDekretacjaWgPozycji, indeksPozycjiOpis, indeksPozycjiSySlow, czyIndeksPozycjiKlasyfKwoty, sySlowKth, infoGrupaNumeracjiKth, formatNrDowodu, algDowodDtSporzadzenia, algDowodDtOperacji, oper, dataCzas from XIDokObceGrupy", "XIDokObceGrupy", ds );
			ds.Tables[ "XIDokObceGrupy" ].PrimaryKey = new DataColumn[] { ds.Tables["XIDokObceGrupy"].Columns["OkresO"], ds.Tables["XIDokObceGrupy"].Columns["GrupaDokRodzSystemu"], ds.Tables["XIDokObceGrupy"].Columns["PodgrupaNrSystemu"], ds.Tables["XIDokObceGrupy"].Columns["OdDnia"] };
			return ds;
		}
		
		public static XIDokObceGrupy GetObject( int? okresO, char? grupaDokRodzSystemu, char? podgrupaNrSystemu, DateTime? odDnia )
		{
			// Each parameter is passed as a triple of value, DbType and size, in the order of
			// @0..@3. A null argument becomes DBNull with size 1, the period goes as Int16 of size
			// 2, the chars as one-character StringFixedLength, and the date as DateTime of size 4.
			DataTable dt = baza.PolDajDT_DA("select okresO, grupaDokRodzSystemu, podgrupaNrSystemu, odDnia, nazwaGrupyDokumentow, syDokumentuFK, rdRejestruFK, syRejestru, czyDoJednegoDowodu, czyNrDowoduWgNrDokum, przedrostekNrDowodu, nrDokumentuOdZnaku, nrDokumentuDoZnaku, poziomDekretacji, czyDekretacjaWgPozycji, indeksPozycjiOpis, indeksPozycjiSySlow, czyIndeksPozycjiKlasyfKwoty, sySlowKth, infoGrupaNumeracjiKth, formatNrDowodu, algDowodDtSporzadzenia, algDowodDtOperacji, oper, dataCzas from XIDokObceGrupy where OkresO=@0 AND GrupaDokRodzSystemu=@1 AND PodgrupaNrSystemu=@2 AND OdDnia=@3", okresO == null ? (object)DBNull.Value : okresO, System.Data.DbType.Int16, okresO == null ? 1 : 2, grupaDokRodzSystemu == null ? (object)DBNull.Value : grupaDokRodzSystemu, System.Data.DbType.StringFixedLength, 1, podgrupaNrSystemu == null ? (object)DBNull.Value : podgrupaNrSystemu, System.Data.DbType.StringFixedLength, 1, odDnia == null ? (object)DBNull.Value : odDnia, System.Data.DbType.DateTime, odDnia == null ? 1 : 4 );
			XIDokObceGrupy x = null;
			// Only the first row is used; when nothing matches the method returns null.
			if ( dt.Rows.Count > 0 )
				x = DataRow2XIDokObceGrupy( dt.Rows[0] );
			return x;
		}
		
		public static Boolean CzyIstnieje( int? okresO, char? grupaDokRodzSystemu, char? podgrupaNrSystemu, DateTime? odDnia )
		{
			// True when at least one row has this exact key, OdDnia included.
			return baza.PolDajInt("select count(*) from XIDokObceGrupy where OkresO=@0 AND GrupaDokRodzSystemu=@1 AND PodgrupaNrSystemu=@2 AND OdDnia=@3", okresO == null ? (object)DBNull.Value : okresO, System.Data.DbType.Int16, okresO == null ? 1 : 2, grupaDokRodzSystemu == null ? (object)DBNull.Value : grupaDokRodzSystemu, System.Data.DbType.StringFixedLength, 1, podgrupaNrSystemu == null ? (object)DBNull.Value : podgrupaNrSystemu, System.Data.DbType.StringFixedLength, 1, odDnia == null ? (object)DBNull.Value : odDnia, System.Data.DbType.DateTime, odDnia == null ? 1 : 4 )>0;
		}
		
		public Boolean Dopisz(  )
		{
			// Parameters @0..@22 bind the fields in column order, and @23 binds upr.Login to Oper,
			// while the server's GetDate() fills DataCzas. Strings go as AnsiString sized to their
			// length, or as DBNull of size 1 when null.
			baza.PolBezW("insert into XIDokObceGrupy(OkresO, GrupaDokRodzSystemu, PodgrupaNrSystemu, OdDnia, NazwaGrupyDokumentow, SyDokumentuFK, RdRejestruFK, SyRejestru, CzyDoJednegoDowodu, CzyNrDowoduWgNrDokum, PrzedrostekNrDowodu, NrDokumentuOdZnaku, NrDokumentuDoZnaku, PoziomDekretacji, CzyDekretacjaWgPozycji, IndeksPozycjiOpis, IndeksPozycjiSySlow, CzyIndeksPozycjiKlasyfKwoty, SySlowKth, InfoGrupaNumeracjiKth, FormatNrDowodu, AlgDowodDtSporzadzenia, AlgDowodDtOperacji, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, @6, @7, @8, @9, @10, @11, @12, @13, @14, @15, @16, @17, @18, @19, @20, @21, @22, @23, GetDate())", okresO == null ? (object)DBNull.Value : okresO, System.Data.DbType.Int16, okresO == null ? 1 : 2, grupaDokRodzSystemu == null ? (object)DBNull.Value : grupaDokRodzSystemu, System.Data.DbType.StringFixedLength, 1, podgrupaNrSystemu == null ? (object)DBNull.Value : podgrupaNrSystemu, System.Data.DbType.StringFixedLength, 1, FromDate == null ? (object)DBNull.Value : FromDate, System.Data.DbType.DateTime, FromDate == null ? 1 : 4, (object)nazwaGrupyDokumentow ?? DBNull.Value, System.Data.DbType.AnsiString, nazwaGrupyDokumentow == null ? 1 : nazwaGrupyDokumentow.Length, (object)syDokumentuFK ?? DBNull.Value, System.Data.DbType.AnsiString, syDokumentuFK == null ? 1 : syDokumentuFK.Length, (object)rdRejestruFK ?? DBNull.Value, System.Data.DbType.AnsiString, rdRejestruFK == null ? 1 : rdRejestruFK.Length, (object)syRejestru ?? DBNull.Value, System.Data.DbType.AnsiString, syRejestru == null ? 1 : syRejestru.Length, czyDoJednegoDowodu == null ? (object)DBNull.Value : czyDoJednegoDowodu, System.Data.DbType.Boolean, 1, IsProofNumberByDocumentNumber == null ? (object)DBNull.Value : IsProofNumberByDocumentNumber, System.Data.DbType.Boolean, 1, (object)przedrostekNrDowodu ?? DBNull.Value, System.Data.DbType.AnsiString, przedrostekNrDowodu == null ? 1 : przedrostekNrDowodu.Length, nrDokumentuOdZnaku == null ? (object)DBNull.Value : nrDokumentuOdZnaku, System.Data.DbType.Int16, nrDokumentuOdZnaku == null ? 1 : 2, nrDokumentuDoZnaku == null ? (object)DBNull.Value : nrDokumentuDoZnaku, System.Data.DbType.Int16, nrDokumentuDoZnaku == null ? 1 : 2, poziomDekretacji == null ? (object)DBNull.Value : poziomDekretacji, System.Data.DbType.StringFixedLength, 1, IsPostingByItem == null ? (object)DBNull.Value : IsPostingByItem, System.Data.DbType.Boolean, 1, (object)indeksPozycjiOpis ?? DBNull.Value, System.Data.DbType.AnsiString, indeksPozycjiOpis == null ? 1 : indeksPozycjiOpis.Length, (object)indeksPozycjiSySlow ?? DBNull.Value, System.Data.DbType.AnsiString, indeksPozycjiSySlow == null ? 1 : indeksPozycjiSySlow.Length, IsItemIndexByAmountClassification == null ? (object)DBNull.Value : IsItemIndexByAmountClassification, System.Data.DbType.Boolean, 1, (object)sySlowKth ?? DBNull.Value, System.Data.DbType.AnsiString, sySlowKth == null ? 1 : sySlowKth.Length, infoGrupaNumeracjiKth == null ? (object)DBNull.Value : infoGrupaNumeracjiKth, System.Data.DbType.Int16, infoGrupaNumeracjiKth == null ? 1 : 2, (object)formatNrDowodu ?? DBNull.Value, System.Data.DbType.AnsiString, formatNrDowodu == null ? 1 : formatNrDowodu.Length, algDowodDtSporzadzenia == null ? (object)DBNull.Value : algDowodDtSporzadzenia, System.Data.DbType.StringFixedLength, 1, algDowodDtOperacji == null ? (object)DBNull.Value : algDowodDtOperacji, System.Data.DbType.StringFixedLength, 1, upr.Login, System.Data.DbType.AnsiString, upr.Login.Length );
			// The result does not depend on how many rows the insert affected.
			return true;
		}
		
		public Boolean Update(  )
		{
			// Rewrites all columns of the row matching the object's current key. Because @24..@27
			// bind the same four fields as @0..@3, the key columns are set to their own values, so
			// a changed key cannot be saved this way. Oper and DataCzas are stamped as in Dopisz.
			// If no row matches, nothing changes and true is still returned.
			baza.PolBezW("update XIDokObceGrupy set OkresO=@0, GrupaDokRodzSystemu=@1, PodgrupaNrSystemu=@2, OdDnia=@3, NazwaGrupyDokumentow=@4, SyDokumentuFK=@5, RdRejestruFK=@6, SyRejestru=@7, CzyDoJednegoDowodu=@8, CzyNrDowoduWgNrDokum=@9, PrzedrostekNrDowodu=@10, NrDokumentuOdZnaku=@11, NrDokumentuDoZnaku=@12, PoziomDekretacji=@13, CzyDekretacjaWgPozycji=@14, IndeksPozycjiOpis=@15, IndeksPozycjiSySlow=@16, CzyIndeksPozycjiKlasyfKwoty=@17, SySlowKth=@18, InfoGrupaNumeracjiKth=@19, FormatNrDowodu=@20, AlgDowodDtSporzadzenia=@21, AlgDowodDtOperacji=@22, Oper=@23, DataCzas=GetDate() where OkresO=@24 and GrupaDokRodzSystemu=@25 and PodgrupaNrSystemu=@26 and OdDnia=@27", okresO == null ? (object)DBNull.Value : okresO, System.Data.DbType.Int16, okresO == null ? 1 : 2, grupaDokRodzSystemu == null ? (object)DBNull.Value : grupaDokRodzSystemu, System.Data.DbType.StringFixedLength, 1, podgrupaNrSystemu == null ? (object)DBNull.Value : podgrupaNrSystemu, System.Data.DbType.StringFixedLength, 1, FromDate == null ? (object)DBNull.Value : FromDate, System.Data.DbType.DateTime, FromDate == null ? 1 : 4, (object)nazwaGrupyDokumentow ?? DBNull.Value, System.Data.DbType.AnsiString, nazwaGrupyDokumentow == null ? 1 : nazwaGrupyDokumentow.Length, (object)syDokumentuFK ?? DBNull.Value, System.Data.DbType.AnsiString, syDokumentuFK == null ? 1 : syDokumentuFK.Length, (object)rdRejestruFK ?? DBNull.Value, System.Data.DbType.AnsiString, rdRejestruFK == null ? 1 : rdRejestruFK.Length, (object)syRejestru ?? DBNull.Value, System.Data.DbType.AnsiString, syRejestru == null ? 1 : syRejestru.Length, czyDoJednegoDowodu == null ? (object)DBNull.Value : czyDoJednegoDowodu, System.Data.DbType.Boolean, 1, IsProofNumberByDocumentNumber == null ? (object)DBNull.Value : IsProofNumberByDocumentNumber, System.Data.DbType.Boolean, 1, (object)przedrostekNrDowodu ?? DBNull.Value, System.Data.DbType.AnsiString, przedrostekNrDowodu == null ? 1 : przedrostekNrDowodu.Length, nrDokumentuOdZnaku == null ? (object)DBNull.Value : nrDokumentuOdZnaku, System.Data.DbType.Int16, nrDokumentuOdZnaku == null ? 1 : 2, nrDokumentuDoZnaku == null ? (object)DBNull.Value : nrDokumentuDoZnaku, System.Data.DbType.Int16, nrDokumentuDoZnaku == null ? 1 : 2, poziomDekretacji == null ? (object)DBNull.Value : poziomDekretacji, System.Data.DbType.StringFixedLength, 1, IsPostingByItem == null ? (object)DBNull.Value : IsPostingByItem, System.Data.DbType.Boolean, 1, (object)indeksPozycjiOpis ?? DBNull.Value, System.Data.DbType.AnsiString, indeksPozycjiOpis == null ? 1 : indeksPozycjiOpis.Length, (object)indeksPozycjiSySlow ?? DBNull.Value, System.Data.DbType.AnsiString, indeksPozycjiSySlow == null ? 1 : indeksPozycjiSySlow.Length, IsItemIndexByAmountClassification == null ? (object)DBNull.Value : IsItemIndexByAmountClassification, System.Data.DbType.Boolean, 1, (object)sySlowKth ?? DBNull.Value, System.Data.DbType.AnsiString, sySlowKth == null ? 1 : sySlowKth.Length, infoGrupaNumeracjiKth == null ? (object)DBNull.Value : infoGrupaNumeracjiKth, System.Data.DbType.Int16, infoGrupaNumeracjiKth == null ? 1 : 2, (object)formatNrDowodu ?? DBNull.Value, System.Data.DbType.AnsiString, formatNrDowodu == null ? 1 : formatNrDowodu.Length, algDowodDtSporzadzenia == null ? (object)DBNull.Value : algDowodDtSporzadzenia, System.Data.DbType.StringFixedLength, 1, algDowodDtOperacji == null ? (object)DBNull.Value : algDowodDtOperacji, System.Data.DbType.StringFixedLength, 1, upr.Login, System.Data.DbType.AnsiString, upr.Login.Length, okresO == null ? (object)DBNull.Value : okresO, System.Data.DbType.Int16, okresO == null ? 1 : 2, grupaDokRodzSystemu == null ? (object)DBNull.Value : grupaDokRodzSystemu, System.Data.DbType.StringFixedLength, 1, podgrupaNrSystemu == null ? (object)DBNull.Value : podgrupaNrSystemu, System.Data.DbType.StringFixedLength, 1, FromDate == null ? (object)DBNull.Value : FromDate, System.Data.DbType.DateTime, FromDate == null ? 1 : 4 );
			return true;
		}
		
		public Boolean Usun(  )
		{
			baza.OtworzPolaczenie( );
			// tr keeps what OtworzTransakcje returned; the transaction and connection are closed
			// in this method only when it is true.
			Boolean tr = baza.OtworzTransakcje( );
			// These two lines change only the in-memory object; the row itself receives the login
			// and server time through Update.
			oper = upr.Login;
			dataCzas = DateTime.Now;
			try
			{
				// Update runs before the delete inside the same transaction, stamping the row with
				// the current field values, login and time just before it is removed. When tr is
				// true, a failure in either statement closes the transaction with false for both.
				Update( );

				// Deletes by the same four-part key that Update used, so both statements act on
				// the same row.
				baza.PolBezW("delete from XIDokObceGrupy where OkresO=@0 and GrupaDokRodzSystemu=@1 and PodgrupaNrSystemu=@2 and OdDnia=@3 ", okresO == null ? (object)DBNull.Value : okresO, System.Data.DbType.Int16, okresO == null ? 1 : 2, grupaDokRodzSystemu == null ? (object)DBNull.Value : grupaDokRodzSystemu, System.Data.DbType.StringFixedLength, 1, podgrupaNrSystemu == null ? (object)DBNull.Value : podgrupaNrSystemu, System.Data.DbType.StringFixedLength, 1, FromDate == null ? (object)DBNull.Value : FromDate, System.Data.DbType.DateTime, FromDate == null ? 1 : 4 );
				if ( tr )
				{
					// Success path: the transaction is closed with true and then the connection is
					// closed.
					baza.ZamknijTransakcje( true );
					baza.ZamknijPolaczenie( );
				}
			}
			catch ( Exception e )
			{
				if ( tr )
				{
					baza.ZamknijTransakcje( false );
					baza.ZamknijPolaczenie( );
				}
				// The exception is passed on to the caller after the transaction has been closed
				// with false.
				throw e;
			}		
			
			return true;
		}
		
		/// <summary>
		/// Builds an object through the parameterless constructor and copies each column from its
		/// string form. Ints use int.Parse, Booleans use Boolean.Parse, dates use DateTime.Parse,
		/// and chars take the first character. A DBNull cell gives null. Columns are looked up by
		/// name, so any query returning these names works, select * included.
		/// </summary>
		public static XIDokObceGrupy DataRow2XIDokObceGrupy( DataRow dr )
		{
			try
			{
				// Each column has its own try block. A missing column or a value that fails to
				// parse leaves only that field at its initializer, and the remaining fields still
				// load.
				XIDokObceGrupy x = new XIDokObceGrupy();
				try { x.okresO = ( dr.IsNull( "OkresO" ) ) ? (int?)null : int.Parse( dr["OkresO"].ToString() ); } catch {}					
				// A cell holding "AB" becomes 'A'. A cell holding an empty string throws on [0];
				// the exception is caught and the field stays '\0'.
				try { x.grupaDokRodzSystemu = ( dr.IsNull( "GrupaDokRodzSystemu" ) ) ? (char?)null : dr["GrupaDokRodzSystemu"].ToString()[0]; } catch {}					
				try { x.podgrupaNrSystemu = ( dr.IsNull( "PodgrupaNrSystemu" ) ) ? (char?)null : dr["PodgrupaNrSystemu"].ToString()[0]; } catch {}					
				// The date goes through ToString with the default format and is parsed back under
				// the same culture. That text carries no fractions of a second, so FromDate keeps
				// the value only to the second.
				try { x.FromDate = ( dr.IsNull( "OdDnia" ) ) ? (DateTime?)null : DateTime.Parse( dr["OdDnia"].ToString() ); } catch {}					
				try { x.nazwaGrupyDokumentow = ( dr.IsNull( "NazwaGrupyDokumentow" ) ) ? null : dr["NazwaGrupyDokumentow"].ToString(); } catch {}					
				try { x.syDokumentuFK = ( dr.IsNull( "SyDokumentuFK" ) ) ? null : dr["SyDokumentuFK"].ToString(); } catch {}					
				try { x.rdRejestruFK = ( dr.IsNull( "RdRejestruFK" ) ) ? null : dr["RdRejestruFK"].ToString(); } catch {}					
				try { x.syRejestru = ( dr.IsNull( "SyRejestru" ) ) ? null : dr["SyRejestru"].ToString(); } catch {}					
				// Boolean.Parse accepts the True or False text that a bool cell's ToString gives.
				// Other text, such as 1, throws and leaves the field false.
				try { x.czyDoJednegoDowodu = ( dr.IsNull( "CzyDoJednegoDowodu" ) ) ? (Boolean?)null : Boolean.Parse( dr["CzyDoJednegoDowodu"].ToString() ); } catch {}					
				try { x.IsProofNumberByDocumentNumber = ( dr.IsNull( "CzyNrDowoduWgNrDokum" ) ) ? (Boolean?)null : Boolean.Parse( dr["CzyNrDowoduWgNrDokum"].ToString() ); } catch {}					
				try { x.przedrostekNrDowodu = ( dr.IsNull( "PrzedrostekNrDowodu" ) ) ? null : dr["PrzedrostekNrDowodu"].ToString(); } catch {}					
				try { x.nrDokumentuOdZnaku = ( dr.IsNull( "NrDokumentuOdZnaku" ) ) ? (int?)null : int.Parse( dr["NrDokumentuOdZnaku"].ToString() ); } catch {}					
				try { x.nrDokumentuDoZnaku = ( dr.IsNull( "NrDokumentuDoZnaku" ) ) ? (int?)null : int.Parse( dr["NrDokumentuDoZnaku"].ToString() ); } catch {}					
				try { x.poziomDekretacji = ( dr.IsNull( "PoziomDekretacji" ) ) ? (char?)null : dr["PoziomDekretacji"].ToString()[0]; } catch {}					
				try { x.IsPostingByItem = ( dr.IsNull( "CzyDekretacjaWgPozycji" ) ) ? (Boolean?)null : Boolean.Parse( dr["CzyDekretacjaWgPozycji"].ToString() ); } catch {}					
				try { x.indeksPozycjiOpis = ( dr.IsNull( "IndeksPozycjiOpis" ) ) ? null : dr["IndeksPozycjiOpis"].ToString(); } catch {}					
				try { x.indeksPozycjiSySlow = ( dr.IsNull( "IndeksPozycjiSySlow" ) ) ? null : dr["IndeksPozycjiSySlow"].ToString(); } catch {}					
				try { x.IsItemIndexByAmountClassification = ( dr.IsNull( "CzyIndeksPozycjiKlasyfKwoty" ) ) ? (Boolean?)null : Boolean.Parse( dr["CzyIndeksPozycjiKlasyfKwoty"].ToString() ); } catch {}					
				try { x.sySlowKth = ( dr.IsNull( "SySlowKth" ) ) ? null : dr["SySlowKth"].ToString(); } catch {}					
				try { x.infoGrupaNumeracjiKth = ( dr.IsNull( "InfoGrupaNumeracjiKth" ) ) ? (int?)null : int.Parse( dr["InfoGrupaNumeracjiKth"].ToString() ); } catch {}					
				try { x.formatNrDowodu = ( dr.IsNull( "FormatNrDowodu" ) ) ? null : dr["FormatNrDowodu"].ToString(); } catch {}					
				try { x.algDowodDtSporzadzenia = ( dr.IsNull( "AlgDowodDtSporzadzenia" ) ) ? (char?)null : dr["AlgDowodDtSporzadzenia"].ToString()[0]; } catch {}					
				try { x.algDowodDtOperacji = ( dr.IsNull( "AlgDowodDtOperacji" ) ) ? (char?)null : dr["AlgDowodDtOperacji"].ToString()[0]; } catch {}					
				try { x.oper = ( dr.IsNull( "Oper" ) ) ? null : dr["Oper"].ToString(); } catch {}					
				try { x.dataCzas = ( dr.IsNull( "DataCzas" ) ) ? (DateTime?)null : DateTime.Parse( dr["DataCzas"].ToString() ); } catch {}					
				
								
				return x;
			}
			catch
			{
				// Reached only if something outside the per-column try blocks fails; the caller
				// then receives null instead of an exception.
				return null;
			}
		}
		
		
		
		/// <summary>
		/// Searches dt row by row for the row whose four key columns match x by string form.
		/// Returns that row's index, or -1 when x is null or no row matches.
		/// </summary>
		public static int FindRowIndex( XIDokObceGrupy x, DataTable dt )
		{
			if ( x != null )
			{
				int i = 0;

				// String comparison lets an Int16 cell match the int field, since both render as 5
				// for a value of 5. A DBNull cell also matches a null nullable field, because both
				// convert to the same text. The loop stops at the first row where all four
				// comparisons agree.
				while ( i < dt.Rows.Count && (
					dt.Rows[i]["OkresO"].ToString() != x.okresO.ToString()
					 || dt.Rows[i]["GrupaDokRodzSystemu"].ToString() != x.grupaDokRodzSystemu.ToString()
					 || dt.Rows[i]["PodgrupaNrSystemu"].ToString() != x.podgrupaNrSystemu.ToString()
					 || dt.Rows[i]["OdDnia"].ToString() != x.FromDate.ToString() ) )
					i++;

				// If i ran up to Rows.Count, the scan passed the last row without a match.
				if ( i != dt.Rows.Count )
				{
					return i;
				}
				return -1;

			}
			return -1;
		}
		
		/// <summary>
		/// Returns the object for the first row whose named column, as text, equals wartKolumny.
		/// Returns null when no row matches, or when any exception occurs, such as an unknown
		/// column name.
		/// </summary>
		public static XIDokObceGrupy FindByColumn( string nazwaKolumny, string wartKolumny, DataTable dt )
		{
			try
			{
				int i = 0;

				while ( i < dt.Rows.Count && dt.Rows[i][nazwaKolumny].ToString() != wartKolumny ) 
					i++;
				
				if ( i == dt.Rows.Count )
					return null;

				return DataRow2XIDokObceGrupy( dt.Rows[i] );

			}
			catch
			{
				return null;
			}
		}
		
		
		/// <summary>
		/// Works like GetAll but keeps only one period. Here the period is bound as Int32 of size
		/// 4, while the other queries send it as Int16.
		/// </summary>
		public static DataSet DajWszystkoOkresO( DataSet ds, int okresO )
		{
			baza.PolDajDS_DA( "select okresO, grupaDokRodzSystemu, podgrupaNrSystemu, odDnia, nazwaGrupyDokumentow, syDokumentuFK, rdRejestruFK, syRejestru, czyDoJednegoDowodu, czyNrDowoduWgNrDokum, przedrostekNrDowodu, nrDokumentuOdZnaku, nrDokumentuDoZnaku, poziomDekretacji, czyDekretacjaWgPozycji, indeksPozycjiOpis, indeksPozycjiSySlow, czyIndeksPozycjiKlasyfKwoty, sySlowKth, infoGrupaNumeracjiKth, formatNrDowodu, algDowodDtSporzadzenia, algDowodDtOperacji, oper, dataCzas from XIDokObceGrupy where OkresO=@0", "XIDokObceGrupy", ds, okresO, System.Data.DbType.Int32, 4 );
			ds.Tables[ "XIDokObceGrupy" ].PrimaryKey = new DataColumn[] { ds.Tables["XIDokObceGrupy"].Columns["OkresO"], ds.Tables["XIDokObceGrupy"].Columns["GrupaDokRodzSystemu"], ds.Tables["XIDokObceGrupy"].Columns["PodgrupaNrSystemu"], ds.Tables["XIDokObceGrupy"].Columns["OdDnia"] };
			return ds;
		} 
		
		/// <summary>
		/// Builds the starting values for a new record: numbers are 0, chars '\0', strings empty
		/// and flags false. OdDnia is DateTime.MinValue, and indeksPozycjiSySlow and sySlowKth are
		/// null. Both alg date fields are 'D', oper is the current login and dataCzas is the local
		/// time. Needs upr to be set.
		/// </summary>
		public static XIDokObceGrupy DajDomyslne(  )
		{
			return new XIDokObceGrupy( 
0, '\0', '\0', DateTime.MinValue
,"","","","",
false,false,"",
0,0,
'\0',false,"",null,
false,null,
0,"",'D',
'D',upr.Login,DateTime.Now);
		}
		
		/// <summary>
		/// For each group and subgroup of the period, keeps only the row whose OdDnia equals the
		/// latest OdDnia not after dataDo. Example: versions dated T1 &lt; T2 &lt; T3 with T2 &lt;=
		/// dataDo &lt; T3 give only the T2 row. A group whose first version is later than dataDo
		/// gives no row.
		/// </summary>
		public static DataSet DajWszystkoDistinctNajnowszeMNiejszeOd(int okresO, DateTime dataDo, DataSet ds)
		{
			string tableName = "XIDokObceGrupy";
			// @0 and @2 both bind dataDo, and @1 binds the period. Because the table is listed a
			// second time as d in FROM, each kept row repeats once per table row, and DISTINCT
			// folds these back into one.
			baza.PolDajDS_DA( "select distinct m.okresO, m.grupaDokRodzSystemu, m.podgrupaNrSystemu, m.OdDnia, m.nazwaGrupyDokumentow, m.syDokumentuFK, m.rdRejestruFK, m.syRejestru, m.czyDoJednegoDowodu, m.czyNrDowoduWgNrDokum, m.przedrostekNrDowodu, m.nrDokumentuOdZnaku, m.nrDokumentuDoZnaku, m.poziomDekretacji, m.czyDekretacjaWgPozycji, m.indeksPozycjiOpis, m.indeksPozycjiSySlow, m.czyIndeksPozycjiKlasyfKwoty, m.sySlowKth, m.infoGrupaNumeracjiKth, m.formatNrDowodu, m.algDowodDtSporzadzenia, m.algDowodDtOperacji, m.oper, m.dataCzas from XIDokObceGrupy m, XIDokObceGrupy d where m.OdDnia<=@0 and m.OkresO=@1 and m.OdDnia=(select MAX(d.OdDnia) from XIDokObceGrupy d where d.OkresO=m.OkresO and d.GrupaDokRodzSystemu=m.GrupaDokRodzSystemu and d.PodgrupaNrSystemu=m.PodgrupaNrSystemu and d.OdDnia<=@2)", tableName, ds,
				dataDo, System.Data.DbType.DateTime, 4,okresO, System.Data.DbType.Int16, 2, dataDo, System.Data.DbType.DateTime, 4);
			// Sets the same four-column primary key as GetAll, which the DISTINCT above keeps
			// unique.
			ds.Tables[tableName].PrimaryKey = new DataColumn[] 
			{ ds.Tables[tableName].Columns["OkresO"],ds.Tables[tableName].Columns["GrupaDokRodzSystemu"], ds.Tables[tableName].Columns["PodgrupaNrSystemu"], ds.Tables[tableName].Columns["OdDnia"] };
			return ds;
		}
		
		/// <summary>
		/// Returns the version in force at dataZmiany. Among rows of that period, group and
		/// subgroup with OdDnia not after it, it takes the one with the largest OdDnia, or null if
		/// there is none. The arguments are non-nullable, so no DBNull branch is needed.
		/// </summary>
		public static XIDokObceGrupy GetLatestChangeBefore(int okresO, char grupa, char podgrupa, DateTime dataZmiany)
		{
			DataTable dt = baza.PolDajDT_DA("select TOP(1) okresO, grupaDokRodzSystemu, podgrupaNrSystemu, odDnia, nazwaGrupyDokumentow, syDokumentuFK, rdRejestruFK, syRejestru, czyDoJednegoDowodu, czyNrDowoduWgNrDokum, przedrostekNrDowodu, nrDokumentuOdZnaku, nrDokumentuDoZnaku, poziomDekretacji, czyDekretacjaWgPozycji, indeksPozycjiOpis, indeksPozycjiSySlow, czyIndeksPozycjiKlasyfKwoty, sySlowKth, infoGrupaNumeracjiKth, formatNrDowodu, algDowodDtSporzadzenia, algDowodDtOperacji, oper, dataCzas from XIDokObceGrupy where OkresO=@0 AND GrupaDokRodzSystemu=@1 AND PodgrupaNrSystemu=@2 AND OdDnia<=@3 order by OdDnia DESC", okresO, System.Data.DbType.Int16, 2, grupa, System.Data.DbType.StringFixedLength, 1, podgrupa, System.Data.DbType.StringFixedLength, 1, dataZmiany, System.Data.DbType.DateTime, 4);
			XIDokObceGrupy x = null;
			if (dt.Rows.Count > 0) x = DataRow2XIDokObceGrupy(dt.Rows[0]);
			return x;
		}
		
		/// <summary>
		/// True if any version exists for the period, group and subgroup, whatever its OdDnia.
		/// </summary>
		public static Boolean CzyIstniejeGrupaPodgrupa(int? okresO, char? grupaDokRodzSystemu, char? podgrupaNrSystemu)
		{
			return baza.PolDajInt("select count(*) from XIDokObceGrupy where OkresO=@0 AND GrupaDokRodzSystemu=@1 AND PodgrupaNrSystemu=@2 ", okresO == null ? (object)DBNull.Value : okresO, System.Data.DbType.Int16, okresO == null ? 1 : 2, grupaDokRodzSystemu == null ? (object)DBNull.Value : grupaDokRodzSystemu, System.Data.DbType.StringFixedLength, 1, podgrupaNrSystemu == null ? (object)DBNull.Value : podgrupaNrSystemu, System.Data.DbType.StringFixedLength, 1) > 0;
		}
		
		/// <summary>
		/// True if any subgroup or version of the group exists in the period.
		/// </summary>
		public static Boolean CzyIstniejeGrupa( int? okresO, char? grupaDokRodzSystemu )
		{
			return baza.PolDajInt( "select count(*) from XIDokObceGrupy where OkresO=@0 AND GrupaDokRodzSystemu=@1 ", okresO == null ? (object)DBNull.Value : okresO, System.Data.DbType.Int16, okresO == null ? 1 : 2, grupaDokRodzSystemu == null ? (object)DBNull.Value : grupaDokRodzSystemu, System.Data.DbType.StringFixedLength, 1 ) > 0;
		}
		
		/// <summary>
		/// Returns the newest version of the group and subgroup with no date bound.
		/// GetLatestChangeBefore is the variant that stops at a date.
		/// </summary>
		public static XIDokObceGrupy DajObiektGrupaPodgrupa(int? okresO, char? grupaDokRodzSystemu, char? podgrupaNrSystemu)
		{
			DataTable dt = baza.PolDajDT_DA("select okresO, grupaDokRodzSystemu, podgrupaNrSystemu, odDnia, nazwaGrupyDokumentow, syDokumentuFK, rdRejestruFK, syRejestru, czyDoJednegoDowodu, czyNrDowoduWgNrDokum, przedrostekNrDowodu, nrDokumentuOdZnaku, nrDokumentuDoZnaku, poziomDekretacji, czyDekretacjaWgPozycji, indeksPozycjiOpis, indeksPozycjiSySlow, czyIndeksPozycjiKlasyfKwoty, sySlowKth, infoGrupaNumeracjiKth, formatNrDowodu, algDowodDtSporzadzenia, algDowodDtOperacji, oper, dataCzas from XIDokObceGrupy where OkresO=@0 AND GrupaDokRodzSystemu=@1 AND PodgrupaNrSystemu=@2 order by OdDnia DESC", okresO == null ? (object)DBNull.Value : okresO, System.Data.DbType.Int16, okresO == null ? 1 : 2, grupaDokRodzSystemu == null ? (object)DBNull.Value : grupaDokRodzSystemu, System.Data.DbType.StringFixedLength, 1, podgrupaNrSystemu == null ? (object)DBNull.Value : podgrupaNrSystemu, System.Data.DbType.StringFixedLength, 1);
			XIDokObceGrupy x = null;
			if (dt.Rows.Count > 0) x = DataRow2XIDokObceGrupy(dt.Rows[0]);
			return x;
		}
		
		/// <summary>
		/// Uses select *, which works because DataRow2XIDokObceGrupy reads columns by name. Across
		/// all subgroups of the group, the row with the latest OdDnia is taken; among rows with
		/// equal OdDnia, the ORDER BY does not fix which one comes first.
		/// </summary>
		public static XIDokObceGrupy DajObiektGrupa( int? okresO, char? grupaDokRodzSystemu )
		{
			DataTable dt = baza.PolDajDT_DA("select * from XIDokObceGrupy where OkresO=@0 AND GrupaDokRodzSystemu=@1 order by OdDnia DESC", okresO == null ? (object)DBNull.Value : okresO, System.Data.DbType.Int16, okresO == null ? 1 : 2, grupaDokRodzSystemu == null ? (object)DBNull.Value : grupaDokRodzSystemu, System.Data.DbType.StringFixedLength, 1);
			XIDokObceGrupy x = null;
			if (dt.Rows.Count > 0) x = DataRow2XIDokObceGrupy(dt.Rows[0]);
			return x;
		}
		
		#endregion

		#region IKlasaDziedzinowa Members

		/// <summary>
		/// klucz is split on newlines. Part 0 is the period number, part 1 holds the group char
		/// followed by the subgroup char, and a third part holds OdDnia as DateTime ticks. Example:
		/// 3, newline, AB loads the newest version of group 'A', subgroup 'B' in period 3. Two
		/// parts, or more than three, use only the first two. Any parse or index failure gives
		/// null.
		/// </summary>
		public Infra.Standardy.IKlasaDziedzinowa I_PobierzObiekt( string klucz )
		{
			try
			{
				string[] s = klucz.Split( '\n' );
				if ( s.Length == 3 )
					return GetObject( int.Parse( s[0] ), s[1][0], s[1][1], new DateTime( long.Parse( s[2] ) ) );
				else
					return DajObiektGrupaPodgrupa( int.Parse( s[0] ), s[1][0], s[1][1] );
			}
			catch { return null; }
		}

		/// <summary>
		/// Checks only that the period, group and subgroup exist; a third part is ignored. A
		/// malformed key, such as one with a single part or a one-character part 1, gives false.
		/// </summary>
		public Boolean I_SprawdzPoprawnosc( string klucz )
		{
			try
			{
				string[] s = klucz.Split( '\n' );
				return CzyIstniejeGrupaPodgrupa( int.Parse( s[0] ), s[1][0], s[1][1] );
			}
			catch { return false; }
		}

		/// <summary>
		/// Routes the key like I_PobierzObiekt but returns the group name. When no row matches, the
		/// lookup returns null and the member access throws; the catch then turns this into an
		/// empty string.
		/// </summary>
		public string I_PobierzOpis( string klucz )
		{
			try
			{
				string[] s = klucz.Split( '\n' );
				if ( s.Length == 3 )
					return GetObject( int.Parse( s[0] ), s[1][0], s[1][1], new DateTime( long.Parse( s[2] ) ) ).nazwaGrupyDokumentow;
				else
					return DajObiektGrupaPodgrupa( int.Parse( s[0] ), s[1][0], s[1][1] ).nazwaGrupyDokumentow;
			}
			catch { return ""; }
		}

		public string I_DajKlucz() { return GetKey(); }

		public string GetKey() { return ""; }

		#endregion

	}
}
