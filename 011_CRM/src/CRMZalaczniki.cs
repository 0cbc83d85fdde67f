/*
 * Reads and writes rows of the CRMZalaczniki table and maps them to and from CRMZalaczniki
 * objects. All database work goes through a shared static DostepBd and Uprawnienia, which SetBaza
 * and SetUprawnienia must supply first. The static DajWszystko and DajWszystkoJestZalacznik
 * overloads fill a table named CRMZalaczniki inside the caller's DataSet and key it on
 * IdZalacznika; DajWszystkoJestZalacznik also adds a JestZalacznik bit telling whether
 * CRMZalacznikiPliki holds rows for that attachment. DajObiekt and SzukajPozWDTPoKolumnie turn a
 * single row into an object through DataRow2CRMZalaczniki. Dopisz, Modyfikuj and Usun write the
 * instance's fields back, stamping the login from upr and the server time.
 */
namespace CRM
{
	using Infra.Formy;
    using Infra.Bezpieczenstwo;
    using Infra.Bazy;
    using Infra.Standardy;
    using System;
	using System.Data;
	using System.Windows.Forms;

	[InitDb]
    [InitUpr]
    public class CRMZalaczniki : IKlasaDziedzinowa
	{
         /// <summary>
         /// Public fields mirror the table columns one to one; null stands for a database NULL, and
         /// DataRow2CRMZalaczniki also leaves a field null when its column is missing or cannot be
         /// parsed.
         /// </summary>
         public Int32? idZalacznika;
        public Int32? idZamow;
        public String nrZlec;
        public String opis;
        public String temat;
        public String komentarz;
        public String operZaloz;
        public DateTime? dataCzasZaloz;
        public String oper;
        public DateTime? dataCzas;
	    /// <summary>
	    /// Static, so every instance and every static method share one database access object and
	    /// one permission object; Dopisz, Modyfikuj and Usun read upr.Login and throw a
	    /// NullReferenceException if SetUprawnienia was never called.
	    /// </summary>
	    private static DostepBd baza;        
        private static Uprawnienia upr;
        
        /// <summary>
        /// Wybiera rekordy z tabeli CRMZalaczniki o id zamowienia i numer zlecenia.
        /// </summary>
        /// <param name="ds">Dataset</param>
        /// <param name="pIdZamow">id zamowienia</param>
        /// <param name="pNrZlec">numer zlecenia</param>
        /// <returns>Dataset</returns>
        public static DataSet DajWszystko(DataSet ds, Int32? pIdZamow, String pNrZlec)
        {
            // Parameters follow the query positionally as triples of value, DbType and size, with
            // string sizes taken from the string's length, e.g. "Z/12" goes as AnsiString of size
            // 4. A null argument is sent as DBNull with size 1, and since IdZamow=NULL is not true
            // under default SQL null comparison, a null id or number yields no rows.
            baza.PolDajDS_DA("select * from CRMZalaczniki where IdZamow=@0 and NrZlec=@1 " +
                             "order by DataCzas desc", 
                             "CRMZalaczniki", 
                             ds,
                             pIdZamow == null ? (object)DBNull.Value : pIdZamow, DbType.Int32, pIdZamow == null ? 1 : 4,
                             pNrZlec == null ? (object)DBNull.Value : pNrZlec, DbType.AnsiString, pNrZlec == null ? 1 : pNrZlec.Length
                             );
            // Keying on IdZalacznika lets callers use Rows.Find; setting the key throws if the
            // loaded rows hold duplicate or null ids.
            ds.Tables["CRMZalaczniki"].PrimaryKey = new DataColumn[]{
					ds.Tables["CRMZalaczniki"].Columns["IdZalacznika"]};
            return ds;
        }
        
        /// <summary>
        /// Wybiera rekordy z tabeli CRMZalaczniki o numer zlecenia.
        /// </summary>
        /// <param name="ds">Dataset</param>
        /// <param name="pNrZlec">numer zlecenia</param>
        /// <returns>Dataset</returns>
        public static DataSet DajWszystko(DataSet ds, String pNrZlec)
        {
            // Same parameter scheme as the two-filter overload, filtering on the order number
            // only.
            baza.PolDajDS_DA("select * from CRMZalaczniki where NrZlec=@0 " +
                             "order by DataCzas desc", 
                             "CRMZalaczniki", 
                             ds,
                             pNrZlec == null ? (object)DBNull.Value : pNrZlec, DbType.AnsiString, pNrZlec == null ? 1 : pNrZlec.Length
                             );
            ds.Tables["CRMZalaczniki"].PrimaryKey = new DataColumn[]{
					ds.Tables["CRMZalaczniki"].Columns["IdZalacznika"]};
            return ds;
        }

        /// <summary>
        /// Wybiera rekordy z tabeli CRMZalaczniki o id zamowienia.
        /// </summary>
        /// <param name="ds">Dataset</param>
        /// <param name="pIdZamow">id zamowienia</param>
        /// <returns>Dataset</returns>
        public static DataSet DajWszystko(DataSet ds, Int32? pIdZamow)
        {
            // Same scheme, filtering on the order id only; a null id goes as DBNull and so matches
            // nothing.
            baza.PolDajDS_DA("select * from CRMZalaczniki where IdZamow=@0 " +
                             "order by DataCzas desc", 
                             "CRMZalaczniki", 
                             ds,
                             pIdZamow == null ? (object)DBNull.Value : pIdZamow, DbType.Int32, pIdZamow == null ? 1 : 4
                             );
            ds.Tables["CRMZalaczniki"].PrimaryKey = new DataColumn[]{
					ds.Tables["CRMZalaczniki"].Columns["IdZalacznika"]};
            return ds;
        }

        /// <summary>
        /// Wybiera wszystkie rekordy z tabeli CRMZalaczniki o numer zaleacznika.
        /// </summary>
        /// <param name="ds">Dataset</param>
        /// <param name="pZalacznik">zalacznik</param>
        /// <returns>Dataset</returns>
        public static DataSet DajWszystko(DataSet ds, CRMZalaczniki pZalacznik)
        {
            // Reads idZalacznika from the given object and filters on it alone; the ordering only
            // matters if several rows share that id, which the primary-key step below would
            // reject.
            baza.PolDajDS_DA("select * from CRMZalaczniki where IdZalacznika=@0 " +
                             "order by DataCzas desc", 
                             "CRMZalaczniki", 
                             ds,
                             pZalacznik.idZalacznika, DbType.Int32, 32
                             );

            ds.Tables["CRMZalaczniki"].PrimaryKey = new DataColumn[]{
					ds.Tables["CRMZalaczniki"].Columns["IdZalacznika"]};
            return ds;
        }

		/// <summary>
        /// Wybiera rekordy z tabeli CRMZalaczniki o id zamowienia i numer zlecenia i jakie istnieja tam zalaczniki
        /// </summary>
        /// <param name="ds">Dataset</param>
        /// <param name="pIdZamow">id zamowienia</param>
        /// <param name="pNrZlec">numer zlecenia</param>
        /// <returns>Dataset</returns>
        public static DataSet DajWszystkoJestZalacznik(DataSet ds, Int32? pIdZamow, String pNrZlec)
        {
            // The correlated subquery counts CRMZalacznikiPliki rows per attachment and converts
            // the outcome to the bit column JestZalacznik: an attachment with 3 file rows gets 1,
            // one with none gets 0. With select *, the table carries every CRMZalaczniki column
            // plus this one.
            baza.PolDajDS_DA("select *, convert (bit, (case when(select count(*) from CRMZalacznikiPliki where CRMZalacznikiPliki.IdZalacznika=CRMZalaczniki.IdZalacznika)>0 then 1 else 0 end)) JestZalacznik " +
			                 "from CRMZalaczniki where IdZamow=@0 and NrZlec=@1 " +
                             "order by DataCzas desc", 
                             "CRMZalaczniki", 
                             ds,
                             pIdZamow == null ? (object)DBNull.Value : pIdZamow, DbType.Int32, pIdZamow == null ? 1 : 4,
                             pNrZlec == null ? (object)DBNull.Value : pNrZlec, DbType.AnsiString, pNrZlec == null ? 1 : pNrZlec.Length
                             );
            ds.Tables["CRMZalaczniki"].PrimaryKey = new DataColumn[]{
					ds.Tables["CRMZalaczniki"].Columns["IdZalacznika"]};
            return ds;
        }
        
        /// <summary>
        /// Wybiera rekordy z tabeli CRMZalaczniki o numer zlecenia i jakie istnieja tam zalaczniki
        /// </summary>
        /// <param name="ds">Dataset</param>
        /// <param name="pNrZlec">numer zlecenia</param>
        /// <returns>Dataset</returns>
        public static DataSet DajWszystkoJestZalacznik(DataSet ds, String pNrZlec)
        {
            // Same JestZalacznik computation, filtered on NrZlec only.
            baza.PolDajDS_DA("select *, convert (bit, (case when(select count(*) from CRMZalacznikiPliki where CRMZalacznikiPliki.IdZalacznika=CRMZalaczniki.IdZalacznika)>0 then 1 else 0 end)) JestZalacznik " +
			                 "from CRMZalaczniki where NrZlec=@0 " +
                             "order by DataCzas desc", 
                             "CRMZalaczniki", 
                             ds,
                             pNrZlec == null ? (object)DBNull.Value : pNrZlec, DbType.AnsiString, pNrZlec == null ? 1 : pNrZlec.Length
                             );
            ds.Tables["CRMZalaczniki"].PrimaryKey = new DataColumn[]{
					ds.Tables["CRMZalaczniki"].Columns["IdZalacznika"]};
            return ds;
        }

        /// <summary>
        /// Wybiera rekordy z tabeli CRMZalaczniki o id zamowienia i jakie istnieja tam zalaczniki
        /// </summary>
        /// <param name="ds">Dataset</param>
        /// <param name="pIdZamow">id zamowienia</param>
        /// <returns>Dataset</returns>
        public static DataSet DajWszystkoJestZalacznik(DataSet ds, Int32? pIdZamow)
        {
            // Same JestZalacznik computation, filtered on IdZamow only.
            baza.PolDajDS_DA("select *, convert (bit, (case when(select count(*) from CRMZalacznikiPliki where CRMZalacznikiPliki.IdZalacznika=CRMZalaczniki.IdZalacznika)>0 then 1 else 0 end)) JestZalacznik " +
			                 "from CRMZalaczniki where IdZamow=@0 " +
                             "order by DataCzas desc", 
                             "CRMZalaczniki", 
                             ds,
                             pIdZamow == null ? (object)DBNull.Value : pIdZamow, DbType.Int32, pIdZamow == null ? 1 : 4
                             );
            ds.Tables["CRMZalaczniki"].PrimaryKey = new DataColumn[]{
					ds.Tables["CRMZalaczniki"].Columns["IdZalacznika"]};
            return ds;
        }

        /// <summary>
        /// Must run before any method that touches the database; the value is kept for all later
        /// calls until replaced.
        /// </summary>
        public static void SetBaza(DostepBd baza1)
        {
            baza = baza1;
        }

        /// <summary>
        /// Supplies the login written into OperZaloz and Oper by Dopisz, and into Oper by
        /// Modyfikuj.
        /// </summary>
        public static void SetUprawnienia(Uprawnienia upr1)
        {
            upr = upr1;
        }

        /// <summary>
        /// Copies the values as given without touching the database; Dopisz ignores operZaloz,
        /// dataCzasZaloz, oper and dataCzas, while Modyfikuj writes operZaloz and dataCzasZaloz
        /// back unchanged.
        /// </summary>
        public CRMZalaczniki(Int32? idZalacznika, Int32? idZamow, String nrZlec, String opis, String temat, String komentarz, String operZaloz, DateTime? dataCzasZaloz, String oper, DateTime? dataCzas)
        {
            this.idZalacznika = idZalacznika;
            this.idZamow = idZamow;
            this.nrZlec = nrZlec;
            this.opis = opis;
            this.temat = temat;
            this.komentarz = komentarz;
            this.operZaloz = operZaloz;
            this.dataCzasZaloz = dataCzasZaloz;
            this.oper = oper;
            this.dataCzas = dataCzas;
        }

        /// <summary>
        /// Leaves every field null; DataRow2CRMZalaczniki fills them afterwards.
        /// </summary>
        public CRMZalaczniki()
        {
        }

		#region operacje na bazie danych
		
		/// <summary>
		/// Pobiera wszystkie rekordy z tabeli CRMZalaczniki
		/// </summary>
		/// <param name="ds">Zbiór</param>
		/// <returns>Dataset</returns>
		public static DataSet DajWszystko(DataSet ds)
		{
			// Unlike the filtered overloads, there is no WHERE or ORDER BY, so row order is
			// whatever the server returns. The selected names are lower-camel, yet
			// Columns["IdZalacznika"] below still finds idZalacznika because DataColumnCollection
			// falls back to a case-insensitive match.
			baza.PolDajDS_DA("select idZalacznika, idZamow, nrZlec, opis, temat, komentarz, operZaloz, dataCzasZaloz, oper, dataCzas from CRMZalaczniki", "CRMZalaczniki", 
				ds);
			ds.Tables["CRMZalaczniki"].PrimaryKey = new System.Data.DataColumn[]{
					ds.Tables["CRMZalaczniki"].Columns["IdZalacznika"]};
			return ds;
		}

/// <summary>
		/// Pobiera pojedynczy rekord z tabeli CRMZalaczniki
		/// </summary>
        /// <param name="idZalacznika">Zbiór</param>
		/// <returns>Obiekt</returns>
		public static CRMZalaczniki DajObiekt(Int32? idZalacznika)
		{
			// Only the first returned row is converted; no match, including a null idZalacznika
			// sent as DBNull, leaves ent null.
			System.Data.DataTable dt = baza.PolDajDT_DA("select idZalacznika, idZamow, nrZlec, opis, temat, komentarz, operZaloz, dataCzasZaloz, oper, dataCzas from CRMZalaczniki where IdZalacznika=@0", 
				idZalacznika == null ? (object)DBNull.Value : idZalacznika, System.Data.DbType.Int32, idZalacznika == null ? 1 : 4);
			CRMZalaczniki ent = null;
			if (dt.Rows.Count > 0)
			{
				ent = DataRow2CRMZalaczniki(dt.Rows[0]);
			}
			return ent;
		}		

		/// <summary>
		/// Sprawdza, czy istnieje rekord w tabeli CRMZalaczniki.
		/// </summary>
        /// <param name="idZalacznika">Zbiór</param>
		/// <returns>Wartość logiczna. True, jeżeli istnieje.</returns>
		public static Boolean CzyIstnieje(Int32? idZalacznika)
		{
			// Any count above zero means the record exists; a null id is sent as DBNull and yields
			// 0 under default null comparison.
			Int32 dt = baza.PolDajInt("select count(*) from CRMZalaczniki where IdZalacznika=@0", 
				idZalacznika == null ? (object)DBNull.Value : idZalacznika, System.Data.DbType.Int32, idZalacznika == null ? 1 : 4);
			return dt > 0;
		}

		/// <summary>
		/// Dopisuje rekord do tabeli CRMZalaczniki. Ustawia operZaloz i dataCzasZaloz na aktualny operator i czas.
		/// </summary>
		/// <returns>Wartość logiczna. True, jeżeli ok.</returns>
		public Boolean Dopisz()
		{
			CRMZalaczniki pT = this;
			// Both timestamps come from the server's GetDate(), and both OperZaloz (@5) and Oper
			// (@6) get upr.Login, so the object's own operZaloz, dataCzasZaloz, oper and dataCzas
			// are not written and stay unchanged in memory. SELECT @@IDENTITY returns the new key,
			// stored in idZalacznika so a later Modyfikuj or Usun targets the inserted row.
			pT.idZalacznika = baza.PolDajInt("insert into CRMZalaczniki(IdZamow, NrZlec, Opis, Temat, Komentarz, OperZaloz, DataCzasZaloz, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, GetDate(), @6, GetDate()); SELECT @@IDENTITY",
				idZamow == null ? (object)DBNull.Value : idZamow, System.Data.DbType.Int32, idZamow == null ? 1 : 4, nrZlec == null ? (object)DBNull.Value : nrZlec, System.Data.DbType.AnsiString, nrZlec == null ? 1 : nrZlec.Length, opis == null ? (object)DBNull.Value : opis, System.Data.DbType.AnsiString, opis == null ? 1 : opis.Length, temat == null ? (object)DBNull.Value : temat, System.Data.DbType.AnsiString, temat == null ? 1 : temat.Length, komentarz == null ? (object)DBNull.Value : komentarz, System.Data.DbType.AnsiString, komentarz == null ? 1 : komentarz.Length, upr.Login, System.Data.DbType.AnsiString, upr.Login.Length, upr.Login, System.Data.DbType.AnsiString, upr.Login.Length);
			// Returns true whenever the insert call returns; the value carries no failure
			// information of its own.
			return true;
		}

		/// <summary>
		/// Modyfikuje rekord w tabeli CRMZalaczniki.
		/// </summary>
		/// <returns>Wartość logiczna. True,jeżeli ok.</returns>
		public Boolean Modyfikuj()
		{
			// Every column is overwritten from the object, including OperZaloz and DataCzasZaloz,
			// so a partly filled object writes NULL into those; Oper always becomes upr.Login and
			// DataCzas the server time. Parameters are positional with idZalacznika last as @8, so
			// adding a column means renumbering the placeholders and inserting its triple at the
			// matching position.
			baza.PolBezW("update CRMZalaczniki set IdZamow=@0, NrZlec=@1, Opis=@2, Temat=@3, Komentarz=@4, OperZaloz=@5, DataCzasZaloz=@6, Oper=@7, DataCzas=GetDate() where IdZalacznika=@8", 
				idZamow == null ? (object)DBNull.Value : idZamow, System.Data.DbType.Int32, idZamow == null ? 1 : 4, nrZlec == null ? (object)DBNull.Value : nrZlec, System.Data.DbType.AnsiString, nrZlec == null ? 1 : nrZlec.Length, opis == null ? (object)DBNull.Value : opis, System.Data.DbType.AnsiString, opis == null ? 1 : opis.Length, temat == null ? (object)DBNull.Value : temat, System.Data.DbType.AnsiString, temat == null ? 1 : temat.Length, komentarz == null ? (object)DBNull.Value : komentarz, System.Data.DbType.AnsiString, komentarz == null ? 1 : komentarz.Length, operZaloz == null ? (object)DBNull.Value : operZaloz, System.Data.DbType.AnsiString, operZaloz == null ? 1 : operZaloz.Length, dataCzasZaloz == null ? (object)DBNull.Value : dataCzasZaloz, System.Data.DbType.DateTime, dataCzasZaloz == null ? 1 : 4, upr.Login, System.Data.DbType.AnsiString, upr.Login.Length, idZalacznika==null?(object)DBNull.Value: idZalacznika, System.Data.DbType.Int32, idZalacznika == null ? 1 : 4);
			return true;
		}

		/// <summary>
		/// Usuwa rekord w tabeli CRMZalaczniki.
		/// </summary>
		public Boolean Usun()
		{
            // The connection is opened first so the update and the delete below can share one
            // transaction.
            baza.OtworzPolaczenie();
            // jestTransakcja decides whether this method commits, rolls back and closes the
            // connection; when it is false, none of that is done here.
            Boolean jestTransakcja = baza.OtworzTransakcje();

            // These in-memory values only mirror what Modyfikuj writes, since its query takes Oper
            // from upr.Login and DataCzas from GetDate().
            oper = upr.Login;
            dataCzas = DateTime.Now;
            try
            {
                // The update runs before the delete so the row carries the deleting login and time
                // at the moment it is removed.
                Modyfikuj();
                baza.PolBezW("delete from CRMZalaczniki where IdZalacznika=@0 ", 
				idZalacznika == null ? (object)DBNull.Value : idZalacznika, System.Data.DbType.Int32, idZalacznika == null ? 1 : 4);

                if (jestTransakcja)
                {
                    baza.ZamknijTransakcje(true);
                    baza.ZamknijPolaczenie();
                }
            }
            catch (Exception ex)
            {
                // On any failure the transaction opened here is rolled back, so the row is neither
                // stamped nor deleted, and the exception goes on to the caller.
                if (jestTransakcja)
                {
                    baza.ZamknijTransakcje(false);
                    baza.ZamknijPolaczenie();
                }
                throw ex;
            }
		    return true;
		}
		#endregion


		#region operacje na DataRow
		/// <summary>
		/// Konkretyzuje obiekt na podstawie DataRow.
		/// </summary>
		/// <param name="dr">Obiekt DataRow</param>
		/// <returns>Obiekt CRMZalaczniki.</returns>
		public static CRMZalaczniki DataRow2CRMZalaczniki(DataRow dr)
		{
			// Each column is read in its own try block, so a missing column or a value that fails
			// to parse leaves just that field null while conversion goes on; a row without
			// DataCzas, for instance, still yields an object with the other nine fields set. The
			// outer catch returns null only if something outside those blocks throws.
			try
			{
				CRMZalaczniki ent = new CRMZalaczniki();
				try
				{
					// Integers and dates go through ToString and then Int32.Parse or
					// DateTime.Parse, so dates rely on the current culture parsing its own
					// formatting.
					ent.idZalacznika = dr.IsNull("IdZalacznika")?(Int32?)null:(Int32?)Int32.Parse(dr["IdZalacznika"].ToString());
				}
				catch
				{
				}
				try
				{
					ent.idZamow = dr.IsNull("IdZamow")?(Int32?)null:(Int32?)Int32.Parse(dr["IdZamow"].ToString());
				}
				catch
				{
				}
				try
				{
					ent.nrZlec = dr.IsNull("NrZlec")?(String)null:(String)dr["NrZlec"].ToString();
				}
				catch
				{
				}
				try
				{
					ent.opis = dr.IsNull("Opis")?(String)null:(String)dr["Opis"].ToString();
				}
				catch
				{
				}
				try
				{
					ent.temat = dr.IsNull("Temat")?(String)null:(String)dr["Temat"].ToString();
				}
				catch
				{
				}
				try
				{
					ent.komentarz = dr.IsNull("Komentarz")?(String)null:(String)dr["Komentarz"].ToString();
				}
				catch
				{
				}
				try
				{
					ent.operZaloz = dr.IsNull("OperZaloz")?(String)null:(String)dr["OperZaloz"].ToString();
				}
				catch
				{
				}
				try
				{
					ent.dataCzasZaloz = dr.IsNull("DataCzasZaloz")?(DateTime?)null:(DateTime?)DateTime.Parse(dr["DataCzasZaloz"].ToString());
				}
				catch
				{
				}
				try
				{
					ent.oper = dr.IsNull("Oper")?(String)null:(String)dr["Oper"].ToString();
				}
				catch
				{
				}
				try
				{
					ent.dataCzas = dr.IsNull("DataCzas")?(DateTime?)null:(DateTime?)DateTime.Parse(dr["DataCzas"].ToString());
				}
				catch
				{
				}
				return ent;
			}
			catch
			{
				return null;
			}
		}		

		/// <summary>
		/// Porównuje zawartość otwartej tabeli z obiektem na rzecz którego wywołano tę metodę.
		/// </summary>
		/// <param name="x">Obiekt klasy CRMZalaczniki.</param>
		/// <param name="dt">Tablica do przeszukania</param>
		/// <returns>Numer wiersza w obiekcie DataTable, -1 jeżeli nie znaleziono</returns>
		public static Int32 SzukajPozWDT(CRMZalaczniki x, System.Data.DataTable dt)
		{
			// Compares the string forms of the ids row by row and returns the index of the first
			// match, e.g. idZalacznika 15 matches a row whose IdZalacznika prints as "15". A null
			// x gives -1; a null idZalacznika prints as an empty string and so matches a row whose
			// id is DBNull.
			if (x != null)
			{
				Int32 pos = 0;
				while ((pos < dt.Rows.Count) && (dt.Rows[pos]["IdZalacznika"].ToString() != x.idZalacznika.ToString()))
					pos = pos + 1;
				if (pos != dt.Rows.Count)
					return pos;
				else
					return -1;
			}
			else
				return -1;
		}

		/// <summary>
		/// Znajduje rekord w oparciu o wskazaną kolumnę i wartość.
		/// </summary>
		/// <param name="nazwaKolumny">Nazwa kolumny</param>
		/// <param name="wartKolumny">Wartość kolumny</param>
		/// <param name="dt">Tablica do przeszukania</param>
		/// <returns>Obiekt klasy CRMZalaczniki.</returns>
		public static CRMZalaczniki SzukajPozWDTPoKolumnie(String nazwaKolumny, String wartKolumny,
System.Data.DataTable dt)
		{
			// Returns the first row whose column, as text, equals wartKolumny exactly, converted
			// to an object; no match, an unknown column name or any other error gives null.
			try
			{
				Int32 pos = 0;
				while ((pos < dt.Rows.Count) && (dt.Rows[pos][nazwaKolumny].ToString() != wartKolumny))
					pos = pos + 1;
				if (pos == dt.Rows.Count)
					return null;
				else
					return DataRow2CRMZalaczniki(dt.Rows[pos]);
			}
			catch
			{
				return null;
			}
		}
		#endregion

        /// <summary>
        /// The IKlasaDziedzinowa members return fixed values without using klucz or the database.
        /// </summary>
        public IKlasaDziedzinowa I_PobierzObiekt(String klucz)
        {
            return null;
        }

        public Boolean I_SprawdzPoprawnosc(String klucz)
        {
            return false;            
        }

        public String I_PobierzOpis(String klucz)
        {
            return "";
        }

        public String I_DajKlucz()
        {
            return "";
        }	
	}
}
