using Infra.Bezpieczenstwo;
using Infra.GarmeTor.XKP;
using System.Windows.Forms; 
namespace Infra.KP.Kadry.KPUC.Widok
{
    /// <summary>
    /// Menu entry for civil-law contracts, run for the person chosen in the parent window.
    /// </summary>
    public class CntrlFrmUC : CtrlOknoWybranaOsobaXKOP
    {
        private Uprawnienia upr;
        /// <summary>
        /// c_tor
        /// </summary>
        /// <param name="kontekst">Interfejs wymaganych elementów wymaganych przez kontroler kontekstowy</param>
        public CntrlFrmUC(ICtrlKontekstowaXKOP kontekst)
            : base(kontekst)
        {
            // The operator's rights are captured once here and passed to every window this
            // controller opens.
            upr = kontekst.UprawnieniaOperatora;
        }

        public override string IDElementKolekcji
        {
            // Fixed identifier of this entry in the collection; other entries must not use the
            // same value.
            get { return "KP_UC"; }
        }

        public override string OPISMENUElementKolekcji
        {
            // Text shown as the menu caption.
            get { return "Umowy cywilnoprawne"; }
        }

        /// <summary>
        /// Otwarcie okien z zawartością pod swoją kontrola
        /// </summary>
        /// <param name="oknowywolania">opcjonalne okno macierzyste</param>
        public override void OtwarcieOknaDoEdycji(Form oknowywolania)
        { new FrmUC(this, upr).OtworzOknoDoEdycji(oknowywolania); }


    }
}
