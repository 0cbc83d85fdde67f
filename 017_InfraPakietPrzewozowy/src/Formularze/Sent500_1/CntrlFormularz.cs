using Infra.Bezpieczenstwo;

namespace Infra.PakietPrzewozowy.Formularze.Sent500_1
{
    /// <summary>Formularz SENT_500 w wersji 1: Komunikat o błędzie albo wyniku przetworzenia dokumentu.</summary>
    public class CntrlFormularz : CntrlFormularzSENT<SENT_500>
    {
        public CntrlFormularz(Uprawnienia upr)
            : base(upr, CntrlFormularze.KodFormularzaSENT_500, "Komunikat o błędzie albo wyniku przetworzenia dokumentu")
        {
        }
    }
}
