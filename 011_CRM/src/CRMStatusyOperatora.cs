using System;
using System.Data;
using Infra.Formy;
using Infra.Bazy;
using Infra.Bezpieczenstwo;

namespace CRM
{
	/// <summary>
	/// Classa CRMStatusyOperatora przechowuje rekordy tabeli CRMStatusyOperatora: statusy, z których
	/// operator (Operat) może zmieniać status zlecenia (StatusStartowy = 1, "wejściowe") i na które może
	/// go zmienić (StatusStartowy = 0, "wyjściowe"). Brak wierszy danego rodzaju oznacza wszystkie statusy.
	/// </summary>
	[InitUpr]
	[InitDb]
	public class CRMStatusyOperatora
	{
		private static DostepBd baza;
		private static Uprawnienia upr;

		public String operat;
		public String statusSymbol;
		public Boolean? statusStartowy;
		public String oper;
		public DateTime? dataCzas;

		public static void SetBaza(DostepBd baza1)
		{
			baza = baza1;
		}

		public static void SetUprawnienia(Uprawnienia upr1)
		{
			upr = upr1;
		}

		/// <summary>
		/// Statusy wejściowe operatora do tabeli "CRMStatusyInOperatora".
		/// </summary>
		public static DataSet DajStatusyInOperatora(string operat, DataSet ds)
		{
			return DajStatusy(operat, true, "CRMStatusyInOperatora", ds);
		}

		/// <summary>
		/// Statusy wyjściowe operatora do tabeli "CRMStatusyOutOperatora".
		/// </summary>
		public static DataSet DajStatusyOutOperatora(string operat, DataSet ds)
		{
			return DajStatusy(operat, false, "CRMStatusyOutOperatora", ds);
		}

		static DataSet DajStatusy(string operat, bool startowy, string tabela, DataSet ds)
		{
			baza.PolDajDS_DA("select operat, statusSymbol, statusStartowy, oper, dataCzas from CRMStatusyOperatora " +
				"where Operat=@0 and StatusStartowy=@1", tabela, ds,
				(object)operat ?? DBNull.Value, DbType.AnsiString, (operat == null ? 1 : operat.Length),
				startowy, DbType.Boolean, 1);
			return (ds);
		}

		/// <summary>
		/// Statusy realizacji (wiersze jak w CRMStatusyRealizacji, tabela "CRMStatusyOperatora"), na które
		/// operator może zmienić status zlecenia będącego w statusie statusBiezacy: żadne, gdy operator ma
		/// statusy wejściowe, a bieżącego wśród nich nie ma; inaczej jego statusy wyjściowe, a gdy ich nie
		/// ma - wszystkie.
		/// </summary>
		public static DataSet DajStatusyOperatora(string operat, string statusBiezacy, DataSet ds)
		{
			object pOperat = (object)operat ?? DBNull.Value;
			int dlOperat = (operat == null ? 1 : operat.Length);
			object pStatus = (object)statusBiezacy ?? DBNull.Value;
			int dlStatus = (statusBiezacy == null ? 1 : statusBiezacy.Length);
			baza.PolDajDS_DA("select s.statusSymbol, s.nazwa, s.czyMailPrzyStarcie, s.oper, s.dataCzas from CRMStatusyRealizacji s " +
				"where (not exists (select 1 from CRMStatusyOperatora i where i.Operat=@0 and i.StatusStartowy=1) " +
				"or exists (select 1 from CRMStatusyOperatora i where i.Operat=@1 and i.StatusStartowy=1 and i.StatusSymbol=@2)) " +
				"and (not exists (select 1 from CRMStatusyOperatora o where o.Operat=@3 and o.StatusStartowy=0) " +
				"or exists (select 1 from CRMStatusyOperatora o where o.Operat=@4 and o.StatusStartowy=0 and o.StatusSymbol=s.StatusSymbol)) " +
				"order by s.StatusSymbol", "CRMStatusyOperatora", ds,
				pOperat, DbType.AnsiString, dlOperat,
				pOperat, DbType.AnsiString, dlOperat,
				pStatus, DbType.AnsiString, dlStatus,
				pOperat, DbType.AnsiString, dlOperat,
				pOperat, DbType.AnsiString, dlOperat);
			return (ds);
		}

		/// <summary>
		/// Usuwa wszystkie statusy operatora.
		/// </summary>
		public static void UsunOpratora(string operat)
		{
			baza.PolBezW("delete from CRMStatusyOperatora where Operat=@0",
				(object)operat ?? DBNull.Value, DbType.AnsiString, (operat == null ? 1 : operat.Length));
		}

		/// <summary>
		/// Metoda dopisuje do bazy CRMStatusyOperatora aktualny rekord; Oper to bieżący login.
		/// </summary>
		public bool Dopisz()
		{
			baza.PolBezW("insert into CRMStatusyOperatora(Operat, StatusSymbol, StatusStartowy, Oper, DataCzas) " +
				"values (@0, @1, @2, @3, GetDate())",
				(object)operat ?? DBNull.Value, DbType.AnsiString, (operat == null ? 1 : operat.Length),
				(object)statusSymbol ?? DBNull.Value, DbType.AnsiString, (statusSymbol == null ? 1 : statusSymbol.Length),
				(object)statusStartowy ?? DBNull.Value, DbType.Boolean, 1,
				upr.Login, DbType.AnsiString, (upr.Login.Length));
			return (true);
		}
	}
}
