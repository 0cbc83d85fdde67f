/*
 * Plain data holder for the result of building exchange files: the RodzajPlikuEnum kind, the file
 * names, a created flag, the export number and date, the format and the messages.
 */
using System;

namespace Infra.KP.PPK.PlikiWymiany
{
    public class WynikiKonstrukcjiPlikow
    {
        public RodzajPlikuEnum RodzajPlikow { get; set; }

        public string[] NazwaPlikow { get; set; }

        public bool CzyUtworzono { get; set; }

        public int NrEksportu { get; set; }

        public DateTime DataEksportu { get; set; }

        public string FormatPliku { get; set; }

        public string[] BledyIUwagiKonstrukcji { get; set; }
    }
}
