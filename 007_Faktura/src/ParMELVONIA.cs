/*
 * Moves the settings held in the paremat table between the database and ParMELVONIA objects, one
 * nullable field per column. All queries go through one static DostepBd that SetBaza stores, so
 * SetBaza must run before DajWszystko, DajObiekt, Dopisz or Modyfikuj. Reads take one of two
 * paths: DajObiekt fetches a single row and turns it into an object through DataRow2ParMELVONIA,
 * while DajWszystko fills a DataSet table and creates no objects. Dopisz inserts all fifty fields
 * as parameters, and Modyfikuj writes the same fifty fields with an update that has no row filter.
 * The IKlasaDziedzinowa members return fixed empty results.
 */
using System;
using System.Data;
using Infra.Bazy;
using Infra.Formy;
using Infra.Standardy;
using Infra;

namespace Faktura
{
	/// <summary>
	/// Each instance holds the values of one paremat row in public nullable fields. A null field
	/// stands for a database NULL, both when it is read and when it is written.
	/// </summary>
	[InitDb]
	[InitUpr]
	public class ParMELVONIA : IKlasaDziedzinowa
	{
		/// <summary>
		/// Shared by every static and instance method here and set only through SetBaza. Until
		/// SetBaza has run it is null, and any query method then throws NullReferenceException when
		/// it calls into it.
		/// </summary>
		private static DostepBd baza;

		/// <summary>
		/// Replaces the connection for the whole class, including objects that already exist. The
		/// argument is stored without a null check.
		/// </summary>
		public static void SetBaza (DostepBd baza1)
		{
			baza = baza1;
		}

		/// <summary>
		/// Defaults apply only through the parameterless constructor. DataRow2ParMELVONIA overwrites
		/// each field with null when its cell is null.
		/// </summary>
		public string system_wersja = "";
		/// <summary>
		/// The int? and bool? fields keep 0 and false here, so a new object differs from one loaded
		/// from a row whose cells are NULL.
		/// </summary>
		public int? rok = 0;
		public int? miesiac = 0;
		public bool? sprzedaz = false;
		public int? metodyWyc = 0;
		public int? dSyMat = 0;
		public bool? nSyMat = false;
		/// <summary>
		/// Strings, including this one, are sent as AnsiString with their own length as the
		/// parameter size, so their text is passed without padding or trimming.
		/// </summary>
		public string wSyMat = "";
		public int? dl1Czl = 0;
		public int? dl2Czl = 0;
		public int? dl3Czl = 0;
		public int? sWW = 0;
		public bool? min = false;
		public bool? max = false;
		public bool? wyrCenKaim = false;
		public bool? wyrCenKaZlec = false;
		public bool? cPA = false;
		public bool? hS_CN = false;
		public bool? kaimBranz = false;
		public bool? norma = false;
		public bool? gatunek = false;
		public bool? sklad = false;
		public bool? tranURK = false;
		public bool? kodKosz = false;
		public bool? stanKosz = false;
		/// <summary>
		/// The three char? fields hold one character each and are written as StringFixedLength with
		/// size 1. On read only the first character of the cell text is kept.
		/// </summary>
		public char? rDAKth = '\0';
		public char? rOAKth = '\0';
		public char? rPAKth = '\0';
		public bool? czytajMPK = false;
		public bool? czytajzlecpz = false;
		public bool? czytajzlecwz = false;
		public int? kontoMM1 = 0;
		public int? kontoMM2 = 0;
		/// <summary>
		/// This is the only long? field. It is written as Int64 with size 8, while the other
		/// numeric fields use Int32 with size 4.
		/// </summary>
		public long? kontoMM3 = 0;
		public bool? czytaj_Konto_MM = false;
		public bool? zD_StanKosz_MPK = false;
		public bool? zD_ZlecMPK = false;
		public bool? zD_Dowolne = false;
		public bool? zD_Puste = false;
		public bool? rozKoszDoFK = false;
		public bool? przecena = false;
		public bool? dokBezCen = false;
		public bool? wieleZdarzen = false;
		public bool? czyPodstDomyslSWW = false;
		public bool? logical_45 = false;
		public bool? logical_46 = false;
		public string data_1 = "";
		public string data_2 = "";
		public string data_3 = "";
		public string koment = "";

		/// <summary>
		/// Copies each argument into the field of the same name, in declaration order, with no
		/// checks, so null arguments become NULL columns when the object is saved. The argument
		/// order matches the column order used in the SQL below.
		/// </summary>
		public ParMELVONIA(string system_wersja, int? rok, int? miesiac, bool? sprzedaz, int? metodyWyc, int? dSyMat, bool? nSyMat, string wSyMat, int? dl1Czl, int? dl2Czl, int? dl3Czl, int? sWW, bool? min, bool? max, bool? wyrCenKaim, bool? wyrCenKaZlec, bool? cPA, bool? hS_CN, bool? kaimBranz, bool? norma, bool? gatunek, bool? sklad, bool? tranURK, bool? kodKosz, bool? stanKosz, char? rDAKth, char? rOAKth, char? rPAKth, bool? czytajMPK, bool? czytajzlecpz, bool? czytajzlecwz, int? kontoMM1, int? kontoMM2, long? kontoMM3, bool? czytaj_Konto_MM, bool? zD_StanKosz_MPK, bool? zD_ZlecMPK, bool? zD_Dowolne, bool? zD_Puste, bool? rozKoszDoFK, bool? przecena, bool? dokBezCen, bool? wieleZdarzen, bool? czyPodstDomyslSWW, bool? logical_45, bool? logical_46, string data_1, string data_2, string data_3, string koment)
		{
			this.system_wersja = system_wersja;
			this.rok = rok;
			this.miesiac = miesiac;
			this.sprzedaz = sprzedaz;
			this.metodyWyc = metodyWyc;
			this.dSyMat = dSyMat;
			this.nSyMat = nSyMat;
			this.wSyMat = wSyMat;
			this.dl1Czl = dl1Czl;
			this.dl2Czl = dl2Czl;
			this.dl3Czl = dl3Czl;
			this.sWW = sWW;
			this.min = min;
			this.max = max;
			this.wyrCenKaim = wyrCenKaim;
			this.wyrCenKaZlec = wyrCenKaZlec;
			this.cPA = cPA;
			this.hS_CN = hS_CN;
			this.kaimBranz = kaimBranz;
			this.norma = norma;
			this.gatunek = gatunek;
			this.sklad = sklad;
			this.tranURK = tranURK;
			this.kodKosz = kodKosz;
			this.stanKosz = stanKosz;
			this.rDAKth = rDAKth;
			this.rOAKth = rOAKth;
			this.rPAKth = rPAKth;
			this.czytajMPK = czytajMPK;
			this.czytajzlecpz = czytajzlecpz;
			this.czytajzlecwz = czytajzlecwz;
			this.kontoMM1 = kontoMM1;
			this.kontoMM2 = kontoMM2;
			this.kontoMM3 = kontoMM3;
			this.czytaj_Konto_MM = czytaj_Konto_MM;
			this.zD_StanKosz_MPK = zD_StanKosz_MPK;
			this.zD_ZlecMPK = zD_ZlecMPK;
			this.zD_Dowolne = zD_Dowolne;
			this.zD_Puste = zD_Puste;
			this.rozKoszDoFK = rozKoszDoFK;
			this.przecena = przecena;
			this.dokBezCen = dokBezCen;
			this.wieleZdarzen = wieleZdarzen;
			this.czyPodstDomyslSWW = czyPodstDomyslSWW;
			this.logical_45 = logical_45;
			this.logical_46 = logical_46;
			this.data_1 = data_1;
			this.data_2 = data_2;
			this.data_3 = data_3;
			this.koment = koment;
		}

		/// <summary>
		/// Leaves every field at its initializer default. DataRow2ParMELVONIA relies on this, so
		/// any column it cannot read keeps these values.
		/// </summary>
		public ParMELVONIA()
		{
		}

		/// <summary>
		/// Fills the table named "paremat" inside the given DataSet rather than building
		/// ParMELVONIA objects. The caller must pass a non-null DataSet.
		/// </summary>
		public static DataSet DajWszystko(DataSet ds)
		{
			// The column list matches DajObiekt and the write statements. Bracketed names such as
			// [system/wersja] and [koment.] come back as columns named without the brackets.
			baza.PolDajDS_DA ("select [system/wersja], rok, miesiac, sprzedaz, metodyWyc, dSyMat, nSyMat, wSyMat, dl1Czl, dl2Czl, dl3Czl, sWW, min, max, wyrCenKaim, wyrCenKaZlec, cPA, [hS/CN], kaimBranz, norma, gatunek, sklad, tranURK, kodKosz, stanKosz, rDAKth, rOAKth, rPAKth, czytajMPK, czytajzlecpz, czytajzlecwz, kontoMM1, kontoMM2, kontoMM3, czytaj_Konto_MM, zD_StanKosz_MPK, zD_ZlecMPK, zD_Dowolne, zD_Puste, rozKoszDoFK, przecena, dokBezCen, wieleZdarzen, czyPodstDomyslSWW, logical_45, logical_46, data_1, data_2, data_3, [koment.] from paremat","paremat",ds);
			// Setting an empty key array clears any primary key the fill may have set on the
			// table. If the fill created no "paremat" table, the indexer returns null and this
			// line throws.
			ds.Tables ["paremat"].PrimaryKey = new DataColumn[0];
			return ds;
		}

		/// <summary>
		/// Returns the first row returned by the query as an object, or null when the table has no
		/// rows. A maintainer should check the result for null before using it.
		/// </summary>
		public static ParMELVONIA DajObiekt()
		{
			// With top 1 and no ORDER BY, the query does not decide which row comes back when the
			// table holds several.
			DataTable dt = baza.PolDajDT_DA ("select top 1 [system/wersja], rok, miesiac, sprzedaz, metodyWyc, dSyMat, nSyMat, wSyMat, dl1Czl, dl2Czl, dl3Czl, sWW, min, max, wyrCenKaim, wyrCenKaZlec, cPA, [hS/CN], kaimBranz, norma, gatunek, sklad, tranURK, kodKosz, stanKosz, rDAKth, rOAKth, rPAKth, czytajMPK, czytajzlecpz, czytajzlecwz, kontoMM1, kontoMM2, kontoMM3, czytaj_Konto_MM, zD_StanKosz_MPK, zD_ZlecMPK, zD_Dowolne, zD_Puste, rozKoszDoFK, przecena, dokBezCen, wieleZdarzen, czyPodstDomyslSWW, logical_45, logical_46, data_1, data_2, data_3, [koment.] from paremat");
			ParMELVONIA e = null;
			// An empty result leaves e as null, and that null is what the caller receives.
			if (dt.Rows.Count > 0)
			{
				// Column names here are lower case, for example rok. DataRow2ParMELVONIA looks
				// them up as Rok, and DataTable name lookup falls back to case-insensitive
				// matching, so the lookup still finds them.
				e = DataRow2ParMELVONIA (dt.Rows [0]);
			}
			return e;
		}

		/// <summary>
		/// Inserts a new row from the current field values and returns true whenever PolBezW
		/// returns without throwing. Calling it twice on the same object adds two rows.
		/// </summary>
		public bool Dopisz ()
		{
			// After the SQL text the arguments come in triples: value, DbType and size. The
			// triples follow the same order as the placeholders @0 to @49, so a new column needs
			// its placeholder and its triple at the same position here and in Modyfikuj. A null
			// field is sent as DBNull.Value with size 1. For example, system_wersja "ABC" is sent
			// as AnsiString with size 3, and a null rok is sent as DBNull with size 1 instead of
			// 4.
			baza.PolBezW ("insert into paremat([System/wersja], Rok, Miesiac, Sprzedaz, MetodyWyc, DSyMat, NSyMat, WSyMat, Dl1Czl, Dl2Czl, Dl3Czl, SWW, Min, Max, WyrCenKaim, WyrCenKaZlec, CPA, [HS/CN], KaimBranz, Norma, Gatunek, Sklad, TranURK, KodKosz, StanKosz, RDAKth, ROAKth, RPAKth, CzytajMPK, czytajzlecpz, czytajzlecwz, KontoMM1, KontoMM2, KontoMM3, Czytaj_Konto_MM, ZD_StanKosz_MPK, ZD_ZlecMPK, ZD_Dowolne, ZD_Puste, RozKoszDoFK, Przecena, DokBezCen, WieleZdarzen, CzyPodstDomyslSWW, Logical_45, Logical_46, Data_1, Data_2, Data_3, [Koment.]) values (@0, @1, @2, @3, @4, @5, @6, @7, @8, @9, @10, @11, @12, @13, @14, @15, @16, @17, @18, @19, @20, @21, @22, @23, @24, @25, @26, @27, @28, @29, @30, @31, @32, @33, @34, @35, @36, @37, @38, @39, @40, @41, @42, @43, @44, @45, @46, @47, @48, @49)",system_wersja == null ? (object)DBNull.Value : (object)system_wersja
				, DbType.AnsiString, system_wersja == null ? 1 : system_wersja.Length
				, !rok.HasValue ? (object)DBNull.Value : (object)rok
				, DbType.Int32, !rok.HasValue ? 1 : 4
				, !miesiac.HasValue ? (object)DBNull.Value : (object)miesiac
				, DbType.Int32, !miesiac.HasValue ? 1 : 4
				, !sprzedaz.HasValue ? (object)DBNull.Value : (object)sprzedaz
				, DbType.Boolean, !sprzedaz.HasValue ? 1 : 1
				, !metodyWyc.HasValue ? (object)DBNull.Value : (object)metodyWyc
				, DbType.Int32, !metodyWyc.HasValue ? 1 : 4
				, !dSyMat.HasValue ? (object)DBNull.Value : (object)dSyMat
				, DbType.Int32, !dSyMat.HasValue ? 1 : 4
				, !nSyMat.HasValue ? (object)DBNull.Value : (object)nSyMat
				, DbType.Boolean, !nSyMat.HasValue ? 1 : 1
				, wSyMat == null ? (object)DBNull.Value : (object)wSyMat
				, DbType.AnsiString, wSyMat == null ? 1 : wSyMat.Length
				, !dl1Czl.HasValue ? (object)DBNull.Value : (object)dl1Czl
				, DbType.Int32, !dl1Czl.HasValue ? 1 : 4
				, !dl2Czl.HasValue ? (object)DBNull.Value : (object)dl2Czl
				, DbType.Int32, !dl2Czl.HasValue ? 1 : 4
				, !dl3Czl.HasValue ? (object)DBNull.Value : (object)dl3Czl
				, DbType.Int32, !dl3Czl.HasValue ? 1 : 4
				, !sWW.HasValue ? (object)DBNull.Value : (object)sWW
				, DbType.Int32, !sWW.HasValue ? 1 : 4
				, !min.HasValue ? (object)DBNull.Value : (object)min
				, DbType.Boolean, !min.HasValue ? 1 : 1
				, !max.HasValue ? (object)DBNull.Value : (object)max
				, DbType.Boolean, !max.HasValue ? 1 : 1
				, !wyrCenKaim.HasValue ? (object)DBNull.Value : (object)wyrCenKaim
				, DbType.Boolean, !wyrCenKaim.HasValue ? 1 : 1
				, !wyrCenKaZlec.HasValue ? (object)DBNull.Value : (object)wyrCenKaZlec
				, DbType.Boolean, !wyrCenKaZlec.HasValue ? 1 : 1
				, !cPA.HasValue ? (object)DBNull.Value : (object)cPA
				, DbType.Boolean, !cPA.HasValue ? 1 : 1
				, !hS_CN.HasValue ? (object)DBNull.Value : (object)hS_CN
				, DbType.Boolean, !hS_CN.HasValue ? 1 : 1
				, !kaimBranz.HasValue ? (object)DBNull.Value : (object)kaimBranz
				, DbType.Boolean, !kaimBranz.HasValue ? 1 : 1
				, !norma.HasValue ? (object)DBNull.Value : (object)norma
				, DbType.Boolean, !norma.HasValue ? 1 : 1
				, !gatunek.HasValue ? (object)DBNull.Value : (object)gatunek
				, DbType.Boolean, !gatunek.HasValue ? 1 : 1
				, !sklad.HasValue ? (object)DBNull.Value : (object)sklad
				, DbType.Boolean, !sklad.HasValue ? 1 : 1
				, !tranURK.HasValue ? (object)DBNull.Value : (object)tranURK
				, DbType.Boolean, !tranURK.HasValue ? 1 : 1
				, !kodKosz.HasValue ? (object)DBNull.Value : (object)kodKosz
				, DbType.Boolean, !kodKosz.HasValue ? 1 : 1
				, !stanKosz.HasValue ? (object)DBNull.Value : (object)stanKosz
				, DbType.Boolean, !stanKosz.HasValue ? 1 : 1
				, !rDAKth.HasValue ? (object)DBNull.Value : (object)rDAKth
				, DbType.StringFixedLength, !rDAKth.HasValue ? 1 : 1
				, !rOAKth.HasValue ? (object)DBNull.Value : (object)rOAKth
				, DbType.StringFixedLength, !rOAKth.HasValue ? 1 : 1
				, !rPAKth.HasValue ? (object)DBNull.Value : (object)rPAKth
				, DbType.StringFixedLength, !rPAKth.HasValue ? 1 : 1
				, !czytajMPK.HasValue ? (object)DBNull.Value : (object)czytajMPK
				, DbType.Boolean, !czytajMPK.HasValue ? 1 : 1
				, !czytajzlecpz.HasValue ? (object)DBNull.Value : (object)czytajzlecpz
				, DbType.Boolean, !czytajzlecpz.HasValue ? 1 : 1
				, !czytajzlecwz.HasValue ? (object)DBNull.Value : (object)czytajzlecwz
				, DbType.Boolean, !czytajzlecwz.HasValue ? 1 : 1
				, !kontoMM1.HasValue ? (object)DBNull.Value : (object)kontoMM1
				, DbType.Int32, !kontoMM1.HasValue ? 1 : 4
				, !kontoMM2.HasValue ? (object)DBNull.Value : (object)kontoMM2
				, DbType.Int32, !kontoMM2.HasValue ? 1 : 4
				, !kontoMM3.HasValue ? (object)DBNull.Value : (object)kontoMM3
				, DbType.Int64, !kontoMM3.HasValue ? 1 : 8
				, !czytaj_Konto_MM.HasValue ? (object)DBNull.Value : (object)czytaj_Konto_MM
				, DbType.Boolean, !czytaj_Konto_MM.HasValue ? 1 : 1
				, !zD_StanKosz_MPK.HasValue ? (object)DBNull.Value : (object)zD_StanKosz_MPK
				, DbType.Boolean, !zD_StanKosz_MPK.HasValue ? 1 : 1
				, !zD_ZlecMPK.HasValue ? (object)DBNull.Value : (object)zD_ZlecMPK
				, DbType.Boolean, !zD_ZlecMPK.HasValue ? 1 : 1
				, !zD_Dowolne.HasValue ? (object)DBNull.Value : (object)zD_Dowolne
				, DbType.Boolean, !zD_Dowolne.HasValue ? 1 : 1
				, !zD_Puste.HasValue ? (object)DBNull.Value : (object)zD_Puste
				, DbType.Boolean, !zD_Puste.HasValue ? 1 : 1
				, !rozKoszDoFK.HasValue ? (object)DBNull.Value : (object)rozKoszDoFK
				, DbType.Boolean, !rozKoszDoFK.HasValue ? 1 : 1
				, !przecena.HasValue ? (object)DBNull.Value : (object)przecena
				, DbType.Boolean, !przecena.HasValue ? 1 : 1
				, !dokBezCen.HasValue ? (object)DBNull.Value : (object)dokBezCen
				, DbType.Boolean, !dokBezCen.HasValue ? 1 : 1
				, !wieleZdarzen.HasValue ? (object)DBNull.Value : (object)wieleZdarzen
				, DbType.Boolean, !wieleZdarzen.HasValue ? 1 : 1
				, !czyPodstDomyslSWW.HasValue ? (object)DBNull.Value : (object)czyPodstDomyslSWW
				, DbType.Boolean, !czyPodstDomyslSWW.HasValue ? 1 : 1
				, !logical_45.HasValue ? (object)DBNull.Value : (object)logical_45
				, DbType.Boolean, !logical_45.HasValue ? 1 : 1
				, !logical_46.HasValue ? (object)DBNull.Value : (object)logical_46
				, DbType.Boolean, !logical_46.HasValue ? 1 : 1
				, data_1 == null ? (object)DBNull.Value : (object)data_1
				, DbType.AnsiString, data_1 == null ? 1 : data_1.Length
				, data_2 == null ? (object)DBNull.Value : (object)data_2
				, DbType.AnsiString, data_2 == null ? 1 : data_2.Length
				, data_3 == null ? (object)DBNull.Value : (object)data_3
				, DbType.AnsiString, data_3 == null ? 1 : data_3.Length
				, koment == null ? (object)DBNull.Value : (object)koment
				, DbType.AnsiString, koment == null ? 1 : koment.Length
			);
			// The result is fixed at true, so it says nothing about how many rows the insert
			// affected.
			return true;
		}

		/// <summary>
		/// Writes every field back into paremat with the same triple layout and order as Dopisz, so
		/// both methods must change together.
		/// </summary>
		public bool Modyfikuj ()
		{
			// The update has no WHERE clause, so it sets these fifty columns on each row of
			// paremat. On an empty table it changes nothing and the method still returns true.
			baza.PolBezW ("update paremat set [System/wersja]=@0, Rok=@1, Miesiac=@2, Sprzedaz=@3, MetodyWyc=@4, DSyMat=@5, NSyMat=@6, WSyMat=@7, Dl1Czl=@8, Dl2Czl=@9, Dl3Czl=@10, SWW=@11, Min=@12, Max=@13, WyrCenKaim=@14, WyrCenKaZlec=@15, CPA=@16, [HS/CN]=@17, KaimBranz=@18, Norma=@19, Gatunek=@20, Sklad=@21, TranURK=@22, KodKosz=@23, StanKosz=@24, RDAKth=@25, ROAKth=@26, RPAKth=@27, CzytajMPK=@28, czytajzlecpz=@29, czytajzlecwz=@30, KontoMM1=@31, KontoMM2=@32, KontoMM3=@33, Czytaj_Konto_MM=@34, ZD_StanKosz_MPK=@35, ZD_ZlecMPK=@36, ZD_Dowolne=@37, ZD_Puste=@38, RozKoszDoFK=@39, Przecena=@40, DokBezCen=@41, WieleZdarzen=@42, CzyPodstDomyslSWW=@43, Logical_45=@44, Logical_46=@45, Data_1=@46, Data_2=@47, Data_3=@48, [Koment.]=@49",system_wersja == null ? (object)DBNull.Value : (object)system_wersja
				, DbType.AnsiString, system_wersja == null ? 1 : system_wersja.Length
				, !rok.HasValue ? (object)DBNull.Value : (object)rok
				, DbType.Int32, !rok.HasValue ? 1 : 4
				, !miesiac.HasValue ? (object)DBNull.Value : (object)miesiac
				, DbType.Int32, !miesiac.HasValue ? 1 : 4
				, !sprzedaz.HasValue ? (object)DBNull.Value : (object)sprzedaz
				, DbType.Boolean, !sprzedaz.HasValue ? 1 : 1
				, !metodyWyc.HasValue ? (object)DBNull.Value : (object)metodyWyc
				, DbType.Int32, !metodyWyc.HasValue ? 1 : 4
				, !dSyMat.HasValue ? (object)DBNull.Value : (object)dSyMat
				, DbType.Int32, !dSyMat.HasValue ? 1 : 4
				, !nSyMat.HasValue ? (object)DBNull.Value : (object)nSyMat
				, DbType.Boolean, !nSyMat.HasValue ? 1 : 1
				, wSyMat == null ? (object)DBNull.Value : (object)wSyMat
				, DbType.AnsiString, wSyMat == null ? 1 : wSyMat.Length
				, !dl1Czl.HasValue ? (object)DBNull.Value : (object)dl1Czl
				, DbType.Int32, !dl1Czl.HasValue ? 1 : 4
				, !dl2Czl.HasValue ? (object)DBNull.Value : (object)dl2Czl
				, DbType.Int32, !dl2Czl.HasValue ? 1 : 4
				, !dl3Czl.HasValue ? (object)DBNull.Value : (object)dl3Czl
				, DbType.Int32, !dl3Czl.HasValue ? 1 : 4
				, !sWW.HasValue ? (object)DBNull.Value : (object)sWW
				, DbType.Int32, !sWW.HasValue ? 1 : 4
				, !min.HasValue ? (object)DBNull.Value : (object)min
				, DbType.Boolean, !min.HasValue ? 1 : 1
				, !max.HasValue ? (object)DBNull.Value : (object)max
				, DbType.Boolean, !max.HasValue ? 1 : 1
				, !wyrCenKaim.HasValue ? (object)DBNull.Value : (object)wyrCenKaim
				, DbType.Boolean, !wyrCenKaim.HasValue ? 1 : 1
				, !wyrCenKaZlec.HasValue ? (object)DBNull.Value : (object)wyrCenKaZlec
				, DbType.Boolean, !wyrCenKaZlec.HasValue ? 1 : 1
				, !cPA.HasValue ? (object)DBNull.Value : (object)cPA
				, DbType.Boolean, !cPA.HasValue ? 1 : 1
				, !hS_CN.HasValue ? (object)DBNull.Value : (object)hS_CN
				, DbType.Boolean, !hS_CN.HasValue ? 1 : 1
				, !kaimBranz.HasValue ? (object)DBNull.Value : (object)kaimBranz
				, DbType.Boolean, !kaimBranz.HasValue ? 1 : 1
				, !norma.HasValue ? (object)DBNull.Value : (object)norma
				, DbType.Boolean, !norma.HasValue ? 1 : 1
				, !gatunek.HasValue ? (object)DBNull.Value : (object)gatunek
				, DbType.Boolean, !gatunek.HasValue ? 1 : 1
				, !sklad.HasValue ? (object)DBNull.Value : (object)sklad
				, DbType.Boolean, !sklad.HasValue ? 1 : 1
				, !tranURK.HasValue ? (object)DBNull.Value : (object)tranURK
				, DbType.Boolean, !tranURK.HasValue ? 1 : 1
				, !kodKosz.HasValue ? (object)DBNull.Value : (object)kodKosz
				, DbType.Boolean, !kodKosz.HasValue ? 1 : 1
				, !stanKosz.HasValue ? (object)DBNull.Value : (object)stanKosz
				, DbType.Boolean, !stanKosz.HasValue ? 1 : 1
				, !rDAKth.HasValue ? (object)DBNull.Value : (object)rDAKth
				, DbType.StringFixedLength, !rDAKth.HasValue ? 1 : 1
				, !rOAKth.HasValue ? (object)DBNull.Value : (object)rOAKth
				, DbType.StringFixedLength, !rOAKth.HasValue ? 1 : 1
				, !rPAKth.HasValue ? (object)DBNull.Value : (object)rPAKth
				, DbType.StringFixedLength, !rPAKth.HasValue ? 1 : 1
				, !czytajMPK.HasValue ? (object)DBNull.Value : (object)czytajMPK
				, DbType.Boolean, !czytajMPK.HasValue ? 1 : 1
				, !czytajzlecpz.HasValue ? (object)DBNull.Value : (object)czytajzlecpz
				, DbType.Boolean, !czytajzlecpz.HasValue ? 1 : 1
				, !czytajzlecwz.HasValue ? (object)DBNull.Value : (object)czytajzlecwz
				, DbType.Boolean, !czytajzlecwz.HasValue ? 1 : 1
				, !kontoMM1.HasValue ? (object)DBNull.Value : (object)kontoMM1
				, DbType.Int32, !kontoMM1.HasValue ? 1 : 4
				, !kontoMM2.HasValue ? (object)DBNull.Value : (object)kontoMM2
				, DbType.Int32, !kontoMM2.HasValue ? 1 : 4
				, !kontoMM3.HasValue ? (object)DBNull.Value : (object)kontoMM3
				, DbType.Int64, !kontoMM3.HasValue ? 1 : 8
				, !czytaj_Konto_MM.HasValue ? (object)DBNull.Value : (object)czytaj_Konto_MM
				, DbType.Boolean, !czytaj_Konto_MM.HasValue ? 1 : 1
				, !zD_StanKosz_MPK.HasValue ? (object)DBNull.Value : (object)zD_StanKosz_MPK
				, DbType.Boolean, !zD_StanKosz_MPK.HasValue ? 1 : 1
				, !zD_ZlecMPK.HasValue ? (object)DBNull.Value : (object)zD_ZlecMPK
				, DbType.Boolean, !zD_ZlecMPK.HasValue ? 1 : 1
				, !zD_Dowolne.HasValue ? (object)DBNull.Value : (object)zD_Dowolne
				, DbType.Boolean, !zD_Dowolne.HasValue ? 1 : 1
				, !zD_Puste.HasValue ? (object)DBNull.Value : (object)zD_Puste
				, DbType.Boolean, !zD_Puste.HasValue ? 1 : 1
				, !rozKoszDoFK.HasValue ? (object)DBNull.Value : (object)rozKoszDoFK
				, DbType.Boolean, !rozKoszDoFK.HasValue ? 1 : 1
				, !przecena.HasValue ? (object)DBNull.Value : (object)przecena
				, DbType.Boolean, !przecena.HasValue ? 1 : 1
				, !dokBezCen.HasValue ? (object)DBNull.Value : (object)dokBezCen
				, DbType.Boolean, !dokBezCen.HasValue ? 1 : 1
				, !wieleZdarzen.HasValue ? (object)DBNull.Value : (object)wieleZdarzen
				, DbType.Boolean, !wieleZdarzen.HasValue ? 1 : 1
				, !czyPodstDomyslSWW.HasValue ? (object)DBNull.Value : (object)czyPodstDomyslSWW
				, DbType.Boolean, !czyPodstDomyslSWW.HasValue ? 1 : 1
				, !logical_45.HasValue ? (object)DBNull.Value : (object)logical_45
				, DbType.Boolean, !logical_45.HasValue ? 1 : 1
				, !logical_46.HasValue ? (object)DBNull.Value : (object)logical_46
				, DbType.Boolean, !logical_46.HasValue ? 1 : 1
				, data_1 == null ? (object)DBNull.Value : (object)data_1
				, DbType.AnsiString, data_1 == null ? 1 : data_1.Length
				, data_2 == null ? (object)DBNull.Value : (object)data_2
				, DbType.AnsiString, data_2 == null ? 1 : data_2.Length
				, data_3 == null ? (object)DBNull.Value : (object)data_3
				, DbType.AnsiString, data_3 == null ? 1 : data_3.Length
				, koment == null ? (object)DBNull.Value : (object)koment
				, DbType.AnsiString, koment == null ? 1 : koment.Length
			);
			// Returns true whenever PolBezW returns, whatever number of rows the update matched.
			return true;
		}

		/// <summary>
		/// Builds an object from a row read by the two select queries. Each column is read in its
		/// own try block, so a missing column or a value that does not parse leaves that field at
		/// its constructor default and reading continues with the next column.
		/// </summary>
		public static ParMELVONIA DataRow2ParMELVONIA (DataRow dr)
		{

			// Each field's exceptions are caught by its own empty catch, so this outer catch only
			// sees failures outside those blocks. A null dr therefore does not give null: every
			// inner try throws, every catch swallows the error, and an object holding only
			// defaults is returned.
			try
			{
				// The defaults from the parameterless constructor are the fallback values, for
				// example rok 0, sprzedaz false and system_wersja "".
				ParMELVONIA o = new ParMELVONIA();
				// A NULL cell sets the field to null. Any other value goes through ToString, so
				// the string is taken as the provider formats it.
				try { o.system_wersja = dr.IsNull("System/wersja") ? null : dr ["System/wersja"].ToString(); } catch { }
				// The integer is parsed from its text. A cell whose text is not a whole number, or
				// is beyond the Int32 range such as 3000000000, throws inside this try, and rok
				// keeps 0 and does not become null.
				try { o.rok = !dr.IsNull("Rok") ? int.Parse (dr ["Rok"].ToString()) : (int?)null; } catch { }
				try { o.miesiac = !dr.IsNull("Miesiac") ? int.Parse (dr ["Miesiac"].ToString()) : (int?)null; } catch { }
				// bool.Parse accepts "True" or "False" in any letter case, which is the text a
				// Boolean column gives. A cell stored as a number gives text like "1", which fails
				// to parse, so the field stays false.
				try { o.sprzedaz = !dr.IsNull("Sprzedaz") ? bool.Parse (dr ["Sprzedaz"].ToString()) : (bool?)null; } catch { }
				try { o.metodyWyc = !dr.IsNull("MetodyWyc") ? int.Parse (dr ["MetodyWyc"].ToString()) : (int?)null; } catch { }
				try { o.dSyMat = !dr.IsNull("DSyMat") ? int.Parse (dr ["DSyMat"].ToString()) : (int?)null; } catch { }
				try { o.nSyMat = !dr.IsNull("NSyMat") ? bool.Parse (dr ["NSyMat"].ToString()) : (bool?)null; } catch { }
				try { o.wSyMat = dr.IsNull("WSyMat") ? null : dr ["WSyMat"].ToString(); } catch { }
				try { o.dl1Czl = !dr.IsNull("Dl1Czl") ? int.Parse (dr ["Dl1Czl"].ToString()) : (int?)null; } catch { }
				try { o.dl2Czl = !dr.IsNull("Dl2Czl") ? int.Parse (dr ["Dl2Czl"].ToString()) : (int?)null; } catch { }
				try { o.dl3Czl = !dr.IsNull("Dl3Czl") ? int.Parse (dr ["Dl3Czl"].ToString()) : (int?)null; } catch { }
				try { o.sWW = !dr.IsNull("SWW") ? int.Parse (dr ["SWW"].ToString()) : (int?)null; } catch { }
				try { o.min = !dr.IsNull("Min") ? bool.Parse (dr ["Min"].ToString()) : (bool?)null; } catch { }
				try { o.max = !dr.IsNull("Max") ? bool.Parse (dr ["Max"].ToString()) : (bool?)null; } catch { }
				try { o.wyrCenKaim = !dr.IsNull("WyrCenKaim") ? bool.Parse (dr ["WyrCenKaim"].ToString()) : (bool?)null; } catch { }
				try { o.wyrCenKaZlec = !dr.IsNull("WyrCenKaZlec") ? bool.Parse (dr ["WyrCenKaZlec"].ToString()) : (bool?)null; } catch { }
				try { o.cPA = !dr.IsNull("CPA") ? bool.Parse (dr ["CPA"].ToString()) : (bool?)null; } catch { }
				// The column is named HS/CN without brackets, as the select's [hS/CN] produces.
				// Case-insensitive lookup bridges the difference in case.
				try { o.hS_CN = !dr.IsNull("HS/CN") ? bool.Parse (dr ["HS/CN"].ToString()) : (bool?)null; } catch { }
				try { o.kaimBranz = !dr.IsNull("KaimBranz") ? bool.Parse (dr ["KaimBranz"].ToString()) : (bool?)null; } catch { }
				try { o.norma = !dr.IsNull("Norma") ? bool.Parse (dr ["Norma"].ToString()) : (bool?)null; } catch { }
				try { o.gatunek = !dr.IsNull("Gatunek") ? bool.Parse (dr ["Gatunek"].ToString()) : (bool?)null; } catch { }
				try { o.sklad = !dr.IsNull("Sklad") ? bool.Parse (dr ["Sklad"].ToString()) : (bool?)null; } catch { }
				try { o.tranURK = !dr.IsNull("TranURK") ? bool.Parse (dr ["TranURK"].ToString()) : (bool?)null; } catch { }
				try { o.kodKosz = !dr.IsNull("KodKosz") ? bool.Parse (dr ["KodKosz"].ToString()) : (bool?)null; } catch { }
				try { o.stanKosz = !dr.IsNull("StanKosz") ? bool.Parse (dr ["StanKosz"].ToString()) : (bool?)null; } catch { }
				// Only the first character of the cell text is kept, so "AB" gives 'A'. If the
				// text has no characters, the indexer throws and the field keeps '\0'.
				try { o.rDAKth = !dr.IsNull("RDAKth") ? dr ["RDAKth"].ToString()[0] : (char?)null; } catch { }
				try { o.rOAKth = !dr.IsNull("ROAKth") ? dr ["ROAKth"].ToString()[0] : (char?)null; } catch { }
				try { o.rPAKth = !dr.IsNull("RPAKth") ? dr ["RPAKth"].ToString()[0] : (char?)null; } catch { }
				try { o.czytajMPK = !dr.IsNull("CzytajMPK") ? bool.Parse (dr ["CzytajMPK"].ToString()) : (bool?)null; } catch { }
				try { o.czytajzlecpz = !dr.IsNull("czytajzlecpz") ? bool.Parse (dr ["czytajzlecpz"].ToString()) : (bool?)null; } catch { }
				try { o.czytajzlecwz = !dr.IsNull("czytajzlecwz") ? bool.Parse (dr ["czytajzlecwz"].ToString()) : (bool?)null; } catch { }
				try { o.kontoMM1 = !dr.IsNull("KontoMM1") ? int.Parse (dr ["KontoMM1"].ToString()) : (int?)null; } catch { }
				try { o.kontoMM2 = !dr.IsNull("KontoMM2") ? int.Parse (dr ["KontoMM2"].ToString()) : (int?)null; } catch { }
				// It is parsed as long to match the Int64 the write methods send. A value beyond
				// the long range leaves the field at 0.
				try { o.kontoMM3 = !dr.IsNull("KontoMM3") ? long.Parse (dr ["KontoMM3"].ToString()) : (long?)null; } catch { }
				try { o.czytaj_Konto_MM = !dr.IsNull("Czytaj_Konto_MM") ? bool.Parse (dr ["Czytaj_Konto_MM"].ToString()) : (bool?)null; } catch { }
				try { o.zD_StanKosz_MPK = !dr.IsNull("ZD_StanKosz_MPK") ? bool.Parse (dr ["ZD_StanKosz_MPK"].ToString()) : (bool?)null; } catch { }
				try { o.zD_ZlecMPK = !dr.IsNull("ZD_ZlecMPK") ? bool.Parse (dr ["ZD_ZlecMPK"].ToString()) : (bool?)null; } catch { }
				try { o.zD_Dowolne = !dr.IsNull("ZD_Dowolne") ? bool.Parse (dr ["ZD_Dowolne"].ToString()) : (bool?)null; } catch { }
				try { o.zD_Puste = !dr.IsNull("ZD_Puste") ? bool.Parse (dr ["ZD_Puste"].ToString()) : (bool?)null; } catch { }
				try { o.rozKoszDoFK = !dr.IsNull("RozKoszDoFK") ? bool.Parse (dr ["RozKoszDoFK"].ToString()) : (bool?)null; } catch { }
				try { o.przecena = !dr.IsNull("Przecena") ? bool.Parse (dr ["Przecena"].ToString()) : (bool?)null; } catch { }
				try { o.dokBezCen = !dr.IsNull("DokBezCen") ? bool.Parse (dr ["DokBezCen"].ToString()) : (bool?)null; } catch { }
				try { o.wieleZdarzen = !dr.IsNull("WieleZdarzen") ? bool.Parse (dr ["WieleZdarzen"].ToString()) : (bool?)null; } catch { }
				try { o.czyPodstDomyslSWW = !dr.IsNull("CzyPodstDomyslSWW") ? bool.Parse (dr ["CzyPodstDomyslSWW"].ToString()) : (bool?)null; } catch { }
				try { o.logical_45 = !dr.IsNull("Logical_45") ? bool.Parse (dr ["Logical_45"].ToString()) : (bool?)null; } catch { }
				try { o.logical_46 = !dr.IsNull("Logical_46") ? bool.Parse (dr ["Logical_46"].ToString()) : (bool?)null; } catch { }
				try { o.data_1 = dr.IsNull("Data_1") ? null : dr ["Data_1"].ToString(); } catch { }
				try { o.data_2 = dr.IsNull("Data_2") ? null : dr ["Data_2"].ToString(); } catch { }
				try { o.data_3 = dr.IsNull("Data_3") ? null : dr ["Data_3"].ToString(); } catch { }
				// The column name includes the trailing dot, as the select's [koment.] returns it.
				try { o.koment = dr.IsNull("Koment.") ? null : dr ["Koment."].ToString(); } catch { }
				// This is reached after all fifty reads, whether or not any of them failed, so the
				// caller cannot tell a fully read row from one that fell back to defaults.
				return o;
			}
			catch
			{
				// It returns null only if building the object itself fails. Callers such as
				// DajObiekt pass this result through unchanged.
				return null;
			}

		}

		/// <summary>
		/// This IKlasaDziedzinowa lookup returns null for any key, including null, so nothing can
		/// be fetched by key through the interface for this type.
		/// </summary>
		public IKlasaDziedzinowa I_PobierzObiekt(string klucz)
		{
			return null;
		}

		/// <summary>
		/// It returns false for every key, so a validity check through the interface never accepts
		/// a key for this type.
		/// </summary>
		public bool I_SprawdzPoprawnosc(string klucz)
		{
			return false;
		}

		/// <summary>
		/// The description is always the empty string, whatever key is passed.
		/// </summary>
		public string I_PobierzOpis(string klucz)
		{
			return "";
		}

		/// <summary>
		/// Every instance reports the same empty key, so the key cannot tell two objects apart.
		/// </summary>
		public string I_DajKlucz()
		{
			return "";
		}
	}
}
