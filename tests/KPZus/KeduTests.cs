/*
 * Tests that the ZUS RCA forms in two format versions write a KEDU XML file, checked both as raw
 * XML and through the matching deserialization classes. The constructor gives each test instance
 * its own empty temporary folder and points the DIR_PP parameter at it, so each test finds exactly
 * one output file there. It also sets the NaSkrZUSPP parameter and inserts an active firm-feature
 * row for period 1, which supplies the payer data. Pozycja builds form items by reflection, Czytaj
 * reads the output file back, and Dispose deletes the folder before the base cleanup.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;
using Infra.Tests.KP;
using Xunit;

namespace Infra.Tests.KPZus
{
    /// <summary>
    /// Deklaracje ZUS w formacie KEDU (kpnet.dll, FormularzeZUS_2_1 i _2_10 nad klasami ZUSKedu_*): folder zapisu
    /// z parametru DIR_PP, płatnik z aktywnego podmiotu firmy (XFC) okresu firmy.
    /// </summary>
    public class KeduTests : KPBaza, IDisposable
    {
        /// <summary>
        /// A new GUID in "N" form (32 hex digits, no dashes) keeps each test's folder separate, so
        /// GetFiles(...).Single() sees only that test's output.
        /// </summary>
        private readonly string katalog = Path.Combine(Path.GetTempPath(), "kedu-" + Guid.NewGuid().ToString("N"));

        public KeduTests()
        {
            Directory.CreateDirectory(katalog);
            // The path goes in as parameter @0 with an explicit ANSI string type and a length
            // equal to the path's own length, rather than being pasted into the SQL text.
            baza.PolBezW("update KPParGlob set TekstParam = @0 where SyParam = 'DIR_PP'", katalog, System.Data.DbType.AnsiString, katalog.Length);
            // The test of the 2_10 format expects this same text, "ALFA", in the parsed document.
            baza.PolBezW("update KPParGlob set TekstParam = 'ALFA' where SyParam = 'NaSkrZUSPP'");
            // The NIP here has dashes; the 2_1 test expects it written as the ten digits
            // 5250000000.
            baza.PolBezW("insert into XFirmaCechy(OkresO, SySlow, SyPodm, NIP, Regon, SyFormyPraw, Aktywny) values (1, 'XFC', 'F1', '525-000-00-00', '010000000', 'SP', 1)");
        }

        /// <summary>Pozycja formularza z konstruktora: teksty po kolei, każda kwota = kwota.</summary>
        private static T Pozycja<T>(decimal kwota, params string[] teksty)
        {
            // Exactly one constructor may have more than ten parameters; Single throws if there
            // are none or several.
            var ctor = typeof(T).GetConstructors().Single(c => c.GetParameters().Length > 10);
            int i = 0;
            // The closure's i++ runs in parameter order, so string parameters take teksty[0],
            // teksty[1] and so on in declaration order, and every other parameter gets the boxed
            // decimal. There must be at least as many texts as string parameters, and all
            // non-string parameters must accept a decimal, or the Select or Invoke throws.
            object[] arg = ctor.GetParameters().Select(p => p.ParameterType == typeof(string) ? (object)teksty[i++] : kwota).ToArray();
            return (T)ctor.Invoke(arg);
        }

        private static T Czytaj<T>(string plik)
        {
            // The stream is disposed after deserializing, so the file is not locked when Dispose
            // deletes the folder.
            using (var s = File.OpenRead(plik))
                return (T)new XmlSerializer(typeof(T)).Deserialize(s);
        }

        /// <summary>RCA (format 2_10) dla dwóch osób: plik KEDU_5_3 z obiema w kolejności nazwisk, kwoty z dwoma miejscami.</summary>
        [Fact]
        public void RCA_DwieOsoby_PlikKeduZOboma()
        {
            var rca = new Infra.KP.FormularzeZUS_2_10.ZUS_RCA();
            rca.TworzFormularz(new[] {
                Pozycja<Infra.KP.FormularzeZUS_2_10.ZUS_RCA_Item>(1234.5m, "Nowak", "Anna", "P", "80010112345", "011000", "0", "1/1"),
                Pozycja<Infra.KP.FormularzeZUS_2_10.ZUS_RCA_Item>(1234.5m, "Kowal", "Jan", "P", "75020254321", "011000", "0", "1/2") },
                "1", "5", "2024", new DateTime(2024, 6, 10));

            string plik = Directory.GetFiles(katalog).Single();
            // The file name carries the month and year arguments, "5" and "2024", unpadded.
            Assert.Equal("ZUS_RCA_5_2024.XML", Path.GetFileName(plik).Split('\\').Last());
            var doc = new XmlDocument();
            doc.Load(plik);
            Assert.Equal("http://www.zus.pl/2021/KEDU_5_3", doc.DocumentElement.NamespaceURI);
            // Checked in the raw XML because 1234.5 must be written with two decimal places, which
            // a deserialized decimal would not show.
            Assert.Contains(">1234.50<", doc.OuterXml);

            var kedu = Czytaj<ZUSKedu_2_10.t_KEDU>(plik);
            var dok = (ZUSKedu_2_10.t_RCA)kedu.Items.Single();
            Assert.Equal(ZUSKedu_2_10.ItemsChoiceType1.ZUSRCA, kedu.ItemsElementName.Single());
            // The expected id is the first argument "1" followed by the year and the two-digit
            // month "05".
            Assert.Equal("1202405", dok.id_dokumentu);
            // The items were passed as Nowak then Kowal; the file holds them sorted by surname and
            // numbered 1 and 2 in that new order.
            Assert.Equal(new[] { "Kowal", "Nowak" }, dok.III.Select(b => b.A.p1));
            Assert.Equal(new[] { "1", "2" }, dok.III.Select(b => b.id_bloku));
            Assert.Equal("2024-05", dok.I.p1.p2);
            Assert.Equal("ALFA", dok.II.p6);
            // The expected value is the first four characters of the six-character code "011000".
            Assert.Equal("0110", dok.III[0].B.p1.p1);
            Assert.Equal(1234.5m, dok.III[1].B.p4);
        }

        /// <summary>
        /// RCA formatu 2_1 (KEDU_3; te same nazwy klas w swojej przestrzeni): NIP płatnika bez kresek, kod
        /// przekroczenia "0" pominięty, kwoty zasiłków w bloku C tylko niezerowe.
        /// </summary>
        [Fact]
        public void RCA_Format2_1_RegulyBlokow()
        {
            // An amount of 0 fills every decimal parameter, so the check below shows that zero
            // amounts are left out.
            new Infra.KP.FormularzeZUS_2_1.ZUS_RCA().TworzFormularz(new[] {
                Pozycja<Infra.KP.FormularzeZUS_2_1.ZUS_RCA_Item>(0m, "Nowak", "Anna", "P", "80010112345", "011000", "0", "1/1") },
                "1", "5", "2024", new DateTime(2024, 6, 10));

            string plik = Directory.GetFiles(katalog).Single();
            var kedu = Czytaj<ZUSKedu_2_1.t_KEDU>(plik);
            var dok = (ZUSKedu_2_1.t_RCA)kedu.Items.Single();
            Assert.Equal("5250000000", dok.II.p1);
            // The text "0" passed for the item is expected to be absent (null), not written.
            Assert.Null(dok.III.Single().B.p2);
            Assert.False(dok.III.Single().C.p1Specified);
            Assert.Equal(new DateTime(2024, 6, 10), dok.VII.p1);
        }

        /// <summary>
        /// Because the class lists IDisposable itself, this method, and not the hidden base one, is
        /// what the interface call runs. The folder and its file are deleted recursively first,
        /// then the base cleanup runs.
        /// </summary>
        public new void Dispose()
        {
            Directory.Delete(katalog, true);
            base.Dispose();
        }
    }
}
