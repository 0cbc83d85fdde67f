/*
 * Maintains definitions of payroll calculation algorithms and computes the stored bases for
 * algorithm 8. Every new or changed definition first goes through CzyAlgorytmTworzyPetle, which
 * follows the base components returned by DajSkladnikiBazoweAlgorytmu. It is then written inside a
 * transaction together with Spr_Algorytmy_Kolejnosc, which raises the result component's
 * calculation order above every component it reads and recurses into dependent algorithms.
 * KPAlgorytm14_Tworz builds the component, key and algorithm-14 dictionary entries for one
 * insurance code through KPAlgorytm14_Dopisz, and each of those steps is skipped when its entry
 * already exists. KPAlgorytm8_ObliczPodstawy writes monthly, quarterly and yearly base rows in one
 * transaction and totals them into a KPAlgorytm8Wyniki. The permissions object given to the
 * constructor is passed on to forms and child controllers, and its Login stamps the rows written
 * by algorithm 8.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Windows.Forms;

using Infra;
using Infra.Testy;
using Infra.KP.Slowniki;
using Infra.Bezpieczenstwo;
using Infra.UtilSer;
using Infra.UtilSer.Mapowanie;
using Infra.Drukowanie;

using Infra.GarmeTor;

using Infra.GarmeTor.XKPSlowniki;

using Infra.KP;
using Infra.KP.Dziedzinowa;
using Infra.Bazy;
using Infra.KP.ListaPlac;
using Infra.KP.Techniczne;
using Infra.KP.Kadry.KPEKP.Logika;
using Infra.KP.Kadry.KPZATR.Logika;
using Infra.KP.Wspolne.Model;
using Infra.Formy;
using Infra.GarmeTor.XKP.StrukturyDanychKP;
using Infra.GarmeTor.XKP.Dziedzinowa;
using Infra.GarmeTor.Wspolne;

namespace Infra.KP.Slowniki {
    /// <summary>
    /// Registered twice as an executable entry: once for the class and once for each of the two
    /// form-opening methods below.
    /// </summary>
    [InfraExecutable("Infra", "Algorytmy KP")]
    public class CntrlKPAlgorytmy {
        /// <summary>
        /// Permissions object of the caller. It is passed to the forms, CntrlListaPlac and
        /// CntrlKPSlTytUZUSDef, and its Login is written as the operator on algorithm 8 rows.
        /// </summary>
        private Uprawnienia upr;
        /// <summary>
        /// Static field, so one database access object is shared by all instances. It is assigned
        /// only through SetBaza.
        /// </summary>
        private static Infra.Bazy.DostepBd baza = null;

        public CntrlKPAlgorytmy(Uprawnienia upr) { this.upr = upr; }
        /// <summary>
        /// Returns a new controller on every call; nothing is cached between calls.
        /// </summary>
        public static CntrlKPAlgorytmy DajUchwyt(Uprawnienia upr) { return new CntrlKPAlgorytmy(upr); }
        public static void SetBaza(DostepBd baza1) { baza = baza1; }

        /// <summary>
        /// Opens the add/modify form modally with the fixed third argument "test". The using block
        /// disposes the form once the dialog closes.
        /// </summary>
        [InfraExecutable("Infra", "Algorytmy KP - test okna dopisywania")]
        public void TestOknaDM() {
            using(FrmKPAlgorytmyDM frm = new FrmKPAlgorytmyDM(upr, this, "test")) {
                frm.ShowDialog();
            }
        }

        /// <summary>
        /// The permission attribute guards the dictionary window. The form receives this controller
        /// so it can call back into the internal methods below, such as DopiszAlgorytm,
        /// ZmienAlgorytm and UsunAlgorytm.
        /// </summary>
        [InfraPerm("KP", "ALGORYTMY", "DEF")]
        [InfraExecutable("FENLANIX", "Algorytmy KP - Drzewo obliczeń. Definiowanie algorytmów.")]
        public void PokazSlownik() {
            using(FrmKPAlgorytmy f = new FrmKPAlgorytmy(upr, this)) {
                f.ShowDialog();
            }
        }

        #region Algorytmy standardowe

        /// <summary>
        /// Finds the algorithm that applies to a result component, base component, wage system and
        /// condition, and returns its number and its eight parameter values.
        /// </summary>
        public void KPAlgorytm_Szukaj(
            string parSklWynik, string parSklPocz, string parSyspl, string parWarunekAlg,
            out int retNrAlg, out string retWart_par1, out string retWart_par2,
            out string retWart_par3, out string retWart_par4, out string retWart_par5,
            out string retWart_par6, out string retWart_par7, out string retWart_par8) {

            // All outputs are reset first, so a caller that finds no match gets number 0 and null
            // parameters instead of stale values.
            retNrAlg = 0;
            retWart_par1 = null;
            retWart_par2 = null;
            retWart_par3 = null;
            retWart_par4 = null;
            retWart_par5 = null;
            retWart_par6 = null;
            retWart_par7 = null;
            retWart_par8 = null;

            KPAlgorytmy alg = KPAlgorytmy.DajObiektDlaWarunkow(parSklWynik, parSklPocz, parSyspl, parWarunekAlg);

            // Each parameter value is trimmed, so the stored values must be non-null strings here;
            // a null would throw on Trim.
            if(alg != null) {
                retNrAlg = alg.nrAlgorytmu.Value;
                retWart_par1 = alg.wart_Par1.Trim();
                retWart_par2 = alg.wart_Par2.Trim();
                retWart_par3 = alg.wart_Par3.Trim();
                retWart_par4 = alg.wart_Par4.Trim();
                retWart_par5 = alg.wart_Par5.Trim();
                retWart_par6 = alg.wart_Par6.Trim();
                retWart_par7 = alg.wart_Par7.Trim();
                retWart_par8 = alg.wart_Par8.Trim();
            }
        }

        /// <summary>
        /// Installs an algorithm 14 definition for one result component and one base component,
        /// reusing a definition that already exists. It is called repeatedly by KPAlgorytm14_Tworz.
        /// </summary>
        public void KPAlgorytm14_Dopisz(string parSklWynik, string parSklPods, string parSklDni, string parKluczPods,
            string parWagOpis, string parWaga) {

            // @@@@@@@@@@@@@@@
            // Algorytm nr: 14
            // opis algorytmu: Wyliczenie składki ZUS dowolnego typu z kontrolą składek za miesiąc
            //                  i kontrolą przekroczenia podstawy
            // @@@@@@@@@@@@@@@

            if(parSklWynik.Trim() == "") return;
            // An empty result or base code writes nothing. A null code throws on Trim instead.
            if(parSklPods.Trim() == "") return;

            // The dictionary entry for algorithm 14 is created only once. Only parameter 1 is
            // typed: 'K', a key with format "XXXXXXX". The other seven parameter slots are left
            // blank, so PrzygotujTabeleWartosciParametrow will show one row for it.
            if(!KPSlAlgorytm.CzyIstnieje(14)) {
                KPSlAlgorytm slAlg = new KPSlAlgorytm(14, "Wyliczenie składki ZUS dowolnego typu z kontrolą składek za miesiąc i kontrolą przekroczenia podstawy",
                    'K', "XXXXXXX",
                    "Klucz podstawy wymiaru składki",
                    '\0', "", "",
                    '\0', "", "",
                    '\0', "", "",
                    '\0', "", "",
                    '\0', "", "",
                    '\0', "", "",
                    '\0', "", "", "",
                    DateTime.Now);
                slAlg.Dopisz();
            }

            // The lookup passes null for the wage system and the condition. If any algorithm
            // already computes this result from this base, the method returns without changes, so
            // running the installer again does not add duplicates.
            KPAlgorytmy alg = KPAlgorytmy.DajObiektDlaWarunkow(parSklWynik, parSklPods, null, null);
            int idAlg = 0;
            if(alg != null) {
                idAlg = alg.idAlgorytmu.Value;
                return;
            }
            alg = new KPAlgorytmy();
            // The new identifier is the current maximum plus one, the same rule
            // DajNastepneIdAlgorytmu uses.
            idAlg = KPAlgorytmy.DajMaxWartoscIdAlg() + 1;
            alg = new KPAlgorytmy();

            alg.nrAlgorytmu = 14;
            alg.idAlgorytmu = idAlg;

            // Empty wage system and empty quantity component. The days component passed in as
            // parSklDni is not stored in the definition.
            alg.sysWynagr = "";
            alg.kodSkladn = parSklWynik;
            alg.kodSklPodstawy = parSklPods;
            alg.kodSklIlosc = "";

            // Parameter 1 receives the key whose components make up the base;
            // DajSkladnikiBazoweAlgorytmu expands that key when the loop check runs.
            alg.wart_Par1 = parKluczPods;
            alg.wart_Par2 = "";
            alg.wart_Par3 = "";
            alg.wart_Par4 = "";
            alg.wart_Par5 = "";
            alg.wart_Par6 = "";
            alg.wart_Par7 = "";
            alg.wart_Par8 = "";

            alg.wagaOpis = parWagOpis;
            alg.wagaWyrazenie = parWaga;

            // Result control is off, so sklZakresuWyniku is never split by Spr_Algorytmy_Kolejnosc
            // or DajSkladnikiBazoweAlgorytmu for this definition.
            alg.kontrolujWynik = false;
            alg.iloscMcyWstecz = 0;
            alg.mcStartowyPrzesun = 0;
            alg.okresKontrolny = '\0';

            // Blank begin and end fields separated by ';', in the same "begin;end" layout the
            // range parser expects.
            alg.sklZakresuWyniku = "        ;        ";

            // Summation mode 'B' makes SprawdzPoprawnoscParametrow reject the definition if the
            // key in parameter 1 contains the result component itself.
            alg.sklPodstawyJestMnoznikiem = true;
            alg.sposobSumowania = 'B';
            alg.aktywny = true;

            // Definitions created by the installer are stamped with the operator "INSTALACJA"
            // rather than a user login.
            alg.oper = "INSTALACJA";
            alg.dataCzas = DateTime.Now;

            // DopiszAlgorytm runs the loop check and the duplicate check, then inserts the
            // definition and updates the calculation order in one transaction. It throws
            // ArgumentException when either check fails.
            DopiszAlgorytm(alg);
        }

        /// <summary>
        /// Builds, for one insurance code, the component dictionary entries, base keys, algorithm
        /// 14 definitions and title definitions for the groups OC, OW, OE, OR and OZ. Codes are
        /// formed by prefix and suffix: for code "AB" the days component is "SAB_", the OC rate
        /// component is "UAB5", the OC contribution is "SAB5" and the key is "ABC". Each dictionary
        /// entry is written only if it does not yet exist, so the method can be rerun for the same
        /// code.
        /// </summary>
        public void KPAlgorytm14_Tworz(string parKodUB, DateTime parDataOd, IWin32Window oknoRodzica) {
            string kodDni;
            string kodSkl;
            string kodUb;
            string kluczPod;

            // The initial values are placeholders: both variables are overwritten by each
            // KPSlTytUZUSDef_Zapisz call through its out parameters.
            string kolDane = "50";
            string kolOpis = "50";

            // One days component, measured as a count ('I'), is shared by every group created
            // below.
            kodDni = "S" + parKodUB + "_";
            XSlSkPl xSklSkd = new XSlSkPl();
            if(!XSlSkPl.CzyIstnieje(kodDni)) {
                xSklSkd.kodSkl = kodDni;
                xSklSkd.sySlowSkPl = 'S';
                xSklSkd.nazwaSkr = "Dni ubezpieczenia ZUS " + parKodUB;
                xSklSkd.nazwaDoPaska = "DniUB" + parKodUB;
                xSklSkd.rodzajMiaryEw = 'I';
                xSklSkd.typSkPl = "Z";
                xSklSkd.kod1 = '\0';
                xSklSkd.kolejnoscOblicz = 0;
                xSklSkd.kolumnaPaska = '5';
                xSklSkd.nrTablicyKP = 5;
                xSklSkd.Dopisz();
            }

            // OC group: rate suffix 5, contribution suffix 5 and key suffix C. The OW group reuses
            // the same key.
            kodSkl = "U" + parKodUB + "5";
            kodUb = "S" + parKodUB + "5";
            kluczPod = parKodUB + "C";

            // Rate components are created with measure 'P'. The matching contribution components
            // below use measure 'W' and currency PLN, and have table number 0.
            if(!XSlSkPl.CzyIstnieje(kodSkl)) {
                xSklSkd = new XSlSkPl();
                xSklSkd.kodSkl = kodSkl;
                xSklSkd.sySlowSkPl = 'U';
                xSklSkd.nazwaSkr = "% skł. UC dla " + parKodUB + "-ubezpieczony";
                xSklSkd.nazwaDoPaska = "%UC" + parKodUB + "Ub";
                xSklSkd.rodzajMiaryEw = 'P';
                xSklSkd.typSkPl = "OC";
                xSklSkd.kod1 = '\0';
                xSklSkd.kolejnoscOblicz = 0;
                xSklSkd.kolumnaPaska = '5';
                xSklSkd.nrTablicyKP = 5;
                xSklSkd.Dopisz();
            }
            if(!XSlSkPl.CzyIstnieje(kodUb)) {
                xSklSkd = new XSlSkPl();
                xSklSkd.kodSkl = kodUb;
                xSklSkd.sySlowSkPl = 'S';
                xSklSkd.nazwaSkr = "Składka UC " + parKodUB + "-ubezpieczony";
                xSklSkd.nazwaDoPaska = "UC" + parKodUB + "Ub";
                xSklSkd.rodzajMiaryEw = 'W';
                xSklSkd.typSkPl = "Z";
                xSklSkd.syWaluty = "PLN";
                xSklSkd.kod1 = '\0';
                xSklSkd.kolejnoscOblicz = 0;
                xSklSkd.kolumnaPaska = '3';
                xSklSkd.nrTablicyKP = 0;
                xSklSkd.Dopisz();
            }
            // The key is created empty, with a description and the operator "INSTALACJA". The OW
            // block does not create it again.
            if(!KPSlKlZal.CzyIstnieje(kluczPod)) {
                new KPSlKlZal(kluczPod, "Podstaw składek UC, UW dla " + parKodUB, false, 0,
                        "INSTALACJA", DateTime.Now).Dopisz();
            }
            // Algorithm 14 computes the contribution component (the result) from the rate
            // component (the base, which is marked as a multiplier), with the key as parameter 1.
            KPAlgorytm14_Dopisz(kodUb, kodSkl, kodDni,
                kluczPod,
                "", "");

            // For OC, the rate and contribution go into the second pair of component slots (the
            // "-ubezpieczony" side) and the first pair is left empty. The OW group below fills the
            // opposite pair.
            KPSlTytUZUSDef wprPer1 = new KPSlTytUZUSDef(parKodUB, "OC", parDataOd, "",
                    kodSkl, kluczPod, "", kodUb, kodDni,
                    "INSTALACJA", DateTime.Now);

            CntrlKPSlTytUZUSDef cKPCUZUS2 = CntrlKPSlTytUZUSDef.DajUchwyt(upr);
            // Saves the title definition through its own controller. The out values are not used
            // afterwards, and the same controller instance serves all five groups.
            cKPCUZUS2.KPSlTytUZUSDef_Zapisz(wprPer1, out kolDane, out kolOpis, false,
                oknoRodzica);

            // OW group: suffix 6, payer side only, sharing the key built for OC.
            kodSkl = "U" + parKodUB + "6";
            kodUb = "S" + parKodUB + "6";
            kluczPod = parKodUB + "C";

            if(!XSlSkPl.CzyIstnieje(kodSkl)) {
                xSklSkd = new XSlSkPl();
                xSklSkd.kodSkl = kodSkl;
                xSklSkd.sySlowSkPl = 'U';
                xSklSkd.nazwaSkr = "% skł. UW dla " + parKodUB + "-płatnik";
                xSklSkd.nazwaDoPaska = "%UW" + parKodUB + "Pł";
                xSklSkd.rodzajMiaryEw = 'P';
                xSklSkd.typSkPl = "OW";
                xSklSkd.kod1 = '\0';
                xSklSkd.kolejnoscOblicz = 0;
                xSklSkd.kolumnaPaska = '5';
                xSklSkd.nrTablicyKP = 10;
                xSklSkd.Dopisz();
            }
            if(!XSlSkPl.CzyIstnieje(kodUb)) {
                xSklSkd = new XSlSkPl();
                xSklSkd.kodSkl = kodUb;
                xSklSkd.sySlowSkPl = 'S';
                xSklSkd.nazwaSkr = "Składka UW " + parKodUB + "-płatnik";
                xSklSkd.nazwaDoPaska = "UW" + parKodUB + "Pł";
                xSklSkd.rodzajMiaryEw = 'W';
                xSklSkd.typSkPl = "Z";
                xSklSkd.syWaluty = "PLN";
                xSklSkd.kod1 = '\0';
                xSklSkd.kolejnoscOblicz = 0;
                xSklSkd.kolumnaPaska = '5';
                xSklSkd.nrTablicyKP = 0;
                xSklSkd.Dopisz();
            }
            // One algorithm 14 definition for the payer-side contribution of OW.
            KPAlgorytm14_Dopisz(kodUb, kodSkl, kodDni,
                kluczPod,
                "", "");

            // Here the rate and contribution fill the first pair of slots (the "-płatnik" side),
            // mirroring the OC call.
            wprPer1 = new KPSlTytUZUSDef(parKodUB, "OW", parDataOd, kodSkl,
                    "", kluczPod, kodUb, "", kodDni,
                    "INSTALACJA", DateTime.Now);

            cKPCUZUS2.KPSlTytUZUSDef_Zapisz(wprPer1, out kolDane, out kolOpis, false, oknoRodzica);

            //'4. Składki UL, UI, UE, US
            kodSkl = "U" + parKodUB + "2";
            // OE group has both sides: insured uses suffix 2 and payer uses suffix 1. Both read
            // the same base key with suffix E.
            kodUb = "S" + parKodUB + "2";

            string kodSklP = "U" + parKodUB + "1";
            string kodUbP = "S" + parKodUB + "1";
            kluczPod = parKodUB + "E";

            // Payer-side rate for OE, table number 7. The insured rate below uses table number 6.
            if(!XSlSkPl.CzyIstnieje(kodSklP)) {
                xSklSkd = new XSlSkPl();
                xSklSkd.kodSkl = kodSklP;
                xSklSkd.sySlowSkPl = 'U';
                xSklSkd.nazwaSkr = "% skł. UE dla " + parKodUB + "-płatnik";
                xSklSkd.nazwaDoPaska = "%UE" + parKodUB + "Pł";
                xSklSkd.rodzajMiaryEw = 'P';
                xSklSkd.typSkPl = "OE";
                xSklSkd.kod1 = '\0';
                xSklSkd.kolejnoscOblicz = 0;
                xSklSkd.kolumnaPaska = '5';
                xSklSkd.nrTablicyKP = 7;
                xSklSkd.Dopisz();
            }
            if(!XSlSkPl.CzyIstnieje(kodUbP)) {
                xSklSkd = new XSlSkPl();
                xSklSkd.kodSkl = kodUbP;
                xSklSkd.sySlowSkPl = 'S';
                xSklSkd.nazwaSkr = "Składka UE " + parKodUB + "-płatnik";
                xSklSkd.nazwaDoPaska = "UE" + parKodUB + "Pł";
                xSklSkd.rodzajMiaryEw = 'W';
                xSklSkd.typSkPl = "Z";
                xSklSkd.syWaluty = "PLN";
                xSklSkd.kod1 = '\0';
                xSklSkd.kolejnoscOblicz = 0;
                xSklSkd.kolumnaPaska = '5';
                xSklSkd.nrTablicyKP = 0;
                xSklSkd.Dopisz();
            }

            if(!XSlSkPl.CzyIstnieje(kodSkl)) {
                xSklSkd = new XSlSkPl();
                xSklSkd.kodSkl = kodSkl;
                xSklSkd.sySlowSkPl = 'U';
                xSklSkd.nazwaSkr = "% skł. UE dla " + parKodUB + "-ubezpieczony";
                xSklSkd.nazwaDoPaska = "%UE" + parKodUB + "Ub";
                xSklSkd.rodzajMiaryEw = 'P';
                xSklSkd.typSkPl = "OE";
                xSklSkd.kod1 = '\0';
                xSklSkd.kolejnoscOblicz = 0;
                xSklSkd.kolumnaPaska = '5';
                xSklSkd.nrTablicyKP = 6;
                xSklSkd.Dopisz();
            }
            if(!XSlSkPl.CzyIstnieje(kodUb)) {
                xSklSkd = new XSlSkPl();
                xSklSkd.kodSkl = kodUb;
                xSklSkd.sySlowSkPl = 'S';
                xSklSkd.nazwaSkr = "Składka UE " + parKodUB + "-ubezpieczony";
                xSklSkd.nazwaDoPaska = "UE" + parKodUB + "Ub";
                xSklSkd.rodzajMiaryEw = 'W';
                xSklSkd.typSkPl = "Z";
                xSklSkd.syWaluty = "PLN";
                xSklSkd.kod1 = '\0';
                xSklSkd.kolejnoscOblicz = 0;
                xSklSkd.kolumnaPaska = '3';
                xSklSkd.nrTablicyKP = 0;
                xSklSkd.Dopisz();
            }
            // The E key is created here. The OR block checks again and finds it already present.
            if(!KPSlKlZal.CzyIstnieje(kluczPod)) {
                new KPSlKlZal(kluczPod, "Podstaw składek UE, UR dla " + parKodUB, false, 0,
                    "INSTALACJA", DateTime.Now).Dopisz();
            }
            // Two algorithm 14 definitions, one for each side, both reading key E.
            KPAlgorytm14_Dopisz(kodUb, kodSkl, kodDni, kluczPod, "", "");
            KPAlgorytm14_Dopisz(kodUbP, kodSklP, kodDni,
                kluczPod,
                "", "");

            // Both pairs of slots are filled for OE: payer rate and insured rate, then payer and
            // insured contributions.
            wprPer1 = new KPSlTytUZUSDef(parKodUB, "OE", parDataOd, kodSklP,
                    kodSkl, kluczPod, kodUbP, kodUb, kodDni,
                    "INSTALACJA", DateTime.Now);
            cKPCUZUS2.KPSlTytUZUSDef_Zapisz(wprPer1, out kolDane, out kolOpis, false, oknoRodzica);

            // OR group: insured suffix 4 and payer suffix 3, reusing the E key of the OE group.
            kodSkl = "U" + parKodUB + "4";
            kodUb = "S" + parKodUB + "4";

            kodSklP = "U" + parKodUB + "3";
            kodUbP = "S" + parKodUB + "3";
            kluczPod = parKodUB + "E";

            if(!XSlSkPl.CzyIstnieje(kodSklP)) {
                xSklSkd = new XSlSkPl();
                xSklSkd.kodSkl = kodSklP;
                xSklSkd.sySlowSkPl = 'U';
                xSklSkd.nazwaSkr = "% skł. UR dla " + parKodUB + "-płatnik";
                xSklSkd.nazwaDoPaska = "%UR" + parKodUB + "Pł";
                xSklSkd.rodzajMiaryEw = 'P';
                xSklSkd.typSkPl = "OR";
                xSklSkd.kod1 = '\0';
                xSklSkd.kolejnoscOblicz = 0;
                xSklSkd.kolumnaPaska = '5';
                xSklSkd.nrTablicyKP = 9;
                xSklSkd.Dopisz();
            }
            if(!XSlSkPl.CzyIstnieje(kodUbP)) {
                xSklSkd = new XSlSkPl();
                xSklSkd.kodSkl = kodUbP;
                xSklSkd.sySlowSkPl = 'S';
                xSklSkd.nazwaSkr = "Składka UR " + parKodUB + "-płatnik";
                xSklSkd.nazwaDoPaska = "UR" + parKodUB + "Pł";
                xSklSkd.rodzajMiaryEw = 'W';
                xSklSkd.typSkPl = "Z";
                xSklSkd.syWaluty = "PLN";
                xSklSkd.kod1 = '\0';
                xSklSkd.kolejnoscOblicz = 0;
                xSklSkd.kolumnaPaska = '5';
                xSklSkd.nrTablicyKP = 0;
                xSklSkd.Dopisz();
            }

            if(!XSlSkPl.CzyIstnieje(kodSkl)) {
                xSklSkd = new XSlSkPl();
                xSklSkd.kodSkl = kodSkl;
                xSklSkd.sySlowSkPl = 'U';
                xSklSkd.nazwaSkr = "% skł. UR dla " + parKodUB + "-ubezpieczony";
                xSklSkd.nazwaDoPaska = "%UR" + parKodUB + "Ub";
                xSklSkd.rodzajMiaryEw = 'P';
                xSklSkd.typSkPl = "OR";
                xSklSkd.kod1 = '\0';
                xSklSkd.kolejnoscOblicz = 0;
                xSklSkd.kolumnaPaska = '5';
                xSklSkd.nrTablicyKP = 8;
                xSklSkd.Dopisz();
            }
            if(!XSlSkPl.CzyIstnieje(kodUb)) {
                xSklSkd = new XSlSkPl();
                xSklSkd.kodSkl = kodUb;
                xSklSkd.sySlowSkPl = 'S';
                xSklSkd.nazwaSkr = "Składka UR " + parKodUB + "-ubezpieczony";
                xSklSkd.nazwaDoPaska = "UR" + parKodUB + "Ub";
                xSklSkd.rodzajMiaryEw = 'W';
                xSklSkd.typSkPl = "Z";
                xSklSkd.syWaluty = "PLN";
                xSklSkd.kod1 = '\0';
                xSklSkd.kolejnoscOblicz = 0;
                xSklSkd.kolumnaPaska = '3';
                xSklSkd.nrTablicyKP = 0;
                xSklSkd.Dopisz();
            }
            if(!KPSlKlZal.CzyIstnieje(kluczPod)) {
                new KPSlKlZal(kluczPod, "Podstaw składek UE, UR dla " + parKodUB, false, 0,
                    "INSTALACJA", DateTime.Now).Dopisz();
            }
            // As for OE, two algorithm 14 definitions over the shared E key.
            KPAlgorytm14_Dopisz(kodUb, kodSkl, kodDni, kluczPod, "", "");
            KPAlgorytm14_Dopisz(kodUbP, kodSklP, kodDni, kluczPod,
                "", "");

            // Title definition for OR with both sides filled.
            wprPer1 = new KPSlTytUZUSDef(parKodUB, "OR", parDataOd, kodSklP,
                    kodSkl, kluczPod, kodUbP, kodUb, kodDni,
                    "INSTALACJA", DateTime.Now);
            cKPCUZUS2.KPSlTytUZUSDef_Zapisz(wprPer1, out kolDane, out kolOpis, false, oknoRodzica);

            //'5. Składki UZ
            kodSkl = "U" + parKodUB + "7";
            // OZ group: suffix 7, insured side only, with its own key suffix Z.
            kodUb = "S" + parKodUB + "7";

            kluczPod = parKodUB + "Z";
            if(!XSlSkPl.CzyIstnieje(kodSkl)) {
                xSklSkd = new XSlSkPl();
                xSklSkd.kodSkl = kodSkl;
                xSklSkd.sySlowSkPl = 'U';
                xSklSkd.nazwaSkr = "% skł. UZ dla " + parKodUB + "-ubezpieczony";
                xSklSkd.nazwaDoPaska = "%UZ" + parKodUB + "Ub";
                xSklSkd.rodzajMiaryEw = 'P';
                xSklSkd.typSkPl = "OZ";
                xSklSkd.kod1 = '\0';
                xSklSkd.kolejnoscOblicz = 0;
                xSklSkd.kolumnaPaska = '5';
                xSklSkd.nrTablicyKP = 11;
                xSklSkd.Dopisz();
            }
            if(!XSlSkPl.CzyIstnieje(kodUb)) {
                xSklSkd = new XSlSkPl();
                xSklSkd.kodSkl = kodUb;
                xSklSkd.sySlowSkPl = 'S';
                xSklSkd.nazwaSkr = "Składka UZ " + parKodUB + "-ubezpieczony";
                xSklSkd.nazwaDoPaska = "UZ" + parKodUB + "Ub";
                xSklSkd.rodzajMiaryEw = 'W';
                xSklSkd.typSkPl = "Z";
                xSklSkd.syWaluty = "PLN";
                xSklSkd.kod1 = '\0';
                xSklSkd.kolejnoscOblicz = 0;
                xSklSkd.kolumnaPaska = '3';
                xSklSkd.nrTablicyKP = 0;
                xSklSkd.Dopisz();
            }
            if(!KPSlKlZal.CzyIstnieje(kluczPod)) {
                new KPSlKlZal(kluczPod, "Podstaw składek UZ dla " + parKodUB, false, 0,
                    "INSTALACJA", DateTime.Now).Dopisz();
            }
            // Single algorithm 14 definition for the OZ contribution.
            KPAlgorytm14_Dopisz(kodUb, kodSkl, kodDni, kluczPod, "", "");

            wprPer1 = new KPSlTytUZUSDef(parKodUB, "OZ", parDataOd, "",
                    kodSkl, kluczPod, "", kodUb, kodDni,
                    "INSTALACJA", DateTime.Now);
            // Last title definition. The controller is not disposed, since it is not created in a
            // using block.
            cKPCUZUS2.KPSlTytUZUSDef_Zapisz(wprPer1, out kolDane, out kolOpis, false, oknoRodzica);
        }

        /// <summary>
        /// Computes and stores the bases of algorithm 8 for one employee and contract type,
        /// starting from a continuity date. It writes per-month rows (KPPodstChorMc) going back up
        /// to iloscMcyWstecz months, quarterly rows for the four preceding quarters, and yearly
        /// rows for the previous year searched across two years. The totals for all months and for
        /// months marked 'T' are returned in KPAlgorytm8Wyniki. All writes happen inside one
        /// transaction.
        /// </summary>
        public KPAlgorytm8Wyniki KPAlgorytm8_ObliczPodstawy(int nrEwid, TypUmowyEnum typUmowy, TypUmowyOPraceEnum podstDodat, int idAlgorytmu,
            DateTime dataCiaglosci, DateTime dataCiaglosciAbsencji, string popKodZas,
            bool wymuszoneObliczenie, bool nadpiszUzytkownika) {
            KPAlgorytm8Wyniki ret = new KPAlgorytm8Wyniki();
            CntrlListaPlac cntrlLP = new CntrlListaPlac(upr);
            ICntrlZatrudnienie cntrlZatrudnienie = IoC.DajObiekt<ICntrlZatrudnienie>();
            ICntrlAbsencje cntrlAbsencja = IoC.DajObiekt<ICntrlAbsencje>();
            bool nastapilaZmianaEtatu = false;
            bool nastapilaZmianaDatyCiaglosci = false;
            // Months whose row was inserted by this call. Only these, together with forced
            // recalculations, get their quarterly and yearly shares written in the final pass.
            var obliczoneMcoweWybraneZapytaniem = new List<Infra.Typy.RokMiesiac>();
            // Months copied from the popKodZas rows. The final pass never overwrites their shares.
            var obliczoneMcoweObliczUzyt = new List<Infra.Typy.RokMiesiac>();

            KPAlgorytmy alg = KPAlgorytmy.DajObiekt(idAlgorytmu);
            // Only algorithm 8 definitions are accepted; any other number throws
            // ArgumentException.
            if(alg.nrAlgorytmu.Value != 8) throw new ArgumentException("Podany identyfikator algorytmu nie odnosi się do algorytmu 8");

            int ileMcyMinimalnie = 0;
            // TryParse leaves the value at 0 when wart_Par6 is not a number, so a malformed value
            // reports 0 rather than failing.
            Int32.TryParse(alg.wart_Par6, out ileMcyMinimalnie);
            ret.ProcZas = ileMcyMinimalnie;

            // Codes read from two global parameters and passed to SK_MO for the ZUS base and for
            // the contributions. An empty code makes the corresponding amount 0 below.
            string zusInneWyplaty = KPParGlob.DajWartosc(0, "GFKZUSCW");
            string zusOdpWyplaty = KPParGlob.DajWartosc(0, "GFKZUSODPP");

            DSKPAlgorytmy ds = new DSKPAlgorytmy();

            // 'P' for employment contracts and 'C' for every other contract type. dP is the first
            // character of the additional/basic code.
            char uNUE = (typUmowy == TypUmowyEnum.umowaOPrace) ? 'P' : 'C';
            char dP = podstDodat.DajKod()[0];

            var umowa = cntrlZatrudnienie.DajPierwszaUmoweWCiaglosci(nrEwid, typUmowy, podstDodat, dataCiaglosci);

            DateTime dataPoczCiaglosci;
            KrotkieDaneUmowy pierwUmowDlaObliczen;
            DateTime dataCiaglosciAbsEtatu = dataCiaglosciAbsencji;

            // Start of the look-back window: the later of the first contract's start and the first
            // day of the month 12 months before the earlier continuity date. If the earlier date
            // falls in month M, the window opens on the first of M-12, unless the contract began
            // later.
            var poczMca2ostLat = umowa.DataUmowyOd;
            var rmCiaglosci = new Infra.Typy.RokMiesiac(Infra.Obliczenia.Math2.Min(dataCiaglosci, dataCiaglosciAbsencji));
            var poczMca2OstLatUmowy = Infra.Obliczenia.Math2.Max(poczMca2ostLat, rmCiaglosci.PoczatekMiesiaca.AddMonths(-12));

            // After the reverse, dbEtaty[0] supplies the reference work-time fraction. The first
            // entry with a different fraction is the change point, and the entry just before it
            // (always at index ≥ 1, because entry 0 matches itself) gives the date from which the
            // reference fraction applies. An empty array throws on [0].
            var dbEtaty = KPKHP.DajZmianyWarunkowZatrudnienia(nrEwid, typUmowy.DajKod()[0], podstDodat.DajKod()[0], dataCiaglosciAbsEtatu);
            Array.Reverse(dbEtaty);
            WymiarEtatu etatDataCiagAbs = new WymiarEtatu().FromString00L00M(dbEtaty[0].Etat);
            ZmianaWarunkowZatrudnienia etatZmianaWarunkowDataCiagAbs =
                dbEtaty.Where(z => { WymiarEtatu ew = new WymiarEtatu(); ew = ew.FromString00L00M(z.Etat); return ew.DecimalEtat != etatDataCiagAbs.DecimalEtat; }).FirstOrDefault();
            DateTime? etatDataCiagAbsOd = null;
            if(etatZmianaWarunkowDataCiagAbs != null) {
                var idx = Array.IndexOf(dbEtaty, etatZmianaWarunkowDataCiagAbs);
                etatDataCiagAbsOd = dbEtaty[idx - 1].DataZmiany;
            }

            // A change of work time inside the window and no later than the absence continuity
            // date moves the continuity start to that change. The first contract is then looked up
            // again from that date.
            if(etatDataCiagAbsOd.HasValue && etatDataCiagAbsOd.Value >= poczMca2OstLatUmowy && etatDataCiagAbsOd.Value <= dataCiaglosciAbsEtatu) {
                nastapilaZmianaEtatu = true;
                dataPoczCiaglosci = etatDataCiagAbsOd.Value;
                pierwUmowDlaObliczen = cntrlZatrudnienie.DajPierwszaUmoweWCiaglosci(nrEwid, typUmowy, podstDodat, dataPoczCiaglosci);

                // If the change falls after the contract continuity date but not after the absence
                // date, the working continuity date becomes the absence date. The flag makes the
                // absences on that day get the new date inside the transaction.
                if(etatDataCiagAbsOd.Value > dataCiaglosci && etatDataCiagAbsOd.Value <= dataCiaglosciAbsencji) {
                    nastapilaZmianaDatyCiaglosci = true;
                    dataCiaglosci = dataCiaglosciAbsencji;
                }
            } else {
                // Without a relevant change, continuity starts where the first contract in
                // continuity starts.
                pierwUmowDlaObliczen = cntrlZatrudnienie.DajPierwszaUmoweWCiaglosci(nrEwid, typUmowy, podstDodat, dataCiaglosci);
                dataPoczCiaglosci = pierwUmowDlaObliczen.DataUmowyOd;
            }
            Infra.Typy.RokMiesiac rmPierwszego1 = new Infra.Typy.RokMiesiac(dataPoczCiaglosci);

            // For contracts other than employment, the ZUS base code is replaced by the base key
            // of the OE title definition of the contract's latest insurance record.
            // KPAlgorytm14_Tworz fills exactly that key.
            if(uNUE == 'C') {
                var skd2 = KPKUPiCUZUS.DajObiektNajmłodszyDlaUmoway(typUmowy.DajKod()[0], nrEwid, pierwUmowDlaObliczen.NrUmowy, "P", dataCiaglosci, "");
                zusInneWyplaty = KPSlTytUZUSDef.DajObiektDoDaty(skd2.kodUbZUS, "OE", dataCiaglosci).kluczPodstawy;
            }

            Infra.Typy.RokMiesiac rmKoncowyDlaObl = new Infra.Typy.RokMiesiac(dataCiaglosci);
            Infra.Typy.RokMiesiac rmPierwszegoIRMKoncowegoDlaObliczen = rmKoncowyDlaObl;

            // The last month to compute is normally the month before the continuity month. It
            // stays in the continuity month only when continuity started in that same month, or in
            // the directly preceding month but not on its first day. Example: start in month 3 and
            // continuity in month 5 gives month 4; start on day 10 of month 4 keeps month 5; start
            // on day 1 of month 4 gives month 4.
            if(rmPierwszegoIRMKoncowegoDlaObliczen != rmPierwszego1) {
                if(rmPierwszego1.DodajMiesiace(1) < rmPierwszegoIRMKoncowegoDlaObliczen
                    || (rmPierwszego1.DodajMiesiace(1) == rmPierwszegoIRMKoncowegoDlaObliczen && dataPoczCiaglosci == rmPierwszego1.PoczatekMiesiaca)) {
                    rmPierwszegoIRMKoncowegoDlaObliczen = rmPierwszegoIRMKoncowegoDlaObliczen.DodajMiesiace(-1);
                }
            }

            // Whole months from the start month to the last month. Example: start month 3 and last
            // month 4 gives 1.
            int licznikMcy = (rmPierwszegoIRMKoncowegoDlaObliczen.Rok - rmPierwszego1.Rok) * 12 + rmPierwszegoIRMKoncowegoDlaObliczen.Miesiac - rmPierwszego1.Miesiac;
            // The number of months processed, capped at iloscMcyWstecz. It gains one more (the
            // start month itself) when under the cap and either the work time changed or
            // continuity began on a day 1 in an earlier month. Example: cap 12, start on day 1 of
            // month 3, continuity in month 5: last month 4, count 1, then 2, so months 4 and 3 are
            // processed.
            int abc = Math.Min(alg.iloscMcyWstecz.Value, licznikMcy);
            int badz1 = abc;
            int badz11 = alg.iloscMcyWstecz.Value;

            if(badz1 < badz11 && (nastapilaZmianaEtatu || (rmKoncowyDlaObl != rmPierwszego1 && dataPoczCiaglosci.Day == 1))) {
                abc++;
            }

            // Reported before the special cases below, so it is the newest month processed even
            // when the count changes.
            ret.RokMcPierwszejPodstawy = rmPierwszegoIRMKoncowegoDlaObliczen;

            // For employment contracts with nothing to process, the start month still counts if
            // there is no working day in it, or if continuity began on or before its first working
            // day. It throws when the contract has no calendar or the calendar has no dates in
            // that month.
            if(abc == 0 && uNUE != 'C') {
                var kalZatr = cntrlAbsencja.KPJakiKalPrac(pierwUmowDlaObliczen.DajIdentyfikator(), dataPoczCiaglosci);
                if(kalZatr == null) throw new ApplicationException("Brak kalendarza dla pierwszej umowy w ciągłości. Numer umowy: " + pierwUmowDlaObliczen.NrUmowy + ", nr ewid.: " + pierwUmowDlaObliczen.NrEwid + ".");
                DateTime? dataPoczOkresuAbsencji;
                if(!KPKalenDaty.DajPierwszyDzienRoboczyDlaKalIOkresu((int)kalZatr.Kalendarz, rmPierwszego1.PoczatekMiesiaca, rmPierwszego1.KoniecMiesiaca, out dataPoczOkresuAbsencji))
                    throw new ApplicationException("Brak dat w kalendarzu o numerze: " + kalZatr.Kalendarz + " w zakresie od " +
                        rmPierwszego1.PoczatekMiesiaca.ToShortDateString() + " do " + rmPierwszego1.KoniecMiesiaca.ToShortDateString());
                if(!dataPoczOkresuAbsencji.HasValue || dataPoczCiaglosci <= dataPoczOkresuAbsencji.Value) abc = 1;
            }

            // The commit is requested only at the end of this block, so an exception anywhere
            // inside skips that call for all monthly, quarterly and yearly writes.
            using(ITransakcjaBD tran = IoC.DajObiekt<ITransakcjaBD>()) {
                //zapisz stan ciągłości - jeżeli wcześniej umowa wygaśniała w okresie, w którym znajdują się dni zwol chorobowego
                if(nastapilaZmianaDatyCiaglosci) {
                    // Every absence on the absence date whose continuity date is empty or
                    // different is updated and then passed on through
                    // ZastosujZmianeDatyCiaglosciAbsencji.
                    UmowaIdentyfikator idUmowy = cntrlZatrudnienie.DajUmoweWaznaNaDzien(nrEwid, typUmowy, podstDodat, dataCiaglosciAbsencji);
                    foreach(KPAbsenc ab in cntrlAbsencja.DajAbsejceDlaDnia(idUmowy, dataCiaglosciAbsencji)) {
                        if(ab.dCiagPodstawy == null || ab.dCiagPodstawy != dataCiaglosciAbsencji) {
                            ab.dCiagPodstawy = dataCiaglosciAbsencji;
                            ab.Modyfikuj();
                            ret.NastapilaZmianaEtatu = nastapilaZmianaEtatu;
                            cntrlAbsencja.ZastosujZmianeDatyCiaglosciAbsencji(ab);
                        }
                    }
                }

                // When the count is still zero, an existing row for the last month that is marked
                // 'T' is still included in the totals.
                if(abc == 0) {
                    KPPodstChorMc pod = KPPodstChorMc.DajObiekt(nrEwid, alg.kodSkladn, typUmowy.DajKod()[0], dP,
                        rmPierwszegoIRMKoncowegoDlaObliczen.Rok, rmPierwszegoIRMKoncowegoDlaObliczen.Miesiac);
                    if(pod != null && pod.zalicz == 'T') {
                        abc++;
                    }
                }

                // Goes backwards from the newest month; i = 0 is the last month to compute.
                for(int i = 0; i < abc; i++) {
                    var mcObl = rmPierwszegoIRMKoncowegoDlaObliczen.DodajMiesiace(-i);
                    KPPodstChorMc kpmc = KPPodstChorMc.DajObiekt(nrEwid, alg.kodSkladn, typUmowy.DajKod()[0], dP, mcObl.Rok, mcObl.Miesiac);
                    // A month is recalculated when it has no row, or when calculation is forced
                    // and the row was not entered by a user, or user rows may be overwritten.
                    // Otherwise the stored row is only added to the totals.
                    if(kpmc == null || (wymuszoneObliczenie && (!kpmc.obliczenieUzytkownika.Value || nadpiszUzytkownika))) {
                        // The first day examined is the continuity start if it falls inside this
                        // month, and the month start otherwise.
                        DateTime dzien1 = Infra.Obliczenia.Math2.Max(dataPoczCiaglosci, mcObl.PoczatekMiesiaca);
                        var ume = cntrlZatrudnienie.DajUmoweWaznaNaDzien(nrEwid, typUmowy, podstDodat, dzien1);
                        // Missing a contract on that day is tolerated only at a month start, by
                        // moving forward to a day with no holiday, Saturday or Sunday. Any other
                        // day throws InvalidOperationException.
                        if(ume == null) {
                            //1 dzień miesiąca - ciągłość zacznie się od następnego dn wolnego od pracy 
                            if(dzien1 == mcObl.PoczatekMiesiaca) {
                                dzien1 = XSwieta.DajDateBezSwiatSobotNiedzielDoPrzodu(dzien1);
                                ume = cntrlZatrudnienie.DajUmoweWaznaNaDzien(nrEwid, typUmowy, podstDodat, dzien1);
                            }
                            else
                                throw new InvalidOperationException("Błąd daty ciągłości");
                        }

                        decimal podstBru, pBde, zuS, skZ, upBr, upNe, wyBr, roNe, proc;
                        int daNom, daAbs;
                        bool ob, za;

                        KPPodstChorMc kpmcZrodlo = null;
                        // When a previous benefit code is given and it has a row for the same
                        // month, all values are copied from that row instead of being computed
                        // from payroll.
                        if(popKodZas != null) kpmcZrodlo = KPPodstChorMc.DajObiekt(nrEwid, popKodZas, typUmowy.DajKod()[0], dP, mcObl.Rok, mcObl.Miesiac);
                        if(kpmcZrodlo != null) {
                            // Copied months are remembered so that the final pass does not replace
                            // their quarterly and yearly shares.
                            obliczoneMcoweObliczUzyt.Add(mcObl);

                            podstBru = kpmcZrodlo.podstawaBrutto.Value;
                            pBde = kpmcZrodlo.podstawaDoUzup.Value;
                            daNom = kpmcZrodlo.dniNomin.Value;
                            daAbs = kpmcZrodlo.dniAbsenc.Value;
                            zuS = kpmcZrodlo.podstawaZUSMcOgolem.Value;
                            skZ = kpmcZrodlo.skladkiZUSMcOgolem.Value;
                            upBr = kpmcZrodlo.podstawaUzupBrutto.Value;
                            upNe = kpmcZrodlo.podstawaNetto.Value;
                            wyBr = kpmcZrodlo.inneWyplatyMcBrutto.Value;
                            roNe = kpmcZrodlo.podstawaRoczMcNetto.Value;
                            ob = kpmcZrodlo.obliczenieUzytkownika.Value;
                            za = "T".Equals(kpmcZrodlo.zalicz.Value.ToString(), StringComparison.CurrentCultureIgnoreCase);
                            proc = kpmcZrodlo.srProcZUS.Value;
                        } else {
                            DniGodzRobocze dniGodzRob;
                            DniRoboczeKalendarzowe dniNiezr;

                            // Working days of the month for the contract, and the days covered by
                            // the absence key in wart_Par3, for the same month.
                            cntrlAbsencja.KPKalCzasRob(mcObl.PoczatekMiesiaca, mcObl.KoniecMiesiaca, ume, out dniGodzRob);
                            cntrlAbsencja.DajCzasKluczAbs(nrEwid, typUmowy, podstDodat, alg.wart_Par3, mcObl, out dniNiezr);

                            // Monthly gross base from the components selected by wart_Par1.
                            podstBru =
                                cntrlLP.SK_MN(nrEwid, uNUE, mcObl, alg.wart_Par1, 'B', dP);
                            int iledni1 = dniGodzRob.DniRobocze;
                            // In the month where continuity starts, the gross base and nominal
                            // days are rescaled by the calendar's nominal-day sum over working
                            // days. Example: gross 3000, sum 10 and 20 working days gives 1500 and
                            // 10 days. When there are 0 working days, nothing is scaled.
                            if(dataPoczCiaglosci > mcObl.PoczatekMiesiaca) {
                                int sumaDniW = Infra.GarmeTor.XKPSlowniki.KPKalenDaty.DajSumeDniNomDlaKalIOkresu((int)cntrlAbsencja.KPJakiKalPrac(ume, dzien1).Kalendarz, mcObl.PoczatekMiesiaca, mcObl.KoniecMiesiaca);
                                if(dniGodzRob.DniRobocze != 0) {
                                    podstBru = podstBru * sumaDniW / dniGodzRob.DniRobocze;
                                    iledni1 = sumaDniW;
                                }
                            }
                            // The part of the base that is topped up, taken from the components of
                            // wart_Par2.
                            pBde =
                                cntrlLP.SK_MN(nrEwid, uNUE, mcObl, alg.wart_Par2, 'B', dP);

                            daNom = iledni1;

                            daAbs = dniNiezr.DniRobocze;
                            // ZUS base and contributions for the month. The contribution amount is
                            // negated, so it comes out positive if the payroll stores it as a
                            // negative value.
                            zuS = (string.IsNullOrWhiteSpace(zusInneWyplaty)) ? 0 :
                                cntrlLP.SK_MO(nrEwid, uNUE, mcObl, zusInneWyplaty, 'B', -1, dP);
                            skZ = (string.IsNullOrWhiteSpace(zusOdpWyplaty)) ? 0 :
                                -cntrlLP.SK_MO(nrEwid, uNUE, mcObl, zusOdpWyplaty, 'B', -1, dP);

                            // Supplemented gross: the topped-up part is grossed up to the full
                            // nominal days. Example: gross 3000, top-up 1000, 20 nominal days and
                            // 5 absent gives 3000 - 1000 + 1000*20/15 = 3333.33. When all days are
                            // absent, the gross is kept unchanged, which also avoids dividing by
                            // zero.
                            upBr = (daNom == daAbs) ? podstBru
                                : Math.Round(podstBru - pBde + pBde * daNom / (daNom - daAbs), 2, MidpointRounding.AwayFromZero);

                            // Average contribution percentage for the month. Example: 137.10 over
                            // a 1000 base gives 13.71. A zero base gives 0.
                            proc = (zuS == 0) ? 0 : Math.Round(100 * (skZ / zuS), 2, MidpointRounding.AwayFromZero);

                            // A zero rate with a non-zero supplemented gross falls back to the
                            // fixed 13.71 percent.
                            if(proc == 0 && upBr != 0) proc = 13.71M;

                            // Net base after contributions. Example: 3333.33 * (1 - 0.1371) =
                            // 2876.33.
                            upNe = Math.Round(upBr * (1 - proc / 100), 2, MidpointRounding.AwayFromZero);

                            // Other gross payments, from the components of wart_Par8.
                            wyBr =
                                cntrlLP.SK_MO(nrEwid, uNUE, mcObl, alg.wart_Par8, 'B', 0, dP);

                            ob = false;
                            // The yearly share is kept from the existing row here. The final pass
                            // may replace it.
                            roNe = (kpmc == null) ? 0 : kpmc.podstawaRoczMcNetto.GetValueOrDefault();
                            // The month counts ('T') when the days worked are at least half the
                            // nominal days. Example: 20 nominal days with 10 absent counts; with
                            // 11 absent it does not.
                            za = ((daNom - daAbs) >= ((decimal)daNom / 2));
                        }

                        bool nowyWiersz = kpmc == null;
                        // New rows get their key fields and a zero quarterly share, and are
                        // recorded as inserted by this call.
                        if(kpmc == null) {
                            kpmc = new KPPodstChorMc();
                            kpmc.nrEwid = nrEwid;
                            kpmc.kodZasilku = alg.kodSkladn;
                            kpmc.typUmowy = typUmowy.DajKod()[0];
                            kpmc.podstDodat = dP;
                            kpmc.rokNal = (int)mcObl.Rok;
                            kpmc.mcNal = (int)mcObl.Miesiac;
                            kpmc.podstawaKwartMcNetto = 0;

                            obliczoneMcoweWybraneZapytaniem.Add(mcObl);
                        }

                        kpmc.podstawaBrutto = podstBru;
                        kpmc.podstawaDoUzup = pBde;
                        kpmc.podstawaUzupBrutto = upBr;
                        kpmc.podstawaNetto = upNe;
                        kpmc.dniNomin = daNom;
                        kpmc.dniAbsenc = daAbs;
                        kpmc.zalicz = (za) ? 'T' : 'N';
                        kpmc.podstawaZUSMcOgolem = zuS;
                        // Stored contributions are derived as supplemented gross minus net, not
                        // taken from the payroll contribution amount.
                        kpmc.skladkiZUSMcOgolem = upBr - upNe;
                        kpmc.inneWyplatyMcBrutto = wyBr;
                        kpmc.podstawaRoczMcNetto = roNe;
                        kpmc.obliczenieUzytkownika = ob;
                        kpmc.srProcZUS = proc;

                        kpmc.dataCiaglosciUmowy = dataPoczCiaglosci;

                        kpmc.oper = upr.Login;
                        kpmc.dataCzas = DateTime.Now;

                        // Inserted or updated according to whether a row existed before
                        // recalculation.
                        if(nowyWiersz) {
                            kpmc.Dopisz();
                        } else {
                            kpmc.Modyfikuj();
                        }
                    }

                    // Every month with a row adds to the "all" totals, and months marked 'T' also
                    // add to the "counted" totals. Other payments are reduced by the month's
                    // stored rate, and are zero when the ZUS base is zero. Example: 500 at 13.71
                    // percent gives 431.45.
                    if(kpmc != null) {
                        decimal nettBez3 = kpmc.podstawaNetto.Value;
                        decimal inneWyplaty = (kpmc.podstawaZUSMcOgolem.Value == decimal.Zero) ?
                            decimal.Zero : //0 bo jak zusBru == 0 to 0 bez sensu wyliczać 
                            Math.Round(kpmc.inneWyplatyMcBrutto.Value * (decimal.One - kpmc.srProcZUS.Value / 100)
                                , 2, MidpointRounding.AwayFromZero);

                        ret.PodstawaNettoWszystkie += nettBez3;
                        ret.PodstawaZUSPozaChorWszystkie += inneWyplaty;
                        ret.IleMcyWszystkie++;
                        if(kpmc.zalicz.Value == 'T') {
                            ret.PodstawaNettoZaliczone += nettBez3;
                            ret.PodstawaZUSPozaChorZaliczone += inneWyplaty;
                            ret.IleMcyZaliczone++;
                        }
                    }
                }

                //@@@@@@@@@@@@@@@
                //Podstawy BD: kwartalne
                decimal podKw = decimal.Zero;
                // Four quarters before the quarter of the continuity date. A stored sum is reused
                // unless calculation is forced or the sum is missing. In those cases the quarter's
                // rows are deleted and rebuilt from payouts of the components selected by
                // wart_Par4.
                for(int i = 1; i <= 4; i++) {
                    Infra.Typy.RokKwartal kwartal = new Infra.Typy.RokKwartal(dataCiaglosci);
                    Infra.Typy.RokKwartal kw = kwartal.DodajKwartaly(-i);
                    decimal? det = KPPodstChorKwart.DajSumeBruttoMinusZus(nrEwid, alg.kodSkladn, typUmowy.DajKod()[0], dP, kw);
                    if(det.HasValue && !wymuszoneObliczenie) {
                        podKw += det.Value;
                    } else {
                        KPPodstChorKwart.UsunWierszeDlaKwartalu(nrEwid, alg.kodSkladn, typUmowy.DajKod()[0], dP, kw);

                        ds.KPWyplatySkladnikiAlg8.Clear();
                        KPWyplatySkladniki.DajWierszeKwartalDoAlg8(uNUE, nrEwid,
                            alg.wart_Par4,
                            kw, dP, ds.KPWyplatySkladnikiAlg8);

                        // Rows with a zero settlement year or month are skipped. The rest are
                        // summed per settlement month.
                        var grupaPoRokuMcu = from s in ds.KPWyplatySkladnikiAlg8
                                             where s.RokObrach * s.McObrach != 0
                                             let rokMcObrac = new Infra.Typy.RokMiesiac((int)s.RokObrach, (int)s.McObrach)
                                             group s by rokMcObrac into grupa
                                             select new { RokMcObrach = grupa.Key, SumaWartoscBilansowa = grupa.Sum(s => s.WartoscBilansowa) };

                        foreach(var grupaRm in grupaPoRokuMcu) {
                            decimal? procZus = KPPodstChorMc.DajSrProcZUS(nrEwid, alg.kodSkladn, typUmowy.DajKod()[0], dP, grupaRm.RokMcObrach);

                            // Without a stored rate for that settlement month, the quarterly path
                            // deducts nothing. The yearly path below falls back to a computed rate
                            // instead.
                            if(procZus == null) procZus = decimal.Zero;

                            decimal sumaBrutto = grupaRm.SumaWartoscBilansowa;
                            // Contributions at the month's rate. Example: 1000 at 13.71 percent
                            // gives 137.10, adding 862.90 to the quarterly net.
                            decimal sumaZusOgolem = Math.Round((procZus.Value * sumaBrutto) / 100, 2, MidpointRounding.AwayFromZero);
                            KPPodstChorKwart wy = new KPPodstChorKwart(nrEwid, alg.kodSkladn, typUmowy.DajKod()[0], dP, (int)kw.Rok, (int)kw.Kwartal,
                                            (int)grupaRm.RokMcObrach.Rok, (int)grupaRm.RokMcObrach.Miesiac,
                                            sumaBrutto, sumaZusOgolem, upr.Login, DateTime.Now);
                            wy.Dopisz();
                            podKw += sumaBrutto - sumaZusOgolem;
                        }
                    }
                }
                // Adds one-twelfth of the quarterly net for each month in the totals. Example:
                // quarterly net 1200 with 3 counted months adds 300.
                ret.PodstawaNettoZaliczone += Math.Round((ret.IleMcyZaliczone * podKw) / 12, 2, MidpointRounding.AwayFromZero);
                ret.PodstawaNettoWszystkie += Math.Round((ret.IleMcyWszystkie * podKw) / 12, 2, MidpointRounding.AwayFromZero);

                //@@@@@@@@@@@@@@@

                //Podstawy BD: roczne
                decimal podRoC = decimal.Zero;
                // Yearly rows for the previous year are deleted and rebuilt on every call, whether
                // or not calculation is forced.
                int rok = dataCiaglosci.Year - 1;
                Infra.KP.Dziedzinowa.KPPodstChorRok.UsunWierszeDlaRoku(nrEwid, alg.kodSkladn, typUmowy.DajKod()[0], dP, rok);

                // Holds component codes already taken from a later year, so each component
                // contributes only from the most recent year, of the two searched, that has rows
                // for it.
                var przetwMce = new HashSet<string>();

                for(int r = rok; r >= dataCiaglosci.Year - 2; r--) {
                    ds.KPWyplatySkladnikiAlg8.Clear();
                    KPWyplatySkladniki.DajWierszeRokNalDoAlg8(uNUE, nrEwid,
                        alg.wart_Par5,
                        r, dP, ds.KPWyplatySkladnikiAlg8);

                    // Iterates backwards so that RemoveAt does not shift rows that have not been
                    // visited yet.
                    for(int pm = ds.KPWyplatySkladnikiAlg8.Count - 1; pm >= 0; pm--) {
                        DSKPAlgorytmy.KPWyplatySkladnikiAlg8Row pmo = ds.KPWyplatySkladnikiAlg8[pm];
                        if(przetwMce.Contains(pmo.KodSkPl)) {
                            ds.KPWyplatySkladnikiAlg8.Rows.RemoveAt(pm);
                        }
                    }

                    if(ds.KPWyplatySkladnikiAlg8.Count > 0) {
                        foreach(DSKPAlgorytmy.KPWyplatySkladnikiAlg8Row pmo in ds.KPWyplatySkladnikiAlg8) {
                            przetwMce.Add(pmo.KodSkPl);
                        }

                        var grupaPoRokuMcu = from s in ds.KPWyplatySkladnikiAlg8
                                             where s.RokObrach * s.McObrach != 0
                                             let rokMcObrac = new Infra.Typy.RokMiesiac((int)s.RokObrach, (int)s.McObrach)
                                             group s by rokMcObrac into grupa
                                             select new { RokMcObrach = grupa.Key, SumaWartoscBilansowa = grupa.Sum(s => s.WartoscBilansowa) };

                        foreach(var grupaRm in grupaPoRokuMcu) {
                            decimal? procZus = KPPodstChorMc.DajSrProcZUS(nrEwid, alg.kodSkladn, typUmowy.DajKod()[0], dP, grupaRm.RokMcObrach);

                            // Without a stored monthly rate, the rate is computed from payroll for
                            // the settlement month, with the same 13.71 fallback as the monthly
                            // calculation.
                            if(procZus == null) {
                                var zus = (string.IsNullOrWhiteSpace(zusInneWyplaty)) ? decimal.Zero :
                                    cntrlLP.SK_MO(nrEwid, uNUE, grupaRm.RokMcObrach, zusInneWyplaty, 'B', -1, dP);
                                var skZ = (string.IsNullOrWhiteSpace(zusOdpWyplaty)) ? decimal.Zero :
                                    -cntrlLP.SK_MO(nrEwid, uNUE, grupaRm.RokMcObrach, zusOdpWyplaty, 'B', -1, dP);

                                procZus = (zus == decimal.Zero) ?
                                    decimal.Zero : //0 bo jak zusBru == 0 to 0 bez sensu wyliczać  
                                    Math.Round(100M * (skZ / zus), 2, MidpointRounding.AwayFromZero);

                                if(procZus == decimal.Zero) procZus = 13.71M;
                            }
                            decimal sumaBrutto = grupaRm.SumaWartoscBilansowa;
                            decimal sumaZusOgolem = Math.Round((procZus.Value * sumaBrutto) / 100, 2, MidpointRounding.AwayFromZero);
                            // All rows are filed under the previous year, even those read from the
                            // year before it. Two source rows for one settlement month therefore
                            // accumulate into a single row.
                            var wy = Infra.KP.Dziedzinowa.KPPodstChorRok.DajObiekt(
                                                          nrEwid, alg.kodSkladn, typUmowy.DajKod()[0], dP, rok,
                                                          (int)grupaRm.RokMcObrach.Rok, (int)grupaRm.RokMcObrach.Miesiac);
                            if(wy != null) {
                                wy.podstawaBrutto += sumaBrutto;
                                wy.skladkiZUS += sumaZusOgolem;
                                wy.Modyfikuj();
                            } else {
                                wy = new KPPodstChorRok(
                                                 nrEwid, alg.kodSkladn, typUmowy.DajKod()[0], dP, rok,
                                                 (int)grupaRm.RokMcObrach.Rok, (int)grupaRm.RokMcObrach.Miesiac,
                                                 sumaBrutto, sumaZusOgolem, upr.Login, DateTime.Now);
                                wy.Dopisz();
                            }
                            podRoC += sumaBrutto - sumaZusOgolem;
                        }
                    }
                }

                // Second pass over the same months. It writes one-twelfth of the quarterly and
                // yearly nets into rows inserted by this call, or recalculated under the force
                // rules, but never into rows copied from another code. It then adds each row's
                // yearly share to the totals.
                for(int i = 0; i < abc; i++) {
                    var mcObl = rmPierwszegoIRMKoncowegoDlaObliczen.DodajMiesiace(-i);
                    KPPodstChorMc kpmc = KPPodstChorMc.DajObiekt(nrEwid, alg.kodSkladn, typUmowy.DajKod()[0], dP, mcObl.Rok, mcObl.Miesiac);
                    bool czyObliczono1 = obliczoneMcoweWybraneZapytaniem.Contains(mcObl);
                    bool czyObliczonoUZyt = obliczoneMcoweObliczUzyt.Contains(mcObl);
                    if(kpmc != null && !czyObliczonoUZyt) {
                        if(czyObliczono1 || (wymuszoneObliczenie && (!kpmc.obliczenieUzytkownika.Value || nadpiszUzytkownika))) {
                            kpmc.podstawaKwartMcNetto = Math.Round(podKw / 12, 2, MidpointRounding.AwayFromZero);
                            kpmc.podstawaRoczMcNetto = Math.Round(podRoC / 12, 2, MidpointRounding.AwayFromZero);
                            kpmc.Modyfikuj();
                        }
                    }

                    if(kpmc != null) {
                        if(kpmc.zalicz.Value == 'T') {
                            ret.PodstawaNettoZaliczone += kpmc.podstawaRoczMcNetto.Value;
                        }
                        ret.PodstawaNettoWszystkie += kpmc.podstawaRoczMcNetto.Value;
                    }
                }

                // Requests the commit for everything written since the transaction began.
                tran.ZatwierdzPrzyDispose();
            }
            return ret;
        }

        /// <summary>
        /// Checks a weight expression by evaluating it with all 24 known variable names set to 1,
        /// so a divisor that is only a variable cannot be zero. Any exception from the evaluator
        /// returns false, so an expression using a name missing from this list is reported as
        /// invalid.
        /// </summary>
        public bool SprawdzWyrazenieWagi(string wyrazenieWagi) {
            CntrlListaPlac cbpmf = new CntrlListaPlac(upr);
            Dictionary<string, decimal> dictionary = new Dictionary<string, decimal>();
            dictionary.Add("DKW", 1);
            dictionary.Add("DKO", 1);
            dictionary.Add("DKN", 1);
            dictionary.Add("DRW", 1);
            dictionary.Add("DRO", 1);
            dictionary.Add("DRN", 1);
            dictionary.Add("DAW", 1);
            dictionary.Add("DAO", 1);
            dictionary.Add("DNO", 1);
            dictionary.Add("DNW", 1);
            dictionary.Add("DNN", 1);
            dictionary.Add("GKW", 1);
            dictionary.Add("GKO", 1);
            dictionary.Add("GKN", 1);
            dictionary.Add("GRW", 1);
            dictionary.Add("GRO", 1);
            dictionary.Add("GRN", 1);
            dictionary.Add("GAW", 1);
            dictionary.Add("GAO", 1);
            dictionary.Add("GNO", 1);
            dictionary.Add("GNW", 1);
            dictionary.Add("GNN", 1);
            dictionary.Add("NGO", 1);
            dictionary.Add("WE", 1);

            try {
                return cbpmf.KPSprawdzWyrazenie(wyrazenieWagi, dictionary);
            } catch {
                return false;
            }
        }

        #endregion

        # region wlasciwe algorytmy

        /// <summary>
        /// Clears the parameter table and adds one row per slot of the dictionary entry whose type
        /// is set (not null, space or '\0'). Each row has Lp 1 to 8, the description, type and
        /// format, and an empty value. The form and Spr_Algorytmy_Kolejnosc build the table this
        /// way before filling values.
        /// </summary>
        internal void PrzygotujTabeleWartosciParametrow(KPSlAlgorytm wybranyAlgorytm, DSKPAlgorytmy ds) {
            ds.WartosciParametrow.Clear();

            if(wybranyAlgorytm.par1_typ.HasValue && wybranyAlgorytm.par1_typ.Value != ' ' && wybranyAlgorytm.par1_typ.Value != '\0')
                ds.WartosciParametrow.AddWartosciParametrowRow(1, wybranyAlgorytm.par1_Opis, wybranyAlgorytm.par1_typ.Value.ToString(), wybranyAlgorytm.par1_Format, null);

            if(wybranyAlgorytm.par2_Typ.HasValue && wybranyAlgorytm.par2_Typ.Value != ' ' && wybranyAlgorytm.par2_Typ.Value != '\0')
                ds.WartosciParametrow.AddWartosciParametrowRow(2, wybranyAlgorytm.par2_Opis, wybranyAlgorytm.par2_Typ.Value.ToString(), wybranyAlgorytm.par2_Format, null);

            if(wybranyAlgorytm.par3_Typ.HasValue && wybranyAlgorytm.par3_Typ.Value != ' ' && wybranyAlgorytm.par3_Typ.Value != '\0')
                ds.WartosciParametrow.AddWartosciParametrowRow(3, wybranyAlgorytm.par3_Opis, wybranyAlgorytm.par3_Typ.Value.ToString(), wybranyAlgorytm.par3_Format, null);

            if(wybranyAlgorytm.par4_Typ.HasValue && wybranyAlgorytm.par4_Typ.Value != ' ' && wybranyAlgorytm.par4_Typ.Value != '\0')
                ds.WartosciParametrow.AddWartosciParametrowRow(4, wybranyAlgorytm.par4_Opis, wybranyAlgorytm.par4_Typ.Value.ToString(), wybranyAlgorytm.par4_Format, null);

            if(wybranyAlgorytm.par5_Typ.HasValue && wybranyAlgorytm.par5_Typ.Value != ' ' && wybranyAlgorytm.par5_Typ.Value != '\0')
                ds.WartosciParametrow.AddWartosciParametrowRow(5, wybranyAlgorytm.par5_Opis, wybranyAlgorytm.par5_Typ.Value.ToString(), wybranyAlgorytm.par5_Format, null);

            if(wybranyAlgorytm.par6_Typ.HasValue && wybranyAlgorytm.par6_Typ.Value != ' ' && wybranyAlgorytm.par6_Typ.Value != '\0')
                ds.WartosciParametrow.AddWartosciParametrowRow(6, wybranyAlgorytm.par6_Opis, wybranyAlgorytm.par6_Typ.Value.ToString(), wybranyAlgorytm.par6_Format, null);

            if(wybranyAlgorytm.par7_Typ.HasValue && wybranyAlgorytm.par7_Typ.Value != ' ' && wybranyAlgorytm.par7_Typ.Value != '\0')
                ds.WartosciParametrow.AddWartosciParametrowRow(7, wybranyAlgorytm.par7_Opis, wybranyAlgorytm.par7_Typ.Value.ToString(), wybranyAlgorytm.par7_Format, null);

            if(wybranyAlgorytm.par8_Typ.HasValue && wybranyAlgorytm.par8_Typ.Value != ' ' && wybranyAlgorytm.par8_Typ.Value != '\0')
                ds.WartosciParametrow.AddWartosciParametrowRow(8, wybranyAlgorytm.par8_Opis, wybranyAlgorytm.par8_Typ.Value.ToString(), wybranyAlgorytm.par8_Format, null);
        }

        /// <summary>
        /// Copies the definition's values into the rows by Lp. Only slots that received a row are
        /// filled, so this must run after PrzygotujTabeleWartosciParametrow, and values of untyped
        /// slots are ignored.
        /// </summary>
        internal void PrzepiszWartosciDoTabeliWartosciParametrow(KPAlgorytmy algorytm, DSKPAlgorytmy ds) {
            foreach(DSKPAlgorytmy.WartosciParametrowRow r in ds.WartosciParametrow) {
                switch(r.Lp) {
                    case 1: r.Wartosc = algorytm.wart_Par1; break;
                    case 2: r.Wartosc = algorytm.wart_Par2; break;
                    case 3: r.Wartosc = algorytm.wart_Par3; break;
                    case 4: r.Wartosc = algorytm.wart_Par4; break;
                    case 5: r.Wartosc = algorytm.wart_Par5; break;
                    case 6: r.Wartosc = algorytm.wart_Par6; break;
                    case 7: r.Wartosc = algorytm.wart_Par7; break;
                    case 8: r.Wartosc = algorytm.wart_Par8; break;
                }
            }
        }

        public int DajNastepneIdAlgorytmu() {
            return KPAlgorytmy.DajMaxWartoscIdAlg() + 1;
        }

        /// <summary>
        /// Returns false on the first row that makes the algorithm read its own result. With
        /// summation 'B', that is a type 'S' value equal to the result code after trim and
        /// upper-case. With 'B' or with zero months back, it is also a type 'K' key that contains
        /// the result component. Because &amp;&amp; binds before ||, the second check also applies
        /// when the summation mode is not set.
        /// </summary>
        public bool SprawdzPoprawnoscParametrow(string kodSklAlgorytmu, char? sposobSumowania, int iloscMcyWstecz, DSKPAlgorytmy.WartosciParametrowDataTable dtWartosci) {
            kodSklAlgorytmu = kodSklAlgorytmu.Trim().ToUpper();
            bool ret = true;
            foreach(DSKPAlgorytmy.WartosciParametrowRow wt in dtWartosci) {
                if(
                    sposobSumowania.HasValue && sposobSumowania.Value == 'B' &&
                    !wt.IsTypNull() && wt.Typ == "S" &&
                    !wt.IsWartoscNull() && wt.Wartosc.Trim().ToUpper() == kodSklAlgorytmu
                ) {
                    ret = false;
                    break;
                }
                if(sposobSumowania.HasValue && sposobSumowania.Value == 'B' || iloscMcyWstecz == 0) {
                    if(!wt.IsTypNull() && wt.Typ == "K" && !wt.IsWartoscNull()
                        && GarmeTor.XKPSlowniki.KPOpisKlZal.CzyIstnieje(wt.Wartosc, kodSklAlgorytmu)) {
                        ret = false;
                        break;
                    }
                }
            }
            return ret;
        }

        public bool CzyIstniejeAlgorytmDlaSkladnikaISysWynagr(string kodSkladnika, string sysWynagr) {
            return KPAlgorytmy.CzyIstniejeAlgorytmDlaSkladnikaISysWynagr(kodSkladnika, sysWynagr);
        }

        /// <summary>
        /// Keeps the result component's calculation order above every component it reads, then
        /// propagates the change. It throws if a parameter uses the computed component, and it
        /// reads the optional result range "begin;end". It takes the highest order over component
        /// parameters ('S'), income-code parameters ('P'), keys ('K', excluding the result itself),
        /// the range and the base component, then adds one. Example: inputs with orders 3 and 5
        /// give 6. The order is only ever raised.
        /// </summary>
        public void Spr_Algorytmy_Kolejnosc(KPAlgorytmy algorytm) {
            KPSlAlgorytm alg_slownik = KPSlAlgorytm.DajObiekt(algorytm.nrAlgorytmu);
            XSlSkPl skl = XSlSkPl.DajObiekt(algorytm.kodSkladn);
            DSKPAlgorytmy ds = new DSKPAlgorytmy();
            PrzygotujTabeleWartosciParametrow(alg_slownik, ds);
            PrzepiszWartosciDoTabeliWartosciParametrow(algorytm, ds);
            if(!SprawdzPoprawnoscParametrow(algorytm.kodSkladn, algorytm.sposobSumowania, algorytm.iloscMcyWstecz.Value, ds.WartosciParametrow)) {
                throw new ArgumentException("Błąd definicji - w parametrze użyto składnika obliczanego.");
            }
            XSlSkPl pocz = null;
            XSlSkPl koniec = null;
            if(algorytm.kontrolujWynik.Value) {
                // A ';' at position 0 means there is no begin component, and a trailing ';' means
                // there is no end component.
                int idx = algorytm.sklZakresuWyniku.IndexOf(';');
                if(idx >= 0) {
                    if(idx > 0) pocz = XSlSkPl.DajObiekt(algorytm.sklZakresuWyniku.Substring(0, idx).Trim());
                    if(idx < algorytm.sklZakresuWyniku.Length - 1) koniec = XSlSkPl.DajObiekt(algorytm.sklZakresuWyniku.Substring(idx + 1).Trim());
                }
            }

            int maxKol = 0;

            // Component parameters equal to the result component are skipped, so a self-reference
            // does not push the order up by itself.
            if(alg_slownik.par1_typ.HasValue && alg_slownik.par1_typ.Value == 'S' && !string.IsNullOrWhiteSpace(algorytm.wart_Par1) && algorytm.wart_Par1 != algorytm.kodSkladn) {
                maxKol = Math.Max(maxKol, XSlSkPl.DajKolejnoscObliczenia(algorytm.wart_Par1));
            }
            if(alg_slownik.par2_Typ.HasValue && alg_slownik.par2_Typ.Value == 'S' && !string.IsNullOrWhiteSpace(algorytm.wart_Par2) && algorytm.wart_Par2 != algorytm.kodSkladn) {
                maxKol = Math.Max(maxKol, XSlSkPl.DajKolejnoscObliczenia(algorytm.wart_Par2));
            }
            if(alg_slownik.par3_Typ.HasValue && alg_slownik.par3_Typ.Value == 'S' && !string.IsNullOrWhiteSpace(algorytm.wart_Par3) && algorytm.wart_Par3 != algorytm.kodSkladn) {
                maxKol = Math.Max(maxKol, XSlSkPl.DajKolejnoscObliczenia(algorytm.wart_Par3));
            }
            if(alg_slownik.par4_Typ.HasValue && alg_slownik.par4_Typ.Value == 'S' && !string.IsNullOrWhiteSpace(algorytm.wart_Par4) && algorytm.wart_Par4 != algorytm.kodSkladn) {
                maxKol = Math.Max(maxKol, XSlSkPl.DajKolejnoscObliczenia(algorytm.wart_Par4));
            }
            if(alg_slownik.par5_Typ.HasValue && alg_slownik.par5_Typ.Value == 'S' && !string.IsNullOrWhiteSpace(algorytm.wart_Par5) && algorytm.wart_Par5 != algorytm.kodSkladn) {
                maxKol = Math.Max(maxKol, XSlSkPl.DajKolejnoscObliczenia(algorytm.wart_Par5));
            }
            if(alg_slownik.par6_Typ.HasValue && alg_slownik.par6_Typ.Value == 'S' && !string.IsNullOrWhiteSpace(algorytm.wart_Par6) && algorytm.wart_Par6 != algorytm.kodSkladn) {
                maxKol = Math.Max(maxKol, XSlSkPl.DajKolejnoscObliczenia(algorytm.wart_Par6));
            }
            if(alg_slownik.par7_Typ.HasValue && alg_slownik.par7_Typ.Value == 'S' && !string.IsNullOrWhiteSpace(algorytm.wart_Par7) && algorytm.wart_Par7 != algorytm.kodSkladn) {
                maxKol = Math.Max(maxKol, XSlSkPl.DajKolejnoscObliczenia(algorytm.wart_Par7));
            }
            if(alg_slownik.par8_Typ.HasValue && alg_slownik.par8_Typ.Value == 'S' && !string.IsNullOrWhiteSpace(algorytm.wart_Par8) && algorytm.wart_Par8 != algorytm.kodSkladn) {
                maxKol = Math.Max(maxKol, XSlSkPl.DajKolejnoscObliczenia(algorytm.wart_Par8));
            }

            if(alg_slownik.par1_typ.HasValue && alg_slownik.par1_typ.Value == 'P' && !string.IsNullOrWhiteSpace(algorytm.wart_Par1) && algorytm.wart_Par1 != algorytm.kodSkladn) {
                maxKol = Math.Max(maxKol, XSlSkPl.DajMaxKolejnoscObliczeniaDlaKodPrzych(algorytm.wart_Par1));
            }
            if(alg_slownik.par2_Typ.HasValue && alg_slownik.par2_Typ.Value == 'P' && !string.IsNullOrWhiteSpace(algorytm.wart_Par2) && algorytm.wart_Par2 != algorytm.kodSkladn) {
                maxKol = Math.Max(maxKol, XSlSkPl.DajMaxKolejnoscObliczeniaDlaKodPrzych(algorytm.wart_Par2));
            }
            if(alg_slownik.par3_Typ.HasValue && alg_slownik.par3_Typ.Value == 'P' && !string.IsNullOrWhiteSpace(algorytm.wart_Par3) && algorytm.wart_Par3 != algorytm.kodSkladn) {
                maxKol = Math.Max(maxKol, XSlSkPl.DajMaxKolejnoscObliczeniaDlaKodPrzych(algorytm.wart_Par3));
            }
            if(alg_slownik.par4_Typ.HasValue && alg_slownik.par4_Typ.Value == 'P' && !string.IsNullOrWhiteSpace(algorytm.wart_Par4) && algorytm.wart_Par4 != algorytm.kodSkladn) {
                maxKol = Math.Max(maxKol, XSlSkPl.DajMaxKolejnoscObliczeniaDlaKodPrzych(algorytm.wart_Par4));
            }
            if(alg_slownik.par5_Typ.HasValue && alg_slownik.par5_Typ.Value == 'P' && !string.IsNullOrWhiteSpace(algorytm.wart_Par5) && algorytm.wart_Par5 != algorytm.kodSkladn) {
                maxKol = Math.Max(maxKol, XSlSkPl.DajMaxKolejnoscObliczeniaDlaKodPrzych(algorytm.wart_Par5));
            }
            if(alg_slownik.par6_Typ.HasValue && alg_slownik.par6_Typ.Value == 'P' && !string.IsNullOrWhiteSpace(algorytm.wart_Par6) && algorytm.wart_Par6 != algorytm.kodSkladn) {
                maxKol = Math.Max(maxKol, XSlSkPl.DajMaxKolejnoscObliczeniaDlaKodPrzych(algorytm.wart_Par6));
            }
            if(alg_slownik.par7_Typ.HasValue && alg_slownik.par7_Typ.Value == 'P' && !string.IsNullOrWhiteSpace(algorytm.wart_Par7) && algorytm.wart_Par7 != algorytm.kodSkladn) {
                maxKol = Math.Max(maxKol, XSlSkPl.DajMaxKolejnoscObliczeniaDlaKodPrzych(algorytm.wart_Par7));
            }
            if(alg_slownik.par8_Typ.HasValue && alg_slownik.par8_Typ.Value == 'P' && !string.IsNullOrWhiteSpace(algorytm.wart_Par8) && algorytm.wart_Par8 != algorytm.kodSkladn) {
                maxKol = Math.Max(maxKol, XSlSkPl.DajMaxKolejnoscObliczeniaDlaKodPrzych(algorytm.wart_Par8));
            }

            // For keys, the helper receives the result component and excludes it from the maximum.
            if(alg_slownik.par1_typ.HasValue && alg_slownik.par1_typ.Value == 'K' && !string.IsNullOrWhiteSpace(algorytm.wart_Par1))
                maxKol = Math.Max(maxKol, XSlSkPl.DajMaxKolejnoscObliczeniaDlaKlZalBezSkladnika(algorytm.wart_Par1, algorytm.kodSkladn));
            if(alg_slownik.par2_Typ.HasValue && alg_slownik.par2_Typ.Value == 'K' && !string.IsNullOrWhiteSpace(algorytm.wart_Par2))
                maxKol = Math.Max(maxKol, XSlSkPl.DajMaxKolejnoscObliczeniaDlaKlZalBezSkladnika(algorytm.wart_Par2, algorytm.kodSkladn));
            if(alg_slownik.par3_Typ.HasValue && alg_slownik.par3_Typ.Value == 'K' && !string.IsNullOrWhiteSpace(algorytm.wart_Par3))
                maxKol = Math.Max(maxKol, XSlSkPl.DajMaxKolejnoscObliczeniaDlaKlZalBezSkladnika(algorytm.wart_Par3, algorytm.kodSkladn));
            if(alg_slownik.par4_Typ.HasValue && alg_slownik.par4_Typ.Value == 'K' && !string.IsNullOrWhiteSpace(algorytm.wart_Par4))
                maxKol = Math.Max(maxKol, XSlSkPl.DajMaxKolejnoscObliczeniaDlaKlZalBezSkladnika(algorytm.wart_Par4, algorytm.kodSkladn));
            if(alg_slownik.par5_Typ.HasValue && alg_slownik.par5_Typ.Value == 'K' && !string.IsNullOrWhiteSpace(algorytm.wart_Par5))
                maxKol = Math.Max(maxKol, XSlSkPl.DajMaxKolejnoscObliczeniaDlaKlZalBezSkladnika(algorytm.wart_Par5, algorytm.kodSkladn));
            if(alg_slownik.par6_Typ.HasValue && alg_slownik.par6_Typ.Value == 'K' && !string.IsNullOrWhiteSpace(algorytm.wart_Par6))
                maxKol = Math.Max(maxKol, XSlSkPl.DajMaxKolejnoscObliczeniaDlaKlZalBezSkladnika(algorytm.wart_Par6, algorytm.kodSkladn));
            if(alg_slownik.par7_Typ.HasValue && alg_slownik.par7_Typ.Value == 'K' && !string.IsNullOrWhiteSpace(algorytm.wart_Par7))
                maxKol = Math.Max(maxKol, XSlSkPl.DajMaxKolejnoscObliczeniaDlaKlZalBezSkladnika(algorytm.wart_Par7, algorytm.kodSkladn));
            if(alg_slownik.par8_Typ.HasValue && alg_slownik.par8_Typ.Value == 'K' && !string.IsNullOrWhiteSpace(algorytm.wart_Par8))
                maxKol = Math.Max(maxKol, XSlSkPl.DajMaxKolejnoscObliczeniaDlaKlZalBezSkladnika(algorytm.wart_Par8, algorytm.kodSkladn));

            if(pocz != null) maxKol = Math.Max(maxKol, pocz.kolejnoscOblicz);
            if(koniec != null) maxKol = Math.Max(maxKol, koniec.kolejnoscOblicz);

            // The base component is always taken into account, and the +1 places the result after
            // everything it reads.
            maxKol = Math.Max(maxKol, XSlSkPl.DajKolejnoscObliczenia(algorytm.kodSklPodstawy)) + 1;

            // Only when the order rises is the component saved. Every other algorithm that depends
            // on it is then rechecked recursively in the same transaction; the recursion ends only
            // if the dependencies form no loop, which DopiszAlgorytm and ZmienAlgorytm check
            // first.
            if(maxKol > skl.kolejnoscOblicz) {
                using(ITransakcjaBD tran = IoC.DajObiekt<ITransakcjaBD>()) {
                    skl.kolejnoscOblicz = maxKol;
                    skl.Modyfikuj();

                    foreach(int al in KPAlgorytmy.DajAlgorytmyZalezneOdSkladnika(skl.kodSkl)) {
                        if(al != algorytm.idAlgorytmu.Value) {
                            KPAlgorytmy kpAlg = KPAlgorytmy.DajObiekt(al);
                            Spr_Algorytmy_Kolejnosc(kpAlg);
                        }
                    }
                    tran.ZatwierdzPrzyDispose();
                }
            }
        }

        /// <summary>
        /// Returns the chain of components forming a loop, or null. The path is collected from the
        /// innermost call outwards, hence the reverse. Example: A computes X from Y and B computes
        /// Y from X: the recursion collects X, Y, then X, and the caller reports "X -&gt; Y -&gt;
        /// X".
        /// </summary>
        public string[] CzyAlgorytmTworzyPetle(KPAlgorytmy algorytm) {
            List<string> skProbSoFar = new List<string>();
            List<string> SkSciezka = new List<string>();
            if(CzyAlgorytmTworzyPetle(algorytm, algorytm, skProbSoFar, SkSciezka)) {
                SkSciezka.Reverse();
                return SkSciezka.ToArray();
            }
            return null;
        }
        /// <summary>
        /// Na podstawie przekazanego algorytmu zachodzi sprawdzenie ścieżki liczenia.
        /// Ścieżka określana jest na podstawie parametrów, których wartość określona
        /// jest składnikiem.
        /// Rekurencyjnie przeprowadza sprawdzenie ścieżki liczenia poczynając od algorytmu, z którego wyliczany jest bezpośrednio składnik w przekazanym algorytmie.
        /// Dla każdego kolejnego podobnie bada ścieżkę wyliczania na podstawie parametrów algorytmu.
        /// Przerywa weryfikację w momencie, gdy składniki bazowe algorytmu zawierają składnik algorytmu początkowego.
        /// </summary>
        private bool CzyAlgorytmTworzyPetle(KPAlgorytmy algorytm, KPAlgorytmy algorytmPoczatkowy, List<string> skladnikiSprawdzone, List<string> petla) {
            var skladnikiBazowe = DajSkladnikiBazoweAlgorytmu(algorytm);
            // The algorithm's own component is removed for every algorithm except those producing
            // the starting component. A starting algorithm that reads its own result is therefore
            // reported as "X -> X".
            if(algorytm.kodSkladn != algorytmPoczatkowy.kodSkladn) skladnikiBazowe.Remove(algorytm.kodSkladn);
            if(skladnikiBazowe.Contains(algorytmPoczatkowy.kodSkladn)) {
                petla.Add(algorytmPoczatkowy.kodSkladn);
                petla.Add(algorytm.kodSkladn);
                return true;
            }
            foreach(string skladnik in skladnikiBazowe) {
                // The checked list is shared across the whole search, so each component is
                // expanded at most once. This also stops recursion on loops that do not pass
                // through the starting component.
                if(!skladnikiSprawdzone.Contains(skladnik)) {
                    skladnikiSprawdzone.Add(skladnik);
                    var idicki = KPAlgorytmy.DajAlgorytmyWyliczajaceSkladnik(skladnik);
                    foreach(var idalg in idicki) {
                        KPAlgorytmy algIDlaSkladnika = KPAlgorytmy.DajObiekt(idalg);
                        if(CzyAlgorytmTworzyPetle(algIDlaSkladnika, algorytmPoczatkowy, skladnikiSprawdzone, petla)) {
                            petla.Add(algorytm.kodSkladn);
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Collects the components an algorithm reads: the base, the range ends when result control
        /// is on, 'S' parameters, and every component of 'K' keys, without duplicates. Unlike
        /// Spr_Algorytmy_Kolejnosc, income-code parameters are not included and the algorithm's own
        /// component is not removed.
        /// </summary>
        public List<string> DajSkladnikiBazoweAlgorytmu(KPAlgorytmy algorytm) {
            List<string> ret = new List<string>();

            if(!string.IsNullOrWhiteSpace(algorytm.kodSklPodstawy)) {
                ret.Add(algorytm.kodSklPodstawy);
            }

            if(algorytm.kontrolujWynik.Value) {
                int idx = algorytm.sklZakresuWyniku.IndexOf(';');
                if(idx >= 0) {
                    if(idx > 0) ret.Add(algorytm.sklZakresuWyniku.Substring(0, idx).Trim());
                    if(idx < algorytm.sklZakresuWyniku.Length - 1) ret.Add(algorytm.sklZakresuWyniku.Substring(idx + 1).Trim());
                }
            }

            KPSlAlgorytm alg = KPSlAlgorytm.DajObiekt(algorytm.nrAlgorytmu);
            if(alg.par1_typ.HasValue && alg.par1_typ.Value == 'S' && !string.IsNullOrWhiteSpace(algorytm.wart_Par1)) ret.Add(algorytm.wart_Par1);
            if(alg.par2_Typ.HasValue && alg.par2_Typ.Value == 'S' && !string.IsNullOrWhiteSpace(algorytm.wart_Par2)) ret.Add(algorytm.wart_Par2);
            if(alg.par3_Typ.HasValue && alg.par3_Typ.Value == 'S' && !string.IsNullOrWhiteSpace(algorytm.wart_Par3)) ret.Add(algorytm.wart_Par3);
            if(alg.par4_Typ.HasValue && alg.par4_Typ.Value == 'S' && !string.IsNullOrWhiteSpace(algorytm.wart_Par4)) ret.Add(algorytm.wart_Par4);
            if(alg.par5_Typ.HasValue && alg.par5_Typ.Value == 'S' && !string.IsNullOrWhiteSpace(algorytm.wart_Par5)) ret.Add(algorytm.wart_Par5);
            if(alg.par6_Typ.HasValue && alg.par6_Typ.Value == 'S' && !string.IsNullOrWhiteSpace(algorytm.wart_Par6)) ret.Add(algorytm.wart_Par6);
            if(alg.par7_Typ.HasValue && alg.par7_Typ.Value == 'S' && !string.IsNullOrWhiteSpace(algorytm.wart_Par7)) ret.Add(algorytm.wart_Par7);
            if(alg.par8_Typ.HasValue && alg.par8_Typ.Value == 'S' && !string.IsNullOrWhiteSpace(algorytm.wart_Par8)) ret.Add(algorytm.wart_Par8);
            if(alg.par1_typ.HasValue && alg.par1_typ.Value == 'K' && !string.IsNullOrWhiteSpace(algorytm.wart_Par1)) ret.AddRange(KPOpisKlZal.DajKodySkladnikowDlaKlZal(algorytm.wart_Par1));
            if(alg.par2_Typ.HasValue && alg.par2_Typ.Value == 'K' && !string.IsNullOrWhiteSpace(algorytm.wart_Par2)) ret.AddRange(KPOpisKlZal.DajKodySkladnikowDlaKlZal(algorytm.wart_Par2));
            if(alg.par3_Typ.HasValue && alg.par3_Typ.Value == 'K' && !string.IsNullOrWhiteSpace(algorytm.wart_Par3)) ret.AddRange(KPOpisKlZal.DajKodySkladnikowDlaKlZal(algorytm.wart_Par3));
            if(alg.par4_Typ.HasValue && alg.par4_Typ.Value == 'K' && !string.IsNullOrWhiteSpace(algorytm.wart_Par4)) ret.AddRange(KPOpisKlZal.DajKodySkladnikowDlaKlZal(algorytm.wart_Par4));
            if(alg.par5_Typ.HasValue && alg.par5_Typ.Value == 'K' && !string.IsNullOrWhiteSpace(algorytm.wart_Par5)) ret.AddRange(KPOpisKlZal.DajKodySkladnikowDlaKlZal(algorytm.wart_Par5));
            if(alg.par6_Typ.HasValue && alg.par6_Typ.Value == 'K' && !string.IsNullOrWhiteSpace(algorytm.wart_Par6)) ret.AddRange(KPOpisKlZal.DajKodySkladnikowDlaKlZal(algorytm.wart_Par6));
            if(alg.par7_Typ.HasValue && alg.par7_Typ.Value == 'K' && !string.IsNullOrWhiteSpace(algorytm.wart_Par7)) ret.AddRange(KPOpisKlZal.DajKodySkladnikowDlaKlZal(algorytm.wart_Par7));
            if(alg.par8_Typ.HasValue && alg.par8_Typ.Value == 'K' && !string.IsNullOrWhiteSpace(algorytm.wart_Par8)) ret.AddRange(KPOpisKlZal.DajKodySkladnikowDlaKlZal(algorytm.wart_Par8));

            return ret.Distinct().ToList();
        }

        /// <summary>
        /// Thin pass-throughs to the KPAlgorytmy lookups, used by callers that hold only the
        /// controller.
        /// </summary>
        public KPAlgorytmy[] DajAlgorytmyDlaNrAlg(int nrAlgorytmu) {
            return KPAlgorytmy.DajAlgorytmyDlaNrAlg(nrAlgorytmu);
        }

        public KPAlgorytmy[] DajAlgorytmyDlaNrAlgKodPodstSysWynagr(int nrAlgorytmu, string kodSklPodstawy, string sysWynagr) {
            return KPAlgorytmy.DajAlgorytmyDlaNrAlgKodPodstSysWynagr(nrAlgorytmu, kodSklPodstawy, sysWynagr);
        }

        public KPAlgorytmy DajAlgorytmDlaNrAlgKodSkladnSysWynagr(int nrAlgorytmu, string kodSkladnika, string sysWynagr) {
            return KPAlgorytmy.DajAlgorytmDlaNrAlgKodSkladnikaSysWynagr(nrAlgorytmu, kodSkladnika, sysWynagr);
        }

        /// <summary>
        /// Refills both tables from the start, so repeated calls do not accumulate rows.
        /// </summary>
        internal void DajDaneKPAlgorytmy(DSKPAlgorytmy ds) {
            ds.AlgorytmySkladnika.Clear();
            ds.XSlSkPl.Clear();
            XSlSkPl.DajSkladnikiDoOknaKPAlgorytmy(ds.XSlSkPl);
            KPAlgorytmy.DajWszystkoSiatka(ds.AlgorytmySkladnika);
        }

        /// <summary>
        /// Refuses loops first, then a second definition for the same component and wage system.
        /// Insertion and the order update share one transaction, and its commit call is reached
        /// only if both succeed.
        /// </summary>
        internal void DopiszAlgorytm(KPAlgorytmy kPAlgorytmy) {
            string[] petla = CzyAlgorytmTworzyPetle(kPAlgorytmy);
            if(petla != null && petla.Length > 0) {
                throw new ArgumentException("Algorytm tworzy martwą pętle, dopisanie niemożliwe! (" + String.Join(" -> ", petla) + ")");
            }
            if(CzyIstniejeAlgorytmDlaSkladnikaISysWynagr(kPAlgorytmy.kodSkladn, kPAlgorytmy.sysWynagr)) {
                throw new ArgumentException("Istnieje już definicja algorytmu dla kodu składnika: "
                    + kPAlgorytmy.kodSkladn + " oraz systemu wynagradzania: " + kPAlgorytmy.sysWynagr + ", dopisanie niemożliwe!");
            }
            using(ITransakcjaBD tran = IoC.DajObiekt<ITransakcjaBD>()) {
                kPAlgorytmy.Dopisz();
                Spr_Algorytmy_Kolejnosc(kPAlgorytmy);
                tran.ZatwierdzPrzyDispose();
            }
        }

        /// <summary>
        /// Same loop check as adding, but there is no duplicate check, so a change to the component
        /// or wage system is not compared with existing definitions.
        /// </summary>
        internal void ZmienAlgorytm(KPAlgorytmy kPAlgorytmy) {
            string[] petla = CzyAlgorytmTworzyPetle(kPAlgorytmy);
            if(petla != null && petla.Length > 0) {
                throw new ArgumentException("Algorytm towrzy martwą pętle, modyfikacja niemożliwa! (" + String.Join(" -> ", petla) + ")");
            }
            using(ITransakcjaBD tran = IoC.DajObiekt<ITransakcjaBD>()) {
                kPAlgorytmy.Modyfikuj();
                Spr_Algorytmy_Kolejnosc(kPAlgorytmy);
                tran.ZatwierdzPrzyDispose();
            }
        }

        /// <summary>
        /// Algorithms 10 and 11 cannot be removed when parameter 1 names an income kind whose
        /// kodSklPodatku or kodSklKUP is this algorithm's component. Every other algorithm can be
        /// removed.
        /// </summary>
        internal bool CzyMoznaUsunacAlgorytm(KPAlgorytmy algorytm) {
            bool ret = true;
            if(algorytm.nrAlgorytmu == 10 || algorytm.nrAlgorytmu == 11) {
                KPSlRodzPrzy skPlU = KPSlRodzPrzy.DajObiekt(algorytm.wart_Par1.Trim());
                if(skPlU != null) {
                    if(skPlU.kodSklPodatku == algorytm.kodSkladn || skPlU.kodSklKUP == algorytm.kodSkladn) {
                        ret = false;
                    }
                }
            }
            return ret;


        }

        /// <summary>
        /// After deletion, a component left with no algorithm gets its calculation order reset to
        /// 0. Orders of other components are left as they were.
        /// </summary>
        internal void UsunAlgorytm(KPAlgorytmy kPAlgorytmy) {
            if(!CzyMoznaUsunacAlgorytm(kPAlgorytmy)) {
                throw new ArgumentException("Nie można usunąć algorytmu, gdyż algorytm ma powiązanie ze słownikiem rodzajów przychodów.");
            }
            using(ITransakcjaBD tran = IoC.DajObiekt<ITransakcjaBD>()) {
                kPAlgorytmy.Usun();
                if(!KPAlgorytmy.CzyIstniejeAlgorytmDlaSkladnika(kPAlgorytmy.kodSkladn)) {
                    XSlSkPl skladnik = XSlSkPl.DajObiekt(kPAlgorytmy.kodSkladn);
                    skladnik.kolejnoscOblicz = 0;
                    skladnik.Modyfikuj();
                }
                tran.ZatwierdzPrzyDispose();
            }
        }
        #endregion
    }
}
