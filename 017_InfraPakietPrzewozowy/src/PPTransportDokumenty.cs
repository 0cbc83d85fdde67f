/*
 * Maps rows of the PPTransportDokumenty table, whose key is the pair of transport and document
 * ids, to objects of this class and writes them back through a shared static database object.
 * Reads either return a DataSet or DataTable, or turn a DataRow into an object through
 * DataRow2PPTransportDokumenty. Writes stamp the current login as the operator and let the server
 * set the timestamp. SetBaza must be called before any database method, and SetUprawnienia before
 * Dopisz, Modyfikuj or Usun, because those read upr.Login. Every query passes its parameters as a
 * flat array of triples (value, DbType, size) matched by position to @0, @1 and so on.
 */
using System;

namespace Infra.PakietPrzewozowy
{
    using Infra.Formy;
    using Infra.Bazy;
    using Infra.Bezpieczenstwo;

    //Encja klasy PPTransportDokumenty z tabeli PPTransportDokumenty
    //[Columns]
    //int IdTransportu
    //int IdDokumentu
    //string NrRef
    //string NrRefKorelacja
    //string TypDokumentu
    //byte[] Dokument
    //System.DateTime? DataWyslania
    //System.DateTime? DataOtrzymania
    //bool? CzyBledny
    //string Oper
    //System.DateTime? DataCzas

    [InitDb]
    [InitUpr]
    public class PPTransportDokumenty : Infra.Standardy.IKlasaDziedzinowa
    {
        /// <summary>
        /// Together with idDokumentu this forms the row key, which every WHERE clause and both
        /// lookup helpers match on.
        /// </summary>
        public int? idTransportu;
        public int? idDokumentu;
        public string nrRef;
        public string nrRefKorelacja;
        public string typDokumentu;
        public byte[] dokument;
        public DateTime? dataWyslania;
        public DateTime? dataOtrzymania;
        public Boolean? czyBledny;
        public string oper;
        public DateTime? dataCzas;

        /// <summary>
        /// Shared by all instances and static methods; it stays null until SetBaza is called, so
        /// any query made before then fails on a null reference.
        /// </summary>
        private static DostepBd baza;

        /// <summary>
        /// Supplies Login for the Oper column in inserts, updates and deletes; it must be set
        /// through SetUprawnienia before those run.
        /// </summary>
        private static Uprawnienia upr;



        public static void SetBaza(DostepBd baza1)
        {
            baza = baza1;
        }

        public static void SetUprawnienia(Uprawnienia upr1)
        {
            upr = upr1;
        }

        /// <summary>
        /// Copies all eleven values as given, with no checks; nulls are stored and later written as
        /// DBNull.
        /// </summary>
        public PPTransportDokumenty(int? idTransportu, int? idDokumentu, string nrRef, string nrRefKorelacja, string typDokumentu, byte[] dokument, DateTime? dataWyslania, DateTime? dataOtrzymania, Boolean? czyBledny, string oper, DateTime? dataCzas)
        {
            this.idTransportu = idTransportu;
            this.idDokumentu = idDokumentu;
            this.nrRef = nrRef;
            this.nrRefKorelacja = nrRefKorelacja;
            this.typDokumentu = typDokumentu;
            this.dokument = dokument;
            this.dataWyslania = dataWyslania;
            this.dataOtrzymania = dataOtrzymania;
            this.czyBledny = czyBledny;
            this.oper = oper;
            this.dataCzas = dataCzas;
        }

        //Konstruktor pusty:
        public PPTransportDokumenty()
        {
        }

        //Metoda wczytuje wszystkie pozycje z tablicy PPTransportDokumenty do datasetu:
        public static System.Data.DataSet DajWszystko(System.Data.DataSet ds)
        {
            // The table is filled into ds under the name PPTransportDokumenty, and the line below
            // looks it up by that name, so the two strings must match.
            baza.PolDajDS_DA(@"select idTransportu, idDokumentu, nrRef, nrRefKorelacja, typDokumentu, dokument, dataWyslania, dataOtrzymania, czyBledny, oper, dataCzas from PPTransportDokumenty",
                "PPTransportDokumenty", ds);

            // Setting the two-column primary key lets callers use Rows.Find with both ids on the
            // returned table.
            ds.Tables["PPTransportDokumenty"].PrimaryKey = new System.Data.DataColumn[] { ds.Tables["PPTransportDokumenty"].Columns["IdTransportu"], ds.Tables["PPTransportDokumenty"].Columns["IdDokumentu"] };

            return ds;
        }

        //Metoda indeksowana po części kluczowej IdTransportu, IdDokumentu
        public static PPTransportDokumenty DajObiekt(int? idTransportu, int? idDokumentu)
        {
            // Null ids are sent as DBNull with size 1, while non-null ints always get size 4; the
            // same pattern recurs in every query below.
            System.Data.DataTable dt = baza.PolDajDT_DA(@"select idTransportu, idDokumentu, nrRef, nrRefKorelacja, typDokumentu, dokument, dataWyslania, dataOtrzymania, czyBledny, oper, dataCzas from PPTransportDokumenty where IdTransportu=@0 AND IdDokumentu=@1",
                 new object[] { idTransportu!=null?(object)idTransportu:DBNull.Value, System.Data.DbType.Int32, idTransportu != null ? 4 : 1,
 idDokumentu!=null?(object)idDokumentu:DBNull.Value, System.Data.DbType.Int32, idDokumentu != null ? 4 : 1,
 });

            PPTransportDokumenty x = null;

            // Only the first row is converted; an empty result leaves x null, so callers must
            // handle a null return.
            if (dt.Rows.Count > 0)
            {
                x = DataRow2PPTransportDokumenty(dt.Rows[0]);
            }

            return x;
        }

        //Metoda indeksowana po części kluczowej IdTransportu, IdDokumentu
        public static Boolean CzyIstnieje(int? idTransportu, int? idDokumentu)
        {
            Int32 ilu = baza.PolDajInt("select count(*) from PPTransportDokumenty where IdTransportu=@0 AND IdDokumentu=@1",
                 new object[] { idTransportu!=null?(object)idTransportu:DBNull.Value, System.Data.DbType.Int32, idTransportu != null ? 4 : 1,
 idDokumentu!=null?(object)idDokumentu:DBNull.Value, System.Data.DbType.Int32, idDokumentu != null ? 4 : 1,
 });

            // Any positive count means the key exists, so 0 gives false and 1 or more gives true.
            return ilu > 0;
        }

        //Metoda wstawia dopisuje daną encję do tablicy PPTransportDokumenty w bazie:
        //Metoda dopisuje bez SELECT SCOPE IDENTITY
        public Boolean Dopisz()
        {
            // Ten parameters cover @0 to @9, and DataCzas comes from the server's GetDate(), so
            // the dataCzas field is ignored. String and binary sizes are their actual lengths, for
            // example a 12-byte document is sent with size 12.
            baza.PolBezW("insert into PPTransportDokumenty(IdTransportu, IdDokumentu, NrRef, NrRefKorelacja, TypDokumentu, Dokument, DataWyslania, DataOtrzymania, CzyBledny, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, @6, @7, @8, @9, GetDate())",
               new object[]{idTransportu!=null?(object)idTransportu:DBNull.Value, System.Data.DbType.Int32, idTransportu != null ? 4 : 1,
 idDokumentu!=null?(object)idDokumentu:DBNull.Value, System.Data.DbType.Int32, idDokumentu != null ? 4 : 1,
 nrRef!=null?(object)nrRef:DBNull.Value, System.Data.DbType.AnsiString, nrRef != null ? nrRef.Length : 1,
 nrRefKorelacja!=null?(object)nrRefKorelacja:DBNull.Value, System.Data.DbType.AnsiString, nrRefKorelacja != null ? nrRefKorelacja.Length : 1,
 typDokumentu!=null?(object)typDokumentu:DBNull.Value, System.Data.DbType.AnsiString, typDokumentu != null ? typDokumentu.Length : 1,
 dokument!=null?(object)dokument:DBNull.Value, System.Data.DbType.Binary, dokument != null ? dokument.Length : 1,
 dataWyslania!=null?(object)dataWyslania:DBNull.Value, System.Data.DbType.DateTime, dataWyslania != null ? 4 : 1,
 dataOtrzymania!=null?(object)dataOtrzymania:DBNull.Value, System.Data.DbType.DateTime, dataOtrzymania != null ? 4 : 1,
 czyBledny!=null?(object)czyBledny:DBNull.Value, System.Data.DbType.Boolean, czyBledny != null ? 1 : 1,
 upr.Login,
 System.Data.DbType.AnsiString, upr.Login.Length,
});

            // Always true once PolBezW returns, so any failure can only surface as an exception
            // from that call.
            return true;
        }

        //Metoda modyfikuje daną encję w tablicy PPTransportDokumenty w bazie:
        public Boolean Modyfikuj()
        {
            // The key values are sent twice, once as the new values @0 and @1 and again in the
            // WHERE clause as @10 and @11. Both copies come from the same fields, so this method
            // cannot move a row to a different key; it only rewrites the other columns of the row
            // whose key the object holds.
            baza.PolBezW("update PPTransportDokumenty set IdTransportu=@0, IdDokumentu=@1, NrRef=@2, NrRefKorelacja=@3, TypDokumentu=@4, Dokument=@5, DataWyslania=@6, DataOtrzymania=@7, CzyBledny=@8, Oper=@9, DataCzas=GetDate() where IdTransportu=@10 and IdDokumentu=@11",
                 new object[]{idTransportu!=null?(object)idTransportu:DBNull.Value, System.Data.DbType.Int32, idTransportu != null ? 4 : 1,
 idDokumentu!=null?(object)idDokumentu:DBNull.Value, System.Data.DbType.Int32, idDokumentu != null ? 4 : 1,
 nrRef!=null?(object)nrRef:DBNull.Value, System.Data.DbType.AnsiString, nrRef != null ? nrRef.Length : 1,
 nrRefKorelacja!=null?(object)nrRefKorelacja:DBNull.Value, System.Data.DbType.AnsiString, nrRefKorelacja != null ? nrRefKorelacja.Length : 1,
 typDokumentu!=null?(object)typDokumentu:DBNull.Value, System.Data.DbType.AnsiString, typDokumentu != null ? typDokumentu.Length : 1,
 dokument!=null?(object)dokument:DBNull.Value, System.Data.DbType.Binary, dokument != null ? dokument.Length : 1,
 dataWyslania!=null?(object)dataWyslania:DBNull.Value, System.Data.DbType.DateTime, dataWyslania != null ? 4 : 1,
 dataOtrzymania!=null?(object)dataOtrzymania:DBNull.Value, System.Data.DbType.DateTime, dataOtrzymania != null ? 4 : 1,
 czyBledny!=null?(object)czyBledny:DBNull.Value, System.Data.DbType.Boolean, czyBledny != null ? 1 : 1,
 upr.Login,
 System.Data.DbType.AnsiString, upr.Login.Length,
 idTransportu!=null?(object)idTransportu:DBNull.Value, System.Data.DbType.Int32, idTransportu != null ? 4 : 1,
 idDokumentu!=null?(object)idDokumentu:DBNull.Value, System.Data.DbType.Int32, idDokumentu != null ? 4 : 1,
});

            // Always true, even when the WHERE clause matched no row.
            return true;
        }

        public Boolean Usun()
        {
            baza.OtworzPolaczenie();
            // The flag is true only when this call started the transaction, so commit, rollback
            // and closing the connection below are left to an outer caller that already had one
            // open.
            bool zacznijTransakcje = baza.OtworzTransakcje();

            // Oper is written again from upr.Login by Modyfikuj, and DataCzas by GetDate();
            // setting the fields here only keeps the object in step with that.
            oper = upr.Login;
            dataCzas = DateTime.Now;

            try
            {
                // The row is first updated with the current login and server time and then deleted
                // in the same transaction, so if the delete fails the update is rolled back with
                // it.
                Modyfikuj();
                //Metoda usuwa daną encję z tablicy PPTransportDokumenty w bazie:
                baza.PolBezW("delete from PPTransportDokumenty where IdTransportu=@0 and IdDokumentu=@1 ",
                    new object[]{idTransportu!=null?(object)idTransportu:DBNull.Value, System.Data.DbType.Int32, idTransportu != null ? 4 : 1,
 idDokumentu!=null?(object)idDokumentu:DBNull.Value, System.Data.DbType.Int32, idDokumentu != null ? 4 : 1,
 });

                if (zacznijTransakcje)
                {
                    baza.ZamknijTransakcje(true);
                    baza.ZamknijPolaczenie();
                }
            }
            catch (Exception ex)
            {
                // The rollback and close run only if this method opened the transaction; otherwise
                // the exception reaches the caller with its transaction still open.
                if (zacznijTransakcje)
                {
                    baza.ZamknijTransakcje(false);
                    baza.ZamknijPolaczenie();
                }
                throw ex;
            }

            return true;
        }


        //Konwersja rekordu w DataRow na encję:
        public static PPTransportDokumenty DataRow2PPTransportDokumenty(System.Data.DataRow dr)
        {
            try
            {
                PPTransportDokumenty x = new PPTransportDokumenty();

                // Each column is read inside its own try block, so a missing or unconvertible
                // column leaves just that field null while the others are still filled.
                try
                {
                    x.idTransportu = dr.IsNull("IdTransportu") ? new Nullable<int>() : Convert.ToInt32(dr["IdTransportu"].ToString());
                }
                catch { }

                try
                {
                    x.idDokumentu = dr.IsNull("IdDokumentu") ? new Nullable<int>() : Convert.ToInt32(dr["IdDokumentu"].ToString());
                }
                catch { }

                try
                {
                    x.nrRef = dr.IsNull("NrRef") ? null : dr["NrRef"].ToString();
                }
                catch { }

                try
                {
                    x.nrRefKorelacja = dr.IsNull("NrRefKorelacja") ? null : dr["NrRefKorelacja"].ToString();
                }
                catch { }

                try
                {
                    x.typDokumentu = dr.IsNull("TypDokumentu") ? null : dr["TypDokumentu"].ToString();
                }
                catch { }

                try
                {
                    // The cast to byte[] needs the column to hold binary data; any other type is
                    // swallowed by the catch and leaves the field null.
                    x.dokument = dr.IsNull("Dokument") ? null : (byte[])dr["Dokument"];
                }
                catch { }

                try
                {
                    // Dates are converted directly from the column value, keeping their full
                    // precision.
                    x.dataWyslania = dr.IsNull("DataWyslania") ? new Nullable<DateTime>() : Convert.ToDateTime(dr["DataWyslania"]);
                }
                catch { }

                try
                {
                    x.dataOtrzymania = dr.IsNull("DataOtrzymania") ? new Nullable<DateTime>() : Convert.ToDateTime(dr["DataOtrzymania"]);
                }
                catch { }

                try
                {
                    // Parsing the text form only accepts values such as "True" or "False"; a
                    // column that renders as "1" throws and leaves the field null.
                    x.czyBledny = dr.IsNull("CzyBledny") ? new Nullable<Boolean>() : Boolean.Parse(dr["CzyBledny"].ToString());
                }
                catch { }

                try
                {
                    x.oper = dr.IsNull("Oper") ? null : dr["Oper"].ToString();
                }
                catch { }

                try
                {
                    x.dataCzas = dr.IsNull("DataCzas") ? new Nullable<DateTime>() : Convert.ToDateTime(dr["DataCzas"]);
                }
                catch { }

                // The outer catch returns null instead of a partly filled object, but with
                // per-field catches it is reached only by failures outside them.
                return x;
            }
            catch { return null; }
        }

        //Pozycja w danym datatable indeksowanym 'idTransportu','idDokumentu'
        public static int SzukajPozWDT(PPTransportDokumenty x, System.Data.DataTable dt)
        {
            if (x != null)
            {
                int i = 0;
                // Keys are compared as text, so a null id in x (which renders as "") matches a
                // DBNull cell, which also renders as "".
                for (; i < dt.Rows.Count; i++)
                    if (dt.Rows[i]["IdTransportu"].ToString() == x.idTransportu.ToString() && dt.Rows[i]["IdDokumentu"].ToString() == x.idDokumentu.ToString())
                        break;

                // When the loop runs past the last row no match was found, and -1 is returned,
                // which is the same result as for a null x.
                if (i == dt.Rows.Count)
                    return -1;

                return i;
            }
            return -1;
        }

        //Szukanie w kolumnach innych niż klucz- wszystkie pozycje
        //W razie znalezienia procesu powinno byż break;
        //Potrzebne tylko jak nie znaleziono po kluczu
        public static PPTransportDokumenty SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, System.Data.DataTable dt)
        {
            try
            {
                int i = 0;
                // The first row whose cell text equals wartKolumny wins; an unknown column name
                // throws inside the try and yields null.
                for (; i < dt.Rows.Count; i++)
                    if (dt.Rows[i][nazwaKolumny].ToString() == wartKolumny)
                        break;

                if (i == dt.Rows.Count)
                    return null;

                return DataRow2PPTransportDokumenty(dt.Rows[i]);
            }
            catch { return null; }
        }

        #region IKlasaDziedzinowa Members

        /// <summary>
        /// These four interface members return fixed values: null, false and empty strings,
        /// whatever key is passed in.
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

        #endregion

        public static int DajOstatniIdDokumentuTransportu(int idTransportu)
        {
            // COALESCE turns the NULL that MAX gives for a transport with no documents into 0, so
            // for ids 1, 2 and 5 the result is 5, and for none it is 0.
            string sql = @"SELECT	COALESCE(MAX(IdDokumentu), 0)
FROM	PPTransportDokumenty
WHERE   IdTransportu = @0";

            int retValue = baza.PolDajInt(sql, new object[] { idTransportu, System.Data.DbType.Int32, 4 });
            return retValue;
        }

        public static void DajWszystkoBezDokumentow(System.Data.DataSet ds)
        {
            DajWszystkoBezDokumentow(null, ds);
        }

        /// <summary>
        /// Loads every column except the Dokument binary into ds under the name
        /// PPTransportDokumenty; a null idTransportu loads rows of all transports.
        /// </summary>
        public static void DajWszystkoBezDokumentow(int? idTransportu, System.Data.DataSet ds)
        {
            // The self-join finds a reply row in the same transport whose NrRefKorelacja equals
            // this row's NrRef, and blank NrRef never matches. CzyBrakWysylki is 0 once
            // DataWyslania is set, 1 if nothing was sent, received or flagged, and otherwise NULL.
            // CzyBrakOdpowiedzi is NULL if unsent, 1 if sent, not flagged and without a reply, and
            // otherwise 0. A NULL CzyBledny fails "= 0", so a sent row with NULL CzyBledny gets 0.
            string sql = @"SELECT	Dok.IdTransportu, Dok.IdDokumentu, Dok.NrRef, Dok.NrRefKorelacja, Dok.TypDokumentu, Dok.DataWyslania, Dok.DataOtrzymania, Dok.CzyBledny, Dok.Oper, Dok.DataCzas,
	CASE WHEN Dok.DataWyslania IS NULL THEN CASE WHEN Dok.DataOtrzymania IS NULL AND Dok.CzyBledny = 0 THEN 1 ELSE NULL END ELSE 0 END CzyBrakWysylki,
	CASE WHEN Dok.DataWyslania IS NOT NULL THEN CASE WHEN Dok.CzyBledny = 0 AND DokKorel.IdDokumentu IS NULL THEN 1 ELSE 0 END ELSE NULL END CzyBrakOdpowiedzi
FROM	PPTransportDokumenty Dok
LEFT OUTER JOIN	PPTransportDokumenty DokKorel
	ON	Dok.IdTransportu = DokKorel.IdTransportu
	AND Dok.NrRef = DokKorel.NrRefKorelacja
	AND Dok.NrRef <> ''";

            if (idTransportu.HasValue)
            {
                // The WHERE is appended after the join's ON clause, so it filters the outer rows
                // only.
                sql += @"
WHERE   Dok.IdTransportu = @0";
                baza.PolDajDS_DA(sql, "PPTransportDokumenty", ds, idTransportu.Value,  System.Data.DbType.Int32, 4 );
            }
            else
            {
                baza.PolDajDS_DA(sql, "PPTransportDokumenty", ds);
            }
        }

        /// <summary>
        /// Passing null as the type makes the query below return documents of every type for the
        /// transport.
        /// </summary>
        public static void DajDokumentyTransportu(int idTransportu, Transporty.DSTransporty ds)
        {
            DajDokumentyTransportuOTypie(idTransportu, null, ds);
        }

        public static void DajDokumentyTransportuOTypie(int idTransportu, string typDokumentu, Transporty.DSTransporty ds)
        {
            // When @1 is NULL the first test is true for every row, so only the transport filter
            // applies; SELECT * also brings back the Dokument binary column.
            string sql = @"SELECT	*
FROM	PPTransportDokumenty
WHERE	IdTransportu = @0
	AND (@1 IS NULL
		OR TypDokumentu = @1)";

            baza.PolDajDS_DA(sql, "PPTransportDokumenty", ds
                , idTransportu, System.Data.DbType.Int32, 4
                , typDokumentu == null ? System.DBNull.Value : (object)typDokumentu, System.Data.DbType.AnsiString, typDokumentu != null ? typDokumentu.Length : 1);
        }

        /// <summary>
        /// Builds one parameter per type for an IN list and reports whether the transport has at
        /// least one document of any listed type.
        /// </summary>
        public static bool CzyIstniejaDokumenty(int idtransportu, string[] typyDokumentu)
        {
            // An empty array is replaced by one empty string so the IN list is never empty, which
            // would be invalid SQL; a null array throws on Length here.
            string[] typy = typyDokumentu.Length > 0 ? typyDokumentu : new string[] { "" };
            string[] nazwyParametrow = new string[typy.Length];
            // Slot 0 holds the transport id and slots 1 to n the types, three entries each. For
            // ["A", "BB"] the array has 9 entries: id, Int32, 4, "A", AnsiString, 1, "BB",
            // AnsiString, 2, and the list becomes "IN (@1, @2)".
            object[] parametry = new object[(typy.Length + 1) * 3];
            parametry[0] = idtransportu;
            parametry[1] = System.Data.DbType.Int32;
            parametry[2] = 4;

            for (int i = 0; i < typy.Length; i++)
            {
                // Null entries become empty strings, so they match rows whose TypDokumentu is ''
                // and never NULL values.
                string typ = typy[i] ?? "";
                nazwyParametrow[i] = "@" + (i + 1);
                parametry[(i + 1) * 3] = typ;
                parametry[(i + 1) * 3 + 1] = System.Data.DbType.AnsiString;
                // An empty string is sent with size 1, the same as the null convention used
                // elsewhere.
                parametry[(i + 1) * 3 + 2] = typ.Length > 0 ? typ.Length : 1;
            }

            string sql = @"SELECT    COUNT(*)
FROM    PPTransportDokumenty
WHERE   IdTransportu = @0
    AND TypDokumentu IN (" + string.Join(", ", nazwyParametrow) + ")";

            int retValue = 0;

            using (System.Data.IDataReader idr = baza.PolDajDataReader(sql, parametry))
            {
                if (idr.Read())
                {
                    // COUNT(*) always returns a row, but the checks keep retValue at 0 if the
                    // reader gives no row or a NULL.
                    if (!idr.IsDBNull(0))
                    {
                        retValue = idr.GetInt32(0);
                    }
                }
            }
            return retValue > 0;
        }
    }
}
