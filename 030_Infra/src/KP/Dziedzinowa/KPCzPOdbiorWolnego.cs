/*
 * Reads and writes rows of the KPCzPOdbiorWolnego table as objects with one public field per
 * column, all through the static DostepBd held in baza. SetBaza, and SetUprawnienia for the
 * writing methods, must run before any other member is used. Rows are keyed by the pair NrEwid and
 * LpPoz, and DajKolejnyLPPozOdbiorWolnego gives the next LpPoz for one NrEwid. Every row read is
 * turned into an object by DataRow2KPCzPOdbiorWolnego. SzukajPozWDT and SzukajPozWDTPoKolumnie
 * scan a DataTable the caller has already loaded instead of querying. Dopisz, Modyfikuj and Usun
 * write Oper from upr.Login and DataCzas from the server clock.
 */
using System;
using System.Linq;
using System.Data;
using Infra.Bazy;
using Infra.Standardy;
using Infra.Narzedzia;
using Infra.Formy;

namespace Infra.KP.Dziedzinowa
{
    [InitDb]
    [InitUpr]
    public class KPCzPOdbiorWolnego : IKlasaDziedzinowa
    {
        /// <summary>
        /// Each field mirrors the column of the same name, and null stands for a database NULL;
        /// nrEwid and lpPoz together identify the row for lookup, update and delete.
        /// </summary>
        public Int32? nrEwid;
        public Int32? lpPoz;
        public Char? typZapisu;
        public Char? typUmowy;
        public String nrUmowy;
        public Int32? lpZapisu;
        public String nrUmowyAbs;
        public Int32? nrAbsencji;
        public DateTime? dataOdbioru;
        public Decimal? godzWolnego;
        public Boolean? decyzjaPracodawcy;
        public Boolean? rozliczony;
        public DateTime? dataBO;
        public Decimal? bOGodzNadl;
        public Decimal? bOGodzWolne;
        public String oper;
        public DateTime? dataCzas;

        /// <summary>
        /// These statics are shared by every instance; while they are unset, the first call that
        /// uses them throws NullReferenceException.
        /// </summary>
        static DostepBd baza;
        static Infra.Bezpieczenstwo.Uprawnienia upr;
        public static void SetBaza(DostepBd baza1) { baza = baza1; }
        public static void SetUprawnienia(Infra.Bezpieczenstwo.Uprawnienia upr1) { upr = upr1; }

        public KPCzPOdbiorWolnego(Int32? nrEwid, Int32? lpPoz, Char? typZapisu, Char? typUmowy, String nrUmowy, Int32? lpZapisu, String nrUmowyAbs, Int32? nrAbsencji, DateTime? dataOdbioru, Decimal? godzWolnego, Boolean? decyzjaPracodawcy, Boolean? rozliczony, DateTime? dataBO, Decimal? bOGodzNadl, Decimal? bOGodzWolne, String oper, DateTime? dataCzas)
        {
            this.nrEwid = nrEwid;
            this.lpPoz = lpPoz;
            this.typZapisu = typZapisu;
            this.typUmowy = typUmowy;
            this.nrUmowy = nrUmowy;
            this.lpZapisu = lpZapisu;
            this.nrUmowyAbs = nrUmowyAbs;
            this.nrAbsencji = nrAbsencji;
            this.dataOdbioru = dataOdbioru;
            this.godzWolnego = godzWolnego;
            this.decyzjaPracodawcy = decyzjaPracodawcy;
            this.rozliczony = rozliczony;
            this.dataBO = dataBO;
            this.bOGodzNadl = bOGodzNadl;
            this.bOGodzWolne = bOGodzWolne;
            this.oper = oper;
            this.dataCzas = dataCzas;
        }

        public KPCzPOdbiorWolnego()
        {
        }

        /// <summary>
        /// Loads every row into ds under the table name KPCzPOdbiorWolnego and sets (NrEwid, LpPoz)
        /// as the primary key, so callers can use Rows.Find with both values. The column names are
        /// looked up case-insensitively by DataColumnCollection, which matches the lower-case names
        /// in the select list.
        /// </summary>
        public static DataSet DajWszystko(DataSet ds)
        {
            baza.PolDajDS_DA("select nrEwid, lpPoz, typZapisu, typUmowy, nrUmowy, lpZapisu, nrUmowyAbs, nrAbsencji, dataOdbioru, godzWolnego, decyzjaPracodawcy, rozliczony, dataBO, bOGodzNadl, bOGodzWolne, oper, dataCzas from KPCzPOdbiorWolnego", "KPCzPOdbiorWolnego", ds);
            ds.Tables["KPCzPOdbiorWolnego"].PrimaryKey = new DataColumn[] { ds.Tables["KPCzPOdbiorWolnego"].Columns["NrEwid"], ds.Tables["KPCzPOdbiorWolnego"].Columns["LpPoz"] };
            return ds;
        }
        public static KPCzPOdbiorWolnego DajObiekt(Int32? nrEwid, Int32? lpPoz)
        {
            // Each parameter is passed as a triple of value, DbType and size, with null sent as
            // DBNull and size 1. Because the comparison is by equality, a null key matches no row
            // under standard NULL semantics and the method returns null.
            DataTable dt = baza.PolDajDT_DA("select nrEwid, lpPoz, typZapisu, typUmowy, nrUmowy, lpZapisu, nrUmowyAbs, nrAbsencji, dataOdbioru, godzWolnego, decyzjaPracodawcy, rozliczony, dataBO, bOGodzNadl, bOGodzWolne, oper, dataCzas from KPCzPOdbiorWolnego where NrEwid=@0 AND LpPoz=@1", (object)nrEwid ?? DBNull.Value, System.Data.DbType.Int32, (!nrEwid.HasValue)?1:4, (object)lpPoz ?? DBNull.Value, System.Data.DbType.Int16, (!lpPoz.HasValue)?1:2);
            KPCzPOdbiorWolnego x = null;
            // If several rows matched, only the first is used; with none the result stays null.
            if (dt.Rows.Count > 0)
            {
                x = KPCzPOdbiorWolnego.DataRow2KPCzPOdbiorWolnego(dt.Rows[0]);
            }
            return x;
        }
        public static bool CzyIstnieje(Int32? nrEwid, Int32? lpPoz)
        {
            // Uses the same key parameters as DajObiekt and reports true when the count is at
            // least 1.
            return baza.PolDajInt("select count(*) from KPCzPOdbiorWolnego where NrEwid=@0 AND LpPoz=@1", (object)nrEwid ?? DBNull.Value, System.Data.DbType.Int32, (!nrEwid.HasValue)?1:4, (object)lpPoz ?? DBNull.Value, System.Data.DbType.Int16, (!lpPoz.HasValue)?1:2) > 0;
        }
        public Boolean Dopisz()
        {
            // The oper and dataCzas fields are not sent. Oper takes upr.Login and DataCzas takes
            // the server's GetDate(), so upr must be set even when oper is filled in. Decimal
            // values are wrapped in Paczka together with the numbers shown. The result is true
            // whenever PolBezW returns.
            baza.PolBezW("insert into KPCzPOdbiorWolnego(NrEwid, LpPoz, TypZapisu, TypUmowy, NrUmowy, LpZapisu, NrUmowyAbs, NrAbsencji, DataOdbioru, GodzWolnego, DecyzjaPracodawcy, Rozliczony, DataBO, BOGodzNadl, BOGodzWolne, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, @6, @7, @8, @9, @10, @11, @12, @13, @14, @15, GetDate())", (object)nrEwid ?? DBNull.Value, System.Data.DbType.Int32, (!nrEwid.HasValue)?1:4, (object)lpPoz ?? DBNull.Value, System.Data.DbType.Int16, (!lpPoz.HasValue)?1:2, (object)typZapisu ?? DBNull.Value, System.Data.DbType.StringFixedLength, (!typZapisu.HasValue)?1:1, (object)typUmowy ?? DBNull.Value, System.Data.DbType.StringFixedLength, (!typUmowy.HasValue)?1:1, (object)nrUmowy ?? DBNull.Value, System.Data.DbType.AnsiString, (nrUmowy==null)?1:nrUmowy.Length, (object)lpZapisu ?? DBNull.Value, System.Data.DbType.Int32, (!lpZapisu.HasValue)?1:4, (object)nrUmowyAbs ?? DBNull.Value, System.Data.DbType.AnsiString, (nrUmowyAbs==null)?1:nrUmowyAbs.Length, (object)nrAbsencji ?? DBNull.Value, System.Data.DbType.Int32, (!nrAbsencji.HasValue)?1:4, (object)dataOdbioru ?? DBNull.Value, System.Data.DbType.DateTime, (!dataOdbioru.HasValue)?1:4, new Paczka((object)godzWolnego ?? DBNull.Value, 4, 2), System.Data.DbType.Decimal, 5, (object)decyzjaPracodawcy ?? DBNull.Value, System.Data.DbType.Boolean, (!decyzjaPracodawcy.HasValue)?1:1, (object)rozliczony ?? DBNull.Value, System.Data.DbType.Boolean, (!rozliczony.HasValue)?1:1, (object)dataBO ?? DBNull.Value, System.Data.DbType.DateTime, (!dataBO.HasValue)?1:4, new Paczka((object)bOGodzNadl ?? DBNull.Value, 8, 2), System.Data.DbType.Decimal, 5, new Paczka((object)bOGodzWolne ?? DBNull.Value, 8, 2), System.Data.DbType.Decimal, 5, upr.Login, System.Data.DbType.AnsiString, upr.Login.Length);
            return true;
        }

        public Boolean Modyfikuj()
        {
            // The key columns are set from the same fields that the where clause matches (@0/@16
            // and @1/@17), so the row keeps its key. To move a row to another key it has to be
            // deleted and inserted again.
            baza.PolBezW("update KPCzPOdbiorWolnego set NrEwid=@0, LpPoz=@1, TypZapisu=@2, TypUmowy=@3, NrUmowy=@4, LpZapisu=@5, NrUmowyAbs=@6, NrAbsencji=@7, DataOdbioru=@8, GodzWolnego=@9, DecyzjaPracodawcy=@10, Rozliczony=@11, DataBO=@12, BOGodzNadl=@13, BOGodzWolne=@14, Oper=@15, DataCzas=GetDate() where NrEwid=@16 and LpPoz=@17", (object)nrEwid ?? DBNull.Value, System.Data.DbType.Int32, (!nrEwid.HasValue)?1:4, (object)lpPoz ?? DBNull.Value, System.Data.DbType.Int16, (!lpPoz.HasValue)?1:2, (object)typZapisu ?? DBNull.Value, System.Data.DbType.StringFixedLength, (!typZapisu.HasValue)?1:1, (object)typUmowy ?? DBNull.Value, System.Data.DbType.StringFixedLength, (!typUmowy.HasValue)?1:1, (object)nrUmowy ?? DBNull.Value, System.Data.DbType.AnsiString, (nrUmowy==null)?1:nrUmowy.Length, (object)lpZapisu ?? DBNull.Value, System.Data.DbType.Int32, (!lpZapisu.HasValue)?1:4, (object)nrUmowyAbs ?? DBNull.Value, System.Data.DbType.AnsiString, (nrUmowyAbs==null)?1:nrUmowyAbs.Length, (object)nrAbsencji ?? DBNull.Value, System.Data.DbType.Int32, (!nrAbsencji.HasValue)?1:4, (object)dataOdbioru ?? DBNull.Value, System.Data.DbType.DateTime, (!dataOdbioru.HasValue)?1:4, new Paczka((object)godzWolnego ?? DBNull.Value, 4, 2), System.Data.DbType.Decimal, 5, (object)decyzjaPracodawcy ?? DBNull.Value, System.Data.DbType.Boolean, (!decyzjaPracodawcy.HasValue)?1:1, (object)rozliczony ?? DBNull.Value, System.Data.DbType.Boolean, (!rozliczony.HasValue)?1:1, (object)dataBO ?? DBNull.Value, System.Data.DbType.DateTime, (!dataBO.HasValue)?1:4, new Paczka((object)bOGodzNadl ?? DBNull.Value, 8, 2), System.Data.DbType.Decimal, 5, new Paczka((object)bOGodzWolne ?? DBNull.Value, 8, 2), System.Data.DbType.Decimal, 5, upr.Login, System.Data.DbType.AnsiString, upr.Login.Length, (object)nrEwid ?? DBNull.Value, System.Data.DbType.Int32, (!nrEwid.HasValue)?1:4, (object)lpPoz ?? DBNull.Value, System.Data.DbType.Int16, (!lpPoz.HasValue)?1:2);
            return true;
        }

        /// <summary>
        /// Deletes the row in two steps inside one transaction. The update first stamps Oper and
        /// DataCzas, then the delete removes the row, and both take effect together or not at all.
        /// </summary>
        public Boolean Usun()
        {
           baza.OtworzPolaczenie();
           // Commit or rollback and closing the connection happen here only when potw is true.
           bool potw=baza.OtworzTransakcje();
           // These assignments only update the object itself; the update below still writes
           // upr.Login and the server time.
           oper = upr.Login;
            dataCzas = DateTime.Now;
            try
            {
                this.Modyfikuj();
                baza.PolBezW("delete from KPCzPOdbiorWolnego where NrEwid=@0 and LpPoz=@1 ", (object)nrEwid ?? DBNull.Value, System.Data.DbType.Int32, (!nrEwid.HasValue)?1:4, (object)lpPoz ?? DBNull.Value, System.Data.DbType.Int16, (!lpPoz.HasValue)?1:2);
                if(potw) { baza.ZamknijTransakcje(true); baza.ZamknijPolaczenie(); }
            }
            catch (Exception ex)
            {
                // Rolls back, so the stamping update is undone as well, and then rethrows to the
                // caller.
                if(potw) { baza.ZamknijTransakcje(false); baza.ZamknijPolaczenie(); }
                throw ex;
            }
            return true;
        }

        /// <summary>
        /// Builds an object from any row that has the named columns. Each column is converted from
        /// its string form in its own try, so a missing column or a failed parse leaves that field
        /// null and the rest still load. For example a bit column reads "True", which Boolean.Parse
        /// accepts, and an empty TypZapisu string fails on [0] and leaves typZapisu null.
        /// </summary>
        public static KPCzPOdbiorWolnego DataRow2KPCzPOdbiorWolnego(DataRow dr)
        {
            try
            {
                KPCzPOdbiorWolnego x = new KPCzPOdbiorWolnego();
                
                try { x.nrEwid = dr.IsNull("NrEwid") ? null : (Int32?)Int32.Parse(dr["NrEwid"].ToString()); }
                catch { }
                try { x.lpPoz = dr.IsNull("LpPoz") ? null : (Int32?)Int32.Parse(dr["LpPoz"].ToString()); }
                catch { }
                try { x.typZapisu = dr.IsNull("TypZapisu") ? null : (Char?)dr["TypZapisu"].ToString()[0]; }
                catch { }
                try { x.typUmowy = dr.IsNull("TypUmowy") ? null : (Char?)dr["TypUmowy"].ToString()[0]; }
                catch { }
                try { x.nrUmowy = dr.IsNull("NrUmowy") ? null : dr["NrUmowy"].ToString(); }
                catch { }
                try { x.lpZapisu = dr.IsNull("LpZapisu") ? null : (Int32?)Int32.Parse(dr["LpZapisu"].ToString()); }
                catch { }
                try { x.nrUmowyAbs = dr.IsNull("NrUmowyAbs") ? null : dr["NrUmowyAbs"].ToString(); }
                catch { }
                try { x.nrAbsencji = dr.IsNull("NrAbsencji") ? null : (Int32?)Int32.Parse(dr["NrAbsencji"].ToString()); }
                catch { }
                try { x.dataOdbioru = dr.IsNull("DataOdbioru") ? null : (DateTime?)DateTime.Parse(dr["DataOdbioru"].ToString()); }
                catch { }
                try { x.godzWolnego = dr.IsNull("GodzWolnego") ? null : (Decimal?)Decimal.Parse(dr["GodzWolnego"].ToString()); }
                catch { }
                try { x.decyzjaPracodawcy = dr.IsNull("DecyzjaPracodawcy") ? null : (Boolean?)Boolean.Parse(dr["DecyzjaPracodawcy"].ToString()); }
                catch { }
                try { x.rozliczony = dr.IsNull("Rozliczony") ? null : (Boolean?)Boolean.Parse(dr["Rozliczony"].ToString()); }
                catch { }
                try { x.dataBO = dr.IsNull("DataBO") ? null : (DateTime?)DateTime.Parse(dr["DataBO"].ToString()); }
                catch { }
                try { x.bOGodzNadl = dr.IsNull("BOGodzNadl") ? null : (Decimal?)Decimal.Parse(dr["BOGodzNadl"].ToString()); }
                catch { }
                try { x.bOGodzWolne = dr.IsNull("BOGodzWolne") ? null : (Decimal?)Decimal.Parse(dr["BOGodzWolne"].ToString()); }
                catch { }
                try { x.oper = dr.IsNull("Oper") ? null : dr["Oper"].ToString(); }
                catch { }
                try { x.dataCzas = dr.IsNull("DataCzas") ? null : (DateTime?)DateTime.Parse(dr["DataCzas"].ToString()); }
                catch { }
                
                return x;
            }
            catch { return null; }
        }
        /// <summary>
        /// Scans dt linearly and compares the string forms of NrEwid and LpPoz. It returns the
        /// index of the first match, or -1 when nothing matches or x is null. A null field and a
        /// DBNull cell both turn into the empty string, so a null key matches a NULL cell. Example:
        /// x with nrEwid 7 and lpPoz 3 matches a row holding "7" and "3".
        /// </summary>
        public static int SzukajPozWDT(KPCzPOdbiorWolnego x, DataTable dt)
        {
            if (x != null)
            {
                int i;
                for (i = 0; i < dt.Rows.Count; i++)
                {
                    if (dt.Rows[i]["NrEwid"].ToString() == x.nrEwid.ToString() && dt.Rows[i]["LpPoz"].ToString() == x.lpPoz.ToString() ) break;
                }
                if (i != dt.Rows.Count) return i;
                else return -1;
            
            }
            else return -1;
        }
      
        /// <summary>
        /// Returns the first row whose named column has exactly the given string form, converted to
        /// an object. It returns null when no row matches, and also when the column does not exist,
        /// because the resulting exception is caught.
        /// </summary>
        public static KPCzPOdbiorWolnego SzukajPozWDTPoKolumnie(String nazwaKolumny, String wartKolumny, DataTable dt)
        {
            try
            {
                int bI;
                for (bI = 0; bI < dt.Rows.Count; bI++)
                {
                    if (dt.Rows[bI][nazwaKolumny].ToString() == wartKolumny) break;
                }
                if (bI == dt.Rows.Count) return null;
                else return KPCzPOdbiorWolnego.DataRow2KPCzPOdbiorWolnego(dt.Rows[bI]);
            }
            catch { return null; }
        }

        

        #region IKlasaDziedzinowa Members

        /// <summary>
        /// The IKlasaDziedzinowa members return fixed values (null, false, "", "") whatever key is
        /// passed.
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

        /// <summary>
        /// Returns the highest LpPoz for nrEwid plus one, and 1 when that employee has no rows
        /// because COALESCE turns the empty MAX into 0. For example, with existing LpPoz values 1,
        /// 2 and 5 it returns 6. The number is not reserved and is only free until another row with
        /// it is inserted.
        /// </summary>
        public static Int32 DajKolejnyLPPozOdbiorWolnego(Int32 nrEwid)
        { 
           // The query is built as separate lines joined by Environment.NewLine; only the single
           // nrEwid parameter @0 is bound.
           String q="SELECT"+System.Environment.NewLine;
                q+="	COALESCE(MAX(LpPoz), 0) + 1"+System.Environment.NewLine;
                q+="FROM"+System.Environment.NewLine;
                q+="	KPCzPOdbiorWolnego"+System.Environment.NewLine;
                q+="WHERE"+System.Environment.NewLine;
                q+="	NrEwid = @0";
                return KPCzPOdbiorWolnego.baza.PolDajInt(q, nrEwid, System.Data.DbType.Int32,4);

        }
    
    }
}
