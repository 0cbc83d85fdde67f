/*
 * Maps rows of the EMTypyAsort table to objects and back through a static DostepBd and Uprawnienia
 * shared by every instance, so SetBaza and SetUprawnienia must run before any query. Static
 * methods load whole or per-period DataSets, single rows, existence counts, the next numeric
 * symbol and LIKE-based prefix matches. Instance methods insert, update and delete the row keyed
 * by okresO and syTypAs. Modyfikuj opens its own connection and transaction only when none is
 * open. Usun opens them first and calls Modyfikuj before the delete, so both statements share one
 * transaction. The I_ methods accept either a bare symbol or a period and a symbol joined by a
 * newline.
 */
using System;
using System.Data;
using Infra.Bazy;
using Infra.Bezpieczenstwo;
using Infra.Standardy;
using Infra.Formy;
using Infra.GarmeTor;
using Infra.GarmeTor.Refleksja;

namespace Infra.NEM
{
    [InitDb]
    [InitUpr]
    public class EMTypyAsort: IKlasaDziedzinowa, IDajWszystko, INazwaSkr, INazwaPelna
    {
        public int? okresO;

        public string syTypAs;

        public string sySlow;

        public string naTypAs;

        public string opis;

        public string status;

        public bool? aktywny;

        public string oper;

        public DateTime? dataCzas;
        
        /// <summary>
        /// Static, so every instance and every static method uses whichever connection SetBaza
        /// stored last.
        /// </summary>
        static DostepBd baza;

        static Uprawnienia upr;

        public static void SetBaza(DostepBd baza1)
        { baza = baza1; }
        public static void SetUprawnienia(Uprawnienia upr1)
        { upr = upr1; }

        public EMTypyAsort(int? okresO, string syTypAs, string sySlow, 
			string naTypAs, string opis, string status, bool? aktywny, string oper, 
			DateTime? dataCzas)
        {
            this.okresO = okresO;
            this.syTypAs = syTypAs;
            this.sySlow = sySlow;
            this.naTypAs = naTypAs;
            this.opis = opis;
            this.status = status;
            this.aktywny = aktywny;
            this.oper = oper;
            this.dataCzas = dataCzas;
            
        }

        public EMTypyAsort()
        {
        }

        /// <summary>
        /// Loads rows of every period. The primary key on OkresO and SyTypAs lets callers use
        /// Rows.Find. The columns come back as okresO and syTypAs, and DataColumnCollection falls
        /// back to a case-insensitive match on name.
        /// </summary>
        public static DataSet DajWszystko(DataSet ds)
        {
			baza.PolDajDS_DA("select okresO, syTypAs, sySlow, naTypAs, opis, status, aktywny, oper, dataCzas from EMTypyAsort", "EMTypyAsort", ds);
			ds.Tables["EMTypyAsort"].PrimaryKey = new DataColumn[] {ds.Tables["EMTypyAsort"].Columns["OkresO"], ds.Tables["EMTypyAsort"].Columns["SyTypAs"]};
            return ds;
        }

        public static EMTypyAsort DajObiekt(int? okresO, string syTypAs)
        {
          // Each parameter is passed as a value, DbType and size triple. A null becomes DBNull
          // with size 1, and okresO is sent as Int16 with size 2. The result is null when no row
          // matches, and only the first row is used.
          DataTable dt = baza.PolDajDT_DA("select okresO, syTypAs, sySlow, naTypAs, opis, status, aktywny, oper, dataCzas from EMTypyAsort where OkresO=@0 AND SyTypAs=@1", okresO != null ? (object)okresO : DBNull.Value, DbType.Int16, okresO != null ? 2 : 1, syTypAs != null ? (object)syTypAs : DBNull.Value, DbType.AnsiString, syTypAs == null ?1:syTypAs.Length);
          EMTypyAsort ent = null;
          if(dt.Rows.Count > 0)
            ent = DataRow2EMTypyAsort(dt.Rows[0]);
            return ent;
        }

 
        public static bool CzyIstnieje(int? okresO, string syTypAs)
        {
            return baza.PolDajInt("select count(*) from EMTypyAsort where OkresO=@0 AND SyTypAs=@1", okresO != null ? (object)okresO : DBNull.Value, DbType.Int16, okresO != null ? 2 : 1, syTypAs != null ? (object)syTypAs : DBNull.Value, DbType.AnsiString, syTypAs == null ?1:syTypAs.Length) > 0;
        }


        public bool Dopisz()
        {
            // Oper is taken from upr.Login and DataCzas from the server's GetDate(), so the
            // object's own oper and dataCzas fields are not written. Returns true once PolBezW
            // returns.
            baza.PolBezW("insert into EMTypyAsort(OkresO, SyTypAs, SySlow, NaTypAs, Opis, Status, Aktywny, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, @6, @7, GetDate())", okresO != null ? (object)okresO : DBNull.Value, DbType.Int16, okresO != null ? 2 : 1, syTypAs != null ? (object)syTypAs : DBNull.Value, DbType.AnsiString, syTypAs == null ?1:syTypAs.Length, sySlow != null ? (object)sySlow : DBNull.Value, DbType.AnsiString, sySlow == null ?1:sySlow.Length, naTypAs != null ? (object)naTypAs : DBNull.Value, DbType.AnsiString, naTypAs == null ?1:naTypAs.Length, opis != null ? (object)opis : DBNull.Value, DbType.AnsiString, opis == null ?1:opis.Length, status != null ? (object)status : DBNull.Value, DbType.AnsiString, status == null ?1:status.Length, aktywny != null ? (object)aktywny : DBNull.Value, DbType.Boolean, aktywny != null ? 1 : 1, upr.Login, DbType.AnsiString, upr.Login.Length);
            return true;
        }

        public bool Usun()
        {
			baza.OtworzPolaczenie();                
			// tranz tells whether this call opened the transaction. Only then is it committed or
			// rolled back here, so an outer caller's transaction is left for that caller to close.
			bool tranz = baza.OtworzTransakcje();
			oper = upr.Login;
			dataCzas = DateTime.Now;
			try
			{
				// Rewrites the row with the deleting user's login first, so the last change
				// recorded before the delete names who removed it. Because no transaction is
				// opened by Usun's caller, Modyfikuj takes its no-new-transaction branch and runs
				// inside Usun's.
				Modyfikuj();//modyfikacja elementu pozwalajaca na identyfikacje usunietych danych
				baza.PolBezW("delete from EMTypyAsort where OkresO=@0 and SyTypAs=@1 ", okresO != null ? (object)okresO : DBNull.Value, DbType.Int16, okresO != null ? 2 : 1, syTypAs != null ? (object)syTypAs : DBNull.Value, DbType.AnsiString, syTypAs == null ?1:syTypAs.Length);
                if (tranz) //jesli zostala otwarta nowa transakcja - zamknij ja
                {
                        baza.ZamknijTransakcje(true);
                        baza.ZamknijPolaczenie();
                }
 			}
			catch (Exception ex)
			{
				if (tranz) //jesli zostala otwarta nowa transakcja - wycofaj ja
				{
						baza.ZamknijTransakcje(false);
						baza.ZamknijPolaczenie();
				}
				throw ex;
			}
			return true;
        }
        public static EMTypyAsort DataRow2EMTypyAsort(DataRow dr)
        {
            try
            {
                EMTypyAsort x = new EMTypyAsort();                
                // Each field is parsed on its own, so a missing column or unparsable value leaves
                // only that field null. For example, a DBNull in Aktywny gives "" from ToString,
                // bool.Parse throws, and aktywny stays null.
                try{ x.okresO = int.Parse(dr["OkresO"].ToString());}catch{}
                try{	x.syTypAs = dr["SyTypAs"].ToString();}catch{}
                try{	x.sySlow = dr["SySlow"].ToString();}catch{}
                try{	x.naTypAs = dr["NaTypAs"].ToString();}catch{}
                try{	x.opis = dr["Opis"].ToString();}catch{}
                try{	x.status = dr["Status"].ToString();}catch{}
                try{	x.aktywny = bool.Parse(dr["Aktywny"].ToString());}catch{}
                try{	x.oper = dr["Oper"].ToString();}catch{}
                try{	x.dataCzas = DateTime.Parse(dr["DataCzas"].ToString());}catch{}
                return x;
            }
            catch { return null; }
        }

        /// <summary>
        /// Linear scan comparing string forms of the key. A null okresO compares as "" and a null
        /// syTypAs is matched against "". Returns the row index, or -1 for no match or a null x.
        /// </summary>
        public static int SzukajPozWDT(EMTypyAsort x, DataTable dt)
        {
            if(x != null )
            {            
                int i=0;
                for(; i<dt.Rows.Count 
                    && (dt.Rows[i]["OkresO"].ToString() != x.okresO.ToString() 
                    || dt.Rows[i]["SyTypAs"].ToString() != (x.syTypAs ?? "")); i++);
                if( i != dt.Rows.Count )
                    return i;
                else return -1;
            }
            else
                return -1;
        }

        /// <summary>
        /// Returns the first row whose column text equals wartKolumny, converted to an entity. A
        /// missing column throws inside the try and yields null, the same result as no match.
        /// </summary>
        public static EMTypyAsort SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt)
        {
            try
            {                
                int i = 0;
                
                for (; i < dt.Rows.Count && dt.Rows[i][nazwaKolumny].ToString() != wartKolumny; i++) ;

                if (i == dt.Rows.Count) return null;
                return EMTypyAsort.DataRow2EMTypyAsort(dt.Rows[i]);
            }
            catch { return null; }
        }

        public bool Modyfikuj()
        {
			// Set only when this call opened the connection and transaction, so only then does it
			// commit or roll back at the end.
			bool transakcja = false;
	        try
	        {
				if (!baza.CzyOtwarta())
				{
					baza.OtworzPolaczenie();                
					baza.OtworzTransakcje();
					transakcja = true;
				}
				// The WHERE clause uses the same okresO and syTypAs as the SET clause, so this
				// method cannot change a row's key. It only rewrites the other columns, plus Oper
				// from the login and DataCzas from GetDate().
				baza.PolBezW("update EMTypyAsort set OkresO=@0, SyTypAs=@1, SySlow=@2, NaTypAs=@3, Opis=@4, Status=@5, Aktywny=@6, Oper=@7, DataCzas=GetDate() where OkresO=@8 and SyTypAs=@9", okresO != null ? (object)okresO : DBNull.Value, DbType.Int16, okresO != null ? 2 : 1, syTypAs != null ? (object)syTypAs : DBNull.Value, DbType.AnsiString, syTypAs == null ?1:syTypAs.Length, sySlow != null ? (object)sySlow : DBNull.Value, DbType.AnsiString, sySlow == null ?1:sySlow.Length, naTypAs != null ? (object)naTypAs : DBNull.Value, DbType.AnsiString, naTypAs == null ?1:naTypAs.Length, opis != null ? (object)opis : DBNull.Value, DbType.AnsiString, opis == null ?1:opis.Length, status != null ? (object)status : DBNull.Value, DbType.AnsiString, status == null ?1:status.Length, aktywny != null ? (object)aktywny : DBNull.Value, DbType.Boolean, aktywny != null ? 1 : 1, upr.Login, DbType.AnsiString, upr.Login.Length, okresO != null ? (object)okresO : DBNull.Value, DbType.Int16, okresO != null ? 2 : 1, syTypAs != null ? (object)syTypAs : DBNull.Value, DbType.AnsiString, syTypAs == null ?1:syTypAs.Length);
               //Aktualizacja tabeli TPKOpis 
	            //sprawdzenie czy parametr o numerze 05 TPK jest ustawiony
		        IParametr prm = new CntrlRefleksja(upr).DajParametr("NFK.dll", "Infra.NFK.FKParGlob", "05AktTPK", okresO ?? CntrlXOkresy.okresFirmy.okresO); 
		        // The 05AktTPK parameter is read through reflection from NFK for the row's period,
		        // or the firm's period when okresO is null. Only the exact string "True" triggers
		        // renaming the analytics in XTPKOpis, inside the same transaction.
		        if (prm != null && prm.DajWartosc() == "True")
			        XTPKOpis.AktualizujNazweAnalityki(okresO ?? CntrlXOkresy.okresFirmy.okresO, sySlow, syTypAs, DajNazweSkr(), DajNazwePelna());
				if (transakcja)
				{
					upr.DajDostepBd().ZamknijTransakcje(true);
					upr.DajDostepBd().ZamknijPolaczenie();
				}
				return true;				
			}
			catch (Exception ex)
			{
				if (transakcja)
				{
					upr.DajDostepBd().ZamknijTransakcje(false);
					upr.DajDostepBd().ZamknijPolaczenie();
				}
				throw ex;
			}			
        }


        //f-y niestandardowe

        public static DataSet DajWszystkoDlaOkresu(DataSet ds, int okresO)
        {
            // Same as DajWszystko but filtered to one period, with the same primary key set for
            // lookups.
            baza.PolDajDS_DA("select okresO, syTypAs, sySlow, naTypAs, opis, status, aktywny, oper, dataCzas from EMTypyAsort where okresO=@0", "EMTypyAsort", ds, okresO, DbType.Int16, 2);
            ds.Tables["EMTypyAsort"].PrimaryKey = new DataColumn[] { ds.Tables["EMTypyAsort"].Columns["OkresO"], ds.Tables["EMTypyAsort"].Columns["SyTypAs"] };
            return ds;
        }

        public static int DajNumerKolejny(int okresO)
        {
            int liczbaMax = 0;
            try
            {
                // This takes the highest symbol, longer symbols first so "10" ranks above "9", and
                // parses it as a number. If it is not numeric or the table is empty, it counts as
                // 0, so the result is 1.
                liczbaMax = int.Parse(EMTypyAsort.baza.PolDajStr("Select top 1 SyTypAs from EMTypyAsort where okresO=@0 order by len(SyTypAs) desc, SyTypAs desc", okresO, DbType.Int16, 2));
            }
            catch { }
            // For example, a top symbol "12" gives 13, and "A7" fails to parse and gives 1.
            return liczbaMax + 1;
        }

       /// <summary>
        /// Sprawdza czy w okresie okresO w slowniku EMTypyAsort istnieje element,
        /// ktorego symbol (SyTypAs) od znaku 'n' zaczyna sie od podanego ciagu.
        /// Np. dla CzyIstniejeFragmentEMTypyAsort("LOG/MAG",2,1) szuka wszystkich SyTypAs zaczynajacych
        /// sie od LOG/MAG:
        /// np. LOG/MAG, LOG/MAG/MP, LOG/MAG/SK itd.
        /// Np. dla CzyIstniejeFragmentEMTypyAsort("LOG/MAG",2,2) szuka wszystkich SyTypAs, w ktorych
        /// LOG/MAG zaczyna sie od znaku 2 (przed nim dowolny jeden znak):
        /// np. XLOG/MAG, ZLOG/MAG/MP itd.
        /// </summary>
        /// <param name="syTypAs">ciag znakow</param>
        /// <param name="okresO"></param>
        /// <param name="odZnaku">n</param>
        /// <returns></returns>
        public static bool CzyIstniejeFragmentEMTypyAsort(string syTypAs, int okresO, int odZnaku)
        {            
            // Builds the LIKE pattern. For "LOG/MAG" and odZnaku 2, "LOG/MAG%" gets one '_'
            // prepended, giving "_LOG/MAG%", where '_' matches any single character. With odZnaku
            // 1 or 0 nothing is prepended. Any '%' or '_' inside syTypAs also acts as a wildcard.
            // PadLeft throws if odZnaku is below 1 minus the pattern length.
            string s = syTypAs + "%";
            s = s.PadLeft(s.Length + (odZnaku - 1), '_');
            return (baza.PolDajInt("select count(*) from EMTypyAsort where OkresO=@0 AND SyTypAs LIKE @1",
                    okresO,
                    DbType.Int16,
                    2,
                    s,
                    DbType.AnsiString,
                    s == null ? 1 : s.Length
                ) > 0
            );
        }

        
        public DataSet DajWszystkoOkresO(DataSet ds, string sySlow)
        {
            // Filters on the firm's current period, not on this object's okresO. sySlow is sent as
            // DbType.String, while the other text parameters in this class use AnsiString.
            baza.PolDajDS_DA("select okresO, syTypAs, sySlow, naTypAs, opis, status, aktywny, oper, dataCzas from EMTypyAsort where OkresO=@0 AND SySlow=@1", "EMTypyAsort", ds, Infra.GarmeTor.CntrlXOkresy.okresFirmy.okresO, DbType.Int16, 2, sySlow, DbType.String, sySlow.Length);

            
            ds.Tables["EMTypyAsort"].PrimaryKey = new DataColumn[] { ds.Tables["EMTypyAsort"].Columns["OkresO"], ds.Tables["EMTypyAsort"].Columns["SyTypAs"] };
            return ds;
        }

		public string DajNazwePelna()
		{
			// Short name and description joined by one space after trimming. For example, naTypAs
			// "Stal " and opis " gruba" give "Stal gruba".
			return naTypAs.Trim() + " " + opis.Trim();
		}
			
		public string DajNazweSkr()
		{
			return naTypAs.Trim();
		}
		#region INF-843
		public IKlasaDziedzinowa I_PobierzObiekt(string klucz)
		{
		    // A key without a newline is a bare symbol looked up in the firm's current period.
		    // Otherwise the first part is parsed as the period and the second is the symbol, and
		    // any further parts are ignored.
		    string[] klucze = klucz.Split('\n');
		    if (klucze.Length == 1) 
		          {return DajObiekt(Infra.GarmeTor.CntrlXOkresy.okresFirmy.okresO, klucz);}   
		      else
		          {return DajObiekt(int.Parse(klucze[0]), klucze[1]);}  

		}
		public bool I_SprawdzPoprawnosc(string klucz)
		{
		   // Same key format as I_PobierzObiekt, but answers with a count-based existence check
		   // instead of loading the row.
		   string[] klucze = klucz.Split('\n');
		    if (klucze.Length == 1) 
		          {return CzyIstnieje(Infra.GarmeTor.CntrlXOkresy.okresFirmy.okresO, klucz);}   
		      else
		          {return CzyIstnieje(int.Parse(klucze[0]), klucze[1]);}  
		}
		public string I_PobierzOpis(string klucz)
		{
		    // Returns the short name naTypAs, or null when no row matches the key.
		    string[] klucze = klucz.Split('\n');
		    if (klucze.Length == 1)  
		          { EMTypyAsort ent = DajObiekt(Infra.GarmeTor.CntrlXOkresy.okresFirmy.okresO, klucz); return ent != null ? ent.naTypAs : null;}     
		       else  
		          { EMTypyAsort ent = DajObiekt(int.Parse(klucze[0]), klucze[1]); return ent != null ? ent.naTypAs : null;}    
		}


		/// <summary>
		/// Returns only the symbol, without the period. Passed back to the I_ methods, it therefore
		/// resolves in the firm's current period.
		/// </summary>
		public string I_DajKlucz()
		{return syTypAs;}
		#endregion

	}
}
