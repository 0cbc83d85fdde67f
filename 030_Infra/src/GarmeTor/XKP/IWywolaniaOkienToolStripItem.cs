namespace Infra.GarmeTor.XKP
{
    using System.Windows.Forms;

    /// <summary>
    /// Pozycja paska/menu z podpozycjami z kolekcji wywołań okien.
    /// </summary>
    public interface IWywolaniaOkienToolStripItem
    {
        ToolStripItem ZestawToolStripItem { get; }
        void InicjowanieObiektu(IWywolaniaOkienKolekcja wywolanieokien);
    }
}
