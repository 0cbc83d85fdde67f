using System;
using System.IO;
using System.Data;
using Infra.Bazy;
using Infra.Formy;

namespace Infra.Licencje 
{
    /// <summary>
    /// Klasa w założeniu ma opisywać obiekt UprawnieniaFirm widziany na poziomie abstrakcji 
    /// dziedzinowej. Zawiera pola dziedzinowe, metody funkcjonujące na poziomie abstrakcji dziedzinowej.
    /// Klasa ma zaimplementowany interfejs IKlasaDziedzinowa w partial-class
    /// UprawnieniaFirm_IKlasaDziedzinowa.cs.
    /// </summary>
    [InitDb]
    public partial class UprawnieniaFirm
    {
        #region pola

        /// <summary>
        /// Id uprawnienia
        /// </summary>
        public string uprawnienie = "";
 
        /// <summary>
        /// Id firmy
        /// </summary>
        public int firma;
 
        /// <summary>
        /// Określa czy uprawnione nadane czy odebrane dla firmy
        /// </summary>
        public bool nadane;
 
        /// <summary>
        /// Określa czy uprawnienie jest bezterminowe czy terminowe
        /// </summary>
        public bool bezterminowo;
 
        /// <summary>
        /// Określa datę do której dane uprawnienie jest ważne.
        /// </summary>
        public DateTime dataWaznosci = Convert.ToDateTime("1-1-1753");

        #endregion

        #region pola obiektu bazadanych
        /// <summary>
        /// Separate from the field in Uprawnienia and null until this class's own SetBaza runs.
        /// Each of the two classes has to be set up on its own.
        /// </summary>
        private static DostepBd baza = null;
        #endregion

        #region konstruktory

        /// <summary>
        /// Konstruktor parametryczny.
        /// </summary>
        /// <param name="uprawnienie">Id uprawnienia</param>
        /// <param name="firma">Id firmy</param>
        /// <param name="nadane">Czy uprawnienie jest nadane czy odebrane</param>
        /// <param name="bezterminowo">Czy uprawnienie jest bezterminowe</param>
        /// <param name="dataWaznosci">Do kiedy uprawnienie jest ważne</param>
        public UprawnieniaFirm(string uprawnienie, int firma, bool nadane, bool bezterminowo, DateTime dataWaznosci)
        {
            this.uprawnienie = uprawnienie;
            this.firma = firma;
            this.nadane = nadane;
            this.bezterminowo = bezterminowo;
            this.dataWaznosci = dataWaznosci;
        }

        /// <summary>
        /// Konstruktor bezparametryczny.
        /// </summary>
        public UprawnieniaFirm() { }

        #endregion

        #region metody obiektu bazadanych

        /// <summary>
        /// Zwraca paczkę obiektów typu UprawnieniaFirm.
        /// </summary>
        /// <param name="ds">paczka danych programu</param>
        public static DataSet DajWszystko(DataSet ds)
        {
            baza.PolDajDS_DA("select uprawnienie, firma, nadane, bezterminowo, dataWaznosci from UprawnieniaFirm", "UprawnieniaFirm", ds);
            // The composite key (Uprawnienie, Firma) lets Rows.Find take both values. One company
            // holds at most one row per permission in the loaded table, or setting the key throws.
            ds.Tables["UprawnieniaFirm"].PrimaryKey = new DataColumn[] { ds.Tables["UprawnieniaFirm"].Columns["Uprawnienie"], ds.Tables["UprawnieniaFirm"].Columns["Firma"] };
            return ds;
        }

        /// <summary>
        /// Ustawia obiekt dostępu do bazy danych.
        /// </summary>
        public static void SetBaza(DostepBd baza1)
        {
            // Reads the connection string from the third line of connection.udl in the working
            // directory, the same way Uprawnienia does.
            StreamReader sr = new StreamReader("connection.udl");
            sr.ReadLine(); sr.ReadLine();
            String connectionString = sr.ReadLine();
            sr.Close();
            baza = FabrykaDostepu.DajDostepBd(connectionString);
        }

        /// <summary>
        /// Zwraca obiekt o określonym kluczu.
        /// </summary>
        /// <param name="uprawnienie">Id uprawnienia</param>
        /// <param name="firma">Id firmy</param>
        public static UprawnieniaFirm DajObiekt(string uprawnienie, int firma)
        {
            // The key is the pair. The permission id is sent as AnsiString with its length as
            // size, and the company as Int32 with size 4.
            DataTable dt = baza.PolDajDT_DA("select uprawnienie, firma, nadane, bezterminowo, dataWaznosci from UprawnieniaFirm where Uprawnienie=@0 AND Firma=@1", new object[] { uprawnienie, DbType.AnsiString, uprawnienie.Length, firma, DbType.Int32, 4 });

            UprawnieniaFirm ob = null;

            // Only the first matching row is mapped. Null means no such pair exists.
            if (dt.Rows.Count > 0)
            {
                ob = DataRow2UprawnieniaFirm(dt.Rows[0]);
            }
            return ob;
        }
        
        /// <summary>
        /// Sprawdza, czy istnieje obiekt o podanym id w tablicy.
        /// </summary>
        /// <param name="uprawnienie">Id uprawnienia</param>
        /// <param name="firma">Id firmy</param>
        public static bool CzyIstnieje(string uprawnienie, int firma)
        {
            // True when any row has this permission and company pair.
            return baza.PolDajInt("select count(*) from UprawnieniaFirm where Uprawnienie=@0 AND Firma=@1", uprawnienie, DbType.AnsiString, uprawnienie.Length, firma, DbType.Int32, 4) > 0;
        }

        /// <summary>
        /// Metoda dopisuje obiekt do tablicy.
        /// </summary>
        public bool Dopisz()
        {
            baza.PolBezW("insert into UprawnieniaFirm(Uprawnienie, Firma, Nadane, Bezterminowo, DataWaznosci) values (@0, @1, @2, @3, @4)",
                uprawnienie,DbType.AnsiString, uprawnienie.Length,
                firma, DbType.Int32, 4,
                nadane, DbType.Boolean, 1,
                bezterminowo, DbType.Boolean, 1,
                dataWaznosci, DbType.DateTime, 4);
            return true;
        }

        /// <summary>
        /// Metoda modyfikuje obiekt w tablicy, zastjepując go obiektem przekazywanym jako parametr.
        /// </summary>
        public bool Modyfikuj()
        {
            // The where clause uses the current pair, so the key columns are rewritten with the
            // same values and only Nadane, Bezterminowo and DataWaznosci change.
            baza.PolBezW("update UprawnieniaFirm set Uprawnienie=@0, Firma=@1, Nadane=@2, Bezterminowo=@3, DataWaznosci=@4" +
                " where Uprawnienie=@5 and Firma=@6",
                uprawnienie, DbType.AnsiString, uprawnienie.Length,
                firma, DbType.Int32, 4,
                nadane, DbType.Boolean, 1,
                bezterminowo, DbType.Boolean, 1,
                dataWaznosci, DbType.DateTime, 4,
                uprawnienie, DbType.AnsiString, uprawnienie.Length,
                firma, DbType.Int32, 4);

            return true;
        }

        /// <summary>
        /// Metoda usuwa obiekt z tablicy.
        /// </summary>
        public bool Usun()
        {
            // Deletes by the pair, so only this company's row for this permission goes.
            baza.PolBezW("delete from UprawnieniaFirm where Uprawnienie=@0 and Firma=@1 ",
                uprawnienie, DbType.AnsiString, uprawnienie.Length,
                firma, DbType.Int32, 4);

            return true;
        }

        #endregion

        #region metody dodatkowe
        /// <summary>
        /// Zwraca obiekt na podstawie wiersza z table. 
        /// Oczywiście pola powinny być zgodne z nazwami 
        /// pól DataRow z Table lub DataTable.
        /// </summary>
        /// <param name="dr">Wiersz DataRow z DataTable</param>
        /// <returns>obiekt</returns>
        public static UprawnieniaFirm DataRow2UprawnieniaFirm(DataRow dr)
        {
            /* Metoda zawiera sekcje try-standardowe-catch-zwróć null
             * dlatego, że w momencie wywołania tej metody nie mamy
             * obiektu na którym moglibyśmy wywołać metodę informująca 
             * o błędach. W związku z tym błędy nie będą zgłaszane.
             * 
             * Przy czym należy pamiętać, że try-catch jest przydatne 
             * w sytuacjach, w których taką kolumnę możemy pominąć, tj. 
             * zastosować wartość domyślną.
             */
            try
            {
                //Obiekt pomocniczy
                UprawnieniaFirm ob = new UprawnieniaFirm();

                // Each column is read in its own try, so one bad or missing column leaves just
                // that field at its default.
                try { ob.uprawnienie = dr["Uprawnienie"].ToString(); }
                catch { }
                // int.Parse of the text form. A DBNull gives "" and fails, leaving firma at 0.
                try { ob.firma = int.Parse(dr["Firma"].ToString()); }
                catch { }
                try { ob.nadane = bool.Parse(dr["Nadane"].ToString()); }
                catch { }
                try { ob.bezterminowo = bool.Parse(dr["Bezterminowo"].ToString()); }
                catch { }
                // DateTime.Parse uses the current culture on ToString output. If parsing fails,
                // dataWaznosci keeps the field initialiser's value.
                try { ob.dataWaznosci = DateTime.Parse(dr["DataWaznosci"].ToString()); }
                catch { }

                return ob;
            }
            catch
            {
                return null;
            }
        }

        public static int SzukajPozWDT( UprawnieniaFirm x, DataTable dt)
        {
            if (x != null)
            {
                int poz;
                // A row matches only when both Uprawnienie and Firma are equal as text. The loop
                // continues while either one differs.
                for (poz = 0; (poz < dt.Rows.Count && ((dt.Rows[poz]["Uprawnienie"].ToString() != x.uprawnienie.ToString())
					|| (dt.Rows[poz]["Firma"].ToString() != x.firma.ToString() )));
                    poz++) ;
                if (poz != dt.Rows.Count) return poz;
                return -1;
            }
            return -1;
        }

        /// <summary>
        /// Metoda szuka obiektu X w tablicy i zwraca go w postaci obiektu.
        /// </summary>
        /// <param name="nazwaKolumny">Po jakiej koljumnie szukać (kolumna PrimaryKey)</param>
        /// <param name="wartKolumny">Wartość tej kolumny</param>
        /// <param name="dt">DataTable w którym szukać obiektu</param>
        /// <returns>obiekt</returns>
        public static UprawnieniaFirm SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt)
        {
            try
            {
                int poz;
                // A single column is compared. With a non-unique column such as Firma, the first
                // row in table order is returned.
                for (poz = 0; (poz < dt.Rows.Count && (dt.Rows[poz][nazwaKolumny].ToString() != wartKolumny)); poz++) ;
                if (poz == dt.Rows.Count) return null;
                else return DataRow2UprawnieniaFirm(dt.Rows[poz]);
            }
            catch
            {
                return null;
            }
        }

        #endregion
    }
}
