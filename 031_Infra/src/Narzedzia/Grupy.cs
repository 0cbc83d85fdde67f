/*
 * Holds one Grupy row. CzyIstnieje checks a group name and Dopisz inserts grupa, opis and lp,
 * through the connection SetBaza stores for all instances, so SetBaza must be called before
 * either.
 */
using System.Data;
using Infra.Bazy;

namespace Infra.Narzedzia
{
    /// <summary>Grupa funkcji (znaczników) dokumentów, np. WZGAZETY. Tabela Grupy.</summary>
    public class Grupy
    {
        private static DostepBd baza;

        public string grupa = "";
        public string opis = "";
        public int lp;

        public static void SetBaza(DostepBd baza1)
        {
            baza = baza1;
        }

        public Grupy(string grupa, string opis, int lp)
        {
            this.grupa = grupa;
            this.opis = opis;
            this.lp = lp;
        }

        public static bool CzyIstnieje(string grupa)
        {
            // A null name throws on Length before any query runs.
            return baza.PolDajInt("select count(*) from Grupy where grupa=@0", grupa, DbType.AnsiString, grupa.Length) > 0;
        }

        public bool Dopisz()
        {
            baza.PolBezW("insert into Grupy(grupa, opis, lp) values (@0, @1, @2)",
                grupa, DbType.AnsiString, grupa.Length, opis, DbType.AnsiString, opis.Length, lp, DbType.Int32, 4);
            // Returns true whenever the insert call returns.
            return true;
        }
    }
}
