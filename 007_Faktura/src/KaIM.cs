/*
 * Maps rows of the KaIM table to objects with one public field per column, and reads, inserts,
 * updates and deletes them through a shared DostepBd set once by SetBaza. Every query passes each
 * parameter as a triple of value, DbType and size, bound by position to @0, @1 and so on, with
 * null values sent as DBNull.Value. DataRow2KaIM turns returned rows into objects, and both
 * DajObiekt overloads and the DataTable search helpers rely on it. Records are identified by the
 * three columns SyGrup, SyMat and WyrCen, which also become the primary key of the table loaded by
 * DajWszystko. Usun runs its update and delete statements inside one transaction.
 */
using System;
using System.Data;
using System.Data.SqlTypes;
using Infra;
using Infra.Bazy;


namespace Faktura
{
    /// <summary>
    /// Implements IKlasaDziedzinowa through members at the end that return fixed values whatever
    /// key they are given.
    /// </summary>
    public class KaIM : Infra.Standardy.IKlasaDziedzinowa
    {

        /// <summary>
        /// Public fields mirror the KaIM columns one to one. syMat, wyrCen and syGrup together form
        /// the key used by lookups, updates and deletes. hSCN maps to column [HS/CN] and oper maps
        /// to [Operator].
        /// </summary>
        public string syMat;
        public int? wyrCen;
        public string syGrup;
        public long? syKth;
        public string naMat;
        public string opis;
        public string typ;
        public string roAs;
        public string katal;
        public string jemi1;
        public string jemi2;
        public string jemi3;
        public decimal? jeMiW;
        public decimal? przel2;
        public decimal? przel3;
        public decimal? cenaEw;
        public decimal? cenaUm1;
        public decimal? cenaUm2;
        public decimal? marżaH;
        public decimal? marżaD;
        public decimal? stoVAT;
        public string tarCel;
        public string cPA;
        public string hSCN;
        public decimal? min;
        public decimal? max;
        public string sWW;
        public string oper;
        public string dzOtw;
        public bool? rabat;
        public decimal? procOdch;
        public string norma;
        public string gatunek;
        public bool? bylaoper;
        public int? kRST;
        public string dSP;
        public decimal? num1;
        public decimal? num2;
        public decimal? num3;
        public string opis1;
        public string opis2;
        public bool? iSO9000;
        public bool? log2;
        public bool? log3;
        public long? syBranz;


        /// <summary>
        /// Every method goes through this one static field. SetBaza must run before any query, or
        /// the call fails with a NullReferenceException.
        /// </summary>
        static DostepBd baza;

		/// <summary>
		/// Pobranie obiektu do podrečnej รณbsguธki danych
		/// </summary>
		/// <returns></returns>
		public static KaIM DajObiekt(string syMat, int? wyrCen)
		{
			// Filters only by SyMat and WyrCen, so when several groups share the same pair, the
			// first row the database returns is the one converted. For syMat "AB12" the first
			// triple is ("AB12", AnsiString, 4). For null it becomes (DBNull.Value, AnsiString,
			// 1), and under standard SQL comparison a NULL parameter matches no row.
			DataTable dt = baza.PolDajDT_DA("select * from KaIM where SyMat=@0 AND WyrCen=@1", (object)syMat ?? DBNull.Value, DbType.AnsiString, syMat == null ? 1 : syMat.Length, 
                wyrCen == null ? DBNull.Value : (object)wyrCen, DbType.Int32, 	wyrCen == null ? 1 : 4);
			KaIM v = null;
			// An empty result gives null rather than an exception, so callers must check for it.
			if (dt.Rows.Count > 0)
			{
				v = DataRow2KaIM(dt.Rows[0]);
			}
			return v;
		}

		/// <summary>
		/// Ustawienie bazy danych
		/// </summary>
		/// <param name="baza1"></param>
		public static void SetBaza(DostepBd baza1)
		{
			// Because the field is static, this replaces the database for every KaIM call in the
			// process.
			KaIM.baza = baza1;
		}

        /// <summary>
        /// Takes every column in field order, the same order as the insert parameters. No value is
        /// checked or normalised.
        /// </summary>
        public KaIM(string syMat, int? wyrCen, string syGrup, long? syKth, string naMat, string opis, string typ, string roAs, string katal, string jemi1, string jemi2, string jemi3, decimal? jeMiW, decimal? przel2, decimal? przel3, decimal? cenaEw, decimal? cenaUm1, decimal? cenaUm2, decimal? marżaH, decimal? marżaD, decimal? stoVAT, string tarCel, string cPA, string hSCN, decimal? min, decimal? max, string sWW, string oper, string dzOtw, bool? rabat, decimal? procOdch, string norma, string gatunek, bool? bylaoper, int? kRST, string dSP, decimal? num1, decimal? num2, decimal? num3, string opis1, string opis2, bool? iSO9000, bool? log2, bool? log3, long? syBranz)
        {
            this.syMat = syMat;
            this.wyrCen = wyrCen;
            this.syGrup = syGrup;
            this.syKth = syKth;
            this.naMat = naMat;
            this.opis = opis;
            this.typ = typ;
            this.roAs = roAs;
            this.katal = katal;
            this.jemi1 = jemi1;
            this.jemi2 = jemi2;
            this.jemi3 = jemi3;
            this.jeMiW = jeMiW;
            this.przel2 = przel2;
            this.przel3 = przel3;
            this.cenaEw = cenaEw;
            this.cenaUm1 = cenaUm1;
            this.cenaUm2 = cenaUm2;
            this.marżaH = marżaH;
            this.marżaD = marżaD;
            this.stoVAT = stoVAT;
            this.tarCel = tarCel;
            this.cPA = cPA;
            this.hSCN = hSCN;
            this.min = min;
            this.max = max;
            this.sWW = sWW;
            this.oper = oper;
            this.dzOtw = dzOtw;
            this.rabat = rabat;
            this.procOdch = procOdch;
            this.norma = norma;
            this.gatunek = gatunek;
            this.bylaoper = bylaoper;
            this.kRST = kRST;
            this.dSP = dSP;
            this.num1 = num1;
            this.num2 = num2;
            this.num3 = num3;
            this.opis1 = opis1;
            this.opis2 = opis2;
            this.iSO9000 = iSO9000;
            this.log2 = log2;
            this.log3 = log3;
            this.syBranz = syBranz;
        }
        /// <summary>
        /// Used by DataRow2KaIM, which then fills the fields one by one.
        /// </summary>
        public KaIM() { }



        /// <summary>
        /// Pobranie wszystkich danych
        /// 
        /// </summary>
        public static DataSet DajWszystko(DataSet ds)
        {
            // PolDajDS_DA fills a table named KaIM inside the caller's DataSet, and that same
            // DataSet is returned. The slash in [hS/CN] is why that column name is bracketed.
            baza.PolDajDS_DA("select syMat, wyrCen, syGrup, syKth, naMat, opis, typ, roAs, katal, jemi1, jemi2, jemi3, jeMiW, przel2, przel3, cenaEw, cenaUm1, cenaUm2, marżaH, marżaD, stoVAT, tarCel, cPA, [hS/CN], min, max, sWW, [operator], dzOtw, rabat, procOdch, norma, gatunek, bylaoper, kRST, dSP, num1, num2, num3, opis1, opis2, iSO9000, log2, log3, syBranz from KaIM", "KaIM", ds);
            // A name lookup in Columns ignores case when there is no exact match, so "SyGrup"
            // finds the selected syGrup column. Setting the key requires the loaded rows to be
            // unique on these three columns. It also makes Rows.Find usable with values given in
            // this order.
            ds.Tables["KaIM"].PrimaryKey = new DataColumn[] { ds.Tables["KaIM"].Columns["SyGrup"], ds.Tables["KaIM"].Columns["SyMat"], ds.Tables["KaIM"].Columns["WyrCen"] };
            return ds;
        }


        /// <summary>
        /// Pobranie obiektu do podrečnej รณbsguธki danych
        /// </summary>
        /// <returns></returns>
        public static KaIM DajObiekt(string syMat, int? wyrCen, string syGrup)
        {
            // Uses the same three-column match as CzyIstnieje and Modyfikuj. Parameters here are
            // bound in the order SyGrup, SyMat, WyrCen, which differs from the field order used
            // for inserts.
            DataTable dt = baza.PolDajDT_DA("select syMat, wyrCen, syGrup, syKth, naMat, opis, typ, roAs, katal, jemi1, jemi2, jemi3, jeMiW, przel2, przel3, cenaEw, cenaUm1, cenaUm2, marżaH, marżaD, stoVAT, tarCel, cPA, [hS/CN], min, max, sWW, [operator], dzOtw, rabat, procOdch, norma, gatunek, bylaoper, kRST, dSP, num1, num2, num3, opis1, opis2, iSO9000, log2, log3, syBranz from KaIM where SyGrup=@0 AND SyMat=@1 AND WyrCen=@2", (object)syGrup ?? DBNull.Value, DbType.AnsiString, syGrup == null ? 1 : syGrup.Length, (object)syMat ?? DBNull.Value, DbType.AnsiString, syMat == null ? 1 : syMat.Length, 
                wyrCen == null ? DBNull.Value : (object)wyrCen, DbType.Int32, 	wyrCen == null ? 1 : 4);
            KaIM v = null;
            if (dt.Rows.Count > 0)
            {
                // Only the first returned row is converted. Any further rows are ignored.
                v = DataRow2KaIM(dt.Rows[0]);
            }
            return v;
        }


        /// <summary>
        /// Usprawdnie czy obiekt istnieje i zwrنc t info
        /// </summary>
        /// <returns></returns>
        public static bool CzyIstnieje(string syMat, int? wyrCen, string syGrup)
        {
            // Counts matching rows instead of loading them, and any count above zero gives true. A
            // null key part matches nothing under standard SQL comparison, so the result is then
            // false.
            return baza.PolDajInt("select count(*) from KaIM where SyGrup=@0 AND SyMat=@1 AND WyrCen=@2", (object)syGrup ?? DBNull.Value, DbType.AnsiString, syGrup == null ? 1 : syGrup.Length, (object)syMat ?? DBNull.Value, DbType.AnsiString, syMat == null ? 1 : syMat.Length, 
                wyrCen == null ? DBNull.Value : (object)wyrCen, DbType.Int32, 	wyrCen == null ? 1 : 4) > 0;
        }



        /// <summary>
        /// Wstaw do bazy 
        /// </summary>
        public bool Dopisz()
        {
            {
                // Sends all 45 fields in declaration order as @0 to @44, each as value, DbType and
                // size. Strings use their length as size (1 when null), ints use 4, longs 8 and
                // booleans 1. Decimals are wrapped in Paczka with a number pair per column (7,3 /
                // 11,2 / 4,1 / 13,3) and size 5. This order and these pairs must stay identical in
                // Modyfikuj, or values land in the wrong columns.
                baza.PolBezW("insert into KaIM(SyMat, WyrCen, SyGrup, SyKth, NaMat, Opis, Typ, RoAs, Katal, Jemi1, Jemi2, Jemi3, JeMiW, Przel2, Przel3, CenaEw, CenaUm1, CenaUm2, MarżaH, MarżaD, StoVAT, TarCel, CPA, [HS/CN], Min, Max, SWW, [Operator], DzOtw, Rabat, ProcOdch, Norma, Gatunek, Bylaoper, KRST, DSP, Num1, Num2, Num3, Opis1, Opis2, ISO9000, Log2, Log3, SyBranz) values (@0, @1, @2, @3, @4, @5, @6, @7, @8, @9, @10, @11, @12, @13, @14, @15, @16, @17, @18, @19, @20, @21, @22, @23, @24, @25, @26, @27, @28, @29, @30, @31, @32, @33, @34, @35, @36, @37, @38, @39, @40, @41, @42, @43, @44)", (object)syMat ?? DBNull.Value, DbType.AnsiString, syMat == null ? 1 : syMat.Length, wyrCen == null ? 
                DBNull.Value : (object)wyrCen, DbType.Int32, 	wyrCen == null ? 1 : 4, (object)syGrup ?? DBNull.Value, DbType.AnsiString, syGrup == null ? 1 : syGrup.Length, syKth == null ? 
                DBNull.Value : (object)syKth, DbType.Int64, 	syKth == null ? 1 : 8, (object)naMat ?? DBNull.Value, DbType.AnsiString, naMat == null ? 1 : naMat.Length, (object)opis ?? DBNull.Value, DbType.AnsiString, opis == null ? 1 : opis.Length, (object)typ ?? DBNull.Value, DbType.AnsiString, typ == null ? 1 : typ.Length, (object)roAs ?? DBNull.Value, DbType.AnsiString, roAs == null ? 1 : roAs.Length, (object)katal ?? DBNull.Value, DbType.AnsiString, katal == null ? 1 : katal.Length, (object)jemi1 ?? DBNull.Value, DbType.AnsiString, jemi1 == null ? 1 : jemi1.Length, (object)jemi2 ?? DBNull.Value, DbType.AnsiString, jemi2 == null ? 1 : jemi2.Length, (object)jemi3 ?? DBNull.Value, DbType.AnsiString, jemi3 == null ? 1 : jemi3.Length, new Paczka(jeMiW == null ? 
                DBNull.Value : (object)jeMiW, 7, 3), DbType.Decimal, 5, new Paczka(przel2 == null ? 
                DBNull.Value : (object)przel2, 7, 3), DbType.Decimal, 5, new Paczka(przel3 == null ? 
                DBNull.Value : (object)przel3, 7, 3), DbType.Decimal, 5, new Paczka(cenaEw == null ? 
                DBNull.Value : (object)cenaEw, 11, 2), DbType.Decimal, 5, new Paczka(cenaUm1 == null ? 
                DBNull.Value : (object)cenaUm1, 11, 2), DbType.Decimal, 5, new Paczka(cenaUm2 == null ? 
                DBNull.Value : (object)cenaUm2, 11, 2), DbType.Decimal, 5, new Paczka(marżaH == null ? 
                DBNull.Value : (object)marżaH, 4, 1), DbType.Decimal, 5, new Paczka(marżaD == null ? 
                DBNull.Value : (object)marżaD, 4, 1), DbType.Decimal, 5, new Paczka(stoVAT == null ? 
                DBNull.Value : (object)stoVAT, 4, 1), DbType.Decimal, 5, (object)tarCel ?? DBNull.Value, DbType.AnsiString, tarCel == null ? 1 : tarCel.Length, (object)cPA ?? DBNull.Value, DbType.AnsiString, cPA == null ? 1 : cPA.Length, (object)hSCN ?? DBNull.Value, DbType.AnsiString, hSCN == null ? 1 : hSCN.Length, new Paczka(min == null ? 
                DBNull.Value : (object)min, 13, 3), DbType.Decimal, 5, new Paczka(max == null ? 
                DBNull.Value : (object)max, 13, 3), DbType.Decimal, 5, (object)sWW ?? DBNull.Value, DbType.AnsiString, sWW == null ? 1 : sWW.Length, (object)oper ?? DBNull.Value, DbType.AnsiString, oper == null ? 1 : oper.Length, (object)dzOtw ?? DBNull.Value, DbType.AnsiString, dzOtw == null ? 1 : dzOtw.Length, rabat == null ? 
                DBNull.Value : (object)rabat, DbType.Boolean, 	rabat == null ? 1 : 1, new Paczka(procOdch == null ? 
                DBNull.Value : (object)procOdch, 4, 1), DbType.Decimal, 5, (object)norma ?? DBNull.Value, DbType.AnsiString, norma == null ? 1 : norma.Length, (object)gatunek ?? DBNull.Value, DbType.AnsiString, gatunek == null ? 1 : gatunek.Length, bylaoper == null ? 
                DBNull.Value : (object)bylaoper, DbType.Boolean, 	bylaoper == null ? 1 : 1, kRST == null ? 
                DBNull.Value : (object)kRST, DbType.Int32, 	kRST == null ? 1 : 4, (object)dSP ?? DBNull.Value, DbType.AnsiString, dSP == null ? 1 : dSP.Length, new Paczka(num1 == null ? 
                DBNull.Value : (object)num1, 11, 2), DbType.Decimal, 5, new Paczka(num2 == null ? 
                DBNull.Value : (object)num2, 11, 2), DbType.Decimal, 5, new Paczka(num3 == null ? 
                DBNull.Value : (object)num3, 11, 2), DbType.Decimal, 5, (object)opis1 ?? DBNull.Value, DbType.AnsiString, opis1 == null ? 1 : opis1.Length, (object)opis2 ?? DBNull.Value, DbType.AnsiString, opis2 == null ? 1 : opis2.Length, iSO9000 == null ? 
                DBNull.Value : (object)iSO9000, DbType.Boolean, 	iSO9000 == null ? 1 : 1, log2 == null ? 
                DBNull.Value : (object)log2, DbType.Boolean, 	log2 == null ? 1 : 1, log3 == null ? 
                DBNull.Value : (object)log3, DbType.Boolean, 	log3 == null ? 1 : 1, syBranz == null ? 
                DBNull.Value : (object)syBranz, DbType.Int64, 	syBranz == null ? 1 : 8);
            }
            // Returns true whenever PolBezW comes back without throwing. Database errors reach the
            // caller as exceptions instead of a false result.
            return true;
        }



        /// <summary>
        /// Zmodyfikuj obiekt
        /// </summary>
        public bool Modyfikuj()
        {
            {
                // The first 45 parameters repeat the list in Dopisz. @45 to @47 reuse the current
                // syGrup, syMat and wyrCen for the WHERE clause, so the updated row is the one
                // whose key equals the object's present key values, and the key columns are
                // rewritten with the same values. Changing a key field before calling this targets
                // a different row, or none at all.
                baza.PolBezW("update KaIM set SyMat=@0, WyrCen=@1, SyGrup=@2, SyKth=@3, NaMat=@4, Opis=@5, Typ=@6, RoAs=@7, Katal=@8, Jemi1=@9, Jemi2=@10, Jemi3=@11, JeMiW=@12, Przel2=@13, Przel3=@14, CenaEw=@15, CenaUm1=@16, CenaUm2=@17, MarżaH=@18, MarżaD=@19, StoVAT=@20, TarCel=@21, CPA=@22, [HS/CN]=@23, Min=@24, Max=@25, SWW=@26, [Operator]=@27, DzOtw=@28, Rabat=@29, ProcOdch=@30, Norma=@31, Gatunek=@32, Bylaoper=@33, KRST=@34, DSP=@35, Num1=@36, Num2=@37, Num3=@38, Opis1=@39, Opis2=@40, ISO9000=@41, Log2=@42, Log3=@43, SyBranz=@44 where SyGrup=@45 and SyMat=@46 and WyrCen=@47", (object)syMat ?? DBNull.Value, DbType.AnsiString, syMat == null ? 1 : syMat.Length, wyrCen == null ? 
                DBNull.Value : (object)wyrCen, DbType.Int32, 	wyrCen == null ? 1 : 4, (object)syGrup ?? DBNull.Value, DbType.AnsiString, syGrup == null ? 1 : syGrup.Length, syKth == null ? 
                DBNull.Value : (object)syKth, DbType.Int64, 	syKth == null ? 1 : 8, (object)naMat ?? DBNull.Value, DbType.AnsiString, naMat == null ? 1 : naMat.Length, (object)opis ?? DBNull.Value, DbType.AnsiString, opis == null ? 1 : opis.Length, (object)typ ?? DBNull.Value, DbType.AnsiString, typ == null ? 1 : typ.Length, (object)roAs ?? DBNull.Value, DbType.AnsiString, roAs == null ? 1 : roAs.Length, (object)katal ?? DBNull.Value, DbType.AnsiString, katal == null ? 1 : katal.Length, (object)jemi1 ?? DBNull.Value, DbType.AnsiString, jemi1 == null ? 1 : jemi1.Length, (object)jemi2 ?? DBNull.Value, DbType.AnsiString, jemi2 == null ? 1 : jemi2.Length, (object)jemi3 ?? DBNull.Value, DbType.AnsiString, jemi3 == null ? 1 : jemi3.Length, new Paczka(jeMiW == null ? 
                DBNull.Value : (object)jeMiW, 7, 3), DbType.Decimal, 5, new Paczka(przel2 == null ? 
                DBNull.Value : (object)przel2, 7, 3), DbType.Decimal, 5, new Paczka(przel3 == null ? 
                DBNull.Value : (object)przel3, 7, 3), DbType.Decimal, 5, new Paczka(cenaEw == null ? 
                DBNull.Value : (object)cenaEw, 11, 2), DbType.Decimal, 5, new Paczka(cenaUm1 == null ? 
                DBNull.Value : (object)cenaUm1, 11, 2), DbType.Decimal, 5, new Paczka(cenaUm2 == null ? 
                DBNull.Value : (object)cenaUm2, 11, 2), DbType.Decimal, 5, new Paczka(marżaH == null ? 
                DBNull.Value : (object)marżaH, 4, 1), DbType.Decimal, 5, new Paczka(marżaD == null ? 
                DBNull.Value : (object)marżaD, 4, 1), DbType.Decimal, 5, new Paczka(stoVAT == null ? 
                DBNull.Value : (object)stoVAT, 4, 1), DbType.Decimal, 5, (object)tarCel ?? DBNull.Value, DbType.AnsiString, tarCel == null ? 1 : tarCel.Length, (object)cPA ?? DBNull.Value, DbType.AnsiString, cPA == null ? 1 : cPA.Length, (object)hSCN ?? DBNull.Value, DbType.AnsiString, hSCN == null ? 1 : hSCN.Length, new Paczka(min == null ? 
                DBNull.Value : (object)min, 13, 3), DbType.Decimal, 5, new Paczka(max == null ? 
                DBNull.Value : (object)max, 13, 3), DbType.Decimal, 5, (object)sWW ?? DBNull.Value, DbType.AnsiString, sWW == null ? 1 : sWW.Length, (object)oper ?? DBNull.Value, DbType.AnsiString, oper == null ? 1 : oper.Length, (object)dzOtw ?? DBNull.Value, DbType.AnsiString, dzOtw == null ? 1 : dzOtw.Length, rabat == null ? 
                DBNull.Value : (object)rabat, DbType.Boolean, 	rabat == null ? 1 : 1, new Paczka(procOdch == null ? 
                DBNull.Value : (object)procOdch, 4, 1), DbType.Decimal, 5, (object)norma ?? DBNull.Value, DbType.AnsiString, norma == null ? 1 : norma.Length, (object)gatunek ?? DBNull.Value, DbType.AnsiString, gatunek == null ? 1 : gatunek.Length, bylaoper == null ? 
                DBNull.Value : (object)bylaoper, DbType.Boolean, 	bylaoper == null ? 1 : 1, kRST == null ? 
                DBNull.Value : (object)kRST, DbType.Int32, 	kRST == null ? 1 : 4, (object)dSP ?? DBNull.Value, DbType.AnsiString, dSP == null ? 1 : dSP.Length, new Paczka(num1 == null ? 
                DBNull.Value : (object)num1, 11, 2), DbType.Decimal, 5, new Paczka(num2 == null ? 
                DBNull.Value : (object)num2, 11, 2), DbType.Decimal, 5, new Paczka(num3 == null ? 
                DBNull.Value : (object)num3, 11, 2), DbType.Decimal, 5, (object)opis1 ?? DBNull.Value, DbType.AnsiString, opis1 == null ? 1 : opis1.Length, (object)opis2 ?? DBNull.Value, DbType.AnsiString, opis2 == null ? 1 : opis2.Length, iSO9000 == null ? 
                DBNull.Value : (object)iSO9000, DbType.Boolean, 	iSO9000 == null ? 1 : 1, log2 == null ? 
                DBNull.Value : (object)log2, DbType.Boolean, 	log2 == null ? 1 : 1, log3 == null ? 
                DBNull.Value : (object)log3, DbType.Boolean, 	log3 == null ? 1 : 1, syBranz == null ? 
                DBNull.Value : (object)syBranz, DbType.Int64, 	syBranz == null ? 1 : 8, (object)syGrup ?? DBNull.Value, DbType.AnsiString, syGrup == null ? 
                1 : syGrup.Length, (object)syMat ?? DBNull.Value, DbType.AnsiString, syMat == null ? 1 : syMat.Length, wyrCen == null ? 
                DBNull.Value : (object)wyrCen, DbType.Int32, 	wyrCen == null ? 1 : 4);
            }
            // Also true when no row matched the key, because the affected-row count is not
            // checked.
            return true;
        }



        /// <summary>
        /// Usuٌ z bazy
        /// </summary>
        public bool Usun()
        {
            // The connection is opened before the transaction so that both statements below share
            // it.
            baza.OtworzPolaczenie();
            // ot records whether this call started the transaction. Only then does the method
            // commit or roll back and close the connection; otherwise it leaves both as they were.
            bool ot = baza.OtworzTransakcje();
            try
            {
                // The update with the object's current values runs in the same transaction as the
                // delete. When ot is true, a failure in either statement rolls both back.
                this.Modyfikuj();

                // Deletes by the same three-column key used by the lookups and the update.
                baza.PolBezW("delete from KaIM where SyGrup=@0 and SyMat=@1 and WyrCen=@2 ", (object)syGrup ?? DBNull.Value, DbType.AnsiString, syGrup == null ? 1 : syGrup.Length, (object)syMat ?? DBNull.Value, DbType.AnsiString, syMat == null ? 1 : syMat.Length, wyrCen == null ? 
                    DBNull.Value : (object)wyrCen, DbType.Int32, 	wyrCen == null ? 1 : 4);

                // Committing with true and closing happen only on the path where no statement
                // threw.
                if (ot)
                {
                    baza.ZamknijTransakcje(true); 
                    baza.ZamknijPolaczenie();
                }
            }
            catch (Exception ex)
            {
                // On failure, the rollback and close happen only if this call opened the
                // transaction, and the exception then goes on to the caller.
                if (ot)
                {
                    baza.ZamknijTransakcje(false);
                    baza.ZamknijPolaczenie();
                }
                throw ex;
            }

            return true;
        }


        /// <summary>
        /// Builds an object from a row whose column names match the table's. Each field is read in
        /// its own try, so a missing column or an unparseable value leaves only that field null
        /// while the rest still load. Numbers and booleans go through ToString and then Parse; for
        /// example, a bit cell holding true becomes "True" and then true again. The outer catch
        /// turns any other failure into a null result.
        /// </summary>
        public static KaIM DataRow2KaIM(DataRow dr)
        {
            try
            {
                KaIM x = new KaIM();
                try { x.syMat = dr.IsNull("SyMat") ? null : (string)dr["SyMat"].ToString(); }
                catch { };
                // int.Parse on the text form means a value outside the int range throws, and that
                // failure is caught, leaving wyrCen null.
                try { x.wyrCen = dr.IsNull("WyrCen") ? (int?)null : (int?)(int.Parse(dr["WyrCen"].ToString())); }
                catch { };
                try { x.syGrup = dr.IsNull("SyGrup") ? null : (string)dr["SyGrup"].ToString(); }
                catch { };
                try { x.syKth = dr.IsNull("SyKth") ? (long?)null : (long?)(long.Parse(dr["SyKth"].ToString())); }
                catch { };
                try { x.naMat = dr.IsNull("NaMat") ? null : (string)dr["NaMat"].ToString(); }
                catch { };
                try { x.opis = dr.IsNull("Opis") ? null : (string)dr["Opis"].ToString(); }
                catch { };
                try { x.typ = dr.IsNull("Typ") ? null : (string)dr["Typ"].ToString(); }
                catch { };
                try { x.roAs = dr.IsNull("RoAs") ? null : (string)dr["RoAs"].ToString(); }
                catch { };
                try { x.katal = dr.IsNull("Katal") ? null : (string)dr["Katal"].ToString(); }
                catch { };
                try { x.jemi1 = dr.IsNull("Jemi1") ? null : (string)dr["Jemi1"].ToString(); }
                catch { };
                try { x.jemi2 = dr.IsNull("Jemi2") ? null : (string)dr["Jemi2"].ToString(); }
                catch { };
                try { x.jemi3 = dr.IsNull("Jemi3") ? null : (string)dr["Jemi3"].ToString(); }
                catch { };
                try { x.jeMiW = dr.IsNull("JeMiW") ? (decimal?)null : (decimal?)(decimal.Parse(dr["JeMiW"].ToString())); }
                catch { };
                try { x.przel2 = dr.IsNull("Przel2") ? (decimal?)null : (decimal?)(decimal.Parse(dr["Przel2"].ToString())); }
                catch { };
                try { x.przel3 = dr.IsNull("Przel3") ? (decimal?)null : (decimal?)(decimal.Parse(dr["Przel3"].ToString())); }
                catch { };
                try { x.cenaEw = dr.IsNull("CenaEw") ? (decimal?)null : (decimal?)(decimal.Parse(dr["CenaEw"].ToString())); }
                catch { };
                try { x.cenaUm1 = dr.IsNull("CenaUm1") ? (decimal?)null : (decimal?)(decimal.Parse(dr["CenaUm1"].ToString())); }
                catch { };
                try { x.cenaUm2 = dr.IsNull("CenaUm2") ? (decimal?)null : (decimal?)(decimal.Parse(dr["CenaUm2"].ToString())); }
                catch { };
                try { x.marżaH = dr.IsNull("MarżaH") ? (decimal?)null : (decimal?)(decimal.Parse(dr["MarżaH"].ToString())); }
                catch { };
                try { x.marżaD = dr.IsNull("MarżaD") ? (decimal?)null : (decimal?)(decimal.Parse(dr["MarżaD"].ToString())); }
                catch { };
                try { x.stoVAT = dr.IsNull("StoVAT") ? (decimal?)null : (decimal?)(decimal.Parse(dr["StoVAT"].ToString())); }
                catch { };
                try { x.tarCel = dr.IsNull("TarCel") ? null : (string)dr["TarCel"].ToString(); }
                catch { };
                try { x.cPA = dr.IsNull("CPA") ? null : (string)dr["CPA"].ToString(); }
                catch { };
                // The column name contains a slash, so it is looked up as "HS/CN" while the field
                // is called hSCN.
                try { x.hSCN = dr.IsNull("HS/CN") ? null : (string)dr["HS/CN"].ToString(); }
                catch { };
                try { x.min = dr.IsNull("Min") ? (decimal?)null : (decimal?)(decimal.Parse(dr["Min"].ToString())); }
                catch { };
                try { x.max = dr.IsNull("Max") ? (decimal?)null : (decimal?)(decimal.Parse(dr["Max"].ToString())); }
                catch { };
                try { x.sWW = dr.IsNull("SWW") ? null : (string)dr["SWW"].ToString(); }
                catch { };
                // Field oper is read from column Operator, matching the [Operator] name used in
                // the SQL statements.
                try { x.oper = dr.IsNull("Operator") ? null : (string)dr["Operator"].ToString(); }
                catch { };
                try { x.dzOtw = dr.IsNull("DzOtw") ? null : (string)dr["DzOtw"].ToString(); }
                catch { };
                try { x.rabat = dr.IsNull("Rabat") ? (bool?)null : (bool?)(bool.Parse(dr["Rabat"].ToString())); }
                catch { };
                try { x.procOdch = dr.IsNull("ProcOdch") ? (decimal?)null : (decimal?)(decimal.Parse(dr["ProcOdch"].ToString())); }
                catch { };
                try { x.norma = dr.IsNull("Norma") ? null : (string)dr["Norma"].ToString(); }
                catch { };
                try { x.gatunek = dr.IsNull("Gatunek") ? null : (string)dr["Gatunek"].ToString(); }
                catch { };
                try { x.bylaoper = dr.IsNull("Bylaoper") ? (bool?)null : (bool?)(bool.Parse(dr["Bylaoper"].ToString())); }
                catch { };
                try { x.kRST = dr.IsNull("KRST") ? (int?)null : (int?)(int.Parse(dr["KRST"].ToString())); }
                catch { };
                try { x.dSP = dr.IsNull("DSP") ? null : (string)dr["DSP"].ToString(); }
                catch { };
                try { x.num1 = dr.IsNull("Num1") ? (decimal?)null : (decimal?)(decimal.Parse(dr["Num1"].ToString())); }
                catch { };
                try { x.num2 = dr.IsNull("Num2") ? (decimal?)null : (decimal?)(decimal.Parse(dr["Num2"].ToString())); }
                catch { };
                try { x.num3 = dr.IsNull("Num3") ? (decimal?)null : (decimal?)(decimal.Parse(dr["Num3"].ToString())); }
                catch { };
                try { x.opis1 = dr.IsNull("Opis1") ? null : (string)dr["Opis1"].ToString(); }
                catch { };
                try { x.opis2 = dr.IsNull("Opis2") ? null : (string)dr["Opis2"].ToString(); }
                catch { };
                try { x.iSO9000 = dr.IsNull("ISO9000") ? (bool?)null : (bool?)(bool.Parse(dr["ISO9000"].ToString())); }
                catch { };
                try { x.log2 = dr.IsNull("Log2") ? (bool?)null : (bool?)(bool.Parse(dr["Log2"].ToString())); }
                catch { };
                try { x.log3 = dr.IsNull("Log3") ? (bool?)null : (bool?)(bool.Parse(dr["Log3"].ToString())); }
                catch { };
                try { x.syBranz = dr.IsNull("SyBranz") ? (long?)null : (long?)(long.Parse(dr["SyBranz"].ToString())); }
                catch { };

                return x;
            }
            catch { return null; }
        }

        /// <summary>
        /// Szukanie w tablicy pozycji wiersza o kluczu identycznym z przakazanym obiektem
        /// </summary>
        /// <param name="x"></param>
        /// <param name="dt"></param>
        /// <returns></returns>
        public static int SzukajPozWDT(KaIM x, DataTable dt)
        {
            // A null object gives -1 without scanning the table.
            if (x != null)
            {
				int a = 0;
				// Compares all three key columns as strings and stops at the first row that
				// matches. A null wyrCen becomes the empty string, which equals the ToString of a
				// DBNull cell, so such rows match. Example: with rows keyed (G1,M1,1) and
				// (G1,M1,2), an object holding G1, M1, 2 stops at a = 1.
				while (a < dt.Rows.Count && (dt.Rows[a]["SyGrup"].ToString() != x.syGrup.ToString() || dt.Rows[a]["SyMat"].ToString() != x.syMat.ToString() || dt.Rows[a]["WyrCen"].ToString() != x.wyrCen.ToString()))
					a++;
				// Running off the end of the rows means no match, and that is reported as -1.
				if (a != dt.Rows.Count)
					return a;
				else
					return -1;
            }
            else return -1;
        }

        /// <summary>
        /// Returns the first row whose named column, compared as a string, equals wartKolumny,
        /// converted by DataRow2KaIM. An unknown column name throws inside the try and gives null,
        /// the same result as no match.
        /// </summary>
        public static KaIM SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt)
        {
            try
            {
				int a = 0;
				// A DBNull cell compares as the empty string, so passing "" finds the first row
				// where that column is null.
				while (a < dt.Rows.Count && dt.Rows[a][nazwaKolumny].ToString() != wartKolumny)
					a++;
				if (a != dt.Rows.Count)
					return KaIM.DataRow2KaIM(dt.Rows[a]);
				else
					return null;
            }
            catch
            {
                return null;
            }
        }

        #region IKlasaDziedzinowa Members

        /// <summary>
        /// Returns null for any key.
        /// </summary>
        public Infra.Standardy.IKlasaDziedzinowa I_PobierzObiekt(string klucz)
        {
            return null;
        }

        /// <summary>
        /// Returns false for any key, including keys of existing records.
        /// </summary>
        public bool I_SprawdzPoprawnosc(string klucz)
        {
            return false;
        }

        /// <summary>
        /// Returns an empty string for any key, as does I_DajKlucz below.
        /// </summary>
        public string I_PobierzOpis(string klucz)
        {
            return "";
        }

        public string I_DajKlucz()
        {
            return "";
        }

        #endregion
    }
}
