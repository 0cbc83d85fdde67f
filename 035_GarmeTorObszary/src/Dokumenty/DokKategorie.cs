/*
 * Maps one row of the DokKategorie table to a bindable model object and holds the data access for
 * that table. Each data method either forwards the call to the web API when App.IsWebApp is set,
 * or runs SQL against DokKategorie directly. The SQL reads use a LEFT JOIN to DokTypy that brings
 * the type name along as TypID_OPIS. Rows become objects through ReaderToObject, or through
 * DataRow2Entity for DataRow input, and the positional reader depends on the SELECT lists keeping
 * their column order. Writes use the caller's transaction when one is given and otherwise create
 * and own one, and they close only a connection they opened. Usun calls Zmien inside the same
 * transaction to stamp the operator and time before it deletes.
 */
using System;
using Infra.KlasyBazowe;
using Infra.Interfejsy;
using Infra.Attributes;
using Infra.Enums;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Infra.Model;
using System.Collections.ObjectModel;
using Newtonsoft.Json;
using Infra.WebAPI.Client;
using System.Threading.Tasks;
using static Infra.KlasyBazowe.Aplikacja;

namespace GarmeTor.Obszary.Dokumenty
{
	/// <summary>
	/// Model of a document category: a row key, an optional link to a document type, a name, a
	/// description, KatalogSchemat, NazwaPlikuSchemat and BlokadaUsuwania. Once the row is saved,
	/// equality and hashing follow ID.
	/// </summary>
	public class DokKategorie : Infra.KlasyBazowe.InfraModelBase, Infra.Interfejsy.IDajOpis
	{
		public DokKategorie() : base()
		{
			
		}






        /// <summary>
        /// Key of the row. It stays 0 on a new object until Dodaj writes the database-generated
        /// value into it, and Equals and GetHashCode treat values below 1 as unsaved.
        /// </summary>
        private int _ID;

        [ValueMember]
        public int ID
		{
            get { return _ID; }
            set
            {
                SetProperty<int>(ref _ID, value, nameof(ID));
            }
        }


        /// <summary>
        /// Optional key of the related DokTypy row. Null means no type, and the LEFT JOIN in the
        /// queries then gives a null TypID_OPIS.
        /// </summary>
        private Nullable<int> _TypID;

        [ColumnMember(InfraModelSelectorColumnTypes.String, "Typ dokumentów", 1)]
        public Nullable<int> TypID
        {
            get { return _TypID; }
            set
            {
                // The cached type name is dropped only on a real change. For example, 2 to 5
                // clears it while 5 to 5 keeps it, so the next read of TypID_OPIS fetches the name
                // for the new key.
                if (!Nullable.Equals(_TypID, value))
                    _TypID_OPIS = null;
                SetProperty<Nullable<int>>(ref _TypID, value, nameof(TypID));
                // Raised after the key is stored so anything bound to TypID_OPIS reads it again,
                // and with the cache cleared that read starts the lookup in the getter.
                OnPropertyChanged(nameof(TypID_OPIS));
            }
        }


        /// <summary>
        /// Cache of the type's display name. ReaderToObject fills it from the join column, or
        /// GetTypID_Opis fills it lazily.
        /// </summary>
        private string _TypID_OPIS;

        public string TypID_OPIS
        {
            get 
            { 
                // Lazy load: when the cache is empty and a type is set, a lookup starts in the
                // background and the getter returns at once. The first read therefore yields null
                // and the name arrives later through the setter. Without a type nothing is fetched
                // and null is returned.
                if ( _TypID_OPIS== null)
                {
                    if (TypID != null)
                    {
                        GetTypID_Opis();
                    }
                        
                }
                
                return _TypID_OPIS; 
            }
            set
            {
                SetProperty<string>(ref _TypID_OPIS, value, nameof(TypID_OPIS));
            }
        }

        //-----------------------metoda pobrania kolekcji obiektów powiązanych--------------
            //1=> DOKTYPY
            public async Task<Result<DokTypy>> GetTypID_Object()
            {
                // The cast requires a non-null TypID, and the TypID_OPIS getter only reaches this
                // path when TypID has a value.
                var rezultat = await DokTypy.DajObiekt((int)_TypID);
                return rezultat;
            }

            /// <summary>
            /// Fire-and-forget end of the lazy lookup. On an error result the cache stays null, so
            /// the next read of TypID_OPIS starts another lookup.
            /// </summary>
            async void GetTypID_Opis()
            {
                var rezultat = await GetTypID_Object();
                if (!rezultat.HasErrors)
                    TypID_OPIS = rezultat.Value.DajOpis();
            }



        /// <summary>
        /// Read-only length limits offered to callers: 64 for Nazwa here, 256 for Opis and 1024 for
        /// each of KatalogSchemat and NazwaPlikuSchemat below.
        /// </summary>
        private static int _LengthNazwa = 64;
        public static int LengthNazwa
		{
			get { return _LengthNazwa; }
		}
		private string _Nazwa = String.Empty;

        [ColumnMember(InfraModelSelectorColumnTypes.String, "Nazwa", 2)]
        [DisplayMember]
        [SearchMember]
		public string Nazwa
		{
			get { return _Nazwa; }
			set
			{
                SetProperty<string>(ref _Nazwa, value, nameof(Nazwa));
                    // Nazwa is the display text returned by DajOpis, so views showing
                    // ModelOpisProsty are told to refresh as well.
                    OnPropertyChanged(nameof(ModelOpisProsty));
            }
		}


        private static int _LengthOpis = 256;
        public static int LengthOpis
        {
            get { return _LengthOpis; }
        }
        private string _Opis = String.Empty;

        [ColumnMember(InfraModelSelectorColumnTypes.String, "Opis", 3)]
        [SearchMember]
        public string Opis
		{
			get { return _Opis; }
			set
			{
                SetProperty<string>(ref _Opis, value, nameof(Opis));
            }
		}


        private static int _LengthKatalogSchemat = 1024;
        public static int LengthKatalogSchemat
        {
            get { return _LengthKatalogSchemat; }
        }
        private string _KatalogSchemat = String.Empty;

        public string KatalogSchemat
		{
			get { return _KatalogSchemat; }
			set
			{
                SetProperty<string>(ref _KatalogSchemat, value, nameof(KatalogSchemat));
            }
		}


        private static int _LengthNazwaPlikuSchemat = 1024;
        public static int LengthNazwaPlikuSchemat
        {
            get { return _LengthNazwaPlikuSchemat; }
        }
        private string _NazwaPlikuSchemat = String.Empty;

        public string NazwaPlikuSchemat
		{
			get { return _NazwaPlikuSchemat; }
			set
			{
                SetProperty<string>(ref _NazwaPlikuSchemat, value, nameof(NazwaPlikuSchemat));
            }
		}


        private bool _BlokadaUsuwania;

        public bool BlokadaUsuwania
        {
            get { return _BlokadaUsuwania; }
            set
            {
                SetProperty<bool>(ref _BlokadaUsuwania, value, nameof(BlokadaUsuwania));
            }
        }



        //------------------------metody wirtualne klasy InfraModelBase ROZSZERZENIE O METODY BY MODEL KLUCZ PROSTY
        /// <summary>
        /// Właściwość wypełniana dynamiczne na potrzeby prezentacji w kontrolkach
        /// </summary>        	
        public override string ModelOpisProsty
        {
            get { return DajOpis(); }
        }

        /// <summary>
        /// Właściwość wypełniana dynamiczne na potrzeby prezentacji w kontrolkach
        /// </summary>        	
        public override string ModelOpisZlozony
        {
            // The composite description adds nothing here and is the same text as ModelOpisProsty.
            get { return ModelOpisProsty; }
        }

        /// <summary>
        /// Właściwość na potrzeby DataJSON, DataMODEL (must be override in ChildClass)
        /// </summary>        	
        public override string ModelKlucz
        {
            // Key the base class uses for its JSON and model data. A new unsaved object gives "0".
            get { return ID.ToString(); }
        }

        /// <summary>
        /// Objects of different runtime types never match. For a saved object, with ID of 1 or
        /// more, two instances match when their IDs agree, so two separately loaded copies with ID
        /// 5 are equal. With ID below 1 the decision falls to base.Equals.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null || this.GetType() != obj.GetType())
                return false;
            if (ID < 1)
                return base.Equals(obj);
            else
                if ((obj as DokKategorie).ID == this.ID)
                    return true;
            return false;
        }

        /// <summary>
        /// Mirrors Equals: saved objects hash by the text of their ID, so equal IDs give equal
        /// hashes, while unsaved ones use base.GetHashCode. Dodaj assigns ID, so a new object's
        /// hash changes on insert, and it should not sit in a hash-based collection across that
        /// call.
        /// </summary>
        public override int GetHashCode()
        {
            if (ID < 1)
                return base.GetHashCode();
            return ("" + ID.ToString()).GetHashCode();
        }

        /// <summary>
        /// Returns Nazwa. This is the IDajOpis text and the source of ModelOpisProsty.
        /// </summary>
        public string DajOpis()
        {
            return Nazwa;
        }
        //-------------------------------metoda pobrania kolekcji wszystkich obiektów zależnych------------

            [JsonIgnore]
            public ObservableCollection<DokDokumenty> FK_DokDokumenty_DokKategorieCollection
            {
                get
                {
                        // Loads the DokDokumenty rows whose KategoriaID equals this ID, blocking
                        // on .Result until the query ends. Every read of the property runs the
                        // query again.
                        var result = DokDokumenty.DajWszystkoFilterByParameterList(new List<FilterParameter>() { new FilterParameter() { Operator="=", ParameterName = "KategoriaID", Value = ID } }).Result;
                        // A failed query yields null rather than an empty collection, so callers
                        // have to check for null.
                        if (result.HasErrors)
                            return null;
                        ObservableCollection<DokDokumenty> collection = new ObservableCollection<DokDokumenty>(result.Value);
                        return collection;
                }
            }


        /// <summary>
        /// Operators a filter condition may use, compared case-insensitively, so "like" is accepted
        /// as well as "LIKE".
        /// </summary>
        private static readonly HashSet<string> _DozwoloneOperatory = new HashSet<string>(StringComparer.OrdinalIgnoreCase) { "=", "<>", "!=", "<", ">", "<=", ">=", "LIKE", "NOT LIKE" };

        /// <summary>
        /// Checks each filter condition before its parts are written into SQL text. The column name
        /// must be non-empty and made only of letters, digits and underscores, so "Nazwa" passes
        /// while "Nazwa;x" or "t1.Nazwa" fails. The operator must be in _DozwoloneOperatory after
        /// trimming, so " = " passes. A null condition or null operator fails.
        /// </summary>
        private static bool CzyPoprawnyParametr(FilterParameter p)
        {
            if (p == null || string.IsNullOrEmpty(p.ParameterName) || p.Operator == null)
                return false;
            if (!p.ParameterName.All(c => char.IsLetterOrDigit(c) || c == '_'))
                return false;
            return _DozwoloneOperatory.Contains(p.Operator.Trim());
        }


	
		//===============ADO Methods================
		public static new async Task<Result<IEnumerable<DokKategorie>>> DajWszystko( SqlTransaction trn = null) 
		{
            // In web mode the call goes to the server by method name, with its arguments packed
            // into an object array, and the SQL path below does not run.
            if (App.IsWebApp)
                return await WebAPICommonClient.GetResultPOST<Result<IEnumerable<DokKategorie>>>(null, new object[] { trn }, "DajWszystko");
            else
            {
                try
                {
                    List<DokKategorie> lista = new List<DokKategorie>();
                    SqlCommand cmd = GetCommand(trn);

                    // The LEFT JOIN keeps categories without a type and adds the type name as
                    // TypID_OPIS. ReaderToObject reads this column order by position, from ID at
                    // index 0 through DataCzas at 8, with TypID_OPIS last.
                    cmd.CommandText = "SELECT t1.ID, t1.TypID, t1.Nazwa, t1.Opis, t1.KatalogSchemat, t1.NazwaPlikuSchemat, t1.BlokadaUsuwania, t1.Oper, t1.DataCzas, t2.Nazwa as TypID_OPIS FROM DokKategorie t1 LEFT OUTER JOIN DokTypy t2 ON t2.ID = t1.TypID";

                    // Records whether this method opens the connection, so the finally below
                    // closes only a connection it opened. A connection the caller already had
                    // open, for example inside a transaction, stays open.
                    bool closeCnn = true;
                    if (cmd.Connection.State == System.Data.ConnectionState.Open)
                        closeCnn = false;
                    else
                        cmd.Connection.Open();

                    try
                    {
                        using (SqlDataReader reader = cmd.ExecuteReader())
                        {
                            while (reader.Read())
                            {
                                DokKategorie tmpObj = ReaderToObject(reader);
                                lista.Add(tmpObj);
                            }
                            reader.Close();
                        }
                    }
                    finally
                    {
                        if (closeCnn && cmd.Connection.State == System.Data.ConnectionState.Open)
                            cmd.Connection.Close();
                    }

                    // An empty table gives a successful, empty list.
                    return Result<IEnumerable<DokKategorie>>.Success(lista, "");
                }
                catch (Exception ex)
                {
                    // Any failure, including opening the connection, comes back as an error result
                    // with the exception attached instead of being thrown.
                    return Result<IEnumerable<DokKategorie>>.Error("Błąd pobierania danych", ex.Message, ex);
                }
            }
		}

        public static async Task<Result<IEnumerable<DokKategorie>>> DajWszystkoFilterByTypID(Nullable<int> _TypID, SqlTransaction trn = null) 
		{
            if (App.IsWebApp)
                return await WebAPICommonClient.GetResultPOST<Result<IEnumerable<DokKategorie>>>(null, new object[] { _TypID, trn }, "DajWszystkoFilterByTypID");
            else
            {
                try
                {
                    List<DokKategorie> lista = new List<DokKategorie>();
                    SqlCommand cmd = GetCommand(trn);

                    cmd.CommandText = "SELECT t1.ID, t1.TypID, t1.Nazwa, t1.Opis, t1.KatalogSchemat, t1.NazwaPlikuSchemat, t1.BlokadaUsuwania, t1.Oper, t1.DataCzas, t2.Nazwa as TypID_OPIS FROM DokKategorie t1 LEFT OUTER JOIN DokTypy t2 ON t2.ID = t1.TypID WHERE t1.TypID=@TypID";
                    // A null type binds DBNull. Under SQL Server's default ANSI_NULLS setting
                    // TypID=NULL matches no row, so the result is an empty list, not the
                    // categories without a type.
                    cmd.Parameters.AddWithValue("@TypID", (object)_TypID ?? DBNull.Value);

                    bool closeCnn = true;
                    if (cmd.Connection.State == System.Data.ConnectionState.Open)
                        closeCnn = false;
                    else
                        cmd.Connection.Open();

                    try
                    {
                        using (SqlDataReader reader = cmd.ExecuteReader())
                        {
                            while (reader.Read())
                            {
                                DokKategorie tmpObj = ReaderToObject(reader);
                                lista.Add(tmpObj);
                            }
                            reader.Close();
                        }
                    }
                    finally
                    {
                        if (closeCnn && cmd.Connection.State == System.Data.ConnectionState.Open)
                            cmd.Connection.Close();
                    }

                    return Result<IEnumerable<DokKategorie>>.Success(lista, "");
                }
                catch (Exception ex)
                {
                    return Result<IEnumerable<DokKategorie>>.Error("Błąd pobierania danych", ex.Message, ex);
                }
            }
		}

        public static async Task<Result<IEnumerable<DokKategorie>>> DajWszystkoFilterByParameterList(List<FilterParameter> parameters, SqlTransaction trn = null) 
		{
            if (App.IsWebApp)
                return await WebAPICommonClient.GetResultPOST<Result<IEnumerable<DokKategorie>>>(null, new object[] { parameters, trn }, "DajWszystkoFilterByParameterList");
            else
            {
                try
                {
                    List<DokKategorie> lista = new List<DokKategorie>();
                    SqlCommand cmd = GetCommand(trn);

                    string query = "SELECT t1.ID, t1.TypID, t1.Nazwa, t1.Opis, t1.KatalogSchemat, t1.NazwaPlikuSchemat, t1.BlokadaUsuwania, t1.Oper, t1.DataCzas, t2.Nazwa as TypID_OPIS FROM DokKategorie t1 LEFT OUTER JOIN DokTypy t2 ON t2.ID = t1.TypID";
                    // A null or empty list leaves the query unfiltered and returns every category.
                    if (parameters != null && parameters.Count() > 0)
                    {
                        // ww marks that a condition has already been written, so AND goes only
                        // between conditions: three parameters give "A AND B AND C".
                        bool ww = false;
                        StringBuilder sb = new StringBuilder();
                        sb.Append(query);
                        sb.Append(" WHERE ");
                        for (int i = 0; i < parameters.Count; i++)
                        {
                            var p = parameters[i];
                            // A rejected condition fails the whole call before the connection is
                            // opened or any SQL runs.
                            if (!CzyPoprawnyParametr(p))
                                return Result<IEnumerable<DokKategorie>>.Error("Błąd pobierania danych", "Niepoprawny parametr filtru");
                            if (ww)
                                sb.Append(" AND ");
                            ww = true;
                            // The index goes in front of the parameter name, so filtering the same
                            // column twice still gives unique SQL parameters. For example, index 0
                            // with KategoriaID gives "t1.KategoriaID = @0KategoriaID", and a second
                            // condition on it gives "@1KategoriaID". The operator is written
                            // between spaces, for example "t1.Nazwa LIKE @1Nazwa".
                            sb.Append(string.Format("t1.{0} {1} @{2}{3}", p.ParameterName, p.Operator, i, p.ParameterName));
                            // Values always travel as SQL parameters, and a null Value binds
                            // DBNull.
                            cmd.Parameters.AddWithValue(string.Format("@{0}{1}", i, p.ParameterName), p.Value ?? DBNull.Value);
                        }
                        query = sb.ToString();
                    }
                    cmd.CommandText = query;
                    
                    bool closeCnn = true;
                    if (cmd.Connection.State == System.Data.ConnectionState.Open)
                        closeCnn = false;
                    else
                        cmd.Connection.Open();

                    try
                    {
                        using (SqlDataReader reader = cmd.ExecuteReader())
                        {
                            while (reader.Read())
                            {
                                DokKategorie tmpObj = ReaderToObject(reader);
                                lista.Add(tmpObj);
                            }
                            reader.Close();
                        }
                    }
                    finally
                    {
                        if (closeCnn && cmd.Connection.State == System.Data.ConnectionState.Open)
                            cmd.Connection.Close();
                    }

                    return Result<IEnumerable<DokKategorie>>.Success(lista, "");
                }
                catch (Exception ex)
                {
                    return Result<IEnumerable<DokKategorie>>.Error("Błąd pobierania danych", ex.Message, ex);
                }
            }
		}

        /// <summary>
        /// Loads one category by key. Unlike the list methods this path has no catch, so connection
        /// or query exceptions reach the caller. A missing row gives the error result
        /// "OBJECTNOTFOUND".
        /// </summary>
        public static async Task<Result<DokKategorie>> DajObiekt(int _ID, SqlTransaction trn = null) 
		{
            if (App.IsWebApp)
                return await WebAPICommonClient.GetResultPOST<Result<DokKategorie>>(null, new object[] { _ID, trn }, "DajObiekt");
            else
            {
                DokKategorie obj = null;

                SqlCommand cmd = GetCommand(trn);

                cmd.CommandText = "SELECT t1.ID, t1.TypID, t1.Nazwa, t1.Opis, t1.KatalogSchemat, t1.NazwaPlikuSchemat, t1.BlokadaUsuwania, t1.Oper, t1.DataCzas, t2.Nazwa as TypID_OPIS FROM DokKategorie t1 LEFT OUTER JOIN DokTypy t2 ON t2.ID = t1.TypID WHERE t1.ID=@ID";
                cmd.Parameters.AddWithValue("@ID", (object)_ID ?? DBNull.Value);

                bool closeCnn = true;
                if (cmd.Connection.State == System.Data.ConnectionState.Open)
                    closeCnn = false;
                else
                    cmd.Connection.Open();

                try
                {
                    using (SqlDataReader reader = cmd.ExecuteReader())
                    {
                        // Only the first row is read, and any further rows are ignored.
                        if (reader.Read())
                        {
                            obj = ReaderToObject(reader);
                        }
                        reader.Close();
                    }
                }
                finally
                {
                    if (closeCnn && cmd.Connection.State == System.Data.ConnectionState.Open)
                        cmd.Connection.Close();
                }

                if (obj != null)
                    return Result<DokKategorie>.Success(obj, "");
                else
                    return Result<DokKategorie>.Error("OBJECTNOTFOUND", "");
            }
		}


        


        /// <summary>
        /// Inserts this object and writes the new key into ID. In web mode the object itself is
        /// sent as the payload.
        /// </summary>
        public async Task<Result<DokKategorie>> Dodaj(SqlTransaction trn = null) 
		{
			if (App.IsWebApp)
                return await WebAPICommonClient.GetResultPOST<Result<DokKategorie>>(this, new object[] { trn }, "Dodaj");
            else
            {
                string errors = "";
                if (errors != "")
                    return Result<DokKategorie>.Error(errors, "RECORDNOTINSERTED");

                // Without a caller transaction the method creates and owns one, and commits or
                // rolls it back itself. With a caller transaction it never commits and leaves that
                // to the caller.
                bool internalTransaction = false;
                if (trn == null)
                {
                    trn = GetTransaction();
                    internalTransaction = true;
                }

                SqlCommand cmd = GetCommand(trn);

                // OUTPUT INSERTED.ID returns the generated key as a single value, which
                // ExecuteScalar reads below.
                cmd.CommandText = 
					"INSERT INTO DokKategorie(TypID, Nazwa, Opis, KatalogSchemat, NazwaPlikuSchemat, BlokadaUsuwania, Oper, DataCzas) OUTPUT INSERTED.ID " +
						"VALUES(@TypID, @Nazwa, @Opis, @KatalogSchemat, @NazwaPlikuSchemat, @BlokadaUsuwania, @Oper, @DataCzas)";

                cmd.Parameters.AddWithValue("@TypID", (object)TypID ?? DBNull.Value);
                cmd.Parameters.AddWithValue("@Nazwa", (object)Nazwa ?? DBNull.Value);
                cmd.Parameters.AddWithValue("@Opis", (object)Opis ?? DBNull.Value);
                cmd.Parameters.AddWithValue("@KatalogSchemat", (object)KatalogSchemat ?? DBNull.Value);
                cmd.Parameters.AddWithValue("@NazwaPlikuSchemat", (object)NazwaPlikuSchemat ?? DBNull.Value);
                cmd.Parameters.AddWithValue("@BlokadaUsuwania", (object)BlokadaUsuwania ?? DBNull.Value);
                // Oper and DataCzas are written as they stand on the object, and this method does
                // not set them.
                cmd.Parameters.AddWithValue("@Oper", (object)Oper ?? DBNull.Value);
                cmd.Parameters.AddWithValue("@DataCzas", (object)DataCzas ?? DBNull.Value);

                bool closeCnn = true;
                if (cmd.Connection.State == System.Data.ConnectionState.Open)
                    closeCnn = false;
                else
                    cmd.Connection.Open();

                Result<DokKategorie> res = null;

                try
                {
                    // ID is overwritten here, so after a successful insert this instance carries
                    // its database key, and the cast expects that single INSERTED.ID value.
                    ID = (int)cmd.ExecuteScalar();
                    
                    if (ID>0)
                        res = Result<DokKategorie>.Success(this, "");
                    else
                        res = Result<DokKategorie>.Error("Nie dopisano pozycji", "RECORDNOTINSERTED");

                    // An owned transaction commits only on a positive key and is rolled back
                    // otherwise.
                    if (internalTransaction)
                    {
                        if (ID > 0)
                            trn.Commit();
                        else
                            trn.Rollback();
                    }
                }
                catch (Exception ex)
                {
                    if (internalTransaction)
                        trn.Rollback();
                    res = Result<DokKategorie>.Error(ex.Message, "RECORDNOTINSERTED", ex);
                }
                finally
                {
                    // The connection behind an owned transaction is closed too, even when it was
                    // already open before the command ran, because nothing uses it after this
                    // method.
                    if ((closeCnn || internalTransaction) && cmd.Connection.State == System.Data.ConnectionState.Open)
                        cmd.Connection.Close();
                }
                return res;
            }
		}


        /// <summary>
        /// Overwrites every data column of the row whose key is _OldID with this object's values.
        /// ID is not in the SET list, so the row keeps its key. Zero affected rows, for example
        /// when no row has that _OldID, give the RECORDNOTMODIFIED error and roll back an owned
        /// transaction.
        /// </summary>
        public async Task<Result<DokKategorie>> Zmien(int _OldID, SqlTransaction trn = null)
        {
            if (App.IsWebApp)
                return await WebAPICommonClient.GetResultPOST<Result<DokKategorie>>(this, new object[] { _OldID, trn }, "Zmien");
            else
            {
                string errors = "";
                if (errors != "")
                    return Result<DokKategorie>.Error(errors, "RECORDNOTMODIFIED");


                // Same transaction ownership rule as in Dodaj.
                bool internalTransaction = false;
                if (trn == null)
                {
                    trn = GetTransaction();
                    internalTransaction = true;
                }

                SqlCommand cmd = GetCommand(trn);

                cmd.CommandText =
					"UPDATE DokKategorie SET TypID=@TypID, Nazwa=@Nazwa, Opis=@Opis, KatalogSchemat=@KatalogSchemat, NazwaPlikuSchemat=@NazwaPlikuSchemat, BlokadaUsuwania=@BlokadaUsuwania, Oper=@Oper, DataCzas=@DataCzas WHERE ID=@OldID";

                cmd.Parameters.AddWithValue("@TypID", (object)TypID ?? DBNull.Value);
                cmd.Parameters.AddWithValue("@Nazwa", (object)Nazwa ?? DBNull.Value);
                cmd.Parameters.AddWithValue("@Opis", (object)Opis ?? DBNull.Value);
                cmd.Parameters.AddWithValue("@KatalogSchemat", (object)KatalogSchemat ?? DBNull.Value);
                cmd.Parameters.AddWithValue("@NazwaPlikuSchemat", (object)NazwaPlikuSchemat ?? DBNull.Value);
                cmd.Parameters.AddWithValue("@BlokadaUsuwania", (object)BlokadaUsuwania ?? DBNull.Value);
                cmd.Parameters.AddWithValue("@Oper", (object)Oper ?? DBNull.Value);
                cmd.Parameters.AddWithValue("@DataCzas", (object)DataCzas ?? DBNull.Value);
                cmd.Parameters.AddWithValue("@OldID", (object)_OldID ?? DBNull.Value);

                bool closeCnn = true;
                if (cmd.Connection.State == System.Data.ConnectionState.Open)
                    closeCnn = false;
                else
                    cmd.Connection.Open();

                Result<DokKategorie> res = null;

                try
                {
                    // ExecuteNonQuery returns the number of rows the UPDATE touched, and that
                    // count alone decides success.
                    int c = cmd.ExecuteNonQuery();
                    if (c > 0)
                        res = Result<DokKategorie>.Success(this, "");
                    else
                        res = Result<DokKategorie>.Error("Nie zmieniono żadnej pozycji", "RECORDNOTMODIFIED");

                    if (internalTransaction)
                    {
                        if (c > 0)
                            trn.Commit();
                        else
                            trn.Rollback();
                    }
                }
                catch (Exception ex)
                {
                    if (internalTransaction)
                        trn.Rollback();
                    res = Result<DokKategorie>.Error(ex.Message, "RECORDNOTMODIFIED", ex);
                }
                finally
                {
                    if ((closeCnn || internalTransaction) && cmd.Connection.State == System.Data.ConnectionState.Open)
                        cmd.Connection.Close();

                }
                return res;
            }
		}


        /// <summary>
        /// Deletes the row with this ID. In web mode the object is sent to the server before any
        /// stamping happens here.
        /// </summary>
        public async Task<Result<Boolean>> Usun(SqlTransaction trn = null) 
		{
            if (App.IsWebApp)
                return await WebAPICommonClient.GetResultPOST<Result<Boolean>>(this, new object[] { trn }, "Usun");
            else
            {
                string errors = "";

                if (errors != "")
                    return Result<Boolean>.Error(errors, "RECORDNOTDELETED");

                bool internalTransaction = false;
                if (trn == null)
                {
                    trn = GetTransaction();
                    internalTransaction = true;
                }

                Result<bool> res = null;
                bool closeCnn = true;

                // cmd stays null when the update step fails, which is why the finally checks it
                // before touching its connection.
                SqlCommand cmd = null;

                // The current login and time are stamped first and saved by the Zmien call below,
                // so the row's last update records who removed it and when.
                Oper = App.Login;
                DataCzas = DateTime.Now;

                try
                {
                    // Zmien gets the same transaction, treats it as the caller's and does not
                    // commit, so the update and the DELETE commit or roll back together. A failed
                    // update becomes an exception and lands in the catch, which rolls back an
                    // owned transaction.
                    var stempel = await Zmien(ID, trn);
                    if (stempel.HasErrors)
                        throw new InvalidOperationException("Nie zapisano operatora przed usunięciem");

                    cmd = GetCommand(trn);
                    cmd.CommandText = "DELETE FROM DokKategorie WHERE ID=@ID";
                    cmd.Parameters.AddWithValue("@ID", (object)ID ?? DBNull.Value);

                    // The connection state is checked again here because the update step ran its
                    // own open and close logic.
                    if (cmd.Connection.State == System.Data.ConnectionState.Open)
                        closeCnn = false;
                    else
                        cmd.Connection.Open();

                    int c = cmd.ExecuteNonQuery();
                    if (c > 0)
                        res = Result<bool>.Success(true, "");
                    else
                        res = Result<bool>.Error("Nie usunięto żadnej pozycji", "RECORDNOTDELETED");

                    if (internalTransaction)
                    {
                        if (c > 0)
                            trn.Commit();
                        else
                            trn.Rollback();
                    }
                }
                catch (Exception ex)
                {
                    if (internalTransaction)
                        trn.Rollback();
                    res = Result<Boolean>.Error(ex.Message, "RECORDNOTDELETED", ex);
                }
                finally
                {
                    if ((closeCnn || internalTransaction) && cmd != null && cmd.Connection.State == System.Data.ConnectionState.Open)
                        cmd.Connection.Close();
                }
                return res;
            }
		}

        /// <summary>
        /// Builds one object from the reader's current row. By default it reads by position and
        /// expects the column order of this class's SELECT lists. With uzyjNazwKolumnZamiastIndexow
        /// it looks each column up by name and skips any the reader lacks. DBNull leaves a field at
        /// its default, so Opis stays an empty string.
        /// </summary>
        public static DokKategorie ReaderToObject(SqlDataReader reader, Boolean uzyjNazwKolumnZamiastIndexow = false)
        {
            DokKategorie obj = new DokKategorie();
            int i = -1;

            if (!uzyjNazwKolumnZamiastIndexow)
            {
                i = 0;
                if (!reader.IsDBNull(i))
                    obj.ID = reader.GetInt32(i);
                i++;
                if (!reader.IsDBNull(i))
                    obj.TypID = reader.GetInt32(i);
                i++;
                if (!reader.IsDBNull(i))
                    obj.Nazwa = reader.GetString(i);
                i++;
                if (!reader.IsDBNull(i))
                    obj.Opis = reader.GetString(i);
                i++;
                if (!reader.IsDBNull(i))
                    obj.KatalogSchemat = reader.GetString(i);
                i++;
                if (!reader.IsDBNull(i))
                    obj.NazwaPlikuSchemat = reader.GetString(i);
                i++;
                if (!reader.IsDBNull(i))
                    obj.BlokadaUsuwania = reader.GetBoolean(i);
                i++;
                if (!reader.IsDBNull(i))
                    obj.Oper = reader.GetString(i);
                i++;
                if (!reader.IsDBNull(i))
                    obj.DataCzas = reader.GetDateTime(i);
                i++;
            }
            else
            {
                // GetOrdinal throws when the name is absent, and the catch turns that into -1 so
                // the column is skipped.
                try { i = reader.GetOrdinal("ID"); }
                catch { i = -1; }
                if (i >= 0 && !reader.IsDBNull(i))
                    obj.ID = reader.GetInt32(i);
                try { i = reader.GetOrdinal("TypID"); }
                catch { i = -1; }
                if (i >= 0 && !reader.IsDBNull(i))
                    obj.TypID = reader.GetInt32(i);
                try { i = reader.GetOrdinal("Nazwa"); }
                catch { i = -1; }
                if (i >= 0 && !reader.IsDBNull(i))
                    obj.Nazwa = reader.GetString(i++);
                try { i = reader.GetOrdinal("Opis"); }
                catch { i = -1; }
                if (i >= 0 && !reader.IsDBNull(i))
                    obj.Opis = reader.GetString(i++);
                try { i = reader.GetOrdinal("KatalogSchemat"); }
                catch { i = -1; }
                if (i >= 0 && !reader.IsDBNull(i))
                    obj.KatalogSchemat = reader.GetString(i++);
                try { i = reader.GetOrdinal("NazwaPlikuSchemat"); }
                catch { i = -1; }
                if (i >= 0 && !reader.IsDBNull(i))
                    obj.NazwaPlikuSchemat = reader.GetString(i++);
                try { i = reader.GetOrdinal("BlokadaUsuwania"); }
                catch { i = -1; }
                if (i >= 0 && !reader.IsDBNull(i))
                    obj.BlokadaUsuwania = reader.GetBoolean(i);
                try { i = reader.GetOrdinal("Oper"); }
                catch { i = -1; }
                if (i >= 0 && !reader.IsDBNull(i))
                    obj.Oper = reader.GetString(i++);
                try { i = reader.GetOrdinal("DataCzas"); }
                catch { i = -1; }
                if (i >= 0 && !reader.IsDBNull(i))
                    obj.DataCzas = reader.GetDateTime(i);
            }

            // This lookup has no catch in either mode, so the reader must include a TypID_OPIS
            // column. It runs after TypID on purpose: setting TypID clears the cache when the
            // value changes from null. With TypID 3 set first, the name stays filled, while the
            // reverse order would leave it null.
            i = reader.GetOrdinal("TypID_OPIS");
            if (i >= 0 && !reader.IsDBNull(i))
                obj.TypID_OPIS = reader.GetString(i);


            return obj;
        }

        /// <summary>
        /// Wraps DataRow2Entity for callers holding an untyped value. Only a DataRow is converted,
        /// and anything else, null included, gives OBJECTNOTFOUND.
        /// </summary>
        public static async Task<Result<DokKategorie>> DajObiekt(Object _Obiekt) 
		{
			DokKategorie obj = null;
            DataRow row = _Obiekt as DataRow;
			if (row!=null )
				obj = DataRow2Entity(row);
			if( obj != null )
				return Result<DokKategorie>.Success(obj, "");
			else 
				return Result<DokKategorie>.Error("OBJECTNOTFOUND", "");
		}

		/// <summary>
		/// Copies the row's columns into a new object and leaves defaults where a column is DBNull.
		/// DataRow.IsNull(string) throws when a column name is missing from the table, so the row
		/// must carry all nine columns. TypID_OPIS is not read here, so the type name loads lazily
		/// through the getter when first needed.
		/// </summary>
		public static DokKategorie DataRow2Entity(DataRow row)
		{
			DokKategorie tmpObj = new DokKategorie();
			if (!row.IsNull("ID"))
				tmpObj.ID = (int)row["ID"];   
            if (!row.IsNull("TypID"))
                tmpObj.TypID = (int?)row["TypID"];
            else
                tmpObj.TypID = null;
            if (!row.IsNull("Nazwa"))
				tmpObj.Nazwa = (string)row["Nazwa"];   
            if (!row.IsNull("Opis"))
				tmpObj.Opis = (string)row["Opis"];   
            if (!row.IsNull("KatalogSchemat"))
				tmpObj.KatalogSchemat = (string)row["KatalogSchemat"];   
            if (!row.IsNull("NazwaPlikuSchemat"))
				tmpObj.NazwaPlikuSchemat = (string)row["NazwaPlikuSchemat"];   
            if (!row.IsNull("BlokadaUsuwania"))
                tmpObj.BlokadaUsuwania = (bool)row["BlokadaUsuwania"];   
            if (!row.IsNull("Oper"))
                tmpObj.Oper = (string)row["Oper"];   
            if (!row.IsNull("DataCzas"))
				tmpObj.DataCzas = (DateTime)row["DataCzas"];

			return tmpObj;
		}
	}
}
