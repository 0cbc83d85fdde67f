namespace Infra.GarmeTor.XKP
{
    using System.Windows.Forms;

    /// <summary>
    /// Kontrolka okna wywoływanego pozycją kolekcji wywołań okien.
    /// </summary>
    public interface IWywolanieOknaElementemKolekcji
    {
        string IDElementKolekcji { get; }
        string OPISMENUElementKolekcji { get; }
        void OtwarcieOknaDoEdycji(Form oknowywolania);
    }
}
