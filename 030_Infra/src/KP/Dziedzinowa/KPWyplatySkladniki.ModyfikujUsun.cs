/*
 * Reads and writes rows of the KPWyplatySkladniki table, each identified by six key columns:
 * OkresO, RejestrLP, RokObrach, McObrach, NrListy and IdPozycjiLP. Modyfikuj rewrites every column
 * of the matching row and stamps it with the current login and the server time. Usun runs that
 * same update and then a delete inside a transaction. DataRow2KPWyplatySkladniki rebuilds an
 * object from a fetched row, and the two search helpers scan an in-memory DataTable.
 * DajWszystkoOkresORokMiesRejestrLPKodSkl fills a DataSet by filter and gives the table the same
 * six-column primary key.
 */
using System;
using Infra.Bazy;
using System.Data;
using System.Data.Odbc;
using Infra.Bezpieczenstwo;
using Infra.Standardy;
using Infra.Formy;

namespace Infra.KP.Dziedzinowa
{    
    public partial class KPWyplatySkladniki : IKlasaDziedzinowa
    {
        /// <summary>
        /// Returns true whenever PolBezW returns without throwing; the six key columns also appear
        /// in the SET list with their current values, so this update cannot move a row to a
        /// different key.
        /// </summary>
        public bool Modyfikuj()  
        {
            // Parameters are a flat array of triples (value, DbType, size), and @n takes the n-th
            // triple, so the order here must follow the placeholder numbers exactly: @0 to @35
            // feed the SET list and the key repeated at the end feeds @36 to @41. Null fields
            // become DBNull.Value with size 1. Otherwise the size is 2 for Int16, 4 for Int32 and
            // DateTime, 1 for single-character columns and the string length for text, e.g.
            // nrUmowy "AB/7" gives 4. Decimals are wrapped in Paczka with two per-column numbers
            // and size 5.
            baza.PolBezW("update KPWyplatySkladniki set OkresO=@0, RejestrLP=@1, RokObrach=@2, McObrach=@3, NrListy=@4, IdPozycjiLP=@5, NrEwid=@6, NrUmowyWyplaty=@7, TypUmowy=@8, NrUmowy=@9, PodstDodat=@10, KodSkPl=@11, OpisPzycji=@12, WartoscLP=@13, NrAbsencji=@14, NrZasilku=@15, OkresAbsOd=@16, OkresAbsDo=@17, RokNalezny=@18, McNalezny=@19, KwartalNalezny=@20, SyWaluty=@21, KursDoWalutyBilansowej=@22, WartoscBilansowa=@23, KursDoWalutyLP=@24, WartoscWalutyLP=@25, SymbDokPlac=@26, NrDokumZrodlo=@27, PochodzenieEtap=@28, KolejnoscObliczania=@29, KolejnoscPotracania=@30, IloscDniPracy=@31, DniRobAbsencji=@32, GodzRobAbsencji=@33, IndeksK=@34, Oper=@35, DataCzas=GetDate() where OkresO=@36 and RejestrLP=@37 and RokObrach=@38 and McObrach=@39 and NrListy=@40 and IdPozycjiLP=@41" , 
                new object[] { 
                    (object)okresO ?? DBNull.Value, DbType.Int16, okresO==null?1:2, 
                    (object)rejestrLP ?? DBNull.Value, DbType.StringFixedLength, rejestrLP==null?1:1, 
                    (object)rokObrach ?? DBNull.Value, DbType.Int16, rokObrach==null?1:2, 
                    (object)mcObrach ?? DBNull.Value, DbType.Int16, mcObrach==null?1:2, 
                    (object)nrListy ?? DBNull.Value, DbType.Int16, nrListy==null?1:2, 
                    (object)idPozycjiLP ?? DBNull.Value, DbType.Int32, idPozycjiLP==null?1:4, 
                    (object)nrEwid ?? DBNull.Value, DbType.Int32, nrEwid==null?1:4, 
                    (object)nrUmowyWyplaty ?? DBNull.Value, DbType.AnsiString, nrUmowyWyplaty==null?1:nrUmowyWyplaty.Length, 
                    (object)typUmowy ?? DBNull.Value, DbType.StringFixedLength, typUmowy==null?1:1, 
                    (object)nrUmowy ?? DBNull.Value, DbType.AnsiString, nrUmowy==null?1:nrUmowy.Length, 
                    (object)podstDodat ?? DBNull.Value, DbType.StringFixedLength, podstDodat==null?1:1, 
                    (object)kodSkPl ?? DBNull.Value, DbType.AnsiString, kodSkPl==null?1:kodSkPl.Length, 
                    (object)opisPzycji ?? DBNull.Value, DbType.AnsiString, opisPzycji==null?1:opisPzycji.Length, 
                    (new Paczka((object)wartoscLP ?? DBNull.Value, 16, 4)), DbType.Decimal, 5, 
                    (object)nrAbsencji ?? DBNull.Value, DbType.Int32, nrAbsencji==null?1:4, 
                    (object)nrZasilku ?? DBNull.Value, DbType.Int32, nrZasilku==null?1:4, 
                    (object)okresAbsOd ?? DBNull.Value, DbType.DateTime, okresAbsOd==null?1:4, 
                    (object)okresAbsDo ?? DBNull.Value, DbType.DateTime, okresAbsDo==null?1:4, 
                    (object)rokNalezny ?? DBNull.Value, DbType.Int16, rokNalezny==null?1:2, 
                    (object)mcNalezny ?? DBNull.Value, DbType.Int16, mcNalezny==null?1:2, 
                    (object)kwartalNalezny ?? DBNull.Value, DbType.Int16, kwartalNalezny==null?1:2, 
                    (object)syWaluty ?? DBNull.Value, DbType.AnsiString, syWaluty==null?1:syWaluty.Length, 
                    (new Paczka((object)kursDoWalutyBilansowej ?? DBNull.Value, 10, 5)), DbType.Decimal, 5, 
                    (new Paczka((object)wartoscBilansowa ?? DBNull.Value, 16, 2)), DbType.Decimal, 5, 
                    (new Paczka((object)kursDoWalutyLP ?? DBNull.Value, 10, 5)), DbType.Decimal, 5, 
                    (new Paczka((object)wartoscWalutyLP ?? DBNull.Value, 16, 2)), DbType.Decimal, 5, 
                    (object)symbDokPlac ?? DBNull.Value, DbType.AnsiString, symbDokPlac==null?1:symbDokPlac.Length, 
                    (object)nrDokumZrodlo ?? DBNull.Value, DbType.AnsiString, nrDokumZrodlo==null?1:nrDokumZrodlo.Length, 
                    (object)pochodzenieEtap ?? DBNull.Value, DbType.AnsiString, pochodzenieEtap==null?1:pochodzenieEtap.Length, 
                    (object)kolejnoscObliczania ?? DBNull.Value, DbType.Int16, kolejnoscObliczania==null?1:2, 
                    (object)kolejnoscPotracania ?? DBNull.Value, DbType.Int16, kolejnoscPotracania==null?1:2, 
                    (object)iloscDniPracy ?? DBNull.Value, DbType.Int16, iloscDniPracy==null?1:2, 
                    (new Paczka((object)dniRobAbsencji ?? DBNull.Value, 7, 4)), DbType.Decimal, 5, 
                    (new Paczka((object)godzRobAbsencji ?? DBNull.Value, 8, 4)), DbType.Decimal, 5, 
                    (object)indeksK ?? DBNull.Value, DbType.Int32, indeksK==null?1:4, 
                    upr.Login, DbType.AnsiString, upr.Login.Length, 
                    (object)okresO ?? DBNull.Value, DbType.Int16, okresO==null?1:2, 
                    (object)rejestrLP ?? DBNull.Value, DbType.StringFixedLength, rejestrLP==null?1:1, 
                    (object)rokObrach ?? DBNull.Value, DbType.Int16, rokObrach==null?1:2, 
                    (object)mcObrach ?? DBNull.Value, DbType.Int16, mcObrach==null?1:2, 
                    (object)nrListy ?? DBNull.Value, DbType.Int16, nrListy==null?1:2, 
                    (object)idPozycjiLP ?? DBNull.Value, DbType.Int32, idPozycjiLP==null?1:4});
            // Both the Oper value and DataCzas=GetDate() come from the statement itself, not from
            // the oper and dataCzas fields.
            return true; 
        }

        /// <summary>
        /// The update and the delete share one transaction when OtworzTransakcje returns true, so
        /// both are committed or both are rolled back.
        /// </summary>
        public bool Usun()  
        {
            // The connection is closed again only in the branches guarded by otrzTransakjca; when
            // that flag is false, the connection and the transaction are left to whoever opened
            // the outer transaction.
            baza.OtworzPolaczenie();
            bool otrzTransakjca = baza.OtworzTransakcje();

            // These fields are set on the object before the update, although the SQL in Modyfikuj
            // takes the login from upr and the time from the server.
            oper = upr.Login;
            dataCzas = DateTime.Now;

            try
            {

                // The update must run before the delete: its WHERE clause uses the same key, so
                // once the row is gone it would match nothing.
                Modyfikuj();

                baza.PolBezW("delete from KPWyplatySkladniki where OkresO=@0 and RejestrLP=@1 and RokObrach=@2 and McObrach=@3 and NrListy=@4 and IdPozycjiLP=@5 ", new object[] { (object)okresO ?? DBNull.Value, DbType.Int16, okresO==null?1:2, (object)rejestrLP ?? DBNull.Value, DbType.StringFixedLength, rejestrLP==null?1:1, (object)rokObrach ?? DBNull.Value, DbType.Int16, rokObrach==null?1:2, (object)mcObrach ?? DBNull.Value, DbType.Int16, mcObrach==null?1:2, (object)nrListy ?? DBNull.Value, DbType.Int16, nrListy==null?1:2, (object)idPozycjiLP ?? DBNull.Value, DbType.Int32, idPozycjiLP==null?1:4});

                // Commit and close happen only when this call started the transaction; otherwise
                // the outer caller decides the outcome.
                if (otrzTransakjca)
                {
                    baza.ZamknijTransakcje(true);
                    baza.ZamknijPolaczenie();
                }

            }
            catch (Exception e)
            {
                // Rollback happens only when this call started the transaction, and the exception
                // is rethrown either way, so callers still see the failure.
                if (otrzTransakjca)
                {
                    baza.ZamknijTransakcje(false);
                    baza.ZamknijPolaczenie();
                }

                throw e;
            }
            
            return true; 
        }

        /// <summary>
        /// Each column is read through its text form in its own try/catch, so a missing column, a
        /// DBNull or unparsable text leaves just that field at its default (null for the nullable
        /// types) and the rest still load. A null dr also yields an object with every field at its
        /// default, because each dr.IsNull call throws inside an inner try. Numbers and dates are
        /// parsed with the current culture, which matches the culture ToString used to produce the
        /// text.
        /// </summary>
        public static KPWyplatySkladniki DataRow2KPWyplatySkladniki(DataRow dr)  
        {
            try
            {

                KPWyplatySkladniki x = new KPWyplatySkladniki();  

                // Integer key columns go through Int32.Parse of their string form, e.g. a stored
                // 2024 becomes "2024" and then 2024.
                try { x.okresO = dr.IsNull("OkresO")? default(int?) : Int32.Parse(dr["OkresO"].ToString()); }
                catch { }
                // Single-character fields keep only the first character. An empty string throws
                // IndexOutOfRangeException, which is caught and leaves the field null.
                try { x.rejestrLP = dr.IsNull("RejestrLP")? default(char?) : dr["RejestrLP"].ToString()[0]; }
                catch { }
                try { x.rokObrach = dr.IsNull("RokObrach")? default(int?) : Int32.Parse(dr["RokObrach"].ToString()); }
                catch { }
                try { x.mcObrach = dr.IsNull("McObrach")? default(int?) : Int32.Parse(dr["McObrach"].ToString()); }
                catch { }
                try { x.nrListy = dr.IsNull("NrListy")? default(int?) : Int32.Parse(dr["NrListy"].ToString()); }
                catch { }
                try { x.idPozycjiLP = dr.IsNull("IdPozycjiLP")? default(int?) : Int32.Parse(dr["IdPozycjiLP"].ToString()); }
                catch { }
                try { x.nrEwid = dr.IsNull("NrEwid")? default(int?) : Int32.Parse(dr["NrEwid"].ToString()); }
                catch { }
                try { x.nrUmowyWyplaty = (dr.IsNull("NrUmowyWyplaty"))? (string)null : dr["NrUmowyWyplaty"].ToString(); }
                catch { }
                try { x.typUmowy = dr.IsNull("TypUmowy")? default(char?) : dr["TypUmowy"].ToString()[0]; }
                catch { }
                try { x.nrUmowy = (dr.IsNull("NrUmowy"))? (string)null : dr["NrUmowy"].ToString(); }
                catch { }
                try { x.podstDodat = dr.IsNull("PodstDodat")? default(char?) : dr["PodstDodat"].ToString()[0]; }
                catch { }
                try { x.kodSkPl = (dr.IsNull("KodSkPl"))? (string)null : dr["KodSkPl"].ToString(); }
                catch { }
                try { x.opisPzycji = (dr.IsNull("OpisPzycji"))? (string)null : dr["OpisPzycji"].ToString(); }
                catch { }
                // Decimal.Parse reads the text in the current culture, e.g. 12.5000 printed as
                // "12,5000" under a comma-decimal culture parses back to 12.5000.
                try { x.wartoscLP = dr.IsNull("WartoscLP")? default(decimal?) : Decimal.Parse(dr["WartoscLP"].ToString()); }
                catch { }
                try { x.nrAbsencji = dr.IsNull("NrAbsencji")? default(int?) : Int32.Parse(dr["NrAbsencji"].ToString()); }
                catch { }
                try { x.nrZasilku = dr.IsNull("NrZasilku")? default(int?) : Int32.Parse(dr["NrZasilku"].ToString()); }
                catch { }
                // Dates are round-tripped through text, so parts of the value that ToString does
                // not print are not restored.
                try { x.okresAbsOd = dr.IsNull("OkresAbsOd")? default(DateTime?) : DateTime.Parse(dr["OkresAbsOd"].ToString()); }
                catch { }
                try { x.okresAbsDo = dr.IsNull("OkresAbsDo")? default(DateTime?) : DateTime.Parse(dr["OkresAbsDo"].ToString()); }
                catch { }
                try { x.rokNalezny = dr.IsNull("RokNalezny")? default(int?) : Int32.Parse(dr["RokNalezny"].ToString()); }
                catch { }
                try { x.mcNalezny = dr.IsNull("McNalezny")? default(int?) : Int32.Parse(dr["McNalezny"].ToString()); }
                catch { }
                try { x.kwartalNalezny = dr.IsNull("KwartalNalezny")? default(int?) : Int32.Parse(dr["KwartalNalezny"].ToString()); }
                catch { }
                try { x.syWaluty = (dr.IsNull("SyWaluty"))? (string)null : dr["SyWaluty"].ToString(); }
                catch { }
                try { x.kursDoWalutyBilansowej = dr.IsNull("KursDoWalutyBilansowej")? default(decimal?) : Decimal.Parse(dr["KursDoWalutyBilansowej"].ToString()); }
                catch { }
                try { x.wartoscBilansowa = dr.IsNull("WartoscBilansowa")? default(decimal?) : Decimal.Parse(dr["WartoscBilansowa"].ToString()); }
                catch { }
                try { x.kursDoWalutyLP = dr.IsNull("KursDoWalutyLP")? default(decimal?) : Decimal.Parse(dr["KursDoWalutyLP"].ToString()); }
                catch { }
                try { x.wartoscWalutyLP = dr.IsNull("WartoscWalutyLP")? default(decimal?) : Decimal.Parse(dr["WartoscWalutyLP"].ToString()); }
                catch { }
                try { x.symbDokPlac = (dr.IsNull("SymbDokPlac"))? (string)null : dr["SymbDokPlac"].ToString(); }
                catch { }
                try { x.nrDokumZrodlo = (dr.IsNull("NrDokumZrodlo"))? (string)null : dr["NrDokumZrodlo"].ToString(); }
                catch { }
                try { x.pochodzenieEtap = (dr.IsNull("PochodzenieEtap"))? (string)null : dr["PochodzenieEtap"].ToString(); }
                catch { }
                try { x.kolejnoscObliczania = dr.IsNull("KolejnoscObliczania")? default(int?) : Int32.Parse(dr["KolejnoscObliczania"].ToString()); }
                catch { }
                try { x.kolejnoscPotracania = dr.IsNull("KolejnoscPotracania")? default(int?) : Int32.Parse(dr["KolejnoscPotracania"].ToString()); }
                catch { }
                try { x.iloscDniPracy = dr.IsNull("IloscDniPracy")? default(int?) : Int32.Parse(dr["IloscDniPracy"].ToString()); }
                catch { }
                try { x.dniRobAbsencji = dr.IsNull("DniRobAbsencji")? default(decimal?) : Decimal.Parse(dr["DniRobAbsencji"].ToString()); }
                catch { }
                try { x.godzRobAbsencji = dr.IsNull("GodzRobAbsencji")? default(decimal?) : Decimal.Parse(dr["GodzRobAbsencji"].ToString()); }
                catch { }
                try { x.indeksK = dr.IsNull("IndeksK")? default(int?) : Int32.Parse(dr["IndeksK"].ToString()); }
                catch { }
                try { x.oper = (dr.IsNull("Oper"))? (string)null : dr["Oper"].ToString(); }
                catch { }
                try { x.dataCzas = dr.IsNull("DataCzas")? default(DateTime?) : DateTime.Parse(dr["DataCzas"].ToString()); }
                catch { }

                // The outer catch can only be reached if the constructor itself throws, because
                // every field assignment has its own catch.
                return x;

            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Returns the index of the first row whose six key columns match x by string comparison,
        /// or -1 if x is null or no row matches. A null key field prints as "" and a DBNull cell
        /// also prints as "", so null matches DBNull. A null dt is not caught and throws.
        /// </summary>
        public static int SzukajPozWDT(KPWyplatySkladniki x, DataTable dt) 
        {
            if (x != null)
            {
                int i = 0;
                // This is a linear scan that stops at the first match, so with duplicate keys the
                // lowest index wins.
                for (; i < dt.Rows.Count; i++) if (dt.Rows[i]["OkresO"].ToString() == x.okresO.ToString() && dt.Rows[i]["RejestrLP"].ToString() == x.rejestrLP.ToString() && dt.Rows[i]["RokObrach"].ToString() == x.rokObrach.ToString() && dt.Rows[i]["McObrach"].ToString() == x.mcObrach.ToString() && dt.Rows[i]["NrListy"].ToString() == x.nrListy.ToString() && dt.Rows[i]["IdPozycjiLP"].ToString() == x.idPozycjiLP.ToString()) break;
                // After a full scan without a break, i equals Rows.Count, which is how "not found"
                // is recognised.
                if (i != dt.Rows.Count) return i;
            }
            return -1;
        }

        /// <summary>
        /// Compares each row's cell text with wartKolumny and converts the first match into an
        /// object. It returns null if nothing matches or if anything throws, such as an unknown
        /// column name or a null dt.
        /// </summary>
        public static KPWyplatySkladniki SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt) 
        {
            try
            {
                int i = 0;
                // This is an exact, case-sensitive string comparison on the cell text, e.g. a
                // decimal cell holding 5.00 only matches "5.00", not "5".
                for (; i < dt.Rows.Count; i++) if (dt.Rows[i][nazwaKolumny].ToString() == wartKolumny) break;
                if (i == dt.Rows.Count) return null;
                return DataRow2KPWyplatySkladniki(dt.Rows[i]);
            }
            catch
            {
                return null;
            }
        }

        #region IKlasaDziedzinowa Members

        public IKlasaDziedzinowa I_PobierzObiekt(string klucz) 
        {
            return null;
        }

        public bool I_SprawdzPoprawnosc(string klucz) {
            return false;
        }

        public string I_PobierzOpis(string klucz) {
            return "";
        }

        public string I_DajKlucz() {
            return "";
        }

        #endregion

        /// <summary>
        /// Fills the KPWyplatySkladniki table of ds with rows matching all five filters and returns
        /// the same ds. A null kodSkl throws at kodSkl.Length before any query is sent.
        /// </summary>
        public static DataSet DajWszystkoOkresORokMiesRejestrLPKodSkl(DataSet ds, int okresO, int rok, int mies, char rejestrLP, string kodSkl)
        {
            // The select lists lowercase column names, while the rest of the class uses
            // capitalised ones. DataColumnCollection lookups fall back to a case-insensitive
            // match, so both spellings resolve to the same columns.
            baza.PolDajDS_DA(
                  @"select okresO, rejestrLP, rokObrach, mcObrach, nrListy, idPozycjiLP, 
                           nrEwid, nrUmowyWyplaty, typUmowy, nrUmowy, podstDodat, kodSkPl, 
                           opisPzycji, wartoscLP, nrAbsencji, nrZasilku, okresAbsOd, okresAbsDo, 
                           rokNalezny, mcNalezny, kwartalNalezny, syWaluty, kursDoWalutyBilansowej, 
                           wartoscBilansowa, kursDoWalutyLP, wartoscWalutyLP, symbDokPlac, 
                           nrDokumZrodlo, pochodzenieEtap, kolejnoscObliczania, kolejnoscPotracania, 
                           iloscDniPracy, dniRobAbsencji, godzRobAbsencji, indeksK, oper, dataCzas 
                    from KPWyplatySkladniki 
                    where OkresO=@0 and RokObrach=@1 and McObrach=@2 and RejestrLP=@3 and KodSkPl=@4", 
                    
                    "KPWyplatySkladniki", ds, new object[] {
                    okresO, DbType.Int32, 4,
                    rok, DbType.Int32, 4,
                    mies, DbType.Int32, 4,
                    rejestrLP, DbType.StringFixedLength, 1,
                    kodSkl, DbType.String, kodSkl.Length });

            // With the six-column primary key set, Rows.Find can locate a row by its full key.
            // Setting it throws if the loaded rows contain a duplicate key combination or a null
            // in any key column, and it needs the fill to have created the table under this exact
            // name.
            ds.Tables["KPWyplatySkladniki"].PrimaryKey = new DataColumn[] { 
                ds.Tables["KPWyplatySkladniki"].Columns["OkresO"], 
                ds.Tables["KPWyplatySkladniki"].Columns["RejestrLP"], 
                ds.Tables["KPWyplatySkladniki"].Columns["RokObrach"], 
                ds.Tables["KPWyplatySkladniki"].Columns["McObrach"], 
                ds.Tables["KPWyplatySkladniki"].Columns["NrListy"], 
                ds.Tables["KPWyplatySkladniki"].Columns["IdPozycjiLP"]};

            // The DataSet passed in is the one returned; no new DataSet is created.
            return ds;
        }
    }
}
