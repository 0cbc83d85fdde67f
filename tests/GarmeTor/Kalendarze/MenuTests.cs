/*
 * Checks that the menu leaves in GarmeTor.xml for calendars, holidays and seniority point at real
 * code. The ClassName attribute must resolve to a type in the assembly of CtrlKPSlStaz, and its
 * static DajUchwyt must return an instance of that type. The named parameterless method must carry
 * an InfraExecutable attribute whose system matches the leaf's System attribute.
 */
using System;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Xml;
using Infra.Bezpieczenstwo;
using Infra.GarmeTor.XKPSlowniki;
using Infra.Tests.Bazy;
using Xunit;

namespace Infra.Tests.GarmeTor.Kalendarze
{
    /// <summary>Liście menu GarmeTor.xml kalendarzy, świąt i stażu wywoływane jak w MethodInvoker (bez otwierania okna).</summary>
    public class MenuTests
    {
        [Theory]
        [InlineData("WywolanieKPSlKalendarzePelnaObsluga")]
        [InlineData("WywolanieSlXSwietaPelnaObsluga")]
        [InlineData("WywolanieSlownikPelnaObsluga")]
        public void LiscMenuDajeUchwytIMetodeZSystememLiscia(string metoda)
        {
            Uprawnienia upr = StazTests.Przygotuj();
            XmlDocument menu = new XmlDocument();
            menu.Load(Path.Combine(BazaTestowa.Repo, "014_InfraGarmeTor", "GarmeTor.xml"));
            // The XPath selects the first Node whose Method attribute equals the theory argument.
            XmlElement lisc = (XmlElement)menu.SelectSingleNode("//Node[@Method='" + metoda + "']");

            // Passing true makes GetType throw when the class name does not resolve, which fails
            // the test.
            Type typ = typeof(CtrlKPSlStaz).Assembly.GetType(lisc.GetAttribute("ClassName"), true);
            object uchwyt = typ.GetMethod("DajUchwyt").Invoke(null, BindingFlags.InvokeMethod, null, new object[] { upr }, CultureInfo.CurrentUICulture);
            Assert.IsType(typ, uchwyt);
            // The empty Type array selects the overload that takes no parameters.
            MethodInfo m = typ.GetMethod(metoda, new Type[] { });
            Assert.Equal(lisc.GetAttribute("System"), ((Infra.Formy.InfraExecutable)m.GetCustomAttributes(typeof(Infra.Formy.InfraExecutable), false)[0]).system);
        }
    }
}
