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
        protected string szConnectionString;
        /// <summary>Limit czasu wykonania polecenia w sekundach.</summary>
        protected int nSekundNaWykonanie = 600;
        /// <summary>Limit czasu połączenia w sekundach.</summary>
        protected int nSekundNaPolaczenie = 600;
        /// <summary>Czy działa aplikacyjna kontrola regulaminu dostępu.</summary>
        protected bool autoryzacja = true;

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

        public abstract void OtworzPolaczenie();
        public abstract void ZamknijPolaczenie();
        /// <summary>Zwraca true, gdy to wywołanie otworzyło transakcję (false: transakcja już trwała).</summary>
        public abstract bool OtworzTransakcje();
        public abstract bool OtworzTransakcje(IsolationLevel iso);
        public abstract void ZamknijTransakcje(bool zatwierdz);
        public abstract void WstrzymajAutoryzacjeDostepu();
        public abstract void WznowAutoryzacjeDostepu();
    }
}
