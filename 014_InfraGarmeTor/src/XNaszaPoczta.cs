using System.Reflection;

namespace Infra.GarmeTor
{
    /// <summary>
    /// Konto pocztowe firmy (wiersz XNaszaPoczta) pod nazwą, którą znają moduły (Faktura); w GarmeTor ten sam
    /// obiekt nosi nazwę MailAccount. Pobranie obiektu zwraca XNaszaPoczta.
    /// </summary>
    public class XNaszaPoczta : MailAccount
    {
        public XNaszaPoczta()
        {
        }

        private XNaszaPoczta(MailAccount k)
        {
            foreach (FieldInfo f in typeof(MailAccount).GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
                f.SetValue(this, f.GetValue(k));
        }

        /// <summary>Konto o identyfikatorze idPoczty albo null, gdy go nie ma.</summary>
        public static new XNaszaPoczta DajObiekt(int? idPoczty)
        {
            MailAccount k = MailAccount.DajObiekt(idPoczty);
            return k == null ? null : new XNaszaPoczta(k);
        }

        /// <summary>Konto z wiersza tabeli XNaszaPoczta.</summary>
        public static new XNaszaPoczta DataRow2XNaszaPoczta(System.Data.DataRow dr)
        {
            MailAccount k = MailAccount.DataRow2XNaszaPoczta(dr);
            return k == null ? null : new XNaszaPoczta(k);
        }
    }
}
