using System;
using System.Data;
using Infra.Bezpieczenstwo;
using GarmeTor;
using Infra.Bazy;
using Infra.Standardy;
using Infra.Formy;

namespace Infra.KP.PPK
{
    /// <summary>
    /// Every method here works through the static baza and upr objects. SetBaza and SetUprawnienia
    /// must both run before any query or change is made. All instances share the one connection
    /// object and the one login.
    /// </summary>
    [InitDb]
    [InitUpr]
    public class KPKOP_PPKInfo : IKlasaDziedzinowa
    {
		/// <summary>
		/// The birth date is read, inserted and updated like the other columns. It is nullable and
		/// starts as null, so an unset date is written as DBNull rather than a default date.
		/// </summary>
		public DateTime? dataUrodzenia;

/// <summary>
///  Klasa dziedzinowa obsługująca otwarcie połączenia z bazą danych
/// </summary>
private static Infra.Bazy.DostepBd baza;
/// <summary>
/// Funkcja statyczna ustawiająca parametry połączenia z bazą danych
/// </summary>
/// <param name="baza1">Obiekt wskazujący na bazę, z którą klasa dziedzinowa ma pracować.</param>
		public static void SetBaza(Infra.Bazy.DostepBd baza1)
		{
// This replaces the connection object for every instance and for every later static call,
// including ones already running on other threads.
baza = baza1;
		
		}
        private static Infra.Bezpieczenstwo.Uprawnienia upr;
/// <summary>
/// Metoda ustawiająca obiekt uprawnień w związku z ewentualną potrzebą sprawdzic uprawnienia użytkownika
/// </summary>
/// <param name="upr1">Obiekt uprawnień wskazujący na uprawnienia użytkownika uruchamiającego aplikację..</param>

		public static void SetUprawnienia(Infra.Bezpieczenstwo.Uprawnienia upr1)
		{
			// Dopisz, Modyfikuj and Usun read upr.Login. Until this has been called they throw a
			// NullReferenceException on that property.
			upr = upr1;
		}

/// <summary>
/// Starts at 0, not null. A new object saved without setting a record number is therefore written
/// with key 0.
/// </summary>
public System.Nullable<System.Int32> nrEwid = new System.Nullable<System.Int32>(0); //Pole bazy danych: NrEwid, int, not null

public string nazwisko = ""; //Pole bazy danych: Nazwisko, nvarchar(255), not null

public string imie = ""; //Pole bazy danych: Imie, nvarchar(255), not null

public string imie2 = ""; //Pole bazy danych: Imie2, nvarchar(255), not null

public string obywatelstwo = ""; //Pole bazy danych: Obywatelstwo, nvarchar(255), not null

public string pESEL = ""; //Pole bazy danych: PESEL, nvarchar(255), not null

/// <summary>
/// The '\0' start value has a value, so it is sent to the database as a real character, not as
/// DBNull.
/// </summary>
public System.Nullable<System.Char> plec = new System.Nullable<System.Char>('\0'); //Pole bazy danych: Plec, char(1), not null

public string typDokTozsamosciXkop = ""; //Pole bazy danych: TypDokTozsamosciXkop, nvarchar(255), not null

public string nrDokTozsamosci = ""; //Pole bazy danych: NrDokTozsamosci, nvarchar(255), not null

public string nrKadrowy = ""; //Pole bazy danych: NrKadrowy, nvarchar(255), not null

public string adStalyKraj = ""; //Pole bazy danych: AdStalyKraj, nvarchar(255), not null

public string adStalyMiejscowosc = ""; //Pole bazy danych: AdStalyMiejscowosc, nvarchar(255), not null

public string adStalyKodPocztowy = ""; //Pole bazy danych: AdStalyKodPocztowy, nvarchar(255), not null

public string adStalyPoczta = ""; //Pole bazy danych: AdStalyPoczta, nvarchar(255), not null

public string adStalyUlica = ""; //Pole bazy danych: AdStalyUlica, nvarchar(255), not null

public string adStalyNrDomu = ""; //Pole bazy danych: AdStalyNrDomu, nvarchar(255), not null

public string adStalyNrMieszkania = ""; //Pole bazy danych: AdStalyNrMieszkania, nvarchar(255), not null

public string adSKorespKraj = ""; //Pole bazy danych: AdSKorespKraj, nvarchar(255), not null

public string adSKorespMiejscowosc = ""; //Pole bazy danych: AdSKorespMiejscowosc, nvarchar(255), not null

public string adSKorespKodPocztowy = ""; //Pole bazy danych: AdSKorespKodPocztowy, nvarchar(255), not null

public string adKorespPoczta = ""; //Pole bazy danych: AdKorespPoczta, nvarchar(255), not null

public string adKorespUlica = ""; //Pole bazy danych: AdKorespUlica, nvarchar(255), not null

public string adKorespNrDomu = ""; //Pole bazy danych: AdKorespNrDomu, nvarchar(255), not null

public string adkoresNrMieszkania = ""; //Pole bazy danych: AdkoresNrMieszkania, nvarchar(255), not null

public string inneInformacje = ""; //Pole bazy danych: InneInformacje, nvarchar(255), not null

/// <summary>
/// Dopisz and Modyfikuj ignore this field and always write upr.Login. The field only reflects what
/// was read or what Usun sets.
/// </summary>
public string oper = ""; //Pole bazy danych: Oper, nvarchar(255), not null

/// <summary>
/// Dopisz and Modyfikuj ignore this field and let the server stamp GetDate(). The MinValue start
/// only marks an object that was never read from the database.
/// </summary>
public System.Nullable<System.DateTime> dataCzas = new System.Nullable<System.DateTime>(System.DateTime.MinValue); //Pole bazy danych: DataCzas, datetime, not null




/// <summary>
/// Inicjuje obiekt klasy KPKOP_PPKInfo wartościami wszystkich pól.
/// </summary>
/// <param name="nrEwid">Wartość  atrybutu NrEwid((int)  (not null))</param>
/// <param name="nazwisko">Wartość  atrybutu Nazwisko((nvarchar(255))  (not null))</param>
/// <param name="imie">Wartość  atrybutu Imie((nvarchar(255))  (not null))</param>
/// <param name="imie2">Wartość  atrybutu Imie2((nvarchar(255))  (not null))</param>
/// <param name="obywatelstwo">Wartość  atrybutu Obywatelstwo((nvarchar(255))  (not null))</param>
/// <param name="pESEL">Wartość  atrybutu PESEL((nvarchar(255))  (not null))</param>
/// <param name="plec">Wartość  atrybutu Plec((char(1))  (not null))</param>
/// <param name="typDokTozsamosciXkop">Wartość  atrybutu TypDokTozsamosciXkop((nvarchar(255))  (not null))</param>
/// <param name="nrDokTozsamosci">Wartość  atrybutu NrDokTozsamosci((nvarchar(255))  (not null))</param>
/// <param name="nrKadrowy">Wartość  atrybutu NrKadrowy((nvarchar(255))  (not null))</param>
/// <param name="adStalyKraj">Wartość  atrybutu AdStalyKraj((nvarchar(255))  (not null))</param>
/// <param name="adStalyMiejscowosc">Wartość  atrybutu AdStalyMiejscowosc((nvarchar(255))  (not null))</param>
/// <param name="adStalyKodPocztowy">Wartość  atrybutu AdStalyKodPocztowy((nvarchar(255))  (not null))</param>
/// <param name="adStalyPoczta">Wartość  atrybutu AdStalyPoczta((nvarchar(255))  (not null))</param>
/// <param name="adStalyUlica">Wartość  atrybutu AdStalyUlica((nvarchar(255))  (not null))</param>
/// <param name="adStalyNrDomu">Wartość  atrybutu AdStalyNrDomu((nvarchar(255))  (not null))</param>
/// <param name="adStalyNrMieszkania">Wartość  atrybutu AdStalyNrMieszkania((nvarchar(255))  (not null))</param>
/// <param name="adSKorespKraj">Wartość  atrybutu AdSKorespKraj((nvarchar(255))  (not null))</param>
/// <param name="adSKorespMiejscowosc">Wartość  atrybutu AdSKorespMiejscowosc((nvarchar(255))  (not null))</param>
/// <param name="adSKorespKodPocztowy">Wartość  atrybutu AdSKorespKodPocztowy((nvarchar(255))  (not null))</param>
/// <param name="adKorespPoczta">Wartość  atrybutu AdKorespPoczta((nvarchar(255))  (not null))</param>
/// <param name="adKorespUlica">Wartość  atrybutu AdKorespUlica((nvarchar(255))  (not null))</param>
/// <param name="adKorespNrDomu">Wartość  atrybutu AdKorespNrDomu((nvarchar(255))  (not null))</param>
/// <param name="adkoresNrMieszkania">Wartość  atrybutu AdkoresNrMieszkania((nvarchar(255))  (not null))</param>
/// <param name="inneInformacje">Wartość  atrybutu InneInformacje((nvarchar(255))  (not null))</param>
/// <param name="oper">Wartość  atrybutu Oper((nvarchar(255))  (not null))</param>
/// <param name="dataCzas">Wartość  atrybutu DataCzas((datetime)  (not null))</param>
		/// <exception cref="System.OverflowException">Wyjątek zgłaszany przez metody operujące na kolumnach typu liczbowego, gdy 
		/// przekazana wartość do tych argumentów wykracza poza zakres określony przez ich typ proceduralny.</exception>

public KPKOP_PPKInfo(System.Nullable<System.Int32> nrEwid, string nazwisko, string imie, string imie2, string obywatelstwo, string pESEL, System.Nullable<System.Char> plec, string typDokTozsamosciXkop, string nrDokTozsamosci, string nrKadrowy, string adStalyKraj, string adStalyMiejscowosc, string adStalyKodPocztowy, string adStalyPoczta, string adStalyUlica, string adStalyNrDomu, string adStalyNrMieszkania, string adSKorespKraj, string adSKorespMiejscowosc, string adSKorespKodPocztowy, string adKorespPoczta, string adKorespUlica, string adKorespNrDomu, string adkoresNrMieszkania,System.Nullable<System.DateTime> dataUrodzenia, string inneInformacje, string oper, System.Nullable<System.DateTime> dataCzas)
{
 
// The arguments follow the column order of the SQL. dataUrodzenia comes between
// adkoresNrMieszkania and inneInformacje, so a positional call must keep that slot.
this.nrEwid = nrEwid;
this.nazwisko = nazwisko;
this.imie = imie;
this.imie2 = imie2;
this.obywatelstwo = obywatelstwo;
this.pESEL = pESEL;
this.plec = plec;
this.typDokTozsamosciXkop = typDokTozsamosciXkop;
this.nrDokTozsamosci = nrDokTozsamosci;
this.nrKadrowy = nrKadrowy;
this.adStalyKraj = adStalyKraj;
this.adStalyMiejscowosc = adStalyMiejscowosc;
this.adStalyKodPocztowy = adStalyKodPocztowy;
this.adStalyPoczta = adStalyPoczta;
this.adStalyUlica = adStalyUlica;
this.adStalyNrDomu = adStalyNrDomu;
this.adStalyNrMieszkania = adStalyNrMieszkania;
this.adSKorespKraj = adSKorespKraj;
this.adSKorespMiejscowosc = adSKorespMiejscowosc;
this.adSKorespKodPocztowy = adSKorespKodPocztowy;
this.adKorespPoczta = adKorespPoczta;
this.adKorespUlica = adKorespUlica;
this.adKorespNrDomu = adKorespNrDomu;
this.adkoresNrMieszkania = adkoresNrMieszkania;
this.dataUrodzenia = dataUrodzenia;
this.inneInformacje = inneInformacje;
this.oper = oper;
this.dataCzas = dataCzas;
}
/// <summary>
/// Konstruktor, do którego trzeba potem przypisac wartości wszystkich pól.
/// </summary>
 public KPKOP_PPKInfo()
 {
 }
/// <summary>
/// Zwraca obiekt DataSet wypełniony zawartością całej tabeli KPKOP_PPKInfo.
/// </summary>
/// <param name="ds">DataSet, w którym ma zostać umieszczony zwracany obiekt. </param>
/// <returns>DataSet -  DataSet zawierający dane tabeli KPKOP_PPKInfo. Dane umieszczone są w tabeli o nazwie "KPKOP_PPKInfo", dodawanej do DataSetu.</returns>
/// <exception cref="System.OverflowException">Wyjątek zgłaszany przez metody operujące na kolumnach typu liczbowego, gdy 
/// przekazana wartość do tych argumentów wykracza poza zakres określony przez ich typ proceduralny.</exception>
   public static DataSet DajWszystko(DataSet ds)
{
// The column list here must match DataRow2KPKOP_PPKInfo and the other queries. The result goes
// into a table named KPKOP_PPKInfo inside the passed DataSet, which must not be null.
baza.PolDajDS_DA("select nrEwid, nazwisko, imie, imie2, obywatelstwo, pESEL, plec, typDokTozsamosciXkop, nrDokTozsamosci, nrKadrowy, adStalyKraj, adStalyMiejscowosc, adStalyKodPocztowy, adStalyPoczta, adStalyUlica, adStalyNrDomu, adStalyNrMieszkania, adSKorespKraj, adSKorespMiejscowosc, adSKorespKodPocztowy, adKorespPoczta, adKorespUlica, adKorespNrDomu, adkoresNrMieszkania, dataUrodzenia, inneInformacje, oper, dataCzas from KPKOP_PPKInfo", "KPKOP_PPKInfo", ds);
// Setting NrEwid as the primary key lets callers use Rows.Find on the key. It fails if the loaded
// rows hold a duplicate NrEwid.
ds.Tables["KPKOP_PPKInfo"].PrimaryKey = new DataColumn[]{ds.Tables["KPKOP_PPKInfo"].Columns["NrEwid"]};
return ds;
}

/// <summary>
/// Metoda statyczna pobierająca obiekt z bazy danych na podstawie argumentu.
/// </summary>
/// <param name="nrEwid">Wartość pola NrEwid</param>
/// <returns>Obiekt klasy KPKOP_PPKInfo wypełniony wartościami odczytanymi z rekordu o zadanym kluczu głównym, null jeżeli rekord nie istnieje.</returns>
/// <exception cref="System.OverflowException">Wyjątek zgłaszany przez metody operujące na kolumnach typu liczbowego, gdy 
/// przekazana wartość do tych argumentów wykracza poza zakres określony przez ich typ proceduralny.</exception>
		public static KPKOP_PPKInfo DajObiekt(System.Nullable<System.Int32> nrEwid)
		{

// Each parameter is passed as three values: the value, its DbType and a size. A null key goes out
// as DBNull with size 1, and an int goes out with size 4. With a null key, "NrEwid=@0" matches no
// row, so the method returns null.
System.Data.DataTable tmp = baza.PolDajDT_DA("select nrEwid, nazwisko, imie, imie2, obywatelstwo, pESEL, plec, typDokTozsamosciXkop, nrDokTozsamosci, nrKadrowy, adStalyKraj, adStalyMiejscowosc, adStalyKodPocztowy, adStalyPoczta, adStalyUlica, adStalyNrDomu, adStalyNrMieszkania, adSKorespKraj, adSKorespMiejscowosc, adSKorespKodPocztowy, adKorespPoczta, adKorespUlica, adKorespNrDomu, adkoresNrMieszkania, dataUrodzenia, inneInformacje, oper, dataCzas from KPKOP_PPKInfo where NrEwid=@0",(!nrEwid.HasValue)?System.DBNull.Value:(object)nrEwid, System.Data.DbType.Int32, (!nrEwid.HasValue)?1:4);
KPKOP_PPKInfo tmpObj = null;
		// With no matching row, null is returned rather than an empty object. Only the first row
		// is used, since the key is unique.
		if (tmp.Rows.Count > 0)
{
// If the conversion itself fails, DataRow2KPKOP_PPKInfo returns null, so a null here can also mean
// that an existing row could not be read.
tmpObj = DataRow2KPKOP_PPKInfo(tmp.Rows[0]);
		}
return tmpObj;
		
		}
		
/// <summary>
/// Metoda sprawdzająca, czy w bazie danych istnieje rekord o danym kluczu głównym.
/// </summary>
/// <param name="nrEwid">Wartość kolumny NrEwid</param>
/// <returns>True, jeżeli  taki rekord istnieje, w przeciwnym wypadku false.</returns>
/// <exception cref="System.OverflowException">Wyjątek zgłaszany przez metody operujące na kolumnach typu liczbowego, gdy 
/// przekazana wartość do tych argumentów wykracza poza zakres określony przez ich typ proceduralny.</exception>
		public static bool CzyIstnieje(System.Nullable<System.Int32> nrEwid)
		{
// A null key compares to NULL and counts nothing, so the method then returns false.
return baza.PolDajInt("select count(*) from KPKOP_PPKInfo where NrEwid=@0",(!nrEwid.HasValue)?System.DBNull.Value:(object)nrEwid, System.Data.DbType.Int32, (!nrEwid.HasValue)?1:4) > 0;
		}
/// <summary>
/// Metoda dodająca nowy rekord, którego wszystkie pola są ustawione na wartości danego obiektu.
/// </summary>
/// <exception cref="System.OverflowException">Wyjątek zgłaszany przez metody operujące na kolumnach typu liczbowego, gdy 
/// przekazana wartość do tych argumentów wykracza poza zakres określony przez ich typ proceduralny.</exception>
		public bool Dopisz()
		{
// The 27 parameters @0–@26 follow the column list in order. DataCzas takes the server's GetDate(),
// and @26 is the logged-in login, not the oper field. A null string goes out as DBNull with size
// 1. Otherwise the size is the string length; an empty string gives size 0.
baza.PolBezW("insert into KPKOP_PPKInfo(NrEwid, Nazwisko, Imie, Imie2, Obywatelstwo, PESEL, Plec, TypDokTozsamosciXkop, NrDokTozsamosci, NrKadrowy, AdStalyKraj, AdStalyMiejscowosc, AdStalyKodPocztowy, AdStalyPoczta, AdStalyUlica, AdStalyNrDomu, AdStalyNrMieszkania, AdSKorespKraj, AdSKorespMiejscowosc, AdSKorespKodPocztowy, AdKorespPoczta, AdKorespUlica, AdKorespNrDomu, AdkoresNrMieszkania, DataUrodzenia, InneInformacje, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, @6, @7, @8, @9, @10, @11, @12, @13, @14, @15, @16, @17, @18, @19, @20, @21, @22, @23, @24, @25, @26, GetDate())",(!nrEwid.HasValue)?System.DBNull.Value:(object)nrEwid, System.Data.DbType.Int32, (!nrEwid.HasValue)?1:4, (nazwisko != null)?(object)nazwisko:System.DBNull.Value, System.Data.DbType.String, (nazwisko == null)?1:nazwisko.Length, (imie != null)?(object)imie:System.DBNull.Value, System.Data.DbType.String, (imie == null)?1:imie.Length, (imie2 != null)?(object)imie2:System.DBNull.Value, System.Data.DbType.String, (imie2 == null)?1:imie2.Length, (obywatelstwo != null)?(object)obywatelstwo:System.DBNull.Value, System.Data.DbType.String, (obywatelstwo == null)?1:obywatelstwo.Length, (pESEL != null)?(object)pESEL:System.DBNull.Value, System.Data.DbType.String, (pESEL == null)?1:pESEL.Length, (!plec.HasValue)?System.DBNull.Value:(object)plec, System.Data.DbType.StringFixedLength, (!plec.HasValue)?1:1, (typDokTozsamosciXkop != null)?(object)typDokTozsamosciXkop:System.DBNull.Value, System.Data.DbType.String, (typDokTozsamosciXkop == null)?1:typDokTozsamosciXkop.Length, (nrDokTozsamosci != null)?(object)nrDokTozsamosci:System.DBNull.Value, System.Data.DbType.String, (nrDokTozsamosci == null)?1:nrDokTozsamosci.Length, (nrKadrowy != null)?(object)nrKadrowy:System.DBNull.Value, System.Data.DbType.String, (nrKadrowy == null)?1:nrKadrowy.Length, (adStalyKraj != null)?(object)adStalyKraj:System.DBNull.Value, System.Data.DbType.String, (adStalyKraj == null)?1:adStalyKraj.Length, (adStalyMiejscowosc != null)?(object)adStalyMiejscowosc:System.DBNull.Value, System.Data.DbType.String, (adStalyMiejscowosc == null)?1:adStalyMiejscowosc.Length, (adStalyKodPocztowy != null)?(object)adStalyKodPocztowy:System.DBNull.Value, System.Data.DbType.String, (adStalyKodPocztowy == null)?1:adStalyKodPocztowy.Length, (adStalyPoczta != null)?(object)adStalyPoczta:System.DBNull.Value, System.Data.DbType.String, (adStalyPoczta == null)?1:adStalyPoczta.Length, (adStalyUlica != null)?(object)adStalyUlica:System.DBNull.Value, System.Data.DbType.String, (adStalyUlica == null)?1:adStalyUlica.Length, (adStalyNrDomu != null)?(object)adStalyNrDomu:System.DBNull.Value, System.Data.DbType.String, (adStalyNrDomu == null)?1:adStalyNrDomu.Length, (adStalyNrMieszkania != null)?(object)adStalyNrMieszkania:System.DBNull.Value, System.Data.DbType.String, (adStalyNrMieszkania == null)?1:adStalyNrMieszkania.Length, (adSKorespKraj != null)?(object)adSKorespKraj:System.DBNull.Value, System.Data.DbType.String, (adSKorespKraj == null)?1:adSKorespKraj.Length, (adSKorespMiejscowosc != null)?(object)adSKorespMiejscowosc:System.DBNull.Value, System.Data.DbType.String, (adSKorespMiejscowosc == null)?1:adSKorespMiejscowosc.Length, (adSKorespKodPocztowy != null)?(object)adSKorespKodPocztowy:System.DBNull.Value, System.Data.DbType.String, (adSKorespKodPocztowy == null)?1:adSKorespKodPocztowy.Length, (adKorespPoczta != null)?(object)adKorespPoczta:System.DBNull.Value, System.Data.DbType.String, (adKorespPoczta == null)?1:adKorespPoczta.Length, (adKorespUlica != null)?(object)adKorespUlica:System.DBNull.Value, System.Data.DbType.String, (adKorespUlica == null)?1:adKorespUlica.Length, (adKorespNrDomu != null)?(object)adKorespNrDomu:System.DBNull.Value, System.Data.DbType.String, (adKorespNrDomu == null)?1:adKorespNrDomu.Length, (adkoresNrMieszkania != null)?(object)adkoresNrMieszkania:System.DBNull.Value, System.Data.DbType.String, (adkoresNrMieszkania == null)?1:adkoresNrMieszkania.Length, (!dataUrodzenia.HasValue)?System.DBNull.Value:(object)dataUrodzenia, System.Data.DbType.DateTime, (!dataUrodzenia.HasValue)?1:4, (inneInformacje != null)?(object)inneInformacje:System.DBNull.Value, System.Data.DbType.String, (inneInformacje == null)?1:inneInformacje.Length, upr.Login, System.Data.DbType.String, upr.Login.Length);
// The method returns true after any statement that does not throw. A failure arrives as an
// exception from PolBezW.
return true;
}

/// <summary>
/// Metoda modyfikująca rekord, którego kluczem głównym jest pole NrEwid ustawione na wartości danego obiektu.
/// </summary>
/// <exception cref="System.OverflowException">Wyjątek zgłaszany przez metody operujące na kolumnach typu liczbowego, gdy 
/// przekazana wartość do tych argumentów wykracza poza zakres określony przez ich typ proceduralny.</exception>
		public bool Modyfikuj()
		{
// The key is passed twice, as @0 for the SET and @27 for the WHERE, both from the same nrEwid.
// This method can therefore never move a record to a new number. If no row has that number,
// nothing changes and true is still returned.
baza.PolBezW("update KPKOP_PPKInfo set NrEwid=@0, Nazwisko=@1, Imie=@2, Imie2=@3, Obywatelstwo=@4, PESEL=@5, Plec=@6, TypDokTozsamosciXkop=@7, NrDokTozsamosci=@8, NrKadrowy=@9, AdStalyKraj=@10, AdStalyMiejscowosc=@11, AdStalyKodPocztowy=@12, AdStalyPoczta=@13, AdStalyUlica=@14, AdStalyNrDomu=@15, AdStalyNrMieszkania=@16, AdSKorespKraj=@17, AdSKorespMiejscowosc=@18, AdSKorespKodPocztowy=@19, AdKorespPoczta=@20, AdKorespUlica=@21, AdKorespNrDomu=@22, AdkoresNrMieszkania=@23, DataUrodzenia=@24, InneInformacje=@25, Oper=@26, DataCzas=GetDate() where NrEwid=@27",(!nrEwid.HasValue)?System.DBNull.Value:(object)nrEwid, System.Data.DbType.Int32, (!nrEwid.HasValue)?1:4, (nazwisko != null)?(object)nazwisko:System.DBNull.Value, System.Data.DbType.String, (nazwisko == null)?1:nazwisko.Length, (imie != null)?(object)imie:System.DBNull.Value, System.Data.DbType.String, (imie == null)?1:imie.Length, (imie2 != null)?(object)imie2:System.DBNull.Value, System.Data.DbType.String, (imie2 == null)?1:imie2.Length, (obywatelstwo != null)?(object)obywatelstwo:System.DBNull.Value, System.Data.DbType.String, (obywatelstwo == null)?1:obywatelstwo.Length, (pESEL != null)?(object)pESEL:System.DBNull.Value, System.Data.DbType.String, (pESEL == null)?1:pESEL.Length, (!plec.HasValue)?System.DBNull.Value:(object)plec, System.Data.DbType.StringFixedLength, (!plec.HasValue)?1:1, (typDokTozsamosciXkop != null)?(object)typDokTozsamosciXkop:System.DBNull.Value, System.Data.DbType.String, (typDokTozsamosciXkop == null)?1:typDokTozsamosciXkop.Length, (nrDokTozsamosci != null)?(object)nrDokTozsamosci:System.DBNull.Value, System.Data.DbType.String, (nrDokTozsamosci == null)?1:nrDokTozsamosci.Length, (nrKadrowy != null)?(object)nrKadrowy:System.DBNull.Value, System.Data.DbType.String, (nrKadrowy == null)?1:nrKadrowy.Length, (adStalyKraj != null)?(object)adStalyKraj:System.DBNull.Value, System.Data.DbType.String, (adStalyKraj == null)?1:adStalyKraj.Length, (adStalyMiejscowosc != null)?(object)adStalyMiejscowosc:System.DBNull.Value, System.Data.DbType.String, (adStalyMiejscowosc == null)?1:adStalyMiejscowosc.Length, (adStalyKodPocztowy != null)?(object)adStalyKodPocztowy:System.DBNull.Value, System.Data.DbType.String, (adStalyKodPocztowy == null)?1:adStalyKodPocztowy.Length, (adStalyPoczta != null)?(object)adStalyPoczta:System.DBNull.Value, System.Data.DbType.String, (adStalyPoczta == null)?1:adStalyPoczta.Length, (adStalyUlica != null)?(object)adStalyUlica:System.DBNull.Value, System.Data.DbType.String, (adStalyUlica == null)?1:adStalyUlica.Length, (adStalyNrDomu != null)?(object)adStalyNrDomu:System.DBNull.Value, System.Data.DbType.String, (adStalyNrDomu == null)?1:adStalyNrDomu.Length, (adStalyNrMieszkania != null)?(object)adStalyNrMieszkania:System.DBNull.Value, System.Data.DbType.String, (adStalyNrMieszkania == null)?1:adStalyNrMieszkania.Length, (adSKorespKraj != null)?(object)adSKorespKraj:System.DBNull.Value, System.Data.DbType.String, (adSKorespKraj == null)?1:adSKorespKraj.Length, (adSKorespMiejscowosc != null)?(object)adSKorespMiejscowosc:System.DBNull.Value, System.Data.DbType.String, (adSKorespMiejscowosc == null)?1:adSKorespMiejscowosc.Length, (adSKorespKodPocztowy != null)?(object)adSKorespKodPocztowy:System.DBNull.Value, System.Data.DbType.String, (adSKorespKodPocztowy == null)?1:adSKorespKodPocztowy.Length, (adKorespPoczta != null)?(object)adKorespPoczta:System.DBNull.Value, System.Data.DbType.String, (adKorespPoczta == null)?1:adKorespPoczta.Length, (adKorespUlica != null)?(object)adKorespUlica:System.DBNull.Value, System.Data.DbType.String, (adKorespUlica == null)?1:adKorespUlica.Length, (adKorespNrDomu != null)?(object)adKorespNrDomu:System.DBNull.Value, System.Data.DbType.String, (adKorespNrDomu == null)?1:adKorespNrDomu.Length, (adkoresNrMieszkania != null)?(object)adkoresNrMieszkania:System.DBNull.Value, System.Data.DbType.String, (adkoresNrMieszkania == null)?1:adkoresNrMieszkania.Length, (!dataUrodzenia.HasValue)?System.DBNull.Value:(object)dataUrodzenia, System.Data.DbType.DateTime, (!dataUrodzenia.HasValue)?1:4, (inneInformacje != null)?(object)inneInformacje:System.DBNull.Value, System.Data.DbType.String, (inneInformacje == null)?1:inneInformacje.Length, upr.Login, System.Data.DbType.String, upr.Login.Length, (!nrEwid.HasValue)?System.DBNull.Value:(object)nrEwid, System.Data.DbType.Int32, (!nrEwid.HasValue)?1:4);
// The result is true even when no row matched the key.
return true;
}
/// <summary>
/// Metoda usuwająca rekord, którego kluczem głównym jest pole NrEwid ustawione na wartości danego obiektu.
/// </summary>
/// <exception cref="System.OverflowException">Wyjątek zgłaszany przez metody operujące na kolumnach typu liczbowego, gdy 
/// przekazana wartość do tych argumentów wykracza poza zakres określony przez ich typ proceduralny.</exception>
		public bool Usun()
		{
// The record is first updated and then deleted. The update leaves the deleting user and server
// time on the row just before it goes, so anything that watches updates on this table sees who
// deleted it.
baza.OtworzPolaczenie();
// The flag is true only when this call opened the transaction. Only then does this method commit
// or roll back and close the connection, leaving an outer transaction to its owner.
bool tran = baza.OtworzTransakcje();
// These stamps only change the object. The database stamp comes from upr.Login and GetDate()
// inside Modyfikuj.
oper = upr.Login;
dataCzas = DateTime.Now;
try{
// This must run before the delete. Once the row is gone, the update would match nothing and the
// stamp would be lost.
Modyfikuj();
baza.PolBezW("delete from KPKOP_PPKInfo where NrEwid=@0 ",(!nrEwid.HasValue)?System.DBNull.Value:(object)nrEwid, System.Data.DbType.Int32, (!nrEwid.HasValue)?1:4);;
		// On success, an outer transaction is left open for its owner to commit.
		if (tran)
		{
		baza.ZamknijTransakcje(true);
		baza.ZamknijPolaczenie();
		}
		}catch(Exception ex)
		{
// Rollback happens only for a transaction this call opened. Either way the exception is thrown
// again, so a caller never gets false for a failure.
if (tran){
 		baza.ZamknijTransakcje(false);
		baza.ZamknijPolaczenie();
		}throw ex;
		}
		return true;
		}

		/// <summary>
		/// Turns one row into an object. Each column sits in its own try block, so a missing or
		/// unparsable column keeps the constructor's start value ("" , 0, '\0', null, MinValue)
		/// while the other columns are still filled. A database NULL in a text column gives null,
		/// not "".
		/// </summary>
		public static KPKOP_PPKInfo DataRow2KPKOP_PPKInfo(DataRow dr)
		{
			try
			{
				KPKOP_PPKInfo tmp = new KPKOP_PPKInfo();
try{
				// The key is read through its string form and int.Parse. A value outside the int
				// range throws and is swallowed, leaving 0.
				tmp.nrEwid = (!dr.IsNull("NrEwid"))?(new System.Nullable<System.Int32>(int.Parse(dr["NrEwid"].ToString()))):(new System.Nullable<System.Int32>());//NrEwid
}catch{}
try{
				tmp.nazwisko = (dr.IsNull("Nazwisko"))?null:(dr["Nazwisko"].ToString());//Nazwisko
}catch{}
try{
				tmp.imie = (dr.IsNull("Imie"))?null:(dr["Imie"].ToString());//Imie
}catch{}
try{
				tmp.imie2 = (dr.IsNull("Imie2"))?null:(dr["Imie2"].ToString());//Imie2
}catch{}
try{
				tmp.obywatelstwo = (dr.IsNull("Obywatelstwo"))?null:(dr["Obywatelstwo"].ToString());//Obywatelstwo
}catch{}
try{
				tmp.pESEL = (dr.IsNull("PESEL"))?null:(dr["PESEL"].ToString());//PESEL
}catch{}
try{
				// Only the first character is kept. An empty string throws on [0] and leaves '\0'.
				tmp.plec = (!dr.IsNull("Plec"))?(new System.Nullable<System.Char>(dr["Plec"].ToString()[0])):(new System.Nullable<System.Char>());//Plec
}catch{}
try{
				tmp.typDokTozsamosciXkop = (dr.IsNull("TypDokTozsamosciXkop"))?null:(dr["TypDokTozsamosciXkop"].ToString());//TypDokTozsamosciXkop
}catch{}
try{
				tmp.nrDokTozsamosci = (dr.IsNull("NrDokTozsamosci"))?null:(dr["NrDokTozsamosci"].ToString());//NrDokTozsamosci
}catch{}
try{
				tmp.nrKadrowy = (dr.IsNull("NrKadrowy"))?null:(dr["NrKadrowy"].ToString());//NrKadrowy
}catch{}
try{
				tmp.adStalyKraj = (dr.IsNull("AdStalyKraj"))?null:(dr["AdStalyKraj"].ToString());//AdStalyKraj
}catch{}
try{
				tmp.adStalyMiejscowosc = (dr.IsNull("AdStalyMiejscowosc"))?null:(dr["AdStalyMiejscowosc"].ToString());//AdStalyMiejscowosc
}catch{}
try{
				tmp.adStalyKodPocztowy = (dr.IsNull("AdStalyKodPocztowy"))?null:(dr["AdStalyKodPocztowy"].ToString());//AdStalyKodPocztowy
}catch{}
try{
				tmp.adStalyPoczta = (dr.IsNull("AdStalyPoczta"))?null:(dr["AdStalyPoczta"].ToString());//AdStalyPoczta
}catch{}
try{
				tmp.adStalyUlica = (dr.IsNull("AdStalyUlica"))?null:(dr["AdStalyUlica"].ToString());//AdStalyUlica
}catch{}
try{
				tmp.adStalyNrDomu = (dr.IsNull("AdStalyNrDomu"))?null:(dr["AdStalyNrDomu"].ToString());//AdStalyNrDomu
}catch{}
try{
				tmp.adStalyNrMieszkania = (dr.IsNull("AdStalyNrMieszkania"))?null:(dr["AdStalyNrMieszkania"].ToString());//AdStalyNrMieszkania
}catch{}
try{
				tmp.adSKorespKraj = (dr.IsNull("AdSKorespKraj"))?null:(dr["AdSKorespKraj"].ToString());//AdSKorespKraj
}catch{}
try{
				tmp.adSKorespMiejscowosc = (dr.IsNull("AdSKorespMiejscowosc"))?null:(dr["AdSKorespMiejscowosc"].ToString());//AdSKorespMiejscowosc
}catch{}
try{
				tmp.adSKorespKodPocztowy = (dr.IsNull("AdSKorespKodPocztowy"))?null:(dr["AdSKorespKodPocztowy"].ToString());//AdSKorespKodPocztowy
}catch{}
try{
				tmp.adKorespPoczta = (dr.IsNull("AdKorespPoczta"))?null:(dr["AdKorespPoczta"].ToString());//AdKorespPoczta
}catch{}
try{
				tmp.adKorespUlica = (dr.IsNull("AdKorespUlica"))?null:(dr["AdKorespUlica"].ToString());//AdKorespUlica
}catch{}
try{
				tmp.adKorespNrDomu = (dr.IsNull("AdKorespNrDomu"))?null:(dr["AdKorespNrDomu"].ToString());//AdKorespNrDomu
}catch{}
try{
				tmp.adkoresNrMieszkania = (dr.IsNull("AdkoresNrMieszkania"))?null:(dr["AdkoresNrMieszkania"].ToString());//AdkoresNrMieszkania
}catch{}
try{
				// The date is turned into text and parsed back under the current culture. A value
				// that does not round-trip leaves the field at its start value. For example,
				// "31.12.1980" fails under a culture that expects month first.
				tmp.dataUrodzenia = (!dr.IsNull("DataUrodzenia"))?(new System.Nullable<System.DateTime>(System.DateTime.Parse(dr["DataUrodzenia"].ToString()))):(new System.Nullable<System.DateTime>());//DataUrodzenia
}catch{}
try{
				tmp.inneInformacje = (dr.IsNull("InneInformacje"))?null:(dr["InneInformacje"].ToString());//InneInformacje
}catch{}
try{
				tmp.oper = (dr.IsNull("Oper"))?null:(dr["Oper"].ToString());//Oper
}catch{}
try{
				// The same culture-dependent round trip as the birth date. A failure leaves
				// MinValue.
				tmp.dataCzas = (!dr.IsNull("DataCzas"))?(new System.Nullable<System.DateTime>(System.DateTime.Parse(dr["DataCzas"].ToString()))):(new System.Nullable<System.DateTime>());//DataCzas
}catch{}
				return tmp;
			}catch
			{
				// Reached only if creating the object itself fails. Failures in single columns
				// never get here.
				return null;
			}

 }
		
/// <summary>
/// Funkcja sprawdzajaca, czy w tabeli danego DataTable istnieje wiersz o kluczu głównym podanego obiektu.
/// </summary>
/// <param name="x">Obiekt, którego istnienie ma zostać sprawdzone.</param>
/// <param name="dt">Tabela, w której ma być wystąpienie danego obiektu.</param>
/// <returns>Numer pozycji rekordu w DataTable, wartość ujemna, jeżeli nie istnieje.</returns>
/// <exception cref="System.OverflowException">Wyjątek zgłaszany przez metody operujące na kolumnach typu liczbowego, gdy 
/// przekazana wartość do tych argumentów wykracza poza zakres określony przez ich typ proceduralny.</exception>
		public static int SzukajPozWDT(KPKOP_PPKInfo x, DataTable dt)
		{
			// A null object gives -1, the same as "not found", so callers cannot tell the two
			// apart.
			if (x != null)
			{

				// A linear scan that compares the string forms of the keys. A null nrEwid becomes
				// "", which matches a row whose NrEwid is DBNull. The first match wins.
				int i = 0;
				while ((i < dt.Rows.Count) && (dt.Rows[i]["NrEwid"].ToString() != x.nrEwid.ToString())) i = i + 1;
				// The index equals Rows.Count only when the loop ran off the end without a match.
				if (i != dt.Rows.Count)
				{
return i;
				}
				else
				{
					return -1;
				}
			}
			return -1;
		}
		/// <summary>
		/// Returns the first row whose column, as a string, equals wartKolumny, converted to an
		/// object. The comparison is case-sensitive and ordinal. DBNull compares as "".
		/// </summary>
		public static KPKOP_PPKInfo SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt)
		{
			// An unknown column name throws inside the loop and is caught, so it returns null just
			// like "no match".
			try
			{
int i = 0;
while ((i < dt.Rows.Count) && (dt.Rows[i][nazwaKolumny].ToString() != wartKolumny)) i = i + 1;
if (i == dt.Rows.Count) return null;
return DataRow2KPKOP_PPKInfo(dt.Rows[i]);
			}
			catch
			{
				return null;
			}
						
		}
		#region IKlasaDziedzinowa Members

		/// <summary>
		/// Fixed answers: these interface members return null, false, "" and "" whatever key is
		/// given, and never touch the database.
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

		#endregion
	}
}
