/*
 * Runs a modal dialog that adds or edits one locality: its name, country, province, county,
 * commune and a town-or-village flag. A controller calls one of four entry points, which load
 * lookup tables into the bound dataset, fill the controls, show the dialog and return the xSlMiast
 * field that the OK handler builds and saves through the controller. The province, county and
 * commune combos, the lookup buttons, the grid double-click and the postal-code box all route
 * through UpdateAll. UpdateAll fills the three combos from one chosen level and narrows the lists
 * through UpdateFilter. The zmiana flag stops UpdateAll from re-entering while it sets combo
 * values.
 */
using System;
using System.Windows.Forms;

using Infra;
using Infra.Bezpieczenstwo;
using Infra.Standardy;
using Infra.Formy;

namespace Infra.GarmeTor
{
    /// <summary>
    /// formularz dialogowy słownika miejscowości modyfikacja
    /// </summary>
    public partial class FrmXSlMiastDM : Form
    {
        /// <summary>
        /// uprawnienia przekazane do okna
        /// </summary>
        private Uprawnienia upr;

        /// <summary>
        /// kontroler przekazany do okna
        /// </summary>
        private CntrlXSlMiast cntrl;

        /// <summary>
        /// właściwość w której zostanie przekazana dodawana miejscowość
        /// </summary>
        private XSlMiast xSlMiast;

        /// <summary>
        /// Miejscowość przekazana do modyfikacji
        /// </summary>
        private XSlMiast modyfikowany;

        /// <summary>
        /// filtrowanie wyświetlanych gmin względem wojewódźtwa
        /// </summary>
        private string filterWoj = "";

        /// <summary>
        /// filtrowanie wyświetlanych gmin względem powiatu
        /// </summary>
        private string filterPow = "";

        /// <summary>
        /// zmienna informuje czy okno jest w trybie modyfikacji
        /// </summary>
        private bool modyfikacja;

        /// <summary>
        /// pomocnicza zmienna przy zmianach na comboboxach gmin-powiat-województwo
        /// </summary>
        private bool zmiana = false;

        /// <summary>
        /// Cleared only by ModyfikujPodzialBezZapisu. When false, the OK handler builds the edited
        /// object but skips the controller's modify call, so the caller gets an object that has not
        /// been saved.
        /// </summary>
        private bool zapis = true;

        /// <summary>
        /// Set to true by the two ModyfikujPodzial entry points. The OK handler then skips the
        /// check for references from other modules that plain Modyfikuj requires before saving.
        /// </summary>
        private bool modyfikacjaPodzialuAdm;

        /// <summary>
        /// metoda przypisuje uprawnienia i kontroler oraz rozszerza okno
        /// </summary>
        /// <param name="upr">uprawnienia przekazane do okna</param>
        /// <param name="cntrl">kontroler przekazany do okna</param>
        internal FrmXSlMiastDM(Uprawnienia upr, CntrlXSlMiast cntrl)
        {
            // The designer must create the controls before the fields below are assigned and
            // before the extender is set up, because the extender works on this form's controls.
            InitializeComponent();
            this.upr = upr;
            this.cntrl = cntrl;
            ifeExtend.ExtendForm();
        }

        /// <summary>
        /// metoda pobiera dane do gridów
        /// </summary>
        private void SetData()
        {
            // Fills ds, which backs the province, county, commune and grid binding sources and the
            // country combo. It runs at the start of each entry point and again after each lookup
            // dialog returns, so the combos can resolve the value that was just picked.
            cntrl.GetDataModyfikacja(ds);
        }

        #region Wywołania zewnętrzne

        /// <summary>
        /// metoda wywoływana z kontrolera do trybu dodawania obiektu
        /// </summary>
        /// <param name="oknoRodzica">okno z którego zostało wywołane poprzez metodę</param>
        internal XSlMiast Dodaj(IWin32Window oknoRodzica)
        {
            // Data is loaded first because every SelectedValue assignment below is resolved
            // against rows bound from ds.
            SetData();
            modyfikacjaPodzialuAdm = false;
            // The designer caption ends in " - ", so the mode word is appended after it.
            Text += "dodawanie";
            // Index 0 is "Miasto" and index 1 is "Wieś", as listed in the designer.
            cmbMiastoWies.SelectedIndex = 0;
            
            cmbKraj.Select();
            // Blocks until Close. Because modyfikacja stays false, the Shown handler resets the
            // country to PL and clears the administrative selections.
            ShowDialog(oknoRodzica);
            // Holds whatever btnOk_Click assigned; the field is null if the handler never assigned
            // it.
            return xSlMiast;
        }

        /// <summary>
        /// metoda wywoływana z kontrolera do trybu modyfikowania obiektu
        /// </summary>
        /// <param name="ent">encja przekazywana do modyfikacji</param>
        /// <param name="oknoRodzica">okno wywołujące ten formularz</param>
        internal XSlMiast ModyfikujPodzial(XSlMiast ent, IWin32Window oknoRodzica)
        {
            // Same preparation as Modyfikuj, but the name and the country are then locked, so only
            // the administrative assignment and the town/village flag can change.
            SetData();
            modyfikacjaPodzialuAdm = true;
            Text += "modyfikacja";
            modyfikacja = true;
            modyfikowany = ent;
            txtNazwa.Text = ent.nMiasta;
            // The country is set first; the enabling of the province, county and commune controls
            // depends on it being PL.
            cmbKraj.SelectedValue = ent.CountryCode;
            if (ent.CountryCode == "PL")
            {
                // A positive commune number is resolved through UpdateAll mode 2 (commune, then
                // county, then province), which fills all three combos and moves the grid to the
                // commune's row. Without a commune, all three combos are cleared with -1.
                if (ent.lpGmina > 0)
                {
                    UpdateAll(ent.lpGmina.ToString(), 2);
                }
                else
                {
                    cmbWoj.SelectedValue = -1;
                    cmbPow.SelectedValue = -1;
                    cmbGmina.SelectedValue = -1;
                }
            }
            // When the commune did not yield a province, the province code kept in the entity's
            // comment is parsed as an integer and selected instead.
            if (cmbWoj.Text == "" && ent.komentarzSyWoj != "")
                cmbWoj.SelectedValue = int.Parse(ent.komentarzSyWoj);
            if (ent.komentarzKodPoczt != "")
            {
                // The designer text of lblKod is "Kod miejscowości: ", so the stored postal code
                // appears after that caption.
                lblKod.Text += ent.komentarzKodPoczt;
                lblKod.Visible = true;
            }
            // 'W' selects index 1 (Wieś). Any other value, including '\0', selects index 0
            // (Miasto).
            if (ent.miastoWies == 'W')
                cmbMiastoWies.SelectedIndex = 1;
            else
                cmbMiastoWies.SelectedIndex = 0;
            // Clears the error marks left on the name box after it was filled in code.
            txtNazwa._ClearErrors();
            // The name and the country become read-only and leave the tab order, and the country
            // lookup button is disabled.
            txtNazwa.ReadOnly = true;
            txtNazwa.TabStop = false;
            cmbKraj.ReadOnly = true;
            cmbKraj.TabStop = false;
            btnKrajSzukaj.Enabled = false;
            btnKrajSzukaj.TabStop = false;
            // Re-applies the enable/disable rules for the entity's country after the other fields
            // were filled.
            cmbKraj_SelectedValueChanged(null, null);
            ShowDialog(oknoRodzica);
            return xSlMiast;
        }

        /// <summary>
        /// Identical to ModyfikujPodzial, except that zapis is cleared and the country rules are
        /// not re-applied by a direct call.
        /// </summary>
        internal XSlMiast ModyfikujPodzialBezZapisu(XSlMiast ent, IWin32Window oknoRodzica)
        {
            SetData();
            modyfikacjaPodzialuAdm = true;
            Text += "modyfikacja";
            modyfikacja = true;
            // This makes btnOk_Click return the edited object without calling cntrl.IntModyfikuj.
            zapis = false;
            modyfikowany = ent;
            txtNazwa.Text = ent.nMiasta;
            cmbKraj.SelectedValue = ent.CountryCode;
            if (ent.CountryCode == "PL")
            {
                if (ent.lpGmina > 0)
                {
                    UpdateAll(ent.lpGmina.ToString(), 2);
                }
                else
                {
                    cmbWoj.SelectedValue = -1;
                    cmbPow.SelectedValue = -1;
                    cmbGmina.SelectedValue = -1;
                }
            }
            if (cmbWoj.Text == "" && ent.komentarzSyWoj != "")
                cmbWoj.SelectedValue = int.Parse(ent.komentarzSyWoj);
            if (ent.komentarzKodPoczt != "")
            {
                lblKod.Text += ent.komentarzKodPoczt;
                lblKod.Visible = true;
            }
            if (ent.miastoWies == 'W')
                cmbMiastoWies.SelectedIndex = 1;
            else
                cmbMiastoWies.SelectedIndex = 0;
            txtNazwa._ClearErrors();
            txtNazwa.ReadOnly = true;
            txtNazwa.TabStop = false;
            cmbKraj.ReadOnly = true;
            cmbKraj.TabStop = false;
            btnKrajSzukaj.Enabled = false;
            btnKrajSzukaj.TabStop = false;
            ShowDialog(oknoRodzica);
            return xSlMiast;
        }


        /// <summary>
        /// Full edit: the name and the country stay editable. Because modyfikacjaPodzialuAdm is
        /// false, OK checks for references from other modules before saving.
        /// </summary>
        internal XSlMiast Modyfikuj(XSlMiast ent, IWin32Window oknoRodzica)
        {
            SetData();
            modyfikacjaPodzialuAdm = false;
            Text += "modyfikacja";
            modyfikacja = true;
            modyfikowany = ent;
            txtNazwa.Text = ent.nMiasta;
            cmbKraj.SelectedValue = ent.CountryCode;
            if (ent.CountryCode == "PL")
            {
                if (ent.lpGmina > 0)
                {
                    UpdateAll(ent.lpGmina.ToString(), 2);
                }
                else
                {
                    cmbWoj.SelectedValue = -1;
                    cmbPow.SelectedValue = -1;
                    cmbGmina.SelectedValue = -1;
                }
            }
            if (cmbWoj.Text == "" && ent.komentarzSyWoj!="")
                cmbWoj.SelectedValue = int.Parse(ent.komentarzSyWoj);
            if (ent.komentarzKodPoczt != "")
            {
                lblKod.Text += ent.komentarzKodPoczt;
                lblKod.Visible = true;
            }
            if (ent.miastoWies == 'W')
                cmbMiastoWies.SelectedIndex = 1;
            else
                cmbMiastoWies.SelectedIndex = 0;
            txtNazwa._ClearErrors();
            ShowDialog(oknoRodzica);
            return xSlMiast;
        }

        /// <summary>
        /// obsługa zatwierdzania formularza przyciskiem OK
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            // Runs the control validations, including the custom handlers below. If they report a
            // failure, the dialog stays open.
            if (!InfraFormExtender.Validate(this))
                return;
            char mw = '\0';
            // Subtracting -1 shifts the index by one: no selection (-1) gives 0 and '\0', "Miasto"
            // (0) gives 1 and 'M', "Wieś" (1) gives 2 and 'W'.
            switch (cmbMiastoWies.SelectedIndex - -1)
            {
                case 0: //pusta
                    mw = '\0';
                    break;
                case 1: //miasto
                    mw = 'M';
                    break;
                case 2: //wies
                    mw = 'W';
                    break;
            }
            if (modyfikacja)
            {
                // kom defaults to the stored comment province. If the stored value is "12" and
                // province 12 is selected, Convert.ToString gives "12", the values match and kom
                // stays "12".
                string kom = modyfikowany.komentarzSyWoj;
                // SelectedValue is null when no province is chosen, for example for a foreign
                // country, and is then treated as an empty string. The comment province is only replaced after
                // the user confirms, and only when a comment province was set.
                if (modyfikowany.komentarzSyWoj != Convert.ToString(cmbWoj.SelectedValue))
                {
                    if (!String.IsNullOrWhiteSpace(modyfikowany.komentarzSyWoj))
                    {

                        // Answering No returns without closing, so the user can correct the
                        // province.
                        if (
                            Infra.Standardy.OknaDialogowe.QuestionSzablon(
                                "Przypisano inne województwo niż sugerowane w komentarzu. Czy zapisać wprowadzone zmiany?",
                                "Uwaga!", this) == DialogResult.Yes)
                            kom = Convert.ToString(cmbWoj.SelectedValue);
                        else
                            return;
                    }
                    else
                        kom = Convert.ToString(cmbWoj.SelectedValue);
                }
                // The new name is accepted only if ComputeKeyName gives the stored KeyName.
                // Otherwise a message is shown and the dialog stays open with no object built.
                if (modyfikowany.KeyName != XSlMiast.ComputeKeyName(txtNazwa.Text))
                    Standardy.OknaDialogowe.AsteriskSzablon(
                        "Zmiany dokonane w nazwie miejscowości wykraczają poza zakres możliwych zmian. Możliwe zmiany w nazwie miejscowości to poprawa błędów literowych nie zmieniających ilości i kolejności znaków oraz wprowadzanie i usuwanie znaków rozdzielających człony nazwy miejscowości");
                else
                {

                    // Keeps the original number and stored postal code. The commune number is 0
                    // when the commune combo is disabled, which happens for a country other than
                    // PL. The current login and time are recorded.
                    xSlMiast = new XSlMiast(modyfikowany.nrMiasta, txtNazwa.Text, (cmbGmina.Enabled) ? int.Parse(cmbGmina.SelectedValue.ToString()) : 0,
                        XSlMiast.ComputeKeyName(txtNazwa.Text),
                        cmbKraj.SelectedValue.ToString(), modyfikowany.komentarzKodPoczt, kom, mw, upr.Login, DateTime.Now);
                    // With zapis false, both the reference check and the save are skipped and the
                    // dialog simply closes with the built object.
                    if (zapis)
                    {
                        if (!this.modyfikacjaPodzialuAdm)
                        {
                            // When references exist, the result is cleared and the dialog closes,
                            // so the caller receives null.
                            if (!cntrl.SprawdzMozliwoscModyfikacji(xSlMiast))
                            {
                                Standardy.OknaDialogowe.AsteriskSzablon(
                                    "Do tej miejscowości istnieją odwołania w innych modułach. Modyfikacja nie jest możliwa");
                                xSlMiast = null;
                                Close();
                                return;
                            }
                        }
                        try
                        {
                            // If the save fails, an error is shown and the result is cleared, but
                            // the dialog stays open so the user can retry or cancel.
                            cntrl.IntModyfikuj(xSlMiast);
                        }
                        catch (Exception ex)
                        {
                            Standardy.OknaDialogowe.ModyfikacjaNiePowiodlaSie(this, ex);
                            xSlMiast = null;
                            return;
                        }
                    }
                    Close();
                    
                }
            }
            else //jestem w trybie dodawania
            {
                // A new locality gets number 0 and empty postal-code and province comments. The
                // commune is 0 when the commune combo is disabled.
                xSlMiast = new XSlMiast(0, txtNazwa.Text, cmbGmina.Enabled ? int.Parse(cmbGmina.SelectedValue.ToString()) : 0,
                        XSlMiast.ComputeKeyName(txtNazwa.Text),
                        cmbKraj.SelectedValue.ToString(), "", "", mw,
                        upr.Login, DateTime.Now);
                // When a locality with the same computed key already exists in the chosen country,
                // FrmMiastaPodobne is shown. A false result from it keeps this dialog open without
                // saving.
                if (XSlMiast.ExistsKeyInCountry(XSlMiast.ComputeKeyName(txtNazwa.Text),
                        cmbKraj.SelectedValue.ToString()))
                {
                   
                    if(!new FrmMiastaPodobne(xSlMiast).ShowDialog(this))
                        return;

                }
                try
                {
                    // The controller performs the insert. On failure, the result is cleared and
                    // the dialog stays open.
                    cntrl.IntDodaj(this.xSlMiast);

                }
                catch (Exception ex)
                {
                    Standardy.OknaDialogowe.DodawanieNiePowiodloSie(this, ex);
                    xSlMiast = null;
                    return;
                }
                Close();
            }
        }

        /// <summary>
        /// obsługa zatwierniania formularza przyciskiem Cancel
        /// </summary>
        private void btnAnuluj_Click(object sender, EventArgs e)
        {
            
            // btnAnuluj is also the form's CancelButton with DialogResult.Cancel, so pressing
            // Escape closes the dialog the same way.
            Close();
        }

        #endregion

        #region akcje przycisków

        /// <summary>
        /// metoda wywołuje formularz słownika krajów. Odbiera z niego kod kraju i nazwę kraju ustawia na tych wartościach kontrolki
        /// </summary>
        private void btnKrajSzukaj_Click(object sender, EventArgs e)
        {
            // This local cntrl is the country dictionary's controller and hides the form's cntrl
            // field inside this method.
            CntrlXPanstwa cntrl = new CntrlXPanstwa(upr);
            XPanstwa p = cntrl.Szukaj(this);
            if(p!=null)
            {
                // The data is reloaded before the pick is applied, so the combo can resolve the
                // chosen country code.
                SetData();
                cmbKraj.SelectedValue = p.CountryCode;
                cmbKraj.Text = p.NamePl;
            }
            
        }

        /// <summary>
        /// metoda wywołuje formularz słownika województw. Odbiera z niego kod województwa i nazwę województwa ustawia na tych wartościach kontrolki
        /// </summary>
        private void btnWojewodztwoSzukaj_Click(object sender, EventArgs e)
        {

            CntrlXSlWoj cntrl = new CntrlXSlWoj(upr);
            XSlWoj w = cntrl.Szukaj(this);
            if (w != null)
            {
                SetData();
                // A province implies Poland, so PL is set before UpdateAll; that enables the
                // administrative combos that UpdateAll fills.
                cmbKraj.SelectedValue = "PL";
                UpdateAll(w.syWoj, 0);
            }
        }

        /// <summary>
        /// metoda wywołuje formularz słownika powiatów. Odbiera z niego liczbę porządkową powiatu i nazwę województwa ustawia na tych wartościach kontrolki
        /// </summary>
        private void btnPowiatSzukaj_Click(object sender, EventArgs e)
        {

            CntrlXSlPow cntrl = new CntrlXSlPow(upr);
            XSlPow w = cntrl.Szukaj(this);
            if (w != null)
            {
                SetData();
                cmbKraj.SelectedValue = "PL";

                // Mode 1 resolves the county's province and fills both combos, then clears the
                // commune.
                UpdateAll(w.lpPow.ToString(), 1);
            }
        }

        /// <summary>
        /// metoda wywołuje formularz słownika gmin. Odbiera z niego liczbę porządkową gminy i nazwę województwa ustawia na tych wartościach kontrolki
        /// </summary>
        private void btnGminaSzukaj_Click(object sender, EventArgs e)
        {

            CntrlXSlGmin cntrl = new CntrlXSlGmin(upr);
            XSlGmin w = cntrl.Szukaj(this);
            if (w != null)
            {
                SetData();
                 cmbKraj.SelectedValue = "PL";
                // Mode 2 fills province, county and commune and moves the grid to the chosen
                // commune's row.
                UpdateAll(w.lpGmina.ToString(), 2);
            }
        }

        #endregion

        /// <summary>
        /// metoda sprawdza nazwę miejscowości w wybranym kraju; dla krajów innych niż Polska zwraca true
        /// </summary>
        private bool Testmiasto()
        {
            // Any country other than PL passes without a name check.
            if (cmbKraj.SelectedValue.ToString() != "PL")
                return true;
            return XSlMiast.TestMiasto(txtNazwa.Text, cmbKraj.SelectedValue.ToString());
        }

        /// <summary>
        /// wyłączanie kontrolek gdy kraj inny niż polska
        /// </summary>
        private void cmbKraj_SelectedValueChanged(object sender, EventArgs e)
        {
            // When no country is selected, SelectedValue is null, and the exception from ToString
            // is swallowed, leaving the controls as they were.
            try
            {
                if (cmbKraj.SelectedValue.ToString() == "PL")
                {
                    cmbWoj.Enabled = true;
                    cmbPow.Enabled = true;
                    cmbGmina.Enabled = true;
                    dgMain.Visible = true;
                    dgMain.Enabled = true;
                    cmbGmina._Wymagane = true;
                    cmbPow._Wymagane = true;
                    cmbWoj._Wymagane = true;
                    cmbWoj._ClearErrors();
                    cmbPow._ClearErrors();
                    cmbGmina._ClearErrors();
                    btnGminaSzukaj.Enabled = true;
                    btnPowiatSzukaj.Enabled = true;
                    btnWojewodztwoSzukaj.Enabled = true;
                    txtKodPocztowy.Enabled = true;
                }
                else
                {
                    // For a foreign country, the administrative combos are emptied, disabled and
                    // no longer required, so validation does not flag them. The grid is hidden and
                    // the postal-code box is disabled.
                    cmbWoj.SelectedIndex = -1;
                    cmbPow.SelectedIndex = -1;
                    cmbGmina.SelectedIndex = -1;
                    cmbWoj.Text = "";
                    cmbPow.Text = "";
                    cmbGmina.Text = "";
                    cmbWoj.Enabled = false;
                    cmbPow.Enabled = false;
                    cmbGmina.Enabled = false;
                    dgMain.Enabled = false;
                    dgMain.Visible = false;
                    cmbGmina._Wymagane = false;
                    cmbPow._Wymagane = false;
                    cmbWoj._Wymagane = false;
                    cmbWoj._ClearErrors();
                    cmbPow._ClearErrors();
                    cmbGmina._ClearErrors();
                    btnGminaSzukaj.Enabled = false;
                    btnPowiatSzukaj.Enabled = false;
                    btnWojewodztwoSzukaj.Enabled = false;
                    txtKodPocztowy.Enabled = false;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// funkcja uaktualnia zmienne filtrowania danych i wpisuje wartości, kody poszczególnych wartości zgodnie z decyzją użytkownika
        /// </summary>
        /// <param name="wartosc">kod elementu na którym ma zostać wykonana operacja</param>
        /// <param name="tryb">od którego elementu się odwołać 0-wojewodztwo 1-powiat 2-gmina 3-gmina w dwuklik na gmine w gridzie</param>
        private void UpdateAll(string wartosc, int tryb)
        {
            // Setting SelectedValue or Text below raises the combos' TextChanged handlers, which
            // call UpdateAll again. This flag makes those nested calls return immediately.
            if(zmiana==true)
                return;
            zmiana = true;
            try
            {
                // Mode says which level wartosc identifies: 0 is a province code, 1 a county
                // number, 2 a commune number, 3 a commune number coming from the grid.
                switch (tryb)
                {
                    case 0: //wojewodztwo
                        // An empty value clears both filters and all three selections.
                        if (wartosc == "") //wybrano w trybie wpisania pustego ciągu
                        {
                            filterWoj = "";
                            filterPow = "";
                            UpdateFilter();
                            cmbWoj.SelectedValue = -1;
                            cmbPow.SelectedValue = -1;
                            cmbGmina.SelectedValue = -1;
                        }
                        else
                        {
                            // A province narrows the grid, county and commune lists to that
                            // province. The county filter is cleared so the province filter
                            // applies.
                            XSlWoj w = XSlWoj.DajObiekt(wartosc);
                            filterWoj = w.syWoj;
                            filterPow = "";
                            UpdateFilter();
                            cmbWoj.SelectedValue = w.syWoj;
                            cmbWoj.Text = w.nWojew;
                            cmbPow.SelectedValue = -1;
                            cmbGmina.SelectedValue = -1;
                        }
                        break;
                    case 1: //powiat
                        if (wartosc == "") //wybrano w trybie wpisania pustego ciągu
                        {
                            filterPow = "";
                            UpdateFilter();
                            cmbPow.SelectedValue = -1;
                            cmbGmina.SelectedValue = -1;
                        }
                        else
                        {
                            
                            // wartosc is parsed as a county number, and the county's RegionCode
                            // gives the province. Both filters are then set, and the county filter
                            // takes effect.
                            XSlPow p = XSlPow.GetByNumber(int.Parse(wartosc));
                            XSlWoj w = XSlWoj.DajObiekt(p.RegionCode);
                            filterWoj = w.syWoj;
                            filterPow = p.lpPow.ToString();
                            UpdateFilter();
                            cmbWoj.SelectedValue = w.syWoj;
                            cmbWoj.Text = w.nWojew;
                            cmbPow.SelectedValue = p.lpPow;
                            cmbPow.Text = p.nPowiat;
                            cmbGmina.SelectedValue = -1;
                        }
                        break;
                    case 2://gmina
                        if (wartosc == "") //wybrano w trybie wpisania pustego ciągu
                        {
                            cmbGmina.SelectedValue = -1;
                        }
                        else
                        {
                            // The chain runs commune, then county through g.lpPow, then province
                            // through p.RegionCode.
                            XSlGmin g = XSlGmin.DajObiekt(int.Parse(wartosc));
                            XSlPow p = XSlPow.GetByNumber(g.lpPow);
                            XSlWoj w = XSlWoj.DajObiekt(p.RegionCode);
                            filterWoj = w.syWoj;
                            filterPow = p.lpPow.ToString();
                            UpdateFilter();
                            cmbWoj.SelectedValue = w.syWoj;
                            cmbWoj.Text = w.nWojew;
                            cmbPow.SelectedValue = p.lpPow;
                            cmbPow.Text = p.nPowiat;
                            cmbGmina.SelectedValue = g.lpGmina;
                            cmbGmina.Text = g.nGmina;
                            // Moves the grid to the commune's row. Mode 3 omits this step because
                            // the double-clicked row is already current.
                            dgMain._UstawNaWierszu(new string[] { "LpGmina", g.lpGmina.ToString() });


                        }
                        break;
                    case 3: //gmina z gridu
                        if (wartosc == "") //wybrano w trybie wpisania pustego ciągu
                        {
                            cmbGmina.SelectedValue = -1;
                        }
                        else
                        {
                            // Same resolution as mode 2, without repositioning the grid.
                            XSlGmin g = XSlGmin.DajObiekt(int.Parse(wartosc));
                            XSlPow p = XSlPow.GetByNumber(g.lpPow);
                            XSlWoj w = XSlWoj.DajObiekt(p.RegionCode);
                            filterWoj = w.syWoj;
                            filterPow = p.lpPow.ToString();
                            UpdateFilter();
                            cmbWoj.SelectedValue = w.syWoj;
                            cmbWoj.Text = w.nWojew;
                            cmbPow.SelectedValue = p.lpPow;
                            cmbPow.Text = p.nPowiat;
                            cmbGmina.SelectedValue = g.lpGmina;
                            cmbGmina.Text = g.nGmina;
                        }
                        break;
                }
            }
                
            catch
            {
            }
            // A failed lookup or parse inside the try abandons the remaining assignments, but
            // these lines still run, so zmiana is reset and the combos' error marks are cleared.
            txtNazwa._IsOk();
            cmbWoj._ClearErrors();
            cmbPow._ClearErrors();
            cmbGmina._ClearErrors();
            zmiana = false;
        }

        /// <summary>
        /// funkcja ma za zadanie poszukać wpisanej nazwy województwa w bazie i prztransformować ją w zgodną z bazą nazwę o uzycie właściwych wielkich liter oraz odszukanie odpowiedniego kodu sy_woj
        /// </summary>
        private void cmbWoj_TextChanged(object sender, EventArgs e)
        {

            // Clearing the province text clears the province, county and commune through mode 0.
            if (cmbWoj.Text == "")
            {
                UpdateAll("", 0);
                return; 
            }
            try
            {
                // If the typed text matches a province name except for letter case, for example
                // "abc" against "ABC", the stored spelling and code are put in. The nested
                // TextChanged then finds an exact match and changes nothing more.
                foreach (DSXSlMiastModyfikacja.XSlWojRow row in ds.XSlWoj.Rows)
                {
                    if (cmbWoj.Text.ToUpper() == row.NWojew.ToUpper() && cmbWoj.Text != row.NWojew)
                    {
                        cmbWoj.Text = row.NWojew;
                        cmbWoj.SelectedValue = row.SyWoj;
                        break;
                    }
                }
                // When the text matches no item, SelectedValue is null and the exception is
                // swallowed, so the selections and filters stay as they were.
                UpdateAll(cmbWoj.SelectedValue.ToString(), 0);
            }
            catch
            {
            }
        }

        /// <summary>
        /// funkcja ma za zadanie poszukać wpisanej nazwy powiatu w bazie i prztransformować ją w zgodną z bazą nazwę o uzycie właściwych wielkich liter oraz odszukanie odpowiedniego kodu lp_pow
        /// </summary>
        private void cmbPow_TextChanged(object sender, EventArgs e)
        {
            // Empty county text clears the county filter and the county and commune selections,
            // and keeps the province.
            if (cmbPow.Text == "")
            {
                UpdateAll("", 1);
                return;
            }
            try
            {
                // Same case-correcting match as for provinces, against the county rows currently
                // bound from ds.
                foreach (DSXSlMiastModyfikacja.XSlPowRow row in ds.XSlPow.Rows)
                {
                    if (cmbPow.Text.ToUpper() == row.NPowiat.ToUpper() && cmbPow.Text != row.NPowiat)
                    {
                        cmbPow.Text = row.NPowiat;
                        cmbPow.SelectedValue = row.LpPow;
                        break;
                    }
                }
                UpdateAll(cmbPow.SelectedValue.ToString(), 1);
            }
            catch
            {
            }
        }

        /// <summary>
        /// funkcja ma za zadanie poszukać wpisanej nazwy gminy w bazie i prztransformować ją w zgodną z bazą nazwę o uzycie właściwych wielkich liter oraz odszukanie odpowiedniego kodu l_gmin
        /// </summary>
        private void cmbGmina_TextChanged(object sender, EventArgs e)
        {
            // Empty commune text clears only the commune selection.
            if (cmbGmina.Text == "")
            {
                UpdateAll("", 2);
                 return;
            }
            try
            {
                // Same case-correcting match, against the commune rows.
                foreach (DSXSlMiastModyfikacja.XSlGminRow row in ds.XSlGmin.Rows)
                {
                    if (cmbGmina.Text.ToUpper() == row.NGmina.ToUpper() && cmbGmina.Text != row.NGmina)
                    {
                        cmbGmina.Text = row.NGmina;
                        cmbGmina.SelectedValue = row.LpGmina;
                        break;
                    }
                }
                UpdateAll(cmbGmina.SelectedValue.ToString(), 2);
            }
            catch
            {
            }
        }

        /// <summary>
        /// metoda filtrująca dane w gridzie
        /// </summary>
        private void UpdateFilter()
        {
            // There are three cases. With no filters, everything is shown. With a province only,
            // the filter is "SyWoj='12'" for province code 12. With a county number, for example
            // 5, the filter is "LpPow=5". The county filter is applied to bdsPow too, so the
            // county list then holds just that county.
            if (filterWoj == "" && filterPow == "")
            {
                bdsGrid.Filter = "";
                bdsGmi.Filter = "";
                bdsPow.Filter = "";
            }
            else
                if (filterWoj != "" && filterPow == "")
                {
                    bdsGrid.Filter = "SyWoj='" + filterWoj+"'";
                    bdsGmi.Filter = "SyWoj='"+filterWoj+"'";
                    bdsPow.Filter = "SyWoj='"+filterWoj+"'";
                }
                else
                {
                    bdsGrid.Filter = "LpPow=" + filterPow;
                    bdsGmi.Filter = "LpPow=" + filterPow;
                    bdsPow.Filter = "LpPow=" + filterPow;
                }
        }
       

        /// <summary>
        /// Attached in the designer; it does nothing.
        /// </summary>
        private void FrmXSlMiastDM_VisibleChanged(object sender, EventArgs e)
        {

        }

        private void dgMain_DoubleClick(object sender, EventArgs e)
        {
            // An index of -1 means no data row is current, so the click is ignored.
            if (dgMain._BiezacyRekordIndeks > -1)
            {
                UpdateAll(dgMain._BiezacyRekord["LpGmina"].ToString(), 3);
            }
        }

        /// <summary>
        /// Clearing the county with the keyboard runs mode 1 with an empty value: the county filter
        /// and the county and commune selections are cleared, and the province stays.
        /// </summary>
        private void cmbPow_KeyUp(object sender, KeyEventArgs e)
        {
            if (cmbPow.Text == "")
            {
                UpdateAll("", 1);
            }
        }

        private void txtNazwa_Leave(object sender, EventArgs e)
        {
            // Leading and trailing spaces are removed when the name box loses focus, so they never
            // reach the key computation or the duplicate checks.
            txtNazwa.Text = txtNazwa.Text.Trim();
        }

        /// <summary>
        /// Duplicate checks run only when a commune is selected. In modify mode they are skipped if
        /// the name equals the stored one, ignoring case.
        /// </summary>
        private void txtNazwa__CustomValidation(object sender, CustomValidationEventArgs e)
        {
            if (cmbGmina.SelectedValue != null && cmbGmina.Text != "")
            {
                try
                {
                    // Exceptions from either check are swallowed, so a failed lookup raises no
                    // error on the name.
                    if (!modyfikacja ||
                        !String.Equals(modyfikowany.nMiasta, txtNazwa.Text, StringComparison.CurrentCultureIgnoreCase))
                        if (XSlMiast.ExistsKeyInCountry(XSlMiast.ComputeKeyName(txtNazwa.Text),
                        cmbKraj.SelectedValue.ToString()))
                        {
                            // A similar name elsewhere in the country is only a warning (not
                            // critical), so validation can pass.
                            e.ErrorMessage = "Miasto o podobnej nazwie już istnieje w tym kraju. Można kontynuować";
                            e.CriticalError = false;
                        }
                }
                catch
                { }
                // This check runs second, so when both match, its critical message replaces the
                // warning.
                try
                {
                    if (!modyfikacja ||
                        !String.Equals(modyfikowany.nMiasta, txtNazwa.Text, StringComparison.CurrentCultureIgnoreCase))
                        if (XSlMiast.CzyIstniejeNazwaWGminie(txtNazwa.Text, int.Parse(cmbGmina.SelectedValue.ToString())))
                        {
                            // The same name in the same commune is critical, which makes the OK
                            // handler's validation fail.
                            e.ErrorMessage = "Miasto o tej nazwie już istnieje w tej gminie";
                            e.CriticalError = true;
                        }
                }
                catch
                { }
            }
        }

        /// <summary>
        /// Attached in the designer; it does nothing.
        /// </summary>
        private void txtNazwa_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Attached in the designer; it does nothing.
        /// </summary>
        private void label1_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// In add mode, the dialog starts with Poland, no administrative selection, no filters and
        /// the town option, with focus on the country combo.
        /// </summary>
        private void FrmXSlMiastDM_Shown(object sender, EventArgs e)
        {
            if (!modyfikacja)
            {
                cmbKraj.SelectedValue = "PL";
                cmbWoj.SelectedValue = -1;
                cmbPow.SelectedValue = -1;
                cmbGmina.SelectedValue = -1;
                cmbMiastoWies.SelectedIndex = 0;
                filterPow = "";
                filterWoj = "";
                UpdateFilter();
                txtNazwa._ClearErrors();
                cmbKraj.Select();
            }
            else
            {
                // In modify mode, the commune cascade from the entry point is run again once the
                // form is shown.
                if (modyfikowany.lpGmina > 0)
                {
                    UpdateAll(modyfikowany.lpGmina.ToString(), 2);
                }
            }
        }

        #region zmiany zachowań okna przy wpisaniu F5

        /// <summary>
        /// event sie odpala gdy wpiszemy F5 w Kraj
        /// </summary>
        private void cmbKraj_KeyDown(object sender, KeyEventArgs e)
        {
            // F5 in each combo does the same as the small "F5" lookup button next to it.
            if (e.KeyCode == Keys.F5)
            {
                btnKrajSzukaj_Click(null, null);
                
            }
        }

        /// <summary>
        /// event sie odpala gdy wpiszemy F5 w Woj
        /// </summary>
        private void cmbWoj_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F5)
            {
                btnWojewodztwoSzukaj_Click(null, null);
            }
        }

        /// <summary>
        /// event sie odpala gdy wpiszemy F5 w Pow
        /// </summary>
        private void cmbPow_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F5)
            {
                btnPowiatSzukaj_Click(null, null);
            }
        }

        /// <summary>
        /// event sie odpala gdy wpiszemy F5 w Gmina
        /// </summary>
        private void cmbGmina_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F5)
            {
                btnGminaSzukaj_Click(null, null);
            }
        }

        #endregion

        /// <summary>
        /// No selected value is a critical error. An empty text asks the user to choose. Typed text
        /// that matches no item asks the user to add it to the dictionary or pick from the list.
        /// </summary>
        private void cmbWoj__CustomValidation(object sender, CustomValidationEventArgs e)
        {
            if (cmbWoj.SelectedValue == null)
            {
                e.CriticalError = true;
                if (cmbWoj.Text == "")
                {
                    e.ErrorMessage = "Proszę wybrać województwo";
                }
                else
                {
                    e.ErrorMessage =
                        "Wpisana wartość nie wystepuje w bazie danych. Proszę dopisać województwo do słownika województw albo wybrać z listy rozwijanej";
                }
            }
        }

        /// <summary>
        /// Same rule as the province validation, applied to the county combo.
        /// </summary>
        private void cmbPow__CustomValidation(object sender, CustomValidationEventArgs e)
        {
            if (cmbPow.SelectedValue == null)
            {
                e.CriticalError = true;
                if (cmbPow.Text == "")
                {
                    e.ErrorMessage = "Proszę wybrać powiat";
                }
                else
                {
                    e.ErrorMessage =
                        "Wpisana wartość nie wystepuje w bazie danych. Proszę dopisać powiat do słownika powiatów albo wybrać z listy rozwijanej";
                }
            }
        }

        /// <summary>
        /// Same rule as the province validation, applied to the commune combo.
        /// </summary>
        private void cmbGmina__CustomValidation(object sender, CustomValidationEventArgs e)
        {
            if (cmbGmina.SelectedValue == null)
            {
                e.CriticalError = true;
                if (cmbGmina.Text == "")
                {
                    e.ErrorMessage = "Proszę wybrać gminę";
                }
                else
                {
                    e.ErrorMessage =
                        "Wpisana wartość nie wystepuje w bazie danych. Proszę dopisać gminę do słownika gmin albo wybrać z listy rozwijanej";
                }
            }
        }

        /// <summary>
        /// A lookup runs for five characters that parse as a positive integer, such as "12345", or
        /// for six characters that do so once '-' is removed, such as "12-345". "00000" gives 0 and
        /// is skipped; non-digits throw and are swallowed. MaxLength is 6.
        /// </summary>
        private void txtKodPocztowy_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if ((txtKodPocztowy.Text.Length == 5 && int.Parse(txtKodPocztowy.Text) > 0) ||
                    (txtKodPocztowy.Text.Length == 6 && int.Parse(txtKodPocztowy.Text.Replace("-", "")) > 0))
                {
                    // A new web-service proxy is created for each qualifying text change, and only
                    // the first returned record is used.
                    pl.infra.services.Services us = new pl.infra.services.Services();
                    pl.infra.services.PodzialAdministracyjny[] p =
                        us.DajPodzialAdministracyjnyDlaKoduPocztowego(txtKodPocztowy.Text);
                    if (p.Length > 0)
                    {
                        txtNazwa.Text = p[0].miejscowosc;
                        // The province is looked up by name, and again in upper case if the first
                        // lookup finds nothing. If neither lookup finds it, filling stops with
                        // only the name set.
                        XSlWoj x = XSlWoj.DajObiektNazwa(p[0].wojewodztwo);
                        if (x == null)
                            x = XSlWoj.DajObiektNazwa(p[0].wojewodztwo.ToUpper());
                        if (x == null)
                            return;
                        cmbWoj.SelectedValue = x.syWoj;
                        // If the county is not found by name, it is retried with the "m." prefix.
                        // The returned record is rewritten to match, and filling stops if the
                        // county is still missing.
                        XSlPow powiat = XSlPow.GetByRegionAndName(x.syWoj, p[0].powiat);
                        if (powiat == null)
                        {
                            powiat = XSlPow.GetByRegionAndName(x.syWoj, "m." + p[0].powiat);
                            p[0].powiat = "m." + p[0].powiat;
                        }
                        if(powiat==null)
                            return;
                        cmbPow.SelectedValue = powiat.lpPow;
                        // The commune is searched within the found county, with the same "m."
                        // retry. Filling stops once any level is missing, so the levels already
                        // set stay set.
                        XSlGmin gmina = XSlGmin.DajObiekt(powiat.lpPow, p[0].gmina);
                        if(gmina==null)
                        {
                            gmina = XSlGmin.DajObiekt(powiat.lpPow, "m." + p[0].gmina);
                            p[0].gmina = "m." + p[0].gmina;
                        }
                        if(gmina==null)
                            return;
                        cmbGmina.SelectedValue = gmina.lpGmina;

                    }

                }
            }
            catch
            {
            }
        }
    }
}
