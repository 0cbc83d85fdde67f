/*
 * Maps rows of the AMParZentenor table, keyed by the "Okres_obrot." column, to objects with one
 * public nullable field per column, and back again. Reads go through the static DostepBd set by
 * SetBaza and come back as DataTables that DataRow2AMParZentenor turns into objects. Writes build
 * one shared parameter list in DajParametry, which Dopisz, Modyfikuj and Usun extend or reuse.
 * SetBaza, and SetUprawnienia for any write, must be called before the other static or write
 * methods, since both fields start null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;

using Infra.Formy;
using Infra.Bazy;
using Infra.Standardy;
using Infra.Bezpieczenstwo;

// parametry amortyzacji dla okresu obrotowego
namespace Infra.Zentenor
{
	[Infra.Formy.InitDb]
	[Infra.Formy.InitUpr]
	public class AMParZentenor : Infra.Standardy.IKlasaDziedzinowa
	{
		/// <summary>
		/// Every field mirrors one table column and is nullable, so a database NULL read by
		/// DataRow2AMParZentenor survives as null instead of collapsing to the constructor
		/// defaults.
		/// </summary>
		public System.Nullable<int> okres_obrot;
		public System.Nullable<int> rOK;
		public System.Nullable<int> mIES;
		public System.Nullable<int> dlugNrInw;
		public System.Nullable<bool> numNrInw;
		public string wzorNrInw;
		public System.Nullable<bool> kRSTwNrInw;
		public System.Nullable<bool> nrInwUniq;
		public System.Nullable<bool> liczAM;
		public System.Nullable<bool> rachBilPod;
		public System.Nullable<bool> wNP;
		public System.Nullable<bool> sezon;
		public System.Nullable<bool> metodaDeg;
		public System.Nullable<bool> metodaInd;
		public System.Nullable<bool> kontrahFK;
		public string rDAKTH;
		public string rOAKTH;
		public string rPAKTH;
		public System.Nullable<int> lpDz;
		public System.Nullable<bool> wprowBO;
		public string dzInw;
		public System.Nullable<bool> dzPrzec;
		public string dz1;
		public string dz2;
		public string dz3;
		public System.Nullable<decimal> granica_WP;
		public System.Nullable<int> granica_Mies;
		public System.Nullable<decimal> wspPodwSpec;
		public System.Nullable<decimal> maxWspPodw;
		public System.Nullable<decimal> minWspPowd;
		public System.Nullable<bool> autodoFK;
		public System.Nullable<bool> autoPrzerz;
		public string data_BO;
		public string data_BZ;
		public string nazwa;
		public string domSez;
		public string maxNrInw;
		public string system_Wersja;
		public System.Nullable<bool> dSP;
		/// <summary>
		/// Writes take the operator from upr.Login in DajParametry, not from this field, so setting
		/// it has no effect on what is stored.
		/// </summary>
		public string oper;
		/// <summary>
		/// Dopisz and Modyfikuj store the server's GetDate() in this column; the value held here is
		/// not sent.
		/// </summary>
		public System.Nullable<DateTime> dataCzas;

		#region dostęp do bazy 
		/// <summary>
		/// Shared by every instance and static method; until SetBaza runs, any query here throws
		/// NullReferenceException.
		/// </summary>
		private static DostepBd baza;
		public static void SetBaza(DostepBd baza1) { baza = baza1; }
		#endregion

		#region obsługa uprawnień
		/// <summary>
		/// Read only by DajParametry and Usun for the login; it must be set before any write.
		/// </summary>
		private static Uprawnienia upr;
		public static void SetUprawnienia(Uprawnienia upr1) { upr = upr1; }
		#endregion

		#region constructor
		/// <summary>
		/// Chains to the parameterless constructor, then overwrites all its defaults, so a null
		/// argument stays null here.
		/// </summary>
		public AMParZentenor
		(
			System.Nullable<int> okres_obrot,
			System.Nullable<int> rOK,
			System.Nullable<int> mIES,
			System.Nullable<int> dlugNrInw,
			System.Nullable<bool> numNrInw,
			string wzorNrInw,
			System.Nullable<bool> kRSTwNrInw,
			System.Nullable<bool> nrInwUniq,
			System.Nullable<bool> liczAM,
			System.Nullable<bool> rachBilPod,
			System.Nullable<bool> wNP,
			System.Nullable<bool> sezon,
			System.Nullable<bool> metodaDeg,
			System.Nullable<bool> metodaInd,
			System.Nullable<bool> kontrahFK,
			string rDAKTH,
			string rOAKTH,
			string rPAKTH,
			System.Nullable<int> lpDz,
			System.Nullable<bool> wprowBO,
			string dzInw,
			System.Nullable<bool> dzPrzec,
			string dz1,
			string dz2,
			string dz3,
			System.Nullable<decimal> granica_WP,
			System.Nullable<int> granica_Mies,
			System.Nullable<decimal> wspPodwSpec,
			System.Nullable<decimal> maxWspPodw,
			System.Nullable<decimal> minWspPowd,
			System.Nullable<bool> autodoFK,
			System.Nullable<bool> autoPrzerz,
			string data_BO,
			string data_BZ,
			string nazwa,
			string domSez,
			string maxNrInw,
			string system_Wersja,
			System.Nullable<bool> dSP,
			string oper,
			System.Nullable<DateTime> dataCzas
		)
			: this()
		{
			this.okres_obrot = okres_obrot;
			this.rOK = rOK;
			this.mIES = mIES;
			this.dlugNrInw = dlugNrInw;
			this.numNrInw = numNrInw;
			this.wzorNrInw = wzorNrInw;
			this.kRSTwNrInw = kRSTwNrInw;
			this.nrInwUniq = nrInwUniq;
			this.liczAM = liczAM;
			this.rachBilPod = rachBilPod;
			this.wNP = wNP;
			this.sezon = sezon;
			this.metodaDeg = metodaDeg;
			this.metodaInd = metodaInd;
			this.kontrahFK = kontrahFK;
			this.rDAKTH = rDAKTH;
			this.rOAKTH = rOAKTH;
			this.rPAKTH = rPAKTH;
			this.lpDz = lpDz;
			this.wprowBO = wprowBO;
			this.dzInw = dzInw;
			this.dzPrzec = dzPrzec;
			this.dz1 = dz1;
			this.dz2 = dz2;
			this.dz3 = dz3;
			this.granica_WP = granica_WP;
			this.granica_Mies = granica_Mies;
			this.wspPodwSpec = wspPodwSpec;
			this.maxWspPodw = maxWspPodw;
			this.minWspPowd = minWspPowd;
			this.autodoFK = autodoFK;
			this.autoPrzerz = autoPrzerz;
			this.data_BO = data_BO;
			this.data_BZ = data_BZ;
			this.nazwa = nazwa;
			this.domSez = domSez;
			this.maxNrInw = maxNrInw;
			this.system_Wersja = system_Wersja;
			this.dSP = dSP;
			this.oper = oper;
			this.dataCzas = dataCzas;
		}
		/// <summary>
		/// Defaults are 0, false, "" and DateTime.MinValue rather than null; DataRow2AMParZentenor
		/// relies on this, so a column that fails to parse keeps these values.
		/// </summary>
		public AMParZentenor()
		{
			this.okres_obrot = 0;
			this.rOK = 0;
			this.mIES = 0;
			this.dlugNrInw = 0;
			this.numNrInw = false;
			this.wzorNrInw = "";
			this.kRSTwNrInw = false;
			this.nrInwUniq = false;
			this.liczAM = false;
			this.rachBilPod = false;
			this.wNP = false;
			this.sezon = false;
			this.metodaDeg = false;
			this.metodaInd = false;
			this.kontrahFK = false;
			this.rDAKTH = "";
			this.rOAKTH = "";
			this.rPAKTH = "";
			this.lpDz = 0;
			this.wprowBO = false;
			this.dzInw = "";
			this.dzPrzec = false;
			this.dz1 = "";
			this.dz2 = "";
			this.dz3 = "";
			this.granica_WP = 0m;
			this.granica_Mies = 0;
			this.wspPodwSpec = 0m;
			this.maxWspPodw = 0m;
			this.minWspPowd = 0m;
			this.autodoFK = false;
			this.autoPrzerz = false;
			this.data_BO = "";
			this.data_BZ = "";
			this.nazwa = "";
			this.domSez = "";
			this.maxNrInw = "";
			this.system_Wersja = "";
			this.dSP = false;
			this.oper = "";
			this.dataCzas = DateTime.MinValue;
		}
		#endregion

		#region static int SzukajPozWDT(AMParZentenor obj, DataTable dt)
		/// <summary>
		/// Returns the index of the first row whose "Okres_obrot" text equals the key's text, or -1
		/// when obj is null or nothing matches. DataTable column lookup ignores case, so tables
		/// from DajWszystko, whose column is named okres_obrot, also work.
		/// </summary>
		public static int SzukajPozWDT(AMParZentenor obj, DataTable dt)
		{
			if (obj != null)
			{
				int poz = 0;
				while ((poz < dt.Rows.Count) && (dt.Rows[poz]["Okres_obrot"].ToString() != obj.okres_obrot.ToString())) poz++;
				// The loop ends with poz equal to Rows.Count only when no row matched; an empty
				// table gives -1 at once.
				if (poz == dt.Rows.Count)
					return -1;
				else
					return poz;
			}
			else
				return -1;
		}
		#endregion

		#region static AMParZentenor SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt)
		/// <summary>
		/// Linear scan for the first row whose named column, as text, equals wartKolumny; e.g.
		/// ("Nazwa", "X", dt) returns the first row named X converted to an object.
		/// </summary>
		public static AMParZentenor SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt)
		{
			try
			{
				int poz = 0;
				while ((poz < dt.Rows.Count) && (dt.Rows[poz][nazwaKolumny].ToString() != wartKolumny)) poz++;
				if (poz == dt.Rows.Count)
					return null;
				else
					return DataRow2AMParZentenor(dt.Rows[poz]);
			}
			catch
			{
				// A missing column, a null table or a failed conversion all end here, so callers
				// cannot tell them apart from "not found".
				return null;
			}
		}
		#endregion

		#region I_PobierzObiekt
		public IKlasaDziedzinowa I_PobierzObiekt(string klucz)
		{
			return null;
		}
		#endregion
		#region I_SprawdzPoprawnosc
		public bool I_SprawdzPoprawnosc(string klucz)
		{
			return false;
		}
		#endregion
		#region I_PobierzOpis
		public string I_PobierzOpis(string klucz)
		{
			return "";
		}
		#endregion
		#region I_DajKlucz
		public string I_DajKlucz()
		{
			return "";
		}
		#endregion

		#region static int DajRokZentenor()
		/// <summary>
		/// The query sorts by key descending, so row 0 holds the highest period; with no rows the
		/// method returns 0. Because it uses select *, the column keeps its dotted name and
		/// DataRow2AMParZentenor reads it through that branch.
		/// </summary>
		public static int DajRokZentenor()
		{
			DataTable tab = baza.PolDajDT_DA("select * from AMParZentenor order by [okres_obrot.] desc");
			int rok = 0;
			if (tab.Rows.Count > 0)
				rok = DataRow2AMParZentenor(tab.Rows[0]).okres_obrot.Value;
			return rok;
		}
		#endregion

		#region static int DajMiesZentenor()
		/// <summary>
		/// Same query and ordering as DajRokZentenor, but returns MIES of the newest period, or 0
		/// for an empty table.
		/// </summary>
		public static int DajMiesZentenor()
		{
			DataTable tab = baza.PolDajDT_DA("select * from AMParZentenor order by [okres_obrot.] desc");
			int mies = 0;
			if (tab.Rows.Count > 0)
				mies = DataRow2AMParZentenor(tab.Rows[0]).mIES.Value;
			return mies;
		}
		#endregion

		#region static AMParZentenor DajOstatni()
		/// <summary>
		/// Returns the whole newest row as an object, or null when the table is empty.
		/// </summary>
		public static AMParZentenor DajOstatni()
		{
			DataTable tab = baza.PolDajDT_DA("select * from AMParZentenor order by [okres_obrot.] desc");
			AMParZentenor obj = null;
			if (tab.Rows.Count > 0)
				obj = DataRow2AMParZentenor(tab.Rows[0]);
			return obj;
		}
		#endregion

		#region static DataSet DajWszystko(DataSet ds)
		public static System.Data.DataSet DajWszystko(System.Data.DataSet ds)
		{
			// This gives the columns aliases that match the field names, and the key column is
			// named okres_obrot without the dot. DataRow2AMParZentenor also accepts the aliased
			// key and version column names, so SzukajPozWDT and SzukajPozWDTPoKolumnie can
			// convert rows of this DataSet through DataRow2AMParZentenor.
			baza.PolDajDS_DA("select [Okres_obrot.] okres_obrot, rOK, mIES, dlugNrInw, numNrInw, wzorNrInw, kRSTwNrInw, nrInwUniq, liczAM, rachBilPod, wNP, sezon, metodaDeg, metodaInd, kontrahFK, rDAKTH, rOAKTH, rPAKTH, lpDz, wprowBO, dzInw, dzPrzec, dz1, dz2, dz3, granica_WP, granica_Mies, wspPodwSpec, maxWspPodw, minWspPowd, autodoFK, autoPrzerz, data_BO, data_BZ, nazwa, domSez, maxNrInw, [System/Wersja] system_Wersja, dSP, oper, dataCzas from AMParZentenor", "AMParZentenor", ds);
			// Setting the primary key lets callers use Rows.Find with a period number; it needs
			// the aliased name okres_obrot, since the dotted column does not exist in this table.
			ds.Tables["AMParZentenor"].PrimaryKey = new System.Data.DataColumn[] { ds.Tables["AMParZentenor"].Columns["okres_obrot"] };
			return ds;
		}
		#endregion

		#region static DataTable DajWszystkoRok(int pRokS)
		/// <summary>
		/// Returns the raw table with the database column names, holding the row for one period or
		/// no rows; the key is sent as Int32 with size 32.
		/// </summary>
		public static System.Data.DataTable DajWszystkoRok(int pRokS)
		{
			return baza.PolDajDT_DA("select * from AMParZentenor where [Okres_obrot.]=@0", pRokS
			, System.Data.DbType.Int32, 32);
		}
		#endregion

		#region static AMParZentenor DajObiekt(System.Nullable<int> okres_obrot)
		/// <summary>
		/// A null key is sent as DBNull with size 1; under standard SQL NULL comparison "= NULL"
		/// matches nothing, so the method then returns null.
		/// </summary>
		public static AMParZentenor DajObiekt(System.Nullable<int> okres_obrot)
		{
			DataTable tab = baza.PolDajDT_DA("select [Okres_obrot.], rOK, mIES, dlugNrInw, numNrInw, wzorNrInw, kRSTwNrInw, nrInwUniq, liczAM, rachBilPod, wNP, sezon, metodaDeg, metodaInd, kontrahFK, rDAKTH, rOAKTH, rPAKTH, lpDz, wprowBO, dzInw, dzPrzec, dz1, dz2, dz3, granica_WP, granica_Mies, wspPodwSpec, maxWspPodw, minWspPowd, autodoFK, autoPrzerz, data_BO, data_BZ, nazwa, domSez, maxNrInw, [System/Wersja], dSP, oper, dataCzas from AMParZentenor where [Okres_obrot.]=@0"
						, (object)okres_obrot ?? System.DBNull.Value
						, System.Data.DbType.Int32, okres_obrot.HasValue ? 4 : 1);
			// Only the first row is used; the key column makes more than one match unexpected.
			if (tab.Rows.Count == 0)
				return null;
			else return DataRow2AMParZentenor(tab.Rows[0]);
		}
		#endregion

		#region static bool CzyIstnieje(System.Nullable<int> okres_obrot)
		/// <summary>
		/// Counts rows with the key instead of loading them; a null key gives a count of 0 and so
		/// false under standard SQL NULL comparison.
		/// </summary>
		public static bool CzyIstnieje(System.Nullable<int> okres_obrot)
		{
			return baza.PolDajInt("select count(*) from AMParZentenor where [Okres_obrot.]=@0"
					, (object)okres_obrot ?? System.DBNull.Value
					, System.Data.DbType.Int32, okres_obrot.HasValue ? 4 : 1) > 0;
		}
		#endregion

		#region parametry zapisu
		// wartości pól @0..@39 w kolejności kolumn tabeli; operator jako ostatni
		private List<object> DajParametry()
		{
			// Each parameter is a triple of value, DbType and size, which gives 120 entries.
			// Nullable ints get size 4 or 1 when null, booleans size 1, and strings their length
			// or 1 when null, so "" goes with size 0. Decimals are wrapped in Infra.Bazy.Paczka
			// with two numbers and a size of 5.
			return new List<object>
			{
				(object)okres_obrot ?? System.DBNull.Value, System.Data.DbType.Int32, okres_obrot.HasValue ? 4 : 1,
				(object)rOK ?? System.DBNull.Value, System.Data.DbType.Int32, rOK.HasValue ? 4 : 1,
				(object)mIES ?? System.DBNull.Value, System.Data.DbType.Int32, mIES.HasValue ? 4 : 1,
				(object)dlugNrInw ?? System.DBNull.Value, System.Data.DbType.Int32, dlugNrInw.HasValue ? 4 : 1,
				(object)numNrInw ?? System.DBNull.Value, System.Data.DbType.Boolean, 1,
				(object)wzorNrInw ?? System.DBNull.Value, System.Data.DbType.AnsiString, wzorNrInw == null ? 1 : wzorNrInw.Length,
				(object)kRSTwNrInw ?? System.DBNull.Value, System.Data.DbType.Boolean, 1,
				(object)nrInwUniq ?? System.DBNull.Value, System.Data.DbType.Boolean, 1,
				(object)liczAM ?? System.DBNull.Value, System.Data.DbType.Boolean, 1,
				(object)rachBilPod ?? System.DBNull.Value, System.Data.DbType.Boolean, 1,
				(object)wNP ?? System.DBNull.Value, System.Data.DbType.Boolean, 1,
				(object)sezon ?? System.DBNull.Value, System.Data.DbType.Boolean, 1,
				(object)metodaDeg ?? System.DBNull.Value, System.Data.DbType.Boolean, 1,
				(object)metodaInd ?? System.DBNull.Value, System.Data.DbType.Boolean, 1,
				(object)kontrahFK ?? System.DBNull.Value, System.Data.DbType.Boolean, 1,
				(object)rDAKTH ?? System.DBNull.Value, System.Data.DbType.AnsiString, rDAKTH == null ? 1 : rDAKTH.Length,
				(object)rOAKTH ?? System.DBNull.Value, System.Data.DbType.AnsiString, rOAKTH == null ? 1 : rOAKTH.Length,
				(object)rPAKTH ?? System.DBNull.Value, System.Data.DbType.AnsiString, rPAKTH == null ? 1 : rPAKTH.Length,
				(object)lpDz ?? System.DBNull.Value, System.Data.DbType.Int32, lpDz.HasValue ? 4 : 1,
				(object)wprowBO ?? System.DBNull.Value, System.Data.DbType.Boolean, 1,
				(object)dzInw ?? System.DBNull.Value, System.Data.DbType.AnsiString, dzInw == null ? 1 : dzInw.Length,
				(object)dzPrzec ?? System.DBNull.Value, System.Data.DbType.Boolean, 1,
				(object)dz1 ?? System.DBNull.Value, System.Data.DbType.AnsiString, dz1 == null ? 1 : dz1.Length,
				(object)dz2 ?? System.DBNull.Value, System.Data.DbType.AnsiString, dz2 == null ? 1 : dz2.Length,
				(object)dz3 ?? System.DBNull.Value, System.Data.DbType.AnsiString, dz3 == null ? 1 : dz3.Length,
				new Infra.Bazy.Paczka((object)granica_WP ?? System.DBNull.Value, 7, 2), System.Data.DbType.Decimal, 5,
				(object)granica_Mies ?? System.DBNull.Value, System.Data.DbType.Int32, granica_Mies.HasValue ? 4 : 1,
				new Infra.Bazy.Paczka((object)wspPodwSpec ?? System.DBNull.Value, 4, 2), System.Data.DbType.Decimal, 5,
				new Infra.Bazy.Paczka((object)maxWspPodw ?? System.DBNull.Value, 4, 2), System.Data.DbType.Decimal, 5,
				new Infra.Bazy.Paczka((object)minWspPowd ?? System.DBNull.Value, 4, 2), System.Data.DbType.Decimal, 5,
				(object)autodoFK ?? System.DBNull.Value, System.Data.DbType.Boolean, 1,
				(object)autoPrzerz ?? System.DBNull.Value, System.Data.DbType.Boolean, 1,
				(object)data_BO ?? System.DBNull.Value, System.Data.DbType.AnsiString, data_BO == null ? 1 : data_BO.Length,
				(object)data_BZ ?? System.DBNull.Value, System.Data.DbType.AnsiString, data_BZ == null ? 1 : data_BZ.Length,
				(object)nazwa ?? System.DBNull.Value, System.Data.DbType.AnsiString, nazwa == null ? 1 : nazwa.Length,
				(object)domSez ?? System.DBNull.Value, System.Data.DbType.AnsiString, domSez == null ? 1 : domSez.Length,
				(object)maxNrInw ?? System.DBNull.Value, System.Data.DbType.AnsiString, maxNrInw == null ? 1 : maxNrInw.Length,
				(object)system_Wersja ?? System.DBNull.Value, System.Data.DbType.AnsiString, system_Wersja == null ? 1 : system_Wersja.Length,
				(object)dSP ?? System.DBNull.Value, System.Data.DbType.Boolean, 1,
				upr.Login, System.Data.DbType.AnsiString, upr.Login.Length
			};
		}
		#endregion

		#region Dopisz do bazy danych
		/// <summary>
		/// Inserts one row from the shared parameters, with DataCzas set by the server. It returns
		/// true once PolBezW returns and does not check the number of rows affected.
		/// </summary>
		public bool Dopisz()
		{
			baza.PolBezW("insert into AMParZentenor([Okres_obrot.], ROK, MIES, DlugNrInw, NumNrInw, WzorNrInw, KRSTwNrInw, NrInwUniq, LiczAM, RachBilPod, WNP, Sezon, MetodaDeg, MetodaInd, KontrahFK, RDAKTH, ROAKTH, RPAKTH, LpDz, WprowBO, DzInw, DzPrzec, Dz1, Dz2, Dz3, Granica_WP, Granica_Mies, WspPodwSpec, MaxWspPodw, MinWspPowd, AutodoFK, AutoPrzerz, Data_BO, Data_BZ, Nazwa, DomSez, MaxNrInw, [System/Wersja], DSP, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, @6, @7, @8, @9, @10, @11, @12, @13, @14, @15, @16, @17, @18, @19, @20, @21, @22, @23, @24, @25, @26, @27, @28, @29, @30, @31, @32, @33, @34, @35, @36, @37, @38, @39, GetDate())"
						, DajParametry().ToArray());
			return true;
		}
		#endregion

		#region Modyfikuj
		public bool Modyfikuj()
		{
			// A new list is built each call, so appending @40 does not affect later Dopisz calls.
			List<object> parametry = DajParametry();
			parametry.Add((object)okres_obrot ?? System.DBNull.Value);
			parametry.Add(System.Data.DbType.Int32);
			parametry.Add(okres_obrot.HasValue ? 4 : 1);
			baza.PolBezW("update AMParZentenor set [Okres_obrot.]=@0, ROK=@1, MIES=@2, DlugNrInw=@3, NumNrInw=@4, WzorNrInw=@5, KRSTwNrInw=@6, NrInwUniq=@7, LiczAM=@8, RachBilPod=@9, WNP=@10, Sezon=@11, MetodaDeg=@12, MetodaInd=@13, KontrahFK=@14, RDAKTH=@15, ROAKTH=@16, RPAKTH=@17, LpDz=@18, WprowBO=@19, DzInw=@20, DzPrzec=@21, Dz1=@22, Dz2=@23, Dz3=@24, Granica_WP=@25, Granica_Mies=@26, WspPodwSpec=@27, MaxWspPodw=@28, MinWspPowd=@29, AutodoFK=@30, AutoPrzerz=@31, Data_BO=@32, Data_BZ=@33, Nazwa=@34, DomSez=@35, MaxNrInw=@36, [System/Wersja]=@37, DSP=@38, Oper=@39, DataCzas=GetDate() where [Okres_obrot.]=@40"
						, parametry.ToArray());
			return true;
		}
		#endregion

		#region Usuń
		public bool Usun()
		{
			// The connection is opened before the transaction so that the update and the delete
			// below share it.
			baza.OtworzPolaczenie();
			// Commit, rollback and closing happen below only when this call returned true;
			// otherwise the transaction and the connection are left to the caller that owns them.
			bool TransBylaOtwarta = baza.OtworzTransakcje();
			// These assignments change only this object; Modyfikuj writes upr.Login and the server
			// time itself.
			oper = upr.Login;
			dataCzas = DateTime.Now;
			try
			{
				// The update runs first, so inside the same transaction the row carries the
				// deleting user's login and the current server time just before it is removed.
				Modyfikuj();
				baza.PolBezW("delete from AMParZentenor where [Okres_obrot.]=@0 "
						, (object)okres_obrot ?? System.DBNull.Value
						, System.Data.DbType.Int32, okres_obrot.HasValue ? 4 : 1
						);
				if (TransBylaOtwarta)
				{
					baza.ZamknijTransakcje(true);
					baza.ZamknijPolaczenie();
				}
			}
			catch (Exception ex)
			{
				// On any failure in the update or delete, the transaction this method opened is
				// rolled back and the connection closed before the exception is passed on.
				if (TransBylaOtwarta)
				{
					baza.ZamknijTransakcje(false);
					baza.ZamknijPolaczenie();
				}
				throw ex;
			}
			return true;
		}
		#endregion

		#region static AMParZentenor DataRow2AMParZentenor(DataRow dr)
		/// <summary>
		/// Every column is read in its own try block, so a missing column or a value that fails to
		/// parse leaves that field at its default (0, false, "" or MinValue). A NULL cell becomes
		/// null. Column names are looked up ignoring case, which lets aliased names such as rOK
		/// match "ROK".
		/// </summary>
		public static AMParZentenor DataRow2AMParZentenor(DataRow dr)
		{
			try
			{
				AMParZentenor tmpObj = new AMParZentenor();

				try
				{
					// Raw queries return the dotted column "Okres_obrot." and DajWszystko returns
					// the alias okres_obrot, so the name is picked by what the table actually
					// holds.
					string kolOkres = dr.Table.Columns.Contains("Okres_obrot.") ? "Okres_obrot." : "okres_obrot";
					// Parsing goes through text: a cell holding 2023 gives "2023", then int.Parse
					// yields 2023.
					tmpObj.okres_obrot = (dr.IsNull(kolOkres) ? null : new Nullable<int>(int.Parse(dr[kolOkres].ToString())));
				}
				catch { }
				try
				{
					tmpObj.rOK = (dr.IsNull("ROK") ? null : new Nullable<int>(int.Parse(dr["ROK"].ToString())));
				}
				catch { }
				try
				{
					tmpObj.mIES = (dr.IsNull("MIES") ? null : new Nullable<int>(int.Parse(dr["MIES"].ToString())));
				}
				catch { }
				try
				{
					tmpObj.dlugNrInw = (dr.IsNull("DlugNrInw") ? null : new Nullable<int>(int.Parse(dr["DlugNrInw"].ToString())));
				}
				catch { }
				try
				{
					// bool.ToString yields "True" or "False", which bool.Parse accepts; a cell of
					// another type, such as a 1 from a numeric column, would fail here and leave
					// false.
					tmpObj.numNrInw = (dr.IsNull("NumNrInw") ? null : new Nullable<bool>(bool.Parse(dr["NumNrInw"].ToString())));
				}
				catch { }
				try
				{
					tmpObj.wzorNrInw = (dr.IsNull("WzorNrInw") ? null : dr["WzorNrInw"].ToString());
				}
				catch { }
				try
				{
					tmpObj.kRSTwNrInw = (dr.IsNull("KRSTwNrInw") ? null : new Nullable<bool>(bool.Parse(dr["KRSTwNrInw"].ToString())));
				}
				catch { }
				try
				{
					tmpObj.nrInwUniq = (dr.IsNull("NrInwUniq") ? null : new Nullable<bool>(bool.Parse(dr["NrInwUniq"].ToString())));
				}
				catch { }
				try
				{
					tmpObj.liczAM = (dr.IsNull("LiczAM") ? null : new Nullable<bool>(bool.Parse(dr["LiczAM"].ToString())));
				}
				catch { }
				try
				{
					tmpObj.rachBilPod = (dr.IsNull("RachBilPod") ? null : new Nullable<bool>(bool.Parse(dr["RachBilPod"].ToString())));
				}
				catch { }
				try
				{
					tmpObj.wNP = (dr.IsNull("WNP") ? null : new Nullable<bool>(bool.Parse(dr["WNP"].ToString())));
				}
				catch { }
				try
				{
					tmpObj.sezon = (dr.IsNull("Sezon") ? null : new Nullable<bool>(bool.Parse(dr["Sezon"].ToString())));
				}
				catch { }
				try
				{
					tmpObj.metodaDeg = (dr.IsNull("MetodaDeg") ? null : new Nullable<bool>(bool.Parse(dr["MetodaDeg"].ToString())));
				}
				catch { }
				try
				{
					tmpObj.metodaInd = (dr.IsNull("MetodaInd") ? null : new Nullable<bool>(bool.Parse(dr["MetodaInd"].ToString())));
				}
				catch { }
				try
				{
					tmpObj.kontrahFK = (dr.IsNull("KontrahFK") ? null : new Nullable<bool>(bool.Parse(dr["KontrahFK"].ToString())));
				}
				catch { }
				try
				{
					tmpObj.rDAKTH = (dr.IsNull("RDAKTH") ? null : dr["RDAKTH"].ToString());
				}
				catch { }
				try
				{
					tmpObj.rOAKTH = (dr.IsNull("ROAKTH") ? null : dr["ROAKTH"].ToString());
				}
				catch { }
				try
				{
					tmpObj.rPAKTH = (dr.IsNull("RPAKTH") ? null : dr["RPAKTH"].ToString());
				}
				catch { }
				try
				{
					tmpObj.lpDz = (dr.IsNull("LpDz") ? null : new Nullable<int>(int.Parse(dr["LpDz"].ToString())));
				}
				catch { }
				try
				{
					tmpObj.wprowBO = (dr.IsNull("WprowBO") ? null : new Nullable<bool>(bool.Parse(dr["WprowBO"].ToString())));
				}
				catch { }
				try
				{
					tmpObj.dzInw = (dr.IsNull("DzInw") ? null : dr["DzInw"].ToString());
				}
				catch { }
				try
				{
					tmpObj.dzPrzec = (dr.IsNull("DzPrzec") ? null : new Nullable<bool>(bool.Parse(dr["DzPrzec"].ToString())));
				}
				catch { }
				try
				{
					tmpObj.dz1 = (dr.IsNull("Dz1") ? null : dr["Dz1"].ToString());
				}
				catch { }
				try
				{
					tmpObj.dz2 = (dr.IsNull("Dz2") ? null : dr["Dz2"].ToString());
				}
				catch { }
				try
				{
					tmpObj.dz3 = (dr.IsNull("Dz3") ? null : dr["Dz3"].ToString());
				}
				catch { }
				try
				{
					// decimal.Parse reads the text with the current culture, the same culture
					// ToString used to write it, so a value like 12,50 or 12.50 survives the round
					// trip.
					tmpObj.granica_WP = (dr.IsNull("Granica_WP") ? null : new Nullable<decimal>(decimal.Parse(dr["Granica_WP"].ToString())));
				}
				catch { }
				try
				{
					tmpObj.granica_Mies = (dr.IsNull("Granica_Mies") ? null : new Nullable<int>(int.Parse(dr["Granica_Mies"].ToString())));
				}
				catch { }
				try
				{
					tmpObj.wspPodwSpec = (dr.IsNull("WspPodwSpec") ? null : new Nullable<decimal>(decimal.Parse(dr["WspPodwSpec"].ToString())));
				}
				catch { }
				try
				{
					tmpObj.maxWspPodw = (dr.IsNull("MaxWspPodw") ? null : new Nullable<decimal>(decimal.Parse(dr["MaxWspPodw"].ToString())));
				}
				catch { }
				try
				{
					tmpObj.minWspPowd = (dr.IsNull("MinWspPowd") ? null : new Nullable<decimal>(decimal.Parse(dr["MinWspPowd"].ToString())));
				}
				catch { }
				try
				{
					tmpObj.autodoFK = (dr.IsNull("AutodoFK") ? null : new Nullable<bool>(bool.Parse(dr["AutodoFK"].ToString())));
				}
				catch { }
				try
				{
					tmpObj.autoPrzerz = (dr.IsNull("AutoPrzerz") ? null : new Nullable<bool>(bool.Parse(dr["AutoPrzerz"].ToString())));
				}
				catch { }
				try
				{
					tmpObj.data_BO = (dr.IsNull("Data_BO") ? null : dr["Data_BO"].ToString());
				}
				catch { }
				try
				{
					tmpObj.data_BZ = (dr.IsNull("Data_BZ") ? null : dr["Data_BZ"].ToString());
				}
				catch { }
				try
				{
					tmpObj.nazwa = (dr.IsNull("Nazwa") ? null : dr["Nazwa"].ToString());
				}
				catch { }
				try
				{
					tmpObj.domSez = (dr.IsNull("DomSez") ? null : dr["DomSez"].ToString());
				}
				catch { }
				try
				{
					tmpObj.maxNrInw = (dr.IsNull("MaxNrInw") ? null : dr["MaxNrInw"].ToString());
				}
				catch { }
				try
				{
					// As with the key, the version column is "System/Wersja" in raw queries and
					// system_Wersja in DajWszystko.
					string kolWersja = dr.Table.Columns.Contains("System/Wersja") ? "System/Wersja" : "system_Wersja";
					tmpObj.system_Wersja = (dr.IsNull(kolWersja) ? null : dr[kolWersja].ToString());
				}
				catch { }
				try
				{
					tmpObj.dSP = (dr.IsNull("DSP") ? null : new Nullable<bool>(bool.Parse(dr["DSP"].ToString())));
				}
				catch { }
				try
				{
					tmpObj.oper = (dr.IsNull("Oper") ? null : dr["Oper"].ToString());
				}
				catch { }
				try
				{
					// DateTime.Parse reads the text ToString produced from the stored date under
					// the current culture.
					tmpObj.dataCzas = (dr.IsNull("DataCzas") ? null : new Nullable<DateTime>(DateTime.Parse(dr["DataCzas"].ToString())));
				}
				catch { }
				// The outer catch returns null only if creating the object fails, since each
				// field's errors are already swallowed inside.
				return tmpObj;
			}
			catch { return null; }
		}
		#endregion
	}
}
