/*
 * Reads, adds and deletes the link that records, per dictionary symbol and contractor symbol,
 * which mail account was used. All calls go through static database and rights objects, which
 * SetBaza and SetUprawnienia must set first.
 */
using System;
using System.Data;
using Infra.Bazy;
using Infra.Bezpieczenstwo;
using Infra.Formy;

namespace Infra.GarmeTor
{
    /// <summary>
    /// Konto pocztowe, z którego ostatnio pisano do kontrahenta (tabela XNaszaPoczta_XSlKth): okno wysyłki e-maila
    /// CRM (FrmEMail) wybiera je na starcie i zapisuje po wysłaniu (zmiana konta: usunięcie i dopisanie).
    /// </summary>
    [InitDb]
    [InitUpr]
    public class XNaszaPoczta_XSlKth
    {
        /// <summary>
        /// Shared by all instances; a call made before its setter runs fails with a null reference.
        /// </summary>
        private static DostepBd baza;
        private static Uprawnienia upr;

        public static void SetBaza(DostepBd baza1) { baza = baza1; }
        public static void SetUprawnienia(Uprawnienia upr1) { upr = upr1; }

        public int? idPoczty;
        public string sySlow;
        public string syKth;

        public static XNaszaPoczta_XSlKth DajObiekt(string sySlow, string syKth)
        {
            // Null symbols are sent as DBNull with size 1 instead of failing on Length.
            DataTable dt = baza.PolDajDT_DA("select idPoczty, sySlow, syKth from XNaszaPoczta_XSlKth where SySlow=@0 and SyKth=@1",
                (object)sySlow ?? DBNull.Value, DbType.AnsiString, sySlow == null ? 1 : sySlow.Length,
                (object)syKth ?? DBNull.Value, DbType.AnsiString, syKth == null ? 1 : syKth.Length);
            if (dt.Rows.Count == 0) return null;
            // Only the first row is read, and both symbols come from the arguments.
            return new XNaszaPoczta_XSlKth { idPoczty = Convert.ToInt32(dt.Rows[0]["IdPoczty"]), sySlow = sySlow, syKth = syKth };
        }

        public bool Dopisz()
        {
            // Stores the operator's login and the server's GetDate; a null symbol throws on Length
            // here.
            baza.PolBezW("insert into XNaszaPoczta_XSlKth(IdPoczty, SySlow, SyKth, Oper, DataCzas) values (@0, @1, @2, @3, GetDate())",
                idPoczty, DbType.Int32, 4, sySlow, DbType.AnsiString, sySlow.Length, syKth, DbType.AnsiString, syKth.Length,
                upr.Login, DbType.AnsiString, upr.Login.Length);
            return true;
        }

        public bool Usun()
        {
            // Deletes by the symbol pair alone, whatever idPoczty holds.
            baza.PolBezW("delete from XNaszaPoczta_XSlKth where SySlow=@0 and SyKth=@1",
                sySlow, DbType.AnsiString, sySlow.Length, syKth, DbType.AnsiString, syKth.Length);
            return true;
        }
    }
}
