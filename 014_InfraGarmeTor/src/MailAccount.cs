/*
 * Maps rows of XNaszaPoczta, keyed by the integer IdPoczty, to MailAccount objects whose fields
 * are all nullable. It writes them back through the static DostepBd and Uprawnienia set by SetBaza
 * and SetUprawnienia. Each null field is sent as DBNull with size 1, and a DBNull column is read
 * back as null. Dopisz obtains the id from the database, while Modyfikuj and Usun rely on idPoczty
 * to find the row. DataRow2XNaszaPoczta converts rows for DajObiekt and the DataTable searches,
 * and ZgasDomyslny clears the Domyslny flag across the table.
 */
using System;
using Infra.Bazy;
using Infra.Formy;
using System.Data;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra.Narzedzia;
using Infra.Standardy;
using verrsql = System.Data.SqlClient;


namespace Infra.GarmeTor
{
    [InitDb]
    [InitUpr]
    public class MailAccount : IKlasaDziedzinowa
    {   private static DostepBd baza;
        /// <summary>
        /// Supplies Login, which Dopisz and Modyfikuj write into Oper and Usun copies into oper.
        /// All three fail while it is null.
        /// </summary>
        private static Uprawnienia upr;

        /// <summary>
        /// The field is static, so one assignment sets the connection for every MailAccount method.
        /// </summary>
        public static void SetBaza(DostepBd baza1)
        { baza = baza1; }

        public static void SetUprawnienia(Uprawnienia upr1)
        { upr = upr1; }


		// sekcja pól rekordu
        public int? idPoczty = null;
        /// <summary>
        /// Every field starts null, meaning the column value is absent. idPoczty stays null until
        /// Dopisz returns the generated id or a row is loaded into the object.
        /// </summary>
        public string serverSMTP = null;
        public int? portSMTP = null;
        public string serverPOP3 = null;
        public int? portPOP3 = null;
        public string userLogin = null;
        public string userPassword = null;
        public string adresMail = null;
        public bool? polaczenieSSL = null;
        public bool? domyslny = null;
        public string oper = null;
        public DateTime? dataCzas = null;

        // konstruktor
        public MailAccount(int? idPoczty, string serverSMTP, int? portSMTP, string serverPOP3, int? portPOP3, string userLogin, string userPassword, string adresMail, bool? polaczenieSSL, bool? domyslny, string oper, DateTime? dataCzas)
        {
            this.idPoczty = idPoczty;
            this.serverSMTP = serverSMTP;
            this.portSMTP = portSMTP;
            this.serverPOP3 = serverPOP3;
            this.portPOP3 = portPOP3;
            this.userLogin = userLogin;
            this.userPassword = userPassword;
            this.adresMail = adresMail;
            this.polaczenieSSL = polaczenieSSL;
            this.domyslny = domyslny;
            this.oper = oper;
            this.dataCzas = dataCzas;
        }


        // konstruktor bezparametrowy
        public MailAccount()
        {
        }


        // pobranie wszystkich z bazy danych w postaci DataSet
        public static DataSet DajWszystko(DataSet ds)
        {
            // Loads all rows, including the stored userPassword column, into the XNaszaPoczta
            // table of the given DataSet and returns that DataSet.
            baza.PolDajDS_DA("select idPoczty, serverSMTP, portSMTP, serverPOP3, portPOP3, userLogin, userPassword, adresMail, polaczenieSSL, domyslny, oper, dataCzas from XNaszaPoczta", "XNaszaPoczta", ds);

            // IdPoczty becomes the DataTable primary key, which enables Rows.Find by id and
            // rejects duplicate ids.
            ds.Tables["XNaszaPoczta"].PrimaryKey = new DataColumn[] { ds.Tables["XNaszaPoczta"].Columns["IdPoczty"] };

            return ds;
        }

        // pobranie obiektu z bazy danych dla kolumn klucza podstawowego. Jeśli nie znaleziony zwróci null.
        public static MailAccount DajObiekt(int? idPoczty)
        {
            // A null id is sent as DBNull with size 1. Under SQL's standard null rules, IdPoczty =
            // NULL matches no row, so DajObiekt then returns null.
            DataTable dt = baza.PolDajDT_DA("select idPoczty, serverSMTP, portSMTP, serverPOP3, portPOP3, userLogin, userPassword, adresMail, polaczenieSSL, domyslny, oper, dataCzas from XNaszaPoczta where IdPoczty=@0", idPoczty == null ? System.DBNull.Value : (object)idPoczty, DbType.Int32, idPoczty == null ? 1 : 4);

            MailAccount ob = null;

            // Only the first row is converted; with no rows the result stays null.
            if (dt.Rows.Count > 0)
            {   ob = DataRow2XNaszaPoczta(dt.Rows[0]);
            }

            return ob;
        }


        // sprawdzenie czy w bazie istnieje określony rekord dla danych kolumn klucza głównego
        public static bool CzyIstnieje(int? idPoczty)
        {
            // Handles a null id the same way as DajObiekt, and returns true when the count is
            // above zero.
            return (baza.PolDajInt("select count(*) from XNaszaPoczta where IdPoczty=@0", idPoczty == null ? System.DBNull.Value : (object)idPoczty, DbType.Int32, idPoczty == null ? 1 : 4) > 0);
        }


        // zapisanie obiektu do bazy - dopisanie
        public bool Dopisz()
        {
            // The insert and SELECT @@IDENTITY run as one batch, and PolDajInt returns the
            // identity value, which is stored in idPoczty. Oper comes from upr.Login and DataCzas
            // from the server's GetDate(), so the object's oper and dataCzas fields are not sent
            // and keep their old values. Example: portSMTP null and serverSMTP "smtp" are passed
            // as (DBNull, Int32, 1) and ("smtp", AnsiString, 4).
            idPoczty = baza.PolDajInt("insert into XNaszaPoczta(ServerSMTP, PortSMTP, ServerPOP3, PortPOP3, UserLogin, UserPassword, AdresMail, PolaczenieSSL, Domyslny, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, @6, @7, @8, @9, GetDate()); SELECT @@IDENTITY", serverSMTP == null ? System.DBNull.Value : (object)serverSMTP, DbType.AnsiString, serverSMTP == null ? 1 : serverSMTP.Length, portSMTP == null ? System.DBNull.Value : (object)portSMTP, DbType.Int32, portSMTP == null ? 1 : 4, serverPOP3 == null ? System.DBNull.Value : (object)serverPOP3, DbType.AnsiString, serverPOP3 == null ? 1 : serverPOP3.Length, portPOP3 == null ? System.DBNull.Value : (object)portPOP3, DbType.Int32, portPOP3 == null ? 1 : 4, userLogin == null ? System.DBNull.Value : (object)userLogin, DbType.AnsiString, userLogin == null ? 1 : userLogin.Length, userPassword == null ? System.DBNull.Value : (object)userPassword, DbType.AnsiString, userPassword == null ? 1 : userPassword.Length, adresMail == null ? System.DBNull.Value : (object)adresMail, DbType.AnsiString, adresMail == null ? 1 : adresMail.Length, polaczenieSSL == null ? System.DBNull.Value : (object)polaczenieSSL, DbType.Boolean, polaczenieSSL == null ? 1 : 1, domyslny == null ? System.DBNull.Value : (object)domyslny, DbType.Boolean, domyslny == null ? 1 : 1, upr.Login, DbType.AnsiString, upr.Login.Length);

            return true;
        }

        // zapisanie obiektu do bazy - modyfikacja
        public bool Modyfikuj()
        {
            // Rewrites every non-key column of the row whose IdPoczty equals idPoczty, again
            // stamping upr.Login and GetDate(). The id itself is never changed. A null idPoczty
            // updates nothing under SQL's standard null comparison.
            baza.PolBezW("update XNaszaPoczta set ServerSMTP=@0, PortSMTP=@1, ServerPOP3=@2, PortPOP3=@3, UserLogin=@4, UserPassword=@5, AdresMail=@6, PolaczenieSSL=@7, Domyslny=@8, Oper=@9, DataCzas=GetDate() where IdPoczty=@10", serverSMTP == null ? System.DBNull.Value : (object)serverSMTP, DbType.AnsiString, serverSMTP == null ? 1 : serverSMTP.Length, portSMTP == null ? System.DBNull.Value : (object)portSMTP, DbType.Int32, portSMTP == null ? 1 : 4, serverPOP3 == null ? System.DBNull.Value : (object)serverPOP3, DbType.AnsiString, serverPOP3 == null ? 1 : serverPOP3.Length, portPOP3 == null ? System.DBNull.Value : (object)portPOP3, DbType.Int32, portPOP3 == null ? 1 : 4, userLogin == null ? System.DBNull.Value : (object)userLogin, DbType.AnsiString, userLogin == null ? 1 : userLogin.Length, userPassword == null ? System.DBNull.Value : (object)userPassword, DbType.AnsiString, userPassword == null ? 1 : userPassword.Length, adresMail == null ? System.DBNull.Value : (object)adresMail, DbType.AnsiString, adresMail == null ? 1 : adresMail.Length, polaczenieSSL == null ? System.DBNull.Value : (object)polaczenieSSL, DbType.Boolean, polaczenieSSL == null ? 1 : 1, domyslny == null ? System.DBNull.Value : (object)domyslny, DbType.Boolean, domyslny == null ? 1 : 1, upr.Login, DbType.AnsiString, upr.Login.Length, idPoczty == null ? System.DBNull.Value : (object)idPoczty, DbType.Int32, idPoczty == null ? 1 : 4);

            return true;
        }


        // zapisanie obiektu do bazy - usuniecie. Klucz musi byc wlasciwie okreslony.
        public bool Usun()
        {   baza.OtworzPolaczenie();
            // Commit or rollback, and closing the connection, happen only when OtworzTransakcje
            // returns true. Otherwise an outer holder of the transaction finishes it.
            bool czyTran = baza.OtworzTransakcje();

            // These assignments change only the in-memory object, because Modyfikuj below writes
            // upr.Login and GetDate() itself.
            oper = upr.Login;
            dataCzas = DateTime.Now;

            try
            {
               // The row is updated with the deleting operator and time before the delete. When
               // this call opened the transaction, both statements run inside it.
               Modyfikuj();
               baza.PolBezW("delete from XNaszaPoczta where IdPoczty=@0 ", idPoczty == null ? System.DBNull.Value : (object)idPoczty, DbType.Int32, idPoczty == null ? 1 : 4);

               if (czyTran)
               {   baza.ZamknijTransakcje(true);
                   baza.ZamknijPolaczenie();
               }

            }
            catch(Exception ex)
            {   if(czyTran)
                {   baza.ZamknijTransakcje(false);
                    baza.ZamknijPolaczenie();
                }

                // After any rollback, the exception is thrown again so the caller sees the
                // failure.
                throw ex;
            }

            return true;
        }


        //konwersja DataRow do obiektu
        public static MailAccount DataRow2XNaszaPoczta(DataRow dr)
        {
            try
            {
                MailAccount x = new MailAccount();

                try
                {
                    // Each column has its own try block, so a missing column or a failed parse
                    // leaves that field null while the rest are filled. DBNull is checked first,
                    // so it maps to null without any parse.
                    x.idPoczty = dr.IsNull("IdPoczty") ? (int?)null : int.Parse(dr["IdPoczty"].ToString());
                }
                catch
                {
                }

                try
                {
                    x.serverSMTP = dr.IsNull("ServerSMTP") ? (string)null : dr["ServerSMTP"].ToString();
                }
                catch
                {
                }

                try
                {
                    x.portSMTP = dr.IsNull("PortSMTP") ? (int?)null : int.Parse(dr["PortSMTP"].ToString());
                }
                catch
                {
                }

                try
                {
                    x.serverPOP3 = dr.IsNull("ServerPOP3") ? (string)null : dr["ServerPOP3"].ToString();
                }
                catch
                {
                }

                try
                {
                    x.portPOP3 = dr.IsNull("PortPOP3") ? (int?)null : int.Parse(dr["PortPOP3"].ToString());
                }
                catch
                {
                }

                try
                {
                    x.userLogin = dr.IsNull("UserLogin") ? (string)null : dr["UserLogin"].ToString();
                }
                catch
                {
                }

                try
                {
                    x.userPassword = dr.IsNull("UserPassword") ? (string)null : dr["UserPassword"].ToString();
                }
                catch
                {
                }

                try
                {
                    x.adresMail = dr.IsNull("AdresMail") ? (string)null : dr["AdresMail"].ToString();
                }
                catch
                {
                }

                try
                {
                    // bool.Parse accepts the text True or False that a boolean cell gives through
                    // ToString. Other text, such as 1 from a numeric column, throws and leaves the
                    // field null.
                    x.polaczenieSSL = dr.IsNull("PolaczenieSSL") ? (bool?)null : bool.Parse(dr["PolaczenieSSL"].ToString());
                }
                catch
                {
                }

                try
                {
                    x.domyslny = dr.IsNull("Domyslny") ? (bool?)null : bool.Parse(dr["Domyslny"].ToString());
                }
                catch
                {
                }

                try
                {
                    x.oper = dr.IsNull("Oper") ? (string)null : dr["Oper"].ToString();
                }
                catch
                {
                }

                try
                {
                    // DateTime.Parse reads the text from ToString using the current culture, so
                    // both steps must agree on the format.
                    x.dataCzas = dr.IsNull("DataCzas") ? (DateTime?)null : DateTime.Parse(dr["DataCzas"].ToString());
                }
                catch
                {
                }


                return x;
            }
            catch
            {

                // The outer catch returns null to DajObiekt and SzukajPozWDTPoKolumnie.
                return null;
            }
        }


        // szukanie pozycji w tabeli zgodnej z obiektem. Jeśli nie znalezione zwraca -1.
        public static int SzukajPozWDT(MailAccount x, DataTable dt)
        {
            if (x != null)
            {
                int ix = 0;
                // Ids are compared as text. A null idPoczty gives an empty string, which equals
                // the text of a DBNull cell, so a null-id object matches the first row that has no
                // id. An idPoczty of 7 matches the first row whose cell reads 7.
                while (ix < dt.Rows.Count && dt.Rows[ix]["IdPoczty"].ToString() != x.idPoczty.ToString())
                {
                    ix++;
                }
                if (ix != dt.Rows.Count)
                {
                    return ix;
                }
                else
                {
                    return -1;
                }
            }
            else
            {
                return -1;
            }
        }



        // szukanie w DataTable pozycji po wskazaniu kolumny oraz wartości w kolumnie. Jeśli nie znaleziony null.
        public static MailAccount SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt)
        {
            try
            {
                int ix = 0;
                // Returns the first matching row as an object. An unknown column throws inside the
                // try and gives null, the same result as no match.
                while (ix < dt.Rows.Count && dt.Rows[ix][nazwaKolumny].ToString() != wartKolumny)
                {
                    ix++;
                }
                if (ix == dt.Rows.Count)
                {
                    return null;
                }
                else
                {
                    return DataRow2XNaszaPoczta(dt.Rows[ix]);
                }
            }
            catch
            {
                return null;
            }

        }


        // metody interfejsu IKlasaDziedzinowa

        public IKlasaDziedzinowa I_PobierzObiekt(string klucz)
        {
            // The interface methods return fixed values and do not use klucz.
            return null;
        }


        public bool I_SprawdzPoprawnosc(string klucz)
        {
            return false;
        }

        // pobierz opis dla listy słownikowej w hierarchii
        public string I_PobierzOpis(string klucz)
        {
            return "";
        }


        public string I_DajKlucz()
        {
            return "";
        }

        /// <summary>
        /// Sets Domyslny to 0 on every row of XNaszaPoczta, since the statement has no where
        /// clause. It goes through PolDajDS_DA with only the statement text and does not touch any
        /// MailAccount objects already loaded.
        /// </summary>
        public static void ZgasDomyslny()
        {   baza.PolDajDS_DA("update XNaszaPoczta set Domyslny=0");
        }
    }
}
