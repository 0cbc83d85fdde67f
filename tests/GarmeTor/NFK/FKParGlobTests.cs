/*
 * Checks that global accounting parameters read through reflection, by DLL file name, come from
 * the same loaded assembly and database as direct reads. It also checks how defaults are applied
 * when a parameter is missing or NULL, and that changing and deleting a warehouse works with
 * 05AktTPK set to False.
 */
using System;
using System.IO;
using System.Reflection;
using Infra.GarmeTor;
using Infra.GarmeTor.Refleksja;
using Infra.NEM;
using Infra.NFK;
using Infra.Standardy;
using Infra.Tests.Melvonia;
using Xunit;

namespace Infra.Tests.GarmeTor.NFK
{
    /// <summary>
    /// Parametry globalne księgowości (FKParGlob z NFK.dll): czytane przez refleksję (CntrlRefleksja.DajParametr,
    /// Assembly.LoadFile) i wprost; zmiana magazynu, która czyta 05AktTPK, przechodzi.
    /// </summary>
    public class FKParGlobTests : MelvoniaBaza
    {
        /// <summary>
        /// Logs in with the warehouse dictionary right and stores two parameters for period 1, one
        /// of them with a NULL value.
        /// </summary>
        public FKParGlobTests() : base("EM-SLOW-MAGAZ")
        {
            baza.PolBezW("insert into FKParGlob(OkresO, SyParam, TekstParam) values (1, '05AktTPK', 'False')");
            baza.PolBezW("insert into FKParGlob(OkresO, SyParam, TekstParam) values (1, '10ZnakR', NULL)");
        }

        [Fact]
        public void DajParametr_PrzezLoadFile_CzytaTenSamModulIBaze()
        {
            // SystemPrepare ładuje moduły przez Assembly.LoadFile, CntrlRefleksja też: to ten sam plik i ta sama klasa.
            string plik = Path.Combine(Path.GetDirectoryName(typeof(CntrlRefleksja).Assembly.Location), "NFK.dll");
            // Loading NFK.dll by path returns the assembly already referenced, so both routes use
            // the same FKParGlob class.
            Assert.Same(typeof(FKParGlob).Assembly, Assembly.LoadFile(plik));

            // Period 1 has the parameter, so its stored text "False" is returned.
            IParametr p = new CntrlRefleksja(upr).DajParametr("NFK.dll", "Infra.NFK.FKParGlob", "05AktTPK", 1);
            Assert.Equal("False", p.DajWartosc());
            // Period 2 has no such parameter, so null is returned.
            Assert.Null(new CntrlRefleksja(upr).DajParametr("NFK.dll", "Infra.NFK.FKParGlob", "05AktTPK", 2));
        }

        [Fact]
        public void DajWartoscParametru_DomyslnaGdyBrakLubNull()
        {
            // A stored value wins over the default.
            Assert.Equal("False", FKParGlob.DajWartoscParametru(1, "05AktTPK", "True"));
            // A NULL value falls back to the default "x".
            Assert.Equal("x", FKParGlob.DajWartoscParametru(1, "10ZnakR", "x"));
            // A parameter that was never stored returns the default.
            Assert.Equal("", FKParGlob.DajWartoscParametru(1, "122MailUpomn", ""));
            // Without a default, DajObiekt returns null for a parameter that is not stored.
            Assert.Null(FKParGlob.DajObiekt(1, "100OtwZamk"));
        }

        [Fact]
        public void Magazyn_ZmianaIUsuniecieCzytajaParametr()
        {
            CntrlEMMagazyny cntrl = CntrlEMMagazyny.DajUchwyt(upr);
            // Warehouse M02 in period 1, changed next only in its name.
            cntrl.DodajInt(new EMMagazyny(1, "XSM", "Z1", "M02", "Magazyn surowców", "Poznań", '4', false, null, null, "", "001", "JAN", DateTime.Now));
            EMMagazyny zmieniony = new EMMagazyny(1, "XSM", "Z1", "M02", "Magazyn wyrobów", "Poznań", '4', false, null, null, "", "001", "JAN", DateTime.Now);

            cntrl.ModyfikujInt(zmieniony);
            Assert.Equal("Magazyn wyrobów", cntrl.DajObiekt(1, "M02").naMag);
            cntrl.Usun(zmieniony);
            Assert.Null(cntrl.DajObiekt(1, "M02"));
        }
    }
}
