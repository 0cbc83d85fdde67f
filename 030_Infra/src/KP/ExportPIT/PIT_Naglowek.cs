/*
 * Holds header values for a PIT export as public string fields, each starting as an empty string
 * rather than null. There is no behaviour here: callers fill the fields and read them back
 * directly.
 */
using Infra.KP.Dziedzinowa;

namespace Infra.KP.ExportPIT
{
    class PIT_Naglowek
    {
        public string pNIP = "";
        public string pRok = "";
        public string pUS = "";
        public string pCel = "";
        public string pRodzajPlatn = "";
        public string pDanePl = "";
        public string pKraj = "";
        public string pWojew = "";
        public string pPowiat = "";
        public string pGmina = "";
        public string pUlica = "";
        public string pNrDom = "";
        public string pNrLokal = "";
        public string pMiasto = "";
        public string pKodPoczt = "";
        public string pPoczta = "";
        public string pNazwaS = "";

    }
}
