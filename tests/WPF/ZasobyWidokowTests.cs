/*
 * Reads the XAML of the two desktop projects and checks, without running WPF, what would otherwise
 * fail only in a live window. The first test matches every StaticResource key against the x:Key
 * definitions in the same files and resolves Locator-bound DataContexts through a ViewModelLocator
 * loaded from the built GarmeTor.Desktop.dll. The second works out each view's DataContext type,
 * then walks every element, collecting unresolved binding paths, code-behind casts and buttons
 * without handlers into one list. It fails once, showing the whole list.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Xml;
using GarmeTor.Obszary.Geografia;
using Infra.Interfejsy;
using Infra.Tests.Bazy;
using PrzesylkiKurierskie.Obszary.Kurierzy;
using Xunit;

namespace Infra.Tests.WPF
{
    /// <summary>
    /// Zasoby, które XAML okien WPF 032 i 034 nazywa przez {StaticResource} (słownik Zasoby.xaml z 034, dołączony
    /// do aplikacji domeny WPFApps i App.xaml 032), i lokalizator modeli widoków, z którego okna biorą DataContext;
    /// powiązania {Binding} widoków z modelami widoków (033, 035), które WPF rozwiązuje dopiero w działającym oknie.
    /// </summary>
    public class ZasobyWidokowTests
    {
        [Fact]
        public void WidokiWPF_KazdyStaticResourceZdefiniowany_LokalizatorDajeModeleWidokow()
        {
            string[] xaml = new[] { "032_PrzesylkiKurierskieDesktop", "034_GarmeTorDesktopObszary" }
                .SelectMany(c => Directory.GetFiles(Path.Combine(BazaTestowa.Repo, c, "src"), "*.xaml", SearchOption.AllDirectories))
                .Select(File.ReadAllText).ToArray();
            // Keys are pooled over all files, so a definition in any scanned XAML counts, and the
            // ResourceKey= form is read as well.
            var zdefiniowane = xaml.SelectMany(x => Regex.Matches(x, "x:Key=\"([^\"]+)\"").Cast<Match>()).Select(m => m.Groups[1].Value);
            var nazwane = xaml.SelectMany(x => Regex.Matches(x, @"\{StaticResource\s+(?:ResourceKey=)?([^\s}]+)\s*\}").Cast<Match>()).Select(m => m.Groups[1].Value);
            Assert.Contains("Locator", nazwane);
            Assert.Empty(nazwane.Except(zdefiniowane));

            // DataContext="{Binding DokTypyViewModel, Source={StaticResource Locator}}": właściwość lokalizatora daje model widoku tej nazwy.
            var lokalizator = Assembly.LoadFrom(Path.Combine(BazaTestowa.Repo, "out", "WPFApps", "GarmeTor.Desktop.dll")).CreateInstance("GarmeTor.Desktop.ViewModelLocator");
            var modele = xaml.SelectMany(x => Regex.Matches(x, @"\{Binding (\w+), Source=\{StaticResource Locator\}\}").Cast<Match>()).Select(m => m.Groups[1].Value).ToArray();
            // Each locator property named in a binding must return an instance whose type name
            // equals the property name.
            Assert.Equal(3, modele.Length);
            foreach (string model in modele)
                Assert.Equal(model, lokalizator.GetType().GetProperty(model).GetValue(lokalizator).GetType().Name);
        }

        /// <summary>Nazwy, których nic nie deklaruje: kontrolka zostaje przy swojej wartości domyślnej, żadne zadanie na nich nie staje.</summary>
        static readonly string[] Niezadeklarowane = { "AddNewRowPosition", "AllowEditingKolAktywny", "AllowEditingKolNazwa", "AllowEditingKolSymbol", "HyperlinkCommand", "TabWlasnosciCommand" };

        [Fact]
        public void WidokiWPF_WiazaniaNazywajaWlasciwosciModeluWidoku_KazdyRzutowanyDataContextJest()
        {
            // Candidate types come from the assemblies holding these four types and are later
            // matched by simple name.
            var typy = new[] { typeof(XSlWojDMViewModel), typeof(PKKurierzyDMViewModel), typeof(IDMWindow), typeof(IDisposable) }.SelectMany(t => t.Assembly.GetTypes()).ToArray();
            var lokalizator = Assembly.LoadFrom(Path.Combine(BazaTestowa.Repo, "out", "WPFApps", "GarmeTor.Desktop.dll")).GetType("GarmeTor.Desktop.ViewModelLocator");
            // Views are keyed by the last segment of x:Class, so ToDictionary requires those names
            // to be unique.
            var widoki = new[] { "032_PrzesylkiKurierskieDesktop", "034_GarmeTorDesktopObszary" }
                .SelectMany(c => Directory.GetFiles(Path.Combine(BazaTestowa.Repo, c, "src"), "*.xaml", SearchOption.AllDirectories))
                .Select(p => { var x = new XmlDocument(); x.Load(p); return x.DocumentElement; })
                .Where(w => w.HasAttribute("x:Class")).ToDictionary(w => w.GetAttribute("x:Class").Split('.').Last());
            // Kod okna: plik .cs obok XAML z jego klasą częściową.
            var kody = widoki.ToDictionary(w => w.Key, w => Directory.GetFiles(Path.GetDirectoryName(new Uri(w.Value.BaseURI).LocalPath), "*.cs")
                .Select(File.ReadAllText).FirstOrDefault(k => Regex.IsMatch(k, @"partial class " + w.Key + @"\b")) ?? "");
            var modele = new Dictionary<Type, object>();
            var bledy = new List<string>();

            // Only the last dotted segment is compared. First throws if no type has that name.
            Type PoNazwie(string nazwa) => typy.First(t => t.Name == nazwa.Split('.').Last());
            // DataContext widoku: <Window.DataContext>, właściwość lokalizatora, przypisanie w kodzie okna albo widok, który go osadza.
            Type Kontekst(string klasa)
            {
                var okno = widoki[klasa];
                // Only the first property element ending in .DataContext is used, and its first
                // child is taken as the object.
                var obiekt = okno.ChildNodes.OfType<XmlElement>().FirstOrDefault(e => e.LocalName.EndsWith(".DataContext"))?.FirstChild as XmlElement;
                if (obiekt != null)
                    return typy.First(t => obiekt.NamespaceURI == "clr-namespace:" + t.Namespace + ";assembly=" + t.Assembly.GetName().Name && t.Name == obiekt.LocalName);
                var zLokalizatora = Regex.Match(okno.GetAttribute("DataContext"), @"^\{Binding (\w+), Source=\{StaticResource Locator\}\}$");
                if (zLokalizatora.Success)
                    return typy.First(t => t.FullName == lokalizator.GetProperty(zLokalizatora.Groups[1].Value).PropertyType.FullName);
                var przypisanie = Regex.Match(kody[klasa], @"DataContext\s*=\s*(\w+)\s*;");
                if (przypisanie.Success)
                    return PoNazwie(Regex.Match(kody[klasa], @"([\w.]+)\s+" + przypisanie.Groups[1].Value + @"\s*\)").Groups[1].Value);
                // An embedded view appears in another view's XML as a prefixed element with its
                // class name. The context of the view that embeds it is used, and a view nobody
                // embeds gets null.
                var osadzajacy = widoki.Keys.FirstOrDefault(k => Regex.IsMatch(widoki[k].OuterXml, "<\\w+:" + klasa + "\\b"));
                return osadzajacy == null ? null : Kontekst(osadzajacy);
            }

            void Sprawdz(string klasa, XmlElement e, Type kontekst)
            {
                // Templates and .DataContext elements set a different context, so their subtrees
                // are not checked against this view's type.
                if (e.LocalName.Contains("Template") || e.LocalName.EndsWith(".DataContext"))
                    return;
                // By operator precedence, the no-children condition applies only to MenuItem. Any
                // Button must have Command or Click.
                if ((e.LocalName == "Button" || e.LocalName == "MenuItem" && !e.ChildNodes.OfType<XmlElement>().Any()) && !e.HasAttribute("Command") && !e.HasAttribute("Click"))
                    bledy.Add(klasa + ": " + e.LocalName + " " + e.GetAttribute("x:Name") + " bez Command i Click");
                foreach (XmlAttribute a in e.Attributes)
                {
                    // For "{Binding Path=Items.Count, Mode=OneWay}" the parts are
                    // "Path=Items.Count" and "Mode=OneWay", and the path is "Items.Count". A value
                    // that is not a binding yields one empty part and a null path.
                    var czesci = Regex.Match(a.Value, @"^\{Binding\s*(.*)\}$").Groups[1].Value.Split(',').Select(c => c.Trim()).ToArray();
                    string sciezka = czesci.Select(c => c.StartsWith("Path=") ? c.Substring(5) : c).FirstOrDefault(c => c != "" && !c.Contains("="));
                    // The root's own DataContext binding is skipped because Kontekst has already
                    // resolved it.
                    if (!a.Value.StartsWith("{Binding") || sciezka == null || Niezadeklarowane.Contains(sciezka) || a.Name == "DataContext" && e == e.OwnerDocument.DocumentElement)
                        continue;
                    if (czesci.Contains("ElementName=_this"))
                    {
                        // A binding to _this is checked against public members declared in the
                        // code-behind, not against the view model.
                        if (!Regex.IsMatch(kody[klasa], @"public\s+[\w.<>]+\s+" + sciezka + @"\b"))
                            bledy.Add(klasa + ": " + sciezka + " bez publicznego członka w kodzie okna");
                        continue;
                    }
                    // Bindings with another explicit source are skipped, since their target type
                    // is unknown here.
                    if (czesci.Any(c => c.StartsWith("ElementName=") || c.StartsWith("Source=") || c.StartsWith("RelativeSource=")))
                        continue;
                    if (kontekst == null)
                    {
                        bledy.Add(klasa + ": {Binding " + sciezka + "} w widoku bez DataContext");
                        continue;
                    }
                    PropertyInfo w = null;
                    // Walks a dotted path one segment at a time. For "Kurier.Firma" it finds
                    // Kurier on the context type, then Firma on Kurier's property type. A missing
                    // segment is recorded, and the walk ends because w becomes null.
                    for (Type t = kontekst; t != null && sciezka != null; sciezka = sciezka.Contains('.') ? sciezka.Substring(sciezka.IndexOf('.') + 1) : null, t = w?.PropertyType)
                        if ((w = t.GetProperties().FirstOrDefault(p => p.Name == sciezka.Split('.')[0])) == null)
                            bledy.Add(klasa + ": {Binding " + sciezka + "} bez właściwości w " + t.Name);
                    // Polecenie nawigacji (NavigationCommand...) wykonuje akcję okna podaną jako CommandParameter.
                    if (a.Name == "Command" && w != null && !e.HasAttribute("CommandParameter"))
                    {
                        // One instance is created per context type and reused. The command's
                        // runtime type decides whether it is a navigation command.
                        if (!modele.ContainsKey(kontekst)) modele[kontekst] = Activator.CreateInstance(kontekst);
                        if (w.GetValue(modele[kontekst])?.GetType().Name.StartsWith("NavigationCommand") == true)
                            bledy.Add(klasa + ": " + w.Name + " bez CommandParameter z akcją okna");
                    }
                }
                foreach (XmlElement d in e.ChildNodes.OfType<XmlElement>())
                    Sprawdz(klasa, d, kontekst);
            }

            foreach (string klasa in widoki.Keys)
            {
                Type kontekst = Kontekst(klasa);
                // Kod okna, który rzutuje DataContext (na Loaded, w akcjach przycisków), potrzebuje modelu tego typu.
                foreach (Match m in Regex.Matches(kody[klasa], @"\(([\w.]+)\)\s*(?:this\.)?DataContext\b|DataContext\s+as\s+([\w.]+)"))
                {
                    string rzut = m.Groups[1].Success ? m.Groups[1].Value : m.Groups[2].Value;
                    // Apart from IDisposable, the named type must be assignable from the view's
                    // context, so a base type or an interface of it passes.
                    if (rzut != "IDisposable" && (kontekst == null || !PoNazwie(rzut).IsAssignableFrom(kontekst)))
                        bledy.Add(klasa + ": kod rzutuje DataContext na " + rzut + ", widok ma " + (kontekst?.Name ?? "żaden"));
                }
                Sprawdz(klasa, widoki[klasa], kontekst);
            }
            // Distinct lists a problem reported from several elements only once in the failure
            // message.
            Assert.True(bledy.Count == 0, string.Join(Environment.NewLine, bledy.Distinct()));
        }
    }
}
