/*
 * Maps rows of table EMMagazyny, keyed by period OkresO and symbol SyMag, to objects and back.
 * Reads fill DataSets or build single objects through the static DostepBd from SetBaza. Dopisz,
 * Modyfikuj and Usun write through it and stamp Oper with the login of the static Uprawnienia from
 * SetUprawnienia, so both setters must run before these calls. Write and key lookups pass each SQL
 * parameter as a value, DbType, size triple, with DBNull and size 1 for a null field. The I_
 * methods resolve a key written as "period\nsymbol" or as a bare symbol in the firm's current
 * period.
 */
namespace Infra.NEM
{
    using Infra.Bazy;
    using Infra.Bezpieczenstwo;
    using Infra.Formy;
    using Infra.Standardy;
    using Infra.GarmeTor;
    using Infra.GarmeTor.Refleksja;
    using System;
    using System.Data;
    using System.Text;

    [InitDb, InitUpr]
    public class EMMagazyny : IKlasaDziedzinowa, INazwaPelna, INazwaSkr, IDajWszystko
    {
        public DateTime? dataCzas;
        public DateTime? dataInwent;
        /// <summary>
        /// Shared by every instance; null until SetBaza runs.
        /// </summary>
        private static DostepBd baza;
        public bool? etapy;
        public string lokalizacja;
        public int? lpDz;
        /// <summary>
        /// Index i is the label for stored method code i, so code '2' reads as the third label.
        /// </summary>
        public static readonly string[] MetodaWycenyNapisy = new string[] { "Tylko ilość", "Wybrane ceny", "Średnioważone", "Ewidencyjne", "FIFO", "LIFO" };
        public char? metodaWyceny;
        public string naMag;
        public string oper;
        public int? okresO;
        public string opis;
        public string status;
        public string sySlow;
        public string syMag;
        public string syZak;
        /// <summary>
        /// Its Login fills Oper on insert and update; null until SetUprawnienia runs.
        /// </summary>
        private static Uprawnienia upr;

        public EMMagazyny()
        {
        }

        public EMMagazyny(int? okresO, string sySlow, string syZak, string syMag, string naMag, string lokalizacja, char? metodaWyceny, bool? etapy, int? lpDz, DateTime? dataInwent, string opis, string status, string oper, DateTime? dataCzas)
        {
            this.okresO = okresO;
            this.sySlow = sySlow;
            this.syZak = syZak;
            this.syMag = syMag;
            this.naMag = naMag;
            this.lokalizacja = lokalizacja;
            this.metodaWyceny = metodaWyceny;
            this.etapy = etapy;
            this.lpDz = lpDz;
            this.dataInwent = dataInwent;
            this.opis = opis;
            this.status = status;
            this.oper = oper;
            this.dataCzas = dataCzas;
        }

        /// <summary>
        /// Returns the passed dataset with a table "Elementy" holding columns Kod and Nazwa for one
        /// symbol in the period.
        /// </summary>
        public static DataSet DajOpisElementuDlaModelu(int okresO, string sySlow, string kod, DataSet ds)
        {
            baza.PolDajDS_DA("SELECT SyMag Kod, NaMag Nazwa FROM EMMagazyny WHERE okresO = @0 AND SyMag = @1", "Elementy", ds, new object[] { okresO, DbType.Int16, 2, kod, DbType.AnsiString, kod.Length });
            return ds;
        }

        public static DataSet DajOpisyElementowDlaModelu(int okresO, string sySlow, DataSet ds)
        {
            baza.PolDajDS_DA("SELECT SyMag Kod, NaMag Nazwa FROM EMMagazyny WHERE okresO = @0", "Elementy", ds, new object[] { okresO, DbType.Int16, 2 });
            return ds;
        }

        /// <summary>
        /// Reads every period; the key (OkresO, SyMag) is set after the fill so rows can be found
        /// with Rows.Find.
        /// </summary>
        public static DataSet DajWszystko(DataSet ds)
        {
            baza.PolDajDS_DA("select okresO, sySlow, syZak, syMag, naMag, lokalizacja, metodaWyceny, etapy, lpDz, dataInwent, opis, status, oper, dataCzas from EMMagazyny", "EMMagazyny", ds);
            ds.Tables["EMMagazyny"].PrimaryKey = new DataColumn[] { ds.Tables["EMMagazyny"].Columns["OkresO"], ds.Tables["EMMagazyny"].Columns["SyMag"] };
            return ds;
        }

        /// <summary>
        /// The CASE turns each stored code into its label; a code outside '0' to '5' matches no
        /// WHEN and comes back as NULL.
        /// </summary>
        public static DataSet DajWszystkoWOkresieOZmienMetodeWyceny(DataSet ds, int okresO)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("SELECT okresO, sySlow, syZak, syMag, naMag, lokalizacja,");
            builder.Append("CASE metodaWyceny");
            // Builds one WHEN per label, so adding a label to MetodaWycenyNapisy extends the query
            // with no other change.
            for (int i = 0; i < MetodaWycenyNapisy.Length; i++)
            {
                builder.Append(" WHEN '").Append(i).Append("' THEN '").Append(MetodaWycenyNapisy[i]).Append("'");
            }
            builder.Append(" END as MetodaWyceny, etapy, lpDz, dataInwent, opis, status, oper, dataCzas FROM EMMagazyny");
            builder.Append(" WHERE OkresO=@0");
            baza.PolDajDS_DA(builder.ToString(), "EMMagazyny", ds, new object[] { okresO, DbType.Int16, 2 });
            ds.Tables["EMMagazyny"].PrimaryKey = new DataColumn[] { ds.Tables["EMMagazyny"].Columns["OkresO"], ds.Tables["EMMagazyny"].Columns["SyMag"] };
            return ds;
        }

        /// <summary>
        /// Filters on the firm's current period rather than a parameter, and on the given sySlow,
        /// which must not be null because its Length is taken.
        /// </summary>
        public System.Data.DataSet DajWszystkoOkresO(System.Data.DataSet ds, string sySlow)
        {
            EMMagazyny.baza.PolDajDS_DA("select okresO, sySlow, syZak, syMag, naMag, lokalizacja, metodaWyceny, etapy, lpDz, dataInwent, opis, status, oper, dataCzas from EMMagazyny WHERE OkresO=@0 and SySlow=@1", "EMMagazyny", ds, new object[] { CntrlXOkresy.okresFirmy.okresO, DbType.Int16, 2, sySlow, DbType.String, sySlow.Length });
            ds.Tables["EMMagazyny"].PrimaryKey = new System.Data.DataColumn[] { ds.Tables["EMMagazyny"].Columns["OkresO"], ds.Tables["EMMagazyny"].Columns["SyMag"] };
            return ds;
        }

        /// <summary>
        /// Every field is parsed in its own try block: a missing column or unparsable text leaves
        /// that field null and the rest still fill.
        /// </summary>
        public static EMMagazyny DataRow2EMMagazyny(DataRow dr)
        {
            try
            {
                EMMagazyny eMMagazyny = new EMMagazyny();
                try
                {
                    eMMagazyny.okresO = new int?(int.Parse(dr["OkresO"].ToString()));
                }
                catch
                {
                }
                try
                {
                    eMMagazyny.sySlow = dr["SySlow"].ToString();
                }
                catch
                {
                }
                try
                {
                    eMMagazyny.syZak = dr["SyZak"].ToString();
                }
                catch
                {
                }
                try
                {
                    eMMagazyny.syMag = dr["SyMag"].ToString();
                }
                catch
                {
                }
                try
                {
                    eMMagazyny.naMag = dr["NaMag"].ToString();
                }
                catch
                {
                }
                try
                {
                    eMMagazyny.lokalizacja = dr["Lokalizacja"].ToString();
                }
                catch
                {
                }
                try
                {
                    // Takes the first character of the text; an empty value throws, is caught, and
                    // leaves the field null.
                    eMMagazyny.metodaWyceny = new char?(dr["MetodaWyceny"].ToString()[0]);
                }
                catch
                {
                }
                try
                {
                    // bool.Parse accepts "True" or "False" regardless of case, which is what a
                    // boolean column's ToString gives; a DBNull gives empty text and leaves null.
                    eMMagazyny.etapy = new bool?(bool.Parse(dr["Etapy"].ToString()));
                }
                catch
                {
                }
                try
                {
                    eMMagazyny.lpDz = new int?(int.Parse(dr["LpDz"].ToString()));
                }
                catch
                {
                }
                try
                {
                    eMMagazyny.dataInwent = new DateTime?(DateTime.Parse(dr["DataInwent"].ToString()));
                }
                catch
                {
                }
                try
                {
                    eMMagazyny.opis = dr["Opis"].ToString();
                }
                catch
                {
                }
                try
                {
                    eMMagazyny.status = dr["Status"].ToString();
                }
                catch
                {
                }
                try
                {
                    eMMagazyny.oper = dr["Oper"].ToString();
                }
                catch
                {
                }
                try
                {
                    eMMagazyny.dataCzas = new DateTime?(DateTime.Parse(dr["DataCzas"].ToString()));
                }
                catch
                {
                }
                return eMMagazyny;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Inserts this object as a new row; DataCzas comes from the server's GetDate(), not from
        /// the dataCzas field.
        /// </summary>
        public bool Dopisz()
        {
            baza.PolBezW("insert into EMMagazyny(OkresO, SySlow, SyZak, SyMag, NaMag, Lokalizacja, MetodaWyceny, Etapy, LpDz, DataInwent, Opis, Status, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, @6, @7, @8, @9, @10, @11, @12, GetDate())", new object[] { 
                (this.okresO == null) ? DBNull.Value : ((object) this.okresO), DbType.Int16, (this.okresO == null) ? 1 : 2, (this.sySlow == null) ? DBNull.Value : ((object) this.sySlow), DbType.AnsiString, (this.sySlow == null) ? 1 : this.sySlow.Length, (this.syZak == null) ? DBNull.Value : ((object) this.syZak), DbType.AnsiString, (this.syZak == null) ? 1 : this.syZak.Length, (this.syMag == null) ? DBNull.Value : ((object) this.syMag), DbType.AnsiString, (this.syMag == null) ? 1 : this.syMag.Length, (this.naMag == null) ? DBNull.Value : ((object) this.naMag), DbType.AnsiString, (this.naMag == null) ? 1 : this.naMag.Length, (this.lokalizacja == null) ? DBNull.Value : ((object) this.lokalizacja), DbType.AnsiString, (this.lokalizacja == null) ? 1 : this.lokalizacja.Length, 
                (this.metodaWyceny == null) ? DBNull.Value : ((object) this.metodaWyceny), DbType.StringFixedLength, (this.metodaWyceny == null) ? 1 : 1, (this.etapy == null) ? DBNull.Value : ((object) this.etapy), DbType.Boolean, (this.etapy == null) ? 1 : 1, (this.lpDz == null) ? DBNull.Value : ((object) this.lpDz), DbType.Int16, (this.lpDz == null) ? 1 : 2, (this.dataInwent == null) ? DBNull.Value : ((object) this.dataInwent), DbType.DateTime, (this.dataInwent == null) ? 1 : 4, (this.opis == null) ? DBNull.Value : ((object) this.opis), DbType.AnsiString, (this.opis == null) ? 1 : this.opis.Length, (this.status == null) ? DBNull.Value : ((object) this.status), DbType.AnsiString, (this.status == null) ? 1 : this.status.Length, upr.Login, 
                DbType.AnsiString, upr.Login.Length
             });
            return true;
        }

        /// <summary>
        /// Requires naMag and lokalizacja to be non-null. Example: "Main " and " Hall" give "Main
        /// Hall"; an empty location gives "Main", since the outer Trim drops the joining space.
        /// </summary>
        public string DajNazwePelna()
        {
            return (this.naMag.Trim() + " " + this.lokalizacja.Trim()).Trim();
        }

        public string DajNazweSkr()
        {
            return this.naMag.Trim();
        }

        /// <summary>
        /// Next numeric symbol in the period: max "7" gives 8. No rows, or a non-numeric max, gives
        /// 1. Longer symbols rank first, so "10" beats "9".
        /// </summary>
        public static int DajNumerKolejny(int okresO)
        {
            // Stays 0 when the query finds no row or the symbol is not a number, which gives the
            // result 1.
            int num = 0;
            try
            {
                num = int.Parse(baza.PolDajStr("Select top 1 SyMag from EMMagazyny where okresO=@0 order by len(SyMag) desc, SyMag desc", new object[] { okresO, DbType.Int16, 2 }));
            }
            catch
            {
            }
            return (num + 1);
        }

        /// <summary>
        /// Returns null when no row matches; otherwise only the first row is converted.
        /// </summary>
        public static EMMagazyny DajObiekt(int? okresO, string syMag)
        {
            DataTable table = baza.PolDajDT_DA("select okresO, sySlow, syZak, syMag, naMag, lokalizacja, metodaWyceny, etapy, lpDz, dataInwent, opis, status, oper, dataCzas from EMMagazyny where OkresO=@0 AND SyMag=@1", new object[] { 
                (okresO == null) ? DBNull.Value : ((object) okresO), DbType.Int16, (okresO == null) ? 1 : 2, (syMag == null) ? DBNull.Value : ((object) syMag), DbType.AnsiString, (syMag == null) ? 1 : syMag.Length
             });
            EMMagazyny eMMagazyny = null;
            if (table.Rows.Count > 0)
            {
                eMMagazyny = DataRow2EMMagazyny(table.Rows[0]);
            }
            return eMMagazyny;
        }

        /// <summary>
        /// True when at least one row has this period and symbol.
        /// </summary>
        public static bool CzyIstnieje(int? okresO, string syMag)
        {
            return (baza.PolDajInt("select count(*) from EMMagazyny where OkresO=@0 AND SyMag=@1", new object[] { 
                (okresO == null) ? DBNull.Value : ((object) okresO), DbType.Int16, (okresO == null) ? 1 : 2, (syMag == null) ? DBNull.Value : ((object) syMag), DbType.AnsiString, (syMag == null) ? 1 : syMag.Length
             }) > 0);
        }

        /// <summary>
        /// Tells whether any symbol in the period has syMag starting at character position odZnaku,
        /// counted from 1.
        /// </summary>
        public static bool CzyIstniejeFragmentEMMagazyny(string syMag, int okresO, int odZnaku)
        {
            string str = syMag + "%";
            // Example: syMag "AB" with odZnaku 3 gives "__AB%", where each "_" matches one
            // character; odZnaku 1 gives "AB%", a plain prefix match. A "%" or "_" inside syMag
            // also acts as a wildcard.
            str = str.PadLeft(str.Length + (odZnaku - 1), '_');
            return (baza.PolDajInt("select count(*) from EMMagazyny where OkresO=@0 AND SyMag LIKE @1", new object[] { okresO, DbType.Int16, 2, str, DbType.AnsiString, (str == null) ? 1 : str.Length }) > 0);
        }

        /// <summary>
        /// A key without a newline is a symbol in the firm's current period; otherwise the part
        /// before the newline is the period and must parse as an int.
        /// </summary>
        public IKlasaDziedzinowa I_PobierzObiekt(string klucz)
        {
            string[] strArray = klucz.Split(new char[] { '\n' });
            if (strArray.Length == 1)
            {
                return DajObiekt(new int?(CntrlXOkresy.okresFirmy.okresO), klucz);
            }
            // Any text after a second newline is ignored.
            return DajObiekt(new int?(int.Parse(strArray[0])), strArray[1]);
        }

        public string I_PobierzOpis(string klucz)
        {
            string[] strArray = klucz.Split(new char[] { '\n' });
            EMMagazyny magazyn;
            if (strArray.Length == 1)
            {
                // Gives null when the warehouse does not exist.
                magazyn = DajObiekt(new int?(CntrlXOkresy.okresFirmy.okresO), klucz);
            }
            else
            {
                magazyn = DajObiekt(new int?(int.Parse(strArray[0])), strArray[1]);
            }
            return magazyn == null ? null : magazyn.naMag;
        }

        /// <summary>
        /// Follows the same key rules as I_PobierzObiekt, but only counts rows instead of loading
        /// one.
        /// </summary>
        public bool I_SprawdzPoprawnosc(string klucz)
        {
            string[] strArray = klucz.Split(new char[] { '\n' });
            if (strArray.Length == 1)
            {
                return CzyIstnieje(new int?(CntrlXOkresy.okresFirmy.okresO), klucz);
            }
            return CzyIstnieje(new int?(int.Parse(strArray[0])), strArray[1]);
        }

        /// <summary>
        /// Returns only the symbol, so a key built here resolves in the firm's current period.
        /// </summary>
        public string I_DajKlucz()
        {
            return this.syMag;
        }

        /// <summary>
        /// Updates the row found by this object's own okresO and syMag, so these two fields select
        /// the row and cannot move it to another key.
        /// </summary>
        public bool Modyfikuj()
        {
            bool flag = false;
            try
            {
                // Opens a connection and transaction only when none is open, and only then commits
                // or rolls back; inside Usun this lets the update share the caller's transaction.
                if (!baza.CzyOtwarta())
                {
                    baza.OtworzPolaczenie();
                    baza.OtworzTransakcje();
                    flag = true;
                }
                baza.PolBezW("update EMMagazyny set OkresO=@0, SySlow=@1, SyZak=@2, SyMag=@3, NaMag=@4, Lokalizacja=@5, MetodaWyceny=@6, Etapy=@7, LpDz=@8, DataInwent=@9, Opis=@10, Status=@11, Oper=@12, DataCzas=GetDate() where OkresO=@13 and SyMag=@14", new object[] { 
                    (this.okresO == null) ? DBNull.Value : ((object) this.okresO), DbType.Int16, (this.okresO == null) ? 1 : 2, (this.sySlow == null) ? DBNull.Value : ((object) this.sySlow), DbType.AnsiString, (this.sySlow == null) ? 1 : this.sySlow.Length, (this.syZak == null) ? DBNull.Value : ((object) this.syZak), DbType.AnsiString, (this.syZak == null) ? 1 : this.syZak.Length, (this.syMag == null) ? DBNull.Value : ((object) this.syMag), DbType.AnsiString, (this.syMag == null) ? 1 : this.syMag.Length, (this.naMag == null) ? DBNull.Value : ((object) this.naMag), DbType.AnsiString, (this.naMag == null) ? 1 : this.naMag.Length, (this.lokalizacja == null) ? DBNull.Value : ((object) this.lokalizacja), DbType.AnsiString, (this.lokalizacja == null) ? 1 : this.lokalizacja.Length, 
                    (this.metodaWyceny == null) ? DBNull.Value : ((object) this.metodaWyceny), DbType.StringFixedLength, (this.metodaWyceny == null) ? 1 : 1, (this.etapy == null) ? DBNull.Value : ((object) this.etapy), DbType.Boolean, (this.etapy == null) ? 1 : 1, (this.lpDz == null) ? DBNull.Value : ((object) this.lpDz), DbType.Int16, (this.lpDz == null) ? 1 : 2, (this.dataInwent == null) ? DBNull.Value : ((object) this.dataInwent), DbType.DateTime, (this.dataInwent == null) ? 1 : 4, (this.opis == null) ? DBNull.Value : ((object) this.opis), DbType.AnsiString, (this.opis == null) ? 1 : this.opis.Length, (this.status == null) ? DBNull.Value : ((object) this.status), DbType.AnsiString, (this.status == null) ? 1 : this.status.Length, 
                    upr.Login, DbType.AnsiString, upr.Login.Length, (this.okresO == null) ? DBNull.Value : ((object) this.okresO), DbType.Int16, (this.okresO == null) ? 1 : 2, (this.syMag == null) ? DBNull.Value : ((object) this.syMag), DbType.AnsiString, (this.syMag == null) ? 1 : this.syMag.Length
                 });
                CntrlRefleksja cntrlRefleksja=new CntrlRefleksja(upr);
                // The analytic account names are renamed only when the global FK parameter
                // "05AktTPK" for this warehouse's period reads "True"; a missing parameter skips the
                // update.
                bool flag2 = cntrlRefleksja.DajParametr("NFK.dll", "Infra.NFK.FKParGlob", "05AktTPK", okresO ?? CntrlXOkresy.okresFirmy.okresO)?.DajWartosc() == bool.TrueString.ToString();
                if (flag2)
                {
                    // Passes the short and full names built from the just-saved naMag and
                    // lokalizacja.
                    XTPKOpis.AktualizujNazweAnalityki(okresO ?? CntrlXOkresy.okresFirmy.okresO, this.sySlow, this.syMag, this.DajNazweSkr(), this.DajNazwePelna());
                }
                if (flag)
                {
                    upr.DajDostepBd().ZamknijTransakcje(true);
                    upr.DajDostepBd().ZamknijPolaczenie();
                }
                return true;
            }
            catch (Exception exception)
            {
                // On failure, the rollback happens only for a transaction this call opened, and
                // the exception is then thrown again to the caller.
                if (flag)
                {
                    upr.DajDostepBd().ZamknijTransakcje(false);
                    upr.DajDostepBd().ZamknijPolaczenie();
                }
                throw exception;
            }
        }

        public static void SetBaza(DostepBd baza1)
        {
            baza = baza1;
        }

        public static void SetUprawnienia(Uprawnienia upr1)
        {
            upr = upr1;
        }

        /// <summary>
        /// Linear search by (OkresO, SyMag); returns the row index, or -1 for a null x or when
        /// nothing matches.
        /// </summary>
        public static int SzukajPozWDT(EMMagazyny x, DataTable dt)
        {
            if (x == null)
            {
                return -1;
            }
            int i = 0;
            // Compares by text; a null syMag in x compares as empty text.
            while (i < dt.Rows.Count && (dt.Rows[i]["OkresO"].ToString() != x.okresO.ToString() || dt.Rows[i]["SyMag"].ToString() != (x.syMag ?? "")))
            {
                i++;
            }
            if (i != dt.Rows.Count)
            {
                return i;
            }
            return -1;
        }

        /// <summary>
        /// Returns the first row whose column text equals wartKolumny, converted to an object;
        /// gives null when nothing matches or the column name is unknown.
        /// </summary>
        public static EMMagazyny SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt)
        {
            try
            {
                int i = 0;
                while (i < dt.Rows.Count && dt.Rows[i][nazwaKolumny].ToString() != wartKolumny)
                {
                    i++;
                }
                if (i == dt.Rows.Count)
                {
                    return null;
                }
                return DataRow2EMMagazyny(dt.Rows[i]);
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Stamps the row with the current login through Modyfikuj and then deletes it, both inside
        /// one transaction.
        /// </summary>
        public bool Usun()
        {
            baza.OtworzPolaczenie();
            // Its return value decides whether this method commits or rolls back, so a transaction
            // that was already running is left to its owner.
            bool flag = baza.OtworzTransakcje();
            this.oper = upr.Login;
            // Only the object keeps this time; the stored DataCzas comes from GetDate() in
            // Modyfikuj.
            this.dataCzas = new DateTime?(DateTime.Now);
            try
            {
                // Must come before the delete, since the update needs the row to exist.
                this.Modyfikuj();
                baza.PolBezW("delete from EMMagazyny where OkresO=@0 and SyMag=@1 ", new object[] { 
                    (this.okresO == null) ? DBNull.Value : ((object) this.okresO), DbType.Int16, (this.okresO == null) ? 1 : 2, (this.syMag == null) ? DBNull.Value : ((object) this.syMag), DbType.AnsiString, (this.syMag == null) ? 1 : this.syMag.Length
                 });
                if (flag)
                {
                    baza.ZamknijTransakcje(true);
                    baza.ZamknijPolaczenie();
                }
            }
            catch (Exception exception)
            {
                if (flag)
                {
                    baza.ZamknijTransakcje(false);
                    baza.ZamknijPolaczenie();
                }
                throw exception;
            }
            return true;
        }
    }
}
