/*
 * Validates the invoice header the user fills in on this form and turns it into two records: the
 * header `faFaktNag` and its extra-info record `faFaktNagDodInfo`. Both are handed to `cntrl` only
 * when every check passes. The event handlers keep the header controls consistent with each other.
 * Choosing a register configures the fiscal printer and enables or disables currency input.
 * Choosing a payment method drives the payment-days field and the due date, and those two stay in
 * sync through their Leave handlers. The handlers share the flags `blokadaZdarzen` and
 * `blokadaZmianySposobuZaplaty`, which suppress re-entrant change events while the code itself
 * changes a selection or reloads a list.
 */
using System;
using System.Data;
using System.IO.Ports;
using System.Windows.Forms;

using Infra;
using Infra.Formy;
using Infra.Standardy.KatalogKth;
using Infra.GarmeTor;
using Infra.Narzedzia;

namespace Faktura
{
    public partial class FrmWystawianieFakturStart : Form
    {
        /// <summary>
        /// Runs the checks in a fixed order. The first failure shows a message, focuses the
        /// offending control and returns false. Only after all checks pass are the header fields
        /// filled and the two records assigned to `cntrl`. The one side effect a check can cause
        /// early is that the due date may be reset before the method returns.
        /// </summary>
        private bool SprawdzNaglowek()
        {
            if (!InfraFormExtender.Validate(this))
                return false;

            // Only an empty string fails here; text made only of spaces passes this check.
            if (tbxMiejsceWystawienia.Text.Length <= 0)
            {
                MessageBox.Show("Brak wypełnionego miejsca wystawienia faktury", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                tbxMiejsceWystawienia.Focus();
                return false;
            }

            try
            {
                // `int.Parse` throws on empty, non-numeric or out-of-range text, and the catch
                // below reports it. A negative number does not throw and is stored as 0. For
                // example, "-5" becomes 0, while "abc" shows the message and resets the text to
                // "0".
                nrFaktury = int.Parse(cbxNrFaktury.Text);
                if (nrFaktury <= 0)
                    nrFaktury = 0;
            }
            catch
            {
                MessageBox.Show("Numer faktury musi być liczbą", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                cbxNrFaktury.Text = "0";
                cbxNrFaktury.Focus();
                return false;
            }

            // Currency and exchange rate are required only when the selected register is a
            // currency register. For a PLN register an empty currency is allowed and is later
            // stored as PLN.
            if (FARejFakt.DajObiekt(cbbRejestr.SelectedValue.ToString()).rejWalut.Value)
            {
                if (cbWaluta.SelectedIndex < 0)
                {
                    MessageBox.Show("Dla rejestru walutowego - proszę wybrać symbol waluty", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    cbWaluta.Focus();
                    return false;
                }
                // The rate is round-tripped through a string, so a zero or negative value rejects
                // the header.
                if (decimal.Parse(tbxKurs.Value.ToString()) <= decimal.Zero)
                {
                    MessageBox.Show("Dla rejestru walutowego - proszę podać kurs waluty", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    tbxKurs.Focus();
                    return false;
                }
            }

            // The payer is mandatory, but the recipient may stay empty. An empty recipient is
            // handled further down by blanking every recipient field.
            Kontrahent platnik = cbxSyKth.Value as Kontrahent;
            Kontrahent odbiorca = cbxSyKthO.Value as Kontrahent;
            if (platnik == null)
            {
                MessageBox.Show("Należy wybrać kontrahenta", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                cbxSyKth.Focus();
                return false;
            }

            // Only the date parts are compared, so an issue date on the same day as the sale date
            // always passes regardless of time.
            if (datDataWystawienia.Value.Date < datDataSprzedazy.Value.Date)
            {
                MessageBox.Show("Data wystawienia nie może być wcześniejsza niż data sprzedaży!", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                datDataWystawienia.Focus();
                return false;
            }

            // An issue date more than three calendar months after the sale date needs the user's
            // confirmation. For example, a sale on 15 January with issue on 16 April asks, and
            // answering No stops the save.
            if (datDataWystawienia.Value > datDataSprzedazy.Value.AddMonths(3)
                && MessageBox.Show("Czy data wystawienia w stosunku do daty sprzedaży jest poprawna?", "Zdecyduj", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                datDataWystawienia.Focus();
                return false;
            }

            try
            {
                // A due date more than two months before the issue date is replaced by the issue
                // date. Any exception raised while reading or setting the control is reported as
                // an invalid due date.
                if (datTerminzaplaty.Value.Date < datDataWystawienia.Value.Date.AddMonths(-2))
                    datTerminzaplaty.Value = datDataWystawienia.Value.Date;
            }
            catch
            {
                MessageBox.Show("Błędny termin zapłaty", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                datTerminzaplaty.Focus();
                return false;
            }

            // For a new invoice, the month and year come from the issue date, not the sale date.
            // The same four key values (register, number, year, month) are copied into the
            // extra-info record so both records share one key.
            if (!modyfikacja)
            {
                faFaktNag = new FAFaktNag();
                faFaktNag.rejestrFaktur = cbbRejestr.SelectedValue.ToString();
                faFaktNag.nrFaktury = nrFaktury;
                faFaktNag.miesiacSprzedazy = datDataWystawienia.Value.Month;
                faFaktNag.rokSprzedazy = datDataWystawienia.Value.Year;
                faFaktNag.wystawilUpowazniony = "";
                faFaktNag.przetranDoFK = false;
                faFaktNagDodInfo = new FAFaktNagDodInfo()
                {
                    kontoNasze = cbxKontoBankowe.Text,
                    dataCzas = DateTime.Now,
                    miesiacSprzedazy = faFaktNag.miesiacSprzedazy.Value,
                    nrFaktury = faFaktNag.nrFaktury.Value,
                    rejestrFaktur = faFaktNag.rejestrFaktur,
                    rokSprzedazy = faFaktNag.rokSprzedazy.Value,
                    bankNasz = "",
                    oper = "",
                    rozliczonaZaliczka = false
                };
            }
            else
            {
                // When editing, the existing extra-info record is loaded by the header's key. If
                // none exists, one is created with the same defaults as for a new invoice;
                // otherwise only the bank account is refreshed here.
                faFaktNagDodInfo = FAFaktNagDodInfo.DajObiekt(faFaktNag.rejestrFaktur, faFaktNag.nrFaktury.Value, faFaktNag.rokSprzedazy.Value, faFaktNag.miesiacSprzedazy.Value);
                if (faFaktNagDodInfo == null)
                {
                    faFaktNagDodInfo = new FAFaktNagDodInfo()
                    {
                        kontoNasze = cbxKontoBankowe.Text,
                        dataCzas = DateTime.Now,
                        miesiacSprzedazy = faFaktNag.miesiacSprzedazy.Value,
                        nrFaktury = faFaktNag.nrFaktury.Value,
                        rejestrFaktur = faFaktNag.rejestrFaktur,
                        rokSprzedazy = faFaktNag.rokSprzedazy.Value,
                        bankNasz = "",
                        oper = "",
                        rozliczonaZaliczka = false
                    };
                }
                else
                {
                    faFaktNagDodInfo.kontoNasze = cbxKontoBankowe.Text;
                }
            }

            // The advance-payment and seller fields are written only when their flags are set.
            // Otherwise the loaded or default values are kept as they are.
            if (czytajZaliczka)
            {
                faFaktNagDodInfo.przedpZaliczkaKwota = (decimal)nedZaliczka.Value;
                if (!dtpDataZaliczki.ValueIsDbNull)
                    faFaktNagDodInfo.przedpZaliczkaData = dtpDataZaliczki.Value;
            }
            if (czytajSprzedawca)
            {
                faFaktNagDodInfo.sprzedawca = cbxHandlowiec.Text;
            }
            // The bank short name is read from the current row of the bank-account binding source.
            // Any failure, such as no current row or an unexpected row type, stores an empty name
            // instead.
            if (cbxKontoBankowe.SelectedIndex >= 0)
            {
                try
                {
                    faFaktNagDodInfo.bankNasz = ((DSFaktNagPoz.XKontaBankoweRow)((DataRowView)bdsKontaBankowe.Current).Row).XSlBankNazwaSkr;
                }
                catch
                {
                    faFaktNagDodInfo.bankNasz = "";
                }
            }
            // The author description is cut to 30 characters. For example, a 42-character
            // description keeps only its first 30.
            faFaktNagDodInfo.sporzadzil = upr.Opis;
            if (faFaktNagDodInfo.sporzadzil.Length > 30)
                faFaktNagDodInfo.sporzadzil = faFaktNagDodInfo.sporzadzil.Substring(0, 30);
            // With no document type selected, `SelectedValue` is null and `ToString` throws. The
            // fallback then selects the first item in the list and uses its value.
            try
            {
                faFaktNagDodInfo.typDokumentuVat = cmbTypDokumentu.SelectedValue.ToString();
            }
            catch
            {
                cmbTypDokumentu.SelectedIndex = 0;
                faFaktNagDodInfo.typDokumentuVat = cmbTypDokumentu.SelectedValue.ToString();
            }

            faFaktNag.dataSprzedazy = datDataSprzedazy.Value;
            faFaktNag.dataWystawienia = datDataWystawienia.Value;
            // No selected currency means PLN at rate 1 with no exchange-table number. The currency
            // amount is reset to 0 in both cases.
            if (cbWaluta.SelectedIndex < 0)
            {
                faFaktNag.walutaSymbol = "PLN";
                faFaktNag.walutaPrzelwZl = 1;
                faFaktNag.nrTabeliKursow = "";
            }
            else
            {
                faFaktNag.walutaSymbol = cbWaluta.SelectedValue.ToString();
                faFaktNag.walutaPrzelwZl = (decimal)tbxKurs.Value;
                faFaktNag.nrTabeliKursow = tbxTabelaKursow.Text;
            }
            faFaktNag.walutaKwota = 0m;
            faFaktNag.miejsceWystawienia = tbxMiejsceWystawienia.Text;

            // The number format and separator are copied from the register, so the header carries
            // its own copy of them.
            FARejFakt rejestr = FARejFakt.DajObiekt(faFaktNag.rejestrFaktur);
            faFaktNag.formatNumeruFaktury = rejestr.formatNumeruFaktury;
            faFaktNag.znakRozdzielajacy = rejestr.znakRozdzielenia;
            faFaktNag.terminZaplaty = datTerminzaplaty.Value;

            // The payment type is "T" when the payment method has a payment term and "G" when it
            // does not.
            XSposobyZaplaty sposobZaplaty = XSposobyZaplaty.DajObiekt(cbSposobZaplaty.SelectedValue.ToString());
            faFaktNag.sposobZaplaty = cbSposobZaplaty.SelectedValue.ToString();
            faFaktNag.nazwaSposobuZaplaty = sposobZaplaty.nazwa;
            faFaktNag.typZaplaty = sposobZaplaty.czyTermin.Value ? "T" : "G";
            faFaktNag.wydrukowano = false;
            faFaktNag.zamowienieOferta = tbxZamZlecOfe.Text;
            faFaktNag.srodekTransportu = tbxSrodekTransportu.Text;
            // These fields always get fixed starting values on every save, including `wydrukowano`
            // set to false.
            faFaktNag.pole30 = "";
            faFaktNag.tekstDodatkowy = tbxUwagi.Text;
            faFaktNag.nrParag = 0;
            faFaktNag.nrKasyFis = "";

            // A snapshot of the payer's dictionary record is copied onto the header. Missing town
            // or post-office entries become empty strings. The dictionary code written to the
            // header comes from `cbSySlow`, while the lookup uses the contractor's own `SySlow`.
            XSlKth kth = XSlKth.DajObiekt(platnik.SySlow, platnik.SyKth);
            XSlMiast miejscowosc = XSlMiast.DajObiekt(kth.idMiejscowosc);
            XSlMiast poczta = XSlMiast.DajObiekt(kth.idPocztaMiejsc);
            faFaktNag.platnikSySlow = cbSySlow.SelectedValue.ToString();
            faFaktNag.platnikSyKth = platnik.SyKth;
            faFaktNag.platnikTypKth = kth.typKth;
            faFaktNag.platnikSyKraj = kth.syKraj;
            faFaktNag.platnikNaSkrKth = kth.naSkrKth;
            faFaktNag.platnikNaKth1 = kth.naKth1;
            faFaktNag.platnikNaKth2 = kth.naKth2;
            faFaktNag.platnikNaKth3 = kth.naKth3;
            faFaktNag.platnikNaKth4 = kth.naKth4;
            faFaktNag.platnikNaKth5 = kth.naKth5;
            faFaktNag.platnikNaKth6 = kth.naKth6;
            faFaktNag.platnikKodPoczt = kth.kodPoczt;
            faFaktNag.platnikPoczta = poczta == null ? "" : poczta.nMiasta;
            faFaktNag.platnikMiejscowosc = miejscowosc == null ? "" : miejscowosc.nMiasta;
            faFaktNag.platnikUlica = kth.ulica;
            faFaktNag.platnikNrDomu = kth.nrDomu;
            faFaktNag.platnikNrLokalu = kth.nrLokalu;
            // The tax number depends on the currency. A PLN invoice stores the domestic NIP, and
            // any other currency, such as EUR, stores the EU NIP.
            if (faFaktNag.walutaSymbol == "PLN")
                faFaktNag.platnikNIP = kth.nIP;
            else
                faFaktNag.platnikNIP = kth.nIPUE;

            // Without a recipient, every recipient field is blanked, and the type is set to a
            // single space rather than left unset.
            if (odbiorca == null)
            {
                faFaktNag.odbiorcaSySlow = "";
                faFaktNag.odbiorcaSyKth = "";
                faFaktNag.odbiorcaTypKth = ' ';
                faFaktNag.odbiorcaSyKraj = "";
                faFaktNag.odbiorcaNaSkrKth = "";
                faFaktNag.odbiorcaNaKth1 = "";
                faFaktNag.odbiorcaNaKth2 = "";
                faFaktNag.odbiorcaNaKth3 = "";
                faFaktNag.odbiorcaNaKth4 = "";
                faFaktNag.odbiorcaNaKth5 = "";
                faFaktNag.odbiorcaNaKth6 = "";
                faFaktNag.odbiorcaKodPoczt = "";
                faFaktNag.odbiorcaPoczta = "";
                faFaktNag.odbiorcaMiejscowosc = "";
                faFaktNag.odbiorcaUlica = "";
                faFaktNag.odbiorcaNrDomu = "";
                faFaktNag.odbiorcaNrLokalu = "";
                faFaktNag.odbiorcaNIP = "";
            }
            else
            {
                // The recipient is looked up in the dictionary chosen in `cbSySlowOdb`, and is
                // then copied field by field exactly like the payer.
                kth = XSlKth.DajObiekt(cbSySlowOdb.SelectedValue.ToString(), odbiorca.SyKth);
                miejscowosc = XSlMiast.DajObiekt(kth.idMiejscowosc);
                poczta = XSlMiast.DajObiekt(kth.idPocztaMiejsc);
                faFaktNag.odbiorcaSySlow = kth.sySlow;
                faFaktNag.odbiorcaSyKth = kth.syKth;
                faFaktNag.odbiorcaTypKth = kth.typKth;
                faFaktNag.odbiorcaSyKraj = kth.syKraj;
                faFaktNag.odbiorcaNaSkrKth = kth.naSkrKth;
                faFaktNag.odbiorcaNaKth1 = kth.naKth1;
                faFaktNag.odbiorcaNaKth2 = kth.naKth2;
                faFaktNag.odbiorcaNaKth3 = kth.naKth3;
                faFaktNag.odbiorcaNaKth4 = kth.naKth4;
                faFaktNag.odbiorcaNaKth5 = kth.naKth5;
                faFaktNag.odbiorcaNaKth6 = kth.naKth6;
                faFaktNag.odbiorcaKodPoczt = kth.kodPoczt;
                faFaktNag.odbiorcaPoczta = poczta == null ? "" : poczta.nMiasta;
                faFaktNag.odbiorcaMiejscowosc = miejscowosc == null ? "" : miejscowosc.nMiasta;
                faFaktNag.odbiorcaUlica = kth.ulica;
                faFaktNag.odbiorcaNrDomu = kth.nrDomu;
                faFaktNag.odbiorcaNrLokalu = kth.nrLokalu;
                if (faFaktNag.walutaSymbol == "PLN")
                    faFaktNag.odbiorcaNIP = kth.nIP;
                else
                    faFaktNag.odbiorcaNIP = kth.nIPUE;
            }

            // Reached only when all checks passed, so `cntrl` never receives half-validated
            // records from this method.
            cntrl.faFaktNag = faFaktNag;
            cntrl.faFaktNagDodInfo = faFaktNagDodInfo;
            return true;
        }

        /// <summary>
        /// After a register is picked in the search dialog, the register list is reloaded and
        /// filtered for rent or non-rent mode. The picked register is then selected, and the change
        /// handler is called directly so its settings are applied.
        /// </summary>
        private void cbbRejestr_BtnSzukajClick(object sender, EventArgs e)
        {
            FARejFakt rejestr = null;
            CntrlFARejFakt cntrlRejestr = new CntrlFARejFakt(upr);
            rejestr = cntrlRejestr.Szukaj(this);
            if (rejestr != null)
            {
                cntrl.GetDataRejFakt(dsRejFakt, false);
                if (cntrl.czynsz)
                    cntrl.UsunRejestryNieCzynsz(dsRejFakt);
                else
                    cntrl.UsunRejestryDlaCzynszy(dsRejFakt);
                cbbRejestr.Text = rejestr.nazwa;
                cbbRejestr._ClearErrors();
                cbbRejestr_SelectedIndexChanged(null, null);
            }
        }

        /// <summary>
        /// Returns at once while `blokadaZdarzen` is set or nothing is selected. Setting
        /// `SelectedIndex` to -1 later in this method therefore re-fires the handler harmlessly.
        /// </summary>
        private void cbbRejestr_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (blokadaZdarzen || cbbRejestr.SelectedIndex == -1)
                return;

            FARejFakt rejestr = FARejFakt.DajObiekt(cbbRejestr.SelectedValue.ToString());
            // This fiscal branch runs only for editable fiscal registers. For any other register
            // the printer object on `cntrl` is cleared in the else branch.
            if (rejestr.rejFiskal.Value && !tylkoPrzegladanie)
            {
                FAParGlob kilkaDF = FAParGlob.DajObiekt("KILKADF");
                if (kilkaDF != null && kilkaDF.wartoscParam == "T")
                {
                    // When KILKADF is "T", a fiscal register can be bound to this workstation
                    // through a stored key. If no binding exists, the user may save the current
                    // register. If one exists, the selection is forced back to it.
                    // `blokadaZdarzen` stops that forced change from re-entering this handler, and
                    // `rejestr` is reloaded so the settings below use the bound register.
                    string rejestrStanowiska = ObslugaRejestru.DajWartoscKlucza("Faktura", "DF_Rejestr");
                    if (string.IsNullOrWhiteSpace(rejestrStanowiska))
                    {
                        if (MessageBox.Show("Czy przypisać rejestr " + cbbRejestr.SelectedValue.ToString() + " na stałe do tego stanowiska?", "Zdecyduj", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            ObslugaRejestru.ZapiszWartoscKlucza("Faktura", "DF_Rejestr", cbbRejestr.SelectedValue.ToString());
                        }
                    }
                    else
                    {
                        if (rejestr.rejestrFaktur != rejestrStanowiska)
                        {
                            MessageBox.Show("Na tym stanowisku można wystawiać paragony tylko dla " + rejestrStanowiska, "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        }
                        blokadaZdarzen = true;
                        cbbRejestr.Text = rejestrStanowiska;
                        cbbRejestr.SelectedValue = rejestrStanowiska;
                        blokadaZdarzen = false;
                        rejestr = FARejFakt.DajObiekt(rejestrStanowiska);
                    }
                }

                // `tylkoTest` is read before the try so the catch can also use it. When it is "T",
                // the form continues even without a working printer.
                FAParGlob tylkoTest = FAParGlob.DajObiekt("DFTYLKOTEST");
                try
                {
                    FAParGlob typDF = FAParGlob.DajObiekt("DFTYP");
                    FAParGlob parCom = FAParGlob.DajObiekt("DFPARCOM");
                    FAParGlob timeout = FAParGlob.DajObiekt("DFTIMEOUT");
                    // A missing DFTIMEOUT parameter is created with a value of 500 and saved, so
                    // later runs find it.
                    if (timeout == null)
                    {
                        timeout = new FAParGlob()
                        {
                            dataCzas = DateTime.Now,
                            lpPrezentacji = 312,
                            naParam = "Wartość przerwy czasowej między kolejnymi rozkazami. Default=500 (milisekund)",
                            oper = upr.Login,
                            syParam = "DFTIMEOUT",
                            wartoscParam = "500"
                        };
                        timeout.Dopisz();
                    }
                    // DFPARCOM is split on '|' into six parts. Part 0 is passed as a string, parts
                    // 1 and 2 as integers, and parts 3–5 are cast to `Handshake`, `Parity` and
                    // `StopBits`. For example, "COM1|9600|8|0|0|1" gives `Handshake.None`,
                    // `Parity.None` and `StopBits.One`. Too few parts or non-numeric parts throw
                    // and land in the catch.
                    string[] parametry = parCom.wartoscParam.Split(new char[] { '|' });
                    cntrl.df = new InfraDF(typDF.wartoscParam, parametry[0], int.Parse(parametry[1]), int.Parse(parametry[2]),
                                           (Handshake)int.Parse(parametry[3]), (Parity)int.Parse(parametry[4]), (StopBits)int.Parse(parametry[5]),
                                           int.Parse(timeout.wartoscParam), this);
                    // An empty VAT-rate list from the printer is treated as "no printer". Outside
                    // test mode, the register selection is then cleared.
                    if (cntrl.df.DajStawkiVAT(false).Length == 0)
                    {
                        if (tylkoTest == null || tylkoTest.wartoscParam != "T")
                        {
                            MessageBox.Show("Brak włączonej drukarki fiskalnej.", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            cbbRejestr.SelectedIndex = -1;
                            return;
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Any exception is handled the same way as a missing printer, including a
                    // missing parameter, a parse error or a communication failure.
                    if (tylkoTest == null || tylkoTest.wartoscParam != "T")
                    {
                        MessageBox.Show("Brak włączonej drukarki fiskalnej." + Environment.NewLine + Environment.NewLine + "(" + ex.Message + ")", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        cbbRejestr.SelectedIndex = -1;
                        return;
                    }
                }

                // In receipt-only mode, the preset contractor is selected, and printing, register
                // change and number editing are locked.
                if (paragonBezFaktury)
                {
                    cbSySlow.SelectedValue = paragonSySlow;
                    cbxSyKth.WybierzKth(paragonSySlow, paragonSyKth);
                    btnDrukuj.Visible = false;
                    cbbRejestr.Enabled = false;
                    btnOk.Text = "Zapisz paragon";
                    btnOk.Refresh();
                    cbxNrFaktury.Enabled = false;
                }

                // A non-blank PARAGONSPOSOBZAPLATY value becomes the default payment method for
                // fiscal registers.
                FAParGlob sposobZaplatyParagonu = FAParGlob.DajObiekt("PARAGONSPOSOBZAPLATY");
                if (sposobZaplatyParagonu != null && !string.IsNullOrWhiteSpace(sposobZaplatyParagonu.wartoscParam))
                {
                    cbSposobZaplaty.SelectedValue = sposobZaplatyParagonu.wartoscParam;
                }
            }
            else
            {
                cntrl.df = null;
            }

            // Currency controls are editable only for currency registers. Other registers are
            // forced back to PLN, rate 1 and an empty table number.
            cbWaluta.Enabled = rejestr.rejWalut.Value;
            tbxKurs.Enabled = rejestr.rejWalut.Value;
            tbxTabelaKursow.Enabled = rejestr.rejWalut.Value;
            if (!rejestr.rejWalut.Value)
            {
                cbWaluta.SelectedValue = "PLN";
                tbxKurs.Value = 1;
                tbxTabelaKursow.Text = "";
            }
            // Advance-payment registers force the settlement checkbox off and lock it. Other
            // registers allow it only for a new invoice.
            if (rejestr.zaliczki.Value)
            {
                cbxRozliczeniowa.Checked = false;
                cbxRozliczeniowa.Enabled = false;
                return;
            }
            cbxRozliczeniowa.Enabled = !modyfikacja;
        }

        /// <summary>
        /// When the chosen payer has a payer group, the user may move this contractor to the
        /// recipient field. The payer is then cleared so a new one can be picked. Any exception in
        /// this handler is ignored.
        /// </summary>
        private void cbSyKth_SelectedValueChanged(object sender, EventArgs e)
        {
            try
            {
                Kontrahent kontrahent = cbxSyKth.Value as Kontrahent;
                if (kontrahent == null)
                    return;
                string grupaPlatnika = cntrl.DajGrupaPlatnika(cbSySlow.SelectedValue.ToString(), kontrahent.SyKth);
                if (!string.IsNullOrEmpty(grupaPlatnika)
                    && MessageBox.Show("Kontrahent ma zdefiniowanego płatnika:" + grupaPlatnika + Environment.NewLine + "Przenieść do odbiorcy?", "Zdecyduj", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    cbSySlowOdb.SelectedValue = cbSySlow.SelectedValue.ToString();
                    cbxSyKthO.WybierzKth(kontrahent.SySlow, kontrahent.SyKth);
                    cbxSyKth.ValueIsDbNull = true;
                    cbxSyKth.Focus();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// The search opens scoped to the selected dictionary, or positioned on the current
        /// contractor. The list is refreshed whether or not a contractor was picked, and only a
        /// pick changes the selection.
        /// </summary>
        private void cbSyKth_BtnSzukajClick(object sender, EventArgs e)
        {
            CntrlXSlKth cntrlKth = new CntrlXSlKth(upr);
            XSlKth kth = null;
            Kontrahent kontrahent = cbxSyKth.Value as Kontrahent;
            if (kontrahent == null)
                kth = cntrlKth.Szukaj(new string[] { cbSySlow.SelectedValue.ToString() }, this);
            else
                kth = cntrlKth.Szukaj(cbSySlow.SelectedValue.ToString(), kontrahent.SyKth, this);
            cbxSyKth.PobierzDane();
            if (kth != null)
                cbxSyKth.WybierzKth(kth.sySlow, kth.syKth);
        }

        /// <summary>
        /// Same flow as the payer search, but for the recipient and without the list refresh.
        /// </summary>
        private void cbSyKthO_BtnSzukajClick(object sender, EventArgs e)
        {
            CntrlXSlKth cntrlKth = new CntrlXSlKth(upr);
            XSlKth kth = null;
            Kontrahent kontrahent = cbxSyKthO.Value as Kontrahent;
            if (kontrahent == null)
                kth = cntrlKth.Szukaj(new string[] { cbSySlowOdb.SelectedValue.ToString() }, this);
            else
                kth = cntrlKth.Szukaj(cbSySlowOdb.SelectedValue.ToString(), kontrahent.SyKth, this);
            if (kth != null)
                cbxSyKthO.WybierzKth(kth.sySlow, kth.syKth);
        }

        /// <summary>
        /// The currency list is reloaded before the picked currency is selected, so that value can
        /// be selected. Errors are ignored, leaving the selection unchanged.
        /// </summary>
        private void cbWaluta_BtnSzukajClick(object sender, EventArgs e)
        {
            CntrlXWykazWalut cntrlWalut = new CntrlXWykazWalut(upr);
            XWykazWalut waluta = null;
            waluta = cntrlWalut.Szukaj(this);
            if (waluta != null)
            {
                try
                {
                    cntrl.GetDataXWykazWalut(dsXWykazWalut);
                    cbWaluta.SelectedValue = waluta.syWaluty;
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// `blokadaZmianySposobuZaplaty` makes the change handler return early while the list is
        /// being refilled. Only the final selection then runs the handler with its checks.
        /// </summary>
        private void cbSposobZaplaty_BtnSzukajClick(object sender, EventArgs e)
        {
            CntrlXSposobyZaplaty cntrlSposobow = new CntrlXSposobyZaplaty(upr);
            XSposobyZaplaty sposob = null;
            sposob = cntrlSposobow.Szukaj(sposob, this);
            if (sposob != null)
            {
                try
                {
                    blokadaZmianySposobuZaplaty = true;
                    cntrl.GetDataSposobyZaplaty(dsSposobyZaplaty);
                    blokadaZmianySposobuZaplaty = false;
                    cbSposobZaplaty.SelectedValue = sposob.symbolZaplaty;
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Needs a payer first; without one, focus goes to the payer field. For methods with a
        /// payment term, the user is warned about overdue debts and credit overrun, both filled
        /// into `cntrl` by the preceding call. The contractor's default day count is then applied,
        /// so an issue date of 10 March with 14 days gives 24 March. Methods without a term set 0
        /// days and today's date, not the issue date.
        /// </summary>
        private void cbSposobZaplaty_SelectedValueChanged(object sender, EventArgs e)
        {
            if (blokadaZmianySposobuZaplaty)
                return;

            XSposobyZaplaty sposob = XSposobyZaplaty.DajObiekt(cbSposobZaplaty.SelectedValue.ToString());
            Kontrahent kontrahent = cbxSyKth.Value as Kontrahent;
            if (kontrahent == null)
            {
                cbxSyKth.Focus();
                return;
            }

            if (sposob.czyTermin.Value)
            {
                cntrl.DajPrzeterminowaneNaleznosciIKredyt(kontrahent.SySlow, kontrahent.SyKth);
                if (cntrl.przeterminowane > decimal.Zero)
                {
                    MessageBox.Show("Kontrahent ma przeterminowane należności w wysokości " + cntrl.przeterminowane.ToString("n2") + "zł.", "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                if (cntrl.przekroczenie > decimal.Zero)
                {
                    MessageBox.Show("Kontrahent przekroczył o " + cntrl.przekroczenie.ToString("n2") + "zł swój limit kredytu.", "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }

            nubTerminDni.Enabled = sposob.czyTermin.Value;
            if (sposob.czyTermin.Value)
            {
                nubTerminDni.Wartosc = XSlKth.DajDniTerminZaplaty(cbSySlow.SelectedValue.ToString(), kontrahent.SyKth);
                datTerminzaplaty.Value = datDataWystawienia.Value.AddDays(int.Parse(nubTerminDni.Wartosc.ToString()));
                return;
            }
            nubTerminDni.Wartosc = decimal.Zero;
            datTerminzaplaty.Value = DateTime.Today;
        }

        /// <summary>
        /// Recomputes the due date as the issue date plus the entered days. A value that cannot be
        /// parsed leaves the date unchanged.
        /// </summary>
        private void nubTerminDni_Leave(object sender, EventArgs e)
        {
            try
            {
                int dni = int.Parse(nubTerminDni.Wartosc.ToString());
                datTerminzaplaty.Value = datDataWystawienia.Value.AddDays(dni);
            }
            catch
            {
            }
        }

        /// <summary>
        /// The reverse of the day-count sync: `Days` keeps whole days only, and negatives become 0.
        /// For example, an issue at 1 March 10:00 and a due date at 5 March 09:00 gives 3. The
        /// field is written only when the value differs.
        /// </summary>
        private void datTerminzaplaty_Leave(object sender, EventArgs e)
        {
            try
            {
                int dni = datTerminzaplaty.Value.Subtract(datDataWystawienia.Value).Days;
                if (dni < 0)
                    dni = 0;
                if (nubTerminDni.Wartosc != dni)
                    nubTerminDni.Wartosc = dni;
            }
            catch
            {
                nubTerminDni.Wartosc = decimal.Zero;
            }
        }

        /// <summary>
        /// SLOWDODINFORM names a dictionary for remarks. When that parameter is missing or blank,
        /// the current remarks are edited through `cntrl.UwagiHelp`. Otherwise a picked dictionary
        /// entry replaces the whole remarks text.
        /// </summary>
        private void btnHelpUwagi_Click(object sender, EventArgs e)
        {
            string slownik = "";
            try
            {
                slownik = FAParGlob.DajObiekt("SLOWDODINFORM").wartoscParam;
            }
            catch
            {
            }

            if (string.IsNullOrWhiteSpace(slownik))
            {
                string uwagi = tbxUwagi.Text;
                uwagi = cntrl.UwagiHelp(uwagi, this);
                tbxUwagi.Text = uwagi;
                return;
            }
            XSlowPomPozycje pozycja = new CntrlXSlowPom("FAKT", upr).Szukaj(slownik, this);
            if (pozycja != null)
                tbxUwagi.Text = pozycja.pozycja;
        }

        /// <summary>
        /// The seller dictionary comes from SLOWSPRZEDAWCA. After a pick, the FAKT module entries
        /// are reloaded and filtered to that dictionary before the text is set. Errors during the
        /// reload are ignored.
        /// </summary>
        private void cbxHandlowiec_BtnSzukajClick(object sender, EventArgs e)
        {
            CntrlXSlowPom cntrlSlowPom = new CntrlXSlowPom("FAKT", upr);
            XSlowPomPozycje pozycja = null;
            pozycja = cntrlSlowPom.Szukaj(FAParGlob.DajObiekt("SLOWSPRZEDAWCA").wartoscParam, this);
            if (pozycja != null)
            {
                try
                {
                    XSlowPomPozycje.DajWszystkoDlaModulu("FAKT", dsxSlowPom);
                    bdsXSlowPom.Filter = "KodSlownika='" + FAParGlob.DajObiekt("SLOWSPRZEDAWCA").wartoscParam + "'";
                    cbxHandlowiec.Text = pozycja.pozycja;
                }
                catch
                {
                }
            }
        }
    }
}
