/*
 * Hosts four translation forms, one per tab, building each only when its tab is first selected and
 * embedding it as a borderless child docked in the tab page. Once a tab page's child form exists,
 * the page's Tag holds it, so a null Tag marks a tab not yet visited, and the language handlers
 * rely on that to skip such tabs. The jezyk field keeps the language last reported by any child:
 * new children start with it, and a change in one child is pushed to the others. When a child
 * edits the language list, the other created children reload their lists while keeping their own
 * selection.
 */
using System;
using System.Windows.Forms;
using Infra.Formy;
using Infra.GarmeTor.Wspolne;
using Infra.Bezpieczenstwo;

namespace Infra.KP.RaportyOZatrudnionych
{
    public partial class FrmTlumaczRaportyOZatrudnionych : Form
    {
        /// <summary>
        /// Passed to the title, column and question forms; the text form gets only upr.
        /// </summary>
        private CntrlRaportyOZatrudnionych cntrl;
        private Uprawnienia upr;
        /// <summary>
        /// Language shared across tabs; it stays empty until a child reports a change, so the first
        /// child built starts with an empty language.
        /// </summary>
        private string jezyk = string.Empty;

        public FrmTlumaczRaportyOZatrudnionych(CntrlRaportyOZatrudnionych cntrl, Uprawnienia upr)
        {
            this.InitializeComponent();

            this.infraFormExtender.ExtendForm();
            this.upr = upr;
            this.cntrl = cntrl;
        }

        private void FrmTlumaczRaportyOZatrudnionych_Load(object sender, EventArgs e)
        {
            // The Selecting event fires only when the tab changes, not for the tab shown at start,
            // so Load calls the handler itself to build the initially selected tab's form.
            this.tcZakladki_Selecting(this.tcZakladki,
                                      new TabControlCancelEventArgs(this.tcZakladki.SelectedTab,
                                                                    this.tcZakladki.SelectedIndex, false,
                                                                    TabControlAction.Selecting));
        }

        private void tcZakladki_Selecting(object sender, TabControlCancelEventArgs e)
        {
            // A set Tag means the form was built on an earlier visit; reusing it keeps its state,
            // so each tab builds at most one form.
            if (e.TabPage.Tag == null)
            {
                Form form = null;
                if (e.TabPage == this.tabTeksty)
                {
                    var frmTeksty = new FrmTlumaczTeksty(this.upr)
                    {
                        Jezyk = this.jezyk
                    };
                    // All four children share the same two handlers, which tell the source apart
                    // by sender.
                    frmTeksty.ZmianaJezyka +=
                        new EventHandler(this.frmTeksty_ZmianaJezyka);
                    frmTeksty.ZmianaListyJezykow +=
                        new EventHandler(this.frmTeksty_ZmianaListyJezykow);
                    form = frmTeksty;
                }
                else if (e.TabPage == this.tabTytuly)
                {
                    var frmTytuly = new FrmTlumaczTytuly(this.cntrl, this.upr)
                    {
                        Jezyk = this.jezyk
                    };
                    frmTytuly.ZmianaJezyka +=
                        new EventHandler(this.frmTeksty_ZmianaJezyka);
                    frmTytuly.ZmianaListyJezykow +=
                        new EventHandler(this.frmTeksty_ZmianaListyJezykow);
                    form = frmTytuly;
                }
                else if (e.TabPage == this.tabKolumny)
                {
                    var frmKolumny = new FrmTlumaczKolumny(this.cntrl, this.upr)
                    {
                        Jezyk = this.jezyk
                    };
                    frmKolumny.ZmianaJezyka +=
                        new EventHandler(this.frmTeksty_ZmianaJezyka);
                    frmKolumny.ZmianaListyJezykow +=
                        new EventHandler(this.frmTeksty_ZmianaListyJezykow);
                    form = frmKolumny;
                }
                else if (e.TabPage == this.tabPytania)
                {
                    var frmPytania = new FrmTlumaczPytania(this.cntrl, this.upr)
                    {
                        Jezyk = this.jezyk
                    };
                    frmPytania.ZmianaJezyka +=
                        new EventHandler(this.frmTeksty_ZmianaJezyka);
                    frmPytania.ZmianaListyJezykow +=
                        new EventHandler(this.frmTeksty_ZmianaListyJezykow);
                    form = frmPytania;
                }

                if (form != null)
                {
                    e.TabPage.Tag = form;
                    // A top-level form cannot be added as a child control, so TopLevel must be
                    // cleared before Parent is set.
                    form.TopLevel = false;
                    form.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
                    form.Parent = e.TabPage;
                    form.Dock = System.Windows.Forms.DockStyle.Fill;
                    form.Show();
                }
            }
        }

        /// <summary>
        /// Raised when a child has edited the language dictionary. Each other created child reloads
        /// its list and passes its own current language, so that selection survives the reload if
        /// the language still exists. Tabs not yet opened load a fresh list when first shown.
        /// </summary>
        private void frmTeksty_ZmianaListyJezykow(object sender, EventArgs e)
        {
            // The sender is skipped because it reloads its own list right after raising the event,
            // as FrmTlumaczTeksty.btnJezyki_Click does.
            if (this.tabTeksty.Tag != null && sender != this.tabTeksty.Tag)
            {
                var form = (FrmTlumaczTeksty) this.tabTeksty.Tag;
                form.OdswiezJezyki(form.Jezyk);
            }

            if (this.tabTytuly.Tag != null && sender != this.tabTytuly.Tag)
            {
                var form = (FrmTlumaczTytuly) this.tabTytuly.Tag;
                form.OdswiezJezyki(form.Jezyk);
            }

            if (this.tabKolumny.Tag != null && sender != this.tabKolumny.Tag)
            {
                var form = (FrmTlumaczKolumny) this.tabKolumny.Tag;
                form.OdswiezJezyki(form.Jezyk);
            }

            if (this.tabPytania.Tag != null && sender != this.tabPytania.Tag)
            {
                var form = (FrmTlumaczPytania) this.tabPytania.Tag;
                form.OdswiezJezyki(form.Jezyk);
            }
        }

        /// <summary>
        /// Records the sender's language and pushes it to every other created child; sender must
        /// implement IFormaTlumaczenia or the cast throws. Example: choosing "EN" in the text tab
        /// sets jezyk to "EN", sets Jezyk to "EN" on any created title, column or question form,
        /// and a tab opened later starts with "EN".
        /// </summary>
        private void frmTeksty_ZmianaJezyka(object sender, EventArgs e)
        {
            var frm = (IFormaTlumaczenia) sender;
            this.jezyk = frm.Jezyk;

            if (this.tabTeksty.Tag != null && sender != this.tabTeksty.Tag)
            {
                var form = (FrmTlumaczTeksty) this.tabTeksty.Tag;
                // Setting Jezyk here moves the child's combo, which can raise ZmianaJezyka back
                // into this handler; the FrmTlumaczTeksty setter ignores a value equal to its
                // current one, so that echo ends after one round.
                form.Jezyk = this.jezyk;
            }

            if (this.tabTytuly.Tag != null && sender != this.tabTytuly.Tag)
            {
                var form = (FrmTlumaczTytuly) this.tabTytuly.Tag;
                form.Jezyk = this.jezyk;
            }

            if (this.tabKolumny.Tag != null && sender != this.tabKolumny.Tag)
            {
                var form = (FrmTlumaczKolumny) this.tabKolumny.Tag;
                form.Jezyk = this.jezyk;
            }

            if (this.tabPytania.Tag != null && sender != this.tabPytania.Tag)
            {
                var form = (FrmTlumaczPytania) this.tabPytania.Tag;
                form.Jezyk = this.jezyk;
            }
        }
    }
}
