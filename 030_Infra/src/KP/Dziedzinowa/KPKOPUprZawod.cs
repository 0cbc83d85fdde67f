/*
 * Maps rows of the KPKOPUprZawod table to objects and back, using the composite key NrEwid,
 * KodUprZawod and DataNabycia in every lookup, update and delete. SetBaza and SetUprawnienia must
 * run before any other member, because every query goes through the shared static baza field and
 * every write reads upr.Login. Reads return a DataSet, a DataTable or a single object built row by
 * row in DataRow2KPKOPUprZawod. Usun first runs Modyfikuj so the row carries the current login and
 * server time, then deletes it, committing or rolling back only when it opened the transaction
 * itself.
 */
using System;
using System.Linq;
using System.Data;

using Infra.Formy;
using Infra.Standardy;
using Infra.Bazy;
using Infra.Bezpieczenstwo;
using Infra.GarmeTor.XKP.XKOPEWOS;
using Infra.GarmeTor.XKP;

namespace Infra.KP.Dziedzinowa
{
    //Klasa KPKOPUprZawod do obsługi tabeli KPKOPUprZawod

    [InitDb]
    [InitUpr]
    public class KPKOPUprZawod : IKlasaDziedzinowa
    {

        // Atrybuty publiczne klasy KPKOPUprZawod
        public int? nrEwid;
        /// <summary>
        /// Together with nrEwid and dataNabycia this forms the key matched by DajObiekt,
        /// CzyIstnieje, Modyfikuj, Usun and SzukajPozWDT.
        /// </summary>
        public string kodUprZawod;
        public DateTime? dataNabycia;
        public string nrDokumentu;
        public DateTime? dataDokum;
        public DateTime? dataWaznosci;
        public string nazwaPodmiotu;
        public string komentarz;
        /// <summary>
        /// Dopisz and Modyfikuj do not send oper or dataCzas; the Oper column gets upr.Login and
        /// DataCzas gets the server's GetDate(), so these two fields hold database values only
        /// after a read.
        /// </summary>
        public string oper;
        public DateTime? dataCzas;

        // Zmienne prywatne do przechowania referencji na używane klasy 
        private static DostepBd baza;
        /// <summary>
        /// Shared by all instances; its Login is written into the Oper column, so writing before
        /// SetUprawnienia has run throws a NullReferenceException.
        /// </summary>
        private static Uprawnienia upr;

        // Metoda ustalająca dostęp do bazy danych 
        public static void SetBaza(DostepBd baza1)
        {
            // Replaces the connection for every instance and every later static call, not just for
            // new objects.
            baza = baza1;
        }

        public static void SetUprawnienia(Uprawnienia upr1)
        {
            upr = upr1;
        }

        // Konstruktor tworzący obiekt klasy KPKOPUprZawod
        public KPKOPUprZawod(int? nrEwid, string kodUprZawod, DateTime? dataNabycia, string nrDokumentu, DateTime? dataDokum, DateTime? dataWaznosci, string nazwaPodmiotu, string komentarz, string oper, DateTime? dataCzas )
        {
            this.nrEwid = nrEwid;
            this.kodUprZawod = kodUprZawod;
            this.dataNabycia = dataNabycia;
            this.nrDokumentu = nrDokumentu;
            this.dataDokum = dataDokum;
            this.dataWaznosci = dataWaznosci;
            this.nazwaPodmiotu = nazwaPodmiotu;
            this.komentarz = komentarz;
            this.oper = oper;
            this.dataCzas = dataCzas;
        }

        // Pusty konsturktor
        public KPKOPUprZawod ()
        {
        }
        // Metody statyczne do odczytu obiektów/zbiorów obiektów

        // Metoda pobiera do DataSet całą zawartość tabeli KPKOPUprZawod i ustawia klucz główny
        public static DataSet DajWszystko (DataSet ds)
        {
            // Fills (or adds to) the table named KPKOPUprZawod inside the caller's DataSet, so the
            // same ds can hold other tables too.
            baza.PolDajDS_DA("select nrEwid, kodUprZawod, dataNabycia, nrDokumentu, dataDokum, dataWaznosci, nazwaPodmiotu, komentarz, oper, dataCzas from KPKOPUprZawod", "KPKOPUprZawod", ds);
            // Column lookup by name is case-insensitive in DataColumnCollection, so "NrEwid" finds
            // the selected nrEwid column; setting the key throws if the loaded rows hold duplicate
            // key values.
            ds.Tables["KPKOPUprZawod"].PrimaryKey = new DataColumn[] { ds.Tables["KPKOPUprZawod"].Columns["NrEwid"], ds.Tables["KPKOPUprZawod"].Columns["KodUprZawod"], ds.Tables["KPKOPUprZawod"].Columns["DataNabycia"] };
            return ds;
        }

        // Metoda pobiera obiekt KPKOPUprZawod z bazy danych o podanym PK (nrEwid, kodUprZawod, dataNabycia ) i zwraca jako wynik.
        // W przypadku gdy nie ma obiektu o podanym PK, zwracana wartość jest równa null.  
        public static KPKOPUprZawod DajObiekt (int? nrEwid, string kodUprZawod, DateTime? dataNabycia)
        {
            DataTable dt;
            // Each SQL parameter is passed as a triple of value, DbType and size: null becomes
            // DBNull.Value with size 1, strings use their length (kod "AB" gives 2) and int and
            // DateTime use 4.
            dt= baza.PolDajDT_DA ("select nrEwid, kodUprZawod, dataNabycia, nrDokumentu, dataDokum, dataWaznosci, nazwaPodmiotu, komentarz, oper, dataCzas from "+
                            "KPKOPUprZawod where NrEwid=@0 AND KodUprZawod=@1 AND DataNabycia=@2", 
                nrEwid == null ? (object)DBNull.Value : nrEwid, DbType.Int32, nrEwid == null ? 1 : 4, kodUprZawod == null ? (object)DBNull.Value : kodUprZawod, DbType.AnsiString, kodUprZawod == null ? 1 : kodUprZawod.Length, dataNabycia == null ? (object)DBNull.Value : dataNabycia, DbType.DateTime, dataNabycia == null ? 1 : 4);
            KPKOPUprZawod kpkopuprzawod = null;
            // The key is unique, so at most one row is expected and only the first row is
            // converted.
            if (dt.Rows.Count > 0)
                kpkopuprzawod = DataRow2KPKOPUprZawod(dt.Rows[0]);
            return kpkopuprzawod;
        }

        //Metoda sprawdza czy w bazie danych istnieje obiekt o podanym kluczu głównym.
        public static bool CzyIstnieje (int? nrEwid, string kodUprZawod, DateTime? dataNabycia)
        {
            // Sends the same key parameters as DajObiekt but only counts rows, so no row is
            // converted; any count above zero gives true.
            if (baza.PolDajInt("select count(*) from "+
                            "KPKOPUprZawod where NrEwid=@0 AND KodUprZawod=@1 AND DataNabycia=@2", 
                nrEwid == null ? (object)DBNull.Value : nrEwid, DbType.Int32, nrEwid == null ? 1 : 4, kodUprZawod == null ? (object)DBNull.Value : kodUprZawod, DbType.AnsiString, kodUprZawod == null ? 1 : kodUprZawod.Length, dataNabycia == null ? (object)DBNull.Value : dataNabycia, DbType.DateTime, dataNabycia == null ? 1 : 4) > 0)
                return true;
            else
                return false;
        }
 
        // Metoda Dopisz dodaje nowy rekord do bazy danych, tabeli KPKOPUprZawod
        // i zwraca wynik true gdy dodanie przebiegło poprawnie
        public bool Dopisz ()
        { 
            // Ten columns but only nine parameters: @8 is upr.Login for Oper and DataCzas comes
            // from GetDate(). The method returns true whatever PolBezW does, so a failure shows up
            // only if PolBezW throws.
            baza.PolBezW("insert into KPKOPUprZawod(NrEwid, KodUprZawod, DataNabycia, NrDokumentu, DataDokum, DataWaznosci, NazwaPodmiotu, Komentarz, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, @6, @7, @8, GetDate())", 
                nrEwid == null ? (object)DBNull.Value : nrEwid, DbType.Int32, nrEwid == null ? 1 : 4, kodUprZawod == null ? (object)DBNull.Value : kodUprZawod, DbType.AnsiString, kodUprZawod == null ? 1 : kodUprZawod.Length, dataNabycia == null ? (object)DBNull.Value : dataNabycia, DbType.DateTime, dataNabycia == null ? 1 : 4, nrDokumentu == null ? (object)DBNull.Value : nrDokumentu, DbType.AnsiString, nrDokumentu == null ? 1 : nrDokumentu.Length, dataDokum == null ? (object)DBNull.Value : dataDokum, DbType.DateTime, dataDokum == null ? 1 : 4, dataWaznosci == null ? (object)DBNull.Value : dataWaznosci, DbType.DateTime, dataWaznosci == null ? 1 :4, nazwaPodmiotu == null ? (object)DBNull.Value : nazwaPodmiotu, DbType.AnsiString, nazwaPodmiotu == null ? 1 : nazwaPodmiotu.Length, komentarz == null ? (object)DBNull.Value : komentarz, DbType.AnsiString, komentarz == null ? 1 : komentarz.Length, upr.Login, DbType.AnsiString, upr.Login.Length);
            return true;
        }

        // Metoda Modyfikuj modyfikuje rekord w bazie danych odpowiadający obiektowi klasy KPKOPUprZawod
        // i zwraca wynik true gdy modyfikacja przebiegła poprawnie
        public bool Modyfikuj ()
        {
            // Parameters @9 to @11 repeat the object's current key, so the key columns are set to
            // the values they already hold and only the non-key columns and the audit pair change.
            baza.PolBezW("update KPKOPUprZawod set NrEwid=@0, KodUprZawod=@1, DataNabycia=@2, NrDokumentu=@3, DataDokum=@4, DataWaznosci=@5, NazwaPodmiotu=@6, Komentarz=@7, Oper=@8, DataCzas=GetDate() where NrEwid=@9 and KodUprZawod=@10 and DataNabycia=@11", 
                nrEwid == null ? (object)DBNull.Value : nrEwid, DbType.Int32, nrEwid == null ? 1 : 4, kodUprZawod == null ? (object)DBNull.Value : kodUprZawod, DbType.AnsiString, kodUprZawod == null ? 1 : kodUprZawod.Length, dataNabycia == null ? (object)DBNull.Value : dataNabycia, DbType.DateTime, dataNabycia == null ? 1 : 4, nrDokumentu == null ? (object)DBNull.Value : nrDokumentu, DbType.AnsiString, nrDokumentu == null ? 1 : nrDokumentu.Length, dataDokum == null ? (object)DBNull.Value : dataDokum, DbType.DateTime, dataDokum == null ? 1 : 4, dataWaznosci == null ? (object)DBNull.Value : dataWaznosci, DbType.DateTime, dataWaznosci == null ? 1 : 4, nazwaPodmiotu == null ? (object)DBNull.Value : nazwaPodmiotu, DbType.AnsiString, nazwaPodmiotu == null ? 1 : nazwaPodmiotu.Length, komentarz == null ? (object)DBNull.Value : komentarz, DbType.AnsiString, komentarz == null ? 1 : komentarz.Length, upr.Login, DbType.AnsiString, upr.Login.Length, nrEwid == null ? (object)DBNull.Value : nrEwid, DbType.Int32, nrEwid == null ? 1 : 4, kodUprZawod == null ? (object)DBNull.Value : kodUprZawod, DbType.AnsiString, kodUprZawod == null ? 1 : kodUprZawod.Length, dataNabycia == null ? (object)DBNull.Value : dataNabycia, DbType.DateTime, dataNabycia == null ? 1 : 4);
            return true;
        }

        //Modyfikuje rekord w tabeli, która wskazana jest przez parametry poprzedni.
        public bool Modyfikuj ( String poprzedniKodUprZawod  , DateTime poprzedniaDataNabycia  )
        {
            // Unlike the overload above, @10 and @11 come from the arguments, so the row found by
            // its old code and date gets the new kodUprZawod and dataNabycia; nrEwid is still
            // matched by its current value. A null poprzedniKodUprZawod throws on .Length.
            baza.PolBezW("update KPKOPUprZawod set NrEwid=@0, KodUprZawod=@1, DataNabycia=@2, NrDokumentu=@3, DataDokum=@4, DataWaznosci=@5, NazwaPodmiotu=@6, Komentarz=@7, Oper=@8, DataCzas=GetDate() where NrEwid=@9 and KodUprZawod=@10 and DataNabycia=@11", 
                nrEwid == null ? (object)DBNull.Value : nrEwid, DbType.Int32, nrEwid == null ? 1 : 4, kodUprZawod == null ? (object)DBNull.Value : kodUprZawod, DbType.AnsiString, kodUprZawod == null ? 1 : kodUprZawod.Length, dataNabycia == null ? (object)DBNull.Value : dataNabycia, DbType.DateTime, dataNabycia == null ? 1 : 4, nrDokumentu == null ? (object)DBNull.Value : nrDokumentu, DbType.AnsiString, nrDokumentu == null ? 1 : nrDokumentu.Length, dataDokum == null ? (object)DBNull.Value : dataDokum, DbType.DateTime, dataDokum == null ? 1 : 4, dataWaznosci == null ? (object)DBNull.Value : dataWaznosci, DbType.DateTime, dataWaznosci == null ? 1 : 4, nazwaPodmiotu == null ? (object)DBNull.Value : nazwaPodmiotu, DbType.AnsiString, nazwaPodmiotu == null ? 1 : nazwaPodmiotu.Length, komentarz == null ? (object)DBNull.Value : komentarz, DbType.AnsiString, komentarz == null ? 1 : komentarz.Length, upr.Login, DbType.AnsiString, upr.Login.Length, nrEwid == null ? (object)DBNull.Value : nrEwid, DbType.Int32, nrEwid == null ? 1 : 4, poprzedniKodUprZawod, DbType.AnsiString, poprzedniKodUprZawod.Length, poprzedniaDataNabycia, DbType.DateTime, 4);
            return true;
        }

        // Metoda Usun kasuje rekord w bazie danych odpowiadający obiektowi klasy KPKOPUprZawod
        // i zwraca wynik true gdy skasowanie przebiegło poprawnie
        public bool Usun ()
        {     
            // The connection is opened before the transaction so that Modyfikuj and the delete
            // below run on it.
            baza.OtworzPolaczenie();

            // okT decides whether this method ends the transaction; when it is false, commit,
            // rollback and closing the connection are left to whoever opened them.
            bool okT = baza.OtworzTransakcje();

            // These change only this object; the update below writes upr.Login and the server time
            // on its own.
            oper = upr.Login;
            dataCzas = DateTime.Now;

            try
            {

                // Stamps the row with the deleting login and time before it is removed, in the
                // same transaction as the delete.
                Modyfikuj();
                
                // Matches on the same three key columns as Modyfikuj, so both statements affect
                // the same row.
                baza.PolBezW("delete from KPKOPUprZawod where NrEwid=@0 and KodUprZawod=@1 and DataNabycia=@2 ", 
                    nrEwid == null ? (object)DBNull.Value : nrEwid, DbType.Int32, nrEwid == null ? 1 : 4, kodUprZawod == null ? (object)DBNull.Value : kodUprZawod, DbType.AnsiString, kodUprZawod == null ? 1 : kodUprZawod.Length, dataNabycia == null ? (object)DBNull.Value : dataNabycia, DbType.DateTime, dataNabycia == null ? 1 : 4);

                if (okT)
                {
                    baza.ZamknijTransakcje(true);
                    baza.ZamknijPolaczenie();
                }
            }
            catch( Exception e )
            {
                // Rolls back only a transaction started here, then passes the exception on to the
                // caller.
                if (okT)
                {
                    baza.ZamknijTransakcje(false);
                    baza.ZamknijPolaczenie();
                }

                throw e;
            }
            return true;
        }

       // Metoda DataRow2KPKOPUprZawod tworzy obiekt klasy KPKOPUprZawod na podstawie
       // wiersza bazy danych lub zwraca wartość null gdy nie ma możliwości utworzenia obiektu
        public static KPKOPUprZawod DataRow2KPKOPUprZawod(DataRow dr)
        {
            // Each column is read in its own try, so a missing column or an unparsable value
            // leaves just that field null and the rest are still filled. Values go through
            // ToString and are parsed back: an NrEwid of 12 is read as "12" and parsed to 12, and
            // dates round-trip through the current culture's format.
            try
            {
                KPKOPUprZawod kpkopuprzawod = new KPKOPUprZawod();

                try
                {
                    kpkopuprzawod.nrEwid = dr.IsNull("NrEwid") ? (int?)null: (int?)Int32.Parse(dr["NrEwid"].ToString());
                }
                catch{}
                
                try
                {
                    kpkopuprzawod.kodUprZawod = dr.IsNull("KodUprZawod") ? (string)null: (string)dr["KodUprZawod"].ToString();
                }
                catch{}
                
                try
                {
                    kpkopuprzawod.dataNabycia = dr.IsNull("DataNabycia") ? (DateTime?)null: (DateTime?)DateTime.Parse(dr["DataNabycia"].ToString());
                }
                catch{}
                
                try
                {
                    kpkopuprzawod.nrDokumentu = dr.IsNull("NrDokumentu") ? (string)null: (string)dr["NrDokumentu"].ToString();
                }
                catch{}
                
                try
                {
                    kpkopuprzawod.dataDokum = dr.IsNull("DataDokum") ? (DateTime?)null: (DateTime?)DateTime.Parse(dr["DataDokum"].ToString());
                }
                catch{}
                
                try
                {
                    kpkopuprzawod.dataWaznosci = dr.IsNull("DataWaznosci") ? (DateTime?)null: (DateTime?)DateTime.Parse(dr["DataWaznosci"].ToString());
                }
                catch{}
                
                try
                {
                    kpkopuprzawod.nazwaPodmiotu = dr.IsNull("NazwaPodmiotu") ? (string)null: (string)dr["NazwaPodmiotu"].ToString();
                }
                catch{}
                
                try
                {
                    kpkopuprzawod.komentarz = dr.IsNull("Komentarz") ? (string)null: (string)dr["Komentarz"].ToString();
                }
                catch{}
                
                try
                {
                    kpkopuprzawod.oper = dr.IsNull("Oper") ? (string)null: (string)dr["Oper"].ToString();
                }
                catch{}

                try
                {
                    kpkopuprzawod.dataCzas = dr.IsNull("DataCzas") ? (DateTime?)null: (DateTime?)DateTime.Parse(dr["DataCzas"].ToString());
                }
                catch{}

                // The outer catch returns null only if something outside the per-field blocks
                // fails, so a row with every column missing still yields an object whose fields
                // are all null.
                return kpkopuprzawod;
            }
            catch { return null; }
        }

        // Metoda SzukajPozWDT szuka pozycji w DataTable o podanym nrEwid, kodUprZawod, dataNabycia
        public static int SzukajPozWDT (KPKOPUprZawod x, DataTable dt)
        {
            // A null x returns -1 without reading the table, the same result as no match.
            if( x!=null )
            {
                int i = 0;
                while (i < dt.Rows.Count && (dt.Rows[i]["NrEwid"].ToString() != x.nrEwid.ToString() || dt.Rows[i]["KodUprZawod"].ToString() != x.kodUprZawod.ToString() || dt.Rows[i]["DataNabycia"].ToString() != x.dataNabycia.ToString())) i++;
                // Returns the first matching row index, or -1 when the loop ran through every row.
                if (i != dt.Rows.Count) return i;
                else return -1;
            }
            else return -1;
        }

        // Metoda SzukajPozWDTPoKolumnie szuka w DataTable pierwszego rekordu o podanej nazwie kolumny i wartości komórki w tej kolumnie
        // zwraca obiekt 
        public static KPKOPUprZawod SzukajPozWDTPoKolumnie (string nazwaKolumny, string wartKolumny, DataTable dt)
        {
            try
            {
                int i = 0;
                while (i < dt.Rows.Count && dt.Rows[i][nazwaKolumny].ToString() != wartKolumny) i++;
                // An unknown column name throws inside the loop and ends in the catch below, so it
                // returns null just like a miss.
                if (i == dt.Rows.Count) return null;
                else return DataRow2KPKOPUprZawod(dt.Rows[i]);
            }
            catch { return null; }
        }

        /// <summary>
        /// These four interface members return fixed values (null, false and empty strings)
        /// whatever klucz is.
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

        // Metoda Generyczna DajWszystkoXKOPEWOSDataSet (DataSet) pobiera do DataSet zawartość tabel wyliczoneh relacją zawartą w DataSet
        // i zwraca wypełniony DataSet 
        // Parametr nrEwid służy do filtrowania danych w tabelach 
        public static XKOPEWOSDataSet DajWszystkoXKOPEWOSDataSet(XKOPEWOSDataSet ds, int nrEwid)
        {
            // The LEFT OUTER JOIN keeps records that have no dictionary entry, giving null name
            // and description; @1 narrows the dictionary to the symbol for
            // professional-qualification codes, so codes from other dictionaries do not join.
            string sql = @"SELECT Zawod.NrEwid, Zawod.KodUprZawod, Zawod.DataNabycia, Zawod.NrDokumentu, Zawod.DataDokum, Zawod.DataWaznosci, Zawod.NazwaPodmiotu, Zawod.Komentarz, Zawod.Oper, Zawod.DataCzas, SlKodUprZawod.Nazwa KPSlRozneNazwaKodUprZawod, SlKodUprZawod.Opis KPSlRozneOpisKodUprZawod
FROM KPKOPUprZawod Zawod
	LEFT OUTER JOIN KPSlRozne SlKodUprZawod
		ON SlKodUprZawod.Kod = Zawod.KodUprZawod
		AND SlKodUprZawod.SymbSlow = @1
WHERE Zawod.NrEwid = @0";
            // Taken from XKPConst so this method and other callers share the same dictionary
            // symbol.
            string symbSlKodUprZawod = XKPConst.KPSlRozneSymbSlowKodUprZawod;
            // Rows go into the typed table ds.KPKOPUprZawod under its own TableName, so the extra
            // name and description columns must exist in that typed table. nrEwid is a plain int
            // here, so it is never sent as null.
            baza.PolDajDS_DA(sql, ds.KPKOPUprZawod.TableName, ds, nrEwid, DbType.Int32, 4, symbSlKodUprZawod, DbType.AnsiString, symbSlKodUprZawod.Length);

            return ds;
        }
        public static DataTable DajKPKUPRZAWOD(Int32 nrewid)
        {
            // Returns one worker's records with the dictionary name aliased as KodUprZawodNazwa,
            // ordered by code and then acquisition date; the dictionary symbol is written into the
            // SQL text rather than passed as a parameter.
            return baza.PolDajDT_DA("SELECT t.KodUprZawod, t1.Nazwa as KodUprZawodNazwa, t.DataNabycia, t.DataWaznosci, t.NrDokumentu, t.DataDokum, t.NazwaPodmiotu from KPKOPUprZawod as t LEFT OUTER JOIN KPSlRozne AS t1 ON t1.SymbSlow = '308' AND t.KodUprZawod = t1.Kod WHERE (t.NrEwid = @0) ORDER BY KodUprZawod, DataNabycia",
                nrewid, DbType.Int32, 4);
        }
    }
}
