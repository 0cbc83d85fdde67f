using System.Data;
using Infra.Bazy;
using Infra.Formy;

namespace Infra.NFK
{
	/// <summary>Treści dekretów do wyboru, w grupach (tabela FKTresciDekrety; "B" operacje bankowe i kasowe).</summary>
	[InitDb]
	public class FKTresciDekrety
	{
		private static DostepBd baza;

		public static void SetBaza(DostepBd baza1)
		{
			baza = baza1;
		}

		/// <summary>Treści grupy grupaTresci w tabeli "FKTresciDekrety".</summary>
		public static DataSet DajWszystkoGrupaTresci(DataSet ds, string grupaTresci)
		{
			baza.PolDajDS_DA("select GrupaTresci, SyTresci, Tresc, CzyDomyslna, CzyAktywna, OperOtw, DataOtw, Oper, DataCzas from FKTresciDekrety where GrupaTresci=@0 order by SyTresci",
				"FKTresciDekrety", ds, grupaTresci, DbType.AnsiString, grupaTresci.Length);
			return ds;
		}
	}
}
