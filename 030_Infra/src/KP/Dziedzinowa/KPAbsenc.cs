/*
 * Maps rows of the KPAbsenc table to KPAbsenc objects and back, and runs the SQL that reads,
 * counts, sums, inserts, updates and deletes those rows. Every database call goes through the
 * static baza, and writes stamp the operator from the static upr, so SetBaza and SetUprawnienia
 * must run before any query or write. Rows that become objects pass through DataRow2KPAbsenc,
 * which the single-row lookups, the array-returning searches and the DataTable scans all share.
 * Parameters go to baza as value, DbType and size triples, bound to @0, @1 and onward in the order
 * given.
 */
using System;
using System.Linq;
using System.Data;
using Infra.Narzedzia;
using Infra.Formy;
using Infra.GarmeTor.XKP;
using Infra.GarmeTor.XKP.StrukturyDanychKP;
using Infra.GarmeTor;
using Infra.Typy;

namespace Infra.KP.Dziedzinowa
{
    /// <summary>
    /// Klasa KPAbsenc.
    /// </summary>
    [InitDb()]
    [InitUpr()]
    public partial class KPAbsenc : Infra.Standardy.IKlasaDziedzinowa
    {
    #region Zmienne

        /// <summary>
        /// Pole TypUmowy.
        /// </summary>
        public char? typUmowy;

        /// <summary>
        /// Pole NrEwid.
        /// </summary>
        public int? nrEwid;

        /// <summary>
        /// Pole NrAbsencji.
        /// </summary>
        public int? nrAbsencji;

        /// <summary>
        /// Pole NrUmowy.
        /// </summary>
        public string nrUmowy;

        /// <summary>
        /// Pole PodstDodat.
        /// </summary>
        public char? podstDodat;

        /// <summary>
        /// Pole KodAbsencji.
        /// </summary>
        public string kodAbsencji;

        /// <summary>
        /// Pole DataOd.
        /// </summary>
        public DateTime? dataOd;

        /// <summary>
        /// Pole DataDo.
        /// </summary>
        public DateTime? dataDo;

        /// <summary>
        /// Pole Godzinowa.
        /// </summary>
        public bool? godzinowa;

        /// <summary>
        /// Pole GodzRozpocz.
        /// </summary>
        public DateTime? godzRozpocz;

        /// <summary>
        /// Pole GodzZakoncz.
        /// </summary>
        public DateTime? godzZakoncz;

        /// <summary>
        /// Pole WyPrywatne.
        /// </summary>
        public bool? wyPrywatne;

        /// <summary>
        /// Pole DniKalend.
        /// </summary>
        public int? dniKalend;

        /// <summary>
        /// Pole DniRobocze.
        /// </summary>
        public int? dniRobocze;

        /// <summary>
        /// Pole GodzRobocze.
        /// </summary>
        public decimal? godzRobocze;

        /// <summary>
        /// Pole TrybUdzielenia.
        /// </summary>
        public char? trybUdzielenia;

        /// <summary>
        /// Pole Opis10.
        /// </summary>
        public string opis10;

        /// <summary>
        /// Pole Zawiesza.
        /// </summary>
        public char? zawiesza;

        /// <summary>
        /// Pole LLMMDD.
        /// </summary>
        public string lLMMDD;

        /// <summary>
        /// Pole Anulowanie.
        /// </summary>
        public bool? anulowanie;

        /// <summary>
        /// Pole DataAnul.
        /// </summary>
        public DateTime? dataAnul;

        /// <summary>
        /// Pole NrAbsAnul.
        /// </summary>
        public int? nrAbsAnul;

        /// <summary>
        /// Pole NrDokumentu.
        /// </summary>
        public string nrDokumentu;

        /// <summary>
        /// Pole SyDokumentu.
        /// </summary>
        public string syDokumentu;

        /// <summary>
        /// Pole WniosekData.
        /// </summary>
        public DateTime? wniosekData;

        /// <summary>
        /// Pole WniosekAkceptacja.
        /// </summary>
        public bool? wniosekAkceptacja;

        /// <summary>
        /// Pole WniosekDataAkcept.
        /// </summary>
        public DateTime? wniosekDataAkcept;

        /// <summary>
        /// Pole WniosekOperAkcept.
        /// </summary>
        public string wniosekOperAkcept;

        /// <summary>
        /// Pole DCiagAbsencji.
        /// </summary>
        public DateTime? dCiagAbsencji;

        /// <summary>
        /// Pole DCiagOkresZas.
        /// </summary>
        public DateTime? dCiagOkresZas;

        /// <summary>
        /// Pole DCiagPodstawy.
        /// </summary>
        public DateTime? dCiagPodstawy;

        /// <summary>
        /// Pole nazwiskoImieCzR.
        /// </summary>
        public string nazwiskoImieCzR;

        /// <summary>
        /// Pole pokrewienstwoCzR.
        /// </summary>
        public char? pokrewienstwoCzR;

        /// <summary>
        /// Pole dataUrodzCzR.
        /// </summary>
        public DateTime? dataUrodzCzR;

        /// <summary>
        /// Pole PodstawaPrawna.
        /// </summary>
        public string podstawaPrawna;

        /// <summary>
        /// Pole Oper.
        /// </summary>
        public string oper;

        /// <summary>
        /// Pole DataCzas.
        /// </summary>
        public DateTime? dataCzas;

        /// <summary>
        /// Shared by every instance and every static method of the class. It stays null until
        /// SetBaza is called, and any query or write before that fails with a
        /// NullReferenceException.
        /// </summary>
        private static Infra.Bazy.DostepBd baza;
        /// <summary>
        /// Shared like baza and read only for its Login, which Dopisz, Modyfikuj and Usun write
        /// into the Oper column. Login must be non-null, because its Length is taken as the
        /// parameter size.
        /// </summary>
        private static Infra.Bezpieczenstwo.Uprawnienia upr;

        /// <summary>
        /// Replaces the connection used by every later query and write of this class. Because the
        /// field is static, the change applies to all instances at once.
        /// </summary>
        public static void SetBaza(Infra.Bazy.DostepBd baza1)
        {
          baza = baza1;
        }

        /// <summary>
        /// Sets where the login stamped into Oper comes from. Like SetBaza, it affects every
        /// instance, and it must run before Dopisz, Modyfikuj or Usun.
        /// </summary>
        public static void SetUprawnienia(Infra.Bezpieczenstwo.Uprawnienia upr1)
        {
          upr = upr1;
        }

        #endregion Zmienne
        #region Konstruktory
        /// <summary>
        /// Starts text fields at an empty string, char codes at '\0', counters at 0, flags at false
        /// and most dates at DateTime.MinValue. dataAnul, wniosekData, wniosekDataAkcept, the three
        /// dCiag dates and dataUrodzCzR are not set and stay null, so Dopisz and Modyfikuj send
        /// them as DBNull. DataRow2KPAbsenc builds on these defaults, which remain wherever a
        /// column cannot be read.
        /// </summary>
        public KPAbsenc()
        {
          typUmowy = '\0';
          nrEwid = 0;
          nrAbsencji = 0;
          nrUmowy = "";
          podstDodat = '\0';
          kodAbsencji = "";
          dataOd = DateTime.MinValue;
          dataDo = DateTime.MinValue;
          godzinowa = false;
          godzRozpocz = DateTime.MinValue;
          godzZakoncz = DateTime.MinValue;
          wyPrywatne = false;
          dniKalend = 0;
          dniRobocze = 0;
          godzRobocze = new decimal();
          trybUdzielenia = '\0';
          opis10 = "";
          zawiesza = '\0';
          lLMMDD = "";
          anulowanie = false;
          nrAbsAnul = 0;
          nrDokumentu = "";
          syDokumentu = "";
          wniosekAkceptacja = false;
          wniosekOperAkcept = "";
          nazwiskoImieCzR = "";
          pokrewienstwoCzR = '\0';
          podstawaPrawna = "";
          oper = "";
          dataCzas = DateTime.MinValue;
        }

        /// <summary>
        /// Takes a value for every column, in the table's column order. The second block replaces
        /// every default assigned in the first, so a null argument leaves its field null rather
        /// than at a default.
        /// </summary>
        public KPAbsenc(char?   typUmowy, int?   nrEwid, int?   nrAbsencji, string nrUmowy, char?   podstDodat, string kodAbsencji, DateTime?   dataOd, DateTime?   dataDo, bool?   godzinowa, DateTime?   godzRozpocz, DateTime?   godzZakoncz, bool?   wyPrywatne, int?   dniKalend, int?   dniRobocze, decimal?   godzRobocze, char?   trybUdzielenia, string opis10, char?   zawiesza, string lLMMDD, bool?   anulowanie, DateTime?   dataAnul, int?   nrAbsAnul, string nrDokumentu, string syDokumentu, DateTime?   wniosekData, bool?   wniosekAkceptacja, DateTime?   wniosekDataAkcept, string wniosekOperAkcept, DateTime?   dCiagAbsencji, DateTime?   dCiagOkresZas, DateTime?   dCiagPodstawy, string nazwiskoImieCzR, char?   pokrewienstwoCzR, DateTime?   dataUrodzCzR, string podstawaPrawna, string oper, DateTime?   dataCzas)
        {
            this.typUmowy = '\0';
            this.nrEwid = 0;
            this.nrAbsencji = 0;
            this.nrUmowy = "";
            this.podstDodat = '\0';
            this.kodAbsencji = "";
            this.dataOd = DateTime.MinValue;
            this.dataDo = DateTime.MinValue;
            this.godzinowa = false;
            this.godzRozpocz = DateTime.MinValue;
            this.godzZakoncz = DateTime.MinValue;
            this.wyPrywatne = false;
            this.dniKalend = 0;
            this.dniRobocze = 0;
            this.godzRobocze = new decimal();
            this.trybUdzielenia = '\0';
            this.opis10 = "";
            this.zawiesza = '\0';
            this.lLMMDD = "";
            this.anulowanie = false;
            this.nrAbsAnul = 0;
            this.nrDokumentu = "";
            this.syDokumentu = "";
            this.wniosekAkceptacja = false;
            this.wniosekOperAkcept = "";
            this.nazwiskoImieCzR = "";
            this.pokrewienstwoCzR = '\0';
            this.podstawaPrawna = "";
            this.oper = "";
            this.dataCzas = DateTime.MinValue;

            this.typUmowy = typUmowy;
            this.nrEwid = nrEwid;
            this.nrAbsencji = nrAbsencji;
            this.nrUmowy = nrUmowy;
            this.podstDodat = podstDodat;
            this.kodAbsencji = kodAbsencji;
            this.dataOd = dataOd;
            this.dataDo = dataDo;
            this.godzinowa = godzinowa;
            this.godzRozpocz = godzRozpocz;
            this.godzZakoncz = godzZakoncz;
            this.wyPrywatne = wyPrywatne;
            this.dniKalend = dniKalend;
            this.dniRobocze = dniRobocze;
            this.godzRobocze = godzRobocze;
            this.trybUdzielenia = trybUdzielenia;
            this.opis10 = opis10;
            this.zawiesza = zawiesza;
            this.lLMMDD = lLMMDD;
            this.anulowanie = anulowanie;
            this.dataAnul = dataAnul;
            this.nrAbsAnul = nrAbsAnul;
            this.nrDokumentu = nrDokumentu;
            this.syDokumentu = syDokumentu;
            this.wniosekData = wniosekData;
            this.wniosekAkceptacja = wniosekAkceptacja;
            this.wniosekDataAkcept = wniosekDataAkcept;
            this.wniosekOperAkcept = wniosekOperAkcept;
            this.dCiagAbsencji = dCiagAbsencji;
            this.dCiagOkresZas = dCiagOkresZas;
            this.dCiagPodstawy = dCiagPodstawy;
            this.nazwiskoImieCzR = nazwiskoImieCzR;
            this.pokrewienstwoCzR = pokrewienstwoCzR;
            this.dataUrodzCzR = dataUrodzCzR;
            this.podstawaPrawna = podstawaPrawna;
            this.oper = oper;
            this.dataCzas = dataCzas;
        }

    #endregion Konstruktory

    #region Metody statyczne
        /// <summary>
        /// Loads every row of KPAbsenc into ds under the table name KPAbsenc and returns the same
        /// DataSet instance.
        /// </summary>
        public static DataSet DajWszystko(DataSet ds)
        {
            baza.PolDajDS_DA("select typUmowy, nrEwid, nrAbsencji, nrUmowy, podstDodat, kodAbsencji, dataOd, dataDo, godzinowa, godzRozpocz, godzZakoncz, wyPrywatne, dniKalend, dniRobocze, godzRobocze, trybUdzielenia, opis10, zawiesza, lLMMDD, anulowanie, dataAnul, nrAbsAnul, nrDokumentu, syDokumentu, wniosekData, wniosekAkceptacja, wniosekDataAkcept, wniosekOperAkcept, dCiagAbsencji, dCiagOkresZas, dCiagPodstawy, nazwiskoImieCzR, pokrewienstwoCzR, dataUrodzCzR, podstawaPrawna, oper, dataCzas from KPAbsenc", "KPAbsenc", ds);
            // The key on TypUmowy, NrEwid and NrAbsencji lets callers find rows with Rows.Find and
            // merge changes by key. Column lookup by name ignores case when it is unambiguous, so
            // these names match the lower-case aliases in the SELECT. If the table already holds
            // two rows with the same three values, setting the key throws.
            ds.Tables["KPAbsenc"].PrimaryKey = new DataColumn[] { ds.Tables["KPAbsenc"].Columns["TypUmowy"], ds.Tables["KPAbsenc"].Columns["NrEwid"], ds.Tables["KPAbsenc"].Columns["NrAbsencji"] };
            return ds;
        }

        /// <summary>
        /// Reads one absence by its three-part key. It returns null when no row matches; otherwise
        /// it returns the first row, converted by DataRow2KPAbsenc.
        /// </summary>
        public static KPAbsenc DajObiekt(char?   typUmowy, int?   nrEwid, int?   nrAbsencji)
        {
            // Each parameter is a triple of value, DbType and size. A null key part is sent as
            // DBNull.Value. Under the default ANSI_NULLS setting, equality with NULL is never
            // true, so such a call finds no row and returns null.
            DataTable dt = baza.PolDajDT_DA("select typUmowy, nrEwid, nrAbsencji, nrUmowy, podstDodat, kodAbsencji, dataOd, dataDo, godzinowa, godzRozpocz, godzZakoncz, wyPrywatne, dniKalend, dniRobocze, godzRobocze, trybUdzielenia, opis10, zawiesza, lLMMDD, anulowanie, dataAnul, nrAbsAnul, nrDokumentu, syDokumentu, wniosekData, wniosekAkceptacja, wniosekDataAkcept, wniosekOperAkcept, dCiagAbsencji, dCiagOkresZas, dCiagPodstawy, nazwiskoImieCzR, pokrewienstwoCzR, dataUrodzCzR, podstawaPrawna, oper, dataCzas from KPAbsenc where TypUmowy=@0 AND NrEwid=@1 AND NrAbsencji=@2",
                                            typUmowy == null ? DBNull.Value : (object)typUmowy, DbType.StringFixedLength, (typUmowy != null) ? 1 : 1, nrEwid == null ? DBNull.Value : (object)nrEwid, DbType.Int32, (nrEwid != null) ? 4 : 1, nrAbsencji == null ? DBNull.Value : (object)nrAbsencji, DbType.Int32, (nrAbsencji != null) ? 4 : 1);
            KPAbsenc kpabsenc = null;
            if (dt.Rows.Count > 0)
            {
                kpabsenc = DataRow2KPAbsenc(dt.Rows[0]);
            }
            return kpabsenc;
        }
        #endregion Metody statyczne

        /// <summary>
        /// Counts rows with the given key and reports whether there is at least one. It builds its
        /// parameters the same way as DajObiekt, so a null key part gives false.
        /// </summary>
        public static bool CzyIstnieje(char?   typUmowy, int?   nrEwid, int?   nrAbsencji)
        {
            string cmd = "select count(*) from KPAbsenc where TypUmowy=@0 AND NrEwid=@1 AND NrAbsencji=@2";
            int i = baza.PolDajInt(cmd, typUmowy == null ? DBNull.Value : (object)typUmowy, DbType.StringFixedLength, (typUmowy != null) ? 1 : 1, nrEwid == null ? DBNull.Value : (object)nrEwid, DbType.Int32, (nrEwid != null) ? 4 : 1, nrAbsencji == null ? DBNull.Value : (object)nrAbsencji, DbType.Int32, (nrAbsencji != null) ? 4 : 1);
            return i > 0 ? true : false;
        }

    #region Operacje na bazie danych
        /// <summary>
        /// Inserts the object as a new row under its own TypUmowy, NrEwid and NrAbsencji; unlike
        /// DopiszMod, it does not choose a number. The Oper column gets upr.Login and DataCzas gets
        /// the server clock through GetDate(), so the object's own oper and dataCzas are not
        /// written.
        /// </summary>
        public bool Dopisz()
        {
            string cmd = "insert into KPAbsenc(" +
                                           "TypUmowy, " +
                                           "NrEwid, " +
                                           "NrAbsencji, " +
                                           "NrUmowy, " +
                                           "PodstDodat, " +
                                           "KodAbsencji, " +
                                           "DataOd, " +
                                           "DataDo, " +
                                           "Godzinowa, " +
                                           "GodzRozpocz, " +
                                           "GodzZakoncz, " +
                                           "WyPrywatne, " +
                                           "DniKalend, " +
                                           "DniRobocze, " +
                                           "GodzRobocze, " +
                                           "TrybUdzielenia, " +
                                           "Opis10, " +
                                           "Zawiesza, " +
                                           "LLMMDD, " +
                                           "Anulowanie, " +
                                           "DataAnul, " +
                                           "NrAbsAnul, " +
                                           "NrDokumentu, " +
                                           "SyDokumentu, " +
                                           "WniosekData, " +
                                           "WniosekAkceptacja, " +
                                           "WniosekDataAkcept, " +
                                           "WniosekOperAkcept, " +
                                           "DCiagAbsencji, " +
                                           "DCiagOkresZas, " +
                                           "DCiagPodstawy, " +
                                           "NazwiskoImieCzR, " +
                                           "PokrewienstwoCzR, " +
                                           "DataUrodzCzR, " +
                                           "PodstawaPrawna, " +
                                           "Oper, " +
                                           "DataCzas) values (" +
                                           "@0, @1, @2, @3, @4, @5, @6, @7, @8, @9, @10, @11, @12, @13, @14, @15, @16, @17, @18, @19, @20, @21, @22, @23, @24, @25, @26, @27, @28, @29, @30, @31, @32, @33, @34, @35, GetDate())";
            // The 36 triples map one to one onto @0 to @35 in column order. Adding or removing a
            // column means changing the column list, the placeholders and this argument list
            // together. Null strings become DBNull with size 1; non-null strings use their length
            // as the size.
            baza.PolBezW(cmd,
                                                                    typUmowy == null ? DBNull.Value : (object)typUmowy, DbType.StringFixedLength, (typUmowy != null) ? 1 : 1,
                                                                  nrEwid == null ? DBNull.Value : (object)nrEwid, DbType.Int32, (nrEwid != null) ? 4 : 1,
                                                                  nrAbsencji == null ? DBNull.Value : (object)nrAbsencji, DbType.Int32, (nrAbsencji != null) ? 4 : 1,
                                                                  nrUmowy ?? (object)DBNull.Value, DbType.AnsiString, nrUmowy == null ? 1 : nrUmowy.Length,
                                                                  podstDodat == null ? DBNull.Value : (object)podstDodat, DbType.StringFixedLength, (podstDodat != null) ? 1 : 1,
                                                                  kodAbsencji ?? (object)DBNull.Value, DbType.AnsiString, kodAbsencji == null ? 1 : kodAbsencji.Length,
                                                                  dataOd == null ? DBNull.Value : (object)dataOd, DbType.DateTime, (dataOd != null) ? 4 : 1,
                                                                  dataDo == null ? DBNull.Value : (object)dataDo, DbType.DateTime, (dataDo != null) ? 4 : 1,
                                                                  godzinowa == null ? DBNull.Value : (object)godzinowa, DbType.Boolean, (godzinowa != null) ? 1 : 1,
                                                                  godzRozpocz == null ? DBNull.Value : (object)godzRozpocz, DbType.DateTime, (godzRozpocz != null) ? 4 : 1,
                                                                  godzZakoncz == null ? DBNull.Value : (object)godzZakoncz, DbType.DateTime, (godzZakoncz != null) ? 4 : 1,
                                                                  wyPrywatne == null ? DBNull.Value : (object)wyPrywatne, DbType.Boolean, (wyPrywatne != null) ? 1 : 1,
                                                                  dniKalend == null ? DBNull.Value : (object)dniKalend, DbType.Int16, (dniKalend != null) ? 2 : 1,
                                                                  dniRobocze == null ? DBNull.Value : (object)dniRobocze, DbType.Int16, (dniRobocze != null) ? 2 : 1,
                                                                  new Bazy.Paczka(godzRobocze == null ? DBNull.Value : (object)godzRobocze, 10, 2), DbType.Decimal, 5,
                                                                  trybUdzielenia == null ? DBNull.Value : (object)trybUdzielenia, DbType.StringFixedLength, (trybUdzielenia != null) ? 1 : 1,
                                                                  opis10 ?? (object)DBNull.Value, DbType.AnsiString, opis10 == null ? 1 : opis10.Length,
                                                                  zawiesza == null ? DBNull.Value : (object)zawiesza, DbType.StringFixedLength, (zawiesza != null) ? 1 : 1,
                                                                  lLMMDD ?? (object)DBNull.Value, DbType.AnsiString, lLMMDD == null ? 1 : lLMMDD.Length,
                                                                  anulowanie == null ? DBNull.Value : (object)anulowanie, DbType.Boolean, (anulowanie != null) ? 1 : 1,
                                                                  dataAnul == null ? DBNull.Value : (object)dataAnul, DbType.DateTime, (dataAnul != null) ? 4 : 1,
                                                                  nrAbsAnul == null ? DBNull.Value : (object)nrAbsAnul, DbType.Int32, (nrAbsAnul != null) ? 4 : 1,
                                                                  nrDokumentu ?? (object)DBNull.Value, DbType.AnsiString, nrDokumentu == null ? 1 : nrDokumentu.Length,
                                                                  syDokumentu ?? (object)DBNull.Value, DbType.AnsiString, syDokumentu == null ? 1 : syDokumentu.Length,
                                                                  wniosekData == null ? DBNull.Value : (object)wniosekData, DbType.DateTime, (wniosekData != null) ? 4 : 1,
                                                                  wniosekAkceptacja == null ? DBNull.Value : (object)wniosekAkceptacja, DbType.Boolean, (wniosekAkceptacja != null) ? 1 : 1,
                                                                  wniosekDataAkcept == null ? DBNull.Value : (object)wniosekDataAkcept, DbType.DateTime, (wniosekDataAkcept != null) ? 4 : 1,
                                                                  wniosekOperAkcept ?? (object)DBNull.Value, DbType.AnsiString, wniosekOperAkcept == null ? 1 : wniosekOperAkcept.Length,
                                                                  dCiagAbsencji == null ? DBNull.Value : (object)dCiagAbsencji, DbType.DateTime, (dCiagAbsencji != null) ? 4 : 1,
                                                                  dCiagOkresZas == null ? DBNull.Value : (object)dCiagOkresZas, DbType.DateTime, (dCiagOkresZas != null) ? 4 : 1,
                                                                  dCiagPodstawy == null ? DBNull.Value : (object)dCiagPodstawy, DbType.DateTime, (dCiagPodstawy != null) ? 4 : 1,
                                                                  nazwiskoImieCzR ?? (object)DBNull.Value, DbType.AnsiString, nazwiskoImieCzR == null ? 1 : nazwiskoImieCzR.Length,
                                                                  pokrewienstwoCzR == null ? DBNull.Value : (object)pokrewienstwoCzR, DbType.StringFixedLength, (pokrewienstwoCzR != null) ? 1 : 1,
                                                                  dataUrodzCzR == null ? DBNull.Value : (object)dataUrodzCzR, DbType.DateTime, (dataUrodzCzR != null) ? 4 : 1,
                                                                  podstawaPrawna ?? (object)DBNull.Value, DbType.AnsiString, podstawaPrawna == null ? 1 : podstawaPrawna.Length,
                                                          upr.Login, DbType.AnsiString, upr.Login.Length);
            // Returns true once PolBezW has returned. A failed insert reaches the caller only as
            // an exception from PolBezW.
            return true;
        }

        /// <summary>
        /// Overwrites every column of the row whose key equals the object's current key. As in
        /// Dopisz, Oper gets upr.Login and DataCzas gets GetDate(), not the object's values.
        /// </summary>
        public bool Modyfikuj()
        {
            // The key columns also appear in the SET list, but @0 to @2 and @36 to @38 receive the
            // same three field values. The statement therefore rewrites the row it finds and never
            // moves it to a new key. Changing a key field on the object makes it update whichever
            // row has the new key, or no row at all.
            string cmd = "update KPAbsenc set TypUmowy=@0, NrEwid=@1, NrAbsencji=@2, NrUmowy=@3, PodstDodat=@4, KodAbsencji=@5, DataOd=@6, DataDo=@7, Godzinowa=@8, GodzRozpocz=@9, GodzZakoncz=@10, WyPrywatne=@11, DniKalend=@12, DniRobocze=@13, GodzRobocze=@14, TrybUdzielenia=@15, Opis10=@16, Zawiesza=@17, LLMMDD=@18, Anulowanie=@19, DataAnul=@20, NrAbsAnul=@21, NrDokumentu=@22, SyDokumentu=@23, WniosekData=@24, WniosekAkceptacja=@25, WniosekDataAkcept=@26, WniosekOperAkcept=@27, DCiagAbsencji=@28, DCiagOkresZas=@29, DCiagPodstawy=@30, NazwiskoImieCzR=@31, PokrewienstwoCzR=@32, DataUrodzCzR=@33, PodstawaPrawna=@34, Oper=@35, DataCzas=GetDate() where TypUmowy=@36 and NrEwid=@37 and NrAbsencji=@38";
            // Reuses Dopisz's 36 triples for @0 to @35, then sends the key again for the WHERE
            // placeholders @36 to @38.
            baza.PolBezW(cmd,
                                                                    typUmowy == null ? DBNull.Value : (object)typUmowy, DbType.StringFixedLength, (typUmowy != null) ? 1 : 1,
                                                                  nrEwid == null ? DBNull.Value : (object)nrEwid, DbType.Int32, (nrEwid != null) ? 4 : 1,
                                                                  nrAbsencji == null ? DBNull.Value : (object)nrAbsencji, DbType.Int32, (nrAbsencji != null) ? 4 : 1,
                                                                  nrUmowy ?? (object)DBNull.Value, DbType.AnsiString, nrUmowy == null ? 1 : nrUmowy.Length,
                                                                  podstDodat == null ? DBNull.Value : (object)podstDodat, DbType.StringFixedLength, (podstDodat != null) ? 1 : 1,
                                                                  kodAbsencji ?? (object)DBNull.Value, DbType.AnsiString, kodAbsencji == null ? 1 : kodAbsencji.Length,
                                                                  dataOd == null ? DBNull.Value : (object)dataOd, DbType.DateTime, (dataOd != null) ? 4 : 1,
                                                                  dataDo == null ? DBNull.Value : (object)dataDo, DbType.DateTime, (dataDo != null) ? 4 : 1,
                                                                  godzinowa == null ? DBNull.Value : (object)godzinowa, DbType.Boolean, (godzinowa != null) ? 1 : 1,
                                                                  godzRozpocz == null ? DBNull.Value : (object)godzRozpocz, DbType.DateTime, (godzRozpocz != null) ? 4 : 1,
                                                                  godzZakoncz == null ? DBNull.Value : (object)godzZakoncz, DbType.DateTime, (godzZakoncz != null) ? 4 : 1,
                                                                  wyPrywatne == null ? DBNull.Value : (object)wyPrywatne, DbType.Boolean, (wyPrywatne != null) ? 1 : 1,
                                                                  dniKalend == null ? DBNull.Value : (object)dniKalend, DbType.Int16, (dniKalend != null) ? 2 : 1,
                                                                  dniRobocze == null ? DBNull.Value : (object)dniRobocze, DbType.Int16, (dniRobocze != null) ? 2 : 1,
                                                                  new Bazy.Paczka(godzRobocze == null ? DBNull.Value : (object)godzRobocze, 10, 2), DbType.Decimal, 5,
                                                                  trybUdzielenia == null ? DBNull.Value : (object)trybUdzielenia, DbType.StringFixedLength, (trybUdzielenia != null) ? 1 : 1,
                                                                  opis10 ?? (object)DBNull.Value, DbType.AnsiString, opis10 == null ? 1 : opis10.Length,
                                                                  zawiesza == null ? DBNull.Value : (object)zawiesza, DbType.StringFixedLength, (zawiesza != null) ? 1 : 1,
                                                                  lLMMDD ?? (object)DBNull.Value, DbType.AnsiString, lLMMDD == null ? 1 : lLMMDD.Length,
                                                                  anulowanie == null ? DBNull.Value : (object)anulowanie, DbType.Boolean, (anulowanie != null) ? 1 : 1,
                                                                  dataAnul == null ? DBNull.Value : (object)dataAnul, DbType.DateTime, (dataAnul != null) ? 4 : 1,
                                                                  nrAbsAnul == null ? DBNull.Value : (object)nrAbsAnul, DbType.Int32, (nrAbsAnul != null) ? 4 : 1,
                                                                  nrDokumentu ?? (object)DBNull.Value, DbType.AnsiString, nrDokumentu == null ? 1 : nrDokumentu.Length,
                                                                  syDokumentu ?? (object)DBNull.Value, DbType.AnsiString, syDokumentu == null ? 1 : syDokumentu.Length,
                                                                  wniosekData == null ? DBNull.Value : (object)wniosekData, DbType.DateTime, (wniosekData != null) ? 4 : 1,
                                                                  wniosekAkceptacja == null ? DBNull.Value : (object)wniosekAkceptacja, DbType.Boolean, (wniosekAkceptacja != null) ? 1 : 1,
                                                                  wniosekDataAkcept == null ? DBNull.Value : (object)wniosekDataAkcept, DbType.DateTime, (wniosekDataAkcept != null) ? 4 : 1,
                                                                  wniosekOperAkcept ?? (object)DBNull.Value, DbType.AnsiString, wniosekOperAkcept == null ? 1 : wniosekOperAkcept.Length,
                                                                  dCiagAbsencji == null ? DBNull.Value : (object)dCiagAbsencji, DbType.DateTime, (dCiagAbsencji != null) ? 4 : 1,
                                                                  dCiagOkresZas == null ? DBNull.Value : (object)dCiagOkresZas, DbType.DateTime, (dCiagOkresZas != null) ? 4 : 1,
                                                                  dCiagPodstawy == null ? DBNull.Value : (object)dCiagPodstawy, DbType.DateTime, (dCiagPodstawy != null) ? 4 : 1,
                                                                  nazwiskoImieCzR ?? (object)DBNull.Value, DbType.AnsiString, nazwiskoImieCzR == null ? 1 : nazwiskoImieCzR.Length,
                                                                  pokrewienstwoCzR == null ? DBNull.Value : (object)pokrewienstwoCzR, DbType.StringFixedLength, (pokrewienstwoCzR != null) ? 1 : 1,
                                                                  dataUrodzCzR == null ? DBNull.Value : (object)dataUrodzCzR, DbType.DateTime, (dataUrodzCzR != null) ? 4 : 1,
                                                                  podstawaPrawna ?? (object)DBNull.Value, DbType.AnsiString, podstawaPrawna == null ? 1 : podstawaPrawna.Length,
                                                          upr.Login, DbType.AnsiString, upr.Login.Length,
                                                                  typUmowy == null ? DBNull.Value : (object)typUmowy, DbType.StringFixedLength, (typUmowy != null) ? 1 : 1,
                                                                  nrEwid == null ? DBNull.Value : (object)nrEwid, DbType.Int32, (nrEwid != null) ? 4 : 1,
                                                                  nrAbsencji == null ? DBNull.Value : (object)nrAbsencji, DbType.Int32, (nrAbsencji != null) ? 4 : 1);
            // Returns true even when no row matched the key, since an UPDATE that touches nothing
            // is not an error in SQL.
            return true;
        }

        /// <summary>
        /// Deletes the row with the object's key inside a transaction. It first runs Modyfikuj, so
        /// the row's last Oper and DataCzas are written just before it is removed.
        /// </summary>
        public bool Usun()
        {
            baza.OtworzPolaczenie();
            // OtworzTransakcje reports whether this call started the transaction. Only then does
            // Usun commit or roll back and close the connection. When it returns false, the
            // transaction already open around the call decides the outcome.
            bool czyOtwarlem = baza.OtworzTransakcje();
            // These two assignments change only the object. Modyfikuj writes upr.Login and the
            // server's GetDate() to the row, so dataCzas here holds the client clock, not the
            // stored value.
            oper = upr.Login;
            dataCzas = DateTime.Now;
            try
            {
                // The UPDATE and the DELETE share one transaction. When Usun owns that
                // transaction, a failed delete also rolls back this update.
                Modyfikuj();
                baza.PolBezW("delete from KPAbsenc where TypUmowy=@0 and NrEwid=@1 and NrAbsencji=@2 ",
                                                                    typUmowy == null ? DBNull.Value : (object)typUmowy, DbType.StringFixedLength, (typUmowy != null) ? 1 : 1,
                                                                  nrEwid == null ? DBNull.Value : (object)nrEwid, DbType.Int32, (nrEwid != null) ? 4 : 1,
                                                                  nrAbsencji == null ? DBNull.Value : (object)nrAbsencji, DbType.Int32, (nrAbsencji != null) ? 4 : 1);
                if (czyOtwarlem)
                {
                  baza.ZamknijTransakcje(true);
                  baza.ZamknijPolaczenie();
                }
            }
            catch (Exception e)
            {
              // On any failure, the transaction is rolled back only if this call opened it. The
              // exception is then rethrown, so the caller still sees the error.
              if (czyOtwarlem)
              {
                baza.ZamknijTransakcje(false);
                baza.ZamknijPolaczenie();
              }
              throw e;
            }

            return true;
        }
    #endregion Operacje na bazie danych

        /// <summary>
        /// Builds a KPAbsenc from any DataRow whose columns carry the table's names, such as rows
        /// from the SELECT * queries below. Each column is read in its own try block. A missing
        /// column or a value that fails to parse leaves that field at the constructor default,
        /// while the other fields still load. DBNull becomes null. Even a null dr yields an object
        /// holding only defaults, because each failing read is swallowed.
        /// </summary>
        public static KPAbsenc DataRow2KPAbsenc(DataRow dr)
        {
            try
            {
                KPAbsenc kpabsenc = new KPAbsenc();
                // Char columns take the first character of their text. For an empty string the
                // index throws, the catch swallows it, and the field keeps '\0' from the
                // constructor.
                try { kpabsenc.typUmowy = !dr.IsNull("TypUmowy") ? (char?)dr["TypUmowy"].ToString()[0] : null; }
                catch { }
                // Numbers go through ToString and int.Parse. A value too large for int throws
                // OverflowException, which leaves the default 0.
                try { kpabsenc.nrEwid = !dr.IsNull("NrEwid") ? (int?)int.Parse(dr["NrEwid"].ToString()) : null; }
                catch { }
                try { kpabsenc.nrAbsencji = !dr.IsNull("NrAbsencji") ? (int?)int.Parse(dr["NrAbsencji"].ToString()) : null; }
                catch { }
                try { kpabsenc.nrUmowy = !dr.IsNull("NrUmowy") ? dr["NrUmowy"].ToString() : null; }
                catch { }
                try { kpabsenc.podstDodat = !dr.IsNull("PodstDodat") ? (char?)dr["PodstDodat"].ToString()[0] : null; }
                catch { }
                try { kpabsenc.kodAbsencji = !dr.IsNull("KodAbsencji") ? dr["KodAbsencji"].ToString() : null; }
                catch { }
                // Dates are turned into text and parsed back with DateTime.Parse under the current
                // culture. The general format holds whole seconds only, so any fraction of a
                // second in the stored value is not carried into the field.
                try { kpabsenc.dataOd = !dr.IsNull("DataOd") ? (DateTime?)DateTime.Parse(dr["DataOd"].ToString()) : null; }
                catch { }
                try { kpabsenc.dataDo = !dr.IsNull("DataDo") ? (DateTime?)DateTime.Parse(dr["DataDo"].ToString()) : null; }
                catch { }
                // Bit columns render as "True" or "False", which bool.Parse accepts. Any other
                // text leaves the constructor's false.
                try { kpabsenc.godzinowa = !dr.IsNull("Godzinowa") ? (bool?)bool.Parse(dr["Godzinowa"].ToString()) : null; }
                catch { }
                try { kpabsenc.godzRozpocz = !dr.IsNull("GodzRozpocz") ? (DateTime?)DateTime.Parse(dr["GodzRozpocz"].ToString()) : null; }
                catch { }
                try { kpabsenc.godzZakoncz = !dr.IsNull("GodzZakoncz") ? (DateTime?)DateTime.Parse(dr["GodzZakoncz"].ToString()) : null; }
                catch { }
                try { kpabsenc.wyPrywatne = !dr.IsNull("WyPrywatne") ? (bool?)bool.Parse(dr["WyPrywatne"].ToString()) : null; }
                catch { }
                try { kpabsenc.dniKalend = !dr.IsNull("DniKalend") ? (int?)int.Parse(dr["DniKalend"].ToString()) : null; }
                catch { }
                try { kpabsenc.dniRobocze = !dr.IsNull("DniRobocze") ? (int?)int.Parse(dr["DniRobocze"].ToString()) : null; }
                catch { }
                // decimal.Parse reads the column's text in the current culture, the same culture
                // ToString used to produce it.
                try { kpabsenc.godzRobocze = !dr.IsNull("GodzRobocze") ? (decimal?)decimal.Parse(dr["GodzRobocze"].ToString()) : null; }
                catch { }
                try { kpabsenc.trybUdzielenia = !dr.IsNull("TrybUdzielenia") ? (char?)dr["TrybUdzielenia"].ToString()[0] : null; }
                catch { }
                try { kpabsenc.opis10 = !dr.IsNull("Opis10") ? dr["Opis10"].ToString() : null; }
                catch { }
                try { kpabsenc.zawiesza = !dr.IsNull("Zawiesza") ? (char?)dr["Zawiesza"].ToString()[0] : null; }
                catch { }
                try { kpabsenc.lLMMDD = !dr.IsNull("LLMMDD") ? dr["LLMMDD"].ToString() : null; }
                catch { }
                try { kpabsenc.anulowanie = !dr.IsNull("Anulowanie") ? (bool?)bool.Parse(dr["Anulowanie"].ToString()) : null; }
                catch { }
                try { kpabsenc.dataAnul = !dr.IsNull("DataAnul") ? (DateTime?)DateTime.Parse(dr["DataAnul"].ToString()) : null; }
                catch { }
                try { kpabsenc.nrAbsAnul = !dr.IsNull("NrAbsAnul") ? (int?)int.Parse(dr["NrAbsAnul"].ToString()) : null; }
                catch { }
                try { kpabsenc.nrDokumentu = !dr.IsNull("NrDokumentu") ? dr["NrDokumentu"].ToString() : null; }
                catch { }
                try { kpabsenc.syDokumentu = !dr.IsNull("SyDokumentu") ? dr["SyDokumentu"].ToString() : null; }
                catch { }
                try { kpabsenc.wniosekData = !dr.IsNull("WniosekData") ? (DateTime?)DateTime.Parse(dr["WniosekData"].ToString()) : null; }
                catch { }
                try { kpabsenc.wniosekAkceptacja = !dr.IsNull("WniosekAkceptacja") ? (bool?)bool.Parse(dr["WniosekAkceptacja"].ToString()) : null; }
                catch { }
                try { kpabsenc.wniosekDataAkcept = !dr.IsNull("WniosekDataAkcept") ? (DateTime?)DateTime.Parse(dr["WniosekDataAkcept"].ToString()) : null; }
                catch { }
                try { kpabsenc.wniosekOperAkcept = !dr.IsNull("WniosekOperAkcept") ? dr["WniosekOperAkcept"].ToString() : null; }
                catch { }
                try { kpabsenc.dCiagAbsencji = !dr.IsNull("DCiagAbsencji") ? (DateTime?)DateTime.Parse(dr["DCiagAbsencji"].ToString()) : null; }
                catch { }
                try { kpabsenc.dCiagOkresZas = !dr.IsNull("DCiagOkresZas") ? (DateTime?)DateTime.Parse(dr["DCiagOkresZas"].ToString()) : null; }
                catch { }
                try { kpabsenc.dCiagPodstawy = !dr.IsNull("DCiagPodstawy") ? (DateTime?)DateTime.Parse(dr["DCiagPodstawy"].ToString()) : null; }
                catch { }
                try { kpabsenc.nazwiskoImieCzR = !dr.IsNull("NazwiskoImieCzR") ? dr["NazwiskoImieCzR"].ToString() : null; }
                catch { }
                try { kpabsenc.pokrewienstwoCzR = !dr.IsNull("PokrewienstwoCzR") ? (char?)dr["PokrewienstwoCzR"].ToString()[0] : null; }
                catch { }
                try { kpabsenc.dataUrodzCzR = !dr.IsNull("DataUrodzCzR") ? (DateTime?)DateTime.Parse(dr["DataUrodzCzR"].ToString()) : null; }
                catch { }
                try { kpabsenc.podstawaPrawna = !dr.IsNull("PodstawaPrawna") ? dr["PodstawaPrawna"].ToString() : null; }
                catch { }
                try { kpabsenc.oper = !dr.IsNull("Oper") ? dr["Oper"].ToString() : null; }
                catch { }
                try { kpabsenc.dataCzas = !dr.IsNull("DataCzas") ? (DateTime?)DateTime.Parse(dr["DataCzas"].ToString()) : null; }
                catch { }
                return kpabsenc;
            }
            catch
            {
                // Returns null if anything outside the per-column try blocks throws.
                return null;
            } // eof try
        }

        /// <summary>
        /// Returns the index of the first row in dt whose TypUmowy, NrEwid and NrAbsencji text
        /// equals that of x, or -1 for a null x or no match. The comparison uses ToString, so a
        /// null field (empty text) matches a DBNull cell (also empty text). A char '\0' renders as
        /// a one-character string and does not match an empty cell.
        /// </summary>
        public static int SzukajPozWDT(KPAbsenc x, DataTable dt)
        {
            if (x == null) return -1;
            int i = 0;
            for (; i < dt.Rows.Count; i++)
            {
                // A key part that differs skips to the next row. Reaching break means all three
                // parts matched, and i is left at that row.
                if (dt.Rows[i]["TypUmowy"].ToString() != x.typUmowy.ToString()) continue;
                if (dt.Rows[i]["NrEwid"].ToString() != x.nrEwid.ToString()) continue;
                if (dt.Rows[i]["NrAbsencji"].ToString() != x.nrAbsencji.ToString()) continue;
                break;
            }
            // If the loop ran to the end without break, i equals Rows.Count and -1 is returned.
            if (i != dt.Rows.Count)
                return i;
            return -1;
        }

        /// <summary>
        /// Finds the first row whose named column, as text, equals wartKolumny, and converts it
        /// with DataRow2KPAbsenc. It returns null when nothing matches and also on any exception,
        /// such as an unknown column name or a null dt.
        /// </summary>
        public static KPAbsenc SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt)
        {
            try
            {
                int i = 0;
                for (; i < dt.Rows.Count; i++)
                {
                    // The match is exact and case-sensitive on the ToString form. For a date
                    // column, wartKolumny must therefore be written in the current culture's
                    // general format.
                    if (dt.Rows[i][nazwaKolumny].ToString() != wartKolumny) continue;
                    break;
                }
                if (i == dt.Rows.Count)
                    return null;
                else
                    return DataRow2KPAbsenc(dt.Rows[i]);
            }
            catch { return null; }
        }

        #region IKlasaDziedzinowa Members

        /// <summary>
        /// The four IKlasaDziedzinowa members return fixed values and ignore klucz: null here, then
        /// false, an empty description and an empty key.
        /// </summary>
        public Infra.Standardy.IKlasaDziedzinowa I_PobierzObiekt(string klucz)
        {
            return null;
        }

        public bool I_SprawdzPoprawnosc(string klucz)
        {
            return false;
        }

        public string I_PobierzOpis(string klucz)
        {
            return "";
        }

        public string I_DajKlucz()
        {
            return "";
        }

        #endregion
        #region Konstruktory

        /// <summary>
        /// Sets the key and the absence code; every other field keeps the same defaults as the
        /// parameterless constructor.
        /// </summary>
        public KPAbsenc(char typumowy, int nrewid, int nrabsencji, string kodabsencji)
        {
            this.typUmowy = '\0';
            this.nrEwid = 0;
            this.nrAbsencji = 0;
            this.nrUmowy = "";
            this.podstDodat = '\0';
            this.kodAbsencji = "";
            this.dataOd = DateTime.MinValue;
            this.dataDo = DateTime.MinValue;
            this.godzinowa = false;
            this.godzRozpocz = DateTime.MinValue;
            this.godzZakoncz = DateTime.MinValue;
            this.wyPrywatne = false;
            this.dniKalend = 0;
            this.dniRobocze = 0;
            this.godzRobocze = new decimal();
            this.trybUdzielenia = '\0';
            this.opis10 = "";
            this.zawiesza = '\0';
            this.lLMMDD = "";
            this.anulowanie = false;
            this.nrAbsAnul = 0;
            this.nrDokumentu = "";
            this.syDokumentu = "";
            this.wniosekAkceptacja = false;
            this.wniosekOperAkcept = "";
            this.nazwiskoImieCzR = "";
            this.pokrewienstwoCzR = '\0';
            this.podstawaPrawna = "";
            this.oper = "";
            this.dataCzas = DateTime.MinValue;

            this.typUmowy = typumowy;
            this.nrEwid = nrewid;
            this.nrAbsencji = nrabsencji;
            this.kodAbsencji = kodabsencji;
        }


        /// <summary>
        /// Copies every field of kpabsenc. All fields are nullable value types or immutable
        /// strings, so the copy shares no mutable state with the source. A null argument throws
        /// NullReferenceException at the first read.
        /// </summary>
        public KPAbsenc(KPAbsenc kpabsenc)
        {
            typUmowy = '\0';
            nrEwid = 0;
            nrAbsencji = 0;
            nrUmowy = "";
            podstDodat = '\0';
            kodAbsencji = "";
            dataOd = DateTime.MinValue;
            dataDo = DateTime.MinValue;
            godzinowa = false;
            godzRozpocz = DateTime.MinValue;
            godzZakoncz = DateTime.MinValue;
            wyPrywatne = false;
            dniKalend = 0;
            dniRobocze = 0;
            godzRobocze = new decimal();
            trybUdzielenia = '\0';
            opis10 = "";
            zawiesza = '\0';
            lLMMDD = "";
            anulowanie = false;
            nrAbsAnul = 0;
            nrDokumentu = "";
            syDokumentu = "";
            wniosekAkceptacja = false;
            wniosekOperAkcept = "";
            nazwiskoImieCzR = "";
            pokrewienstwoCzR = '\0';
            podstawaPrawna = "";
            oper = "";
            dataCzas = DateTime.MinValue;

            this.typUmowy = kpabsenc.typUmowy;
            this.nrEwid = kpabsenc.nrEwid;
            this.nrAbsencji = kpabsenc.nrAbsencji;
            this.nrUmowy = kpabsenc.nrUmowy;
            this.podstDodat = kpabsenc.podstDodat;
            this.kodAbsencji = kpabsenc.kodAbsencji;
            this.dataOd = kpabsenc.dataOd;
            this.dataDo = kpabsenc.dataDo;
            this.godzinowa = kpabsenc.godzinowa;
            this.godzRozpocz = kpabsenc.godzRozpocz;
            this.godzZakoncz = kpabsenc.godzZakoncz;
            this.wyPrywatne = kpabsenc.wyPrywatne;
            this.dniKalend = kpabsenc.dniKalend;
            this.dniRobocze = kpabsenc.dniRobocze;
            this.godzRobocze = kpabsenc.godzRobocze;
            this.trybUdzielenia = kpabsenc.trybUdzielenia;
            this.opis10 = kpabsenc.opis10;
            this.zawiesza = kpabsenc.zawiesza;
            this.lLMMDD = kpabsenc.lLMMDD;
            this.anulowanie = kpabsenc.anulowanie;
            this.dataAnul = kpabsenc.dataAnul;
            this.nrAbsAnul = kpabsenc.nrAbsAnul;
            this.nrDokumentu = kpabsenc.nrDokumentu;
            this.syDokumentu = kpabsenc.syDokumentu;
            this.wniosekData = kpabsenc.wniosekData;
            this.wniosekAkceptacja = kpabsenc.wniosekAkceptacja;
            this.wniosekDataAkcept = kpabsenc.wniosekDataAkcept;
            this.wniosekOperAkcept = kpabsenc.wniosekOperAkcept;
            this.dCiagAbsencji = kpabsenc.dCiagAbsencji;
            this.dCiagOkresZas = kpabsenc.dCiagOkresZas;
            this.dCiagPodstawy = kpabsenc.dCiagPodstawy;
            this.dataUrodzCzR = kpabsenc.dataUrodzCzR;
            this.nazwiskoImieCzR = kpabsenc.nazwiskoImieCzR;
            this.pokrewienstwoCzR = kpabsenc.pokrewienstwoCzR;
            this.podstawaPrawna = kpabsenc.podstawaPrawna;
            this.oper = kpabsenc.oper;
            this.dataCzas = kpabsenc.dataCzas;
        }    

    #endregion Konstruktory

    #region Metody statyczne

        /// <summary>
        /// Finds an absence by contract number, contract type, employee number and exact start
        /// date, optionally also by podstdod. It returns the first matching row or null. DataOd is
        /// compared with =, so dataAbsenc must carry the same time of day as the stored value.
        /// </summary>
        public static KPAbsenc DajObiekt(string nrUmowy, char typUmowy, int nrEwid, DateTime dataAbsenc, char podstdod = '\0')
        {
            string cmd = "select typUmowy, nrEwid, nrAbsencji, nrUmowy, podstDodat, kodAbsencji, dataOd, dataDo, godzinowa, godzRozpocz, godzZakoncz, wyPrywatne, dniKalend, dniRobocze, godzRobocze, trybUdzielenia, opis10, zawiesza, " +
        "lLMMDD, anulowanie, dataAnul, nrAbsAnul, nrDokumentu, syDokumentu, wniosekData, wniosekAkceptacja, wniosekDataAkcept, wniosekOperAkcept, dCiagAbsencji, dCiagOkresZas, dCiagPodstawy, " +
        "nazwiskoImieCzR, pokrewienstwoCzR, dataUrodzCzR, podstawaPrawna, oper, dataCzas " +
        "from KPAbsenc where TypUmowy=@0 AND NrUmowy=@1 AND NrEwid=@2 AND DataOd=@3"; 

            // The default '\0' means no filter on PodstDodat; any other value adds the @4
            // condition.
            if (podstdod != '\0')
            {
                cmd += " AND podstdodat = @4";
            }

            // The fifth triple is passed even when the SQL contains no @4. nrUmowy, unlike the
            // other parts, may be null; it is then sent as DBNull, which matches no row.
            DataTable dt = baza.PolDajDT_DA(cmd, typUmowy, DbType.StringFixedLength, 1, nrUmowy ?? (object)DBNull.Value, DbType.String, (nrUmowy == null) ? 1 : nrUmowy.Length, nrEwid, DbType.Int32, 4, dataAbsenc, DbType.DateTime, 4, podstdod, DbType.StringFixedLength, 1);
            KPAbsenc kpabsenc = null;
            if (dt.Rows.Count > 0)
            {
                kpabsenc = DataRow2KPAbsenc(dt.Rows[0]);
            }
            return kpabsenc;
        }

    #endregion Metody statyczne

    #region Operacje na bazie danych

        /// <summary>
        /// Inserts the object as a new row with NrAbsencji chosen on the server, and returns that
        /// row as read back, or null if nothing comes back. Unlike Dopisz, Oper and DataCzas come
        /// from the object's oper and dataCzas, and the object's nrAbsencji is ignored. nrUmowy,
        /// kodAbsencji, opis10, lLMMDD, nrDokumentu, syDokumentu, wniosekOperAkcept and oper must
        /// be non-null, because their Length is read.
        /// </summary>
        public DataRow DopiszMod()
        {
            // dataOd must have a value, since .Value throws InvalidOperationException on null. Its
            // year feeds both the document-number prefix and the @41 year filter.
            int rok = dataOd.Value.Year;
            // The symbol of the leave-request document kind decides whether a document number is
            // generated. It is also bound as @40.
            string symDok = ((SymbolOpis)RodzajDokumZrodl.WniosekUrlop).Symbol;

            // By default, NrDokumentu takes the caller's nrDokumentu through the @21 placeholder.
            string nrdok = "@21";
            // A number is generated only for a record that is not cancelled and whose syDokumentu
            // equals that symbol; anulowanie must be non-null, because .Value is read. In every
            // other case the SQL uses @21, so the object's nrDokumentu is stored as it is.
            if ((anulowanie.Value == false) && (syDokumentu == symDok))
            {
                // The number is built inside the INSERT from the highest NrDokumentu with the same
                // symbol and the same DataOd year. It takes characters 6 to 15, converts them to
                // int and adds one, then prefixes "yyyy/". For example, a top value of "2023/41"
                // gives "2023/42". With no rows the fallback '0000/0' yields "yyyy/1". The
                // ordering compares length first, so "2023/10" sorts above "2023/9".
                nrdok = "'" + rok.ToString("0") + "/'" +
                    "+ltrim(str(convert (int, substring (" +
                    "isnull ( " +
                    "(select top (1) t2.NrDokumentu from KPAbsenc as t2 " +
                    "where (t2.SyDokumentu = @40 and datepart(yyyy, t2.DataOd) = @41) " +
                    "order by len(t2.NrDokumentu) desc, t2.NrDokumentu desc), '0000/0' ), 6, 10) ) +1 ) )";
            }

            // The INSERT ... SELECT sets NrAbsencji to the highest existing number for the same
            // NrEwid and TypUmowy plus one, or 1 when the employee has none; for example, existing
            // numbers 1, 2 and 5 give 6. The second statement reads back the row with the highest
            // NrAbsencji for that pair, and this row is what the method returns.
            string cmd = "insert into KPAbsenc " +
    "(TypUmowy, NrEwid, NrAbsencji, NrUmowy, PodstDodat, KodAbsencji, DataOd, DataDo, Godzinowa, GodzRozpocz, GodzZakoncz, WyPrywatne, DniKalend, DniRobocze, GodzRobocze, TrybUdzielenia, Opis10, Zawiesza, LLMMDD, Anulowanie, DataAnul, NrAbsAnul, NrDokumentu, SyDokumentu, WniosekData, WniosekAkceptacja, WniosekDataAkcept, WniosekOperAkcept, DCiagAbsencji, DCiagOkresZas, DCiagPodstawy, nazwiskoImieCzR, pokrewienstwoCzR, dataUrodzCzR, podstawaPrawna, Oper, DataCzas) " +
    "select @0, @1, (select isnull(max(t1.NrAbsencji),0)+1 from KPAbsenc as t1 where (t1.NrEwid=@36 and t1.TypUmowy=@37)), @2, @3, @4, @5, @6, @7, @8, @9, @10, @11, @12, @13, @14, @15, @16, @17, @18, @19, @20, " +
    nrdok +
    ", @22, @23, @24, @25, @26, @27, @28, @29, @30, @31, @32, @33, @34, @35; " +
    "select top (1) * from KPAbsenc where NrEwid=@38 and TypUmowy=@39 order by NrAbsencji desc";

            // The 42 triples fill @0 to @41. @0 to @35 are the row values in column order without
            // NrAbsencji; @36 and @37 feed the NrAbsencji subquery; @38 and @39 feed the read-back
            // SELECT; @40 and @41 feed the document-number subquery. Several values are passed
            // directly rather than mapped to DBNull, so their positions must stay in step with the
            // column list.
            DataTable dt = baza.PolDajDT_DA(cmd, "KPAbsenc",
                                                             typUmowy, DbType.StringFixedLength, (typUmowy != null) ? 1 : 1,
                                                                  nrEwid, DbType.Int32, 4,
                                                                  nrUmowy, DbType.AnsiString, nrUmowy.Length,
                                                                  podstDodat, DbType.StringFixedLength, (podstDodat != null) ? 1 : 1,
                                                                  kodAbsencji, DbType.AnsiString, kodAbsencji.Length,
                                                                  dataOd, DbType.DateTime, 4,
                                                                  dataDo, DbType.DateTime, 4,
                                                                  godzinowa, DbType.Boolean, (godzinowa != null) ? 1 : 1,
                                                                  godzRozpocz, DbType.DateTime, 4,
                                                                  godzZakoncz, DbType.DateTime, 4,
                                                                  wyPrywatne, DbType.Boolean, (wyPrywatne != null) ? 1 : 1,
                                                                  dniKalend, DbType.Int16, 2,
                                                                  dniRobocze, DbType.Int16, 2,
                                                                  new Infra.Bazy.Paczka(godzRobocze, 10, 2), DbType.Decimal, 5,
                                                                  trybUdzielenia, DbType.StringFixedLength, (trybUdzielenia != null) ? 1 : 1,
                                                                  opis10, DbType.AnsiString, opis10.Length,
                                                                  zawiesza, DbType.StringFixedLength, (zawiesza != null) ? 1 : 1,
                                                                  lLMMDD, DbType.AnsiString, lLMMDD.Length,
                                                                  anulowanie, DbType.Boolean, (anulowanie != null) ? 1 : 1,
                                                                  dataAnul == null ? DBNull.Value : (object)dataAnul, DbType.DateTime, (dataAnul != null) ? 4 : 1,
                                                                  nrAbsAnul, DbType.Int32, 4,
                                                                  nrDokumentu, DbType.AnsiString, nrDokumentu.Length,
                                                                  syDokumentu, DbType.AnsiString, syDokumentu.Length,
                                                                  wniosekData == null ? DBNull.Value : (object)wniosekData, DbType.DateTime, (wniosekData != null) ? 4 : 1,
                                                                  wniosekAkceptacja, DbType.Boolean, (wniosekAkceptacja != null) ? 1 : 1,
                                                                  wniosekDataAkcept == null ? DBNull.Value : (object)wniosekDataAkcept, DbType.DateTime, (wniosekDataAkcept != null) ? 4 : 1,
                                                                  wniosekOperAkcept, DbType.AnsiString, wniosekOperAkcept.Length,
                                                                  dCiagAbsencji == null ? DBNull.Value : (object)dCiagAbsencji, DbType.DateTime, (dCiagAbsencji != null) ? 4 : 1,
                                                                  dCiagOkresZas == null ? DBNull.Value : (object)dCiagOkresZas, DbType.DateTime, (dCiagOkresZas != null) ? 4 : 1,
                                                                  dCiagPodstawy == null ? DBNull.Value : (object)dCiagPodstawy, DbType.DateTime, (dCiagPodstawy != null) ? 4 : 1,
                                                                  nazwiskoImieCzR ?? (object)DBNull.Value, DbType.AnsiString, nazwiskoImieCzR == null ? 1 : nazwiskoImieCzR.Length,
                                                                  pokrewienstwoCzR == null ? DBNull.Value : (object)pokrewienstwoCzR, DbType.StringFixedLength, (pokrewienstwoCzR != null) ? 1 : 1,
                                                                  dataUrodzCzR == null ? DBNull.Value : (object)dataUrodzCzR, DbType.DateTime, (dataUrodzCzR != null) ? 4 : 1,
                                                                  podstawaPrawna ?? (object)DBNull.Value, DbType.AnsiString, podstawaPrawna == null ? 1 : podstawaPrawna.Length,
                                                                  oper, DbType.AnsiString, oper.Length,
                                                                  dataCzas, DbType.DateTime, 4,
                                                                  nrEwid, DbType.Int32, 4,
                                                                  typUmowy, DbType.StringFixedLength, 1,
                                                                  nrEwid, DbType.Int32, 4,
                                                                  typUmowy, DbType.StringFixedLength, 1,
                                                                  symDok, DbType.AnsiString, symDok.Length,
                                                                  rok, DbType.Int32, 4);
            // A null or empty result gives null. Otherwise the first row is returned as a DataRow,
            // not converted to a KPAbsenc.
            if (dt == null || dt.Rows.Count < 1)
                return null;

            return dt.Rows[0];
        }  

    #endregion Operacje na bazie danych

        /// <summary>
        /// Loads all absences of one employee, across every contract type, newest DataOd first,
        /// into the KPAbsenc table of ds. Unlike DajWszystko, it sets no primary key.
        /// </summary>
        public static DataSet DajWszystkoNrEwid(int NrEwid, DataSet ds)
        {
            baza.PolDajDS_DA("select * from KPAbsenc where NrEwid=@0 order by DataOd DESC", "KPAbsenc", ds,
                                                                  NrEwid, DbType.Int32, 4);
            return ds;
        }

        /// <summary>
        /// Lists each absence code the employee has used once, with its short name from XSlSkPl.
        /// Codes with no XSlSkPl entry drop out because of the inner join, and cancelled absences
        /// are included.
        /// </summary>
        public static DataSet DajKodyAbsDlaNrEwid(int nrewid, DataSet ds)
        {
            string cmd = @"
            SELECT distinct a.kodabsencji, x.NazwaSkr 
            FROM KPAbsenc a, XSlSkPl x 
            WHERE NrEwid = @0
            and a.KodAbsencji = x.kodskl
            ";

            // ds must already contain a table named KodyAbsNrEwid, because its TableName is read
            // from that table; a missing table throws NullReferenceException. The result of
            // PolDajDS_DA is returned directly.
            return baza.PolDajDS_DA(cmd, ds.Tables["KodyAbsNrEwid"].TableName, ds,
                                                                  nrewid, DbType.Int32, 4);

        }

        /// <summary>
        /// Same as DajWszystkoNrEwid, but oldest DataOd first.
        /// </summary>
        public static DataSet DajWszystkoNrEwidDataOdRosnaco(int NrEwid, DataSet ds)
        {
            baza.PolDajDS_DA("select * from KPAbsenc where NrEwid=@0 order by DataOd ASC", "KPAbsenc", ds,
                                                                  NrEwid, DbType.Int32, 4);
            return ds;
        }

        /// <summary>
        /// Zwraca dane dotyczace absencji dla wyznaczenia wymiaru urlopu bieżącego, urlopu średnio miesięczneg, urlopu zaległego09 i wykupionego
        /// </summary>
        public static DataTable Daj_KPU_AWRZ(KPKUPiC kpkupic_swiadpr, DateTime dataod, DateTime datado)
        {
            // A null contract gives null and runs no query.
            if (kpkupic_swiadpr == null) return null;
            // Groups one employee's non-cancelled absences that lie wholly inside dataod to datado
            // by code. It keeps only those whose contract has NrUmSwiadPr equal to the given
            // contract's nrUmowy and that match its typUmowy and podstDodat. Per code, it sums
            // DniRobocze and GodzRobocze and adds the KPLimityAbsPrac limits marked 'BO' and 'WE'
            // for the year of dataZakoncz; a missing limit row leaves its columns NULL. Each hour
            // value passes through dbo.KPhm2dec before summing, and the sum goes back through
            // dbo.KPdec2hm.
            return baza.PolDajDT_DA("SELECT t.KodAbsencji, SUM(t.DniRobocze) AS DniRobocze, t1.LimitDni AS DniBO, t3.LimitDni AS DniEkw, " +
                                         "dbo.KPdec2hm(SUM(dbo.KPhm2dec(t.GodzRobocze))) AS GodzRobocze, " +
                                         "dbo.KPdec2hm(dbo.KPhm2dec(t1.LimitGodz)) AS GodzBO, " +
                                         "dbo.KPdec2hm(dbo.KPhm2dec(t3.LimitGodz)) AS GodzEkw " +
                                  "FROM KPAbsenc AS t " +
                                  "LEFT OUTER JOIN KPLimityAbsPrac AS t1 ON t1.NrEwid = t.NrEwid AND t1.Rok=@6 AND t1.KodSkl = t.KodAbsencji AND t1.Akcja3 = 'BO' " +
                                  "LEFT OUTER JOIN dbo.KPKUPiC AS t2 ON t2.NrEwid = t.NrEwid AND t2.Nrumowy = t.NrUmowy " +
                                  "LEFT OUTER JOIN KPLimityAbsPrac AS t3 ON t3.NrEwid = t.NrEwid AND t3.Rok=@6 AND t3.KodSkl = t.KodAbsencji AND t3.Akcja3 = 'WE' " +
                                  "WHERE (t.NrEwid = @0) AND (t2.NrUmSwiadPr=@1) AND (t.TypUmowy=@2) AND (t.PodstDodat=@3) AND " + 
                                  "      (t.DataOd>=@4) AND (t.DataDo<=@5) AND (t.Anulowanie = 0)" +
                                  "group by  t.KodAbsencji, t1.LimitDni, t3.LimitDni, t1.LimitGodz, t3.LimitGodz",
                                  kpkupic_swiadpr.nrEwid, DbType.Int32, 4,
                                  kpkupic_swiadpr.nrUmowy, DbType.AnsiString, kpkupic_swiadpr.nrUmowy.Length,
                                  kpkupic_swiadpr.typUmowy, DbType.StringFixedLength, 1,
                                  kpkupic_swiadpr.podstDodat, DbType.StringFixedLength, 1,
                                  dataod, DbType.DateTime, 4,
                                  datado, DbType.DateTime, 4,
                                  kpkupic_swiadpr.dataZakoncz.Year, DbType.Int32, 4);
        }

        /// <summary>
        /// Zwraca dane dotyczace absencji dla wyznaczenia godzin ponadwymiarowych, godzin ponadwymiarowych przepracowanych w dzień świąteczny
        /// </summary>
        public static DataTable Daj_KPU_OAOZ(int nrewid, char typumowy, char podstdodat, DateTime dataod, DateTime datado)
        {
            // Returns one employee's non-cancelled day absences (Godzinowa 0) that lie wholly
            // within dataod to datado, for one contract type and PodstDodat. Each row carries the
            // short name and type from dictionary 'A' of XSlSkPl. The LEFT joins keep an absence
            // whose code has no dictionary entry, with NULL name and type.
            var cmd = @"SELECT
                            t.KodAbsencji, t.DataOd, t.DataDo, t.DniKalend, t1.NazwaSkr, t1.TypSkPl 
                        FROM KPAbsenc AS t 
                        LEFT OUTER JOIN XSlSkPl AS t1 ON t1.SySlowSkPl='A' AND t1.KodSkl = t.KodAbsencji 
                        LEFT OUTER JOIN KPKUPiC AS t2 ON t2.NrEwid = t.NrEwid AND t2.Nrumowy = t.NrUmowy 
                        WHERE (t.NrEwid = @0) AND (t.TypUmowy=@1) AND (t.PodstDodat=@2) AND (t.Godzinowa<1) AND 
                              (t.DataOd>=@3) AND (t.DataDo<=@4) AND (t.Anulowanie = 0)";
            return baza.PolDajDT_DA(cmd, nrewid, DbType.Int32, 4, typumowy, DbType.StringFixedLength, 1, podstdodat, DbType.StringFixedLength, 1, dataod, DbType.DateTime, 4, datado, DbType.DateTime, 4);
        }

        /// <summary>
        /// Loads all employment-contract absences of one employee whose code passes the type filter
        /// that XSlSkPl.FiltrTypSkPl_SQL builds for alias B. The fragment is concatenated into the
        /// SQL, so it must be a complete boolean condition over B. SELECT * over the join also
        /// brings the XSlSkPl columns into the KPAbsenc table.
        /// </summary>
        public static DataSet DajWszystkoUmowyOPrace_FiltrTypSkPl(int NrEwid, TypSkladnikaPlacy typskl, DataSet ds)
        {
            var warunek = XSlSkPl.FiltrTypSkPl_SQL(typskl, "B");
            baza.PolDajDS_DA("select * from KPAbsenc as A inner join XSlSkPl as B on A.KodAbsencji=B.KodSkl where A.NrEwid=@0 and A.TypUmowy=@1 and " + warunek,
                "KPAbsenc", ds, NrEwid, DbType.Int32, 4, TypUmowy.UmowaOPrace.Symbol, DbType.StringFixedLength, 1);

            return ds;
        }

        /// <summary>
        /// Shorthand for the key-based CzyIstnieje, using the object's three key fields. A null
        /// kpabsenc throws.
        /// </summary>
        public static bool CzyIstnieje(KPAbsenc kpabsenc)
        {
            return CzyIstnieje(kpabsenc.typUmowy, kpabsenc.nrEwid, kpabsenc.nrAbsencji);
        }

        /// <summary>
        /// Returns the next NrAbsencji for an employee and contract type: the highest existing
        /// number plus one, or 1 when none exists. It only reads, so the number is not reserved
        /// until a row is written with it.
        /// </summary>
        public static int DajKolejnyNumerAbsencji(int nrEwid, char typUmowy)
        {
            string cmd = @"SELECT	COALESCE(MAX(NrAbsencji), 0) + 1
FROM	KPAbsenc
WHERE   NrEwid = @0
    AND TypUmowy = @1";

            return baza.PolDajInt(cmd, nrEwid, DbType.Int32, 4, typUmowy, DbType.AnsiStringFixedLength, 1);
        }

        /// <summary>
        /// Builds the next document number for a symbol and year: the year padded to four digits, a
        /// slash, then the next sequence number. STUFF strips the first five characters, the year
        /// and slash, and converts the rest to int. Stored 'yyyy/7' and 'yyyy/12' give 12, so rok
        /// 2024 yields '2024/13'; with no rows COALESCE gives 0 and the number ends in '/1'. A
        /// suffix that is not an integer makes CONVERT raise an error for the whole query.
        /// </summary>
        public static string DajKolejnyNrDokumentu(string syDokumentu, int rok)
        {
            string cmd = @"SELECT	COALESCE(MAX(CONVERT(INT, STUFF(NrDokumentu, 1, 5, ''))), '0') + 1
FROM	KPAbsenc
WHERE   SyDokumentu = @0
    AND DATEPART(YEAR, DataOd) = @1";

            int maxIdInt = baza.PolDajInt(cmd, syDokumentu, DbType.AnsiString, syDokumentu.Length, rok, DbType.Int32, 4);

            string nrDokumentu = string.Format("{0:0000}/{1}", rok, maxIdInt);
            return nrDokumentu;
        }

        /// <summary>
        /// Checks for a row of this contract type and employee whose DataOd and DataDo both equal
        /// the given values exactly. It does not test for overlap.
        /// </summary>
        public static bool CzyIstnieje(char?   typUmowy, int?   nrEwid, DateTime dataOd, DateTime dataDo)
        {
            string cmd = "select count(*) from KPAbsenc where TypUmowy=@0 AND NrEwid=@1 AND DataOd=@2 AND DataDo=@3";
            int i = baza.PolDajInt(cmd, typUmowy == null ? DBNull.Value : (object)typUmowy, DbType.StringFixedLength, (typUmowy != null) ? 1 : 1, nrEwid == null ? DBNull.Value : (object)nrEwid, DbType.Int32, (nrEwid != null) ? 4 : 1, dataOd, DbType.DateTime, 4, dataDo, DbType.DateTime, 4);
            return i > 0 ? true : false;
        }

        /// <summary>
        /// Zmienia PodstDodat wszystkich absencji dla danego umowy
        /// </summary>
        /// <param name="nrEwid">Nr ewidencji</param>
        /// <param name="typUmowy">Typ umowy</param>
        /// <param name="nrUmowy">Nr umowy</param>
        /// <param name="podstDodat">Podstawowa lub dodatkowa</param>
        public static void ZmienPodstDodat(int nrEwid, char typUmowy, string nrUmowy, char podstDodat)
        {
            // Moves every absence of one contract to the new PodstDodat in a single UPDATE,
            // cancelled ones included. nrUmowy must be non-null, because its Length is read.
            string cmd = @"UPDATE	KPAbsenc
SET		PodstDodat =  @3
WHERE	NrEwid = @0
	AND	TypUmowy = @1
	AND NrUmowy = @2";

            baza.PolBezW(cmd, nrEwid, DbType.Int32, 4, typUmowy, DbType.AnsiStringFixedLength, 1, nrUmowy, DbType.AnsiString, nrUmowy.Length, podstDodat, DbType.AnsiStringFixedLength, 1);
        }

        /// <summary>
        /// Returns the non-cancelled absences of one contract that cover dataDD, inclusive at both
        /// ends. dataDD is compared with its time part, whereas the DateTime overloads of
        /// DajAbsencjeWOkresie pass .Date. The contract type is sent as the first character of the
        /// code from KPEnumRozszerzenia.DajKod.
        /// </summary>
        public static KPAbsenc[] DajAbsencjeNaDzien(UmowaIdentyfikator umowaId, DateTime dataDD)
        {
            string cmd = @"SELECT	*
FROM	KPAbsenc
WHERE	NrEwid = @0
	AND	TypUmowy = @1
	AND NrUmowy = @2
	AND @3 BETWEEN DataOd AND DataDo
    AND Anulowanie = 0";

            DataTable dt = baza.PolDajDT_DA(cmd, umowaId.NrEwid, DbType.Int32, 4, KPEnumRozszerzenia.DajKod(umowaId.TypUmowy)[0], DbType.AnsiStringFixedLength, 1, umowaId.NrUmowy, DbType.AnsiString, umowaId.NrUmowy.Length, dataDD, DbType.DateTime, 4);
            // Each row is converted through DataRow2KPAbsenc.
            return Infra.Bazy.Narzedzia.DataTable2Obiekt<KPAbsenc>(dt, DataRow2KPAbsenc);
        }

        /// <summary>
        /// Finds the absence with the given code that ended strictly before dataOdAbsencji and has
        /// the latest DataOd. Cancelled rows and rows with a non-zero NrAbsAnul are skipped.
        /// Returns null when there is none.
        /// </summary>
        public static KPAbsenc DajPoprzedniaAbsencjeBezAnulowanych(char typUmowy, int nrEwid, char podstDodat, string kodAbsencji, DateTime dataOdAbsencji)
        {
            string cmd = @"SELECT	TOP(1) *
FROM	KPAbsenc
WHERE	TypUmowy = @0
	AND	NrEwid = @1
	AND	PodstDodat = @2
	AND KodAbsencji = @3
	AND DataDo < @4
    AND Anulowanie = 0
    AND NrAbsAnul = 0
ORDER BY DataOd DESC";

            DataTable dt = baza.PolDajDT_DA(cmd, typUmowy, DbType.AnsiStringFixedLength, 1, nrEwid, DbType.Int32, 4, podstDodat, DbType.AnsiStringFixedLength, 1, kodAbsencji, DbType.AnsiString, kodAbsencji.Length, dataOdAbsencji, DbType.DateTime, 4);
            KPAbsenc kpabsenc = null;
            if (dt.Rows.Count > 0)
            {
                kpabsenc = DataRow2KPAbsenc(dt.Rows[0]);
            }
            return kpabsenc;
        }

        /// <summary>
        /// Same search as the overload above, but across all absence codes.
        /// </summary>
        public static KPAbsenc DajPoprzedniaAbsencjeBezAnulowanych(char typUmowy, int nrEwid, char podstDodat, DateTime dataOdAbsencji)
        {
            string cmd = @"SELECT	TOP(1) *
FROM	KPAbsenc
WHERE	TypUmowy = @0
	AND	NrEwid = @1
	AND	PodstDodat = @2
	AND DataDo < @3
    AND Anulowanie = 0
    AND NrAbsAnul = 0
ORDER BY DataOd DESC";

            DataTable dt = baza.PolDajDT_DA(cmd, typUmowy, DbType.AnsiStringFixedLength, 1, nrEwid, DbType.Int32, 4, podstDodat, DbType.AnsiStringFixedLength, 1, dataOdAbsencji, DbType.DateTime, 4);
            KPAbsenc kpabsenc = null;
            if (dt.Rows.Count > 0)
            {
                kpabsenc = DataRow2KPAbsenc(dt.Rows[0]);
            }
            return kpabsenc;
        }

        /// <summary>
        /// Same as the code-filtered search, but it also skips absence number nrAbsencjiPomijany,
        /// so a record being edited is not found as its own predecessor.
        /// </summary>
        public static KPAbsenc DajPoprzedniaAbsencjeBezAnulowanychBezBiezacej(char typUmowy, int nrEwid, char podstDodat, string kodAbsencji, DateTime dataOdAbsencji, int nrAbsencjiPomijany)
        {
            string cmd = @"SELECT	TOP(1) *
FROM	KPAbsenc
WHERE	TypUmowy = @0
	AND	NrEwid = @1
	AND	PodstDodat = @2
	AND KodAbsencji = @3
	AND DataDo < @4
    AND Anulowanie = 0
    AND NrAbsAnul = 0
    AND NrAbsencji <> @5
ORDER BY DataOd DESC";

            DataTable dt = baza.PolDajDT_DA(cmd, typUmowy, DbType.AnsiStringFixedLength, 1, nrEwid, DbType.Int32, 4, podstDodat, DbType.AnsiStringFixedLength, 1, kodAbsencji, DbType.AnsiString, kodAbsencji.Length, dataOdAbsencji, DbType.DateTime, 4, nrAbsencjiPomijany, DbType.Int32, 4);
            KPAbsenc kpabsenc = null;
            if (dt.Rows.Count > 0)
            {
                kpabsenc = DataRow2KPAbsenc(dt.Rows[0]);
            }
            return kpabsenc;
        }

        /// <summary>
        /// Returns the non-cancelled absences of one contract type and PodstDodat whose code
        /// belongs to type typAbsencji in XSlSkPl and whose DataOd falls in rok, newest first.
        /// Unlike the other array methods, it returns null rather than an empty array when nothing
        /// matches.
        /// </summary>
        public static KPAbsenc[] DajAbsencjeBezAnulowanychDlaTypuWRoku(char typUmowy, int nrEwid, string podstDodat, string typAbsencji, int rok)
        {
            string cmd = @"SELECT	*
FROM	KPAbsenc
WHERE	TypUmowy = @0
	AND	NrEwid = @1
	AND	PodstDodat = @2
	AND KodAbsencji in (select kodskl from xslskpl where typskpl = @3)" +
            "\r\n\tAND Year(DataOd)=@4 \r\n" +
@"    AND Anulowanie = 0
    AND NrAbsAnul = 0
ORDER BY DataOd DESC";

            DataTable dt = baza.PolDajDT_DA(cmd, typUmowy, DbType.AnsiStringFixedLength, 1, nrEwid, DbType.Int32, 4, podstDodat, DbType.AnsiStringFixedLength, 1, typAbsencji, DbType.AnsiString, typAbsencji.Length, rok, DbType.Int32, 4);
            if (dt.Rows.Count > 0)
            {
                return dt.AsEnumerable().Select(row => DataRow2KPAbsenc(row)).ToArray();
            }
            return null;
        }

        public static KPAbsenc DajPoprzedniaAbsencjeBezAnulowanychDlaTypu(char typUmowy, int nrEwid, char podstDodat, string typAbsencjiMaska, DateTime dataOdAbsencji)
        {
            string cmd = @"SELECT	TOP(1) Absenc.*
FROM	KPAbsenc Absenc
INNER JOIN	XSlSkPl SkPl
	ON	Absenc.KodAbsencji = SkPl.KodSkl
WHERE	Absenc.TypUmowy = @0
	AND	Absenc.NrEwid = @1
	AND	Absenc.PodstDodat = @2
	AND SkPl.TypSkPl LIKE (@3 + '%')
	AND Absenc.DataDo < @4
    AND Anulowanie = 0
    AND NrAbsAnul = 0
ORDER BY Absenc.DataOd DESC";

            DataTable dt = baza.PolDajDT_DA(cmd, typUmowy, DbType.AnsiStringFixedLength, 1, nrEwid, DbType.Int32, 4, podstDodat, DbType.AnsiStringFixedLength, 1, typAbsencjiMaska, DbType.AnsiString, typAbsencjiMaska.Length, dataOdAbsencji, DbType.DateTime, 4);
            KPAbsenc kpabsenc = null;
            if (dt.Rows.Count > 0)
            {
                kpabsenc = DataRow2KPAbsenc(dt.Rows[0]);
            }
            return kpabsenc;
        }

        /// <summary>
        /// Same as the previous method, but it also skips absence number nrAbsencjiPomijany.
        /// </summary>
        public static KPAbsenc DajPoprzedniaAbsencjeBezAnulowanychDlaTypuBezBiezacej(char typUmowy, int nrEwid, char podstDodat, string typAbsencjiMaska, DateTime dataOdAbsencji, int nrAbsencjiPomijany)
        {
            string cmd = @"SELECT	TOP(1) Absenc.*
FROM	KPAbsenc Absenc
INNER JOIN	XSlSkPl SkPl
	ON	Absenc.KodAbsencji = SkPl.KodSkl
WHERE	Absenc.TypUmowy = @0
	AND	Absenc.NrEwid = @1
	AND	Absenc.PodstDodat = @2
	AND SkPl.TypSkPl LIKE (@3 + '%')
	AND Absenc.DataDo < @4
    AND Anulowanie = 0
    AND NrAbsAnul = 0
    AND NrAbsencji <> @5
ORDER BY Absenc.DataOd DESC";

            DataTable dt = baza.PolDajDT_DA(cmd, typUmowy, DbType.AnsiStringFixedLength, 1, nrEwid, DbType.Int32, 4, podstDodat, DbType.AnsiStringFixedLength, 1, typAbsencjiMaska, DbType.AnsiString, typAbsencjiMaska.Length, dataOdAbsencji, DbType.DateTime, 4, nrAbsencjiPomijany, DbType.Int32, 4);
            KPAbsenc kpabsenc = null;
            if (dt.Rows.Count > 0)
            {
                kpabsenc = DataRow2KPAbsenc(dt.Rows[0]);
            }
            return kpabsenc;
        }

        /// <summary>
        /// Finds the earliest non-cancelled absence after dataDoAbsencji that matches either
        /// kodAbsencji or, when typAbsencji is not null, a type starting with typAbsencji. A null
        /// typAbsencji is sent as DBNull, so the IS NOT NULL test drops the type branch and only
        /// the code is compared.
        /// </summary>
        public static KPAbsenc DajNastenaAbsencjeOKodzieLubTypieBezAnulowanych(char typUmowy, int nrEwid, char podstDodat, string kodAbsencji, string typAbsencji, DateTime dataDoAbsencji)
        {
            // Hourly rows qualify when the value dbo.KPPrzesunDateCzasOHMCzas computes from DataOd
            // and GodzRozpocz is at or after @5. Day rows qualify only on a later calendar day.
            // With @5 on day 10 at 14:00, a day absence starting on day 10 gives DATEDIFF 0 and is
            // skipped, one starting on day 11 gives -1 and is kept, and an hourly row whose
            // computed start is day 10 at 14:00 is kept.
            string cmd = @"SELECT	TOP(1) KPAbsenc.*
FROM	KPAbsenc
INNER JOIN	XSlSkPl SkPl
	ON	KPAbsenc.KodAbsencji = SkPl.KodSkl
WHERE	KPAbsenc.TypUmowy = @0
	AND	KPAbsenc.NrEwid = @1
	AND	KPAbsenc.PodstDodat = @2
	AND (KPAbsenc.KodAbsencji = @3
		OR (@4 IS NOT NULL
			AND SkPl.TypSkPl LIKE (@4 + '%')))
	AND ((KPAbsenc.Godzinowa = 1
            AND dbo.KPPrzesunDateCzasOHMCzas(KPAbsenc.DataOd, dbo.KPDajHMCzasZDatyCzas(KPAbsenc.GodzRozpocz)) >= @5)
        OR (KPAbsenc.Godzinowa = 0
            AND DATEDIFF(DAY, KPAbsenc.DataOd, @5) < 0))
    AND KPAbsenc.Anulowanie = 0
    AND KPAbsenc.NrAbsAnul = 0
ORDER BY KPAbsenc.DataOd ASC, KPAbsenc.GodzRozpocz ASC";

            // kodAbsencji must be non-null, because its Length is read. The first row in DataOd,
            // then GodzRozpocz order is returned, or null when there is none.
            DataTable dt = baza.PolDajDT_DA(cmd, typUmowy, DbType.AnsiStringFixedLength, 1, nrEwid, DbType.Int32, 4, podstDodat, DbType.AnsiStringFixedLength, 1, kodAbsencji, DbType.AnsiString, kodAbsencji.Length, typAbsencji ?? (object)DBNull.Value, DbType.AnsiString, (typAbsencji == null) ? 1 : typAbsencji.Length, dataDoAbsencji, DbType.DateTime, 4);
            KPAbsenc kpabsenc = null;
            if (dt.Rows.Count > 0)
            {
                kpabsenc = DataRow2KPAbsenc(dt.Rows[0]);
            }
            return kpabsenc;
        }

        /// <summary>
        /// Reports whether any absence of the contract covers dataDD. Unlike DajAbsencjeNaDzien,
        /// cancelled absences count as well.
        /// </summary>
        public static bool CzyIstniejeAbsencjaNaDzien(UmowaIdentyfikator umowaId, DateTime dataDD)
        {
            string cmd = @"SELECT	COUNT(*)
FROM	KPAbsenc
WHERE	NrEwid = @0
	AND	TypUmowy = @1
	AND NrUmowy = @2
	AND @3 BETWEEN DataOd AND DataDo";

            int value = baza.PolDajInt(cmd, umowaId.NrEwid, DbType.Int32, 4, KPEnumRozszerzenia.DajKod(umowaId.TypUmowy)[0], DbType.AnsiStringFixedLength, 1, umowaId.NrUmowy, DbType.AnsiString, umowaId.NrUmowy.Length, dataDD, DbType.DateTime, 4);
            return value > 0 ? true : false;
        }

        /// <summary>
        /// Returns the absences of the contract with code kodAbs that cover dataDD, cancelled ones
        /// included. The result is an empty array when none match.
        /// </summary>
        public static KPAbsenc[] DajAbsencjeNaDzien(UmowaIdentyfikator umowaId, DateTime dataDD, string kodAbs)
        {
            string cmd = @"SELECT	*
FROM	KPAbsenc
WHERE	NrEwid = @0
	AND	TypUmowy = @1
	AND NrUmowy = @2
	AND @3 BETWEEN DataOd AND DataDo
    AND KodAbsencji = @4";

            DataTable dt = baza.PolDajDT_DA(cmd, umowaId.NrEwid, DbType.Int32, 4, KPEnumRozszerzenia.DajKod(umowaId.TypUmowy)[0], DbType.AnsiStringFixedLength, 1, umowaId.NrUmowy, DbType.AnsiString, umowaId.NrUmowy.Length, dataDD, DbType.DateTime, 4, kodAbs, DbType.AnsiString, kodAbs.Length);
            KPAbsenc[] lista = new KPAbsenc[dt.Rows.Count];
            for (int i = 0; i < lista.Length; ++i)
            {
                DataRow dr = dt.Rows[i];
                lista[i] = DataRow2KPAbsenc(dr);
            }
            return lista;
        }

        public static int DajNrAbsencjiNaDzien(int nrewid, DateTime dataDD, string kodAbs)
        {
            string cmd = @"SELECT	*
FROM	KPAbsenc
WHERE	NrEwid = @0
	AND @1 BETWEEN DataOd AND DataDo
    AND KodAbsencji like '%' + @2 order by DataOd desc, DataDo desc";

            DataTable dt = baza.PolDajDT_DA(cmd, nrewid, DbType.Int32, 4, dataDD, DbType.DateTime, 4, kodAbs ?? "", DbType.AnsiString, (kodAbs == null) ? 1 : kodAbs.Length);
            KPAbsenc[] lista = new KPAbsenc[dt.Rows.Count];
            for (int i = 0; i < lista.Length; ++i)
            {
                DataRow dr = dt.Rows[i];
                lista[i] = DataRow2KPAbsenc(dr);
            }
            // The first row has the latest DataOd, then the latest DataDo. A missing number on
            // that row also falls back to 1.
            if (lista.Length > 0 && lista[0].nrAbsencji.HasValue)
                return lista[0].nrAbsencji.Value;
            else
                return 1;
        }

        /// <summary>
        /// Like DajNrAbsencjiNaDzien, but dataOd and dataDo must both fall inside the same absence,
        /// so the row has to cover the whole range.
        /// </summary>
        public static int DajNrAbsencjiDlaOkresu(int nrewid, DateTime dataOd, DateTime dataDo, string kodAbs)
        {
            string cmd = @"SELECT	*
FROM	KPAbsenc
WHERE	NrEwid = @0
	AND @1 BETWEEN DataOd AND DataDo
	AND @2 BETWEEN DataOd AND DataDo
    AND KodAbsencji like '%' + @3 order by DataOd desc, DataDo desc";

            DataTable dt = baza.PolDajDT_DA(cmd, nrewid, DbType.Int32, 4, dataOd, DbType.DateTime, 4, dataDo, DbType.DateTime, 4, kodAbs ?? "", DbType.AnsiString, (kodAbs == null) ? 1 : kodAbs.Length);
            KPAbsenc[] lista = new KPAbsenc[dt.Rows.Count];
            for (int i = 0; i < lista.Length; ++i)
            {
                DataRow dr = dt.Rows[i];
                lista[i] = DataRow2KPAbsenc(dr);
            }
            if (lista.Length > 0 && lista[0].nrAbsencji.HasValue)
                return lista[0].nrAbsencji.Value;
            else
                return 1;
        }

        /// <summary>
        /// Returns the absences of one contract that overlap dataOd to dataDo on whole days.
        /// Passing .Date drops the time parts. For an absence stored from day 5 to day 8, a range
        /// from day 8 at 15:00 to day 12 still matches, because day 8 is &lt;= DataDo.
        /// </summary>
        public static KPAbsenc[] DajAbsencjeWOkresie(UmowaIdentyfikator umowaId, DateTime dataOd, DateTime dataDo, bool pominAnulowane)
        {
            string cmd = @"SELECT	*
FROM	KPAbsenc
WHERE	NrEwid = @0
	AND	TypUmowy = @1
	AND NrUmowy = @2
	AND @3 <= DataDo AND DataOd <= @4
    AND (@5 = 0
        OR Anulowanie = 0)";

            // With pominAnulowane false, @5 = 0 is true and every row passes. With true, only rows
            // where Anulowanie is 0 remain.
            DataTable dt = baza.PolDajDT_DA(cmd, umowaId.NrEwid, DbType.Int32, 4, KPEnumRozszerzenia.DajKod(umowaId.TypUmowy)[0], DbType.AnsiStringFixedLength, 1, umowaId.NrUmowy, DbType.AnsiString, umowaId.NrUmowy.Length, dataOd.Date, DbType.DateTime, 4, dataDo.Date, DbType.DateTime, 4, pominAnulowane, DbType.Boolean, 1);
            KPAbsenc[] lista = new KPAbsenc[dt.Rows.Count];
            for (int i = 0; i < lista.Length; ++i)
            {
                DataRow dr = dt.Rows[i];
                lista[i] = DataRow2KPAbsenc(dr);
            }
            return lista;
        }

        /// <summary>
        /// Same overlap and cancellation rules as the previous overload, limited to one absence
        /// code. kodAbs must be non-null.
        /// </summary>
        public static KPAbsenc[] DajAbsencjeWOkresie(string kodAbs, UmowaIdentyfikator umowaId, DateTime dataOd, DateTime dataDo, bool pominAnulowane)
        {
            string cmd = @"SELECT	*
FROM	KPAbsenc
WHERE	NrEwid = @0
	AND	TypUmowy = @1
	AND NrUmowy = @2
	AND @3 <= DataDo AND DataOd <= @4
    AND KodAbsencji = @5
    AND (@6 = 0
        OR Anulowanie = 0)";

            DataTable dt = baza.PolDajDT_DA(cmd, umowaId.NrEwid, DbType.Int32, 4, KPEnumRozszerzenia.DajKod(umowaId.TypUmowy)[0], DbType.AnsiStringFixedLength, 1, umowaId.NrUmowy, DbType.AnsiString, umowaId.NrUmowy.Length, dataOd.Date, DbType.DateTime, 4, dataDo.Date, DbType.DateTime, 4, kodAbs, DbType.AnsiString, kodAbs.Length, pominAnulowane, DbType.Boolean, 1);
            KPAbsenc[] lista = new KPAbsenc[dt.Rows.Count];
            for (int i = 0; i < lista.Length; ++i)
            {
                DataRow dr = dt.Rows[i];
                lista[i] = DataRow2KPAbsenc(dr);
            }
            return lista;
        }

        /// <summary>
        /// Selects by employee, contract type and PodstDodat instead of a contract number, with the
        /// same whole-day overlap test and code filter.
        /// </summary>
        public static KPAbsenc[] DajAbsencjeWOkresie(string kodAbs, int nrEwid, char typUmowy, char podstDodat, DateTime dataOd, DateTime dataDo, bool pominAnulowane)
        {
            string cmd = @"SELECT	*
FROM	KPAbsenc
WHERE	NrEwid = @0
	AND	TypUmowy = @1
	AND PodstDodat = @2
	AND @3 <= DataDo AND DataOd <= @4
    AND KodAbsencji = @5
    AND (@6 = 0
        OR Anulowanie = 0)";

            DataTable dt = baza.PolDajDT_DA(cmd, nrEwid, DbType.Int32, 4, typUmowy, DbType.AnsiStringFixedLength, 1, podstDodat, DbType.AnsiStringFixedLength, 1, dataOd.Date, DbType.DateTime, 4, dataDo.Date, DbType.DateTime, 4, kodAbs, DbType.AnsiString, kodAbs.Length, pominAnulowane, DbType.Boolean, 1);
            KPAbsenc[] lista = new KPAbsenc[dt.Rows.Count];
            for (int i = 0; i < lista.Length; ++i)
            {
                DataRow dr = dt.Rows[i];
                lista[i] = DataRow2KPAbsenc(dr);
            }
            return lista;
        }

        /// <summary>
        /// The employee, type and PodstDodat variant, without a code filter.
        /// </summary>
        public static KPAbsenc[] DajAbsencjeWOkresie(int nrEwid, char typUmowy, char podstDodat, DateTime dataOd, DateTime dataDo, bool pominAnulowane)
        {
            string cmd = @"SELECT	*
FROM	KPAbsenc
WHERE	NrEwid = @0
	AND	TypUmowy = @1
	AND PodstDodat = @2
	AND @3 <= DataDo AND DataOd <= @4
    AND (@5 = 0
        OR Anulowanie = 0)";

            DataTable dt = baza.PolDajDT_DA(cmd, nrEwid, DbType.Int32, 4, typUmowy, DbType.AnsiStringFixedLength, 1, podstDodat, DbType.AnsiStringFixedLength, 1, dataOd.Date, DbType.DateTime, 4, dataDo.Date, DbType.DateTime, 4, pominAnulowane, DbType.Boolean, 1);
            KPAbsenc[] lista = new KPAbsenc[dt.Rows.Count];
            for (int i = 0; i < lista.Length; ++i)
            {
                DataRow dr = dt.Rows[i];
                lista[i] = DataRow2KPAbsenc(dr);
            }
            return lista;
        }

        /// <summary>
        /// Hourly rows are tested on the values the dbo functions compute from DataOd with
        /// GodzRozpocz and DataDo with GodzZakoncz. Both comparisons with okres are strict, so a
        /// row whose computed end equals okres start, or whose computed start equals okres end, is
        /// left out. Day rows are tested by whole days and inclusively. okres.DataOd and
        /// okres.DataDo must have values.
        /// </summary>
        public static KPAbsenc[] DajAbsencjeWOkresie(UmowaIdentyfikator umowaId, PrzedzialCzasu okres, bool pominAnulowane)
        {
            // Example: take okres from 08:00 to 12:00 on day D. An hourly row with computed bounds
            // 12:00 to 14:00 on D fails 12:00 < 12:00 and is left out. A day absence on D gives
            // DATEDIFF 0 in both tests and is kept.
            string cmd = @"SELECT	*
FROM	KPAbsenc
WHERE	NrEwid = @0
	AND	TypUmowy = @1
	AND	NrUmowy = @2
	AND ((Godzinowa = 1
			AND @3 < dbo.KPPrzesunDateCzasOHMCzas(DataDo, dbo.KPDajHMCzasZDatyCzas(GodzZakoncz))
				AND dbo.KPPrzesunDateCzasOHMCzas(DataOd, dbo.KPDajHMCzasZDatyCzas(GodzRozpocz)) < @4)
		OR (Godzinowa = 0
			AND DATEDIFF(DAY, @3, DataDo) >= 0 AND DATEDIFF(DAY, DataOd, @4) >= 0))
    AND (@5 = 0
        OR Anulowanie = 0)";

            DataTable dt = baza.PolDajDT_DA(cmd, umowaId.NrEwid, DbType.Int32, 4, KPEnumRozszerzenia.DajKod(umowaId.TypUmowy)[0], DbType.AnsiStringFixedLength, 1, umowaId.NrUmowy, DbType.AnsiString, umowaId.NrUmowy.Length, okres.DataOd.Value, DbType.DateTime, 4, okres.DataDo.Value, DbType.DateTime, 4, pominAnulowane, DbType.Boolean, 1);
            KPAbsenc[] lista = new KPAbsenc[dt.Rows.Count];
            for (int i = 0; i < lista.Length; ++i)
            {
                DataRow dr = dt.Rows[i];
                lista[i] = DataRow2KPAbsenc(dr);
            }
            return lista;
        }

        /// <summary>
        /// Applies the same hourly and daily overlap rules to every employee and contract in the
        /// table.
        /// </summary>
        public static KPAbsenc[] DajAbsencjeWOkresie(PrzedzialCzasu okres, bool pominAnulowane)
        {
            string cmd = @"SELECT	*
FROM	KPAbsenc
WHERE	((Godzinowa = 1
			AND @0 < dbo.KPPrzesunDateCzasOHMCzas(DataDo, dbo.KPDajHMCzasZDatyCzas(GodzZakoncz))
				AND dbo.KPPrzesunDateCzasOHMCzas(DataOd, dbo.KPDajHMCzasZDatyCzas(GodzRozpocz)) < @1)
		OR (Godzinowa = 0
			AND DATEDIFF(DAY, @0, DataDo) >= 0 AND DATEDIFF(DAY, DataOd, @1) >= 0))
    AND (@2 = 0
        OR Anulowanie = 0)";

            DataTable dt = baza.PolDajDT_DA(cmd, okres.DataOd.Value, DbType.DateTime, 4, okres.DataDo.Value, DbType.DateTime, 4, pominAnulowane, DbType.Boolean, 1);
            KPAbsenc[] lista = new KPAbsenc[dt.Rows.Count];
            for (int i = 0; i < lista.Length; ++i)
            {
                DataRow dr = dt.Rows[i];
                lista[i] = DataRow2KPAbsenc(dr);
            }
            return lista;
        }

        /// <summary>
        /// Returns the contract's absences whose XSlSkPl type equals typ exactly and that overlap
        /// okres under the hourly and daily rules above. Cancelled rows are not filtered out.
        /// </summary>
        public static KPAbsenc[] DajAbsencjeWOkresieOTypie(UmowaIdentyfikator umowaId, PrzedzialCzasu okres, string typ)
        {
            string cmd = @"SELECT	KPAbsenc.*
FROM	KPAbsenc
INNER JOIN XSlSkPl
	ON	KPAbsenc.KodAbsencji = XSlSkPl.KodSkl
WHERE	KPAbsenc.NrEwid = @0
	AND	KPAbsenc.TypUmowy = @1
	AND	KPAbsenc.NrUmowy = @2
    AND XSlSkPl.TypSkPl = @5
	AND ((KPAbsenc.Godzinowa = 1
			AND @3 < dbo.KPPrzesunDateCzasOHMCzas(KPAbsenc.DataDo, dbo.KPDajHMCzasZDatyCzas(KPAbsenc.GodzZakoncz))
				AND dbo.KPPrzesunDateCzasOHMCzas(KPAbsenc.DataOd, dbo.KPDajHMCzasZDatyCzas(KPAbsenc.GodzRozpocz)) < @4)
		OR (KPAbsenc.Godzinowa = 0
			AND DATEDIFF(DAY, @3, KPAbsenc.DataDo) >= 0 AND DATEDIFF(DAY, KPAbsenc.DataOd, @4) >= 0))";

            DataTable dt = baza.PolDajDT_DA(cmd, umowaId.NrEwid, DbType.Int32, 4, KPEnumRozszerzenia.DajKod(umowaId.TypUmowy)[0], DbType.AnsiStringFixedLength, 1, umowaId.NrUmowy, DbType.AnsiString, umowaId.NrUmowy.Length, okres.DataOd.Value, DbType.DateTime, 4, okres.DataDo.Value, DbType.DateTime, 4, typ, DbType.AnsiString, typ.Length);
            KPAbsenc[] lista = new KPAbsenc[dt.Rows.Count];
            for (int i = 0; i < lista.Length; ++i)
            {
                DataRow dr = dt.Rows[i];
                lista[i] = DataRow2KPAbsenc(dr);
            }
            return lista;
        }

        /// <summary>
        /// Returns the employee's absences whose code is listed in KPOpisKlZal under key kluczAbs
        /// and that overlap okres by the same hourly and daily rules. Contract type and PodstDodat
        /// are sent as the first character of their enum codes. Cancelled rows are included.
        /// </summary>
        public static KPAbsenc[] DajAbsencjeDlaKlucza(int nrEwid, TypUmowyEnum typUmowy, TypUmowyOPraceEnum podstDodat, string kluczAbs, PrzedzialCzasu okres)
        {
            string cmd = @"SELECT	KPAbsenc.*
FROM	KPAbsenc
INNER JOIN KPOpisKlZal
	ON	KPAbsenc.KodAbsencji = KPOpisKlZal.KodSkl
    AND KPOpisKlZal.KodKlucza = @5
WHERE	KPAbsenc.NrEwid = @0
	AND	KPAbsenc.TypUmowy = @1
	AND	KPAbsenc.PodstDodat = @2
	AND ((KPAbsenc.Godzinowa = 1
			AND @3 < dbo.KPPrzesunDateCzasOHMCzas(KPAbsenc.DataDo, dbo.KPDajHMCzasZDatyCzas(KPAbsenc.GodzZakoncz))
				AND dbo.KPPrzesunDateCzasOHMCzas(KPAbsenc.DataOd, dbo.KPDajHMCzasZDatyCzas(KPAbsenc.GodzRozpocz)) < @4)
		OR (KPAbsenc.Godzinowa = 0
			AND DATEDIFF(DAY, @3, KPAbsenc.DataDo) >= 0 AND DATEDIFF(DAY, KPAbsenc.DataOd, @4) >= 0))";

            DataTable dt = baza.PolDajDT_DA(cmd, nrEwid, DbType.Int32, 4, KPEnumRozszerzenia.DajKod(typUmowy)[0], DbType.AnsiStringFixedLength, 1, KPEnumRozszerzenia.DajKod(podstDodat)[0], DbType.AnsiStringFixedLength, 1, okres.DataOd.Value, DbType.DateTime, 4, okres.DataDo.Value, DbType.DateTime, 4, kluczAbs, DbType.AnsiString, kluczAbs.Length);
            KPAbsenc[] lista = new KPAbsenc[dt.Rows.Count];
            for (int i = 0; i < lista.Length; ++i)
            {
                DataRow dr = dt.Rows[i];
                lista[i] = DataRow2KPAbsenc(dr);
            }
            return lista;
        }

        /// <summary>
        /// Returns absences overlapping one month whose XSlSkPl type begins with 'C', ordered by
        /// DataOd then NrAbsencji, cancelled ones included. The contract-type test splits on '1':
        /// typUmowy '1' selects only rows of type '1', and any other value selects every row whose
        /// type is not '1', whatever the exact value passed.
        /// </summary>
        public static KPAbsenc[] DajAbsencjeDoWyliczeniaPodstawyZasilku(int nrEwid, char typUmowy, char podstDodat, RokMiesiac rokMiesiacAbsencji)
        {
            string cmd = @"SELECT	Absenc.*
FROM	KPAbsenc Absenc
INNER JOIN XSlSkPl SkPl
	ON	Absenc.KodAbsencji = SkPl.KodSkl
WHERE	((@0 = '1' AND Absenc.TypUmowy = '1')
        OR (@0 <> '1' AND Absenc.TypUmowy <> '1'))
	AND	Absenc.NrEwid = @1
	AND	Absenc.PodstDodat = @2
	AND	LEFT(SkPl.TypSkPl, 1) = 'C'
	AND	@3 <= Absenc.DataDo 
    AND @4 >= Absenc.DataOd
		
ORDER BY	Absenc.DataOd, NrAbsencji";
            
            // The month bounds are rokMiesiacAbsencji.PoczatekMiesiaca and KoniecMiesiaca. A row
            // qualifies when it starts on or before the end and ends on or after the start.
            DataTable dt = baza.PolDajDT_DA(cmd, typUmowy, DbType.AnsiStringFixedLength, 1, nrEwid, DbType.Int32, 4, podstDodat, DbType.AnsiStringFixedLength, 1, rokMiesiacAbsencji.PoczatekMiesiaca, DbType.DateTime, 4, rokMiesiacAbsencji.KoniecMiesiaca, DbType.DateTime, 4);
            KPAbsenc[] lista = new KPAbsenc[dt.Rows.Count];
            for (int i = 0; i < lista.Length; ++i)
            {
                DataRow dr = dt.Rows[i];
                lista[i] = DataRow2KPAbsenc(dr);
            }
            return lista;
        }

        /// <summary>
        /// Like CzyIstniejeAbsencjaNaDzien, but counts only day absences, those with Godzinowa 0.
        /// </summary>
        public static bool CzyIstniejeAbsencjaDziennaNaDzien(UmowaIdentyfikator umowaId, DateTime dataDD)
        {
            string cmd = @"SELECT	COUNT(*)
FROM	KPAbsenc
WHERE	NrEwid = @0
	AND	TypUmowy = @1
	AND NrUmowy = @2
	AND @3 BETWEEN DataOd AND DataDo
    AND Godzinowa = 0";

            int value = baza.PolDajInt(cmd, umowaId.NrEwid, DbType.Int32, 4, KPEnumRozszerzenia.DajKod(umowaId.TypUmowy)[0], DbType.AnsiStringFixedLength, 1, umowaId.NrUmowy, DbType.AnsiString, umowaId.NrUmowy.Length, dataDD, DbType.DateTime, 4);
            return value > 0 ? true : false;
        }

        /// <summary>
        /// Fills three tables of the print DataSet for one employee: DrukDataPodstawowe,
        /// DrukDataDodatkowe and DrukDataCywilnoprawne. Each query joins contracts, absences,
        /// XSlSkPl names and XKOP person data. It keeps absences overlapping pDataOd to pDataDo and
        /// orders them by contract start, then absence start. Cancelled absences are included, with
        /// their Anulowanie and NrAbsAnul values selected.
        /// </summary>
        public static void DajDaneDoWydrukuKPEKP_Absencje_Druk(string sySlow, int nrEwid, DateTime pDataOd, DateTime pDataDo, Kadry.KPEKP_ABSENC.Model.KPEKP_Absencje_Druk ds)
        {
            // Contract type '1' with contract PodstDodat 'P'.
            baza.PolDajDS_DA(@"
    select 
        u.TypUmowy, 
        u.NrUmowy,
        u.PodstDodat, 
        u.DataUmowyOd,
        a.DataOd,
        a.DataDo,
        u.KodUmowy,
        a.KodAbsencji,
        s.NazwaSkr,
        a.TrybUdzielenia,
        a.Anulowanie,
        x.Nazwisko,
        x.Imie1,
        x.Imie2,
        x.syslow,
        x.nrewid,
        a.DniRobocze RetDniRob,
        a.GodzRobocze RetGodzRob,
        a.GodzRozpocz,
        a.GodzZakoncz,
        a.NrAbsAnul,
        a.Godzinowa
    from
        KPKUPiC u,
        KPAbsenc a,
        XSlSkPl s,
        XKOP x
    where 
        u.NrEwid=x.NrEwid and x.SySlow=@0 and x.NrEwid=@1
        and
        u.TypUmowy=a.TypUmowy and u.NrEwid=a.NrEwid and u.NrUmowy=a.NrUmowy
        and
        s.KodSkl=a.KodAbsencji
        AND	@2 <= a.DataDo 
        AND @3 >= a.DataOd        
        and
        a.TypUmowy='1' and u.PodstDodat='P'
    order by 
        DataUmowyOd,
        DataOd", "DrukDataPodstawowe", ds,
 sySlow, DbType.String, sySlow.Length,
        nrEwid, DbType.Int32, 4,
        pDataOd, DbType.DateTime, 4,
        pDataDo, DbType.DateTime, 4
    );
            // Contract type '1' with contract PodstDodat 'D'; every other condition is the same as
            // in the first query.
            baza.PolDajDS_DA(@"
    select 
        u.TypUmowy, 
        u.NrUmowy, 
        u.PodstDodat, 
        u.DataUmowyOd,
        a.DataOd,
        a.DataDo,
        u.KodUmowy,
        a.KodAbsencji,
        s.NazwaSkr,
        a.TrybUdzielenia,
        a.Anulowanie,
        x.Nazwisko,
        x.Imie1,
        x.Imie2,
        x.syslow,
        x.nrewid,
        a.DniRobocze RetDniRob,
        a.GodzRobocze RetGodzRob,
        a.GodzRozpocz,
        a.GodzZakoncz,
        a.NrAbsAnul,
        a.Godzinowa
    from
        KPKUPiC u,
        KPAbsenc a,
        XSlSkPl s,
        XKOP x
    where 
        u.NrEwid=x.NrEwid and x.SySlow=@0 and x.NrEwid=@1
        and
        u.TypUmowy=a.TypUmowy and u.NrEwid=a.NrEwid and u.NrUmowy=a.NrUmowy
        and
        s.KodSkl=a.KodAbsencji
        
        AND	@2 <= a.DataDo 
        AND @3 >= a.DataOd  
        and
        a.TypUmowy='1' and u.PodstDodat='D'
    order by 
        DataUmowyOd ASC,
        DataOd ASC", "DrukDataDodatkowe", ds,
 sySlow, DbType.String, sySlow.Length,
        nrEwid, DbType.Int32, 4,
        pDataOd, DbType.DateTime, 4,
        pDataDo, DbType.DateTime, 4
    );
            // Every contract type other than '1' with contract PodstDodat 'D'. Rows of another
            // type with PodstDodat 'P' appear in none of the three tables.
            baza.PolDajDS_DA(@"
    select 
        u.TypUmowy, 
        u.NrUmowy, 
        u.PodstDodat, 
        u.DataUmowyOd,
        a.DataOd,
        a.DataDo,
        u.KodUmowy,
        a.KodAbsencji,
        s.NazwaSkr,
        a.TrybUdzielenia,
        a.Anulowanie,
        x.Nazwisko,
        x.Imie1,
        x.Imie2,
        x.syslow,
        x.nrewid,
        a.DniRobocze RetDniRob,
        a.GodzRobocze RetGodzRob,
        a.GodzRozpocz,
        a.GodzZakoncz,
        a.NrAbsAnul,
        a.Godzinowa
    from
        KPKUPiC u,
        KPAbsenc a,
        XSlSkPl s,
        XKOP x
    where 
        u.NrEwid=x.NrEwid and x.SySlow=@0 and x.NrEwid=@1
        and
        u.TypUmowy=a.TypUmowy and u.NrEwid=a.NrEwid and u.NrUmowy=a.NrUmowy
        and
        s.KodSkl=a.KodAbsencji
        
        AND	@2 <= a.DataDo 
        AND @3 >= a.DataOd  
        and
        a.TypUmowy!='1' and u.PodstDodat='D'
    order by 
        DataUmowyOd,
        DataOd", "DrukDataCywilnoprawne", ds,
 sySlow, DbType.String, sySlow.Length,
        nrEwid, DbType.Int32, 4,
        pDataOd, DbType.DateTime, 4,
        pDataDo, DbType.DateTime, 4
    );

        }

        /// <summary>
        /// Loads into ds.KPAbsenc the non-cancelled absences that touch the given month and whose
        /// code, in dictionary 'A' of XSlSkPl, has a non-empty KodZusP below '200'. A miesiac
        /// outside 1 to 12 makes the DateTime constructor throw ArgumentOutOfRangeException.
        /// </summary>
        public static Infra.KP.ExportZUS.DSExportZus DajAbsencje_ZusPdo200_ExportZusRaport41(Infra.KP.ExportZUS.DSExportZus ds, int rok, int miesiac)
        {
            var dataOd = new DateTime(rok, miesiac, 1, 0, 0, 0);
            // The end falls on the last day of the month at 23:59:59. Day 1 at 23:59:59, moved one
            // month ahead, becomes day 1 of the next month; one day back then lands on the last
            // day, whether the month has 28, 30 or 31 days.
            var dataDo = new DateTime(rok, miesiac, 1, 23, 59, 59).AddMonths(1);
            dataDo = dataDo.AddDays(-1);
            
            // The four OR tests together catch any overlap: the range start or end lies inside the
            // absence, or the absence start or end lies inside the range. KodZusP < '200' compares
            // text, so '31' counts as greater than '200'.
            string cmd =
                     @"SELECT        TypUmowy, NrEwid, NrAbsencji, NrUmowy, PodstDodat, KodAbsencji, DataOd, DataDo, Godzinowa, GodzRozpocz, GodzZakoncz, WyPrywatne, DniKalend, 
                         DniRobocze, GodzRobocze, TrybUdzielenia, Opis10, Zawiesza, LLMMDD, Anulowanie, DataAnul, NrAbsAnul, NrDokumentu, SyDokumentu, WniosekData, 
                         WniosekAkceptacja, WniosekDataAkcept, WniosekOperAkcept, DCiagAbsencji, DCiagOkresZas, DCiagPodstawy, nazwiskoImieCzR, pokrewienstwoCzR, dataUrodzCzR, podstawaPrawna, Oper, DataCzas
                FROM            KPAbsenc
                WHERE (anulowanie = 0) and ((@0 between DataOd and DataDo) OR (@1 between DataOd and DataDo )
                      OR (DataOd between @2 and @3) OR (dataDo between @4 and @5))
                     AND (KodAbsencji IN
                             (SELECT        KodSkl
                               FROM            XSlSkPl
                               WHERE        (KodZusP IS NOT NULL) AND (KodZusP <> '') AND (SySlowSkPl = 'A') AND (KodZusP < '200')))";
            try
            {
                // The same two bounds are passed three times, because each pair of placeholders
                // needs its own triples.
                baza.PolDajDS_DA(cmd, ds.KPAbsenc.TableName, ds, dataOd, DbType.DateTime, 4, dataDo, DbType.DateTime, 4,
                                    dataOd, DbType.DateTime, 4, dataDo, DbType.DateTime, 4,
                                    dataOd, DbType.DateTime, 4, dataDo, DbType.DateTime, 4);

            }
            catch (Exception e)
            {
                throw e;
            }
            return ds;

        }

        /// <summary>
        /// Same selection as the Raport41 method, but the bounds are passed in explicitly and used
        /// as given, time parts included.
        /// </summary>
        public static Infra.KP.ExportZUS.DSExportZus DajAbsencje_ZusPdo200_ExportZusDrukRSA21(Infra.KP.ExportZUS.DSExportZus ds, DateTime okresOd, DateTime okresDo)
        {
            string cmd =
        @"SELECT        TypUmowy, NrEwid, NrAbsencji, NrUmowy, PodstDodat, KodAbsencji, DataOd, DataDo, Godzinowa, GodzRozpocz, GodzZakoncz, WyPrywatne, DniKalend, 
                         DniRobocze, GodzRobocze, TrybUdzielenia, Opis10, Zawiesza, LLMMDD, Anulowanie, DataAnul, NrAbsAnul, NrDokumentu, SyDokumentu, WniosekData, 
                         WniosekAkceptacja, WniosekDataAkcept, WniosekOperAkcept, DCiagAbsencji, DCiagOkresZas, DCiagPodstawy, nazwiskoImieCzR, pokrewienstwoCzR, dataUrodzCzR, podstawaPrawna, Oper, DataCzas
                FROM            KPAbsenc
                WHERE       (anulowanie = 0) and ((@0 between DataOd and DataDo) OR (@1 between DataOd and DataDo ) OR (DataOd between @2 and @3  ) OR (DataDo between @4 and @5  ))
                            AND (KodAbsencji IN
                             (SELECT        KodSkl
                               FROM            XSlSkPl
                               WHERE        (KodZusP IS NOT NULL) AND (KodZusP <> '') AND (SySlowSkPl = 'A') AND (KodZusP < '200')))";
            try
            {
                baza.PolDajDS_DA(cmd, ds.KPAbsenc.TableName, ds, okresOd, DbType.DateTime, 4, okresDo, DbType.DateTime, 4,
                                    okresOd, DbType.DateTime, 4, okresDo, DbType.DateTime, 4,
                                    okresOd, DbType.DateTime, 4, okresDo, DbType.DateTime, 4);

            }
            catch (Exception e)
            {
                throw e;
            }
            return ds;

        }

        /// <summary>
        /// Loads one employee's non-cancelled absences with one code and contract type whose start
        /// date, not end date, falls within dataOd to dataDo. It then keys the table the same way
        /// DajWszystko does.
        /// </summary>
        public static DataSet DajWszystkoNrEwidKodSklTypUmowyDataOdDataDoAnulowanieFalse(int nrEwid, string kodSkl, char typUmowy, DateTime dataOd, DateTime dataDo, DataSet ds)
        {
            baza.PolDajDS_DA("select typUmowy, nrEwid, nrAbsencji, nrUmowy, podstDodat, kodAbsencji, dataOd, dataDo, godzinowa, godzRozpocz, godzZakoncz, wyPrywatne, dniKalend, dniRobocze, godzRobocze, trybUdzielenia, opis10, zawiesza, lLMMDD, anulowanie, dataAnul, nrAbsAnul, nrDokumentu, syDokumentu, wniosekData, wniosekAkceptacja, wniosekDataAkcept, wniosekOperAkcept, dCiagAbsencji, dCiagOkresZas, dCiagPodstawy, nazwiskoImieCzR, pokrewienstwoCzR, dataUrodzCzR, podstawaPrawna, oper, dataCzas from KPAbsenc where NrEwid=@0 AND kodAbsencji=@1 and typUmowy=@2 and dataOd>=@3 and dataOd<=@4 and anulowanie=0", "KPAbsenc", ds, nrEwid, DbType.Int32, 4, kodSkl, DbType.String, kodSkl.Length, typUmowy.ToString(), DbType.StringFixedLength, 1, dataOd, DbType.DateTime, 4, dataDo, DbType.DateTime, 4);
            ds.Tables["KPAbsenc"].PrimaryKey = new DataColumn[] { ds.Tables["KPAbsenc"].Columns["TypUmowy"], ds.Tables["KPAbsenc"].Columns["NrEwid"], ds.Tables["KPAbsenc"].Columns["NrAbsencji"] };
            return ds;
        }

        /// <summary>
        /// Sums working days and working hours of one employee's non-cancelled absences with the
        /// given PodstDodat and TrybUdzielenia, whose code has type typAbs and which start in
        /// rokDatyOd. TypUmowy is not filtered. An aggregate without GROUP BY always returns one
        /// row, and COALESCE turns an empty sum into 0.
        /// </summary>
        public static DniGodzRobocze DajSumeDniGodzRoboczhychDlaNrEwidTrybUdzieleniaTypAbs(int nrEwid, char podstDodat, char trybUdzielenia, string typAbs, int rokDatyOd)
        {
            string cmd = @"SELECT	CAST(COALESCE(SUM(DniRobocze), 0) AS INT), COALESCE(dbo.KPDEC2HM(SUM(dbo.KPHM2DEC(GodzRobocze))), 0)
FROM	KPAbsenc
INNER JOIN	XSlSkPl
	ON	KPAbsenc.KodAbsencji = XSlSkPl.KodSkl
WHERE	KPAbsenc.NrEwid = @0
	AND	KPAbsenc.PodstDodat = @1
	AND	KPAbsenc.TrybUdzielenia = @2
	AND	XSlSkPl.TypSkPl = @3
	AND DATEPART(YEAR, KPAbsenc.DataOd) = @4
    AND KPAbsenc.Anulowanie = 0";

            DniGodzRobocze res = new DniGodzRobocze();
            using (IDataReader rdr = baza.PolDajDataReader(cmd, nrEwid, DbType.Int32, 4, podstDodat, DbType.AnsiStringFixedLength, 1, trybUdzielenia, DbType.AnsiStringFixedLength, 1, typAbs, DbType.AnsiString, typAbs.Length, rokDatyOd, DbType.Int32, 4))
            {
                if (rdr.Read())
                {
                    res.DniRobocze = rdr.GetInt32(0);
                    // The second column is read as decimal and converted by
                    // WymiarCzasuHMS.FromInfraSqlHM. DniRobocze comes from the CAST to INT in the
                    // first column.
                    res.GodzinyRobocze = WymiarCzasuHMS.FromInfraSqlHM(rdr.GetDecimal(1));
                }
            }
            return res;
        }

        /// <summary>
        /// Counts the calendar days of one employee's non-cancelled absences with code kodAbs and
        /// the given PodstDodat, limited to the year of dataMax and not past dataMax. An absence
        /// that began in an earlier year is counted from the first day of dataMax's year. One that
        /// runs past dataMax is cut at dataMax. The +1 makes both ends inclusive.
        /// </summary>
        public static int DajSumeDniKalendDlaNrEwidTrybUdzieleniaKodAbs(int nrEwid, char podstDodat, string kodAbs, DateTime dataMax)
        {
            // Example: dataMax is the fifth day of its year, and an absence began the year before
            // and ends on the tenth day. The start becomes day 1 and the end day 5, so DATEDIFF
            // gives 4 and the row adds 5. The year conditions and DataOd <= @3 drop absences that
            // end before that year or start after dataMax.
            string cmd = @"SELECT	COALESCE(SUM( DATEDIFF(DAY, CASE WHEN DATEPART(YEAR, DataOd) < DATEPART(YEAR, @3) THEN CONVERT(datetime, CONVERT(varchar(4), DATEPART(YEAR, @3)) + '-01-01', 120) ELSE DataOd END, CASE WHEN DataDo > @3 THEN @3 ELSE DataDo END) + 1 ), 0)
FROM	KPAbsenc
WHERE	KPAbsenc.NrEwid = @0
	AND	KPAbsenc.PodstDodat = @1
	AND	KPAbsenc.KodAbsencji = @2
	AND DATEPART(YEAR, KPAbsenc.DataOd) <= DATEPART(YEAR, @3)
	AND DATEPART(YEAR, KPAbsenc.DataDo) >= DATEPART(YEAR, @3)
	AND KPAbsenc.DataOd <= @3
    AND KPAbsenc.Anulowanie = 0";

            int res = 0;
            // The single aggregate row is read as int; if no row is read, res stays 0.
            using (IDataReader rdr = baza.PolDajDataReader(cmd, nrEwid, DbType.Int32, 4, podstDodat, DbType.AnsiStringFixedLength, 1, kodAbs, DbType.AnsiString, kodAbs.Length, dataMax, DbType.DateTime, 4))
            {
                if (rdr.Read())
                {
                    res = rdr.GetInt32(0);
                }
            }
            return res;
        }

        /// <summary>
        /// Sums the stored DniKalend of non-cancelled absences that start in rokKalend, for one
        /// employee, contract type and PodstDodat, whose code has type typKodAbs. Unlike the
        /// date-clipping sums, an absence running into the next year adds all of its DniKalend to
        /// the year it started in.
        /// </summary>
        public static int DajSumeDniKalendDlaNrEwidRokKalendTypUmowyPodstDodatTypKodAbsenc(int nrEwid, int rokKalend, char typUmowy, char podstDodat, string typKodAbs)
        {
            string cmd = @"select 
	COALESCE(sum(DniKalend), 0)
from 
	KPAbsenc
where 
	DatePart(YEAR, DataOd)=@0 AND
	TypUmowy=@1 AND
	PodstDodat=@2 AND
	NrEwid=@3 AND
	KodAbsencji IN (select KodSkl from XSlSkPl where TypSkPl=@4) AND
    Anulowanie = 0";

            int res = 0;
            using (IDataReader rdr = baza.PolDajDataReader(cmd, rokKalend, DbType.Int32, 4, typUmowy, DbType.AnsiStringFixedLength, 1, podstDodat, DbType.AnsiStringFixedLength, 1, nrEwid, DbType.Int32, 4, typKodAbs, DbType.String, typKodAbs.Length))
            {
                if (rdr.Read())
                    res = rdr.GetInt32(0);
            }
            return res;
        }

        /// <summary>
        /// Counts days the same way as DajSumeDniKalendDlaNrEwidTrybUdzieleniaKodAbs, but selects
        /// codes by their XSlSkPl type typAbs instead of a single code.
        /// </summary>
        public static int DajSumeDniKalendDlaNrEwidTrybUdzieleniaTypAbs(int nrEwid, char podstDodat, string typAbs, DateTime dataMax)
        {
            string cmd = @"SELECT	COALESCE(SUM( DATEDIFF(DAY, CASE WHEN DATEPART(YEAR, DataOd) < DATEPART(YEAR, @3) THEN CONVERT(datetime, CONVERT(varchar(4), DATEPART(YEAR, @3)) + '-01-01', 120) ELSE DataOd END, CASE WHEN DataDo > @3 THEN @3 ELSE DataDo END) + 1 ), 0)
FROM	KPAbsenc
INNER JOIN	XSlSkPl
	ON	KPAbsenc.KodAbsencji = XSlSkPl.KodSkl
WHERE	KPAbsenc.NrEwid = @0
	AND	KPAbsenc.PodstDodat = @1
	AND	XSlSkPl.TypSkPl = @2
	AND DATEPART(YEAR, KPAbsenc.DataOd) <= DATEPART(YEAR, @3)
	AND DATEPART(YEAR, KPAbsenc.DataDo) >= DATEPART(YEAR, @3)
	AND KPAbsenc.DataOd <= @3
    AND KPAbsenc.Anulowanie = 0";

            int res = 0;
            using (IDataReader rdr = baza.PolDajDataReader(cmd, nrEwid, DbType.Int32, 4, podstDodat, DbType.AnsiStringFixedLength, 1, typAbs, DbType.AnsiString, typAbs.Length, dataMax, DbType.DateTime, 4))
            {
                if (rdr.Read())
                {
                    res = rdr.GetInt32(0);
                }
            }
            return res;
        }
    #region metody uzywajace indkes KP_KPAbsenc_NrEwid_TypUmowy_DataOd_DataDo

        /// <summary>
        /// Returns one employee's non-cancelled absences with the given PodstDodat that overlap
        /// dataod to datado, with short names, ordered by start. A row is dropped when its KodZusP
        /// is empty, NULL or one of the four listed codes, or when its type is 'N' or 'B'. Type 'Y'
        /// is kept only for absences that started before 1999.
        /// </summary>
        public static DataTable Daj_KPU_ONIESER(int nrEwid, char podstDodat, DateTime dataod, DateTime datado)
        {
            string cmd = @"SELECT	DataOd, DataDo, XSlSkPl.NazwaSkr NazwaSkr, DniKalend
FROM	KPAbsenc
INNER JOIN	XSlSkPl
	ON	XSlSkPl.KodSkl = KPAbsenc.KodAbsencji
WHERE	NrEwid = @0
	AND	PodstDodat = @1
	AND	DataOd <= @3
	AND	DataDo >= @2
    AND Anulowanie = 0
	AND XSlSkPl.KodZusP <> ''
    AND XSlSkPl.KodZusP <> '311'
    AND XSlSkPl.KodZusP <> '319'
    AND XSlSkPl.KodZusP <> '325'
    AND XSlSkPl.KodZusP <> '327'
    AND XSlSkPl.TypSkPl <> 'N'
    AND XSlSkPl.TypSkPl <> 'B'
    AND (XSlSkPl.TypSkPl <> 'Y' OR (XSlSkPl.TypSkPl = 'Y' AND DATEPART(YEAR, DataOd)<1999))
ORDER BY DataOd";

            // Parameters are bound in the order nrEwid, podstDodat, dataod, datado, so in the SQL
            // @2 is the range start and @3 the range end.
            return baza.PolDajDT_DA(cmd, "KPAbsenc", nrEwid, DbType.Int32, 4, podstDodat, DbType.AnsiStringFixedLength, 1, dataod, DbType.DateTime, 4, datado, DbType.DateTime, 4);
        }

        /// <summary>
        /// Exports, for every employee, the absences that start within the calendar month of data
        /// and are neither cancelled nor carry an NrAbsAnul above zero, with names from XKOP.
        /// RodzajID is the constant '1', and Anulowanie is returned as the text '0' or '1'.
        /// </summary>
        public static DataTable FEPA_EksportAbcencji(DateTime data)
        {
            DateTime pdom = new DateTime(data.Year, data.Month, 1);
            // kdom is the last day of the month at midnight, so an absence starting on that day at
            // a later time is outside the range. An absence that starts in an earlier month is not
            // exported, even if it runs into this one.
            DateTime kdom = pdom.AddMonths(1).AddDays(-1);
            string cmd = @"select '1' RodzajID, a.NrEwid, a.KodAbsencji, x.Nazwisko, x.imie1, a.DataOd, a.GodzRozpocz, a.DataDo, a.GodzZakoncz, CASE(a.Anulowanie) WHEN 0 THEN '0' ELSE '1' END Anulowanie from KPAbsenc a, XKOP x 
where a.NrEwid=x.NrEwid and
@0 <= a.DataOd and
a.DataOd <= @1 and 
a.Anulowanie<>1 and
a.NrAbsAnul<=0";

            return baza.PolDajDT_DA(cmd, "KPAbsenc", pdom, DbType.DateTime, 4, kdom, DbType.DateTime, 4);
        }
        /// <summary>
        /// Lists sickness absences (type starting 'C') on contract type '1' with DCiagPodstawy on
        /// or after the given date, joined to KPZasChor rows with CzyKorekta 0 or DniKorekty 0. A
        /// row is listed when its stored monthly base, z.PodstawaNetto divided by LMcyZaliczonych,
        /// differs by more than 0.02 from a base recomputed from KPPodstChorMc. Results go into the
        /// table named tabela in ds. Although this is an instance method, it uses only the static
        /// baza.
        /// </summary>
        public DataSet KPPLA_Zasilki_AkcjeZbiorowe_Kontrola (DateTime dataCiaglosciPodstawy, DataSet ds, string tabela)
        {
            // The recomputed base adds the three net columns of KPPodstChorMc over months marked
            // Zalicz 'T' within the twelve months ending with the month read from RokMc1Podstawy,
            // and divides by LMcyZaliczonych. RokMc1Podstawy's first four characters give the year
            // and its last two the month. With no such months, COALESCE gives 0, and a zero
            // LMcyZaliczonych gives 0 on both sides. DataObliczenia is the newest DataCzas among
            // the same months. TOP(10000000) lets SQL Server accept the ORDER BY inside the
            // derived table.
            baza.PolDajDS_DA(
                @"SELECT a.* FROM
(SELECT TOP(10000000) 
	k.NrEwid,
	k.PodstDodat,
	k.NrUmowy,
	k.DCiagPodstawy,
	k.NrAbsencji,
	z.NrZasilku,
	z.KodZasilku,
	z.OkrZasOd,
	z.DniKalend,
	ROUND(CASE z.LMcyZaliczonych WHEN 0 THEN 0 ELSE z.PodstawaNetto/z.LMcyZaliczonych END, 2) PodstawaNetto,
	ROUND(COALESCE((SELECT
		CASE z.LMcyZaliczonych WHEN 0 THEN 0 ELSE (SUM(p.PodstawaNetto)+SUM(p.PodstawaRoczMcNetto)+SUM(PodstawaKwartMcNetto))/z.LMcyZaliczonych END
	FROM 
		KPPodstChorMc p
	WHERE
		p.NrEwid=k.NrEwid
		AND p.PodstDodat=k.PodstDodat
		AND p.KodZasilku=z.KodZasilku
		AND DATETIMEFROMPARTS(p.RokNal, p.McNal, 1, 1, 1, 1, 1)<=DATETIMEFROMPARTS(LEFT(z.RokMc1Podstawy, 4), RIGHT(z.RokMc1Podstawy, 2), 1, 1, 1, 1, 1)
		AND p.Zalicz='T'
		AND DATETIMEFROMPARTS(p.RokNal, p.McNal, 1, 1, 1, 1, 1)>DATEADD(month, -12, DATETIMEFROMPARTS(LEFT(z.RokMc1Podstawy, 4), RIGHT(z.RokMc1Podstawy, 2), 1, 1, 1, 1, 1))), 0), 2) Podstawa,
	(SELECT
		MAX(p.DataCzas)
	FROM 
		KPPodstChorMc p
	WHERE
		p.NrEwid=k.NrEwid
		AND p.PodstDodat=k.PodstDodat
		AND p.KodZasilku=z.KodZasilku
		AND DATETIMEFROMPARTS(p.RokNal, p.McNal, 1, 1, 1, 1, 1)<=DATETIMEFROMPARTS(LEFT(z.RokMc1Podstawy, 4), RIGHT(z.RokMc1Podstawy, 2), 1, 1, 1, 1, 1)
		AND p.Zalicz='T'
		AND DATETIMEFROMPARTS(p.RokNal, p.McNal, 1, 1, 1, 1, 1)>DATEADD(month, -12, DATETIMEFROMPARTS(LEFT(z.RokMc1Podstawy, 4), RIGHT(z.RokMc1Podstawy, 2), 1, 1, 1, 1, 1))) DataObliczenia,
	z.DataCzas
	
FROM 
	KPAbsenc k 
INNER JOIN 
	XSlSkPl x 
ON 
	k.KodAbsencji=x.KodSkl 
INNER JOIN 
	KPZasChor z
ON
	k.TypUmowy=z.TypUmowy
	AND k.NrEwid=z.NrEwid
	AND k.NrAbsencji=z.NrAbsencji
WHERE
	LEFT(x.TypSkPl, 1)='C'
	AND k.TypUmowy='1'
	AND (z.CzyKorekta=0 OR z.DniKorekty=0)
	AND k.DCiagPodstawy>=@0

ORDER BY 
	k.NrEwid,
	k.PodstDodat,
	k.NrUmowy,
	k.DCiagPodstawy,
	k.NrAbsencji
	) a
WHERE ABS(a.Podstawa-a.PodstawaNetto)>0.02
",
        tabela, ds, dataCiaglosciPodstawy, DbType.DateTime, 4);
            // Returns the same ds. Differences of at most 0.02 are not listed. For example, 3
            // counted months and a stored PodstawaNetto of 9000 give 3000.00, while recomputed
            // sums of 9000.05 give 3000.0167, rounded to 3000.02. The difference of 0.02 is not
            // above the limit, so that absence is left out.
            return ds;
        }
    }
    #endregion
}
