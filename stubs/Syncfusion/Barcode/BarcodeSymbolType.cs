// Stand-in for Syncfusion.Windows.Forms.Barcode.BarcodeSymbolType: the symbologies SfBarcode draws.
namespace Syncfusion.Windows.Forms.Barcode
{
    public enum BarcodeSymbolType
    {
        Code128
    }
}
