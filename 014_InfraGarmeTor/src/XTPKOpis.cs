/*
 * Reads and writes the chart-of-accounts table XTPKOpis, where each row is keyed by period
 * (OkresO) and account code (Konto). An instance mirrors one row: Dopisz inserts it, Modyfikuj
 * rewrites it by key, Usun stamps the current operator and then deletes it, and DataRow2XTPKOpis
 * or DajObiekt rebuild one from a query result. Static readers return DataSets, typed arrays or
 * scalars, many of them about settlement accounts (RodzRozrach 'R') and the dictionaries (SySlow)
 * and analytic symbols linked to them. All database work goes through the static baza and upr, so
 * SetBaza and SetUprawnienia must run before any other member touches the database. String helpers
 * split account codes on a delimiter, skip delimiters inside an opening/closing bracket pair, and
 * derive the parent, the top-level segment and the level from that.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Infra.Bazy;
using Infra.Formy;
using Infra.Standardy;
using Infra.Bezpieczenstwo;
using Infra.GarmeTor.KontrolkaKonto;

namespace Infra.GarmeTor
{
    [InitDb]
    [InitUpr]
    public class XTPKOpis : IKlasaDziedzinowa
    {
        /// <summary>
        /// Account code. Together with okresO it is the row key used by Modyfikuj, Usun and the
        /// lookups, so the two must already hold the key of an existing row before those calls.
        /// </summary>
        public string konto = "";
        public string nzKonta = "";
        public string nzPelnaKonta = "";
        public string kontoParent = "";
        /// <summary>
        /// Dictionary symbol. Dopisz and Modyfikuj store an empty value as database NULL, and
        /// DataSet2XTPKOpisSkrot_ProstaKopia maps that NULL back to null rather than to an empty
        /// string.
        /// </summary>
        public string sySlow = "";
        /// <summary>
        /// Analytic symbol. It is stored in the database column Analityka, which is why the SELECTs
        /// alias that column as syAnal and DataRow2XTPKOpis accepts either name.
        /// </summary>
        public string syAnal = "";
        public int okresO;
        public int poziom;
        public string tpKonta = "";
        public string rdKonta = "";
        public string stronaSalda = "";
        /// <summary>
        /// Row status. Queries here filter on it as &lt;=0, &gt;=0, -1, {-1,0} and =2, so a new
        /// value changes which readers return the row.
        /// </summary>
        public int statusDopisaniaInt;
        public bool ksiegowalny;
        /// <summary>
        /// Single-character codes such as this one are written as fixed-length one-character
        /// parameters. DataRow2XTPKOpis fills them from the first character of the column text, so
        /// an empty column leaves the default '\0'.
        /// </summary>
        public char typsalda;
        public char jakieSaldo;
        public bool walutowe;
        public char kartotekaRozr;
        public bool rozrachunkowe;
        public char rodzRozrach;
        public bool blokada;
        public string komentarz512 = "";
        public string operZaloz = "";
        /// <summary>
        /// The audit timestamps start from a fixed value parsed from a constant string by
        /// Convert.ToDateTime, and keep it until a row or the constructor overwrites them.
        /// </summary>
        public DateTime dataCzasZaloz = Convert.ToDateTime("1-1-1753");
        public string oper = "";
        public DateTime dataCzas = Convert.ToDateTime("1-1-1753");

        /// <summary>
        /// Shared by every instance and static method. It stays null until SetBaza is called, and
        /// any database member used before that throws NullReferenceException.
        /// </summary>
        static DostepBd baza;
        /// <summary>
        /// Shared permissions object, set by SetUprawnienia. Usun reads its Login, and the
        /// account-validation helpers pass it to KontrolkaKonto.
        /// </summary>
        static Uprawnienia upr;

        /// <summary>
        /// Deletes this row. It first writes the current login and time into the row through
        /// Modyfikuj, so the stored row carries who removed it and when at the moment of deletion.
        /// Returns true, or rethrows the database error.
        /// </summary>
        public bool Usun()
        {
            baza.OtworzPolaczenie();
            // The returned flag decides who owns the transaction. Only when OtworzTransakcje
            // returned true does this method commit or roll back and close the connection.
            // Otherwise, ending the transaction is left to the code that started it.
            bool ckt = baza.OtworzTransakcje();
            this.oper = upr.Login;
            this.dataCzas = DateTime.Now;
            try
            {
                // Modyfikuj matches the row by the current okresO and konto, so these must not
                // have been changed on the object since it was loaded. Otherwise the audit update
                // and the delete would hit a different row or none.
                this.Modyfikuj();
                baza.PolBezW("delete from XTPKOpis where OkresO=@0 and Konto=@1 ", this.okresO, DbType.Int16, 2, this.konto, DbType.AnsiString, this.konto.Length);
                if (ckt)
                {
                    baza.ZamknijTransakcje(true);
                    baza.ZamknijPolaczenie();
                }
            }
            catch (Exception)
            {
                // On any failure inside the try, the transaction this call owns is rolled back
                // before the exception is rethrown unchanged to the caller.
                if (ckt)
                {
                    baza.ZamknijTransakcje(false);
                    baza.ZamknijPolaczenie();
                }
                throw;
            }
            return true;
        }

        #region XTPKOpis(...)

        /// <summary>
        /// Builds an object from every column value. Nothing is validated, and any null string
        /// passed here makes the .Length calls in Dopisz and Modyfikuj throw.
        /// </summary>
        public XTPKOpis(int okresO, int poziom, string konto, string nzKonta, string nzPelnaKonta,
                        string kontoParent, string sySlow, string syAnal,
                        int statusDopisaniaInt, bool ksiegowalny, string tpKonta, string rdKonta,
                        string stronaSalda, char typsalda, char jakieSaldo, bool walutowe, char kartotekaRozr,
                        bool rozrachunkowe, char rodzRozrach, bool blokada, string komentarz512, string operZaloz,
                        DateTime dataCzasZaloz, string oper, DateTime dataCzas)
        {
            this.okresO = okresO;
            this.poziom = poziom;
            this.konto = konto;
            this.nzKonta = nzKonta;
            this.nzPelnaKonta = nzPelnaKonta;
            this.kontoParent = kontoParent;
            this.sySlow = sySlow;
            this.syAnal = syAnal;
            this.statusDopisaniaInt = statusDopisaniaInt;
            this.ksiegowalny = ksiegowalny;
            this.tpKonta = tpKonta;
            this.rdKonta = rdKonta;
            this.stronaSalda = stronaSalda;
            this.typsalda = typsalda;
            this.jakieSaldo = jakieSaldo;
            this.walutowe = walutowe;
            this.kartotekaRozr = kartotekaRozr;
            this.rozrachunkowe = rozrachunkowe;
            this.rodzRozrach = rodzRozrach;
            this.blokada = blokada;
            this.komentarz512 = komentarz512;
            this.operZaloz = operZaloz;
            this.dataCzasZaloz = dataCzasZaloz;
            this.oper = oper;
            this.dataCzas = dataCzas;
        }
        #endregion

        #region XTPKOpis()
        /// <summary>
        /// Leaves every string field as "" and the numbers at zero, which is the state
        /// DataRow2XTPKOpis starts from before copying columns.
        /// </summary>
        public XTPKOpis()
        {
        }
        #endregion

        /// <summary>
        /// Exposes syAnal under the database column name Analityka.
        /// </summary>
        public string Analityka
        {
            set { syAnal = value; }
            get { return syAnal; }
        }

        /// <summary>
        /// Computed in the database for the current okresO and konto by the scalar function
        /// dbo.PoziomRKonta, so each read costs one round trip.
        /// </summary>
        public int PoziomR
        {
            get
            {
                String sql = "select dbo.PoziomRKonta(@0, @1)";
                return baza.PolDajInt(sql, this.okresO, DbType.Int32, 4, this.konto, DbType.AnsiString, this.konto.Length);
            }
        }

        /// <summary>
        /// True only when exactly one account in the period has kontoParent as its parent. Zero
        /// children or two or more give false.
        /// </summary>
        public static bool CzyKontoZSySlowMoznaModyfikowac(string kontoParent, int okresO)
        {
            string sql = "select count(*) from XTPKOpis where kontoParent=@0 and OkresO=@1";
            return (baza.PolDajInt(sql, kontoParent, DbType.String, kontoParent.Length, okresO, DbType.Int32, 4) == 1);
        }

        /// <summary>
        /// Returns the stored Poziom of one account, or -1 when the period has no such account.
        /// GetInt16 requires the column to come back as a 16-bit integer.
        /// </summary>
        public static Int16 DajPoziom(int okresO, string konto)
        {
            string sql = @"SELECT	Poziom
                           FROM		XTPKOpis
                           WHERE	OkresO = @0
		                            AND	Konto = @1";
            Int16 rv = -1;
            using (IDataReader reader = baza.PolDajDataReader(sql, okresO, DbType.Int32, 4, konto, DbType.AnsiString, konto.Length))
            {
                if (reader.Read())
                {
                    rv = reader.GetInt16(0);
                }
            }
            return rv;
        }
        
        /// <summary>
        /// Returns the StronaSalda text of one account, or null when it does not exist.
        /// </summary>
        public static string DajStroneSalda(int okresO, string konto)
        {
            string sql = @"SELECT	StronaSalda
                           FROM		XTPKOpis
                           WHERE	OkresO = @0
		                            AND	Konto = @1";
            string rv = null;
            using (IDataReader reader = baza.PolDajDataReader(sql, okresO, DbType.Int32, 4, konto, DbType.AnsiString, konto.Length))
            {
                if (reader.Read())
                {
                    rv = reader.GetString(0);
                }
            }
            return rv;
        }

        /// <summary>
        /// Returns the JakieSaldo text, or null when the account is missing. The column is read as
        /// a string here, while the instance field holds only its first character.
        /// </summary>
        public static string DajJakieSaldo(int okresO, string konto)
        {
            string sql = @"SELECT	JakieSaldo
                           FROM		XTPKOpis
                           WHERE	OkresO = @0
		                            AND	Konto = @1";
            string rv = null;
            using (IDataReader reader = baza.PolDajDataReader(sql, okresO, DbType.Int32, 4, konto, DbType.AnsiString, konto.Length))
            {
                if (reader.Read())
                {
                    rv = reader.GetString(0);
                }
            }
            return rv;
        }

        /// <summary>
        /// Returns the first character of RodzRozrach, or null when the account is missing. An
        /// empty stored value makes the indexer throw.
        /// </summary>
        public static char? DajRodzRozrach(int okresO, string konto)
        {
            string sql = @"SELECT	RodzRozrach
                           FROM		XTPKOpis
                           WHERE	OkresO = @0
		                            AND	Konto = @1";
            char? rv = null;
            using (IDataReader reader = baza.PolDajDataReader(sql, okresO, DbType.Int32, 4, konto, DbType.AnsiString, konto.Length))
            {
                if (reader.Read())
                {
                    rv = reader.GetString(0)[0];
                }
            }
            return rv;
        }
        
        /// <summary>
        /// Lists the account codes of one period in the order the database returns them. Returns an
        /// empty array when the period has none.
        /// </summary>
        public static string[] DajWszystkieKonta(int okresO)
        {
            string sql = @"SELECT    Konto
                            FROM    XTPKOpis
                            WHERE   OkresO = @0";
            List<string> rv = new List<string>();
            using (IDataReader reader = baza.PolDajDataReader(sql, okresO, DbType.Int16, 2))
            {
                while (reader.Read())
                {
                    rv.Add(reader.GetString(0));
                }
            }
            return rv.ToArray();
        }

        /// <summary>
        /// The following Skrot readers share one 15-column SELECT and differ only in their WHERE
        /// clause. JestKomentarz is computed as a bit that is 1 when Komentarz512 is neither NULL
        /// nor empty, so the long comment text is not transferred.
        /// </summary>
        public static XTPKOpisSkrot[] DajWszystkoZPoziomuSkrot(int okresO, int poziom)
        {
            string sql = @"SELECT	Konto, NzKonta, Ksiegowalny, Poziom, StronaSalda, JakieSaldo, SySlow, Analityka, StatusDopisaniaInt, TpKonta, RdKonta, Walutowe, Rozrachunkowe, RodzRozrach, CASE WHEN Komentarz512 IS NOT NULL AND Komentarz512 <> '' THEN CAST(1 AS BIT) ELSE CAST(0 AS BIT) END AS JestKomentarz
                           FROM		XTPKOpis
                           WHERE	OkresO = @0
                                AND Poziom = @1";
            XTPKOpisSkrot[] rv;
            using (IDataReader reader = baza.PolDajDataReader(sql, okresO, DbType.Int16, 2, poziom, DbType.Int16, 2))
            {
                // The reader is consumed completely inside the using block, before it is disposed.
                rv = DataSet2XTPKOpisSkrot_ProstaKopia(reader);
            }
            return rv;
        }
        
        public static XTPKOpisSkrot[] DajWszystkoSkrot(int okresO)
        {
            string sql = @"SELECT	Konto, NzKonta, Ksiegowalny, Poziom, StronaSalda, JakieSaldo, SySlow, Analityka, StatusDopisaniaInt, TpKonta, RdKonta, Walutowe, Rozrachunkowe, RodzRozrach, CASE WHEN Komentarz512 IS NOT NULL AND Komentarz512 <> '' THEN CAST(1 AS BIT) ELSE CAST(0 AS BIT) END AS JestKomentarz
                           FROM		XTPKOpis
                           WHERE	OkresO = @0";
            XTPKOpisSkrot[] rv;
            using (IDataReader reader = baza.PolDajDataReader(sql, okresO, DbType.Int16, 2))
            {
                rv = DataSet2XTPKOpisSkrot_ProstaKopia(reader);
            }
            return rv;
        }

        /// <summary>
        /// Keeps only rows whose StatusDopisaniaInt is -1 or 0.
        /// </summary>
        public static XTPKOpisSkrot[] DajWszystkoSkrotStatus0iMinus1(int okresO)
        {
            string sql = @"SELECT	Konto, NzKonta, Ksiegowalny, Poziom, StronaSalda, JakieSaldo, SySlow, Analityka, StatusDopisaniaInt, TpKonta, RdKonta, Walutowe, Rozrachunkowe, RodzRozrach, CASE WHEN Komentarz512 IS NOT NULL AND Komentarz512 <> '' THEN CAST(1 AS BIT) ELSE CAST(0 AS BIT) END AS JestKomentarz
                           FROM		XTPKOpis
                           WHERE	OkresO = @0
                                    AND StatusDopisaniaInt IN (-1, 0)";
            XTPKOpisSkrot[] rv;
            using (IDataReader reader = baza.PolDajDataReader(sql, okresO, DbType.Int16, 2))
            {
                rv = DataSet2XTPKOpisSkrot_ProstaKopia(reader);
            }
            return rv;
        }
        
       
        /// <summary>
        /// Keeps every status except -1, including positive ones such as 2.
        /// </summary>
        public static XTPKOpisSkrot[] DajWszystkoSkrotStatusNieMinusJeden(int okresO)
        {
            string sql = @"SELECT	Konto, NzKonta, Ksiegowalny, Poziom, StronaSalda, JakieSaldo, SySlow, Analityka, StatusDopisaniaInt, TpKonta, RdKonta, Walutowe, Rozrachunkowe, RodzRozrach, CASE WHEN Komentarz512 IS NOT NULL AND Komentarz512 <> '' THEN CAST(1 AS BIT) ELSE CAST(0 AS BIT) END AS JestKomentarz
                           FROM		XTPKOpis
                           WHERE	OkresO = @0
                                    AND StatusDopisaniaInt <> -1";
            XTPKOpisSkrot[] rv;
            using (IDataReader reader = baza.PolDajDataReader(sql, okresO, DbType.Int16, 2))
            {
                rv = DataSet2XTPKOpisSkrot_ProstaKopia(reader);
            }
            return rv;
        }

        /// <summary>
        /// Fills table tabela of ds with three unioned sets: a literal default row built with the
        /// period number inlined as text, non-postable settlement accounts of type 'R' with status
        /// &gt;=0, and the non-settlement parents of postable 'R' settlement accounts. UNION
        /// removes duplicate rows, so a parent reached through several children appears once.
        /// </summary>
        public static DataSet DajKontaZarzRozrachParRozlicz(int okresO, DataSet ds, string tabela)
        {
            baza.PolDajDS_DA("select " + okresO.ToString() + @" OkresO, 'domyślne' Konto, 'Reguła domyślna dla wszystkich kont' NzPelnaKonta, 'Konto domyślne' NzKonta
union
select tpk1.OkresO, tpk1.Konto, tpk1.NzPelnaKonta, tpk1.NzKonta 
	from XTPKOpis tpk1
	where tpk1.Rozrachunkowe=1 and tpk1.RodzRozrach='R' and tpk1.StatusDopisaniaInt>=0 and tpk1.Ksiegowalny=0 and tpk1.OkresO=@0
union select tpkParent.OkresO, tpkParent.Konto, tpkParent.NzPelnaKonta, tpkParent.NzKonta from XTPKOpis tpk2, XTPKOpis tpkParent 
	where tpk2.Konto<>tpkParent.KontoParent and tpk2.OkresO=tpkParent.OkresO and tpkParent.Konto=tpk2.KontoParent and tpk2.Rozrachunkowe=1 and tpk2.RodzRozrach='R' and tpk2.StatusDopisaniaInt>=0 and tpk2.Ksiegowalny=1 and tpkParent.Rozrachunkowe=0 and tpk2.OkresO=@1", tabela, ds
                 , okresO, DbType.Int32, 4, okresO, DbType.Int32, 4);
            return ds;
        }

        /// <summary>
        /// Lists the distinct dictionaries linked to postable 'R' settlement accounts whose code
        /// starts with konto. With domyslnyRowAdd set, a literal default row is unioned in front of
        /// them.
        /// </summary>
        public static DataSet DajSySlowZarzRozrachParRozlicz(int okresO, string konto, DataSet ds, string tabela, bool domyslnyRowAdd)
        {
            // A plain text prefix match: for konto "20", accounts "20-1" and "201" both qualify.
            string kontoLike = konto + "%";
            baza.PolDajDS_DA((domyslnyRowAdd ? @"select 'domyślna' SySlow, 'domyślna' NzSlow union " : "") + @"select distinct nag.SySlow, nag.NzSlow
from XNagObEw nag, XTPKOpis tpk
where tpk.Rozrachunkowe=1 and tpk.RodzRozrach='R' and tpk.Ksiegowalny=1 and tpk.Konto like @1 and tpk.SySlow=nag.SySlow and tpk.OkresO=@0"
                , tabela, ds, okresO, DbType.Int32, 4, kontoLike, DbType.String, kontoLike.Length);
            return ds;
        }

        /// <summary>
        /// Fills the table that dt belongs to, using dt.TableName inside dt.DataSet. dt must
        /// therefore already sit in a DataSet, or the call gets a null DataSet.
        /// </summary>
        public static DataSet DajSySlowUzgadnianieRozrach(int okresO, DataTable dt)
        {
            baza.PolDajDS_DA(@"
SELECT DISTINCT nag.SySlow, nag.NzSlow
FROM	XTPKOpis tpk
INNER JOIN XNagObEw nag
	ON	tpk.SySlow = nag.SySlow
WHERE	tpk.Rozrachunkowe = 1
	AND	tpk.RodzRozrach = 'R'
	AND	tpk.Ksiegowalny = 1
	AND	tpk.OkresO = @0", dt.TableName, dt.DataSet, okresO, DbType.Int32, 4);
            return dt.DataSet;
        }

        /// <summary>
        /// Lists the analytic symbols of postable 'R' settlement accounts for one dictionary, each
        /// with a display name picked by the dictionary category in XNagObEw.
        /// </summary>
        public static DataSet DajAnalitykiUzgadnianieRozrach(int okresO, string sySlow, DataTable dt)
        {
            string sql = @"select distinct 
	tpk.SySlow, 
	tpk.Analityka, 
	case (ob.Kategoria) 
		when 'K' then
			(select top (1) case LEN(NaSkrKth) when 0 then NaKth1 + ' '+ NaKth2 else NaSkrKth end
			from XSlKth where SyKth=tpk.Analityka and SySlow = tpk.SySlow) 
		when 'O' then
			(select top (1) case LEN(NazwaSkr) when 0 then Nazwisko + ' ' + Imie1 else NazwaSkr end
			from XKOP where NrEwid=tpk.Analityka and SySlow = tpk.SySlow) 
		when 'I' then
			(select top (1) case LEN(NazwaSkr) when 0 then NzPelna else NazwaSkr end
			from XSlAnal where SyAnal=tpk.Analityka and SySlow = tpk.SySlow) 
		when 'X' then 
			case tpk.SySlow
				when 'XKP' then 
					(select top (1) case LEN(NazwaSkr) when 0 then Nazwisko + ' ' + Imie1 else NazwaSkr end
					from XKOP where NrEwid=tpk.Analityka and SySlow = tpk.SySlow) 
				when 'XUS' then
					(select top (1) case LEN(NazwaSkr) when 0 then NzUS1 + ' ' + NzUS2 else NazwaSkr end
					from XSlUS where NrUS=tpk.Analityka) 
			end
		else case LEN(tpk.NzKonta) when 0 then tpk.NzPelnaKonta else tpk.NzKonta end 
	end as Nazwa
from	XTPKOpis as tpk
left outer join XNagObEw ob
	on	tpk.SySlow = ob.SySlow
where 
		tpk.OkresO = @0
	and tpk.SySlow = @1
	and tpk.Rozrachunkowe=1
	and tpk.RodzRozrach='R' 
	and tpk.Ksiegowalny=1
	and tpk.StatusDopisaniaInt>=0
order by tpk.Analityka";
            baza.PolDajDS_DA(sql, dt.TableName, dt.DataSet, okresO, DbType.Int32, 4, sySlow, DbType.AnsiString, sySlow.Length);
            return dt.DataSet;
        }
        
        /// <summary>
        /// Builds the same list as DajAnalitykiUzgadnianieRozrach as Kontrahent objects, with tax
        /// number, short name, full name and a composed address.
        /// </summary>
        public static Infra.Standardy.KatalogKth.Kontrahent[] DajAnalitykiUzgadnianieRozrachJakoKontrahent(int okresO, string sySlow)
        {
            // Every output column is wrapped in COALESCE(..., ''), so the GetString calls below
            // never meet a NULL. A missing lookup row becomes an empty string instead.
            string sql = @"select distinct 
	tpk.SySlow, 
	tpk.Analityka,
	COALESCE(case (ob.Kategoria) 
		when 'K' then
			(select top (1) NIPKlucz
			from XSlKth where SyKth=tpk.Analityka and SySlow = tpk.SySlow) 
		when 'O' then
			(select top (1) REPLACE(NIP, '-', '') AS NIP
			from XKOP where NrEwid=tpk.Analityka and SySlow = tpk.SySlow) 
		when 'I' then
			''
		when 'X' then 
			case tpk.SySlow
				when 'XKP' then 
					(select top (1) REPLACE(NIP, '-', '') AS NIP
					 from XKOP where NrEwid=tpk.Analityka and SySlow = tpk.SySlow) 
				when 'XUS' then
					''
			end
		else ''
	end, '') as NIP,
	COALESCE(case (ob.Kategoria) 
		when 'K' then
			(select top (1) case LEN(NaSkrKth) when 0 then NaKth1 + ' '+ NaKth2 else NaSkrKth end
			from XSlKth where SyKth=tpk.Analityka and SySlow = tpk.SySlow) 
		when 'O' then
			(select top (1) case LEN(NazwaSkr) when 0 then Nazwisko + ' ' + Imie1 else NazwaSkr end
			from XKOP where NrEwid=tpk.Analityka and SySlow = tpk.SySlow) 
		when 'I' then
			(select top (1) case LEN(NazwaSkr) when 0 then NzPelna else NazwaSkr end
			from XSlAnal where SyAnal=tpk.Analityka and SySlow = tpk.SySlow) 
		when 'X' then 
			case tpk.SySlow
				when 'XKP' then 
					(select top (1) case LEN(NazwaSkr) when 0 then Nazwisko + ' ' + Imie1 else NazwaSkr end
					from XKOP where NrEwid=tpk.Analityka and SySlow = tpk.SySlow) 
				when 'XUS' then
					(select top (1) case LEN(NazwaSkr) when 0 then NzUS1 + ' ' + NzUS2 else NazwaSkr end
					from XSlUS where NrUS=tpk.Analityka) 
			end
		else case LEN(tpk.NzKonta) when 0 then tpk.NzPelnaKonta else tpk.NzKonta end 
	end, '') as Nazwa,
	COALESCE(case (ob.Kategoria) 
		when 'K' then
			(select top (1) LTRIM(RTRIM(NaKth1 + ' ' + NaKth2 + ' ' + NaKth3 + ' ' + NaKth4 + ' ' + NaKth5 + ' ' + NaKth6)) AS NaPelnaKth
			from XSlKth where SyKth=tpk.Analityka and SySlow = tpk.SySlow) 
		when 'O' then
			(select top (1) LTRIM(RTRIM(Nazwisko + ' ' + Imie1 + ' ' + Imie2)) AS NaPelnaKth
			from XKOP where NrEwid=tpk.Analityka and SySlow = tpk.SySlow) 
		when 'I' then
			(select top (1) case LEN(NzPelna) when 0 then NazwaSkr else NzPelna end
			from XSlAnal where SyAnal=tpk.Analityka and SySlow = tpk.SySlow) 
		when 'X' then 
			case tpk.SySlow
				when 'XKP' then 
					(select top (1) LTRIM(RTRIM(Nazwisko + ' ' + Imie1 + ' ' + Imie2)) AS NaPelnaKth
					from XKOP where NrEwid=tpk.Analityka and SySlow = tpk.SySlow) 
				when 'XUS' then
					(select top (1) LTRIM(RTRIM(NzUS1 + ' ' + NzUS2)) AS NaPelnaKth
					from XSlUS where NrUS=tpk.Analityka) 
			end
		else case LEN(tpk.NzKonta) when 0 then tpk.NzPelnaKonta else tpk.NzKonta end 
	end, '') as NazwaPelna,
	COALESCE(case (ob.Kategoria) 
		when 'K' then
			(select top (1) kth.kodPoczt + ' ' + (CASE WHEN kthPoczta.NMiasta IS NOT NULL AND kthPoczta.NMiasta = '' THEN COALESCE(kthMiasto.NMiasta, '') ELSE COALESCE(kthPoczta.NMiasta, '') END) + ', '
					+ (CASE WHEN kth.ulica IS NOT NULL AND kth.ulica <> '' AND kthMiasto.NMiasta IS NOT NULL AND kthMiasto.NMiasta <> '' AND kthPoczta.NMiasta IS NOT NULL AND kthPoczta.NMiasta <> '' AND kthMiasto.NMiasta <> kthPoczta.NMiasta THEN kthMiasto.NMiasta + ', ' ELSE '' END)
					+ (CASE WHEN kth.ulica IS NOT NULL AND kth.ulica <> '' THEN kth.ulica ELSE (CASE WHEN kthMiasto.NMiasta IS NOT NULL AND kthMiasto.NMiasta <> '' THEN kthMiasto.NMiasta ELSE (CASE WHEN kthPoczta.NMiasta IS NOT NULL AND kthPoczta.NMiasta <> '' THEN kthPoczta.NMiasta ELSE '' END) END) END)
					+ ' ' + kth.NrDomu + (CASE WHEN kth.NrLokalu IS NOT NULL AND kth.NrLokalu <> '' THEN '/' + kth.NrLokalu ELSE '' END) 
					+ (CASE WHEN kth.SyKraj IS NOT NULL AND kth.SyKraj <> '' AND kth.SyKraj <> 'PL' THEN ', ' + (CASE WHEN kthPanstwo.NaPL IS NOT NULL AND kthPanstwo.NaPL <> '' THEN kthPanstwo.NaPL ELSE kth.SyKraj END) ELSE '' END) AS AdresKth
			FROM	XSlKth kth
			LEFT OUTER JOIN XSlMiast kthMiasto
				ON	kth.IdMiejscowosc = kthMiasto.NrMiasta
			LEFT OUTER JOIN XSlMiast kthPoczta
				ON	kth.IdPocztaMiejsc = kthPoczta.NrMiasta
			LEFT OUTER JOIN XPanstwa kthPanstwo
				ON	kth.Sykraj = kthPanstwo.SyKraj
			where kth.SyKth=tpk.Analityka and kth.SySlow = tpk.SySlow) 
		when 'O' then
			(select top (1) kth.AdStKod + ' ' + (CASE WHEN kthPoczta.NMiasta IS NOT NULL AND kthPoczta.NMiasta = '' THEN COALESCE(kthMiasto.NMiasta, '') ELSE COALESCE(kthPoczta.NMiasta, '') END) + ', '
				+ (CASE WHEN kth.AdStUlica IS NOT NULL AND kth.AdStUlica <> '' AND kthMiasto.NMiasta IS NOT NULL AND kthMiasto.NMiasta <> '' AND kthPoczta.NMiasta IS NOT NULL AND kthPoczta.NMiasta <> '' AND kthMiasto.NMiasta <> kthPoczta.NMiasta THEN kthMiasto.NMiasta + ', ' ELSE '' END)
				+ (CASE WHEN kth.AdStUlica IS NOT NULL AND kth.AdStUlica <> '' THEN kth.AdStUlica ELSE (CASE WHEN kthMiasto.NMiasta IS NOT NULL AND kthMiasto.NMiasta <> '' THEN kthMiasto.NMiasta ELSE (CASE WHEN kthPoczta.NMiasta IS NOT NULL AND kthPoczta.NMiasta <> '' THEN kthPoczta.NMiasta ELSE '' END) END) END)
				+ ' ' + kth.AdStNrDomu + (CASE WHEN kth.AdStNrMiesz IS NOT NULL AND kth.AdStNrMiesz <> '' THEN '/' + kth.AdStNrMiesz ELSE '' END) 
				+ (CASE WHEN kth.AdStKraj IS NOT NULL AND kth.AdStKraj <> '' AND kth.AdStKraj <> 'PL' THEN ', ' + (CASE WHEN kthPanstwo.NaPL IS NOT NULL AND kthPanstwo.NaPL <> '' THEN kthPanstwo.NaPL ELSE kth.AdStKraj END) ELSE '' END) AS AdresKth
			FROM XKOP kth
			LEFT OUTER JOIN XSlMiast kthMiasto
				ON	kth.AdStNrMiasta = kthMiasto.NrMiasta
			LEFT OUTER JOIN XSlMiast kthPoczta
				ON	kth.AdStNrPoczta = kthPoczta.NrMiasta
			LEFT OUTER JOIN XPanstwa kthPanstwo
				ON	kth.AdStKraj = kthPanstwo.SyKraj
			where kth.NrEwid=tpk.Analityka and kth.SySlow = tpk.SySlow) 
		when 'I' then
			''
		when 'X' then 
			case tpk.SySlow
				when 'XKP' then 
					(select top (1) kth.AdStKod + ' ' + (CASE WHEN kthPoczta.NMiasta IS NOT NULL AND kthPoczta.NMiasta = '' THEN COALESCE(kthMiasto.NMiasta, '') ELSE COALESCE(kthPoczta.NMiasta, '') END) + ', '
						+ (CASE WHEN kth.AdStUlica IS NOT NULL AND kth.AdStUlica <> '' AND kthMiasto.NMiasta IS NOT NULL AND kthMiasto.NMiasta <> '' AND kthPoczta.NMiasta IS NOT NULL AND kthPoczta.NMiasta <> '' AND kthMiasto.NMiasta <> kthPoczta.NMiasta THEN kthMiasto.NMiasta + ', ' ELSE '' END)
						+ (CASE WHEN kth.AdStUlica IS NOT NULL AND kth.AdStUlica <> '' THEN kth.AdStUlica ELSE (CASE WHEN kthMiasto.NMiasta IS NOT NULL AND kthMiasto.NMiasta <> '' THEN kthMiasto.NMiasta ELSE (CASE WHEN kthPoczta.NMiasta IS NOT NULL AND kthPoczta.NMiasta <> '' THEN kthPoczta.NMiasta ELSE '' END) END) END)
						+ ' ' + kth.AdStNrDomu + (CASE WHEN kth.AdStNrMiesz IS NOT NULL AND kth.AdStNrMiesz <> '' THEN '/' + kth.AdStNrMiesz ELSE '' END) 
						+ (CASE WHEN kth.AdStKraj IS NOT NULL AND kth.AdStKraj <> '' AND kth.AdStKraj <> 'PL' THEN ', ' + (CASE WHEN kthPanstwo.NaPL IS NOT NULL AND kthPanstwo.NaPL <> '' THEN kthPanstwo.NaPL ELSE kth.AdStKraj END) ELSE '' END) AS AdresKth
					FROM XKOP kth
					LEFT OUTER JOIN XSlMiast kthMiasto
						ON	kth.AdStNrMiasta = kthMiasto.NrMiasta
					LEFT OUTER JOIN XSlMiast kthPoczta
						ON	kth.AdStNrPoczta = kthPoczta.NrMiasta
					LEFT OUTER JOIN XPanstwa kthPanstwo
						ON	kth.AdStKraj = kthPanstwo.SyKraj
					where kth.NrEwid=tpk.Analityka and kth.SySlow = tpk.SySlow)
				when 'XUS' then
					''
			end
		else ''
	end, '') as Adres,
    '' AS AdresyEMail
from	XTPKOpis as tpk
left outer join XNagObEw ob
	on	tpk.SySlow = ob.SySlow
where 
		tpk.OkresO = @0
	and tpk.SySlow = @1
	and tpk.Rozrachunkowe=1
	and tpk.RodzRozrach='R' 
	and tpk.Ksiegowalny=1
	and tpk.StatusDopisaniaInt>=0
order by tpk.Analityka";
            List<Standardy.KatalogKth.Kontrahent> rv = new List<Standardy.KatalogKth.Kontrahent>();
            using (IDataReader reader = baza.PolDajDataReader(sql, okresO, DbType.Int32, 4, sySlow, DbType.AnsiString, sySlow.Length))
            {
                while (reader.Read())
                {
                    Standardy.KatalogKth.Kontrahent kth = new Infra.Standardy.KatalogKth.Kontrahent();
                    kth.SySlow = reader.GetString(0);
                    // Upper-case copies are stored next to each text so that later comparisons can
                    // use them without converting again. ToUpper uses the current culture.
                    kth.SySlowUpper = kth.SySlow.ToUpper();
                    kth.SyKth = reader.GetString(1);
                    kth.SyKthUpper = kth.SyKth.ToUpper();
                    // Dashes are removed again here. Category O already strips them in SQL, and K
                    // takes NIPKlucz as stored.
                    kth.NIP = reader.GetString(2).Replace("-", "");
                    kth.NazwaSkr = reader.GetString(3);
                    kth.NazwaSkrUpper = kth.NazwaSkr.ToUpper();
                    kth.NazwaPelna = reader.GetString(4);
                    kth.NazwaPelnaUpper = kth.NazwaPelna.ToUpper();
                    kth.Adres = reader.GetString(5);
                    kth.AdresUpper = kth.Adres.ToUpper();
                    kth.AdresyEMail = reader.GetString(6);
                    kth.AdresyEMailUpper = kth.AdresyEMail.ToUpper();
                    rv.Add(kth);
                }
            }
            return rv.ToArray();
        }
        
        /// <summary>
        /// Lists the postable 'R' settlement accounts that carry one dictionary and analytic
        /// symbol, ordered by code. The name is taken from the parent account: its full name, or
        /// the short one when the full name is empty.
        /// </summary>
        public static DataSet DajKontaAnalitykiUzgadnianieRozrach(int okresO, string sySlow, string analityka, DataTable dt)
        {
            // Settlement settings come from the FKRozrachunkiCechy row whose NrWyjatku equals
            // dbo.NrWyjatkuKonta for the account. When that row names a GrupaRoz, Algorytm and
            // Metoda are taken from the group instead. The left join leaves them NULL when no
            // settings row matches.
            string sql = @"select 
	tpk.OkresO,
	tpk.konto as Konto, 
	case LEN(tpk2.NzPelnaKonta) 
		when 0 then tpk2.NzKonta 
		else tpk2.NzPelnaKonta 
	end as Nazwa,
	tpk.SySlow,
	tpk.Analityka,
	case 
		when (cechy.GrupaRoz is null) then cechy.AlgRoz
		else (select top (1) grupy.AlgRoz 
				from FKRozrachunkiGrupy grupy 
				where grupy.OkresO=cechy.OkresO 
					and grupy.GrupaRoz=cechy.GrupaRoz)
	end as Algorytm,
	case 
		when (cechy.GrupaRoz is null) then cechy.MetRoz
		else (select top (1) grupy.MetRoz 
				from FKRozrachunkiGrupy grupy 
				where grupy.OkresO=cechy.OkresO 
					and grupy.GrupaRoz=cechy.GrupaRoz)
	end as Metoda,
	cechy.NrWyjatku,
	cechy.GrupaRoz
from	XTPKOpis tpk
inner join XTPKOpis as tpk2 
	on tpk.OkresO=tpk2.OkresO 
	and tpk.KontoParent=tpk2.Konto
left outer join FKRozrachunkiCechy cechy 
	on tpk.OkresO=cechy.OkresO 
	and cechy.NrWyjatku= dbo.NrWyjatkuKonta(tpk.OkresO, 
								tpk.Konto) 
where	tpk.OkresO=@0
	and tpk.Rozrachunkowe=1
	and tpk.RodzRozrach='R' 
	and tpk.StatusDopisaniaInt>=0
	and tpk.Ksiegowalny=1
	and tpk.SySlow=@1
	and tpk.Analityka=@2
order by tpk.konto";

            baza.PolDajDS_DA(sql, dt.TableName, dt.DataSet, okresO, DbType.Int32, 4, sySlow, DbType.AnsiString, sySlow.Length, analityka, DbType.AnsiString, analityka.Length);
            return dt.DataSet;
        }

        /// <summary>
        /// Maps the shared 15-column SELECT by position, so the column order in the callers' SQL
        /// must match these indexes. Only SySlow may be NULL. Any other NULL column, or an empty
        /// RodzRozrach, throws here.
        /// </summary>
        private static XTPKOpisSkrot[] DataSet2XTPKOpisSkrot_ProstaKopia(IDataReader reader)
        {
            List<XTPKOpisSkrot> rv = new List<XTPKOpisSkrot>();
            while (reader.Read())
            {
                rv.Add(new XTPKOpisSkrot {
                    Konto = reader.GetString(0),
                    NzKonta = reader.GetString(1),
                    Ksiegowalny = reader.GetBoolean(2),
                    Poziom = reader.GetInt16(3),
                    StronaSalda = reader.GetString(4),
                    JakieSaldo = reader.GetString(5),
                    SySlow = reader.IsDBNull(6) ? null : reader.GetString(6),
                    Analityka = reader.GetString(7),
                    StatusDopisaniaInt = reader.GetInt16(8),
                    TpKonta = reader.GetString(9),
                    RdKonta = reader.GetString(10),
                    Walutowe = reader.GetBoolean(11),
                    Rozrachunkowe = reader.GetBoolean(12),
                    RodzRozrach = reader.GetString(13)[0],
                    JestKomentarz = reader.GetBoolean(14)
                });
            }
            return rv.ToArray();
        }

        /// <summary>
        /// Fills table "Dane" of ds with one account for printing. lang decides where Nazwa comes
        /// from: PL without nazwaPelna uses the short name, PL with nazwaPelna the full name, and
        /// any other language the translation in XTPKOpisJez, which is NULL when no translation
        /// exists.
        /// </summary>
        public static void DajTPKWydruk(DataSet ds, int OkresO, string konto, String lang, bool nazwaPelna)
        {           
            string sql = @"SELECT
	x.konto,";

            if (lang == "PL" && nazwaPelna == false)
            {
                sql += "x.NzKonta Nazwa, ";
            }
            if(lang == "PL")
            {
                if (nazwaPelna == true)
                {
                    sql += "x.NzPelnaKonta Nazwa, ";                    
                }
            }
            if (lang != "PL")
            {
                sql += "xj.NzKontaJez Nazwa, ";   
            }

            // The SQL turns the RdKonta code NN into an empty string and StronaSalda WM into
            // "WN/MA" for display. It also always joins XTPKOpisJez, even for PL, which is
            // harmless because its column is not selected then.
            sql += @"x.TpKonta Typ,
	CASE x.RdKonta WHEN 'NN' THEN '' ELSE x.RdKonta END Rodz,
	CASE x.StronaSalda WHEN 'WM' THEN 'WN/MA' ELSE x.StronaSalda END Strona,
	x.JakieSaldo Saldo,
	x.Walutowe Waluta,
	x.Rozrachunkowe Rozr,
	x.Komentarz512 Komentarz
FROM
	XTPKOpis x LEFT OUTER JOIN XTPKOpisJez xj 
		ON x.Konto=xj.Konto AND x.OkresO=xj.OkresO AND xj.SyJezyka=@0
WHERE
    x.OkresO=@1
    AND 
    x.Konto=@2";
            baza.PolDajDS_DA(sql, "Dane", ds, lang, DbType.String, lang.Length, OkresO, DbType.Int32, 4, konto, DbType.String, konto.Length);
        }

        /// <summary>
        /// Refreshes NzKonta and NzPelnaKonta of analytic accounts in the current company period
        /// that have status 2 and a dictionary. The new names are copied from the source table that
        /// XNagObEw.Tabela names for that dictionary.
        /// </summary>
        public static void AktualizujAnalitykiFrmXTpkOpis(String syslow, string analityka)
        {
            baza.PolBezW(@"
update XTPKOpis
set 
	NzKonta = 
		ISNULL(case XNagObEw.Tabela
			when 'XSLKTH' then
				XSlKth.NaSkrKth
			when 'XSLANAL' then 
				XSlAnal.NazwaSkr 
			when 'XMPK' then 
				XMPK.NaMPKSkr
			when 'XStanKosz' then 
				XStanKosz.NaStan
			when 'XSZlec' then 
				XSZlec.NaZlec
			when 'XZaklady' then 
				XZaklady.NaZak
			when 'XSlowSO' then 
				XSlowSO.NazwaSkr
			when 'XSlUS' then 
				XSlUS.NazwaSkr
			when 'XKOP' then 
				XKOP.NazwaSkr
			else XTPKOpis.NzKonta
		end, ''),
	NzPelnaKonta =
		ISNULL(case XNagObEw.Tabela
			when 'XSLKTH' then 
				XSlKth.NaKth1+' '+XSlKth.NaKth2
			when 'XSLANAL' then 
				XSlAnal.NzPelna
			when 'XMPK' then 
				XMPK.NaMPKPelna
			when 'XStanKosz' then 
				XStanKosz.Opis
			when 'XSZlec' then 
				XSZlec.Opis
			when 'XZaklady' then 
				XZaklady.Opis
			when 'XSlowSO' then 
				XSlowSO.Opis
			when 'XSlUS' then 
				XSlUS.NzUS1+' '+XSlUS.NzUS2
			when 'XKOP' then 
				XKOP.Nazwisko + ' ' +XKOP.Imie1
			else XTPKOpis.NzPelnaKonta
		end, '')
FROM	XTPKOpis
LEFT OUTER JOIN XNagObEw
	ON	XTPKOpis.SySlow = XNagObEw.SySlow
LEFT OUTER JOIN XSlKth
	ON	XTPKOpis.SySlow = XSlKth.SySlow
	AND	XTPKOpis.Analityka = XSlKth.SyKth
LEFT OUTER JOIN XSlAnal
	ON	XTPKOpis.SySlow = XSlAnal.SySlow
	AND	XTPKOpis.Analityka = XSlAnal.SyAnal
	AND	XTPKOpis.OkresO = XSlAnal.OkresO
LEFT OUTER JOIN XMPK
	ON	XTPKOpis.SySlow = XMPK.SySlow
	AND	XTPKOpis.Analityka = XMPK.SyMPK
	AND	XTPKOpis.OkresO = XMPK.OkresO	
LEFT OUTER JOIN XStanKosz
	ON	XTPKOpis.SySlow = XStanKosz.SySlow
	AND	XTPKOpis.Analityka = XStanKosz.SyStan
	AND	XTPKOpis.OkresO = XStanKosz.OkresO
LEFT OUTER JOIN XSZlec
	ON	XTPKOpis.SySlow = XSZlec.SySlow
	AND	XTPKOpis.Analityka = XSZlec.SyZlec
	AND	XTPKOpis.OkresO = XSZlec.OkresO
LEFT OUTER JOIN XZaklady
	ON	XTPKOpis.SySlow = XZaklady.SySlow
	AND	XTPKOpis.Analityka = XZaklady.SyZak
	AND	XTPKOpis.OkresO = XZaklady.OkresO
LEFT OUTER JOIN XSlowSO
	ON	XTPKOpis.SySlow = XSlowSO.SySlow
	AND	XTPKOpis.Analityka = XSlowSO.Kod
	AND	XTPKOpis.OkresO = XSlowSO.OkresO
LEFT OUTER JOIN XSlUS
	ON	XTPKOpis.SySlow = 'XUS'
	AND	XTPKOpis.Analityka = XSlUS.NrUS
LEFT OUTER JOIN XKOP
	ON	XTPKOpis.SySlow = XKOP.SySlow
	AND	convert(int,XTPKOpis.Analityka) = XKOP.NrEwid
where XTPKOpis.OkresO=@0 and XTPKOpis.SySlow is not null  and XTPKOpis.StatusDopisaniaInt=2"
                + (syslow == null || syslow == "" ? "" : " and XTPKOpis.SySlow =@1") 
                + (analityka == null || analityka == "" ? "" : " and XTPKOpis.SySlow =@1 and XTPKOpis.Analityka=@2"), CntrlXOkresy.okresFirmy.okresO, DbType.Int32, 4, syslow ?? "", DbType.String, (syslow ?? "").Length, analityka ?? "", DbType.String, (analityka ?? "").Length);
        }

        /// <summary>
        /// Sets both names on every row of the period with this dictionary and analytic symbol,
        /// which can be several accounts under different parents.
        /// </summary>
        public static void AktualizujNazweAnalityki(int okresO, string sySlow, string syAnal, string nowaNzKonta, string nowaNzPelnaKonta)
        {
            baza.PolBezW("update XTPKOpis set NzKonta=@0, NzPelnaKonta=@1 where OkresO=@2 AND SySlow=@3 AND Analityka=@4", nowaNzKonta, DbType.String, nowaNzKonta.Length, nowaNzPelnaKonta, DbType.String, nowaNzPelnaKonta.Length, okresO, DbType.Int32, 4, sySlow, DbType.String, sySlow.Length, syAnal, DbType.String, syAnal.Length);
        }

        /// <summary>
        /// Writes this object's kartotekaRozr to every account of the period that has the same
        /// dictionary and the same parent, so all siblings are changed together.
        /// </summary>
        public void UpdateKartotekaRozr()
        {
            baza.PolBezW("update XTPKOpis set KartotekaRozr=@0 WHERE OkresO=@1 AND SySlow=@2 AND KontoParent=@3", this.kartotekaRozr, DbType.String, 1, this.okresO, DbType.Int32, 4, this.sySlow, DbType.String, this.sySlow.Length, this.kontoParent, DbType.String, this.kontoParent.Length);
        }

        /// <summary>
        /// True when the account exists and no account at a level other than 0 has it as its
        /// parent. A missing account is first run through KontrolkaKonto. If the control accepts it
        /// and keeps the code unchanged, ZapiszKonta is called, and existence is checked again
        /// before the child count.
        /// </summary>
        public static bool CzyOstatnieKonto(string konto, int okreso)
        {
            if (!CzyIstnieje(okreso, konto))
            {
                KontrolkaKonto.KontrolkaKonto kontrolkaKonto = new KontrolkaKonto.KontrolkaKonto(okreso);
                kontrolkaKonto.Uprawnienia = upr;
                kontrolkaKonto.Konto = konto;
                if (!kontrolkaKonto._IsOk())
                {
                    return false;
                }
                // The control may rewrite the code it was given. A changed code counts as a
                // failure rather than being saved.
                if (kontrolkaKonto.Konto == konto)
                {
                    kontrolkaKonto.ZapiszKonta();
                }
                else
                {
                    return false;
                }
            }
            if (!CzyIstnieje(okreso, konto))
            {
                return false;
            }
            return (baza.PolDajInt("select count (*) from XTPKOpis where poziom<>0 and KontoParent=@0 and OkresO=@1", konto, DbType.String, konto.Length, okreso, DbType.Int32, 4) == 0);
        }

        /// <summary>
        /// Like CzyOstatnieKonto, but partial account numbers are allowed (TylkoPelneNumeryKont =
        /// false). It returns true right after ZapiszKonta without checking the table again, and
        /// does not look at child accounts.
        /// </summary>
        public static bool CzyPoprawneKonto(string konto, int okreso)
        {
            if (!CzyIstnieje(okreso, konto))
            {            
                KontrolkaKonto.KontrolkaKonto kontrolkaKonto = new KontrolkaKonto.KontrolkaKonto(okreso);
                kontrolkaKonto.TylkoPelneNumeryKont = false;
                kontrolkaKonto.Uprawnienia = upr;
                kontrolkaKonto.Konto = konto;
                if (!kontrolkaKonto._IsOk())
                {
                    return false;
                }
                if (kontrolkaKonto.Konto == konto)
                {
                    kontrolkaKonto.ZapiszKonta();
                    return true;
                }
                return false;
            }
            return true;
        }

        /// <summary>
        /// Copies RdKonta, StronaSalda, Typsalda and the audit fields from this object onto this
        /// account and every account whose code starts with it. The prefix match also reaches codes
        /// that merely begin with the same characters, such as "201" for "20". Always returns true,
        /// and database errors propagate.
        /// </summary>
        public bool ModyfikujSubkontaSyntetyki()
        {
            string konto = this.konto + "%";
            baza.PolBezW("update XTPKOpis set RdKonta=@0, StronaSalda=@1, Typsalda=@2, Oper=@3, DataCzas=@4 where OkresO=@5 and Konto like @6", this.rdKonta, DbType.AnsiString, this.rdKonta.Length, this.stronaSalda, DbType.AnsiString, this.stronaSalda.Length, this.typsalda, DbType.StringFixedLength, 1, this.oper, DbType.AnsiString, this.oper.Length, this.dataCzas, DbType.DateTime, 4, this.okresO, DbType.Int16, 2, konto, DbType.AnsiString, konto.Length);
            return true;
        }

        /// <summary>
        /// Returns the account with this code from the highest period that has it, or null. SELECT
        /// * returns the column Analityka, which DataRow2XTPKOpis reads into syAnal.
        /// </summary>
        public static XTPKOpis DajOstatniOkresOZKontem(string konto)
        {
            string sql = @"select TOP(1) * 
from XTPKOpis
where konto = @0
order by OkresO Desc";
            DataTable dt = baza.PolDajDT_DA(sql, konto, DbType.AnsiString, konto.Length);
            XTPKOpis tpkOpis = null;
            
            if (dt.Rows.Count > 0)
            {
                tpkOpis = DataRow2XTPKOpis(dt.Rows[0]);
            }

            return tpkOpis;
        }

        /// <summary>
        /// Must be called before any database member. The value is shared by all instances.
        /// </summary>
        public static void SetBaza(DostepBd baza1)
        {
            baza = baza1;
        }

        public static void SetUprawnienia(Uprawnienia upr1)
        {
            upr = upr1;
        }

        #region XTPKOpis-Dostęp: Pobieranie, Dopisz, Modyfikuj, Usuń, Dostęp
        
        /// <summary>
        /// Loads the whole table, across every period, into table XTPKOpis of ds, and sets the key
        /// OkresO+Konto so that Rows.Find works. Setting the key fails if the table already holds
        /// duplicate key values.
        /// </summary>
        public static DataSet DajWszystko(DataSet ds)
        {
            baza.PolDajDS_DA(@"select okresO, poziom, konto, nzKonta, nzPelnaKonta, sySlow, Analityka syAnal, statusDopisaniaInt, ksiegowalny, tpKonta, rdKonta, stronaSalda, typsalda, jakieSaldo, walutowe, kartotekaRozr, rozrachunkowe, rodzRozrach, blokada, komentarz512, operZaloz, dataCzasZaloz, oper, dataCzas from XTPKOpis", "XTPKOpis", ds);
            // The lookup finds the lower-case columns okresO and konto because
            // DataColumnCollection falls back to a case-insensitive match when there is no exact
            // one.
            ds.Tables["XTPKOpis"].PrimaryKey = new DataColumn[] { ds.Tables["XTPKOpis"].Columns["OkresO"], ds.Tables["XTPKOpis"].Columns["Konto"] };
            return ds;
        }

        /// <summary>
        /// Lists the level-0 accounts of the period with status &lt;=0, returning only code and
        /// short name.
        /// </summary>
        public static DataSet DajWszystkoStatusDopisaniaMniejszyRownyZeroKontaPrzeciwstawne(DataSet ds, int okresO, string tabela)
        {
            baza.PolDajDS_DA(@"select konto, 
nzKonta 
from XTPKOpis where StatusDopisaniaInt <=0 and OkresO=@0 and Poziom=0", tabela, ds, okresO, DbType.Int16, 2);
            return ds;
        }

        /// <summary>
        /// Loads accounts for grid display, with type, kind, balance and settlement codes replaced
        /// by readable labels, and DU set to 1 when the account has any FKKontaDU row.
        /// </summary>
        public static DataSet DajWszystkoStatusDopisaniaMniejszyRownyZero(DataSet ds, int okresO, string status, int poz)
        {
            baza.PolDajDS_DA(@"select x.okresO, 
x.poziom, 
x.konto, 
x.nzKonta, 
x.nzPelnaKonta, 
x.sySlow, 
x.Analityka syAnal, 
x.statusDopisaniaInt, 
x.ksiegowalny, 
CASE (x.tpKonta) 
WHEN 'B' THEN 'Bilansowe'
WHEN 'W' THEN 'Wynikowe'
WHEN 'T' THEN 'Techniczne'
WHEN 'P' THEN 'Pozabilansowe'
ELSE x.TpKonta
END as TpKonta, 
CASE (x.rdKonta)
WHEN 'A' THEN 'Aktywne'
WHEN 'P' THEN 'Pasywne'
WHEN 'AP' THEN 'Aktywno Pasywne'
WHEN 'W+' THEN 'Wynikowe przychodowe'
WHEN 'W-' THEN 'Wynikowe kosztowe'
WHEN 'NN' THEN ''
ELSE x.RdKonta
END as RdKonta, 
CASE (x.stronaSalda)
WHEN 'WM' THEN 'WN : MA'
ELSE x.StronaSalda
END as StronaSalda, 
CASE (x.typsalda)
WHEN 'P' THEN 'Statystyczne'
ELSE ''
END as Typsalda, 
CASE (x.jakieSaldo)
WHEN 'D' THEN 'D Dwustronne'
WHEN 'P' THEN 'P Persaldo'
ELSE x.JakieSaldo
END as JakieSaldo, 
CASE (x.walutowe)
WHEN 1 THEN 'Walutowe'
ELSE ''
END as Walutowe, 
CASE (x.kartotekaRozr)
WHEN 'P' THEN 'P podatkowe'
WHEN 'N' THEN 'N niepodatkowe'
WHEN ' ' THEN ' '
ELSE ''
END as KartotekaRozr, 
CASE (x.rozrachunkowe)
WHEN 1 THEN 'Rozrachunkowe'
ELSE ''
END as Rozrachunkowe, 
CASE (x.rodzRozrach)
WHEN 'P' THEN 'P Pełny'
WHEN 'U' THEN 'U Uproszczony'
ELSE ''
END as RodzRozrach, 
x.blokada, 
x.komentarz512, 
x.operZaloz, 
x.dataCzasZaloz, 
x.oper, 
x.dataCzas,
(SELECT CASE(COUNT(*)) WHEN 0 THEN 0 ELSE 1 END as DU FROM FKKontaDU f WHERE f.Konto=x.Konto AND f.OkresO=x.OkresO) as DU
from XTPKOpis x where x.StatusDopisaniaInt" + (status == "" ? "<=0" : status) + @" and x.OkresO=@0" 
+ (poz == -1 ? "" : " and x.Poziom=@1"), "XTPKOpis", ds
                 , okresO, DbType.Int16, 2
                 , poz, DbType.Int32, 4);
            return ds;
        }

        /// <summary>
        /// Same query, also filtered by konto LIKE. konto is used as the pattern exactly as given,
        /// so the caller decides on wildcards.
        /// </summary>
        public static DataSet DajWszystkoStatusDopisaniaMniejszyRownyZero(DataSet ds, int okresO, string konto, string status, int poz)
        {
            baza.PolDajDS_DA(@"select x.okresO, 
x.poziom, 
x.konto, 
x.nzKonta, 
x.nzPelnaKonta, 
x.sySlow, 
x.Analityka syAnal, 
x.statusDopisaniaInt, 
x.ksiegowalny, 
CASE (x.tpKonta) 
WHEN 'B' THEN 'Bilansowe'
WHEN 'W' THEN 'Wynikowe'
WHEN 'T' THEN 'Techniczne'
WHEN 'P' THEN 'Pozabilansowe'
ELSE x.TpKonta
END as TpKonta, 
CASE (x.rdKonta)
WHEN 'A' THEN 'Aktywne'
WHEN 'P' THEN 'Pasywne'
WHEN 'AP' THEN 'Aktywno Pasywne'
WHEN 'W+' THEN 'Wynikowe przychodowe'
WHEN 'W-' THEN 'Wynikowe kosztowe'
WHEN 'NN' THEN ''
ELSE x.RdKonta
END as RdKonta, 
CASE (x.stronaSalda)
WHEN 'WM' THEN 'WN : MA'
ELSE x.StronaSalda
END as StronaSalda, 
CASE (x.typsalda)
WHEN 'P' THEN 'Statystyczne'
ELSE ''
END as Typsalda, 
CASE (x.jakieSaldo)
WHEN 'D' THEN 'D Dwustronne'
WHEN 'P' THEN 'P Persaldo'
ELSE x.JakieSaldo
END as JakieSaldo, 
CASE (x.walutowe)
WHEN 1 THEN 'Walutowe'
ELSE ''
END as Walutowe, 
CASE (x.kartotekaRozr)
WHEN 'P' THEN 'P podatkowe'
WHEN 'N' THEN 'N niepodatkowe'
WHEN ' ' THEN ' '
ELSE ''
END as KartotekaRozr, 
CASE (x.rozrachunkowe)
WHEN 1 THEN 'Rozrachunkowe'
ELSE ''
END as Rozrachunkowe, 
CASE (x.rodzRozrach)
WHEN 'P' THEN 'P Pełny'
WHEN 'U' THEN 'U Uproszczony'
ELSE ''
END as RodzRozrach, 
x.blokada, 
x.komentarz512, 
x.operZaloz, 
x.dataCzasZaloz, 
x.oper, 
x.dataCzas,
(SELECT CASE(COUNT(*)) WHEN 0 THEN 0 ELSE 1 END as DU FROM FKKontaDU f WHERE f.Konto=x.Konto AND f.OkresO=x.OkresO) as DU
from XTPKOpis x where x.StatusDopisaniaInt" + (status == "" ? "<=0" : status) + @" and x.OkresO=@0 and x.konto like @1" 
+ (poz == -1 ? "" : " and x.Poziom=@2"), "XTPKOpis", ds
                 , okresO, DbType.Int16, 2, konto, DbType.String, konto.Length
                 , poz, DbType.Int32, 4);
            return ds;
        }

        /// <summary>
        /// Loads code, parent, names and comment for one level of status &lt;=0 accounts. The key
        /// is Konto alone, which is unique because the query covers a single period.
        /// </summary>
        public static DataSet DajWszystkoStatusDopisaniaMniejszyRownyZeroZNazwaTabeli(DataSet ds, int okresO, String tabela, int poziom)
        {
            baza.PolDajDS_DA(@"select konto, KontoParent, NzKonta, NzPelnaKonta, Komentarz512 from XTPKOpis where StatusDopisaniaInt<=0 and OkresO=@0 and Poziom=@1", tabela, ds
                 , okresO, DbType.Int16, 2
                 , poziom, DbType.Int32, 4);
            ds.Tables[tabela].PrimaryKey = new DataColumn[] { ds.Tables[tabela].Columns["Konto"] };
            return ds;
        }
        
        /// <summary>
        /// Uses the default table name XTPKOpis.
        /// </summary>
        public static DataSet DajWszystkoOkresO(DataSet ds, int okresO)
        {
            return DajWszystkoOkresO(ds, okresO, "XTPKOpis");
        }

        public static DataSet DajWszystkoOkresO(DataSet ds, int okresO, string tabela)
        {
            // Rows come ordered by level, so every parent is loaded before its children.
            baza.PolDajDS_DA(@"select okresO, poziom, konto, nzKonta, nzPelnaKonta, sySlow, Analityka syAnal, statusDopisaniaInt, ksiegowalny, tpKonta, rdKonta, stronaSalda, typsalda, jakieSaldo, walutowe, kartotekaRozr, rozrachunkowe, rodzRozrach, blokada, komentarz512, operZaloz, dataCzasZaloz, oper, dataCzas from XTPKOpis where OkresO=@0 order by poziom", tabela, ds
                 , okresO, DbType.Int16, 2);
            ds.Tables[tabela].PrimaryKey = new DataColumn[] { ds.Tables[tabela].Columns["OkresO"], ds.Tables[tabela].Columns["Konto"] };
            return ds;
        }

        /// <summary>
        /// Uses SELECT *, so the column is named Analityka here rather than syAnal as in the other
        /// loaders.
        /// </summary>
        public static DataSet DajWszystko(DataSet ds, int okresO)
        {
            baza.PolDajDS_DA("select * from XTPKOpis where OkresO=@0 order by poziom", "XTPKOpis", ds, okresO, DbType.Int16, 2);
            ds.Tables["XTPKOpis"].PrimaryKey = new DataColumn[] { ds.Tables["XTPKOpis"].Columns["OkresO"], ds.Tables["XTPKOpis"].Columns["Konto"] };
            return ds;
        }

        /// <summary>
        /// Returns null when the period has no such account. Otherwise the first row is converted
        /// by DataRow2XTPKOpis.
        /// </summary>
        public static XTPKOpis DajObiekt(int okresO, string konto)
        {
            DataTable dt = baza.PolDajDT_DA(@"select okresO, poziom, konto, kontoParent, nzKonta, nzPelnaKonta, sySlow, Analityka syAnal, statusDopisaniaInt, ksiegowalny, tpKonta, rdKonta, stronaSalda, typsalda, jakieSaldo, walutowe, kartotekaRozr, rozrachunkowe, rodzRozrach, blokada, komentarz512, operZaloz, dataCzasZaloz, oper, dataCzas from XTPKOpis where OkresO=@0 AND Konto=@1", okresO, DbType.Int16, 2, konto, DbType.AnsiString, konto.Length);
            XTPKOpis obTPKOpis = null;
            if (dt.Rows.Count > 0) { obTPKOpis = DataRow2XTPKOpis(dt.Rows[0]); }
            return obTPKOpis;
        }

        public static int IleKontWOkresie(int okresO)
        {
            return baza.PolDajInt("select count(*) from XTpkOpis where OkresO=@0", okresO, DbType.Int16, 2);
        }

        /// <summary>
        /// True when at least one row has this period and code.
        /// </summary>
        public static bool CzyIstnieje(int okresO, string konto)
        {
            return baza.PolDajInt("select count(*) from XTPKOpis where OkresO=@0 AND Konto=@1", okresO, DbType.Int16, 2, konto, DbType.AnsiString, konto.Length) > 0;
        }

        public static string DajOstatniSymbol(int okresO, string konto, ZnakiSpecjalneKonta znakiSpecjalne)
        {
            return DajOstatniSymbol(okresO, konto, znakiSpecjalne.ZnakRozdzielajacy, znakiSpecjalne.ZnakOtwierajacy, znakiSpecjalne.ZnakZamykajacy);
        }

        /// <summary>
        /// Returns "code - name" of the last direct child of konto in ascending code order, or ""
        /// when there is none. For konto "201", the rows "201", "201-1", "201-2" and "201-2-5" give
        /// pozZKontem 2. Only "201-1" and "201-2" have two segments, so the result is "201-2 - its
        /// name".
        /// </summary>
        public static string DajOstatniSymbol(int okresO, string konto, char znakR, char znakSepOtw, char znakSepZam)
        {
            // The parameter size is konto.Length + 1 to fit the appended '%' wildcard.
            DataTable dt = baza.PolDajDT_DA(@"select konto Konto, nzkonta NzKonta from XTPKOpis where OkresO=@0 AND Konto like @1 order by konto asc", okresO, DbType.Int16, 2, konto + "%", DbType.AnsiString, konto.Length + 1);
            int pozZKontem = Split(konto, znakR, znakSepOtw, znakSepZam).Length + 1;
            string rv = "";
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // Rows are split with a plain string.Split that ignores brackets, while konto
                // above is split with bracket awareness. A bracketed segment that contains the
                // delimiter therefore changes the count for rows.
                if (dt.Rows[i]["Konto"].ToString().Split(znakR).Length != pozZKontem) { continue; }
                rv = dt.Rows[i]["Konto"].ToString() + " - " + dt.Rows[i]["NzKonta"].ToString();
            }
            return rv;
        }

        public static string[] Split(string konto, ZnakiSpecjalneKonta znakiSpecjalne)
        {
            return Split(konto, znakiSpecjalne.ZnakRozdzielajacy, znakiSpecjalne.ZnakOtwierajacy, znakiSpecjalne.ZnakZamykajacy);
        }

        /// <summary>
        /// Cuts konto at each delimiter outside an opening/closing bracket pair. With '-', '(' and
        /// ')', "201-(A-1)-3" gives "201", "(A-1)", "3". An empty string gives one empty segment.
        /// Inside brackets only a true/false flag is kept, not a depth count, so the first closing
        /// character ends the bracketed region even when brackets are nested.
        /// </summary>
        public static string[] Split(string konto, char znakRozdzielajacy, char znakSeparatoraOtw, char znakSeparatoraZam)
        {
            string[] rv = new string[0];
            int startPoz = 0;
            bool zawr = false;
            for (int i = 0; i < konto.Length; i++)
            {
                if (konto[i] == znakSeparatoraOtw) { zawr = true; }
                if (konto[i] == znakSeparatoraZam) { zawr = false; }
                if (konto[i] == znakRozdzielajacy && !zawr)
                {
                    // The array is grown by copying it for every segment found. The segment count
                    // is not known in advance.
                    string[] x = rv;
                    rv = new string[rv.Length + 1];
                    x.CopyTo(rv, 0);
                    rv[rv.Length - 1] = konto.Substring(startPoz, i - startPoz);
                    startPoz = i + 1;
                }
            }
            // The text after the last cut is always added, so the result has one more segment than
            // the number of delimiters found outside brackets.
            string[] y = rv;
            rv = new string[rv.Length + 1];
            y.CopyTo(rv, 0);
            rv[rv.Length - 1] = konto.Substring(startPoz, konto.Length - startPoz);
            return rv;
        }

        public static string DajKontoNadrzedne(string konto, ZnakiSpecjalneKonta znakiSpecjalne)
        {
            return DajKontoNadrzedne(konto, znakiSpecjalne.ZnakRozdzielajacy, znakiSpecjalne.ZnakOtwierajacy, znakiSpecjalne.ZnakZamykajacy);
        }

        /// <summary>
        /// Scans from the end and returns everything before the last delimiter at bracket depth 0,
        /// or null when there is none. "201-(A-1)-3" gives "201-(A-1)", and "201" gives null.
        /// Because the scan runs backwards, a closing character raises the depth and an opening one
        /// lowers it.
        /// </summary>
        public static string DajKontoNadrzedne(string konto, char znakRozdzielajacy, char znakSeparatoraOtw, char znakSeparatoraZam)
        {
            string rv = null;
            int spe = 0; // spe == ilość separatorów
            bool _break = false;
            for (int i = konto.Length - 1; i >= 0 && !_break; i--)
            {
                if (konto[i] == znakSeparatoraZam) { spe++; }
                else if (konto[i] == znakSeparatoraOtw) { spe--; }
                else if (konto[i] == znakRozdzielajacy && spe == 0)
                {
                    rv = konto.Substring(0, i);
                    _break = true;
                }
            }
            return rv;
        }

        public static string DajSyntetyke(string konto, ZnakiSpecjalneKonta znakiSpecjalne)
        {
            return DajSyntetyke(konto, znakiSpecjalne.ZnakRozdzielajacy, znakiSpecjalne.ZnakOtwierajacy, znakiSpecjalne.ZnakZamykajacy);
        }

        /// <summary>
        /// Returns the text before the first delimiter at bracket depth 0, or the whole code when
        /// there is none. For example, "201-(A-1)-3" gives "201".
        /// </summary>
        public static string DajSyntetyke(string konto, char znakRozdzielajacy, char znakSeparatoraOtw, char znakSeparatoraZam)
        {
            string rv = konto;
            int spe = 0; // spe == ilość separatorów
            for (int i = 0; i < konto.Length; i++)
            {
                if (konto[i] == znakSeparatoraOtw) { spe++; }
                else if (konto[i] == znakSeparatoraZam) { spe--; }
                else if (konto[i] == znakRozdzielajacy && spe == 0)
                {
                    rv = konto.Substring(0, i);
                    break;
                }
            }
            return rv;
        }

        public static short WyliczPoziomKonta(string konto, ZnakiSpecjalneKonta znakiSpecjalne)
        {
            return WyliczPoziomKonta(konto, znakiSpecjalne.ZnakRozdzielajacy, znakiSpecjalne.ZnakOtwierajacy, znakiSpecjalne.ZnakZamykajacy);
        }

        /// <summary>
        /// Counts delimiters at bracket depth 0, so a top-level code is level 0 and "201-(A-1)-3"
        /// is level 2. For codes without nested brackets this equals Split(...).Length - 1.
        /// </summary>
        public static short WyliczPoziomKonta(string konto, char znakRozdzielajacy, char znakSeparatoraOtw, char znakSeparatoraZam)
        {
            short rv = 0;
            int spe = 0; // spe == ilość separatorów
            for (int i = 0; i < konto.Length; i++)
            {
                if (konto[i] == znakSeparatoraOtw) { spe++; }
                else if (konto[i] == znakSeparatoraZam) { spe--; }
                else if (konto[i] == znakRozdzielajacy && spe == 0)
                {
                    rv++;
                }
            }
            return rv;
        }

        /// <summary>
        /// Inserts this object as a new row. Every string field must be non-null because each
        /// .Length is read. Always returns true, and a key clash or other database error propagates
        /// as an exception.
        /// </summary>
        public bool Dopisz()
        {
            baza.PolBezW("insert into XTPKOpis(OkresO, Poziom, Konto, NzKonta, NzPelnaKonta, KontoParent, SySlow, Analityka, " +
                         "StatusDopisaniaInt, Ksiegowalny, TpKonta, RdKonta, StronaSalda, Typsalda, JakieSaldo, Walutowe, KartotekaRozr, Rozrachunkowe, RodzRozrach, Blokada, Komentarz512, OperZaloz, DataCzasZaloz, Oper, DataCzas) " +
                         "values (@0, @1, @2, @3, @4, @5, @6, @7, @8, @9, @10, @11, @12, @13, @14, @15, @16, @17, @18, @19, @20, @21, @22, @23, @24)"
                , okresO, DbType.Int16, 2, poziom, DbType.Int16, 2, konto, DbType.AnsiString, konto.Length, nzKonta, DbType.AnsiString, nzKonta.Length, nzPelnaKonta, DbType.AnsiString, nzPelnaKonta.Length,
                kontoParent, DbType.String, kontoParent.Length,
                (sySlow == "" ? (object)System.DBNull.Value : (object)sySlow), DbType.String, (sySlow == "" ? (int)1 : sySlow.Length), syAnal, DbType.AnsiString, syAnal.Length,
                statusDopisaniaInt, DbType.Int16, 2, ksiegowalny, DbType.Boolean, 1,
                tpKonta, DbType.AnsiString, tpKonta.Length, rdKonta, DbType.AnsiString, rdKonta.Length, stronaSalda, DbType.AnsiString, stronaSalda.Length, typsalda, DbType.StringFixedLength, 1, jakieSaldo, DbType.StringFixedLength, 1, walutowe, DbType.Boolean, 1,
                kartotekaRozr, DbType.StringFixedLength, 1, rozrachunkowe, DbType.Boolean, 1, rodzRozrach, DbType.StringFixedLength, 1, blokada, DbType.Boolean, 1, komentarz512, DbType.AnsiString, komentarz512.Length
                , operZaloz, DbType.AnsiString, operZaloz.Length, dataCzasZaloz, DbType.DateTime, 4, oper, DbType.AnsiString, oper.Length, dataCzas, DbType.DateTime, 4);
            return true;
        }

        /// <summary>
        /// Overwrites every column of the row found by the current okresO and konto. The SET list
        /// writes the key columns back with the same values, so the key cannot be changed through
        /// this method. Always returns true.
        /// </summary>
        public bool Modyfikuj()
        {
            baza.PolBezW("update XTPKOpis set OkresO=@0, Poziom=@1, Konto=@2, NzKonta=@3, NzPelnaKonta=@4, KontoParent=@5, SySlow=@6, Analityka=@7, " +
                         "StatusDopisaniaInt=@8, Ksiegowalny=@9, TpKonta=@10, RdKonta=@11, StronaSalda=@12, Typsalda=@13, JakieSaldo=@14, Walutowe=@15, KartotekaRozr=@16, Rozrachunkowe=@17, RodzRozrach=@18, Blokada=@19, " +
                         "Komentarz512=@20, OperZaloz=@21, DataCzasZaloz=@22, Oper=@23, DataCzas=@24 where OkresO=@25 and Konto=@26"
                , okresO, DbType.Int16, 2, poziom, DbType.Int16, 2, konto, DbType.AnsiString, konto.Length, nzKonta, DbType.AnsiString, nzKonta.Length, nzPelnaKonta, DbType.AnsiString, nzPelnaKonta.Length,
                kontoParent, DbType.String, kontoParent.Length,
                (sySlow == "" ? (object)System.DBNull.Value : (object)sySlow), DbType.String, (sySlow == "" ? (int)1 : sySlow.Length), syAnal, DbType.AnsiString, syAnal.Length,
                statusDopisaniaInt, DbType.Int16, 2, ksiegowalny, DbType.Boolean, 1,
                tpKonta, DbType.AnsiString, tpKonta.Length, rdKonta, DbType.AnsiString, rdKonta.Length, stronaSalda, DbType.AnsiString, stronaSalda.Length, typsalda, DbType.StringFixedLength, 1, jakieSaldo, DbType.StringFixedLength, 1, walutowe, DbType.Boolean, 1,
                kartotekaRozr, DbType.StringFixedLength, 1, rozrachunkowe, DbType.Boolean, 1, rodzRozrach, DbType.StringFixedLength, 1, blokada, DbType.Boolean, 1,
                komentarz512, DbType.AnsiString, komentarz512.Length, operZaloz, DbType.AnsiString, operZaloz.Length, dataCzasZaloz, DbType.DateTime, 4, oper, DbType.AnsiString, oper.Length, dataCzas, DbType.DateTime, 4,
                okresO, DbType.Int16, 2, konto, DbType.AnsiString, konto.Length);
            return true;
        }

        #endregion

        #region Funkcje działające transparentnie
        /// <summary>
        /// Copies columns into a new object one at a time, each in its own try. A missing column, a
        /// DBNull or a bad format only leaves that field at its default, so a partial SELECT still
        /// gives an object.
        /// </summary>
        public static XTPKOpis DataRow2XTPKOpis(DataRow dr)
        {
            try
            {
                XTPKOpis rv = new XTPKOpis();
                try { rv.okresO = Int32.Parse(dr["OkresO"].ToString()); }
                catch { }
                try { rv.poziom = Int32.Parse(dr["Poziom"].ToString()); }
                catch { }
                try { rv.konto = dr["Konto"].ToString(); }
                catch { }
                try { rv.nzKonta = dr["NzKonta"].ToString(); }
                catch { }
                try { rv.nzPelnaKonta = dr["NzPelnaKonta"].ToString(); }
                catch { }
                try { rv.kontoParent = dr["KontoParent"].ToString(); }
                catch { }
                try { rv.sySlow = dr["SySlow"].ToString(); }
                catch { }
                try { rv.syAnal = dr["SyAnal"].ToString(); }
                catch { }
                // When both SyAnal and Analityka are present, Analityka is read second and wins.
                try { 
                    if (dr.Table.Columns.Contains("Analityka"))
                        rv.syAnal = dr["Analityka"].ToString(); 
                }
                catch { }
                try { rv.statusDopisaniaInt = Int32.Parse(dr["StatusDopisaniaInt"].ToString()); }
                catch { }
                // Boolean.Parse accepts the "True"/"False" text that DataRow.ToString gives for
                // bit columns. A DBNull gives "", which fails and leaves false.
                try { rv.ksiegowalny = Boolean.Parse(dr["Ksiegowalny"].ToString()); }
                catch { }
                try { rv.tpKonta = dr["TpKonta"].ToString(); }
                catch { }
                try { rv.rdKonta = dr["RdKonta"].ToString(); }
                catch { }
                try { rv.stronaSalda = dr["StronaSalda"].ToString(); }
                catch { }
                try { rv.typsalda = dr["Typsalda"].ToString()[0]; }
                catch { }
                try { rv.jakieSaldo = dr["JakieSaldo"].ToString()[0]; }
                catch { }
                try { rv.walutowe = Boolean.Parse(dr["Walutowe"].ToString()); }
                catch { }
                try { rv.kartotekaRozr = dr["KartotekaRozr"].ToString()[0]; }
                catch { }
                try { rv.rozrachunkowe = Boolean.Parse(dr["Rozrachunkowe"].ToString()); }
                catch { }
                try { rv.rodzRozrach = dr["RodzRozrach"].ToString()[0]; }
                catch { }
                try { rv.blokada = Boolean.Parse(dr["Blokada"].ToString()); }
                catch { }
                try { rv.komentarz512 = dr["Komentarz512"].ToString(); }
                catch { }
                try { rv.operZaloz = dr["OperZaloz"].ToString(); }
                catch { }
                // DateTime.Parse reads the text form of the value under the current culture, and a
                // failure keeps the fixed default date.
                try { rv.dataCzasZaloz = DateTime.Parse(dr["DataCzasZaloz"].ToString()); }
                catch { }
                try { rv.oper = dr["Oper"].ToString(); }
                catch { }
                try { rv.dataCzas = DateTime.Parse(dr["DataCzas"].ToString()); }
                catch { }
                return rv;
            }
            catch { return null; }
        }

        /// <summary>
        /// Returns the index of the first row whose OkresO and Konto text equal the object's, or -1
        /// when x is null or nothing matches. It is a linear scan and does not use the table's
        /// primary key.
        /// </summary>
        public static int SzukajPozWDT(XTPKOpis x, DataTable dt)
        {
            if (x != null)
            {
                int i = 0;
                for (; i < dt.Rows.Count && 
                        (dt.Rows[i]["OkresO"].ToString()!=x.okresO.ToString() 
                        || dt.Rows[i]["Konto"].ToString() != x.konto.ToString()); i++) ;
                if (i != dt.Rows.Count) { return i; }
                else { return -1; }
            }
            else { return -1; }
        }

        /// <summary>
        /// Returns the first row whose column text equals wartKolumny, converted to an object.
        /// Returns null when nothing matches or when the column does not exist, because the
        /// exception is caught.
        /// </summary>
        public static XTPKOpis SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt)
        {
            try
            {
                int i = 0;
                for (; i < dt.Rows.Count && dt.Rows[i][nazwaKolumny].ToString() != wartKolumny; i++) ;
                if (i == dt.Rows.Count) { return null; }
                else { return DataRow2XTPKOpis(dt.Rows[i]); }
            }
            catch { return null; }
        }
        #endregion

        #region IKlasaDziedzinowa
        /// <summary>
        /// The lookups in this interface section use the period currently chosen for the company,
        /// CntrlXOkresy.okresFirmy.okresO, with klucz as the account code.
        /// </summary>
        public IKlasaDziedzinowa I_PobierzObiekt(string klucz)
        {
            return DajObiekt(CntrlXOkresy.okresFirmy.okresO, klucz);
        }

        public bool I_SprawdzPoprawnosc(string klucz)
        {
            return CzyIstnieje(CntrlXOkresy.okresFirmy.okresO, klucz);
        }

        public string I_PobierzOpis(string klucz)
        {
            XTPKOpis obiekt = DajObiekt(CntrlXOkresy.okresFirmy.okresO, klucz);
            // The description is the short name. Null means the account was not found.
            return obiekt == null ? null : obiekt.nzKonta;
        }
        public string I_DajKlucz() { return this.konto; }
        #endregion

        #region Funkcje operujące na kontach

        /// <summary>
        /// Joins segments 0 to poziom with the delimiter. For ["201", "(A-1)", "3"] and poziom 1
        /// the result is "201-(A-1)". A poziom at or beyond the array length throws
        /// IndexOutOfRangeException.
        /// </summary>
        public static string KontoDoPoziomu(string[] konto, int poziom, char c10ZnakR)
        {
            string rv = "";
            bool separator = false;
            for (int i = 0; i <= poziom; i++)
            {
                if (separator) { rv += c10ZnakR; }
                rv += konto[i];
                separator = true;
            }
            return rv;
        }

        public static DataTable NazwaZlozonaKonta(string konto, ZnakiSpecjalneKonta znakiSpecjalne, int okresO)
        {
            return NazwaZlozonaKonta(konto, znakiSpecjalne.ZnakRozdzielajacy, znakiSpecjalne.ZnakOtwierajacy, znakiSpecjalne.ZnakZamykajacy, okresO);
        }

        /// <summary>
        /// Returns one row for each level of the code, holding a "Poziom = n" label, the code cut
        /// to that level and its short name. A level with no stored account gets an empty name.
        /// </summary>
        public static DataTable NazwaZlozonaKonta(string konto, char znakRozdzielajacy, char znakSeparatoraOtw, char znakSeparatoraZam, int okresO)
        {
            string[] ssKonto = XTPKOpis.Split(konto, znakRozdzielajacy, znakSeparatoraOtw, znakSeparatoraZam);
            DataTable dt = new DataTable("Konta");
            dt.Columns.Add("Poziom");
            dt.Columns.Add("Konto");
            dt.Columns.Add("Nazwa");
            for (int l = 0; l < ssKonto.Length; l++)
            {
                string tymcz = XTPKOpis.KontoDoPoziomu(ssKonto, l, znakRozdzielajacy);
                // One database query per level, so a code with n levels costs n round trips.
                XTPKOpis xTPKOpis = XTPKOpis.DajObiekt(okresO, tymcz);
                dt.Rows.Add(new object[] { "Poziom = " + l.ToString(), tymcz, xTPKOpis == null ? "" : xTPKOpis.nzKonta });
            }
            return dt;
        }

        /// <summary>
        /// Counts the accounts stored under this code, not counting the account itself. For an
        /// account that has a dictionary and status -1, the count is taken under its parent's
        /// prefix and then reduced by 2. Otherwise it is taken under the account's own prefix and
        /// reduced by 1.
        /// </summary>
        public static int IleKontPodrzednych(string konto, int okresO)
        {
            int ilKont = 0; // ilość kont w strtuktórze zawierających konto
            XTPKOpis xTpkOpis;
            try
            {
                xTpkOpis = DajObiekt(okresO, konto);
                if (xTpkOpis.sySlow != null && xTpkOpis.sySlow != "" && xTpkOpis.statusDopisaniaInt == -1)
                {
                    string sql = xTpkOpis.kontoParent + "%";
                    ilKont = baza.PolDajInt("select count(*) from XTPKOpis where Konto like @0 and OkresO=@1",
                                            sql, DbType.String, sql.Length, okresO, DbType.Int16, 2) - 2;
                }
                else
                {
                    string sql = xTpkOpis.konto + "%";
                    ilKont = baza.PolDajInt("select count(*) from XTPKOpis where Konto like @0 and OkresO=@1",
                                            sql, DbType.String, sql.Length, okresO, DbType.Int16, 2) - 1;
                } 
            }
            catch
            {
                ilKont = 0;
            }
            return ilKont;
        }

        /// <summary>
        /// Loads the account and every code that starts with it in descending code order, so deeper
        /// and later codes come before their prefixes. The rows are added to table XTPKOpis of ds.
        /// </summary>
        public static DataSet DajKontaPodrzedne(string konto, int okresO, DataSet ds)
        {
            string sql = konto + "%";
            return baza.PolDajDS_DA(@"select okresO, poziom, konto, nzKonta, nzPelnaKonta, KontoParent, sySlow, Analityka syAnal, statusDopisaniaInt, ksiegowalny, tpKonta, rdKonta, stronaSalda, typsalda, jakieSaldo, walutowe, kartotekaRozr, rozrachunkowe, rodzRozrach, blokada, komentarz512, operZaloz, dataCzasZaloz, oper, dataCzas from XTPKOpis where Konto like @0 and OkresO=@1 ORDER BY Konto DESC", "XTPKOpis", ds
                 , sql, DbType.String, sql.Length, okresO, DbType.Int16, 2);
        }

        /// <summary>
        /// Lists the dictionaries configured in FkObEw for the current period that at least one
        /// account uses, together with their header data and the trimmed account list from
        /// dbo.FKObEwObKonta.
        /// </summary>
        public static DataSet DajWszystkoDlaFkObEw(DataSet ds)
        {
            return baza.PolDajDS_DA(@"SELECT     LpPrezentacji, FK.SySlow, XNag.NzSlow, XNag.Opis, RTRIM(dbo.FKObEwObKonta(@0, FK.SySlow)) AS Konta
                                        FROM        XNagObEw XNag, FkObEw FK
                                            WHERE		XNag.SySlow=FK.SySlow AND FK.OkresO=@1 AND FK.SySlow IN (SELECT SySlow from XTPKOpis where SySlow=FK.SySlow) ORDER BY FK.SySlow", "FkObEwKonta", ds
                 , CntrlXOkresy.okresFirmy.okresO, DbType.Int16, 2, CntrlXOkresy.okresFirmy.okresO, DbType.Int16, 2);
        }

        /// <summary>
        /// Counts the accounts of the current company period. Any error, including a baza that has
        /// not been set, returns 0 instead of throwing, unlike IleKontWOkresie.
        /// </summary>
        public static int IleKontWOkresO()
        {
            try
            {
                return baza.PolDajInt("select count(*) from XTPKOpis where OkresO=@0", CntrlXOkresy.okresFirmy.okresO, DbType.Int16, 2);
            }
            catch
            { return 0; }
        }
        #endregion
    }
}
