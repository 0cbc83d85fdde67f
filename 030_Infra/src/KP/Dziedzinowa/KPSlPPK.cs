/*
 * Maps rows of the KPSlPPK table to objects that hold an id, a name, remarks, an operator login
 * and a timestamp, and reads, inserts, updates and deletes them through a static database
 * accessor. SetBaza and SetUprawnienia have to be called first, because every query goes through
 * the stored DostepBd and Dopisz, Modyfikuj and Usun read the login from the stored Uprawnienia.
 * Reads fill a DataSet, turn a DataTable row into an object through DataRow2KPSlPPK, or build
 * code/description pairs. Usun stamps the row through Modyfikuj and then deletes it, inside a
 * transaction when it opens one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using Infra.Standardy;
using Infra.Bazy;
using Infra;
using Infra.Bezpieczenstwo;
using Infra.WydrukiRB;
using Infra.Typy;
using Infra.Formy;

namespace Infra.KP.Dziedzinowa
{
    [InitDb]
    [InitUpr]
    public class KPSlPPK : IKlasaDziedzinowa
	{
		////////////////////////////////////////////////////////////////////////
		#region Zmienne statyczne
		private static DostepBd baza;
        private static Uprawnienia upr;
		public static void SetBaza(DostepBd baza1)
		{
            baza = baza1;
		}
		public static void SetUprawnienia(Uprawnienia upr1)
		{
            upr = upr1;
		}
		#endregion Zmienne statyczne
		////////////////////////////////////////////////////////////////////////

		////////////////////////////////////////////////////////////////////////
		#region Składowe danych
		public string pPKId = "";
		public string pPKNazwa = "";
		public string uwagi = "";
		public string oper = "";
		/// <summary>
		/// Starts at DateTime.MinValue rather than null; inserts and updates ignore this field and
		/// let the server's GetDate() set the column.
		/// </summary>
		public DateTime? dataCzas = DateTime.MinValue;
		#endregion Składowe danych
		////////////////////////////////////////////////////////////////////////

		////////////////////////////////////////////////////////////////////////
		#region Konstruktory

        public KPSlPPK(string pPKId, string pPKNazwa, string uwagi, string oper, DateTime? dataCzas)
		{
			this.pPKId = pPKId;
			this.pPKNazwa = pPKNazwa;
			this.uwagi = uwagi;
			this.oper = oper;
			this.dataCzas = dataCzas;
        }

        public KPSlPPK()
        { }

		#endregion Konstruktory
		////////////////////////////////////////////////////////////////////////

		////////////////////////////////////////////////////////////////////////
		#region Metody
		public static DataSet DajWszystko(DataSet ds)
		{
            baza.PolDajDS_DA(@"select pPKId, pPKNazwa, uwagi, oper, dataCzas from KPSlPPK", "KPSlPPK", ds);
			// The key lookup by "PPKId" finds the selected "pPKId" column because
			// DataColumnCollection falls back to a case-insensitive match; with the key set,
			// Rows.Find works by id and duplicate ids would throw here.
			ds.Tables["KPSlPPK"].PrimaryKey = new DataColumn[] { ds.Tables["KPSlPPK"].Columns["PPKId"] } ;
			return ds;
		}
		public static KPSlPPK DajObiekt(string pPKId) 
		{
            // Each parameter is passed as a value, DbType and size triple; a null id becomes
            // DBNull with size 1, while "AB" gets size 2. Only the first returned row is
            // converted, and the result is null when no row matches.
            DataTable dt = baza.PolDajDT_DA(@"select pPKId, pPKNazwa, uwagi, oper, dataCzas from KPSlPPK where PPKId=@0", (object)pPKId ?? DBNull.Value, DbType.AnsiString, pPKId == null ? 1 : pPKId.Length);
			KPSlPPK kPSlPPK = null;
			if (dt.Rows.Count > 0) kPSlPPK = DataRow2KPSlPPK(dt.Rows[0]);
			return kPSlPPK;
		}
		public static bool CzyIstnieje(string pPKId)
		{
            // True when at least one row has this id.
            return (baza.PolDajInt(@"select count(*) from KPSlPPK where PPKId=@0", (object)pPKId ?? DBNull.Value, DbType.AnsiString, pPKId == null ? 1 : pPKId.Length)>0);
		}
        public bool Dopisz()
        {
            // Oper comes from the logged-in user's login, not from the oper field, and DataCzas
            // comes from the server clock. The method returns true whatever the number of affected
            // rows.
            baza.PolBezW(@"insert into KPSlPPK(PPKId, PPKNazwa, Uwagi, Oper, DataCzas) values (@0, @1, @2, @3, GetDate())",
							 (object)pPKId ?? DBNull.Value, DbType.AnsiString, pPKId == null ? 1 : pPKId.Length, 
							 (object)pPKNazwa ?? DBNull.Value, DbType.AnsiString, pPKNazwa == null ? 1 : pPKNazwa.Length, 
							 (object)uwagi ?? DBNull.Value, DbType.AnsiString, uwagi == null ? 1 : uwagi.Length, 
							 upr.Login, DbType.AnsiString, upr.Login.Length
            );
            return true;
        }
        public bool Modyfikuj()
        {
            // The id is both the new value and the WHERE key, so this update cannot change an id,
            // and a missing id updates nothing.
            baza.PolBezW(@"update KPSlPPK set PPKId=@0, PPKNazwa=@1, Uwagi=@2, Oper=@3, DataCzas=GetDate() where PPKId=@4",
							 (object)pPKId ?? DBNull.Value, DbType.AnsiString, pPKId == null ? 1 : pPKId.Length, 
							 (object)pPKNazwa ?? DBNull.Value, DbType.AnsiString, pPKNazwa == null ? 1 : pPKNazwa.Length, 
							 (object)uwagi ?? DBNull.Value, DbType.AnsiString, uwagi == null ? 1 : uwagi.Length, 
							 upr.Login, DbType.AnsiString, upr.Login.Length, 
							 (object)pPKId ?? DBNull.Value, DbType.AnsiString, pPKId == null ? 1 : pPKId.Length
            );
            return true;
        }
        public bool Usun()
        {
            baza.OtworzPolaczenie();
            // Commit or rollback and closing the connection happen only when trans is true.
            bool trans = baza.OtworzTransakcje();
            // Modyfikuj writes the login and GetDate() to the row first, so the operator and time
            // of the delete are stored just before the row is removed.
            oper = upr.Login;
            dataCzas = DateTime.Now;
            try
            {
                Modyfikuj();
                baza.PolBezW(@"delete from KPSlPPK where PPKId=@0 ",
                         (object)pPKId ?? DBNull.Value, DbType.AnsiString, pPKId == null ? 1 : pPKId.Length);
                if (trans)
                {
                    baza.ZamknijTransakcje(true);
                    baza.ZamknijPolaczenie();
                }
            }
            catch (Exception e)
            {
                if (trans)
                {
                    baza.ZamknijTransakcje(false);
                    baza.ZamknijPolaczenie();
                }
                throw e;
            }
            return true;
        }
		public static KPSlPPK DataRow2KPSlPPK(DataRow dr)
		{
			try
			{
                KPSlPPK x = new KPSlPPK();
				try
				{
					// Each column is read in its own try, so a column missing from the row leaves
					// that field at its default, while a database NULL becomes null.
					x.pPKId = (dr.IsNull("PPKId")) ? null : dr["PPKId"].ToString();
				}
				catch {}
				try
				{
					x.pPKNazwa = (dr.IsNull("PPKNazwa")) ? null : dr["PPKNazwa"].ToString();
				}
				catch {}
				try
				{
					x.uwagi = (dr.IsNull("Uwagi")) ? null : dr["Uwagi"].ToString();
				}
				catch {}
				try
				{
					x.oper = (dr.IsNull("Oper")) ? null : dr["Oper"].ToString();
				}
				catch {}
				try
				{
					// The value goes through ToString and DateTime.Parse with the current culture,
					// and a parse failure leaves DataCzas at DateTime.MinValue.
					x.dataCzas = (!dr.IsNull("DataCzas")) ? DateTime.Parse(dr["DataCzas"].ToString()): (DateTime?)null;
				}
				catch {}
				return x;
			}
			catch {}
			return null;
		}
		public static int SzukajPozWDT(KPSlPPK x, DataTable dt)
		{
			if(x != null)
			{
				int i=0;
				while (i < dt.Rows.Count && dt.Rows[i]["PPKId"].ToString() != x.pPKId.ToString()) i++;
				if (i != dt.Rows.Count) return i;	
			}
			return -1;
		}
		public static KPSlPPK SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt)
		{
			try
			{
				int i=0;
				while (i < dt.Rows.Count && dt.Rows[i][nazwaKolumny].ToString() != wartKolumny) i++;
				if (i == dt.Rows.Count) return null;	
				return DataRow2KPSlPPK(dt.Rows[i]);
			}
			catch {}
			return null;
		}
		/// <summary>
		/// These interface members return constant values whatever klucz is.
		/// </summary>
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

        public static KodOpis[] DajWszystkoKodOpis()
        {
            string cs1 = "SELECT    PPKId, PPKNazwa" +
            "\r\nFROM    KPSlPPK"; //Tworzenie ciagu polecenia sql

            List<KodOpis> listaRec = new List<KodOpis>();

            using (IDataReader dr = baza.PolDajDataReader(cs1)) //Wykonanie polecenia
            {
                while (dr.Read())
                {

                    // Column 0 is the id and column 1 the name, read in the select's order.
                    listaRec.Add(new KodOpis(dr.GetString(0), dr.GetString(1)));

                }
            }
            return listaRec.ToArray();
        }

		#endregion Metody
		////////////////////////////////////////////////////////////////////////
	}
}
