using System;
using System.Data;
using Infra.Bazy;
using Infra.Formy;
using Infra.GarmeTor;
using Infra.Standardy;

namespace Infra.NFK
{
	/// <summary>
	/// Rejestr księgowy (tabela FKRejestry) w okresie obrachunkowym: kasy, banki, rejestry VAT. Kasa czyta
	/// jego nazwę, walutę, konto i słownik obiektów ewidencyjnych (podrejestrów). Jako klasa dziedzinowa pól
	/// wyboru rejestru: klucz to okres i symbol rozdzielone znakiem nowej linii (człon przed - okres), sam symbol
	/// oznacza okres firmy; klucz obiektu to symbol, opis to nazwa.
	/// </summary>
	[InitDb]
	public class FKRejestry : IKlasaDziedzinowa
	{
		public int? okresO;
		public string syRejestru;
		public string nzRejestru;
		public string rdRejestru;
		public string sySlow;
		public string syWaluty;
		public string konto;
		public char? jakNumeracja;

		private static DostepBd baza;

		public static void SetBaza(DostepBd baza1)
		{
			baza = baza1;
		}

		const string Kolumny = "OkresO, SyRejestru, NzRejestru, RdRejestru, SySlow, SyWaluty, Konto, JakNumeracja";

		/// <summary>Rejestr o symbolu syRejestru w okresie okresO; null, gdy go nie ma.</summary>
		public static FKRejestry DajObiekt(int? okresO, string syRejestru)
		{
			DataTable dt = baza.PolDajDT_DA("select " + Kolumny + " from FKRejestry where OkresO=@0 AND SyRejestru=@1",
				okresO == null ? DBNull.Value : (object)okresO, DbType.Int16, 2,
				syRejestru == null ? DBNull.Value : (object)syRejestru, DbType.AnsiString, syRejestru == null ? 1 : syRejestru.Length);
			if (dt.Rows.Count == 0)
				return null;
			DataRow dr = dt.Rows[0];
			FKRejestry r = new FKRejestry();
			r.okresO = dr.IsNull("OkresO") ? default(int?) : Convert.ToInt32(dr["OkresO"]);
			r.syRejestru = dr.IsNull("SyRejestru") ? null : dr["SyRejestru"].ToString();
			r.nzRejestru = dr.IsNull("NzRejestru") ? null : dr["NzRejestru"].ToString();
			r.rdRejestru = dr.IsNull("RdRejestru") ? null : dr["RdRejestru"].ToString();
			r.sySlow = dr.IsNull("SySlow") ? null : dr["SySlow"].ToString();
			r.syWaluty = dr.IsNull("SyWaluty") ? null : dr["SyWaluty"].ToString();
			r.konto = dr.IsNull("Konto") ? null : dr["Konto"].ToString();
			string jn = dr.IsNull("JakNumeracja") ? "" : dr["JakNumeracja"].ToString();
			r.jakNumeracja = jn.Length == 0 ? default(char?) : jn[0];
			return r;
		}

		/// <summary>Wszystkie rejestry okresu w tabeli "FKRejestry" zbioru ds, z kluczem (OkresO, SyRejestru).</summary>
		public static DataSet DajWszystko(int okresO, DataSet ds)
		{
			baza.PolDajDS_DA("select " + Kolumny + ", Oper, DataCzas from FKRejestry where OkresO=@0 order by SyRejestru", "FKRejestry", ds,
				okresO, DbType.Int16, 2);
			DataTable t = ds.Tables["FKRejestry"];
			t.PrimaryKey = new DataColumn[] { t.Columns["OkresO"], t.Columns["SyRejestru"] };
			return ds;
		}

		/// <summary>Zapisuje nazwę, rodzaj, słownik, walutę i konto rejestru.</summary>
		public void Modyfikuj()
		{
			baza.PolBezW("update FKRejestry set NzRejestru=@2, RdRejestru=@3, SySlow=@4, SyWaluty=@5, Konto=@6 where OkresO=@0 AND SyRejestru=@1",
				okresO == null ? DBNull.Value : (object)okresO, DbType.Int16, 2,
				syRejestru == null ? DBNull.Value : (object)syRejestru, DbType.AnsiString, syRejestru == null ? 1 : syRejestru.Length,
				nzRejestru == null ? DBNull.Value : (object)nzRejestru, DbType.AnsiString, nzRejestru == null ? 1 : nzRejestru.Length,
				rdRejestru == null ? DBNull.Value : (object)rdRejestru, DbType.AnsiString, rdRejestru == null ? 1 : rdRejestru.Length,
				sySlow == null ? DBNull.Value : (object)sySlow, DbType.AnsiString, sySlow == null ? 1 : sySlow.Length,
				syWaluty == null ? DBNull.Value : (object)syWaluty, DbType.AnsiString, syWaluty == null ? 1 : syWaluty.Length,
				konto == null ? DBNull.Value : (object)konto, DbType.AnsiString, konto == null ? 1 : konto.Length);
		}

		private static FKRejestry ZKlucza(string klucz)
		{
			string[] czlony = (klucz ?? "").Split(KlasaDziedzinowa.SeparatorKlucza);
			return czlony.Length > 1
				? DajObiekt(Int32.Parse(czlony[0]), czlony[1])
				: DajObiekt(CntrlXOkresy.okresFirmy.okresO, czlony[0]);
		}

		#region IKlasaDziedzinowa
		public IKlasaDziedzinowa I_PobierzObiekt(string klucz)
		{
			return ZKlucza(klucz);
		}

		public bool I_SprawdzPoprawnosc(string klucz)
		{
			return ZKlucza(klucz) != null;
		}

		public string I_PobierzOpis(string klucz)
		{
			FKRejestry r = ZKlucza(klucz);
			return r == null ? "" : r.nzRejestru;
		}

		public string I_DajKlucz()
		{
			return syRejestru;
		}
		#endregion
	}
}
