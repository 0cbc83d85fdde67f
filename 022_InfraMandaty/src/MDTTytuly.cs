/*
 * Maps rows of the MDTTytuly table, keyed by NrDec, to objects holding a byte document plus the
 * operator and time of the last write. SetBaza and SetUprawnienia must run first, because every
 * query and write goes through those shared static fields. Static readers fill a DataSet, fetch
 * one object or test existence. Instance methods insert, update and delete the row for the
 * object's NrDec. DataRow2MDTTytuly turns a fetched row into an object, and the search helpers
 * scan a DataTable in memory.
 */
using System;
using System.Data;
using Infra.Formy;
using Infra.Bazy;
using Infra.Bezpieczenstwo;
using ObliczenieInfDOK;

namespace Infra.Mandaty
{
    [InitDb, InitUpr]
    public class MDTTytuly : Infra.Standardy.IKlasaDziedzinowa
    {

		//Właściwości ///////////////////////////////

		public string nrDec;
		public Byte[] dokument;
		public string oper;
		public DateTime? dataCzas;

		/// <summary>
		/// Shared by all instances and static methods; it is null until SetBaza is called.
		/// </summary>
		private static DostepBd baza;
		private static Uprawnienia upr;
			
		
		//DB: Baza danych i inne wymagane metody
		
		public static void SetBaza(DostepBd baza1)
		{
			baza = baza1;
		}

		public static void SetUprawnienia(Uprawnienia upr1)
		{
			upr = upr1;
		}

		/// <summary>
        /// Kontruktor obiektu
        /// </summary>
        /// <param name="nrDec"></param>
		/// <param name="dokument"></param>
		/// <param name="oper"></param>
		/// <param name="dataCzas"></param>
		
        public MDTTytuly(string nrDec, Byte[] dokument, string oper, DateTime? dataCzas)
        {
		    
			this.nrDec = nrDec;
			this.dokument = dokument;
			this.oper = oper;
			this.dataCzas = dataCzas;
			
		}

		/// <summary>
        /// Kontruktor pusty
        /// </summary>
        public MDTTytuly()
        {
		
		}



		//Metody zwracające obiekty lub listy obiektóe /////


		public static DataSet DajWszystko(DataSet ds)
        {
            baza.PolDajDS_DA("select " +

                          "nrDec, " +
					      "dokument, " +
					      "oper, " +
						  "dataCzas " +
						  
                          "from MDTTytuly", "MDTTytuly", ds);

            // Making NrDec the primary key enables Rows.Find on this table; duplicate NrDec values
            // in the result would make this assignment throw.
            ds.Tables["MDTTytuly"].PrimaryKey = new DataColumn[] { ds.Tables["MDTTytuly"].Columns["NrDec"] };

            return ds;

        }

        public static MDTTytuly DajObiekt(string nrDec)
        {
            
            // Each parameter goes as a value, DbType and size triple; a null key becomes DBNull
            // with size 1.
            DataTable dt = baza.PolDajDT_DA("select " +

                          "nrDec, " +
					      "dokument, " +
					      "oper, " +
						  "dataCzas " +
						  
                          "from MDTTytuly where NrDec=@0", new object[] { (object)nrDec ?? DBNull.Value, DbType.AnsiString, nrDec == null ? 1 : nrDec.Length });


            MDTTytuly x = null;
            // Only the first matching row is used, and no match returns null.
            if (dt.Rows.Count > 0)
            {
                x = DataRow2MDTTytuly(dt.Rows[0]);

            }
            return x;
        }

        public static bool CzyIstnieje(string nrDec)
        {
           
            return baza.PolDajInt("select count(*) from MDTTytuly where " +
                                  "NrDec=@0", new object[] { (object)nrDec ?? DBNull.Value, DbType.AnsiString, nrDec == null ? 1 : nrDec.Length }) > 0;

        }
  
		
		//Metody zwracające wartość typu logicznego //////////
		
		public bool Dopisz()
        {
			// The oper and dataCzas fields are not written: the operator comes from the current
			// login and the time from the server's GetDate().
			baza.PolBezW("insert into MDTTytuly(NrDec, Dokument, Oper, DataCzas) values (@0, @1, @2, GetDate())",
				        new object[] 
					   { 
						  (object)nrDec ?? DBNull.Value, DbType.AnsiString, nrDec == null ? 1 : nrDec.Length,
					      (object)dokument ?? DBNull.Value, DbType.Binary, dokument == null ? 1 : dokument.Length,
					      upr.Login, DbType.AnsiString, upr.Login.Length
						  
					   });

				
           return true;

        }
		
	    public bool Modyfikuj()
        {
			// NrDec is both set and used as the WHERE key, so the key itself never changes here.
			baza.PolBezW("update MDTTytuly set " +
	
				   "NrDec=@0, " +
				   "Dokument=@1, " +
				   "Oper=@2, " +
				   "DataCzas=GetDate() where "+
				 
				   "NrDec=@3", new object[] 
					   { 
						  (object)nrDec ?? DBNull.Value, DbType.AnsiString, nrDec == null ? 1 : nrDec.Length,
						  (object)dokument ?? DBNull.Value, DbType.Binary, dokument == null ? 1 : dokument.Length,
					      upr.Login, DbType.AnsiString, upr.Login.Length,

                          (object)nrDec ?? DBNull.Value, DbType.AnsiString, nrDec == null ? 1 : nrDec.Length

					   });


           return true;

        }
		
		public bool Usun()
		{

			baza.OtworzPolaczenie();

			// Commit, rollback and closing happen here only when this call returned true;
			// otherwise they are left to the code around it.
			bool jest = baza.OtworzTransakcje();


			// These assignments change only the in-memory object, since Modyfikuj writes the login
			// and server time itself.
			this.oper = upr.Login;
            this.dataCzas = DateTime.Now;  
			
			try
			{
				
				// The row is stamped with the operator and time just before the delete, inside the
				// same transaction.
				this.Modyfikuj();
				                            
				baza.PolBezW("delete from MDTTytuly where " +
							   "NrDec=@0 ", new object[] 
							   { 
								  (object)nrDec ?? DBNull.Value, DbType.AnsiString, nrDec == null ? 1 : nrDec.Length

							   });


				if (jest)
				{

					baza.ZamknijTransakcje(true);
					baza.ZamknijPolaczenie();

				}

			}
			catch (Exception e)
			{

				// The rollback runs only if the transaction was opened here, and the exception is
				// always rethrown.
				if (jest)
				{

					baza.ZamknijTransakcje(false);
					baza.ZamknijPolaczenie();

					
				}
		   
				throw e;

			}


			return true;
		}
		
		//Metody zwracające obiekt lub listy obiektóe z rekordu z data table

		public static MDTTytuly DataRow2MDTTytuly(DataRow dr)
        {

            try
            {
            MDTTytuly x = new MDTTytuly();

		
			// Each column is read in its own try, so a missing or mistyped column leaves only that
			// field null.
			try
			{
				x.nrDec = dr.IsNull("NrDec") ? null : dr["NrDec"].ToString();
			}
			catch { }
			
			try
			{
				x.dokument = dr.IsNull("Dokument") ? null : (Byte[])dr["Dokument"];
			}
			catch { }
			
			try
			{
				x.oper = dr.IsNull("Oper") ? null : dr["Oper"].ToString();
			}
			catch { }
			
			try
			{
				// The timestamp is turned into text and parsed back into a DateTime.
				x.dataCzas = dr.IsNull("DataCzas") ? null : (DateTime?)DateTime.Parse(dr["DataCzas"].ToString());
			}
			catch { }
			

            return x;

            }
            catch { return null; }
        }	 
			 
		
		/// <summary>
		/// Compares NrDec as text, for example rows "A","B" with x.nrDec "B" stop at i = 1 and
		/// return 1; a null x or no match gives -1.
		/// </summary>
		public static int SzukajPozWDT(MDTTytuly x, DataTable dt)
        {
            if (x == null) return -1;


            int i = 0;
            while (i < dt.Rows.Count && dt.Rows[i]["NrDec"].ToString() != x.nrDec.ToString()) i++;


            if (i != dt.Rows.Count) return i;
            else return -1;

        }



        /// <summary>
        /// Returns null when no row matches or on any error, such as an unknown column name.
        /// </summary>
        public static MDTTytuly SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt)
        {
            try
            {
                int i = 0;
                while (i < dt.Rows.Count && dt.Rows[i][nazwaKolumny].ToString() != wartKolumny) i++;

                if (i == dt.Rows.Count) return null;


                return DataRow2MDTTytuly(dt.Rows[i]);

            }
            catch { return null; }
        }


        #region IKlasaDziedzinowa Members

        /// <summary>
        /// These interface members ignore the key and return fixed empty results.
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



        #endregion

		//Metoda czysci bazę z niepotrzebnych rzeczy
        public static void UsunStare()
        {
            // Deletes titles whose MDTDecyzje row has WskTytul = 1 and a DataTytul more than nine
            // months before the server's current date.
            baza.PolBezW("delete from MDTTytuly where NrDec in (select NrDec from MDTDecyzje where WskTytul = 1 AND DataTytul<DATEADD(MONTH, -9, GetDate()))");
        }
    }
}
