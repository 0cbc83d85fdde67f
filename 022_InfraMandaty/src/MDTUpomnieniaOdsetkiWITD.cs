/*
 * Maps rows of MDTUpomnieniaOdsetkiWITD to objects and back. Each row is one interest period of a
 * reminder, keyed by decision number, reminder number and a running number within the reminder.
 * Static readers load one row, all rows, or all rows of one reminder through the shared DostepBd,
 * and rebuild objects with DataRow2MDTUpomnieniaOdsetkiWITD. Instance methods insert, update or
 * delete the object's own row, and a static Usun removes every period of a reminder at once. All
 * writes take the operator from the shared Uprawnienia and the timestamp from the server's
 * GetDate(). Both delete paths stamp the rows before removing them, and commit only a transaction
 * they opened themselves.
 */
using System;
using System.Linq;
using Infra.Bazy;
using System.Data;

namespace Infra.Mandaty
{
    [Infra.Formy.InitUpr]
    [Infra.Formy.InitDb]
    /// <summary>Odsetki naliczone w upomnieniach WITD (tabela MDTUpomnieniaOdsetkiWITD), jak MDTUpomnieniaOdsetkiW dla ważenia.</summary>
    public class MDTUpomnieniaOdsetkiWITD: Standardy.IKlasaDziedzinowa
    {

public string nrDec;
public string nrUpomnienia;
/// <summary>
/// Third part of the key, telling apart the periods of one reminder. A row is identified only by
/// nrDec, nrUpomnienia and nrUpomnieniaKol together.
/// </summary>
public int? nrUpomnieniaKol;
public decimal? naleznosc;
public DateTime? terminPlatnosci;
/// <summary>
/// A one-character rate code. It is written as a fixed-length string of size 1 and read back from
/// the first character of the column text.
/// </summary>
public char? rodzStawki;
public decimal? stawka;
public int? iloscDni;
public DateTime? dataOd;
public DateTime? dataDo;
public decimal? odsetki;
public string oper;
public DateTime? dataCzas;





/// <summary>
/// Must run before any query or write, because every method reads the static baza field declared
/// further down.
/// </summary>
public static void SetBaza(Bazy.DostepBd baza1)                                                                                                                                                             
{                                                                                                                                                                                                           
    baza = baza1;                                                                                                                                                                                                                                                                                                                                             
}

/// <summary>
/// The login set here goes into Oper on every write. Its Length is read when the parameters are
/// built, so a null Login throws before any statement runs.
/// </summary>
public static void SetUprawnienia(Bezpieczenstwo.Uprawnienia upr1)                                                                                                                                          
{                                                                                                                                                                                                           
    upr = upr1;
}
        // konstruktor z parametrami -------------------------------------------------------------------------------
        public MDTUpomnieniaOdsetkiWITD(string nrDec, string nrUpomnienia, int? nrUpomnieniaKol, decimal? naleznosc, DateTime? terminPlatnosci,
                                                char? rodzStawki, decimal? stawka, int? iloscDni, DateTime? dataOd, DateTime? dataDo, decimal? odsetki, string oper, DateTime? dataCzas)
        { 
                                                
            // The assignments that follow overwrite all of these defaults, so a null argument
            // leaves its field null.
            this.nrDec = "";
            this.nrUpomnienia = "";
            this.nrUpomnieniaKol = 0;
            this.naleznosc = 0;
            this.terminPlatnosci = DateTime.MinValue;
            this.rodzStawki = '\0';
            this.stawka = 0;
            this.iloscDni = 0;
            this.dataOd = DateTime.MinValue;
            this.dataDo = DateTime.MinValue;
            this.odsetki = 0;
            this.oper = "";
            this.dataCzas = DateTime.MinValue;
 

            this.nrDec = nrDec;
            this.nrUpomnienia = nrUpomnienia;
            this.nrUpomnieniaKol = nrUpomnieniaKol;
            this.naleznosc = naleznosc;
            this.terminPlatnosci = terminPlatnosci;
            this.rodzStawki = rodzStawki;
            this.stawka = stawka;
            this.iloscDni = iloscDni;
            this.dataOd = dataOd;
            this.dataDo = dataDo;
            this.odsetki = odsetki;
            this.oper = oper;
            this.dataCzas = dataCzas;
        }
        // konstruktor bezparametrowy -----------------------------------------------------------------------------
        public MDTUpomnieniaOdsetkiWITD()
        { 
            // Starting values for DataRow2MDTUpomnieniaOdsetkiWITD. A field whose column fails to
            // parse keeps its value from here, for example '\0' for rodzStawki and
            // DateTime.MinValue for the dates.
            nrDec = "";
            nrUpomnienia = "";
            nrUpomnieniaKol = 0;
            naleznosc = 0;
            terminPlatnosci = DateTime.MinValue;
            rodzStawki = '\0';
            stawka = 0;
            iloscDni = 0;
            dataOd = DateTime.MinValue;
            dataDo = DateTime.MinValue;
            odsetki = 0;
            oper = "";
            dataCzas = DateTime.MinValue;
 
        }
       
        /// <summary>
        /// Shared by all instances and static methods, and set only through SetBaza and
        /// SetUprawnienia.
        /// </summary>
        static Bazy.DostepBd baza;
        static Bezpieczenstwo.Uprawnienia upr;

        
        // DajWszystko -----------------------------------------------------------------------------------------
        public static DataSet DajWszystko(DataSet ds)
        {
            baza.PolDajDS_DA("select nrDec, nrUpomnienia, nrUpomnieniaKol, naleznosc, terminPlatnosci, rodzStawki, stawka, iloscDni, dataOd, dataDo, odsetki, oper, dataCzas from MDTUpomnieniaOdsetkiWITD", "MDTUpomnieniaOdsetkiWITD", ds);
            // The three-column key enables Rows.Find with all three values. It requires those
            // values to be unique and non-null in the loaded rows. The names are matched
            // case-insensitively against the lower-case select list.
            ds.Tables["MDTUpomnieniaOdsetkiWITD"].PrimaryKey = new DataColumn[] {
                ds.Tables["MDTUpomnieniaOdsetkiWITD"].Columns["NrDec"],
                ds.Tables["MDTUpomnieniaOdsetkiWITD"].Columns["NrUpomnienia"],
                ds.Tables["MDTUpomnieniaOdsetkiWITD"].Columns["NrUpomnieniaKol"]
            };
            return ds; 
        }
        
        /// <summary>
        /// Returns null when no row has this key. When the row exists, it is rebuilt by
        /// DataRow2MDTUpomnieniaOdsetkiWITD.
        /// </summary>
        public static MDTUpomnieniaOdsetkiWITD DajObiekt(string nrDec, string nrUpomnienia, int? nrUpomnieniaKol)
        {
            // A null key part is sent as DBNull with size 1, and nrUpomnieniaKol goes as Int32
            // with size 4 when present. Since NULL never equals anything in the where clause, a
            // null key part finds no row and the result is null.
            DataTable t = baza.PolDajDT_DA("select nrDec, nrUpomnienia, nrUpomnieniaKol, naleznosc, terminPlatnosci, rodzStawki, stawka, iloscDni, dataOd, dataDo, odsetki, oper, dataCzas from MDTUpomnieniaOdsetkiWITD where NrDec=@0 AND NrUpomnienia=@1 AND NrUpomnieniaKol=@2"
                                         , new object[] { (object)nrDec ?? DBNull.Value, DbType.AnsiString, nrDec == null?1:nrDec.Length, (object)nrUpomnienia ?? DBNull.Value, DbType.AnsiString, nrUpomnienia == null?1:nrUpomnienia.Length, (nrUpomnieniaKol==null)?DBNull.Value:(object)nrUpomnieniaKol, DbType.Int32, (nrUpomnieniaKol==null)?1:4 });
            MDTUpomnieniaOdsetkiWITD x = null;
            if (t.Rows.Count > 0)
            {
                x = DataRow2MDTUpomnieniaOdsetkiWITD(t.Rows[0]);
            }
            return x;
        }
        
        public static bool CzyIstnieje(string nrDec, string nrUpomnienia, int? nrUpomnieniaKol)
        {
            // Counts instead of loading rows; any count above zero means the three-part key
            // exists.
            return baza.PolDajInt("select count(*) from MDTUpomnieniaOdsetkiWITD where NrDec=@0 AND NrUpomnienia=@1 AND NrUpomnieniaKol=@2"
                                         , new object[] { (object)nrDec ?? DBNull.Value, DbType.AnsiString, nrDec == null?1:nrDec.Length, (object)nrUpomnienia ?? DBNull.Value, DbType.AnsiString, nrUpomnienia == null?1:nrUpomnienia.Length, (nrUpomnieniaKol==null)?DBNull.Value:(object)nrUpomnieniaKol, DbType.Int32, (nrUpomnieniaKol==null)?1:4 }) > 0;
        }
        
        public bool Dopisz()
        {
            // Parameters come as value, DbType and size triples, in the order of @0 to @11.
            // DataCzas comes from GetDate(), so the dataCzas field is never stored. The decimals
            // go through DecimalParameter with 8,2 for naleznosc, 6,4 for stawka and 8,4 for
            // odsetki. rodzStawki is sent as a fixed-length string of size 1 in both branches.
            baza.PolBezW("insert into MDTUpomnieniaOdsetkiWITD(NrDec, NrUpomnienia, NrUpomnieniaKol, Naleznosc, TerminPlatnosci, RodzStawki, Stawka, IloscDni, DataOd, DataDo, Odsetki, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, @6, @7, @8, @9, @10, @11, GetDate())"
                                                                          , new object[] { 
                                                                          (object)nrDec ?? DBNull.Value, DbType.AnsiString, nrDec == null?1:nrDec.Length, 
                                                                          (object)nrUpomnienia ?? DBNull.Value, DbType.AnsiString, nrUpomnienia == null?1:nrUpomnienia.Length, 
                                                                          nrUpomnieniaKol == null ?DBNull.Value : (object)nrUpomnieniaKol, DbType.Int32, (nrUpomnieniaKol==null)?1:4,
                                                                          new DecimalParameter(naleznosc == null ? DBNull.Value : (object)naleznosc, 8,2), DbType.Decimal, 5,
                                                                          terminPlatnosci == null ?DBNull.Value : (object)terminPlatnosci, DbType.DateTime, (terminPlatnosci==null)?1:4,
                                                                          rodzStawki == null ?DBNull.Value : (object)rodzStawki, DbType.StringFixedLength, (rodzStawki==null)?1:1,
                                                                          new DecimalParameter(stawka == null ? DBNull.Value : (object)stawka, 6,4), DbType.Decimal, 5,
                                                                          iloscDni == null ?DBNull.Value : (object)iloscDni, DbType.Int32, (iloscDni==null)?1:4,
                                                                          dataOd == null ?DBNull.Value : (object)dataOd, DbType.DateTime, (dataOd==null)?1:4,
                                                                          dataDo == null ?DBNull.Value : (object)dataDo, DbType.DateTime, (dataDo==null)?1:4,
                                                                          new DecimalParameter(odsetki == null ? DBNull.Value : (object)odsetki, 8,4), DbType.Decimal, 5,
                                                                          upr.Login, DbType.AnsiString, upr.Login.Length 
                                                                      });
            // Returns true whenever PolBezW returns, so the result carries no row count.
            return true;
        }
        
        public bool Modyfikuj()
        {
            // Parameters @12 to @14 repeat the object's key, so the row is found by its current
            // key and the key columns are rewritten with the same values. Only the other columns,
            // Oper and DataCzas actually change.
            baza.PolBezW("update MDTUpomnieniaOdsetkiWITD set NrDec=@0, NrUpomnienia=@1, NrUpomnieniaKol=@2, Naleznosc=@3, TerminPlatnosci=@4, RodzStawki=@5, Stawka=@6, IloscDni=@7, DataOd=@8, DataDo=@9, Odsetki=@10, Oper=@11, DataCzas=GetDate() where NrDec=@12 and NrUpomnienia=@13 and NrUpomnieniaKol=@14"
                                                                          , new object[] { 
                                                                          (object)nrDec ?? DBNull.Value, DbType.AnsiString, nrDec == null?1:nrDec.Length, 
                                                                          (object)nrUpomnienia ?? DBNull.Value, DbType.AnsiString, nrUpomnienia == null?1:nrUpomnienia.Length, 
                                                                          nrUpomnieniaKol == null ?DBNull.Value : (object)nrUpomnieniaKol, DbType.Int32, (nrUpomnieniaKol==null)?1:4,
                                                                          new DecimalParameter(naleznosc == null ? DBNull.Value : (object)naleznosc, 8,2), DbType.Decimal, 5,
                                                                          terminPlatnosci == null ?DBNull.Value : (object)terminPlatnosci, DbType.DateTime, (terminPlatnosci==null)?1:4,
                                                                          rodzStawki == null ?DBNull.Value : (object)rodzStawki, DbType.StringFixedLength, (rodzStawki==null)?1:1,
                                                                          new DecimalParameter(stawka == null ? DBNull.Value : (object)stawka, 6,4), DbType.Decimal, 5,
                                                                          iloscDni == null ?DBNull.Value : (object)iloscDni, DbType.Int32, (iloscDni==null)?1:4,
                                                                          dataOd == null ?DBNull.Value : (object)dataOd, DbType.DateTime, (dataOd==null)?1:4,
                                                                          dataDo == null ?DBNull.Value : (object)dataDo, DbType.DateTime, (dataDo==null)?1:4,
                                                                          new DecimalParameter(odsetki == null ? DBNull.Value : (object)odsetki, 8,4), DbType.Decimal, 5,
                                                                          upr.Login, DbType.AnsiString, upr.Login.Length,
                                                                          (object)nrDec ?? DBNull.Value, DbType.AnsiString, nrDec == null?1:nrDec.Length, 
                                                                          (object)nrUpomnienia ?? DBNull.Value, DbType.AnsiString, nrUpomnienia == null?1:nrUpomnienia.Length, 
                                                                          nrUpomnieniaKol == null ?DBNull.Value : (object)nrUpomnieniaKol, DbType.Int32, (nrUpomnieniaKol==null)?1:4 
                                                                      });
            return true;

        }
        public bool Usun()
        {
            baza.OtworzPolaczenie();
            // lokalna is true only when this call opened the transaction. In that case Usun
            // commits after the delete or rolls back on any exception; otherwise both are left to
            // the caller that owns the transaction.
            bool lokalna = baza.OtworzTransakcje();
            // These assignments set only the object; the update below writes upr.Login and
            // GetDate() itself.
            oper = upr.Login;
            dataCzas = DateTime.Now;

            try
            {
                // Updating first leaves the deleting operator and the server time on the row just
                // before it is removed, inside the same transaction.
                Modyfikuj();
                baza.PolBezW("delete from MDTUpomnieniaOdsetkiWITD where NrDec=@0 and NrUpomnienia=@1 and NrUpomnieniaKol=@2 "
                                                                          , new object[] { 
                                                                          (object)nrDec ?? DBNull.Value, DbType.AnsiString, nrDec == null?1:nrDec.Length, 
                                                                          (object)nrUpomnienia ?? DBNull.Value, DbType.AnsiString, nrUpomnienia == null?1:nrUpomnienia.Length, 
                                                                          nrUpomnieniaKol == null ?DBNull.Value : (object)nrUpomnieniaKol, DbType.Int32, (nrUpomnieniaKol==null)?1:4
                                                                       });

            if (lokalna)
            {
                baza.ZamknijTransakcje(true);
                baza.ZamknijPolaczenie();

                
            }
            }
            catch (Exception ex)
            {
                if (lokalna)
                {
                    baza.ZamknijTransakcje(false);
                    baza.ZamknijPolaczenie();
                }
                throw ex;
            }
            return true;

        }
        public static MDTUpomnieniaOdsetkiWITD DataRow2MDTUpomnieniaOdsetkiWITD(DataRow dr)
        {
            try
            {
                MDTUpomnieniaOdsetkiWITD x = new MDTUpomnieniaOdsetkiWITD();
                 
                // Every column read has its own catch, so one unparsable value leaves only that
                // field at its default while the rest still load.
                try
                { 
                    x.nrDec = (dr.IsNull("NrDec")) ? null : (dr["NrDec"].ToString()); 
                }
                catch { }
                try
                { 
                    x.nrUpomnienia = (dr.IsNull("NrUpomnienia")) ? null : (dr["NrUpomnienia"].ToString()); 
                }
                catch { }
                try
                { 
                    x.nrUpomnieniaKol = (dr.IsNull("NrUpomnieniaKol"))?(int?)null:int.Parse(dr["NrUpomnieniaKol"].ToString()); 
                }
                catch { }
                try
                { 
                    // ToString and decimal.Parse both use the current culture, so a stored amount
                    // such as 125.50 converts to text and back to the same value.
                    x.naleznosc = (dr.IsNull("Naleznosc"))?(decimal?)null:decimal.Parse(dr["Naleznosc"].ToString()); 
                }
                catch { }
                try
                { 
                    x.terminPlatnosci = (dr.IsNull("TerminPlatnosci"))?(DateTime?)null:DateTime.Parse(dr["TerminPlatnosci"].ToString()); 
                }
                catch { }
                // When the column holds an empty string, as DajWszystko(MDTUpomnieniaWITD,
                // DataSet) returns for an unknown code, indexing [0] throws and rodzStawki stays
                // '\0'.
                try
                { 
                    // Only the first character is kept. A row read through
                    // DajWszystko(MDTUpomnieniaWITD, DataSet), where the rate type is "P -
                    // Podatkowe", therefore converts back to 'P'.
                    x.rodzStawki = (dr.IsNull("RodzStawki"))?(char?)null:dr["RodzStawki"].ToString()[0]; 
                }
                catch { }
                try
                { 
                    x.stawka = (dr.IsNull("Stawka"))?(decimal?)null:decimal.Parse(dr["Stawka"].ToString()); 
                }
                catch { }
                try
                { 
                    x.iloscDni = (dr.IsNull("IloscDni"))?(int?)null:int.Parse(dr["IloscDni"].ToString()); 
                }
                catch { }
                try
                { 
                    x.dataOd = (dr.IsNull("DataOd"))?(DateTime?)null:DateTime.Parse(dr["DataOd"].ToString()); 
                }
                catch { }
                try
                { 
                    x.dataDo = (dr.IsNull("DataDo"))?(DateTime?)null:DateTime.Parse(dr["DataDo"].ToString()); 
                }
                catch { }
                try
                { 
                    x.odsetki = (dr.IsNull("Odsetki"))?(decimal?)null:decimal.Parse(dr["Odsetki"].ToString()); 
                }
                catch { }
                try
                { 
                    x.oper = (dr.IsNull("Oper")) ? null : (dr["Oper"].ToString()); 
                }
                catch { }
                try
                { 
                    // Dates also travel through their current-culture text and DateTime.Parse. A
                    // column that does not parse leaves DateTime.MinValue.
                    x.dataCzas = (dr.IsNull("DataCzas"))?(DateTime?)null:DateTime.Parse(dr["DataCzas"].ToString()); 
                }
                catch { }

                return x;
            }
            
            
            
            catch {  
                return null; }            
        }
        
        // SzukajPozWdt ------------------------------------------------------------------------
        public static int SzukajPozWDT(MDTUpomnieniaOdsetkiWITD x, DataTable dt)
        {
            if (x != null)
            {
                int i = 0;
                // Compares the text of all three key columns. nrUpomnieniaKol.ToString() on a null
                // int? gives an empty string, the same text a DBNull cell gives, so null matches
                // null here. For example, x with key (D1, U1, 2) matches a row whose
                // NrUpomnieniaKol is 2, because both sides read "2".
                while (i < dt.Rows.Count &&
                    ( dt.Rows[i]["NrDec"].ToString() != x.nrDec.ToString() 
                    || dt.Rows[i]["NrUpomnienia"].ToString() != x.nrUpomnienia.ToString() 
		    || dt.Rows[i]["NrUpomnieniaKol"].ToString() != x.nrUpomnieniaKol.ToString() 
)) i++;
                if (i != dt.Rows.Count)
                    return i;
                else
                    return -1;
            }
            else
                return -1;
        }
        
        // SzukajPozWdtPoKolumnie ------------------------------------------------------------------------
        public static MDTUpomnieniaOdsetkiWITD SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt)
        {
            try
            {
                // Returns the object for the first row whose named column text equals wartKolumny.
                // An unknown column throws inside the try and yields null, the same as no match.
                int i = 0;
                while (i < dt.Rows.Count && dt.Rows[i][nazwaKolumny].ToString() != wartKolumny) i++;
                if (i == dt.Rows.Count)
                    return null;
                else
                    return DataRow2MDTUpomnieniaOdsetkiWITD(dt.Rows[i]);
            }
            catch { return null;}
        }

        
        // *******************************************************
        public Standardy.IKlasaDziedzinowa I_PobierzObiekt(string klucz)
        {
            // The IKlasaDziedzinowa members return fixed values: null, false and empty strings. No
            // lookup by key goes through this interface.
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

        public static DataSet DajWszystko(MDTUpomnieniaWITD upom, DataSet ds)
        {
            // Loads every period of one reminder, whatever its nrUpomnieniaKol. Each rate code is
            // replaced with a label such as 'U - Ustawowe', and codes outside P, O, U, M, W and H
            // become an empty string. Both numbers of upom must be non-null, since their Length is
            // read. They are sent as String, not AnsiString.
            baza.PolDajDS_DA("select nrDec, nrUpomnienia, nrUpomnieniaKol, naleznosc, terminPlatnosci, \r\n                case(rodzstawki) when 'P' then 'P - Podatkowe' when 'O' then 'O - Obniżone podatkowe' when 'U' then 'U - Ustawowe' when 'M' then 'M - Maksymalne' when 'W' then 'W - Wewnętrzne' when 'H' then 'H - Handlowe' else '' end rodzStawki, stawka, iloscDni, dataOd, dataDo, odsetki, oper, dataCzas from MDTUpomnieniaOdsetkiWITD where nrDec=@0 AND nrUpomnienia=@1", "MDTUpomnieniaOdsetkiWITD", ds,
                             new object[] { upom.nrDec, DbType.String, upom.nrDec.Length, upom.nrUpomnienia, DbType.String, upom.nrUpomnienia.Length });
            ds.Tables["MDTUpomnieniaOdsetkiWITD"].PrimaryKey = new DataColumn[] {
                            ds.Tables["MDTUpomnieniaOdsetkiWITD"].Columns["NrDec"],
                            ds.Tables["MDTUpomnieniaOdsetkiWITD"].Columns["NrUpomnienia"],
                            ds.Tables["MDTUpomnieniaOdsetkiWITD"].Columns["NrUpomnieniaKol"]
            };
            return ds;
        }

        public static MDTUpomnieniaOdsetkiWITD DajObiektOdsetki(string nrDec, string nrUpomnienia)
        {
            // Picks a row of the reminder with Odsetki above zero. The query has no ORDER BY, so
            // with several such rows the database decides which comes first. Returns null when no
            // period has interest.
            DataTable t = baza.PolDajDT_DA("select nrDec, nrUpomnienia, nrUpomnieniaKol, naleznosc, terminPlatnosci, rodzStawki, stawka, iloscDni, dataOd, dataDo, odsetki, oper, dataCzas from MDTUpomnieniaOdsetkiWITD where NrDec=@0 AND NrUpomnienia=@1 AND Odsetki>0"
                                         , new object[] { (object)nrDec ?? DBNull.Value, DbType.AnsiString, nrDec == null?1:nrDec.Length, (object)nrUpomnienia ?? DBNull.Value, DbType.AnsiString, nrUpomnienia == null?1:nrUpomnienia.Length });
            MDTUpomnieniaOdsetkiWITD x = null;
            if (t.Rows.Count > 0)
            {
                x = DataRow2MDTUpomnieniaOdsetkiWITD(t.Rows[0]);
            }
            return x;
        }

        public static MDTUpomnieniaOdsetkiWITD DajObiektNaleznosc(string nrDec, string nrUpomnienia)
        {
            // Same lookup as DajObiektOdsetki, but the row must have Naleznosc above zero instead.
            DataTable t = baza.PolDajDT_DA("select nrDec, nrUpomnienia, nrUpomnieniaKol, naleznosc, terminPlatnosci, rodzStawki, stawka, iloscDni, dataOd, dataDo, odsetki, oper, dataCzas from MDTUpomnieniaOdsetkiWITD where NrDec=@0 AND NrUpomnienia=@1 AND Naleznosc>0"
                                         , new object[] { (object)nrDec ?? DBNull.Value, DbType.AnsiString, nrDec == null ? 1 : nrDec.Length, (object)nrUpomnienia ?? DBNull.Value, DbType.AnsiString, nrUpomnienia == null ? 1 : nrUpomnienia.Length });
            MDTUpomnieniaOdsetkiWITD x = null;
            if (t.Rows.Count > 0)
            {
                x = DataRow2MDTUpomnieniaOdsetkiWITD(t.Rows[0]);
            }
            return x;
        }

        public static bool CzySa(MDTUpomnieniaWITD upom)
        {
            // True when the reminder has at least one interest row. upom.nrDec and
            // upom.nrUpomnienia must be non-null, since their Length is read.
            return baza.PolDajInt("select count(*) from MDTUpomnieniaOdsetkiWITD where nrDec=@0 AND nrUpomnienia=@1", new object[] { upom.nrDec, DbType.String, upom.nrDec.Length, upom.nrUpomnienia, DbType.String, upom.nrUpomnienia.Length }) > 0;
        }

        /// <summary>
        /// Removes every interest row of the reminder at once, whatever its nrUpomnieniaKol. A
        /// reminder with no rows is not an error: both statements then affect nothing and the
        /// method still returns true.
        /// </summary>
        public static bool Usun(MDTUpomnieniaWITD upom)
        {
            baza.OtworzPolaczenie();
            bool lokalna = baza.OtworzTransakcje();

            try
            {
                // The update and the delete use the same two-column filter, so the rows stamped
                // with the login and server time are exactly the rows deleted next.
                baza.PolBezW("update MDTUpomnieniaOdsetkiWITD set Oper=@0, DataCzas=GetDate() where NrDec=@1 and NrUpomnienia=@2",
                             new object[] { 
                                 upr.Login, DbType.String, upr.Login.Length,
                                 (object)upom.nrDec ?? DBNull.Value, DbType.AnsiString, upom.nrDec == null ? 1 : upom.nrDec.Length, 
                                 (object)upom.nrUpomnienia ?? DBNull.Value, DbType.String, upom.nrUpomnienia == null ? 1 : upom.nrUpomnienia.Length
                             });
                baza.PolBezW("delete from MDTUpomnieniaOdsetkiWITD where NrDec=@0 and NrUpomnienia=@1",
                             new object[] { 
                                 (object)upom.nrDec ?? DBNull.Value, DbType.AnsiString, upom.nrDec == null ? 1 : upom.nrDec.Length, 
                                 (object)upom.nrUpomnienia ?? DBNull.Value, DbType.AnsiString, upom.nrUpomnienia == null ? 1 : upom.nrUpomnienia.Length
                             });
                // Commits and closes only when this call opened the transaction. A caller's
                // transaction is left for that caller to finish, and on failure is not rolled back
                // here.
                if (lokalna)
                {
                    baza.ZamknijTransakcje(true);
                    baza.ZamknijPolaczenie();
                }
            }
            catch (Exception ex)
            {
                if (lokalna)
                {
                    baza.ZamknijTransakcje(false);
                    baza.ZamknijPolaczenie();
                }
                throw ex;
            }
            return true;
        }
    }
}
