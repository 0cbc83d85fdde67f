/*
 * Creates the three ErrorProvider icons the first time each is read and caches it in a static
 * field, so every control shares the same instances.
 */
using System.Drawing;

namespace Infra.Formy
{
    /// <summary>
    /// Ikony ErrorProviderów kontrolek INFRA (16x16, z ikon systemowych): błąd, pole wymagane,
    /// informacja.
    /// </summary>
    internal static class IkonyBledow
    {
        private static Icon blad, wymagane, informacja;

        internal static Icon Blad
        {
            get { return blad ?? (blad = Male(SystemIcons.Error)); }
        }

        internal static Icon Wymagane
        {
            get { return wymagane ?? (wymagane = Male(SystemIcons.Exclamation)); }
        }

        internal static Icon Informacja
        {
            get { return informacja ?? (informacja = Male(SystemIcons.Information)); }
        }

        /// <summary>
        /// Returns a 16x16 copy of the system icon. If that constructor throws, the original
        /// full-size icon is used instead.
        /// </summary>
        private static Icon Male(Icon ikona)
        {
            try { return new Icon(ikona, 16, 16); }
            catch { return ikona; }
        }
    }
}
