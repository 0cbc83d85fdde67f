/*
 * Maps rows of the PPKSkladki table to PPKSkladki objects and back, using the composite key idPPK,
 * nrEwid, rok, mies and rejestrLP. All instances share the static baza and upr, set through
 * SetBaza and SetUprawnienia, and every database method needs both to be set first. Readers fill a
 * named table in a caller's DataSet or build one object from a row through DataRow2PPKSkladki.
 * Dopisz, Modyfikuj and Usun write the instance's own fields, stamping the current login. Every
 * query passes its parameters as a flat object array of triples: value, DbType and size.
 */
using System;
using System.Linq;
using Infra.Bazy;
using System.Data;
using Infra.Komunikaty;
using Infra.Standardy;
using Infra.Formy;
using Infra.Bezpieczenstwo;
using Infra.Typy;

namespace Infra.KP.PPK
{
    [InitDb()]
    [InitUpr()]

    ///<summary>Klasa dziedzinowa obsługująca obiekty tabeli PPKSkladki</summary> 

    public class PPKSkladki : IKlasaDziedzinowa
    {
        /// <summary>
        /// idPPK, nrEwid, rok, mies and rejestrLP together identify a row: the single-row methods
        /// filter on all five, and DajWszystko makes them the DataTable primary key.
        /// </summary>
        public String idPPK;
        public Int32? nrEwid;
        public Int32? rok;
        public Int32? mies;
        public Decimal? skladkaPodZak;
        public Decimal? skladkaPodUcz;
        public Decimal? skladkaDodZak;
        public Decimal? skladkaDodUcz;
        public Decimal? podstawaSkladek;
        public DateTime? dataObliczeniaPodatku;
        public DateTime? dataPrzekazaniaPliku;
        public Char? podstSkladkaObnizona;
        public Char? rejestrLP;
        /// <summary>
        /// Dopisz and Modyfikuj never send these two fields: Oper is written from upr.Login and
        /// DataCzas from the server's GetDate(), so values set here reach the database only through
        /// reading.
        /// </summary>
        public String oper;
        public DateTime? dataCzas;




        /// <summary>
        /// Static, so every instance and caller shares one connection object and one permission
        /// set; until SetBaza and SetUprawnienia run, these are null and any method that touches
        /// them throws NullReferenceException.
        /// </summary>
        private static DostepBd baza; private static Uprawnienia upr;

        public static void SetBaza(DostepBd baza1) { baza = baza1; }
        public static void SetUprawnienia(Uprawnienia upr1) { upr = upr1; }

        ///<summary> Tworzy nowy obiekt klasy PPKSkladki z podanymi parametrami</summary> 
        public PPKSkladki(String idPPK, Int32? nrEwid, Int32? rok, Int32? mies, Decimal? skladkaPodZak, Decimal? skladkaPodUcz, Decimal? skladkaDodZak, Decimal? skladkaDodUcz, Decimal? podstawaSkladek, DateTime? dataObliczeniaPodatku, DateTime? dataPrzekazaniaPliku, Char? podstSkladkaObnizona, Char? rejestrLP, String oper, DateTime? dataCzas)
        {
            this.idPPK = ""; this.nrEwid = 0; this.rok = 0; this.mies = 0; this.skladkaPodZak = 0; this.skladkaPodUcz = 0; this.skladkaDodZak = 0; this.skladkaDodUcz = 0; this.podstawaSkladek = 0; this.podstSkladkaObnizona = '\0'; this.rejestrLP = '\0'; this.oper = ""; this.dataCzas = DateTime.MinValue;
            this.idPPK = idPPK;
            this.nrEwid = nrEwid;
            this.rok = rok;
            this.mies = mies;
            this.skladkaPodZak = skladkaPodZak;
            this.skladkaPodUcz = skladkaPodUcz;
            this.skladkaDodZak = skladkaDodZak;
            this.skladkaDodUcz = skladkaDodUcz;
            this.podstawaSkladek = podstawaSkladek;
            this.dataObliczeniaPodatku = dataObliczeniaPodatku;
            this.dataPrzekazaniaPliku = dataPrzekazaniaPliku;
            this.podstSkladkaObnizona = podstSkladkaObnizona;
            this.rejestrLP = rejestrLP;
            this.oper = oper;
            this.dataCzas = dataCzas;
        }

        ///<summary> Tworzy nowy obiekt klasy PPKSkladki</summary> 
        public PPKSkladki() { idPPK = ""; nrEwid = 0; rok = 0; mies = 0; skladkaPodZak = 0; skladkaPodUcz = 0; skladkaDodZak = 0; skladkaDodUcz = 0; podstawaSkladek = 0; podstSkladkaObnizona = '\0'; rejestrLP = '\0'; oper = ""; dataCzas = DateTime.MinValue; }

        ///<summary> Pobiera z bazy wszystkie obiekty z tabeli PPKSkladki</summary> 
        public static DataSet DajWszystko(DataSet ds)
        {
            // Fills or merges into the table named PPKSkladki in the given DataSet and returns
            // that same DataSet.
            baza.PolDajDS_DA(
                "select idPPK, nrEwid, rok, mies, skladkaPodZak, skladkaPodUcz, skladkaDodZak, skladkaDodUcz, podstawaSkladek, dataObliczeniaPodatku, dataPrzekazaniaPliku, podstSkladkaObnizona, rejestrLP, oper, dataCzas from PPKSkladki", "PPKSkladki", ds);
            // The primary key lets callers use Rows.Find with values in the order idPPK, nrEwid,
            // rok, mies, rejestrLP; column names are matched case-insensitively here, so "IdPPK"
            // finds the selected "idPPK".
            ds.Tables["PPKSkladki"].PrimaryKey = new DataColumn[] { ds.Tables["PPKSkladki"].Columns["IdPPK"], ds.Tables["PPKSkladki"].Columns["NrEwid"], ds.Tables["PPKSkladki"].Columns["Rok"], ds.Tables["PPKSkladki"].Columns["mies"], ds.Tables["PPKSkladki"].Columns["RejestrLP"] };
            return ds;

        }

        ///<summary>Pobiera obiekt z bazy </summary> 
        public static PPKSkladki DajObiekt(String idPPK, Int32? nrEwid, Int32? rok, Int32? mies, Char? rejestrLP)
        {
            DostepBd dieGo = baza;
            String zapytanie = "select idPPK, nrEwid, rok, mies, skladkaPodZak, skladkaPodUcz, skladkaDodZak, skladkaDodUcz, podstawaSkladek, dataObliczeniaPodatku, dataPrzekazaniaPliku, podstSkladkaObnizona, rejestrLP, oper, dataCzas from PPKSkladki where IdPPK=@0 AND NrEwid=@1 AND Rok=@2 AND mies=@3 AND RejestrLP=@4";
            // Each key is sent as value or DBNull, its DbType and a size: the string's length, 4
            // for Int32, 1 for the char or any null. A null key compares as unknown under default
            // SQL null handling, so no row is found.
            DataTable dt = dieGo.PolDajDT_DA(zapytanie, new object[] { (object)idPPK ?? DBNull.Value, DbType.AnsiString, (idPPK == null) ? 1 : idPPK.Length, (object)nrEwid ?? DBNull.Value, DbType.Int32, (nrEwid == null) ? 1 : 4, (object)rok ?? DBNull.Value, DbType.Int32, (rok == null) ? 1 : 4, (object)mies ?? DBNull.Value, DbType.Int32, (mies == null) ? 1 : 4, (object)rejestrLP ?? DBNull.Value, DbType.StringFixedLength, (rejestrLP == null) ? 1 : 1 });
            PPKSkladki tmp = null;
            // Only the first row is used; with no match the method returns null.
            if (dt.Rows.Count > 0)
                tmp = DataRow2PPKSkladki(dt.Rows[0]);
            return tmp;
        }

        /// <summary>Sprawdza czy istnieje obiekt w bazie</summary>
        public static Boolean CzyIstnieje(String idPPK, Int32? nrEwid, Int32? rok, Int32? mies, Char? rejestrLP)
        {
            DostepBd dieGo = baza;
            String zapytanie = "select count(*) from PPKSkladki where IdPPK=@0 AND NrEwid=@1 AND Rok=@2 AND mies=@3 AND RejestrLP=@4";
            // The count is turned into a Boolean, so one matching row or more gives true.
            return dieGo.PolDajInt(zapytanie, new object[] { (object)idPPK ?? DBNull.Value, DbType.AnsiString, (idPPK == null) ? 1 : idPPK.Length, (object)nrEwid ?? DBNull.Value, DbType.Int32, (nrEwid == null) ? 1 : 4, (object)rok ?? DBNull.Value, DbType.Int32, (rok == null) ? 1 : 4, (object)mies ?? DBNull.Value, DbType.Int32, (mies == null) ? 1 : 4, (object)rejestrLP ?? DBNull.Value, DbType.StringFixedLength, (rejestrLP == null) ? 1 : 1 }) > 0;

        }

        ///<summary> Dopisuje nowy obiekt do bazy </summary> 
        public Boolean Dopisz()
        {
            DostepBd dieGo = baza;
            // Fourteen parameters fill @0 to @13; DataCzas is taken from the server clock, not
            // from the object.
            string zapytanie = "insert into PPKSkladki(IdPPK, NrEwid, Rok, mies, SkladkaPodZak, SkladkaPodUcz, SkladkaDodZak, SkladkaDodUcz, PodstawaSkladek, DataObliczeniaPodatku, DataPrzekazaniaPliku, PodstSkladkaObnizona, RejestrLP, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, @6, @7, @8, @9, @10, @11, @12, @13, GetDate())";
            dieGo.PolBezW(zapytanie, new object[] { (object)idPPK ?? DBNull.Value, DbType.AnsiString, (idPPK == null) ? 1 : idPPK.Length, (object)nrEwid ?? DBNull.Value, DbType.Int32, (nrEwid == null) ? 1 : 4, (object)rok ?? DBNull.Value, DbType.Int32, (rok == null) ? 1 : 4, (object)mies ?? DBNull.Value, DbType.Int32, (mies == null) ? 1 : 4, new Paczka((object)skladkaPodZak ?? DBNull.Value, 12, 2), DbType.Decimal, 5, new Paczka((object)skladkaPodUcz ?? DBNull.Value, 12, 2), DbType.Decimal, 5, new Paczka((object)skladkaDodZak ?? DBNull.Value, 12, 2), DbType.Decimal, 5, new Paczka((object)skladkaDodUcz ?? DBNull.Value, 12, 2), DbType.Decimal, 5, new Paczka((object)podstawaSkladek ?? DBNull.Value, 12, 2), DbType.Decimal, 5, (object)dataObliczeniaPodatku ?? DBNull.Value, DbType.DateTime, (dataObliczeniaPodatku == null) ? 1 : 4, (object)dataPrzekazaniaPliku ?? DBNull.Value, DbType.DateTime, (dataPrzekazaniaPliku == null) ? 1 : 4, (object)podstSkladkaObnizona ?? DBNull.Value, DbType.StringFixedLength, (podstSkladkaObnizona == null) ? 1 : 1, (object)rejestrLP ?? DBNull.Value, DbType.StringFixedLength, (rejestrLP == null) ? 1 : 1,
                    upr.Login, DbType.AnsiString, upr.Login.Length });
            // Returns true whatever happened; the Boolean carries no result.
            return true;
        }

        ///<summary> Modyfikuje istniejący obiekt w bazie </summary> 
        public Boolean Modyfikuj()
        {
            DostepBd dieGo = baza;
            // The key columns are both set and filtered with the same current field values, so
            // this updates the row whose key equals the object's key and cannot move a row to a
            // new key.
            string zapytanie = "update PPKSkladki set IdPPK=@0, NrEwid=@1, Rok=@2, mies=@3, SkladkaPodZak=@4, SkladkaPodUcz=@5, SkladkaDodZak=@6, SkladkaDodUcz=@7, PodstawaSkladek=@8, DataObliczeniaPodatku=@9, DataPrzekazaniaPliku=@10, PodstSkladkaObnizona=@11, RejestrLP=@12, Oper=@13, DataCzas=GetDate() where IdPPK=@14 and NrEwid=@15 and Rok=@16 and mies=@17 and RejestrLP=@18";
            // After the fourteen value triples, @14 to @18 repeat the five key triples for the
            // where clause.
            dieGo.PolBezW(zapytanie, new object[] { (object)idPPK ?? DBNull.Value, DbType.AnsiString, (idPPK == null) ? 1 : idPPK.Length, (object)nrEwid ?? DBNull.Value, DbType.Int32, (nrEwid == null) ? 1 : 4, (object)rok ?? DBNull.Value, DbType.Int32, (rok == null) ? 1 : 4, (object)mies ?? DBNull.Value, DbType.Int32, (mies == null) ? 1 : 4, new Paczka((object)skladkaPodZak ?? DBNull.Value, 12, 2), DbType.Decimal, 5, new Paczka((object)skladkaPodUcz ?? DBNull.Value, 12, 2), DbType.Decimal, 5, new Paczka((object)skladkaDodZak ?? DBNull.Value, 12, 2), DbType.Decimal, 5, new Paczka((object)skladkaDodUcz ?? DBNull.Value, 12, 2), DbType.Decimal, 5, new Paczka((object)podstawaSkladek ?? DBNull.Value, 12, 2), DbType.Decimal, 5, (object)dataObliczeniaPodatku ?? DBNull.Value, DbType.DateTime, (dataObliczeniaPodatku == null) ? 1 : 4, (object)dataPrzekazaniaPliku ?? DBNull.Value, DbType.DateTime, (dataPrzekazaniaPliku == null) ? 1 : 4, (object)podstSkladkaObnizona ?? DBNull.Value, DbType.StringFixedLength, (podstSkladkaObnizona == null) ? 1 : 1, (object)rejestrLP ?? DBNull.Value, DbType.StringFixedLength, (rejestrLP == null) ? 1 : 1, upr.Login, DbType.AnsiString, upr.Login.Length, (object)idPPK ?? DBNull.Value, DbType.AnsiString, (idPPK == null) ? 1 : idPPK.Length, (object)nrEwid ?? DBNull.Value, DbType.Int32, (nrEwid == null) ? 1 : 4, (object)rok ?? DBNull.Value, DbType.Int32, (rok == null) ? 1 : 4, (object)mies ?? DBNull.Value, DbType.Int32, (mies == null) ? 1 : 4, (object)rejestrLP ?? DBNull.Value, DbType.StringFixedLength, (rejestrLP == null) ? 1 : 1 });
            return true;
        }

        ///<summary> Usuwa istniejący obiekt w bazie </summary> 
        public Boolean Usun()
        {
            // Usun commits or rolls back and closes the connection only when otwarte is true;
            // otherwise both steps are left to whoever opened the transaction.
            baza.OtworzPolaczenie();
            bool otwarte = baza.OtworzTransakcje();

            // Stamps the object before Modyfikuj, which writes the login and server time onto the
            // row just before the row is deleted, with both statements in the same transaction.
            oper = upr.Login; dataCzas = DateTime.Now;
            try
            {
                // If the update throws, the delete never runs and the catch block rolls back when
                // otwarte is true.
                this.Modyfikuj();
                DostepBd dieGo = baza;
                string zapytanie = "delete from PPKSkladki where IdPPK=@0 and NrEwid=@1 and Rok=@2 and mies=@3 and RejestrLP=@4 ";
                dieGo.PolBezW(zapytanie, new object[] { (object)idPPK ?? DBNull.Value, DbType.AnsiString, (idPPK == null) ? 1 : idPPK.Length, (object)nrEwid ?? DBNull.Value, DbType.Int32, (nrEwid == null) ? 1 : 4, (object)rok ?? DBNull.Value, DbType.Int32, (rok == null) ? 1 : 4, (object)mies ?? DBNull.Value, DbType.Int32, (mies == null) ? 1 : 4, (object)rejestrLP ?? DBNull.Value, DbType.StringFixedLength, (rejestrLP == null) ? 1 : 1 });
                if (otwarte) 
                {
                    baza.ZamknijTransakcje(true);
                    baza.ZamknijPolaczenie();
                }
                
            }
            catch (Exception e) {
                if (otwarte)
                {
                    baza.ZamknijTransakcje(false);
                    baza.ZamknijPolaczenie();
                }
                throw e; }
            return true;
        }

        ///<summary> Tworzy obiekt na podstawie DataRow </summary> 
        public static PPKSkladki DataRow2PPKSkladki(DataRow dr)
        {
            // Each field is read in its own try, so a missing column or a failed parse leaves that
            // field at the parameterless constructor's default (0, "", '\0' or MinValue), while a
            // database null gives null.
            try
            {
                PPKSkladki tmp = new PPKSkladki();
                // IsNull throws for a column the row lacks, for instance in a narrower select; the
                // empty catch keeps the default.
                try { tmp.idPPK = dr.IsNull("IdPPK") ? null : dr["IdPPK"].ToString(); }
                catch { }
                // Numbers and dates go through ToString and then Parse, both in the current
                // culture, so the text written is the text read back.
                try { tmp.nrEwid = dr.IsNull("NrEwid") ? (Int32?)null : Int32.Parse(dr["NrEwid"].ToString()); }
                catch { }
                try { tmp.rok = dr.IsNull("Rok") ? (Int32?)null : Int32.Parse(dr["Rok"].ToString()); }
                catch { }
                try { tmp.mies = dr.IsNull("mies") ? (Int32?)null : Int32.Parse(dr["mies"].ToString()); }
                catch { }
                try { tmp.skladkaPodZak = dr.IsNull("SkladkaPodZak") ? (Decimal?)null : Decimal.Parse(dr["SkladkaPodZak"].ToString()); }
                catch { }
                try { tmp.skladkaPodUcz = dr.IsNull("SkladkaPodUcz") ? (Decimal?)null : Decimal.Parse(dr["SkladkaPodUcz"].ToString()); }
                catch { }
                try { tmp.skladkaDodZak = dr.IsNull("SkladkaDodZak") ? (Decimal?)null : Decimal.Parse(dr["SkladkaDodZak"].ToString()); }
                catch { }
                try { tmp.skladkaDodUcz = dr.IsNull("SkladkaDodUcz") ? (Decimal?)null : Decimal.Parse(dr["SkladkaDodUcz"].ToString()); }
                catch { }
                try { tmp.podstawaSkladek = dr.IsNull("PodstawaSkladek") ? (Decimal?)null : Decimal.Parse(dr["PodstawaSkladek"].ToString()); }
                catch { }
                try { tmp.dataObliczeniaPodatku = dr.IsNull("DataObliczeniaPodatku") ? (DateTime?)null : DateTime.Parse(dr["DataObliczeniaPodatku"].ToString()); }
                catch { }
                try { tmp.dataPrzekazaniaPliku = dr.IsNull("DataPrzekazaniaPliku") ? (DateTime?)null : DateTime.Parse(dr["DataPrzekazaniaPliku"].ToString()); }
                catch { }
                // Only the first character is kept; an empty string makes indexing throw, the
                // catch swallows it and the field stays '\0'.
                try { tmp.podstSkladkaObnizona = dr.IsNull("PodstSkladkaObnizona") ? (Char?)null : dr["PodstSkladkaObnizona"].ToString()[0]; }
                catch { }
                try { tmp.rejestrLP = dr.IsNull("RejestrLP") ? (Char?)null : dr["RejestrLP"].ToString()[0]; }
                catch { }
                try { tmp.oper = dr.IsNull("Oper") ? null : dr["Oper"].ToString(); }
                catch { }
                try { tmp.dataCzas = dr.IsNull("DataCzas") ? (DateTime?)null : DateTime.Parse(dr["DataCzas"].ToString()); }
                catch { }
                return tmp;
            }
            catch { return null; }
        }

        /// <summary>Szuka rekordu w DataTable pasującego do bieżącego obiektu</summary> 
        public static Int32 SzukajPozWDT(PPKSkladki x, DataTable dt)
        {
            // Returns -1 for a null object; otherwise scans rows in order and returns the index of
            // the first row whose five key columns match as strings.
            if (x == null) return -1;
            int i = 0;
            // Comparison is by text: nrEwid 12 becomes "12" on both sides, and a null nullable
            // field gives "", which also equals the text of a DBNull cell.
            while (i < dt.Rows.Count && (dt.Rows[i]["IdPPK"].ToString() != x.idPPK.ToString() || dt.Rows[i]["NrEwid"].ToString() != x.nrEwid.ToString() || dt.Rows[i]["Rok"].ToString() != x.rok.ToString() || dt.Rows[i]["mies"].ToString() != x.mies.ToString() || dt.Rows[i]["RejestrLP"].ToString() != x.rejestrLP.ToString()))
                i++;
            if (i != dt.Rows.Count) return i;
            return -1;
        }

        /// <summary>Szuka rekordu w DataTable pasującego do bieżącego obiektu</summary> 
        public static PPKSkladki SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt)
        {
            try
            {
                int i = 0;
                // Compares each row's value in the named column as text with wartKolumny; a column
                // the table lacks throws, and the catch turns that into null.
                while (i < dt.Rows.Count && dt.Rows[i][nazwaKolumny].ToString() != wartKolumny)
                    i++;
                if (i == dt.Rows.Count) return null;
                // The first matching row is converted and returned; no match gives null.
                return DataRow2PPKSkladki(dt.Rows[i]);
            }
            catch { return null; }
        }


        /// <summary>
        /// The four interface members return fixed values (null, false, "" and "") and never touch
        /// the database.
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


        /// <summary>
        /// Loads rows for one idPPK, period and register across every nrEwid; select * returns
        /// every column, so DataRow2PPKSkladki can read them all.
        /// </summary>
        public static DataSet DajWszystkoDlaIdPPKRokMiesiacRejestrLp(string idPPK,int rok, int miesiac, char rejestrLp, DataSet ds )
        {   
           string zapytanie = @"select * 
from PPKSkladki 
where IdPPK=@0 
AND Rok=@1 
AND Mies=@2
AND RejestrLP=@3";

           // idPPK.Length is read before the query, so a null idPPK throws NullReferenceException
           // here.
           baza.PolDajDS_DA(zapytanie, "PPKSkladki", ds, new object[] { idPPK, DbType.AnsiString, idPPK.Length, rok, DbType.Int32,4, miesiac, DbType.Int32,4, rejestrLp, DbType.AnsiStringFixedLength, 1 });
               
           return ds;
        }

        public static void UsunDlaIdPPKRokMiesiacRejestrLp(string idPPK, int rok, int miesiac, char rejestrLp )
        {
            // Removes every employee's rows for one idPPK, year, month and register in a single
            // statement.
            string zapytanie = @"delete
from PPKSkladki 
where IdPPK=@0 
AND Rok=@1 
AND Mies=@2
AND RejestrLP=@3";


            baza.PolBezW(zapytanie, new object[] { idPPK, DbType.AnsiString, idPPK.Length, rok, DbType.Int32,4, miesiac, DbType.Int32,4, rejestrLp, DbType.AnsiStringFixedLength, 1 });
            
        }     


        public static void UsunMiesiacRok(int pRok, int pMies)
        {
            // Deletes the given month of the given year for every idPPK and register.
            string zapytanie = "delete from PPKSkladki where Rok=@0 AND mies=@1";
            baza.PolBezW(zapytanie, new object[] { pRok, DbType.Int32,32,pMies, DbType.Int32,32 });


        }

        /// <summary>
        /// Parameters come as month then year, and rows match when DataPrzekazaniaPliku falls in
        /// that month and year while DataObliczeniaPodatku is still null; a null
        /// DataPrzekazaniaPliku never matches.
        /// </summary>
        public static DataSet DajPrzekazaneBezPodatku(string pIdPPK, int pNrEwid, int pMiesPrzekazania,int pRokPrzekazania, char pRejestrLp, DataSet ds)
        {
            // ds is replaced by what PolDajDS_DA returns, and that is what the caller gets back.
            ds = 
            baza.PolDajDS_DA(@"select * from PPKSkladki where IdPPK=@0 AND NrEwid=@1 AND month(DataPrzekazaniaPliku)=@2 and year(DataPrzekazaniaPliku)=@3 and DataObliczeniaPodatku is null AND RejestrLP=@4",
            "PPKSkladki", ds, new object[] { pIdPPK, DbType.AnsiString, pIdPPK.Length, pNrEwid,DbType.Int32,32, pMiesPrzekazania,DbType.Int32,32, pRokPrzekazania,DbType.Int32,32, pRejestrLp, DbType.AnsiStringFixedLength, 1 });
            return ds;
        }


        public static PPKSkladki DajObiektDlaZamknieciaListyPPK(Int32 nrEwid, Char rejestrLp,System.DateTime dataWyplaty,String nrDokumentu)
        {
            // A row matches on nrEwid and register plus either condition: DATEADD over DATEDIFF
            // truncates both dates to the first of their month, so a file sent on the 17th and a
            // payment on the 3rd of the same month match; or rok and mies, zero-padded to four and
            // two digits and joined by '/', equal nrDokumentu, so mies 3 gives "03".
            string zapytanie = @"select * 
from PPKSkladki
where 
NrEwid=@0 AND RejestrLp=@1 AND 
((DATEADD(month, DATEDIFF(month, 0, DataPrzekazaniaPliku), 0)=DATEADD(month, DATEDIFF(month, 0, @2), 0)) OR 
    (Right('0000' + cast(Rok as varchar(4)), 4)+'/'+right('00' + cast(mies as varchar(2)), 2)=@3))";



            DataTable dt = baza.PolDajDT_DA(zapytanie,
                new object[] { nrEwid, DbType.Int32, 4,rejestrLp,DbType.String,1, dataWyplaty,DbType.DateTime,4, nrDokumentu, DbType.String, nrDokumentu.Length });
            PPKSkladki tmp = null;
            // With no order by, the row returned from several matches is whichever the server
            // yields first; no match returns null.
            if (dt.Rows.Count > 0)
                tmp = DataRow2PPKSkladki(dt.Rows[0]);
            return tmp;
        }



    
    
    
        #region zapytanie do rejestru sum

        /// <summary>
        /// Joins contributions from PPKSkladki and corrections from PPKKorekty into one table named
        /// PPKWplaty, tagged 'Składka' or 'Korekta' in RodzajWplaty. The left join keeps rows with
        /// no XKOP match, whose NazwiskoImie is then null. UNION also drops rows identical in every
        /// column. Filters on register and on year and month are added to both halves only when
        /// those arguments have values.
        /// </summary>
        public static DataSet DajSkladkiIKorektyJakoWplatyDlaIdPPK(String pIdPPK, Char? rejestrLP, RokMiesiac? rokMiesiac, DataSet ds)
        {
            String zapytanie = @"select S.[IdPPK]
          ,S.[NrEwid]
          ,S.[Rok]
          ,S.[mies]
          ,S.[SkladkaPodZak]
          ,S.[SkladkaPodUcz]
          ,S.[SkladkaDodZak]
          ,S.[SkladkaDodUcz]
          ,S.[PodstawaSkladek]
          ,S.[DataObliczeniaPodatku]
          ,S.[DataPrzekazaniaPliku]
          ,S.[PodstSkladkaObnizona]
          ,S.[RejestrLP]
          ,S.[Oper]
          ,S.[DataCzas]
          ,'Składka' as ""RodzajWplaty""
          ,k.Nazwisko+' '+k.Imie1+' '+Imie2 NazwiskoImie
    from PPKSkladki S
    LEFT OUTER JOIN XKOP k 
        ON k.NrEwid = S.NrEwid 
        AND K.SySlow = 'XKP'
    where IdPPK=@0
        " + (rejestrLP.HasValue ? " AND RejestrLP = @1" : "") + @"
        " + (rokMiesiac.HasValue ? " AND rok = @2 AND mies = @3" : "") + @"
UNION
    select S.[IdPPK]
          ,S.[NrEwid]
          ,S.[Rok]
          ,S.[mies]
          ,S.[SkladkaPodZak]
          ,S.[SkladkaPodUcz]
          ,S.[SkladkaDodZak]
          ,S.[SkladkaDodUcz]
          ,S.[PodstawaSkladek]
          ,S.[DataObliczeniaPodatku]
          ,S.[DataPrzekazaniaPliku]
          ,S.[PodstSkladkaObnizona]
          ,S.[RejestrLP]
          ,S.[Oper]
          ,S.[DataCzas]
          ,'Korekta' as ""RodzajWplaty""
          ,k.Nazwisko+' '+k.Imie1+' '+Imie2 NazwiskoImie
    from PPKKorekty S
    LEFT OUTER JOIN XKOP k 
        ON k.NrEwid = S.NrEwid 
        AND K.SySlow = 'XKP'
    where IdPPK=@0
        " + (rejestrLP.HasValue ? " AND RejestrLP = @1" : "") + @"
        " + (rokMiesiac.HasValue ? " AND rok = @2 AND mies = @3" : "");

            // All four parameters are sent every time, with DBNull for filters left out of the
            // text, so @0 to @3 keep the same positions; year and month go as Int16 with size 2.
            baza.PolDajDS_DA(
                zapytanie, "PPKWplaty", ds, new object[] { pIdPPK, DbType.AnsiString, pIdPPK.Length,
                rejestrLP.HasValue ? (object)rejestrLP.Value:DBNull.Value, DbType.AnsiStringFixedLength, 1,
                rokMiesiac.HasValue ? (object)rokMiesiac.Value.Rok : DBNull.Value, DbType.Int16, 2,
                rokMiesiac.HasValue ? (object)rokMiesiac.Value.Miesiac : DBNull.Value, DbType.Int16, 2 });
            return ds;
        }
    }

        #endregion


}
