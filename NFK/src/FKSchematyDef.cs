using System;
using System.Data;
using Infra.Bazy;
using Infra.Formy;

namespace Infra.NFK
{
	/// <summary>
	/// Definicja dekretu pozycji schematu dekretacji (tabela FKSchematyDef): obrazy kont WN i MA, w których
	/// symbole (np. słownika kontrahentów) zastępuje się wartościami danego dokumentu.
	/// </summary>
	[InitDb]
	public class FKSchematyDef
	{
		public int okresO;
		public string sySchematu;
		public int lpPozycji;
		public int lpDekretu;
		public string kontoObrazWN;
		public string kontoObrazMA;

		private static DostepBd baza;

		public static void SetBaza(DostepBd baza1)
		{
			baza = baza1;
		}

		/// <summary>Dekret lpDekretu pozycji lpPozycji schematu sySchematu w okresie okresO; null, gdy go nie ma.</summary>
		public static FKSchematyDef DajObiekt(int okresO, string sySchematu, int lpPozycji, int lpDekretu)
		{
			DataTable dt = baza.PolDajDT_DA("select KontoObrazWN, KontoObrazMA from FKSchematyDef where OkresO=@0 AND SySchematu=@1 AND LpPozycji=@2 AND LpDekretu=@3",
				okresO, DbType.Int16, 2, sySchematu, DbType.AnsiString, sySchematu.Length, lpPozycji, DbType.Int32, 4, lpDekretu, DbType.Int32, 4);
			if (dt.Rows.Count == 0)
				return null;
			DataRow dr = dt.Rows[0];
			FKSchematyDef d = new FKSchematyDef();
			d.okresO = okresO;
			d.sySchematu = sySchematu;
			d.lpPozycji = lpPozycji;
			d.lpDekretu = lpDekretu;
			d.kontoObrazWN = dr.IsNull("KontoObrazWN") ? "" : dr["KontoObrazWN"].ToString();
			d.kontoObrazMA = dr.IsNull("KontoObrazMA") ? "" : dr["KontoObrazMA"].ToString();
			return d;
		}
	}
}
