using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using Infra.Tests.Bazy;
using Xunit;

namespace Infra.Tests.WPF
{
    /// <summary>
    /// Zasoby, które XAML okien WPF 032 i 034 nazywa przez {StaticResource} (słownik Zasoby.xaml z 034, dołączony
    /// do aplikacji domeny WPFApps i App.xaml 032), i lokalizator modeli widoków, z którego okna biorą DataContext.
    /// </summary>
    public class ZasobyWidokowTests
    {
        [Fact]
        public void WidokiWPF_KazdyStaticResourceZdefiniowany_LokalizatorDajeModeleWidokow()
        {
            string[] xaml = new[] { "032_PrzesylkiKurierskieDesktop", "034_GarmeTorDesktopObszary" }
                .SelectMany(c => Directory.GetFiles(Path.Combine(BazaTestowa.Repo, c, "src"), "*.xaml", SearchOption.AllDirectories))
                .Select(File.ReadAllText).ToArray();
            var zdefiniowane = xaml.SelectMany(x => Regex.Matches(x, "x:Key=\"([^\"]+)\"").Cast<Match>()).Select(m => m.Groups[1].Value);
            var nazwane = xaml.SelectMany(x => Regex.Matches(x, @"\{StaticResource\s+(?:ResourceKey=)?([^\s}]+)\s*\}").Cast<Match>()).Select(m => m.Groups[1].Value);
            Assert.Contains("Locator", nazwane);
            Assert.Empty(nazwane.Except(zdefiniowane));

            // DataContext="{Binding DokTypyViewModel, Source={StaticResource Locator}}": właściwość lokalizatora daje model widoku tej nazwy.
            var lokalizator = Assembly.LoadFrom(Path.Combine(BazaTestowa.Repo, "out", "WPFApps", "GarmeTor.Desktop.dll")).CreateInstance("GarmeTor.Desktop.ViewModelLocator");
            var modele = xaml.SelectMany(x => Regex.Matches(x, @"\{Binding (\w+), Source=\{StaticResource Locator\}\}").Cast<Match>()).Select(m => m.Groups[1].Value).ToArray();
            Assert.Equal(3, modele.Length);
            foreach (string model in modele)
                Assert.Equal(model, lokalizator.GetType().GetProperty(model).GetValue(lokalizator).GetType().Name);
        }
    }
}
