using System.Windows.Forms;

namespace Infra.GarmeTor.XKP.XKOPEWOS
{
    /// <summary>
    /// What the personal data window (XKOPEWOS_PERSONAL) takes from its controller: the person
    /// (XKop) and its HR data (KPKop, null for registers without them), loading them, saving them to
    /// the database and then to the DataSets, and the person's identity documents.
    /// </summary>
    public interface ICtrlXKOPEWOS_PERSONAL : ICtrlOknoWybranaOsobaXKOP
    {
        ICtrlXKOPEWOS CtrlXKOPEWOS { get; }
        XKOP XKop { get; set; }
        KPKOP KPKop { get; set; }
        DSDokId dsDokId { get; set; }

        bool WczytanieDanychWybranejOsobyDataSet();
        bool ZapisanieDanychDoBazy();
        void ZapamietanieDanychDataSet();
    }
}
