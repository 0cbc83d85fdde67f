// Stand-in for Syncfusion.Windows.Forms.Barcode.BarcodeTextAlignment: where SfBarcode writes its text.
namespace Syncfusion.Windows.Forms.Barcode
{
    public enum BarcodeTextAlignment
    {
        Left,
        Center,
        Right
    }
}
