using System.Windows.Forms;

namespace Infra.GarmeTor.XKP.XKOPEWOS
{
    /// <summary>
    /// The bank account tab's controller (CtrlXKOPEWOS_KONTAB) as its list window XKOPEWOS_KONTAB and
    /// its entry window XKOPEWOS_KONTAB_Dopisz call it.
    /// </summary>
    public interface ICtrlXKOPEWOS_KONTAB : ICtrlOknoWybranaOsobaXKOP
    {
        ICtrlXKOPEWOS CtrlXKOPEWOS { get; }
        XKOP XKop { get; }
        XKOPBank XKopBank { get; set; }

        void WywolanieKPEWOS_KONTAB_Dopisz(Form oknowywolujace, bool modyfikacjakonta);
        bool WywolanieKPEWOS_KONTAB_Usun(Form oknowywolujace);
        void ZapamietanieDanychDataSet(string rachunek_wart_pocz);
        bool ZapisanieDanychDoBazy(string rachunek_wart_pocz);
        bool PrzenumerPriorytetXKOPEWOSDataSet(XKOPBank xkopbank);
    }
}
