/*
 * Maps MDTZarzDrog table rows to and from objects that hold an id, a name, an operator and a
 * timestamp. Its static methods read rows by id or by name and convert them with
 * DataRow2MDTZarzDrog, while its instance methods insert, update and delete. All of them use the
 * static baza and upr, so SetBaza and SetUprawnienia must be called before any database work. The
 * operator saved on write always comes from upr.Login, and the timestamp comes from the server's
 * GetDate().
 */
using System;
using System.Data;
using Infra.Bazy;

using Infra.Standardy;
using Infra.Bezpieczenstwo;
using Infra.Formy;

namespace Infra.Mandaty
{
    [InitDb]
    [InitUpr]
    public class MDTZarzDrog : IKlasaDziedzinowa
    {
        public static void SetBaza(DostepBd baza1)
        {
            baza = baza1;
        }
        static DostepBd baza;

        public static void SetUprawnienia(Uprawnienia upr1)
        {
            upr = upr1;
        }
        static Uprawnienia upr;
    
        /// <summary>
        /// These field defaults stay in place when the parameterless constructor is used and a
        /// column can't be read in DataRow2MDTZarzDrog.
        /// </summary>
        public Int32? iDPodm = 0;
        public string podmZarz = "";
        
        public string oper = "";
        public DateTime? dataCzas = DateTime.MinValue;

        public MDTZarzDrog(Int32? iDPodm, string podmZarz, string oper, DateTime? dataCzas)
        {
            this.iDPodm = iDPodm;
            this.podmZarz = podmZarz;

            this.oper = oper;
            this.dataCzas = dataCzas;
        }

        public MDTZarzDrog()
        {
        }

        public static DataSet DajWszystko(DataSet ds)
        {
            baza.PolDajDS_DA(@"select iDPodm, podmZarz, oper, dataCzas from MDTZarzDrog order by IdPodm asc", "MDTZarzDrog", ds);
            // Sets the id column as the primary key, which allows rows in the filled table to be
            // found by id.
            ds.Tables["MDTZarzDrog"].PrimaryKey = new DataColumn[] { ds.Tables["MDTZarzDrog"].Columns["IDPodm"] };
            return ds;
        }

        public static MDTZarzDrog DajObiekt(Int32? iDPodm)
        {
            // A null id is sent as DBNull with size 1, and any other id as a 4-byte Int32. The
            // same pattern appears in every id parameter below.
            DataTable dt = baza.PolDajDT_DA(@"select iDPodm, podmZarz, oper, dataCzas from MDTZarzDrog where IDPodm=@0", iDPodm == null ? DBNull.Value : (object)iDPodm, System.Data.DbType.Int32, iDPodm == null ? 1 : 4);
            MDTZarzDrog x = null;
            if (dt.Rows.Count > 0)
                x = DataRow2MDTZarzDrog(dt.Rows[0]);
            // Returns null when no row matches. When several rows match, only the first one is
            // used.
            return x;
        }

        // Sprawdza czy obiekt istnieje w bazie
        public static bool CzyIstnieje(Int32? iDPodm)
        {
            int i = baza.PolDajInt(@"select count(*) from MDTZarzDrog where IDPodm=@0", iDPodm == null ? DBNull.Value : (object)iDPodm, System.Data.DbType.Int32, iDPodm == null ? 1 : 4);
            return i > 0;
        }

        public bool Dopisz()
        {
            // The this.oper and this.dataCzas fields are ignored. The operator is taken from
            // upr.Login, and the time is set by the database.
            baza.PolBezW(@"insert into MDTZarzDrog(IDPodm, PodmZarz, Oper, DataCzas) values (@0, @1, @2, GetDate())", iDPodm == null ? DBNull.Value : (object)iDPodm, System.Data.DbType.Int32, iDPodm == null ? 1 : 4, podmZarz == null ? DBNull.Value : (object)podmZarz, System.Data.DbType.AnsiString, podmZarz == null ? 1 : podmZarz.Length, upr.Login, System.Data.DbType.AnsiString, upr.Login.Length);
            return true;
        }

        public bool Modyfikuj()
        {
            // The WHERE clause uses the same iDPodm value as the SET clause, so this call cannot
            // change a record's id. If no row has that id, the statement changes nothing.
            baza.PolBezW(@"update MDTZarzDrog set IDPodm=@0, PodmZarz=@1, Oper=@2, DataCzas=GetDate() where IDPodm=@3", iDPodm == null ? DBNull.Value : (object)iDPodm, System.Data.DbType.Int32, iDPodm == null ? 1 : 4, podmZarz == null ? DBNull.Value : (object)podmZarz, System.Data.DbType.AnsiString, podmZarz == null ? 1 : podmZarz.Length, upr.Login, System.Data.DbType.AnsiString, upr.Login.Length, iDPodm == null ? DBNull.Value : (object)iDPodm, System.Data.DbType.Int32, iDPodm == null ? 1 : 4);
            return true;
        }

        public bool Usun()
        {
            baza.OtworzPolaczenie();
            // The result decides whether this method commits or rolls back and then closes the
            // connection. When it is false, the transaction and connection are left as they are.
            bool bylaTransakcja = baza.OtworzTransakcje();
            // Sets the deleting user and time on the object before Modyfikuj writes them to the
            // row.
            this.oper = upr.Login;
            this.dataCzas = DateTime.Now;
            try
            {
                // Najpierw wywoływana jest metoda modyfikująca wpis, po to
                // aby został zapisany operator i data.
                // W ten sposób nie ginie informacja o tym kto spowodował usunięcie
                // wiersza w bazie. Wpis w bazie nie jest jednak fizycznie usuwany.
                this.Modyfikuj();

                // Fizyczne usunięcie wpisu z bazy.
                // Jeżeli wpis jest powiązany innymi wpisami w bazie to
                // zgłoszony będzie wyjątek z informacją że wpisu nie można usunąć.
                baza.PolBezW(@"delete from MDTZarzDrog where IDPodm=@0 ", iDPodm == null ? DBNull.Value : (object)iDPodm, System.Data.DbType.Int32, iDPodm == null ? 1 : 4);
        
                if (bylaTransakcja)
                {
                    baza.ZamknijTransakcje(true);
                    baza.ZamknijPolaczenie();        
                }
            }
            catch (Exception ex)
            {
                // The rollback covers both the update and the delete. The exception is then thrown
                // again to the caller.
                if (bylaTransakcja)
                {
                    baza.ZamknijTransakcje(false);
                    baza.ZamknijPolaczenie();    
                }
                throw ex; // Pozwala to na zgłoszenie wyjątku do warstwy wyżej.
            }

            return true;
        }

        // Metoda do konwersji wiersza z DataTable na obiekt biznesowy
        public static MDTZarzDrog DataRow2MDTZarzDrog(DataRow dr)
        {
            try
            {
                MDTZarzDrog x = new MDTZarzDrog();
                try
                {
                    // Each column is read in its own try block, so a missing or unparsable column
                    // keeps that field's default value while the others are still filled.
                    x.iDPodm = dr.IsNull("IDPodm") ? (int?)null : int.Parse(dr["IDPodm"].ToString());
                }
                catch
                { }

                try
                {
                    x.podmZarz = dr.IsNull("PodmZarz") ? null : dr["PodmZarz"].ToString();
                }
                catch
                { }

                try
                {
                    x.oper = dr.IsNull("Oper") ? null : dr["Oper"].ToString();
                }
                catch { }

                try
                {
                    x.dataCzas = dr.IsNull("DataCzas") ? (DateTime?)null : DateTime.Parse(dr["DataCzas"].ToString());
                }
                catch { }
                return x;
            }
            catch
            {
                return null;
            }
        }

        // Metoda pomocna do określenia pozycji rekordu w już pobranej liście lokalnej (DataTable)
        public static int SzukajPozWDT(MDTZarzDrog x, DataTable dt)
        {
            if (x != null)
            {
                int gdzie = 0;
                // Rows are compared by the string form of the id. If x.iDPodm is null, its string
                // form is empty, so it matches the first row whose IDPodm is DBNull.
                while (gdzie < dt.Rows.Count && dt.Rows[gdzie]["IDPodm"].ToString() != x.iDPodm.ToString())
                    gdzie++;

                // Returns the row index, or -1 when no row has this id or x is null.
                if (gdzie != dt.Rows.Count)
                    return gdzie;
                else
                    return -1;
            }
            else
                return -1;
        }


        /// <summary>
        /// Jako, że jest to tablica wyszukujemy obiekt o kluczu nazwaKolumny i wartości wartKolumny.
        /// <returns>
        /// Zwracana wartość mieści w sobie rekord spełniający założenia. W przypadku niewyszukania takowej wartości NULL.
        /// </returns>
        /// </summary>
        /// <param name="nazwaKolumny">Wyszukiwana nazwa kolumny</param>
        /// <param name="wartKolumny">Wyszukiwana wartość kolumny</param>
        public static MDTZarzDrog SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny,
             System.Data.DataTable dt)
        {
            try
            {
                int gdzie = 0;
                // The comparison uses the column's string form, and DBNull compares as an empty
                // string. An unknown column name throws, and the catch below turns that into null.
                while (gdzie < dt.Rows.Count && dt.Rows[gdzie][nazwaKolumny].ToString() != wartKolumny)
                    gdzie++;

                if (gdzie == dt.Rows.Count)//Koniec sprawdzania
                {
                    return null;
                }
                else //Znaleziono
                {
                    return DataRow2MDTZarzDrog(dt.Rows[gdzie]);
                }
            }
            catch
            {
                return null;
            }
        }

        #region IKlasaDziedzinowa Members

        /// <summary>
        /// These interface members return fixed values: null, false and two empty strings, so they
        /// never look up a record.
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
        #region Nowe_metody
        public static int DajMaxSymbol()
        {
            try
            {
                // Gives the highest id in the table. Any exception from the query makes the method
                // return 0.
                return baza.PolDajInt(@"select max(IDPodm) from MDTZarzDrog");
            }
            catch
            {
                return 0;
            }
        }


        // Sprawdza czy obiekt istnieje w bazie
        public static bool CzyIstnieje(string podm)
        {
            // The name is sent as DbType.String with its own length as the size, so a null name
            // fails on podm.Length before any query runs.
            int i = baza.PolDajInt(@"select count(*) from MDTZarzDrog where PodmZarz=@0", podm, System.Data.DbType.String, podm.Length);
            return i > 0;
        }

        // Wczytuje podany obiekt z bazy
        public static MDTZarzDrog DajObiekt(string podm)
        {
            // Looks up by name instead of by id and returns only the first matching row, or null
            // when no row matches.
            DataTable dt = baza.PolDajDT_DA(@"select iDPodm, podmZarz, oper, dataCzas from MDTZarzDrog where PodmZarz=@0", podm, System.Data.DbType.String, podm.Length);
            MDTZarzDrog x = null;
            if (dt.Rows.Count > 0)
                x = DataRow2MDTZarzDrog(dt.Rows[0]);
            return x;
        }

        #endregion
    }
}
