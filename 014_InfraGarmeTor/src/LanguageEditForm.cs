/*
 * Modal dialog that adds or modifies one language, made of a two-letter symbol and a name. Dodaj
 * and Modyfikuj set up the mode, block in ShowDialog and return xJezyki. On OK the fields are
 * validated, a new Language is built and saved through the controller. If the save fails, an error
 * is shown, the dialog stays open and the result is left null.
 */
using System;
using System.Windows.Forms;

using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra.Standardy;


namespace Infra.GarmeTor
{
    //-----------------------------------------------
    /// <summary>
    /// Dodanie/modyfikacja języka.
    /// </summary>
    public partial class LanguageEditForm : Form
    {
        /// <summary>
        /// Uprawnienia
        /// </summary>
        private Uprawnienia upr;
        /// <summary>
        /// Kontroler słownika języków.
        /// </summary>
        private LanguageDictionaryController cntrl;
        /// <summary>
        /// Język z okna.
        /// </summary>
        private Language xJezyki;
        /// <summary>
        /// Czy było wywołane w trybie modyfikacji.
        /// </summary>
        private bool modyfikacja;

        //-----------------------------------------------

        /// <summary>
        /// Konstruktor do dodawania.
        /// </summary>
        /// <param name="upr">Uprawnienia.</param>
        /// <param name="cntrl">Kontroler.</param>
        internal LanguageEditForm(Uprawnienia upr, LanguageDictionaryController cntrl)
        {
            InitializeComponent();

            this.upr = upr;
            this.cntrl = cntrl;

            // Runs after InitializeComponent so that the extender can act on the controls that
            // were created.
            ifeExtender.ExtendForm();
        }

        internal Language Dodaj(IWin32Window oknoRodzica)
        {
            // Adds the mode to the designer caption "Słownik języków - ".
            Text += "dodawanie";
            
            txtSymbol.Select();
            ShowDialog(oknoRodzica);
            // Null if the dialog was cancelled before a successful save.
            return xJezyki;
        }
        
        internal Language Modyfikuj(Language ent, IWin32Window oknoRodzica)
        {
            Text += "modyfikacja";
            modyfikacja = true;

            // The symbol is fixed while modifying. Only the name can be changed.
            txtSymbol.Enabled = false;
            txtSymbol.Text = ent.syJezyka;
            txtNazwa.Text = ent.nazwa;

            txtNazwa.Select();

            ShowDialog(oknoRodzica);
            return xJezyki;
        }

        //-----------------------------------------------
        private void btnOk_Click(object sender, EventArgs e)
        {
            // Checks the required fields and masks. For the symbol this means two letters, shown
            // in upper case.
            if (!InfraFormExtender.Validate(this))
                return;
            
            
            // Builds a new object instead of changing the one passed in. It carries the user's
            // login and the current time.
            xJezyki = new Language(txtSymbol.Text, txtNazwa.Text,
                upr.Login, DateTime.Now);
            
            if (modyfikacja)
            {
                try
                {
                    cntrl.UpdateLanguage(xJezyki);
                }
                catch (Exception ex)
                {
                    // Cleared so that cancelling after a failed save returns null, not a record
                    // that was never saved.
                    xJezyki = null;
                    OknaDialogowe.ModyfikacjaNiePowiodlaSie(this, ex);
                    return;
                }
            }
            else
            {
                try
                {
                    cntrl.IntDodaj(xJezyki);
                }
                catch (Exception ex)
                {
                    xJezyki = null;
                    OknaDialogowe.DodawanieNiePowiodloSie(this, ex);
                    return;
                }
            }
            // The dialog closes only after a successful save.
            Close();
        }
        //-----------------------------------------------

        private void btnAnuluj_Click(object sender, EventArgs e)
        {
            // xJezyki is not changed here. It is null unless a save has already succeeded.
            Close();
        }
        //-----------------------------------------------
    }
}
