using System;
using System.Windows.Forms;
using System.Data;
using Infra.Formy;
using Infra.Standardy;
using Infra.Bazy;
using Infra.Bezpieczenstwo;

namespace CRM
{
	/// <summary>
	/// Classa CRMStatusyRealizacjiJez jest przechowywalnikiem danych poszczególnych
	/// rekordów z bazy danych z tabeli CRMStatusyRealizacjiJez.
	/// </summary>
	[InitUpr]
    [InitDb]
    public class CRMStatusyRealizacjiJez : IKlasaDziedzinowa
	{
		
    	/// <summary>
    	/// Static and shared by every instance. SetBaza and SetUprawnienia must be called before
    	/// any query or write, otherwise these calls throw on null.
    	/// </summary>
    	private static DostepBd baza;
	    private static Uprawnienia upr;
		
      public String statusSymbol;
      public String jezyk;
      public String nazwa;
      public String oper;
      public DateTime? dataCzas;

      /// <summary>
      /// Loads all language rows of one status, sorted by language, into the table
      /// "CRMStatusyRealizacjiJez" of the given DataSet. A null statusSymbol throws on Length.
      /// </summary>
      public static DataSet DajWszystkoDlaStatusu(string statusSymbol, DataSet ds)
      {
          baza.PolDajDS_DA("select statusSymbol, jezyk, nazwa, oper, dataCzas from CRMStatusyRealizacjiJez where StatusSymbol=@0 " +
              "order by Jezyk", "CRMStatusyRealizacjiJez", ds,
              statusSymbol, DbType.AnsiString, statusSymbol.Length);
          // The key is (StatusSymbol, Jezyk), so Rows.Find can use both parts. Setting it fails if
          // the loaded rows repeat that pair.
          ds.Tables["CRMStatusyRealizacjiJez"].PrimaryKey = new DataColumn[]{
              ds.Tables["CRMStatusyRealizacjiJez"].Columns["StatusSymbol"],
              ds.Tables["CRMStatusyRealizacjiJez"].Columns["Jezyk"]};       
          return (ds);
      }
	
		/// <summary>
		/// Metoda ustawia wartość zmiennej baza dla całej
		/// klasy CRMStatusyRealizacjiJez.
		/// </summary>
		public static void SetBaza(DostepBd baza1)
		{
			baza = baza1;
		}
	
		
		/// <summary>
		/// Metoda ustawia wartość zmiennej upr dla całej
		/// klasy CRMStatusyRealizacjiJez.
		/// </summary>
		public static void SetUprawnienia(Uprawnienia upr1)
		{
			upr = upr1;
		}
		
	    /// <summary>
	    /// Konstruktor wyposażony w dane pozwalające zainicjować wszystkie
	    /// pola rekordu bazy danych z tabeli CRMStatusyRealizacjiJez.
	    /// </summary>
        public CRMStatusyRealizacjiJez(
               String statusSymbol,
               String jezyk,
               String nazwa,
               String oper,
               DateTime? dataCzas)
	    {
	        this.statusSymbol = statusSymbol;
	        this.jezyk = jezyk;
	        this.nazwa = nazwa;
	        this.oper = oper;
	        this.dataCzas = dataCzas;
	    }
		
        public CRMStatusyRealizacjiJez()
	    { 
	    }

      /// <summary>
      /// Metoda pobiera z bazy danych CRMStatusyRealizacjiJez wszystkie dostępne rekordy.
      /// </summary>
      public static DataSet DajWszystko(DataSet ds)
      {
          baza.PolDajDS_DA("select statusSymbol, jezyk, nazwa, oper, dataCzas from CRMStatusyRealizacjiJez",
              "CRMStatusyRealizacjiJez", ds);
          ds.Tables["CRMStatusyRealizacjiJez"].PrimaryKey = new DataColumn[]{
              ds.Tables["CRMStatusyRealizacjiJez"].Columns["StatusSymbol"],
              ds.Tables["CRMStatusyRealizacjiJez"].Columns["Jezyk"]};       
          return(ds);
      }
		
		/// <summary>
		/// Metoda pobiera z bazy danych CRMStatusyRealizacjiJez szukając go za pomocą klucza podstawowego.
		/// </summary>
		public static CRMStatusyRealizacjiJez DajObiekt(
             String statusSymbol,
             String jezyk
           )
		{
          // For a null argument, DBNull is sent with size 1 because the size is taken from Length.
          // Note that "=@0" with NULL matches no row, so null keys return null.
          DataTable dt = baza.PolDajDT_DA("select statusSymbol, jezyk, nazwa, oper, dataCzas from CRMStatusyRealizacjiJez where StatusSymbol=@0 AND Jezyk=@1", 
		       (object)statusSymbol ?? DBNull.Value, DbType.AnsiString, (statusSymbol == null ? 1 : statusSymbol.Length),
           (object)jezyk ?? DBNull.Value, DbType.AnsiString, (jezyk == null ? 1 : jezyk.Length));
		  
		  CRMStatusyRealizacjiJez o=null;
		  // Only the first row is used. The composite key is expected to be unique.
		  if (dt.Rows.Count>0)
			  o=DataRow2CRMStatusyRealizacjiJez(dt.Rows[0]);
		  return(o);			
		}
				
    /// <summary>
    /// Metoda sprawdza czy w bazie danych istnieje CRMStatusyRealizacjiJez o zadanym kluczu podstawowym.
    /// </summary>
    public static bool CzyIstnieje(
             String statusSymbol,
             String jezyk
           )
    {
      return(baza.PolDajInt("select count(*) from CRMStatusyRealizacjiJez where StatusSymbol=@0 AND Jezyk=@1", 
        (object)statusSymbol ?? DBNull.Value, DbType.AnsiString, (statusSymbol==null ? 1 : statusSymbol.Length),
        (object)jezyk ?? DBNull.Value, DbType.AnsiString, (jezyk==null ? 1 : jezyk.Length))>0);
    }
						
		/// <summary>
		/// Metoda dopisuje do bazy CRMStatusyRealizacjiJez aktualny rekord.
		/// </summary>
		public bool Dopisz()
		{			
				// DataCzas is set by the server's GetDate(), not by the dataCzas field. Oper is
				// always the current login, and a null upr.Login throws.
				baza.PolBezW("insert into CRMStatusyRealizacjiJez(StatusSymbol, Jezyk, Nazwa, "+
			     "Oper, DataCzas) " +
			     "values (@0, @1, @2, @3, GetDate())",
           (object)statusSymbol ?? DBNull.Value, DbType.AnsiString, (statusSymbol==null ? 1 : statusSymbol.Length),
           (object)jezyk ?? DBNull.Value, DbType.AnsiString, (jezyk==null ? 1 : jezyk.Length),
           (object)nazwa ?? DBNull.Value, DbType.AnsiString, (nazwa==null ? 1 : nazwa.Length),
           upr.Login, DbType.AnsiString, (upr.Login.Length));

				return(true);
		  
		}		

		/// <summary>
		/// Metoda modyfikuje bieżący rekord bazy danych CRMStatusyRealizacjiJez, szukając go wg. klucza podstawowego.
		/// </summary>
		public bool Modyfikuj()
		{					
				// The key columns are set to their own values, so this cannot rename a key. It
				// updates Nazwa, Oper and DataCzas of the row matched by the current key.
				baza.PolBezW("update CRMStatusyRealizacjiJez set StatusSymbol=@0, Jezyk=@1, "+
			     "Nazwa=@2, Oper=@3, DataCzas=GetDate() "+
			     "where StatusSymbol=@4 and Jezyk=@5",
           (object)statusSymbol ?? DBNull.Value, DbType.AnsiString, (statusSymbol == null ? 1 : statusSymbol.Length),
           (object)jezyk ?? DBNull.Value, DbType.AnsiString, (jezyk == null ? 1 : jezyk.Length),
           (object)nazwa ?? DBNull.Value, DbType.AnsiString, (nazwa == null ? 1 : nazwa.Length),
           upr.Login, DbType.AnsiString, (upr.Login.Length),
           (object)statusSymbol ?? DBNull.Value, DbType.AnsiString, (statusSymbol == null ? 1 : statusSymbol.Length),
           (object)jezyk ?? DBNull.Value, DbType.AnsiString, (jezyk == null ? 1 : jezyk.Length));

				return(true);
		  
		}

		/// <summary>
		/// Metoda usuwająca z bazy danych bieżący rekord CRMStatusyRealizacjiJez.
		/// </summary>
		public bool Usun()
		{			
		    // Before deleting, the row is first stamped with the current operator and time through
		    // Modyfikuj, inside the same transaction where one is opened.
		    baza.OtworzPolaczenie();
		    // trans is true only when this call opened the transaction. Otherwise commit or
		    // rollback is left to the outer owner, and the connection stays open.
		    bool trans=baza.OtworzTransakcje();
		    oper=upr.Login;
		    dataCzas=DateTime.Now;
		  
		    try
		    {
		    
		        Modyfikuj();				
				baza.PolBezW("delete from CRMStatusyRealizacjiJez where StatusSymbol=@0 and Jezyk=@1 ",
                  (object)statusSymbol ?? DBNull.Value, DbType.AnsiString, (statusSymbol == null ? 1 : statusSymbol.Length),
                  (object)jezyk ?? DBNull.Value, DbType.AnsiString, (jezyk == null ? 1 : jezyk.Length));
				if(trans) 
				{
					baza.ZamknijTransakcje(true);
					baza.ZamknijPolaczenie();
				}
		  
			 }
			 catch(Exception wyjatek)
			 {
				if(trans) 
				{
					baza.ZamknijTransakcje(false);
					baza.ZamknijPolaczenie();
				}
				// Rethrown after rollback. Using "throw wyjatek" resets the stack trace to this
				// point.
				throw(wyjatek);
			 }

				return(true);
		  
		}	
		
		/// <summary>
		/// Metoda tworząca obiekt zawierający dane pochodzące z wiersza DataRow.
		/// </summary>
		public static CRMStatusyRealizacjiJez DataRow2CRMStatusyRealizacjiJez(DataRow dr)
		{
			// Each column is read on its own. A missing or unconvertible column leaves that field
			// null instead of failing the whole object.
			try
			{
				CRMStatusyRealizacjiJez o=new CRMStatusyRealizacjiJez();
        try { o.statusSymbol=dr.IsNull("StatusSymbol")?null:(dr["StatusSymbol"].ToString()); } catch {}
        try { o.jezyk=dr.IsNull("Jezyk")?null:(dr["Jezyk"].ToString()); } catch {}
        try { o.nazwa=dr.IsNull("Nazwa")?null:(dr["Nazwa"].ToString()); } catch {}
        try { o.oper=dr.IsNull("Oper")?null:(dr["Oper"].ToString()); } catch {}
        // Parses the value's text in the current culture, so a value that does not round-trip
        // through ToString stays null.
        try { o.dataCzas=(dr.IsNull("DataCzas")? 
                (DateTime?)null : DateTime.Parse(dr["DataCzas"].ToString())); } catch {}
		 		return(o);
			}
			catch
			{
				return(null);
			}
			
		}
		
		/// <summary>
		/// Funkcja wyszukująca w tabeli CRMStatusyRealizacjiJez podanego obiektu.
		/// </summary>
		public static int SzukajPozWDT(
          CRMStatusyRealizacjiJez x,
		  DataTable dt)
		{
			if (x != null)
			{
				int i=0;
				
				// Linear scan on both key parts as text. A null statusSymbol or jezyk on x throws
				// here. Returns the row index, or -1 when there is no match.
				while(i<dt.Rows.Count)
					if (dt.Rows[i]["StatusSymbol"].ToString() == x.statusSymbol.ToString()
                && dt.Rows[i]["Jezyk"].ToString() == x.jezyk.ToString())
						break;
					else
						i++;
				
				if (i!=dt.Rows.Count)
					return(i);
				else
					return(-1);
			}
			else
				return(-1);

		}
		
		
		/// <summary>
		/// Funkcja szukająca w podanej tabeli rekordu o określonej wartości w kolumnie określonej
		/// nazwy.Funkcja tworzy obiekt klasy CRMStatusyRealizacjiJez i wypełnia go danymi z wyszukanego
		/// w tabeli wiersza. W przypadku nie odnalezienia podanego obiektu fukcja zwraca
		/// wartość NULL.
		/// </summary>
		public static CRMStatusyRealizacjiJez SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny,
			DataTable dt)
		{
			try
			{
				int i=0;
				
				// Compares text exactly, case-sensitively. An unknown column name falls into the
				// catch below and gives null.
				while(i<dt.Rows.Count)
					if(dt.Rows[i][nazwaKolumny].ToString()==wartKolumny)
						break;
					else
						i++;
				
				if(i==dt.Rows.Count)
					return(null);
				else
					return(DataRow2CRMStatusyRealizacjiJez(dt.Rows[i]));
			}
			catch
			{
				return(null);
			}

		}
        
        /// <summary>
        /// The IKlasaDziedzinowa members return fixed empty values: no object, false, empty
        /// description and empty key.
        /// </summary>
        public IKlasaDziedzinowa I_PobierzObiekt(string klucz)
        {
            return (null);
        }

        public bool I_SprawdzPoprawnosc(string klucz)
        {
            return (false);
        }

        public string I_PobierzOpis(string klucz)
        {
            return ("");
        }

        public string I_DajKlucz()
        {
            return ("");
        }

	}
	
}
