using System;
using System.Windows.Forms;

namespace Infra.KP.Kadry.KPZATR
{
    /// <summary>
    /// Okno, z którego otwiera się okno składnika wynagrodzenia (KPZATR_ANGAZ_SKLADNIK): jego prawa operatora, dzień
    /// bazowy (dzień zmiany warunków) i samo okno jako właściciel okna dialogowego.
    /// </summary>
    public interface IOknoWywolujace
    {
        Form OknoWywolujace { get; }
        Infra.Bezpieczenstwo.Uprawnienia Uprawnienia { get; }
        DateTime DataBazowa { get; }
    }
}
