/*
 * Maps rows of the KPUPStaz table to a class with one public field per column, and reads, inserts,
 * updates and deletes them through a static DostepBd connection that SetBaza must set before any
 * query runs. Single-row queries and commands find a row by NrEwid, TypUmowy, NrUmowy and
 * RodzStazu, and DataRow2KPUPStaz turns each fetched row into an object. LICZSTAZ turns a record
 * and a date into a WymiarLM value of counted service, using the matching KPKUPiC contract and the
 * KPAbsencStaz deductions, and LICZWYMIARST looks up the KPStazTWymiary entry for such a value.
 * KPUPStazInfraTable keeps the same records in an IKPUPStazInfraTable: PobierzRekord loads a row
 * from the database on first use, and the copy and delete helpers work on all rows of one person
 * or contract, accepting changes afterwards so those rows have no pending edits.
 */
using Infra.Bazy;
using Infra.Standardy;
using Infra.GarmeTor.XKP.Dziedzinowa;
using Infra.GarmeTor.XKP.StrukturyDanychKP;
using Infra.GarmeTor.XKPSlowniki;
using System;
using System.Data;
using System.Linq;
using Infra.Formy;
using Infra.GarmeTor.XKP;
using Infra.Core;
using Infra.Typy;

namespace Infra.KP.Dziedzinowa
{
    /// <summary>
    /// One object per KPUPStaz row; the four fields nrEwid, typUmowy, nrUmowy and rodzStazu
    /// identify it in every single-row query and command below.
    /// </summary>
    [InitDb]
    public class KPUPStaz : IKlasaDziedzinowa
    {
        #region Pola
        public int nrEwid;
        public char typUmowy;
        public string nrUmowy = "";
        public int rodzStazu;
        public char zalicz;
        /// <summary>
        /// Date fields start at 1 January 1753, parsed by Convert.ToDateTime; Dopisz stores
        /// ZalOkrOd and ZalOkrDo as NULL while their year is before 1800, and AktualizujRekord
        /// writes DBNull for any of four dates at or before XKPConst.DataMinimalna.
        /// </summary>
        public DateTime zalOkrOd = Convert.ToDateTime("1-1-1753");
        public DateTime zalOkrDo = Convert.ToDateTime("1-1-1753");
        public string lLMMDD = "";
        public DateTime dataCiagl = Convert.ToDateTime("1-1-1753");
        public int okresyZaliczDni;
        public int okresyOdliczDni;
        public int korektaDni;
        public int nrTablicySt;
        public DateTime dataUprWyplaty = Convert.ToDateTime("1-1-1753");
        public string oper = "";
        public DateTime dataCzas = Convert.ToDateTime("1-1-1753");

        /// <summary>
        /// Shared by every instance and static method; it stays null until SetBaza is called, so
        /// any query or command before that throws NullReferenceException.
        /// </summary>
        private static DostepBd baza;
        #endregion

        #region Konstruktory
        public KPUPStaz()
        {
        }

        /// <summary>
        /// Sets only the key, leaving empty strings, zero counts, '\0' chars and 1753 dates
        /// elsewhere; PobierzRekord uses it for a key that has no database row.
        /// </summary>
        public KPUPStaz(int nrewid, char typumowy, string nrumowy, int rodzstazu)
        {
            nrEwid = nrewid;
            typUmowy = typumowy;
            nrUmowy = nrumowy;
            rodzStazu = rodzstazu;
        }

        /// <summary>
        /// Takes the key from the contract and starts service continuity (dataCiagl) at the
        /// contract's dataUmowyOd.
        /// </summary>
        public KPUPStaz(KPKUPiC kpkupic, int rodzStazu)
        {
            nrEwid = kpkupic.nrEwid;
            typUmowy = kpkupic.typUmowy;
            nrUmowy = kpkupic.nrUmowy;
            dataCiagl = kpkupic.dataUmowyOd;
            this.rodzStazu = rodzStazu;
        }

        public KPUPStaz(int nrEwid, char typUmowy, string nrUmowy, int rodzStazu, char zalicz, DateTime zalOkrOd, DateTime zalOkrDo, string lLMMDD, DateTime dataCiagl, int okresyZaliczDni, int okresyOdliczDni, int korektaDni, int nrTablicySt, DateTime dataUprWyplaty, string oper, DateTime dataCzas)
        {
            this.nrEwid = nrEwid;
            this.typUmowy = typUmowy;
            this.nrUmowy = nrUmowy;
            this.rodzStazu = rodzStazu;
            this.zalicz = zalicz;
            this.zalOkrOd = zalOkrOd;
            this.zalOkrDo = zalOkrDo;
            this.lLMMDD = lLMMDD;
            this.dataCiagl = dataCiagl;
            this.okresyZaliczDni = okresyZaliczDni;
            this.okresyOdliczDni = okresyOdliczDni;
            this.korektaDni = korektaDni;
            this.nrTablicySt = nrTablicySt;
            this.dataUprWyplaty = dataUprWyplaty;
            this.oper = oper;
            this.dataCzas = dataCzas;
        }
        #endregion

        #region DajWszystkoDlaPracownika itp.
        public static KPUPStaz[] DajStazeDlaUmowy(int nrewid, char typumowy, string nrumowy, DateTime? dataUpr)
        {
            const string sql = @"SELECT nrEwid, typUmowy, nrUmowy, rodzStazu, zalicz, zalOkrOd, zalOkrDo, lLMMDD, dataCiagl, okresyZaliczDni, okresyOdliczDni, korektaDni, nrTablicySt, dataUprWyplaty, oper, dataCzas
FROM    KPUPStaz
WHERE   NrEwid=@0 
    AND TypUmowy=@1 
    AND NrUmowy=@2
    AND (@3 IS NULL
        OR DataUprWyplaty<=@3)";

            // Parameters go as value, DbType and size triples in the order @0 to @3; a missing
            // date is sent as DBNull so the SQL null test matches.
            DataTable dt2 = baza.PolDajDT_DA(sql, nrewid, DbType.Int32, 4, typumowy, DbType.StringFixedLength, 1, nrumowy, DbType.AnsiString, nrumowy.Length, dataUpr.HasValue ? dataUpr.Value : (object)DBNull.Value, DbType.DateTime, dataUpr.HasValue ? 4 : 1);
            KPUPStaz[] ret = new KPUPStaz[dt2.Rows.Count];

            for (int i = 0; i < dt2.Rows.Count; ++i)
            {
                ret[i] = DataRow2KPUPStaz(dt2.Rows[i]);
            }
            return ret;
        }

        /// <summary>
        /// Returns the records of one person and contract type for one kind of service, across all
        /// contract numbers, sorted by ZalOkrOd.
        /// </summary>
        public static KPUPStaz[] DajStazeDlaNrEwidRodzStazu(int nrewid, char typumowy, int rodzstazu)
        {
            DataTable dt2 = baza.PolDajDT_DA("select nrEwid, typUmowy, nrUmowy, rodzStazu, zalicz, zalOkrOd, zalOkrDo, lLMMDD, dataCiagl, okresyZaliczDni, okresyOdliczDni, korektaDni, nrTablicySt, dataUprWyplaty, oper, dataCzas from KPUPStaz where NrEwid=@0 AND TypUmowy=@1 AND RodzStazu=@2 order by ZalOkrOd", nrewid, DbType.Int32, 4, typumowy, DbType.StringFixedLength, 1, rodzstazu, DbType.Int32, 4);
            KPUPStaz[] ret = new KPUPStaz[dt2.Rows.Count];

            for (int i = 0; i < dt2.Rows.Count; ++i)
            {
                ret[i] = DataRow2KPUPStaz(dt2.Rows[i]);
            }
            return ret;
        }

        /// <summary>
        /// Fills table tabela of ds with one contract's records. kolumnaRodzStazuOpis adds
        /// RodzStazuOpis from KPStazNaglowki.NazwaSkr through an inner join on RodzStazu, so
        /// records with no header row are left out; kolumnaZaliczBool adds ZaliczBool, 1 when
        /// zalicz is 'T' and 0 otherwise.
        /// </summary>
        public static DataSet DajWszystkoDlaKPStaze(int nrEwid, char typumowy, string nrumowy, bool kolumnaZaliczBool, bool kolumnaRodzStazuOpis, DataSet ds, string tabela)
        {
            // With both flags false the text reduces to the plain column list, "from KPUPStaz k"
            // and the three key conditions.
            string sql = "select k.nrEwid, k.typUmowy, k.nrUmowy, k.rodzStazu,"
                + (kolumnaRodzStazuOpis ? " n.NazwaSkr RodzStazuOpis, " : "")
                + " k.zalicz, "
                + (kolumnaZaliczBool ? "(case k.zalicz when 'T' then 1 else 0 end) ZaliczBool," : "")
                + " k.zalOkrOd, k.zalOkrDo, k.lLMMDD, k.dataCiagl, k.okresyZaliczDni, k.okresyOdliczDni, k.korektaDni, k.nrTablicySt, k.dataUprWyplaty, k.oper, k.dataCzas \r\nfrom KPUPStaz k"
                + (kolumnaRodzStazuOpis ? ", KPStazNaglowki n" : " ")
                + "\r\nWHERE   k.NrEwid = @0\r\n    AND k.TypUmowy = @1 AND k.NrUmowy=@2"
                + (kolumnaRodzStazuOpis ? " AND n.RodzStazu=k.RodzStazu" : "");

            return baza.PolDajDS_DA(sql, tabela, ds,
                nrEwid, DbType.Int32, 4,
                typumowy, DbType.StringFixedLength, 1,
                nrumowy, DbType.AnsiString, nrumowy.Length,
                nrumowy.Length);
        }
        #endregion


        #region extSAL740
        /// <summary>
        /// Returns 0 when zalicz is anything but 'T'. Otherwise it sums the day lengths of the
        /// ranges KPOdliczUP gives for the contract start to dataUpr, moves the contract start
        /// forward by that many days and returns the WymiarLM of the span from dataCiagl to the
        /// moved date.
        /// </summary>
        public static decimal LICZSTAZ(KPUPStaz staz, DateTime dataUpr)
        {
            // The contract is fetched before the zalicz test, so the lookup also runs for records
            // that then return 0.
            KPKUPiC umowa = KPKUPiC.DajObiekt(staz.typUmowy, staz.nrEwid, staz.nrUmowy);

            // Jezeli nie zalicza do stazu to wychodzimy
            if (staz.zalicz != 'T')
                return 0;

            // wyliczamy nowa date ciaglosci stazu umowy z tej daty
            int odliczlmusp = 0;
            int nowyns = dataUpr.Subtract(umowa.dataUmowyOd).Days;

            // dla kazdej absencji pobierz ilosc dni kalendarzowych ktore trzeba odliczyc od liczenia ciaglosci
            var odliczanieDni = KPAbsencStaz.KPOdliczUP(staz, umowa.dataUmowyOd, dataUpr);

            // KPOdliczUP returns the parts of the range outside the deducted absences, so this adds
            // up the days that count. With no absences the sum covers the whole range.
            int tempILDniUlgo = 0;
            foreach (var x in odliczanieDni)
                tempILDniUlgo += x.WyliczDlugosc().Days;

            // Example: for a contract starting 2020-01-01 whose ranges total 300 days, the moved
            // date below is 2020-10-27.
            odliczlmusp = tempILDniUlgo;

            // obliczenie zrealizowanego stazu:
            // przesunieicie dataCiaglosciStazu o liczbe dni aklendarzowych do odliczenia
            DateTime DataUmowyOdPoPrzesdOdlicz;
            if (staz.zalicz == 'T')
            {
                // The contract start is pushed later by the counted days, so it lands on dataUpr
                // less the deducted absence days.
                DataUmowyOdPoPrzesdOdlicz = umowa.dataUmowyOd.AddDays(odliczlmusp);
            }
            else
            {
                DataUmowyOdPoPrzesdOdlicz = umowa.dataUmowyOd;
            }

            // The span starts at the record's own dataCiagl, not at the contract start.
            WymiarCzasuLMD zrobiony = new WymiarCzasuLMD(staz.dataCiagl, DataUmowyOdPoPrzesdOdlicz);

            return zrobiony.WymiarLM;
            
        }
        #endregion

        #region extSAL760
        /// <summary>
        /// Looks up the KPStazTWymiary entry for the record's kind, table number and service value
        /// robStaz, such as a LICZSTAZ result. When none is found it returns a new object with zero
        /// limits and wymiar, empty names and today's dates, so the result is never null.
        /// </summary>
        public static KPStazTWymiary LICZWYMIARST(KPUPStaz staz, decimal robStaz)
        {
            KPStazTWymiary wymiar = KPStazTWymiary.DajObiekt(staz.rodzStazu, staz.nrTablicySt, robStaz);


            //przypisuje domyslny obiekt
            if (wymiar == null)
            {
                wymiar = new KPStazTWymiary();
                wymiar.dataCzas = DateTime.Today;
                wymiar.dataZmiany = DateTime.Today;
                wymiar.nazwaTablicySt = "";
                wymiar.nrTablicySt = 0;
                wymiar.oper = "";
                wymiar.rodzStazu = staz.rodzStazu;
                wymiar.stazMax = 0;
                wymiar.stazMin = 0;
                wymiar.wymiar = 0;
            }
            return wymiar;
        }
        #endregion

        #region IKlasaDziedzinowa
        /// <summary>
        /// The IKlasaDziedzinowa members return fixed values (null, false, empty strings) and read
        /// neither the key nor the database.
        /// </summary>
        public IKlasaDziedzinowa I_PobierzObiekt(string klucz)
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

        #region Dostep do bazy
        /// <summary>
        /// Replaces the connection for every user of the class; the last call wins.
        /// </summary>
        public static void SetBaza(DostepBd baza1)
        {
            baza = baza1;
        }

        /// <summary>
        /// Loads the whole table into the ds table KPUPStaz and makes the four key columns its
        /// primary key, so Rows.Find works on them and the DataTable rejects a second row with the
        /// same key. Column lookup by name ignores case here, so "NrEwid" finds the selected nrEwid
        /// column.
        /// </summary>
        public static DataSet DajWszystko(DataSet ds)
        {
            baza.PolDajDS_DA("select nrEwid, typUmowy, nrUmowy, rodzStazu, zalicz, zalOkrOd, zalOkrDo, lLMMDD, dataCiagl, okresyZaliczDni, okresyOdliczDni, korektaDni, nrTablicySt, dataUprWyplaty, oper, dataCzas from KPUPStaz", "KPUPStaz", ds);
            DataTable tabela = ds.Tables["KPUPStaz"];
            tabela.PrimaryKey = new DataColumn[]
            {
                tabela.Columns["NrEwid"],
                tabela.Columns["TypUmowy"],
                tabela.Columns["NrUmowy"],
                tabela.Columns["RodzStazu"]
            };
            return ds;
        }

        /// <summary>
        /// Returns the first row with this key, converted, or null when no row matches.
        /// </summary>
        public static KPUPStaz DajObiekt(int nrEwid, char typUmowy, string nrUmowy, int rodzStazu)
        {
            DataTable dt = baza.PolDajDT_DA("select nrEwid, typUmowy, nrUmowy, rodzStazu, zalicz, zalOkrOd, zalOkrDo, lLMMDD, dataCiagl, okresyZaliczDni, okresyOdliczDni, korektaDni, nrTablicySt, dataUprWyplaty, oper, dataCzas from KPUPStaz where NrEwid=@0 AND TypUmowy=@1 AND NrUmowy=@2 AND RodzStazu=@3",
                nrEwid, DbType.Int32, 4,
                typUmowy, DbType.StringFixedLength, 1,
                nrUmowy, DbType.AnsiString, nrUmowy.Length,
                rodzStazu, DbType.Int16, 2);
            if (dt.Rows.Count > 0)
                return DataRow2KPUPStaz(dt.Rows[0]);
            return null;
        }

        /// <summary>
        /// Counts the rows with this key instead of loading them; any count above zero gives true.
        /// </summary>
        public static bool CzyIstnieje(int nrEwid, char typUmowy, string nrUmowy, int rodzStazu)
        {
            int ile = baza.PolDajInt("select count(*) from KPUPStaz where NrEwid=@0 AND TypUmowy=@1 AND NrUmowy=@2 AND RodzStazu=@3",
                nrEwid, DbType.Int32, 4,
                typUmowy, DbType.StringFixedLength, 1,
                nrUmowy, DbType.AnsiString, nrUmowy.Length,
                rodzStazu, DbType.Int16, 2);
            return ile > 0;
        }

        /// <summary>
        /// Inserts the object as a new row; ZalOkrOd and ZalOkrDo with a year before 1800, such as
        /// the 1753 default, are written as NULL, and the other dates as held. It returns true
        /// whenever PolBezW returns without throwing.
        /// </summary>
        public bool Dopisz()
        {
            baza.PolBezW("insert into KPUPStaz(NrEwid, TypUmowy, NrUmowy, RodzStazu, Zalicz, ZalOkrOd, ZalOkrDo, LLMMDD, DataCiagl, OkresyZaliczDni, OkresyOdliczDni, KorektaDni, NrTablicySt, DataUprWyplaty, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, @6, @7, @8, @9, @10, @11, @12, @13, @14, @15)",
                nrEwid, DbType.Int32, 4,
                typUmowy, DbType.StringFixedLength, 1,
                nrUmowy, DbType.AnsiString, nrUmowy.Length,
                rodzStazu, DbType.Int16, 2,
                zalicz, DbType.StringFixedLength, 1,
                zalOkrOd.Year < 1800 ? DBNull.Value : (object)zalOkrOd, DbType.DateTime, 4,
                zalOkrDo.Year < 1800 ? DBNull.Value : (object)zalOkrDo, DbType.DateTime, 4,
                lLMMDD, DbType.AnsiString, lLMMDD.Length,
                dataCiagl, DbType.DateTime, 4,
                okresyZaliczDni, DbType.Int32, 4,
                okresyOdliczDni, DbType.Int32, 4,
                korektaDni, DbType.Int32, 4,
                nrTablicySt, DbType.Int16, 2,
                dataUprWyplaty, DbType.DateTime, 4,
                oper, DbType.AnsiString, oper.Length,
                dataCzas, DbType.DateTime, 4);
            return true;
        }

        /// <summary>
        /// Updates the row found by the current key values; the same values are also written to the
        /// key columns, so this call never changes a key. All dates, ZalOkrOd and ZalOkrDo
        /// included, are written as held.
        /// </summary>
        public bool Modyfikuj()
        {
            baza.PolBezW("update KPUPStaz set NrEwid=@0, TypUmowy=@1, NrUmowy=@2, RodzStazu=@3, Zalicz=@4, ZalOkrOd=@5, ZalOkrDo=@6, LLMMDD=@7, DataCiagl=@8, OkresyZaliczDni=@9, OkresyOdliczDni=@10, KorektaDni=@11, NrTablicySt=@12, DataUprWyplaty=@13, Oper=@14, DataCzas=@15 where NrEwid=@16 and TypUmowy=@17 and NrUmowy=@18 and RodzStazu=@19",
                nrEwid, DbType.Int32, 4,
                typUmowy, DbType.StringFixedLength, 1,
                nrUmowy, DbType.AnsiString, nrUmowy.Length,
                rodzStazu, DbType.Int16, 2,
                zalicz, DbType.StringFixedLength, 1,
                zalOkrOd, DbType.DateTime, 4,
                zalOkrDo, DbType.DateTime, 4,
                lLMMDD, DbType.AnsiString, lLMMDD.Length,
                dataCiagl, DbType.DateTime, 4,
                okresyZaliczDni, DbType.Int32, 4,
                okresyOdliczDni, DbType.Int32, 4,
                korektaDni, DbType.Int32, 4,
                nrTablicySt, DbType.Int16, 2,
                dataUprWyplaty, DbType.DateTime, 4,
                oper, DbType.AnsiString, oper.Length,
                dataCzas, DbType.DateTime, 4,
                nrEwid, DbType.Int32, 4,
                typUmowy, DbType.StringFixedLength, 1,
                nrUmowy, DbType.AnsiString, nrUmowy.Length,
                rodzStazu, DbType.Int16, 2);
            return true;
        }

        /// <summary>
        /// Deletes the row with the object's key and returns true once PolBezW returns without
        /// throwing.
        /// </summary>
        public bool Usun()
        {
            baza.PolBezW("delete from KPUPStaz where NrEwid=@0 and TypUmowy=@1 and NrUmowy=@2 and RodzStazu=@3 ",
                nrEwid, DbType.Int32, 4,
                typUmowy, DbType.StringFixedLength, 1,
                nrUmowy, DbType.AnsiString, nrUmowy.Length,
                rodzStazu, DbType.Int16, 2);
            return true;
        }
        #endregion

        #region Konwersje i wyszukiwanie
        /// <summary>
        /// Returns null for a null row. Each field is set inside its own swallowed try, so a
        /// missing column or an unparsable value, such as DBNull whose ToString is empty, leaves
        /// that field at its default (a 1753 date, or '\0' for an empty TypUmowy) while the other
        /// fields still load.
        /// </summary>
        public static KPUPStaz DataRow2KPUPStaz(DataRow dr)
        {
            if (dr == null)
                return null;

            try
            {
                KPUPStaz ret = new KPUPStaz();

                // kazde pole osobno - blad jednego nie przerywa wczytywania pozostalych
                Action<Action> ustaw = przypisanie =>
                {
                    try
                    {
                        przypisanie();
                    }
                    catch
                    {
                    }
                };

                ustaw(() => ret.nrEwid = int.Parse(dr["NrEwid"].ToString()));
                ustaw(() => ret.typUmowy = dr["TypUmowy"].ToString()[0]);
                ustaw(() => ret.nrUmowy = dr["NrUmowy"].ToString());
                ustaw(() => ret.rodzStazu = int.Parse(dr["RodzStazu"].ToString()));
                ustaw(() => ret.zalicz = dr["Zalicz"].ToString()[0]);
                ustaw(() => ret.zalOkrOd = DateTime.Parse(dr["ZalOkrOd"].ToString()));
                ustaw(() => ret.zalOkrDo = DateTime.Parse(dr["ZalOkrDo"].ToString()));
                ustaw(() => ret.lLMMDD = dr["LLMMDD"].ToString());
                ustaw(() => ret.dataCiagl = DateTime.Parse(dr["DataCiagl"].ToString()));
                ustaw(() => ret.okresyZaliczDni = int.Parse(dr["OkresyZaliczDni"].ToString()));
                ustaw(() => ret.okresyOdliczDni = int.Parse(dr["OkresyOdliczDni"].ToString()));
                ustaw(() => ret.korektaDni = int.Parse(dr["KorektaDni"].ToString()));
                ustaw(() => ret.nrTablicySt = int.Parse(dr["NrTablicySt"].ToString()));
                ustaw(() => ret.dataUprWyplaty = DateTime.Parse(dr["DataUprWyplaty"].ToString()));
                ustaw(() => ret.oper = dr["Oper"].ToString());
                ustaw(() => ret.dataCzas = DateTime.Parse(dr["DataCzas"].ToString()));

                return ret;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Searches linearly, comparing the four key values as strings, and returns the row index,
        /// or -1 when x is null or nothing matches; for example nrEwid 12 matches a cell whose text
        /// is "12".
        /// </summary>
        public static int SzukajPozWDT(KPUPStaz x, DataTable dt)
        {
            if (x == null)
                return -1;

            int i = 0;
            while (i < dt.Rows.Count
                && !(dt.Rows[i]["NrEwid"].ToString() == x.nrEwid.ToString()
                    && dt.Rows[i]["TypUmowy"].ToString() == x.typUmowy.ToString()
                    && dt.Rows[i]["NrUmowy"].ToString() == x.nrUmowy.ToString()
                    && dt.Rows[i]["RodzStazu"].ToString() == x.rodzStazu.ToString()))
            {
                i++;
            }

            return i == dt.Rows.Count ? -1 : i;
        }

        /// <summary>
        /// Returns the first row whose named column reads exactly as wartKolumny, converted, or
        /// null when none matches; any exception, such as one from an unknown column name, also
        /// gives null.
        /// </summary>
        public static KPUPStaz SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt)
        {
            try
            {
                foreach (DataRow row in dt.Rows)
                {
                    if (row[nazwaKolumny].ToString() == wartKolumny)
                        return DataRow2KPUPStaz(row);
                }
                return null;
            }
            catch
            {
                return null;
            }
        }
        #endregion
    }

    /// <summary>
    /// Helpers for an in-memory IKPUPStazInfraTable of KPUPStaz records; row filters are built as
    /// DataTable Select expressions.
    /// </summary>
    public static class KPUPStazInfraTable
    {
        /// <summary>
        /// Copies each row of one person from source into target with ImportRow, then accepts
        /// changes on target so the copies count as unchanged.
        /// </summary>
        public static void KopiujZapisyOsoby(int nrewid, IKPUPStazInfraTable source, IKPUPStazInfraTable target)
        {
            // The filter reads NrEwid=<nrewid>, for example NrEwid=125; Clone copies the array of
            // selected rows, not the rows themselves.
            foreach (System.Data.DataRow row in (source.Select(source.NrEwidColumn.ColumnName + "=" + nrewid.ToString()).Clone() as System.Data.DataRow[]))
            {
                target.ImportRow(row);
            }
            target.AcceptChanges();
        }

        /// <summary>
        /// Deleting and then accepting each row removes it from the table outright, leaving no
        /// deleted row behind for a later database update. The loop runs over the array Select
        /// returned, not over Rows, so rows can be removed during it.
        /// </summary>
        public static void UsunZapisyOsoby(int nrewid, IKPUPStazInfraTable table)
        {
            foreach (System.Data.DataRow row in table.Select(table.NrEwidColumn.ColumnName + "=" + nrewid.ToString()))
            {
                row.Delete();
                row.AcceptChanges();
            }
            table.AcceptChanges();
        }

        /// <summary>
        /// Works like UsunZapisyOsoby but only on one contract; text values pass through Cytuj, so
        /// a number such as AB'1 appears as 'AB''1' in the filter.
        /// </summary>
        public static void UsunZapisyUmowy(int nrewid, string typumowy, string nrumowy, IKPUPStazInfraTable table)
        {
            foreach (System.Data.DataRow row in table.Select(table.NrEwidColumn.ColumnName + "=" + nrewid.ToString() + " and " + table.TypUmowyColumn.ColumnName + "='" + Cytuj(typumowy) + "' and " + table.NrUmowyColumn.ColumnName + "='" + Cytuj(nrumowy) + "'"))
            {
                row.Delete();
                row.AcceptChanges();
            }
            table.AcceptChanges();
        }

        /// <summary>
        /// Doubles single quotes for a DataTable filter literal; null becomes the empty string.
        /// </summary>
        private static string Cytuj(string wartosc)
        {
            return (wartosc ?? "").Replace("'", "''");
        }

        /// <summary>
        /// Finds the row by key, or makes a new detached row holding only the key. On first use
        /// (_Loaded false) it loads the record with DajObiekt, copies it into the row, marks the
        /// row loaded, adds a detached row to the table and accepts changes so the loaded values
        /// become its original state. Later calls return the same row without touching the
        /// database.
        /// </summary>
        public static IKPUPStazRow PobierzRekord(int nrewid, string typumowy, string nrumowy, int rodzstazu, IKPUPStazInfraTable table, bool getinfrasql)
        {
            bool changed = false;
            System.Data.DataRow drtodelete = null;
            IKPUPStazRow rowtoupdate = table.FindNrEwidTypUmowyNrUmowyRodzStazu(nrewid, typumowy, nrumowy, rodzstazu);
            if (rowtoupdate == null)
            {
                // ustaw treść nowego wiersza (minimum)

                rowtoupdate = table.NewKPUPStazInfraRow();
                rowtoupdate.TypUmowy = typumowy;
                rowtoupdate.NrEwid = nrewid;
                rowtoupdate.NrUmowy = nrumowy;
                rowtoupdate.RodzStazu = rodzstazu;

            }
            if (rowtoupdate == null) return null;
            KPUPStaz dao_ref = null;
            if (!rowtoupdate._Loaded)
            {
                // typumowy must be non-empty, since its first character is taken as the contract
                // type.
                dao_ref = KPUPStaz.DajObiekt(rowtoupdate.NrEwid, rowtoupdate.TypUmowy[0], rowtoupdate.NrUmowy, rowtoupdate.RodzStazu);
                // With getinfrasql a missing database row becomes a key-only record; without it
                // the row keeps just its key yet is still marked loaded and added to the table.
                if (dao_ref == null & getinfrasql)
                    dao_ref = new KPUPStaz(rowtoupdate.NrEwid, rowtoupdate.TypUmowy[0], rowtoupdate.NrUmowy, rowtoupdate.RodzStazu);
                if (dao_ref != null)
                    AktualizujRekord(dao_ref, rowtoupdate);
                rowtoupdate._Loaded = true;
                changed = true;
            }
            if (changed)
            {
                drtodelete = rowtoupdate.RefDataRow;
                if (rowtoupdate.RowState == System.Data.DataRowState.Detached)
                    table.Rows.Add(drtodelete);
                rowtoupdate.AcceptChanges();

                rowtoupdate.Table.AcceptChanges();
            }
            return rowtoupdate;
        }

        /// <summary>
        /// Makes sure the row for the record's key is in the table, loading it first if needed,
        /// then overwrites it with the record's values.
        /// </summary>
        public static void AktualizujPobierzRekord(Infra.KP.Dziedzinowa.KPUPStaz kpupstaz_ref, IKPUPStazInfraTable table, bool getinfrasql)
        {
            IKPUPStazRow newrow = PobierzRekord(kpupstaz_ref.nrEwid, kpupstaz_ref.typUmowy.ToString(), kpupstaz_ref.nrUmowy, kpupstaz_ref.rodzStazu, table, getinfrasql);
            if (newrow != null)
                AktualizujRekord(kpupstaz_ref, newrow);
        }

        /// <summary>
        /// Copies every field into the row; dates at or before XKPConst.DataMinimalna become DBNull
        /// and char fields become one-character strings. A row already in a table is accepted so
        /// the new values are not pending changes; the detached row made by PobierzRekord is
        /// accepted there once it has been added.
        /// </summary>
        public static void AktualizujRekord(Infra.KP.Dziedzinowa.KPUPStaz kpupstaz_ref, IKPUPStazRow row)
        {
            // zamień rekord dzedzinowy na infrasqlowy
            row.NrEwid = kpupstaz_ref.nrEwid;
            row.TypUmowy = kpupstaz_ref.typUmowy.ToString();
            row.NrUmowy = kpupstaz_ref.nrUmowy;
            row.RodzStazu = kpupstaz_ref.rodzStazu;
            if (kpupstaz_ref.dataCiagl <= Infra.GarmeTor.XKP.XKPConst.DataMinimalna) row["DataCiagl"] = System.DBNull.Value;
            else row.DataCiagl = kpupstaz_ref.dataCiagl;
            if (kpupstaz_ref.dataUprWyplaty <= Infra.GarmeTor.XKP.XKPConst.DataMinimalna) row["DataUprWyplaty"] = System.DBNull.Value;
            else row.DataUprWyplaty = kpupstaz_ref.dataUprWyplaty;
            row.KorektaDni = kpupstaz_ref.korektaDni;
            row.LLMMDD = kpupstaz_ref.lLMMDD;
            row.NrTablicySt = kpupstaz_ref.nrTablicySt;
            row.OkresyOdliczDni = kpupstaz_ref.okresyOdliczDni;
            row.OkresyZaliczDni = kpupstaz_ref.okresyZaliczDni;
            row.Zalicz = kpupstaz_ref.zalicz.ToString();
            if (kpupstaz_ref.zalOkrDo <= Infra.GarmeTor.XKP.XKPConst.DataMinimalna) row["ZalOkrDo"] = System.DBNull.Value;
            else row.ZalOkrDo = kpupstaz_ref.zalOkrDo;
            if (kpupstaz_ref.zalOkrOd <= Infra.GarmeTor.XKP.XKPConst.DataMinimalna) row["ZalOkrOd"] = System.DBNull.Value;
            else row.ZalOkrOd = kpupstaz_ref.zalOkrOd;
            row.DataCzas = kpupstaz_ref.dataCzas;
            row.Oper = kpupstaz_ref.oper;
            if (row.RowState != System.Data.DataRowState.Detached)
                row.AcceptChanges();
        }
    }


}
