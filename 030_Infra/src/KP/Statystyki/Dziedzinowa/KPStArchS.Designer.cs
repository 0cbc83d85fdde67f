namespace Infra.KP.Statystyki.Dziedzinowa
{
	using System;
	using System.Data;
	using System.Data.SqlTypes;
	using Infra.Standardy;
	[Infra.Formy.InitDb]
	[Infra.Formy.InitUpr]
	public class KPStArchS:IKlasaDziedzinowa
	{
		public string sySlow;
		public int? lpNaliczenia;
		public int? rokStanu;
		public int? mcStanu;
		public string oper;
		public DateTime? dataCzas;

        private static Infra.Bazy.DostepBd baza;
        private static Infra.Bezpieczenstwo.Uprawnienia upr;

		#region Konstruktory i tym podobne
		public static void SetBaza(Infra.Bazy.DostepBd baza1){baza=baza1;}
		public static void SetUprawnienia(Infra.Bezpieczenstwo.Uprawnienia upr1) { upr = upr1; }
		public KPStArchS(string sySlow, int? lpNaliczenia, int? rokStanu, int? mcStanu, string oper, DateTime? dataCzas)
		{
			this.sySlow = sySlow;
			this.lpNaliczenia = lpNaliczenia;
			this.rokStanu = rokStanu;
			this.mcStanu = mcStanu;
			this.oper = oper;
			this.dataCzas = dataCzas;
		}
		public KPStArchS()
		{
		}
		#endregion

		#region Dostep do danych
		public static DataSet DajWszystko(DataSet ds)
		{
			baza.PolDajDS_DA("select sySlow, lpNaliczenia, rokStanu, mcStanu, oper, dataCzas from KPStArchS", "KPStArchS", ds);
			ds.Tables["KPStArchS"].PrimaryKey=new DataColumn [2] {ds.Tables["KPStArchS"].Columns["SySlow"],ds.Tables["KPStArchS"].Columns["LpNaliczenia"]};
			return ds;
		}

		public static KPStArchS DajObiekt(string sySlow, int? lpNaliczenia)
		{
			DataTable tab=baza.PolDajDT_DA("select sySlow, lpNaliczenia, rokStanu, mcStanu, oper, dataCzas from KPStArchS where SySlow=@0 AND LpNaliczenia=@1",sySlow == null ? DBNull.Value : (object) sySlow,DbType.AnsiString,sySlow == null ? 1 : sySlow.Length,!lpNaliczenia.HasValue ? DBNull.Value : (object) lpNaliczenia,DbType.Int32,!lpNaliczenia.HasValue ? 1 : 4);
			KPStArchS res=null;
			if(tab.Rows.Count>0)
			  res=DataRow2KPStArchS(tab.Rows[0]);
			return res;
		}

		public static bool CzyIstnieje(string sySlow, int? lpNaliczenia)
		{
			int ile=baza.PolDajInt("select count(*) from KPStArchS where SySlow=@0 AND LpNaliczenia=@1",sySlow == null ? DBNull.Value : (object) sySlow,DbType.AnsiString,sySlow == null ? 1 : sySlow.Length,!lpNaliczenia.HasValue ? DBNull.Value : (object) lpNaliczenia,DbType.Int32,!lpNaliczenia.HasValue ? 1 : 4);
			return ile>0;
		}

		public bool Dopisz()
		{
			baza.PolBezW("insert into KPStArchS(SySlow, LpNaliczenia, RokStanu, McStanu, Oper, DataCzas) values (@0, @1, @2, @3, @4, GetDate())",sySlow == null ? DBNull.Value : (object) sySlow,DbType.AnsiString,sySlow == null ? 1 : sySlow.Length,!lpNaliczenia.HasValue ? DBNull.Value : (object) lpNaliczenia,DbType.Int32,!lpNaliczenia.HasValue ? 1 : 4,!rokStanu.HasValue ? DBNull.Value : (object) rokStanu,DbType.Int16,!rokStanu.HasValue ? 1 : 2,!mcStanu.HasValue ? DBNull.Value : (object) mcStanu,DbType.Int16,!mcStanu.HasValue ? 1 : 2,upr.Login,DbType.AnsiString,upr.Login.Length);
			return true;
		}

		public bool Modyfikuj()
		{
			baza.PolBezW("update KPStArchS set SySlow=@0, LpNaliczenia=@1, RokStanu=@2, McStanu=@3, Oper=@4, DataCzas=GetDate() where SySlow=@5 and LpNaliczenia=@6",sySlow == null ? DBNull.Value : (object) sySlow,DbType.AnsiString,sySlow == null ? 1 : sySlow.Length,!lpNaliczenia.HasValue ? DBNull.Value : (object) lpNaliczenia,DbType.Int32,!lpNaliczenia.HasValue ? 1 : 4,!rokStanu.HasValue ? DBNull.Value : (object) rokStanu,DbType.Int16,!rokStanu.HasValue ? 1 : 2,!mcStanu.HasValue ? DBNull.Value : (object) mcStanu,DbType.Int16,!mcStanu.HasValue ? 1 : 2,upr.Login,DbType.AnsiString,upr.Login.Length,sySlow == null ? DBNull.Value : (object) sySlow,DbType.AnsiString,sySlow == null ? 1 : sySlow.Length,!lpNaliczenia.HasValue ? DBNull.Value : (object) lpNaliczenia,DbType.Int32,!lpNaliczenia.HasValue ? 1 : 4);
			return true;
		}

		public bool Usun()
		{
			baza.OtworzPolaczenie();
			bool inTr=baza.OtworzTransakcje();
			oper=upr.Login;
			dataCzas=System.DateTime.Now;
			try{
				Modyfikuj();
				baza.PolBezW("delete from KPStArchS where SySlow=@0 and LpNaliczenia=@1 ",sySlow == null ? DBNull.Value : (object) sySlow,DbType.AnsiString,sySlow == null ? 1 : sySlow.Length,!lpNaliczenia.HasValue ? DBNull.Value : (object) lpNaliczenia,DbType.Int32,!lpNaliczenia.HasValue ? 1 : 4);
				if(inTr){baza.ZamknijTransakcje(true);baza.ZamknijPolaczenie();}					
			}
			catch(Exception e){if(inTr){baza.ZamknijTransakcje(false);baza.ZamknijPolaczenie();}throw e;}			
			return true;
		}
		#endregion

		#region ZwiazaneZTypemDanych
		public static KPStArchS DataRow2KPStArchS(DataRow dr)
		{
			try
			{
				KPStArchS res=new KPStArchS();
				try{res.sySlow = dr.IsNull("SySlow") ? null : dr["SySlow"].ToString();}catch{;}
				try{res.lpNaliczenia = dr.IsNull("LpNaliczenia") ? (int?) null : int.Parse(dr["LpNaliczenia"].ToString());}catch{;}
				try{res.rokStanu = dr.IsNull("RokStanu") ? (int?) null : int.Parse(dr["RokStanu"].ToString());}catch{;}
				try{res.mcStanu = dr.IsNull("McStanu") ? (int?) null : int.Parse(dr["McStanu"].ToString());}catch{;}
				try{res.oper = dr.IsNull("Oper") ? null : dr["Oper"].ToString();}catch{;}
				try{res.dataCzas = dr.IsNull("DataCzas") ? (DateTime?) null : DateTime.Parse(dr["DataCzas"].ToString());}catch{;}
       			return res;
			}
			catch{return null;}
		}

		public static int  SzukajPozWDT(KPStArchS x,DataTable dt)
		{
			if(x!=null)
			{
			    int i=0;
				for(;i<dt.Rows.Count 
					&& (dt.Rows[i]["SySlow"].ToString()!=x.sySlow.ToString()
					|| dt.Rows[i]["LpNaliczenia"].ToString()!=x.lpNaliczenia.ToString());
					i++);
				if(i!=dt.Rows.Count) return i;
				else return -1;
			}
			else return -1;
		}

		public static KPStArchS SzukajPozWDTPoKolumnie(string nazwaKolumny,string wartKolumny,DataTable dt)
		{
			try
			{
				int i=0;
				for(;i<dt.Rows.Count
					&& dt.Rows[i][nazwaKolumny].ToString()!=wartKolumny;
					i++);
				if(i==dt.Rows.Count) return null;
				else return DataRow2KPStArchS(dt.Rows[i]);
			}
			catch{return null;}
		}
		#endregion

		#region IKlasaDziedzinowa Members

		public IKlasaDziedzinowa I_PobierzObiekt(string klucz)
		{
			return null;
		}

		public bool I_SprawdzPoprawnosc(string klucz)
		{
			return false;
		}

		public string I_PobierzOpis(string klucz)
		{
			return "";
		}

		public string I_DajKlucz()
		{
			return "";
		}

		#endregion

		public static System.Data.DataSet DajWszystkoOkresO(System.Data.DataSet ds, int okresO)
		{
			baza.PolDajDS_DA(@"select KP.sySlow, KP.lpNaliczenia, KP.rokStanu, KP.mcStanu, KP.oper, KP.dataCzas
                                from KPStArchS KP, XOkresy okres
                                WHERE okres.okresO = @0 AND
                                      KP.lpNaliczenia BETWEEN 100 * YEAR(okres.dataOd) + MONTH(okres.dataOd) AND 100 * YEAR(okres.dataDo) + MONTH(okres.dataDo)",
			                 "KPStArchS", ds, okresO, System.Data.DbType.Int16, 2);
			ds.Tables["KPStArchS"].PrimaryKey=new DataColumn [2] {ds.Tables["KPStArchS"].Columns["SySlow"],ds.Tables["KPStArchS"].Columns["LpNaliczenia"]};
			return ds;
		}

		public static bool CzyStatystykaAktualna(string sySlow, int rok, int miesiac, int okresO)
		{
			int lpN = CntrlKPStatystyki.DajLPNaliczeniaMiesieczne(rok, miesiac);
			DateTime obowiazujeDo;
			{
				DateTime obowiazujeOdLP = new DateTime(rok, miesiac, 1).AddMonths(1);
				obowiazujeDo = obowiazujeOdLP.AddDays(-1);
			}
			string zapytanko =
				@"SELECT KHP.Ile + SO.Ile + SlowSO.Ile + CASE WHEN STAT.Ile = 0 THEN 1 ELSE 0 END
FROM
(
	SELECT COUNT(*) Ile
	FROM KPKHP
	WHERE KPKHP.DataZmiany <= @2
	AND KPKHP.DataCzas > (SELECT (Stat.DataCzas)
						 FROM KPStArchS Stat
						 WHERE Stat.SySlow = @0
								AND Stat.LpNaliczenia = @1)
) KHP,
(
	SELECT COUNT(*) Ile
    FROM XSODef DEF
    WHERE DEF.OkresO = @3 AND
    	DEF.DataCzas > (SELECT (Stat.DataCzas)
						 FROM KPStArchS Stat
						 WHERE Stat.SySlow = @0
								AND Stat.LpNaliczenia = @1)
) SO,
(
	SELECT COUNT(*) Ile
    FROM KPKUPiCSlowSO SlowS
    WHERE SlowS.OkresO = @3 AND
    	SlowS.DataCzas > (SELECT (Stat.DataCzas)
						  FROM KPStArchS Stat
						  WHERE Stat.SySlow = @0
								AND Stat.LpNaliczenia = @1)
) SlowSO,
(
	SELECT COUNT(*) Ile
	FROM KPStArchS Stat
	WHERE Stat.SySlow = @0
		AND Stat.LpNaliczenia = @1
) STAT";
			int ile = baza.PolDajInt(zapytanko,
			                         sySlow, DbType.AnsiString, sySlow.Length,
			                         lpN, DbType.Int32, 4,
			                         obowiazujeDo, DbType.DateTime, 4,
			                         okresO, DbType.Int16, 2);
			return ile == 0;
		}
	}
}
