namespace Infra.Czynsze
{
	using System;
	using System.Data;
	using Infra.Bazy;
	using Infra.Formy;

	/// <summary>
	/// Typ lokalu (tabela CZTypyLokali): kod wpisywany w CZLokale.TypZasobu, jego nazwa do list wyboru
	/// i wydruków. Napisane z wywołań: lista typów (DSCZTypyLokali, kolumny TypLokalu, NazwaTypu)
	/// i pobranie jednego typu po kodzie.
	/// </summary>
	[InitDb]
	public class CZTypyLokali
	{
		public string typLokalu;
		public string nazwaTypu;

		private static DostepBd baza;

		public static void SetBaza(DostepBd baza1)
		{
			baza = baza1;
		}

		public static DataSet DajWszystko(DataSet ds)
		{
			baza.PolDajDS_DA("select typLokalu, nazwaTypu, liczba1, liczba2, oper, dataCzas from CZTypyLokali order by TypLokalu", "CZTypyLokali", ds);
			return ds;
		}

		public static CZTypyLokali DajObiekt(string typLokalu)
		{
			DataTable dt = baza.PolDajDT_DA("select typLokalu, nazwaTypu from CZTypyLokali where TypLokalu=@0", typLokalu == null ? (object)DBNull.Value : typLokalu, DbType.AnsiString, typLokalu == null ? 1 : typLokalu.Length);
			if (dt.Rows.Count == 0)
				return null;
			CZTypyLokali t = new CZTypyLokali();
			t.typLokalu = dt.Rows[0]["TypLokalu"].ToString();
			t.nazwaTypu = dt.Rows[0]["NazwaTypu"].ToString();
			return t;
		}
	}
}
