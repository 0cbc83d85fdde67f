/*
 * Stores and reads rows of the FAFaktNagDodInfo table, one object per row, keyed by the four
 * columns RejestrFaktur, NrFaktury, RokSprzedazy and MiesiacSprzedazy. Every query goes through
 * the static baza, and every write also reads upr.Login, so SetBaza and SetUprawnienia must run
 * before any of these methods. The read methods turn rows into objects through
 * DataRow2FAFaktNagDodInfo. The writes pass their SQL parameters as flat arrays of triples: value,
 * DbType, size. Usun first rewrites the row through Modyfikuj to stamp the operator and time, then
 * deletes it within a transaction.
 */
using System;
using System.Linq;
using System.Data;
using Infra.Standardy;
using Infra.Bazy;
using Infra.Tablice;
using Infra.Bezpieczenstwo;

namespace Faktura {
    [Infra.Formy.InitDb] [Infra.Formy.InitUpr]
    public class FAFaktNagDodInfo: IKlasaDziedzinowa {
        /// <summary>
        /// The four key fields: rejestrFaktur, nrFaktury, rokSprzedazy and miesiacSprzedazy.
        /// Together they identify one row in every lookup, update, delete and in-table search
        /// below.
        /// </summary>
        public string rejestrFaktur;
        public int? nrFaktury;
        public int? rokSprzedazy;
        public int? miesiacSprzedazy;
        public bool? rozliczonaZaliczka;
        public string bankNasz;
        public string kontoNasze;
        public string sprzedawca;
        public string uzytyWzorzec;
        public string sporzadzil;
        public decimal? przedpZaliczkaKwota;
        public DateTime? przedpZaliczkaData;
        public string czynszKlucz;
        public string czynszAdres;
        public string typDokumentuVat;
        /// <summary>
        /// oper and dataCzas are not taken from these fields on writes. The SQL stores upr.Login
        /// and the server's GetDate() instead, so setting them here changes only the object in
        /// memory.
        /// </summary>
        public string oper;
        public DateTime? dataCzas;
        /// <summary>
        /// Shared by every instance and by all static methods. It stays null until SetBaza is
        /// called, and each database method dereferences it without a check.
        /// </summary>
        private static DostepBd baza;
        private static Uprawnienia upr;

        /// <summary>
        /// Must be called before any method that touches the database.
        /// </summary>
        public static void SetBaza(DostepBd baza1) { baza = baza1; }
        /// <summary>
        /// Supplies the Login that Dopisz and Modyfikuj write into the Oper column.
        /// </summary>
        public static void SetUprawnienia(Uprawnienia upr1) { upr = upr1; }
        public FAFaktNagDodInfo(string rejestrFaktur, int? nrFaktury, int? rokSprzedazy, int? miesiacSprzedazy, bool? rozliczonaZaliczka, string bankNasz, string kontoNasze, string sprzedawca, string uzytyWzorzec, string sporzadzil, decimal? przedpZaliczkaKwota, DateTime? przedpZaliczkaData, string czynszKlucz, string czynszAdres, string typDokumentuVat, string oper, DateTime? dataCzas) {
            this.rejestrFaktur = rejestrFaktur;
            this.nrFaktury = nrFaktury;
            this.rokSprzedazy = rokSprzedazy;
            this.miesiacSprzedazy = miesiacSprzedazy;
            this.rozliczonaZaliczka = rozliczonaZaliczka;
            this.bankNasz = bankNasz;
            this.kontoNasze = kontoNasze;
            this.sprzedawca = sprzedawca;
            this.uzytyWzorzec = uzytyWzorzec;
            this.sporzadzil = sporzadzil;
            this.przedpZaliczkaKwota = przedpZaliczkaKwota;
            this.przedpZaliczkaData = przedpZaliczkaData;
            this.czynszKlucz = czynszKlucz;
            this.czynszAdres = czynszAdres;
            this.typDokumentuVat = typDokumentuVat;
            this.oper = oper;
            this.dataCzas = dataCzas;
        }
        /// <summary>
        /// Every field gets a non-null default except przedpZaliczkaData, which stays null. The row
        /// mapper relies on these defaults: a field whose column is missing or will not parse keeps
        /// the value set here.
        /// </summary>
        public FAFaktNagDodInfo() {
            rejestrFaktur = ""; nrFaktury = 0; rokSprzedazy = 0; miesiacSprzedazy = 0; rozliczonaZaliczka = false; bankNasz = ""; kontoNasze = ""; sprzedawca = ""; uzytyWzorzec = ""; sporzadzil = ""; przedpZaliczkaKwota = 0; czynszKlucz = ""; czynszAdres = ""; typDokumentuVat = ""; oper = ""; dataCzas = DateTime.MinValue;
        }
        /// <summary>
        /// Loads the whole table into ds under the name FAFaktNagDodInfo and returns that same
        /// DataSet. The caller's DataSet is changed in place.
        /// </summary>
        public static DataSet DajWszystko (DataSet ds) {
            baza.PolDajDS_DA("select rejestrFaktur, nrFaktury, rokSprzedazy, miesiacSprzedazy, rozliczonaZaliczka, bankNasz, kontoNasze, sprzedawca, uzytyWzorzec, sporzadzil, przedpZaliczkaKwota, przedpZaliczkaData, czynszKlucz, czynszAdres, typDokumentuVat, oper, dataCzas from FAFaktNagDodInfo", "FAFaktNagDodInfo", ds);
            // Setting the four-column primary key lets callers use Rows.Find with the key values.
            // It also makes the table reject a second row with the same key. The column names
            // differ in case from the select list, and DataColumnCollection falls back to a
            // case-insensitive match.
            ds.Tables["FAFaktNagDodInfo"].PrimaryKey = new DataColumn[]{
ds.Tables["FAFaktNagDodInfo"].Columns["RejestrFaktur"], ds.Tables["FAFaktNagDodInfo"].Columns["NrFaktury"], ds.Tables["FAFaktNagDodInfo"].Columns["RokSprzedazy"], ds.Tables["FAFaktNagDodInfo"].Columns["MiesiacSprzedazy"]};
            return ds;
        }
        /// <summary>
        /// Returns the first matching row as an object, or null when no row matches.
        /// </summary>
        public static FAFaktNagDodInfo DajObiekt(string rejestrFaktur, int? nrFaktury, int? rokSprzedazy, int? miesiacSprzedazy) {
            Infra.Bazy.DostepBd    baza = Faktura.FAFaktNagDodInfo.baza;
            string    sql = "select rejestrFaktur, nrFaktury, rokSprzedazy, miesiacSprzedazy, rozliczonaZaliczka, bankNasz, kontoNasze, sprzedawca, uzytyWzorzec, sporzadzil, przedpZaliczkaKwota, przedpZaliczkaData, czynszKlucz, czynszAdres, typDokumentuVat, oper, dataCzas from FAFaktNagDodInfo where RejestrFaktur=@0 AND NrFaktury=@1 AND RokSprzedazy=@2 AND MiesiacSprzedazy=@3";
            // Each parameter takes three slots: the value (DBNull when null), its DbType, and a
            // size. Strings use their length, so rejestrFaktur "FV" becomes "FV", AnsiString, 2. A
            // null string gets size 1, and each Int32 gets size 4.
            object[] parametry = new object[12] { rejestrFaktur == null ? DBNull.Value : (object)rejestrFaktur, System.Data.DbType.AnsiString, (rejestrFaktur == null ? 1 : rejestrFaktur.Length), nrFaktury == null ? DBNull.Value : (object)nrFaktury, System.Data.DbType.Int32, (nrFaktury == null ? 1 : 4), rokSprzedazy == null ? DBNull.Value : (object)rokSprzedazy, System.Data.DbType.Int32, (rokSprzedazy == null ? 1 : 4), miesiacSprzedazy == null ? DBNull.Value : (object)miesiacSprzedazy, System.Data.DbType.Int32, (miesiacSprzedazy == null ? 1 : 4)};
            DataTable dt = baza.PolDajDT_DA(sql, parametry);
            FAFaktNagDodInfo obiekt = null;
            if (dt.Rows.Count > 0) obiekt = DataRow2FAFaktNagDodInfo(dt.Rows[0]);
            return obiekt;
        }
        public static bool CzyIstnieje(string rejestrFaktur, int? nrFaktury, int? rokSprzedazy, int? miesiacSprzedazy) {
            Infra.Bazy.DostepBd    baza = Faktura.FAFaktNagDodInfo.baza;
            string    sql = "select count(*) from FAFaktNagDodInfo where RejestrFaktur=@0 AND NrFaktury=@1 AND RokSprzedazy=@2 AND MiesiacSprzedazy=@3";
            object[] parametry = new object[12] { rejestrFaktur == null ? DBNull.Value : (object)rejestrFaktur, System.Data.DbType.AnsiString, (rejestrFaktur == null ? 1 : rejestrFaktur.Length), nrFaktury == null ? DBNull.Value : (object)nrFaktury, System.Data.DbType.Int32, (nrFaktury == null ? 1 : 4), rokSprzedazy == null ? DBNull.Value : (object)rokSprzedazy, System.Data.DbType.Int32, (rokSprzedazy == null ? 1 : 4), miesiacSprzedazy == null ? DBNull.Value : (object)miesiacSprzedazy, System.Data.DbType.Int32, (miesiacSprzedazy == null ? 1 : 4)};
            // Reports only whether the count is above zero, so one matching row or several give
            // the same true.
            return baza.PolDajInt(sql, parametry) > 0;
        }
        public bool Dopisz()
        {
Infra.Bazy.DostepBd    baza = Faktura.FAFaktNagDodInfo.baza;
            // The 16 parameters @0 to @15 fill every column but DataCzas. DataCzas takes the
            // database server's clock through GetDate(), not the dataCzas field.
            string sql = "insert into FAFaktNagDodInfo(RejestrFaktur, NrFaktury, RokSprzedazy, MiesiacSprzedazy, RozliczonaZaliczka, BankNasz, KontoNasze, Sprzedawca, UzytyWzorzec, Sporzadzil, PrzedpZaliczkaKwota, PrzedpZaliczkaData, CzynszKlucz, CzynszAdres, TypDokumentuVat, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, @6, @7, @8, @9, @10, @11, @12, @13, @14, @15, GetDate())";
            // 48 slots hold 16 triples. The amount is wrapped in Paczka with 14 and 2 and given a
            // fixed size of 5. The Boolean has size 1 whether or not it is null, and the date has
            // size 4 when set. The last triple is upr.Login, not the oper field.
            object[] parametry = new object[48] { rejestrFaktur == null ? DBNull.Value : (object)rejestrFaktur, System.Data.DbType.AnsiString, (rejestrFaktur == null ? 1 : rejestrFaktur.Length), nrFaktury == null ? DBNull.Value : (object)nrFaktury, System.Data.DbType.Int32, (nrFaktury == null ? 1 : 4), rokSprzedazy == null ? DBNull.Value : (object)rokSprzedazy, System.Data.DbType.Int32, (rokSprzedazy == null ? 1 : 4), miesiacSprzedazy == null ? DBNull.Value : (object)miesiacSprzedazy, System.Data.DbType.Int32, (miesiacSprzedazy == null ? 1 : 4), rozliczonaZaliczka == null ? DBNull.Value : (object)rozliczonaZaliczka, System.Data.DbType.Boolean, (rozliczonaZaliczka == null ? 1 : 1), bankNasz == null ? DBNull.Value : (object)bankNasz, System.Data.DbType.AnsiString, (bankNasz == null ? 1 : bankNasz.Length), kontoNasze == null ? DBNull.Value : (object)kontoNasze, System.Data.DbType.AnsiString, (kontoNasze == null ? 1 : kontoNasze.Length), sprzedawca == null ? DBNull.Value : (object)sprzedawca, System.Data.DbType.AnsiString, (sprzedawca == null ? 1 : sprzedawca.Length), uzytyWzorzec == null ? DBNull.Value : (object)uzytyWzorzec, System.Data.DbType.AnsiString, (uzytyWzorzec == null ? 1 : uzytyWzorzec.Length), sporzadzil == null ? DBNull.Value : (object)sporzadzil, System.Data.DbType.AnsiString, (sporzadzil == null ? 1 : sporzadzil.Length), new Infra.Bazy.Paczka(przedpZaliczkaKwota == null ? DBNull.Value : (object)przedpZaliczkaKwota, 14, 2), System.Data.DbType.Decimal, 5, przedpZaliczkaData == null ? DBNull.Value : (object)przedpZaliczkaData, System.Data.DbType.DateTime, (przedpZaliczkaData == null ? 1 : 4), czynszKlucz == null ? DBNull.Value : (object)czynszKlucz, System.Data.DbType.AnsiString, (czynszKlucz == null ? 1 : czynszKlucz.Length), czynszAdres == null ? DBNull.Value : (object)czynszAdres, System.Data.DbType.AnsiString, (czynszAdres == null ? 1 : czynszAdres.Length), typDokumentuVat == null ? DBNull.Value : (object)typDokumentuVat, System.Data.DbType.AnsiString, (typDokumentuVat == null ? 1 : typDokumentuVat.Length), upr.Login, System.Data.DbType.AnsiString, upr.Login.Length};
            // Returns true whenever PolBezW returns; any failure from the insert, such as a
            // duplicate key, surfaces only as whatever PolBezW throws.
            baza.PolBezW(sql, parametry);
            return true;
        }
        public bool Modyfikuj()
        {
Infra.Bazy.DostepBd    baza = Faktura.FAFaktNagDodInfo.baza;
            // The WHERE clause uses the same key fields that the SET writes back. The key columns
            // are therefore rewritten with their own values, and a row cannot be moved to a new
            // key this way. If no row has this key, nothing changes and the method still returns
            // true.
            string    sql = "update FAFaktNagDodInfo set RejestrFaktur=@0, NrFaktury=@1, RokSprzedazy=@2, MiesiacSprzedazy=@3, RozliczonaZaliczka=@4, BankNasz=@5, KontoNasze=@6, Sprzedawca=@7, UzytyWzorzec=@8, Sporzadzil=@9, PrzedpZaliczkaKwota=@10, PrzedpZaliczkaData=@11, CzynszKlucz=@12, CzynszAdres=@13, TypDokumentuVat=@14, Oper=@15, DataCzas=GetDate() where RejestrFaktur=@16 and NrFaktury=@17 and RokSprzedazy=@18 and MiesiacSprzedazy=@19";
            // 60 slots hold 20 triples. The first 16 match Dopisz's layout, including upr.Login
            // for Oper. The last four repeat the key for @16 to @19.
            object[] parametry = new object[60] { rejestrFaktur == null ? DBNull.Value : (object)rejestrFaktur, System.Data.DbType.AnsiString, (rejestrFaktur == null ? 1 : rejestrFaktur.Length), nrFaktury == null ? DBNull.Value : (object)nrFaktury, System.Data.DbType.Int32, (nrFaktury == null ? 1 : 4), rokSprzedazy == null ? DBNull.Value : (object)rokSprzedazy, System.Data.DbType.Int32, (rokSprzedazy == null ? 1 : 4), miesiacSprzedazy == null ? DBNull.Value : (object)miesiacSprzedazy, System.Data.DbType.Int32, (miesiacSprzedazy == null ? 1 : 4), rozliczonaZaliczka == null ? DBNull.Value : (object)rozliczonaZaliczka, System.Data.DbType.Boolean, (rozliczonaZaliczka == null ? 1 : 1), bankNasz == null ? DBNull.Value : (object)bankNasz, System.Data.DbType.AnsiString, (bankNasz == null ? 1 : bankNasz.Length), kontoNasze == null ? DBNull.Value : (object)kontoNasze, System.Data.DbType.AnsiString, (kontoNasze == null ? 1 : kontoNasze.Length), sprzedawca == null ? DBNull.Value : (object)sprzedawca, System.Data.DbType.AnsiString, (sprzedawca == null ? 1 : sprzedawca.Length), uzytyWzorzec == null ? DBNull.Value : (object)uzytyWzorzec, System.Data.DbType.AnsiString, (uzytyWzorzec == null ? 1 : uzytyWzorzec.Length), sporzadzil == null ? DBNull.Value : (object)sporzadzil, System.Data.DbType.AnsiString, (sporzadzil == null ? 1 : sporzadzil.Length), new Infra.Bazy.Paczka(przedpZaliczkaKwota == null ? DBNull.Value : (object)przedpZaliczkaKwota, 14, 2), System.Data.DbType.Decimal, 5, przedpZaliczkaData == null ? DBNull.Value : (object)przedpZaliczkaData, System.Data.DbType.DateTime, (przedpZaliczkaData == null ? 1 : 4), czynszKlucz == null ? DBNull.Value : (object)czynszKlucz, System.Data.DbType.AnsiString, (czynszKlucz == null ? 1 : czynszKlucz.Length), czynszAdres == null ? DBNull.Value : (object)czynszAdres, System.Data.DbType.AnsiString, (czynszAdres == null ? 1 : czynszAdres.Length), typDokumentuVat == null ? DBNull.Value : (object)typDokumentuVat, System.Data.DbType.AnsiString, (typDokumentuVat == null ? 1 : typDokumentuVat.Length), upr.Login, System.Data.DbType.AnsiString, upr.Login.Length, rejestrFaktur == null ? DBNull.Value : (object)rejestrFaktur, System.Data.DbType.AnsiString, (rejestrFaktur == null ? 1 : rejestrFaktur.Length), nrFaktury == null ? DBNull.Value : (object)nrFaktury, System.Data.DbType.Int32, (nrFaktury == null ? 1 : 4), rokSprzedazy == null ? DBNull.Value : (object)rokSprzedazy, System.Data.DbType.Int32, (rokSprzedazy == null ? 1 : 4), miesiacSprzedazy == null ? DBNull.Value : (object)miesiacSprzedazy, System.Data.DbType.Int32, (miesiacSprzedazy == null ? 1 : 4)};
            baza.PolBezW(sql, parametry);
            return true;
        }
        public bool Usun()
        {
Infra.Bazy.DostepBd    baza = Faktura.FAFaktNagDodInfo.baza;
                // The connection and transaction are opened before the update so that the operator
                // stamp and the delete form one unit.
                baza.OtworzPolaczenie();
                // Only when this returns true does the method later commit or roll back and close
                // the connection. When it is false, Usun leaves both the transaction and the
                // connection open.
                bool zewnetrznaTransakcja = baza.OtworzTransakcje();
                // These two assignments affect only the object in memory. Modyfikuj itself writes
                // upr.Login and GetDate() into the row.
                oper = upr.Login;
                dataCzas = DateTime.Now;
            try {
                // Stamps Oper and DataCzas on the row before deleting it. The update and the
                // delete run in the same transaction, so a failed delete also rolls back the
                // stamp.
                Modyfikuj();
                string sql = "delete from FAFaktNagDodInfo where RejestrFaktur=@0 and NrFaktury=@1 and RokSprzedazy=@2 and MiesiacSprzedazy=@3 ";
                object[] parametry = new object[12] { rejestrFaktur == null ? DBNull.Value : (object)rejestrFaktur, System.Data.DbType.AnsiString, (rejestrFaktur == null ? 1 : rejestrFaktur.Length), nrFaktury == null ? DBNull.Value : (object)nrFaktury, System.Data.DbType.Int32, (nrFaktury == null ? 1 : 4), rokSprzedazy == null ? DBNull.Value : (object)rokSprzedazy, System.Data.DbType.Int32, (rokSprzedazy == null ? 1 : 4), miesiacSprzedazy == null ? DBNull.Value : (object)miesiacSprzedazy, System.Data.DbType.Int32, (miesiacSprzedazy == null ? 1 : 4)};
                baza.PolBezW(sql, parametry);
                if (zewnetrznaTransakcja) {
                    // Commits the stamp and the delete together. It runs only in the branch opened
                    // by this method.
                    baza.ZamknijTransakcje(true);
                    baza.ZamknijPolaczenie();
                }
            }catch(Exception e) {
                if (zewnetrznaTransakcja) {
                    // Rolls back the stamp and the delete after a failure in either one, then
                    // closes the connection. After that the exception is rethrown.
                    baza.ZamknijTransakcje(false);
                    baza.ZamknijPolaczenie();
                }
                throw e;
            }
            return true;
        }

        /// <summary>
        /// Builds an object from a row, starting from the parameterless constructor's defaults.
        /// Each field is read in its own try block, so one bad column does not stop the rest. A
        /// DBNull cell gives null. A missing or unparsable column keeps the default; for example, a
        /// missing NrFaktury leaves nrFaktury at 0 rather than null.
        /// </summary>
        public static FAFaktNagDodInfo DataRow2FAFaktNagDodInfo(DataRow dr) {
            try {
                FAFaktNagDodInfo obj = new FAFaktNagDodInfo();
                try { obj.rejestrFaktur = dr.IsNull("RejestrFaktur") ? null : dr["RejestrFaktur"].ToString();
                }catch {}
                try { obj.nrFaktury = dr.IsNull("NrFaktury") ? new Nullable<int>() : int.Parse(dr["NrFaktury"].ToString());
                }catch {}
                try { obj.rokSprzedazy = dr.IsNull("RokSprzedazy") ? new Nullable<int>() : int.Parse(dr["RokSprzedazy"].ToString());
                }catch {}
                try { obj.miesiacSprzedazy = dr.IsNull("MiesiacSprzedazy") ? new Nullable<int>() : int.Parse(dr["MiesiacSprzedazy"].ToString());
                }catch {}
                // bool.Parse accepts the "True" or "False" text that ToString gives for a Boolean
                // cell. Any other text, such as "1", leaves the default false.
                try { obj.rozliczonaZaliczka = dr.IsNull("RozliczonaZaliczka") ? new Nullable<bool>() : bool.Parse(dr["RozliczonaZaliczka"].ToString());
                }catch {}
                try { obj.bankNasz = dr.IsNull("BankNasz") ? null : dr["BankNasz"].ToString();
                }catch {}
                try { obj.kontoNasze = dr.IsNull("KontoNasze") ? null : dr["KontoNasze"].ToString();
                }catch {}
                try { obj.sprzedawca = dr.IsNull("Sprzedawca") ? null : dr["Sprzedawca"].ToString();
                }catch {}
                try { obj.uzytyWzorzec = dr.IsNull("UzytyWzorzec") ? null : dr["UzytyWzorzec"].ToString();
                }catch {}
                try { obj.sporzadzil = dr.IsNull("Sporzadzil") ? null : dr["Sporzadzil"].ToString();
                }catch {}
                // The value goes through ToString and back through decimal.Parse, both in the
                // current culture, so the amount round-trips within one culture.
                try { obj.przedpZaliczkaKwota = dr.IsNull("PrzedpZaliczkaKwota") ? new Nullable<decimal>() : decimal.Parse(dr["PrzedpZaliczkaKwota"].ToString());
                }catch {}
                try { obj.przedpZaliczkaData = dr.IsNull("PrzedpZaliczkaData") ? new Nullable<DateTime>() : DateTime.Parse(dr["PrzedpZaliczkaData"].ToString());
                }catch {}
                try { obj.czynszKlucz = dr.IsNull("CzynszKlucz") ? null : dr["CzynszKlucz"].ToString();
                }catch {}
                try { obj.czynszAdres = dr.IsNull("CzynszAdres") ? null : dr["CzynszAdres"].ToString();
                }catch {}
                try { obj.typDokumentuVat = dr.IsNull("TypDokumentuVat") ? null : dr["TypDokumentuVat"].ToString();
                }catch {}
                try { obj.oper = dr.IsNull("Oper") ? null : dr["Oper"].ToString();
                }catch {}
                try { obj.dataCzas = dr.IsNull("DataCzas") ? new Nullable<DateTime>() : DateTime.Parse(dr["DataCzas"].ToString());
                }catch {}
                return obj;
            } catch {}
            return null;
        }
        /// <summary>
        /// Scans dt from the first row and returns the index of the first row whose four key cells
        /// match x. It returns -1 when no row matches or x is null.
        /// </summary>
        public static int SzukajPozWDT(FAFaktNagDodInfo x, System.Data.DataTable dt)
        {            if (x != null)
            {
                int poz = 0;
                while (poz < dt.Rows.Count && !(dt.Rows[poz]["RejestrFaktur"].ToString() == x.rejestrFaktur.ToString() && dt.Rows[poz]["NrFaktury"].ToString() == x.nrFaktury.ToString() && dt.Rows[poz]["RokSprzedazy"].ToString() == x.rokSprzedazy.ToString() && dt.Rows[poz]["MiesiacSprzedazy"].ToString() == x.miesiacSprzedazy.ToString())) poz++;
                if (poz != dt.Rows.Count) return poz; else return -1;
            }
            else return -1;
        }
        /// <summary>
        /// Returns the first row whose named column prints exactly as wartKolumny, converted to an
        /// object. It returns null when no row matches, and also on any exception, such as an
        /// unknown column name.
        /// </summary>
        public static FAFaktNagDodInfo SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, System.Data.DataTable dt) {
            try {
                int poz=0; while(poz<dt.Rows.Count && dt.Rows[poz][nazwaKolumny].ToString()!=wartKolumny)poz++; if(poz == dt.Rows.Count) return null; else return DataRow2FAFaktNagDodInfo(dt.Rows[poz]);
            }catch { return null; }
        }
        /// <summary>
        /// These interface members return fixed values and never read the object's state or the
        /// database.
        /// </summary>
        public Infra.Standardy.IKlasaDziedzinowa I_PobierzObiekt(string klucz) { return null; }
        public bool I_SprawdzPoprawnosc(string klucz) { return false; }
        public string I_PobierzOpis(string klucz) { return ""; }
        public string I_DajKlucz() { return ""; }   
        /// <summary>
        /// Looks up by czynszKlucz instead of the four-column key. If several rows share the value,
        /// the query has no ORDER BY, so which row comes first and is returned depends on the
        /// database.
        /// </summary>
        public static FAFaktNagDodInfo DajObiekt(string czynszKlucz) {
            Infra.Bazy.DostepBd    baza = Faktura.FAFaktNagDodInfo.baza;
            string    sql = "select rejestrFaktur, nrFaktury, rokSprzedazy, miesiacSprzedazy, rozliczonaZaliczka, bankNasz, kontoNasze, sprzedawca, uzytyWzorzec, sporzadzil, przedpZaliczkaKwota, przedpZaliczkaData, czynszKlucz, czynszAdres, typDokumentuVat, oper, dataCzas from FAFaktNagDodInfo where czynszKlucz=@0";
            // One triple: the value or DBNull, AnsiString, and the length, or 1 when null.
            object[] parametry = new object[3] { czynszKlucz == null ? DBNull.Value : (object)czynszKlucz, System.Data.DbType.AnsiString, (czynszKlucz == null ? 1 : czynszKlucz.Length)};
            DataTable dt = baza.PolDajDT_DA(sql, parametry);
            FAFaktNagDodInfo obiekt = null;
            if (dt.Rows.Count > 0) obiekt = DataRow2FAFaktNagDodInfo(dt.Rows[0]);
            return obiekt;
        }
    }
}
