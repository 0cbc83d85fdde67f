namespace Infra.GarmeTor.XKP
{
    using System.Windows.Forms;

    /// <summary>
    /// Otwarcie okna edycji z okna wywołującego (null, gdy nie ma okna).
    /// </summary>
    public delegate void OtwarcieOknaDoEdycjiDelegate(Form oknowywolania);
}
