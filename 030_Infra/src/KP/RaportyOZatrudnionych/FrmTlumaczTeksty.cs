/*
 * Lets the user pick a translation language and a printout symbol, then embeds the
 * text-translation window that CntrlXWydrukiWykJez builds for that symbol and language. Load fills
 * the language combo with every language except PL and fills the symbol combo, whose index 0,
 * "(brak)", shows a prompt panel instead of a window. Choosing a symbol disposes the previous
 * window and builds a new one, while choosing a language raises ZmianaJezyka and passes the
 * language to the current controller. Jezyk lets a host set the language before the form is shown,
 * and the two events let the host keep sibling forms in step.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra.GarmeTor;
using Infra.GarmeTor.Wspolne;
using Wydruki.Podstawy;

namespace Infra.KP.RaportyOZatrudnionych {
    public partial class FrmTlumaczTeksty : Form, IFormaTlumaczenia {

        private Uprawnienia upr;
        /// <summary>
        /// Controller for the symbol last chosen; null until a symbol other than the placeholder is
        /// picked.
        /// </summary>
        private CntrlXWydrukiWykJez cntrlJezyki;
        /// <summary>
        /// The embedded window; there is at most one, and it is replaced on each symbol change.
        /// </summary>
        private Form pnlTlumaczenieTekstow;
        private string staryTekst = "";

        public FrmTlumaczTeksty(Uprawnienia upr) {
            this.InitializeComponent();

            Formy.Narzedzia.PoprawUlozenieToolStrip(this.toolStripContainer1.TopToolStripPanel);

            this.upr = upr;
        }

        /// <summary>
        /// Holds a language set before the form exists; Load uses it to fill and select the combo.
        /// </summary>
        private string jezykPoczatkowy = string.Empty;

        /// <summary>
        /// Before creation this returns the stored value; afterwards it returns the combo's
        /// selected item, or null when the combo holds no languages.
        /// </summary>
        public string Jezyk {
            get {
                string result = null;
                if (!this.Created) {
                    result = this.jezykPoczatkowy;
                } else if (this.cmbJezyki.Items.Count > 0) {
                    result = (string)this.cmbJezyki.SelectedItem;
                }
                return result;
            }
            set {
                if (!this.Created) {
                    this.jezykPoczatkowy = value;
                    return;
                }
                // An equal value is ignored, so a host echoing the language back changes nothing.
                // On the drop-down list, setting Text selects the matching item, and any exception
                // is swallowed.
                if (value != this.Jezyk) {
                    try {
                        this.cmbJezyki.Text = value;
                    } catch {
                    }
                }
            }
        }

        private void UstawOknoDlaSymboluWydruku() {
            // Index 0 is the "(brak)" placeholder that OdswiezSymboleWydrukow adds first.
            if (cmbSymbolWydruku.SelectedIndex == 0) {
                pnlWybierzSymbolWydruku.Visible = true;
                this.UsunPanelTlumaczeniaTekstow();
            } else {
                pnlWybierzSymbolWydruku.Visible = false;
                cntrlJezyki = new CntrlXWydrukiWykJez(this.upr, "FENLANIX",
                    (string)cmbSymbolWydruku.SelectedItem);
                // The old window is removed before DajOkno, so the content panel never holds two;
                // the new one opens in the language currently selected here.
                this.UsunPanelTlumaczeniaTekstow();
                pnlTlumaczenieTekstow = this.cntrlJezyki.DajOkno(this.Jezyk);
                pnlTlumaczenieTekstow.TopLevel = false;
                pnlTlumaczenieTekstow.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
                pnlTlumaczenieTekstow.Parent = this.toolStripContainer1.ContentPanel;
                pnlTlumaczenieTekstow.Dock = System.Windows.Forms.DockStyle.Fill;
                pnlTlumaczenieTekstow.Show();
            }
        }

        /// <summary>
        /// Nulling the field after Dispose makes a repeated call a no-op.
        /// </summary>
        private void UsunPanelTlumaczeniaTekstow() {
            if (pnlTlumaczenieTekstow != null) {
                toolStripContainer1.ContentPanel.Controls.Remove(pnlTlumaczenieTekstow);
                pnlTlumaczenieTekstow.Dispose();
                pnlTlumaczenieTekstow = null;
            }
        }

        /// <summary>
        /// Reloads all languages through CntrlXJezyki into the dataset, then rebuilds the combo
        /// from it.
        /// </summary>
        public void OdswiezJezyki(string wybranyJezyk) {
            this.dsxJezyki.XJezyki.Clear();

            var cntrlJezyki = new CntrlXJezyki(upr);
            cntrlJezyki.GetData(this.dsxJezyki);

            this.cmbJezyki.Items.Clear();

            for (int i = 0; i < this.dsxJezyki.XJezyki.Rows.Count; i++) {
                // The comparison ignores case. Example: rows "PL", "EN" and "de" yield the combo
                // items "EN" and "de".
                if (this.dsxJezyki.XJezyki[i].SyJezyka.ToUpper() != "PL") {
                    this.cmbJezyki.Items.Add(this.dsxJezyki.XJezyki[i].SyJezyka);
                }
            }

            // An empty or Polish request, or one no longer in the list, falls back to the first
            // language; with no other languages nothing is selected.
            if (!string.IsNullOrEmpty(wybranyJezyk) && wybranyJezyk.ToUpper() != "PL") {
                this.cmbJezyki.Text = wybranyJezyk;
            }
            if (this.cmbJezyki.SelectedIndex < 0 && this.cmbJezyki.Items.Count > 0) {
                this.cmbJezyki.SelectedIndex = 0;
            }
        }

        private void OdswiezSymboleWydrukow() {
            var symboleWydrukow = CntrlXWydrukiWykJez.DajSymboleWydrukowZMaski("FENLANIX", "KP-RK-R%");

            this.cmbSymbolWydruku.Items.Clear();
            // Added before the symbols that match the mask, so index 0 always means that no symbol
            // is chosen.
            this.cmbSymbolWydruku.Items.Add("(brak)");
            foreach (string symbolWydruku in symboleWydrukow) {
                this.cmbSymbolWydruku.Items.Add(symbolWydruku);
            }
        }

        private void FrmTlumaczTeksty_Load(object sender, EventArgs e) {

            // The host clears TopLevel before Show, so only a standalone form gets its own
            // extender.
            if (this.TopLevel) {
                var iFormExtender = new Formy.InfraFormExtender(this.components);
                this.Controls.Add(iFormExtender);
                iFormExtender.ExtendForm();
            }

            // jezykPoczatkowy is passed directly, not read through Jezyk.
            this.OdswiezJezyki(jezykPoczatkowy);
            this.OdswiezSymboleWydrukow();
            this.lblSymbolWydruku.Visible = true;
            this.cmbSymbolWydruku.Visible = true;
            this.stsStatus.Visible = false;
            // The refilled combo has no selection; choosing index 0 fires the index change, which
            // shows the prompt panel.
            if (this.cmbSymbolWydruku.SelectedIndex < 0) {
                this.cmbSymbolWydruku.SelectedIndex = 0;
            }
        }

        public event EventHandler ZmianaListyJezykow;
        public event EventHandler ZmianaJezyka;

        protected virtual void OnZmianaJezyka(EventArgs e) {
            if (ZmianaJezyka != null) {
                this.ZmianaJezyka(this, e);
            }
        }

        protected virtual void OnZmianaListyJezykow(EventArgs e) {
            if (ZmianaListyJezykow != null) {
                this.ZmianaListyJezykow(this, e);
            }
        }

        /// <summary>
        /// Fires on every selection change, including those made by OdswiezJezyki and the Jezyk
        /// setter. It skips the controller before any symbol is chosen and swallows its errors.
        /// </summary>
        private void cmbJezyki_SelectedIndexChanged(object sender, EventArgs e) {
            this.OnZmianaJezyka(EventArgs.Empty);
            try {
                if (cntrlJezyki != null) {
                    this.cntrlJezyki.ZmienJezyk(this.cmbJezyki.Text);
                }
            } catch {
            }
        }

        private void cmbSymbolWydruku_SelectedIndexChanged(object sender, EventArgs e) {
            this.UstawOknoDlaSymboluWydruku();
        }

        private void infraWordExcelToolStrip1_RefreshClick(EventArgs args, object sender) {
            string tmpDrukSymbol = this.cmbJezyki.Text;

            this.OdswiezJezyki(tmpDrukSymbol);
        }

        #region ToolStrip

        #region Obsługa języków

        /// <summary>
        /// Opens the language dictionary, then tells the host so the sibling forms reload, and
        /// reloads this form's own list keeping the current language.
        /// </summary>
        private void btnJezyki_Click(object sender, EventArgs e) {
            Infra.GarmeTor.XJezyki res = CntrlXJezyki.DajUchwyt(this.upr).Szukaj(this);

            OnZmianaListyJezykow(EventArgs.Empty);

            this.OdswiezJezyki(this.Jezyk);
        }

        #endregion

        #endregion
    }
}
