using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using System.Xml;
using ZUSKedu_2_1;
using System.Linq.Expressions;
using System.Xml.XPath;
using System.Xml.Xsl;
using Infra.Bezpieczenstwo;
using Infra.Formy;

namespace Infra.KP.FormularzeZUS_2_1 {
    ///<summary>
    /// klasa testowa, służy do testu generowania formularza ZUS
    ///</summary>
    /// 

    [InfraExecutable("Infra", "test kedu")]
    public class KeduTest {

        private Uprawnienia upr;

        public KeduTest(Uprawnienia upr) {
            this.upr = upr;
        }

        /// <summary>
        /// funkcja uchylająca nowy uchwyt obiektu
        /// standardowa definicja z opisem całego procesu
        /// definiuje funkcje wejścia do procesu
        /// </summary>
        public static KeduTest DajUchwyt(Uprawnienia upr) {
            // Factory entry point used by the host to create the test object with the caller's
            // permissions.
            return new KeduTest(upr);
        }

        /// <summary>
        /// test generowania formularza ZZA
        /// </summary>
        [InfraExecutable("Infra", "test kedu")]
        public XmlDocument test() {
            
            ZUS_ZZA oobj1 = null;
            ZUS_ZZA_Item oobj2 = zzaOsoba();
            try {
                // A constructor failure, for example a missing save folder, is passed on to the
                // caller with its original cause.
                oobj1 = new ZUS_ZZA();
            } catch {
                throw;
            }

            // TESTY ZZA
            XmlDocument oBJdOKUMENT = oobj1.TworzFormularz(oobj2, true, "", 0, DateTime.Now);

            return oBJdOKUMENT;
        }

        /// <summary>
        /// sample person of the ZZA form with fixed test values
        /// </summary>
        private ZUS_ZZA_Item zzaOsoba() {
            return new ZUS_ZZA_Item("", "", "", "", "alamakota", "a", DateTime.Now.Date,
                "", "", "", "M", "011000", DateTime.Now, "b", null, "",
                "", "", "", "", "", "", "", "",
                "", "", "", "", "", "", "", "",
                "", "", "", "", "", "", "", "");
        }

        /// <summary>
        /// Helpers below build sample KEDU parts with fixed test values and are not called from
        /// test().
        /// </summary>
        private object[] ZSWA() {

            t_ZSWA zswa = new t_ZSWA();
            zswa.I = zswaI();

            return new object[] { zswa };
        }


        private t_DOZD zswaI() {
            return new t_DOZD() {
                p1 = new t_IdentyfikatorZgl_7() { p1 = "a", p2 = "b" },
                p2 = DateTime.Now,                       // data utworzenia 
                p3 = "alamakota"
            };
        }
        private t_cecha[] cechy() {
            List<t_cecha> cechyWniosku = new List<t_cecha>();

            t_cecha cecha = new t_cecha();
            cecha.nazwa = "test";
            cecha.wartosc = "wart1";
            cechyWniosku.Add(cecha);

            return cechyWniosku.ToArray();
        }

        /// <summary>
        /// naglowek wniosku do ZUS i PLATNIK KEDU w rozumieniu ZUS
        /// naglowek - data wygenerowaia, identyfikator Programu ..
        /// </summary>
        private t_naglowek_KEDU naglowek() {
            // Unlike the header in FormularzZUS, this one sets the creation timestamp.
            return new t_naglowek_KEDU() {
                data_utworzenia_KEDU = DateTime.Now,
                program = programKedu()
            };
        }

        /// <summary>
        /// wymuszony opis programu tworzącego nagłówek
        /// w nagłówku wymagane sa nazwa producenta, symbol programu i wesja programu
        /// </summary>
        private t_program programKedu() {
            return new t_program() {
                producent = "INFRA",
                symbol = "INFRA",
                wersja = "1.0"
            };
        }

    }
}
