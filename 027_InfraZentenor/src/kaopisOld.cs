/*
 * Maps rows of the kaopis database table to kaopisOld objects and back, with one public field per
 * column, 47 in all. The static DostepBd in baza is shared by every instance and must be set
 * through SetBaza before any query runs. The static readers (DajWszystko, DajObiekt, CzyIstnieje)
 * fetch rows. Dopisz, Modyfikuj and Usun write the current instance's fields, and Usun wraps an
 * update and a delete in one transaction. Rows become objects through DataRow2kaopisOld, and the
 * column triple RokS, KRST, NrInw identifies a record in SQL where clauses, in the DataSet primary
 * key and in the in-memory search.
 */
using System;
using System.Linq;
using System.Data;
using System.Windows.Forms;
using Infra.Bazy;
using Infra.Standardy;
using Infra.Bezpieczenstwo;
using Infra.Formy;

namespace Infra.Zentenor{
    #region Klasa

    [InitDb]
    [InitUpr]
    public class kaopisOld:IKlasaDziedzinowa{
        /// <summary>
        /// rokS, kRST and nrInw together form the record key: DajObiekt, CzyIstnieje, Modyfikuj,
        /// Usun, SzukajPozWDT and the DataSet primary key all match on exactly these three.
        /// </summary>
        public System.Nullable<int> rokS;
        public System.Nullable<int> kRST;
        public string dSP;
        public string nrInw;
        public string nazwa;
        public System.Nullable<int> syZak;
        public System.Nullable<int> syStan;
        public System.Nullable<int> syMod;
        public string opis1;
        public string opis2;
        public string opis3;
        public System.Nullable<int> syDostaw;
        public string wymiar;
        public string konstrukcja;
        public string inwent;
        public string wyposaz1;
        public string wyposaz2;
        public string dzInw;
        public string dzPrzec;
        /// <summary>
        /// These eight decimals are the only values wrapped in Paczka when sent to the database,
        /// with the numbers 11 and 2 for the first five and 11 and 3 for pow, kub and pojemnosc;
        /// those numbers appear in both Dopisz and Modyfikuj and must stay in step.
        /// </summary>
        public System.Nullable<decimal> wPPrzedPrzec;
        public System.Nullable<decimal> uDPrzedPrzec;
        public System.Nullable<decimal> dotacNKUPBO;
        public System.Nullable<decimal> ulgaBO;
        public System.Nullable<decimal> warUlepszenia;
        public System.Nullable<decimal> pow;
        public System.Nullable<decimal> kub;
        public System.Nullable<decimal> pojemnosc;
        /// <summary>
        /// Boolean columns are read back in DataRow2kaopisOld with bool.Parse on the cell's text,
        /// so they round-trip only when the cell renders as True or False.
        /// </summary>
        public System.Nullable<bool> pojazd;
        public System.Nullable<bool> ubezp;
        public System.Nullable<bool> wskPrzychCa;
        public System.Nullable<bool> wskPrzychCz;
        public System.Nullable<bool> wskRozchCa;
        public System.Nullable<bool> wskRozchCz;
        public System.Nullable<bool> wskPrzeceny;
        public System.Nullable<bool> wskZmianKRST;
        public System.Nullable<bool> wskUzywania;
        public System.Nullable<bool> wskUlepszenia;
        public System.Nullable<bool> wskWNP;
        public System.Nullable<int> rokPlanUm;
        public System.Nullable<int> miesPlanUm;
        public System.Nullable<int> rokFaktUm;
        public System.Nullable<int> miesFaktUm;
        public System.Nullable<int> rokProd;
        public System.Nullable<int> miesProd;
        public string grNum;
        public System.Nullable<int> nrDok;
        public string notatki;

        /// <summary>
        /// Shared by all instances and all static methods; every data-access method dereferences
        /// it, so until SetBaza has been called any of them throws NullReferenceException.
        /// </summary>
        public static Infra.Bazy.DostepBd baza;
        static Infra.Bezpieczenstwo.Uprawnienia upr;

        /// <summary>
        /// Replaces the shared connection object for the whole class, affecting every instance at
        /// once, not just ones created afterwards.
        /// </summary>
        public static void SetBaza(Infra.Bazy.DostepBd baza1){baza=baza1;}
        public static void SetUprawnienia(Infra.Bezpieczenstwo.Uprawnienia upr1){upr=upr1;}

        /// <summary>
        /// The fields end up holding exactly the passed arguments, nulls included, so a caller who
        /// wants the zero, empty-string and false defaults should use the parameterless constructor
        /// instead.
        /// </summary>
        public kaopisOld(System.Nullable<int> rokS,
                         System.Nullable<int> kRST,
                         string dSP,
                         string nrInw,
                         string nazwa,
                         System.Nullable<int> syZak,
                         System.Nullable<int> syStan,
                         System.Nullable<int> syMod,
                         string opis1,
                         string opis2,
                         string opis3,
                         System.Nullable<int> syDostaw,
                         string wymiar,
                         string konstrukcja,
                         string inwent,
                         string wyposaz1,
                         string wyposaz2,
                         string dzInw,
                         string dzPrzec,
                         System.Nullable<decimal> wPPrzedPrzec,
                         System.Nullable<decimal> uDPrzedPrzec,
                         System.Nullable<decimal> dotacNKUPBO,
                         System.Nullable<decimal> ulgaBO,
                         System.Nullable<decimal> warUlepszenia,
                         System.Nullable<decimal> pow,
                         System.Nullable<decimal> kub,
                         System.Nullable<decimal> pojemnosc,
                         System.Nullable<bool> pojazd,
                         System.Nullable<bool> ubezp,
                         System.Nullable<bool> wskPrzychCa,
                         System.Nullable<bool> wskPrzychCz,
                         System.Nullable<bool> wskRozchCa,
                         System.Nullable<bool> wskRozchCz,
                         System.Nullable<bool> wskPrzeceny,
                         System.Nullable<bool> wskZmianKRST,
                         System.Nullable<bool> wskUzywania,
                         System.Nullable<bool> wskUlepszenia,
                         System.Nullable<bool> wskWNP,
                         System.Nullable<int> rokPlanUm,
                         System.Nullable<int> miesPlanUm,
                         System.Nullable<int> rokFaktUm,
                         System.Nullable<int> miesFaktUm,
                         System.Nullable<int> rokProd,
                         System.Nullable<int> miesProd,
                         string grNum,
                         System.Nullable<int> nrDok,
                         string notatki){

            this.rokS=new System.Nullable<int>(0);
            this.kRST=new System.Nullable<int>(0);
            this.dSP="";
            this.nrInw="";
            this.nazwa="";
            this.syZak=new System.Nullable<int>(0);
            this.syStan=new System.Nullable<int>(0);
            this.syMod=new System.Nullable<int>(0);
            this.opis1="";
            this.opis2="";
            this.opis3="";
            this.syDostaw=new System.Nullable<int>(0);
            this.wymiar="";
            this.konstrukcja="";
            this.inwent="";
            this.wyposaz1="";
            this.wyposaz2="";
            this.dzInw="";
            this.dzPrzec="";
            this.wPPrzedPrzec=new System.Nullable<decimal>(0);
            this.uDPrzedPrzec=new System.Nullable<decimal>(0);
            this.dotacNKUPBO=new System.Nullable<decimal>(0);
            this.ulgaBO=new System.Nullable<decimal>(0);
            this.warUlepszenia=new System.Nullable<decimal>(0);
            this.pow=new System.Nullable<decimal>(0);
            this.kub=new System.Nullable<decimal>(0);
            this.pojemnosc=new System.Nullable<decimal>(0);
            this.pojazd=new System.Nullable<bool>(false);
            this.ubezp=new System.Nullable<bool>(false);
            this.wskPrzychCa=new System.Nullable<bool>(false);
            this.wskPrzychCz=new System.Nullable<bool>(false);
            this.wskRozchCa=new System.Nullable<bool>(false);
            this.wskRozchCz=new System.Nullable<bool>(false);
            this.wskPrzeceny=new System.Nullable<bool>(false);
            this.wskZmianKRST=new System.Nullable<bool>(false);
            this.wskUzywania=new System.Nullable<bool>(false);
            this.wskUlepszenia=new System.Nullable<bool>(false);
            this.wskWNP=new System.Nullable<bool>(false);
            this.rokPlanUm=new System.Nullable<int>(0);
            this.miesPlanUm=new System.Nullable<int>(0);
            this.rokFaktUm=new System.Nullable<int>(0);
            this.miesFaktUm=new System.Nullable<int>(0);
            this.rokProd=new System.Nullable<int>(0);
            this.miesProd=new System.Nullable<int>(0);
            this.grNum="";
            this.nrDok=new System.Nullable<int>(0);
            this.notatki="";

            this.rokS=rokS;
            this.kRST=kRST;
            this.dSP=dSP;
            this.nrInw=nrInw;
            this.nazwa=nazwa;
            this.syZak=syZak;
            this.syStan=syStan;
            this.syMod=syMod;
            this.opis1=opis1;
            this.opis2=opis2;
            this.opis3=opis3;
            this.syDostaw=syDostaw;
            this.wymiar=wymiar;
            this.konstrukcja=konstrukcja;
            this.inwent=inwent;
            this.wyposaz1=wyposaz1;
            this.wyposaz2=wyposaz2;
            this.dzInw=dzInw;
            this.dzPrzec=dzPrzec;
            this.wPPrzedPrzec=wPPrzedPrzec;
            this.uDPrzedPrzec=uDPrzedPrzec;
            this.dotacNKUPBO=dotacNKUPBO;
            this.ulgaBO=ulgaBO;
            this.warUlepszenia=warUlepszenia;
            this.pow=pow;
            this.kub=kub;
            this.pojemnosc=pojemnosc;
            this.pojazd=pojazd;
            this.ubezp=ubezp;
            this.wskPrzychCa=wskPrzychCa;
            this.wskPrzychCz=wskPrzychCz;
            this.wskRozchCa=wskRozchCa;
            this.wskRozchCz=wskRozchCz;
            this.wskPrzeceny=wskPrzeceny;
            this.wskZmianKRST=wskZmianKRST;
            this.wskUzywania=wskUzywania;
            this.wskUlepszenia=wskUlepszenia;
            this.wskWNP=wskWNP;
            this.rokPlanUm=rokPlanUm;
            this.miesPlanUm=miesPlanUm;
            this.rokFaktUm=rokFaktUm;
            this.miesFaktUm=miesFaktUm;
            this.rokProd=rokProd;
            this.miesProd=miesProd;
            this.grNum=grNum;
            this.nrDok=nrDok;
            this.notatki=notatki;
        }

        /// <summary>
        /// Gives every nullable number 0, every bool false and every string an empty string rather
        /// than null, so a freshly created object written by Dopisz sends real values, not DBNull,
        /// for every column it has not set.
        /// </summary>
        public kaopisOld(){
            rokS=new System.Nullable<int>(0);
            kRST=new System.Nullable<int>(0);
            dSP="";
            nrInw="";
            nazwa="";
            syZak=new System.Nullable<int>(0);
            syStan=new System.Nullable<int>(0);
            syMod=new System.Nullable<int>(0);
            opis1="";
            opis2="";
            opis3="";
            syDostaw=new System.Nullable<int>(0);
            wymiar="";
            konstrukcja="";
            inwent="";
            wyposaz1="";
            wyposaz2="";
            dzInw="";
            dzPrzec="";
            wPPrzedPrzec=new System.Nullable<decimal>(0);
            uDPrzedPrzec=new System.Nullable<decimal>(0);
            dotacNKUPBO=new System.Nullable<decimal>(0);
            ulgaBO=new System.Nullable<decimal>(0);
            warUlepszenia=new System.Nullable<decimal>(0);
            pow=new System.Nullable<decimal>(0);
            kub=new System.Nullable<decimal>(0);
            pojemnosc=new System.Nullable<decimal>(0);
            pojazd=new System.Nullable<bool>(false);
            ubezp=new System.Nullable<bool>(false);
            wskPrzychCa=new System.Nullable<bool>(false);
            wskPrzychCz=new System.Nullable<bool>(false);
            wskRozchCa=new System.Nullable<bool>(false);
            wskRozchCz=new System.Nullable<bool>(false);
            wskPrzeceny=new System.Nullable<bool>(false);
            wskZmianKRST=new System.Nullable<bool>(false);
            wskUzywania=new System.Nullable<bool>(false);
            wskUlepszenia=new System.Nullable<bool>(false);
            wskWNP=new System.Nullable<bool>(false);
            rokPlanUm=new System.Nullable<int>(0);
            miesPlanUm=new System.Nullable<int>(0);
            rokFaktUm=new System.Nullable<int>(0);
            miesFaktUm=new System.Nullable<int>(0);
            rokProd=new System.Nullable<int>(0);
            miesProd=new System.Nullable<int>(0);
            grNum="";
            nrDok=new System.Nullable<int>(0);
            notatki="";
        }

        #region Dostep do danych

        #region Dajxxx

        /// <summary>
        /// Pobiera z bazy danych wszystkie obiekty i zwraca je w DataSet
        /// </summary>
        public static System.Data.DataSet DajWszystko(System.Data.DataSet ds){
            // Fills ds with every row of the table under the table name kaopis; the column list is
            // identical to the one in DajObiekt, so DataRow2kaopisOld can read rows from either
            // source.
            baza.PolDajDS_DA("select rokS, kRST, dSP, nrInw, nazwa, syZak, syStan, syMod, opis1, opis2, opis3, syDostaw, wymiar, konstrukcja, inwent, wyposaz1, wyposaz2, dzInw, dzPrzec, wPPrzedPrzec, uDPrzedPrzec, dotacNKUPBO, ulgaBO, warUlepszenia, pow, kub, pojemnosc, pojazd, ubezp, wskPrzychCa, wskPrzychCz, wskRozchCa, wskRozchCz, wskPrzeceny, wskZmianKRST, wskUzywania, wskUlepszenia, wskWNP, rokPlanUm, miesPlanUm, rokFaktUm, miesFaktUm, rokProd, miesProd, grNum, nrDok, notatki from kaopis", "kaopis", ds);

            // Marks the three key columns as the table's primary key, which lets callers use
            // Rows.Find on the key and makes the DataTable reject a second row with the same key;
            // the lookup assumes the fill above produced a table named kaopis, otherwise this line
            // throws NullReferenceException.
            ds.Tables["kaopis"].PrimaryKey=new System.Data.DataColumn[] { ds.Tables["kaopis"].Columns["RokS"], ds.Tables["kaopis"].Columns["KRST"], ds.Tables["kaopis"].Columns["NrInw"] };
            return ds;
        }

        /// <summary>
        /// Pobiera z bazy danych obiekt spelniajacy podane warunki lub null gdy obiekt nie istnieje.
        /// </summary>
        public static kaopisOld DajObiekt(System.Nullable<int> rokS, System.Nullable<int> kRST, string nrInw){
            // Each argument is passed as a triple of value, DbType and size: null becomes
            // DBNull.Value with size 1, an int has size 4 and a string has its current length, so
            // nrInw "AB12" goes as AnsiString with size 4. Under standard SQL comparison a null
            // key argument matches no row.
            DataTable tab=baza.PolDajDT_DA("select rokS, kRST, dSP, nrInw, nazwa, syZak, syStan, syMod, opis1, opis2, opis3, syDostaw, wymiar, konstrukcja, inwent, wyposaz1, wyposaz2, dzInw, dzPrzec, wPPrzedPrzec, uDPrzedPrzec, dotacNKUPBO, ulgaBO, warUlepszenia, pow, kub, pojemnosc, pojazd, ubezp, wskPrzychCa, wskPrzychCz, wskRozchCa, wskRozchCz, wskPrzeceny, wskZmianKRST, wskUzywania, wskUlepszenia, wskWNP, rokPlanUm, miesPlanUm, rokFaktUm, miesFaktUm, rokProd, miesProd, grNum, nrDok, notatki from kaopis where RokS=@0 AND KRST=@1 AND NrInw=@2", rokS==null?DBNull.Value:(object)rokS, DbType.Int32,rokS==null?1:4, kRST==null?DBNull.Value:(object)kRST, DbType.Int32,kRST==null?1:4, nrInw==null?DBNull.Value:(object)nrInw, DbType.AnsiString,nrInw==null?1:nrInw.Length);
            kaopisOld x=null;
            // Only the first row is converted; with the key being unique at most one row is
            // expected, and no row leaves x null so the caller gets null rather than an exception.
            if(tab.Rows.Count>0) x=DataRow2kaopisOld(tab.Rows[0]);
            return x;
        }
        /// <summary>
        /// Funkcja sprawdza, czy istnieje w bazie danych dany obiekt
        /// </summary>
        /// <returns>Zwraca TRUE jesli istnieje obiekt spelniajacy podane warunki. Zwraca FALSE gdy takowy obiekt nie istnieje.</returns>
        public static bool CzyIstnieje(System.Nullable<int> rokS, System.Nullable<int> kRST, string nrInw){
            // Uses the same key triple encoding as DajObiekt but asks only for a count, so no row
            // is transferred or converted.
            int ile=baza.PolDajInt("select count(*) from kaopis where RokS=@0 AND KRST=@1 AND NrInw=@2", rokS==null?DBNull.Value:(object)rokS, DbType.Int32,rokS==null?1:4, kRST==null?DBNull.Value:(object)kRST, DbType.Int32,kRST==null?1:4, nrInw==null?DBNull.Value:(object)nrInw, DbType.AnsiString,nrInw==null?1:nrInw.Length);
            // Any count above zero counts as existing; for example a count of 1 returns true and 0
            // returns false.
            return ile>0;
        }

        #endregion
        #region Dopisz/Modyfikuj/Usun

        /// <summary>
        /// Wersja dopisujaca obiekt do bazy danych
        /// </summary>
        public bool Dopisz(){
            // Sends all 47 fields as parameters @0 to @46 in declaration order, each as value,
            // DbType and size; strings send their length, ints 4, booleans 1, and null becomes
            // DBNull.Value with size 1. Reordering either the column list or the argument list
            // without the other writes values into the wrong columns.
            baza.PolBezW("insert into kaopis(RokS, KRST, DSP, NrInw, Nazwa, SyZak, SyStan, SyMod, Opis1, Opis2, Opis3, SyDostaw, Wymiar, Konstrukcja, Inwent, Wyposaz1, Wyposaz2, DzInw, DzPrzec, WPPrzedPrzec, UDPrzedPrzec, DotacNKUPBO, UlgaBO, WarUlepszenia, Pow, Kub, Pojemnosc, Pojazd, Ubezp, WskPrzychCa, WskPrzychCz, WskRozchCa, WskRozchCz, WskPrzeceny, WskZmianKRST, WskUzywania, WskUlepszenia, WskWNP, RokPlanUm, MiesPlanUm, RokFaktUm, MiesFaktUm, RokProd, MiesProd, GrNum, NrDok, Notatki) values (@0, @1, @2, @3, @4, @5, @6, @7, @8, @9, @10, @11, @12, @13, @14, @15, @16, @17, @18, @19, @20, @21, @22, @23, @24, @25, @26, @27, @28, @29, @30, @31, @32, @33, @34, @35, @36, @37, @38, @39, @40, @41, @42, @43, @44, @45, @46)", rokS==null?DBNull.Value:(object)rokS, DbType.Int32,rokS==null?1:4, kRST==null?DBNull.Value:(object)kRST, DbType.Int32,kRST==null?1:4, dSP==null?DBNull.Value:(object)dSP, DbType.AnsiString,dSP==null?1:dSP.Length, nrInw==null?DBNull.Value:(object)nrInw, DbType.AnsiString,nrInw==null?1:nrInw.Length, nazwa==null?DBNull.Value:(object)nazwa, DbType.AnsiString,nazwa==null?1:nazwa.Length, syZak==null?DBNull.Value:(object)syZak, DbType.Int32,syZak==null?1:4, syStan==null?DBNull.Value:(object)syStan, DbType.Int32,syStan==null?1:4, syMod==null?DBNull.Value:(object)syMod, DbType.Int32,syMod==null?1:4, opis1==null?DBNull.Value:(object)opis1, DbType.AnsiString,opis1==null?1:opis1.Length, opis2==null?DBNull.Value:(object)opis2, DbType.AnsiString,opis2==null?1:opis2.Length, opis3==null?DBNull.Value:(object)opis3, DbType.AnsiString,opis3==null?1:opis3.Length, syDostaw==null?DBNull.Value:(object)syDostaw, DbType.Int32,syDostaw==null?1:4, wymiar==null?DBNull.Value:(object)wymiar, DbType.AnsiString,wymiar==null?1:wymiar.Length, konstrukcja==null?DBNull.Value:(object)konstrukcja, DbType.AnsiString,konstrukcja==null?1:konstrukcja.Length, inwent==null?DBNull.Value:(object)inwent, DbType.AnsiString,inwent==null?1:inwent.Length, wyposaz1==null?DBNull.Value:(object)wyposaz1, DbType.AnsiString,wyposaz1==null?1:wyposaz1.Length, wyposaz2==null?DBNull.Value:(object)wyposaz2, DbType.AnsiString,wyposaz2==null?1:wyposaz2.Length, dzInw==null?DBNull.Value:(object)dzInw, DbType.AnsiString,dzInw==null?1:dzInw.Length, dzPrzec==null?DBNull.Value:(object)dzPrzec, DbType.AnsiString,dzPrzec==null?1:dzPrzec.Length, new Paczka(wPPrzedPrzec==null?DBNull.Value:(object)wPPrzedPrzec, 11, 2), DbType.Decimal, 5, new Paczka(uDPrzedPrzec==null?DBNull.Value:(object)uDPrzedPrzec, 11, 2), DbType.Decimal, 5, new Paczka(dotacNKUPBO==null?DBNull.Value:(object)dotacNKUPBO, 11, 2), DbType.Decimal, 5, new Paczka(ulgaBO==null?DBNull.Value:(object)ulgaBO, 11, 2), DbType.Decimal, 5, new Paczka(warUlepszenia==null?DBNull.Value:(object)warUlepszenia, 11, 2), DbType.Decimal, 5, new Paczka(pow==null?DBNull.Value:(object)pow, 11, 3), DbType.Decimal, 5, new Paczka(kub==null?DBNull.Value:(object)kub, 11, 3), DbType.Decimal, 5, new Paczka(pojemnosc==null?DBNull.Value:(object)pojemnosc, 11, 3), DbType.Decimal, 5, pojazd==null?DBNull.Value:(object)pojazd, DbType.Boolean,pojazd==null?1:1, ubezp==null?DBNull.Value:(object)ubezp, DbType.Boolean,ubezp==null?1:1, wskPrzychCa==null?DBNull.Value:(object)wskPrzychCa, DbType.Boolean,wskPrzychCa==null?1:1, wskPrzychCz==null?DBNull.Value:(object)wskPrzychCz, DbType.Boolean,wskPrzychCz==null?1:1, wskRozchCa==null?DBNull.Value:(object)wskRozchCa, DbType.Boolean,wskRozchCa==null?1:1, wskRozchCz==null?DBNull.Value:(object)wskRozchCz, DbType.Boolean,wskRozchCz==null?1:1, wskPrzeceny==null?DBNull.Value:(object)wskPrzeceny, DbType.Boolean,wskPrzeceny==null?1:1, wskZmianKRST==null?DBNull.Value:(object)wskZmianKRST, DbType.Boolean,wskZmianKRST==null?1:1, wskUzywania==null?DBNull.Value:(object)wskUzywania, DbType.Boolean,wskUzywania==null?1:1, wskUlepszenia==null?DBNull.Value:(object)wskUlepszenia, DbType.Boolean,wskUlepszenia==null?1:1, wskWNP==null?DBNull.Value:(object)wskWNP, DbType.Boolean,wskWNP==null?1:1, rokPlanUm==null?DBNull.Value:(object)rokPlanUm, DbType.Int32,rokPlanUm==null?1:4, miesPlanUm==null?DBNull.Value:(object)miesPlanUm, DbType.Int32,miesPlanUm==null?1:4, rokFaktUm==null?DBNull.Value:(object)rokFaktUm, DbType.Int32,rokFaktUm==null?1:4, miesFaktUm==null?DBNull.Value:(object)miesFaktUm, DbType.Int32,miesFaktUm==null?1:4, rokProd==null?DBNull.Value:(object)rokProd, DbType.Int32,rokProd==null?1:4, miesProd==null?DBNull.Value:(object)miesProd, DbType.Int32,miesProd==null?1:4, grNum==null?DBNull.Value:(object)grNum, DbType.AnsiString,grNum==null?1:grNum.Length, nrDok==null?DBNull.Value:(object)nrDok, DbType.Int32,nrDok==null?1:4, notatki==null?DBNull.Value:(object)notatki, DbType.AnsiString,notatki==null?1:notatki.Length);
            // The result is true whenever PolBezW returns without throwing; any failure reaches
            // the caller as an exception, not as false.
            return true;
        }
        /// <summary>
        /// Wersja aktualizujaca obiekt w bazie danych
        /// </summary>
        public bool Modyfikuj(){
            // Sets every column, keys included, from the current fields and matches the row with
            // @47 to @49, which read the same rokS, kRST and nrInw; an object whose key fields
            // were changed in memory therefore updates the row carrying the new key, not the one
            // it was loaded from.
            baza.PolBezW("update kaopis set RokS=@0, KRST=@1, DSP=@2, NrInw=@3, Nazwa=@4, SyZak=@5, SyStan=@6, SyMod=@7, Opis1=@8, Opis2=@9, Opis3=@10, SyDostaw=@11, Wymiar=@12, Konstrukcja=@13, Inwent=@14, Wyposaz1=@15, Wyposaz2=@16, DzInw=@17, DzPrzec=@18, WPPrzedPrzec=@19, UDPrzedPrzec=@20, DotacNKUPBO=@21, UlgaBO=@22, WarUlepszenia=@23, Pow=@24, Kub=@25, Pojemnosc=@26, Pojazd=@27, Ubezp=@28, WskPrzychCa=@29, WskPrzychCz=@30, WskRozchCa=@31, WskRozchCz=@32, WskPrzeceny=@33, WskZmianKRST=@34, WskUzywania=@35, WskUlepszenia=@36, WskWNP=@37, RokPlanUm=@38, MiesPlanUm=@39, RokFaktUm=@40, MiesFaktUm=@41, RokProd=@42, MiesProd=@43, GrNum=@44, NrDok=@45, Notatki=@46 where RokS=@47 and KRST=@48 and NrInw=@49", rokS==null?DBNull.Value:(object)rokS, DbType.Int32,rokS==null?1:4, kRST==null?DBNull.Value:(object)kRST, DbType.Int32,kRST==null?1:4, dSP==null?DBNull.Value:(object)dSP, DbType.AnsiString,dSP==null?1:dSP.Length, nrInw==null?DBNull.Value:(object)nrInw, DbType.AnsiString,nrInw==null?1:nrInw.Length, nazwa==null?DBNull.Value:(object)nazwa, DbType.AnsiString,nazwa==null?1:nazwa.Length, syZak==null?DBNull.Value:(object)syZak, DbType.Int32,syZak==null?1:4, syStan==null?DBNull.Value:(object)syStan, DbType.Int32,syStan==null?1:4, syMod==null?DBNull.Value:(object)syMod, DbType.Int32,syMod==null?1:4, opis1==null?DBNull.Value:(object)opis1, DbType.AnsiString,opis1==null?1:opis1.Length, opis2==null?DBNull.Value:(object)opis2, DbType.AnsiString,opis2==null?1:opis2.Length, opis3==null?DBNull.Value:(object)opis3, DbType.AnsiString,opis3==null?1:opis3.Length, syDostaw==null?DBNull.Value:(object)syDostaw, DbType.Int32,syDostaw==null?1:4, wymiar==null?DBNull.Value:(object)wymiar, DbType.AnsiString,wymiar==null?1:wymiar.Length, konstrukcja==null?DBNull.Value:(object)konstrukcja, DbType.AnsiString,konstrukcja==null?1:konstrukcja.Length, inwent==null?DBNull.Value:(object)inwent, DbType.AnsiString,inwent==null?1:inwent.Length, wyposaz1==null?DBNull.Value:(object)wyposaz1, DbType.AnsiString,wyposaz1==null?1:wyposaz1.Length, wyposaz2==null?DBNull.Value:(object)wyposaz2, DbType.AnsiString,wyposaz2==null?1:wyposaz2.Length, dzInw==null?DBNull.Value:(object)dzInw, DbType.AnsiString,dzInw==null?1:dzInw.Length, dzPrzec==null?DBNull.Value:(object)dzPrzec, DbType.AnsiString,dzPrzec==null?1:dzPrzec.Length, new Paczka(wPPrzedPrzec==null?DBNull.Value:(object)wPPrzedPrzec, 11, 2), DbType.Decimal, 5, new Paczka(uDPrzedPrzec==null?DBNull.Value:(object)uDPrzedPrzec, 11, 2), DbType.Decimal, 5, new Paczka(dotacNKUPBO==null?DBNull.Value:(object)dotacNKUPBO, 11, 2), DbType.Decimal, 5, new Paczka(ulgaBO==null?DBNull.Value:(object)ulgaBO, 11, 2), DbType.Decimal, 5, new Paczka(warUlepszenia==null?DBNull.Value:(object)warUlepszenia, 11, 2), DbType.Decimal, 5, new Paczka(pow==null?DBNull.Value:(object)pow, 11, 3), DbType.Decimal, 5, new Paczka(kub==null?DBNull.Value:(object)kub, 11, 3), DbType.Decimal, 5, new Paczka(pojemnosc==null?DBNull.Value:(object)pojemnosc, 11, 3), DbType.Decimal, 5, pojazd==null?DBNull.Value:(object)pojazd, DbType.Boolean,pojazd==null?1:1, ubezp==null?DBNull.Value:(object)ubezp, DbType.Boolean,ubezp==null?1:1, wskPrzychCa==null?DBNull.Value:(object)wskPrzychCa, DbType.Boolean,wskPrzychCa==null?1:1, wskPrzychCz==null?DBNull.Value:(object)wskPrzychCz, DbType.Boolean,wskPrzychCz==null?1:1, wskRozchCa==null?DBNull.Value:(object)wskRozchCa, DbType.Boolean,wskRozchCa==null?1:1, wskRozchCz==null?DBNull.Value:(object)wskRozchCz, DbType.Boolean,wskRozchCz==null?1:1, wskPrzeceny==null?DBNull.Value:(object)wskPrzeceny, DbType.Boolean,wskPrzeceny==null?1:1, wskZmianKRST==null?DBNull.Value:(object)wskZmianKRST, DbType.Boolean,wskZmianKRST==null?1:1, wskUzywania==null?DBNull.Value:(object)wskUzywania, DbType.Boolean,wskUzywania==null?1:1, wskUlepszenia==null?DBNull.Value:(object)wskUlepszenia, DbType.Boolean,wskUlepszenia==null?1:1, wskWNP==null?DBNull.Value:(object)wskWNP, DbType.Boolean,wskWNP==null?1:1, rokPlanUm==null?DBNull.Value:(object)rokPlanUm, DbType.Int32,rokPlanUm==null?1:4, miesPlanUm==null?DBNull.Value:(object)miesPlanUm, DbType.Int32,miesPlanUm==null?1:4, rokFaktUm==null?DBNull.Value:(object)rokFaktUm, DbType.Int32,rokFaktUm==null?1:4, miesFaktUm==null?DBNull.Value:(object)miesFaktUm, DbType.Int32,miesFaktUm==null?1:4, rokProd==null?DBNull.Value:(object)rokProd, DbType.Int32,rokProd==null?1:4, miesProd==null?DBNull.Value:(object)miesProd, DbType.Int32,miesProd==null?1:4, grNum==null?DBNull.Value:(object)grNum, DbType.AnsiString,grNum==null?1:grNum.Length, nrDok==null?DBNull.Value:(object)nrDok, DbType.Int32,nrDok==null?1:4, notatki==null?DBNull.Value:(object)notatki, DbType.AnsiString,notatki==null?1:notatki.Length, rokS==null?DBNull.Value:(object)rokS, DbType.Int32,rokS==null?1:4, kRST==null?DBNull.Value:(object)kRST, DbType.Int32,kRST==null?1:4, nrInw==null?DBNull.Value:(object)nrInw, DbType.AnsiString,nrInw==null?1:nrInw.Length);
            // As with Dopisz, true only means the statement did not throw; an update that matches
            // no row still returns true.
            return true;
        }
        /// <summary>
        /// Wersja usuwajaca obiekt z bazy danych
        /// </summary>
        public bool Usun(){
            // The connection is opened before the transaction is requested so both statements
            // below run through the same baza object.
            baza.OtworzPolaczenie();
            // The returned flag decides ownership: only when it is true does this method commit or
            // roll back and close the connection; when it is false, neither ZamknijTransakcje nor
            // ZamknijPolaczenie is called here.
            bool transakcja=baza.OtworzTransakcje();
            try{
                // Writes the object's current field values to its row first, so the update and the
                // following delete run inside the same transaction.
                this.Modyfikuj();
                // Deletes by the three key fields; with the same null handling as elsewhere, a
                // null key value matches no row under standard SQL comparison.
                baza.PolBezW("delete from kaopis where RokS=@0 and KRST=@1 and NrInw=@2 ", rokS==null?DBNull.Value:(object)rokS, DbType.Int32,rokS==null?1:4, kRST==null?DBNull.Value:(object)kRST, DbType.Int32,kRST==null?1:4, nrInw==null?DBNull.Value:(object)nrInw, DbType.AnsiString,nrInw==null?1:nrInw.Length);
                // ZamknijTransakcje receives true here, after both statements have run without
                // throwing.
                if(transakcja==true){
                    baza.ZamknijTransakcje(true);
                    baza.ZamknijPolaczenie();
                }
            }
            catch(Exception ex){
                // Any exception from the update or the delete lands here, and ZamknijTransakcje
                // receives false before the connection is closed, again only when this method
                // opened the transaction.
                if(transakcja==true){
                    baza.ZamknijTransakcje(false);
                    baza.ZamknijPolaczenie();
                }
                // The exception is rethrown after cleanup, so callers never see false from Usun;
                // they either get true or an exception.
                throw ex;
            }
            return true;
        }

        #endregion
        #endregion

        #region Obsluga DataRow i DataTable
        /// <summary>
        /// Zamienia DataRow na kaopis.
        /// W przypadku niepowodzenia zwraca null.
        /// </summary>
        public static kaopisOld DataRow2kaopisOld(DataRow dr){
            // The outer try turns any failure outside the per-field tries, such as one from the
            // constructor, into a null result.
            try{
                // Starting from the parameterless constructor means a field whose column is
                // missing or fails to parse keeps its default of 0, false or an empty string.
                kaopisOld x=new kaopisOld();

                // Each field has its own try with an empty catch, so one bad column does not stop
                // the rest; a DBNull cell gives a null field, while a missing column or unparsable
                // text leaves the default. For example, an int cell 2021 renders as "2021" and
                // parses back to 2021.
                try{x.rokS=dr.IsNull("RokS")?new System.Nullable<int>():new System.Nullable<int>(int.Parse(dr["RokS"].ToString()));}catch{}

                try{x.kRST=dr.IsNull("KRST")?new System.Nullable<int>():new System.Nullable<int>(int.Parse(dr["KRST"].ToString()));}catch{}

                // String columns take the cell's ToString result directly, and a DBNull cell
                // becomes null, unlike the empty-string default of a new object.
                try{x.dSP=dr.IsNull("DSP")?null:dr["DSP"].ToString();}catch{}

                try{x.nrInw=dr.IsNull("NrInw")?null:dr["NrInw"].ToString();}catch{}

                try{x.nazwa=dr.IsNull("Nazwa")?null:dr["Nazwa"].ToString();}catch{}

                try{x.syZak=dr.IsNull("SyZak")?new System.Nullable<int>():new System.Nullable<int>(int.Parse(dr["SyZak"].ToString()));}catch{}

                try{x.syStan=dr.IsNull("SyStan")?new System.Nullable<int>():new System.Nullable<int>(int.Parse(dr["SyStan"].ToString()));}catch{}

                try{x.syMod=dr.IsNull("SyMod")?new System.Nullable<int>():new System.Nullable<int>(int.Parse(dr["SyMod"].ToString()));}catch{}

                try{x.opis1=dr.IsNull("Opis1")?null:dr["Opis1"].ToString();}catch{}

                try{x.opis2=dr.IsNull("Opis2")?null:dr["Opis2"].ToString();}catch{}

                try{x.opis3=dr.IsNull("Opis3")?null:dr["Opis3"].ToString();}catch{}

                try{x.syDostaw=dr.IsNull("SyDostaw")?new System.Nullable<int>():new System.Nullable<int>(int.Parse(dr["SyDostaw"].ToString()));}catch{}

                try{x.wymiar=dr.IsNull("Wymiar")?null:dr["Wymiar"].ToString();}catch{}

                try{x.konstrukcja=dr.IsNull("Konstrukcja")?null:dr["Konstrukcja"].ToString();}catch{}

                try{x.inwent=dr.IsNull("Inwent")?null:dr["Inwent"].ToString();}catch{}

                try{x.wyposaz1=dr.IsNull("Wyposaz1")?null:dr["Wyposaz1"].ToString();}catch{}

                try{x.wyposaz2=dr.IsNull("Wyposaz2")?null:dr["Wyposaz2"].ToString();}catch{}

                try{x.dzInw=dr.IsNull("DzInw")?null:dr["DzInw"].ToString();}catch{}

                try{x.dzPrzec=dr.IsNull("DzPrzec")?null:dr["DzPrzec"].ToString();}catch{}

                // Decimals go through ToString and decimal.Parse, both using the current culture,
                // so a cell holding 12.50 renders as "12.50" and parses back to 12.50.
                try{x.wPPrzedPrzec=dr.IsNull("WPPrzedPrzec")?new System.Nullable<decimal>():new System.Nullable<decimal>(decimal.Parse(dr["WPPrzedPrzec"].ToString()));}catch{}

                try{x.uDPrzedPrzec=dr.IsNull("UDPrzedPrzec")?new System.Nullable<decimal>():new System.Nullable<decimal>(decimal.Parse(dr["UDPrzedPrzec"].ToString()));}catch{}

                try{x.dotacNKUPBO=dr.IsNull("DotacNKUPBO")?new System.Nullable<decimal>():new System.Nullable<decimal>(decimal.Parse(dr["DotacNKUPBO"].ToString()));}catch{}

                try{x.ulgaBO=dr.IsNull("UlgaBO")?new System.Nullable<decimal>():new System.Nullable<decimal>(decimal.Parse(dr["UlgaBO"].ToString()));}catch{}

                try{x.warUlepszenia=dr.IsNull("WarUlepszenia")?new System.Nullable<decimal>():new System.Nullable<decimal>(decimal.Parse(dr["WarUlepszenia"].ToString()));}catch{}

                try{x.pow=dr.IsNull("Pow")?new System.Nullable<decimal>():new System.Nullable<decimal>(decimal.Parse(dr["Pow"].ToString()));}catch{}

                try{x.kub=dr.IsNull("Kub")?new System.Nullable<decimal>():new System.Nullable<decimal>(decimal.Parse(dr["Kub"].ToString()));}catch{}

                try{x.pojemnosc=dr.IsNull("Pojemnosc")?new System.Nullable<decimal>():new System.Nullable<decimal>(decimal.Parse(dr["Pojemnosc"].ToString()));}catch{}

                // bool.Parse accepts only text such as True or False; a cell holding 1 as a number
                // renders as "1", fails to parse, and the field keeps its default false.
                try{x.pojazd=dr.IsNull("Pojazd")?new System.Nullable<bool>():new System.Nullable<bool>(bool.Parse(dr["Pojazd"].ToString()));}catch{}

                try{x.ubezp=dr.IsNull("Ubezp")?new System.Nullable<bool>():new System.Nullable<bool>(bool.Parse(dr["Ubezp"].ToString()));}catch{}

                try{x.wskPrzychCa=dr.IsNull("WskPrzychCa")?new System.Nullable<bool>():new System.Nullable<bool>(bool.Parse(dr["WskPrzychCa"].ToString()));}catch{}

                try{x.wskPrzychCz=dr.IsNull("WskPrzychCz")?new System.Nullable<bool>():new System.Nullable<bool>(bool.Parse(dr["WskPrzychCz"].ToString()));}catch{}

                try{x.wskRozchCa=dr.IsNull("WskRozchCa")?new System.Nullable<bool>():new System.Nullable<bool>(bool.Parse(dr["WskRozchCa"].ToString()));}catch{}

                try{x.wskRozchCz=dr.IsNull("WskRozchCz")?new System.Nullable<bool>():new System.Nullable<bool>(bool.Parse(dr["WskRozchCz"].ToString()));}catch{}

                try{x.wskPrzeceny=dr.IsNull("WskPrzeceny")?new System.Nullable<bool>():new System.Nullable<bool>(bool.Parse(dr["WskPrzeceny"].ToString()));}catch{}

                try{x.wskZmianKRST=dr.IsNull("WskZmianKRST")?new System.Nullable<bool>():new System.Nullable<bool>(bool.Parse(dr["WskZmianKRST"].ToString()));}catch{}

                try{x.wskUzywania=dr.IsNull("WskUzywania")?new System.Nullable<bool>():new System.Nullable<bool>(bool.Parse(dr["WskUzywania"].ToString()));}catch{}

                try{x.wskUlepszenia=dr.IsNull("WskUlepszenia")?new System.Nullable<bool>():new System.Nullable<bool>(bool.Parse(dr["WskUlepszenia"].ToString()));}catch{}

                try{x.wskWNP=dr.IsNull("WskWNP")?new System.Nullable<bool>():new System.Nullable<bool>(bool.Parse(dr["WskWNP"].ToString()));}catch{}

                try{x.rokPlanUm=dr.IsNull("RokPlanUm")?new System.Nullable<int>():new System.Nullable<int>(int.Parse(dr["RokPlanUm"].ToString()));}catch{}

                try{x.miesPlanUm=dr.IsNull("MiesPlanUm")?new System.Nullable<int>():new System.Nullable<int>(int.Parse(dr["MiesPlanUm"].ToString()));}catch{}

                try{x.rokFaktUm=dr.IsNull("RokFaktUm")?new System.Nullable<int>():new System.Nullable<int>(int.Parse(dr["RokFaktUm"].ToString()));}catch{}

                try{x.miesFaktUm=dr.IsNull("MiesFaktUm")?new System.Nullable<int>():new System.Nullable<int>(int.Parse(dr["MiesFaktUm"].ToString()));}catch{}

                try{x.rokProd=dr.IsNull("RokProd")?new System.Nullable<int>():new System.Nullable<int>(int.Parse(dr["RokProd"].ToString()));}catch{}

                try{x.miesProd=dr.IsNull("MiesProd")?new System.Nullable<int>():new System.Nullable<int>(int.Parse(dr["MiesProd"].ToString()));}catch{}

                try{x.grNum=dr.IsNull("GrNum")?null:dr["GrNum"].ToString();}catch{}

                try{x.nrDok=dr.IsNull("NrDok")?new System.Nullable<int>():new System.Nullable<int>(int.Parse(dr["NrDok"].ToString()));}catch{}

                try{x.notatki=dr.IsNull("Notatki")?null:dr["Notatki"].ToString();}catch{}

                // Reaching this line means the object exists, even if some or all of its fields
                // kept their defaults because of swallowed parse errors.
                return x;
            }
            catch{
                return null;
            }
        }
        /// <summary>
        /// Szuka w tablicy DataTable obiektu i zwraca jego pozycje lub -1 gdy nie znajdzie.
        /// </summary>
        public static int SzukajPozWDT(kaopisOld x, DataTable dt){
            // A null x yields -1 at once, without touching dt.
            if(x!=null){
                // Linear scan with an empty body: the loop stops at the first row whose three key
                // cells, compared as text, all equal x's key. A null rokS or kRST renders as an
                // empty string, as does a DBNull cell, so a null key part matches a DBNull cell; a
                // null nrInw is compared as an empty string. For example, x with rokS 2021 matches
                // a row whose RokS cell renders as "2021".
                int i; for(i=0;(i<dt.Rows.Count)&&(dt.Rows[i]["RokS"].ToString()!=x.rokS.ToString()||dt.Rows[i]["KRST"].ToString()!=x.kRST.ToString()||dt.Rows[i]["NrInw"].ToString()!=(x.nrInw??""));i++);
                // Running off the end means no row matched, so i equals the row count and the
                // method reports -1.
                if(i!=dt.Rows.Count) return i;
                else return -1;
            }
            return -1;
        }
        /// <summary>
        /// Zwraca pierwszy (o ile istnieje) kaopis o zadanej wartosci kolumny lub null gdy nie znajdzie.
        /// </summary>
        public static kaopisOld SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt){
            // The try turns both a column name that dt lacks and any other lookup failure into a
            // null result instead of an exception.
            try{
                // Compares each row's cell text to wartKolumny with ordinary case-sensitive string
                // equality and stops at the first match, so with duplicates only the earliest row
                // counts; a DBNull cell matches an empty wartKolumny.
                int i; for(i=0;i<dt.Rows.Count&&dt.Rows[i][nazwaKolumny].ToString()!=wartKolumny;i++);
                // No match leaves i at the row count and gives null; a match is converted with
                // DataRow2kaopisOld, which itself returns null only if its outer try fails.
                if(i==dt.Rows.Count) return null;
                else return DataRow2kaopisOld(dt.Rows[i]);
            }catch{return null;}
        }
        #endregion

        #region IKlasaDziedzinowa

        public IKlasaDziedzinowa I_PobierzObiekt(string klucz){
            return null;
        }

        public bool I_SprawdzPoprawnosc(string klucz){
            return false;
        }

        public string I_PobierzOpis(string klucz){
            return "";
        }

        public string I_DajKlucz(){
            return "";
        }

        #endregion
    }
    #endregion
}
