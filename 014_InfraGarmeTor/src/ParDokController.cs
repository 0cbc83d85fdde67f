/*
 * Serves the MELVONIA application with document-parameter data under a given set of permissions.
 * GetDataMELVONIA refills the XParDok table of a caller's dataset for one period, and
 * WyszukajParDokMELVONIA opens FrmXParDok to obtain a DocumentParameter. The permissions are fixed
 * at construction and passed on to the form.
 */
using System.Windows.Forms;

using Infra.Bazy;
using Infra.Bezpieczenstwo;

namespace Infra.GarmeTor
{
    /// <summary>
    /// Kontroler ParDok
    /// </summary>
    public class ParDokController
    {
        public const string SyOperPRZMAG = "PRZMAG";
        public const string SyOperPRZFIL = "PRZFIL";
        public const string SyOperPRZSTO = "PRZSTO";
        public const string SyOperPRODUK = "PRODUK";
        public const string SyOperZUZWYP = "ZUZWYP";
        public const string SyOperZUZWEW = "ZUZWEW";
        public const string SyOperZUZBHP = "ZUZBHP";

        private Uprawnienia upr;

        public ParDokController(Uprawnienia upr)
        {
            this.upr = upr;
        }

        /// <summary>
        /// Builds a new controller on every call; no instance is cached or shared.
        /// </summary>
        public static ParDokController DajUchwyt(Uprawnienia upr)
        {
            return new ParDokController(upr);
        }

        //--Od tej pory metody służące do zadań aplikacji MELVONIA
        internal DSXParDok GetDataMELVONIA(DSXParDok ds, int okresO)
        {
            // Clearing first means the table holds only the rows DocumentParameter loads for
            // okresO; the caller's dataset object is filled and returned.
            ds.XParDok.Clear();
            DocumentParameter.DajWszystkoDlaMELVONIAOkresO(ds, okresO);
            return ds;
        }

        /// <summary>
        /// Odpowiedź na pytanie aplikacji MELVONIA o wyszukanie parametru dokumentu
        /// </summary>
        public DocumentParameter WyszukajParDokMELVONIA(IWin32Window oknoRodzica)
        {
            // The form gets this controller and the firm period from CntrlXOkresy.okresFirmy.
            FrmXParDok f = new FrmXParDok(upr, this, CntrlXOkresy.okresFirmy);
            return f.WyszukajDlaMELVONIA(oknoRodzica);
        }
    }
}
