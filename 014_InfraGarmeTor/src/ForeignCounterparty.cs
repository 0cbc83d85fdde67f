/*
 * Maps rows of the XSlKthObcy table to ForeignCounterparty objects and back, using a static
 * DostepBd and Uprawnienia that must be set through SetBaza and SetUprawnienia before any query or
 * write runs. Read paths either fill a DataSet table named XSlKthObcy (GetAll, DajWszystkieNowe,
 * DajWszystkieNoweKopia) or build one object from a DataRow through DataRow2XSlKthObcy, which Find
 * and FindByColumn reuse. Dopisz and Update send the data fields as AnsiString parameters, turning
 * null into DBNull, and take Oper from the current login and DataCzas from the server clock. Usun
 * runs Update and then a delete inside one transaction, and two helpers search an already loaded
 * DataTable in memory.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Infra.Bazy;
using Infra.Bezpieczenstwo;

namespace Infra.GarmeTor
{
    [Infra.Formy.InitDb]
    [Infra.Formy.InitUpr]
    public class ForeignCounterparty : Infra.Standardy.IKlasaDziedzinowa
    {
        /// <summary>
        /// Each public field mirrors one column of XSlKthObcy. Where the names differ, the SQL
        /// columns are ShortName→NazwaSkr, Name1–Name4→Nazwa1–Nazwa4, PostalCode→KodPocztowy,
        /// TaxId→NIP and CountryCode→SyKraj.
        /// </summary>
        public String rdAnalityk;
        public String analitykaKlucz;
        public String ShortName;
        public String Name1;
        public String Name2;
        public String Name3;
        public String Name4;
        public String miejscowosc;
        public String PostalCode;
        public String ulica;
        public String bank1;
        public String bank2;
        public String kontoBankowe;
        public String TaxId;
        public String regon;
        public String pesel;
        public String telefon;
        public String email;
        public String CountryCode;
        public String grupaNumeracjiKth;
        /// <summary>
        /// On insert and update the stored Oper comes from upr.Login and DataCzas from the server's
        /// GetDate(), not from these two fields; they only hold what was read back or what Usun
        /// sets in memory.
        /// </summary>
        public String oper;
        public DateTime? dataCzas;

        /// <summary>
        /// Static, so every instance and every static method shares one database access object. Any
        /// method that queries or writes throws NullReferenceException until SetBaza has supplied
        /// it.
        /// </summary>
        static DostepBd baza;

        /// <summary>
        /// Shared login source read by Dopisz, Update and Usun through upr.Login; SetUprawnienia
        /// must run before those calls.
        /// </summary>
        static Uprawnienia upr;

        public static void SetBaza(DostepBd baza1)
        {
            baza = baza1;
        }

        public static void SetUprawnienia(Uprawnienia upr1)
        {
            upr = upr1;
        }

        #region Konstruktory

        /// <summary>
        /// Copies each argument into the field of the same position. Note nazwaSkr goes to
        /// ShortName, nIP to TaxId, kodPocztowy to PostalCode and syKraj to CountryCode. No value
        /// is checked or trimmed.
        /// </summary>
        public ForeignCounterparty(String rdAnalityk, String analitykaKlucz, String nazwaSkr, String nazwa1, String nazwa2, String nazwa3, String nazwa4, String miejscowosc, String kodPocztowy, String ulica, String bank1, String bank2, String kontoBankowe, String nIP, String regon, String pesel, String telefon, String email, String syKraj, String grupaNumeracjiKth, String oper, DateTime? dataCzas)
        {
            this.rdAnalityk = rdAnalityk;
            this.analitykaKlucz = analitykaKlucz;
            this.ShortName = nazwaSkr;
            this.Name1 = nazwa1;
            this.Name2 = nazwa2;
            this.Name3 = nazwa3;
            this.Name4 = nazwa4;
            this.miejscowosc = miejscowosc;
            this.PostalCode = kodPocztowy;
            this.ulica = ulica;
            this.bank1 = bank1;
            this.bank2 = bank2;
            this.kontoBankowe = kontoBankowe;
            this.TaxId = nIP;
            this.regon = regon;
            this.pesel = pesel;
            this.telefon = telefon;
            this.email = email;
            this.CountryCode = syKraj;
            this.grupaNumeracjiKth = grupaNumeracjiKth;
            this.oper = oper;
            this.dataCzas = dataCzas;
        }

        /// <summary>
        /// Leaves every field null. DataRow2XSlKthObcy relies on this and then fills the fields
        /// column by column.
        /// </summary>
        public ForeignCounterparty()
        {
        }
        #endregion //Konstruktory

        #region Metody

        /// <summary>
        /// Fills (or refills) the XSlKthObcy table inside the caller's DataSet and returns that
        /// same DataSet, so the caller can keep using its own reference.
        /// </summary>
        public static DataSet GetAll(DataSet ds)
        {
            baza.PolDajDS_DA("select rdAnalityk, analitykaKlucz, nazwaSkr, nazwa1, nazwa2, nazwa3, nazwa4, miejscowosc, kodPocztowy, ulica, bank1, bank2, kontoBankowe, nIP, regon, pesel, telefon, email, syKraj, grupaNumeracjiKth, oper, dataCzas from XSlKthObcy", "XSlKthObcy", ds);
            // The composite primary key on the two key columns lets DataRowCollection.Find and
            // merges locate rows by key. The query selects rdAnalityk and analitykaKlucz in lower
            // case, and the lookup by "RdAnalityk" still resolves because DataColumnCollection
            // falls back to a case-insensitive match.
            ds.Tables["XSlKthObcy"].PrimaryKey = new DataColumn[] { ds.Tables["XSlKthObcy"].Columns["RdAnalityk"], ds.Tables["XSlKthObcy"].Columns["AnalitykaKlucz"] };
            return ds;
        }

        /// <summary>
        /// Looks up one row by its two-part key and returns it as an object, or null when no row
        /// matches. A null key part is sent as DBNull, and since "= NULL" never matches in SQL, it
        /// finds nothing.
        /// </summary>
        public static ForeignCounterparty Find(String rdAnalityk, String analitykaKlucz)
        {
            // Each parameter is given as a triple of value, DbType and size. The size is the
            // string length, or 1 for DBNull; for example "AB" is sent with size 2.
            DataTable dt = baza.PolDajDT_DA("select rdAnalityk, analitykaKlucz, nazwaSkr, nazwa1, nazwa2, nazwa3, nazwa4, miejscowosc, kodPocztowy, ulica, bank1, bank2, kontoBankowe, nIP, regon, pesel, telefon, email, syKraj, grupaNumeracjiKth, oper, dataCzas from XSlKthObcy where RdAnalityk=@0 AND AnalitykaKlucz=@1", rdAnalityk == null ? (object)DBNull.Value : rdAnalityk, DbType.AnsiString, rdAnalityk == null ? 1 : rdAnalityk.Length, analitykaKlucz == null ? (object)DBNull.Value : analitykaKlucz, DbType.AnsiString, analitykaKlucz == null ? 1 : analitykaKlucz.Length);
            ForeignCounterparty xslkthobcy = null;
            // Only the first returned row is used; with a true two-column key there is at most
            // one.
            if (dt.Rows.Count > 0)
                xslkthobcy = DataRow2XSlKthObcy(dt.Rows[0]);
            return xslkthobcy;
        }

        /// <summary>
        /// Returns true when count(*) for the key is above zero; it uses the same null-to-DBNull
        /// and length-as-size rule as Find.
        /// </summary>
        public static Boolean CzyIstnieje(String rdAnalityk, String analitykaKlucz)
        {
            return baza.PolDajInt("select count(*) from XSlKthObcy where RdAnalityk=@0 AND AnalitykaKlucz=@1", rdAnalityk == null ? (object)DBNull.Value : rdAnalityk, DbType.AnsiString, rdAnalityk == null ? 1 : rdAnalityk.Length, analitykaKlucz == null ? (object)DBNull.Value : analitykaKlucz, DbType.AnsiString, analitykaKlucz == null ? 1 : analitykaKlucz.Length) > 0;
        }

        public bool Dopisz()
        {
            // For every nullable field the value becomes DBNull with size 1, else the string with
            // its own length as size. upr.Login is passed without that null check, so a null login
            // throws here.
            baza.PolBezW("insert into XSlKthObcy(RdAnalityk, AnalitykaKlucz, NazwaSkr, Nazwa1, Nazwa2, Nazwa3, Nazwa4, Miejscowosc, KodPocztowy, Ulica, Bank1, Bank2, KontoBankowe, NIP, Regon, Pesel, Telefon, Email, SyKraj, GrupaNumeracjiKth, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, @6, @7, @8, @9, @10, @11, @12, @13, @14, @15, @16, @17, @18, @19, @20, GetDate())", rdAnalityk == null ? (object)DBNull.Value : rdAnalityk, DbType.AnsiString, rdAnalityk == null ? 1 : rdAnalityk.Length, analitykaKlucz == null ? (object)DBNull.Value : analitykaKlucz, DbType.AnsiString, analitykaKlucz == null ? 1 : analitykaKlucz.Length, ShortName == null ? (object)DBNull.Value : ShortName, DbType.AnsiString, ShortName == null ? 1 : ShortName.Length, Name1 == null ? (object)DBNull.Value : Name1, DbType.AnsiString, Name1 == null ? 1 : Name1.Length, Name2 == null ? (object)DBNull.Value : Name2, DbType.AnsiString, Name2 == null ? 1 : Name2.Length, Name3 == null ? (object)DBNull.Value : Name3, DbType.AnsiString, Name3 == null ? 1 : Name3.Length, Name4 == null ? (object)DBNull.Value : Name4, DbType.AnsiString, Name4 == null ? 1 : Name4.Length, miejscowosc == null ? (object)DBNull.Value : miejscowosc, DbType.AnsiString, miejscowosc == null ? 1 : miejscowosc.Length, PostalCode == null ? (object)DBNull.Value : PostalCode, DbType.AnsiString, PostalCode == null ? 1 : PostalCode.Length, ulica == null ? (object)DBNull.Value : ulica, DbType.AnsiString, ulica == null ? 1 : ulica.Length, bank1 == null ? (object)DBNull.Value : bank1, DbType.AnsiString, bank1 == null ? 1 : bank1.Length, bank2 == null ? (object)DBNull.Value : bank2, DbType.AnsiString, bank2 == null ? 1 : bank2.Length, kontoBankowe == null ? (object)DBNull.Value : kontoBankowe, DbType.AnsiString, kontoBankowe == null ? 1 : kontoBankowe.Length, TaxId == null ? (object)DBNull.Value : TaxId, DbType.AnsiString, TaxId == null ? 1 : TaxId.Length, regon == null ? (object)DBNull.Value : regon, DbType.AnsiString, regon == null ? 1 : regon.Length, pesel == null ? (object)DBNull.Value : pesel, DbType.AnsiString, pesel == null ? 1 : pesel.Length, telefon == null ? (object)DBNull.Value : telefon, DbType.AnsiString, telefon == null ? 1 : telefon.Length, email == null ? (object)DBNull.Value : email, DbType.AnsiString, email == null ? 1 : email.Length, CountryCode == null ? (object)DBNull.Value : CountryCode, DbType.AnsiString, CountryCode == null ? 1 : CountryCode.Length, grupaNumeracjiKth == null ? (object)DBNull.Value : grupaNumeracjiKth, DbType.AnsiString, grupaNumeracjiKth == null ? 1 : grupaNumeracjiKth.Length, upr.Login, DbType.AnsiString, upr.Login.Length);
            // Returns true unconditionally; nothing from PolBezW is inspected, so a caller learns
            // of a failure only if the call throws.
            return true;
        }

        public bool Update()
        {
            // Parameters follow the same order as Dopisz, @0–@19 data and @20 login, with the two
            // key parameters appended as @21 and @22. Oper becomes upr.Login and DataCzas becomes
            // server GetDate(), whatever the fields hold.
            baza.PolBezW("update XSlKthObcy set RdAnalityk=@0, AnalitykaKlucz=@1, NazwaSkr=@2, Nazwa1=@3, Nazwa2=@4, Nazwa3=@5, Nazwa4=@6, Miejscowosc=@7, KodPocztowy=@8, Ulica=@9, Bank1=@10, Bank2=@11, KontoBankowe=@12, NIP=@13, Regon=@14, Pesel=@15, Telefon=@16, Email=@17, SyKraj=@18, GrupaNumeracjiKth=@19, Oper=@20, DataCzas=GetDate() where RdAnalityk=@21 and AnalitykaKlucz=@22", rdAnalityk == null ? (object)DBNull.Value : rdAnalityk, DbType.AnsiString, rdAnalityk == null ? 1 : rdAnalityk.Length, analitykaKlucz == null ? (object)DBNull.Value : analitykaKlucz, DbType.AnsiString, analitykaKlucz == null ? 1 : analitykaKlucz.Length, ShortName == null ? (object)DBNull.Value : ShortName, DbType.AnsiString, ShortName == null ? 1 : ShortName.Length, Name1 == null ? (object)DBNull.Value : Name1, DbType.AnsiString, Name1 == null ? 1 : Name1.Length, Name2 == null ? (object)DBNull.Value : Name2, DbType.AnsiString, Name2 == null ? 1 : Name2.Length, Name3 == null ? (object)DBNull.Value : Name3, DbType.AnsiString, Name3 == null ? 1 : Name3.Length, Name4 == null ? (object)DBNull.Value : Name4, DbType.AnsiString, Name4 == null ? 1 : Name4.Length, miejscowosc == null ? (object)DBNull.Value : miejscowosc, DbType.AnsiString, miejscowosc == null ? 1 : miejscowosc.Length, PostalCode == null ? (object)DBNull.Value : PostalCode, DbType.AnsiString, PostalCode == null ? 1 : PostalCode.Length, ulica == null ? (object)DBNull.Value : ulica, DbType.AnsiString, ulica == null ? 1 : ulica.Length, bank1 == null ? (object)DBNull.Value : bank1, DbType.AnsiString, bank1 == null ? 1 : bank1.Length, bank2 == null ? (object)DBNull.Value : bank2, DbType.AnsiString, bank2 == null ? 1 : bank2.Length, kontoBankowe == null ? (object)DBNull.Value : kontoBankowe, DbType.AnsiString, kontoBankowe == null ? 1 : kontoBankowe.Length, TaxId == null ? (object)DBNull.Value : TaxId, DbType.AnsiString, TaxId == null ? 1 : TaxId.Length, regon == null ? (object)DBNull.Value : regon, DbType.AnsiString, regon == null ? 1 : regon.Length, pesel == null ? (object)DBNull.Value : pesel, DbType.AnsiString, pesel == null ? 1 : pesel.Length, telefon == null ? (object)DBNull.Value : telefon, DbType.AnsiString, telefon == null ? 1 : telefon.Length, email == null ? (object)DBNull.Value : email, DbType.AnsiString, email == null ? 1 : email.Length, CountryCode == null ? (object)DBNull.Value : CountryCode, DbType.AnsiString, CountryCode == null ? 1 : CountryCode.Length, grupaNumeracjiKth == null ? (object)DBNull.Value : grupaNumeracjiKth, DbType.AnsiString, grupaNumeracjiKth == null ? 1 : grupaNumeracjiKth.Length, upr.Login, DbType.AnsiString, upr.Login.Length, rdAnalityk == null ? (object)DBNull.Value : rdAnalityk, DbType.AnsiString, rdAnalityk == null ? 1 : rdAnalityk.Length, analitykaKlucz == null ? (object)DBNull.Value : analitykaKlucz, DbType.AnsiString, analitykaKlucz == null ? 1 : analitykaKlucz.Length);
            // Like Dopisz, returns true no matter how many rows the update touched, including
            // zero.
            return true;
        }

        /// <summary>
        /// Deletes the row for the object's key, but first writes it back through Update so that
        /// Oper and DataCzas carry the deleting login and time just before removal. Both statements
        /// share one transaction.
        /// </summary>
        public Boolean Usun()
        {
            baza.OtworzPolaczenie();
            // Commit, rollback and closing the connection below happen only when this returns
            // true. Otherwise the method leaves the transaction and connection as OtworzTransakcje
            // left them.
            bool trans = baza.OtworzTransakcje();
            oper = upr.Login;
            // Sets in memory only; Update stores server GetDate() rather than this client time.
            dataCzas = System.DateTime.Now;
            try
            {
                // Must run before the delete; reversing the order would make Update touch no row.
                Update();
                // Removes the row using the same two key values that Update just matched.
                baza.PolBezW("delete from XSlKthObcy where RdAnalityk=@0 and AnalitykaKlucz=@1 ", rdAnalityk == null ? (object)DBNull.Value : rdAnalityk, DbType.AnsiString, rdAnalityk == null ? 1 : rdAnalityk.Length, analitykaKlucz == null ? (object)DBNull.Value : analitykaKlucz, DbType.AnsiString, analitykaKlucz == null ? 1 : analitykaKlucz.Length);

                if (trans)
                {
                    // Commits the update and the delete together.
                    baza.ZamknijTransakcje(true);
                    baza.ZamknijPolaczenie();
                }
            }
            catch (Exception e)
            {
                if (trans)
                {
                    // Rolls back, so neither the update nor the delete persists, and then rethrows
                    // the exception to the caller.
                    baza.ZamknijTransakcje(false);
                    baza.ZamknijPolaczenie();
                }
                throw (e);
            }
            // Reached only when no exception was raised; any failure leaves the method through the
            // rethrow instead.
            return true;
        }

        /// <summary>
        /// Builds an object from a DataRow by column name. Each column is read in its own try, so a
        /// missing column or a bad conversion leaves that one field null and the rest still fill.
        /// SQL NULL maps to a null field.
        /// </summary>
        public static ForeignCounterparty DataRow2XSlKthObcy(System.Data.DataRow dr)
        {
            try
            {
                // The outer try/catch returns null only if something outside the per-field blocks
                // fails.
                ForeignCounterparty temp = new ForeignCounterparty();

                // Column names here are capitalised while GetAll selects lower-case names; DataRow
                // lookups by name fall back to a case-insensitive match, so rows from GetAll and
                // Find both map.
                try { temp.rdAnalityk = dr.IsNull("RdAnalityk") ? null : dr["RdAnalityk"].ToString(); }
                catch { }

                try { temp.analitykaKlucz = dr.IsNull("AnalitykaKlucz") ? null : dr["AnalitykaKlucz"].ToString(); }
                catch { }

                try { temp.ShortName = dr.IsNull("NazwaSkr") ? null : dr["NazwaSkr"].ToString(); }
                catch { }

                try { temp.Name1 = dr.IsNull("Nazwa1") ? null : dr["Nazwa1"].ToString(); }
                catch { }

                try { temp.Name2 = dr.IsNull("Nazwa2") ? null : dr["Nazwa2"].ToString(); }
                catch { }

                try { temp.Name3 = dr.IsNull("Nazwa3") ? null : dr["Nazwa3"].ToString(); }
                catch { }

                try { temp.Name4 = dr.IsNull("Nazwa4") ? null : dr["Nazwa4"].ToString(); }
                catch { }

                try { temp.miejscowosc = dr.IsNull("Miejscowosc") ? null : dr["Miejscowosc"].ToString(); }
                catch { }

                try { temp.PostalCode = dr.IsNull("KodPocztowy") ? null : dr["KodPocztowy"].ToString(); }
                catch { }

                try { temp.ulica = dr.IsNull("Ulica") ? null : dr["Ulica"].ToString(); }
                catch { }

                try { temp.bank1 = dr.IsNull("Bank1") ? null : dr["Bank1"].ToString(); }
                catch { }

                try { temp.bank2 = dr.IsNull("Bank2") ? null : dr["Bank2"].ToString(); }
                catch { }

                try { temp.kontoBankowe = dr.IsNull("KontoBankowe") ? null : dr["KontoBankowe"].ToString(); }
                catch { }

                try { temp.TaxId = dr.IsNull("NIP") ? null : dr["NIP"].ToString(); }
                catch { }

                try { temp.regon = dr.IsNull("Regon") ? null : dr["Regon"].ToString(); }
                catch { }

                try { temp.pesel = dr.IsNull("Pesel") ? null : dr["Pesel"].ToString(); }
                catch { }

                try { temp.telefon = dr.IsNull("Telefon") ? null : dr["Telefon"].ToString(); }
                catch { }

                try { temp.email = dr.IsNull("Email") ? null : dr["Email"].ToString(); }
                catch { }

                try { temp.CountryCode = dr.IsNull("SyKraj") ? null : dr["SyKraj"].ToString(); }
                catch { }

                try { temp.grupaNumeracjiKth = dr.IsNull("GrupaNumeracjiKth") ? null : dr["GrupaNumeracjiKth"].ToString(); }
                catch { }

                try { temp.oper = dr.IsNull("Oper") ? null : dr["Oper"].ToString(); }
                catch { }

                // DataCzas goes through ToString and DateTime.Parse, both using the current
                // culture. A date the parse cannot read is swallowed and leaves dataCzas null.
                try { temp.dataCzas = dr.IsNull("DataCzas") ? (DateTime?)null : DateTime.Parse(dr["DataCzas"].ToString()); }
                catch { }

                return temp;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Returns the position of the first row whose RdAnalityk and AnalitykaKlucz both equal x's
        /// key, comparing as strings, or -1 when x is null or nothing matches. Example: with rows
        /// keyed (A,1) and (A,2) and x keyed (A,2), the first row fails on the second part, i
        /// becomes 1, and 1 is returned.
        /// </summary>
        public static int FindIndexInTable(ForeignCounterparty x, DataTable dt)
        {
            // Only x itself is null-checked; x.rdAnalityk or x.analitykaKlucz being null throws
            // NullReferenceException in the loop, and a table without these columns throws
            // ArgumentException.
            if (x != null)
            {
                int i = 0;
                while (i < dt.Rows.Count && (dt.Rows[i]["RdAnalityk"].ToString() != x.rdAnalityk.ToString() || dt.Rows[i]["AnalitykaKlucz"].ToString() != x.analitykaKlucz.ToString())) i++;
                // i reaches Rows.Count only when the loop ran past the last row without a match,
                // which also covers an empty table.
                if (i == dt.Rows.Count)
                    return -1;
                else
                    return i;
            }
            return -1;
        }


        /// <summary>
        /// Linear search for the first row whose given column, converted to string, equals
        /// wartKolumny, returned as a new object. An unknown column name or any mapping error is
        /// caught and gives null, the same result as no match. A DBNull cell converts to an empty
        /// string, so an empty wartKolumny matches it.
        /// </summary>
        public static ForeignCounterparty FindByColumn(string nazwaKolumny, string wartKolumny, DataTable dt)
        {
            try
            {
                int i = 0;
                while (i < dt.Rows.Count && dt.Rows[i][nazwaKolumny].ToString() != wartKolumny) i++;
                if (i == dt.Rows.Count)
                    return null;
                else
                    return DataRow2XSlKthObcy(dt.Rows[i]);
            }
            catch { return null; }
        }



        /// <summary>
        /// Returns fixed values, ignoring klucz: this method gives null, and the three below give
        /// false, an empty string and an empty string.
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



        #endregion //Metody


        public static DataSet DajWszystkieNowe(int rok, string rodzajDokumentow, string nrSystemu, DataSet ds)
        {
            // The first branch selects rows whose AnalitykaKlucz is a KluczGlowny of a matching
            // XIDokDod row with Analityka empty or only zeros, since REPLACE of '0' leaves ''. It
            // excludes those already listed as Info1War in XSlKthInfo under SyInfo '901KluczObcy'
            // for the SySlow that XTabKonwXNagObEw maps from RdAnalityk, falling back to 'K' +
            // RdAnalityk. ROBSyKth is '' here. The second branch joins on KluczGlowny where
            // Analityka has a non-zero character. The third joins on Analityka = AnalitykaKlucz.
            // Both keep rows only when XSlKth has no row with SyKth = Analityka under the
            // SySlowKth chosen from XIDokObceGrupy by system, document kind, the 'NFK' period of
            // year @0 and the latest OdDnia not after now. UNION ALL and UNION run left to right,
            // so the final UNION removes duplicates across all three branches. Each Info column
            // takes top(1) from the matching XIDokDod rows.
            string sql = @"SELECT distinct  ob.RdAnalityk, ob.AnalitykaKlucz, ob.NazwaSkr, ob.Nazwa1, ob.Nazwa2, ob.Nazwa3, ob.Nazwa4, ob.Miejscowosc, ob.KodPocztowy, ob.Ulica, ob.Bank1, ob.Bank2, ob.KontoBankowe, ob.NIP, ob.Regon, ob.Pesel, 
                              ob.Telefon, ob.Email, ob.SyKraj, ob.GrupaNumeracjiKth, ob.Oper, ob.DataCzas, '' as ROBSyKth,
							  (select top(1) info1 from XIDokDod id where ob.AnalitykaKlucz = id.KluczGlowny AND id.Rok =@0 AND id.RodzajDokumentow =@1 AND id.NrSystemu =@2 AND REPLACE(id.Analityka, '0', '') = '' AND CzyZaksFK = 0) Info1,
							  (select top(1) info2 from XIDokDod id where ob.AnalitykaKlucz = id.KluczGlowny AND id.Rok =@0 AND id.RodzajDokumentow =@1 AND id.NrSystemu =@2 AND REPLACE(id.Analityka, '0', '') = '' AND CzyZaksFK = 0) Info2,
							  (select top(1) info3 from XIDokDod id where ob.AnalitykaKlucz = id.KluczGlowny AND id.Rok =@0 AND id.RodzajDokumentow =@1 AND id.NrSystemu =@2 AND REPLACE(id.Analityka, '0', '') = '' AND CzyZaksFK = 0) Info3,
							  (select top(1) info4 from XIDokDod id where ob.AnalitykaKlucz = id.KluczGlowny AND id.Rok =@0 AND id.RodzajDokumentow =@1 AND id.NrSystemu =@2 AND REPLACE(id.Analityka, '0', '') = '' AND CzyZaksFK = 0) Info4,
							  (select top(1) info5 from XIDokDod id where ob.AnalitykaKlucz = id.KluczGlowny AND id.Rok =@0 AND id.RodzajDokumentow =@1 AND id.NrSystemu =@2 AND REPLACE(id.Analityka, '0', '') = '' AND CzyZaksFK = 0) Info5,
							  (select top(1) info6 from XIDokDod id where ob.AnalitykaKlucz = id.KluczGlowny AND id.Rok =@0 AND id.RodzajDokumentow =@1 AND id.NrSystemu =@2 AND REPLACE(id.Analityka, '0', '') = '' AND CzyZaksFK = 0) Info6
                                   FROM         XSlKthObcy ob
                              WHERE(AnalitykaKlucz in (select top(1) kluczGlowny from XIDokDod id where ob.AnalitykaKlucz = id.KluczGlowny AND id.Rok =@0 AND id.RodzajDokumentow =@1 AND id.NrSystemu =@2 AND REPLACE(id.Analityka, '0', '') = '' AND CzyZaksFK = 0) )
                                     AND(AnalitykaKlucz NOT IN
                                     (SELECT     Info1War
                                      FROM          XSlKthInfo
                                      WHERE(SySlow = ISNULL((select syslowwy from XTabKonwXNagObEw where SySlowWe = ob.RdAnalityk ), 'K' + ob.RdAnalityk)) AND(SyInfo = '901KluczObcy')))

									  
union all
    --pobiera kontrahentów, dla których została wypełniona kolumna 'KluczGlowny' w XIDokDod, oraz są z nowych dokumentów, oraz nie istnieje dla nich kontrachent w XSlKth

SELECT DISTINCT  ob.RdAnalityk, ob.AnalitykaKlucz, ob.NazwaSkr, ob.Nazwa1, ob.Nazwa2, ob.Nazwa3, ob.Nazwa4, ob.Miejscowosc, ob.KodPocztowy, ob.Ulica, ob.Bank1, ob.Bank2, ob.KontoBankowe, ob.NIP, ob.Regon, ob.Pesel, 
                              ob.Telefon, ob.Email, ob.SyKraj, ob.GrupaNumeracjiKth, ob.Oper, ob.DataCzas, idok.analityka as ROBSyKth,
							  (SELECT TOP(1) info1 FROM XIDokDod id WHERE ob.AnalitykaKlucz = id.KluczGlowny AND id.Rok =@0 AND id.RodzajDokumentow =@1 AND id.NrSystemu =@2 AND CzyZaksFK = 0) Info1,
							  (SELECT TOP(1) info2 FROM XIDokDod id WHERE ob.AnalitykaKlucz = id.KluczGlowny AND id.Rok =@0 AND id.RodzajDokumentow =@1 AND id.NrSystemu =@2 AND CzyZaksFK = 0) Info2,
							  (SELECT TOP(1) info3 FROM XIDokDod id WHERE ob.AnalitykaKlucz = id.KluczGlowny AND id.Rok =@0 AND id.RodzajDokumentow =@1 AND id.NrSystemu =@2 AND CzyZaksFK = 0) Info3,
							  (SELECT TOP(1) info4 FROM XIDokDod id WHERE ob.AnalitykaKlucz = id.KluczGlowny AND id.Rok =@0 AND id.RodzajDokumentow =@1 AND id.NrSystemu =@2 AND CzyZaksFK = 0) Info4,
							  (SELECT TOP(1) info5 FROM XIDokDod id WHERE ob.AnalitykaKlucz = id.KluczGlowny AND id.Rok =@0 AND id.RodzajDokumentow =@1 AND id.NrSystemu =@2 AND CzyZaksFK = 0) Info5,
							  (SELECT TOP(1) info6 FROM XIDokDod id WHERE ob.AnalitykaKlucz = id.KluczGlowny AND id.Rok =@0 AND id.RodzajDokumentow =@1 AND id.NrSystemu =@2 AND CzyZaksFK = 0) Info6
                                   FROM         XSlKthObcy ob

                              INNER JOIN XIDokDod idok

                                ON ob.AnalitykaKlucz = idok.KluczGlowny

                                AND idok.Rok =@0

                                AND idok.RodzajDokumentow =@1

                                AND idok.NrSystemu =@2

                                AND CzyZaksFK = 0

                                AND REPLACE(idok.Analityka, '0', '') <> ''
                              WHERE

                              0 = (SELECT COUNT(*) FROM XSlKth WHERE

                                            XSlKth.SySlow = (SELECT TOP(1) SySlowKth
                                                        FROM XIDokObceGrupy gr

                                                        WHERE idok.NrSystemu = gr.PodgrupaNrSystemu

                                                            AND idok.RodzajDokumentow = gr.GrupaDokRodzSystemu

                                                            AND gr.okresO = (SElECT TOP(1) okresO FROM XOkresyModuly WHERE XOkresyModuly.Rok =@0 AND XOkresyModuly.SymbolModulu = 'NFK')
															AND OdDnia<= GETDATE() ORDER BY OdDnia DESC)
											AND XSlKth.SyKth = idok.Analityka)
UNION
    --pobiera kontrahentów, dla których została wypełniona kolumna 'Analityka' w XIDokDod, oraz są z nowych dokumentów, oraz nie istnieje dla nich kontrachent w XSlKth
    SELECT DISTINCT  ob.RdAnalityk, ob.AnalitykaKlucz, ob.NazwaSkr, ob.Nazwa1, ob.Nazwa2, ob.Nazwa3, ob.Nazwa4, ob.Miejscowosc, ob.KodPocztowy, ob.Ulica, ob.Bank1, ob.Bank2, ob.KontoBankowe, ob.NIP, ob.Regon, ob.Pesel, 
                              ob.Telefon, ob.Email, ob.SyKraj, ob.GrupaNumeracjiKth, ob.Oper, ob.DataCzas, idok.analityka as ROBSyKth,
							  (SELECT TOP(1) info1 FROM XIDokDod id WHERE ob.AnalitykaKlucz = id.KluczGlowny AND id.Rok =@0 AND id.RodzajDokumentow =@1 AND id.NrSystemu =@2 AND CzyZaksFK = 0) Info1,
							  (SELECT TOP(1) info2 FROM XIDokDod id WHERE ob.AnalitykaKlucz = id.KluczGlowny AND id.Rok =@0 AND id.RodzajDokumentow =@1 AND id.NrSystemu =@2 AND CzyZaksFK = 0) Info2,
							  (SELECT TOP(1) info3 FROM XIDokDod id WHERE ob.AnalitykaKlucz = id.KluczGlowny AND id.Rok =@0 AND id.RodzajDokumentow =@1 AND id.NrSystemu =@2 AND CzyZaksFK = 0) Info3,
							  (SELECT TOP(1) info4 FROM XIDokDod id WHERE ob.AnalitykaKlucz = id.KluczGlowny AND id.Rok =@0 AND id.RodzajDokumentow =@1 AND id.NrSystemu =@2 AND CzyZaksFK = 0) Info4,
							  (SELECT TOP(1) info5 FROM XIDokDod id WHERE ob.AnalitykaKlucz = id.KluczGlowny AND id.Rok =@0 AND id.RodzajDokumentow =@1 AND id.NrSystemu =@2 AND CzyZaksFK = 0) Info5,
							  (SELECT TOP(1) info6 FROM XIDokDod id WHERE ob.AnalitykaKlucz = id.KluczGlowny AND id.Rok =@0 AND id.RodzajDokumentow =@1 AND id.NrSystemu =@2 AND CzyZaksFK = 0) Info6
                                   FROM         XSlKthObcy ob
                              INNER JOIN XIDokDod idok

                                ON ob.AnalitykaKlucz = idok.Analityka
                                AND idok.Rok =@0
                                AND idok.RodzajDokumentow =@1
                                AND idok.NrSystemu =@2
                                AND CzyZaksFK = 0
                              WHERE
                              NOT EXISTS (SELECT * FROM XSlKth WHERE
                                            XSlKth.SySlow = (SELECT TOP(1) SySlowKth
                                                        FROM XIDokObceGrupy gr
                                                        WHERE idok.NrSystemu = gr.PodgrupaNrSystemu
                                                            AND idok.RodzajDokumentow = gr.GrupaDokRodzSystemu
                                                            AND gr.okresO = (SElECT TOP(1) okresO FROM XOkresyModuly WHERE XOkresyModuly.Rok =@0 AND XOkresyModuly.SymbolModulu = 'NFK')
															AND OdDnia<= GETDATE() ORDER BY OdDnia DESC)
															AND XSlKth.SyKth = idok.Analityka)";

            // The year goes as Int32 with size 4, and the two strings as DbType.String sized by
            // their length. The @0–@2 placeholders are reused throughout the query, so each value
            // is given once.
            ds = baza.PolDajDS_DA(
                sql, "XSlKthObcy", ds
                , rok, DbType.Int32, 4
                , rodzajDokumentow, DbType.String, rodzajDokumentow.Length
                , nrSystemu, DbType.String, nrSystemu.Length
                );
            return ds;
        }

        /// <summary>
        /// Runs only the first branch of DajWszystkieNowe: rows keyed by KluczGlowny whose
        /// Analityka is empty or only zeros, not yet listed in XSlKthInfo under '901KluczObcy'. It
        /// has no ROBSyKth column. Parameters and the null requirement on the two strings are the
        /// same.
        /// </summary>
        public static DataSet DajWszystkieNoweKopia(int rok, string rodzajDokumentow, string nrSystemu, DataSet ds)
        {
            string sql = @"SELECT  distinct  ob.RdAnalityk, ob.AnalitykaKlucz, ob.NazwaSkr, ob.Nazwa1, ob.Nazwa2, ob.Nazwa3, ob.Nazwa4, ob.Miejscowosc, ob.KodPocztowy, ob.Ulica, ob.Bank1, ob.Bank2, ob.KontoBankowe, ob.NIP, ob.Regon, ob.Pesel, 
                              ob.Telefon, ob.Email, ob.SyKraj, ob.GrupaNumeracjiKth, ob.Oper, ob.DataCzas, 
							  (select top(1) info1 from XIDokDod id where ob.AnalitykaKlucz = id.KluczGlowny AND id.Rok=@0 AND id.RodzajDokumentow=@1 AND id.NrSystemu=@2 AND REPLACE(id.Analityka, '0', '') = '' AND CzyZaksFK=0) Info1,
							  (select top(1) info2 from XIDokDod id where ob.AnalitykaKlucz = id.KluczGlowny AND id.Rok=@0 AND id.RodzajDokumentow=@1 AND id.NrSystemu=@2 AND REPLACE(id.Analityka, '0', '') = '' AND CzyZaksFK=0) Info2,
							  (select top(1) info3 from XIDokDod id where ob.AnalitykaKlucz = id.KluczGlowny AND id.Rok=@0 AND id.RodzajDokumentow=@1 AND id.NrSystemu=@2 AND REPLACE(id.Analityka, '0', '') = '' AND CzyZaksFK=0) Info3,
							  (select top(1) info4 from XIDokDod id where ob.AnalitykaKlucz = id.KluczGlowny AND id.Rok=@0 AND id.RodzajDokumentow=@1 AND id.NrSystemu=@2 AND REPLACE(id.Analityka, '0', '') = '' AND CzyZaksFK=0) Info4,
							  (select top(1) info5 from XIDokDod id where ob.AnalitykaKlucz = id.KluczGlowny AND id.Rok=@0 AND id.RodzajDokumentow=@1 AND id.NrSystemu=@2 AND REPLACE(id.Analityka, '0', '') = '' AND CzyZaksFK=0) Info5,
							  (select top(1) info6 from XIDokDod id where ob.AnalitykaKlucz = id.KluczGlowny AND id.Rok=@0 AND id.RodzajDokumentow=@1 AND id.NrSystemu=@2 AND REPLACE(id.Analityka, '0', '') = '' AND CzyZaksFK=0) Info6
                              FROM         XSlKthObcy ob
                              WHERE   (AnalitykaKlucz in (select top(1) kluczGlowny from XIDokDod id where ob.AnalitykaKlucz = id.KluczGlowny AND id.Rok=@0 AND id.RodzajDokumentow=@1 AND id.NrSystemu=@2 AND REPLACE(id.Analityka, '0', '') = '' AND CzyZaksFK=0) )
                                     AND   (AnalitykaKlucz NOT IN
                                     (SELECT     Info1War
                                      FROM          XSlKthInfo
                                      WHERE      ( SySlow = ISNULL ((select syslowwy from XTabKonwXNagObEw where SySlowWe = ob.RdAnalityk ),'K'+ob.RdAnalityk)  ) AND (SyInfo = '901KluczObcy')))";

            // Result goes into the same XSlKthObcy table name as GetAll and DajWszystkieNowe, so
            // filling one DataSet with more than one of them merges into one table.
            ds = baza.PolDajDS_DA(
                sql, "XSlKthObcy", ds
                , rok, DbType.Int32, 4
                , rodzajDokumentow, DbType.String, rodzajDokumentow.Length
                , nrSystemu, DbType.String, nrSystemu.Length
                );
            return ds;
        }
    }
}
