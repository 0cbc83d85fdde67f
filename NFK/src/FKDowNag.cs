using System.Data;
using Infra.Bazy;
using Infra.Formy;

namespace Infra.NFK
{
	/// <summary>Nagłówek dowodu księgowego (tabela FKDowNag).</summary>
	[InitDb]
	public class FKDowNag
	{
		public int okresO;
		public string syRejestru;
		public string dowodNr;
		public int? rok;
		public int? mies;
		public string dowodStatus;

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

		/// <summary>Czy w okresie i miesiącu (rok, mies) jest dowód o numerze dowodNr.</summary>
		public static bool CzyIstnieje(int okresO, int rok, int mies, string dowodNr)
		{
			return DajObiekt(okresO, rok, mies, dowodNr) != null;
		}

		/// <summary>Dowód o numerze dowodNr z miesiąca (rok, mies) okresu okresO; null, gdy go nie ma.</summary>
		public static FKDowNag DajObiekt(int okresO, int rok, int mies, string dowodNr)
		{
			DataTable dt = baza.PolDajDT_DA("select OkresO, SyRejestru, DowodNr, Rok, Mies, DowodStatus from FKDowNag where OkresO=@0 AND Rok=@1 AND Mies=@2 AND DowodNr=@3",
				okresO, DbType.Int16, 2, rok, DbType.Int16, 2, mies, DbType.Int16, 2, dowodNr, DbType.AnsiString, dowodNr.Length);
			if (dt.Rows.Count == 0)
				return null;
			DataRow dr = dt.Rows[0];
			FKDowNag d = new FKDowNag();
			d.okresO = System.Convert.ToInt32(dr["OkresO"]);
			d.syRejestru = dr["SyRejestru"].ToString();
			d.dowodNr = dr["DowodNr"].ToString();
			d.rok = dr.IsNull("Rok") ? (int?)null : System.Convert.ToInt32(dr["Rok"]);
			d.mies = dr.IsNull("Mies") ? (int?)null : System.Convert.ToInt32(dr["Mies"]);
			d.dowodStatus = dr.IsNull("DowodStatus") ? null : dr["DowodStatus"].ToString();
			return d;
		}

		/// <summary>Następny numer kolejny wpisu do dziennika (DowodLpDzKolWpr) w okresie okresO: największy dotąd + 1.</summary>
		public static int DajNastDowodLpDzKolWprOkresO(int okresO)
		{
			return baza.PolDajInt("select coalesce(max(DowodLpDzKolWpr), 0) + 1 from FKDowNag where OkresO=@0", okresO, DbType.Int16, 2);
		}
	}
}
