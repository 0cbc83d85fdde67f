using System;
using System.Linq;
using System.Data;
using Infra;

namespace Infra.GarmeTor
{
	[Infra.Formy.InitDb]
	[Infra.Formy.InitUpr]

    public class XSlBank : Standardy.IKlasaDziedzinowa
    {


        //+SqlString:select nrBanku, syKraj, nzBank1, nzBank2, nazwaSkr, wzorKonta, kodSwift, kodPoczt, nrMiasta, ulica, nrDomu, oper, dataCzas from XSlBank
        //+SqlWhere:NrBanku=@0
        //+SqlInsert: insert into XSlBank(NrBanku, SyKraj, NzBank1, NzBank2, NazwaSkr, WzorKonta, KodSwift, KodPoczt, NrMiasta, Ulica, NrDomu, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, @6, @7, @8, @9, @10, @11, @12)
        //+SqlUpdate: update XSlBank set NrBanku=@0, SyKraj=@1, NzBank1=@2, NzBank2=@3, NazwaSkr=@4, WzorKonta=@5, KodSwift=@6, KodPoczt=@7, NrMiasta=@8, Ulica=@9, NrDomu=@10, Oper=@11, DataCzas=@12 where NrBanku=@13	
        //+SqlDelete: delete from XSlBank where NrBanku=@0 
        //+NazwaPliku:XSlBank.cs
        //+NazwaTabeli:XSlBank

        public string nrBanku = "";
        public string syKraj  = "";
        public string nzBank1 = "";
        public string nzBank2 = "";
        public string nazwaSkr = "";
        public string wzorKonta = "";
        public string kodSwift = "";
        public string kodPoczt = "";
        public int nrMiasta; 
        public string ulica = "";
        public string nrDomu = "";
        public string oper = "";
        /// <summary>
        /// 1753-01-01 is the lowest date a SQL Server datetime column accepts, so a record saved
        /// without a date still fits; the parse follows the current culture.
        /// </summary>
        public DateTime dataCzas = Convert.ToDateTime("1-1-1753");


        public XSlBank(string nrBanku, string syKraj, string nzBank1, string nzBank2, string nazwaSkr, string wzorKonta, string kodSwift, string kodPoczt, int nrMiasta, string ulica, string nrDomu, string oper, DateTime dataCzas)
        {
            this.nrBanku = nrBanku;
            this.syKraj = syKraj;
            this.nzBank1 = nzBank1;
            this.nzBank2 = nzBank2;
            this.nazwaSkr = nazwaSkr;
            this.wzorKonta = wzorKonta;
            this.kodSwift = kodSwift;
            this.kodPoczt = kodPoczt;
            this.nrMiasta = nrMiasta; 
            this.ulica = ulica;
            this.nrDomu = nrDomu;
            this.oper = oper;
            this.dataCzas = dataCzas;
        }
        public XSlBank() { }
        /// <summary>
        /// Wyszukuje banki wg kodu trzyliterowego kraju np. pol lub bel    
        /// </summary>
        /// <param name="sykraj"> trzy literowy kod kraju</param>
        /// <returns>
        /// Zwraca tabele banki o danym kodzie kraju
        /// </returns>
        public static DataTable WyszukajNryBankowWgKraju(string sykraj)
        {
           return baza.PolDajDT_DA("select * from XSlBank where SyKraj=@0",
                          new object[] {sykraj,DbType.AnsiString, sykraj.Length});
       
        }
/// <summary>
/// Daje wszystko Sybol i Nazwa(pelna) z tabeli XSlBank blak kryteriow  
/// w zmiennej ds musi byc jedna tabela o nazwie(Analityka) do uzupelnienia
/// </summary>
/// <param name="ds">dataset wypelniony tabela Analityka</param>
/// <returns>Dataset wypelniony tabela Analityka</returns>
        public static DataSet DajWszystkoSymbolNazwaFrmDokumenty(DataSet ds)
        {
            // Fills the table "Analityka" in the given dataset with only code and short name,
            // renamed to Symbol and Nazwa.
            baza.PolDajDS_DA("select nrBanku Symbol, nazwaSkr Nazwa from XSlBank", "Analityka", ds);
            return ds;
        }  
       
/// <summary>
/// Daje obiekt banku na podstawie 26 cyfr konta bankowego Iban
/// </summary>
/// <param name="nrKonta">26 cyfr  konta bankowego Iban</param>
/// <returns>Obiekt XSlBank  lub null jak nie znajdzie</returns>

        public static XSlBank DajObiektWgKontaIBAN(string nrKonta)
        {
            string nrBank = "";
            nrKonta=nrKonta.Replace(" ", "");
            while(nrKonta.Length > 0 && Char.IsLetter(nrKonta[0]) )
            {  nrKonta=nrKonta.Substring(1); }
            // Country letters and spaces are removed first, so "PL61 1090 1014 ..." and the bare
            // 26 digits both pass; any other length, including an empty string, returns null
            // without a query.
            if (nrKonta.Length != 26) return null;
            // Skips the two check digits and takes the next eight as the bank code, e.g.
            // "61109010140000071219812874" gives "10901014".
            nrBank = nrKonta.Substring(2,8);
            DataTable dt = baza.PolDajDT_DA("select nrBanku, syKraj, nzBank1, nzBank2, nazwaSkr, wzorKonta, kodSwift, kodPoczt, nrMiasta, ulica, nrDomu, oper, dataCzas from XSlBank where NrBanku=@0",
                          new object[] {nrBank,DbType.AnsiString, nrBank.Length});
            XSlBank xx = null;
            if (dt.Rows.Count > 0)
            {
                xx = DataRow2XSlBank(dt.Rows[0]);
            }
            return xx;		
        }


        /// <summary>
        /// Daje obiekt banku na podstawie nazwy i kraju
        /// </summary>
        /// <param name="Nazwa">nazwa banku</param>
        /// <param name="Kraj">pol</param>
        /// <returns>Obiekt XSlBank  lub null jak nie znajdzie</returns>
        public static XSlBank DajObiekt(string Nazwa,string Kraj)
        {
            // Only the first matching row is used when several banks share a name in one country.
            DataTable dt = baza.PolDajDT_DA("select nrBanku, syKraj, nzBank1, nzBank2, nazwaSkr, wzorKonta, kodSwift, kodPoczt, nrMiasta, ulica, nrDomu, oper, dataCzas from XSlBank where syKraj=@0 AND nzBank1=@1",
                          new object[] { Kraj,DbType.AnsiString, Kraj.Length, Nazwa,DbType.AnsiString, Nazwa.Length });
            XSlBank xx = null;
            if (dt.Rows.Count > 0)
            {
                xx = DataRow2XSlBank(dt.Rows[0]);
            }
            return xx;

        }

        /// <summary>
        /// Shared by all instances; SetBaza must be called before any lookup or save, and
        /// SetUprawnienia before Usun.
        /// </summary>
        static Infra.Bazy.DostepBd baza;
        static Infra.Bezpieczenstwo.Uprawnienia upr;


        public static void SetBaza(Infra.Bazy.DostepBd baza1)
        {
            baza = baza1;
        }
        public static void SetUprawnienia(Infra.Bezpieczenstwo.Uprawnienia upr1)
        {
            upr = upr1;
        }
	/// <summary>
	/// Zwraca wszystkie rekordy tabeli XSlBank w Data Set pod nazwa tabli XSlBank.
	/// </summary>
	public static DataSet DajWszystko(DataSet ds)
	{
            baza.PolDajDS_DA("select nrBanku, syKraj, nzBank1, nzBank2, nazwaSkr, wzorKonta, kodSwift, kodPoczt, nrMiasta, ulica, nrDomu, oper, dataCzas from XSlBank",
                            "XSlBank", ds);
            // The key is set on the column name "NrBanku" while the query returns "nrBanku";
            // DataTable column lookup ignores case when the match is unique, so this resolves.
            ds.Tables["XSlBank"].PrimaryKey = new DataColumn[] { ds.Tables["XSlBank"].Columns["NrBanku"] };
           return ds;
           
         }


         /// <summary>
	/// Zwraca wszystkie rekordy tabeli XSlBank plus miasto w Data Set pod nazwa tabli XSlBank.
	/// </summary>
	public static DataSet DajWszystkoMiasto(DataSet ds)
	{
            baza.PolDajDS_DA("SELECT     b.NrBanku, b.SyKraj, b.NzBank1, b.NzBank2, b.NazwaSkr, b.WzorKonta, b.KodSwift, b.KodPoczt, b.NrMiasta, b.Ulica, b.NrDomu, b.Oper, b.DataCzas," +
                " m.NMiasta FROM " +
                "XSlBank AS b LEFT OUTER JOIN XSlMiast AS m ON b.NrMiasta = m.NrMiasta", "XSlBank", ds);
            // The left join keeps banks with no city; NMiasta is then DBNull in those rows.
            ds.Tables["XSlBank"].PrimaryKey = new DataColumn[] { ds.Tables["XSlBank"].Columns["NrBanku"] };
            return ds;

        }


	/// <summary>
	/// Zwraca obiekt XSlBank przetrzymujacy dany rekord (-y) tabeli XSlBank o kluczu nrBanku.
	/// </summary>
	/// <param name="nrBanku">nrBanku.</param>
	/// <returns>
	/// Zwraca obiekt XSlBank;
	/// </returns>
	/// 

	public static XSlBank DajObiekt(string nrBanku)
	{
            // Null returns null here, but CzyIstnieje and the other lookups call Length on the
            // argument and throw on null.
            if (nrBanku == null) return null;
            DataTable dt = baza.PolDajDT_DA("select nrBanku, syKraj, nzBank1, nzBank2, nazwaSkr, wzorKonta, kodSwift, kodPoczt, nrMiasta, ulica, nrDomu, oper, dataCzas from XSlBank where NrBanku=@0",
                          new object[] {nrBanku,DbType.AnsiString, nrBanku.Length});
           XSlBank xx = null;
           if (dt.Rows.Count > 0)
           {
              xx = DataRow2XSlBank(dt.Rows[0]);
           }
           return xx;		

	}
    



	/// <summary>
	/// Sprawdza, czy w tabeli XSlBank istnieje rekord (-y) o kluczu nrBanku.
	/// </summary>
	/// <param name="nrBanku">nrBanku</param>
	/// <returns>
	/// True, je¿eli istnieje, false je¿eli nie.
	/// </returns>
	/// 

	public static bool CzyIstnieje(string nrBanku)
	{
           return (int) baza.PolDajInt("select count(*) from XSlBank where NrBanku=@0",
                          new object[] {nrBanku,DbType.AnsiString, nrBanku.Length}) > 0;       
		
	}
    


	
	/// <summary>
	/// Dopisuje do tabeli XSlBank nowy rekord o zawartoœci bie¿¹cego obiektu.
	/// </summary>
	/// <returns>
	/// Wartoœæ true.
	/// </returns>
    public bool Dopisz()
    {
        baza.PolBezW("insert into XSlBank(NrBanku, SyKraj, NzBank1, NzBank2, NazwaSkr, WzorKonta, KodSwift, KodPoczt, NrMiasta, Ulica, NrDomu, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, @6, @7, @8, @9, @10, @11, @12)",
                             new object[] {nrBanku,DbType.AnsiString, nrBanku.Length, syKraj,DbType.AnsiString, syKraj.Length, nzBank1,DbType.AnsiString, nzBank1.Length, nzBank2,DbType.AnsiString, nzBank2.Length, nazwaSkr,DbType.AnsiString, nazwaSkr.Length, wzorKonta,DbType.AnsiString, wzorKonta.Length, kodSwift,DbType.AnsiString, kodSwift.Length, kodPoczt,DbType.AnsiString, kodPoczt.Length, nrMiasta == 0 ? DBNull.Value : (Object)nrMiasta ,DbType.Int16, nrMiasta==0 ? 1 : 2 , ulica,DbType.AnsiString, ulica.Length, nrDomu,DbType.AnsiString, nrDomu.Length, oper,DbType.AnsiString, oper.Length, dataCzas,DbType.DateTime, 04});		
		return true;		   
	}
    



	public bool Modyfikuj()
	{

        baza.PolBezW("update XSlBank set NrBanku=@0, SyKraj=@1, NzBank1=@2, NzBank2=@3, NazwaSkr=@4, WzorKonta=@5, KodSwift=@6, KodPoczt=@7, NrMiasta=@8, Ulica=@9, NrDomu=@10, Oper=@11, DataCzas=@12 where NrBanku=@13",
                       new object[] {nrBanku,DbType.AnsiString, nrBanku.Length, syKraj,DbType.AnsiString, syKraj.Length, nzBank1,DbType.AnsiString, nzBank1.Length, nzBank2,DbType.AnsiString, nzBank2.Length, nazwaSkr,DbType.AnsiString, nazwaSkr.Length, wzorKonta,DbType.AnsiString, wzorKonta.Length, kodSwift,DbType.AnsiString, kodSwift.Length, kodPoczt,DbType.AnsiString, kodPoczt.Length, nrMiasta == 0 ? DBNull.Value : (Object)nrMiasta ,DbType.Int16, nrMiasta==0 ? 1 : 2 , ulica,DbType.AnsiString, ulica.Length, nrDomu,DbType.AnsiString, nrDomu.Length, oper,DbType.AnsiString, oper.Length, dataCzas,DbType.DateTime, 04, nrBanku,DbType.AnsiString, nrBanku.Length});
		return true;		   

		
	}
    



	/// <summary>
	/// Usuwa tabeli XSlBank rekord (-y) o kluczu nrBanku.
	/// </summary>
	/// <returns>
	/// Wartoœæ true; w przypadku b³êdu wyj¹tek jest przekazywany dalej.
	/// </returns>
	/// <remarks>
	/// Przed usuniêciem w rekordzie zapisywany jest login u¿ytkownika i czas operacji.
	/// </remarks>
	/// 
	public bool Usun()
	{
          baza.OtworzPolaczenie();
          // Only when this call opened the transaction does it commit or roll back and close the
          // connection; inside a caller's transaction both steps stay with the caller.
          bool externalTrans = baza.OtworzTransakcje();

        // Stamps the current login and time on the record before it is deleted.
        oper = upr.Login;
        dataCzas = DateTime.Now;

        try
        {
            // The update writes the stamp to the row first, so the delete runs on a row that
            // already carries who removed it and when.
            Modyfikuj();
            baza.PolBezW("delete from XSlBank where NrBanku=@0 ",
                      new object[] {nrBanku,DbType.AnsiString, nrBanku.Length});

		if (externalTrans)
        {
            baza.ZamknijTransakcje(true);
            baza.ZamknijPolaczenie();
        }
        }
        catch (Exception e)
        {
            if (externalTrans)
            {
                baza.ZamknijTransakcje(false);
                baza.ZamknijPolaczenie();
            }
            // Rethrowing with "throw e" resets the stack trace to this line.
            throw e;
        }
		
		return true;		

        
	}
    





	/// <summary>
	/// Konwersja DataRow na obiekt XSlBank
	/// </summary>
	/// <returns>
	/// XSlBank
	/// </returns>
	/// 
	public static XSlBank DataRow2XSlBank(DataRow dr)
	{
		// W przypaku danych nulowych lub b³êdnych - domyœlna wartoœæ obiektu

		try 
		{
			// Each field is read on its own, so a missing column or bad value leaves only that
			// field at its default instead of failing the whole row.
			XSlBank xx = new XSlBank();

			try
			{
              xx.nrBanku = dr["NrBanku"].ToString();
            }
            catch {}

			try
			{
              xx.syKraj = dr["SyKraj"].ToString();
            }
            catch {}

			try
			{
              xx.nzBank1 = dr["NzBank1"].ToString();
            }
            catch {}

			try
			{
              xx.nzBank2 = dr["NzBank2"].ToString();
            }
            catch {}

			try
			{
              xx.nazwaSkr = dr["NazwaSkr"].ToString();
            }
            catch {}

			try
			{
              xx.wzorKonta = dr["WzorKonta"].ToString();
            }
            catch {}

			try
			{
              xx.kodSwift = dr["KodSwift"].ToString();
            }
            catch {}

			try
			{
              xx.kodPoczt = dr["KodPoczt"].ToString();
            }
            catch {}

			try
			{
              // A NULL city number gives an empty string, the parse fails and nrMiasta stays 0,
              // which Dopisz and Modyfikuj write back as NULL.
              xx.nrMiasta = int.Parse(dr["NrMiasta"].ToString());
            }
            catch {}

			try
			{
              xx.ulica = dr["Ulica"].ToString();
            }
            catch {}

			try
			{
              xx.nrDomu = dr["NrDomu"].ToString();
            }
            catch {}

			try
			{
              xx.oper = dr["Oper"].ToString();
            }
            catch {}

			try
			{
              // A NULL or unparsable date leaves the 1753 default in place.
              xx.dataCzas = DateTime.Parse(dr["DataCzas"].ToString());
            }
            catch {}
 
            return xx;
		}

		catch
		{
			return null;
		}
	}
    



	public static int SzukajPozWDT(XSlBank x, DataTable dt)
	{
		if (x != null)
		{
				int i=0;

				// Compares as strings, so the first row with an equal bank code wins; a null x
				// gives -1 without scanning.
				while ((i<dt.Rows.Count) && (dt.Rows[i]["NrBanku"].ToString() != x.nrBanku.ToString()))
					i++;


				// Reaching the end of the rows means not found, which is reported as -1.
				return i==dt.Rows.Count ? -1 : i;
		}
		
		return -1;
	}
    




 

	/// <summary>
	/// Obiekt XSlBank przetrzymujacy dany wiersz tabeli DataTable o kluczu 
	/// zawaerzonym w nazwaKolumny wyszukiwanej wartoœci wartKolumny. np. wartKolumn=nrBanku
	/// </summary>
	/// <param name="nazwaKolumny">nazwaKolumny</param>
    /// <param name="wartKolumny">wartKolumny</param>
	/// <param name="dt">tabela DataTable w kt. szukamy</param>

	/// <returns>
	/// Zwraca obiekt XSlBank;
	/// </returns>
		public static XSlBank SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt)
	{
		try
		{
				int i=0;

				// A column name missing from the table throws and is turned into null by the
				// catch, the same as no match.
				while ((i<dt.Rows.Count) && (dt.Rows[i][nazwaKolumny].ToString() != wartKolumny))
					i++;

                if (i == dt.Rows.Count)
                    return null;
                return DataRow2XSlBank(dt.Rows[i]);
		}
        catch
        {
            return null;
        }
	}
    




	#region Interfejs IKlasaDziedzinowa


    public Infra.Standardy.IKlasaDziedzinowa I_PobierzObiekt(string klucz)
    {
        return DajObiekt(klucz);
    }

    public bool I_SprawdzPoprawnosc(string klucz)
    {
        return CzyIstnieje(klucz);
    }

    public string I_PobierzOpis(string klucz)
    {
        // Gives an empty description when the key is not found, because DajObiekt then returns null.
        XSlBank xx = DajObiekt(klucz);
        return xx == null ? "" : xx.nazwaSkr;
    }

    public string I_DajKlucz()
    {
        return nrBanku;
    }

	#endregion

	}
}
