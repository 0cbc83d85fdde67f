/*
 * Builds a printed report over tableROBWydSprzed rows whose Numer lies in the parent's range,
 * grouping them first by Numer and then by TypRozchodu, and keeps three tiers of running totals in
 * fields of the parent CSRaportSprzedazy. Run drives the whole process. It prints the opening
 * heading and zeroes the totals, then opens the row source. It walks the rows in order, closing
 * the previous Numer group when Numer changes and opening Numer and type groups before each row is
 * printed and added to the totals. Reading each row also fetches the matching FAGNumer row and the
 * kth object. The grand summary and closing line are appended last, then IOWydruk generates the
 * output.
 */
using System;
using System.Windows.Forms;
using Faktura.Model;
using QuabeVo.Attribute;
using QuabeVo.Database;
using QuabeVo.Database.Sql;
using QuabeVo.Database.Sql.CSharp;
using QuabeVo.Flow;
using QuabeVo.Lang;
using QuabeVo.Report;
using Auth = QuabeVo.Auth;

namespace Faktura.FendaRo.CSRaportSprzedazy
{
    public class Drukuj714
    {
      /// <summary>
      /// Starts false and is set true only after TaskFinalize has appended the closing line. Every
      /// Append in this class builds its last argument from it: false gives "cd. dalszy str. " with
      /// the current page number plus one, and true gives an empty string.
      /// </summary>
      private bool vKoniecWydruku;
      public ExecutionControl executionControl;
      public FieldStack reflect;
      /// <summary>
      /// Object returned by XSlKth.DajObiekt for the current row's SySlow and SyKth. DataInitialize
      /// refreshes it on every row read, and the SySlow/SyKth update handlers refresh it too.
      /// RowInitialize reads its sySlow and DajNazweSkr for the printed row.
      /// </summary>
      public Infra.GarmeTor.XSlKth kth;
      /// <summary>
      /// Created at the start of Run with the header and footer template names, it receives every
      /// Append in this class. Run sets it to null after Generate, so it exists only for the
      /// duration of one Run.
      /// </summary>
      public GUIOutputEngine IOWydruk;
      /// <summary>
      /// Eight-place picture for v_Czas. TaskInitialize fills v_Czas from a "HH:MM:SS" time string,
      /// which is eight characters long, so the value fits the picture exactly.
      /// </summary>
      private const string format_v_Czas = "XXXXXXXX";
                public bool isDirty_v_Czas;
                /// <summary>
                /// This four-place picture formats more than vIleNumerow: it is also used for
                /// Numer, parent.vRok and both range bounds in every heading. Changing it changes
                /// all of those printed columns at once.
                /// </summary>
                private const string format_vIleNumerow = "####";
                /// <summary>
                /// Counts the Numer groups opened during a Run. TaskInitialize sets it to 0,
                /// ChangeInitialize_field_NumerPREFIX adds 1 per group, and TaskFinalize prints
                /// grand totals only when it exceeds 1.
                /// </summary>
                public int field_vIleNumerow;
                public bool isDirty_vIleNumerow;
                /// <summary>
                /// Supplies every report parameter (number range, year, cut-off dates, category
                /// switches, version) and owns all running totals. Nearly every method dereferences
                /// it, so Run needs an instance built through the constructor that takes the
                /// parent.
                /// </summary>
                [ParentProgram(false, true)]
                public CSRaportSprzedazy parent;
                /// <summary>
                /// Row source for the report, built once in InitDatabase with the Numer range
                /// parameters. DataInitialize treats a null source as having no rows.
                /// </summary>
                public DataEngine DataSourcetableROBWydSprzed;
                /// <summary>
                /// Source for the single FAGNumer row matching parent.vRok and the current Numer.
                /// It is queried again with fresh parameters for every row read and on each Numer
                /// update event.
                /// </summary>
                private DataEngine DataSource14tableFAGNumer;
                private DataEngine DataSource20viewMagicSlowKth;

                /// <summary>
                /// Holds the current report row. DataInitialize fills it field by field, and its
                /// fields are registered in reflect so that the loop in Run can compare consecutive
                /// rows through their dirty flags.
                /// </summary>
                public TableROBWydSprzed     tableROBWydSprzed     = new TableROBWydSprzed();
                /// <summary>
                /// Holds Rok, Numer and Naklad of the FAGNumer row for the current Numer. Naklad
                /// feeds the per-number and grand stock figures, and all three fields are zeroed
                /// when no matching row exists.
                /// </summary>
                public TableFAGNumer         tableFAGNumerLink14         = new TableFAGNumer();

                /// <summary>
                /// The initial value is normalised through the same ZeroStr call and picture that
                /// the setter uses. Because the setter compares against this normalised value,
                /// assigning an equal value as the first assignment is not treated as a change.
                /// </summary>
                public string field_v_Czas = Language.ZeroStr("", "XXXXXXXX"); // Czas wydruku
                public Drukuj714()
                {
                  // form initialization 
                  RegisterFields();
                }
                /// <summary>
                /// Provide uses this constructor. Unlike the parameterless constructor, it sets
                /// parent, which Run and all the print methods need.
                /// </summary>
                public Drukuj714(CSRaportSprzedazy parentControl)
                {
                  // form initialization 
                  parent = parentControl;
                  RegisterFields();
                }
                // format function for v_Czas
                public virtual string Formatv_Czas
                {
                  get
                  {
                    return format_v_Czas;
                  }
                }
                // raw field for v_Czas
                public virtual string v_Czas
                {
                  get { return field_v_Czas;}
                  set 
                  {
                    // The incoming value is normalised with ZeroStr before the comparison, so two
                    // inputs that normalise to the same text count as equal. Only a real change
                    // stores the value, sets isDirty_v_Czas and raises eventUpdate_v_Czas.
                    if (field_v_Czas != Language.ZeroStr(value, format_v_Czas))
                    {
                      field_v_Czas = Language.ZeroStr(value, format_v_Czas);
                      isDirty_v_Czas = true;
                      if (eventUpdate_v_Czas != null) eventUpdate_v_Czas(this, null);
                    }
                  }
                }
                public event EventHandler eventUpdate_v_Czas;
                // format function for vIleNumerow
                public virtual string FormatvIleNumerow
                {
                  get
                  {
                    return format_vIleNumerow;
                  }
                }
                // raw field for vIleNumerow
                public virtual int vIleNumerow
                {
                  get { return field_vIleNumerow;}
                  set 
                  {
                    // The comparison is a plain integer test. For example, assigning 3 when the
                    // field already holds 3 leaves the dirty flag unset and raises no event.
                    if (field_vIleNumerow != value)
                    {
                      field_vIleNumerow = value;
                      isDirty_vIleNumerow = true;
                      if (eventUpdate_vIleNumerow != null) eventUpdate_vIleNumerow(this, null);
                    }
                  }
                }
                public event EventHandler eventUpdate_vIleNumerow;
                // string import/export for vIleNumerow
                public virtual string vIleNumerow_String
                {
                  get
                  {
                    // Formats the count with the four-place picture that headings also use for
                    // Numer and the year.
                    return Language.Str(vIleNumerow, format_vIleNumerow);
                  }
                  set
                  {
                    // Parses the text with ValInt against the four-place picture, then assigns the
                    // result through the vIleNumerow property, so the same change, dirty-flag and
                    // event rules apply as for a direct int assignment.
                    vIleNumerow = Language.ValInt(value, format_vIleNumerow, null, 0);
                  }
                }

                /// <summary>
                /// Runs when tableROBWydSprzed raises its Numer update event while the handlers are
                /// registered. It fetches the FAGNumer row again so that Naklad belongs to the new
                /// Numer.
                /// </summary>
                private void Update_NumerTableROBWydSprzed(object sender, EventArgs e) // Numer
                {
                  LoadTableRow14tableFAGNumer();
                }
                /// <summary>
                /// A change to either SySlow or SyKth rebuilds kth, because DajObiekt takes both
                /// values together.
                /// </summary>
                private void Update_SySlowTableROBWydSprzed(object sender, EventArgs e)
                {
                  LoadTableRow20viewMagicSlowKth();
                }
                private void Update_SyKthTableROBWydSprzed(object sender, EventArgs e)
                {
                  LoadTableRow20viewMagicSlowKth();
                }
                /// <summary>
                /// Queries FAGNumer again with parent.vRok and the current Numer, then copies row 0
                /// or zeroes the fields. DataInitialize repeats the same steps inline. For example,
                /// if no FAGNumer row exists for Numer 7, Naklad becomes 0, so Numer 7 adds nothing
                /// to vOgNakladIlosc and its remaining-stock line starts from 0.
                /// </summary>
                private void LoadTableRow14tableFAGNumer()
                {
                  if (DataSource14tableFAGNumer != null)
                  {
                    // The Max parameters are set alongside the Min ones, but the filter set in
                    // InitDatabase refers only to @RokMin and @NrNumeruMin, so the Min values
                    // alone decide which row matches.
                    DataSource14tableFAGNumer.AddQuery("RokMin",tableFAGNumerLink14.PrepareRok(parent.vRok));
                    DataSource14tableFAGNumer.AddQuery("RokMax",tableFAGNumerLink14.PrepareRok(parent.vRok));
                    DataSource14tableFAGNumer.AddQuery("NrNumeruMin",tableFAGNumerLink14.PrepareNumer(tableROBWydSprzed.Numer));
                    DataSource14tableFAGNumer.AddQuery("NrNumeruMax",tableFAGNumerLink14.PrepareNumer(tableROBWydSprzed.Numer));
                    // ReinitSource must follow the AddQuery calls so that the source is queried
                    // again with the new year and Numer before HasRow and ReadRow look at it.
                    DataSource14tableFAGNumer.ReinitSource();
                  }
                  if (DataSource14tableFAGNumer != null)
                  {
                    // Only the first matching row is used. With the equality filter on Rok and
                    // Numer, at most one row is expected.
                    if (DataSource14tableFAGNumer.HasRow(0))
                    {
                      System.Data.DataRowView row = DataSource14tableFAGNumer.ReadRow(0);
                      tableFAGNumerLink14.ReadIdentity(row); // Identity
                      tableFAGNumerLink14.ReadRok(row); // Rok
                      tableFAGNumerLink14.ReadNumer(row); // Numer
                      tableFAGNumerLink14.ReadNaklad(row); // Naklad
                    }
                    else
                    {
                      // With no match, the identity is reset and all three fields are zeroed so
                      // that Rok, Numer and Naklad from the previous Numer do not carry into this
                      // group's figures.
                      tableFAGNumerLink14.ResetIdentity();
                      tableFAGNumerLink14.Rok = 0;
                      tableFAGNumerLink14.Numer = 0;
                      tableFAGNumerLink14.Naklad = 0;
                    }
                  }
                } // LoadTableRow14tableFAGNumer

                private void LoadTableRow20viewMagicSlowKth()
                {
                  // Rebuilds kth from the row's current SySlow and SyKth. RowInitialize relies on
                  // it matching the row being printed.
                  kth = Infra.GarmeTor.XSlKth.DajObiekt(tableROBWydSprzed.SySlow, tableROBWydSprzed.SyKth);
                } // LoadTableRow20viewMagicSlowKth

                /// <summary>
                /// Attaches the three lookup handlers to the table's update events. Each call adds
                /// another subscription, so every call must be paired with
                /// UnregisterUpdateHandlers, which DataInitialize does on each of its return paths.
                /// </summary>
                private void RegisterUpdateHandlers()
                {
                  tableROBWydSprzed.eventUpdate_Numer += new EventHandler(Update_NumerTableROBWydSprzed);
                  tableROBWydSprzed.eventUpdate_SySlow += new EventHandler(Update_SySlowTableROBWydSprzed);
                  tableROBWydSprzed.eventUpdate_SyKth += new EventHandler(Update_SyKthTableROBWydSprzed);
                }
                /// <summary>
                /// Removing with new EventHandler instances works because delegate equality
                /// compares the target and the method, so each line removes one subscription added
                /// by RegisterUpdateHandlers.
                /// </summary>
                private void UnregisterUpdateHandlers()
                {
                  tableROBWydSprzed.eventUpdate_Numer -= new EventHandler(Update_NumerTableROBWydSprzed);
                  tableROBWydSprzed.eventUpdate_SySlow -= new EventHandler(Update_SySlowTableROBWydSprzed);
                  tableROBWydSprzed.eventUpdate_SyKth -= new EventHandler(Update_SyKthTableROBWydSprzed);
                }
                /// <summary>
                /// Creates reflect and registers each table field plus v_Czas and vIleNumerow in
                /// it. Each Register call supplies a getter, a setter that goes through the
                /// property, a setter that writes the backing field directly without touching the
                /// dirty flag or event, and a reader for the dirty flag.
                /// </summary>
                private void RegisterFields()
                {
                  reflect  = new FieldStack(this, false);
                  tableROBWydSprzed.RegisterNumer(reflect); // Numer
                  tableROBWydSprzed.RegisterTypRozchodu(reflect); // TypRozchodu
                  tableROBWydSprzed.RegisterSymbDok(reflect); // SymbDok
                  tableROBWydSprzed.RegisterNrDokum(reflect); // NrDokum
                  tableROBWydSprzed.RegisterIlosc(reflect); // Ilosc
                  tableROBWydSprzed.RegisterCena(reflect); // Cena
                  tableROBWydSprzed.RegisterSySlow(reflect);
                  tableROBWydSprzed.RegisterSyKth(reflect);
                  tableROBWydSprzed.RegisterIloscZwrot(reflect); // IloscZwrot
                  tableROBWydSprzed.RegisterPoleN(reflect); // PoleN
                  tableROBWydSprzed.RegisterPoleA(reflect); // PoleA
                  // The third delegate assigns field_v_Czas directly, bypassing the ZeroStr
                  // normalisation, isDirty_v_Czas and eventUpdate_v_Czas that the property setter
                  // applies.
                  reflect.Register("v Czas", null, typeof(string), delegate() { return v_Czas; },delegate(object val) { v_Czas  = (string )val; },delegate(object val) { field_v_Czas  = (string )val; },delegate() { return isDirty_v_Czas;}); // Czas wydruku
                  tableFAGNumerLink14.RegisterRok(reflect); // Rok
                  tableFAGNumerLink14.RegisterNumer(reflect); // Numer
                  tableFAGNumerLink14.RegisterNaklad(reflect); // Naklad
                  reflect.Register("vIleNumerow", null, typeof(int), delegate() { return vIleNumerow; },delegate(object val) { vIleNumerow  =  (int)val; },delegate(object val) { field_vIleNumerow  =  (int)val; },delegate() { return isDirty_vIleNumerow;});

                }
                /// <summary>
                /// Clears the dirty flags of this class and of both tables. Run calls it after the
                /// group checks and before RowInitialize, so on the next pass the flags show only
                /// what that pass's reads changed.
                /// </summary>
                private void ResetDirty()
                {
                  isDirty_v_Czas = false;
                  isDirty_vIleNumerow = false;
                  tableROBWydSprzed.ResetDirty(); // Faktura.FendaRo.CSRaportSprzedazy.Drukuj714.tableROBWydSprzed
                  tableFAGNumerLink14.ResetDirty(); // Faktura.FendaRo.CSRaportSprzedazy.Drukuj714.tableFAGNumerLink14
                }
                /// <summary>
                /// Factory that returns a new instance tied to the given parent through the
                /// constructor that sets parent.
                /// </summary>
                public static Drukuj714 Provide(CSRaportSprzedazy parentControl)
                {
                   return new Drukuj714(parentControl);
                }
                /// <summary>
                /// Stamps the print time, appends the opening heading, and zeroes every running
                /// total in the parent along with vIleNumerow. Run calls it before InitDatabase
                /// because it needs only parent values and the clock, not table data.
                /// </summary>
                private void TaskInitialize()
        {
v_Czas = Dates.TimeToString(Dates.Time(), "HH:MM:SS");
// Every Append in this class passes the same second array (date, range title, time, Pozycje line,
// page number, issue date, upper-cased user, return and invoice dates) and a third array holding
// the continuation text. For example, with vSprzedane and vNiezafakturowane both true and
// vZbiorowka false, the Pozycje line reads "Pozycje: zafakturowane i niezafakturowane"; with only
// vNiezafakturowane and vZbiorowka true, it reads "Pozycje: niezafakturowane. Zbiorówka".
IOWydruk.Append("Faktura.FendaRo.CSRaportSprzedazy", "Report_Drukuj714_Naglowek", new object [] {Language.Str(Dates.DateToString(DateTime.Now, "DD/MM/YYYY"), "XXXXXXXXXX"), Language.Str("Raport rozchodów od numeru: "+Language.Str(parent.vODNumeruNr, format_vIleNumerow)+"/"+Language.Str(parent.vRok, format_vIleNumerow)+" do numeru:"+Language.Str(parent.vDONumeruNr, format_vIleNumerow)+"/"+Language.Str(parent.vRok, format_vIleNumerow), "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX"), Language.Str(v_Czas, format_v_Czas), Language.Str("Pozycje: "+(parent.vSprzedane ? "zafakturowane" : "")+(parent.vSprzedane && parent.vNiezafakturowane ? " i " : "")+(parent.vNiezafakturowane ? "niezafakturowane" : "")+(parent.vZbiorowka ? ". Zbiorówka" : ""), "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX"), Language.Str("str. "+Strings.STrim(Language.Str(Language.ReportPage(0, 1), "#####")), "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXX"), Language.Str("Wydane z magazynu do dnia: "+Dates.DateToString(parent.vWydaneDoDnia, "##/##/####"), "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX"), Language.Str(Auth.Users.User(0).ToUpper(), "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXX"), Language.Str("Zwroty do dnia: "+Dates.DateToString(parent.vZwrotyDoDnia, "##/##/####")+". Faktury wystawione do dnia: "+Dates.DateToString(parent.vFakturyDoDnia, "##/##/####"), "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX")}, new object [] {Language.Str(Dates.DateToString(DateTime.Now, "DD/MM/YYYY"), "XXXXXXXXXX"), Language.Str("Raport rozchodów od numeru: "+Language.Str(parent.vODNumeruNr, format_vIleNumerow)+"/"+Language.Str(parent.vRok, format_vIleNumerow)+" do numeru:"+Language.Str(parent.vDONumeruNr, format_vIleNumerow)+"/"+Language.Str(parent.vRok, format_vIleNumerow), "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX"), Language.Str(v_Czas, format_v_Czas), Language.Str("Pozycje: "+(parent.vSprzedane ? "zafakturowane" : "")+(parent.vSprzedane && parent.vNiezafakturowane ? " i " : "")+(parent.vNiezafakturowane ? "niezafakturowane" : "")+(parent.vZbiorowka ? ". Zbiorówka" : ""), "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX"), Language.Str("str. "+Strings.STrim(Language.Str(Language.ReportPage(0, 1), "#####")), "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXX"), Language.Str("Wydane z magazynu do dnia: "+Dates.DateToString(parent.vWydaneDoDnia, "##/##/####"), "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX"), Language.Str(Auth.Users.User(0).ToUpper(), "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXX"), Language.Str("Zwroty do dnia: "+Dates.DateToString(parent.vZwrotyDoDnia, "##/##/####")+". Faktury wystawione do dnia: "+Dates.DateToString(parent.vFakturyDoDnia, "##/##/####"), "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX")}, new object [] {Language.Str(vKoniecWydruku ?  "" : "cd. dalszy str. "+Strings.STrim(Language.Str(Language.ReportPage(0, 1)+1, "#####")), "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXX")});
// The totals fall into three tiers: Og fields cover the whole Run, Naklad fields cover one Numer
// group, and unprefixed fields cover one TypRozchodu group. All are zeroed here so that figures
// from an earlier Run on the same parent do not carry over.
parent.vOgNakladIlosc = decimal.Zero;
parent.vOgSprzedIlosc = decimal.Zero;
parent.vOgSprzedWartosc = decimal.Zero;
parent.vOgZwrotyIlosc = decimal.Zero;
parent.vOgZwrotyWartosc = decimal.Zero;
parent.vOgNieplatneIlosc = decimal.Zero;
parent.vOgNieplatneZwrotyIlosc = decimal.Zero;
parent.vNakladSprzedIlosc = decimal.Zero;
parent.vNakladSprzedWartosc = decimal.Zero;
parent.vNakladZwrotyIlosc = decimal.Zero;
parent.vNakladZwrotyWartosc = decimal.Zero;
parent.vNakladNieplatneIlosc = decimal.Zero;
parent.vNakladNieplatneZwrotyIlosc = decimal.Zero;
parent.vSprzedIlosc = decimal.Zero;
parent.vSprzedWartosc = decimal.Zero;
parent.vZwrotyIlosc = decimal.Zero;
parent.vZwrotyWartosc = decimal.Zero;
parent.vNieplatneIlosc = decimal.Zero;
parent.vNieplatneZwrotyIlosc = decimal.Zero;
// Starts the group count at zero. ChangeInitialize_field_NumerPREFIX increments it, and
// TaskFinalize tests it.
vIleNumerow = 0;
        }
                /// <summary>
                /// Appends the grand summary when more than one Numer group was printed, and always
                /// appends the closing line with parent.v_Wersja. It then sets vKoniecWydruku.
                /// </summary>
                private void TaskFinalize()
        {
// A single group already has its own total from ChangeFinalize_field_NumerSUFIX, so grand totals
// appear only from two groups up. For example, rows for Numer 10 and 11 give vIleNumerow 2 and
// print the summary, while rows for Numer 10 alone give 1 and skip it.
if((vIleNumerow)>(1))
{
IOWydruk.Append("Faktura.FendaRo.CSRaportSprzedazy", "Report_Drukuj714_OgolemStart", new object [] {Language.Str("Ogółem na wydawnictwie", "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXX"), Language.Str(parent.vOgNakladIlosc, "######")}, new object [] {Language.Str(Dates.DateToString(DateTime.Now, "DD/MM/YYYY"), "XXXXXXXXXX"), Language.Str("Raport rozchodów od numeru: "+Language.Str(parent.vODNumeruNr, format_vIleNumerow)+"/"+Language.Str(parent.vRok, format_vIleNumerow)+" do numeru:"+Language.Str(parent.vDONumeruNr, format_vIleNumerow)+"/"+Language.Str(parent.vRok, format_vIleNumerow), "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX"), Language.Str(v_Czas, format_v_Czas), Language.Str("Pozycje: "+(parent.vSprzedane ? "zafakturowane" : "")+(parent.vSprzedane && parent.vNiezafakturowane ? " i " : "")+(parent.vNiezafakturowane ? "niezafakturowane" : "")+(parent.vZbiorowka ? ". Zbiorówka" : ""), "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX"), Language.Str("str. "+Strings.STrim(Language.Str(Language.ReportPage(0, 1), "#####")), "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXX"), Language.Str("Wydane z magazynu do dnia: "+Dates.DateToString(parent.vWydaneDoDnia, "##/##/####"), "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX"), Language.Str(Auth.Users.User(0).ToUpper(), "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXX"), Language.Str("Zwroty do dnia: "+Dates.DateToString(parent.vZwrotyDoDnia, "##/##/####")+". Faktury wystawione do dnia: "+Dates.DateToString(parent.vFakturyDoDnia, "##/##/####"), "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX")}, new object [] {Language.Str(vKoniecWydruku ?  "" : "cd. dalszy str. "+Strings.STrim(Language.Str(Language.ReportPage(0, 1)+1, "#####")), "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXX")});
// Net columns are sold minus returned. For example, a sold quantity of 600 at value 4500.00 with
// 50 returned at value 375.00 prints a net of 550 and 4125.00.
if(parent.vSprzedane)
IOWydruk.Append("Faktura.FendaRo.CSRaportSprzedazy", "Report_Drukuj714_OgolemSprzedane", new object [] {Language.Str(parent.vOgSprzedIlosc, "N######"), Language.Str(parent.vOgSprzedWartosc, "N######.##C"), Language.Str(parent.vOgZwrotyIlosc, "N######"), Language.Str(parent.vOgZwrotyWartosc, "N######.##C"), Language.Str(parent.vOgSprzedIlosc-parent.vOgZwrotyIlosc, "N######"), Language.Str(parent.vOgSprzedWartosc-parent.vOgZwrotyWartosc, "N#######.##C")}, new object [] {Language.Str(Dates.DateToString(DateTime.Now, "DD/MM/YYYY"), "XXXXXXXXXX"), Language.Str("Raport rozchodów od numeru: "+Language.Str(parent.vODNumeruNr, format_vIleNumerow)+"/"+Language.Str(parent.vRok, format_vIleNumerow)+" do numeru:"+Language.Str(parent.vDONumeruNr, format_vIleNumerow)+"/"+Language.Str(parent.vRok, format_vIleNumerow), "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX"), Language.Str(v_Czas, format_v_Czas), Language.Str("Pozycje: "+(parent.vSprzedane ? "zafakturowane" : "")+(parent.vSprzedane && parent.vNiezafakturowane ? " i " : "")+(parent.vNiezafakturowane ? "niezafakturowane" : "")+(parent.vZbiorowka ? ". Zbiorówka" : ""), "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX"), Language.Str("str. "+Strings.STrim(Language.Str(Language.ReportPage(0, 1), "#####")), "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXX"), Language.Str("Wydane z magazynu do dnia: "+Dates.DateToString(parent.vWydaneDoDnia, "##/##/####"), "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX"), Language.Str(Auth.Users.User(0).ToUpper(), "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXX"), Language.Str("Zwroty do dnia: "+Dates.DateToString(parent.vZwrotyDoDnia, "##/##/####")+". Faktury wystawione do dnia: "+Dates.DateToString(parent.vFakturyDoDnia, "##/##/####"), "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX")}, new object [] {Language.Str(vKoniecWydruku ?  "" : "cd. dalszy str. "+Strings.STrim(Language.Str(Language.ReportPage(0, 1)+1, "#####")), "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXX")});
if(parent.vNiezafakturowane)
IOWydruk.Append("Faktura.FendaRo.CSRaportSprzedazy", "Report_Drukuj714_OgolemNiezafakturowane", new object [] {Language.Str(parent.vOgNieplatneIlosc, "N######"), Language.Str(parent.vOgNieplatneZwrotyIlosc, "N######")}, new object [] {Language.Str(Dates.DateToString(DateTime.Now, "DD/MM/YYYY"), "XXXXXXXXXX"), Language.Str("Raport rozchodów od numeru: "+Language.Str(parent.vODNumeruNr, format_vIleNumerow)+"/"+Language.Str(parent.vRok, format_vIleNumerow)+" do numeru:"+Language.Str(parent.vDONumeruNr, format_vIleNumerow)+"/"+Language.Str(parent.vRok, format_vIleNumerow), "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX"), Language.Str(v_Czas, format_v_Czas), Language.Str("Pozycje: "+(parent.vSprzedane ? "zafakturowane" : "")+(parent.vSprzedane && parent.vNiezafakturowane ? " i " : "")+(parent.vNiezafakturowane ? "niezafakturowane" : "")+(parent.vZbiorowka ? ". Zbiorówka" : ""), "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX"), Language.Str("str. "+Strings.STrim(Language.Str(Language.ReportPage(0, 1), "#####")), "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXX"), Language.Str("Wydane z magazynu do dnia: "+Dates.DateToString(parent.vWydaneDoDnia, "##/##/####"), "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX"), Language.Str(Auth.Users.User(0).ToUpper(), "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXX"), Language.Str("Zwroty do dnia: "+Dates.DateToString(parent.vZwrotyDoDnia, "##/##/####")+". Faktury wystawione do dnia: "+Dates.DateToString(parent.vFakturyDoDnia, "##/##/####"), "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX")}, new object [] {Language.Str(vKoniecWydruku ?  "" : "cd. dalszy str. "+Strings.STrim(Language.Str(Language.ReportPage(0, 1)+1, "#####")), "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXX")});
// Remaining stock is printed only when both categories are selected, computed as Naklad minus sold
// plus returned minus unpaid plus unpaid returns. For example, 1000 - 600 + 50 - 100 + 10 gives
// 360.
if(parent.vSprzedane && parent.vNiezafakturowane)
IOWydruk.Append("Faktura.FendaRo.CSRaportSprzedazy", "Report_Drukuj714_OgolemPozostaloWMagazynie", new object [] {Language.Str(parent.vOgNakladIlosc-parent.vOgSprzedIlosc+parent.vOgZwrotyIlosc-parent.vOgNieplatneIlosc+parent.vOgNieplatneZwrotyIlosc, "N######")}, new object [] {Language.Str(Dates.DateToString(DateTime.Now, "DD/MM/YYYY"), "XXXXXXXXXX"), Language.Str("Raport rozchodów od numeru: "+Language.Str(parent.vODNumeruNr, format_vIleNumerow)+"/"+Language.Str(parent.vRok, format_vIleNumerow)+" do numeru:"+Language.Str(parent.vDONumeruNr, format_vIleNumerow)+"/"+Language.Str(parent.vRok, format_vIleNumerow), "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX"), Language.Str(v_Czas, format_v_Czas), Language.Str("Pozycje: "+(parent.vSprzedane ? "zafakturowane" : "")+(parent.vSprzedane && parent.vNiezafakturowane ? " i " : "")+(parent.vNiezafakturowane ? "niezafakturowane" : "")+(parent.vZbiorowka ? ". Zbiorówka" : ""), "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX"), Language.Str("str. "+Strings.STrim(Language.Str(Language.ReportPage(0, 1), "#####")), "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXX"), Language.Str("Wydane z magazynu do dnia: "+Dates.DateToString(parent.vWydaneDoDnia, "##/##/####"), "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX"), Language.Str(Auth.Users.User(0).ToUpper(), "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXX"), Language.Str("Zwroty do dnia: "+Dates.DateToString(parent.vZwrotyDoDnia, "##/##/####")+". Faktury wystawione do dnia: "+Dates.DateToString(parent.vFakturyDoDnia, "##/##/####"), "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX")}, new object [] {Language.Str(vKoniecWydruku ?  "" : "cd. dalszy str. "+Strings.STrim(Language.Str(Language.ReportPage(0, 1)+1, "#####")), "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXX")});
IOWydruk.Append("Faktura.FendaRo.CSRaportSprzedazy", "Report_Drukuj714_Podkreslenie", new object [0], new object [] {Language.Str(Dates.DateToString(DateTime.Now, "DD/MM/YYYY"), "XXXXXXXXXX"), Language.Str("Raport rozchodów od numeru: "+Language.Str(parent.vODNumeruNr, format_vIleNumerow)+"/"+Language.Str(parent.vRok, format_vIleNumerow)+" do numeru:"+Language.Str(parent.vDONumeruNr, format_vIleNumerow)+"/"+Language.Str(parent.vRok, format_vIleNumerow), "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX"), Language.Str(v_Czas, format_v_Czas), Language.Str("Pozycje: "+(parent.vSprzedane ? "zafakturowane" : "")+(parent.vSprzedane && parent.vNiezafakturowane ? " i " : "")+(parent.vNiezafakturowane ? "niezafakturowane" : "")+(parent.vZbiorowka ? ". Zbiorówka" : ""), "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX"), Language.Str("str. "+Strings.STrim(Language.Str(Language.ReportPage(0, 1), "#####")), "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXX"), Language.Str("Wydane z magazynu do dnia: "+Dates.DateToString(parent.vWydaneDoDnia, "##/##/####"), "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX"), Language.Str(Auth.Users.User(0).ToUpper(), "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXX"), Language.Str("Zwroty do dnia: "+Dates.DateToString(parent.vZwrotyDoDnia, "##/##/####")+". Faktury wystawione do dnia: "+Dates.DateToString(parent.vFakturyDoDnia, "##/##/####"), "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX")}, new object [] {Language.Str(vKoniecWydruku ?  "" : "cd. dalszy str. "+Strings.STrim(Language.Str(Language.ReportPage(0, 1)+1, "#####")), "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXX")});
}
// This line is outside the vIleNumerow test, so it is printed on every Run, including one with no
// rows.
IOWydruk.Append("Faktura.FendaRo.CSRaportSprzedazy", "Report_Drukuj714_KoniecWydruku", new object [] {Language.Str("Wydrukowano programem INFRA-FAKTURA "+parent.v_Wersja, "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX")}, new object [] {Language.Str(Dates.DateToString(DateTime.Now, "DD/MM/YYYY"), "XXXXXXXXXX"), Language.Str("Raport rozchodów od numeru: "+Language.Str(parent.vODNumeruNr, format_vIleNumerow)+"/"+Language.Str(parent.vRok, format_vIleNumerow)+" do numeru:"+Language.Str(parent.vDONumeruNr, format_vIleNumerow)+"/"+Language.Str(parent.vRok, format_vIleNumerow), "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX"), Language.Str(v_Czas, format_v_Czas), Language.Str("Pozycje: "+(parent.vSprzedane ? "zafakturowane" : "")+(parent.vSprzedane && parent.vNiezafakturowane ? " i " : "")+(parent.vNiezafakturowane ? "niezafakturowane" : "")+(parent.vZbiorowka ? ". Zbiorówka" : ""), "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX"), Language.Str("str. "+Strings.STrim(Language.Str(Language.ReportPage(0, 1), "#####")), "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXX"), Language.Str("Wydane z magazynu do dnia: "+Dates.DateToString(parent.vWydaneDoDnia, "##/##/####"), "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX"), Language.Str(Auth.Users.User(0).ToUpper(), "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXX"), Language.Str("Zwroty do dnia: "+Dates.DateToString(parent.vZwrotyDoDnia, "##/##/####")+". Faktury wystawione do dnia: "+Dates.DateToString(parent.vFakturyDoDnia, "##/##/####"), "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX")}, new object [] {Language.Str(vKoniecWydruku ?  "" : "cd. dalszy str. "+Strings.STrim(Language.Str(Language.ReportPage(0, 1)+1, "#####")), "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXX")});
// Set only after the closing Append has been built, so every Append in this class, the closing one
// included, is built with the flag still false.
vKoniecWydruku = true;
        }
                /// <summary>
                /// Opens a Numer group. Unless vZbiorowka is set, it appends the number heading; in
                /// every case it zeroes the per-number totals, adds this Numer's Naklad to the
                /// grand stock figure and counts the group.
                /// </summary>
                private void ChangeInitialize_field_NumerPREFIX()
        {
// In Zbiorowka mode, no per-number heading is printed. ChangeFinalize_field_NumerSUFIX then labels
// the group line "Numer " instead of "Razem numer ".
if(!(parent.vZbiorowka))
IOWydruk.Append("Faktura.FendaRo.CSRaportSprzedazy", "Report_Drukuj714_NaglowekNumeru", new object [] {Language.Str("Numer "+Strings.STrim(Language.Str(tableROBWydSprzed.Numer, format_vIleNumerow))+"/"+Language.Str(parent.vRok, format_vIleNumerow), "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX")}, new object [] {Language.Str(Dates.DateToString(DateTime.Now, "DD/MM/YYYY"), "XXXXXXXXXX"), Language.Str("Raport rozchodów od numeru: "+Language.Str(parent.vODNumeruNr, format_vIleNumerow)+"/"+Language.Str(parent.vRok, format_vIleNumerow)+" do numeru:"+Language.Str(parent.vDONumeruNr, format_vIleNumerow)+"/"+Language.Str(parent.vRok, format_vIleNumerow), "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX"), Language.Str(v_Czas, format_v_Czas), Language.Str("Pozycje: "+(parent.vSprzedane ? "zafakturowane" : "")+(parent.vSprzedane && parent.vNiezafakturowane ? " i " : "")+(parent.vNiezafakturowane ? "niezafakturowane" : "")+(parent.vZbiorowka ? ". Zbiorówka" : ""), "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX"), Language.Str("str. "+Strings.STrim(Language.Str(Language.ReportPage(0, 1), "#####")), "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXX"), Language.Str("Wydane z magazynu do dnia: "+Dates.DateToString(parent.vWydaneDoDnia, "##/##/####"), "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX"), Language.Str(Auth.Users.User(0).ToUpper(), "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXX"), Language.Str("Zwroty do dnia: "+Dates.DateToString(parent.vZwrotyDoDnia, "##/##/####")+". Faktury wystawione do dnia: "+Dates.DateToString(parent.vFakturyDoDnia, "##/##/####"), "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX")}, new object [] {Language.Str(vKoniecWydruku ?  "" : "cd. dalszy str. "+Strings.STrim(Language.Str(Language.ReportPage(0, 1)+1, "#####")), "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXX")});
parent.vNakladSprzedIlosc = decimal.Zero;
parent.vNakladSprzedWartosc = decimal.Zero;
parent.vNakladZwrotyIlosc = decimal.Zero;
parent.vNakladZwrotyWartosc = decimal.Zero;
parent.vNakladNieplatneIlosc = decimal.Zero;
parent.vNakladNieplatneZwrotyIlosc = decimal.Zero;
// Naklad is added once per group here rather than once per row. For example, three rows of the
// same Numer with Naklad 500 add 500 to vOgNakladIlosc, not 1500.
parent.vOgNakladIlosc = ((parent.vOgNakladIlosc)+(tableFAGNumerLink14.Naklad));
vIleNumerow = vIleNumerow+1;
        }
                /// <summary>
                /// Closes a Numer group with its total line, then the sold, unpaid and
                /// remaining-stock lines for the selected categories, and finally an underline. Run
                /// calls it between UndoRecordData and RedoRecordData, so the Numer and Naklad it
                /// prints are those present in the tables at that point.
                /// </summary>
                private void ChangeFinalize_field_NumerSUFIX()
        {
// With vZbiorowka set, rows and number headings are suppressed, so this "Numer ..." line with
// Naklad becomes the only line naming the group.
IOWydruk.Append("Faktura.FendaRo.CSRaportSprzedazy", "Report_Drukuj714_RazemNumerStart", new object [] {Language.Str((parent.vZbiorowka ? "Numer " : "Razem numer ")+Strings.STrim(Language.Str(tableROBWydSprzed.Numer, format_vIleNumerow))+"/"+Language.Str(parent.vRok, format_vIleNumerow), "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXX"), Language.Str(tableFAGNumerLink14.Naklad, "######")}, new object [] {Language.Str(Dates.DateToString(DateTime.Now, "DD/MM/YYYY"), "XXXXXXXXXX"), Language.Str("Raport rozchodów od numeru: "+Language.Str(parent.vODNumeruNr, format_vIleNumerow)+"/"+Language.Str(parent.vRok, format_vIleNumerow)+" do numeru:"+Language.Str(parent.vDONumeruNr, format_vIleNumerow)+"/"+Language.Str(parent.vRok, format_vIleNumerow), "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX"), Language.Str(v_Czas, format_v_Czas), Language.Str("Pozycje: "+(parent.vSprzedane ? "zafakturowane" : "")+(parent.vSprzedane && parent.vNiezafakturowane ? " i " : "")+(parent.vNiezafakturowane ? "niezafakturowane" : "")+(parent.vZbiorowka ? ". Zbiorówka" : ""), "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX"), Language.Str("str. "+Strings.STrim(Language.Str(Language.ReportPage(0, 1), "#####")), "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXX"), Language.Str("Wydane z magazynu do dnia: "+Dates.DateToString(parent.vWydaneDoDnia, "##/##/####"), "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX"), Language.Str(Auth.Users.User(0).ToUpper(), "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXX"), Language.Str("Zwroty do dnia: "+Dates.DateToString(parent.vZwrotyDoDnia, "##/##/####")+". Faktury wystawione do dnia: "+Dates.DateToString(parent.vFakturyDoDnia, "##/##/####"), "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX")}, new object [] {Language.Str(vKoniecWydruku ?  "" : "cd. dalszy str. "+Strings.STrim(Language.Str(Language.ReportPage(0, 1)+1, "#####")), "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXX")});
// The per-number sold line uses the Naklad tier totals that ChangeInitialize_field_NumerPREFIX
// zeroed and RowInitialize accumulated since then.
if(parent.vSprzedane)
IOWydruk.Append("Faktura.FendaRo.CSRaportSprzedazy", "Report_Drukuj714_RazemNumerSprzedane", new object [] {Language.Str(parent.vNakladSprzedIlosc, "N######"), Language.Str(parent.vNakladSprzedWartosc, "N######.##CZ"), Language.Str(parent.vNakladZwrotyIlosc, "N######"), Language.Str(parent.vNakladZwrotyWartosc, "N######.##C"), Language.Str(parent.vNakladSprzedIlosc-parent.vNakladZwrotyIlosc, "N######"), Language.Str(parent.vNakladSprzedWartosc-parent.vNakladZwrotyWartosc, "N#######.##CZ")}, new object [] {Language.Str(Dates.DateToString(DateTime.Now, "DD/MM/YYYY"), "XXXXXXXXXX"), Language.Str("Raport rozchodów od numeru: "+Language.Str(parent.vODNumeruNr, format_vIleNumerow)+"/"+Language.Str(parent.vRok, format_vIleNumerow)+" do numeru:"+Language.Str(parent.vDONumeruNr, format_vIleNumerow)+"/"+Language.Str(parent.vRok, format_vIleNumerow), "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX"), Language.Str(v_Czas, format_v_Czas), Language.Str("Pozycje: "+(parent.vSprzedane ? "zafakturowane" : "")+(parent.vSprzedane && parent.vNiezafakturowane ? " i " : "")+(parent.vNiezafakturowane ? "niezafakturowane" : "")+(parent.vZbiorowka ? ". Zbiorówka" : ""), "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX"), Language.Str("str. "+Strings.STrim(Language.Str(Language.ReportPage(0, 1), "#####")), "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXX"), Language.Str("Wydane z magazynu do dnia: "+Dates.DateToString(parent.vWydaneDoDnia, "##/##/####"), "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX"), Language.Str(Auth.Users.User(0).ToUpper(), "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXX"), Language.Str("Zwroty do dnia: "+Dates.DateToString(parent.vZwrotyDoDnia, "##/##/####")+". Faktury wystawione do dnia: "+Dates.DateToString(parent.vFakturyDoDnia, "##/##/####"), "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX")}, new object [] {Language.Str(vKoniecWydruku ?  "" : "cd. dalszy str. "+Strings.STrim(Language.Str(Language.ReportPage(0, 1)+1, "#####")), "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXX")});
if(parent.vNiezafakturowane)
IOWydruk.Append("Faktura.FendaRo.CSRaportSprzedazy", "Report_Drukuj714_RazemNumerNiezafakturowane", new object [] {Language.Str(parent.vNakladNieplatneIlosc, "N######"), Language.Str(parent.vNakladNieplatneZwrotyIlosc, "N######")}, new object [] {Language.Str(Dates.DateToString(DateTime.Now, "DD/MM/YYYY"), "XXXXXXXXXX"), Language.Str("Raport rozchodów od numeru: "+Language.Str(parent.vODNumeruNr, format_vIleNumerow)+"/"+Language.Str(parent.vRok, format_vIleNumerow)+" do numeru:"+Language.Str(parent.vDONumeruNr, format_vIleNumerow)+"/"+Language.Str(parent.vRok, format_vIleNumerow), "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX"), Language.Str(v_Czas, format_v_Czas), Language.Str("Pozycje: "+(parent.vSprzedane ? "zafakturowane" : "")+(parent.vSprzedane && parent.vNiezafakturowane ? " i " : "")+(parent.vNiezafakturowane ? "niezafakturowane" : "")+(parent.vZbiorowka ? ". Zbiorówka" : ""), "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX"), Language.Str("str. "+Strings.STrim(Language.Str(Language.ReportPage(0, 1), "#####")), "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXX"), Language.Str("Wydane z magazynu do dnia: "+Dates.DateToString(parent.vWydaneDoDnia, "##/##/####"), "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX"), Language.Str(Auth.Users.User(0).ToUpper(), "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXX"), Language.Str("Zwroty do dnia: "+Dates.DateToString(parent.vZwrotyDoDnia, "##/##/####")+". Faktury wystawione do dnia: "+Dates.DateToString(parent.vFakturyDoDnia, "##/##/####"), "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX")}, new object [] {Language.Str(vKoniecWydruku ?  "" : "cd. dalszy str. "+Strings.STrim(Language.Str(Language.ReportPage(0, 1)+1, "#####")), "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXX")});
// This is the same remaining-stock formula as the grand summary, but it starts from this Numer's
// Naklad. For example, with Naklad 300, 120 sold, 5 returned, 20 unpaid and 0 unpaid returns, it
// prints 165.
if(parent.vSprzedane && parent.vNiezafakturowane)
IOWydruk.Append("Faktura.FendaRo.CSRaportSprzedazy", "Report_Drukuj714_RazemNumerPozostaloWMagaz", new object [] {Language.Str(tableFAGNumerLink14.Naklad-parent.vNakladSprzedIlosc+parent.vNakladZwrotyIlosc-parent.vNakladNieplatneIlosc+parent.vNakladNieplatneZwrotyIlosc, "N######")}, new object [] {Language.Str(Dates.DateToString(DateTime.Now, "DD/MM/YYYY"), "XXXXXXXXXX"), Language.Str("Raport rozchodów od numeru: "+Language.Str(parent.vODNumeruNr, format_vIleNumerow)+"/"+Language.Str(parent.vRok, format_vIleNumerow)+" do numeru:"+Language.Str(parent.vDONumeruNr, format_vIleNumerow)+"/"+Language.Str(parent.vRok, format_vIleNumerow), "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX"), Language.Str(v_Czas, format_v_Czas), Language.Str("Pozycje: "+(parent.vSprzedane ? "zafakturowane" : "")+(parent.vSprzedane && parent.vNiezafakturowane ? " i " : "")+(parent.vNiezafakturowane ? "niezafakturowane" : "")+(parent.vZbiorowka ? ". Zbiorówka" : ""), "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX"), Language.Str("str. "+Strings.STrim(Language.Str(Language.ReportPage(0, 1), "#####")), "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXX"), Language.Str("Wydane z magazynu do dnia: "+Dates.DateToString(parent.vWydaneDoDnia, "##/##/####"), "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX"), Language.Str(Auth.Users.User(0).ToUpper(), "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXX"), Language.Str("Zwroty do dnia: "+Dates.DateToString(parent.vZwrotyDoDnia, "##/##/####")+". Faktury wystawione do dnia: "+Dates.DateToString(parent.vFakturyDoDnia, "##/##/####"), "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX")}, new object [] {Language.Str(vKoniecWydruku ?  "" : "cd. dalszy str. "+Strings.STrim(Language.Str(Language.ReportPage(0, 1)+1, "#####")), "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXX")});
IOWydruk.Append("Faktura.FendaRo.CSRaportSprzedazy", "Report_Drukuj714_Podkreslenie", new object [0], new object [] {Language.Str(Dates.DateToString(DateTime.Now, "DD/MM/YYYY"), "XXXXXXXXXX"), Language.Str("Raport rozchodów od numeru: "+Language.Str(parent.vODNumeruNr, format_vIleNumerow)+"/"+Language.Str(parent.vRok, format_vIleNumerow)+" do numeru:"+Language.Str(parent.vDONumeruNr, format_vIleNumerow)+"/"+Language.Str(parent.vRok, format_vIleNumerow), "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX"), Language.Str(v_Czas, format_v_Czas), Language.Str("Pozycje: "+(parent.vSprzedane ? "zafakturowane" : "")+(parent.vSprzedane && parent.vNiezafakturowane ? " i " : "")+(parent.vNiezafakturowane ? "niezafakturowane" : "")+(parent.vZbiorowka ? ". Zbiorówka" : ""), "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX"), Language.Str("str. "+Strings.STrim(Language.Str(Language.ReportPage(0, 1), "#####")), "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXX"), Language.Str("Wydane z magazynu do dnia: "+Dates.DateToString(parent.vWydaneDoDnia, "##/##/####"), "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX"), Language.Str(Auth.Users.User(0).ToUpper(), "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXX"), Language.Str("Zwroty do dnia: "+Dates.DateToString(parent.vZwrotyDoDnia, "##/##/####")+". Faktury wystawione do dnia: "+Dates.DateToString(parent.vFakturyDoDnia, "##/##/####"), "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX")}, new object [] {Language.Str(vKoniecWydruku ?  "" : "cd. dalszy str. "+Strings.STrim(Language.Str(Language.ReportPage(0, 1)+1, "#####")), "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXX")});
        }
                /// <summary>
                /// Opens a TypRozchodu group. The heading is printed only when vZbiorowka is off,
                /// the row's category is selected and both categories are selected. The per-type
                /// totals are zeroed on every call, whether or not a heading was printed.
                /// </summary>
                private void ChangeInitialize_field_TypRozchoduPREFIX()
        {
if(!(parent.vZbiorowka))
{
// A TypRozchodu of "S" puts a row in the zafakturowane category, and any other value puts it in
// niezafakturowane. For example, an "S" row with vSprzedane false and vNiezafakturowane true fails
// both branches, so no heading is printed.
if((parent.vSprzedane && Strings.StrEquals(tableROBWydSprzed.TypRozchodu, "S"))||(parent.vNiezafakturowane && !(Strings.StrEquals(tableROBWydSprzed.TypRozchodu, "S"))))
{
// With only one category selected, every printed row belongs to it, so a category heading is
// appended only when both are on.
if(parent.vSprzedane && parent.vNiezafakturowane)
IOWydruk.Append("Faktura.FendaRo.CSRaportSprzedazy", "Report_Drukuj714_NaglowekTypuRozchodu", new object [] {Language.Str(Strings.StrEquals(tableROBWydSprzed.TypRozchodu, "S") ? "Zafakturowane" : "Niezafakturowane", "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXX")}, new object [] {Language.Str(Dates.DateToString(DateTime.Now, "DD/MM/YYYY"), "XXXXXXXXXX"), Language.Str("Raport rozchodów od numeru: "+Language.Str(parent.vODNumeruNr, format_vIleNumerow)+"/"+Language.Str(parent.vRok, format_vIleNumerow)+" do numeru:"+Language.Str(parent.vDONumeruNr, format_vIleNumerow)+"/"+Language.Str(parent.vRok, format_vIleNumerow), "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX"), Language.Str(v_Czas, format_v_Czas), Language.Str("Pozycje: "+(parent.vSprzedane ? "zafakturowane" : "")+(parent.vSprzedane && parent.vNiezafakturowane ? " i " : "")+(parent.vNiezafakturowane ? "niezafakturowane" : "")+(parent.vZbiorowka ? ". Zbiorówka" : ""), "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX"), Language.Str("str. "+Strings.STrim(Language.Str(Language.ReportPage(0, 1), "#####")), "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXX"), Language.Str("Wydane z magazynu do dnia: "+Dates.DateToString(parent.vWydaneDoDnia, "##/##/####"), "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX"), Language.Str(Auth.Users.User(0).ToUpper(), "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXX"), Language.Str("Zwroty do dnia: "+Dates.DateToString(parent.vZwrotyDoDnia, "##/##/####")+". Faktury wystawione do dnia: "+Dates.DateToString(parent.vFakturyDoDnia, "##/##/####"), "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX")}, new object [] {Language.Str(vKoniecWydruku ?  "" : "cd. dalszy str. "+Strings.STrim(Language.Str(Language.ReportPage(0, 1)+1, "#####")), "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXX")});
}
}
parent.vSprzedIlosc = decimal.Zero;
parent.vSprzedWartosc = decimal.Zero;
parent.vZwrotyIlosc = decimal.Zero;
parent.vZwrotyWartosc = decimal.Zero;
parent.vNieplatneIlosc = decimal.Zero;
parent.vNieplatneZwrotyIlosc = decimal.Zero;
        }
                /// <summary>
                /// Prints the current row when its category is selected and vZbiorowka is off, then
                /// adds its figures to all three total tiers according to its TypRozchodu.
                /// </summary>
                private void RowInitialize()
        {
if(!(parent.vZbiorowka))
{
// The printed value is Ilosc times Cena, and the return value is IloscZwrot times Cena. For
// example, Ilosc 12, IloscZwrot 2 and Cena 7.50 print 90.00 and 15.00. When PoleN is positive, the
// reference column shows trimmed PoleA, then "/", then PoleN; otherwise it is empty.
if((parent.vSprzedane && Strings.StrEquals(tableROBWydSprzed.TypRozchodu, "S"))||(parent.vNiezafakturowane && !(Strings.StrEquals(tableROBWydSprzed.TypRozchodu, "S"))))
IOWydruk.Append("Faktura.FendaRo.CSRaportSprzedazy", "Report_Drukuj714_kontrahent", new object [] {Language.Str(kth.sySlow, "UUU"), Language.Str(tableROBWydSprzed.SyKth, "XXXXXXXXXXXXXXX"), Language.Str(kth.DajNazweSkr(), "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXX"), Language.Str(tableROBWydSprzed.PoleN > 0 ? Strings.STrim(tableROBWydSprzed.PoleA)+"/"+Strings.STrim(Language.Str(tableROBWydSprzed.PoleN, "######")) : "", "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXX"), Language.Str(tableROBWydSprzed.Cena, "#####.##"), Language.Str(tableROBWydSprzed.Ilosc, "######"), Language.Str((decimal)tableROBWydSprzed.Ilosc*tableROBWydSprzed.Cena, "######.##CZ"), Language.Str(tableROBWydSprzed.IloscZwrot, "######Z"), Language.Str((decimal)tableROBWydSprzed.IloscZwrot*tableROBWydSprzed.Cena, "######.##CZ")}, new object [] {Language.Str(Dates.DateToString(DateTime.Now, "DD/MM/YYYY"), "XXXXXXXXXX"), Language.Str("Raport rozchodów od numeru: "+Language.Str(parent.vODNumeruNr, format_vIleNumerow)+"/"+Language.Str(parent.vRok, format_vIleNumerow)+" do numeru:"+Language.Str(parent.vDONumeruNr, format_vIleNumerow)+"/"+Language.Str(parent.vRok, format_vIleNumerow), "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX"), Language.Str(v_Czas, format_v_Czas), Language.Str("Pozycje: "+(parent.vSprzedane ? "zafakturowane" : "")+(parent.vSprzedane && parent.vNiezafakturowane ? " i " : "")+(parent.vNiezafakturowane ? "niezafakturowane" : "")+(parent.vZbiorowka ? ". Zbiorówka" : ""), "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX"), Language.Str("str. "+Strings.STrim(Language.Str(Language.ReportPage(0, 1), "#####")), "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXX"), Language.Str("Wydane z magazynu do dnia: "+Dates.DateToString(parent.vWydaneDoDnia, "##/##/####"), "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX"), Language.Str(Auth.Users.User(0).ToUpper(), "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXX"), Language.Str("Zwroty do dnia: "+Dates.DateToString(parent.vZwrotyDoDnia, "##/##/####")+". Faktury wystawione do dnia: "+Dates.DateToString(parent.vFakturyDoDnia, "##/##/####"), "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX")}, new object [] {Language.Str(vKoniecWydruku ?  "" : "cd. dalszy str. "+Strings.STrim(Language.Str(Language.ReportPage(0, 1)+1, "#####")), "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXX")});
}
// The additions below do not check vSprzedane or vNiezafakturowane, so rows of an unselected
// category are still added to the totals even though the print test above suppresses them.
if(Strings.StrEquals(tableROBWydSprzed.TypRozchodu, "S"))
{
// "S" rows feed the Sprzed and Zwroty totals with both quantities and values. For example, Ilosc
// 12, Cena 7.50 and IloscZwrot 2 add 12, 90.00, 2 and 15.00 to each tier.
parent.vOgSprzedIlosc = (parent.vOgSprzedIlosc)+(tableROBWydSprzed.Ilosc);
}
if(Strings.StrEquals(tableROBWydSprzed.TypRozchodu, "S"))
{
parent.vOgSprzedWartosc = (parent.vOgSprzedWartosc)+(tableROBWydSprzed.Cena)*(tableROBWydSprzed.Ilosc);
}
if(Strings.StrEquals(tableROBWydSprzed.TypRozchodu, "S"))
{
parent.vOgZwrotyIlosc = (parent.vOgZwrotyIlosc)+(tableROBWydSprzed.IloscZwrot);
}
if(Strings.StrEquals(tableROBWydSprzed.TypRozchodu, "S"))
{
parent.vOgZwrotyWartosc = (parent.vOgZwrotyWartosc)+(tableROBWydSprzed.IloscZwrot)*(tableROBWydSprzed.Cena);
}
// Rows other than "S" add only quantities, to the Nieplatne totals. Their Cena is not used in any
// sum.
if(!(Strings.StrEquals(tableROBWydSprzed.TypRozchodu, "S")))
{
parent.vOgNieplatneIlosc = (parent.vOgNieplatneIlosc)+(tableROBWydSprzed.Ilosc);
}
if(!(Strings.StrEquals(tableROBWydSprzed.TypRozchodu, "S")))
{
parent.vOgNieplatneZwrotyIlosc = (parent.vOgNieplatneZwrotyIlosc)+(tableROBWydSprzed.IloscZwrot);
}
// The Naklad tier repeats the same additions for the current Numer group.
// ChangeFinalize_field_NumerSUFIX prints it, and ChangeInitialize_field_NumerPREFIX zeroes it.
if(Strings.StrEquals(tableROBWydSprzed.TypRozchodu, "S"))
{
parent.vNakladSprzedIlosc = (parent.vNakladSprzedIlosc)+(tableROBWydSprzed.Ilosc);
}
if(Strings.StrEquals(tableROBWydSprzed.TypRozchodu, "S"))
{
parent.vNakladSprzedWartosc = (parent.vNakladSprzedWartosc)+(tableROBWydSprzed.Cena)*(tableROBWydSprzed.Ilosc);
}
if(Strings.StrEquals(tableROBWydSprzed.TypRozchodu, "S"))
{
parent.vNakladZwrotyIlosc = (parent.vNakladZwrotyIlosc)+(tableROBWydSprzed.IloscZwrot);
}
if(Strings.StrEquals(tableROBWydSprzed.TypRozchodu, "S"))
{
parent.vNakladZwrotyWartosc = (parent.vNakladZwrotyWartosc)+(tableROBWydSprzed.IloscZwrot)*(tableROBWydSprzed.Cena);
}
if(!(Strings.StrEquals(tableROBWydSprzed.TypRozchodu, "S")))
{
parent.vNakladNieplatneIlosc = (parent.vNakladNieplatneIlosc)+(tableROBWydSprzed.Ilosc);
}
if(!(Strings.StrEquals(tableROBWydSprzed.TypRozchodu, "S")))
{
parent.vNakladNieplatneZwrotyIlosc = (parent.vNakladNieplatneZwrotyIlosc)+(tableROBWydSprzed.IloscZwrot);
}
// The unprefixed tier repeats the additions for the current TypRozchodu group, which
// ChangeInitialize_field_TypRozchoduPREFIX zeroes.
if(Strings.StrEquals(tableROBWydSprzed.TypRozchodu, "S"))
{
parent.vSprzedIlosc = (parent.vSprzedIlosc)+(tableROBWydSprzed.Ilosc);
}
if(Strings.StrEquals(tableROBWydSprzed.TypRozchodu, "S"))
{
parent.vSprzedWartosc = (parent.vSprzedWartosc)+(tableROBWydSprzed.Cena)*(tableROBWydSprzed.Ilosc);
}
if(Strings.StrEquals(tableROBWydSprzed.TypRozchodu, "S"))
{
parent.vZwrotyIlosc = (parent.vZwrotyIlosc)+(tableROBWydSprzed.IloscZwrot);
}
if(Strings.StrEquals(tableROBWydSprzed.TypRozchodu, "S"))
{
parent.vZwrotyWartosc = (parent.vZwrotyWartosc)+(tableROBWydSprzed.IloscZwrot)*(tableROBWydSprzed.Cena);
}
if(!(Strings.StrEquals(tableROBWydSprzed.TypRozchodu, "S")))
{
parent.vNieplatneIlosc = (parent.vNieplatneIlosc)+(tableROBWydSprzed.Ilosc);
}
if(!(Strings.StrEquals(tableROBWydSprzed.TypRozchodu, "S")))
{
parent.vNieplatneZwrotyIlosc = (parent.vNieplatneZwrotyIlosc)+(tableROBWydSprzed.IloscZwrot);
}
        }
                /// <summary>
                /// Points TableROBWydSprzed back at its origSourceName before the source is built.
                /// Run calls ResetSource at the end of each Run.
                /// </summary>
                private void InitDatabaseNames()
                {
                  // Set default source name for all tables. 

    TableROBWydSprzed.SetSource(TableROBWydSprzed.origSourceName);
                }
                /// <summary>
                /// Configures both tables and builds their sources. The report source is filtered
                /// to the parent's Numer range and queried once. The FAGNumer source is only
                /// prepared here, and DataInitialize queries it per row.
                /// </summary>
                private void InitDatabase()
                {
                  tableROBWydSprzed.SetFields("Numer,TypRozchodu,SymbDok,NrDokum,Ilosc,Cena,SySlow,SyKth,IloscZwrot,PoleN,PoleA");
                  tableROBWydSprzed.CreateTable();
                  // Both bounds are inclusive. For example, vODNumeruNr 10 and vDONumeruNr 12
                  // select rows with Numer 10, 11 and 12.
                  tableROBWydSprzed.SetWhereFilter("(Numer >= @NumerMin) AND (Numer <= @NumerMax)");
                  // The group logic in Run opens a new group whenever Numer or TypRozchodu differs
                  // from the previous row. A custom sort that does not keep equal Numer values
                  // together therefore prints the same Numer as several groups and adds its Naklad
                  // more than once.
                  tableROBWydSprzed.SetOrder(executionControl.IsCustomSort ? executionControl.CustomSort : tableROBWydSprzed.GetKey(eIndexType.Primary, true));

                  DataSourcetableROBWydSprzed = tableROBWydSprzed.GetSource();
                  if (DataSourcetableROBWydSprzed != null)
                  {
                    DataSourcetableROBWydSprzed.AddQuery("NumerMin",tableROBWydSprzed.PrepareNumer(parent.vODNumeruNr));
                    DataSourcetableROBWydSprzed.AddQuery("NumerMax",tableROBWydSprzed.PrepareNumer(parent.vDONumeruNr));
                    // InitSource runs the query once with the range bounds, and DataInitialize
                    // then reads rows from it by index.
                    DataSourcetableROBWydSprzed.InitSource();
                  }


                  tableFAGNumerLink14.SetFields("Rok,Numer,Naklad");
                  tableFAGNumerLink14.CreateTable();
                  // Equality on Rok and Numer means at most one FAGNumer row is expected for each
                  // Numer within the year.
                  tableFAGNumerLink14.SetWhereFilter("(Rok = @RokMin) AND (Numer = @NrNumeruMin)");
                  tableFAGNumerLink14.SetOrder(tableFAGNumerLink14.GetKey(eIndexType.Primary, true));

                  // The source is kept without being queried; the first DataInitialize call sets
                  // its parameters and runs ReinitSource.
                  DataSource14tableFAGNumer = tableFAGNumerLink14.GetSource();

            }
                /// <summary>
                /// The order of steps matters. Handlers and IOWydruk must exist before
                /// TaskInitialize appends the heading. The row loop handles group endings and
                /// openings around each row. The last group is closed after the loop, then the
                /// summary is printed and the output is generated.
                /// </summary>
                public virtual void Run()
                {
                  executionControl = new ExecutionControl('Q', true, false, false, false);
                  RegisterUpdateHandlers();
                  IOWydruk = new GUIOutputEngine(this, "Faktura.FendaRo.CSRaportSprzedazy", "Report_Drukuj714_NaglowekHeader", "Report_Drukuj714_StopkaStronyFooter");
                  // Pushes executionControl onto FormStack for the duration of the report; it is
                  // removed after Terminate at the end of Run.
                  FormStack.Stack.Add(executionControl);
                  InitDatabaseNames();

                  TaskInitialize();
                  InitDatabase();
                  // The loop continues until RowLoadData returns false, either because no row
                  // exists at index ix or because Esc was detected.
                  for (int ix = 0; RowLoadData(ix); ix++)
                  {
                    // Closing the previous group has to happen between UndoRecordData and
                    // RedoRecordData, so the SUFIX call is made while the record state left by
                    // UndoRecordData is in place. It is skipped on the first row because no group
                    // is open yet.
                    reflect.UndoRecordData();
                    if (ix != 0 && tableROBWydSprzed.isDirty_Numer)
                    {
                      ChangeFinalize_field_NumerSUFIX();
                    }
                    reflect.RedoRecordData();
                    // A new Numer group opens on the first row and whenever the newly read Numer
                    // differs from the previous row's, which the dirty flag shows because
                    // ResetDirty cleared it on the previous pass.
                    if (ix == 0 || tableROBWydSprzed.isDirty_Numer)
                    {
                      ChangeInitialize_field_NumerPREFIX();
                    }
                    // Numer is tested as well, so a new Numer always opens a fresh type group. For
                    // example, if Numer 10 ends with an "S" row and Numer 11 starts with an "S"
                    // row, Numer 11 still gets its own type heading and zeroed per-type totals.
                    if (ix == 0 || tableROBWydSprzed.isDirty_TypRozchodu || tableROBWydSprzed.isDirty_Numer)
                    {
                      ChangeInitialize_field_TypRozchoduPREFIX();
                    }
                    // The flags must be cleared after the group checks above have read them and
                    // before the next pass's reads set them again.
                    ResetDirty();
                    RowInitialize();
                    // Called after the row has been printed and added, so the record state saved
                    // here is what the next pass's UndoRecordData works from.
                    reflect.MemorizeRecordData();
                    // The writes depend on executionControl's mode flags. In each mode, the report
                    // row is inserted, updated or deleted, and the FAGNumer row is updated.
                    if (executionControl.IsCreateMode)
                    {
                      tableROBWydSprzed.Insert();
                      tableFAGNumerLink14.Update();
                    }
                    if (executionControl.IsUpdateMode)
                    {
                      tableROBWydSprzed.Update();
                      tableFAGNumerLink14.Update();
                    }
                    if (executionControl.IsDeleteMode)
                    {
                      tableROBWydSprzed.Delete();
                      tableFAGNumerLink14.Update();
                    }
                    executionControl.ApplicationEvents();
                  }
                  // CurrentDataRow holds the index of the last RowLoadData call, including the
                  // failing one. For example, with three rows, the last call is for index 3, so
                  // the value is 3 and the last group is closed here; with no rows it stays 0 and
                  // no group line is printed.
                  if (executionControl.CurrentDataRow > 0)
                  {
                    ChangeFinalize_field_NumerSUFIX();
                  }
                  // TaskFinalize must come after the final group is closed so that the grand
                  // summary follows the last number's total line.
                  TaskFinalize();
                  Terminate();
                  FormStack.Stack.Remove(executionControl);
                  // Generate runs only after every Append, including the closing line; IOWydruk is
                  // then set to null and the source name is reset for the next Run.
                  if (IOWydruk != null) IOWydruk.Generate();
                  IOWydruk = null;
                  TableROBWydSprzed.ResetSource();
                }
                /// <summary>
                /// Detaches the lookup handlers that Run attached.
                /// </summary>
                public virtual void Terminate()
                {
                  UnregisterUpdateHandlers();
                }
                public virtual void CloseForm()
                {
                }
                /// <summary>
                /// Loads row RowNumber through DataInitialize and records RowNumber in
                /// CurrentDataRow whether or not a row exists. It returns true only when data was
                /// loaded and Esc was not pressed, and it re-enables keys on both paths.
                /// </summary>
                public virtual bool RowLoadData(int RowNumber)
                {
                  executionControl.DisableKeys = true;
                  bool hasRowData  = DataInitialize(RowNumber);
                  executionControl.CurrentDataRow = RowNumber;
                  bool endWhile = false;
                  // Checking Esc after each row read lets the user stop the loop. The rows
                  // processed up to that point still get their group line and the summary.
                  endWhile = endWhile || Keyboard.PoolEscKey();
                  if (hasRowData && !endWhile)
                  {
                    executionControl.DisableKeys = false;
                    return true;
                  }
                  else
                  {
                    executionControl.DisableKeys = false;
                    return false;
                  }
                }
                /// <summary>
                /// Fills both tables for one row index. The lookup handlers are detached while the
                /// fields are assigned, and the FAGNumer lookup and kth are then refreshed once
                /// explicitly. Every exit path reattaches the handlers.
                /// </summary>
                private bool DataInitialize(int RowNumber)
                {
                  // Detaching the handlers first stops the Numer, SySlow and SyKth assignments
                  // below from firing the FAGNumer and kth lookups for each field; the lookups run
                  // once after all fields are read.
                  UnregisterUpdateHandlers();
                  if (!executionControl.IsCreateMode)
                  {
                    // Identities are reset before reading so that a failed read leaves no identity
                    // from the previous row in either table.
                    tableROBWydSprzed.ResetIdentity();
                    tableFAGNumerLink14.ResetIdentity();

      // Each early exit calls RegisterUpdateHandlers before returning, because skipping it would
      // leave the tables without their lookup handlers for the rest of the Run.
      if (DataSourcetableROBWydSprzed == null)
      {
        RegisterUpdateHandlers();
        return false;
      }

      // HasRow returning false at RowNumber ends the loop in Run through RowLoadData.
      if (!DataSourcetableROBWydSprzed.HasRow(RowNumber))
      {
        RegisterUpdateHandlers();
        return false;
      }

                    // Reads the row at RowNumber into the table fields one column at a time, in
                    // the order of the field list set in InitDatabase.
                    System.Data.DataRowView row = DataSourcetableROBWydSprzed.ReadRow(RowNumber);
                    tableROBWydSprzed.ReadIdentity(row); // Identity
                    tableROBWydSprzed.ReadNumer(row); // Numer
                    tableROBWydSprzed.ReadTypRozchodu(row); // TypRozchodu
                    tableROBWydSprzed.ReadSymbDok(row); // SymbDok
                    tableROBWydSprzed.ReadNrDokum(row); // NrDokum
                    tableROBWydSprzed.ReadIlosc(row); // Ilosc
                    tableROBWydSprzed.ReadCena(row); // Cena
                    tableROBWydSprzed.ReadSySlow(row); // SySlow
                    tableROBWydSprzed.ReadSyKth(row); // SyKth
                    tableROBWydSprzed.ReadIloscZwrot(row); // IloscZwrot
                    tableROBWydSprzed.ReadPoleN(row); // PoleN
                    tableROBWydSprzed.ReadPoleA(row); // PoleA

    // Numer has just been read, so the FAGNumer query here uses the new row's Numer together with
    // parent.vRok. These are the same steps as in LoadTableRow14tableFAGNumer.
    if (DataSource14tableFAGNumer != null)
    {
      DataSource14tableFAGNumer.AddQuery("RokMin",tableFAGNumerLink14.PrepareRok(parent.vRok));
      DataSource14tableFAGNumer.AddQuery("RokMax",tableFAGNumerLink14.PrepareRok(parent.vRok));
      DataSource14tableFAGNumer.AddQuery("NrNumeruMin",tableFAGNumerLink14.PrepareNumer(tableROBWydSprzed.Numer));
      DataSource14tableFAGNumer.AddQuery("NrNumeruMax",tableFAGNumerLink14.PrepareNumer(tableROBWydSprzed.Numer));
      DataSource14tableFAGNumer.ReinitSource();
    }

    if (DataSource14tableFAGNumer != null)
    {
      if (DataSource14tableFAGNumer.HasRow(0))
      {
        System.Data.DataRowView numerRow = DataSource14tableFAGNumer.ReadRow(0);
        tableFAGNumerLink14.ReadIdentity(numerRow); // Identity
        tableFAGNumerLink14.ReadRok(numerRow); // Rok
        tableFAGNumerLink14.ReadNumer(numerRow); // Numer
        tableFAGNumerLink14.ReadNaklad(numerRow); // Naklad
      }
      else
      {
        tableFAGNumerLink14.ResetIdentity();
        tableFAGNumerLink14.Rok = 0;
        tableFAGNumerLink14.Numer = 0;
        tableFAGNumerLink14.Naklad = 0;
      }
    }
                // kth is rebuilt from the freshly read SySlow and SyKth before RowInitialize
                // prints them.
                kth = Infra.GarmeTor.XSlKth.DajObiekt(tableROBWydSprzed.SySlow, tableROBWydSprzed.SyKth);


    RegisterUpdateHandlers();
    return true;
    }
    else
    {
      // In create mode, no source row is read. The report fields are blanked to zero or empty, the
      // lookups run for Numer 0, and the method returns true, so RowLoadData then stops only when
      // Esc is pressed.
      tableROBWydSprzed.ResetIdentity();
      tableFAGNumerLink14.ResetIdentity();
      tableROBWydSprzed.Numer = 0;
      tableROBWydSprzed.TypRozchodu = "";
      tableROBWydSprzed.SymbDok = "";
      tableROBWydSprzed.NrDokum = 0;
      tableROBWydSprzed.Ilosc = 0;
      tableROBWydSprzed.Cena = decimal.Zero;
      tableROBWydSprzed.SySlow = "";
      tableROBWydSprzed.SyKth = "";
      tableROBWydSprzed.IloscZwrot = 0;
      tableROBWydSprzed.PoleN = 0;
      tableROBWydSprzed.PoleA = "";

    if (DataSource14tableFAGNumer != null)
    {
      // The lookup runs with Numer 0, so Naklad comes from a FAGNumer row for Numer 0 in the year
      // if one exists, and is zeroed otherwise.
      DataSource14tableFAGNumer.AddQuery("RokMin",tableFAGNumerLink14.PrepareRok(parent.vRok));
      DataSource14tableFAGNumer.AddQuery("RokMax",tableFAGNumerLink14.PrepareRok(parent.vRok));
      DataSource14tableFAGNumer.AddQuery("NrNumeruMin",tableFAGNumerLink14.PrepareNumer(tableROBWydSprzed.Numer));
      DataSource14tableFAGNumer.AddQuery("NrNumeruMax",tableFAGNumerLink14.PrepareNumer(tableROBWydSprzed.Numer));
      DataSource14tableFAGNumer.ReinitSource();
    }

    if (DataSource14tableFAGNumer != null)
    {
      if (DataSource14tableFAGNumer.HasRow(0))
      {
        System.Data.DataRowView row = DataSource14tableFAGNumer.ReadRow(0);
        tableFAGNumerLink14.ReadIdentity(row); // Identity
        tableFAGNumerLink14.ReadRok(row); // Rok
        tableFAGNumerLink14.ReadNumer(row); // Numer
        tableFAGNumerLink14.ReadNaklad(row); // Naklad
      }
      else
      {
        tableFAGNumerLink14.ResetIdentity();
        tableFAGNumerLink14.Rok = 0;
        tableFAGNumerLink14.Numer = 0;
        tableFAGNumerLink14.Naklad = 0;
      }
    }
      kth = Infra.GarmeTor.XSlKth.DajObiekt(tableROBWydSprzed.SySlow, tableROBWydSprzed.SyKth);


    RegisterUpdateHandlers();
              return true;
                  }
                }
                /// <summary>
                /// Always returns false, whatever value sendKeyBack has.
                /// </summary>
                public virtual bool ProcessKeys(bool sendKeyBack)
                {
return false;
                }
    }
}
