using System;
using System.IO;
using System.Data;
using System.Windows.Forms;
using Infra.Standardy;
using Infra.Bazy;
using ICSharpCode.SharpZipLib.Zip;
using System.Diagnostics;

namespace SyvaTia
{
    /// <summary>
    /// klasa zarządzająca wzorcami - podatny na rozszerzanie
    /// </summary>
    public class Wzorce : IKlasaDziedzinowa
    {
        /// <summary>
        /// Process-wide flag shared by every Wzorce instance; when true, every template opened
        /// through WzorceCntrl.OtworzOknoEdycjiWzorca is treated as locked.
        /// </summary>
        private static bool bezPrawaDoEdycji = false;
        /// <summary>
        /// Gdy <b>true</b> odebranie prawa do edycji i dodawania wzorców. Opcja domyslnie ustawiona
        /// na wartość <b>false</b>
        /// </summary>
        public static bool BezPrawaDoEdycji
        {
            get { return Wzorce.bezPrawaDoEdycji; }
            set { Wzorce.bezPrawaDoEdycji = value; }
        }

        public string symbol = "";
        public string opis = "";
        public bool blokadaEdycji;
        /// <summary>
        /// Category and type are static, so every instance and static query works on the pair last
        /// set by SetKategoria and SetTyp; callers must set both before any lookup, insert, update
        /// or delete.
        /// </summary>
        private static string kategoria = "";
        private static string typ = "";        
        private static DostepBd baza;
        /// <summary>
        /// Static buffer shared by all instances: SetDokument fills it and Dopisz and
        /// ZapiszDokument read it, so the load and the write must follow each other with no other
        /// template loaded in between.
        /// </summary>
        public static byte[] dokument = null;
        public  int lp;

        /// <summary>
        /// Ustawia bazę danych używaną przez klasę
        /// </summary>
        /// <param name="pBaza">
        /// Obiekt zawierający bazę danych
        /// </param>
        public static void SetBaza(DostepBd pBaza)
        {
            baza = pBaza;
        }

        public static void SetKategoria(string pKategoria)
        {
            kategoria = pKategoria;
        }

        public static void SetTyp(string pTyp)
        {
            typ = pTyp;
        }

        /// <summary>Kategoria i typ ustawione przez SetKategoria i SetTyp.</summary>
        internal static string Kategoria => kategoria;

        internal static string Typ => typ;

        public static bool zapamietajDokument = false;
        /// <summary>
        /// An empty or whitespace path clears the shared buffer to null, which makes Dopisz insert
        /// a row with no document; otherwise the whole file is read into memory.
        /// </summary>
        public void SetDokument(string nazwaDok)
        {
            if (nazwaDok.Trim() == "")
            {
                dokument = null;
                return;
            }
            FileStream fs = new FileStream(nazwaDok, FileMode.Open, FileAccess.Read);
            BinaryReader br = new BinaryReader(fs);
            // The cast to int limits the readable file to int.MaxValue bytes.
            dokument = br.ReadBytes((int)fs.Length);
            br.Close();
            fs.Close();
        }
        private static string katalogRoboczy;
        public static string KatalogRoboczy
        {
            set { katalogRoboczy = value; }
        }

        /// <summary>
        /// konstruktor wzorca 
        /// </summary>
        /// <param name="pSymbol">symbol wzorca</param>
        /// <param name="pOpis">opis słowny wzorca</param>
        public Wzorce(string pSymbol, string pOpis, int lp)
        {
            this.symbol = pSymbol;
            this.opis = pOpis;
            this.blokadaEdycji = false;
            this.lp = lp;
        }
        

        /// <summary>
        /// pusty kstruktor wzorca
        /// </summary>
        public Wzorce()
        {
        }

        /// <summary>
        /// pobiera z bazy wszystkie wzorce dla aktualnie ustalonych kategorii i typu
        /// </summary>
        /// <param name="ds">zestaw wynikowy - domyślnie jest nim DSWzorce, ale można używac innych retstawów</param>
        /// <returns></returns>
        public static DataSet DajWszystko(DataSet ds)
        {
            // Rows are ordered by lp first and symbol second, so templates with equal lp come out
            // alphabetically.
            baza.PolDajDS_DA("select symbol, opis, blokadaEdycji, lp from Wzorce where "
                            + "kategoria=@0 and typ=@1 order by lp, symbol", "Wzorce",
                            ds, kategoria, DbType.AnsiString, kategoria.Length,
                            typ, DbType.AnsiString, typ.Length);
            // symbol alone is the key here because every row shares the current category and type;
            // adding a duplicate symbol to this table throws.
            ds.Tables["Wzorce"].PrimaryKey = new DataColumn[] { ds.Tables["Wzorce"].Columns["symbol"] };
            return ds;
        }

        public static DataSet DajWszystkoKategoriaTyp(DataSet ds, string Kategoria, string Typ)
        {
            // Unlike DajWszystko this does not read blokadaEdycji, so rows converted with
            // DataRow2Wzorce keep it false.
            baza.PolDajDS_DA("select symbol, opis, lp from Wzorce where kategoria=@0 and typ=@1",
                "Wzorce", ds, Kategoria, DbType.AnsiString, Kategoria.Length, Typ, DbType.AnsiString, Typ.Length);
            ds.Tables["Wzorce"].PrimaryKey = new DataColumn[] { ds.Tables["Wzorce"].Columns["symbol"] };
            return ds;
        }

        public static DataSet DajWszystkoKategoriaTypPelnyRekord(DataSet ds, string Kategoria, string Typ)
        {
            baza.PolDajDS_DA("select * from Wzorce where kategoria=@0 and typ=@1",
                "Wzorce", ds, Kategoria, DbType.AnsiString, Kategoria.Length, Typ, DbType.AnsiString, Typ.Length);
            // A full record can be merged across categories and types, so the key spans all three
            // columns.
            ds.Tables["Wzorce"].PrimaryKey = new DataColumn[] { ds.Tables["Wzorce"].Columns["kategoria"],
                ds.Tables["Wzorce"].Columns["typ"], ds.Tables["Wzorce"].Columns["symbol"]};
            return ds;
        }

        /// <summary>
        /// Pbiera wzorzec z bazy danych dla aktualnie ustalonych kategorii i typu i podanego symbolu (w parametrze)
        /// </summary>
        /// <param name="symbol">symbol wzorca</param>
        /// <returns></returns>
        public static Wzorce DajObiekt(string symbol)
        {
            // Takes the first row when the query returns more than one; returns null when none
            // match.
            DataTable dt = baza.PolDajDT_DA("select symbol, opis, blokadaEdycji, lp from Wzorce where "
                            + "kategoria=@0 and typ=@1 and symbol=@2", kategoria, DbType.AnsiString, kategoria.Length,
                            typ, DbType.AnsiString, typ.Length, symbol, DbType.AnsiString, symbol.Length);
            Wzorce ent = null;
            if (dt.Rows.Count > 0)
            {
                ent = DataRow2Wzorce(dt.Rows[0]);
            }
            return ent;
        }


        /// <summary>
        /// Pbiera wzorzec z bazy danych dla podanej kategorii,  typu i symbolu (w parametrze)
        /// </summary>
        /// <param name="symbol">symbol wzorca</param>
        /// <returns></returns>
        public static Wzorce DajObiekt(string kategoria, string typ, string symbol)
        {
            DataTable dt = baza.PolDajDT_DA("select symbol, opis, blokadaEdycji, lp from Wzorce where "
                            + "kategoria=@0 and typ=@1 and symbol=@2", kategoria, DbType.AnsiString, kategoria.Length,
                            typ, DbType.AnsiString, typ.Length, symbol, DbType.AnsiString, symbol.Length);
            Wzorce ent = null;
            if (dt.Rows.Count > 0)
            {
                ent = DataRow2Wzorce(dt.Rows[0]);
            }
            return ent;
        }


        /// <summary>
        /// Czy istnieje wzorzec o podanym symbolu? 
        /// </summary>
        /// <param name="symbol">symbol</param>
        /// <returns></returns>
        public static bool CzyIstnieje(string symbol)
        {
            // Uses the static category and type, so the answer depends on the last SetKategoria
            // and SetTyp.
            return baza.PolDajInt("select count(*) from Wzorce where "
                            + "kategoria=@0 and typ=@1 and symbol=@2", kategoria, DbType.AnsiString, kategoria.Length,
                            typ, DbType.AnsiString, typ.Length, symbol, DbType.AnsiString, symbol.Length) > 0;
        }


        /// <summary>
        /// dodaje aktualny obiekt wzroca do bazy
        /// </summary>
        /// <returns></returns>
        public bool Dopisz()
        {
            // Two statements because a null buffer cannot supply a binary parameter length; both
            // insert the row unlocked (blokadaEdycji = 0).
            if (dokument == null)
            {
                baza.PolBezW("insert into Wzorce(kategoria, typ, symbol, opis, blokadaEdycji, dokument, lp) values "
                             + "(@0, @1, @2, @3, 0, null, @4)", kategoria, DbType.AnsiString, kategoria.Length, typ, DbType.AnsiString, typ.Length,
                             this.symbol, DbType.AnsiString, this.symbol.Length, this.opis, DbType.AnsiString, this.opis.Length,
                             this.lp, DbType.Int32, 4);
            }
            else
            {
                baza.PolBezW("insert into Wzorce(kategoria, typ, symbol, opis, blokadaEdycji,dokument, lp) values "
                             + "(@0, @1, @2, @3, 0, @4, @5)", kategoria, DbType.AnsiString, kategoria.Length, typ, DbType.AnsiString, typ.Length,
                             this.symbol, DbType.AnsiString, this.symbol.Length, this.opis, DbType.AnsiString, this.opis.Length,
                             dokument, DbType.Binary, dokument.Length, this.lp, DbType.Int32, 4);
            }
            return true;            
        }


        /// <summary>
        /// Modyfikuje obiekt w bazie danych, w/g danych aktualnego obiektu
        /// </summary>
        /// <returns></returns>
        public bool Modyfikuj()
        {
            // symbol serves as both the new value and the lookup key, so this update cannot rename
            // a template; only opis and lp actually change.
            baza.PolBezW("update Wzorce set symbol=@0, opis=@1, lp=@5 where kategoria=@2 and typ=@3 and symbol=@4",
                            this.symbol, DbType.AnsiString, this.symbol.Length, this.opis, DbType.AnsiString, this.opis.Length,
                            kategoria, DbType.AnsiString, kategoria.Length, typ, DbType.AnsiString, typ.Length,
                            symbol, DbType.AnsiString, symbol.Length, lp, DbType.Int32, 4);
            return true;
        }


        /// <summary>
        /// Usuwa aktualny obiekt z bazy danych
        /// </summary>
        /// <returns></returns>
        public bool Usun()
        {
            // Returns true whether or not any row matched.
            baza.PolBezW("delete from Wzorce where kategoria=@0 and typ=@1 and symbol=@2",
                kategoria, DbType.AnsiString, kategoria.Length, typ, DbType.AnsiString, typ.Length,
                symbol, DbType.AnsiString, symbol.Length);

            return true;
        }


        /// <summary>
        /// funkcja zwracuca droge do dokumentu lezacego w katalogu roboczym (oczywiście po jego zaladowaniu
        /// </summary>
        /// <param name="pKategoria"></param>
        /// <param name="pTyp"></param>
        /// <param name="pSymbol"></param>
        /// <returns></returns>
        public static string DajDokument(string pKategoria, string pTyp, string pSymbol)
        {
            // Overwrites the shared static category and type, which later static calls will also
            // use.
            SetKategoria(pKategoria);
            SetTyp(pTyp);
            return DajDokument(pSymbol, false);
        }


        /// <summary>
        /// Na podstawie zawartości dokumentu sprawdza jego rozszezenie. Jesli jest to plik ZIP, traktuje go jako
        /// dokument docx. W przeciwnym wypadku zwraca zadane roszesznie domyslne.
        /// </summary>
        /// <param name="dokument">Tablica bajtów zawierająca dokument</param>
        /// <param name="rozszezenieGdyPustyDok">Rozszezenie zwracane dla pustego lub null-owego dokumentu.</param>
        /// <returns></returns>
        public static string DajRozszezenie(byte[] dokument, string rozszezenieGdyPustyDok)
        {
            // Example: a null or zero-length array returns the caller's default, for instance
            // ".docx" from DajDokument.
            if (dokument == null || dokument.Length == 0)
            {
                return rozszezenieGdyPustyDok;
            }
            else
            {
                //dowolny plik ZIP traktujemy jak docx,
                //pozostałe jak doc
                try
                {
                    using (MemoryStream ms = new MemoryStream(dokument))
                    {
                        using (ZipInputStream zipedStrem = new ZipInputStream(ms))
                        {
                            // Any input that opens as ZIP with at least one entry counts as .docx;
                            // a read error or an empty archive falls through to ".doc".
                            ZipEntry ze = zipedStrem.GetNextEntry();
                            if (ze == null)
                                throw new FormatException();
                        }
                    }
                    return ".docx";
                }
                catch (Exception)
                {
                    return ".doc";
                }
            }
        }


        /// <summary>
        /// Tworzy dokument (plik) w katalogu roboczym na podstawie wzorca
        /// </summary>
        /// <param name="pSymbol">symbol</param>
        /// <param name="roboczy">false - nazwa pliku taka sama jak symbol, true - dowolna(wewnetrzna) -
        /// dedykowana przy automatztcznym tworzeniu wzorcow</param>
        /// <returns></returns>
        public static string DajDokument(string pSymbol, bool roboczy)
        {
            DataTable pobrana = new DataTable();

            //pobieram wzorzec
            pobrana = baza.PolDajDT_DA("select dokument from Wzorce where "
                                        + "kategoria=@0 and typ=@1 and symbol=@2", kategoria, DbType.AnsiString, kategoria.Length,
                                        typ, DbType.AnsiString, typ.Length, pSymbol, DbType.AnsiString, pSymbol.Length);
            if (pobrana.Rows.Count == 0)
            {
                return "";
            }

            //rozszzerzenie wyciagam z zawartości
            byte[] dokument = null;
            // A DBNull column fails the cast and leaves dokument null, which later returns an
            // empty path.
            try { dokument = (byte[])pobrana.Rows[0]["dokument"]; }
            catch { }
            string rozszerzenie = DajRozszezenie(dokument, ".docx");

            string nazwaPliku = "";
            // Normalises the static field itself, so the trailing backslash stays for later calls;
            // throws if KatalogRoboczy was never set.
            if (!katalogRoboczy.EndsWith(@"\"))
            { katalogRoboczy = katalogRoboczy + @"\"; }

            if (roboczy)
            {
                // GetRandomFileName returns a name with an extension, e.g. "abcd1234.xyz"; the
                // part after the last dot is swapped for the detected extension.
                nazwaPliku = katalogRoboczy + Path.GetRandomFileName();
                nazwaPliku = nazwaPliku.Substring(0, nazwaPliku.LastIndexOf('.')) + rozszerzenie;
            }
            else
            {
                // <nazwa pliku> = <symbol>.<rozszerzenie nazwy pliku>
                nazwaPliku = katalogRoboczy + pSymbol + rozszerzenie;
            }

            //zapisuje plik
            if (dokument != null && dokument.Length != 0)
            {
                //najpierw usuwam istniejacy plik
                if (File.Exists(nazwaPliku))
                { File.Delete(nazwaPliku); }

                //a teraz zapisuje
                using (FileStream ofs = new FileStream(nazwaPliku, FileMode.OpenOrCreate, FileAccess.Write))
                {
                    ofs.Write(dokument, 0, dokument.Length);
                }
            }
            else
            { //przypadek, gdy wzorzec jest bez dokumentu
                // No file is written for a template without content, so callers must treat "" as a
                // template without a document.
                return "";
            }
            // zwracam etsz nazwe pliku
            return nazwaPliku;
        }


        /// <summary>
        /// zapisuje plik w bazie. UWAGA!!! to nie jest zapis w sensie WinWord i SaveAs - nie
        /// baza musi spamietac = pełna ścieżka. Używaj SEtData
        /// </summary>
        /// <param name="pSymbol">symbol wzorca</param>
        /// <param name="pNazwaDok">pelna sciezka dokumentu</param>
        public void ZapiszDokument(string pSymbol, string pNazwaDok)
        {
            // SetDokument reads the file at the given path into the shared buffer, and the update
            // then stores that buffer.
            SetDokument(pNazwaDok);
            baza.PolBezW("update Wzorce set dokument=@0 where kategoria=@1 and typ=@2 and symbol=@3",
                            dokument, DbType.Binary, dokument.Length, kategoria, DbType.AnsiString, kategoria.Length,
                            typ, DbType.AnsiString, typ.Length, pSymbol, DbType.AnsiString, pSymbol.Length);
        }


        /// <summary>
        /// otwiera do podgladu i edycji, bez wbudowanego szukania i dodawania wzorca.
        /// UWAGA!!! to jest tylko podglad  i ewentualna edycja. Nie modyfikuje
        /// automatycznie wzorca. Modyfikajca nastepuje przy inicjalizacji Edycja() lub przy zatwierdzeniu
        /// </summary>
        public void Edytuj()
        {
            Edytuj(null);
        }

        public void Edytuj(IWin32Window formaNadrzedna)
        {
            //pobieram plik do katalogu roboczego
            string sciezkaDokumentu = DajDokument(this.symbol, false);
            // With no stored document a path is still built so the editor can create a new .docx
            // under the symbol's name.
            if (sciezkaDokumentu.Trim().Length == 0)
            {
                if (!katalogRoboczy.EndsWith(@"\"))
                { katalogRoboczy = katalogRoboczy + @"\"; }
                sciezkaDokumentu = katalogRoboczy + this.symbol + ".docx";
            }
            Trace.WriteLine("SyvaTia, wzroce, edycja, sciezka dokumentu: " + sciezkaDokumentu);

            // wywoluje formatke edycji
            zapamietajDokument = false;
            using (Edycja frm = new Edycja(sciezkaDokumentu, kategoria, typ, symbol, blokadaEdycji))
            {
                frm.ShowDialog(formaNadrzedna);
            }
            if (zapamietajDokument)
                ZapiszDokument(symbol, sciezkaDokumentu);

            // The working copy is always removed afterwards; a failed delete (file still open, for
            // instance) is ignored.
            try
            { File.Delete(sciezkaDokumentu); }
            catch { }
        }

        /// <summary>
        /// Przeksztalca wiersz DataTable na obiekt Wzorce
        /// </summary>
        /// <param name="dr">wiersz z DataTable, powinien zawierac kolumny o nazwach:
        /// symbol, opis</param>
        /// <returns></returns>
        public static Wzorce DataRow2Wzorce(DataRow dr)
        {
            try
            {
                Wzorce x = new Wzorce();
                // Each field is read on its own, so a missing column leaves that field at its
                // default instead of failing the whole row.
                try { x.symbol = dr["symbol"].ToString(); }
                catch { }
                try { x.opis = dr["opis"].ToString(); }
                catch { }
                try { x.blokadaEdycji = Boolean.Parse(dr["blokadaEdycji"].ToString()); }
                catch { }
                try { x.lp = int.Parse(dr["lp"].ToString()); }
                catch { }
                return x;
            }
            catch
            {
                return null;
            }
        }


        /// <summary>
        /// Szuka podanego Wzorca w DataTable( z kolumnami symbol, opis) i zwraca numer wiersza,
        /// w przypadku braku znalezienia zraca wartosc ujemną. Wyszukiwanie po symbol
        /// </summary>
        /// <param name="x"></param>
        /// <param name="dt"></param>
        /// <returns></returns>
        public static int SzukajPozWDT(Wzorce x, DataTable dt)
        {
            if (x != null)
            {
                int i = 0;
                // Linear scan comparing symbols as exact, case-sensitive strings; returns the
                // index of the first match.
                while (i < dt.Rows.Count && dt.Rows[i]["symbol"].ToString() != x.symbol.ToString())
                    i++;
                if (i == dt.Rows.Count) return -1;
                else return i;
            }
            else return -1;
        }


        /// <summary>
        /// Szuka podany Wzorzec w DataTable i zwraca go,
        /// w przypadku braku znalezienia zraca null. Wyszukiwanie po podanym kluczu
        /// </summary>
        /// <param name="nazwaKolumny"></param>
        /// <param name="wartKolumny"></param>
        /// <param name="dt"></param>
        /// <returns></returns>
        public static Wzorce SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt)
        {
            try
            {
                int i = 0;
                // Any error, such as an unknown column name, gives null, the same as no match.
                while (i < dt.Rows.Count && dt.Rows[i][nazwaKolumny].ToString() != wartKolumny)
                    i++;
                if (i == dt.Rows.Count) return null;
                else return DataRow2Wzorce(dt.Rows[i]);
            }
            catch
            { return null; }
        }

        /// <summary>
        /// Funkcja interfesu do IKlasaDziedzinowej. Dzialanie jak DajObiekt
        /// </summary>
        /// <param name="klucz"></param>
        /// <returns></returns>
        public IKlasaDziedzinowa I_PobierzObiekt(string klucz)
        {
            return Wzorce.DajObiekt(klucz);
        }


        /// <summary>
        /// Funkcja interfesu do IKlasaDziedzinowej Dzialanie jak CzyIstnieje
        /// </summary>
        /// <param name="klucz"></param>
        /// <returns></returns>
        public bool I_SprawdzPoprawnosc(string klucz)
        {
            return CzyIstnieje(klucz);
        }

        /// <summary>
        /// Funkcja interfesu do IKlasaDziedzinowej. 
        /// </summary>
        /// <param name="klucz"></param>
        /// <returns></returns>
        public string I_PobierzOpis(string klucz)
    {
            // Throws NullReferenceException when the key does not exist, because DajObiekt then
            // returns null.
            return DajObiekt(klucz).opis;
    }

        /// <summary>
        /// Funkcja interfesu IKlasaDziedzinowej. Zwraca klucz obiektu, dla ktorego wywolana zostala
        /// funkcja.
        /// </summary>
        /// <returns></returns>
        public string I_DajKlucz()
        {
            return this.symbol;
        }

    }
}
