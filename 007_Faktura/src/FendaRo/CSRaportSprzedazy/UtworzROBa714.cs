/*
 * Aggregates one year's operation rows into a work table with one record per Numer, SySlow and
 * SyKth. Run opens both tables and walks the selected source rows. For each row, DataInitialize
 * loads it and its work record, or starts a fresh one typed "W"; RowInitialize adds the quantities
 * and looks for a matching invoice position; the record is then written back. The work record is
 * re-read for every source row, so rows that share a key add up in one record. Field-change events
 * on the source table run the same lookup again through LoadTableRow13tableROBWydSprzed, and they
 * are detached while a row is being read.
 */
namespace Faktura.FendaRo.CSRaportSprzedazy
{
  using System;
  using System.Data;
  using Wydruki;
  using QuabeVo.Attribute;
  using QuabeVo.Database;
  using QuabeVo.Flow;
  using QuabeVo.Lang;
  using QuabeVo.Report;
  using QuabeVo.UI;
  using QuabeVo.Windows;
  using Faktura.Model;
  using Kasa.Model;
  /// <summary>
  /// Run needs parent to be set, because InitDatabase and RowInitialize read its v… fields for
  /// filters, cut-off days and the invoice key.
  /// </summary>
  public class UtworzROBa714 
  {
    /// <summary>
    /// Created anew in each Run. Its mode picks which table operations the loop does, and
    /// DataInitialize checks IsCreateMode to decide whether to read a source row.
    /// </summary>
    public ExecutionControl executionControl;
    /// <summary>
    /// Filled by RegisterFields with the fields of both tables, in the order they are registered
    /// there.
    /// </summary>
    public FieldStack reflect;
    [ParentProgram(false, true)]
    public CSRaportSprzedazy parent;
    /// <summary>
    /// Holds the current source row. Its Numer, SySlow and SyKth are the key used to find the work
    /// record.
    /// </summary>
    public TableFAGOperac tableFAGOperac = new TableFAGOperac();
    /// <summary>
    /// Buffer for the work record matching the current source row. It is overwritten on every
    /// lookup, so nothing carries over between rows except what was written to the table.
    /// </summary>
    public TableROBWydSprzed tableROBWydSprzedLink13 = new TableROBWydSprzed();
    public DataEngine DataSourcetableFAGOperac;
    /// <summary>
    /// Null until InitDatabase runs. Every lookup checks for null first, so before that point the
    /// work buffer is left untouched.
    /// </summary>
    private DataEngine DataSource13tableROBWydSprzed;

    /// <summary>
    /// Leaves parent null, so this instance cannot Run until parent is assigned.
    /// </summary>
    public UtworzROBa714()
    {
      RegisterFields();
    }

    public UtworzROBa714(CSRaportSprzedazy parentControl)
    {
      parent = parentControl;
      RegisterFields();
    }

    /// <summary>
    /// Each of the three key-field handlers does the same thing: a change to any part of the key
    /// repoints the work buffer at the record for the new key.
    /// </summary>
    private void Update_NumerTableFAGOperac(System.Object sender, System.EventArgs e)
    {
      LoadTableRow13tableROBWydSprzed();
    }

    private void Update_SySlowTableFAGOperac(System.Object sender, System.EventArgs e)
    {
      LoadTableRow13tableROBWydSprzed();
    }

    private void Update_SyKthTableFAGOperac(System.Object sender, System.EventArgs e)
    {
      LoadTableRow13tableROBWydSprzed();
    }

    /// <summary>
    /// Binds the current source key into the work-table query, re-runs it, and loads the first
    /// match into the buffer. With no match, the buffer becomes a new record that copies the key,
    /// SymbDok, NrDokum and Cena from the source and has zero quantities.
    /// </summary>
    private void LoadTableRow13tableROBWydSprzed()
    {
      if (DataSource13tableROBWydSprzed != null) 
      {
        DataSource13tableROBWydSprzed.AddQuery("NumerMin", tableROBWydSprzedLink13.PrepareNumer((decimal)tableFAGOperac.Numer));
        DataSource13tableROBWydSprzed.AddQuery("NumerMax", tableROBWydSprzedLink13.PrepareNumer((decimal)tableFAGOperac.Numer));
        DataSource13tableROBWydSprzed.AddQuery("SySlowMin", tableROBWydSprzedLink13.PrepareSySlow(tableFAGOperac.SySlow));
        DataSource13tableROBWydSprzed.AddQuery("SySlowMax", tableROBWydSprzedLink13.PrepareSySlow(tableFAGOperac.SySlow));
        DataSource13tableROBWydSprzed.AddQuery("SyKthMin", tableROBWydSprzedLink13.PrepareSyKth(tableFAGOperac.SyKth));
        DataSource13tableROBWydSprzed.AddQuery("SyKthMax", tableROBWydSprzedLink13.PrepareSyKth(tableFAGOperac.SyKth));
        // The query has to be re-run after the parameters are rebound; otherwise HasRow and
        // ReadRow would still see the result for the previous key.
        DataSource13tableROBWydSprzed.ReinitSource();
      }
      if (DataSource13tableROBWydSprzed != null) 
      {
        // Only row 0 is read. The filter compares all three key parts for equality, so any further
        // rows with the same key are ignored.
        if (DataSource13tableROBWydSprzed.HasRow(0)) 
        {
          DataRowView drw = DataSource13tableROBWydSprzed.ReadRow(0);
          tableROBWydSprzedLink13.ReadIdentity(drw);
          tableROBWydSprzedLink13.ReadNumer(drw);
          tableROBWydSprzedLink13.ReadSySlow(drw);
          tableROBWydSprzedLink13.ReadSyKth(drw);
          tableROBWydSprzedLink13.ReadTypRozchodu(drw);
          tableROBWydSprzedLink13.ReadSymbDok(drw);
          tableROBWydSprzedLink13.ReadNrDokum(drw);
          tableROBWydSprzedLink13.ReadIlosc(drw);
          tableROBWydSprzedLink13.ReadCena(drw);
          tableROBWydSprzedLink13.ReadIloscZwrot(drw);
          tableROBWydSprzedLink13.ReadPoleN(drw);
        }
        else 
        {
          // ResetIdentity comes first so that the next Write stores this as a new record instead
          // of overwriting the one last loaded.
          tableROBWydSprzedLink13.ResetIdentity();
          tableROBWydSprzedLink13.Numer = tableFAGOperac.Numer;
          tableROBWydSprzedLink13.SySlow = tableFAGOperac.SySlow;
          tableROBWydSprzedLink13.SyKth = tableFAGOperac.SyKth;
          tableROBWydSprzedLink13.TypRozchodu = "W";
          tableROBWydSprzedLink13.SymbDok = tableFAGOperac.SymbDok;
          tableROBWydSprzedLink13.NrDokum = tableFAGOperac.NrDokum;
          tableROBWydSprzedLink13.Ilosc = 0;
          tableROBWydSprzedLink13.Cena = tableFAGOperac.Cena;
          tableROBWydSprzedLink13.IloscZwrot = 0;
          tableROBWydSprzedLink13.PoleN = 0;
        }
      }
    }

    /// <summary>
    /// These three events are what keep the work buffer in step with edits to the source key.
    /// </summary>
    private void RegisterUpdateHandlers()
    {
      tableFAGOperac.eventUpdate_Numer += new EventHandler(Update_NumerTableFAGOperac);
      tableFAGOperac.eventUpdate_SySlow += new EventHandler(Update_SySlowTableFAGOperac);
      tableFAGOperac.eventUpdate_SyKth += new EventHandler(Update_SyKthTableFAGOperac);
    }

    /// <summary>
    /// Removing a fresh delegate works because C# delegates compare equal when their target and
    /// method match.
    /// </summary>
    private void UnregisterUpdateHandlers()
    {
      tableFAGOperac.eventUpdate_Numer -= new EventHandler(Update_NumerTableFAGOperac);
      tableFAGOperac.eventUpdate_SySlow -= new EventHandler(Update_SySlowTableFAGOperac);
      tableFAGOperac.eventUpdate_SyKth -= new EventHandler(Update_SyKthTableFAGOperac);
    }

    /// <summary>
    /// Must run before anything reads reflect. Both constructors call it, so reflect is never null
    /// after construction.
    /// </summary>
    private void RegisterFields()
    {
      reflect = new FieldStack((System.Object)this, false);
      tableFAGOperac.RegisterRok(reflect);
      tableFAGOperac.RegisterDataWystawWZ(reflect);
      tableFAGOperac.RegisterDataZwrotu(reflect);
      tableFAGOperac.RegisterNumer(reflect);
      tableFAGOperac.RegisterSySlow(reflect);
      tableFAGOperac.RegisterSyKth(reflect);
      tableFAGOperac.RegisterSymbDok(reflect);
      tableFAGOperac.RegisterNrDokum(reflect);
      tableFAGOperac.RegisterIlosc(reflect);
      tableFAGOperac.RegisterCena(reflect);
      tableFAGOperac.RegisterWystawionaFaktura(reflect);
      tableFAGOperac.RegisterIloscZwrot(reflect);
      tableROBWydSprzedLink13.RegisterNumer(reflect);
      tableROBWydSprzedLink13.RegisterSySlow(reflect);
      tableROBWydSprzedLink13.RegisterSyKth(reflect);
      tableROBWydSprzedLink13.RegisterTypRozchodu(reflect);
      tableROBWydSprzedLink13.RegisterSymbDok(reflect);
      tableROBWydSprzedLink13.RegisterNrDokum(reflect);
      tableROBWydSprzedLink13.RegisterIlosc(reflect);
      tableROBWydSprzedLink13.RegisterCena(reflect);
      tableROBWydSprzedLink13.RegisterIloscZwrot(reflect);
      tableROBWydSprzedLink13.RegisterPoleN(reflect);
    }

    private void ResetDirty()
    {
      tableFAGOperac.ResetDirty();
      tableROBWydSprzedLink13.ResetDirty();
    }

    /// <summary>
    /// Factory that just wraps the parent-taking constructor.
    /// </summary>
    public static UtworzROBa714 Provide(CSRaportSprzedazy parentControl)
    {
      return new UtworzROBa714(parentControl);
    }

    private void TaskFinalize()
    {
    }

    /// <summary>
    /// Folds the current source row into the work record. For example, two source rows with the
    /// same key and Ilosc 3 and 5: the first finds no record and starts at 0, giving 3. The second
    /// re-reads that record with 3 and ends at 8. SymbDok and NrDokum stay those of the first row,
    /// and they feed the invoice key below.
    /// </summary>
    private void RowInitialize()
    {
      tableROBWydSprzedLink13.Ilosc = tableROBWydSprzedLink13.Ilosc + tableFAGOperac.Ilosc;
      // A return counts only if DataZwrotu is on or before vZwrotyDoDnia; a later return leaves
      // IloscZwrot unchanged.
      if (parent.vZwrotyDoDnia >= tableFAGOperac.DataZwrotu)
      {
        tableROBWydSprzedLink13.IloscZwrot = tableROBWydSprzedLink13.IloscZwrot + tableFAGOperac.IloscZwrot;
      }
      // The key is the year followed by Numer, SymbDok and NrDokum, padded with spaces to 4, 5 and
      // 6 characters. For example, Numer 12, SymbDok "AB" and NrDokum 345 give "12  " + "AB   " +
      // "345   " after the year. PadRight does not cut longer values, so those widen the key.
      FAFaktPoz apoz = FAFaktPoz.DajWgSymat(parent.vRok.ToString() + tableROBWydSprzedLink13.Numer.ToString().PadRight(4) + tableROBWydSprzedLink13.SymbDok.PadRight(5) + tableROBWydSprzedLink13.NrDokum.ToString().PadRight(6));
      if (apoz == null)
      {
        // If nothing is found under vRok, the same key is tried once more with the following year.
        apoz = FAFaktPoz.DajWgSymat((parent.vRok + 1).ToString() + tableROBWydSprzedLink13.Numer.ToString().PadRight(4) + tableROBWydSprzedLink13.SymbDok.PadRight(5) + tableROBWydSprzedLink13.NrDokum.ToString().PadRight(6));
      }
      if (apoz != null)
      {
        // The position leads to its invoice header through register, invoice number, year and
        // month of sale. A missing header leaves the record as it was.
        FAFaktNag nag = FAFaktNag.DajObiekt(apoz.rejestrFaktur, apoz.nrFaktury, apoz.rokSprzedazy, apoz.miesiacSprzedazy);
        if (nag != null)
        {
          // Only an invoice whose sale date is on or before vFakturyDoDnia marks the record as
          // invoiced. An invoice dated after that day leaves TypRozchodu as it is, normally
          // "W".
          if (nag.dataSprzedazy <= parent.vFakturyDoDnia)
          {
            tableROBWydSprzedLink13.TypRozchodu = "S";
            tableROBWydSprzedLink13.PoleN = nag.nrFaktury.Value;
            tableROBWydSprzedLink13.PoleA = nag.rejestrFaktur;
          }
        }
      }
    }

    private void InitDatabaseNames()
    {
      // Points TableROBWydSprzed at its original source. Run undoes this at the end with
      // ResetSource.
      TableROBWydSprzed.SetSource(TableROBWydSprzed.origSourceName);
    }
    
    private void InitDatabase()
    {
      // Restores the saved mode of the control just created in Run, before any table is set up.
      executionControl.RestoreCurrentMode();
      tableFAGOperac.SetFields("Rok,DataWystaw,DataZwrotu,Numer,SySlow,SyKth,SymbDok,NrDokum,Ilosc,Cena,WystawionaFaktura,IloscZwrot");
      tableFAGOperac.CreateTable();
      // Selects the rows of year vRok that were issued on or before vWydaneDoDnia and whose Numer
      // lies between vODNumeruNr and vDONumeruNr, both ends included.
      tableFAGOperac.SetWhereFilter("(Rok = @RokMin) AND (((DataWystaw <= @parent_vWydaneDoDnia) AND (Numer >= @parent_vODNumeruNr)) AND (Numer <= @parent_vDONumeruNr))");
      // A custom sort set on the control takes precedence over key 1. The sort order decides which
      // row of a key group is met first, and so whose SymbDok and NrDokum the work record keeps.
      tableFAGOperac.SetOrder(executionControl.IsCustomSort ? executionControl.CustomSort : tableFAGOperac.GetKey(1, true));
      DataSourcetableFAGOperac = tableFAGOperac.GetSource();
      if (DataSourcetableFAGOperac != null) 
      {
        // The parameter values are bound only when the source exists; InitSource then runs the
        // query once for the whole loop.
        DataSourcetableFAGOperac.AddQuery("RokMin", tableFAGOperac.PrepareRok((decimal)parent.vRok));
        DataSourcetableFAGOperac.AddQuery("RokMax", tableFAGOperac.PrepareRok((decimal)parent.vRok));
        DataSourcetableFAGOperac.Add("parent_vWydaneDoDnia", parent.vWydaneDoDnia);
        DataSourcetableFAGOperac.Add("parent_vODNumeruNr", parent.vODNumeruNr);
        DataSourcetableFAGOperac.Add("parent_vDONumeruNr", parent.vDONumeruNr);
        DataSourcetableFAGOperac.InitSource();
      }
      tableROBWydSprzedLink13.SetFields("Numer,SySlow,SyKth,TypRozchodu,SymbDok,NrDokum,Ilosc,Cena,IloscZwrot,PoleN");
      tableROBWydSprzedLink13.CreateTable();
      // The work file is built anew on each run; left over from the last run its records would be updated and added to.
      tableROBWydSprzedLink13.DeleteAll();
      // Equality on all three key parts, with parameters bound per row by DataInitialize and
      // LoadTableRow13tableROBWydSprzed.
      tableROBWydSprzedLink13.SetWhereFilter("(Numer = @NumerMin) AND (SySlow = @SySlowMin) AND (SyKth = @SyKthMin)");
      tableROBWydSprzedLink13.SetOrder(tableROBWydSprzedLink13.GetKey(2, true));
      DataSource13tableROBWydSprzed = tableROBWydSprzedLink13.GetSource();
    }

    /// <summary>
    /// The order of steps matters: handlers are attached, the control is registered on FormStack,
    /// the databases are set up, and the rows are processed. Cleanup then runs in reverse,
    /// detaching the handlers, removing the control and resetting the work source.
    /// </summary>
    public virtual void Run()
    {
      executionControl = new ExecutionControl('M', true, true, true, true);
      RegisterUpdateHandlers();
      FormStack.Stack.Add((System.Object)executionControl);
      InitDatabaseNames();
      InitDatabase();
      // Rows are asked for by index from 0 upward, and the loop stops at the first index for which
      // RowLoadData returns false.
      for (int i = 0; RowLoadData(i); i = i + 1)
      {
        // RowInitialize runs before any Write, so the record stored holds the updated sums and
        // invoice marking.
        RowInitialize();
        if (executionControl.IsCreateMode)
        {
          tableFAGOperac.Insert();
          tableROBWydSprzedLink13.Write();
        }
        if (executionControl.IsUpdateMode)
        {
          tableFAGOperac.Update();
          tableROBWydSprzedLink13.Write();
        }
        if (executionControl.IsSelectMode)
        {
          tableROBWydSprzedLink13.Write();
        }
        if (executionControl.IsDeleteMode)
        {
          tableFAGOperac.Delete();
          tableROBWydSprzedLink13.Write();
        }
        // Called once per row, after the writes.
        executionControl.ApplicationEvents();
      }
      TaskFinalize();
      Terminate();
      FormStack.Stack.Remove((System.Object)executionControl);
      TableROBWydSprzed.ResetSource();
    }

    public virtual void Terminate()
    {
      UnregisterUpdateHandlers();
    }

    public virtual void CloseForm()
    {
    }

    /// <summary>
    /// Returns true only when a row was loaded and no Esc key was picked up. Keys stay disabled
    /// while loading, and dirty flags are cleared on both exits. CurrentDataRow is set even when no
    /// row is returned.
    /// </summary>
    public virtual bool RowLoadData(int RowNumber)
    {
      executionControl.DisableKeys = true;
      bool loadData = DataInitialize(RowNumber);
      executionControl.CurrentDataRow = RowNumber;
      bool keyPressed = false;
      keyPressed = keyPressed || Keyboard.PoolEscKey();
      if (loadData && !keyPressed)
      {
        ResetDirty();
        executionControl.DisableKeys = false;
        return true;
      }
      ResetDirty();
      executionControl.DisableKeys = false;
      return false;
    }

    private bool DataInitialize(int RowNumber)
    {
      // Handlers are detached while fields are filled here and attached again on every return
      // path, including both early returns. Skipping one would leave key changes from that point
      // on without a work-record reload.
      UnregisterUpdateHandlers();
      if (!executionControl.IsCreateMode)
      {
        // Clearing both identities first makes sure nothing from the previous row is taken for the
        // current one.
        tableFAGOperac.ResetIdentity();
        tableROBWydSprzedLink13.ResetIdentity();
        if (DataSourcetableFAGOperac == null)
        {
          RegisterUpdateHandlers();
          return false;
        }
        // A missing row index is the normal end of the loop in Run.
        if (!DataSourcetableFAGOperac.HasRow(RowNumber))
        {
          RegisterUpdateHandlers();
          return false;
        }
        DataRowView drw = DataSourcetableFAGOperac.ReadRow(RowNumber);
        tableFAGOperac.ReadIdentity(drw);
        tableFAGOperac.ReadRok(drw);
        tableFAGOperac.ReadDataWystawWZ(drw);
        tableFAGOperac.ReadDataZwrotu(drw);
        tableFAGOperac.ReadNumer(drw);
        tableFAGOperac.ReadSySlow(drw);
        tableFAGOperac.ReadSyKth(drw);
        tableFAGOperac.ReadSymbDok(drw);
        tableFAGOperac.ReadNrDokum(drw);
        tableFAGOperac.ReadIlosc(drw);
        tableFAGOperac.ReadCena(drw);
        tableFAGOperac.ReadWystawionaFaktura(drw);
        tableFAGOperac.ReadIloscZwrot(drw);
        // Same lookup as LoadTableRow13tableROBWydSprzed, done inline while the handlers are
        // detached.
        if (DataSource13tableROBWydSprzed != null) 
        {
          DataSource13tableROBWydSprzed.AddQuery("NumerMin", tableROBWydSprzedLink13.PrepareNumer((decimal)tableFAGOperac.Numer));
          DataSource13tableROBWydSprzed.AddQuery("NumerMax", tableROBWydSprzedLink13.PrepareNumer((decimal)tableFAGOperac.Numer));
          DataSource13tableROBWydSprzed.AddQuery("SySlowMin", tableROBWydSprzedLink13.PrepareSySlow(tableFAGOperac.SySlow));
          DataSource13tableROBWydSprzed.AddQuery("SySlowMax", tableROBWydSprzedLink13.PrepareSySlow(tableFAGOperac.SySlow));
          DataSource13tableROBWydSprzed.AddQuery("SyKthMin", tableROBWydSprzedLink13.PrepareSyKth(tableFAGOperac.SyKth));
          DataSource13tableROBWydSprzed.AddQuery("SyKthMax", tableROBWydSprzedLink13.PrepareSyKth(tableFAGOperac.SyKth));
          DataSource13tableROBWydSprzed.ReinitSource();
        }
        if (DataSource13tableROBWydSprzed != null) 
        {
          if (DataSource13tableROBWydSprzed.HasRow(0)) 
          {
            DataRowView drw13 = DataSource13tableROBWydSprzed.ReadRow(0);
            tableROBWydSprzedLink13.ReadIdentity(drw13);
            tableROBWydSprzedLink13.ReadNumer(drw13);
            tableROBWydSprzedLink13.ReadSySlow(drw13);
            tableROBWydSprzedLink13.ReadSyKth(drw13);
            tableROBWydSprzedLink13.ReadTypRozchodu(drw13);
            tableROBWydSprzedLink13.ReadSymbDok(drw13);
            tableROBWydSprzedLink13.ReadNrDokum(drw13);
            tableROBWydSprzedLink13.ReadIlosc(drw13);
            tableROBWydSprzedLink13.ReadCena(drw13);
            tableROBWydSprzedLink13.ReadIloscZwrot(drw13);
            tableROBWydSprzedLink13.ReadPoleN(drw13);
          }
          else 
          {
            tableROBWydSprzedLink13.ResetIdentity();
            tableROBWydSprzedLink13.Numer = tableFAGOperac.Numer;
            tableROBWydSprzedLink13.SySlow = tableFAGOperac.SySlow;
            tableROBWydSprzedLink13.SyKth = tableFAGOperac.SyKth;
            tableROBWydSprzedLink13.TypRozchodu = "W";
            tableROBWydSprzedLink13.SymbDok = tableFAGOperac.SymbDok;
            tableROBWydSprzedLink13.NrDokum = tableFAGOperac.NrDokum;
            tableROBWydSprzedLink13.Ilosc = 0;
            tableROBWydSprzedLink13.Cena = tableFAGOperac.Cena;
            tableROBWydSprzedLink13.IloscZwrot = 0;
            tableROBWydSprzedLink13.PoleN = 0;
          }
        }
      }
      else
      {
        // In create mode no source row is read. The source fields get empty values, the lookup
        // runs with Numer 0 and empty strings, and this path returns true whatever RowNumber is.
        tableFAGOperac.ResetIdentity();
        tableROBWydSprzedLink13.ResetIdentity();
        tableFAGOperac.Rok = 0;
        tableFAGOperac.DataWystawWZ = Dates.InitialDate;
        tableFAGOperac.DataZwrotu = Dates.InitialDate;
        tableFAGOperac.Numer = 0;
        tableFAGOperac.SySlow = "";
        tableFAGOperac.SyKth = "";
        tableFAGOperac.SymbDok = "";
        tableFAGOperac.NrDokum = 0;
        tableFAGOperac.Ilosc = 0;
        tableFAGOperac.Cena = 0;
        tableFAGOperac.WystawionaFaktura = false;
        tableFAGOperac.IloscZwrot = 0;
        if (DataSource13tableROBWydSprzed != null) 
        {
          DataSource13tableROBWydSprzed.AddQuery("NumerMin", tableROBWydSprzedLink13.PrepareNumer((decimal)tableFAGOperac.Numer));
          DataSource13tableROBWydSprzed.AddQuery("NumerMax", tableROBWydSprzedLink13.PrepareNumer((decimal)tableFAGOperac.Numer));
          DataSource13tableROBWydSprzed.AddQuery("SySlowMin", tableROBWydSprzedLink13.PrepareSySlow(tableFAGOperac.SySlow));
          DataSource13tableROBWydSprzed.AddQuery("SySlowMax", tableROBWydSprzedLink13.PrepareSySlow(tableFAGOperac.SySlow));
          DataSource13tableROBWydSprzed.AddQuery("SyKthMin", tableROBWydSprzedLink13.PrepareSyKth(tableFAGOperac.SyKth));
          DataSource13tableROBWydSprzed.AddQuery("SyKthMax", tableROBWydSprzedLink13.PrepareSyKth(tableFAGOperac.SyKth));
          DataSource13tableROBWydSprzed.ReinitSource();
        }
        if (DataSource13tableROBWydSprzed != null) 
        {
          if (DataSource13tableROBWydSprzed.HasRow(0)) 
          {
            DataRowView drw13 = DataSource13tableROBWydSprzed.ReadRow(0);
            tableROBWydSprzedLink13.ReadIdentity(drw13);
            tableROBWydSprzedLink13.ReadNumer(drw13);
            tableROBWydSprzedLink13.ReadSySlow(drw13);
            tableROBWydSprzedLink13.ReadSyKth(drw13);
            tableROBWydSprzedLink13.ReadTypRozchodu(drw13);
            tableROBWydSprzedLink13.ReadSymbDok(drw13);
            tableROBWydSprzedLink13.ReadNrDokum(drw13);
            tableROBWydSprzedLink13.ReadIlosc(drw13);
            tableROBWydSprzedLink13.ReadCena(drw13);
            tableROBWydSprzedLink13.ReadIloscZwrot(drw13);
            tableROBWydSprzedLink13.ReadPoleN(drw13);
          }
          else 
          {
            tableROBWydSprzedLink13.ResetIdentity();
            tableROBWydSprzedLink13.Numer = tableFAGOperac.Numer;
            tableROBWydSprzedLink13.SySlow = tableFAGOperac.SySlow;
            tableROBWydSprzedLink13.SyKth = tableFAGOperac.SyKth;
            tableROBWydSprzedLink13.TypRozchodu = "W";
            tableROBWydSprzedLink13.SymbDok = tableFAGOperac.SymbDok;
            tableROBWydSprzedLink13.NrDokum = tableFAGOperac.NrDokum;
            tableROBWydSprzedLink13.Ilosc = 0;
            tableROBWydSprzedLink13.Cena = tableFAGOperac.Cena;
            tableROBWydSprzedLink13.IloscZwrot = 0;
            tableROBWydSprzedLink13.PoleN = 0;
          }
        }
      }
      // Reattached before returning, so the key-field events are active again while RowInitialize
      // and the writes run.
      RegisterUpdateHandlers();
      return true;
    }

    /// <summary>
    /// Reports no key as handled, whatever sendKeyBack is.
    /// </summary>
    public virtual bool ProcessKeys(bool sendKeyBack)
    {
      return false;
    }
  }
}
