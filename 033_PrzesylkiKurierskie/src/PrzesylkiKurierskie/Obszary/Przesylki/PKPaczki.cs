/*
 * Maps rows of the PKPaczki table to a bindable model object and back, with static reads and
 * instance insert, update and delete. Each IO method first checks Aplikacja.App.IsWebApp. When it
 * is set, the method forwards the call by name through WebAPICommonClient and returns that result;
 * otherwise it runs SQL itself. All reads share one SELECT with a left join to PKPrzesylki for the
 * shipment description, and each row goes through ReaderToObject, whose positional branch depends
 * on that SELECT's column order. Writes open their own transaction when none is passed and commit
 * or roll it back, and each method closes only a connection it opened itself or one tied to its
 * own transaction.
 */
#pragma warning disable 1591

namespace PrzesylkiKurierskie.Obszary.Przesylki
{
	using System;
	using System.Data;
	using System.Data.SqlClient;
	using System.Text;
	using System.Collections.Generic;
	using System.Linq;
	using System.Threading.Tasks;

	using Infra.KlasyBazowe;
	using Infra.WebAPI.Client;
	using Infra.Attributes;
	using Infra.Interfejsy;
	using Infra.Enums;
/// <summary>
/// Tabela: Paczki
/// </summary>
public class PKPaczki: InfraModelBase, IDajOpis
{
		
	/// <summary>
	/// Row key, filled from OUTPUT INSERTED.ID in Dodaj or read from the database. Values below 1
	/// make Equals and GetHashCode defer to the base class.
	/// </summary>
	private int _ID; 
	[Infra.Attributes.ValueMemberAttribute]
	public int ID
	{ 
		get => _ID;
		set => SetProperty<int>(ref _ID,value,"ID");
	}
		
	private int _PrzesylkaID; 
	public int PrzesylkaID
	{ 
		get => _PrzesylkaID;
		// Also raises a change notice for PrzesylkaID_OPIS, so bindings on the description read
		// its getter again.
		set {
			SetProperty<int>(ref _PrzesylkaID,value,"PrzesylkaID");
			this.OnPropertyChanged("PrzesylkaID_OPIS");
		}
	}
	
	/// <summary>
	/// Cached description of the linked shipment; null means not loaded yet. Reads fill it straight
	/// from the joined PrzesylkaID_OPIS column when that column is present.
	/// </summary>
	private string _PrzesylkaID_OPIS=null;
	public string PrzesylkaID_OPIS
	{ 
		get
		{
			// With no cached text, the getter starts a load but does not wait for it, so it can
			// return null at first. When the load finishes, the setter stores the text and raises
			// the change notice, and bound views then update.
			if (_PrzesylkaID_OPIS == null)
			{
				if (this.PrzesylkaID != null)
				{
					GetPrzesylkaID_Opis();
				}
			}
			return _PrzesylkaID_OPIS;
		}
		set => SetProperty<string>(ref _PrzesylkaID_OPIS,value,"PrzesylkaID_OPIS");
	}
	public async Task<Result<PKPrzesylki>> GetPrzesylkaID_Object()
	{
		// Loads the linked shipment through PKPrzesylki.DajObiekt using the current key.
		return await PKPrzesylki.DajObiekt(_PrzesylkaID);
	}
	private async void GetPrzesylkaID_Opis()
	{
		var r = await GetPrzesylkaID_Object();
		// Stores the description only when the load reports no errors. On error the cache stays
		// null, so the next read of the getter starts another load.
		if (! r.HasErrors) this.PrzesylkaID_OPIS = r.Value.DajOpis();
	}
		
	private string _KurierPrzesylkaID = string.Empty;
	/// <summary>
	/// Column length exposed to callers as a static value. The property setters here do not check
	/// it, so longer text reaches the INSERT or UPDATE unchanged.
	/// </summary>
	public static int LengthKurierPrzesylkaID => _LengthKurierPrzesylkaID;
	private static int _LengthKurierPrzesylkaID = 128;
	public string KurierPrzesylkaID
	{ 
		get => _KurierPrzesylkaID;
		set => SetProperty<string>(ref _KurierPrzesylkaID,value,"KurierPrzesylkaID");
	}
		
	private string _NumerListuPrzewozowego = string.Empty;
	public static int LengthNumerListuPrzewozowego => _LengthNumerListuPrzewozowego;
	private static int _LengthNumerListuPrzewozowego = 128;
	/// <summary>
	/// Listed among the search members and shown as the "Numer listu" column.
	/// </summary>
	[Infra.Attributes.SearchMemberAttribute]
	[Infra.Attributes.ColumnMemberAttribute(Infra.Enums.InfraModelSelectorColumnTypes.TextBlockColumn,"Numer listu",3,"","")]
	public string NumerListuPrzewozowego
	{ 
		get => _NumerListuPrzewozowego;
		set => SetProperty<string>(ref _NumerListuPrzewozowego,value,"NumerListuPrzewozowego");
	}
		
	private string _Zawartosc = string.Empty;
	public static int LengthZawartosc => _LengthZawartosc;
	private static int _LengthZawartosc = 512;
	[Infra.Attributes.SearchMemberAttribute]
	[Infra.Attributes.ColumnMemberAttribute(Infra.Enums.InfraModelSelectorColumnTypes.TextBlockColumn,"Zawartość",2,"","")]
	public string Zawartosc
	{ 
		get => _Zawartosc;
		set => SetProperty<string>(ref _Zawartosc,value,"Zawartosc");
	}
		
	private string _Ref = string.Empty;
	public static int LengthRef => _LengthRef;
	private static int _LengthRef = 512;
	/// <summary>
	/// Ref is the display member and also the text returned by DajOpis.
	/// </summary>
	[Infra.Attributes.SearchMemberAttribute]
	[Infra.Attributes.ColumnMemberAttribute(Infra.Enums.InfraModelSelectorColumnTypes.TextBlockColumn,"Wyróżnik (Ref)",1,"","")]
  [Infra.Attributes.DisplayMemberAttribute]
	public string Ref
	{ 
		get => _Ref;
		set {
			SetProperty<string>(ref _Ref,value,"Ref");
			// ModelOpisProsty is derived from Ref through DajOpis, so its bindings must be told
			// when Ref changes.
			this.OnPropertyChanged(nameof(this.ModelOpisProsty));
		}
	}
		
	private string _CustData = string.Empty;
	public static int LengthCustData => _LengthCustData;
	private static int _LengthCustData = 512;
	public string CustData
	{ 
		get => _CustData;
		set => SetProperty<string>(ref _CustData,value,"CustData");
	}
		
	/// <summary>
	/// New objects start as a parcel, code "P", which is one of the codes in TypPaczkiWartosci.
	/// ReaderToObject keeps this default when the column is NULL.
	/// </summary>
	private string _TypPaczki = "P";
	public static int LengthTypPaczki => _LengthTypPaczki;
	private static int _LengthTypPaczki = 2;
	public string TypPaczki
	{ 
		get => _TypPaczki;
		set {
			SetProperty<string>(ref _TypPaczki,value,"TypPaczki");
			// The label is computed from TypPaczki, so its binding is refreshed here.
			this.OnPropertyChanged("TypPaczki_OPIS");
		}
	}
	/// <summary>
	/// Code-to-label table for TypPaczki, shared by all instances; TypPaczki_OPIS looks its label
	/// up here.
	/// </summary>
	public static Tuple<string, string>[] TypPaczkiWartosci = new Tuple<string, string>[]
	{
			new Tuple<string, string>("P", "Paczka"),
			new Tuple<string, string>("D", "Dokumenty"),
			new Tuple<string, string>("T", "Paleta")
	};
	private string _TypPaczki_OPIS;
	public string TypPaczki_OPIS
	{ 
		// Computed on each read from TypPaczkiWartosci rather than from the backing field. For
		// example, TypPaczki "D" gives "Dokumenty", and a code not in the table gives null.
		get => TypPaczkiWartosci.Where(w=>w.Item1 == this.TypPaczki)?.FirstOrDefault()?.Item2;
		set => SetProperty<string>(ref _TypPaczki_OPIS,value,"TypPaczki_OPIS");
	}
		
	private int _Wysokosc; 
	public int Wysokosc
	{ 
		get => _Wysokosc;
		set => SetProperty<int>(ref _Wysokosc,value,"Wysokosc");
	}
		
	private int _Szerokosc; 
	public int Szerokosc
	{ 
		get => _Szerokosc;
		set => SetProperty<int>(ref _Szerokosc,value,"Szerokosc");
	}
		
	private int _Glebokosc; 
	public int Glebokosc
	{ 
		get => _Glebokosc;
		set => SetProperty<int>(ref _Glebokosc,value,"Glebokosc");
	}
		
	/// <summary>
	/// Weight is decimal, read with GetDecimal and cast with (decimal) in DataRow2Entity, so the
	/// column must come back as a decimal type.
	/// </summary>
	private decimal _Waga; 
	public decimal Waga
	{ 
		get => _Waga;
		set => SetProperty<decimal>(ref _Waga,value,"Waga");
	}
	/// <summary>
	/// Both description forms resolve to Ref through DajOpis.
	/// </summary>
	public override string ModelOpisProsty
	{
		get => DajOpis();
	}
	public override string ModelOpisZlozony
	{
		get => this.ModelOpisProsty;
	}
	public override string ModelKlucz
	{
		// Key as text, e.g. ID 42 gives "42".
		get => ID.ToString();
	}

	public override bool Equals(object obj)
	{
		// Objects of different runtime types are never equal, even with the same ID.
		if (obj == null || this.GetType() != obj.GetType()) return false;

		// An unsaved object (ID 0 or negative) uses the base comparison. Saved objects compare by
		// ID alone, so two separate loads of row 7 are equal even if their other fields differ.
		if (ID < 1) return base.Equals(obj);

		if ((obj as PKPaczki).ID == this.ID) return true;
		return false;
	}
	/// <summary>
	/// Matches Equals: saved objects hash the ID text, so equal IDs give equal hashes. Because
	/// Dodaj changes ID, an object added to a hashed set before insert can hash differently
	/// afterwards.
	/// </summary>
	public override int GetHashCode()
	{
		if (ID < 1) return base.GetHashCode();
		return ("" + ID.ToString()).GetHashCode();

	}
	#region Instance Methods
	public string DajOpis()
	{
		return this.Ref;
	}
	#endregion Instance Methods
	#region IO
	/// <summary>
	/// Column names allowed into the WHERE text of DajWszystkoFilterByParameterList. Names and
	/// operators are spliced into the SQL string while values travel as parameters, so both are
	/// checked against fixed sets. Matching ignores case, so "waga" passes.
	/// </summary>
	private static readonly HashSet<string> DozwoloneKolumnyFiltra = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
	{
		"ID", "PrzesylkaID", "KurierPrzesylkaID", "NumerListuPrzewozowego", "Zawartosc", "Ref", "CustData", "TypPaczki", "Wysokosc", "Szerokosc", "Glebokosc", "Waga", "Oper", "DataCzas"
	};
	/// <summary>
	/// Operators are trimmed before this check, so " &gt;= " passes but "IN" or "BETWEEN" is
	/// rejected.
	/// </summary>
	private static readonly HashSet<string> DozwoloneOperatoryFiltra = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
	{
		"=", "<>", "!=", "<", ">", "<=", ">=", "LIKE", "NOT LIKE"
	};

	/// <summary>
	/// Returns every row ordered by Ref; an empty table gives Success with an empty list. Local
	/// exceptions become an Error result carrying the exception message.
	/// </summary>
	public static async Task<Result<IEnumerable<PKPaczki>>> DajWszystko(SqlTransaction trn = null)
	{
		if (Infra.KlasyBazowe.Aplikacja.App.IsWebApp)
		{
			// The web path passes no instance, only the arguments and the method name.
			return (await WebAPICommonClient.GetResultPOST<Result<IEnumerable<PKPaczki>>>(null, new object[] { trn }, "DajWszystko"));
		}
		try
		{
			List<PKPaczki> resultList = new List<PKPaczki>();
			
			SqlCommand cmd = GetCommand(trn);
			// The column order here is what ReaderToObject's positional branch expects: t1 columns
			// at 0–13, with the joined description last, where it is found by name.
			cmd.CommandText = @"SELECT t1.ID, t1.PrzesylkaID, t1.KurierPrzesylkaID, t1.NumerListuPrzewozowego, t1.Zawartosc, t1.Ref, t1.CustData, t1.TypPaczki, t1.Wysokosc, t1.Szerokosc, t1.Glebokosc, t1.Waga, t1.Oper, t1.DataCzas, t2.Opis as PrzesylkaID_OPIS FROM PKPaczki t1 LEFT OUTER JOIN PKPrzesylki t2 ON t2.ID = t1.PrzesylkaID ORDER BY t1.Ref";
			
			// A connection that was already open belongs to the caller and is left open; only a
			// connection opened here is closed in finally.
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
			using (SqlDataReader dataReader = cmd.ExecuteReader())
			{
					while (dataReader.Read())
					{
						resultList.Add(ReaderToObject(dataReader));
					}
					dataReader.Close();
			}
			}
			finally
			{
			// Runs even if reading throws, so a connection opened here is closed before the outer
			// catch turns the exception into an Error.
			if (closeCnn)
			{
				if(cmd.Connection.State == ConnectionState.Open) cmd.Connection.Close();
			}
			}
			return Result<IEnumerable<PKPaczki>>.Success(resultList, "");
		}
		catch (Exception ex)
		{
			return Result<IEnumerable<PKPaczki>>.Error("Błąd pobierania danych", ex.Message, ex);
		}
	}

	/// <summary>
	/// Same read as DajWszystko, limited to packages of one shipment and still ordered by Ref. A
	/// shipment with no packages gives Success with an empty list.
	/// </summary>
	public static async Task<Result<IEnumerable<PKPaczki>>> DajWszystkoFilterByPrzesylkaID(int _PrzesylkaID,SqlTransaction trn = null)
	{
		if (Infra.KlasyBazowe.Aplikacja.App.IsWebApp)
		{
			return (await WebAPICommonClient.GetResultPOST<Result<IEnumerable<PKPaczki>>>(null, new object[] { _PrzesylkaID,trn }, "DajWszystkoFilterByPrzesylkaID"));
		}
		try
		{
			List<PKPaczki> resultList = new List<PKPaczki>();
			
			SqlCommand cmd = GetCommand(trn);
			cmd.CommandText = @"SELECT t1.ID, t1.PrzesylkaID, t1.KurierPrzesylkaID, t1.NumerListuPrzewozowego, t1.Zawartosc, t1.Ref, t1.CustData, t1.TypPaczki, t1.Wysokosc, t1.Szerokosc, t1.Glebokosc, t1.Waga, t1.Oper, t1.DataCzas, t2.Opis as PrzesylkaID_OPIS FROM PKPaczki t1 LEFT OUTER JOIN PKPrzesylki t2 ON t2.ID = t1.PrzesylkaID WHERE t1.PrzesylkaID=@PrzesylkaID ORDER BY t1.Ref";
			cmd.Parameters.AddWithValue("@PrzesylkaID", (object)_PrzesylkaID ?? DBNull.Value);
			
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
			using (SqlDataReader dataReader = cmd.ExecuteReader())
			{
					while (dataReader.Read())
					{
						resultList.Add(ReaderToObject(dataReader));
					}
					dataReader.Close();
			}
			}
			finally
			{
			if (closeCnn)
			{
				if(cmd.Connection.State == ConnectionState.Open) cmd.Connection.Close();
			}
			}
			return Result<IEnumerable<PKPaczki>>.Success(resultList, "");
		}
		catch (Exception ex)
		{
			return Result<IEnumerable<PKPaczki>>.Error("Błąd pobierania danych", ex.Message, ex);
		}
	}
	


	/// <summary>
	/// Builds a WHERE from the list, joining entries with AND. A null or empty list returns all
	/// rows. One disallowed entry throws ArgumentException before the query runs, and the catch
	/// below returns it as an Error.
	/// </summary>
	public static async Task<Result<IEnumerable<PKPaczki>>> DajWszystkoFilterByParameterList(List<FilterParameter> parameters,SqlTransaction trn = null)
	{
		if (Infra.KlasyBazowe.Aplikacja.App.IsWebApp)
		{
			// Unlike the other web calls here, this await does not resume on the captured context.
			return (await WebAPICommonClient.GetResultPOST<Result<IEnumerable<PKPaczki>>>(null, new object[] { parameters,trn }, "DajWszystkoFilterByParameterList").ConfigureAwait(false));
		}
		try
		{
			List<PKPaczki> resultList = new List<PKPaczki>();
			
			SqlCommand cmd = GetCommand(trn);
			
			string sql = @"SELECT t1.ID, t1.PrzesylkaID, t1.KurierPrzesylkaID, t1.NumerListuPrzewozowego, t1.Zawartosc, t1.Ref, t1.CustData, t1.TypPaczki, t1.Wysokosc, t1.Szerokosc, t1.Glebokosc, t1.Waga, t1.Oper, t1.DataCzas, t2.Opis as PrzesylkaID_OPIS FROM PKPaczki t1 LEFT OUTER JOIN PKPrzesylki t2 ON t2.ID = t1.PrzesylkaID";
			if (parameters != null && parameters.Count() > 0)
			{
				bool flag = false;
				StringBuilder sb = new StringBuilder();
				sb.Append(sql);
				sb.Append(" WHERE ");
				for (int i=0; i < parameters.Count();i++)
				{
					FilterParameter parameter = parameters[i];
					// A null name becomes "" and fails the check.
					if (!DozwoloneKolumnyFiltra.Contains(parameter.ParameterName ?? "") || !DozwoloneOperatoryFiltra.Contains((parameter.Operator ?? "").Trim()))
						throw new ArgumentException("Niedozwolony parametr filtra");
					if (flag) sb.Append(" AND ");
					flag = true;
					// The parameter name is prefixed with the entry index, so the same column can
					// be filtered twice. For example, Waga ">=" at index 1 and Waga "<" at index 2
					// give "t1.Waga >= @1Waga AND t1.Waga < @2Waga".
					sb.Append($"t1.{parameter.ParameterName} {parameter.Operator} @{i}{parameter.ParameterName}");
					// A null Value is sent as DBNull. Under SQL Server's default ANSI_NULLS
					// setting, a comparison such as "=" against it matches no row.
					cmd.Parameters.AddWithValue($"@{i}{parameter.ParameterName}", (object)parameter.Value ?? DBNull.Value);
				}
				sql = sb.ToString();
			}
			// ORDER BY is appended after the optional WHERE, so it is added once whether or not
			// filters were given.
			sql += " ORDER BY t1.Ref";
			cmd.CommandText = sql;
	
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
			using (SqlDataReader dataReader = cmd.ExecuteReader())
			{
					while (dataReader.Read())
					{
						resultList.Add(ReaderToObject(dataReader));
					}
					dataReader.Close();
			}
			}
			finally
			{
			if (closeCnn)
			{
				if(cmd.Connection.State == ConnectionState.Open) cmd.Connection.Close();
			}
			}
			return Result<IEnumerable<PKPaczki>>.Success(resultList, "");
		}
		catch (Exception ex)
		{
			return Result<IEnumerable<PKPaczki>>.Error("Błąd pobierania danych", ex.Message, ex);
		}
	}
	

	/// <summary>
	/// Reads one package by key. This method has no catch, so database exceptions fault the
	/// returned task instead of becoming an Error result. A missing row gives Error
	/// "OBJECTNOTFOUND".
	/// </summary>
	public static async Task<Result<PKPaczki>> DajObiekt(int _ID,SqlTransaction trn = null)
	{
		if (Infra.KlasyBazowe.Aplikacja.App.IsWebApp)
		{
			return (await WebAPICommonClient.GetResultPOST<Result<PKPaczki>>(null, new object[] { _ID,trn }, "DajObiekt"));
		}
		PKPaczki returnResult = null;

		SqlCommand cmd = GetCommand(trn);
		cmd.CommandText = @"SELECT t1.ID, t1.PrzesylkaID, t1.KurierPrzesylkaID, t1.NumerListuPrzewozowego, t1.Zawartosc, t1.Ref, t1.CustData, t1.TypPaczki, t1.Wysokosc, t1.Szerokosc, t1.Glebokosc, t1.Waga, t1.Oper, t1.DataCzas, t2.Opis as PrzesylkaID_OPIS FROM PKPaczki t1 LEFT OUTER JOIN PKPrzesylki t2 ON t2.ID = t1.PrzesylkaID WHERE t1.ID=@ID";
		cmd.Parameters.AddWithValue("@ID",(object)_ID ?? DBNull.Value);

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
		using (SqlDataReader dataReader = cmd.ExecuteReader())
		{
			// Only the first row is read.
			if (dataReader.Read())
			{
				returnResult = ReaderToObject(dataReader);
			}
			dataReader.Close();
		}
		}
		finally
		{
		if (closeCnn)
		{
			if(cmd.Connection.State == ConnectionState.Open) cmd.Connection.Close();
		}
		}
		if (returnResult != null) return Result<PKPaczki>.Success(returnResult, "");
		return Result<PKPaczki>.Error("OBJECTNOTFOUND", "", null);
	}

	/// <summary>
	/// Inserts this object. On success it writes the new key into ID and returns this same instance
	/// inside the result.
	/// </summary>
	public async Task<Result<PKPaczki>> Dodaj(SqlTransaction trn = null)
	{
		if (Infra.KlasyBazowe.Aplikacja.App.IsWebApp)
		{
			return (await WebAPICommonClient.GetResultPOST<Result<PKPaczki>>(this, new object[] { trn }, "Dodaj"));
		}
		string validateResult = ""; 
		if (validateResult != "") return Result<PKPaczki>.Error(validateResult, "RECORDNOTINSERTED");
		bool internalTransaction = false;
		// Without a caller's transaction, the method takes one from GetTransaction and owns its
		// commit or rollback.
		if (trn == null)
		{
			trn = GetTransaction();
			internalTransaction = true;
		}
		SqlCommand cmd = GetCommand(trn);
		// OUTPUT INSERTED.ID returns the new identity value as the scalar result, which is how ID
		// is filled without a second query.
		cmd.CommandText = "INSERT INTO PKPaczki(PrzesylkaID, KurierPrzesylkaID, NumerListuPrzewozowego, Zawartosc, Ref, CustData, TypPaczki, Wysokosc, Szerokosc, Glebokosc, Waga, Oper, DataCzas) OUTPUT INSERTED.ID" + " VALUES(@PrzesylkaID, @KurierPrzesylkaID, @NumerListuPrzewozowego, @Zawartosc, @Ref, @CustData, @TypPaczki, @Wysokosc, @Szerokosc, @Glebokosc, @Waga, @Oper, @DataCzas)";
		cmd.Parameters.AddWithValue("@PrzesylkaID", (object)PrzesylkaID ?? DBNull.Value);
		cmd.Parameters.AddWithValue("@KurierPrzesylkaID", (object)KurierPrzesylkaID ?? DBNull.Value);
		cmd.Parameters.AddWithValue("@NumerListuPrzewozowego", (object)NumerListuPrzewozowego ?? DBNull.Value);
		cmd.Parameters.AddWithValue("@Zawartosc", (object)Zawartosc ?? DBNull.Value);
		cmd.Parameters.AddWithValue("@Ref", (object)Ref ?? DBNull.Value);
		cmd.Parameters.AddWithValue("@CustData", (object)CustData ?? DBNull.Value);
		cmd.Parameters.AddWithValue("@TypPaczki", (object)TypPaczki ?? DBNull.Value);
		// The int and decimal fields are value types, so they are always sent as values. For
		// example, Wysokosc 0 is stored as 0, not NULL.
		cmd.Parameters.AddWithValue("@Wysokosc", (object)Wysokosc ?? DBNull.Value);
		cmd.Parameters.AddWithValue("@Szerokosc", (object)Szerokosc ?? DBNull.Value);
		cmd.Parameters.AddWithValue("@Glebokosc", (object)Glebokosc ?? DBNull.Value);
		cmd.Parameters.AddWithValue("@Waga", (object)Waga ?? DBNull.Value);
		cmd.Parameters.AddWithValue("@Oper",(object)Oper ?? DBNull.Value);
		cmd.Parameters.AddWithValue("@DataCzas",(object)DataCzas ?? DBNull.Value);

		bool closeCnn = true;
		if (cmd.Connection.State == ConnectionState.Open)
		{
			closeCnn = false;
		}
		else
		{
			cmd.Connection.Open();
		}
		Result<PKPaczki> r = null;
		try
		{
			ID = (int)cmd.ExecuteScalar();
			if (ID > 0)
			{
				r = Result<PKPaczki>.Success(this, "");
			}
			else
			{
				r = Result<PKPaczki>.Error("Nie dopisano pozycji", "RECORDNOTINSERTED");
			}
			// Only a transaction created here is committed or rolled back. A caller's transaction
			// is left for the caller to finish, even when the result is an Error.
			if (internalTransaction)
			{
				if (ID > 0)
				{
					trn.Commit();
				}
				else
				{
					trn.Rollback();
				}
			}
		}
		catch (Exception ex)
		{
			// An exception rolls back only an owned transaction. The Error result carries the
			// message and the exception.
			if (internalTransaction)
			{
				trn.Rollback();
			}
			r = Result<PKPaczki>.Error(ex.Message, "RECORDNOTINSERTED", ex);
		}
		finally
		{
			// Closes when the connection was opened here or the transaction is owned here, even if
			// the connection was open on entry.
			if (closeCnn || internalTransaction)
			{
				if(cmd.Connection.State == ConnectionState.Open) cmd.Connection.Close();
			}
		}
		return r;
	}
		
	/// <summary>
	/// Overwrites the row whose key is _OldID with all current fields. ID itself is not in the SET
	/// list, so the key of the row is not changed by this update.
	/// </summary>
	public async Task<Result<PKPaczki>> Zmien(int _OldID,SqlTransaction trn = null)
	{
		if (Infra.KlasyBazowe.Aplikacja.App.IsWebApp)
		{
			return (await WebAPICommonClient.GetResultPOST<Result<PKPaczki>>(this, new object[] { _OldID,trn }, "Zmien"));
		}
		string validateResult = ""; 
		if (validateResult != "") return Result<PKPaczki>.Error(validateResult, "RECORDNOTMODIFIED");
		bool internalTransaction = false;
		if (trn == null)
		{
			trn = GetTransaction();
			internalTransaction = true;
		}
		SqlCommand cmd = GetCommand(trn);
		cmd.CommandText = "UPDATE PKPaczki" + " SET PrzesylkaID=@PrzesylkaID, KurierPrzesylkaID=@KurierPrzesylkaID, NumerListuPrzewozowego=@NumerListuPrzewozowego, Zawartosc=@Zawartosc, Ref=@Ref, CustData=@CustData, TypPaczki=@TypPaczki, Wysokosc=@Wysokosc, Szerokosc=@Szerokosc, Glebokosc=@Glebokosc, Waga=@Waga, Oper=@Oper, DataCzas=@DataCzas WHERE ID=@OldID";
		cmd.Parameters.AddWithValue("@PrzesylkaID", (object)PrzesylkaID ?? DBNull.Value);
		cmd.Parameters.AddWithValue("@KurierPrzesylkaID", (object)KurierPrzesylkaID ?? DBNull.Value);
		cmd.Parameters.AddWithValue("@NumerListuPrzewozowego", (object)NumerListuPrzewozowego ?? DBNull.Value);
		cmd.Parameters.AddWithValue("@Zawartosc", (object)Zawartosc ?? DBNull.Value);
		cmd.Parameters.AddWithValue("@Ref", (object)Ref ?? DBNull.Value);
		cmd.Parameters.AddWithValue("@CustData", (object)CustData ?? DBNull.Value);
		cmd.Parameters.AddWithValue("@TypPaczki", (object)TypPaczki ?? DBNull.Value);
		cmd.Parameters.AddWithValue("@Wysokosc", (object)Wysokosc ?? DBNull.Value);
		cmd.Parameters.AddWithValue("@Szerokosc", (object)Szerokosc ?? DBNull.Value);
		cmd.Parameters.AddWithValue("@Glebokosc", (object)Glebokosc ?? DBNull.Value);
		cmd.Parameters.AddWithValue("@Waga", (object)Waga ?? DBNull.Value);
		cmd.Parameters.AddWithValue("@Oper",(object)Oper ?? DBNull.Value);
		cmd.Parameters.AddWithValue("@DataCzas",(object)DataCzas ?? DBNull.Value);
		cmd.Parameters.AddWithValue("@OldID", (object)_OldID ?? DBNull.Value);

		bool closeCnn = true;
		if (cmd.Connection.State == ConnectionState.Open)
		{
			closeCnn = false;
		}
		else
		{
			cmd.Connection.Open();
		}
		Result<PKPaczki> r = null;
		try
		{
			int rowCount = cmd.ExecuteNonQuery();
			// Zero matched rows, e.g. an _OldID that no longer exists, gives Error
			// "RECORDNOTMODIFIED" and rolls back an owned transaction.
			if (rowCount > 0)
			{
				r = Result<PKPaczki>.Success(this, "");
			}
			else
			{
				r = Result<PKPaczki>.Error("Nie zmieniono żadnej pozycji", "RECORDNOTMODIFIED");
			}
			if (internalTransaction)
			{
				if (rowCount > 0)
				{
					trn.Commit();
				}
				else
				{
					trn.Rollback();
				}
			}
		}
		catch (Exception ex)
		{
			if (internalTransaction)
			{
				trn.Rollback();
			}
			r = Result<PKPaczki>.Error(ex.Message, "RECORDNOTMODIFIED", ex);
		}
		finally
		{
			if (closeCnn || internalTransaction)
			{
				if(cmd.Connection.State == ConnectionState.Open) cmd.Connection.Close();
			}
		}
		return r;
	}
		
	/// <summary>
	/// Stamps Oper with Aplikacja.App.Login and DataCzas with the local time, saves them through
	/// Zmien, then deletes the row by ID. The result is Success(true) only when a row was deleted.
	/// </summary>
	public async Task<Result<bool>> Usun(SqlTransaction trn = null)
	{
		if (Infra.KlasyBazowe.Aplikacja.App.IsWebApp)
		{
			return (await WebAPICommonClient.GetResultPOST<Result<bool>>(this, new object[] { trn }, "Usun"));
		}
		
		string validateResult = "";  
		if (validateResult != "") return Result<bool>.Error(validateResult, "RECORDNOTDELETED");
		
		bool internalTransaction = false;
		if (trn == null)
		{
			trn = GetTransaction();
			internalTransaction = true;
		}
			
		Result<bool> r = null;
	
		bool closeCnn = true;
		// cmd stays null if an exception comes before GetCommand, and finally checks for that
		// before closing.
		SqlCommand cmd = null;
	
		this.Oper = Aplikacja.App.Login;
		this.DataCzas = DateTime.Now;
		try
		{
			// Passing trn puts Zmien in this transaction, so a rollback below also undoes the
			// stamp. When Usun created trn itself, Zmien sees a non-null transaction and leaves
			// commit to Usun.
			var rr = await this.Zmien(this.ID,trn);
			
				cmd = GetCommand(trn);
				cmd.CommandText = "DELETE FROM PKPaczki WHERE ID=@ID";

				cmd.Parameters.AddWithValue("@ID", (object)ID ?? DBNull.Value);

				if (cmd.Connection.State == ConnectionState.Open)
				{
					closeCnn = false;
				}
				else
				{
					cmd.Connection.Open();
				}
				// A failed audit update stops the delete; cmd is set by now, so finally closes the
				// connection of an internal transaction.
				if (rr.HasErrors) throw new InvalidOperationException("Nie zmieniono pozycji przed usunięciem");
				int rowCount = cmd.ExecuteNonQuery();

				// Zero deleted rows gives Error "RECORDNOTDELETED". With a caller's transaction,
				// the stamp update from Zmien stays pending for the caller to commit or roll back.
				if (rowCount > 0)
				{
					r = Result<bool>.Success(true, "");
				}
				else
				{
					r = Result<bool>.Error("Nie usunięto żadnej pozycji", "RECORDNOTDELETED");
				}

				if (internalTransaction)
				{
					if (rowCount > 0)
					{
						trn.Commit();
					}
					else
					{
						trn.Rollback();
					}
				}
		}
		catch (Exception ex)
		{
			if (internalTransaction)
			{
				trn.Rollback();
			}
			r = Result<bool>.Error(ex.Message, "RECORDNOTDELETED", ex);
		}
		finally
		{
			if (closeCnn || internalTransaction)
			{
				if (cmd != null)
					if(cmd.Connection.State == ConnectionState.Open) cmd.Connection.Close();
			}
		}
		return r;
	}

	#endregion IO

	#region Data Binding

	/// <summary>
	/// The default mode reads by position and needs the SELECT column order: ID through DataCzas at
	/// 0–13. Named mode looks each column up and skips any missing from the reader, so partial
	/// SELECTs work. A NULL column keeps the constructor default, e.g. TypPaczki stays "P".
	/// </summary>
	public static PKPaczki ReaderToObject(SqlDataReader reader,bool uzyjNazwKolumnZamiastIndexow = false)
	{
		int i = -1;
		PKPaczki nObiekt = new PKPaczki(); 

		if (! uzyjNazwKolumnZamiastIndexow)
		{
					i++;
					if(! reader.IsDBNull(i)) nObiekt.ID = reader.GetInt32(i);
					i++;
					if(! reader.IsDBNull(i)) nObiekt.PrzesylkaID = (int)reader.GetInt32(i);
					i++;
					if(! reader.IsDBNull(i)) nObiekt.KurierPrzesylkaID = (string)reader.GetString(i);
					i++;
					if(! reader.IsDBNull(i)) nObiekt.NumerListuPrzewozowego = (string)reader.GetString(i);
					i++;
					if(! reader.IsDBNull(i)) nObiekt.Zawartosc = (string)reader.GetString(i);
					i++;
					if(! reader.IsDBNull(i)) nObiekt.Ref = (string)reader.GetString(i);
					i++;
					if(! reader.IsDBNull(i)) nObiekt.CustData = (string)reader.GetString(i);
					i++;
					if(! reader.IsDBNull(i)) nObiekt.TypPaczki = (string)reader.GetString(i);
					i++;
					if(! reader.IsDBNull(i)) nObiekt.Wysokosc = (int)reader.GetInt32(i);
					i++;
					if(! reader.IsDBNull(i)) nObiekt.Szerokosc = (int)reader.GetInt32(i);
					i++;
					if(! reader.IsDBNull(i)) nObiekt.Glebokosc = (int)reader.GetInt32(i);
					i++;
					if(! reader.IsDBNull(i)) nObiekt.Waga = (decimal)reader.GetDecimal(i);
					i++;
					if(! reader.IsDBNull(i)) nObiekt.Oper = (string)reader.GetString(i);
					i++;
					if(! reader.IsDBNull(i)) nObiekt.DataCzas = (DateTime)reader.GetDateTime(i);

		}
		else
		{
					// GetOrdinal throws when the name is not in the reader; the catch turns that
					// into -1, so the field is skipped.
					try {i = reader.GetOrdinal("ID");} catch {i = -1;}
					if(i >= 0)
					{
						if(! reader.IsDBNull(i)) nObiekt.ID = reader.GetInt32(i);
					}
					try {i = reader.GetOrdinal("PrzesylkaID");} catch {i = -1;}
					if(i >= 0)
					{
						if(! reader.IsDBNull(i)) nObiekt.PrzesylkaID = (int)reader.GetInt32(i);
					}
					try {i = reader.GetOrdinal("KurierPrzesylkaID");} catch {i = -1;}
					if(i >= 0)
					{
						// The post-increment runs after the read, and i is reassigned by the next
						// lookup, so it does not change which column is read.
						if(! reader.IsDBNull(i)) nObiekt.KurierPrzesylkaID = (string)reader.GetString(i++);
					}
					try {i = reader.GetOrdinal("NumerListuPrzewozowego");} catch {i = -1;}
					if(i >= 0)
					{
						if(! reader.IsDBNull(i)) nObiekt.NumerListuPrzewozowego = (string)reader.GetString(i++);
					}
					try {i = reader.GetOrdinal("Zawartosc");} catch {i = -1;}
					if(i >= 0)
					{
						if(! reader.IsDBNull(i)) nObiekt.Zawartosc = (string)reader.GetString(i++);
					}
					try {i = reader.GetOrdinal("Ref");} catch {i = -1;}
					if(i >= 0)
					{
						if(! reader.IsDBNull(i)) nObiekt.Ref = (string)reader.GetString(i++);
					}
					try {i = reader.GetOrdinal("CustData");} catch {i = -1;}
					if(i >= 0)
					{
						if(! reader.IsDBNull(i)) nObiekt.CustData = (string)reader.GetString(i++);
					}
					try {i = reader.GetOrdinal("TypPaczki");} catch {i = -1;}
					if(i >= 0)
					{
						if(! reader.IsDBNull(i)) nObiekt.TypPaczki = (string)reader.GetString(i++);
					}
					try {i = reader.GetOrdinal("Wysokosc");} catch {i = -1;}
					if(i >= 0)
					{
						if(! reader.IsDBNull(i)) nObiekt.Wysokosc = reader.GetInt32(i);
					}
					try {i = reader.GetOrdinal("Szerokosc");} catch {i = -1;}
					if(i >= 0)
					{
						if(! reader.IsDBNull(i)) nObiekt.Szerokosc = reader.GetInt32(i);
					}
					try {i = reader.GetOrdinal("Glebokosc");} catch {i = -1;}
					if(i >= 0)
					{
						if(! reader.IsDBNull(i)) nObiekt.Glebokosc = reader.GetInt32(i);
					}
					try {i = reader.GetOrdinal("Waga");} catch {i = -1;}
					if(i >= 0)
					{
						if(! reader.IsDBNull(i)) nObiekt.Waga = reader.GetDecimal(i);
					}
					try {i = reader.GetOrdinal("Oper");} catch {i = -1;}
					if(i >= 0)
					{
						if(! reader.IsDBNull(i)) nObiekt.Oper = reader.GetString(i++);
					}
					try {i = reader.GetOrdinal("DataCzas");} catch {i = -1;}
					if(i >= 0)
					{
						if(! reader.IsDBNull(i)) nObiekt.DataCzas = (DateTime)reader.GetDateTime(i);
					}
		}
		// Both modes look the description up by name. If the column is absent or NULL, the cache
		// stays null and the getter loads it later.
		try {i = reader.GetOrdinal("PrzesylkaID_OPIS");} catch {i = -1;}
		if(i >= 0)
		{
			if(! reader.IsDBNull(i)) nObiekt.PrzesylkaID_OPIS = reader.GetString(i);
		}
		return nObiekt;
	}
	/// <summary>
	/// Reads a fresh copy from the database using the argument's ID and returns a new instance, not
	/// the argument. An argument of another type gives Error "OBJECTNOTOFREQIREDTYPE".
	/// </summary>
	public static async Task<Result<PKPaczki>> DajObiekt(object _Obiekt)
	{
		var obj = _Obiekt as PKPaczki;
		if (obj == null) return Result<PKPaczki>.Error("OBJECTNOTOFREQIREDTYPE");
		var r = await DajObiekt(obj.ID);
		return r;
	}

	/// <summary>
	/// Reads by column name, so column order does not matter. Every listed column must exist in the
	/// row's table, or IsNull throws. The casts unbox, so a column of another type, e.g. a long in
	/// ID, throws InvalidCastException. PrzesylkaID_OPIS is not read, so the description is loaded
	/// lazily.
	/// </summary>
	public static PKPaczki DataRow2Entity(DataRow row)
	{
		PKPaczki newObiekt = new PKPaczki();
		if (!row.IsNull("ID")) newObiekt.ID = (int)row["ID"];
		if (!row.IsNull("PrzesylkaID")) newObiekt.PrzesylkaID = (int)row["PrzesylkaID"];
		if (!row.IsNull("KurierPrzesylkaID")) newObiekt.KurierPrzesylkaID = (string)row["KurierPrzesylkaID"];
		if (!row.IsNull("NumerListuPrzewozowego")) newObiekt.NumerListuPrzewozowego = (string)row["NumerListuPrzewozowego"];
		if (!row.IsNull("Zawartosc")) newObiekt.Zawartosc = (string)row["Zawartosc"];
		if (!row.IsNull("Ref")) newObiekt.Ref = (string)row["Ref"];
		if (!row.IsNull("CustData")) newObiekt.CustData = (string)row["CustData"];
		if (!row.IsNull("TypPaczki")) newObiekt.TypPaczki = (string)row["TypPaczki"];
		if (!row.IsNull("Wysokosc")) newObiekt.Wysokosc = (int)row["Wysokosc"];
		if (!row.IsNull("Szerokosc")) newObiekt.Szerokosc = (int)row["Szerokosc"];
		if (!row.IsNull("Glebokosc")) newObiekt.Glebokosc = (int)row["Glebokosc"];
		if (!row.IsNull("Waga")) newObiekt.Waga = (decimal)row["Waga"];
		if (!row.IsNull("Oper")) newObiekt.Oper = (string)row["Oper"];
		if (!row.IsNull("DataCzas")) newObiekt.DataCzas = (DateTime)row["DataCzas"];
		return newObiekt;
	}
	
	#endregion Data Binding
}
}
#pragma warning restore 1591
