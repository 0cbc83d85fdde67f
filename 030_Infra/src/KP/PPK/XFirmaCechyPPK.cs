/*
 * Maps rows of the XFirmaCechyPPK table to objects of this class and writes them back, through two
 * static services that are shared by every instance. SetBaza and SetUprawnienia must run before
 * any query or write, because every data method dereferences these two services. Readers
 * (DajWszystko, DajObiekt, DajObiektAktywny, DajWszystkoDoGrida) pass rows through
 * DataRow2XFirmaCechyPPK, or hand back a DataSet keyed on IdPPK. Writers (Dopisz, Modyfikuj, Usun)
 * send each field as a value, DbType and size triple. In that triple a null becomes DBNull with
 * size 1. The operator login and the server time are stamped in SQL, not taken from the object.
 */
using System;
using System.Linq;
using System.Data;
using Infra.Standardy;
using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra.KP.OglStr;

namespace Infra.KP.PPK
{
    [InitDb][InitUpr]
    public class XFirmaCechyPPK: IKlasaDziedzinowa
    {
        //<DP>
        
            public DateTime? dataZakonczenia;
            
        //</DP>


        #region Pola i inicjalizacja

        //<db>
        
            
            private static Bazy.DostepBd baza;
            
            /// <summary>
            /// Shared by all instances and by the static methods, so a later call replaces the
            /// connection for everyone.
            /// </summary>
            public static void SetBaza(Bazy.DostepBd baza1)
            {   baza = baza1; }
            
        //</db>

        //<upr>
        
            
            private static Uprawnienia upr;
            
            /// <summary>
            /// Only the Login of this object is used, as the Oper value in Dopisz and Modyfikuj.
            /// </summary>
            public static void SetUprawnienia(Uprawnienia upr1)
            {   upr = upr1; }
            
        //</upr>

        //<atrybuty>
        
            public string idPPK = "";
            public string nazwaPPK = "";
            public string syGrKth = "";
            public string sySlow = "";
            public string syKth = "";
            public string kodPracodawcyPPK = "";
            public string nrUmowyPPK = "";
            /// <summary>
            /// Unset dates default to null. Stored as they are, they go out as DBNull.
            /// </summary>
            public DateTime? dataUmowy = null;
            public DateTime? dataUruchomienia = null;
            public string rachBankowyWplat = "";
            /// <summary>
            /// Nullable, yet it starts as false rather than null, so a new object is written as
            /// inactive unless it is changed. Its size is 1 whether it is null or not.
            /// </summary>
            public bool? aktywny = false;
            public string firmaKontakt = "";
            /// <summary>
            /// Filled when a row is read. Dopisz and Modyfikuj ignore it and write upr.Login
            /// instead.
            /// </summary>
            public string oper = "";
            /// <summary>
            /// Starts at 0001-01-01, not null. Writes never send it, because DataCzas comes from
            /// the server's GetDate().
            /// </summary>
            public DateTime? dataCzas = new DateTime(1, 1, 1);
        //</atrybuty>

        #endregion

        #region Konstruktory
        
        
        public XFirmaCechyPPK
         (
            //<parametry>
            string idPPK,
			string nazwaPPK,
			string syGrKth,
			string sySlow,
			string syKth,
			string kodPracodawcyPPK,
			string nrUmowyPPK,
			DateTime? dataUmowy,
			DateTime? dataUruchomienia,
			DateTime? dataZakonczenia,
			string rachBankowyWplat,
			bool? aktywny,
			string firmaKontakt,
			string oper,
			DateTime? dataCzas
            //</parametry>
         )
           {
		//<przypisania>
		    this.idPPK = idPPK;
			this.nazwaPPK = nazwaPPK;
			this.syGrKth = syGrKth;
			this.sySlow = sySlow;
			this.syKth = syKth;
			this.kodPracodawcyPPK = kodPracodawcyPPK;
			this.nrUmowyPPK = nrUmowyPPK;
			this.dataUmowy = dataUmowy;
			this.dataUruchomienia = dataUruchomienia;
			this.dataZakonczenia = dataZakonczenia;
			this.rachBankowyWplat = rachBankowyWplat;
			this.aktywny = aktywny;
			this.firmaKontakt = firmaKontakt;
			this.oper = oper;
			// Values are copied as given, oper and dataCzas included, even though Dopisz and
			// Modyfikuj replace both with the login and the server time.
			this.dataCzas = dataCzas;
		//</przypisania>
          }
        /// <summary>
        /// Fields keep their declared defaults: empty strings, null dates except dataCzas at
        /// 01-01-0001, and aktywny false.
        /// </summary>
        public XFirmaCechyPPK() {}
        
        #endregion

        #region Statyczne

        
            //<dw>
                    
                    public static DataSet DajWszystko(DataSet ds)
                    {
                        // Fills, or refills, the table named XFirmaCechyPPK in the caller's
                        // DataSet and returns that same DataSet. The primary key set next lets
                        // callers find rows by IdPPK.
                        baza.PolDajDS_DA("select idPPK, nazwaPPK, syGrKth, sySlow, syKth, kodPracodawcyPPK, " +
                                         "nrUmowyPPK, dataUmowy, dataUruchomienia, dataZakonczenia, " +
                            "rachBankowyWplat, aktywny, firmaKontakt, oper, dataCzas " +
                                         "from XFirmaCechyPPK",
                            "XFirmaCechyPPK", ds);
                        //wiersza nagłowkowego nie dodajemy - mamy CON i ADD
                        ds.Tables["XFirmaCechyPPK"].PrimaryKey = new DataColumn[] { ds.Tables["XFirmaCechyPPK"].Columns["IdPPK"] };
                        return ds;
                    }
                    
                    /// <summary>
                    /// Returns null when no row has this key. Otherwise the first row returned is
                    /// mapped, with the tolerant conversion of DataRow2XFirmaCechyPPK.
                    /// </summary>
                    public static XFirmaCechyPPK DajObiekt(string idPPK)
                    {
                        DataTable dt = baza.PolDajDT_DA("select idPPK, nazwaPPK, syGrKth, sySlow, syKth, kodPracodawcyPPK, " +
                             "nrUmowyPPK, dataUmowy, dataUruchomienia, dataZakonczenia, " +
                                         "rachBankowyWplat, aktywny, firmaKontakt, oper, dataCzas " +
                             "from XFirmaCechyPPK where IdPPK=@0",
                                           idPPK==null?(object)DBNull.Value:idPPK,
                                           DbType.AnsiString, idPPK==null?1: idPPK.Length);
                        // Stays null unless a row was found.
                        XFirmaCechyPPK x = null;
                        if (dt.Rows.Count > 0) { x = DataRow2XFirmaCechyPPK(dt.Rows[0]); }
                        return x;
                    }
                    
                    /// <summary>
                    /// True when at least one row has this IdPPK. A null key is sent as DBNull, and
                    /// the equality test does not match it.
                    /// </summary>
                    public static bool CzyIstnieje(string idPPK)
                    {
                        return baza.PolDajInt("select count(*) from XFirmaCechyPPK where IdPPK=@0",
                                              idPPK==null?(object)DBNull.Value:idPPK,
                                              DbType.AnsiString, idPPK==null?1: idPPK.Length) > 0;
                    }

                    
                    public bool Dopisz()
                    {
                        baza.PolBezW("insert into XFirmaCechyPPK(IdPPK, NazwaPPK, SyGrKth, SySlow, " +
                                              "SyKth, KodPracodawcyPPK, NrUmowyPPK, DataUmowy, DataUruchomienia, DataZakonczenia, RachBankowyWplat, Aktywny, " +
                            "FirmaKontakt, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, @6, @7, @8, @9, @10, @11, @12, @13, GetDate())",
                            idPPK==null?(object)DBNull.Value:idPPK, DbType.AnsiString, idPPK==null?1: idPPK.Length,
                            nazwaPPK==null?(object)DBNull.Value:nazwaPPK, DbType.AnsiString, nazwaPPK==null?1: nazwaPPK.Length,
                            syGrKth==null?(object)DBNull.Value:syGrKth, DbType.AnsiString, syGrKth==null?1: syGrKth.Length,
                            sySlow==null?(object)DBNull.Value:sySlow, DbType.AnsiString, sySlow==null?1: sySlow.Length,
                            syKth==null?(object)DBNull.Value:syKth, DbType.AnsiString, syKth==null?1: syKth.Length,
                            kodPracodawcyPPK==null?(object)DBNull.Value:kodPracodawcyPPK, DbType.AnsiString, kodPracodawcyPPK==null?1: kodPracodawcyPPK.Length,
                            nrUmowyPPK==null?(object)DBNull.Value:nrUmowyPPK, DbType.AnsiString, nrUmowyPPK==null?1: nrUmowyPPK.Length,
                            (null==dataUmowy)?(object)DBNull.Value:dataUmowy, DbType.DateTime, (null==dataUmowy)?1 : 4,
                            (null==dataUruchomienia)?(object)DBNull.Value:dataUruchomienia, DbType.DateTime, (null==dataUruchomienia)?1 : 4,
                            (null==dataZakonczenia)?(object)DBNull.Value:dataZakonczenia, DbType.DateTime, (null==dataZakonczenia)?1 : 4,
                            rachBankowyWplat==null?(object)DBNull.Value:rachBankowyWplat, DbType.AnsiString, rachBankowyWplat==null?1: rachBankowyWplat.Length,
                            (null==aktywny)?(object)DBNull.Value:aktywny, DbType.Boolean, (null==aktywny)?1 : 1,
                            firmaKontakt==null?(object)DBNull.Value:firmaKontakt, DbType.AnsiString, firmaKontakt==null?1: firmaKontakt.Length, 
                            upr.Login, System.Data.DbType.AnsiString, upr.Login.Length);
                        // The result is true in every case that returns. Whatever PolBezW throws
                        // reaches the caller unchanged.
                        return true;
                    }
                    
                    public  bool Modyfikuj()
                    {
                        baza.PolBezW("update XFirmaCechyPPK " +
                                     "set IdPPK=@0, NazwaPPK=@1, SyGrKth=@2, SySlow=@3, SyKth=@4, " +
                                     "KodPracodawcyPPK=@5, NrUmowyPPK=@6, DataUmowy=@7, DataUruchomienia=@8, DataZakonczenia=@9, RachBankowyWplat=@10, Aktywny=@11, " +
                            "FirmaKontakt=@12, Oper=@13, DataCzas=GetDate() where IdPPK=@14",
                            idPPK==null?(object)DBNull.Value:idPPK, DbType.AnsiString, idPPK==null?1: idPPK.Length,
                            nazwaPPK==null?(object)DBNull.Value:nazwaPPK, DbType.AnsiString, nazwaPPK==null?1: nazwaPPK.Length,
                            syGrKth==null?(object)DBNull.Value:syGrKth, DbType.AnsiString, syGrKth==null?1: syGrKth.Length,
                            sySlow==null?(object)DBNull.Value:sySlow, DbType.AnsiString, sySlow==null?1: sySlow.Length,
                            syKth==null?(object)DBNull.Value:syKth, DbType.AnsiString, syKth==null?1: syKth.Length,
                            kodPracodawcyPPK==null?(object)DBNull.Value:kodPracodawcyPPK, DbType.AnsiString, kodPracodawcyPPK==null?1: kodPracodawcyPPK.Length,
                            nrUmowyPPK==null?(object)DBNull.Value:nrUmowyPPK, DbType.AnsiString, nrUmowyPPK==null?1: nrUmowyPPK.Length,
                            (null==dataUmowy)?(object)DBNull.Value:dataUmowy, DbType.DateTime, (null==dataUmowy)?1 : 4,
                            (null==dataUruchomienia)?(object)DBNull.Value:dataUruchomienia, DbType.DateTime, (null==dataUruchomienia)?1 : 4,
                            (null==dataZakonczenia)?(object)DBNull.Value:dataZakonczenia, DbType.DateTime, (null==dataZakonczenia)?1 : 4,
                            rachBankowyWplat==null?(object)DBNull.Value:rachBankowyWplat, DbType.AnsiString, rachBankowyWplat==null?1: rachBankowyWplat.Length,
                            (null==aktywny)?(object)DBNull.Value:aktywny, DbType.Boolean, (null==aktywny)?1 : 1,
                            firmaKontakt==null?(object)DBNull.Value:firmaKontakt, DbType.AnsiString, firmaKontakt==null?1: firmaKontakt.Length, 
                            upr.Login, DbType.AnsiString, upr.Login.Length,
                            idPPK==null?(object)DBNull.Value:idPPK, DbType.AnsiString, idPPK==null?1: idPPK.Length
                        );

                        // True whenever no exception escapes, even if no row matched the key.
                        return true;
                    }

                    /// <summary>
                    /// Stamps the row with the current login and time, then deletes it, both inside
                    /// one transaction when this call is the one that opens it.
                    /// </summary>
                    public bool Usun()
                    {
                        baza.OtworzPolaczenie();
                        // True only when this call started the transaction. Only then does this
                        // method commit or roll back and close. Otherwise it leaves the
                        // transaction and the connection to the caller that opened them.
                        bool kontrolujące = baza.OtworzTransakcje();

						oper = upr.Login;
						// Affects only this object. Modyfikuj below writes GetDate() and
						// upr.Login, not these fields.
						dataCzas = DateTime.Now;
                        try
                        {
                            #region Usuwanie zależności

                            // Runs before the delete and in the same transaction, so the last Oper
                            // and DataCzas are written to the row before it goes.
                            Modyfikuj();

                            #endregion

                            baza.PolBezW("delete from XFirmaCechyPPK where IdPPK=@0 ",
                                          idPPK==null?(object)DBNull.Value:idPPK,
                                          DbType.AnsiString, idPPK==null?1: idPPK.Length);

                            if (kontrolujące)
                            {
                                // Commits the update and the delete together.
                                baza.ZamknijTransakcje(true);
                                baza.ZamknijPolaczenie();
                            }
                        }
                        catch (Exception e)
                        {
                            #region wyjątek - obsługa braku powodzenia z ewentualnym wycofaniem transakcji

                            if (kontrolujące)
                            {
                                // Rolls back, so neither the stamp from Modyfikuj nor the delete
                                // stays.
                                baza.ZamknijTransakcje(false);
                                baza.ZamknijPolaczenie();
                            }

                            #endregion

                            throw e;
                        }
                        return true;
                    }

                    /// <summary>
                    /// Each column is copied in its own try, so a missing column or a value that
                    /// will not convert leaves only that field at its default, and the rest still
                    /// load. A database NULL becomes null, not the empty string of the defaults.
                    /// </summary>
                    public static XFirmaCechyPPK DataRow2XFirmaCechyPPK(DataRow dr)
                    {
                      try
                      {
                        XFirmaCechyPPK x = new XFirmaCechyPPK();
        try { x.idPPK = dr.IsNull("IdPPK") ? null : dr["IdPPK"].ToString(); } catch {}
		try { x.nazwaPPK = dr.IsNull("NazwaPPK") ? null : dr["NazwaPPK"].ToString(); } catch {}
		try { x.syGrKth = dr.IsNull("SyGrKth") ? null : dr["SyGrKth"].ToString(); } catch {}
		try { x.sySlow = dr.IsNull("SySlow") ? null : dr["SySlow"].ToString(); } catch {}
		try { x.syKth = dr.IsNull("SyKth") ? null : dr["SyKth"].ToString(); } catch {}
		try { x.kodPracodawcyPPK = dr.IsNull("KodPracodawcyPPK") ? null : dr["KodPracodawcyPPK"].ToString(); } catch {}
		try { x.nrUmowyPPK = dr.IsNull("NrUmowyPPK") ? null : dr["NrUmowyPPK"].ToString(); } catch {}
		// Dates go through ToString and then DateTime.Parse, so the round trip depends on the
		// current culture, and a failure leaves the field null.
		try { x.dataUmowy =  dr.IsNull("DataUmowy") ? null : (DateTime?)DateTime.Parse(dr["DataUmowy"].ToString()); } catch {}
		try { x.dataUruchomienia =  dr.IsNull("DataUruchomienia") ? null : (DateTime?)DateTime.Parse(dr["DataUruchomienia"].ToString()); } catch {}
		try { x.dataZakonczenia =  dr.IsNull("DataZakonczenia") ? null : (DateTime?)DateTime.Parse(dr["DataZakonczenia"].ToString()); } catch {}
		try { x.rachBankowyWplat = dr.IsNull("RachBankowyWplat") ? null : dr["RachBankowyWplat"].ToString(); } catch {}
		// A bit column gives "True" or "False", which bool.Parse accepts. An integer 1 would give
		// "1", which throws here, so aktywny would keep false.
		try { x.aktywny =  dr.IsNull("Aktywny") ? null : (bool?)(bool.Parse(dr["Aktywny"].ToString())); } catch {}
		try { x.firmaKontakt = dr.IsNull("FirmaKontakt") ? null : dr["FirmaKontakt"].ToString(); } catch {}
		try { x.oper = dr.IsNull("Oper") ? null : dr["Oper"].ToString(); } catch {}
		// If the column is absent, dataCzas keeps 0001-01-01, not null.
		try { x.dataCzas =  dr.IsNull("DataCzas") ? null : (DateTime?)DateTime.Parse(dr["DataCzas"].ToString()); } catch {}
        return x;
                      }
                      catch { return null; }
                    }

                    /// <summary>
                    /// Returns the index of the first row whose IdPPK text equals x.idPPK, or -1
                    /// when x is null or no row matches. For example, rows with IdPPK "A" and "B"
                    /// give 1 when searching for "B".
                    /// </summary>
                    public static int SzukajPozWDT(XFirmaCechyPPK x, DataTable dt)
                    {
                        if (x != null)
                        {

                            int l_poz = 0;
                            // The loop body is empty: the condition both tests and moves forward,
                            // stopping at the first match or at Rows.Count.
                            for (; l_poz < dt.Rows.Count && dt.Rows[l_poz][@"IdPPK"].ToString() != x.idPPK.ToString(); l_poz++)
                            {
                            }
                            // Reaching Rows.Count means the scan found nothing.
                            if (l_poz != dt.Rows.Count)
                            {
                                //znaleziona pozycja
                                return l_poz;
                            }
                        }
                        return -1;
                    }

                    /// <summary>
                    /// Returns the first row whose column text equals wartKolumny, converted to an
                    /// object. The comparison is exact and case-sensitive. A DBNull cell gives "",
                    /// so searching for "" matches null cells.
                    /// </summary>
                    public static XFirmaCechyPPK SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt)
                    {
                        try
                        {
                            int l_poz = 0;
                            for (; l_poz < dt.Rows.Count && dt.Rows[l_poz][nazwaKolumny].ToString() != wartKolumny; l_poz++)
                            {
                            }
                            // No row matched, so there is nothing to convert.
                            if (l_poz == dt.Rows.Count)
                            {
                            //za mało pozycji
                                return null;
                            }

                            // Any exception, for example an unknown column name, ends in the catch
                            // and gives null, the same as no match.
                            return DataRow2XFirmaCechyPPK(dt.Rows[l_poz]);
                        }
                        catch { return null; }
                    }
                    
        #endregion

        #region IKlasaDziedzinowa

        /// <summary>
        /// Returns a fixed null and does not use the key.
        /// </summary>
        public IKlasaDziedzinowa I_PobierzObiekt(string klucz)
        {
            return null;
        }
        /// <summary>
        /// Always false, whatever the key.
        /// </summary>
        public bool I_SprawdzPoprawnosc(string klucz)
        {
            return false;
        }
        /// <summary>
        /// Always the empty string.
        /// </summary>
        public string I_PobierzOpis(string klucz)
        {
            return "";
        }
        /// <summary>
        /// Always the empty string, not idPPK.
        /// </summary>
        public string I_DajKlucz()
        {
            return "";
        }

        

        #endregion

        //<LogikaBiznesowa>
        
        #region Logika biznesowa

            public static XFirmaCechyPPK DajObiektAktywny()
            {
                // The query has no ORDER BY, so when several rows are active it does not fix which
                // one is returned. With no active row the result is null.
                DataTable dt = baza.PolDajDT_DA("select TOP(1) * from XFirmaCechyPPK where Aktywny = 1");
                XFirmaCechyPPK x = null;
                if (dt.Rows.Count > 0) { x = DataRow2XFirmaCechyPPK(dt.Rows[0]); }
                return x;
            }
            
            /// <summary>
            /// Like DajWszystko, but it reads every column with select * and adds SySlow_SyKth.
            /// That column joins the two strings, for example "AB" + "12" gives "AB12". In SQL
            /// Server it is NULL when either part is NULL, under the default setting.
            /// </summary>
            public static DataSet DajWszystkoDoGrida(DataSet ds)
            {
                baza.PolDajDS_DA("select *, sySlow + syKth SySlow_SyKth from XFirmaCechyPPK",
                    "XFirmaCechyPPK", ds);
                //wiersza nagłowkowego nie dodajemy - mamy CON i ADD
                ds.Tables["XFirmaCechyPPK"].PrimaryKey = new DataColumn[] { ds.Tables["XFirmaCechyPPK"].Columns["IdPPK"] };
                // Returns the caller's DataSet, with a primary key on IdPPK as in DajWszystko.
                return ds;
            }

        #endregion

        //</LogikaBiznesowa>
    }
}
