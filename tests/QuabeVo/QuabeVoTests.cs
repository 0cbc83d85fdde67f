/*
 * These tests exercise the QuabeVo runtime: date and number pictures, value comparison, HTML
 * templates, fixed-layout text reports, SQL sort clauses, the form stack, the key buffer and form
 * lookup. Each test instance gets a unique temporary path, plik. Template tests read plik +
 * ".tmpl" and write plik, and Dispose deletes both. Tests that change static state, such as
 * FormStack.Stack.MainHandlers and the Keyboard buffer, put it back before they finish.
 */
using System;
using System.Collections.Generic;
using System.IO;
using QuabeVo.Database;
using QuabeVo.Flow;
using QuabeVo.Lang;
using QuabeVo.Report;
using Xunit;

namespace Infra.Tests.QuabeVo
{
    public class QuabeVoTests : IDisposable
    {
        /// <summary>
        /// The path is never created as a directory. It serves as an output file name and as the
        /// base name of the template.
        /// </summary>
        private readonly string plik = Path.Combine(Path.GetTempPath(), "quabevo-" + Guid.NewGuid().ToString("N"));

        public void Dispose()
        {
            foreach (string p in new[] { plik, plik + ".tmpl" })
                if (File.Exists(p))
                    File.Delete(p);
        }

        /// <summary>
        /// Wywołanie programu, którego nie ma: wynik 0 i komunikat z zasobów QuabeVo (QuabeVo.Lang.UserMessages) na pasku
        /// stanu okna głównego aplikacji.
        /// </summary>
        [Fact]
        public void WywolanieNieistniejacegoProgramu_KomunikatNaPaskuStanu()
        {
            // Nothing exists under plik, so the program path cannot resolve; " /a" adds an
            // argument to the command line.
            string polecenie = Path.Combine(plik, "brak-programu") + " /a";
            using (System.Windows.Forms.Form glowne = new System.Windows.Forms.Form())
            {
                System.Windows.Forms.ToolStripStatusLabel pasek = new System.Windows.Forms.ToolStripStatusLabel();
                // Messages go to this label. The handlers are cleared in finally so that later
                // tests do not write into a disposed form.
                FormStack.Stack.MainHandlers = new MainFormHandlers(glowne) { MessageDisplayControl = pasek };
                try
                {
                    Assert.Equal(0, External.ExternalProgramCall(polecenie, true));
                    Assert.Equal("Nie udało się uruchomić programu: " + polecenie, pasek.Text);
                }
                finally { FormStack.Stack.MainHandlers = null; }
            }
        }

        [Theory]
        [InlineData("DD/MM/YYYY", "05/03/2021")]
        [InlineData("##/##/####", "05/03/2021")]
        [InlineData("####-##-##", "2021-03-05")]
        [InlineData("YY.MM.DD", "21.03.05")]
        public void DataWgObrazka(string obrazek, string oczekiwany)
        {
            // D/M/Y letters and # digits both take digits from the date. YY keeps two digits of
            // the year: 2021 becomes "21".
            Assert.Equal(oczekiwany, Dates.DateToString(new DateTime(2021, 3, 5), obrazek));
        }

        [Fact]
        public void PustaDataICzasWgObrazka()
        {
            // MinValue counts as an empty date: the separators stay and the digit places become
            // spaces, so the result is still 10 characters long. A null date gives an empty
            // string.
            Assert.Equal("  /  /    ", Dates.DateToString(DateTime.MinValue, "##/##/####"));
            Assert.Equal("", Dates.DateToString((DateTime?)null, "DD/MM/YYYY"));
            Assert.Equal("14:30:05", Dates.TimeToString(new TimeSpan(14, 30, 5), "HH:MM:SS"));
            // HHMM drops the seconds without rounding, so 9:30:59 gives "0930", with the hour
            // padded to two digits.
            Assert.Equal("0930", Dates.TimeToString(new TimeSpan(9, 30, 59), "HHMM"));
            // Language.Str takes dates and times through Dates.
            Assert.Equal("05/03/2021", Language.Str((object)new DateTime(2021, 3, 5), "DD/MM/YYYY"));
        }

        [Fact]
        public void WartosciTekstoweBezZakresu()
        {
            Assert.Equal(2024, Language.ValInt("2024", "####"));
            // Text that is not a number gives 0 rather than an exception.
            Assert.Equal(0, Language.ValInt("rok", "####"));
            // Decimals are read in the current culture; text that does not parse gives zero.
            Assert.Equal(12.5m, Language.ValDec(12.5m.ToString(), "N######.##"));
            Assert.Equal(0m, Language.ValDec("dwanascie", "N######.##"));
        }

        [Fact]
        public void NadpisanieBlizKoncaTekstuBezObciecia()
        {
            // The position is 1-based. At 5, "XY" overwrites "ef". At 6 it overwrites "f", and the
            // string grows by one character instead of being cut.
            Assert.Equal("abcdXY", "abcdef".SReplace("XY", 5));
            Assert.Equal("abcdeXY", "abcdef".SReplace("XY", 6));
        }

        [Fact]
        public void LiczbyRoznychTypowPorownywaneBezObciecia()
        {
            Assert.False(Language.ObjEquals(1, 1.5m));
            Assert.True(Language.ObjCompare(2, 2.5m) < 0);
            Assert.True(Language.ObjCompare(2L, 2.5m) < 0);
            // 4294967297 is 2^32 + 1, whose low 32 bits equal 1. Comparing it as an int would
            // wrongly find it equal to 1, so the long is kept.
            Assert.True(Language.ObjCompare(1, 4294967297L) < 0);
        }

        [Fact]
        public void ZaokraglenieDoMiejscPoPrzecinku()
        {
            // 2.75 rounded to one place gives 2.8, and to zero places gives 3.
            Assert.Equal(2.8m, Numbers.Round(2.75m, 1, 2));
            Assert.Equal(3m, Numbers.Round(2.75m, 0, 1));
        }

        [Fact]
        public void KwotaDluzszaNizObrazekZTysiacamiToGwiazdki()
        {
            // "7C": seven digits grouped in thousands, nine characters wide.
            Assert.Equal(9, Language.Str(1234567m, "7C").Length);
            // Eight digits do not fit the seven-digit picture, so all nine positions are filled
            // with asterisks.
            Assert.Equal("*********", Language.Str(12345678m, "7C"));
        }

        [Fact]
        public void SzablonWypelnionyDanymi()
        {
            // <!$MG_x> is replaced by value x. The MGREPEAT block repeats once for each appended
            // row, while the header takes its title once. MGIF_Pilne picks the first branch for
            // "1" and the MGELSE branch for "0". The HTML comment is copied unchanged.
            File.WriteAllLines(plik + ".tmpl", new[]
            {
                "<!-- zestawienie --><h1><!$MG_Tytul></h1>",
                "<!$MGREPEAT><!$MG_Nazwa>: <!$MG_Ilosc><!$MGIF_Pilne> (pilne)<!$MGELSE>.<!$MGENDIF>",
                "<!$MGENDREPEAT>koniec"
            });
            TemplateOutputEngine engine = new TemplateOutputEngine(plik);
            string[] nazwy = { "Tytul", "Nazwa", "Ilosc", "Pilne" };
            Assert.True(engine.Append(plik + ".tmpl", nazwy, new[] { "Gazety", "Kurier", "12", "1" }));
            Assert.True(engine.Append(plik + ".tmpl", nazwy, new[] { "Gazety", "Echo", "3", "0" }));
            // Two values for four names are rejected, so the output below has only two rows.
            Assert.False(engine.Append(plik + ".tmpl", nazwy, new[] { "za", "malo" }));

            Assert.True(engine.Generate());

            string nl = Environment.NewLine;
            // Lines are joined with Environment.NewLine, and there is no newline after the last
            // line.
            Assert.Equal("<!-- zestawienie --><h1>Gazety</h1>" + nl + "Kurier: 12 (pilne)" + nl + "Echo: 3." + nl + "koniec", File.ReadAllText(plik));
        }

        [Fact]
        public void SzablonZOtwarciemZnacznikaBezZamkniecia()
        {
            File.WriteAllLines(plik + ".tmpl", new[] { "<!$MG_Tytul> <!-- bez zamkniecia" });
            TemplateOutputEngine engine = new TemplateOutputEngine(plik);
            Assert.True(engine.Append(plik + ".tmpl", new[] { "Tytul" }, new[] { "Gazety" }));

            Assert.True(engine.Generate());

            // An HTML comment opened with "<!--" but never closed is copied as plain text instead
            // of being dropped.
            Assert.Equal("Gazety <!-- bez zamkniecia", File.ReadAllText(plik));
        }

        [Fact]
        public void SzablonBezDanychNieTworzyPliku()
        {
            // With no rows appended, Generate returns false and writes no file.
            Assert.False(new TemplateOutputEngine(plik).Generate());
            Assert.False(File.Exists(plik));
        }

        /// <summary>
        /// The output below shows how this layout is filled. Each value starts at column 9, just
        /// after "Pozycja: ". "X10" holds 10 characters of text, and "6" is a numeric field 6
        /// characters wide.
        /// </summary>
        public class FormularzPozycji : TextOutputForm
        {
            public FormularzPozycji()
            {
                Layout = new[] { "Pozycja:", "Ilosc  :" };
                AddField(0, 9, 10, "X10");
                AddField(1, 9, 6, "6");
            }
        }

        [Fact]
        public void RaportTekstowyZapisanyIOdczytany()
        {
            TextOutputEngine wyjscie = new TextOutputEngine(this, plik, false, true);
            wyjscie.Append(typeof(FormularzPozycji), new object[] { "Kurier Lubelski", 12 }, null, null);
            wyjscie.Append(typeof(FormularzPozycji), new object[] { "Echo", -3 }, null, null);
            Assert.True(wyjscie.Generate());

            string nl = Environment.NewLine;
            // Text is cut to the field, numbers go right-aligned and unsigned without 'N' in the picture.
            Assert.Equal("Pozycja: Kurier Lub" + nl + "Ilosc  :     12" + nl + "Pozycja: Echo" + nl + "Ilosc  :      3" + nl, File.ReadAllText(plik));

            TextInputEngine wejscie = new TextInputEngine(this, plik);
            FormularzPozycji formularz = new FormularzPozycji();
            wejscie.Read(formularz);
            // The numeric field is read back with its padding. The sign dropped on output stays
            // dropped, so -3 returns as "     3".
            Assert.Equal(new[] { "Kurier Lub", "    12" }, formularz.Values);
            // EOF becomes true only after the second record has been read.
            Assert.False(wejscie.EOF());
            wejscie.Read(formularz);
            Assert.Equal(new[] { "Echo", "     3" }, formularz.Values);
            Assert.True(wejscie.EOF());
            Assert.True(wejscie.Close());
        }

        [Fact]
        public void SortowanieZKolumn()
        {
            SqlColumn rok = new SqlColumn("Rok", "int not null", "Rok");
            SqlColumn data = new SqlColumn("Data dokum", "datetime not null", "Data dokumentu");

            // A false flag adds DESC. A name containing a space is put in brackets. The entries
            // are joined with ", ".
            Assert.Equal("Rok DESC, [Data dokum]", SqlColumnView.ToSQLString(new List<SqlColumnView>
            {
                new SqlColumnView(rok, false), new SqlColumnView(data, true)
            }));
            // A null list gives an empty clause.
            Assert.Equal("", SqlColumnView.ToSQLString(null));
        }

        [Fact]
        public void ZadanieDodaneJakoObiektTrafiaNaStos()
        {
            FormStack stos = new FormStack();
            ExecutionControl zadanie = new ExecutionControl('Q', true, false, false, false);

            // Add(object) pushes only the ExecutionControl. The string is ignored, so the depth
            // stays at 1.
            stos.Add((object)zadanie);
            stos.Add((object)"nie zadanie");
            Assert.Equal(1, stos.Depth);
            // The task was given no class name, so ClassName reports "Noname".
            Assert.Equal("Noname", stos.ClassName(0));
            stos.Remove((object)zadanie);
            Assert.Equal(0, stos.Depth);
        }

        /// <summary>
        /// Klawisz z dwoma modyfikatorami trafia do bufora z oboma, tak jak SendKeys go odtwarza.
        /// </summary>
        [Fact]
        public void KlawiszZDwomaModyfikatorami()
        {
            // The key buffer is static, so it is cleared both before and after the test.
            Keyboard.ClearKeyboard();
            Keyboard.KeyPut(System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.A);
            Assert.Equal("<Ctrl+Shift+A>", Keyboard.PoolKeyBuffer());
            Keyboard.ClearKeyboard();
        }

        public class OknoZadania : System.Windows.Forms.Form
        {
            /// <summary>
            /// FindForm matches the parent it is given against this attributed field, as
            /// OknoWgTypuIRodzica shows.
            /// </summary>
            [global::QuabeVo.Attribute.ParentProgram(false, false)]
            public object rodzic;
        }

        /// <summary>
        /// Dwa otwarte okna tego samego typu: zwracane jest to, którego zadanie nadrzędne jest podane.
        /// </summary>
        [Fact]
        public void OknoWgTypuIRodzica()
        {
            // Both forms are of the same type but have different parent objects, so only the
            // parent can tell them apart. Show makes them open forms, and using closes them
            // afterwards.
            using (OknoZadania pierwsze = new OknoZadania { rodzic = "menu", ShowInTaskbar = false })
            using (OknoZadania drugie = new OknoZadania { rodzic = new List<int>(), ShowInTaskbar = false })
            {
                pierwsze.Show();
                drugie.Show();
                Assert.Same(drugie, Runtime.FindForm(typeof(OknoZadania), drugie.rodzic));
                Assert.Same(pierwsze, Runtime.FindForm(typeof(OknoZadania), pierwsze.rodzic));
            }
        }
    }
}
