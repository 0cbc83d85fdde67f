/*
 * Maps one row of the FAGOperac table in the INFRA database to an object with fifteen typed
 * properties, tracks which of them changed, and writes them back with parameterised SQL through
 * DataEngine. Each property setter normalises its value and, only when the value really changes,
 * sets a per-column dirty flag and raises a matching event. ReadIdentity captures the four-column
 * key (Rok, Numer, SymbDok, NrDokum) of a loaded row. Write then chooses Insert when that key is
 * absent and Update otherwise. Update sends only the dirty columns and finds the row by the
 * captured key. A static name stack lets SetSource redirect the table name used by the SQL of
 * every instance until ResetSource.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using QuabeVo.Database;
using QuabeVo.Lang;

namespace Faktura.Model
{
  /// <summary>
  /// An instance is not tied to a stored row until ReadIdentity or Insert fills the identity
  /// fields; until then Write inserts.
  /// </summary>
  public class TableFAGOperac : ISqlTable
  {
    /// <summary>
    /// Passed to every DataEngine this class builds, in GetSource, CreateTable, Insert, Update and
    /// Delete alike.
    /// </summary>
    private static string databaseName = "INFRA";
    /// <summary>
    /// Default table name; GetName returns it even while SetSource has pushed another name.
    /// </summary>
    private static string origSourceName = "FAGOperac";
    /// <summary>
    /// Static, so one list is shared by every instance. It acts as a stack of overriding table
    /// names, and an empty list means the default name applies.
    /// </summary>
    private static List<string> tempSourceName = new List<string>();
    /// <summary>
    /// These three SQL fragments are passed unchanged to DataEngine by GetSource and stay null
    /// until their setters are called.
    /// </summary>
    private string whereFilter;
    private string fields;
    private string order;
    /// <summary>
    /// The row view the record was read from; Update writes changed values back into it so the
    /// bound view matches the database. Null after ResetIdentity, or when the record was never
    /// read.
    /// </summary>
    private DataRowView dataRowView;
    /// <summary>
    /// Key values as they stand in the database row. Update and Delete match by these, not by the
    /// current properties, so changing a key property still locates the old row. A null part means
    /// no stored row is known.
    /// </summary>
    private int? identityRok;
    private int? identityNumer;
    private string identitySymbDok;
    private int? identityNrDokum;

    /// <summary>
    /// The newest SetSource entry is at the end of the list, and that entry is the one read.
    /// So with nested SetSource calls, the name that was pushed last stays in effect until its
    /// matching ResetSource.
    /// </summary>
    private string SourceName
    {
      // Example: after SetSource("A") and then SetSource("B"), the name is B; one ResetSource
      // brings back A, and a second brings back the default.
      get { return tempSourceName.Count > 0 ? tempSourceName[tempSourceName.Count - 1] : origSourceName; }
    }

    private string SQLSafeSourceName
    {
      // Every SQL string built in this class embeds this form of the name; only the existence
      // check in CreateTable compares the raw SourceName.
      get { return DataEngine.MakeSafeName(SourceName); }
    }

    private const string format_Rok = "####";

    /// <summary>
    /// The Format getters are virtual, so a subclass can report a different mask, but the _String
    /// properties in this class read the constants directly, not these getters.
    /// </summary>
    public virtual string FormatRok
    {
      get { return format_Rok; }
    }

    /// <summary>
    /// Public backing field; writing it directly skips the dirty flag and the update event, which
    /// is what the raw setter registered in RegisterRok relies on.
    /// </summary>
    public int field_Rok;
    public bool isDirty_Rok;

    public virtual int Rok
    {
      get { return field_Rok; }
      set
      {
        // Assigning the current value is a no-op: no dirty flag and no event, so reloading an
        // unchanged value leaves IsDirty false.
        if (field_Rok != value)
        {
          field_Rok = value;
          isDirty_Rok = true;
          // The field is stored before the event fires, so handlers that read Rok see the new
          // value.
          if (eventUpdate_Rok != null)
            eventUpdate_Rok(this, null);
        }
      }
    }

    public virtual string Rok_String
    {
      // Text form through Language with the mask; the setter parses with the same mask and goes
      // through Rok, so dirty tracking and the event still apply.
      get { return Language.Str(Rok, format_Rok); }
      set { Rok = Language.ValInt(value, format_Rok); }
    }

    private const string format_Numer = "####";

    public virtual string FormatNumer
    {
      get { return format_Numer; }
    }

    public int field_Numer;
    public bool isDirty_Numer;

    public virtual int Numer
    {
      get { return field_Numer; }
      set
      {
        if (field_Numer != value)
        {
          field_Numer = value;
          isDirty_Numer = true;
          if (eventUpdate_Numer != null)
            eventUpdate_Numer(this, null);
        }
      }
    }

    public virtual string Numer_String
    {
      get { return Language.Str(Numer, format_Numer); }
      set { Numer = Language.ValInt(value, format_Numer); }
    }

    /// <summary>
    /// Starts as the normalised empty string the setter would produce, so assigning "" to a new
    /// record compares equal and does not mark it dirty.
    /// </summary>
    public string field_SymbDok = Language.ZeroStr("", format_SymbDok);

    /// <summary>
    /// Five mask characters, the same width as the varchar(5) SymbDok column in GetStructure and
    /// CreateTable.
    /// </summary>
    private const string format_SymbDok = "XXXXX";

    public virtual string FormatSymbDok
    {
      get { return format_SymbDok; }
    }

    public bool isDirty_SymbDok;

    public virtual string SymbDok
    {
      get { return field_SymbDok; }
      set
      {
        // The incoming value is normalised with Language.ZeroStr before the comparison, so only a
        // change that survives normalisation marks the field dirty; the stored value is the
        // normalised one, not the caller's string.
        if (field_SymbDok != Language.ZeroStr(value, format_SymbDok))
        {
          field_SymbDok = Language.ZeroStr(value, format_SymbDok);
          isDirty_SymbDok = true;
          if (eventUpdate_SymbDok != null)
            eventUpdate_SymbDok(this, null);
        }
      }
    }

    private const string format_NrDokum = "######";

    public virtual string FormatNrDokum
    {
      get { return format_NrDokum; }
    }

    public int field_NrDokum;
    public bool isDirty_NrDokum;

    public virtual int NrDokum
    {
      get { return field_NrDokum; }
      set
      {
        if (field_NrDokum != value)
        {
          field_NrDokum = value;
          isDirty_NrDokum = true;
          if (eventUpdate_NrDokum != null)
            eventUpdate_NrDokum(this, null);
        }
      }
    }

    public virtual string NrDokum_String
    {
      get { return Language.Str(NrDokum, format_NrDokum); }
      set { NrDokum = Language.ValInt(value, format_NrDokum); }
    }

    private const string format_Ilosc = "######";

    public virtual string FormatIlosc
    {
      get { return format_Ilosc; }
    }

    public int field_Ilosc;
    public bool isDirty_Ilosc;

    public virtual int Ilosc
    {
      get { return field_Ilosc; }
      set
      {
        if (field_Ilosc != value)
        {
          field_Ilosc = value;
          isDirty_Ilosc = true;
          if (eventUpdate_Ilosc != null)
            eventUpdate_Ilosc(this, null);
        }
      }
    }

    public virtual string Ilosc_String
    {
      get { return Language.Str(Ilosc, format_Ilosc); }
      set { Ilosc = Language.ValInt(value, format_Ilosc); }
    }

    private const string format_Cena = "N#########.#####";

    public virtual string FormatCena
    {
      get { return format_Cena; }
    }

    public decimal field_Cena;
    public bool isDirty_Cena;

    public virtual decimal Cena
    {
      get { return field_Cena; }
      set
      {
        // The value is rounded to five places before both the comparison and the store, matching
        // the decimal(14,5) column. Example: with 2.5 stored, assigning 2.500001 rounds to 2.50000
        // and compares equal, so neither the dirty flag nor the event is touched.
        if (field_Cena != Numbers.Round(value, 5))
        {
          field_Cena = Numbers.Round(value, 5);
          isDirty_Cena = true;
          if (eventUpdate_Cena != null)
            eventUpdate_Cena(this, null);
        }
      }
    }

    public virtual string Cena_String
    {
      get { return Language.Str(Cena, format_Cena); }
      set { Cena = Language.ValDec(value, format_Cena); }
    }

    public string field_SySlow = Language.ZeroStr("", format_SySlow);

    /// <summary>
    /// Three mask characters, as wide as the varchar(3) SySlow column.
    /// </summary>
    private const string format_SySlow = "UUU";

    public virtual string FormatSySlow
    {
      get { return format_SySlow; }
    }

    public bool isDirty_SySlow;

    public virtual string SySlow
    {
      get { return field_SySlow; }
      set
      {
        if (field_SySlow != Language.ZeroStr(value, format_SySlow))
        {
          field_SySlow = Language.ZeroStr(value, format_SySlow);
          isDirty_SySlow = true;
          if (eventUpdate_SySlow != null)
            eventUpdate_SySlow(this, null);
        }
      }
    }

    public string field_SyKth = Language.ZeroStr("", format_SyKth);

    private const string format_SyKth = "XXXXXXXXXXXXXXX";

    public virtual string FormatSyKth
    {
      get { return format_SyKth; }
    }

    public bool isDirty_SyKth;

    public virtual string SyKth
    {
      get { return field_SyKth; }
      set
      {
        if (field_SyKth != Language.ZeroStr(value, format_SyKth))
        {
          field_SyKth = Language.ZeroStr(value, format_SyKth);
          isDirty_SyKth = true;
          if (eventUpdate_SyKth != null)
            eventUpdate_SyKth(this, null);
        }
      }
    }

    public string field_WystawilSymbol = Language.ZeroStr("", format_WystawilSymbol);

    private const string format_WystawilSymbol = "UUUUUUUUUU";

    public virtual string FormatWystawilSymbol
    {
      get { return format_WystawilSymbol; }
    }

    public bool isDirty_WystawilSymbol;

    public virtual string WystawilSymbol
    {
      get { return field_WystawilSymbol; }
      set
      {
        if (field_WystawilSymbol != Language.ZeroStr(value, format_WystawilSymbol))
        {
          field_WystawilSymbol = Language.ZeroStr(value, format_WystawilSymbol);
          isDirty_WystawilSymbol = true;
          if (eventUpdate_WystawilSymbol != null)
            eventUpdate_WystawilSymbol(this, null);
        }
      }
    }

    public string field_WystawilNazwa = Language.ZeroStr("", format_WystawilNazwa);

    private const string format_WystawilNazwa = "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX";

    public virtual string FormatWystawilNazwa
    {
      get { return format_WystawilNazwa; }
    }

    public bool isDirty_WystawilNazwa;

    public virtual string WystawilNazwa
    {
      get { return field_WystawilNazwa; }
      set
      {
        if (field_WystawilNazwa != Language.ZeroStr(value, format_WystawilNazwa))
        {
          field_WystawilNazwa = Language.ZeroStr(value, format_WystawilNazwa);
          isDirty_WystawilNazwa = true;
          if (eventUpdate_WystawilNazwa != null)
            eventUpdate_WystawilNazwa(this, null);
        }
      }
    }

    /// <summary>
    /// Starts at Dates.InitialDate, so assigning that same date to a new record does not mark it
    /// dirty.
    /// </summary>
    public DateTime field_DataWystawWZ = Dates.InitialDate;

    private const string format_DataWystawWZ = "##/##/####";

    public virtual string FormatDataWystawWZ
    {
      get { return format_DataWystawWZ; }
    }

    public bool isDirty_DataWystawWZ;

    /// <summary>
    /// Stored in the DataWystaw column, not DataWystawWZ; ReadDataWystawWZ, GetStructure, Insert
    /// and Update all translate between the two names.
    /// </summary>
    public virtual DateTime DataWystawWZ
    {
      get { return field_DataWystawWZ; }
      set
      {
        if (field_DataWystawWZ != value)
        {
          field_DataWystawWZ = value;
          isDirty_DataWystawWZ = true;
          if (eventUpdate_DataWystawWZ != null)
            eventUpdate_DataWystawWZ(this, null);
        }
      }
    }

    public virtual string DataWystawWZ_String
    {
      get { return Language.Str(DataWystawWZ, format_DataWystawWZ); }
      set { DataWystawWZ = Language.DVal(value, format_DataWystawWZ); }
    }

    public DateTime field_DataZwrotu = Dates.InitialDate;

    private const string format_DataZwrotu = "##/##/####";

    public virtual string FormatDataZwrotu
    {
      get { return format_DataZwrotu; }
    }

    public bool isDirty_DataZwrotu;

    public virtual DateTime DataZwrotu
    {
      get { return field_DataZwrotu; }
      set
      {
        if (field_DataZwrotu != value)
        {
          field_DataZwrotu = value;
          isDirty_DataZwrotu = true;
          if (eventUpdate_DataZwrotu != null)
            eventUpdate_DataZwrotu(this, null);
        }
      }
    }

    public virtual string DataZwrotu_String
    {
      get { return Language.Str(DataZwrotu, format_DataZwrotu); }
      set { DataZwrotu = Language.DVal(value, format_DataZwrotu); }
    }

    /// <summary>
    /// Defaults to false, so setting false on a new record leaves the dirty flag clear.
    /// </summary>
    public bool field_WystawionaFaktura;

    private const string format_WystawionaFaktura = "X";

    public virtual string FormatWystawionaFaktura
    {
      get { return format_WystawionaFaktura; }
    }

    public bool isDirty_WystawionaFaktura;

    public virtual bool WystawionaFaktura
    {
      get { return field_WystawionaFaktura; }
      set
      {
        if (field_WystawionaFaktura != value)
        {
          field_WystawionaFaktura = value;
          isDirty_WystawionaFaktura = true;
          if (eventUpdate_WystawionaFaktura != null)
            eventUpdate_WystawionaFaktura(this, null);
        }
      }
    }

    /// <summary>
    /// Public array of the text values that Language.ValBool is given when WystawionaFaktura_String
    /// is parsed. The getter writes the two strings literally, so editing this array changes
    /// parsing but not the displayed text.
    /// </summary>
    public string[] range_WystawionaFaktura = new string[] { "Tak", "Nie" };

    public virtual string WystawionaFaktura_String
    {
      // True gives "Tak" and false gives "Nie".
      get { return WystawionaFaktura ? "Tak" : ((!WystawionaFaktura) ? "Nie" : ""); }
      // The parsed result still goes through the property, so only a real change marks the field
      // dirty.
      set { WystawionaFaktura = Language.ValBool(value, format_WystawionaFaktura, range_WystawionaFaktura, false); }
    }

    private const string format_IloscZwrot = "######";

    public virtual string FormatIloscZwrot
    {
      get { return format_IloscZwrot; }
    }

    public int field_IloscZwrot;
    public bool isDirty_IloscZwrot;

    public virtual int IloscZwrot
    {
      get { return field_IloscZwrot; }
      set
      {
        if (field_IloscZwrot != value)
        {
          field_IloscZwrot = value;
          isDirty_IloscZwrot = true;
          if (eventUpdate_IloscZwrot != null)
            eventUpdate_IloscZwrot(this, null);
        }
      }
    }

    public virtual string IloscZwrot_String
    {
      get { return Language.Str(IloscZwrot, format_IloscZwrot); }
      set { IloscZwrot = Language.ValInt(value, format_IloscZwrot); }
    }

    public string field_OdbieraWZ = Language.ZeroStr("", format_OdbieraWZ);

    private const string format_OdbieraWZ = "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX";

    public virtual string FormatOdbieraWZ
    {
      get { return format_OdbieraWZ; }
    }

    public bool isDirty_OdbieraWZ;

    public virtual string OdbieraWZ
    {
      get { return field_OdbieraWZ; }
      set
      {
        if (field_OdbieraWZ != Language.ZeroStr(value, format_OdbieraWZ))
        {
          field_OdbieraWZ = Language.ZeroStr(value, format_OdbieraWZ);
          isDirty_OdbieraWZ = true;
          if (eventUpdate_OdbieraWZ != null)
            eventUpdate_OdbieraWZ(this, null);
        }
      }
    }

    /// <summary>
    /// Each event fires after its field has changed, with this record as sender and null event
    /// data. Handlers run synchronously inside the setter, and that includes calls from the Read
    /// methods.
    /// </summary>
    public event EventHandler eventUpdate_Rok;
    public event EventHandler eventUpdate_Numer;
    public event EventHandler eventUpdate_SymbDok;
    public event EventHandler eventUpdate_NrDokum;
    public event EventHandler eventUpdate_Ilosc;
    public event EventHandler eventUpdate_Cena;
    public event EventHandler eventUpdate_SySlow;
    public event EventHandler eventUpdate_SyKth;
    public event EventHandler eventUpdate_WystawilSymbol;
    public event EventHandler eventUpdate_WystawilNazwa;
    public event EventHandler eventUpdate_DataWystawWZ;
    public event EventHandler eventUpdate_DataZwrotu;
    public event EventHandler eventUpdate_WystawionaFaktura;
    public event EventHandler eventUpdate_IloscZwrot;
    public event EventHandler eventUpdate_OdbieraWZ;

    /// <summary>
    /// Detaches the object from any stored row: afterwards HasIdentity reports true and Write
    /// inserts a new row. Property values and dirty flags are left as they are.
    /// </summary>
    public virtual void ResetIdentity()
    {
      dataRowView = null;
      identityRok = null;
      identityNumer = null;
      identitySymbDok = null;
      identityNrDokum = null;
    }

    /// <summary>
    /// Records the key the row has in the database and keeps the view for Update; no other column
    /// is loaded here, that is done by the Read methods. After this call, Update and Delete target
    /// this row.
    /// </summary>
    public virtual void ReadIdentity(DataRowView dataRowView)
    {
      this.dataRowView = dataRowView;
      identityRok = Storage.DbIntegerToInt(dataRowView["Rok"]);
      identityNumer = Storage.DbIntegerToInt(dataRowView["Numer"]);
      identitySymbDok = Storage.DbStringToString(dataRowView["SymbDok"]);
      identityNrDokum = Storage.DbIntegerToInt(dataRowView["NrDokum"]);
    }

    /// <summary>
    /// Called by Insert: the key just written becomes the stored key, so the next Write takes the
    /// Update path.
    /// </summary>
    private void UpdateIdentity()
    {
      identityRok = field_Rok;
      identityNumer = field_Numer;
      identitySymbDok = field_SymbDok;
      identityNrDokum = field_NrDokum;
    }

    /// <summary>
    /// Assigns through the property, so a loaded value that differs from the current one sets the
    /// dirty flag and fires the event; ResetDirty is what clears the flags after a load.
    /// </summary>
    public virtual void ReadRok(DataRowView dataRowView)
    {
      Rok = Storage.DbIntegerToInt(dataRowView["Rok"]);
    }

    public virtual void ReadNumer(DataRowView dataRowView)
    {
      Numer = Storage.DbIntegerToInt(dataRowView["Numer"]);
    }

    public virtual void ReadSymbDok(DataRowView dataRowView)
    {
      SymbDok = Storage.DbStringToString(dataRowView["SymbDok"]);
    }

    public virtual void ReadNrDokum(DataRowView dataRowView)
    {
      NrDokum = Storage.DbIntegerToInt(dataRowView["NrDokum"]);
    }

    public virtual void ReadIlosc(DataRowView dataRowView)
    {
      Ilosc = Storage.DbIntegerToInt(dataRowView["Ilosc"]);
    }

    /// <summary>
    /// Goes through the Cena setter, so the database value is rounded to five places before it is
    /// compared and stored.
    /// </summary>
    public virtual void ReadCena(DataRowView dataRowView)
    {
      Cena = Storage.DbNumberToDecimal(dataRowView["Cena"]);
    }

    public virtual void ReadSySlow(DataRowView dataRowView)
    {
      SySlow = Storage.DbStringToString(dataRowView["SySlow"]);
    }

    public virtual void ReadSyKth(DataRowView dataRowView)
    {
      SyKth = Storage.DbStringToString(dataRowView["SyKth"]);
    }

    public virtual void ReadWystawilSymbol(DataRowView dataRowView)
    {
      WystawilSymbol = Storage.DbStringToString(dataRowView["WystawilSymbol"]);
    }

    public virtual void ReadWystawilNazwa(DataRowView dataRowView)
    {
      WystawilNazwa = Storage.DbStringToString(dataRowView["WystawilNazwa"]);
    }

    public virtual void ReadDataWystawWZ(DataRowView dataRowView)
    {
      // The row column is DataWystaw; the property name differs from it.
      DataWystawWZ = Storage.DbDateToDate(dataRowView["DataWystaw"]);
    }

    public virtual void ReadDataZwrotu(DataRowView dataRowView)
    {
      DataZwrotu = Storage.DbDateToDate(dataRowView["DataZwrotu"]);
    }

    public virtual void ReadWystawionaFaktura(DataRowView dataRowView)
    {
      // Storage.DbBoolToBoolean converts the bit column; the setter marks the field dirty only
      // when the result differs.
      WystawionaFaktura = Storage.DbBoolToBoolean(dataRowView["WystawionaFaktura"]);
    }

    public virtual void ReadIloscZwrot(DataRowView dataRowView)
    {
      IloscZwrot = Storage.DbIntegerToInt(dataRowView["IloscZwrot"]);
    }

    public virtual void ReadOdbieraWZ(DataRowView dataRowView)
    {
      OdbieraWZ = Storage.DbStringToString(dataRowView["OdbieraWZ"]);
    }

    /// <summary>
    /// Converts a numeric value to the int form of the Rok column. The explicit decimal-to-int cast
    /// drops the fraction toward zero, so 2024.9 gives 2024 and -1.5 gives -1, and it throws
    /// OverflowException outside the int range.
    /// </summary>
    public virtual object PrepareRok(decimal val)
    {
      return (int)val;
    }

    /// <summary>
    /// Null passes through as null. Any other object is first turned into a decimal by
    /// Storage.NumberToDecimal and then goes through the decimal overload.
    /// </summary>
    public virtual object PrepareRok(object val)
    {
      if (val == null) return null;
      return PrepareRok(Storage.NumberToDecimal(val));
    }

    public virtual object PrepareNumer(decimal val)
    {
      return (int)val;
    }

    public virtual object PrepareNumer(object val)
    {
      if (val == null) return null;
      return PrepareNumer(Storage.NumberToDecimal(val));
    }

    /// <summary>
    /// Uses Storage.StringToDbString, the same conversion Insert and Update apply to this column.
    /// </summary>
    public virtual object PrepareSymbDok(string val)
    {
      return Storage.StringToDbString(val);
    }

    /// <summary>
    /// A non-null value that is not a string makes the cast throw InvalidCastException.
    /// </summary>
    public virtual object PrepareSymbDok(object val)
    {
      if (val == null) return null;
      return PrepareSymbDok((string)val);
    }

    public virtual object PrepareNrDokum(decimal val)
    {
      return (int)val;
    }

    public virtual object PrepareNrDokum(object val)
    {
      if (val == null) return null;
      return PrepareNrDokum(Storage.NumberToDecimal(val));
    }

    public virtual object PrepareIlosc(decimal val)
    {
      return (int)val;
    }

    public virtual object PrepareIlosc(object val)
    {
      if (val == null) return null;
      return PrepareIlosc(Storage.NumberToDecimal(val));
    }

    /// <summary>
    /// Returned unchanged; unlike the Cena setter, this does not round to five places.
    /// </summary>
    public virtual object PrepareCena(decimal val)
    {
      return val;
    }

    public virtual object PrepareCena(object val)
    {
      if (val == null) return null;
      return PrepareCena(Storage.NumberToDecimal(val));
    }

    public virtual object PrepareSySlow(string val)
    {
      return Storage.StringToDbString(val);
    }

    public virtual object PrepareSySlow(object val)
    {
      if (val == null) return null;
      return PrepareSySlow((string)val);
    }

    public virtual object PrepareSyKth(string val)
    {
      return Storage.StringToDbString(val);
    }

    public virtual object PrepareSyKth(object val)
    {
      if (val == null) return null;
      return PrepareSyKth((string)val);
    }

    public virtual object PrepareWystawilSymbol(string val)
    {
      return Storage.StringToDbString(val);
    }

    public virtual object PrepareWystawilSymbol(object val)
    {
      if (val == null) return null;
      return PrepareWystawilSymbol((string)val);
    }

    public virtual object PrepareWystawilNazwa(string val)
    {
      return Storage.StringToDbString(val);
    }

    public virtual object PrepareWystawilNazwa(object val)
    {
      if (val == null) return null;
      return PrepareWystawilNazwa((string)val);
    }

    public virtual object PrepareDataWystawWZ(DateTime val)
    {
      return Storage.DateToDbDate(val);
    }

    /// <summary>
    /// Unboxes to DateTime, so a non-null value of another type throws InvalidCastException.
    /// </summary>
    public virtual object PrepareDataWystawWZ(object val)
    {
      if (val == null) return null;
      return PrepareDataWystawWZ((DateTime)val);
    }

    public virtual object PrepareDataZwrotu(DateTime val)
    {
      return Storage.DateToDbDate(val);
    }

    public virtual object PrepareDataZwrotu(object val)
    {
      if (val == null) return null;
      return PrepareDataZwrotu((DateTime)val);
    }

    /// <summary>
    /// Storage.BooleanToDbBit gives the bit column form, the same conversion Insert and Update use.
    /// </summary>
    public virtual object PrepareWystawionaFaktura(bool val)
    {
      return Storage.BooleanToDbBit(val);
    }

    public virtual object PrepareWystawionaFaktura(object val)
    {
      if (val == null) return null;
      return PrepareWystawionaFaktura((bool)val);
    }

    public virtual object PrepareIloscZwrot(decimal val)
    {
      return (int)val;
    }

    public virtual object PrepareIloscZwrot(object val)
    {
      if (val == null) return null;
      return PrepareIloscZwrot(Storage.NumberToDecimal(val));
    }

    public virtual object PrepareOdbieraWZ(string val)
    {
      return Storage.StringToDbString(val);
    }

    public virtual object PrepareOdbieraWZ(object val)
    {
      if (val == null) return null;
      return PrepareOdbieraWZ((string)val);
    }

    /// <summary>
    /// Registers Rok with the field stack under the fixed table name FAGOperac, not SourceName. The
    /// four delegates read through the property, write through the property (dirty flag and event),
    /// write straight to the field (neither), and read the dirty flag. The typed casts throw
    /// InvalidCastException if a boxed value of another type arrives.
    /// </summary>
    public virtual void RegisterRok(FieldStack reflect)
    {
      reflect.Register("Rok", "FAGOperac", typeof(int),
        () => Rok,
        val => Rok = (int)val,
        val => field_Rok = (int)val,
        () => isDirty_Rok);
    }

    public virtual void RegisterNumer(FieldStack reflect)
    {
      reflect.Register("Numer", "FAGOperac", typeof(int),
        () => Numer,
        val => Numer = (int)val,
        val => field_Numer = (int)val,
        () => isDirty_Numer);
    }

    public virtual void RegisterSymbDok(FieldStack reflect)
    {
      reflect.Register("SymbDok", "FAGOperac", typeof(string),
        () => SymbDok,
        val => SymbDok = (string)val,
        val => field_SymbDok = (string)val,
        () => isDirty_SymbDok);
    }

    public virtual void RegisterNrDokum(FieldStack reflect)
    {
      reflect.Register("NrDokum", "FAGOperac", typeof(int),
        () => NrDokum,
        val => NrDokum = (int)val,
        val => field_NrDokum = (int)val,
        () => isDirty_NrDokum);
    }

    public virtual void RegisterIlosc(FieldStack reflect)
    {
      reflect.Register("Ilosc", "FAGOperac", typeof(int),
        () => Ilosc,
        val => Ilosc = (int)val,
        val => field_Ilosc = (int)val,
        () => isDirty_Ilosc);
    }

    public virtual void RegisterCena(FieldStack reflect)
    {
      reflect.Register("Cena", "FAGOperac", typeof(decimal),
        () => Cena,
        val => Cena = (decimal)val,
        val => field_Cena = (decimal)val,
        () => isDirty_Cena);
    }

    public virtual void RegisterSySlow(FieldStack reflect)
    {
      reflect.Register("SySlow", "FAGOperac", typeof(string),
        () => SySlow,
        val => SySlow = (string)val,
        val => field_SySlow = (string)val,
        () => isDirty_SySlow);
    }

    public virtual void RegisterSyKth(FieldStack reflect)
    {
      reflect.Register("SyKth", "FAGOperac", typeof(string),
        () => SyKth,
        val => SyKth = (string)val,
        val => field_SyKth = (string)val,
        () => isDirty_SyKth);
    }

    public virtual void RegisterWystawilSymbol(FieldStack reflect)
    {
      reflect.Register("WystawilSymbol", "FAGOperac", typeof(string),
        () => WystawilSymbol,
        val => WystawilSymbol = (string)val,
        val => field_WystawilSymbol = (string)val,
        () => isDirty_WystawilSymbol);
    }

    public virtual void RegisterWystawilNazwa(FieldStack reflect)
    {
      reflect.Register("WystawilNazwa", "FAGOperac", typeof(string),
        () => WystawilNazwa,
        val => WystawilNazwa = (string)val,
        val => field_WystawilNazwa = (string)val,
        () => isDirty_WystawilNazwa);
    }

    public virtual void RegisterDataWystawWZ(FieldStack reflect)
    {
      // Registered under the property name DataWystawWZ, while the database column is DataWystaw.
      reflect.Register("DataWystawWZ", "FAGOperac", typeof(DateTime),
        () => DataWystawWZ,
        val => DataWystawWZ = (DateTime)val,
        val => field_DataWystawWZ = (DateTime)val,
        () => isDirty_DataWystawWZ);
    }

    public virtual void RegisterDataZwrotu(FieldStack reflect)
    {
      reflect.Register("DataZwrotu", "FAGOperac", typeof(DateTime),
        () => DataZwrotu,
        val => DataZwrotu = (DateTime)val,
        val => field_DataZwrotu = (DateTime)val,
        () => isDirty_DataZwrotu);
    }

    public virtual void RegisterWystawionaFaktura(FieldStack reflect)
    {
      reflect.Register("WystawionaFaktura", "FAGOperac", typeof(bool),
        () => WystawionaFaktura,
        val => WystawionaFaktura = (bool)val,
        val => field_WystawionaFaktura = (bool)val,
        () => isDirty_WystawionaFaktura);
    }

    public virtual void RegisterIloscZwrot(FieldStack reflect)
    {
      reflect.Register("IloscZwrot", "FAGOperac", typeof(int),
        () => IloscZwrot,
        val => IloscZwrot = (int)val,
        val => field_IloscZwrot = (int)val,
        () => isDirty_IloscZwrot);
    }

    public virtual void RegisterOdbieraWZ(FieldStack reflect)
    {
      reflect.Register("OdbieraWZ", "FAGOperac", typeof(string),
        () => OdbieraWZ,
        val => OdbieraWZ = (string)val,
        val => field_OdbieraWZ = (string)val,
        () => isDirty_OdbieraWZ);
    }

    /// <summary>
    /// Returns the default name and ignores any SetSource override.
    /// </summary>
    public virtual string GetName()
    {
      return origSourceName;
    }

    public virtual string GetDatabase()
    {
      return databaseName;
    }

    /// <summary>
    /// Each entry holds the column name, its SQL type and the property it maps to. The types repeat
    /// those in CreateTable, so a column change must be made there too, as well as in Insert,
    /// Update and the Read methods.
    /// </summary>
    public virtual List<SqlColumn> GetStructure()
    {
      return new List<SqlColumn> {
        new SqlColumn("Rok", "int not null", "Rok"), 
        new SqlColumn("Numer", "int not null", "Numer"), 
        new SqlColumn("SymbDok", "varchar(5) not null", "SymbDok"), 
        new SqlColumn("NrDokum", "int not null", "NrDokum"), 
        new SqlColumn("Ilosc", "int not null", "Ilosc"), 
        new SqlColumn("Cena", "decimal(14,5) not null", "Cena"), 
        new SqlColumn("SySlow", "varchar(3) not null", "SySlow"), 
        new SqlColumn("SyKth", "varchar(15) not null", "SyKth"), 
        new SqlColumn("WystawilSymbol", "varchar(10) not null", "WystawilSymbol"), 
        new SqlColumn("WystawilNazwa", "varchar(45) not null", "WystawilNazwa"), 
        new SqlColumn("DataWystaw", "datetime not null", "DataWystawWZ"), 
        new SqlColumn("DataZwrotu", "datetime not null", "DataZwrotu"), 
        new SqlColumn("WystawionaFaktura", "bit not null", "WystawionaFaktura"), 
        new SqlColumn("IloscZwrot", "int not null", "IloscZwrot"), 
        new SqlColumn("OdbieraWZ", "varchar(45) not null", "OdbieraWZ") 
      };
    }

    /// <summary>
    /// True when any of the fifteen flags is set; the trailing false only lets every flag line end
    /// with ||.
    /// </summary>
    public virtual bool IsDirty()
    {
      return
        isDirty_Rok ||
        isDirty_Numer ||
        isDirty_SymbDok ||
        isDirty_NrDokum ||
        isDirty_Ilosc ||
        isDirty_Cena ||
        isDirty_SySlow ||
        isDirty_SyKth ||
        isDirty_WystawilSymbol ||
        isDirty_WystawilNazwa ||
        isDirty_DataWystawWZ ||
        isDirty_DataZwrotu ||
        isDirty_WystawionaFaktura ||
        isDirty_IloscZwrot ||
        isDirty_OdbieraWZ ||
        false;
    }

    /// <summary>
    /// Clears all fifteen flags in one chained assignment. Neither Insert nor Update calls it, so
    /// after a write the flags stay set until the caller clears them, and a further Update would
    /// send those columns again.
    /// </summary>
    public virtual void ResetDirty()
    {
      isDirty_Rok =
      isDirty_Numer =
      isDirty_SymbDok =
      isDirty_NrDokum =
      isDirty_Ilosc =
      isDirty_Cena =
      isDirty_SySlow =
      isDirty_SyKth =
      isDirty_WystawilSymbol =
      isDirty_WystawilNazwa =
      isDirty_DataWystawWZ =
      isDirty_DataZwrotu =
      isDirty_WystawionaFaktura =
      isDirty_IloscZwrot =
      isDirty_OdbieraWZ =
        false;
    }

    /// <summary>
    /// Pushes a name onto the shared static stack. It takes effect at once for every instance,
    /// including ones already created, and stays in effect until the matching ResetSource.
    /// </summary>
    public static void SetSource(string source)
    {
      tempSourceName.Add(source);
    }

    public static void ResetSource()
    {
      // Pops the newest name and must be paired with an earlier SetSource; on an empty list,
      // RemoveAt(-1) throws ArgumentOutOfRangeException.
      tempSourceName.RemoveAt(tempSourceName.Count - 1);
    }

    /// <summary>
    /// Only stored; the value is used the next time GetSource builds a DataEngine.
    /// </summary>
    public virtual void SetFields(string fields)
    {
      this.fields = fields;
    }

    public virtual void SetOrder(string order)
    {
      this.order = order;
    }

    public virtual void SetWhereFilter(string whereFilter)
    {
      this.whereFilter = whereFilter;
    }

    public virtual DataEngine GetSource()
    {
      // Each call builds a new DataEngine from the current fields, where filter, order and
      // SourceName, so settings changed later do not affect engines already returned.
      return new DataEngine(databaseName, fields, SQLSafeSourceName, whereFilter, order);
    }

    /// <summary>
    /// Three orderings are available, numbered 1 to 3 in GetKey.
    /// </summary>
    public virtual int KeyCount()
    {
      return 3;
    }

    /// <summary>
    /// Returns an ORDER BY list. With normalOrder false, the direction of every column is flipped,
    /// not just given DESC. Key 3 shows this: in normal order it is Rok, SymbDok, NrDokum DESC, and
    /// reversed it is Rok DESC, SymbDok DESC, NrDokum ascending. Any keyNumber other than 1, 2 or
    /// 3, such as 0 or 4, falls back to key 1.
    /// </summary>
    public virtual string GetKey(int keyNumber, bool normalOrder)
    {
      if (keyNumber == 1) return normalOrder ? "Rok, Numer, SymbDok, NrDokum" : "Rok DESC, Numer DESC, SymbDok DESC, NrDokum DESC";
      else if (keyNumber == 2) return normalOrder ? "SySlow, SyKth, Rok, Numer, SymbDok, NrDokum" : "SySlow DESC, SyKth DESC, Rok DESC, Numer DESC, SymbDok DESC, NrDokum DESC";
      else if (keyNumber == 3) return normalOrder ? "Rok, SymbDok, NrDokum DESC" : "Rok DESC, SymbDok DESC, NrDokum";
      else return normalOrder ? "Rok, Numer, SymbDok, NrDokum" : "Rok DESC, Numer DESC, SymbDok DESC, NrDokum DESC";
    }

    public virtual void CreateTable()
    {
      // The table is created only when INFORMATION_SCHEMA.TABLES has no row for the name. That
      // check compares the raw SourceName, bound as @TableName, while CREATE TABLE uses the
      // safe-name form; the column list must stay in step with GetStructure.
      DataEngine engine = new DataEngine(databaseName, "IF NOT EXISTS (SELECT 1 FROM INFORMATION_SCHEMA.TABLES "
        + "WHERE TABLE_NAME=@TableName) CREATE TABLE " + SQLSafeSourceName + " (Rok int not null, Numer int not null, SymbDok varchar(5) not null, NrDokum int not null, Ilosc int not null, Cena decimal(14,5) not null, SySlow varchar(3) not null, SyKth varchar(15) not null, WystawilSymbol varchar(10) not null, WystawilNazwa varchar(45) not null, DataWystaw datetime not null, DataZwrotu datetime not null, WystawionaFaktura bit not null, IloscZwrot int not null, OdbieraWZ varchar(45) not null)");
      engine.AddKnown("TableName", SourceName);
      engine.Execute();
    }

    /// <summary>
    /// Returns true when any part of the stored key is missing, meaning no stored row is known yet;
    /// Write treats true as a request to insert.
    /// </summary>
    public virtual bool HasIdentity()
    {
      return
        !identityRok.HasValue ||
        !identityNumer.HasValue ||
        identitySymbDok == null ||
        !identityNrDokum.HasValue ||
        false;
    }

    /// <summary>
    /// A fresh object, or one after ResetIdentity, inserts; after ReadIdentity or a completed
    /// Insert it updates.
    /// </summary>
    public virtual void Write()
    {
      if (HasIdentity()) Insert();
      else Update();
    }

    public virtual void Insert()
    {
      // Every column is sent, dirty or not, with values taken from the properties, and DataWystaw
      // gets the DataWystawWZ value. Strings, dates and the bit go through the same Storage
      // conversions as in Update.
      DataEngine engine = new DataEngine(databaseName, "INSERT INTO " + SQLSafeSourceName
        + " (Rok, Numer, SymbDok, NrDokum, Ilosc, Cena, SySlow, SyKth, WystawilSymbol, WystawilNazwa, DataWystaw, DataZwrotu, WystawionaFaktura, IloscZwrot, OdbieraWZ) "
        + "VALUES (@Rok, @Numer, @SymbDok, @NrDokum, @Ilosc, @Cena, @SySlow, @SyKth, @WystawilSymbol, @WystawilNazwa, @DataWystaw, @DataZwrotu, @WystawionaFaktura, @IloscZwrot, @OdbieraWZ); SELECT SCOPE_IDENTITY();");
      engine.AddKnown("Rok", Rok);
      engine.AddKnown("Numer", Numer);
      engine.AddKnown("SymbDok", Storage.StringToDbString(SymbDok));
      engine.AddKnown("NrDokum", NrDokum);
      engine.AddKnown("Ilosc", Ilosc);
      engine.AddKnown("Cena", Cena);
      engine.AddKnown("SySlow", Storage.StringToDbString(SySlow));
      engine.AddKnown("SyKth", Storage.StringToDbString(SyKth));
      engine.AddKnown("WystawilSymbol", Storage.StringToDbString(WystawilSymbol));
      engine.AddKnown("WystawilNazwa", Storage.StringToDbString(WystawilNazwa));
      engine.AddKnown("DataWystaw", Storage.DateToDbDate(DataWystawWZ));
      engine.AddKnown("DataZwrotu", Storage.DateToDbDate(DataZwrotu));
      engine.AddKnown("WystawionaFaktura", Storage.BooleanToDbBit(WystawionaFaktura));
      engine.AddKnown("IloscZwrot", IloscZwrot);
      engine.AddKnown("OdbieraWZ", Storage.StringToDbString(OdbieraWZ));
      engine.InitSource();
      // Runs only after the statement, so if the statement throws, the identity stays empty and a
      // retried Write inserts again.
      UpdateIdentity();
    }

    public virtual void Update()
    {
      // The engine is created before the key check, but nothing is executed when that check fails.
      DataEngine engine = new DataEngine(databaseName);
      // With any key part missing, the method returns silently, with no SQL, no exception and the
      // flags untouched.
      if (!identityRok.HasValue ||
        !identityNumer.HasValue ||
        identitySymbDok == null ||
        !identityNrDokum.HasValue)
        return;
      // The SET list grows by one clause per dirty column, with a comma before every clause but
      // the first. For example, with only Ilosc and Cena dirty it becomes "Ilosc=@Ilosc,
      // Cena=@Cena".
      StringBuilder updates = new StringBuilder();
      if (isDirty_Rok)
      {
        // Each value is boxed once and used both as the parameter and for the row view, so the
        // view receives exactly what the database is sent.
        object somerok = Rok;
        engine.AddKnown("Rok", somerok);
        if (updates.Length > 0) updates.Append(", ");
        updates.Append("Rok=@Rok");
        // Keeps the bound row view in line with the database without a reload; this is skipped
        // when there is no view.
        if (dataRowView != null) dataRowView["Rok"] = somerok;
      }
      if (isDirty_Numer)
      {
        object somenumer = Numer;
        engine.AddKnown("Numer", somenumer);
        if (updates.Length > 0) updates.Append(", ");
        updates.Append("Numer=@Numer");
        if (dataRowView != null) dataRowView["Numer"] = somenumer;
      }
      if (isDirty_SymbDok)
      {
        // String columns go through Storage.StringToDbString, and the same converted object is
        // written to the row view.
        object somesymbdok = Storage.StringToDbString(SymbDok);
        engine.AddKnown("SymbDok", somesymbdok);
        if (updates.Length > 0) updates.Append(", ");
        updates.Append("SymbDok=@SymbDok");
        if (dataRowView != null) dataRowView["SymbDok"] = somesymbdok;
      }
      if (isDirty_NrDokum)
      {
        object somenrdokum = NrDokum;
        engine.AddKnown("NrDokum", somenrdokum);
        if (updates.Length > 0) updates.Append(", ");
        updates.Append("NrDokum=@NrDokum");
        if (dataRowView != null) dataRowView["NrDokum"] = somenrdokum;
      }
      if (isDirty_Ilosc)
      {
        object someilosc = Ilosc;
        engine.AddKnown("Ilosc", someilosc);
        if (updates.Length > 0) updates.Append(", ");
        updates.Append("Ilosc=@Ilosc");
        if (dataRowView != null) dataRowView["Ilosc"] = someilosc;
      }
      if (isDirty_Cena)
      {
        object somecena = Cena;
        engine.AddKnown("Cena", somecena);
        if (updates.Length > 0) updates.Append(", ");
        updates.Append("Cena=@Cena");
        if (dataRowView != null) dataRowView["Cena"] = somecena;
      }
      if (isDirty_SySlow)
      {
        object somesyslow = Storage.StringToDbString(SySlow);
        engine.AddKnown("SySlow", somesyslow);
        if (updates.Length > 0) updates.Append(", ");
        updates.Append("SySlow=@SySlow");
        if (dataRowView != null) dataRowView["SySlow"] = somesyslow;
      }
      if (isDirty_SyKth)
      {
        object somesykth = Storage.StringToDbString(SyKth);
        engine.AddKnown("SyKth", somesykth);
        if (updates.Length > 0) updates.Append(", ");
        updates.Append("SyKth=@SyKth");
        if (dataRowView != null) dataRowView["SyKth"] = somesykth;
      }
      if (isDirty_WystawilSymbol)
      {
        object somewystawilsymbol = Storage.StringToDbString(WystawilSymbol);
        engine.AddKnown("WystawilSymbol", somewystawilsymbol);
        if (updates.Length > 0) updates.Append(", ");
        updates.Append("WystawilSymbol=@WystawilSymbol");
        if (dataRowView != null) dataRowView["WystawilSymbol"] = somewystawilsymbol;
      }
      if (isDirty_WystawilNazwa)
      {
        object somewystawilnazwa = Storage.StringToDbString(WystawilNazwa);
        engine.AddKnown("WystawilNazwa", somewystawilnazwa);
        if (updates.Length > 0) updates.Append(", ");
        updates.Append("WystawilNazwa=@WystawilNazwa");
        if (dataRowView != null) dataRowView["WystawilNazwa"] = somewystawilnazwa;
      }
      if (isDirty_DataWystawWZ)
      {
        object somedatawystaw = Storage.DateToDbDate(DataWystawWZ);
        // The parameter and the row-view column are both named DataWystaw, matching the table,
        // although the flag and the property use DataWystawWZ.
        engine.AddKnown("DataWystaw", somedatawystaw);
        if (updates.Length > 0) updates.Append(", ");
        updates.Append("DataWystaw=@DataWystaw");
        if (dataRowView != null) dataRowView["DataWystaw"] = somedatawystaw;
      }
      if (isDirty_DataZwrotu)
      {
        object somedatazwrotu = Storage.DateToDbDate(DataZwrotu);
        engine.AddKnown("DataZwrotu", somedatazwrotu);
        if (updates.Length > 0) updates.Append(", ");
        updates.Append("DataZwrotu=@DataZwrotu");
        if (dataRowView != null) dataRowView["DataZwrotu"] = somedatazwrotu;
      }
      if (isDirty_WystawionaFaktura)
      {
        object somewystawionafaktura = Storage.BooleanToDbBit(WystawionaFaktura);
        engine.AddKnown("WystawionaFaktura", somewystawionafaktura);
        if (updates.Length > 0) updates.Append(", ");
        updates.Append("WystawionaFaktura=@WystawionaFaktura");
        if (dataRowView != null) dataRowView["WystawionaFaktura"] = somewystawionafaktura;
      }
      if (isDirty_IloscZwrot)
      {
        object someilosczwrot = IloscZwrot;
        engine.AddKnown("IloscZwrot", someilosczwrot);
        if (updates.Length > 0) updates.Append(", ");
        updates.Append("IloscZwrot=@IloscZwrot");
        if (dataRowView != null) dataRowView["IloscZwrot"] = someilosczwrot;
      }
      if (isDirty_OdbieraWZ)
      {
        object someodbierawz = Storage.StringToDbString(OdbieraWZ);
        engine.AddKnown("OdbieraWZ", someodbierawz);
        if (updates.Length > 0) updates.Append(", ");
        updates.Append("OdbieraWZ=@OdbieraWZ");
        if (dataRowView != null) dataRowView["OdbieraWZ"] = someodbierawz;
      }
      // When no column is dirty, no statement is sent and the stored key is left unchanged.
      if (updates.Length > 0)
      {
        // The WHERE clause uses the stored key under separate Key names, so these cannot clash
        // with SET parameters for the same column. This is what lets a changed key column still
        // find the old row.
        engine.AddKnown("KeyRok", identityRok.Value);
        engine.AddKnown("KeyNumer", identityNumer.Value);
        engine.AddKnown("KeySymbDok", Storage.StringToDbString(identitySymbDok));
        engine.AddKnown("KeyNrDokum", identityNrDokum.Value);
        engine.SetSQL("UPDATE " + SQLSafeSourceName + " SET " + updates + " WHERE Rok=@KeyRok AND Numer=@KeyNumer AND SymbDok=@KeySymbDok AND NrDokum=@KeyNrDokum");
        engine.Execute();
        // Only after the statement has run does each changed key part move to its new value, so a
        // following Update or Delete targets the row under its new key. If Execute throws, the old
        // key is kept.
        if (isDirty_Rok) identityRok = field_Rok;
        if (isDirty_Numer) identityNumer = field_Numer;
        if (isDirty_SymbDok) identitySymbDok = field_SymbDok;
        if (isDirty_NrDokum) identityNrDokum = field_NrDokum;
      }
    }

    /// <summary>
    /// Deletes the row that matches the stored key, not the current property values. The key must
    /// be known: if neither ReadIdentity nor Insert has filled it, .Value throws
    /// InvalidOperationException. Identity and values are left as they are afterwards.
    /// </summary>
    public virtual void Delete()
    {
      DataEngine engine = new DataEngine(databaseName);
      engine.AddKnown("KeyRok", identityRok.Value);
      engine.AddKnown("KeyNumer", identityNumer.Value);
      engine.AddKnown("KeySymbDok", Storage.StringToDbString(identitySymbDok));
      engine.AddKnown("KeyNrDokum", identityNrDokum.Value);
      engine.SetSQL("DELETE FROM " + SQLSafeSourceName + " WHERE Rok=@KeyRok AND Numer=@KeyNumer AND SymbDok=@KeySymbDok AND NrDokum=@KeyNrDokum");
      engine.Execute();
    }
  }
}
