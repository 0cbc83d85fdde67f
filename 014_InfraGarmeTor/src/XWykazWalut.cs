using System.Reflection;

namespace Infra.GarmeTor
{
    /// <summary>
    /// Waluta z wykazu walut (wiersz XWykazWalut) pod nazwą, którą znają moduły (Kasa, Faktura); w GarmeTor
    /// ten sam obiekt nosi nazwę CurrencyList. Pobranie obiektu zwraca XWykazWalut.
    /// </summary>
    public class XWykazWalut : CurrencyList
    {
        public XWykazWalut()
        {
        }

        internal XWykazWalut(CurrencyList w)
        {
            foreach (FieldInfo f in typeof(CurrencyList).GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
                f.SetValue(this, f.GetValue(w));
        }

        /// <summary>Waluta o symbolu syWaluty albo null, gdy jej nie ma.</summary>
        public static new XWykazWalut DajObiekt(string syWaluty)
        {
            CurrencyList w = CurrencyList.DajObiekt(syWaluty);
            return w == null ? null : new XWykazWalut(w);
        }
    }
}
