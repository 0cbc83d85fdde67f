/*
 * Shows the ZUS insurance-title dictionary in the generic OknoSlownikaKP grid. The grid is bound
 * to the KPSlTytUZUS table of a data set that the static Wczytaj creates, stores in the controller
 * and fills before the base constructor runs. Adding, changing and deleting are handed to
 * controller methods, and Dopisz and Zmien return null instead of an edited item. On closing, the
 * item in wybrany is looked up by key in the controller's data set and returned through row.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra.Standardy;

namespace Infra.KP.Slowniki
{
    /// <summary>
    /// Słownik tytułów ubezpieczenia ZUS (CntrlKPSLTytUZUS.KPSLTYTUZUSView): wykaz tytułów z DataSetu kontrolera,
    /// dopisanie (z wygenerowaniem dopuszczalnych składek), zmiana nazwy, usunięcie (gdy żadna umowa nie ma
    /// tytułu) i wybór tytułu przyciskiem OK (okno zwraca wtedy DialogResult.OK i wybrany wiersz).
    /// </summary>
    public class SLTytUzus : OknoSlownikaKP<KPSlTytUZUS>
    {
        private readonly CntrlKPSLTytUZUS cntrl;
        private readonly Uprawnienia upr;
        private readonly int tryb;
        /// <summary>Tytuł wybrany przyciskiem OK.</summary>
        public KPSLTYTUZUSDataSet.KPSlTytUZUSRow row;

        public SLTytUzus(CntrlKPSLTytUZUS cntrl, int tryb, Uprawnienia upr)
            : base("gridTytUzus", Wczytaj(cntrl).KPSlTytUZUS, "KodUbZUS", "KodUbZUS", "Kod", "Nazwa", "Nazwa tytułu ubezpieczenia")
        {
            this.cntrl = cntrl;
            this.upr = upr;
            this.tryb = tryb;
            Text = "Słownik tytułów ubezpieczenia ZUS";
            infraForm5Buttons._PokazOK();
        }

        /// <summary>
        /// Static because it runs inside the base constructor call, before any instance field is
        /// set. Each new window gives the controller a fresh data set, so the grid and the later
        /// FindByKodUbZUS lookup use the same instance.
        /// </summary>
        private static KPSLTYTUZUSDataSet Wczytaj(CntrlKPSLTytUZUS cntrl)
        {
            cntrl.dsKPSLTYTUZUS = new KPSLTYTUZUSDataSet();
            cntrl.OdswiezDS();
            return cntrl.dsKPSLTYTUZUS;
        }

        protected override Uprawnienia Uprawnienia { get { return upr; } }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // Wybór przyciskiem OK: okno oddaje wiersz wybranego tytułu.
            if (wybrany != null)
            {
                // The typed-table lookup by key returns null when the code is no longer in the
                // table. DialogResult is set to OK either way.
                row = cntrl.dsKPSLTYTUZUS.KPSlTytUZUS.FindByKodUbZUS(wybrany.kodUbZUS);
                // Set before base.OnFormClosing, so ShowDialog reports OK for any close while
                // wybrany is not null.
                DialogResult = DialogResult.OK;
            }
            base.OnFormClosing(e);
        }

        protected override KPSlTytUZUS ZWiersza(DataRow r) { return KPSlTytUZUS.DataRow2KPSlTytUZUS(r); }

        /// <summary>
        /// A null dataCzas is reported as DateTime.MinValue.
        /// </summary>
        protected override void Stan(KPSlTytUZUS x, out DateTime dataCzas, out string oper) { dataCzas = x.dataCzas ?? DateTime.MinValue; oper = x.oper; }

        protected override string Klucz(KPSlTytUZUS x, out string kolumna) { kolumna = "KodUbZUS"; return x.kodUbZUS; }

        protected override KPSlTytUZUS Dopisz()
        {
            cntrl.CntrlDopisz(this);
            return null;
        }

        protected override KPSlTytUZUS Zmien(KPSlTytUZUS x)
        {
            cntrl.CntrlZmien(x.kodUbZUS, this);
            return null;
        }

        protected override void Usun(KPSlTytUZUS x)
        {
            // The controller is asked to delete only when the user answers Yes.
            if (OknaDialogowe.Usunac(this) == DialogResult.Yes)
                cntrl.CntrlUsun(x.kodUbZUS);
        }
    }
}
