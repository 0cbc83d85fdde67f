/*
 * Opens the leave-planning form for the selected person, keeping one FrmPlanUrlopow instance in
 * widok and passing it the user's permissions. The identifier and menu caption come from the
 * constants below.
 */
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra.GarmeTor.XKP;
using Infra.Standardy;
using Infra.Formy;
using Infra.Bazadanych.Wyjatki;

namespace Infra.KP.Kadry.KPEKP_RENREDOR.Widok
{
    public class CntrlFrmPlanUrlopow : CtrlOknoWybranaOsobaXKOP
    {
        public const string idElementKolekcji = "KPEKP_PLANUR";
        public const string opismenuElementKolekcji = "Planowanie urlopu";

        Uprawnienia upr;

        /// <summary>
        /// widok/okno z planowaniem urlopu
        /// </summary>
        FrmPlanUrlopow widok;

        #region CtrlOkno
      
        public CntrlFrmPlanUrlopow(ICtrlKontekstowaXKOP kontekst, Uprawnienia upr)
            : base (kontekst)
        {
            this.upr = upr;
        }

        #endregion

        #region METODY ABSTRACT

        public override string IDElementKolekcji
        {
            get { return idElementKolekcji; }
        }

        public override string OPISMENUElementKolekcji
        {
            get { return opismenuElementKolekcji; }
        }

        public override void OtwarcieOknaDoEdycji(Form oknowywolania)
        {
            // A form that is missing, being disposed or unable to take focus is replaced with a
            // new one; otherwise the existing form is opened again.
            if (widok == null || widok.Disposing || !widok.CanFocus)
            {
                widok = new FrmPlanUrlopow(this, upr);
            }
            widok.OtworzOknoDoEdycji(oknowywolania);
        }

        #endregion
    }
}
