using System;
using System.Data;
using Infra.Bazy;
using Infra.Formy;

namespace Infra.NFK
{
    /// <summary>
    /// Źródło danych księgowości (tabela FKZrodloDanych): symbol SyDanych, którym dowody
    /// FK (FKDowNag.SyDanych) mówią, z jakiego systemu przyszły (CZYNSZ, NKA, MDT, ...), w okresie
    /// obrachunkowym. Otwarcie okresu (GarmeTor, tabela do kopiowania "FKZrodloDanych")
    /// przenosi źródła poprzedniego okresu do nowego.
    /// </summary>
    [InitDb]
    [InitUpr]
    public class FKZrodloDanych
    {
        private static DostepBd baza;
        private static Infra.Bezpieczenstwo.Uprawnienia upr;

        public static void SetBaza(DostepBd baza1)
        {
            baza = baza1;
        }

        public static void SetUprawnienia(Infra.Bezpieczenstwo.Uprawnienia upr1)
        {
            upr = upr1;
        }

        /// <summary>
        /// Kopiuje źródła danych okresu poprzOkr do okresu okres (z operatorem i czasem kopiowania);
        /// wiersze poprzedniego okresu trafiają do tabeli "FKZrodloDanych" zbioru ds. Zwraca liczbę
        /// skopiowanych źródeł.
        /// </summary>
        public static int KopiujDoNowegoOkresu(DataSet ds, int poprzOkr, int okres)
        {
            baza.PolDajDS_DA("select OkresO, SyDanych, NzDanych, OpisDanych, Blokada, OperZaloz, DataCzasZaloz, Oper, DataCzas from FKZrodloDanych where OkresO=@0",
                "FKZrodloDanych", ds, poprzOkr, DbType.Int16, 2);
            int liczba = 0;
            foreach (DataRow dr in ds.Tables["FKZrodloDanych"].Rows)
            {
                if (Convert.ToInt32(dr["OkresO"]) != poprzOkr)
                    continue;
                string sy = dr["SyDanych"].ToString();
                string nz = dr["NzDanych"].ToString();
                string opis = dr["OpisDanych"].ToString();
                string operZaloz = dr["OperZaloz"].ToString();
                baza.PolBezW("insert into FKZrodloDanych(OkresO, SyDanych, NzDanych, OpisDanych, Blokada, OperZaloz, DataCzasZaloz, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, @6, @7, @8)",
                    okres, DbType.Int16, 2, sy, DbType.AnsiString, sy.Length, nz, DbType.AnsiString, nz.Length, opis, DbType.AnsiString, opis.Length,
                    Convert.ToBoolean(dr["Blokada"]), DbType.Boolean, 1, operZaloz, DbType.AnsiString, operZaloz.Length,
                    dr["DataCzasZaloz"], DbType.DateTime, 4, upr.Login, DbType.AnsiString, upr.Login.Length, DateTime.Now, DbType.DateTime, 4);
                liczba++;
            }
            return liczba;
        }
    }
}
