/*
 * Dialog for adding or modifying one line of the order whose header is held in cntrl.crmZlecNag.
 * The caller uses Dodaj or Modyfikuj, which fill the read-only header fields and open the form
 * modally. On Shown it loads the dictionaries and the products of the header's group, then fills
 * the line fields either from the edited line or from global defaults. Choosing a product reloads
 * that product's parameter rows into ds.Pozycje, which the grid edits with txtTekst or cmbCombo
 * according to TypPar. After each edit the computed "O" rows are re-evaluated. OK validates the
 * line and writes it, its parameter values and its carried-over add-ons in one transaction.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra.Bazy;
using Infra.Obliczenia;

namespace CRM
{
    public partial class FrmZleceniaPozDM : Form
    {
        /// <summary>
        /// Permissions object; it is passed to the dictionary and product dialogs and supplies the
        /// database access used on save.
        /// </summary>
        private Uprawnienia upr;
        /// <summary>
        /// Supplies the order header (crmZlecNag) read throughout the form, and the starting
        /// parameter values for a product.
        /// </summary>
        private CntrlZlecenia cntrl;
        /// <summary>
        /// In modify mode, the line being edited. After a successful OK it holds the newly written
        /// line. Dodaj and Modyfikuj return it, so adding and then cancelling returns null.
        /// </summary>
        private CRMZlecPoz crmZlecPoz;
        /// <summary>
        /// True only after Modyfikuj. It decides how parameters are loaded, whether defaults are
        /// applied, and how the line is saved.
        /// </summary>
        private bool edycja;

        /// <summary>
        /// Both Dodaj and Modyfikuj read cntrl.crmZlecNag, so the controller must already hold a
        /// header when either is called.
        /// </summary>
        internal FrmZleceniaPozDM(Uprawnienia pUpr, CntrlZlecenia pCntrl)
        {
            InitializeComponent();
            ifeExtender.ExtendForm();
            this.upr = pUpr;
            this.cntrl = pCntrl;
            
        }

        /// <summary>
        /// Runs once ShowDialog has started, so edycja and crmZlecPoz are already set by Dodaj or
        /// Modyfikuj. Dictionaries and products are loaded before any value is assigned, so the
        /// combos have rows to select from.
        /// </summary>
        private void FrmZleceniaPozDM_Shown(object sender, EventArgs e)
        {
            DajSlowniki();
            DajDane();

            // Modify mode: the stored line's product, quantity, price, notes and gross flag are
            // copied into the controls.
            if (crmZlecPoz != null)
            {
                cbProdukt.SelectedValue = crmZlecPoz.kodProduktu;
                txtIlosc.Value = crmZlecPoz.ilosc.Value;
                txtCena.Value = crmZlecPoz.cena.Value;
                tbUwagi.Text = crmZlecPoz.uwagi;
                cbCzyCenaBrutto.Checked = crmZlecPoz.czyCenaBrutto.Value;
            }
            else if (!edycja)
            {
                // Only the exact global value "NETTO" unchecks gross pricing. Any other value,
                // including an empty one, keeps it checked.
                cbCzyCenaBrutto.Checked = CRMParGlob.DajWartoscString("DOMYSLNACENAPOZZLEC") == "NETTO" ? false : true;
                txtIlosc.Value  = CRMParGlob.DajWartoscDecimal("DOMYSLNAILOSCPOZZLEC");
                txtCena.Value = 0;
            }

            // The price label shows the header's currency, so the price is entered in that
            // currency.
            labelCena.Text = "Cena w " +cntrl.crmZlecNag.syWaluty;
            cbProdukt.Select();
        }

        /// <summary>
        /// Clears ds.CRMSlowniki before reloading all dictionaries, so the table holds only the
        /// freshly loaded rows. The grid's dictionary combo reads this table through bdsSlownik.
        /// </summary>
        private void DajSlowniki()
        {
            ds.CRMSlowniki.Clear();
            CRMSlowniki.DajWszystko(ds);
        }

        /// <summary>
        /// Fills the product combo with just the products of the header's product group.
        /// </summary>
        private void DajDane()
        {
            dsProdukty.Clear();
            CRMProdukty.DajWszystkoDlaGrupy(dsProdukty, cntrl.crmZlecNag.kodGrupyProduktow);
        }

        /// <summary>
        /// Add mode. crmZlecPoz stays null unless OK saves a line, so the return value tells the
        /// caller whether anything was written.
        /// </summary>
        internal CRMZlecPoz Dodaj(IWin32Window oknoRodzica)
        {
            txtNrZlec.Text = cntrl.crmZlecNag.nrZlec;
            txtDataZlecienia.Value = cntrl.crmZlecNag.dataZlec.Value;
            txtGrupaProduktów.Text = CRMGrupyProduktow.DajObiekt(cntrl.crmZlecNag.kodGrupyProduktow).nazwa;
            this.Text += " - Dopisywanie";
            cbProdukt.Select();
            ShowDialog(oknoRodzica);
            return crmZlecPoz;
        }

        /// <summary>
        /// Setting crmZlecPoz and edycja before ShowDialog is what makes the Shown handler fill the
        /// controls from this line. Cancelling returns the passed object unchanged; saving returns
        /// the new one.
        /// </summary>
        internal CRMZlecPoz Modyfikuj(CRMZlecPoz pCRMZlecPoz, IWin32Window oknoRodzica)
        {
            crmZlecPoz = pCRMZlecPoz;
            this.Text += " - Modyfikacja";
            edycja = true;
            txtNrZlec.Text = cntrl.crmZlecNag.nrZlec;
            txtDataZlecienia.Value = cntrl.crmZlecNag.dataZlec.Value;
            txtGrupaProduktów.Text = CRMGrupyProduktow.DajObiekt(cntrl.crmZlecNag.kodGrupyProduktow).nazwa;
            ShowDialog(oknoRodzica);
            return crmZlecPoz;
        }

        /// <summary>
        /// Recomputes every "O" row in grid order, each from the values present at that moment. An
        /// "O" row that refers to a later "O" row therefore sees that row's previous value.
        /// </summary>
        private void PrzeliczGrida()
        {

            DSZlecenia.PozycjeRow wiersz = null;
            for (int i = 0; i < infraFlexGrid1.Rows.Count; i++ )
            {
                wiersz = DajDaneZGrida(i);

                if ((wiersz != null) && (wiersz.TypPar == "O" ))
                {
                    WyliczWartosc(wiersz);
                }
            }
            // A price is required unless the selected product has wyliczCene set. This needs a
            // product to be selected.
            txtCena._Wymagane = !CRMProdukty.DajObiekt(cntrl.crmZlecNag.kodGrupyProduktow, cbProdukt.SelectedValue.ToString()).wyliczCene.Value;
        }

        /// <summary>
        /// Evaluates the product's ZZZ_CENA expression over the numeric grid parameters plus the
        /// header currency under ZZZ_WALUTA. Names are matched case-insensitively, and
        /// CntrlCRMTabelaCen handles custom functions.
        /// </summary>
        private void WyliczCene()
        {
            Dictionary<string, object> slownikParametrow = new Dictionary<string, object>();

            DSZlecenia.PozycjeRow wiersz = null;
            for (int i = 0; i < infraFlexGrid1.Rows.Count; i++)
            {
                wiersz = DajDaneZGrida(i);

                if ((wiersz != null) && (wiersz.TypWartosciPar == "N"))
                {
                    // A value that does not parse as decimal is skipped silently. So is a repeated
                    // KodPar, because Add throws inside the same try.
                    try
                    {
                        slownikParametrow.Add(wiersz.KodPar, decimal.Parse(wiersz.Wartosc));
                    }
                    catch { }
                }
            }

            slownikParametrow.Add("ZZZ_WALUTA", cntrl.crmZlecNag.syWaluty);

            decimal cena = 1.5m;

            // Any failure, such as a missing expression, no selected product or an unparsable
            // result, leaves the price at 1.5.
            try
            {
                cena = decimal.Parse(Infra.Obliczenia.Math2.ObliczWyrazenie(CRMProduktyPar.DajObiekt(cntrl.crmZlecNag.kodGrupyProduktow, cbProdukt.SelectedValue.ToString(), "ZZZ_CENA").wyrazenie, slownikParametrow, NCalc.EvaluateOptions.IgnoreCase, new NCalc.EvaluateFunctionHandler(CntrlCRMTabelaCen.WyliczFunkcjeWWyrazeniu)).ToString());
            }
            catch 
            {
                cena = 1.5m;
            }

            // Example: if the field holds 10 and the computed price is 12, the user is asked. If
            // the field holds 0, the computed price is written directly.
            if ((decimal)txtCena.Value > 0 && (decimal)txtCena.Value != cena)
            {
                if (MessageBox.Show("Wyliczona cena = " + cena.ToString("n2") + "jest różna od poprzedniej ceny = " + txtCena.Text + Environment.NewLine + "Zmienić cenę na wyliczoną?", "Zdecyduj", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    txtCena.Value = cena;
            }
            else
                txtCena.Value = cena;

        }

        /// <summary>
        /// Computes one "O" row from its Wyrazenie. Every bound grid row supplies a variable under
        /// its KodPar: numeric rows as decimals, others as raw strings.
        /// </summary>
        private void WyliczWartosc(DSZlecenia.PozycjeRow w)
        {
            Dictionary<string, object> slownikParametrow = new Dictionary<string, object>();

            DSZlecenia.PozycjeRow wiersz = null;
            for (int i = 0; i < infraFlexGrid1.Rows.Count; i++)
            {
                wiersz = DajDaneZGrida(i);

                if (wiersz != null)
                {
                    if (wiersz.TypWartosciPar == "N")
                    {
                        try
                        {
                            // A numeric row whose text does not parse, such as an empty value, is
                            // left out. An expression using it then fails, and the result is
                            // cleared below.
                            slownikParametrow.Add(wiersz.KodPar, decimal.Parse(wiersz.Wartosc));
                        }
                        catch { }
                    }
                    else
                    {
                        slownikParametrow.Add(wiersz.KodPar, wiersz.Wartosc);
                    }
                }
            }

            try
            {
                // The result is formatted with PrecyzjaWart decimals, using the current culture.
                // For example, precision 2 gives format "n2", and 1234.5 becomes "1,234.50" under
                // en-US.
                decimal wart = decimal.Parse(Infra.Obliczenia.Math2.ObliczWyrazenie(w.Wyrazenie, slownikParametrow, NCalc.EvaluateOptions.None, null).ToString());
                w.Wartosc = wart.ToString("n" + w.PrecyzjaWart.ToString());
            }
            catch 
            {
                // Any evaluation or parse failure leaves the row with an empty value rather than a
                // stale one.
                w.Wartosc = "";
            }
        }

        /// <summary>
        /// Maps a grid row index to its Pozycje row. Rows with no bound data, such as the fixed
        /// header rows, give null, and every loop over Rows.Count relies on that to skip them.
        /// </summary>
        private DSZlecenia.PozycjeRow DajDaneZGrida(int indexWiersza)
        {
            DSZlecenia.PozycjeRow wiersz = null;
            object obiekt = infraFlexGrid1.Rows[indexWiersza].DataSource;
            if (obiekt != null)
            {
                wiersz = (DSZlecenia.PozycjeRow)((DataRowView)obiekt).Row;
            }

            return wiersz;
        }

        /// <summary>
        /// After the dropdown closes, looks up the selected Kod in the filtered dictionary view and
        /// shows its Nazwa as the combo text.
        /// </summary>
        private void cmbCombo_Close(object sender, System.EventArgs e)
        {
            if (cmbCombo.SelectedIndex >= 0)
            {
                int index = bdsSlownik.Find(ds.CRMSlowniki.KodColumn.ColumnName, cmbCombo.SelectedValue as String);
                if (index >= 0)
                {
                    DSZlecenia.CRMSlownikiRow row = (DSZlecenia.CRMSlownikiRow)((DataRowView)bdsSlownik[index]).Row;
                    cmbCombo.Text = row.Nazwa;
                }
            }
        }
        
        /// <summary>
        /// Picks the cell editor by parameter type. "O" (computed) gets a read-only text box, "W"
        /// an editable one, and "S" the dictionary combo. Any other type leaves Editor as it was.
        /// </summary>
        private void infraFlexGrid1_StartEdit(object sender, RowColEventArgs e)
        {
            DSZlecenia.PozycjeRow wiersz = DajDaneZGrida(e.Row);

            if (wiersz != null)
            {
                if (wiersz.TypPar == "O")
                {
                    infraFlexGrid1.Editor = txtTekst;
                    txtTekst.ReadOnly = true;
                    return;
                }
                if (wiersz.TypPar == "W")
                {
                    infraFlexGrid1.Editor = txtTekst;
                    txtTekst.ReadOnly = false;
                    return;
                }
                else if (wiersz.TypPar == "S")
                {
                    infraFlexGrid1.Editor = cmbCombo;
                }
            }
        }

        /// <summary>
        /// Loads the editor with the row's current value before editing starts.
        /// </summary>
        private void infraFlexGrid1_SetupEditor(object sender, RowColEventArgs e)
        {
            DSZlecenia.PozycjeRow wiersz = DajDaneZGrida(e.Row);

            if (wiersz != null)
            {
                if (wiersz.TypPar == "S")
                {
                    // Limits the combo to entries of this row's dictionary. KodSlownikaPar is
                    // inserted into the filter text as it is.
                    bdsSlownik.Filter = "KodSlownika='" + wiersz.KodSlownikaPar + "'";
                    cmbCombo.DroppedDown = true;
                    cmbCombo.DroppedDown = false;
                    cmbCombo.Visible = true;
                    
                    cmbCombo.Rebind(true);
                    if (wiersz.IsWartoscNull() || (string.IsNullOrEmpty(wiersz.Wartosc)))
                    {
                        cmbCombo.SelectedIndex = -1;
                    }
                    else
                    {
                        // Rows store the entry's Nazwa, not its Kod, so the preselection searches
                        // the Nazwa column. If nothing matches, the previous selection is kept.
                        int indeks = cmbCombo.FindString(wiersz.Wartosc, 0, ds.CRMSlowniki.NazwaColumn.ColumnName);
                        if (indeks >= 0)
                        {
                            cmbCombo.SelectedIndex = indeks;
                        }
                    }
                    cmbCombo.DroppedDown = true;
                    cmbCombo.DroppedDown = false;
                }
                else if (wiersz.TypPar == "W")
                {
                    txtTekst.Text = wiersz.Wartosc;
                }
                else if (wiersz.TypPar == "O")
                {
                    txtTekst.Text = wiersz.Wartosc;

                }
            }
        }

        /// <summary>
        /// Writes the editor's result back to the edited row, then recomputes the dependent rows.
        /// </summary>
        private void infraFlexGrid1_AfterEdit(object sender, RowColEventArgs e)
        {
            DSZlecenia.PozycjeRow w = DajDaneZGrida(e.Row);

            

            if (w.TypPar == "S")
            {
                if ((cmbCombo.SelectedIndex >= -1) && (cmbCombo.SelectedValue != null))
                {
                    // A chosen entry stores its name in Wartosc and its code in KodWgSlow, which
                    // is later saved with the value.
                    DSZlecenia.CRMSlownikiRow srow = ds.CRMSlowniki.FindByKodSlownikaKod(w.KodSlownikaPar, (string)cmbCombo.SelectedValue);
                    w.Wartosc = srow.Nazwa;
                    w.KodWgSlow = srow.Kod;
                }
                else
                {

                    // With nothing selected but text typed, dictionaries marked autoDopiszNowe
                    // open the dictionary add dialog prefilled with that text. Otherwise the value
                    // is cleared.
                    if (CRMWykazSlownikow.DajObiekt(w.KodSlownikaPar).autoDopiszNowe.Value && (cmbCombo.Text.Length > 0))
                    {
                        CntrlCRMSlowniki cCrmSlowniki = new CntrlCRMSlowniki(upr);
                        cCrmSlowniki.kodSlownika = w.KodSlownikaPar;
                        cCrmSlowniki.nazwaZeZlecenia = cmbCombo.Text;
                        CRMSlowniki slo = cCrmSlowniki.Dodaj(this);   // pokaż i daj użytkownikowi szansę dokończenia dodania 

                        if (slo != null)
                        {
                            // The new entry is only in the database, so dictionaries are reloaded
                            // and the filter reapplied before the entry is stored in the row.
                            DajSlowniki();
                            bdsSlownik.Filter = "KodSlownika='" + w.KodSlownikaPar + "'";
                            cmbCombo.Visible = true;
                            cmbCombo.Rebind(true);
                            w.Wartosc = slo.nazwa;
                            w.KodWgSlow = slo.kod;
                        }
                        else
                            w.Wartosc = "";
                    }
                    else
                       w.Wartosc = "";
   
                }
            }
            else if (w.TypPar == "W")
            {
                try
                {
                    // Numeric typed values are normalised to the row's precision. For example, "3"
                    // with precision 2 becomes "3.00" under en-US. Unparsable input clears the
                    // value.
                    if (w.TypWartosciPar == "N")
                    {
                        decimal wart = decimal.Parse(txtTekst.Text);
                        w.Wartosc = wart.ToString("n" + w.PrecyzjaWart.ToString());
                    }
                    else
                    {
                        w.Wartosc = txtTekst.Text;
                    }
                }
                catch
                {
                    w.Wartosc = "";
                }
            }

            PrzeliczGrida();


            
        }

        /// <summary>
        /// Reloads the parameter rows whenever the product text changes. With no product selected,
        /// nothing happens.
        /// </summary>
        private void cbProdukt_TextChanged(object sender, EventArgs e)
        {
            if (cbProdukt.SelectedValue == null)
                return;
            txtCena._Wymagane = !CRMProdukty.DajObiekt(cntrl.crmZlecNag.kodGrupyProduktow, cbProdukt.SelectedValue.ToString()).wyliczCene.Value;
            if (edycja)
            {
                ds.Pozycje.Clear();
                // Modify mode passes true and the edited line, so the controller can start from
                // that line. Add mode passes false and null.
                cntrl.DajStartZlecPozWart(ds, "Pozycje", cbProdukt.SelectedValue.ToString(), true, crmZlecPoz);
            }
            else
            {
                ds.Pozycje.Clear();
                cntrl.DajStartZlecPozWart(ds, "Pozycje", cbProdukt.SelectedValue.ToString(),false,null);
            }
            // Removes rows whose KodPar starts with "ZZZ_" and is longer than four characters, so
            // internal parameters such as ZZZ_CENA are neither shown nor saved. Iterating
            // backwards keeps the indices of unvisited rows valid while removing.
            for (int i = ds.Pozycje.Rows.Count-1; i >= 0; i--)
            {
                DSZlecenia.PozycjeRow dw = (DSZlecenia.PozycjeRow)ds.Pozycje.Rows[i];
                if ((dw.KodPar.Length > 4) && (dw.KodPar.Substring(0, 4) == "ZZZ_"))
                {
                    ds.Pozycje.RemovePozycjeRow(dw);
                }
            }
            
        }

        /// <summary>
        /// Opens the product search for the header's group. When a product is picked, the list is
        /// reloaded so it reflects the group's current products, and the picked product is
        /// selected. Errors there are ignored, leaving the list as reloaded.
        /// </summary>
        private void cbProdukt_BtnSzukajClick(object sender, EventArgs e)
        {
            
            

            CntrlCRMProdukty cntrlCrmProduktyPar = new CntrlCRMProdukty(upr);
            cntrlCrmProduktyPar.kodGrupyProduktu = cntrl.crmZlecNag.kodGrupyProduktow;
            CRMProdukty pe = null;
            
            pe = cntrlCrmProduktyPar.Szukaj(cntrl.crmZlecNag.kodGrupyProduktow, this);

            if (pe != null)
            {
                // jak coś wybrał to odśwież listę produktów
                dsProdukty.CRMProdukty.Clear();
                try
                {
                    CRMProdukty.DajWszystkoDlaGrupy(dsProdukty, cntrl.crmZlecNag.kodGrupyProduktow);
                    cbProdukt.SelectedValue = pe.kodProduktu;
                }
                catch
                {
                }
            }
            

        }

        /// <summary>
        /// Checks run in order: form validation, product, quantity, then price. Any failure shows a
        /// message and keeps the form open.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            if (!InfraFormExtender.Validate(this))
                return;
            if (cbProdukt.SelectedValue == null)
            {
                MessageBox.Show("Nie wybrano produktu", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // ilość prawidłowa decimal > 0
            decimal ilosc = 0.0m;
            
            try
            {
                ilosc = decimal.Parse(txtIlosc.Value.ToString());
                // Quantity must be greater than zero. Zero, negative or unparsable input is
                // rejected.
                if (ilosc <= 0.0m)
                {
                    MessageBox.Show("Błędna ilość", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            catch
            {
                MessageBox.Show("Błędna ilość", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            decimal cena= 0.0m;

            try
            {
                cena = decimal.Parse(txtCena.Value.ToString());
                // A negative price is always rejected. A zero price is accepted only when the
                // global CENAZEROPOZZLEC is true.
                if ((cena < 0)||((cena == 0) && !CRMParGlob.DajWartoscBool("CENAZEROPOZZLEC")))
                {
                    MessageBox.Show("Błędna cena", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            catch
            {
                MessageBox.Show("Błędna cena", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Both entity classes are pointed at the same access object, so their writes go
            // through the connection and transaction opened next.
            DostepBd bd = upr.DajDostepBd();

            CRMZlecPoz.SetBaza(bd);
            CRMZlecPozWart.SetBaza(bd);

            bd.OtworzPolaczenie();
            bd.OtworzTransakcje();
            CRMZlecPoz nowelp = null;
            int lp = 0;
            try
            {
                DataTable dt = new DataTable();

                // Modify mode keeps the line number and reads the old line's add-ons before
                // deleting the line, so they can be rewritten after the new line.
                if (edycja)
                {
                    lp = crmZlecPoz.lp.Value;
                    dt = CRMZlecPozDodatki.DajWszystkoDlaNrZlecLp(cntrl.crmZlecNag.nrZlec, short.Parse(crmZlecPoz.lp.ToString()),dt);
                    crmZlecPoz.Usun();
                }

                nowelp = new CRMZlecPoz();
                nowelp.cena = cena;
                nowelp.czyCenaBrutto = cbCzyCenaBrutto.Checked;
                nowelp.ilosc = ilosc;
                nowelp.uwagi = tbUwagi.Text;
                nowelp.kodGrupyProduktow  = cntrl.crmZlecNag.kodGrupyProduktow;
                nowelp.kodProduktu = cbProdukt.SelectedValue.ToString();
                nowelp.lp = lp;
                                                              
                nowelp.nrZlec = cntrl.crmZlecNag.nrZlec;
                nowelp.okresOVat = cntrl.crmZlecNag.okresO;
                nowelp.pozVat = CRMProdukty.DajObiekt(cntrl.crmZlecNag.kodGrupyProduktow, nowelp.kodProduktu).pozVat;
                // Modify mode writes with the kept lp. Add mode uses DopiszZnajdzLp, and the value
                // records below copy nowelp.lp after that call.
                if (edycja)
                    nowelp.Dopisz();
                else
                    nowelp.DopiszZnajdzLp();

                // One record object is reused: for each bound grid row its parameter fields are
                // overwritten and it is written again.
                CRMZlecPozWart zlw = new CRMZlecPozWart();
                zlw.kodGrupyProduktow = nowelp.kodGrupyProduktow;
                zlw.kodProduktu = nowelp.kodProduktu;
                zlw.lp = nowelp.lp;
                zlw.nrZlec = nowelp.nrZlec;


                DSZlecenia.PozycjeRow w = null;
                for (int i = 0; i < infraFlexGrid1.Rows.Count; i++)
                {
                    w = DajDaneZGrida(i);
                    if (w != null)
                    {
                        zlw.kodPar = w.KodPar;
                        zlw.wartosc = w.Wartosc;
                        // Reading a null column of a typed row throws, so a row without a
                        // dictionary code is saved with a null KodWgSlow.
                        try
                        {
                            zlw.KodWgSlow = w.KodWgSlow;
                        }
                        catch
                        {
                            zlw.KodWgSlow = null;
                        }
                        zlw.Dopisz();
                    }
                    
                }
                // The add-ons read before the delete are written back unchanged. In add mode this
                // table is empty.
                foreach (DataRow dr in dt.Rows)
                {
                    CRMZlecPozDodatki.DataRow2CRMZlecPozDodatki(dr).Dopisz();
                }
                

                // Commits only after the line, all values and all add-ons have been written.
                bd.ZamknijTransakcje(true);
                bd.ZamknijPolaczenie();
            }
            catch (Exception ex)
            {
                // Any failure rolls back everything, including the delete in modify mode. The form
                // stays open, and crmZlecPoz is unchanged.
                bd.ZamknijTransakcje(false);
                bd.ZamknijPolaczenie();
                MessageBox.Show("Błąd zapisu: " + ex.Message, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // zmiany- zwracam obiekt CRMZlecPoz
            crmZlecPoz = nowelp;
            

            // crmZlecPoz is replaced only on this successful path, so the caller receives the
            // saved line.
            Close();

        }

        /// <summary>
        /// Only relaxes the price requirement for products with wyliczCene. Making the price
        /// required again is left to cbProdukt_TextChanged and PrzeliczGrida.
        /// </summary>
        private void cbProdukt_SelectedValueChanged(object sender, EventArgs e)
        {
            if (cbProdukt.SelectedValue == null)
                return;
            if (CRMProdukty.DajObiekt(cntrl.crmZlecNag.kodGrupyProduktow, cbProdukt.SelectedValue.ToString()).wyliczCene.Value)
            {
                txtCena._Wymagane = false;
                
            }
        }
    }
}
