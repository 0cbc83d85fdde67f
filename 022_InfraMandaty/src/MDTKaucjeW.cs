/*
 * Maps rows of the MDTKaucjeW table, keyed by NumerProtokolu, to objects and back. Static readers
 * fill DataSets or single objects, and DataRow2MDTKaucjeW turns each row into fields. Dopisz, both
 * Modyfikuj overloads and Usun write an object's fields back with positional parameters. Every
 * database method uses the static baza and upr, so SetBaza and SetUprawnienia must run first.
 * Writes stamp Oper from upr.Login and DataCzas from the server clock, not from this object's
 * fields.
 */
using System;
using System.Linq;

using System.Data;

using Infra.Standardy;
using Infra.Wydruki;

using Infra.Bazy;
using Infra.Bezpieczenstwo;

using Infra.Okresy;
namespace Infra.Mandaty
{
    [Infra.Formy.InitDb]
    [Infra.Formy.InitUpr]
    public class MDTKaucjeW : IKlasaDziedzinowa
    {
        /// <summary>
        /// Public fields mirror the table columns one to one. Their initializers (kwota 0, strings
        /// "", dataCzas DateTime.MinValue) are what a new object or an unreadable column leaves
        /// behind.
        /// </summary>
        public string decyzja;
        public DateTime? dataWplaty;
        public string dokumentWplaty = "";
        /// <summary>
        /// Holds the WB column; the constructor fills it from its wB parameter.
        /// </summary>
        public string ReferenceCode = "";
        public string numerProtokolu = "";
        public decimal? kwota = (decimal)0;
        public DateTime? dataPrzeksiegowania;
        public int? dluznik;
        public string uwagi= "";
        public string oper = "";
        public DateTime? dataCzas = DateTime.MinValue;
        /// <summary>
        /// Shared by all instances and static methods; stays null until SetBaza is called.
        /// </summary>
        static DostepBd baza;
        static Uprawnienia upr;
        public static void SetBaza(DostepBd baza1)
        {
            baza = baza1;
        }
        public static void SetUprawnienia(Uprawnienia upr1)
        {
            upr = upr1;
        }
        public MDTKaucjeW(
            string decyzja,
            DateTime? dataWplaty,
            string dokumentWplaty,
            string wB,
            string numerProtokolu,
            decimal? kwota,
            DateTime? dataPrzeksiegowania,
            int? dluznik,
            string uwagi,
            string oper,
            DateTime? dataCzas
            )
        {
            this.decyzja = decyzja;
            this.dataWplaty = dataWplaty;
            this.dokumentWplaty = dokumentWplaty;
            this.ReferenceCode = wB;
            this.numerProtokolu = numerProtokolu;
            this.kwota = kwota;
            this.dataPrzeksiegowania = dataPrzeksiegowania;
            this.dluznik = dluznik;
            this.uwagi = uwagi;
            this.oper = oper;
            this.dataCzas = dataCzas;
        }

        public MDTKaucjeW()
        {
        }
        public static DataSet DajWszystko(DataSet ds)
        {
            baza.PolDajDS_DA("select decyzja, dataWplaty, dokumentWplaty, wB, numerProtokolu, kwota, dataPrzeksiegowania, dluznik, oper, uwagi, dataCzas from MDTKaucjeW", "MDTKaucjeW", ds);
            // The select names the column numerProtokolu, but DataColumnCollection lookup ignores
            // case when there is no exact match, so "NumerProtokolu" finds it. Setting the key
            // lets callers use Rows.Find by protocol number.
            ds.Tables["MDTKaucjeW"].PrimaryKey = new DataColumn[] { ds.Tables["MDTKaucjeW"].Columns["NumerProtokolu"] };
            return ds;
        }

        public static MDTKaucjeW DajObiekt(
            string numerProtokolu
        )
        {
            // Parameters go as triples of value, DbType and size. A null string becomes DBNull
            // with size 1; otherwise the size is the string length. Only the first matching row is
            // used, and null is returned when nothing matches.
            DataTable dt = baza.PolDajDT_DA("select decyzja, dataWplaty, dokumentWplaty, wB, numerProtokolu, kwota, dataPrzeksiegowania, dluznik, uwagi, oper, dataCzas from MDTKaucjeW where NumerProtokolu=@0",
        numerProtokolu ?? (object)DBNull.Value, System.Data.DbType.AnsiString, numerProtokolu == null ?  1 : numerProtokolu.Length
            );
            MDTKaucjeW wynik = null;
            if (dt.Rows.Count > 0)
            {
                wynik = DataRow2MDTKaucjeW(dt.Rows[0]);
            }
            return wynik;
        }

        public static bool CzyIstnieje(
            string numerProtokolu
        )
        {
            int ile = Convert.ToInt32(baza
                    .PolDajInt("select count(*) from MDTKaucjeW where NumerProtokolu=@0",
        numerProtokolu ?? (object)DBNull.Value, System.Data.DbType.AnsiString, numerProtokolu == null ?  1 : numerProtokolu.Length
                            ));
            return ile > 0;
        }

        public bool Dopisz()
        {
            // DataCzas comes from GetDate() and Oper from upr.Login, so the oper and dataCzas
            // fields are ignored here. Returns true whenever PolBezW returns.
            baza.PolBezW("insert into MDTKaucjeW(Decyzja, DataWplaty, DokumentWplaty, WB, NumerProtokolu, Kwota, DataPrzeksiegowania, Dluznik, uwagi, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, @6, @7, @8, @9, GetDate())"
                , decyzja ?? (object)DBNull.Value, System.Data.DbType.AnsiString, decyzja == null ?  1 : decyzja.Length
                , dataWplaty == null ? (object)DBNull.Value : dataWplaty, System.Data.DbType.DateTime, dataWplaty == null ?  1 : 4
                , dokumentWplaty ?? (object)DBNull.Value, System.Data.DbType.AnsiString, dokumentWplaty == null ?  1 : dokumentWplaty.Length
                , ReferenceCode ?? (object)DBNull.Value, System.Data.DbType.AnsiString, ReferenceCode == null ?  1 : ReferenceCode.Length
                , numerProtokolu ?? (object)DBNull.Value, System.Data.DbType.AnsiString, numerProtokolu == null ?  1 : numerProtokolu.Length
                , new DecimalParameter(kwota == null ? (object)DBNull.Value : kwota, (byte)10, (byte)2), System.Data.DbType.Decimal, 5
                , dataPrzeksiegowania == null ? (object)DBNull.Value : dataPrzeksiegowania, System.Data.DbType.DateTime, dataPrzeksiegowania == null ?  1 : 4
                , dluznik == null ? (object)DBNull.Value : dluznik, System.Data.DbType.Int32, dluznik == null ?  1 : 4
                , uwagi ?? (object)DBNull.Value, System.Data.DbType.AnsiString, uwagi == null ?  1 : uwagi.Length
                , upr.Login, System.Data.DbType.AnsiString, upr.Login.Length
            );
            return true;
        }

        public bool Modyfikuj()
        {
            // Matches the row by the current numerProtokolu, so this overload cannot change the
            // key. To rename a protocol, use Modyfikuj(staryNumerProtokolu).
            baza.PolBezW("update MDTKaucjeW set Decyzja=@0, DataWplaty=@1, DokumentWplaty=@2, WB=@3, NumerProtokolu=@4, Kwota=@5, DataPrzeksiegowania=@6, Dluznik=@7, Uwagi=@8, Oper=@9, DataCzas=GetDate() where NumerProtokolu=@10"
                , decyzja ?? (object)DBNull.Value, System.Data.DbType.AnsiString, decyzja == null ?  1 : decyzja.Length
                , dataWplaty == null ? (object)DBNull.Value : dataWplaty, System.Data.DbType.DateTime, dataWplaty == null ?  1 : 4
                , dokumentWplaty ?? (object)DBNull.Value, System.Data.DbType.AnsiString, dokumentWplaty == null ?  1 : dokumentWplaty.Length
                , ReferenceCode ?? (object)DBNull.Value, System.Data.DbType.AnsiString, ReferenceCode == null ?  1 : ReferenceCode.Length
                , numerProtokolu ?? (object)DBNull.Value, System.Data.DbType.AnsiString, numerProtokolu == null ?  1 : numerProtokolu.Length
                , new DecimalParameter(kwota == null ? (object)DBNull.Value : kwota, (byte)10, (byte)2), System.Data.DbType.Decimal, 5
                , dataPrzeksiegowania == null ? (object)DBNull.Value : dataPrzeksiegowania, System.Data.DbType.DateTime, dataPrzeksiegowania == null ?  1 : 4
                , dluznik == null ? (object)DBNull.Value : dluznik, System.Data.DbType.Int32, dluznik == null ?  1 : 4
                , uwagi ?? (object)DBNull.Value, System.Data.DbType.AnsiString, uwagi == null ?  1 : uwagi.Length
                , upr.Login, System.Data.DbType.AnsiString, upr.Login.Length
                , numerProtokolu ?? (object)DBNull.Value, System.Data.DbType.AnsiString, numerProtokolu == null ?  1 : numerProtokolu.Length
            );
            return true;
        }

        public bool Usun()
        {
            // OtworzTransakcje returns whether this call opened the transaction. Commit, rollback
            // and closing happen only in that case, leaving any outer transaction to its owner.
            baza.OtworzPolaczenie();
            bool transakcja = baza.OtworzTransakcje();
            // These assignments update only this object; Modyfikuj reads upr.Login and GetDate()
            // itself.
            oper = upr.Login;
            dataCzas = DateTime.Now;
            try
            {
        // The update runs first, inside the same transaction, so the row carries the deleting
        // login and time just before it is removed. If either statement fails, both are rolled
        // back.
        Modyfikuj();
            baza.PolBezW("delete from MDTKaucjeW where NumerProtokolu=@0 "
        , numerProtokolu ?? (object)DBNull.Value, System.Data.DbType.AnsiString, numerProtokolu == null ?  1 : numerProtokolu.Length
            );
                if (transakcja)
                {
                    baza.ZamknijTransakcje(true);
                    baza.ZamknijPolaczenie();
                }
            }
            catch (Exception ex)
            {
                if (transakcja)
                {
                    baza.ZamknijTransakcje(false);
                    baza.ZamknijPolaczenie();
                }
                throw ex;
            }
            return true;
        }

        public static MDTKaucjeW DataRow2MDTKaucjeW(DataRow dr)
        {
            try
            {
                // Each column is read in its own try block. A missing column or a failed parse
                // leaves only that field at its initializer value. Dates, the amount and the
                // debtor go through ToString and then Parse, so they depend on the current
                // culture.
                MDTKaucjeW wynik = new MDTKaucjeW();
                try { wynik.decyzja = dr.IsNull("Decyzja") ? null : dr["Decyzja"].ToString(); }
                catch { }
                try { wynik.dataWplaty = dr.IsNull("DataWplaty") ? (DateTime?)null : DateTime.Parse(dr["DataWplaty"].ToString()); }
                catch { }
                try { wynik.dokumentWplaty = dr.IsNull("DokumentWplaty") ? null : dr["DokumentWplaty"].ToString(); }
                catch { }
                try { wynik.ReferenceCode = dr.IsNull("WB") ? null : dr["WB"].ToString(); }
                catch { }
                try { wynik.numerProtokolu = dr.IsNull("NumerProtokolu") ? null : dr["NumerProtokolu"].ToString(); }
                catch { }
                try { wynik.kwota = dr.IsNull("Kwota") ? (decimal?)null : decimal.Parse(dr["Kwota"].ToString()); }
                catch { }
                try { wynik.dataPrzeksiegowania = dr.IsNull("DataPrzeksiegowania") ? (DateTime?)null : DateTime.Parse(dr["DataPrzeksiegowania"].ToString()); }
                catch { }
                try { wynik.dluznik = dr.IsNull("Dluznik") ? (int?)null : int.Parse(dr["Dluznik"].ToString()); }
                catch { }
                try { wynik.uwagi = dr.IsNull("Uwagi") ? null : dr["Uwagi"].ToString(); }
                catch { }
                try { wynik.oper = dr.IsNull("Oper") ? null : dr["Oper"].ToString(); }
                catch { }
                try { wynik.dataCzas = dr.IsNull("DataCzas") ? (DateTime?)null : DateTime.Parse(dr["DataCzas"].ToString()); }
                catch { }
                return wynik;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Linear scan that compares each row's NumerProtokolu text with x.numerProtokolu. For keys
        /// "A","B" and x "B" it returns 1. It returns -1 when nothing matches or x is null.
        /// </summary>
        public static int SzukajPozWDT(MDTKaucjeW x, DataTable dt) 
        {
            if (x != null)
            {
                int i = 0;
				
                // DBNull turns into "", so a null key in the table matches only an object whose
                // numerProtokolu is "". It never matches an object whose key is null.
                while (
                i < dt.Rows.Count && dt.Rows[i]["NumerProtokolu"].ToString()
        != x.numerProtokolu
) 
{
                        i++;
                    }
                if ((i != dt.Rows.Count)) return i; else return -1;
            }
            else
            {
                return -1;
            }
        }
        
        /// <summary>
        /// Compares any named column as text and converts the first match. An unknown column name
        /// throws inside the try and returns null, the same as no match.
        /// </summary>
        public static MDTKaucjeW SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt) 
        {
            try
            {
                int i = 0;
				
                while (i < dt.Rows.Count && dt.Rows[i][nazwaKolumny].ToString() != wartKolumny) i++;
                if (i == dt.Rows.Count) return null;
                else return MDTKaucjeW.DataRow2MDTKaucjeW(dt.Rows[i]);
            }
            catch
            {
                return null;
            }
        }

        #region IKlasaDziedzinowa Members

        /// <summary>
        /// These interface members return fixed values and never touch the database.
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

        public static DataSet DajWszystkoDluznikOpis(DataSet ds, MDTDluznicy dl)
        {
            // The left join keeps deposits without a debtor and adds DluznikNazwa from NzSkr. With
            // dl set, the symbol is written into the SQL text. For example, symbol 7 adds "where
            // dluznik is null or dluznik=7", which keeps unassigned deposits plus that debtor's
            // deposits.
            baza.PolDajDS_DA("select k.decyzja, k.dataWplaty, k.dokumentWplaty, k.WB, k.numerProtokolu, k.kwota, k.dataPrzeksiegowania, k.dluznik, d.NzSkr DluznikNazwa, k.Uwagi, k.oper, k.dataCzas from MDTKaucjeW k left outer join GetMDTDluznicyW d on k.Dluznik=d.Symbol "+(dl == null ? "" : "where dluznik is null or dluznik="+dl.symbol.ToString()), "MDTKaucjeW", ds);
            ds.Tables["MDTKaucjeW"].PrimaryKey = new DataColumn[] { ds.Tables["MDTKaucjeW"].Columns["NumerProtokolu"] };
            return ds;
        }

        /// <summary>
        /// Sets every column, including NumerProtokolu from the current field, on the row found by
        /// staryNumerProtokolu. This lets the key change: stary "P1" with numerProtokolu "P2"
        /// renames P1 to P2.
        /// </summary>
        public bool Modyfikuj(string staryNumerProtokolu)
        {
            baza.PolBezW("update MDTKaucjeW set Decyzja=@0, DataWplaty=@1, DokumentWplaty=@2, WB=@3, NumerProtokolu=@4, Kwota=@5, DataPrzeksiegowania=@6, Dluznik=@7, Uwagi=@8, Oper=@9, DataCzas=GetDate() where NumerProtokolu=@10"
                , decyzja ?? (object)DBNull.Value, System.Data.DbType.AnsiString, decyzja == null ?  1 : decyzja.Length
                , dataWplaty == null ? (object)DBNull.Value : dataWplaty, System.Data.DbType.DateTime, dataWplaty == null ?  1 : 4
                , dokumentWplaty ?? (object)DBNull.Value, System.Data.DbType.AnsiString, dokumentWplaty == null ?  1 : dokumentWplaty.Length
                , ReferenceCode ?? (object)DBNull.Value, System.Data.DbType.AnsiString, ReferenceCode == null ?  1 : ReferenceCode.Length
                , numerProtokolu ?? (object)DBNull.Value, System.Data.DbType.AnsiString, numerProtokolu == null ?  1 : numerProtokolu.Length
                , new DecimalParameter(kwota == null ? (object)DBNull.Value : kwota, (byte)10, (byte)2), System.Data.DbType.Decimal, 5
                , dataPrzeksiegowania == null ? (object)DBNull.Value : dataPrzeksiegowania, System.Data.DbType.DateTime, dataPrzeksiegowania == null ?  1 : 4
                , dluznik == null ? (object)DBNull.Value : dluznik, System.Data.DbType.Int32, dluznik == null ?  1 : 4
                , uwagi ?? (object)DBNull.Value, System.Data.DbType.AnsiString, uwagi == null ?  1 : uwagi.Length
                , upr.Login, System.Data.DbType.AnsiString, upr.Login.Length
                , staryNumerProtokolu ?? (object)DBNull.Value, System.Data.DbType.AnsiString, staryNumerProtokolu == null ?  1 : staryNumerProtokolu.Length
            );
            return true;
        }
    }
}
