/*
 * Controller for a media dictionary that opens the list and add/edit forms, giving each the stored
 * Uprawnienia and itself so the forms can call back here. PokazSlownik shows the list form, modal
 * by default, and Search returns the entry picked there. The internal methods pass saving,
 * changing, deleting and loading on to XSlMedia.
 */
using Infra.Bezpieczenstwo;
using System.Windows.Forms;

namespace Infra.GarmeTor
{
    public class CntrlXSlMedia
    {
        Uprawnienia upr;

        public CntrlXSlMedia(Uprawnienia upr)
        {
            this.upr = upr;
        }

        public static CntrlXSlMedia Create(Uprawnienia upr)
        {
            return new CntrlXSlMedia(upr);
        }

        public void PokazSlownik(IWin32Window oknoRodzica)
        {
            PokazSlownik(true, oknoRodzica);
        }

        public void PokazSlownik(bool modal, IWin32Window oknoRodzica)
        {
            FrmXSlMedia frm = new FrmXSlMedia(upr, this);
            // Only the modal path disposes the form here, because ShowDialog returns after the
            // form closes, while a modeless form is still open when Show returns.
            if (modal) { frm.ShowDialog(oknoRodzica); frm.Dispose(); }
            else frm.Show(oknoRodzica);
        }

        public XSlMedia Search(IWin32Window oknoRodzica)
        {
            FrmXSlMedia frm = new FrmXSlMedia(upr, this);
            return frm.Szukaj(oknoRodzica);
        }

        internal XSlMedia Dodaj(IWin32Window oknoRodzica)
        {
            FrmXSlMediaDM frm = new FrmXSlMediaDM(upr, this);
            return frm.Dodaj(oknoRodzica);
        }

        internal XSlMedia Modify(XSlMedia ent, IWin32Window oknoRodzica)
        {
            FrmXSlMediaDM frm = new FrmXSlMediaDM(upr, this);
            return frm.Modyfikuj(ent, oknoRodzica);
        }

        internal void DodajInt(XSlMedia ent)
        {
            ent.Dopisz();
        }
        internal void ModifyRecord(XSlMedia ent)
        {
            ent.Modyfikuj();
        }
        internal void Usun(XSlMedia ent)
        {
            ent.Usun();
        }
        internal DSXSlMedia GetData(DSXSlMedia ds)
        {
            // Empties the table first so that a reused DataSet does not keep earlier rows next to
            // the freshly loaded ones.
            ds.XSlMedia.Clear();
            XSlMedia.DajWszystko(ds);
            return ds;
        }

    }
}
