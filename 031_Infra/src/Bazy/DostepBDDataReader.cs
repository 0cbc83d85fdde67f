/*
 * Wraps a data reader so that closing or disposing it also closes the DostepBd connection, when
 * its creator passed true for zamknijPolaczenie. Every other member forwards straight to the
 * wrapped reader. An owned connection therefore stays open until Close or Dispose runs on this
 * wrapper, not when the rows run out.
 */
using System;
using System.Data;

namespace Infra.Bazy
{
    /// <summary>
    /// Czytnik danych, który po zamknięciu zamyka także połączenie dostępu, jeśli to wywołanie je otworzyło.
    /// </summary>
    public class DostepBDDataReader : IDataReader
    {
        private readonly IDataReader rd;
        private readonly DostepBd baza;
        private readonly bool zamknijPolaczenie;

        public DostepBDDataReader(IDataReader rd, DostepBd baza, bool zamknijPolaczenie)
        {
            this.rd = rd;
            this.baza = baza;
            this.zamknijPolaczenie = zamknijPolaczenie;
        }

        public void Close()
        {
            // Returning early on an already closed reader means that a second Close, or Dispose
            // after Close, does not call ZamknijPolaczenie again.
            if (rd.IsClosed)
                return;
            // The reader is closed first, and the connection is closed afterwards only when this
            // wrapper was told it owns that connection.
            rd.Close();
            if (zamknijPolaczenie)
                baza.ZamknijPolaczenie();
        }

        /// <summary>
        /// Dispose goes through Close, so disposing also closes an owned connection; it then
        /// disposes the wrapped reader.
        /// </summary>
        public void Dispose() { Close(); rd.Dispose(); }
        public int Depth => rd.Depth;
        public bool IsClosed => rd.IsClosed;
        public int RecordsAffected => rd.RecordsAffected;
        public int FieldCount => rd.FieldCount;
        public object this[int i] => rd[i];
        public object this[string name] => rd[name];
        public DataTable GetSchemaTable() => rd.GetSchemaTable();
        public bool NextResult() => rd.NextResult();
        /// <summary>
        /// Reading past the last row closes nothing; only Close or Dispose releases the connection.
        /// </summary>
        public bool Read() => rd.Read();
        public bool GetBoolean(int i) => rd.GetBoolean(i);
        public byte GetByte(int i) => rd.GetByte(i);
        public long GetBytes(int i, long fieldOffset, byte[] buffer, int bufferoffset, int length) => rd.GetBytes(i, fieldOffset, buffer, bufferoffset, length);
        public char GetChar(int i) => rd.GetChar(i);
        public long GetChars(int i, long fieldoffset, char[] buffer, int bufferoffset, int length) => rd.GetChars(i, fieldoffset, buffer, bufferoffset, length);
        public IDataReader GetData(int i) => rd.GetData(i);
        public string GetDataTypeName(int i) => rd.GetDataTypeName(i);
        public DateTime GetDateTime(int i) => rd.GetDateTime(i);
        public decimal GetDecimal(int i) => rd.GetDecimal(i);
        public double GetDouble(int i) => rd.GetDouble(i);
        public Type GetFieldType(int i) => rd.GetFieldType(i);
        public float GetFloat(int i) => rd.GetFloat(i);
        public Guid GetGuid(int i) => rd.GetGuid(i);
        public short GetInt16(int i) => rd.GetInt16(i);
        public int GetInt32(int i) => rd.GetInt32(i);
        public long GetInt64(int i) => rd.GetInt64(i);
        public string GetName(int i) => rd.GetName(i);
        public int GetOrdinal(string name) => rd.GetOrdinal(name);
        public string GetString(int i) => rd.GetString(i);
        public object GetValue(int i) => rd.GetValue(i);
        public int GetValues(object[] values) => rd.GetValues(values);
        public bool IsDBNull(int i) => rd.IsDBNull(i);
    }
}
