/*
 * Maps rows of the XSZlecGrupy table, keyed by the pair (OkresO, SyGrZlec), to objects and back.
 * Reads are static and return a DataSet, a DataTable lookup or a single object. Writes are
 * instance methods that send the object's fields. All of them use the static connection and
 * permissions, so SetBaza and SetUprawnienia must run before any query or write. The
 * IKlasaDziedzinowa members take only the SyGrZlec code and supply the period from
 * CntrlXOkresy.okresFirmy.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Runtime.Serialization.Formatters.Binary;

using C1.Win.C1TrueDBGrid;
using C1.Win.C1List;
using C1.Win.C1FlexGrid;
using C1.Win.C1Preview;
using C1.Win.C1Report;

using Infra;  
using Infra.Formy;
using Infra.Standardy;  
using Infra.Bazy;
using Infra.Bezpieczenstwo;
using Okna=Infra.Standardy.OknaDialogowe;

namespace Infra.GarmeTor
{
	#region Definicja klasy

	[InitDb]
	[InitUpr]
	public class XSZlecGrupy : IKlasaDziedzinowa
	{
		#region Pola składowe 

        public Int32? okresO;
        public String syGrZlec;
        public String naGrZlec;
        public String opis;
        public Boolean? aktywna;
        public String status;
        public String oper;
        public DateTime? dataCzas;

		/// <summary>
		/// Shared by every instance and every static query, and null until SetBaza assigns it.
		/// </summary>
		static DostepBd baza;
		/// <summary>
		/// Its Login is written as Oper by every insert and update, so it must be set before any
		/// write.
		/// </summary>
		static Uprawnienia upr;

		public static void SetBaza(DostepBd baza1)
		{
			baza = baza1;
		}

		public static void SetUprawnienia(Uprawnienia upr1)
		{
			upr = upr1;
		}

		#endregion // Pola skłądowe

		#region Konstruktory 

		public XSZlecGrupy (Int32? okresO , String syGrZlec , String naGrZlec , String opis , Boolean? aktywna , String status , String oper , DateTime? dataCzas )
		{
			this.okresO = okresO;
			this.syGrZlec = syGrZlec;
			this.naGrZlec = naGrZlec;
			this.opis = opis;
			this.aktywna = aktywna;
			this.status = status;
			this.oper = oper;
			this.dataCzas = dataCzas;
		}
		public XSZlecGrupy  ()
		{
		}

		#endregion // Konstruktory

		#region Metody na zewnątrz klasy (statyczne) 

        public static DataSet DajWszystko(DataSet ds)
		{
			baza.PolDajDS_DA("select okresO, syGrZlec, naGrZlec, opis, aktywna, status, oper, dataCzas from XSZlecGrupy", "XSZlecGrupy", ds);
			// The key is set after the fill, so lookups on the table match both columns together.
			// The names "OkresO" and "SyGrZlec" still find the lower-case selected columns,
			// because the DataColumnCollection indexer falls back to a case-insensitive match.
			ds.Tables["XSZlecGrupy"].PrimaryKey = new DataColumn[]{ 
				ds.Tables["XSZlecGrupy"].Columns["OkresO"], 
				ds.Tables["XSZlecGrupy"].Columns["SyGrZlec"]};
			return ds;
		}

        public static XSZlecGrupy  DajObiekt(Int32? okresO, String syGrZlec)
        {
            // Each parameter is a triple of value, DbType and size. A null becomes DBNull with
            // size 1. okresO goes as a 2-byte Int16, and a string's size is its length, so "AB" is
            // sent with size 2.
            var dt = baza.PolDajDT_DA("select okresO, syGrZlec, naGrZlec, opis, aktywna, status, oper, dataCzas from XSZlecGrupy where OkresO=@0 AND SyGrZlec=@1", 
                okresO == null ? System.DBNull.Value : (object)okresO, DbType.Int16, okresO == null ? 1 : 2,
                syGrZlec == null ? System.DBNull.Value : (object)syGrZlec, DbType.AnsiString, syGrZlec == null ? 1 : syGrZlec.Length);
            XSZlecGrupy obiekt = null;
            // Only the first row is used, and the result stays null when nothing matches.
            if (dt.Rows.Count > 0)
                obiekt = DataRow2XSZlecGrupy(dt.Rows[0]);
            return obiekt;
		}

		public static bool CzyIstnieje(Int32? okresO, String syGrZlec)
		{
			return baza.PolDajInt("select count(*) from XSZlecGrupy where OkresO=@0 AND SyGrZlec=@1", okresO == null ? System.DBNull.Value : (object)okresO, DbType.Int16, okresO == null ? 1 : 2,
															syGrZlec == null ? System.DBNull.Value : (object)syGrZlec, DbType.AnsiString, syGrZlec == null ? 1 : syGrZlec.Length) > 0;
		}

        public Boolean Dopisz()
		{
			
			// The stored Oper is always the current login and DataCzas is the server's GetDate(),
			// so the object's oper and dataCzas fields are not written.
			baza.PolBezW("insert into XSZlecGrupy(OkresO, SyGrZlec, NaGrZlec, Opis, Aktywna, Status, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, @6, GetDate())", 
               okresO == null ? System.DBNull.Value : (object)okresO, DbType.Int16, okresO == null ? 1 : 2,
                syGrZlec == null ? System.DBNull.Value : (object)syGrZlec, DbType.AnsiString, syGrZlec == null ? 1 : syGrZlec.Length,
                naGrZlec == null ? System.DBNull.Value : (object)naGrZlec, DbType.AnsiString, naGrZlec == null ? 1 : naGrZlec.Length,
                opis == null ? System.DBNull.Value : (object)opis, DbType.AnsiString, opis == null ? 1 : opis.Length,
                aktywna == null ? System.DBNull.Value : (object)aktywna, DbType.Boolean, aktywna == null ? 1 : 1,
                status == null ? System.DBNull.Value : (object)status, DbType.AnsiString, status == null ? 1 : status.Length,
                upr.Login, DbType.AnsiString, upr.Login.Length
                );

			return true;
		}

        public Boolean Modyfikuj()
		{

            // The WHERE clause uses the same key values as the SET clause. The row updated is
            // therefore the one with the object's current key, and the key columns keep their
            // values. The other columns are rewritten and stamped with the login and server time.
            baza.PolBezW("update XSZlecGrupy set OkresO=@0, SyGrZlec=@1, NaGrZlec=@2, Opis=@3, Aktywna=@4, Status=@5, Oper=@6, DataCzas=GetDate() where OkresO=@7 and SyGrZlec=@8",
                okresO == null ? System.DBNull.Value : (object)okresO, DbType.Int16, okresO == null ? 1 : 2,
                syGrZlec == null ? System.DBNull.Value : (object)syGrZlec, DbType.AnsiString, syGrZlec == null ? 1 : syGrZlec.Length,
                naGrZlec == null ? System.DBNull.Value : (object)naGrZlec, DbType.AnsiString, naGrZlec == null ? 1 : naGrZlec.Length,
                opis == null ? System.DBNull.Value : (object)opis, DbType.AnsiString, opis == null ? 1 : opis.Length,
                aktywna == null ? System.DBNull.Value : (object)aktywna, DbType.Boolean, aktywna == null ? 1 : 1,
                status == null ? System.DBNull.Value : (object)status, DbType.AnsiString, status == null ? 1 : status.Length,
                upr.Login, DbType.AnsiString, upr.Login.Length, 
                okresO == null ? System.DBNull.Value : (object)okresO, DbType.Int16, okresO == null ? 1 : 2,
                syGrZlec == null ? System.DBNull.Value : (object)syGrZlec, DbType.AnsiString, syGrZlec == null ? 1 : syGrZlec.Length
                );

            return true;
		}

        public Boolean Usun()
        {
            baza.OtworzPolaczenie();
            // czyRozp tells whether this call's transaction is the one to finish. Commit, rollback
            // and closing the connection happen only when it is true, and otherwise they are left
            // to the caller.
            Boolean czyRozp = baza.OtworzTransakcje();

            oper = upr.Login;
            dataCzas = DateTime.Now;

            try
            {
                // The update runs inside the same transaction just before the delete, writing the
                // deleting login and server time into the row. If the delete then fails, both
                // steps are rolled back together.
                this.Modyfikuj();
                baza.PolBezW("delete from XSZlecGrupy where OkresO=@0 and SyGrZlec=@1 ",
                    okresO == null ? System.DBNull.Value : (object)okresO, DbType.Int16, okresO == null ? 1 : 2,
                    syGrZlec == null ? System.DBNull.Value : (object)syGrZlec, DbType.AnsiString, syGrZlec == null ? 1 : syGrZlec.Length
                    );

                if (czyRozp)
                {
                    baza.ZamknijTransakcje(true);
                    baza.ZamknijPolaczenie();
                }
            }
            catch (Exception w)
            {
                if (czyRozp)
                {
                    baza.ZamknijTransakcje(false);
                    baza.ZamknijPolaczenie();
                }
                throw w;
            }

            return true;
        }

		/// <summary>
		/// Each field is read in its own try, so a missing column or a value that will not parse
		/// leaves only that field at its default. For example, a DBNull OkresO gives "" from
		/// ToString, Int32.Parse throws, and okresO stays null. A DBNull string column becomes ""
		/// rather than null.
		/// </summary>
		public static XSZlecGrupy DataRow2XSZlecGrupy(DataRow dr)
		{
			try
			{
				XSZlecGrupy x = new XSZlecGrupy();

				try
				{
					x.okresO = Int32.Parse(dr["OkresO"].ToString());
				}
				catch {}

				try
				{
					x.syGrZlec = dr["SyGrZlec"].ToString();
				}
				catch {}

				try
				{
					x.naGrZlec = dr["NaGrZlec"].ToString();
				}
				catch {}

				try
				{
					x.opis = dr["Opis"].ToString();
				}
				catch {}

				try
				{
					// Boolean.Parse accepts the "True"/"False" text that a boolean column produces
					// through ToString.
					x.aktywna = Boolean.Parse(dr["Aktywna"].ToString());
				}
				catch {}

				try
				{
					x.status = dr["Status"].ToString();
				}
				catch {}

				try
				{
					x.oper = dr["Oper"].ToString();
				}
				catch {}

				try
				{
					// The text is parsed with the current culture's date format.
					x.dataCzas = DateTime.Parse(dr["DataCzas"].ToString());
				}
				catch {}

				return x;
			}
			catch
			{
				return null;
			}
		}

        /// <summary>
        /// Scans the table row by row, comparing the string forms of both key columns. An okresO of
        /// 5 matches a cell whose text is "5". Returns the first matching index, or -1 when none
        /// matches or x is null.
        /// </summary>
        public static Int32 SzukajPozWDT(XSZlecGrupy x, DataTable dt)
        {
            if (x == null) return -1;
            Int32 row = 0;
            while (row < dt.Rows.Count && !(
                dt.Rows[row]["OkresO"].ToString() == x.okresO.ToString() &&
                dt.Rows[row]["SyGrZlec"].ToString() == x.syGrZlec.ToString()
                )) row++;
            if (row != dt.Rows.Count) return row;
            return -1;
        }

		public static XSZlecGrupy SzukajPozWDTPoKolumnie(String nazwaKolumny, String wartKolumny, DataTable dt)
		{
			try
			{
				Int32 row = 0;
				while (row < dt.Rows.Count && dt.Rows[row][nazwaKolumny].ToString() != wartKolumny) row++;
				if (row == dt.Rows.Count) return null;
				return DataRow2XSZlecGrupy(dt.Rows[row]);
			}
			catch
			{
				return null;
			}
		}

        public Infra.Standardy.IKlasaDziedzinowa I_PobierzObiekt(String klucz)
        {
            // Only the code comes from the caller; the period is always that of
            // CntrlXOkresy.okresFirmy.
            return DajObiekt(CntrlXOkresy.okresFirmy.okresO, klucz);
        }

        public Boolean I_SprawdzPoprawnosc(String klucz)
        {
            return CzyIstnieje(CntrlXOkresy.okresFirmy.okresO, klucz);
        }

        public String I_PobierzOpis(String klucz)
        {
            var obiekt = DajObiekt(CntrlXOkresy.okresFirmy.okresO, klucz);
            return obiekt.naGrZlec;
        }

        /// <summary>
        /// The key exposed through the interface is the code alone, because the other methods
        /// supply the period themselves.
        /// </summary>
        public String I_DajKlucz()
        {
            return this.syGrZlec;
        }

		#endregion // Metody na zewnątrz (statyczne)

        #region Metody (odpowiedniki pól składowych)

        public static DataSet DajWszystkoDlaOkresu(DataSet ds, int okresO)
		{
            // Unlike DajWszystko, this loads only one period's rows. okresO is a non-nullable int
            // here, so it is passed directly with no DBNull branch.
            baza.PolDajDS_DA("select okresO, syGrZlec, naGrZlec, opis, aktywna, status, oper, dataCzas from XSZlecGrupy where okresO=@0", "XSZlecGrupy", ds, okresO, DbType.Int16, 2);
			ds.Tables["XSZlecGrupy"].PrimaryKey = new DataColumn[]{ 
				ds.Tables["XSZlecGrupy"].Columns["OkresO"], 
				ds.Tables["XSZlecGrupy"].Columns["SyGrZlec"]};
			return ds;
        }

        #endregion // Metody (odpowiedniki pól składowych)
	}

	#endregion // Definicja klasy
}
