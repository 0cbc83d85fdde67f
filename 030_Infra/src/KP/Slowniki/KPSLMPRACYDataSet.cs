using System.Data;
using Infra.GarmeTor.XKPSlowniki;
using Budowa = Infra.GarmeTor.XKP.Pomocnicze.XKPTreeNodeCollectionBuilder.MiejscaPracy;

namespace Infra.KP.Slowniki
{
    /// <summary>
    /// Dane słownika miejsc pracy (KPSlMPracy): miejsca pracy z ich znacznikami, zakłady i komórki
    /// organizacyjne, z których znaczniki biorą wartości; drzewo okna buduje się z miejsc i znaczników.
    /// </summary>
    public partial class KPSLMPRACYDataSet : Budowa.IMiejscaPracyZnacznikiDataSet
    {
        Budowa.IMiejscaPracyDataTable Budowa.IMiejscaPracyZnacznikiDataSet.RefMiejscaPracy { get { return MiejscaPracy; } }
        DataRelation Budowa.IMiejscaPracyZnacznikiDataSet.RelationMiejscaPracyZnaczniki { get { return Relations["MiejscaPracy_Znaczniki"]; } }

        public partial class MiejscaPracyDataTable : Budowa.IMiejscaPracyDataTable
        {
            public void AktualizujRekord(KPSlMPracy kpsl) { WierszeSlownika.Aktualizuj(this, kpsl); }
        }
        public partial class MiejscaPracyRow : Budowa.IMiejscaPracyRow { }
        public partial class ZnacznikiDataTable : Budowa.IZnacznikiDataTable { }
        public partial class ZnacznikiRow : Budowa.IZnacznikiRow { }
    }
}
