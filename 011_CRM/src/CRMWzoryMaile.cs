/*
 * Holds one e-mail template row and reads and writes the CRMWzoryMaile table. The static baza and
 * upr must be set through SetBaza and SetUprawnienia before any call. Static methods fill the
 * "CRMWzoryMaile" table of a DataSet or return one object by IdWzoru. Instance methods write the
 * current fields, and Parametry builds the value, DbType and size triplets shared by insert and
 * update. Oper is stamped with upr.Login and DataCzas with the server's GetDate().
 */
using System;
using System.Data;
using Infra.Bazy;
using Infra.Bezpieczenstwo;
using Infra.Standardy;
using Infra.Formy;

namespace CRM
{
    /// <summary>
    /// Wzorzec e-maila CRM (tabela CRMWzoryMaile, "CRM_Wzory_Maile" kontrolera): temat i treść, opcjonalnie dla
    /// statusu realizacji zlecenia (CntrlCRMWzoryMaile filtruje po StatusSymbol). Jak XWzoryMaile w GarmeTor:
    /// klucz IdWzoru nadaje baza, Oper i DataCzas stempluje zapis.
    /// </summary>
    [InitDb]
    [InitUpr]
    public class CRMWzoryMaile
    {
        private static DostepBd baza;
        private static Uprawnienia upr;

        public static void SetBaza(DostepBd baza1) { baza = baza1; }
        public static void SetUprawnienia(Uprawnienia upr1) { upr = upr1; }

        public Nullable<int> idWzoru;
        public string statusSymbol;
        public string temat;
        public string tresc;
        public string oper;
        public Nullable<DateTime> dataCzas;

        /// <summary>
        /// Common select; the other queries append their where clause to it.
        /// </summary>
        private const string Kolumny = "select idWzoru, statusSymbol, temat, tresc, oper, dataCzas from CRMWzoryMaile";

        public static DataSet DajWszystko(DataSet ds)
        {
            baza.PolDajDS_DA(Kolumny, "CRMWzoryMaile", ds);
            return ds;
        }

        public static DataSet DajWszystko(DataSet ds, string pStatusSymbol)
        {
            // pStatusSymbol must not be null, since its Length gives the parameter size.
            baza.PolDajDS_DA(Kolumny + " where StatusSymbol=@0", "CRMWzoryMaile", ds, pStatusSymbol, DbType.AnsiString, pStatusSymbol.Length);
            return ds;
        }

        public static CRMWzoryMaile DajObiekt(int? idWzoru)
        {
            // A null id is sent as DBNull. Under standard SQL null comparison IdWzoru = NULL
            // matches no row, so the result is null.
            DataTable dt = baza.PolDajDT_DA(Kolumny + " where IdWzoru=@0", idWzoru == null ? DBNull.Value : (object)idWzoru, DbType.Int32, 4);
            return dt.Rows.Count > 0 ? DataRow2CRMWzoryMaile(dt.Rows[0]) : null;
        }

        private object[] Parametry()
        {
            // Triplets for @0 to @3 in placeholder order: StatusSymbol, Temat, Tresc, Oper. Null
            // strings become DBNull with size 1. Dopisz and Modyfikuj rely on this order.
            return new object[] {
                statusSymbol == null ? DBNull.Value : (object)statusSymbol, DbType.AnsiString, statusSymbol == null ? 1 : statusSymbol.Length,
                temat == null ? DBNull.Value : (object)temat, DbType.AnsiString, temat == null ? 1 : temat.Length,
                tresc == null ? DBNull.Value : (object)tresc, DbType.AnsiString, tresc == null ? 1 : tresc.Length,
                upr.Login, DbType.AnsiString, upr.Login.Length };
        }

        public bool Dopisz()
        {
            // The batch ends with SELECT @@IDENTITY, and its result is stored in idWzoru.
            idWzoru = baza.PolDajInt("insert into CRMWzoryMaile(StatusSymbol, Temat, Tresc, Oper, DataCzas) values (@0, @1, @2, @3, GetDate()); SELECT @@IDENTITY", Parametry());
            return true;
        }

        public bool Modyfikuj()
        {
            object[] p = Parametry();
            // Grows the 12 elements to 15, so indices 12 to 14 carry the key triplet bound to @4.
            Array.Resize(ref p, p.Length + 3);
            p[p.Length - 3] = idWzoru == null ? DBNull.Value : (object)idWzoru;
            p[p.Length - 2] = DbType.Int32;
            p[p.Length - 1] = 4;
            baza.PolBezW("update CRMWzoryMaile set StatusSymbol=@0, Temat=@1, Tresc=@2, Oper=@3, DataCzas=GetDate() where IdWzoru=@4", p);
            return true;
        }

        public bool Usun()
        {
            // A null idWzoru matches no row, so nothing is deleted.
            baza.PolBezW("delete from CRMWzoryMaile where IdWzoru=@0", idWzoru == null ? DBNull.Value : (object)idWzoru, DbType.Int32, 4);
            return true;
        }

        public static CRMWzoryMaile DataRow2CRMWzoryMaile(DataRow dr)
        {
            CRMWzoryMaile w = new CRMWzoryMaile();
            // The indexer needs all six columns in the row, such as rows read with Kolumny; a
            // missing column throws.
            w.idWzoru = dr["IdWzoru"] == DBNull.Value ? null : (int?)Convert.ToInt32(dr["IdWzoru"]);
            w.statusSymbol = dr["StatusSymbol"] == DBNull.Value ? null : dr["StatusSymbol"].ToString();
            w.temat = dr["Temat"] == DBNull.Value ? null : dr["Temat"].ToString();
            w.tresc = dr["Tresc"] == DBNull.Value ? null : dr["Tresc"].ToString();
            w.oper = dr["Oper"] == DBNull.Value ? null : dr["Oper"].ToString();
            w.dataCzas = dr["DataCzas"] == DBNull.Value ? null : (DateTime?)Convert.ToDateTime(dr["DataCzas"]);
            return w;
        }
    }
}
