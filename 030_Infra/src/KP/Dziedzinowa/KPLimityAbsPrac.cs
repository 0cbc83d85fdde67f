/*
 * Maps rows of the KPLimityAbsPrac table to KPLimityAbsPrac objects and back, through one static
 * DostepBd that SetBaza must supply before any query runs. Static readers return either raw
 * DataSet/DataTable results or objects built by DataRow2KPLimityAbsPrac, which copies one row
 * column by column. Dopisz, Modyfikuj and Usun write or remove the single row named by the
 * object's seven key fields. NowyLpZapisu and DajNastepnyLpZapisu number records inside a key
 * group, and the former also inserts a placeholder row. Contract-level methods update or delete
 * many rows by NrEwid, TypUmowy and NrUmowy in one statement.
 */
using Infra.Bazy;
using System;
using System.Data;
using System.Diagnostics.CodeAnalysis;
using Infra.Standardy;
using Infra.GarmeTor.XKP;
using Infra.GarmeTor.XKP.StrukturyDanychKP;

namespace Infra.KP.Dziedzinowa
{
    /// <summary>
    /// Limity Absencji Pracownika(Umowy itp.)dodatkowo zawiera Historie Limtów
    /// </summary>
    /// <remarks>patrz Konstruktor</remarks>
    [SuppressMessage("Microsoft.Maintainability", "C1501", Justification = "Tak działają Rzeszowskie generatory")]
    [Infra.Formy.InitDb]
    [Infra.Formy.DbVersion(1, 53)]
    public class KPLimityAbsPrac : IKlasaDziedzinowa
    {
        /// <summary>
        /// Together with rok, typUmowy, podstDodat, kodSkl, dataUprawn and lpZapisu, this forms the
        /// seven-value key that DajObiekt, CzyIstnieje, Modyfikuj and Usun use to pick a row; the
        /// remaining fields are payload.
        /// </summary>
        public int nrEwid;
        public int rok;
        public char podstDodat;
        /// <summary>
        /// String fields start as "" because the write methods read .Length of each string for the
        /// parameter size, so a null here would throw before the SQL is sent.
        /// </summary>
        public string kodSkl = "";
        /// <summary>
        /// The literal default is the lowest value SQL Server's datetime type accepts, so a record
        /// built with the parameterless constructor can still be written.
        /// </summary>
        public DateTime dataUprawn = Convert.ToDateTime("1-1-1753");
        /// <summary>
        /// Sequence number within one NrEwid/Rok/TypUmowy/PodstDodat/KodSkl/DataUprawn group,
        /// normally taken from NowyLpZapisu or DajNastepnyLpZapisu.
        /// </summary>
        public int lpZapisu;
        public char typUmowy;
        public string nrUmowy = "";
        /// <summary>
        /// UA Uwzględnienie Aneksu
        /// EK Ekwiwalent
        /// RK Rozliczenie Kwartalne|Absencji (czas obl.cyklu mniejszy niż rok kalendarzowy)
        /// UP Ulepszene/zwiększenie praw do urlopów
        /// OK Obciążenie końcu roku
        /// ZA UP+UZ Zmiana Automatyczna
        /// IR Inicjacja przez prace systemową okresu rozliczeniowego (np.brak w danym roku cyklu i rok obrotowy inny niz kalendarzowy
        ///    zmiana wg indywid.nr cyklu)
        /// ST Synchr.Stażu / Synchr.planem urlopowym (specjalnych przypadkach)
        /// </summary>
        public string akcja3 = "";
        public string wymEtatu = "";
        public decimal normaDob;
        public decimal wymNabytyStaz;
        public decimal wymNabytyStazEtat;
        public string opis = "";
        public int ilMcyZatrudn;
        public decimal wymPrzysPropDni;
        public decimal limitDni;
        public decimal limitGodz;
        public decimal limitNaZadanie;
        public bool zapisOperatora;
        public bool czyProporcja;
        /// <summary>
        /// Letter = O pozwala na mod jednomiejscowy tzn login, imie, nazwisko
        /// </summary>
        public string oper = "";
        /// <summary>
        /// Dopisz and Modyfikuj write DataCzas as the server's GETDATE(), so a value set here is
        /// only kept in memory and is replaced once the row is reread.
        /// </summary>
        public DateTime dataCzas = Convert.ToDateTime("1-1-1753");
        /// <summary>
        /// Argument order differs from the 23-argument constructor: here typumowy comes before
        /// podstdodat, and both are char, so swapped arguments still compile.
        /// </summary>
        public KPLimityAbsPrac(int nrewid, int rok, char typumowy, char podstdodat, string kodskl, DateTime datauprawn, int lpzapisu)
        {
            nrEwid = nrewid;
            this.rok = rok;
            typUmowy = typumowy;
            podstDodat = podstdodat;
            kodSkl = kodskl;
            dataUprawn = datauprawn;
            lpZapisu = lpzapisu;
        }
        /// <summary>
        /// Fills the caller's DataSet table "KPLimityAbsPrac" with every column of the employee's
        /// rows and returns the same DataSet reference that was passed in.
        /// </summary>
        public static DataSet DajWszystkoNrEwid(int NrEwid, DataSet ds)
        {
            baza.PolDajDS_DA("select * from KPLimityAbsPrac where NrEwid=@0",
                "KPLimityAbsPrac",ds, NrEwid, DbType.Int32,4);
            return ds;
        }
        /// <summary>
        /// pAkcja.Length sizes the last parameter, so a null pAkcja throws before the query runs.
        /// </summary>
        public static DataSet DajWszystkoNrEwidTypUmowyRokAkcja(int NrEwid, int pRok, char pTypUmowy, String pAkcja, DataSet ds)
        {
            baza.PolDajDS_DA("select * from KPLimityAbsPrac where NrEwid=@0 and Rok=@1 and TypUmowy=@2 and Akcja3=@3",
                "KPLimityAbsPrac", ds, NrEwid, DbType.Int32, 4, pRok,DbType.Int16,4, pTypUmowy,DbType.StringFixedLength,1, pAkcja, DbType.AnsiString, pAkcja.Length);
            return ds;
        }
        public static bool CzyIstnieje(KPLimityAbsPrac kplimityabsprac)
        {
            return CzyIstnieje(kplimityabsprac.nrEwid, kplimityabsprac.rok, kplimityabsprac.typUmowy, kplimityabsprac.podstDodat, kplimityabsprac.kodSkl, kplimityabsprac.dataUprawn, kplimityabsprac.lpZapisu);
        }
        public static KPLimityAbsPrac DajObiekt(int nrewid, int rok, char typumowy, char podstdodat, string kodskl, DateTime datauprawn, int lpzapisu)
        {
            // Returns null when no row matches; otherwise only the first returned row is
            // converted.
            DataTable dt = baza.PolDajDT_DA("select nrEwid, rok, podstDodat, kodSkl, dataUprawn, lpZapisu, typUmowy, nrUmowy, Akcja3, wymEtatu, normaDob, wymNabytyStaz, wymNabytyStazEtat, opis, ilMcyZatrudn, wymPrzysPropDni, limitDni, limitGodz, limitNaZadanie, zapisOperatora, CzyProporcja, oper, dataCzas from KPLimityAbsPrac where NrEwid=@0 AND Rok=@1 AND TypUmowy=@2 AND PodstDodat=@3 AND KodSkl=@4 AND DataUprawn=@5 AND LpZapisu=@6", nrewid, DbType.Int32,4, rok, DbType.Int16,2,typumowy, DbType.StringFixedLength,1,podstdodat, DbType.StringFixedLength,1,kodskl, DbType.AnsiString,kodskl.Length,datauprawn,DbType.DateTime,4,lpzapisu, DbType.Int32,4);
            KPLimityAbsPrac x = null;
            if (dt.Rows.Count > 0) { x = DataRow2KPLimityAbsPrac(dt.Rows[0]); }
            return x;
        }
        /// <summary>
        /// Same lookup as the previous overload, but Akcja3 replaces LpZapisu, so several rows can
        /// match and only the first one the server returns is used.
        /// </summary>
        public static KPLimityAbsPrac DajObiekt(int nrewid, int rok, char typumowy, char podstdodat, string kodskl, DateTime datauprawn, string pAkcja3)
        {
            DataTable dt = baza.PolDajDT_DA("select nrEwid, rok, podstDodat, kodSkl, dataUprawn, lpZapisu, typUmowy, nrUmowy, Akcja3, wymEtatu, normaDob, wymNabytyStaz, wymNabytyStazEtat, opis, ilMcyZatrudn, wymPrzysPropDni, limitDni, limitGodz, limitNaZadanie, zapisOperatora, CzyProporcja, oper, dataCzas from KPLimityAbsPrac where NrEwid=@0 AND Rok=@1 AND TypUmowy=@2 AND PodstDodat=@3 AND KodSkl=@4 AND DataUprawn=@5 AND Akcja3=@6", nrewid, DbType.Int32, 4, rok, DbType.Int16, 2, typumowy, DbType.StringFixedLength, 1, podstdodat, DbType.StringFixedLength, 1, kodskl, DbType.AnsiString, kodskl.Length, datauprawn, DbType.DateTime, 4, pAkcja3, DbType.AnsiString, pAkcja3.Length);
            KPLimityAbsPrac x = null;
            if (dt.Rows.Count > 0) { x = DataRow2KPLimityAbsPrac(dt.Rows[0]); }
            return x;
        }
        public static bool CzyIstnieje(int nrewid, int rok, char typumowy, char podstdodat, string kodskl, DateTime datauprawn, int lpzapisu)
        {
            // Counts rows matching the full seven-value key; any count above zero means the record
            // exists.
            return baza.PolDajInt("select count(*) from KPLimityAbsPrac where NrEwid=@0 AND Rok=@1 AND TypUmowy=@2 AND PodstDodat=@3 AND KodSkl=@4 AND DataUprawn=@5 AND LpZapisu=@6", nrewid,DbType.Int32,4, rok,DbType.Int16,2,typumowy,DbType.StringFixedLength,1,podstdodat,DbType.StringFixedLength,1,kodskl,DbType.AnsiString,kodskl.Length,datauprawn,DbType.DateTime,4,lpzapisu,DbType.Int32,4)>0;
        }
        public static bool CzyIstnieje(int nrewid, int rok, char typumowy, char podstdodat, string kodskl, DateTime datauprawn,string akcja)
        {
            // Like the key check, but matches on the Akcja3 change code in place of LpZapisu.
            return baza.PolDajInt("select count(*) from KPLimityAbsPrac where NrEwid=@0 AND Rok=@1 AND TypUmowy=@2 AND PodstDodat=@3 AND KodSkl=@4 AND DataUprawn=@5 AND Akcja3=@6", nrewid, DbType.Int32, 4, rok, DbType.Int16, 2, typumowy, DbType.StringFixedLength, 1, podstdodat, DbType.StringFixedLength, 1, kodskl, DbType.AnsiString, kodskl.Length, datauprawn, DbType.DateTime, 4, akcja, DbType.AnsiString, akcja.Length) > 0;
        }
        public static bool CzyIstnieje(int nrewid, int rok, char podstdodat, string kodskl)
        {
            // Looser check that ignores TypUmowy, DataUprawn and LpZapisu, so any contract type
            // and entitlement date counts.
            return baza.PolDajInt("select count(*) from KPLimityAbsPrac where NrEwid=@0 AND Rok=@1 AND PodstDodat=@2 AND KodSkl=@3", nrewid, DbType.Int32, 4, rok, DbType.Int16, 2, podstdodat, DbType.StringFixedLength, 1, kodskl, DbType.AnsiString, kodskl.Length) > 0;
        }
        public static bool CzyIstnieje(int rok, string kodskl)
        {
            // Checks whether any employee has a row for this component code in the given year.
            return baza.PolDajInt("select count(*) from KPLimityAbsPrac where Rok=@0 AND KodSkl=@1",rok, DbType.Int16, 2, kodskl, DbType.AnsiString, kodskl.Length) > 0;
        }
        public static KPLimityAbsPrac DajEkwiwalent(int nrewid, int rok, char typumowy, char podstdodat, string kodskl, DateTime datauprawn)
        {
            // The Akcja3 value is taken from TypZmianyLimityAbsencji.Ekwiwalent, so only rows
            // written with that change type are found.
            var sAkcja3 = TypZmianyLimityAbsencji.Ekwiwalent.Symbol;
            // The query has no ORDER BY, so if several equivalent rows exist, which one becomes
            // the result depends on the server's row order.
            DataTable dt = baza.PolDajDT_DA("select * from KPLimityAbsPrac where NrEwid=@0 AND Rok=@1 AND TypUmowy=@2 AND PodstDodat=@3 AND KodSkl=@4 AND DataUprawn=@5 AND Akcja3=@6", nrewid, DbType.Int32, 4, rok, DbType.Int16, 2, typumowy, DbType.StringFixedLength, 1, podstdodat, DbType.StringFixedLength, 1, kodskl, DbType.AnsiString, kodskl.Length, datauprawn, DbType.DateTime, 4, sAkcja3, DbType.AnsiString, sAkcja3.Length);
            KPLimityAbsPrac x = null;
            if (dt.Rows.Count > 0) { x = DataRow2KPLimityAbsPrac(dt.Rows[0]); }
            return x;
        }
        public static DataTable Daj_KPU_EKU(KPKUPiC kpkupic)
        {
            // A null contract gives null rather than an empty table, so callers must check for
            // null.
            if (kpkupic == null)
                return null;
            // An end date at or below XKPConst.DataMinimalna means no end date was set; the method
            // then returns null without querying.
            if (kpkupic.dataZakoncz <= XKPConst.DataMinimalna)
                return null;
            var sAkcja3 = TypZmianyLimityAbsencji.Ekwiwalent.Symbol;
            // The year comes from the contract's end date, so for an end date in 2023 only Rok =
            // 2023 rows are returned, across all components and entitlement dates.
            return baza.PolDajDT_DA("SELECT * FROM KPLimityAbsPrac WHERE NrEwid=@0 AND Rok=@1 AND TypUmowy=@2 AND Akcja3=@3", 
                kpkupic.nrEwid, DbType.Int32, 4, kpkupic.dataZakoncz.Year, DbType.Int16, 2, kpkupic.typUmowy, DbType.StringFixedLength, 1, sAkcja3, DbType.AnsiString, sAkcja3.Length);
        }
        public bool Dopisz()
        {
            // All 22 values are bound in argument triples (value, DbType, size) to @0..@21 in
            // order, and DataCzas is filled by GETDATE(). The method returns true unconditionally,
            // so the result does not show whether a row was inserted.
            baza.PolBezW("insert into KPLimityAbsPrac(NrEwid,Rok,PodstDodat,KodSkl,DataUprawn,LpZapisu,TypUmowy,NrUmowy,Akcja3,WymEtatu,NormaDob,WymNabytyStaz,WymNabytyStazEtat,Opis,IlMcyZatrudn,WymPrzysPropDni,LimitDni,LimitGodz,LimitNaZadanie,ZapisOperatora,CzyProporcja,Oper,DataCzas) values (@0,@1,@2,@3,@4,@5,@6,@7,@8,@9,@10,@11,@12,@13,@14,@15,@16,@17,@18,@19,@20,@21,GETDATE())", nrEwid,DbType.Int32,4, rok, DbType.Int16,2, podstDodat,DbType.StringFixedLength,1, kodSkl,DbType.AnsiString,kodSkl.Length,dataUprawn,DbType.DateTime,4,lpZapisu,DbType.Int32,4,typUmowy,DbType.StringFixedLength,1, nrUmowy,DbType.AnsiString,nrUmowy.Length,akcja3,DbType.AnsiString,akcja3.Length,wymEtatu,DbType.AnsiString,wymEtatu.Length,new Paczka(normaDob,4,2),DbType.Decimal,5,new Paczka(wymNabytyStaz,7,2),DbType.Decimal,5,new Paczka(wymNabytyStazEtat,7,2),DbType.Decimal,5,opis,DbType.AnsiString,opis.Length,ilMcyZatrudn,DbType.Int16,2,new Paczka(wymPrzysPropDni,7,2),DbType.Decimal,5,new Paczka(limitDni,8,3),DbType.Decimal,5,new Paczka(limitGodz,7,2),DbType.Decimal,5,new Paczka(limitNaZadanie,7,2),DbType.Decimal,5,zapisOperatora,DbType.Boolean,1,czyProporcja,DbType.Boolean,1, oper,DbType.AnsiString,oper.Length);
            return true;
        }
        public bool Modyfikuj()
        {
            // The SET list rewrites the key columns with the same field values that the WHERE
            // clause (@22..@28) searches for. Changing a key field on the object before calling
            // therefore looks for a row under the new key and cannot move a row to another key.
            // Returns true in every case.
            baza.PolBezW("update KPLimityAbsPrac set NrEwid=@0 ,Rok=@1,PodstDodat=@2,KodSkl=@3,DataUprawn=@4,LpZapisu=@5,TypUmowy=@6,NrUmowy=@7,Akcja3=@8,WymEtatu=@9,NormaDob=@10,WymNabytyStaz=@11,WymNabytyStazEtat=@12,Opis=@13,IlMcyZatrudn=@14,WymPrzysPropDni=@15,LimitDni=@16,LimitGodz=@17,LimitNaZadanie=@18,ZapisOperatora=@19,CzyProporcja=@20,Oper=@21,DataCzas=GETDATE() where NrEwid=@22 and Rok=@23 and TypUmowy=@24 and PodstDodat=@25 and KodSkl=@26 and DataUprawn=@27 and LpZapisu=@28", nrEwid,DbType.Int32,4, rok, DbType.Int16,2, podstDodat,DbType.StringFixedLength,1, kodSkl,DbType.AnsiString,kodSkl.Length,dataUprawn,DbType.DateTime,4,lpZapisu,DbType.Int32,4,typUmowy,DbType.StringFixedLength,1, nrUmowy,DbType.AnsiString,nrUmowy.Length,akcja3,DbType.AnsiString,akcja3.Length,wymEtatu,DbType.AnsiString,wymEtatu.Length,new Paczka(normaDob,4,2),DbType.Decimal,5,new Paczka(wymNabytyStaz,7,2),DbType.Decimal,5,new Paczka(wymNabytyStazEtat,7,2),DbType.Decimal,5,opis,DbType.AnsiString,opis.Length,ilMcyZatrudn,DbType.Int16,2,new Paczka(wymPrzysPropDni,7,2),DbType.Decimal,5,new Paczka(limitDni,7,3),DbType.Decimal,5,new Paczka(limitGodz,7,2),DbType.Decimal,5,new Paczka(limitNaZadanie,7,2),DbType.Decimal,5,zapisOperatora,DbType.Boolean,1,czyProporcja,DbType.Boolean,1, oper,DbType.AnsiString,oper.Length, nrEwid,DbType.Int32,4, rok,DbType.Int16,2, typUmowy,DbType.StringFixedLength,1, podstDodat,DbType.StringFixedLength,1, kodSkl,DbType.AnsiString,kodSkl.Length,dataUprawn,DbType.DateTime,4,lpZapisu,DbType.Int32,4);
            return true;
        }
        public bool Usun()
        {
            // Deletes the single row named by the object's seven key fields; true is returned
            // whether or not a row existed.
            baza.PolBezW("delete from KPLimityAbsPrac where NrEwid=@0 and Rok=@1 and TypUmowy=@2 and PodstDodat=@3 and KodSkl=@4 and DataUprawn=@5 and LpZapisu=@6 ", nrEwid,DbType.Int32,4, rok,DbType.Int16,2, typUmowy,DbType.StringFixedLength,1, podstDodat,DbType.StringFixedLength,1, kodSkl,DbType.AnsiString,kodSkl.Length,dataUprawn,DbType.DateTime,4,lpZapisu,DbType.Int32,4);
            return true;
        }
        public static void UsunZapisyUmowy(KPKUPiC kpkupic)
        {
            // Removes the contract's rows for all years, components and entitlement dates; kpkupic
            // must be non-null and nrUmowy non-null for .Length.
            baza.PolBezW("delete from KPLimityAbsPrac where NrEwid=@0 and TypUmowy=@1 and NrUmowy=@2 ", 
                kpkupic.nrEwid, DbType.Int32,4, kpkupic.typUmowy, DbType.StringFixedLength,1, kpkupic.nrUmowy, DbType.AnsiString, kpkupic.nrUmowy.Length);
        }        
        public static DataSet DajWszystko(DataSet ds)
        {
            // Loads the whole table into the caller's DataSet under the name "KPLimityAbsPrac".
            baza.PolDajDS_DA("select nrEwid, rok, podstDodat, kodSkl, dataUprawn, lpZapisu, typUmowy, nrUmowy, akcja3, wymEtatu, normaDob, wymNabytyStaz, wymNabytyStazEtat, opis, ilMcyZatrudn, wymPrzysPropDni, limitDni, limitGodz, limitNaZadanie, zapisOperatora, CzyProporcja, oper, dataCzas from KPLimityAbsPrac",
                "KPLimityAbsPrac",ds);
            // The key set on the DataTable has six columns and leaves out TypUmowy, so Rows.Find
            // needs those six values in this order. Setting it throws if loaded rows repeat a
            // six-value combination. The column names resolve even though the SELECT aliases
            // differ in case, because DataColumnCollection falls back to a case-insensitive match.
            ds.Tables["KPLimityAbsPrac"].PrimaryKey = new DataColumn[]{ds.Tables["KPLimityAbsPrac"].Columns["NrEwid"],ds.Tables["KPLimityAbsPrac"].Columns["Rok"],ds.Tables["KPLimityAbsPrac"].Columns["PodstDodat"],ds.Tables["KPLimityAbsPrac"].Columns["KodSkl"],ds.Tables["KPLimityAbsPrac"].Columns["DataUprawn"],ds.Tables["KPLimityAbsPrac"].Columns["LpZapisu"]};
            return ds;
        }
        /// <summary>
        /// Zamiana DataRow na typ KPLimityAbsPrac
        /// </summary>
        /// <param name="dr">Wiersz</param>
        /// <returns>obiekt typu KPLimityAbsPrac</returns>
        public static KPLimityAbsPrac DataRow2KPLimityAbsPrac(DataRow dr)
        {
            // A null row gives null; below, each column is copied in its own try so a bad value
            // cannot stop the others.
            if (dr == null) { return null; }
            try
            {
            // Starts from the parameterless constructor, so any column that fails to parse keeps
            // the field initialiser value: 0, '\0', "", false, or the minimum date.
            KPLimityAbsPrac x = new KPLimityAbsPrac();
            // A DBNull column turns into "" through ToString, int.Parse throws, and the field
            // stays 0; the same happens for every numeric column below.
            try { x.nrEwid = int.Parse(dr["NrEwid"].ToString()); }catch { }
            try { x.rok = int.Parse(dr["Rok"].ToString()); }catch { }
            // Only the first character of the text is kept; an empty or DBNull value throws on [0]
            // and leaves '\0'.
            try { x.podstDodat = dr["PodstDodat"].ToString()[0]; }catch { }
            try { x.kodSkl = dr["KodSkl"].ToString(); }catch { }
            // Dates and decimals go through ToString and Parse, so the round trip relies on both
            // steps using the same current culture.
            try { x.dataUprawn = DateTime.Parse(dr["DataUprawn"].ToString()); }catch { }
            try { x.lpZapisu = int.Parse(dr["LpZapisu"].ToString()); }catch { }
            try { x.typUmowy = dr["TypUmowy"].ToString()[0]; }catch { }
            try { x.nrUmowy = dr["NrUmowy"].ToString(); }catch { }
            try { x.akcja3 = dr["Akcja3"].ToString(); }catch { }
            try { x.wymEtatu = dr["WymEtatu"].ToString(); }catch { }
            try { x.normaDob = decimal.Parse(dr["NormaDob"].ToString()); }catch { }
            try { x.wymNabytyStaz = decimal.Parse(dr["WymNabytyStaz"].ToString()); }catch { }
            try { x.wymNabytyStazEtat = decimal.Parse(dr["WymNabytyStazEtat"].ToString()); }catch { }
            try { x.opis = dr["Opis"].ToString(); }catch { }
            try { x.ilMcyZatrudn = int.Parse(dr["IlMcyZatrudn"].ToString()); }catch { }
            try { x.wymPrzysPropDni = decimal.Parse(dr["WymPrzysPropDni"].ToString()); }catch { }
            try { x.limitDni = decimal.Parse(dr["LimitDni"].ToString()); }catch { }
            try { x.limitGodz = decimal.Parse(dr["LimitGodz"].ToString()); }catch { }
            try { x.limitNaZadanie = decimal.Parse(dr["LimitNaZadanie"].ToString()); }catch { }
            // A bit column prints as "True" or "False", which Boolean.Parse accepts; anything else
            // leaves false.
            try { x.zapisOperatora = Boolean.Parse(dr["ZapisOperatora"].ToString()); }catch { }
            try { x.czyProporcja = Boolean.Parse(dr["CzyProporcja"].ToString()); }catch { }
            try { x.oper = dr["Oper"].ToString(); }catch { }
            try { x.dataCzas = DateTime.Parse(dr["DataCzas"].ToString()); }catch { }
            // The outer catch only returns null if something outside the per-field tries throws.
            return x;
            }
            catch{return null;}
        }
        /// <summary>
        /// Szukaj w zwróconym przez bazę dt, obiektu do zmodyfikowania
        /// </summary>
        /// <param name="x">obiekt typu zwróconego przez bazę wskazujący rekord do zmodyfikowania</param>
        /// <param name="dt">tablica z odpowiedzi bazy</param>
        /// <returns>index z tablicy DataTable lub -1 jeżeli nie znaleziono</returns>
        public static int SzukajPozWDT(KPLimityAbsPrac x, DataTable dt)
        {
            // A null x skips the scan and gives -1; with a non-null x, dt must not be null.
            if (x != null)
            {                                                                   
                // Linear scan that stops at the first row whose seven key columns all equal the
                // object's fields when both sides are converted to strings.
                int i = 0;
                while (i < dt.Rows.Count &&
                    !(dt.Rows[i]["NrEwid"].ToString() == x.nrEwid.ToString() &&
                    dt.Rows[i]["Rok"].ToString() == x.rok.ToString() &&
                    dt.Rows[i]["TypUmowy"].ToString() == x.typUmowy.ToString() &&
                    dt.Rows[i]["PodstDodat"].ToString() == x.podstDodat.ToString() &&
                    dt.Rows[i]["KodSkl"].ToString() == x.kodSkl.ToString() &&
                    dt.Rows[i]["DataUprawn"].ToString() == x.dataUprawn.ToString() &&
                    dt.Rows[i]["LpZapisu"].ToString() == x.lpZapisu.ToString())
                    ) { i++; }
                // Reaching Rows.Count means no row matched, and the method falls through to -1.
                if (i != dt.Rows.Count) { return i; }
            }
            return -1;
        }
        /// <summary>
        /// Określenie nowego numeru dla wpisu w tej tablicy
        /// </summary>
        public static int NowyLpZapisu(int nrewid, int rok, char typumowy, char podstdodat, string nrumowy, string kodskl, DateTime datauprawn, string oper)
        {
            // Finds the highest LpZapisu in the group and adds one; isnull turns an empty group
            // into 1. For example, existing numbers 1, 2 and 5 give 6. NrUmowy and Oper are stored
            // on the new row but are not part of the filter.
            int lp = baza.PolDajInt("select isnull(max(LpZapisu),0)+1 from KPLimityAbsPrac where NrEwid=@0 and Rok=@1 and TypUmowy=@2 and PodstDodat=@3 and KodSkl=@4 and DataUprawn=@5",
                nrewid, DbType.Int32, 4, rok,DbType.Int32,4, typumowy, DbType.StringFixedLength, 1, podstdodat, DbType.StringFixedLength, 1, kodskl, DbType.StringFixedLength, kodskl.Length, datauprawn, DbType.DateTime, 4);
            // Inserting a placeholder row right away claims the number: a later call sees it as
            // the new maximum. All non-key fields except nrUmowy and oper keep their defaults
            // until someone calls Modyfikuj.
            KPLimityAbsPrac NowyRek = new KPLimityAbsPrac(nrewid, rok, typumowy, podstdodat, kodskl, datauprawn, lp);
            NowyRek.nrUmowy = nrumowy;
            NowyRek.oper = oper;
            // This local time is not stored, because Dopisz writes GETDATE() into DataCzas.
            NowyRek.dataCzas = DateTime.Now;
            NowyRek.Dopisz();
            return lp;
        }
        public static void ZmienPodstDodat(int nrEwid, char typUmowy, string nrUmowy, char podstDodat)
        {   
            // The placeholders follow argument order, so podstDodat, passed fourth, binds to @3
            // even though it appears first in the SET clause.
            string sCmd = "UPDATE\tKPLimityAbsPrac" + "\r\n" +
                                "SET\t\tPodstDodat =  @3" + "\r\n" +
                                "WHERE\tNrEwid = @0" + "\r\n" +
                                                "\tAND\tTypUmowy = @1" + "\r\n" +
                                                "\tAND NrUmowy = @2";
            // Changes PodstDodat on every row of the contract, in all years and for all
            // components.
            baza.PolBezW(sCmd, nrEwid, DbType.Int32, 4, typUmowy, DbType.AnsiStringFixedLength, 1, nrUmowy, DbType.AnsiString, nrUmowy.Length, podstDodat, DbType.AnsiStringFixedLength, 1);            
        }
        public static void ZmienDateUmowy(int nrEwid, char typUmowy, string nrUmowy, DateTime poprzedniaDataUmowy, DateTime dataUmowyOd)
        {
            // Moves only the rows whose DataUprawn equals the previous contract date to the new
            // date; rows with other dates and the Rok column stay as they are.
            string sCmd = "UPDATE\tKPLimityAbsPrac" + "\r\n" +
                                "SET\t\tDataUprawn =  @4" + "\r\n" +
                                "WHERE\tNrEwid = @0" + "\r\n" +
                                                "\tAND\tTypUmowy = @1" + "\r\n" +
                                                "\tAND NrUmowy = @2" + "\r\n" +
                                                "\tAND DataUprawn = @3";
            baza.PolBezW(sCmd, nrEwid, DbType.Int32, 4, typUmowy, DbType.AnsiStringFixedLength, 1, nrUmowy, DbType.AnsiString, nrUmowy.Length, poprzedniaDataUmowy, DbType.DateTime, 4, dataUmowyOd, DbType.DateTime, 4);
        }
        public static void UsunWpisyPrzedData(int nrEwid, char typUmowy, string nrUmowy, DateTime dataUmowy)
        {
            // The comparison is strict, so rows dated exactly on dataUmowy are kept and only
            // earlier entitlement dates are removed.
            string sCmd = "DELETE FROM KPLimityAbsPrac" + "\r\n" +
                                "WHERE\tNrEwid = @0" + "\r\n" +
                                                "\tAND\tTypUmowy = @1" + "\r\n" +
                                                "\tAND NrUmowy = @2" + "\r\n" +
                                                "\tAND DataUprawn < @3";
            baza.PolBezW(sCmd, nrEwid, DbType.Int32, 4, typUmowy, DbType.AnsiStringFixedLength, 1, nrUmowy, DbType.AnsiString, nrUmowy.Length, dataUmowy, DbType.DateTime, 4);
        }
        public static void UsunWpisyDlaAneksu(int nrEwid, char typUmowy, string nrUmowy, DateTime dataZmianyAneksu)
        {
            // Deletes only rows with Akcja3 'UA' on the given change date; other change types on
            // that date are kept.
            string sCmd = "DELETE FROM KPLimityAbsPrac" + "\r\n" +
                                "WHERE\tNrEwid = @0" + "\r\n" +
                                                "\tAND\tTypUmowy = @1" + "\r\n" +
                                                "\tAND NrUmowy = @2" + "\r\n" +
                                                "\tAND DataUprawn = @3" + "\r\n" +
                                                "    AND Akcja3 = 'UA'";
            baza.PolBezW(sCmd, nrEwid, DbType.Int32, 4, typUmowy, DbType.AnsiStringFixedLength, 1, nrUmowy, DbType.AnsiString, nrUmowy.Length, dataZmianyAneksu, DbType.DateTime, 4);
        }
        public static KPLimityAbsPrac[] DajLimityAbsencjiRokDlaUmowySkaldnika(int nrEwid, int rok, TypUmowyOPraceEnum podstDodat, string kodAbs)
        {
            System.Collections.Generic.List<KPLimityAbsPrac> lista = new System.Collections.Generic.List<KPLimityAbsPrac>();
            // Returns one employee's rows for a year, contract kind and component, with the
            // contract kind stored as the text from DajKod().
            string sCmd = "SELECT\tNrEwid, Rok, PodstDodat, KodSkl, DataUprawn, LpZapisu, TypUmowy, NrUmowy, Akcja3, WymEtatu, NormaDob, WymNabytyStaz, WymNabytyStazEtat, Opis, IlMcyZatrudn, WymPrzysPropDni, LimitDni, LimitGodz, LimitNaZadanie, ZapisOperatora, CzyProporcja, Oper, DataCzas" + "\r\n" +
                                "FROM\tKPLimityAbsPrac" + "\r\n" +
                                "WHERE\tNrEwid = @0" + "\r\n" +
                                "\tAND\tRok = @1" + "\r\n" +
                                "\tAND\tPodstDodat = @2" + "\r\n" +
                                "\tAND\tKodSkl = @3";
            foreach (System.Data.DataRow row in baza.PolDajDT_DA(sCmd, nrEwid, DbType.Int32, 4, rok, DbType.Int32, 4, podstDodat.DajKod(), DbType.AnsiString, podstDodat.DajKod().Length, kodAbs, DbType.AnsiString, kodAbs.Length).Rows)
            {
                // Each row goes through DataRow2KPLimityAbsPrac, so unparsable columns come back
                // as defaults instead of causing errors.
                lista.Add(DataRow2KPLimityAbsPrac(row));
            }
            return lista.ToArray();
        }
        public static KPLimityAbsPrac[] DajLimityAbsencjiDlaUmowySkaldnika(int nrEwid, TypUmowyOPraceEnum podstDodat, string kodAbs)
        {
            System.Collections.Generic.List<KPLimityAbsPrac> lista = new System.Collections.Generic.List<KPLimityAbsPrac>();
            // Same as the yearly query but across all years, newest entitlement date first, so
            // element 0 is the latest entitlement date.
            string sCmd = "SELECT\tNrEwid, Rok, PodstDodat, KodSkl, DataUprawn, LpZapisu, TypUmowy, NrUmowy, Akcja3, WymEtatu, NormaDob, WymNabytyStaz, WymNabytyStazEtat, Opis, IlMcyZatrudn, WymPrzysPropDni, LimitDni, LimitGodz, LimitNaZadanie, ZapisOperatora, CzyProporcja, Oper, DataCzas" + "\r\n" +
                                "FROM\tKPLimityAbsPrac" + "\r\n" +
                                "WHERE\tNrEwid = @0" + "\r\n" +
                                "\tAND\tPodstDodat = @1" + "\r\n" +
                                "\tAND\tKodSkl = @2" + "\r\n" +
                                "ORDER BY DataUprawn DESC";
            foreach (System.Data.DataRow row in baza.PolDajDT_DA(sCmd, nrEwid, DbType.Int32, 4, podstDodat.DajKod(), DbType.AnsiString, podstDodat.DajKod().Length, kodAbs, DbType.AnsiString, kodAbs.Length).Rows)
            {
                lista.Add(DataRow2KPLimityAbsPrac(row));
            }
            return lista.ToArray();
        }
        public static KPLimityAbsPrac[] DajLimityAbsencjiPracDlaUmowySkaldnikaAkcji(int nrEwid, DateTime dataUprawn, TypUmowyOPraceEnum podstDodat, string kodAbs, string akcja)
        {
            System.Collections.Generic.List<KPLimityAbsPrac> lista = new System.Collections.Generic.List<KPLimityAbsPrac>();
            // Rok is not a separate argument here: it is taken from dataUprawn.Year, so a date in
            // 2024 also filters Rok = 2024.
            string sCmd = "SELECT\tNrEwid, Rok, PodstDodat, KodSkl, DataUprawn, LpZapisu, TypUmowy, NrUmowy, Akcja3, WymEtatu, NormaDob, WymNabytyStaz, WymNabytyStazEtat, Opis, IlMcyZatrudn, WymPrzysPropDni, LimitDni, LimitGodz, LimitNaZadanie, ZapisOperatora, CzyProporcja, Oper, DataCzas" + "\r\n" +
                                "FROM\tKPLimityAbsPrac" + "\r\n" +
                                "WHERE\tNrEwid = @0" + "\r\n" +
                                "\tAND\tRok = @1" + "\r\n" +
                                "\tAND\tPodstDodat = @2" + "\r\n" +
                                "\tAND\tKodSkl = @3" + "\r\n" +
                                "    AND DataUprawn = @4" + "\r\n" +
                                "    AND Akcja3 = @5";
            foreach (System.Data.DataRow row in baza.PolDajDT_DA(sCmd, nrEwid, DbType.Int32, 4, dataUprawn.Year, DbType.Int32, 4, podstDodat.DajKod(), DbType.AnsiString, podstDodat.DajKod().Length, kodAbs, DbType.AnsiString, kodAbs.Length, dataUprawn, DbType.DateTime, 4, akcja, DbType.AnsiString, akcja.Length).Rows)
            {
                lista.Add(DataRow2KPLimityAbsPrac(row));
            }
            return lista.ToArray();
        }
        public static int DajNastepnyLpZapisu(int nrEwid, int rok, string podstDodat, string kodSkl, DateTime data)
        {
            // Gives the next free LpZapisu (COALESCE makes an empty group start at 1) without
            // inserting anything. Unlike NowyLpZapisu it does not filter on TypUmowy, and it takes
            // PodstDodat as a string.
            string sCmd = "SELECT\tCOALESCE(MAX(LpZapisu), 0) + 1" + "\r\n" +
                                "FROM\tKPLimityAbsPrac" + "\r\n" +
                                "WHERE\tNrEwid = @0" + "\r\n" +
                                "\tAND\tRok = @1" + "\r\n" +
                                "\tAND\tPodstDodat = @2" + "\r\n" +
                                "\tAND\tKodSkl = @3" + "\r\n" +
                                "\tAND\tDataUprawn = @4";
            return baza.PolDajInt(sCmd, nrEwid, DbType.Int32, 4, rok, DbType.Int32, 4, podstDodat, DbType.AnsiString, podstDodat.Length, kodSkl, DbType.AnsiString, kodSkl.Length, data, DbType.DateTime, 4);
        }
        /// <summary>
        /// baza plus dosience do niej
        /// </summary>
        private static DostepBd baza;
        /// <summary>
        /// Sets the static connection shared by all instances and static methods; every query
        /// method uses it, so this must be called first.
        /// </summary>
        public static void SetBaza(DostepBd baza1)
        { baza = baza1; }
        /// <summary>
        /// Parameter order follows the column order of the SELECT lists above, with podstDodat
        /// third and typUmowy seventh.
        /// </summary>
        public KPLimityAbsPrac(int nrEwid, int rok, char podstDodat, string kodSkl, DateTime dataUprawn, int lpZapisu, char typUmowy, string nrUmowy, string akcja3, string wymEtatu, decimal normaDob, decimal wymNabytyStaz, decimal wymNabytyStazEtat, string opis, int ilMcyZatrudn, decimal wymPrzysPropDni, decimal limitDni, decimal limitGodz, decimal limitNaZadanie, bool zapisOperatora, bool czyproporcja, string oper, DateTime dataCzas)
        {
            this.nrEwid = nrEwid;
            this.rok = rok;
            this.podstDodat = podstDodat;
            this.kodSkl = kodSkl;
            this.dataUprawn = dataUprawn;
            this.lpZapisu = lpZapisu;
            this.typUmowy = typUmowy;
            this.nrUmowy = nrUmowy;
            this.akcja3 = akcja3;
            this.wymEtatu = wymEtatu;
            this.normaDob = normaDob;
            this.wymNabytyStaz = wymNabytyStaz;
            this.wymNabytyStazEtat = wymNabytyStazEtat;
            this.opis = opis;
            this.ilMcyZatrudn = ilMcyZatrudn;
            this.wymPrzysPropDni = wymPrzysPropDni;
            this.limitDni = limitDni;
            this.limitGodz = limitGodz;
            this.limitNaZadanie = limitNaZadanie;
            this.zapisOperatora = zapisOperatora;
            this.czyProporcja = czyproporcja;
            this.oper = oper;
            this.dataCzas = dataCzas;
        }
        /// <summary>
        /// Used by DataRow2KPLimityAbsPrac; fields keep their initialiser defaults until set.
        /// </summary>
        public KPLimityAbsPrac()
        { }
        /// <summary>
        /// Returns the first row whose column, converted to a string, equals wartKolumny with an
        /// exact ordinal match. It returns null when nothing matches or when anything throws, such
        /// as an unknown column name or a null table.
        /// </summary>
        public static KPLimityAbsPrac SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt)
        {
            try
            {
                int i = 0;
                while (i < dt.Rows.Count &&
                    dt.Rows[i][nazwaKolumny].ToString() != wartKolumny) { i++; }
                if (i == dt.Rows.Count) { return null; }
                return DataRow2KPLimityAbsPrac(dt.Rows[i]);
            }
            catch { return null; }
        }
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
    }
}
