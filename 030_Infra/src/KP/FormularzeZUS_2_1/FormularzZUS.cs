using System;
using System.Linq;
using Infra.GarmeTor;
using ZUSKedu_2_1;
using Infra.GarmeTor.XKP.Dziedzinowa;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;
using Infra.GarmeTor.XKP;
using Infra.Bezpieczenstwo;
using Infra.Formy;
using CsvHelper;


namespace Infra.KP.FormularzeZUS_2_1 {
    using XKP = Infra.GarmeTor.XKP;
    ///<summary>
    /// FormularzZUS - zbiory DIPL, DAU i DOOPWSW
    ///</summary>

    public class FormularzZUS {

        /// <summary>
        /// Payer short name from global parameter NaSkrZUSPP, written into DIPL.p6; it stays null
        /// when the parameter cannot be read.
        /// </summary>
        public string nazwaSkr;

        /// <summary>
        /// Subclasses set this before building the document; OPL1 and OPLR copy it.
        /// </summary>
        public DateTime dataDokumentu;

        public string katalogZapisu;
        /// <summary>
        /// The company period is taken once, in the constructor, so every DIPL built by this
        /// instance uses the same period even if the active period changes later.
        /// </summary>
        private int okresB;     // okres na jaki ustawiony jest Okres Firmy, ustawiany w konstruktorze

        // Obiekt statndardowy KEDU,  dziedziczony przez wszystkie klasy
        private t_KEDU kedu;
        /// <summary>
        /// Shared KEDU root; subclasses fill Items and serialize the whole object.
        /// </summary>
        public  t_KEDU Kedu {
            get { return kedu; } 
        }

        //
        // konstruktor
        //

        public FormularzZUS() {

            // standardowy dokument KEDU, dziedziczony przez klasy
            kedu = new t_KEDU();
            // The header is built before any parameters are read, so it exists even if parameter
            // lookup fails.
            kedu.naglowekKEDU = NaglowekKedu();
            // inicjacja zmiennych
            katalogZapisu = "";
            // Standardowe pobieranie z okresB jest jako funkcja OKresOdD,
            // ale tu musi być na jednej dacie - pobiorę funkcję bezpośredio:
            okresB = CntrlXOkresy.okresFirmy.okresO;
            // Uwaga - pobieranie standardowe z Okresu firmy
            try {
                // A failure in reading either parameter is swallowed; if DIR_PP cannot be read,
                // katalogZapisu stays empty and fails the folder test.
                nazwaSkr = XKP.Dziedzinowa.KPParGlob.DajObiekt(0, "NaSkrZUSPP").tekstParam.Trim();
            } catch {
                // Nie będzie NaSkrZUSPP jeżeli nie jest zatwierdzony nowy paraemtr XKP.Dziedzinowe.KPParGlob
            }
            try {
                katalogZapisu = XKP.Dziedzinowa.KPParGlob.DajObiekt(0, "DIR_PP").tekstParam.Trim();
                // Callers concatenate file names directly, so the path must end with a separator.
                if (!katalogZapisu.EndsWith(@"\")) { 
                    katalogZapisu = katalogZapisu + @"\"; }
            } catch {
            }
            // This check runs in the constructor, so a form object cannot exist without a save
            // folder. The user sees a message box before the exception, which makes this
            // unsuitable for non-interactive use.
            if (!Directory.Exists(katalogZapisu)) {
                MessageBox.Show("Błędna ścieżka zapisu formularzy ZUS  - " + katalogZapisu, "Błąd ", MessageBoxButtons.OK);
                throw new DirectoryNotFoundException();
            }
        
        }

        private t_naglowek_KEDU NaglowekKedu() {
            return new t_naglowek_KEDU() {
                program = ProgramKedu()
            };
        }
        /// <summary>
        /// Producer, symbol and version identify the generating program in the KEDU header.
        /// </summary>
        private t_program ProgramKedu() {
            // element w wymaganej sekwencji kolejności
            return new t_program() {
                producent = "INFRA SA",
                symbol = "KP",
                wersja = "1.0"
            };
        }

        //
        // DIPL - ZUS [2.16.11], Dane identyfikacyjne płatnika
        //

        public t_DIPL DIPL() {

            t_DIPL formDIPL = new t_DIPL();

            // Company features for the period captured in the constructor, under the "XFC" key.
            XFirmaCechy firmaCechy = XFirmaCechy.DajObiektAktywny(okresB, "XFC");
            
            formDIPL.p1 = firmaCechy.nIP;
            // The NIP is stored without dashes, e.g. "123-456-78-90" becomes "1234567890".
            if (formDIPL.p1 != null) formDIPL.p1 = formDIPL.p1.Replace("-", "");
            formDIPL.p2 = firmaCechy.regon;

            formDIPL.p6 = nazwaSkr;

            // PESEL, names and the business start date are filled only when the legal form is "F".
            if (firmaCechy.syFormyPraw == "F") {        // Osoba prywatna
                formDIPL.p3 = firmaCechy.pESEL;
                formDIPL.p7 = firmaCechy.naFirmy4;
                formDIPL.p8 = firmaCechy.naFirmy3;
                formDIPL.p9 = firmaCechy.dataRozpDzial.Date;
                // DateTime is a value type, so this comparison is always true and p9 is always
                // emitted in this branch.
                formDIPL.p9Specified = (formDIPL.p9 != null);
            }

            return formDIPL;
        }

        //
        // OŚWIADCZENIE - miejsce dokumentu, nazwisko, data dokumentu
        //
        public t_OPL1 OPL1() {

            t_OPL1 oswOsoby = new t_OPL1();                     // ZUS [2.16.17], OSU - Osoby upoważnionej

            oswOsoby.p1 = dataDokumentu;
            // For the same reason the statement date is always emitted.
            oswOsoby.p1Specified = (oswOsoby.p1 != null);

            return oswOsoby;
        }

        //
        // OŚWIADCZENIE - miejsce dokumentu, nazwisko, data dokumentu
        //
        public t_OPLR OPLR() {

            t_OPLR oswOsoby = new t_OPLR();                     // ZUS [2.16.17], OSU - Osoby upoważnionej

            oswOsoby.p1 = dataDokumentu;
            oswOsoby.p1Specified = (oswOsoby.p1 != null);

            return oswOsoby;
        }
        

        //
        // Składowe danych:
        //
 

        public static t_KodTytuluUbezpieczenia_6 KodTytuluUbezpieczenia(string kodTXT) {
            t_KodTytuluUbezpieczenia_6 objDane = new t_KodTytuluUbezpieczenia_6();
            // Padding to 10 lets the fixed Substring calls work on short codes. For example
            // "011000" gives p1 "0110", p2 "0" and p3 "0"; "0110" gives "0110", "" and "".
            // Characters past the sixth are ignored, and a null code throws.
            string wypelnienie = kodTXT.PadRight(10);
            objDane.p1 = wypelnienie.Substring(0, 4).Trim();
            objDane.p2 = wypelnienie.Substring(4, 1).Trim();
            objDane.p3 = wypelnienie.Substring(5, 1).Trim();
            return objDane;
        }

        public static string KodSwiadczenia_Przerwy(string kodTXT) {
            // The result is always at least 3 characters, e.g. "31" becomes "31 ".
            return kodTXT.Trim().PadRight(3);
        }

        public static t_WymiarCzasuPracy_6 WymiarCzasuPracy(string wymTXT) {
            // Wymiar czasu pracy w 2013 r. - w postaci 140/168
            //                                          182/276  (stąd zmieniona definicja pola liczbowo->string)
            t_WymiarCzasuPracy_6 objDane = new t_WymiarCzasuPracy_6();
            // ps jeżeli nie ma stałego wymiaru czasu pracy, to pozostaje puste p1 i p2
            if (wymTXT == "") return objDane;

            // The value may be a fraction like "1/2" or a fixed 6-character pair; "1/2" gives p1
            // "1" and p2 "2", while "001002" gives "001" and "002".
            string wypelnienie = wymTXT.PadRight(10);
            if (wypelnienie.Contains("/")) {
                objDane.p1 = wypelnienie.Substring(0, wypelnienie.IndexOf("/")).Trim();
                objDane.p2 = wypelnienie.Substring(wypelnienie.IndexOf("/") + 1).Trim();
                return objDane;
            }
            objDane.p1 = wypelnienie.Substring(0, 3).Trim();
            objDane.p2 = wypelnienie.Substring(3, 3).Trim();
            return objDane;
        }

        public static string PrzekroczenieRocznejPodstawyWymiaru(string kodPrzekroczenia) {
            string wypelnienie = (kodPrzekroczenia).Trim();
            // The code "0" and blank input both mean "no code", so the element is omitted. Null
            // input throws on Trim.
            if (wypelnienie == "0") return null;
            if (wypelnienie.Length > 0) return wypelnienie;
            return null;
        }

        internal string KodStopniaPokrewienstwa(string kodPokrewienstwa) {
            string wypelnienie = (kodPokrewienstwa).Trim();
            if (wypelnienie.Length > 0) return wypelnienie;
            return null;
        }

        internal string KodStopniaNiepelnosprawnosci(string kodNiepelnosprawnosci) {
            string wypelnienie = (kodNiepelnosprawnosci).Trim();
            if (wypelnienie.Length > 0) return wypelnienie;
            return null;
        }

        /// <summary>
        /// An explicit M or K wins. Otherwise the first name is used: a name ending in "A" gives K,
        /// anything else gives M.
        /// </summary>
        internal string Plec(string plec, string imie) {
            // UWAGA - Plec ma ograniczenie type do M i K !
            string wart = plec.Trim().ToUpper();
            if (wart == "M" || wart == "K") return wart;
            if (imie.ToUpper().Trim().EndsWith("A")) {
                return "K";
            } else {
                return "M";
            }
        }

        internal string RodzDokum(string rodzDok) {
            // Only "DO" maps to document type "1"; every other type becomes empty.
            if (rodzDok.Trim().ToUpper() == "DO") return "1";
            return "";
        }

        internal string DajStr(string wartosc) {
            if (wartosc != null && wartosc.Trim() != "") return (wartosc).Trim();
            return null;
        }
        internal string DajStr(string wartosc, int maxDlugosc) {
            // Dashes are removed and the value is cut to maxDlugosc characters. The +20 padding
            // keeps Substring in range for short input; for example "AB-1" with a limit of 3 gives
            // "AB1".
            if (wartosc != null && wartosc.Trim() != "") return (wartosc).Replace("-", "").PadRight(maxDlugosc + 20).Substring(0, maxDlugosc).Trim();
            return null;
        }

    }

    ///<summary>
    /// FormularzZUS_Osoba - obiekt do przypisania zmiennych do utworzenia formualrzy ZUS
    ///</summary>

    public class FormularzZUS_Osoba {

        // Odpowiadają za zmienną A w formularzach ZUS - NASTĘPUJĄCE PODZBIORY MUSZĄ BYĆ SPEŁNIONE:
        // pesel, nazwisko, imiepierwsze, dataurodzenia obowiązkowe
        // NIP, pesel, rodzajdokumentu -> martwe: wybrać jedno tego zestawu: pesel lub nip lub rodzajdokumentu z seria_nrdokumen

        public string pesel;
        /// <summary>
        /// Only one of pesel, nip or the document pair reaches the output, in that order of
        /// priority; see DAU.
        /// </summary>
        public string nip;
        public string rodzajDokumentu;                   // obsługa w formularzach ZUS: DO-dowód osobisty, "" w pozostałych przypadkach
        public string seria_nrDokumentu;
        public string typIdentyfikatora;
        public string identyfikator;
        public string nazwisko;
        public string imiePierwsze;
        public DateTime dataUrodzenia;

        // Inicjacja obiektu jest bardzo szczegółowo różna per formularz - fukcja init pusta, dlatego default konstruktor

        public string RodzajDokumentu {
            get {
                // A null rodzajDokumentu maps to "", like any type other than "DO".
                if (rodzajDokumentu != null && rodzajDokumentu.ToUpper() == "DO") return "1";
                return "";
            }
            set {
                rodzajDokumentu = value;
            }
        }

        ///
        ///  to - ZUS [2.16.14], zbiór dla najniższego poziomu dokumentu
        /// 
        public t_DAU DAU {
            get {
                t_DAU dane = new t_DAU();
                //
                dane.p1 = DajStr(pesel);
                dane.p2 = DajStr(nip);
                // When PESEL is present, NIP and document data are cleared because the schema
                // expects one identifier; NIP is used only without PESEL, and the document pair
                // only without both.
                if (dane.p1 != null && dane.p1 != "") {
                    dane.p2 = null;
                    dane.p3 = null;
                    dane.p4 = null;
                } else if (dane.p2 != null && dane.p2 != "") {
                    dane.p3 = null;
                    dane.p4 = null;
                } else {
                    dane.p3 = DajStr(this.RodzajDokumentu, 1);
                    dane.p4 = DajStr(seria_nrDokumentu);
                }
                // Obowiązkowe:
                dane.p5 = DajStr(nazwisko);
                dane.p6 = DajStr(imiePierwsze);
                dane.p7 = dataUrodzenia;
                // An unset dataUrodzenia (DateTime.MinValue) or any year up to 1900 leaves the
                // birth date out.
                dane.p7Specified = (dane.p7.Year > 1900);

                return dane;
            }
        }

        /// 
        /// DOOPWS(W)A, ZUS [2.16.30]
        ///            
        /// DOOPWS(W)A -> WYKSZTAŁCENIE POMIN
        public t_DOOPWSW_A DOOPWSW_A {
            get {
                t_DOOPWSW_A dane = new t_DOOPWSW_A();
                //
                dane.p3 = DajStr(pesel);
                dane.p4 = DajStr(nip);
                if (dane.p3 != null && dane.p3 != "") {
                    dane.p4 = null;
                    dane.p5 = null;
                    dane.p6 = null;
                } else if (dane.p4 != null && dane.p4 != "") {
                    dane.p5 = null;
                    dane.p6 = null;
                } else {
                    dane.p5 = DajStr(this.RodzajDokumentu, 1);
                    dane.p6 = DajStr(seria_nrDokumentu);
                }
                // Obowiązkowe:
                dane.p7 = DajStr(nazwisko);
                dane.p8 = DajStr(imiePierwsze);
                dane.p9 = dataUrodzenia;
                dane.p9Specified = (dane.p9.Year > 1900);

                return dane;
            }
        }


        private string DajStr(string wartosc) {
            if (wartosc != null && wartosc.Trim() != "") return (wartosc).Trim();
            return null;
        }
        private string DajStr (string wartosc, int maxDlugosc) {
            // The same rule as FormularzZUS.DajStr with a length limit, repeated here because this
            // class does not derive from FormularzZUS.
            if (wartosc != null && wartosc.Trim() != "") return (wartosc).Replace("-", "").PadRight (maxDlugosc + 20).Substring(0, maxDlugosc).Trim();
            return null;
        }
    
    }

}
