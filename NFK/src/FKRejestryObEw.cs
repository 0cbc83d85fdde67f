using System.Data;
using Infra.Bazy;
using Infra.Formy;

namespace Infra.NFK
{
	/// <summary>Obiekty ewidencyjne (słowniki analityk) zdefiniowane dla dowodów rejestru (tabela FKRejestryObEw).</summary>
	[InitDb]
	public class FKRejestryObEw
	{
		private static DostepBd baza;

		public static void SetBaza(DostepBd baza1)
		{
			baza = baza1;
		}

		/// <summary>Czy rejestr ma w okresie zdefiniowane obiekty dowodu.</summary>
		public static bool CzySaObiektyFrmFKObiektyDowodu(int okresO, string syRejestru)
		{
			return baza.PolDajInt("select count(*) from FKRejestryObEw where OkresO=@0 AND SyRejestru=@1",
				okresO, DbType.Int16, 2, syRejestru, DbType.AnsiString, syRejestru.Length) > 0;
		}
	}
}
