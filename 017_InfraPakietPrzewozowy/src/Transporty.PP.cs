/*
 * Maps rows of the PPTransporty table to objects of one class that has a nullable public field per
 * column, and reads, inserts, updates and deletes those rows through a static database object and
 * a static permissions object. Both must be set before any other call. Reads either fill a DataSet
 * or DataTable by query, or turn a DataRow into an object field by field. Writes pass each field
 * as a value, DbType and size triple, with null sent as DBNull. Insert and update stamp Oper with
 * the current login and DataCzas with the server clock. Delete runs an update and then the delete
 * inside a transaction it ends itself only when it opened one.
 */
using System;
using System.Data;
using Infra;
using Infra.Bazy;
using Infra.Bezpieczenstwo;
using Infra.Standardy;
using Infra.Okresy;
using Infra.Formy;

namespace Infra.PakietPrzewozowy
{
	/// <summary>
	/// Each instance holds one row of PPTransporty in public nullable fields named after its
	/// columns, so a null field stands for a database NULL both when rows are read and when they
	/// are written.
	/// </summary>
	[InitDb, InitUpr]
	public class PPTransporty: IKlasaDziedzinowa
	{
		/// <summary>
		/// Primary key set by the database: Dopisz overwrites it with the identity returned after
		/// the insert, Modyfikuj and Usun use it only in their WHERE clause, and DajObiekt,
		/// CzyIstnieje and SzukajPozWDT look rows up by it.
		/// </summary>
		public int?   idTransportu;
		/// <summary>
		/// Sent as a fixed-length string of size 1; on reading only the first character of the
		/// column text is kept, and an empty text leaves it null.
		/// </summary>
		public char?  kierunek;
		/// <summary>
		/// Kept as text; when written its declared size is its length, so a 10-character stan goes
		/// as AnsiString with size 10 and null goes as DBNull with size 1. Every string field is
		/// written by this same rule.
		/// </summary>
		public string stan;
		public int?   idNadawcy;
		public int?   idAdresNadawcy;
		public int?   idOdbiorcy;
		public int?   idAdresOdbiorcy;
		public int?   idAdresZaladunku;
		public DateTime? planDataPrzewozu;
		public string towarKodCN;
		public string towarKodPKWiU;
		public string towarNazwa;
		/// <summary>
		/// Written wrapped in Paczka together with 14 and 2 and a declared size of 5, and read back
		/// by parsing the column's text in the current culture.
		/// </summary>
		public decimal? towarIlosc;
		public string towarJednostka;
		/// <summary>
		/// Handled like towarIlosc, but wrapped in Paczka with 8 and 2.
		/// </summary>
		public Decimal? towarWaga;
		public string komentarzWpr;
		public System.DateTime? dataAnul;
		public string komentarzAnul;
		public int?   idPrzewoznik;
		public int?   idAdresPrzewoznika;
		public string trNrRej;
		public string trNrRejPrzyczepy;
		public string trNrZezwoleniaDr;
		public string trDokRodzaj;
		public string trDokNr;
		public int?   trAdresDostawy;
		public System.DateTime? trDataRozp;
		public System.DateTime? trDataZak;
		public string trWyjPLMiejsce;
		public string trWyjPLNrDrogi;
		public System.DateTime? trWyjPKData;
		public string komentarzPrz;
		/// <summary>
		/// Written as DbType.Boolean; read back through bool.Parse of the column text, which
		/// accepts only the True and False texts, so a column that returned numeric text would
		/// leave this null.
		/// </summary>
		public bool? zamCzyZgodne;
		public string zamRdNiezgodnosci;
		public System.DateTime? zamData;
		public string komentarzZam;
		public string numerSENT;
		public string kluczSENTNadawcy;
		public string kluczSENTOdbiorcy;
		public string kluczSENTPrzewoznika;
		public string syMat;
		public int?   wyrCen;
		public int?   syZak;
		public int?   syMag;
	   	public string syDok;
		/// <summary>
		/// The one 64-bit field: written as DbType.Int64 with size 8 and read back with long.Parse.
		/// </summary>
		public long?	nrDok;
		public string oper;
		/// <summary>
		/// Also never sent; the database sets DataCzas from GetDate() on every insert and update
		/// made here.
		/// </summary>
		public DateTime? dataCzas;

		/// <summary>
		/// Shared by every instance and static method; SetBaza must run before any query, otherwise
		/// each call through baza throws NullReferenceException.
		/// </summary>
		static DostepBd baza;
		/// <summary>
		/// Supplies Login for the Oper column on insert, update and delete; SetUprawnienia must run
		/// before those, and a null Login throws when its Length is taken while the parameters are
		/// built.
		/// </summary>
		static Uprawnienia upr;

		public static void SetBaza(DostepBd baza1) { baza = baza1; }
		public static void SetUprawnienia(Uprawnienia upr1) { upr = upr1; }

		/// <summary>
		/// Arguments are positional and many share a type, so a swapped pair still compiles and
		/// stores values in the wrong columns; keep the order equal to the field order.
		/// </summary>
		public PPTransporty(int?   idTransportu
					,char?  kierunek
					,string stan
					,int?   idNadawcy
					,int?   idAdresNadawcy
					,int?   idOdbiorcy
					,int?   idAdresOdbiorcy
					,int?   idAdresZaladunku
					,DateTime?   planDataPrzewozu
					,string towarKodCN
					,string towarKodPKWiU
					,string towarNazwa
					,decimal? towarIlosc
					,string towarJednostka
					,Decimal? towarWaga
					,string komentarzWpr
					,System.DateTime? dataAnul
					,string komentarzAnul
					,int?   idPrzewoznik
					,int?   idAdresPrzewoznika
					,string trNrRej
					,string trNrRejPrzyczepy
					,string trNrZezwoleniaDr
					,string trDokRodzaj
					,string trDokNr
					,int?   trAdresDostawy
					,System.DateTime? trDataRozp
					,System.DateTime? trDataZak	
					,string trWyjPLMiejsce
					,string trWyjPLNrDrogi
					,System.DateTime? trWyjPKData
					,string komentarzPrz
					,bool? zamCzyZgodne
					,string zamRdNiezgodnosci
					,System.DateTime? zamData
					,string komentarzZam
					,string numerSENT
					,string kluczSENTNadawcy
					,string kluczSENTOdbiorcy
					,string kluczSENTPrzewoznika
					,string syMat
					,int?   wyrCen
					,int?   syZak
					,int?   syMag
					,string syDok
					,long?	nrDok
					,string oper
					,DateTime? dataCzas)
		{
			// Stores each argument as given; no value is checked or trimmed here.
			this.idTransportu = idTransportu;
			this.kierunek = kierunek;
			this.stan = stan;
			this.idNadawcy = idNadawcy;
			this.idAdresNadawcy = idAdresNadawcy;
			this.idOdbiorcy = idOdbiorcy;
			this.idAdresOdbiorcy = idAdresOdbiorcy;
			this.idAdresZaladunku = idAdresZaladunku;
			this.planDataPrzewozu = planDataPrzewozu;
			this.towarKodCN = towarKodCN;
			this.towarKodPKWiU = towarKodPKWiU;
			this.towarNazwa = towarNazwa;
			this.towarIlosc = towarIlosc;
			this.towarJednostka = towarJednostka;
			this.towarWaga = towarWaga;
			this.komentarzWpr = komentarzWpr;
			this.dataAnul = dataAnul;
			this.komentarzAnul = komentarzAnul;
			this.idPrzewoznik = idPrzewoznik;
			this.idAdresPrzewoznika = idAdresPrzewoznika;
			this.trNrRej = trNrRej;
			this.trNrRejPrzyczepy = trNrRejPrzyczepy;
			this.trNrZezwoleniaDr = trNrZezwoleniaDr;
			this.trDokRodzaj = trDokRodzaj;
			this.trDokNr = trDokNr;
			this.trAdresDostawy = trAdresDostawy;
			this.trDataRozp = trDataRozp;
			this.trDataZak = trDataZak;
			this.trWyjPLMiejsce = trWyjPLMiejsce;
			this.trWyjPLNrDrogi = trWyjPLNrDrogi;
			this.trWyjPKData = trWyjPKData;
			this.komentarzPrz = komentarzPrz;
			this.zamCzyZgodne = zamCzyZgodne;
			this.zamRdNiezgodnosci = zamRdNiezgodnosci;
			this.zamData = zamData;
			this.komentarzZam = komentarzZam;
			this.numerSENT = numerSENT;
			this.kluczSENTNadawcy = kluczSENTNadawcy;
			this.kluczSENTOdbiorcy = kluczSENTOdbiorcy;
			this.kluczSENTPrzewoznika = kluczSENTPrzewoznika;
			this.syMat		= syMat;
			this.wyrCen		= wyrCen;
			this.syZak		= syZak;
			this.syMag		= syMag;
			this.syDok		= syDok;
			this.nrDok		= nrDok;
			this.oper		= oper;
			this.dataCzas	= dataCzas;
		} 

		/// <summary>
		/// Leaves every field null; DataRow2PPTransporty starts from this and fills only the
		/// columns it can read.
		/// </summary>
		public PPTransporty() {} 

		/// <summary>
		/// Loads every row of PPTransporty into a table of that name in ds, then makes IdTransportu
		/// its primary key so that callers can use Rows.Find on it. ds must not be null, and the
		/// same DataSet is returned.
		/// </summary>
		public static DataSet DajWszystko(DataSet ds)
		{
			// This column list is repeated in DajObiekt and DajTransportyRow; a new column has to
			// be added to all three queries, to the statements and triples in Dopisz and
			// Modyfikuj, and to DataRow2PPTransporty.
			baza.PolDajDS_DA(
"select idTransportu, kierunek, stan, idNadawcy, idAdresNadawcy, idOdbiorcy, idAdresOdbiorcy, idAdresZaladunku, "
+"planDataPrzewozu, towarKodCN, towarKodPKWiU, towarNazwa, towarIlosc, towarJednostka, towarWaga, komentarzWpr, "
+"dataAnul, komentarzAnul, idPrzewoznik, idAdresPrzewoznika, trNrRej, trNrRejPrzyczepy, trNrZezwoleniaDr, trDokRodzaj, "
+"trDokNr, trAdresDostawy, trDataRozp, trDataZak, trWyjPLMiejsce, trWyjPLNrDrogi, trWyjPKData, komentarzPrz, "
+"zamCzyZgodne, zamRdNiezgodnosci, zamData, komentarzZam, numerSENT, kluczSENTNadawcy, kluczSENTOdbiorcy, kluczSENTPrzewoznika, " 
+"syMat, wyrCen, syZak, syMag, syDok, nrDok, "
+"oper, dataCzas "
+"from PPTransporty"
, "PPTransporty", ds);
			// The column is looked up as IdTransportu although the query names it idTransportu;
			// DataColumnCollection falls back to a case-insensitive match, so both spellings reach
			// the same column.
			ds.Tables["PPTransporty"].PrimaryKey = new DataColumn[] {
ds.Tables["PPTransporty"].Columns["IdTransportu"]
			};
			return(ds);
		}
		/// <summary>
		/// Zwraca obiekt o podanym kluczu głównym
		/// </summary>
		/// <returns>Wyszukiwany transport</returns>
		public static PPTransporty DajObiekt(int? idTransportu)
		{
			// Each parameter is a triple of value, DbType and size: DBNull with size 1 when the id
			// is null, otherwise the int with size 4.
			DataTable dt = baza.PolDajDT_DA(
"select idTransportu, kierunek, stan, idNadawcy, idAdresNadawcy, idOdbiorcy, idAdresOdbiorcy, idAdresZaladunku, "
+"planDataPrzewozu, towarKodCN, towarKodPKWiU, towarNazwa, towarIlosc, towarJednostka, towarWaga, komentarzWpr, "
+"dataAnul, komentarzAnul, idPrzewoznik, idAdresPrzewoznika, trNrRej, trNrRejPrzyczepy, trNrZezwoleniaDr, trDokRodzaj, "
+"trDokNr, trAdresDostawy, trDataRozp, trDataZak, trWyjPLMiejsce, trWyjPLNrDrogi, trWyjPKData, komentarzPrz, "
+"zamCzyZgodne, zamRdNiezgodnosci, zamData, komentarzZam, numerSENT, kluczSENTNadawcy, kluczSENTOdbiorcy, kluczSENTPrzewoznika, " 
+"syMat, wyrCen, syZak, syMag, syDok, nrDok, "
+"oper, dataCzas "
+"from PPTransporty where IdTransportu=@0"
				, new object[] {idTransportu==null?DBNull.Value:(object)idTransportu,                     DbType.Int32,                     idTransportu==null?1:4});
			PPTransporty wynik = null;
			// No matching row gives null. A null id also gives null, because IdTransportu = NULL
			// is never true under standard SQL null rules. Only the first row returned is
			// converted.
			if (dt.Rows.Count > 0) wynik = DataRow2PPTransporty(dt.Rows[0]);
			return(wynik);
		}
		/// <summary>
		/// Określa czy transport o danym kluczu głównym istnieje
		/// </summary>
		/// <returns>Tak, jeżeli wskazany transport istnieje</returns>
		public static bool CzyIstnieje(int? idTransportu)
		{
			// Counts the matching rows and reports true for any count above zero; a null id
			// matches nothing and gives false.
			return baza.PolDajInt(
"select count(*) from PPTransporty where IdTransportu=@0"
				, new object[] {idTransportu==null?DBNull.Value:(object)idTransportu,                     DbType.Int32,                     idTransportu==null?1:4}) > 0;
		}	
		/// <summary>
		/// Inserts the object as a new row and stores the new identity in idTransportu; the current
		/// idTransportu value is not sent.
		/// </summary>
		public bool Dopisz()
		{
			// Placeholders @0 to @45 bind to the triples below in order, with @45 taking upr.Login
			// for Oper, while DataCzas comes from GetDate(). SELECT @@IDENTITY then yields the
			// last identity value created in this session, and the integer PolDajInt returns
			// becomes idTransportu. A new column needs a placeholder and a triple at the same
			// position.
			idTransportu =
				baza.PolDajInt(
"insert into PPTransporty(Kierunek, Stan, IdNadawcy, IdAdresNadawcy, IdOdbiorcy, IdAdresOdbiorcy, "
+"IdAdresZaladunku, PlanDataPrzewozu, TowarKodCN, TowarKodPKWiU, TowarNazwa, TowarIlosc, TowarJednostka, TowarWaga, "
+"KomentarzWpr, DataAnul, KomentarzAnul, IdPrzewoznik, IdAdresPrzewoznika, TrNrRej, TrNrRejPrzyczepy, TrNrZezwoleniaDr, "
+"TrDokRodzaj, TrDokNr, TrAdresDostawy, TrDataRozp, TrDataZak, TrWyjPLMiejsce, TrWyjPLNrDrogi, TrWyjPKData, KomentarzPrz, "
+"ZamCzyZgodne, ZamRdNiezgodnosci, ZamData, KomentarzZam, NumerSENT, KluczSENTNadawcy, KluczSENTOdbiorcy, KluczSENTPrzewoznika" +
", SyMat, WyrCen, SyZak, SyMag, SyDok, NrDok, "
+"Oper, DataCzas) values "
+"(@0, @1, @2, @3, @4, @5, @6, @7, "
+"@8, @9, @10, @11, @12, @13, @14, "
+"@15, @16, @17, @18, @19, @20, @21, "
+"@22, @23, @24, @25, @26, @27, @28, "
+"@29, @30, @31, @32, @33, @34, @35, "
+"@36, @37, @38, @39, @40, @41, @42, @43, @44, @45, GetDate()); "
+"SELECT @@IDENTITY"
				, new object[] { kierunek==null?DBNull.Value:(object)kierunek, DbType.StringFixedLength, kierunek        == null ? 1 : 1
					, stan==null?DBNull.Value:(object)stan                           , DbType.AnsiString,      stan        == null ? 1 : stan.Length
					, idNadawcy==null?DBNull.Value:(object)idNadawcy       , DbType.Int32     , idNadawcy     ==null?1:4                         
					, idAdresNadawcy==null?DBNull.Value:(object)idAdresNadawcy  , DbType.Int32     , idAdresNadawcy==null?1:4                         
					, idOdbiorcy==null?DBNull.Value:(object)idOdbiorcy      , DbType.Int32     , idOdbiorcy    ==null?1:4                         
					, idAdresOdbiorcy==null?DBNull.Value:(object)idAdresOdbiorcy , DbType.Int32     , idAdresOdbiorcy    ==null?1:4                         
					, idAdresZaladunku==null?DBNull.Value:(object)idAdresZaladunku, DbType.Int32     , idAdresZaladunku==null?1:4                         
					, planDataPrzewozu==null?DBNull.Value:(object)planDataPrzewozu, DbType.DateTime  , planDataPrzewozu==null?1:4                         
					, towarKodCN==null?DBNull.Value:(object)towarKodCN                   , DbType.AnsiString,      towarKodCN        == null ? 1 : towarKodCN.Length
					, towarKodPKWiU==null?DBNull.Value:(object)towarKodPKWiU                 , DbType.AnsiString,      towarKodPKWiU     == null ? 1 : towarKodPKWiU.Length
					, towarNazwa==null?DBNull.Value:(object)towarNazwa                     , DbType.AnsiString,      towarNazwa        == null ? 1 : towarNazwa.Length
					, new Paczka( towarIlosc==null?DBNull.Value:(object)towarIlosc                      , 14,2)     , DbType.Decimal   , 5 
					, towarJednostka==null?DBNull.Value:(object)towarJednostka              , DbType.AnsiString,      towarJednostka    == null ? 1 : towarJednostka.Length
					, new Paczka( towarWaga==null?DBNull.Value:(object)towarWaga                      , 8 ,2)     , DbType.Decimal   , 5 
					, komentarzWpr==null?DBNull.Value:(object)komentarzWpr                  , DbType.AnsiString,      komentarzWpr      == null ? 1 : komentarzWpr.Length
					, dataAnul==null?DBNull.Value:(object)dataAnul            , DbType.DateTime  , dataAnul==null?1:4
					, komentarzAnul==null?DBNull.Value:(object)komentarzAnul               , DbType.AnsiString,      komentarzAnul     == null ? 1 : komentarzAnul.Length
					, idPrzewoznik==null?DBNull.Value:(object)idPrzewoznik    , DbType.Int32     , idPrzewoznik    ==null?1:4                         
					, idAdresPrzewoznika==null?DBNull.Value:(object)idAdresPrzewoznika, DbType.Int32     , idAdresPrzewoznika==null?1:4                         
					, trNrRej==null?DBNull.Value:(object)trNrRej                          , DbType.AnsiString,      trNrRej           == null ? 1 : trNrRej.Length
					, trNrRejPrzyczepy==null?DBNull.Value:(object)trNrRejPrzyczepy              , DbType.AnsiString,      trNrRejPrzyczepy  == null ? 1 : trNrRejPrzyczepy.Length
					, trNrZezwoleniaDr==null?DBNull.Value:(object)trNrZezwoleniaDr              , DbType.AnsiString,      trNrZezwoleniaDr  == null ? 1 : trNrZezwoleniaDr.Length
					, trDokRodzaj==null?DBNull.Value:(object)trDokRodzaj                  , DbType.AnsiString,      trDokRodzaj       == null ? 1 : trDokRodzaj.Length
					, trDokNr==null?DBNull.Value:(object)trDokNr                      , DbType.AnsiString,      trDokNr           == null ? 1 : trDokNr.Length
					, trAdresDostawy==null?DBNull.Value:(object)trAdresDostawy  , DbType.Int32     , trAdresDostawy  ==null?1:4                         
					, trDataRozp==null?DBNull.Value:(object)trDataRozp      , DbType.DateTime  , trDataRozp      ==null?1:4                         
					, trDataZak==null?DBNull.Value:(object)trDataZak       , DbType.DateTime  , trDataZak       ==null?1:4                         
					, trWyjPLMiejsce==null?DBNull.Value:(object)trWyjPLMiejsce               , DbType.AnsiString,      trWyjPLMiejsce    == null ? 1 : trWyjPLMiejsce.Length
					, trWyjPLNrDrogi==null?DBNull.Value:(object)trWyjPLNrDrogi               , DbType.AnsiString,      trWyjPLNrDrogi    == null ? 1 : trWyjPLNrDrogi.Length
					, trWyjPKData==null?DBNull.Value:(object)trWyjPKData     , DbType.DateTime  , trWyjPKData     ==null?1:4                         
					, komentarzPrz==null?DBNull.Value:(object)komentarzPrz                  , DbType.AnsiString,      komentarzPrz      == null ? 1 : komentarzPrz.Length
					, zamCzyZgodne==null?DBNull.Value:(object)zamCzyZgodne    , DbType.Boolean   , zamCzyZgodne    ==null?1:1                         
					, zamRdNiezgodnosci==null?DBNull.Value:(object)zamRdNiezgodnosci             , DbType.AnsiString,      zamRdNiezgodnosci == null ? 1 : zamRdNiezgodnosci.Length
					, zamData==null?DBNull.Value:(object)zamData         , DbType.DateTime  , zamData         ==null?1:4                         
					, komentarzZam==null?DBNull.Value:(object)komentarzZam                  , DbType.AnsiString,      komentarzZam      == null ? 1 : komentarzZam.Length
					, numerSENT==null?DBNull.Value:(object)numerSENT                     , DbType.AnsiString,      numerSENT         == null ? 1 : numerSENT.Length
					, kluczSENTNadawcy==null?DBNull.Value:(object)kluczSENTNadawcy              , DbType.AnsiString,      kluczSENTNadawcy  == null ? 1 : kluczSENTNadawcy.Length
					, kluczSENTOdbiorcy==null?DBNull.Value:(object)kluczSENTOdbiorcy             , DbType.AnsiString,      kluczSENTOdbiorcy == null ? 1 : kluczSENTOdbiorcy.Length
					, kluczSENTPrzewoznika==null?DBNull.Value:(object)kluczSENTPrzewoznika          , DbType.AnsiString,      kluczSENTPrzewoznika == null ? 1 : kluczSENTPrzewoznika.Length,
					syMat==null?DBNull.Value:(object)syMat, DbType.AnsiString			,      syMat == null ? 1 : syMat.Length
					,wyrCen==null?DBNull.Value:(object)wyrCen				,DbType.Int32		,wyrCen==null?1:4
					,syZak==null?DBNull.Value:(object)syZak				,DbType.Int32		,syZak==null?1:4
					,syMag==null?DBNull.Value:(object)syMag				,DbType.Int32		,syMag==null?1:4
					,syDok==null?DBNull.Value:(object)syDok				,DbType.AnsiString	,syDok==null?1:syDok.Length 
					,nrDok==null?DBNull.Value:(object)nrDok				,DbType.Int64		,nrDok==null?1:8
					, upr.Login,           DbType.AnsiString ,  upr.Login.Length
							});
			// Returns true whenever the statement completes; a failing statement throws out of
			// this method instead of returning false.
			return(true);
		}
		/// <summary>
		/// Overwrites the row with this idTransportu from every field except idTransportu, oper and
		/// dataCzas. If no row has that id nothing changes and true is still returned, since the
		/// affected row count is not checked.
		/// </summary>
		public bool Modyfikuj()
		{
			// The triples keep Dopisz's order and the same Paczka wrapping with 14,2 and 8,2; @45
			// is the login, and the key triple is appended last for @46.
			baza.PolBezW(
"update PPTransporty set Kierunek=@0, Stan=@1, IdNadawcy=@2, IdAdresNadawcy=@3, IdOdbiorcy=@4, IdAdresOdbiorcy=@5, "
+"IdAdresZaladunku=@6, PlanDataPrzewozu=@7, TowarKodCN=@8, TowarKodPKWiU=@9, TowarNazwa=@10, TowarIlosc=@11, TowarJednostka=@12, TowarWaga=@13, "
+"KomentarzWpr=@14, DataAnul=@15, KomentarzAnul=@16, IdPrzewoznik=@17, IdAdresPrzewoznika=@18, TrNrRej=@19, TrNrRejPrzyczepy=@20, TrNrZezwoleniaDr=@21, "
+"TrDokRodzaj=@22, TrDokNr=@23, TrAdresDostawy=@24, TrDataRozp=@25, TrDataZak=@26, TrWyjPLMiejsce=@27, TrWyjPLNrDrogi=@28, TrWyjPKData=@29, KomentarzPrz=@30, "
+"ZamCzyZgodne=@31, ZamRdNiezgodnosci=@32, ZamData=@33, KomentarzZam=@34, NumerSENT=@35, KluczSENTNadawcy=@36, KluczSENTOdbiorcy=@37, KluczSENTPrzewoznika=@38" +
", SyMat=@39, WyrCen=@40, SyZak=@41, SyMag=@42, SyDok=@43, NrDok=@44, Oper=@45, DataCzas=GetDate() where IdTransportu=@46"
				, new object[] { kierunek==null?DBNull.Value:(object)kierunek, DbType.StringFixedLength,            kierunek                      ==null?1:1
					, stan==null?DBNull.Value:(object)stan                          , DbType.AnsiString,                   stan                          == null ? 1 : stan.Length
					, idNadawcy==null?DBNull.Value:(object)idNadawcy       , DbType.Int32     , idNadawcy       ==null?1:4                         
					, idAdresNadawcy==null?DBNull.Value:(object)idAdresNadawcy  , DbType.Int32     , idAdresNadawcy  ==null?1:4                         
					, idOdbiorcy==null?DBNull.Value:(object)idOdbiorcy      , DbType.Int32     , idOdbiorcy      ==null?1:4                         
					, idAdresOdbiorcy==null?DBNull.Value:(object)idAdresOdbiorcy , DbType.Int32     , idAdresOdbiorcy ==null?1:4                         
					, idAdresZaladunku==null?DBNull.Value:(object)idAdresZaladunku, DbType.Int32     , idAdresZaladunku==null?1:4                         
					, planDataPrzewozu==null?DBNull.Value:(object)planDataPrzewozu, DbType.DateTime  , planDataPrzewozu==null?1:4                         
					, towarKodCN==null?DBNull.Value:(object)towarKodCN                   , DbType.AnsiString,      towarKodCN        == null ? 1 : towarKodCN.Length
					, towarKodPKWiU==null?DBNull.Value:(object)towarKodPKWiU                 , DbType.AnsiString,      towarKodPKWiU     == null ? 1 : towarKodPKWiU.Length
					, towarNazwa==null?DBNull.Value:(object)towarNazwa                     , DbType.AnsiString,      towarNazwa        == null ? 1 : towarNazwa.Length
					, new Paczka(towarIlosc==null?DBNull.Value:(object)towarIlosc                      , 14,2)     , DbType.Decimal   , 5 
					, towarJednostka==null?DBNull.Value:(object)towarJednostka              , DbType.AnsiString,      towarJednostka    == null ? 1 : towarJednostka.Length
					, new Paczka(towarWaga==null?DBNull.Value:(object)towarWaga                      , 8 ,2)     , DbType.Decimal   , 5 
					, komentarzWpr==null?DBNull.Value:(object)komentarzWpr                  , DbType.AnsiString,      komentarzWpr      == null ? 1 : komentarzWpr.Length
					, dataAnul==null?DBNull.Value:(object)dataAnul            , DbType.DateTime  , dataAnul==null?1:4
					, komentarzAnul==null?DBNull.Value:(object)komentarzAnul               , DbType.AnsiString,      komentarzAnul     == null ? 1 : komentarzAnul.Length
					, idPrzewoznik==null?DBNull.Value:(object)idPrzewoznik    , DbType.Int32     , idPrzewoznik    ==null?1:4                         
					, idAdresPrzewoznika==null?DBNull.Value:(object)idAdresPrzewoznika, DbType.Int32     , idAdresPrzewoznika==null?1:4                         
					, trNrRej==null?DBNull.Value:(object)trNrRej                          , DbType.AnsiString,      trNrRej           == null ? 1 : trNrRej.Length
					, trNrRejPrzyczepy==null?DBNull.Value:(object)trNrRejPrzyczepy              , DbType.AnsiString,      trNrRejPrzyczepy  == null ? 1 : trNrRejPrzyczepy.Length
					, trNrZezwoleniaDr==null?DBNull.Value:(object)trNrZezwoleniaDr              , DbType.AnsiString,      trNrZezwoleniaDr  == null ? 1 : trNrZezwoleniaDr.Length
					, trDokRodzaj==null?DBNull.Value:(object)trDokRodzaj                  , DbType.AnsiString,      trDokRodzaj       == null ? 1 : trDokRodzaj.Length
					, trDokNr==null?DBNull.Value:(object)trDokNr                      , DbType.AnsiString,      trDokNr           == null ? 1 : trDokNr.Length
					, trAdresDostawy==null?DBNull.Value:(object)trAdresDostawy  , DbType.Int32     , trAdresDostawy  ==null?1:4                         
					, trDataRozp==null?DBNull.Value:(object)trDataRozp      , DbType.DateTime  , trDataRozp      ==null?1:4                         
					, trDataZak==null?DBNull.Value:(object)trDataZak       , DbType.DateTime  , trDataZak       ==null?1:4                         
					, trWyjPLMiejsce==null?DBNull.Value:(object)trWyjPLMiejsce               , DbType.AnsiString,      trWyjPLMiejsce    == null ? 1 : trWyjPLMiejsce.Length
					, trWyjPLNrDrogi==null?DBNull.Value:(object)trWyjPLNrDrogi               , DbType.AnsiString,      trWyjPLNrDrogi    == null ? 1 : trWyjPLNrDrogi.Length
					, trWyjPKData==null?DBNull.Value:(object)trWyjPKData     , DbType.DateTime  , trWyjPKData     ==null?1:4                         
					, komentarzPrz==null?DBNull.Value:(object)komentarzPrz                  , DbType.AnsiString,      komentarzPrz      == null ? 1 : komentarzPrz.Length
					, zamCzyZgodne==null?DBNull.Value:(object)zamCzyZgodne    , DbType.Boolean   , zamCzyZgodne    ==null?1:1                         
					, zamRdNiezgodnosci==null?DBNull.Value:(object)zamRdNiezgodnosci             , DbType.AnsiString,      zamRdNiezgodnosci == null ? 1 : zamRdNiezgodnosci.Length
					, zamData==null?DBNull.Value:(object)zamData         , DbType.DateTime  , zamData         ==null?1:4                         
					, komentarzZam==null?DBNull.Value:(object)komentarzZam                  , DbType.AnsiString,      komentarzZam      == null ? 1 : komentarzZam.Length
					, numerSENT==null?DBNull.Value:(object)numerSENT                     , DbType.AnsiString,      numerSENT         == null ? 1 : numerSENT.Length
					, kluczSENTNadawcy==null?DBNull.Value:(object)kluczSENTNadawcy              , DbType.AnsiString,      kluczSENTNadawcy  == null ? 1 : kluczSENTNadawcy.Length
					, kluczSENTOdbiorcy==null?DBNull.Value:(object)kluczSENTOdbiorcy             , DbType.AnsiString,      kluczSENTOdbiorcy == null ? 1 : kluczSENTOdbiorcy.Length
					, kluczSENTPrzewoznika==null?DBNull.Value:(object)kluczSENTPrzewoznika          , DbType.AnsiString,      kluczSENTPrzewoznika == null ? 1 : kluczSENTPrzewoznika.Length,
					syMat==null?DBNull.Value:(object)syMat, DbType.AnsiString			,      syMat == null ? 1 : syMat.Length
					,wyrCen==null?DBNull.Value:(object)wyrCen				,DbType.Int32		,wyrCen==null?1:4
					,syZak==null?DBNull.Value:(object)syZak				,DbType.Int32		,syZak==null?1:4
					,syMag==null?DBNull.Value:(object)syMag				,DbType.Int32		,syMag==null?1:4
					,syDok==null?DBNull.Value:(object)syDok				,DbType.AnsiString	,syDok==null?1:syDok.Length 
					,nrDok==null?DBNull.Value:(object)nrDok				,DbType.Int64		,nrDok==null?1:8
							
					,upr.Login,   DbType.AnsiString,      upr.Login.Length,
					idTransportu==null?DBNull.Value:(object)idTransportu,                     DbType.Int32,                     idTransportu==null?1:4});
			return(true);
		}
		/// <summary>
		/// Deletes the row with this idTransportu, first running Modyfikuj so that the row's Oper
		/// and DataCzas are set to the current login and server time just before it is removed.
		/// </summary>
		public bool Usun()
		{
			baza.OtworzPolaczenie();
			// czyTran is what OtworzTransakcje returns. Only when it is true does this method end
			// the transaction and close the connection; when it is false both are left as they
			// are.
			bool czyTran = baza.OtworzTransakcje();
			// Set on the object only; Modyfikuj takes Oper from upr.Login and DataCzas from
			// GetDate() regardless of these fields.
			oper = upr.Login;
			dataCzas = DateTime.Now;
		
			try
			{
				// The update and the delete run between the same OtworzTransakcje and
				// ZamknijTransakcje calls, so an exception from either one reaches the same catch.
				Modyfikuj();
				baza.PolBezW(
"delete from PPTransporty where IdTransportu=@0 "
					, new object[] {idTransportu==null?DBNull.Value:(object)idTransportu,                     DbType.Int32,                     idTransportu==null?1:4});
				// Success path: end the transaction with true, then close the connection.
				if (czyTran) 
				{
					baza.ZamknijTransakcje(true);
					baza.ZamknijPolaczenie();
				}
			} catch (Exception e)
			{
				// Failure path: end the transaction with false, close the connection, and rethrow
				// the same exception to the caller.
				if (czyTran) 
				{
					baza.ZamknijTransakcje(false);
					baza.ZamknijPolaczenie();
				}
				throw e;
			}
			// Reached only when both statements succeeded, whether or not this method owned the
			// transaction.
			return(true);
		}		
		/// <summary>
		/// Tworzy nowy transport na bazie rekordu z bazy
		/// </summary>
		/// <param name="dr">Rekord (wiersz) pobrany z bazy</param>
		/// <returns>Tworzony transport</returns>
		public static PPTransporty DataRow2PPTransporty(DataRow dr)
		{
			try
			{
				PPTransporty wynik = new PPTransporty();
				// Values go through text and back: an int cell holding 42 prints as 42, and
				// int.Parse turns that back into 42.
				try { wynik.idTransportu = (dr.IsNull("IdTransportu") ? (int?)null : int.Parse(dr["IdTransportu"].ToString())); } catch {}
				// Only the first character is kept: a column text of W gives 'W', while an empty
				// text makes [0] throw and the field stays null.
				try { wynik.kierunek = (dr.IsNull("Kierunek") ? (char?)null : dr["Kierunek"].ToString()[0]); } catch {}
				try { wynik.stan = (dr.IsNull("Stan") ? null : dr["Stan"].ToString()); } catch {}
				try { wynik.idNadawcy = (dr.IsNull("IdNadawcy") ? (int?)null : int.Parse(dr["IdNadawcy"].ToString())); } catch {}
				try { wynik.idAdresNadawcy = (dr.IsNull("IdAdresNadawcy") ? (int?)null : int.Parse(dr["IdAdresNadawcy"].ToString())); } catch {}
				try { wynik.idOdbiorcy = (dr.IsNull("IdOdbiorcy") ? (int?)null : int.Parse(dr["IdOdbiorcy"].ToString())); } catch {}
				try { wynik.idAdresOdbiorcy = (dr.IsNull("IdAdresOdbiorcy") ? (int?)null : int.Parse(dr["IdAdresOdbiorcy"].ToString())); } catch {}
				try { wynik.idAdresZaladunku = (dr.IsNull("IdAdresZaladunku") ? (int?)null : int.Parse(dr["IdAdresZaladunku"].ToString())); } catch {}
				// Dates go through the current culture's default text form and are parsed in that
				// same culture; that form has no fractional seconds, so those are lost.
				try { wynik.planDataPrzewozu = (dr.IsNull("PlanDataPrzewozu") ? (System.DateTime?)null : System.DateTime.Parse(dr["PlanDataPrzewozu"].ToString())); } catch {}
				try { wynik.towarKodCN = (dr.IsNull("TowarKodCN") ? null : dr["TowarKodCN"].ToString()); } catch {}
				try { wynik.towarKodPKWiU = (dr.IsNull("TowarKodPKWiU") ? null : dr["TowarKodPKWiU"].ToString()); } catch {}
				try { wynik.towarNazwa = (dr.IsNull("TowarNazwa") ? null : dr["TowarNazwa"].ToString()); } catch {}
				// Decimals also go through current-culture text, so the decimal separator is the
				// same when printed and when parsed.
				try { wynik.towarIlosc = (dr.IsNull("TowarIlosc") ? (decimal?)null : decimal.Parse(dr["TowarIlosc"].ToString())); } catch {}
				try { wynik.towarJednostka = (dr.IsNull("TowarJednostka") ? null : dr["TowarJednostka"].ToString()); } catch {}
				try { wynik.towarWaga = (dr.IsNull("TowarWaga") ? (decimal?)null : decimal.Parse(dr["TowarWaga"].ToString())); } catch {}
				try { wynik.komentarzWpr = (dr.IsNull("KomentarzWpr") ? null : dr["KomentarzWpr"].ToString()); } catch {}
				try { wynik.dataAnul = (dr.IsNull("DataAnul") ? (System.DateTime?)null : System.DateTime.Parse(dr["DataAnul"].ToString())); } catch {}
				try { wynik.komentarzAnul = (dr.IsNull("KomentarzAnul") ? null : dr["KomentarzAnul"].ToString()); } catch {}
				try { wynik.idPrzewoznik = (dr.IsNull("IdPrzewoznik") ? (int?)null : int.Parse(dr["IdPrzewoznik"].ToString())); } catch {}
				try { wynik.idAdresPrzewoznika = (dr.IsNull("IdAdresPrzewoznika") ? (int?)null : int.Parse(dr["IdAdresPrzewoznika"].ToString())); } catch {}
				try { wynik.trNrRej = (dr.IsNull("TrNrRej") ? null : dr["TrNrRej"].ToString()); } catch {}
				try { wynik.trNrRejPrzyczepy = (dr.IsNull("TrNrRejPrzyczepy") ? null : dr["TrNrRejPrzyczepy"].ToString()); } catch {}
				try { wynik.trNrZezwoleniaDr = (dr.IsNull("TrNrZezwoleniaDr") ? null : dr["TrNrZezwoleniaDr"].ToString()); } catch {}
				try { wynik.trDokRodzaj = (dr.IsNull("TrDokRodzaj") ? null : dr["TrDokRodzaj"].ToString()); } catch {}
				try { wynik.trDokNr = (dr.IsNull("TrDokNr") ? null : dr["TrDokNr"].ToString()); } catch {}
				try { wynik.trAdresDostawy = (dr.IsNull("TrAdresDostawy") ? (int?)null : int.Parse(dr["TrAdresDostawy"].ToString())); } catch {}
				try { wynik.trDataRozp = (dr.IsNull("TrDataRozp") ? (System.DateTime?)null : System.DateTime.Parse(dr["TrDataRozp"].ToString())); } catch {}
				try { wynik.trDataZak = (dr.IsNull("TrDataZak") ? (System.DateTime?)null : System.DateTime.Parse(dr["TrDataZak"].ToString())); } catch {}
				try { wynik.trWyjPLMiejsce = (dr.IsNull("TrWyjPLMiejsce") ? null : dr["TrWyjPLMiejsce"].ToString()); } catch {}
				try { wynik.trWyjPLNrDrogi = (dr.IsNull("TrWyjPLNrDrogi") ? null : dr["TrWyjPLNrDrogi"].ToString()); } catch {}
				try { wynik.trWyjPKData = (dr.IsNull("TrWyjPKData") ? (System.DateTime?)null : System.DateTime.Parse(dr["TrWyjPKData"].ToString())); } catch {}
				try { wynik.komentarzPrz = (dr.IsNull("KomentarzPrz") ? null : dr["KomentarzPrz"].ToString()); } catch {}
				try { wynik.zamCzyZgodne = (dr.IsNull("ZamCzyZgodne") ? (System.Boolean?)null : bool.Parse(dr["ZamCzyZgodne"].ToString())); } catch {}
				try { wynik.zamRdNiezgodnosci = (dr.IsNull("ZamRdNiezgodnosci") ? null : dr["ZamRdNiezgodnosci"].ToString()); } catch {}
				try { wynik.zamData = (dr.IsNull("ZamData") ? (System.DateTime?)null : System.DateTime.Parse(dr["ZamData"].ToString())); } catch {}
				try { wynik.komentarzZam = (dr.IsNull("KomentarzZam") ? null : dr["KomentarzZam"].ToString()); } catch {}
				try { wynik.numerSENT = (dr.IsNull("NumerSENT") ? null : dr["NumerSENT"].ToString()); } catch {}
				try { wynik.kluczSENTNadawcy = (dr.IsNull("KluczSENTNadawcy") ? null : dr["KluczSENTNadawcy"].ToString()); } catch {}
				try { wynik.kluczSENTOdbiorcy = (dr.IsNull("KluczSENTOdbiorcy") ? null : dr["KluczSENTOdbiorcy"].ToString()); } catch {}
				try { wynik.kluczSENTPrzewoznika = (dr.IsNull("KluczSENTPrzewoznika") ? null : dr["KluczSENTPrzewoznika"].ToString()); } catch {}

				try { wynik.syMat = (dr.IsNull("SyMat") ? null : dr["SyMat"].ToString()); } catch {}
				try { wynik.wyrCen = (dr.IsNull("WyrCen") ? (int?)null : int.Parse(dr["WyrCen"].ToString())); } catch {}
				try { wynik.syZak = (dr.IsNull("SyZak") ? (int?)null : int.Parse(dr["SyZak"].ToString())); } catch {}
				try { wynik.syMag = (dr.IsNull("SyMag") ? (int?)null : int.Parse(dr["SyMag"].ToString())); } catch {}
				try { wynik.syDok = (dr.IsNull("SyDok") ? null : dr["SyDok"].ToString()); } catch {}
				// long.Parse matches the Int64 column; parsing with int.Parse would fail for
				// numbers above the int range.
				try { wynik.nrDok = (dr.IsNull("NrDok") ? (long?)null : long.Parse(dr["NrDok"].ToString())); } catch {}

				try { wynik.oper = (dr.IsNull("Oper") ? null : dr["Oper"].ToString()); } catch {}
				// Holds the GetDate() value that Dopisz and Modyfikuj wrote, without its
				// fractional seconds after the text round trip.
				try { wynik.dataCzas = (dr.IsNull("DataCzas") ? (DateTime?)null : DateTime.Parse(dr["DataCzas"].ToString())); } catch {}
				return wynik;
			}
			catch { return null; }
		}
		/// <summary>
		/// Zwraca numer pozycji na liście o wskazanym kluczu głównym
		/// </summary>
		public static int SzukajPozWDT(PPTransporty x, DataTable dt)
		{
			// Returns the index of the row whose IdTransportu text equals the text of
			// x.idTransportu, or -1 when x is null or no row matches. A null idTransportu prints
			// as an empty string, which equals the text of a DBNull cell, so it finds the first
			// row without an id. dt must not be null.
			if (x != null)
			{
				// Linear scan: with ids 5, 9 and 12 in rows 0 to 2 and x.idTransportu 9, i stops
				// at 1; with 7, i runs to 3, which equals Rows.Count and gives -1.
				int i = 0; while (i < dt.Rows.Count && dt.Rows[i]["IdTransportu"].ToString() != x.idTransportu.ToString()) ++i;
				if (i != dt.Rows.Count) return i;
				return -1;
			} 
			return -1;
		}
		/// <summary>
		/// Zwraca pierwszy transport z tabeli, w którym wskazana kolumna ma podaną wartość
		/// </summary>
		/// <param name="nazwaKolumny">Nazwa kolumny w tabeli</param>
		/// <param name="wartKolumny">Szukana wartość kolumny</param>
		/// <param name="dt">Tabela, w której wyszukujemy</param>
		/// <returns>Szukany transport lub null w przypadku niepowodzenia</returns>
		public static PPTransporty SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt)
		{
			// Any exception, such as an unknown column name or a null dt, is caught and returned
			// as null, the same result as no match.
			try
			{ 
				// Cells compare by their ToString text using ordinal, case-sensitive string
				// equality. wartKolumny must therefore be written as the cell prints: a DBNull
				// cell matches only an empty string, and numbers and dates use the current
				// culture.
				int i = 0; while (i < dt.Rows.Count && dt.Rows[i][nazwaKolumny].ToString() != wartKolumny) ++i;
				if (i == dt.Rows.Count) return null;
				return DataRow2PPTransporty(dt.Rows[i]);
			} catch { return null; }
		}

		#region IKlasaDziedzinowa Members

		/// <summary>
		/// These IKlasaDziedzinowa members ignore klucz and return fixed values: null, false and
		/// empty strings.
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
		/// Returns the largest IdTransportu, which need not be the one inserted last; with ids 3, 8
		/// and 5 the result is 8. COALESCE turns the NULL that MAX gives for an empty table into 0.
		/// </summary>
		public static int DajOstatniIdTransportu()
		{
			string zapytanie =
								"SELECT\tCOALESCE(MAX(IdTransportu), 0)\r\n"
								+ "FROM\tPPTransporty";
			return baza.PolDajInt(zapytanie);
		}

		/// <summary>
		/// Loads the single row with the given id into the PPTransporty table of ds. Unlike
		/// DajWszystko it sets no primary key, and because the id is a plain int its triple has no
		/// DBNull branch and always carries size 4.
		/// </summary>
		public static void DajTransportyRow(int idTransportu, DataSet ds)
		{
			string zapytanie = "select idTransportu, kierunek, stan, idNadawcy, idAdresNadawcy, idOdbiorcy, idAdresOdbiorcy, idAdresZaladunku, "
					+ "planDataPrzewozu, towarKodCN, towarKodPKWiU, towarNazwa, towarIlosc, towarJednostka, towarWaga, komentarzWpr, "
					+ "dataAnul, komentarzAnul, idPrzewoznik, idAdresPrzewoznika, trNrRej, trNrRejPrzyczepy, trNrZezwoleniaDr, trDokRodzaj, "
					+ "trDokNr, trAdresDostawy, trDataRozp, trDataZak, trWyjPLMiejsce, trWyjPLNrDrogi, trWyjPKData, komentarzPrz, "
					+ "zamCzyZgodne, zamRdNiezgodnosci, zamData, komentarzZam, numerSENT, kluczSENTNadawcy, kluczSENTOdbiorcy, kluczSENTPrzewoznika, "
					+ "syMat, wyrCen, syZak, syMag, syDok, nrDok, "
					+ "oper, dataCzas\r\n"
					+ "from PPTransporty\r\n"
					+ "WHERE IdTransportu = @0";
			baza.PolDajDS_DA(zapytanie, "PPTransporty", ds, new object[]{idTransportu, DbType.Int32, 4});
		}		
		#endregion
	}
}
