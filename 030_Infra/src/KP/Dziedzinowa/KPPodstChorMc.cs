/*
 * Maps rows of the KPPodstChorMc table, keyed by nrEwid, kodZasilku, typUmowy, podstDodat, rokNal
 * and mcNal, to objects and back. Every query and write goes through the static baza, and every
 * write stamps Oper with upr.Login, so SetBaza and SetUprawnienia must be called before any other
 * member is used. Read methods return a DataSet, a DataTable or objects, and each object is built
 * by DataRow2KPPodstChorMc. Instance methods Dopisz, Modyfikuj and Usun write the object's current
 * field values. Every SQL value is passed as a triple of value, DbType and size, with null sent as
 * DBNull.Value.
 */
using System;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using C1.Win.C1Report;
using C1.Win.C1Preview;
using System.Data;

using Infra;
using Infra.Typy;
using Infra.Bezpieczenstwo;
using Infra.Bazy;
using Infra.Formy;

using Infra.Standardy;

namespace Infra.KP.Dziedzinowa
{
   [InitDb]
   [InitUpr]
   public class KPPodstChorMc : IKlasaDziedzinowa
   {
		#region Pola
      /// <summary>
      /// The first six fields form the row key: every where clause filters on them, and DajWszystko
      /// builds its DataTable primary key from them.
      /// </summary>
      public int?   nrEwid;
      public string kodZasilku;
      public char?  typUmowy;
      public char?  podstDodat;
      public int?   rokNal;
      public int?   mcNal;
      public DateTime?   dataCiaglosciUmowy;
      public int?   dniNomin;
      public int?   dniAbsenc;
      public char?  zalicz;
      /// <summary>
      /// Sent to the database wrapped in Paczka with the numbers 9 and 3, while every other decimal
      /// amount below is wrapped with 10 and 2.
      /// </summary>
      public decimal?   srProcZUS;
      public decimal?   podstawaBrutto;
      public decimal?   podstawaDoUzup;
      public decimal?   podstawaUzupBrutto;
      public decimal?   podstawaNetto;
      public decimal?   podstawaKwartMcNetto;
      public decimal?   podstawaRoczMcNetto;
      public decimal?   skladkiZUSMcOgolem;
      public decimal?   podstawaZUSMcOgolem;
      public decimal?   inneWyplatyMcBrutto;
      public bool?  obliczenieUzytkownika;
      /// <summary>
      /// Dopisz and Modyfikuj never write this field; they send upr.Login for Oper and the server's
      /// GetDate() for DataCzas, so a value set here only lasts until the object is reloaded.
      /// </summary>
      public string oper;
      public DateTime?   dataCzas;
      /// <summary>
      /// Shared by all instances and all static methods; it stays null until SetBaza runs, so any
      /// earlier query throws NullReferenceException.
      /// </summary>
      static DostepBd baza;
      /// <summary>
      /// Its Login is read on every insert, update and delete, so it must be set before any of
      /// them.
      /// </summary>
      static Uprawnienia upr;
		#endregion
		
		#region Inicjacja bazy i uprawnień
		
		// Metoda inicjuje pole odpowiedzialne za obsługę dostępu do bazy danych     
      public static void SetBaza(DostepBd baza1)
      {
         baza = baza1;
      }
      
      // Metoda inicjuje pole odpowiedzialne za uprawnienia w klasie    
      public static void SetUprawnienia(Uprawnienia upr1)
      {
         upr = upr1;
      }
		
		#endregion
		
		#region Konstruktory
		
		// konstruktor - wszystkie parametry 
      public  KPPodstChorMc(int? nrEwid , string kodZasilku , char? typUmowy , char? podstDodat , int? rokNal , int? mcNal , DateTime? dataCiaglosciUmowy , int? dniNomin , int? dniAbsenc , char? zalicz , decimal? srProcZUS , decimal? podstawaBrutto , decimal? podstawaDoUzup , decimal? podstawaUzupBrutto , decimal? podstawaNetto , decimal? podstawaKwartMcNetto , decimal? podstawaRoczMcNetto , decimal? skladkiZUSMcOgolem , decimal? podstawaZUSMcOgolem , decimal? inneWyplatyMcBrutto , bool? obliczenieUzytkownika , string oper , DateTime? dataCzas ) 
      {
         this.nrEwid = nrEwid;
         this.kodZasilku = kodZasilku;
         this.typUmowy = typUmowy;
         this.podstDodat = podstDodat;
         this.rokNal = rokNal;
         this.mcNal = mcNal;
         this.dataCiaglosciUmowy = dataCiaglosciUmowy;
         this.dniNomin = dniNomin;
         this.dniAbsenc = dniAbsenc;
         this.zalicz = zalicz;
         this.srProcZUS = srProcZUS;
         this.podstawaBrutto = podstawaBrutto;
         this.podstawaDoUzup = podstawaDoUzup;
         this.podstawaUzupBrutto = podstawaUzupBrutto;
         this.podstawaNetto = podstawaNetto;
         this.podstawaKwartMcNetto = podstawaKwartMcNetto;
         this.podstawaRoczMcNetto = podstawaRoczMcNetto;
         this.skladkiZUSMcOgolem = skladkiZUSMcOgolem;
         this.podstawaZUSMcOgolem = podstawaZUSMcOgolem;
         this.inneWyplatyMcBrutto = inneWyplatyMcBrutto;
         this.obliczenieUzytkownika = obliczenieUzytkownika;
         this.oper = oper;
         this.dataCzas = dataCzas;
			
      }
		
		// konstruktor - bez parametrów  
		public  KPPodstChorMc()  { }
		
		#endregion
		
		#region Dodaj		
		
		// Metoda wczytuje wszystkie wiersze z tabeli do podanego zbioru danych
       public static DataSet DajWszystko(DataSet ds)  
       {  
          // PolDajDS_DA loads the rows into a table named "KPPodstChorMc" inside the given
          // DataSet, which is returned so calls can be chained.
          baza.PolDajDS_DA(
			@"select nrEwid, kodZasilku, typUmowy, podstDodat, rokNal, mcNal, dataCiaglosciUmowy, dniNomin, dniAbsenc, zalicz, srProcZUS, podstawaBrutto, podstawaDoUzup, podstawaUzupBrutto, podstawaNetto, podstawaKwartMcNetto, podstawaRoczMcNetto, skladkiZUSMcOgolem, podstawaZUSMcOgolem, inneWyplatyMcBrutto, obliczenieUzytkownika, oper, dataCzas from KPPodstChorMc",
			"KPPodstChorMc", ds);  
          // The select returns lower-case column names such as nrEwid, but DataColumnCollection
          // falls back to a case-insensitive match, so "NrEwid" still finds them. Setting the key
          // enables Rows.Find on the six-part key, and it throws if the loaded rows hold duplicate
          // key combinations or nulls in any key column.
          ds.Tables["KPPodstChorMc"].PrimaryKey = new DataColumn[] 
			{ ds.Tables["KPPodstChorMc"].Columns["NrEwid"], ds.Tables["KPPodstChorMc"].Columns["KodZasilku"], ds.Tables["KPPodstChorMc"].Columns["TypUmowy"], ds.Tables["KPPodstChorMc"].Columns["PodstDodat"], ds.Tables["KPPodstChorMc"].Columns["RokNal"], ds.Tables["KPPodstChorMc"].Columns["McNal"] };
          return ds;  
       }  
       
       // Metoda zwraca obiekt o podanym kluczu     
      public static KPPodstChorMc DajObiekt(int? nrEwid , string kodZasilku , char? typUmowy , char? podstDodat , int? rokNal , int? mcNal )
      {
         // Each triple gives the size as 1 for a null value, and otherwise as the type width (4
         // for Int32, 2 for Int16, 1 for a single char) or the string's length. A null key part is
         // compared with =, so under standard SQL null rules it matches no row.
         DataTable dt = baza.PolDajDT_DA(
			@"select nrEwid, kodZasilku, typUmowy, podstDodat, rokNal, mcNal, dataCiaglosciUmowy, dniNomin, dniAbsenc, zalicz, srProcZUS, podstawaBrutto, podstawaDoUzup, podstawaUzupBrutto, podstawaNetto, podstawaKwartMcNetto, podstawaRoczMcNetto, skladkiZUSMcOgolem, podstawaZUSMcOgolem, inneWyplatyMcBrutto, obliczenieUzytkownika, oper, dataCzas from KPPodstChorMc where NrEwid=@0 AND KodZasilku=@1 AND TypUmowy=@2 AND PodstDodat=@3 AND RokNal=@4 AND McNal=@5",
			(object)nrEwid ?? DBNull.Value, DbType.Int32, nrEwid==null ? 1 : 4, (object)kodZasilku ?? DBNull.Value, DbType.AnsiString, kodZasilku==null ? 1 : kodZasilku.Length, (object)typUmowy ?? DBNull.Value, DbType.StringFixedLength, typUmowy==null ? 1 : 1, (object)podstDodat ?? DBNull.Value, DbType.StringFixedLength, podstDodat==null ? 1 : 1, (object)rokNal ?? DBNull.Value, DbType.Int16, rokNal==null ? 1 : 2, (object)mcNal ?? DBNull.Value, DbType.Int16, mcNal==null ? 1 : 2 );
         KPPodstChorMc x = null;
         // No matching row yields null, and only the first row is used if several match.
         if( dt.Rows.Count > 0 )
         {
            x = DataRow2KPPodstChorMc( dt.Rows[0] );
         }
         return x;
      }
            
      // metoda sprawdza czy rekord istnieje w bazie
      public static bool CzyIstnieje(int? nrEwid , string kodZasilku , char? typUmowy , char? podstDodat , int? rokNal , int? mcNal )
      {
         // Counts rows with the full key, so the result is true only when at least one such row
         // exists.
         return baza.PolDajInt( @"select count(*) from KPPodstChorMc where NrEwid=@0 AND KodZasilku=@1 AND TypUmowy=@2 AND PodstDodat=@3 AND RokNal=@4 AND McNal=@5", (object)nrEwid ?? DBNull.Value, DbType.Int32, nrEwid==null ? 1 : 4, (object)kodZasilku ?? DBNull.Value, DbType.AnsiString, kodZasilku==null ? 1 : kodZasilku.Length, (object)typUmowy ?? DBNull.Value, DbType.StringFixedLength, typUmowy==null ? 1 : 1, (object)podstDodat ?? DBNull.Value, DbType.StringFixedLength, podstDodat==null ? 1 : 1, (object)rokNal ?? DBNull.Value, DbType.Int16, rokNal==null ? 1 : 2, (object)mcNal ?? DBNull.Value, DbType.Int16, mcNal==null ? 1 : 2 ) > 0;
      }
      
		public bool Dopisz()
		{
		   baza.PolBezW( "insert into KPPodstChorMc(NrEwid, KodZasilku, TypUmowy, PodstDodat, RokNal, McNal, DataCiaglosciUmowy, DniNomin, DniAbsenc, Zalicz, SrProcZUS, PodstawaBrutto, PodstawaDoUzup, PodstawaUzupBrutto, PodstawaNetto, PodstawaKwartMcNetto, PodstawaRoczMcNetto, SkladkiZUSMcOgolem, PodstawaZUSMcOgolem, InneWyplatyMcBrutto, ObliczenieUzytkownika, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, @6, @7, @8, @9, @10, @11, @12, @13, @14, @15, @16, @17, @18, @19, @20, @21, GetDate())", (object)nrEwid ?? DBNull.Value, DbType.Int32, nrEwid==null ? 1 : 4, (object)kodZasilku ?? DBNull.Value, DbType.AnsiString, kodZasilku==null ? 1 : kodZasilku.Length, (object)typUmowy ?? DBNull.Value, DbType.StringFixedLength, typUmowy==null ? 1 : 1, (object)podstDodat ?? DBNull.Value, DbType.StringFixedLength, podstDodat==null ? 1 : 1, (object)rokNal ?? DBNull.Value, DbType.Int16, rokNal==null ? 1 : 2, (object)mcNal ?? DBNull.Value, DbType.Int16, mcNal==null ? 1 : 2, (object)dataCiaglosciUmowy ?? DBNull.Value, DbType.DateTime, dataCiaglosciUmowy==null ? 1 : 4, (object)dniNomin ?? DBNull.Value, DbType.Int16, dniNomin==null ? 1 : 2, (object)dniAbsenc ?? DBNull.Value, DbType.Int16, dniAbsenc==null ? 1 : 2, (object)zalicz ?? DBNull.Value, DbType.StringFixedLength, zalicz==null ? 1 : 1, new Paczka( (object)srProcZUS ?? DBNull.Value, 9, 3 ), DbType.Decimal, 5, new Paczka( (object)podstawaBrutto ?? DBNull.Value, 10, 2 ), DbType.Decimal, 5, new Paczka( (object)podstawaDoUzup ?? DBNull.Value, 10, 2 ), DbType.Decimal, 5, new Paczka( (object)podstawaUzupBrutto ?? DBNull.Value, 10, 2 ), DbType.Decimal, 5, new Paczka( (object)podstawaNetto ?? DBNull.Value, 10, 2 ), DbType.Decimal, 5, new Paczka( (object)podstawaKwartMcNetto ?? DBNull.Value, 10, 2 ), DbType.Decimal, 5, new Paczka( (object)podstawaRoczMcNetto ?? DBNull.Value, 10, 2 ), DbType.Decimal, 5, new Paczka( (object)skladkiZUSMcOgolem ?? DBNull.Value, 10, 2 ), DbType.Decimal, 5, new Paczka( (object)podstawaZUSMcOgolem ?? DBNull.Value, 10, 2 ), DbType.Decimal, 5, new Paczka( (object)inneWyplatyMcBrutto ?? DBNull.Value, 10, 2 ), DbType.Decimal, 5, (object)obliczenieUzytkownika ?? DBNull.Value, DbType.Boolean, obliczenieUzytkownika==null ? 1 : 1, upr.Login, DbType.AnsiString, upr.Login.Length );
		   return true;
		}
       
		public bool Modyfikuj()
		{
		   baza.PolBezW( "update KPPodstChorMc set NrEwid=@0, KodZasilku=@1, TypUmowy=@2, PodstDodat=@3, RokNal=@4, McNal=@5, DataCiaglosciUmowy=@6, DniNomin=@7, DniAbsenc=@8, Zalicz=@9, SrProcZUS=@10, PodstawaBrutto=@11, PodstawaDoUzup=@12, PodstawaUzupBrutto=@13, PodstawaNetto=@14, PodstawaKwartMcNetto=@15, PodstawaRoczMcNetto=@16, SkladkiZUSMcOgolem=@17, PodstawaZUSMcOgolem=@18, InneWyplatyMcBrutto=@19, ObliczenieUzytkownika=@20, Oper=@21, DataCzas=GetDate() where NrEwid=@22 and KodZasilku=@23 and TypUmowy=@24 and PodstDodat=@25 and RokNal=@26 and McNal=@27", (object)nrEwid ?? DBNull.Value, DbType.Int32, nrEwid==null ? 1 : 4, (object)kodZasilku ?? DBNull.Value, DbType.AnsiString, kodZasilku==null ? 1 : kodZasilku.Length, (object)typUmowy ?? DBNull.Value, DbType.StringFixedLength, typUmowy==null ? 1 : 1, (object)podstDodat ?? DBNull.Value, DbType.StringFixedLength, podstDodat==null ? 1 : 1, (object)rokNal ?? DBNull.Value, DbType.Int16, rokNal==null ? 1 : 2, (object)mcNal ?? DBNull.Value, DbType.Int16, mcNal==null ? 1 : 2, (object)dataCiaglosciUmowy ?? DBNull.Value, DbType.DateTime, dataCiaglosciUmowy==null ? 1 : 4, (object)dniNomin ?? DBNull.Value, DbType.Int16, dniNomin==null ? 1 : 2, (object)dniAbsenc ?? DBNull.Value, DbType.Int16, dniAbsenc==null ? 1 : 2, (object)zalicz ?? DBNull.Value, DbType.StringFixedLength, zalicz==null ? 1 : 1, new Paczka( (object)srProcZUS ?? DBNull.Value, 9, 3 ), DbType.Decimal, 5, new Paczka( (object)podstawaBrutto ?? DBNull.Value, 10, 2 ), DbType.Decimal, 5, new Paczka( (object)podstawaDoUzup ?? DBNull.Value, 10, 2 ), DbType.Decimal, 5, new Paczka( (object)podstawaUzupBrutto ?? DBNull.Value, 10, 2 ), DbType.Decimal, 5, new Paczka( (object)podstawaNetto ?? DBNull.Value, 10, 2 ), DbType.Decimal, 5, new Paczka( (object)podstawaKwartMcNetto ?? DBNull.Value, 10, 2 ), DbType.Decimal, 5, new Paczka( (object)podstawaRoczMcNetto ?? DBNull.Value, 10, 2 ), DbType.Decimal, 5, new Paczka( (object)skladkiZUSMcOgolem ?? DBNull.Value, 10, 2 ), DbType.Decimal, 5, new Paczka( (object)podstawaZUSMcOgolem ?? DBNull.Value, 10, 2 ), DbType.Decimal, 5, new Paczka( (object)inneWyplatyMcBrutto ?? DBNull.Value, 10, 2 ), DbType.Decimal, 5, (object)obliczenieUzytkownika ?? DBNull.Value, DbType.Boolean, obliczenieUzytkownika==null ? 1 : 1, upr.Login, DbType.AnsiString, upr.Login.Length, (object)nrEwid ?? DBNull.Value, DbType.Int32, nrEwid==null ? 1 : 4, (object)kodZasilku ?? DBNull.Value, DbType.AnsiString, kodZasilku==null ? 1 : kodZasilku.Length, (object)typUmowy ?? DBNull.Value, DbType.StringFixedLength, typUmowy==null ? 1 : 1, (object)podstDodat ?? DBNull.Value, DbType.StringFixedLength, podstDodat==null ? 1 : 1, (object)rokNal ?? DBNull.Value, DbType.Int16, rokNal==null ? 1 : 2, (object)mcNal ?? DBNull.Value, DbType.Int16, mcNal==null ? 1 : 2 );
		   return true;
		}
       
		/// <summary>
		/// Runs an update and then a delete of the same key inside one transaction, so the row
		/// carries the current login and server time right before it disappears, and a failed
		/// delete also rolls back that update.
		/// </summary>
		public bool Usun()
		{
		   baza.OtworzPolaczenie();
		   // The result tells whether this call started the transaction; when it is false, Usun
		   // neither ends the transaction nor closes the connection it opened above.
		   bool zainicjowanoTransakcje = baza.OtworzTransakcje();

         // These assignments only change the object in memory, because Modyfikuj sends upr.Login
         // and GetDate() for these columns itself.
         oper = upr.Login;
         dataCzas = DateTime.Now;
	      try
	      {
            // Must come before the delete; after the delete the update's where clause would no
            // longer find the row.
            this.Modyfikuj();
		      baza.PolBezW( "delete from KPPodstChorMc where NrEwid=@0 and KodZasilku=@1 and TypUmowy=@2 and PodstDodat=@3 and RokNal=@4 and McNal=@5 ", (object)nrEwid ?? DBNull.Value, DbType.Int32, nrEwid==null ? 1 : 4, (object)kodZasilku ?? DBNull.Value, DbType.AnsiString, kodZasilku==null ? 1 : kodZasilku.Length, (object)typUmowy ?? DBNull.Value, DbType.StringFixedLength, typUmowy==null ? 1 : 1, (object)podstDodat ?? DBNull.Value, DbType.StringFixedLength, podstDodat==null ? 1 : 1, (object)rokNal ?? DBNull.Value, DbType.Int16, rokNal==null ? 1 : 2, (object)mcNal ?? DBNull.Value, DbType.Int16, mcNal==null ? 1 : 2 );
		      if( zainicjowanoTransakcje )
	         {
	            baza.ZamknijTransakcje( true );
	            baza.ZamknijPolaczenie();
		      }
	      }
	      catch( Exception ex )
	      {
		      // Rolls back only a transaction this call began, and then rethrows so the caller
		      // still sees the failure.
		      if( zainicjowanoTransakcje )
		      {
			      baza.ZamknijTransakcje( false );
			      baza.ZamknijPolaczenie();
		      }
		      throw ex;
	      }
		   return true;
		}
       
      // metoda odczytuje obiekt z DataRow  
      public static KPPodstChorMc DataRow2KPPodstChorMc( DataRow dr )
      {
         // Every field is read in its own try with an empty catch, so a missing column or an
         // unparsable value leaves only that field null while the rest still load. The outer catch
         // returns null for any failure outside those blocks.
         try
         {
            KPPodstChorMc x = new KPPodstChorMc();
				// Numbers, dates and decimals are turned into text with ToString and back with
				// Parse, so both steps use the current culture.
				try { x.nrEwid = dr.IsNull("NrEwid") ? (int?) null : int.Parse( dr["NrEwid"].ToString() ); } catch {}
				try { x.kodZasilku = dr.IsNull("KodZasilku") ? null : dr["KodZasilku"].ToString(); } catch {}
				// Takes the first character of the text, so an empty string throws
				// IndexOutOfRangeException inside the try and typUmowy stays null.
				try { x.typUmowy = dr.IsNull("TypUmowy") ? (char?) null : dr["TypUmowy"].ToString()[0]; } catch {}
				try { x.podstDodat = dr.IsNull("PodstDodat") ? (char?) null : dr["PodstDodat"].ToString()[0]; } catch {}
				try { x.rokNal = dr.IsNull("RokNal") ? (int?) null : int.Parse( dr["RokNal"].ToString() ); } catch {}
				try { x.mcNal = dr.IsNull("McNal") ? (int?) null : int.Parse( dr["McNal"].ToString() ); } catch {}
				// A column that is present but not DBNull must parse as a date. Otherwise the
				// field stays null, exactly as it would for a NULL value.
				try { x.dataCiaglosciUmowy = dr.IsNull("DataCiaglosciUmowy") ? (DateTime?) null : DateTime.Parse( dr["DataCiaglosciUmowy"].ToString() ); } catch {}
				try { x.dniNomin = dr.IsNull("DniNomin") ? (int?) null : int.Parse( dr["DniNomin"].ToString() ); } catch {}
				try { x.dniAbsenc = dr.IsNull("DniAbsenc") ? (int?) null : int.Parse( dr["DniAbsenc"].ToString() ); } catch {}
				try { x.zalicz = dr.IsNull("Zalicz") ? (char?) null : dr["Zalicz"].ToString()[0]; } catch {}
				try { x.srProcZUS = dr.IsNull("SrProcZUS") ? (decimal?) null : decimal.Parse( dr["SrProcZUS"].ToString() ); } catch {}
				try { x.podstawaBrutto = dr.IsNull("PodstawaBrutto") ? (decimal?) null : decimal.Parse( dr["PodstawaBrutto"].ToString() ); } catch {}
				try { x.podstawaDoUzup = dr.IsNull("PodstawaDoUzup") ? (decimal?) null : decimal.Parse( dr["PodstawaDoUzup"].ToString() ); } catch {}
				try { x.podstawaUzupBrutto = dr.IsNull("PodstawaUzupBrutto") ? (decimal?) null : decimal.Parse( dr["PodstawaUzupBrutto"].ToString() ); } catch {}
				try { x.podstawaNetto = dr.IsNull("PodstawaNetto") ? (decimal?) null : decimal.Parse( dr["PodstawaNetto"].ToString() ); } catch {}
				try { x.podstawaKwartMcNetto = dr.IsNull("PodstawaKwartMcNetto") ? (decimal?) null : decimal.Parse( dr["PodstawaKwartMcNetto"].ToString() ); } catch {}
				try { x.podstawaRoczMcNetto = dr.IsNull("PodstawaRoczMcNetto") ? (decimal?) null : decimal.Parse( dr["PodstawaRoczMcNetto"].ToString() ); } catch {}
				try { x.skladkiZUSMcOgolem = dr.IsNull("SkladkiZUSMcOgolem") ? (decimal?) null : decimal.Parse( dr["SkladkiZUSMcOgolem"].ToString() ); } catch {}
				try { x.podstawaZUSMcOgolem = dr.IsNull("PodstawaZUSMcOgolem") ? (decimal?) null : decimal.Parse( dr["PodstawaZUSMcOgolem"].ToString() ); } catch {}
				try { x.inneWyplatyMcBrutto = dr.IsNull("InneWyplatyMcBrutto") ? (decimal?) null : decimal.Parse( dr["InneWyplatyMcBrutto"].ToString() ); } catch {}
				// bool.Parse accepts the "True" and "False" text that a boolean cell's ToString
				// produces.
				try { x.obliczenieUzytkownika = dr.IsNull("ObliczenieUzytkownika") ? (bool?) null : bool.Parse( dr["ObliczenieUzytkownika"].ToString() ); } catch {}
				try { x.oper = dr.IsNull("Oper") ? null : dr["Oper"].ToString(); } catch {}
				try { x.dataCzas = dr.IsNull("DataCzas") ? (DateTime?) null : DateTime.Parse( dr["DataCzas"].ToString() ); } catch {}
				return x;
         }
         catch { return null; }
      }
      
      // metoda szuka na liście wystąpienia pozycji x    
      public static int SzukajPozWDT( KPPodstChorMc x, DataTable dt )  
      {  
         // Scans the rows in order and returns the index of the first whose six key columns match
         // as text, or -1 when x is null or no row matches.
         if( x != null )
         {
	         int i;
	         // A null nullable field's ToString gives "", and so does a DBNull cell's, so a null
	         // key part matches a DBNull cell. kodZasilku must not be null when dt has rows,
	         // because its ToString is called directly.
	         for( i=0; i<dt.Rows.Count
			      && !( 
				      dt.Rows[i]["NrEwid"].ToString() == x.nrEwid.ToString() 
				      && dt.Rows[i]["KodZasilku"].ToString() == x.kodZasilku.ToString() 
				      && dt.Rows[i]["TypUmowy"].ToString() == x.typUmowy.ToString() 
				      && dt.Rows[i]["PodstDodat"].ToString() == x.podstDodat.ToString() 
				      && dt.Rows[i]["RokNal"].ToString() == x.rokNal.ToString() 
				      && dt.Rows[i]["McNal"].ToString() == x.mcNal.ToString() 
				      ); i++ ) { }
	         if( i!=dt.Rows.Count )
	            return i;
	         return -1;
         }
         return -1;
      }

      /// <summary>
      /// Returns the object for the first row whose named column, compared as text, equals
      /// wartKolumny. It returns null both when no row matches and when the column name is missing,
      /// because the ArgumentException from the indexer is caught.
      /// </summary>
      public static KPPodstChorMc SzukajPozWDTPoKolumnie( string nazwaKolumny, string wartKolumny, DataTable dt )
      {
         try
         {
            int i=0;
            while( i<dt.Rows.Count 
               && dt.Rows[i][nazwaKolumny].ToString() != wartKolumny 
               ) i++;
            if(i==dt.Rows.Count)
               return null;
            return DataRow2KPPodstChorMc(dt.Rows[i]);
         }
         catch
         {
            return null;
         }
      }

      /// <summary>
      /// The four IKlasaDziedzinowa members ignore klucz and return fixed values: null, false, ""
      /// and "".
      /// </summary>
      public IKlasaDziedzinowa I_PobierzObiekt( string klucz )
      {
         return null;
      }
      
      public bool I_SprawdzPoprawnosc( string klucz )
      {
         return false;
      }

      public string I_PobierzOpis( string klucz )
      {
         return "";
      }

      public string I_DajKlucz()
      {
         return "";
      }
      

      
      /// <summary>
      /// Reads only SrProcZUS for one full key. The key arguments are non-nullable and
      /// kodZasilku.Length is read directly, so every key part must be present.
      /// </summary>
      public static decimal? DajSrProcZUS( int nrEwid, string kodZasilku, char typUmowy, char podstDodat
         , RokMiesiac rokMiesiac )
      {
         const string sql = @"SELECT	SrProcZUS
FROM	KPPodstChorMc
WHERE	NrEwid = @0
	AND	KodZasilku = @1
	AND	TypUmowy = @2
	AND	PodstDodat = @3
	AND	RokNal = @4
	AND	McNal = @5";
         decimal? result = null;
         using( IDataReader dr = baza.PolDajDataReader( sql
            , nrEwid, DbType.Int32, 4
            , kodZasilku, DbType.AnsiString, kodZasilku.Length
            , typUmowy, DbType.AnsiStringFixedLength, 1
            , podstDodat, DbType.AnsiStringFixedLength, 1
            , rokMiesiac.Rok, DbType.Int16, 2
            , rokMiesiac.Miesiac, DbType.Int16, 2
            ) )
         {
            // The result stays null both when no row exists and when the row holds NULL; otherwise
            // the first column is read as a decimal.
            if( dr.Read() && ! dr.IsDBNull(0) )
            {
               result = dr.GetDecimal(0);
            }
         }
         return result;
      }
      

      /// <summary>
      /// Appends to the "KPPodstChorMc" table of ds all rows for one employee, allowance code,
      /// contract type and podstDodat whose year and month fall in an inclusive range, newest
      /// first. Unlike DajWszystko, it sets no primary key.
      /// </summary>
      public static void DajWszystkoDlaPracownikaZasilkuUmowyMinMaxRokMcNal( int nrEwid
         , string kodZasilku
         , char typUmowy
         , char podstDodat
         , RokMiesiac? minRokMiesiacNal
         , RokMiesiac? maxRokMiesiacNal
         , DataSet ds )
      {
         // Year and month are packed into one number, Rok * 100 + McNal, so that a single BETWEEN
         // compares both. Because months stay below 100 the packing keeps their order, and a later
         // year always gives a larger number.
         const string sql = @"SELECT	NrEwid, KodZasilku, TypUmowy, PodstDodat, RokNal, McNal, DataCiaglosciUmowy, DniNomin, DniAbsenc, Zalicz, SrProcZUS, PodstawaBrutto, PodstawaDoUzup, PodstawaUzupBrutto, PodstawaNetto, PodstawaKwartMcNetto, PodstawaRoczMcNetto, SkladkiZUSMcOgolem, PodstawaZUSMcOgolem, InneWyplatyMcBrutto, ObliczenieUzytkownika, Oper, DataCzas
FROM	KPPodstChorMc
WHERE	NrEwid = @0
	AND	KodZasilku = @1
	AND	TypUmowy = @2
	AND	PodstDodat = @3
    AND (RokNal * 100 + McNal) BETWEEN (@4 * 100 + @5) AND (@6 * 100 + @7)
ORDER BY RokNal DESC, McNal DESC";
         // A null bound is replaced by the widest value: Rok 1 and Miesiac 1 give 101 as the lower
         // bound, and Rok 9999 and Miesiac 12 give 999912 as the upper bound. Passing null for
         // both therefore returns every month for the key.
         baza.PolDajDS_DA( sql, "KPPodstChorMc", ds, 
            nrEwid, DbType.Int32, 4,
            kodZasilku, DbType.AnsiString, kodZasilku.Length,
            typUmowy, DbType.AnsiStringFixedLength, 1,
            podstDodat, DbType.AnsiStringFixedLength, 1,
            (minRokMiesiacNal==null ? 1 : minRokMiesiacNal.Value.Rok), DbType.Int16, 2, 
            (minRokMiesiacNal==null ? 1 : minRokMiesiacNal.Value.Miesiac), DbType.Int16, 2,
            (maxRokMiesiacNal==null ? 9999 : maxRokMiesiacNal.Value.Rok), DbType.Int16, 2,
            (maxRokMiesiacNal==null ? 12 : maxRokMiesiacNal.Value.Miesiac), DbType.Int16, 2
             );
      }

      /// <summary>
      /// Zwraca najnowszy obiekt, który posiada taki sam nr ewid, typ umowy, podstawę dodatkową, rok oraz 
      /// miesiąc podstawy zasiłku. Różne jest jedynie to, że kod zasiłku jest inny
      /// </summary>
      public static KPPodstChorMc DajObiektNajnowszyOInnymKodzie( int? nrEwid, string kodZasilkuJakiWykluczyc, char? typUmowy, char? podstDodat, int? rokNal, int? mcNal )
      {
         // sortowanie malejąco po dacie i czasie, więc pierwszy wiersz jest najnowszy
         const string sql = @"SELECT TOP(1) *
FROM KPPodstChorMc 
WHERE   NrEwid=@0 
    AND KodZasilku<>@1 
    AND TypUmowy=@2 
    AND PodstDodat=@3 
    AND RokNal=@4 
    AND McNal=@5
ORDER BY DataCzas DESC";

         // SELECT * returns the table's own column names, which DataRow2KPPodstChorMc looks up by
         // name. TOP(1) with ORDER BY DataCzas DESC leaves at most one row, the one written last.
         DataTable dt = baza.PolDajDT_DA(sql, (object)nrEwid ?? DBNull.Value, DbType.Int32, nrEwid == null ? 1 : 4 
            , (object)kodZasilkuJakiWykluczyc ?? DBNull.Value, DbType.AnsiString, kodZasilkuJakiWykluczyc == null ? 1 : kodZasilkuJakiWykluczyc.Length
            , (object)typUmowy ?? DBNull.Value, DbType.StringFixedLength, typUmowy == null ? 1 : 1
            , (object)podstDodat ?? DBNull.Value, DbType.StringFixedLength, podstDodat == null ? 1 : 1
            , (object)rokNal ?? DBNull.Value, DbType.Int16, rokNal == null ? 1 : 2
            , (object)mcNal ?? DBNull.Value, DbType.Int16, mcNal == null ? 1 : 2);
         KPPodstChorMc x = null;
         // An empty result, for example when no other code exists for that month, returns null.
         if (dt.Rows.Count > 0)
         {
            x = DataRow2KPPodstChorMc(dt.Rows[0]);
         }
         return x;
      }

		#endregion

    }
}
