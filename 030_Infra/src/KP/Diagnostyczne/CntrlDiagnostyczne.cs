/*
 * Offers a diagnostic repair action: after a permission check, it opens the FrmZleNrAbsWgDaty form
 * as a modal dialog. DajUchwyt builds a controller bound to the given permissions.
 */
using Infra.Formy;
using Infra.Bezpieczenstwo;
using Infra.Standardy;

namespace Infra.KP.Diagnostyczne
{
    [InfraExecutable("Infra", "Diagnostyczne")]
    public class CntrlDiagnostyczne
    {
        #region "Uprawnienia"
        private Uprawnienia upr;
        public CntrlDiagnostyczne(Uprawnienia upr)
        { this.upr = upr; }
        public Uprawnienia Upr
        { get { return this.upr; } }
        #endregion

        #region "Metoda statyczna"
        public static CntrlDiagnostyczne DajUchwyt(Uprawnienia upr)
        {return new CntrlDiagnostyczne(upr);}
        #endregion

        #region "Operacje diagnostyczne i naprawcze"
        [InfraExecutable("FENLANIX", "Diagnostyczna - absencje o złym nr. umowy wg daty abs.")]
        [InfraPerm( "KP", "NAPRAWCZE", "ABSENCJE")]
        public void NaprawczaNrUmowyAbsWgDat()
        {
            // Checks the same module, group and function named in the InfraPerm attribute; if the
            // check fails, the form is never created.
            if( !upr.CzyUprawniony( "KP", "NAPRAWCZE", "ABSENCJE"))
            {OknaDialogowe.BrakUprawnieniaDoFunkcji(); return;}
            FrmZleNrAbsWgDaty f=new FrmZleNrAbsWgDaty(upr);
            // The using block disposes the form once the modal dialog closes.
            using (f) f.ShowDialog();
        }
        #endregion

    }
}
