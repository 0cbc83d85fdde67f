using Infra.Testy.ZrodlaObiektow;

namespace Infra.Testy
{
    /// <summary>Druga nazwa lokalizatora usług używana przez część modułów; ten sam rejestr co IoC.</summary>
    public static class ServiceLocator
    {
        public static void DodajZrodloObiektow(string nazwa, IZrodloObiektow zrodlo)
        {
            IoC.DodajZrodloObiektow(nazwa, zrodlo);
        }

        public static T DajObiekt<T>()
        {
            return IoC.DajObiekt<T>();
        }
    }
}
