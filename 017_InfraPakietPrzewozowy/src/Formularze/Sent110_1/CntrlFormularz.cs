using Infra.Bezpieczenstwo;

namespace Infra.PakietPrzewozowy.Formularze.Sent110_1
{
    /// <summary>Formularz SENT_110 w wersji 1: Potwierdzenie przyjęcia zgłoszenia: numer SENT i klucze.</summary>
    public class CntrlFormularz : CntrlFormularzSENT<SENT_110>
    {
        public CntrlFormularz(Uprawnienia upr)
            : base(upr, CntrlFormularze.KodFormularzaSENT_110, "Potwierdzenie przyjęcia zgłoszenia: numer SENT i klucze")
        {
        }
    }
}
