/*
 * Guards adding, editing and deleting XKOPDokId records of one XKOP, which is fixed at
 * construction together with the Uprawnienia used for every check. Each operation accepts either
 * its own right (NOWY, ZMIANA or USUN) or the general EDYCJA right, and otherwise throws
 * BrakUprawnienException before any dialog opens. Add and edit collect the data in
 * FrmXKOPEWOS_DOKID_Dopisz and then call the entity's own Dopisz or Modyfikuj.
 */
using Infra.GarmeTor.XKP.Dziedzinowa;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra.Standardy;

namespace Infra.GarmeTor.XKP.XKOPEWOS
{
    public class CtrlXKOPDokId
    {
        private ICtrlXKOPEWOS cntrlXKOPEWOS;
        private FrmXKOPEWOS_KONTAKT oknoEdycji;      
        private XKOP xKop;

        private Uprawnienia upr;

        public CtrlXKOPDokId(XKOP WybranyXKOP, Uprawnienia upr_)
        {
            xKop = WybranyXKOP;
            upr = upr_;
        }

        public XKOP WybranyXKOP { get { return xKop; } }


        /// <summary>
        /// Returns null when the dialog is not closed with OK; otherwise returns the entity built
        /// by the dialog, after its Dopisz has run.
        /// </summary>
        public XKOPDokId Dopisz(IWin32Window oknoRodzica)
        {
            if (!upr.CzyUprawniony("KP", "EWOSOB", "DOKID", "NOWY"))
                if (!upr.CzyUprawniony("KP", "EWOSOB", "DOKID", "EDYCJA"))
                    throw new BrakUprawnienException();

            XKOPDokId nowe = null;

            FrmXKOPEWOS_DOKID_Dopisz oknoDopisania = new FrmXKOPEWOS_DOKID_Dopisz(upr);

            if (oknoDopisania.Dopisz(this.xKop, oknoRodzica) == DialogResult.OK)
            {
                nowe = oknoDopisania.XKOPDokId;
                nowe.Dopisz();
            }

            return nowe;
        }

        /// <summary>
        /// Same flow as Dopisz: returns null on cancel, or the edited entity read back from the
        /// dialog after its Modyfikuj has run.
        /// </summary>
        public XKOPDokId Modyfikuj(XKOPDokId ent, IWin32Window oknoRodzica)
        {
            if (!upr.CzyUprawniony("KP", "EWOSOB", "DOKID", "ZMIANA"))
                if (!upr.CzyUprawniony("KP", "EWOSOB", "DOKID", "EDYCJA"))
                    throw new BrakUprawnienException();

            XKOPDokId modyf = null;

            FrmXKOPEWOS_DOKID_Dopisz oknoModyfikowania = new FrmXKOPEWOS_DOKID_Dopisz(upr);

            if (oknoModyfikowania.Modyfikuj(this.xKop, ent, oknoRodzica) == DialogResult.OK)
            {
                modyf = oknoModyfikowania.XKOPDokId;
                modyf.Modyfikuj();
            }

            return modyf;
        }

        public bool Usun(XKOPDokId ent)
        {
            if (!upr.CzyUprawniony("KP", "EWOSOB", "DOKID", "USUN"))
                if (!upr.CzyUprawniony("KP", "EWOSOB", "DOKID", "EDYCJA"))
                    throw new BrakUprawnienException();

            // The && short-circuits, so ent.Usun runs only after the user answers Yes; any other
            // answer returns false with nothing deleted.
            return Infra.Standardy.OknaDialogowe.Usunac((Form)null) == DialogResult.Yes && ent.Usun();
        }
    }
}
