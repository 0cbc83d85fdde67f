/*
 * Reads and writes rows of the FAKorPoz table of correction lines, keyed by register, number,
 * year, month and line number, and runs report queries that join those lines to correction
 * headers, the corrected invoice and, in some cases, tables in a second database. Instance fields
 * mirror the table columns. DataRow2FAKorPoz fills them from a row, and ParametryKlucza and
 * ParametryPol turn them back into flat parameter lists for DostepBd. All database work goes
 * through the static baza and upr, so SetBaza and SetUprawnienia must run first. Usun stamps the
 * row with the current login, then deletes it in one transaction.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Infra;
using Infra.Bazy;
using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra.Standardy;

namespace Faktura
{
    [InitDb]
    [InitUpr]
    public class FAKorPoz : IKlasaDziedzinowa
    {
        /// <summary>
        /// Each field holds one column of the same name. String fields start as "", numeric fields
        /// as 0 and dataCzas as DateTime.MinValue, so a new instance has no nulls. Values read from
        /// the database can still be null, because DataRow2FAKorPoz maps database nulls to null.
        /// </summary>
        public string rejestrKorekt = "";
        public int? nrKorekty = 0;
        public int? rokKorekty = 0;
        public int? miesiacKorekty = 0;
        public int? lp = 0;
        public string kodCennika = "";
        public string nazwaCennika = "";
        public string kodPozycjiCennikowej = "";
        public string nazwaPozycji1 = "";
        public string nazwaPozycji2 = "";
        public string nazwaPozycji3 = "";
        public string nazwaPozycji4 = "";
        public string nazwaPozycji5 = "";
        public string jednostkaMiary = "";
        public decimal? ilosc = 0m;
        public decimal? cena = 0m;
        public decimal? nettoWartosc = 0m;
        public string pozVat = "";
        public decimal? vatProcent = 0m;
        public decimal? vatWartosc = 0m;
        public string sWW = "";
        public int? syZak = 0;
        public int? syMag = 0;
        public string syMat = "";
        public int? wyrCen = 0;
        public string oper = "";
        public DateTime? dataCzas = DateTime.MinValue;

        /// <summary>
        /// Shared by every instance and every static query. A NullReferenceException follows if
        /// SetBaza has not been called before the first database method.
        /// </summary>
        private static DostepBd baza;
        /// <summary>
        /// Supplies Login, which ParametryPol writes as Oper and Usun copies into oper.
        /// SetUprawnienia must run before any write.
        /// </summary>
        private static Uprawnienia upr;

        /// <summary>
        /// The explicit column list used by DajWszystko(DataSet) and DajObiekt. DataRow2FAKorPoz
        /// reads columns by name, so the order here only needs to match itself, not the fields.
        /// </summary>
        private const string ListaKolumn = "rejestrKorekt, nrKorekty, rokKorekty, miesiacKorekty, lp, kodCennika, nazwaCennika, kodPozycjiCennikowej, nazwaPozycji1, nazwaPozycji2, nazwaPozycji3, nazwaPozycji4, nazwaPozycji5, jednostkaMiary, ilosc, cena, nettoWartosc, pozVat, vatProcent, vatWartosc, sWW, syZak, syMag, syMat, wyrCen, oper, dataCzas";

        public static void SetBaza(DostepBd baza1)
        {
            baza = baza1;
        }

        public static void SetUprawnienia(Uprawnienia upr1)
        {
            upr = upr1;
        }

        public FAKorPoz(string rejestrKorekt, int? nrKorekty, int? rokKorekty, int? miesiacKorekty, int? lp,
                        string kodCennika, string nazwaCennika, string kodPozycjiCennikowej,
                        string nazwaPozycji1, string nazwaPozycji2, string nazwaPozycji3, string nazwaPozycji4, string nazwaPozycji5,
                        string jednostkaMiary, decimal? ilosc, decimal? cena, decimal? nettoWartosc,
                        string pozVat, decimal? vatProcent, decimal? vatWartosc, string sWW,
                        int? syZak, int? syMag, string syMat, int? wyrCen, string oper, DateTime? dataCzas)
        {
            this.rejestrKorekt = rejestrKorekt;
            this.nrKorekty = nrKorekty;
            this.rokKorekty = rokKorekty;
            this.miesiacKorekty = miesiacKorekty;
            this.lp = lp;
            this.kodCennika = kodCennika;
            this.nazwaCennika = nazwaCennika;
            this.kodPozycjiCennikowej = kodPozycjiCennikowej;
            this.nazwaPozycji1 = nazwaPozycji1;
            this.nazwaPozycji2 = nazwaPozycji2;
            this.nazwaPozycji3 = nazwaPozycji3;
            this.nazwaPozycji4 = nazwaPozycji4;
            this.nazwaPozycji5 = nazwaPozycji5;
            this.jednostkaMiary = jednostkaMiary;
            this.ilosc = ilosc;
            this.cena = cena;
            this.nettoWartosc = nettoWartosc;
            this.pozVat = pozVat;
            this.vatProcent = vatProcent;
            this.vatWartosc = vatWartosc;
            this.sWW = sWW;
            this.syZak = syZak;
            this.syMag = syMag;
            this.syMat = syMat;
            this.wyrCen = wyrCen;
            this.oper = oper;
            this.dataCzas = dataCzas;
        }

        public FAKorPoz()
        {
        }

        /// <summary>
        /// Every parameter is passed as three consecutive objects: value, DbType and size. The Par
        /// helpers build one such triplet. For example, "AB" gives {"AB", AnsiString, 2}, and null
        /// gives {DBNull.Value, AnsiString, 1}, so a null string is stored as a database null.
        /// </summary>
        private static object[] ParTekst(string wartosc)
        {
            return new object[] { (object)wartosc ?? DBNull.Value, DbType.AnsiString, wartosc == null ? 1 : wartosc.Length };
        }

        private static object[] ParInt(int? wartosc)
        {
            // A present value gets size 4. A missing value becomes DBNull with size 1.
            return new object[] { wartosc.HasValue ? (object)wartosc.Value : DBNull.Value, DbType.Int32, wartosc.HasValue ? 4 : 1 };
        }

        /// <summary>
        /// The value, or DBNull, is wrapped in a Paczka together with the column's precision and
        /// scale, and the size is fixed at 5. With (4, 1), as used for vatProcent, the column holds
        /// values up to 999.9.
        /// </summary>
        private static object[] ParDec(decimal? wartosc, byte precyzja, byte skala)
        {
            return new object[] { new Paczka(wartosc.HasValue ? (object)wartosc.Value : DBNull.Value, precyzja, skala), DbType.Decimal, 5 };
        }

        private static List<object> ParametryKlucza(string rejestrKorekt, int? nrKorekty, int? rokKorekty, int? miesiacKorekty, int? lp)
        {
            List<object> par = new List<object>();
            par.AddRange(ParTekst(rejestrKorekt));
            par.AddRange(ParInt(nrKorekty));
            par.AddRange(ParInt(rokKorekty));
            par.AddRange(ParInt(miesiacKorekty));
            par.AddRange(ParInt(lp));
            return par;
        }

        private List<object> ParametryPol()
        {
            List<object> par = ParametryKlucza(rejestrKorekt, nrKorekty, rokKorekty, miesiacKorekty, lp);
            par.AddRange(ParTekst(kodCennika));
            par.AddRange(ParTekst(nazwaCennika));
            par.AddRange(ParTekst(kodPozycjiCennikowej));
            par.AddRange(ParTekst(nazwaPozycji1));
            par.AddRange(ParTekst(nazwaPozycji2));
            par.AddRange(ParTekst(nazwaPozycji3));
            par.AddRange(ParTekst(nazwaPozycji4));
            par.AddRange(ParTekst(nazwaPozycji5));
            par.AddRange(ParTekst(jednostkaMiary));
            // The precision and scale pairs follow the column definitions: quantity (13,3), price
            // (14,5), and money amounts (14,2).
            par.AddRange(ParDec(ilosc, 13, 3));
            par.AddRange(ParDec(cena, 14, 5));
            par.AddRange(ParDec(nettoWartosc, 14, 2));
            par.AddRange(ParTekst(pozVat));
            par.AddRange(ParDec(vatProcent, 4, 1));
            par.AddRange(ParDec(vatWartosc, 14, 2));
            par.AddRange(ParTekst(sWW));
            par.AddRange(ParInt(syZak));
            par.AddRange(ParInt(syMag));
            par.AddRange(ParTekst(syMat));
            par.AddRange(ParInt(wyrCen));
            par.Add(upr.Login);
            par.Add(DbType.AnsiString);
            par.Add(upr.Login.Length);
            return par;
        }

        public static DataSet DajWszystko(DataSet ds)
        {
            // Loads every row of the table into a DataTable named FAKorPoz inside ds.
            baza.PolDajDS_DA("select " + ListaKolumn + " from FAKorPoz", "FAKorPoz", ds);
            // Column lookup by name in a DataColumnCollection ignores case when the match is
            // unique, so these names find the loaded columns. Setting the five-column primary key
            // enables Rows.Find by key. It fails if the loaded rows contain duplicate keys.
            ds.Tables["FAKorPoz"].PrimaryKey = new DataColumn[5] { ds.Tables["FAKorPoz"].Columns["RejestrKorekt"],
                                                          ds.Tables["FAKorPoz"].Columns["NrKorekty"],
                                                          ds.Tables["FAKorPoz"].Columns["RokKorekty"],
                                                          ds.Tables["FAKorPoz"].Columns["MiesiacKorekty"],
                                                          ds.Tables["FAKorPoz"].Columns["Lp"]
                                                        };
            return ds;
        }

        /// <summary>
        /// Returns the row matching all five key values as a new object, or null when no row
        /// matches.
        /// </summary>
        public static FAKorPoz DajObiekt(string rejestrKorekt, int? nrKorekty, int? rokKorekty, int? miesiacKorekty, int? lp)
        {
            DataTable dt = baza.PolDajDT_DA("select " + ListaKolumn + " from FAKorPoz where RejestrKorekt=@0 AND NrKorekty=@1 AND RokKorekty=@2 AND MiesiacKorekty=@3 AND Lp=@4",
                ParametryKlucza(rejestrKorekt, nrKorekty, rokKorekty, miesiacKorekty, lp).ToArray());
            FAKorPoz wynik = null;
            // The key identifies at most one row, so only the first row is converted.
            if (dt.Rows.Count > 0)
                wynik = DataRow2FAKorPoz(dt.Rows[0]);
            return wynik;
        }

        /// <summary>
        /// Returns true when at least one row has the given five-part key. It does not load the
        /// row.
        /// </summary>
        public static bool CzyIstnieje(string rejestrKorekt, int? nrKorekty, int? rokKorekty, int? miesiacKorekty, int? lp)
        {
            return baza.PolDajInt("select count(*) from FAKorPoz where RejestrKorekt=@0 AND NrKorekty=@1 AND RokKorekty=@2 AND MiesiacKorekty=@3 AND Lp=@4",
                ParametryKlucza(rejestrKorekt, nrKorekty, rokKorekty, miesiacKorekty, lp).ToArray()) > 0;
        }

        /// <summary>
        /// Inserts this object as a new row, with DataCzas taken from the server's GetDate(). The
        /// method always returns true. A failure in PolBezW surfaces only as an exception.
        /// </summary>
        public bool Dopisz()
        {
            baza.PolBezW(@"insert into FAKorPoz(RejestrKorekt, NrKorekty, RokKorekty, MiesiacKorekty, Lp, KodCennika, NazwaCennika, KodPozycjiCennikowej, NazwaPozycji1, NazwaPozycji2, NazwaPozycji3, NazwaPozycji4, NazwaPozycji5, JednostkaMiary, Ilosc, Cena, NettoWartosc, PozVat, VatProcent, VatWartosc, SWW, SyZak, SyMag, SyMat, WyrCen, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, @6, @7, @8, @9, @10, @11, @12, @13, @14, @15, @16, @17, @18, @19, @20, @21, @22, @23, @24, @25, GetDate())",
                ParametryPol().ToArray());
            return true;
        }

        /// <summary>
        /// Rewrites every column of the row identified by the current key fields and always returns
        /// true.
        /// </summary>
        public bool Modyfikuj()
        {
            List<object> par = ParametryPol();
            // The key is appended a second time as @26 to @30 for the where clause. It comes from
            // the same fields as @0 to @4, so the key columns are rewritten with their own values
            // and a row cannot be moved to another key this way.
            par.AddRange(ParametryKlucza(rejestrKorekt, nrKorekty, rokKorekty, miesiacKorekty, lp));
            baza.PolBezW(@"update FAKorPoz set RejestrKorekt=@0, NrKorekty=@1, RokKorekty=@2, MiesiacKorekty=@3, Lp=@4, KodCennika=@5, NazwaCennika=@6, KodPozycjiCennikowej=@7, NazwaPozycji1=@8, NazwaPozycji2=@9, NazwaPozycji3=@10, NazwaPozycji4=@11, NazwaPozycji5=@12, JednostkaMiary=@13, Ilosc=@14, Cena=@15, NettoWartosc=@16, PozVat=@17, VatProcent=@18, VatWartosc=@19, SWW=@20, SyZak=@21, SyMag=@22, SyMat=@23, WyrCen=@24, Oper=@25, DataCzas=GetDate() where RejestrKorekt=@26 and NrKorekty=@27 and RokKorekty=@28 and MiesiacKorekty=@29 and Lp=@30",
                par.ToArray());
            return true;
        }

        /// <summary>
        /// Deletes the row for the current key after first updating it. The update stores the
        /// current login in Oper and the server time in DataCzas, so those stamps land on the row
        /// before deletion, inside the same transaction.
        /// </summary>
        public bool Usun()
        {
            baza.OtworzPolaczenie();
            // Commit, rollback and closing the connection happen only when OtworzTransakcje
            // returns true. When it returns false, this method leaves the transaction and
            // connection as they were.
            bool transakcja = baza.OtworzTransakcje();
            // These assignments change only the object. The update itself takes Oper from
            // upr.Login and DataCzas from GetDate().
            oper = upr.Login;
            dataCzas = DateTime.Now;
            try
            {
                Modyfikuj();
                baza.PolBezW("delete from FAKorPoz where RejestrKorekt=@0 and NrKorekty=@1 and RokKorekty=@2 and MiesiacKorekty=@3 and Lp=@4 ",
                    ParametryKlucza(rejestrKorekt, nrKorekty, rokKorekty, miesiacKorekty, lp).ToArray());
                if (transakcja)
                {
                    baza.ZamknijTransakcje(true);
                    baza.ZamknijPolaczenie();
                }
            }
            catch (Exception ex)
            {
                if (transakcja)
                {
                    baza.ZamknijTransakcje(false);
                    baza.ZamknijPolaczenie();
                }
                throw ex;
            }
            return true;
        }

        /// <summary>
        /// Builds an object from a row by reading each column by name and parsing its string form.
        /// Database nulls become null.
        /// </summary>
        public static FAKorPoz DataRow2FAKorPoz(DataRow dr)
        {
            try
            {
                FAKorPoz c = new FAKorPoz();
                // Each field sits in its own try block. A missing column or a value that will not
                // parse leaves only that field at its initial value ("", 0 or DateTime.MinValue),
                // and the remaining fields still load. If dr itself is null, every block fails and
                // the object keeps all its initial values.
                try { c.rejestrKorekt = dr.IsNull("RejestrKorekt") ? null : dr["RejestrKorekt"].ToString(); } catch { }
                // Integers and decimals round-trip through ToString and Parse in the current
                // culture. For example, a decimal 12.500 read from the row parses back to 12.500.
                try { c.nrKorekty = dr.IsNull("NrKorekty") ? (int?)null : int.Parse(dr["NrKorekty"].ToString()); } catch { }
                try { c.rokKorekty = dr.IsNull("RokKorekty") ? (int?)null : int.Parse(dr["RokKorekty"].ToString()); } catch { }
                try { c.miesiacKorekty = dr.IsNull("MiesiacKorekty") ? (int?)null : int.Parse(dr["MiesiacKorekty"].ToString()); } catch { }
                try { c.lp = dr.IsNull("Lp") ? (int?)null : int.Parse(dr["Lp"].ToString()); } catch { }
                try { c.kodCennika = dr.IsNull("KodCennika") ? null : dr["KodCennika"].ToString(); } catch { }
                try { c.nazwaCennika = dr.IsNull("NazwaCennika") ? null : dr["NazwaCennika"].ToString(); } catch { }
                try { c.kodPozycjiCennikowej = dr.IsNull("KodPozycjiCennikowej") ? null : dr["KodPozycjiCennikowej"].ToString(); } catch { }
                try { c.nazwaPozycji1 = dr.IsNull("NazwaPozycji1") ? null : dr["NazwaPozycji1"].ToString(); } catch { }
                try { c.nazwaPozycji2 = dr.IsNull("NazwaPozycji2") ? null : dr["NazwaPozycji2"].ToString(); } catch { }
                try { c.nazwaPozycji3 = dr.IsNull("NazwaPozycji3") ? null : dr["NazwaPozycji3"].ToString(); } catch { }
                try { c.nazwaPozycji4 = dr.IsNull("NazwaPozycji4") ? null : dr["NazwaPozycji4"].ToString(); } catch { }
                try { c.nazwaPozycji5 = dr.IsNull("NazwaPozycji5") ? null : dr["NazwaPozycji5"].ToString(); } catch { }
                try { c.jednostkaMiary = dr.IsNull("JednostkaMiary") ? null : dr["JednostkaMiary"].ToString(); } catch { }
                try { c.ilosc = dr.IsNull("Ilosc") ? (decimal?)null : decimal.Parse(dr["Ilosc"].ToString()); } catch { }
                try { c.cena = dr.IsNull("Cena") ? (decimal?)null : decimal.Parse(dr["Cena"].ToString()); } catch { }
                try { c.nettoWartosc = dr.IsNull("NettoWartosc") ? (decimal?)null : decimal.Parse(dr["NettoWartosc"].ToString()); } catch { }
                try { c.pozVat = dr.IsNull("PozVat") ? null : dr["PozVat"].ToString(); } catch { }
                try { c.vatProcent = dr.IsNull("VatProcent") ? (decimal?)null : decimal.Parse(dr["VatProcent"].ToString()); } catch { }
                try { c.vatWartosc = dr.IsNull("VatWartosc") ? (decimal?)null : decimal.Parse(dr["VatWartosc"].ToString()); } catch { }
                try { c.sWW = dr.IsNull("SWW") ? null : dr["SWW"].ToString(); } catch { }
                try { c.syZak = dr.IsNull("SyZak") ? (int?)null : int.Parse(dr["SyZak"].ToString()); } catch { }
                try { c.syMag = dr.IsNull("SyMag") ? (int?)null : int.Parse(dr["SyMag"].ToString()); } catch { }
                try { c.syMat = dr.IsNull("SyMat") ? null : dr["SyMat"].ToString(); } catch { }
                try { c.wyrCen = dr.IsNull("WyrCen") ? (int?)null : int.Parse(dr["WyrCen"].ToString()); } catch { }
                try { c.oper = dr.IsNull("Oper") ? null : dr["Oper"].ToString(); } catch { }
                try { c.dataCzas = dr.IsNull("DataCzas") ? (DateTime?)null : DateTime.Parse(dr["DataCzas"].ToString()); } catch { }
                return c;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Returns the index of the first row of dt whose five key columns match x, -1 when no row
        /// matches, and -1 when x is null.
        /// </summary>
        public static int SzukajPozWDT(FAKorPoz x, DataTable dt)
        {
            if (x == null)
                return -1;
            int i = 0;
            // Comparison is on string forms, so a null field on x ("" from a null int?) matches a
            // DBNull cell (also ""). x.rejestrKorekt must not be null, because ToString is called
            // on it.
            while (i < dt.Rows.Count &&
                   !(dt.Rows[i]["RejestrKorekt"].ToString() == x.rejestrKorekt.ToString() &&
                     dt.Rows[i]["NrKorekty"].ToString() == x.nrKorekty.ToString() &&
                     dt.Rows[i]["RokKorekty"].ToString() == x.rokKorekty.ToString() &&
                     dt.Rows[i]["MiesiacKorekty"].ToString() == x.miesiacKorekty.ToString() &&
                     dt.Rows[i]["Lp"].ToString() == x.lp.ToString()))
                i++;
            return i == dt.Rows.Count ? -1 : i;
        }

        /// <summary>
        /// Returns the first row whose named column, as a string, equals wartKolumny, converted to
        /// an object. It returns null when no row matches. An unknown column name also leads to
        /// null, because the exception is caught. DBNull cells compare as "".
        /// </summary>
        public static FAKorPoz SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt)
        {
            try
            {
                int i = 0;
                while (i < dt.Rows.Count && dt.Rows[i][nazwaKolumny].ToString() != wartKolumny)
                    i++;
                if (i == dt.Rows.Count)
                    return null;
                return DataRow2FAKorPoz(dt.Rows[i]);
            }
            catch
            {
                return null;
            }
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

        /// <summary>
        /// Loads the lines of one year and month, optionally limited to one register, sorted by
        /// register, year, month, correction number and line. pRejestr must not be null, because
        /// its Length is read.
        /// </summary>
        public static DataSet DajWszystko(string pRejestr, int pRok, int pMies, DataSet ds, string pNazwa = "FAKorPoz")
        {
            string polecSQL = @"select * from FAKorPoz where RokKorekty=@0 and MiesiacKorekty=@1"; 
            
            // "*" selects all registers. Any other value, including "", adds an exact register
            // filter.
            if (pRejestr != "*") 
                polecSQL=polecSQL+@" and RejestrKorekt=@2"; 
            
            polecSQL=polecSQL+" order by RejestrKorekt, RokKorekty, MiesiacKorekty, NrKorekty, Lp";
            // The register is always passed as @2. When the filter is not added, the SQL never
            // references it.
            baza.PolDajDS_DA(polecSQL, pNazwa, ds, pRok, DbType.Int16, 16, pMies, DbType.Int16, 16, pRejestr, DbType.String, pRejestr.Length);
            // The primary key is set on the table named by pNazwa. Callers can load into a table
            // other than FAKorPoz and still use Rows.Find.
            ds.Tables[pNazwa].PrimaryKey = new DataColumn[5] { ds.Tables[pNazwa].Columns["RejestrKorekt"], ds.Tables[pNazwa].Columns["NrKorekty"], ds.Tables[pNazwa].Columns["RokKorekty"], ds.Tables[pNazwa].Columns["MiesiacKorekty"], ds.Tables[pNazwa].Columns["Lp"] };
            return ds;
        }

        /// <summary>
        /// Loads all lines of one correction, identified by every key part except Lp, into the
        /// FAKorPoz table of ds. pRejestrKorekty must not be null.
        /// </summary>
        public static DataSet DajPozycjeKorekty(string pRejestrKorekty, int pNrKorekty, int pRokKorekty,
                                                int pMiesKorekty, DataSet ds)

        {
            baza.PolDajDS_DA("select * from FAKorPoz where rejestrKorekt=@0 and nrKorekty=@1 and rokKorekty=@2 and miesiacKorekty=@3","FAKorPoz",ds, 
                                     pRejestrKorekty, DbType.String, pRejestrKorekty.Length,
                                     pNrKorekty, DbType.Int32, 32,
                                     pRokKorekty, DbType.Int32, 32,
                                     pMiesKorekty, DbType.Int32, 32);

            ds.Tables["FAKorPoz"].PrimaryKey = new DataColumn[5] { ds.Tables["FAKorPoz"].Columns["RejestrKorekt"], 
                                                          ds.Tables["FAKorPoz"].Columns["NrKorekty"], 
                                                          ds.Tables["FAKorPoz"].Columns["RokKorekty"], 
                                                          ds.Tables["FAKorPoz"].Columns["MiesiacKorekty"],
                                                          ds.Tables["FAKorPoz"].Columns["Lp"] 
                                                        };

            return ds;
            
        }

        /// <summary>
        /// Loads correction lines for a year and month range, one payer code and a price list code
        /// range. Each line is joined through its correction header to the corrected invoice's
        /// header and to the invoice line with the same lp.
        /// </summary>
        public static DataSet DajPozycjeWgDatyKorekty(int pRokKorekty, int pMiesOd, int pMiesDo,
                                                string pSySlow, string pSyKthOd, string pSyKthDo,
                                                string pRejestrOd, string pRejestrDo,
                                                string pCennikOd, string pCennikDo,
                                                DataSet ds)
        {
            string polecSQL = "";
            // The register range is applied only when pRejestrOd is non-empty. The range then uses
            // both @8 and @9, so an empty pRejestrDo becomes "" and allows no register above "".
            if (!string.IsNullOrEmpty(pRejestrOd))
                polecSQL = polecSQL + " and kp.RejestrKorekt>=@8 and kp.RejestrKorekt<=@9 ";
            // Each end of the payer range is applied independently. pSyKthOd and pSyKthDo must
            // still be non-null, because their Length is always read.
            if (!string.IsNullOrEmpty(pSyKthOd))
                polecSQL += @" and fn.PlatnikSyKth>=@4 ";
            if (!string.IsNullOrEmpty(pSyKthDo))
                polecSQL += @" and fn.PlatnikSyKth<=@5 ";

            // Nulls are replaced by "" only for the register bounds, because they are the only
            // string arguments allowed to be null here.
            string rejestrOd = pRejestrOd ?? "";
            string rejestrDo = pRejestrDo ?? "";

            // WynikowaIlosc is the correction quantity minus the original invoice quantity. For
            // example, 7 against 10 gives -3. Because the where clause tests fn.PlatnikSySlow,
            // rows without a matching invoice header drop out even though the joins are outer.
            baza.PolDajDS_DA(@"Select kp.*, kp.ilosc-fp.ilosc WynikowaIlosc, fn.WalutaSymbol, fn.WalutaPrzelwZl from FAKorPoz kp
                            left outer join FAKorNag as kn on kn.RejestrKorekt=kp.RejestrKorekt and kn.NrKorekty=kp.NrKorekty and kn.RokKorekty=kp.RokKorekty and kn.MiesiacKorekty=kp.MiesiacKorekty
                            left outer join FAFaktNag as fn on fn.RejestrFaktur=kn.RejestrFaktur and fn.NrFaktury=kn.NrFaktury and fn.RokSprzedazy=kn.RokSprzedazy and fn.MiesiacSprzedazy=kn.MiesiacSprzedazy
                            left outer join FAFaktPoz as fp on fn.RejestrFaktur=fp.RejestrFaktur and fp.NrFaktury=fn.NrFaktury and fp.RokSprzedazy=fn.RokSprzedazy and fp.MiesiacSprzedazy=fn.MiesiacSprzedazy and fp.lp=kp.lp
                            where kp.RokKorekty=@0 and kp.MiesiacKorekty>=@1 and kp.MiesiacKorekty<=@2 and fn.PlatnikSySlow=@3 and 
                                  kp.KodCennika>=@6 and kp.KodCennika<=@7 " + polecSQL,
                "FAKorPoz", ds,
                pRokKorekty, DbType.Int32, 32,
                pMiesOd, DbType.Int32, 32,
                pMiesDo, DbType.Int32, 32,
                pSySlow, DbType.String, pSySlow.Length,
                pSyKthOd, DbType.String, pSyKthOd.Length,
                pSyKthDo, DbType.String, pSyKthDo.Length,
                pCennikOd, DbType.String, pCennikOd.Length,
                pCennikDo, DbType.String, pCennikDo.Length,
                rejestrOd, DbType.String, rejestrOd.Length,
                rejestrDo, DbType.String, rejestrDo.Length);
            return ds;
        }

        /// <summary>
        /// Warehouse goods lines (KodCennika 'MELVONIA') from corrections for one year and month range,
        /// one fp.SyZak, a SyMag range and a KaMa SyGrup range. Tables from the other database are
        /// read through the name pBazaMELVONIA, which is pasted into the SQL text as it stands. The
        /// result table is named FAFaktPoz, so reports can treat it like invoice lines.
        /// </summary>
        public static DataSet DajPozycjeMelvoniaWgDatyKorekty(string pRejestr, int pSyZak, int pSyMagOd, int pSyMagDo,
                                                string pSyMatOd, int pWyrCenOd, string pSyMatDo, int pWyrCenDo,
                                                string pGrupaOd, string pGrupaDo,
                                                string pSySlow, string pSyKth,
                                                int pRokSprzedazy, int pMiesOd, int pMiesDo,
                                                string pBazaMELVONIA, int pMetodaWyceny,
                                                DataSet ds)
        {
            //utworzenie polecenia SQL w zależności od wybranych opcji
            string polecSQL = "";

            // Placeholders are fixed by their position in the argument list below: @0 payer code,
            // @1 payer subcode, @2 and @3 lower item and WyrCen, @4 and @5 upper item and WyrCen,
            // @6 to @8 year and months, @9 SyZak, @10 and @11 SyMag range, @12 and @13 group
            // range, @14 register.
            if (!string.IsNullOrEmpty(pRejestr))
                polecSQL += " and kp.RejestrKorekt=@14 ";

            // The payer filter is added only when pSyKth is non-empty, and then it tests both @0
            // and @1. Both arguments must still be non-null.
            if (!string.IsNullOrEmpty(pSyKth))
                polecSQL = polecSQL + " " +
                           " and fn.PlatnikSySlow=@0 and fn.PlatnikSyKth=@1 ";

            // The bounds compare the pair (SyMat, WyrCen) in lexicographic order. A lower bound of
            // ("A10", 3) keeps ("A10", 3), ("A10", 5) and ("A11", 1), but drops ("A10", 2).
            if (!string.IsNullOrEmpty(pSyMatOd))
                polecSQL = polecSQL + @"and (fp.SyMat>@2 or fp.SyMat=@2 and fp.WyrCen>=@3) ";
            if (!string.IsNullOrEmpty(pSyMatDo))
                polecSQL = polecSQL + @"and (fp.SyMat<@4 or fp.SyMat=@4 and fp.WyrCen<=@5) ";

            string rejestr = pRejestr ?? "";

            // Ilosc is the quantity change (correction minus original). A missing CenaEw falls
            // back to the correction price. An empty currency symbol is read as PLN and a zero
            // rate as 1. The key columns are renamed to the invoice-line names.
            baza.PolDajDS_DA(@"Select fp.SyZak, SZakl.NaZak, fp.SyMag,  SMag.NaMag, KaMa.SyGrup, SGrup.NaGrup,
                                fp.SyMat, fp.WyrCen, kp.NazwaPozycji1, kp.NazwaPozycji2, kp.NazwaPozycji3, kp.NazwaPozycji4, kp.NazwaPozycji5,
                                kp.JednostkaMiary, kp.ilosc-fp.ilosc Ilosc, kp.Cena CenaPoUpuscie, kp.NettoWartosc NettoWartosc, 
                                kp.RejestrKorekt RejestrFaktur, kp.NrKorekty NrFaktury, 
                                kp.RokKorekty RokSprzedazy, kp.MiesiacKorekty MiesiacSprzedazy, kp.lp, 
                                fn.PlatnikSySlow+' '+fn.PlatnikSyKth Kontrahent, fn.PlatnikNaSkrKth KontrahNazwa,
                                coalesce(t.CenaEw, kp.Cena) CenaEw,
                                case when fn.WalutaSymbol='' then 'PLN' else fn.WalutaSymbol end as WalutaSymbol, 
                                convert(decimal(10,4), case when fn.WalutaPrzelwZl=0 then 1 else fn.WalutaPrzelwZl end) as WalutaPrzelwZl, 
                                XWykazWalut.JePrzelicz, fp.KodPozycjiCennikowej
                            from FAKorPoz kp
                            left outer join FAKorNag as kn on kn.RejestrKorekt=kp.RejestrKorekt and kn.NrKorekty=kp.NrKorekty and 
                                                              kn.RokKorekty=kp.RokKorekty and kn.MiesiacKorekty=kp.MiesiacKorekty
                            left outer join FAFaktNag as fn on fn.RejestrFaktur=kn.RejestrFaktur and fn.NrFaktury=kn.NrFaktury and 
                                                               fn.RokSprzedazy=kn.RokSprzedazy and fn.MiesiacSprzedazy=kn.MiesiacSprzedazy
                            left outer join FAFaktPoz as fp on fn.RejestrFaktur=fp.RejestrFaktur and fp.NrFaktury=fn.NrFaktury and 
                                                               fp.RokSprzedazy=fn.RokSprzedazy and fp.MiesiacSprzedazy=fn.MiesiacSprzedazy and 
                                                               fp.lp=kp.lp
                            left outer join " + pBazaMELVONIA + @".dbo.KaMa as kama on kama.SyZak=fp.syzak and kama.symag=fp.symag and 
                                                                                   kama.symat=fp.symat and kama.wyrcen=fp.wyrcen
                            left outer join " + pBazaMELVONIA + @".dbo.SGrup as SGrup on kama.SyGrup=SGrup.SyGrup
                            left outer join " + pBazaMELVONIA + @".dbo.SZakl as SZakl on fp.SyZak=SZakl.SyZak
                            left outer join " + pBazaMELVONIA + @".dbo.SMag as SMag on fp.SyMag=SMag.SyMag
                            left outer join " + pBazaMELVONIA + @".dbo.[Tran] as t on t.SyZak=fp.SyZak and t.SyMag=fp.SyMag and 
                                                                                  t.sydok=substring(fp.KodPozycjiCennikowej,0,3) and 
                                                                                  t.NrDok=convert(int,substring(fp.KodPozycjiCennikowej,3,6)) and 
                                                                                  t.symat=fp.symat and t.wyrcen=fp.wyrcen
                            left outer join XWykazWalut as XWykazWalut 
                                                      on XWykazWalut.SyWaluty=case when fn.WalutaSymbol='' then 'PLN' else fn.WalutaSymbol end
                            where kp.RokKorekty=@6 and kp.MiesiacKorekty>=@7 and kp.MiesiacKorekty<=@8 and 
                                  (kp.ilosc<>fp.Ilosc or kp.nettoWartosc<>0 or kp.vatWartosc<>0) and
                                  fp.SyZak=@9 and fp.SyMag>=@10 and fp.SyMag<=@11 and
                                  fp.KodCennika='MELVONIA'  and kama.SyGrup>=@12 and kama.SyGrup<=@13 " + polecSQL,
                "FAFaktPoz", ds,
                pSySlow, DbType.String, pSySlow.Length,
                pSyKth, DbType.String, pSyKth.Length,
                pSyMatOd, DbType.String, pSyMatOd.Length,
                pWyrCenOd, DbType.Int16, 16,
                pSyMatDo, DbType.String, pSyMatDo.Length,
                pWyrCenDo, DbType.Int16, 16,
                
                pRokSprzedazy, DbType.Int32, 32,
                pMiesOd, DbType.Int32, 32,
                pMiesDo, DbType.Int32, 32,
                pSyZak, DbType.Int32, 32,
                pSyMagOd, DbType.Int32, 32,
                pSyMagDo, DbType.Int32, 32,
                pGrupaOd, DbType.String, pGrupaOd.Length,
                pGrupaDo, DbType.String, pGrupaDo.Length,
                rejestr, DbType.String, rejestr.Length);
            return ds;
        }

        public static DataSet DajPozycjeMelvoniaWgDatyKorektyRodzAsort(string pRejestr, int pSyZak, int pSyMagOd, int pSyMagDo,
                                                string pSyMatOd, int pWyrCenOd, string pSyMatDo, int pWyrCenDo,
                                                string pRodzAsortOd, string pRodzAsortDo,
                                                string pSySlow, string pSyKth,
                                                int pRokSprzedazy, int pMiesOd, int pMiesDo,
                                                string pBazaMELVONIA, int pMetodaWyceny,
                                                DataSet ds)
        {
            //utworzenie polecenia SQL w zależności od wybranych opcji
            string polecSQL = "";

            // The placeholder positions are the same as in the stock-group variant, with @12 and
            // @13 now holding the assortment type bounds.
            if (!string.IsNullOrEmpty(pRejestr))
                polecSQL = polecSQL + " and kp.RejestrKorekt=@14 ";

            if (!string.IsNullOrEmpty(pSyKth))
                polecSQL = polecSQL + " " +
                           " and fn.PlatnikSySlow=@0 and fn.PlatnikSyKth=@1 ";

            // The pair (SyMat, WyrCen) is compared lexicographically, as in the stock-group
            // variant.
            if (!string.IsNullOrEmpty(pSyMatOd))
                polecSQL = polecSQL + @"and (fp.SyMat>@2 or fp.SyMat=@2 and fp.WyrCen>=@3) ";
            if (!string.IsNullOrEmpty(pSyMatDo))
                polecSQL = polecSQL + @"and (fp.SyMat<@4 or fp.SyMat=@4 and fp.WyrCen<=@5) ";

            string rejestr = pRejestr ?? "";

            // kaim joins on item and WyrCen only, with no SyZak or SyMag. The where test on
            // kaim.RoAs drops lines with no KaIm row.
            baza.PolDajDS_DA(@"Select fp.SyZak, SZakl.NaZak, fp.SyMag,  SMag.NaMag, KaMa.SyGrup, SGrup.NaGrup,
                                fp.SyMat, fp.WyrCen, kp.NazwaPozycji1, kp.NazwaPozycji2, kp.NazwaPozycji3, kp.NazwaPozycji4, kp.NazwaPozycji5,
                                kp.JednostkaMiary, kp.ilosc-fp.ilosc Ilosc, kp.Cena CenaPoUpuscie, kp.NettoWartosc NettoWartosc, 
                                kp.RejestrKorekt RejestrFaktur, kp.NrKorekty NrFaktury, 
                                kp.RokKorekty RokSprzedazy, kp.MiesiacKorekty MiesiacSprzedazy, kp.lp, 
                                fn.PlatnikSySlow+' '+fn.PlatnikSyKth Kontrahent, fn.PlatnikNaSkrKth KontrahNazwa,
                                coalesce(t.CenaEw, kp.Cena) CenaEw,
                                case when fn.WalutaSymbol='' then 'PLN' else fn.WalutaSymbol end as WalutaSymbol, 
                                convert(decimal(10,4), case when fn.WalutaPrzelwZl=0 then 1 else fn.WalutaPrzelwZl end) as WalutaPrzelwZl, 
                                XWykazWalut.JePrzelicz, fp.KodPozycjiCennikowej,
                                kaim.RoAs, sroas.NaRoAs
                            from FAKorPoz kp
                            left outer join FAKorNag as kn on kn.RejestrKorekt=kp.RejestrKorekt and kn.NrKorekty=kp.NrKorekty and 
                                                              kn.RokKorekty=kp.RokKorekty and kn.MiesiacKorekty=kp.MiesiacKorekty
                            left outer join FAFaktNag as fn on fn.RejestrFaktur=kn.RejestrFaktur and fn.NrFaktury=kn.NrFaktury and 
                                                               fn.RokSprzedazy=kn.RokSprzedazy and fn.MiesiacSprzedazy=kn.MiesiacSprzedazy
                            left outer join FAFaktPoz as fp on fn.RejestrFaktur=fp.RejestrFaktur and fp.NrFaktury=fn.NrFaktury and 
                                                               fp.RokSprzedazy=fn.RokSprzedazy and fp.MiesiacSprzedazy=fn.MiesiacSprzedazy and 
                                                               fp.lp=kp.lp
                            left outer join " + pBazaMELVONIA + @".dbo.KaMa as kama on kama.SyZak=fp.syzak and kama.symag=fp.symag and 
                                                                                   kama.symat=fp.symat and kama.wyrcen=fp.wyrcen
                            left outer join " + pBazaMELVONIA + @".dbo.SGrup as SGrup on kama.SyGrup=SGrup.SyGrup
                            left outer join " + pBazaMELVONIA + @".dbo.SZakl as SZakl on fp.SyZak=SZakl.SyZak
                            left outer join " + pBazaMELVONIA + @".dbo.SMag as SMag on fp.SyMag=SMag.SyMag
                            left outer join " + pBazaMELVONIA + @".dbo.KaIm as kaim on kaim.symat=fp.symat and kaim.wyrcen=fp.wyrcen
                            left outer join " + pBazaMELVONIA + @".dbo.SRoAs as sroas on kaim.roas=sroas.roas
                            left outer join " + pBazaMELVONIA + @".dbo.[Tran] as t on t.SyZak=fp.SyZak and t.SyMag=fp.SyMag and 
                                                                                  t.sydok=substring(fp.KodPozycjiCennikowej,0,3) and 
                                                                                  t.NrDok=convert(int,substring(fp.KodPozycjiCennikowej,3,6)) and 
                                                                                  t.symat=fp.symat and t.wyrcen=fp.wyrcen
                            left outer join XWykazWalut as XWykazWalut 
                                                      on XWykazWalut.SyWaluty=case when fn.WalutaSymbol='' then 'PLN' else fn.WalutaSymbol end
                            where kp.RokKorekty=@6 and kp.MiesiacKorekty>=@7 and kp.MiesiacKorekty<=@8 and 
                                  (kp.ilosc<>fp.Ilosc or kp.nettoWartosc<>0 or kp.vatWartosc<>0) and
                                  fp.SyZak=@9 and fp.SyMag>=@10 and fp.SyMag<=@11 and
                                  fp.KodCennika='MELVONIA'  and kaim.RoAs>=@12 and kaim.RoAs<=@13 " + polecSQL,
                "FAFaktPoz", ds,
                pSySlow, DbType.String, pSySlow.Length,
                pSyKth, DbType.String, pSyKth.Length,
                pSyMatOd, DbType.String, pSyMatOd.Length,
                pWyrCenOd, DbType.Int16, 16,
                pSyMatDo, DbType.String, pSyMatDo.Length,
                pWyrCenDo, DbType.Int16, 16,
                
                pRokSprzedazy, DbType.Int32, 32,
                pMiesOd, DbType.Int32, 32,
                pMiesDo, DbType.Int32, 32,
                pSyZak, DbType.Int32, 32,
                pSyMagOd, DbType.Int32, 32,
                pSyMagDo, DbType.Int32, 32,
                pRodzAsortOd, DbType.String, pRodzAsortOd.Length,
                pRodzAsortDo, DbType.String, pRodzAsortDo.Length,
                rejestr, DbType.String, rejestr.Length);
            return ds;
        }

        /// <summary>
        /// Returns net and VAT totals converted by currency, one row per year, month and register,
        /// in a table named SumyRejestrMiesiac. The register range is inclusive at both ends.
        /// </summary>
        public static DataSet DajSumySprzedazyWgMiesiecy(string pRejestrOd, string pRejestrDo,
                                                int pRokSprzedazy, int pMiesOd, int pMiesDo, DataSet ds)
        {
            // Each amount is multiplied by the invoice's exchange rate, with 0 read as 1, and
            // divided by the currency's JePrzelicz. For example, a net 100 at rate 4.25 with
            // JePrzelicz 1 adds 425. Nazwa is always "".
            baza.PolDajDS_DA(@"Select 
                                sum(kp.NettoWartosc * (case when fn.WalutaPrzelWZl=0 then 1 else fn.WalutaPrzelWZl end) / XWW.JePrzelicz) as Netto, 
                                sum(kp.VatWartosc * (case when fn.WalutaPrzelWZl=0 then 1 else fn.WalutaPrzelWZl end) / XWW.JePrzelicz) as VAT, 
                                kp.RokKorekty as Rok, 
                                kp.MiesiacKorekty as Miesiac,
                                kp.RejestrKorekt as Rejestr, '' as Nazwa
                            from FAKorPoz kp
                            left outer join FAKorNag as kn on kn.RejestrKorekt=kp.RejestrKorekt and kn.NrKorekty=kp.NrKorekty and 
                                                              kn.RokKorekty=kp.RokKorekty and kn.MiesiacKorekty=kp.MiesiacKorekty
                            left outer join FAFaktNag as fn on fn.RejestrFaktur=kn.RejestrFaktur and fn.NrFaktury=kn.NrFaktury and 
                                                               fn.RokSprzedazy=kn.RokSprzedazy and fn.MiesiacSprzedazy=kn.MiesiacSprzedazy
                            left outer join XWykazWalut as XWW on XWW.SyWaluty=case when fn.WalutaSymbol='' then 'PLN' else fn.WalutaSymbol end
                            where kp.RokKorekty=@0 and kp.MiesiacKorekty>=@1 and kp.MiesiacKorekty<=@2 and 
                                  kp.RejestrKorekt>=@3 and kp.RejestrKorekt<=@4
                            group by kp.RokKorekty, kp.MiesiacKorekty, kp.RejestrKorekt", "SumyRejestrMiesiac", ds,
                pRokSprzedazy, DbType.Int32, 32,
                pMiesOd, DbType.Int32, 32,
                pMiesDo, DbType.Int32, 32,
                pRejestrOd, DbType.String, pRejestrOd.Length,
                pRejestrDo, DbType.String, pRejestrDo.Length);
            return ds;
        }

    }
}
