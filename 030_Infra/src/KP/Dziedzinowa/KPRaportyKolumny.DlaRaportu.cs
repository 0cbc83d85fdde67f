/*
 * Three static query helpers for the report columns table. One loads the columns of every report
 * the operator may see, optionally limited to one report symbol. One deletes all columns of one
 * report. One loads the four print columns into an existing DataTable. All three use the shared
 * static baza, so SetBaza must be called before any of them.
 */
using System;
using System.Data;

namespace Infra.KP.Dziedzinowa {
	partial class KPRaportyKolumny
	{
		//----------------
		// sprowadzenie wszystkich kolumn raportow a podanego syRaportu
		// jesli nie jest podany, to wszystkie
		public static void DajWszystkoSyRaportuDlaOperatora(string syRaportu, string oper, DataSet ds)
		{
			// Passing null for syRaportu makes "@0 IS NULL" true, so columns of every report are
			// returned. The join keeps only reports with Prywatny = 0 or reports owned by oper.
			// The ORDER BY groups the columns of each report together in LpKolumny order.
			string sql = 
@"SELECT	Kolumny.*
FROM	KPRaportyKolumny Kolumny
INNER JOIN KPRaportyTytuly Tytuly
    ON  Kolumny.SyRaportu = Tytuly.SyRaportu
    AND Kolumny.NrRaportu = Tytuly.NrRaportu
WHERE	(@0 IS NULL
		OR Kolumny.SyRaportu = @0)
    AND (Tytuly.Prywatny = 0
        OR  Tytuly.Oper = @1)
ORDER BY	Kolumny.SyRaportu, Kolumny.NrRaportu, Kolumny.LpKolumny";
			// Each parameter is passed as a value, DbType and size triple. A null syRaportu goes
			// as DBNull with size 1. oper.Length is read directly, so oper must not be null.
			baza.PolDajDS_DA(sql, "KPRaportyKolumny", ds,
					(syRaportu != null ? (object)syRaportu : DBNull.Value), System.Data.DbType.AnsiString, (syRaportu != null ? syRaportu.Length :1 ),
					oper, System.Data.DbType.AnsiString, oper.Length );
		}

		//----------------
		// usuniecie wszystkich kolumn podanego raportu
		public static void UsunWszystkoDlaRaportu(string syRaportu, int nrRaportu)
		{
			string sql =
@"DELETE FROM KPRaportyKolumny
WHERE   SyRaportu = @0
    AND NrRaportu = @1";
			// syRaportu.Length is read here, so a null syRaportu throws before any SQL runs.
			baza.PolBezW(sql, syRaportu, System.Data.DbType.AnsiString, syRaportu.Length, 
				nrRaportu, System.Data.DbType.Int32, 4);
		}

        /// <summary>
        /// The table is filled through dt.DataSet under dt.TableName, so dt must already belong to
        /// a DataSet. Only four columns are read, and there is no ORDER BY.
        /// </summary>
        public static void DajKolumnyDlaWydrukuPlacowego(string syRaportu, int nrRaportu, DataTable /*!*/ dt)
        {
            string sql = @"SELECT LpKolumny, SyKolumny, OpisKolumny, OpisNaglowek
FROM    KPRaportyKolumny
WHERE   SyRaportu = @0
    AND NrRaportu = @1";

            baza.PolDajDS_DA(sql, dt.TableName, dt.DataSet,
					syRaportu, System.Data.DbType.AnsiString, syRaportu.Length,
					nrRaportu, System.Data.DbType.Int32, 4);
        }
    }
}
