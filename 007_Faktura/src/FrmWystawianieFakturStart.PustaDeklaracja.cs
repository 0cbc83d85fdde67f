namespace Faktura
{
    using Infra.Bezpieczenstwo;
    using Infra.Czesci;
    using Infra.Formy;
    using Infra.NFK;
    using Infra.NFK.Znaczniki;
    using Infra.NFK.Znaczniki.DataSets;
    using Infra.Standardy;
    using Infra.GarmeTor;
    using Infra.XOkresy;
    using System.Windows.Forms;

    public partial class FrmWystawianieFakturStart : Form
    {
    }
}
