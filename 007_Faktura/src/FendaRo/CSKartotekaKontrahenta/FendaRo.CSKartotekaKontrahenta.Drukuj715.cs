/*
 * Prints a report of rows from TableROBWydSprzed whose Numer falls in the parent's range, grouped
 * into runs of consecutive rows with the same SyKth, with a subtotal per run and an overall total.
 * Run drives the whole job: it opens the output engine, prints the header and zeroes the totals,
 * opens the data source, and then loads rows one at a time until none are left or Esc is pressed.
 * Before each row is printed, FieldStack snapshots and the SyKth dirty flag decide whether the
 * previous run must be closed and a new one opened. Money and quantity totals are kept on the
 * parent program, and the run and row counters are kept here. For each row, a linked TableFAGNumer
 * row and the slKth object are looked up again. When parent.vZbiorowka is set, detail lines and
 * per-run headers are left out and only totals and separators are printed.
 */
namespace Faktura.FendaRo.CSKartotekaKontrahenta {
    using System;
    using System.Data;
    using System.Windows.Forms;
    using QuabeVo.Lang;
    using QuabeVo.Flow;
    using QuabeVo.Document;
    using QuabeVo.Database;
    using QuabeVo.Report;
    using QuabeVo.Attribute;
    using Faktura.Model;
    using Infra.GarmeTor;
    using Language = QuabeVo.Lang.Language;
    /// <summary>
    /// Holds the state of one print run; create it with a parent, because nearly every step reads
    /// or writes parent fields.
    /// </summary>
    public class Drukuj715 {
        /// <summary>
        /// Created fresh in Run. Its mode flags gate the write-back block in the loop, and
        /// CurrentDataRow keeps the last row number RowLoadData tried, including the one that
        /// failed.
        /// </summary>
        public ExecutionControl executionControl;
        /// <summary>
        /// Holds every registered field. Run uses it to snapshot a row (MemorizeRecordData), bring
        /// back the previous row (UndoRecordData) and return to the current one (RedoRecordData)
        /// around the break checks.
        /// </summary>
        public FieldStack reflect;
        /// <summary>
        /// Exists only between the start of Run and the end of its Generate call, after which it is
        /// set to null; every method that calls Append must therefore run inside Run.
        /// </summary>
        public GUIOutputEngine IOWydruk;
        /// <summary>
        /// Used both to normalise the value in the v_Czas setter and to format it on every printed
        /// header.
        /// </summary>
        private const string format_v_Czas = "XXXXXXXX";
        /// <summary>
        /// Dirty flags like this one are set by their setters when a value changes, read by
        /// FieldStack through the last lambda in RegisterFields, and cleared by ResetDirty.
        /// </summary>
        public bool isDirty_v_Czas;
        private const string format_vIleKontrahentow = "####";
        /// <summary>
        /// Counts the SyKth runs started so far. TaskFinalize prints the overall total only when
        /// this exceeds 1.
        /// </summary>
        public int field_vIleKontrahentow;
        public bool isDirty_vIleKontrahentow;
        private const string format_vIlePozycji = "####";
        /// <summary>
        /// Counts the detail rows in the current SyKth run. It is set to 0 whenever a new run
        /// starts and decides whether that run gets its own total line.
        /// </summary>
        public int field_vIlePozycji;
        public bool isDirty_vIlePozycji;
        /// <summary>
        /// Supplies the Numer range, the year, the SyKth range text, the vZbiorowka mode, the
        /// print-finished flag and all money and quantity totals.
        /// </summary>
        [ParentProgram(false, true)]
        public CSKartotekaKontrahenta parent;
        /// <summary>
        /// Buffer for the current row. DataInitialize refills it from the data source on every
        /// iteration.
        /// </summary>
        public TableROBWydSprzed tableROBWydSprzed = new TableROBWydSprzed();
        /// <summary>
        /// If GetSource returns null, no query is prepared and DataInitialize reports no row at
        /// index 0, so the report has only a header and footer.
        /// </summary>
        public DataEngine DataSourcetableROBWydSprzed;
        /// <summary>
        /// Linked row matched on parent.vRok and the current row's Numer; zeroed when nothing
        /// matches.
        /// </summary>
        public TableFAGNumer tableFAGNumerLink13 = new TableFAGNumer();
        /// <summary>
        /// Built in InitDatabase; its query parameters are set again and the source reinitialised
        /// for every row.
        /// </summary>
        private DataEngine DataSource13tableFAGNumer;
        /// <summary>
        /// Starts already normalised through ZeroStr with the same picture the setter uses, so the
        /// setter's comparison is between like-formatted strings from the first assignment onward.
        /// </summary>
        public string field_v_Czas = Language.ZeroStr("", "XXXXXXXX");
        /// <summary>
        /// Looked up from the current row's SySlow and SyKth; refreshed after each load, on SySlow
        /// or SyKth change events, and at each run start and end.
        /// </summary>
        public XSlKth slKth;
        /// <summary>
        /// Leaves parent null, so parent must be assigned before Run is called.
        /// </summary>
        public Drukuj715() {
            this.RegisterFields();
        }
        /// <summary>
        /// Constructor used by Provide; fields are registered after parent is set.
        /// </summary>
        public Drukuj715(CSKartotekaKontrahenta parentControl) {
            this.parent = parentControl;
            this.RegisterFields();
        }
        public virtual string Formatv_Czas {
            get {
                return Drukuj715.format_v_Czas;
            }
        }
        public virtual string v_Czas {
            get {
                return this.field_v_Czas;
            }
            set {
                // The new value is normalised before comparing, so only a real change sets the
                // dirty flag and raises the event; assigning an equal value twice raises nothing
                // the second time.
                if (((this.field_v_Czas != Language.ZeroStr(value, Drukuj715.format_v_Czas)))) {
                    this.field_v_Czas = Language.ZeroStr(value, Drukuj715.format_v_Czas);
                    this.isDirty_v_Czas = true;
                    if ((this.eventUpdate_v_Czas != null)) {
                        this.eventUpdate_v_Czas(this, null);
                    }
                }
            }
        }
        public event EventHandler eventUpdate_v_Czas;
        public virtual string FormatvIleKontrahentow {
            get {
                return Drukuj715.format_vIleKontrahentow;
            }
        }
        public virtual int vIleKontrahentow {
            get {
                return this.field_vIleKontrahentow;
            }
            set {
                // Same change-only rule as v_Czas: no dirty flag and no event when the count is
                // unchanged.
                if ((this.field_vIleKontrahentow != value)) {
                    this.field_vIleKontrahentow = value;
                    this.isDirty_vIleKontrahentow = true;
                    if ((this.eventUpdate_vIleKontrahentow != null)) {
                        this.eventUpdate_vIleKontrahentow(this, null);
                    }
                }
            }
        }
        /// <summary>
        /// Text view of the counter; the setter parses through ValInt and assigns via the int
        /// property, so the dirty flag and event still apply.
        /// </summary>
        public virtual string vIleKontrahentow_String {
            get {
                return Language.Str(this.vIleKontrahentow, Drukuj715.format_vIleKontrahentow);
            }
            set {
                this.vIleKontrahentow = Language.ValInt(value, Drukuj715.format_vIleKontrahentow, null, 0);
            }
        }
        public event EventHandler eventUpdate_vIleKontrahentow;
        public virtual string FormatvIlePozycji {
            get {
                return Drukuj715.format_vIlePozycji;
            }
        }
        public virtual int vIlePozycji {
            get {
                return this.field_vIlePozycji;
            }
            set {
                // Assigning the current value again leaves the flag and event untouched, so
                // resetting 0 to 0 on a new run raises nothing.
                if ((this.field_vIlePozycji != value)) {
                    this.field_vIlePozycji = value;
                    this.isDirty_vIlePozycji = true;
                    if ((this.eventUpdate_vIlePozycji != null)) {
                        this.eventUpdate_vIlePozycji(this, null);
                    }
                }
            }
        }
        /// <summary>
        /// Text view of the row counter; writes go through the int property like
        /// vIleKontrahentow_String.
        /// </summary>
        public virtual string vIlePozycji_String {
            get {
                return Language.Str(this.vIlePozycji, Drukuj715.format_vIlePozycji);
            }
            set {
                this.vIlePozycji = Language.ValInt(value, Drukuj715.format_vIlePozycji, null, 0);
            }
        }
        public event EventHandler eventUpdate_vIlePozycji;
        /// <summary>
        /// Fires when the current row's Numer changes, so the linked TableFAGNumer row follows the
        /// new number.
        /// </summary>
        private void Update_NumerTableROBWydSprzed(object sender, EventArgs e) {
            this.LoadTableRow13tableFAGNumer();
        }
        /// <summary>
        /// A change to either SySlow or SyKth refetches slKth, because the lookup is keyed on both.
        /// </summary>
        private void Update_SySlowTableROBWydSprzed(object sender, EventArgs e) {
            this.LoadTableRow19viewMagicSlowKth();
        }
        private void Update_SyKthTableROBWydSprzed(object sender, EventArgs e) {
            this.LoadTableRow19viewMagicSlowKth();
        }
        /// <summary>
        /// Re-queries the linked table for parent.vRok and the current Numer and copies the first
        /// match. This is the same lookup DataInitialize performs inline.
        /// </summary>
        private void LoadTableRow13tableFAGNumer() {
            if ((this.DataSource13tableFAGNumer != null)) {
                // Year and number parameters are added before ReinitSource, so the reissued query
                // sees the current values; the filter set in InitDatabase uses the Min names.
                this.DataSource13tableFAGNumer.AddQuery("RokMin", this.tableFAGNumerLink13.PrepareRok(this.parent.vRok));
                this.DataSource13tableFAGNumer.AddQuery("RokMax", this.tableFAGNumerLink13.PrepareRok(this.parent.vRok));
                this.DataSource13tableFAGNumer.AddQuery("NrNumeruMin", this.tableFAGNumerLink13.PrepareNumer(this.tableROBWydSprzed.Numer));
                this.DataSource13tableFAGNumer.AddQuery("NrNumeruMax", this.tableFAGNumerLink13.PrepareNumer(this.tableROBWydSprzed.Numer));
                this.DataSource13tableFAGNumer.ReinitSource();
            }
            if ((this.DataSource13tableFAGNumer != null)) {
                // With no match, identity and all three values are zeroed, so data left from an
                // earlier Numer never carries over to a row that has no linked entry.
                if (this.DataSource13tableFAGNumer.HasRow(0)) {
                    DataRowView row = this.DataSource13tableFAGNumer.ReadRow(0);
                    this.tableFAGNumerLink13.ReadIdentity(row);
                    this.tableFAGNumerLink13.ReadRok(row);
                    this.tableFAGNumerLink13.ReadNumer(row);
                    this.tableFAGNumerLink13.ReadNaklad(row);
                }
                else {
                    this.tableFAGNumerLink13.ResetIdentity();
                    this.tableFAGNumerLink13.Rok = 0;
                    this.tableFAGNumerLink13.Numer = 0;
                    this.tableFAGNumerLink13.Naklad = 0;
                }
            }
        }
        /// <summary>
        /// Refreshes slKth from the current SySlow and SyKth.
        /// </summary>
        private void LoadTableRow19viewMagicSlowKth() {
            this.slKth = XSlKth.DajObiekt(this.tableROBWydSprzed.SySlow, this.tableROBWydSprzed.SyKth);
        }
        /// <summary>
        /// Run subscribes once at the start. DataInitialize unsubscribes while filling the buffer
        /// and subscribes again before it returns.
        /// </summary>
        private void RegisterUpdateHandlers() {
            this.tableROBWydSprzed.eventUpdate_Numer += new EventHandler(this.Update_NumerTableROBWydSprzed);
            this.tableROBWydSprzed.eventUpdate_SySlow += new EventHandler(this.Update_SySlowTableROBWydSprzed);
            this.tableROBWydSprzed.eventUpdate_SyKth += new EventHandler(this.Update_SyKthTableROBWydSprzed);
        }
        /// <summary>
        /// Removing with a new delegate works because C# delegates compare equal when target and
        /// method match.
        /// </summary>
        private void UnregisterUpdateHandlers() {
            this.tableROBWydSprzed.eventUpdate_Numer -= new EventHandler(this.Update_NumerTableROBWydSprzed);
            this.tableROBWydSprzed.eventUpdate_SySlow -= new EventHandler(this.Update_SySlowTableROBWydSprzed);
            this.tableROBWydSprzed.eventUpdate_SyKth -= new EventHandler(this.Update_SyKthTableROBWydSprzed);
        }
        /// <summary>
        /// Registers, under their report names, the current row's columns, the linked row's columns
        /// and the three local values. Each local registration supplies a getter, a setter through
        /// the property (dirty flag and event), a raw setter that writes the backing field
        /// directly, and a dirty probe.
        /// </summary>
        private void RegisterFields() {
            this.reflect = new FieldStack(this, false);
            this.tableROBWydSprzed.RegisterNumer(this.reflect);
            this.tableROBWydSprzed.RegisterTypRozchodu(this.reflect);
            this.tableROBWydSprzed.RegisterSymbDok(this.reflect);
            this.tableROBWydSprzed.RegisterNrDokum(this.reflect);
            this.tableROBWydSprzed.RegisterIlosc(this.reflect);
            this.tableROBWydSprzed.RegisterCena(this.reflect);
            this.tableROBWydSprzed.RegisterSySlow(this.reflect);
            this.tableROBWydSprzed.RegisterSyKth(this.reflect);
            this.tableROBWydSprzed.RegisterIloscZwrot(this.reflect);
            this.tableROBWydSprzed.RegisterData_dokum(this.reflect);
            // The name is registered with a space, unlike the property name, and the raw setter
            // restores a value without normalising it or raising eventUpdate_v_Czas.
            this.reflect.Register("v Czas", null, typeof(string), () => this.v_Czas, (val) => {
                this.v_Czas = ((string)(val));
            }, (val) => {
                this.field_v_Czas = ((string)(val));
            }, () => this.isDirty_v_Czas);
            this.tableFAGNumerLink13.RegisterRok(this.reflect);
            this.tableFAGNumerLink13.RegisterNumer(this.reflect);
            this.tableFAGNumerLink13.RegisterNaklad(this.reflect);
            this.reflect.Register("vIleKontrahentow", null, typeof(int), () => this.vIleKontrahentow, (val) => {
                this.vIleKontrahentow = ((int)(val));
            }, (val) => {
                this.field_vIleKontrahentow = ((int)(val));
            }, () => this.isDirty_vIleKontrahentow);
            this.reflect.Register("vIlePozycji", null, typeof(int), () => this.vIlePozycji, (val) => {
                this.vIlePozycji = ((int)(val));
            }, (val) => {
                this.field_vIlePozycji = ((int)(val));
            }, () => this.isDirty_vIlePozycji);
        }
        /// <summary>
        /// Called after both break checks and before the row is printed, so on the next iteration
        /// the dirty flags, SyKth included, reflect only what loading that next row changed.
        /// </summary>
        private void ResetDirty() {
            this.isDirty_v_Czas = false;
            this.isDirty_vIleKontrahentow = false;
            this.isDirty_vIlePozycji = false;
            this.tableROBWydSprzed.ResetDirty();
            this.tableFAGNumerLink13.ResetDirty();
        }
        /// <summary>
        /// Factory that returns a new instance bound to the given parent.
        /// </summary>
        public static Drukuj715 Provide(CSKartotekaKontrahenta parentControl) {
            return new Drukuj715(parentControl);
        }
        /// <summary>
        /// Runs before InitDatabase, so the header is built from the parent's range values before
        /// any rows are queried.
        /// </summary>
        private void TaskInitialize() {
            // Cleared here and set true only at the end of TaskFinalize, so it stays false while
            // the print is in progress or if it stops early.
            this.parent.vKoniecWydruku = false;
            // The time is taken once, so every header and footer in one print shows the same time.
            this.v_Czas = Dates.TimeToString(Dates.Time(), "HH:MM:SS");
            // The first array fills the header section. The second array holds the same five
            // header values, and every Append call in this class passes that array again.
            this.IOWydruk.Append("Faktura.FendaRo.CSKartotekaKontrahenta", "Report_Drukuj715_Naglowek", new object[] {
                Language.Str(Dates.DateToString(DateTime.Now, "DD/MM/YYYY"), "XXXXXXXXXX"),
                Language.Str((((((((("Kartoteka gazet od numeru:" + Strings.STrim(Language.Str(this.parent.vODNumeruNr, "####"))) + "/") + Language.Str(this.parent.vRok, "####"))) + " do n-ru: ") + Strings.STrim(Language.Str(this.parent.vDONumeruNr, "####"))) + "/") + Language.Str(this.parent.vRok, "####")), "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX"),
                Language.Str(this.v_Czas, Drukuj715.format_v_Czas),
                Language.Str(((((("dla kontrahentów z przedziału - od: " + this.parent.vSyKthlOD) + " do: ") + this.parent.vSyKthlDO) + (this.parent.vZbiorowka ? ".   Zbiorówka" : ""))), "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX"),
                Language.Str("str. " + Strings.STrim(Language.Str(Language.ReportPage(0, 1), "#####")), "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXX")}, new object[] {
                Language.Str(Dates.DateToString(DateTime.Now, "DD/MM/YYYY"), "XXXXXXXXXX"),
                Language.Str((((((((("Kartoteka gazet od numeru:" + Strings.STrim(Language.Str(this.parent.vODNumeruNr, "####"))) + "/") + Language.Str(this.parent.vRok, "####"))) + " do n-ru: ") + Strings.STrim(Language.Str(this.parent.vDONumeruNr, "####"))) + "/") + Language.Str(this.parent.vRok, "####")), "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX"),
                Language.Str(this.v_Czas, Drukuj715.format_v_Czas),
                Language.Str(((((("dla kontrahentów z przedziału - od: " + this.parent.vSyKthlOD) + " do: ") + this.parent.vSyKthlDO) + (this.parent.vZbiorowka ? ".   Zbiorówka" : ""))), "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX"),
                Language.Str("str. " + Strings.STrim(Language.Str(Language.ReportPage(0, 1), "#####")), "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXX")}, new object[0]);
            // All overall and per-run totals and both counters start from zero for each print,
            // because the parent may keep values from an earlier run.
            this.parent.vOgSprzedIlosc = 0M;
            this.parent.vOgSprzedWartosc = 0M;
            this.parent.vOgZwrotyIlosc = 0M;
            this.parent.vSprzedIlosc = 0M;
            this.parent.vSprzedWartosc = 0M;
            this.parent.vZwrotyIlosc = 0M;
            this.vIleKontrahentow = 0;
            this.vIlePozycji = 0;
        }
        /// <summary>
        /// Prints the closing sections after the last run has been closed.
        /// </summary>
        private void TaskFinalize() {
            // With one run, its own total already covers everything, so the overall total is
            // skipped; for example, rows for two SyKth values give vIleKontrahentow 2 and the
            // total is printed.
            if ((this.vIleKontrahentow > 1)) {
                // In vZbiorowka mode, ChangeFinalize prints no separator per run, so one is
                // printed here before the overall total.
                if (this.parent.vZbiorowka) {
                    this.IOWydruk.Append("Faktura.FendaRo.CSKartotekaKontrahenta", "Report_Drukuj715_Podkreslenie", new object[0], new object[] {
                        Language.Str(Dates.DateToString(DateTime.Now, "DD/MM/YYYY"), "XXXXXXXXXX"),
                        Language.Str((((((((("Kartoteka gazet od numeru:" + Strings.STrim(Language.Str(this.parent.vODNumeruNr, "####"))) + "/") + Language.Str(this.parent.vRok, "####"))) + " do n-ru: ") + Strings.STrim(Language.Str(this.parent.vDONumeruNr, "####"))) + "/") + Language.Str(this.parent.vRok, "####")), "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX"),
                        Language.Str(this.v_Czas, Drukuj715.format_v_Czas),
                        Language.Str(((((("dla kontrahentów z przedziału - od: " + this.parent.vSyKthlOD) + " do: ") + this.parent.vSyKthlDO) + (this.parent.vZbiorowka ? ".   Zbiorówka" : ""))), "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX"),
                        Language.Str("str. " + Strings.STrim(Language.Str(Language.ReportPage(0, 1), "#####")), "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXX")}, new object[0]);
                }
                // The percentage is net over gross quantity times 100; for example, 200 sold and
                // 50 returned give 150*100/200 = 75.
                this.IOWydruk.Append("Faktura.FendaRo.CSKartotekaKontrahenta", "Report_Drukuj715_Ogolem", new object[] {
                    Language.Str(this.parent.vOgSprzedIlosc, "######"),
                    Language.Str(this.parent.vOgZwrotyIlosc, "N######Z"),
                    Language.Str((this.parent.vOgSprzedIlosc - this.parent.vOgZwrotyIlosc), "N######.Z"),
                    Language.Str(Numbers.div(((this.parent.vOgSprzedIlosc - this.parent.vOgZwrotyIlosc) * 100), this.parent.vOgSprzedIlosc), "###.##"),
                    Language.Str(this.parent.vOgSprzedWartosc, "N######.##CZ")}, new object[] {
                    Language.Str(Dates.DateToString(DateTime.Now, "DD/MM/YYYY"), "XXXXXXXXXX"),
                    Language.Str((((((((("Kartoteka gazet od numeru:" + Strings.STrim(Language.Str(this.parent.vODNumeruNr, "####"))) + "/") + Language.Str(this.parent.vRok, "####"))) + " do n-ru: ") + Strings.STrim(Language.Str(this.parent.vDONumeruNr, "####"))) + "/") + Language.Str(this.parent.vRok, "####")), "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX"),
                    Language.Str(this.v_Czas, Drukuj715.format_v_Czas),
                    Language.Str(((((("dla kontrahentów z przedziału - od: " + this.parent.vSyKthlOD) + " do: ") + this.parent.vSyKthlDO) + (this.parent.vZbiorowka ? ".   Zbiorówka" : ""))), "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX"),
                    Language.Str("str. " + Strings.STrim(Language.Str(Language.ReportPage(0, 1), "#####")), "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXX")}, new object[0]);
            }
            // This separator and the closing line below are printed whatever the run count, even
            // for an empty print.
            this.IOWydruk.Append("Faktura.FendaRo.CSKartotekaKontrahenta", "Report_Drukuj715_Podkreslenie", new object[0], new object[] {
                Language.Str(Dates.DateToString(DateTime.Now, "DD/MM/YYYY"), "XXXXXXXXXX"),
                Language.Str((((((((("Kartoteka gazet od numeru:" + Strings.STrim(Language.Str(this.parent.vODNumeruNr, "####"))) + "/") + Language.Str(this.parent.vRok, "####"))) + " do n-ru: ") + Strings.STrim(Language.Str(this.parent.vDONumeruNr, "####"))) + "/") + Language.Str(this.parent.vRok, "####")), "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX"),
                Language.Str(this.v_Czas, Drukuj715.format_v_Czas),
                Language.Str(((((("dla kontrahentów z przedziału - od: " + this.parent.vSyKthlOD) + " do: ") + this.parent.vSyKthlDO) + (this.parent.vZbiorowka ? ".   Zbiorówka" : ""))), "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX"),
                Language.Str("str. " + Strings.STrim(Language.Str(Language.ReportPage(0, 1), "#####")), "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXX")}, new object[0]);
            // The closing line includes the parent's v_Wersja text.
            this.IOWydruk.Append("Faktura.FendaRo.CSKartotekaKontrahenta", "Report_Drukuj715_KoniecWydruku", new object[] {
                Language.Str(("Wydrukowano programem INFRA-FAKTURA " + this.parent.v_Wersja), "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX")}, new object[] {
                Language.Str(Dates.DateToString(DateTime.Now, "DD/MM/YYYY"), "XXXXXXXXXX"),
                Language.Str((((((((("Kartoteka gazet od numeru:" + Strings.STrim(Language.Str(this.parent.vODNumeruNr, "####"))) + "/") + Language.Str(this.parent.vRok, "####"))) + " do n-ru: ") + Strings.STrim(Language.Str(this.parent.vDONumeruNr, "####"))) + "/") + Language.Str(this.parent.vRok, "####")), "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX"),
                Language.Str(this.v_Czas, Drukuj715.format_v_Czas),
                Language.Str(((((("dla kontrahentów z przedziału - od: " + this.parent.vSyKthlOD) + " do: ") + this.parent.vSyKthlDO) + (this.parent.vZbiorowka ? ".   Zbiorówka" : ""))), "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX"),
                Language.Str("str. " + Strings.STrim(Language.Str(Language.ReportPage(0, 1), "#####")), "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXX")}, new object[0]);
            // Set only after every closing section has been appended.
            this.parent.vKoniecWydruku = true;
        }
        /// <summary>
        /// Starts a new SyKth run: looks up slKth, prints the run header unless vZbiorowka is set,
        /// and starts new per-run totals.
        /// </summary>
        private void ChangeInitialize_field_SyKthPREFIX() {
            this.slKth = XSlKth.DajObiekt(this.tableROBWydSprzed.SySlow, this.tableROBWydSprzed.SyKth);
            // In vZbiorowka mode the header is left out; only the run's total line identifies it.
            if ((!this.parent.vZbiorowka)) {
                this.IOWydruk.Append("Faktura.FendaRo.CSKartotekaKontrahenta", "Report_Drukuj715_NaglowekKontrahenta", new object[] {
                    Language.Str((((((((("Kontrahent: " + this.slKth.syKth) + " ") + this.slKth.naKth1) + " ") + this.slKth.naKth2) + " ") + this.slKth.naKth3) + " - " + this.slKth.DajAdres()), "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX")}, new object[] {
                    Language.Str(Dates.DateToString(DateTime.Now, "DD/MM/YYYY"), "XXXXXXXXXX"),
                    Language.Str((((((((("Kartoteka gazet od numeru:" + Strings.STrim(Language.Str(this.parent.vODNumeruNr, "####"))) + "/") + Language.Str(this.parent.vRok, "####"))) + " do n-ru: ") + Strings.STrim(Language.Str(this.parent.vDONumeruNr, "####"))) + "/") + Language.Str(this.parent.vRok, "####")), "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX"),
                    Language.Str(this.v_Czas, Drukuj715.format_v_Czas),
                    Language.Str(((((("dla kontrahentów z przedziału - od: " + this.parent.vSyKthlOD) + " do: ") + this.parent.vSyKthlDO) + (this.parent.vZbiorowka ? ".   Zbiorówka" : ""))), "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX"),
                    Language.Str("str. " + Strings.STrim(Language.Str(Language.ReportPage(0, 1), "#####")), "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXX")}, new object[0]);
            }
            // Per-run totals restart here; the overall totals keep growing across runs.
            this.parent.vSprzedIlosc = 0M;
            this.parent.vSprzedWartosc = 0M;
            this.parent.vZwrotyIlosc = 0M;
            // Counts the run. The row counter restarts so ChangeFinalize can tell single-row runs
            // apart.
            this.vIleKontrahentow = (this.vIleKontrahentow + 1);
            this.vIlePozycji = 0;
        }
        /// <summary>
        /// In the loop it runs after UndoRecordData, so SyKth and the per-run totals still belong
        /// to the run just finished. After the loop it runs without Undo, while the buffer still
        /// holds the last row read.
        /// </summary>
        private void ChangeFinalize_field_SyKthSUFIX() {
            this.slKth = XSlKth.DajObiekt(this.tableROBWydSprzed.SySlow, this.tableROBWydSprzed.SyKth);
            // A run with one row in normal mode gets no total line, because its detail line
            // already shows the same numbers; for example, vIlePozycji 1 with vZbiorowka false
            // prints only the separator.
            if ((this.parent.vZbiorowka || (this.vIlePozycji > 1))) {
                // In vZbiorowka mode the label drops its leading words and shows just SyKth and
                // the short name.
                this.IOWydruk.Append("Faktura.FendaRo.CSKartotekaKontrahenta", "Report_Drukuj715_RazemKontrahent", new object[] {
                    Language.Str((((this.parent.vZbiorowka ? "" : "Razem kontrahent ") + this.tableROBWydSprzed.SyKth) + " - " + this.slKth.naSkrKth), "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX"),
                    Language.Str(this.parent.vSprzedIlosc, "######"),
                    Language.Str(this.parent.vZwrotyIlosc, "######Z"),
                    Language.Str((this.parent.vSprzedIlosc - this.parent.vZwrotyIlosc), "N######Z"),
                    Language.Str(Numbers.div(((this.parent.vSprzedIlosc - this.parent.vZwrotyIlosc) * 100), this.parent.vSprzedIlosc), "###.##"),
                    Language.Str(this.parent.vSprzedWartosc, "N######.##CZ")}, new object[] {
                    Language.Str(Dates.DateToString(DateTime.Now, "DD/MM/YYYY"), "XXXXXXXXXX"),
                    Language.Str((((((((("Kartoteka gazet od numeru:" + Strings.STrim(Language.Str(this.parent.vODNumeruNr, "####"))) + "/") + Language.Str(this.parent.vRok, "####"))) + " do n-ru: ") + Strings.STrim(Language.Str(this.parent.vDONumeruNr, "####"))) + "/") + Language.Str(this.parent.vRok, "####")), "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX"),
                    Language.Str(this.v_Czas, Drukuj715.format_v_Czas),
                    Language.Str(((((("dla kontrahentów z przedziału - od: " + this.parent.vSyKthlOD) + " do: ") + this.parent.vSyKthlDO) + (this.parent.vZbiorowka ? ".   Zbiorówka" : ""))), "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX"),
                    Language.Str("str. " + Strings.STrim(Language.Str(Language.ReportPage(0, 1), "#####")), "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXX")}, new object[0]);
            }
            // Runs are separated from each other only in normal mode; vZbiorowka mode gets a
            // single separator in TaskFinalize.
            if ((!this.parent.vZbiorowka)) {
                this.IOWydruk.Append("Faktura.FendaRo.CSKartotekaKontrahenta", "Report_Drukuj715_Podkreslenie", new object[0], new object[] {
                    Language.Str(Dates.DateToString(DateTime.Now, "DD/MM/YYYY"), "XXXXXXXXXX"),
                    Language.Str((((((((("Kartoteka gazet od numeru:" + Strings.STrim(Language.Str(this.parent.vODNumeruNr, "####"))) + "/") + Language.Str(this.parent.vRok, "####"))) + " do n-ru: ") + Strings.STrim(Language.Str(this.parent.vDONumeruNr, "####"))) + "/") + Language.Str(this.parent.vRok, "####")), "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX"),
                    Language.Str(this.v_Czas, Drukuj715.format_v_Czas),
                    Language.Str(((((("dla kontrahentów z przedziału - od: " + this.parent.vSyKthlOD) + " do: ") + this.parent.vSyKthlDO) + (this.parent.vZbiorowka ? ".   Zbiorówka" : ""))), "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX"),
                    Language.Str("str. " + Strings.STrim(Language.Str(Language.ReportPage(0, 1), "#####")), "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXX")}, new object[0]);
            }
        }
        /// <summary>
        /// Prints the detail line for the current row, then adds the row to the counters and
        /// totals.
        /// </summary>
        private void RowInitialize() {
            if ((!this.parent.vZbiorowka)) {
                // Net quantity is Ilosc minus IloscZwrot and value is Cena times net; for example,
                // Ilosc 10, IloscZwrot 4 and Cena 2.50 give net 6, value 15.00 and 60 percent.
                this.IOWydruk.Append("Faktura.FendaRo.CSKartotekaKontrahenta", "Report_Drukuj715_Pozycja", new object[] {
                    Language.Str((((Strings.STrim(Language.Str(this.tableROBWydSprzed.Numer, "####")) + "/") + Language.Str(this.parent.vRok, "####"))), "XXXXXXXXX"),
                    Language.Str((object)this.tableROBWydSprzed.Data_dokum, "DD/MM/YYYYZ"),
                    Language.Str(this.tableROBWydSprzed.Cena, this.parent.vPictCena),
                    Language.Str(this.tableROBWydSprzed.Ilosc, "######"),
                    Language.Str(this.tableROBWydSprzed.IloscZwrot, "######Z"),
                    Language.Str((this.tableROBWydSprzed.Ilosc - this.tableROBWydSprzed.IloscZwrot), "N######Z"),
                    Language.Str(Numbers.div(((this.tableROBWydSprzed.Ilosc - this.tableROBWydSprzed.IloscZwrot) * 100), this.tableROBWydSprzed.Ilosc), "###.##"),
                    Language.Str((this.tableROBWydSprzed.Cena * (this.tableROBWydSprzed.Ilosc - this.tableROBWydSprzed.IloscZwrot)), "N######.##CZ")}, new object[] {
                    Language.Str(Dates.DateToString(DateTime.Now, "DD/MM/YYYY"), "XXXXXXXXXX"),
                    Language.Str((((((((("Kartoteka gazet od numeru:" + Strings.STrim(Language.Str(this.parent.vODNumeruNr, "####"))) + "/") + Language.Str(this.parent.vRok, "####"))) + " do n-ru: ") + Strings.STrim(Language.Str(this.parent.vDONumeruNr, "####"))) + "/") + Language.Str(this.parent.vRok, "####")), "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX"),
                    Language.Str(this.v_Czas, Drukuj715.format_v_Czas),
                    Language.Str(((((("dla kontrahentów z przedziału - od: " + this.parent.vSyKthlOD) + " do: ") + this.parent.vSyKthlDO) + (this.parent.vZbiorowka ? ".   Zbiorówka" : ""))), "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX"),
                    Language.Str("str. " + Strings.STrim(Language.Str(Language.ReportPage(0, 1), "#####")), "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXX")}, new object[0]);
            }
            // Counted in vZbiorowka mode as well, so ChangeFinalize's row-count test still works
            // when detail lines are hidden.
            this.vIlePozycji = (this.vIlePozycji + 1);
            // The overall and per-run quantity totals add gross Ilosc, while the value totals add
            // Cena times net quantity, so the total lines compute net and percentage from gross
            // and returns.
            this.parent.vOgSprzedIlosc = (this.parent.vOgSprzedIlosc + this.tableROBWydSprzed.Ilosc);
            this.parent.vOgSprzedWartosc = (this.parent.vOgSprzedWartosc + (this.tableROBWydSprzed.Cena * (this.tableROBWydSprzed.Ilosc - this.tableROBWydSprzed.IloscZwrot)));
            this.parent.vOgZwrotyIlosc = (this.parent.vOgZwrotyIlosc + this.tableROBWydSprzed.IloscZwrot);
            this.parent.vSprzedIlosc = (this.parent.vSprzedIlosc + this.tableROBWydSprzed.Ilosc);
            this.parent.vSprzedWartosc = (this.parent.vSprzedWartosc + (this.tableROBWydSprzed.Cena * (this.tableROBWydSprzed.Ilosc - this.tableROBWydSprzed.IloscZwrot)));
            this.parent.vZwrotyIlosc = (this.parent.vZwrotyIlosc + this.tableROBWydSprzed.IloscZwrot);
        }
        /// <summary>
        /// Points the table at its source name for this print; Run calls ResetSource on the same
        /// table at the end.
        /// </summary>
        private void InitDatabaseNames() {
            TableROBWydSprzed.SetSource(TableROBWydSprzed.origSourceName);
        }
        /// <summary>
        /// Opens the main query over the parent's Numer range and prepares the linked-table query,
        /// whose parameters are filled per row.
        /// </summary>
        private void InitDatabase() {
            this.tableROBWydSprzed.SetFields("Numer,TypRozchodu,SymbDok,NrDokum,Ilosc,Cena,SySlow,SyKth,IloscZwrot,Datadokum");
            this.tableROBWydSprzed.CreateTable();
            // Both range ends are inclusive; for example, vODNumeruNr 5 and vDONumeruNr 8 select
            // Numer 5 to 8.
            this.tableROBWydSprzed.SetWhereFilter("(Numer >= @NumerMin) AND (Numer <= @NumerMax)");
            // The break logic treats each run of consecutive rows with the same SyKth as one
            // group, so an order that does not keep a SyKth together prints it as several runs and
            // counts each one.
            this.tableROBWydSprzed.SetOrder((this.executionControl.IsCustomSort ? this.executionControl.CustomSort : this.tableROBWydSprzed.GetKey(2, true)));
            this.DataSourcetableROBWydSprzed = this.tableROBWydSprzed.GetSource();
            // The range parameters are added before InitSource, so the first query already sees
            // them.
            if ((this.DataSourcetableROBWydSprzed != null)) {
                this.DataSourcetableROBWydSprzed.AddQuery("NumerMin", this.tableROBWydSprzed.PrepareNumer(this.parent.vODNumeruNr));
                this.DataSourcetableROBWydSprzed.AddQuery("NumerMax", this.tableROBWydSprzed.PrepareNumer(this.parent.vDONumeruNr));
                this.DataSourcetableROBWydSprzed.InitSource();
            }
            this.tableFAGNumerLink13.SetFields("Rok,Numer,Naklad");
            this.tableFAGNumerLink13.CreateTable();
            // Matches one year and one number, so at most the first row read is used.
            this.tableFAGNumerLink13.SetWhereFilter("(Rok = @RokMin) AND (Numer = @NrNumeruMin)");
            this.tableFAGNumerLink13.SetOrder(this.tableFAGNumerLink13.GetKey(1, true));
            this.DataSource13tableFAGNumer = this.tableFAGNumerLink13.GetSource();
        }
        /// <summary>
        /// Drives the whole print. The order matters: handlers and output engine first, header and
        /// zeroed totals, then the query, the row loop with break checks, the closing sections, and
        /// finally cleanup and report generation.
        /// </summary>
        public virtual void Run() {
            // A new control per run, so mode flags and CurrentDataRow start fresh.
            this.executionControl = new ExecutionControl('Q', true, false, false, false);
            this.RegisterUpdateHandlers();
            this.IOWydruk = new GUIOutputEngine(this, "Faktura.FendaRo.CSKartotekaKontrahenta", "Report_Drukuj715_NaglowekHeader", null);
            // Pushed so the application sees this run as active, and removed again after
            // Terminate.
            FormStack.Stack.Add(this.executionControl);
            this.InitDatabaseNames();
            // Must come before InitDatabase and the loop, because it zeroes the totals that
            // RowInitialize adds to.
            this.TaskInitialize();
            this.InitDatabase();
            // Stops at the first index with no row, or when Esc is seen during a load.
            for (int i = 0; (this.RowLoadData(i) == true); i = (i + 1)) {
                // Brings back the previous row's values so that a closing total prints the run
                // just finished rather than the row just loaded.
                this.reflect.UndoRecordData();
                // Row 0 has no earlier run, so a run is closed only on later rows whose SyKth
                // changed.
                if (((((i != 0) && this.tableROBWydSprzed.isDirty_SyKth)) && (true == true))) {
                    this.ChangeFinalize_field_SyKthSUFIX();
                }
                // Returns to the row just loaded before a new run is opened and the row is
                // printed.
                this.reflect.RedoRecordData();
                // The first row always opens a run; after that a run opens only when SyKth
                // changed.
                if ((((i == 0) || this.tableROBWydSprzed.isDirty_SyKth) && (true == true))) {
                    this.ChangeInitialize_field_SyKthPREFIX();
                }
                // Must come after both checks and before the row is printed and snapshotted, so
                // the next iteration compares against this row only.
                this.ResetDirty();
                this.RowInitialize();
                // Snapshot taken after totals were added, so the next UndoRecordData restores this
                // row with its totals.
                this.reflect.MemorizeRecordData();
                // Writes back to the tables only when the control reports create, update or delete
                // mode; in each of the three the linked number row is updated.
                if (((this.executionControl.IsCreateMode && (true == true)) && (true == true))) {
                    this.tableROBWydSprzed.Insert();
                    this.tableFAGNumerLink13.Update();
                }
                if (((this.executionControl.IsUpdateMode && (true == true)) && (true == true))) {
                    this.tableROBWydSprzed.Update();
                    this.tableFAGNumerLink13.Update();
                }
                if (((this.executionControl.IsDeleteMode && (true == true)) && (true == true))) {
                    this.tableROBWydSprzed.Delete();
                    this.tableFAGNumerLink13.Update();
                }
                // Called once per row, between loads.
                this.executionControl.ApplicationEvents();
            }
            // CurrentDataRow holds the index that ended the loop, so it is above 0 only if at
            // least one load was attempted after row 0; for example, three rows end on index 3 and
            // close the last run, while an empty source ends on 0 and closes nothing.
            if ((this.executionControl.CurrentDataRow > 0)) {
                this.ChangeFinalize_field_SyKthSUFIX();
            }
            // Runs even when no row was printed, so the header is always followed by a separator
            // and the closing line.
            this.TaskFinalize();
            // Removes the update handlers before the control is taken off the stack.
            this.Terminate();
            FormStack.Stack.Remove(this.executionControl);
            if ((this.IOWydruk != null)) {
                // The report is produced only after every section has been appended.
                this.IOWydruk.Generate();
            }
            this.IOWydruk = null;
            // Undoes the SetSource done in InitDatabaseNames.
            TableROBWydSprzed.ResetSource();
        }
        /// <summary>
        /// Removes the update handlers added in Run.
        /// </summary>
        public virtual void Terminate() {
            this.UnregisterUpdateHandlers();
        }
        /// <summary>
        /// Empty; no cleanup is done here.
        /// </summary>
        public virtual void CloseForm() {
        }
        /// <summary>
        /// Loads row RowNumber with keys disabled and returns true only if the row exists and Esc
        /// was not pressed.
        /// </summary>
        public virtual bool RowLoadData(int RowNumber) {
            this.executionControl.DisableKeys = true;
            bool result = this.DataInitialize(RowNumber);
            // Recorded even when the load fails, which is what the check after the loop in Run
            // relies on.
            this.executionControl.CurrentDataRow = RowNumber;
            bool proceed = false;
            // Checked after the row has been read, so a row loaded when Esc is seen is neither
            // printed nor counted, and the loop ends.
            proceed = (proceed || Keyboard.PoolEscKey());
            // Keys are enabled again on both return paths.
            if ((true == (result && (proceed == false)))) {
                this.executionControl.DisableKeys = false;
                return true;
            }
            this.executionControl.DisableKeys = false;
            return false;
        }
        /// <summary>
        /// Fills the buffer for RowNumber, looks up the linked row and slKth, and returns false
        /// when there is no source or no such row.
        /// </summary>
        private bool DataInitialize(int RowNumber) {
            // Handlers are removed while fields are filled, so any update events raised meanwhile
            // start no lookups; the lookups run once explicitly below.
            this.UnregisterUpdateHandlers();
            // Outside create mode the row comes from the query; in create mode the buffer is
            // blanked instead.
            if ((this.executionControl.IsCreateMode == false)) {
                this.tableROBWydSprzed.ResetIdentity();
                this.tableFAGNumerLink13.ResetIdentity();
                // Handlers must be added back before each early return, or later field changes
                // would stop updating the linked row and slKth.
                if ((this.DataSourcetableROBWydSprzed == null)) {
                    this.RegisterUpdateHandlers();
                    return false;
                }
                if ((false == this.DataSourcetableROBWydSprzed.HasRow(RowNumber))) {
                    this.RegisterUpdateHandlers();
                    return false;
                }
                // Only identity and the ten columns selected in InitDatabase are read.
                DataRowView source = this.DataSourcetableROBWydSprzed.ReadRow(RowNumber);
                this.tableROBWydSprzed.ReadIdentity(source);
                this.tableROBWydSprzed.ReadNumer(source);
                this.tableROBWydSprzed.ReadTypRozchodu(source);
                this.tableROBWydSprzed.ReadSymbDok(source);
                this.tableROBWydSprzed.ReadNrDokum(source);
                this.tableROBWydSprzed.ReadIlosc(source);
                this.tableROBWydSprzed.ReadCena(source);
                this.tableROBWydSprzed.ReadSySlow(source);
                this.tableROBWydSprzed.ReadSyKth(source);
                this.tableROBWydSprzed.ReadIloscZwrot(source);
                this.tableROBWydSprzed.ReadData_dokum(source);
                // Same linked lookup as LoadTableRow13tableFAGNumer, using the Numer just read.
                if ((this.DataSource13tableFAGNumer != null)) {
                    this.DataSource13tableFAGNumer.AddQuery("RokMin", this.tableFAGNumerLink13.PrepareRok(this.parent.vRok));
                    this.DataSource13tableFAGNumer.AddQuery("RokMax", this.tableFAGNumerLink13.PrepareRok(this.parent.vRok));
                    this.DataSource13tableFAGNumer.AddQuery("NrNumeruMin", this.tableFAGNumerLink13.PrepareNumer(this.tableROBWydSprzed.Numer));
                    this.DataSource13tableFAGNumer.AddQuery("NrNumeruMax", this.tableFAGNumerLink13.PrepareNumer(this.tableROBWydSprzed.Numer));
                    this.DataSource13tableFAGNumer.ReinitSource();
                }
                if ((this.DataSource13tableFAGNumer != null)) {
                    if (this.DataSource13tableFAGNumer.HasRow(0)) {
                        DataRowView source1 = this.DataSource13tableFAGNumer.ReadRow(0);
                        this.tableFAGNumerLink13.ReadIdentity(source1);
                        this.tableFAGNumerLink13.ReadRok(source1);
                        this.tableFAGNumerLink13.ReadNumer(source1);
                        this.tableFAGNumerLink13.ReadNaklad(source1);
                    }
                    else {
                        this.tableFAGNumerLink13.ResetIdentity();
                        this.tableFAGNumerLink13.Rok = 0;
                        this.tableFAGNumerLink13.Numer = 0;
                        this.tableFAGNumerLink13.Naklad = 0;
                    }
                }
                // Refreshed explicitly because handlers are off during the read.
                this.slKth = XSlKth.DajObiekt(this.tableROBWydSprzed.SySlow, this.tableROBWydSprzed.SyKth);
            }
            else {
                // Create mode blanks every column, so the linked lookup below runs with Numer 0.
                this.tableROBWydSprzed.ResetIdentity();
                this.tableFAGNumerLink13.ResetIdentity();
                this.tableROBWydSprzed.Numer = 0;
                this.tableROBWydSprzed.TypRozchodu = "";
                this.tableROBWydSprzed.SymbDok = "";
                this.tableROBWydSprzed.NrDokum = 0;
                this.tableROBWydSprzed.Ilosc = 0;
                this.tableROBWydSprzed.Cena = 0M;
                this.tableROBWydSprzed.SySlow = "";
                this.tableROBWydSprzed.SyKth = "";
                this.tableROBWydSprzed.IloscZwrot = 0;
                this.tableROBWydSprzed.Data_dokum = Dates.InitialDate;
                if ((this.DataSource13tableFAGNumer != null)) {
                    this.DataSource13tableFAGNumer.AddQuery("RokMin", this.tableFAGNumerLink13.PrepareRok(this.parent.vRok));
                    this.DataSource13tableFAGNumer.AddQuery("RokMax", this.tableFAGNumerLink13.PrepareRok(this.parent.vRok));
                    this.DataSource13tableFAGNumer.AddQuery("NrNumeruMin", this.tableFAGNumerLink13.PrepareNumer(this.tableROBWydSprzed.Numer));
                    this.DataSource13tableFAGNumer.AddQuery("NrNumeruMax", this.tableFAGNumerLink13.PrepareNumer(this.tableROBWydSprzed.Numer));
                    this.DataSource13tableFAGNumer.ReinitSource();
                }
                if ((this.DataSource13tableFAGNumer != null)) {
                    if (this.DataSource13tableFAGNumer.HasRow(0)) {
                        DataRowView source2 = this.DataSource13tableFAGNumer.ReadRow(0);
                        this.tableFAGNumerLink13.ReadIdentity(source2);
                        this.tableFAGNumerLink13.ReadRok(source2);
                        this.tableFAGNumerLink13.ReadNumer(source2);
                        this.tableFAGNumerLink13.ReadNaklad(source2);
                    }
                    else {
                        this.tableFAGNumerLink13.ResetIdentity();
                        this.tableFAGNumerLink13.Rok = 0;
                        this.tableFAGNumerLink13.Numer = 0;
                        this.tableFAGNumerLink13.Naklad = 0;
                    }
                }
                this.slKth = XSlKth.DajObiekt(this.tableROBWydSprzed.SySlow, this.tableROBWydSprzed.SyKth);
            }
            // Handlers are active again, so later field changes refresh the linked row and slKth.
            this.RegisterUpdateHandlers();
            return true;
        }
        /// <summary>
        /// Handles no keys: the method returns false.
        /// </summary>
        public virtual bool ProcessKeys(bool sendKeyBack) {
            return false;
        }
    }
}
