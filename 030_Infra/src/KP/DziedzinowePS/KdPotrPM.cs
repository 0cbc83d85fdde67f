/*
 * Maps rows of the kdpotrpm table to KdPotrPM objects and back. Static methods load the whole
 * table, fetch or test one row by LpZapisu, search an already loaded DataTable, list rows not yet
 * on a list, and bulk-clear list assignments. Instance methods insert, update or delete the row
 * that matches the object's current fields. Every method reaches the database through the static
 * baza field, and every write takes the login from the static upr field, so SetBaza and
 * SetUprawnienia must run before any data method. DataRow2KdPotrPM is the shared row-to-object
 * converter used by the read and search paths.
 */
using System;
using System.Data;
using Infra.Bazy;
using Infra.Bezpieczenstwo;
using System.Linq;


namespace Infra.KP.DziedzinowePS
{
	#region klasa KdPotrPM
	/// <summary>
	/// One instance holds one kdpotrpm row, with one field per column in the same order as the SQL
	/// column lists below. lpZapisu is the key that every single-row read, update and delete
	/// filters on.
	/// </summary>
	[Formy.InitDb]
	[Formy.InitUpr]
	public class KdPotrPM : Infra.Standardy.IKlasaDziedzinowa
	{
	/// <summary>
	/// Record key. DajObiekt, CzyIstnieje, Modyfikuj, Usun and SzukajPozWDT all match on this
	/// value. A null here is sent as DBNull, and under standard SQL null comparison it matches no
	/// row.
	/// </summary>
	public System.Int64? lpZapisu;
	public System.Int32? rok;
	public System.Int32? nrDyspozycji;
	public System.Int32? nrEwid;
	public System.String nrUmowyPM;
	public System.String celPozyczkiPodstawowy;
	public System.String nazwiskoImie;
	/// <summary>
	/// The three amounts and n1..n5 are written wrapped in Paczka with the arguments 14 and 2 and
	/// DbType.Decimal. On read they are parsed back from the column's text.
	/// </summary>
	public System.Decimal? kwotaRaty;
	public System.String skl_KwotaRaty;
	public System.Decimal? kwotaOdsetek;
	public System.String skl_KwotaOdsetek;
	public System.Decimal? kwotaSkladki;
	public System.String skl_KwotaSkladki;
	public System.Int32? zD2_LpRaty;
	/// <summary>
	/// RokObrach, MiesiacObrach and NrListy are reset to 0 by the two Wycofaj methods.
	/// DajObiektyRokNrDyspNrEwidBezNrListy selects rows whose NrListy is 0.
	/// </summary>
	public System.Int32? rokObrach;
	public System.Int32? miesiacObrach;
	public System.Int32? nrListy;
	/// <summary>
	/// Kept as a string, not a DateTime. The Wycofaj methods blank it to an empty string rather
	/// than NULL.
	/// </summary>
	public System.String dataListyPlac;
	public System.String operatorPlac;
	public System.String nrParyFK;
	/// <summary>
	/// a1..a5 are single characters. They are written as StringFixedLength with size 1 and read
	/// back as the first character of the column text.
	/// </summary>
	public System.Char? a1;
	public System.Char? a2;
	public System.Char? a3;
	public System.Char? a4;
	public System.Char? a5;
	public System.String a5_1;
	public System.String a5_2;
	public System.String a5_3;
	public System.String a5_4;
	public System.String a5_5;
	public System.String k1;
	public System.String k2;
	public System.String k3;
	/// <summary>
	/// l1..l5 are read with Boolean.Parse on the column text. A bit column yields "True" or
	/// "False", which parses; any other text leaves the field null.
	/// </summary>
	public System.Boolean? l1;
	public System.Boolean? l2;
	public System.Boolean? l3;
	public System.Boolean? l4;
	public System.Boolean? l5;
	/// <summary>
	/// d1..d5 are plain strings in this class; nothing here parses them as dates.
	/// </summary>
	public System.String d1;
	public System.String d2;
	public System.String d3;
	public System.String d4;
	public System.String d5;
	public System.Decimal? n1;
	public System.Decimal? n2;
	public System.Decimal? n3;
	public System.Decimal? n4;
	public System.Decimal? n5;
	public System.String a30_1;
	public System.String a30_2;
	public System.String a50;
	/// <summary>
	/// Neither write method reads this field: Dopisz and Modyfikuj always send upr.Login for Oper.
	/// It only reflects the database after a row is read back.
	/// </summary>
	public System.String oper;
	/// <summary>
	/// Never sent to the database. Writes stamp DataCzas with the server's GetDate(), so this value
	/// only mirrors what was last read or set locally.
	/// </summary>
	public System.DateTime? dataCzas;
	/// <summary>
	/// Shared by all instances and all static methods. It stays null until SetBaza runs, and any
	/// data method called before that throws NullReferenceException.
	/// </summary>
	static Infra.Bazy.DostepBd baza;
	/// <summary>
	/// Source of the login written to Oper by Dopisz and Modyfikuj. It must be set through
	/// SetUprawnienia before any write, or upr.Login throws.
	/// </summary>
	static Infra.Bezpieczenstwo.Uprawnienia upr;
		/// <summary>
		/// Replaces the connection object for every KdPotrPM in the process, not just one instance.
		/// </summary>
		public static void SetBaza(Infra.Bazy.DostepBd baza1) {baza = baza1;}
		
		public static void SetUprawnienia(Infra.Bezpieczenstwo.Uprawnienia upr1) {upr = upr1;}
		
		/// <summary>
		/// Copies each argument into the field of the same name. Callers must pass values in the
		/// exact field order, because neighbouring parameters share types (for example the many
		/// string and decimal slots) and a swap would compile silently.
		/// </summary>
		public KdPotrPM(System.Int64? lpZapisu, System.Int32? rok, System.Int32? nrDyspozycji, System.Int32? nrEwid, System.String nrUmowyPM, System.String celPozyczkiPodstawowy, System.String nazwiskoImie, System.Decimal? kwotaRaty, System.String skl_KwotaRaty, System.Decimal? kwotaOdsetek, System.String skl_KwotaOdsetek, System.Decimal? kwotaSkladki, System.String skl_KwotaSkladki, System.Int32? zD2_LpRaty, System.Int32? rokObrach, System.Int32? miesiacObrach, System.Int32? nrListy, System.String dataListyPlac, System.String operatorPlac, System.String nrParyFK, System.Char? a1, System.Char? a2, System.Char? a3, System.Char? a4, System.Char? a5, System.String a5_1, System.String a5_2, System.String a5_3, System.String a5_4, System.String a5_5, System.String k1, System.String k2, System.String k3, System.Boolean? l1, System.Boolean? l2, System.Boolean? l3, System.Boolean? l4, System.Boolean? l5, System.String d1, System.String d2, System.String d3, System.String d4, System.String d5, System.Decimal? n1, System.Decimal? n2, System.Decimal? n3, System.Decimal? n4, System.Decimal? n5, System.String a30_1, System.String a30_2, System.String a50, System.String oper, System.DateTime? dataCzas)
		{
			this.lpZapisu = lpZapisu;
			this.rok = rok;
			this.nrDyspozycji = nrDyspozycji;
			this.nrEwid = nrEwid;
			this.nrUmowyPM = nrUmowyPM;
			this.celPozyczkiPodstawowy = celPozyczkiPodstawowy;
			this.nazwiskoImie = nazwiskoImie;
			this.kwotaRaty = kwotaRaty;
			this.skl_KwotaRaty = skl_KwotaRaty;
			this.kwotaOdsetek = kwotaOdsetek;
			this.skl_KwotaOdsetek = skl_KwotaOdsetek;
			this.kwotaSkladki = kwotaSkladki;
			this.skl_KwotaSkladki = skl_KwotaSkladki;
			this.zD2_LpRaty = zD2_LpRaty;
			this.rokObrach = rokObrach;
			this.miesiacObrach = miesiacObrach;
			this.nrListy = nrListy;
			this.dataListyPlac = dataListyPlac;
			this.operatorPlac = operatorPlac;
			this.nrParyFK = nrParyFK;
			this.a1 = a1;
			this.a2 = a2;
			this.a3 = a3;
			this.a4 = a4;
			this.a5 = a5;
			this.a5_1 = a5_1;
			this.a5_2 = a5_2;
			this.a5_3 = a5_3;
			this.a5_4 = a5_4;
			this.a5_5 = a5_5;
			this.k1 = k1;
			this.k2 = k2;
			this.k3 = k3;
			this.l1 = l1;
			this.l2 = l2;
			this.l3 = l3;
			this.l4 = l4;
			this.l5 = l5;
			this.d1 = d1;
			this.d2 = d2;
			this.d3 = d3;
			this.d4 = d4;
			this.d5 = d5;
			this.n1 = n1;
			this.n2 = n2;
			this.n3 = n3;
			this.n4 = n4;
			this.n5 = n5;
			this.a30_1 = a30_1;
			this.a30_2 = a30_2;
			this.a50 = a50;
			this.oper = oper;
			this.dataCzas = dataCzas;
		}
		
		/// <summary>
		/// Leaves every field null. DataRow2KdPotrPM uses it and then fills fields one by one.
		/// </summary>
		public KdPotrPM() {}
		
		#region metody dostepowe i obrobki danych
		
		#region DajWszystko
		
		/// <summary>
		/// Fills (or adds to) the table named "KdPotrPM" in the caller's DataSet with every row and
		/// all listed columns, then returns the same DataSet. ds must not be null, because the
		/// method indexes its Tables collection directly.
		/// </summary>
		public static System.Data.DataSet DajWszystko(System.Data.DataSet ds)
		{
			baza.PolDajDS_DA("select lpZapisu, rok, nrDyspozycji, nrEwid, nrUmowyPM, celPozyczkiPodstawowy, nazwiskoImie, kwotaRaty, skl_KwotaRaty, kwotaOdsetek, skl_KwotaOdsetek, kwotaSkladki, skl_KwotaSkladki, zD2_LpRaty, rokObrach, miesiacObrach, nrListy, dataListyPlac, operatorPlac, nrParyFK, a1, a2, a3, a4, a5, a5_1, a5_2, a5_3, a5_4, a5_5, k1, k2, k3, l1, l2, l3, l4, l5, d1, d2, d3, d4, d5, n1, n2, n3, n4, n5, a30_1, a30_2, a50, oper, dataCzas from kdpotrpm", "KdPotrPM", ds);
			// Makes LpZapisu the primary key so callers can use Rows.Find on it. The column lookup
			// succeeds despite the lower-case "lpZapisu" alias because DataColumnCollection falls
			// back to a case-insensitive match. ADO.NET throws here if the loaded key values
			// contain nulls or duplicates.
			ds.Tables["KdPotrPM"].PrimaryKey = new DataColumn[] { ds.Tables["KdPotrPM"].Columns["LpZapisu"] };
			return ds;
		}
		
		#endregion DajWszystko
		
		#region DajObiekt
		
		/// <summary>
		/// Returns the row with the given key as an object, or null when no row matches. Each query
		/// parameter is passed as a value, DbType and size triple; the size is 8 for an Int64 and 1
		/// when the value is null.
		/// </summary>
		public static KdPotrPM DajObiekt(System.Int64? lpZapisu)
		{
			System.Data.DataTable dt = baza.PolDajDT_DA("select lpZapisu, rok, nrDyspozycji, nrEwid, nrUmowyPM, celPozyczkiPodstawowy, nazwiskoImie, kwotaRaty, skl_KwotaRaty, kwotaOdsetek, skl_KwotaOdsetek, kwotaSkladki, skl_KwotaSkladki, zD2_LpRaty, rokObrach, miesiacObrach, nrListy, dataListyPlac, operatorPlac, nrParyFK, a1, a2, a3, a4, a5, a5_1, a5_2, a5_3, a5_4, a5_5, k1, k2, k3, l1, l2, l3, l4, l5, d1, d2, d3, d4, d5, n1, n2, n3, n4, n5, a30_1, a30_2, a50, oper, dataCzas from kdpotrpm where LpZapisu=@0", 
															lpZapisu==null?(object)(DBNull.Value):lpZapisu
															, System.Data.DbType.Int64, (lpZapisu == null?1:8)
															);
			KdPotrPM x = null;
			// Only the first row is used. The result can still be null if DataRow2KdPotrPM fails
			// as a whole.
			if(dt.Rows.Count > 0) x = DataRow2KdPotrPM(dt.Rows[0]);
			return x;
		}
		
		#endregion DajObiekt
		
		#region CzyIstnieje
		
		/// <summary>
		/// Counts matching rows and casts the count to int. It reports true for one or more
		/// matches, so a duplicated key still counts as existing.
		/// </summary>
		public static bool CzyIstnieje(System.Int64? lpZapisu)
		{
			return (int)(baza.PolDajInt("select count(*) from kdpotrpm where LpZapisu=@0", 
				lpZapisu==null?(object)(DBNull.Value):lpZapisu
				, System.Data.DbType.Int64, (lpZapisu == null?1:8)
				)) > 0;
		}
		
		#endregion CzyIstnieje
		
		#region Dopisz
		
		public bool Dopisz()
		{
			// Strings go as AnsiString with their current length as the size; for example, "AB/12"
			// is sent with size 5, and null becomes DBNull with size 1. Oper takes upr.Login as
			// @51, and DataCzas is filled by the server's GetDate(), not by the dataCzas field.
			baza.PolBezW(@"insert into kdpotrpm(LpZapisu, Rok, NrDyspozycji, NrEwid, NrUmowyPM, CelPozyczkiPodstawowy, NazwiskoImie, KwotaRaty, Skl_KwotaRaty, KwotaOdsetek, Skl_KwotaOdsetek, KwotaSkladki, Skl_KwotaSkladki, ZD2_LpRaty, RokObrach, MiesiacObrach, NrListy, DataListyPlac, OperatorPlac, NrParyFK, A1, A2, A3, A4, A5, A5_1, A5_2, A5_3, A5_4, A5_5, K1, K2, K3, L1, L2, L3, L4, L5, D1, D2, D3, D4, D5, N1, N2, N3, N4, N5, A30_1, A30_2, A50, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, @6, @7, @8, @9, @10, @11, @12, @13, @14, @15, @16, @17, @18, @19, @20, @21, @22, @23, @24, @25, @26, @27, @28, @29, @30, @31, @32, @33, @34, @35, @36, @37, @38, @39, @40, @41, @42, @43, @44, @45, @46, @47, @48, @49, @50, @51, GetDate())", 
				lpZapisu==null?(object)(DBNull.Value):lpZapisu, System.Data.DbType.Int64, (lpZapisu == null?1:8), 
				rok==null?(object)(DBNull.Value):rok, System.Data.DbType.Int32, (rok == null?1:4), 
				nrDyspozycji==null?(object)(DBNull.Value):nrDyspozycji, System.Data.DbType.Int32, (nrDyspozycji == null?1:4), 
				nrEwid==null?(object)(DBNull.Value):nrEwid, System.Data.DbType.Int32, (nrEwid == null?1:4), 
				nrUmowyPM!=null?nrUmowyPM:(object)(DBNull.Value), System.Data.DbType.AnsiString, (nrUmowyPM == null?1:nrUmowyPM.Length), 
				celPozyczkiPodstawowy!=null?celPozyczkiPodstawowy:(object)(DBNull.Value), System.Data.DbType.AnsiString, (celPozyczkiPodstawowy == null?1:celPozyczkiPodstawowy.Length), 
				nazwiskoImie!=null?nazwiskoImie:(object)(DBNull.Value), System.Data.DbType.AnsiString, (nazwiskoImie == null?1:nazwiskoImie.Length), 
				new Paczka(kwotaRaty==null?(object)(DBNull.Value):kwotaRaty, 14, 2), System.Data.DbType.Decimal, 5, 
				skl_KwotaRaty!=null?skl_KwotaRaty:(object)(DBNull.Value), System.Data.DbType.AnsiString, (skl_KwotaRaty == null?1:skl_KwotaRaty.Length), 
				new Paczka(kwotaOdsetek==null?(object)(DBNull.Value):kwotaOdsetek, 14, 2), System.Data.DbType.Decimal, 5, 
				skl_KwotaOdsetek!=null?skl_KwotaOdsetek:(object)(DBNull.Value), System.Data.DbType.AnsiString, (skl_KwotaOdsetek == null?1:skl_KwotaOdsetek.Length), 
				new Paczka(kwotaSkladki==null?(object)(DBNull.Value):kwotaSkladki, 14, 2), System.Data.DbType.Decimal, 5, 
				skl_KwotaSkladki!=null?skl_KwotaSkladki:(object)(DBNull.Value), System.Data.DbType.AnsiString, (skl_KwotaSkladki == null?1:skl_KwotaSkladki.Length), 
				zD2_LpRaty==null?(object)(DBNull.Value):zD2_LpRaty, System.Data.DbType.Int32, (zD2_LpRaty == null?1:4), 
				rokObrach==null?(object)(DBNull.Value):rokObrach, System.Data.DbType.Int32, (rokObrach == null?1:4), 
				miesiacObrach==null?(object)(DBNull.Value):miesiacObrach, System.Data.DbType.Int32, (miesiacObrach == null?1:4), 
				nrListy==null?(object)(DBNull.Value):nrListy, System.Data.DbType.Int32, (nrListy == null?1:4), 
				dataListyPlac!=null?dataListyPlac:(object)(DBNull.Value), System.Data.DbType.AnsiString, (dataListyPlac == null?1:dataListyPlac.Length), 
				operatorPlac!=null?operatorPlac:(object)(DBNull.Value), System.Data.DbType.AnsiString, (operatorPlac == null?1:operatorPlac.Length), 
				nrParyFK!=null?nrParyFK:(object)(DBNull.Value), System.Data.DbType.AnsiString, (nrParyFK == null?1:nrParyFK.Length), 
				a1==null?(object)(DBNull.Value):a1, System.Data.DbType.StringFixedLength, (a1 == null?1:1), 
				a2==null?(object)(DBNull.Value):a2, System.Data.DbType.StringFixedLength, (a2 == null?1:1), 
				a3==null?(object)(DBNull.Value):a3, System.Data.DbType.StringFixedLength, (a3 == null?1:1), 
				a4==null?(object)(DBNull.Value):a4, System.Data.DbType.StringFixedLength, (a4 == null?1:1), 
				a5==null?(object)(DBNull.Value):a5, System.Data.DbType.StringFixedLength, (a5 == null?1:1), 
				a5_1!=null?a5_1:(object)(DBNull.Value), System.Data.DbType.AnsiString, (a5_1 == null?1:a5_1.Length), 
				a5_2!=null?a5_2:(object)(DBNull.Value), System.Data.DbType.AnsiString, (a5_2 == null?1:a5_2.Length), 
				a5_3!=null?a5_3:(object)(DBNull.Value), System.Data.DbType.AnsiString, (a5_3 == null?1:a5_3.Length), 
				a5_4!=null?a5_4:(object)(DBNull.Value), System.Data.DbType.AnsiString, (a5_4 == null?1:a5_4.Length), 
				a5_5!=null?a5_5:(object)(DBNull.Value), System.Data.DbType.AnsiString, (a5_5 == null?1:a5_5.Length), 
				k1!=null?k1:(object)(DBNull.Value), System.Data.DbType.AnsiString, (k1 == null?1:k1.Length), 
				k2!=null?k2:(object)(DBNull.Value), System.Data.DbType.AnsiString, (k2 == null?1:k2.Length), 
				k3!=null?k3:(object)(DBNull.Value), System.Data.DbType.AnsiString, (k3 == null?1:k3.Length), 
				l1==null?(object)(DBNull.Value):l1, System.Data.DbType.Boolean, (l1 == null?1:1), 
				l2==null?(object)(DBNull.Value):l2, System.Data.DbType.Boolean, (l2 == null?1:1), 
				l3==null?(object)(DBNull.Value):l3, System.Data.DbType.Boolean, (l3 == null?1:1), 
				l4==null?(object)(DBNull.Value):l4, System.Data.DbType.Boolean, (l4 == null?1:1), 
				l5==null?(object)(DBNull.Value):l5, System.Data.DbType.Boolean, (l5 == null?1:1), 
				d1!=null?d1:(object)(DBNull.Value), System.Data.DbType.AnsiString, (d1 == null?1:d1.Length), 
				d2!=null?d2:(object)(DBNull.Value), System.Data.DbType.AnsiString, (d2 == null?1:d2.Length), 
				d3!=null?d3:(object)(DBNull.Value), System.Data.DbType.AnsiString, (d3 == null?1:d3.Length), 
				d4!=null?d4:(object)(DBNull.Value), System.Data.DbType.AnsiString, (d4 == null?1:d4.Length), 
				d5!=null?d5:(object)(DBNull.Value), System.Data.DbType.AnsiString, (d5 == null?1:d5.Length), 
				new Paczka(n1==null?(object)(DBNull.Value):n1, 14, 2), System.Data.DbType.Decimal, 5, 
				new Paczka(n2==null?(object)(DBNull.Value):n2, 14, 2), System.Data.DbType.Decimal, 5, 
				new Paczka(n3==null?(object)(DBNull.Value):n3, 14, 2), System.Data.DbType.Decimal, 5, 
				new Paczka(n4==null?(object)(DBNull.Value):n4, 14, 2), System.Data.DbType.Decimal, 5, 
				new Paczka(n5==null?(object)(DBNull.Value):n5, 14, 2), System.Data.DbType.Decimal, 5, 
				a30_1!=null?a30_1:(object)(DBNull.Value), System.Data.DbType.AnsiString, (a30_1 == null?1:a30_1.Length), 
				a30_2!=null?a30_2:(object)(DBNull.Value), System.Data.DbType.AnsiString, (a30_2 == null?1:a30_2.Length), 
				a50!=null?a50:(object)(DBNull.Value), System.Data.DbType.AnsiString, (a50 == null?1:a50.Length), 
				upr.Login, System.Data.DbType.AnsiString, upr.Login.Length
			);
			// Always true; any failure can only surface as an exception from PolBezW.
			return true;
		}
		
		#endregion Dopisz
		
		#region Modyfikuj
		
		public bool Modyfikuj()
		{
			// Oper is stamped with upr.Login (@51) and DataCzas with GetDate(). This update is how
			// Usun records who deleted the row and when before removing it.
			baza.PolBezW(@"update kdpotrpm set LpZapisu=@0, Rok=@1, NrDyspozycji=@2, NrEwid=@3, NrUmowyPM=@4, CelPozyczkiPodstawowy=@5, NazwiskoImie=@6, KwotaRaty=@7, Skl_KwotaRaty=@8, KwotaOdsetek=@9, Skl_KwotaOdsetek=@10, KwotaSkladki=@11, Skl_KwotaSkladki=@12, ZD2_LpRaty=@13, RokObrach=@14, MiesiacObrach=@15, NrListy=@16, DataListyPlac=@17, OperatorPlac=@18, NrParyFK=@19, A1=@20, A2=@21, A3=@22, A4=@23, A5=@24, A5_1=@25, A5_2=@26, A5_3=@27, A5_4=@28, A5_5=@29, K1=@30, K2=@31, K3=@32, L1=@33, L2=@34, L3=@35, L4=@36, L5=@37, D1=@38, D2=@39, D3=@40, D4=@41, D5=@42, N1=@43, N2=@44, N3=@45, N4=@46, N5=@47, A30_1=@48, A30_2=@49, A50=@50, Oper=@51, DataCzas=GetDate() where LpZapisu=@52", 
				lpZapisu==null?(object)(DBNull.Value):lpZapisu, System.Data.DbType.Int64, (lpZapisu == null?1:8), 
				rok==null?(object)(DBNull.Value):rok, System.Data.DbType.Int32, (rok == null?1:4), 
				nrDyspozycji==null?(object)(DBNull.Value):nrDyspozycji, System.Data.DbType.Int32, (nrDyspozycji == null?1:4), 
				nrEwid==null?(object)(DBNull.Value):nrEwid, System.Data.DbType.Int32, (nrEwid == null?1:4), 
				nrUmowyPM!=null?nrUmowyPM:(object)(DBNull.Value), System.Data.DbType.AnsiString, (nrUmowyPM == null?1:nrUmowyPM.Length), 
				celPozyczkiPodstawowy!=null?celPozyczkiPodstawowy:(object)(DBNull.Value), System.Data.DbType.AnsiString, (celPozyczkiPodstawowy == null?1:celPozyczkiPodstawowy.Length), 
				nazwiskoImie!=null?nazwiskoImie:(object)(DBNull.Value), System.Data.DbType.AnsiString, (nazwiskoImie == null?1:nazwiskoImie.Length), 
				new Paczka(kwotaRaty==null?(object)(DBNull.Value):kwotaRaty, 14, 2), System.Data.DbType.Decimal, 5, 
				skl_KwotaRaty!=null?skl_KwotaRaty:(object)(DBNull.Value), System.Data.DbType.AnsiString, (skl_KwotaRaty == null?1:skl_KwotaRaty.Length), 
				new Paczka(kwotaOdsetek==null?(object)(DBNull.Value):kwotaOdsetek, 14, 2), System.Data.DbType.Decimal, 5, 
				skl_KwotaOdsetek!=null?skl_KwotaOdsetek:(object)(DBNull.Value), System.Data.DbType.AnsiString, (skl_KwotaOdsetek == null?1:skl_KwotaOdsetek.Length), 
				new Paczka(kwotaSkladki==null?(object)(DBNull.Value):kwotaSkladki, 14, 2), System.Data.DbType.Decimal, 5, 
				skl_KwotaSkladki!=null?skl_KwotaSkladki:(object)(DBNull.Value), System.Data.DbType.AnsiString, (skl_KwotaSkladki == null?1:skl_KwotaSkladki.Length), 
				zD2_LpRaty==null?(object)(DBNull.Value):zD2_LpRaty, System.Data.DbType.Int32, (zD2_LpRaty == null?1:4), 
				rokObrach==null?(object)(DBNull.Value):rokObrach, System.Data.DbType.Int32, (rokObrach == null?1:4), 
				miesiacObrach==null?(object)(DBNull.Value):miesiacObrach, System.Data.DbType.Int32, (miesiacObrach == null?1:4), 
				nrListy==null?(object)(DBNull.Value):nrListy, System.Data.DbType.Int32, (nrListy == null?1:4), 
				dataListyPlac!=null?dataListyPlac:(object)(DBNull.Value), System.Data.DbType.AnsiString, (dataListyPlac == null?1:dataListyPlac.Length), 
				operatorPlac!=null?operatorPlac:(object)(DBNull.Value), System.Data.DbType.AnsiString, (operatorPlac == null?1:operatorPlac.Length), 
				nrParyFK!=null?nrParyFK:(object)(DBNull.Value), System.Data.DbType.AnsiString, (nrParyFK == null?1:nrParyFK.Length), 
				a1==null?(object)(DBNull.Value):a1, System.Data.DbType.StringFixedLength, (a1 == null?1:1), 
				a2==null?(object)(DBNull.Value):a2, System.Data.DbType.StringFixedLength, (a2 == null?1:1), 
				a3==null?(object)(DBNull.Value):a3, System.Data.DbType.StringFixedLength, (a3 == null?1:1), 
				a4==null?(object)(DBNull.Value):a4, System.Data.DbType.StringFixedLength, (a4 == null?1:1), 
				a5==null?(object)(DBNull.Value):a5, System.Data.DbType.StringFixedLength, (a5 == null?1:1), 
				a5_1!=null?a5_1:(object)(DBNull.Value), System.Data.DbType.AnsiString, (a5_1 == null?1:a5_1.Length), 
				a5_2!=null?a5_2:(object)(DBNull.Value), System.Data.DbType.AnsiString, (a5_2 == null?1:a5_2.Length), 
				a5_3!=null?a5_3:(object)(DBNull.Value), System.Data.DbType.AnsiString, (a5_3 == null?1:a5_3.Length), 
				a5_4!=null?a5_4:(object)(DBNull.Value), System.Data.DbType.AnsiString, (a5_4 == null?1:a5_4.Length), 
				a5_5!=null?a5_5:(object)(DBNull.Value), System.Data.DbType.AnsiString, (a5_5 == null?1:a5_5.Length), 
				k1!=null?k1:(object)(DBNull.Value), System.Data.DbType.AnsiString, (k1 == null?1:k1.Length), 
				k2!=null?k2:(object)(DBNull.Value), System.Data.DbType.AnsiString, (k2 == null?1:k2.Length), 
				k3!=null?k3:(object)(DBNull.Value), System.Data.DbType.AnsiString, (k3 == null?1:k3.Length), 
				l1==null?(object)(DBNull.Value):l1, System.Data.DbType.Boolean, (l1 == null?1:1), 
				l2==null?(object)(DBNull.Value):l2, System.Data.DbType.Boolean, (l2 == null?1:1), 
				l3==null?(object)(DBNull.Value):l3, System.Data.DbType.Boolean, (l3 == null?1:1), 
				l4==null?(object)(DBNull.Value):l4, System.Data.DbType.Boolean, (l4 == null?1:1), 
				l5==null?(object)(DBNull.Value):l5, System.Data.DbType.Boolean, (l5 == null?1:1), 
				d1!=null?d1:(object)(DBNull.Value), System.Data.DbType.AnsiString, (d1 == null?1:d1.Length), 
				d2!=null?d2:(object)(DBNull.Value), System.Data.DbType.AnsiString, (d2 == null?1:d2.Length), 
				d3!=null?d3:(object)(DBNull.Value), System.Data.DbType.AnsiString, (d3 == null?1:d3.Length), 
				d4!=null?d4:(object)(DBNull.Value), System.Data.DbType.AnsiString, (d4 == null?1:d4.Length), 
				d5!=null?d5:(object)(DBNull.Value), System.Data.DbType.AnsiString, (d5 == null?1:d5.Length), 
				new Paczka(n1==null?(object)(DBNull.Value):n1, 14, 2), System.Data.DbType.Decimal, 5, 
				new Paczka(n2==null?(object)(DBNull.Value):n2, 14, 2), System.Data.DbType.Decimal, 5, 
				new Paczka(n3==null?(object)(DBNull.Value):n3, 14, 2), System.Data.DbType.Decimal, 5, 
				new Paczka(n4==null?(object)(DBNull.Value):n4, 14, 2), System.Data.DbType.Decimal, 5, 
				new Paczka(n5==null?(object)(DBNull.Value):n5, 14, 2), System.Data.DbType.Decimal, 5, 
				a30_1!=null?a30_1:(object)(DBNull.Value), System.Data.DbType.AnsiString, (a30_1 == null?1:a30_1.Length), 
				a30_2!=null?a30_2:(object)(DBNull.Value), System.Data.DbType.AnsiString, (a30_2 == null?1:a30_2.Length), 
				a50!=null?a50:(object)(DBNull.Value), System.Data.DbType.AnsiString, (a50 == null?1:a50.Length), 
				upr.Login, System.Data.DbType.AnsiString, upr.Login.Length, 
				lpZapisu==null?(object)(DBNull.Value):lpZapisu, System.Data.DbType.Int64, (lpZapisu == null?1:8)
			);
			// Returns true even when the WHERE clause matched zero rows.
			return true;
		}
		
		#endregion Modyfikuj
		
		#region Usun
		
		/// <summary>
		/// Deletes the current row inside a transaction. The row is first rewritten through
		/// Modyfikuj, so Oper and DataCzas hold the deleting user and time at the moment of
		/// removal, and the delete follows in the same transaction.
		/// </summary>
		public bool Usun()
		{
			baza.OtworzPolaczenie();
			// Commit or rollback and closing the connection happen here only when OtworzTransakcje
			// returned true. When it returns false, this method leaves both the transaction and
			// the connection open.
			bool zalogowany = baza.OtworzTransakcje();
			
			// These assignments change only the in-memory object. Modyfikuj sends upr.Login and
			// GetDate() regardless of these fields.
			oper = upr.Login;
			dataCzas = DateTime.Now;
			try {
			// If this update or the following delete throws, control jumps to the catch, which
			// rolls back both statements together when zalogowany is set.
			this.Modyfikuj();
			
			baza.PolBezW("delete from kdpotrpm where LpZapisu=@0 ",
						 lpZapisu==null?(object)(DBNull.Value):lpZapisu, System.Data.DbType.Int64, (lpZapisu == null?1:8));
			
			// Commits the update and delete as one unit, then closes the connection that was
			// opened at the top.
			if(zalogowany == true)
				{ baza.ZamknijTransakcje(true); baza.ZamknijPolaczenie(); }
			}
			catch (Exception e) 
				{ 
				// Rolls back so the audit update does not persist without the delete, then closes
				// the connection.
				if (zalogowany == true)
					{ baza.ZamknijTransakcje(false); baza.ZamknijPolaczenie();}
					// Rethrows the same exception object after cleanup, so callers still see the
					// failure rather than a false result.
					throw e;
				}
			// Reached only when no exception escaped; the method never returns false.
			return true;
		}
		
		#endregion Usun
		
		#region DataRowToObiekt
		
		/// <summary>
		/// Builds an object from a row by reading each column by name. Every field has its own
		/// try/catch, so a missing column or unparsable value leaves just that field null and the
		/// rest still load. The outer catch returns null for anything that escapes those blocks.
		/// </summary>
		public static KdPotrPM DataRow2KdPotrPM(System.Data.DataRow dr)
		{
			try
			{
			KdPotrPM x = new KdPotrPM();
			// Numbers are parsed from the column's ToString text. Both ToString and Parse use the
			// current culture, so the round trip stays consistent within one culture setting.
			try { x.lpZapisu = (dr.IsNull("LpZapisu")?(System.Int64?)(null):Int64.Parse(dr["LpZapisu"].ToString()));  } catch{}
			try { x.rok = (dr.IsNull("Rok")?(System.Int32?)(null):Int32.Parse(dr["Rok"].ToString()));  } catch{}
			try { x.nrDyspozycji = (dr.IsNull("NrDyspozycji")?(System.Int32?)(null):Int32.Parse(dr["NrDyspozycji"].ToString()));  } catch{}
			try { x.nrEwid = (dr.IsNull("NrEwid")?(System.Int32?)(null):Int32.Parse(dr["NrEwid"].ToString()));  } catch{}
			try { x.nrUmowyPM = dr.IsNull("NrUmowyPM")?(System.String)(null):dr["NrUmowyPM"].ToString();  } catch{}
			try { x.celPozyczkiPodstawowy = dr.IsNull("CelPozyczkiPodstawowy")?(System.String)(null):dr["CelPozyczkiPodstawowy"].ToString();  } catch{}
			try { x.nazwiskoImie = dr.IsNull("NazwiskoImie")?(System.String)(null):dr["NazwiskoImie"].ToString();  } catch{}
			try { x.kwotaRaty = (dr.IsNull("KwotaRaty")?(System.Decimal?)(null):Decimal.Parse(dr["KwotaRaty"].ToString()));  } catch{}
			try { x.skl_KwotaRaty = dr.IsNull("Skl_KwotaRaty")?(System.String)(null):dr["Skl_KwotaRaty"].ToString();  } catch{}
			try { x.kwotaOdsetek = (dr.IsNull("KwotaOdsetek")?(System.Decimal?)(null):Decimal.Parse(dr["KwotaOdsetek"].ToString()));  } catch{}
			try { x.skl_KwotaOdsetek = dr.IsNull("Skl_KwotaOdsetek")?(System.String)(null):dr["Skl_KwotaOdsetek"].ToString();  } catch{}
			try { x.kwotaSkladki = (dr.IsNull("KwotaSkladki")?(System.Decimal?)(null):Decimal.Parse(dr["KwotaSkladki"].ToString()));  } catch{}
			try { x.skl_KwotaSkladki = dr.IsNull("Skl_KwotaSkladki")?(System.String)(null):dr["Skl_KwotaSkladki"].ToString();  } catch{}
			try { x.zD2_LpRaty = (dr.IsNull("ZD2_LpRaty")?(System.Int32?)(null):Int32.Parse(dr["ZD2_LpRaty"].ToString()));  } catch{}
			try { x.rokObrach = (dr.IsNull("RokObrach")?(System.Int32?)(null):Int32.Parse(dr["RokObrach"].ToString()));  } catch{}
			try { x.miesiacObrach = (dr.IsNull("MiesiacObrach")?(System.Int32?)(null):Int32.Parse(dr["MiesiacObrach"].ToString()));  } catch{}
			try { x.nrListy = (dr.IsNull("NrListy")?(System.Int32?)(null):Int32.Parse(dr["NrListy"].ToString()));  } catch{}
			try { x.dataListyPlac = dr.IsNull("DataListyPlac")?(System.String)(null):dr["DataListyPlac"].ToString();  } catch{}
			try { x.operatorPlac = dr.IsNull("OperatorPlac")?(System.String)(null):dr["OperatorPlac"].ToString();  } catch{}
			try { x.nrParyFK = dr.IsNull("NrParyFK")?(System.String)(null):dr["NrParyFK"].ToString();  } catch{}
			// An empty string in A1 makes the [0] index throw. The inner catch then leaves a1 null
			// instead of failing the whole row.
			try { x.a1 = (dr.IsNull("A1")?(System.Char?)(null):dr["A1"].ToString()[0]);  } catch{}
			try { x.a2 = (dr.IsNull("A2")?(System.Char?)(null):dr["A2"].ToString()[0]);  } catch{}
			try { x.a3 = (dr.IsNull("A3")?(System.Char?)(null):dr["A3"].ToString()[0]);  } catch{}
			try { x.a4 = (dr.IsNull("A4")?(System.Char?)(null):dr["A4"].ToString()[0]);  } catch{}
			try { x.a5 = (dr.IsNull("A5")?(System.Char?)(null):dr["A5"].ToString()[0]);  } catch{}
			try { x.a5_1 = dr.IsNull("A5_1")?(System.String)(null):dr["A5_1"].ToString();  } catch{}
			try { x.a5_2 = dr.IsNull("A5_2")?(System.String)(null):dr["A5_2"].ToString();  } catch{}
			try { x.a5_3 = dr.IsNull("A5_3")?(System.String)(null):dr["A5_3"].ToString();  } catch{}
			try { x.a5_4 = dr.IsNull("A5_4")?(System.String)(null):dr["A5_4"].ToString();  } catch{}
			try { x.a5_5 = dr.IsNull("A5_5")?(System.String)(null):dr["A5_5"].ToString();  } catch{}
			try { x.k1 = dr.IsNull("K1")?(System.String)(null):dr["K1"].ToString();  } catch{}
			try { x.k2 = dr.IsNull("K2")?(System.String)(null):dr["K2"].ToString();  } catch{}
			try { x.k3 = dr.IsNull("K3")?(System.String)(null):dr["K3"].ToString();  } catch{}
			// Boolean.Parse accepts "True" or "False" in any letter case. A numeric 0 or 1 stored
			// as text would throw and leave l1 null.
			try { x.l1 = (dr.IsNull("L1")?(System.Boolean?)(null):Boolean.Parse(dr["L1"].ToString()));  } catch{}
			try { x.l2 = (dr.IsNull("L2")?(System.Boolean?)(null):Boolean.Parse(dr["L2"].ToString()));  } catch{}
			try { x.l3 = (dr.IsNull("L3")?(System.Boolean?)(null):Boolean.Parse(dr["L3"].ToString()));  } catch{}
			try { x.l4 = (dr.IsNull("L4")?(System.Boolean?)(null):Boolean.Parse(dr["L4"].ToString()));  } catch{}
			try { x.l5 = (dr.IsNull("L5")?(System.Boolean?)(null):Boolean.Parse(dr["L5"].ToString()));  } catch{}
			try { x.d1 = dr.IsNull("D1")?(System.String)(null):dr["D1"].ToString();  } catch{}
			try { x.d2 = dr.IsNull("D2")?(System.String)(null):dr["D2"].ToString();  } catch{}
			try { x.d3 = dr.IsNull("D3")?(System.String)(null):dr["D3"].ToString();  } catch{}
			try { x.d4 = dr.IsNull("D4")?(System.String)(null):dr["D4"].ToString();  } catch{}
			try { x.d5 = dr.IsNull("D5")?(System.String)(null):dr["D5"].ToString();  } catch{}
			try { x.n1 = (dr.IsNull("N1")?(System.Decimal?)(null):Decimal.Parse(dr["N1"].ToString()));  } catch{}
			try { x.n2 = (dr.IsNull("N2")?(System.Decimal?)(null):Decimal.Parse(dr["N2"].ToString()));  } catch{}
			try { x.n3 = (dr.IsNull("N3")?(System.Decimal?)(null):Decimal.Parse(dr["N3"].ToString()));  } catch{}
			try { x.n4 = (dr.IsNull("N4")?(System.Decimal?)(null):Decimal.Parse(dr["N4"].ToString()));  } catch{}
			try { x.n5 = (dr.IsNull("N5")?(System.Decimal?)(null):Decimal.Parse(dr["N5"].ToString()));  } catch{}
			try { x.a30_1 = dr.IsNull("A30_1")?(System.String)(null):dr["A30_1"].ToString();  } catch{}
			try { x.a30_2 = dr.IsNull("A30_2")?(System.String)(null):dr["A30_2"].ToString();  } catch{}
			try { x.a50 = dr.IsNull("A50")?(System.String)(null):dr["A50"].ToString();  } catch{}
			try { x.oper = dr.IsNull("Oper")?(System.String)(null):dr["Oper"].ToString();  } catch{}
			// Going through DateTime.ToString() and Parse drops fractions of a second. For
			// example, 12:00:00.750 comes back as 12:00:00.
			try { x.dataCzas = (dr.IsNull("DataCzas")?(System.DateTime?)(null):DateTime.Parse(dr["DataCzas"].ToString()));  } catch{}
			return x;
			}
			catch
			{
			return null;
			}
		}
		
		#endregion DataRowToObiekt
		
		#region SzukajPozWDT
		
		/// <summary>
		/// Returns the index of the first row whose LpZapisu text equals x.lpZapisu's text, or -1
		/// when x is null or nothing matches. If x.lpZapisu is null, its text is "", which matches
		/// a row whose LpZapisu is DBNull. The scan is linear over dt.Rows.
		/// </summary>
		public static int SzukajPozWDT(KdPotrPM x, System.Data.DataTable dt)
		{
			if(x != null)
			{
			int i=0;
			for(i=0; i<dt.Rows.Count; i++)
				if(dt.Rows[i]["LpZapisu"].ToString() == x.lpZapisu.ToString()) break;
			
			// The loop only stops early on a match, so i equal to Rows.Count means no row matched.
			if(i != dt.Rows.Count)return i;
			}
			return -1;
		}
		
		#endregion SzukajPozWDT
		
		#region SzukajPozWDTPoKolumnie
		
		/// <summary>
		/// Returns the first row whose named column, rendered as text, equals wartKolumny with a
		/// case-sensitive comparison, converted to an object; otherwise null. An unknown column
		/// name or a null dt throws inside the try and also yields null. Matching is by text, so
		/// "5" matches an integer 5 but not a decimal stored as 5.00.
		/// </summary>
		public static KdPotrPM SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, System.Data.DataTable dt)
		{
			try
			{
			int i=0;
			for(i=0;i<dt.Rows.Count;i++)
				if (dt.Rows[i][nazwaKolumny].ToString() == wartKolumny) break;
			if(i==dt.Rows.Count)return null;
			return DataRow2KdPotrPM(dt.Rows[i]);
			}
			catch
			{
			return null;
			}
		}
		
		#endregion SzukajPozWDTPoKolumnie
		
		#region Standardy
		// Standardy kluczy obcych
		public Infra.Standardy.IKlasaDziedzinowa I_PobierzObiekt(string klucz)
		{
			// This implementation of the interface member returns null for every key and never
			// queries the database.
			return null;
		}
		
		/// <summary>
		/// These three members return fixed values (false, "", "") regardless of the key or the
		/// object's state.
		/// </summary>
		public bool I_SprawdzPoprawnosc(string klucz){	return false;}
		public string I_PobierzOpis(string klucz){	return "";}
		public string I_DajKlucz(){	return "";}
		
		#endregion Standardy
		#region DajObiektyRokNrDyspNrEwidBezNrListy
		/// <summary>
		/// Returns every row for the given year, disposition number and NrEwid whose NrListy is 0,
		/// which is the value the Wycofaj methods reset to. Returns null rather than an empty array
		/// when nothing matches. An element can be null if DataRow2KdPotrPM fails for its row.
		/// </summary>
		public static KdPotrPM[] DajObiektyRokNrDyspNrEwidBezNrListy(int pRok, int pNrDyspozycji, int pNrEwid)
		{
			// select * is used here, so conversion depends on the table's actual column names,
			// which DataRow2KdPotrPM reads one by one.
			DataTable dt = baza.PolDajDT_DA("select * from kdpotrpm where Rok=@0 and NrDyspozycji=@1 and NrEwid=@2 and NrListy=0"
				, pRok, System.Data.DbType.Int32, 32, pNrDyspozycji, System.Data.DbType.Int32, 32, pNrEwid, System.Data.DbType.Int32, 32
				);
			if( dt == null || dt.Rows.Count == 0)return null;
			KdPotrPM[] a = new KdPotrPM[dt.Rows.Count];
			for(int i=0;i<dt.Rows.Count;i++) a[i] = DataRow2KdPotrPM(dt.Rows[i]);
			
			return a;
		}
		#endregion DajObiektyRokNrDyspNrEwidBezNrListy
		
		#region WycofajWyplateWszystkich
		/// <summary>
		/// For every row on the given RokObrach, MiesiacObrach and NrListy, sets all three back to
		/// 0 and DataListyPlac to an empty string. Those rows then show up in
		/// DajObiektyRokNrDyspNrEwidBezNrListy again. Oper and DataCzas are left unchanged, and the
		/// number of affected rows is not returned.
		/// </summary>
		public static void WycofajWyplateWszystkich(int pRok, int pMies, int pNrListy)
		{
			String sql = @"
                update kdpotrpm set RokObrach=0, MiesiacObrach=0, NrListy=0, DataListyPlac='' 
                    where  RokObrach=@0 and MiesiacObrach=@1 and NrListy=@2";
			baza.PolBezW(sql,
			   pRok, System.Data.DbType.Int32, 32, pMies, System.Data.DbType.Int32, 32, pNrListy, System.Data.DbType.Int32, 32
			   );
		}
		#endregion WycofajWyplateWszystkich
		
		#region WycofajWyplateNrEwid
		/// <summary>
		/// Same reset as WycofajWyplateWszystkich, limited to rows that also have the given NrEwid,
		/// so other people on the same list keep their assignment.
		/// </summary>
		public static void WycofajWyplateNrEwid(int pRok, int pMies, int pNrListy, int pNrEwid)
		{
			String sql = @"
                update kdpotrpm set RokObrach=0, MiesiacObrach=0, NrListy=0, DataListyPlac='' 
                    where  RokObrach=@0 and MiesiacObrach=@1 and NrListy=@2 and NrEwid=@3";
			baza.PolBezW(sql,
			   pRok, System.Data.DbType.Int32, 32, pMies, System.Data.DbType.Int32, 32, pNrListy, System.Data.DbType.Int32, 32, pNrEwid, System.Data.DbType.Int32, 32
			   );
		}
		#endregion WycofajWyplateNrEwid
		#endregion metody dostepowe i obrobki danych
	}
	#endregion klasa KdPotrPM
}
