using Infra.GarmeTor.XKPSlowniki;

namespace Infra.GarmeTor.XKP.Kalendarze
{
    /// <summary>
    /// Kontroler ewidencji czasu pracy (kpnet.dll), któremu słownik kalendarzy zleca przeliczenie
    /// godzin nominalnych dni po zmianie okresu normy.
    /// </summary>
    public interface ICtrlKPEKP
    {
        void PrzeliczGodzNom_wg_KPKalenNorOkres(KPKalenNorOkres kpkalennorokres);
    }
}
