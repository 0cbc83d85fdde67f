/*
 * Maps one row of the monthly fixed-asset table to an object and back. Static methods check or
 * read a row by the four-part key Rok, Miesiac, KRST, NrInw, read a whole month, list the
 * available months, or take the largest nonzero Puste111. Instance methods insert, update and
 * delete the object's own row in the table named by the virtual Tabela. Every query goes through
 * the static baza; writes also read upr.Login for Oper, and DataCzas comes from the server's
 * GetDate(). Parameters travel as flat triples of value, DbType and size, numbered @0 upward in
 * that order, and Wypelnij reads rows back.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Infra.Bazy;
using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra.Standardy;
using Infra.Typy;

namespace Infra.Zentenor
{
    /// <summary>
    /// Środek trwały w kartotece miesięcznej (tabela AMNKaSTra, prowadzona przez ZENTENOR): klucz Rok,
    /// Miesiac, KRST, NrInw; dział (DSP), nazwa, zakład, stanowisko kosztów i materialnie odpowiedzialny,
    /// wartość początkowa brutto, wartość odtworzeniowa (Puste111), umorzenie narastające bilansowe i
    /// podatkowe z blokadami amortyzacji, daty zakupu i przychodu. Kolumny i metody wzięte z zapytań
    /// i wywołań okien kartoteki, ubezpieczeń, wartości odtworzeniowej i rozdzielnika kosztów.
    /// AMNKaSTraBA (środki bez obsługi ZENTENOR) ma te same kolumny w swojej tabeli.
    /// </summary>
    [InitDb]
    [InitUpr]
    public class AMNKaSTra : IKlasaDziedzinowa
    {
        /// <summary>
        /// Shared by every instance and subclass. SetBaza must run before any data method here,
        /// because each of them calls baza.
        /// </summary>
        protected static DostepBd baza;
        /// <summary>
        /// Read only by Parametry, so SetUprawnienia must run before Dopisz and Modyfikuj.
        /// </summary>
        protected static Uprawnienia upr;

        public static void SetBaza(DostepBd baza1) { baza = baza1; }
        public static void SetUprawnienia(Uprawnienia upr1) { upr = upr1; }

        /// <summary>
        /// The fields are nullable, so absent or NULL columns stay null on reading and are sent
        /// back as DBNull on writing.
        /// </summary>
        public int? rok;
        public int? miesiac;
        public int? kRST;
        public string dSP;
        public string nrInw;
        public string nazwa;
        public int? syZak;
        public int? syStan;
        public int? syMod;
        public decimal? wPBrutto;
        public decimal? puste111;
        public decimal? amBilNarast;
        public decimal? amPodNarast;
        public bool? blokadaBil;
        public bool? blokadaPod;
        public DateTime? dzZakup;
        public DateTime? dzPrzych;
        public string oper;
        public DateTime? dataCzas;

        internal const string Kolumny = "Rok, Miesiac, KRST, DSP, NrInw, Nazwa, SyZak, SyStan, SyMod, WPBrutto, Puste111, AmBilNarast, AmPodNarast, BlokadaBil, BlokadaPod, DzZakup, DzPrzych, Oper, DataCzas";

        /// <summary>Tabela, w której leży obiekt.</summary>
        protected virtual string Tabela { get { return "AMNKaSTra"; } }

        /// <summary>
        /// Always queries AMNKaSTra itself, not Tabela.
        /// </summary>
        public static bool CzyIstnieje(int rok, int miesiac, int kRST, string nrInw)
        {
            return CzyIstnieje("AMNKaSTra", rok, miesiac, kRST, nrInw);
        }

        /// <summary>
        /// Returns the first row of the key lookup as an object, or null when nothing matches.
        /// </summary>
        public static AMNKaSTra DajObiekt(int rok, int miesiac, int kRST, string nrInw)
        {
            DataTable dt = DajWiersz("AMNKaSTra", rok, miesiac, kRST, nrInw);
            return dt.Rows.Count > 0 ? DataRow2AMNKaSTra(dt.Rows[0]) : null;
        }

        /// <summary>Środki trwałe miesiąca z ZENTENOR = 1 (okno kartoteki dokłada do tej samej tabeli środki bez ZENTENOR).</summary>
        public static DataSet DajWszystkoKartSrTr(int rok, int miesiac, string tabela, DataSet ds)
        {
            return DajWszystkoKartSrTr("AMNKaSTra", 1, rok, miesiac, tabela, ds);
        }

        /// <summary>Lata i miesiące, dla których kartoteka ma środki trwałe.</summary>
        public static RokMiesiac[] DajLataIMiesiace()
        {
            // Returns the distinct pairs in ascending year order, then month order.
            DataTable dt = baza.PolDajDT_DA("select distinct Rok, Miesiac from AMNKaSTra order by Rok, Miesiac");
            List<RokMiesiac> wynik = new List<RokMiesiac>();
            foreach (DataRow r in dt.Rows)
                wynik.Add(new RokMiesiac(Convert.ToInt32(r["Rok"]), Convert.ToInt32(r["Miesiac"])));
            return wynik.ToArray();
        }

        /// <summary>Największa niezerowa wartość odtworzeniowa (Puste111) środka w miesiącu; 0, gdy jej nie ma.</summary>
        public static decimal DajPierwszaWartoscPuste111NieZero(int rok, int miesiac, int kRST, string nrInw)
        {
            // Zeros are filtered out and max skips NULLs. An aggregate without GROUP BY still
            // returns one row, holding NULL when nothing matches, and that becomes 0. Example:
            // values 0, 80.50 and 120.00 give 120.00. Negative values are not filtered, so a
            // single -5 gives -5.
            DataTable dt = baza.PolDajDT_DA("select max(Puste111) from AMNKaSTra where Rok=@0 and Miesiac=@1 and KRST=@2 and NrInw=@3 and Puste111<>0",
                rok, DbType.Int32, 4, miesiac, DbType.Int32, 4, kRST, DbType.Int32, 4, nrInw, DbType.AnsiString, nrInw.Length);
            return dt.Rows.Count == 0 || dt.Rows[0].IsNull(0) ? 0m : Convert.ToDecimal(dt.Rows[0][0]);
        }

        /// <summary>
        /// Always builds the base type, whichever table the row came from.
        /// </summary>
        public static AMNKaSTra DataRow2AMNKaSTra(DataRow dr)
        {
            AMNKaSTra x = new AMNKaSTra();
            Wypelnij(x, dr);
            return x;
        }

        public bool Dopisz()
        {
            // Sends 18 parameters, plus GetDate() as the 19th value; true is returned whenever
            // PolBezW returns.
            baza.PolBezW("insert into " + Tabela + "(" + Kolumny + ") values (@0, @1, @2, @3, @4, @5, @6, @7, @8, @9, @10, @11, @12, @13, @14, @15, @16, @17, GetDate())", Parametry());
            return true;
        }

        public bool Modyfikuj()
        {
            // Parametry fills @0 to @17 and Klucz follows as @18 to @21. Both come from the
            // current fields, so the WHERE clause matches the row whose key equals the object's
            // key now. Changing a key field before the call therefore targets the row with the new
            // key.
            List<object> p = new List<object>(Parametry());
            p.AddRange(Klucz());
            baza.PolBezW("update " + Tabela + " set Rok=@0, Miesiac=@1, KRST=@2, DSP=@3, NrInw=@4, Nazwa=@5, SyZak=@6, SyStan=@7, SyMod=@8, WPBrutto=@9, Puste111=@10, AmBilNarast=@11, AmPodNarast=@12, BlokadaBil=@13, BlokadaPod=@14, DzZakup=@15, DzPrzych=@16, Oper=@17, DataCzas=GetDate() where Rok=@18 and Miesiac=@19 and KRST=@20 and NrInw=@21", p.ToArray());
            return true;
        }

        public bool Usun()
        {
            // Passes the key alone, as @0 to @3.
            baza.PolBezW("delete from " + Tabela + " where Rok=@0 and Miesiac=@1 and KRST=@2 and NrInw=@3", Klucz());
            return true;
        }

        object[] Klucz()
        {
            // The size of a text parameter is its length, or 1 when the value is null and sent as
            // DBNull.
            return new object[] { W(rok), DbType.Int32, 4, W(miesiac), DbType.Int32, 4, W(kRST), DbType.Int32, 4, W(nrInw), DbType.AnsiString, nrInw == null ? 1 : nrInw.Length };
        }

        object[] Parametry()
        {
            return new object[] {
                W(rok), DbType.Int32, 4, W(miesiac), DbType.Int32, 4, W(kRST), DbType.Int32, 4,
                W(dSP), DbType.AnsiString, dSP == null ? 1 : dSP.Length, W(nrInw), DbType.AnsiString, nrInw == null ? 1 : nrInw.Length,
                W(nazwa), DbType.AnsiString, nazwa == null ? 1 : nazwa.Length,
                W(syZak), DbType.Int32, 4, W(syStan), DbType.Int32, 4, W(syMod), DbType.Int32, 4,
                Kwota(wPBrutto), DbType.Decimal, 9, Kwota(puste111), DbType.Decimal, 9, Kwota(amBilNarast), DbType.Decimal, 9, Kwota(amPodNarast), DbType.Decimal, 9,
                W(blokadaBil), DbType.Boolean, 1, W(blokadaPod), DbType.Boolean, 1,
                W(dzZakup), DbType.DateTime, 8, W(dzPrzych), DbType.DateTime, 8,
                upr.Login, DbType.AnsiString, upr.Login.Length };
        }

        /// <summary>
        /// A null Nullable value boxes to null, so this single helper turns any missing value into
        /// DBNull.
        /// </summary>
        static object W(object o) { return o ?? DBNull.Value; }

        /// <summary>
        /// Amounts are sent as a Paczka of the value with 18 and 2, not as a bare value.
        /// </summary>
        static Paczka Kwota(decimal? d) { return new Paczka(W(d), 18, 2); }

        /// <summary>
        /// nrInw must not be null, because its Length sizes the parameter.
        /// </summary>
        internal static bool CzyIstnieje(string tabela, int rok, int miesiac, int kRST, string nrInw)
        {
            return baza.PolDajInt("select count(*) from " + tabela + " where Rok=@0 and Miesiac=@1 and KRST=@2 and NrInw=@3",
                rok, DbType.Int32, 4, miesiac, DbType.Int32, 4, kRST, DbType.Int32, 4, nrInw, DbType.AnsiString, nrInw.Length) > 0;
        }

        internal static DataTable DajWiersz(string tabela, int rok, int miesiac, int kRST, string nrInw)
        {
            return baza.PolDajDT_DA("select " + Kolumny + " from " + tabela + " where Rok=@0 and Miesiac=@1 and KRST=@2 and NrInw=@3",
                rok, DbType.Int32, 4, miesiac, DbType.Int32, 4, kRST, DbType.Int32, 4, nrInw, DbType.AnsiString, nrInw.Length);
        }

        /// <summary>
        /// Adds the literal zentenor as a ZENTENOR column on every row (the public overload passes
        /// 1) and sorts by KRST, DSP, NrInw. tabela and ds are handed to PolDajDS_DA, and ds is
        /// returned.
        /// </summary>
        internal static DataSet DajWszystkoKartSrTr(string zTabeli, int zentenor, int rok, int miesiac, string tabela, DataSet ds)
        {
            baza.PolDajDS_DA("select " + zentenor + " as ZENTENOR, " + Kolumny + " from " + zTabeli + " where Rok=@0 and Miesiac=@1 order by KRST, DSP, NrInw",
                tabela, ds, rok, DbType.Int32, 4, miesiac, DbType.Int32, 4);
            return ds;
        }

        /// <summary>
        /// Each column is optional: a missing or NULL column leaves its field null. Rows from
        /// narrower selects, or rows with the extra ZENTENOR column, therefore load without error.
        /// </summary>
        internal static void Wypelnij(AMNKaSTra x, DataRow dr)
        {
            x.rok = Int(dr, "Rok");
            x.miesiac = Int(dr, "Miesiac");
            x.kRST = Int(dr, "KRST");
            x.dSP = Tekst(dr, "DSP");
            x.nrInw = Tekst(dr, "NrInw");
            x.nazwa = Tekst(dr, "Nazwa");
            x.syZak = Int(dr, "SyZak");
            x.syStan = Int(dr, "SyStan");
            x.syMod = Int(dr, "SyMod");
            x.wPBrutto = Dec(dr, "WPBrutto");
            x.puste111 = Dec(dr, "Puste111");
            x.amBilNarast = Dec(dr, "AmBilNarast");
            x.amPodNarast = Dec(dr, "AmPodNarast");
            // Convert.ToBoolean accepts a bit value or a numeric 0/1 value.
            x.blokadaBil = dr.Table.Columns.Contains("BlokadaBil") && !dr.IsNull("BlokadaBil") ? Convert.ToBoolean(dr["BlokadaBil"]) : (bool?)null;
            x.blokadaPod = dr.Table.Columns.Contains("BlokadaPod") && !dr.IsNull("BlokadaPod") ? Convert.ToBoolean(dr["BlokadaPod"]) : (bool?)null;
            x.dzZakup = Data(dr, "DzZakup");
            x.dzPrzych = Data(dr, "DzPrzych");
            x.oper = Tekst(dr, "Oper");
            x.dataCzas = Data(dr, "DataCzas");
        }

        static int? Int(DataRow dr, string k) { return dr.Table.Columns.Contains(k) && !dr.IsNull(k) ? Convert.ToInt32(dr[k]) : (int?)null; }
        static decimal? Dec(DataRow dr, string k) { return dr.Table.Columns.Contains(k) && !dr.IsNull(k) ? Convert.ToDecimal(dr[k]) : (decimal?)null; }
        static string Tekst(DataRow dr, string k) { return dr.Table.Columns.Contains(k) && !dr.IsNull(k) ? dr[k].ToString() : null; }
        static DateTime? Data(DataRow dr, string k) { return dr.Table.Columns.Contains(k) && !dr.IsNull(k) ? Convert.ToDateTime(dr[k]) : (DateTime?)null; }

        #region IKlasaDziedzinowa: klucz "rok\nmiesiąc\nKRST\nnumer inwentarzowy" (pole wyboru środka trwałego)

        /// <summary>
        /// Example: the key "1\n2\n3\nA1" splits into four parts and calls DajObiekt(1, 2, 3,
        /// "A1"). A null or empty key, or one with another number of parts, gives null. A
        /// non-numeric first, second or third part makes int.Parse throw FormatException.
        /// </summary>
        public virtual IKlasaDziedzinowa I_PobierzObiekt(string klucz)
        {
            string[] a = string.IsNullOrEmpty(klucz) ? new string[0] : klucz.Split('\n');
            return a.Length == 4 ? DajObiekt(int.Parse(a[0]), int.Parse(a[1]), int.Parse(a[2]), a[3]) : null;
        }

        /// <summary>
        /// Uses the same parsing. The &amp;&amp; stops at the part count, so CzyIstnieje runs only
        /// for four-part keys.
        /// </summary>
        public virtual bool I_SprawdzPoprawnosc(string klucz)
        {
            string[] a = string.IsNullOrEmpty(klucz) ? new string[0] : klucz.Split('\n');
            return a.Length == 4 && CzyIstnieje(int.Parse(a[0]), int.Parse(a[1]), int.Parse(a[2]), a[3]);
        }

        /// <summary>
        /// Goes through the virtual I_PobierzObiekt, so a subclass's override is used. A missing
        /// object, or one that is not an AMNKaSTra, gives an empty string.
        /// </summary>
        public string I_PobierzOpis(string klucz)
        {
            AMNKaSTra o = I_PobierzObiekt(klucz) as AMNKaSTra;
            return o != null ? o.nazwa : "";
        }

        public string I_DajKlucz()
        {
            return nrInw;
        }

        #endregion
    }
}
