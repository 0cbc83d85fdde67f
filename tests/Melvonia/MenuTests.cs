using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Infra.Formy;
using Infra.Tests.Bazy;
using Infra.Xml;
using Xunit;

namespace Infra.Tests.Melvonia
{
    /// <summary>Menu Melvonia.xml i Infra.Labels.xml: każda funkcja to metoda z InfraExecutable (ten sam system i tytuł) klasy z DajUchwyt.</summary>
    public class MenuTests
    {
        [Theory]
        [InlineData("002_InfraNEM/Melvonia.xml", "Melvonia.dll", 8, 8)]
        [InlineData("003_InfraLabels/Infra.Labels.xml", "Infra.Labels.dll", 1, 1)]
        [InlineData("014_InfraGarmeTor/GarmeTor.xml", "GarmeTor.dll", 59, 59)]
        public void FunkcjeMenu_MetodyZadanWKlasachModulu(string menu, string dll, int funkcji, int zbudowanych)
        {
            TreeView drzewo = new TreeView();
            new Xml2TreeView(System.Text.Encoding.UTF8, typeof(global::Infra.MethodInfoClass)).ReadXML(Path.Combine(BazaTestowa.Repo, menu), drzewo);
            List<global::Infra.MethodInfoClass> liscie = drzewo.Nodes.Cast<TreeNode>().SelectMany(g => g.Nodes.Cast<TreeNode>()).Select(n => (global::Infra.MethodInfoClass)n.Tag).ToList();
            Assembly modul = dll == "Melvonia.dll" ? typeof(Infra.NEM.EMMagDok).Assembly
                : dll == "GarmeTor.dll" ? typeof(Infra.GarmeTor.CntrlXSlWoj).Assembly : typeof(Infra.Labels.LabelFunctionsController).Assembly;

            Assert.Equal(funkcji, liscie.Count);
            Assert.All(liscie, f => Assert.Equal(dll, f.Assembly));
            // Klasy, których pliki jeszcze się nie kompilują (Compile Remove w pliku projektu), są pomijane.
            List<Type> klasy = liscie.Select(f => modul.GetType(f.ClassName)).ToList();
            Assert.True(klasy.Count(k => k != null) >= zbudowanych);
            foreach (global::Infra.MethodInfoClass f in liscie)
            {
                Type klasa = modul.GetType(f.ClassName);
                if (klasa == null)
                    continue;
                Assert.NotNull(klasa.GetMethod("DajUchwyt", new[] { typeof(Infra.Bezpieczenstwo.Uprawnienia) }));
                InfraExecutable ie = (InfraExecutable)klasa.GetMethod(f.Method, new Type[0]).GetCustomAttributes(typeof(InfraExecutable), false).Single();
                Assert.Equal(ie.system, f.System);
                Assert.Equal(ie.opis, f.Description);
            }
        }
    }
}
