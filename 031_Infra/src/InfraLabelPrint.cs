using System;
using System.Drawing.Printing;
using System.Runtime.InteropServices;
using System.Text;

namespace Infra
{
    /// <summary>
    /// Wydruk etykiet na drukarce etykiet (np. "CITIZEN", w emulacji Datamax DPL): LabelPrinterStart szuka wśród
    /// zainstalowanych drukarek tej, której nazwa zawiera podany model, i zaczyna etykietę; QRCode i DrawTextPtrFont
    /// dopisują pola (kod QR, tekst czcionką drukarki); Drukuj(ilosc) zamyka etykietę z liczbą kopii i wysyła ją do
    /// drukarki bez sterownika (winspool, dane surowe), po czym zaczyna następną.
    /// </summary>
    public class InfraLabelPrint
    {
        private readonly string model;
        private string drukarka;
        private StringBuilder etykieta = new StringBuilder();
        private const char STX = (char)2;

        public InfraLabelPrint(string pModel)
        {
            model = pModel;
        }

        /// <summary>Znajduje drukarkę etykiet modelu; false, gdy żadna zainstalowana drukarka go nie nosi.</summary>
        public bool LabelPrinterStart()
        {
            drukarka = null;
            foreach (string nazwa in PrinterSettings.InstalledPrinters)
            {
                if (nazwa.IndexOf(model, StringComparison.OrdinalIgnoreCase) >= 0)
                {
                    drukarka = nazwa;
                    break;
                }
            }
            if (drukarka == null)
                return false;
            NowaEtykieta();
            return true;
        }

        private void NowaEtykieta()
        {
            etykieta.Clear();
            etykieta.Append(STX).Append("L\r\n").Append("m\r\n").Append("D11\r\n");
        }

        /// <summary>
        /// Kod QR z danymi: (dane, wysokość pola, obrót 1-4, wielkość modułu, kolumna, wiersz), położenie w milimetrach.
        /// </summary>
        public void QRCode(string dane, int wysokosc, int obrot, int modul, int kolumna, int wiersz)
        {
            etykieta.Append(obrot).Append("W1D").Append(modul).Append(modul).Append(wysokosc.ToString("000"))
                .Append(Pozycja(wiersz)).Append(Pozycja(kolumna))
                .Append("MA,").Append(dane).Append("\r\n");
        }

        /// <summary>
        /// Tekst czcionką drukarki: (tekst, czcionka, obrót 1-4, mnożnik szerokości, mnożnik wysokości, wielkość
        /// w punktach, kolumna, wiersz) w milimetrach.
        /// </summary>
        public void DrawTextPtrFont(string tekst, int czcionka, int obrot, int mnoznikSzer, int mnoznikWys, int wielkosc, int kolumna, int wiersz)
        {
            etykieta.Append(obrot).Append(czcionka).Append(mnoznikSzer).Append(mnoznikWys)
                .Append("A").Append(wielkosc.ToString("00"))
                .Append(Pozycja(wiersz)).Append(Pozycja(kolumna))
                .Append(tekst).Append("\r\n");
        }

        /// <summary>Pozycja w dziesiątych częściach milimetra (tryb metryczny "m" etykiety).</summary>
        private static string Pozycja(int mm)
        {
            return (mm * 10).ToString("0000");
        }

        /// <summary>Drukuje etykietę w podanej liczbie kopii (0 - nic) i zaczyna następną.</summary>
        public void Drukuj(int ilosc)
        {
            if (ilosc > 0)
            {
                etykieta.Append("Q").Append(ilosc.ToString("0000")).Append("\r\n").Append("E\r\n");
                WyslijSurowe(drukarka, Encoding.GetEncoding(1250).GetBytes(etykieta.ToString()));
            }
            NowaEtykieta();
        }

        #region winspool
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        private class DOCINFO
        {
            public string pDocName;
            public string pOutputFile;
            public string pDataType;
        }

        [DllImport("winspool.drv", EntryPoint = "OpenPrinterW", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern bool OpenPrinter(string szPrinter, out IntPtr hPrinter, IntPtr pd);
        [DllImport("winspool.drv", SetLastError = true)]
        private static extern bool ClosePrinter(IntPtr hPrinter);
        [DllImport("winspool.drv", EntryPoint = "StartDocPrinterW", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern bool StartDocPrinter(IntPtr hPrinter, int level, [In] DOCINFO di);
        [DllImport("winspool.drv", SetLastError = true)]
        private static extern bool EndDocPrinter(IntPtr hPrinter);
        [DllImport("winspool.drv", SetLastError = true)]
        private static extern bool StartPagePrinter(IntPtr hPrinter);
        [DllImport("winspool.drv", SetLastError = true)]
        private static extern bool EndPagePrinter(IntPtr hPrinter);
        [DllImport("winspool.drv", SetLastError = true)]
        private static extern bool WritePrinter(IntPtr hPrinter, byte[] pBytes, int dwCount, out int dwWritten);

        private static void WyslijSurowe(string nazwaDrukarki, byte[] dane)
        {
            IntPtr h;
            if (!OpenPrinter(nazwaDrukarki, out h, IntPtr.Zero))
                throw new InvalidOperationException("Nie można otworzyć drukarki " + nazwaDrukarki);
            try
            {
                StartDocPrinter(h, 1, new DOCINFO { pDocName = "Etykieta", pDataType = "RAW" });
                StartPagePrinter(h);
                int zapisano;
                WritePrinter(h, dane, dane.Length, out zapisano);
                EndPagePrinter(h);
                EndDocPrinter(h);
            }
            finally
            {
                ClosePrinter(h);
            }
        }
        #endregion winspool
    }
}
