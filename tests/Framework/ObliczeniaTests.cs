/*
 * Covers Math2 rounding to a step and expression evaluation, and checks which of several named
 * object sources IoC resolves a type from.
 */
using System.Collections.Generic;
using Infra.Obliczenia;
using Infra.Testy;
using Infra.Testy.ZrodlaObiektow;
using Xunit;

namespace Infra.Tests.Framework
{
    public class Math2Tests
    {
        [Fact]
        public void Zaokraglanie_DoDokladnosci()
        {
            Assert.Equal(1.24m, Math2.ZaokraglijWGore(1.231m, 0.01m));
            Assert.Equal(1.23m, Math2.ZaokraglijWDol(1.239m, 0.01m));
            // 1.245 divided by the step 0.05 is 24.9 steps, which rounds to 25 steps, or 1.25.
            // Likewise 2.5 with step 1 gives 3, so a midpoint goes up.
            Assert.Equal(1.25m, Math2.ZaokraglijMat(1.245m, 0.05m));
            Assert.Equal(750.00m, Math2.ZaokraglijMat(1500m * (15m / 30m), 0.01m));
            Assert.Equal(3m, Math2.ZaokraglijMat(2.5m, 1m));
        }

        [Fact]
        public void ObliczWyrazenie_ZParametramiDajeDecimal()
        {
            var p = new Dictionary<string, object> { { "a", 10m }, { "b", 4 } };
            // Bracketed names are filled from the dictionary, and an int parameter mixes with
            // decimals: 10 / 4 gives 2.5. SprawdzWyrazenie reports an unbalanced expression as
            // false.
            Assert.Equal(2.5m, Math2.ObliczWyrazenie("[a] / [b]", p));
            Assert.True(Math2.SprawdzWyrazenie("[a] * ([b] + 1)", p));
            Assert.False(Math2.SprawdzWyrazenie("[a] * (", null));
            Assert.Equal(new System.DateTime(2024, 5, 1), Math2.Max(new System.DateTime(2024, 1, 1), new System.DateTime(2024, 5, 1)));
        }
    }

    public class IoCTests
    {
        public interface IUsluga { string Nazwa(); }
        private class A : IUsluga { public string Nazwa() { return "A"; } }
        private class B : IUsluga { public string Nazwa() { return "B"; } }

        [Fact]
        public void DajObiekt_ZNajnowszegoZrodla_IZastapienieNazwy()
        {
            var z1 = new TworzaceZrodloObiektow();
            z1.RejestrujTyp<IUsluga>(() => new A());
            IoC.DodajZrodloObiektow("testIoC1", z1);
            // Both IoC.DajObiekt and ServiceLocator.DajObiekt take the source added last. Once
            // every source is removed by name, resolving throws, so the test must clean up its
            // global registrations.
            Assert.Equal("A", IoC.DajObiekt<IUsluga>().Nazwa());

            var z2 = new TworzaceZrodloObiektow();
            z2.RejestrujTyp<IUsluga>(() => new B());
            IoC.DodajZrodloObiektow("testIoC2", z2);
            Assert.Equal("B", ServiceLocator.DajObiekt<IUsluga>().Nazwa());

            IoC.UsunZrodloObiektow("testIoC2");
            IoC.UsunZrodloObiektow("testIoC1");
            Assert.Throws<System.InvalidOperationException>(() => IoC.DajObiekt<IUsluga>());
        }
    }
}
