/*
 * Lets the user edit translations of report question definitions into one non-PL language at a
 * time. The language list is loaded from XJezyki without PL into cmbJezyki. Choosing a language
 * reloads dsTlumacz through cntrl. Each finished grid edit that changed the text deletes the
 * translation if the text is empty, or saves it otherwise, then reloads the data. The status label
 * shows the operator and time of the current row's last update. Jezyk set before the form is
 * created is buffered and applied in Load.
 */
using System;
using System.Data;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using Infra.Bezpieczenstwo;
using Infra.KP.Dziedzinowa;
using Infra.Standardy;
using Infra.GarmeTor;
using Infra.GarmeTor.Wspolne;
using Infra.Formy;

namespace Infra.KP.RaportyOZatrudnionych
{
    public partial class FrmTlumaczPytania : Form, IFormaTlumaczenia
    {
        private Uprawnienia upr;
        private CntrlRaportyOZatrudnionych cntrl;

        /// <summary>
        /// Cell text captured in BeforeEdit and compared in AfterEdit; null is stored as empty, so
        /// a null cell left empty counts as unchanged.
        /// </summary>
        private string staryTekst = "";

        /// <summary>
        /// Holds a language assigned to Jezyk before the form is created; Load passes it to
        /// OdswiezJezyki.
        /// </summary>
        private string jezykPoczatkowy = string.Empty;

        public FrmTlumaczPytania(CntrlRaportyOZatrudnionych cntrl, Uprawnienia upr)
        {
            InitializeComponent();
            Infra.Formy.Narzedzia.PoprawUlozenieToolStrip(toolStripContainer1.TopToolStripPanel);
            this.upr = upr;
            this.cntrl = cntrl;
        }

        /// <summary>
        /// Before creation this reads and writes the buffer. Afterwards the getter returns the
        /// selected combo item, or null when the list is empty, and the setter selects by text,
        /// ignoring any exception.
        /// </summary>
        public string Jezyk
        {
            get
            {
                string res = null;
                if (!Created)
                    res = jezykPoczatkowy;
                else
                    if (cmbJezyki.Items.Count > 0)
                        res = (string)cmbJezyki.SelectedItem;
                return res;
            }
            set
            {
                if (!Created)
                    jezykPoczatkowy = value;
                else 
                    if (value != Jezyk)
                        try { cmbJezyki.Text = value;} catch {}
            }
        }

        #region Events ZmianaListyJezykow, ZmianaJezyka

        public event EventHandler ZmianaListyJezykow;
        public event EventHandler ZmianaJezyka;

        #endregion Events ZmianaListyJezykow, ZmianaJezyka

        #region Grid tłumaczeń

        /// <summary>
        /// Restores the numeric binding position after the reload, so the cursor stays at the same
        /// index (e.g. 3 stays 3) while that many rows remain.
        /// </summary>
        private void OdswiezDane()
        {
            int poz = bdsFunkcjeJez.Position;
            cntrl.DajPytaniaDoTlumaczeniaWJezyku(Jezyk, dsTlumacz);
            bdsFunkcjeJez.Position = poz;
        }


        private void dgFunkcjeJez_BeforeEdit(object sender, RowColEventArgs e)
        {
            staryTekst = dgFunkcjeJez[e.Row, e.Col] as string;
            if (staryTekst == null)
                staryTekst = string.Empty;
        }

        /// <summary>
        /// Limits typed translations to 80 characters.
        /// </summary>
        private void dgFunkcjeJez_SetupEditor(object sender, RowColEventArgs e)
        {
            TextBox txtBox = dgFunkcjeJez.Editor as TextBox;
            if (txtBox != null)
                txtBox.MaxLength = 80;
        }

        private void dgFunkcjeJez_AfterEdit(object sender, RowColEventArgs e)
        {
            // Only a real change reaches the controller; an untouched cell or empty-to-empty edit
            // does nothing.
            if ((dgFunkcjeJez[e.Row, e.Col] as string ?? string.Empty) != staryTekst)
            {
                KPRaportyDefPytaniaJez defPytanieJez = KPRaportyDefPytaniaJez.DataRow2KPRaportyDefPytaniaJez(
                        (DSTlumacz.KPRaportyDefPytaniaJezRow)((DataRowView)dgFunkcjeJez.Rows[e.Row].DataSource).Row);

                // Clearing the text removes the translation rather than saving an empty one.
                if (string.IsNullOrEmpty(defPytanieJez.trescPytania))
                    try
                    {
                        cntrl.UsunTlumaczenieDefPytania(defPytanieJez);
                    }
                    catch (Exception ex)
                    {
                        OknaDialogowe.ModyfikacjaNiePowiodlaSie(this, ex);
                    }
                else 
                    try
                    {
                        cntrl.ZapiszTlumaczenieDefPytania(defPytanieJez);
                    }
                    catch (Exception ex)
                    {
                        OknaDialogowe.ModyfikacjaNiePowiodlaSie(this, ex);
                    }
                OdswiezDane(); // Wymusza, zeby pole aktualizacji bylo aktualne
            }
        }


        #endregion Grid tłumaczeń


        private void FrmTlumaczPytania_Load(object sender, EventArgs e)
        {
            // The extender is added only when the form is top-level, not when it is embedded in
            // another container.
            if (TopLevel)
            {
                InfraFormExtender extender = new InfraFormExtender(this.components);
                this.Controls.Add(extender);
                extender.ExtendForm();
            }
            OdswiezJezyki(jezykPoczatkowy);
            bdsFunkcjeJez_CurrentChanged(null, null); // Wymusza początkowe uzupełnienie pola aktualizacji
        }


        /// <summary>
        /// Data is reloaded before ZmianaJezyka is raised, so handlers see the grid already filled
        /// for the new language.
        /// </summary>
        private void cmbJezyki_SelectedIndexChanged(object sender, EventArgs e)
        {
            OdswiezDane();
            OnZmianaJezyka(EventArgs.Empty);
        }

        #region Pole aktualizacji

        /// <summary>
        /// Falls back to "(brak)" when there is no current row or its Oper or DataCzas is null.
        /// </summary>
        private void bdsFunkcjeJez_CurrentChanged(object sender, EventArgs e)
        {
            DSTlumacz.KPRaportyDefPytaniaJezRow row = null;
            if (bdsFunkcjeJez.Current != null)
                row = (DSTlumacz.KPRaportyDefPytaniaJezRow)((DataRowView)bdsFunkcjeJez.Current).Row;
            if (row != null && !row.IsDataCzasNull() && !row.IsOperNull())
                lblAktualizacjaOperatorDataCzas.Text = upr.DajOpisUzytkownika(row.Oper) + " " + row.DataCzas.ToString();
            else lblAktualizacjaOperatorDataCzas.Text = "(brak)";
        }

        #endregion // Pole aktualizacji

        #region IFormaTlumaczenia Members

        public void OdswiezJezyki(string wybranyJezyk)
        {
            dsxJezyki.XJezyki.Clear();
            new CntrlXJezyki(upr).GetData(dsxJezyki);

            cmbJezyki.Items.Clear();
            // PL is skipped case-insensitively via ToUpper, so "pl" is excluded too.
            for (int i = 0; i < dsxJezyki.XJezyki.Rows.Count; i++)
                if (dsxJezyki.XJezyki[i].SyJezyka.ToUpper()!= "PL")
                     cmbJezyki.Items.Add(dsxJezyki.XJezyki[i].SyJezyka);

            // An empty or PL request, or one no longer in the list, falls back to the first
            // language; with no languages nothing is selected and Jezyk stays null.
            if (!string.IsNullOrEmpty(wybranyJezyk) && wybranyJezyk.ToUpper() != "PL")
                cmbJezyki.Text = wybranyJezyk;
            if (cmbJezyki.SelectedIndex < 0 && cmbJezyki.Items.Count > 0)
                cmbJezyki.SelectedIndex = 0;
        }

        #endregion


        protected virtual void OnZmianaJezyka(EventArgs e)
        {
            // Raised only when there are subscribers.
            if (ZmianaJezyka != null)
                ZmianaJezyka(this, e);            
        }

        protected virtual void OnZmianaListyJezykow(EventArgs e)
        {
            if (ZmianaListyJezykow != null)
                ZmianaListyJezykow(this, e);
        }

        /// <summary>
        /// Reloads the grid, then rebuilds the language list while trying to keep the current combo
        /// text selected.
        /// </summary>
        private void infraWordExcelToolStrip1_RefreshClick(EventArgs args, object sender)
        {
            OdswiezDane();
            String staryJezyk = cmbJezyki.Text;
            OdswiezJezyki(staryJezyk);
        }

        private void btnJezyki_Click(object sender, EventArgs e)
        {
            var dlg = CntrlXJezyki.DajUchwyt(upr).Szukaj(this);

            // Raised after every dialog close, whether or not a language was chosen.
            OnZmianaListyJezykow(EventArgs.Empty);
            String wybranyJezyk;
            if (dlg != null)
                wybranyJezyk = dlg.syJezyka;
            else
                wybranyJezyk = Jezyk;

            OdswiezJezyki(wybranyJezyk);
            // Jezyk already reflects the selection made by OdswiezJezyki, so the extra reload runs
            // only when that selection differs from the dialog's symbol. For example, if the
            // dialog returned PL, the first language is selected instead.
            if (dlg != null && dlg.syJezyka != Jezyk)
                OdswiezDane();
        }
    }
}
