using System.Data;
using Infra.Bazy;
using Infra.Formy;

namespace Infra.NFK
{
	/// <summary>
	/// Klucze dostępu operatorów do dowodów rejestrów (tabela FKZarzadzanieDowOperKlucze): który operator w
	/// jakim rejestrze ma jaki klucz (np. "20ZDOW(WPRD)" wprowadzanie dokumentów).
	/// </summary>
	[InitDb]
	public class FKZarzadzanieDowOperKlucze
	{
		private static DostepBd baza;

		public static void SetBaza(DostepBd baza1)
		{
			baza = baza1;
		}

		/// <summary>Czy operator ma w okresie jakikolwiek klucz w rejestrze.</summary>
		public static bool CzyIstniejeRejestr(int okresO, string oper, string syRejestru)
		{
			return baza.PolDajInt("select count(*) from FKZarzadzanieDowOperKlucze where OkresO=@0 AND Oper=@1 AND SyRejestru=@2",
				okresO, DbType.Int16, 2, oper, DbType.AnsiString, oper.Length, syRejestru, DbType.AnsiString, syRejestru.Length) > 0;
		}

		/// <summary>Czy operator ma w okresie klucz syKlucza w rejestrze.</summary>
		public static bool CzyIstnieje(int okresO, string oper, string syKlucza, string syRejestru)
		{
			return baza.PolDajInt("select count(*) from FKZarzadzanieDowOperKlucze where OkresO=@0 AND Oper=@1 AND SyKlucza=@2 AND SyRejestru=@3",
				okresO, DbType.Int16, 2, oper, DbType.AnsiString, oper.Length, syKlucza, DbType.AnsiString, syKlucza.Length, syRejestru, DbType.AnsiString, syRejestru.Length) > 0;
		}
	}
}
