/*
 * Collects one row of an account-selection definition in a dialog and returns it as a new
 * FKWyborKontDef after OK. The caller supplies the selection header, whose operator and symbol are
 * copied, and the row number. The kind combo decides which single text box is enabled. Zatwierdz
 * requires that box, and both boxes for a range, before it builds DaneWprowadzone with the current
 * company period and the login as author and last editor.
 */
using System;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra.GarmeTor;

namespace Infra.NFK.ZarzadzanieRaportami
{
    /// <summary>
    /// Okno jednego wiersza definicji wyboru kont (Lp podane przez wołającego): działanie, rodzaj i maska,
    /// przedział albo konto z planu kont. Wynik (DaneWprowadzone) należy do wyboru z nagłówka wykazu
    /// w okresie firmy.
    /// </summary>
    public class FrmWybKontDefDM : FrmDefinicjiWyboru
    {
        private readonly Uprawnienia upr;
        private readonly FKWyborKontWyk wykaz;
        private readonly int lpDef;
        private readonly ComboBox cmbDzialanie = Lista("+ Dołącz", "- Wyłącz");
        private readonly ComboBox cmbRodzaj = Lista("M Maska konta", "P Przedział kont", "T Konto z planu kont");
        private readonly TextBox txtMaska = new TextBox();
        private readonly TextBox txtOd = new TextBox();
        private readonly TextBox txtDo = new TextBox();
        private readonly TextBox txtKonto = new TextBox();

        /// <summary>tylkoPodglad - pola tylko do odczytu (pokazanie zapisanego wiersza).</summary>
        public FrmWybKontDefDM(Uprawnienia upr, CntrlZarzadzanieRaportami cntrl, FKWyborKontWyk wykaz, int lpDef, bool tylkoPodglad)
            : base("Definicja wyboru kont - wiersz " + lpDef)
        {
            this.upr = upr;
            // A null header is replaced by an empty one, so the row gets an empty operator and
            // symbol.
            this.wykaz = wykaz ?? new FKWyborKontWyk();
            this.lpDef = lpDef;
            Pole("Działanie:", cmbDzialanie, 150);
            Pole("Rodzaj:", cmbRodzaj, 200);
            Pole("Maska konta:", txtMaska);
            Pole("Konto od:", txtOd, 150);
            Pole("Konto do:", txtDo, 150);
            Pole("Konto z planu kont:", txtKonto, 150);
            cmbRodzaj.SelectedIndexChanged += delegate { UstawPola(); };
            foreach (Control c in new Control[] { cmbDzialanie, cmbRodzaj, txtMaska, txtOd, txtDo, txtKonto })
                c.Enabled = !tylkoPodglad;
            // This sets the enabled state for the first kind, 'M', before the user changes the
            // combo.
            UstawPola();
        }

        /// <summary>Wiersz definicji wprowadzony w oknie (po OK).</summary>
        public FKWyborKontDef DaneWprowadzone { get; private set; }

        private void UstawPola()
        {
            char r = Kod(cmbRodzaj);
            // Exactly one input is enabled for each kind: the mask for 'M', both range boxes for
            // 'P', the chart-of-accounts box for 'T'.
            txtMaska.Enabled = r == 'M';
            txtOd.Enabled = txtDo.Enabled = r == 'P';
            txtKonto.Enabled = r == 'T';
        }

        protected override bool Zatwierdz()
        {
            char r = Kod(cmbRodzaj);
            // For example, kind 'P' with "200" in from and nothing in to shows a message, focuses
            // the to box and keeps the dialog open.
            if ((r == 'M' && !Wymagane(txtMaska, "maska konta")) || (r == 'P' && (!Wymagane(txtOd, "konto od") || !Wymagane(txtDo, "konto do")))
                || (r == 'T' && !Wymagane(txtKonto, "konto z planu kont")))
                return false;
            DateTime teraz = DateTime.Now;
            // A new object is built on each successful OK. Fields that do not belong to the chosen
            // kind are set to empty strings.
            DaneWprowadzone = new FKWyborKontDef
            {
                okresO = CntrlXOkresy.okresFirmy.okresO,
                operator_ = wykaz.operator_ ?? "",
                wyborKontSymbDef = wykaz.wyborKontSymbDef ?? "",
                wyborKontLpDef = lpDef,
                wyborKontRodzDef = r,
                wyborKontDzialanie = Kod(cmbDzialanie),
                wyborKontKluczMaska = r == 'M' ? txtMaska.Text.Trim() : "",
                wyborKontPrzedzOd = r == 'P' ? txtOd.Text.Trim() : "",
                wyborKontPrzedzDo = r == 'P' ? txtDo.Text.Trim() : "",
                wyborKontKontoZTPK = r == 'T' ? txtKonto.Text.Trim() : "",
                operZaloz = upr.Login,
                dataCzasZaloz = teraz,
                oper = upr.Login,
                dataCzas = teraz
            };
            return true;
        }
    }
}
