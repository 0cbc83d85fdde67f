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

        public int okresO;
        public string syDanych;
        public string nzDanych;
        public string opisDanych;
        public bool blokada;
        public string operZaloz;
        public DateTime dataCzasZaloz;
        public string oper;
        public DateTime dataCzas;

        public FKZrodloDanych(int okresO, string syDanych, string nzDanych, string opisDanych, bool blokada, string operZaloz, DateTime dataCzasZaloz, string oper, DateTime dataCzas)
        {
            this.okresO = okresO;
            this.syDanych = syDanych;
            this.nzDanych = nzDanych;
            this.opisDanych = opisDanych;
            this.blokada = blokada;
            this.operZaloz = operZaloz;
            this.dataCzasZaloz = dataCzasZaloz;
            this.oper = oper;
            this.dataCzas = dataCzas;
        }

        /// <summary>Czy w okresie okresO jest źródło danych o symbolu syDanych.</summary>
        public static bool CzyIstnieje(int okresO, string syDanych)
        {
            return baza.PolDajInt("select count(*) from FKZrodloDanych where OkresO=@0 AND SyDanych=@1",
                okresO, DbType.Int16, 2, syDanych, DbType.AnsiString, syDanych.Length) > 0;
        }

        /// <summary>Dopisuje to źródło danych do tabeli FKZrodloDanych.</summary>
        public void Dopisz()
        {
            baza.PolBezW("insert into FKZrodloDanych(OkresO, SyDanych, NzDanych, OpisDanych, Blokada, OperZaloz, DataCzasZaloz, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, @6, @7, @8)",
                okresO, DbType.Int16, 2, syDanych, DbType.AnsiString, syDanych.Length, nzDanych, DbType.AnsiString, nzDanych.Length, opisDanych, DbType.AnsiString, opisDanych.Length,
                blokada, DbType.Boolean, 1, operZaloz, DbType.AnsiString, operZaloz.Length, dataCzasZaloz, DbType.DateTime, 4, oper, DbType.AnsiString, oper.Length, dataCzas, DbType.DateTime, 4);
        }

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
