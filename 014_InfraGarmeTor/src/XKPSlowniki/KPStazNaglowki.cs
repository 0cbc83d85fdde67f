/*
 * Maps rows of the KPStazNaglowki database table to objects and back, and offers lookups by
 * RodzStazu, by KodSkl or by any column of a loaded DataTable. Every database call goes through
 * the static baza handle, so SetBaza has to run before any other method that reads or writes.
 * Queries that return rows all pass through DataRow2KPStazNaglowki to build objects, while Dopisz,
 * Modyfikuj and Usun write the fields of the current instance. The interface members take a text
 * key, parse it as an integer RodzStazu and delegate to the static lookups.
 */
using System;
using System.Data;
using Infra.GarmeTor.XKP;
using Infra.Standardy;
using Infra.Bazy;
using Infra.Formy;
using Infra.Parametry;
using Infra.GarmeTor.XKP.StrukturyDanychKP;

namespace Infra.GarmeTor.XKPSlowniki
{
    [InitDb]
    public class KPStazNaglowki : IKlasaDziedzinowa, INazwaSkr, INazwaPelna, IDajWszystko
    {
        #region SetBaza
        /// <summary>
        /// Shared by every instance and static method of the class; it stays null until SetBaza is
        /// called, so any query made before then fails.
        /// </summary>
        static DostepBd baza;
        public static void SetBaza(DostepBd baza1) { baza = baza1; }
        #endregion

        #region Pola

        /// <summary>
        /// Primary key of the table. Dopisz overwrites it with the key the database assigns, and
        /// Usun and Modyfikuj use it to find their row.
        /// </summary>
        public int rodzStazu;
        public string nazwaSkr = "";
        /// <summary>
        /// 1
        /// DB.KPStazNaglowki 'Kalendarzowo'
        /// is not null bit
        /// </summary>
        public bool kalendarzowo = false;
        /// <summary>
        /// 2
        /// DB.KPStazNaglowki 'RazyEtat'
        /// is not null bit
        /// </summary>
        public bool razyEtat = false;
        /// <summary>
        /// 3
        /// DB.KPStazNaglowki 'ProporcjaPelnyMcZatrud'
        /// is not null bit
        /// </summary>
        public bool proporcjaPelnyMcZatrud = false;
        /// <summary>
        /// 4
        /// DB.KPStazNaglowki 'SyJeWymiaru'
        /// </summary>
        public string syJeWymiaru = "";
        /// <summary>
        /// 5
        /// DB.KPStazNaglowki 'DzienObliczWymiaruPlace'
        /// is not null nchar(1)
        /// </summary>
        public char dzienObliczWymiaruPlace;
        /// <summary>
        /// 6
        /// DB.KPStazNaglowki 'RodzStazPowiazany'
        /// </summary>
        public int rodzStazPowiazany;
        /// <summary>
        /// When this is empty or only whitespace, Dopisz and Modyfikuj replace it with null before
        /// writing, so the column stores NULL instead.
        /// </summary>
        public string kodSkl = "";
        public String oper = "";
        /// <summary>
        /// The default is parsed from a fixed string and matches the lower bound of the SQL Server
        /// datetime type, so an unset value can still be written.
        /// </summary>
        public DateTime dataCzas = Convert.ToDateTime("1-1-1753");
        #endregion

        #region Konstrukcja

        public KPStazNaglowki
            (
                int rodzStazu, 
                string nazwaSkr, 
                bool kalendarzowo, 
                bool razyEtat, 
                bool proporcjaPelnyMcZatrud, 
                string syJeWymiaru, 
                char dzienObliczWymiaruPlace, 
                int rodzStazPowiazany, 
                string kodSkl, 
                String oper, 
                DateTime dataCzas
            ) 
        {
            this.rodzStazu = rodzStazu;
            this.nazwaSkr = nazwaSkr;
            this.kalendarzowo = kalendarzowo;
            this.razyEtat = razyEtat;
            this.proporcjaPelnyMcZatrud = proporcjaPelnyMcZatrud;
            this.syJeWymiaru = syJeWymiaru;
            this.dzienObliczWymiaruPlace = dzienObliczWymiaruPlace;
            this.rodzStazPowiazany = rodzStazPowiazany;
            this.kodSkl = kodSkl;
            this.oper = oper;
            this.dataCzas = dataCzas;
        }

        public KPStazNaglowki() { }

        #endregion

        #region static DataSet DajWszystko(DataSet ds, string tabela)
        /// <summary>
        /// Clears the named table and refills it with all rows, so the DataSet must already contain
        /// a table with that name. Setting the primary key lets callers use Rows.Find by key, and
        /// the column lookup is case-insensitive, so "RodzStazu" matches the selected column
        /// "rodzStazu".
        /// </summary>
        public static DataSet DajWszystko(DataSet ds, string tabela)
        {
            ds.Tables[tabela].Clear();
            baza.PolDajDS_DA(
                "select rodzStazu, nazwaSkr, kalendarzowo, razyEtat, proporcjaPelnyMcZatrud, syJeWymiaru, dzienObliczWymiaruPlace, rodzStazPowiazany, kodSkl, oper, dataCzas from KPStazNaglowki",
                tabela, ds);
            ds.Tables[tabela].PrimaryKey = new System.Data.DataColumn[] { ds.Tables[tabela].Columns["RodzStazu"] };
            return ds;
        }
        #endregion

        #region static KPStazNaglowki DajObiekt (id)

        /// <summary>
        /// Returns null when no row has this key, otherwise the first row converted by
        /// DataRow2KPStazNaglowki. The key is sent as a 16-bit parameter.
        /// </summary>
        public static KPStazNaglowki DajObiekt(int rodzStazu)
        {
            DataTable dt =
                baza.PolDajDT_DA(
                        "select rodzStazu, nazwaSkr, kalendarzowo, razyEtat, proporcjaPelnyMcZatrud, syJeWymiaru, dzienObliczWymiaruPlace, rodzStazPowiazany, kodSkl, oper, dataCzas from KPStazNaglowki where RodzStazu=@0",
                        rodzStazu, System.Data.DbType.Int16, 2);
            KPStazNaglowki obiekt = null;
            if (dt.Rows.Count > 0)
            {
                obiekt = DataRow2KPStazNaglowki(dt.Rows[0]);
            }
            return obiekt;
        }

        #endregion

        #region static bool CzyIstnieje (id)

        /// <summary>
        /// Counts the rows with this key and returns true when at least one exists; no object is
        /// built.
        /// </summary>
        public static bool CzyIstnieje(int rodzStazu)
        {
            return baza.PolDajInt("select count(*) from KPStazNaglowki where RodzStazu=@0", rodzStazu,
                System.Data.DbType.Int16, 2) > 0;
        }

        #endregion

        #region Usuwanie

        /// <summary>
        /// Deletes by the current rodzStazu and returns true whatever the number of rows affected.
        /// </summary>
        public bool Usun()
        {
            baza.PolBezW("delete from KPStazNaglowki where RodzStazu=@0 ", rodzStazu, System.Data.DbType.Int16, 2);
            return true;
        }

        #endregion

        #region static int SzukajPozWDT(KPStazNaglowki x, System.Data.DataTable dt)

        /// <summary>
        /// Sprawadza czy we wskazanej tabeli (w kolumnie rodzStazu) występuje wartość x.
        /// Zwraca ujemną jeżeli nie.
        /// W przypadku odnalezienia zwraca pozycję wiersza odpowiadającego x
        /// </summary>
        /// <param name="x"></param>
        /// <param name="dt"></param>
        /// <returns></returns>
        public static int SzukajPozWDT(KPStazNaglowki x, System.Data.DataTable dt)
        {
            // Walks the rows in order and compares both keys as text, so for x with rodzStazu 7
            // the row whose RodzStazu prints as "7" matches. Returns -1 for null x or when the
            // loop runs past the last row.
            if (x != null)
            {
                int poz = 0; while ((poz < dt.Rows.Count) && (dt.Rows[poz]["RodzStazu"].ToString() != x.rodzStazu.ToString()))
                {
                    poz++;
                };
                if (poz != dt.Rows.Count)
                {
                    return poz;
                }
                else
                {
                    return -1;
                }
            }
            else
            {
                return -1;
            }
        }


        /// <summary>
        /// Sprawadza czy we wskazanej tabeli (w kolumnie nazwaKolumny) występuje wartość wartKolumny.
        /// Zwraca null jeżeli nie.
        /// W przypadku odnalezienia zwraca rząd odpowiadający wart.
        /// </summary>
        /// <param name="nazwaKolumny"></param>
        /// <param name="wartKolumny"></param>
        /// <param name="dt"></param>
        /// <returns>W przypadku odnalezienia zwraca obiekt odpowiadający wart</returns>
        public static KPStazNaglowki SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, System.Data.DataTable dt)
        {
            try
            {
            // Compares the string form of each cell with wartKolumny exactly, including case and
            // spaces, and returns the first match only.
            int poz = 0; while ((poz < dt.Rows.Count) && (dt.Rows[poz][nazwaKolumny].ToString() != wartKolumny))
            {
                poz++;
            };
            if (poz == dt.Rows.Count)
            {
                return null;
            }
            else
            {
                return DataRow2KPStazNaglowki(dt.Rows[poz]);
            }
            }
            catch
            {
                // Any exception, such as an unknown column name or a null table, gives null, the
                // same result as "not found".
                return null;
            }
        }
        #endregion

        #region KPStazNaglowki CopyTo()

        public KPStazNaglowki CopyTo()
        {
            // Builds a new instance from the current field values, so later changes to fields of
            // the copy do not touch this object.
            return new KPStazNaglowki(rodzStazu, nazwaSkr, kalendarzowo, razyEtat, proporcjaPelnyMcZatrud, syJeWymiaru, dzienObliczWymiaruPlace, rodzStazPowiazany, kodSkl, oper, dataCzas);
        }

        #endregion

        #region bool Dopisz()

        public bool Dopisz()
        {
            if (kodSkl != null)
            {
                if (kodSkl.Trim().Length < 1)
                    kodSkl = null;
            }
            // The SQL ignores the rodzStazu passed as @0 and computes the new key as
            // max(RodzStazu)+1, or 5+1 = 6 when the table is empty. For example, with existing
            // keys 6 and 9 the row gets 10. The second statement reads that maximum back. Each
            // parameter is passed as a triple of value, DbType and size, and string sizes come
            // from Length, so nazwaSkr, syJeWymiaru and oper must not be null.
            int id =
                baza.PolDajInt(
                    "insert into KPStazNaglowki(RodzStazu, NazwaSkr, Kalendarzowo, RazyEtat, ProporcjaPelnyMcZatrud, SyJeWymiaru, DzienObliczWymiaruPlace, RodzStazPowiazany, KodSkl, Oper, DataCzas) select (isnull(max(RodzStazu),5)+1), @1, @2, @3, @4, @5, @6, @7, @8, @9, @10 from KPStazNaglowki;select max(RodzStazu) from KPStazNaglowki"
                    , rodzStazu, System.Data.DbType.Int16, 2, nazwaSkr, System.Data.DbType.AnsiString, nazwaSkr.Length, kalendarzowo, System.Data.DbType.Boolean, 1, razyEtat, System.Data.DbType.Boolean, 1, proporcjaPelnyMcZatrud, System.Data.DbType.Boolean, 1, syJeWymiaru, System.Data.DbType.AnsiString, syJeWymiaru.Length, dzienObliczWymiaruPlace, System.Data.DbType.StringFixedLength, 1, rodzStazPowiazany, System.Data.DbType.Int16, 2, kodSkl != null ? (object)kodSkl : DBNull.Value, System.Data.DbType.AnsiString, kodSkl != null ? kodSkl.Length : 1, oper, System.Data.DbType.AnsiString, oper.Length, dataCzas, System.Data.DbType.DateTime, 4);
            // Stores the key read back after the insert, so a following Modyfikuj or Usun targets
            // the new row.
            this.rodzStazu = id;
            return true;
        }

        #endregion

        #region bool Modyfikuj()

        public bool Modyfikuj()
        {
            if (kodSkl != null)
            {
                if (kodSkl.Trim().Length < 1)
                    kodSkl = null;
            }
            // RodzStazu is both set (@0) and matched (@11) with the same value, so the key itself
            // never changes. A null kodSkl goes as DBNull with size 1.
            baza.PolBezW(
                    "update KPStazNaglowki set RodzStazu=@0, NazwaSkr=@1, Kalendarzowo=@2, RazyEtat=@3, ProporcjaPelnyMcZatrud=@4, SyJeWymiaru=@5, DzienObliczWymiaruPlace=@6, RodzStazPowiazany=@7, KodSkl=@8, Oper=@9, DataCzas=@10 where RodzStazu=@11"
                    , rodzStazu, System.Data.DbType.Int16, 2, nazwaSkr, System.Data.DbType.AnsiString, nazwaSkr.Length, kalendarzowo, System.Data.DbType.Boolean, 1, razyEtat, System.Data.DbType.Boolean, 1, proporcjaPelnyMcZatrud, System.Data.DbType.Boolean, 1, syJeWymiaru, System.Data.DbType.AnsiString, syJeWymiaru.Length, dzienObliczWymiaruPlace, System.Data.DbType.StringFixedLength, 1, rodzStazPowiazany, System.Data.DbType.Int16, 2, kodSkl != null ? (object)kodSkl : DBNull.Value, System.Data.DbType.AnsiString, kodSkl != null ? kodSkl.Length : 1, oper, System.Data.DbType.AnsiString, oper.Length, dataCzas, System.Data.DbType.DateTime, 4, rodzStazu, System.Data.DbType.Int16, 2)
            ;
            return true;
        }
        #endregion
        #region static SymbolOpis[] DajWszystkieRodzajeStazuSkrot()

        /// <summary>
        /// Returns one SymbolOpis per table row, in the order the query returns them, pairing the
        /// key as text with the short name.
        /// </summary>
        public static SymbolOpis[] DajWszystkieRodzajeStazuSkrot()
        {
            string komenda = 
                "SELECT	RodzStazu, NazwaSkr" + Environment.NewLine +
                "FROM	KPStazNaglowki";
            DataTable tabela = baza.PolDajDT_DA(komenda);
            SymbolOpis[] dane = new SymbolOpis[tabela.Rows.Count];
            for (int i = 0; i < dane.Length; i++)
            {
                DataRow wiersz = tabela.Rows[i];
                SymbolOpis symOpis = new SymbolOpis(wiersz[0].ToString(), (string)wiersz[1]);
                dane[i] = symOpis;
            }
            return dane;
        }

        #endregion

        #region static KPStazNaglowki DajObiektDlaRodzStazuKodSkl(int rodzStazu, string kodSkl)

        public static KPStazNaglowki DajObiektDlaRodzStazuKodSkl(int rodzStazu, string kodSkl)
        {
            // TOP(1) means that when several rows share this pair, only the first one the server
            // returns is used. kodSkl must not be null, because its Length is read for the
            // parameter size.
            string komenda =
                "SELECT    TOP(1) *" + Environment.NewLine +
                "FROM    KPStazNaglowki" + Environment.NewLine +
                "WHERE   RodzStazu = @0" + Environment.NewLine +
                "    AND KodSkl = @1";
            KPStazNaglowki obiekt = null;
            DataTable dt =
                baza.PolDajDT_DA(komenda, rodzStazu, System.Data.DbType.Int16, 2, kodSkl, System.Data.DbType.AnsiString, kodSkl.Length);
            if (dt.Rows.Count > 0)
            {
                obiekt = DataRow2KPStazNaglowki(dt.Rows[0]);
            }
            return obiekt;
        }

        #endregion

		#region DajWszystkoDlaKodSklTakiZeSySlowSkPlNieA
        /// <summary>
        /// Pobranie wszystkich grup stażu z podanym składnikiem, których słownik składnika nie jest rodzaju 'A'
        /// </summary>
        /// <returns></returns>
        public static DataTable DajWszystkoDlaKodSklTakiZeSySlowSkPlNieA() {
            // Only rows with a component code are loaded. Each one is then checked against the
            // component dictionary, and any whose dictionary type is 'A' is dropped.
            DataTable danegrupy = baza.PolDajDT_DA(
                "select * from KPStazNaglowki where KodSkl is not null"
            );
            // Runs from the last row to the first so that removing a row does not shift the
            // indexes still to be visited. Each row costs one XSlSkPl.DajObiekt lookup.
            for (int i = danegrupy.Rows.Count - 1; i >= 0; i--)
            {
                if (XSlSkPl.DajObiekt(KPStazNaglowki.DataRow2KPStazNaglowki(danegrupy.Rows[i]).kodSkl).sySlowSkPl == 'A')
                    danegrupy.Rows.Remove(danegrupy.Rows[i]);
            }
            return danegrupy;
        }
		#endregion
        #region static KPStazNaglowki DajObiektDlaKodSkl(string kodSkl)

        public static KPStazNaglowki DajObiektDlaKodSkl(string kodSkl)
        {
            // Returns the first row with this component code, or null. kodSkl must be non-null for
            // its Length to be read.
            string komenda =
                "SELECT    TOP(1) *" + Environment.NewLine +
                "FROM    KPStazNaglowki" + Environment.NewLine +
                "WHERE   KodSkl = @0";
            KPStazNaglowki obiekt = null;
            DataTable dt =
                baza.PolDajDT_DA(komenda, kodSkl, System.Data.DbType.AnsiString, kodSkl.Length);
            if (dt.Rows.Count > 0)
            {
                obiekt = DataRow2KPStazNaglowki(dt.Rows[0]);
            }
            return obiekt;
        }

        #endregion

        #region static string DajKodSklStazu(int rodzStazu)

        public static string DajKodSklStazu(int rodzStazu)
        {
            string komenda =
                "SELECT    KodSkl" + Environment.NewLine +
                "FROM    KPStazNaglowki" + Environment.NewLine +
                "WHERE   RodzStazu = @0";
            string wynik = null;
            // The reader is disposed by the using block. The result stays null when no row has the
            // key or when its KodSkl is NULL.
            using (IDataReader dr = baza.PolDajDataReader(komenda, rodzStazu, System.Data.DbType.Int16, 2))
            {
                if (dr.Read() && !dr.IsDBNull(0))
                {
                    wynik = dr.GetString(0);
                }
            }
            return wynik;
        }
        #endregion

        #region static KPStazNaglowki DataRow2KPStazNaglowki(System.Data.DataRow dr)
        /// <summary>
        /// Each field is read in its own try block, so a missing column or a value that cannot be
        /// parsed leaves that field at its default while the other fields are still filled.
        /// </summary>
        public static KPStazNaglowki DataRow2KPStazNaglowki(DataRow dr)
        {
            if (dr == null) return null;
            object b = null;

            try
            {
                KPStazNaglowki temp = new KPStazNaglowki();
                try { temp.rodzStazu = int.Parse(dr["RodzStazu"].ToString()); }
                catch { }
                try { temp.nazwaSkr = dr["NazwaSkr"].ToString(); }
                catch { }
                // bit columns print as "True" or "False", which is what bool.Parse accepts.
                try { temp.kalendarzowo = bool.Parse(dr["Kalendarzowo"].ToString()); }
                catch { }
                try { temp.razyEtat = bool.Parse(dr["RazyEtat"].ToString()); }
                catch { }
                try { temp.proporcjaPelnyMcZatrud = bool.Parse(dr["ProporcjaPelnyMcZatrud"].ToString()); }
                catch { }
                try { temp.syJeWymiaru = dr["SyJeWymiaru"].ToString(); }
                catch { }
                // Only the first character is kept. An empty value throws inside the try and
                // leaves the field at '\0'.
                try { temp.dzienObliczWymiaruPlace = (dr["DzienObliczWymiaruPlace"].ToString())[0]; }
                catch { }
                try { temp.rodzStazPowiazany = int.Parse(dr["RodzStazPowiazany"].ToString()); }
                catch { }
                try
                {
                    // A NULL column arrives as DBNull, which is not null, so its ToString gives an
                    // empty string. Dopisz and Modyfikuj turn that empty string back into NULL.
                    b = dr["KodSkl"];
                    if (b == null) temp.kodSkl = null;
                    else temp.kodSkl = b.ToString();
                }
                catch { }
                try { temp.oper = dr["Oper"].ToString(); }
                catch { }
                // The value is round-tripped through its text form, so it is parsed with the
                // current culture settings.
                try { temp.dataCzas = DateTime.Parse(dr["DataCzas"].ToString()); }
                catch { }
                return temp;
            }
            catch
            {
                return null;
            }
        }
        #endregion
        
        #region static int DajMaxRodzaj()
        /// <summary>
        /// COALESCE makes an empty table return 0 rather than NULL.
        /// </summary>
        public static int DajMaxRodzaj()
        {
            string komenda =
                "SELECT	COALESCE(MAX(RodzStazu), 0) " + Environment.NewLine +
                "FROM	KPStazNaglowki";
            return baza.PolDajInt(komenda);
        }
        #endregion
        
        #region static CzlonPrzed()

        static public string CzlonPrzed()
        {
            return "";
        }
        #endregion

        public IKlasaDziedzinowa I_PobierzObiekt(string klucz)
        {
            KPStazNaglowki k = null;
            int i;
            // A key that is not an integer, such as "abc", yields null without a database call.
            if (int.TryParse(klucz, out i)) k = KPStazNaglowki.DajObiekt(i);
            return k;
        }
        /// <summary>
        /// The "0" format gives plain digits, so key 12 becomes "12", which I_PobierzObiekt and
        /// I_SprawdzPoprawnosc can parse back.
        /// </summary>
        private string KluczObiektu { get { return this.rodzStazu.ToString("0"); } }
        public bool I_SprawdzPoprawnosc(string klucz)
        {
            int i;
            // Short-circuit evaluation means the database is only queried when the key parses.
            return int.TryParse(klucz, out i) && KPStazNaglowki.CzyIstnieje(i);
        }
        public string I_PobierzOpis(string klucz)
        {
            string opis = "";
            int i;
            if (int.TryParse(klucz, out i))
            {
                KPStazNaglowki k = KPStazNaglowki.DajObiekt(i);
                // The description is the short name without trimming. A bad key or a missing row
                // leaves it empty.
                if (k != null) opis = k.nazwaSkr;
            }
            return opis;
        }

        public string I_DajKlucz()
        {
            return KluczObiektu;
        }

        public string DajNazweSkr()
        {
            // Both the short and the full name come from nazwaSkr, trimmed of surrounding spaces.
            return this.nazwaSkr.Trim();
        }

        public string DajNazwePelna()
        {
            return this.nazwaSkr.Trim();
        }

        public DataSet DajWszystkoOkresO(DataSet ds, string sySlow)
        {
            // Always fills the table named "KPStazNaglowki", so ds must already contain a table
            // with that name.
            DajWszystko(ds, "KPStazNaglowki");
            return ds;
        }
    }
}
