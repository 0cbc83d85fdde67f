/*
 * Builds a summary work table from operation rows. Each source row in the parent's year and number
 * range is read in turn and matched to a work row by Numer, SySlow, SyKth and an empty
 * TypRozchodu. Its Ilosc and IloscZwrot are added onto that work row before it is written. Run
 * drives the pass: it creates the ExecutionControl, opens both data sources, then loops
 * RowLoadData, Range and RowInitialize until no row is left or Esc is pressed. Update handlers on
 * the source table reload the matched work row whenever its key fields change.
 */
using System;
using QuabeVo.Flow;
using QuabeVo.Lang;
using Faktura.Model;

namespace Faktura.FendaRo.CSKartotekaKontrahenta
{
    public class UtworzROBa715
    {
        /// <summary>
        /// Created anew in Run; InitDatabase, RowLoadData and the mode checks read it, so none of
        /// them may be called before Run.
        /// </summary>
        public ExecutionControl executionControl;

        public FieldStack reflect;

        [QuabeVo.Attribute.ParentProgram(false, true)]
        public CSKartotekaKontrahenta parent;

        /// <summary>
        /// Source rows; their Numer, SySlow and SyKth key the lookup in the work table, and their
        /// update events fire the reload handlers.
        /// </summary>
        public TableFAGOperac tableFAGOperac = new TableFAGOperac();
        /// <summary>
        /// The current work row: either the stored row found for the source row's key or a fresh
        /// one seeded from it; RowInitialize adds into it.
        /// </summary>
        public TableROBWydSprzed tableROBWydSprzedLink12 = new TableROBWydSprzed();
        public QuabeVo.Database.DataEngine DataSourcetableFAGOperac;

        /// <summary>
        /// Set in InitDatabase; each lookup refills its query parameters and calls ReinitSource
        /// before reading row 0. When it is null no lookup runs and the work row keeps whatever it
        /// held.
        /// </summary>
        private QuabeVo.Database.DataEngine DataSource12tableROBWydSprzed;

        /// <summary>
        /// InitDatabase and Range read parent fields, so parent must be assigned before Run when
        /// this constructor is used.
        /// </summary>
        public UtworzROBa715()
        {
          RegisterFields();
        }

        public UtworzROBa715(
          CSKartotekaKontrahenta parentControl)
        {
          this.parent = parentControl;
          RegisterFields();
        }

        /// <summary>
        /// Each of the three handlers reruns the work-row lookup when one key field of the source
        /// row changes, so the work row follows the new key.
        /// </summary>
        private void Update_NumerTableFAGOperac(object sender, EventArgs e)
        {
          LoadTableRow12tableROBWydSprzed();
        }

        private void Update_SySlowTableFAGOperac(
          object sender,
          EventArgs e)
        {
          LoadTableRow12tableROBWydSprzed();
        }

        private void Update_SyKthTableFAGOperac(
          object sender,
          EventArgs e)
        {
          LoadTableRow12tableROBWydSprzed();
        }

        /// <summary>
        /// Same lookup as in DataInitialize: Min and Max get the same value, making it an exact
        /// match on Numer, SySlow, SyKth and an empty TypRozchodu; only row 0 of the result is
        /// used.
        /// </summary>
        private void LoadTableRow12tableROBWydSprzed()
        {
          if (DataSource12tableROBWydSprzed != null)
          {
              DataSource12tableROBWydSprzed.AddQuery("NumerMin", tableROBWydSprzedLink12.PrepareNumer(tableFAGOperac.Numer));
              DataSource12tableROBWydSprzed.AddQuery("NumerMax", tableROBWydSprzedLink12.PrepareNumer(tableFAGOperac.Numer));
              DataSource12tableROBWydSprzed.AddQuery("TypRozchoduMin", tableROBWydSprzedLink12.PrepareTypRozchodu(""));
              DataSource12tableROBWydSprzed.AddQuery("TypRozchoduMax", tableROBWydSprzedLink12.PrepareTypRozchodu(""));
              DataSource12tableROBWydSprzed.AddQuery("SySlowMin", tableROBWydSprzedLink12.PrepareSySlow(tableFAGOperac.SySlow));
              DataSource12tableROBWydSprzed.AddQuery("SySlowMax", tableROBWydSprzedLink12.PrepareSySlow(tableFAGOperac.SySlow));
              DataSource12tableROBWydSprzed.AddQuery("SyKthMin", tableROBWydSprzedLink12.PrepareSyKth(tableFAGOperac.SyKth));
              DataSource12tableROBWydSprzed.AddQuery("SyKthMax", tableROBWydSprzedLink12.PrepareSyKth(tableFAGOperac.SyKth));
              DataSource12tableROBWydSprzed.ReinitSource();
          }
          if (DataSource12tableROBWydSprzed != null)
          {
            if (DataSource12tableROBWydSprzed.HasRow(0))
            {
                var dataSourceTableRowView = DataSource12tableROBWydSprzed.ReadRow(0);
                tableROBWydSprzedLink12.ReadIdentity(dataSourceTableRowView);
                tableROBWydSprzedLink12.ReadNumer(dataSourceTableRowView);
                tableROBWydSprzedLink12.ReadTypRozchodu(dataSourceTableRowView);
                tableROBWydSprzedLink12.ReadSySlow(dataSourceTableRowView);
                tableROBWydSprzedLink12.ReadSyKth(dataSourceTableRowView);
                tableROBWydSprzedLink12.ReadSymbDok(dataSourceTableRowView);
                tableROBWydSprzedLink12.ReadNrDokum(dataSourceTableRowView);
                tableROBWydSprzedLink12.ReadIlosc(dataSourceTableRowView);
                tableROBWydSprzedLink12.ReadCena(dataSourceTableRowView);
                tableROBWydSprzedLink12.ReadIloscZwrot(dataSourceTableRowView);
                tableROBWydSprzedLink12.ReadData_dokum(dataSourceTableRowView);
            }
            else
            {
                // No stored row for this key: a fresh one starts with Ilosc and IloscZwrot at 0,
                // so RowInitialize's additions give the source row's own quantities; Cena, the
                // document fields and Data_dokum come from the source row.
                tableROBWydSprzedLink12.ResetIdentity();
                tableROBWydSprzedLink12.Numer = tableFAGOperac.Numer;
                tableROBWydSprzedLink12.TypRozchodu = "";
                tableROBWydSprzedLink12.SySlow = tableFAGOperac.SySlow;
                tableROBWydSprzedLink12.SyKth = tableFAGOperac.SyKth;
                tableROBWydSprzedLink12.SymbDok = tableFAGOperac.SymbDok;
                tableROBWydSprzedLink12.NrDokum = tableFAGOperac.NrDokum;
                tableROBWydSprzedLink12.Ilosc = 0;
                tableROBWydSprzedLink12.Cena = tableFAGOperac.Cena;
                tableROBWydSprzedLink12.IloscZwrot = 0;
                tableROBWydSprzedLink12.Data_dokum = tableFAGOperac.DataWystawWZ;
            }
          }
        }

        private void RegisterUpdateHandlers()
        {
          // Run registers once; DataInitialize removes the handlers and adds them back on every
          // return path, so each event keeps a single subscription.
          tableFAGOperac.eventUpdate_Numer += new EventHandler(Update_NumerTableFAGOperac);
          tableFAGOperac.eventUpdate_SySlow += new EventHandler(
            Update_SySlowTableFAGOperac);
          tableFAGOperac.eventUpdate_SyKth += new EventHandler(
            Update_SyKthTableFAGOperac);
        }

        private void UnregisterUpdateHandlers()
        {
          // A new delegate still removes the earlier one, since delegates compare equal by target
          // and method.
          tableFAGOperac.eventUpdate_Numer -= new EventHandler(
            Update_NumerTableFAGOperac);
          tableFAGOperac.eventUpdate_SySlow -= new EventHandler(
            Update_SySlowTableFAGOperac);
          tableFAGOperac.eventUpdate_SyKth -= new EventHandler(
            Update_SyKthTableFAGOperac);
        }

        private void RegisterFields()
        {
          // Both tables register their fields on one stack built for this instance.
          reflect = new FieldStack(this, false);

          tableFAGOperac.RegisterRok(reflect);
          tableFAGOperac.RegisterNumer(reflect);
          tableFAGOperac.RegisterDataWystawWZ(reflect);
          tableFAGOperac.RegisterSySlow(reflect);
          tableFAGOperac.RegisterSyKth(reflect);
          tableFAGOperac.RegisterSymbDok(reflect);
          tableFAGOperac.RegisterNrDokum(reflect);
          tableFAGOperac.RegisterIlosc(reflect);
          tableFAGOperac.RegisterCena(reflect);
          tableFAGOperac.RegisterWystawionaFaktura(reflect);
          tableFAGOperac.RegisterIloscZwrot(reflect);

          tableROBWydSprzedLink12.RegisterNumer(reflect);
          tableROBWydSprzedLink12.RegisterTypRozchodu(reflect);
          tableROBWydSprzedLink12.RegisterSySlow(reflect);
          tableROBWydSprzedLink12.RegisterSyKth(reflect);
          tableROBWydSprzedLink12.RegisterSymbDok(reflect);
          tableROBWydSprzedLink12.RegisterNrDokum(reflect);
          tableROBWydSprzedLink12.RegisterIlosc(reflect);
          tableROBWydSprzedLink12.RegisterCena(reflect);
          tableROBWydSprzedLink12.RegisterIloscZwrot(reflect);
          tableROBWydSprzedLink12.RegisterData_dokum(reflect);
        }

        /// <summary>
        /// Called after each load so that fields set while reading count as unchanged.
        /// </summary>
        private void ResetDirty()
        {
          tableFAGOperac.ResetDirty();
          tableROBWydSprzedLink12.ResetDirty();
        }

        /// <summary>
        /// Returns a new instance bound to the given parent; it does not call Run.
        /// </summary>
        public static UtworzROBa715
          Provide(CSKartotekaKontrahenta parentControl)
        {
          return new UtworzROBa715(parentControl);
        }

        /// <summary>
        /// Adds the source row's quantities onto the work row. Example: two source rows with Numer
        /// 5, SySlow "A", SyKth "K1" and Ilosc 3 and 4; the first finds no stored row, starts at 0
        /// and writes 3, the second finds that row and writes 7.
        /// </summary>
        private void RowInitialize()
        {
          tableROBWydSprzedLink12.Ilosc = tableROBWydSprzedLink12.Ilosc + tableFAGOperac.Ilosc;
          tableROBWydSprzedLink12.IloscZwrot = tableROBWydSprzedLink12.IloscZwrot + tableFAGOperac.IloscZwrot;
        }

        private void InitDatabaseNames()
        {
          // SetSource is static, so the name applies to every TableROBWydSprzed until Run calls
          // ResetSource at the end.
          TableROBWydSprzed.SetSource(TableROBWydSprzed.origSourceName);
        }

        private void InitDatabase()
        {
            // The mode flags read later in DataInitialize and Run are taken from executionControl
            // after this call.
            executionControl.RestoreCurrentMode();

            tableFAGOperac.SetFields("Rok,Numer,DataWystaw,SySlow,SyKth,SymbDok,NrDokum,Ilosc,Cena,WystawionaFaktura,IloscZwrot");
            tableFAGOperac.CreateTable();
            tableFAGOperac.SetWhereFilter("(Rok = @RokMin) AND (Numer >= @NumerMin) AND (Numer <= @NumerMax)");
            // A custom sort from the execution control wins; otherwise the table's first key
            // orders the rows.
            tableFAGOperac.SetOrder(executionControl.IsCustomSort ? executionControl.CustomSort : tableFAGOperac.GetKey(1, true));

            DataSourcetableFAGOperac = tableFAGOperac.GetSource();
            // When GetSource returns null no query is set up, and outside create mode
            // DataInitialize then reports no rows, so the loop in Run ends at once.
            if (DataSourcetableFAGOperac != null)
            {
                DataSourcetableFAGOperac.AddQuery("RokMin", tableFAGOperac.PrepareRok(parent.vRok));
                DataSourcetableFAGOperac.AddQuery("RokMax", tableFAGOperac.PrepareRok(parent.vRok));
                // The number range is inclusive: with vODNumeruNr 10 and vDONumeruNr 20, numbers
                // 10 to 20 of year vRok are read.
                DataSourcetableFAGOperac.AddQuery("NumerMin", tableFAGOperac.PrepareNumer(parent.vODNumeruNr));
                DataSourcetableFAGOperac.AddQuery("NumerMax", tableFAGOperac.PrepareNumer(parent.vDONumeruNr));
                DataSourcetableFAGOperac.Add("parent_vSyKthlOD", parent.vSyKthlOD);
                DataSourcetableFAGOperac.Add("parent_vSyKthlDO", parent.vSyKthlDO);
                DataSourcetableFAGOperac.InitSource();
            }
            tableROBWydSprzedLink12.SetFields("Numer,TypRozchodu,SySlow,SyKth,SymbDok,NrDokum,Ilosc,Cena,IloscZwrot,Datadokum");
            tableROBWydSprzedLink12.CreateTable();
            // The work file is built anew on each run; left over from the last run its records would be updated and added to.
            tableROBWydSprzedLink12.DeleteAll();
            // Only the Min parameters appear in the filter, so each lookup is an exact match on
            // all four columns.
            tableROBWydSprzedLink12.SetWhereFilter("(Numer = @NumerMin) AND (TypRozchodu = @TypRozchoduMin) AND (SySlow = @SySlowMin) AND (SyKth = @SyKthMin)");
            tableROBWydSprzedLink12.SetOrder(tableROBWydSprzedLink12.GetKey(1, true));
            DataSource12tableROBWydSprzed = tableROBWydSprzedLink12.GetSource();
        }

        public virtual void Run()
        {
          // Created first because InitDatabase and RowLoadData read it.
          executionControl = new ExecutionControl('M', true, true,
            true, true);
          RegisterUpdateHandlers();

          // Stays on the stack for the length of the run and is removed after Terminate.
          FormStack.Stack.Add(executionControl);

          InitDatabaseNames();

          InitDatabase();

          // Row numbers start at 0 and rise by one; the loop stops at the first index for which
          // RowLoadData returns false.
          for (int i = 0; RowLoadData(i); ++i)
          {
            // Rows whose work-row SyKth lies outside the parent's range are neither summed nor
            // written.
            if (Range())
            {
              RowInitialize();
              // Every mode writes the work row; create, update and delete also insert, update or
              // delete the source row.
              if (executionControl.IsCreateMode)
              {
                tableFAGOperac.Insert();
                tableROBWydSprzedLink12.Write();
              }
              if (executionControl.IsUpdateMode)
              {
                tableFAGOperac.Update();
                tableROBWydSprzedLink12.Write();
              }
              if (executionControl.IsSelectMode)
              {
                tableROBWydSprzedLink12.Write();
              }
              if (executionControl.IsDeleteMode)
              {
                tableFAGOperac.Delete();
                tableROBWydSprzedLink12.Write();
              }
              // Runs once per accepted row, after the writes.
              executionControl.ApplicationEvents();
            }
          }
          Terminate();
          FormStack.Stack.Remove(executionControl);
          // Restores the work table's source name set in InitDatabaseNames.
          TableROBWydSprzed.ResetSource();
        }

        public virtual void Terminate()
        {
          // Removes the handlers added at the start of Run.
          UnregisterUpdateHandlers();
        }

        public virtual void CloseForm()
        {
        }

        public virtual bool RowLoadData(int RowNumber)
        {
            // Keys stay disabled while the row is read and are enabled again on both return paths.
            executionControl.DisableKeys = true;

            // In create mode DataInitialize always returns true, so the loop then ends only when
            // Esc is pressed.
            bool result = DataInitialize(RowNumber);
            // Recorded even when no row was found.
            executionControl.CurrentDataRow = RowNumber;

            var terminate = false;
            // An Esc press ends the run even when a row was read.
            terminate = terminate || Keyboard.PoolEscKey();

            if (result && ! terminate)
            {
                ResetDirty();
                executionControl.DisableKeys = false;
                return true;
            }

            // Flags are cleared on the failing path too, so nothing read so far is left marked as
            // changed.
            ResetDirty();

            executionControl.DisableKeys = false;
            return false;
        }

        private bool DataInitialize(int RowNumber)
        {
            // Handlers are off while fields are read so that setting Numer, SySlow and SyKth does
            // not start the work-row lookup on a half-read key; the lookup runs once below.
            UnregisterUpdateHandlers();

            if (!executionControl.IsCreateMode)
            {
                // Both identities are cleared first so the previous row's identity is not carried
                // over.
                tableFAGOperac.ResetIdentity();
                tableROBWydSprzedLink12.ResetIdentity();

                // Every early return puts the handlers back first.
                if (DataSourcetableFAGOperac == null)
                {
                    RegisterUpdateHandlers();
                    return false;
                }

                // Past the last row: returns false, which ends the loop in Run.
                if (!DataSourcetableFAGOperac.HasRow(RowNumber))
                {
                    RegisterUpdateHandlers();
                    return false;
                }

                var dataSourceTableRowView = DataSourcetableFAGOperac.ReadRow(RowNumber);
                tableFAGOperac.ReadIdentity(dataSourceTableRowView);
                tableFAGOperac.ReadRok(dataSourceTableRowView);
                tableFAGOperac.ReadNumer(dataSourceTableRowView);
                tableFAGOperac.ReadDataWystawWZ(dataSourceTableRowView);
                tableFAGOperac.ReadSySlow(dataSourceTableRowView);
                tableFAGOperac.ReadSyKth(dataSourceTableRowView);
                tableFAGOperac.ReadSymbDok(dataSourceTableRowView);
                tableFAGOperac.ReadNrDokum(dataSourceTableRowView);
                tableFAGOperac.ReadIlosc(dataSourceTableRowView);
                tableFAGOperac.ReadCena(dataSourceTableRowView);
                tableFAGOperac.ReadWystawionaFaktura(dataSourceTableRowView);
                tableFAGOperac.ReadIloscZwrot(dataSourceTableRowView);
                // Looks up the work row for the key just read, by the same rule as
                // LoadTableRow12tableROBWydSprzed.
                if (DataSource12tableROBWydSprzed != null)
                {
                    DataSource12tableROBWydSprzed.AddQuery("NumerMin", tableROBWydSprzedLink12.PrepareNumer(tableFAGOperac.Numer));
                    DataSource12tableROBWydSprzed.AddQuery("NumerMax", tableROBWydSprzedLink12.PrepareNumer(tableFAGOperac.Numer));
                    DataSource12tableROBWydSprzed.AddQuery("TypRozchoduMin", tableROBWydSprzedLink12.PrepareTypRozchodu(""));
                    DataSource12tableROBWydSprzed.AddQuery("TypRozchoduMax", tableROBWydSprzedLink12.PrepareTypRozchodu(""));
                    DataSource12tableROBWydSprzed.AddQuery("SySlowMin", tableROBWydSprzedLink12.PrepareSySlow(tableFAGOperac.SySlow));
                    DataSource12tableROBWydSprzed.AddQuery("SySlowMax", tableROBWydSprzedLink12.PrepareSySlow(tableFAGOperac.SySlow));
                    DataSource12tableROBWydSprzed.AddQuery("SyKthMin", tableROBWydSprzedLink12.PrepareSyKth(tableFAGOperac.SyKth));
                    DataSource12tableROBWydSprzed.AddQuery("SyKthMax", tableROBWydSprzedLink12.PrepareSyKth(tableFAGOperac.SyKth));
                    DataSource12tableROBWydSprzed.ReinitSource();
                }
                if (DataSource12tableROBWydSprzed != null)
                {
                  if (DataSource12tableROBWydSprzed.HasRow(0))
                  {
                      var dataTableRowView = DataSource12tableROBWydSprzed.ReadRow(0);
                      tableROBWydSprzedLink12.ReadIdentity(dataTableRowView);
                      tableROBWydSprzedLink12.ReadNumer(dataTableRowView);
                      tableROBWydSprzedLink12.ReadTypRozchodu(dataTableRowView);
                      tableROBWydSprzedLink12.ReadSySlow(dataTableRowView);
                      tableROBWydSprzedLink12.ReadSyKth(dataTableRowView);
                      tableROBWydSprzedLink12.ReadSymbDok(dataTableRowView);
                      tableROBWydSprzedLink12.ReadNrDokum(dataTableRowView);
                      tableROBWydSprzedLink12.ReadIlosc(dataTableRowView);
                      tableROBWydSprzedLink12.ReadCena(dataTableRowView);
                      tableROBWydSprzedLink12.ReadIloscZwrot(dataTableRowView);
                      tableROBWydSprzedLink12.ReadData_dokum(dataTableRowView);
                  }
                  else
                  {
                    tableROBWydSprzedLink12.ResetIdentity();
                    tableROBWydSprzedLink12.Numer = tableFAGOperac.Numer;
                    tableROBWydSprzedLink12.TypRozchodu = "";
                    tableROBWydSprzedLink12.SySlow = tableFAGOperac.SySlow;
                    tableROBWydSprzedLink12.SyKth = tableFAGOperac.SyKth;
                    tableROBWydSprzedLink12.SymbDok = tableFAGOperac.SymbDok;
                    tableROBWydSprzedLink12.NrDokum = tableFAGOperac.NrDokum;
                    tableROBWydSprzedLink12.Ilosc = 0;
                    tableROBWydSprzedLink12.Cena = tableFAGOperac.Cena;
                    tableROBWydSprzedLink12.IloscZwrot = 0;
                    tableROBWydSprzedLink12.Data_dokum = tableFAGOperac.DataWystawWZ;
                  }
                }
            }
            else
            {
                // Create mode reads nothing: the source fields start blank and zero, and the
                // lookup runs with Numer 0 and empty SySlow and SyKth.
                tableFAGOperac.ResetIdentity();
                tableROBWydSprzedLink12.ResetIdentity();

                tableFAGOperac.Rok = 0;
                tableFAGOperac.Numer = 0;
                tableFAGOperac.DataWystawWZ = Dates.InitialDate;
                tableFAGOperac.SySlow = "";
                tableFAGOperac.SyKth = "";
                tableFAGOperac.SymbDok = "";
                tableFAGOperac.NrDokum = 0;
                tableFAGOperac.Ilosc = 0;
                tableFAGOperac.Cena = decimal.Zero;
                tableFAGOperac.WystawionaFaktura = false;
                tableFAGOperac.IloscZwrot = 0;
                if (DataSource12tableROBWydSprzed != null)
                {
                    DataSource12tableROBWydSprzed.AddQuery("NumerMin", tableROBWydSprzedLink12.PrepareNumer(tableFAGOperac.Numer));
                    DataSource12tableROBWydSprzed.AddQuery("NumerMax", tableROBWydSprzedLink12.PrepareNumer(tableFAGOperac.Numer));
                    DataSource12tableROBWydSprzed.AddQuery("TypRozchoduMin", tableROBWydSprzedLink12.PrepareTypRozchodu(""));
                    DataSource12tableROBWydSprzed.AddQuery("TypRozchoduMax", tableROBWydSprzedLink12.PrepareTypRozchodu(""));
                    DataSource12tableROBWydSprzed.AddQuery("SySlowMin", tableROBWydSprzedLink12.PrepareSySlow(tableFAGOperac.SySlow));
                    DataSource12tableROBWydSprzed.AddQuery("SySlowMax", tableROBWydSprzedLink12.PrepareSySlow(tableFAGOperac.SySlow));
                    DataSource12tableROBWydSprzed.AddQuery("SyKthMin", tableROBWydSprzedLink12.PrepareSyKth(tableFAGOperac.SyKth));
                    DataSource12tableROBWydSprzed.AddQuery("SyKthMax", tableROBWydSprzedLink12.PrepareSyKth(tableFAGOperac.SyKth));
                    DataSource12tableROBWydSprzed.ReinitSource();
                }
                if (DataSource12tableROBWydSprzed != null)
                {
                    if (DataSource12tableROBWydSprzed.HasRow(0))
                    {
                        var DataSource12tableROBWydSprzedTableRowView = DataSource12tableROBWydSprzed.ReadRow(0);
                        tableROBWydSprzedLink12.ReadIdentity(DataSource12tableROBWydSprzedTableRowView);
                        tableROBWydSprzedLink12.ReadNumer(DataSource12tableROBWydSprzedTableRowView);
                        tableROBWydSprzedLink12.ReadTypRozchodu(DataSource12tableROBWydSprzedTableRowView);
                        tableROBWydSprzedLink12.ReadSySlow(DataSource12tableROBWydSprzedTableRowView);
                        tableROBWydSprzedLink12.ReadSyKth(DataSource12tableROBWydSprzedTableRowView);
                        tableROBWydSprzedLink12.ReadSymbDok(DataSource12tableROBWydSprzedTableRowView);
                        tableROBWydSprzedLink12.ReadNrDokum(DataSource12tableROBWydSprzedTableRowView);
                        tableROBWydSprzedLink12.ReadIlosc(DataSource12tableROBWydSprzedTableRowView);
                        tableROBWydSprzedLink12.ReadCena(DataSource12tableROBWydSprzedTableRowView);
                        tableROBWydSprzedLink12.ReadIloscZwrot(DataSource12tableROBWydSprzedTableRowView);
                        tableROBWydSprzedLink12.ReadData_dokum(DataSource12tableROBWydSprzedTableRowView);
                    }
                    else
                    {
                        tableROBWydSprzedLink12.ResetIdentity();
                        tableROBWydSprzedLink12.Numer = tableFAGOperac.Numer;
                        tableROBWydSprzedLink12.TypRozchodu = "";
                        tableROBWydSprzedLink12.SySlow = tableFAGOperac.SySlow;
                        tableROBWydSprzedLink12.SyKth = tableFAGOperac.SyKth;
                        tableROBWydSprzedLink12.SymbDok = tableFAGOperac.SymbDok;
                        tableROBWydSprzedLink12.NrDokum = tableFAGOperac.NrDokum;
                        tableROBWydSprzedLink12.Ilosc = 0;
                        tableROBWydSprzedLink12.Cena = tableFAGOperac.Cena;
                        tableROBWydSprzedLink12.IloscZwrot = 0;
                        tableROBWydSprzedLink12.Data_dokum = tableFAGOperac.DataWystawWZ;
                    }
                }
            }

            RegisterUpdateHandlers();

            return true;
        }

        /// <summary>
        /// Bounds are inclusive: with vSyKthlOD "B" and vSyKthlDO "D", SyKth "B", "C" and "D" pass
        /// and "A" or "E" fail. The work row's SyKth is checked, which equals the source row's
        /// since the lookup matched or copied it.
        /// </summary>
        private bool Range()
        {
            if (Language.ObjCompare(tableROBWydSprzedLink12.SyKth, parent.vSyKthlOD) < 0 ||
              Language.ObjCompare(tableROBWydSprzedLink12.SyKth, parent.vSyKthlDO) > 0)
              {
                return false;
              }
            return true;
        }

        /// <summary>
        /// Reports no key as handled and ignores sendKeyBack.
        /// </summary>
        public virtual bool ProcessKeys(bool sendKeyBack)
        {
          return false;
        }
    }
}
