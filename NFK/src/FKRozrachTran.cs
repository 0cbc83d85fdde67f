using System.Data;
using Infra.Bazy;
using Infra.Formy;

namespace Infra.NFK
{
	/// <summary>Rodzaje transakcji rozrachunkowych okresu (tabela FKRozrachTran): faktury, zapłaty, noty...</summary>
	[InitDb]
	public class FKRozrachTran
	{
		private static DostepBd baza;

		public static void SetBaza(DostepBd baza1)
		{
			baza = baza1;
		}

		/// <summary>Transakcje okresu, które są (czyZaplata) albo nie są zapłatami, w tabeli "FKRozrachTran".</summary>
		public static DataSet DajWszystkoCzyZaplata(int okresO, bool czyZaplata, DataSet ds)
		{
			baza.PolDajDS_DA("select OkresO, SyRozrachTran, NzRozrachTran, Opis, CzyZaplata, Strona, CzyAktywna, OperOtw, DataOtw, Oper, DataCzas from FKRozrachTran where OkresO=@0 AND CzyZaplata=@1 order by SyRozrachTran",
				"FKRozrachTran", ds, okresO, DbType.Int16, 2, czyZaplata, DbType.Boolean, 1);
			return ds;
		}
	}
}
