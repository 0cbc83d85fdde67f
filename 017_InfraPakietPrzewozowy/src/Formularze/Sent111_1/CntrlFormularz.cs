using Infra.Bezpieczenstwo;

namespace Infra.PakietPrzewozowy.Formularze.Sent111_1
{
    /// <summary>Formularz SENT_111 w wersji 1: Aktualny stan zgłoszenia dla nadawcy.</summary>
    public class CntrlFormularz : CntrlFormularzSENT<SENT_111>
    {
        public CntrlFormularz(Uprawnienia upr)
            : base(upr, CntrlFormularze.KodFormularzaSENT_111, "Aktualny stan zgłoszenia dla nadawcy")
        {
        }
    }
}
