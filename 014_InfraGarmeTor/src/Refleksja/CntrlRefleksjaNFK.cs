namespace Infra.GarmeTor.Refleksja {
    using System;
    using System.Linq;
    using System.Reflection;
    using Infra.Standardy;
    using Infra.Bezpieczenstwo;
    
    /// <summary>
    /// Udostępnia funkcjonalności klasy CntrlRefleksjaNFK znajdującej się w bibliotece GarmeTor
    /// i pozwalającej korzystać z NFK.dll bez wymaganej referencji.
    /// </summary>
    public class CntrlRefleksjaNFK {
        Uprawnienia upr;

        public CntrlRefleksjaNFK(Infra.Bezpieczenstwo.Uprawnienia upr) {
            this.upr = upr;
        }

        /// <summary>
        /// Wysyła dane z KTH
        /// </summary>
        public void WyslijPobierzFaktKth(IRaportPostepu reporter) {
            try {
                WywolajMetode("Infra.NFK.EInfra.CntrlEInfra", "WyslijPobierzFaktKth", reporter);
            } catch(TargetInvocationException ex) {
                // Rethrows the exception raised inside the dynamically invoked method so callers
                // see that error rather than the reflection wrapper; the original stack trace is
                // replaced.
                throw ex.InnerException;
            }
        }

        /// <param name="klasa">Z przestrzenią nazw.</param>
        private void WywolajMetode(string klasa, string nazwaMetody, params object[] parametry) {
            // The module is resolved from the application base directory each call; a missing file
            // or class throws here.
            Type type = Assembly.LoadFile(AppDomain.CurrentDomain.BaseDirectory + "nfk.dll").GetType(klasa);
            ConstructorInfo konstruktor = type.GetConstructor(new Type[] { typeof(Uprawnienia) });
            MethodInfo metoda = type.GetMethod(nazwaMetody,
                parametry.Select(p => p.GetType()).ToArray());
            object instancja = konstruktor.Invoke(new object[] { upr });
            metoda.Invoke(instancja, parametry);
        }
    }
}
