/*
 * Maps rows of the XPliki table to objects and back: a file's name, description, optional binary
 * content, location, type and storage code. Each data method first checks Aplikacja.App.IsWebApp
 * and, when it is set, passes its arguments to WebAPICommonClient.GetResultPOST instead of
 * touching SQL. Otherwise it gets a command from GetCommand with the optional transaction, opens
 * the connection only if it is closed, and closes it again only in that case, so calls inside one
 * transaction can share an open connection. The read methods build objects through ReaderToObject,
 * whose default index mode depends on the fixed column order of their SELECT statements.
 */
namespace GarmeTor.Obszary.Dzielone
{
    using Infra.Attributes;
    using Infra.Enums;
    using Infra.KlasyBazowe;
    using Infra.WebAPI;
    using Infra.WebAPI.Client;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Linq;
    using System.Threading.Tasks;
    
    
    /// <summary>
    /// Entity for one file record. Besides its own properties it uses Oper and DataCzas from
    /// InfraModelBase, which every SQL statement here reads and writes as the last two columns.
    /// </summary>
    public class XPliki : InfraModelBase, Infra.Interfejsy.IDajOpis
    {
        private int _IdPliku;
        private string _NazwaPliku = string.Empty;
        private string _Opis = string.Empty;
        /// <summary>
        /// Holds the raw bytes. It stays null when the row has no content, for example when it is
        /// read as NULL from the database.
        /// </summary>
        private byte[] _Plik;
        private string _Lokalizacja;
        private string _TypPliku = string.Empty;
        /// <summary>
        /// Storage code, one of the keys in MagazynWartosci. A new object starts as "DB", and the
        /// readers leave that value in place when the column is NULL.
        /// </summary>
        private string _Magazyn = "DB";
        private string _Magazyn_OPIS;

        /// <summary>
        /// Maximum text lengths, exposed through the static LengthX properties below. Nothing in
        /// this class checks values against them.
        /// </summary>
        private static int _LengthNazwaPliku = 200;
        private static int _LengthOpis = 512;
        private static int _LengthLokalizacja = 1000;
        private static int _LengthTypPliku = 40;
        private static int _LengthMagazyn = 5;

        [ValueMember]
        public int IdPliku
        {
            get { return _IdPliku; }
            set
            {
                SetProperty(ref _IdPliku, value, nameof(IdPliku));
            }
        }

        public static  int LengthNazwaPliku => _LengthNazwaPliku;

        [SearchMember()]
        [ColumnMember(InfraModelSelectorColumnTypes.string_ltype, "Nazwa pliku", 2)]
        [DisplayMember]
        public string NazwaPliku
        {
            get { return _NazwaPliku; }
            set
            {
                SetProperty(ref _NazwaPliku, value, nameof(NazwaPliku));
            }
        }

        public static  int LengthOpis => _LengthOpis;

        public string Opis
        {
            get { return _Opis; }
            set
            {
                SetProperty(ref _Opis, value, nameof(Opis));
            }
        }

        public byte[] Plik
        {
            get { return _Plik; }
            set
            {
                SetProperty(ref _Plik, value, nameof(Plik));
            }
        }

        public static  int LengthLokalizacja => _LengthLokalizacja;

        [SearchMember()]
        [ColumnMember(InfraModelSelectorColumnTypes.string_ltype, "Ścieżka pliku", 6)]
        public string Lokalizacja
        {
            get { return _Lokalizacja; }
            set
            {
                SetProperty(ref _Lokalizacja, value, nameof(Lokalizacja));
            }
        }

        public static  int LengthTypPliku => _LengthTypPliku;

        public string TypPliku
        {
            get { return _TypPliku; }
            set
            {
                SetProperty(ref _TypPliku, value, nameof(TypPliku));
            }
        }

        /// <summary>
        /// Pairs of storage code and display text, in that order. Magazyn_OPIS looks codes up here,
        /// so a code that is not listed has no description.
        /// </summary>
        public static Tuple<string, string>[] MagazynWartosci = new Tuple<string, string>[]
        {
            new Tuple<string, string>("DB", "Baza danych"),
            new Tuple<string, string>("FILE", "Plik na dysku"),
        };

        public static  int LengthMagazyn => _LengthMagazyn;

        [ColumnMember(InfraModelSelectorColumnTypes.string_ltype, "Magazyn", 5)]
        public string Magazyn
        {
            get { return _Magazyn; }
            set
            {
                // Raises a change notification for Magazyn_OPIS as well, because that text is
                // computed from Magazyn and would otherwise look stale in anything bound to it.
                SetProperty(ref _Magazyn, value, nameof(Magazyn));
                OnPropertyChanged(nameof(Magazyn_OPIS));
            }
        }
        
        public string Magazyn_OPIS
        {
            // Finds the pair whose code equals Magazyn and returns its text. For "FILE" this gives
            // "Plik na dysku"; for an unknown code or null, FirstOrDefault yields null and so does
            // the result.
            get { return MagazynWartosci.Where(w => w.Item1 == Magazyn)?.FirstOrDefault()?.Item2; }
            // The getter never reads the value stored here, so assigning it does not change what
            // Magazyn_OPIS returns.
            set => SetProperty(ref _Magazyn_OPIS, value, nameof(Magazyn_OPIS));
        }

        public override bool Equals(object obj)
        {
            // Two objects are equal only when both have exactly the same runtime type and the same
            // IdPliku. The other fields are not compared, so unsaved objects that still have
            // IdPliku 0 all compare equal.
            if (obj == null || this.GetType() != obj.GetType()) return false;
            if ((obj as XPliki).IdPliku == this.IdPliku) return true;
            return false;
        }

        public override int GetHashCode()
        {
            // Hashes the decimal text of IdPliku, so the hash agrees with Equals, which also looks
            // only at the key.
            return ("" + IdPliku).GetHashCode();
        }

        public string DajOpis()
        {
            return NazwaPliku;
        }

        /// <summary>
        /// Returns the user description that Upr gives for the Oper login when Upr is set, and the
        /// raw Oper value otherwise.
        /// </summary>
        public string GetOperDescription()
        {
            var res = "";
            if (Upr != null)
                res = Upr.DajOpisUzytkownika(Oper);
            else
                res = Oper;
            return res;
        }

        

        #region DajWszystko

        /// <summary>
        /// Pobiera wszystkie dane (wszystkie wiersze tabeli)
        /// </summary>
        /// <param name="trn">Transakcja, jeżeli metoda ma być wykonywana jako część większej transakcji - opcjonalne</param>
        public static async Task<Result<IEnumerable<XPliki>>> DajWszystko(SqlTransaction trn = null)
        {
            // In web mode the call goes through the Web API client with the transaction as its
            // only argument, and none of the SQL below runs.
            if (Aplikacja.App.IsWebApp)
                return await WebAPICommonClient.GetResultPOST<Result<IEnumerable<XPliki>>>(null, new object[] { trn });
            
            List<XPliki> col = new List<XPliki>();

            SqlCommand cmd = GetCommand(trn);
            // The column order here must match the fixed indexes 0 to 8 that ReaderToObject uses
            // in index mode.
            cmd.CommandText = "SELECT t1.IdPliku, t1.NazwaPliku, t1.Opis, t1.Plik, t1.Lokalizacja, t1.TypPliku, t1.Magazyn, t1.Oper, t1.DataCzas FROM XPliki t1";
            bool _closeConn = true;
            // If the connection is already open, for example because it belongs to a caller's
            // transaction, the method uses it and leaves it open afterwards.
            if (cmd.Connection.State == ConnectionState.Open)
                _closeConn = false;
            else
                cmd.Connection.Open();
            try
            {
            using (SqlDataReader reader = cmd.ExecuteReader())
            {
                while (reader.Read())
                {
                    col.Add(ReaderToObject(reader));
                }
                reader.Close();
            }
            }
            finally
            {
            // Closes only a connection this method opened itself. The finally block makes this
            // happen even when the reader throws.
            if (_closeConn)
            {
                if (cmd.Connection.State == ConnectionState.Open)
                {
                    cmd.Connection.Close();
                }
            }
            }

            // An empty table still counts as a success and gives an empty collection.
            return Result<IEnumerable<XPliki>>.Success(col); ;
        }

        #endregion DajWszystko


        #region DajObiekt

        /// <summary>
        /// Pobiera obiekt
        /// </summary>
        /// <param name="_IdPliku">IdPliku</param>
        /// <param name="trn">Transakcja, jeżeli metoda ma być wykonywana jako część większej transakcji - opcjonalne</param>
        public static async Task<Result<XPliki>> DajObiekt(int _IdPliku, SqlTransaction trn = null)
        {
            if (Aplikacja.App.IsWebApp)
                return await WebAPICommonClient.GetResultPOST<Result<XPliki>>(null, new object[] { _IdPliku, trn });
            
            XPliki res = null;

            SqlCommand cmd = GetCommand(trn);
            cmd.CommandText = "SELECT t1.IdPliku, t1.NazwaPliku, t1.Opis, t1.Plik, t1.Lokalizacja, t1.TypPliku, t1.Magazyn, t1.Oper, t1.DataCzas FROM XPliki t1 WHERE IdPliku=@IdPliku";
            // The key is sent as a parameter, not placed into the SQL text.
            cmd.Parameters.AddWithValue("@IdPliku", (object)_IdPliku ?? DBNull.Value);

            bool _closeConn = true;
            if (cmd.Connection.State == ConnectionState.Open)
                _closeConn = false;
            else
                cmd.Connection.Open();
            try
            {
            using (SqlDataReader reader = cmd.ExecuteReader())
            {
                // Only the first row is read, and the key filter means at most one row is
                // expected.
                if (reader.Read())
                {
                    res = ReaderToObject(reader);
                }
                reader.Close();
            }
            }
            finally
            {
            if (_closeConn)
            {
                if (cmd.Connection.State == ConnectionState.Open)
                {
                    cmd.Connection.Close();
                }
            }
            }
            // A missing row is reported as an error result with the code OBJECTNOTFOUND instead of
            // a null success.
            if (res != null)
                return Result<XPliki>.Success(res);
            else
                return Result<XPliki>.Error("OBJECTNOTFOUND");
        }

        #endregion DajObiekt

        #region Dodaj

        /// <summary>
        /// Dodaje nową pozycję i zwraca dodany obiekt
        /// </summary>
        /// <param name="trn">Transakcja, jeżeli metoda ma być wykonywana jako część większej transakcji - opcjonalne</param>
        public async Task<Result<XPliki>> Dodaj(SqlTransaction trn = null)
        {
            // In web mode the object itself is sent together with the transaction.
            if (Aplikacja.App.IsWebApp)
                return await WebAPICommonClient.GetResultPOST<Result<XPliki>>(this, new object[] { trn });
            
            SqlCommand cmd = GetCommand(trn);
            // OUTPUT INSERTED.IdPliku returns the key that the database generates, so IdPliku is
            // not part of the column list. DataCzas and Oper are written from whatever the caller
            // has set on the object.
            cmd.CommandText = "INSERT INTO XPliki(NazwaPliku, Opis, Plik, Lokalizacja, TypPliku, Magazyn, Oper, DataCzas) OUTPUT INSERTED.IdPliku VALUES(@NazwaPliku, @Opis, @Plik, @Lokalizacja, @TypPliku, @Magazyn, @Oper, @DataCzas)";
            // A null property becomes DBNull.Value, because a plain null would make the parameter
            // fail to be sent.
            cmd.Parameters.AddWithValue("@NazwaPliku", (object)NazwaPliku ?? DBNull.Value);
            cmd.Parameters.AddWithValue("@Opis", (object)Opis ?? DBNull.Value);
            cmd.Parameters.AddWithValue("@Plik", (object)Plik ?? DBNull.Value);
            cmd.Parameters.AddWithValue("@Lokalizacja", (object)Lokalizacja ?? DBNull.Value);
            cmd.Parameters.AddWithValue("@TypPliku", (object)TypPliku ?? DBNull.Value);
            cmd.Parameters.AddWithValue("@Magazyn", (object)Magazyn ?? DBNull.Value);
            cmd.Parameters.AddWithValue("@Oper", (object)Oper ?? DBNull.Value);
            cmd.Parameters.AddWithValue("@DataCzas", (object)DataCzas ?? DBNull.Value);

            bool _closeConn = true;
            if (cmd.Connection.State == ConnectionState.Open)
                _closeConn = false;
            else
                cmd.Connection.Open();
            try
            {
            // ExecuteScalar returns the generated key from the OUTPUT clause, and the object takes
            // it as its own IdPliku.
            IdPliku = (int)cmd.ExecuteScalar();
            }
            finally
            {
            if (_closeConn)
            {
                if (cmd.Connection.State == ConnectionState.Open)
                {
                    cmd.Connection.Close();
                }
            }
            }
            // A key of 0 or less is treated as a failed insert. On success the same instance is
            // returned, now carrying its new key.
            if (IdPliku > 0)
                return Result<XPliki>.Success(this);
            else
                return Result<XPliki>.Error("Nie dopisano pozycji", "RECORDNOTINSERTED");
        }

        #endregion Dodaj

        #region Zmien

        /// <summary>
        /// Zmienia obiekt i zwraca go
        /// </summary>
        /// <param name="_OldIdPliku">Oryginalna wartość: IdPliku</param>
        /// <param name="trn">Transakcja, jeżeli metoda ma być wykonywana jako część większej transakcji - opcjonalne</param>
        public async Task<Result<XPliki>> Zmien(int _OldIdPliku, SqlTransaction trn = null)
        {
            // _OldIdPliku locates the row and IdPliku is written as the new value. For example,
            // with _OldIdPliku 5 and IdPliku 7, the WHERE clause finds row 5 and SET gives it key
            // 7. When the key has not changed, both values are the same.
            if (Aplikacja.App.IsWebApp)
                return await WebAPICommonClient.GetResultPOST<Result<XPliki>>(this, new object[] { _OldIdPliku, trn });
            
            SqlCommand cmd = GetCommand(trn);
            // Every column is overwritten, so a null property clears the stored value instead of
            // leaving it unchanged.
            cmd.CommandText = "UPDATE XPliki SET IdPliku=@IdPliku, NazwaPliku=@NazwaPliku, Opis=@Opis, Plik=@Plik, Lokalizacja=@Lokalizacja, TypPliku=@TypPliku, Magazyn=@Magazyn, Oper=@Oper, DataCzas=@DataCzas WHERE IdPliku=@OldIdPliku";
            cmd.Parameters.AddWithValue("@IdPliku", (object)IdPliku ?? DBNull.Value);
            cmd.Parameters.AddWithValue("@NazwaPliku", (object)NazwaPliku ?? DBNull.Value);
            cmd.Parameters.AddWithValue("@Opis", (object)Opis ?? DBNull.Value);
            cmd.Parameters.AddWithValue("@Plik", (object)Plik ?? DBNull.Value);
            cmd.Parameters.AddWithValue("@Lokalizacja", (object)Lokalizacja ?? DBNull.Value);
            cmd.Parameters.AddWithValue("@TypPliku", (object)TypPliku ?? DBNull.Value);
            cmd.Parameters.AddWithValue("@Magazyn", (object)Magazyn ?? DBNull.Value);
            cmd.Parameters.AddWithValue("@Oper", (object)Oper ?? DBNull.Value);
            cmd.Parameters.AddWithValue("@DataCzas", (object)DataCzas ?? DBNull.Value);
            cmd.Parameters.AddWithValue("@OldIdPliku", (object)_OldIdPliku ?? DBNull.Value);

            bool _closeConn = true;
            if (cmd.Connection.State == ConnectionState.Open)
                _closeConn = false;
            else
                cmd.Connection.Open();
            int res;
            try
            {
            res = cmd.ExecuteNonQuery();
            }
            finally
            {
            if (_closeConn)
            {
                if (cmd.Connection.State == ConnectionState.Open)
                {
                    cmd.Connection.Close();
                }
            }
            }
            // Zero affected rows means no row had _OldIdPliku, and this is reported as
            // RECORDNOTFOUND.
            if (res > 0)
                return Result<XPliki>.Success(this);
            else
                return Result<XPliki>.Error("Nie zmieniono żadnej pozycji", "RECORDNOTFOUND");
        }

        #endregion Zmien

        #region Usun

        /// <summary>
        /// Usuwa pozycję i zwraca wynik operacji
        /// </summary>
        /// <param name="trn">Transakcja, jeżeli metoda ma być wykonywana jako część większej transakcji - opcjonalne</param>
        public async Task<Result<bool>> Usun(SqlTransaction trn = null)
        {
            // In web mode the object and transaction are sent on, and the delete logic below does
            // not run locally.
            if (Aplikacja.App.IsWebApp)
                return await WebAPICommonClient.GetResultPOST<Result<bool>>(this, new object[] { trn });
            
            // Without a transaction from the caller the method creates its own. Only then does it
            // commit or roll back, and close the connection when it is done.
            bool _trnCreated = false;
            if (trn == null)
            {
                trn = GetTransaction();
                _trnCreated = true;
            }

            // The current login and time are set so that the update below stores who deleted the
            // row and when, just before it is removed.
            Oper = Aplikacja.App.Login;
            DataCzas = DateTime.Now;
            Result<bool> result = null;
            try
            {
            // Writes the row with the new Oper and DataCzas on the same transaction, keeping the
            // same key. Outside web mode Zmien runs to completion before it returns.
            Zmien(IdPliku, trn);


            SqlCommand cmd = GetCommand(trn);
            cmd.CommandText = "DELETE FROM XPliki WHERE IdPliku=@IdPliku";
            cmd.Parameters.AddWithValue("@IdPliku", (object)IdPliku ?? DBNull.Value);

            bool _closeConn = true;
            if (cmd.Connection.State == ConnectionState.Open)
                _closeConn = false;
            else
                cmd.Connection.Open();
            // The number of affected rows decides both the result and whether an own transaction
            // is committed.
            var _result = cmd.ExecuteNonQuery();

            if (_result > 0)
                result = Result<bool>.Success(true);
            else
                result = Result<bool>.Error("Nie usunięto żadnej pozycji", "RECORDNOTFOUND");

            // An own transaction is committed when a row was deleted and rolled back when none
            // was, which also undoes the Oper and DataCzas update.
            if (_trnCreated)
            {
                if (_result > 0)
                    trn.Commit();
                else
                    trn.Rollback();
            }

            // The connection is also closed when the transaction was created here, because it was
            // opened for that transaction.
            if (_closeConn || _trnCreated)
            {
                if (cmd.Connection.State == ConnectionState.Open)
                {
                    cmd.Connection.Close();
                }
            }
            }
            catch
            {
                // On any exception an own transaction is rolled back and its connection closed.
                // The connection is read before the rollback because a rolled-back transaction no
                // longer reports it.
                if (_trnCreated)
                {
                    var _conn = trn.Connection;
                    try { trn.Rollback(); }
                    finally { _conn?.Close(); }
                }
                // The original exception is rethrown, so the caller sees the failure and gets no
                // result.
                throw;
            }

            return result;
        }

        #endregion Usun

        #region ReaderToObject

        /// <summary>
        /// Tworzy i zwraca obiekt na podstawie danych odczytanych za pomoca DataReadera
        /// </summary>
        /// <param name="reader">Czytnik DataReadera, z którego odczytywane są dane</param>
        public static XPliki ReaderToObject(SqlDataReader reader, bool uzyjNazwKolumnZamiastIndexow = false)
        {
            // Fields whose column is NULL or missing keep their defaults: empty strings for
            // NazwaPliku, Opis and TypPliku, "DB" for Magazyn, and null for Plik and Lokalizacja.
            int i = -1;
            XPliki res = new XPliki();
            // Wersja wykorzystujaca indeksy kolumn
            if (!uzyjNazwKolumnZamiastIndexow)
            {
                // Index mode assumes the column order of this class's SELECT statements: IdPliku
                // 0, NazwaPliku 1, Opis 2, Plik 3, Lokalizacja 4, TypPliku 5, Magazyn 6, Oper 7,
                // DataCzas 8.
                i = 0;
                // Each branch moves i forward whether the value is NULL or not. This keeps the
                // next read aligned: if Opis at index 2 is NULL, the else branch moves i to 3, so
                // Plik is still read from column 3.
                if (!reader.IsDBNull(i)) res.IdPliku = reader.GetInt32(i++); else i++;
                if (!reader.IsDBNull(i)) res.NazwaPliku = reader.GetString(i++); else i++;
                if (!reader.IsDBNull(i)) res.Opis = reader.GetString(i++); else i++;
                if (!reader.IsDBNull(i)) res.Plik = (byte[])reader.GetValue(i++); else i++;
                if (!reader.IsDBNull(i)) res.Lokalizacja = reader.GetString(i++); else i++;
                if (!reader.IsDBNull(i)) res.TypPliku = reader.GetString(i++); else i++;
                if (!reader.IsDBNull(i)) res.Magazyn = reader.GetString(i++); else i++;
                if (!reader.IsDBNull(i)) res.Oper = reader.GetString(i++); else i++;
                // DataCzas is the last column, so i is not moved forward after it.
                if (!reader.IsDBNull(i)) res.DataCzas = reader.GetDateTime(i++);
            }
            // Wersja wykorzystujaca nazwy kolumn
            else
            {
                // Name mode suits queries that return only some columns or use another order.
                // GetOrdinal throws when a column is absent, and the catch turns that into -1 so
                // the field is skipped.
                try { i = reader.GetOrdinal(nameof(IdPliku)); } catch { i = -1; }
                if (i >= 0 && !reader.IsDBNull(i)) res.IdPliku = reader.GetInt32(i);
                try { i = reader.GetOrdinal(nameof(NazwaPliku)); } catch { i = -1; }
                if (i >= 0 && !reader.IsDBNull(i)) res.NazwaPliku = reader.GetString(i++);
                try { i = reader.GetOrdinal(nameof(Opis)); } catch { i = -1; }
                if (i >= 0 && !reader.IsDBNull(i)) res.Opis = reader.GetString(i++);
                try { i = reader.GetOrdinal(nameof(Plik)); } catch { i = -1; }
                if (i >= 0 && !reader.IsDBNull(i)) res.Plik = (byte[])reader.GetValue(i);
                try { i = reader.GetOrdinal(nameof(Lokalizacja)); } catch { i = -1; }
                if (i >= 0 && !reader.IsDBNull(i)) res.Lokalizacja = reader.GetString(i++);
                try { i = reader.GetOrdinal(nameof(TypPliku)); } catch { i = -1; }
                if (i >= 0 && !reader.IsDBNull(i)) res.TypPliku = reader.GetString(i++);
                try { i = reader.GetOrdinal(nameof(Magazyn)); } catch { i = -1; }
                if (i >= 0 && !reader.IsDBNull(i)) res.Magazyn = reader.GetString(i++);
                try { i = reader.GetOrdinal(nameof(Oper)); } catch { i = -1; }
                if (i >= 0 && !reader.IsDBNull(i)) res.Oper = reader.GetString(i++);
                try { i = reader.GetOrdinal(nameof(DataCzas)); } catch { i = -1; }
                if (i >= 0 && !reader.IsDBNull(i)) res.DataCzas = reader.GetDateTime(i);
            }
            return res;
        }

        #endregion ReaderToObject

        #region DajObiekt(_Obiekt)

        /// <summary>
        /// Takes IdPliku through reflection on XPliki, so _Obiekt must be an XPliki instance or
        /// derived from it. The row is then loaded without a transaction through DajObiekt.
        /// </summary>
        public static async Task<Result<XPliki>> DajObiekt(object _Obiekt)
        {
            int _IdPliku = (int)(typeof(XPliki).GetProperty(nameof(IdPliku)).GetValue(_Obiekt));
            return await DajObiekt(_IdPliku);
        }

        #endregion DajObiekt(_Obiekt)

        #region DataRow2Entity

        /// <summary>
        /// Every column name checked below must exist in the row's table, because DataRow.IsNull
        /// with an unknown column name throws instead of returning true.
        /// </summary>
        public static XPliki DataRow2Entity(DataRow row)
        {
            XPliki res = new XPliki();
            if (!row.IsNull(nameof(IdPliku))) res.IdPliku = (int)row[nameof(IdPliku)];
            if (!row.IsNull(nameof(NazwaPliku))) res.NazwaPliku = (string)row[nameof(NazwaPliku)];
            if (!row.IsNull(nameof(Opis))) res.Opis = (string)row[nameof(Opis)];
            // Plik and Lokalizacja are set to null explicitly when the value is missing. The other
            // fields simply keep their constructor defaults.
            if (!row.IsNull(nameof(Plik))) res.Plik = (byte[])row[nameof(Plik)];
            else res.Plik = null;
            if (!row.IsNull(nameof(Lokalizacja))) res.Lokalizacja = (string)row[nameof(Lokalizacja)];
            else res.Lokalizacja = null;
            if (!row.IsNull(nameof(TypPliku))) res.TypPliku = (string)row[nameof(TypPliku)];
            if (!row.IsNull(nameof(Magazyn))) res.Magazyn = (string)row[nameof(Magazyn)];
            if (!row.IsNull(nameof(Oper))) res.Oper = (string)row[nameof(Oper)];
            if (!row.IsNull(nameof(DataCzas))) res.DataCzas = (DateTime)row[nameof(DataCzas)];
            return res;
        }

        #endregion DataRow2Entity
    }
}
