/*
 * Reads and writes the header rows of the HBWBImpNag table, each identified by Rok, KontoKlucz and
 * ImpNrWb, and sums the matching HBWBImpDet detail rows. All database work goes through one static
 * DostepBd, and login data comes from one static Uprawnienia, so SetBaza and SetUprawnienia must
 * be called before any query or write. The static readers either fill a DataSet table named
 * "HBWBImpNag" and give it the three-column primary key, or turn a DataRow into an object through
 * DataRow2HBWBImpNag. The instance methods Dopisz, Modyfikuj and Usun send every field as a
 * (value, DbType, size) triple and stamp Oper with the current login and DataCzas with the server
 * clock.
 */
namespace Infra.GarmeTor{
        using System;
        using System.Collections.Generic;
        using System.Data;
        using System.Linq;
        using System.Text;
        using System.Windows.Forms;
        using Infra.Wyjatki;
        using Infra.Static;
        using Infra.Bazy;
        using Infra.Standardy;
        using Infra.Formy;
        using Infra.Narzedzia;
        using Infra.Wydruki;
        using Infra.Okresy;
        using Infra.Bezpieczenstwo;
        using Infra.ObInf;
        /// <summary>
        /// Domain object that holds one HBWBImpNag row as public nullable fields, with static
        /// finders and instance insert, update and delete methods. Nullable fields map to database
        /// NULL both ways: they are written as DBNull.Value and read back as null.
        /// </summary>
        [Infra.Formy.InitUpr()]
[Infra.Formy.InitDb()]
        public class HBWBImpNag:Infra.Standardy.IKlasaDziedzinowa {
                /// <summary>
                /// First of the three key parts. Every WHERE clause in this class matches on rok,
                /// kontoKlucz and impNrWb together, and the database receives it as DbType.Int16
                /// with size 2.
                /// </summary>
                public Nullable<int> rok;
                public string kontoKlucz;
                /// <summary>
                /// Third key part, sent as DbType.Int64 with size 8. DajWszystkoDatyKonto sorts on
                /// this column in descending order.
                /// </summary>
                public Nullable<long> impNrWb;
                public Nullable<long> infraNrWb;
                public Nullable<System.DateTime> impDataWB;
                public string impWaluta;
                public Nullable<long> impIlTran;
                /// <summary>
                /// The six amount fields from here to impRozchodyWB are each wrapped in a
                /// DbParameterPacket with the numbers 12 and 2 before they are written.
                /// </summary>
                public Nullable<decimal> impSaldoOtwCredit;
                public Nullable<decimal> impSaldoOtwDebet;
                public Nullable<decimal> impSaldoZamCredit;
                public Nullable<decimal> impSaldoZamDebet;
                public Nullable<decimal> impPrzychodyWB;
                public Nullable<decimal> impRozchodyWB;
                /// <summary>
                /// Written as DbType.StringFixedLength with size 1. On read, the first character of
                /// the column text is kept, and an empty column value leaves the field null.
                /// </summary>
                public Nullable<char> impAttr;
                public Nullable<bool> impBledy;
                public string impOperator;
                public Nullable<System.DateTime> impDataO;
                public Nullable<System.DateTime> impDataZ;
                public Nullable<System.DateTime> impCzasWyk;
                /// <summary>
                /// The two rate fields are wrapped with the numbers 12 and 6, where the amounts
                /// above use 12 and 2.
                /// </summary>
                public Nullable<decimal> fKKursZakupu;
                public Nullable<decimal> fKKursSprzedazy;
                public Nullable<int> fKRok;
                public Nullable<int> fKMc;
                public Nullable<int> okresO;
                public string fKRejestr;
                public string fKNrDowodu;
                public Nullable<char> fKStatus;
                public string fKOperator;
                public Nullable<System.DateTime> fKData;
                /// <summary>
                /// Dopisz and Modyfikuj do not send this field; they write upr.Login into the Oper
                /// column instead. DataRow2HBWBImpNag sets it from the Oper column.
                /// </summary>
                public string oper;
                /// <summary>
                /// Dopisz and Modyfikuj do not send this field; they write the server's GetDate()
                /// into the DataCzas column. DataRow2HBWBImpNag sets it from the DataCzas column.
                /// </summary>
                public Nullable<System.DateTime> dataCzas;
                /// <summary>
                /// Shared database access used by every data method. It stays null until SetBaza is
                /// called, and all instances share it.
                /// </summary>
                static Infra.Bazy.DostepBd baza;
                /// <summary>
                /// Shared permission object. Its Login is written into Oper on every insert and
                /// update, and Usun copies it into the oper field.
                /// </summary>
                static Infra.Bezpieczenstwo.Uprawnienia upr;
                /// <summary>
                /// Must be called before any static or instance data method, because each of them
                /// dereferences the static baza.
                /// </summary>
                public static void SetBaza(Infra.Bazy.DostepBd baza1) {
                                HBWBImpNag.baza = baza1;
                        }
                /// <summary>
                /// Must be called before Dopisz, Modyfikuj or Usun, because each of them reads
                /// upr.Login and its Length.
                /// </summary>
                public static void SetUprawnienia(Infra.Bezpieczenstwo.Uprawnienia upr1) {
                                HBWBImpNag.upr = upr1;
                        }
                /// <summary>
                /// Copies all 31 arguments into the fields of the same name, in column order. No
                /// check or conversion is done, so null keys are stored as given.
                /// </summary>
                public HBWBImpNag(Nullable<int> rok, string kontoKlucz, Nullable<long> impNrWb, Nullable<long> infraNrWb, Nullable<System.DateTime> impDataWB, string impWaluta, Nullable<long> impIlTran, Nullable<decimal> impSaldoOtwCredit, Nullable<decimal> impSaldoOtwDebet, Nullable<decimal> impSaldoZamCredit, Nullable<decimal> impSaldoZamDebet, Nullable<decimal> impPrzychodyWB, Nullable<decimal> impRozchodyWB, Nullable<char> impAttr, Nullable<bool> impBledy, string impOperator, Nullable<System.DateTime> impDataO, Nullable<System.DateTime> impDataZ, Nullable<System.DateTime> impCzasWyk, Nullable<decimal> fKKursZakupu, Nullable<decimal> fKKursSprzedazy, Nullable<int> fKRok, Nullable<int> fKMc, Nullable<int> okresO, string fKRejestr, string fKNrDowodu, Nullable<char> fKStatus, string fKOperator, Nullable<System.DateTime> fKData, string oper, Nullable<System.DateTime> dataCzas) {
                                this.rok = rok;
                                this.kontoKlucz = kontoKlucz;
                                this.impNrWb = impNrWb;
                                this.infraNrWb = infraNrWb;
                                this.impDataWB = impDataWB;
                                this.impWaluta = impWaluta;
                                this.impIlTran = impIlTran;
                                this.impSaldoOtwCredit = impSaldoOtwCredit;
                                this.impSaldoOtwDebet = impSaldoOtwDebet;
                                this.impSaldoZamCredit = impSaldoZamCredit;
                                this.impSaldoZamDebet = impSaldoZamDebet;
                                this.impPrzychodyWB = impPrzychodyWB;
                                this.impRozchodyWB = impRozchodyWB;
                                this.impAttr = impAttr;
                                this.impBledy = impBledy;
                                this.impOperator = impOperator;
                                this.impDataO = impDataO;
                                this.impDataZ = impDataZ;
                                this.impCzasWyk = impCzasWyk;
                                this.fKKursZakupu = fKKursZakupu;
                                this.fKKursSprzedazy = fKKursSprzedazy;
                                this.fKRok = fKRok;
                                this.fKMc = fKMc;
                                this.okresO = okresO;
                                this.fKRejestr = fKRejestr;
                                this.fKNrDowodu = fKNrDowodu;
                                this.fKStatus = fKStatus;
                                this.fKOperator = fKOperator;
                                this.fKData = fKData;
                                this.oper = oper;
                                this.dataCzas = dataCzas;
                        }
                /// <summary>
                /// Leaves every field null. DataRow2HBWBImpNag uses this constructor and then fills
                /// the fields one by one.
                /// </summary>
                public HBWBImpNag() {
                        }
                /// <summary>
                /// Loads the whole table into ds under the table name "HBWBImpNag". It then sets
                /// the primary key so that callers can use Rows.Find with a (Rok, KontoKlucz,
                /// ImpNrWb) triple, and it returns the same DataSet it was given.
                /// </summary>
                public static System.Data.DataSet DajWszystko(System.Data.DataSet ds) {
                                Infra.GarmeTor.HBWBImpNag.baza.PolDajDS_DA("select rok, kontoKlucz, impNrWb, infraNrWb, impDataWB, impWaluta, impIlTran, impSaldoOtwCredit, impSaldoOtwDebet, impSaldoZamCredit, impSaldoZamDebet, impPrzychodyWB, impRozchodyWB, impAttr, impBledy, impOperator, impDataO, impDataZ, impCzasWyk, fKKursZakupu, fKKursSprzedazy, fKRok, fKMc, okresO, fKRejestr, fKNrDowodu, fKStatus, fKOperator, fKData, oper, dataCzas from HBWBImpNag", "HBWBImpNag", ds);
                                // The query returns lower-case column names such as "rok", but
                                // Columns["Rok"] still finds them, because DataColumnCollection
                                // falls back to a case-insensitive lookup when there is no exact
                                // match.
                                ds.Tables["HBWBImpNag"].PrimaryKey = (new DataColumn[]{ds.Tables["HBWBImpNag"].Columns["Rok"], ds.Tables["HBWBImpNag"].Columns["KontoKlucz"], ds.Tables["HBWBImpNag"].Columns["ImpNrWb"]});
                                return ds;
                        }
                /// <summary>
                /// Gives back the object for one key, or null when no row matches.
                /// </summary>
                public static Infra.GarmeTor.HBWBImpNag DajObiekt(Nullable<int> rok, string kontoKlucz, Nullable<long> impNrWb) {
                                // Each argument becomes a (value, DbType, size) triple. A null
                                // becomes DBNull.Value with size 1; otherwise the size comes from
                                // the type (2 for Int16, 8 for Int64) or from the string length,
                                // so kontoKlucz "ABC" is sent with size 3.
                                System.Data.DataTable dt = Infra.GarmeTor.HBWBImpNag.baza.PolDajDT_DA("select rok, kontoKlucz, impNrWb, infraNrWb, impDataWB, impWaluta, impIlTran, impSaldoOtwCredit, impSaldoOtwDebet, impSaldoZamCredit, impSaldoZamDebet, impPrzychodyWB, impRozchodyWB, impAttr, impBledy, impOperator, impDataO, impDataZ, impCzasWyk, fKKursZakupu, fKKursSprzedazy, fKRok, fKMc, okresO, fKRejestr, fKNrDowodu, fKStatus, fKOperator, fKData, oper, dataCzas from HBWBImpNag where Rok=@0 AND KontoKlucz=@1 AND ImpNrWb=@2", rok==(null)?(object)System.DBNull.Value:rok, System.Data.DbType.Int16, rok==(null)?1:2, kontoKlucz==(null)?(object)System.DBNull.Value:kontoKlucz, System.Data.DbType.AnsiString, kontoKlucz==(null)?1:kontoKlucz.Length, impNrWb==(null)?(object)System.DBNull.Value:impNrWb, System.Data.DbType.Int64, impNrWb==(null)?1:8);
                                Infra.GarmeTor.HBWBImpNag x = null;
                                // The key should match at most one row. Only row 0 is converted,
                                // and an empty result leaves x null.
                                if ((dt.Rows.Count>0)) {
                                        x = DataRow2HBWBImpNag(dt.Rows[0]);
                                }
                                return x;
                        }
                /// <summary>
                /// Counts the rows with this key and returns true when the count is 1 or more. It
                /// builds the same three parameter triples as DajObrotyWyciaguBankowego and
                /// DajObiekt do, so null key parts are sent as DBNull.
                /// </summary>
                public static bool CzyIstnieje(Nullable<int> rok, string kontoKlucz, Nullable<long> impNrWb) {
                                return Infra.GarmeTor.HBWBImpNag.baza.PolDajInt("select count(*) from HBWBImpNag where Rok=@0 AND KontoKlucz=@1 AND ImpNrWb=@2", rok==(null)?(object)System.DBNull.Value:rok, System.Data.DbType.Int16, rok==(null)?1:2, kontoKlucz==(null)?(object)System.DBNull.Value:kontoKlucz, System.Data.DbType.AnsiString, kontoKlucz==(null)?1:kontoKlucz.Length, impNrWb==(null)?(object)System.DBNull.Value:impNrWb, System.Data.DbType.Int64, impNrWb==(null)?1:8)>0;
                        }
                /// <summary>
                /// Inserts this object as a new row and returns true once PolBezW returns. Any
                /// failure comes back from PolBezW as its exception, not as false.
                /// </summary>
                public  bool Dopisz() {
                                // The statement lists 31 columns but only @0 to @29 as parameters,
                                // because DataCzas is filled by GetDate() on the server. @29 is
                                // upr.Login, not the oper field. Strings use their current length
                                // as size, dates use size 4, and the two single-character fields
                                // use StringFixedLength with size 1.
                                Infra.GarmeTor.HBWBImpNag.baza.PolBezW("insert into HBWBImpNag(Rok, KontoKlucz, ImpNrWb, InfraNrWb, ImpDataWB, ImpWaluta, ImpIlTran, ImpSaldoOtwCredit, ImpSaldoOtwDebet, ImpSaldoZamCredit, ImpSaldoZamDebet, ImpPrzychodyWB, ImpRozchodyWB, ImpAttr, ImpBledy, ImpOperator, ImpDataO, ImpDataZ, ImpCzasWyk, FKKursZakupu, FKKursSprzedazy, FKRok, FKMc, OkresO, FKRejestr, FKNrDowodu, FKStatus, FKOperator, FKData, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, @6, @7, @8, @9, @10, @11, @12, @13, @14, @15, @16, @17, @18, @19, @20, @21, @22, @23, @24, @25, @26, @27, @28, @29, GetDate())", rok==(null)?(object)System.DBNull.Value:rok, System.Data.DbType.Int16, rok==(null)?1:2, kontoKlucz==(null)?(object)System.DBNull.Value:kontoKlucz, System.Data.DbType.AnsiString, kontoKlucz==(null)?1:kontoKlucz.Length, impNrWb==(null)?(object)System.DBNull.Value:impNrWb, System.Data.DbType.Int64, impNrWb==(null)?1:8, infraNrWb==(null)?(object)System.DBNull.Value:infraNrWb, System.Data.DbType.Int64, infraNrWb==(null)?1:8, impDataWB==(null)?(object)System.DBNull.Value:impDataWB, System.Data.DbType.DateTime, impDataWB==(null)?1:4, impWaluta==(null)?(object)System.DBNull.Value:impWaluta, System.Data.DbType.AnsiString, impWaluta==(null)?1:impWaluta.Length, impIlTran==(null)?(object)System.DBNull.Value:impIlTran, System.Data.DbType.Int64, impIlTran==(null)?1:8, new Infra.Bazy.DbParameterPacket(impSaldoOtwCredit==(null)?(object)System.DBNull.Value:impSaldoOtwCredit, 12, 2), System.Data.DbType.Decimal, 5, new Infra.Bazy.DbParameterPacket(impSaldoOtwDebet==(null)?(object)System.DBNull.Value:impSaldoOtwDebet, 12, 2), System.Data.DbType.Decimal, 5, new Infra.Bazy.DbParameterPacket(impSaldoZamCredit==(null)?(object)System.DBNull.Value:impSaldoZamCredit, 12, 2), System.Data.DbType.Decimal, 5, new Infra.Bazy.DbParameterPacket(impSaldoZamDebet==(null)?(object)System.DBNull.Value:impSaldoZamDebet, 12, 2), System.Data.DbType.Decimal, 5, new Infra.Bazy.DbParameterPacket(impPrzychodyWB==(null)?(object)System.DBNull.Value:impPrzychodyWB, 12, 2), System.Data.DbType.Decimal, 5, new Infra.Bazy.DbParameterPacket(impRozchodyWB==(null)?(object)System.DBNull.Value:impRozchodyWB, 12, 2), System.Data.DbType.Decimal, 5, impAttr==(null)?(object)System.DBNull.Value:impAttr, System.Data.DbType.StringFixedLength, 1, impBledy==(null)?(object)System.DBNull.Value:impBledy, System.Data.DbType.Boolean, 1, impOperator==(null)?(object)System.DBNull.Value:impOperator, System.Data.DbType.AnsiString, impOperator==(null)?1:impOperator.Length, impDataO==(null)?(object)System.DBNull.Value:impDataO, System.Data.DbType.DateTime, impDataO==(null)?1:4, impDataZ==(null)?(object)System.DBNull.Value:impDataZ, System.Data.DbType.DateTime, impDataZ==(null)?1:4, impCzasWyk==(null)?(object)System.DBNull.Value:impCzasWyk, System.Data.DbType.DateTime, impCzasWyk==(null)?1:4, new Infra.Bazy.DbParameterPacket(fKKursZakupu==(null)?(object)System.DBNull.Value:fKKursZakupu, 12, 6), System.Data.DbType.Decimal, 5, new Infra.Bazy.DbParameterPacket(fKKursSprzedazy==(null)?(object)System.DBNull.Value:fKKursSprzedazy, 12, 6), System.Data.DbType.Decimal, 5, fKRok==(null)?(object)System.DBNull.Value:fKRok, System.Data.DbType.Int16, fKRok==(null)?1:2, fKMc==(null)?(object)System.DBNull.Value:fKMc, System.Data.DbType.Int16, fKMc==(null)?1:2, okresO==(null)?(object)System.DBNull.Value:okresO, System.Data.DbType.Int16, okresO==(null)?1:2, fKRejestr==(null)?(object)System.DBNull.Value:fKRejestr, System.Data.DbType.AnsiString, fKRejestr==(null)?1:fKRejestr.Length, fKNrDowodu==(null)?(object)System.DBNull.Value:fKNrDowodu, System.Data.DbType.AnsiString, fKNrDowodu==(null)?1:fKNrDowodu.Length, fKStatus==(null)?(object)System.DBNull.Value:fKStatus, System.Data.DbType.StringFixedLength, 1, fKOperator==(null)?(object)System.DBNull.Value:fKOperator, System.Data.DbType.AnsiString, fKOperator==(null)?1:fKOperator.Length, fKData==(null)?(object)System.DBNull.Value:fKData, System.Data.DbType.DateTime, fKData==(null)?1:4, upr.Login, System.Data.DbType.AnsiString, upr.Login.Length);
                                return true;
                        }
                /// <summary>
                /// Rewrites every column of the row that has this object's key and returns true
                /// once PolBezW returns. The number of rows affected is not checked here.
                /// </summary>
                public  bool Modyfikuj() {
                                // The SET list also assigns Rok, KontoKlucz and ImpNrWb, but the
                                // WHERE clause (@30 to @32) takes the same three fields. This
                                // method therefore cannot move a row to a new key; it only writes
                                // the key parts back with their own values. Oper again comes from
                                // upr.Login and DataCzas from GetDate().
                                Infra.GarmeTor.HBWBImpNag.baza.PolBezW("update HBWBImpNag set Rok=@0, KontoKlucz=@1, ImpNrWb=@2, InfraNrWb=@3, ImpDataWB=@4, ImpWaluta=@5, ImpIlTran=@6, ImpSaldoOtwCredit=@7, ImpSaldoOtwDebet=@8, ImpSaldoZamCredit=@9, ImpSaldoZamDebet=@10, ImpPrzychodyWB=@11, ImpRozchodyWB=@12, ImpAttr=@13, ImpBledy=@14, ImpOperator=@15, ImpDataO=@16, ImpDataZ=@17, ImpCzasWyk=@18, FKKursZakupu=@19, FKKursSprzedazy=@20, FKRok=@21, FKMc=@22, OkresO=@23, FKRejestr=@24, FKNrDowodu=@25, FKStatus=@26, FKOperator=@27, FKData=@28, Oper=@29, DataCzas=GetDate() where Rok=@30 and KontoKlucz=@31 and ImpNrWb=@32", rok==(null)?(object)System.DBNull.Value:rok, System.Data.DbType.Int16, rok==(null)?1:2, kontoKlucz==(null)?(object)System.DBNull.Value:kontoKlucz, System.Data.DbType.AnsiString, kontoKlucz==(null)?1:kontoKlucz.Length, impNrWb==(null)?(object)System.DBNull.Value:impNrWb, System.Data.DbType.Int64, impNrWb==(null)?1:8, infraNrWb==(null)?(object)System.DBNull.Value:infraNrWb, System.Data.DbType.Int64, infraNrWb==(null)?1:8, impDataWB==(null)?(object)System.DBNull.Value:impDataWB, System.Data.DbType.DateTime, impDataWB==(null)?1:4, impWaluta==(null)?(object)System.DBNull.Value:impWaluta, System.Data.DbType.AnsiString, impWaluta==(null)?1:impWaluta.Length, impIlTran==(null)?(object)System.DBNull.Value:impIlTran, System.Data.DbType.Int64, impIlTran==(null)?1:8, new Infra.Bazy.DbParameterPacket(impSaldoOtwCredit==(null)?(object)System.DBNull.Value:impSaldoOtwCredit, 12, 2), System.Data.DbType.Decimal, 5, new Infra.Bazy.DbParameterPacket(impSaldoOtwDebet==(null)?(object)System.DBNull.Value:impSaldoOtwDebet, 12, 2), System.Data.DbType.Decimal, 5, new Infra.Bazy.DbParameterPacket(impSaldoZamCredit==(null)?(object)System.DBNull.Value:impSaldoZamCredit, 12, 2), System.Data.DbType.Decimal, 5, new Infra.Bazy.DbParameterPacket(impSaldoZamDebet==(null)?(object)System.DBNull.Value:impSaldoZamDebet, 12, 2), System.Data.DbType.Decimal, 5, new Infra.Bazy.DbParameterPacket(impPrzychodyWB==(null)?(object)System.DBNull.Value:impPrzychodyWB, 12, 2), System.Data.DbType.Decimal, 5, new Infra.Bazy.DbParameterPacket(impRozchodyWB==(null)?(object)System.DBNull.Value:impRozchodyWB, 12, 2), System.Data.DbType.Decimal, 5, impAttr==(null)?(object)System.DBNull.Value:impAttr, System.Data.DbType.StringFixedLength, 1, impBledy==(null)?(object)System.DBNull.Value:impBledy, System.Data.DbType.Boolean, 1, impOperator==(null)?(object)System.DBNull.Value:impOperator, System.Data.DbType.AnsiString, impOperator==(null)?1:impOperator.Length, impDataO==(null)?(object)System.DBNull.Value:impDataO, System.Data.DbType.DateTime, impDataO==(null)?1:4, impDataZ==(null)?(object)System.DBNull.Value:impDataZ, System.Data.DbType.DateTime, impDataZ==(null)?1:4, impCzasWyk==(null)?(object)System.DBNull.Value:impCzasWyk, System.Data.DbType.DateTime, impCzasWyk==(null)?1:4, new Infra.Bazy.DbParameterPacket(fKKursZakupu==(null)?(object)System.DBNull.Value:fKKursZakupu, 12, 6), System.Data.DbType.Decimal, 5, new Infra.Bazy.DbParameterPacket(fKKursSprzedazy==(null)?(object)System.DBNull.Value:fKKursSprzedazy, 12, 6), System.Data.DbType.Decimal, 5, fKRok==(null)?(object)System.DBNull.Value:fKRok, System.Data.DbType.Int16, fKRok==(null)?1:2, fKMc==(null)?(object)System.DBNull.Value:fKMc, System.Data.DbType.Int16, fKMc==(null)?1:2, okresO==(null)?(object)System.DBNull.Value:okresO, System.Data.DbType.Int16, okresO==(null)?1:2, fKRejestr==(null)?(object)System.DBNull.Value:fKRejestr, System.Data.DbType.AnsiString, fKRejestr==(null)?1:fKRejestr.Length, fKNrDowodu==(null)?(object)System.DBNull.Value:fKNrDowodu, System.Data.DbType.AnsiString, fKNrDowodu==(null)?1:fKNrDowodu.Length, fKStatus==(null)?(object)System.DBNull.Value:fKStatus, System.Data.DbType.StringFixedLength, 1, fKOperator==(null)?(object)System.DBNull.Value:fKOperator, System.Data.DbType.AnsiString, fKOperator==(null)?1:fKOperator.Length, fKData==(null)?(object)System.DBNull.Value:fKData, System.Data.DbType.DateTime, fKData==(null)?1:4, upr.Login, System.Data.DbType.AnsiString, upr.Login.Length, rok==(null)?(object)System.DBNull.Value:rok, System.Data.DbType.Int16, rok==(null)?1:2, kontoKlucz==(null)?(object)System.DBNull.Value:kontoKlucz, System.Data.DbType.AnsiString, kontoKlucz==(null)?1:kontoKlucz.Length, impNrWb==(null)?(object)System.DBNull.Value:impNrWb, System.Data.DbType.Int64, impNrWb==(null)?1:8);
                                return true;
                        }
                /// <summary>
                /// Deletes this object's row. Just before the delete, it stamps the row through
                /// Modyfikuj with the current login and the server time, with both steps inside one
                /// transaction.
                /// </summary>
                public  bool Usun() {
                                // Opens the connection first, so that the update and the delete
                                // below run on the same connection and under the transaction
                                // opened next.
                                Infra.GarmeTor.HBWBImpNag.baza.OtworzPolaczenie();
                                // pt tells whether this call owns the transaction. Only when pt is
                                // true does the method commit or roll back and close the
                                // connection; otherwise the caller that opened the transaction
                                // stays in charge of it.
                                bool pt = Infra.GarmeTor.HBWBImpNag.baza.OtworzTransakcje();
                                // Updates the in-memory stamp to match what Modyfikuj writes. The
                                // row itself gets upr.Login and the server's GetDate(), not these
                                // field values.
                                oper = upr.Login;
                                dataCzas = new Nullable<System.DateTime>(System.DateTime.Now);
                                try {
                                        // Runs before the delete, so the row's Oper and DataCzas
                                        // show who removed it and when while the transaction is
                                        // still open.
                                        Modyfikuj();
                                        Infra.GarmeTor.HBWBImpNag.baza.PolBezW("delete from HBWBImpNag where Rok=@0 and KontoKlucz=@1 and ImpNrWb=@2 ", rok==(null)?(object)System.DBNull.Value:rok, System.Data.DbType.Int16, rok==(null)?1:2, kontoKlucz==(null)?(object)System.DBNull.Value:kontoKlucz, System.Data.DbType.AnsiString, kontoKlucz==(null)?1:kontoKlucz.Length, impNrWb==(null)?(object)System.DBNull.Value:impNrWb, System.Data.DbType.Int64, impNrWb==(null)?1:8);
                                        if ((pt==true)) {
                                                // Passing true commits both the stamping update and
                                                // the delete together.
                                                Infra.GarmeTor.HBWBImpNag.baza.ZamknijTransakcje(true);
                                                Infra.GarmeTor.HBWBImpNag.baza.ZamknijPolaczenie();
                                        }
                                }
                                catch (System.Exception ex) {
                                        if ((pt==true)) {
                                                // Passing false rolls back both statements when
                                                // either one fails, so the row keeps its previous
                                                // stamp and is not deleted. The exception is then
                                                // thrown again to the caller.
                                                Infra.GarmeTor.HBWBImpNag.baza.ZamknijTransakcje(false);
                                                Infra.GarmeTor.HBWBImpNag.baza.ZamknijPolaczenie();
                                        }
                                        throw ex;
                                }
                                return true;
                        }
                /// <summary>
                /// Builds an object from one DataRow. Each column is read in its own try block, so
                /// a missing column or a value that fails to parse leaves only that field null and
                /// the next field is still read. The outer catch returns null only if something
                /// outside these blocks fails.
                /// </summary>
                public static Infra.GarmeTor.HBWBImpNag DataRow2HBWBImpNag(System.Data.DataRow dr) {
                                try {
                                        Infra.GarmeTor.HBWBImpNag x = new Infra.GarmeTor.HBWBImpNag();
                                        try {
                                                // Integer, long, decimal, date and bool columns are
                                                // read by turning the cell into text and parsing it
                                                // back with the current culture. For example, a Rok
                                                // cell holding 2023 gives "2023", which int.Parse
                                                // turns back into 2023.
                                                x.rok = (dr.IsNull("Rok")==true?null:new Nullable<int>(int.Parse(dr["Rok"].ToString())));
                                        }
                                        catch {
                                        }
                                        try {
                                                x.kontoKlucz = (dr.IsNull("KontoKlucz")==true?null:dr["KontoKlucz"].ToString());
                                        }
                                        catch {
                                        }
                                        try {
                                                x.impNrWb = (dr.IsNull("ImpNrWb")==true?null:new Nullable<long>(long.Parse(dr["ImpNrWb"].ToString())));
                                        }
                                        catch {
                                        }
                                        try {
                                                x.infraNrWb = (dr.IsNull("InfraNrWb")==true?null:new Nullable<long>(long.Parse(dr["InfraNrWb"].ToString())));
                                        }
                                        catch {
                                        }
                                        try {
                                                x.impDataWB = (dr.IsNull("ImpDataWB")==true?null:new Nullable<System.DateTime>(System.DateTime.Parse(dr["ImpDataWB"].ToString())));
                                        }
                                        catch {
                                        }
                                        try {
                                                x.impWaluta = (dr.IsNull("ImpWaluta")==true?null:dr["ImpWaluta"].ToString());
                                        }
                                        catch {
                                        }
                                        try {
                                                x.impIlTran = (dr.IsNull("ImpIlTran")==true?null:new Nullable<long>(long.Parse(dr["ImpIlTran"].ToString())));
                                        }
                                        catch {
                                        }
                                        try {
                                                x.impSaldoOtwCredit = (dr.IsNull("ImpSaldoOtwCredit")==true?null:new Nullable<decimal>(decimal.Parse(dr["ImpSaldoOtwCredit"].ToString())));
                                        }
                                        catch {
                                        }
                                        try {
                                                x.impSaldoOtwDebet = (dr.IsNull("ImpSaldoOtwDebet")==true?null:new Nullable<decimal>(decimal.Parse(dr["ImpSaldoOtwDebet"].ToString())));
                                        }
                                        catch {
                                        }
                                        try {
                                                x.impSaldoZamCredit = (dr.IsNull("ImpSaldoZamCredit")==true?null:new Nullable<decimal>(decimal.Parse(dr["ImpSaldoZamCredit"].ToString())));
                                        }
                                        catch {
                                        }
                                        try {
                                                x.impSaldoZamDebet = (dr.IsNull("ImpSaldoZamDebet")==true?null:new Nullable<decimal>(decimal.Parse(dr["ImpSaldoZamDebet"].ToString())));
                                        }
                                        catch {
                                        }
                                        try {
                                                x.impPrzychodyWB = (dr.IsNull("ImpPrzychodyWB")==true?null:new Nullable<decimal>(decimal.Parse(dr["ImpPrzychodyWB"].ToString())));
                                        }
                                        catch {
                                        }
                                        try {
                                                x.impRozchodyWB = (dr.IsNull("ImpRozchodyWB")==true?null:new Nullable<decimal>(decimal.Parse(dr["ImpRozchodyWB"].ToString())));
                                        }
                                        catch {
                                        }
                                        try {
                                                // An empty string in ImpAttr makes the [0] index
                                                // throw. The empty catch swallows that, so impAttr
                                                // stays null.
                                                x.impAttr = (dr.IsNull("ImpAttr")==true?null:new Nullable<char>(dr["ImpAttr"].ToString()[0]));
                                        }
                                        catch {
                                        }
                                        try {
                                                // bool.Parse accepts the "True" and "False" text
                                                // that a Boolean cell produces through ToString. Any
                                                // other text leaves impBledy null.
                                                x.impBledy = (dr.IsNull("ImpBledy")==true?null:new Nullable<bool>(bool.Parse(dr["ImpBledy"].ToString())));
                                        }
                                        catch {
                                        }
                                        try {
                                                x.impOperator = (dr.IsNull("ImpOperator")==true?null:dr["ImpOperator"].ToString());
                                        }
                                        catch {
                                        }
                                        try {
                                                x.impDataO = (dr.IsNull("ImpDataO")==true?null:new Nullable<System.DateTime>(System.DateTime.Parse(dr["ImpDataO"].ToString())));
                                        }
                                        catch {
                                        }
                                        try {
                                                x.impDataZ = (dr.IsNull("ImpDataZ")==true?null:new Nullable<System.DateTime>(System.DateTime.Parse(dr["ImpDataZ"].ToString())));
                                        }
                                        catch {
                                        }
                                        try {
                                                x.impCzasWyk = (dr.IsNull("ImpCzasWyk")==true?null:new Nullable<System.DateTime>(System.DateTime.Parse(dr["ImpCzasWyk"].ToString())));
                                        }
                                        catch {
                                        }
                                        try {
                                                x.fKKursZakupu = (dr.IsNull("FKKursZakupu")==true?null:new Nullable<decimal>(decimal.Parse(dr["FKKursZakupu"].ToString())));
                                        }
                                        catch {
                                        }
                                        try {
                                                x.fKKursSprzedazy = (dr.IsNull("FKKursSprzedazy")==true?null:new Nullable<decimal>(decimal.Parse(dr["FKKursSprzedazy"].ToString())));
                                        }
                                        catch {
                                        }
                                        try {
                                                x.fKRok = (dr.IsNull("FKRok")==true?null:new Nullable<int>(int.Parse(dr["FKRok"].ToString())));
                                        }
                                        catch {
                                        }
                                        try {
                                                x.fKMc = (dr.IsNull("FKMc")==true?null:new Nullable<int>(int.Parse(dr["FKMc"].ToString())));
                                        }
                                        catch {
                                        }
                                        try {
                                                x.okresO = (dr.IsNull("OkresO")==true?null:new Nullable<int>(int.Parse(dr["OkresO"].ToString())));
                                        }
                                        catch {
                                        }
                                        try {
                                                x.fKRejestr = (dr.IsNull("FKRejestr")==true?null:dr["FKRejestr"].ToString());
                                        }
                                        catch {
                                        }
                                        try {
                                                x.fKNrDowodu = (dr.IsNull("FKNrDowodu")==true?null:dr["FKNrDowodu"].ToString());
                                        }
                                        catch {
                                        }
                                        try {
                                                x.fKStatus = (dr.IsNull("FKStatus")==true?null:new Nullable<char>(dr["FKStatus"].ToString()[0]));
                                        }
                                        catch {
                                        }
                                        try {
                                                x.fKOperator = (dr.IsNull("FKOperator")==true?null:dr["FKOperator"].ToString());
                                        }
                                        catch {
                                        }
                                        try {
                                                x.fKData = (dr.IsNull("FKData")==true?null:new Nullable<System.DateTime>(System.DateTime.Parse(dr["FKData"].ToString())));
                                        }
                                        catch {
                                        }
                                        try {
                                                x.oper = (dr.IsNull("Oper")==true?null:dr["Oper"].ToString());
                                        }
                                        catch {
                                        }
                                        try {
                                                x.dataCzas = (dr.IsNull("DataCzas")==true?null:new Nullable<System.DateTime>(System.DateTime.Parse(dr["DataCzas"].ToString())));
                                        }
                                        catch {
                                        }
                                        // Returns the object even when some or all of the fields
                                        // could not be read, so a row from a table with other
                                        // column names gives an object with those fields null.
                                        return x;
                                }
                                catch {
                                        return null;
                                }
                        }
                /// <summary>
                /// Gives the index of the first row in dt whose Rok, KontoKlucz and ImpNrWb match
                /// the object's key, compared as text. It returns -1 when x is null or no row
                /// matches.
                /// </summary>
                public static int SzukajPozWDT(Infra.GarmeTor.HBWBImpNag x, System.Data.DataTable dt) {
                                if ((x!=null)) {
                                        int k = 0;
                                        // Linear scan with short-circuit on the row count. A null
                                        // rok or impNrWb gives "" through Nullable.ToString, and a
                                        // DBNull cell also gives "", so null key parts match NULL
                                        // cells. Rok 2023 is compared as "2023" against the cell's
                                        // text.
                                        while (((k<dt.Rows.Count)&&((dt.Rows[k]["Rok"].ToString()!=x.rok.ToString())||(dt.Rows[k]["KontoKlucz"].ToString()!=x.kontoKlucz.ToString())||(dt.Rows[k]["ImpNrWb"].ToString()!=x.impNrWb.ToString())))) {
                                                k++;
                                        }
                                        // k only equals Rows.Count when the loop ran past the last
                                        // row without a match.
                                        if ((k!=dt.Rows.Count)) {
                                                return k;
                                        }
                                        else {
                                                return -1;
                                        }
                                }
                                else {
                                        return -1;
                                }
                        }
                /// <summary>
                /// Finds the first row whose named column, turned into text, equals wartKolumny
                /// exactly, and converts it. For example, ("ImpWaluta", "EUR", dt) returns the
                /// first row whose ImpWaluta cell reads "EUR".
                /// </summary>
                public static Infra.GarmeTor.HBWBImpNag SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, System.Data.DataTable dt) {
                                try {
                                        int k = 0;
                                        // The comparison is an ordinal string comparison, so "eur"
                                        // does not match "EUR". A DBNull cell is compared as "".
                                        while (((k<dt.Rows.Count)&&(dt.Rows[k][nazwaKolumny].ToString()!=wartKolumny))) {
                                                k++;
                                        }
                                        if ((k==dt.Rows.Count)) {
                                                return null;
                                        }
                                        return DataRow2HBWBImpNag(dt.Rows[k]);
                                }
                                catch {
                                        return null;
                                }
                        }
                /// <summary>
                /// The IKlasaDziedzinowa members from here to I_DajKlucz ignore klucz and return
                /// fixed values: null, false and empty strings.
                /// </summary>
                public Infra.Standardy.IKlasaDziedzinowa I_PobierzObiekt(string klucz) {
                                return null;
                        }
                public bool I_SprawdzPoprawnosc(string klucz) {
                                return false;
                        }
                public string I_PobierzOpis(string klucz) {
                                return "";
                        }
                public string I_DajKlucz() {
                                return "";
                        }
                /// <summary>
                /// Loads the rows for one account whose ImpDataWB falls between dataOd and dataDo,
                /// including both ends. They are ordered by import number, newest first, and the
                /// table gets the same primary key as in DajWszystko.
                /// </summary>
                public static System.Data.DataSet DajWszystkoDatyKonto(System.DateTime dataOd, System.DateTime dataDo, string kontoklucz, System.Data.DataSet ds) {
                                // Unlike the other queries, kontoklucz is sent here as
                                // DbType.String, not AnsiString. Its Length is read directly, so
                                // the argument must not be null.
                                Infra.GarmeTor.HBWBImpNag.baza.PolDajDS_DA("select rok, kontoKlucz, impNrWb, infraNrWb, impDataWB, impWaluta, impIlTran, impSaldoOtwCredit, impSaldoOtwDebet, impSaldoZamCredit, impSaldoZamDebet, impPrzychodyWB, impRozchodyWB, impAttr, impBledy, impOperator, impDataO, impDataZ, impCzasWyk, fKKursZakupu, fKKursSprzedazy, fKRok, fKMc, okresO, fKRejestr, fKNrDowodu, fKStatus, fKOperator, fKData, oper, dataCzas from HBWBImpNag where ImpDataWB BETWEEN @0 AND @1 and kontoklucz = @2 order by impNrWb desc", "HBWBImpNag", ds, dataOd, System.Data.DbType.DateTime, 4, dataDo, System.Data.DbType.DateTime, 4, kontoklucz, System.Data.DbType.String, kontoklucz.Length);
                                ds.Tables["HBWBImpNag"].PrimaryKey = (new DataColumn[]{ds.Tables["HBWBImpNag"].Columns["Rok"], ds.Tables["HBWBImpNag"].Columns["KontoKlucz"], ds.Tables["HBWBImpNag"].Columns["ImpNrWb"]});
                                return ds;
                        }
                /// <summary>
                /// Loads the rows tied to one accounting document. The rows are matched on OkresO,
                /// FKRok, FKMc and FKNrDowodu, so the rok and mies arguments compare with the FK
                /// period columns, not with the Rok key.
                /// </summary>
                public static System.Data.DataSet DajWszystkoDlaDowodu(int okresO, int rok, int mies, string dowodNr, System.Data.DataSet ds) {
                                // SELECT * returns the table's own column names, which include the
                                // Rok, KontoKlucz and ImpNrWb columns that the primary key below
                                // needs.
                                string sql = "SELECT    *\r\n" +
"FROM    HBWBImpNag\r\n" +
"WHERE   OkresO = @0\r\n" +
"    AND FKRok = @1\r\n" +
"    AND FKMc = @2\r\n" +
"    AND FKNrDowodu = @3";
                                // All three integer arguments are sent as DbType.Int16 with size
                                // 2. dowodNr is sent as AnsiString with its own length, so it must
                                // not be null.
                                Infra.GarmeTor.HBWBImpNag.baza.PolDajDS_DA(sql, "HBWBImpNag", ds, okresO, System.Data.DbType.Int16, 2, rok, System.Data.DbType.Int16, 2, mies, System.Data.DbType.Int16, 2, dowodNr, System.Data.DbType.AnsiString, dowodNr.Length);
                                ds.Tables["HBWBImpNag"].PrimaryKey = (new DataColumn[]{ds.Tables["HBWBImpNag"].Columns["Rok"], ds.Tables["HBWBImpNag"].Columns["KontoKlucz"], ds.Tables["HBWBImpNag"].Columns["ImpNrWb"]});
                                return ds;
                        }
                /// <summary>
                /// Returns, for one header, the currency with the sums of ImpKwotaPLN and
                /// ImpKwotaWAL for each distinct ImpStrona value in its detail rows. If the details
                /// use two ImpStrona values, the array holds two tuples, both with the header's
                /// currency.
                /// </summary>
                public static System.Tuple<string, string, decimal, decimal>[] DajObrotyWyciaguBankowego(int rok, string kontoKlucz, long impNrWb) {
                                // The inner join keeps only headers that have detail rows, so a
                                // header with no details gives an empty array. Grouping by
                                // ImpWaluta adds no split because the key fixes one header.
                                string sql = "SELECT	nag.ImpWaluta, det.ImpStrona, SUM(det.ImpKwotaPLN) KwotaPLN, SUM(det.ImpKwotaWAL) KwotaWal\r\n" +
"FROM	HBWBImpNag nag\r\n" +
"INNER JOIN HBWBImpDet det\r\n" +
"	ON	nag.Rok = det.Rok\r\n" +
"	AND nag.KontoKlucz = det.KontoKlucz\r\n" +
"	AND	nag.ImpNrWb = det.ImpNrWB\r\n" +
"WHERE	nag.Rok = @0\r\n" +
"	AND	nag.KontoKlucz = @1\r\n" +
"	AND	nag.ImpNrWB = @2\r\n" +
"GROUP BY nag.ImpWaluta, det.ImpStrona";
                                System.Collections.Generic.List<System.Tuple<string, string, decimal, decimal>> wynik = new System.Collections.Generic.List<System.Tuple<string, string, decimal, decimal>>();
                                // Here rok is sent as DbType.Int32 with size 4, where the other
                                // queries use Int16. The using block disposes the reader once all
                                // rows have been read.
                                using (IDataReader reader = Infra.GarmeTor.HBWBImpNag.baza.PolDajDataReader(sql, rok, System.Data.DbType.Int32, 4, kontoKlucz, System.Data.DbType.AnsiString, kontoKlucz.Length, impNrWb, System.Data.DbType.Int64, 8)) {
                                        while (reader.Read()) {
                                                // Columns are read by position, in the order of the
                                                // SELECT list: currency, ImpStrona, PLN sum,
                                                // currency sum.
                                                wynik.Add(new Tuple<string, string, decimal, decimal>(reader.GetString(0), reader.GetString(1), reader.GetDecimal(2), reader.GetDecimal(3)));
                                        }
                                }
                                return wynik.ToArray();
                        }
        }
}
