/*
 * Maps rows of the AMKaOpis table to objects with one public field per column. It reads and writes
 * them through a static DostepBd set by SetBaza, while SetUprawnienia supplies the Uprawnienia
 * whose Login is written to the Oper column on every insert and update. Static readers load the
 * whole table or one year into a DataSet keyed on RokS, KRST and NrInw, or fetch one row by that
 * key. DataRow2AMKaOpis turns a row into an object, and two helpers search a DataTable in memory.
 * SetBaza and SetUprawnienia must run before any method that reaches the database, since those
 * methods dereference the static fields without checks.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Infra;
using Infra.Bezpieczenstwo;
using Infra.Bazy;
using Infra.Standardy;
using Infra.Formy;

namespace Infra.Zentenor
{
    /// <summary>
    /// One instance holds one row of the AMKaOpis table, identified by the combination of rokS,
    /// kRST and nrInw; that trio is the primary key given to loaded DataTables and the WHERE
    /// condition of every single-row query, update and delete.
    /// </summary>
    [InitUpr]
    [InitDb]
    public class AMKaOpis : IKlasaDziedzinowa
    {
        /// <summary>
        /// Shared by every instance and static method; it stays null until SetBaza is called, and
        /// each database call in this class goes through it without a null check.
        /// </summary>
        private static DostepBd baza ;
        /// <summary>
        /// Only Login is read from it, as the value for the Oper column in Dopisz and Modyfikuj;
        /// its Length is also taken, so a null Login throws before any SQL is sent.
        /// </summary>
        private static Infra.Bezpieczenstwo.Uprawnienia upr;

        /// <summary>
        /// Replaces the connection object for the whole class, including instances already created,
        /// because the field is static.
        /// </summary>
        public static void SetBaza(DostepBd baza1)
        { baza = baza1; }

        /// <summary>
        /// Like SetBaza, this affects every later insert, update and delete, since each reads upr
        /// at call time.
        /// </summary>
        public static void SetUprawnienia(Infra.Bezpieczenstwo.Uprawnienia upr1)
        { upr = upr1; }
                /// <summary>
                /// The public fields map one to one onto the table's columns, in the order the
                /// select, insert and update statements list them; nullable types let a database
                /// NULL travel as null in both directions.
                /// </summary>
                public int? rokS ;
                public int? kRST ;
                public string dSP ;
                public string nrInw ;
                public string nazwa ;
                public int? syZak ;
                public int? syStan ;
                public int? syMod ;
                public string opis1 ;
                public string opis2 ;
                public string opis3 ;
                public int? syDostaw ;
                public string wymiar ;
                public string konstrukcja ;
                public string inwent ;
                public string wyposaz1 ;
                public string wyposaz2 ;
                public string dzInw ;
                public string dzPrzec ;
                /// <summary>
                /// These five decimals are sent wrapped in Paczka with the numbers 11 and 2, while
                /// pow, kub and pojemnosc below are wrapped with 11 and 3.
                /// </summary>
                public decimal? wPPrzedPrzec ;
                public decimal? uDPrzedPrzec ;
                public decimal? dotacNKUPBO ;
                public decimal? ulgaBO ;
                public decimal? warUlepszenia ;
                public decimal? pow ;
                public decimal? kub ;
                public decimal? pojemnosc ;
                public bool? pojazd ;
                public bool? ubezp ;
                public bool? wskPrzychCa ;
                public bool? wskPrzychCz ;
                public bool? wskRozchCa ;
                public bool? wskRozchCz ;
                public bool? wskPrzeceny ;
                public bool? wskZmianKRST ;
                public bool? wskUzywania ;
                public bool? wskUlepszenia ;
                public bool? wskWNP ;
                public int? rokPlanUm ;
                public int? miesPlanUm ;
                public int? rokFaktUm ;
                public int? miesFaktUm ;
                public int? rokProd ;
                public int? miesProd ;
                public string grNum ;
                public int? nrDok ;
                public string notatki ;
                public string notes ;
                /// <summary>
                /// Dopisz and Modyfikuj do not send this field; they write upr.Login to the Oper
                /// column, so the value here only reflects what was last loaded or assigned.
                /// </summary>
                public string oper ;
                /// <summary>
                /// Also never sent: inserts and updates let the server's GetDate() fill DataCzas,
                /// and a default-constructed object holds DateTime.MinValue here.
                /// </summary>
                public DateTime? dataCzas ;
        
        //Konstruktor
        public AMKaOpis (int? rokS, int? kRST, string dSP, string nrInw, string nazwa, int? syZak, int? syStan, int? syMod, string opis1, string opis2, string opis3, int? syDostaw, string wymiar, string konstrukcja, string inwent, string wyposaz1, string wyposaz2, string dzInw, string dzPrzec, decimal? wPPrzedPrzec, decimal? uDPrzedPrzec, decimal? dotacNKUPBO, decimal? ulgaBO, decimal? warUlepszenia, decimal? pow, decimal? kub, decimal? pojemnosc, bool? pojazd, bool? ubezp, bool? wskPrzychCa, bool? wskPrzychCz, bool? wskRozchCa, bool? wskRozchCz, bool? wskPrzeceny, bool? wskZmianKRST, bool? wskUzywania, bool? wskUlepszenia, bool? wskWNP, int? rokPlanUm, int? miesPlanUm, int? rokFaktUm, int? miesFaktUm, int? rokProd, int? miesProd, string grNum, int? nrDok, string notatki, string notes, string oper, DateTime? dataCzas)
                {
                    // The defaults below are overwritten by the argument assignments that follow,
                    // so every field ends up equal to its argument; passing null leaves the field
                    // null rather than 0, "" or false.
                    this.rokS=0;
                    this.kRST=0;
                    this.dSP="";
                    this.nrInw="";
                    this.nazwa="";
                    this.syZak=0;
                    this.syStan=0;
                    this.syMod=0;
                    this.opis1="";
                    this.opis2="";
                    this.opis3="";
                    this.syDostaw=0;
                    this.wymiar="";
                    this.konstrukcja="";
                    this.inwent="";
                    this.wyposaz1="";
                    this.wyposaz2="";
                    this.dzInw="";
                    this.dzPrzec="";
                    this.wPPrzedPrzec=(new decimal());
                    this.uDPrzedPrzec=(new decimal());
                    this.dotacNKUPBO=(new decimal());
                    this.ulgaBO=(new decimal());
                    this.warUlepszenia=(new decimal());
                    this.pow=(new decimal());
                    this.kub=(new decimal());
                    this.pojemnosc=(new decimal());
                    this.pojazd=false;
                    this.ubezp=false;
                    this.wskPrzychCa=false;
                    this.wskPrzychCz=false;
                    this.wskRozchCa=false;
                    this.wskRozchCz=false;
                    this.wskPrzeceny=false;
                    this.wskZmianKRST=false;
                    this.wskUzywania=false;
                    this.wskUlepszenia=false;
                    this.wskWNP=false;
                    this.rokPlanUm=0;
                    this.miesPlanUm=0;
                    this.rokFaktUm=0;
                    this.miesFaktUm=0;
                    this.rokProd=0;
                    this.miesProd=0;
                    this.grNum="";
                    this.nrDok=0;
                    this.notatki="";
                    this.notes="";
                    this.oper="";
                    this.dataCzas=(DateTime.MinValue);
            
                    // Each argument is stored as given, without range or length checks; a null key
                    // part later reaches the WHERE clauses as DBNull.
                    this.rokS = rokS;
                    this.kRST = kRST;
                    this.dSP = dSP;
                    this.nrInw = nrInw;
                    this.nazwa = nazwa;
                    this.syZak = syZak;
                    this.syStan = syStan;
                    this.syMod = syMod;
                    this.opis1 = opis1;
                    this.opis2 = opis2;
                    this.opis3 = opis3;
                    this.syDostaw = syDostaw;
                    this.wymiar = wymiar;
                    this.konstrukcja = konstrukcja;
                    this.inwent = inwent;
                    this.wyposaz1 = wyposaz1;
                    this.wyposaz2 = wyposaz2;
                    this.dzInw = dzInw;
                    this.dzPrzec = dzPrzec;
                    this.wPPrzedPrzec = wPPrzedPrzec;
                    this.uDPrzedPrzec = uDPrzedPrzec;
                    this.dotacNKUPBO = dotacNKUPBO;
                    this.ulgaBO = ulgaBO;
                    this.warUlepszenia = warUlepszenia;
                    this.pow = pow;
                    this.kub = kub;
                    this.pojemnosc = pojemnosc;
                    this.pojazd = pojazd;
                    this.ubezp = ubezp;
                    this.wskPrzychCa = wskPrzychCa;
                    this.wskPrzychCz = wskPrzychCz;
                    this.wskRozchCa = wskRozchCa;
                    this.wskRozchCz = wskRozchCz;
                    this.wskPrzeceny = wskPrzeceny;
                    this.wskZmianKRST = wskZmianKRST;
                    this.wskUzywania = wskUzywania;
                    this.wskUlepszenia = wskUlepszenia;
                    this.wskWNP = wskWNP;
                    this.rokPlanUm = rokPlanUm;
                    this.miesPlanUm = miesPlanUm;
                    this.rokFaktUm = rokFaktUm;
                    this.miesFaktUm = miesFaktUm;
                    this.rokProd = rokProd;
                    this.miesProd = miesProd;
                    this.grNum = grNum;
                    this.nrDok = nrDok;
                    this.notatki = notatki;
                    this.notes = notes;
                    this.oper = oper;
                    this.dataCzas = dataCzas;
        }

        /// <summary>
        /// Gives every field a non-null value: 0 for numbers, empty string for text, false for
        /// flags and DateTime.MinValue for dataCzas. DataRow2AMKaOpis starts from this object, so
        /// any column it cannot read keeps these values.
        /// </summary>
        public AMKaOpis()
        {
            this.rokS=0;
            this.kRST=0;
            this.dSP="";
            this.nrInw="";
            this.nazwa="";
            this.syZak=0;
            this.syStan=0;
            this.syMod=0;
            this.opis1="";
            this.opis2="";
            this.opis3="";
            this.syDostaw=0;
            this.wymiar="";
            this.konstrukcja="";
            this.inwent="";
            this.wyposaz1="";
            this.wyposaz2="";
            this.dzInw="";
            this.dzPrzec="";
            this.wPPrzedPrzec=(new decimal());
            this.uDPrzedPrzec=(new decimal());
            this.dotacNKUPBO=(new decimal());
            this.ulgaBO=(new decimal());
            this.warUlepszenia=(new decimal());
            this.pow=(new decimal());
            this.kub=(new decimal());
            this.pojemnosc=(new decimal());
            this.pojazd=false;
            this.ubezp=false;
            this.wskPrzychCa=false;
            this.wskPrzychCz=false;
            this.wskRozchCa=false;
            this.wskRozchCz=false;
            this.wskPrzeceny=false;
            this.wskZmianKRST=false;
            this.wskUzywania=false;
            this.wskUlepszenia=false;
            this.wskWNP=false;
            this.rokPlanUm=0;
            this.miesPlanUm=0;
            this.rokFaktUm=0;
            this.miesFaktUm=0;
            this.rokProd=0;
            this.miesProd=0;
            this.grNum="";
            this.nrDok=0;
            this.notatki="";
            this.notes="";
            this.oper="";
            this.dataCzas=(DateTime.MinValue);
        }

               
        /// <summary>
        /// Loads every row of the table, with no filter, into the table named AMKaOpis inside the
        /// caller's DataSet and returns that same DataSet object.
        /// </summary>
        public static DataSet DajWszystko( DataSet ds)
        {
            // The second argument names the DataTable that the next line reads back from ds; the
            // column list is the same one DataRow2AMKaOpis reads.
            baza.PolDajDS_DA("select rokS, kRST, dSP, nrInw, nazwa, syZak, syStan, syMod, opis1, opis2, opis3, syDostaw, wymiar, konstrukcja, inwent, wyposaz1, wyposaz2, dzInw, dzPrzec, wPPrzedPrzec, uDPrzedPrzec, dotacNKUPBO, ulgaBO, warUlepszenia, pow, kub, pojemnosc, pojazd, ubezp, wskPrzychCa, wskPrzychCz, wskRozchCa, wskRozchCz, wskPrzeceny, wskZmianKRST, wskUzywania, wskUlepszenia, wskWNP, rokPlanUm, miesPlanUm, rokFaktUm, miesFaktUm, rokProd, miesProd, grNum, nrDok, notatki, notes, oper, dataCzas from AMKaOpis", "AMKaOpis",  ds);
            // DataTable column lookup falls back to a case-insensitive match, so "RokS" finds the
            // rokS column produced by the select. Setting the key enables Rows.Find with the three
            // values, and it throws if the loaded rows hold a duplicate key or a NULL in any of
            // the three columns.
            ds.Tables["AMKaOpis"].PrimaryKey= new DataColumn[]{ ds.Tables["AMKaOpis"].Columns["RokS"],  
ds.Tables["AMKaOpis"].Columns["KRST"],  
ds.Tables["AMKaOpis"].Columns["NrInw"]};
            return ds;
        }
        
        /// <summary>
        /// Looks up one row by the three key parts and converts it; returns null when no row
        /// matches, and uses only the first row if several come back.
        /// </summary>
        public static AMKaOpis DajObiekt(int? rokS, int? kRST, string nrInw)
        {
            DataTable dr;
                
                    // Each SQL parameter is passed as three arguments: the value, its DbType and a
                    // size, which is 4 for Int32, the string length for AnsiString and 1 when the
                    // value is null and DBNull.Value is sent instead. Under SQL Server's default
                    // null handling an equality with NULL is never true, so a null key part
                    // matches no row.
                    dr = baza.PolDajDT_DA("select rokS, kRST, dSP, nrInw, nazwa, syZak, syStan, syMod, opis1, opis2, opis3, syDostaw, wymiar, konstrukcja, inwent, wyposaz1, wyposaz2, dzInw, dzPrzec, wPPrzedPrzec, uDPrzedPrzec, dotacNKUPBO, ulgaBO, warUlepszenia, pow, kub, pojemnosc, pojazd, ubezp, wskPrzychCa, wskPrzychCz, wskRozchCa, wskRozchCz, wskPrzeceny, wskZmianKRST, wskUzywania, wskUlepszenia, wskWNP, rokPlanUm, miesPlanUm, rokFaktUm, miesFaktUm, rokProd, miesProd, grNum, nrDok, notatki, notes, oper, dataCzas from AMKaOpis where RokS=@0 AND KRST=@1 AND NrInw=@2", rokS==null?(object)DBNull.Value:rokS, DbType.Int32, rokS==null?1:4, kRST==null?(object)DBNull.Value:kRST, DbType.Int32, kRST==null?1:4, (object)nrInw??DBNull.Value, DbType.AnsiString, nrInw==null?1:nrInw.Length);
          AMKaOpis odp = null;
          // An empty result leaves odp null, so callers must check before using the object.
          if (dr.Rows.Count > 0)
          {
                 // Goes through DataRow2AMKaOpis, so unreadable columns come back with constructor
                 // defaults rather than raising an error.
                 odp = DataRow2AMKaOpis(dr.Rows[0]);
          }
          return odp;
        }
        
        /// <summary>
        /// Uses the same key condition as DajObiekt but only counts matches, reporting whether the
        /// count is above zero without loading the row.
        /// </summary>
        public static bool CzyIstnieje(int? rokS, int? kRST, string nrInw)
        {
                return   baza.PolDajInt("select count(*) from AMKaOpis where RokS=@0 AND KRST=@1 AND NrInw=@2", rokS==null?(object)DBNull.Value:rokS, DbType.Int32, rokS==null?1:4, kRST==null?(object)DBNull.Value:kRST, DbType.Int32, kRST==null?1:4, (object)nrInw??DBNull.Value, DbType.AnsiString, nrInw==null?1:nrInw.Length)>0;
        }
        
        public Boolean Dopisz()
        {
            // Boolean values get size 1 on both branches of their conditional; decimals are sent
            // as Paczka objects with size 5, and a null decimal is wrapped as DBNull.Value.
            baza.PolBezW("insert into AMKaOpis(RokS, KRST, DSP, NrInw, Nazwa, SyZak, SyStan, SyMod, Opis1, Opis2, Opis3, SyDostaw, Wymiar, Konstrukcja, Inwent, Wyposaz1, Wyposaz2, DzInw, DzPrzec, WPPrzedPrzec, UDPrzedPrzec, DotacNKUPBO, UlgaBO, WarUlepszenia, Pow, Kub, Pojemnosc, Pojazd, Ubezp, WskPrzychCa, WskPrzychCz, WskRozchCa, WskRozchCz, WskPrzeceny, WskZmianKRST, WskUzywania, WskUlepszenia, WskWNP, RokPlanUm, MiesPlanUm, RokFaktUm, MiesFaktUm, RokProd, MiesProd, GrNum, NrDok, Notatki, Notes, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, @6, @7, @8, @9, @10, @11, @12, @13, @14, @15, @16, @17, @18, @19, @20, @21, @22, @23, @24, @25, @26, @27, @28, @29, @30, @31, @32, @33, @34, @35, @36, @37, @38, @39, @40, @41, @42, @43, @44, @45, @46, @47, @48, GetDate())", rokS==null?(object)DBNull.Value:rokS, DbType.Int32, rokS==null?1:4, kRST==null?(object)DBNull.Value:kRST, DbType.Int32, kRST==null?1:4, (object)dSP??DBNull.Value, DbType.AnsiString, dSP==null?1:dSP.Length, (object)nrInw??DBNull.Value, DbType.AnsiString, nrInw==null?1:nrInw.Length, (object)nazwa??DBNull.Value, DbType.AnsiString, nazwa==null?1:nazwa.Length, syZak==null?(object)DBNull.Value:syZak, DbType.Int32, syZak==null?1:4, syStan==null?(object)DBNull.Value:syStan, DbType.Int32, syStan==null?1:4, syMod==null?(object)DBNull.Value:syMod, DbType.Int32, syMod==null?1:4, (object)opis1??DBNull.Value, DbType.AnsiString, opis1==null?1:opis1.Length, (object)opis2??DBNull.Value, DbType.AnsiString, opis2==null?1:opis2.Length, (object)opis3??DBNull.Value, DbType.AnsiString, opis3==null?1:opis3.Length, syDostaw==null?(object)DBNull.Value:syDostaw, DbType.Int32, syDostaw==null?1:4, (object)wymiar??DBNull.Value, DbType.AnsiString, wymiar==null?1:wymiar.Length, (object)konstrukcja??DBNull.Value, DbType.AnsiString, konstrukcja==null?1:konstrukcja.Length, (object)inwent??DBNull.Value, DbType.AnsiString, inwent==null?1:inwent.Length, (object)wyposaz1??DBNull.Value, DbType.AnsiString, wyposaz1==null?1:wyposaz1.Length, (object)wyposaz2??DBNull.Value, DbType.AnsiString, wyposaz2==null?1:wyposaz2.Length, (object)dzInw??DBNull.Value, DbType.AnsiString, dzInw==null?1:dzInw.Length, (object)dzPrzec??DBNull.Value, DbType.AnsiString, dzPrzec==null?1:dzPrzec.Length, new Paczka(wPPrzedPrzec==null?(object)DBNull.Value:wPPrzedPrzec,11,2), DbType.Decimal, 5, new Paczka(uDPrzedPrzec==null?(object)DBNull.Value:uDPrzedPrzec,11,2), DbType.Decimal, 5, new Paczka(dotacNKUPBO==null?(object)DBNull.Value:dotacNKUPBO,11,2), DbType.Decimal, 5, new Paczka(ulgaBO==null?(object)DBNull.Value:ulgaBO,11,2), DbType.Decimal, 5, new Paczka(warUlepszenia==null?(object)DBNull.Value:warUlepszenia,11,2), DbType.Decimal, 5, new Paczka(pow==null?(object)DBNull.Value:pow,11,3), DbType.Decimal, 5, new Paczka(kub==null?(object)DBNull.Value:kub,11,3), DbType.Decimal, 5, new Paczka(pojemnosc==null?(object)DBNull.Value:pojemnosc,11,3), DbType.Decimal, 5, pojazd==null?(object)DBNull.Value:pojazd, DbType.Boolean, pojazd==null?1:1, ubezp==null?(object)DBNull.Value:ubezp, DbType.Boolean, ubezp==null?1:1, wskPrzychCa==null?(object)DBNull.Value:wskPrzychCa, DbType.Boolean, wskPrzychCa==null?1:1, wskPrzychCz==null?(object)DBNull.Value:wskPrzychCz, DbType.Boolean, wskPrzychCz==null?1:1, wskRozchCa==null?(object)DBNull.Value:wskRozchCa, DbType.Boolean, wskRozchCa==null?1:1, wskRozchCz==null?(object)DBNull.Value:wskRozchCz, DbType.Boolean, wskRozchCz==null?1:1, wskPrzeceny==null?(object)DBNull.Value:wskPrzeceny, DbType.Boolean, wskPrzeceny==null?1:1, wskZmianKRST==null?(object)DBNull.Value:wskZmianKRST, DbType.Boolean, wskZmianKRST==null?1:1, wskUzywania==null?(object)DBNull.Value:wskUzywania, DbType.Boolean, wskUzywania==null?1:1, wskUlepszenia==null?(object)DBNull.Value:wskUlepszenia, DbType.Boolean, wskUlepszenia==null?1:1, wskWNP==null?(object)DBNull.Value:wskWNP, DbType.Boolean, wskWNP==null?1:1, rokPlanUm==null?(object)DBNull.Value:rokPlanUm, DbType.Int32, rokPlanUm==null?1:4, miesPlanUm==null?(object)DBNull.Value:miesPlanUm, DbType.Int32, miesPlanUm==null?1:4, rokFaktUm==null?(object)DBNull.Value:rokFaktUm, DbType.Int32, rokFaktUm==null?1:4, miesFaktUm==null?(object)DBNull.Value:miesFaktUm, DbType.Int32, miesFaktUm==null?1:4, rokProd==null?(object)DBNull.Value:rokProd, DbType.Int32, rokProd==null?1:4, miesProd==null?(object)DBNull.Value:miesProd, DbType.Int32, miesProd==null?1:4, (object)grNum??DBNull.Value, DbType.AnsiString, grNum==null?1:grNum.Length, nrDok==null?(object)DBNull.Value:nrDok, DbType.Int32, nrDok==null?1:4, (object)notatki??DBNull.Value, DbType.AnsiString, notatki==null?1:notatki.Length, (object)notes??DBNull.Value, DbType.AnsiString, notes==null?1:notes.Length, upr.Login, DbType.AnsiString, upr.Login.Length);
            return true;
        }

        /// <summary>
        /// Rewrites every column of the row whose key equals this object's rokS, kRST and nrInw,
        /// including the key columns, which are set to the same values they are matched on, so this
        /// method never moves a row to a new key. If no row matches, the update touches nothing and
        /// the method still returns true.
        /// </summary>
        public Boolean Modyfikuj()
        {
            // @0 to @48 carry the new values in the same order as in Dopisz, and @49 to @51 repeat
            // rokS, kRST and nrInw for the WHERE clause; Oper again takes upr.Login and DataCzas
            // takes GetDate().
            baza.PolBezW("update AMKaOpis set RokS=@0, KRST=@1, DSP=@2, NrInw=@3, Nazwa=@4, SyZak=@5, SyStan=@6, SyMod=@7, Opis1=@8, Opis2=@9, Opis3=@10, SyDostaw=@11, Wymiar=@12, Konstrukcja=@13, Inwent=@14, Wyposaz1=@15, Wyposaz2=@16, DzInw=@17, DzPrzec=@18, WPPrzedPrzec=@19, UDPrzedPrzec=@20, DotacNKUPBO=@21, UlgaBO=@22, WarUlepszenia=@23, Pow=@24, Kub=@25, Pojemnosc=@26, Pojazd=@27, Ubezp=@28, WskPrzychCa=@29, WskPrzychCz=@30, WskRozchCa=@31, WskRozchCz=@32, WskPrzeceny=@33, WskZmianKRST=@34, WskUzywania=@35, WskUlepszenia=@36, WskWNP=@37, RokPlanUm=@38, MiesPlanUm=@39, RokFaktUm=@40, MiesFaktUm=@41, RokProd=@42, MiesProd=@43, GrNum=@44, NrDok=@45, Notatki=@46, Notes=@47, Oper=@48, DataCzas=GetDate() where RokS=@49 and KRST=@50 and NrInw=@51", rokS == null ? (object)DBNull.Value : rokS, DbType.Int32, rokS == null ? 1 : 4, kRST == null ? (object)DBNull.Value : kRST, DbType.Int32, kRST == null ? 1 : 4, (object)dSP ?? DBNull.Value, DbType.AnsiString, dSP == null ? 1 : dSP.Length, (object)nrInw ?? DBNull.Value, DbType.AnsiString, nrInw == null ? 1 : nrInw.Length, (object)nazwa ?? DBNull.Value, DbType.AnsiString, nazwa == null ? 1 : nazwa.Length, syZak == null ? (object)DBNull.Value : syZak, DbType.Int32, syZak == null ? 1 : 4, syStan == null ? (object)DBNull.Value : syStan, DbType.Int32, syStan == null ? 1 : 4, syMod == null ? (object)DBNull.Value : syMod, DbType.Int32, syMod == null ? 1 : 4, (object)opis1 ?? DBNull.Value, DbType.AnsiString, opis1 == null ? 1 : opis1.Length, (object)opis2 ?? DBNull.Value, DbType.AnsiString, opis2 == null ? 1 : opis2.Length, (object)opis3 ?? DBNull.Value, DbType.AnsiString, opis3 == null ? 1 : opis3.Length, syDostaw == null ? (object)DBNull.Value : syDostaw, DbType.Int32, syDostaw == null ? 1 : 4, (object)wymiar ?? DBNull.Value, DbType.AnsiString, wymiar == null ? 1 : wymiar.Length, (object)konstrukcja ?? DBNull.Value, DbType.AnsiString, konstrukcja == null ? 1 : konstrukcja.Length, (object)inwent ?? DBNull.Value, DbType.AnsiString, inwent == null ? 1 : inwent.Length, (object)wyposaz1 ?? DBNull.Value, DbType.AnsiString, wyposaz1 == null ? 1 : wyposaz1.Length, (object)wyposaz2 ?? DBNull.Value, DbType.AnsiString, wyposaz2 == null ? 1 : wyposaz2.Length, (object)dzInw ?? DBNull.Value, DbType.AnsiString, dzInw == null ? 1 : dzInw.Length, (object)dzPrzec ?? DBNull.Value, DbType.AnsiString, dzPrzec == null ? 1 : dzPrzec.Length, new Paczka(wPPrzedPrzec == null ? (object)DBNull.Value : wPPrzedPrzec, 11, 2), DbType.Decimal, 5, new Paczka(uDPrzedPrzec == null ? (object)DBNull.Value : uDPrzedPrzec, 11, 2), DbType.Decimal, 5, new Paczka(dotacNKUPBO == null ? (object)DBNull.Value : dotacNKUPBO, 11, 2), DbType.Decimal, 5, new Paczka(ulgaBO == null ? (object)DBNull.Value : ulgaBO, 11, 2), DbType.Decimal, 5, new Paczka(warUlepszenia == null ? (object)DBNull.Value : warUlepszenia, 11, 2), DbType.Decimal, 5, new Paczka(pow == null ? (object)DBNull.Value : pow, 11, 3), DbType.Decimal, 5, new Paczka(kub == null ? (object)DBNull.Value : kub, 11, 3), DbType.Decimal, 5, new Paczka(pojemnosc == null ? (object)DBNull.Value : pojemnosc, 11, 3), DbType.Decimal, 5, pojazd == null ? (object)DBNull.Value : pojazd, DbType.Boolean, pojazd == null ? 1 : 1, ubezp == null ? (object)DBNull.Value : ubezp, DbType.Boolean, ubezp == null ? 1 : 1, wskPrzychCa == null ? (object)DBNull.Value : wskPrzychCa, DbType.Boolean, wskPrzychCa == null ? 1 : 1, wskPrzychCz == null ? (object)DBNull.Value : wskPrzychCz, DbType.Boolean, wskPrzychCz == null ? 1 : 1, wskRozchCa == null ? (object)DBNull.Value : wskRozchCa, DbType.Boolean, wskRozchCa == null ? 1 : 1, wskRozchCz == null ? (object)DBNull.Value : wskRozchCz, DbType.Boolean, wskRozchCz == null ? 1 : 1, wskPrzeceny == null ? (object)DBNull.Value : wskPrzeceny, DbType.Boolean, wskPrzeceny == null ? 1 : 1, wskZmianKRST == null ? (object)DBNull.Value : wskZmianKRST, DbType.Boolean, wskZmianKRST == null ? 1 : 1, wskUzywania == null ? (object)DBNull.Value : wskUzywania, DbType.Boolean, wskUzywania == null ? 1 : 1, wskUlepszenia == null ? (object)DBNull.Value : wskUlepszenia, DbType.Boolean, wskUlepszenia == null ? 1 : 1, wskWNP == null ? (object)DBNull.Value : wskWNP, DbType.Boolean, wskWNP == null ? 1 : 1, rokPlanUm == null ? (object)DBNull.Value : rokPlanUm, DbType.Int32, rokPlanUm == null ? 1 : 4, miesPlanUm == null ? (object)DBNull.Value : miesPlanUm, DbType.Int32, miesPlanUm == null ? 1 : 4, rokFaktUm == null ? (object)DBNull.Value : rokFaktUm, DbType.Int32, rokFaktUm == null ? 1 : 4, miesFaktUm == null ? (object)DBNull.Value : miesFaktUm, DbType.Int32, miesFaktUm == null ? 1 : 4, rokProd == null ? (object)DBNull.Value : rokProd, DbType.Int32, rokProd == null ? 1 : 4, miesProd == null ? (object)DBNull.Value : miesProd, DbType.Int32, miesProd == null ? 1 : 4, (object)grNum ?? DBNull.Value, DbType.AnsiString, grNum == null ? 1 : grNum.Length, nrDok == null ? (object)DBNull.Value : nrDok, DbType.Int32, nrDok == null ? 1 : 4, (object)notatki ?? DBNull.Value, DbType.AnsiString, notatki == null ? 1 : notatki.Length, (object)notes ?? DBNull.Value, DbType.AnsiString, notes == null ? 1 : notes.Length, upr.Login, DbType.AnsiString, upr.Login.Length, rokS == null ? (object)DBNull.Value : rokS, DbType.Int32, rokS == null ? 1 : 4, kRST == null ? (object)DBNull.Value : kRST, DbType.Int32, kRST == null ? 1 : 4, (object)nrInw ?? DBNull.Value, DbType.AnsiString, nrInw == null ? 1 : nrInw.Length);
            return true;
        }

        /// <summary>
        /// Deletes this object's row, first running Modyfikuj so that the row's Oper and DataCzas
        /// are stamped with the current login and server time between opening and closing the
        /// transaction on baza.
        /// </summary>
        public Boolean Usun()
        {
            // The connection is opened on every call but closed here only when this call also
            // reports having opened the transaction.
            baza.OtworzPolaczenie();
            // czyTran keeps what OtworzTransakcje returned; only when it is true does this method
            // commit or roll back and close the connection, otherwise both are left as they are.
            Boolean czyTran = baza.OtworzTransakcje();
            // These two assignments change only the object in memory: Modyfikuj writes upr.Login
            // and GetDate() itself and never reads oper or dataCzas.
            oper = upr.Login;
            dataCzas = DateTime.Now;
            try
            {
                // Runs before the delete, so a failing update stops the delete; both statements
                // sit inside the try, so either failure takes the rollback path.
                Modyfikuj();
                // Matches the same three key parts as Modyfikuj; a null key part is sent as
                // DBNull.
                baza.PolBezW("delete from AMKaOpis where RokS=@0 and KRST=@1 and NrInw=@2 ", rokS == null ? (object)DBNull.Value : rokS, DbType.Int32, rokS == null ? 1 : 4, kRST == null ? (object)DBNull.Value : kRST, DbType.Int32, kRST == null ? 1 : 4, (object)nrInw ?? DBNull.Value, DbType.AnsiString, nrInw == null ? 1 : nrInw.Length);
                if (czyTran)
                {
                    // The commit is reached only after both the update and the delete returned
                    // normally.
                    baza.ZamknijTransakcje(true);
                    baza.ZamknijPolaczenie();
                }
            }
            catch (System.Exception exp)
            {
                if (czyTran)
                {
                    // The rollback happens before the exception leaves the method, and only when
                    // this call opened the transaction.
                    baza.ZamknijTransakcje(false);
                    baza.ZamknijPolaczenie();
                }
                // Because every failure is rethrown, Usun never returns false; its result is
                // either true or an exception.
                throw exp;
            }
            return true;
        }

        /// <summary>
        /// Builds an object from one DataRow, column by column. A DBNull cell yields null; any
        /// other value is turned to text with ToString and parsed back into the field's type. A
        /// missing column or a failed parse is swallowed for that field alone, which then keeps its
        /// constructor default.
        /// </summary>
        public static AMKaOpis DataRow2AMKaOpis(DataRow dr)
        {
            // The outer catch returns null, but every field access has its own inner try, so even
            // a null row only leaves all defaults in place and an object is still returned.
            try
            {
                // Starting from the parameterless constructor gives each field its fallback: 0,
                // empty string, false or DateTime.MinValue.
                AMKaOpis odp = new AMKaOpis();
                    // Example: a RokS cell holding 7 gives "7" and int.Parse yields 7; a NULL RokS
                    // gives null; text that int.Parse rejects leaves the default 0.
                    try
                    { odp.rokS = !dr.IsNull("RokS") ? new int?(int.Parse(dr["RokS"].ToString())) : (int?)null; }
                    catch
                    { }
    
                    try
                    { odp.kRST = !dr.IsNull("KRST") ? new int?(int.Parse(dr["KRST"].ToString())) : (int?)null; }
                    catch
                    { }
    
                    // Text columns skip parsing: the ToString result of a non-null cell is stored
                    // directly.
                    try
                    { odp.dSP = dr.IsNull("DSP") ? null : dr["DSP"].ToString(); }
                    catch
                    { }
    
                    try
                    { odp.nrInw = dr.IsNull("NrInw") ? null : dr["NrInw"].ToString(); }
                    catch
                    { }
    
                    try
                    { odp.nazwa = dr.IsNull("Nazwa") ? null : dr["Nazwa"].ToString(); }
                    catch
                    { }
    
                    try
                    { odp.syZak = !dr.IsNull("SyZak") ? new int?(int.Parse(dr["SyZak"].ToString())) : (int?)null; }
                    catch
                    { }
    
                    try
                    { odp.syStan = !dr.IsNull("SyStan") ? new int?(int.Parse(dr["SyStan"].ToString())) : (int?)null; }
                    catch
                    { }
    
                    try
                    { odp.syMod = !dr.IsNull("SyMod") ? new int?(int.Parse(dr["SyMod"].ToString())) : (int?)null; }
                    catch
                    { }
    
                    try
                    { odp.opis1 = dr.IsNull("Opis1") ? null : dr["Opis1"].ToString(); }
                    catch
                    { }
    
                    try
                    { odp.opis2 = dr.IsNull("Opis2") ? null : dr["Opis2"].ToString(); }
                    catch
                    { }
    
                    try
                    { odp.opis3 = dr.IsNull("Opis3") ? null : dr["Opis3"].ToString(); }
                    catch
                    { }
    
                    try
                    { odp.syDostaw = !dr.IsNull("SyDostaw") ? new int?(int.Parse(dr["SyDostaw"].ToString())) : (int?)null; }
                    catch
                    { }
    
                    try
                    { odp.wymiar = dr.IsNull("Wymiar") ? null : dr["Wymiar"].ToString(); }
                    catch
                    { }
    
                    try
                    { odp.konstrukcja = dr.IsNull("Konstrukcja") ? null : dr["Konstrukcja"].ToString(); }
                    catch
                    { }
    
                    try
                    { odp.inwent = dr.IsNull("Inwent") ? null : dr["Inwent"].ToString(); }
                    catch
                    { }
    
                    try
                    { odp.wyposaz1 = dr.IsNull("Wyposaz1") ? null : dr["Wyposaz1"].ToString(); }
                    catch
                    { }
    
                    try
                    { odp.wyposaz2 = dr.IsNull("Wyposaz2") ? null : dr["Wyposaz2"].ToString(); }
                    catch
                    { }
    
                    try
                    { odp.dzInw = dr.IsNull("DzInw") ? null : dr["DzInw"].ToString(); }
                    catch
                    { }
    
                    try
                    { odp.dzPrzec = dr.IsNull("DzPrzec") ? null : dr["DzPrzec"].ToString(); }
                    catch
                    { }
    
                    // decimal.Parse reads text produced by ToString in the same current culture,
                    // so a value such as 12.50 comes back as 12.50 with its scale kept.
                    try
                    { odp.wPPrzedPrzec = !dr.IsNull("WPPrzedPrzec") ? new decimal?(decimal.Parse(dr["WPPrzedPrzec"].ToString())) : (decimal?)null; }
                    catch
                    { }
    
                    try
                    { odp.uDPrzedPrzec = !dr.IsNull("UDPrzedPrzec") ? new decimal?(decimal.Parse(dr["UDPrzedPrzec"].ToString())) : (decimal?)null; }
                    catch
                    { }
    
                    try
                    { odp.dotacNKUPBO = !dr.IsNull("DotacNKUPBO") ? new decimal?(decimal.Parse(dr["DotacNKUPBO"].ToString())) : (decimal?)null; }
                    catch
                    { }
    
                    try
                    { odp.ulgaBO = !dr.IsNull("UlgaBO") ? new decimal?(decimal.Parse(dr["UlgaBO"].ToString())) : (decimal?)null; }
                    catch
                    { }
    
                    try
                    { odp.warUlepszenia = !dr.IsNull("WarUlepszenia") ? new decimal?(decimal.Parse(dr["WarUlepszenia"].ToString())) : (decimal?)null; }
                    catch
                    { }
    
                    try
                    { odp.pow = !dr.IsNull("Pow") ? new decimal?(decimal.Parse(dr["Pow"].ToString())) : (decimal?)null; }
                    catch
                    { }
    
                    try
                    { odp.kub = !dr.IsNull("Kub") ? new decimal?(decimal.Parse(dr["Kub"].ToString())) : (decimal?)null; }
                    catch
                    { }
    
                    try
                    { odp.pojemnosc = !dr.IsNull("Pojemnosc") ? new decimal?(decimal.Parse(dr["Pojemnosc"].ToString())) : (decimal?)null; }
                    catch
                    { }
    
                    // bool.Parse accepts the "True" and "False" text a Boolean column produces; a
                    // cell holding the number 1 or 0 would fail to parse and leave false.
                    try
                    { odp.pojazd = !dr.IsNull("Pojazd") ? new bool?(bool.Parse(dr["Pojazd"].ToString())) : (bool?)null; }
                    catch
                    { }
    
                    try
                    { odp.ubezp = !dr.IsNull("Ubezp") ? new bool?(bool.Parse(dr["Ubezp"].ToString())) : (bool?)null; }
                    catch
                    { }
    
                    try
                    { odp.wskPrzychCa = !dr.IsNull("WskPrzychCa") ? new bool?(bool.Parse(dr["WskPrzychCa"].ToString())) : (bool?)null; }
                    catch
                    { }
    
                    try
                    { odp.wskPrzychCz = !dr.IsNull("WskPrzychCz") ? new bool?(bool.Parse(dr["WskPrzychCz"].ToString())) : (bool?)null; }
                    catch
                    { }
    
                    try
                    { odp.wskRozchCa = !dr.IsNull("WskRozchCa") ? new bool?(bool.Parse(dr["WskRozchCa"].ToString())) : (bool?)null; }
                    catch
                    { }
    
                    try
                    { odp.wskRozchCz = !dr.IsNull("WskRozchCz") ? new bool?(bool.Parse(dr["WskRozchCz"].ToString())) : (bool?)null; }
                    catch
                    { }
    
                    try
                    { odp.wskPrzeceny = !dr.IsNull("WskPrzeceny") ? new bool?(bool.Parse(dr["WskPrzeceny"].ToString())) : (bool?)null; }
                    catch
                    { }
    
                    try
                    { odp.wskZmianKRST = !dr.IsNull("WskZmianKRST") ? new bool?(bool.Parse(dr["WskZmianKRST"].ToString())) : (bool?)null; }
                    catch
                    { }
    
                    try
                    { odp.wskUzywania = !dr.IsNull("WskUzywania") ? new bool?(bool.Parse(dr["WskUzywania"].ToString())) : (bool?)null; }
                    catch
                    { }
    
                    try
                    { odp.wskUlepszenia = !dr.IsNull("WskUlepszenia") ? new bool?(bool.Parse(dr["WskUlepszenia"].ToString())) : (bool?)null; }
                    catch
                    { }
    
                    try
                    { odp.wskWNP = !dr.IsNull("WskWNP") ? new bool?(bool.Parse(dr["WskWNP"].ToString())) : (bool?)null; }
                    catch
                    { }
    
                    try
                    { odp.rokPlanUm = !dr.IsNull("RokPlanUm") ? new int?(int.Parse(dr["RokPlanUm"].ToString())) : (int?)null; }
                    catch
                    { }
    
                    try
                    { odp.miesPlanUm = !dr.IsNull("MiesPlanUm") ? new int?(int.Parse(dr["MiesPlanUm"].ToString())) : (int?)null; }
                    catch
                    { }
    
                    try
                    { odp.rokFaktUm = !dr.IsNull("RokFaktUm") ? new int?(int.Parse(dr["RokFaktUm"].ToString())) : (int?)null; }
                    catch
                    { }
    
                    try
                    { odp.miesFaktUm = !dr.IsNull("MiesFaktUm") ? new int?(int.Parse(dr["MiesFaktUm"].ToString())) : (int?)null; }
                    catch
                    { }
    
                    try
                    { odp.rokProd = !dr.IsNull("RokProd") ? new int?(int.Parse(dr["RokProd"].ToString())) : (int?)null; }
                    catch
                    { }
    
                    try
                    { odp.miesProd = !dr.IsNull("MiesProd") ? new int?(int.Parse(dr["MiesProd"].ToString())) : (int?)null; }
                    catch
                    { }
    
                    try
                    { odp.grNum = dr.IsNull("GrNum") ? null : dr["GrNum"].ToString(); }
                    catch
                    { }
    
                    try
                    { odp.nrDok = !dr.IsNull("NrDok") ? new int?(int.Parse(dr["NrDok"].ToString())) : (int?)null; }
                    catch
                    { }
    
                    try
                    { odp.notatki = dr.IsNull("Notatki") ? null : dr["Notatki"].ToString(); }
                    catch
                    { }
    
                    try
                    { odp.notes = dr.IsNull("Notes") ? null : dr["Notes"].ToString(); }
                    catch
                    { }
    
                    try
                    { odp.oper = dr.IsNull("Oper") ? null : dr["Oper"].ToString(); }
                    catch
                    { }
    
                    // DateTime passes through its default text form, which has no fractions of a
                    // second, so a GetDate() value read back here loses its milliseconds.
                    try
                    { odp.dataCzas = !dr.IsNull("DataCzas") ? new DateTime?(DateTime.Parse(dr["DataCzas"].ToString())) : (DateTime?)null; }
                    catch
                    { }
    
                // Reached even when some or all fields failed to load, so a non-null result does
                // not prove the row was complete.
                return odp;
            }
            catch
            { return null; }
        }

        /// <summary>
        /// Returns the index of the first row in dt whose RokS, KRST and NrInw text equals that of
        /// x, or -1 when x is null or no row matches.
        /// </summary>
        public static int SzukajPozWDT(AMKaOpis x, DataTable dt)
        {
            if (x != null)
            {
                int i = 0;
                // The empty loop body means the condition does the scan, advancing i while any key
                // part differs. Both sides are compared as text: a null int? gives "" just as a
                // DBNull cell does, so null keys match NULL cells. Example: x with rokS 5, kRST 12
                // and nrInw "A1" stops at the first row whose cells read "5", "12" and "A1".
                for (; (i < dt.Rows.Count) &&
                    ((dt.Rows[i]["RokS"].ToString() != x.rokS.ToString()) ||
                    (dt.Rows[i]["KRST"].ToString() != x.kRST.ToString()) ||
                    (dt.Rows[i]["NrInw"].ToString() != (x.nrInw ?? "")))
                    ; i++) ;
                // i equal to Rows.Count means the loop passed the last row without a match.
                if (i != dt.Rows.Count) return i; else return (-1);
            }
            else return (-1);
        }
        
        /// <summary>
        /// Returns the first row whose named column, as text, equals wartKolumny, converted by
        /// DataRow2AMKaOpis, or null when nothing matches. An unknown column name or any other
        /// exception also yields null, and a null wartKolumny never matches because every cell's
        /// text is compared with null.
        /// </summary>
        public static AMKaOpis SzukajPozWDTPoKolumnie(String nazwaKolumny, String wartKolumny, DataTable dt){
           try
           {
           	int i = 0;
            	// As in SzukajPozWDT, the loop has no body and stops either at a match or at
            	// Rows.Count.
            	for (; (i < dt.Rows.Count) &&
                            (dt.Rows[i][nazwaKolumny].ToString() != wartKolumny) 
                            
                            ; i++) ;
            	return (i == dt.Rows.Count) ? null : DataRow2AMKaOpis(dt.Rows[i]);
           }
           catch{return null;
           }
        }
        
        #region IKlasaDziedzinowa Members

		/// <summary>
		/// These interface members return fixed results whatever key is passed: no object, false,
		/// and empty strings for the description and the key.
		/// </summary>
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
        /// Loads every column of the rows whose RokS equals rok into the DataSet's AMKaOpis table
        /// and applies the same three-column primary key as DajWszystko.
        /// </summary>
        public static DataSet DajRok(int rok, DataSet ds)
        {
            // The parameter array follows the value, DbType, size pattern used elsewhere, here
            // with size 32 for the Int32 value.
            baza.PolDajDS_DA("select * from AMKaOpis where RokS=@0", "AMKaOpis",  ds, new object[] {rok, DbType.Int32,32});
            ds.Tables["AMKaOpis"].PrimaryKey = new DataColumn[]{ ds.Tables["AMKaOpis"].Columns["RokS"],  
ds.Tables["AMKaOpis"].Columns["KRST"],  
ds.Tables["AMKaOpis"].Columns["NrInw"]};
            return ds;
        }
        /// <summary>
        /// First deletes every row of year rok + 1 from the database, then loads year rok into ds.
        /// Example: rok 7 removes all rows with RokS 8 and returns the rows with RokS 7. No
        /// transaction is opened here around the two steps.
        /// </summary>
        public static DataSet DajRokUsunNowy(int rok, DataSet ds)
        {
            // The delete runs before the select, so if it throws, nothing is loaded into ds.
            baza.PolBezW("delete from AMKaOpis where RokS=@0", new object[] { rok+1, DbType.Int32, 32 });
            baza.PolDajDS_DA("select * from AMKaOpis where RokS=@0", "AMKaOpis", ds, new object[] { rok, DbType.Int32, 32 });
            // Same key setup as DajRok, so duplicate or NULL key values among the loaded rows make
            // this assignment throw.
            ds.Tables["AMKaOpis"].PrimaryKey = new DataColumn[]{ ds.Tables["AMKaOpis"].Columns["RokS"],  
ds.Tables["AMKaOpis"].Columns["KRST"],  
ds.Tables["AMKaOpis"].Columns["NrInw"]};
            return ds;
        }

       	
	}
}
