/*
 * Maps rows of the Licencje table, one per pair of firm and system, to objects and back. Static
 * methods load the whole table into a DataSet, either raw or joined with Firmy and Systemy for
 * display and printing, or fetch and test a single row by its (firma, system) pair. Instance
 * methods insert, update and delete the row the object describes. Every query goes through the
 * static baza connection, so SetBaza must run before any other member touches the database.
 * DataRow2Licencje and the two search helpers turn rows of an already loaded DataTable into
 * objects.
 */
using System;

using System.Data;

using Infra.Bazy;
using Infra.Standardy;
using Infra.Formy;

namespace Infra.Licencje
    {
    /// <summary>
    /// Klasa reprezentujaca wartosc licencyjna.
    /// </summary>
    [InitDb]
    public class Licencje : IKlasaDziedzinowa
        {
        /// <summary>
        /// Connection shared by every instance and static query in the class; it stays null until
        /// SetBaza assigns it.
        /// </summary>
        static DostepBd baza = null;
       
        public bool bezterminowa = false;
	
        /// <summary>
        /// Year 1753 serves as the "no expiry date" value; the presentation queries turn any date
        /// in that year into null.
        /// </summary>
        public DateTime dataWaznosci = Convert.ToDateTime("1-1-1753");
	
        public int iloscStanowisk = 0;
	
        public int firma = 0;
	
        public int system = 0;
        //========================================================
        public static void SetBaza(DostepBd baza1)
            {
            // Builds the connection from the third line of connection.udl, skipping the first two;
            // the finally block closes the reader even when the connection factory throws.
            System.IO.StreamReader fileSR = new System.IO.StreamReader("connection.udl");
            try
                {

            fileSR.ReadLine(); fileSR.ReadLine();
            string kstr = fileSR.ReadLine();
            baza = FabrykaDostepu.DajDostepBd(kstr);
                }
            finally
                {
                fileSR.Close();
                }
            }

        public Licencje(bool bezterminowa, DateTime dataWaznosci, int iloscStanowisk, int firma, int system)
            {
            this.bezterminowa = bezterminowa;
            this.dataWaznosci = dataWaznosci;
            this.iloscStanowisk = iloscStanowisk;

            this.firma = firma;
            this.system = system;
            }

        public Licencje() { }
        //========================================================
        // A T R Y B U T Y   K L A S Y
        //===============================
        public static DataSet DajWszystko(DataSet ds)
            {
            baza.PolDajDS_DA("select bezterminowa, dataWaznosci, iloscStanowisk, firma, system from Licencje",
               "Licencje", ds);
            // A composite key of Firma and System lets DataTable.Rows.Find locate a licence by
            // both ids, matching the key used by DajObiekt and Modyfikuj.
            ds.Tables["Licencje"].PrimaryKey = new DataColumn[2] { ds.Tables["Licencje"].Columns["Firma"],
                ds.Tables["Licencje"].Columns["System"]};
            return ds;
            }

        public static DataSet DajWszystkoPrezentacja(DataSet ds)
            {
            // Implicit inner join: a licence whose firm or system has no matching row in Firmy or
            // Systemy is left out of the result. NFirma, NSystem and Kod add display names next to
            // the ids.
            baza.PolDajDS_DA("select " +
            "l.bezterminowa, " +
            "CASE (DATEPART(yyyy, l.dataWaznosci)) WHEN 1753 THEN null ELSE l.dataWaznosci END AS DataWaznosci, " +
               "l.iloscStanowisk, " +
               "l.firma, l.system, " +
               "f.Nazwa as NFirma, " +
               "s.Nazwa as NSystem, " +
               "s.Kod as Kod " +
             "from Licencje l, Systemy s, Firmy f where l.Firma=f.Id AND l.System=s.Id",
               "Licencje", ds);
            ds.Tables["Licencje"].PrimaryKey = new DataColumn[2] { ds.Tables["Licencje"].Columns["Firma"],
                ds.Tables["Licencje"].Columns["System"]};
            return ds;
            }

        public static DataSet DajWszystkoWydrukJednejFirmy(DataSet ds, int firma)
            {
            // Same join as DajWszystkoPrezentacja, narrowed to one firm through the @0 parameter,
            // for a printout of that firm's licences.
            baza.PolDajDS_DA("select " +
            "l.bezterminowa, " +
            "CASE (DATEPART(yyyy, l.dataWaznosci)) WHEN 1753 THEN null ELSE l.dataWaznosci END AS DataWaznosci, " +
               "l.iloscStanowisk, " +
               "l.firma, l.system, " +
               "f.Nazwa as NFirma, " +
               "s.Nazwa as NSystem, " +
               "s.Kod as Kod " +
             "from Licencje l, Systemy s, Firmy f where l.Firma=f.Id AND l.System=s.Id and l.Firma=@0",
               "Licencje", ds,
               firma, DbType.Int32, 4);
            ds.Tables["Licencje"].PrimaryKey = new DataColumn[2] { ds.Tables["Licencje"].Columns["Firma"],
                ds.Tables["Licencje"].Columns["System"]};
            return ds;
            }

        public static DataTable DajLicencjeDalFirmy(int idFirmy)
            {
            // Returns a fresh DataTable rather than filling a DataSet, with only the system code
            // in place of the system id.
            return baza.PolDajDT_DA("select l.Bezterminowa, l.DataWaznosci, l.IloscStanowisk, s.Kod from Licencje l, Systemy s " +
                "where l.System=s.Id and l.Firma=@0",
                "Licencje", idFirmy, DbType.Int16, 4);
            }

        /// <summary>
        /// Metoda zraca obiekt pobrany na podstawie kluczy glownych.
        /// </summary>
        /// <returns>obiekt klasy Licencje</returns>
        public static Licencje DajObiekt(int firma, int system)
            {
            // The pair (firma, system) identifies at most one licence, so only the first row is
            // read; an empty result gives null.
            DataTable dt = baza.PolDajDT_DA("select bezterminowa, dataWaznosci, iloscStanowisk, firma, system from Licencje where Firma=@0 AND System=@1",
firma, DbType.Int32, 4, system, DbType.Int32, 4);
            Licencje tmp = null;
            if (dt.Rows.Count > 0)
                {
                tmp = DataRow2Licencje(dt.Rows[0]);
                }
            return tmp;
            }

        public static bool CzyIstnieje(int firma, int system)
            {
            // Counts matching rows, so a true result means at least one licence exists for this
            // firm and system pair.
            int x = baza.PolDajInt("select count(*) from Licencje where Firma=@0 AND System=@1",
                       firma, DbType.Int32, 4, system, DbType.Int32, 4);
            return x > 0;
            }
        #region IKlasaDzidzinowa Members

        #region IKlasaZapisywalna Members

        /// <summary>
        /// Metoda realizuje dopisanie egzemplarza klasy do bazy danych.
        /// </summary>
        /// <returns>true, jesli operacja sie powiodla</returns>
        public bool Dopisz()
            {
            // Parameters are passed as triples of value, DbType and size, in the order @0 to @4.
            baza.PolBezW("insert into Licencje(Bezterminowa, DataWaznosci, IloscStanowisk, Firma, System) " +
            "values (@0, @1, @2, @3, @4)",
bezterminowa, DbType.Boolean, 1, dataWaznosci, DbType.DateTime, 4, iloscStanowisk, DbType.Int32, 4, firma, DbType.Int32, 4, system,
DbType.Int32, 4);
            return true;
            }

        /// <summary>
        /// Metoda realizuje modyfikacje egzemplarza klasy w bazie danych.
        /// </summary>
        /// <returns>true, jesli operacja sie powiodla</returns>
        public bool Modyfikuj()
            {
            // The WHERE clause uses the object's current firma and system, so these two fields
            // pick which row changes. Setting them to other ids updates that other row instead of
            // moving this one.
            baza.PolBezW("update Licencje set Bezterminowa=@0, DataWaznosci=@1, IloscStanowisk=@2, Firma=@3, System=@4 " +
            "" +
            "where Firma=@5 and System=@6",
bezterminowa, DbType.Boolean, 1, dataWaznosci, DbType.DateTime, 4, iloscStanowisk, DbType.Int32, 4, firma, DbType.Int32, 4, system, DbType.Int32, 4,
  firma, DbType.Int32, 4, system, DbType.Int32, 4);
            return true;
            }

        /// <summary>
        /// Metoda realizuje usuniecie egzemplarza klasy z bazy danych.
        /// </summary>
        /// <returns>true, jesli operacja sie powiodla</returns>
        public bool Usun()
            {
            baza.PolBezW("delete from Licencje where Firma=@0 and System=@1 ", 
            firma, DbType.Int32, 4, system, DbType.Int32, 4);
            return true;
            }
        #endregion

        #endregion

        #region IStatyczneFunkcje - pomoce w realizacji wymienionych w interfejsie.
        /// <summary>
        ///  Metoda zwraca egzepmlarz klasy utworzony na podstawie danych zawartych w wierszu tabeli.
        /// </summary>
        /// <param name="dr">wiersz tabeli</param>
        /// <returns>obiekt klasy</returns>
        public static Licencje DataRow2Licencje(DataRow dr)
            {
            // Each field is parsed inside its own try block, so a column that is missing or
            // unparsable keeps its default and does not stop the others from loading.
            try
                {
                Licencje tmp = new Licencje();
                try
                    {
                    tmp.bezterminowa = bool.Parse(dr["Bezterminowa"].ToString());
                    }
                catch { }
                try
                    {
                    // A null DataWaznosci, as the presentation queries return for year 1753, gives
                    // an empty string here. DateTime.Parse then throws and the field keeps its
                    // 1-1-1753 default, which restores the "no date" value.
                    tmp.dataWaznosci = DateTime.Parse(dr["DataWaznosci"].ToString());
                    }
                catch { }
                try
                    {
                    tmp.iloscStanowisk = int.Parse(dr["IloscStanowisk"].ToString());
                    }
                catch { }
                try
                    {
                    tmp.firma = int.Parse(dr["Firma"].ToString());
                    }
                catch { }
                try
                    {
                    tmp.system = int.Parse(dr["System"].ToString());
                    }
                catch { }
                return tmp;
                }
            catch { return null; }
            }

        public static int SzukajPozWDT(Licencje x, DataTable dt)
            {
            if (x != null)
                {
                int i = 0;
                // Compares the text forms of both key columns. For x.firma=3 and x.system=7 the
                // loop stops at the first row holding "3" and "7"; if no row matches, i ends at
                // Rows.Count and the method returns -1.
                for (i = 0; (i < dt.Rows.Count) && ((dt.Rows[i]["Firma"].ToString() != x.firma.ToString()) || (dt.Rows[i]["System"].ToString() != x.system.ToString()));
                  i++) ;

                if (i != dt.Rows.Count)
                    return i;
                else
                    return -1;
                }
            else return -1;
            }

        /// <summary>
        /// Metoda odszukuje w w danej tabeli wiersz oraz zwraca instacje klasy odpowiadaja wierszowi. Porownanie odbywa sie
        /// po wskazanej kolumnie.
        /// </summary>
        /// <param name="nazwaKolumny">nazwa kolumny po ktorej odbywa sie porownanie</param>
        /// <param name="wartKolumny">poszukiwana wartosc</param>
        /// <param name="dt">przegladana tabela</param>
        /// <returns>Obiekt klasy</returns>
        public static Licencje SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny,
          DataTable dt)
            {
            // Any exception, for instance a column name the table lacks, ends the search with
            // null, the same result as finding no match.
            try
                {
                int i = 0;
                // Only the first row whose column text equals wartKolumny is converted; any later
                // matches are ignored.
                for (i = 0; (i < dt.Rows.Count) && (dt.Rows[i][nazwaKolumny].ToString() != wartKolumny);
                  i++) ;
                if (i == dt.Rows.Count)
                    return null;
                else
                    return DataRow2Licencje(dt.Rows[i]);
                }
            catch
                {
                return null;
                }
            }

        #endregion
        #region IKlasaDziedzinowa Members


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
