/*
 * Copies one period's cash document type assignments into the next period when a period is opened.
 * It reads all rows of the previous period, moves each one to the new period and inserts it,
 * counting the successes and collecting the failures as text.
 */
using System;
using System.Data;
using Infra.Bezpieczenstwo;
using Infra.NFK.OkresyObrachunkowe;

namespace Infra.Kasa.OkresyObrachunkowe
{
    /// <summary>
    /// Tabela kasy kopiowana przy otwarciu okresu: "KASARodzajeDok" (rodzaje dokumentów kas). Wiersz, który
    /// się nie skopiował, nie wstrzymuje pozostałych; jego błąd trafia do treści wyjątku.
    /// </summary>
    public class KASATabelaDoKopiowania : TabelaDoKopiowania
    {
        string nazwa;
        Uprawnienia upr;

        public KASATabelaDoKopiowania(string nazwa, Uprawnienia upr)
        {
            this.nazwa = nazwa;
            this.upr = upr;
        }

        public override string Nazwa { get { return nazwa; } }

        public override int KopiujTabele(int poprzOkr, int okres, out string wyjatek)
        {
            wyjatek = "";
            int ile = 0;
            // Any other table name is refused with a message, and zero rows are copied.
            if (nazwa != "KASARodzajeDok")
            {
                wyjatek = "Nieznana tabela " + nazwa;
                return 0;
            }
            DataSet ds = new DataSet();
            KASARodzajeDok.DajWszystko(poprzOkr, ds);
            foreach (DataRow r in ds.Tables["KASARodzajeDok"].Rows)
            {
                try
                {
                    KASARodzajeDok rd = KASARodzajeDok.DataRow2KASARodzajeDok(r);
                    rd.okresO = okres;
                    rd.Dopisz();
                    ile++;
                }
                catch (Exception e)
                {
                    // Example: if one of five rows fails, 4 is returned and wyjatek holds one
                    // line.
                    wyjatek += e.Message + Environment.NewLine;
                }
            }
            return ile;
        }
    }
}
