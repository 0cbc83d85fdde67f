/*
 * Reads and writes one row per owner and parameter code in the UtilParams table, through a static
 * DostepBd that SetBaza must supply before any database call. DajObiekt maps a row to an instance
 * and turns null columns into defaults. Dopisz inserts the instance's fields and Modyfikuj updates
 * them, and both take the operator from OperZapisu, whose fallback login comes from
 * SetUprawnienia.
 */
using System;
using System.Data;
using Infra.Bazy;
using Infra.Bezpieczenstwo;
using Infra.Formy;

namespace Infra.Automaty
{
    /// <summary>
    /// Parametr pomocniczy zapamiętany w bazie dla właściciela (login użytkownika, nazwa komputera
    /// lub symbol modułu) i kodu parametru: np. adres e-mail użytkownika albo znacznik, że
    /// jednorazowa czynność została już wykonana. Tabela UtilParams (schema.sql).
    /// </summary>
    [InitDb]
    [InitUpr]
    public class UtilParams
    {
        private static DostepBd baza;
        private static Uprawnienia upr;

        public string login = "";
        public string kodParam = "";
        public string wartosc = "";
        public string oper = "";
        /// <summary>
        /// A new instance is stamped with its creation time, which Dopisz and Modyfikuj write
        /// unless the field is changed first.
        /// </summary>
        public DateTime dataCzas = DateTime.Now;

        public static void SetBaza(DostepBd baza1)
        {
            baza = baza1;
        }

        public static void SetUprawnienia(Uprawnienia upr1)
        {
            upr = upr1;
        }

        public UtilParams()
        {
        }

        public UtilParams(string login, string kodParam, string wartosc, string oper, DateTime dataCzas)
        {
            this.login = login;
            this.kodParam = kodParam;
            this.wartosc = wartosc;
            this.oper = oper;
            this.dataCzas = dataCzas;
        }

        /// <summary>Parametr właściciela o podanym kodzie albo null, gdy nie zapisano go jeszcze.</summary>
        public static UtilParams DajObiekt(string login, string kodParam)
        {
            // The string "UtilParams" in second place cannot start a value/DbType/size triple, so
            // this call binds to the table-name overload; the parameters follow as triples.
            DataTable dt = baza.PolDajDT_DA("select Login, KodParam, Wartosc, Oper, DataCzas from UtilParams where Login=@0 and KodParam=@1", "UtilParams",
                login, DbType.AnsiString, login.Length, kodParam, DbType.AnsiString, kodParam.Length);
            // Only the first row is read; an empty result means the parameter was never saved.
            if (dt.Rows.Count == 0)
                return null;
            DataRow r = dt.Rows[0];
            // A null Wartosc or Oper becomes "", and a null DataCzas becomes DateTime.MinValue.
            return new UtilParams((string)r["Login"], (string)r["KodParam"],
                r["Wartosc"] == DBNull.Value ? "" : (string)r["Wartosc"],
                r["Oper"] == DBNull.Value ? "" : (string)r["Oper"],
                r["DataCzas"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(r["DataCzas"]));
        }

        public bool Dopisz()
        {
            baza.PolBezW("insert into UtilParams (Login, KodParam, Wartosc, Oper, DataCzas) values (@0, @1, @2, @3, @4)",
                login, DbType.AnsiString, login.Length, kodParam, DbType.AnsiString, kodParam.Length,
                wartosc ?? "", DbType.String, (wartosc ?? "").Length, OperZapisu, DbType.AnsiString, OperZapisu.Length,
                dataCzas, DbType.DateTime, 8);
            return true;
        }

        public bool Modyfikuj()
        {
            // Login and the code only select the row here. Wartosc is sent as a Unicode String,
            // while the key columns are sent as AnsiString.
            baza.PolBezW("update UtilParams set Wartosc=@2, Oper=@3, DataCzas=@4 where Login=@0 and KodParam=@1",
                login, DbType.AnsiString, login.Length, kodParam, DbType.AnsiString, kodParam.Length,
                wartosc ?? "", DbType.String, (wartosc ?? "").Length, OperZapisu, DbType.AnsiString, OperZapisu.Length,
                dataCzas, DbType.DateTime, 8);
            return true;
        }

        /// <summary>Operator zapisu: podany w obiekcie, a gdy pusty - zalogowany użytkownik.</summary>
        private string OperZapisu
        {
            get
            {
                // Example: with oper "" and a logged-in user "op1", the value saved is "op1". With
                // no Uprawnienia set, or no login on them, it is "", never null.
                if (!string.IsNullOrEmpty(oper))
                    return oper;
                return upr != null && upr.Login != null ? upr.Login : "";
            }
        }

        public override string ToString()
        {
            return wartosc;
        }
    }
}
