using System;
using System.Collections.Generic;
using Infra.Interfejsy;
using System.Data.SqlClient;
using System.Threading.Tasks;
using Infra.KlasyBazowe;
using System.Linq;
using System.Collections;
using System.Text;
using System.Text.RegularExpressions;

namespace PrzesylkiKurierskie.Obszary.App
{
	/// <summary>
	/// Symbol identifies an entry everywhere in this class: Equals, GetHashCode and ModelKlucz use
	/// it, and every SELECT, UPDATE and DELETE locates rows by it. Changing Symbol on a loaded
	/// object therefore changes which row later calls touch, unless Zmien is given the old value.
	/// </summary>
	public class PKUstawienia : InfraModelBase, IDajOpis
	{
        #region Zmienne prywatne

		/// <summary>
		/// Text fields start as empty strings, not null, so a new instance is written with empty
		/// text rather than DBNull. GrupaSymbol is therefore non-null from the start, which means
		/// the first read of GrupaSymbol_OPIS on a fresh object already starts a group lookup,
		/// using the empty symbol.
		/// </summary>
		private string _Symbol = string.Empty;
		private string _GrupaSymbol = string.Empty;
		private string _Nazwa = string.Empty;
		private string _Opis = string.Empty;
		private string _TypDanych = string.Empty;
		private string _OknoSzukania = string.Empty;
		private string _PlikDesktop = string.Empty;
		private string _Filtry = string.Empty;
		private string _WartoscDomyslna = string.Empty;
		private string _Wartosc = string.Empty;
		private string _WartoscOpis = string.Empty;
        
        #endregion
        #region Długości max pól tekstowych w bazie
        /// <summary>
        /// These limits are static and read-only through their getters. Nothing in this class
        /// checks or truncates values against them before Dodaj or Zmien sends the text, so callers
        /// must apply them themselves.
        /// </summary>
        private static  int  _LengthSymbol  = 16;
		public static int LengthSymbol
		{
			get { return _LengthSymbol; }
		}

		private static  int  _LengthGrupaSymbol  = 5;
		public static int LengthGrupaSymbol
		{
			get { return _LengthGrupaSymbol; }
		}

		private static  int  _LengthNazwa  = 128;
		public static int LengthNazwa
		{
			get { return _LengthNazwa; }
		}

		private static  int  _LengthOpis  = 2048;
		public static int LengthOpis
		{
			get { return _LengthOpis; }
		}

		private static  int  _LengthTypDanych  = 128;
		public static int LengthTypDanych
		{
			get { return _LengthTypDanych; }
		}

		private static  int  _LengthOknoSzukania  = 128;
		public static int LengthOknoSzukania
		{
			get { return _LengthOknoSzukania; }
		}

		private static  int  _LengthPlikDesktop  = 512;
		public static int LengthPlikDesktop
		{
			get { return _LengthPlikDesktop; }
		}

		private static  int  _LengthFiltry  = 128;
		public static int LengthFiltry
		{
			get { return _LengthFiltry; }
		}

		private static  int  _LengthWartoscDomyslna  = 256;
		public static int LengthWartoscDomyslna
		{
			get { return _LengthWartoscDomyslna; }
		}

		private static  int  _LengthWartosc  = 256;
		public static int LengthWartosc
		{
			get { return _LengthWartosc; }
		}

		private static  int  _LengthWartoscOpis  = 512;
		public static int LengthWartoscOpis
		{
			get { return _LengthWartoscOpis; }
		}

        #endregion
        #region Właściwości
		public string Symbol
		{
			get { return _Symbol; }
			set { SetProperty(ref _Symbol, value, nameof(Symbol)); }
		}

		public string GrupaSymbol
		{
			get { return _GrupaSymbol; }
			// The cached description is cleared only when the symbol really changes, so assigning
			// the same value keeps it. The change notification for GrupaSymbol_OPIS is raised
			// every time, so a bound view re-reads the description, and that read starts the
			// lookup for the new symbol.
			set { if (_GrupaSymbol != value) { _GrupaSymbol_OPIS = null; } SetProperty(ref _GrupaSymbol, value, nameof(GrupaSymbol)); OnPropertyChanged(nameof(GrupaSymbol_OPIS)); }
		}

		/// <summary>
		/// A null value means the description has not been loaded yet. ReaderToObject fills it from
		/// the join; otherwise the getter fills it on demand.
		/// </summary>
		private string _GrupaSymbol_OPIS;
		public string GrupaSymbol_OPIS
		{			
			get
            {
                // The getter only starts the lookup and returns whatever is cached at that moment.
                // If the lookup completes synchronously, the value is already set here; if not,
                // this read gives null and the value arrives later through the setter's change
                // notification. Each read while the cache is still null starts another lookup.
                if (_GrupaSymbol_OPIS == null && GrupaSymbol != null)
                {
                    GetGrupaSymbol_Opis();
                }
                return _GrupaSymbol_OPIS;
			}
			set { SetProperty(ref _GrupaSymbol_OPIS, value, nameof(GrupaSymbol_OPIS)); }
		}

		/// <summary>
		/// Looks up the group object for the current _GrupaSymbol through
		/// PKUstawieniaGrupy.DajObiekt, without passing a transaction. The Result is returned
		/// unchanged, including any error result.
		/// </summary>
		public async Task<Result<PKUstawieniaGrupy>> GetGrupaSymbol_Object()
        {
	       return await PKUstawieniaGrupy.DajObiekt(_GrupaSymbol);
        }

        /// <summary>
        /// async void, so no caller can await it or see its failures; every exception stays inside
        /// the catch below. The description is stored only when the lookup result has no errors,
        /// and it is stored through the public setter so the change is announced.
        /// </summary>
        private async void GetGrupaSymbol_Opis()
        {
            try
            {
            var r1 = await this.GetGrupaSymbol_Object();
            if (!r1.HasErrors)
            {
                this.GrupaSymbol_OPIS = r1.Value.DajOpis();
            }
            }
            catch (Exception)
            {
                // The description stays null, and the next read starts the lookup again.
            }
        }

		/// <summary>
		/// NrKol sets the order of entries: both list queries end with ORDER BY t1.NrKol.
		/// ReaderToObject and DataRow2Entity leave it at 0 when the column is NULL.
		/// </summary>
		private int _NrKol;
		public int NrKol
		{
			get { return _NrKol; }
			set { SetProperty(ref _NrKol, value, nameof(NrKol)); }
		}

		public string Nazwa
		{
			get { return _Nazwa; }
			// ModelOpisProsty is also announced because it resolves to Nazwa through DajOpis, so a
			// view showing that description updates when the name changes.
			set { SetProperty(ref _Nazwa, value, nameof(Nazwa)); OnPropertyChanged("ModelOpisProsty");}
		}

		public string Opis
		{
			get { return _Opis; }
			set { SetProperty(ref _Opis, value, nameof(Opis)); }
		}

		public string TypDanych
		{
			get { return _TypDanych; }
			set { SetProperty(ref _TypDanych, value, nameof(TypDanych)); }
		}

		public string OknoSzukania
		{
			get { return _OknoSzukania; }
			set { SetProperty(ref _OknoSzukania, value, nameof(OknoSzukania)); }
		}

		public string PlikDesktop
		{
			get { return _PlikDesktop; }
			set { SetProperty(ref _PlikDesktop, value, nameof(PlikDesktop)); }
		}

		public string Filtry
		{
			get { return _Filtry; }
			set { SetProperty(ref _Filtry, value, nameof(Filtry)); }
		}

		public string WartoscDomyslna
		{
			get { return _WartoscDomyslna; }
			set { SetProperty(ref _WartoscDomyslna, value, nameof(WartoscDomyslna)); }
		}

		public string Wartosc
		{
			get { return _Wartosc; }
			set { SetProperty(ref _Wartosc, value, nameof(Wartosc)); }
		}

		public string WartoscOpis
		{
			get { return _WartoscOpis; }
			set { SetProperty(ref _WartoscOpis, value, nameof(WartoscOpis)); }
		}

        #endregion
        #region Właściwości readonly

        /// <summary>
        /// Both the simple and the compound description come down to Nazwa, through DajOpis.
        /// </summary>
        public override string ModelOpisProsty
		{
			get { return DajOpis(); }
		}

		public override string ModelOpisZlozony
		{
			get { return ModelOpisProsty; }
		}

		public override string ModelKlucz
		{
			// The key is the Symbol text itself. When Symbol is null, calling ToString on it
			// throws NullReferenceException.
			get { return Symbol.ToString(); }
		}

        /// <summary>
        /// Two objects are equal only when their runtime types match exactly and their Symbol
        /// strings are equal under C# ordinal, case-sensitive comparison. For example, "ABC" and
        /// "abc" are not equal here, and a subclass instance never equals a PKUstawienia instance.
        /// </summary>
        public override bool Equals(object obj)
        {
            // If parameter is null return false.
            if (obj == null || GetType() != obj.GetType())
            {
                return false;
            }

            // Return true if the fields match:
            if((obj as PKUstawienia).Symbol == this.Symbol)
            {
                return true;
            }
            return false;
        }

		/// <summary>
		/// The hash depends on Symbol alone, which matches Equals. If Symbol is changed while the
		/// object is a key in a dictionary or a member of a hash set, lookups stop finding it.
		/// </summary>
		public override int GetHashCode()
        { 
			return ("" + Symbol.ToString()).GetHashCode();
        }

        /// <summary>
        /// The description used for IDajOpis and for both ModelOpis properties is simply the
        /// entry's name.
        /// </summary>
        public string DajOpis()
        {
            return Nazwa;
        }

        #endregion
        #region Metody

        /// <summary>
        /// Returns every entry ordered by NrKol. Because the join is a LEFT OUTER JOIN, entries
        /// whose GrupaSymbol matches no group are still returned, with a null description. Any
        /// exception in the desktop path becomes an error Result with "Błąd pobierania danych" and
        /// the exception message, instead of being thrown.
        /// </summary>
        public static async Task<Result<System.Collections.Generic.IEnumerable<PKUstawienia>>> DajWszystko(SqlTransaction trn = null)
        {
            if(Aplikacja.App.IsWebApp)
            {
                // In web mode the call is forwarded by method name with no instance and with the
                // argument array, including trn. The desktop branch below is then not used.
                return await Infra.WebAPI.Client.WebAPICommonClient.GetResultPOST<Result<IEnumerable<PKUstawienia>>>(null, new object[] {trn}, "DajWszystko");
            }
            else
            {
                // cmd is declared outside the try so that the catch can still close the connection
                // when the query fails after the connection was opened.
                SqlCommand cmd = null;
                bool closeCnn = false;
                try
                {
                    System.Collections.Generic.List<PKUstawienia> _rt = new System.Collections.Generic.List<PKUstawienia>();

                    cmd = GetCommand(trn);
                    cmd.CommandText = "SELECT t1.Symbol, t1.GrupaSymbol, t1.NrKol, t1.Nazwa, t1.Opis, t1.TypDanych, t1.OknoSzukania, t1.PlikDesktop, t1.Filtry, t1.WartoscDomyslna, t1.Wartosc, t1.WartoscOpis, t1.Oper, t1.DataCzas, t2.Nazwa as GrupaSymbol_OPIS FROM PKUstawienia t1 LEFT OUTER JOIN PKUstawieniaGrupy t2 ON t2.Symbol = t1.GrupaSymbol ORDER BY t1.NrKol";

                    // closeCnn records whether this method opened the connection. A connection
                    // that was already open, for example one carrying the caller's transaction, is
                    // left open for the caller.
                    closeCnn = true;
                    if (cmd.Connection.State == System.Data.ConnectionState.Open)
                    {
                        closeCnn = false;
                    }
                    else
                    {
                        cmd.Connection.Open();
                    }


                    using (SqlDataReader reader = cmd.ExecuteReader())
			        {
				        // Each row goes through ReaderToObject in positional mode, so the column
				        // list of the SELECT above must keep the order Symbol, GrupaSymbol, NrKol,
				        // ..., DataCzas, GrupaSymbol_OPIS.
				        while(reader.Read())
				        {
					        _rt.Add(ReaderToObject(reader));
				        }
						reader.Close();
					}

                    if(closeCnn && cmd.Connection.State == System.Data.ConnectionState.Open)
                    {
                        cmd.Connection.Close();
                    }

			        return Result<System.Collections.Generic.IEnumerable<PKUstawienia>>.Success(_rt,"");
              }
              catch(Exception e)
              {
                  if(closeCnn && cmd != null && cmd.Connection.State == System.Data.ConnectionState.Open)
                  {
                      cmd.Connection.Close();
                  }
                  return Result<System.Collections.Generic.IEnumerable<PKUstawienia>>.Error("Błąd pobierania danych", e.Message, e);
              }
            }
         }

        /// <summary>
        /// Same result shape as DajWszystko, with each parameter turned into one condition on a t1
        /// column and all conditions joined with AND. The value travels as an SQL parameter. The
        /// column name and the operator are written into the SQL text, which is why both are
        /// checked first.
        /// </summary>
        public static async Task<Result<System.Collections.Generic.IEnumerable<PKUstawienia>>> DajWszystkoFilterByParameterList(List<FilterParameter> parameters, SqlTransaction trn = null)
        {
            if(Aplikacja.App.IsWebApp)
            {
                return await Infra.WebAPI.Client.WebAPICommonClient.GetResultPOST<Result<IEnumerable<PKUstawienia>>>(null, new object[] {parameters,trn}, "DajWszystkoFilterByParameterList");
            }
            else
            {
                SqlCommand cmd = null;
                bool zamknijCnn = false;
                try
                {
                    System.Collections.Generic.List<PKUstawienia> _rt = new System.Collections.Generic.List<PKUstawienia>();

                    cmd = GetCommand(trn);
                    string commandText = "SELECT t1.Symbol, t1.GrupaSymbol, t1.NrKol, t1.Nazwa, t1.Opis, t1.TypDanych, t1.OknoSzukania, t1.PlikDesktop, t1.Filtry, t1.WartoscDomyslna, t1.Wartosc, t1.WartoscOpis, t1.Oper, t1.DataCzas, t2.Nazwa as GrupaSymbol_OPIS FROM PKUstawienia t1 LEFT OUTER JOIN PKUstawieniaGrupy t2 ON t2.Symbol = t1.GrupaSymbol";
					// A null or empty list skips the WHERE clause entirely and gives the same rows
					// as DajWszystko.
					if(parameters != null && parameters.Count() > 0)
					{
						bool first = false;
						StringBuilder sb = new StringBuilder();
						sb.Append(commandText);
						sb.Append(" WHERE ");

						for(int i =0; i < parameters.Count; i++)
						{
							FilterParameter item = parameters[i];

							// The column name must look like a plain identifier, and the operator
							// must be one of =, <>, !=, <=, >=, <, >, LIKE or NOT LIKE, with any
							// letter case and surrounding spaces. Any other parameter makes the
							// whole call return an error before a query runs, and earlier
							// conditions are discarded.
							if(!Regex.IsMatch(item.ParameterName ?? "", "^[A-Za-z_][A-Za-z0-9_]*$")
								|| !Regex.IsMatch(Convert.ToString(item.Operator) ?? "", @"^\s*(=|<>|!=|<=|>=|<|>|(NOT\s+)?LIKE)\s*$", RegexOptions.IgnoreCase))
							{
								return Result<System.Collections.Generic.IEnumerable<PKUstawienia>>.Error("Błąd pobierania danych", "Niedozwolony parametr filtra", null);
							}

							// first stays false until the first condition is written, so " AND "
							// goes in front of every condition except the first.
							if(first)
							{
								sb.Append(" AND ");
							}
							first = true;
							// The loop index is put in front of the parameter name so that
							// filtering the same column twice still gives distinct names. For
							// example, two conditions on Nazwa with "=" give t1.Nazwa = @0Nazwa AND
							// t1.Nazwa = @1Nazwa.
							sb.Append(String.Format("t1.{0} {1} @{2}{3}", item.ParameterName, item.Operator, i, item.ParameterName));

							// A null Value is sent as DBNull. For LIKE, wildcards such as % must
							// be inside Value itself, because the placeholder is inserted bare.
							cmd.Parameters.AddWithValue(string.Format("@{0}{1}",i,item.ParameterName), item.Value ?? DBNull.Value);
						}
						commandText = sb.ToString();
					}

					// ORDER BY is added after the optional WHERE so that filtered results come
					// back in the same NrKol order as DajWszystko.
					commandText += " ORDER BY t1.NrKol";
                    cmd.CommandText = commandText;
                    // zamknijCnn is captured before the connection is opened so that the catch
                    // knows whether this method owns the connection. The closeCnn computed below
                    // holds the same fact for the normal path.
                    zamknijCnn = cmd.Connection.State != System.Data.ConnectionState.Open;







                    bool closeCnn = true;
                    if (cmd.Connection.State == System.Data.ConnectionState.Open)
                    {
                        closeCnn = false;
                    }
                    else
                    {
                        cmd.Connection.Open();
                    }


                    using (SqlDataReader reader = cmd.ExecuteReader())
			        {
				        while(reader.Read())
				        {
					        _rt.Add(ReaderToObject(reader));
				        }
						reader.Close();
					}

                    if(closeCnn && cmd.Connection.State == System.Data.ConnectionState.Open)
                    {
                        cmd.Connection.Close();
                    }

			        return Result<System.Collections.Generic.IEnumerable<PKUstawienia>>.Success(_rt,"");
              }
              catch(Exception e)
              {
                  // On failure, a connection that was already open stays open, while one opened
                  // here is closed before the error is returned.
                  if(zamknijCnn && cmd != null && cmd.Connection.State == System.Data.ConnectionState.Open)
                  {
                      cmd.Connection.Close();
                  }
                  return Result<System.Collections.Generic.IEnumerable<PKUstawienia>>.Error("Błąd pobierania danych", e.Message, e);
              }
            }
         }

        /// <summary>
        /// Reads one entry by Symbol. A missing row gives an error Result with the code
        /// OBJECTNOTFOUND. Database exceptions are not caught here, so they reach the caller.
        /// </summary>
        public static async Task<Result<PKUstawienia>> DajObiekt(string _Symbol, SqlTransaction trn = null)
        {
            if(Aplikacja.App.IsWebApp)
            {
                return await Infra.WebAPI.Client.WebAPICommonClient.GetResultPOST<Result<PKUstawienia>>(null, new object[] {_Symbol,trn}, "DajObiekt");
            }
            else
            {
                // Stays null when no row matches, and that null later selects the OBJECTNOTFOUND
                // branch.
                PKUstawienia _rt = null;

                SqlCommand cmd = GetCommand(trn);
                cmd.CommandText = "SELECT t1.Symbol, t1.GrupaSymbol, t1.NrKol, t1.Nazwa, t1.Opis, t1.TypDanych, t1.OknoSzukania, t1.PlikDesktop, t1.Filtry, t1.WartoscDomyslna, t1.Wartosc, t1.WartoscOpis, t1.Oper, t1.DataCzas, t2.Nazwa as GrupaSymbol_OPIS FROM PKUstawienia t1 LEFT OUTER JOIN PKUstawieniaGrupy t2 ON t2.Symbol = t1.GrupaSymbol WHERE t1.Symbol=@Symbol";
                // A null symbol is sent as DBNull.
                cmd.Parameters.AddWithValue("@Symbol", _Symbol ?? (object)DBNull.Value);




                // The connection is opened before the try, so a failure to open it propagates to
                // the caller without any cleanup here.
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
                using (SqlDataReader reader = cmd.ExecuteReader())
			    {
				    // Only the first row of the result is mapped; any further rows are ignored.
				    if(reader.Read())
				    {
					    _rt = ReaderToObject(reader);
					}
					reader.Close();
				}
                }
                finally
                {
                    // Closing in finally releases a connection opened here even when executing or
                    // reading the query throws. The exception still propagates after that.
                    if(closeCnn && cmd.Connection.State == System.Data.ConnectionState.Open)
                    {
                        cmd.Connection.Close();
                    }
                }

                if(closeCnn && cmd.Connection.State == System.Data.ConnectionState.Open)
                {
                    cmd.Connection.Close();
                }


                if(_rt != null)
                {
			        return Result<PKUstawienia>.Success(_rt, "");
                }
                else
                {
               	    return Result<PKUstawienia>.Error("OBJECTNOTFOUND", "", null);
                }
            }
         }

        /// <summary>
        /// Inserts this object as a new row and returns it unchanged on success. Failures,
        /// including database exceptions, are returned as an error Result with the code
        /// RECORDNOTINSERTED rather than thrown. Oper and DataCzas are written exactly as they are
        /// currently set on the object.
        /// </summary>
        public async Task<Result<PKUstawienia>> Dodaj(SqlTransaction trn = null)
        {
            if(Aplikacja.App.IsWebApp)
            {
                return await Infra.WebAPI.Client.WebAPICommonClient.GetResultPOST<Result<PKUstawienia>>(this, new object[] {trn}, "Dodaj");
            }
            else
            {
                string bledy = "";

                if(bledy != "")
                {
                    return Result<PKUstawienia>.Error(bledy, "RECORDNOTINSERTED", null);
                }
                else
                {
                    bool internalTransaction = false;

                    // Without a caller's transaction, this method creates one, and it alone
                    // commits or rolls it back. With a caller's transaction, the outcome is left
                    // to the caller.
                    if (trn == null)
                    {
                        trn = GetTransaction();
                        internalTransaction = true;
                    }

                    SqlCommand cmd = GetCommand(trn);
                    cmd.CommandText = "INSERT INTO PKUstawienia(Symbol, GrupaSymbol, NrKol, Nazwa, Opis, TypDanych, OknoSzukania, PlikDesktop, Filtry, WartoscDomyslna, Wartosc, WartoscOpis, Oper, DataCzas) VALUES (@Symbol, @GrupaSymbol, @NrKol, @Nazwa, @Opis, @TypDanych, @OknoSzukania, @PlikDesktop, @Filtry, @WartoscDomyslna, @Wartosc, @WartoscOpis, @Oper, @DataCzas)";
                    cmd.Parameters.AddWithValue("@Symbol", Symbol ?? (object)DBNull.Value);
                    cmd.Parameters.AddWithValue("@GrupaSymbol", GrupaSymbol ?? (object)DBNull.Value);
                    // NrKol is a boxed int here, which is never null, so its value (0 included) is
                    // always sent and the DBNull fallback does not apply.
                    cmd.Parameters.AddWithValue("@NrKol", (object)NrKol ?? DBNull.Value);
                    cmd.Parameters.AddWithValue("@Nazwa", Nazwa ?? (object)DBNull.Value);
                    cmd.Parameters.AddWithValue("@Opis", Opis ?? (object)DBNull.Value);
                    cmd.Parameters.AddWithValue("@TypDanych", TypDanych ?? (object)DBNull.Value);
                    cmd.Parameters.AddWithValue("@OknoSzukania", OknoSzukania ?? (object)DBNull.Value);
                    cmd.Parameters.AddWithValue("@PlikDesktop", PlikDesktop ?? (object)DBNull.Value);
                    cmd.Parameters.AddWithValue("@Filtry", Filtry ?? (object)DBNull.Value);
                    cmd.Parameters.AddWithValue("@WartoscDomyslna", WartoscDomyslna ?? (object)DBNull.Value);
                    cmd.Parameters.AddWithValue("@Wartosc", Wartosc ?? (object)DBNull.Value);
                    cmd.Parameters.AddWithValue("@WartoscOpis", WartoscOpis ?? (object)DBNull.Value);
                    // Oper and DataCzas are not set by Dodaj itself; whatever the caller or an
                    // earlier Usun left on the object is stored.
                    cmd.Parameters.AddWithValue("@Oper", Oper ?? (object)DBNull.Value);
                    cmd.Parameters.AddWithValue("@DataCzas", (object)DataCzas ?? DBNull.Value);









                    bool closeCnn = true;
                    if (cmd.Connection.State == System.Data.ConnectionState.Open)
                    {
                        closeCnn = false;
                    }
                    else
                    {
                        cmd.Connection.Open();
                    }

                    Result<PKUstawienia> _rt = null;

				    try
				    {
						int rowsAffected = cmd.ExecuteNonQuery();

						// Zero affected rows counts as failure even without an exception, and the
						// message and code below are returned.
						if(rowsAffected > 0)
						{
							_rt = Result<PKUstawienia>.Success(this, "");
						}
						else
						{
							_rt = Result<PKUstawienia>.Error("Nie dopisano pozycji", "RECORDNOTINSERTED", null);
						}

						// The commit or rollback happens only for a transaction created here. The
						// Result prepared above is returned either way.
						if(internalTransaction)
						{
							if(rowsAffected > 0)
							{
								trn.Commit();
							}
							else
							{
								trn.Rollback();
							}
						}

					}
					catch(Exception e)
					{


						// Only an internal transaction is rolled back; a caller's transaction is
						// left for the caller to decide. The exception text becomes the Result
						// message.
						if(internalTransaction)
						{
							trn.Rollback();
						}

						_rt =  Result<PKUstawienia>.Error(e.Message,  "RECORDNOTINSERTED", e);
					}
					finally
					{


                    // The connection is closed both when this method opened it and when its own
                    // transaction was used. A connection obtained with GetTransaction may already
                    // be open on arrival, so closeCnn alone would leave it open.
                    if((closeCnn || internalTransaction) && cmd.Connection.State == System.Data.ConnectionState.Open)
                    {
                        cmd.Connection.Close();
                    }
				    }


                    return _rt;
                }
            }
        }

        /// <summary>
        /// Updates the row whose Symbol equals _OldSymbol, so the same call can also rename the
        /// key. For example, _OldSymbol "A" with Symbol set to "B" rewrites row A and gives it the
        /// key B. Errors return RECORDNOTMODIFIED instead of being thrown.
        /// </summary>
        public async Task<Result<PKUstawienia>> Zmien(string _OldSymbol, SqlTransaction trn = null)
        {
            if(Aplikacja.App.IsWebApp)
            {
                return await Infra.WebAPI.Client.WebAPICommonClient.GetResultPOST<Result<PKUstawienia>>(this, new object[] {_OldSymbol,trn}, "Zmien");
            }
            else
            {
                string bledy = "";

                if(bledy != "")
                {
                    return Result<PKUstawienia>.Error(bledy, "RECORDNOTMODIFIED", null);
                }
                else
                {
                    bool internalTransaction = false;

                    if (trn == null)
                    {
                        trn = GetTransaction();
                        internalTransaction = true;
                    }

                    SqlCommand cmd = GetCommand(trn);
                    cmd.CommandText = "UPDATE PKUstawienia SET Symbol=@Symbol, GrupaSymbol=@GrupaSymbol, NrKol=@NrKol, Nazwa=@Nazwa, Opis=@Opis, TypDanych=@TypDanych, OknoSzukania=@OknoSzukania, PlikDesktop=@PlikDesktop, Filtry=@Filtry, WartoscDomyslna=@WartoscDomyslna, Wartosc=@Wartosc, WartoscOpis=@WartoscOpis, Oper=@Oper, DataCzas=@DataCzas WHERE Symbol=@OldSymbol";
                    cmd.Parameters.AddWithValue("@Symbol", Symbol ?? (object)DBNull.Value);
                    cmd.Parameters.AddWithValue("@GrupaSymbol", GrupaSymbol ?? (object)DBNull.Value);
                    cmd.Parameters.AddWithValue("@NrKol", (object)NrKol ?? DBNull.Value);
                    cmd.Parameters.AddWithValue("@Nazwa", Nazwa ?? (object)DBNull.Value);
                    cmd.Parameters.AddWithValue("@Opis", Opis ?? (object)DBNull.Value);
                    cmd.Parameters.AddWithValue("@TypDanych", TypDanych ?? (object)DBNull.Value);
                    cmd.Parameters.AddWithValue("@OknoSzukania", OknoSzukania ?? (object)DBNull.Value);
                    cmd.Parameters.AddWithValue("@PlikDesktop", PlikDesktop ?? (object)DBNull.Value);
                    cmd.Parameters.AddWithValue("@Filtry", Filtry ?? (object)DBNull.Value);
                    cmd.Parameters.AddWithValue("@WartoscDomyslna", WartoscDomyslna ?? (object)DBNull.Value);
                    cmd.Parameters.AddWithValue("@Wartosc", Wartosc ?? (object)DBNull.Value);
                    cmd.Parameters.AddWithValue("@WartoscOpis", WartoscOpis ?? (object)DBNull.Value);
                    cmd.Parameters.AddWithValue("@Oper", Oper ?? (object)DBNull.Value);
                    cmd.Parameters.AddWithValue("@DataCzas", (object)DataCzas ?? DBNull.Value);
                    // @OldSymbol only locates the row; every column, including Symbol, is
                    // overwritten from the object's current values.
                    cmd.Parameters.AddWithValue("@OldSymbol", _OldSymbol ?? (object)DBNull.Value);









                    bool closeCnn = true;
                    if (cmd.Connection.State == System.Data.ConnectionState.Open)
                    {
                        closeCnn = false;
                    }
                    else
                    {
                        cmd.Connection.Open();
                    }

                    Result<PKUstawienia> _rt = null;

				    try
				    {

						int rowsAffected = cmd.ExecuteNonQuery();

						// Zero rows means no row had _OldSymbol. That is reported as an error and,
						// with an internal transaction, rolled back.
						if(rowsAffected > 0)
						{
							_rt = Result<PKUstawienia>.Success(this, "");
						}
						else
						{
							_rt = Result<PKUstawienia>.Error("Nie zmieniono żadnej pozycji","RECORDNOTMODIFIED", null);
						}

						if(internalTransaction)
						{
							if(rowsAffected > 0)
							{
								trn.Commit();
							}
							else
							{
								trn.Rollback();
							}
						}

					}
					catch(Exception e)
					{
						if(internalTransaction)
						{
							trn.Rollback();
						}

						_rt =  Result<PKUstawienia>.Error(e.Message,  "RECORDNOTMODIFIED", e);
					}
					finally
					{


                    if((closeCnn || internalTransaction) && cmd.Connection.State == System.Data.ConnectionState.Open)
                    {
                        cmd.Connection.Close();
                    }
				    }



                    return _rt;
                }
            }
        }

        /// <summary>
        /// Deletes the row with this object's Symbol and returns true on success. Errors return
        /// RECORDNOTDELETED instead of being thrown. The object's Oper and DataCzas are changed
        /// even when the delete fails.
        /// </summary>
        public async Task<Result<bool>> Usun(SqlTransaction trn = null)
        {
            if(Aplikacja.App.IsWebApp)
            {
                return await Infra.WebAPI.Client.WebAPICommonClient.GetResultPOST<Result<bool>>(this, new object[] {trn}, "Usun");
            }
            else
            {
                string bledy = "";

                if(bledy != "")
                {
                    return Result<bool>.Error(bledy, "RECORDNOTDELETED", null);
                }
                else
                {
                    bool internalTransaction = false;

                    if (trn == null)
                    {
                        trn = GetTransaction();
                        internalTransaction = true;
                    }

                    Result<bool> _rt = null;

                    bool closeCnn = true;
                    SqlCommand cmd = null;
                    // The current login and time are stored on the object here, so the update
                    // below writes them into the row just before it is deleted.
                    Oper = Aplikacja.App.Login;
                    DataCzas = DateTime.Now;
					try
					{

                    // The update shares trn with the delete, so when the transaction is internal,
                    // a failed delete also undoes the stamp. If no row has this Symbol, Zmien
                    // reports zero rows. That becomes the exception below, and the call returns
                    // "Nie zmieniono pozycji przed usunięciem" with RECORDNOTDELETED.
                    Result<PKUstawienia> zmiana = await this.Zmien(this.Symbol, trn);
                    if (zmiana.HasErrors)
                    {
                        throw new Exception("Nie zmieniono pozycji przed usunięciem");
                    }

                    // The command is created only after the update has succeeded, so cmd is still
                    // null when that step fails.
                    cmd = GetCommand(trn);
                    cmd.CommandText = "DELETE FROM PKUstawienia WHERE Symbol=@Symbol";
                    cmd.Parameters.AddWithValue("@Symbol",Symbol?? (object)DBNull.Value);







                    if (cmd.Connection.State == System.Data.ConnectionState.Open)
                    {
                        closeCnn = false;
                    }
                    else
                    {
                        cmd.Connection.Open();
                    }


						int rowsAffected = cmd.ExecuteNonQuery();

						// With the update already confirmed in the same transaction, zero deleted
						// rows is possible only if the row was removed in between. It is still
						// reported as an error.
						if(rowsAffected > 0)
						{
							_rt =  Result<bool>.Success(true, "");
						}
						else
						{
							_rt =  Result<bool>.Error("Nie usunięto żadnej pozycji", "RECORDNOTDELETED", null);
						}

						if(internalTransaction)
						{
							if(rowsAffected > 0)
							{
								trn.Commit();
							}
							else
							{
								trn.Rollback();
							}
						}
					}
					catch(Exception e)
					{
						if(internalTransaction)
						{
							// The connection is taken before Rollback, which detaches it from the
							// transaction, and closed here: when the update step fails, cmd is still null
							// and finally cannot close it.
							SqlConnection polaczenie = trn.Connection;
							trn.Rollback();
							polaczenie?.Close();
						}

						_rt =  Result<bool>.Error(e.Message, "RECORDNOTDELETED", e);
					}
					finally
					{



                    // cmd can still be null when the update step failed, so it is checked before
                    // its connection is touched.
                    if((closeCnn || internalTransaction) && cmd != null && cmd.Connection.State == System.Data.ConnectionState.Open)
                    {
                        cmd.Connection.Close();
                    }
					}

                    return _rt;
                }
            }
        }

        /// <summary>
        /// Builds an entry from the reader's current row. The default mode reads columns by
        /// position 0 to 13, which matches the SELECT lists in this class. The named mode looks up
        /// each column by name and skips any column the reader lacks. Either way, NULL columns
        /// leave the default values in place.
        /// </summary>
        public static PKUstawienia ReaderToObject(SqlDataReader reader, bool uzyjNazwKolumnZamiastIndexow = false)
        {
            int i = -1;

            PKUstawienia _retrnObj = new PKUstawienia();
            // Positional order: Symbol, GrupaSymbol, NrKol, Nazwa, Opis, TypDanych, OknoSzukania,
            // PlikDesktop, Filtry, WartoscDomyslna, Wartosc, WartoscOpis, Oper, DataCzas. A reader
            // with a different order would assign values to the wrong properties or fail on the
            // typed getters.
            if (!uzyjNazwKolumnZamiastIndexow)
            {
                i = 0;
                if (!reader.IsDBNull(i))
                {
                    _retrnObj.Symbol = reader.GetString(i);
                }

                i++;
                if (!reader.IsDBNull(i))
                {
                    _retrnObj.GrupaSymbol = reader.GetString(i);
                }

                i++;
                if (!reader.IsDBNull(i))
                {
                    _retrnObj.NrKol = reader.GetInt32(i);
                }

                i++;
                if (!reader.IsDBNull(i))
                {
                    _retrnObj.Nazwa = reader.GetString(i);
                }

                i++;
                if (!reader.IsDBNull(i))
                {
                    _retrnObj.Opis = reader.GetString(i);
                }

                i++;
                if (!reader.IsDBNull(i))
                {
                    _retrnObj.TypDanych = reader.GetString(i);
                }

                i++;
                if (!reader.IsDBNull(i))
                {
                    _retrnObj.OknoSzukania = reader.GetString(i);
                }

                i++;
                if (!reader.IsDBNull(i))
                {
                    _retrnObj.PlikDesktop = reader.GetString(i);
                }

                i++;
                if (!reader.IsDBNull(i))
                {
                    _retrnObj.Filtry = reader.GetString(i);
                }

                i++;
                if (!reader.IsDBNull(i))
                {
                    _retrnObj.WartoscDomyslna = reader.GetString(i);
                }

                i++;
                if (!reader.IsDBNull(i))
                {
                    _retrnObj.Wartosc = reader.GetString(i);
                }

                i++;
                if (!reader.IsDBNull(i))
                {
                    _retrnObj.WartoscOpis = reader.GetString(i);
                }

                i++;
                if (!reader.IsDBNull(i))
                {
                    _retrnObj.Oper = reader.GetString(i);
                }

                i++;
                if (!reader.IsDBNull(i))
                {
                    _retrnObj.DataCzas = reader.GetDateTime(i);
                }

                i++;
            }
            else
            {
                try
                {
                    // GetOrdinal throws IndexOutOfRangeException for an unknown column. The catch
                    // turns that into -1, so the block below skips the property instead of failing
                    // the whole row.
                    i = reader.GetOrdinal("Symbol");
                }
                catch
                {
                    i = -1;
                }

                if(i >= 0)
                {
                    if (!reader.IsDBNull(i))
                    {
                        _retrnObj.Symbol = reader.GetString(i++);
                    }

                }
                try
                {
                    i = reader.GetOrdinal("GrupaSymbol");
                }
                catch
                {
                    i = -1;
                }

                if(i >= 0)
                {
                    if (!reader.IsDBNull(i))
                    {
                        _retrnObj.GrupaSymbol = reader.GetString(i++);
                    }

                }
                try
                {
                    i = reader.GetOrdinal("NrKol");
                }
                catch
                {
                    i = -1;
                }

                if(i >= 0)
                {
                    if (!reader.IsDBNull(i))
                    {
                        _retrnObj.NrKol = reader.GetInt32(i);
                    }

                }
                try
                {
                    i = reader.GetOrdinal("Nazwa");
                }
                catch
                {
                    i = -1;
                }

                if(i >= 0)
                {
                    if (!reader.IsDBNull(i))
                    {
                        _retrnObj.Nazwa = reader.GetString(i++);
                    }

                }
                try
                {
                    i = reader.GetOrdinal("Opis");
                }
                catch
                {
                    i = -1;
                }

                if(i >= 0)
                {
                    if (!reader.IsDBNull(i))
                    {
                        _retrnObj.Opis = reader.GetString(i++);
                    }

                }
                try
                {
                    i = reader.GetOrdinal("TypDanych");
                }
                catch
                {
                    i = -1;
                }

                if(i >= 0)
                {
                    if (!reader.IsDBNull(i))
                    {
                        _retrnObj.TypDanych = reader.GetString(i++);
                    }

                }
                try
                {
                    i = reader.GetOrdinal("OknoSzukania");
                }
                catch
                {
                    i = -1;
                }

                if(i >= 0)
                {
                    if (!reader.IsDBNull(i))
                    {
                        _retrnObj.OknoSzukania = reader.GetString(i++);
                    }

                }
                try
                {
                    i = reader.GetOrdinal("PlikDesktop");
                }
                catch
                {
                    i = -1;
                }

                if(i >= 0)
                {
                    if (!reader.IsDBNull(i))
                    {
                        _retrnObj.PlikDesktop = reader.GetString(i++);
                    }

                }
                try
                {
                    i = reader.GetOrdinal("Filtry");
                }
                catch
                {
                    i = -1;
                }

                if(i >= 0)
                {
                    if (!reader.IsDBNull(i))
                    {
                        _retrnObj.Filtry = reader.GetString(i++);
                    }

                }
                try
                {
                    i = reader.GetOrdinal("WartoscDomyslna");
                }
                catch
                {
                    i = -1;
                }

                if(i >= 0)
                {
                    if (!reader.IsDBNull(i))
                    {
                        _retrnObj.WartoscDomyslna = reader.GetString(i++);
                    }

                }
                try
                {
                    i = reader.GetOrdinal("Wartosc");
                }
                catch
                {
                    i = -1;
                }

                if(i >= 0)
                {
                    if (!reader.IsDBNull(i))
                    {
                        _retrnObj.Wartosc = reader.GetString(i++);
                    }

                }
                try
                {
                    i = reader.GetOrdinal("WartoscOpis");
                }
                catch
                {
                    i = -1;
                }

                if(i >= 0)
                {
                    if (!reader.IsDBNull(i))
                    {
                        _retrnObj.WartoscOpis = reader.GetString(i++);
                    }

                }
                try
                {
                    i = reader.GetOrdinal("Oper");
                }
                catch
                {
                    i = -1;
                }

                if(i >= 0)
                {
                    if (!reader.IsDBNull(i))
                    {
                        _retrnObj.Oper = reader.GetString(i++);
                    }

                }
                try
                {
                    i = reader.GetOrdinal("DataCzas");
                }
                catch
                {
                    i = -1;
                }

                if(i >= 0)
                {
                    if (!reader.IsDBNull(i))
                    {
                        _retrnObj.DataCzas = reader.GetDateTime(i);
                    }

                }
            }

			// Unlike the named lookups above, this one is not guarded, so every reader passed in
			// must contain a GrupaSymbol_OPIS column; the SELECTs in this class supply it through
			// the join. It runs after GrupaSymbol has been set, because setting GrupaSymbol to a
			// new value clears the cached description. A NULL here, meaning no matching group,
			// leaves the cache empty for the lazy lookup.
			i = reader.GetOrdinal("GrupaSymbol_OPIS");
            if(i >= 0)
            {
                if (!reader.IsDBNull(i))
                {
                    _retrnObj.GrupaSymbol_OPIS = reader.GetString(i);
                }

            }
            return _retrnObj;

        }
        /// <summary>
        /// Untyped overload for callers that hold the key as object. It casts to string, so a
        /// non-string key throws InvalidCastException and null is passed on as a null symbol. It
        /// never passes a transaction.
        /// </summary>
        public static async Task<Result<PKUstawienia>> DajObiekt(object _Obiekt)
        {
            return await DajObiekt((string)_Obiekt);
        }

        /// <summary>
        /// Builds an entry from a DataRow by column name. Every column named below must exist in
        /// the row's table, otherwise IsNull throws. GrupaSymbol_OPIS is not read, so the
        /// description is loaded lazily on first access.
        /// </summary>
        public static PKUstawienia DataRow2Entity(System.Data.DataRow row)
        {
            PKUstawienia _rt  = new PKUstawienia();
            if(!row.IsNull("Symbol"))
            {
                _rt.Symbol = (string)row["Symbol"];
            }

            if(!row.IsNull("GrupaSymbol"))
            {
                _rt.GrupaSymbol = (string)row["GrupaSymbol"];
            }

            if(!row.IsNull("NrKol"))
            {
                // The casts unbox directly, so each column must hold exactly string, int or
                // DateTime. For example, a long or decimal stored in NrKol throws
                // InvalidCastException instead of being converted.
                _rt.NrKol = (int)row["NrKol"];
            }

            if(!row.IsNull("Nazwa"))
            {
                _rt.Nazwa = (string)row["Nazwa"];
            }

            if(!row.IsNull("Opis"))
            {
                _rt.Opis = (string)row["Opis"];
            }

            if(!row.IsNull("TypDanych"))
            {
                _rt.TypDanych = (string)row["TypDanych"];
            }

            if(!row.IsNull("OknoSzukania"))
            {
                _rt.OknoSzukania = (string)row["OknoSzukania"];
            }

            if(!row.IsNull("PlikDesktop"))
            {
                _rt.PlikDesktop = (string)row["PlikDesktop"];
            }

            if(!row.IsNull("Filtry"))
            {
                _rt.Filtry = (string)row["Filtry"];
            }

            if(!row.IsNull("WartoscDomyslna"))
            {
                _rt.WartoscDomyslna = (string)row["WartoscDomyslna"];
            }

            if(!row.IsNull("Wartosc"))
            {
                _rt.Wartosc = (string)row["Wartosc"];
            }

            if(!row.IsNull("WartoscOpis"))
            {
                _rt.WartoscOpis = (string)row["WartoscOpis"];
            }

            if(!row.IsNull("Oper"))
            {
                _rt.Oper = (string)row["Oper"];
            }

            if(!row.IsNull("DataCzas"))
            {
                _rt.DataCzas = (DateTime)row["DataCzas"];
            }


            // NULL columns keep the defaults: empty strings for text and 0 for NrKol.
            return _rt;
        }

        #endregion
    }
}
