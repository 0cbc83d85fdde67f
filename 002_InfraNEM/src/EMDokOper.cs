using System;
using System.Windows.Forms;
using System.Data;
using Infra.Bazy;
using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra.Standardy;
using System.Text;

namespace Infra.NEM
{
	[InitDb, InitUpr()]
	public class EMDokOper : IKlasaDziedzinowa
	{
		#region pola

		public Int32? okresO;
		public Int32? rok; 
		public Int32? mies; 
		public String syMag;
		public String syDok; 
		public Int32? nrDok; 
		public String symbolModulu; 
		public String obrzaNrDok; 
		public String idSprawy; 
		public DateTime? dzWyst; 
		public DateTime? dzReal; 
		public Boolean? potw; 
		public Boolean? akcept; 
		public Boolean? przeTran; 
		public Boolean? nFK; 
		public String tresc; 
		public String syStan;
		public String syMPK;
		public String syZlec;
		public String sySlowKth;
		public String syKth;
		public String partSyMag; 
		public String partSyMOd; 
		public String partSyDok; 
		public String partNrDok; 
		public DateTime? partDzWyst; 
		public char? akcja1; 
		public Boolean? wEdycji; 
		public String operEdycji; 
		public DateTime? dataCzasEdycji; 
		public Boolean? faktura; 
		public Int32? okresStatusRej;
		public String opis; 
		public String operOtw; 
		public DateTime? dataCzasOtw; 
		public String oper; 
		public DateTime? dataCzas;
		static private DostepBd baza;
		static private Uprawnienia upr;

		#endregion

		/// <summary>
		/// Must be called before any database method is used. Every method reaches the database
		/// through this static instance, shared by all objects of the class.
		/// </summary>
		public static void SetBaza(DostepBd baza1)
		{
			baza = baza1;
		}
		/// <summary>
		/// Must be set before Dopisz, Modyfikuj or Usun, which read upr.Login (and its Length) to
		/// stamp the record.
		/// </summary>
		public static void SetUprawnienia(Infra.Bezpieczenstwo.Uprawnienia upr1)
		{
			upr = upr1;
		}

		#region konstruktory

		/// <summary>
		/// Konstruktor przyjmujący wszystkie pola bazy danych
		/// </summary>
		/// <param name="okresO">Identyfikator okresu sprawozdawczego istotny z punktu widzenia przechowania in formacji</param>
		/// <param name="rok">Numer roku, którego dotyczy bieżący obrót magazynowy w Firmie</param>
		/// <param name="mies">Numer miesiąca, którego dotyczy bieżący obrót magazynowy w Firmie</param>
		/// <param name="syMag">Symbol magazynu, którego operuje dokument magazynowy, bieżący rekord</param>
		/// <param name="syDok">Symbol dokumentu aktualnego rekordu</param>
		/// <param name="nrDok">Numer dokumentu aktualnego rekordu</param>
		/// <param name="symbolModulu">Symbol modułu, z którego pochodzi dokument aktualnego rekordu</param>
		/// <param name="obrzaNrDok">Obrazowy numer dokumentu, czyli numer dokumentu wyświetlany użytkownikowi</param>
		/// <param name="idSprawy">Indeks sprawy</param>
		/// <param name="dzWyst">Data wystawienia dokumentu</param>
		/// <param name="dzReal">Data realizacji dokumentu</param>
		/// <param name="potw">Flaga wskazująca, czy dokument był potwierdzony do realizacji</param>
		/// <param name="akcept">Flaga wskazująca, czy dokument został zaakceptowany do potwierdzenia</param>
		/// <param name="przeTran">FLaga wskazująca, czy dokument został przetransformowany do innego dokumnetu</param>
		/// <param name="nFK">Flaga wskazująca, czy dokument jest objęty nadzorem księgowym</param>
		/// <param name="tresc">Treść merytoryczna dokumentu</param>
		/// <param name="syStan">Symbol obca stanu kosztów obciążanego lub uznawanego dokumentem</param>
		/// <param name="syMPK">Symbol miejsca powstawania kosztów kojarzony z dokumentem</param>
		/// <param name="syZlec">Symbol zlecenia kojarzony z dokumentem</param>
		/// <param name="sySlowKth">Symbol słownika kategorii dokumentów kojarzonych z dokumentem</param>
		/// <param name="syKth">Symbol kategorii dokumentów kojarzony z dokumentem</param>
		/// <param name="partSyMag">Symbol magazynu, którego obrót ma wpływ na obrót operowanego magazynu w odniesieniu do opisywanego dokumentu</param>
		/// <param name="partSyMOd">Symbol magazynu ostatniego odbiorcy operowanego przez dokument magazynowy, bieżący rekord</param>
		/// <param name="partSyDok">Symbol dokumentu opisywanego dokumentem w odniesieniu do opisywanego dokumentem</param>
		/// <param name="partNrDok">Numer dokumentu opisywanego dokumentem w odniesieniu do opisywanego dokumentem</param>
		/// <param name="partDzWyst">odwołanie do daty dokumentu zaciągającego dokument zdublowany</param>
		/// <param name="akcja1">Flaga wskazująca, która akcja powhodzi jest przewidziana dla wskaznaego dokumentu</param>
		/// <param name="wEdycji">Flaga wskazjąca, czy aktualny rekord jest edytowany</param>
		/// <param name="operEdycji">Operator, który otworzył rekord do edycji</param>
		/// <param name="dataCzasEdycji">Data i czas otwarcia rekordu do edycji</param>
		/// <param name="faktura">Flaga wskazująca czy dokument jest fakturą</param>
		/// <param name="okresStatusRej">Odwołanie do okresu-statusu rejestracji, którego dotyczy dokument</param>
		/// <param name="opis">Opis dokumentu</param>
		/// <param name="operOtw">Operator otwierający dokument</param>
		/// <param name="dataCzasOtw">Data i czas otwarcia dokumentu</param>
		/// <param name="oper">Operator zatwierdzający bieżący rekord do bazy</param>
		/// <param name="dataCzas">Data i czas zatwierdzenia bieżącego rekordu do bazy</param>
		public EMDokOper(Int32? okresO, Int32? rok, Int32? mies, String syMag, String syDok, Int32? nrDok, String symbolModulu, String obrzaNrDok, String idSprawy, DateTime? dzWyst, DateTime? dzReal, Boolean? potw, Boolean? akcept, Boolean? przeTran, Boolean? nFK, String tresc, String syStan, String syMPK, String syZlec, String sySlowKth, String syKth, String partSyMag, String partSyMOd, String partSyDok, String partNrDok, DateTime? partDzWyst, char? akcja1, Boolean? wEdycji, String operEdycji, DateTime? dataCzasEdycji, Boolean? faktura, Int32? okresStatusRej, String opis, String operOtw, DateTime? dataCzasOtw, String oper, DateTime? dataCzas)
		{
			this.okresO = okresO;
			this.rok = rok;
			this.mies = mies;
			this.syMag = syMag;
			this.syDok = syDok;
			this.nrDok = nrDok;
			this.symbolModulu = symbolModulu;
			this.obrzaNrDok = obrzaNrDok;
			this.idSprawy = idSprawy;
			this.dzWyst = dzWyst;
			this.dzReal = dzReal;
			this.potw = potw;
			this.akcept = akcept;
			this.przeTran = przeTran;
			this.nFK = nFK;
			this.tresc = tresc;
			this.syStan = syStan;
			this.syMPK = syMPK;
			this.syZlec = syZlec;
			this.sySlowKth = sySlowKth;
			this.syKth = syKth;
			this.partSyMag = partSyMag;
			this.partSyMOd = partSyMOd;
			this.partSyDok = partSyDok;
			this.partNrDok = partNrDok;
			this.partDzWyst = partDzWyst;
			this.akcja1 = akcja1;
			this.wEdycji = wEdycji;
			this.operEdycji = operEdycji;
			this.dataCzasEdycji = dataCzasEdycji;
			this.faktura = faktura;
			this.okresStatusRej = okresStatusRej;
			this.opis = opis;
			this.operOtw = operOtw;
			this.dataCzasOtw = dataCzasOtw;
			this.oper = oper;
			this.dataCzas = dataCzas;
		}

		/// <summary>
		/// Konstruktor bezparametryczny
		/// </summary>
		public EMDokOper()
		{
		}


		#endregion
		#region metody na bazie danych

		/// <summary>
		/// Pobiera listę dokumentów magazynowych z bazy danych i tworzy na ich podstawie tablicę w dataset.
		/// Używane także w przypadku odroczonego ładowania tablic w dataset.
		/// </summary> EMDokOper
		/// <param name="ds">Istniejący już obiekt DataSet, do ktorego ma zostać załadowana tabela</param>
		/// <returns>Obiekt dataset z nowo dodaną tablicą</returns>
		public static DataSet DajWszystko(DataSet ds)
		{
			// Loads the whole table with no filter. The table name "EMDokOper" is the key used for
			// the table in ds, and the primary key below looks it up by that name.
			baza.PolDajDS_DA("select okresO, rok, mies, syMag, syDok, nrDok, symbolModulu, obrzaNrDok, idSprawy, dzWyst, " +
				"dzReal, potw, akcept, przeTran, nFK, tresc, syStan, syMPK, syZlec, sySlowKth, syKth, partSyMag, partSyMOd, " +
				"partSyDok, partNrDok, partDzWyst, akcja1, wEdycji, operEdycji, dataCzasEdycji, faktura, okresStatusRej, opis, " +
				"operOtw, dataCzasOtw, oper, dataCzas from EMDokOper", "EMDokOper", ds);
			// The select gives the columns in lower case. The key is looked up in mixed case,
			// which works because DataColumnCollection lookup ignores case when only one column
			// matches. The six-part key lets the table's Rows.Find and merges locate a document,
			// and setting it throws if the loaded rows contain duplicate keys or nulls in these
			// columns.
			ds.Tables["EMDokOper"].PrimaryKey = new DataColumn[] {
				ds.Tables["EMDokOper"].Columns["OkresO"], 
				ds.Tables["EMDokOper"].Columns["Rok"], 
				ds.Tables["EMDokOper"].Columns["Mies"], 
				ds.Tables["EMDokOper"].Columns["SyMag"],
				ds.Tables["EMDokOper"].Columns["SyDok"],
				ds.Tables["EMDokOper"].Columns["NrDok"]};
			return ds;
		}

		/// <summary>
		/// Pobiera z bazy danych obiekt o wskazanej wartosci klucza i zwraca jako rekord wypelnienia obiektu w pamieci operacyjnej.
		/// </summary>
		/// <param name="okresO">Identyfikator okresu sprawozdawczego istotny z punktu widzenia przechowania in formacji</param>
		/// <param name="rok">Numer roku, którego dotyczy bieżący obrót magazynowy w Firmie</param>
		/// <param name="mies">Numer miesiąca, którego dotyczy bieżący obrót magazynowy w Firmie</param>
		/// <param name="syMag">Symbol magazynu, którego operuje dokument magazynowy, bieżący rekord</param>
		/// <param name="syDok">Symbol dokumentu aktualnego rekordu</param>
		/// <param name="nrDok">Numer dokumentu aktualnego rekordu</param>
		/// <returns>Obiekt o wskazanych własciwościach lub null</returns>
		public static EMDokOper DajObiekt(Int32? okresO, Int32? rok, Int32? mies, String syMag, String syDok, Int32? nrDok)
		{
			// All six key parts are matched with "=". Under standard SQL comparison a NULL
			// parameter equals nothing, so a null key part finds no row and the method returns
			// null.
			DataTable dt = baza.PolDajDT_DA("select okresO, rok, mies, syMag, syDok, nrDok, symbolModulu, obrzaNrDok, " +
				"idSprawy, dzWyst, dzReal, potw, akcept, przeTran, nFK, tresc, syStan, syMPK, syZlec, sySlowKth, syKth, " +
				"partSyMag, partSyMOd, partSyDok, partNrDok, partDzWyst, akcja1, wEdycji, operEdycji, dataCzasEdycji, " +
				"faktura, okresStatusRej, opis, operOtw, dataCzasOtw, oper, dataCzas from EMDokOper where " +
				"OkresO=@0 AND Rok=@1 AND Mies=@2 AND SyMag=@3 AND SyDok=@4 AND NrDok=@5",
				(okresO == null) ? DBNull.Value : (object) okresO, System.Data.DbType.Int16, (okresO == null) ? 1 : 2,
				(rok == null) ? DBNull.Value : (object) rok, System.Data.DbType.Int16, (rok == null) ? 1 : 2,
				(mies == null) ? DBNull.Value : (object) mies, System.Data.DbType.Int16, (mies == null) ? 1 : 2,
				(syMag == null) ? DBNull.Value : (object) syMag, System.Data.DbType.AnsiString, (syMag == null) ? 1 : syMag.Length,
				(syDok == null) ? DBNull.Value : (object) syDok, System.Data.DbType.AnsiString, (syDok == null) ? 1 : syDok.Length,
				(nrDok == null) ? DBNull.Value : (object) nrDok, System.Data.DbType.Int32, (nrDok == null) ? 1 : 4);

			EMDokOper result = null;
			// The key identifies at most one record, so only the first row is used. An empty
			// result gives null.
			if (dt.Rows.Count > 0)
				result = DataRow2EMDokOper(dt.Rows[0]);
			return result;
		}

		/// <summary>
		/// Sprawdza istnienie obiektu o podanym kluczu w bazie danych
		/// </summary>
		/// <param name="okresO">Identyfikator okresu sprawozdawczego istotny z punktu widzenia przechowania in formacji</param>
		/// <param name="rok">Numer roku, którego dotyczy bieżący obrót magazynowy w Firmie</param>
		/// <param name="mies">Numer miesiąca, którego dotyczy bieżący obrót magazynowy w Firmie</param>
		/// <param name="syMag">Symbol magazynu, którego operuje dokument magazynowy, bieżący rekord</param>
		/// <param name="syDok">Symbol dokumentu aktualnego rekordu</param>
		/// <param name="nrDok">Numer dokumentu aktualnego rekordu</param>
		/// <returns>Wartosc prawda/falsz</returns>
		public static Boolean CzyIstnieje(Int32? okresO, Int32? rok, Int32? mies, String syMag, String syDok, Int32? nrDok)
		{
			// Same key matching as DajObiekt. A null key part therefore counts no rows and gives
			// false.
			return baza.PolDajInt("select count(*) from EMDokOper where OkresO=@0 AND Rok=@1 AND Mies=@2 AND SyMag=@3 AND " +
				"SyDok=@4 AND NrDok=@5", (okresO == null) ? DBNull.Value : (object) okresO, System.Data.DbType.Int16,
				(okresO == null) ? 1 : 2, (rok == null) ? DBNull.Value : (object) rok, System.Data.DbType.Int16,
				(rok == null) ? 1 : 2, (mies == null) ? DBNull.Value : (object) mies, System.Data.DbType.Int16,
				(mies == null) ? 1 : 2, (syMag == null) ? DBNull.Value : (object) syMag, System.Data.DbType.AnsiString,
				(syMag == null) ? 1 : syMag.Length, (syDok == null) ? DBNull.Value : (object) syDok, System.Data.DbType.AnsiString,
				(syDok == null) ? 1 : syDok.Length, (nrDok == null) ? DBNull.Value : (object) nrDok, System.Data.DbType.Int32,
				(nrDok == null) ? 1 : 4) > 0;
		}

		/// <summary>
		/// Zapisuje obiekt w pamięci do bazy, dopisując go do niej.
		/// </summary>
		/// <returns>Zwraca wartość true w przypadku powodzenia lub zgłasza wyjątek w przypadku niepowodzenia</returns>
		public Boolean Dopisz()
		{
			// Each parameter is passed as a triple of value, DbType and size, and triple n feeds
			// placeholder @n. Adding or removing a column means changing the column list, the
			// placeholders and the triples together, or values land in the wrong columns. A null
			// value becomes DBNull with size 1. A string's size is its current Length, so for
			// example "MG1" is sent with size 3.
			baza.PolBezW("insert into EMDokOper(OkresO, Rok, Mies, SyMag, SyDok, NrDok, SymbolModulu, ObrzaNrDok, IdSprawy, " +
				"DzWyst, DzReal, Potw, Akcept, PrzeTran, NFK, Tresc, SyStan, SyMPK, SyZlec, SySlowKth, SyKth, PartSyMag, " +
				"PartSyMOd, PartSyDok, PartNrDok, PartDzWyst, Akcja1, WEdycji, OperEdycji, DataCzasEdycji, Faktura, " +
				"OkresStatusRej, Opis, OperOtw, DataCzasOtw, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, @6, @7, @8, @9, " +
				"@10, @11, @12, @13, @14, @15, @16, @17, @18, @19, @20, @21, @22, @23, @24, @25, @26, @27, @28, @29, @30, @31, " +
				"@32, @33, @34, @35, GetDate())", 
				(okresO == null) ? DBNull.Value : (object) okresO, System.Data.DbType.Int16, (okresO == null) ? 1 : 2,
				(rok == null) ? DBNull.Value : (object) rok, System.Data.DbType.Int16, (rok == null) ? 1 : 2,
				(mies == null) ? DBNull.Value : (object) mies, System.Data.DbType.Int16, (mies == null) ? 1 : 2,
				(syMag == null) ? DBNull.Value : (object) syMag, System.Data.DbType.AnsiString, (syMag == null) ? 1 : syMag.Length,
				(syDok == null) ? DBNull.Value : (object) syDok, System.Data.DbType.AnsiString, (syDok == null) ? 1 : syDok.Length,
				(nrDok == null) ? DBNull.Value : (object) nrDok, System.Data.DbType.Int32, (nrDok == null) ? 1 : 4,
				(symbolModulu == null) ? DBNull.Value : (object) symbolModulu, System.Data.DbType.AnsiString, (symbolModulu == null) ? 1 : symbolModulu.Length,
				(obrzaNrDok == null) ? DBNull.Value : (object) obrzaNrDok, System.Data.DbType.AnsiString, (obrzaNrDok == null) ? 1 : obrzaNrDok.Length,
				(idSprawy == null) ? DBNull.Value : (object) idSprawy, System.Data.DbType.AnsiString, (idSprawy == null) ? 1 : idSprawy.Length,
				(dzWyst == null) ? DBNull.Value : (object) dzWyst, System.Data.DbType.DateTime, (dzWyst == null) ? 1 : 4,
				(dzReal == null) ? DBNull.Value : (object) dzReal, System.Data.DbType.DateTime, (dzReal == null) ? 1 : 4,
				(potw == null) ? DBNull.Value : (object) potw, System.Data.DbType.Boolean, (potw == null) ? 1 : 1,
				(akcept == null) ? DBNull.Value : (object) akcept, System.Data.DbType.Boolean, (akcept == null) ? 1 : 1,
				(przeTran == null) ? DBNull.Value : (object) przeTran, System.Data.DbType.Boolean, (przeTran == null) ? 1 : 1,
				(nFK == null) ? DBNull.Value : (object) nFK, System.Data.DbType.Boolean, (nFK == null) ? 1 : 1,
				(tresc == null) ? DBNull.Value : (object) tresc, System.Data.DbType.AnsiString, (tresc == null) ? 1 : tresc.Length,
				(syStan == null) ? DBNull.Value : (object) syStan, System.Data.DbType.AnsiString, (syStan == null) ? 1 : syStan.Length,
				(syMPK == null) ? DBNull.Value : (object) syMPK, System.Data.DbType.AnsiString, (syMPK == null) ? 1 : syMPK.Length,
				(syZlec == null) ? DBNull.Value : (object) syZlec, System.Data.DbType.AnsiString, (syZlec == null) ? 1 : syZlec.Length,
				(sySlowKth == null) ? DBNull.Value : (object) sySlowKth, System.Data.DbType.AnsiString, (sySlowKth == null) ? 1 : sySlowKth.Length,
				(syKth == null) ? DBNull.Value : (object) syKth, System.Data.DbType.AnsiString, (syKth == null) ? 1 : syKth.Length,
				(partSyMag == null) ? DBNull.Value : (object) partSyMag, System.Data.DbType.AnsiString, (partSyMag == null) ? 1 : partSyMag.Length,
				(partSyMOd == null) ? DBNull.Value : (object) partSyMOd, System.Data.DbType.AnsiString, (partSyMOd == null) ? 1 : partSyMOd.Length,
				(partSyDok == null) ? DBNull.Value : (object) partSyDok, System.Data.DbType.AnsiString, (partSyDok == null) ? 1 : partSyDok.Length,
				(partNrDok == null) ? DBNull.Value : (object) partNrDok, System.Data.DbType.AnsiString, (partNrDok == null) ? 1 : partNrDok.Length,
				(partDzWyst == null) ? DBNull.Value : (object) partDzWyst, System.Data.DbType.DateTime, (partDzWyst == null) ? 1 : 4,
				(akcja1 == null) ? DBNull.Value : (object) akcja1, System.Data.DbType.StringFixedLength, (akcja1 == null) ? 1 : 1,
				(wEdycji == null) ? DBNull.Value : (object) wEdycji, System.Data.DbType.Boolean, (wEdycji == null) ? 1 : 1,
				(operEdycji == null) ? DBNull.Value : (object) operEdycji, System.Data.DbType.AnsiString, (operEdycji == null) ? 1 : operEdycji.Length,
				(dataCzasEdycji == null) ? DBNull.Value : (object) dataCzasEdycji, System.Data.DbType.DateTime, (dataCzasEdycji == null) ? 1 : 4,
				(faktura == null) ? DBNull.Value : (object) faktura, System.Data.DbType.Boolean, (faktura == null) ? 1 : 1,
				(okresStatusRej == null) ? DBNull.Value : (object) okresStatusRej, System.Data.DbType.Int16, (okresStatusRej == null) ? 1 : 2,
				(opis == null) ? DBNull.Value : (object) opis, System.Data.DbType.AnsiString, (opis == null) ? 1 : opis.Length,
				(operOtw == null) ? DBNull.Value : (object) operOtw, System.Data.DbType.AnsiString, (operOtw == null) ? 1 : operOtw.Length,
				(dataCzasOtw == null) ? DBNull.Value : (object) dataCzasOtw, System.Data.DbType.DateTime, (dataCzasOtw == null) ? 1 : 4,
				upr.Login, System.Data.DbType.AnsiString, upr.Login.Length);
			return true;
		}

		/// <summary>
		/// Zapisuje obiekt w pamięci do bazy, modyfikując istniejący tam obiekt
		/// </summary>
		/// <returns>Zwraca wartość true w przypadku powodzenia lub zgłasza wyjątek w przypadku niepowodzenia</returns>
		public Boolean Modyfikuj()
		{
			// Rewrites every column from the fields, with @0–@35 in the same order as in Dopisz.
			// The key columns are set to the values they are matched on in the where clause
			// (@36–@41 repeat the first six triples), so this can never move a record to another
			// key; only non-key columns actually change. Oper comes from upr.Login and DataCzas
			// from the server's GetDate(), not from the oper and dataCzas fields.
			baza.PolBezW("update EMDokOper set OkresO=@0, Rok=@1, Mies=@2, SyMag=@3, SyDok=@4, NrDok=@5, SymbolModulu=@6, " +
				"ObrzaNrDok=@7, IdSprawy=@8, DzWyst=@9, DzReal=@10, Potw=@11, Akcept=@12, PrzeTran=@13, NFK=@14, Tresc=@15, " +
				"SyStan=@16, SyMPK=@17, SyZlec=@18, SySlowKth=@19, SyKth=@20, PartSyMag=@21, PartSyMOd=@22, PartSyDok=@23, " + 
				"PartNrDok=@24, PartDzWyst=@25, Akcja1=@26, WEdycji=@27, OperEdycji=@28, DataCzasEdycji=@29, Faktura=@30, " +
				"OkresStatusRej=@31, Opis=@32, OperOtw=@33, DataCzasOtw=@34, Oper=@35, DataCzas=GetDate() where OkresO=@36 " +
				"and Rok=@37 and Mies=@38 and SyMag=@39 and SyDok=@40 and NrDok=@41",
				(okresO == null) ? DBNull.Value : (object) okresO, System.Data.DbType.Int16, (okresO == null) ? 1 : 2,
				(rok == null) ? DBNull.Value : (object) rok, System.Data.DbType.Int16, (rok == null) ? 1 : 2,
				(mies == null) ? DBNull.Value : (object) mies, System.Data.DbType.Int16, (mies == null) ? 1 : 2,
				(syMag == null) ? DBNull.Value : (object) syMag, System.Data.DbType.AnsiString, (syMag == null) ? 1 : syMag.Length,
				(syDok == null) ? DBNull.Value : (object) syDok, System.Data.DbType.AnsiString, (syDok == null) ? 1 : syDok.Length,
				(nrDok == null) ? DBNull.Value : (object) nrDok, System.Data.DbType.Int32, (nrDok == null) ? 1 : 4,
				(symbolModulu == null) ? DBNull.Value : (object) symbolModulu, System.Data.DbType.AnsiString, (symbolModulu == null) ? 1 : symbolModulu.Length,
				(obrzaNrDok == null) ? DBNull.Value : (object) obrzaNrDok, System.Data.DbType.AnsiString, (obrzaNrDok == null) ? 1 : obrzaNrDok.Length,
				(idSprawy == null) ? DBNull.Value : (object) idSprawy, System.Data.DbType.AnsiString, (idSprawy == null) ? 1 : idSprawy.Length,
				(dzWyst == null) ? DBNull.Value : (object) dzWyst, System.Data.DbType.DateTime, (dzWyst == null) ? 1 : 4,
				(dzReal == null) ? DBNull.Value : (object) dzReal, System.Data.DbType.DateTime, (dzReal == null) ? 1 : 4,
				(potw == null) ? DBNull.Value : (object) potw, System.Data.DbType.Boolean, (potw == null) ? 1 : 1,
				(akcept == null) ? DBNull.Value : (object) akcept, System.Data.DbType.Boolean, (akcept == null) ? 1 : 1,
				(przeTran == null) ? DBNull.Value : (object) przeTran, System.Data.DbType.Boolean, (przeTran == null) ? 1 : 1,
				(nFK == null) ? DBNull.Value : (object) nFK, System.Data.DbType.Boolean, (nFK == null) ? 1 : 1,
				(tresc == null) ? DBNull.Value : (object) tresc, System.Data.DbType.AnsiString, (tresc == null) ? 1 : tresc.Length,
				(syStan == null) ? DBNull.Value : (object) syStan, System.Data.DbType.AnsiString, (syStan == null) ? 1 : syStan.Length,
				(syMPK == null) ? DBNull.Value : (object) syMPK, System.Data.DbType.AnsiString, (syMPK == null) ? 1 : syMPK.Length,
				(syZlec == null) ? DBNull.Value : (object) syZlec, System.Data.DbType.AnsiString, (syZlec == null) ? 1 : syZlec.Length,
				(sySlowKth == null) ? DBNull.Value : (object) sySlowKth, System.Data.DbType.AnsiString, (sySlowKth == null) ? 1 : sySlowKth.Length,
				(syKth == null) ? DBNull.Value : (object) syKth, System.Data.DbType.AnsiString, (syKth == null) ? 1 : syKth.Length,
			    (partSyMag == null) ? DBNull.Value : (object) partSyMag, System.Data.DbType.AnsiString, (partSyMag == null) ? 1 : partSyMag.Length,
				(partSyMOd == null) ? DBNull.Value : (object) partSyMOd, System.Data.DbType.AnsiString, (partSyMOd == null) ? 1 : partSyMOd.Length,
				(partSyDok == null) ? DBNull.Value : (object) partSyDok, System.Data.DbType.AnsiString, (partSyDok == null) ? 1 : partSyDok.Length,
				(partNrDok == null) ? DBNull.Value : (object) partNrDok, System.Data.DbType.AnsiString, (partNrDok == null) ? 1 : partNrDok.Length,
				(partDzWyst == null) ? DBNull.Value : (object) partDzWyst, System.Data.DbType.DateTime, (partDzWyst == null) ? 1 : 4,
				(akcja1 == null) ? DBNull.Value : (object) akcja1, System.Data.DbType.StringFixedLength, (akcja1 == null) ? 1 : 1,
				(wEdycji == null) ? DBNull.Value : (object) wEdycji, System.Data.DbType.Boolean, (wEdycji == null) ? 1 : 1,
				(operEdycji == null) ? DBNull.Value : (object) operEdycji, System.Data.DbType.AnsiString, (operEdycji == null) ? 1 : operEdycji.Length,
				(dataCzasEdycji == null) ? DBNull.Value : (object) dataCzasEdycji, System.Data.DbType.DateTime, (dataCzasEdycji == null) ? 1 : 4,
				(faktura == null) ? DBNull.Value : (object) faktura, System.Data.DbType.Boolean, (faktura == null) ? 1 : 1,
				(okresStatusRej == null) ? DBNull.Value : (object) okresStatusRej, System.Data.DbType.Int16, (okresStatusRej == null) ? 1 : 2,
				(opis == null) ? DBNull.Value : (object) opis, System.Data.DbType.AnsiString, (opis == null) ? 1 : opis.Length,
				(operOtw == null) ? DBNull.Value : (object) operOtw, System.Data.DbType.AnsiString, (operOtw == null) ? 1 : operOtw.Length,
				(dataCzasOtw == null) ? DBNull.Value : (object) dataCzasOtw, System.Data.DbType.DateTime, (dataCzasOtw == null) ? 1 : 4,
				upr.Login, System.Data.DbType.AnsiString, upr.Login.Length,
				(okresO == null) ? DBNull.Value : (object) okresO, System.Data.DbType.Int16, (okresO == null) ? 1 : 2,
				(rok == null) ? DBNull.Value : (object) rok, System.Data.DbType.Int16, (rok == null) ? 1 : 2,
				(mies == null) ? DBNull.Value : (object) mies, System.Data.DbType.Int16, (mies == null) ? 1 : 2,
				(syMag == null) ? DBNull.Value : (object) syMag, System.Data.DbType.AnsiString, (syMag == null) ? 1 : syMag.Length,
				(syDok == null) ? DBNull.Value : (object) syDok, System.Data.DbType.AnsiString, (syDok == null) ? 1 : syDok.Length,
				(nrDok == null) ? DBNull.Value : (object) nrDok, System.Data.DbType.Int32, (nrDok == null) ? 1 : 4);
			return true;
		}

		/// <summary>
		/// Usuwa rekord z bazy danych w transakcji modyfikując przed usunięciem operatora i czas operacji
		/// </summary>
		/// <returns>Zwraca true w przypadku powodzenia lub zgłasza wyjątek</returns>
		public Boolean Usun()
		{
			// The delete is preceded by an update of the same record, so both run in one
			// transaction when this call opens it. If they run outside it, a failed delete would
			// leave the record already stamped with the new operator and time.
			baza.OtworzPolaczenie();
			// t is true only when this call opened the transaction. When it is false, the commit,
			// the rollback and the closing of the connection are left to the caller's transaction
			// and are skipped below.
			Boolean t = baza.OtworzTransakcje();
			// These two assignments affect only this object. Modyfikuj writes upr.Login and
			// GetDate() to the database in any case.
			oper = upr.Login;
			dataCzas = DateTime.Now;
			try
			{
				// Stamps the current operator and server time on the row before it is removed. If
				// the row does not exist, the update and the delete both affect nothing, and no
				// exception comes from the code shown here.
				Modyfikuj();
				baza.PolBezW("delete from EMDokOper where OkresO=@0 and Rok=@1 and Mies=@2 and SyMag=@3 and SyDok=@4 and NrDok=@5 ", 
					(okresO == null) ? DBNull.Value : (object) okresO, System.Data.DbType.Int16, (okresO == null) ? 1 : 2,
					(rok == null) ? DBNull.Value : (object) rok, System.Data.DbType.Int16, (rok == null) ? 1 : 2,
					(mies == null) ? DBNull.Value : (object) mies, System.Data.DbType.Int16, (mies == null) ? 1 : 2,
					(syMag == null) ? DBNull.Value : (object) syMag, System.Data.DbType.AnsiString, (syMag == null) ? 1 : syMag.Length,
					(syDok == null) ? DBNull.Value : (object) syDok, System.Data.DbType.AnsiString, (syDok == null) ? 1 : syDok.Length,
					(nrDok == null) ? DBNull.Value : (object) nrDok, System.Data.DbType.Int32, (nrDok == null) ? 1 : 4);
				if (t)
				{
					baza.ZamknijTransakcje(true);
					baza.ZamknijPolaczenie();
				}
			}
			catch (Exception e)
			{
				if (t)
				{
					baza.ZamknijTransakcje(false);
					baza.ZamknijPolaczenie();
				}
				// On a transaction opened here, the rollback undoes the stamping update as well as
				// any partial delete before the exception is passed on.
				throw e;
			}
			return true;
		}

		#endregion

		#region metody pomocnicze

		/// <summary>
		/// Funkcja statyczna zamienia wskazany wiersz w tabeli EMDokOper w DataSet na obiekt
		/// </summary>
		/// <param name="dr">Wiersz DataRow</param>
		/// <returns></returns>
		public static EMDokOper DataRow2EMDokOper(DataRow dr)
		{
			try
			{
				// Each field has its own try block, so a value that fails to convert leaves only
				// that field null and the rest of the object is still filled. A row missing a
				// column also just leaves that field null.
				EMDokOper x = new EMDokOper();
				// Numbers, dates and flags go through ToString and are parsed back. Dates are
				// parsed with the current culture, so the round trip relies on ToString and Parse
				// using the same culture.
				try { x.okresO = dr.IsNull("OkresO") ? null : (Int32?) Int32.Parse(dr["OkresO"].ToString()); } catch {}
				try { x.rok = dr.IsNull("Rok") ? null : (Int32?) Int32.Parse(dr["Rok"].ToString()); } catch {}
				try { x.mies = dr.IsNull("Mies") ? null : (Int32?) Int32.Parse(dr["Mies"].ToString()); } catch {}
				try { x.syMag = dr.IsNull("SyMag") ? null : dr["SyMag"].ToString(); } catch {}
				try { x.syDok = dr.IsNull("SyDok") ? null : dr["SyDok"].ToString(); } catch {}
				try { x.nrDok = dr.IsNull("NrDok") ? null : (Int32?) Int32.Parse(dr["NrDok"].ToString()); } catch {}
				try { x.symbolModulu = dr.IsNull("SymbolModulu") ? null : dr["SymbolModulu"].ToString(); } catch {}
				try { x.obrzaNrDok = dr.IsNull("ObrzaNrDok") ? null : dr["ObrzaNrDok"].ToString(); } catch {}
				try { x.idSprawy = dr.IsNull("IdSprawy") ? null : dr["IdSprawy"].ToString(); } catch {}
				try { x.dzWyst = dr.IsNull("DzWyst") ? null : (DateTime?) DateTime.Parse(dr["DzWyst"].ToString()); } catch {}
				try { x.dzReal = dr.IsNull("DzReal") ? null : (DateTime?) DateTime.Parse(dr["DzReal"].ToString()); } catch {}
				// bool.ToString gives "True" or "False", which Boolean.Parse accepts. A bit column
				// read as bool therefore converts. A value in any other text form leaves the field
				// null.
				try { x.potw = dr.IsNull("Potw") ? null : (Boolean?) Boolean.Parse(dr["Potw"].ToString()); } catch {}
				try { x.akcept = dr.IsNull("Akcept") ? null : (Boolean?) Boolean.Parse(dr["Akcept"].ToString()); } catch {}
				try { x.przeTran = dr.IsNull("PrzeTran") ? null : (Boolean?) Boolean.Parse(dr["PrzeTran"].ToString()); } catch {}
				try { x.nFK = dr.IsNull("NFK") ? null : (Boolean?) Boolean.Parse(dr["NFK"].ToString()); } catch {}
				try { x.tresc = dr.IsNull("Tresc") ? null : dr["Tresc"].ToString(); } catch {}
				try { x.syStan = dr.IsNull("SyStan") ? null : dr["SyStan"].ToString(); } catch {}
				try { x.syMPK = dr.IsNull("SyMPK") ? null : dr["SyMPK"].ToString(); } catch {}
				try { x.syZlec = dr.IsNull("SyZlec") ? null : dr["SyZlec"].ToString(); } catch {}
				try { x.sySlowKth = dr.IsNull("SySlowKth") ? null : dr["SySlowKth"].ToString(); } catch {}
				try { x.syKth = dr.IsNull("SyKth") ? null : dr["SyKth"].ToString(); } catch {}
				try { x.partSyMag = dr.IsNull("PartSyMag") ? null : dr["PartSyMag"].ToString(); } catch {}
				try { x.partSyMOd = dr.IsNull("PartSyMOd") ? null : dr["PartSyMOd"].ToString(); } catch {}
				try { x.partSyDok = dr.IsNull("PartSyDok") ? null : dr["PartSyDok"].ToString(); } catch {}
				try { x.partNrDok = dr.IsNull("PartNrDok") ? null : dr["PartNrDok"].ToString(); } catch {}
				try { x.partDzWyst = dr.IsNull("PartDzWyst") ? null : (DateTime?) DateTime.Parse(dr["PartDzWyst"].ToString()); } catch {}
				// Only the first character is kept. An empty string throws on [0] and leaves
				// akcja1 null.
				try { x.akcja1 = dr.IsNull("Akcja1") ? null : (char?) dr["Akcja1"].ToString()[0]; } catch {}
				try { x.wEdycji = dr.IsNull("WEdycji") ? null : (Boolean?) Boolean.Parse(dr["WEdycji"].ToString()); } catch {}
				try { x.operEdycji = dr.IsNull("OperEdycji") ? null : dr["OperEdycji"].ToString(); } catch {}
				try { x.dataCzasEdycji = dr.IsNull("DataCzasEdycji") ? null : (DateTime?) DateTime.Parse(dr["DataCzasEdycji"].ToString()); } catch {}
				try { x.faktura = dr.IsNull("Faktura") ? null : (Boolean?) Boolean.Parse(dr["Faktura"].ToString()); } catch {}
				try { x.okresStatusRej = dr.IsNull("OkresStatusRej") ? null : (Int32?) Int32.Parse(dr["OkresStatusRej"].ToString()); } catch {}
				try { x.opis = dr.IsNull("Opis") ? null : dr["Opis"].ToString(); } catch {}
				try { x.operOtw = dr.IsNull("OperOtw") ? null : dr["OperOtw"].ToString(); } catch {}
				try { x.dataCzasOtw = dr.IsNull("DataCzasOtw") ? null : (DateTime?) DateTime.Parse(dr["DataCzasOtw"].ToString()); } catch {}
				try { x.oper = dr.IsNull("Oper") ? null : dr["Oper"].ToString(); } catch {}
				try { x.dataCzas = dr.IsNull("DataCzas") ? null : (DateTime?) DateTime.Parse(dr["DataCzas"].ToString()); } catch {}
				return x;
			} catch
			{
				return null;
			}
		}

		/// <summary>
		/// Wyszukuje wskazany obiekt w tabeli por wszystkich elementach klucza
		/// </summary>
		/// <param name="x">Wskazany obiekt</param>
		/// <param name="dt">Przeszukiwana tabela</param>
		/// <returns>Numer pozycji w wierszu lub -1, gdy nie znaleziono pozycji</returns>
		public static Int32 SzukajPozWDT(EMDokOper x, DataTable dt)
		{
			if (x != null)
			{
				Int32 i = 0;
				// Compares the string forms of the values. A null Int32? field gives "", which
				// matches a DBNull cell, whose ToString is also "". The scan is linear and returns
				// the first matching row.
				while (i < dt.Rows.Count && (dt.Rows[i]["OkresO"].ToString() != x.okresO.ToString() 
					|| dt.Rows[i]["Rok"].ToString() != x.rok.ToString() 
					|| dt.Rows[i]["Mies"].ToString() != x.mies.ToString() 
					|| dt.Rows[i]["SyMag"].ToString() != (x.syMag ?? "") 
					|| dt.Rows[i]["SyDok"].ToString() != (x.syDok ?? "") 
					|| dt.Rows[i]["NrDok"].ToString() != x.nrDok.ToString())) 
					i++;
				// i equals Rows.Count only when the loop ran past the end without a match.
				if (i != dt.Rows.Count)
					return i;
				return -1;
			}
			return -1;
		}

		/// <summary>
		/// Przeszukuje wiersz i wyszukuje w nim element o wskazanej nazwie kolumny i wartosci kolumny
		/// </summary>
		/// <param name="nazwaKolumny">Nazwa kolumny</param>
		/// <param name="wartKolumny">Wartosc kolumny</param>
		/// <param name="dt">Przeszukiwana tabela</param>
		/// <returns>Znaleziony obiekt lub null</returns>
		public static EMDokOper SzukajPozWDTPoKolumnie(String nazwaKolumny, String wartKolumny, DataTable dt)
		{
			try
			{
				Int32 i = 0;
				// Returns the first row whose column, in string form, equals wartKolumny. A column
				// name missing from the table throws, and the exception is turned into null. A
				// null dt also ends up as null.
				while (i < dt.Rows.Count && dt.Rows[i][nazwaKolumny].ToString() != wartKolumny)
					i++;
				if (i == dt.Rows.Count)
					return null;
				return DataRow2EMDokOper(dt.Rows[i]);
			}
			catch
			{
				return null;
			}
		}

		#endregion

		#region metody z interfejsu do dziedziny
		public IKlasaDziedzinowa I_PobierzObiekt(String klucz)
		{
			return null;
		}
		public Boolean I_SprawdzPoprawnosc(String klucz)
		{
			return false;
		}
		public String I_PobierzOpis(String klucz)
		{
			return "";
		}
		public String I_DajKlucz()
		{
			return "";
		}

		#endregion

		/// <summary>
		/// Metoda sprawdza czy wystepujq dokumenty nieprzetransformowane
		/// </summary>
		/// <param name="okresO">Identyfikator okresu sprawozdawczego istotny z punktu widzenia przechowania informacji</param>
		/// <param name="rok">Numer roku, którego dotyczy bieżący obrót magazynowy w Firmie</param>
		/// <param name="miesiac">Numer miesiąca, którego dotyczy bieżący obrót magazynowy w Firmie</param>
		/// <returns>True - jezeli istnieja dokumenty nie przetransformowane</returns>
		public static bool CzyWystepujaDokumentyNieprzekazane(int okresO, int rok, int miesiac)
		{
			// Only rows with przeTran exactly 0 are counted. Rows where przeTran is NULL do not
			// compare equal to 0 and are not counted. The three arguments are sent as Int16 with
			// size 2.
			return (baza.PolDajInt("SELECT COUNT(*) FROM EMDokOper WHERE okresO=@0 AND rok=@1 AND mies=@2 AND przeTran=0",
				okresO, System.Data.DbType.Int16, 2, rok, System.Data.DbType.Int16, 2, miesiac, System.Data.DbType.Int16, 2) > 0);
		}

		/// <summary>
		/// Metoda sprawdza czy wystepujq dokumenty 
		/// </summary>
		/// <param name="okresO">Identyfikator okresu sprawozdawczego istotny z punktu widzenia przechowania informacji</param>
		/// <param name="rok">Numer roku, którego dotyczy bieżący obrót magazynowy w Firmie</param>
		/// <param name="miesiac">Numer miesiąca, którego dotyczy bieżący obrót magazynowy w Firmie</param>
		/// <returns>True - jezeli istnieja dokumenty we wskazanym miesiacu</returns>
		public static bool CzyWystepujaDokumenty(int okresO, int rok, int miesiac)
		{
			// Counts every document in the month regardless of its flags. Any count above 0 gives
			// true.
			return (baza.PolDajInt("SELECT COUNT(*) FROM EMDokOper WHERE okresO=@0 AND rok=@1 AND mies=@2",
				okresO, System.Data.DbType.Int16, 2, rok, System.Data.DbType.Int16, 2, miesiac, System.Data.DbType.Int16, 2) > 0);
		}

		/// <summary>
		/// Pobiera listę dokumentów magazynowych z bazy danych z nazwami obcymi
		/// i tworzy na ich podstawie tablicę w dataset.
		/// </summary> EMDokOper
		/// <param name="ds">Istniejący już obiekt DataSet, do ktorego ma zostać załadowana tabela</param>
		/// <returns>Obiekt dataset z nowo dodaną tablicą</returns>
		public static DataSet DajWszystkoOkresOMod(DataSet ds, int okresO)
		{
			StringBuilder sb = new StringBuilder();
			// The document columns are prefixed with EMD because several joined tables share
			// column names such as OkresO and SyMag.
			sb.Append("select EMD.okresO, EMD.rok, EMD.mies, EMD.syMag, EMD.syDok, EMD.nrDok, EMD.symbolModulu, EMD.obrzaNrDok, " +
				"EMD.idSprawy, EMD.dzWyst, EMD.dzReal, EMD.potw, EMD.akcept, EMD.przeTran, EMD.nFK, EMD.tresc, EMD.syStan, EMD.syMPK, " +
				"EMD.syZlec, EMD.sySlowKth, EMD.syKth, EMD.partSyMag, EMD.partSyMOd, " +
				"EMD.partSyDok, EMD.partNrDok, EMD.partDzWyst, EMD.akcja1, EMD.wEdycji, EMD.operEdycji, EMD.dataCzasEdycji, EMD.faktura, EMD.okresStatusRej, EMD.opis, " +
				"EMD.operOtw, EMD.dataCzasOtw, EMD.oper, EMD.dataCzas");
			// The looked-up names get their own aliases so they do not clash with the document
			// columns. okresStatusRejOpis carries EMOkrStat.OkresStatusRej, a column with the same
			// name as a document column.
			sb.Append(", EMMag.NaMag naMag, XSDok.NaDok naDok, XStanKosz.NaStan naStan, XMPK.NaMPKSkr naMPKSkr, XSZlec.NaZlec naZlec, " +
				"XNagObEw.NzSlow nzSlowPart, XSlKth.NaSkrKth naSkrKthPart, EMMagPart.NaMag naMagPart, XSDokPart.NaDok naDokPart, EMOkrStat.OkresStatusRej okresStatusRejOpis");
			// Every join is a left outer join, so a document is still listed when a symbol has no
			// matching row. In that case the name columns come back null.
			sb.Append(" FROM EMDokOper EMD");
			sb.Append(" LEFT OUTER JOIN EMMagazyny EMMag ON EMD.OkresO = EMMag.OkresO AND EMD.SyMag = EMMag.SyMag");
			sb.Append(" LEFT OUTER JOIN XSDok ON EMD.OkresO = XSDok.OkresO AND EMD.SyDok = XSDok.SyDok AND EMD.SymbolModulu = XSDok.SymbolModulu");
			sb.Append(" LEFT OUTER JOIN XStanKosz ON EMD.OkresO = XStanKosz.OkresO AND EMD.SyStan = XStanKosz.SyStan");
			// Cost centres are matched only within the dictionary 'XMK'.
			sb.Append(" LEFT OUTER JOIN XMPK ON EMD.OkresO = XMPK.OkresO AND EMD.SyMPK = XMPK.SyMpk AND XMPK.SySlow = 'XMK'");
			sb.Append(" LEFT OUTER JOIN XSZlec ON EMD.OkresO = XSZlec.OkresO AND EMD.SyZlec = XSZlec.SyZlec");
			// XNagObEw is joined on SySlow alone, with no OkresO condition, unlike most of the
			// other joins.
			sb.Append(" LEFT OUTER JOIN XNagObEw ON EMD.SySlowKth = XNagObEw.SySlow");
			sb.Append(" LEFT OUTER JOIN XSlKth ON EMD.SySlowKth = XSlKth.SySlow AND EMD.SyKth = XSlKth.SyKth");
			sb.Append(" LEFT OUTER JOIN EMMagazyny EMMagPart ON EMD.OkresO = EMMagPart.OkresO AND EMD.PartSyMag = EMMagPart.SyMag");
			// The partner document type is looked up under the document's own SymbolModulu.
			sb.Append(" LEFT OUTER JOIN XSDok XSDokPart ON EMD.OkresO = XSDokPart.OkresO AND EMD.PartSyDok = XSDokPart.SyDok AND EMD.SymbolModulu = XSDokPart.SymbolModulu");
			sb.Append(" LEFT OUTER JOIN EMOkresyStatusyRejestracji EMOkrStat ON EMD.OkresO = EMOkrStat.OkresO AND EMD.OkresStatusRej = EMOkrStat.OkresStatusRej");
			sb.Append(" WHERE EMD.OkresO = @0");
			// okresO is sent as Int16, size 2.
			baza.PolDajDS_DA(sb.ToString(), "EMDokOper", ds, okresO, System.Data.DbType.Int16, 2);
			// The key can only be set when the joins yield at most one row per document. Several
			// matching rows in a joined table would repeat a document and make this assignment
			// throw.
			ds.Tables["EMDokOper"].PrimaryKey = new System.Data.DataColumn[] {
				ds.Tables["EMDokOper"].Columns["OkresO"], 
				ds.Tables["EMDokOper"].Columns["Rok"], 
				ds.Tables["EMDokOper"].Columns["Mies"], 
				ds.Tables["EMDokOper"].Columns["SyMag"],
				ds.Tables["EMDokOper"].Columns["SyDok"],
				ds.Tables["EMDokOper"].Columns["NrDok"]};
			return ds;
		}

	}
}
