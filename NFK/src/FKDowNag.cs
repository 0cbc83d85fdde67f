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
	}
}
