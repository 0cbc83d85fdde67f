/*
 * Reads and writes the PPAdresy address table. SetBaza and SetUprawnienia must run before any
 * query or write, because every method uses the static baza and upr. Instances mirror one row, and
 * DataRow2PPAdresy turns DataTable rows into instances. Dopisz, Modyfikuj and Usun write an
 * instance back, while static helpers load or search rows. Query parameters go in flat object
 * arrays of triples (value, DbType, size), where null becomes DBNull with size 1.
 */
using System;
using System.Data;
using Infra.Bazy;
using Infra.Standardy;
using Infra.Bezpieczenstwo;
using Infra.Formy;

namespace Infra.PakietPrzewozowy
{
    [InitDb, InitUpr]
    public class PPAdresy : IKlasaDziedzinowa
    {

        /// <summary>
        /// Without this call, baza stays null and the first database call throws a
        /// NullReferenceException.
        /// </summary>
        public static void SetBaza(DostepBd baza1)
        {
            baza = baza1;
        }
        static DostepBd baza;

        /// <summary>
        /// Dopisz and Modyfikuj write upr.Login into the Oper column, not the instance's oper
        /// field.
        /// </summary>
        public static void SetUprawnienia(Uprawnienia upr1)
        {
            upr = upr1;
        }
        static Uprawnienia upr;

        #region Zmienne

        public int? idAdresu;
        public string syKraj;
        public string ulica;
        public string nrDomu;
        public string nrLokalu;
        public string miejscowosc;
        public string kodPocztowy;
        public string oper;
        public DateTime? dataCzas;
        #endregion

        #region Konstruktor

        public PPAdresy(int? idAdresu, string syKraj, string ulica, string nrDomu, string nrLokalu, string miejscowosc, string kodPocztowy, string oper, DateTime? dataCzas)
        {
            this.idAdresu = idAdresu;
            this.syKraj = syKraj;
            this.ulica = ulica;
            this.nrDomu = nrDomu;
            this.nrLokalu = nrLokalu;
            this.miejscowosc = miejscowosc;
            this.kodPocztowy = kodPocztowy;
            this.oper = oper;
            this.dataCzas = dataCzas;
        }

        public PPAdresy()
        {
        }
        #endregion
        #region DajWszystko/DajObiekt/CzyIstnieje/Dopisz/Modyfikuj/Usun
        public static DataSet DajWszystko(DataSet ds)
        {
            baza.PolDajDS_DA("select idAdresu, syKraj, ulica, nrDomu, nrLokalu, miejscowosc, kodPocztowy, oper, dataCzas from PPAdresy", "PPAdresy", ds);
            // The primary key makes Rows.Find work on the table. The DataTable column lookup falls
            // back to a case-insensitive match, so "IdAdresu" finds the selected "idAdresu".
            ds.Tables["PPAdresy"].PrimaryKey = new DataColumn[] { ds.Tables["PPAdresy"].Columns["IdAdresu"] };
            return ds;
        }

        public static PPAdresy DajObiekt(int? idAdresu)
        {
            DataTable dt = baza.PolDajDT_DA("select idAdresu, syKraj, ulica, nrDomu, nrLokalu, miejscowosc, kodPocztowy, oper, dataCzas from PPAdresy where IdAdresu=@0",
                                                new object[] { idAdresu == null ? DBNull.Value : (object)idAdresu, DbType.Int32, idAdresu == null ? 1 : 4 });
            PPAdresy ret = null;
            // Returns null when no row matches, otherwise the first row converted.
            if (dt.Rows.Count > 0)
            {
                ret = DataRow2PPAdresy(dt.Rows[0]);
            }
            return ret;
        }

        public static bool CzyIstnieje(int? idAdresu)
        {
            return baza.PolDajInt("select count(*) from PPAdresy where IdAdresu=@0",
                                                new object[] { idAdresu == null ? DBNull.Value : (object)idAdresu, DbType.Int32, idAdresu == null ? 1 : 4 })>0;
        }

        public bool Dopisz()
        {
            // DataCzas comes from the server's GetDate(), and the new identity is read back into
            // idAdresu through @@IDENTITY. Each size is the string's length, so an ulica of
            // "Długa" is sent with size 5.
            this.idAdresu = baza.PolDajInt("insert into PPAdresy(SyKraj, Ulica, NrDomu, NrLokalu, Miejscowosc, KodPocztowy, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, @6, GetDate()); SELECT @@IDENTITY",
                                                    new object[] { syKraj == null ? DBNull.Value : (object)syKraj, DbType.AnsiString, syKraj == null?1:syKraj.Length, 
								ulica == null ? DBNull.Value : (object)ulica, DbType.AnsiString, ulica == null?1:ulica.Length, 
								nrDomu == null ? DBNull.Value : (object)nrDomu, DbType.AnsiString, nrDomu == null?1:nrDomu.Length, 
								nrLokalu == null ? DBNull.Value : (object)nrLokalu, DbType.AnsiString, nrLokalu == null?1:nrLokalu.Length, 
								miejscowosc == null ? DBNull.Value : (object)miejscowosc, DbType.AnsiString, miejscowosc == null?1:miejscowosc.Length, 
								kodPocztowy == null ? DBNull.Value : (object)kodPocztowy, DbType.AnsiString, kodPocztowy == null?1:kodPocztowy.Length, 
								upr.Login, DbType.AnsiString, upr.Login.Length});
            // The result is always true, so failures reach the caller only as exceptions from
            // baza.
            return true;
        }

        public bool Modyfikuj()
        {
            // The row is chosen by idAdresu, which is the last parameter (@7). All other columns,
            // including nulls, are overwritten.
            baza.PolBezW("update PPAdresy set SyKraj=@0, Ulica=@1, NrDomu=@2, NrLokalu=@3, Miejscowosc=@4, KodPocztowy=@5, Oper=@6, DataCzas=GetDate() where IdAdresu=@7",
                                                    new object[] { syKraj == null ? DBNull.Value : (object)syKraj, DbType.AnsiString, syKraj == null?1:syKraj.Length, 
								ulica == null ? DBNull.Value : (object)ulica, DbType.AnsiString, ulica == null?1:ulica.Length, 
								nrDomu == null ? DBNull.Value : (object)nrDomu, DbType.AnsiString, nrDomu == null?1:nrDomu.Length, 
								nrLokalu == null ? DBNull.Value : (object)nrLokalu, DbType.AnsiString, nrLokalu == null?1:nrLokalu.Length, 
								miejscowosc == null ? DBNull.Value : (object)miejscowosc, DbType.AnsiString, miejscowosc == null?1:miejscowosc.Length, 
								kodPocztowy == null ? DBNull.Value : (object)kodPocztowy, DbType.AnsiString, kodPocztowy == null?1:kodPocztowy.Length, 
								upr.Login, DbType.AnsiString, upr.Login.Length, 
								idAdresu == null ? DBNull.Value : (object)idAdresu, DbType.Int32, idAdresu == null ? 1 : 4});
            return true;
        }

        public bool Usun()
        {
            baza.OtworzPolaczenie();
            // Commit or rollback and closing the connection happen only when trans is true.
            bool trans = baza.OtworzTransakcje();
            oper = upr.Login;
            dataCzas = DateTime.Now;
            try
            {
                // Stamps the row with the current login and server time inside the transaction,
                // just before it is deleted.
                Modyfikuj();
                baza.PolBezW("delete from PPAdresy where IdAdresu=@0 ",
                                                    new object[] { idAdresu == null ? DBNull.Value : (object)idAdresu, DbType.Int32, idAdresu == null ? 1 : 4});
                if (trans) { baza.ZamknijTransakcje(true); baza.ZamknijPolaczenie(); }
            }
            catch (Exception e)
            {
                // Rolls back the update together with the failed delete, then rethrows.
                if (trans) { baza.ZamknijTransakcje(false); baza.ZamknijPolaczenie(); }
                throw e;
            }
            return true;
        }
        #endregion

        #region Metody pomocnicze
		/// <summary>
		/// Buduje obiekt klasy na podstawie danych w wierszu DataRow.
		/// </summary>
        /// <param name="dr">DataRow z wartościami</param>
        /// <returns>Obiekt klasy PPAdresy</returns>
        public static PPAdresy DataRow2PPAdresy(DataRow dr)
        {
            try {
			PPAdresy ret = new PPAdresy();
			// Each field has its own try, so a bad value leaves only that field null. An IdAdresu
			// of "abc", for example, gives idAdresu null while the other fields are still filled.
			// Values go through ToString and Parse, so DateCzas makes a round trip through a
			// culture-formatted string.
			try{ ret.idAdresu = dr.IsNull("IdAdresu")?null:(int?)int.Parse(dr["IdAdresu"].ToString()); } catch { }
			try{ ret.syKraj = dr.IsNull("SyKraj")?null:(string)dr["SyKraj"].ToString(); } catch { }
			try{ ret.ulica = dr.IsNull("Ulica")?null:(string)dr["Ulica"].ToString(); } catch { }
			try{ ret.nrDomu = dr.IsNull("NrDomu")?null:(string)dr["NrDomu"].ToString(); } catch { }
			try{ ret.nrLokalu = dr.IsNull("NrLokalu")?null:(string)dr["NrLokalu"].ToString(); } catch { }
			try{ ret.miejscowosc = dr.IsNull("Miejscowosc")?null:(string)dr["Miejscowosc"].ToString(); } catch { }
			try{ ret.kodPocztowy = dr.IsNull("KodPocztowy")?null:(string)dr["KodPocztowy"].ToString(); } catch { }
			try{ ret.oper = dr.IsNull("Oper")?null:(string)dr["Oper"].ToString(); } catch { }
			try{ ret.dataCzas = dr.IsNull("DataCzas")?null:(DateTime?)DateTime.Parse(dr["DataCzas"].ToString()); } catch { }
			return ret;
			
			} catch { return null; }
        } 
		/// <summary>
/// Szuka wiersza w tabeli dt, ktory zawiera wskazany obiekt
/// </summary>
/// <param name="x">Wskazany obiekt</param>
/// <param name="dt">Tablica zrodlowa</param>
/// <returns>Index szukanego wiersza lub -1</returns>
		public static int SzukajPozWDT(PPAdresy x, DataTable dt)
	 { if (x == null) return -1;
		int i = 0;
		// Compares as strings and returns the first matching index, or -1. A null x.idAdresu
		// prints as "", the same as a DBNull cell, so it matches the first row whose IdAdresu is
		// DBNull.
		for (i = 0; i < dt.Rows.Count; i++){if (dt.Rows[i]["IdAdresu"].ToString()==x.idAdresu.ToString()) break;}return i==dt.Rows.Count?-1:i;
	 }
        /// <summary>
        /// Scans rows in order and converts the first row whose nazwaKolumny value, as a string,
        /// equals wartKolumny. Returns null when nothing matches or when any exception occurs, such
        /// as an unknown column name.
        /// </summary>
        public static PPAdresy SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt)
        {
            try
            {
                int i = 0;
                for (i = 0; i < dt.Rows.Count; i++) { if (dt.Rows[i][nazwaKolumny].ToString() == wartKolumny) break; }
                if (i == dt.Rows.Count) return null;
                return DataRow2PPAdresy(dt.Rows[i]);
            }
            catch { return null; }
        }
        #endregion
        #region IKlasaDziedzinowa Members

        /// <summary>
        /// These interface members return fixed values (null, false and empty strings) whatever
        /// klucz is.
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

        #endregion

        public static int DajOstatniIdAdresu()
        {
			// COALESCE turns the NULL from MAX on an empty table into 0. With ids 3 and 9 the
			// result is 9, and with no rows it is 0.
			string sql =
				@"SELECT
	COALESCE(MAX(IdAdresu), 0)
FROM
	PPAdresy";
			
			return baza.PolDajInt(sql);
        }

		public static void UsunAdres(int idAdresu)
		{
			// Unlike Usun, this runs no update of Oper or DataCzas and opens no transaction.
			string sql = "DELETE FROM PPAdresy WHERE IdAdresu = @0";
			baza.PolBezW(sql, new object[] {idAdresu, DbType.Int32, 4});
		}

		public static DataSet DajAdresyTransportu(int idTransportu, DataSet ds)
		{
			// UNPIVOT turns each PPTransporty row's five address columns into one row per non-NULL
			// address, tagged with its column name in RdAdresu. DISTINCT then collapses repeats,
			// so a sender and receiver that are both address 7 give one result row.
			string sql =
				@"with CTE_ADRESY_TRANS AS
(
	SELECT	IdTransportu, RdAdresu, IdAdresu
	FROM	(
				SELECT	IdTransportu, IdAdresNadawcy, IdAdresOdbiorcy, IdAdresPrzewoznika, IdAdresZaladunku, TrAdresDostawy
				FROM	PPTransporty
			) p
	UNPIVOT (IdAdresu FOR RdAdresu IN (IdAdresNadawcy, IdAdresOdbiorcy, IdAdresPrzewoznika, IdAdresZaladunku, TrAdresDostawy))
	AS	TransportAdresy
)
select DISTINCT PPAdresy.idAdresu, PPAdresy.syKraj, PPAdresy.ulica, PPAdresy.nrDomu, PPAdresy.nrLokalu, PPAdresy.miejscowosc, PPAdresy.kodPocztowy, PPAdresy.oper, PPAdresy.dataCzas
from PPAdresy
INNER JOIN CTE_ADRESY_TRANS ON
	PPAdresy.IdAdresu = CTE_ADRESY_TRANS.IdAdresu
where IdTransportu = @0";

			// Fills the "PPAdresy" table of the caller's dataset. Unlike DajWszystko, it sets no
			// primary key.
			baza.PolDajDS_DA(sql, "PPAdresy", ds, new object[]{idTransportu, DbType.Int32, 4});
			return ds;
		}
	}
}
