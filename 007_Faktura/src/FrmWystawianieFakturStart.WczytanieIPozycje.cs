/*
 * Loads an existing invoice into the form and handles its lines, advance deductions, payer details
 * and closing. Leaving the invoice number box looks up a header by register, number and sale
 * period. After the checks for posting, the fiscal receipt and corrections, the header is copied
 * into the controls and handed to the controller `cntrl`, which then adds, changes and removes
 * lines. Each line button first validates and locks the header panel through SprawdzNaglowek, then
 * calls the controller, repositions the grid and calls UpdateTotals. Ticking the settlement box
 * copies the lines of the payer's advance invoices into the local dataset with negated amounts.
 * Closing the form recomputes the saved total and deletes an invoice with no lines or, if the user
 * agrees, one made from a template.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Infra.Formy;
using Infra.GarmeTor;

namespace Faktura
{
    public partial class FrmWystawianieFakturStart : Form
    {

        /// <summary>
        /// A positive number with no saved invoice only records nrFaktury for a new invoice. A
        /// match must pass the decline, posting-permission, receipt and correction checks, and each
        /// failed check leaves faFaktNag null and returns before the controller receives anything.
        /// Modification mode and form filling happen only after every check passes.
        /// </summary>
        private void cbxNrFaktury_Leave(object sender, EventArgs e)
        {
            int numer;
            try
            {
                // Non-numeric text throws and resets the box to "0". A number of zero or less
                // returns at once and leaves nrFaktury, faFaktNag and the box text as they were,
                // so "-3" stays in the box.
                numer = int.Parse(cbxNrFaktury.Text);
                if (numer <= 0) return;
            }
            catch
            {
                cbxNrFaktury.Text = "0";
                return;
            }
            // The lookup below is keyed on the selected register, so a register must be chosen
            // first.
            if (cbbRejestr.SelectedIndex < 0)
            {
                MessageBox.Show("Wybierz rejestr!","Uwaga",MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
                cbbRejestr.Focus();
                return;
            }
            
            // The key is register, number, year and month from the period boxes, so the same
            // number in another month is a different invoice.
            faFaktNag = FAFaktNag.DajObiekt(cbbRejestr.SelectedValue.ToString(),numer,nbxRok.WartToInt(),nbxMiesiac.WartToInt());
            if (faFaktNag == null)
            {
                nrFaktury = numer;
                return;
            }

            // If the user declines to modify, the box is reset to "0" and the found header is
            // dropped.
            if (MessageBox.Show("Faktura o podanym numerze już istnieje, modyfikujesz?","Zdecyduj",MessageBoxButtons.YesNo,MessageBoxIcon.Question) !=DialogResult.Yes) 
            {
                faFaktNag = null;
                nrFaktury = 0;
                cbxNrFaktury.Text = "0";
                return;
            }

            //sprawdź czy można otwierać
            if (faFaktNag.przetranDoFK.Value)
            {
                // For a posted invoice, users with the FAKT/FAKTURY/EDYCJAZAKS right see a warning
                // and carry on. Everyone else is stopped here.
                if (upr.CzyUprawniony("FAKT","FAKTURY","EDYCJAZAKS"))
                    MessageBox.Show("Faktura o podanym numerze jest już zaksięgowana." + Environment.NewLine + "Pamiętaj, żeby o zmianach  powiadomić dział FK.","Uwaga",MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
                else
                {
                    MessageBox.Show("Faktura o podanym numerze jest już zaksięgowana." + Environment.NewLine + "Modyfikacja niemożliwa - brak uprawnień","Uwaga",MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
                    faFaktNag = null;
                    nrFaktury = 0;
                    return;
                }
            }
            // nrParag is nullable, so it is checked for null first. Any receipt number above zero
            // blocks editing.
            if (faFaktNag.nrParag != null && faFaktNag.nrParag > 0)
            {
                MessageBox.Show("Faktura o podanym numerze ma już wydrukowany paragon fiskalny." + Environment.NewLine + "Modyfikacja niemożliwa","Uwaga",MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
                faFaktNag = null;
                nrFaktury = 0;
                cbxNrFaktury.Text = "0";
                return;
            }

            var ds1 = new System.Data.DataSet();
            // Corrections for the same four-part key are loaded into ds1, and any row in its
            // "FAKorNag" table blocks editing.
            FAKorNag.DajWszystkoDlaFaktury(faFaktNag.rejestrFaktur,faFaktNag.nrFaktury.Value,faFaktNag.rokSprzedazy.Value,faFaktNag.miesiacSprzedazy.Value,ds1);
            if (ds1.Tables["FAKorNag"].Rows.Count>0)
            {
                MessageBox.Show("Do faktury została już wystawione korekty - edycja niemożliwa","Uwaga",MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
                faFaktNag = null;
                nrFaktury = 0;
                return;
            }



            nrFaktury = numer;
            
           
            
            //przekazanie danych kontrolerowi 
            cntrl.faFaktNag = faFaktNag;
            // Both controller references are set to the same loaded header. Line deletion later
            // calls Usun on faFaktNagOld when the user chooses to delete the whole invoice.
            cntrl.faFaktNagOld = faFaktNag;
            modyfikacja = true;
            cntrl.modyfikacja = true;

            // The controller already holds the header at this point, which WpiszDaneZFaFaktNag
            // relies on when it calls DopiszNaglowekFaktury and fills the marker lists. Totals are
            // computed only after the form is filled.
            WpiszDaneZFaFaktNag();

            UpdateTotals();

        }

       
        /// <summary>
        /// wpisanie danych na podstawie FAFaktNag - faFaktNag i  FAFaktNagDodInfo faFaktNagDodInfo
        /// </summary>
        private void WpiszDaneZFaFaktNag()
        {

            //nagłówek
            datDataSprzedazy.Value = faFaktNag.dataSprzedazy.Value;
            // Sale date, period, register and number form the invoice's key, so they are locked
            // once an invoice is loaded.
            datDataSprzedazy.Enabled = false;
            // Month and year are derived from the sale date itself, not from the stored
            // miesiacSprzedazy and rokSprzedazy fields.
            nbxMiesiac.Wartosc = Decimal.Parse(faFaktNag.dataSprzedazy.Value.Month.ToString());
            nbxMiesiac.Enabled = false;
            nbxRok.Wartosc = Decimal.Parse(faFaktNag.dataSprzedazy.Value.Year.ToString());
            nbxRok.Enabled = false;


            cbbRejestr.SelectedValue = faFaktNag.rejestrFaktur;
            cbbRejestr.Enabled = false;

            cbxNrFaktury.Text = faFaktNag.nrFaktury.Value.ToString();
            cbxNrFaktury.Enabled = false;

            //waluta
            if (!String.IsNullOrWhiteSpace(faFaktNag.walutaSymbol)) //jest waluta
            {
                cbWaluta.SelectedValue = faFaktNag.walutaSymbol;
                // Setting the currency on the line above can fire cbWaluta_TextChanged, which
                // fetches a rate. Assigning the stored rate and table number afterwards makes the
                // saved values win.
                tbxKurs.Value = faFaktNag.walutaPrzelwZl.Value;
                tbxTabelaKursow.Text = faFaktNag.nrTabeliKursow;
            }
            else//nie ma waluty
            {
                // With no currency symbol, the currency selection, rate and table number are all
                // cleared.
                cbWaluta.SelectedIndex = -1;
                tbxKurs.Text = "";
                tbxTabelaKursow.Text = "";
            }

            datDataWystawienia.Value = faFaktNag.dataWystawienia.Value;
            tbxMiejsceWystawienia.Text = faFaktNag.miejsceWystawienia;

            cbSySlow.SelectedValue=faFaktNag.platnikSySlow;
            // The dictionary is set before the counterparty because cbSySlow_SelectedIndexChanged
            // enables cbxSyKth and filters it by that dictionary.
            cbxSyKth.WybierzKth(faFaktNag.platnikSySlow,faFaktNag.platnikSyKth);

            cbSySlowOdb.SelectedValue = faFaktNag.odbiorcaSySlow;
            cbxSyKthO.WybierzKth(faFaktNag.odbiorcaSySlow, faFaktNag.odbiorcaSyKth);
            
            cbSposobZaplaty.SelectedValue = faFaktNag.sposobZaplaty;
            tbxSposobZaplaty.Text = faFaktNag.nazwaSposobuZaplaty;
            // Without a stored due date, the date control keeps whatever value it already had.
            if (faFaktNag.terminZaplaty != null)
                datTerminzaplaty.Value= faFaktNag.terminZaplaty.Value;
            tbxZamZlecOfe.Text = faFaktNag.zamowienieOferta;
            tbxSrodekTransportu.Text = faFaktNag.srodekTransportu;
            tbxUwagi.Text = faFaktNag.tekstDodatkowy;

            // The extra header info is fetched with the same four-part key and handed to the
            // controller even when it is null. In that case the account, advance, salesperson and
            // document-type controls are left untouched.
            faFaktNagDodInfo = FAFaktNagDodInfo.DajObiekt(faFaktNag.rejestrFaktur, faFaktNag.nrFaktury.Value, faFaktNag.rokSprzedazy.Value, faFaktNag.miesiacSprzedazy.Value); 
            cntrl.faFaktNagDodInfo = faFaktNagDodInfo;
            if (faFaktNagDodInfo != null)
            {
                cbxKontoBankowe.Text = faFaktNagDodInfo.kontoNasze;
                nedZaliczka.Value = faFaktNagDodInfo.przedpZaliczkaKwota.Value;
                cbxHandlowiec.Text = faFaktNagDodInfo.sprzedawca;
                if (faFaktNagDodInfo.przedpZaliczkaData!=null)
                    dtpDataZaliczki.Value = faFaktNagDodInfo.przedpZaliczkaData.Value;
                cmbTypDokumentu.SelectedValue = faFaktNagDodInfo.typDokumentuVat;
            }

            // The controller's header is written only after both the header and its extra info
            // have been assigned to it.
            cntrl.DopiszNaglowekFaktury();

            //znaczniki faktury - grupy towarów
            List<int> zaznaczone = new List<int>();
            // Both lists are cleared first so that loading again does not duplicate marker
            // symbols.
            cntrl.grupyTowarowVat.Clear();
            cntrl.proceduryVat.Clear();
            // For each "GTU_S" marker saved on the invoice, its symbol goes into the controller
            // list. It is ticked in the combo only if bdsGrupyTowarow contains it, so an unknown
            // symbol is kept for saving but shown unticked.
            System.Data.DataTable dtZnaczniki = FAFaktNagZnaczniki.DajWszystkoDlaFakturyGrupy(faFaktNag.rejestrFaktur, faFaktNag.rokSprzedazy.Value, faFaktNag.miesiacSprzedazy.Value, faFaktNag.nrFaktury.Value, "GTU_S");
            for (int i = 0; i < dtZnaczniki.Rows.Count; i++)
            {
                FAFaktNagZnaczniki znacznik = FAFaktNagZnaczniki.DataRow2FAFaktNagZnaczniki(dtZnaczniki.Rows[i]);
                cntrl.grupyTowarowVat.Add(znacznik.znacznikiSymb);
                int pozycja = bdsGrupyTowarow.Find("ZnacznikiSymb", znacznik.znacznikiSymb);
                if (pozycja >= 0)
                    zaznaczone.Add(pozycja);
            }
            // This replaces the whole checked set. For example, symbols found at binding positions
            // 2 and 5 give {2, 5}.
            chkcmbGrupyTowarow._CheckedIndices = zaznaczone.ToArray();
            dtZnaczniki.Dispose();
            // The same index list is reused for the procedure markers below.
            zaznaczone.Clear();

            //znaczniki faktury - procedury
            dtZnaczniki = FAFaktNagZnaczniki.DajWszystkoDlaFakturyGrupy(faFaktNag.rejestrFaktur, faFaktNag.rokSprzedazy.Value, faFaktNag.miesiacSprzedazy.Value, faFaktNag.nrFaktury.Value, "PROC_S");
            for (int i = 0; i < dtZnaczniki.Rows.Count; i++)
            {
                FAFaktNagZnaczniki znacznik = FAFaktNagZnaczniki.DataRow2FAFaktNagZnaczniki(dtZnaczniki.Rows[i]);
                cntrl.proceduryVat.Add(znacznik.znacznikiSymb);
                int pozycja = bdsProcedury.Find("ZnacznikiSymb", znacznik.znacznikiSymb);
                if (pozycja >= 0)
                    zaznaczone.Add(pozycja);
            }
            chkcmbProcedury._CheckedIndices = zaznaczone.ToArray();
            dtZnaczniki.Dispose();
        }


        private void WpiszDaneZFaktZnaczniki()
        {
            var ds1 = new System.Data.DataSet();
        }
        

        /// <summary>
        /// If the header panel is still enabled, it must pass SprawdzNaglowek and is then locked
        /// before any line is added. A failed check aborts the click.
        /// </summary>
        private void infraForm4Buttons1_DopiszClick(object sender, EventArgs e)
        {
            if (panel2.Enabled) //jeżeli po zapisaniu nagłówka i wejścia na dopisanie pozycji chce wrócić do nagłówka i coś zmienić
            {
                if (!SprawdzNaglowek()) return;
                panel2.Enabled = false;
            }

            //ustawienie pozycji
           int indeks = grid.Row;

           // A returned line is found in the grid by its Lp. A null result restores the remembered
           // row instead.
           FAFaktPoz nowa=cntrl.DodajPozycje(this);
            // The controller may assign the invoice number while adding. When the saved number is
            // positive and differs from the box, the box shows it and the controller switches to
            // modification mode.
            if(cntrl.faFaktNag.nrFaktury.Value>0 && int.Parse(cbxNrFaktury.Text) != cntrl.faFaktNag.nrFaktury.Value)
            {
                cbxNrFaktury.Text = cntrl.faFaktNag.nrFaktury.ToString();
                cntrl.modyfikacja = true;
            }
         
            if (nowa != null)
            {
                grid._UstawNaWierszu(new String[] { "Lp", nowa.lp.Value.ToString() });
            }
            else
            {
                try
                {
                    // After the grid reloads, the old index may no longer be valid, so the last
                    // row is used as a fallback.
                    grid.Row = indeks;
                }
                catch
                {
                    grid.Row = grid.Rows.Count - 1;
                }
            }
            UpdateTotals();
        }

        /// <summary>
        /// Uses the same header gate as adding. It also needs a selected grid row that is not the
        /// "Razem:" totals row, which is recognised by the text in column 1.
        /// </summary>
        private void infraForm4Buttons1_ZmienClick(object sender, EventArgs e)
        {
           
            if (panel2.Enabled) //jeżeli po zapisaniu nagłówka i wejścia na dopisanie pozycji chce wrócić do nagłówka i coś zmienić
            {
                if (!SprawdzNaglowek()) return;
                panel2.Enabled = false;
            }
            if (grid._BiezacyRekordIndeks == -1)//gdy nie jest zaznaczona pozycja w guridzie i jest ustaw. -1
            {
                Infra.Standardy.OknaDialogowe.AsteriskSzablon("Nie zaznaczono pozycji", "Uwaga!");
                return;
            }
            if (grid.Rows[grid.RowSel][1].ToString() == "Razem:")
            {
                Infra.Standardy.OknaDialogowe.AsteriskSzablon("Nie zaznaczono pozycji", "Uwaga!");
                return;
            }
            try
            {
                //ustawienie pozycji
                FAFaktPoz poz=FAFaktPoz.DataRow2FAFaktPoz(((DSFaktNagPoz.FAFaktPozRow)((System.Data.DataRowView)bdsPozycje.Current).Row));  
                int indeks = grid.Row;
               
                // A non-null result is found again by Lp. Null restores the remembered grid row.
                poz=cntrl.ModyfikujPozycje(poz, this);
                if (poz != null)
                {
                    grid._UstawNaWierszu(new String[] { "Lp", poz.lp.Value.ToString() });
                }
                else
                {
                    try
                    {
                        grid.Row = indeks;
                    }
                    catch
                    {
                        grid.Row = grid.Rows.Count - 1;
                    }
                }
            }
            catch (Exception ex)
            {
                Infra.Standardy.OknaDialogowe.ModyfikacjaNiePowiodlaSie(this, ex);

            }
            UpdateTotals();

        }

        /// <summary>
        /// Uses the same header and selection gate as editing. The line is then removed either
        /// through CntrlTT or through the controller, depending on its price-list code.
        /// </summary>
        private void infraForm4Buttons1_UsunClick(object sender, EventArgs e)
        {
           

            if (panel2.Enabled) //jeżeli po zapisaniu nagłówka i wejścia na dopisanie pozycji chce wrócić do nagłówka i coś zmienić
            {
                if (!SprawdzNaglowek()) return;
                panel2.Enabled = false;
            }
            if (grid._BiezacyRekordIndeks == -1)//gdy nie jest zaznaczona pozycja w guridzie i jest ustaw. -1
            {
                Infra.Standardy.OknaDialogowe.AsteriskSzablon("Nie zaznaczono pozycji", "Uwaga!");
                return;
            }
            if (grid.Rows[grid.RowSel][1].ToString() == "Razem:")
            {
                Infra.Standardy.OknaDialogowe.AsteriskSzablon("Nie zaznaczono pozycji", "Uwaga!");
                return;
            }
            FAFaktPoz poz = FAFaktPoz.DataRow2FAFaktPoz(((DSFaktNagPoz.FAFaktPozRow)((System.Data.DataRowView)bdsPozycje.Current).Row));  
            //gdy pozycja wzięta z timetransfera
            int indeks;
            // "MELVONIA" lines are removed through CntrlTT. Characters 10–13 of the price-list code
            // are read as the year and characters 15–16 as the month. If the code is too short or
            // not numeric, the invoice's own sale period is used instead.
            if (poz.kodCennika == "MELVONIA")
            {
                int m = 0;
                int r=0;
                try
                {
                    // For example, a code whose characters 10–13 are "2024" and 15–16 are "03"
                    // gives r = 2024 and m = 3.
                    r = int.Parse(poz.kodPozycjiCennikowej.Substring(9, 4));
                    m = int.Parse(poz.kodPozycjiCennikowej.Substring(14, 2));
                }
                catch
                {
                    r = faFaktNag.rokSprzedazy.Value;
                    m = faFaktNag.miesiacSprzedazy.Value;
                }

                // CntrlTT gets the header, the whole local line table and the derived period. Its
                // result is treated as the number of lines left, where zero or less means the
                // invoice is empty.
                CntrlTT aa = new CntrlTT(faFaktNag, ds.FAFaktPoz, r, m, upr);
                int ilePoz=aa.UsunPozycjeFaktury(poz, ds);
                cntrl.ZapiszFakture(false,this);
                // Deleting the whole invoice is offered only in modification mode, when a saved
                // invoice exists. It deletes through faFaktNagOld and closes the form.
                if (ilePoz <= 0 && modyfikacja == true)
                {
                    if (MessageBox.Show("Usunięto wszystkie pozycje z faktury - usunąć fakturę?", "Zdecyduj", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        //usunięcie faktury
                        cntrl.faFaktNagOld.Usun();
                        Close();
                    }
                }
                else
                {
                    cntrl.ZapiszFakture(false, this);
                    modyfikacja = true;
                    cntrl.modyfikacja = true;
                }
            }
            else
            {
                // Other lines need confirmation first. A result of zero or less from UsunPozycje
                // is treated as no lines left.
                if (MessageBox.Show("Usunąć wybraną pozycję?", "Zdecyduj", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                    return;
                if (cntrl.UsunPozycje(poz) <= 0 && (modyfikacja == true))
                {
                    if (MessageBox.Show("Usunięto wszystkie pozycje z faktury - usunąć fakturę?", "Zdecyduj", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        //usunięcie faktury
                        cntrl.faFaktNagOld.Usun();
                        Close();
                    }
                }
            }

            // The current row is assigned again, with a fallback to the last row if the assignment
            // throws after the grid has changed.
            indeks = grid.Row;
            try
            {
                grid.Row = indeks;
            }
            catch
            {
                grid.Row = grid.Rows.Count - 1;
            }
            UpdateTotals();
        }


        #region grid
        /// <summary>
        /// In read-only mode a double-click does nothing. Otherwise it acts like the change button.
        /// </summary>
        private void grid_DoubleClick(object sender, EventArgs e)
        {
             if (tylkoPrzegladanie==false)
                infraForm4Buttons1_ZmienClick(sender, e);
        }
        #endregion


        #region do przeddepozytowej
        /// <summary>
        /// Only ticking acts, and unticking changes no lines. The header must validate, and the
        /// controller must return the payer's advances; otherwise the box is unticked again.
        /// </summary>
        private void cbxRozliczeniowa_CheckedChanged(object sender, EventArgs e)
        {
            if (((CheckBox)sender).Checked)
            {
                if (SprawdzNaglowek())
                {
                    Infra.Standardy.KatalogKth.Kontrahent kth = cbxSyKth.Value as Infra.Standardy.KatalogKth.Kontrahent;
                    if (!cntrl.DajZaliczki(cbSySlow.SelectedValue.ToString(), kth.SyKth, this))
                    {
                        ((CheckBox)sender).Checked = false;
                        return;
                    }
                    // The controller's header is refreshed before lines are added that point to
                    // it.
                    cntrl.DopiszNaglowekFaktury();
                    for (int j = 0; j < cntrl.zaliczki.Count; j++)
                    {
                        var faFaktNagZal = (FAFaktNag)cntrl.zaliczki[j];
                        var dsPozZal = new System.Data.DataSet();
                        // The lines of each advance invoice are loaded by that invoice's register,
                        // number, year and month.
                        FAFaktPoz.DajPozycjeFaktury(faFaktNagZal.rejestrFaktur, faFaktNagZal.nrFaktury.Value,faFaktNagZal.rokSprzedazy.Value,faFaktNagZal.miesiacSprzedazy.Value, dsPozZal);
                        for (int i = 0; i < dsPozZal.Tables[0].Rows.Count; i++)
                        {
                            var rPozZal = FAFaktPoz.DataRow2FAFaktPoz(dsPozZal.Tables[0].Rows[i]);
                            var rozWiersz = this.ds.FAFaktPoz.NewFAFaktPozRow();
                            // An advance line that already has a deduction record, saved or already
                            // added on this form, is skipped, so the same amount is not deducted twice.
                            if (FAFaktPozDodInfo.DajObiektWgZal(rPozZal.rejestrFaktur, rPozZal.nrFaktury.Value, rPozZal.rokSprzedazy.Value, rPozZal.miesiacSprzedazy.Value, rPozZal.lp.Value) == null && !CzyZaliczkaDopisana(rPozZal))
                            {
                                // Unit price, discounted price, net, discount value and VAT are
                                // negated, while quantity and percentages are copied as they are.
                                // An advance line with net 1000 and VAT 230 becomes net -1000, VAT
                                // -230 and gross -1230.
                                rozWiersz.CenaJednostkowa = -rPozZal.cenaJednostkowa.Value;
                                rozWiersz.CenaPoUpuscie = -rPozZal.cenaPoUpuscie.Value;
                                rozWiersz.CenIleMiejscDzies = rPozZal.cenIleMiejscDzies.Value;
                                rozWiersz.DataCzas = DateTime.Now;
                                // Each deduction line is attached to the first header row of the
                                // local dataset.
                                rozWiersz.FAFaktNagRowParent = (DSFaktNagPoz.FAFaktNagRow)this.ds.FAFaktNag.Rows[0];
                                rozWiersz.Ilosc = rPozZal.ilosc.Value;
                                rozWiersz.JednostkaMiary = rPozZal.jednostkaMiary;
                                rozWiersz.KodCennika = rPozZal.kodCennika;
                                rozWiersz.KodPozycjiCennikowej = rPozZal.kodPozycjiCennikowej;
                                // Lp continues from the table's row count, so a table with 3 rows
                                // gives Lp 4.
                                rozWiersz.Lp = this.ds.FAFaktPoz.Rows.Count + 1;

                                rozWiersz.MiesiacSprzedazy = cntrl.faFaktNag.miesiacSprzedazy.Value;
                                rozWiersz.NazwaCennika = rPozZal.nazwaCennika;
                                // Names shift down one slot after the "Zaliczka: " prefix: source
                                // parts 1–4 go into parts 2–5, and source part 5 is not copied.
                                rozWiersz.NazwaPozycji1 = "Zaliczka: ";
                                rozWiersz.NazwaPozycji2 = rPozZal.nazwaPozycji1;
                                rozWiersz.NazwaPozycji3 = rPozZal.nazwaPozycji2;
                                rozWiersz.NazwaPozycji4 = rPozZal.nazwaPozycji3;
                                rozWiersz.NazwaPozycji5 = rPozZal.nazwaPozycji4;
                                rozWiersz.NettoWartosc = -rPozZal.nettoWartosc.Value;
                                rozWiersz.NrFaktury = cntrl.faFaktNag.nrFaktury.Value;
                                // NrLinii and the Zal* fields record the source invoice key and
                                // line number. CzyZaliczkaDopisana matches on the Zal* fields to
                                // detect repeats.
                                rozWiersz.NrLinii = rPozZal.lp.Value;
                                rozWiersz.Oper = "";
                                rozWiersz.PozycjaZaliczkowa = true;
                                rozWiersz.RejestrFaktur = cntrl.faFaktNag.rejestrFaktur;
                                rozWiersz.RokSprzedazy = cntrl.faFaktNag.rokSprzedazy.Value;
                                rozWiersz.SWW = rPozZal.sWW;
                                rozWiersz.SyMag = rPozZal.syMag.Value;
                                rozWiersz.SyMat = rPozZal.syMat;
                                rozWiersz.SyZak = rPozZal.syZak.Value;
                                rozWiersz.Tekst = rPozZal.tekst;
                                rozWiersz.UpustProcent = rPozZal.upustProcent.Value;
                                rozWiersz.UpustWartosc = -rPozZal.upustWartosc.Value;
                                rozWiersz.VatProcent = rPozZal.vatProcent.Value;
                                rozWiersz.VatWartosc = -rPozZal.vatWartosc.Value;
                                rozWiersz.WyrCen = rPozZal.wyrCen.Value;
                                // Gross is computed from the already negated net and VAT, not
                                // copied from the source line.
                                rozWiersz.BruttoWartosc = rozWiersz.NettoWartosc + rozWiersz.VatWartosc;
                                rozWiersz.PozVat = rPozZal.pozVat;

                                rozWiersz.ZalLp =(short) rPozZal.lp.Value;
                                rozWiersz.ZalMiesiacSprzedazy = (short)rPozZal.miesiacSprzedazy.Value;

                                rozWiersz.ZalNrFaktury = rPozZal.nrFaktury.Value;
                                rozWiersz.ZalRejestrFaktur =rPozZal.rejestrFaktur;
                                rozWiersz.ZalRokSprzedazy = (short)rPozZal.rokSprzedazy.Value;

                                this.ds.FAFaktPoz.AddFAFaktPozRow(rozWiersz);
                            }
                        }

                    }
                    UpdateTotals();
                }
                else
                {
                    ((CheckBox)sender).Checked = false;
                }

            }
        }
        #endregion



        /// <summary>
        /// Scans the local lines for one whose five Zal* columns equal the advance line's register,
        /// number, year, month and Lp, comparing them all as strings. Deleted rows are skipped
        /// because reading their values throws.
        /// </summary>
        private bool CzyZaliczkaDopisana(FAFaktPoz rPozZal)
        {
            var tab = this.ds.FAFaktPoz;
            foreach (System.Data.DataRow r in tab.Rows)
            {
                if (r.RowState == System.Data.DataRowState.Deleted) continue;
                if (Convert.ToString(r[tab.ZalRejestrFakturColumn]) == rPozZal.rejestrFaktur
                    && Convert.ToString(r[tab.ZalNrFakturyColumn]) == rPozZal.nrFaktury.Value.ToString()
                    && Convert.ToString(r[tab.ZalRokSprzedazyColumn]) == rPozZal.rokSprzedazy.Value.ToString()
                    && Convert.ToString(r[tab.ZalMiesiacSprzedazyColumn]) == rPozZal.miesiacSprzedazy.Value.ToString()
                    && Convert.ToString(r[tab.ZalLpColumn]) == rPozZal.lp.Value.ToString())
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Choosing a payer dictionary enables the payer combo and filters it to that dictionary.
        /// Clearing the choice disables the combo.
        /// </summary>
        private void cbSySlow_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbSySlow.SelectedValue != null) //czy wybrano coś z combo
            {
                cbxSyKth.Enabled = true;
                cbxSyKth._FiltrSySlow = cbSySlow.SelectedValue.ToString();
            }
            else
            {
                cbxSyKth.Enabled = false;
            }
            

        }

        /// <summary>
        /// Same as for the payer, applied to the recipient dictionary and its combo.
        /// </summary>
        private void cbSySlowOdb_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbSySlowOdb.SelectedValue != null) //czy wybrano coś z combo
            {
                cbxSyKthO.Enabled = true;
                cbxSyKthO._FiltrSySlow = cbSySlowOdb.SelectedValue.ToString();
            }
            else
            {
                cbxSyKthO.Enabled = false;
            }

        }

        /// <summary>
        /// The flag label is hidden first so that the previous payer's flag never remains. With no
        /// payer, only the short-name box is cleared.
        /// </summary>
        private void cbxSyKth_ValueChanged(object sender, EventArgs e)
        {
            label1VIP.Visible = false;

            Infra.Standardy.KatalogKth.Kontrahent kth = cbxSyKth.Value as Infra.Standardy.KatalogKth.Kontrahent;
            if (kth == null)
            {
                tbxNaKth.Text = "";
                return;
            }
            tbxNaKth.Text =kth.NazwaSkr;
            // The payment method chosen before the payer (SPOSZAPSTART preselects it on opening, when its
            // handler finds no payer) gives this payer's term, as picking it does.
            if (cbSposobZaplaty.SelectedValue != null)
                cbSposobZaplaty_SelectedValueChanged(null, null);
           
            // The payer's "220VIP" info record, when present, shows the label if its info1War
            // parses as true.
            XSlKthInfo slKthInfo=XSlKthInfo.DajObiekt(kth.SySlow, kth.SyKth, "220VIP");
            if (slKthInfo != null)
                label1VIP.Visible = Boolean.Parse(slKthInfo.info1War);

            #region ostatnie konto bankowe
            if (kth != null)
            {
                var ds1 = new System.Data.DataSet();
                // The account is taken from the extra info of the first invoice row returned for
                // this payer. It is selected only if it is still in ds.XKontaBankowe, and the loop
                // stops at the first match.
                FAFaktNag.DajFakturyKontrahenta(kth.SySlow, kth.SyKth, ds1);
                if (ds1.Tables[0].Rows.Count > 0)
                {
                    var faf = FAFaktNag.DataRow2FAFaktNag(ds1.Tables[0].Rows[0]);
                    var ffnd = FAFaktNagDodInfo.DajObiekt(faf.rejestrFaktur, faf.nrFaktury.Value, faf.rokSprzedazy.Value, faf.miesiacSprzedazy.Value);
                    if (ffnd != null)
                    {
                        string konto = ffnd.kontoNasze;
                        bool jest=false;
                        //czy nie zmienili konta
                        for (int i = 0; i < (ds.XKontaBankowe).Count && jest==false; i++)
                        {
                            jest=(konto == (XKontaBankowe.DataRow2XKontaBankowe(ds.XKontaBankowe.Rows[i]).nrKonta));
                        }
                        if(jest==true)
                            cbxKontoBankowe.SelectedValue = konto;
                    }
                }
            }
            #endregion

        }

        private void cbxSyKth_Leave(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// For the recipient, only the short name is shown; there is no term, flag or account
        /// logic.
        /// </summary>
        private void cbxSyKthO_ValueChanged(object sender, EventArgs e)
        {
            Infra.Standardy.KatalogKth.Kontrahent kth = cbxSyKthO.Value as Infra.Standardy.KatalogKth.Kontrahent;
            if (kth == null)
            {
                tbxNaKthO.Text = "";
                return;
            }
            tbxNaKthO.Text = kth.NazwaSkr;
        }

        /// <summary>
        /// Syncs the period with the sale date before the number is typed. With the sale-date
        /// option on, month and year follow the date. Otherwise the date becomes the last day of
        /// the chosen month, so 2024/2 gives 1 Feb + 1 month − 1 day = 29 Feb 2024. It then loads
        /// number help for the register and period into ds, and any error, such as no register
        /// chosen, is ignored.
        /// </summary>
        private void cbxNrFaktury_Enter(object sender, EventArgs e)
        {
            try
            {
                if (rbnDataSprzedazy.Checked)
                {
                    nbxMiesiac.Wartosc = datDataSprzedazy.Value.Month;
                    nbxRok.Wartosc = datDataSprzedazy.Value.Year;
                }
                else
                {
                    datDataSprzedazy.Value = new DateTime(nbxRok.WartToInt(),nbxMiesiac.WartToInt(),1).AddMonths(1).AddDays(-1);
                }
                cntrl.DajFaNagHelp(cbbRejestr.SelectedValue.ToString(), nbxRok.WartToInt(), nbxMiesiac.WartToInt(), ds);


            }
            catch
            {
            }
        }

        /// <summary>
        /// "PLN" always gets rate 1 and no table. Other codes take the conversion unit from
        /// XWykazWalut and the "NBP" mean rate for the sale date, or 0 when that rate is null. The
        /// table box shows the table number, or, when that is empty, a text with the rate's start
        /// date. Any failure resets the rate to 1, the unit to 1 and the table to blank.
        /// </summary>
        private void cbWaluta_TextChanged(object sender, EventArgs e)
        {
            if (cbWaluta.Text == "PLN")
            {
                tbxKurs.Value = 1;
                tbxTabelaKursow.Text = "";
            }
            else
            {
                try
                {
                    jednPrzelicz = XWykazWalut.DajObiekt(cbWaluta.Text).jePrzelicz;
                    XTabKursowWalut kurs = new CntrlXTabKursowWalut(upr).DajKursZBazyLubInternetu(CntrlXOkresy.okresFirmy.okresO, cbWaluta.Text, "NBP", datDataSprzedazy.Value.Date);
                    tbxKurs.Value = kurs.kursSredni.GetValueOrDefault(0);
                    tbxTabelaKursow.Text = String.IsNullOrEmpty(kurs.nrTabeli) ? "NBP śr.z " + kurs.dataObOd.Value.ToString("dd-MM-yyyy", null) : kurs.nrTabeli;
                }
                catch (Exception)
                {
                    tbxKurs.Value = 1;
                    tbxTabelaKursow.Text = "";
                    jednPrzelicz = 1;
                }
            }
        }

        
        /// <summary>
        /// With the option on, the date is editable and reset to today, and month and year follow
        /// it and are locked. With the option off, the date is locked and month and year are
        /// editable.
        /// </summary>
        private void rbnDataSprzedazy_CheckedChanged(object sender, EventArgs e)
        {
            if (rbnDataSprzedazy.Checked==true)
            {
                datDataSprzedazy.Enabled=true;
                datDataSprzedazy.Value = DateTime.Today;
                nbxMiesiac.Wartosc = datDataSprzedazy.Value.Month;
                nbxMiesiac.Enabled=false;
                nbxRok.Wartosc = datDataSprzedazy.Value.Year;
                nbxRok.Enabled = false;
            }
            else
            {
                datDataSprzedazy.Enabled=false;
                nbxMiesiac.Enabled = true;
                nbxRok.Enabled = true;
            }
        }

        /// <summary>
        /// Adds a counterparty in the payer dictionary. A returned code means one was added, so the
        /// combo is reloaded and the new entry selected.
        /// </summary>
        private void btnDopiszKTH_Click(object sender, EventArgs e)
        {

            CntrlListaKontrahentow cntrlDopiszKTH = new CntrlListaKontrahentow(upr);
            cntrlDopiszKTH.sySlow = cbSySlow.SelectedValue.ToString();
            cntrlDopiszKTH.syKth = "";
            string ret=cntrlDopiszKTH.Dopisz(this);
            if (ret != null)
            {
                cbxSyKth.PobierzDane();
                cbxSyKth.WybierzKth(cbSySlow.SelectedValue.ToString(),ret);
            }
        }

        /// <summary>
        /// Same as adding a payer, but for the recipient dictionary and combo.
        /// </summary>
        private void btnDopiszOdb_Click(object sender, EventArgs e)
        {

            CntrlListaKontrahentow cntrlDopiszKTH = new CntrlListaKontrahentow(upr);
            cntrlDopiszKTH.sySlow = cbSySlowOdb.SelectedValue.ToString();
            cntrlDopiszKTH.syKth = "";
            string ret = cntrlDopiszKTH.Dopisz(this);
            if (ret != null)
            {
                cbxSyKthO.PobierzDane();
                cbxSyKthO.WybierzKth(cbSySlowOdb.SelectedValue.ToString(), ret);
            }
        }

        /// <summary>
        /// If the header has a number and the invoice exists, walutaKwota is rebuilt as the sum of
        /// net plus VAT over the saved lines. For example, 100 + 23 and 50 + 11.5 give 184.5. A
        /// positive sum is saved. A non-positive sum with zero lines deletes the invoice and skips
        /// the template prompt, while a non-positive sum with lines changes nothing. Errors in this
        /// step are ignored.
        /// </summary>
        private void FrmWystawianieFakturStart_FormClosing(object sender, FormClosingEventArgs e)
        {
            int ile = 0;
            try
            {
                //sprawdzić czy faktura o zerowej wartości
                if (faFaktNag.nrFaktury.Value > 0 && FAFaktNag.CzyIstnieje(cntrl.faFaktNag.rejestrFaktur, cntrl.faFaktNag.nrFaktury, cntrl.faFaktNag.rokSprzedazy.Value, faFaktNag.miesiacSprzedazy.Value))
                {
                    var ds1 = new System.Data.DataSet();
                    FAFaktPoz.DajPozycjeFaktury(cntrl.faFaktNag.rejestrFaktur, cntrl.faFaktNag.nrFaktury, cntrl.faFaktNag.rokSprzedazy.Value, faFaktNag.miesiacSprzedazy.Value, ds1);
                    faFaktNag.walutaKwota = 0;
                    foreach (System.Data.DataRow row in ds1.Tables["FAFaktPoz"].Rows)
                    {
                        FAFaktPoz tmp = FAFaktPoz.DataRow2FAFaktPoz(row);
                        faFaktNag.walutaKwota = faFaktNag.walutaKwota.Value + tmp.nettoWartosc.Value + tmp.vatWartosc.Value;
                        ile++;
                    }
                    if (faFaktNag.walutaKwota > 0)
                        faFaktNag.Modyfikuj();
                    else
                    {
                        if(ile==0)
                        {
                            faFaktNag.Usun();
                            return;
                        }

                       
                    }
               }
            }
            catch
            { }




            //kasowanie faktury utworzonej z wzorca
            if (cntrl.fakturaZParagonu == true)
            {
                // For an invoice made from a template, the user chooses whether to delete it.
                // Either answer ends the handler.
                if (MessageBox.Show("Faktura została utworzona z wzorca." + Environment.NewLine + "Następuje wyjście bez zapisu, czy skasować utworzoną fakturę?", "Zdecyduj", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    faFaktNag.Usun();
                }
                return;
            }
           
           
        }
     
        private void GetDataRodzajeFaktury()
        {
            Infra.Formy.ObjectBindingList<Infra.Typy.KodOpis> list = new Infra.Formy.ObjectBindingList<Infra.Typy.KodOpis>();

            list.Add(new Infra.Typy.KodOpis("", "Bez oznaczenia"));
            list.Add(new Infra.Typy.KodOpis("RO", "Dokument zbiorczy wewnętrzny z kas rejestrowych"));
            list.Add(new Infra.Typy.KodOpis("WEW", "Dokument wewnętrzny"));
            list.Add(new Infra.Typy.KodOpis("FP", "Faktura do paragonu"));

            bdsTypDokumentu.DataSource = list;
        }

        /// <summary>
        /// Loads the "GTU_S" marker list for the okresO period into dsGrupyTowarow.
        /// </summary>
        private void GetDataGrupyTowarow()
        {
            Infra.NFK.FKZnacznikiWykaz.DajWszystkoOkresOGrupa(dsGrupyTowarow, okresO, "GTU_S");
        }
    }
}
