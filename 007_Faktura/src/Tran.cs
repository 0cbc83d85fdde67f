/*
 * Maps rows of the [Tran] table to Tran objects and back, through one static DostepBd handle that
 * SetBaza must supply before any other member touches the database. Reads go through the static
 * query methods. These either fill a DataSet or turn the first matching DataRow into an object via
 * DataRow2Tran. Writes go through Dopisz, Modyfikuj and Usun, which send the instance's public
 * fields to the handle as (value, DbType, size) triples. Most lookups name a row by Rok, Mies,
 * SyZak, SyMag, SyDok, NrDok and LpDow, while a later group of overloads uses SyMat and WyrCen
 * instead of LpDow, or drops it to reach a whole document.
 */
namespace Faktura
{
	using System;
	using System.Data;
    using Infra.Standardy;
    using Infra.Bazy;

	/// <summary>
	/// Each instance holds one row. The write methods use the instance's own fields both as the
	/// values to store and as the key that finds the row, so the key fields must be filled before
	/// Modyfikuj or Usun is called.
	/// </summary>
	public class Tran : IKlasaDziedzinowa
	{
		/// <summary>
		/// The 64 public fields follow the [Tran] column order used in every select and in the
		/// insert. A null field stands for a database NULL, both when DataRow2Tran reads it and
		/// when the write methods send it as DBNull.Value.
		/// </summary>
		public Int32? syZak;
		public Int32? syMag;
		/// <summary>
		/// String fields are sent as AnsiString with the size set to their current Length. A null
		/// string is sent as DBNull.Value with size 1.
		/// </summary>
		public String syDok;
		public Int64? nrDok;
		public String dzWyst;
		public String dzReal;
		public String syMat;
		public Int32? wyrCen;
		/// <summary>
		/// Decimal fields are sent wrapped in a Paczka together with two numbers fixed per column,
		/// and with size 5 in place of a length.
		/// </summary>
		public Decimal? ilo;
		public Decimal? cenaEw;
		public Decimal? cenaSp;
		public Decimal? cenaPrz;
		public Decimal? warEw;
		public Decimal? warSprz;
		public Decimal? warPrz;
		public Decimal? warRab;
		public Decimal? warVAT;
		public Decimal? wMarD;
		public Decimal? wKoZak;
		public Decimal? proRab;
		public Decimal? proVat;
		public Decimal? proMarH;
		public Decimal? proMarD;
		public Decimal? stoVat;
		public String roAs;
		public Boolean? przeTran;
        public Int64? lpDz;
		/// <summary>
		/// rok and mies start the seven-part key, which is also the order of the parameters in the
		/// key-based queries: Rok, Mies, SyZak, SyMag, SyDok, NrDok, LpDow.
		/// </summary>
		public Int32? rok;
		public Int32? mies;
		public Int32? konto1;
		public Int32? konto2;
		public Int64? konto3;
		public String gRZ;
		public String zD;
		/// <summary>
		/// lpDow is the last key part. It tells apart the rows that share one document key (the
		/// first six parts), and DajPozycjeDokumentu orders its rows by it.
		/// </summary>
		public Int32? lpDow;
		public String data1;
		public Boolean? tPP;
		public Boolean? fifoLifoPrzepisz;
		public Int32? mPK_1;
		public Int32? mPK_2;
		public Int64? mPK_3;
		public Int64? syBranz;
		public Decimal? cenaPrzedUp;
		public Decimal? lpDowBHP;
		public Decimal? iloRzeczywPETROL;
		public String opis;
		public Boolean? log3;
		public Int32? kRST;
		public String dSP;
		public String dzPartii;
		public Int32? nrKolPartii;
		public Boolean? roznKurs;
		public String syWal;
		public Decimal? kursNab;
		public Decimal? odchKurs;
		public Decimal? rozlKurs;
		public Decimal? numeric_57;
		public Decimal? gestosc15ST;
		public Decimal? gestoscTempNalewu;
		public Boolean? przeliczonoNa15ST;
		public Boolean? logical_61;
		public Boolean? logical_62;
		public String date_63;
		public String alpha_64;

		/// <summary>
		/// Shared by every Tran and every static method in the program. It stays null until SetBaza
		/// runs, and any database call made before then throws NullReferenceException.
		/// </summary>
		static private DostepBd baza;

		/// <summary>
		/// Replaces the handle for all later calls, including calls on Tran objects that already
		/// exist, because instances keep no handle of their own.
		/// </summary>
		static public void SetBaza(DostepBd baza1)
		{
			baza = baza1;
		}

		/// <summary>
		/// Assigns the arguments to the fields in the same order as the field list. Many
		/// neighbouring parameters share a type, so if two are passed in the wrong order the
		/// compiler raises no error and the values land in the wrong columns.
		/// </summary>
		public Tran(Int32? syZak, Int32? syMag, String syDok, Int64? nrDok, String dzWyst, String dzReal, String syMat, Int32? wyrCen, Decimal? ilo, Decimal? cenaEw, Decimal? cenaSp, Decimal? cenaPrz, Decimal? warEw, Decimal? warSprz, Decimal? warPrz, Decimal? warRab, Decimal? warVAT, Decimal? wMarD, Decimal? wKoZak, Decimal? proRab, Decimal? proVat, Decimal? proMarH, Decimal? proMarD, Decimal? stoVat, String roAs, Boolean? przeTran, Int64? lpDz, Int32? rok, Int32? mies, Int32? konto1, Int32? konto2, Int64? konto3, String gRZ, String zD, Int32? lpDow, String data1, Boolean? tPP, Boolean? fifoLifoPrzepisz, Int32? mPK_1, Int32? mPK_2, Int64? mPK_3, Int64? syBranz, Decimal? cenaPrzedUp, Decimal? lpDowBHP, Decimal? iloRzeczywPETROL, String opis, Boolean? log3, Int32? kRST, String dSP, String dzPartii, Int32? nrKolPartii, Boolean? roznKurs, String syWal, Decimal? kursNab, Decimal? odchKurs, Decimal? rozlKurs, Decimal? numeric_57, Decimal? gestosc15ST, Decimal? gestoscTempNalewu, Boolean? przeliczonoNa15ST, Boolean? logical_61, Boolean? logical_62, String date_63, String alpha_64)
		{
			this.syZak = syZak;
			this.syMag = syMag;
			this.syDok = syDok;
			this.nrDok = nrDok;
			this.dzWyst = dzWyst;
			this.dzReal = dzReal;
			this.syMat = syMat;
			this.wyrCen = wyrCen;
			this.ilo = ilo;
			this.cenaEw = cenaEw;
			this.cenaSp = cenaSp;
			this.cenaPrz = cenaPrz;
			this.warEw = warEw;
			this.warSprz = warSprz;
			this.warPrz = warPrz;
			this.warRab = warRab;
			this.warVAT = warVAT;
			this.wMarD = wMarD;
			this.wKoZak = wKoZak;
			this.proRab = proRab;
			this.proVat = proVat;
			this.proMarH = proMarH;
			this.proMarD = proMarD;
			this.stoVat = stoVat;
			this.roAs = roAs;
			this.przeTran = przeTran;
			this.lpDz = lpDz;
			this.rok = rok;
			this.mies = mies;
			this.konto1 = konto1;
			this.konto2 = konto2;
			this.konto3 = konto3;
			this.gRZ = gRZ;
			this.zD = zD;
			this.lpDow = lpDow;
			this.data1 = data1;
			this.tPP = tPP;
			this.fifoLifoPrzepisz = fifoLifoPrzepisz;
			this.mPK_1 = mPK_1;
			this.mPK_2 = mPK_2;
			this.mPK_3 = mPK_3;
			this.syBranz = syBranz;
			this.cenaPrzedUp = cenaPrzedUp;
			this.lpDowBHP = lpDowBHP;
			this.iloRzeczywPETROL = iloRzeczywPETROL;
			this.opis = opis;
			this.log3 = log3;
			this.kRST = kRST;
			this.dSP = dSP;
			this.dzPartii = dzPartii;
			this.nrKolPartii = nrKolPartii;
			this.roznKurs = roznKurs;
			this.syWal = syWal;
			this.kursNab = kursNab;
			this.odchKurs = odchKurs;
			this.rozlKurs = rozlKurs;
			this.numeric_57 = numeric_57;
			this.gestosc15ST = gestosc15ST;
			this.gestoscTempNalewu = gestoscTempNalewu;
			this.przeliczonoNa15ST = przeliczonoNa15ST;
			this.logical_61 = logical_61;
			this.logical_62 = logical_62;
			this.date_63 = date_63;
			this.alpha_64 = alpha_64;
		}

		/// <summary>
		/// Leaves every field null. DataRow2Tran starts from this and fills in only the columns it
		/// can read.
		/// </summary>
		public Tran() {}

		/// <summary>
		/// Loads every row of [Tran] into the table "Tran" of the given DataSet and returns that
		/// same DataSet. It relies on PolDajDS_DA placing the table in ds under that name.
		/// </summary>
		static public DataSet DajWszystko(DataSet ds)
		{
			// No where clause, so the whole table is read into memory.
			baza.PolDajDS_DA(@"select syZak, syMag, syDok, nrDok, dzWyst, dzReal, syMat, wyrCen, ilo, cenaEw, cenaSp, cenaPrz, warEw, warSprz, warPrz, warRab, warVAT, wMarD, wKoZak, proRab, proVat, proMarH, proMarD, stoVat, roAs, przeTran, lpDz, rok, mies, konto1, konto2, konto3, gRZ, zD, lpDow, data1, tPP, fifoLifoPrzepisz, mPK_1, mPK_2, mPK_3, syBranz, cenaPrzedUp, lpDowBHP, iloRzeczywPETROL, opis, log3, kRST, dSP, dzPartii, nrKolPartii, roznKurs, syWal, kursNab, odchKurs, rozlKurs, numeric_57, gestosc15ST, gestoscTempNalewu, przeliczonoNa15ST, logical_61, logical_62, date_63, alpha_64 from [Tran]", "Tran", ds);
			// Columns are looked up as "Rok", "SyZak" and so on while the select names them "rok",
			// "syZak". This works because DataColumnCollection falls back to a case-insensitive
			// match. Setting PrimaryKey makes the DataTable enforce the seven-part key, so loaded
			// rows that repeat a key or hold a null key part make this assignment throw.
			ds.Tables["Tran"].PrimaryKey = new DataColumn[] { ds.Tables["Tran"].Columns["Rok"], ds.Tables["Tran"].Columns["Mies"], ds.Tables["Tran"].Columns["SyZak"], ds.Tables["Tran"].Columns["SyMag"], ds.Tables["Tran"].Columns["SyDok"], ds.Tables["Tran"].Columns["NrDok"], ds.Tables["Tran"].Columns["LpDow"] };
			return ds;
		}
		/// <summary>
		/// Returns the row with the given seven-part key as a Tran, or null when no row matches.
		/// DataRow2Tran can also return null.
		/// </summary>
		static public Tran DajObiekt(Int32? syZak, Int32? syMag, String syDok, Int64? nrDok, Int32? rok, Int32? mies, Int32? lpDow)
		{
			// Each parameter goes in as a triple of value, DbType and size. For example, rok = 3
			// becomes (3, Int32, 4) and rok = null becomes (DBNull.Value, Int32, 1). Under
			// standard SQL comparison, "Rok = NULL" matches nothing, so a null key part finds no
			// row.
			DataTable dt = baza.PolDajDT_DA("select syZak, syMag, syDok, nrDok, dzWyst, dzReal, syMat, wyrCen, ilo, cenaEw, cenaSp, cenaPrz, warEw, warSprz, warPrz, warRab, warVAT, wMarD, wKoZak, proRab, proVat, proMarH, proMarD, stoVat, roAs, przeTran, lpDz, rok, mies, konto1, konto2, konto3, gRZ, zD, lpDow, data1, tPP, fifoLifoPrzepisz, mPK_1, mPK_2, mPK_3, syBranz, cenaPrzedUp, lpDowBHP, iloRzeczywPETROL, opis, log3, kRST, dSP, dzPartii, nrKolPartii, roznKurs, syWal, kursNab, odchKurs, rozlKurs, numeric_57, gestosc15ST, gestoscTempNalewu, przeliczonoNa15ST, logical_61, logical_62, date_63, alpha_64 from [Tran] where Rok=@0 AND Mies=@1 AND SyZak=@2 AND SyMag=@3 AND SyDok=@4 AND NrDok=@5 AND LpDow=@6", (object)rok ?? DBNull.Value, System.Data.DbType.Int32, (rok == null)?1:4, (object)mies ?? DBNull.Value, System.Data.DbType.Int32, (mies == null)?1:4, (object)syZak ?? DBNull.Value, System.Data.DbType.Int32, (syZak == null)?1:4, (object)syMag ?? DBNull.Value, System.Data.DbType.Int32, (syMag == null)?1:4, (object)syDok ?? DBNull.Value, System.Data.DbType.AnsiString, (syDok ==null)?1:syDok.Length, (object)nrDok ?? DBNull.Value, System.Data.DbType.Int64, (nrDok == null)?1:8, (object)lpDow ?? DBNull.Value, System.Data.DbType.Int32, (lpDow == null)?1:4);
			Tran x = null;
			// Only the first returned row is used. With a unique key at most one row is expected.
			if (dt.Rows.Count > 0)
				x = DataRow2Tran(dt.Rows[0]);
			return x;
		}
		/// <summary>
		/// Runs the same seven-part key filter as DajObiekt but counts the rows, and returns true
		/// for a count of one or more. This overload is the one picked for seven arguments; the
		/// eight-argument call goes to the int/SyMat overload below.
		/// </summary>
		static public bool CzyIstnieje(Int32? syZak, Int32? syMag, String syDok, Int64? nrDok, Int32? rok, Int32? mies, Int32? lpDow)
		{
			int n = baza.PolDajInt("select count(*) from [Tran] where Rok=@0 AND Mies=@1 AND SyZak=@2 AND SyMag=@3 AND SyDok=@4 AND NrDok=@5 AND LpDow=@6", (object)rok ?? DBNull.Value, System.Data.DbType.Int32, (rok == null)?1:4, (object)mies ?? DBNull.Value, System.Data.DbType.Int32, (mies == null)?1:4, (object)syZak ?? DBNull.Value, System.Data.DbType.Int32, (syZak == null)?1:4, (object)syMag ?? DBNull.Value, System.Data.DbType.Int32, (syMag == null)?1:4, (object)syDok ?? DBNull.Value, System.Data.DbType.AnsiString, (syDok ==null)?1:syDok.Length, (object)nrDok ?? DBNull.Value, System.Data.DbType.Int64, (nrDok == null)?1:8, (object)lpDow ?? DBNull.Value, System.Data.DbType.Int32, (lpDow == null)?1:4);
			return (n>0);
		}
		/// <summary>
		/// Inserts the current field values as a new row and does not first check whether the key
		/// already exists. Callers can check with CzyIstnieje.
		/// </summary>
		public bool Dopisz()
		{
			// The triples are listed in the same order as the column list, so parameter @n fills
			// the n-th column. Adding or moving a column means changing the column list, the
			// values list and this argument sequence together, and doing the same in Modyfikuj,
			// which repeats them. Boolean values are sent with size 1, Int64 with size 8.
			baza.PolBezW("insert into [Tran] (SyZak, SyMag, SyDok, NrDok, DzWyst, DzReal, SyMat, WyrCen, Ilo, CenaEw, CenaSp, CenaPrz, WarEw, WarSprz, WarPrz, WarRab, WarVAT, WMarD, WKoZak, ProRab, ProVat, ProMarH, ProMarD, StoVat, RoAs, PrzeTran, LpDz, Rok, Mies, Konto1, Konto2, Konto3, GRZ, ZD, LpDow, data1, TPP, FifoLifoPrzepisz, MPK_1, MPK_2, MPK_3, SyBranz, CenaPrzedUp, LpDowBHP, IloRzeczywPETROL, Opis, Log3, KRST, DSP, DzPartii, NrKolPartii, RoznKurs, SyWal, KursNab, OdchKurs, RozlKurs, Numeric_57, Gestosc15ST, GestoscTempNalewu, PrzeliczonoNa15ST, Logical_61, Logical_62, Date_63, Alpha_64) values (@0, @1, @2, @3, @4, @5, @6, @7, @8, @9, @10, @11, @12, @13, @14, @15, @16, @17, @18, @19, @20, @21, @22, @23, @24, @25, @26, @27, @28, @29, @30, @31, @32, @33, @34, @35, @36, @37, @38, @39, @40, @41, @42, @43, @44, @45, @46, @47, @48, @49, @50, @51, @52, @53, @54, @55, @56, @57, @58, @59, @60, @61, @62, @63)", (object)syZak ?? DBNull.Value, System.Data.DbType.Int32, (syZak == null)?1:4, (object)syMag ?? DBNull.Value, System.Data.DbType.Int32, (syMag == null)?1:4, (object)syDok ?? DBNull.Value, System.Data.DbType.AnsiString, (syDok ==null)?1:syDok.Length, (object)nrDok ?? DBNull.Value, System.Data.DbType.Int64, (nrDok == null)?1:8, (object)dzWyst ?? DBNull.Value, System.Data.DbType.AnsiString, (dzWyst ==null)?1:dzWyst.Length, (object)dzReal ?? DBNull.Value, System.Data.DbType.AnsiString, (dzReal ==null)?1:dzReal.Length, (object)syMat ?? DBNull.Value, System.Data.DbType.AnsiString, (syMat ==null)?1:syMat.Length, (object)wyrCen ?? DBNull.Value, System.Data.DbType.Int32, (wyrCen == null)?1:4, new Paczka((object)ilo ?? DBNull.Value, 13, 3), System.Data.DbType.Decimal, 5, new Paczka((object)cenaEw ?? DBNull.Value, 11, 2), System.Data.DbType.Decimal, 5, new Paczka((object)cenaSp ?? DBNull.Value, 11, 2), System.Data.DbType.Decimal, 5, new Paczka((object)cenaPrz ?? DBNull.Value, 11, 2), System.Data.DbType.Decimal, 5, new		Paczka((object)warEw ?? DBNull.Value, 14, 2), System.Data.DbType.Decimal, 5, new Paczka((object)warSprz ?? DBNull.Value, 14, 2), System.Data.DbType.Decimal, 5,	new Paczka((object)warPrz ?? DBNull.Value, 14, 2), System.Data.DbType.Decimal, 5, new Paczka((object)warRab ?? DBNull.Value, 14, 2), System.Data.DbType.Decimal, 5, new Paczka((object)warVAT ?? DBNull.Value, 14, 2), System.Data.DbType.Decimal, 5, new Paczka((object)wMarD ?? DBNull.Value, 14, 2), System.Data.DbType.Decimal, 5, new Paczka((object)wKoZak ?? DBNull.Value, 14, 2), System.Data.DbType.Decimal, 5, new Paczka((object)proRab ?? DBNull.Value, 4, 1), System.Data.DbType.Decimal, 5, new Paczka((object)proVat ?? DBNull.Value, 4, 1), System.Data.DbType.Decimal, 5, new Paczka((object)proMarH ?? DBNull.Value, 4, 1), System.Data.DbType.Decimal, 5, new Paczka((object)proMarD ?? DBNull.Value, 4, 1), System.Data.DbType.Decimal, 5, new Paczka((object)stoVat ?? DBNull.Value, 4, 1), System.Data.DbType.Decimal, 5, (object)roAs ?? DBNull.Value, System.Data.DbType.AnsiString, (roAs ==null)?1:roAs.Length, (object)przeTran ?? DBNull.Value, System.Data.DbType.Boolean, (przeTran == null)?1:1, (object)lpDz ?? DBNull.Value, System.Data.DbType.Int64, (lpDz == null)?1:8, (object)rok ?? DBNull.Value, System.Data.DbType.Int32, (rok == null)?1:4, (object)mies ?? DBNull.Value, System.Data.DbType.Int32, (mies == null)?1:4, (object)konto1 ?? DBNull.Value, System.Data.DbType.Int32, (konto1 == null)?1:4, (object)konto2 ?? DBNull.Value, System.Data.DbType.Int32, (konto2 == null)?1:4, (object)konto3 ?? DBNull.Value, System.Data.DbType.Int64, (konto3 == null)?1:8, (object)gRZ ?? DBNull.Value, System.Data.DbType.AnsiString, (gRZ ==null)?1:gRZ.Length, (object)zD ?? DBNull.Value, System.Data.DbType.AnsiString, (zD ==null)?1:zD.Length, (object)lpDow ?? DBNull.Value, System.Data.DbType.Int32, (lpDow == null)?1:4, (object)data1 ?? DBNull.Value, System.Data.DbType.AnsiString, (data1 ==null)?1:data1.Length, (object)tPP ?? DBNull.Value, System.Data.DbType.Boolean, (tPP == null)?1:1, (object)fifoLifoPrzepisz ?? DBNull.Value, System.Data.DbType.Boolean, (fifoLifoPrzepisz == null)?1:1, (object)mPK_1 ?? DBNull.Value, System.Data.DbType.Int32, (mPK_1 == null)?1:4, (object)mPK_2 ?? DBNull.Value, System.Data.DbType.Int32, (mPK_2 == null)?1:4, (object)mPK_3 ?? DBNull.Value, System.Data.DbType.Int64, (mPK_3 == null)?1:8, (object)syBranz ?? DBNull.Value, System.Data.DbType.Int64, (syBranz == null)?1:8, new Paczka((object)cenaPrzedUp ?? DBNull.Value, 11, 2), System.Data.DbType.Decimal, 5, new Paczka((object)lpDowBHP ?? DBNull.Value, 11, 2), System.Data.DbType.Decimal, 5, new Paczka((object)iloRzeczywPETROL ?? DBNull.Value, 11, 2), System.Data.DbType.Decimal, 5, (object)opis ?? DBNull.Value, System.Data.DbType.AnsiString, (opis ==null)?1:opis.Length, (object)log3 ?? DBNull.Value, System.Data.DbType.Boolean, (log3 == null)?1:1, (object)kRST ?? DBNull.Value, System.Data.DbType.Int32, (kRST == null)?1:4, (object)dSP ?? DBNull.Value, System.Data.DbType.AnsiString, (dSP ==null)?1:dSP.Length, (object)dzPartii ?? DBNull.Value, System.Data.DbType.AnsiString, (dzPartii ==null)?1:dzPartii.Length, (object)nrKolPartii ?? DBNull.Value, System.Data.DbType.Int32, (nrKolPartii == null)?1:4, (object)roznKurs ?? DBNull.Value, System.Data.DbType.Boolean, (roznKurs == null)?1:1, (object)syWal ?? DBNull.Value, System.Data.DbType.AnsiString, (syWal ==null)?1:syWal.Length, new Paczka((object)kursNab ?? DBNull.Value, 11, 2), System.Data.DbType.Decimal, 5, new Paczka((object)odchKurs ?? DBNull.Value, 14, 2), System.Data.DbType.Decimal, 5, new Paczka((object)rozlKurs ?? DBNull.Value, 14, 2), System.Data.DbType.Decimal, 5, new Paczka((object)numeric_57 ?? DBNull.Value, 18, 2), System.Data.DbType.Decimal, 5, new Paczka((object)gestosc15ST ?? DBNull.Value, 18, 2), System.Data.DbType.Decimal, 5, new Paczka((object)gestoscTempNalewu ?? DBNull.Value, 18, 2), System.Data.DbType.Decimal, 5, (object)przeliczonoNa15ST ?? DBNull.Value, System.Data.DbType.Boolean, (przeliczonoNa15ST == null)?1:1, (object)logical_61 ?? DBNull.Value, System.Data.DbType.Boolean, (logical_61 == null)?1:1, (object)logical_62 ?? DBNull.Value, System.Data.DbType.Boolean, (logical_62 == null)?1:1, (object)date_63 ?? DBNull.Value, System.Data.DbType.AnsiString, (date_63 ==null)?1:date_63.Length, (object)alpha_64 ?? DBNull.Value, System.Data.DbType.AnsiString, (alpha_64 ==null)?1:alpha_64.Length);
			// Returns true whenever PolBezW returns, so the return value does not report whether a
			// row was added.
			return true;
		}

		/// <summary>
		/// Overwrites every column of the row whose seven-part key equals the current key fields.
		/// </summary>
		public bool Modyfikuj()
		{
			// The SET part uses @0 to @63 in the same order as Dopisz. The where part reuses the
			// key fields as @64 to @70. Because the same fields feed both parts, changing a key
			// field makes the update look for a row under the new key instead of moving the old
			// row to it. If that key does not exist, nothing is updated.
			baza.PolBezW("update [Tran] set SyZak=@0, SyMag=@1, SyDok=@2, NrDok=@3, DzWyst=@4, DzReal=@5, SyMat=@6, WyrCen=@7, Ilo=@8, CenaEw=@9, CenaSp=@10, CenaPrz=@11, WarEw=@12, WarSprz=@13, WarPrz=@14, WarRab=@15, WarVAT=@16, WMarD=@17, WKoZak=@18, ProRab=@19, ProVat=@20, ProMarH=@21, ProMarD=@22, StoVat=@23, RoAs=@24, PrzeTran=@25, LpDz=@26, Rok=@27, Mies=@28, Konto1=@29, Konto2=@30, Konto3=@31, GRZ=@32, ZD=@33, LpDow=@34, data1=@35, TPP=@36, FifoLifoPrzepisz=@37, MPK_1=@38, MPK_2=@39, MPK_3=@40, SyBranz=@41, CenaPrzedUp=@42, LpDowBHP=@43, IloRzeczywPETROL=@44, Opis=@45, Log3=@46, KRST=@47, DSP=@48, DzPartii=@49, NrKolPartii=@50, RoznKurs=@51, SyWal=@52, KursNab=@53, OdchKurs=@54, RozlKurs=@55, Numeric_57=@56, Gestosc15ST=@57, GestoscTempNalewu=@58, PrzeliczonoNa15ST=@59, Logical_61=@60, Logical_62=@61, Date_63=@62, Alpha_64=@63 where Rok=@64 and Mies=@65 and SyZak=@66 and SyMag=@67 and SyDok=@68 and NrDok=@69 and LpDow=@70", (object)syZak ?? DBNull.Value, System.Data.DbType.Int32, (syZak == null)?1:4, (object)syMag ?? DBNull.Value, System.Data.DbType.Int32, (syMag == null)?1:4, (object)syDok ?? DBNull.Value, System.Data.DbType.AnsiString, (syDok ==null)?1:syDok.Length, (object)nrDok ?? DBNull.Value, System.Data.DbType.Int64, (nrDok == null)?1:8, (object)dzWyst ?? DBNull.Value, System.Data.DbType.AnsiString, (dzWyst ==null)?1:dzWyst.Length, (object)dzReal ?? DBNull.Value, System.Data.DbType.AnsiString, (dzReal ==null)?1:dzReal.Length, (object)syMat ?? DBNull.Value, System.Data.DbType.AnsiString, (syMat ==null)?1:syMat.Length, (object)wyrCen ?? DBNull.Value, System.Data.DbType.Int32, (wyrCen == null)?1:4, new Paczka((object)ilo ?? DBNull.Value, 13, 3), System.Data.DbType.Decimal, 5, new Paczka((object)cenaEw ?? DBNull.Value, 11, 2), System.Data.DbType.Decimal, 5, new Paczka((object)cenaSp ?? DBNull.Value, 11, 2), System.Data.DbType.Decimal, 5, new Paczka((object)cenaPrz ?? DBNull.Value, 11, 2), System.Data.DbType.Decimal, 5, new		Paczka((object)warEw ?? DBNull.Value, 14, 2), System.Data.DbType.Decimal, 5, new Paczka((object)warSprz ?? DBNull.Value, 14, 2), System.Data.DbType.Decimal, 5,	new Paczka((object)warPrz ?? DBNull.Value, 14, 2), System.Data.DbType.Decimal, 5, new Paczka((object)warRab ?? DBNull.Value, 14, 2), System.Data.DbType.Decimal, 5, new Paczka((object)warVAT ?? DBNull.Value, 14, 2), System.Data.DbType.Decimal, 5, new Paczka((object)wMarD ?? DBNull.Value, 14, 2), System.Data.DbType.Decimal, 5, new Paczka((object)wKoZak ?? DBNull.Value, 14, 2), System.Data.DbType.Decimal, 5, new Paczka((object)proRab ?? DBNull.Value, 4, 1), System.Data.DbType.Decimal, 5, new Paczka((object)proVat ?? DBNull.Value, 4, 1), System.Data.DbType.Decimal, 5, new Paczka((object)proMarH ?? DBNull.Value, 4, 1), System.Data.DbType.Decimal, 5, new Paczka((object)proMarD ?? DBNull.Value, 4, 1), System.Data.DbType.Decimal, 5, new Paczka((object)stoVat ?? DBNull.Value, 4, 1), System.Data.DbType.Decimal, 5, (object)roAs ?? DBNull.Value, System.Data.DbType.AnsiString, (roAs ==null)?1:roAs.Length, (object)przeTran ?? DBNull.Value, System.Data.DbType.Boolean, (przeTran == null)?1:1, (object)lpDz ?? DBNull.Value, System.Data.DbType.Int64, (lpDz == null)?1:8, (object)rok ?? DBNull.Value, System.Data.DbType.Int32, (rok == null)?1:4, (object)mies ?? DBNull.Value, System.Data.DbType.Int32, (mies == null)?1:4, (object)konto1 ?? DBNull.Value, System.Data.DbType.Int32, (konto1 == null)?1:4, (object)konto2 ?? DBNull.Value, System.Data.DbType.Int32, (konto2 == null)?1:4, (object)konto3 ?? DBNull.Value, System.Data.DbType.Int64, (konto3 == null)?1:8, (object)gRZ ?? DBNull.Value, System.Data.DbType.AnsiString, (gRZ ==null)?1:gRZ.Length, (object)zD ?? DBNull.Value, System.Data.DbType.AnsiString, (zD ==null)?1:zD.Length, (object)lpDow ?? DBNull.Value, System.Data.DbType.Int32, (lpDow == null)?1:4, (object)data1 ?? DBNull.Value, System.Data.DbType.AnsiString, (data1 ==null)?1:data1.Length, (object)tPP ?? DBNull.Value, System.Data.DbType.Boolean, (tPP == null)?1:1, (object)fifoLifoPrzepisz ?? DBNull.Value, System.Data.DbType.Boolean, (fifoLifoPrzepisz == null)?1:1, (object)mPK_1 ?? DBNull.Value, System.Data.DbType.Int32, (mPK_1 == null)?1:4, (object)mPK_2 ?? DBNull.Value, System.Data.DbType.Int32, (mPK_2 == null)?1:4, (object)mPK_3 ?? DBNull.Value, System.Data.DbType.Int64, (mPK_3 == null)?1:8, (object)syBranz ?? DBNull.Value, System.Data.DbType.Int64, (syBranz == null)?1:8, new Paczka((object)cenaPrzedUp ?? DBNull.Value, 11, 2), System.Data.DbType.Decimal, 5, new Paczka((object)lpDowBHP ?? DBNull.Value, 11, 2), System.Data.DbType.Decimal, 5, new Paczka((object)iloRzeczywPETROL ?? DBNull.Value, 11, 2), System.Data.DbType.Decimal, 5, (object)opis ?? DBNull.Value, System.Data.DbType.AnsiString, (opis ==null)?1:opis.Length, (object)log3 ?? DBNull.Value, System.Data.DbType.Boolean, (log3 == null)?1:1, (object)kRST ?? DBNull.Value, System.Data.DbType.Int32, (kRST == null)?1:4, (object)dSP ?? DBNull.Value, System.Data.DbType.AnsiString, (dSP ==null)?1:dSP.Length, (object)dzPartii ?? DBNull.Value, System.Data.DbType.AnsiString, (dzPartii ==null)?1:dzPartii.Length, (object)nrKolPartii ?? DBNull.Value, System.Data.DbType.Int32, (nrKolPartii == null)?1:4, (object)roznKurs ?? DBNull.Value, System.Data.DbType.Boolean, (roznKurs == null)?1:1, (object)syWal ?? DBNull.Value, System.Data.DbType.AnsiString, (syWal ==null)?1:syWal.Length, new Paczka((object)kursNab ?? DBNull.Value, 11, 2), System.Data.DbType.Decimal, 5, new Paczka((object)odchKurs ?? DBNull.Value, 14, 2), System.Data.DbType.Decimal, 5, new Paczka((object)rozlKurs ?? DBNull.Value, 14, 2), System.Data.DbType.Decimal, 5, new Paczka((object)numeric_57 ?? DBNull.Value, 18, 2), System.Data.DbType.Decimal, 5, new Paczka((object)gestosc15ST ?? DBNull.Value, 18, 2), System.Data.DbType.Decimal, 5, new Paczka((object)gestoscTempNalewu ?? DBNull.Value, 18, 2), System.Data.DbType.Decimal, 5, (object)przeliczonoNa15ST ?? DBNull.Value, System.Data.DbType.Boolean, (przeliczonoNa15ST == null)?1:1, (object)logical_61 ?? DBNull.Value, System.Data.DbType.Boolean, (logical_61 == null)?1:1, (object)logical_62 ?? DBNull.Value, System.Data.DbType.Boolean, (logical_62 == null)?1:1, (object)date_63 ?? DBNull.Value, System.Data.DbType.AnsiString, (date_63 ==null)?1:date_63.Length, (object)alpha_64 ?? DBNull.Value, System.Data.DbType.AnsiString, (alpha_64 ==null)?1:alpha_64.Length, (object)rok ?? DBNull.Value, System.Data.DbType.Int32, (rok == null)?1:4, (object)mies ?? DBNull.Value, System.Data.DbType.Int32, (mies == null)?1:4, (object)syZak ?? DBNull.Value, System.Data.DbType.Int32, (syZak == null)?1:4, (object)syMag ?? DBNull.Value, System.Data.DbType.Int32, (syMag == null)?1:4, (object)syDok ?? DBNull.Value, System.Data.DbType.AnsiString, (syDok ==null)?1:syDok.Length, (object)nrDok ?? DBNull.Value, System.Data.DbType.Int64, (nrDok == null)?1:8, (object)lpDow ?? DBNull.Value, System.Data.DbType.Int32, (lpDow == null)?1:4);
			// Returns true whether or not any row matched.
			return true;
		}

		/// <summary>
		/// Deletes the row with the object's current key. Both statements run inside the
		/// transaction that OtworzTransakcje reports.
		/// </summary>
		public bool Usun()
		{
			// The connection is opened before the transaction, since the transaction is begun on
			// it.
			baza.OtworzPolaczenie();
			// czyTrans records whether OtworzTransakcje returned true. Only in that case does this
			// method commit or roll back and close the connection. Otherwise it does neither, both
			// on success and on failure.
			bool czyTrans = baza.OtworzTransakcje();
			try
			{
				// The row is first rewritten with the object's current values by Modyfikuj, so the
				// update and the delete share one transaction and both run or are rolled back
				// together when czyTrans is true.
				Modyfikuj();
				// Uses the same seven key fields as Modyfikuj, in the order Rok, Mies, SyZak,
				// SyMag, SyDok, NrDok, LpDow.
				baza.PolBezW("delete from [Tran] where Rok=@0 and Mies=@1 and SyZak=@2 and SyMag=@3 and SyDok=@4 and NrDok=@5 and LpDow=@6 ", (object)rok ?? DBNull.Value, System.Data.DbType.Int32, (rok == null)?1:4, (object)mies ?? DBNull.Value, System.Data.DbType.Int32, (mies == null)?1:4, (object)syZak ?? DBNull.Value, System.Data.DbType.Int32, (syZak == null)?1:4, (object)syMag ?? DBNull.Value, System.Data.DbType.Int32, (syMag == null)?1:4, (object)syDok ?? DBNull.Value, System.Data.DbType.AnsiString, (syDok ==null)?1:syDok.Length, (object)nrDok ?? DBNull.Value, System.Data.DbType.Int64, (nrDok == null)?1:8, (object)lpDow ?? DBNull.Value, System.Data.DbType.Int32, (lpDow == null)?1:4);
				if (czyTrans)
				{
					// Passing true to ZamknijTransakcje ends the transaction after both statements
					// succeeded; the catch block below passes false instead.
					baza.ZamknijTransakcje(true);
					baza.ZamknijPolaczenie();
				}
			}
			catch (Exception ex)
			{
				if (czyTrans)
				{
					// Passing false here ends the transaction after a failure in either statement.
					// The connection is then closed as on the success path.
					baza.ZamknijTransakcje(false);
					baza.ZamknijPolaczenie();
				}
				// The exception is rethrown after cleanup, so a caller never sees true from a
				// failed delete.
				throw ex;
			}
			return true;
		}

			
		/// <summary>
		/// Builds a Tran from a DataRow, one column at a time, by converting each value to its
		/// string form and parsing that back into the field's type. Each field has its own try, so
		/// a missing column, an unparsable value or an out-of-range number leaves only that field
		/// null and the rest are still read. Extra columns such as NaMat from DajPozycjeDokumentu
		/// are ignored.
		/// </summary>
		public static Tran DataRow2Tran(DataRow dr)
		{
			try
			{
				// With dr itself null, every IsNull call throws and is caught by its own empty
				// catch, so the result is a Tran with all fields null rather than null.
				Tran x = new Tran();
				// IsNull and the indexer accept "SyZak" for a column selected as "syZak" because
				// the column lookup falls back to a case-insensitive match. Int32.Parse fails for
				// a value that does not fit an Int32 or is written with a decimal point, such as
				// "5.00", and the field then stays null.
				try { x.syZak = dr.IsNull("SyZak")?null:((Int32?)Int32.Parse(dr["SyZak"].ToString())); }
				catch { }
				try { x.syMag = dr.IsNull("SyMag")?null:((Int32?)Int32.Parse(dr["SyMag"].ToString())); }
				catch { }
				try { x.syDok = dr.IsNull("SyDok")?null:((String)dr["SyDok"].ToString()); }
				catch { }
				try { x.nrDok = dr.IsNull("NrDok")?null:((Int64?)Int64.Parse(dr["NrDok"].ToString())); }
				catch { }
				try { x.dzWyst = dr.IsNull("DzWyst")?null:((String)dr["DzWyst"].ToString()); }
				catch { }
				try { x.dzReal = dr.IsNull("DzReal")?null:((String)dr["DzReal"].ToString()); }
				catch { }
				try { x.syMat = dr.IsNull("SyMat")?null:((String)dr["SyMat"].ToString()); }
				catch { }
				try { x.wyrCen = dr.IsNull("WyrCen")?null:((Int32?)Int32.Parse(dr["WyrCen"].ToString())); }
				catch { }
				// Decimal.ToString and Decimal.Parse both use the current culture, so a value such
				// as 12.5 round-trips even where the decimal separator is a comma.
				try { x.ilo = dr.IsNull("Ilo")?null:((Decimal?)Decimal.Parse(dr["Ilo"].ToString())); }
				catch { }
				try { x.cenaEw = dr.IsNull("CenaEw")?null:((Decimal?)Decimal.Parse(dr["CenaEw"].ToString())); }
				catch { }
				try { x.cenaSp = dr.IsNull("CenaSp")?null:((Decimal?)Decimal.Parse(dr["CenaSp"].ToString())); }
				catch { }
				try { x.cenaPrz = dr.IsNull("CenaPrz")?null:((Decimal?)Decimal.Parse(dr["CenaPrz"].ToString())); }
				catch { }
				try { x.warEw = dr.IsNull("WarEw")?null:((Decimal?)Decimal.Parse(dr["WarEw"].ToString())); }
				catch { }
				try { x.warSprz = dr.IsNull("WarSprz")?null:((Decimal?)Decimal.Parse(dr["WarSprz"].ToString())); }
				catch { }
				try { x.warPrz = dr.IsNull("WarPrz")?null:((Decimal?)Decimal.Parse(dr["WarPrz"].ToString())); }
				catch { }
				try { x.warRab = dr.IsNull("WarRab")?null:((Decimal?)Decimal.Parse(dr["WarRab"].ToString())); }
				catch { }
				try { x.warVAT = dr.IsNull("WarVAT")?null:((Decimal?)Decimal.Parse(dr["WarVAT"].ToString())); }
				catch { }
				try { x.wMarD = dr.IsNull("WMarD")?null:((Decimal?)Decimal.Parse(dr["WMarD"].ToString())); }
				catch { }
				try { x.wKoZak = dr.IsNull("WKoZak")?null:((Decimal?)Decimal.Parse(dr["WKoZak"].ToString())); }
				catch { }
				try { x.proRab = dr.IsNull("ProRab")?null:((Decimal?)Decimal.Parse(dr["ProRab"].ToString())); }
				catch { }
				try { x.proVat = dr.IsNull("ProVat")?null:((Decimal?)Decimal.Parse(dr["ProVat"].ToString())); }
				catch { }
				try { x.proMarH = dr.IsNull("ProMarH")?null:((Decimal?)Decimal.Parse(dr["ProMarH"].ToString())); }
				catch { }
				try { x.proMarD = dr.IsNull("ProMarD")?null:((Decimal?)Decimal.Parse(dr["ProMarD"].ToString())); }
				catch { }
				try { x.stoVat = dr.IsNull("StoVat")?null:((Decimal?)Decimal.Parse(dr["StoVat"].ToString())); }
				catch { }
				try { x.roAs = dr.IsNull("RoAs")?null:((String)dr["RoAs"].ToString()); }
				catch { }
				// Boolean.Parse accepts "True" and "False", which is what a Boolean column's value
				// gives from ToString. A column that holds 1 or 0 gives "1" or "0", which fails to
				// parse and leaves the field null.
				try { x.przeTran = dr.IsNull("PrzeTran")?null:((Boolean?)Boolean.Parse(dr["PrzeTran"].ToString())); }
				catch { }
				try { x.lpDz = dr.IsNull("LpDz")?null:((Int64?)Int64.Parse(dr["LpDz"].ToString())); }
				catch { }
				try { x.rok = dr.IsNull("Rok")?null:((Int32?)Int32.Parse(dr["Rok"].ToString())); }
				catch { }
				try { x.mies = dr.IsNull("Mies")?null:((Int32?)Int32.Parse(dr["Mies"].ToString())); }
				catch { }
				try { x.konto1 = dr.IsNull("Konto1")?null:((Int32?)Int32.Parse(dr["Konto1"].ToString())); }
				catch { }
				try { x.konto2 = dr.IsNull("Konto2")?null:((Int32?)Int32.Parse(dr["Konto2"].ToString())); }
				catch { }
				try { x.konto3 = dr.IsNull("Konto3")?null:((Int64?)Int64.Parse(dr["Konto3"].ToString())); }
				catch { }
				try { x.gRZ = dr.IsNull("GRZ")?null:((String)dr["GRZ"].ToString()); }
				catch { }
				try { x.zD = dr.IsNull("ZD")?null:((String)dr["ZD"].ToString()); }
				catch { }
				try { x.lpDow = dr.IsNull("LpDow")?null:((Int32?)Int32.Parse(dr["LpDow"].ToString())); }
				catch { }
				try { x.data1 = dr.IsNull("data1")?null:((String)dr["data1"].ToString()); }
				catch { }
				try { x.tPP = dr.IsNull("TPP")?null:((Boolean?)Boolean.Parse(dr["TPP"].ToString())); }
				catch { }
				try { x.fifoLifoPrzepisz = dr.IsNull("FifoLifoPrzepisz")?null:((Boolean?)Boolean.Parse(dr["FifoLifoPrzepisz"].ToString())); }
				catch { }
				try { x.mPK_1 = dr.IsNull("MPK_1")?null:((Int32?)Int32.Parse(dr["MPK_1"].ToString())); }
				catch { }
				try { x.mPK_2 = dr.IsNull("MPK_2")?null:((Int32?)Int32.Parse(dr["MPK_2"].ToString())); }
				catch { }
				try { x.mPK_3 = dr.IsNull("MPK_3")?null:((Int64?)Int64.Parse(dr["MPK_3"].ToString())); }
				catch { }
				try { x.syBranz = dr.IsNull("SyBranz")?null:((Int64?)Int64.Parse(dr["SyBranz"].ToString())); }
				catch { }
				try { x.cenaPrzedUp = dr.IsNull("CenaPrzedUp")?null:((Decimal?)Decimal.Parse(dr["CenaPrzedUp"].ToString())); }
				catch { }
				try { x.lpDowBHP = dr.IsNull("LpDowBHP")?null:((Decimal?)Decimal.Parse(dr["LpDowBHP"].ToString())); }
				catch { }
				try { x.iloRzeczywPETROL = dr.IsNull("IloRzeczywPETROL")?null:((Decimal?)Decimal.Parse(dr["IloRzeczywPETROL"].ToString())); }
				catch { }
				try { x.opis = dr.IsNull("Opis")?null:((String)dr["Opis"].ToString()); }
				catch { }
				try { x.log3 = dr.IsNull("Log3")?null:((Boolean?)Boolean.Parse(dr["Log3"].ToString())); }
				catch { }
				try { x.kRST = dr.IsNull("KRST")?null:((Int32?)Int32.Parse(dr["KRST"].ToString())); }
				catch { }
				try { x.dSP = dr.IsNull("DSP")?null:((String)dr["DSP"].ToString()); }
				catch { }
				try { x.dzPartii = dr.IsNull("DzPartii")?null:((String)dr["DzPartii"].ToString()); }
				catch { }
				try { x.nrKolPartii = dr.IsNull("NrKolPartii")?null:((Int32?)Int32.Parse(dr["NrKolPartii"].ToString())); }
				catch { }
				try { x.roznKurs = dr.IsNull("RoznKurs")?null:((Boolean?)Boolean.Parse(dr["RoznKurs"].ToString())); }
				catch { }
				try { x.syWal = dr.IsNull("SyWal")?null:((String)dr["SyWal"].ToString()); }
				catch { }
				try { x.kursNab = dr.IsNull("KursNab")?null:((Decimal?)Decimal.Parse(dr["KursNab"].ToString())); }
				catch { }
				try { x.odchKurs = dr.IsNull("OdchKurs")?null:((Decimal?)Decimal.Parse(dr["OdchKurs"].ToString())); }
				catch { }
				try { x.rozlKurs = dr.IsNull("RozlKurs")?null:((Decimal?)Decimal.Parse(dr["RozlKurs"].ToString())); }
				catch { }
				try { x.numeric_57 = dr.IsNull("Numeric_57")?null:((Decimal?)Decimal.Parse(dr["Numeric_57"].ToString())); }
				catch { }
				try { x.gestosc15ST = dr.IsNull("Gestosc15ST")?null:((Decimal?)Decimal.Parse(dr["Gestosc15ST"].ToString())); }
				catch { }
				try { x.gestoscTempNalewu = dr.IsNull("GestoscTempNalewu")?null:((Decimal?)Decimal.Parse(dr["GestoscTempNalewu"].ToString())); }
				catch { }
				try { x.przeliczonoNa15ST = dr.IsNull("PrzeliczonoNa15ST")?null:((Boolean?)Boolean.Parse(dr["PrzeliczonoNa15ST"].ToString())); }
				catch { }
				try { x.logical_61 = dr.IsNull("Logical_61")?null:((Boolean?)Boolean.Parse(dr["Logical_61"].ToString())); }
				catch { }
				try { x.logical_62 = dr.IsNull("Logical_62")?null:((Boolean?)Boolean.Parse(dr["Logical_62"].ToString())); }
				catch { }
				try { x.date_63 = dr.IsNull("Date_63")?null:((String)dr["Date_63"].ToString()); }
				catch { }
				try { x.alpha_64 = dr.IsNull("Alpha_64")?null:((String)dr["Alpha_64"].ToString()); }
				catch { }
				// The object is returned even when some or all fields could not be read.
				return x;
			}
			catch
			{
				// The outer catch returns null for any exception that gets past the per-field
				// catches.
				return null;
			}
		}
		
		/// <summary>
		/// Returns the index of the first row in dt whose seven key columns match x, or -1 when
		/// none matches or x is null. It compares string forms: a null nullable field gives "" and
		/// so does a DBNull cell, so a null key part matches an empty cell. For example, x.nrDok =
		/// 17 matches a row whose NrDok gives "17".
		/// </summary>
		static public int SzukajPozWDT(Tran x, DataTable dt)
		{
			if (x != null)
			{
				int i=0;
				for(;i<dt.Rows.Count;i++)
				{
					{
						// syDok is a reference type, so "?? """ turns null into "" to match the ""
						// given by a DBNull cell, which is what ToString already does for the
						// nullable value fields.
						if (dt.Rows[i]["Rok"].ToString() == x.rok.ToString()
							&& dt.Rows[i]["Mies"].ToString() == x.mies.ToString()
							&& dt.Rows[i]["SyZak"].ToString() == x.syZak.ToString()
							&& dt.Rows[i]["SyMag"].ToString() == x.syMag.ToString()
							&& dt.Rows[i]["SyDok"].ToString() == (x.syDok ?? "")
							&& dt.Rows[i]["NrDok"].ToString() == x.nrDok.ToString()
							&& dt.Rows[i]["LpDow"].ToString() == x.lpDow.ToString()
							)
							break;
					}
				}
				// The loop leaves i at dt.Rows.Count only when no row breaks out of it, so that
				// value means not found.
				if (i != dt.Rows.Count)
					return i;
				else
					return -1;
			}
			return -1;
		}

		/// <summary>
		/// Returns, as a Tran, the first row whose column nazwaKolumny has the string form
		/// wartKolumny, or null if no row has it. The comparison is exact and case-sensitive on the
		/// value, and a DBNull cell matches only "".
		/// </summary>
		static public Tran SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt)
		{
			// An unknown column name or a null dt throws inside the try and ends in the catch that
			// returns null, the same result as no match.
			try
			{
				int i=0;
				for(;i<dt.Rows.Count;i++)
				{
					if (dt.Rows[i][nazwaKolumny].ToString() == wartKolumny)
						break;
				}
				// Reaching the end of the loop without a break means no match.
				if (i == dt.Rows.Count)
					return null;
				// DataRow2Tran is applied to the matching row, so the rules for missing or
				// unparsable columns hold here too.
				return Tran.DataRow2Tran(dt.Rows[i]);
			}
			catch
			{
				return null;
			}
		}

		/********************		Interfejs IKlasaDziedzinowa			******************/
		#region Interfejs IKlasaDziedzinowa
		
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
		
		/// <summary>
		/// Counts rows that match a document key (the first six parts) together with SyMat and
		/// WyrCen instead of LpDow, and returns true for one or more. The parameters are
		/// non-nullable, so none of them can send a NULL.
		/// </summary>
		static public bool CzyIstnieje(int syZak, int syMag, string syDok, long nrDok, int rok, int mies, string pSyMat, int pWyrCen)
		{
			// syDok.Length and pSyMat.Length are read while the arguments are built, so a null
			// syDok or pSyMat throws NullReferenceException before any query runs. Integer
			// parameters here are sent with sizes 32 and 64, where the nullable overloads send 4
			// and 8.
			int n = baza.PolDajInt("select count(*) from [Tran] where  Rok=@0 AND Mies=@1 AND SyZak=@2 AND SyMag=@3 AND SyDok=@4 AND NrDok=@5 AND SyMat=@6 and WyrCen=@7", rok, System.Data.DbType.Int32, 32, mies, System.Data.DbType.Int32, 32, syZak, System.Data.DbType.Int32, 32, syMag, System.Data.DbType.Int32, 32, syDok, System.Data.DbType.AnsiString, syDok.Length, nrDok, System.Data.DbType.Int64, 64, pSyMat, System.Data.DbType.AnsiString, pSyMat.Length, pWyrCen, System.Data.DbType.Int32, 32);
			return (n>0);
		}
		/// <summary>
		/// Returns the first row that matches the document key with SyMat and WyrCen, or null when
		/// none does.
		/// </summary>
		static public Tran DajObiekt(int syZak, int syMag, string syDok, long nrDok, int rok, int mies, string pSyMat, int pWyrCen)
		{
			// There is no order by, so when several rows of the document share SyMat and WyrCen,
			// which one comes first is left to the database. A null syDok or pSyMat throws as in
			// CzyIstnieje above.
			DataTable dt = baza.PolDajDT_DA("select syZak, syMag, syDok, nrDok, dzWyst, dzReal, syMat, wyrCen, ilo, cenaEw, cenaSp, cenaPrz, warEw, warSprz, warPrz, warRab, warVAT, wMarD, wKoZak, proRab, proVat, proMarH, proMarD, stoVat, roAs, przeTran, lpDz, rok, mies, konto1, konto2, konto3, gRZ, zD, lpDow, data1, tPP, fifoLifoPrzepisz, mPK_1, mPK_2, mPK_3, syBranz, cenaPrzedUp, lpDowBHP, iloRzeczywPETROL, opis, log3, kRST, dSP, dzPartii, nrKolPartii, roznKurs, syWal, kursNab, odchKurs, rozlKurs, numeric_57, gestosc15ST, gestoscTempNalewu, przeliczonoNa15ST, logical_61, logical_62, date_63, alpha_64 from [Tran] where Rok=@0 AND Mies=@1 AND SyZak=@2 AND SyMag=@3 AND SyDok=@4 AND NrDok=@5 AND SyMat=@6 and WyrCen=@7", rok, System.Data.DbType.Int32, 32, mies, System.Data.DbType.Int32, 32, syZak, System.Data.DbType.Int32, 32, syMag, System.Data.DbType.Int32, 32, syDok, System.Data.DbType.AnsiString, syDok.Length, nrDok, System.Data.DbType.Int64, 64, pSyMat, System.Data.DbType.AnsiString, pSyMat.Length, pWyrCen, System.Data.DbType.Int32, 32);
			Tran x = null;
			// Only the first row is mapped; any further matches are ignored.
			if (dt.Rows.Count > 0)
				x = DataRow2Tran(dt.Rows[0]);
			return x;
		}
		
		
		/// <summary>
		/// Returns true when the document identified by the six key parts other than LpDow has at
		/// least one row in [Tran].
		/// </summary>
		static public bool CzyJestDokument(int syZak, int syMag, string syDok, long nrDok, int rok, int mies)
		{
			// Every column of every row of the document is fetched, though only the row count is
			// used.
			DataTable tb = baza.PolDajDT_DA("select syZak, syMag, syDok, nrDok, dzWyst, dzReal, syMat, wyrCen, ilo, cenaEw, cenaSp, cenaPrz, warEw, warSprz, warPrz, warRab, warVAT, wMarD, wKoZak, proRab, proVat, proMarH, proMarD, stoVat, roAs, przeTran, lpDz, rok, mies, konto1, konto2, konto3, gRZ, zD, lpDow, data1, tPP, fifoLifoPrzepisz, mPK_1, mPK_2, mPK_3, syBranz, cenaPrzedUp, lpDowBHP, iloRzeczywPETROL, opis, log3, kRST, dSP, dzPartii, nrKolPartii, roznKurs, syWal, kursNab, odchKurs, rozlKurs, numeric_57, gestosc15ST, gestoscTempNalewu, przeliczonoNa15ST, logical_61, logical_62, date_63, alpha_64 from [Tran] where Rok=@0 AND Mies=@1 AND SyZak=@2 AND SyMag=@3 AND SyDok=@4 AND NrDok=@5", rok, System.Data.DbType.Int32, 32, mies, System.Data.DbType.Int32, 32, syZak, System.Data.DbType.Int32, 32, syMag, System.Data.DbType.Int32, 32, syDok, System.Data.DbType.AnsiString, syDok.Length, nrDok, System.Data.DbType.Int64, 64);
			return (tb.Rows.Count>0);
		}
		/// <summary>
		/// Loads every row of one document into the table "Tran" of ds, adds the NaMat column from
		/// Kaim, and returns the DataSet that PolDajDS_DA hands back.
		/// </summary>
		static public DataSet DajPozycjeDokumentu(int syZak, int syMag, string syDok, long nrDok, int rok, int mies, DataSet ds)
		{
			// The left outer join keeps a row even when Kaim has no matching symat, leaving NaMat
			// null for it. Rows come sorted by LpDow. If Kaim holds more than one row for a symat,
			// that [Tran] row appears once for each of them.
			const string selectString = @"select t.*, k.NaMat from [tran] t
				left outer join Kaim k on t.symat=k.symat
				where t.Rok=@0 AND t.Mies=@1 AND t.SyZak=@2 AND t.SyMag=@3 AND t.SyDok=@4 AND t.NrDok=@5
				order by LpDow";
			// The parameters are given in the order Rok, Mies, SyZak, SyMag, SyDok, NrDok to match
			// @0 to @5. A null syDok throws before the query runs.
			ds = baza.PolDajDS_DA(selectString , "Tran", ds, rok, System.Data.DbType.Int32, 32, mies, System.Data.DbType.Int32, 32, syZak, System.Data.DbType.Int32, 32, syMag, System.Data.DbType.Int32, 32, syDok, System.Data.DbType.AnsiString, syDok.Length, nrDok, System.Data.DbType.Int64, 64);
			return ds;

		}
		/// <summary>
		/// Loads into the table "Tran" of ds all rows for one SyZak and SyMag with the given SyMat
		/// and WyrCen, across every document, year and month, and returns the DataSet that
		/// PolDajDS_DA hands back.
		/// </summary>
		static public DataSet DajPozycjeDlaIndeksu(int syZak, int syMag, string pSyMat, int pWyrCen, DataSet ds)
		{
			// There is no order by, so the order of the rows is left to the database. Only [Tran]
			// columns are returned, without NaMat.
			const string selectString = @"select * from [tran] t
				where  t.SyZak=@0 AND t.SyMag=@1 AND t.SyMat=@2 and t.WyrCen=@3";
			// pSyMat.Length is read while the arguments are built, so a null pSyMat throws before
			// the query runs.
			ds = baza.PolDajDS_DA(selectString , "Tran", ds, syZak, System.Data.DbType.Int32, 32, syMag, System.Data.DbType.Int32, 32, pSyMat, System.Data.DbType.AnsiString, pSyMat.Length, pWyrCen, System.Data.DbType.Int32, 32);
			return ds;

		}
	}
}
