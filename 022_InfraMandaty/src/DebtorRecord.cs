/*
 * Reads and writes debtor rows of the MDTDluznicyW table as DebtorRecord objects and answers key
 * lookups for forms through the IKlasaDziedzinowa members. All database work goes through the
 * static baza handle, and inserts, updates and deletes stamp Oper from upr.Login, so SetBaza and
 * SetUprawnienia must run before those members. GetById, CzyIstnieje and I_SprawdzPoprawnosc
 * switch on the 80WspDluz global parameter: the exact text "False" uses this table, and anything
 * else goes to MDTDluznicy, whose objects are copied into this type. Rows from DataTables become
 * objects through DataRow2MDTDluznicyW, which the lookup methods share.
 */
using System;
using System.Data;
using System.Linq;

using Infra.Bazy;
using Infra.Formy;
using Infra.Standardy;
using SyvaTia.GloSql;

namespace Infra.Mandaty
{
    [InitDb]
    [InitUpr]
    public class DebtorRecord : IKlasaDziedzinowa
    {
        /// <summary>
        /// GetAllForForm joins this value against XSlUS.NrUS to get the office short name.
        /// </summary>
        public string TaxOfficeNumber;
        /// <summary>
        /// Held as int but sent as Int16 with size 2 by Dopisz and Update; GetAllForForm joins it
        /// against XSlMiast.NrMiasta.
        /// </summary>
        public int? nrMiasta;

        /// <summary>
        /// Shared by every instance and static method and null until SetBaza runs, so any database
        /// call made before that throws NullReferenceException.
        /// </summary>
        private static DostepBd baza;
        //PAMIĘTAJ o wywołaniu DaneGlobalne.IniDane(DostepBd baza1) dla całego systemu!!
        public static void SetBaza(DostepBd baza1)
        {
            baza = baza1;
        }

        /// <summary>
        /// Supplies the Login that Dopisz, Update and Usun write to the Oper column.
        /// </summary>
        private static Bezpieczenstwo.Uprawnienia upr;
        //PAMIĘTAJ o wywołaniu DaneGlobalne.IniDane(DostepBd baza1) dla całego systemu!!
        public static void SetUprawnienia(Bezpieczenstwo.Uprawnienia upr1)
        {
            upr = upr1;
        }
        /// <summary>
        /// Arguments follow the column order of the selects; nIP, nzSkr, nrUS, nz1 to nz3, kod and
        /// poczta land in TaxId, ShortName, TaxOfficeNumber, Name1 to Name3, PostalCode and
        /// PostOffice.
        /// </summary>
        public DebtorRecord(int? symbol, string nIP, string nzSkr, char? rodzPlat, string nrUS, int? nrMiasta, string nz1, string nz2, string nz3, string ulica, string nrDomu, string nrLokalu, string kod, string poczta, string regon, string oper, DateTime? dataCzas)
        {
            this.symbol = symbol;
            this.TaxId = nIP;
            this.ShortName = nzSkr;
            this.rodzPlat = rodzPlat;
            this.TaxOfficeNumber = nrUS;
            this.nrMiasta = nrMiasta;
            this.Name1 = nz1;
            this.Name2 = nz2;
            this.Name3 = nz3;
            this.ulica = ulica;
            this.nrDomu = nrDomu;
            this.nrLokalu = nrLokalu;
            this.PostalCode = kod;
            this.PostOffice = poczta;
            this.regon = regon;
            this.oper = oper;
            this.dataCzas = dataCzas;
        }
        /// <summary>
        /// Leaves every field at its initializer; DataRow2MDTDluznicyW relies on these defaults for
        /// columns it cannot read.
        /// </summary>
        public DebtorRecord()
        {

        }
        /// <summary>
        /// Defaults are symbol 0, empty strings, rodzPlat '\0' and dataCzas DateTime.MinValue, so a
        /// new object holds no nulls; NULLs read back from the database do become null.
        /// </summary>
        public int? symbol = 0;
        public string TaxId = "";
        public string ShortName = "";
        public char? rodzPlat = '\0';
        public string Name1 = "";
        public string Name2 = "";
        public string Name3 = "";
        public string ulica = "";
        public string nrDomu = "";
        public string nrLokalu = "";
        public string PostalCode = "";
        public string PostOffice = "";
        public string regon = "";
        public string oper = "";
        public DateTime? dataCzas = DateTime.MinValue;
        // Pobieranie danych z bazy danych do datasetu
        public static DataSet GetAll(DataSet ds)
        {
            // Fills the table named MDTDluznicyW in the caller's DataSet with every row,
            // unfiltered.
            baza.PolDajDS_DA("select symbol, nIP, nzSkr, rodzPlat, nrUS, nrMiasta, nz1, nz2, nz3, ulica, nrDomu, nrLokalu, kod, poczta, regon, oper, dataCzas from MDTDluznicyW", "MDTDluznicyW", ds);
            // Keying the table on Symbol lets callers find rows with Rows.Find; the column lookup
            // ignores case, so "Symbol" finds the selected "symbol".
            ds.Tables["MDTDluznicyW"].PrimaryKey = new DataColumn[] { ds.Tables["MDTDluznicyW"].Columns["Symbol"] };
            return ds;
        }

        //--------- Dodanie obiektu do bazy danych
        public bool Dopisz()
        {
            DostepBd baza1 = baza;
            // DataCzas comes from the server's GetDate(), so the dataCzas field is not sent, and
            // Oper takes upr.Login rather than the oper field.
            string zapytanie = "insert into MDTDluznicyW" +
                    "(Symbol, NIP, NzSkr, RodzPlat, NrUS, NrMiasta, Nz1, Nz2, Nz3, Ulica, NrDomu, NrLokalu, Kod, Poczta, Regon, Oper, DataCzas) " +
                    " values " +
                    "(@0, @1, @2, @3, @4, @5, @6, @7, @8, @9, @10, @11, @12, @13, @14, @15, GetDate())";
            // A flat list of triples (value, DbType, size) in @0 to @15 order. A null field
            // becomes DBNull with size 1; strings use their Length, symbol 4 and nrMiasta 2. For
            // example, ShortName "ABC" gives "ABC", AnsiString, 3.
            object[] parametry = new object[]
            {
                    (symbol == null ? (object)DBNull.Value : symbol),DbType.Int32,(symbol == null ? 1 : 4),
                   TaxId != null ? (object)TaxId : (object)DBNull.Value,DbType.AnsiString,(TaxId == null ? 1 : TaxId.Length),
                     ShortName != null ? (object)ShortName : (object)DBNull.Value,DbType.AnsiString,(ShortName == null ? 1 : ShortName.Length),
                    (rodzPlat == null ? (object)DBNull.Value : rodzPlat),DbType.StringFixedLength,(rodzPlat == null ? 1 : 1),
                   TaxOfficeNumber != null ? (object)TaxOfficeNumber : (object)DBNull.Value,DbType.AnsiString,(TaxOfficeNumber == null ? 1 : TaxOfficeNumber.Length),
                    (nrMiasta == null ? (object)DBNull.Value : nrMiasta),DbType.Int16,(nrMiasta == null ? 1 : 2),
                   Name1 != null ? (object)Name1 : (object)DBNull.Value,DbType.AnsiString,(Name1 == null ? 1 : Name1.Length),
                     Name2 != null ? (object)Name2 : (object)DBNull.Value,DbType.AnsiString,(Name2 == null ? 1 : Name2.Length),
                     Name3 != null ? (object)Name3 : (object)DBNull.Value,DbType.AnsiString,(Name3 == null ? 1 : Name3.Length),
                     ulica != null ? (object)ulica : (object)DBNull.Value,DbType.AnsiString,(ulica == null ? 1 : ulica.Length),
                     nrDomu != null ? (object)nrDomu : (object)DBNull.Value,DbType.AnsiString,(nrDomu == null ? 1 : nrDomu.Length),
                     nrLokalu != null ? (object)nrLokalu : (object)DBNull.Value,DbType.AnsiString,(nrLokalu == null ? 1 : nrLokalu.Length),
                     PostalCode != null ? (object)PostalCode : (object)DBNull.Value,DbType.AnsiString,(PostalCode == null ? 1 : PostalCode.Length),
                     PostOffice != null ? (object)PostOffice : (object)DBNull.Value,DbType.AnsiString,(PostOffice == null ? 1 : PostOffice.Length),
                     regon != null ? (object)regon : (object)DBNull.Value,DbType.AnsiString,(regon == null ? 1 : regon.Length),
                     upr.Login,DbType.AnsiString,upr.Login.Length
            };
            // Returns true once PolBezW returns; any failure reaches the caller only as an
            // exception from that call.
            baza1.PolBezW(zapytanie, parametry);
            return true;
        }


        // --------- Modyfikacja obiektu w bazie danych
        // Uwaga: nie ma możliwości zmieniania kluczy, można za to zastąpić jeden obiekt drugim
        public bool Update()
        {
            DostepBd baza1 = baza;
            // Both Symbol=@0 and WHERE Symbol=@16 take the current symbol field, so the row
            // matched is the one with the symbol the object holds now.
            string zapytanie = "update MDTDluznicyW " +
                " set Symbol=@0, NIP=@1, NzSkr=@2, RodzPlat=@3, NrUS=@4, NrMiasta=@5, Nz1=@6, Nz2=@7, Nz3=@8, Ulica=@9, NrDomu=@10, NrLokalu=@11, Kod=@12, Poczta=@13, Regon=@14, Oper=@15, DataCzas=GetDate()" +
                    " where Symbol=@16";
            // Uses the same triples as Dopisz for @0 to @15, then a second symbol triple for @16
            // in the WHERE clause.
            object[] parametry = new object[]
            {
                   (symbol == null ? (object)DBNull.Value : symbol),DbType.Int32,(symbol == null ? 1 : 4),
                   TaxId != null ? (object)TaxId : (object)DBNull.Value,DbType.AnsiString,(TaxId == null ? 1 : TaxId.Length),
                     ShortName != null ? (object)ShortName : (object)DBNull.Value,DbType.AnsiString,(ShortName == null ? 1 : ShortName.Length),
                    (rodzPlat == null ? (object)DBNull.Value : rodzPlat),DbType.StringFixedLength,(rodzPlat == null ? 1 : 1),
                   TaxOfficeNumber != null ? (object)TaxOfficeNumber : (object)DBNull.Value,DbType.AnsiString,(TaxOfficeNumber == null ? 1 : TaxOfficeNumber.Length),
                    (nrMiasta == null ? (object)DBNull.Value : nrMiasta),DbType.Int16,(nrMiasta == null ? 1 : 2),
                   Name1 != null ? (object)Name1 : (object)DBNull.Value,DbType.AnsiString,(Name1 == null ? 1 : Name1.Length),
                     Name2 != null ? (object)Name2 : (object)DBNull.Value,DbType.AnsiString,(Name2 == null ? 1 : Name2.Length),
                     Name3 != null ? (object)Name3 : (object)DBNull.Value,DbType.AnsiString,(Name3 == null ? 1 : Name3.Length),
                     ulica != null ? (object)ulica : (object)DBNull.Value,DbType.AnsiString,(ulica == null ? 1 : ulica.Length),
                     nrDomu != null ? (object)nrDomu : (object)DBNull.Value,DbType.AnsiString,(nrDomu == null ? 1 : nrDomu.Length),
                     nrLokalu != null ? (object)nrLokalu : (object)DBNull.Value,DbType.AnsiString,(nrLokalu == null ? 1 : nrLokalu.Length),
                     PostalCode != null ? (object)PostalCode : (object)DBNull.Value,DbType.AnsiString,(PostalCode == null ? 1 : PostalCode.Length),
                     PostOffice != null ? (object)PostOffice : (object)DBNull.Value,DbType.AnsiString,(PostOffice == null ? 1 : PostOffice.Length),
                     regon != null ? (object)regon : (object)DBNull.Value,DbType.AnsiString,(regon == null ? 1 : regon.Length),
                     upr.Login,DbType.AnsiString,upr.Login.Length,(symbol == null ? (object)DBNull.Value : symbol),DbType.Int32,(symbol == null ? 1 : 4)
            };
            // True is returned even when no row has this symbol and nothing changes.
            baza1.PolBezW(zapytanie, parametry);
            return true;
        }

        // --------- Usunięcie obiektu z bazy danych
        public bool Usun()
        {
            // The connection and transaction are opened so that the audit update and the delete
            // commit or roll back together.
            baza.OtworzPolaczenie();
            bool czyWTran = baza.OtworzTransakcje(); //true jesli rozpoczeto transakcje
            // These assignments change only the object, because Update itself writes upr.Login and
            // GetDate(); the update records who removed the row just before it goes.
            oper = upr.Login;
            dataCzas = DateTime.Now;
            try
            {
                Update();
                baza.PolBezW("delete from MDTDluznicyW" +
                    " where Symbol=@0 "
                    , new object[] { (symbol == null ? (object)DBNull.Value : symbol),DbType.Int32,(symbol == null ? 1 : 4) });
                // Commits and closes only when this call started the transaction; otherwise the
                // enclosing caller owns it.
                if (czyWTran == true)
                {
                    baza.ZamknijTransakcje(true);
                    baza.ZamknijPolaczenie();
                }
            }
            catch (Exception e)
            {
                // Rolls back its own transaction before rethrowing, so neither the update nor the
                // delete is kept.
                if (czyWTran == true)
                {
                    baza.ZamknijTransakcje(false);
                    baza.ZamknijPolaczenie();
                }
                throw e;
            }
            return true;
        }

        /// <summary>
        /// Builds an object from any row that holds these column names. Each column is read in its
        /// own try, so a missing or unparsable column keeps the field's default while the rest are
        /// still read, and a database NULL becomes null.
        /// </summary>
        public static DebtorRecord DataRow2MDTDluznicyW(DataRow dr)
        {
            try
            {
                DebtorRecord x = new DebtorRecord();

                try { x.symbol = dr.IsNull("Symbol") ? (int?)null : int.Parse(dr["Symbol"].ToString()); }
                catch { }

                try { x.TaxId = dr.IsNull("NIP") ? null : dr["NIP"].ToString(); }
                catch { }

                try { x.ShortName = dr.IsNull("NzSkr") ? null : dr["NzSkr"].ToString(); }
                catch { }

                // Takes the first character of the text; an empty string throws inside the try and
                // rodzPlat stays '\0'.
                try { x.rodzPlat = (char?)(dr.IsNull("RodzPlat") ? (char?)null : dr["RodzPlat"].ToString()[0]); }
                catch { }

                try { x.TaxOfficeNumber = dr.IsNull("NrUS") ? null : dr["NrUS"].ToString(); }
                catch { }

                // A row with NrMiasta 12 gives 12 and one with NrMiasta NULL gives null; a table
                // without the column also leaves null, because this field has no initializer.
                try { x.nrMiasta = dr.IsNull("NrMiasta") ? (int?)null : int.Parse(dr["NrMiasta"].ToString()); }
                catch { }

                try { x.Name1 = dr.IsNull("Nz1") ? null : dr["Nz1"].ToString(); }
                catch { }

                try { x.Name2 = dr.IsNull("Nz2") ? null : dr["Nz2"].ToString(); }
                catch { }

                try { x.Name3 = dr.IsNull("Nz3") ? null : dr["Nz3"].ToString(); }
                catch { }

                try { x.ulica = dr.IsNull("Ulica") ? null : dr["Ulica"].ToString(); }
                catch { }

                try { x.nrDomu = dr.IsNull("NrDomu") ? null : dr["NrDomu"].ToString(); }
                catch { }

                try { x.nrLokalu = dr.IsNull("NrLokalu") ? null : dr["NrLokalu"].ToString(); }
                catch { }

                try { x.PostalCode = dr.IsNull("Kod") ? null : dr["Kod"].ToString(); }
                catch { }

                try { x.PostOffice = dr.IsNull("Poczta") ? null : dr["Poczta"].ToString(); }
                catch { }

                try { x.regon = dr.IsNull("Regon") ? null : dr["Regon"].ToString(); }
                catch { }

                try { x.oper = dr.IsNull("Oper") ? null : dr["Oper"].ToString(); }
                catch { }

                // Round-trips through text with DateTime.Parse under the current culture; text it
                // cannot parse leaves DateTime.MinValue.
                try { x.dataCzas = dr.IsNull("DataCzas") ? (DateTime?)null : DateTime.Parse(dr["DataCzas"].ToString()); }
                catch { }

                return x;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Scans linearly, comparing Symbol as text, and returns the first matching index, or -1
        /// for a null object or no match. Symbol 7 matches a row whose Symbol prints "7"; a null
        /// symbol prints "" and so matches a row whose Symbol is DBNull.
        /// </summary>
        public static int FindRowIndex(DebtorRecord x, DataTable dt)
        {
            if (x != null)
            {
                int i = 0;
                while (i < dt.Rows.Count && dt.Rows[i]["Symbol"].ToString() != x.symbol.ToString()) i++;
                if (i != dt.Rows.Count) return i;
                else return -1;
            }
            else return -1;
        }

        /// <summary>
        /// Returns the first row whose named column prints exactly wartKolumny (ordinal and
        /// case-sensitive), converted by DataRow2MDTDluznicyW. No match, an unknown column name or
        /// a null table gives null.
        /// </summary>
        public static DebtorRecord FindByColumn(string nazwaKolumny, string wartKolumny, DataTable dt)
        {
            try
            {
                int i = 0;
                while (i < dt.Rows.Count && dt.Rows[i][nazwaKolumny].ToString() != wartKolumny) i++;
                if (i != dt.Rows.Count)
                    return DataRow2MDTDluznicyW(dt.Rows[i]);
                else return null;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Copies an MDTDluznicy object field by field, so GetById returns the same type whichever
        /// way 80WspDluz is set.
        /// </summary>
        public DebtorRecord(MDTDluznicy d)
        {
            symbol = d.symbol;
            TaxId = d.nIP;
            ShortName = d.nzSkr;
            rodzPlat = d.rodzPlat;
            TaxOfficeNumber = d.nrUS;
            nrMiasta = d.nrMiasta;
            Name1 = d.NamePart1;
            Name2 = d.NamePart2;
            Name3 = d.NamePart3;
            ulica = d.ulica;
            nrDomu = d.nrDomu;
            nrLokalu = d.nrLokalu;
            PostalCode = d.kod;
            PostOffice = d.poczta;
            regon = d.regon;
            oper = d.oper;
            dataCzas = d.dataCzas;
        }

        public static DebtorRecord GetById(int? symbol)
        {
            // bool.FalseString is "False" and the comparison is ordinal, so only that exact text
            // reads MDTDluznicyW; "True", "false" or any other text goes to MDTDluznicy.
            if (MDTParGlob.DajObiekt("80WspDluz").tekstParam == bool.FalseString)
            {
                DataTable dt = baza.PolDajDT_DA("select symbol, nIP, nzSkr, rodzPlat, nrUS, nrMiasta, nz1, nz2, nz3, ulica, nrDomu, nrLokalu, kod, poczta, regon, oper, dataCzas from MDTDluznicyW where Symbol=@0", new object[] { (symbol == null ? (object)DBNull.Value : symbol),DbType.Int32,(symbol == null ? 1 : 4) });
                DebtorRecord ret = null;
                // Only the first row is used; a symbol with no row gives null.
                if (dt.Rows.Count > 0)
                    ret = DataRow2MDTDluznicyW(dt.Rows[0]);
                return ret;
            }
            else
            {
                MDTDluznicy d = MDTDluznicy.DajObiekt(symbol);
                if (d != null)
                    return new DebtorRecord(d);
                return null;
            }

        }
        /// <summary>
        /// Uses the same 80WspDluz switch as GetById; in the local branch, true means at least one
        /// row has this symbol.
        /// </summary>
        public static bool CzyIstnieje(int? symbol)
        {
            if (MDTParGlob.DajObiekt("80WspDluz").tekstParam == bool.FalseString)
                return (baza.PolDajInt("select count(*) from MDTDluznicyW where Symbol=@0", new object[] { (symbol == null ? (object)DBNull.Value : symbol),System.Data.DbType.Int32,(symbol == null ? 1 : 4) }) > 0);
            else
                return MDTDluznicy.CzyIstnieje(symbol);

        }

        public static DataSet GetAllForForm(DataSet ds)
        {
            // Form view: RodzPlat '0' or '1' is turned into a description, any other value into
            // ''. Left joins keep debtors whose office or city is missing from the dictionaries.
            // NzUS is filled from the joined office table's NazwaSkr.
            baza.PolDajDS_DA("select d.symbol, d.nIP, d.nzSkr, d.rodzPlat, CASE d.RodzPlat WHEN '0' THEN 'Osoba fizyczna' WHEN '1' THEN 'Podmiot niebędący osobą fizyczną' ELSE '' END RodzPlatOpis, 1 DaneDodatkowe, d.nrUS, u.NazwaSkr NzUS, d.nrMiasta, m.NMiasta NzMiasta, d.nz1, d.nz2, d.nz3, d.ulica, d.NrDomu, d.NrLokalu, d.kod, d.poczta, d.regon, d.oper, d.dataCzas from MDTDluznicyW d left outer join XSlUS u on d.NrUS=u.NrUS left outer join XSlMiast m on d.NrMiasta=m.NrMiasta", "MDTDluznicyW", ds);
            ds.Tables["MDTDluznicyW"].PrimaryKey = new DataColumn[] { ds.Tables["MDTDluznicyW"].Columns["Symbol"] };
            return ds;
        }

        /// <summary>
        /// Any exception from the query, or from turning its result into an int, gives 0.
        /// </summary>
        public static int DajMaxSymbol()
        {
            try { return baza.PolDajInt("select max(symbol) from MDTDluznicyW"); }
            catch { return 0; }
        }

        /// <summary>
        /// Returns the first row with exactly this short name, or null. With several matches, the
        /// database decides which comes first. The parameter is sent as DbType.String, not the
        /// AnsiString used when writing.
        /// </summary>
        public static DebtorRecord GetByShortName(string nzSkr)
        {
            DataTable dt = baza.PolDajDT_DA("select symbol, nIP, nzSkr, rodzPlat, nrUS, nrMiasta, nz1, nz2, nz3, ulica, nrDomu, nrLokalu, kod, poczta, regon, oper, dataCzas from MDTDluznicyW where NzSkr=@0", new object[] { nzSkr != null ? (object)nzSkr : (object)DBNull.Value,DbType.String,(nzSkr == null ? 1 : nzSkr.Length) });
            DebtorRecord d = null;
            if (dt.Rows.Count > 0)
                d = DataRow2MDTDluznicyW(dt.Rows[0]);
            return d;
        }

        //Na potrzeby testów - usunięcie wszystkich rekordów z tabeli Dluznicy
        public static bool DeleteAll()
        {
            // Uses the same transaction handling as Usun, but empties the whole table in one
            // statement with no audit update first.
            baza.OtworzPolaczenie();
            bool czyWTran = baza.OtworzTransakcje(); //true jesli rozpoczeto transakcje
            try
            {
                baza.PolBezW("delete from MDTDluznicyW");
                if (czyWTran == true)
                {
                    baza.ZamknijTransakcje(true);
                    baza.ZamknijPolaczenie();
                }
            }
            catch (Exception e)
            {
                if (czyWTran == true)
                {
                    baza.ZamknijTransakcje(false);
                    baza.ZamknijPolaczenie();
                }
                throw e;
            }
            return true;
        }

        //Implementacje IKlasaDziedzinowa
        public IKlasaDziedzinowa I_PobierzObiekt(string klucz)
        {
            // GetById reads the register the 80WspDluz flag selects; a missing symbol gives null in
            // either mode. A non-numeric key throws FormatException.
            return GetById(int.Parse(klucz));
        }

        /// <summary>
        /// Any failure, such as a non-numeric key, gives false. The local branch calls CzyIstnieje,
        /// which reads 80WspDluz again and so takes the same path.
        /// </summary>
        public bool I_SprawdzPoprawnosc(string klucz)
        {

            if (MDTParGlob.DajObiekt("80WspDluz").tekstParam == bool.FalseString)
            {
                try { return CzyIstnieje(int.Parse(klucz)); }
                catch { return false; }
            }
            else
            {
                try { return MDTDluznicy.CzyIstnieje(int.Parse(klucz)); }
                catch { return false; }
            }



        }

        public string I_PobierzOpis(string klucz)
        {
            // GetById reads the register the 80WspDluz flag selects; a key that does not exist
            // gives no description.
            return GetById(int.Parse(klucz))?.ShortName;
        }


        /// <summary>
        /// symbol.Value throws InvalidOperationException when symbol is null; an object from the
        /// default constructor gives "0".
        /// </summary>
        public string I_DajKlucz()
        {
            return symbol.Value.ToString();
        }
    }
}
