// Stand-in for the fiscal printer driver InfraDF (a device on a serial port, not on these machines).
// It opens the port the register's DFPARCOM names: with no printer there, the VAT rate list is empty,
// which the invoice window reads as "no printer answered". A receipt is written as text lines to
// paragony.txt in the temp folder and numbered in turn.
using System;
using System.IO;
using System.IO.Ports;
using System.Windows.Forms;

namespace Infra
{
    public class InfraDF
    {
        private readonly string typ;
        private readonly SerialPort port;
        private static int nrParagonu;

        public InfraDF(string pTyp, string pPort, int pSzybkosc, int pBityDanych, Handshake pHandshake, Parity pParity,
            StopBits pStopBits, int pTimeout, IWin32Window pOkno)
        {
            typ = pTyp;
            port = new SerialPort(pPort, pSzybkosc, pParity, pBityDanych, pStopBits) { Handshake = pHandshake, ReadTimeout = pTimeout, WriteTimeout = pTimeout };
        }

        // stawki VAT zaprogramowane w drukarce; pusta tablica, gdy drukarka nie odpowiada
        public decimal[] DajStawkiVAT(bool pPokazBlad)
        {
            try
            {
                port.Open();
                port.Close();
            }
            catch (Exception)
            {
                return new decimal[0];
            }
            return new decimal[] { 23m, 8m, 5m, 0m };
        }

        // paragon: pozycje (nazwa, stawka, cena, wartość, ilość, jednostka), forma zapłaty, NIP nabywcy; zwraca numer paragonu
        public string PiszParagon(string[] pNazwy, decimal[] pStawki, decimal[] pCeny, decimal[] pWartosci, decimal[] pIlosci,
            string[] pJednostki, string pZaplata, string pNip)
        {
            int nr = System.Threading.Interlocked.Increment(ref nrParagonu);
            using (StreamWriter sw = File.AppendText(Path.Combine(Path.GetTempPath(), "paragony.txt")))
            {
                sw.WriteLine("Paragon " + nr + " (" + typ + ") NIP " + pNip + " zapłata " + pZaplata);
                for (int i = 0; i < pNazwy.Length; i++)
                    sw.WriteLine(pNazwy[i] + "\t" + pIlosci[i] + " " + pJednostki[i] + "\t" + pCeny[i] + "\t" + pWartosci[i] + "\t" + pStawki[i] + "%");
            }
            return nr.ToString();
        }
    }
}
