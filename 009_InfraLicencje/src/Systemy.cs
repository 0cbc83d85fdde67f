/*
 * Maps rows of the Systemy table (Id, Nazwa, Kod) to entities and back. One static DostepBd, set
 * up by SetBaza, serves every query, so SetBaza must run before any other call. Static methods
 * load all rows into a DataSet, fetch or check one record by id, and compute the next free id.
 * Instance methods insert, update or delete the record with this id. Helpers convert DataRows and
 * search DataTables, and the IKlasaDziedzinowa members expose the same lookups through string keys
 * holding the id.
 */
using System;
using Infra.Bazy;
using Infra.Standardy;
using System.Data;
using System.IO;
namespace Infra.Licencje
{
    /// <summary>
    /// Encja reprezentująca systemy
    /// </summary>
    [Formy.InitDb]
    public class Systemy : IKlasaDziedzinowa
    {
        public int id;
        /// <summary>
        /// Null until SetBaza runs; shared by all instances.
        /// </summary>
        static DostepBd baza;

        /// <summary>
        /// Ustanawia tę klasę jako zależną od danej bazy (REQ2.0)
        /// </summary>
        /// <param name="baza1">Baza, której używa ta klasa</param>
        public static void SetBaza(DostepBd baza1)
        {
            // The path is relative, so connection.udl is looked up in the process working
            // directory; its third line is used as the connection string.
            using (StreamReader o = new StreamReader("connection.udl"))
            {
            o.ReadLine();
            o.ReadLine();
            string cn = o.ReadLine();
            baza = FabrykaDostepu.DajDostepBd(cn);
            o.Close();
            }
        }
        public string nazwa = "";
        public string kod = "";

        public Systemy(int id, string nazwa, string kod)
        {
            this.id = id;
            this.nazwa = nazwa;
            this.kod = kod;            
        }
        public Systemy()
        {
        }

        public static DataSet DajWszystko(DataSet ds)
        {
            baza.PolDajDS_DA("select id, nazwa, kod from Systemy", "Systemy", ds);
            // Setting the primary key on Id lets callers use Rows.Find by id on the returned
            // table.
            ds.Tables["Systemy"].PrimaryKey = new DataColumn[] { ds.Tables["Systemy"].Columns["Id"] };
            return ds;
        }

        public static Systemy DajObiekt(int id)
        {
            DataTable dt = baza.PolDajDT_DA("select id, nazwa, kod from Systemy where Id=@0", id, System.Data.DbType.Int32, 4);
            Systemy zastrz = null;
            if (dt.Rows.Count > 0)
            {
                zastrz = DataRow2Systemy(dt.Rows[0]);
            }
            return zastrz;
        }

        public static bool CzyIstnieje(int id)
        {
            return baza.PolDajInt("select count(*) from Systemy where Id=@0", id, System.Data.DbType.Int32, 4) > 0;
        }

        /// <summary>Numer dla nowego systemu: największy Id w tabeli plus jeden (1 dla pustej tabeli).</summary>
        public static int DajNastepneId()
        {
            return baza.PolDajInt("select isnull(max(Id), 0) + 1 from Systemy");
        }

        public bool Dopisz()
        {
            // Parameter sizes follow the current string lengths, and the caller supplies the id
            // (DajNastepneId in the add dialog). Database errors surface as exceptions, so the
            // true result only means the statement ran.
            baza.PolBezW("insert into Systemy(Id, Nazwa, Kod) values (@0, @1, @2)",
                id, System.Data.DbType.Int32, 4,
                nazwa, System.Data.DbType.AnsiString, nazwa.Length,
                kod, System.Data.DbType.AnsiString, kod.Length
                );
            return true;
        }

        public bool Modyfikuj()
        {
            // The row is matched by this.id, so only Nazwa and Kod actually change.
            baza.PolBezW("update Systemy set Id=@0, Nazwa=@1, Kod=@2 where Id=@3",
                id, System.Data.DbType.Int32, 4,
                nazwa, System.Data.DbType.AnsiString, nazwa.Length,
                kod, System.Data.DbType.AnsiString, kod.Length,
                id, System.Data.DbType.Int32, 4);
            return true;
        }

        public bool Usun()
        {
            baza.PolBezW("delete from Systemy where Id=@0 ", id, System.Data.DbType.Int32, 4);            
            return true;
        }

        /// <summary>
        /// Metoda pomocnicza konwertująca wiersz z DataTable na encję (REQ2.0)
        /// </summary>
        /// <param name="dr">DataRow przechowywujące dane odczytane z bazy</param>
        /// <returns>Obiekt klasy Systemy przechowujący dane z dr</returns>
        public static Systemy DataRow2Systemy(DataRow dr)
        {
            try
            {
                Systemy wynik = new Systemy();
                // Each field is read in its own try, so a bad value keeps the default: an Id of
                // DBNull gives an empty string, int.Parse throws, and id stays 0 while Nazwa and
                // Kod are still copied.
                try
                {
                    wynik.id = int.Parse(dr["Id"].ToString());
                }catch{}
                try
                {
                    wynik.nazwa = dr["Nazwa"].ToString();
                }catch{}
                try
                {
                    wynik.kod = dr["Kod"].ToString();
                }catch{}                                
                return wynik;
            }
            catch
            {
                return null;
            }            
        }

        /// <summary>
        /// (REQ2.0)
        /// </summary>
        public static int SzukajPozWDT(Systemy x, DataTable dt)
        {
            if (x != null)
            {
                int i = 0;
                // Ids are compared as text; for x.id 7 and rows with Id 3 then 7, the loop stops
                // at index 1, which is returned.
                while (i < dt.Rows.Count && dt.Rows[i]["Id"].ToString() != x.id.ToString())
                {
                    i++;
                }
                // Reaching Count means no match and gives -1, the same as a null x.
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

        //(REQ2.0)
        public static Systemy SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt)
        {
            // Returns the first row whose column text equals wartKolumny, converted to an entity,
            // or null when none matches; a missing column on a non-empty table throws and is also
            // turned into null.
            try
            {
                int i = 0;
                //znajdź pozycję w DataTable w której leży dany obiekt
                while (i < dt.Rows.Count && dt.Rows[i][nazwaKolumny].ToString() != wartKolumny)
                {
                    i++;
                }
                if (i == dt.Rows.Count)
                {
                    return null;
                }
                else
                {
                    return Systemy.DataRow2Systemy(dt.Rows[i]);
                }
            }
            catch
            {
                return null;
            }
        }

        #region IKlasaDziedzinowa Members

        public IKlasaDziedzinowa I_PobierzObiekt(string klucz)
        {
            // Keys are the id in decimal text, as I_DajKlucz produces; a non-numeric key makes
            // int.Parse throw.
            return Systemy.DajObiekt(int.Parse(klucz));
        }

        public bool I_SprawdzPoprawnosc(string klucz)
        {
            return Systemy.CzyIstnieje(int.Parse(klucz));   
        }

        public string I_PobierzOpis(string klucz)
        {
            // DajObiekt returns null for an absent id, so the key must name an existing record.
            return Systemy.DajObiekt(int.Parse(klucz)).nazwa;
        }

        public string I_DajKlucz()
        {
            return this.id.ToString();
        }
        #endregion
    }
}
