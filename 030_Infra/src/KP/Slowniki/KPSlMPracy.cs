/*
 * Maps rows of the KPSlMPracy table, which holds workplaces (rows whose IdRodzica equals IdMPracy)
 * and their markers (rows where the two differ), keyed by the two ids. Static methods run SQL
 * through a shared DostepBd that SetBaza must set first. They fill DataSet tables, read single
 * records or create the next workplace, and instance methods insert, update or delete the record
 * they hold. Rows read back become objects through DataRow2KPSlMPracy, which the single-record
 * readers and the column search share. Transactions are opened and closed by the caller.
 */
using System;

using System.Data;

namespace Infra.KP.Slowniki
{
    /// <summary>
    /// Деpинициje слoвничкa KPSlMPracy
    /// </summary>
    [Infra.Formy.InitDb]
    public class KPSlMPracy: Infra.Standardy.IKlasaDziedzinowa
    {
        #region <SlMPracy: Szkielet>
        /// <summary>
        /// IdRodzica
        /// Primary Key
        /// </summary>
        public Int32 idRodzica;

        /// <summary>
        /// IdMPracy
        /// Primary Key
        /// </summary>
        public Int32 idMPracy;

        /// <summary>
        /// Znacznik
        /// </summary>
        public String znacznik = "";

        /// <summary>
        /// Domyslny
        /// </summary>
        public Boolean domyslny;

        /// <summary>
        /// Oper
        /// </summary>
        public String oper = "";

        /// <summary>
        /// DataCzas
        /// </summary>
        public DateTime dataCzas = Convert.ToDateTime("1-1-1753");
        #endregion

        #region <Konstruktory>
        /// <summary>
        /// KPSlMPracy
        /// Konstruktor 
        /// </summary>
        public KPSlMPracy()
        {
        }

        /// <summary>
        /// KPSlMPracy
        /// Konstruktor
        /// </summary>
        /// <param name="idRodzica"> Primary Key </param>
        /// <param name="idMPracy"> Primary Key </param>
        /// <param name="znacznik"> </param>
        /// <param name="domyslny"> </param>
        /// <param name="oper"> </param>
        /// <param name="dataCzas"> </param>
        public KPSlMPracy(int idRodzica, int idMPracy, string znacznik, bool domyslny, string oper, DateTime dataCzas)
        {
            // Copies each argument as given. znacznik and oper must not be null, because Dopisz
            // and Modyfikuj read their Length as a parameter size.
            this.idRodzica = idRodzica;
            this.idMPracy = idMPracy;
            this.znacznik = znacznik;
            this.domyslny = domyslny;
            this.oper = oper;
            this.dataCzas = dataCzas;
        }
        #endregion
      
        /// <summary>
        /// Separate from the controller's field and set only by this class's own SetBaza; every
        /// query in this class uses it.
        /// </summary>
        private static Infra.Bazy.DostepBd baza;

        #region <Metody>
        /// <summary>
        /// DajMmiejscaPracy
        /// </summary>
        public static DataSet DajMiejscaPracy(DataSet ds)
        {
            // Reads only workplace rows, and leaves out IdMPracy because it equals IdRodzica
            // there.
            baza.PolDajDS_DA("select IdRodzica, Znacznik, Domyslny, Oper, DataCzas from KPSlMPracy where IdRodzica=IdMPracy", "MiejscaPracy", ds);
            // A single-column key, so that FindByIdRodzica on the workplace table can find rows.
            ds.Tables["MiejscaPracy"].PrimaryKey = new DataColumn[] { ds.Tables["MiejscaPracy"].Columns["IdRodzica"] };

            return ds;
        }

        /// <summary>
        /// DajZnaczniki
        /// </summary>
        public static DataSet DajZnaczniki(DataSet ds)
        {
            // Reads only marker rows, with every column.
            baza.PolDajDS_DA("select * from KPSlMPracy where IdRodzica<>IdMPracy", "Znaczniki", ds);
            // A two-column key, matching the FindByIdRodzicaIdMPracy lookup that runs when a
            // marker is deleted.
            ds.Tables["Znaczniki"].PrimaryKey = new DataColumn[] { ds.Tables["Znaczniki"].Columns["IdRodzica"], ds.Tables["Znaczniki"].Columns["IdMPracy"] };

            return ds;
        }

        /// <summary>
        /// Wyszukuje i zwraca obiekt z wartością Domyslny = 1, jeżeli takiego obiektu nie ma zwraca null.
        /// </summary>
        /// <returns></returns>
        public static KPSlMPracy DajObiektDomyslny()
        {
            // TOP(1) has no ORDER BY, so when several rows carry the flag the query does not fix
            // which one comes back.
            string sql = @"select TOP(1) * 
from KPSlMPracy
WHERE    Domyslny = 1";
            KPSlMPracy kpsl = null;
            DataTable dt = baza.PolDajDT_DA(sql);
            // An empty result gives null.
            if (dt.Rows.Count > 0)
            {
                kpsl = DataRow2KPSlMPracy(dt.Rows[0]);
            }
            return kpsl;
        }

        /// <summary>
        /// tworzy nowy rekord w tabeli KPSlMPracy o wartościach IdRodzica i IdMPracy równych nowej najwyższej wartości
        /// </summary>
        public static KPSlMPracy NowyOpisMiejscaPracy(Infra.Bezpieczenstwo.Uprawnienia uprawnienia, string znacznik)
        {
            // A missing permissions object leaves the login empty, and a null marker becomes
            // empty, so both have a Length to pass as the parameter size.
            string login_ident = "";
            if (uprawnienia != null)
            {
                login_ident = uprawnienia.Login;
            }

            if (znacznik == null)
            {
                znacznik = "";
            }

// The new id is the highest workplace IdRodzica plus one, used for both columns so the row counts
// as a workplace. With workplaces 1, 2 and 5 the new row gets 6/6. If no workplace row exists yet,
// the extra 0/0 row in the select makes the first workplace 1/1.
int ret = baza.PolDajInt(@"insert into KPSlMPracy (IdRodzica, IdMPracy, Znacznik, Domyslny, Oper, DataCzas) 
	select top 1 IdRodzica + 1, IdRodzica + 1, @1, 0, @0, GETDATE() 
	from (select IdRodzica, IdMPracy from KPSlMPracy union all select 0, 0) t 
	where IdRodzica = IdMPracy 
	order by IdRodzica desc
execute ('select max(IdRodzica) from KPSlMPracy where IdRodzica=IdMPracy')",
                     new object[] { login_ident, DbType.AnsiString, login_ident.Length, znacznik, DbType.AnsiString, znacznik.Length });

           // Reads the new row back by the id the batch returned; DajObiekt gives null if no such
           // row exists.
           return DajObiekt(ret,ret);
        }
        
        #endregion

        #region Interfejs IKlasaDziedzinowa Members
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

        public static void SetBaza(Infra.Bazy.DostepBd baza1)
        {
            baza = baza1;
        }

        public static System.Data.DataSet DajWszystko(System.Data.DataSet ds)
        {
            baza.PolDajDS_DA("select idRodzica, idMPracy, znacznik, domyslny, oper, dataCzas from KPSlMPracy", "KPSlMPracy", ds);
            ds.Tables["KPSlMPracy"].PrimaryKey = new DataColumn[] { ds.Tables["KPSlMPracy"].Columns["IdRodzica"], ds.Tables["KPSlMPracy"].Columns["IdMPracy"] };

            return ds;
        }

        public static KPSlMPracy DajObiekt(int idRodzica, int idMPracy)
        {
            // Each parameter takes three array entries: value, DbType and size. The ids are sent
            // as Int16 with size 2, although the fields are Int32.
            DataTable dt = baza.PolDajDT_DA("select idRodzica, idMPracy, znacznik, domyslny, oper, dataCzas from KPSlMPracy where IdRodzica=@0 AND IdMPracy=@1", new object[] { idRodzica, DbType.Int16, 2, idMPracy, DbType.Int16, 2 });
            KPSlMPracy kpsl = null;
            if (dt.Rows.Count > 0)
            {
                kpsl = DataRow2KPSlMPracy(dt.Rows[0]);
            }
            return kpsl;
        }
        public static bool CzyIstnieje(int idRodzica, int idMPracy)
        {
            // True when at least one row has both ids.
            return baza.PolDajInt("select count(*) from KPSlMPracy where IdRodzica=@0 AND IdMPracy=@1", new object[] { idRodzica, DbType.Int16, 2, idMPracy, DbType.Int16, 2 }) > 0;
        }
        public bool Dopisz()
        {
            // Writes all six fields and returns true once PolBezW returns; the controller treats
            // any exception as a failed save.
            baza.PolBezW("insert into KPSlMPracy(IdRodzica, IdMPracy, Znacznik, Domyslny, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5)", new object[] { this.idRodzica, DbType.Int16, 2, this.idMPracy, DbType.Int16, 2, this.znacznik, DbType.AnsiString, this.znacznik.Length, this.domyslny, DbType.Boolean, 1, this.oper, DbType.AnsiString, this.oper.Length, this.dataCzas, DbType.DateTime, 4 } );
            return true;
        }

		public bool Modyfikuj()
		{
            // The WHERE uses the record's own ids, the same values written to the key columns, so
            // this never moves a record to other ids. A pair with no row changes nothing.
            baza.PolBezW("update KPSlMPracy set IdRodzica=@0, IdMPracy=@1, Znacznik=@2, Domyslny=@3, Oper=@4, DataCzas=@5 where IdRodzica=@6 and IdMPracy=@7", new object[] { this.idRodzica, DbType.Int16, 2, this.idMPracy, DbType.Int16, 2, this.znacznik, DbType.AnsiString, this.znacznik.Length, this.domyslny, DbType.Boolean, 1, this.oper, DbType.AnsiString, this.oper.Length, this.dataCzas, DbType.DateTime, 4, this.idRodzica, DbType.Int16, 2, this.idMPracy, DbType.Int16, 2  });
            return true;
		}
		
		public bool Usun()
		{
            // Deletes only the row with this exact id pair.
            baza.PolBezW("delete from KPSlMPracy where IdRodzica=@0 and IdMPracy=@1 ", new object[] { this.idRodzica, DbType.Int16, 2, this.idMPracy, DbType.Int16, 2 } );
            return true;
		}
		
		/// <summary>
		/// Each field is read in its own try, so a missing column or an unparsable value leaves
		/// only that field at its default. A DBNull prints as an empty string and fails Parse the
		/// same way. The outer catch returns null if building the object fails.
		/// </summary>
		public static KPSlMPracy DataRow2KPSlMPracy(DataRow dr)
		{
		    try
		    {
		        KPSlMPracy kpsl = new KPSlMPracy();
                try
                {
    				kpsl.idRodzica = System.Int32.Parse(dr["IdRodzica"].ToString());
                }
                catch (Exception) {}
                try
                {
				    kpsl.idMPracy = System.Int32.Parse(dr["IdMPracy"].ToString());
                }
                catch (Exception) {}
                try
                {
				    kpsl.znacznik = dr["Znacznik"].ToString();
                }
                catch (Exception) {}
                try
                {
				    // Boolean.Parse accepts True or False text in any letter case, which is how a
				    // bool column value prints.
				    kpsl.domyslny = System.Boolean.Parse(dr["Domyslny"].ToString());
                }
                catch (Exception) {}
                try
                {
				    kpsl.oper = dr["Oper"].ToString();
                }
                catch (Exception) {}
                try
                {
				    // DateTime.Parse reads the printed value with the current culture's format
				    // rules.
				    kpsl.dataCzas = System.DateTime.Parse(dr["DataCzas"].ToString());
                }
                catch (Exception) {}
                
    			return kpsl;
		    }
		    catch (Exception) {return null;}
		}
		
        /// <summary>
        /// Scans row by row, comparing both ids as text. It returns the index of the first match,
        /// or -1 for no match or a null record. Example: rows 1/1 and 3/7 with record 3/7 give 1.
        /// </summary>
        public static int SzukajPozWDT(KPSlMPracy x, DataTable dt)
        {
            if (x != null)
            {
                int i = 0;
				for(; i<dt.Rows.Count; i++)
				{
					if(dt.Rows[i]["IdRodzica"].ToString()!=x.idRodzica.ToString() || dt.Rows[i]["IdMPracy"].ToString()!=x.idMPracy.ToString())
						continue;
					else 
						break;
				}
                if (i != dt.Rows.Count)
                    return i;
                else 
                    return -1;
            }
            else return -1;
        }

        /// <summary>
        /// Returns the first row whose given column, as text, equals the value, converted to a
        /// record. No match, or a column name that does not exist, gives null through the catch.
        /// </summary>
        public static KPSlMPracy SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt)
        {
            try
            {
                int i = 0;
                for (; i < dt.Rows.Count; i++)
                {
                    if (dt.Rows[i][nazwaKolumny].ToString() != wartKolumny)
                        continue;
                    else
                        break;
                }
                if (i == dt.Rows.Count)
                    return null;
                return KPSlMPracy.DataRow2KPSlMPracy(dt.Rows[i]);
            }
            catch { return null; }
        }

    }

}
