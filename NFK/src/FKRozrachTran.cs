/*
 * Reads the settlement transaction types of an accounting period from FKRozrachTran through the
 * static database access stored by SetBaza. DajObiekt fetches one type's name by its symbol.
 * DajWszystky and DajWszystkoCzyZaplata fill a DataSet table named "FKRozrachTran", and
 * DataRow2FKRozrachTran turns a row with the symbol, name, kind and payment-flag columns into an
 * object.
 */
using System.Data;
using Infra.Bazy;
using Infra.Formy;

namespace Infra.NFK
{
	/// <summary>Rodzaje transakcji rozrachunkowych okresu (tabela FKRozrachTran): faktury, zapłaty, noty...</summary>
	[InitDb]
	public class FKRozrachTran
	{
		private static DostepBd baza;

		public string syRozrachTran;
		public string nzRozrachTran;
		/// <summary>Rodzaj transakcji: 'N' należności, 'Z' zobowiązania.</summary>
		public char? rozrachTran;
		public bool? rozrachZaplata;

		public static void SetBaza(DostepBd baza1)
		{
			baza = baza1;
		}

		/// <summary>Transakcja rozrachunkowa okresu o symbolu syRozrachTran (jej nazwa) albo null.</summary>
		public static FKRozrachTran DajObiekt(int okresO, string syRozrachTran)
		{
			// Only NzRozrachTran is selected, so the returned object has only its name set. The
			// symbol, kind and payment flag stay null.
			DataTable dt = baza.PolDajDT_DA("select NzRozrachTran from FKRozrachTran where OkresO=@0 and SyRozrachTran=@1",
				new object[] { okresO, DbType.Int16, 2, syRozrachTran, DbType.AnsiString, syRozrachTran.Length });
			if (dt == null || dt.Rows.Count == 0)
				return null;
			FKRozrachTran x = new FKRozrachTran();
			x.nzRozrachTran = dt.Rows[0].IsNull("NzRozrachTran") ? null : dt.Rows[0]["NzRozrachTran"].ToString();
			return x;
		}

		/// <summary>Transakcje rozrachunkowe bieżącego okresu firmy w tabeli "FKRozrachTran".</summary>
		public static DataSet DajWszystko(DataSet ds)
		{
			// The period is not a parameter here: it is the firm's current period, taken from
			// CntrlXOkresy.okresFirmy.
			baza.PolDajDS_DA("select OkresO, SyRozrachTran, NzRozrachTran, RozrachTran, CzyZaplata from FKRozrachTran where OkresO=@0 order by SyRozrachTran",
				"FKRozrachTran", ds, Infra.GarmeTor.CntrlXOkresy.okresFirmy.okresO, DbType.Int16, 2);
			return ds;
		}

		public static FKRozrachTran DataRow2FKRozrachTran(DataRow dr)
		{
			FKRozrachTran x = new FKRozrachTran();
			x.syRozrachTran = dr["SyRozrachTran"].ToString();
			x.nzRozrachTran = dr.IsNull("NzRozrachTran") ? null : dr["NzRozrachTran"].ToString();
			// Keeps only the first character of the stored text. For example, a stored "N" becomes
			// 'N'.
			x.rozrachTran = dr.IsNull("RozrachTran") ? (char?)null : dr["RozrachTran"].ToString()[0];
			// The CzyZaplata column feeds rozrachZaplata.
			x.rozrachZaplata = dr.IsNull("CzyZaplata") ? (bool?)null : System.Convert.ToBoolean(dr["CzyZaplata"]);
			return x;
		}

		/// <summary>Transakcje okresu, które są (czyZaplata) albo nie są zapłatami, w tabeli "FKRozrachTran".</summary>
		public static DataSet DajWszystkoCzyZaplata(int okresO, bool czyZaplata, DataSet ds)
		{
			// Unlike DajWszystko, the period comes from the caller and the rows are narrowed to
			// payments or non-payments. The table also gets description, side, activity and audit
			// columns.
			baza.PolDajDS_DA("select OkresO, SyRozrachTran, NzRozrachTran, Opis, CzyZaplata, Strona, CzyAktywna, OperOtw, DataOtw, Oper, DataCzas from FKRozrachTran where OkresO=@0 AND CzyZaplata=@1 order by SyRozrachTran",
				"FKRozrachTran", ds, okresO, DbType.Int16, 2, czyZaplata, DbType.Boolean, 1);
			return ds;
		}
	}
}
