/*
 * Runs the language dictionary. PokazSlownik shows LanguagesForm modally, and the forms this
 * controller creates get the controller back so they can call it. Reads and writes go straight to
 * Language's static and instance methods. The controller itself adds only the bezPL flag, which
 * makes GetData load the list without Polish while SearchWithoutPolish is running. Every form it
 * opens gets the permissions object the controller was built with.
 */
using System.Windows.Forms;
using Infra.Bazy;
using Infra.Formy;
using Infra.Standardy;
using Infra.Bezpieczenstwo;
using Infra.Narzedzia;
using Infra.XkForms;

namespace Infra.GarmeTor
{
    [InfraExecutable("Infra", "Obsługa słownika języków")]
    [DbVersion(1, 11)]
    public class LanguageDictionaryController
    {
        private LanguagesForm frmMain;
        /// <summary>
        /// When true, GetData fills the table through DajWszystkoBezPL instead of DajWszystko; only
        /// SearchWithoutPolish sets it.
        /// </summary>
        private bool bezPL = false;
        private Uprawnienia upr;

        public LanguageDictionaryController(Uprawnienia upr)
        {
            this.upr = upr;
        }

        /// <summary>Uchwyt, po który sięga Infra.exe (MethodInvoker) przed wywołaniem funkcji menu.</summary>
        public static LanguageDictionaryController DajUchwyt(Uprawnienia upr)
        {
            return Create(upr);
        }

        public static LanguageDictionaryController Create(Uprawnienia upr)
        {
            return new LanguageDictionaryController(upr);
        }

        [InfraExecutable("Infra", "Słownik języków")]
        public void PokazSlownik()
        {
            // The form gets the permissions and this controller. It is disposed in finally, so its
            // resources are freed even if ShowDialog throws.
            frmMain = new LanguagesForm(upr, this);
            try
            {
                frmMain.ShowDialog();
            }
            finally
            {
                frmMain.Dispose();
            }
        }

        public LanguagesDataSet GetData(LanguagesDataSet ds)
        {
            // The table is cleared first so that each refresh replaces the rows instead of
            // appending to them.
            ds.XJezyki.Clear();
            if (bezPL) Language.DajWszystkoBezPL(ds);
            else Language.DajWszystko(ds);
            return ds;
        }

        internal void UpdateLanguage(Language ent)
        {
            ent.Modyfikuj();
        }

        internal void IntDodaj(Language ent)
        {
            ent.Dopisz();
        }


        internal bool CzyIstnieje(string symbol)
        {
            return Language.CzyIstnieje(symbol);
        }

        internal Language GetByKey(string symbol)
        {
            return Language.DajObiekt(symbol);
        }

        internal void Usun(Language ent)
        {
            ent.Usun();
        }

        public Language Dodaj(IWin32Window oknoRodzica)
        {
            // A new edit form is built for each call, and its Dodaj result is returned unchanged.
            LanguageEditForm frmDod = new LanguageEditForm(upr,this);
            return frmDod.Dodaj(oknoRodzica);

        }

        public Language EditWithDialog(Language ent, IWin32Window oknoRodzica)
        {
            LanguageEditForm frmDod = new LanguageEditForm(upr, this);
            return frmDod.Modyfikuj(ent, oknoRodzica);
        }

        public Language Search(IWin32Window oknoRodzica)
        {
            LanguagesForm frmDod = new LanguagesForm(upr, this);
            return frmDod.Szukaj(oknoRodzica);
        }

        public Language SearchWithoutPolish(IWin32Window oknoRodzica)
        {
            // The flag is set only while this search runs, so later GetData calls include Polish
            // again.
            bezPL = true;
            try
            {
                return new LanguagesForm(upr, this).Szukaj(oknoRodzica);
            }
            finally
            {
                bezPL = false;
            }

        }
    }
}
