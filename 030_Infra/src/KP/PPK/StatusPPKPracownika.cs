using System;

namespace Infra.KP.PPK
{
    /// <summary>
    /// Stan PPK pracownika na dzień (wpis aktualny) i wg ostatniego wpisu (CntrlPPK.DajStatusPPK).
    /// </summary>
    public class StatusPPKPracownika
    {
        public int NrEwid;
        public DateTime? DataStatusu;
        public StatusPPKEnum StatusPPK;
        public bool CzyWyslane;
        public DateTime? OstDataStatusu;
        public StatusPPKEnum OstStatusPPK;
        public bool OstCzyWyslane;
    }
}
