using System.ServiceModel;

namespace Infra.WalutownikWS
{
    /// <summary>Kontrakt usługi kursów walut (Walutownik).</summary>
    [ServiceContract(Namespace = "http://tempuri.org/", ConfigurationName = "WalutownikWS.IWalutownikWS")]
    public interface IWalutownikWS
    {
        /// <summary>true, gdy usługa odpowiada.</summary>
        [OperationContract]
        bool Test();
    }

    /// <summary>
    /// Klient WCF usługi kursów walut; punkt końcowy "WalutownikWS.IWalutownikWS" podaje
    /// konfiguracja aplikacji (system.serviceModel/client).
    /// </summary>
    public class WalutownikWSClient : ClientBase<IWalutownikWS>, IWalutownikWS
    {
        public bool Test()
        {
            return Channel.Test();
        }
    }
}
