/*
 * Maps rows of the XSlPow table to a bindable model and back, reading them joined with XSlWoj so
 * each object can also carry its province name. Static readers (all rows, by SyWoj, by a filter
 * list, by key) build objects through ReaderToObject, and the instance methods Dodaj, Zmien and
 * Usun each write one row. In a web app each of these readers and writers instead posts its
 * arguments to a server method of the same name. The database paths open the command's connection
 * only if it is closed and close only what they opened, and write methods create, commit or roll
 * back their own transaction when none is passed. When the joined name isn't loaded, SyWoj_OPIS
 * fetches it lazily from XSlWoj.
 */
using Infra.Attributes;
using Infra.Enums;
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading.Tasks;
using Infra.KlasyBazowe;
using Infra.Interfejsy;
using Newtonsoft.Json;
using System.Collections.ObjectModel;
using System.Data.SqlClient;
using Infra.WebAPI.Client;
using System.Linq;
using System.Text;
using static Infra.KlasyBazowe.Aplikacja;
namespace GarmeTor.Obszary.Geografia
{
	/// <summary>
	/// One XSlPow row keyed by LpPow; Equals, the hash code and ModelKlucz all rest on LpPow alone,
	/// while NPowiat serves as display text and as the sort order of every list query.
	/// </summary>
	[LinkSqlTableAttribute("XSlPow")]
	public class XSlPow : InfraModelBase, IDajOpis
	{
		public XSlPow() : base()
		{
		}


		/// <summary>
		/// Cache for the province name; null means not loaded, which is what makes the SyWoj_OPIS
		/// getter start a lookup.
		/// </summary>
		private string _SyWoj_OPIS = null;
		private short _LpPow = 0;
		private string _NPowiat = string.Empty;
		private string _SyWoj = string.Empty;
		private string _Status = string.Empty;
		private string _KodGus = string.Empty;

		/// <summary>
		/// Columns accepted by DajWszystkoFilterByParameterList; names are spliced into the SQL
		/// text, so any other name, SyWoj_OPIS included, raises ArgumentException there.
		/// </summary>
		private static readonly string[] _KolumnyFiltra = { "NPowiat", "SyWoj", "LpPow", "Status", "KodGus", "Oper", "DataCzas" };
		/// <summary>
		/// Operators accepted there, compared after trimming and upper-casing, so " like " passes,
		/// while the SQL receives the operator text as given.
		/// </summary>
		private static readonly string[] _OperatoryFiltra = { "=", "<>", "!=", "<", ">", "<=", ">=", "LIKE", "NOT LIKE" };

		/// <summary>
		/// Read-only maximum lengths offered to callers; the setters in this class don't check
		/// them.
		/// </summary>
		private static int _LengthNPowiat = 50;
		public static int LengthNPowiat
		{
			get { return _LengthNPowiat; }
		}

		[SearchMemberAttribute]
		[ColumnMemberAttribute(InfraModelSelectorColumnTypes.ShowWithHeader, "Nazwa", 2)]
		[DisplayMember]
		public string NPowiat
		{
			get
			{
				return _NPowiat;
			}
			set
			{
				// ModelOpisProsty is raised too because it returns DajOpis, which is NPowiat, so
				// bindings on the description stay current.
				SetProperty(ref _NPowiat, value);
				OnPropertyChanged("ModelOpisProsty");
			}
		}

		private static int _LengthSyWoj = 2;
		public static int LengthSyWoj
		{
			get { return _LengthSyWoj; }
		}

		[ColumnMemberAttribute(InfraModelSelectorColumnTypes.ShowWithHeader, "Województwo", 3)]
		public string SyWoj
		{
			get
			{
				return _SyWoj;
			}
			set
			{
				// The comparison runs before SetProperty stores the value, so the cache is cleared
				// only on a real change.
				if (_SyWoj != value) _SyWoj_OPIS = null;
				SetProperty(ref _SyWoj, value);
				// The cached province description is stale once SyWoj changes, so it is cleared
				// and reloaded. Notifying SyWoj_OPIS tells bindings to re-read it.
				OnPropertyChanged("SyWoj_OPIS");
			}
		}

		public string SyWoj_OPIS
		{
			get
			{
				// The first read starts GetSyWoj_Opis without waiting and returns null; the name
				// shows up once that lookup assigns SyWoj_OPIS. Objects from ReaderToObject
				// already hold it from the join, so they skip the lookup unless no XSlWoj row
				// matched.
				if (_SyWoj_OPIS == null && SyWoj != null)
					GetSyWoj_Opis();
				return _SyWoj_OPIS;
			}
			set
			{
				SetProperty(ref _SyWoj_OPIS, value);
			}
		}

		/// <summary>
		/// Loads the whole XSlWoj row for the code held in the field.
		/// </summary>
		public async Task<Result<XSlWoj>> GetSyWoj_Object()
		{
			return await XSlWoj.DajObiekt(_SyWoj);
		}

		/// <summary>
		/// This is async void, so exceptions from the lookup are caught here; they, like an error
		/// result, leave the description null. A later read will then try again.
		/// </summary>
		private async void GetSyWoj_Opis()
		{
			try
			{
			Result<XSlWoj> res = await GetSyWoj_Object();
			if (!res.HasErrors)
			{
				// Assigning through the property routes the name through SetProperty like any
				// other change.
				SyWoj_OPIS = res.Value.DajOpis();
			}
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// The key: Equals, ModelKlucz and the WHERE clauses of DajObiekt, Zmien and Usun all use
		/// it.
		/// </summary>
		[SearchMemberAttribute]
		[ColumnMemberAttribute(InfraModelSelectorColumnTypes.ShowWithHeader, "Symbol", 1)]
		[ValueMember]
		public short LpPow
		{
			get
			{
				return _LpPow;
			}
			set
			{
				SetProperty(ref _LpPow, value);
			}
		}

		private static int _LengthStatus = 3;
		public static int LengthStatus
		{
			get { return _LengthStatus; }
		}

		public string Status
		{
			get
			{
				return _Status;
			}
			set
			{
				SetProperty(ref _Status, value);
			}
		}

		private static int _LengthKodGus = 10;
		public static int LengthKodGus
		{
			get { return _LengthKodGus; }
		}

		[SearchMemberAttribute]
		[ColumnMemberAttribute(InfraModelSelectorColumnTypes.ShowWithHeader, "Kod GUS", 4)]
		public string KodGus
		{
			get
			{
				return _KodGus;
			}
			set
			{
				SetProperty(ref _KodGus, value);
			}
		}

		public override string ModelOpisProsty
		{
			get
			{
				return DajOpis();
			}
		}

		public override string ModelOpisZlozony
		{
			get { return ModelOpisProsty; }
		}

		public override string ModelKlucz
		{
			get { return this.LpPow.ToString(); }
		}

		/// <summary>
		/// Equal means same runtime type and same LpPow; other fields are ignored, so two objects
		/// with LpPow 7 but different names are equal.
		/// </summary>
		public override bool Equals(object obj)
		{
			if (obj == null || GetType() != obj.GetType()) return false;



			var item = obj as XSlPow;


			if (item.LpPow != this.LpPow) return false;



			return true;
		}

		/// <summary>
		/// Hashes the text of LpPow, matching Equals; changing LpPow while the object is in a
		/// hash-based collection leaves it stored under its old hash.
		/// </summary>
		public override int GetHashCode()
		{
			return (this.ModelKlucz.ToString()).GetHashCode();
		}


		public string DajOpis()
		{
			return this.NPowiat;
		}

		/// <summary>
		/// JsonIgnore keeps JSON serialization from reading this property and so from running its
		/// query.
		/// </summary>
		[JsonIgnore]
		public ObservableCollection<XSlGmin> XSlPow_XSlGmin_FK1Collection
		{
			get
			{
				// Each get queries XSlGmin rows whose LpPow equals this one and waits
				// synchronously for the task; an error result yields null, and every get returns a
				// new collection.
				var fk1 = XSlGmin.DajWszystkoFilterByParameterList(new List<FilterParameter>() { new FilterParameter() { Operator = "=", ParameterName = "LpPow", Value = LpPow } }).Result;
				if (fk1.HasErrors) return null;
				return new ObservableCollection<XSlGmin>(fk1.Value);
			}
		}




		/// <summary>
		/// Pobierz wszystkie obiekty
		/// </summary>
		/// <param name="trn">Obiekty transakcji</param>
		/// <returns>Lista obiektów</returns>
		public static async Task<Result<IEnumerable<XSlPow>>> DajWszystko(SqlTransaction trn = null)
		{
			// In a web app the call is posted to the server's DajWszystko with the transaction as
			// argument; the SQL path below runs only otherwise.
			if (App.IsWebApp)
			{
				return await WebAPICommonClient.GetResultPOST<Result<IEnumerable<XSlPow>>>(null, new object[] { trn }, "DajWszystko");
			}
			else
			{
				SqlCommand cmd = null;
				// closeCnn starts false so the catch can't touch a null cmd if GetCommand fails;
				// it turns true once a command exists and back to false when the connection was
				// already open, leaving a caller's open connection open.
				bool closeCnn = false;
				try
				{
					List<XSlPow> lista = new List<XSlPow>();
					cmd = GetCommand(trn);
					// The column order here must match the positions ReaderToObject reads by
					// default; the LEFT JOIN gives SyWoj_OPIS as NULL when no XSlWoj row matches.
					cmd.CommandText = "SELECT t1.NPowiat, t1.SyWoj, t1.LpPow, t1.Status, t1.KodGus, t1.Oper, t1.DataCzas, t2.NWojew as SyWoj_OPIS FROM XSlPow t1 LEFT OUTER JOIN XSlWoj t2 ON t2.SyWoj = t1.SyWoj ORDER BY t1.NPowiat";
					closeCnn = true;
					if (cmd.Connection.State == ConnectionState.Open)
					{
						closeCnn = false;
					}
					else
					{
						cmd.Connection.Open();
					}
					using (SqlDataReader reader = cmd.ExecuteReader())
					{

						while (reader.Read())
						{
							lista.Add(ReaderToObject(reader));
						}
						reader.Close();
					}
					if (closeCnn && cmd.Connection.State == ConnectionState.Open) cmd.Connection.Close();


					return Result<IEnumerable<XSlPow>>.Success(lista);
				}
				catch (Exception ex)
				{
					if (closeCnn && cmd.Connection.State == ConnectionState.Open) cmd.Connection.Close();
					// Any failure from opening to reading becomes an Error result rather than an
					// exception.
					return Result<IEnumerable<XSlPow>>.Error("Błąd pobierania danych", ex.Message, ex);
				}
			}

		}

		/// <summary>
		/// Pobierz wszystkie obiekty filtrując po "SyWoj"
		/// </summary>
		/// <param name="trn">Obiekty transakcji</param>
		/// <returns>Lista obiektów</returns>
		public static async Task<Result<IEnumerable<XSlPow>>> DajWszystkoFilterBySyWoj(String _SyWoj, SqlTransaction trn = null)
		{
			if (App.IsWebApp)
			{
				return await WebAPICommonClient.GetResultPOST<Result<IEnumerable<XSlPow>>>(null, new object[] { _SyWoj, trn }, "DajWszystkoFilterBySyWoj");
			}
			else
			{
				SqlCommand cmd = null;
				bool closeCnn = false;
				try
				{
					List<XSlPow> lista = new List<XSlPow>();
					cmd = GetCommand(trn);
					cmd.CommandText = "SELECT t1.NPowiat, t1.SyWoj, t1.LpPow, t1.Status, t1.KodGus, t1.Oper, t1.DataCzas, t2.NWojew as SyWoj_OPIS FROM XSlPow t1 LEFT OUTER JOIN XSlWoj t2 ON t2.SyWoj = t1.SyWoj WHERE t1.SyWoj=@SyWoj ORDER BY t1.NPowiat";
					// A null code is sent as DBNull, and since = never matches NULL in SQL, that
					// returns an empty list, not the rows lacking a province.
					cmd.Parameters.AddWithValue("@SyWoj", _SyWoj ?? (object)DBNull.Value);
					closeCnn = true;
					if (cmd.Connection.State == ConnectionState.Open)
					{
						closeCnn = false;
					}
					else
					{
						cmd.Connection.Open();
					}
					using (SqlDataReader reader = cmd.ExecuteReader())
					{

						while (reader.Read())
						{
							lista.Add(ReaderToObject(reader));
						}
						reader.Close();
					}
					if (closeCnn && cmd.Connection.State == ConnectionState.Open) cmd.Connection.Close();


					return Result<IEnumerable<XSlPow>>.Success(lista);
				}
				catch (Exception ex)
				{
					if (closeCnn && cmd.Connection.State == ConnectionState.Open) cmd.Connection.Close();
					return Result<IEnumerable<XSlPow>>.Error("Błąd pobierania danych", ex.Message, ex);
				}
			}

		}


		/// <summary>
		/// Pobierz wszystkie obiekty filtrując po warunkach określonych w liście
		/// </summary>
		/// <param name="parameters">Lista obiektów FilterParameter</param>
		/// <param name="trn">Obiekty transakcji</param>
		/// <returns>Lista obiektów</returns>
		public static async Task<Result<IEnumerable<XSlPow>>> DajWszystkoFilterByParameterList(List<FilterParameter> parameters, SqlTransaction trn = null)
		{
			if (App.IsWebApp)
			{
				return await WebAPICommonClient.GetResultPOST<Result<IEnumerable<XSlPow>>>(null, new object[] { parameters, trn }, "DajWszystkoFilterByParameterList");
			}
			else
			{
				SqlCommand cmd = null;
				bool closeCnn = false;
				try
				{
					List<XSlPow> lista = new List<XSlPow>();
					cmd = GetCommand(trn);
					string WHERE = "SELECT t1.NPowiat, t1.SyWoj, t1.LpPow, t1.Status, t1.KodGus, t1.Oper, t1.DataCzas, t2.NWojew as SyWoj_OPIS FROM XSlPow t1 LEFT OUTER JOIN XSlWoj t2 ON t2.SyWoj = t1.SyWoj";
					// A null or empty list adds no WHERE, so every row comes back, as in
					// DajWszystko.
					if (parameters != null && parameters.Count() > 0)
					{
						bool filter = false;
						StringBuilder sb = new StringBuilder();
						sb.Append(WHERE);
						sb.Append(" WHERE ");
						for (int i = 0; i < parameters.Count; i++)
						{
							var p = parameters[i];
							// The check throws before anything is appended, and the catch below
							// turns it into an Error result; only values travel as parameters,
							// while column and operator go into the SQL text.
							if (!_KolumnyFiltra.Contains(p.ParameterName) || p.Operator == null || !_OperatoryFiltra.Contains(p.Operator.Trim().ToUpperInvariant()))
								throw new ArgumentException("Niedozwolony parametr filtra");
							if (filter) sb.Append(" AND ");
							filter = true;
							// The parameter name carries the loop index, so two filters on the
							// same column get distinct names. For example, filters 0 and 1 on
							// LpPow with ">" and "<" produce "t1.LpPow > @0LpPow AND
							// t1.LpPow < @1LpPow".
							sb.Append(String.Format("t1.{0} {1} @{2}{3}", p.ParameterName, p.Operator, i, p.ParameterName));
							// A null value is sent as DBNull, which makes that condition match no
							// rows with any allowed operator.
							cmd.Parameters.AddWithValue(String.Format("@{0}{1}", i, p.ParameterName), p.Value ?? DBNull.Value);
						}
						WHERE = sb.ToString();
					}
					WHERE += " ORDER BY t1.NPowiat";
					cmd.CommandText = WHERE;
					closeCnn = true;
					if (cmd.Connection.State == ConnectionState.Open)
					{
						closeCnn = false;
					}
					else
					{
						cmd.Connection.Open();
					}
					using (SqlDataReader reader = cmd.ExecuteReader())
					{

						while (reader.Read())
						{
							lista.Add(ReaderToObject(reader));
						}
						reader.Close();
					}
					if (closeCnn && cmd.Connection.State == ConnectionState.Open) cmd.Connection.Close();


					return Result<IEnumerable<XSlPow>>.Success(lista);
				}
				catch (Exception ex)
				{
					if (closeCnn && cmd.Connection.State == ConnectionState.Open) cmd.Connection.Close();
					return Result<IEnumerable<XSlPow>>.Error("Błąd pobierania danych", ex.Message, ex);
				}
			}

		}

		/// <summary>
		/// Pobierz obiekt o podanym kluczu
		/// </summary>
		/// <param name="_LpPow">Klucz obiektu</param>
		/// <param name="trn">Obiekty transakcji</param>
		/// <returns>Wynik operacji</returns>
		public static async Task<Result<XSlPow>> DajObiekt(short _LpPow, SqlTransaction trn = null)
		{
			if (App.IsWebApp)
			{
				return await WebAPICommonClient.GetResultPOST<Result<XSlPow>>(null, new object[] { _LpPow, trn }, "DajObiekt");
			}
			else
			{
				XSlPow obj = null;
				SqlCommand cmd = GetCommand(trn);
				cmd.CommandText = "SELECT t1.NPowiat, t1.SyWoj, t1.LpPow, t1.Status, t1.KodGus, t1.Oper, t1.DataCzas, t2.NWojew as SyWoj_OPIS FROM XSlPow t1 LEFT OUTER JOIN XSlWoj t2 ON t2.SyWoj = t1.SyWoj WHERE t1.LpPow=@LpPow";
				cmd.Parameters.AddWithValue("@LpPow", (object)_LpPow ?? DBNull.Value);
				// The connection is opened outside the try and there is no catch, so errors here
				// reach the caller as a faulted task, not an Error result; finally still closes a
				// connection this method opened.
				bool closeCnn = true;
				if (cmd.Connection.State == ConnectionState.Open)
				{
					closeCnn = false;
				}
				else
				{
					cmd.Connection.Open();
				}
				try
				{
					using (SqlDataReader reader = cmd.ExecuteReader())
					{
						// Only the first row is read; any further rows are ignored.
						if (reader.Read())
						{
							obj = ReaderToObject(reader);
						}
						reader.Close();
					}
				}
				finally
				{
					if (closeCnn && cmd.Connection.State == ConnectionState.Open) cmd.Connection.Close();
				}


				if (obj != null)
				{
					return Result<XSlPow>.Success(obj);
				}
				else
				{
					// No matching row gives an Error result with code OBJECTNOTFOUND rather than
					// null.
					return Result<XSlPow>.Error("OBJECTNOTFOUND");
				}
			}
		}

		public async Task<Result<XSlPow>> Dodaj(SqlTransaction trn=null)
        {
			if (App.IsWebApp)
			{
				// Posts this object together with the transaction to the server's Dodaj.
				return await WebAPICommonClient.GetResultPOST<Result<XSlPow>>(this, new object[] { trn }, "Dodaj");
			}
			else
			{

				string greason = "";

				if (greason != "")
				{
					return Result<XSlPow>.Error(greason, "RECORDNOTINSERTED");
				}


				bool internalTransaction = false;
				// Without a caller's transaction the method creates one and owns its commit or
				// rollback; with one, the caller decides.
				if (trn == null)
				{
					trn = GetTransaction();
					internalTransaction = true;
				}
				SqlCommand cmd = GetCommand(trn);
				// Oper and DataCzas are written as they stand; this method doesn't stamp them.
				cmd.CommandText = "INSERT INTO XSlPow(NPowiat, SyWoj, LpPow, Status, KodGus, Oper, DataCzas) VALUES (@NPowiat, @SyWoj, @LpPow, @Status, @KodGus, @Oper, @DataCzas)";
				cmd.Parameters.AddWithValue("@NPowiat", NPowiat ?? (object)DBNull.Value);
				cmd.Parameters.AddWithValue("@SyWoj", SyWoj ?? (object)DBNull.Value);
				cmd.Parameters.AddWithValue("@LpPow", (object)LpPow ?? DBNull.Value);
				cmd.Parameters.AddWithValue("@Status", Status ?? (object)DBNull.Value);
				cmd.Parameters.AddWithValue("@KodGus", KodGus ?? (object)DBNull.Value);
				cmd.Parameters.AddWithValue("@Oper", Oper ?? (object)DBNull.Value);
				cmd.Parameters.AddWithValue("@DataCzas", (object)DataCzas ?? DBNull.Value);

				bool closeCnn = true;
				if (cmd.Connection.State == ConnectionState.Open)
				{
					closeCnn = false;
				}
				else
				{
					cmd.Connection.Open();
				}
				Result<XSlPow> res = null;
				try
				{
					int cnt = cmd.ExecuteNonQuery();

					if (cnt > 0)
					{
						// Success hands back this same instance, not a copy read back from the
						// table.
						res = Result<XSlPow>.Success(this);
					}
					else
					{
						res = Result<XSlPow>.Error("Nie dopisano pozycji", "RECORDNOTINSERTED");
					}

					if (internalTransaction)
					{
						// An owned transaction is committed only when a row was inserted; a zero
						// count rolls it back.
						if (cnt > 0)
							trn.Commit();
						else
							trn.Rollback();
					}
				}
				catch (Exception ex)
				{
					if (internalTransaction)
					{
						trn.Rollback();
					}
					res = Result<XSlPow>.Error(ex.Message, "RECORDNOTINSERTED", ex);
				}
				finally
				{
					// The connection is closed when this method opened it or owns the transaction,
					// so an owned transaction never leaves its connection open.
					if (closeCnn || internalTransaction) 
					{
						if (cmd.Connection.State == ConnectionState.Open)
							cmd.Connection.Close();
					}
				}

				return res;
			}
        }

		/// <summary>
		/// _OldLpPow picks the row and LpPow supplies its new key, so the key can change: with
		/// _OldLpPow 5 and LpPow 7, row 5 is rewritten with key 7.
		/// </summary>
		public async Task<Result<XSlPow>> Zmien(short _OldLpPow, SqlTransaction trn=null) 
		{
			if (App.IsWebApp)
			{
				return await WebAPICommonClient.GetResultPOST<Result<XSlPow>>(this, new object[] { _OldLpPow, trn }, "Zmien");
			}
			else
			{

				string greason = "";

				if (greason != "")
				{
					return Result<XSlPow>.Error(greason, "RECORDNOTMODIFIED");
				}

				bool internalTransaction = false;
				if (trn == null)
				{
					trn = GetTransaction();
					internalTransaction = true;
				}
				SqlCommand cmd = GetCommand(trn);
				cmd.CommandText = "UPDATE XSlPow SET NPowiat=@NPowiat, SyWoj=@SyWoj, LpPow=@LpPow, Status=@Status, KodGus=@KodGus, Oper=@Oper, DataCzas=@DataCzas WHERE LpPow=@OldLpPow";
				cmd.Parameters.AddWithValue("@NPowiat", NPowiat ?? (object)DBNull.Value);
				cmd.Parameters.AddWithValue("@SyWoj", SyWoj ?? (object)DBNull.Value);
				cmd.Parameters.AddWithValue("@LpPow", (object)LpPow ?? DBNull.Value);
				cmd.Parameters.AddWithValue("@Status", Status ?? (object)DBNull.Value);
				cmd.Parameters.AddWithValue("@KodGus", KodGus ?? (object)DBNull.Value);
				cmd.Parameters.AddWithValue("@Oper", Oper ?? (object)DBNull.Value);				
				cmd.Parameters.AddWithValue("@DataCzas", (object)DataCzas ?? DBNull.Value);
				cmd.Parameters.AddWithValue("@OldLpPow", (object)_OldLpPow ?? DBNull.Value);

				bool closeCnn = true;
				if (cmd.Connection.State == ConnectionState.Open)
				{
					closeCnn = false;
				}
				else
				{
					cmd.Connection.Open();
				}

				Result<XSlPow> res = null;
				try
				{
					int cnt = cmd.ExecuteNonQuery();
					
					if (cnt > 0)
					{
						res = Result<XSlPow>.Success(this);
					}
					else
					{
						// Zero rows, for example when no row has _OldLpPow, is an error and rolls
						// back an owned transaction.
						res = Result<XSlPow>.Error("Nie zmieniono żadnej pozycji", "RECORDNOTMODIFIED");
					}

					if (internalTransaction)
					{
						if (cnt > 0)
							trn.Commit();
						else
							trn.Rollback();
					}
				}
				catch (Exception ex)
				{
					if (internalTransaction)
					{
						trn.Rollback();
					}

					res = Result<XSlPow>.Error(ex.Message, "RECORDNOTMODIFIED", ex);
				}
				finally
				{
					if (closeCnn || internalTransaction)
					{
						if (cmd.Connection.State == ConnectionState.Open)
							cmd.Connection.Close();
					}
				}

				return res;
			}
		}

		public async Task<Result<bool>> Usun(SqlTransaction trn = null)
        {
			if (App.IsWebApp)
			{
				return await WebAPICommonClient.GetResultPOST<Result<bool>>(this, new object[] { trn }, "Usun");
			}
			else
			{
				string greason = "";

				if (greason != "")
				{
					return Result<bool>.Error(greason, "RECORDNOTDELETED");
				}

				bool internalTransaction = false;
				if (trn == null)
				{
					trn = GetTransaction();
					internalTransaction = true;
				}
				Result<bool> res = null;

				bool closeCnn = true;
				SqlCommand cmd = null;

				// The current login and time are stamped here so Zmien can write them to the row
				// inside the same transaction before the DELETE; rolling back an owned transaction
				// undoes the stamp as well.
				this.Oper = Infra.KlasyBazowe.Aplikacja.App.Login;
				this.DataCzas = DateTime.Now;

				try
				{
					// Passing LpPow as the old key makes Zmien rewrite the same row in place.
					await Zmien(LpPow, trn);
					cmd = GetCommand(trn);
					cmd.CommandText = "DELETE FROM XSlPow WHERE LpPow=@LpPow";
					cmd.Parameters.AddWithValue("@LpPow", (object)LpPow ?? DBNull.Value);
					if (cmd.Connection.State == ConnectionState.Open)
					{
						closeCnn = false;
					}
					else
					{
						cmd.Connection.Open();
					}

					int cnt = cmd.ExecuteNonQuery();
					
					if (cnt > 0)
					{
						res = Result<bool>.Success(true);
					}
					else 
					{
						res = Result<bool>.Error("Nie usunięto żadnej pozycji", "RECORDNOTDELETED");
					}


					if (internalTransaction)
					{
						if (cnt > 0)
							trn.Commit();
						else
							trn.Rollback();
					}
				}
				catch (Exception ex)
				{
					if (internalTransaction)
					{
						trn.Rollback();
					}
					res = Result<bool>.Error(ex.Message, "RECORDNOTDELETED", ex);
				}
				finally
				{
					if (closeCnn || internalTransaction)
					{
						// cmd is still null if anything before GetCommand throws, hence the null
						// check.
						if (cmd != null && cmd.Connection.State == ConnectionState.Open)
							cmd.Connection.Close();
					}
				}

				return res;
			}
		}

		/// <summary>
		/// Builds one object from the current row. By default it reads positions 0 to 6 in the
		/// column order of this file's SELECTs; with uzyjNazwKolumnZamiastIndexow it finds each
		/// column by name and skips any the reader lacks. NULL columns leave the field defaults.
		/// </summary>
		public static XSlPow ReaderToObject(SqlDataReader reader,  bool uzyjNazwKolumnZamiastIndexow = false)
		{
			int index = -1;
			XSlPow result = new XSlPow();
			if (!uzyjNazwKolumnZamiastIndexow)
			{
				index = 0;
				if (!reader.IsDBNull(index)) result.NPowiat = reader.GetString(index); index += 1;
				if (!reader.IsDBNull(index)) result.SyWoj = reader.GetString(index); index += 1;
				if (!reader.IsDBNull(index)) result.LpPow = reader.GetInt16(index); index += 1;
				if (!reader.IsDBNull(index)) result.Status = reader.GetString(index); index += 1;
				if (!reader.IsDBNull(index)) result.KodGus = reader.GetString(index); index += 1;
				if (!reader.IsDBNull(index)) result.Oper = reader.GetString(index); index += 1;
				if (!reader.IsDBNull(index)) result.DataCzas = reader.GetDateTime(index); index += 1;

			}
			else
			{
				try
				{
					// GetOrdinal throws IndexOutOfRangeException for a column the reader lacks;
					// the catch maps that to -1 so the column is skipped.
					index = reader.GetOrdinal("NPowiat");
				}
				catch
				{
					index = -1;
				}
				if (index >= 0)
					if (!reader.IsDBNull(index)) result.NPowiat = reader.GetString(index++);
				try
				{
					index = reader.GetOrdinal("SyWoj");
				}
				catch
				{
					index = -1;
				}
				if (index >= 0)
					if (!reader.IsDBNull(index)) result.SyWoj = reader.GetString(index++);
				try
				{
					index = reader.GetOrdinal("LpPow");
				}
				catch
				{
					index = -1;
				}
				if (index >= 0)
					if (!reader.IsDBNull(index)) result.LpPow = reader.GetInt16(index++);
				try
				{
					index = reader.GetOrdinal("Status");
				}
				catch
				{
					index = -1;
				}
				if (index >= 0)
					if (!reader.IsDBNull(index)) result.Status = reader.GetString(index++);
				try
				{
					index = reader.GetOrdinal("KodGus");
				}
				catch
				{
					index = -1;
				}
				if (index >= 0)
					if (!reader.IsDBNull(index)) result.KodGus = reader.GetString(index++);
				try
				{
					index = reader.GetOrdinal("Oper");
				}
				catch
				{
					index = -1;
				}
				if (index >= 0)
					if (!reader.IsDBNull(index)) result.Oper = reader.GetString(index++);
				try
				{
					index = reader.GetOrdinal("DataCzas");
				}
				catch
				{
					index = -1;
				}
				if (index >= 0)
					if (!reader.IsDBNull(index)) result.DataCzas = reader.GetDateTime(index++);

			}

			// SyWoj_OPIS is read by name in both modes and only after SyWoj, because setting SyWoj
			// clears the cached name; the reverse order would lose it.
			index = reader.GetOrdinal("SyWoj_OPIS");
			if (index >= 0)
				if (!reader.IsDBNull(index)) result.SyWoj_OPIS = reader.GetString(index);

			return result;
		}

		public static async Task<Result<XSlPow>> DajObiekt(object _Obiekt)
		{
			// Expects an XSlPow and reloads it from the table by its LpPow.
			return await DajObiekt((_Obiekt as XSlPow).LpPow);
		}

		public static XSlPow DataRow2Entity(DataRow row)
		{
			// All seven columns must be present and of the cast types, LpPow as short; SyWoj_OPIS
			// isn't read, so the name is fetched lazily on first use.
			XSlPow ent = new XSlPow();
			if (!row.IsNull("NPowiat")) ent.NPowiat = (string)row["NPowiat"];
			if (!row.IsNull("SyWoj")) ent.SyWoj = (string)row["SyWoj"];
			if (!row.IsNull("LpPow")) ent.LpPow = (short)row["LpPow"];
			if (!row.IsNull("Status")) ent.Status = (string)row["Status"];
			if (!row.IsNull("KodGus")) ent.KodGus = (string)row["KodGus"];
			if (!row.IsNull("Oper")) ent.Oper = (string)row["Oper"];
			if (!row.IsNull("DataCzas")) ent.DataCzas = (DateTime)row["DataCzas"];
			return ent;
		}
	}
}
