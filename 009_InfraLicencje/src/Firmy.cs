using System;

using System.Data;

using Infra.Bazy;
using Infra.Standardy;
using Infra.Formy;

namespace Infra.Licencje
	{
	/// <summary>
	/// Klasa reprezentujaca firme, dla ktorej mozna okreslic licencje na poszczegolne systemy.
	/// </summary>
	[InitDb]
	public class Firmy:IKlasaDziedzinowa
		{
		/// <summary>
		/// This class has its own connection, separate from the one in Licencje, so SetBaza must be
		/// called on both.
		/// </summary>
		static DostepBd baza = null;
		public int id = 0;
        /// <summary>
        /// The baza1 argument is not used; the third line of connection.udl is taken as the
        /// connection string.
        /// </summary>
        public static void SetBaza(DostepBd baza1)
            {
            using (System.IO.StreamReader fileSR = new System.IO.StreamReader("connection.udl"))
                {
            fileSR.ReadLine(); fileSR.ReadLine();
            string kstr = fileSR.ReadLine();
            baza = FabrykaDostepu.DajDostepBd(kstr);
            fileSR.Close();
                }
            }
		public string nazwa = "";
		public Firmy(int id, string nazwa)
			{
			this.id = id;
			this.nazwa = nazwa;
			}

		public Firmy() { }
		//========================================================
		// A T R Y B U T Y   K L A S Y
		//===============================
		public static DataSet DajWszystko(DataSet ds)
			{
			baza.PolDajDS_DA("select id, nazwa from Firmy",
               "Firmy", ds);
			// The key is Id alone, so duplicate ids in the result make setting the key throw.
			ds.Tables["Firmy"].PrimaryKey = new DataColumn[1] { ds.Tables["Firmy"].Columns["Id"]};
			return ds;
			}

	/// <summary>
	/// Metoda zraca obiekt pobrany na podstawie kluczy glownych.
	/// </summary>
	/// <returns>obiekt klasy Firmy</returns>
	public static Firmy DajObiekt(int id)
		{
		DataTable dt = baza.PolDajDT_DA("select id, nazwa from Firmy where Id=@0",
id, DbType.Int32, 4);
		Firmy tmp = null;
		if (dt.Rows.Count > 0)
			{
			tmp = DataRow2Firmy(dt.Rows[0]);
			}
		return tmp;
		}

	public static bool CzyIstnieje(int id)
		{
		int x = baza.PolDajInt("select count(*) from Firmy where Id=@0",
                   id, DbType.Int32, 4);
		return x>0;
		}
		#region IKlasaDzidzinowa Members

		#region IKlasaZapisywalna Members

		/// <summary>
		/// Metoda realizuje dopisanie egzemplarza klasy do bazy danych.
		/// </summary>
		/// <returns>true, jesli operacja sie powiodla</returns>
		public bool Dopisz()
			{
			// Id is written by the caller and not produced by the database, so the caller must
			// supply an id that is not yet in use.
			baza.PolBezW("insert into Firmy(Id, Nazwa) " +
			"values (@0, @1)",
id, DbType.Int32, 4, nazwa, DbType.AnsiString,
nazwa.Length);
			return true;
			}

		/// <summary>
		/// Metoda realizuje modyfikacje egzemplarza klasy w bazie danych.
		/// </summary>
		/// <returns>true, jesli operacja sie powiodla</returns>
		public bool Modyfikuj()
			{
			// The same id is written and used as the filter, so a company's id cannot be changed
			// here.
			baza.PolBezW("update Firmy set Id=@0, Nazwa=@1 " +
			"" +
			"where Id=@2",
id, DbType.Int32, 4, nazwa, DbType.AnsiString,
nazwa.Length, id, DbType.Int32, 4);
			return true;
			}

		/// <summary>
		/// Metoda realizuje usuniecie egzemplarza klasy z bazy danych.
		/// </summary>
		/// <returns>true, jesli operacja sie powiodla</returns>
		public bool Usun()
			{
			// Only the company row is deleted; licences that point to this id are left alone by
			// this method.
			baza.PolBezW("delete from Firmy where Id=@0 ", id, DbType.Int32, 4);
			return true;
			}
		#endregion

		#endregion

		#region IStatyczneFunkcje - pomoce w realizacji wymienionych w interfejsie.
		/// <summary>
		///  Metoda zwraca egzepmlarz klasy utworzony na podstawie danych zawartych w wierszu tabeli.
		/// </summary>
		/// <param name="dr">wiersz tabeli</param>
		/// <returns>obiekt klasy</returns>
		public static Firmy DataRow2Firmy(DataRow dr)
			{
			try
				{
				Firmy tmp = new Firmy();
				try
					{
					// If the Id column is missing or cannot be parsed, id stays 0.
					tmp.id = int.Parse(dr["Id"].ToString());
					}
				catch { }
				try
					{
					tmp.nazwa = dr["Nazwa"].ToString();
					}
				catch { }
				return tmp;
				}
			catch { return null; }
			}

		/// <summary>
		/// Metoda odszukuje wiersz (rekord) w tabeli odpowiadajacy egzemplarzowi klasy.
		/// </summary>
		/// <param name="x">obiekt klasy</param>
		/// <param name="dt">tablabele</param>
		/// <returns>index wiersza, -1 gdy nie znaleziono</returns>
		public static int SzukajPozWDT(Firmy x, DataTable dt)
			{
			if (x != null)
				{
				int i = 0;
				// Ids are compared as strings, for example "12" against the text of the Id cell.
				for (i = 0; (i < dt.Rows.Count) && (dt.Rows[i]["Id"].ToString() != x.id.ToString()); 
                  i++) ;

				if (i != dt.Rows.Count)
					return i;
				else
					return -1;
				}
			else return -1;
			}

		/// <summary>
		/// Metoda odszukuje w w danej tabeli wiersz oraz zwraca instacje klasy odpowiadaja wierszowi. Porownanie odbywa sie
		/// po wskazanej kolumnie.
		/// </summary>
		/// <param name="nazwaKolumny">nazwa kolumny po ktorej odbywa sie porownanie</param>
		/// <param name="wartKolumny">poszukiwana wartosc</param>
		/// <param name="dt">przegladana tabela</param>
		/// <returns>Obiekt klasy</returns>
		public static Firmy SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny,
          DataTable dt)
			{
			try
				{
				int i = 0;
				for (i = 0; (i < dt.Rows.Count) && (dt.Rows[i][nazwaKolumny].ToString() != wartKolumny);
                  i++);
				if (i == dt.Rows.Count)
					return null;
				else
					return DataRow2Firmy(dt.Rows[i]);
				}
			catch
				{
				return null;
				}
			}

		#endregion

		#region IKlasaDziedzinowa Members


		public IKlasaDziedzinowa I_PobierzObiekt(string klucz)
			{
			// The key must be a decimal integer string, otherwise int.Parse throws
			// FormatException.
			return DajObiekt(int.Parse(klucz));
			}

		public bool I_SprawdzPoprawnosc(string klucz)
			{
			 return CzyIstnieje(int.Parse(klucz));
			}

		public string I_PobierzOpis(string klucz)
			{
			// If no company has this id, DajObiekt returns null and reading nazwa throws
			// NullReferenceException.
			return DajObiekt(int.Parse(klucz)).nazwa;
			}

		public string I_DajKlucz()
			{
			// Returns the same form of key that the I_ methods above parse.
			return id.ToString();
			}

		#endregion
	}
}
