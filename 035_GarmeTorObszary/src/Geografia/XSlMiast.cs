/*
 * Maps rows of the XSlMiast table to an observable model and provides static read methods plus
 * instance insert, update and delete. Every data method first checks Aplikacja.App.IsWebApp; when
 * it is set, the call's arguments go through WebAPICommonClient.GetResultPOST and no SQL runs
 * here. Otherwise the method builds a SqlCommand from GetCommand, opens the connection only if it
 * was closed, and turns each row into an object through ReaderToObject. Reads join the commune,
 * country and voivodeship tables so the three _OPIS descriptions arrive already filled. When those
 * descriptions are missing, their getters start an asynchronous lookup that raises a change
 * notification when it finishes. Writes create and own a transaction when the caller passes none.
 */
using Infra.Attributes;
using Infra.KlasyBazowe;
using Infra.Interfejsy;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading.Tasks;
using GarmeTor.Obszary.Kontrahenci;
using Infra.Enums;
using Infra.WebAPI.Client;
using Newtonsoft.Json;

namespace GarmeTor.Obszary.Geografia
{
	/// <summary>
	/// Equals, GetHashCode and ModelKlucz all use NrMiasta alone, so two instances with the same
	/// number count as equal even when their other fields differ.
	/// </summary>
	public class XSlMiast : InfraModelBase, IDajOpis
	{
		short _NrMiasta;
		short? _LpGmina;
		/// <summary>
		/// The _OPIS fields cache descriptions looked up from related tables. A null value means
		/// the description is not loaded yet, and the getters treat it that way.
		/// </summary>
		string _LpGmina_OPIS;
		string _SyKraj_OPIS;
		string _KomentarzSyWoj;
		string _KomentarzSyWoj_OPIS;
		string _MiastoWies_OPIS;
		/// <summary>
		/// This value and the other static lengths below are exposed read-only through the matching
		/// static Length properties.
		/// </summary>
		static int _LengthNMiasta = 30;

		public XSlMiast()
		{
		}
		static int _LengthNazwaKlucz = 50;
		static int _LengthSyKraj = 2;
		static int _LengthKomentarzKodPoczt = 15;
		static int _LengthKomentarzSyWoj = 2;
		/// <summary>
		/// Strings start empty rather than null. A freshly built object therefore sends empty
		/// strings, not DBNull, to the INSERT.
		/// </summary>
		string _NMiasta = string.Empty;
		string _NazwaKlucz = string.Empty;
		string _SyKraj = string.Empty;
		string _KomentarzKodPoczt = string.Empty;
		/// <summary>
		/// Because the default is 'M', a new object shows the label "Miasto" through
		/// MiastoWies_OPIS.
		/// </summary>
		char _MiastoWies = 'M';

		/// <summary>
		/// PoprawnyParametr trims and upper-cases an operator before checking it against this list,
		/// so " not like " is accepted as "NOT LIKE".
		/// </summary>
		static readonly string[] DozwoloneOperatory = { "=", "<>", "!=", "<", ">", "<=", ">=", "LIKE", "NOT LIKE" };

		/// <summary>
		/// Each pair holds a one-letter code and its label. MiastoWies_OPIS matches the code
		/// against the MiastoWies char turned into a string.
		/// </summary>
		public static Tuple<string,string>[] MiastoWiesWartosci = new Tuple<string,string>[2]
		{
			new Tuple<string,string>("M","Miasto"),
			new Tuple<string,string>("W","Wieś")
		};
		/// <summary>
		/// NrMiasta is marked as the value member and as the first column, labelled "Symbol".
		/// NMiasta below is the display member and the second column.
		/// </summary>
		[ColumnMember(Infra.Enums.InfraModelSelectorColumnTypes.TextBox,"Symbol",1,"","")]
		[SearchMember]
		[ValueMember]
		public short NrMiasta
        {
			get { return _NrMiasta; }
			set { SetProperty<short>(ref _NrMiasta, value,nameof(NrMiasta)); }
        }
		public static int LengthNMiasta
        {
			get { return _LengthNMiasta; }
        }
		[ColumnMember(Infra.Enums.InfraModelSelectorColumnTypes.TextBox,"Nazwa",2,"","")]
		[SearchMember]
		[DisplayMember]
		public string NMiasta
		{
			get { return _NMiasta; }
			// The name is also the model's simple description (DajOpis returns NMiasta), so a
			// change to ModelOpisProsty is raised as well.
			set { SetProperty(ref _NMiasta, value,nameof(NMiasta));OnPropertyChanged(nameof(ModelOpisProsty)); }
		}
		public short? LpGmina {
            get { return _LpGmina; }
            // Raising the LpGmina_OPIS notification makes bound views read the description again.
            set { SetProperty(ref _LpGmina, value, nameof(LpGmina)); OnPropertyChanged(nameof(LpGmina_OPIS)); }
        }
		public string LpGmina_OPIS {
            get
            {
                // The lookup only starts when no description is cached and there is a key to look
                // it up by. The first read can still return null, because GetLpGmina_Opis finishes
                // later and stores its result through the setter.
                if (_LpGmina_OPIS == null && LpGmina != null)
                {
                    GetLpGmina_Opis();
                }

                return _LpGmina_OPIS;
            }
            set { SetProperty(ref _LpGmina_OPIS, value, nameof(LpGmina_OPIS)); }
        }
        /// <summary>
        /// This reads _LpGmina.Value, so it needs a non-null LpGmina. The LpGmina_OPIS getter
        /// checks this before calling through GetLpGmina_Opis.
        /// </summary>
        public async Task<Result<XSlGmin>> GetLpGmina_Object() => await XSlGmin.DajObiekt(_LpGmina.Value);
        /// <summary>
        /// The caller does not await this method. When the lookup succeeds, the setter stores the
        /// description and raises its notification. On an error the cache stays null, so the next
        /// read of LpGmina_OPIS tries again.
        /// </summary>
        async void GetLpGmina_Opis()
        {
            var opis = await GetLpGmina_Object();
            if (!opis.HasErrors)
            {
                LpGmina_OPIS = opis.Value.DajOpis();
            }
		}

		public static int LengthNazwaKlucz
        {
			get { return _LengthNazwaKlucz; }
        }
		public string NazwaKlucz
		{
			get { return _NazwaKlucz; }
			set { SetProperty(ref _NazwaKlucz, value,nameof(NazwaKlucz)); }
		}
		public static int LengthSyKraj
        {
			get { return _LengthSyKraj; }
        }
		public string SyKraj	{
            get { return _SyKraj; }
            set { SetProperty(ref _SyKraj, value, nameof(SyKraj)); OnPropertyChanged(nameof(SyKraj_OPIS)); }
        }
		public string SyKraj_OPIS {
            get
            {
                // Same lazy pattern as LpGmina_OPIS, keyed by the country code and resolved
                // through XPanstwa.DajObiekt.
                if (_SyKraj_OPIS == null && SyKraj != null)
                {
                    GetSyKraj_Opis();
                }

                return _SyKraj_OPIS;
            }
            set { SetProperty(ref _SyKraj_OPIS, value, nameof(SyKraj_OPIS)); }
        }
        public async Task<Result<XPanstwa>> GetSyKraj_Object() => await XPanstwa.DajObiekt(_SyKraj);
        async void GetSyKraj_Opis()
        {
            var opis = await GetSyKraj_Object();
            if (!opis.HasErrors)
            {
                SyKraj_OPIS = opis.Value.DajOpis();
            }
		}

		public static int LengthKomentarzKodPoczt
        {
			get { return _LengthKomentarzKodPoczt; }
        }
		public string KomentarzKodPoczt
		{
			get { return _KomentarzKodPoczt; }
			set { SetProperty(ref _KomentarzKodPoczt, value,nameof(KomentarzKodPoczt)); }
		}
		public static int LengthKomentarzSyWoj
        {
			get { return _LengthKomentarzSyWoj; }
        }
		public string KomentarzSyWoj	{
            get { return _KomentarzSyWoj; }
            set { SetProperty(ref _KomentarzSyWoj, value, nameof(KomentarzSyWoj)); OnPropertyChanged(nameof(KomentarzSyWoj_OPIS)); }
        }
		public string KomentarzSyWoj_OPIS {
            get
            {
                // Same lazy pattern, keyed by KomentarzSyWoj and resolved through
                // XSlWoj.DajObiekt.
                if (_KomentarzSyWoj_OPIS == null && KomentarzSyWoj != null)
                {
                    GetKomentarzSyWoj_Opis();
                }

                return _KomentarzSyWoj_OPIS;
            }
            set { SetProperty(ref _KomentarzSyWoj_OPIS, value, nameof(KomentarzSyWoj_OPIS)); }
        }
        public async Task<Result<XSlWoj>> GetKomentarzSyWoj_Object() => await XSlWoj.DajObiekt(_KomentarzSyWoj);
        async void GetKomentarzSyWoj_Opis()
        {
            var opis = await GetKomentarzSyWoj_Object();
            if (!opis.HasErrors)
            {
                KomentarzSyWoj_OPIS = opis.Value.DajOpis();
            }
		}

		public char MiastoWies
		{
			get { return _MiastoWies; }
			set { SetProperty(ref _MiastoWies, value,nameof(MiastoWies)); OnPropertyChanged(nameof(MiastoWies_OPIS));}
		}
		public string MiastoWies_OPIS
		{
			get
			{
				// The label is computed on every read. For example, 'W' becomes "W", which matches
				// the second pair and gives "Wieś". A code with no match, such as 'X', gives null.
				return MiastoWiesWartosci.Where<Tuple<string, string>>(w => w.Item1 == this.MiastoWies.ToString()).FirstOrDefault()?.Item2;
			}
			// The setter stores the field and raises a notification, but the getter above never
			// reads that field.
			set { SetProperty(ref _MiastoWies_OPIS, value, nameof(MiastoWies_OPIS)); }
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
			get { return this.ModelOpisProsty; }
		}
		/// <summary>
		/// The key is the number as text; for example, NrMiasta 12 gives "12".
		/// </summary>
		public override string ModelKlucz => NrMiasta.ToString();
		public override bool Equals(object obj)
		{
			// GetType must match exactly, so an instance of a derived type never equals an
			// XSlMiast, even with the same number.
			if (obj == null || this.GetType() != obj.GetType()) return false;
			if ((obj as XSlMiast).NrMiasta == NrMiasta) return true;
			return false;
		}
		public override int GetHashCode()
		{
			// The hash comes from the same NrMiasta that Equals compares, so equal objects always
			// produce equal hashes.
			return (NrMiasta.ToString()).GetHashCode();
		}
		public string DajOpis()
		{
			return NMiasta;
		}

		#region Właściwości relacji
		/// <summary>
		/// JsonIgnore keeps this collection out of serialized output. Every read runs a new query
		/// and returns a new collection.
		/// </summary>
		[JsonIgnore]
		public ObservableCollection<XSlKth> XSlMiast_XSlKth_FK2Collection
		{
			get
			{
				// The filter matches contractors whose IdMiejscowosc equals this city's NrMiasta.
				// It goes through XSlKth's parameter-list query.
				var list = new List<FilterParameter>() { new FilterParameter() { Operator = "=", ParameterName = "IdMiejscowosc", Value = this.NrMiasta } };
				var tr = XSlKth.DajWszystkoFilterByParameterList(list);
				// Reading .Result makes the property getter wait for the query to finish. Any
				// error gives null rather than an empty collection.
				if (tr.Result.HasErrors)
				{
					return null;
				}

				return new ObservableCollection<XSlKth>(tr.Result.Value);
			}
		}
		#endregion

		public static async Task<Result<IEnumerable<XSlMiast>>> DajWszystko(SqlTransaction trn = null)
		{
			// In web-app mode the transaction argument travels with the request, and no local
			// connection is used.
			if(Aplikacja.App.IsWebApp)
            {
				return (await WebAPICommonClient.GetResultPOST<Result<IEnumerable<XSlMiast>>>(null, new object[] { trn }));
			}
			try
			{
				var ret = new List<XSlMiast>();
				SqlCommand cmd = GetCommand(trn);
				// ReaderToObject reads columns 0 to 9 by position, so their order here must stay
				// NrMiasta through DataCzas. The three description columns are read by their
				// aliases.
				cmd.CommandText = "SELECT t1.NrMiasta, t1.NMiasta, t1.LpGmina, t1.NazwaKlucz, t1.SyKraj, t1.KomentarzKodPoczt, t1.KomentarzSyWoj, t1.MiastoWies, t1.Oper, t1.DataCzas, t2.NGmina as LpGmina_OPIS, t3.NaPL as SyKraj_OPIS, t4.NWojew as KomentarzSyWoj_OPIS FROM XSlMiast t1 LEFT OUTER JOIN XSlGmin t2 ON t2.LpGmina = t1.LpGmina LEFT OUTER JOIN XPanstwa t3 ON t3.SyKraj = t1.SyKraj LEFT OUTER JOIN XSlWoj t4 ON t4.SyWoj = t1.KomentarzSyWoj " +
					"ORDER BY t1.NMiasta";
				// If the connection is already open, for example under a caller's transaction, it
				// is left open. Otherwise it is opened here and closed again in the finally block.
				bool closeCnn = true;
				if (cmd.Connection.State == System.Data.ConnectionState.Open)
				{
					closeCnn = false;
				} else
				{
					cmd.Connection.Open();
				}
				try
				{
					using (SqlDataReader reader = cmd.ExecuteReader())
					{
						while (reader.Read())
						{
							ret.Add(ReaderToObject(reader));
						}
						reader.Close();
					}
				}
				finally
				{
					// The finally block closes the connection only when this method opened it, and
					// it runs even if reading fails.
					if (closeCnn && cmd.Connection.State == System.Data.ConnectionState.Open)
					{
						cmd.Connection.Close();
					}
				}
				return Result<IEnumerable<XSlMiast>>.Success(ret, "");
			}
			catch (Exception ex)
			{
				// Exceptions are returned as an error Result carrying the message and the
				// exception, so callers check HasErrors instead of catching.
				return Result<IEnumerable<XSlMiast>>.Error("Błąd pobierania danych", ex.Message, ex);
			}
		}
		public static async Task<Result<IEnumerable<XSlMiast>>> DajWszystkoFilterBySyKraj(string _SyKraj, SqlTransaction trn = null)
		{
			if(Aplikacja.App.IsWebApp)
            {
				return (await WebAPICommonClient.GetResultPOST<Result<IEnumerable<XSlMiast>>>(null, new object[] { _SyKraj, trn }));
			}
			try
			{
				var ret = new List<XSlMiast>();
				SqlCommand cmd = GetCommand(trn);
				cmd.CommandText = "SELECT t1.NrMiasta, t1.NMiasta, t1.LpGmina, t1.NazwaKlucz, t1.SyKraj, t1.KomentarzKodPoczt, t1.KomentarzSyWoj, t1.MiastoWies, t1.Oper, t1.DataCzas, t2.NGmina as LpGmina_OPIS, t3.NaPL as SyKraj_OPIS, t4.NWojew as KomentarzSyWoj_OPIS FROM XSlMiast t1 LEFT OUTER JOIN XSlGmin t2 ON t2.LpGmina = t1.LpGmina LEFT OUTER JOIN XPanstwa t3 ON t3.SyKraj = t1.SyKraj LEFT OUTER JOIN XSlWoj t4 ON t4.SyWoj = t1.KomentarzSyWoj " +
					"WHERE t1.SyKraj=@SyKraj "+
					"ORDER BY t1.NMiasta";
				// A null code is sent as DBNull. Under SQL Server's default ANSI null handling, "=
				// NULL" matches no rows, so the list comes back empty.
				cmd.Parameters.AddWithValue("@SyKraj", _SyKraj ?? (object)DBNull.Value);
				bool closeCnn = true;
				if (cmd.Connection.State == System.Data.ConnectionState.Open)
				{
					closeCnn = false;
				} else
				{
					cmd.Connection.Open();
				}
				try
				{
					using (SqlDataReader reader = cmd.ExecuteReader())
					{
						while (reader.Read())
						{
							ret.Add(ReaderToObject(reader));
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
				return Result<IEnumerable<XSlMiast>>.Success(ret, "");
			}
			catch (Exception ex)
			{
				return Result<IEnumerable<XSlMiast>>.Error("Błąd pobierania danych", ex.Message, ex);
			}
		}
		public static async Task<Result<IEnumerable<XSlMiast>>> DajWszystkoFilterByLpGmina(short? _LpGmina, SqlTransaction trn = null)
		{
			if (Aplikacja.App.IsWebApp)
			{
				return (await WebAPICommonClient.GetResultPOST<Result<IEnumerable<XSlMiast>>>(null, new object[] { _LpGmina, trn }));
			}
			try
			{
				var ret = new List<XSlMiast>();
				SqlCommand cmd = GetCommand(trn);
				cmd.CommandText = "SELECT t1.NrMiasta, t1.NMiasta, t1.LpGmina, t1.NazwaKlucz, t1.SyKraj, t1.KomentarzKodPoczt, t1.KomentarzSyWoj, t1.MiastoWies, t1.Oper, t1.DataCzas, t2.NGmina as LpGmina_OPIS, t3.NaPL as SyKraj_OPIS, t4.NWojew as KomentarzSyWoj_OPIS FROM XSlMiast t1 LEFT OUTER JOIN XSlGmin t2 ON t2.LpGmina = t1.LpGmina LEFT OUTER JOIN XPanstwa t3 ON t3.SyKraj = t1.SyKraj LEFT OUTER JOIN XSlWoj t4 ON t4.SyWoj = t1.KomentarzSyWoj " +
					"WHERE t1.LpGmina=@LpGmina " +
					"ORDER BY t1.NMiasta";
				// A null LpGmina is sent as DBNull in the same way. With the default null
				// handling, that returns no rows.
				cmd.Parameters.AddWithValue("@LpGmina", _LpGmina ?? (object)DBNull.Value);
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
						while (reader.Read())
						{
							ret.Add(ReaderToObject(reader));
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
				return Result<IEnumerable<XSlMiast>>.Success(ret, "");
			}
			catch (Exception ex)
			{
				return Result<IEnumerable<XSlMiast>>.Error("Błąd pobierania danych", ex.Message, ex);
			}
		}

		static bool PoprawnyParametr(FilterParameter par)
		{
			// A name may hold only letters, digits and underscores, because it is placed straight
			// into the SQL text. For example, "Id_1" with " like " passes, "Nazwa Klucz" fails on
			// the space, and ">==" fails the operator list.
			return !string.IsNullOrEmpty(par.ParameterName) && par.ParameterName.All(c => char.IsLetterOrDigit(c) || c == '_')
				&& par.Operator != null && DozwoloneOperatory.Contains(par.Operator.Trim().ToUpperInvariant());
		}

		public static async Task<Result<IEnumerable<XSlMiast>>> DajWszystkoFilterByParameterList(List<FilterParameter> parameters, SqlTransaction trn = null)
		{
			if (Aplikacja.App.IsWebApp)
			{
				return (await WebAPICommonClient.GetResultPOST<Result<IEnumerable<XSlMiast>>>(null, new object[] { parameters, trn }));
			}
			try
			{
				var ret = new List<XSlMiast>();
				SqlCommand cmd = GetCommand(trn);
				var txtSql = @"SELECT t1.NrMiasta, t1.NMiasta, t1.LpGmina, t1.NazwaKlucz, t1.SyKraj, t1.KomentarzKodPoczt, t1.KomentarzSyWoj, t1.MiastoWies, t1.Oper, t1.DataCzas, t2.NGmina as LpGmina_OPIS, t3.NaPL as SyKraj_OPIS, t4.NWojew as KomentarzSyWoj_OPIS FROM XSlMiast t1 LEFT OUTER JOIN XSlGmin t2 ON t2.LpGmina = t1.LpGmina LEFT OUTER JOIN XPanstwa t3 ON t3.SyKraj = t1.SyKraj LEFT OUTER JOIN XSlWoj t4 ON t4.SyWoj = t1.KomentarzSyWoj";
				// A null or empty list adds no WHERE clause, so every row comes back in NMiasta
				// order, as in DajWszystko.
				if (parameters != null && parameters.Count() > 0)
				{
					bool and = false;
					StringBuilder wr = new StringBuilder();
					wr.Append(txtSql);
					wr.Append(" WHERE ");
					for (int i = 0; i < parameters.Count; i++)
					{
						var par = parameters[i];
						if (!PoprawnyParametr(par))
						{
							// One invalid entry rejects the whole list before any SQL runs. The
							// error Result carries no exception.
							return Result<IEnumerable<XSlMiast>>.Error("Błąd pobierania danych", "Niedozwolony parametr filtra", null);
						}
						if (and) wr.Append(" AND ");
						and = true;
						// The loop index is put in front of the parameter name so the same column
						// can appear more than once. For example, entries 0 and 1 on SyKraj become
						// @0SyKraj and @1SyKraj. The operator is trimmed and set off by spaces.
						wr.Append($"t1.{par.ParameterName} {par.Operator.Trim()} @{i}{par.ParameterName}");
						cmd.Parameters.AddWithValue($"@{i}{par.ParameterName}", par.Value ?? (object)DBNull.Value);
					}
					txtSql = wr.ToString();
				}
				// ORDER BY is added after the optional WHERE clause, so both the filtered and
				// unfiltered queries are sorted by name.
				txtSql += " ORDER BY t1.NMiasta";
				cmd.CommandText = txtSql;
				bool closeCnn = true;
				if (cmd.Connection.State == System.Data.ConnectionState.Open)
				{
					closeCnn = false;
				} else
				{
					cmd.Connection.Open();
				}
				try
				{
					using (SqlDataReader reader = cmd.ExecuteReader())
					{
						while (reader.Read())
						{
							ret.Add(ReaderToObject(reader));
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
				return Result<IEnumerable<XSlMiast>>.Success(ret, "");
			}
			catch (Exception ex)
			{
				return Result<IEnumerable<XSlMiast>>.Error("Błąd pobierania danych", ex.Message, ex);
			}
		}

		/// <summary>
		/// Unlike the list methods, this one has no catch block, so connection or SQL exceptions
		/// reach the caller instead of becoming an error Result.
		/// </summary>
		public static async Task<Result<XSlMiast>> DajObiekt(short _NrMiasta, SqlTransaction trn = null)
		{
			if(Aplikacja.App.IsWebApp)
            {
				return (await WebAPICommonClient.GetResultPOST<Result<XSlMiast>>(null, new object[] { _NrMiasta, trn }));
			}
			XSlMiast ret = null;
			SqlCommand cmd = GetCommand(trn);
			cmd.CommandText = "SELECT t1.NrMiasta, t1.NMiasta, t1.LpGmina, t1.NazwaKlucz, t1.SyKraj, t1.KomentarzKodPoczt, t1.KomentarzSyWoj, t1.MiastoWies, t1.Oper, t1.DataCzas, t2.NGmina as LpGmina_OPIS, t3.NaPL as SyKraj_OPIS, t4.NWojew as KomentarzSyWoj_OPIS FROM XSlMiast t1 LEFT OUTER JOIN XSlGmin t2 ON t2.LpGmina = t1.LpGmina LEFT OUTER JOIN XPanstwa t3 ON t3.SyKraj = t1.SyKraj LEFT OUTER JOIN XSlWoj t4 ON t4.SyWoj = t1.KomentarzSyWoj " +
					"WHERE t1.NrMiasta=@NrMiasta";
			cmd.Parameters.AddWithValue("@NrMiasta", _NrMiasta);
			bool closeCnn = true;
			if (cmd.Connection.State == System.Data.ConnectionState.Open)
			{
				closeCnn = false;
			} else
			{
				cmd.Connection.Open();
			}
			try
			{
				using (SqlDataReader reader = cmd.ExecuteReader())
				{
					// NrMiasta is matched by equality, so only the first row read is used.
					if (reader.Read())
					{
						ret = ReaderToObject(reader);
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
			if (ret != null) return Result<XSlMiast>.Success(ret, "");
			// A missing row is reported with the code "OBJECTNOTFOUND", not with a null success
			// value.
			return Result<XSlMiast>.Error("OBJECTNOTFOUND", "", null);
		}

		public static async Task<Result<XSlMiast>> DajObiekt(object _Obiekt)
		{
			// Any object with a NrMiasta member works here. The member is read at run time through
			// dynamic and cast to short; a missing member or a failed cast throws.
			return await DajObiekt((short)((dynamic)_Obiekt).NrMiasta);
		}
		public async Task<Result<XSlMiast>> Dodaj(SqlTransaction trn = null)
		{
			if(Aplikacja.App.IsWebApp)
            {
				return (await WebAPICommonClient.GetResultPOST<Result<XSlMiast>>(this as IModel, new object[] { trn }));
			}
			string ret = "";
			if (ret != "")
			{
				return Result<XSlMiast>.Error(ret, "RECORDNOTINSERTED", null);
			}
			// When the caller supplies no transaction, the method creates one and is responsible
			// for committing or rolling it back. A caller's transaction is never committed here.
			var internalTransaction = false;
			if (trn == null)
			{
				trn = GetTransaction();
				internalTransaction = true;
			}
			SqlCommand cmd = GetCommand(trn);
			cmd.CommandText = "INSERT INTO XSlMiast(NrMiasta, NMiasta, LpGmina, NazwaKlucz, SyKraj, KomentarzKodPoczt, KomentarzSyWoj, MiastoWies, Oper, DataCzas) " +
				"VALUES (@NrMiasta, @NMiasta, @LpGmina, @NazwaKlucz, @SyKraj, @KomentarzKodPoczt, @KomentarzSyWoj, @MiastoWies, @Oper, @DataCzas)";
			cmd.Parameters.AddWithValue("@NrMiasta", NrMiasta);
			cmd.Parameters.AddWithValue("@NMiasta", NMiasta ?? (object)DBNull.Value);
			cmd.Parameters.AddWithValue("@LpGmina", LpGmina ?? (object)DBNull.Value);
			cmd.Parameters.AddWithValue("@NazwaKlucz", NazwaKlucz ?? (object)DBNull.Value);
			cmd.Parameters.AddWithValue("@SyKraj", SyKraj ?? (object)DBNull.Value);
			cmd.Parameters.AddWithValue("@KomentarzKodPoczt", KomentarzKodPoczt ?? (object)DBNull.Value);
			cmd.Parameters.AddWithValue("@KomentarzSyWoj", (object)KomentarzSyWoj ?? DBNull.Value);
			// MiastoWies is passed as a char, while the NMiasta-style string fields map null to
			// DBNull.
			cmd.Parameters.AddWithValue("@MiastoWies", MiastoWies);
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
			Result<XSlMiast> r = null;
			try
			{
				var rcx = cmd.ExecuteNonQuery();
				if (rcx > 0)
				{
					r = Result<XSlMiast>.Success(this, "");
				}
				else
					r = Result<XSlMiast>.Error("Nie dopisano pozycji", "RECORDNOTINSERTED", null);
				// An owned transaction is committed only when at least one row was inserted; zero
				// rows roll it back.
				if (internalTransaction)
				{
					if (rcx > 0)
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
				r = Result<XSlMiast>.Error(ex.Message, "RECORDNOTINSERTED", ex);
			}
			finally
			{
				// The connection is closed when this method opened it or when it owns the
				// transaction, so it is not left open after an internal commit.
				if (closeCnn || internalTransaction)
					if (cmd.Connection.State == System.Data.ConnectionState.Open)
					{
						cmd.Connection.Close();
					}
			}
			return r;
		}

		/// <summary>
		/// The row is found by its old number, so the update can also change NrMiasta itself. For
		/// example, _OldNrMiasta 5 with NrMiasta 7 renumbers row 5 to 7.
		/// </summary>
		public async Task<Result<XSlMiast>> Zmien(short _OldNrMiasta, SqlTransaction trn = null)
		{
			if(Aplikacja.App.IsWebApp)
            {
				return (await WebAPICommonClient.GetResultPOST<Result<XSlMiast>>(this as IModel, new object[] { _OldNrMiasta, trn }));
			}
			string ret = "";
			if (ret != "")
			{
				return Result<XSlMiast>.Error(ret, "RECORDNOTMODIFIED", null);
			}
			bool internalTransaction = false;
			if (trn == null)
			{
				trn = GetTransaction();
				internalTransaction = true;
			}
			SqlCommand cmd = GetCommand(trn);
			cmd.CommandText = "UPDATE XSlMiast SET NrMiasta=@NrMiasta, NMiasta=@NMiasta, LpGmina=@LpGmina, NazwaKlucz=@NazwaKlucz, SyKraj=@SyKraj, KomentarzKodPoczt=@KomentarzKodPoczt, KomentarzSyWoj=@KomentarzSyWoj, MiastoWies=@MiastoWies, Oper=@Oper, DataCzas=@DataCzas " +
				"WHERE NrMiasta=@OldNrMiasta";
			cmd.Parameters.AddWithValue("@NrMiasta", NrMiasta);
			cmd.Parameters.AddWithValue("@NMiasta", NMiasta ?? (object)DBNull.Value);
			cmd.Parameters.AddWithValue("@LpGmina", LpGmina ?? (object)DBNull.Value);
			cmd.Parameters.AddWithValue("@NazwaKlucz", NazwaKlucz ?? (object)DBNull.Value);
			cmd.Parameters.AddWithValue("@SyKraj", SyKraj ?? (object)DBNull.Value);
			cmd.Parameters.AddWithValue("@KomentarzKodPoczt", KomentarzKodPoczt ?? (object)DBNull.Value);
			cmd.Parameters.AddWithValue("@KomentarzSyWoj", (object)KomentarzSyWoj ?? DBNull.Value);
			cmd.Parameters.AddWithValue("@MiastoWies", MiastoWies);
			cmd.Parameters.AddWithValue("@Oper", Oper ?? (object)DBNull.Value);
			cmd.Parameters.AddWithValue("@DataCzas", (object)DataCzas ?? DBNull.Value);
			// @OldNrMiasta is used only in the WHERE clause. @NrMiasta sets the new value.
			cmd.Parameters.AddWithValue("@OldNrMiasta", _OldNrMiasta);
			bool closeCnn = true;
			if (cmd.Connection.State == System.Data.ConnectionState.Open)
			{
				closeCnn = false;
			}
			else
			{
				cmd.Connection.Open();
			}
			Result<XSlMiast> r = null;
			try
			{
				var rcx = cmd.ExecuteNonQuery();
				if (rcx > 0)
				{
					r = Result<XSlMiast>.Success(this, "");
				}
				else
					r = Result<XSlMiast>.Error("Nie zmieniono żadnej pozycji", "RECORDNOTMODIFIED", null);
				// This follows the same rule as Dodaj: an owned transaction commits only when the
				// UPDATE touched at least one row.
				if (internalTransaction)
				{
					if (rcx > 0)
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
				r = Result<XSlMiast>.Error(ex.Message, "RECORDNOTMODIFIED", ex);
			}
			finally
			{
				if (closeCnn || internalTransaction)
					if (cmd.Connection.State == System.Data.ConnectionState.Open)
					{
						cmd.Connection.Close();
					}
			}
			return r;
		}

		public async Task<Result<bool>> Usun(SqlTransaction trn = null)
		{
			if(Aplikacja.App.IsWebApp)
            {
				return (await WebAPICommonClient.GetResultPOST<Result<bool>>(this as IModel, new object[] { trn }));
			}
			string ret = "";
			if (ret != "")
			{
				return Result<bool>.Error(ret, "RECORDNOTDELETED", null);
			}
			bool internalTransaction = false;
			if (trn == null)
			{
				trn = GetTransaction();
				internalTransaction = true;
			}
			Result<bool> r = null;
			bool closeCnn = true;
			SqlCommand cmd = null;
			// The operator and time stamps are set before the delete, so the row is updated with
			// them first.
			this.Oper = Aplikacja.App.Login;
			this.DataCzas = DateTime.Now;
			try
			{
				// Zmien runs inside the same transaction. Because trn is not null when passed,
				// Zmien does not commit or roll back itself; this method decides for both
				// statements.
				await Zmien(this.NrMiasta, trn);
				cmd = GetCommand(trn);
				cmd.CommandText = "DELETE FROM XSlMiast WHERE NrMiasta=@NrMiasta";
				cmd.Parameters.AddWithValue("@NrMiasta", NrMiasta);
				if (cmd.Connection.State == System.Data.ConnectionState.Open)
				{
					closeCnn = false;
				}
				else
				{
					cmd.Connection.Open();
				}
				// The DELETE runs after the UPDATE on the same transaction, and rcx counts only
				// the deleted rows.
				var rcx = cmd.ExecuteNonQuery();
				if (rcx > 0)
				{
					r = Result<bool>.Success(true, "");
				}
				else
					r = Result<bool>.Error("Nie usunięto żadnej pozycji", "RECORDNOTDELETED", null);
				if (internalTransaction)
				{
					if (rcx > 0)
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
				r = Result<bool>.Error(ex.Message, "RECORDNOTDELETED", ex);
			}
			finally
			{
				// cmd may still be null if Zmien threw before the DELETE command was built, so it
				// is checked before the connection is touched.
				if (closeCnn || internalTransaction)
					if (cmd != null && cmd.Connection.State == System.Data.ConnectionState.Open)
					{
						cmd.Connection.Close();
					}
			}
			return r;
		}
        /// <summary>
        /// The positional mode expects the column layout of this class's SELECT statements. The
        /// name-based mode suits readers whose columns may be in another order or missing.
        /// </summary>
        public static XSlMiast ReaderToObject(SqlDataReader reader, bool uzyjNazwKolumnZamiastIndexow = false)
        {
			var ret = new XSlMiast();
			int indx = -1;
			if (!uzyjNazwKolumnZamiastIndexow)
			{
				// Positions 0 to 9 follow the SELECT list: NrMiasta, NMiasta, LpGmina, NazwaKlucz,
				// SyKraj, KomentarzKodPoczt, KomentarzSyWoj, MiastoWies, Oper and DataCzas.
				indx = 0; if (!(reader.IsDBNull(indx))) ret.NrMiasta = reader.GetInt16(indx);
				indx++; if (!(reader.IsDBNull(indx))) ret.NMiasta = reader.GetString(indx);
				indx++; if (!(reader.IsDBNull(indx))) ret.LpGmina = reader.GetInt16(indx);
				indx++; if (!(reader.IsDBNull(indx))) ret.NazwaKlucz = reader.GetString(indx);
				indx++; if (!(reader.IsDBNull(indx))) ret.SyKraj = reader.GetString(indx);
				indx++; if (!(reader.IsDBNull(indx))) ret.KomentarzKodPoczt = reader.GetString(indx);
				indx++; if (!(reader.IsDBNull(indx))) ret.KomentarzSyWoj = reader.GetString(indx);
				// Only the first character of the stored text is kept. For example, "W" becomes
				// 'W'.
				indx++; if (!(reader.IsDBNull(indx))) ret.MiastoWies = reader.GetString(indx).ToCharArray()[0];
				indx++; if (!(reader.IsDBNull(indx))) ret.Oper = reader.GetString(indx);
				indx++; if (!(reader.IsDBNull(indx))) ret.DataCzas = reader.GetDateTime(indx);
				indx++;
			}
			else
			{
				// GetOrdinal throws when a column is missing. The catch turns that into -1, so the
				// field is skipped and keeps its default.
				try { indx = reader.GetOrdinal("NrMiasta"); } catch { indx = -1; }
				if (indx >= 0 && !(reader.IsDBNull(indx))) ret.NrMiasta = reader.GetInt16(indx++);
				try { indx = reader.GetOrdinal("NMiasta"); } catch { indx = -1; }
				if (indx >= 0 && !(reader.IsDBNull(indx))) ret.NMiasta = reader.GetString(indx++);
				try { indx = reader.GetOrdinal("LpGmina"); } catch { indx = -1; }
				if (indx >= 0 && !(reader.IsDBNull(indx))) ret.LpGmina = reader.GetInt16(indx++);
				try { indx = reader.GetOrdinal("NazwaKlucz"); } catch { indx = -1; }
				if (indx >= 0 && !(reader.IsDBNull(indx))) ret.NazwaKlucz = reader.GetString(indx++);
				try { indx = reader.GetOrdinal("SyKraj"); } catch { indx = -1; }
				if (indx >= 0 && !(reader.IsDBNull(indx))) ret.SyKraj = reader.GetString(indx++);
				try { indx = reader.GetOrdinal("KomentarzKodPoczt"); } catch { indx = -1; }
				if (indx >= 0 && !(reader.IsDBNull(indx))) ret.KomentarzKodPoczt = reader.GetString(indx++);
				try { indx = reader.GetOrdinal("KomentarzSyWoj"); } catch { indx = -1; }
				if (indx >= 0 && !(reader.IsDBNull(indx))) ret.KomentarzSyWoj = reader.GetString(indx++);
				try { indx = reader.GetOrdinal("MiastoWies"); } catch { indx = -1; }
				if (indx >= 0 && !(reader.IsDBNull(indx))) ret.MiastoWies = reader.GetString(indx).ToCharArray()[0];
				try { indx = reader.GetOrdinal("Oper"); } catch { indx = -1; }
				if (indx >= 0 && !(reader.IsDBNull(indx))) ret.Oper = reader.GetString(indx++);
				try { indx = reader.GetOrdinal("DataCzas"); } catch { indx = -1; }
				if (indx >= 0 && !(reader.IsDBNull(indx))) ret.DataCzas = reader.GetDateTime(indx);
			}
			// In both modes the three description aliases are read by name, so the reader must
			// include them. Setting them through the setters fills the caches, and the lazy
			// getters then skip their lookups.
			indx = reader.GetOrdinal("LpGmina_OPIS"); if (indx >= 0 && !(reader.IsDBNull(indx))) ret.LpGmina_OPIS = reader.GetString(indx); 
			indx = reader.GetOrdinal("SyKraj_OPIS"); if (indx >= 0 && !(reader.IsDBNull(indx))) ret.SyKraj_OPIS = reader.GetString(indx); 
			indx = reader.GetOrdinal("KomentarzSyWoj_OPIS"); if (indx >= 0 && !(reader.IsDBNull(indx))) ret.KomentarzSyWoj_OPIS = reader.GetString(indx); 
			return ret;
        }
		/// <summary>
		/// The row must contain every column named below, but not the description columns, so all
		/// three _OPIS caches stay null and load lazily when read.
		/// </summary>
		public static XSlMiast DataRow2Entity(DataRow row)
		{
			var ret = new XSlMiast();
			if (!row.IsNull("NrMiasta")) ret.NrMiasta = (short)row["NrMiasta"];
			if (!row.IsNull("NMiasta")) ret.NMiasta = (string)row["NMiasta"];
			// A null LpGmina is set explicitly, so the setter still raises its notifications.
			if (!row.IsNull("LpGmina")) ret.LpGmina = (short?)row["LpGmina"];
			else ret.LpGmina = null;
			if (!row.IsNull("NazwaKlucz")) ret.NazwaKlucz = (string)row["NazwaKlucz"];
			if (!row.IsNull("SyKraj")) ret.SyKraj = (string)row["SyKraj"];
			if (!row.IsNull("KomentarzKodPoczt")) ret.KomentarzKodPoczt = (string)row["KomentarzKodPoczt"];
			if (!row.IsNull("KomentarzSyWoj")) ret.KomentarzSyWoj = (string)row["KomentarzSyWoj"];
			else ret.KomentarzSyWoj = null;
			// The first character of the column's text is kept, whether it holds a char or a string.
			if (!row.IsNull("MiastoWies")) ret.MiastoWies = row["MiastoWies"].ToString()[0];
			if (!row.IsNull("Oper")) ret.Oper = (string)row["Oper"];
			if (!row.IsNull("DataCzas")) ret.DataCzas = (DateTime)row["DataCzas"];
			return ret;
		}
	}
}
