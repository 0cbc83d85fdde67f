/*
 * Maps rows of the MDTRatyWITD table to objects and back, with the same key (nrDec, nrRaty), the
 * same static DostepBd and Uprawnienia that must be set first, and the same SQL shapes as
 * MDTRatyW. Unlike that class, objects start with "", 0 and DateTime.MinValue rather than null.
 * Inserts and updates stamp Oper with the login and DataCzas with the server time. Deletes stamp
 * and then delete inside a transaction closed here only if this call opened it. The paid total is
 * spread over installments by subtracting the share actually written.
 */
using System;
using System.Data;
using System.Data.SqlClient;

using Infra.Formy;
using Infra.Obiekty;
using Infra.Bazy;
using Infra.Standardy;
using Infra.Bezpieczenstwo;



namespace Infra.Mandaty
{
    [InitDb]
    [InitUpr]
    public class MDTRatyWITD : IKlasaDziedzinowa
    {
        //zmienne
        public string nrDec;
        /// <summary>
        /// Key part paired with nrDec in every WHERE clause and in the DataTable primary key.
        /// </summary>
        public int? nrRaty;
        public decimal? kwotaRaty;
        public DateTime? dataRaty;
        public string oper;
        public DateTime? dataCzas;


        //baza, uprawnienia itpitp
        private static DostepBd baza;
        /// <summary>
        /// Static and shared by all instances; null until SetUprawnienia runs, so writes that read
        /// upr.Login throw before then.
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
        /// Every field ends with the argument's value, nulls included; the defaults above it do not
        /// survive.
        /// </summary>
        public MDTRatyWITD(string nrDec, int? nrRaty, decimal? kwotaRaty, DateTime? dataRaty, string oper, DateTime? dataCzas)
        {
            //wartosci domysle dla zmiennych
            this.nrDec = "";
            this.nrRaty = 0;
            this.kwotaRaty = 0;
            this.dataRaty = DateTime.MinValue;
            this.oper = "";
            this.dataCzas = DateTime.MinValue;

            //pobranie zmiennch z argumentow
            this.nrDec=nrDec;
            this.nrRaty=nrRaty;
            this.kwotaRaty=kwotaRaty;
            this.dataRaty=dataRaty;
            this.oper=oper;
            this.dataCzas=dataCzas;
        }

        /// <summary>
        /// These non-null defaults are what DataRow2MDTRatyWITD keeps for a column it cannot read.
        /// </summary>
        public MDTRatyWITD()
        {
            //wartosci domyslne zmiennych
            this.nrDec = "";
            this.nrRaty = 0;
            this.kwotaRaty = 0;
            this.dataRaty = DateTime.MinValue;
            this.oper = "";
            this.dataCzas = DateTime.MinValue;
        }

        public static DataSet DajWszystko(DataSet ds)
        {
            baza.PolDajDS_DA("select nrDec, nrRaty, kwotaRaty, dataRaty, oper, dataCzas from MDTRatyWITD",
            "MDTRatyWITD", ds);
            // Column lookup falls back to case-insensitive matching, so NrDec finds the selected
            // nrDec column; duplicate key pairs among the rows make this throw.
            ds.Tables["MDTRatyWITD"].PrimaryKey = new DataColumn[] {ds.Tables["MDTRatyWITD"].Columns["NrDec"],ds.Tables["MDTRatyWITD"].Columns["NrRaty"]};
            return ds;
        }

        public static MDTRatyWITD DajObiekt(string nrDec, int? nrRaty)
        {
        // Each parameter is value, DbType, size: DBNull with size 1 for null, string length for
        // nrDec, 4 for the int.
        DataTable dt = baza.PolDajDT_DA(
            "select nrDec, nrRaty, kwotaRaty, dataRaty, oper, dataCzas from MDTRatyWITD where NrDec=@0 AND NrRaty=@1"


            ,nrDec == null ? (object)DBNull.Value:(object)nrDec, System.Data.DbType.AnsiString, nrDec == null ? 1 : nrDec.Length , nrRaty == null ? (object)DBNull.Value :
                    (object)nrRaty, System.Data.DbType.Int32, nrRaty == null? 1:4
            
            );
        MDTRatyWITD x = null;
        if (dt.Rows.Count > 0) x = DataRow2MDTRatyWITD(dt.Rows[0]);

        return x;
        }



/// <summary>
/// True when at least one row has this key; a null key part never matches in SQL, so it gives
/// false.
/// </summary>
public static bool CzyIstnieje(string nrDec, int? nrRaty)
{return baza.PolDajInt(
"select count(*) from MDTRatyWITD where NrDec=@0 AND NrRaty=@1"


, nrDec == null ? (object)DBNull.Value:(object)nrDec, System.Data.DbType.AnsiString, nrDec == null ? 1 : nrDec.Length , nrRaty == null ? (object)DBNull.Value :
        (object)nrRaty, System.Data.DbType.Int32, nrRaty == null? 1:4

) > 0;
}


public bool Dopisz()
{
// Oper always comes from upr.Login and DataCzas from GetDate(), whatever the object holds.
baza.PolBezW(
"insert into MDTRatyWITD(NrDec, NrRaty, KwotaRaty, DataRaty, Oper, DataCzas) values (@0, @1, @2, @3, @4, GetDate())"


,  nrDec == null ? (object)DBNull.Value:(object)nrDec
, System.Data.DbType.AnsiString,   nrDec == null ? 1 : nrDec.Length, nrRaty == null ? (object)DBNull.Value :
        (object)nrRaty, System.Data.DbType.Int32, nrRaty == null? 1:4,   new DecimalParameter( kwotaRaty == null ? (object)DBNull.Value :
        (object)kwotaRaty, 10, 2), System.Data.DbType.Decimal, 5   
, dataRaty == null ? (object)DBNull.Value :(object)dataRaty
, System.Data.DbType.DateTime, dataRaty == null ? 1 : 4
,
upr.Login , System.Data.DbType.AnsiString, upr.Login.Length
);
return true;
}

public bool Modyfikuj()
  {
// The WHERE uses the same fields as the SET, so the updated row is the one whose key the object
// holds now.
baza.PolBezW(
"update MDTRatyWITD set NrDec=@0, NrRaty=@1, KwotaRaty=@2, DataRaty=@3, Oper=@4, DataCzas=GetDate() where NrDec=@5 and NrRaty=@6"


,  nrDec == null ? (object)DBNull.Value:(object)nrDec
, System.Data.DbType.AnsiString,   nrDec == null ? 1 : nrDec.Length, nrRaty == null ? (object)DBNull.Value :
        (object)nrRaty, System.Data.DbType.Int32, nrRaty == null? 1:4,   new DecimalParameter( kwotaRaty == null ? (object)DBNull.Value :
        (object)kwotaRaty, 10, 2), System.Data.DbType.Decimal, 5   
, dataRaty == null ? (object)DBNull.Value :(object)dataRaty
, System.Data.DbType.DateTime, dataRaty == null ? 1 : 4
,
upr.Login , System.Data.DbType.AnsiString, upr.Login.Length
,
 nrDec == null ? (object)DBNull.Value:(object)nrDec
, System.Data.DbType.AnsiString,   nrDec == null ? 1 : nrDec.Length, nrRaty == null ? (object)DBNull.Value :
        (object)nrRaty, System.Data.DbType.Int32, nrRaty == null? 1:4

);
return true;
  }

public bool Usun()
{
baza.OtworzPolaczenie();
// r_t decides whether this method also commits or rolls back and closes the connection.
bool r_t = baza.OtworzTransakcje();

oper = upr.Login;
// Changes only this object; the database timestamp comes from GetDate() in Modyfikuj.
dataCzas = DateTime.Now;

try
{
// Stamp and delete run in one transaction, so a failing delete also undoes the stamp.
Modyfikuj();
baza.PolBezW(
"delete from MDTRatyWITD where NrDec=@0 and NrRaty=@1 "


,  nrDec == null ? (object)DBNull.Value:(object)nrDec
, System.Data.DbType.AnsiString,   nrDec == null ? 1 : nrDec.Length, nrRaty == null ? (object)DBNull.Value :
        (object)nrRaty, System.Data.DbType.Int32, nrRaty == null? 1:4

);
if (r_t) { baza.ZamknijTransakcje(true); baza.ZamknijPolaczenie(); }
}
catch (Exception bd)
{
  // Rolls back, closes, then rethrows the caught exception.
  if  (r_t) { baza.ZamknijTransakcje(false); baza.ZamknijPolaczenie(); }
  throw bd;
}
return true;

}



//konwersja data row to moj-obiekt x
public static MDTRatyWITD DataRow2MDTRatyWITD(DataRow dr)
{
try
{
MDTRatyWITD x = new MDTRatyWITD();

// Column reads are isolated: a failed parse keeps the constructor default, e.g. 0 for nrRaty,
// while a database NULL sets the field to null.
try
{
x.nrDec = dr.IsNull("NrDec")?null:dr["NrDec"].ToString();
}
catch { }
try
{
x.nrRaty = dr.IsNull("NrRaty")?null:(int?)int.Parse(dr["NrRaty"].ToString());
}
catch { }
try
{
x.kwotaRaty = dr.IsNull("KwotaRaty")?null:(decimal?)decimal.Parse(dr["KwotaRaty"].ToString());
}
catch { }
try
{
x.dataRaty = dr.IsNull("DataRaty")?null:(DateTime?)DateTime.Parse(dr["DataRaty"].ToString());
}
catch { }
try
{
x.oper = dr.IsNull("Oper")?null:dr["Oper"].ToString();
}catch { }
try
{
x.dataCzas = dr.IsNull("DataCzas")?null:(DateTime?)DateTime.Parse(dr["DataCzas"].ToString());
}
catch { }









return x;
}
catch {
     return null; }
}

//szukanie pozycji w dataTable po wszystkich polach glownego KLUCZA
public static int SzukajPozWDT(MDTRatyWITD x, DataTable dt)
{
if (x != null)
{
int i=0;
// Linear scan on text forms of nrDec and nrRaty; a null nrRaty prints "", matching a DBNull cell.
for ( ; i<dt.Rows.Count && (
dt.Rows[i]["NrDec"].ToString()
!=
x.nrDec.ToString()
||
dt.Rows[i]["NrRaty"].ToString()
!=
x.nrRaty.ToString()
); i++);

            // Returns the matching index, or -1 for no match or a null x.
            if (i != dt.Rows.Count)
                return i;
            else
                return -1;
}
else

return -1;

}


//szukanie pozycji w dataTable po wclasce, ktora jest rozwazana jako glowny index (ale nie klucz)
public static MDTRatyWITD SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt)
{
// A bad column name or any other exception gives null, the same as not found.
try
{   
    int i=0;
    // Exact, case-sensitive text comparison; the first matching row wins.
    for ( ; i<dt.Rows.Count && (dt.Rows[i][nazwaKolumny].ToString()!=wartKolumny); i++);

         if(i==dt.Rows.Count)
                 return null;
         else
         return DataRow2MDTRatyWITD(dt.Rows[i]);
}
catch { return null; }

}






        //funkcjonalnosc IKlasaDziedzinowa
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


        //metody na uzytek raty decyzji
        public static System.Data.DataSet DajWszystkoDlaDecyzji(System.Data.DataSet ds, string nrDec)
        {
            // The constant "0.0 Zaplacono" adds a Zaplacono column to the table, so the loop below
            // has a place to write each installment's paid share.
            baza.PolDajDS_DA("select nrDec, nrRaty, kwotaRaty, dataRaty, oper, dataCzas, 0.0 Zaplacono from MDTRatyWITD where NrDec=@0 order by nrRaty",
            "MDTRatyWITD", ds, new object[]{ nrDec, System.Data.DbType.String , nrDec.Length});
            ds.Tables["MDTRatyWITD"].PrimaryKey = new DataColumn[] { ds.Tables["MDTRatyWITD"].Columns["NrDec"], ds.Tables["MDTRatyWITD"].Columns["NrRaty"] };
            // Paid total for the decision from MDTDecyzjeWITD, fetched after the rows load.
            decimal zaplacono = MDTDecyzjeWITD.FindByDecisionNumber(nrDec).Zaplacono();
            for (int i = 0; i < ds.Tables["MDTRatyWITD"].Rows.Count; i++)
            {
                // Rows are in nrRaty order: paid 150 against 100, 100, 100 gives 100, 50, 0. With
                // no Max clamp, a negative starting total is written as is into the first row.
                ds.Tables["MDTRatyWITD"].Rows[i]["Zaplacono"] = Math.Min(zaplacono,(decimal)ds.Tables["MDTRatyWITD"].Rows[i]["KwotaRaty"]);
                // Subtracting the share just written keeps the remainder at zero or above when the
                // total starts non-negative: 150, then 50, then 0.
                zaplacono -= (decimal)ds.Tables["MDTRatyWITD"].Rows[i]["Zaplacono"];
            }
            return ds;
        }

            public static DateTime DajDateRatyDoDaty(DateTime data, string nrDec){
                try
                {
                    // Latest installment date up to data; a null nrDec throws while the parameters
                    // are built.
                    return baza.PolDajDateTime("SELECT MAX(r.DataRaty) FROM MDTRatyWITD r WHERE r.DataRaty<=@0 AND r.NrDec=@1",
                        new object[] {data, System.Data.DbType.DateTime, 4, nrDec, System.Data.DbType.String, nrDec.Length});
                }
                catch
                {
                    // Falls back to the current time on any failure.
                    return DateTime.Now;
                }
            }

            public static decimal DajKwoteRatDoDaty(DateTime data, string nrDec)
            {
                try {
                // No installment by that date makes SUM return NULL; "" fails to parse and -1
                // comes back, the same value as for any other failure.
                return decimal.Parse(baza.PolDajDT_DA("SELECT SUM(r.KwotaRaty) FROM MDTRatyWITD r WHERE r.DataRaty<=@0 AND r.NrDec=@1",
                    new object[] { data, System.Data.DbType.DateTime, 4, nrDec, System.Data.DbType.String, nrDec.Length }).Rows[0][0].ToString());
                }
                catch
                {
                    return -1;
                }
            }

            public static bool UsunRatyDecyzji(string nrDec)
            {
                baza.OtworzPolaczenie();
                bool r_t = baza.OtworzTransakcje();

                try
                {
                    // Stamps all of the decision's installments before deleting them in the same
                    // transaction.
                    baza.PolBezW("update MDTRatyWITD set Oper=@0, DataCzas=GetDate() where NrDec=@1", upr.Login, System.Data.DbType.AnsiString, upr.Login.Length, nrDec == null ? (object)DBNull.Value : (object)nrDec, System.Data.DbType.AnsiString, nrDec == null ? 1 : nrDec.Length);
                    baza.PolBezW("delete from MDTRatyWITD where NrDec=@0",nrDec == null ? (object)DBNull.Value : (object)nrDec, System.Data.DbType.AnsiString, nrDec == null ? 1 : nrDec.Length);
                    // Commits and closes only when this call opened the transaction.
                    if (r_t) { baza.ZamknijTransakcje(true); baza.ZamknijPolaczenie(); }
                }
                catch (Exception bd)
                {
                    // Undoes both statements together on failure and rethrows.
                    if (r_t) { baza.ZamknijTransakcje(false); baza.ZamknijPolaczenie(); }
                    throw bd;
                }
                return true;
            }


}
}
