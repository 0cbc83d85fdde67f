using System;
using System.Data;
using Infra.Bazy;
using Infra.Formy;
using Infra.Standardy;

namespace Infra.NFK
{
	/// <summary>
	/// Parametr globalny modułu księgowego (tabela FKParGlob): wartość tekstowa parametru o symbolu
	/// SyParam w okresie OkresO. Inne moduły czytają go przez refleksję (IParametr) albo wprost.
	/// </summary>
	[InitDb]
	[InitUpr]
	public class FKParGlob : IParametr
	{
		public int? okresO;
		public string syParam;
		public string tekstParam;

		private static Infra.Bazy.DostepBd baza;
		private static Infra.Bezpieczenstwo.Uprawnienia upr;

		public static void SetBaza(Infra.Bazy.DostepBd baza1)
		{
			FKParGlob.baza = baza1;
		}

		public static void SetUprawnienia(Infra.Bezpieczenstwo.Uprawnienia upr1)
		{
			FKParGlob.upr = upr1;
		}

		public FKParGlob()
		{
		}

		/// <summary>Parametr o symbolu syParam w okresie okresO; null, gdy takiego wiersza nie ma.</summary>
		public static FKParGlob DajObiekt(int okresO, string syParam)
		{
			DataTable dt = baza.PolDajDT_DA("select OkresO, SyParam, TekstParam from FKParGlob where OkresO=@0 AND SyParam=@1",
				okresO, DbType.Int16, 2, syParam == null ? DBNull.Value : (object)syParam, DbType.AnsiString, syParam == null ? 1 : syParam.Length);
			if (dt.Rows.Count == 0)
				return null;
			DataRow dr = dt.Rows[0];
			FKParGlob p = new FKParGlob();
			p.okresO = dr.IsNull("OkresO") ? default(int?) : Convert.ToInt32(dr["OkresO"]);
			p.syParam = dr.IsNull("SyParam") ? null : dr["SyParam"].ToString();
			p.tekstParam = dr.IsNull("TekstParam") ? null : dr["TekstParam"].ToString();
			return p;
		}

		/// <summary>Wartość parametru w okresie okresO; domyslna, gdy parametru nie ma albo jego wartość jest pusta (NULL).</summary>
		public static string DajWartoscParametru(int okresO, string syParam, string domyslna)
		{
			FKParGlob p = DajObiekt(okresO, syParam);
			return p == null || p.tekstParam == null ? domyslna : p.tekstParam;
		}

		#region IParametr Members

		public IParametr DajParametr(int okresO, string parametr)
		{
			return DajObiekt(okresO, parametr);
		}

		public string DajWartosc()
		{
			return tekstParam;
		}

		#endregion
	}
}
