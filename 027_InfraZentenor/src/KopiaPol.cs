namespace Infra.Zentenor
{
    /// <summary>
    /// Kopia publicznych pól obiektu słownika. Okna edycji zapisują nowe wartości w obiekcie
    /// wywołującego; gdy zapis się nie powiedzie, oddają mu nią poprzednie wartości.
    /// </summary>
    internal static class KopiaPol
    {
        internal static T Kopia<T>(T z) where T : new()
        {
            T kopia = new T();
            Przepisz(z, kopia);
            return kopia;
        }

        internal static void Przepisz<T>(T z, T na)
        {
            foreach (var pole in typeof(T).GetFields())
                if (!pole.IsStatic)
                    pole.SetValue(na, pole.GetValue(z));
        }
    }
}
