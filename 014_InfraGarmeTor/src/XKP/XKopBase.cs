using System;
using System.Data;
using Infra.Standardy;
using Infra.Bazy;

namespace Infra.GarmeTor.XKP
{
	/// <summary>
	/// Domain record for one row of the XKOP table; the primary key is the pair (SySlow, NrEwid),
	/// and every lookup, delete and search below matches on both.
	/// </summary>
	public class XKOPBase : KlasaDziedzinowa
	{
		public string sySlow = ""; //Część klucza głównego: Słownik konta na podstawie, którego systemy AFiRK, KSH i KZŁ prowadzą analitykę syntetyczną ewidencji poszczególnych kont – K012
		public int nrEwid; //Część klucza głównego: Nr ewidencyjny konta – klucz główny, nierozerwalny z rozrachunkiem
		public string status = ""; //Status ewidencyjny kontrahenta: fizyczny, wirtualny itp. – K014
		public string nazwisko = ""; //Nazwisko klienta
		public string imie1 = ""; //Imię 1 klienta
		public string imie2 = ""; //Imię 2 klienta
		public string nazwaSkr = ""; //Nazwa skrócona klienta
		public string pESEL = ""; //PESEL dla klienta osoby fizycznej lub regon dla klienta jednostki
		public string nIP = ""; //NIP klienta
		public string plec = ""; //Płec klienta – K018
		public string adStKraj; //Adres stały - kraj – K004
		public int adStNrMiasta; //Adres stały - nr miejscowości – klucz obcy ze słownika miejscowości – K007
		public int adStNrPoczta; //Adres stały - nr poczty – klucz obcy ze słownika poczt – K009
		public string adStKod = ""; //Adres stały - kod pocztowy
		public string adStUlica = ""; //Adres stały - ulica
		public string adStNrDomu = ""; //Adres stały - nr domu
		public string adStNrMiesz = ""; //Adres stały - nr mieszkania
		public string adTKraj; //Adres tymczasowy - kraj – K004
		public int adTNrMiasta; //Adres tymczasowy - nr miejscowości – klucz obcy ze słownika miejscowości – K007
		public int adTNrPoczta; //Adres tymczasowy - nr poczty – klucz obcy ze słownika poczt – K009
		public string adTKod = ""; //Adres tymczasowy - kod pocztowy
		public string adTUlica = ""; //Adres tymczasowy - ulica
		public string adTNrDomu = ""; //Adres tymczasowy - nr domu
		public string adTNrMiesz = ""; //Adres tymczasowy - nr mieszkania
		public string adKKraj; //Adres do korespondencji - kod kraju – K004
		public int adKNrMiasta; //Adres do korespondencji - nr miejscowości – klucz obcy ze słownika miejscowości – K007
		public int adNrKPoczta; //Adres do korespondencji - nr poczty – klucz obcy ze słownika poczt – K009
		public string adKKod = ""; //Adres do korespondencji - kod pocztowy
		public string adKUlica = ""; //Adres do korespondencji - ulica
		public string adKNrDomu = ""; //Adres do korespondencji - nr domu
		public string adKNrMiesz = ""; //Adres do korespondencji - nr mieszkania
		public string nrUS; //Nr urzędu skarbowego – klucz obcy ze słownika urzędów skarbowych – K010
		/// <summary>
		/// 1753-01-01 is the earliest value a SQL Server datetime column accepts, so these defaults
		/// can be inserted without an out-of-range error.
		/// </summary>
		public DateTime dataUrodz = Convert.ToDateTime("1-1-1753"); //Data urodzenia/zaistnienia osoby
		public string nrAkt = ""; //Nr rejestru NIP/KRS/obowiaskowej KRAUS/inny
		public string zrodloInfor = ""; //Źródło informacji o kliencie – K020
		public DateTime dataZaloz = Convert.ToDateTime("1-1-1753"); //Data założenia konta powinna (?) przyjmować datę systemową
		public string operZaloz = ""; //Tożsamość operatora, który założył konto
		public char zgodaNaPrzetw; //Zgoda na przetwarzanie danych osobowych zgodnie z ustawą o ochronie danych osobowych
		public string oper = ""; //Operator (operator zmiany)
		public DateTime dataCzas = Convert.ToDateTime("1-1-1753"); //Data systemowa zmiany danych na rozrachunku i/lub poziomie zapisów analitycznych

		/// <summary>
		/// Protected, so instances come from DataRow2XKOP or from subclasses.
		/// </summary>
		protected XKOPBase()
			: base()
		{
		}

        /// <summary>
        /// Dodaje do zestawu danych tablekę z bazy
        /// </summary>
		public static DataSet DajWszystko(DataSet ds)
		{
			// Fills the "XKOP" table of the passed DataSet and returns that same DataSet, so
			// callers can chain it.
			KlasaDziedzinowa.baza.PolDajDS_DA("select * from XKOP", "XKOP", ds);
			// The composite key lets DataRowCollection.Find and merges locate rows by (NrEwid,
			// SySlow); it requires every loaded row to have a unique pair.
			ds.Tables["XKOP"].PrimaryKey = new DataColumn[] { ds.Tables["XKOP"].Columns["NrEwid"], ds.Tables["XKOP"].Columns["SySlow"] };
			return ds;
			
		}

        /// <summary>
        /// Dodanie obiektu do bazy danych
        /// </summary>
		public bool Dopisz()
		{
			DostepBd BD = KlasaDziedzinowa.baza;
			// DataCzas is never taken from the object: GETDATE() stamps the change time on the
			// server, so there are 39 parameters (@0..@38) for 40 columns.
			string ss = "insert into XKOP(SySlow, NrEwid, Status, Nazwisko, Imie1, Imie2, NazwaSkr, PESEL, NIP, Plec, AdStKraj, AdStNrMiasta, AdStNrPoczta, AdStKod, AdStUlica, AdStNrDomu, AdStNrMiesz, AdTKraj, AdTNrMiasta, AdTNrPoczta, AdTKod, AdTUlica, AdTNrDomu, AdTNrMiesz, AdKKraj, AdKNrMiasta, AdNrKPoczta, AdKKod, AdKUlica, AdKNrDomu, AdKNrMiesz, NrUS, DataUrodz, NrAkt, ZrodloInfor, DataZaloz, OperZaloz, ZgodaNaPrzetw, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, @6, @7, @8, @9, @10, @11, @12, @13, @14, @15, @16, @17, @18, @19, @20, @21, @22, @23, @24, @25, @26, @27, @28, @29, @30, @31, @32, @33, @34, @35, @36, @37, @38, GETDATE())";
			// Each parameter is a triple of value, DbType and size, in the same order as @0..@38.
			// The string fields must not be null here because .Length is read, except the nullable
			// country and NrUS fields, which become DBNull with size 1. Place and post-office
			// numbers below 1 are written as NULL, so 0 means "not set".
			BD.PolBezW(ss, new object [] { this.sySlow, System.Data.DbType.AnsiString, this.sySlow.Length, this.nrEwid, System.Data.DbType.Int32, 4, this.status, System.Data.DbType.AnsiString, this.status.Length, this.nazwisko, System.Data.DbType.AnsiString, this.nazwisko.Length, this.imie1, System.Data.DbType.AnsiString, this.imie1.Length, this.imie2, System.Data.DbType.AnsiString, this.imie2.Length, this.nazwaSkr, System.Data.DbType.AnsiString, this.nazwaSkr.Length, this.pESEL, System.Data.DbType.AnsiString, this.pESEL.Length, this.nIP, System.Data.DbType.AnsiString, this.nIP.Length, this.plec, System.Data.DbType.AnsiString, this.plec.Length, this.adStKraj != null ? (object)this.adStKraj : System.DBNull.Value, System.Data.DbType.AnsiString, this.adStKraj == null ? 1 : this.adStKraj.Length, this.adStNrMiasta<1?System.DBNull.Value:(object)this.adStNrMiasta, System.Data.DbType.Int16, this.adStNrMiasta < 1 ? 1 : 4, this.adStNrPoczta < 1 ? System.DBNull.Value : (object)this.adStNrPoczta, System.Data.DbType.Int16,this.adStNrPoczta<1?1:4,this.adStKod, System.Data.DbType.AnsiString, this.adStKod.Length, this.adStUlica, System.Data.DbType.AnsiString, this.adStUlica.Length, this.adStNrDomu, System.Data.DbType.AnsiString, this.adStNrDomu.Length, this.adStNrMiesz, System.Data.DbType.AnsiString, this.adStNrMiesz.Length, this.adTKraj != null ? (object)this.adTKraj : System.DBNull.Value, System.Data.DbType.AnsiString, this.adTKraj == null ? 1 : this.adTKraj.Length, this.adTNrMiasta < 1 ? System.DBNull.Value : (object)this.adTNrMiasta, System.Data.DbType.Int16, this.adTNrMiasta < 1 ? 1 : 4, this.adTNrPoczta < 1 ? System.DBNull.Value : (object)this.adTNrPoczta, System.Data.DbType.Int16, this.adTNrPoczta < 1 ? 1 : 4, this.adTKod, System.Data.DbType.AnsiString, this.adTKod.Length, this.adTUlica, System.Data.DbType.AnsiString, this.adTUlica.Length, this.adTNrDomu, System.Data.DbType.AnsiString, this.adTNrDomu.Length, this.adTNrMiesz, System.Data.DbType.AnsiString, this.adTNrMiesz.Length, this.adKKraj != null ? (object)this.adKKraj : System.DBNull.Value, System.Data.DbType.AnsiString, this.adKKraj == null ? 1 : this.adKKraj.Length, this.adKNrMiasta < 1 ? System.DBNull.Value : (object)this.adKNrMiasta, System.Data.DbType.Int16, this.adKNrMiasta < 1 ? 1 : 4, this.adNrKPoczta < 1 ? System.DBNull.Value : (object)this.adNrKPoczta, System.Data.DbType.Int16, this.adNrKPoczta < 1 ? 1 : 4, this.adKKod, System.Data.DbType.AnsiString, this.adKKod.Length, this.adKUlica, System.Data.DbType.AnsiString, this.adKUlica.Length, this.adKNrDomu, System.Data.DbType.AnsiString, this.adKNrDomu.Length, this.adKNrMiesz, System.Data.DbType.AnsiString, this.adKNrMiesz.Length, this.nrUS != null ? (object)this.nrUS : System.DBNull.Value, System.Data.DbType.AnsiString, this.nrUS == null ? 1 : this.nrUS.Length, this.dataUrodz, System.Data.DbType.DateTime, 4, this.nrAkt, System.Data.DbType.AnsiString, this.nrAkt.Length, this.zrodloInfor, System.Data.DbType.AnsiString, this.zrodloInfor.Length, this.dataZaloz, System.Data.DbType.DateTime, 4, this.operZaloz, System.Data.DbType.AnsiString, this.operZaloz.Length, this.zgodaNaPrzetw, System.Data.DbType.AnsiStringFixedLength, 1, this.oper, System.Data.DbType.AnsiString, this.oper.Length });
			
			// Always returns true; a failed insert surfaces only as an exception from PolBezW.
			return true;
		}

        /// <summary>
        /// Usunięcie obiektu z bazy danych
        /// </summary>
		public bool Usun()
		{
			
			// Deletes at most one row because both key columns are matched.
			KlasaDziedzinowa.baza.PolBezW("delete from XKOP where NrEwid=@0 AND SySlow=@1 ",
				new object[] { this.nrEwid, System.Data.DbType.Int32, 4, this.sySlow, System.Data.DbType.AnsiString, this.sySlow.Length });
			return true;
		}

        /// <summary>
        /// Zwraca obiekt po wpisanym np. NrEwid jak i SySlow(nr konta i słownik konta np. XKOPKH)
        /// </summary>
		public static XKOPBase DajObiekt(string sySlow, int nrEwid)
		{
			// sySlow must not be null, since its Length is used as the parameter size.
			DataTable dt = KlasaDziedzinowa.baza.PolDajDT_DA("select * from XKOP where NrEwid=@0 AND SySlow=@1", new object[] { nrEwid
				, System.Data.DbType.Int32, 4, sySlow, System.Data.DbType.AnsiString, sySlow.Length });
			XKOPBase o = null;
			if (dt.Rows.Count > 0)
			{
				 o = DataRow2XKOP(dt.Rows[0]);
			}
			
			// Null when no row matches the key.
			return o;
		}

        /// <summary>
        /// Sprawdza czy dany obiekt (np. NrEwid jak i SySlow(nr konta i słownik konta np. XKOPKH)
        /// istnieje w bazie
        /// </summary>
		public static bool CzyIstnieje(string sySlow, int nrEwid)
		{
			// True when at least one row matches; with the primary key this count is 0 or 1.
			return KlasaDziedzinowa.baza.PolDajInt("select count(*) from XKOP where NrEwid=@0 AND SySlow=@1", new object[] 
                { nrEwid, System.Data.DbType.Int32, 4, sySlow, System.Data.DbType.AnsiString, sySlow.Length }) > 0;
		}

        /// <summary>
        /// Zamiana z DataRow na XKOPBase
        /// </summary>
		public static XKOPBase DataRow2XKOP(DataRow dr)
		{
			// Each column is read in its own try so that a missing column or an unparsable value
			// leaves that field at its default instead of dropping the whole row.
			try
			{
				XKOPBase o = new XKOPBase();
				try { o.sySlow = dr["SySlow"].ToString(); }
				catch { ;}
				try { o.nrEwid = int.Parse(dr["NrEwid"].ToString()); }
				catch { ;}
				try { o.status = dr["Status"].ToString(); }
				catch { ;}
				try { o.nazwisko = dr["Nazwisko"].ToString(); }
				catch { ;}
				try { o.imie1 = dr["Imie1"].ToString(); }
				catch { ;}
				try { o.imie2 = dr["Imie2"].ToString(); }
				catch { ;}
				try { o.nazwaSkr = dr["NazwaSkr"].ToString(); }
				catch { ;}
				try { o.pESEL = dr["PESEL"].ToString(); }
				catch { ;}
				try { o.nIP = dr["NIP"].ToString(); }
				catch { ;}
				try { o.plec = dr["Plec"].ToString(); }
				catch { ;}
				// ToString on DBNull gives "", so a NULL country comes back as an empty string,
				// not null, and a later Dopisz writes "" rather than NULL.
				try { o.adStKraj = dr["AdStKraj"].ToString(); }
				catch { ;}
				// int.Parse("") throws for NULL numbers and the field stays 0, which Dopisz again
				// writes as NULL.
				try { o.adStNrMiasta = int.Parse(dr["AdStNrMiasta"].ToString()); }
				catch { ;}
				try { o.adStNrPoczta = int.Parse(dr["AdStNrPoczta"].ToString()); }
				catch { ;}
				try { o.adStKod = dr["AdStKod"].ToString(); }
				catch { ;}
				try { o.adStUlica = dr["AdStUlica"].ToString(); }
				catch { ;}
				try { o.adStNrDomu = dr["AdStNrDomu"].ToString(); }
				catch { ;}
				try { o.adStNrMiesz = dr["AdStNrMiesz"].ToString(); }
				catch { ;}
				try { o.adTKraj = dr["AdTKraj"].ToString(); }
				catch { ;}
				try { o.adTNrMiasta = int.Parse(dr["AdTNrMiasta"].ToString()); }
				catch { ;}
				try { o.adTNrPoczta = int.Parse(dr["AdTNrPoczta"].ToString()); }
				catch { ;}
				try { o.adTKod = dr["AdTKod"].ToString(); }
				catch { ;}
				try { o.adTUlica = dr["AdTUlica"].ToString(); }
				catch { ;}
				try { o.adTNrDomu = dr["AdTNrDomu"].ToString(); }
				catch { ;}
				try { o.adTNrMiesz = dr["AdTNrMiesz"].ToString(); }
				catch { ;}
				try { o.adKKraj = dr["AdKKraj"].ToString(); }
				catch { ;}
				// Checking IsNull first avoids the exception, with the same result of the field
				// keeping 0.
				try { if (!dr.IsNull("AdKNrMiasta")) o.adKNrMiasta = int.Parse(dr["AdKNrMiasta"].ToString()); }
				catch { ;}
				try { if (!dr.IsNull("AdNrKPoczta")) o.adNrKPoczta = int.Parse(dr["AdNrKPoczta"].ToString()); }
				catch { ;}
				try { o.adKKod = dr["AdKKod"].ToString(); }
				catch { ;}
				try { o.adKUlica = dr["AdKUlica"].ToString(); }
				catch { ;}
				try { o.adKNrDomu = dr["AdKNrDomu"].ToString(); }
				catch { ;}
				try { o.adKNrMiesz = dr["AdKNrMiesz"].ToString(); }
				catch { ;}
				try { o.nrUS = dr["NrUS"].ToString(); }
				catch { ;}
				// Parses the text form of the value with the current culture; a NULL date keeps
				// the 1753 default.
				try { o.dataUrodz = DateTime.Parse(dr["DataUrodz"].ToString()); }
				catch { ;}
				try { o.nrAkt = dr["NrAkt"].ToString(); }
				catch { ;}
				try { o.zrodloInfor = dr["ZrodloInfor"].ToString(); }
				catch { ;}
				try { if (!dr.IsNull("DataZaloz")) o.dataZaloz = DateTime.Parse(dr["DataZaloz"].ToString()); }
				catch { ;}
				try { o.operZaloz = dr["OperZaloz"].ToString(); }
				catch { ;}
				// An empty or NULL value throws on [0] and leaves the char at '\0'.
				try { o.zgodaNaPrzetw = dr["ZgodaNaPrzetw"].ToString()[0]; }
				catch { ;}
				try { o.oper = dr["Oper"].ToString(); }
				catch { ;}
				try { if (!dr.IsNull("DataCzas")) o.dataCzas = DateTime.Parse(dr["DataCzas"].ToString()); }
				catch { ;}
				return o;
			}
			catch
			{
				return null;
			}
		}

        /// <summary>
        /// Szukanie obiektu w tabeli
        /// </summary>
		public static int SzukajPozWDT(XKOPBase x, DataTable dt)
		{
			// Linear scan comparing both key parts as strings; returns the row index, or -1 when x
			// is null or nothing matches.
			if (x != null)
			{
				int i = 0;
				for (; i < dt.Rows.Count; i++)
				{
					if ((dt.Rows[i]["NrEwid"].ToString() == x.nrEwid.ToString()) && (dt.Rows[i]["SySlow"].ToString() == x.sySlow.ToString()))
					{
						break;
					}
				}
				// i reaches Rows.Count only when the loop ran without a break.
				if (i != dt.Rows.Count)
				{
					return i;
				}
				else
				{
					return -1;
				}
			}
			else
			{
				return -1;
			}
		}

        /// <summary>
        /// Szukanie obiektu w kolumnie i wiersz
        /// </summary>
		public static XKOPBase SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt)
		{
			// Returns the first row whose column text equals wartKolumny exactly, with case taken
			// into account, or null. A bad column name is also caught and gives null.
			try
			{
				int i = 0;
				for (; i < dt.Rows.Count; i++)
				{
					if (dt.Rows[i][nazwaKolumny].ToString() == wartKolumny)
					{
						break;
					}
				}
				if (i == dt.Rows.Count)
				{
					return null;
				}
				else
				{
					return XKOPBase.DataRow2XKOP(dt.Rows[i]);
				}
				
			}
			catch
			{
				return null;
			}			
		}

	} //class XKOPBase
} //namespace Infra.GarmeTor.XKP
