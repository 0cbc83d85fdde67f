using System.Windows;
using Infra.Events;

namespace Infra.Automaty
{
    /// <summary>Wynik okna pokazany nad oknem WPF: e.Pokaz(this).</summary>
    public static class KomunikatyOkna
    {
        public static MessageBoxResult Pokaz(this DMFormResultEventArgs e, Window owner)
        {
            return Komunikaty.PokazKomunikat(e, owner);
        }
    }
}
