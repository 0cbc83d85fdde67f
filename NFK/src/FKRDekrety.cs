using System.Data;
using Infra.Bazy;
using Infra.Formy;

namespace Infra.NFK
{
    /// <summary>
    /// Rozrachunki dekretów (tabela FKRDekrety): strona WN/MA dekretu z saldem rozliczenia, terminem zapłaty i parą.
    /// </summary>
    [InitDb]
    public class FKRDekrety
    {
        private static DostepBd baza;

        public int? okresO;
        public int? rok;
        public int? mies;
        public string dowodNr;
        public int? nrPozycjiKs;
        public int? nrDekretu;
        public string zStrony;
        public int? nrPozycjiRozr;
        public decimal? saldoRozlWN;
        public decimal? saldoRozlWalWN;
        public string syWalRozl;
        public string syRozrachTran;
        public string nrPary;
        public System.DateTime? dekretTermZapl;
        public string oper;
        public System.DateTime? dataCzas;

        public static void SetBaza(DostepBd baza1)
        {
            baza = baza1;
        }

        /// <summary>Rozrachunek dekretu z wiersza tabeli FKRDekrety (klucz, transakcja, termin zapłaty, operator).</summary>
        public static FKRDekrety DataRow2FKRDekrety(DataRow dr)
        {
            FKRDekrety x = new FKRDekrety();
            x.okresO = System.Convert.ToInt32(dr["OkresO"]);
            x.rok = System.Convert.ToInt32(dr["Rok"]);
            x.mies = System.Convert.ToInt32(dr["Mies"]);
            x.dowodNr = dr["DowodNr"].ToString();
            x.nrPozycjiKs = System.Convert.ToInt32(dr["NrPozycjiKs"]);
            x.nrDekretu = System.Convert.ToInt32(dr["NrDekretu"]);
            x.zStrony = dr["ZStrony"].ToString();
            x.nrPozycjiRozr = System.Convert.ToInt32(dr["NrPozycjiRozr"]);
            x.saldoRozlWN = dr.IsNull("SaldoRozlWN") ? (decimal?)null : System.Convert.ToDecimal(dr["SaldoRozlWN"]);
            x.saldoRozlWalWN = dr.IsNull("SaldoRozlWalWN") ? (decimal?)null : System.Convert.ToDecimal(dr["SaldoRozlWalWN"]);
            x.syWalRozl = dr.IsNull("SyWalRozl") ? null : dr["SyWalRozl"].ToString();
            x.syRozrachTran = dr.IsNull("SyRozrachTran") ? null : dr["SyRozrachTran"].ToString();
            x.nrPary = dr.IsNull("NrPary") ? null : dr["NrPary"].ToString();
            x.dekretTermZapl = dr.IsNull("DekretTermZapl") ? (System.DateTime?)null : System.Convert.ToDateTime(dr["DekretTermZapl"]);
            x.oper = dr.IsNull("Oper") ? null : dr["Oper"].ToString();
            x.dataCzas = dr.IsNull("DataCzas") ? (System.DateTime?)null : System.Convert.ToDateTime(dr["DataCzas"]);
            return x;
        }

        /// <summary>Zapisuje transakcję rozrachunkową, termin zapłaty i operatora rozrachunku dekretu.</summary>
        public bool Modyfikuj()
        {
            baza.PolBezW("update FKRDekrety set SyRozrachTran=@0, DekretTermZapl=@1, Oper=@2, DataCzas=@3 where OkresO=@4 and Rok=@5 and Mies=@6 and DowodNr=@7 and NrPozycjiKs=@8 and NrDekretu=@9 and ZStrony=@10 and NrPozycjiRozr=@11",
                new object[] { (object)syRozrachTran ?? System.DBNull.Value, DbType.AnsiString, syRozrachTran == null ? 1 : syRozrachTran.Length,
                    (object)dekretTermZapl ?? System.DBNull.Value, DbType.DateTime, 4,
                    (object)oper ?? System.DBNull.Value, DbType.AnsiString, oper == null ? 1 : oper.Length,
                    (object)dataCzas ?? System.DBNull.Value, DbType.DateTime, 4,
                    okresO, DbType.Int16, 2, rok, DbType.Int32, 4, mies, DbType.Int32, 4, dowodNr, DbType.AnsiString, dowodNr.Length,
                    nrPozycjiKs, DbType.Int32, 4, nrDekretu, DbType.Int32, 4, zStrony, DbType.AnsiString, zStrony.Length, nrPozycjiRozr, DbType.Int32, 4 });
            return true;
        }

        /// <summary>
        /// Nierozliczone rozrachunki strony WN (należności) kontrahenta w okresie: dekrety, których konto WN
        /// ma analitykę pSyKth słownika pSySlow, z saldem WN - MA różnym od zera, według terminu zapłaty.
        /// </summary>
        public static DataTable DajRDekretyDoRozliczenWN(int okresO, string pSySlow, string pSyKth)
        {
            return baza.PolDajDT_DA(@"select r.* from FKRDekrety r
inner join FKDekrety d on d.OkresO = r.OkresO and d.Rok = r.Rok and d.Mies = r.Mies and d.DowodNr = r.DowodNr
    and d.NrPozycjiKs = r.NrPozycjiKs and d.NrDekretu = r.NrDekretu
inner join XTPKOpis tpk on tpk.OkresO = r.OkresO and tpk.Konto = d.KontoWN
where r.OkresO = @0 and r.ZStrony = 'WN' and tpk.SySlow = @1 and tpk.Analityka = @2 and r.SaldoRozlWN - r.SaldoRozlMA <> 0
order by r.DekretTermZapl",
                new object[] { okresO, DbType.Int16, 2, pSySlow, DbType.AnsiString, pSySlow.Length, pSyKth, DbType.AnsiString, pSyKth.Length });
        }

        /// <summary>
        /// Rozrachunki strony WN kontrahenta w okresie, które czekają na rozliczenie stroną MA (zapłatą): dekrety, których
        /// konto WN ma analitykę pSyKth słownika pSySlow, z saldem WN - MA różnym od zera, według terminu zapłaty; z kontem
        /// WN dekretu w kolumnie Konto.
        /// </summary>
        public static DataTable DajRDekretyDoRozliczenMA(int okresO, string pSySlow, string pSyKth)
        {
            return baza.PolDajDT_DA(@"select r.*, d.KontoWN as Konto from FKRDekrety r
inner join FKDekrety d on d.OkresO = r.OkresO and d.Rok = r.Rok and d.Mies = r.Mies and d.DowodNr = r.DowodNr
    and d.NrPozycjiKs = r.NrPozycjiKs and d.NrDekretu = r.NrDekretu
inner join XTPKOpis tpk on tpk.OkresO = r.OkresO and tpk.Konto = d.KontoWN
where r.OkresO = @0 and r.ZStrony = 'WN' and tpk.SySlow = @1 and tpk.Analityka = @2 and r.SaldoRozlWN - r.SaldoRozlMA <> 0
order by r.DekretTermZapl",
                new object[] { okresO, DbType.Int16, 2, pSySlow, DbType.AnsiString, pSySlow.Length, pSyKth, DbType.AnsiString, pSyKth.Length });
        }
    }
}
