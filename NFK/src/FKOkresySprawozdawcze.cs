using System;
using System.Data;
using Infra.Bazy;
using Infra.Formy;

namespace Infra.NFK
{
	/// <summary>
	/// Miesiąc sprawozdawczy księgowości (tabela FKOkresySprawozdawcze) w okresie obrachunkowym: status
	/// "O" otwarty, "Z" zamknięty. Dowody i obroty kont zapisuje się tylko w otwartym miesiącu.
	/// </summary>
	[InitDb]
	public class FKOkresySprawozdawcze
	{
		public int okresO;
		public int rok;
		public int mies;
		public string status;

		private static DostepBd baza;

		public static void SetBaza(DostepBd baza1)
		{
			baza = baza1;
		}

		/// <summary>Miesiąc rok/mies okresu okresO; null, gdy go nie założono.</summary>
		public static FKOkresySprawozdawcze DajObiekt(int okresO, int rok, int mies)
		{
			DataTable dt = baza.PolDajDT_DA("select OkresO, Rok, Mies, Status from FKOkresySprawozdawcze where OkresO=@0 AND Rok=@1 AND Mies=@2",
				okresO, DbType.Int16, 2, rok, DbType.Int16, 2, mies, DbType.Int16, 2);
			if (dt.Rows.Count == 0)
				return null;
			DataRow dr = dt.Rows[0];
			FKOkresySprawozdawcze o = new FKOkresySprawozdawcze();
			o.okresO = Convert.ToInt32(dr["OkresO"]);
			o.rok = Convert.ToInt32(dr["Rok"]);
			o.mies = Convert.ToInt32(dr["Mies"]);
			o.status = dr.IsNull("Status") ? null : dr["Status"].ToString();
			return o;
		}

		public void Modyfikuj()
		{
			baza.PolBezW("update FKOkresySprawozdawcze set Status=@3 where OkresO=@0 AND Rok=@1 AND Mies=@2",
				okresO, DbType.Int16, 2, rok, DbType.Int16, 2, mies, DbType.Int16, 2,
				status == null ? DBNull.Value : (object)status, DbType.AnsiString, status == null ? 1 : status.Length);
		}
	}
}
