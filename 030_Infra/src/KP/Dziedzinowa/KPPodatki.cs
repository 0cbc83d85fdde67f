/*
 * Reads, writes, deletes and totals rows of the KPPodatki table, each identified by the pair
 * NrEwid and LpZapisu, and maps them to and from objects of this class. All SQL goes through the
 * static baza, and the login written as operator comes from the static upr, so SetBaza and, for
 * writes, SetUprawnienia must run before the other methods. Single-row reads become objects
 * through DataRow2KPPodatki, while wider reads return DataSets or DataTables, often keyed on
 * NrEwid and LpZapisu. Every query gets its parameters as flat triples of value, DbType and size,
 * and a null value goes in as DBNull.Value with size 1.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Linq;
using Infra.Bazy;
using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra.Standardy;
using Infra.Typy;
using Infra.KP.Kadry.KPPLA;

namespace Infra.KP.Dziedzinowa
{
	/// <summary>
	/// Each instance holds one row; the public fields match the columns that DataRow2KPPodatki
	/// reads and that Dopisz and Modyfikuj write by position.
	/// </summary>
	[InitDb]
	[InitUpr]
	public class KPPodatki : IKlasaDziedzinowa
	{
		/// <summary>
		/// nrEwid and lpZapisu together are the key used by DajObiekt, CzyIstnieje, Modyfikuj, Usun
		/// and SzukajPozWDT; DajKolejneLpZapisu yields the next free lpZapisu for one nrEwid.
		/// </summary>
		public Int32? nrEwid;
		public Int32? lpZapisu;
		public Char? typPodatku;
		public DateTime? dataPrzychodu;
		public Char? rejestrLp;
		public Int32? rokObrach;
		/// <summary>
		/// A value of 13 gets its own branch in DajObiektyRozliczenieRoczne, and
		/// DajKosztyMiesieczne counts only rows with McObrach below 13.
		/// </summary>
		public Int32? mcObrach;
		/// <summary>
		/// Although the field is Int32?, inserts, updates and UsunWierszeDlaListyPlac send it as
		/// Int16, as they do rokObrach and mcObrach.
		/// </summary>
		public Int32? nrListy;
		public string kodPrzych;
		public Decimal? przychod;
		public Decimal? skladkiZUS;
		public Decimal? kosztyUzyskania;
		public Decimal? sumaOdliczOdPrzych;
		public Decimal? sumaOdliczOdPodat;
		public Decimal? ulga;
		public Decimal? skladkiUZ;
		public Decimal? skladkiUZOdlicz;
		public Decimal? podatekPobrany;
		public Decimal? podatekZaniechany;
		public Decimal? podatekRozliczenie;
		public Decimal? kosztyKorekta;
		public string kosztyKategoria;
		public Decimal? ulgaKorekta;
		public string ulgaKategoria;
		/// <summary>
		/// Unlike the other decimals, which are packed with 15,2, this one is packed with 5,2 when
		/// written.
		/// </summary>
		public Decimal? stopaPodatku;
		public Char? typZapisu;
		public string syZak;
		/// <summary>
		/// Dopisz and Modyfikuj never send this field; they write the login from upr instead, so
		/// the field only reflects the stored operator after a row is read back.
		/// </summary>
		public string oper;
		/// <summary>
		/// Inserts and updates store the server's GetDate() rather than this field, so a value set
		/// here in code is not what lands in the table.
		/// </summary>
		public DateTime? dataCzas;
	
		/// <summary>
		/// Shared by every instance and static method; it stays null until SetBaza is called, and
		/// every query goes through it.
		/// </summary>
		private static DostepBd baza;
		/// <summary>
		/// Dopisz falls back to a single space when this is null, but Modyfikuj and Usun read
		/// upr.Login directly.
		/// </summary>
		private static Uprawnienia upr;
		public static void SetBaza(DostepBd baza1) {baza = baza1;}
		public static void SetUprawnienia(Uprawnienia upr1){upr = upr1;}
	
		/// <summary>
		/// Copies each argument into the field of the same name with no checks, so any mix of nulls
		/// is accepted.
		/// </summary>
		public KPPodatki(Int32? nrEwid, Int32? lpZapisu, Char? typPodatku, DateTime? dataPrzychodu, Char? rejestrLp, Int32? rokObrach, Int32? mcObrach, Int32? nrListy, string kodPrzych,
			Decimal? przychod, Decimal? skladkiZUS, Decimal? kosztyUzyskania, Decimal? sumaOdliczOdPrzych, Decimal? sumaOdliczOdPodat, Decimal? ulga, Decimal? skladkiUZ, Decimal? skladkiUZOdlicz,
			Decimal? podatekPobrany, Decimal? podatekZaniechany, Decimal? podatekRozliczenie, Decimal? kosztyKorekta, string kosztyKategoria, Decimal? ulgaKorekta, string ulgaKategoria, Decimal? stopaPodatku,
			Char? typZapisu, string syZak, string oper, DateTime? dataCzas)
		{
			this.nrEwid=nrEwid;
			this.lpZapisu=lpZapisu;
			this.typPodatku=typPodatku;
			this.dataPrzychodu=dataPrzychodu;
			this.rejestrLp=rejestrLp;
			this.rokObrach=rokObrach;
			this.mcObrach=mcObrach;
			this.nrListy=nrListy;
			this.kodPrzych=kodPrzych;
			this.przychod=przychod;
			this.skladkiZUS=skladkiZUS;
			this.kosztyUzyskania=kosztyUzyskania;
			this.sumaOdliczOdPrzych=sumaOdliczOdPrzych;
			this.sumaOdliczOdPodat=sumaOdliczOdPodat;
			this.ulga=ulga;
			this.skladkiUZ=skladkiUZ;
			this.skladkiUZOdlicz=skladkiUZOdlicz;
			this.podatekPobrany=podatekPobrany;
			this.podatekZaniechany=podatekZaniechany;
			this.podatekRozliczenie=podatekRozliczenie;
			this.kosztyKorekta=kosztyKorekta;
			this.kosztyKategoria=kosztyKategoria;
			this.ulgaKorekta=ulgaKorekta;
			this.ulgaKategoria=ulgaKategoria;
			this.stopaPodatku=stopaPodatku;
			this.typZapisu=typZapisu;
			this.syZak=syZak;
			this.oper=oper;
			this.dataCzas=dataCzas;
		}
	
		/// <summary>
		/// DataRow2KPPodatki starts from this empty object and fills the fields one column at a
		/// time.
		/// </summary>
		public KPPodatki()
		{

		}
		
		/// <summary>
		/// Pobiera wszystkie wiersze z bazy.
		/// </summary>
		public static DataSet DajWszystko(DataSet ds)
		{
			// Fills the KPPodatki table of the given DataSet with every row of the table, with no
			// filter.
			baza.PolDajDS_DA("select nrEwid, lpZapisu, typPodatku, dataPrzychodu, rejestrLp, rokObrach, mcObrach, nrListy, kodPrzych, przychod, skladkiZUS, kosztyUzyskania, sumaOdliczOdPrzych, sumaOdliczOdPodat, ulga, skladkiUZ, skladkiUZOdlicz, podatekPobrany, podatekZaniechany, podatekRozliczenie, kosztyKorekta, kosztyKategoria, ulgaKorekta, ulgaKategoria, stopaPodatku, typZapisu, syZak, oper, dataCzas from KPPodatki", "KPPodatki", ds);
			// The key lets callers use Rows.Find with NrEwid and LpZapisu; the column lookup
			// ignores case, so it finds the lower-case nrEwid and lpZapisu columns from the select
			// list.
			ds.Tables["KPPodatki"].PrimaryKey = new DataColumn[]{ ds.Tables["KPPodatki"].Columns["NrEwid"], ds.Tables["KPPodatki"].Columns["LpZapisu"]};		
			return ds;
		}
		
		/// <summary>
		/// Pobiera z bazy wiersz o podanych kluczach.
		/// </summary>
		public static KPPodatki DajObiekt(Int32? nrEwid, Int32? lpZapisu)
		{
			// A null key part is sent as DBNull, and an equality test against NULL is never true
			// in SQL, so a null key finds no row.
			DataTable dt = baza.PolDajDT_DA("select nrEwid, lpZapisu, typPodatku, dataPrzychodu, rejestrLp, rokObrach, mcObrach, nrListy, kodPrzych, przychod, skladkiZUS, kosztyUzyskania, sumaOdliczOdPrzych, sumaOdliczOdPodat, ulga, skladkiUZ, skladkiUZOdlicz, podatekPobrany, podatekZaniechany, podatekRozliczenie, kosztyKorekta, kosztyKategoria, ulgaKorekta, ulgaKategoria, stopaPodatku, typZapisu, syZak, oper, dataCzas from KPPodatki where NrEwid=@0 AND LpZapisu=@1",	
			nrEwid==null?DBNull.Value:(object)nrEwid, DbType.Int32, nrEwid==null?1:4, 
			lpZapisu==null?DBNull.Value:(object)lpZapisu, DbType.Int32, lpZapisu==null?1:4);
			KPPodatki x = null;		
			// Only the first row is mapped; with no match the method returns null.
			if (dt.Rows.Count>0) x = DataRow2KPPodatki(dt.Rows[0]);
			return x;
		}

		/// <summary>
		/// Sprawdza czy wiersz o podanych kluczach istnieje.
		/// </summary>
		public static bool CzyIstnieje(Int32? nrEwid, Int32? lpZapisu)
		{
			// Returns true when the count of rows with this key is above zero; as in DajObiekt, a
			// null key part matches nothing.
			return baza.PolDajInt("select count(*) from KPPodatki where NrEwid=@0 AND LpZapisu=@1",	
			nrEwid==null?DBNull.Value:(object)nrEwid, DbType.Int32, nrEwid==null?1:4, 
			lpZapisu==null?DBNull.Value:(object)lpZapisu, DbType.Int32, lpZapisu==null?1:4) > 0;
		}


		/// <summary>
		/// Wstawia podany wiersz do bazy.
		/// </summary>
		public bool Dopisz()
		{
			// Parameters @0 to @27 follow the column order exactly, so adding a column means
			// moving every later parameter; the last slot, for Oper, holds the login from upr, or
			// a single space of length 1 when upr is null.
			baza.PolBezW("insert into KPPodatki(NrEwid, LpZapisu, TypPodatku, DataPrzychodu, RejestrLp, RokObrach, McObrach, NrListy, KodPrzych, Przychod, SkladkiZUS, KosztyUzyskania, SumaOdliczOdPrzych, SumaOdliczOdPodat, Ulga, SkladkiUZ, SkladkiUZOdlicz, PodatekPobrany, PodatekZaniechany, PodatekRozliczenie, KosztyKorekta, KosztyKategoria, UlgaKorekta, UlgaKategoria, StopaPodatku, TypZapisu, SyZak, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, @6, @7, @8, @9, @10, @11, @12, @13, @14, @15, @16, @17, @18, @19, @20, @21, @22, @23, @24, @25, @26, @27, GetDate())", 
			nrEwid==null?DBNull.Value:(object)nrEwid, DbType.Int32, nrEwid==null?1:4, 
			lpZapisu==null?DBNull.Value:(object)lpZapisu, DbType.Int32, lpZapisu==null?1:4, 
			typPodatku==null?DBNull.Value:(object)typPodatku, DbType.StringFixedLength, typPodatku==null?1:1, 
			dataPrzychodu==null?DBNull.Value:(object)dataPrzychodu, DbType.DateTime, dataPrzychodu==null?1:4, 
			rejestrLp==null?DBNull.Value:(object)rejestrLp, DbType.StringFixedLength, rejestrLp==null?1:1, 
			rokObrach==null?DBNull.Value:(object)rokObrach, DbType.Int16, rokObrach==null?1:2, 
			mcObrach==null?DBNull.Value:(object)mcObrach, DbType.Int16, mcObrach==null?1:2, 
			nrListy==null?DBNull.Value:(object)nrListy, DbType.Int16, nrListy==null?1:2, 
			kodPrzych==null?DBNull.Value:(object)kodPrzych, DbType.AnsiString, kodPrzych==null?1:kodPrzych.Length, 
			new Paczka(przychod==null?DBNull.Value:(object)przychod, 15,2), DbType.Decimal, 5, 
			new Paczka(skladkiZUS==null?DBNull.Value:(object)skladkiZUS, 15,2), DbType.Decimal, 5, 
			new Paczka(kosztyUzyskania==null?DBNull.Value:(object)kosztyUzyskania, 15,2), DbType.Decimal, 5, 
			new Paczka(sumaOdliczOdPrzych==null?DBNull.Value:(object)sumaOdliczOdPrzych, 15,2), DbType.Decimal, 5, 
			new Paczka(sumaOdliczOdPodat==null?DBNull.Value:(object)sumaOdliczOdPodat, 15,2), DbType.Decimal, 5, 
			new Paczka(ulga==null?DBNull.Value:(object)ulga, 15,2), DbType.Decimal, 5, 
			new Paczka(skladkiUZ==null?DBNull.Value:(object)skladkiUZ, 15,2), DbType.Decimal, 5, 
			new Paczka(skladkiUZOdlicz==null?DBNull.Value:(object)skladkiUZOdlicz, 15,2), DbType.Decimal, 5, 
			new Paczka(podatekPobrany==null?DBNull.Value:(object)podatekPobrany, 15,2), DbType.Decimal, 5, 
			new Paczka(podatekZaniechany==null?DBNull.Value:(object)podatekZaniechany, 15,2), DbType.Decimal, 5, 
			new Paczka(podatekRozliczenie==null?DBNull.Value:(object)podatekRozliczenie, 15,2), DbType.Decimal, 5, 
			new Paczka(kosztyKorekta==null?DBNull.Value:(object)kosztyKorekta, 15,2), DbType.Decimal, 5, 
			kosztyKategoria==null?DBNull.Value:(object)kosztyKategoria, DbType.AnsiString, kosztyKategoria==null?1:kosztyKategoria.Length, 
			new Paczka(ulgaKorekta==null?DBNull.Value:(object)ulgaKorekta, 15,2), DbType.Decimal, 5, 
			ulgaKategoria==null?DBNull.Value:(object)ulgaKategoria, DbType.AnsiString, ulgaKategoria==null?1:ulgaKategoria.Length, 
			new Paczka(stopaPodatku==null?DBNull.Value:(object)stopaPodatku, 5,2), DbType.Decimal, 5, 
			typZapisu==null?DBNull.Value:(object)typZapisu, DbType.StringFixedLength, typZapisu==null?1:1, 
			syZak==null?DBNull.Value:(object)syZak, DbType.AnsiString, syZak==null?1:syZak.Length, 
			(upr==null?" ":upr.Login), DbType.AnsiString, (upr==null?1:upr.Login.Length));

			// Returns true whenever PolBezW returns, so the result does not tell whether a row was
			// added.
			return true;
		}
		
		/// <summary>
		/// Aktualizuje podany wiersz w bazie.
		/// </summary>
		public bool Modyfikuj()
		{
			// The SET list also assigns NrEwid and LpZapisu from the same fields that fill @28 and
			// @29 in the WHERE, so this method cannot move a row to a new key; it rewrites all
			// other columns and stamps Oper and DataCzas.
			baza.PolBezW("update KPPodatki set NrEwid=@0, LpZapisu=@1, TypPodatku=@2, DataPrzychodu=@3, RejestrLp=@4, RokObrach=@5, McObrach=@6, NrListy=@7, KodPrzych=@8, Przychod=@9, SkladkiZUS=@10, KosztyUzyskania=@11, SumaOdliczOdPrzych=@12, SumaOdliczOdPodat=@13, Ulga=@14, SkladkiUZ=@15, SkladkiUZOdlicz=@16, PodatekPobrany=@17, PodatekZaniechany=@18, PodatekRozliczenie=@19, KosztyKorekta=@20, KosztyKategoria=@21, UlgaKorekta=@22, UlgaKategoria=@23, StopaPodatku=@24, TypZapisu=@25, syZak=@26, Oper=@27, DataCzas=GetDate() where NrEwid=@28 and LpZapisu=@29", 
			nrEwid==null?DBNull.Value:(object)nrEwid, DbType.Int32, nrEwid==null?1:4, 
			lpZapisu==null?DBNull.Value:(object)lpZapisu, DbType.Int32, lpZapisu==null?1:4, 
			typPodatku==null?DBNull.Value:(object)typPodatku, DbType.StringFixedLength, typPodatku==null?1:1, 
			dataPrzychodu==null?DBNull.Value:(object)dataPrzychodu, DbType.DateTime, dataPrzychodu==null?1:4, 
			rejestrLp==null?DBNull.Value:(object)rejestrLp, DbType.StringFixedLength, rejestrLp==null?1:1, 
			rokObrach==null?DBNull.Value:(object)rokObrach, DbType.Int16, rokObrach==null?1:2, 
			mcObrach==null?DBNull.Value:(object)mcObrach, DbType.Int16, mcObrach==null?1:2, 
			nrListy==null?DBNull.Value:(object)nrListy, DbType.Int16, nrListy==null?1:2, 
			kodPrzych==null?DBNull.Value:(object)kodPrzych, DbType.AnsiString, kodPrzych==null?1:kodPrzych.Length, 
			new Paczka(przychod==null?DBNull.Value:(object)przychod, 15,2), DbType.Decimal, 5, 
			new Paczka(skladkiZUS==null?DBNull.Value:(object)skladkiZUS, 15,2), DbType.Decimal, 5, 
			new Paczka(kosztyUzyskania==null?DBNull.Value:(object)kosztyUzyskania, 15,2), DbType.Decimal, 5, 
			new Paczka(sumaOdliczOdPrzych==null?DBNull.Value:(object)sumaOdliczOdPrzych, 15,2), DbType.Decimal, 5, 
			new Paczka(sumaOdliczOdPodat==null?DBNull.Value:(object)sumaOdliczOdPodat, 15,2), DbType.Decimal, 5, 
			new Paczka(ulga==null?DBNull.Value:(object)ulga, 15,2), DbType.Decimal, 5, 
			new Paczka(skladkiUZ==null?DBNull.Value:(object)skladkiUZ, 15,2), DbType.Decimal, 5, 
			new Paczka(skladkiUZOdlicz==null?DBNull.Value:(object)skladkiUZOdlicz, 15,2), DbType.Decimal, 5, 
			new Paczka(podatekPobrany==null?DBNull.Value:(object)podatekPobrany, 15,2), DbType.Decimal, 5, 
			new Paczka(podatekZaniechany==null?DBNull.Value:(object)podatekZaniechany, 15,2), DbType.Decimal, 5, 
			new Paczka(podatekRozliczenie==null?DBNull.Value:(object)podatekRozliczenie, 15,2), DbType.Decimal, 5, 
			new Paczka(kosztyKorekta==null?DBNull.Value:(object)kosztyKorekta, 15,2), DbType.Decimal, 5, 
			kosztyKategoria==null?DBNull.Value:(object)kosztyKategoria, DbType.AnsiString, kosztyKategoria==null?1:kosztyKategoria.Length, 
			new Paczka(ulgaKorekta==null?DBNull.Value:(object)ulgaKorekta, 15,2), DbType.Decimal, 5, 
			ulgaKategoria==null?DBNull.Value:(object)ulgaKategoria, DbType.AnsiString, ulgaKategoria==null?1:ulgaKategoria.Length, 
			new Paczka(stopaPodatku==null?DBNull.Value:(object)stopaPodatku, 5,2), DbType.Decimal, 5, 
			typZapisu==null?DBNull.Value:(object)typZapisu, DbType.StringFixedLength, typZapisu==null?1:1, 
			syZak==null?DBNull.Value:(object)syZak, DbType.AnsiString, syZak==null?1:syZak.Length, 			
			upr.Login, DbType.AnsiString, upr.Login.Length, 
			nrEwid==null?DBNull.Value:(object)nrEwid, DbType.Int32, nrEwid==null?1:4, 
			lpZapisu==null?DBNull.Value:(object)lpZapisu, DbType.Int32, lpZapisu==null?1:4);
			// Like Dopisz, returns true no matter how many rows the update touched.
			return true;
		}

		/// <summary>
		/// Usuwa z bazy podany wiersz.
		/// </summary>
		public bool Usun()
		{
			// The connection is opened before the transaction so that the update and the delete
			// below run on one connection.
			baza.OtworzPolaczenie();
			// The returned flag controls whether this method closes the transaction and connection
			// itself; when it is false, both stay open after the method returns.
			bool czyNalezyCzyscTrans = baza.OtworzTransakcje();
			
			// These assignments update the object in memory; Modyfikuj writes upr.Login and the
			// server time to the row, not dataCzas.
			oper=upr.Login;
			dataCzas = DateTime.Now;

			try
			{		
				// The row is first updated with the current operator and time, and only then
				// deleted, both inside the same transaction.
				Modyfikuj();

				// usunięcie z tabeli roboczej 
				baza.PolBezW("delete from KPPodatki where NrEwid=@0 and LpZapisu=@1 ", 
				nrEwid==null?DBNull.Value:(object)nrEwid, DbType.Int32, nrEwid==null?1:4, 
				lpZapisu==null?DBNull.Value:(object)lpZapisu, DbType.Int32, lpZapisu==null?1:4);

				
				// Passing true ends the transaction after both statements succeeded; nothing is
				// closed here when the flag is false.
				if (czyNalezyCzyscTrans) {baza.ZamknijTransakcje(true); baza.ZamknijPolaczenie();}
				
			}
			catch (Exception ex)
			{
				// On any failure the transaction is ended with false and the exception is thrown
				// again to the caller.
				if (czyNalezyCzyscTrans) {baza.ZamknijTransakcje(false); baza.ZamknijPolaczenie();}
				throw ex;
			}

			return true;
		}

		/// <summary>
		/// Zwraca null jeżeli napotka błąd.
		/// </summary>
		public static KPPodatki DataRow2KPPodatki(DataRow dr)
		{
			try
			{		
				// Each column is read in its own try block, so a missing column or a value that
				// fails to parse leaves just that field null and the rest still load.
				KPPodatki x = new KPPodatki();
				// Values go through ToString and then Parse, so the same code works whatever .NET
				// type the column holds.
				try{x.nrEwid = dr.IsNull("NrEwid")?(Int32?)null:int.Parse(dr["NrEwid"].ToString());}catch{}
				try{x.lpZapisu = dr.IsNull("LpZapisu")?(Int32?)null:int.Parse(dr["LpZapisu"].ToString());}catch{}
				// Only the first character is kept; an empty string throws inside the try, and the
				// field stays null.
				try{x.typPodatku = dr.IsNull("TypPodatku")?(Char?)null:dr["TypPodatku"].ToString()[0];}catch{}
				// DateTime.Parse reads the text made by ToString, both using the current culture.
				try{x.dataPrzychodu = dr.IsNull("DataPrzychodu")?(DateTime?)null:DateTime.Parse(dr["DataPrzychodu"].ToString());}catch{}
				try{x.rejestrLp = dr.IsNull("RejestrLp")?(Char?)null:dr["RejestrLp"].ToString()[0];}catch{}
				try{x.rokObrach = dr.IsNull("RokObrach")?(Int32?)null:int.Parse(dr["RokObrach"].ToString());}catch{}
				try{x.mcObrach = dr.IsNull("McObrach")?(Int32?)null:int.Parse(dr["McObrach"].ToString());}catch{}
				try{x.nrListy = dr.IsNull("NrListy")?(Int32?)null:int.Parse(dr["NrListy"].ToString());}catch{}
				try{x.kodPrzych = dr.IsNull("KodPrzych")?null:dr["KodPrzych"].ToString();}catch{}
				try{x.przychod = dr.IsNull("Przychod")?(Decimal?)null:decimal.Parse(dr["Przychod"].ToString());}catch{}
				try{x.skladkiZUS = dr.IsNull("SkladkiZUS")?(Decimal?)null:decimal.Parse(dr["SkladkiZUS"].ToString());}catch{}
				try{x.kosztyUzyskania = dr.IsNull("KosztyUzyskania")?(Decimal?)null:decimal.Parse(dr["KosztyUzyskania"].ToString());}catch{}
				try{x.sumaOdliczOdPrzych = dr.IsNull("SumaOdliczOdPrzych")?(Decimal?)null:decimal.Parse(dr["SumaOdliczOdPrzych"].ToString());}catch{}
				try{x.sumaOdliczOdPodat = dr.IsNull("SumaOdliczOdPodat")?(Decimal?)null:decimal.Parse(dr["SumaOdliczOdPodat"].ToString());}catch{}
				try{x.ulga = dr.IsNull("Ulga")?(Decimal?)null:decimal.Parse(dr["Ulga"].ToString());}catch{}
				try{x.skladkiUZ = dr.IsNull("SkladkiUZ")?(Decimal?)null:decimal.Parse(dr["SkladkiUZ"].ToString());}catch{}
				try{x.skladkiUZOdlicz = dr.IsNull("SkladkiUZOdlicz")?(Decimal?)null:decimal.Parse(dr["SkladkiUZOdlicz"].ToString());}catch{}
				try{x.podatekPobrany = dr.IsNull("PodatekPobrany")?(Decimal?)null:decimal.Parse(dr["PodatekPobrany"].ToString());}catch{}
				try{x.podatekZaniechany = dr.IsNull("PodatekZaniechany")?(Decimal?)null:decimal.Parse(dr["PodatekZaniechany"].ToString());}catch{}
				try{x.podatekRozliczenie = dr.IsNull("PodatekRozliczenie")?(Decimal?)null:decimal.Parse(dr["PodatekRozliczenie"].ToString());}catch{}
				try{x.kosztyKorekta = dr.IsNull("KosztyKorekta")?(Decimal?)null:decimal.Parse(dr["KosztyKorekta"].ToString());}catch{}
				try{x.kosztyKategoria = dr.IsNull("KosztyKategoria")?null:dr["KosztyKategoria"].ToString();}catch{}
				try{x.ulgaKorekta = dr.IsNull("UlgaKorekta")?(Decimal?)null:decimal.Parse(dr["UlgaKorekta"].ToString());}catch{}
				try{x.ulgaKategoria = dr.IsNull("UlgaKategoria")?null:dr["UlgaKategoria"].ToString();}catch{}
				try{x.stopaPodatku = dr.IsNull("StopaPodatku")?(Decimal?)null:decimal.Parse(dr["StopaPodatku"].ToString());}catch{}
				try{x.typZapisu = dr.IsNull("TypZapisu")?(Char?)null:dr["TypZapisu"].ToString()[0];}catch{}
				try{x.syZak = dr.IsNull("SyZak")?null:dr["SyZak"].ToString();}catch{}
				try{x.oper = dr.IsNull("Oper")?null:dr["Oper"].ToString();}catch{}
				try{x.dataCzas = dr.IsNull("DataCzas")?(DateTime?)null:DateTime.Parse(dr["DataCzas"].ToString());}catch{}		

				// The outer catch returns null only if building the object itself fails, since
				// every column error is caught above.
				return x;
			}
			catch {return null;}

		}

		/// <summary>
		/// Zwraca indeks szukanego wiersza w podanej tabeli lub -1.
		/// </summary>
		public static int SzukajPozWDT(KPPodatki x, DataTable dt)
		{
			// A null object is never found, and the method returns -1.
			if (x!=null)
			{
				int i=0;
				// Both key parts are compared as strings: a null nrEwid gives an empty string,
				// which equals DBNull's text, so a null key matches a row with a NULL key. For
				// nrEwid 12 and lpZapisu 3, the loop stops at the first row where the texts are
				// "12" and "3".
				while (i<dt.Rows.Count && (dt.Rows[i]["NrEwid"].ToString() != x.nrEwid.ToString() || dt.Rows[i]["LpZapisu"].ToString() != x.lpZapisu.ToString()))
					i++;
				if (i != dt.Rows.Count) return i;
				else return -1;
			}
			else return -1;
		}

		/// <summary>
		/// Zwraca szukany wiersz DTO w podanej tabeli wyszukując po podanej kolumnie lub null jeżeli błąd lub brak.
		/// </summary>
		public static KPPodatki SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt)
		{
			// A column name not in the table throws, and the catch then returns null, the same
			// result as no match.
			try
			{
				int i=0;
				// The scan stops at the first row whose text in the named column equals
				// wartKolumny, so with duplicates only the earliest row is returned.
				while (i<dt.Rows.Count && dt.Rows[i][nazwaKolumny].ToString() != wartKolumny)
					i++;
				if (i==dt.Rows.Count) return null;
				else return DataRow2KPPodatki(dt.Rows[i]); 
			}
			catch {return null;}
		}

		//==========================================
		// Obsługa zestandaryzowanego interfejsu klas dziedzinowych dla Infokadr'a
		public IKlasaDziedzinowa I_PobierzObiekt(string klucz)
		{
			// Returns null for any key; the check below returns false, and the description and key
			// methods return an empty string.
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
		//==========================================








		public static KPPodatki DajObiektRozliczenieRoczne(int nrEwid, string kodPrzychodu, DateTime dataPrzychodu, int mcObrach)
		{
			// SELECT * leaves the column set to the table, and DataRow2KPPodatki finds columns by
			// name, so their order does not matter.
			string zapytanie = 
			@"SELECT    *
			FROM    KPPodatki
			WHERE NrEwid = @0
			    AND KodPrzych = @1
			    AND DataPrzychodu = @2
			    AND		McObrach = @3";
				
			// kodPrzychodu must not be null, because its Length sets the parameter size.
			DataTable dt = baza.PolDajDT_DA(zapytanie, new object[] {
				nrEwid, DbType.Int32, 4,
				kodPrzychodu, DbType.AnsiString, kodPrzychodu.Length,
				dataPrzychodu, DbType.DateTime, 4,
				mcObrach, DbType.Int16, 2});

			KPPodatki x = null;		
			if (dt.Rows.Count>0) x = DataRow2KPPodatki(dt.Rows[0]);
			return x;
		}

		
		/// <summary>
		/// Same lookup as DajObiektRozliczenieRoczne, also filtered on RejestrLp, with the
		/// parameters moved up by one.
		/// </summary>
		public static KPPodatki DajObiektRozliczenieRoczne_Rejestr(char rejestr, int nrEwid, string kodPrzychodu, DateTime dataPrzychodu, int mcObrach)
		{
			string zapytanie = 
			@"SELECT    *
			FROM    KPPodatki
			WHERE RejestrLp = @0
			    AND NrEwid = @1
			    AND KodPrzych = @2
			    AND DataPrzychodu = @3
			    AND		McObrach = @4";
			
			DataTable dt = baza.PolDajDT_DA(zapytanie, new object[] {
				rejestr, DbType.AnsiStringFixedLength, 1,
				nrEwid, DbType.Int32, 4,
				kodPrzychodu, DbType.AnsiString, kodPrzychodu.Length,
				dataPrzychodu, DbType.DateTime, 4,
				mcObrach, DbType.Int16, 2});

			KPPodatki x = null;		
			if (dt.Rows.Count>0) x = DataRow2KPPodatki(dt.Rows[0]);

			return x;
		}
		
		/// <summary>
		/// rokPrzychodu is compared with RokObrach, the accounting year, not with the year of
		/// DataPrzychodu.
		/// </summary>
		public static KPPodatki[] DajObiektyRozliczenieRoczne(char rejestr, string kodPrzychodu, int rokPrzychodu, int mcObrach)
		{
			string zapytanie = 
			@"SELECT    *
			FROM    KPPodatki
			WHERE RejestrLp = @0
			    AND KodPrzych = @1
			    AND RokObrach = @2";
			
			// For 13 only that month is taken; for any other value every month up to and including
			// it is taken, so 3 gives months 1, 2 and 3.
			if (mcObrach == 13)
				zapytanie += " AND	McObrach = @3";
			else
				zapytanie += " AND	McObrach <= @3";

			DataTable dt = baza.PolDajDT_DA(zapytanie, new object[] {
				rejestr, DbType.AnsiStringFixedLength, 1,
				kodPrzychodu, DbType.AnsiString, kodPrzychodu.Length,
				rokPrzychodu, DbType.Int16, 2,
				mcObrach, DbType.Int16, 2});
				
			// With no matching row the result is null rather than an empty array, so callers must
			// check for null.
			KPPodatki[] x = null;
			if (dt.Rows.Count > 0)
				x = (from rw_ in dt.AsEnumerable() select DataRow2KPPodatki(rw_)).ToArray();

			return x;
		}
		
		/// <summary>
		/// Deletes in one statement every row of one register, year, month and list number, and,
		/// unlike Usun, without first updating the rows.
		/// </summary>
		public static void UsunWierszeDlaListyPlac(char rejestr, RokMiesiac rokMiesiac, int nrListy)
		{
			string zapytanie = //KPPodatki
			@"DELETE FROM	KPPodatki
			WHERE	RejestrLp = @0
				AND	RokObrach = @1
				AND	McObrach = @2
				AND	NrListy = @3";
				
			// Year and month come from the RokMiesiac value and are sent as Int16.
			baza.PolBezW(zapytanie, new object[] {
				rejestr, DbType.AnsiStringFixedLength, 1,
				rokMiesiac.Rok, DbType.Int16, 2,
				rokMiesiac.Miesiac, DbType.Int16, 2,
				nrListy, DbType.Int16, 2});
		}
		
		
		/// <summary>
		/// MAX over no rows is NULL, which COALESCE makes 0, so an employee with no rows gets 1; if
		/// the highest LpZapisu is 7, the result is 8.
		/// </summary>
		public static int DajKolejneLpZapisu(int nrEwid)
		{
			string zapytanie = //KPPodatki
			@"SELECT	COALESCE(MAX(LpZapisu), 0) + 1
			FROM	KPPodatki
			WHERE	NrEwid = @0";
			
			return baza.PolDajInt(zapytanie, new object[] {nrEwid, DbType.Int32, 4});
		}





		/// <summary>
		/// The DataSet must already hold a KPPodatki table, since it is cleared before the fill.
		/// </summary>
		public static DataSet DajWszystko(int NrEwid, int rokPodatkowy, string zrodloPrzychodow, string typPodatku, DataSet ds)
		{
			// Clearing first ensures the table holds only the rows of this query and none from an
			// earlier fill.
			ds.Tables["KPPodatki"].Clear();
			// A zrodloPrzychodow of "W" or an empty string drops the RejestrLp filter, so rows
			// from all registers of the year are returned.
			if (zrodloPrzychodow != "W" && zrodloPrzychodow != "")
			{
				// DoPodatku is computed in SQL per row; with przychod 5000, kosztyUzyskania 250,
				// sumaOdliczOdPrzych 0 and SkladkiZUS 685.50 it is 4064.50, and if any of them is
				// NULL the whole result is NULL.
				string zap = @"select nrEwid, lpZapisu, typPodatku, dataPrzychodu, rejestrLp, rokObrach, mcObrach, nrListy, kodPrzych, przychod, skladkiZUS, kosztyUzyskania, sumaOdliczOdPrzych, sumaOdliczOdPodat, ulga, skladkiUZ, skladkiUZOdlicz, podatekPobrany, podatekZaniechany, podatekRozliczenie, kosztyKorekta, kosztyKategoria, ulgaKorekta, ulgaKategoria, stopaPodatku, typZapisu, SyZak, oper, dataCzas, przychod - kosztyUzyskania - sumaOdliczOdPrzych - SkladkiZUS AS DoPodatku from KPPodatki 
             WHERE nrEwid=@0 AND DATEPART(yyyy,dataPrzychodu)=@1 AND rejestrLP=@2 AND typPodatku=@3";
								
				ds=baza.PolDajDS_DA(zap, "KPPodatki", ds,
					NrEwid, DbType.Int32, 4,
					rokPodatkowy, DbType.Int16, 2,
					zrodloPrzychodow, DbType.AnsiStringFixedLength, 1,
					typPodatku, DbType.AnsiStringFixedLength, 1);
			}
			else
			{
				string zap=@"select nrEwid, lpZapisu, typPodatku, dataPrzychodu, rejestrLp, rokObrach, mcObrach, nrListy, kodPrzych, przychod, skladkiZUS, kosztyUzyskania, sumaOdliczOdPrzych, sumaOdliczOdPodat, ulga, skladkiUZ, skladkiUZOdlicz, podatekPobrany, podatekZaniechany, podatekRozliczenie, kosztyKorekta, kosztyKategoria, ulgaKorekta, ulgaKategoria, stopaPodatku, typZapisu, SyZak, oper, dataCzas, przychod - kosztyUzyskania - sumaOdliczOdPrzych - SkladkiZUS AS DoPodatku from KPPodatki 
             WHERE nrEwid=@0 AND DATEPART(yyyy,dataPrzychodu)=@1 AND typPodatku=@2";
								
				ds=baza.PolDajDS_DA(zap, "KPPodatki", ds,
					NrEwid, DbType.Int32, 4,
					rokPodatkowy, DbType.Int16, 2,
					typPodatku, DbType.AnsiStringFixedLength, 1);
			}
			
			ds.Tables["KPPodatki"].PrimaryKey = new DataColumn[]{ ds.Tables["KPPodatki"].Columns["NrEwid"], ds.Tables["KPPodatki"].Columns["LpZapisu"]};		
			return ds;
		}

		/// <summary>
		/// Sums SumaOdliczOdPrzych over the rows of one employee whose DataPrzychodu falls in the
		/// given year.
		/// </summary>
		public static decimal DajSumeOdliczOdPrzychodu(int NrEwid, int rokPodatkowy, int lpZapisu)
		{
			DataSet ds = new DataSet();
			string zap="";
			// lpZapisu 0 means sum every row of the year; any other value leaves that one entry
			// out, so the sum covers the other entries only.
			if (lpZapisu == 0)
			{
				zap = @"SELECT ISNull(SUM(SumaOdliczOdPrzych),0) AS Suma
                        FROM dbo.KPPodatki
                        WHERE NrEwid = @0 AND DATEPART(yyyy,DataPrzychodu)=@1";
				
				ds=baza.PolDajDS_DA(zap, "KPPodatki", ds,
					NrEwid, DbType.Int32, 4,
					rokPodatkowy, DbType.Int16, 2);	
			}
			else
			{
				zap = @"SELECT IsNull(SUM(SumaOdliczOdPrzych),0) AS Suma
                        FROM dbo.KPPodatki
                        WHERE NrEwid = @0 AND DATEPART(yyyy,DataPrzychodu)=@1 AND LpZapisu<>@2";
								
				ds=baza.PolDajDS_DA(zap, "KPPodatki", ds,
					NrEwid, DbType.Int32, 4,
					rokPodatkowy, DbType.Int16, 2,
					lpZapisu, DbType.Int16, 2);	
			}
			
			decimal d;
			// ISNULL ensures that the aggregate's single row holds 0 rather than NULL when nothing
			// matches; if parsing fails anyway, TryParse leaves d at 0.
			decimal.TryParse(ds.Tables[0].Rows[0]["Suma"].ToString(), out d);
			return d;
		}

		/// <summary>
		/// Same shape as DajSumeOdliczOdPrzychodu, summing SumaOdliczOdPodat instead.
		/// </summary>
		public static decimal DajSumeOdliczOdPodatku(int NrEwid, int rokPodatkowy, int lpZapisu)
		{
			DataSet ds = new DataSet();
			string zap="";
			if (lpZapisu == 0)
			{
				zap = @"SELECT ISNull(SUM(SumaOdliczOdPodat),0) AS Suma
                        FROM dbo.KPPodatki
                        WHERE NrEwid = @0 AND DATEPART(yyyy,DataPrzychodu)=@1";
				
				ds=baza.PolDajDS_DA(zap, "KPPodatki", ds,
					NrEwid, DbType.Int32, 4,
					rokPodatkowy, DbType.Int16, 2);	
			}
			else
			{
				zap = @"SELECT IsNull(SUM(SumaOdliczOdPodat),0) AS Suma
                        FROM dbo.KPPodatki
                        WHERE NrEwid = @0 AND DATEPART(yyyy,DataPrzychodu)=@1 AND LpZapisu<>@2";
								
				ds=baza.PolDajDS_DA(zap, "KPPodatki", ds,
					NrEwid, DbType.Int32, 4,
					rokPodatkowy, DbType.Int16, 2,
					lpZapisu, DbType.Int16, 2);	
			}
			
			decimal d;
			decimal.TryParse(ds.Tables[0].Rows[0]["Suma"].ToString(), out d);
			return d;
		}

		/// <summary>
		/// Returns the running income of register P from January up to the given month of the year,
		/// as revenue minus costs, social contributions and income deductions.
		/// </summary>
		public static decimal DajDochodRokMc(int NrEwid, int rokPodatkowy, int miesPodat)
		{
			string zap = "";
			decimal d=0;
			
			// Month(DataPrzychodu) <= @2 makes the total cumulative: miesPodat 3 sums January,
			// February and March; rows where any of the four amounts is NULL add nothing to the
			// sum.
			zap = @"SELECT ISNull(SUM(Przychod-KosztyUzyskania-SkladkiZUS-SumaOdliczOdPrzych),0) AS Suma
                        FROM dbo.KPPodatki
                        WHERE NrEwid = @0 AND Year(DataPrzychodu)=@1 and Month(DataPrzychodu)<=@2 and RejestrLP='P'";
			decimal.TryParse(baza.PolDajDT_DA(zap, 
				NrEwid, DbType.Int32, 4,
				rokPodatkowy, DbType.Int16, 2,
				miesPodat, DbType.Int16, 2).Rows[0]["Suma"].ToString(), out d);
			
			return d;
		}
		
		
		/// <summary>
		/// Same income formula as DajDochodRokMc, but over the whole year and for TypPodatku 'Z' in
		/// any register.
		/// </summary>
		public static decimal DajNarstajacoRokDochod(int NrEwid, int rokPodatkowy)
		{
			string zap = "";
			decimal d=0;
			
			zap = @"SELECT ISNull(SUM(Przychod-KosztyUzyskania-SkladkiZUS-SumaOdliczOdPrzych),0) AS Suma
                        FROM dbo.KPPodatki
                        WHERE NrEwid = @0 AND Year(DataPrzychodu)=@1 and TypPodatku='Z'";
			decimal.TryParse(baza.PolDajDT_DA(zap, 
				NrEwid, DbType.Int32, 4,
				rokPodatkowy, DbType.Int16, 2).Rows[0]["Suma"].ToString(), out d);
			
			return d;
		}
		
		//liczenie sredniej kup miesiecznej w wybranych miesiacach
		//wersja 2. do wersji 1. dodajemy lstkodyPrzych z ktorymi bierzemy pod uwage srednia kup miesieczna
		public static decimal DajKosztyMiesieczne(int NrEwid, int rokObrach, List<string> lstkodyPrzych)
		{
			// Builds one SQL parameter per income code, so the codes never enter the SQL text.
			string zap = "";
			string senderInWhere = "";
			// @0 and @1 are taken by NrEwid and RokObrach, so the code parameters start at @2.
			List<object> parametry = new List<object> { NrEwid, DbType.Int32, 4, rokObrach, DbType.Int16, 2 };
			// With no income codes to match, no row can match, so the average is 0.
			if (lstkodyPrzych == null || lstkodyPrzych.Count == 0)
				return 0;
			if (lstkodyPrzych != null)
			{
				senderInWhere += "(";
				// For codes "A" and "B" the loop yields "(@2,@3," which TrimEnd turns into
				// "(@2,@3)"; a null code is sent as an empty string of size 1.
				for (int i=0; i<lstkodyPrzych.Count;i++)
				{
					string kod = lstkodyPrzych[i] ?? "";
					senderInWhere += "@" + (i + 2) + ",";
					parametry.Add(kod);
					parametry.Add(DbType.AnsiString);
					parametry.Add(kod.Length == 0 ? 1 : kod.Length);
				}
				senderInWhere = senderInWhere.TrimEnd(',') + ")";
			}
			
			// Gives the mean of the positive KosztyUzyskania values over months 1 to 12 of
			// register P: three rows of 250 give 750 / 3 = 250, and with no matching row the
			// division yields NULL, which ISNULL turns into 0.
			zap = @"select ISNull(sum(kosztyuzyskania) / COUNT(*),0) AS SUMA
                            FROM dbo.KPPodatki
                            where nrewid = @0 and RejestrLp = 'P' and RokObrach = @1 and McObrach<13 and KosztyUzyskania>0 and KodPrzych in " + senderInWhere; 
			
			decimal d=0;
			// The parameter list is passed as one array of triples in the same order as the @
			// numbers above.
			decimal.TryParse(baza.PolDajDT_DA(zap, parametry.ToArray()).Rows[0]["Suma"].ToString(), out d);
			
			return d;
		}

		//sumy dla zadanego pracownika i zadanego roku
		public static PodatkiSuma DajSumyDlaPracownikaIRoku(int nrEwid, int rok)
		{
			// One aggregate with no GROUP BY always returns exactly one row, and COALESCE turns
			// empty sums into 0, so the reader below never sees NULL. Rows with KodPrzych 'RR' are
			// excluded.
			string sql = @"SELECT	COALESCE(SUM(Przychod), 0) SKwotaPrzych, 
		COALESCE(SUM(KosztyUzyskania), 0) SKwotaKUP, 
		COALESCE(SUM(SkladkiZUS), 0) SOdliczZUS, 
		COALESCE(SUM(SumaOdliczOdPrzych), 0) SOdliczInnePrzych, 
		COALESCE(SUM(Przychod - KosztyUzyskania - SkladkiZUS - SumaOdliczOdPrzych), 0) SDoPodatku,
		COALESCE(SUM(Ulga), 0) SKwotaUlga,
		COALESCE(SUM(SkladkiUZOdlicz), 0) SOdliczNFZ,
		COALESCE(SUM(SumaOdliczOdPodat), 0) SOdliczInnePodat,
		COALESCE(SUM(PodatekPobrany), 0) SPodatek,
		COALESCE(SUM(PodatekZaniechany), 0) SPodatekZaniechany,
		COALESCE(SUM(KosztyKorekta), 0) SKUP,
		COALESCE(SUM(UlgaKorekta), 0) SUlga
FROM	KPPodatki
WHERE	NrEwid = @0
	AND	DATEPART(YEAR, DataPrzychodu) = @1
	AND	TypPodatku = 'Z'
	AND	KodPrzych <> 'RR'";

			PodatkiSuma rtn = null;
			// The reader is disposed by the using block once the values are copied.
			using (IDataReader dr = baza.PolDajDataReader(sql, 
			    nrEwid, DbType.Int32, 4,
			    rok, DbType.Int32, 4))
			{
				
				// Values are read by position, so the order of the SELECT list must match the
				// indexes 0 to 11 below; the aliases are not used.
				if (dr.Read())
				{
					rtn = new PodatkiSuma();
					rtn.SKwotaPrzych = dr.GetDecimal(0);
					rtn.SKwotaKUP = dr.GetDecimal(1);
					rtn.SOdliczZUS = dr.GetDecimal(2);
					rtn.SOdliczInnePrzych = dr.GetDecimal(3);
					rtn.SDoPodatku = dr.GetDecimal(4);

					rtn.SKwotaUlgi = dr.GetDecimal(5);
					rtn.SOdliczNFZ = dr.GetDecimal(6);
					rtn.SOdliczInnePodat = dr.GetDecimal(7);
					rtn.SPodatek = dr.GetDecimal(8);

					rtn.SPodatekZaniechany = dr.GetDecimal(9);
					rtn.SKUP = dr.GetDecimal(10);
					rtn.SUlga = dr.GetDecimal(11);
				}
			}
			return rtn;
		}
		
		
		
		//pobranie wszystkich wierszy dla danego pracownika z roku podczas liczenia sum
		public static DataTable DajWszystko(int pNrEwid, char pRejestrLP, int pRokPodatkowy)
		{
			// Returns a plain DataTable with no primary key set, unlike the DataSet variants.
			string zap="select * from KPPodatki WHERE nrEwid=@0 AND DATEPART(yyyy,dataPrzychodu)=@1 AND rejestrLP=@2";
								
			return baza.PolDajDT_DA(zap, 
				pNrEwid, DbType.Int32, 4,
				pRokPodatkowy, DbType.Int16, 2,
				pRejestrLP, DbType.AnsiStringFixedLength, 1);
		}
		
		
		//pobranie wszystkich wierszy dla danego pracownika z roku podczas liczenia sum
		public static DataTable DajWszystko(int pNrEwid, string kodPrzychodu, int pRokPodatkowy)
		{
			// kodPrzychodu must not be null, since its Length sets the size of the fixed-length
			// parameter.
			string zap="select * from KPPodatki WHERE nrEwid=@0 AND DATEPART(yyyy,dataPrzychodu)=@1 AND KodPrzych=@2";
								
			return baza.PolDajDT_DA(zap,
			    pNrEwid, DbType.Int32, 4,
			    pRokPodatkowy, DbType.Int16, 2,
			    kodPrzychodu, DbType.AnsiStringFixedLength, kodPrzychodu.Length);
		}

		//pobranie wszystkich wierszy z wybranego typu podatku i daty otwarcia i zamkniecia
		public static DataSet DajWszystkoTypPodatkuOkresOdOkresDo(DataSet ds, char typPodatku, DateTime okresOd, DateTime okresDo)
		{
			// The range includes okresOd and excludes okresDo, and the rows are ordered by income
			// code, then date, then employee.
			string zap=@"select nrEwid, lpZapisu, typPodatku, dataPrzychodu, rejestrLp, rokObrach, mcObrach, nrListy, kodPrzych, przychod, skladkiZUS, kosztyUzyskania, sumaOdliczOdPrzych, sumaOdliczOdPodat, ulga, skladkiUZ, skladkiUZOdlicz, podatekPobrany, podatekZaniechany, podatekRozliczenie, kosztyKorekta, kosztyKategoria, ulgaKorekta, ulgaKategoria, stopaPodatku, typZapisu, SyZak, oper, dataCzas from KPPodatki where TypPodatku=@0 AND DataPrzychodu>=@1 AND DataPrzychodu<@2 order by KodPrzych asc, DataPrzychodu asc, NrEwid asc";
								
			ds=baza.PolDajDS_DA(zap, "KPPodatki", ds,
			    typPodatku, DbType.AnsiStringFixedLength, 1,
			    okresOd, DbType.DateTime, 4,
			    okresDo, DbType.DateTime, 4);
			
			ds.Tables["KPPodatki"].PrimaryKey = new DataColumn[]{ ds.Tables["KPPodatki"].Columns["NrEwid"], ds.Tables["KPPodatki"].Columns["LpZapisu"]};		
			return ds;
		}
		//pobranie wszystkich wierszy z wybranego typu podatku i daty otwarcia i zamkniecia oraz z wybranego typu przychodu
		public static DataSet DajWszystkoTypPodatkuOkresOdOkresDoRodzPrzych(DataSet ds, char typPodatku, DateTime okresOd, DateTime okresDo, string rodzPrzych)
		{
			// Unlike DajWszystkoTypPodatkuOkresOdOkresDo, okresDo is included here (<=), and the
			// rows are limited to one income code.
			string zap=@"select nrEwid, lpZapisu, typPodatku, dataPrzychodu, rejestrLp, rokObrach, mcObrach, nrListy, kodPrzych, przychod, skladkiZUS, kosztyUzyskania, sumaOdliczOdPrzych, sumaOdliczOdPodat, ulga, skladkiUZ, skladkiUZOdlicz, podatekPobrany, podatekZaniechany, podatekRozliczenie, kosztyKorekta, kosztyKategoria, ulgaKorekta, ulgaKategoria, stopaPodatku, typZapisu, SyZak, oper, dataCzas from KPPodatki where TypPodatku=@0 AND DataPrzychodu>=@1 AND DataPrzychodu<=@2 and KodPrzych=@3 order by KodPrzych asc, DataPrzychodu asc, NrEwid asc";
								
			ds=baza.PolDajDS_DA(zap, "KPPodatki", ds,
			    typPodatku, DbType.AnsiStringFixedLength, 1,
			    okresOd, DbType.DateTime, 4,
			    okresDo, DbType.DateTime, 4,
			    rodzPrzych, DbType.AnsiStringFixedLength, rodzPrzych.Length);
			
			ds.Tables["KPPodatki"].PrimaryKey = new DataColumn[]{ ds.Tables["KPPodatki"].Columns["NrEwid"], ds.Tables["KPPodatki"].Columns["LpZapisu"]};		
			return ds;
		}

		//pobranie z lat wstecz
		public static DataSet DajWszystkoPIT11(DataSet ds, int pRokPodatkowy)
		{
			// Takes the year's TypPodatku 'Z' rows of employees who are not listed in
			// KPPodatkiOswiadczRok for that year with CzyRozliczaZaklad = 1; DajWszystkoPIT40
			// takes the rest.
			string zap=@"SELECT        NrEwid, LpZapisu, TypPodatku, DataPrzychodu, RejestrLp, RokObrach, McObrach, NrListy, KodPrzych, Przychod, SkladkiZUS, KosztyUzyskania, 
                         SumaOdliczOdPrzych, SumaOdliczOdPodat, Ulga, SkladkiUZ, SkladkiUZOdlicz, PodatekPobrany, PodatekZaniechany, PodatekRozliczenie, KosztyKorekta, 
                         KosztyKategoria, UlgaKorekta, UlgaKategoria, StopaPodatku, TypZapisu, SyZak, Oper, DataCzas
                         FROM            KPPodatki AS kp
                         WHERE        (YEAR(DataPrzychodu) = @0) AND (TypPodatku = 'Z') AND (NrEwid NOT IN
                             (SELECT        NrEwid
                               FROM            KPPodatkiOswiadczRok
                               WHERE        (Rok = @1) AND (CzyRozliczaZaklad = 1)))";
								
			// The year is passed twice because the outer query and the subquery each have their
			// own parameter; the DataSet passed in is what the method returns.
			baza.PolDajDS_DA(zap, "KPPodatki", ds, 
			    pRokPodatkowy, DbType.Int16, 2,
			    pRokPodatkowy, DbType.Int16, 2);
			
			return ds;
		}
		
		//pobranie z lat wstecz
		public static DataSet DajWszystkoPIT40(DataSet ds, int pRokPodatkowy)
		{
			// The complement of DajWszystkoPIT11: the same rows, limited to employees who are
			// listed for the year with CzyRozliczaZaklad = 1.
			string zap=@"SELECT        NrEwid, LpZapisu, TypPodatku, DataPrzychodu, RejestrLp, RokObrach, McObrach, NrListy, KodPrzych, Przychod, SkladkiZUS, KosztyUzyskania, 
                         SumaOdliczOdPrzych, SumaOdliczOdPodat, Ulga, SkladkiUZ, SkladkiUZOdlicz, PodatekPobrany, PodatekZaniechany, PodatekRozliczenie, KosztyKorekta, 
                         KosztyKategoria, UlgaKorekta, UlgaKategoria, StopaPodatku, TypZapisu, SyZak, Oper, DataCzas
                         FROM            KPPodatki AS kp
                         WHERE          (YEAR(DataPrzychodu) = @0) AND (TypPodatku = 'Z') AND (NrEwid IN
                             (SELECT        NrEwid
                               FROM            KPPodatkiOswiadczRok
                               WHERE        (Rok = @1) AND (CzyRozliczaZaklad = 1)))";
								
			baza.PolDajDS_DA(zap, "KPPodatki", ds,
			    pRokPodatkowy, DbType.Int16, 2,
			    pRokPodatkowy, DbType.Int16, 2);
			
			return ds;
		}
		
		/// <summary>
		/// Returns every row of the given year and tax type, with no filter on employee or
		/// register; typPodat is sent as one fixed-length character.
		/// </summary>
		public static DataSet DajWszystkoPIT4R_8AR(DataSet ds, int pRokPodatkowy, string typPodat)
		{
			string zap=@"SELECT        NrEwid, LpZapisu, TypPodatku, DataPrzychodu, RejestrLp, RokObrach, McObrach, NrListy, KodPrzych, Przychod, SkladkiZUS, KosztyUzyskania, 
                         SumaOdliczOdPrzych, SumaOdliczOdPodat, Ulga, SkladkiUZ, SkladkiUZOdlicz, PodatekPobrany, PodatekZaniechany, PodatekRozliczenie, KosztyKorekta, 
                         KosztyKategoria, UlgaKorekta, UlgaKategoria, StopaPodatku, TypZapisu, SyZak, Oper, DataCzas
                         FROM            KPPodatki AS kp
WHERE        (YEAR(DataPrzychodu) = @0) AND (TypPodatku = @1)";
								
			baza.PolDajDS_DA(zap, "KPPodatki", ds,
			    pRokPodatkowy, DbType.Int16, 2,
			    typPodat, DbType.AnsiStringFixedLength, 1);
			
			return ds;
		}
		
	}
}
