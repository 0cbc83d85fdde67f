/*
 * Maps one row of the MDTDecyzje table to public fields and moves rows between that table and
 * memory through a shared DostepBd handle. SetBaza fills a static field that every read and the
 * insert use, so it must be called first; SetUprawnienia must also run before Dopisz, which reads
 * the login from it. Reads start from the fixed column list in KolumnySelect: DajWszystko loads
 * the whole table into a DataSet, while DajObiekt and CzyIstnieje filter by decision number passed
 * as parameter @0. Dopisz writes the current object with one insert. Its parameters go as a flat
 * array of value, DbType and size triples built with the two private helpers at the end.
 */
using System;
using System.Data;
using Infra.Standardy;
using Infra.Bazy;
using Infra.Formy;
using Infra.Bezpieczenstwo;

namespace Infra.Mandaty
{
    /// <summary>
    /// Klasa odpowiadająca strukturze tablicy MDTDecyzje w bazie danych; zawiera metody dostępu do pojedynczych rekordów
    /// oraz do wszystkich rekordów w tablicy MDTDecyzje
    /// </summary>
    [InitDb][InitUpr()]
    public partial class MDTDecyzje : IKlasaDziedzinowa
    {
        /// <summary>
        /// Fields are nullable, so a missing value can reach the database as NULL through
        /// WartoscParametru instead of being replaced by a default.
        /// </summary>
        public int? dluznik;

        /// <summary>
        /// numer decyzji
        /// </summary>
        public string nrDec;

        public string nrPorz;
        public DateTime? dataWystawienia;
        public DateTime? dataWprowadzenia;
        public DateTime? dataOtrzymania;
        public DateTime? terminPlatnosci;
        /// <summary>
        /// Every amount field is sent by Dopisz wrapped in DecimalParameter with a fixed size of 5,
        /// whatever the value.
        /// </summary>
        public decimal? kwotaDecyzji;
        public string nrPary;
        public string nrKonta;
        /// <summary>
        /// Flag fields go out as DbType.Boolean with size 1; a null flag becomes DBNull, not false.
        /// </summary>
        public bool? wskGITD;
        public DateTime? dataWplGITD;
        public DateTime? dataRozstGITD;
        public DateTime? dataGITD;
        public DateTime? dataOtrzGITD;
        public string wynikGITD;
        public string nrDecGITD;
        public decimal? kwotaGITD;
        public bool? wskSad;
        public DateTime? dataRozstSad;
        public DateTime? dataSad;
        public string wynikSad;
        public decimal? kwotaSad;
        public bool? wskWstrzymaj;
        public bool? wskRaty;
        public DateTime? dataWplywuRaty;
        public DateTime? dataRozstRaty;
        public string wynikRaty;
        public decimal? kwotaRaty;
        public bool? wskTytul;
        public decimal? kwotaTytul;
        public DateTime? dataTytul;
        public string nrTyt;
        public string uwagi;
        public bool? wskOdsetki;
        public DateTime? dataUmorzenia;
        public DateTime? dataSkutCzyn;
        /// <summary>
        /// Dopisz does not send this field; the Oper column is filled from upr.Login instead.
        /// </summary>
        public string oper;
        /// <summary>
        /// Dopisz does not bind this field either; the insert puts the server's GetDate() in
        /// DataCzas.
        /// </summary>
        public DateTime? dataCzas;

        /// <summary>
        /// Shared by every instance and every static method; until SetBaza runs it is null, and any
        /// read or insert then throws NullReferenceException.
        /// </summary>
        private static DostepBd baza;
        /// <summary>
        /// Only Dopisz reads it, for Login; if it is null, the insert fails while the parameter
        /// array is built, before any SQL runs.
        /// </summary>
        private static Uprawnienia upr;

        /// <summary>
        /// This column order is shared by every read. DajObiekt appends a where clause to it, so it
        /// must end at the table name with no trailing clause.
        /// </summary>
        private const string KolumnySelect = "select dluznik, nrDec, nrPorz, dataWystawienia, dataWprowadzenia, dataOtrzymania, terminPlatnosci, kwotaDecyzji, nrPary, nrKonta, wskGITD, dataWplGITD, dataRozstGITD, dataGITD, dataOtrzGITD, wynikGITD, nrDecGITD, kwotaGITD, wskSad, dataRozstSad, dataSad, wynikSad, kwotaSad, wskWstrzymaj, wskRaty, dataWplywuRaty, dataRozstRaty, wynikRaty, kwotaRaty, wskTytul, kwotaTytul, dataTytul, nrTyt, uwagi, wskOdsetki, dataUmorzenia, dataSkutCzyn, oper, dataCzas from MDTDecyzje";

        public static void SetBaza(DostepBd baza1)
        {
            // The field is static, so replacing the handle later switches all instances and all
            // static calls at once.
            baza = baza1;
        }

        public static void SetUprawnienia(Uprawnienia upr1)
        {
            upr = upr1;
        }

        /// <summary>
        /// Konstruktor do utworzenia pustego obiektu
        /// </summary>
        public MDTDecyzje()
        {
            // A new empty object has non-null defaults for the flags, texts, kwotaDecyzji
            // and dataCzas. dataWystawienia and the other dates and amounts stay null and are
            // inserted as NULL.
            dluznik =  0;
            nrDec = "";
            nrPorz = "";
            // No issue date is known yet, so this value is null when it reaches the insert.
            dataWystawienia =  null;
			// Assigned through a local so the nullable field holds a real 0, not null; Dopisz then
			// sends 0 rather than DBNull for kwotaDecyzji.
			decimal zero = 0;
            kwotaDecyzji = zero;
            nrPary = "";
            nrKonta = "";
            wskGITD =  false;
            wynikGITD = "";
            nrDecGITD = "";
            wskSad =  false;
            wynikSad = "";
            wskWstrzymaj =  false;
            wskRaty =  false;
            wynikRaty = "";
            wskTytul =  false;
            nrTyt = "";
            wskOdsetki =  false;
            oper = "";
            // This MinValue never reaches the table through Dopisz, because the insert writes
            // GetDate() into DataCzas.
            dataCzas =  DateTime.MinValue;
        }

        /// <summary>
        /// Konstruktor do utworzenia obiektu z wartościami podanymi przez użytkownika
        /// </summary>
        public MDTDecyzje(int? dluznik, string nrDec, string nrPorz, DateTime? dataWystawienia, DateTime? dataWprowadzenia, DateTime? dataOtrzymania, DateTime? terminPlatnosci, decimal? kwotaDecyzji, string nrPary, string nrKonta, bool? wskGITD, DateTime? dataWplGITD, DateTime? dataRozstGITD, DateTime? dataGITD, DateTime? dataOtrzGITD, string wynikGITD, string nrDecGITD, decimal? kwotaGITD, bool? wskSad, DateTime? dataRozstSad, DateTime? dataSad, string wynikSad, decimal? kwotaSad, bool? wskWstrzymaj, bool? wskRaty, DateTime? dataWplywuRaty, DateTime? dataRozstRaty, string wynikRaty, decimal? kwotaRaty, bool? wskTytul, decimal? kwotaTytul, DateTime? dataTytul, string nrTyt, string uwagi, bool? wskOdsetki, DateTime? dataUmorzenia, DateTime? dataSkutCzyn, string oper, DateTime? dataCzas)
        {
            // Copies each argument as given, with no checks or defaults. Nulls stay null, unlike
            // the empty constructor, which fills texts with "" and flags with false.
            this.dluznik =  dluznik;
            this.nrDec = nrDec;
            this.nrPorz = nrPorz;
            this.dataWystawienia =  dataWystawienia;
            this.dataWprowadzenia =  dataWprowadzenia;
            this.dataOtrzymania =  dataOtrzymania;
            this.terminPlatnosci =  terminPlatnosci;
            this.kwotaDecyzji =  kwotaDecyzji;
            this.nrPary = nrPary;
            this.nrKonta = nrKonta;
            this.wskGITD =  wskGITD;
            this.dataWplGITD =  dataWplGITD;
            this.dataRozstGITD =  dataRozstGITD;
            this.dataGITD =  dataGITD;
            this.dataOtrzGITD =  dataOtrzGITD;
            this.wynikGITD = wynikGITD;
            this.nrDecGITD = nrDecGITD;
            this.kwotaGITD =  kwotaGITD;
            this.wskSad =  wskSad;
            this.dataRozstSad =  dataRozstSad;
            this.dataSad =  dataSad;
            this.wynikSad = wynikSad;
            this.kwotaSad =  kwotaSad;
            this.wskWstrzymaj =  wskWstrzymaj;
            this.wskRaty =  wskRaty;
            this.dataWplywuRaty =  dataWplywuRaty;
            this.dataRozstRaty =  dataRozstRaty;
            this.wynikRaty = wynikRaty;
            this.kwotaRaty =  kwotaRaty;
            this.wskTytul =  wskTytul;
            this.kwotaTytul =  kwotaTytul;
            this.dataTytul =  dataTytul;
            this.nrTyt = nrTyt;
            this.uwagi = uwagi;
            this.wskOdsetki =  wskOdsetki;
            this.dataUmorzenia =  dataUmorzenia;
            this.dataSkutCzyn =  dataSkutCzyn;
            this.oper = oper;
            this.dataCzas =  dataCzas;
        }

        /// <summary>
        /// Wczytuje wszystkie rekordy tablicy MDTDecyzje do podanego DataSetu
        /// </summary>
        public static DataSet DajWszystko(DataSet ds)
        {
            // PolDajDS_DA fills a table named MDTDecyzje inside ds, and the next line looks the
            // table up by that same name.
            baza.PolDajDS_DA(KolumnySelect, "MDTDecyzje", ds);
            // Making the decision number the primary key lets callers use Rows.Find(nrDec). If the
            // loaded rows hold duplicate or null numbers, this assignment throws.
            ds.Tables["MDTDecyzje"].PrimaryKey = new DataColumn[] { ds.Tables["MDTDecyzje"].Columns["NrDec"] };
            return ds;
        }

        /// <summary>
        /// Zwraca obiekt o podanym numerze decyzji lub null, gdy go nie ma
        /// </summary>
        public static MDTDecyzje DajObiekt(string nrDec)
        {
            // One triple per parameter: the value (DBNull when nrDec is null), AnsiString, and the
            // size from DlugoscTekstu. For nrDec "AB12" the size is 4.
            object[] parametry = new object[]
            {
                WartoscParametru(nrDec), DbType.AnsiString, DlugoscTekstu(nrDec)
            };
            DataTable dt = baza.PolDajDT_DA(KolumnySelect + " where NrDec=@0", parametry);
            MDTDecyzje obiekt = null;
            // Only the first row is converted, so any further rows with the same number are
            // ignored; an empty result leaves obiekt null.
            if (dt.Rows.Count > 0)
            {
                obiekt = DataRow2MDTDecyzje(dt.Rows[0]);
            }
            return obiekt;
        }

        /// <summary>
        /// Sprawdza, czy istnieje rekord o podanym numerze decyzji
        /// </summary>
        public static bool CzyIstnieje(string nrDec)
        {
            object[] parametry = new object[]
            {
                WartoscParametru(nrDec), DbType.AnsiString, DlugoscTekstu(nrDec)
            };
            // Counts instead of fetching the row, so the result is true for one match or for
            // several.
            return baza.PolDajInt("select count(*) from MDTDecyzje where NrDec=@0", parametry) > 0;
        }

        /// <summary>
        /// Dopisuje bieżący obiekt do tablicy MDTDecyzje
        /// </summary>
        public bool Dopisz()
        {
            // Thirty-eight placeholders, @0 to @37, match the 38 triples below in order. The
            // thirty-ninth column, DataCzas, takes GetDate() instead. Adding a column therefore
            // needs both a placeholder and a triple at the same position.
            string sql = "insert into MDTDecyzje(Dluznik, NrDec, NrPorz, DataWystawienia, DataWprowadzenia, DataOtrzymania, TerminPlatnosci, KwotaDecyzji, NrPary, NrKonta, WskGITD, DataWplGITD, DataRozstGITD, DataGITD, DataOtrzGITD, WynikGITD, NrDecGITD, KwotaGITD, WskSad, DataRozstSad, DataSad, WynikSad, KwotaSad, WskWstrzymaj, WskRaty, DataWplywuRaty, DataRozstRaty, WynikRaty, KwotaRaty, WskTytul, KwotaTytul, DataTytul, NrTyt, Uwagi, WskOdsetki, DataUmorzenia, DataSkutCzyn, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, @6, @7, @8, @9, @10, @11, @12, @13, @14, @15, @16, @17, @18, @19, @20, @21, @22, @23, @24, @25, @26, @27, @28, @29, @30, @31, @32, @33, @34, @35, @36, @37, GetDate())";
            // Nullable dates and the int get size 4 when set and 1 when null. For example, a null
            // dataWystawienia gives DBNull.Value, DbType.DateTime, 1. The final triple sends
            // upr.Login, sized by its own length.
            object[] parametry = new object[]
            {
                WartoscParametru(dluznik), DbType.Int32, dluznik.HasValue ? 4 : 1,
                WartoscParametru(nrDec), DbType.AnsiString, DlugoscTekstu(nrDec),
                WartoscParametru(nrPorz), DbType.AnsiString, DlugoscTekstu(nrPorz),
                WartoscParametru(dataWystawienia), DbType.DateTime, dataWystawienia.HasValue ? 4 : 1,
                WartoscParametru(dataWprowadzenia), DbType.DateTime, dataWprowadzenia.HasValue ? 4 : 1,
                WartoscParametru(dataOtrzymania), DbType.DateTime, dataOtrzymania.HasValue ? 4 : 1,
                WartoscParametru(terminPlatnosci), DbType.DateTime, terminPlatnosci.HasValue ? 4 : 1,
                new DecimalParameter(WartoscParametru(kwotaDecyzji), (byte)8, (byte)2), DbType.Decimal, 5,
                WartoscParametru(nrPary), DbType.AnsiString, DlugoscTekstu(nrPary),
                WartoscParametru(nrKonta), DbType.AnsiString, DlugoscTekstu(nrKonta),
                WartoscParametru(wskGITD), DbType.Boolean, 1,
                WartoscParametru(dataWplGITD), DbType.DateTime, dataWplGITD.HasValue ? 4 : 1,
                WartoscParametru(dataRozstGITD), DbType.DateTime, dataRozstGITD.HasValue ? 4 : 1,
                WartoscParametru(dataGITD), DbType.DateTime, dataGITD.HasValue ? 4 : 1,
                WartoscParametru(dataOtrzGITD), DbType.DateTime, dataOtrzGITD.HasValue ? 4 : 1,
                WartoscParametru(wynikGITD), DbType.AnsiString, DlugoscTekstu(wynikGITD),
                WartoscParametru(nrDecGITD), DbType.AnsiString, DlugoscTekstu(nrDecGITD),
                new DecimalParameter(WartoscParametru(kwotaGITD), (byte)8, (byte)2), DbType.Decimal, 5,
                WartoscParametru(wskSad), DbType.Boolean, 1,
                WartoscParametru(dataRozstSad), DbType.DateTime, dataRozstSad.HasValue ? 4 : 1,
                WartoscParametru(dataSad), DbType.DateTime, dataSad.HasValue ? 4 : 1,
                WartoscParametru(wynikSad), DbType.AnsiString, DlugoscTekstu(wynikSad),
                new DecimalParameter(WartoscParametru(kwotaSad), (byte)8, (byte)2), DbType.Decimal, 5,
                WartoscParametru(wskWstrzymaj), DbType.Boolean, 1,
                WartoscParametru(wskRaty), DbType.Boolean, 1,
                WartoscParametru(dataWplywuRaty), DbType.DateTime, dataWplywuRaty.HasValue ? 4 : 1,
                WartoscParametru(dataRozstRaty), DbType.DateTime, dataRozstRaty.HasValue ? 4 : 1,
                WartoscParametru(wynikRaty), DbType.AnsiString, DlugoscTekstu(wynikRaty),
                new DecimalParameter(WartoscParametru(kwotaRaty), (byte)8, (byte)2), DbType.Decimal, 5,
                WartoscParametru(wskTytul), DbType.Boolean, 1,
                new DecimalParameter(WartoscParametru(kwotaTytul), (byte)8, (byte)2), DbType.Decimal, 5,
                WartoscParametru(dataTytul), DbType.DateTime, dataTytul.HasValue ? 4 : 1,
                WartoscParametru(nrTyt), DbType.AnsiString, DlugoscTekstu(nrTyt),
                WartoscParametru(uwagi), DbType.AnsiString, DlugoscTekstu(uwagi),
                WartoscParametru(wskOdsetki), DbType.Boolean, 1,
                WartoscParametru(dataUmorzenia), DbType.DateTime, dataUmorzenia.HasValue ? 4 : 1,
                WartoscParametru(dataSkutCzyn), DbType.DateTime, dataSkutCzyn.HasValue ? 4 : 1,
                upr.Login, DbType.AnsiString, upr.Login.Length
            };
            // Returns true once PolBezW returns; this method has no path that yields false.
            baza.PolBezW(sql, parametry);
            return true;
        }

        /// <summary>
        /// Zamienia brak wartości na DBNull
        /// </summary>
        private static object WartoscParametru(object wartosc)
        {
            // A nullable argument with no value boxes to null, so it becomes DBNull.Value as well.
            // Empty strings, false and 0 pass through unchanged.
            return wartosc ?? DBNull.Value;
        }

        /// <summary>
        /// Długość tekstu parametru; dla null zwraca 1
        /// </summary>
        private static int DlugoscTekstu(string tekst)
        {
            // Null gives 1 instead of 0, while an empty string gives 0 and "ABC" gives 3.
            return tekst == null ? 1 : tekst.Length;
        }
    }

}
