using System.Data;
using Infra.Bazy;
using Infra.Formy;

namespace Infra.NFK
{
	/// <summary>Nagłówek dowodu księgowego (tabela FKDowNag).</summary>
	[InitDb]
	public class FKDowNag
	{
		private static DostepBd baza;

		public static void SetBaza(DostepBd baza1)
		{
			baza = baza1;
		}

		/// <summary>Czy w okresie jest dowód o numerze dowodNr (pusty numer: nie ma).</summary>
		public static bool CzyIstnieje(int? okresO, string dowodNr)
		{
			if (okresO == null || string.IsNullOrEmpty(dowodNr))
				return false;
			return baza.PolDajInt("select count(*) from FKDowNag where OkresO=@0 AND DowodNr=@1",
				okresO, DbType.Int16, 2, dowodNr, DbType.AnsiString, dowodNr.Length) > 0;
		}

		/// <summary>Następny numer kolejny wpisu do dziennika (DowodLpDzKolWpr) w okresie okresO: największy dotąd + 1.</summary>
		public static int DajNastDowodLpDzKolWprOkresO(int okresO)
		{
			return baza.PolDajInt("select coalesce(max(DowodLpDzKolWpr), 0) + 1 from FKDowNag where OkresO=@0", okresO, DbType.Int16, 2);
		}
	}
}
