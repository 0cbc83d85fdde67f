/*
 * Maps one row of a work table in the INFRA database to an object with twelve typed columns and
 * reads, inserts, updates and deletes that row through DataEngine. Values come in through the Read
 * methods or property setters; each setter marks its column dirty and raises that column's update
 * event when the value changes. Write picks Insert or Update from whether a four-part key (Numer,
 * TypRozchodu, SySlow, SyKth) has been captured by ReadIdentity or Insert. Update sends only the
 * dirty columns and finds the row by that captured key. All SQL goes to the table named by a
 * static list that every instance shares, so SetSource and ResetSource calls must be paired.
 */
namespace Faktura.Model {
	using C1.Win.C1FlexGrid;
	using System;
	using QuabeVo.Database;
	using QuabeVo.Lang;

	public class TableROBWydSprzed : ISqlTable {
		/// <summary>
		/// Every DataEngine built in this class gets this database name, including the one from
		/// GetSource.
		/// </summary>
		private static string databaseName = "INFRA";
		/// <summary>
		/// Public and static, so assigning it renames the table for all instances whenever no
		/// SetSource entry is active; GetName always returns this value and ignores SetSource.
		/// </summary>
		public static string origSourceName = "ROBWydrSprzed";
		/// <summary>
		/// Used as a stack: SetSource pushes and ResetSource pops. It is static, so a push made for
		/// one task changes the table used by every instance until it is popped.
		/// </summary>
		private static System.Collections.Generic.List<string> tempSourceName = new System.Collections.Generic.List<string>();

		/// <summary>
		/// SetSource and ResetSource keep a shared static list of table names. While the list holds
		/// any entry, the last one added names the table for every instance; the original name is
		/// used only when the list is empty.
		/// </summary>
		private string SourceName { get { return TableROBWydSprzed.tempSourceName.Count > 0 ? TableROBWydSprzed.tempSourceName[TableROBWydSprzed.tempSourceName.Count - 1] : TableROBWydSprzed.origSourceName; } }
		/// <summary>
		/// The table name is joined into the SQL text, not passed as a parameter, so every
		/// statement here uses this form instead of SourceName.
		/// </summary>
		private string SQLSafeSourceName { get { return DataEngine.MakeSafeName(SourceName); } }

		/// <summary>
		/// The three query settings stay null until SetWhereFilter, SetFields or SetOrder is
		/// called, and GetSource passes them on unchanged.
		/// </summary>
		private string whereFilter = null;
		private string fields = null;
		private string order = null;

		/// <summary>
		/// Set by ReadIdentity and cleared by ResetIdentity; when present, Update copies each value
		/// it writes into this row so a bound view shows the change without reloading.
		/// </summary>
		private System.Data.DataRowView dataRowView = null;

		/// <summary>
		/// The key as it stands in the database; null means no key is known yet, and then Write
		/// inserts instead of updating.
		/// </summary>
		private System.Nullable<int> identityNumer = null;
		private string identityTypRozchodu = null;
		private string identitySySlow = null;
		private string identitySyKth = null;

		#region "field_Numer"
		public virtual string FormatNumer { get { return TableROBWydSprzed.format_Numer; } }
		const string format_Numer = "####";
		public int field_Numer;
		public bool isDirty_Numer = false;
		/// <summary>
		/// When the value actually changes, the setter stores it, sets the dirty flag and then
		/// raises the event, so handlers already see the new value and the flag; assigning the same
		/// value changes nothing and raises no event.
		/// </summary>
		public virtual int Numer { get { return field_Numer; } set { if (field_Numer != value) { field_Numer = value; isDirty_Numer = true; if (eventUpdate_Numer != null) { eventUpdate_Numer(this, null); } } } }
		public virtual string Numer_String { get { return Language.Str(Numer, format_Numer); } set { Numer = Language.ValInt(value, TableROBWydSprzed.format_Numer); } }
		#endregion

		#region "field_TypRozchodu"
		/// <summary>
		/// Starts from Language.ZeroStr applied to an empty string with the column format, the same
		/// normalisation the setter uses, so the first assignment compares like with like.
		/// </summary>
		public string field_TypRozchodu = Language.ZeroStr("", format_TypRozchodu);
		/// <summary>
		/// Lists two values, but nothing in this class checks TypRozchodu against it; the setter
		/// takes any string.
		/// </summary>
		public string[] range_TypRozchodu = new string[2]{
		"Sprzedane",
		"Wydane"
		};
		public virtual string FormatTypRozchodu { get { return TableROBWydSprzed.format_TypRozchodu; } }
		const string format_TypRozchodu = "X";
		public bool isDirty_TypRozchodu = false;
		/// <summary>
		/// The comparison is against the value after Language.ZeroStr with the format, so an input
		/// that normalises to the stored text counts as unchanged and does not mark the field
		/// dirty.
		/// </summary>
		public virtual string TypRozchodu { get { return field_TypRozchodu; } set { if (field_TypRozchodu != Language.ZeroStr(value, format_TypRozchodu)) { field_TypRozchodu = Language.ZeroStr(value, format_TypRozchodu); isDirty_TypRozchodu = true; if (eventUpdate_TypRozchodu != null) { eventUpdate_TypRozchodu(this, null); } } } }
		#endregion

		#region "field_SymbDok"
		public string field_SymbDok = Language.ZeroStr("", format_SymbDok);
		public virtual string FormatSymbDok { get { return TableROBWydSprzed.format_SymbDok; } }
		const string format_SymbDok = "XXXXX";
		public bool isDirty_SymbDok = false;
		public virtual string SymbDok { get { return field_SymbDok; } set { if (field_SymbDok != Language.ZeroStr(value, TableROBWydSprzed.format_SymbDok)) { field_SymbDok = Language.ZeroStr(value, TableROBWydSprzed.format_SymbDok); isDirty_SymbDok = true; if (eventUpdate_SymbDok != null) { eventUpdate_SymbDok(this, null); } } } }
		#endregion

		#region "field_NrDokum"
		public virtual string FormatNrDokum { get { return TableROBWydSprzed.format_NrDokum; } }
		const string format_NrDokum = "######";
		public int field_NrDokum;
		public bool isDirty_NrDokum = false;
		public virtual int NrDokum { get { return field_NrDokum; } set { if (field_NrDokum != value) { field_NrDokum = value; isDirty_NrDokum = true; if (eventUpdate_NrDokum != null) { eventUpdate_NrDokum(this, null); } } } }
		public virtual string NrDokum_String { get { return Language.Str(NrDokum, format_NrDokum); } set { NrDokum = Language.ValInt(value, TableROBWydSprzed.format_NrDokum); } }
		#endregion

		#region "field_Ilosc"
		public virtual string FormatIlosc { get { return TableROBWydSprzed.format_Ilosc; } }
		const string format_Ilosc = "######";
		public int field_Ilosc;
		public bool isDirty_Ilosc = false;
		public virtual int Ilosc { get { return field_Ilosc; } set { if (field_Ilosc != value) { field_Ilosc = value; isDirty_Ilosc = true; if (eventUpdate_Ilosc != null) { eventUpdate_Ilosc(this, null); } } } }
		public virtual string Ilosc_String { get { return Language.Str(Ilosc, format_Ilosc); } set { Ilosc = Language.ValInt(value, TableROBWydSprzed.format_Ilosc); } }
		#endregion

		#region "field_Cena"
		public virtual string FormatCena { get { return TableROBWydSprzed.format_Cena; } }
		const string format_Cena = "N#########.#####";
		public decimal field_Cena;
		public bool isDirty_Cena = false;
		/// <summary>
		/// The value is compared and stored after Numbers.Round(value, 5), the same scale as the
		/// decimal(14,5) column.
		/// </summary>
		public virtual decimal Cena { get { return field_Cena; } set { if (field_Cena != Numbers.Round(value, 5)) { field_Cena = Numbers.Round(value, 5); isDirty_Cena = true; if (eventUpdate_Cena != null) { eventUpdate_Cena(this, null); } } } }
		/// <summary>
		/// Parsing goes through Language.ValDec with 0M passed as its last argument.
		/// </summary>
		public virtual string Cena_String { get { return Language.Str(Cena, format_Cena); } set { Cena = Language.ValDec(value, format_Cena, 0M); } }
		#endregion

		#region "field_SySlow"
		public string field_SySlow = Language.ZeroStr("", format_SySlow);
		public virtual string FormatSySlow { get { return TableROBWydSprzed.format_SySlow; } }
		const string format_SySlow = "UUU";
		public bool isDirty_SySlow = false;
		public virtual string SySlow { get { return field_SySlow; } set { if (field_SySlow != Language.ZeroStr(value, format_SySlow)) { field_SySlow = Language.ZeroStr(value, format_SySlow); isDirty_SySlow = true; if (eventUpdate_SySlow != null) { eventUpdate_SySlow(this, null); } } } }
		#endregion

		#region "field_SyKth"
		public string field_SyKth = Language.ZeroStr("", format_SyKth);
		public virtual string FormatSyKth { get { return TableROBWydSprzed.format_SyKth; } }
		const string format_SyKth = "XXXXXXXXXXXXXXX";
		public bool isDirty_SyKth = false;
		public virtual string SyKth { get { return field_SyKth; } set { if (field_SyKth != Language.ZeroStr(value, format_SyKth)) { field_SyKth = Language.ZeroStr(value, format_SyKth); isDirty_SyKth = true; if (eventUpdate_SyKth != null) { eventUpdate_SyKth(this, null); } } } }
		#endregion

		#region "field_IloscZwrot"
		public virtual string FormatIloscZwrot { get { return TableROBWydSprzed.format_IloscZwrot; } }
		const string format_IloscZwrot = "######";
		public int field_IloscZwrot;
		public bool isDirty_IloscZwrot = false;
		public virtual int IloscZwrot { get { return field_IloscZwrot; } set { if (field_IloscZwrot != value) { field_IloscZwrot = value; isDirty_IloscZwrot = true; if (eventUpdate_IloscZwrot != null) { eventUpdate_IloscZwrot(this, null); } } } }
		public virtual string IloscZwrot_String { get { return Language.Str(IloscZwrot, format_IloscZwrot); } set { IloscZwrot = Language.ValInt(value, TableROBWydSprzed.format_IloscZwrot); } }
		#endregion

		#region "field_Data_dokum"
		public virtual string FormatData_dokum { get { return TableROBWydSprzed.format_Data_dokum; } }
		const string format_Data_dokum = "DD/MM/YYYYZ";
		/// <summary>
		/// Begins at Dates.InitialDate; the datetime column is not null, so this value is sent if
		/// the date is never set.
		/// </summary>
		public System.DateTime field_Data_dokum = Dates.InitialDate;
		public bool isDirty_Data_dokum = false;
		public virtual System.DateTime Data_dokum { get { return field_Data_dokum; } set { if (field_Data_dokum != value) { field_Data_dokum = value; isDirty_Data_dokum = true; if (eventUpdate_Data_dokum != null) { eventUpdate_Data_dokum(this, null); } } } }
		public virtual string Data_dokum_String { get { return Language.Str(Data_dokum, format_Data_dokum); } set { Data_dokum = Language.DVal(value, format_Data_dokum); } }
		#endregion

		#region "field_PoleN"
		public virtual string FormatPoleN { get { return TableROBWydSprzed.format_PoleN; } }
		const string format_PoleN = "######";
		public int field_PoleN;
		public bool isDirty_PoleN = false;
		public virtual int PoleN { get { return field_PoleN; } set { if (field_PoleN != value) { field_PoleN = value; isDirty_PoleN = true; if (eventUpdate_PoleN != null) { eventUpdate_PoleN(this, null); } } } }
		public virtual string PoleN_String { get { return Language.Str(PoleN, format_PoleN); } set { PoleN = Language.ValInt(value, TableROBWydSprzed.format_PoleN); } }
		#endregion

		#region "field_PoleA"
		public string field_PoleA = Language.ZeroStr("", format_PoleA);
		public virtual string FormatPoleA { get { return TableROBWydSprzed.format_PoleA; } }
		const string format_PoleA = "XXXXXXXXXXXXXXXXXXXX";
		public bool isDirty_PoleA = false;
		public virtual string PoleA { get { return field_PoleA; } set { if (field_PoleA != Language.ZeroStr(value, format_PoleA)) { field_PoleA = Language.ZeroStr(value, format_PoleA); isDirty_PoleA = true; if (eventUpdate_PoleA != null) { eventUpdate_PoleA(this, null); } } } }
		#endregion

		#region "identity functions"
		/// <summary>
		/// With the key cleared, HasIdentity returns true and the next Write inserts a new row;
		/// dirty flags and field values are left as they are.
		/// </summary>
		public virtual void ResetIdentity ( ) {
			this.dataRowView = null;
			this.identityNumer = null;
			this.identityTypRozchodu = null;
			this.identitySySlow = null;
			this.identitySyKth = null;
		}

		/// <summary>
		/// Keeps the row view and copies the four key columns as they are in the database, so a
		/// later Update finds the row even if key fields are edited before it; other columns are
		/// not read here.
		/// </summary>
		public virtual void ReadIdentity ( System.Data.DataRowView dataRowView ) {
			this.dataRowView = dataRowView;
			this.identityNumer = Storage.DbIntegerToInt(dataRowView["Numer"]);
			this.identityTypRozchodu = Storage.DbStringToString(dataRowView["TypRozchodu"]);
			this.identitySySlow = Storage.DbStringToString(dataRowView["SySlow"]);
			this.identitySyKth = Storage.DbStringToString(dataRowView["SyKth"]);
		}

		/// <summary>
		/// Called only from Insert, so a newly inserted row can be updated by its own key on the
		/// next Write.
		/// </summary>
		void UpdateIdentity ( ) {
			this.identityNumer = field_Numer;
			this.identityTypRozchodu = field_TypRozchodu;
			this.identitySySlow = field_SySlow;
			this.identitySyKth = field_SyKth;
		}
		#endregion

		#region "read sql functions"
		/// <summary>
		/// Each Read method goes through the property setter, so loading a different value marks
		/// the field dirty and raises its event; call ResetDirty after loading if loaded values
		/// should not count as changes.
		/// </summary>
		public virtual void ReadNumer ( System.Data.DataRowView dataRowView ) {
			this.Numer = Storage.DbIntegerToInt(dataRowView["Numer"])
;;
		}
		public virtual void ReadTypRozchodu ( System.Data.DataRowView dataRowView ) {
			this.TypRozchodu = Storage.DbStringToString(dataRowView["TypRozchodu"])
;;
		}
		public virtual void ReadSymbDok ( System.Data.DataRowView dataRowView ) {
			this.SymbDok = Storage.DbStringToString(dataRowView["SymbDok"])
;;
		}
		public virtual void ReadNrDokum ( System.Data.DataRowView dataRowView ) {
			this.NrDokum = Storage.DbIntegerToInt(dataRowView["NrDokum"])
;;
		}
		public virtual void ReadIlosc ( System.Data.DataRowView dataRowView ) {
			this.Ilosc = Storage.DbIntegerToInt(dataRowView["Ilosc"])
;;
		}
		public virtual void ReadCena ( System.Data.DataRowView dataRowView ) {
			this.Cena = Storage.DbNumberToDecimal(dataRowView["Cena"])
;;
		}
		public virtual void ReadSySlow ( System.Data.DataRowView dataRowView ) {
			this.SySlow = Storage.DbStringToString(dataRowView["SySlow"])
;;
		}
		public virtual void ReadSyKth ( System.Data.DataRowView dataRowView ) {
			this.SyKth = Storage.DbStringToString(dataRowView["SyKth"])
;;
		}
		public virtual void ReadIloscZwrot ( System.Data.DataRowView dataRowView ) {
			this.IloscZwrot = Storage.DbIntegerToInt(dataRowView["IloscZwrot"])
;;
		}
		public virtual void ReadData_dokum ( System.Data.DataRowView dataRowView ) {
			// The database column has no space while the property and the registered name are
			// written differently, so the column name here must stay as in GetStructure.
			this.Data_dokum = Storage.DbDateToDate(dataRowView["Datadokum"])
;;
		}
		public virtual void ReadPoleN ( System.Data.DataRowView dataRowView ) {
			this.PoleN = Storage.DbIntegerToInt(dataRowView["PoleN"])
;;
		}
		public virtual void ReadPoleA ( System.Data.DataRowView dataRowView ) {
			this.PoleA = Storage.DbStringToString(dataRowView["PoleA"])
;;
		}
		#endregion

		#region "prepare sql fields"
		/// <summary>
		/// An explicit decimal-to-int cast drops the fraction toward zero (12.9 gives 12, -3.7
		/// gives -3) and throws OverflowException outside the int range.
		/// </summary>
		public virtual object PrepareNumer ( decimal val ) {
			return ((int)(val));
		}
		/// <summary>
		/// A null input gives null; any other value is turned into decimal by
		/// Storage.NumberToDecimal and passed to the decimal overload.
		/// </summary>
		public virtual object PrepareNumer ( object val ) {
			if ( val == null ) return null;
			return PrepareNumer(Storage.NumberToDecimal(val));
		}
		public virtual object PrepareTypRozchodu ( string val ) {
			return Storage.StringToDbString(val);
		}
		public virtual object PrepareTypRozchodu ( object val ) {
			if ( val == null ) return null;
			// A direct cast, so a non-string value throws InvalidCastException instead of being
			// converted.
			return PrepareTypRozchodu((string)val);
		}
		public virtual object PrepareSymbDok ( string val ) {
			return Storage.StringToDbString(val);
		}
		public virtual object PrepareSymbDok ( object val ) {
			if ( val == null ) return null;
			return PrepareSymbDok((string)val);
		}
		public virtual object PrepareNrDokum ( decimal val ) {
			return ((int)(val));
		}
		public virtual object PrepareNrDokum ( object val ) {
			if ( val == null ) return null;
			return PrepareNrDokum(Storage.NumberToDecimal(val));
		}
		public virtual object PrepareIlosc ( decimal val ) {
			return ((int)(val));
		}
		public virtual object PrepareIlosc ( object val ) {
			if ( val == null ) return null;
			return PrepareIlosc(Storage.NumberToDecimal(val));
		}
		/// <summary>
		/// Returned as given, without the five-place rounding the Cena setter applies.
		/// </summary>
		public virtual object PrepareCena ( decimal val ) {
			return val;
		}
		public virtual object PrepareCena ( object val ) {
			if ( val == null ) return null;
			return PrepareCena(Storage.NumberToDecimal(val));
		}
		public virtual object PrepareSySlow ( string val ) {
			return Storage.StringToDbString(val);
		}
		public virtual object PrepareSySlow ( object val ) {
			if ( val == null ) return null;
			return PrepareSySlow((string)val);
		}
		public virtual object PrepareSyKth ( string val ) {
			return Storage.StringToDbString(val);
		}
		public virtual object PrepareSyKth ( object val ) {
			if ( val == null ) return null;
			return PrepareSyKth((string)val);
		}
		public virtual object PrepareIloscZwrot ( decimal val ) {
			return ((int)(val));
		}
		public virtual object PrepareIloscZwrot ( object val ) {
			if ( val == null ) return null;
			return PrepareIloscZwrot(Storage.NumberToDecimal(val));
		}
		public virtual object PrepareData_dokum ( System.DateTime val ) {
			return Storage.DateToDbDate(val);
		}
		public virtual object PrepareData_dokum ( object val ) {
			if ( val == null ) return null;
			// Unboxing needs a boxed DateTime; any other type throws InvalidCastException.
			return PrepareData_dokum((System.DateTime)val);
		}
		public virtual object PreparePoleN ( decimal val ) {
			return ((int)(val));
		}
		public virtual object PreparePoleN ( object val ) {
			if ( val == null ) return null;
			return PreparePoleN(Storage.NumberToDecimal(val));
		}
		public virtual object PreparePoleA ( string val ) {
			return Storage.StringToDbString(val);
		}
		public virtual object PreparePoleA ( object val ) {
			if ( val == null ) return null;
			return PreparePoleA((string)val);
		}
		#endregion

		#region "register sql fields"
		/// <summary>
		/// Registers a getter, a setter that goes through the property (normalisation, dirty flag,
		/// event), a raw setter that writes the field directly and skips all three, and a dirty
		/// check.
		/// </summary>
		public virtual void RegisterNumer ( FieldStack reflect ) {
			reflect.Register(
				"Numer", "ROBWydSprzed", typeof(int),
				delegate ( ) { return this.Numer; },
				delegate ( object val ) { this.Numer = ((int)(val)); },
				delegate ( object val ) { this.field_Numer = ((int)(val)); },
				delegate ( ) { return this.isDirty_Numer; });
		}
		public virtual void RegisterTypRozchodu ( FieldStack reflect ) {
			reflect.Register(
				"TypRozchodu", "ROBWydSprzed", typeof(string),
				delegate ( ) { return this.TypRozchodu; },
				delegate ( object val ) { this.TypRozchodu = (string)(val); },
				delegate ( object val ) { this.field_TypRozchodu = (string)(val); },
				delegate ( ) { return this.isDirty_TypRozchodu; });
		}
		public virtual void RegisterSymbDok ( FieldStack reflect ) {
			reflect.Register(
				"SymbDok", "ROBWydSprzed", typeof(string),
				delegate ( ) { return this.SymbDok; },
				delegate ( object val ) { this.SymbDok = (string)(val); },
				delegate ( object val ) { this.field_SymbDok = (string)(val); },
				delegate ( ) { return this.isDirty_SymbDok; });
		}
		public virtual void RegisterNrDokum ( FieldStack reflect ) {
			reflect.Register(
				"NrDokum", "ROBWydSprzed", typeof(int),
				delegate ( ) { return this.NrDokum; },
				delegate ( object val ) { this.NrDokum = ((int)(val)); },
				delegate ( object val ) { this.field_NrDokum = ((int)(val)); },
				delegate ( ) { return this.isDirty_NrDokum; });
		}
		public virtual void RegisterIlosc ( FieldStack reflect ) {
			reflect.Register(
				"Ilosc", "ROBWydSprzed", typeof(int),
				delegate ( ) { return this.Ilosc; },
				delegate ( object val ) { this.Ilosc = ((int)(val)); },
				delegate ( object val ) { this.field_Ilosc = ((int)(val)); },
				delegate ( ) { return this.isDirty_Ilosc; });
		}
		public virtual void RegisterCena ( FieldStack reflect ) {
			reflect.Register(
				"Cena", "ROBWydSprzed", typeof(decimal),
				delegate ( ) { return this.Cena; },
				delegate ( object val ) { this.Cena = ((decimal)(val)); },
				delegate ( object val ) { this.field_Cena = ((decimal)(val)); },
				delegate ( ) { return this.isDirty_Cena; });
		}
		public virtual void RegisterSySlow ( FieldStack reflect ) {
			reflect.Register(
				"SySlow", "ROBWydSprzed", typeof(string),
				delegate ( ) { return this.SySlow; },
				delegate ( object val ) { this.SySlow = (string)(val); },
				delegate ( object val ) { this.field_SySlow = (string)(val); },
				delegate ( ) { return this.isDirty_SySlow; });
		}
		public virtual void RegisterSyKth ( FieldStack reflect ) {
			reflect.Register(
				"SyKth", "ROBWydSprzed", typeof(string),
				delegate ( ) { return this.SyKth; },
				delegate ( object val ) { this.SyKth = (string)(val); },
				delegate ( object val ) { this.field_SyKth = (string)(val); },
				delegate ( ) { return this.isDirty_SyKth; });
		}
		public virtual void RegisterIloscZwrot ( FieldStack reflect ) {
			reflect.Register(
				"IloscZwrot", "ROBWydSprzed", typeof(int),
				delegate ( ) { return this.IloscZwrot; },
				delegate ( object val ) { this.IloscZwrot = ((int)(val)); },
				delegate ( object val ) { this.field_IloscZwrot = ((int)(val)); },
				delegate ( ) { return this.isDirty_IloscZwrot; });
		}
		public virtual void RegisterData_dokum ( FieldStack reflect ) {
			reflect.Register(
				"Data dokum", "ROBWydSprzed", typeof(System.DateTime),
				delegate ( ) { return this.Data_dokum; },
				delegate ( object val ) { this.Data_dokum = ((System.DateTime)(val)); },
				delegate ( object val ) { this.field_Data_dokum = ((System.DateTime)(val)); },
				delegate ( ) { return this.isDirty_Data_dokum; });
		}
		public virtual void RegisterPoleN ( FieldStack reflect ) {
			reflect.Register(
				"PoleN", "ROBWydSprzed", typeof(int),
				delegate ( ) { return this.PoleN; },
				delegate ( object val ) { this.PoleN = ((int)(val)); },
				delegate ( object val ) { this.field_PoleN = ((int)(val)); },
				delegate ( ) { return this.isDirty_PoleN; });
		}
		public virtual void RegisterPoleA ( FieldStack reflect ) {
			reflect.Register(
				"PoleA", "ROBWydSprzed", typeof(string),
				delegate ( ) { return this.PoleA; },
				delegate ( object val ) { this.PoleA = (string)(val); },
				delegate ( object val ) { this.field_PoleA = (string)(val); },
				delegate ( ) { return this.isDirty_PoleA; });
		}
		#endregion

		#region "other functions"
		/// <summary>
		/// Returns the original table name even while SetSource has a temporary name active.
		/// </summary>
		public virtual string GetName ( ) { return TableROBWydSprzed.origSourceName; }
		public virtual string GetDatabase ( ) { return TableROBWydSprzed.databaseName; }

		/// <summary>
		/// The column types match the CREATE TABLE text in CreateTable; the third argument is the
		/// name used with FieldStack.Register, which differs from the column name only for the date
		/// column.
		/// </summary>
		public virtual System.Collections.Generic.List<SqlColumn> GetStructure () {
			return new System.Collections.Generic.List<SqlColumn>() {
				new SqlColumn("Numer", "int not null", "Numer"),
				new SqlColumn("TypRozchodu", "varchar(1) not null", "TypRozchodu"),
				new SqlColumn("SymbDok", "varchar(5) not null", "SymbDok"),
				new SqlColumn("NrDokum", "int not null", "NrDokum"),
				new SqlColumn("Ilosc", "int not null", "Ilosc"),
				new SqlColumn("Cena", "decimal(14,5) not null", "Cena"),
				new SqlColumn("SySlow", "varchar(3) not null", "SySlow"),
				new SqlColumn("SyKth", "varchar(15) not null", "SyKth"),
				new SqlColumn("IloscZwrot", "int not null", "IloscZwrot"),
				new SqlColumn("Datadokum", "datetime not null", "Data dokum"),
				new SqlColumn("PoleN", "int not null", "PoleN"),
				new SqlColumn("PoleA", "varchar(20) not null", "PoleA")
			};
		}

		/// <summary>
		/// True when at least one column has been changed through its setter since the last
		/// ResetDirty; a fresh instance returns false.
		/// </summary>
		public virtual bool IsDirty ( ) {
			if ( false
				|| isDirty_Numer
				|| isDirty_TypRozchodu
				|| isDirty_SymbDok
				|| isDirty_NrDokum
				|| isDirty_Ilosc
				|| isDirty_Cena
				|| isDirty_SySlow
				|| isDirty_SyKth
				|| isDirty_IloscZwrot
				|| isDirty_Data_dokum
				|| isDirty_PoleN
				|| isDirty_PoleA
			) { return true; }
			return false;
		}

		/// <summary>
		/// Neither Insert nor Update calls this, so after a write the flags stay set until the
		/// caller clears them.
		/// </summary>
		public virtual void ResetDirty () {
			isDirty_Numer = false;
			isDirty_TypRozchodu = false;
			isDirty_SymbDok = false;
			isDirty_NrDokum = false;
			isDirty_Ilosc = false;
			isDirty_Cena = false;
			isDirty_SySlow = false;
			isDirty_SyKth = false;
			isDirty_IloscZwrot = false;
			isDirty_Data_dokum = false;
			isDirty_PoleN = false;
			isDirty_PoleA = false;
		}

		/// <summary>
		/// Pushes a table name that then wins over every earlier entry and over origSourceName for
		/// all instances.
		/// </summary>
		public static void SetSource(string source) { TableROBWydSprzed.tempSourceName.Add(source); }
		/// <summary>
		/// Pops the most recent name; calling it with no pending SetSource makes RemoveAt(-1) throw
		/// ArgumentOutOfRangeException.
		/// </summary>
		public static void ResetSource() { TableROBWydSprzed.tempSourceName.RemoveAt(TableROBWydSprzed.tempSourceName.Count - 1); }

		public virtual void SetFields(string fields) { this.fields = fields; }
		public virtual void SetOrder(string order) { this.order = order; }
		public virtual void SetWhereFilter(string whereFilter) { this.whereFilter = whereFilter; }
		/// <summary>
		/// The table name is read when this is called, so a DataEngine built before SetSource keeps
		/// the old name.
		/// </summary>
		public virtual QuabeVo.Database.DataEngine GetSource() { return new DataEngine(TableROBWydSprzed.databaseName, fields, this.SQLSafeSourceName, whereFilter, order); }
		#endregion

		#region "key functions"
		/// <summary>
		/// Matches the three numbered branches in GetKey.
		/// </summary>
		public virtual int KeyCount() {
			return 3;
		}

		/// <summary>
		/// Returns an ORDER BY list; with normalOrder false every column gets DESC, for example key
		/// 3 gives "Numer DESC, SymbDok DESC, NrDokum DESC".
		/// </summary>
		public virtual string GetKey(int keyNumber, bool normalOrder) {
			if (keyNumber == 1)
			{
				if(normalOrder)
					return "Numer, TypRozchodu, SySlow, SyKth";
				else
					return "Numer DESC, TypRozchodu DESC, SySlow DESC, SyKth DESC";
			}
			if (keyNumber == 2)
			{
				if(normalOrder)
					return "SySlow, SyKth, Numer";
				else
					return "SySlow DESC, SyKth DESC, Numer DESC";
			}
			if (keyNumber == 3)
			{
				if(normalOrder)
					return "Numer, SymbDok, NrDokum";
				else
					return "Numer DESC, SymbDok DESC, NrDokum DESC";
			}

			// Any number other than 1, 2 or 3, including 0, falls back to key 1, which has the
			// same columns as the WHERE clause of Update and Delete.
			if(normalOrder)
				return "Numer, TypRozchodu, SySlow, SyKth";
			else
				return "Numer DESC, TypRozchodu DESC, SySlow DESC, SyKth DESC";
		}
		#endregion

		#region "write functions"
		/// <summary>
		/// Creates the table only when no table of that name is listed in
		/// INFORMATION_SCHEMA.TABLES; an existing table is left as it is, even if its columns
		/// differ.
		/// </summary>
		public virtual void CreateTable ( ) {
			DataEngine dataEngine = new DataEngine(TableROBWydSprzed.databaseName,
				"IF NOT EXISTS (SELECT 1 FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME=@TableName) " +
				"CREATE TABLE " + this.SQLSafeSourceName + " (Numer int not null, TypRozchodu varchar(1) not null, SymbDok varchar(5) not null, NrDokum int not null, Ilosc int not null, Cena decimal(14,5) not null, SySlow varchar(3) not null, SyKth varchar(15) not null, IloscZwrot int not null, Datadokum datetime not null, PoleN int not null, PoleA varchar(20) not null)");
			// The existence check binds the plain SourceName as a parameter, while CREATE TABLE
			// uses the escaped name.
			dataEngine.AddKnown("TableName", this.SourceName);
			dataEngine.Execute();
		}

		/// <summary>
		/// Returns true when any key part is missing, that is when the row has not yet been read or
		/// inserted; Write takes this as a sign to insert.
		/// </summary>
		public virtual bool HasIdentity ( ) { return (null == identityNumer || null == identityTypRozchodu || null == identitySySlow || null == identitySyKth); }

		/// <summary>
		/// After ReadIdentity or a successful Insert this goes to Update; after ResetIdentity or on
		/// a new instance it goes to Insert.
		/// </summary>
		public virtual void Write ( ) {
			if ( HasIdentity() ) {
				this.Insert();
			} else {
				this.Update();
			}
		}

		/// <summary>
		/// Sends all twelve columns, whether dirty or not, with strings and the date passed through
		/// Storage conversions first.
		/// </summary>
		public virtual void Insert ( ) {
			DataEngine dataEngine = new DataEngine(TableROBWydSprzed.databaseName,
				"INSERT INTO " + this.SQLSafeSourceName + " (Numer, TypRozchodu, SymbDok, NrDokum, Ilosc, Cena, SySlow, SyKth, IloscZwrot, Datadokum, PoleN, PoleA) VALUES (@Numer, @TypRozchodu, @SymbDok, @NrDokum, @Ilosc, @Cena, @SySlow, @SyKth, @IloscZwrot, @Datadokum, @PoleN, @PoleA); SELECT SCOPE_IDENTITY();");
			dataEngine.AddKnown("Numer", Numer);
			dataEngine.AddKnown("TypRozchodu", Storage.StringToDbString(TypRozchodu));
			dataEngine.AddKnown("SymbDok", Storage.StringToDbString(SymbDok));
			dataEngine.AddKnown("NrDokum", NrDokum);
			dataEngine.AddKnown("Ilosc", Ilosc);
			dataEngine.AddKnown("Cena", Cena);
			dataEngine.AddKnown("SySlow", Storage.StringToDbString(SySlow));
			dataEngine.AddKnown("SyKth", Storage.StringToDbString(SyKth));
			dataEngine.AddKnown("IloscZwrot", IloscZwrot);
			dataEngine.AddKnown("Datadokum", Storage.DateToDbDate(Data_dokum));
			dataEngine.AddKnown("PoleN", PoleN);
			dataEngine.AddKnown("PoleA", Storage.StringToDbString(PoleA));

			// Runs the statement through DataEngine.InitSource instead of Execute; the result of
			// the appended SELECT SCOPE_IDENTITY() is not read here.
			dataEngine.InitSource();
			// The key is taken from the current field values, so the next Write updates this row;
			// dirty flags are not cleared.
			this.UpdateIdentity();
		}

		public virtual void Update ( ) {
			DataEngine dataEngine = new DataEngine(TableROBWydSprzed.databaseName);

			// With no captured key there is no row to find, so Update does nothing; Write sends
			// such records to Insert instead.
			if ( null == identityNumer || null == identityTypRozchodu || null == identitySySlow || null == identitySyKth ) { return; }
			System.Text.StringBuilder clause = new System.Text.StringBuilder();

			// Each dirty column adds a parameter and a "col=@col" part, with ", " before every
			// part but the first; if only Ilosc and Cena are dirty the clause becomes
			// "Ilosc=@Ilosc, [Cena]=@Cena".
			if(isDirty_Numer) {
				object val = Numer;
				dataEngine.AddKnown("Numer", val);
				if ( clause.Length > 0 ) { clause.Append(", "); }
				clause.Append("Numer=@Numer");
				// The same converted value sent to the database is written into the bound row, so
				// the row and the table agree after Execute.
				if ( dataRowView != null ) { dataRowView["Numer"] = val; }
			}
			if(isDirty_TypRozchodu) {
				object val = Storage.StringToDbString(TypRozchodu);
				dataEngine.AddKnown("TypRozchodu", val);
				if ( clause.Length > 0 ) { clause.Append(", "); }
				clause.Append("TypRozchodu=@TypRozchodu");
				if ( dataRowView != null ) { dataRowView["TypRozchodu"] = val; }
			}
			if(isDirty_SymbDok) {
				object val = Storage.StringToDbString(SymbDok);
				dataEngine.AddKnown("SymbDok", val);
				if ( clause.Length > 0 ) { clause.Append(", "); }
				clause.Append("SymbDok=@SymbDok");
				if ( dataRowView != null ) { dataRowView["SymbDok"] = val; }
			}
			if(isDirty_NrDokum) {
				object val = NrDokum;
				dataEngine.AddKnown("NrDokum", val);
				if ( clause.Length > 0 ) { clause.Append(", "); }
				clause.Append("NrDokum=@NrDokum");
				if ( dataRowView != null ) { dataRowView["NrDokum"] = val; }
			}
			if(isDirty_Ilosc) {
				object val = Ilosc;
				dataEngine.AddKnown("Ilosc", val);
				if ( clause.Length > 0 ) { clause.Append(", "); }
				clause.Append("Ilosc=@Ilosc");
				if ( dataRowView != null ) { dataRowView["Ilosc"] = val; }
			}
			if(isDirty_Cena) {
				object val = Cena;
				dataEngine.AddKnown("Cena", val);
				if ( clause.Length > 0 ) { clause.Append(", "); }
				clause.Append("[Cena]=@Cena");
				if ( dataRowView != null ) { dataRowView["Cena"] = val; }
			}
			if(isDirty_SySlow) {
				object val = Storage.StringToDbString(SySlow);
				dataEngine.AddKnown("SySlow", val);
				if ( clause.Length > 0 ) { clause.Append(", "); }
				clause.Append("SySlow=@SySlow");
				if ( dataRowView != null ) { dataRowView["SySlow"] = val; }
			}
			if(isDirty_SyKth) {
				object val = Storage.StringToDbString(SyKth);
				dataEngine.AddKnown("SyKth", val);
				if ( clause.Length > 0 ) { clause.Append(", "); }
				clause.Append("SyKth=@SyKth");
				if ( dataRowView != null ) { dataRowView["SyKth"] = val; }
			}
			if(isDirty_IloscZwrot) {
				object val = IloscZwrot;
				dataEngine.AddKnown("IloscZwrot", val);
				if ( clause.Length > 0 ) { clause.Append(", "); }
				clause.Append("IloscZwrot=@IloscZwrot");
				if ( dataRowView != null ) { dataRowView["IloscZwrot"] = val; }
			}
			if(isDirty_Data_dokum) {
				object val = Storage.DateToDbDate(Data_dokum);
				dataEngine.AddKnown("Datadokum", val);
				if ( clause.Length > 0 ) { clause.Append(", "); }
				clause.Append("Datadokum=@Datadokum");
				if ( dataRowView != null ) { dataRowView["Datadokum"] = val; }
			}
			if(isDirty_PoleN) {
				object val = PoleN;
				dataEngine.AddKnown("PoleN", val);
				if ( clause.Length > 0 ) { clause.Append(", "); }
				clause.Append("PoleN=@PoleN");
				if ( dataRowView != null ) { dataRowView["PoleN"] = val; }
			}
			if(isDirty_PoleA) {
				object val = Storage.StringToDbString(PoleA);
				dataEngine.AddKnown("PoleA", val);
				if ( clause.Length > 0 ) { clause.Append(", "); }
				clause.Append("PoleA=@PoleA");
				if ( dataRowView != null ) { dataRowView["PoleA"] = val; }
			}

			// When no column is dirty the statement is never run, though values were still written
			// into the bound row for any dirty ones, which in that case is none.
			if ( clause.Length > 0 ) {
				dataEngine.AddKnown("KeyNumer", identityNumer.Value);
				dataEngine.AddKnown("KeyTypRozchodu", Storage.StringToDbString(identityTypRozchodu));
				dataEngine.AddKnown("KeySySlow", Storage.StringToDbString(identitySySlow));
				dataEngine.AddKnown("KeySyKth", Storage.StringToDbString(identitySyKth));
				// The WHERE uses the key captured earlier, not the current fields, so a changed
				// key column is found under its old key; this method does not refresh the stored
				// key afterwards.
				dataEngine.SetSQL("UPDATE " + this.SQLSafeSourceName + " SET " + clause + " WHERE Numer=@KeyNumer AND TypRozchodu=@KeyTypRozchodu AND SySlow=@KeySySlow AND SyKth=@KeySyKth");
				dataEngine.Execute();
			}
		}

		/// <summary>Deletes every record: the work file starts empty on each run of the task that builds it.</summary>
		public virtual void DeleteAll ( ) {
			// Empties whichever table SourceName names at this moment, so under an active
			// SetSource the temporary table is emptied, not the original one.
			new DataEngine(TableROBWydSprzed.databaseName, "DELETE FROM " + this.SQLSafeSourceName).Execute();
		}

		/// <summary>
		/// identityNumer.Value throws InvalidOperationException when no key is held, so
		/// ReadIdentity or Insert must come first; the instance keeps its key after the delete.
		/// </summary>
		public virtual void Delete ( ) {
			DataEngine dataEngine = new DataEngine(TableROBWydSprzed.databaseName);
			dataEngine.AddKnown("KeyNumer", identityNumer.Value);
			dataEngine.AddKnown("KeyTypRozchodu", Storage.StringToDbString(identityTypRozchodu));
			dataEngine.AddKnown("KeySySlow", Storage.StringToDbString(identitySySlow));
			dataEngine.AddKnown("KeySyKth", Storage.StringToDbString(identitySyKth));
			dataEngine.SetSQL("DELETE FROM " + this.SQLSafeSourceName + " WHERE Numer=@KeyNumer AND TypRozchodu=@KeyTypRozchodu AND SySlow=@KeySySlow AND SyKth=@KeySyKth");

			dataEngine.Execute();
		}
		#endregion

		#region "events"
		/// <summary>
		/// Each event is raised by its property setter only on a real change, with a null
		/// EventArgs, after the field and its dirty flag are set.
		/// </summary>
		public event EventHandler eventUpdate_Numer;
		public event EventHandler eventUpdate_TypRozchodu;
		public event EventHandler eventUpdate_SymbDok;
		public event EventHandler eventUpdate_NrDokum;
		public event EventHandler eventUpdate_Ilosc;
		public event EventHandler eventUpdate_Cena;
		public event EventHandler eventUpdate_SySlow;
		public event EventHandler eventUpdate_SyKth;
		public event EventHandler eventUpdate_IloscZwrot;
		public event EventHandler eventUpdate_Data_dokum;
		public event EventHandler eventUpdate_PoleN;
		public event EventHandler eventUpdate_PoleA;
		#endregion
	}
}
