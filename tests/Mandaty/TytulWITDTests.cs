/*
 * Checks that enforcement titles for WITD decisions are built by TW1FormWITD.FillTW1 and stored in
 * MDTTytulyWITD. The constructor seeds global parameters, a one-row chain of voivodeship, county,
 * commune and city, the company record, one debtor, and the TW-1 PDF template taken from an
 * embedded resource. Each test then adds a decision with a reminder and calls FillTW1. The paper
 * case reopens the stored bytes as a PDF form and reads single fields. The electronic case,
 * switched on by the 01TytEPOD_ parameter, answers the e-title window and checks the XML
 * registered under the stored tag.
 */
using System;
using System.IO;
using Infra.Mandaty;
using Infra.Mandaty.DecyzjeWITD;
using Syncfusion.Pdf.Parsing;
using Xunit;

namespace Infra.Tests.Mandaty
{
    /// <summary>
    /// Tytuł wykonawczy TW-1 decyzji WITD (TW1FormWITD.FillTW1): wzór formularza z MDTFormularze wypełniony danymi
    /// decyzji, dłużnika, upomnienia i firmy, z odsetkami naliczonymi do dnia tytułu, zapisany w MDTTytulyWITD.
    /// </summary>
    public class TytulWITDTests : MandatyBaza
    {
        public TytulWITDTests()
        {
            // Each pair is a parameter symbol and its text; @0 fills both SyParam and NaParam, and
            // both values are sent as AnsiString with their exact length as size. 01TytEPOD_
            // starts as False so the first test takes the PDF path; the second test switches it
            // with an update.
            foreach (string[] p in new[] { new[] { "01TytEPOD_", "False" }, new[] { "05NumDec_", "False" }, new[] { "10NumWITD_", "WITD" }, new[] { "50Miasto", "KRAKÓW" }, new[] { "900COVID19_", "False" } })
                baza.PolBezW("insert into MDTParGlob(SyParam, Typ, NaParam, TekstParam, Aktywna) values (@0, 'T', @0, @1, 1)",
                    p[0], System.Data.DbType.AnsiString, p[0].Length, p[1], System.Data.DbType.AnsiString, p[1].Length);
            // The voivodeship, county, commune and city rows point at each other by key ('12',
            // then 1 three times), so city 1, used by both the company and the debtor, sits at the
            // end of a complete chain.
            baza.PolBezW("insert into XSlWoj(SyWoj, NWojew) values ('12', 'małopolskie')");
            baza.PolBezW("insert into XSlPow(LpPow, NPowiat, SyWoj) values (1, 'Kraków', '12')");
            baza.PolBezW("insert into XSlGmin(LpGmina, NGmina, LpPow) values (1, 'Kraków', 1)");
            baza.PolBezW("insert into XSlMiast(NrMiasta, NMiasta, LpGmina) values (1, 'Kraków', 1)");
            // The company row carries the NIP 6760000000 that the E_3 field assertion expects on
            // the title.
            baza.PolBezW("insert into XFirmaCechy(OkresO, SySlow, SyPodm, NaFirmy1, KodPoczt, IdMiejscowosc, Ulica, NrDomu, NrLokalu, NIP, Regon, Aktywny) " +
                "values (1, 'XFC', '1', 'Wojewódzki Inspektorat Transportu Drogowego', '31-000', 1, 'Rynek', '1', '', '6760000000', '350000000', 1)");
            // The debtor gets symbol 1, which both decisions below pass as their first constructor
            // argument; its NIP is the value later expected in field A1_14.
            baza.PolBezW("insert into MDTDluznicyWITD(Symbol, NIP, NzSkr, RodzPlat, NrMiasta, Nz1, Nz2, Nz3, Ulica, NrDomu, NrLokalu, Kod, Poczta, Regon, Oper) " +
                "values (1, '1234567890', 'KOWALSKI', '0', 1, 'Jan', 'Kowalski', '', 'Długa', '5', '2', '31-100', 'Kraków', '', 'JAN')");
            // The template is read from the manifest resources of the assembly that defines
            // PdfExtensions; GetManifestResourceStream returns null for an unknown name, so a
            // renamed resource makes CopyTo throw here.
            using (Stream s = typeof(PdfExtensions).Assembly.GetManifestResourceStream("Infra.Mandaty.Resources.tw1(4).pdf"))
            using (MemoryStream m = new MemoryStream())
            {
                s.CopyTo(m);
                // The bytes are registered under form code TW-1, with the resource's file name
                // kept alongside them.
                new MDTFormularze("TW-1", new DateTime(2020, 7, 3), "Tytuł wykonawczy", "tw1(4).pdf", m.ToArray(), "INFRA", DateTime.Now).Dopisz();
            }
        }

        [Fact]
        public void TW1_DecyzjaZOdsetkamiPrzezZmianeStawki_FormularzWypelnionyIZapisany()
        {
            // These rate entries give the 10 and 12 used by the interest check below; the second
            // starts between the decision's payment term and the title's day, which splits the
            // interest into two periods.
            Stawka(new DateTime(2023, 1, 1), 10m);
            Stawka(new DateTime(2024, 2, 1), 12m);
            // Decyzja na 1000 zł z terminem 10.01.2024, tytuł wystawiony 10.03.2024, po upomnieniu (koszt 11,60).
            new MDTDecyzjeWITD(1, null, null, "WITD/5/2024", "5", new DateTime(2024, 1, 2), new DateTime(2024, 1, 2), new DateTime(2024, 1, 3),
                new DateTime(2024, 1, 10), 1000m, null, "12 3456 7890", false, null, null, null, null, null, null, null, false, null, null, null, null, false, false,
                null, null, null, null, true, 1000m, new DateTime(2024, 3, 10), "TW/1/2024", null, true, null, null, "JAN", DateTime.Now).Dopisz();
            baza.PolBezW("insert into MDTUpomnieniaWITD(NrUpomnienia, DataWyst, DataOtrz, DataPlat, NrDec, Koszt, Aktywne) values ('U/1/2024', '2024-02-01', '2024-02-05', '2024-02-12', 'WITD/5/2024', 11.60, 1)");

            // The decision is reloaded by its number before FillTW1 runs, together with the base
            // class's upr and null as the third argument.
            new TW1FormWITD().FillTW1(MDTDecyzjeWITD.FindByDecisionNumber("WITD/5/2024"), upr, null);

            // Bez Acrobata (Mono) okno błędu otwarcia podglądu, a tytuł i tak jest zapisany.
            Assert.Contains(komunikaty, k => k.Contains("Acrobat"));
            // The stored title bytes go to a temp file that Syncfusion's PdfLoadedDocument
            // reopens. The pole helper casts each named field to a text box, so a renamed field
            // fails with a null reference and a non-text field fails with an invalid cast.
            string plik = Path.GetTempFileName();
            File.WriteAllBytes(plik, MDTTytulyWITD.DajObiekt("WITD/5/2024").dokument);
            PdfLoadedDocument pdf = new PdfLoadedDocument(plik);
            Func<string, string> pole = n => ((PdfLoadedTextBoxField)pdf.Form.Fields[n]).Text;
            Assert.Equal("TW/1/2024", pole("1"));
            Assert.Equal("Jan Kowalski ", pole("A1_4"));
            Assert.Equal(" KRAKÓW", pole("A1_8"));
            Assert.Equal("1234567890", pole("A1_14"));
            Assert.Equal(1000m.ToString("f2"), pole("D1_1"));
            // Odsetki od 11.01.2024: 21 dni po 10% i 39 dni po 12% od 1000 zł.
            Assert.Equal(new DateTime(2024, 1, 11).ToShortDateString(), pole("D1_2"));
            // Worked on a 365-day basis: 1000 × 10% × 21/365 is about 5.75 and 1000 × 12% × 39/365
            // is about 12.82. Those two parts, each at two places, add to the expected 18.57,
            // while rounding the unrounded sum 18.575 would give 18.58.
            Assert.Equal(18.57m.ToString("F2"), pole("D1_3"));
            Assert.Equal("6760000000", pole("E_3"));
            // A1_1_1 is a checkbox field, so it is read through its first item instead of the
            // text-box helper.
            Assert.True(((PdfLoadedCheckBoxField)pdf.Form.Fields["A1_1_1"]).Items[0].Checked);
            pdf.Close();
        }

        /// <summary>e-TW1 (parametr 01TytEPOD_): wariant 6 z kodem urzędu skarbowego przekazany do e-Podatnika, numer zapisany jako tytuł.</summary>
        [Fact]
        public void ETW1_Wariant6_PrzekazanyDoEPodatnikaZKodemUrzedu()
        {
            Stawka(new DateTime(2023, 1, 1), 10m);
            // The update sends the title down the electronic path. The rest of the setup mirrors
            // the first test with a 500 decision and its own reminder.
            baza.PolBezW("update MDTParGlob set TekstParam = 'True' where SyParam = '01TytEPOD_'");
            new MDTDecyzjeWITD(1, null, null, "WITD/6/2024", "6", new DateTime(2024, 1, 2), new DateTime(2024, 1, 2), new DateTime(2024, 1, 3),
                new DateTime(2024, 1, 10), 500m, null, "12 3456 7890", false, null, null, null, null, null, null, null, false, null, null, null, null, false, false,
                null, null, null, null, true, 500m, new DateTime(2024, 3, 10), "TW/2/2024", null, false, null, null, "JAN", DateTime.Now).Dopisz();
            baza.PolBezW("insert into MDTUpomnieniaWITD(NrUpomnienia, DataWyst, DataOtrz, DataPlat, NrDec, Koszt, Aktywne) values ('U/2/2024', '2024-02-01', '2024-02-05', '2024-02-12', 'WITD/6/2024', 11.60, 1)");
            // GdyOkno gets a handler for FrmETW that fills the office code, legal basis and
            // receivable type and closes the dialog with OK. The function it returns is called
            // after FillTW1 and must give null.
            var blad = GdyOkno<Infra.Mandaty.EPodatnik.FrmETW>(okno =>
            {
                ((System.Windows.Forms.TextBox)typeof(Infra.Mandaty.EPodatnik.FrmETW).GetField("txtUrzadSkarbowyKod",
                    System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(okno)).Text = "1213";
                okno.AktNormatywny.Text = "Ustawa o transporcie drogowym";
                okno.RodzajNaleznosci.Text = "Kara pieniężna";
                okno.DialogResult = System.Windows.Forms.DialogResult.OK;
            });

            new TW1FormWITD().FillTW1(MDTDecyzjeWITD.FindByDecisionNumber("WITD/6/2024"), upr, null);

            Assert.Null(blad());
            // In the electronic variant the stored document is ASCII text, "eTW" followed by a
            // number, not a PDF. The number after the prefix is parsed and used to fetch the
            // registered XML, whose KodUrzedu and Sygnatura must echo the typed code and the title
            // number.
            string tag = System.Text.Encoding.ASCII.GetString(MDTTytulyWITD.DajObiekt("WITD/6/2024").dokument);
            Assert.StartsWith("eTW", tag);
            System.Xml.XmlDocument dok = global::EPodatnik.Rejestr.Dokument(int.Parse(tag.Substring(3)));
            Assert.Equal("1213", dok.GetElementsByTagName("KodUrzedu")[0].InnerText);
            Assert.Equal("TW/2/2024", dok.GetElementsByTagName("Sygnatura")[0].InnerText);
        }
    }
}
