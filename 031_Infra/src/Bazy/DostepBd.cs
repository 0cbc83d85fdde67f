/*
 * Abstract base for database access. Pol members run SQL text and Proc members run stored
 * procedures; each returns nothing, a scalar, a DataSet, a DataTable or a reader. Parameters
 * arrive as a flat params array read three items at a time, so @0 takes items 0 to 2. The concrete
 * methods here only regroup arguments and hand them to the abstract overloads, so every database
 * call goes through the derived class.
 */
using System;
using System.Data;

namespace Infra.Bazy
{
    /// <summary>
    /// Dostęp do bazy danych w modelu sql-first: polecenia (Pol...) i procedury składowane (Proc...).
    /// Parametry @0..@n podaje się trójkami: wartość, DbType, rozmiar. Implementacja dla SQL Servera
    /// to SqlServSQL, tworzona przez FabrykaDostepu.
    /// </summary>
    public abstract class DostepBd : IDisposable
    {
        /// <summary>
        /// Connection string for derived classes to use; nothing in this class reads or sets it.
        /// </summary>
        protected string szConnectionString;
        /// <summary>Limit czasu wykonania polecenia w sekundach.</summary>
        protected int nSekundNaWykonanie = 600;
        /// <summary>Limit czasu połączenia w sekundach.</summary>
        protected int nSekundNaPolaczenie = 600;
        /// <summary>Czy działa aplikacyjna kontrola regulaminu dostępu.</summary>
        protected bool autoryzacja = true;

        /// <summary>
        /// Connection and database-name queries are abstract, and so is Dispose, so the derived
        /// class decides what is released.
        /// </summary>
        public abstract string DajConnectionString();
        public abstract bool CzyOtwarta();
        public abstract string DajNazweBazy();
        public abstract void Dispose();

        public abstract void PolBezW(string szPolecenieSQL);
        public abstract void PolBezW(string szPolecenieSQL, params object[] parametry);
        public abstract int PolDajInt(string szPolecenieSQL);
        public abstract int PolDajInt(string szPolecenieSQL, params object[] parametry);
        public abstract DateTime PolDajDateTime(string szPolecenieSQL);
        public abstract DateTime PolDajDateTime(string szPolecenieSQL, params object[] parametry);
        public abstract string PolDajStr(string szPolecenieSQL);
        public abstract string PolDajStr(string szPolecenieSQL, params object[] parametry);
        public abstract DataSet PolDajDS_DA(string szPolecenieSQL);
        public abstract DataSet PolDajDS_DA(string szPolecenieSQL, string szTabela);
        public abstract DataSet PolDajDS_DA(string szPolecenieSQL, string szTabela, DataSet ds);
        public abstract DataSet PolDajDS_DA(string szPolecenieSQL, params object[] parametry);
        public abstract DataSet PolDajDS_DA(string szPolecenieSQL, string szTabela, params object[] parametry);
        public abstract DataSet PolDajDS_DA(string szPolecenieSQL, string szTabela, DataSet ds, params object[] parametry);
        public abstract DataSet PolDajDS_DA(string szPolecenieSQL, string szTabela, DataSet ds, bool optymalizujParametry, params object[] parametry);
        public abstract DataTable PolDajDT_DA(string szPolecenieSQL);
        public abstract DataTable PolDajDT_DA(string szPolecenieSQL, string szTabela);
        public abstract DataTable PolDajDT_DA(string szPolecenieSQL, params object[] parametry);
        public abstract DataTable PolDajDT_DA(string szPolecenieSQL, string szTabela, params object[] parametry);
        public abstract DataTable PolDajDT_DA(string szPolecenieSQL, string szTabela, bool optymalizujParametry, params object[] parametry);
        public abstract IDataReader PolDajDataReader(string szPolecenieSQL, params object[] parametry);
        public abstract IDataReader PolDajDataReader(string szPolecenieSQL, bool optymalizujParametry, params object[] parametry);
        public abstract void PolBulkInsert(DataTable dt, string nazwaTabeliWBazie);

        /// <summary>
        /// The Proc overloads mirror the Pol ones but name a stored procedure. ProcDajDbl has no
        /// Pol counterpart, and there are no Proc variants with optymalizujParametry.
        /// </summary>
        public abstract void ProcBezW(string szProceduraSkladowana);
        public abstract void ProcBezW(string szProceduraSkladowana, params object[] parametry);
        public abstract int ProcDajInt(string szProceduraSkladowana);
        public abstract int ProcDajInt(string szProceduraSkladowana, params object[] parametry);
        public abstract string ProcDajStr(string szProceduraSkladowana);
        public abstract string ProcDajStr(string szProceduraSkladowana, params object[] parametry);
        public abstract double ProcDajDbl(string szProceduraSkladowana);
        public abstract double ProcDajDbl(string szProceduraSkladowana, params object[] parametry);
        public abstract DateTime ProcDajDateTime(string szProceduraSkladowana);
        public abstract DateTime ProcDajDateTime(string szProceduraSkladowana, params object[] parametry);
        public abstract DataSet ProcDajDS(string szProceduraSkladowana);
        public abstract DataSet ProcDajDS(string szProceduraSkladowana, string szTabela);
        public abstract DataSet ProcDajDS(string szProceduraSkladowana, string szTabela, DataSet ds);
        public abstract DataSet ProcDajDS(string szProceduraSkladowana, params object[] parametry);
        public abstract DataSet ProcDajDS(string szProceduraSkladowana, string szTabela, params object[] parametry);
        public abstract DataSet ProcDajDS(string szProceduraSkladowana, string szTabela, DataSet ds, params object[] parametry);
        public abstract DataTable ProcDajDT(string szProceduraSkladowana);
        public abstract DataTable ProcDajDT(string szProceduraSkladowana, string szTabela);
        public abstract DataTable ProcDajDT(string szProceduraSkladowana, params object[] parametry);
        public abstract DataTable ProcDajDT(string szProceduraSkladowana, string szTabela, params object[] parametry);
        public abstract IDataReader ProcDajDataReader(string szProceduraSkladowana, params object[] parametry);

        // A call whose first parameter value is a string, such as PolDajDT_DA(sql, symbol, DbType.AnsiString,
        // symbol.Length), would otherwise bind to the (sql, szTabela, params) overload and lose that value to
        // the table name; likewise a bool first value to PolDajDataReader(sql, optymalizujParametry, params).
        // A DbType in third place tells a parameter triple from a table name, so these overloads pass the
        // whole triple on as parameters.
        public DataSet PolDajDS_DA(string szPolecenieSQL, string wartosc0, DbType typ0, int rozmiar0, params object[] parametry)
        {
            // Example: PolDajDS_DA(sql, "AB", DbType.AnsiString, 2) picks this overload because
            // string, DbType and int match exactly, whereas the table-name overload would have to
            // take them as objects in its params array.
            return PolDajDS_DA(szPolecenieSQL, Parametry(wartosc0, typ0, rozmiar0, parametry));
        }

        public DataTable PolDajDT_DA(string szPolecenieSQL, string wartosc0, DbType typ0, int rozmiar0, params object[] parametry)
        {
            // The rebuilt array is passed as a single object[], which matches a params parameter
            // in its normal form. The call therefore goes to the (sql, params object[]) overload
            // and never back to one that takes a string first.
            return PolDajDT_DA(szPolecenieSQL, Parametry(wartosc0, typ0, rozmiar0, parametry));
        }

        /// <summary>
        /// The same regrouping for stored procedures whose first parameter value is a string.
        /// </summary>
        public DataSet ProcDajDS(string szProceduraSkladowana, string wartosc0, DbType typ0, int rozmiar0, params object[] parametry)
        {
            return ProcDajDS(szProceduraSkladowana, Parametry(wartosc0, typ0, rozmiar0, parametry));
        }

        public DataTable ProcDajDT(string szProceduraSkladowana, string wartosc0, DbType typ0, int rozmiar0, params object[] parametry)
        {
            return ProcDajDT(szProceduraSkladowana, Parametry(wartosc0, typ0, rozmiar0, parametry));
        }

        public IDataReader PolDajDataReader(string szPolecenieSQL, bool wartosc0, DbType typ0, int rozmiar0, params object[] parametry)
        {
            return PolDajDataReader(szPolecenieSQL, Parametry(wartosc0, typ0, rozmiar0, parametry));
        }

        /// <summary>
        /// Puts the first triple in front of the rest: ("AB", AnsiString, 2) with [5, Int32, 4]
        /// gives ["AB", AnsiString, 2, 5, Int32, 4]. An empty rest gives just the three items.
        /// </summary>
        private static object[] Parametry(object wartosc0, DbType typ0, int rozmiar0, object[] parametry)
        {
            object[] wszystkie = new object[parametry.Length + 3];
            wszystkie[0] = wartosc0;
            wszystkie[1] = typ0;
            wszystkie[2] = rozmiar0;
            parametry.CopyTo(wszystkie, 3);
            return wszystkie;
        }

        /// <summary>
        /// The connection is opened and closed separately from the query methods;
        /// DostepBDDataReader calls ZamknijPolaczenie when it owns the connection.
        /// </summary>
        public abstract void OtworzPolaczenie();
        public abstract void ZamknijPolaczenie();
        /// <summary>Zwraca true, gdy to wywołanie otworzyło transakcję (false: transakcja już trwała).</summary>
        public abstract bool OtworzTransakcje();
        /// <summary>
        /// Overload that takes an IsolationLevel for the transaction it opens.
        /// </summary>
        public abstract bool OtworzTransakcje(IsolationLevel iso);
        public abstract void ZamknijTransakcje(bool zatwierdz);
        public abstract void WstrzymajAutoryzacjeDostepu();
        public abstract void WznowAutoryzacjeDostepu();
    }
}
