/*
 * Represents one row of the XSlWoj table, keyed by the symbol SyWoj, and moves such rows between
 * the database and objects. In web mode each static query and each instance write method forwards
 * its arguments to a WebAPI POST call named after the method, and returns that call's result.
 * Otherwise the method runs SQL itself through GetCommand and GetTransaction. Every read turns the
 * resulting rows into objects through ReaderToObject, which relies on the six-column order of the
 * SELECT statements. Dodaj, Zmien and Usun open their own transaction when none is passed in, and
 * commit only if at least one row was affected. Equality, the hash code and ModelKlucz all rest on
 * SyWoj alone.
 */
namespace GarmeTor.Obszary.Geografia
{
	///<summary>
	/// Encja
	/// </summary>
	public class XSlWoj : Infra.KlasyBazowe.InfraModelBase, Infra.Interfejsy.IDajOpis
	{
		public XSlWoj()
		{ 
		}
		
		// CECHY ----------------
		
		private static int _LengthNWojew = 50;
		/// <summary>
		/// The maximum lengths are held in private static fields and exposed only through read-only
		/// properties, so callers can read them but not change them.
		/// </summary>
		public static int LengthNWojew => _LengthNWojew;
		
		[Infra.Attributes.ColumnMemberAttribute(Infra.Enums.InfraModelSelectorColumnTypes.String, "Nazwa", 1)]
		[Infra.Attributes.DisplayMemberAttribute]
		[Infra.Attributes.SearchMemberAttribute]
		public string NWojew 
		{
			get => _NWojew; 
			set
			{ 
				SetProperty(ref _NWojew, value);
				// ModelOpisProsty is computed from DajOpis, which returns NWojew, so a change of
				// name must also announce that property as changed.
				OnPropertyChanged("ModelOpisProsty");			
			}						
		}
		private string _NWojew = string.Empty;
		
		private static int _LengthStatus = 3;
		public static int LengthStatus => _LengthStatus;
		
		
		public string Status 
		{
			get => _Status; 
			set
			{ 
				SetProperty(ref _Status, value);
						
			}						
		}
		private string _Status = string.Empty;
		
		private static int _LengthKodGus = 10;
		public static int LengthKodGus => _LengthKodGus;
		
		[Infra.Attributes.ColumnMemberAttribute(Infra.Enums.InfraModelSelectorColumnTypes.String, "Kod GUS", 2)]
		[Infra.Attributes.SearchMemberAttribute]
		public string KodGus 
		{
			get => _KodGus; 
			set
			{ 
				SetProperty(ref _KodGus, value);
						
			}						
		}
		private string _KodGus = string.Empty;
		
		private static int _LengthSyWoj = 2;
		public static int LengthSyWoj => _LengthSyWoj;
		
		[Infra.Attributes.ColumnMemberAttribute(Infra.Enums.InfraModelSelectorColumnTypes.String, "Symbol", 0)]
		[Infra.Attributes.SearchMemberAttribute]
		[Infra.Attributes.ValueMemberAttribute]
		public string SyWoj 
		{
			get => _SyWoj; 
			set
			{ 
				SetProperty(ref _SyWoj, value);
						
			}						
		}
		private string _SyWoj = string.Empty;
		
		public override string ModelOpisProsty => DajOpis();

		public override string ModelOpisZlozony => ModelOpisProsty;

		
		/// <summary>
		/// The key is SyWoj alone, and it is the same value that Equals, GetHashCode and DajObiekt
		/// use.
		/// </summary>
		public override string ModelKlucz {get => SyWoj.ToString(); }
		
		/// <summary>
		/// Two objects are equal only when their runtime types match exactly and their SyWoj
		/// strings are equal. Name, status and code are ignored, so two objects with the same key
		/// but different names still compare equal.
		/// </summary>
		public override bool Equals(object obj)
		{
			if ((obj == null) || !GetType().Equals(obj.GetType()))
			{
				return false;
			}
			
			if ((obj as XSlWoj).SyWoj == SyWoj)
			{
				return true;
			}
			
			return false;
		}
		
		public override int GetHashCode()
		{
		   // The hash is taken from SyWoj, in keeping with Equals: objects that are equal by key
		   // always fall into the same hash bucket.
		   return (""+SyWoj.ToString()).GetHashCode();			
		}
		
		///<summary>
		/// DajOpis - metoda klasy IDajOpis
		/// </summary>
		/// <returns>odarzany rezultat</returns>
		public  string DajOpis()
		{
			return NWojew;
		}
		
		 
		  /// <summary>
		  /// Each read of this property runs a new query and builds a new collection, and it blocks
		  /// until the query finishes. It returns null rather than an empty collection when the
		  /// query reports errors. JsonIgnore keeps the property out of JSON serialization, so
		  /// serializing an object does not start these queries.
		  /// </summary>
		  [Newtonsoft.Json.JsonIgnore]			
		  public System.Collections.ObjectModel.ObservableCollection<XSlMiast> XSlWoj_XSlMiast_FK1Collection 
		  { 
			get 
			{
			   // The related XSlMiast rows are matched on their KomentarzSyWoj column, not on a
			   // column named SyWoj.
			   var res = XSlMiast.DajWszystkoFilterByParameterList(new System.Collections.Generic.List<Infra.KlasyBazowe.FilterParameter>(){new Infra.KlasyBazowe.FilterParameter() {ParameterName="KomentarzSyWoj", Operator="=", Value=SyWoj}}).Result;	
			   if(res.HasErrors)
			   {
				   return null;
			   }
			   
			   return new System.Collections.ObjectModel.ObservableCollection<XSlMiast>(res.Value);
			}
		  }
	
		  [Newtonsoft.Json.JsonIgnore]			
		  public System.Collections.ObjectModel.ObservableCollection<XSlPow> XSlWoj_XSlPow_FK1Collection 
		  { 
			get 
			{
			   // The related XSlPow rows are matched on their own SyWoj column, equal to this
			   // object's key.
			   var res = XSlPow.DajWszystkoFilterByParameterList(new System.Collections.Generic.List<Infra.KlasyBazowe.FilterParameter>(){new Infra.KlasyBazowe.FilterParameter() {ParameterName="SyWoj", Operator="=", Value=SyWoj}}).Result;	
			   if(res.HasErrors)
			   {
				   return null;
			   }
			   
			   return new System.Collections.ObjectModel.ObservableCollection<XSlPow>(res.Value);
			}
		  }
	
		  // METODY STATYCZNE ---------
		  
		  ///<summary>
		  /// Metoda pobiera z bazy danych wszystkie obiekty XSlWoj
		  /// </summary>
		  /// <param name="trn">transakcja</param>
		  /// <returns>Result<IEnumerable<XSlWoj>></returns>
		  public static async System.Threading.Tasks.Task<Infra.KlasyBazowe.Result<System.Collections.Generic.IEnumerable<XSlWoj>>> DajWszystko(System.Data.SqlClient.SqlTransaction trn=null) 
		  {
		 	// In web mode nothing runs locally: the transaction argument is only packed into the
		 	// call arguments, and no connection is touched.
		 	if (Infra.KlasyBazowe.Aplikacja.App.IsWebApp)
			{
				return await Infra.WebAPI.Client.WebAPICommonClient.GetResultPOST<Infra.KlasyBazowe.Result<System.Collections.Generic.IEnumerable<XSlWoj>>>(null, new object[] { trn }, "DajWszystko");
			}
			
			try
			{
			  System.Collections.Generic.List<XSlWoj> modele = new System.Collections.Generic.List<XSlWoj>();
			  System.Data.SqlClient.SqlCommand cmd = GetCommand(trn);
			  cmd.CommandText = "SELECT t1.NWojew, t1.Status, t1.KodGus, t1.SyWoj, t1.Oper, t1.DataCzas FROM XSlWoj t1 ORDER BY t1.NWojew";
			  // A connection that is already open, for example one shared with a caller's
			  // transaction, is left open. Only a connection opened here is closed in the finally
			  // block.
			  bool closeCnn = true;
			  if (cmd.Connection.State == System.Data.ConnectionState.Open)
			  {
			  	closeCnn = false;
			  }
			  else
			  {
			 	 cmd.Connection.Open();
			  }
				  
			  try
			  {
		  	  using (System.Data.SqlClient.SqlDataReader reader=cmd.ExecuteReader())
			  {
				while(reader.Read())
				{				  
				  // ReaderToObject is called without column names, so it reads by position, and
				  // this SELECT must keep the order NWojew, Status, KodGus, SyWoj, Oper, DataCzas.
				  modele.Add(ReaderToObject(reader));
				}           
				reader.Close();
			  }
			  }
			  finally
			  {
			  if (closeCnn && cmd.Connection.State == System.Data.ConnectionState.Open)
			  {
			  	cmd.Connection.Close();
			  }
			  }
				  
			  return Infra.KlasyBazowe.Result<System.Collections.Generic.IEnumerable<XSlWoj>>.Success(modele);
			}
			catch(System.Exception ex)
			{
				// Any failure, whether in opening, executing or reading, is caught and turned into
				// an error result instead of an exception.
				return Infra.KlasyBazowe.Result<System.Collections.Generic.IEnumerable<XSlWoj>>.Error("Błąd pobierania danych", ex.Message, ex);
			}		   
		  }
		  ///<summary>
		  /// Metoda pobiera z bazy danych wszystkie obiekty XSlWoj wg parametrów
		  /// </summary>
		  /// <param name="trn">transakcja</param>
		  /// <returns>Result<IEnumerable<XSlWoj>></returns>
		  public static async System.Threading.Tasks.Task<Infra.KlasyBazowe.Result<System.Collections.Generic.IEnumerable<XSlWoj>>> DajWszystkoFilterByParameterList(System.Collections.Generic.List<Infra.KlasyBazowe.FilterParameter> parameters, System.Data.SqlClient.SqlTransaction trn = null) 
		  {
		 	if (Infra.KlasyBazowe.Aplikacja.App.IsWebApp)
			{
				return await Infra.WebAPI.Client.WebAPICommonClient.GetResultPOST<Infra.KlasyBazowe.Result<System.Collections.Generic.IEnumerable<XSlWoj>>>(null, new object[] { parameters, trn }, "DajWszystkoFilterByParameterList");
			}
			
			try
			{
			  System.Collections.Generic.List<XSlWoj> modele = new System.Collections.Generic.List<XSlWoj>();
			  System.Data.SqlClient.SqlCommand cmd = GetCommand(trn);
			  string cmdTxt = "SELECT t1.NWojew, t1.Status, t1.KodGus, t1.SyWoj, t1.Oper, t1.DataCzas FROM XSlWoj t1";
			  // A null or empty list gives the same unfiltered query as DajWszystko. Several
			  // parameters are joined with AND, and the sort is appended only after the filter.
			  if((parameters != null) && System.Linq.Enumerable.Count(parameters)>0)
			  {
				 bool multiple = false;  
				 System.Text.StringBuilder stb = new System.Text.StringBuilder();
				 stb.Append(cmdTxt);
				 stb.Append(" WHERE ");
				 for (int i = 0; i < parameters.Count; i++)
				 {
					var prm = parameters[i];
					// A column name must be a plain identifier and the operator must come from the
					// fixed list. These two parts are placed into the SQL text itself, while the
					// values travel only as parameters. A single bad entry rejects the whole
					// filter before any connection is opened.
					if (!System.Text.RegularExpressions.Regex.IsMatch(prm.ParameterName ?? "", "^[A-Za-z_][A-Za-z0-9_]*$") || System.Array.IndexOf(new[] { "=", "<>", "!=", "<", ">", "<=", ">=" }, prm.Operator) < 0)
					{
						return Infra.KlasyBazowe.Result<System.Collections.Generic.IEnumerable<XSlWoj>>.Error("Błąd pobierania danych", "Nieprawidłowy parametr filtru", null);
					}
					
				 	if (multiple)
				 	{
						stb.Append(" AND ");
					}   
				
					multiple = true;
					// The parameter name is the loop index followed by the column name, so the
					// same column can appear twice. For example, [{NWojew, ">=", "A"}, {NWojew,
					// "<", "M"}] gives "t1.NWojew>=@0NWojew AND t1.NWojew<@1NWojew". A null Value
					// is sent as DBNull.
					stb.Append(string.Format("t1.{0}{1}@{2}{3}", prm.ParameterName, prm.Operator, i, prm.ParameterName));
					cmd.Parameters.AddWithValue(string.Format("@{0}{1}", i, prm.ParameterName), (object)prm.Value??System.DBNull.Value);
				 }
				 
				 cmdTxt = stb.ToString();
			  }
			  
			  cmdTxt +=" ORDER BY t1.NWojew";
			  cmd.CommandText = cmdTxt;
			  bool closeCnn = true;
			  if (cmd.Connection.State == System.Data.ConnectionState.Open)
			  {
			  	closeCnn = false;
			  }
			  else
			  {
			 	 cmd.Connection.Open();
			  }
				  
			  try
			  {
		  	  using (System.Data.SqlClient.SqlDataReader reader=cmd.ExecuteReader())
			  {
				while(reader.Read())
				{				  
				  modele.Add(ReaderToObject(reader));
				}           
				reader.Close();
			  }
			  }
			  finally
			  {
			  if (closeCnn && cmd.Connection.State == System.Data.ConnectionState.Open)
			  {
			  	cmd.Connection.Close();
			  }
			  }
				  
			  return Infra.KlasyBazowe.Result<System.Collections.Generic.IEnumerable<XSlWoj>>.Success(modele);
			}
			catch(System.Exception ex)
			{
				return Infra.KlasyBazowe.Result<System.Collections.Generic.IEnumerable<XSlWoj>>.Error("Błąd pobierania danych", ex.Message, ex);
			}		   
		  }
		  ///<summary>
		  /// Metoda pobiera z bazy danych obiekt XSlWoj wg klucza
		  /// </summary>
		  /// <param name="_SyWoj">WEŹ ZE ŹRÓDŁA</param>///<param name="trn">transakcja</param>
		  /// <returns>Result<XSlWoj></returns>
		  public static async System.Threading.Tasks.Task<Infra.KlasyBazowe.Result<XSlWoj>> DajObiekt(string _SyWoj, System.Data.SqlClient.SqlTransaction trn=null) 
		  {
		 	// Unlike the list queries, this method has no catch block, so a database exception
		 	// reaches the caller instead of coming back as an error result.
		 	if (Infra.KlasyBazowe.Aplikacja.App.IsWebApp)
			{
				return await Infra.WebAPI.Client.WebAPICommonClient.GetResultPOST<Infra.KlasyBazowe.Result<XSlWoj>>(null, new object[] { _SyWoj, trn }, "DajObiekt");
			}
			
			XSlWoj resObject = null;
			System.Data.SqlClient.SqlCommand cmd = GetCommand(trn);
			cmd.CommandText = "SELECT t1.NWojew, t1.Status, t1.KodGus, t1.SyWoj, t1.Oper, t1.DataCzas FROM XSlWoj t1 WHERE t1.SyWoj=@SyWoj";
			cmd.Parameters.AddWithValue("@SyWoj",(object)_SyWoj??System.DBNull.Value);
			bool closeCnn = true;
			if (cmd.Connection.State == System.Data.ConnectionState.Open)
			{
				closeCnn = false;
			}
			else
			{
				cmd.Connection.Open();
			}
			
			try
			{
		  	using (System.Data.SqlClient.SqlDataReader reader=cmd.ExecuteReader())
			{
			  // Only the first row is read. Any further rows with the same SyWoj are ignored.
			  if(reader.Read())
			  {
				resObject = ReaderToObject(reader);
			  }           
		  	  reader.Close();
		  	}
			}
			finally
			{
			if (closeCnn && cmd.Connection.State == System.Data.ConnectionState.Open)
			{
				cmd.Connection.Close();
			}
			}
			
			if(resObject!=null)
			{
				return Infra.KlasyBazowe.Result<XSlWoj>.Success(resObject);
			}
			else
			{
				// A missing row is reported as an error result with the text OBJECTNOTFOUND, not
				// as a successful result holding null.
				return Infra.KlasyBazowe.Result<XSlWoj>.Error("OBJECTNOTFOUND");
			}
		  }
	
		  // METODY MODYFIKACJI DANYCH W BAZIE DANYCH -------------
		  
		  ///<summary>
		  /// Dodaj - metoda dodaje rekord XSlWoj do bazy danych 
		  /// </summary>
		  /// <param name="trn">transakcja</param>
		  /// <returns>Result<XSlWoj></returns>
		  public async System.Threading.Tasks.Task<Infra.KlasyBazowe.Result<XSlWoj>> Dodaj(System.Data.SqlClient.SqlTransaction trn=null)
		  {
	  		if (Infra.KlasyBazowe.Aplikacja.App.IsWebApp)
			{
				return await Infra.WebAPI.Client.WebAPICommonClient.GetResultPOST<Infra.KlasyBazowe.Result<XSlWoj>>(this, new object[] { trn }, "Dodaj");
			}
			
			string sprawdzModel = "";
			if (sprawdzModel != "")
			{
				return Infra.KlasyBazowe.Result<XSlWoj>.Error(sprawdzModel, "RECORDNOTINSERTED", null);
			}
			
			// When no transaction is passed in, this method creates one, and then owns it: it
			// commits or rolls it back and closes the connection. A transaction from the caller is
			// never ended here, so the caller decides whether to commit.
			bool mainTransaction = false;
			if(trn==null)
			{
				trn = GetTransaction();
				mainTransaction = true;
			}
			
			System.Data.SqlClient.SqlCommand cmd = GetCommand(trn);
			// All six columns are written from the current property values, including the audit
			// fields Oper and DataCzas exactly as they are at the moment of the call.
			cmd.CommandText = "INSERT INTO XSlWoj(NWojew, Status, KodGus, SyWoj, Oper, DataCzas) VALUES (@NWojew, @Status, @KodGus, @SyWoj, @Oper, @DataCzas)";
			cmd.Parameters.AddWithValue("@NWojew",(object)NWojew??System.DBNull.Value);
			cmd.Parameters.AddWithValue("@Status",(object)Status??System.DBNull.Value);
			cmd.Parameters.AddWithValue("@KodGus",(object)KodGus??System.DBNull.Value);
			cmd.Parameters.AddWithValue("@SyWoj",(object)SyWoj??System.DBNull.Value);
			cmd.Parameters.AddWithValue("@Oper",(object)Oper??System.DBNull.Value);
			cmd.Parameters.AddWithValue("@DataCzas",(object)DataCzas??System.DBNull.Value);
			bool closeCnn = true;
			if (cmd.Connection.State == System.Data.ConnectionState.Open)
			{
				closeCnn = false;
			}
			else
			{
				cmd.Connection.Open();
			}
			
			Infra.KlasyBazowe.Result<XSlWoj> result = null;			
			try
			{
			  int nr = cmd.ExecuteNonQuery();
			  // An insert that affects zero rows counts as a failure just like an exception does:
			  // the result is an error and an owned transaction is rolled back.
			  if (nr > 0)
			  {
				result = Infra.KlasyBazowe.Result<XSlWoj>.Success(this);
			  }
			  else
			  {
				result = Infra.KlasyBazowe.Result<XSlWoj>.Error("Nie dopisano pozycji", "RECORDNOTINSERTED", null);
			  }
			  
			  if (mainTransaction)
			  {
			  	if(nr > 0)
				{
					trn.Commit();
				}
				else
				{
					trn.Rollback();
				}
			  }
			}
			catch(System.Exception ex)
			{
				if (mainTransaction)
				{
					trn.Rollback();
				}
				result = Infra.KlasyBazowe.Result<XSlWoj>.Error(ex.Message, "RECORDNOTINSERTED", ex);
			}			
			finally
			{
			  // When the method owns the transaction, the connection is closed even if it was
			  // already open on entry, because the commit or rollback has ended that work.
			  if ((closeCnn || mainTransaction) && cmd.Connection.State == System.Data.ConnectionState.Open)
			  {
			    cmd.Connection.Close();
			  }
			}
			
			return result;
		  }
		  
		  ///<summary>
		  /// Zmień - metoda modyfikuje rekord XSlWoj w bazie danych 
		  /// </summary>
		  /// <param name="_OldSyWoj">WEŹ ZE ŹRÓDŁA</param>
		  /// <param name="trn">transakcja</param>
		  /// <returns>Result<XSlWoj></returns>
		  public async System.Threading.Tasks.Task<Infra.KlasyBazowe.Result<XSlWoj>> Zmien(string _OldSyWoj, System.Data.SqlClient.SqlTransaction trn=null)
		  {
	  		if (Infra.KlasyBazowe.Aplikacja.App.IsWebApp)
			{
				return await Infra.WebAPI.Client.WebAPICommonClient.GetResultPOST<Infra.KlasyBazowe.Result<XSlWoj>>(this, new object[] { _OldSyWoj, trn }, "Zmien");
			}
			
			string sprawdzModel = "";
			if (sprawdzModel != "")
			{
				return Infra.KlasyBazowe.Result<XSlWoj>.Error(sprawdzModel, "RECORDNOTMODIFIED", null);
			}
			
			bool mainTransaction = false;
			if(trn==null)
			{
				trn = GetTransaction();
				mainTransaction = true;
			}
			
			System.Data.SqlClient.SqlCommand cmd = GetCommand(trn);
			// The row is found by its old key, and SyWoj is set to the current value, so the same
			// call can rename the key. For example, with _OldSyWoj "02" and SyWoj "03", the row
			// stored under 02 is rewritten under 03.
			cmd.CommandText = "UPDATE XSlWoj SET NWojew=@NWojew, Status=@Status, KodGus=@KodGus, SyWoj=@SyWoj, Oper=@Oper, DataCzas=@DataCzas WHERE SyWoj=@OldSyWoj";
			cmd.Parameters.AddWithValue("@NWojew",(object)NWojew??System.DBNull.Value);
			cmd.Parameters.AddWithValue("@Status",(object)Status??System.DBNull.Value);
			cmd.Parameters.AddWithValue("@KodGus",(object)KodGus??System.DBNull.Value);
			cmd.Parameters.AddWithValue("@SyWoj",(object)SyWoj??System.DBNull.Value);
			cmd.Parameters.AddWithValue("@Oper",(object)Oper??System.DBNull.Value);
			cmd.Parameters.AddWithValue("@DataCzas",(object)DataCzas??System.DBNull.Value);
			cmd.Parameters.AddWithValue("@OldSyWoj",(object)_OldSyWoj??System.DBNull.Value);
			bool closeCnn = true;
			if (cmd.Connection.State == System.Data.ConnectionState.Open)
			{
				closeCnn = false;
			}
			else
			{
				cmd.Connection.Open();
			}
			
			Infra.KlasyBazowe.Result<XSlWoj> result = null;			
			try
			{
			  // Zero affected rows, meaning no row had the old key, gives an error result and
			  // rolls back an owned transaction.
			  int nr = cmd.ExecuteNonQuery();
			  if (nr > 0)
			  {
				result = Infra.KlasyBazowe.Result<XSlWoj>.Success(this);
			  }
			  else
			  {
				result = Infra.KlasyBazowe.Result<XSlWoj>.Error("Nie zmieniono żadnej pozycji", "RECORDNOTMODIFIED", null);
			  }

			  if (mainTransaction)
			  {
			  	if(nr > 0)
				{
					trn.Commit();
				}
				else
				{
					trn.Rollback();
				}
			  }				
			}
			catch(System.Exception ex)
			{
				if (mainTransaction)
				{
					trn.Rollback();
				}
				result = Infra.KlasyBazowe.Result<XSlWoj>.Error(ex.Message, "RECORDNOTMODIFIED", ex);
			}
			finally
			{
			  if ((closeCnn || mainTransaction) && cmd.Connection.State == System.Data.ConnectionState.Open)
			  {
				cmd.Connection.Close();
			  }
			}
			
			return result;
		  }
		  
		  ///<summary>
		  /// Usun - metoda usuwa rekord z bazy danych 
		  /// </summary>
		  /// <param name="trn">transakcja</param>
		  /// <returns>Result<bool></returns>
		  public async System.Threading.Tasks.Task<Infra.KlasyBazowe.Result<bool>> Usun(System.Data.SqlClient.SqlTransaction trn=null)
		  {
	  		if (Infra.KlasyBazowe.Aplikacja.App.IsWebApp)
			{
				return await Infra.WebAPI.Client.WebAPICommonClient.GetResultPOST<Infra.KlasyBazowe.Result<bool>>(this, new object[] { trn }, "Usun");
			}
			
			string sprawdzModel = "";
			if (sprawdzModel != "")
			{
				return Infra.KlasyBazowe.Result<bool>.Error(sprawdzModel, "RECORDNOTDELETED");
			}
			
			bool internalTransaction = false;
			if(trn==null)
			{
				trn = GetTransaction();
				internalTransaction = true;
			}
			
			Infra.KlasyBazowe.Result<bool> result=null;
			bool closeCnn = true;
			System.Data.SqlClient.SqlCommand cmd=null;
			// The current login and time are written into the audit fields before the delete. They
			// change this object in memory as well as in the database.
			Oper = Infra.KlasyBazowe.Aplikacja.App.Login;
			DataCzas = System.DateTime.Now;
			
			try
			{
				// Zmien with the unchanged key stores the audit fields in the same transaction as
				// the delete. The delete runs whatever that update returns.
				await Zmien(SyWoj, trn);
				
				cmd = GetCommand(trn);
				// The delete uses the current SyWoj, so an object whose key was changed and never
				// saved deletes the row under the new key.
				cmd.CommandText = "DELETE FROM XSlWoj WHERE SyWoj=@SyWoj";
				cmd.Parameters.AddWithValue("@SyWoj",(object)SyWoj??System.DBNull.Value);
				
				if (cmd.Connection.State == System.Data.ConnectionState.Open)
				{
					closeCnn = false;
				}
				else
				{
					cmd.Connection.Open();
				}
				
				int nr = cmd.ExecuteNonQuery();
				if (nr > 0)
				{
					result = Infra.KlasyBazowe.Result<bool>.Success(true);
				}
				else
				{
					result = Infra.KlasyBazowe.Result<bool>.Error("Nie usunięto żadnej pozycji", "RECORDNOTDELETED", null);
				}
				
				if(internalTransaction)
				{
					if(nr > 0)
					{
						trn.Commit();
					}
					else
					{
						trn.Rollback();
					}
				}
			}
			catch(System.Exception ex)
			{
				if(internalTransaction)
				{
					trn.Rollback();
				}
				result = Infra.KlasyBazowe.Result<bool>.Error(ex.Message, "RECORDNOTDELETED", ex);
			}
			finally
			{
			  // cmd stays null if the exception came from Zmien, before the delete command was
			  // created, so it is checked before its connection is used.
			  if ((closeCnn || internalTransaction) && cmd != null && cmd.Connection.State == System.Data.ConnectionState.Open)
			  {
				cmd.Connection.Close();
			  }
			}
			
			return result;
		  }
		  
		  ///<summary>
		  /// ReaderToObject - metoda statyczna tworzy obiekt XSlWoj na podstawie rekordu 
		  /// </summary>
		  /// <param name="reader">rekord z bazy danych</param>
		  /// <returns>XSlWoj</returns>
        public static XSlWoj ReaderToObject(System.Data.SqlClient.SqlDataReader reader, bool uzyjNazwKolumnZamiastIndexow = false)
		{	
			// By default the columns are read by position 0 to 5, in the order of the SELECT
			// statements above. With column names, any column absent from the reader is skipped,
			// because a failed GetOrdinal sets the index to -1.
			int nrKol = -1;		  	
			XSlWoj temp = new XSlWoj();			
			
			if (!uzyjNazwKolumnZamiastIndexow)
			{
				nrKol = 0;
						
				// A NULL column leaves the property at its default: an empty string for the text
				// fields, and DataCzas at whatever default it has.
				if (!reader.IsDBNull(nrKol))
				{
					temp.NWojew = reader.GetString(nrKol);
				}
				nrKol++;
				
				if (!reader.IsDBNull(nrKol))
				{
					temp.Status = reader.GetString(nrKol);
				}
				nrKol++;
				
				if (!reader.IsDBNull(nrKol))
				{
					temp.KodGus = reader.GetString(nrKol);
				}
				nrKol++;
				
				if (!reader.IsDBNull(nrKol))
				{
					temp.SyWoj = reader.GetString(nrKol);
				}
				nrKol++;
				
				if (!reader.IsDBNull(nrKol))
				{
					temp.Oper = reader.GetString(nrKol);
				}
				nrKol++;
				
				if (!reader.IsDBNull(nrKol))
				{
					temp.DataCzas = reader.GetDateTime(nrKol);
				}
				nrKol++;
			}
			else
			{
				// GetOrdinal is used inside try because it throws for an unknown column name.
				// Catching that exception lets a query that returns only some of the columns still
				// produce an object.
				try
				{
					nrKol = reader.GetOrdinal("NWojew");
				}
				catch
				{
					nrKol = -1;
				}
						
				if (nrKol >= 0 && !reader.IsDBNull(nrKol))
				{
					temp.NWojew = reader.GetString(nrKol++);
				}
				
				try
				{
					nrKol = reader.GetOrdinal("Status");
				}
				catch
				{
					nrKol = -1;
				}
						
				if (nrKol >= 0 && !reader.IsDBNull(nrKol))
				{
					temp.Status = reader.GetString(nrKol++);
				}
				
				try
				{
					nrKol = reader.GetOrdinal("KodGus");
				}
				catch
				{
					nrKol = -1;
				}
						
				if (nrKol >= 0 && !reader.IsDBNull(nrKol))
				{
					temp.KodGus = reader.GetString(nrKol++);
				}
				
				try
				{
					nrKol = reader.GetOrdinal("SyWoj");
				}
				catch
				{
					nrKol = -1;
				}
						
				if (nrKol >= 0 && !reader.IsDBNull(nrKol))
				{
					temp.SyWoj = reader.GetString(nrKol++);
				}
				
				try
				{
					nrKol = reader.GetOrdinal("Oper");
				}
				catch
				{
					nrKol = -1;
				}
						
				if (nrKol >= 0 && !reader.IsDBNull(nrKol))
				{
					temp.Oper = reader.GetString(nrKol++);
				}
				
				try
				{
					nrKol = reader.GetOrdinal("DataCzas");
				}
				catch
				{
					nrKol = -1;
				}
						
				if (nrKol >= 0 && !reader.IsDBNull(nrKol))
				{
					temp.DataCzas = reader.GetDateTime(nrKol);
				}
				
			}
			
			return temp;
		}
	
	 	  /// <summary>
		  /// DataRow2Entity - metoda statyczna tworzy obiekt XSlWoj na podstawie wiersza tabeli 
		  /// </summary>
		  /// <param name="row">wiersz z tabeli</param>
		  /// <returns>XSlWoj</returns>
		public static XSlWoj DataRow2Entity(System.Data.DataRow row)
		{
			// Columns are looked up by name, so column order does not matter here. Each of the six
			// columns must still exist in the row's table, because DataRow lookups by a name it
			// does not contain throw. Null cells are skipped, and each value is cast directly to
			// string or DateTime.
			XSlWoj temp = new XSlWoj();
			
			if (!row.IsNull("NWojew"))
			{
				temp.NWojew = (string)row["NWojew"];
			}
			
			if (!row.IsNull("Status"))
			{
				temp.Status = (string)row["Status"];
			}
			
			if (!row.IsNull("KodGus"))
			{
				temp.KodGus = (string)row["KodGus"];
			}
			
			if (!row.IsNull("SyWoj"))
			{
				temp.SyWoj = (string)row["SyWoj"];
			}
			
			if (!row.IsNull("Oper"))
			{
				temp.Oper = (string)row["Oper"];
			}
			
			if (!row.IsNull("DataCzas"))
			{
				temp.DataCzas = (System.DateTime)row["DataCzas"];
			}
			
			
			return temp;
		}
	  }
}
