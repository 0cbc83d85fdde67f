/*
 * Maps rows of the FAFaktury_Zaplaty table to objects and back, using a five-part composite key:
 * IdZaplaty, RejestrFaktur, NrFaktury, RokSprzedazy and MiesiacSprzedazy. The static baza and upr
 * objects are shared by every instance and must be set through SetBaza and SetUprawnienia before
 * any query or write. Reads fill a caller's DataSet or return single objects. Writes are Dopisz,
 * Modyfikuj and Usun, and each stamps Oper from upr.Login and DataCzas from the server clock.
 * DataRow2FAFaktury_Zaplaty and the two search methods work on DataTables already in memory. Every
 * SQL parameter is passed as a flat triple of value, DbType and size.
 */
using System;
using System.Data;

// Plik zawiera klasę:
//
// FAFaktury_Zaplaty
//

namespace Faktura
{
    /// <summary>
    /// Zaplaty do faktur
    /// </summary>
    [Infra.Formy.InitUpr()]
    [Infra.Formy.InitDb()]    
    public class FAFaktury_Zaplaty : Infra.Standardy.IKlasaDziedzinowa
    {
        // Kolumna: IdZaplaty
        // Opis: czesc klucza glownego
        public int? idZaplaty;

        // Kolumna: RejestrFaktur
        public string rejestrFaktur;

        // Kolumna: NrFaktury
        public int? nrFaktury;

        // Kolumna: RokSprzedazy
        public int? rokSprzedazy;

        // Kolumna: MiesiacSprzedazy
        public int? miesiacSprzedazy;

        // Kolumna: Kwota
        public decimal? kwota;

        // Kolumna: Oper
        public string oper;

        // Kolumna: DataCzas
        public DateTime? dataCzas;

        // Baza danych
        private static Infra.Bazy.DostepBd baza = null;

        // Uprawnienia
        private static Infra.Bezpieczenstwo.Uprawnienia upr = null;

        // Ustalanie bazy danych
        public static void SetBaza(Infra.Bazy.DostepBd baza1)
        {
            // The field is static, so replacing it switches the database for all later calls on
            // this class, whichever instance makes them.
            FAFaktury_Zaplaty.baza = baza1;
        }

        // Ustalanie uprawnien
        public static void SetUprawnienia(Infra.Bezpieczenstwo.Uprawnienia upr1)
        {
            // The Login of this object is written into Oper by Dopisz, Modyfikuj and Usun, so it
            // must be set before any of them runs.
            FAFaktury_Zaplaty.upr = upr1;
        }

        /// <summary>
        /// Tworzy obiekt z zadanych wartosci pol
        /// </summary>
        public FAFaktury_Zaplaty(int? idZaplaty, string rejestrFaktur, int? nrFaktury, int? rokSprzedazy, int? miesiacSprzedazy, decimal? kwota, string oper, DateTime? dataCzas)
        {
		// These defaults are overwritten at once by the arguments below, so a null argument leaves
		// the field null rather than zero or empty.
		this.idZaplaty = 0;
		this.rejestrFaktur = "";
		this.nrFaktury = 0;
		this.rokSprzedazy = 0;
		this.miesiacSprzedazy = 0;
	    decimal ki;
	    ki = 0;
		this.kwota = ki;
		this.oper = "";
		this.dataCzas = DateTime.MinValue;
            this.idZaplaty = idZaplaty;
            this.rejestrFaktur = rejestrFaktur;
            this.nrFaktury = nrFaktury;
            this.rokSprzedazy = rokSprzedazy;
            this.miesiacSprzedazy = miesiacSprzedazy;
            this.kwota = kwota;
            this.oper = oper;
            this.dataCzas = dataCzas;
        }

        /// <summary>
        /// Tworzy obiekt z wartosciami domyslnymi
        /// </summary>
        public FAFaktury_Zaplaty()
        {
		// Numbers get zero, strings get empty and the date gets DateTime.MinValue;
		// DataRow2FAFaktury_Zaplaty starts from these values, so a column it cannot read keeps its
		// default here.
		this.idZaplaty = 0;
		this.rejestrFaktur = "";
		this.nrFaktury = 0;
		this.rokSprzedazy = 0;
		this.miesiacSprzedazy = 0;
	    decimal ki;
	    ki = 0;
		this.kwota = ki;
		this.oper = "";
		this.dataCzas = DateTime.MinValue;
        }

        /// <summary>
        /// Wypelnia ds wszystkimi rekordami
        /// </summary>
        public static DataSet DajWszystko(DataSet ds)
        {            
            // Fills the table named FAFaktury_Zaplaty inside the caller's ds with every row and
            // returns the same ds.
            baza.PolDajDS_DA("select idZaplaty, rejestrFaktur, nrFaktury, rokSprzedazy, miesiacSprzedazy, kwota, oper, dataCzas from FAFaktury_Zaplaty",
                "FAFaktury_Zaplaty", ds);
            // Sets the five key columns as the table's primary key, which lets callers use
            // Rows.Find; ADO.NET throws if the loaded rows repeat a key.
            ds.Tables["FAFaktury_Zaplaty"].PrimaryKey = new DataColumn[] { ds.Tables["FAFaktury_Zaplaty"].Columns["IdZaplaty"], ds.Tables["FAFaktury_Zaplaty"].Columns["RejestrFaktur"], ds.Tables["FAFaktury_Zaplaty"].Columns["NrFaktury"], ds.Tables["FAFaktury_Zaplaty"].Columns["RokSprzedazy"], ds.Tables["FAFaktury_Zaplaty"].Columns["MiesiacSprzedazy"] };
            return ds;
        }

        /// <summary>
        /// Pobiera obiekt z bazy o zadanym kluczu głównym
        /// </summary>
        public static FAFaktury_Zaplaty DajObiekt(int? idZaplaty, string rejestrFaktur, int? nrFaktury, int? rokSprzedazy, int? miesiacSprzedazy)
        {
            // Each parameter is a triple of value, DbType and size: a null becomes DBNull with
            // size 1, an int has size 4, and a string has size equal to its length. Under standard
            // SQL comparison, a null key part never satisfies "=@n", so it finds no row.
            DataTable dt = FAFaktury_Zaplaty.baza.PolDajDT_DA("select idZaplaty, rejestrFaktur, nrFaktury, rokSprzedazy, miesiacSprzedazy, kwota, oper, dataCzas from FAFaktury_Zaplaty where IdZaplaty=@0 AND RejestrFaktur=@1 AND NrFaktury=@2 AND RokSprzedazy=@3 AND MiesiacSprzedazy=@4",
			(idZaplaty == null ? (object)DBNull.Value : (object)idZaplaty), DbType.Int32, (idZaplaty == null ? 1 : 4),
			(rejestrFaktur == null ? (object)DBNull.Value : (object)rejestrFaktur), DbType.AnsiString, (rejestrFaktur == null ? 1 : rejestrFaktur.Length),
			(nrFaktury == null ? (object)DBNull.Value : (object)nrFaktury), DbType.Int32, (nrFaktury == null ? 1 : 4),
			(rokSprzedazy == null ? (object)DBNull.Value : (object)rokSprzedazy), DbType.Int32, (rokSprzedazy == null ? 1 : 4),
			(miesiacSprzedazy == null ? (object)DBNull.Value : (object)miesiacSprzedazy), DbType.Int32, (miesiacSprzedazy == null ? 1 : 4));

            // Returns null when no row matches; when several match, only the first is mapped.
            FAFaktury_Zaplaty x = null;
            if (dt.Rows.Count > 0)
            {
                // The mapping can itself return null, so callers must check the result even after
                // a row was found.
                x = FAFaktury_Zaplaty.DataRow2FAFaktury_Zaplaty(dt.Rows[0]);
            }
            return x;
        }

        /// <summary>
        /// Sprawdza, czy istnieje obiekt w bazie o zadanym kluczu głównym
        /// </summary>
        public static bool CzyIstnieje(int? idZaplaty, string rejestrFaktur, int? nrFaktury, int? rokSprzedazy, int? miesiacSprzedazy)
        {
            // Uses the same key parameters as DajObiekt; any count above zero means the key
            // exists.
            int liczbaRek = FAFaktury_Zaplaty.baza.PolDajInt("select count(*) from FAFaktury_Zaplaty where IdZaplaty=@0 AND RejestrFaktur=@1 AND NrFaktury=@2 AND RokSprzedazy=@3 AND MiesiacSprzedazy=@4",
			(idZaplaty == null ? (object)DBNull.Value : (object)idZaplaty), DbType.Int32, (idZaplaty == null ? 1 : 4),
			(rejestrFaktur == null ? (object)DBNull.Value : (object)rejestrFaktur), DbType.AnsiString, (rejestrFaktur == null ? 1 : rejestrFaktur.Length),
			(nrFaktury == null ? (object)DBNull.Value : (object)nrFaktury), DbType.Int32, (nrFaktury == null ? 1 : 4),
			(rokSprzedazy == null ? (object)DBNull.Value : (object)rokSprzedazy), DbType.Int32, (rokSprzedazy == null ? 1 : 4),
			(miesiacSprzedazy == null ? (object)DBNull.Value : (object)miesiacSprzedazy), DbType.Int32, (miesiacSprzedazy == null ? 1 : 4));
            return (liczbaRek > 0);
        }

        /// <summary>
        /// Dopisuje obiekt do bazy
        /// </summary>
        public bool Dopisz()
        {
            // Only seven parameters are bound. DataCzas comes from the server's GetDate(), so this
            // object's dataCzas field is not sent and is not refreshed afterwards. Oper takes
            // upr.Login, not this object's oper field.
            FAFaktury_Zaplaty.baza.PolBezW("insert into FAFaktury_Zaplaty(IdZaplaty, RejestrFaktur, NrFaktury, RokSprzedazy, MiesiacSprzedazy, Kwota, Oper, DataCzas)"
                    + " values (@0, @1, @2, @3, @4, @5, @6, GetDate())",
			(idZaplaty == null ? (object)DBNull.Value : (object)idZaplaty), DbType.Int32, (idZaplaty == null ? 1 : 4),
			(rejestrFaktur == null ? (object)DBNull.Value : (object)rejestrFaktur), DbType.AnsiString, (rejestrFaktur == null ? 1 : rejestrFaktur.Length),
			(nrFaktury == null ? (object)DBNull.Value : (object)nrFaktury), DbType.Int32, (nrFaktury == null ? 1 : 4),
			(rokSprzedazy == null ? (object)DBNull.Value : (object)rokSprzedazy), DbType.Int32, (rokSprzedazy == null ? 1 : 4),
			(miesiacSprzedazy == null ? (object)DBNull.Value : (object)miesiacSprzedazy), DbType.Int32, (miesiacSprzedazy == null ? 1 : 4),
			new Infra.Bazy.Paczka((kwota == null ? (object)DBNull.Value : (object)kwota), 15, 2), DbType.Decimal, 5,
			upr.Login, DbType.AnsiString, upr.Login.Length);
            // Returns true whenever PolBezW returns, whatever number of rows was affected.
            return true;
        }

        /// <summary>
        /// Modyfikuje obiekt w bazie
        /// </summary>
        public bool Modyfikuj()
        {
            // Parameters 0 to 6 carry the new values and 7 to 11 repeat the same key values for
            // the WHERE clause. The key columns are therefore written back with their own values,
            // and a key cannot be changed through this method.
            FAFaktury_Zaplaty.baza.PolBezW("update FAFaktury_Zaplaty set IdZaplaty=@0, RejestrFaktur=@1, NrFaktury=@2, RokSprzedazy=@3, MiesiacSprzedazy=@4, Kwota=@5, Oper=@6, DataCzas=GetDate()"
                    + " where IdZaplaty=@7 and RejestrFaktur=@8 and NrFaktury=@9 and RokSprzedazy=@10 and MiesiacSprzedazy=@11",
			(idZaplaty == null ? (object)DBNull.Value : (object)idZaplaty), DbType.Int32, (idZaplaty == null ? 1 : 4),
			(rejestrFaktur == null ? (object)DBNull.Value : (object)rejestrFaktur), DbType.AnsiString, (rejestrFaktur == null ? 1 : rejestrFaktur.Length),
			(nrFaktury == null ? (object)DBNull.Value : (object)nrFaktury), DbType.Int32, (nrFaktury == null ? 1 : 4),
			(rokSprzedazy == null ? (object)DBNull.Value : (object)rokSprzedazy), DbType.Int32, (rokSprzedazy == null ? 1 : 4),
			(miesiacSprzedazy == null ? (object)DBNull.Value : (object)miesiacSprzedazy), DbType.Int32, (miesiacSprzedazy == null ? 1 : 4),
			new Infra.Bazy.Paczka((kwota == null ? (object)DBNull.Value : (object)kwota), 15, 2), DbType.Decimal, 5,
			upr.Login, DbType.AnsiString, upr.Login.Length,
			(idZaplaty == null ? (object)DBNull.Value : (object)idZaplaty), DbType.Int32, (idZaplaty == null ? 1 : 4),
			(rejestrFaktur == null ? (object)DBNull.Value : (object)rejestrFaktur), DbType.AnsiString, (rejestrFaktur == null ? 1 : rejestrFaktur.Length),
			(nrFaktury == null ? (object)DBNull.Value : (object)nrFaktury), DbType.Int32, (nrFaktury == null ? 1 : 4),
			(rokSprzedazy == null ? (object)DBNull.Value : (object)rokSprzedazy), DbType.Int32, (rokSprzedazy == null ? 1 : 4),
			(miesiacSprzedazy == null ? (object)DBNull.Value : (object)miesiacSprzedazy), DbType.Int32, (miesiacSprzedazy == null ? 1 : 4)
                );
            // As in Dopisz, the result does not reflect whether a row matched the key.
            return true;
        }

        /// <summary>
        /// Usuwa obiekt w bazy
        /// </summary>
        public bool Usun()
        {
            // Opens a connection and a transaction so that the operator stamp and the delete
            // commit or roll back together. This method commits or rolls back and then closes only
            // when czyTransakcja is true; otherwise it leaves both to the caller.
            baza.OtworzPolaczenie();
            bool czyTransakcja = baza.OtworzTransakcje();

            // Ustawienie operatora i czasu usuniecia
            oper = upr.Login;
            // These assignments change only the in-memory object, because Modyfikuj writes
            // upr.Login and GetDate() rather than the oper and dataCzas fields.
            dataCzas = DateTime.Now;

            try
            {
                // Zapisanie operatora przed usunieciem rekordu
                Modyfikuj();

                // Usuwanie
                FAFaktury_Zaplaty.baza.PolBezW("delete from FAFaktury_Zaplaty where IdZaplaty=@0 and RejestrFaktur=@1 and NrFaktury=@2 and RokSprzedazy=@3 and MiesiacSprzedazy=@4 ",
			(idZaplaty == null ? (object)DBNull.Value : (object)idZaplaty), DbType.Int32, (idZaplaty == null ? 1 : 4),
			(rejestrFaktur == null ? (object)DBNull.Value : (object)rejestrFaktur), DbType.AnsiString, (rejestrFaktur == null ? 1 : rejestrFaktur.Length),
			(nrFaktury == null ? (object)DBNull.Value : (object)nrFaktury), DbType.Int32, (nrFaktury == null ? 1 : 4),
			(rokSprzedazy == null ? (object)DBNull.Value : (object)rokSprzedazy), DbType.Int32, (rokSprzedazy == null ? 1 : 4),
			(miesiacSprzedazy == null ? (object)DBNull.Value : (object)miesiacSprzedazy), DbType.Int32, (miesiacSprzedazy == null ? 1 : 4));

                // Commits and closes only when this call opened the transaction.
                if (czyTransakcja)
                {
                    baza.ZamknijTransakcje(true);
                    baza.ZamknijPolaczenie();
                }
            }
            catch(Exception conc )
            {
                // Rolls back the operator stamp together with the delete, then rethrows the
                // exception to the caller.
                if (czyTransakcja)
                {
                    baza.ZamknijTransakcje(false);
                    baza.ZamknijPolaczenie();
                }
                throw conc;
            }
            return true;
        }

        /// <summary>
        /// Przeksztalca czesc wiersza (tylko pola tej klasy, reszta ustawiona domyslnie) do obiektu
        /// </summary>
        public static FAFaktury_Zaplaty DataRow2FAFaktury_Zaplaty(DataRow dr)
        {
            try
            {
                FAFaktury_Zaplaty x = new FAFaktury_Zaplaty();

			// Each column is read through ToString and Parse inside its own try block. A DBNull
			// becomes null, while a missing column or an unparsable value leaves that field at its
			// default. For example, a row without a Kwota column gives kwota 0. ToString and Parse
			// both use the current culture, so a decimal such as 12,50 survives the round trip in
			// one culture.
			try { x.idZaplaty = (!dr.IsNull("IdZaplaty") ? (int?)int.Parse(dr["IdZaplaty"].ToString()) : null); }
			catch { }
			try { x.rejestrFaktur = (!dr.IsNull("RejestrFaktur") ? dr["RejestrFaktur"].ToString() : null); }
			catch { }
			try { x.nrFaktury = (!dr.IsNull("NrFaktury") ? (int?)int.Parse(dr["NrFaktury"].ToString()) : null); }
			catch { }
			try { x.rokSprzedazy = (!dr.IsNull("RokSprzedazy") ? (int?)int.Parse(dr["RokSprzedazy"].ToString()) : null); }
			catch { }
			try { x.miesiacSprzedazy = (!dr.IsNull("MiesiacSprzedazy") ? (int?)int.Parse(dr["MiesiacSprzedazy"].ToString()) : null); }
			catch { }
			try { x.kwota = (!dr.IsNull("Kwota") ? (decimal?)decimal.Parse(dr["Kwota"].ToString()) : null); }
			catch { }
			try { x.oper = (!dr.IsNull("Oper") ? dr["Oper"].ToString() : null); }
			catch { }
			try { x.dataCzas = (!dr.IsNull("DataCzas") ? (DateTime?)DateTime.Parse(dr["DataCzas"].ToString()) : null); }
			catch { }
                return x;
            }
            catch
            {
                // Reached only if something fails outside the per-field blocks, such as creating
                // the object.
                return null;
            }
        }

        /// <summary>
        /// Odszukuje w tabeli pozycje o zadanym kluczu
        /// </summary>
        public static int SzukajPozWDT(FAFaktury_Zaplaty x, DataTable dt)
        {
            // A null object is treated as not found.
            if (x == null)
            {
                return -1;
            }
            int i;
            // Runs a linear scan that compares the five key columns by their string forms and
            // stops at the first match. A DBNull cell and a null int? both convert to an empty
            // string, so null matches null. For example, idZaplaty 3 matches a cell holding 3
            // because both give "3".
            for (i = 0; i < dt.Rows.Count && (dt.Rows[i]["IdZaplaty"].ToString() != x.idZaplaty.ToString() || dt.Rows[i]["RejestrFaktur"].ToString() != x.rejestrFaktur.ToString() || dt.Rows[i]["NrFaktury"].ToString() != x.nrFaktury.ToString() || dt.Rows[i]["RokSprzedazy"].ToString() != x.rokSprzedazy.ToString() || dt.Rows[i]["MiesiacSprzedazy"].ToString() != x.miesiacSprzedazy.ToString()); i++) ;
            // i reaches Rows.Count only when the loop found no match.
            if (i != dt.Rows.Count)
            {
                return i;
            }
            return -1;
        }

        /// <summary>
        /// Zwraca obiekt posiadajacy pole o zadanej wartości, szukanie w tabeli w pamieci
        /// </summary>
        public static FAFaktury_Zaplaty SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt)
        {
            try
            {
                int i;
                // Compares the named column by its string form and maps the first matching row. An
                // unknown column name throws and is caught, so it returns null just like a value
                // that is not found.
                for (i = 0; i < dt.Rows.Count && dt.Rows[i][nazwaKolumny].ToString() != wartKolumny; i++) ;

                if (i == dt.Rows.Count)
                {
                    return null;
                }
                return FAFaktury_Zaplaty.DataRow2FAFaktury_Zaplaty(dt.Rows[i]);
            }
            catch
            {
                return null;
            }
        }

        
        /// <summary>
        /// Metoda I_ z interfejsu IKlasaDziedzinowa
        /// </summary>
        public Infra.Standardy.IKlasaDziedzinowa I_PobierzObiekt(string klucz)
        {
            // Returns null for any klucz.
            return null;
        }

        /// <summary>
        /// Metoda I_ z interfejsu IKlasaDziedzinowa
        /// </summary>
        public bool I_SprawdzPoprawnosc(string klucz)
        {
            // Returns false for any klucz.
            return false;
        }

        /// <summary>
        /// Metoda I_ z interfejsu IKlasaDziedzinowa
        /// </summary>
        public string I_PobierzOpis(string klucz)
        {
            // Returns an empty string for any klucz.
            return "";
        }

        /// <summary>
        /// Metoda I_ z interfejsu IKlasaDziedzinowa
        /// </summary>
        public string I_DajKlucz()
        {
            // Returns an empty string for any object.
            return "";
        }        
        
        /// <summary>
        /// Wypelnia porcją wierszy - pobieranie na podstawie wzorca faNag
        /// </summary>
        public static DataSet DajWszystkoDlaFaktury(FAFaktNag faNag, DataSet ds)
        {
            
            // Loads every row whose four invoice-key columns match faNag, whatever its IdZaplaty.
            // The query uses select *, so all table columns are loaded. faNag, its rejestrFaktur
            // and its three int? fields must be non-null, because .Length and .Value throw on
            // null.
            baza.PolDajDS_DA("select * from FAFaktury_Zaplaty where RejestrFaktur=@0 and NrFaktury=@1 and RokSprzedazy=@2 and MiesiacSprzedazy=@3",
			"FAFaktury_Zaplaty", ds,
			faNag.rejestrFaktur, DbType.String, faNag.rejestrFaktur.Length,
			faNag.nrFaktury.Value, DbType.Int32, 32,
			faNag.rokSprzedazy.Value, DbType.Int32, 32,
			faNag.miesiacSprzedazy.Value, DbType.Int32, 32);
            // Applies the same five-column primary key as DajWszystko, so Rows.Find and
            // SzukajPozWDT work on the result in the same way.
            ds.Tables["FAFaktury_Zaplaty"].PrimaryKey = new DataColumn[] { ds.Tables["FAFaktury_Zaplaty"].Columns["IdZaplaty"], ds.Tables["FAFaktury_Zaplaty"].Columns["RejestrFaktur"], ds.Tables["FAFaktury_Zaplaty"].Columns["NrFaktury"], ds.Tables["FAFaktury_Zaplaty"].Columns["RokSprzedazy"], ds.Tables["FAFaktury_Zaplaty"].Columns["MiesiacSprzedazy"] };
            return ds;
        }

    }
}
