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
    /// <summary>
    /// Pliki menu części: każda funkcja to metoda z InfraExecutable (ten sam system i tytuł) klasy z DajUchwyt w module węzła
    /// (funkcja innego modułu w pliku części, której system podaje atrybut: jednostki miary GarmeTor.dll w Melvonia.xml i Czynsze.xml).
    /// </summary>
    public class MenuTests
    {
        [Theory]
        [InlineData("002_InfraNEM/Melvonia.xml", 9, 9)]
        [InlineData("003_InfraLabels/Infra.Labels.xml", 2, 2)]
        [InlineData("014_InfraGarmeTor/GarmeTor.xml", 71, 71)]
        [InlineData("011_CRM/CRM.xml", 18, 18)]
        [InlineData("025_InfraCzynsze/Czynsze.xml", 23, 23)]
        public void FunkcjeMenu_MetodyZadanWKlasachModulu(string menu, int funkcji, int zbudowanych)
        {
            TreeView drzewo = new TreeView();
            new Xml2TreeView(System.Text.Encoding.UTF8, typeof(global::Infra.MethodInfoClass)).ReadXML(Path.Combine(BazaTestowa.Repo, menu), drzewo);
            List<global::Infra.MethodInfoClass> liscie = drzewo.Nodes.Cast<TreeNode>().SelectMany(g => g.Nodes.Cast<TreeNode>()).Select(n => (global::Infra.MethodInfoClass)n.Tag).ToList();
            string folder = Path.GetDirectoryName(typeof(Infra.GarmeTor.CntrlXSlWoj).Assembly.Location);

            Assert.Equal(funkcji, liscie.Count);
            // Klasy, których pliki jeszcze się nie kompilują (Compile Remove w pliku projektu), są pomijane.
            List<Type> klasy = liscie.Select(f => Assembly.LoadFrom(Path.Combine(folder, f.Assembly)).GetType(f.ClassName)).ToList();
            Assert.True(klasy.Count(k => k != null) >= zbudowanych);
            foreach (global::Infra.MethodInfoClass f in liscie)
            {
                Type klasa = Assembly.LoadFrom(Path.Combine(folder, f.Assembly)).GetType(f.ClassName);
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
