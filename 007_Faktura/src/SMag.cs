/*
 * Reads rows of the smag table, each identified by the pair SyZak and SyMag, into SMag objects,
 * and advances the table's LpDz counter. Every database call goes through one static DostepBd that
 * SetBaza assigns, so SetBaza has to run before DajWszystko, DajObiekt, CzyIstnieje or
 * DajNastLpDz; until then the field is null and those calls throw NullReferenceException.
 * DajWszystko loads the whole table into a DataSet the caller supplies. DajObiekt runs a keyed
 * query and passes its first row to DataRow2SMag, which starts from the parameterless
 * constructor's defaults and overwrites each field from its column. DajNastLpDz works on an object
 * loaded this way: it increments LpDz in the table and reads the stored value back.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Infra.Bazy;
using Infra.Formy;
namespace Faktura
{
    [Infra.Formy.InitDb]
    [Infra.Formy.InitUpr]
    public class SMag
    {
        /// <summary>
        /// A single connection object shared by every instance and every static method, assigned
        /// only through SetBaza. Because it is static, every SMag object uses whichever DostepBd
        /// was set last, whether the object was created before or after that call.
        /// </summary>
        static private DostepBd baza;
        /// <summary>
        /// syZak and syMag together identify a row. Every keyed query here filters on both, and
        /// DajWszystko makes the same pair the DataTable primary key. The parameterless constructor
        /// sets both to 0, and DataRow2SMag sets them to null when the column holds a DB null.
        /// </summary>
        public int? syZak;
        public int? syMag;
        /// <summary>
        /// The four text fields naMag, adMag, dzInwR and dzInwZ start as empty strings but become
        /// null when DataRow2SMag meets a DB null. Code that reads a loaded object must therefore
        /// handle null as well as empty.
        /// </summary>
        public string naMag;
        public string adMag;
        public string dzInwR;
        public string dzInwZ;
        /// <summary>
        /// This is the stored counter for this SyZak/SyMag pair. DajNastLpDz uses it to compute a
        /// fallback number and then overwrites it with the number it returns.
        /// </summary>
        public long? lpDz;
        /// <summary>
        /// DataRow2SMag fills this field through bool.Parse on the column's text. A DB null sets it
        /// to null. Text that bool.Parse rejects leaves it at the constructor's false.
        /// </summary>
        public bool? etapy;
        /// <summary>
        /// Six groups of twelve numbered decimals follow: wPrz, wRoz, wZak, wSprz, wZuz and wSprS,
        /// each numbered 01 to 12. The three single values wBORRUB, wBORR and wBZOO sit between
        /// wZuz12 and wSprS01, giving 75 decimals in all. Each field maps to the column of the same
        /// name, and both select lists name them in this order. Adding a field therefore means
        /// changing the declarations, both constructors, both select lists and DataRow2SMag.
        /// </summary>
        public decimal? wPrz01;
        public decimal? wPrz02;
        public decimal? wPrz03;
        public decimal? wPrz04;
        public decimal? wPrz05;
        public decimal? wPrz06;
        public decimal? wPrz07;
        public decimal? wPrz08;
        public decimal? wPrz09;
        public decimal? wPrz10;
        public decimal? wPrz11;
        public decimal? wPrz12;
        /// <summary>
        /// The wRoz group behaves like every numbered group. It is 0 after the parameterless
        /// constructor, parsed from WRoz01 to WRoz12 by DataRow2SMag, and null where that column
        /// holds a DB null.
        /// </summary>
        public decimal? wRoz01;
        public decimal? wRoz02;
        public decimal? wRoz03;
        public decimal? wRoz04;
        public decimal? wRoz05;
        public decimal? wRoz06;
        public decimal? wRoz07;
        public decimal? wRoz08;
        public decimal? wRoz09;
        public decimal? wRoz10;
        public decimal? wRoz11;
        public decimal? wRoz12;
        /// <summary>
        /// wZak01 to wZak12 follow the same rules: default 0, parsed from the column of the same
        /// name, and null on a DB null.
        /// </summary>
        public decimal? wZak01;
        public decimal? wZak02;
        public decimal? wZak03;
        public decimal? wZak04;
        public decimal? wZak05;
        public decimal? wZak06;
        public decimal? wZak07;
        public decimal? wZak08;
        public decimal? wZak09;
        public decimal? wZak10;
        public decimal? wZak11;
        public decimal? wZak12;
        /// <summary>
        /// The wSprz group differs from the wSprS group further down only by one letter's case.
        /// Each group maps to its own set of twelve columns, so the two must not be swapped when
        /// editing.
        /// </summary>
        public decimal? wSprz01;
        public decimal? wSprz02;
        public decimal? wSprz03;
        public decimal? wSprz04;
        public decimal? wSprz05;
        public decimal? wSprz06;
        public decimal? wSprz07;
        public decimal? wSprz08;
        public decimal? wSprz09;
        public decimal? wSprz10;
        public decimal? wSprz11;
        public decimal? wSprz12;
        /// <summary>
        /// wZuz01 to wZuz12 end the fifth numbered group. The three single values that follow come
        /// before the wSprS group in the select lists too.
        /// </summary>
        public decimal? wZuz01;
        public decimal? wZuz02;
        public decimal? wZuz03;
        public decimal? wZuz04;
        public decimal? wZuz05;
        public decimal? wZuz06;
        public decimal? wZuz07;
        public decimal? wZuz08;
        public decimal? wZuz09;
        public decimal? wZuz10;
        public decimal? wZuz11;
        public decimal? wZuz12;
        /// <summary>
        /// wBORRUB, wBORR and wBZOO are single values, not numbered sets. They are otherwise
        /// handled like every other decimal here: 0 by default, parsed from their own column, and
        /// null on a DB null.
        /// </summary>
        public decimal? wBORRUB;
        public decimal? wBORR;
        public decimal? wBZOO;
        /// <summary>
        /// wSprS is the last group. wSprS12 is the last column in both select lists and the last
        /// field that DataRow2SMag fills.
        /// </summary>
        public decimal? wSprS01;
        public decimal? wSprS02;
        public decimal? wSprS03;
        public decimal? wSprS04;
        public decimal? wSprS05;
        public decimal? wSprS06;
        public decimal? wSprS07;
        public decimal? wSprS08;
        public decimal? wSprS09;
        public decimal? wSprS10;
        public decimal? wSprS11;
        public decimal? wSprS12;
        /// <summary>Metoda zwraca kolejny, nastêpny numer dokumentu dla danego magazynu i roku
        /// </summary>
        public long DajNastLpDz()
        {
            // A null lpDz makes this cast throw InvalidOperationException, so the object must come
            // from a row whose LpDz is set. The new number is the stored LpDz plus one, e.g. a
            // stored 41 gives 42. The lpDz field on this object is updated to the new number.
            long lpDzTmp = (long) (lpDz + 1);
            // Only the row for this object's SyZak and SyMag is written. The increment is done in
            // the table, and the returned number is the value it stored, read back right after;
            // the caller's transaction (FrmPozWZDM) holds the row between the two statements.
            baza.PolBezW("update SMag set LpDz=LpDz+1 where SyZak=@0 and SyMag=@1", syZak,
                         DbType.Int32, 32, syMag, DbType.Int32, 32);
            // Reading the value back after the update makes the result follow the table rather
            // than this object. For example, if the object holds 41 but the table already holds
            // 45, the update stores 46 and 46 is returned, not 42.
            DataTable tabela = baza.PolDajDT_DA("select LpDz from SMag where SyZak=@0 and SyMag=@1", syZak,
                DbType.Int32, 32, syMag, DbType.Int32, 32);
            // No row comes back when no row matches SyZak and SyMag, and in that case the update
            // changed nothing. A DB null in LpDz also skips the read-back, since LpDz+1 on a null
            // stays null. In both cases the locally computed value is returned, e.g. 42 from a
            // held 41, and that number is not stored in the table.
            if (tabela.Rows.Count > 0 && !tabela.Rows[0].IsNull(0))
                lpDzTmp = Convert.ToInt64(tabela.Rows[0][0]);
            // This assignment runs only after both database calls have returned. If either call
            // throws, the exception leaves the method and lpDz keeps its earlier value.
            lpDz = lpDzTmp;
            return lpDzTmp;
        }
        /// <summary> Ustawia obiekt bazy dla prawid³owego dzia³ania metod
        /// </summary>
        public static void SetBaza(DostepBd baza1)
        {
            // This replaces the connection for all SMag code at once, including objects that
            // already exist. Passing null would make every later query or counter call fail with
            // NullReferenceException.
            baza = baza1;
        }

        /// <summary>
        /// Takes one argument per field in declaration order, 83 in all. It first writes the same
        /// defaults as the parameterless constructor and then assigns every argument. The defaults
        /// therefore never survive: each field ends equal to its argument, and a null argument
        /// leaves its field null rather than 0 or empty.
        /// </summary>
        public SMag(int? syZak, int? syMag, string naMag, string adMag, string dzInwR, string dzInwZ, long? lpDz, bool? etapy, decimal? wPrz01, decimal? wPrz02, decimal? wPrz03, decimal? wPrz04, decimal? wPrz05, decimal? wPrz06, decimal? wPrz07, decimal? wPrz08, decimal? wPrz09, decimal? wPrz10, decimal? wPrz11, decimal? wPrz12, decimal? wRoz01, decimal? wRoz02, decimal? wRoz03, decimal? wRoz04, decimal? wRoz05, decimal? wRoz06, decimal? wRoz07, decimal? wRoz08, decimal? wRoz09, decimal? wRoz10, decimal? wRoz11, decimal? wRoz12, decimal? wZak01, decimal? wZak02, decimal? wZak03, decimal? wZak04, decimal? wZak05, decimal? wZak06, decimal? wZak07, decimal? wZak08, decimal? wZak09, decimal? wZak10, decimal? wZak11, decimal? wZak12, decimal? wSprz01, decimal? wSprz02, decimal? wSprz03, decimal? wSprz04, decimal? wSprz05, decimal? wSprz06, decimal? wSprz07, decimal? wSprz08, decimal? wSprz09, decimal? wSprz10, decimal? wSprz11, decimal? wSprz12, decimal? wZuz01, decimal? wZuz02, decimal? wZuz03, decimal? wZuz04, decimal? wZuz05, decimal? wZuz06, decimal? wZuz07, decimal? wZuz08, decimal? wZuz09, decimal? wZuz10, decimal? wZuz11, decimal? wZuz12, decimal? wBORRUB, decimal? wBORR, decimal? wBZOO, decimal? wSprS01, decimal? wSprS02, decimal? wSprS03, decimal? wSprS04, decimal? wSprS05, decimal? wSprS06, decimal? wSprS07, decimal? wSprS08, decimal? wSprS09, decimal? wSprS10, decimal? wSprS11, decimal? wSprS12)
        {
            // These defaults are all overwritten by the argument assignments further down, so they
            // only matter if one of those assignments is removed.
            this.syZak = 0;
            this.syMag = 0;
            this.naMag = "";
            this.adMag = "";
            this.dzInwR = "";
            this.dzInwZ = "";
            this.lpDz = 0;
            this.etapy = false;
            // tmpDecimal is reset to 0 before each use, so every decimal field receives 0m here.
            // The argument assignments below replace each of these values.
            decimal tmpDecimal;
            tmpDecimal = 0;
            this.wPrz01 = tmpDecimal;
            tmpDecimal = 0;
            this.wPrz02 = tmpDecimal;
            tmpDecimal = 0;
            this.wPrz03 = tmpDecimal;
            tmpDecimal = 0;
            this.wPrz04 = tmpDecimal;
            tmpDecimal = 0;
            this.wPrz05 = tmpDecimal;
            tmpDecimal = 0;
            this.wPrz06 = tmpDecimal;
            tmpDecimal = 0;
            this.wPrz07 = tmpDecimal;
            tmpDecimal = 0;
            this.wPrz08 = tmpDecimal;
            tmpDecimal = 0;
            this.wPrz09 = tmpDecimal;
            tmpDecimal = 0;
            this.wPrz10 = tmpDecimal;
            tmpDecimal = 0;
            this.wPrz11 = tmpDecimal;
            tmpDecimal = 0;
            this.wPrz12 = tmpDecimal;
            tmpDecimal = 0;
            this.wRoz01 = tmpDecimal;
            tmpDecimal = 0;
            this.wRoz02 = tmpDecimal;
            tmpDecimal = 0;
            this.wRoz03 = tmpDecimal;
            tmpDecimal = 0;
            this.wRoz04 = tmpDecimal;
            tmpDecimal = 0;
            this.wRoz05 = tmpDecimal;
            tmpDecimal = 0;
            this.wRoz06 = tmpDecimal;
            tmpDecimal = 0;
            this.wRoz07 = tmpDecimal;
            tmpDecimal = 0;
            this.wRoz08 = tmpDecimal;
            tmpDecimal = 0;
            this.wRoz09 = tmpDecimal;
            tmpDecimal = 0;
            this.wRoz10 = tmpDecimal;
            tmpDecimal = 0;
            this.wRoz11 = tmpDecimal;
            tmpDecimal = 0;
            this.wRoz12 = tmpDecimal;
            tmpDecimal = 0;
            this.wZak01 = tmpDecimal;
            tmpDecimal = 0;
            this.wZak02 = tmpDecimal;
            tmpDecimal = 0;
            this.wZak03 = tmpDecimal;
            tmpDecimal = 0;
            this.wZak04 = tmpDecimal;
            tmpDecimal = 0;
            this.wZak05 = tmpDecimal;
            tmpDecimal = 0;
            this.wZak06 = tmpDecimal;
            tmpDecimal = 0;
            this.wZak07 = tmpDecimal;
            tmpDecimal = 0;
            this.wZak08 = tmpDecimal;
            tmpDecimal = 0;
            this.wZak09 = tmpDecimal;
            tmpDecimal = 0;
            this.wZak10 = tmpDecimal;
            tmpDecimal = 0;
            this.wZak11 = tmpDecimal;
            tmpDecimal = 0;
            this.wZak12 = tmpDecimal;
            tmpDecimal = 0;
            this.wSprz01 = tmpDecimal;
            tmpDecimal = 0;
            this.wSprz02 = tmpDecimal;
            tmpDecimal = 0;
            this.wSprz03 = tmpDecimal;
            tmpDecimal = 0;
            this.wSprz04 = tmpDecimal;
            tmpDecimal = 0;
            this.wSprz05 = tmpDecimal;
            tmpDecimal = 0;
            this.wSprz06 = tmpDecimal;
            tmpDecimal = 0;
            this.wSprz07 = tmpDecimal;
            tmpDecimal = 0;
            this.wSprz08 = tmpDecimal;
            tmpDecimal = 0;
            this.wSprz09 = tmpDecimal;
            tmpDecimal = 0;
            this.wSprz10 = tmpDecimal;
            tmpDecimal = 0;
            this.wSprz11 = tmpDecimal;
            tmpDecimal = 0;
            this.wSprz12 = tmpDecimal;
            tmpDecimal = 0;
            this.wZuz01 = tmpDecimal;
            tmpDecimal = 0;
            this.wZuz02 = tmpDecimal;
            tmpDecimal = 0;
            this.wZuz03 = tmpDecimal;
            tmpDecimal = 0;
            this.wZuz04 = tmpDecimal;
            tmpDecimal = 0;
            this.wZuz05 = tmpDecimal;
            tmpDecimal = 0;
            this.wZuz06 = tmpDecimal;
            tmpDecimal = 0;
            this.wZuz07 = tmpDecimal;
            tmpDecimal = 0;
            this.wZuz08 = tmpDecimal;
            tmpDecimal = 0;
            this.wZuz09 = tmpDecimal;
            tmpDecimal = 0;
            this.wZuz10 = tmpDecimal;
            tmpDecimal = 0;
            this.wZuz11 = tmpDecimal;
            tmpDecimal = 0;
            this.wZuz12 = tmpDecimal;
            tmpDecimal = 0;
            this.wBORRUB = tmpDecimal;
            tmpDecimal = 0;
            this.wBORR = tmpDecimal;
            tmpDecimal = 0;
            this.wBZOO = tmpDecimal;
            tmpDecimal = 0;
            this.wSprS01 = tmpDecimal;
            tmpDecimal = 0;
            this.wSprS02 = tmpDecimal;
            tmpDecimal = 0;
            this.wSprS03 = tmpDecimal;
            tmpDecimal = 0;
            this.wSprS04 = tmpDecimal;
            tmpDecimal = 0;
            this.wSprS05 = tmpDecimal;
            tmpDecimal = 0;
            this.wSprS06 = tmpDecimal;
            tmpDecimal = 0;
            this.wSprS07 = tmpDecimal;
            tmpDecimal = 0;
            this.wSprS08 = tmpDecimal;
            tmpDecimal = 0;
            this.wSprS09 = tmpDecimal;
            tmpDecimal = 0;
            this.wSprS10 = tmpDecimal;
            tmpDecimal = 0;
            this.wSprS11 = tmpDecimal;
            tmpDecimal = 0;
            this.wSprS12 = tmpDecimal;
            // From here every field is taken from its argument, in the same order as the
            // declarations. These assignments decide the object's final state.
            this.syZak = syZak;
            this.syMag = syMag;
            this.naMag = naMag;
            this.adMag = adMag;
            this.dzInwR = dzInwR;
            this.dzInwZ = dzInwZ;
            this.lpDz = lpDz;
            this.etapy = etapy;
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
        }

        /// <summary>
        /// Gives every field a non-null starting value: keys 0, texts empty, lpDz 0, etapy false
        /// and each of the 75 decimals 0. DataRow2SMag builds on this, so a column it cannot read
        /// leaves its field at this default rather than null.
        /// </summary>
        public SMag()
        {
            syZak = 0;
            syMag = 0;
            naMag = "";
            adMag = "";
            dzInwR = "";
            dzInwZ = "";
            // Because lpDz starts at 0, DajNastLpDz on a fresh, unloaded object does not throw in
            // its cast; it computes 1. If no row has SyZak 0 and SyMag 0, the update changes
            // nothing and 1 is returned.
            lpDz = 0;
            etapy = false;
            // Each decimal is assigned through tmpDecimal, which is reset to 0 before every use.
            // The effect is the same as assigning 0 directly, so each field holds 0m, not null.
            decimal tmpDecimal;
            tmpDecimal = 0;
            wPrz01 = tmpDecimal;
            tmpDecimal = 0;
            wPrz02 = tmpDecimal;
            tmpDecimal = 0;
            wPrz03 = tmpDecimal;
            tmpDecimal = 0;
            wPrz04 = tmpDecimal;
            tmpDecimal = 0;
            wPrz05 = tmpDecimal;
            tmpDecimal = 0;
            wPrz06 = tmpDecimal;
            tmpDecimal = 0;
            wPrz07 = tmpDecimal;
            tmpDecimal = 0;
            wPrz08 = tmpDecimal;
            tmpDecimal = 0;
            wPrz09 = tmpDecimal;
            tmpDecimal = 0;
            wPrz10 = tmpDecimal;
            tmpDecimal = 0;
            wPrz11 = tmpDecimal;
            tmpDecimal = 0;
            wPrz12 = tmpDecimal;
            tmpDecimal = 0;
            wRoz01 = tmpDecimal;
            tmpDecimal = 0;
            wRoz02 = tmpDecimal;
            tmpDecimal = 0;
            wRoz03 = tmpDecimal;
            tmpDecimal = 0;
            wRoz04 = tmpDecimal;
            tmpDecimal = 0;
            wRoz05 = tmpDecimal;
            tmpDecimal = 0;
            wRoz06 = tmpDecimal;
            tmpDecimal = 0;
            wRoz07 = tmpDecimal;
            tmpDecimal = 0;
            wRoz08 = tmpDecimal;
            tmpDecimal = 0;
            wRoz09 = tmpDecimal;
            tmpDecimal = 0;
            wRoz10 = tmpDecimal;
            tmpDecimal = 0;
            wRoz11 = tmpDecimal;
            tmpDecimal = 0;
            wRoz12 = tmpDecimal;
            tmpDecimal = 0;
            wZak01 = tmpDecimal;
            tmpDecimal = 0;
            wZak02 = tmpDecimal;
            tmpDecimal = 0;
            wZak03 = tmpDecimal;
            tmpDecimal = 0;
            wZak04 = tmpDecimal;
            tmpDecimal = 0;
            wZak05 = tmpDecimal;
            tmpDecimal = 0;
            wZak06 = tmpDecimal;
            tmpDecimal = 0;
            wZak07 = tmpDecimal;
            tmpDecimal = 0;
            wZak08 = tmpDecimal;
            tmpDecimal = 0;
            wZak09 = tmpDecimal;
            tmpDecimal = 0;
            wZak10 = tmpDecimal;
            tmpDecimal = 0;
            wZak11 = tmpDecimal;
            tmpDecimal = 0;
            wZak12 = tmpDecimal;
            tmpDecimal = 0;
            wSprz01 = tmpDecimal;
            tmpDecimal = 0;
            wSprz02 = tmpDecimal;
            tmpDecimal = 0;
            wSprz03 = tmpDecimal;
            tmpDecimal = 0;
            wSprz04 = tmpDecimal;
            tmpDecimal = 0;
            wSprz05 = tmpDecimal;
            tmpDecimal = 0;
            wSprz06 = tmpDecimal;
            tmpDecimal = 0;
            wSprz07 = tmpDecimal;
            tmpDecimal = 0;
            wSprz08 = tmpDecimal;
            tmpDecimal = 0;
            wSprz09 = tmpDecimal;
            tmpDecimal = 0;
            wSprz10 = tmpDecimal;
            tmpDecimal = 0;
            wSprz11 = tmpDecimal;
            tmpDecimal = 0;
            wSprz12 = tmpDecimal;
            tmpDecimal = 0;
            wZuz01 = tmpDecimal;
            tmpDecimal = 0;
            wZuz02 = tmpDecimal;
            tmpDecimal = 0;
            wZuz03 = tmpDecimal;
            tmpDecimal = 0;
            wZuz04 = tmpDecimal;
            tmpDecimal = 0;
            wZuz05 = tmpDecimal;
            tmpDecimal = 0;
            wZuz06 = tmpDecimal;
            tmpDecimal = 0;
            wZuz07 = tmpDecimal;
            tmpDecimal = 0;
            wZuz08 = tmpDecimal;
            tmpDecimal = 0;
            wZuz09 = tmpDecimal;
            tmpDecimal = 0;
            wZuz10 = tmpDecimal;
            tmpDecimal = 0;
            wZuz11 = tmpDecimal;
            tmpDecimal = 0;
            wZuz12 = tmpDecimal;
            tmpDecimal = 0;
            wBORRUB = tmpDecimal;
            tmpDecimal = 0;
            wBORR = tmpDecimal;
            tmpDecimal = 0;
            wBZOO = tmpDecimal;
            tmpDecimal = 0;
            wSprS01 = tmpDecimal;
            tmpDecimal = 0;
            wSprS02 = tmpDecimal;
            tmpDecimal = 0;
            wSprS03 = tmpDecimal;
            tmpDecimal = 0;
            wSprS04 = tmpDecimal;
            tmpDecimal = 0;
            wSprS05 = tmpDecimal;
            tmpDecimal = 0;
            wSprS06 = tmpDecimal;
            tmpDecimal = 0;
            wSprS07 = tmpDecimal;
            tmpDecimal = 0;
            wSprS08 = tmpDecimal;
            tmpDecimal = 0;
            wSprS09 = tmpDecimal;
            tmpDecimal = 0;
            wSprS10 = tmpDecimal;
            tmpDecimal = 0;
            wSprS11 = tmpDecimal;
            tmpDecimal = 0;
            wSprS12 = tmpDecimal;
        }

        /// <summary>
        /// Fills the caller's DataSet with every smag row and all 83 columns. It returns the same
        /// DataSet instance that was passed in, so the call can be chained or its result ignored.
        /// </summary>
        public static DataSet DajWszystko(DataSet ds)
        {
            // The table is requested under the name smag, but the lookups below use SMag. DataSet
            // resolves table names case-insensitively as long as no second table differs only by
            // case. Column names resolve the same way, so SyZak finds the selected column syZak.
            baza.PolDajDS_DA(
                "select syZak, syMag, naMag, adMag, dzInwR, dzInwZ, lpDz, etapy, wPrz01, wPrz02, wPrz03, wPrz04, wPrz05, wPrz06, wPrz07, wPrz08, wPrz09, wPrz10, wPrz11, wPrz12, wRoz01, wRoz02, wRoz03, wRoz04, wRoz05, wRoz06, wRoz07, wRoz08, wRoz09, wRoz10, wRoz11, wRoz12, wZak01, wZak02, wZak03, wZak04, wZak05, wZak06, wZak07, wZak08, wZak09, wZak10, wZak11, wZak12, wSprz01, wSprz02, wSprz03, wSprz04, wSprz05, wSprz06, wSprz07, wSprz08, wSprz09, wSprz10, wSprz11, wSprz12, wZuz01, wZuz02, wZuz03, wZuz04, wZuz05, wZuz06, wZuz07, wZuz08, wZuz09, wZuz10, wZuz11, wZuz12, wBORRUB, wBORR, wBZOO, wSprS01, wSprS02, wSprS03, wSprS04, wSprS05, wSprS06, wSprS07, wSprS08, wSprS09, wSprS10, wSprS11, wSprS12 from smag",
                "smag", ds);
            // Making SyZak and SyMag the primary key lets callers use Rows.Find with both values.
            // It also adds a uniqueness constraint, so if the loaded rows held a duplicate pair,
            // this assignment would throw instead of returning.
            ds.Tables["SMag"].PrimaryKey =
                new[] { ds.Tables["SMag"].Columns["SyZak"], ds.Tables["SMag"].Columns["SyMag"] };
            return ds;
        }
        /// <summary>
        /// Looks up one row by both keys. The parameters are plain int, so a lookup with a null key
        /// cannot be made here even though the fields are nullable.
        /// </summary>
        public static SMag DajObiekt(int pSyZak, int pSyMag)
        {
            // The column list is the same as in DajWszystko. @0 and @1 are bound to pSyZak and
            // pSyMag, each given as DbType.Int32 with a size of 32, the same binding that
            // DajNastLpDz and CzyIstnieje use.
            DataTable tabela =
                baza.PolDajDT_DA(
                    "select syZak, syMag, naMag, adMag, dzInwR, dzInwZ, lpDz, etapy, wPrz01, wPrz02, wPrz03, wPrz04, wPrz05, wPrz06, wPrz07, wPrz08, wPrz09, wPrz10, wPrz11, wPrz12, wRoz01, wRoz02, wRoz03, wRoz04, wRoz05, wRoz06, wRoz07, wRoz08, wRoz09, wRoz10, wRoz11, wRoz12, wZak01, wZak02, wZak03, wZak04, wZak05, wZak06, wZak07, wZak08, wZak09, wZak10, wZak11, wZak12, wSprz01, wSprz02, wSprz03, wSprz04, wSprz05, wSprz06, wSprz07, wSprz08, wSprz09, wSprz10, wSprz11, wSprz12, wZuz01, wZuz02, wZuz03, wZuz04, wZuz05, wZuz06, wZuz07, wZuz08, wZuz09, wZuz10, wZuz11, wZuz12, wBORRUB, wBORR, wBZOO, wSprS01, wSprS02, wSprS03, wSprS04, wSprS05, wSprS06, wSprS07, wSprS08, wSprS09, wSprS10, wSprS11, wSprS12 from smag where SyZak=@0 AND SyMag=@1",
                    pSyZak, DbType.Int32, 32, pSyMag, DbType.Int32, 32);

            // The result stays null both when no row matches and when DataRow2SMag itself returns
            // null, so a caller cannot tell those two cases apart from the result.
            SMag tOb = null;
            // Only the first row is used. Any further rows that match the same pair are ignored.
            if (tabela.Rows.Count > 0)
            {
                // The mapping goes through DataRow2SMag, so a column that cannot be read leaves
                // its field at the default, while a DB null sets the field to null.
                tOb = DataRow2SMag(tabela.Rows[0]);
            }
            return tOb;
        }

        /// <summary>
        /// Answers whether a row with both keys exists by counting matches, without loading any
        /// columns. Any count above zero gives true, including a count of 2 or more; only zero
        /// gives false.
        /// </summary>
        public static bool CzyIstnieje(int pSyZak, int pSyMag)
        {
            // The keys are passed as Int32 here as well, matching DajObiekt.
            return (baza.PolDajInt("select count(*) from smag where  SyZak=@0 AND SyMag=@1", pSyZak, DbType.Int32, 32,
                                   pSyMag, DbType.Int32, 32) > 0);
        }

        /// <summary>
        /// Turns one DataRow into an SMag by starting from the parameterless constructor's defaults
        /// and overwriting one field per column. Each field has its own try/catch, so a missing
        /// column or unparsable text leaves only that field at its default (0, empty or false)
        /// while the other fields are still filled. A DB null, by contrast, sets the field to null.
        /// The outer handler returns null only when something outside those blocks fails, such as
        /// creating the object.
        /// </summary>
        public static SMag DataRow2SMag(DataRow dr)
        {
            try
            {
                // The defaults set by this constructor are what a field keeps when its block below
                // fails.
                SMag tOb = new SMag();
                try
                {
                    // The value is converted through its text: ToString, then int.Parse. A value
                    // that does not fit an int, e.g. 3000000000, makes Parse throw
                    // OverflowException. That exception is swallowed, so syZak stays 0.
                    tOb.syZak = ((!dr.IsNull("SyZak")) ? new int?(int.Parse(dr["SyZak"].ToString())) : null);
                }
                catch { }
                try
                {
                    // syMag follows the same conversion as syZak. A failure in one key does not
                    // affect the other, so an object can come back with one key read and the other
                    // still 0.
                    tOb.syMag = ((!dr.IsNull("SyMag")) ? new int?(int.Parse(dr["SyMag"].ToString())) : null);
                }
                catch { }
                try
                {
                    // Strings are taken with ToString and not parsed. A DB null gives null. A row
                    // without a NaMag column makes IsNull throw ArgumentException, which leaves
                    // the constructor's empty string in place.
                    tOb.naMag = (dr.IsNull("NaMag")) ? null : (dr["NaMag"]).ToString();
                }
                catch { }
                try
                {
                    tOb.adMag = (dr.IsNull("AdMag")) ? null : (dr["AdMag"]).ToString();
                }
                catch { }
                try
                {
                    tOb.dzInwR = (dr.IsNull("DzInwR")) ? null : (dr["DzInwR"]).ToString();
                }
                catch { }
                try
                {
                    tOb.dzInwZ = (dr.IsNull("DzInwZ")) ? null : (dr["DzInwZ"]).ToString();
                }
                catch { }
                try
                {
                    // long.Parse is applied to the column's text. A DB null sets lpDz to null, and
                    // that is the state in which DajNastLpDz's cast throws.
                    tOb.lpDz = ((!dr.IsNull("LpDz")) ? new long?(long.Parse(dr["LpDz"].ToString())) : null);
                }
                catch { }
                try
                {
                    // bool.Parse accepts only the texts True or False, ignoring case and
                    // surrounding spaces. A bit column gives True or False through ToString and
                    // parses. A numeric column holding 1 gives the text 1, which throws, so etapy
                    // stays false.
                    tOb.etapy = ((!dr.IsNull("Etapy")) ? new bool?(bool.Parse(dr["Etapy"].ToString())) : null);
                }
                catch { }
                try
                {
                    // Decimals also round-trip through text. ToString and decimal.Parse both use
                    // the current culture, so 12.50, written as 12,50 under a comma-decimal
                    // culture, parses back to 12.50.
                    tOb.wPrz01 = ((!dr.IsNull("WPrz01")) ? new decimal?(decimal.Parse(dr["WPrz01"].ToString())) : null);
                }
                catch { }
                try
                {
                    tOb.wPrz02 = ((!dr.IsNull("WPrz02")) ? new decimal?(decimal.Parse(dr["WPrz02"].ToString())) : null);
                }
                catch { }
                try
                {
                    tOb.wPrz03 = ((!dr.IsNull("WPrz03")) ? new decimal?(decimal.Parse(dr["WPrz03"].ToString())) : null);
                }
                catch { }
                try
                {
                    tOb.wPrz04 = ((!dr.IsNull("WPrz04")) ? new decimal?(decimal.Parse(dr["WPrz04"].ToString())) : null);
                }
                catch { }
                try
                {
                    tOb.wPrz05 = ((!dr.IsNull("WPrz05")) ? new decimal?(decimal.Parse(dr["WPrz05"].ToString())) : null);
                }
                catch { }
                try
                {
                    tOb.wPrz06 = ((!dr.IsNull("WPrz06")) ? new decimal?(decimal.Parse(dr["WPrz06"].ToString())) : null);
                }
                catch { }
                try
                {
                    tOb.wPrz07 = ((!dr.IsNull("WPrz07")) ? new decimal?(decimal.Parse(dr["WPrz07"].ToString())) : null);
                }
                catch { }
                try
                {
                    tOb.wPrz08 = ((!dr.IsNull("WPrz08")) ? new decimal?(decimal.Parse(dr["WPrz08"].ToString())) : null);
                }
                catch { }
                try
                {
                    tOb.wPrz09 = ((!dr.IsNull("WPrz09")) ? new decimal?(decimal.Parse(dr["WPrz09"].ToString())) : null);
                }
                catch { }
                try
                {
                    tOb.wPrz10 = ((!dr.IsNull("WPrz10")) ? new decimal?(decimal.Parse(dr["WPrz10"].ToString())) : null);
                }
                catch { }
                try
                {
                    tOb.wPrz11 = ((!dr.IsNull("WPrz11")) ? new decimal?(decimal.Parse(dr["WPrz11"].ToString())) : null);
                }
                catch { }
                try
                {
                    tOb.wPrz12 = ((!dr.IsNull("WPrz12")) ? new decimal?(decimal.Parse(dr["WPrz12"].ToString())) : null);
                }
                catch { }
                try
                {
                    // The wRoz, wZak, wSprz, wZuz and wSprS groups repeat the wPrz pattern
                    // exactly, with only the column name changing. A name that does not exist in
                    // the row makes IsNull throw, which leaves that one field at 0.
                    tOb.wRoz01 = ((!dr.IsNull("WRoz01")) ? new decimal?(decimal.Parse(dr["WRoz01"].ToString())) : null);
                }
                catch { }
                try
                {
                    tOb.wRoz02 = ((!dr.IsNull("WRoz02")) ? new decimal?(decimal.Parse(dr["WRoz02"].ToString())) : null);
                }
                catch { }
                try
                {
                    tOb.wRoz03 = ((!dr.IsNull("WRoz03")) ? new decimal?(decimal.Parse(dr["WRoz03"].ToString())) : null);
                }
                catch { }
                try
                {
                    tOb.wRoz04 = ((!dr.IsNull("WRoz04")) ? new decimal?(decimal.Parse(dr["WRoz04"].ToString())) : null);
                }
                catch { }
                try
                {
                    tOb.wRoz05 = ((!dr.IsNull("WRoz05")) ? new decimal?(decimal.Parse(dr["WRoz05"].ToString())) : null);
                }
                catch { }
                try
                {
                    tOb.wRoz06 = ((!dr.IsNull("WRoz06")) ? new decimal?(decimal.Parse(dr["WRoz06"].ToString())) : null);
                }
                catch { }
                try
                {
                    tOb.wRoz07 = ((!dr.IsNull("WRoz07")) ? new decimal?(decimal.Parse(dr["WRoz07"].ToString())) : null);
                }
                catch { }
                try
                {
                    tOb.wRoz08 = ((!dr.IsNull("WRoz08")) ? new decimal?(decimal.Parse(dr["WRoz08"].ToString())) : null);
                }
                catch { }
                try
                {
                    tOb.wRoz09 = ((!dr.IsNull("WRoz09")) ? new decimal?(decimal.Parse(dr["WRoz09"].ToString())) : null);
                }
                catch { }
                try
                {
                    tOb.wRoz10 = ((!dr.IsNull("WRoz10")) ? new decimal?(decimal.Parse(dr["WRoz10"].ToString())) : null);
                }
                catch { }
                try
                {
                    tOb.wRoz11 = ((!dr.IsNull("WRoz11")) ? new decimal?(decimal.Parse(dr["WRoz11"].ToString())) : null);
                }
                catch { }
                try
                {
                    tOb.wRoz12 = ((!dr.IsNull("WRoz12")) ? new decimal?(decimal.Parse(dr["WRoz12"].ToString())) : null);
                }
                catch { }
                try
                {
                    // The WZak columns are read one block at a time, like the groups before them.
                    // Parsing stops at no failure; it only skips the field that failed.
                    tOb.wZak01 = ((!dr.IsNull("WZak01")) ? new decimal?(decimal.Parse(dr["WZak01"].ToString())) : null);
                }
                catch { }
                try
                {
                    tOb.wZak02 = ((!dr.IsNull("WZak02")) ? new decimal?(decimal.Parse(dr["WZak02"].ToString())) : null);
                }
                catch { }
                try
                {
                    tOb.wZak03 = ((!dr.IsNull("WZak03")) ? new decimal?(decimal.Parse(dr["WZak03"].ToString())) : null);
                }
                catch { }
                try
                {
                    tOb.wZak04 = ((!dr.IsNull("WZak04")) ? new decimal?(decimal.Parse(dr["WZak04"].ToString())) : null);
                }
                catch { }
                try
                {
                    tOb.wZak05 = ((!dr.IsNull("WZak05")) ? new decimal?(decimal.Parse(dr["WZak05"].ToString())) : null);
                }
                catch { }
                try
                {
                    tOb.wZak06 = ((!dr.IsNull("WZak06")) ? new decimal?(decimal.Parse(dr["WZak06"].ToString())) : null);
                }
                catch { }
                try
                {
                    tOb.wZak07 = ((!dr.IsNull("WZak07")) ? new decimal?(decimal.Parse(dr["WZak07"].ToString())) : null);
                }
                catch { }
                try
                {
                    tOb.wZak08 = ((!dr.IsNull("WZak08")) ? new decimal?(decimal.Parse(dr["WZak08"].ToString())) : null);
                }
                catch { }
                try
                {
                    tOb.wZak09 = ((!dr.IsNull("WZak09")) ? new decimal?(decimal.Parse(dr["WZak09"].ToString())) : null);
                }
                catch { }
                try
                {
                    tOb.wZak10 = ((!dr.IsNull("WZak10")) ? new decimal?(decimal.Parse(dr["WZak10"].ToString())) : null);
                }
                catch { }
                try
                {
                    tOb.wZak11 = ((!dr.IsNull("WZak11")) ? new decimal?(decimal.Parse(dr["WZak11"].ToString())) : null);
                }
                catch { }
                try
                {
                    tOb.wZak12 = ((!dr.IsNull("WZak12")) ? new decimal?(decimal.Parse(dr["WZak12"].ToString())) : null);
                }
                catch { }
                try
                {
                    // The WSprz group uses the same per-field pattern. The line break before the
                    // closing parenthesis has no effect on the expression.
                    tOb.wSprz01 = ((!dr.IsNull("WSprz01")) ? new decimal?(decimal.Parse(dr["WSprz01"].ToString())) : null
                        );
                }
                catch { }
                try
                {
                    tOb.wSprz02 = ((!dr.IsNull("WSprz02")) ? new decimal?(decimal.Parse(dr["WSprz02"].ToString())) : null
                        );
                }
                catch { }
                try
                {
                    tOb.wSprz03 = ((!dr.IsNull("WSprz03")) ? new decimal?(decimal.Parse(dr["WSprz03"].ToString())) : null
                        );
                }
                catch { }
                try
                {
                    tOb.wSprz04 = ((!dr.IsNull("WSprz04")) ? new decimal?(decimal.Parse(dr["WSprz04"].ToString())) : null
                        );
                }
                catch { }
                try
                {
                    tOb.wSprz05 = ((!dr.IsNull("WSprz05")) ? new decimal?(decimal.Parse(dr["WSprz05"].ToString())) : null
                        );
                }
                catch { }
                try
                {
                    tOb.wSprz06 = ((!dr.IsNull("WSprz06")) ? new decimal?(decimal.Parse(dr["WSprz06"].ToString())) : null
                        );
                }
                catch { }
                try
                {
                    tOb.wSprz07 = ((!dr.IsNull("WSprz07")) ? new decimal?(decimal.Parse(dr["WSprz07"].ToString())) : null
                        );
                }
                catch { }
                try
                {
                    tOb.wSprz08 = ((!dr.IsNull("WSprz08")) ? new decimal?(decimal.Parse(dr["WSprz08"].ToString())) : null
                        );
                }
                catch { }
                try
                {
                    tOb.wSprz09 = ((!dr.IsNull("WSprz09")) ? new decimal?(decimal.Parse(dr["WSprz09"].ToString())) : null
                        );
                }
                catch { }
                try
                {
                    tOb.wSprz10 = ((!dr.IsNull("WSprz10")) ? new decimal?(decimal.Parse(dr["WSprz10"].ToString())) : null
                        );
                }
                catch { }
                try
                {
                    tOb.wSprz11 = ((!dr.IsNull("WSprz11")) ? new decimal?(decimal.Parse(dr["WSprz11"].ToString())) : null
                        );
                }
                catch { }
                try
                {
                    tOb.wSprz12 = ((!dr.IsNull("WSprz12")) ? new decimal?(decimal.Parse(dr["WSprz12"].ToString())) : null
                        );
                }
                catch { }
                try
                {
                    // The WZuz columns give null on a DB null and otherwise their parsed value. If
                    // parsing fails, the field keeps the constructor's 0.
                    tOb.wZuz01 = ((!dr.IsNull("WZuz01")) ? new decimal?(decimal.Parse(dr["WZuz01"].ToString())) : null);
                }
                catch { }
                try
                {
                    tOb.wZuz02 = ((!dr.IsNull("WZuz02")) ? new decimal?(decimal.Parse(dr["WZuz02"].ToString())) : null);
                }
                catch { }
                try
                {
                    tOb.wZuz03 = ((!dr.IsNull("WZuz03")) ? new decimal?(decimal.Parse(dr["WZuz03"].ToString())) : null);
                }
                catch { }
                try
                {
                    tOb.wZuz04 = ((!dr.IsNull("WZuz04")) ? new decimal?(decimal.Parse(dr["WZuz04"].ToString())) : null);
                }
                catch { }
                try
                {
                    tOb.wZuz05 = ((!dr.IsNull("WZuz05")) ? new decimal?(decimal.Parse(dr["WZuz05"].ToString())) : null);
                }
                catch { }
                try
                {
                    tOb.wZuz06 = ((!dr.IsNull("WZuz06")) ? new decimal?(decimal.Parse(dr["WZuz06"].ToString())) : null);
                }
                catch { }
                try
                {
                    tOb.wZuz07 = ((!dr.IsNull("WZuz07")) ? new decimal?(decimal.Parse(dr["WZuz07"].ToString())) : null);
                }
                catch { }
                try
                {
                    tOb.wZuz08 = ((!dr.IsNull("WZuz08")) ? new decimal?(decimal.Parse(dr["WZuz08"].ToString())) : null);
                }
                catch { }
                try
                {
                    tOb.wZuz09 = ((!dr.IsNull("WZuz09")) ? new decimal?(decimal.Parse(dr["WZuz09"].ToString())) : null);
                }
                catch { }
                try
                {
                    tOb.wZuz10 = ((!dr.IsNull("WZuz10")) ? new decimal?(decimal.Parse(dr["WZuz10"].ToString())) : null);
                }
                catch { }
                try
                {
                    tOb.wZuz11 = ((!dr.IsNull("WZuz11")) ? new decimal?(decimal.Parse(dr["WZuz11"].ToString())) : null);
                }
                catch { }
                try
                {
                    tOb.wZuz12 = ((!dr.IsNull("WZuz12")) ? new decimal?(decimal.Parse(dr["WZuz12"].ToString())) : null);
                }
                catch { }
                try
                {
                    // wBORRUB, wBORR and wBZOO are read like the numbered fields. They sit between
                    // WZuz12 and WSprS01 in both select lists, matching the order here.
                    tOb.wBORRUB = ((!dr.IsNull("WBORRUB")) ? new decimal?(decimal.Parse(dr["WBORRUB"].ToString())) : null
                        );
                }
                catch { }
                try
                {
                    tOb.wBORR = ((!dr.IsNull("WBORR")) ? new decimal?(decimal.Parse(dr["WBORR"].ToString())) : null);
                }
                catch { }
                try
                {
                    tOb.wBZOO = ((!dr.IsNull("WBZOO")) ? new decimal?(decimal.Parse(dr["WBZOO"].ToString())) : null);
                }
                catch { }
                try
                {
                    // Like every other field, each wSprS value stays at 0 when its column is
                    // absent from the row, for example if the row came from a query that selected
                    // fewer columns.
                    tOb.wSprS01 = ((!dr.IsNull("WSprS01")) ? new decimal?(decimal.Parse(dr["WSprS01"].ToString())) : null
                        );
                }
                catch { }
                try
                {
                    tOb.wSprS02 = ((!dr.IsNull("WSprS02")) ? new decimal?(decimal.Parse(dr["WSprS02"].ToString())) : null
                        );
                }
                catch { }
                try
                {
                    tOb.wSprS03 = ((!dr.IsNull("WSprS03")) ? new decimal?(decimal.Parse(dr["WSprS03"].ToString())) : null
                        );
                }
                catch { }
                try
                {
                    tOb.wSprS04 = ((!dr.IsNull("WSprS04")) ? new decimal?(decimal.Parse(dr["WSprS04"].ToString())) : null
                        );
                }
                catch { }
                try
                {
                    tOb.wSprS05 = ((!dr.IsNull("WSprS05")) ? new decimal?(decimal.Parse(dr["WSprS05"].ToString())) : null
                        );
                }
                catch { }
                try
                {
                    tOb.wSprS06 = ((!dr.IsNull("WSprS06")) ? new decimal?(decimal.Parse(dr["WSprS06"].ToString())) : null
                        );
                }
                catch { }
                try
                {
                    tOb.wSprS07 = ((!dr.IsNull("WSprS07")) ? new decimal?(decimal.Parse(dr["WSprS07"].ToString())) : null
                        );
                }
                catch { }
                try
                {
                    tOb.wSprS08 = ((!dr.IsNull("WSprS08")) ? new decimal?(decimal.Parse(dr["WSprS08"].ToString())) : null
                        );
                }
                catch { }
                try
                {
                    tOb.wSprS09 = ((!dr.IsNull("WSprS09")) ? new decimal?(decimal.Parse(dr["WSprS09"].ToString())) : null
                        );
                }
                catch { }
                try
                {
                    tOb.wSprS10 = ((!dr.IsNull("WSprS10")) ? new decimal?(decimal.Parse(dr["WSprS10"].ToString())) : null
                        );
                }
                catch { }
                try
                {
                    tOb.wSprS11 = ((!dr.IsNull("WSprS11")) ? new decimal?(decimal.Parse(dr["WSprS11"].ToString())) : null
                        );
                }
                catch { }
                try
                {
                    tOb.wSprS12 = ((!dr.IsNull("WSprS12")) ? new decimal?(decimal.Parse(dr["WSprS12"].ToString())) : null
                        );
                }
                catch { }
                // At this point every field has been parsed, set to null for a DB null, or left at
                // its default. The row itself is never modified.
                return tOb;
            }
            catch 
            {
                // This null is what DajObiekt passes on to its own caller when the mapping fails
                // outside the per-field blocks.
                return null;
            }
        }
    }
}
