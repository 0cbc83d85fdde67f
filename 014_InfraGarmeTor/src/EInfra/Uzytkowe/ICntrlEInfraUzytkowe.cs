namespace Infra.GarmeTor.EInfra.Uzytkowe
{
    /// <summary>
    /// Usługi e-usługi dostępne dla innych modułów przez IoC (rejestruje je RejestracjaInstancjiIoC).
    /// </summary>
    public interface ICntrlEInfraUzytkowe
    {
        /// <summary>Wysyła wiadomość e-mail do pracownika o podanym numerze ewidencyjnym.</summary>
        void KPWyslijEMail(int nrEwid, string temat, string tresc);
    }
}
