/*
 * Runs the legal-form dictionary. It opens the list window either modally or not, lets the user
 * pick a form, and passes additions and changes to FrmXFormyPrawneDM, which works with
 * DajMaxNrKol, DodajXFormyPrawne and ModyfikujXFormyPrawne. Storage itself is done by
 * XFormyPrawne.
 */
using System.Data;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;

namespace Infra.GarmeTor
{
    /// <summary>
    /// Kontroler słownika form prawnych (spółka, osoba fizyczna, ...): wykaz, wybór, dopisywanie
    /// i modyfikacja przez FrmXFormyPrawneDM, który proponuje kolejny numer prezentacji.
    /// </summary>
    public class CntrlXFormyPrawne
    {
        private readonly Uprawnienia upr;

        public CntrlXFormyPrawne(Uprawnienia upr)
        {
            this.upr = upr;
        }

        /// <summary>
        /// Each call builds a new controller; nothing is cached.
        /// </summary>
        public static CntrlXFormyPrawne DajUchwyt(Uprawnienia upr)
        {
            return new CntrlXFormyPrawne(upr);
        }

        public void PokazSlownik(bool modal, IWin32Window oknoRodzica)
        {
            FrmXFormyPrawne frm = new FrmXFormyPrawne(upr, this);
            if (modal)
                frm.ShowDialog(oknoRodzica);
            else
                frm.Show(oknoRodzica);
        }

        public XFormyPrawne Szukaj(IWin32Window oknoRodzica)
        {
            return new FrmXFormyPrawne(upr, this).Szukaj(oknoRodzica);
        }

        internal DataSet GetData(DataSet ds)
        {
            // Existing rows are cleared before XFormyPrawne.DajWszystko fills the set again.
            if (ds.Tables.Contains("XFormyPrawne"))
                ds.Tables["XFormyPrawne"].Clear();
            return XFormyPrawne.DajWszystko(ds);
        }

        /// <summary>Numer prezentacji dla nowej formy (o jeden większy od największego, 0 w pustym słowniku).</summary>
        internal int DajMaxNrKol()
        {
            return XFormyPrawne.DajMaxNrKol();
        }

        internal void DodajXFormyPrawne(XFormyPrawne ent)
        {
            ent.DopiszXFormyPrawne();
        }

        internal void ModyfikujXFormyPrawne(XFormyPrawne ent)
        {
            ent.ModyfikujXFormyPrawne();
        }

        internal XFormyPrawne Dodaj(IWin32Window oknoRodzica)
        {
            FrmXFormyPrawneDM frm = new FrmXFormyPrawneDM(upr, this);
            // The form is prepared for adding before it is shown, and its ShowDialog returns an
            // XFormyPrawne.
            frm.UstawDodawanie();
            return frm.ShowDialog(oknoRodzica);
        }

        internal XFormyPrawne Modyfikuj(XFormyPrawne ent, IWin32Window oknoRodzica)
        {
            FrmXFormyPrawneDM frm = new FrmXFormyPrawneDM(upr, this);
            frm.UstawModyfikacje(ent);
            return frm.ShowDialog(oknoRodzica);
        }

        internal void Usun(XFormyPrawne ent)
        {
            // Deletion uses the symbol syFormyPraw alone.
            XFormyPrawne.UsunXFormyPrawne(ent.syFormyPraw);
        }
    }
}
