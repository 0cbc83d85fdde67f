/*
 * Turns documents waiting in the interface tables into vouchers and entries of one period.
 * DekretacjaMagic reads its operator and period from the static argument fields of
 * CntrlXOkresyRefleksja, calls Dekretuj and writes the result back to the same class. Dekretuj
 * handles each header that still has unposted items: it inserts one FKDowNag row, then one
 * FKDekrety row per unposted item, then flags those items as posted. The static baza is shared by
 * all instances and must be set through SetBaza before Dekretuj runs.
 */
using System;
using System.Data;
using Infra.Bazy;
using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra.GarmeTor;

namespace Infra.NFK.ObceSystemy
{
    /// <summary>
    /// Dekretacja dokumentów obcych systemów. Dokumenty systemu MAGIC czekają w tabelach interfejsu
    /// (nagłówki XIDokNagDoD, pozycje XIPozDoD z CzyZaksFK = 0); dekretacja zapisuje je jako dowody
    /// (FKDowNag) i dekrety (FKDekrety) okresu i oznacza pozycje jako zaksięgowane.
    /// </summary>
    [InitDb]
    [InfraExecutable("Infra", "Obce systemy")]
    public class CntrlObceSystemy
    {
        /// <summary>
        /// Static, so one connection serves every instance; it is assigned only by SetBaza.
        /// </summary>
        private static DostepBd baza;
        private Uprawnienia upr;

        public static void SetBaza(DostepBd baza1)
        {
            baza = baza1;
        }

        public CntrlObceSystemy(Uprawnienia upr)
        {
            this.upr = upr;
        }

        public static CntrlObceSystemy DajUchwyt(Uprawnienia upr)
        {
            return new CntrlObceSystemy(upr);
        }

        /// <summary>
        /// Argumenty jak je podaje Run: pierwszy - operator, drugi - okres (OkresO; pusty - okres firmy).
        /// Wynik (true po zaksięgowaniu) w CntrlXOkresyRefleksja.poZalogowaniuBoolResult.
        /// </summary>
        [InfraExecutable("Infra", "Księguj MAGIC")]
        public void DekretacjaMagic()
        {
            // The first argument names the operator; null or empty falls back to the login of the
            // rights object.
            string oper = CntrlXOkresyRefleksja.poZalogowaniuUruchomArg1;
            if (String.IsNullOrEmpty(oper))
                oper = upr.Login;
            string okres = CntrlXOkresyRefleksja.poZalogowaniuUruchomArg2;
            // An empty second argument selects the company period; any other text goes through
            // int.Parse, which throws when the text is not a number.
            int okresO = String.IsNullOrEmpty(okres) ? CntrlXOkresy.okresFirmy.okresO : int.Parse(okres);
            CntrlXOkresyRefleksja.poZalogowaniuBoolResult = Dekretuj(okresO, oper);
        }

        private bool Dekretuj(int okresO, string oper)
        {
            // Only headers of the period with at least one item still at CzyZaksFK = 0 are read,
            // so headers whose items are all flagged are not posted again.
            DataTable nag = baza.PolDajDT_DA("select Rok, Mies, SyDokumentu, SyRejestru, DokNr, DowodNr, Tresc from XIDokNagDoD n where OkresO=@0"
                + " and exists (select 1 from XIPozDoD p where p.Rok=n.Rok and p.NrDokumentu=n.DokNr and p.CzyZaksFK=0)",
                okresO, DbType.Int16, 2);
            foreach (DataRow n in nag.Rows)
            {
                string dowodNr = n["DowodNr"].ToString();
                // The voucher takes DowodNr unchanged as its number, the fixed data symbol
                // "MAGIC", and Tresc as its text.
                baza.PolBezW("insert into FKDowNag(OkresO, Rok, Mies, DowodNr, SyDanych, SyDokumentu, SyRejestru, DowodTresc, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, @6, @7, @8, @9)",
                    new object[] { okresO, DbType.Int16, 2, Convert.ToInt16(n["Rok"]), DbType.Int16, 2, Convert.ToInt16(n["Mies"]), DbType.Int16, 2, dowodNr, DbType.AnsiString, dowodNr.Length,
                        "MAGIC", DbType.AnsiString, 5, n["SyDokumentu"], DbType.AnsiString, n["SyDokumentu"].ToString().Length + 1,
                        n["SyRejestru"], DbType.AnsiString, n["SyRejestru"].ToString().Length + 1, n["Tresc"], DbType.AnsiString, n["Tresc"].ToString().Length + 1,
                        oper, DbType.AnsiString, oper.Length, DateTime.Now, DbType.DateTime, 4 });
                // Items are read in LpPozDok order, so entry numbers follow item order.
                DataTable poz = baza.PolDajDT_DA("select LpPozDok, Kwota1, KontoWN, KontoMA, Tresc1 from XIPozDoD where Rok=@0 and NrDokumentu=@1 and CzyZaksFK=0 order by LpPozDok",
                    Convert.ToInt16(n["Rok"]), DbType.Int16, 2, n["DokNr"], DbType.AnsiString, n["DokNr"].ToString().Length + 1);
                // Entry numbering restarts at 1 for each document.
                int nrDekretu = 0;
                foreach (DataRow p in poz.Rows)
                {
                    nrDekretu++;
                    // Klucz dekretu jak przy zapisie dowodu (CntrlObslugaDowodow): numer dowodu / numer dekretu.
                    string klucz = dowodNr + "/" + nrDekretu;
                    // Kwota1 is bound once as @7 and fills both DekretKwotaWN and DekretKwotaMA,
                    // and NrPozycjiKs is fixed at 1. For example, the third item of voucher "D5"
                    // gets NrDekretu 3 and key "D5/3".
                    baza.PolBezW("insert into FKDekrety(OkresO, Rok, Mies, DowodNr, NrPozycjiKs, NrDekretu, KontoWN, KontoMA, DekretKwotaWN, DekretKwotaMA, DekretTresc, DekretDokNr, Oper, DataCzas, SyRejestru, FKDekretKlucz) values (@0, @1, @2, @3, 1, @4, @5, @6, @7, @7, @8, @9, @10, @11, @12, @13)",
                        new object[] { okresO, DbType.Int16, 2, Convert.ToInt16(n["Rok"]), DbType.Int16, 2, Convert.ToInt16(n["Mies"]), DbType.Int16, 2, dowodNr, DbType.AnsiString, dowodNr.Length,
                            nrDekretu, DbType.Int32, 4, p["KontoWN"], DbType.AnsiString, p["KontoWN"].ToString().Length + 1,
                            p["KontoMA"], DbType.AnsiString, p["KontoMA"].ToString().Length + 1, new Paczka(Convert.ToDecimal(p["Kwota1"]), 18, 2), DbType.Decimal, 5,
                            p["Tresc1"], DbType.AnsiString, p["Tresc1"].ToString().Length + 1, n["DokNr"], DbType.AnsiString, n["DokNr"].ToString().Length + 1,
                            oper, DbType.AnsiString, oper.Length, DateTime.Now, DbType.DateTime, 4,
                            n["SyRejestru"], DbType.AnsiString, n["SyRejestru"].ToString().Length + 1, klucz, DbType.AnsiString, klucz.Length });
                }
                // This uses the same Rok, NrDokumentu and CzyZaksFK = 0 filter as the item query.
                baza.PolBezW("update XIPozDoD set CzyZaksFK=1 where Rok=@0 and NrDokumentu=@1 and CzyZaksFK=0",
                    new object[] { Convert.ToInt16(n["Rok"]), DbType.Int16, 2, n["DokNr"], DbType.AnsiString, n["DokNr"].ToString().Length + 1 });
            }
            // Returns true once the loop ends, including when no headers were found.
            return true;
        }
    }
}
