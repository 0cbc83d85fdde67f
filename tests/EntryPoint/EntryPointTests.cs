/*
 * Calls the EntryPoint library the way the QuabeVo host does, by a "library.function" string
 * through External.ExecuteUserFunction. The tests cover creating and testing directories, the temp
 * path, case-sensitive function names, the text translation and no-effect calls. Each test
 * instance owns a unique temporary directory, which Dispose deletes if it exists.
 */
using System;
using System.IO;
using QuabeVo.Lang;
using Xunit;

namespace Infra.Tests.EntryPoint
{
    /// <summary>EntryPoint called as QuabeVo's host calls it: External.ExecuteUserFunction("&lt;dll&gt;.&lt;function&gt;", ...).</summary>
    public class EntryPointTests : IDisposable
    {
        /// <summary>
        /// The library name is the path without extension next to the test assembly, and the
        /// function name is appended after a dot.
        /// </summary>
        private static readonly string Biblioteka =
            Path.Combine(Path.GetDirectoryName(typeof(Infra.EntryPoint).Assembly.Location), "EntryPoint");

        /// <summary>
        /// A GUID in "N" format makes the directory unique per test instance. It is not created
        /// here.
        /// </summary>
        private readonly string katalog = Path.Combine(Path.GetTempPath(), "entrypoint-" + Guid.NewGuid().ToString("N"));

        public void Dispose()
        {
            if (Directory.Exists(katalog))
                Directory.Delete(katalog, true);
        }

        private static object Wywolaj(string funkcja, params object[] parametry)
        {
            return External.ExecuteUserFunction(Biblioteka + "." + funkcja, parametry);
        }

        [Fact]
        public void GospodarzWywolujeFunkcjePoNazwie()
        {
            string podkatalog = Path.Combine(katalog, "a", "b");

            Assert.Equal(false, Wywolaj("DirectoryExist", podkatalog));
            Assert.Equal(true, Wywolaj("MkDir", podkatalog));
            Assert.True(Directory.Exists(podkatalog));
            Assert.Equal(true, Wywolaj("DirectoryExist", podkatalog));
            // The expected temp path always ends in exactly one backslash.
            Assert.Equal(Path.GetTempPath().TrimEnd('\\') + "\\", Wywolaj("GetTempUser"));
            Assert.Equal("a│b", Wywolaj("translacja_przenumerowany", "a" + Language.ToCharacter(0x80) + "b"));
            // An unknown function name yields null rather than an exception.
            Assert.Null(Wywolaj("NieznanaFunkcja", "x"));
        }

        [Fact]
        public void NazwyFunkcjiRozrozniajaWielkoscLiter()
        {
            // "mkdir" does not match "MkDir", so the call returns null and nothing is created.
            Assert.Null(Wywolaj("mkdir", katalog));
            Assert.False(Directory.Exists(katalog));
        }

        [Fact]
        public void MkDirNaIstniejacymKataloguDajePrawdeANaPlikuFalsz()
        {
            Directory.CreateDirectory(katalog);
            string plik = Path.Combine(katalog, "plik.txt");
            File.WriteAllText(plik, "x");

            Assert.Equal(true, Wywolaj("MkDir", katalog));
            // A path under a file cannot be created, so MkDir returns false.
            Assert.Equal(false, Wywolaj("MkDir", Path.Combine(plik, "pod")));
            Assert.Equal(false, Wywolaj("DirectoryExist", plik));
        }

        [Fact]
        public void TranslacjaUsuwaSterowanieDrukarkiIZnosiBrakArgumentu()
        {
            string esc = Language.ToCharacter(0x1b).ToString();
            string tekst = "A" + esc + "W" + Language.ToCharacter(0x01) + "B" + esc + "GC" + Language.ToCharacter(0x12) + esc + "P" + Language.ToCharacter(0x0f) + "D";

            // Each control character and the command letter after ESC become one space, so length
            // is kept. For example "A", ESC, "W", 0x01, "B" becomes "A   B".
            Assert.Equal("A   B  C    D", Wywolaj("translacja_przenumerowany", tekst));
            Assert.Equal("", Wywolaj("translacja_przenumerowany", new object[] { null }));
            // A null argument and no argument both give an empty string.
            Assert.Equal("", Wywolaj("translacja_przenumerowany"));
        }

        [Fact]
        public void WywolaniaBezSkutkuDajaNull()
        {
            Assert.Null(Wywolaj("KillQM"));
            Assert.Null(Wywolaj("CzyDzialaQM"));
        }
    }
}
