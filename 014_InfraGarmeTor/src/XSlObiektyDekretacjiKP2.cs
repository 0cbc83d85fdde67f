using System;
using System.Data;
using System.Windows.Forms;
using System.Web.Services;

using C1.Win.C1Input;
using C1.Win.C1List;
using C1.Win.C1TrueDBGrid;
using C1.Win.C1FlexGrid;
using C1.Win.C1FlexGrid.Util;
using C1.Win.C1Report;

using Infra;
using Infra.Bazy;
using Infra.Glb;
using Infra.Formy;
using Infra.Bezpieczenstwo;
using Infra.Standardy;
using Infra.Narzedzia;
using Infra.Narzedzia.Rozszerzenia;
using Infra.Preview;

using Infra.GarmeTor;

namespace Infra.GarmeTor
{
    #region XSlObiektyDekretacjiKP2
    /// <summary>
    /// Definicja klasy XSlObiektyDekretacjiKP2.
    /// </summary>
    [InitDb]
    [InitUpr]
    public class XSlObiektyDekretacjiKP2 : IKlasaDziedzinowa
    {
        /// <summary>
        /// Konstruktor klasy. 
        /// </summary>
        /// <param name="okresO"> okres okresObiektPersonalny.</param>
        /// <param name="rejestrLP"> rejestrLP okresObiektPersonalny.</param>
        /// <param name="rodzajWykazu"> rodzajWykazu okresObiektPersonalny.</param>
        /// <param name="sumujOsoby"> sumujOsoby okresObiektPersonalny.</param>  
        public XSlObiektyDekretacjiKP2(int? okresO, char? rejestrLP, char? rodzajWykazu, int? nrKolejny, string kodSkPl, bool? sumujOsoby, string syZak, string kontoFKWn, string kontoFKMa, bool? rozdzielnikKosztow, string kontoKosztowWnWzor, string syRejestru, string oper, DateTime? dataCzas)
        {
            this.okresO = okresO;
            this.rejestrLP = rejestrLP;
            this.rodzajWykazu = rodzajWykazu;
            this.nrKolejny = nrKolejny;
            this.kodSkPl = kodSkPl;
            this.sumujOsoby = sumujOsoby;
            this.syZak = syZak;
            this.kontoFKWn = kontoFKWn;
            this.kontoFKMa = kontoFKMa;
            this.rozdzielnikKosztow = rozdzielnikKosztow;
            this.kontoKosztowWnWzor = kontoKosztowWnWzor;
            this.syRejestru = syRejestru;
            this.oper = oper;
            this.dataCzas = dataCzas;
        }
        /// <summary>
        /// Konstruktor domyślny klasy. 
        /// </summary>
        public XSlObiektyDekretacjiKP2()
        {
        }
        #region opisy per instancja
        /// <summary>
        /// Określenie okresObiektPersonalny
        /// </summary>
        public int? okresO;
        /// <summary>
        /// Określenie rejestrLp
        /// </summary>
        public char? rejestrLP;
        /// <summary>
        /// Określenie rodzajWykazu
        /// </summary>
        public char? rodzajWykazu;
        /// <summary>
        /// Określenie nrKolejny
        /// </summary>
        public int? nrKolejny;
        /// <summary>
        /// Określenie kodSkPl
        /// </summary>
        public string kodSkPl;
        /// <summary>
        /// Określenie sumujOsoby
        /// </summary>
        public bool? sumujOsoby;
        /// <summary>
        /// Właczenie do zakresu
        /// </summary>
        public string syZak;
        /// <summary>
        /// Konto FK Wn obowiązujące dla rejestru
        /// </summary>
        public string kontoFKWn;
        /// <summary>
        /// Konto FK Ma obowiązujące dla rejestru
        /// </summary>
        public string kontoFKMa;
        /// <summary>
        /// Rozliczenie wg rozdzielnika kosztów (k/p)
        /// </summary>
        public bool? rozdzielnikKosztow;
        /// <summary>
        /// Konto kosztów rodzajowych w formacie [a-b-c]
        /// </summary>
        public string kontoKosztowWnWzor;
        /// <summary>
        /// Czy wystąpił w rejestrze
        /// </summary>
        public string syRejestru;
        /// <summary>
        /// Autor zmian w rozliczeniu
        /// </summary>
        public string oper;
        /// <summary>
        /// Data ostatniej aktualizacji
        /// </summary>
        public DateTime? dataCzas;

        #endregion opisy per instancja
        #region baza danych
        /// <summary>
        /// Shared by all instances; SetBaza must be called before any database method, otherwise
        /// they fail on a null reference.
        /// </summary>
        static DostepBd baza;

        /// <summary>
        /// Procedura inicjująca dostęp do bazy danych. 
        /// </summary>
        /// <param name="baza1"> DostepBd.</param>    
        public static void SetBaza(DostepBd baza1)
        {
            XSlObiektyDekretacjiKP2.baza = baza1;
        }

        #endregion baza danych
        #region autoryzacja
        /// <summary>
        /// Supplies the login recorded in Oper; SetUprawnienia must be called before Dopisz,
        /// Modyfikuj or Usun.
        /// </summary>
        static Uprawnienia upr;

        /// <summary>
        /// Procedura inicjująca Uprawnienia dostępu do klasy. 
        /// </summary>
        /// <param name="upr1"> Uprawnienia.</param>    
        public static void SetUprawnienia(Uprawnienia upr1)
        {
            XSlObiektyDekretacjiKP2.upr = upr1;
        }

        #endregion autoryzacja
        #region metody z obiektem XSlObiektyDekretacjiKP2 - baza danych MS SQL
        /// <summary>
        /// Metoda zwraca wszystkie obiekty okresObiektPersonalny z tabeli XSlObiektyDekretacjiKP2 wypełniając DataSet. 
        /// </summary>
        /// <returns>DataSet wypełniony danymi.</returns>
        public static DataSet DajWszystko(DataSet ds)
        {
            // The key is defined on the filled table so rows can be found by Rows.Find with the
            // four key parts and duplicates are rejected.
            XSlObiektyDekretacjiKP2.baza.PolDajDS_DA("select okresO, rejestrLP, rodzajWykazu, nrKolejny, kodSkPl, sumujOsoby, syZak, kontoFKWn, kontoFKMa, rozdzielnikKosztow, kontoKosztowWnWzor, syRejestru, oper, dataCzas from XSlObiektyDekretacjiKP2", "XSlObiektyDekretacjiKP2", ds);
            // Określenie klucza głównego.
            ds.Tables["XSlObiektyDekretacjiKP2"].PrimaryKey = new DataColumn[] {
				ds.Tables["XSlObiektyDekretacjiKP2"].Columns["OkresO"],
				ds.Tables["XSlObiektyDekretacjiKP2"].Columns["RejestrLP"],
				ds.Tables["XSlObiektyDekretacjiKP2"].Columns["RodzajWykazu"],
				ds.Tables["XSlObiektyDekretacjiKP2"].Columns["NrKolejny"]
			};
            return ds;
        }

        /// <summary>
        /// Metoda zwraca obiekt okresObiektPersonalny z tabeli XSlObiektyDekretacjiKP2 z bazy danych MS SQL Server.
        /// </summary>
        /// <param name="okresO"> okres okresObiektPersonalny umieszczany w kolumnie OkresO tabeli XSlObiektyDekretacjiKP2.</param>
        /// <param name="rejestrLP"> rejestrLP okresObiektPersonalny umieszczany w kolumnie RejestrLP tabeli XSlObiektyDekretacjiKP2.</param>
        /// <param name="rodzajWykazu"> rodzajWykazu okresObiektPersonalny umieszczany w kolumnie RodzajWykazu tabeli XSlObiektyDekretacjiKP2.</param>
        /// <param name="nrKolejny"> nrKolejny okresObiektPersonalny umieszczany w kolumnie NrKolejny tabeli XSlObiektyDekretacjiKP2.</param>
        /// <returns>Obiekt okresObiektPersonalny.</returns>
        public static XSlObiektyDekretacjiKP2 DajObiekt(int? okresO, char? rejestrLP, char? rodzajWykazu, int? nrKolejny)
        {
            // Nullable keys are sent as DBNull, and a comparison with NULL in SQL never matches,
            // so a null key part yields no row and the method returns null.
            DataTable dt = baza.PolDajDT_DA("select okresO, rejestrLP, rodzajWykazu, nrKolejny, kodSkPl, sumujOsoby, syZak, kontoFKWn, kontoFKMa, rozdzielnikKosztow, kontoKosztowWnWzor, syRejestru, oper, dataCzas from XSlObiektyDekretacjiKP2 where OkresO=@0 AND RejestrLP=@1 AND RodzajWykazu=@2 AND NrKolejny=@3",
                okresO == null ? (object)DBNull.Value : (object)okresO, DbType.Int16, okresO == null ? 1 : 2,
				rejestrLP == null ? (object)DBNull.Value : (object)rejestrLP, DbType.StringFixedLength, rejestrLP == null ? 1 : 1,
				rodzajWykazu == null ? (object)DBNull.Value : (object)rodzajWykazu, DbType.StringFixedLength, rodzajWykazu == null ? 1 : 1,
				nrKolejny == null ? (object)DBNull.Value : (object)nrKolejny, DbType.Int16, nrKolejny == null ? 1 : 2);
            XSlObiektyDekretacjiKP2 xSlObiektyDekretacjiKP2 = null;
            // An empty result leaves the object null, which callers treat as not found.
            if (dt.Rows.Count > 0) {
                xSlObiektyDekretacjiKP2 = DataRow2XSlObiektyDekretacjiKP2(dt.Rows[0]);
            }
            return xSlObiektyDekretacjiKP2;
        }

        /// <summary>
        /// Metoda sprawdza czy obiekt XSlObiektyDekretacjiKP2 o wskazanych kluczach IstnieJe w tabeli XSlObiektyDekretacjiKP2.
        /// </summary>
        /// <param name="okresO"> okres okresObiektPersonalny umieszczany w kolumnie OkresO tabeli XSlObiektyDekretacjiKP2.</param>
        /// <param name="rejestrLP"> rejestrLP okresObiektPersonalny umieszczany w kolumnie RejestrLP tabeli XSlObiektyDekretacjiKP2.</param>
        /// <param name="rodzajWykazu"> rodzajWykazu okresObiektPersonalny umieszczany w kolumnie RodzajWykazu tabeli XSlObiektyDekretacjiKP2.</param>
        /// <param name="nrKolejny"> nrKolejny okresObiektPersonalny umieszczany w kolumnie NrKolejny tabeli XSlObiektyDekretacjiKP2.</param>
        /// <returns>true jeżeli obiekt istnieje.</returns>
        public static bool CzyIstnieje(int? okresO, char? rejestrLP, char? rodzajWykazu, int? nrKolejny)
        {
            // A null key part makes the count zero, so the result is false rather than an
            // exception.
            return baza.PolDajInt("select count(*) from XSlObiektyDekretacjiKP2 where OkresO=@0 AND RejestrLP=@1 AND RodzajWykazu=@2 AND NrKolejny=@3",
                okresO == null ? (object)DBNull.Value : (object)okresO, DbType.Int16, okresO == null ? 1 : 2,
				rejestrLP == null ? (object)DBNull.Value : (object)rejestrLP, DbType.StringFixedLength, rejestrLP == null ? 1 : 1,
				rodzajWykazu == null ? (object)DBNull.Value : (object)rodzajWykazu, DbType.StringFixedLength, rodzajWykazu == null ? 1 : 1,
				nrKolejny == null ? (object)DBNull.Value : (object)nrKolejny, DbType.Int16, nrKolejny == null ? 1 : 2) > 0;
        }

        /// <summary>
        /// Metoda dodaje nowy obiekt XSlObiektyDekretacjiKP2 do tabeli XSlObiektyDekretacjiKP2.
        /// </summary>
        /// <returns>true po dodaniu obiektu.</returns>
        public bool Dopisz() {
            // DataCzas always comes from the server clock through GetDate() and Oper always from
            // the current login, so the dataCzas and oper fields of the object are not written
            // here.
            baza.PolBezW("insert into XSlObiektyDekretacjiKP2(OkresO, RejestrLP, RodzajWykazu, NrKolejny, KodSkPl, SumujOsoby, SyZak, KontoFKWn, KontoFKMa, RozdzielnikKosztow, KontoKosztowWnWzor, SyRejestru, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, @6, @7, @8, @9, @10, @11, @12, GetDate())", 
				okresO == null ? (object)DBNull.Value : (object)okresO, DbType.Int16, okresO == null ? 1 : 2, 
				rejestrLP == null ? (object)DBNull.Value : (object)rejestrLP, DbType.StringFixedLength, rejestrLP == null ? 1 : 1, 
				rodzajWykazu == null ? (object)DBNull.Value : (object)rodzajWykazu, DbType.StringFixedLength, rodzajWykazu == null ? 1 : 1, 
				nrKolejny == null ? (object)DBNull.Value : (object)nrKolejny, DbType.Int16, nrKolejny == null ? 1 : 2,
                kodSkPl == null ? (object)DBNull.Value : (object)kodSkPl, DbType.AnsiString, kodSkPl == null ? 1 : kodSkPl.Length,
				sumujOsoby == null ? (object)DBNull.Value : (object)sumujOsoby, DbType.Boolean, sumujOsoby == null ? 1 : 1,
				syZak == null ? (object)DBNull.Value : (object)syZak, DbType.AnsiString, syZak == null ? 1 : syZak.Length,
				kontoFKWn == null ? (object)DBNull.Value : (object)kontoFKWn, DbType.AnsiString, kontoFKWn == null ? 1 : kontoFKWn.Length,
				kontoFKMa == null ? (object)DBNull.Value : (object)kontoFKMa, DbType.AnsiString, kontoFKMa == null ? 1 : kontoFKMa.Length,
				rozdzielnikKosztow == null ? (object)DBNull.Value : (object)rozdzielnikKosztow, DbType.Boolean, rozdzielnikKosztow == null ? 1 : 1,
				kontoKosztowWnWzor == null ? (object)DBNull.Value : (object)kontoKosztowWnWzor, DbType.AnsiString, kontoKosztowWnWzor == null ? 1 : kontoKosztowWnWzor.Length,
				syRejestru == null ? (object)DBNull.Value : (object)syRejestru, DbType.AnsiString, syRejestru == null ? 1 : syRejestru.Length,
				upr.Login, DbType.AnsiString, upr.Login.Length
            );
            return true;
        }

        /// <summary>
        /// Metoda modyfikuje obiekt XSlObiektyDekretacjiKP2 w tabeli XSlObiektyDekretacjiKP2.
        /// </summary>
        /// <returns>true po modyfikacji obiektu.</returns>
        public bool Modyfikuj()
        {
            // The key columns are set to the same values used in the where clause, so this update
            // can never move a row to another key; changing a key needs a delete and insert.
            baza.PolBezW("update XSlObiektyDekretacjiKP2 set OkresO=@0, RejestrLP=@1, RodzajWykazu=@2, NrKolejny=@3, KodSkPl=@4, SumujOsoby=@5, SyZak=@6, KontoFKWn=@7, KontoFKMa=@8, RozdzielnikKosztow=@9, KontoKosztowWnWzor=@10, SyRejestru=@11, Oper=@12, DataCzas=GetDate() where OkresO=@13 and RejestrLP=@14 and RodzajWykazu=@15 and NrKolejny=@16", 
				okresO == null ? (object)DBNull.Value : (object)okresO, DbType.Int16, okresO == null ? 1 : 2, 
				rejestrLP == null ? (object)DBNull.Value : (object)rejestrLP, DbType.StringFixedLength, rejestrLP == null ? 1 : 1, 
				rodzajWykazu == null ? (object)DBNull.Value : (object)rodzajWykazu, DbType.StringFixedLength, rodzajWykazu == null ? 1 : 1, 
				nrKolejny == null ? (object)DBNull.Value : (object)nrKolejny, DbType.Int16, nrKolejny == null ? 1 : 2,
                kodSkPl == null ? (object)DBNull.Value : (object)kodSkPl, DbType.AnsiString, kodSkPl == null ? 1 : kodSkPl.Length,
				sumujOsoby == null ? (object)DBNull.Value : (object)sumujOsoby, DbType.Boolean, sumujOsoby == null ? 1 : 1,
				syZak == null ? (object)DBNull.Value : (object)syZak, DbType.AnsiString, syZak == null ? 1 : syZak.Length,
				kontoFKWn == null ? (object)DBNull.Value : (object)kontoFKWn, DbType.AnsiString, kontoFKWn == null ? 1 : kontoFKWn.Length,
				kontoFKMa == null ? (object)DBNull.Value : (object)kontoFKMa, DbType.AnsiString, kontoFKMa == null ? 1 : kontoFKMa.Length,
				rozdzielnikKosztow == null ? (object)DBNull.Value : (object)rozdzielnikKosztow, DbType.Boolean, rozdzielnikKosztow == null ? 1 : 1,
				kontoKosztowWnWzor == null ? (object)DBNull.Value : (object)kontoKosztowWnWzor, DbType.AnsiString, kontoKosztowWnWzor == null ? 1 : kontoKosztowWnWzor.Length,
				syRejestru == null ? (object)DBNull.Value : (object)syRejestru, DbType.AnsiString, syRejestru == null ? 1 : syRejestru.Length,
				upr.Login, DbType.AnsiString, upr.Login.Length,
				okresO == null ? (object)DBNull.Value : (object)okresO, DbType.Int16, okresO == null ? 1 : 2, 
				rejestrLP == null ? (object)DBNull.Value : (object)rejestrLP, DbType.StringFixedLength, rejestrLP == null ? 1 : 1, 
				rodzajWykazu == null ? (object)DBNull.Value : (object)rodzajWykazu, DbType.StringFixedLength, rodzajWykazu == null ? 1 : 1, 
				nrKolejny == null ? (object)DBNull.Value : (object)nrKolejny, DbType.Int16, nrKolejny == null ? 1 : 2
            );
            return true;
        }

        /// <summary>
        /// Metoda usuwa obiekt XSlObiektyDekretacjiKP2 z tabeli XSlObiektyDekretacjiKP2.
        /// </summary>
        public bool Usun()
        {
            baza.OtworzPolaczenie();
            bool otwTran = baza.OtworzTransakcje();
			// The operator and time are set before the update so that the row carries the current
			// login just before it is deleted; Modyfikuj writes upr.Login and the server time
			// regardless of these fields.
			oper = upr.Login;
			dataCzas = DateTime.Now;
            try {
				// The update runs inside the same transaction as the delete, so either both take
				// effect or neither does, and a trigger or log on update can record who removed
				// the row.
				Modyfikuj();
				baza.PolBezW("delete from XSlObiektyDekretacjiKP2 where OkresO=@0 and RejestrLP=@1 and RodzajWykazu=@2 and NrKolejny=@3 ",
					okresO == null ? (object)DBNull.Value : (object)okresO, DbType.Int16, okresO == null ? 1 : 2, 
				rejestrLP == null ? (object)DBNull.Value : (object)rejestrLP, DbType.StringFixedLength, rejestrLP == null ? 1 : 1, 
				rodzajWykazu == null ? (object)DBNull.Value : (object)rodzajWykazu, DbType.StringFixedLength, rodzajWykazu == null ? 1 : 1, 
				nrKolejny == null ? (object)DBNull.Value : (object)nrKolejny, DbType.Int16, nrKolejny == null ? 1 : 2);
                // The transaction and connection are closed only when this call opened the
                // transaction; if a caller already had one open, committing stays with that
                // caller.
                if (otwTran) { baza.ZamknijTransakcje(true); baza.ZamknijPolaczenie(); }
            } catch (Exception) {
                // On any failure the transaction this call opened is rolled back, and the
                // exception is rethrown so the caller still sees it.
                if (otwTran) { baza.ZamknijTransakcje(false); baza.ZamknijPolaczenie(); }
                throw;
            }

            return true;

        }

        /// <summary>
        /// Konwersja DataRow na obiekt XSlObiektyDekretacjiKP2.
        /// </summary>
        /// <param name="dr">DataRow z odczytanym wierszem tabeli.</param>
        public static XSlObiektyDekretacjiKP2 DataRow2XSlObiektyDekretacjiKP2(DataRow dr)
        {
            try {
                XSlObiektyDekretacjiKP2 xSlObiektyDekretacjiKP2 = new XSlObiektyDekretacjiKP2();
                // Each column is read in its own try block, so a value that cannot be parsed
                // leaves only that field null and the remaining fields are still filled from the
                // row.
                try { xSlObiektyDekretacjiKP2.okresO = dr.IsNull("OkresO") ? (int?)null : int.Parse(dr["OkresO"].ToString()); } catch { }
                // A fixed-length character column is reduced to its first character, so for a
                // value "A" the field becomes 'A'; an empty string throws here and leaves the
                // field null.
                try { xSlObiektyDekretacjiKP2.rejestrLP = dr.IsNull("RejestrLP") ? (char?)null : dr["RejestrLP"].ToString()[0]; } catch { }
                try { xSlObiektyDekretacjiKP2.rodzajWykazu = dr.IsNull("RodzajWykazu") ? (char?)null : dr["RodzajWykazu"].ToString()[0]; } catch { }
                try { xSlObiektyDekretacjiKP2.nrKolejny = dr.IsNull("NrKolejny") ? (int?)null : int.Parse(dr["NrKolejny"].ToString()); } catch { }
                try { xSlObiektyDekretacjiKP2.kodSkPl = dr.IsNull("KodSkPl") ? null : dr["KodSkPl"].ToString(); } catch { }
                // Boolean columns are parsed from their text form, which for a bit column is
                // "True" or "False".
                try { xSlObiektyDekretacjiKP2.sumujOsoby = dr.IsNull("SumujOsoby") ? (bool?)null : bool.Parse(dr["SumujOsoby"].ToString()); } catch { }
                try { xSlObiektyDekretacjiKP2.syZak = dr.IsNull("SyZak") ? null : dr["SyZak"].ToString(); } catch { }
                try { xSlObiektyDekretacjiKP2.kontoFKWn = dr.IsNull("KontoFKWn") ? null : dr["KontoFKWn"].ToString(); } catch { }
                try { xSlObiektyDekretacjiKP2.kontoFKMa = dr.IsNull("KontoFKMa") ? null : dr["KontoFKMa"].ToString(); } catch { }
                try { xSlObiektyDekretacjiKP2.rozdzielnikKosztow = dr.IsNull("RozdzielnikKosztow") ? (bool?)null : bool.Parse(dr["RozdzielnikKosztow"].ToString()); } catch { }
                try { xSlObiektyDekretacjiKP2.kontoKosztowWnWzor = dr.IsNull("KontoKosztowWnWzor") ? null : dr["KontoKosztowWnWzor"].ToString(); } catch { }
                try { xSlObiektyDekretacjiKP2.syRejestru = dr.IsNull("SyRejestru") ? null : dr["SyRejestru"].ToString(); } catch { }
                try { xSlObiektyDekretacjiKP2.oper = dr.IsNull("Oper") ? null : dr["Oper"].ToString(); } catch { }
                try { xSlObiektyDekretacjiKP2.dataCzas = dr.IsNull("DataCzas") ? (DateTime?)null : DateTime.Parse(dr["DataCzas"].ToString()); } catch { }
                return xSlObiektyDekretacjiKP2;
            } catch {
                return null;
            }
        }
        #endregion metody z obiektem XSlObiektyDekretacjiKP2 - baza danych MS SQL

        #region przydatne procedury lokalne
        /// <summary>
        /// Funkcja poszukuje pozycji tabeli z obiektem XSlObiektyDekretacjiKP2 we wskazanym DataTable
        /// </summary>
        /// <param name="x"> obiekt typu XSlObiektyDekretacjiKP2 z wypełnionymi polami kluczy.</param>
        /// <param name="dt"> Tabela, w której odszukujemy poszukiwaną pozycję.</param>
        /// <returns> Wskaźnik rekordu odszukanego.</returns>
        public static int SzukajPozWDT(XSlObiektyDekretacjiKP2 x, DataTable dt)
        {
            if (x != null) {
                int i = 0;
                for (; i < dt.Rows.Count; i++) {
                    // Values are compared as text; a nullable field without a value and a DBNull
                    // cell both give an empty string, so null key parts match each other.
                    if (dt.Rows[i]["OkresO"].ToString() == x.okresO.ToString() && dt.Rows[i]["RejestrLP"].ToString() == x.rejestrLP.ToString() && dt.Rows[i]["RodzajWykazu"].ToString() == x.rodzajWykazu.ToString() && dt.Rows[i]["NrKolejny"].ToString() == x.nrKolejny.ToString())
                        break;
                }
                // The loop stops at the first match; if it runs to the end no row matched and -1
                // is returned.
                if (i != dt.Rows.Count) {
                    return i;
                }
                // -1 is also returned for a null object, so callers cannot tell an absent object
                // from one not found.
                return -1;
            }
            return -1;
        }

        /// <summary>
        /// Funkcja poszukuje pozycji tabeli z obiektem XSlObiektyDekretacjiKP2 we wskazanym DataTable. Obiekt wyszukiwania determinowany jest przez parametry.
        /// </summary>
        /// <param name="nazwaKolumny"> Nazwa kolumny wyszukiwania - powinna byś indeksowana i unikalna.</param>
        /// <param name="wartKolumny"> Wartość poszukiwana.</param>
        /// <param name="dt"> Tabela, w której odszukujemy poszukiwaną pozycję.</param>
        /// <returns> Obiekt XSlObiektyDekretacjiKP2 odszukany.</returns>
        public static XSlObiektyDekretacjiKP2 SzukajPozWDTPoKolumnie(String nazwaKolumny, String wartKolumny, DataTable dt)
        {
            try {
                int i = 0;
                for (; i < dt.Rows.Count; i++) {
                    // Only the first row whose text equals wartKolumny is used, so the column
                    // should hold unique values for the result to be meaningful.
                    if (dt.Rows[i][nazwaKolumny].ToString() == wartKolumny)
                        break;
                }
                if (i == dt.Rows.Count) {
                	return null;
                }
                return XSlObiektyDekretacjiKP2.DataRow2XSlObiektyDekretacjiKP2(dt.Rows[i]);
            } catch {
				return null;
			}
        }
        #endregion przydatne procedury lokalne

        #region IKlasaDziedzinowa interfejs
        /// <summary>
        /// Metoda pobiera obiekt na podstawie klucza. Dotyczy klas, które mają klucze jednoczłonowe.
        /// </summary>
        /// <param name="klucz"> Klucz rekordu.</param> 
        /// <returns>IKlasaDziedzinowa</returns>
        public IKlasaDziedzinowa I_PobierzObiekt(string klucz)
        {
            // The key of this table has four parts, so the single-key interface members return
            // empty results.
            return null;
        }

        /// <summary>
        /// Metoda pobiera opis obiektu na podstawie klucza. Dotyczy klas, które mają klucze jednoczłonowe.
        /// </summary>
        /// <param name="klucz"> Klucz rekordu.</param> 
        /// <returns>string - opis </returns>
        public string I_PobierzOpis(string klucz)
        {
            return "";
        }

        /// <summary>
        ///  Metoda określająca klucz wiersza na podstawie pól klasy.
        ///  Dotyczy klas, które mają klucze jednoczłonowe.
        /// </summary>
        /// <returns>string</returns>
        public string I_DajKlucz()
        {
            return "";
        }

        /// <summary>
        /// Metoda sprawdza poprawność wprowadzonego klucza.
        /// Dotyczy klas, które mają klucze jednoczłonowe.
        /// </summary>
        /// <param name="klucz"> Klucz rekordu.</param> 
        /// <returns>true/false</returns>
        public bool I_SprawdzPoprawnosc(string klucz)
        {
            // No single string can be validated as a four-part key, so the check always fails.
            return false;
        }
        #endregion IKlasaDziedzinowa interfejs

        #region nowe
        /// <summary>
        /// Metoda zwraca wszystkie obiekty wskazane paramterami z tabeli XSlObiektyDekretacjiKP2 wypełniając DataSet. 
        /// </summary>
        /// <returns>DataSet wypełniony danymi.</returns>
        public static DataSet DajWszystkoOkresORejestrLPRodzajWykazu(DataSet ds, int okresO, char rejestrLP, char rodzajWykazu, bool zOpisami, string nazwaTabeliWDS = "XSlObiektyDekretacjiKP2")
        {
            // The inner join with XSlSkPl drops entries whose code has no matching row there, so
            // this list can be shorter than the table for the same period and register.
            XSlObiektyDekretacjiKP2.baza.PolDajDS_DA("select o.okresO, o.rejestrLP, o.rodzajWykazu, o.nrKolejny, o.kodSkPl"
                + (zOpisami ? " + ' - ' + s.NazwaSkr" : "")
                + " as KodSkPl, o.sumujOsoby, o.syZak, o.kontoFKWn, o.kontoFKMa, o.rozdzielnikKosztow, o.kontoKosztowWnWzor, o.syRejestru, o.oper, o.dataCzas"
                + " from XSlObiektyDekretacjiKP2 o, XSlSkPl s where o.kodSkPl=s.KodSkl and o.OkresO=@0 and o.RejestrLP=@1 and o.RodzajWykazu=@2",
                nazwaTabeliWDS, ds, okresO, DbType.Int32, 4, rejestrLP, DbType.StringFixedLength, 1, rodzajWykazu, DbType.StringFixedLength, 1);
            // Określenie klucza głównego.
            ds.Tables[nazwaTabeliWDS].PrimaryKey = new DataColumn[] {
				ds.Tables[nazwaTabeliWDS].Columns["OkresO"],
				ds.Tables[nazwaTabeliWDS].Columns["RejestrLP"],
				ds.Tables[nazwaTabeliWDS].Columns["RodzajWykazu"],
				ds.Tables[nazwaTabeliWDS].Columns["NrKolejny"]
			};
            return ds;
        }

        /// <summary>
        /// Metoda zwraca wszystkie obiekty wskazane paramterami z tabeli XSlObiektyDekretacjiKP2 wypełniając DataSet. 
        /// </summary>
        /// <returns>DataSet wypełniony danymi.</returns>
        public static DataSet DajWszystkoOkresORejestrLP(DataSet ds, int okresO, char rejestrLP, bool zOpisami, string nazwaTabeliWDS = "XSlObiektyDekretacjiKP2")
        {
            // Same join and description rule as the variant with a list type, but over all list
            // types of the register.
            XSlObiektyDekretacjiKP2.baza.PolDajDS_DA("select o.okresO, o.rejestrLP, o.rodzajWykazu, o.nrKolejny, o.kodSkPl"
                + (zOpisami ? " + ' - ' + s.NazwaSkr" : "")
                + " as KodSkPl, o.sumujOsoby, o.syZak, o.kontoFKWn, o.kontoFKMa, o.rozdzielnikKosztow, o.kontoKosztowWnWzor, o.syRejestru, o.oper, o.dataCzas"
                + " from XSlObiektyDekretacjiKP2 o, XSlSkPl s where o.kodSkPl=s.KodSkl and o.OkresO=@0 and o.RejestrLP=@1",
                nazwaTabeliWDS, ds, okresO, DbType.Int32, 4, rejestrLP, DbType.StringFixedLength, 1);
            // Określenie klucza głównego.
            ds.Tables[nazwaTabeliWDS].PrimaryKey = new DataColumn[] {
				ds.Tables[nazwaTabeliWDS].Columns["OkresO"],
				ds.Tables[nazwaTabeliWDS].Columns["RejestrLP"],
				ds.Tables[nazwaTabeliWDS].Columns["RodzajWykazu"],
				ds.Tables[nazwaTabeliWDS].Columns["NrKolejny"]
			};
            return ds;
        }

        /// <summary>
        /// Metoda zwraca kolejny wolny numer dla wskazanego okresu, rejestru i rodzaju wykazu. 
        /// </summary>
        /// <returns>Kolejny numer lub 0 w przypadku błędu.</returns>
        public static int DajNrkolejny(int okresO, char rejestrLP, char rodzajWykazu)
        {
            try {
                // The next number is the highest existing one plus one, so with numbers 1, 2 and 7
                // already used the result is 8; gaps are not reused.
                return baza.PolDajInt("select MAX(Nrkolejny) from XSlObiektyDekretacjiKP2 where OkresO=@0 and RejestrLP=@1 and RodzajWykazu=@2",
                okresO, DbType.Int32, 4, rejestrLP, DbType.StringFixedLength, 1,rodzajWykazu, DbType.StringFixedLength, 1) + 1;
            } catch {
                // Zero is returned on any error, so a result of 0 means the number could not be
                // determined rather than a valid key.
                return 0;
            }            
        }
        /// <summary>
        /// Metoda zwraca wszystkie obiekty wskazane paramterami z tabeli XSlObiektyDekretacjiKP2 wypełniając DataSet. 
        /// </summary>
        /// <returns>DataSet wypełniony danymi.</returns>
        public static DataSet DajWszystkoOkresORodzajWykazu(DataSet ds, int okresO, char rodz)
        {
            // The result always goes into the table named XSlObiektyDekretacjiKP2, so a second
            // call on the same DataSet fills the same table.
            XSlObiektyDekretacjiKP2.baza.PolDajDS_DA("select okresO, rejestrLP, rodzajWykazu, nrKolejny, kodSkPl, sumujOsoby, syZak, kontoFKWn, kontoFKMa, rozdzielnikKosztow, kontoKosztowWnWzor, syRejestru, oper, dataCzas from XSlObiektyDekretacjiKP2 where OkresO=@0 and RodzajWykazu=@1", "XSlObiektyDekretacjiKP2", ds, okresO, DbType.Int32, 4, rodz, DbType.String, 1);
            // Określenie klucza głównego.
            ds.Tables["XSlObiektyDekretacjiKP2"].PrimaryKey = new DataColumn[] {
				ds.Tables["XSlObiektyDekretacjiKP2"].Columns["OkresO"],
				ds.Tables["XSlObiektyDekretacjiKP2"].Columns["RejestrLP"],
				ds.Tables["XSlObiektyDekretacjiKP2"].Columns["RodzajWykazu"],
				ds.Tables["XSlObiektyDekretacjiKP2"].Columns["NrKolejny"]
			};
            return ds;
        }

        /// <summary>
        /// Metoda sprawdza czy obiekt XSlObiektyDekretacjiKP2 o wskazanych kluczach IstnieJe w tabeli XSlObiektyDekretacjiKP2.
        /// </summary>
        /// <param name="okresO"> okres okresObiektPersonalny umieszczany w kolumnie OkresO tabeli XSlObiektyDekretacjiKP2.</param>
        /// <param name="rejestrLP"> rejestrLP okresObiektPersonalny umieszczany w kolumnie RejestrLP tabeli XSlObiektyDekretacjiKP2.</param>
        /// <param name="rodzajWykazu"> rodzajWykazu okresObiektPersonalny umieszczany w kolumnie RodzajWykazu tabeli XSlObiektyDekretacjiKP2.</param>
        /// <param name="kodSkPl"> kod składnika płacowego umieszczany w kolumnie KodSkPl tabeli XSlObiektyDekretacjiKP2.</param>
        /// <returns>true jeżeli obiekt istnieje.</returns>
        public static bool CzyIstniejeKodSkl(int okresO, char rejestrLP, char rodzajWykazu, string kodSkPl)
        {
            // Here the check uses the pay component code instead of the sequence number, so it
            // tells whether a code is already assigned for the period, register and list type;
            // kodSkPl must not be null since its length is read.
            return baza.PolDajDT_DA("select okresO, rejestrLP, rodzajWykazu, nrKolejny, kodSkPl, sumujOsoby, syZak, kontoFKWn, kontoFKMa, rozdzielnikKosztow, kontoKosztowWnWzor, syRejestru, oper, dataCzas from XSlObiektyDekretacjiKP2 where OkresO=@0 AND RejestrLP=@1 AND RodzajWykazu=@2 AND kodSkPl=@3",
                okresO, DbType.Int16, 2,
                rejestrLP, DbType.StringFixedLength, 1,
                rodzajWykazu, DbType.StringFixedLength, 1, kodSkPl, DbType.String, kodSkPl.Length).Rows.Count >0;
        }

        /// <summary>
        /// Metoda zwraca obiekt okresObiektPersonalny z tabeli XSlObiektyDekretacjiKP2 z bazy danych MS SQL Server.
        /// </summary>
        /// <param name="okresO"> okres okresObiektPersonalny umieszczany w kolumnie OkresO tabeli XSlObiektyDekretacjiKP2.</param>
        /// <param name="rejestrLP"> rejestrLP okresObiektPersonalny umieszczany w kolumnie RejestrLP tabeli XSlObiektyDekretacjiKP2.</param>
        /// <param name="rodzajWykazu"> rodzajWykazu okresObiektPersonalny umieszczany w kolumnie RodzajWykazu tabeli XSlObiektyDekretacjiKP2.</param>
        /// <param name="kodSkl"> kod składnika płacowego umieszczany w kolumnie KodSkPl tabeli XSlObiektyDekretacjiKP2.</param>
        /// <returns>Obiekt okresObiektPersonalny.</returns>
        public static XSlObiektyDekretacjiKP2 DajObiekt(int? okresO, char? rejestrLP, char? rodzajWykazu, string kodSkl)
        {
            // Lookup by pay component code returns only the first row found when several rows
            // share the code.
            DataTable dt = baza.PolDajDT_DA("select okresO, rejestrLP, rodzajWykazu, nrKolejny, kodSkPl, sumujOsoby, syZak, kontoFKWn, kontoFKMa, rozdzielnikKosztow, kontoKosztowWnWzor, syRejestru, oper, dataCzas from XSlObiektyDekretacjiKP2 where OkresO=@0 AND RejestrLP=@1 AND RodzajWykazu=@2 AND kodSkPl=@3",
                okresO == null ? (object)DBNull.Value : (object)okresO, DbType.Int16, okresO == null ? 1 : 2,
				rejestrLP == null ? (object)DBNull.Value : (object)rejestrLP, DbType.StringFixedLength, rejestrLP == null ? 1 : 1,
				rodzajWykazu == null ? (object)DBNull.Value : (object)rodzajWykazu, DbType.StringFixedLength, rodzajWykazu == null ? 1 : 1,
                kodSkl == null ? (object)DBNull.Value : (object)kodSkl, DbType.String, kodSkl == null ? 1 : kodSkl.Length);
            XSlObiektyDekretacjiKP2 xSlObiektyDekretacjiKP2 = null;
            // An empty result leaves the object null, which callers treat as not found.
            if (dt.Rows.Count > 0) {
                xSlObiektyDekretacjiKP2 = DataRow2XSlObiektyDekretacjiKP2(dt.Rows[0]);
            }
            return xSlObiektyDekretacjiKP2;
        }
        #endregion nowe
    }
    #endregion XSlObiektyDekretacjiKP2
}
