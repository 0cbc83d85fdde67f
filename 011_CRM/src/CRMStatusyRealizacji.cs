using System;
using System.Data;
using Infra.Formy;
using Infra.Bazy;
using Infra.Bezpieczenstwo;

namespace CRM
{
	/// <summary>
	/// Classa CRMStatusyRealizacji jest przechowywalnikiem danych poszczególnych
	/// rekordów z bazy danych z tabeli CRMStatusyRealizacji (statusy realizacji zleceń).
	/// </summary>
	[InitUpr]
	[InitDb]
	public class CRMStatusyRealizacji
	{
		private static DostepBd baza;
		private static Uprawnienia upr;

		public String statusSymbol;
		public String nazwa;
		public Boolean? czyMailPrzyStarcie;
		public String oper;
		public DateTime? dataCzas;

		/// <summary>
		/// Metoda ustawia wartość zmiennej baza dla całej klasy CRMStatusyRealizacji.
		/// </summary>
		public static void SetBaza(DostepBd baza1)
		{
			baza = baza1;
		}

		/// <summary>
		/// Metoda ustawia wartość zmiennej upr dla całej klasy CRMStatusyRealizacji.
		/// </summary>
		public static void SetUprawnienia(Uprawnienia upr1)
		{
			upr = upr1;
		}

		/// <summary>
		/// Metoda pobiera z bazy danych CRMStatusyRealizacji wszystkie dostępne rekordy.
		/// </summary>
		public static DataSet DajWszystko(DataSet ds)
		{
			baza.PolDajDS_DA("select statusSymbol, nazwa, czyMailPrzyStarcie, oper, dataCzas from CRMStatusyRealizacji " +
				"order by StatusSymbol", "CRMStatusyRealizacji", ds);
			return (ds);
		}

		/// <summary>
		/// Metoda pobiera z bazy danych CRMStatusyRealizacji szukając go za pomocą klucza podstawowego.
		/// </summary>
		public static CRMStatusyRealizacji DajObiekt(String statusSymbol)
		{
			DataTable dt = baza.PolDajDT_DA("select statusSymbol, nazwa, czyMailPrzyStarcie, oper, dataCzas from CRMStatusyRealizacji where StatusSymbol=@0",
				(object)statusSymbol ?? DBNull.Value, DbType.AnsiString, (statusSymbol == null ? 1 : statusSymbol.Length));
			CRMStatusyRealizacji o = null;
			if (dt.Rows.Count > 0)
				o = DataRow2CRMStatusyRealizacji(dt.Rows[0]);
			return (o);
		}

		/// <summary>
		/// Metoda dopisuje do bazy CRMStatusyRealizacji aktualny rekord; Oper to bieżący login.
		/// </summary>
		public bool Dopisz()
		{
			baza.PolBezW("insert into CRMStatusyRealizacji(StatusSymbol, Nazwa, CzyMailPrzyStarcie, Oper, DataCzas) values (@0, @1, @2, @3, GetDate())",
				(object)statusSymbol ?? DBNull.Value, DbType.AnsiString, (statusSymbol == null ? 1 : statusSymbol.Length),
				(object)nazwa ?? DBNull.Value, DbType.AnsiString, (nazwa == null ? 1 : nazwa.Length),
				(object)czyMailPrzyStarcie ?? DBNull.Value, DbType.Boolean, 1,
				upr.Login, DbType.AnsiString, upr.Login.Length);
			return (true);
		}

		/// <summary>
		/// Metoda zmienia nazwę i znacznik e-maila rekordu o kluczu statusSymbol.
		/// </summary>
		public bool Modyfikuj()
		{
			baza.PolBezW("update CRMStatusyRealizacji set Nazwa=@0, CzyMailPrzyStarcie=@1, Oper=@2, DataCzas=GetDate() where StatusSymbol=@3",
				(object)nazwa ?? DBNull.Value, DbType.AnsiString, (nazwa == null ? 1 : nazwa.Length),
				(object)czyMailPrzyStarcie ?? DBNull.Value, DbType.Boolean, 1,
				upr.Login, DbType.AnsiString, upr.Login.Length,
				(object)statusSymbol ?? DBNull.Value, DbType.AnsiString, (statusSymbol == null ? 1 : statusSymbol.Length));
			return (true);
		}

		/// <summary>
		/// Metoda usuwa status wraz z jego nazwami w językach.
		/// </summary>
		public bool Usun()
		{
			baza.PolBezW("delete from CRMStatusyRealizacjiJez where StatusSymbol=@0",
				(object)statusSymbol ?? DBNull.Value, DbType.AnsiString, (statusSymbol == null ? 1 : statusSymbol.Length));
			baza.PolBezW("delete from CRMStatusyRealizacji where StatusSymbol=@0",
				(object)statusSymbol ?? DBNull.Value, DbType.AnsiString, (statusSymbol == null ? 1 : statusSymbol.Length));
			return (true);
		}

		/// <summary>
		/// Metoda tworząca obiekt zawierający dane pochodzące z wiersza DataRow.
		/// </summary>
		public static CRMStatusyRealizacji DataRow2CRMStatusyRealizacji(DataRow dr)
		{
			CRMStatusyRealizacji o = new CRMStatusyRealizacji();
			try { o.statusSymbol = dr.IsNull("StatusSymbol") ? null : (dr["StatusSymbol"].ToString()); } catch { }
			try { o.nazwa = dr.IsNull("Nazwa") ? null : (dr["Nazwa"].ToString()); } catch { }
			try { o.czyMailPrzyStarcie = dr.IsNull("CzyMailPrzyStarcie") ? (Boolean?)null : Convert.ToBoolean(dr["CzyMailPrzyStarcie"]); } catch { }
			try { o.oper = dr.IsNull("Oper") ? null : (dr["Oper"].ToString()); } catch { }
			try { o.dataCzas = dr.IsNull("DataCzas") ? (DateTime?)null : Convert.ToDateTime(dr["DataCzas"]); } catch { }
			return (o);
		}
	}
}
