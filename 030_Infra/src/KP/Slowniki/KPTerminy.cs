/*
 * Represents one row of the KPTerminy table, keyed by AkcjaTermin and Termin, and runs its reads
 * and writes through a static DostepBd connection set by SetBaza. Each query passes its parameters
 * as triples of value, DbType and size, with Termin always sent as a 16-bit integer. New records
 * get their Termin number from the database as one more than the highest number within the same
 * AkcjaTermin. Helpers convert DataRows into objects and search DataTables by key or by any
 * column.
 */
using System;
using System.Linq;

using System.Data;
using Infra.Standardy;
using Infra.Bazy;
using Infra.Formy;
using System.Windows.Forms;

namespace Infra.KP.Slowniki
{
    [InitDb]
    public class KPTerminy: IKlasaDziedzinowa
    {
        /// <summary>
        /// The symbol of 'termin'. Ternin type is defined by term's tables ("Akcja").
        /// </summary>
        public int termin;

        #region ------------------------------ inicjowanie -------------------------------
        private static DostepBd baza;

        public static void SetBaza(DostepBd baza1)
        {
            baza = baza1;
        }

        /// <summary>
        /// BD: "Akcja"
        /// </summary>
        public string akcjaTermin = "";
        /// <summary>
        /// [nvarchar] BD: długość oznaczenia stosowanego przez operatorów jako kod danech rodzaj terminu.
        /// </summary>
        public string kodTerminu = "";

        public string oper = "";
        /// <summary>
        /// 1 January 1753 is the lowest value of the SQL Server datetime type, so this default can
        /// be stored; day and month are both 1, so the parsing culture does not change it.
        /// </summary>
        public DateTime dataCzas = Convert.ToDateTime("1-1-1753");


        public KPTerminy(string akcjaTermin, int termin, string kodTerminu, string oper, DateTime dataCzas)
        {
            this.akcjaTermin = akcjaTermin;
            this.termin = termin;
            this.kodTerminu = kodTerminu;
            this.oper = oper;
            this.dataCzas = dataCzas;
        }

        public KPTerminy()
        {

        }
        #endregion ------------- init, konstruktor, zmienne --------
        #region --------------- metody CRUD ------------------
        public static DataSet DajWszystko(DataSet ds)
        {
            // Fills or refills the KPTerminy table of the given dataset with every row of the
            // table.
            baza.PolDajDS_DA("select akcjaTermin, termin, kodTerminu, oper, dataCzas from KPTerminy", "KPTerminy", ds);

            // DataColumnCollection looks names up case-insensitively, so "AkcjaTermin" finds the
            // selected akcjaTermin column; setting the key fails if the loaded rows hold a
            // duplicate pair.
            ds.Tables["KPTerminy"].PrimaryKey = new DataColumn[] { 
                    ds.Tables["KPTerminy"].Columns["AkcjaTermin"] ,
                    ds.Tables["KPTerminy"].Columns["Termin"]
                                                                };

            return ds;
        }

        public static KPTerminy DajObiekt(string akcjaTermin, int termin)
        {
            DataTable dt = baza.PolDajDT_DA("select akcjaTermin, termin, kodTerminu, oper, dataCzas from KPTerminy where AkcjaTermin=@0 AND Termin=@1",
    akcjaTermin, System.Data.DbType.AnsiString, akcjaTermin.Length,
    termin, System.Data.DbType.Int16, 2
    );
            KPTerminy kp = null;
            // Returns null when no row matches the key pair.
            if (dt.Rows.Count > 0)
            {
                kp = KPTerminy.DataRow2KPTerminy(dt.Rows[0]);
            }

            return kp;
        }

        public static bool CzyIstnieje(string akcjaTermin, int termin)
        {
            int liczba = baza.PolDajInt("select count(*) from KPTerminy where AkcjaTermin=@0 AND Termin=@1",
    akcjaTermin, System.Data.DbType.AnsiString, akcjaTermin.Length,
    termin, System.Data.DbType.Int16, 2
    );
            return liczba > 0;

        }

        public bool Modyfikuj()
        { 
            // The WHERE clause uses the same AkcjaTermin and Termin that are being set, so only
            // KodTerminu, Oper and DataCzas can change; it returns true unless the call throws.
            baza.PolBezW("update KPTerminy set AkcjaTermin=@0, Termin=@1, KodTerminu=@2, Oper=@3, DataCzas=@4 where AkcjaTermin=@5 and Termin=@6",
                akcjaTermin, System.Data.DbType.AnsiString, akcjaTermin.Length,
                termin, System.Data.DbType.Int16, 2,
                kodTerminu, System.Data.DbType.AnsiString, kodTerminu.Length,
                oper, System.Data.DbType.AnsiString, oper.Length,
                dataCzas, System.Data.DbType.DateTime, 4,
                akcjaTermin, System.Data.DbType.AnsiString, akcjaTermin.Length,
                termin, System.Data.DbType.Int16, 2
                ); 

                return true;
        }


        public bool Usun()
        {
            // Removes the row with this object's key pair; true is returned whether or not a row
            // existed.
            baza.PolBezW("delete from KPTerminy where AkcjaTermin=@0 and Termin=@1 ",
                akcjaTermin, System.Data.DbType.AnsiString, akcjaTermin.Length,
                termin, System.Data.DbType.Int16, 2
                ); 
            return true;
        }
        /// <summary>
        /// Converts a DataRow to KPTerminy object.
        /// </summary>
        /// <param name="dr">DataRow to be converted.</param>
        /// <returns>KPTerminy which represents the DataRow.</returns>
        public static KPTerminy DataRow2KPTerminy(DataRow dr)
        {
            // Every field is read in its own try, so a missing column or unparseable value leaves
            // that field at its default; a DBNull Termin becomes "" and int.Parse fails, leaving
            // termin 0.
            try
            {
                KPTerminy kp = new KPTerminy();
                try
                {
                    kp.akcjaTermin = dr["AkcjaTermin"].ToString();
                }
                catch { }
                try
                {
                    kp.termin = int.Parse(dr["Termin"].ToString());
                }
                catch { }
                try
                {
                    kp.kodTerminu = dr["KodTerminu"].ToString();
                }
                catch { }
                try
                {
                    kp.oper = dr["Oper"].ToString();
                }
                catch { }
                try
                {
                    kp.dataCzas = DateTime.Parse(dr["DataCzas"].ToString());
                }
                catch { }

                return kp;
            }
            catch
            {
                return null;
            }
        }

        public static int SzukajPozWDT(KPTerminy x, DataTable dt)
        {
            if (x != null)
            {
                int i = 0;
                // Compares the text forms of both key columns row by row and returns the first
                // matching index, or -1 when none matches or x is null.
                while (i < dt.Rows.Count &&
                    (dt.Rows[i]["AkcjaTermin"].ToString() != x.akcjaTermin.ToString()
                    || dt.Rows[i]["Termin"].ToString() != x.termin.ToString()))
                {
                    i++;
                }
                if (i != dt.Rows.Count)
                {
                    return i;
                }
                else
                    return -1;
            }
            return -1;

        }

        public static KPTerminy SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt)
        {
            try
            {
                int i = 0;
                // Returns the first row whose column text equals the value; an unknown column name
                // throws inside the try and yields null.
                while (i < dt.Rows.Count && dt.Rows[i][nazwaKolumny].ToString() != wartKolumny)
                    i++;
                if (i == dt.Rows.Count)
                {
                    return null;
                }
                else
                {
                    return DataRow2KPTerminy(dt.Rows[i]);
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

        /// <summary>
        /// Zwraca klucz grupowania dla DataSetu (indeksów). Składa się ze zbioru symbolów z zakończeniem numerem w postaci tekstu.
        /// </summary>
        public string AkcjaTerminIndex { get { return akcjaTermin.PadRight(10) + termin.ToString(); } }

        public bool Dopisz()
        {
            // One batch inserts the row with Termin set to MAX(Termin)+1 for this AkcjaTermin
            // (ISNULL makes the first one 1) and DataCzas from GETDATE(), then selects that
            // maximum back into termin; with existing numbers 1, 2 and 5 for "WYP", the new row
            // gets 6.
            termin = baza.PolDajInt("insert into KPTerminy(AkcjaTermin, Termin, KodTerminu, Oper, DataCzas) select @0, ISNULL(MAX(Termin), 0)+1 as expr1, @1, @2, GETDATE() as expr2 from KPTerminy where (AkcjaTermin=@3) select max(Termin) from KPTerminy where (AkcjaTermin=@4)",
                akcjaTermin, System.Data.DbType.AnsiString, akcjaTermin.Length,
                kodTerminu, System.Data.DbType.AnsiString, kodTerminu.Length,
                oper, System.Data.DbType.AnsiString, oper.Length,
                akcjaTermin, System.Data.DbType.AnsiString, akcjaTermin.Length,
                akcjaTermin, System.Data.DbType.AnsiString, akcjaTermin.Length);

            return true;

        }

        #endregion ----------------- metody CRUD ------------------

        /// <summary>
        /// Wypełnia Dataset KPTerminy danymi z jednej bazy filtrowanymi właściwością AkcjaTermin.
        /// </summary>
        /// <param name="akcja">Tekst do porównania z polem AkcjaTermin.</param>
        /// <param name="ds">DataSet do wypełnienia danymi.</param>
        public static void DajWszystkoDlaAkcji(string akcja, DataSet ds)
        {
            // Unlike DajWszystko, this fills only rows of one AkcjaTermin and sets no primary key
            // on the table.
            string polecenie =
                "SELECT    AkcjaTermin, Termin, KodTerminu, Oper, DataCzas\r\n" +
                "FROM    KPTerminy\r\n" +
                "WHERE   AkcjaTermin = @0";
            baza.PolDajDS_DA(polecenie, "KPTerminy", ds, akcja, DbType.AnsiString, akcja.Length);
        }
    }
}
