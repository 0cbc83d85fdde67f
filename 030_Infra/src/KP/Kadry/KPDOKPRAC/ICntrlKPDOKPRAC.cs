/*
 * Controller contract for KPDokPrac documents: creating one from person, contract and document
 * data, printing, previewing and accepting; preview and acceptance each take a document and return
 * one.
 */
using System;
using System.Windows.Forms;

namespace Infra.KP.Kadry.KPDOKPRAC
{
    public interface ICntrlKPDOKPRAC
    {
        KPDokPrac TworzNowyDokument(int nrEwid, string typUmowy, string nrUmowy, string typDok, DateTime dataDok, string sySlow, string wzorDok, string symbolDziennika, bool drukowac, bool podglad, bool tylkoOdczyt, string nazwaDrukarki, IWin32Window oknoRodzica);

        void DrukujDokument(string typDok, string kategoria, string nazwaDok, string nazwaDrukarki);

        KPDokPrac Podglad(KPDokPrac ent, IWin32Window oknoRodzica);

        KPDokPrac Akceptacja(KPDokPrac ent);
    }
}
