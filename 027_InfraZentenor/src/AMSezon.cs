/*
 * Maps rows of the AMSezon table to objects of one class and back. Each row is keyed by the triple
 * Rok, KRST, NrInw and also carries IloMies, twelve nullable flags M1 to M12, Oper and DataCzas.
 * Static methods read the table into a DataSet or DataTable through the shared baza handle and
 * turn rows into objects with DataRow2AMSezon. Instance methods insert, update and delete the row
 * named by the object's own key. SetBaza and SetUprawnienia must run before any of these: every
 * query goes through baza, and every write reads the login from upr.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Infra.Bezpieczenstwo;
using Infra.Standardy;
using Infra.Uchwyty;
using Infra.Transakcje;
using Infra.Bazy;
using Infra.Xml;
using Infra.Formy;

namespace Infra.Zentenor
{
    [InitDb]
    [InitUpr]
    public class AMSezon: IKlasaDziedzinowa
    {
        /// <summary>
        /// Shared by every instance and static method. It stays null until SetBaza runs, so any
        /// query made before then throws a NullReferenceException.
        /// </summary>
        private static DostepBd baza; 
        /// <summary>
        /// Source of the login that Dopisz and Modyfikuj write into Oper. It must be set through
        /// SetUprawnienia before any write.
        /// </summary>
        private static Uprawnienia upr; 

        public static void SetBaza(DostepBd baza1)
        {
            baza = baza1; 
        }

        public static void SetUprawnienia(Uprawnienia upr1)
        {
            upr=upr1; 
        }

        /// <summary>
        /// These initializers are what the parameterless constructor leaves in place.
        /// DataRow2AMSezon keeps them for any column that is missing or fails to parse, so rok
        /// stays 0 and m1 stays false rather than becoming null.
        /// </summary>
        public int? rok = 0; 
        public int? kRST = 0; 
        public string nrInw = ""; 
        public int? iloMies = 0; 
        public bool? m1 = false; 
        public bool? m2 = false; 
        public bool? m3 = false; 
        public bool? m4 = false; 
        public bool? m5 = false; 
        public bool? m6 = false; 
        public bool? m7 = false; 
        public bool? m8 = false; 
        public bool? m9 = false; 
        public bool? m10 = false; 
        public bool? m11 = false; 
        public bool? m12 = false; 
        public string oper = ""; 
        public DateTime? dataCzas= DateTime.MinValue; 
        
        /// <summary>
        /// Copies every argument as given, nulls included; no value is checked or defaulted.
        /// </summary>
        public AMSezon(int? rok, int? kRST, string nrInw, int? iloMies, bool? m1, bool? m2, bool? m3, bool? m4, bool? m5, bool? m6, bool? m7, bool? m8, bool? m9, bool? m10, bool? m11, bool? m12, string oper, DateTime? dataCzas)
        {
            this.rok = rok; 
            this.kRST = kRST; 
            this.nrInw = nrInw; 
            this.iloMies = iloMies; 
            this.m1 = m1; 
            this.m2 = m2; 
            this.m3 = m3; 
            this.m4 = m4; 
            this.m5 = m5; 
            this.m6 = m6; 
            this.m7 = m7; 
            this.m8 = m8; 
            this.m9 = m9; 
            this.m10 = m10; 
            this.m11 = m11; 
            this.m12 = m12; 
            this.oper = oper; 
            this.dataCzas = dataCzas; 
        }
        public AMSezon()
        {
        }

        public static DataSet DajWszystko(DataSet ds) 
        {
            // Fills, or adds, a table named "AMSezon" in the caller's DataSet and returns that
            // same DataSet.
            baza.PolDajDS_DA("select rok, kRST, nrInw, iloMies, m1, m2, m3, m4, m5, m6, m7, m8, m9, m10, m11, m12, oper, dataCzas" + 
                " from AMSezon",
                "AMSezon", ds);
            // The composite key lets callers look rows up by the three key values with Rows.Find.
            // The lookup by "Rok" also finds a column named "rok", because DataColumnCollection
            // falls back to a case-insensitive match.
            ds.Tables["AMSezon"].PrimaryKey = new DataColumn[] { ds.Tables["AMSezon"].Columns["Rok"], ds.Tables["AMSezon"].Columns["KRST"], ds.Tables["AMSezon"].Columns["NrInw"] };
            return ds; 
        }

        public static AMSezon DajObiekt(int? rok, int? kRST, string nrInw)
        {
            // Each parameter is a triple of value, DbType and size. For example, nrInw "AB12" is
            // sent as AnsiString with size 4, while a null rok is sent as DBNull with size 1.
            DataTable dt = baza.PolDajDT_DA("select rok, kRST, nrInw, iloMies, m1, m2, m3, m4, m5, m6, m7, m8, m9, m10, m11, m12, oper, dataCzas" + 
                " from AMSezon where Rok=@0 AND KRST=@1 AND NrInw=@2",
                rok==null ? (object) DBNull.Value : rok, DbType.Int32, rok==null ? 1 : 4,
kRST==null ? (object) DBNull.Value : kRST, DbType.Int32, kRST==null ? 1 : 4,
 (object) nrInw?? DBNull.Value,  DbType.AnsiString, nrInw==null ? 1 : nrInw.Length); 
            // Only the first matching row is used. When nothing matches, the result is null rather
            // than an exception.
            if (dt.Rows.Count > 0)
            {
                return DataRow2AMSezon(dt.Rows[0]); 
            }
            else
            {
                return null; 
            }
        }

        public static bool CzyIstnieje(int? rok, int? kRST, string nrInw)
        {
            // Same key parameters as DajObiekt, but only the count is fetched. Any count above
            // zero means the row exists.
            return baza.PolDajInt("select count(*) from AMSezon where Rok=@0 AND KRST=@1 AND NrInw=@2",
                rok==null ? (object) DBNull.Value : rok, DbType.Int32, rok==null ? 1 : 4,
kRST==null ? (object) DBNull.Value : kRST, DbType.Int32, kRST==null ? 1 : 4,
 (object) nrInw?? DBNull.Value,  DbType.AnsiString, nrInw==null ? 1 : nrInw.Length) > 0;
        }

        public bool Dopisz()
        {
            // Oper is taken from upr.Login, and DataCzas comes from the server's GetDate(). The
            // object's own oper and dataCzas fields are not written by this insert.
            baza.PolBezW("insert into AMSezon(Rok, KRST, NrInw, IloMies, M1, M2, M3, M4, M5, M6, M7, M8, M9, M10, M11, M12, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, @6, @7, @8, @9, @10, @11, @12, @13, @14, @15, @16, GetDate())",
                rok==null ? (object) DBNull.Value : rok, DbType.Int32, rok==null ? 1 : 4,
kRST==null ? (object) DBNull.Value : kRST, DbType.Int32, kRST==null ? 1 : 4,
 (object) nrInw?? DBNull.Value,  DbType.AnsiString, nrInw==null ? 1 : nrInw.Length,
iloMies==null ? (object) DBNull.Value : iloMies, DbType.Int32, iloMies==null ? 1 : 4,
m1==null ? (object) DBNull.Value : m1, DbType.Boolean, 1,
m2==null ? (object) DBNull.Value : m2, DbType.Boolean, 1,
m3==null ? (object) DBNull.Value : m3, DbType.Boolean, 1,
m4==null ? (object) DBNull.Value : m4, DbType.Boolean, 1,
m5==null ? (object) DBNull.Value : m5, DbType.Boolean, 1,
m6==null ? (object) DBNull.Value : m6, DbType.Boolean, 1,
m7==null ? (object) DBNull.Value : m7, DbType.Boolean, 1,
m8==null ? (object) DBNull.Value : m8, DbType.Boolean, 1,
m9==null ? (object) DBNull.Value : m9, DbType.Boolean, 1,
m10==null ? (object) DBNull.Value : m10, DbType.Boolean, 1,
m11==null ? (object) DBNull.Value : m11, DbType.Boolean, 1,
m12==null ? (object) DBNull.Value : m12, DbType.Boolean, 1,
 (object) upr.Login,  DbType.AnsiString, upr.Login.Length
                 ); 
            // The result is true whenever PolBezW returns without throwing.
            return true; 
        }

        public bool Modyfikuj()
        {
            // The row is located by the object's current key fields (@17 to @19), and the same
            // values are written back into the key columns. An object therefore updates only its
            // own row and cannot move that row to a different key this way.
            baza.PolBezW("update AMSezon set Rok=@0, KRST=@1, NrInw=@2, IloMies=@3, M1=@4, M2=@5, M3=@6, M4=@7, M5=@8, M6=@9, M7=@10, M8=@11, M9=@12, M10=@13, M11=@14, M12=@15, Oper=@16, DataCzas=GetDate() where Rok=@17 and KRST=@18 and NrInw=@19",
                rok==null ? (object) DBNull.Value : rok, DbType.Int32, rok==null ? 1 : 4,
kRST==null ? (object) DBNull.Value : kRST, DbType.Int32, kRST==null ? 1 : 4,
 (object) nrInw?? DBNull.Value,  DbType.AnsiString, nrInw==null ? 1 : nrInw.Length,
iloMies==null ? (object) DBNull.Value : iloMies, DbType.Int32, iloMies==null ? 1 : 4,
m1==null ? (object) DBNull.Value : m1, DbType.Boolean, 1,
m2==null ? (object) DBNull.Value : m2, DbType.Boolean, 1,
m3==null ? (object) DBNull.Value : m3, DbType.Boolean, 1,
m4==null ? (object) DBNull.Value : m4, DbType.Boolean, 1,
m5==null ? (object) DBNull.Value : m5, DbType.Boolean, 1,
m6==null ? (object) DBNull.Value : m6, DbType.Boolean, 1,
m7==null ? (object) DBNull.Value : m7, DbType.Boolean, 1,
m8==null ? (object) DBNull.Value : m8, DbType.Boolean, 1,
m9==null ? (object) DBNull.Value : m9, DbType.Boolean, 1,
m10==null ? (object) DBNull.Value : m10, DbType.Boolean, 1,
m11==null ? (object) DBNull.Value : m11, DbType.Boolean, 1,
m12==null ? (object) DBNull.Value : m12, DbType.Boolean, 1,
 (object) upr.Login,  DbType.AnsiString, upr.Login.Length,
rok==null ? (object) DBNull.Value : rok, DbType.Int32, rok==null ? 1 : 4,
kRST==null ? (object) DBNull.Value : kRST, DbType.Int32, kRST==null ? 1 : 4,
 (object) nrInw?? DBNull.Value,  DbType.AnsiString, nrInw==null ? 1 : nrInw.Length
                 ); 
            return true; 
        }
        public bool Usun()
        {
            // The connection is opened here in every case. Commit, rollback and closing happen in
            // this method only when OtworzTransakcje returned true; otherwise they are left to
            // whoever opened the outer transaction.
            baza.OtworzPolaczenie(); 
            bool czyTransakcja = baza.OtworzTransakcje(); 
            oper = upr.Login; 
            dataCzas = DateTime.Now; 
            try
            {
                // Stamps the row with the current login and server time before it is removed. Both
                // statements run inside the same transaction when one is open.
                Modyfikuj();
                baza.PolBezW("delete from AMSezon where Rok=@0 and KRST=@1 and NrInw=@2 ", 
                    rok==null ? (object) DBNull.Value : rok, DbType.Int32, rok==null ? 1 : 4,
kRST==null ? (object) DBNull.Value : kRST, DbType.Int32, kRST==null ? 1 : 4,
 (object) nrInw?? DBNull.Value,  DbType.AnsiString, nrInw==null ? 1 : nrInw.Length); 
                // Commits and closes only when this method opened the transaction.
                if (czyTransakcja)
                {
                    baza.ZamknijTransakcje(true);
                    baza.ZamknijPolaczenie();
                }
            }
            catch (Exception e)
            {
                // Rolls back the stamp and the delete together, then passes the exception on to
                // the caller.
                if (czyTransakcja)
                {
                    baza.ZamknijTransakcje(false);
                    baza.ZamknijPolaczenie();
                }
                throw e; 
            }
            return true;
        }
        public static AMSezon DataRow2AMSezon(DataRow dr)
        {
            try
            {
                // Each field is read in its own try block. A column that is absent, or a value
                // that does not parse, leaves only that field at its initializer default while the
                // other fields still load.
                AMSezon c = new AMSezon(); 
                try
                {
                    // The value is parsed from its string form. For example, an int cell 2021
                    // becomes "2021" and then 2021, and a DBNull cell gives null.
                    c.rok = dr.IsNull("Rok") ? (int?) null : int.Parse(dr["Rok"].ToString());
                }
                catch
                {
                }
                try
                {
                    c.kRST = dr.IsNull("KRST") ? (int?) null : int.Parse(dr["KRST"].ToString());
                }
                catch
                {
                }
                try
                {
                    c.nrInw = dr.IsNull("NrInw") ? null : (string)dr["NrInw"].ToString();
                }
                catch
                {
                }
                try
                {
                    c.iloMies = dr.IsNull("IloMies") ? (int?) null : int.Parse(dr["IloMies"].ToString());
                }
                catch
                {
                }
                try
                {
                    // bool.Parse accepts the string form of a boolean cell. A true cell gives
                    // "True", which parses to true.
                    c.m1 = dr.IsNull("M1") ? (bool?) null : bool.Parse(dr["M1"].ToString());
                }
                catch
                {
                }
                try
                {
                    c.m2 = dr.IsNull("M2") ? (bool?) null : bool.Parse(dr["M2"].ToString());
                }
                catch
                {
                }
                try
                {
                    c.m3 = dr.IsNull("M3") ? (bool?) null : bool.Parse(dr["M3"].ToString());
                }
                catch
                {
                }
                try
                {
                    c.m4 = dr.IsNull("M4") ? (bool?) null : bool.Parse(dr["M4"].ToString());
                }
                catch
                {
                }
                try
                {
                    c.m5 = dr.IsNull("M5") ? (bool?) null : bool.Parse(dr["M5"].ToString());
                }
                catch
                {
                }
                try
                {
                    c.m6 = dr.IsNull("M6") ? (bool?) null : bool.Parse(dr["M6"].ToString());
                }
                catch
                {
                }
                try
                {
                    c.m7 = dr.IsNull("M7") ? (bool?) null : bool.Parse(dr["M7"].ToString());
                }
                catch
                {
                }
                try
                {
                    c.m8 = dr.IsNull("M8") ? (bool?) null : bool.Parse(dr["M8"].ToString());
                }
                catch
                {
                }
                try
                {
                    c.m9 = dr.IsNull("M9") ? (bool?) null : bool.Parse(dr["M9"].ToString());
                }
                catch
                {
                }
                try
                {
                    c.m10 = dr.IsNull("M10") ? (bool?) null : bool.Parse(dr["M10"].ToString());
                }
                catch
                {
                }
                try
                {
                    c.m11 = dr.IsNull("M11") ? (bool?) null : bool.Parse(dr["M11"].ToString());
                }
                catch
                {
                }
                try
                {
                    c.m12 = dr.IsNull("M12") ? (bool?) null : bool.Parse(dr["M12"].ToString());
                }
                catch
                {
                }
                try
                {
                    c.oper = dr.IsNull("Oper") ? null : (string)dr["Oper"].ToString();
                }
                catch
                {
                }
                try
                {
                    // DateTime.ToString and DateTime.Parse both use the current culture here, so
                    // the string round-trips within the same thread culture.
                    c.dataCzas = dr.IsNull("DataCzas") ? (DateTime?) null : DateTime.Parse(dr["DataCzas"].ToString());
                }
                catch
                {
                }
                return c; 
            }
            catch
            {
                return null; 
            }
        }

        public static int SzukajPozWDT(AMSezon x, DataTable dt)
        {
            if (x != null)
            {
                int i = 0; 
                // This is a linear scan that compares string forms of the key. With rok 2021, kRST
                // 5 and nrInw "AB12", a row matches when its cells read "2021", "5" and "AB12". A
                // null key field becomes "", which matches a DBNull cell because DBNull also
                // prints as "".
                while (i<dt.Rows.Count && 
                    !(dt.Rows[i]["Rok"].ToString() == x.rok.ToString() &&
      dt.Rows[i]["KRST"].ToString() == x.kRST.ToString() &&
      dt.Rows[i]["NrInw"].ToString() == (x.nrInw ?? "")
                 )) i++; 
                // Gives the index of the first matching row, or -1 when the scan passed every row
                // or x is null.
                if (i != dt.Rows.Count)
                    return i; 
                else 
                    return -1; 
            }
            else
                return -1; 
        } 

        public static AMSezon SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt)
        {
            try
            {
                // Finds the first row whose named column, compared in string form, equals
                // wartKolumny. A column name absent from dt throws inside the loop, and the catch
                // turns that into null.
                int i = 0; 
                while (i < dt.Rows.Count && dt.Rows[i][nazwaKolumny].ToString() != wartKolumny) i++;
                if (i == dt.Rows.Count)
                {
                    return null; 
                }
                else
                {
                    // The matched row is converted with DataRow2AMSezon. A row with unparsable
                    // fields still yields an object, with those fields left at their defaults.
                    return DataRow2AMSezon(dt.Rows[i]); 
                }
            }
            catch
            {
                return null; 
            }
        } 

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


    }
}
