using System.Data;
using Infra.Bazy;
using Infra.Formy;

namespace Infra.NFK
{
	/// <summary>Rodzaje rejestrów księgowych (kolumna RdRejestru rejestrów FKRejestry).</summary>
	[InitDb]
	public class FKRejestryRodzaje
	{
		private static DostepBd baza;

		public static void SetBaza(DostepBd baza1)
		{
			baza = baza1;
		}

		/// <summary>Czy w okresie jest choć jeden rejestr rodzaju rdRejestru.</summary>
		public static bool CzyIstnieje(int okresO, string rdRejestru)
		{
			return baza.PolDajInt("select count(*) from FKRejestry where OkresO=@0 AND RdRejestru=@1",
				okresO, DbType.Int16, 2, rdRejestru, DbType.AnsiString, rdRejestru.Length) > 0;
		}
	}
}
