/*
 * Maps rows of the XFirmaCechyKoresp table, which holds numbered correspondence addresses keyed by
 * okresO, sySlow, syPodm and nrKol, to public fields of this class and back. Static methods read
 * rows into DataSets, DataTables or objects through the shared static baza, and instance methods
 * insert, update or delete the row matching the object's key. Every database call passes its
 * parameters as triples of value, DbType and size in the order of the @n placeholders. SetBaza
 * must run before any database method, and SetUprawnienia before Usun, because both references
 * start unset. DajNrKol, OdznaczDomyslne, UstawDomyslny and DajDomyslny add numbering and the
 * single default address per firm on top of the basic reads and writes.
 */
using System;
using System.Data;
using Infra.Bazy;
using Infra.Bezpieczenstwo;
using Infra.Standardy;
using Infra.Formy;

namespace Infra.GarmeTor
{
	[InitDb()]//Inicjujemy baze
	[InitUpr()]
	public class XFirmaCechyKoresp : IKlasaDziedzinowa
	{
        //Baza danych
        public int okresO;
		/// <summary>
		/// The four fields okresO, sySlow, syPodm and nrKol form the key that every lookup, update
		/// and delete uses in its where clause.
		/// </summary>
		public string sySlow="" ;
		public string syPodm="" ;
		public int nrKol;
		/// <summary>
		/// Starts at the parsed date rather than DateTime.MinValue, and DataRow2XFirmaCechyKoresp
		/// keeps this value whenever the column is missing or cannot be parsed.
		/// </summary>
		public DateTime dataObowOd=Convert.ToDateTime("1-1-1753") ;
		public string syKraj="" ;
		public string naSkrFirmy="" ;
		public string naFirmy1="" ;
		public string naFirmy2="" ;
		public string naFirmy3="" ;
		public string naFirmy4="" ;
		public string kodPoczt="" ;
		public int idPocztaMiejsc;
		public int idMiejscowosc;
		public string ulica="" ;
		public string nrDomu="" ;
		public string nrLokalu="" ;
		/// <summary>
		/// Marks the firm's default correspondence address; UstawDomyslny and OdznaczDomyslne
		/// change it in the table, not in this field.
		/// </summary>
		public bool domyslny;
        /// <summary>
        /// oper and dataCzas record a login and a time stamp; Usun fills them from upr and the
        /// clock before deleting.
        /// </summary>
        public string oper = "";
        public DateTime dataCzas = Convert.ToDateTime("1-1-1753");

        //Dostep do bazy	
        static private DostepBd baza;
        /// <summary>
        /// Both baza and upr are static, so every instance and every thread shares the same
        /// connection object and permission data.
        /// </summary>
        static private Uprawnienia upr;
        static public void SetBaza(DostepBd baza1)
        {
            baza = baza1;
        }
        
        static public void SetUprawnienia(Uprawnienia upr1)
        {
            upr = upr1;
        }

        //Konstruktor z polami
        public XFirmaCechyKoresp(int okresO, string sySlow, string syPodm, int nrKol, DateTime dataObowOd, string syKraj, string naSkrFirmy, string naFirmy1, string naFirmy2, 
                        string naFirmy3, string naFirmy4, string kodPoczt, int idPocztaMiejsc, int idMiejscowosc, string ulica, string nrDomu, string nrLokalu, bool domyslny, string oper, DateTime dataCzas)
        {
              this.okresO=okresO;
              this.sySlow=sySlow;
              this.syPodm=syPodm;
              this.nrKol=nrKol;
              this.dataObowOd=dataObowOd;
              this.syKraj=syKraj;
              this.naSkrFirmy=naSkrFirmy;
              this.naFirmy1=naFirmy1;
              this.naFirmy2=naFirmy2;
              this.naFirmy3=naFirmy3;
              this.naFirmy4=naFirmy4;
              this.kodPoczt=kodPoczt;
              this.idPocztaMiejsc=idPocztaMiejsc;
              this.idMiejscowosc=idMiejscowosc;
              this.ulica=ulica;
              this.nrDomu=nrDomu;
              this.nrLokalu=nrLokalu;
              this.domyslny=domyslny;
              this.oper=oper;
              this.dataCzas=dataCzas;
         }

        //Konstruktor bezparametrowy
         public XFirmaCechyKoresp()
         {
         }

    //	 Wczytanie wszystkich danych tabeli do obiektu typu DataSett
    //   Korzysta z: DostepBD.cs
         static public DataSet DajWszystko(System.Data.DataSet ds)
         {
             baza.PolDajDS_DA(@"select okresO, sySlow, syPodm, nrKol, dataObowOd, syKraj, naSkrFirmy, naFirmy1, naFirmy2, naFirmy3, naFirmy4, kodPoczt, idPocztaMiejsc, idMiejscowosc, ulica, nrDomu, nrLokalu, domyslny, oper, dataCzas from XFirmaCechyKoresp", "XFirmaCechyKoresp", ds);
             // Setting the key enables DataRowCollection.Find on these columns and makes the table
             // reject a second row with the same key; the select returns lower-case column names,
             // so this lookup relies on the case-insensitive fallback of DataColumnCollection.
             ds.Tables["XFirmaCechyKoresp"].PrimaryKey = new DataColumn[]{ds.Tables["XFirmaCechyKoresp"].Columns["OkresO"], ds.Tables["XFirmaCechyKoresp"].Columns["SySlow"], ds.Tables["XFirmaCechyKoresp"].Columns["SyPodm"], ds.Tables["XFirmaCechyKoresp"].Columns["NrKol"]};
             return ds;
         	}
	
    //Wczytanie z bazy jednego obiektu na podstawie klucza
    //Uzywa: DostepBD.cs, DataRow2Obiekt()
        static public XFirmaCechyKoresp DajObiekt(int okresO, string sySlow, string syPodm, int nrKol)
        {
            // The key is unique, so at most one row is expected and only the first is read; no row
            // leaves the result null.
            DataTable dt = baza.PolDajDT_DA(@"select okresO, sySlow, syPodm, nrKol, dataObowOd, syKraj, naSkrFirmy, naFirmy1, naFirmy2, naFirmy3, naFirmy4, kodPoczt, idPocztaMiejsc, idMiejscowosc, ulica, nrDomu, nrLokalu, domyslny, oper, dataCzas from XFirmaCechyKoresp where OkresO=@0 AND SySlow=@1 AND SyPodm=@2 AND NrKol=@3", okresO, DbType.Int16, 2, sySlow, DbType.AnsiString, sySlow.Length, syPodm, DbType.AnsiString, syPodm.Length, nrKol, DbType.Int16, 2);
            XFirmaCechyKoresp result = null; 	
            if(dt.Rows.Count>0) result = DataRow2XFirmaCechyKoresp(dt.Rows[0]);
            return result;
        }
	
    //Sprawdza czy w bazie jest obiekt o danym kluczu
    //Uzywa: DostepBD.cs
        static public bool CzyIstnieje(int okresO, string sySlow, string syPodm, int nrKol)
        {         
            // Counts matching rows rather than loading them, so only the existence test crosses to
            // the caller.
            return baza.PolDajInt(@"select count(*) from XFirmaCechyKoresp where OkresO=@0 AND SySlow=@1 AND SyPodm=@2 AND NrKol=@3", okresO, DbType.Int16, 2, sySlow, DbType.AnsiString, sySlow.Length, syPodm, DbType.AnsiString, syPodm.Length, nrKol, DbType.Int16, 2)>0;
        }
	
    //Dopisanie do bazy danych pojedynczego obiektu (rekordu)
    //Uzywa: DostepBD.cs
	    public bool Dopisz()
        {
            // Errors from PolBezW are not caught here, so the method either throws or returns
            // true; a duplicate key surfaces as an exception from the database.
            baza.PolBezW("insert into XFirmaCechyKoresp(OkresO, SySlow, SyPodm, NrKol, DataObowOd, SyKraj, NaSkrFirmy, NaFirmy1, NaFirmy2, NaFirmy3, NaFirmy4, KodPoczt, IdPocztaMiejsc, IdMiejscowosc, Ulica, NrDomu, NrLokalu, Domyslny, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, @6, @7, @8, @9, @10, @11, @12, @13, @14, @15, @16, @17, @18, @19)", okresO, DbType.Int16, 2, sySlow, DbType.AnsiString, sySlow.Length, syPodm, DbType.AnsiString, syPodm.Length, nrKol, DbType.Int16, 2, dataObowOd, DbType.DateTime, 4, syKraj, DbType.AnsiString, syKraj.Length, naSkrFirmy, DbType.AnsiString, naSkrFirmy.Length, naFirmy1, DbType.AnsiString, naFirmy1.Length, naFirmy2, DbType.AnsiString, naFirmy2.Length, naFirmy3, DbType.AnsiString, naFirmy3.Length, naFirmy4, DbType.AnsiString, naFirmy4.Length, kodPoczt, DbType.AnsiString, kodPoczt.Length, idPocztaMiejsc, DbType.Int16, 2, idMiejscowosc, DbType.Int16, 2, ulica, DbType.AnsiString, ulica.Length, nrDomu, DbType.AnsiString, nrDomu.Length, nrLokalu, DbType.AnsiString, nrLokalu.Length, domyslny, DbType.Boolean, 1, oper, DbType.AnsiString, oper.Length, dataCzas, DbType.DateTime, 4);
            return true;
        }

    //Modyfikacja obiektu w bazie danych
    //Uzywa: DostepBD.cs
	    public bool Modyfikuj()
        {
            // The key columns are written with the same values used in the where clause, so this
            // cannot move a row to a new key; if no row has the current key nothing changes and
            // the method still returns true.
            baza.PolBezW("update XFirmaCechyKoresp set OkresO=@0, SySlow=@1, SyPodm=@2, NrKol=@3, DataObowOd=@4, SyKraj=@5, NaSkrFirmy=@6, NaFirmy1=@7, NaFirmy2=@8, NaFirmy3=@9, NaFirmy4=@10, KodPoczt=@11, IdPocztaMiejsc=@12, IdMiejscowosc=@13, Ulica=@14, NrDomu=@15, NrLokalu=@16, Domyslny=@17, Oper=@18, DataCzas=@19 where OkresO=@20 and SySlow=@21 and SyPodm=@22 and NrKol=@23", okresO, DbType.Int16, 2, sySlow, DbType.AnsiString, sySlow.Length, syPodm, DbType.AnsiString, syPodm.Length, nrKol, DbType.Int16, 2, dataObowOd, DbType.DateTime, 4, syKraj, DbType.AnsiString, syKraj.Length, naSkrFirmy, DbType.AnsiString, naSkrFirmy.Length, naFirmy1, DbType.AnsiString, naFirmy1.Length, naFirmy2, DbType.AnsiString, naFirmy2.Length, naFirmy3, DbType.AnsiString, naFirmy3.Length, naFirmy4, DbType.AnsiString, naFirmy4.Length, kodPoczt, DbType.AnsiString, kodPoczt.Length, idPocztaMiejsc, DbType.Int16, 2, idMiejscowosc, DbType.Int16, 2, ulica, DbType.AnsiString, ulica.Length, nrDomu, DbType.AnsiString, nrDomu.Length, nrLokalu, DbType.AnsiString, nrLokalu.Length, domyslny, DbType.Boolean, 1, oper, DbType.AnsiString, oper.Length, dataCzas, DbType.DateTime, 4, okresO, DbType.Int16, 2, sySlow, DbType.AnsiString, sySlow.Length, syPodm, DbType.AnsiString, syPodm.Length, nrKol, DbType.Int16, 2);
            return true;
        }
	
    //Usuwanie rekordu bazy danych
    //Uzywa: DostepBD.cs
	    public bool Usun()
        {
            // The row is first rewritten with the deleting login and time, then deleted, so both
            // statements share one transaction when this call opens it.
            baza.OtworzPolaczenie();
            // Only when OtworzTransakcje returns true does this method commit or roll back and
            // close the connection; otherwise it leaves both open.
            bool otwarto = baza.OtworzTransakcje();
            oper = upr.Login;
            dataCzas = DateTime.Now;
            try
            {
                // Modyfikuj writes the new oper and dataCzas into the row just before it is
                // removed.
                Modyfikuj();
                baza.PolBezW("delete from XFirmaCechyKoresp where OkresO=@0 and SySlow=@1 and SyPodm=@2 and NrKol=@3 ", okresO, DbType.Int16, 2, sySlow, DbType.AnsiString, sySlow.Length, syPodm, DbType.AnsiString, syPodm.Length, nrKol, DbType.Int16, 2);
                if (otwarto)
                {
                    baza.ZamknijTransakcje(true);
                    baza.ZamknijPolaczenie();
                }
            }
            catch (Exception e)
            {
                if (otwarto)
                {
                    baza.ZamknijTransakcje(false);
                    baza.ZamknijPolaczenie();
                }
                // The exception is rethrown after any rollback, so the caller still sees the
                // failure and the method never returns false.
                throw e;
            }
        return true;
        }
	
    /**********************************************************/
	/* Pomocnicze funkcje klasy                              */
	/**********************************************************/
	
	/*	DataRow2XFirmaCechyKoresp
	 *	Tworzy obiekt typu XFirmaCechyKoresp z DataRow. Musi we wczytywanym DataRow nazwy kolumn odpowiadaja nazwom
	 *	pol klasy
	 */
		static public XFirmaCechyKoresp DataRow2XFirmaCechyKoresp(DataRow dr)
		{
			// Reads columns by name, so DataRows from any of the select methods here fit,
			// including the form query where the two city id columns hold names.
			XFirmaCechyKoresp x ;
			try
			{
				x = new XFirmaCechyKoresp();
				// Each field is copied in its own try so that a missing column or a bad value
				// leaves only that field at its default; for example a null OkresO turns into an
				// empty string, Int32.Parse throws, and okresO stays 0.
				try{x.okresO = Int32.Parse(dr["OkresO"].ToString());}catch{}
				try{x.sySlow = dr["SySlow"].ToString();}catch{}
				try{x.syPodm = dr["SyPodm"].ToString();}catch{}
				try{x.nrKol = Int32.Parse(dr["NrKol"].ToString());}catch{}
				try{x.dataObowOd = DateTime.Parse(dr["DataObowOd"].ToString());}catch{}
				try{x.syKraj = dr["SyKraj"].ToString();}catch{}
				try{x.naSkrFirmy = dr["NaSkrFirmy"].ToString();}catch{}
				try{x.naFirmy1 = dr["NaFirmy1"].ToString();}catch{}
				try{x.naFirmy2 = dr["NaFirmy2"].ToString();}catch{}
				try{x.naFirmy3 = dr["NaFirmy3"].ToString();}catch{}
				try{x.naFirmy4 = dr["NaFirmy4"].ToString();}catch{}
				try{x.kodPoczt = dr["KodPoczt"].ToString();}catch{}
				try{x.idPocztaMiejsc = Int32.Parse(dr["IdPocztaMiejsc"].ToString());}catch{}
				try{x.idMiejscowosc = Int32.Parse(dr["IdMiejscowosc"].ToString());}catch{}
				try{x.ulica = dr["Ulica"].ToString();}catch{}
				try{x.nrDomu = dr["NrDomu"].ToString();}catch{}
				try{x.nrLokalu = dr["NrLokalu"].ToString();}catch{}
				// Boolean.Parse accepts the text "True" or "False", which is what a bit column
				// gives through ToString.
				try{x.domyslny = Boolean.Parse(dr["Domyslny"].ToString());}catch{}
                try { x.oper = dr["Oper"].ToString(); }catch { }
                try { x.dataCzas = DateTime.Parse(dr["DataCzas"].ToString()); }catch { }
				return x;
			}
			catch 
			{
				// Every field step swallows its own error, so this outer catch is reached only if
				// construction itself throws.
				return null;
			}
		}

    /*	SzukajPozWDT
     *	Szuka w DataTable pozycji o kluczu identycznym jak obiekt x
     *  Zwraca indeks wiersza z DataTable. W przypadku nieznalezienia zwraca -1
     */
		static public int SzukajPozWDT(XFirmaCechyKoresp  x, DataTable dt)
		{
			// A null object has no key to compare, so it returns -1 just like a row that is not
			// found.
			if(x != null)
			{
				int i = 0;
				// Compares the text form of each key cell with the text form of the field; for
				// okresO 5 the cell must read "5", so cell "05" would not match. The search is
				// linear and stops at the first match.
				while           (i < dt.Rows.Count &&
				    !(dt.Rows[i]["OkresO"].ToString() == x.okresO.ToString()&&
				    dt.Rows[i]["SySlow"].ToString() == x.sySlow.ToString()&&
				    dt.Rows[i]["SyPodm"].ToString() == x.syPodm.ToString()&&
				    dt.Rows[i]["NrKol"].ToString() == x.nrKol.ToString())) i++;
				if(i != dt.Rows.Count) return i;
				else return -1;
			}
			else return -1;
		}
		
	/*	SzukajPozWDTPoKolumnie
	 *	Szuka w DataTable pozycji dla ktorej wartosc kolumny 'nazwaKolumny' jest rowna 'wartKolumny'
	 *  Zwraca wyszukany obiekt typu XFirmaCechyKoresp. W przypadku nieznalezienia zwraca null
	 */
		static public XFirmaCechyKoresp SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt)
		{
			try
			{
				int i = 0;
				// A column name not in the table makes the indexer throw, and the catch then turns
				// that into null too, so null means either no match or a bad column name.
				while(i < dt.Rows.Count && dt.Rows[i][nazwaKolumny].ToString() != wartKolumny)
					i++;
				if(i == dt.Rows.Count) return null;
				else return DataRow2XFirmaCechyKoresp(dt.Rows[i]);
			}
			catch 
			{
				return null;
			}
		}

    /**********************************************************/
    /* Implementacja IKlasaDziedzinowa                        */
    /**********************************************************/
		
		//	Nieobslugiwane - zwraca null
		public IKlasaDziedzinowa I_PobierzObiekt(string klucz)
        {
               // The four IKlasaDziedzinowa methods ignore their arguments and always give back
               // the fixed null, false or empty string.
               return null;
        }

	//	Nieobslugiwane - zwraca false
		public bool I_SprawdzPoprawnosc(string klucz)
        {
              return false;
        }

	//	Nieobslugiwane - zwraca pusty opis
		public string I_PobierzOpis(string klucz)
		   {
                return "";
           }

	//	Nieobslugiwane - zwraca pusty klucz
		public string I_DajKlucz()
		   {
	           return "";
		   }

	/**********************************************************/
	/* 	Nowe funkcje                                  */
	/**********************************************************/

 
	/*	Wczytanie wszystkich danych tabeli do obiektu typu DataSet z danego okresu oplat.
	 *	Korzysta z: DostepBD.cs
	 */
	static public DataSet DajWszystkoOkresO(int okresO, DataSet ds)
    {
        // Passes okresO as Int32 of size 4 here, while the other queries pass it as Int16 of size
        // 2.
        baza.PolDajDS_DA(@"select okresO, sySlow, syPodm, nrKol, dataObowOd, syKraj, naSkrFirmy, naFirmy1, naFirmy2, naFirmy3, naFirmy4, kodPoczt, idPocztaMiejsc, idMiejscowosc, ulica, nrDomu, nrLokalu, domyslny, oper, dataCzas from XFirmaCechyKoresp where OkresO=@0", "XFirmaCechyKoresp", ds, okresO, DbType.Int32, 4);
        ds.Tables["XFirmaCechyKoresp"].PrimaryKey = new DataColumn[]{ds.Tables["XFirmaCechyKoresp"].Columns["OkresO"], ds.Tables["XFirmaCechyKoresp"].Columns["SySlow"], ds.Tables["XFirmaCechyKoresp"].Columns["SyPodm"], ds.Tables["XFirmaCechyKoresp"].Columns["NrKol"]};
        return ds;
    }
    
    /* Wczytanie wszystkich danych tabeli do obiektu typu DataSet z wyszukanymi Slownikami dla DataFormAdresyKoresp
     * Korzysta z: DostepBD.cs
     */
    static public DataSet DajWszystkoDlaDFAdresyKoresp(DataSet ds, int okresO)
    {
        // Joins XSlMiast twice to put city names in place of the two id columns while keeping the
        // column names; an address whose id has no city row is left out of the result.
        baza.PolDajDS_DA(@"select k.okresO, k.sySlow, k.syPodm, k.nrKol, k.dataObowOd, k.syKraj, k.naSkrFirmy, k.naFirmy1, k.naFirmy2, k.naFirmy3, k.naFirmy4, k.kodPoczt, mp.NMiasta as idPocztaMiejsc, m.NMiasta as idMiejscowosc, k.ulica, k.nrDomu, k.nrLokalu, k.domyslny, k.oper, k.dataCzas from XFirmaCechyKoresp k, XSlMiast mp, XSlMiast m where k.OkresO=@0 AND mp.NrMiasta=k.IdPocztaMiejsc AND m.NrMiasta=k.IdMiejscowosc", "XFirmaCechyKoresp", ds, okresO, DbType.Int16, 2);
        // The key is set on the joined table too, so callers can use Find on it the same way as
        // with DajWszystko.
        ds.Tables["XFirmaCechyKoresp"].PrimaryKey = new DataColumn[]{ds.Tables["XFirmaCechyKoresp"].Columns["OkresO"], ds.Tables["XFirmaCechyKoresp"].Columns["SySlow"], ds.Tables["XFirmaCechyKoresp"].Columns["SyPodm"], ds.Tables["XFirmaCechyKoresp"].Columns["NrKol"]};
        return ds;
    }

    /*	DajNrKol
	 *	Dla danej firmy wyszukuje najwyzszy jej NrKol i zwraca ten numer zwiekszony o 1. Jesli nie ma to zwraca 1.
	 *	Uzywa: DostepBD.cs
	 */
	static public int DajNrKol(int okresO, string sySlow, string syPodm)
    {
        // MAX over no rows gives NULL; COALESCE turns that into 0, so the first entry of a
        // firm gets number 1. Two callers running at once can get the same number. A database
        // fault is passed on to the caller.
        return baza.PolDajInt(@"select COALESCE(MAX(NrKol), 0) from XFirmaCechyKoresp WHERE OkresO=@0 AND SySlow=@1 AND SyPodm=@2", okresO, DbType.Int16, 2, sySlow, DbType.String, sySlow.Length, syPodm , DbType.String, syPodm.Length) + 1;
    }

    /* OdznaczDomyslne
     * Odznacza wszystkie domyslne adresy kores. dla danej firmy
     * Uzywa: DostepBD.cs
     */
    static public void OdznaczDomyslne(int okresO, string sySlow, string syPodm)
    {
        // Clears the flag on every address of the firm in the given period; no row is then marked
        // default until one is set again.
        baza.PolBezW("update XFirmaCechyKoresp SET Domyslny=0 WHERE OkresO=@0 AND SySlow=@1 AND SyPodm=@2", okresO, DbType.Int16, 2, sySlow, DbType.String, sySlow.Length, syPodm, DbType.String, syPodm.Length);
    }

    /* UstawDomyslny
     * Odznacza wszystkie domyslne adresy korespondencyjne dla danej firmy i zaznacza ten obiekt jako domyslny, jesli pole 'domyslny' nie jest ustawione
     * Uzywa: DostepBD.cs
     */
    public void UstawDomyslny()
    {
        // Both updates run in one transaction, so a failure between them cannot leave the firm
        // with its old default cleared and no new one set.
        baza.OtworzPolaczenie(); 
        baza.OtworzTransakcje();
        try
        {
            // Clears every default of the firm, this row included, before the optional set below.
            baza.PolBezW("Update XFirmaCechyKoresp SET Domyslny=0 WHERE OkresO=@0 AND SySlow=@1 AND SyPodm=@2", okresO, DbType.Int16, 2, sySlow, DbType.String, sySlow.Length, syPodm, DbType.String, syPodm.Length);
            // The set runs only when the in-memory flag is false, so the call toggles: if domyslny
            // was true, the row ends up cleared and the firm has no default. The field itself is
            // not changed.
            if (domyslny==false)
                baza.PolBezW("Update XFirmaCechyKoresp SET Domyslny=1 WHERE OkresO=@0 AND SySlow=@1 AND SyPodm=@2 AND NrKol=@3", okresO, DbType.Int16, 2, sySlow, DbType.String, sySlow.Length, syPodm, DbType.String, syPodm.Length, nrKol, DbType.Int16, 2);

            baza.ZamknijTransakcje(true); 
            baza.ZamknijPolaczenie();
        }
        catch (Exception e)
        {
            // Rolls back both updates and closes the connection before rethrowing, unlike Usun,
            // which does this only when it opened the transaction itself.
            baza.ZamknijTransakcje(false); 
            baza.ZamknijPolaczenie();
            throw e;
        }

    }

    /* DajDomyslny
     * Wczytuje domyslny obiekt z danej firmy. Jak nie ma domyslnego zwraca 'null'
     * Uzywa: DostepBD.cs
     */
    static public XFirmaCechyKoresp DajDomyslny(int okresO, string sySlow, string syPodm)
    {
        // The where clause takes only rows flagged as default.
        DataTable dt = baza.PolDajDT_DA(@"select okresO, sySlow, syPodm, nrKol, dataObowOd, syKraj, naSkrFirmy, naFirmy1, naFirmy2, naFirmy3, naFirmy4, kodPoczt, idPocztaMiejsc, idMiejscowosc, ulica, nrDomu, nrLokalu, domyslny, oper, dataCzas from XFirmaCechyKoresp where OkresO=@0 AND SySlow=@1 AND SyPodm=@2 AND Domyslny=1", okresO, DbType.Int16, 2, sySlow, DbType.AnsiString, sySlow.Length, syPodm, DbType.AnsiString, syPodm.Length);
        // With no flagged row the result stays null; with several, the first row the query returns
        // is used, and no order is given.
        XFirmaCechyKoresp result = null; if (dt.Rows.Count > 0) result = DataRow2XFirmaCechyKoresp(dt.Rows[0]);
        return result;
    }
	} //Koniec class XFirmaCechyKoresp
} //Koniec namespace
