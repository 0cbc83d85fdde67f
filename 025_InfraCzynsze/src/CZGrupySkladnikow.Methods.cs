/*
 * Maps rows of the CZGrupySkladnikow table, keyed by a one-character group type plus a group code,
 * to objects and back. Static setters store a shared database access object and permission set
 * that the queries and writes use, so SetBaza and SetUprawnienia must run before the other
 * members. Reads go through DajWszystko, DajObiekt and CzyIstnieje, and DataRow2CZGrupySkladnikow
 * turns each row into an object. Writes stamp the current login and the server time. The
 * IKlasaDziedzinowa members address a record by a text key that holds both key parts, separated by
 * a newline.
 */
using System;
using System.Data;
using Infra.Standardy;
using Infra.Bazy;
using Infra.Formy;

namespace Infra.Czynsze
{
[InitDb]
[InitUpr]
public class CZGrupySkladnikow : IKlasaDziedzinowa
{
    public char? typGrupy;
    public string grupaSkladnikow;
    public string nzGrupy;
    public string oper;
    public DateTime? dataCzas;

    #region OBSŁUGA ZBIORÓW METODY STATYCZNE
    private static DostepBd baza;
    public static void SetBaza(DostepBd baza1)
    {
        baza = baza1;
    }

    /// <summary>
    /// Dopisz, Modyfikuj and Usun read Login from this, so it must be set before any write.
    /// </summary>
    private static Infra.Bezpieczenstwo.Uprawnienia upr;
    public static void SetUprawnienia(Infra.Bezpieczenstwo.Uprawnienia upr1)
    {
        upr = upr1;
    }
    #endregion OBSŁUGA ZBIORÓW METODY STATYCZNE

        #region UTWORZENIE
    
        public CZGrupySkladnikow(char? typGrupy, string grupaSkladnikow, string nzGrupy, string oper, DateTime? dataCzas)
        {
            this.typGrupy = typGrupy;
            this.grupaSkladnikow = grupaSkladnikow;
            this.nzGrupy = nzGrupy;
            this.oper = oper;
            this.dataCzas = dataCzas;
        }

        public CZGrupySkladnikow()
        {

        }
        #endregion

        #region OPERACJE BAZODANOWE
    
        public static DataSet DajWszystko(DataSet ds)
        {
            baza.
PolDajDS_DA("select typGrupy, grupaSkladnikow, nzGrupy, oper, dataCzas from CZGrupySkladnikow"
    , "CZGrupySkladnikow", ds);
            // Sets the composite key so rows can be found with Rows.Find. Column lookup by name
            // falls back to a case-insensitive match, so TypGrupy finds the selected typGrupy
            // column. Setting the key throws if the loaded rows hold duplicate key pairs.
            ds.Tables["CZGrupySkladnikow"].PrimaryKey = new DataColumn[] { ds.Tables["CZGrupySkladnikow"].Columns["TypGrupy"], ds.Tables["CZGrupySkladnikow"].Columns["GrupaSkladnikow"] };
            return ds;
        }

        public static CZGrupySkladnikow DajObiekt(char? typGrupy,string grupaSkladnikow)
        {
        // Each parameter is passed as value, DbType and size. A null key part is sent as DBNull,
        // and a string's size is its length, or 1 when it is null. Only the first row found is
        // mapped, and with no match the method returns null.
        DataTable dt = baza.PolDajDT_DA("select typGrupy, grupaSkladnikow, nzGrupy, oper, dataCzas from CZGrupySkladnikow where TypGrupy=@0 AND GrupaSkladnikow=@1"
    ,typGrupy.HasValue ? typGrupy : (object)DBNull.Value, System.Data.DbType.StringFixedLength, typGrupy.HasValue ? 1 : 1
    ,grupaSkladnikow ?? (object)DBNull.Value, System.Data.DbType.AnsiString, grupaSkladnikow == null ? 1 : grupaSkladnikow.Length

);
            CZGrupySkladnikow wyn = null;
            if (dt.Rows.Count > 0) wyn = DataRow2CZGrupySkladnikow(dt.Rows[0]);
            return wyn;
        }

        public static bool CzyIstnieje(char? typGrupy,string grupaSkladnikow)
        {
        // Returns true when at least one row has this key pair; no row data is loaded.
        return (baza.
            PolDajInt("select count(*) from CZGrupySkladnikow where TypGrupy=@0 AND GrupaSkladnikow=@1"
     ,typGrupy.HasValue ? typGrupy : (object)DBNull.Value, System.Data.DbType.StringFixedLength, typGrupy.HasValue ? 1 : 1
    ,grupaSkladnikow ?? (object)DBNull.Value, System.Data.DbType.AnsiString, grupaSkladnikow == null ? 1 : grupaSkladnikow.Length

)>0);


        }


        public bool Dopisz()
        {

            // The oper and dataCzas fields are not written: Oper comes from upr.Login and DataCzas
            // from the server's GetDate(). Returns true whenever PolBezW returns without throwing.
            baza.PolBezW("insert into CZGrupySkladnikow(TypGrupy, GrupaSkladnikow, NzGrupy, Oper, DataCzas) values (@0, @1, @2, @3, GetDate())"
    ,typGrupy.HasValue ? typGrupy : (object)DBNull.Value, System.Data.DbType.StringFixedLength, typGrupy.HasValue ? 1 : 1
    ,grupaSkladnikow ?? (object)DBNull.Value, System.Data.DbType.AnsiString, grupaSkladnikow == null ? 1 : grupaSkladnikow.Length
    ,nzGrupy ?? (object)DBNull.Value, System.Data.DbType.AnsiString, nzGrupy==null?1:nzGrupy.Length
    ,upr.Login, System.Data.DbType.AnsiString, upr.Login.Length   

);
            return true;
        }


        public bool Modyfikuj()
        {
            
                    // SET and WHERE take the same key values, so the row is found by its current
                    // key and in effect only NzGrupy, Oper and DataCzas change. This method cannot
                    // move a record to a different key.
                    baza.PolBezW("update CZGrupySkladnikow set TypGrupy=@0, GrupaSkladnikow=@1, NzGrupy=@2, Oper=@3, DataCzas=GetDate() where TypGrupy=@4 and GrupaSkladnikow=@5"
    ,typGrupy.HasValue ? typGrupy : (object)DBNull.Value, System.Data.DbType.StringFixedLength, typGrupy.HasValue ? 1 : 1
    ,grupaSkladnikow ?? (object)DBNull.Value, System.Data.DbType.AnsiString, grupaSkladnikow == null ? 1 : grupaSkladnikow.Length
    ,nzGrupy ?? (object)DBNull.Value, System.Data.DbType.AnsiString, nzGrupy==null?1:nzGrupy.Length
    ,upr.Login, System.Data.DbType.AnsiString, upr.Login.Length   
    ,typGrupy.HasValue ? typGrupy : (object)DBNull.Value, System.Data.DbType.StringFixedLength, typGrupy.HasValue ? 1 : 1
    ,grupaSkladnikow ?? (object)DBNull.Value, System.Data.DbType.AnsiString, grupaSkladnikow == null ? 1 : grupaSkladnikow.Length

);
             return true;
        }


        public bool Usun()
        {
            // The row is first re-saved through Modyfikuj, which records the deleting login and
            // the server time, and is then deleted. Commit or rollback and closing the connection
            // happen here only when OtworzTransakcje returned true; otherwise this method does not
            // do them.
            baza.OtworzPolaczenie();
            bool otwTr = baza.OtworzTransakcje();
            oper = upr.Login; dataCzas = DateTime.Now; 
            try
            {
             this.Modyfikuj();
   baza.PolBezW("delete from CZGrupySkladnikow where TypGrupy=@0 and GrupaSkladnikow=@1 "
    ,typGrupy.HasValue ? typGrupy : (object)DBNull.Value, System.Data.DbType.StringFixedLength, typGrupy.HasValue ? 1 : 1
    ,grupaSkladnikow ?? (object)DBNull.Value, System.Data.DbType.AnsiString, grupaSkladnikow == null ? 1 : grupaSkladnikow.Length

);
            if (otwTr) { baza.ZamknijTransakcje(true); baza.ZamknijPolaczenie(); }

            }
            catch (Exception exc)
            {
           // A transaction opened here is rolled back before the exception is rethrown.
           if (otwTr) { baza.ZamknijTransakcje(false); baza.ZamknijPolaczenie(); } throw exc;
                
            }
            return true;
        }

        #endregion

        #region CZYTANIE Z DataRow i DGV

        public static CZGrupySkladnikow DataRow2CZGrupySkladnikow(System.Data.DataRow dr)
        {
            try
            {
            CZGrupySkladnikow x = new CZGrupySkladnikow();                     
            // Each field is read in its own try, so a value that fails to convert leaves that
            // field null while the others are still filled. Only the first character of TypGrupy
            // is kept, and an empty value leaves it null.
            try {  x.typGrupy = dr.IsNull("TypGrupy")?null:(char?)dr["TypGrupy"].ToString()[0]; }  catch { }
            try {  x.grupaSkladnikow = dr.IsNull("GrupaSkladnikow")?null:dr["GrupaSkladnikow"].ToString(); }  catch { }
            try {  x.nzGrupy = dr.IsNull("NzGrupy")?null:dr["NzGrupy"].ToString(); }  catch { }
            try {  x.oper = dr.IsNull("Oper")?null:dr["Oper"].ToString(); }  catch { }
            // DataCzas goes through its text form and DateTime.Parse, which uses the current
            // culture.
            try {  x.dataCzas = dr.IsNull("DataCzas")?null:(DateTime?)DateTime.Parse(dr["DataCzas"].ToString()); }  catch { }
            return x;
            }
            catch { return null; }
        }


        #endregion

        #region OPERACJE NA KOLEKCJACH

        public static int SzukajPozWDT(CZGrupySkladnikow x, DataTable dt)
        {
            if(x != null)
            {
                int i = 0;
                while (i < dt.Rows.Count && (dt.Rows[i]["TypGrupy"].ToString() != x.typGrupy.ToString() || dt.Rows[i]["GrupaSkladnikow"].ToString() != x.grupaSkladnikow.ToString())) i++;
                if (i != dt.Rows.Count) return i;
                else return -1;
            }
            else return -1;
        }
        
        public static CZGrupySkladnikow SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt)
        {
            try {
                int i = 0;
                while (i < dt.Rows.Count && dt.Rows[i][nazwaKolumny].ToString() != wartKolumny) i++;
                if (i != dt.Rows.Count)
                    return DataRow2CZGrupySkladnikow(dt.Rows[i]);
                else return null;
            }
            catch { return null; }
        }

#endregion
#region IKlasaDziedziona
    public IKlasaDziedzinowa I_PobierzObiekt(string klucz)
        {
            // The key has the form I_DajKlucz builds: type character, newline, group code.
            // tmp[0][0] takes the type back as a char.
            String[] tmp = klucz.Split('\n');
            return DajObiekt(tmp[0][0], tmp[1]);
        }
	    public bool I_SprawdzPoprawnosc(string klucz)
        {
            String[] tmp = klucz.Split('\n');
            return CzyIstnieje(tmp[0][0], tmp[1]);
        }
		public string I_PobierzOpis(string klucz)
        {
            String[] tmp = klucz.Split('\n');
            // The result of DajObiekt is used directly, so the key must refer to an existing row.
            return DajObiekt(tmp[0][0], tmp[1]).nzGrupy;
        }
		public string I_DajKlucz()
        {
            // A null typGrupy gives an empty first part. For 'K' and "01" the key is "K", a
            // newline, then "01".
            return typGrupy.ToString() + "\n" + grupaSkladnikow;
        }
#endregion
    }
}
