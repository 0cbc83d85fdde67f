namespace Infra.KP.Statystyki.Dziedzinowa
{
	using System;
	using System.Data;
	using System.Data.SqlTypes;
	using Infra.Standardy;
	[Infra.Formy.InitDb]
	[Infra.Formy.InitUpr]
	public class KPStArchD:IKlasaDziedzinowa
	{
		public string sySlow;
		public DateTime? dataStanu;
		public string oper;
		public DateTime? dataCzas;

		private static Bazy.DostepBd baza;
		private static Infra.Bezpieczenstwo.Uprawnienia upr;

		#region Konstruktory i tym podobne
		public static void SetBaza(Bazy.DostepBd baza1){baza=baza1;}
		public static void SetUprawnienia(Infra.Bezpieczenstwo.Uprawnienia upr1) { upr = upr1; }
		public KPStArchD(string sySlow, DateTime? dataStanu, string oper, DateTime? dataCzas)
		{
			this.sySlow = sySlow;
			this.dataStanu = dataStanu;
			this.oper = oper;
			this.dataCzas = dataCzas;
		}
		public KPStArchD()
		{
		}
		#endregion

		#region Dostep do danych
		public static DataSet DajWszystko(DataSet ds)
		{
			baza.PolDajDS_DA("select sySlow, dataStanu, oper, dataCzas from KPStArchD", "KPStArchD", ds);
			ds.Tables["KPStArchD"].PrimaryKey=new DataColumn [2] {ds.Tables["KPStArchD"].Columns["SySlow"],ds.Tables["KPStArchD"].Columns["DataStanu"]};
			return ds;
		}

		public static KPStArchD DajObiekt(string sySlow, DateTime? dataStanu)
		{
			DataTable tab=baza.PolDajDT_DA("select sySlow, dataStanu, oper, dataCzas from KPStArchD where SySlow=@0 AND DataStanu=@1",sySlow == null ? DBNull.Value : (object) sySlow,DbType.AnsiString,sySlow == null ? 1 : sySlow.Length,!dataStanu.HasValue ? DBNull.Value : (object) dataStanu,DbType.DateTime,!dataStanu.HasValue ? 1 : 4);
			KPStArchD res=null;
			if(tab.Rows.Count>0)
			  res=DataRow2KPStArchD(tab.Rows[0]);
			return res;
		}

		public static bool CzyIstnieje(string sySlow, DateTime? dataStanu)
		{
			int ile=baza.PolDajInt("select count(*) from KPStArchD where SySlow=@0 AND DataStanu=@1",sySlow == null ? DBNull.Value : (object) sySlow,DbType.AnsiString,sySlow == null ? 1 : sySlow.Length,!dataStanu.HasValue ? DBNull.Value : (object) dataStanu,DbType.DateTime,!dataStanu.HasValue ? 1 : 4);
			return ile>0;
		}

		public bool Dopisz()
		{
			baza.PolBezW("insert into KPStArchD(SySlow, DataStanu, Oper, DataCzas) values (@0, @1, @2, GetDate())",sySlow == null ? DBNull.Value : (object) sySlow,DbType.AnsiString,sySlow == null ? 1 : sySlow.Length,!dataStanu.HasValue ? DBNull.Value : (object) dataStanu,DbType.DateTime,!dataStanu.HasValue ? 1 : 4,upr.Login,DbType.AnsiString,upr.Login.Length);
			return true;
		}

		public bool Modyfikuj()
		{
			baza.PolBezW("update KPStArchD set SySlow=@0, DataStanu=@1, Oper=@2, DataCzas=GetDate() where SySlow=@3 and DataStanu=@4",sySlow == null ? DBNull.Value : (object) sySlow,DbType.AnsiString,sySlow == null ? 1 : sySlow.Length,!dataStanu.HasValue ? DBNull.Value : (object) dataStanu,DbType.DateTime,!dataStanu.HasValue ? 1 : 4,upr.Login,DbType.AnsiString,upr.Login.Length,sySlow == null ? DBNull.Value : (object) sySlow,DbType.AnsiString,sySlow == null ? 1 : sySlow.Length,!dataStanu.HasValue ? DBNull.Value : (object) dataStanu,DbType.DateTime,!dataStanu.HasValue ? 1 : 4);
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
				baza.PolBezW("delete from KPStArchD where SySlow=@0 and DataStanu=@1 ",sySlow == null ? DBNull.Value : (object) sySlow,DbType.AnsiString,sySlow == null ? 1 : sySlow.Length,!dataStanu.HasValue ? DBNull.Value : (object) dataStanu,DbType.DateTime,!dataStanu.HasValue ? 1 : 4);
				if(inTr){baza.ZamknijTransakcje(true);baza.ZamknijPolaczenie();}					
			}
			catch(Exception e){if(inTr){baza.ZamknijTransakcje(false);baza.ZamknijPolaczenie();}throw e;}			
			return true;
		}
		#endregion

		#region ZwiazaneZTypemDanych
		public static KPStArchD DataRow2KPStArchD(DataRow dr)
		{
			try
			{
				KPStArchD res=new KPStArchD();
				try{res.sySlow = dr.IsNull("SySlow") ? null : dr["SySlow"].ToString();}catch{;}
				try{res.dataStanu = dr.IsNull("DataStanu") ? (DateTime?) null : DateTime.Parse(dr["DataStanu"].ToString());}catch{;}
				try{res.oper = dr.IsNull("Oper") ? null : dr["Oper"].ToString();}catch{;}
				try{res.dataCzas = dr.IsNull("DataCzas") ? (DateTime?) null : DateTime.Parse(dr["DataCzas"].ToString());}catch{;}
       			return res;
			}
			catch{return null;}
		}

		public static int  SzukajPozWDT(KPStArchD x,DataTable dt)
		{
			if(x!=null)
			{
			    int i=0;
				for(;i<dt.Rows.Count 
					&& (dt.Rows[i]["SySlow"].ToString()!=x.sySlow.ToString()
					|| dt.Rows[i]["DataStanu"].ToString()!=x.dataStanu.ToString());
					i++);
				if(i!=dt.Rows.Count) return i;
				else return -1;
			}
			else return -1;
		}

		public static KPStArchD SzukajPozWDTPoKolumnie(string nazwaKolumny,string wartKolumny,DataTable dt)
		{
			try
			{
				int i=0;
				for(;i<dt.Rows.Count
					&& dt.Rows[i][nazwaKolumny].ToString()!=wartKolumny;
					i++);
				if(i==dt.Rows.Count) return null;
				else return DataRow2KPStArchD(dt.Rows[i]);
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
			baza.PolDajDS_DA(@"select KP.sySlow, KP.dataStanu, KP.oper, KP.dataCzas 
                                from KPStArchD KP, XOkresy okres
                                WHERE okres.okresO = @0 AND
                                      KP.dataStanu BETWEEN okres.dataOd AND okres.dataDo",
			                 "KPStArchD", ds, okresO, DbType.Int16, 2);
			ds.Tables["KPStArchD"].PrimaryKey=new DataColumn [2] {ds.Tables["KPStArchD"].Columns["SySlow"],ds.Tables["KPStArchD"].Columns["DataStanu"]};
			return ds;
		}

		public static System.Data.DataSet DajWszystkoZPrzedzialu(System.Data.DataSet ds, DateTime poczatek, DateTime koniec)
		{
			baza.PolDajDS_DA(@"select KP.sySlow, KP.dataStanu, KP.oper, KP.dataCzas 
                                from KPStArchD KP
                                WHERE KP.dataStanu BETWEEN @0 AND @1",
			                 "KPStArchD", ds, poczatek, DbType.DateTime, 4, koniec, DbType.DateTime, 4);
			ds.Tables["KPStArchD"].PrimaryKey=new DataColumn [2] {ds.Tables["KPStArchD"].Columns["SySlow"],ds.Tables["KPStArchD"].Columns["DataStanu"]};
			return ds;
		}

		public static bool CzyStatystykaAktualna(string sySlow, DateTime dataStanu)
		{
			string zapytanko = @"SELECT KHP.Ile + SO.Ile + SlowSO.Ile + CASE WHEN STAT.Ile = 0 THEN 1 ELSE 0 END
FROM
(
	SELECT COUNT(*) Ile
	FROM KPKHP
	WHERE KPKHP.DataZmiany <= @1
	AND KPKHP.DataCzas > (SELECT (Stat.DataCzas)
						 FROM KPStArchD Stat
						 WHERE Stat.SySlow = @0
								AND Stat.DataStanu = @1)
) KHP,
(
	SELECT COUNT(*) Ile
    FROM XSODef DEF
    	INNER JOIN XOkresy XO ON XO.OkresO = DEF.OkresO
    WHERE @1 BETWEEN XO.DataOd AND XO.DataDo AND
    	DEF.DataCzas > (SELECT (Stat.DataCzas)
						 FROM KPStArchD Stat
						 WHERE Stat.SySlow = @0
								AND Stat.DataStanu = @1)
) SO,
(
	SELECT COUNT(*) Ile
    FROM KPKUPiCSlowSO SlowS
    	INNER JOIN XOkresy XO ON XO.OkresO = SlowS.OkresO
    WHERE @1 BETWEEN XO.DataOd AND XO.DataDo AND
    	SlowS.DataCzas > (SELECT (Stat.DataCzas)
						  FROM KPStArchD Stat
						  WHERE Stat.SySlow = @0
								AND Stat.DataStanu = @1)
) SlowSO,
(
    SELECT COUNT(*) Ile
    FROM KPStArchD Stat
    WHERE Stat.SySlow = @0
            AND Stat.DataStanu = @1
) STAT";
			int ile = baza.PolDajInt(zapytanko,
			                         sySlow, DbType.AnsiString, sySlow.Length, dataStanu, DbType.DateTime, 4);
			return ile == 0;
		}
	}
}
