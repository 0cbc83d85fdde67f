/*
 * Maps rows of the AMRozKosz table to instances of the class and back, through the static DostepBd
 * held in baza. Each row is identified by five fields: rok, miesiac, kRST, nrInw and nrKol. These
 * five make up the where clause of the single-row queries, the DataTable primary key and the match
 * in SzukajPozWDT. Single-row reads go through DataRow2AMRozKosz, while Dopisz, Modyfikuj and Usun
 * write the current field values back. Query parameters travel as flat object arrays that hold a
 * value, a DbType and a size for each placeholder, in placeholder order.
 */
using System;
using System.Data;
using Infra.Bazy;
using Infra.Bezpieczenstwo;
using Infra.Standardy;
using Infra.Formy;

namespace Infra.Zentenor
{
    [InitDb]
    [InitUpr]
    public class AMRozKosz : IKlasaDziedzinowa
    {
        /// <summary>
        /// Shared by every instance and every static method; within the class only SetBaza assigns
        /// it.
        /// </summary>
        private static DostepBd baza;
        private static Uprawnienia upr;
        /// <summary>
        /// Must be called before any data method, since each one dereferences baza and throws
        /// NullReferenceException while it is null.
        /// </summary>
        public static void SetBaza(DostepBd baza1) { baza = baza1; }
        public static void SetUprawnienia(Uprawnienia upr1) { upr = upr1; }

		/// <summary>
		/// rok through nrKol form the row key; every where clause, both PrimaryKey settings and
		/// SzukajPozWDT use exactly these five fields.
		/// </summary>
		public int? rok;
		public int? miesiac;
		public int? kRST;
		public string nrInw;
		public int? nrKol;
		public int? syZak;
		public int? syStan;
		/// <summary>
		/// Each decimal is sent wrapped in a Paczka; every string below is sent as AnsiString with
		/// its length as size, or as DBNull with size 1 when it is null.
		/// </summary>
		public decimal? amBil;
		public decimal? amPod;
		public decimal? amNKUP;
		public decimal? fKAmPod;
		public decimal? fKAmNKUP;
		public decimal? kOPFKAmPod;
		public decimal? kOPFKAmNKUP;
		public bool? wEdycji;
		public string mPKSKUP;
		public string grZdSKUP;
		public string syZdarzSKUP;
		public string mPKNSKUP;
		public string grZdNSKUP;
		public string syZdarzNSKUP;
		public int? liczFK;
		public string nrDowFK;
        
        /// <summary>
        /// Each argument replaces the default assigned just above, so a null argument leaves its
        /// field null rather than zero or empty.
        /// </summary>
        public AMRozKosz(int? rok, int? miesiac, int? kRST, string nrInw, int? nrKol, int? syZak, int? syStan, decimal? amBil, decimal? amPod, decimal? amNKUP, decimal? fKAmPod, decimal? fKAmNKUP, decimal? kOPFKAmPod, decimal? kOPFKAmNKUP, bool? wEdycji, string mPKSKUP, string grZdSKUP, string syZdarzSKUP, string mPKNSKUP, string grZdNSKUP, string syZdarzNSKUP, int? liczFK, string nrDowFK)
        {
			this.rok = 0;
			this.miesiac = 0;
			this.kRST = 0;
			this.nrInw = "";
			this.nrKol = 0;
			this.syZak = 0;
			this.syStan = 0;
			this.amBil = 0;
			this.amPod = 0;
			this.amNKUP = 0;
			this.fKAmPod = 0;
			this.fKAmNKUP = 0;
			this.kOPFKAmPod = 0;
			this.kOPFKAmNKUP = 0;
			this.wEdycji = false;
			this.mPKSKUP = "";
			this.grZdSKUP = "";
			this.syZdarzSKUP = "";
			this.mPKNSKUP = "";
			this.grZdNSKUP = "";
			this.syZdarzNSKUP = "";
			this.liczFK = 0;
			this.nrDowFK = "";
			this.rok = rok;
			this.miesiac = miesiac;
			this.kRST = kRST;
			this.nrInw = nrInw;
			this.nrKol = nrKol;
			this.syZak = syZak;
			this.syStan = syStan;
			this.amBil = amBil;
			this.amPod = amPod;
			this.amNKUP = amNKUP;
			this.fKAmPod = fKAmPod;
			this.fKAmNKUP = fKAmNKUP;
			this.kOPFKAmPod = kOPFKAmPod;
			this.kOPFKAmNKUP = kOPFKAmNKUP;
			this.wEdycji = wEdycji;
			this.mPKSKUP = mPKSKUP;
			this.grZdSKUP = grZdSKUP;
			this.syZdarzSKUP = syZdarzSKUP;
			this.mPKNSKUP = mPKNSKUP;
			this.grZdNSKUP = grZdNSKUP;
			this.syZdarzNSKUP = syZdarzNSKUP;
			this.liczFK = liczFK;
			this.nrDowFK = nrDowFK;
		}

		/// <summary>
		/// Defaults are zero, false or an empty string, never null; DataRow2AMRozKosz keeps these
		/// for any column it cannot read.
		/// </summary>
		public AMRozKosz()
        {
			rok = 0;
			miesiac = 0;
			kRST = 0;
			nrInw = "";
			nrKol = 0;
			syZak = 0;
			syStan = 0;
			amBil = 0;
			amPod = 0;
			amNKUP = 0;
			fKAmPod = 0;
			fKAmNKUP = 0;
			kOPFKAmPod = 0;
			kOPFKAmNKUP = 0;
			wEdycji = false;
			mPKSKUP = "";
			grZdSKUP = "";
			syZdarzSKUP = "";
			mPKNSKUP = "";
			grZdNSKUP = "";
			syZdarzNSKUP = "";
			liczFK = 0;
			nrDowFK = "";
        }

        /// <summary>
        /// Loads every row of the table into ds under the table name AMRozKosz and returns that
        /// same DataSet. Columns falls back to a case-insensitive lookup when there is no exact
        /// match, so "Rok" finds the selected "rok". Setting the key requires those five columns to
        /// be unique and non-null across the loaded rows, and lets DataRowCollection.Find locate a
        /// row by them.
        /// </summary>
        public static DataSet DajWszystko(DataSet ds)
        {
            baza.PolDajDS_DA(
@"select rok, miesiac, kRST, nrInw, nrKol, syZak, syStan, amBil, amPod, amNKUP, fKAmPod, fKAmNKUP, kOPFKAmPod, kOPFKAmNKUP, wEdycji, mPKSKUP, grZdSKUP, syZdarzSKUP, mPKNSKUP, grZdNSKUP, syZdarzNSKUP, liczFK, nrDowFK from AMRozKosz",
"AMRozKosz", ds);

				ds.Tables["AMRozKosz"].PrimaryKey = new DataColumn[5] {ds.Tables["AMRozKosz"].Columns["Rok"], ds.Tables["AMRozKosz"].Columns["Miesiac"], ds.Tables["AMRozKosz"].Columns["KRST"], ds.Tables["AMRozKosz"].Columns["NrInw"], ds.Tables["AMRozKosz"].Columns["NrKol"]};
            return ds;
		}

        /// <summary>
        /// Reads the row with the given five-part key and maps it through DataRow2AMRozKosz, or
        /// returns null when no row matches. If several rows came back, only the first would be
        /// used.
        /// </summary>
        public static AMRozKosz DajObiekt(int? rok, int? miesiac, int? kRST, string nrInw, int? nrKol)
        {
            DostepBd k = baza;
            string m = @"select rok, miesiac, kRST, nrInw, nrKol, syZak, syStan, amBil, amPod, amNKUP, fKAmPod, fKAmNKUP, kOPFKAmPod, kOPFKAmNKUP, wEdycji, mPKSKUP, grZdSKUP, syZdarzSKUP, mPKNSKUP, grZdNSKUP, syZdarzNSKUP, liczFK, nrDowFK from AMRozKosz where Rok=@0 AND Miesiac=@1 AND KRST=@2 AND NrInw=@3 AND NrKol=@4";
            // Five parameters of three slots each: value, DbType, size. A null key part is sent as
            // DBNull with size 1, an Int32 gets size 4, and nrInw gets its character count, so
            // "AB12" gives size 4.
            object[] o = new object[15];
o[0] = (!rok.HasValue)? System.DBNull.Value : (object)(rok);
o[1] = System.Data.DbType.Int32;
o[2] = (!rok.HasValue)? 1 : 4;
o[3] = (!miesiac.HasValue)? System.DBNull.Value : (object)(miesiac);
o[4] = System.Data.DbType.Int32;
o[5] = (!miesiac.HasValue)? 1 : 4;
o[6] = (!kRST.HasValue)? System.DBNull.Value : (object)(kRST);
o[7] = System.Data.DbType.Int32;
o[8] = (!kRST.HasValue)? 1 : 4;
o[9] = (nrInw != null)? (object)nrInw : System.DBNull.Value;
o[10] = System.Data.DbType.AnsiString;
o[11] = (nrInw == null)? 1 : nrInw.Length;
o[12] = (!nrKol.HasValue)? System.DBNull.Value : (object)(nrKol);
o[13] = System.Data.DbType.Int32;
o[14] = (!nrKol.HasValue)? 1 : 4;

            DataTable e = k.PolDajDT_DA(m, o);
            AMRozKosz g = null;
            if (e.Rows.Count > 0) { g = DataRow2AMRozKosz(e.Rows[0]); }
            return g;
		}

        /// <summary>
        /// Uses the same key and parameter layout as DajObiekt but asks only for count(*), and
        /// reports true when the count is above zero.
        /// </summary>
        public static Boolean CzyIstnieje(int? rok, int? miesiac, int? kRST, string nrInw, int? nrKol)
        {
            DostepBd e = baza;
            string g = @"select count(*) from AMRozKosz where Rok=@0 AND Miesiac=@1 AND KRST=@2 AND NrInw=@3 AND NrKol=@4";
            object[] k = new object[15];
k[0] = (!rok.HasValue)? System.DBNull.Value : (object)(rok);
k[1] = System.Data.DbType.Int32;
k[2] = (!rok.HasValue)? 1 : 4;
k[3] = (!miesiac.HasValue)? System.DBNull.Value : (object)(miesiac);
k[4] = System.Data.DbType.Int32;
k[5] = (!miesiac.HasValue)? 1 : 4;
k[6] = (!kRST.HasValue)? System.DBNull.Value : (object)(kRST);
k[7] = System.Data.DbType.Int32;
k[8] = (!kRST.HasValue)? 1 : 4;
k[9] = (nrInw != null)? (object)nrInw : System.DBNull.Value;
k[10] = System.Data.DbType.AnsiString;
k[11] = (nrInw == null)? 1 : nrInw.Length;
k[12] = (!nrKol.HasValue)? System.DBNull.Value : (object)(nrKol);
k[13] = System.Data.DbType.Int32;
k[14] = (!nrKol.HasValue)? 1 : 4;

            return e.PolDajInt(g, k) > 0;
		}

		/// <summary>
		/// Inserts the current field values as a new row. Returns true whenever PolBezW returns
		/// without throwing, so any error reaches the caller as an exception rather than as false.
		/// </summary>
		public Boolean Dopisz()
		{
            DostepBd e = baza;
			string g = @"insert into AMRozKosz(Rok, Miesiac, KRST, NrInw, NrKol, SyZak, SyStan, AmBil, AmPod, AmNKUP, FKAmPod, FKAmNKUP, KOPFKAmPod, KOPFKAmNKUP, WEdycji, MPKSKUP, GrZdSKUP, SyZdarzSKUP, MPKNSKUP, GrZdNSKUP, SyZdarzNSKUP, LiczFK, NrDowFK) values (@0, @1, @2, @3, @4, @5, @6, @7, @8, @9, @10, @11, @12, @13, @14, @15, @16, @17, @18, @19, @20, @21, @22)";
            // 23 columns times three slots gives 69 entries. Placeholder @n takes slots 3n to
            // 3n+2; for example, @7 (AmBil) uses slots 21 to 23.
            object[] k = new object[69];
k[0] = (!rok.HasValue)? System.DBNull.Value : (object)(rok);
k[1] = System.Data.DbType.Int32;
k[2] = (!rok.HasValue)? 1 : 4;
k[3] = (!miesiac.HasValue)? System.DBNull.Value : (object)(miesiac);
k[4] = System.Data.DbType.Int32;
k[5] = (!miesiac.HasValue)? 1 : 4;
k[6] = (!kRST.HasValue)? System.DBNull.Value : (object)(kRST);
k[7] = System.Data.DbType.Int32;
k[8] = (!kRST.HasValue)? 1 : 4;
k[9] = (nrInw != null)? (object)nrInw : System.DBNull.Value;
k[10] = System.Data.DbType.AnsiString;
k[11] = (nrInw == null)? 1 : nrInw.Length;
k[12] = (!nrKol.HasValue)? System.DBNull.Value : (object)(nrKol);
k[13] = System.Data.DbType.Int32;
k[14] = (!nrKol.HasValue)? 1 : 4;
k[15] = (!syZak.HasValue)? System.DBNull.Value : (object)(syZak);
k[16] = System.Data.DbType.Int32;
k[17] = (!syZak.HasValue)? 1 : 4;
k[18] = (!syStan.HasValue)? System.DBNull.Value : (object)(syStan);
k[19] = System.Data.DbType.Int32;
k[20] = (!syStan.HasValue)? 1 : 4;
// Decimal values are wrapped in a Paczka together with 11 and 2, and get size 5 whether or not
// they are null.
k[21] = new Paczka((!amBil.HasValue)? System.DBNull.Value : (object)(amBil), 11, 2);
k[22] = System.Data.DbType.Decimal;
k[23] = 5;
k[24] = new Paczka((!amPod.HasValue)? System.DBNull.Value : (object)(amPod), 11, 2);
k[25] = System.Data.DbType.Decimal;
k[26] = 5;
k[27] = new Paczka((!amNKUP.HasValue)? System.DBNull.Value : (object)(amNKUP), 11, 2);
k[28] = System.Data.DbType.Decimal;
k[29] = 5;
k[30] = new Paczka((!fKAmPod.HasValue)? System.DBNull.Value : (object)(fKAmPod), 11, 2);
k[31] = System.Data.DbType.Decimal;
k[32] = 5;
k[33] = new Paczka((!fKAmNKUP.HasValue)? System.DBNull.Value : (object)(fKAmNKUP), 11, 2);
k[34] = System.Data.DbType.Decimal;
k[35] = 5;
k[36] = new Paczka((!kOPFKAmPod.HasValue)? System.DBNull.Value : (object)(kOPFKAmPod), 11, 2);
k[37] = System.Data.DbType.Decimal;
k[38] = 5;
k[39] = new Paczka((!kOPFKAmNKUP.HasValue)? System.DBNull.Value : (object)(kOPFKAmNKUP), 11, 2);
k[40] = System.Data.DbType.Decimal;
k[41] = 5;
// The size is 1 in both branches, for true, false and null alike.
k[42] = (!wEdycji.HasValue)? System.DBNull.Value : (object)(wEdycji);
k[43] = System.Data.DbType.Boolean;
k[44] = (!wEdycji.HasValue)? 1 : 1;
k[45] = (mPKSKUP != null)? (object)mPKSKUP : System.DBNull.Value;
k[46] = System.Data.DbType.AnsiString;
k[47] = (mPKSKUP == null)? 1 : mPKSKUP.Length;
k[48] = (grZdSKUP != null)? (object)grZdSKUP : System.DBNull.Value;
k[49] = System.Data.DbType.AnsiString;
k[50] = (grZdSKUP == null)? 1 : grZdSKUP.Length;
k[51] = (syZdarzSKUP != null)? (object)syZdarzSKUP : System.DBNull.Value;
k[52] = System.Data.DbType.AnsiString;
k[53] = (syZdarzSKUP == null)? 1 : syZdarzSKUP.Length;
k[54] = (mPKNSKUP != null)? (object)mPKNSKUP : System.DBNull.Value;
k[55] = System.Data.DbType.AnsiString;
k[56] = (mPKNSKUP == null)? 1 : mPKNSKUP.Length;
k[57] = (grZdNSKUP != null)? (object)grZdNSKUP : System.DBNull.Value;
k[58] = System.Data.DbType.AnsiString;
k[59] = (grZdNSKUP == null)? 1 : grZdNSKUP.Length;
k[60] = (syZdarzNSKUP != null)? (object)syZdarzNSKUP : System.DBNull.Value;
k[61] = System.Data.DbType.AnsiString;
k[62] = (syZdarzNSKUP == null)? 1 : syZdarzNSKUP.Length;
k[63] = (!liczFK.HasValue)? System.DBNull.Value : (object)(liczFK);
k[64] = System.Data.DbType.Int32;
k[65] = (!liczFK.HasValue)? 1 : 4;
k[66] = (nrDowFK != null)? (object)nrDowFK : System.DBNull.Value;
k[67] = System.Data.DbType.AnsiString;
k[68] = (nrDowFK == null)? 1 : nrDowFK.Length;

            e.PolBezW(g, k);
			return true;
		}

        /// <summary>
        /// Rewrites every column of the row whose key equals the object's current key fields.
        /// Because the same fields feed both the set list and the where clause, the key columns are
        /// written back unchanged. Changing a key field on the object makes the update target the
        /// row with the new key instead of the row it was read from.
        /// </summary>
        public Boolean Modyfikuj()
        {
            DostepBd e = baza;
            string g = @"update AMRozKosz set Rok=@0, Miesiac=@1, KRST=@2, NrInw=@3, NrKol=@4, SyZak=@5, SyStan=@6, AmBil=@7, AmPod=@8, AmNKUP=@9, FKAmPod=@10, FKAmNKUP=@11, KOPFKAmPod=@12, KOPFKAmNKUP=@13, WEdycji=@14, MPKSKUP=@15, GrZdSKUP=@16, SyZdarzSKUP=@17, MPKNSKUP=@18, GrZdNSKUP=@19, SyZdarzNSKUP=@20, LiczFK=@21, NrDowFK=@22 where Rok=@23 and Miesiac=@24 and KRST=@25 and NrInw=@26 and NrKol=@27";
            // 28 placeholders: @0 to @22 for the set list and @23 to @27 for the where clause, 84
            // slots in all. Slots 69 to 83 repeat the key values from slots 0 to 14.
            object[] k = new object[84];
k[0] = (!rok.HasValue)? System.DBNull.Value : (object)(rok);
k[1] = System.Data.DbType.Int32;
k[2] = (!rok.HasValue)? 1 : 4;
k[3] = (!miesiac.HasValue)? System.DBNull.Value : (object)(miesiac);
k[4] = System.Data.DbType.Int32;
k[5] = (!miesiac.HasValue)? 1 : 4;
k[6] = (!kRST.HasValue)? System.DBNull.Value : (object)(kRST);
k[7] = System.Data.DbType.Int32;
k[8] = (!kRST.HasValue)? 1 : 4;
k[9] = (nrInw != null)? (object)nrInw : System.DBNull.Value;
k[10] = System.Data.DbType.AnsiString;
k[11] = (nrInw == null)? 1 : nrInw.Length;
k[12] = (!nrKol.HasValue)? System.DBNull.Value : (object)(nrKol);
k[13] = System.Data.DbType.Int32;
k[14] = (!nrKol.HasValue)? 1 : 4;
k[15] = (!syZak.HasValue)? System.DBNull.Value : (object)(syZak);
k[16] = System.Data.DbType.Int32;
k[17] = (!syZak.HasValue)? 1 : 4;
k[18] = (!syStan.HasValue)? System.DBNull.Value : (object)(syStan);
k[19] = System.Data.DbType.Int32;
k[20] = (!syStan.HasValue)? 1 : 4;
k[21] = new Paczka((!amBil.HasValue)? System.DBNull.Value : (object)(amBil), 11, 2);
k[22] = System.Data.DbType.Decimal;
k[23] = 5;
k[24] = new Paczka((!amPod.HasValue)? System.DBNull.Value : (object)(amPod), 11, 2);
k[25] = System.Data.DbType.Decimal;
k[26] = 5;
k[27] = new Paczka((!amNKUP.HasValue)? System.DBNull.Value : (object)(amNKUP), 11, 2);
k[28] = System.Data.DbType.Decimal;
k[29] = 5;
k[30] = new Paczka((!fKAmPod.HasValue)? System.DBNull.Value : (object)(fKAmPod), 11, 2);
k[31] = System.Data.DbType.Decimal;
k[32] = 5;
k[33] = new Paczka((!fKAmNKUP.HasValue)? System.DBNull.Value : (object)(fKAmNKUP), 11, 2);
k[34] = System.Data.DbType.Decimal;
k[35] = 5;
k[36] = new Paczka((!kOPFKAmPod.HasValue)? System.DBNull.Value : (object)(kOPFKAmPod), 11, 2);
k[37] = System.Data.DbType.Decimal;
k[38] = 5;
k[39] = new Paczka((!kOPFKAmNKUP.HasValue)? System.DBNull.Value : (object)(kOPFKAmNKUP), 11, 2);
k[40] = System.Data.DbType.Decimal;
k[41] = 5;
k[42] = (!wEdycji.HasValue)? System.DBNull.Value : (object)(wEdycji);
k[43] = System.Data.DbType.Boolean;
k[44] = (!wEdycji.HasValue)? 1 : 1;
k[45] = (mPKSKUP != null)? (object)mPKSKUP : System.DBNull.Value;
k[46] = System.Data.DbType.AnsiString;
k[47] = (mPKSKUP == null)? 1 : mPKSKUP.Length;
k[48] = (grZdSKUP != null)? (object)grZdSKUP : System.DBNull.Value;
k[49] = System.Data.DbType.AnsiString;
k[50] = (grZdSKUP == null)? 1 : grZdSKUP.Length;
k[51] = (syZdarzSKUP != null)? (object)syZdarzSKUP : System.DBNull.Value;
k[52] = System.Data.DbType.AnsiString;
k[53] = (syZdarzSKUP == null)? 1 : syZdarzSKUP.Length;
k[54] = (mPKNSKUP != null)? (object)mPKNSKUP : System.DBNull.Value;
k[55] = System.Data.DbType.AnsiString;
k[56] = (mPKNSKUP == null)? 1 : mPKNSKUP.Length;
k[57] = (grZdNSKUP != null)? (object)grZdNSKUP : System.DBNull.Value;
k[58] = System.Data.DbType.AnsiString;
k[59] = (grZdNSKUP == null)? 1 : grZdNSKUP.Length;
k[60] = (syZdarzNSKUP != null)? (object)syZdarzNSKUP : System.DBNull.Value;
k[61] = System.Data.DbType.AnsiString;
k[62] = (syZdarzNSKUP == null)? 1 : syZdarzNSKUP.Length;
k[63] = (!liczFK.HasValue)? System.DBNull.Value : (object)(liczFK);
k[64] = System.Data.DbType.Int32;
k[65] = (!liczFK.HasValue)? 1 : 4;
k[66] = (nrDowFK != null)? (object)nrDowFK : System.DBNull.Value;
k[67] = System.Data.DbType.AnsiString;
k[68] = (nrDowFK == null)? 1 : nrDowFK.Length;
k[69] = (!rok.HasValue)? System.DBNull.Value : (object)(rok);
k[70] = System.Data.DbType.Int32;
k[71] = (!rok.HasValue)? 1 : 4;
k[72] = (!miesiac.HasValue)? System.DBNull.Value : (object)(miesiac);
k[73] = System.Data.DbType.Int32;
k[74] = (!miesiac.HasValue)? 1 : 4;
k[75] = (!kRST.HasValue)? System.DBNull.Value : (object)(kRST);
k[76] = System.Data.DbType.Int32;
k[77] = (!kRST.HasValue)? 1 : 4;
k[78] = (nrInw != null)? (object)nrInw : System.DBNull.Value;
k[79] = System.Data.DbType.AnsiString;
k[80] = (nrInw == null)? 1 : nrInw.Length;
k[81] = (!nrKol.HasValue)? System.DBNull.Value : (object)(nrKol);
k[82] = System.Data.DbType.Int32;
k[83] = (!nrKol.HasValue)? 1 : 4;

            e.PolBezW(g, k);
            return true;
        }

        /// <summary>
        /// Opens a connection and a transaction, runs Modyfikuj and then deletes the row by its
        /// current key. Both steps sit inside one try, so a failure in either reaches the catch.
        /// The transaction and connection are closed only when OtworzTransakcje returned true;
        /// otherwise they are left as they are.
        /// </summary>
        public Boolean Usun()
        {
			baza.OtworzPolaczenie();
			Boolean t = baza.OtworzTransakcje();
			try
            {
				this.Modyfikuj();

                DostepBd g = baza;
                string k = @"delete from AMRozKosz where Rok=@0 and Miesiac=@1 and KRST=@2 and NrInw=@3 and NrKol=@4 ";
                object[] m = new object[15];
m[0] = (!rok.HasValue)? System.DBNull.Value : (object)(rok);
m[1] = System.Data.DbType.Int32;
m[2] = (!rok.HasValue)? 1 : 4;
m[3] = (!miesiac.HasValue)? System.DBNull.Value : (object)(miesiac);
m[4] = System.Data.DbType.Int32;
m[5] = (!miesiac.HasValue)? 1 : 4;
m[6] = (!kRST.HasValue)? System.DBNull.Value : (object)(kRST);
m[7] = System.Data.DbType.Int32;
m[8] = (!kRST.HasValue)? 1 : 4;
m[9] = (nrInw != null)? (object)nrInw : System.DBNull.Value;
m[10] = System.Data.DbType.AnsiString;
m[11] = (nrInw == null)? 1 : nrInw.Length;
m[12] = (!nrKol.HasValue)? System.DBNull.Value : (object)(nrKol);
m[13] = System.Data.DbType.Int32;
m[14] = (!nrKol.HasValue)? 1 : 4;

                g.PolBezW(k, m);

				// ZamknijTransakcje is called with true here and with false in the catch, each
				// time before the connection is closed.
				if (t) { baza.ZamknijTransakcje(true); baza.ZamknijPolaczenie(); }
			}
            catch (Exception ew)
            {
                if (t) { baza.ZamknijTransakcje(false); baza.ZamknijPolaczenie(); }
                // Rethrown after the cleanup so callers see the failure; the method returns true
                // only on the normal path.
                throw ew;
			}
			return true;
		}

		/// <summary>
		/// Builds an object from a DataRow, starting from the parameterless constructor's defaults.
		/// Each column is read in its own try, so a column that is absent or whose text does not
		/// parse leaves that field at its default; a table without AmBil, for example, yields amBil
		/// 0. A DBNull cell sets the field to null. Values are read through ToString and parsed
		/// back, so numbers pass through text in the current culture.
		/// </summary>
		public static AMRozKosz DataRow2AMRozKosz(DataRow dr)
        {
			try
            {
                AMRozKosz wynik = new AMRozKosz();
                // Used only as the null branch of the ternaries. The assignment yields a null
                // int?, which also converts to a null decimal? for the decimal fields.
                int? a;

            try
            {
				wynik.rok = (!dr.IsNull("Rok"))? new int?(int.Parse(dr["Rok"].ToString())) : a = null;
            } catch { }
            try
            {
				wynik.miesiac = (!dr.IsNull("Miesiac"))? new int?(int.Parse(dr["Miesiac"].ToString())) : a = null;
            } catch { }
            try
            {
				wynik.kRST = (!dr.IsNull("KRST"))? new int?(int.Parse(dr["KRST"].ToString())) : a = null;
            } catch { }
            try
            {
				wynik.nrInw = (dr.IsNull("NrInw"))? null : dr["NrInw"].ToString();
            } catch { }
            try
            {
				wynik.nrKol = (!dr.IsNull("NrKol"))? new int?(int.Parse(dr["NrKol"].ToString())) : a = null;
            } catch { }
            try
            {
				wynik.syZak = (!dr.IsNull("SyZak"))? new int?(int.Parse(dr["SyZak"].ToString())) : a = null;
            } catch { }
            try
            {
				wynik.syStan = (!dr.IsNull("SyStan"))? new int?(int.Parse(dr["SyStan"].ToString())) : a = null;
            } catch { }
            try
            {
				wynik.amBil = (!dr.IsNull("AmBil"))? new decimal?(decimal.Parse(dr["AmBil"].ToString())) : a = null;
            } catch { }
            try
            {
				wynik.amPod = (!dr.IsNull("AmPod"))? new decimal?(decimal.Parse(dr["AmPod"].ToString())) : a = null;
            } catch { }
            try
            {
				wynik.amNKUP = (!dr.IsNull("AmNKUP"))? new decimal?(decimal.Parse(dr["AmNKUP"].ToString())) : a = null;
            } catch { }
            try
            {
				wynik.fKAmPod = (!dr.IsNull("FKAmPod"))? new decimal?(decimal.Parse(dr["FKAmPod"].ToString())) : a = null;
            } catch { }
            try
            {
				wynik.fKAmNKUP = (!dr.IsNull("FKAmNKUP"))? new decimal?(decimal.Parse(dr["FKAmNKUP"].ToString())) : a = null;
            } catch { }
            try
            {
				wynik.kOPFKAmPod = (!dr.IsNull("KOPFKAmPod"))? new decimal?(decimal.Parse(dr["KOPFKAmPod"].ToString())) : a = null;
            } catch { }
            try
            {
				wynik.kOPFKAmNKUP = (!dr.IsNull("KOPFKAmNKUP"))? new decimal?(decimal.Parse(dr["KOPFKAmNKUP"].ToString())) : a = null;
            } catch { }
            try
            {
				// bool.Parse reads the cell's text, accepting True or False in any letter case.
				wynik.wEdycji = (!dr.IsNull("WEdycji"))? new bool?(bool.Parse(dr["WEdycji"].ToString())) : (bool?)null;
            } catch { }
            try
            {
				wynik.mPKSKUP = (dr.IsNull("MPKSKUP"))? null : dr["MPKSKUP"].ToString();
            } catch { }
            try
            {
				wynik.grZdSKUP = (dr.IsNull("GrZdSKUP"))? null : dr["GrZdSKUP"].ToString();
            } catch { }
            try
            {
				wynik.syZdarzSKUP = (dr.IsNull("SyZdarzSKUP"))? null : dr["SyZdarzSKUP"].ToString();
            } catch { }
            try
            {
				wynik.mPKNSKUP = (dr.IsNull("MPKNSKUP"))? null : dr["MPKNSKUP"].ToString();
            } catch { }
            try
            {
				wynik.grZdNSKUP = (dr.IsNull("GrZdNSKUP"))? null : dr["GrZdNSKUP"].ToString();
            } catch { }
            try
            {
				wynik.syZdarzNSKUP = (dr.IsNull("SyZdarzNSKUP"))? null : dr["SyZdarzNSKUP"].ToString();
            } catch { }
            try
            {
				wynik.liczFK = (!dr.IsNull("LiczFK"))? new int?(int.Parse(dr["LiczFK"].ToString())) : a = null;
            } catch { }
            try
            {
				wynik.nrDowFK = (dr.IsNull("NrDowFK"))? null : dr["NrDowFK"].ToString();
            } catch { }
                return wynik;
			}
            catch { return null; }
		}

		/// <summary>
		/// Returns the index of the first row of dt whose five key cells match x, or -1 when x is
		/// null or no row matches. Cells and fields are compared as text: a null int? and a DBNull
		/// cell both give an empty string, so they match, and a null nrInw counts as an empty
		/// string. For rok 7, miesiac 3, kRST 1, nrInw "A1" and nrKol 2, a row with cells 7, 3, 1,
		/// "A1", 2 stops the loop.
		/// </summary>
		public static int SzukajPozWDT(AMRozKosz x, DataTable dt)
        {
			if (x != null)
            {
				int j;
				// The loop body is empty and the whole search happens in the condition; j ends at
				// dt.Rows.Count when nothing matched.
				for (j = 0;  j < dt.Rows.Count &&
(dt.Rows[j]["Rok"].ToString() != x.rok.ToString()
 || dt.Rows[j]["Miesiac"].ToString() != x.miesiac.ToString()
 || dt.Rows[j]["KRST"].ToString() != x.kRST.ToString()
 || dt.Rows[j]["NrInw"].ToString() != (x.nrInw ?? "")
 || dt.Rows[j]["NrKol"].ToString() != x.nrKol.ToString())
; j++)
;
                if (j != dt.Rows.Count)
                    return j;
                else
                    return -1;
			}
			else
				return -1;
		}

		/// <summary>
		/// Finds the first row whose nazwaKolumny cell, as text, equals wartKolumny, and maps it to
		/// an object. Returns null when no row matches, including when wartKolumny is null, which
		/// never equals a cell's text. Also returns null when the column does not exist, because
		/// the lookup throws and the catch returns null.
		/// </summary>
		public static AMRozKosz SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt)
        {
			try
            {
				int j;
				for (j = 0; j < dt.Rows.Count && dt.Rows[j][nazwaKolumny].ToString() != wartKolumny; j++)
                    { }
                if (j == dt.Rows.Count)
                    return null;
                return DataRow2AMRozKosz(dt.Rows[j]);
			}
            catch { return null; }
		}

        public IKlasaDziedzinowa I_PobierzObiekt(string klucz)
        {
            return null;
        }

        public Boolean I_SprawdzPoprawnosc(string klucz)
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

        /// <summary>
        /// Loads into ds only the rows for one rok, miesiac, kRST and nrInw, covering all nrKol
        /// values of that combination, and sets the same five-column primary key as DajWszystko.
        /// The integers are sent with size 32 and pNrInw with its length as size; a null pNrInw
        /// throws NullReferenceException on Length before any query runs.
        /// </summary>
        public static DataSet DajWszystkoRokMiesKrstNrInw(int pRok, int pMies, int pKRST, string pNrInw, DataSet ds)
        {
            baza.PolDajDS_DA(@"select * from AMRozKosz where rok=@0 and miesiac=@1 and kRST=@2 and nrInw=@3", "AMRozKosz", ds,
                new object[] { pRok, DbType.Int32, 32, pMies, DbType.Int32, 32, pKRST, DbType.Int32, 32, pNrInw, DbType.String, pNrInw.Length });
                ds.Tables["AMRozKosz"].PrimaryKey = new DataColumn[5] {ds.Tables["AMRozKosz"].Columns["Rok"], ds.Tables["AMRozKosz"].Columns["Miesiac"], ds.Tables["AMRozKosz"].Columns["KRST"], ds.Tables["AMRozKosz"].Columns["NrInw"], ds.Tables["AMRozKosz"].Columns["NrKol"]};
            return ds;
		}

        /// <summary>
        /// Deletes every row for the given Rok and Miesiac, whatever their KRST, NrInw or NrKol.
        /// </summary>
        public static void UsunRokMies(int pRok, int pMies)
        {
            baza.PolBezW(@"delete from AMRozkosz where Rok=@0 and Miesiac=@1",
                         new object[] { pRok, DbType.Int32, 32, pMies, DbType.Int32, 32 });
        }

        /// <summary>
        /// Deletes every NrKol row under one Rok, Miesiac, KRST and NrInw; a null pNrInw throws on
        /// Length before the delete runs.
        /// </summary>
        public static void UsunRokMiesKrstNrInw(int pRok, int pMies, int pKRST, string pNrInw)
        {
            baza.PolBezW(@"delete from AMRozKosz where rok=@0 and miesiac=@1 and kRST=@2 and nrInw=@3",
                         new object[] { pRok, DbType.Int32, 32, pMies, DbType.Int32, 32, pKRST, DbType.Int32, 32, pNrInw, DbType.String, pNrInw.Length });
        }

        public static bool CzyIstniejeMPK(int rok, string pKonto)
        {
            return baza.PolDajInt(@"select count(*) from AMRozKosz where Rok=@0 AND (MPKSKUP=@1 or MPKNSKUP=@1)",
                             new object[] { rok, DbType.Int32, 32, pKonto, DbType.String, pKonto.Length  }) > 0;
        }
    }
}
