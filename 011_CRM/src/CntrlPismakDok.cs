/*
 * Sets up the document-template environment and prints a template-based document for one XSlKth
 * record. The constructor fixes the period okresO for today. Each setup method reads the
 * "10ConStr" global parameter for that period and stops with an error message when it is missing.
 * DrukujDokument needs wzorzec to be set beforehand.
 */
using System;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra.GarmeTor;
using SyvaTia;
using Infra.Formy;
using Infra.Standardy;

namespace CRM
{
    [InfraExecutable("Infra", "Pismak")]
    class CntrlPismakDok
    {
        public bool wyborDrukarki = true;
        public Uprawnienia upr;
        int okresO;
        public string kategoria = "INFRA";
        public string typ = "PISMAK";
        public string wzorzec = "";

        public CntrlPismakDok(Uprawnienia upr)
        {
            this.upr = upr;
            // The period is fixed once here, so an instance kept past a period boundary still
            // reads the earlier period's parameters.
            Infra.GarmeTor.XOkresy okres = Infra.GarmeTor.XOkresy.DajOkresDlaDaty(System.DateTime.Today, true);
            okresO = okres.okresO;
        }

        public static CntrlPismakDok DajUchwyt(Uprawnienia upr)
        {
            return new CntrlPismakDok(upr);
        }

        [InfraExecutable("Infra", "Pismak: Definicje wzorców dokumentów")]
        public void DefiniujWzorce()
        {
            XParGlob parPath = XParGlob.DajObiekt(okresO, "10ConStr");
            if (parPath == null)
            {
                OknaDialogowe.ErrorSzablon("Proszę zainstalować parametry domyślne systemu INFRA");
                return;
            }

            // The parameter's text, together with the application folder, configures the template
            // environment before any template call.
            Start.UstawSrodowisko(parPath.tekstParam, Application.StartupPath);

            Start.WybierzWzorzec(kategoria, typ, null);
        }

        public void UstawDokBezWyboruWzorca()
        {
            XParGlob parPath = XParGlob.DajObiekt(okresO, "10ConStr");
            if (parPath == null)
            {
                OknaDialogowe.ErrorSzablon("Proszę zainstalować parametry domyślne systemu INFRA");
                return;
            }

            Start.UstawSrodowisko(parPath.tekstParam, Application.StartupPath);
            // Unlike DefiniujWzorce, this skips the template chooser and only records the category
            // and type.
            Dokumenty.SetTyp(typ);
            Dokumenty.SetKategoria(kategoria);

        }

        public void DrukujDokument(string pSySlow, string pSyKth, Boolean pEkran, IWin32Window oknoRodzica)
        {
            if (String.IsNullOrEmpty(wzorzec))
            {
                MessageBox.Show("Nie zdefiniowano wzorca dokumentu", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            string rejWyk = Wzorce.DajDokument(kategoria, typ, wzorzec);
            Druk kartka = new Druk(rejWyk);

            // These are static settings on Druk, so they apply beyond this one document.
            Druk.WyborDrukarki = wyborDrukarki;
            Druk.PokazDokument = true;
            Druk.TylkoOdczyt = false;
            Druk.Zapamietaj = false;
            Infra.NFK.Pisma.CntrlKalkulatorOdsetek wydrukOdsetek = new Infra.NFK.Pisma.CntrlKalkulatorOdsetek(upr);
            // The document's markers are filled from the XSlKth record found by the two key parts.
            wydrukOdsetek.GenerujZnacznikiXKTH(kartka, XSlKth.DajObiekt(pSySlow, pSyKth), null);

            // True shows the document modally over oknoRodzica for editing; false prints it
            // straight away.
            if (pEkran)
            {
                ((Form)kartka).ShowDialog(oknoRodzica);
            }
            else
            {
                kartka.DrukujBezEdycji();
            }
        }
    }
}
