using System;
using System.Data;
using Infra.Bazy;
using Infra.Formy;

namespace Infra.NFK
{
	/// <summary>
	/// Schemat dekretacji (tabela FKSchematyWykaz): według jego pozycji (FKSchematyPozycje) generator
	/// tworzy dekrety dowodu. Rodzaj rejestru mówi, dla jakich rejestrów schemat jest przeznaczony.
	/// </summary>
	[InitDb]
	public class FKSchematyWykaz
	{
		public int? okresO;
		public string sySchematu;
		public string nzSchematu;
		public string rdRejestru;
		public string syRozrachTran;

		private static DostepBd baza;

		public static void SetBaza(DostepBd baza1)
		{
			baza = baza1;
		}

		/// <summary>Schemat o symbolu sySchematu w okresie okresO; null, gdy go nie ma.</summary>
		public static FKSchematyWykaz DajObiekt(int okresO, string sySchematu)
		{
			if (sySchematu == null)
				return null;
			DataTable dt = baza.PolDajDT_DA("select OkresO, SySchematu, NzSchematu, RdRejestru, SyRozrachTran from FKSchematyWykaz where OkresO=@0 AND SySchematu=@1",
				okresO, DbType.Int16, 2, sySchematu, DbType.AnsiString, sySchematu.Length);
			if (dt.Rows.Count == 0)
				return null;
			DataRow dr = dt.Rows[0];
			FKSchematyWykaz s = new FKSchematyWykaz();
			s.okresO = Convert.ToInt32(dr["OkresO"]);
			s.sySchematu = dr["SySchematu"].ToString();
			s.nzSchematu = dr.IsNull("NzSchematu") ? null : dr["NzSchematu"].ToString();
			s.rdRejestru = dr.IsNull("RdRejestru") ? null : dr["RdRejestru"].ToString();
			s.syRozrachTran = dr.IsNull("SyRozrachTran") ? null : dr["SyRozrachTran"].ToString();
			return s;
		}

		/// <summary>Schematy bieżącego okresu firmy dla rejestrów rodzaju rdRejestru, w tabeli "FKSchematyWykaz".</summary>
		public static DataSet DajWszystkoOkresORdRejestru(DataSet ds, string rdRejestru)
		{
			int okresO = Infra.GarmeTor.CntrlXOkresy.okresFirmy.okresO;
			baza.PolDajDS_DA("select OkresO, SySchematu, NzSchematu, RdRejestru from FKSchematyWykaz where OkresO=@0 AND RdRejestru=@1 order by SySchematu",
				"FKSchematyWykaz", ds, okresO, DbType.Int16, 2, rdRejestru, DbType.AnsiString, rdRejestru.Length);
			return ds;
		}
	}
}
