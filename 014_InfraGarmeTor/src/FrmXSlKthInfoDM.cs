/*
 * Shows a modal dialog that adds or edits one additional-information record for the entity given
 * by sySlow and syKlucz. The constructor loads the available information definitions into ds
 * through cntrl, and bds feeds them to cmbSymbol. bds_CurrentChanged copies the selected
 * definition's group and names into the read-only boxes. Callers use Dopisz or Modyfikuj, which
 * block in ShowDialog and then return ret. btnOK_Click sets ret after validation and a successful
 * save; cancel or a failed save leaves it null. The modyfikacja flag, set only by Modyfikuj, picks
 * the save path, stops default contents from being copied in and skips the duplicate-symbol check.
 */
using System;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra.Standardy;
using System.Data;
using Infra.GarmeTor.Properties;

namespace Infra.GarmeTor
{
    public partial class FrmXSlKthInfoDM : Form
    {
        /// <summary>
        /// Loads definitions into ds and persists records through DopiszInt or ModyfikujInt.
        /// </summary>
        private CntrlXSlKthInfo cntrl;
        private Uprawnienia upr;
        /// <summary>
        /// Value returned by Dopisz and Modyfikuj; it is non-null only after OK saved successfully.
        /// </summary>
        private XSlKthInfo ret;
        /// <summary>
        /// False until Modyfikuj sets it; it changes saving, default-filling and duplicate
        /// validation.
        /// </summary>
        private bool modyfikacja;
        private XSlKthInfo modyfikowany;
        string sySlow = "";
        string syKlucz = "";

        internal FrmXSlKthInfoDM(string sySlow, string syKlucz, CntrlXSlKthInfo cntrl, Uprawnienia upr)
        {
            InitializeComponent();
            this.sySlow = sySlow;
            this.syKlucz = syKlucz;
            this.cntrl = cntrl;
            this.upr = upr;

            // Embeds a CtrXSlKth control built from the same two keys, filling the top panel.
            CtrXSlKth frm = new CtrXSlKth(sySlow, syKlucz);
            frm.Parent = pnlCntrl;
            frm.Dock = DockStyle.Fill;
            frm.Visible = true;

            // Must run before the manual bds_CurrentChanged call below, so bds has rows to read.
            SetData();

            // Called directly so the boxes show the first definition even if no CurrentChanged
            // event fired during loading.
            bds_CurrentChanged(null, null);
            infraFormExtender1.ExtendForm();
            
        }

        internal void SetData()
        {
            // Refills ds; because bds and cmbSymbol are bound to it, the combo list refreshes as
            // well.
            cntrl.GetDataDM(ds);
        }

        internal XSlKthInfo Dopisz(IWin32Window oknoRodzica)
        {
            // The designer title ends in "- ", so the mode word completes it.
            this.Text += "dopisywanie";
            cmbSymbol.Select();
            ShowDialog(oknoRodzica);
            return ret;
        }

        internal XSlKthInfo Modyfikuj(XSlKthInfo ent, IWin32Window oknoRodzica)
        {
            this.Text += "modyfikacja";
            modyfikacja = true;
            modyfikowany = ent;

            // Selecting the symbol moves bds and fires bds_CurrentChanged. modyfikacja is already
            // true, so defaults are not copied over the stored contents set just below.
            cmbSymbol.SelectedValue = modyfikowany.syInfo;
            // The symbol identifies the existing record, so it is locked while editing.
            cmbSymbol.ReadOnly = true;
            cmbSymbol.TabStop = false;
            txtZawartosc1.Text = modyfikowany.info1War;
            txtZawartosc2.Text = modyfikowany.info2War;
            txtOpis.Text = modyfikowany.opis;
            txtZawartosc1.Select();

            ShowDialog(oknoRodzica);
            return ret;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Nothing is built or saved unless form validation passes; on failure the dialog
            // simply stays open.
            if (InfraFormExtender.Validate(this))
            {
                if (modyfikacja)
                {
                    try
                    {
                        // Keys, symbol, table and group come from the original record; only the
                        // contents, the description, the login and the timestamp are new.
                        ret = new XSlKthInfo(modyfikowany.sySlow, modyfikowany.syKth, modyfikowany.syInfo, modyfikowany.tabela,
                                                modyfikowany.grupaInfo, txtZawartosc1.Text, txtZawartosc2.Text, txtOpis.Text, upr.Login, DateTime.Now);
                        cntrl.ModyfikujInt(ret);
                        Close();
                    }
                    catch (Exception ex)
                    {
                        OknaDialogowe.ModyfikacjaNiePowiodlaSie(this, ex);
                        // The dialog stays open after the error, and ret is reset so a later
                        // cancel still returns null.
                        ret = null;
                    }
                }
                else
                {
                    try
                    {
                        // A new record takes its symbol from the combo, the fixed table name
                        // "XSlKthInfo" and the group shown in txtGrupa.
                        ret = new XSlKthInfo(sySlow, syKlucz, cmbSymbol.SelectedValue.ToString(), "XSlKthInfo",
                                                txtGrupa.Text, txtZawartosc1.Text, txtZawartosc2.Text, txtOpis.Text, upr.Login, DateTime.Now);
                        cntrl.DopiszInt(ret);
                        Close();
                    }
                    catch (Exception ex)
                    {
                        OknaDialogowe.DodawanieNiePowiodloSie(this, ex);
                        ret = null;
                    }

                }

            }
        }

        private void btnAnuluj_Click(object sender, EventArgs e)
        {
            ret = null;
            Close();
        }

        private void cmbSymbol_BtnSzukajClick(object sender, EventArgs e)
        {
            // This local cntrl shadows the field; it opens a search dialog limited to this entity
            // and table.
            CntrlXInfoInstal cntrl = new CntrlXInfoInstal(upr, sySlow, syKlucz, "XSlKthInfo");

            XInfoInstal xin = cntrl.Szukaj(this);

            if (xin != null)
            {
                // Reloads ds so the returned symbol is in the bound list before it is selected.
                SetData();
                cmbSymbol.SelectedValue = xin.syInfo;
            }
        }

        private void bds_CurrentChanged(object sender, EventArgs e)
        {
            try
            {
                // If there is no current row, the cast throws. The empty catch then leaves every
                // box unchanged.
                DSXSlKthInfoDM.XInfoInstalRow row = ((DSXSlKthInfoDM.XInfoInstalRow)((DataRowView)bds.Current).Row);

                txtGrupa.Text = row.GrupaInfo;
                txtNazwa1.Text = row.Info1Nazwa;
                txtNazwa2.Text = row.Info2Nazwa;

                // Defaults are copied only when adding, so an edited record keeps its stored
                // contents.
                if (!modyfikacja)
                {
                    txtZawartosc1.Text = row.Info1War;
                    txtZawartosc2.Text = row.Info2War;
                }
            }
            catch
            {
            }
        }

        private void txtZawartosc1__CustomValidation(object sender, CustomValidationEventArgs e)
        {
            switch (cmbSymbol.SelectedValue.ToString())
            {
                // For example, "30" passes, while "0" or "400" fails the range check. "abc" fails
                // in int.Parse and reaches the catch with the same message.
                case "100TerminZaplat": //+Termin Zaplaty numeryczne od 1 do 365
                    try
                    {
                        if (int.Parse(txtZawartosc1.Text) < 1 || int.Parse(txtZawartosc1.Text) > 365)
                            { e.CriticalError = true; e.ErrorMessage = "Dopuszczalne są tylko wartości z przedziału 1-365"; }
                    }
                    catch { e.CriticalError = true; e.ErrorMessage = "Dopuszczalne są tylko wartości z przedziału 1-365"; }
                    break;
                case "200LimitKredytu": //+Limit Kredytu, numeryczny 100.00-999.999.999.00
                    try
                    { 
                        // double.Parse uses the current culture, so the decimal separator depends
                        // on it. Text that cannot be parsed reaches the catch.
                        if (double.Parse(txtZawartosc1.Text) < 100.00 || double.Parse(txtZawartosc1.Text) > 999999999.99)
                        { e.CriticalError = true; e.ErrorMessage = "Dopuszczalne są tylko wartości z przedziału 100,00-999.999.999,00"; }
                    }
                    catch { e.CriticalError = true; e.ErrorMessage = "Dopuszczalne są tylko wartości z przedziału 100,00-999.999.999,00"; }
                    break;

                case "300OdsetkiDomys":
                    try
                    { 
                        // Exactly one character from the set is accepted. "W" passes; "w", "PU"
                        // and empty text fail.
                        if ((txtZawartosc1.Text.Length != 1) || !"PUHWMO".Contains(txtZawartosc1.Text))
                        { e.CriticalError = true; e.ErrorMessage = "Dopuszczalne są tylko wartości ‘P’ lub ‘U’ lub ‘H’ lub ‘W’ lub ‘M’ lub ‘O’"; }
                    }
                    catch { e.CriticalError = true; e.ErrorMessage = "Dopuszczalne są tylko wartości ‘P’ lub ‘U’ lub ‘H’ lub ‘W’ lub ‘M’ lub ‘O’"; }
                    break; //+Odsetki - zawsze ‘P’ lub ‘H’ lub 'W' lub 'U' lub 'M' lub 'O'            
            }
        }

        private void txtZawartosc2__CustomValidation(object sender, CustomValidationEventArgs e)
        {
            // Reset on every run because a previously selected symbol may have cleared it. Only
            // 902Opiekun and 300OdsetkiDomys make this field optional.
            txtZawartosc2._PoleWymagane = true;

            switch (cmbSymbol.SelectedValue.ToString())
            {
                case "100TerminZaplat": //+Termin Zaplaty numeryczne od 1 do 365
                    try
                    {
                        if (int.Parse(txtZawartosc2.Text) < 1 || int.Parse(txtZawartosc2.Text) > 365)
                            { e.CriticalError = true; e.ErrorMessage = "Dopuszczalne są tylko wartości z przedziału 1-365"; }
                    }
                    catch { e.CriticalError = true; e.ErrorMessage = "Dopuszczalne są tylko wartości z przedziału 1-365"; }
                    break;
                        
                case "200LimitKredytu":  //+Limit Kredytu, numeryczny 100.00-999.999.999.00
                    try
                    {
                        if (double.Parse(txtZawartosc2.Text) < 100.00 || double.Parse(txtZawartosc2.Text) > 999999999.99)
                        { e.CriticalError = true; e.ErrorMessage = "Dopuszczalne są tylko wartości z przedziału 100,00-999.999.999,00"; }
                    }
                    catch { e.CriticalError = true; e.ErrorMessage = "Dopuszczalne są tylko wartości z przedziału 100,00-999.999.999,00"; }
                    break;

                case "902Opiekun":
                    txtZawartosc2._PoleWymagane = false;
                    break;

                case "300OdsetkiDomys":
                    txtZawartosc2._PoleWymagane = false;
                    try
                    {
                        // For this symbol, the second contents field is required only when the
                        // first is "W".
                        if (txtZawartosc1.Text == "W" && txtZawartosc2.Text == "") 
                            { e.CriticalError = true; e.ErrorMessage = "Należy uzupełnić nr. umowy"; }
                    }
                    catch { e.CriticalError = true; e.ErrorMessage = "Należy uzupełnić nr. umowy"; }
                    break; //+Odsetki - zawsze ‘P’ lub ‘H’ lub 'W' lub 'U' lub 'M' lub 'O'            
            }
        }

        private void cmbSymbol__CustomValidation(object sender, CustomValidationEventArgs e)
        {
            try
            {
                // Checked only when adding, since an edited record already owns its symbol.
                // Exceptions from the lookup are swallowed, so they never block the save.
                if (!modyfikacja && XSlKthInfo.CzyJuzSyInfoWykorzystane(sySlow, syKlucz, cmbSymbol.SelectedValue.ToString()))
                { e.CriticalError = true; e.ErrorMessage = "Ta informacja dodatkowa jest już wykorzystana dla tego kontrahenta"; }
            }
            catch { }

        }
    }
}
