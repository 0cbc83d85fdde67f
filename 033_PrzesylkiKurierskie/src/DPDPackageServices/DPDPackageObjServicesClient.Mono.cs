namespace DPDPackageServices
{
    /// <summary>
    /// Pod Mono kanał klienta to PrzesylkiKurierskie.Integracje.KanalSoapMono (klient WCF Mono nie obsługuje operacji *Async).
    /// </summary>
    public partial class DPDPackageObjServicesClient
    {
        protected override DPDPackageObjServices CreateChannel()
        {
            if (!PrzesylkiKurierskie.Integracje.KanalSoapMono<DPDPackageObjServices>.Potrzebny)
                return base.CreateChannel();
            return PrzesylkiKurierskie.Integracje.KanalSoapMono<DPDPackageObjServices>.Utworz(Endpoint.Address.Uri);
        }
    }
}
