using System.Data;
using Infra.Bazy;
using Infra.Formy;

namespace Infra.NFK
{
	/// <summary>
	/// Wykaz znaczników JPK (tabela FKZnacznikiWykaz): symbole w grupach (GTU_S - grupy towarów, PROC_S - procedury) na okres.
	/// </summary>
	[InitDb]
	public class FKZnacznikiWykaz
	{
		private static DostepBd baza;

		public static void SetBaza(DostepBd baza1)
		{
			baza = baza1;
		}

		/// <summary>Znaczniki grupy w okresie okresO, w tabeli "FKZnacznikiWykaz".</summary>
		public static DataSet DajWszystkoOkresOGrupa(DataSet ds, int okresO, string znacznikiGrupa)
		{
			baza.PolDajDS_DA("select OkresO, ZnacznikiGrupa, ZnacznikiSymb, ZnacznikiSymbNz from FKZnacznikiWykaz where OkresO=@0 AND ZnacznikiGrupa=@1 order by ZnacznikiSymb",
				"FKZnacznikiWykaz", ds, okresO, DbType.Int16, 2, znacznikiGrupa, DbType.AnsiString, znacznikiGrupa.Length);
			return ds;
		}
	}
}
