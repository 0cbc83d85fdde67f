/*
 * Lists road managers in a list window inherited from FrmWykazSlownika. The overrides plug this
 * entity into it: loading rows, building an object from a row, giving its key, and adding, editing
 * and deleting. Adding and editing go through FrmMDTZarzDrogDM and yield the saved entity, or null
 * when that dialog is cancelled. When the form is opened for picking, PokazOK shows the OK button
 * and the caller reads the chosen entry from DaneWprowadzoneMDTZarzDrog.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra.GarmeTor;

namespace Infra.Mandaty
{
    /// <summary>
    /// Zarządcy dróg: wykaz z MDTZarzDrog.DajWszystko na oknie wykazu GarmeTora; Dopisz i Zmień
    /// przez FrmMDTZarzDrogDM, Usuń przez MDTZarzDrog.Usun; w trybie wyboru (PokazOK) przycisk OK
    /// oddaje wskazanego zarządcę w DaneWprowadzoneMDTZarzDrog.
    /// </summary>
    public class FrmMDTZarzDrog : FrmWykazSlownika<MDTZarzDrog>
    {
        private readonly CntrlMDTZarzDrog cntrl;

        public MDTZarzDrog DaneWprowadzoneMDTZarzDrog
        {
            get { return wybrany; }
        }

        public FrmMDTZarzDrog(CntrlMDTZarzDrog cntrl, Uprawnienia upr, MDTZarzDrog ent)
            : base(upr, "Zarządcy dróg", "MDTZarzDrog", "iDPodm")
        {
            this.cntrl = cntrl;
            // Each entry is a column name and its header, separated by a bar.
            Kolumny("iDPodm|Identyfikator", "podmZarz|Podmiot zarządzający");
            // Given a starting entity, the form moves the grid to that entity's row once it loads,
            // matching iDPodm as text.
            if (ent != null)
                Load += delegate { dgMain._UstawNaWierszu("iDPodm", Convert.ToString(ent.iDPodm)); };
        }

        public void PokazOK()
        {
            przyciski._PokazOK();
        }

        protected override DataSet Wczytaj(DataSet ds)
        {
            return MDTZarzDrog.DajWszystko(new DataSet());
        }

        protected override MDTZarzDrog DajObiekt(DataRow wiersz)
        {
            return MDTZarzDrog.DajObiekt(Convert.ToInt32(wiersz["IDPodm"]));
        }

        protected override object[] Klucz(MDTZarzDrog ent)
        {
            // The key is the single iDPodm value, the same column named as the key in the base
            // constructor.
            return new object[] { ent.iDPodm };
        }

        protected override MDTZarzDrog Dopisz()
        {
            using (FrmMDTZarzDrogDM frm = new FrmMDTZarzDrogDM(upr, cntrl))
                return frm.ShowDialog(this) == DialogResult.OK ? frm.DaneWprowadzoneMDTZarzDrog : null;
        }

        protected override MDTZarzDrog Zmien(MDTZarzDrog ent)
        {
            using (FrmMDTZarzDrogDM frm = new FrmMDTZarzDrogDM(upr, cntrl, ent))
                return frm.ShowDialog(this) == DialogResult.OK ? frm.DaneWprowadzoneMDTZarzDrog : null;
        }

        protected override void Usun(MDTZarzDrog ent)
        {
            ent.Usun();
        }
    }
}
