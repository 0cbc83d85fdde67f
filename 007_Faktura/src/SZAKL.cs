/*
 * Reads the szakl table into SZakl objects or into a caller's DataSet. One static DostepBd held in
 * baza and set through SetBaza serves every query, so SetBaza must run before DajIleZakladow,
 * DajWszystko or DajObiekt. DajWszystko loads every row into a DataSet and keys that table on
 * syZak. DajObiekt fetches one row by syZak and hands it to DataRow2SZakl. DataRow2SZakl starts
 * from the parameterless constructor's defaults and overwrites each field from its column, so a
 * column that is missing or fails to parse keeps its default and does not abort the whole object.
 */
namespace Faktura
{
  using System.Data;
  using Infra.Bazy;
  using Infra.Formy;

  /// <summary>
  /// Klasa Bazy szakl
  /// </summary>
  [InitDb][InitUpr]
  public class SZakl
  {
    /// <summary>
    /// Key of a row: DajObiekt matches it in its WHERE clause and DajWszystko makes its column the
    /// primary key of the loaded DataTable. It is nullable, so an object built from a row with a
    /// NULL SyZak carries null here, while both constructors without such input give 0.
    /// </summary>
    public int?     syZak;       // SyZak - I22
    /// <summary>
    /// DataRow2SZakl copies naZak and adZak as the column value's ToString text. A database NULL
    /// becomes null here, while the parameterless constructor gives an empty string, so callers can
    /// meet either value for "no text".
    /// </summary>
    public string   naZak;       // NaZak - C30
    public string   adZak;       // AdZak - C35
    /// <summary>
    /// Read back with int.Parse on the column's text, so a value that is not a plain integer, or
    /// one outside Int32 range, leaves the default 0.
    /// </summary>
    public int?     ilMag;       // IlMag - I22
    /// <summary>
    /// First of twelve decimal fields suffixed 01 to 12; the wRoz, wZak, wSprz, wZuz and wSprS
    /// groups below have the same shape. Each is filled from the column of the same name with an
    /// upper-case first letter, by running decimal.Parse on the value's text, and text that
    /// decimal.Parse rejects under the current culture leaves 0.00M.
    /// </summary>
    public decimal? wPrz01;      // WPrz01 - N18.
    public decimal? wPrz02;      // WPrz02 - N18.
    public decimal? wPrz03;      // WPrz03 - N18.
    public decimal? wPrz04;      // WPrz04 - N18.
    public decimal? wPrz05;      // WPrz05 - N18.
    public decimal? wPrz06;      // WPrz06 - N18.
    public decimal? wPrz07;      // WPrz07 - N18.
    public decimal? wPrz08;      // WPrz08 - N18.
    public decimal? wPrz09;      // WPrz09 - N18.
    public decimal? wPrz10;      // WPrz10 - N18.
    public decimal? wPrz11;      // WPrz11 - N18.
    public decimal? wPrz12;      // WPrz12 - N18.
    public decimal? wRoz01;      // WRoz01 - N18.
    public decimal? wRoz02;      // WRoz02 - N18.
    public decimal? wRoz03;      // WRoz03 - N18.
    public decimal? wRoz04;      // WRoz04 - N18.
    public decimal? wRoz05;      // WRoz05 - N18.
    public decimal? wRoz06;      // WRoz06 - N18.
    public decimal? wRoz07;      // WRoz07 - N18.
    public decimal? wRoz08;      // WRoz08 - N18.
    public decimal? wRoz09;      // WRoz09 - N18.
    public decimal? wRoz10;      // WRoz10 - N18.
    public decimal? wRoz11;      // WRoz11 - N18.
    public decimal? wRoz12;      // WRoz12 - N18.
    public decimal? wZak01;      // WZak01 - N18.
    public decimal? wZak02;      // WZak02 - N18.
    public decimal? wZak03;      // WZak03 - N18.
    public decimal? wZak04;      // WZak04 - N18.
    public decimal? wZak05;      // WZak05 - N18.
    public decimal? wZak06;      // WZak06 - N18.
    public decimal? wZak07;      // WZak07 - N18.
    public decimal? wZak08;      // WZak08 - N18.
    public decimal? wZak09;      // WZak09 - N18.
    public decimal? wZak10;      // WZak10 - N18.
    public decimal? wZak11;      // WZak11 - N18.
    public decimal? wZak12;      // WZak12 - N18.
    public decimal? wSprz01;     // WSprz01 - N18.
    public decimal? wSprz02;     // WSprz02 - N18.
    public decimal? wSprz03;     // WSprz03 - N18.
    public decimal? wSprz04;     // WSprz04 - N18.
    public decimal? wSprz05;     // WSprz05 - N18.
    public decimal? wSprz06;     // WSprz06 - N18.
    public decimal? wSprz07;     // WSprz07 - N18.
    public decimal? wSprz08;     // WSprz08 - N18.
    public decimal? wSprz09;     // WSprz09 - N18.
    public decimal? wSprz10;     // WSprz10 - N18.
    public decimal? wSprz11;     // WSprz11 - N18.
    public decimal? wSprz12;     // WSprz12 - N18.
    public decimal? wZuz01;      // WZuz01 - N18.
    public decimal? wZuz02;      // WZuz02 - N18.
    public decimal? wZuz03;      // WZuz03 - N18.
    public decimal? wZuz04;      // WZuz04 - N18.
    public decimal? wZuz05;      // WZuz05 - N18.
    public decimal? wZuz06;      // WZuz06 - N18.
    public decimal? wZuz07;      // WZuz07 - N18.
    public decimal? wZuz08;      // WZuz08 - N18.
    public decimal? wZuz09;      // WZuz09 - N18.
    public decimal? wZuz10;      // WZuz10 - N18.
    public decimal? wZuz11;      // WZuz11 - N18.
    public decimal? wZuz12;      // WZuz12 - N18.
    /// <summary>
    /// These three single decimal fields stand outside the numbered groups, but they are stored,
    /// defaulted and read back exactly like them.
    /// </summary>
    public decimal? wBORRUB;     // WBORRUB - N18.
    public decimal? wBORR;       // WBORR - N18.
    public decimal? wBZOO;       // WBZOO - N18.
    public decimal? wSprS01;     // WSprS01 - N18.
    public decimal? wSprS02;     // WSprS02 - N18.
    public decimal? wSprS03;     // WSprS03 - N18.
    public decimal? wSprS04;     // WSprS04 - N18.
    public decimal? wSprS05;     // WSprS05 - N18.
    public decimal? wSprS06;     // WSprS06 - N18.
    public decimal? wSprS07;     // WSprS07 - N18.
    public decimal? wSprS08;     // WSprS08 - N18.
    public decimal? wSprS09;     // WSprS09 - N18.
    public decimal? wSprS10;     // WSprS10 - N18.
    public decimal? wSprS11;     // WSprS11 - N18.
    public decimal? wSprS12;     // WSprS12 - N18.
    /// <summary>
    /// These three decimal fields follow the same NULL-to-null and parse-or-keep-0.00M rule as the
    /// groups above.
    /// </summary>
    public decimal? numeric_80;  // Numeric_80 - N18.
    public decimal? numeric_81;  // Numeric_81 - N18.
    public decimal? numeric_82;  // Numeric_82 - N18.
    /// <summary>
    /// Kept as a string, not a DateTime: nothing here parses or checks a date. DataRow2SZakl stores
    /// the text of whatever value the provider returns, and the constructors default to an empty
    /// string.
    /// </summary>
    public string   date_83;     // Date_83 - D10.2
    public string   date_84;     // Date_84 - D10.2
    public string   date_85;     // Date_85 - D10.2
    /// <summary>
    /// Read back with bool.Parse, which accepts only the texts "True" and "False", ignoring case
    /// and surrounding white space. Any other text, such as "1" or "T", leaves the default false.
    /// </summary>
    public bool?    logical_86;  // Logical_86 - L1
    public bool?    logical_87;  // Logical_87 - L1
    public bool?    logical_88;  // Logical_88 - L1
    /// <summary>
    /// These three hold one character: DataRow2SZakl keeps only the first character of the column
    /// text, and the constructors default to (char)0.
    /// </summary>
    public char?    alpha_89;    // Alpha_89 - C1
    public char?    alpha_90;    // Alpha_90 - C1
    public char?    alpha_91;    // Alpha_91 - C1
    /// <summary>
    /// Unlike alpha_89 to alpha_91, these ten are strings and keep the full column text. Nothing in
    /// this class trims them to one character or checks their length.
    /// </summary>
    public string   alpha_92;    // Alpha_92 - C1
    public string   alpha_93;    // Alpha_93 - C1
    public string   alpha_94;    // Alpha_94 - C1
    public string   alpha_95;    // Alpha_95 - C1
    public string   alpha_96;    // Alpha_96 - C1
    public string   alpha_97;    // Alpha_97 - C1
    public string   alpha_98;    // Alpha_98 - C1
    public string   alpha_99;    // Alpha_99 - C1
    public string   alpha_100;   // Alpha_100 - C1
    public string   alpha_101;   // Alpha_101 - C1

    /// <summary>
    /// Pole, w którym klasa przechowuje dostęp do bazy danych
    /// </summary>
    public static DostepBd baza;
    /// <summary>
    /// Returns the number of rows in szakl as counted by the database, through PolDajInt on the
    /// shared baza. It needs SetBaza to have run first, because baza starts out null. count(*)
    /// counts every row, including rows whose columns are all NULL, and an empty table gives 0.
    /// </summary>
    public static int DajIleZakladow()
    {
      return baza.PolDajInt("select count(*) from szakl");
    }
    /// <summary>
    /// Metoda ustawia dostęp do bazy danych dla klasy SZakl
    /// </summary>
    /// <param name="baza1">Typ DostepBd zawierajacy dane dostępowe do bazy danych</param>
    public static void SetBaza(DostepBd baza1)
    {
      // Because baza is static, this one assignment switches the connection for all SZakl code at
      // once, and every instance shares it. Passing null stores null and puts the class back in
      // its initial unset state.
      baza = baza1;
    }
    /// <summary>
    /// Inicjuje klasę obiektu z parametrami.
    /// </summary>
    /// <param name="syZak">SyZak - I22.</param>
    /// <param name="naZak">NaZak - C30.</param>
    /// <param name="adZak">AdZak - C35.</param>
    /// <param name="ilMag">IlMag - I22.</param>
    /// <param name="wPrz01">WPrz01 - N18..</param>
    /// <param name="wPrz02">WPrz02 - N18..</param>
    /// <param name="wPrz03">WPrz03 - N18..</param>
    /// <param name="wPrz04">WPrz04 - N18..</param>
    /// <param name="wPrz05">WPrz05 - N18..</param>
    /// <param name="wPrz06">WPrz06 - N18..</param>
    /// <param name="wPrz07">WPrz07 - N18..</param>
    /// <param name="wPrz08">WPrz08 - N18..</param>
    /// <param name="wPrz09">WPrz09 - N18..</param>
    /// <param name="wPrz10">WPrz10 - N18..</param>
    /// <param name="wPrz11">WPrz11 - N18..</param>
    /// <param name="wPrz12">WPrz12 - N18..</param>
    /// <param name="wRoz01">WRoz01 - N18..</param>
    /// <param name="wRoz02">WRoz02 - N18..</param>
    /// <param name="wRoz03">WRoz03 - N18..</param>
    /// <param name="wRoz04">WRoz04 - N18..</param>
    /// <param name="wRoz05">WRoz05 - N18..</param>
    /// <param name="wRoz06">WRoz06 - N18..</param>
    /// <param name="wRoz07">WRoz07 - N18..</param>
    /// <param name="wRoz08">WRoz08 - N18..</param>
    /// <param name="wRoz09">WRoz09 - N18..</param>
    /// <param name="wRoz10">WRoz10 - N18..</param>
    /// <param name="wRoz11">WRoz11 - N18..</param>
    /// <param name="wRoz12">WRoz12 - N18..</param>
    /// <param name="wZak01">WZak01 - N18..</param>
    /// <param name="wZak02">WZak02 - N18..</param>
    /// <param name="wZak03">WZak03 - N18..</param>
    /// <param name="wZak04">WZak04 - N18..</param>
    /// <param name="wZak05">WZak05 - N18..</param>
    /// <param name="wZak06">WZak06 - N18..</param>
    /// <param name="wZak07">WZak07 - N18..</param>
    /// <param name="wZak08">WZak08 - N18..</param>
    /// <param name="wZak09">WZak09 - N18..</param>
    /// <param name="wZak10">WZak10 - N18..</param>
    /// <param name="wZak11">WZak11 - N18..</param>
    /// <param name="wZak12">WZak12 - N18..</param>
    /// <param name="wSprz01">WSprz01 - N18..</param>
    /// <param name="wSprz02">WSprz02 - N18..</param>
    /// <param name="wSprz03">WSprz03 - N18..</param>
    /// <param name="wSprz04">WSprz04 - N18..</param>
    /// <param name="wSprz05">WSprz05 - N18..</param>
    /// <param name="wSprz06">WSprz06 - N18..</param>
    /// <param name="wSprz07">WSprz07 - N18..</param>
    /// <param name="wSprz08">WSprz08 - N18..</param>
    /// <param name="wSprz09">WSprz09 - N18..</param>
    /// <param name="wSprz10">WSprz10 - N18..</param>
    /// <param name="wSprz11">WSprz11 - N18..</param>
    /// <param name="wSprz12">WSprz12 - N18..</param>
    /// <param name="wZuz01">WZuz01 - N18..</param>
    /// <param name="wZuz02">WZuz02 - N18..</param>
    /// <param name="wZuz03">WZuz03 - N18..</param>
    /// <param name="wZuz04">WZuz04 - N18..</param>
    /// <param name="wZuz05">WZuz05 - N18..</param>
    /// <param name="wZuz06">WZuz06 - N18..</param>
    /// <param name="wZuz07">WZuz07 - N18..</param>
    /// <param name="wZuz08">WZuz08 - N18..</param>
    /// <param name="wZuz09">WZuz09 - N18..</param>
    /// <param name="wZuz10">WZuz10 - N18..</param>
    /// <param name="wZuz11">WZuz11 - N18..</param>
    /// <param name="wZuz12">WZuz12 - N18..</param>
    /// <param name="wBORRUB">WBORRUB - N18..</param>
    /// <param name="wBORR">WBORR - N18..</param>
    /// <param name="wBZOO">WBZOO - N18..</param>
    /// <param name="wSprS01">WSprS01 - N18..</param>
    /// <param name="wSprS02">WSprS02 - N18..</param>
    /// <param name="wSprS03">WSprS03 - N18..</param>
    /// <param name="wSprS04">WSprS04 - N18..</param>
    /// <param name="wSprS05">WSprS05 - N18..</param>
    /// <param name="wSprS06">WSprS06 - N18..</param>
    /// <param name="wSprS07">WSprS07 - N18..</param>
    /// <param name="wSprS08">WSprS08 - N18..</param>
    /// <param name="wSprS09">WSprS09 - N18..</param>
    /// <param name="wSprS10">WSprS10 - N18..</param>
    /// <param name="wSprS11">WSprS11 - N18..</param>
    /// <param name="wSprS12">WSprS12 - N18..</param>
    /// <param name="numeric_80">Numeric_80 - N18..</param>
    /// <param name="numeric_81">Numeric_81 - N18..</param>
    /// <param name="numeric_82">Numeric_82 - N18..</param>
    /// <param name="date_83">Date_83 - D10..2</param>
    /// <param name="date_84">Date_84 - D10..2</param>
    /// <param name="date_85">Date_85 - D10..2</param>
    /// <param name="logical_86">Logical_86 - L1.</param>
    /// <param name="logical_87">Logical_87 - L1.</param>
    /// <param name="logical_88">Logical_88 - L1.</param>
    /// <param name="alpha_89">Alpha_89 - C1.</param>
    /// <param name="alpha_90">Alpha_90 - C1.</param>
    /// <param name="alpha_91">Alpha_91 - C1.</param>
    /// <param name="alpha_92">Alpha_92 - C1.</param>
    /// <param name="alpha_93">Alpha_93 - C1.</param>
    /// <param name="alpha_94">Alpha_94 - C1.</param>
    /// <param name="alpha_95">Alpha_95 - C1.</param>
    /// <param name="alpha_96">Alpha_96 - C1.</param>
    /// <param name="alpha_97">Alpha_97 - C1.</param>
    /// <param name="alpha_98">Alpha_98 - C1.</param>
    /// <param name="alpha_99">Alpha_99 - C1.</param>
    /// <param name="alpha_100">Alpha_100 - C1.</param>
    /// <param name="alpha_101">Alpha_101 - C1.</param>
    public SZakl(int? syZak, string naZak, string adZak, int? ilMag, decimal? wPrz01, decimal? wPrz02, decimal? wPrz03, decimal? wPrz04, decimal? wPrz05, decimal? wPrz06, decimal? wPrz07, decimal? wPrz08, decimal? wPrz09, decimal? wPrz10, decimal? wPrz11, decimal? wPrz12, decimal? wRoz01, decimal? wRoz02, decimal? wRoz03, decimal? wRoz04, decimal? wRoz05, decimal? wRoz06, decimal? wRoz07, decimal? wRoz08, decimal? wRoz09, decimal? wRoz10, decimal? wRoz11, decimal? wRoz12, decimal? wZak01, decimal? wZak02, decimal? wZak03, decimal? wZak04, decimal? wZak05, decimal? wZak06, decimal? wZak07, decimal? wZak08, decimal? wZak09, decimal? wZak10, decimal? wZak11, decimal? wZak12, decimal? wSprz01, decimal? wSprz02, decimal? wSprz03, decimal? wSprz04, decimal? wSprz05, decimal? wSprz06, decimal? wSprz07, decimal? wSprz08, decimal? wSprz09, decimal? wSprz10, decimal? wSprz11, decimal? wSprz12, decimal? wZuz01, decimal? wZuz02, decimal? wZuz03, decimal? wZuz04, decimal? wZuz05, decimal? wZuz06, decimal? wZuz07, decimal? wZuz08, decimal? wZuz09, decimal? wZuz10, decimal? wZuz11, decimal? wZuz12, decimal? wBORRUB, decimal? wBORR, decimal? wBZOO, decimal? wSprS01, decimal? wSprS02, decimal? wSprS03, decimal? wSprS04, decimal? wSprS05, decimal? wSprS06, decimal? wSprS07, decimal? wSprS08, decimal? wSprS09, decimal? wSprS10, decimal? wSprS11, decimal? wSprS12, decimal? numeric_80, decimal? numeric_81, decimal? numeric_82, string date_83, string date_84, string date_85, bool? logical_86, bool? logical_87, bool? logical_88, char? alpha_89, char? alpha_90, char? alpha_91, string alpha_92, string alpha_93, string alpha_94, string alpha_95, string alpha_96, string alpha_97, string alpha_98, string alpha_99, string alpha_100, string alpha_101) 
    {
      // Every field first gets the same default as in the parameterless constructor; the
      // assignments that follow then overwrite all of them with the arguments.
      this.syZak = 0;
      this.naZak = "";
      this.adZak = "";
      this.ilMag = 0;
      this.wPrz01 = 0.00M;
      this.wPrz02 = 0.00M;
      this.wPrz03 = 0.00M;
      this.wPrz04 = 0.00M;
      this.wPrz05 = 0.00M;
      this.wPrz06 = 0.00M;
      this.wPrz07 = 0.00M;
      this.wPrz08 = 0.00M;
      this.wPrz09 = 0.00M;
      this.wPrz10 = 0.00M;
      this.wPrz11 = 0.00M;
      this.wPrz12 = 0.00M;
      this.wRoz01 = 0.00M;
      this.wRoz02 = 0.00M;
      this.wRoz03 = 0.00M;
      this.wRoz04 = 0.00M;
      this.wRoz05 = 0.00M;
      this.wRoz06 = 0.00M;
      this.wRoz07 = 0.00M;
      this.wRoz08 = 0.00M;
      this.wRoz09 = 0.00M;
      this.wRoz10 = 0.00M;
      this.wRoz11 = 0.00M;
      this.wRoz12 = 0.00M;
      this.wZak01 = 0.00M;
      this.wZak02 = 0.00M;
      this.wZak03 = 0.00M;
      this.wZak04 = 0.00M;
      this.wZak05 = 0.00M;
      this.wZak06 = 0.00M;
      this.wZak07 = 0.00M;
      this.wZak08 = 0.00M;
      this.wZak09 = 0.00M;
      this.wZak10 = 0.00M;
      this.wZak11 = 0.00M;
      this.wZak12 = 0.00M;
      this.wSprz01 = 0.00M;
      this.wSprz02 = 0.00M;
      this.wSprz03 = 0.00M;
      this.wSprz04 = 0.00M;
      this.wSprz05 = 0.00M;
      this.wSprz06 = 0.00M;
      this.wSprz07 = 0.00M;
      this.wSprz08 = 0.00M;
      this.wSprz09 = 0.00M;
      this.wSprz10 = 0.00M;
      this.wSprz11 = 0.00M;
      this.wSprz12 = 0.00M;
      this.wZuz01 = 0.00M;
      this.wZuz02 = 0.00M;
      this.wZuz03 = 0.00M;
      this.wZuz04 = 0.00M;
      this.wZuz05 = 0.00M;
      this.wZuz06 = 0.00M;
      this.wZuz07 = 0.00M;
      this.wZuz08 = 0.00M;
      this.wZuz09 = 0.00M;
      this.wZuz10 = 0.00M;
      this.wZuz11 = 0.00M;
      this.wZuz12 = 0.00M;
      this.wBORRUB = 0.00M;
      this.wBORR = 0.00M;
      this.wBZOO = 0.00M;
      this.wSprS01 = 0.00M;
      this.wSprS02 = 0.00M;
      this.wSprS03 = 0.00M;
      this.wSprS04 = 0.00M;
      this.wSprS05 = 0.00M;
      this.wSprS06 = 0.00M;
      this.wSprS07 = 0.00M;
      this.wSprS08 = 0.00M;
      this.wSprS09 = 0.00M;
      this.wSprS10 = 0.00M;
      this.wSprS11 = 0.00M;
      this.wSprS12 = 0.00M;
      this.numeric_80 = 0.00M;
      this.numeric_81 = 0.00M;
      this.numeric_82 = 0.00M;
      this.date_83 = "";
      this.date_84 = "";
      this.date_85 = "";
      this.logical_86 = false;
      this.logical_87 = false;
      this.logical_88 = false;
      this.alpha_89 = (char)0;
      this.alpha_90 = (char)0;
      this.alpha_91 = (char)0;
      this.alpha_92 = "";
      this.alpha_93 = "";
      this.alpha_94 = "";
      this.alpha_95 = "";
      this.alpha_96 = "";
      this.alpha_97 = "";
      this.alpha_98 = "";
      this.alpha_99 = "";
      this.alpha_100 = "";
      this.alpha_101 = "";


      // Arguments are stored as given, nulls included, with no validation, trimming or length
      // limit. For example, passing naZak as null leaves naZak null rather than the empty default
      // above, and passing alpha_92 as "abc" keeps all three characters.
      this.syZak = syZak;
      this.naZak = naZak;
      this.adZak = adZak;
      this.ilMag = ilMag;
      this.wPrz01 = wPrz01;
      this.wPrz02 = wPrz02;
      this.wPrz03 = wPrz03;
      this.wPrz04 = wPrz04;
      this.wPrz05 = wPrz05;
      this.wPrz06 = wPrz06;
      this.wPrz07 = wPrz07;
      this.wPrz08 = wPrz08;
      this.wPrz09 = wPrz09;
      this.wPrz10 = wPrz10;
      this.wPrz11 = wPrz11;
      this.wPrz12 = wPrz12;
      this.wRoz01 = wRoz01;
      this.wRoz02 = wRoz02;
      this.wRoz03 = wRoz03;
      this.wRoz04 = wRoz04;
      this.wRoz05 = wRoz05;
      this.wRoz06 = wRoz06;
      this.wRoz07 = wRoz07;
      this.wRoz08 = wRoz08;
      this.wRoz09 = wRoz09;
      this.wRoz10 = wRoz10;
      this.wRoz11 = wRoz11;
      this.wRoz12 = wRoz12;
      this.wZak01 = wZak01;
      this.wZak02 = wZak02;
      this.wZak03 = wZak03;
      this.wZak04 = wZak04;
      this.wZak05 = wZak05;
      this.wZak06 = wZak06;
      this.wZak07 = wZak07;
      this.wZak08 = wZak08;
      this.wZak09 = wZak09;
      this.wZak10 = wZak10;
      this.wZak11 = wZak11;
      this.wZak12 = wZak12;
      this.wSprz01 = wSprz01;
      this.wSprz02 = wSprz02;
      this.wSprz03 = wSprz03;
      this.wSprz04 = wSprz04;
      this.wSprz05 = wSprz05;
      this.wSprz06 = wSprz06;
      this.wSprz07 = wSprz07;
      this.wSprz08 = wSprz08;
      this.wSprz09 = wSprz09;
      this.wSprz10 = wSprz10;
      this.wSprz11 = wSprz11;
      this.wSprz12 = wSprz12;
      this.wZuz01 = wZuz01;
      this.wZuz02 = wZuz02;
      this.wZuz03 = wZuz03;
      this.wZuz04 = wZuz04;
      this.wZuz05 = wZuz05;
      this.wZuz06 = wZuz06;
      this.wZuz07 = wZuz07;
      this.wZuz08 = wZuz08;
      this.wZuz09 = wZuz09;
      this.wZuz10 = wZuz10;
      this.wZuz11 = wZuz11;
      this.wZuz12 = wZuz12;
      this.wBORRUB = wBORRUB;
      this.wBORR = wBORR;
      this.wBZOO = wBZOO;
      this.wSprS01 = wSprS01;
      this.wSprS02 = wSprS02;
      this.wSprS03 = wSprS03;
      this.wSprS04 = wSprS04;
      this.wSprS05 = wSprS05;
      this.wSprS06 = wSprS06;
      this.wSprS07 = wSprS07;
      this.wSprS08 = wSprS08;
      this.wSprS09 = wSprS09;
      this.wSprS10 = wSprS10;
      this.wSprS11 = wSprS11;
      this.wSprS12 = wSprS12;
      this.numeric_80 = numeric_80;
      this.numeric_81 = numeric_81;
      this.numeric_82 = numeric_82;
      this.date_83 = date_83;
      this.date_84 = date_84;
      this.date_85 = date_85;
      this.logical_86 = logical_86;
      this.logical_87 = logical_87;
      this.logical_88 = logical_88;
      this.alpha_89 = alpha_89;
      this.alpha_90 = alpha_90;
      this.alpha_91 = alpha_91;
      this.alpha_92 = alpha_92;
      this.alpha_93 = alpha_93;
      this.alpha_94 = alpha_94;
      this.alpha_95 = alpha_95;
      this.alpha_96 = alpha_96;
      this.alpha_97 = alpha_97;
      this.alpha_98 = alpha_98;
      this.alpha_99 = alpha_99;
      this.alpha_100 = alpha_100;
      this.alpha_101 = alpha_101;
    }
    /// <summary>
    /// Inicjuje klasę obiektu bez parametrów.
    /// </summary>
    public SZakl()
    {
      // Defaults are 0 for the integers, 0.00M for the decimals, empty strings for text and date
      // fields, false for the logicals and (char)0 for the one-character fields. No field starts
      // as null. DataRow2SZakl relies on these values as the fallback for any column it cannot
      // read.
      this.syZak = 0;
      this.naZak = "";
      this.adZak = "";
      this.ilMag = 0;
      this.wPrz01 = 0.00M;
      this.wPrz02 = 0.00M;
      this.wPrz03 = 0.00M;
      this.wPrz04 = 0.00M;
      this.wPrz05 = 0.00M;
      this.wPrz06 = 0.00M;
      this.wPrz07 = 0.00M;
      this.wPrz08 = 0.00M;
      this.wPrz09 = 0.00M;
      this.wPrz10 = 0.00M;
      this.wPrz11 = 0.00M;
      this.wPrz12 = 0.00M;
      this.wRoz01 = 0.00M;
      this.wRoz02 = 0.00M;
      this.wRoz03 = 0.00M;
      this.wRoz04 = 0.00M;
      this.wRoz05 = 0.00M;
      this.wRoz06 = 0.00M;
      this.wRoz07 = 0.00M;
      this.wRoz08 = 0.00M;
      this.wRoz09 = 0.00M;
      this.wRoz10 = 0.00M;
      this.wRoz11 = 0.00M;
      this.wRoz12 = 0.00M;
      this.wZak01 = 0.00M;
      this.wZak02 = 0.00M;
      this.wZak03 = 0.00M;
      this.wZak04 = 0.00M;
      this.wZak05 = 0.00M;
      this.wZak06 = 0.00M;
      this.wZak07 = 0.00M;
      this.wZak08 = 0.00M;
      this.wZak09 = 0.00M;
      this.wZak10 = 0.00M;
      this.wZak11 = 0.00M;
      this.wZak12 = 0.00M;
      this.wSprz01 = 0.00M;
      this.wSprz02 = 0.00M;
      this.wSprz03 = 0.00M;
      this.wSprz04 = 0.00M;
      this.wSprz05 = 0.00M;
      this.wSprz06 = 0.00M;
      this.wSprz07 = 0.00M;
      this.wSprz08 = 0.00M;
      this.wSprz09 = 0.00M;
      this.wSprz10 = 0.00M;
      this.wSprz11 = 0.00M;
      this.wSprz12 = 0.00M;
      this.wZuz01 = 0.00M;
      this.wZuz02 = 0.00M;
      this.wZuz03 = 0.00M;
      this.wZuz04 = 0.00M;
      this.wZuz05 = 0.00M;
      this.wZuz06 = 0.00M;
      this.wZuz07 = 0.00M;
      this.wZuz08 = 0.00M;
      this.wZuz09 = 0.00M;
      this.wZuz10 = 0.00M;
      this.wZuz11 = 0.00M;
      this.wZuz12 = 0.00M;
      this.wBORRUB = 0.00M;
      this.wBORR = 0.00M;
      this.wBZOO = 0.00M;
      this.wSprS01 = 0.00M;
      this.wSprS02 = 0.00M;
      this.wSprS03 = 0.00M;
      this.wSprS04 = 0.00M;
      this.wSprS05 = 0.00M;
      this.wSprS06 = 0.00M;
      this.wSprS07 = 0.00M;
      this.wSprS08 = 0.00M;
      this.wSprS09 = 0.00M;
      this.wSprS10 = 0.00M;
      this.wSprS11 = 0.00M;
      this.wSprS12 = 0.00M;
      this.numeric_80 = 0.00M;
      this.numeric_81 = 0.00M;
      this.numeric_82 = 0.00M;
      this.date_83 = "";
      this.date_84 = "";
      this.date_85 = "";
      this.logical_86 = false;
      this.logical_87 = false;
      this.logical_88 = false;
      this.alpha_89 = (char)0;
      this.alpha_90 = (char)0;
      this.alpha_91 = (char)0;
      this.alpha_92 = "";
      this.alpha_93 = "";
      this.alpha_94 = "";
      this.alpha_95 = "";
      this.alpha_96 = "";
      this.alpha_97 = "";
      this.alpha_98 = "";
      this.alpha_99 = "";
      this.alpha_100 = "";
      this.alpha_101 = "";

    }

    /// <summary>
    /// Metoda pobiera wszystkie rekordy z tablicy szakl z bazy danych i wypełnia typowany zbiór danych tymi rekordami
    /// </summary>
    /// <param name="ds">typowany zestaw danych</param>
    /// <returns>typowany zestaw danych zawierający wszystkie rekordy z tablicy szakl</returns>
    public static System.Data.DataSet DajWszystko(System.Data.DataSet ds)
    {
      // Reads all rows and the full column list of szakl in one query with no WHERE clause, and
      // PolDajDS_DA puts them into ds under the table name "szakl". The whole table is held in
      // memory, so cost grows with the row count.
      baza.PolDajDS_DA("select syZak, naZak, adZak, ilMag, wPrz01, wPrz02, wPrz03, wPrz04, wPrz05, wPrz06, wPrz07, wPrz08, wPrz09, wPrz10, wPrz11, wPrz12, wRoz01, wRoz02, wRoz03, wRoz04, wRoz05, wRoz06, wRoz07, wRoz08, wRoz09, wRoz10, wRoz11, wRoz12, wZak01, wZak02, wZak03, wZak04, wZak05, wZak06, wZak07, wZak08, wZak09, wZak10, wZak11, wZak12, wSprz01, wSprz02, wSprz03, wSprz04, wSprz05, wSprz06, wSprz07, wSprz08, wSprz09, wSprz10, wSprz11, wSprz12, wZuz01, wZuz02, wZuz03, wZuz04, wZuz05, wZuz06, wZuz07, wZuz08, wZuz09, wZuz10, wZuz11, wZuz12, wBORRUB, wBORR, wBZOO, wSprS01, wSprS02, wSprS03, wSprS04, wSprS05, wSprS06, wSprS07, wSprS08, wSprS09, wSprS10, wSprS11, wSprS12, numeric_80, numeric_81, numeric_82, date_83, date_84, date_85, logical_86, logical_87, logical_88, alpha_89, alpha_90, alpha_91, alpha_92, alpha_93, alpha_94, alpha_95, alpha_96, alpha_97, alpha_98, alpha_99, alpha_100, alpha_101 from szakl", "szakl", ds);
      // Makes syZak the primary key so callers can look rows up with Rows.Find. DataSet lookups by
      // name fall back to case-insensitive matching when no exact match exists, which lets "SZakl"
      // and "SyZak" match the lower-case names used in the query. Setting the key adds a unique,
      // non-null constraint, so this line throws if the loaded rows repeat a syZak value or hold
      // NULL in it.
      ds.Tables["SZakl"].PrimaryKey = new DataColumn[1] { ds.Tables["SZakl"].Columns["SyZak"] };
      // Returns the same DataSet instance that was passed in, now holding the table. ds must not
      // be null, since its Tables collection is read on the line above.
      return ds;
    }
    /// <summary>
    /// Metoda pobiera jeden rekordów z tabeli szakl z bazy danych i tworzy z niego obiekt typu SZakl.
    /// </summary>
    /// <param name="pSyZak">parametr przechowuje wartosc SyZak wyszukiwanego obiektu  - I22.</param>
    /// <returns>Typowany obiekt SZakl wypełniony danymi</returns>
    public static SZakl DajObiekt(int pSyZak)
    {
      // Fetches the row whose SyZak equals pSyZak through PolDajDT_DA. The value goes in as
      // parameter @0 with DbType.Int16 rather than being spliced into the SQL text.
      System.Data.DataTable dane = baza.PolDajDT_DA("select syZak, naZak, adZak, ilMag, wPrz01, wPrz02, wPrz03, wPrz04, wPrz05, wPrz06, wPrz07, wPrz08, wPrz09, wPrz10, wPrz11, wPrz12, wRoz01, wRoz02, wRoz03, wRoz04, wRoz05, wRoz06, wRoz07, wRoz08, wRoz09, wRoz10, wRoz11, wRoz12, wZak01, wZak02, wZak03, wZak04, wZak05, wZak06, wZak07, wZak08, wZak09, wZak10, wZak11, wZak12, wSprz01, wSprz02, wSprz03, wSprz04, wSprz05, wSprz06, wSprz07, wSprz08, wSprz09, wSprz10, wSprz11, wSprz12, wZuz01, wZuz02, wZuz03, wZuz04, wZuz05, wZuz06, wZuz07, wZuz08, wZuz09, wZuz10, wZuz11, wZuz12, wBORRUB, wBORR, wBZOO, wSprS01, wSprS02, wSprS03, wSprS04, wSprS05, wSprS06, wSprS07, wSprS08, wSprS09, wSprS10, wSprS11, wSprS12, numeric_80, numeric_81, numeric_82, date_83, date_84, date_85, logical_86, logical_87, logical_88, alpha_89, alpha_90, alpha_91, alpha_92, alpha_93, alpha_94, alpha_95, alpha_96, alpha_97, alpha_98, alpha_99, alpha_100, alpha_101 from szakl where SyZak=@0", pSyZak, DbType.Int16, 16);
      // Stays null when no row matches, so callers must check the result for null before use.
      SZakl obiekt = null;
      // If several rows share the key, only the first returned row is converted and the rest are
      // ignored.
      if (dane.Rows.Count > 0)
      {
        // DataRow2SZakl can itself return null, and that null is passed straight on to the caller.
        obiekt = DataRow2SZakl(dane.Rows[0]);
      }
      return obiekt;
    }
    /// <summary>
    /// Metoda tworzy obiekt typu SZakl na  podstawie przekazanego jako argument wiersza (rekordu).
    /// </summary>
    /// <param name="dr">Rekord (wiersz) na podstawie którego metoda tworzy obiekt typu SZakl</param>
    /// <returns>Typowany obiekt wypełniony danymi</returns>
    public static SZakl DataRow2SZakl(DataRow dr)
    {
      // Two layers of exception handling work together here. Each field has its own try/catch that
      // swallows any error and keeps that field's default, and the outer catch returns null for
      // anything thrown outside those blocks. Callers therefore cannot tell a failed column from a
      // real default. For example, a WPrz01 column holding the text "abc" gives wPrz01 = 0.00M,
      // the same as a stored zero.
      try
      {
        // Starting from the parameterless constructor means every field already has a non-null
        // default before any column is read, and each line below only replaces its own field.
        SZakl szakl = new SZakl();
        // Every line below follows this pattern. IsNull on the named column turns a database NULL
        // into a null field; otherwise the value is turned into text and parsed back. If the row
        // has no such column, IsNull throws ArgumentException, which is swallowed, so the field
        // keeps its default. If dr itself is null, every line throws and is swallowed, so the
        // result is an all-default object, not null. Column names differ from field names only in
        // the case of the first letter, and DataRow name lookup falls back to ignoring case.
        try { szakl.syZak = dr.IsNull("SyZak") ? (int?)null : int.Parse(dr["SyZak"].ToString()); } catch { }
        // Text columns take ToString unchanged, so values keep any padding the provider returns.
        // NULL gives null, which differs from the empty-string default.
        try { szakl.naZak = dr.IsNull("NaZak") ? null : dr["NaZak"].ToString(); } catch { }
        try { szakl.adZak = dr.IsNull("AdZak") ? null : dr["AdZak"].ToString(); } catch { }
        // int.Parse on the value's text fails for text that is not a plain integer, such as a
        // fractional number read from a numeric column, or for values beyond Int32 range; in those
        // cases ilMag stays 0.
        try { szakl.ilMag = dr.IsNull("IlMag") ? (int?)null : int.Parse(dr["IlMag"].ToString()); } catch { }
        // For a decimal column both steps use the current culture: ToString writes the text and
        // decimal.Parse reads it back. A stored 12.50 therefore becomes 12.50M, and a text value
        // that decimal.Parse cannot read leaves 0.00M.
        try { szakl.wPrz01 = dr.IsNull("WPrz01") ? (decimal?)null : decimal.Parse(dr["WPrz01"].ToString()); } catch { }
        try { szakl.wPrz02 = dr.IsNull("WPrz02") ? (decimal?)null : decimal.Parse(dr["WPrz02"].ToString()); } catch { }
        try { szakl.wPrz03 = dr.IsNull("WPrz03") ? (decimal?)null : decimal.Parse(dr["WPrz03"].ToString()); } catch { }
        try { szakl.wPrz04 = dr.IsNull("WPrz04") ? (decimal?)null : decimal.Parse(dr["WPrz04"].ToString()); } catch { }
        try { szakl.wPrz05 = dr.IsNull("WPrz05") ? (decimal?)null : decimal.Parse(dr["WPrz05"].ToString()); } catch { }
        try { szakl.wPrz06 = dr.IsNull("WPrz06") ? (decimal?)null : decimal.Parse(dr["WPrz06"].ToString()); } catch { }
        try { szakl.wPrz07 = dr.IsNull("WPrz07") ? (decimal?)null : decimal.Parse(dr["WPrz07"].ToString()); } catch { }
        try { szakl.wPrz08 = dr.IsNull("WPrz08") ? (decimal?)null : decimal.Parse(dr["WPrz08"].ToString()); } catch { }
        try { szakl.wPrz09 = dr.IsNull("WPrz09") ? (decimal?)null : decimal.Parse(dr["WPrz09"].ToString()); } catch { }
        try { szakl.wPrz10 = dr.IsNull("WPrz10") ? (decimal?)null : decimal.Parse(dr["WPrz10"].ToString()); } catch { }
        try { szakl.wPrz11 = dr.IsNull("WPrz11") ? (decimal?)null : decimal.Parse(dr["WPrz11"].ToString()); } catch { }
        try { szakl.wPrz12 = dr.IsNull("WPrz12") ? (decimal?)null : decimal.Parse(dr["WPrz12"].ToString()); } catch { }
        try { szakl.wRoz01 = dr.IsNull("WRoz01") ? (decimal?)null : decimal.Parse(dr["WRoz01"].ToString()); } catch { }
        try { szakl.wRoz02 = dr.IsNull("WRoz02") ? (decimal?)null : decimal.Parse(dr["WRoz02"].ToString()); } catch { }
        try { szakl.wRoz03 = dr.IsNull("WRoz03") ? (decimal?)null : decimal.Parse(dr["WRoz03"].ToString()); } catch { }
        try { szakl.wRoz04 = dr.IsNull("WRoz04") ? (decimal?)null : decimal.Parse(dr["WRoz04"].ToString()); } catch { }
        try { szakl.wRoz05 = dr.IsNull("WRoz05") ? (decimal?)null : decimal.Parse(dr["WRoz05"].ToString()); } catch { }
        try { szakl.wRoz06 = dr.IsNull("WRoz06") ? (decimal?)null : decimal.Parse(dr["WRoz06"].ToString()); } catch { }
        try { szakl.wRoz07 = dr.IsNull("WRoz07") ? (decimal?)null : decimal.Parse(dr["WRoz07"].ToString()); } catch { }
        try { szakl.wRoz08 = dr.IsNull("WRoz08") ? (decimal?)null : decimal.Parse(dr["WRoz08"].ToString()); } catch { }
        try { szakl.wRoz09 = dr.IsNull("WRoz09") ? (decimal?)null : decimal.Parse(dr["WRoz09"].ToString()); } catch { }
        try { szakl.wRoz10 = dr.IsNull("WRoz10") ? (decimal?)null : decimal.Parse(dr["WRoz10"].ToString()); } catch { }
        try { szakl.wRoz11 = dr.IsNull("WRoz11") ? (decimal?)null : decimal.Parse(dr["WRoz11"].ToString()); } catch { }
        try { szakl.wRoz12 = dr.IsNull("WRoz12") ? (decimal?)null : decimal.Parse(dr["WRoz12"].ToString()); } catch { }
        try { szakl.wZak01 = dr.IsNull("WZak01") ? (decimal?)null : decimal.Parse(dr["WZak01"].ToString()); } catch { }
        try { szakl.wZak02 = dr.IsNull("WZak02") ? (decimal?)null : decimal.Parse(dr["WZak02"].ToString()); } catch { }
        try { szakl.wZak03 = dr.IsNull("WZak03") ? (decimal?)null : decimal.Parse(dr["WZak03"].ToString()); } catch { }
        try { szakl.wZak04 = dr.IsNull("WZak04") ? (decimal?)null : decimal.Parse(dr["WZak04"].ToString()); } catch { }
        try { szakl.wZak05 = dr.IsNull("WZak05") ? (decimal?)null : decimal.Parse(dr["WZak05"].ToString()); } catch { }
        try { szakl.wZak06 = dr.IsNull("WZak06") ? (decimal?)null : decimal.Parse(dr["WZak06"].ToString()); } catch { }
        try { szakl.wZak07 = dr.IsNull("WZak07") ? (decimal?)null : decimal.Parse(dr["WZak07"].ToString()); } catch { }
        try { szakl.wZak08 = dr.IsNull("WZak08") ? (decimal?)null : decimal.Parse(dr["WZak08"].ToString()); } catch { }
        try { szakl.wZak09 = dr.IsNull("WZak09") ? (decimal?)null : decimal.Parse(dr["WZak09"].ToString()); } catch { }
        try { szakl.wZak10 = dr.IsNull("WZak10") ? (decimal?)null : decimal.Parse(dr["WZak10"].ToString()); } catch { }
        try { szakl.wZak11 = dr.IsNull("WZak11") ? (decimal?)null : decimal.Parse(dr["WZak11"].ToString()); } catch { }
        try { szakl.wZak12 = dr.IsNull("WZak12") ? (decimal?)null : decimal.Parse(dr["WZak12"].ToString()); } catch { }
        try { szakl.wSprz01 = dr.IsNull("WSprz01") ? (decimal?)null : decimal.Parse(dr["WSprz01"].ToString()); } catch { }
        try { szakl.wSprz02 = dr.IsNull("WSprz02") ? (decimal?)null : decimal.Parse(dr["WSprz02"].ToString()); } catch { }
        try { szakl.wSprz03 = dr.IsNull("WSprz03") ? (decimal?)null : decimal.Parse(dr["WSprz03"].ToString()); } catch { }
        try { szakl.wSprz04 = dr.IsNull("WSprz04") ? (decimal?)null : decimal.Parse(dr["WSprz04"].ToString()); } catch { }
        try { szakl.wSprz05 = dr.IsNull("WSprz05") ? (decimal?)null : decimal.Parse(dr["WSprz05"].ToString()); } catch { }
        try { szakl.wSprz06 = dr.IsNull("WSprz06") ? (decimal?)null : decimal.Parse(dr["WSprz06"].ToString()); } catch { }
        try { szakl.wSprz07 = dr.IsNull("WSprz07") ? (decimal?)null : decimal.Parse(dr["WSprz07"].ToString()); } catch { }
        try { szakl.wSprz08 = dr.IsNull("WSprz08") ? (decimal?)null : decimal.Parse(dr["WSprz08"].ToString()); } catch { }
        try { szakl.wSprz09 = dr.IsNull("WSprz09") ? (decimal?)null : decimal.Parse(dr["WSprz09"].ToString()); } catch { }
        try { szakl.wSprz10 = dr.IsNull("WSprz10") ? (decimal?)null : decimal.Parse(dr["WSprz10"].ToString()); } catch { }
        try { szakl.wSprz11 = dr.IsNull("WSprz11") ? (decimal?)null : decimal.Parse(dr["WSprz11"].ToString()); } catch { }
        try { szakl.wSprz12 = dr.IsNull("WSprz12") ? (decimal?)null : decimal.Parse(dr["WSprz12"].ToString()); } catch { }
        try { szakl.wZuz01 = dr.IsNull("WZuz01") ? (decimal?)null : decimal.Parse(dr["WZuz01"].ToString()); } catch { }
        try { szakl.wZuz02 = dr.IsNull("WZuz02") ? (decimal?)null : decimal.Parse(dr["WZuz02"].ToString()); } catch { }
        try { szakl.wZuz03 = dr.IsNull("WZuz03") ? (decimal?)null : decimal.Parse(dr["WZuz03"].ToString()); } catch { }
        try { szakl.wZuz04 = dr.IsNull("WZuz04") ? (decimal?)null : decimal.Parse(dr["WZuz04"].ToString()); } catch { }
        try { szakl.wZuz05 = dr.IsNull("WZuz05") ? (decimal?)null : decimal.Parse(dr["WZuz05"].ToString()); } catch { }
        try { szakl.wZuz06 = dr.IsNull("WZuz06") ? (decimal?)null : decimal.Parse(dr["WZuz06"].ToString()); } catch { }
        try { szakl.wZuz07 = dr.IsNull("WZuz07") ? (decimal?)null : decimal.Parse(dr["WZuz07"].ToString()); } catch { }
        try { szakl.wZuz08 = dr.IsNull("WZuz08") ? (decimal?)null : decimal.Parse(dr["WZuz08"].ToString()); } catch { }
        try { szakl.wZuz09 = dr.IsNull("WZuz09") ? (decimal?)null : decimal.Parse(dr["WZuz09"].ToString()); } catch { }
        try { szakl.wZuz10 = dr.IsNull("WZuz10") ? (decimal?)null : decimal.Parse(dr["WZuz10"].ToString()); } catch { }
        try { szakl.wZuz11 = dr.IsNull("WZuz11") ? (decimal?)null : decimal.Parse(dr["WZuz11"].ToString()); } catch { }
        try { szakl.wZuz12 = dr.IsNull("WZuz12") ? (decimal?)null : decimal.Parse(dr["WZuz12"].ToString()); } catch { }
        // These three single fields use the same decimal conversion and the same silent fallback
        // to 0.00M as the numbered groups.
        try { szakl.wBORRUB = dr.IsNull("WBORRUB") ? (decimal?)null : decimal.Parse(dr["WBORRUB"].ToString()); } catch { }
        try { szakl.wBORR = dr.IsNull("WBORR") ? (decimal?)null : decimal.Parse(dr["WBORR"].ToString()); } catch { }
        try { szakl.wBZOO = dr.IsNull("WBZOO") ? (decimal?)null : decimal.Parse(dr["WBZOO"].ToString()); } catch { }
        // The wSprS group, 01 to 12, is read like the other numbered decimal groups, one
        // independent try per month column.
        try { szakl.wSprS01 = dr.IsNull("WSprS01") ? (decimal?)null : decimal.Parse(dr["WSprS01"].ToString()); } catch { }
        try { szakl.wSprS02 = dr.IsNull("WSprS02") ? (decimal?)null : decimal.Parse(dr["WSprS02"].ToString()); } catch { }
        try { szakl.wSprS03 = dr.IsNull("WSprS03") ? (decimal?)null : decimal.Parse(dr["WSprS03"].ToString()); } catch { }
        try { szakl.wSprS04 = dr.IsNull("WSprS04") ? (decimal?)null : decimal.Parse(dr["WSprS04"].ToString()); } catch { }
        try { szakl.wSprS05 = dr.IsNull("WSprS05") ? (decimal?)null : decimal.Parse(dr["WSprS05"].ToString()); } catch { }
        try { szakl.wSprS06 = dr.IsNull("WSprS06") ? (decimal?)null : decimal.Parse(dr["WSprS06"].ToString()); } catch { }
        try { szakl.wSprS07 = dr.IsNull("WSprS07") ? (decimal?)null : decimal.Parse(dr["WSprS07"].ToString()); } catch { }
        try { szakl.wSprS08 = dr.IsNull("WSprS08") ? (decimal?)null : decimal.Parse(dr["WSprS08"].ToString()); } catch { }
        try { szakl.wSprS09 = dr.IsNull("WSprS09") ? (decimal?)null : decimal.Parse(dr["WSprS09"].ToString()); } catch { }
        try { szakl.wSprS10 = dr.IsNull("WSprS10") ? (decimal?)null : decimal.Parse(dr["WSprS10"].ToString()); } catch { }
        try { szakl.wSprS11 = dr.IsNull("WSprS11") ? (decimal?)null : decimal.Parse(dr["WSprS11"].ToString()); } catch { }
        try { szakl.wSprS12 = dr.IsNull("WSprS12") ? (decimal?)null : decimal.Parse(dr["WSprS12"].ToString()); } catch { }
        // Same decimal conversion as above. A failure in one of these columns leaves its 0.00M
        // default without affecting the other two.
        try { szakl.numeric_80 = dr.IsNull("Numeric_80") ? (decimal?)null : decimal.Parse(dr["Numeric_80"].ToString()); } catch { }
        try { szakl.numeric_81 = dr.IsNull("Numeric_81") ? (decimal?)null : decimal.Parse(dr["Numeric_81"].ToString()); } catch { }
        try { szakl.numeric_82 = dr.IsNull("Numeric_82") ? (decimal?)null : decimal.Parse(dr["Numeric_82"].ToString()); } catch { }
        // Date columns are not parsed. The field holds whatever ToString yields for the returned
        // value, so a DateTime value gives culture-formatted text that includes the time part as
        // well as the date.
        try { szakl.date_83 = dr.IsNull("Date_83") ? null : dr["Date_83"].ToString(); } catch { }
        try { szakl.date_84 = dr.IsNull("Date_84") ? null : dr["Date_84"].ToString(); } catch { }
        try { szakl.date_85 = dr.IsNull("Date_85") ? null : dr["Date_85"].ToString(); } catch { }
        // A bit column that arrives as true gives the text "True", which parses. A character
        // column holding "T" or a numeric 1 makes bool.Parse throw, leaving false, which matches a
        // real false.
        try { szakl.logical_86 = dr.IsNull("Logical_86") ? (bool?)null : bool.Parse(dr["Logical_86"].ToString()); } catch { }
        try { szakl.logical_87 = dr.IsNull("Logical_87") ? (bool?)null : bool.Parse(dr["Logical_87"].ToString()); } catch { }
        try { szakl.logical_88 = dr.IsNull("Logical_88") ? (bool?)null : bool.Parse(dr["Logical_88"].ToString()); } catch { }
        // Indexing with [0] keeps only the first character. An empty string throws
        // IndexOutOfRangeException inside the handler and leaves (char)0, while NULL gives null,
        // so three different outcomes are possible.
        try { szakl.alpha_89 = dr.IsNull("Alpha_89") ? (char?)null : dr["Alpha_89"].ToString()[0]; } catch { }
        try { szakl.alpha_90 = dr.IsNull("Alpha_90") ? (char?)null : dr["Alpha_90"].ToString()[0]; } catch { }
        try { szakl.alpha_91 = dr.IsNull("Alpha_91") ? (char?)null : dr["Alpha_91"].ToString()[0]; } catch { }
        // The rest of the alpha fields store the full text unchanged, with NULL mapped to null.
        try { szakl.alpha_92 = dr.IsNull("Alpha_92") ? null : dr["Alpha_92"].ToString(); } catch { }
        try { szakl.alpha_93 = dr.IsNull("Alpha_93") ? null : dr["Alpha_93"].ToString(); } catch { }
        try { szakl.alpha_94 = dr.IsNull("Alpha_94") ? null : dr["Alpha_94"].ToString(); } catch { }
        try { szakl.alpha_95 = dr.IsNull("Alpha_95") ? null : dr["Alpha_95"].ToString(); } catch { }
        try { szakl.alpha_96 = dr.IsNull("Alpha_96") ? null : dr["Alpha_96"].ToString(); } catch { }
        try { szakl.alpha_97 = dr.IsNull("Alpha_97") ? null : dr["Alpha_97"].ToString(); } catch { }
        try { szakl.alpha_98 = dr.IsNull("Alpha_98") ? null : dr["Alpha_98"].ToString(); } catch { }
        try { szakl.alpha_99 = dr.IsNull("Alpha_99") ? null : dr["Alpha_99"].ToString(); } catch { }
        try { szakl.alpha_100 = dr.IsNull("Alpha_100") ? null : dr["Alpha_100"].ToString(); } catch { }
        try { szakl.alpha_101 = dr.IsNull("Alpha_101") ? null : dr["Alpha_101"].ToString(); } catch { }

        // This line is reached even when individual columns failed, so the returned object may mix
        // values read from the row with constructor defaults.
        return szakl;
      }
      catch
      {
        // Null here means the object could not be built at all; DajObiekt forwards it unchanged to
        // its caller.
        return null;
      }
    }
  }
}
