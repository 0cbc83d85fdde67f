using Infra.Bezpieczenstwo;

namespace Infra.PakietPrzewozowy.Formularze.Sent112_1
{
    /// <summary>Formularz SENT_112 w wersji 1: Potwierdzenie uzupełnienia zgłoszenia przez przewoźnika.</summary>
    public class CntrlFormularz : CntrlFormularzSENT<SENT_112>
    {
        public CntrlFormularz(Uprawnienia upr)
            : base(upr, CntrlFormularze.KodFormularzaSENT_112, "Potwierdzenie uzupełnienia zgłoszenia przez przewoźnika")
        {
        }
    }
}
