/*
 * Holds one factory per type and calls it on every DajObiekt, so each request gets whatever that
 * factory returns. IoC first asks CzyObslugujeTyp, then DajObiekt.
 */
using System;
using System.Collections.Generic;

namespace Infra.Testy.ZrodlaObiektow
{
    /// <summary>
    /// Źródło tworzące obiekty przy każdym żądaniu z zarejestrowanych fabryk.
    /// Ponowna rejestracja tego samego typu zastępuje poprzednią fabrykę.
    /// </summary>
    public class TworzaceZrodloObiektow : IZrodloObiektow
    {
        private readonly Dictionary<Type, Func<object>> fabryki = new Dictionary<Type, Func<object>>();

        public void RejestrujTyp<T>(Func<T> fabryka)
        {
            if (fabryka == null)
                throw new ArgumentNullException("fabryka");
            // The lambda turns Func<T> into Func<object>. The indexer replaces an earlier factory
            // for the same T instead of throwing.
            lock (fabryki)
                fabryki[typeof(T)] = () => fabryka();
        }

        public bool CzyObslugujeTyp(Type typ)
        {
            lock (fabryki)
                return fabryki.ContainsKey(typ);
        }

        public object DajObiekt(Type typ)
        {
            Func<object> fabryka;
            lock (fabryki)
            {
                if (!fabryki.TryGetValue(typ, out fabryka))
                    throw new InvalidOperationException("Typ " + typ.FullName + " nie jest zarejestrowany w źródle obiektów.");
            }
            // The factory runs after the lock is released, so a slow factory does not block other
            // threads that register or look up types.
            return fabryka();
        }
    }
}
