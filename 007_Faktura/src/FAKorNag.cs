/*
 * Maps rows of the FAKorNag table, keyed by RejestrKorekt, NrKorekty, RokKorekty and
 * MiesiacKorekty, to instances of this class and back. Static query methods fill a caller's
 * DataSet and set that four-column primary key on the result table. DataRow2FAKorNag turns a row
 * into an object, and the instance methods insert, update or delete that object's row. DajNrKor
 * builds the printed correction number from the key fields. Every database call goes through the
 * static baza, and writes stamp upr.Login, so SetBaza and SetUprawnienia must run before any of
 * them.
 */
using System;
using System.Data;
using System.Drawing.Printing;
using Infra;
using Infra.Eksport;
using Infra.Sprawozdania;
using Infra.Importy;
using Infra.Bazy;
using Infra.Bezpieczenstwo;
using Infra.Standardy;
using Infra.Narzedzia;
using Infra.DaneStale;
using Infra.Drukowanie;
using Infra.Faktura;
using Infra.Formy;
using C1.Win.C1Report;
using Wydruki;
using Infra.KMP;


namespace Faktura
{
	[InitDb]
	[InitUpr]
	public class FAKorNag:Infra.Standardy.IKlasaDziedzinowa
	{
		/// <summary>
		/// Unlike the fields below, it has no initializer, so a new object starts with a null
		/// payment date rather than a default value.
		/// </summary>
		public System.Nullable<System.DateTime> terminZaplaty;

		/// <summary>
		/// Shared by every instance and every static method. It stays null until SetBaza runs, and
		/// any query made before that fails.
		/// </summary>
		static Infra.Bazy.DostepBd baza;
		/// <summary>
		/// Read only for its Login, which Dopisz and Modyfikuj write as Oper and which Usun copies
		/// into the oper field.
		/// </summary>
		static Infra.Bezpieczenstwo.Uprawnienia upr;
		public static void SetBaza(Infra.Bazy.DostepBd baza1) { baza=baza1; }
		public static void SetUprawnienia(Infra.Bezpieczenstwo.Uprawnienia upr1) { upr=upr1; }
		/// <summary>
		/// The initializers give a parameterless object empty strings, zeros, false, '\0' and
		/// DateTime.MinValue. DataRow2FAKorNag keeps these values for any column it cannot read.
		/// </summary>
		public string rejestrKorekt="";
		/// <summary>
		/// A value of 0 makes DajNrKor return an empty string. The parameterless constructor leaves
		/// it at 0 until a row or caller sets it.
		/// </summary>
		public System.Nullable<int> nrKorekty=(int)0;
		public System.Nullable<int> rokKorekty=(int)0;
		public System.Nullable<int> miesiacKorekty=(int)0;
		public string formatNumeruKorekty="";
		public string znakRozdzielajacy="";
		public string rejestrFaktur="";
		public System.Nullable<int> nrFaktury=(int)0;
		public System.Nullable<int> rokSprzedazy=(int)0;
		public System.Nullable<int> miesiacSprzedazy=(int)0;
		public System.Nullable<System.DateTime> dataKorekty=DateTime.MinValue;
		public string sposobZaplaty="";
		public string nazwaSposobuZaplaty="";
		public string typZaplaty="";
		public string wystawilUpowazniony="";
		public System.Nullable<bool> wydrukowano=false;
		public string przyczynaKorekty="";
		public System.Nullable<bool> przetranDoFK=false;
		public string platnikSySlow="";
		public string platnikSyKth="";
		public System.Nullable<char> platnikTypKth='\0';
		public string platnikSyKraj="";
		public string platnikNaSkrKth="";
		public string platnikNaKth1="";
		public string platnikNaKth2="";
		public string platnikNaKth3="";
		public string platnikNaKth4="";
		public string platnikNaKth5="";
		public string platnikNaKth6="";
		public string platnikKodPoczt="";
		public string platnikPoczta="";
		public string platnikMiejscowosc="";
		public string platnikUlica="";
		public string platnikNrDomu="";
		public string platnikNrLokalu="";
		public string platnikNIP="";
		public string pole60="";
		public string tekstDodatkowy="";
		/// <summary>
		/// Dopisz and Modyfikuj do not send this field. They send upr.Login as Oper instead, so
		/// setting it before a write has no effect on the stored row.
		/// </summary>
		public string oper="";
		/// <summary>
		/// Writes never send this field. The database fills DataCzas with GetDate(), so this value
		/// only matters after a row is read back.
		/// </summary>
		public System.Nullable<System.DateTime> dataCzas=DateTime.MinValue;

		/// <summary>
		/// Copies each argument unchanged, nulls included. A null here is later written as DBNull
		/// by Dopisz and Modyfikuj.
		/// </summary>
		public FAKorNag(string rejestrKorekt,System.Nullable<int> nrKorekty,System.Nullable<int> rokKorekty,System.Nullable<int> miesiacKorekty,string formatNumeruKorekty,string znakRozdzielajacy,string rejestrFaktur,System.Nullable<int> nrFaktury,System.Nullable<int> rokSprzedazy,System.Nullable<int> miesiacSprzedazy,System.Nullable<System.DateTime> dataKorekty,string sposobZaplaty,string nazwaSposobuZaplaty,string typZaplaty,System.Nullable<System.DateTime> terminZaplaty,string wystawilUpowazniony,System.Nullable<bool> wydrukowano,string przyczynaKorekty,System.Nullable<bool> przetranDoFK,string platnikSySlow,string platnikSyKth,System.Nullable<char> platnikTypKth,string platnikSyKraj,string platnikNaSkrKth,string platnikNaKth1,string platnikNaKth2,string platnikNaKth3,string platnikNaKth4,string platnikNaKth5,string platnikNaKth6,string platnikKodPoczt,string platnikPoczta,string platnikMiejscowosc,string platnikUlica,string platnikNrDomu,string platnikNrLokalu,string platnikNIP,string pole60,string tekstDodatkowy,string oper,System.Nullable<System.DateTime> dataCzas)
		{
			this.rejestrKorekt=rejestrKorekt;
			this.nrKorekty=nrKorekty;
			this.rokKorekty=rokKorekty;
			this.miesiacKorekty=miesiacKorekty;
			this.formatNumeruKorekty=formatNumeruKorekty;
			this.znakRozdzielajacy=znakRozdzielajacy;
			this.rejestrFaktur=rejestrFaktur;
			this.nrFaktury=nrFaktury;
			this.rokSprzedazy=rokSprzedazy;
			this.miesiacSprzedazy=miesiacSprzedazy;
			this.dataKorekty=dataKorekty;
			this.sposobZaplaty=sposobZaplaty;
			this.nazwaSposobuZaplaty=nazwaSposobuZaplaty;
			this.typZaplaty=typZaplaty;
			this.terminZaplaty=terminZaplaty;
			this.wystawilUpowazniony=wystawilUpowazniony;
			this.wydrukowano=wydrukowano;
			this.przyczynaKorekty=przyczynaKorekty;
			this.przetranDoFK=przetranDoFK;
			this.platnikSySlow=platnikSySlow;
			this.platnikSyKth=platnikSyKth;
			this.platnikTypKth=platnikTypKth;
			this.platnikSyKraj=platnikSyKraj;
			this.platnikNaSkrKth=platnikNaSkrKth;
			this.platnikNaKth1=platnikNaKth1;
			this.platnikNaKth2=platnikNaKth2;
			this.platnikNaKth3=platnikNaKth3;
			this.platnikNaKth4=platnikNaKth4;
			this.platnikNaKth5=platnikNaKth5;
			this.platnikNaKth6=platnikNaKth6;
			this.platnikKodPoczt=platnikKodPoczt;
			this.platnikPoczta=platnikPoczta;
			this.platnikMiejscowosc=platnikMiejscowosc;
			this.platnikUlica=platnikUlica;
			this.platnikNrDomu=platnikNrDomu;
			this.platnikNrLokalu=platnikNrLokalu;
			this.platnikNIP=platnikNIP;
			this.pole60=pole60;
			this.tekstDodatkowy=tekstDodatkowy;
			this.oper=oper;
			this.dataCzas=dataCzas;
		}
		/// <summary>
		/// Keeps every field initializer, which is the starting state DataRow2FAKorNag fills in.
		/// </summary>
		public FAKorNag()	{}

#region DB
		/// <summary>
		/// Loads every row into the table named "FAKorNag" inside the given DataSet and returns
		/// that same DataSet. The primary key set afterwards lets callers use Rows.Find with the
		/// four key values. The select returns lower-case column names, and the
		/// DataColumnCollection name lookup is case-insensitive, so "RejestrKorekt" still finds
		/// them.
		/// </summary>
		public static System.Data.DataSet DajWszystko(System.Data.DataSet ds)
		{
			baza.PolDajDS_DA(@"select rejestrKorekt, nrKorekty, rokKorekty, miesiacKorekty, formatNumeruKorekty, znakRozdzielajacy, rejestrFaktur, nrFaktury, rokSprzedazy, miesiacSprzedazy, dataKorekty, sposobZaplaty, nazwaSposobuZaplaty, typZaplaty, terminZaplaty, wystawilUpowazniony, wydrukowano, przyczynaKorekty, przetranDoFK, platnikSySlow, platnikSyKth, platnikTypKth, platnikSyKraj, platnikNaSkrKth, platnikNaKth1, platnikNaKth2, platnikNaKth3, platnikNaKth4, platnikNaKth5, platnikNaKth6, platnikKodPoczt, platnikPoczta, platnikMiejscowosc, platnikUlica, platnikNrDomu, platnikNrLokalu, platnikNIP, pole60, tekstDodatkowy, oper, dataCzas from FAKorNag","FAKorNag",ds);
			ds.Tables["FAKorNag"].PrimaryKey=new DataColumn[]{ds.Tables["FAKorNag"].Columns["RejestrKorekt"],ds.Tables["FAKorNag"].Columns["NrKorekty"],ds.Tables["FAKorNag"].Columns["RokKorekty"],ds.Tables["FAKorNag"].Columns["MiesiacKorekty"]};
			return ds;
		}
		public static FAKorNag DajObiekt(string rejestrKorekt,System.Nullable<int> nrKorekty,System.Nullable<int> rokKorekty,System.Nullable<int> miesiacKorekty)
		{
			// Each parameter is passed as a triple of value, DbType and size. A null becomes
			// DBNull.Value with size 1, a string uses its length and an int uses 4. The same
			// pattern is used throughout the file.
			DataTable dt=baza.PolDajDT_DA(@"select rejestrKorekt, nrKorekty, rokKorekty, miesiacKorekty, formatNumeruKorekty, znakRozdzielajacy, rejestrFaktur, nrFaktury, rokSprzedazy, miesiacSprzedazy, dataKorekty, sposobZaplaty, nazwaSposobuZaplaty, typZaplaty, terminZaplaty, wystawilUpowazniony, wydrukowano, przyczynaKorekty, przetranDoFK, platnikSySlow, platnikSyKth, platnikTypKth, platnikSyKraj, platnikNaSkrKth, platnikNaKth1, platnikNaKth2, platnikNaKth3, platnikNaKth4, platnikNaKth5, platnikNaKth6, platnikKodPoczt, platnikPoczta, platnikMiejscowosc, platnikUlica, platnikNrDomu, platnikNrLokalu, platnikNIP, pole60, tekstDodatkowy, oper, dataCzas from FAKorNag where RejestrKorekt=@0 AND NrKorekty=@1 AND RokKorekty=@2 AND MiesiacKorekty=@3",(object)rejestrKorekt??DBNull.Value,DbType.AnsiString,rejestrKorekt==null?1:rejestrKorekt.Length,(object)nrKorekty??DBNull.Value,DbType.Int32,nrKorekty==null?1:4,(object)rokKorekty??DBNull.Value,DbType.Int32,rokKorekty==null?1:4,(object)miesiacKorekty??DBNull.Value,DbType.Int32,miesiacKorekty==null?1:4);
			FAKorNag x=null;
			// No matching row gives null. Otherwise only the first row is converted.
			if(dt.Rows.Count>0)
				x=DataRow2FAKorNag(dt.Rows[0]);
			return x;
		}
		/// <summary>
		/// Counts the rows with the full four-part key and reports whether there is at least one.
		/// </summary>
		public static bool CzyIstnieje(string rejestrKorekt,System.Nullable<int> nrKorekty,System.Nullable<int> rokKorekty,System.Nullable<int> miesiacKorekty)
		{
			return baza.PolDajInt(@"select count(*) from FAKorNag where RejestrKorekt=@0 AND NrKorekty=@1 AND RokKorekty=@2 AND MiesiacKorekty=@3",(object)rejestrKorekt??DBNull.Value,DbType.AnsiString,rejestrKorekt==null?1:rejestrKorekt.Length,(object)nrKorekty??DBNull.Value,DbType.Int32,nrKorekty==null?1:4,(object)rokKorekty??DBNull.Value,DbType.Int32,rokKorekty==null?1:4,(object)miesiacKorekty??DBNull.Value,DbType.Int32,miesiacKorekty==null?1:4)>0;
		}
		/// <summary>
		/// Inserts the row from this object's fields. The result is true whenever PolBezW returns
		/// without throwing.
		/// </summary>
		public bool Dopisz()
		{
			// Parameters @0 to @38 follow the column list in order, and @39 is upr.Login for Oper.
			// DataCzas comes from GetDate() on the server. PlatnikTypKth is sent as a
			// one-character StringFixedLength. PlatnikNaKth5 and PlatnikNaKth6 use DbType.String,
			// while the other text fields use AnsiString.
			baza.PolBezW(@"insert into FAKorNag(RejestrKorekt, NrKorekty, RokKorekty, MiesiacKorekty, FormatNumeruKorekty, ZnakRozdzielajacy, RejestrFaktur, NrFaktury, RokSprzedazy, MiesiacSprzedazy, DataKorekty, SposobZaplaty, NazwaSposobuZaplaty, TypZaplaty, TerminZaplaty, WystawilUpowazniony, Wydrukowano, PrzyczynaKorekty, PrzetranDoFK, PlatnikSySlow, PlatnikSyKth, PlatnikTypKth, PlatnikSyKraj, PlatnikNaSkrKth, PlatnikNaKth1, PlatnikNaKth2, PlatnikNaKth3, PlatnikNaKth4, PlatnikNaKth5, PlatnikNaKth6, PlatnikKodPoczt, PlatnikPoczta, PlatnikMiejscowosc, PlatnikUlica, PlatnikNrDomu, PlatnikNrLokalu, PlatnikNIP, Pole60, TekstDodatkowy, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, @6, @7, @8, @9, @10, @11, @12, @13, @14, @15, @16, @17, @18, @19, @20, @21, @22, @23, @24, @25, @26, @27, @28, @29, @30, @31, @32, @33, @34, @35, @36, @37, @38, @39, GetDate())",(object)rejestrKorekt??DBNull.Value,DbType.AnsiString,rejestrKorekt==null?1:rejestrKorekt.Length,(object)nrKorekty??DBNull.Value,DbType.Int32,nrKorekty==null?1:4,(object)rokKorekty??DBNull.Value,DbType.Int32,rokKorekty==null?1:4,(object)miesiacKorekty??DBNull.Value,DbType.Int32,miesiacKorekty==null?1:4,(object)formatNumeruKorekty??DBNull.Value,DbType.AnsiString,formatNumeruKorekty==null?1:formatNumeruKorekty.Length,(object)znakRozdzielajacy??DBNull.Value,DbType.AnsiString,znakRozdzielajacy==null?1:znakRozdzielajacy.Length,(object)rejestrFaktur??DBNull.Value,DbType.AnsiString,rejestrFaktur==null?1:rejestrFaktur.Length,(object)nrFaktury??DBNull.Value,DbType.Int32,nrFaktury==null?1:4,(object)rokSprzedazy??DBNull.Value,DbType.Int32,rokSprzedazy==null?1:4,(object)miesiacSprzedazy??DBNull.Value,DbType.Int32,miesiacSprzedazy==null?1:4,(object)dataKorekty??DBNull.Value,DbType.DateTime,dataKorekty==null?1:4,(object)sposobZaplaty??DBNull.Value,DbType.AnsiString,sposobZaplaty==null?1:sposobZaplaty.Length,(object)nazwaSposobuZaplaty??DBNull.Value,DbType.AnsiString,nazwaSposobuZaplaty==null?1:nazwaSposobuZaplaty.Length,(object)typZaplaty??DBNull.Value,DbType.AnsiString,typZaplaty==null?1:typZaplaty.Length,(object)terminZaplaty??DBNull.Value,DbType.DateTime,terminZaplaty==null?1:4,(object)wystawilUpowazniony??DBNull.Value,DbType.AnsiString,wystawilUpowazniony==null?1:wystawilUpowazniony.Length,(object)wydrukowano??DBNull.Value,DbType.Boolean,wydrukowano==null?1:1,(object)przyczynaKorekty??DBNull.Value,DbType.AnsiString,przyczynaKorekty==null?1:przyczynaKorekty.Length,(object)przetranDoFK??DBNull.Value,DbType.Boolean,przetranDoFK==null?1:1,(object)platnikSySlow??DBNull.Value,DbType.AnsiString,platnikSySlow==null?1:platnikSySlow.Length,(object)platnikSyKth??DBNull.Value,DbType.AnsiString,platnikSyKth==null?1:platnikSyKth.Length,(object)platnikTypKth??DBNull.Value,DbType.StringFixedLength,platnikTypKth==null?1:1,(object)platnikSyKraj??DBNull.Value,DbType.AnsiString,platnikSyKraj==null?1:platnikSyKraj.Length,(object)platnikNaSkrKth??DBNull.Value,DbType.AnsiString,platnikNaSkrKth==null?1:platnikNaSkrKth.Length,(object)platnikNaKth1??DBNull.Value,DbType.AnsiString,platnikNaKth1==null?1:platnikNaKth1.Length,(object)platnikNaKth2??DBNull.Value,DbType.AnsiString,platnikNaKth2==null?1:platnikNaKth2.Length,(object)platnikNaKth3??DBNull.Value,DbType.AnsiString,platnikNaKth3==null?1:platnikNaKth3.Length,(object)platnikNaKth4??DBNull.Value,DbType.AnsiString,platnikNaKth4==null?1:platnikNaKth4.Length,(object)platnikNaKth5??DBNull.Value,DbType.String,platnikNaKth5==null?1:platnikNaKth5.Length,(object)platnikNaKth6??DBNull.Value,DbType.String,platnikNaKth6==null?1:platnikNaKth6.Length,(object)platnikKodPoczt??DBNull.Value,DbType.AnsiString,platnikKodPoczt==null?1:platnikKodPoczt.Length,(object)platnikPoczta??DBNull.Value,DbType.AnsiString,platnikPoczta==null?1:platnikPoczta.Length,(object)platnikMiejscowosc??DBNull.Value,DbType.AnsiString,platnikMiejscowosc==null?1:platnikMiejscowosc.Length,(object)platnikUlica??DBNull.Value,DbType.AnsiString,platnikUlica==null?1:platnikUlica.Length,(object)platnikNrDomu??DBNull.Value,DbType.AnsiString,platnikNrDomu==null?1:platnikNrDomu.Length,(object)platnikNrLokalu??DBNull.Value,DbType.AnsiString,platnikNrLokalu==null?1:platnikNrLokalu.Length,(object)platnikNIP??DBNull.Value,DbType.AnsiString,platnikNIP==null?1:platnikNIP.Length,(object)pole60??DBNull.Value,DbType.AnsiString,pole60==null?1:pole60.Length,(object)tekstDodatkowy??DBNull.Value,DbType.AnsiString,tekstDodatkowy==null?1:tekstDodatkowy.Length,upr.Login,DbType.AnsiString,upr.Login.Length);
			return true;
		}
		public bool Modyfikuj()
		{
			baza.PolBezW(@"update FAKorNag set RejestrKorekt=@0, NrKorekty=@1, RokKorekty=@2, MiesiacKorekty=@3, FormatNumeruKorekty=@4, ZnakRozdzielajacy=@5, RejestrFaktur=@6, NrFaktury=@7, RokSprzedazy=@8, MiesiacSprzedazy=@9, DataKorekty=@10, SposobZaplaty=@11, NazwaSposobuZaplaty=@12, TypZaplaty=@13, TerminZaplaty=@14, WystawilUpowazniony=@15, Wydrukowano=@16, PrzyczynaKorekty=@17, PrzetranDoFK=@18, PlatnikSySlow=@19, PlatnikSyKth=@20, PlatnikTypKth=@21, PlatnikSyKraj=@22, PlatnikNaSkrKth=@23, PlatnikNaKth1=@24, PlatnikNaKth2=@25, PlatnikNaKth3=@26, PlatnikNaKth4=@27, PlatnikNaKth5=@28, PlatnikNaKth6=@29, PlatnikKodPoczt=@30, PlatnikPoczta=@31, PlatnikMiejscowosc=@32, PlatnikUlica=@33, PlatnikNrDomu=@34, PlatnikNrLokalu=@35, PlatnikNIP=@36, Pole60=@37, TekstDodatkowy=@38, Oper=@39, DataCzas=GetDate() where RejestrKorekt=@40 and NrKorekty=@41 and RokKorekty=@42 and MiesiacKorekty=@43",(object)rejestrKorekt??DBNull.Value,DbType.AnsiString,rejestrKorekt==null?1:rejestrKorekt.Length,(object)nrKorekty??DBNull.Value,DbType.Int32,nrKorekty==null?1:4,(object)rokKorekty??DBNull.Value,DbType.Int32,rokKorekty==null?1:4,(object)miesiacKorekty??DBNull.Value,DbType.Int32,miesiacKorekty==null?1:4,(object)formatNumeruKorekty??DBNull.Value,DbType.AnsiString,formatNumeruKorekty==null?1:formatNumeruKorekty.Length,(object)znakRozdzielajacy??DBNull.Value,DbType.AnsiString,znakRozdzielajacy==null?1:znakRozdzielajacy.Length,(object)rejestrFaktur??DBNull.Value,DbType.AnsiString,rejestrFaktur==null?1:rejestrFaktur.Length,(object)nrFaktury??DBNull.Value,DbType.Int32,nrFaktury==null?1:4,(object)rokSprzedazy??DBNull.Value,DbType.Int32,rokSprzedazy==null?1:4,(object)miesiacSprzedazy??DBNull.Value,DbType.Int32,miesiacSprzedazy==null?1:4,(object)dataKorekty??DBNull.Value,DbType.DateTime,dataKorekty==null?1:4,(object)sposobZaplaty??DBNull.Value,DbType.AnsiString,sposobZaplaty==null?1:sposobZaplaty.Length,(object)nazwaSposobuZaplaty??DBNull.Value,DbType.AnsiString,nazwaSposobuZaplaty==null?1:nazwaSposobuZaplaty.Length,(object)typZaplaty??DBNull.Value,DbType.AnsiString,typZaplaty==null?1:typZaplaty.Length,(object)terminZaplaty??DBNull.Value,DbType.DateTime,terminZaplaty==null?1:4,(object)wystawilUpowazniony??DBNull.Value,DbType.AnsiString,wystawilUpowazniony==null?1:wystawilUpowazniony.Length,(object)wydrukowano??DBNull.Value,DbType.Boolean,wydrukowano==null?1:1,(object)przyczynaKorekty??DBNull.Value,DbType.AnsiString,przyczynaKorekty==null?1:przyczynaKorekty.Length,(object)przetranDoFK??DBNull.Value,DbType.Boolean,przetranDoFK==null?1:1,(object)platnikSySlow??DBNull.Value,DbType.AnsiString,platnikSySlow==null?1:platnikSySlow.Length,(object)platnikSyKth??DBNull.Value,DbType.AnsiString,platnikSyKth==null?1:platnikSyKth.Length,(object)platnikTypKth??DBNull.Value,DbType.StringFixedLength,platnikTypKth==null?1:1,(object)platnikSyKraj??DBNull.Value,DbType.AnsiString,platnikSyKraj==null?1:platnikSyKraj.Length,(object)platnikNaSkrKth??DBNull.Value,DbType.AnsiString,platnikNaSkrKth==null?1:platnikNaSkrKth.Length,(object)platnikNaKth1??DBNull.Value,DbType.AnsiString,platnikNaKth1==null?1:platnikNaKth1.Length,(object)platnikNaKth2??DBNull.Value,DbType.AnsiString,platnikNaKth2==null?1:platnikNaKth2.Length,(object)platnikNaKth3??DBNull.Value,DbType.AnsiString,platnikNaKth3==null?1:platnikNaKth3.Length,(object)platnikNaKth4??DBNull.Value,DbType.AnsiString,platnikNaKth4==null?1:platnikNaKth4.Length,(object)platnikNaKth5??DBNull.Value,DbType.String,platnikNaKth5==null?1:platnikNaKth5.Length,(object)platnikNaKth6??DBNull.Value,DbType.String,platnikNaKth6==null?1:platnikNaKth6.Length,(object)platnikKodPoczt??DBNull.Value,DbType.AnsiString,platnikKodPoczt==null?1:platnikKodPoczt.Length,(object)platnikPoczta??DBNull.Value,DbType.AnsiString,platnikPoczta==null?1:platnikPoczta.Length,(object)platnikMiejscowosc??DBNull.Value,DbType.AnsiString,platnikMiejscowosc==null?1:platnikMiejscowosc.Length,(object)platnikUlica??DBNull.Value,DbType.AnsiString,platnikUlica==null?1:platnikUlica.Length,(object)platnikNrDomu??DBNull.Value,DbType.AnsiString,platnikNrDomu==null?1:platnikNrDomu.Length,(object)platnikNrLokalu??DBNull.Value,DbType.AnsiString,platnikNrLokalu==null?1:platnikNrLokalu.Length,(object)platnikNIP??DBNull.Value,DbType.AnsiString,platnikNIP==null?1:platnikNIP.Length,(object)pole60??DBNull.Value,DbType.AnsiString,pole60==null?1:pole60.Length,(object)tekstDodatkowy??DBNull.Value,DbType.AnsiString,tekstDodatkowy==null?1:tekstDodatkowy.Length,upr.Login,DbType.AnsiString,upr.Login.Length,(object)rejestrKorekt??DBNull.Value,DbType.AnsiString,rejestrKorekt==null?1:rejestrKorekt.Length,(object)nrKorekty??DBNull.Value,DbType.Int32,nrKorekty==null?1:4,(object)rokKorekty??DBNull.Value,DbType.Int32,rokKorekty==null?1:4,(object)miesiacKorekty??DBNull.Value,DbType.Int32,miesiacKorekty==null?1:4);
			return true;
		}
		/// <summary>
		/// Runs an update and then a delete in one transaction, so the row is first stamped with
		/// the current login and server time and then removed. OtworzTransakcje reports whether
		/// this call started the transaction. Only in that case does this method commit or roll
		/// back and close the connection. When a caller already holds a transaction, both
		/// statements join it and the caller decides the outcome.
		/// </summary>
		public bool Usun()
		{
			baza.OtworzPolaczenie();
			bool czyNowaTransakcja=baza.OtworzTransakcje();
			// Keeps the in-memory object in step with what Modyfikuj is about to write.
			oper=upr.Login; dataCzas=DateTime.Now;
			try
			{
				Modyfikuj();
				baza.PolBezW(@"delete from FAKorNag where RejestrKorekt=@0 and NrKorekty=@1 and RokKorekty=@2 and MiesiacKorekty=@3 ",(object)rejestrKorekt??DBNull.Value,DbType.AnsiString,rejestrKorekt==null?1:rejestrKorekt.Length,(object)nrKorekty??DBNull.Value,DbType.Int32,nrKorekty==null?1:4,(object)rokKorekty??DBNull.Value,DbType.Int32,rokKorekty==null?1:4,(object)miesiacKorekty??DBNull.Value,DbType.Int32,miesiacKorekty==null?1:4);
				// Commits only a transaction this call opened. A caller's open transaction is left
				// running.
				if(czyNowaTransakcja)
				{
					baza.ZamknijTransakcje(true);
					baza.ZamknijPolaczenie();
				}
			}
			catch(Exception ee)
			{
				// Rolls back only this call's own transaction, then passes the exception on to the
				// caller.
				if(czyNowaTransakcja)
				{
					baza.ZamknijTransakcje(false);
					baza.ZamknijPolaczenie();
				}
				throw ee;
			}
			return true;
		}
#endregion DB
#region DR
		//robi bezwzględny Faktura.FAKorNag
		public static FAKorNag DataRow2FAKorNag(System.Data.DataRow dr)
		{
			try
			{
				FAKorNag fakornag=new FAKorNag();
				try { fakornag.rejestrKorekt=dr.IsNull("RejestrKorekt")?null:dr["RejestrKorekt"].ToString(); } catch{}
				// Numbers go through ToString and int.Parse. A cell holding 17 becomes "17" and
				// then 17.
				try { fakornag.nrKorekty=dr.IsNull("NrKorekty")?(System.Nullable<int>)null:int.Parse(dr["NrKorekty"].ToString()); } catch{}
				try { fakornag.rokKorekty=dr.IsNull("RokKorekty")?(System.Nullable<int>)null:int.Parse(dr["RokKorekty"].ToString()); } catch{}
				try { fakornag.miesiacKorekty=dr.IsNull("MiesiacKorekty")?(System.Nullable<int>)null:int.Parse(dr["MiesiacKorekty"].ToString()); } catch{}
				try { fakornag.formatNumeruKorekty=dr.IsNull("FormatNumeruKorekty")?null:dr["FormatNumeruKorekty"].ToString(); } catch{}
				try { fakornag.znakRozdzielajacy=dr.IsNull("ZnakRozdzielajacy")?null:dr["ZnakRozdzielajacy"].ToString(); } catch{}
				try { fakornag.rejestrFaktur=dr.IsNull("RejestrFaktur")?null:dr["RejestrFaktur"].ToString(); } catch{}
				try { fakornag.nrFaktury=dr.IsNull("NrFaktury")?(System.Nullable<int>)null:int.Parse(dr["NrFaktury"].ToString()); } catch{}
				try { fakornag.rokSprzedazy=dr.IsNull("RokSprzedazy")?(System.Nullable<int>)null:int.Parse(dr["RokSprzedazy"].ToString()); } catch{}
				try { fakornag.miesiacSprzedazy=dr.IsNull("MiesiacSprzedazy")?(System.Nullable<int>)null:int.Parse(dr["MiesiacSprzedazy"].ToString()); } catch{}
				// The value is formatted and re-parsed with the current culture, so it comes back
				// the same within one culture setting.
				try { fakornag.dataKorekty=dr.IsNull("DataKorekty")?(System.Nullable<System.DateTime>)null:System.DateTime.Parse(dr["DataKorekty"].ToString()); } catch{}
				try { fakornag.sposobZaplaty=dr.IsNull("SposobZaplaty")?null:dr["SposobZaplaty"].ToString(); } catch{}
				try { fakornag.nazwaSposobuZaplaty=dr.IsNull("NazwaSposobuZaplaty")?null:dr["NazwaSposobuZaplaty"].ToString(); } catch{}
				try { fakornag.typZaplaty=dr.IsNull("TypZaplaty")?null:dr["TypZaplaty"].ToString(); } catch{}
				try { fakornag.terminZaplaty=dr.IsNull("TerminZaplaty")?(System.Nullable<System.DateTime>)null:System.DateTime.Parse(dr["TerminZaplaty"].ToString()); } catch{}
				try { fakornag.wystawilUpowazniony=dr.IsNull("WystawilUpowazniony")?null:dr["WystawilUpowazniony"].ToString(); } catch{}
				// A bit column arrives as a bool, whose ToString gives "True" or "False", and
				// bool.Parse accepts both.
				try { fakornag.wydrukowano=dr.IsNull("Wydrukowano")?(System.Nullable<bool>)null:bool.Parse(dr["Wydrukowano"].ToString()); } catch{}
				try { fakornag.przyczynaKorekty=dr.IsNull("PrzyczynaKorekty")?null:dr["PrzyczynaKorekty"].ToString(); } catch{}
				try { fakornag.przetranDoFK=dr.IsNull("PrzetranDoFK")?(System.Nullable<bool>)null:bool.Parse(dr["PrzetranDoFK"].ToString()); } catch{}
				try { fakornag.platnikSySlow=dr.IsNull("PlatnikSySlow")?null:dr["PlatnikSySlow"].ToString(); } catch{}
				try { fakornag.platnikSyKth=dr.IsNull("PlatnikSyKth")?null:dr["PlatnikSyKth"].ToString(); } catch{}
				// Takes the first character of the text. An empty string throws inside the try
				// block, so the field keeps '\0'.
				try { fakornag.platnikTypKth=dr.IsNull("PlatnikTypKth")?(System.Nullable<char>)null:dr["PlatnikTypKth"].ToString()[0]; } catch{}
				try { fakornag.platnikSyKraj=dr.IsNull("PlatnikSyKraj")?null:dr["PlatnikSyKraj"].ToString(); } catch{}
				try { fakornag.platnikNaSkrKth=dr.IsNull("PlatnikNaSkrKth")?null:dr["PlatnikNaSkrKth"].ToString(); } catch{}
				try { fakornag.platnikNaKth1=dr.IsNull("PlatnikNaKth1")?null:dr["PlatnikNaKth1"].ToString(); } catch{}
				try { fakornag.platnikNaKth2=dr.IsNull("PlatnikNaKth2")?null:dr["PlatnikNaKth2"].ToString(); } catch{}
				try { fakornag.platnikNaKth3=dr.IsNull("PlatnikNaKth3")?null:dr["PlatnikNaKth3"].ToString(); } catch{}
				try { fakornag.platnikNaKth4=dr.IsNull("PlatnikNaKth4")?null:dr["PlatnikNaKth4"].ToString(); } catch{}
				try { fakornag.platnikNaKth5=dr.IsNull("PlatnikNaKth5")?null:dr["PlatnikNaKth5"].ToString(); } catch{}
				try { fakornag.platnikNaKth6=dr.IsNull("PlatnikNaKth6")?null:dr["PlatnikNaKth6"].ToString(); } catch{}
				try { fakornag.platnikKodPoczt=dr.IsNull("PlatnikKodPoczt")?null:dr["PlatnikKodPoczt"].ToString(); } catch{}
				try { fakornag.platnikPoczta=dr.IsNull("PlatnikPoczta")?null:dr["PlatnikPoczta"].ToString(); } catch{}
				try { fakornag.platnikMiejscowosc=dr.IsNull("PlatnikMiejscowosc")?null:dr["PlatnikMiejscowosc"].ToString(); } catch{}
				try { fakornag.platnikUlica=dr.IsNull("PlatnikUlica")?null:dr["PlatnikUlica"].ToString(); } catch{}
				try { fakornag.platnikNrDomu=dr.IsNull("PlatnikNrDomu")?null:dr["PlatnikNrDomu"].ToString(); } catch{}
				try { fakornag.platnikNrLokalu=dr.IsNull("PlatnikNrLokalu")?null:dr["PlatnikNrLokalu"].ToString(); } catch{}
				try { fakornag.platnikNIP=dr.IsNull("PlatnikNIP")?null:dr["PlatnikNIP"].ToString(); } catch{}
				try { fakornag.pole60=dr.IsNull("Pole60")?null:dr["Pole60"].ToString(); } catch{}
				try { fakornag.tekstDodatkowy=dr.IsNull("TekstDodatkowy")?null:dr["TekstDodatkowy"].ToString(); } catch{}
				try { fakornag.oper=dr.IsNull("Oper")?null:dr["Oper"].ToString(); } catch{}
				try { fakornag.dataCzas=dr.IsNull("DataCzas")?(System.Nullable<System.DateTime>)null:System.DateTime.Parse(dr["DataCzas"].ToString()); } catch{}
				return fakornag;
			}
			catch
			{
				// Any exception that escapes the per-field blocks gives null instead of a partial
				// object.
				return null;
			}
		}
		
		/// <summary>
		/// Returns the index of the first row whose four key columns, compared as strings, equal
		/// x's key, or -1 when x is null or nothing matches.
		/// </summary>
		public static int SzukajPozWDT(Faktura.FAKorNag x,System.Data.DataTable dt)
		{			
			if(x!=null)
			{
				int poz=0;
				// A null Nullable<int> prints as "", which is also how a DBNull cell prints, so a
				// null key part matches an empty cell. The comparison is ordinal and
				// case-sensitive, so register "ab" does not match "AB".
				while(poz<dt.Rows.Count && (dt.Rows[poz]["RejestrKorekt"].ToString()!=x.rejestrKorekt.ToString() || dt.Rows[poz]["NrKorekty"].ToString()!=x.nrKorekty.ToString() || dt.Rows[poz]["RokKorekty"].ToString()!=x.rokKorekty.ToString() || dt.Rows[poz]["MiesiacKorekty"].ToString()!=x.miesiacKorekty.ToString()))
					poz++;
				if(poz!=dt.Rows.Count)
					return poz;
				else return -1;
			}
			else return -1;
		}

		/// <summary>
		/// Finds the first row whose named column, as a string, equals wartKolumny, and returns it
		/// converted. It returns null when no row matches or when anything throws, such as an
		/// unknown column name.
		/// </summary>
		public static Faktura.FAKorNag SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, System.Data.DataTable dt)
		{
			try
			{
				int poz=0;
				// DBNull prints as "", so passing wartKolumny "" finds the first row where that
				// column is empty or NULL.
				while(poz<dt.Rows.Count && dt.Rows[poz][nazwaKolumny].ToString()!=wartKolumny)
					poz++;
				if(poz==dt.Rows.Count)
					return null;
				else return DataRow2FAKorNag(dt.Rows[poz]);
			}
			catch
			{
				return null;
			}
		}
#endregion DR
#region IKlasaDziedzinowa Members

		/// <summary>
		/// The interface members in this region ignore their argument and the instance. They return
		/// null, false, "" and "" respectively.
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

#endregion IKlasaDziedzinowa Members
		public static System.Data.DataSet DajNiezaksiegowaneBezCzynszu(System.DateTime pDataSprzedazyOD, System.DateTime pDataSprzedazyDO, string pRejOD, string pRejDO, int pNrKorOD, int pNrKorDO, System.Data.DataSet ds, string pKorCzynsz)
		{
			// Register bounds are added only when they are not blank. Parameters @2 and @3 are
			// still always sent, a null bound as an empty string. The date bounds are
			// inclusive and are compared against DataKorekty.
			string a="select * from FAKorNag where PrzetranDoFK=0 and DataKorekty>=@0 and DataKorekty<=@1 "+(string.IsNullOrWhiteSpace(pRejOD)?"":"and RejestrKorekt>=@2 ")+(string.IsNullOrWhiteSpace(pRejDO)?"":"and RejestrKorekt<=@3 ");
			//usuwamy korekty o czynsze z powyższego
			if(!string.IsNullOrWhiteSpace(pKorCzynsz))
				a+="and RejestrKorekt <> @6 ";
			// Both correction-number bounds are inclusive and always applied. For example, pRejOD
			// "A", a blank pRejDO and pKorCzynsz "CZ" give "...DataKorekty<=@1 and
			// RejestrKorekt>=@2 and RejestrKorekt <> @6 and NrKorekty>=@4 and NrKorekty<=@5".
			a+="and NrKorekty>=@4 and NrKorekty<=@5";
			// Parameters go in the order @0 to @6: the two dates, the two register bounds, the two
			// number bounds and the excluded register. A null pKorCzynsz is sent as DBNull, but
			// its clause is only in the SQL when the value is not blank.
			baza.PolDajDS_DA(a,"FAKorNag",ds,pDataSprzedazyOD,DbType.Date,10,pDataSprzedazyDO,DbType.Date,10,pRejOD??"",DbType.String,string.IsNullOrEmpty(pRejOD)?1:pRejOD.Length,pRejDO??"",DbType.String,string.IsNullOrEmpty(pRejDO)?1:pRejDO.Length,pNrKorOD,DbType.Int32,32,pNrKorDO,DbType.Int32,32,(object)pKorCzynsz??DBNull.Value,DbType.AnsiString,pKorCzynsz==null?1:pKorCzynsz.Length);
			// Rows land in the caller's "FAKorNag" table with the usual four-column key, so a
			// table already filled by DajWszystko gets the same key definition.
			ds.Tables["FAKorNag"].PrimaryKey=new DataColumn[]{ds.Tables["FAKorNag"].Columns["RejestrKorekt"],ds.Tables["FAKorNag"].Columns["NrKorekty"],ds.Tables["FAKorNag"].Columns["RokKorekty"],ds.Tables["FAKorNag"].Columns["MiesiacKorekty"]};
			return ds;
		}

		/// <summary>
		/// Returns only rows not yet transferred (PrzetranDoFK=0) for exactly one register, within
		/// inclusive date and number ranges. pRejestr must not be null because its Length sizes the
		/// parameter.
		/// </summary>
		public static System.Data.DataSet DajNiezaksiegowaneDlaRejestru(System.DateTime pDataSprzedazyOD, System.DateTime pDataSprzedazyDO, string pRejestr, int pNrKorOD, int pNrKorDO, System.Data.DataSet ds)
		{
			string a="select * from FAKorNag where PrzetranDoFK=0 and DataKorekty>=@0 and DataKorekty<=@1 and RejestrKorekt=@2 ";
			a+="and NrKorekty>=@3 and NrKorekty<=@4";
			baza.PolDajDS_DA(a,"FAKorNag",ds,pDataSprzedazyOD,DbType.Date,10,pDataSprzedazyDO,DbType.Date,10,pRejestr,DbType.String,pRejestr.Length,pNrKorOD,DbType.Int32,32,pNrKorDO,DbType.Int32,32);
			ds.Tables["FAKorNag"].PrimaryKey=new DataColumn[]{ds.Tables["FAKorNag"].Columns["RejestrKorekt"],ds.Tables["FAKorNag"].Columns["NrKorekty"],ds.Tables["FAKorNag"].Columns["RokKorekty"],ds.Tables["FAKorNag"].Columns["MiesiacKorekty"]};
			return ds;
		}

		//funckja sprawdzająca czy są są korekty w danym rejestrze i czasie
		public static bool CzySaKorekty(string rejestrKorekt, int rokKorekty, int miesiacKorekty)
		{
			// Checks whether the register has any correction in that year and month, whatever the
			// number. rejestrKorekt must be non-null for the same Length reason.
			return baza.PolDajInt("select count(*) from FAKorNag where RejestrKorekt=@0 AND RokKorekty=@1 AND MiesiacKorekty=@2",rejestrKorekt,DbType.AnsiString,rejestrKorekt.Length,rokKorekty,DbType.Int32,32,miesiacKorekty,DbType.Int32,32)>0;
		}

		//funkcja z której korzystają okna help
		public static System.Data.DataSet DajFAKorNagHelp(string pRejestrKorekt, int pRokKorekty, int pMiesiacKorekty, bool dokladnie, System.Data.DataSet ds)
		{			
			// In exact mode the result is one register in one year, with months up to
			// pMiesiacKorekty. Otherwise the parentheses keep every register that sorts before
			// pRejestrKorekt, in any year, plus the given register in the given year, and the
			// month limit applies to both. Example: "B", 2023, 6 in the non-exact mode returns "A"
			// rows of any year with month 6 or less, and "B" rows from months 1 to 6 of 2023.
			string sel="";
			if (dokladnie)
			{
				sel="select rejestrKorekt, nrKorekty, rokKorekty, miesiacKorekty, platnikNaSkrKth, platnikMiejscowosc "+
					"from FAKorNag where RejestrKorekt=@0 and RokKorekty=@1 and MiesiacKorekty<=@2 order by RokKorekty desc, MiesiacKorekty desc, NrKorekty desc";
			}
			else
			{
				sel="select rejestrKorekt, nrKorekty, rokKorekty, miesiacKorekty, platnikNaSkrKth, platnikMiejscowosc "+
					"from FAKorNag where (RejestrKorekt<@0 or RejestrKorekt=@0 and RokKorekty=@1) and MiesiacKorekty<=@2 order by RokKorekty desc, MiesiacKorekty desc, NrKorekty desc";
			}
			// Results go to a separate "FAKorNagHelp" table holding only six columns, newest
			// period and highest number first.
			baza.PolDajDS_DA(sel,"FAKorNagHelp",ds,pRejestrKorekt,DbType.AnsiString,pRejestrKorekt.Length,pRokKorekty,DbType.Int32,32,pMiesiacKorekty,DbType.Int32,32);
			ds.Tables["FAKorNagHelp"].PrimaryKey=new DataColumn[]{ds.Tables["FAKorNagHelp"].Columns["RejestrKorekt"],ds.Tables["FAKorNagHelp"].Columns["NrKorekty"],ds.Tables["FAKorNagHelp"].Columns["RokKorekty"],ds.Tables["FAKorNagHelp"].Columns["MiesiacKorekty"]};
			return ds;
		}
		//funkcja z której korzystają okna help (bez okresu)
		public static System.Data.DataSet DajFAKorNagHelp(string pRejestrKorekt,System.Data.DataSet ds)
		{			
			// Lists every correction of one register across all periods, newest first, in the same
			// six-column help table.
			string sel="";
			sel="select rejestrKorekt, nrKorekty, rokKorekty, miesiacKorekty, platnikNaSkrKth, platnikMiejscowosc "+
				"from FAKorNag where RejestrKorekt=@0 order by RokKorekty desc, MiesiacKorekty desc, NrKorekty desc";
			baza.PolDajDS_DA(sel,"FAKorNagHelp",ds,pRejestrKorekt,DbType.AnsiString,pRejestrKorekt.Length);
			ds.Tables["FAKorNagHelp"].PrimaryKey=new DataColumn[]{ds.Tables["FAKorNagHelp"].Columns["RejestrKorekt"],ds.Tables["FAKorNagHelp"].Columns["NrKorekty"],ds.Tables["FAKorNagHelp"].Columns["RokKorekty"],ds.Tables["FAKorNagHelp"].Columns["MiesiacKorekty"]};
			return ds;
		}

		//pobiera dane dla danego rejestru, roku i miesiąca (wszystkie dla jednego rejstru dla "*")
		public static System.Data.DataSet DajWszystko(string pRejestr,int pRok, int pMies, System.Data.DataSet ds)
		{
			// "*" drops the register filter, but @2 is still sent and pRejestr must still be
			// non-null. Year and month are sent as Int16, and rows come out sorted by the full
			// key.
			string sel="select * from FAKorNag where RokKorekty=@0 and MiesiacKorekty=@1 ";
			if(pRejestr!="*") sel+=" and RejestrKorekt=@2";
			sel+=" order by RejestrKorekt, RokKorekty, MiesiacKorekty, NrKorekty";
			baza.PolDajDS_DA(sel,"FAKorNag",ds,pRok,DbType.Int16,16,pMies,DbType.Int16,16,pRejestr,DbType.String,pRejestr.Length);
			ds.Tables["FAKorNag"].PrimaryKey=new DataColumn[]{ds.Tables["FAKorNag"].Columns["RejestrKorekt"],ds.Tables["FAKorNag"].Columns["NrKorekty"],ds.Tables["FAKorNag"].Columns["RokKorekty"],ds.Tables["FAKorNag"].Columns["MiesiacKorekty"]};
			return ds;
		}
		//bierze korektę dla faktury (sprzedażowej)
		public static System.Data.DataSet DajWszystkoDlaFaktury(string pRejestr,int pNrFaktury, int pRokFaktury, int pMiesFaktury ,System.Data.DataSet ds)
		{
			// Returns the corrections raised against one sales invoice, identified by its
			// register, number, year and month, oldest DataKorekty first.
			baza.PolDajDS_DA("select * from FAKorNag where RejestrFaktur=@0 and NrFaktury=@1 and RokSprzedazy=@2 and MiesiacSprzedazy=@3 order by DataKorekty","FAKorNag",ds,pRejestr,DbType.String,pRejestr.Length,pNrFaktury, DbType.Int32,32,pRokFaktury,DbType.Int32,32,pMiesFaktury, DbType.Int32,32);
			ds.Tables["FAKorNag"].PrimaryKey=new DataColumn[]{ds.Tables["FAKorNag"].Columns["RejestrKorekt"],ds.Tables["FAKorNag"].Columns["NrKorekty"],ds.Tables["FAKorNag"].Columns["RokKorekty"],ds.Tables["FAKorNag"].Columns["MiesiacKorekty"]};
			return ds;
		}

		//zwraca kolejny nr korekty dla danego rejestru
		public static int DajKolejnyNrKorekty(string pRejestrKorekt, bool pNumeracjaMiesieczna, int pMiesKorekty, int pRokKorekty)
		{
			// Takes the highest NrKorekty in the register for the year, and also for the month
			// when pNumeracjaMiesieczna is set, then adds one. For example, a highest number of 17
			// gives 18. If the query throws, ret falls back to 0, so the result is 1. The month
			// parameter is sent even when the month clause is absent.
			int ret=0;
			try
			{
				ret = baza.PolDajInt("select top 1 NrKorekty from FAKorNag where RejestrKorekt = @0 and RokKorekty = @1 "+ (pNumeracjaMiesieczna ? " and MiesiacKorekty = @2 " : "") + "order by NrKorekty desc",pRejestrKorekt,DbType.AnsiString,pRejestrKorekt.Length,pRokKorekty,DbType.Int32,4,pMiesKorekty,DbType.Int32,4);
			}
			catch
			{
				ret=0;
			}
			ret++;
			return ret;
		}
		
		/// <summary>
		/// The numeric format comes from the global parameter FKFORMATNRDOKUM. int.Parse throws if
		/// that value is not a whole number.
		/// </summary>
		public string DajNrDokum()
		{
			int pFormat=int.Parse(FAParGlob.DajObiekt("FKFORMATNRDOKUM").wartoscParam);
			return DajNrKor(pFormat);
		}
		/// <summary>
		/// Format 10 keeps the separator, prints the number and month without padding and the year
		/// in full. For example, 7, 3 and 2024 with "/" give "7/3/2024" when the layout is "1324".
		/// </summary>
		public string DajNrKorText()
		{
			return DajNrKor(10);
		}
		/// <summary>
		/// Each of the first four characters of formatNumeruKorekty picks one part: '1' is the
		/// number, '2' the register, '3' the month and '4' the year. Formats 0 to 3 pad the number
		/// to four digits and the month to two. Only formats 0 and 10 keep the four-digit year, and
		/// format 3 drops the separator. Example: layout "1324", "/", number 7, month 3, year 2024
		/// gives "0007/03/24" for format 1 and "00070324" for format 3.
		/// </summary>
		public string DajNrKor(int pFormat)
		{
			string ret="";
			// A number of 0 means no number has been assigned, so the method returns "". A null
			// nrKorekty throws here through .Value.
			if(nrKorekty.Value==0)
				return ret;
			
			// formatNumeruKorekty needs at least one character, or Substring throws. Missing
			// positions become a space, which matches no part and adds nothing.
			string s1=formatNumeruKorekty.Substring(0,1);
			string s2=formatNumeruKorekty.Length>1?formatNumeruKorekty.Substring(1,1):" ";
			string s3=formatNumeruKorekty.Length>2?formatNumeruKorekty.Substring(2,1):" ";
			string s4=formatNumeruKorekty.Length>3?formatNumeruKorekty.Substring(3,1):" ";

			string znakRozdzielajacyUZYW=znakRozdzielajacy;
			// Format 3 joins the parts with nothing between them. Every other format uses the
			// stored separator.
			if(pFormat==3) znakRozdzielajacyUZYW="";

			// The first part gets no leading separator. The two-digit year branches use
			// Substring(2,2), so the year must have at least four digits.
			if(s1=="1")														
			{
				if(pFormat==0 || pFormat==1 || pFormat==2 || pFormat==3)
					ret+=this.nrKorekty.Value.ToString("0000");
				else ret+=this.nrKorekty.Value.ToString();
			}
			else if(s1=="2")
				ret+=this.rejestrKorekt;
			else if(s1=="3")
			{
				if(pFormat==0 || pFormat==1 || pFormat==2 || pFormat==3)
					ret+=this.miesiacKorekty.Value.ToString("00");
				else ret+=this.miesiacKorekty.Value.ToString();
			}
			else if(s1=="4")
				if(pFormat==0 || pFormat==10)
					ret+=this.rokKorekty.Value.ToString();
				else ret+=this.rokKorekty.Value.ToString().Substring(2,2);

			// This and each later position add the separator before their part, so "1324" joins
			// four parts with three separators.
			if(s2=="1")														
			{
				if(pFormat==0 || pFormat==1 || pFormat==2 || pFormat==3)
					ret+=znakRozdzielajacyUZYW+this.nrKorekty.Value.ToString("0000");
				else ret+=znakRozdzielajacyUZYW+this.nrKorekty.Value.ToString();
			}
			else if(s2=="2")
				ret+=znakRozdzielajacyUZYW+this.rejestrKorekt;
			else if(s2=="3")
			{
				if(pFormat==0 || pFormat==1 || pFormat==2 || pFormat==3)
					ret+=znakRozdzielajacyUZYW+this.miesiacKorekty.Value.ToString("00");
				else ret+=znakRozdzielajacyUZYW+this.miesiacKorekty.Value.ToString();
			}
			else if(s2=="4")
				if(pFormat==0 || pFormat==10)
					ret+=znakRozdzielajacyUZYW+this.rokKorekty.Value.ToString();
				else ret+=znakRozdzielajacyUZYW+this.rokKorekty.Value.ToString().Substring(2,2);

			// The third position follows the same rules as the second.
			if(s3=="1")														
			{
				if(pFormat==0 || pFormat==1 || pFormat==2 || pFormat==3)
					ret+=znakRozdzielajacyUZYW+this.nrKorekty.Value.ToString("0000");
				else ret+=znakRozdzielajacyUZYW+this.nrKorekty.Value.ToString();
			}
			else if(s3=="2")
				ret+=znakRozdzielajacyUZYW+this.rejestrKorekt;
			else if(s3=="3")
			{
				if(pFormat==0 || pFormat==1 || pFormat==2 || pFormat==3)
					ret+=znakRozdzielajacyUZYW+this.miesiacKorekty.Value.ToString("00");
				else ret+=znakRozdzielajacyUZYW+this.miesiacKorekty.Value.ToString();
			}
			else if(s3=="4")
				if(pFormat==0 || pFormat==10)
					ret+=znakRozdzielajacyUZYW+this.rokKorekty.Value.ToString();
				else ret+=znakRozdzielajacyUZYW+this.rokKorekty.Value.ToString().Substring(2,2);

			// The fourth position is the last one read. Characters after it in formatNumeruKorekty
			// are ignored.
			if(s4=="1")														
			{
				if(pFormat==0 || pFormat==1 || pFormat==2 || pFormat==3)
					ret+=znakRozdzielajacyUZYW+this.nrKorekty.Value.ToString("0000");
				else ret+=znakRozdzielajacyUZYW+this.nrKorekty.Value.ToString();
			}
			else if(s4=="2")
				ret+=znakRozdzielajacyUZYW+this.rejestrKorekt;
			else if(s4=="3")
			{
				if(pFormat==0 || pFormat==1 || pFormat==2 || pFormat==3)
					ret+=znakRozdzielajacyUZYW+this.miesiacKorekty.Value.ToString("00");
				else ret+=znakRozdzielajacyUZYW+this.miesiacKorekty.Value.ToString();
			}
			else if(s4=="4")
				if(pFormat==0 || pFormat==10)
					ret+=znakRozdzielajacyUZYW+this.rokKorekty.Value.ToString();
				else ret+=znakRozdzielajacyUZYW+this.rokKorekty.Value.ToString().Substring(2,2);
			// Only recognised positions have added text, so a layout "13" gives just number and
			// month, such as "0007/03" for format 1.
			return ret;
		}
	}
}
