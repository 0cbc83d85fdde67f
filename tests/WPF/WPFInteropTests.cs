using System;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Xml;
using ICSharpCode.SharpZipLib.Zip;
using Infra.Tests.Bazy;
using WPFInterop;
using Xunit;

namespace Infra.Tests.WPF
{
    /// <summary>
    /// Funkcje menu WPFInterop.dll (006): najnowsza paczka WPFApps&lt;data&gt;.zip rozpakowana w WPFApps, domena
    /// aplikacji oparta w WPFApps i tworzenie w niej typu WinFormsInterop z GarmeTor.Desktop.dll (034) paczki. Okna
    /// WPF nie działają na Mono: konstruktor WinFormsInterop otwiera okno WPF, więc droga kończy się na braku WPF.
    /// </summary>
    public class WPFInteropTests
    {
        static string Paczka(string folder, string nazwa, string plik, params string[] dolaczone)
        {
            string sciezka = Path.Combine(folder, nazwa);
            using (var zip = new ZipOutputStream(File.Create(sciezka)))
            {
                zip.PutNextEntry(new ZipEntry(plik));
                byte[] b = System.Text.Encoding.UTF8.GetBytes(nazwa);
                zip.Write(b, 0, b.Length);
                zip.CloseEntry();
                foreach (string p in dolaczone)
                {
                    zip.PutNextEntry(new ZipEntry(Path.GetFileName(p)));
                    byte[] d = File.ReadAllBytes(p);
                    zip.Write(d, 0, d.Length);
                    zip.CloseEntry();
                }
            }
            return sciezka;
        }

        [Fact]
        public void MenuWPFInterop_SzescFunkcjiDajeUchwytIMetodeZSystememLiscia()
        {
            var upr = BazaTestowa.Zaloguj(BazaTestowa.Nowa(), "JAN");
            XmlDocument menu = new XmlDocument();
            menu.Load(Path.Combine(BazaTestowa.Repo, "006_WPFInterop", "WPFInterop.xml"));
            XmlNodeList liscie = menu.SelectNodes("//Node[@Assembly='WPFInterop.dll']");
            Assert.Equal(6, liscie.Count);
            foreach (XmlElement lisc in liscie)
            {
                Type typ = typeof(GarmeTorInterop).Assembly.GetType(lisc.GetAttribute("ClassName"), true);
                object uchwyt = typ.GetMethod("DajUchwyt").Invoke(null, BindingFlags.InvokeMethod, null, new object[] { upr }, CultureInfo.CurrentUICulture);
                Assert.IsType(typ, uchwyt);
                MethodInfo m = typ.GetMethod(lisc.GetAttribute("Method"), new Type[] { });
                Assert.Equal(lisc.GetAttribute("System"), ((Infra.Formy.InfraExecutable)m.GetCustomAttributes(typeof(Infra.Formy.InfraExecutable), false)[0]).system);
            }
        }

        [Fact]
        public void TypyDokumentow_NajnowszaPaczkaRozpakowana_DomenaWWPFApps()
        {
            string wpfApps = Path.Combine(Path.GetDirectoryName(typeof(GarmeTorInterop).Assembly.Location), "WPFApps");
            if (Directory.Exists(wpfApps)) Directory.Delete(wpfApps, true);
            Directory.CreateDirectory(wpfApps);
            File.WriteAllText(Path.Combine(wpfApps, "stary.txt"), "x");
            string starsza = Paczka(wpfApps, "WPFApps20240101.zip", "wersja.txt");
            // Najnowsza paczka niesie to, co build składa w out/WPFApps (aplikacje WPF, MVM, Infralib, Infralib.WPF, ...).
            Paczka(wpfApps, "WPFApps20250301.zip", "wersja.txt", Directory.GetFiles(Path.Combine(BazaTestowa.Repo, "out", "WPFApps")));
            var baza = BazaTestowa.Nowa("035_GarmeTorObszary/schema.sql", "033_PrzesylkiKurierskie/schema.sql");
            var upr = BazaTestowa.Zaloguj(baza, "JAN", "Infra-Infra-Typy dokumentów");

            var menu = GarmeTorInterop.DajUchwyt(upr);
            var ex = Assert.ThrowsAny<Exception>(() => menu.PokazDokTypy());

            // Z paczki 2025 (najnowszej), która po rozpakowaniu znika; folder czyszczony przed rozpakowaniem, starsza paczka też.
            Assert.Equal("WPFApps20250301.zip", File.ReadAllText(Path.Combine(wpfApps, "wersja.txt")));
            Assert.False(File.Exists(Path.Combine(wpfApps, "WPFApps20250301.zip")));
            Assert.False(File.Exists(Path.Combine(wpfApps, "stary.txt")));
            Assert.False(File.Exists(starsza));
            Assert.Equal(Path.GetFullPath(wpfApps), Path.GetFullPath(WPFAppDomain.Instance.BaseDirectory).TrimEnd('/'));
            // GarmeTor.Desktop.dll z paczki ładuje się w domenie WPFApps i typ WinFormsInterop powstaje, ale jego konstruktor
            // sięga po okno WPF (DokTypyView), a Mono nie ma PresentationFramework.
            Assert.True(File.Exists(Path.Combine(wpfApps, "GarmeTor.Desktop.dll")));
            Assert.Contains("PresentationFramework", ex.ToString());
        }
    }
}
