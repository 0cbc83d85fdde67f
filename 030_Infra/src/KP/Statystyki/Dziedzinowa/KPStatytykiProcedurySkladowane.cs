/*
 * Runs four stored procedures that generate stored states, each through baza.ProcBezW with
 * parameters given as value, DbType and size triples. Each method passes the caller's login from
 * upr; nothing is shared between calls, so the caller supplies the database access and permissions
 * every time.
 */
using System;
using Infra.Bazy;
using Infra.Bezpieczenstwo;
namespace Infra.KP.Statystyki.Dziedzinowa
{
    public class KPStatytykiProcedurySkladowane
    {
        public static void KPGenStanZatrData(DostepBd baza, Uprawnienia upr, DateTime dataNaliczenia)
        {
            // The login length becomes the parameter size, so a null Login throws before the
            // procedure runs.
            String uzytkownik = upr.Login;
            
            baza.ProcBezW("KPGenStanZatrData",
                dataNaliczenia, System.Data.DbType.DateTime, 4,
                uzytkownik, System.Data.DbType.AnsiString, uzytkownik.Length);
            
        }

        public static void KPGenStanSOData(DostepBd baza, Uprawnienia upr, DateTime dataNaliczenia, int nrDef, int okresO)
        {
            String uzytkownik = upr.Login;
            
            // Same leading order as the date variant, with nrDef and okresO appended as two-byte
            // Int16 values.
            baza.ProcBezW("KPGenStanSOData",
                dataNaliczenia, System.Data.DbType.DateTime, 4,
                uzytkownik, System.Data.DbType.AnsiString, uzytkownik.Length,
                nrDef, System.Data.DbType.Int16, 2,
                okresO, System.Data.DbType.Int16, 2);

        }

        public static void KPGenStanZatrMc(DostepBd baza, Uprawnienia upr, int lpNaliczneia, int rokNaliczenia, int miesiacNaliczenia)
        {
            String uzytkownik = upr.Login;
            
            // The monthly variants send lpNaliczneia, year and month as four-byte Int32 values,
            // ahead of the login.
            baza.ProcBezW("KPGenStanZatrMc",
                lpNaliczneia, System.Data.DbType.Int32, 4,
                rokNaliczenia, System.Data.DbType.Int32, 4,
                miesiacNaliczenia, System.Data.DbType.Int32, 4,
                uzytkownik, System.Data.DbType.AnsiString, uzytkownik.Length);

        }

        public static void KPGenStanSOMc(DostepBd baza, Uprawnienia upr, int lpNaliczneia, int rok, int miesiac, int nrDef, int okresO)
        {
            String uzytkownik = upr.Login;
            baza.ProcBezW("KPGenStanSOMc",
                lpNaliczneia, System.Data.DbType.Int32, 4,
                rok, System.Data.DbType.Int32, 4,
                miesiac, System.Data.DbType.Int32, 4,
                uzytkownik, System.Data.DbType.AnsiString, uzytkownik.Length,
                nrDef, System.Data.DbType.Int16, 2,
                okresO, System.Data.DbType.Int16, 2);
        }
    }
}
