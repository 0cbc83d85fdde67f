/*
 * Keeps a cursor over a table of selected people and reads and writes person records in the KPKOP
 * database table. WybranaOsobaXKOP holds a typed table and copies the number, symbol and names of
 * the current row into inherited fields, raising OnZmianaOsoby whenever the current row changes.
 * KPKOP maps one KPKOP row to public fields and reaches the database through a static DostepBd
 * that SetBaza must supply before any query runs. Rows are keyed by the pair SySlow and NrEwid,
 * and the bulk operator updates select rows by NrEwid alone through a generated IN list.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Infra.KP;
using System.Data;
using System.Windows.Forms;
using Infra.GarmeTor;
using Infra.Bazy;
using Infra.Standardy;
using Infra.Formy;

namespace Infra.GarmeTor.XKP
{
    public class WybranaOsobaXKOP : WybranaOsobaAbstractXKOP
    {
        /// <summary>
        /// The table the cursor moves over; it is replaced only when the initializer gets a
        /// non-null table, otherwise the empty typed table from the constructor stays in use.
        /// </summary>
        private IXKOPWybraneOsobyDataTable wybraneosobyDataTable;

        public WybranaOsobaXKOP()
        {
            this.wybraneosobyDataTable = new WYBOROSOBXKOPDataSet.XKOPWybraneOsobyDataTable();
            // The default view's sort is captured here and again on every reinitialization, so the
            // inherited sort field follows the current table.
            this.sort = this.wybraneosobyDataTable.DefaultView.Sort;
        }

        public override int LiczbaWybranychOsob
        {
            get { return this.wybraneosobyDataTable.Count; }
        }

        /// <summary>
        /// Setting index to -1 first forces WyborOsobyIndeks(0) to reload row 0 even if the cursor
        /// was already at 0 on a previous table. An empty table shows a message and leaves index at
        /// -1 with the old person fields untouched.
        /// </summary>
        public void InicjowanieKolekcjiWybranychOsob(IXKOPWybraneOsobyDataTable referencjawybraneosoby)
        {
            index = -1;
            if (referencjawybraneosoby != null)
            {
                wybraneosobyDataTable = referencjawybraneosoby;
            }
            sort = wybraneosobyDataTable.DefaultView.Sort;
            if (wybraneosobyDataTable.Rows.Count > 0)
            {
                WyborOsobyIndeks(0);
            }
            else
            {
                MessageBox.Show(KomunikatyKP.KPEWOS.KP011);
            }
        }

        /// <summary>
        /// The cast through object lets the as-conversion to the interface compile from the
        /// DataTable parameter; the is-test above it means the result is never null here.
        /// </summary>
        public override void InicjowanieKolekcjiWybranychOsob(DataTable referencjawybraneosoby)
        {
            // The table must implement the interface; a table that does not makes this overload
            // do nothing.
            if (referencjawybraneosoby is IXKOPWybraneOsobyDataTable)
            {
                InicjowanieKolekcjiWybranychOsob((object)referencjawybraneosoby as IXKOPWybraneOsobyDataTable);
            }
        }

        /// <summary>
        /// Returns the position of nrewid in the view sorted by NrEwid, not a row index in Rows,
        /// and -1 when DataView.Find finds no match.
        /// </summary>
        protected override int WyszukajNrEwidIndex
        {
            get
            {
                string akk = wybraneosobyDataTable.DefaultView.Sort;
                // Find needs the view sorted on the searched key, so the sort is switched
                // temporarily to the NrEwid order.
                wybraneosobyDataTable.DefaultView.Sort = KolejnoscPrzetwarzaniaKP.SortowanieOsob.NrEwidSortOrder;
                int index = wybraneosobyDataTable.DefaultView.Find(nrewid);
                // The previous sort is restored only when it was non-empty; if it was empty, the
                // view keeps the NrEwid sort after this getter returns.
                if (akk != null && akk.Length > 0)
                    wybraneosobyDataTable.DefaultView.Sort = akk;
                return index;
            }
        }
        /// <summary>
        /// The bool argument is ignored; both overloads move the cursor the same way.
        /// </summary>
        public override WybranaOsobaAbstractXKOP WyborOsobyIndeks(int indeks, bool x)
        {
            return WyborOsobyIndeks(indeks);
        }

        /// <summary>
        /// Values are read into locals first, so a failure part way through leaves the current
        /// person unchanged and no event fires. Selecting the current index returns at once without
        /// raising OnZmianaOsoby.
        /// </summary>
        private WybranaOsobaXKOP WyborOsobyIndeks(int indeks)
        {
            if (index == indeks)
                return this;
            string symbolxnagobew = symbolXNagObEw;
            int nrewidtmp = nrewid;
            string nazwisko = this.nazwisko;
            string imie1 = this.imie1;
            string imie2 = this.imie2;
            bool setvar = false;
            DataRowCollection rows = wybraneosobyDataTable.Rows;
            // Out-of-range requests keep the cursor where it is. Example: with 3 rows and index 2,
            // NastepnaOsoba asks for 3, and 3 + 1 > 3, so nothing changes; PoprzedniaOsoba at 0
            // asks for -1 and is ignored in the same way.
            if (indeks < 0 || indeks + 1 > rows.Count)
            {
                indeks = index;
            }
            else
            {
                try
                {
                    symbolxnagobew = rows[indeks][wybraneosobyDataTable.SySlowColumn].ToString();
                    // NrEwid is unboxed directly as int, so a DBNull or non-int value throws here
                    // and takes the catch branch.
                    nrewidtmp = (int)rows[indeks][wybraneosobyDataTable.NrEwidColumn];
                    nazwisko = rows[indeks][wybraneosobyDataTable.NazwiskoColumn].ToString();
                    imie1 = rows[indeks][wybraneosobyDataTable.Imie1Column].ToString();
                    imie2 = rows[indeks][wybraneosobyDataTable.Imie2Column].ToString();
                    setvar = true;
                }
                catch
                {
                    MessageBox.Show(KomunikatyKP.KPEWOS.KP002("WybranaOsobaXKOP"));
                }
            }
            // Fields and index change together, and the change event is raised only after all of
            // them hold the new row.
            if (setvar)
            {
                index = indeks;
                symbolXNagObEw = symbolxnagobew;
                nrewid = nrewidtmp;
                this.nazwisko = nazwisko;
                this.imie1 = imie1;
                this.imie2 = imie2;
                OnZmianaOsoby();
            }
            return this;
        }

        /// <summary>
        /// Moves to the row before the current one and returns this same object, so repeated reads
        /// walk backwards until row 0.
        /// </summary>
        public WybranaOsobaXKOP PoprzedniaOsoba
        {
            get { return WyborOsobyIndeks(index - 1); }
        }

        public WybranaOsobaXKOP NastepnaOsoba
        {
            get { return WyborOsobyIndeks(index + 1); }
        }
    }
}

namespace Infra.GarmeTor.XKP
{
    [InitDb]
    public class KPKOP : IKlasaDziedzinowa
    {
        /// <summary>
        /// Shared by every static and instance method below; nothing here assigns it except
        /// SetBaza.
        /// </summary>
        private static DostepBd baza;
        public static void SetBaza(DostepBd baza1)
        {
            baza = baza1;
        }
        
        public int nrEwid;
        public string sySlow = "";
        public char statusUm;
        public string imieOjca = "";
        public string imieMatki = "";
        public string nazRodMatki = "";
        public string nazRodowe = "";
        public string miejsceUrodz = "";
        public char plec;
        public string kodWykszt = "";
        public string tytulNauk = "";
        public char emRen;
        /// <summary>
        /// Date fields start from this string parsed by Convert.ToDateTime under the current
        /// culture, and DataRow2KPKOP keeps that value when a row's date cannot be parsed.
        /// </summary>
        public DateTime dataEmRen = Convert.ToDateTime("1-1-1753");
        public DateTime dataAtual = Convert.ToDateTime("1-1-1753");
        public string operAkual = "";
        public string operKadr = "";
        public string operPlac = "";
        public string stanCyw = "";
        public string narodowosc = "";
        public string obywKraj = "";
        public string kodZawoduWyucz = "";
        public string kodZawoduWykon = "";
        public string oper = "";
        public DateTime dataCzas = Convert.ToDateTime("1-1-1753");

        public KPKOP(
            int nrEwid,
            string sySlow,
            char statusUm,
            string imieOjca,
            string imieMatki,
            string nazRodMatki,
            string nazRodowe,
            string miejsceUrodz,
            char plec,
            string kodWykszt,
            string tytulNauk,
            char emRen,
            DateTime dataEmRen,
            DateTime dataAtual,
            string operAkual,
            string operKadr,
            string operPlac,
            string stanCyw,
            string narodowosc,
            string obywKraj,
            string kodZawoduWyucz,
            string kodZawoduWykon,
            string oper,
            DateTime dataCzas)
        {
            this.nrEwid = nrEwid;
            this.sySlow = sySlow;
            this.statusUm = statusUm;
            this.imieOjca = imieOjca;
            this.imieMatki = imieMatki;
            this.nazRodMatki = nazRodMatki;
            this.nazRodowe = nazRodowe;
            this.miejsceUrodz = miejsceUrodz;
            this.plec = plec;
            this.kodWykszt = kodWykszt;
            this.tytulNauk = tytulNauk;
            this.emRen = emRen;
            this.dataEmRen = dataEmRen;
            this.dataAtual = dataAtual;
            this.operAkual = operAkual;
            this.operKadr = operKadr;
            this.operPlac = operPlac;
            this.stanCyw = stanCyw;
            this.narodowosc = narodowosc;
            this.obywKraj = obywKraj;
            this.kodZawoduWyucz = kodZawoduWyucz;
            this.kodZawoduWykon = kodZawoduWykon;
            this.oper = oper;
            this.dataCzas = dataCzas;
        }

        public KPKOP()
        {
        }

        /// <summary>
        /// Fills or merges the whole KPKOP table into ds under the name KPKOP and keys it on
        /// NrEwid, which lets callers use Rows.Find by number; setting the key requires NrEwid to
        /// be unique among the loaded rows.
        /// </summary>
        public static DataSet DajWszystko(DataSet ds)
        {
            baza.PolDajDS_DA("select * from KPKOP", "KPKOP", ds);
            ds.Tables["KPKOP"].PrimaryKey = new DataColumn[] { ds.Tables["KPKOP"].Columns["NrEwid"] };
            return ds;
        }

        /// <summary>
        /// Each column is copied in its own try block, so a missing column or a bad value leaves
        /// only that field at its default while the rest are still filled.
        /// </summary>
        public static KPKOP DataRow2KPKOP(DataRow dr)
        {
            try
            {
                KPKOP rslt = new KPKOP();
                try { rslt.nrEwid = int.Parse(dr["NrEwid"].ToString()); }
                catch { }
                try { rslt.sySlow = dr["SySlow"].ToString(); }
                catch { }
                // Single-character fields take the first character of the text; an empty or DBNull
                // value gives an empty string, indexing throws, and the field stays '\0'.
                try { rslt.statusUm = dr["StatusUm"].ToString()[0]; }
                catch { }
                try { rslt.imieOjca = dr["ImieOjca"].ToString(); }
                catch { }
                try { rslt.imieMatki = dr["ImieMatki"].ToString(); }
                catch { }
                try { rslt.nazRodMatki = dr["NazRodMatki"].ToString(); }
                catch { }
                try { rslt.nazRodowe = dr["NazRodowe"].ToString(); }
                catch { }
                try { rslt.miejsceUrodz = dr["MiejsceUrodz"].ToString(); }
                catch { }
                try { rslt.plec = dr["Plec"].ToString()[0]; }
                catch { }
                try { rslt.kodWykszt = dr["KodWykszt"].ToString(); }
                catch { }
                try { rslt.tytulNauk = dr["TytulNauk"].ToString(); }
                catch { }
                try { rslt.emRen = dr["EmRen"].ToString()[0]; }
                catch { }
                // A DBNull date becomes an empty string, DateTime.Parse fails, and the field keeps
                // its default date.
                try { rslt.dataEmRen = DateTime.Parse(dr["DataEmRen"].ToString()); }
                catch { }
                try { rslt.dataAtual = DateTime.Parse(dr["DataAtual"].ToString()); }
                catch { }
                try { rslt.operAkual = dr["OperAkual"].ToString(); }
                catch { }
                try { rslt.operKadr = dr["OperKadr"].ToString(); }
                catch { }
                try { rslt.operPlac = dr["OperPlac"].ToString(); }
                catch { }
                try { rslt.stanCyw = dr["StanCyw"].ToString(); }
                catch { }
                try { rslt.narodowosc = dr["Narodowosc"].ToString(); }
                catch { }
                try { rslt.obywKraj = dr["ObywKraj"].ToString(); }
                catch { }
                try { rslt.kodZawoduWykon = dr["KodZawoduWykon"].ToString(); }
                catch { }
                try { rslt.kodZawoduWyucz = dr["kodZawoduWyucz"].ToString(); }
                catch { }
                try { rslt.oper = dr["Oper"].ToString(); }
                catch { }
                try { rslt.dataCzas = DateTime.Parse(dr["DataCzas"].ToString()); }
                catch { }

                return rslt;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Linear scan comparing the text form of the named column with wartKolumny; the first
        /// match is converted, no match returns null, and any exception, such as an unknown column,
        /// also returns null.
        /// </summary>
        public static KPKOP SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt)
        {
            try
            {
                int i = 0;
                while (i < dt.Rows.Count && dt.Rows[i][nazwaKolumny].ToString() != wartKolumny)
                    ++i;
                if (i == dt.Rows.Count)
                    return null;
                else
                    return DataRow2KPKOP(dt.Rows[i]);

            }
            catch
            {
                return null;
            }
        }

        #region IKlasaDziedzinowa Members

        /// <summary>
        /// These interface members return fixed empty results and use neither the key nor the
        /// record.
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


        //konstruktor wypelnia pozostale pola wartosciami domyslnymi
        public KPKOP(string syslow, int nrewid)
        {
            nrEwid = nrewid;
            sySlow = XKOP.DefaultSymbolXNagObEw;
            // An empty or null syslow falls back to XKOP.DefaultSymbolXNagObEw, so sySlow is never
            // null after this constructor.
            if (syslow != null && syslow.Length > 0)
                sySlow = syslow;
            statusUm = '\0';
            imieOjca = "";
            imieMatki = "";
            nazRodMatki = "";
            nazRodowe = "";
            miejsceUrodz = "";
            plec = '\0';
            kodWykszt = null;
            tytulNauk = null;
            emRen = '\0';
            dataEmRen = Convert.ToDateTime("1-1-1753");
            dataAtual = Convert.ToDateTime("1-1-1753");
            operAkual = "";
            operKadr = "";
            operPlac = "";
            stanCyw = "";
            narodowosc = "";
            obywKraj = null;
            kodZawoduWyucz = "";
            kodZawoduWykon = "";
            oper = "";
            dataCzas = Convert.ToDateTime("1-1-1753");
        }


        /// <summary>
        /// Same as DajWszystko but limited to one SySlow; syslow must not be null because its
        /// Length sets the parameter size.
        /// </summary>
        public static DataSet DajObszarSySlow(DataSet ds, string syslow)
        {
            baza.PolDajDS_DA("select * from KPKOP where SySlow=@0", "KPKOP", ds, syslow, DbType.AnsiString, syslow.Length);
            ds.Tables["KPKOP"].PrimaryKey = new DataColumn[] { ds.Tables["KPKOP"].Columns["NrEwid"] };
            return ds;
        }

        /// <summary>
        /// Loads rows with the given StatusUm into ds and keys the table on NrEwid like the other
        /// loaders.
        /// </summary>
        public static DataSet DajStatus(DataSet ds, string pStatus)
        {
            baza.PolDajDS_DA("select * from KPKOP where StatusUm=@0", "KPKOP", ds, pStatus, DbType.AnsiString, pStatus.Length);
            ds.Tables["KPKOP"].PrimaryKey = new DataColumn[] { ds.Tables["KPKOP"].Columns["NrEwid"] };
            return ds;
        }
        /// <summary>
        /// Deletes by the pair SySlow and NrEwid and returns true whether or not a row matched.
        /// </summary>
        public bool Usun()
        {
            baza.PolBezW("delete from KPKOP where SySlow=@0 and NrEwid=@1", sySlow, DbType.AnsiString, sySlow.Length, nrEwid, DbType.Int32, 4);
            return true;
        }
        public bool Dopisz()
        {
            // A blank or whitespace-only obywKraj is turned into null so it is stored as DBNull
            // rather than as blank text.
            if (obywKraj != null && obywKraj.Trim().Length < 1)
                obywKraj = null;
            // Parameters go as value, DbType and size triples in @0 to @23 order. Nullable columns
            // pass DBNull with size 1 when the field is null; every other string field must be
            // non-null because its Length is read.
            baza.PolBezW("insert into KPKOP(NrEwid, SySlow, StatusUm, ImieOjca, ImieMatki, NazRodMatki, NazRodowe, MiejsceUrodz, Plec, KodWykszt, TytulNauk, EmRen, DataEmRen, DataAtual, OperAkual, OperKadr, OperPlac, StanCyw, Narodowosc, ObywKraj, KodZawoduWyucz, KodZawoduWykon, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, @6, @7, @8, @9, @10, @11, @12, @13, @14, @15, @16, @17, @18, @19, @20, @21, @22, @23)", nrEwid, DbType.Int32, 4, sySlow, DbType.AnsiString, sySlow.Length, statusUm, DbType.StringFixedLength, 1, imieOjca, DbType.AnsiString, imieOjca.Length, imieMatki, DbType.AnsiString, imieMatki.Length, nazRodMatki, DbType.AnsiString, nazRodMatki.Length, nazRodowe, DbType.AnsiString, nazRodowe.Length, miejsceUrodz, DbType.AnsiString, miejsceUrodz.Length, plec, DbType.StringFixedLength, 1, (kodWykszt != null) ? (object)kodWykszt : DBNull.Value, DbType.AnsiString, kodWykszt == null ? 1 : kodWykszt.Length, (tytulNauk != null) ? (object)tytulNauk : DBNull.Value, DbType.AnsiString, tytulNauk == null ? 1 : tytulNauk.Length, emRen, DbType.StringFixedLength, 1, dataEmRen, DbType.DateTime, 4, dataAtual, DbType.DateTime, 4, operAkual, DbType.AnsiString, operAkual.Length, operKadr, DbType.AnsiString, operKadr.Length, operPlac, DbType.AnsiString, operPlac.Length, stanCyw, DbType.AnsiString, stanCyw.Length, narodowosc, DbType.AnsiString, narodowosc.Length, (obywKraj != null) ? (object)obywKraj : DBNull.Value, DbType.AnsiString, obywKraj == null ? 1 : obywKraj.Length, kodZawoduWyucz, DbType.AnsiString, kodZawoduWyucz.Length, kodZawoduWykon, DbType.AnsiString, kodZawoduWykon.Length, oper, DbType.AnsiString, oper.Length, dataCzas, DbType.DateTime, 4);
            return true;
        }
        public bool Modyfikuj()
        {
            if (obywKraj != null && obywKraj.Trim().Length < 1)
                obywKraj = null;
            // When the row is missing it is inserted first, and the update below then writes the
            // same values over it, so the method behaves as insert-or-update.
            if (!CzyIstnieje(sySlow, nrEwid))
                Dopisz();
            // The WHERE clause uses the current sySlow and nrEwid, and the SET writes those same
            // values, so this call cannot move a record to a different key.
            baza.PolBezW("update KPKOP set NrEwid=@0, SySlow=@1, StatusUm=@2, ImieOjca=@3, ImieMatki=@4, NazRodMatki=@5, NazRodowe=@6, MiejsceUrodz=@7, Plec=@8, KodWykszt=@9, TytulNauk=@10, EmRen=@11, DataEmRen=@12, DataAtual=@13, OperAkual=@14, OperKadr=@15, OperPlac=@16, StanCyw=@17, Narodowosc=@18, ObywKraj=@19, KodZawoduWyucz=@20, KodZawoduWykon=@21, Oper=@22, DataCzas=@23 where SySlow=@24 and NrEwid=@25", nrEwid, DbType.Int32, 4, sySlow, DbType.AnsiString, sySlow.Length, statusUm, DbType.StringFixedLength, 1, imieOjca, DbType.AnsiString, imieOjca.Length, imieMatki, DbType.AnsiString, imieMatki.Length, nazRodMatki, DbType.AnsiString, nazRodMatki.Length, nazRodowe, DbType.AnsiString, nazRodowe.Length, miejsceUrodz, DbType.AnsiString, miejsceUrodz.Length, plec, DbType.StringFixedLength, 1, (kodWykszt != null) ? (object)kodWykszt : DBNull.Value, DbType.AnsiString, kodWykszt == null ? 1 : kodWykszt.Length, (tytulNauk != null) ? (object)tytulNauk : DBNull.Value, DbType.AnsiString, tytulNauk == null ? 1 : tytulNauk.Length, emRen, DbType.StringFixedLength, 1, dataEmRen, DbType.DateTime, 4, dataAtual, DbType.DateTime, 4, operAkual, DbType.AnsiString, operAkual.Length, operKadr, DbType.AnsiString, operKadr.Length, operPlac, DbType.AnsiString, operPlac.Length, stanCyw, DbType.AnsiString, stanCyw.Length, narodowosc, DbType.AnsiString, narodowosc.Length, (obywKraj != null) ? (object)obywKraj : DBNull.Value, DbType.AnsiString, obywKraj == null ? 1 : obywKraj.Length, kodZawoduWyucz, DbType.AnsiString, kodZawoduWyucz.Length, kodZawoduWykon, DbType.AnsiString, kodZawoduWykon.Length, oper, DbType.AnsiString, oper.Length, dataCzas, DbType.DateTime, 4, sySlow, DbType.AnsiString, sySlow.Length, nrEwid, DbType.Int32, 4);
            return true;
        }
        /// <summary>
        /// Returns null when no row has the pair; otherwise the first row converted through
        /// DataRow2KPKOP, which may leave fields at defaults.
        /// </summary>
        public static KPKOP DajObiekt(string syslow, int nrewid)
        {
            DataTable dt =
            baza.PolDajDT_DA("select *  from KPKOP where SySlow=@0 and NrEwid=@1", syslow, DbType.AnsiString, syslow.Length, nrewid, DbType.Int32, 4);
            KPKOP rslt = null;

            if (dt.Rows.Count > 0)
                rslt = DataRow2KPKOP(dt.Rows[0]);

            return rslt;
        }

        public static bool CzyIstnieje(string syslow, int nrewid)
        {
            // True when at least one row has the pair; syslow must not be null.
            return (baza.PolDajInt("select count(*) from KPKOP where SySlow=@0 and NrEwid=@1", syslow, DbType.AnsiString, syslow.Length, nrewid, DbType.Int32, 4) > 0);
        }
        /// <returns>
        /// indeks osoby w tablicy lub -1 gdy nie ma w tablicy.
        /// </returns>
        public static int SzukajPozWDT(KPKOP x, System.Data.DataTable dt)
        {
            // A match needs both SySlow and NrEwid equal as text; a null x, or no match, gives -1.
            if (x != null)
            {
                int i = 0;
                while (i < dt.Rows.Count && (dt.Rows[i]["SySlow"].ToString() != x.sySlow.ToString() || dt.Rows[i]["NrEwid"].ToString() != x.nrEwid.ToString()))
                    ++i;
                if (i == dt.Rows.Count)
                    return -1;

                return i;
            }
            return -1;
        }

        /// <summary>
        /// Updates the status only when the pair exists and returns whether the update was issued;
        /// any exception, including a null argument, is swallowed and gives false.
        /// </summary>
        public static bool UstawStatusUmowy(string syslow, int nrewid, string status)
        {
            bool rezultat = false;
            try
            {
                if (CzyIstnieje(syslow, nrewid))
                {
                    // The SQL names @2 first, but the values are passed as triples in @0, @1, @2
                    // order: syslow, nrewid, then status.
                    baza.PolBezW("update KPKOP set StatusUM=@2 where SySlow=@0 and NrEwid=@1", syslow, DbType.AnsiString, syslow.Length, nrewid, DbType.Int32, 4, status, DbType.AnsiString, status.Length);
                    rezultat = true;
                }
            }
            catch { }
            return rezultat;
        }

        /// <summary>
        /// Sets OperKadr for every row whose NrEwid is in the list, across all SySlow values; an
        /// empty list returns before any SQL is built, because an empty IN list would be invalid.
        /// </summary>
        public static void PrzydzielOperatoraKadr(System.Collections.Generic.List<int> numeryEwid, string loginOperatora)
        {
            if (numeryEwid.Count == 0) return;

            string sql = "UPDATE KPKOP SET OperKadr = @0 WHERE NrEwid " + ZbudujKlauzuleIn(numeryEwid);
            baza.PolBezW(sql, loginOperatora, DbType.AnsiString, loginOperatora.Length);
        }

        public static void OdbierzOperatoraKadr(System.Collections.Generic.List<int> numeryEwid)
        {
            if (numeryEwid.Count == 0) return;

            // Clears the operator by writing an empty string, not DBNull.
            string sql = "UPDATE KPKOP SET OperKadr = '' WHERE NrEwid " + ZbudujKlauzuleIn(numeryEwid);
            baza.PolBezW(sql);
        }
        /// <summary>
        /// Same pattern as PrzydzielOperatoraKadr but for OperPlac; loginOperatora must not be
        /// null.
        /// </summary>
        public static void PrzydzielOperatoraPlac(System.Collections.Generic.List<int> numeryEwid, string loginOperatora)
        {
            if (numeryEwid.Count == 0) return;

            string sql = "UPDATE KPKOP SET OperPlac = @0 WHERE NrEwid " + ZbudujKlauzuleIn(numeryEwid);
            baza.PolBezW(sql, loginOperatora, DbType.AnsiString, loginOperatora.Length);
        }

        public static void OdbierzOperatoraPlac(System.Collections.Generic.List<int> numeryEwid)
        {
            if (numeryEwid.Count == 0) return;

            string sql = "UPDATE KPKOP SET OperPlac = '' WHERE NrEwid " + ZbudujKlauzuleIn(numeryEwid);
            baza.PolBezW(sql);
        }

        /// <summary>
        /// Zwraca prawdę, jeśli istnieje w bazie osoba z zadaną narodowością;
        /// w przeciwnym przypadku zwraca fałsz.
        /// </summary>
        public static bool CzyIstniejeKodNarodowosci(string kodNarodowosci)
        {
            string sql =
                "SELECT COUNT(*)" + Environment.NewLine +
                "FROM KPKOP" + Environment.NewLine +
                "WHERE Narodowosc = @0";

            // kodNarodowosci must not be null, since its Length gives the parameter size.
            return (baza.PolDajInt(sql, kodNarodowosci, DbType.AnsiString, kodNarodowosci.Length) > 0);
        }

        /// <summary>
        /// Zwraca prawdę, jeśli istnieje w bazie osoba z zadanym kodem zawodu;
        /// w przeciwnym przypadku zwraca fałsz.
        /// </summary>
        public static bool CzyIstniejeKodZawodu(string kodZawodu)
        {
            string sql =
                "SELECT COUNT(*)" + Environment.NewLine +
                "FROM KPKOP" + Environment.NewLine +
                "WHERE KodZawoduWyucz = @0" + Environment.NewLine +
                "\tOR KodZawoduWykon = @0";

            return (baza.PolDajInt(sql, kodZawodu, DbType.AnsiString, kodZawodu.Length) > 0);
        }

        /// <summary>
        /// Zwraca prawdę, jeśli istnieje w bazie osoba z zadanym kodem wykształcenia;
        /// w przeciwnym przypadku zwraca fałsz.
        /// </summary>
        public static bool CzyIstniejeKodWykszt(string kodWykszt)
        {
            string sql =
                "SELECT COUNT(*)" + Environment.NewLine +
                "FROM KPKOP" + Environment.NewLine +
                "WHERE KodWykszt = @0";

            // Only KodWykszt is checked; rows where that column is NULL never match.
            return (baza.PolDajInt(sql, kodWykszt, DbType.AnsiString, kodWykszt.Length) > 0);
        }

        /// <summary>
        /// Builds the IN list from the integers' text form. Example: [5, 7, 9] gives "IN (5,7,9)"
        /// and [4] gives "IN (4)"; an empty list returns an empty string.
        /// </summary>
        private static string ZbudujKlauzuleIn(System.Collections.Generic.List<int> numeryEwid)
        {
            if (numeryEwid.Count == 0) return string.Empty;

            System.Text.StringBuilder sb = new System.Text.StringBuilder("IN (");

            int i = 0;
            // The first number is written without a leading comma so the loop can prefix every
            // later one with a comma.
            sb.Append(numeryEwid[i]);
            ++i;

            for (; i < numeryEwid.Count; ++i)
                sb.Append(",").Append(numeryEwid[i]);

            sb.Append(")");

            return sb.ToString();
        }
    }
}
