/*
 * Dialog for adding or editing one invoice line. The constructor takes a controller whose data set
 * receives the rows. Dodaj or Modyfikuj shows the dialog modally, and Modyfikuj must first store
 * the edited line in the controller because Load reads it from there. Load fills the lookup data
 * set ds1 (VAT rates, price lists and their items), selects a price list and item, and then either
 * restores the stored line or sets a starting quantity and discount. The Leave handlers of the
 * numeric fields keep unit price, discount, price after discount, quantity, net, VAT and gross
 * consistent, rounding to two places away from zero. OK adds a new row to the shared FAFaktPoz
 * table or updates the row it finds.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra.GarmeTor;
using Infra;

namespace Faktura
{
    public partial class FrmWystawianieFakturDM : Form
    {
        Uprawnienia upr;
        /// <summary>
        /// Controller shared with the caller: it supplies lookup data and the invoice header,
        /// carries the edited line in and the warehouse flag out, and owns the data set that OK
        /// writes to.
        /// </summary>
        CntrlWystawianieFaktur cntrl;
        FAFaktPoz faFaktPoz; // zwrotne dane do uzupełnienia "linii wiersza" w dokumencie handlowym
        /// <summary>
        /// True only after Modyfikuj. It selects the edit path in Load and the key lookup in OK,
        /// and decides whether MELVONIA disables the items or hands over to the warehouse.
        /// </summary>
        bool modyfikacja;

        /// <summary>
        /// The controller's invoice data set, where OK adds or updates FAFaktPoz rows; ds1 from the
        /// designer only holds the lookup lists shown in the combos.
        /// </summary>
        DSFaktNagPoz ds;

        /// <summary>
        /// Formularz do dodawania/modyfikacji pozycji faktury
        /// </summary>
        /// <param name="pUpr">Zawiera uprawnienia dla operatora uruchamiającego funkcję.</param>
        internal FrmWystawianieFakturDM(Uprawnienia pUpr, CntrlWystawianieFaktur pCntrl)
        {
            InitializeComponent();
            // Mono's BindingSource drops a relation DataMember set while its parent initializes: set again.
            bdsPozCennikowe.DataMember = "Cenniki_PozycjeCennika";
            upr = pUpr;
            cntrl = pCntrl;
            ifeExtender.ExtendForm();
            ds = cntrl.ds;
        }

        /// <summary>
        /// Opens the dialog for a new line. The new line reaches the caller through the
        /// controller's data set, since faFaktPoz is assigned only on the edit path of Load.
        /// </summary>
        internal FAFaktPoz Dodaj(IWin32Window oknoRodzica)
        {
            this.Text = this.Text + " - Dopisywanie";
            this.ShowDialog(oknoRodzica);
            return faFaktPoz;
        }

        /// <summary>
        /// Edycja pozycji dokumentu. 
        /// </summary>
        /// <param name="pFAFaktPoz">Znaczniki pozycji</param>
        /// <returns>Edytowany wiersz</returns>
        internal FAFaktPoz Modyfikuj(FAFaktPoz pFAFaktPoz, IWin32Window oknoRodzica)
        {
            this.Text = this.Text + " - Edycja";
            modyfikacja = true;
            // Must be set before ShowDialog: Load copies it into faFaktPoz and fills the controls
            // from it, and OK uses its key fields to find the row to update.
            cntrl.faFaktPoz = pFAFaktPoz;
            this.ShowDialog(oknoRodzica);
            return faFaktPoz;
        }

        private void FrmWystawianieFakturDM_Load(object sender, EventArgs e)
        {
            // VAT rates are loaded first, so the rate combo has values before the item selection
            // below sets a rate taken from the price list.
            cntrl.DajXTabVAT(ds1);

            cbProcVAT.SelectedItem = 0;

            // Fills price lists and their items into ds1. Selecting the first list then selects
            // its first item through the handler, which fills names, price and VAT.
            cntrl.DajDaneCennikiPoz(ds1, modyfikacja);
            if (cbbCennik.Items.Count > 0)
            {
                cbbCennik.SelectedIndex = 0;
                // Called directly so the handler runs for the first list whether or not the
                // assignment above raised the event.
                cbbCennik_SelectedIndexChanged(null, null);
            }

            // Edit path: the selections below fire cbbPozycje_SelectedValueChanged, which loads
            // price-list values and zeroes the amounts, so the stored line's fields are written
            // afterwards and take precedence.
            if (modyfikacja)
            {
                faFaktPoz = cntrl.faFaktPoz;

                // An empty stored list code falls back to the first list. An empty item code
                // clears the item selection, which in turn clears names and amounts.
                if (string.IsNullOrWhiteSpace(faFaktPoz.kodCennika))
                    cbbCennik.SelectedIndex = 0;
                else
                    cbbCennik.SelectedValue = faFaktPoz.kodCennika;
                if (string.IsNullOrWhiteSpace(faFaktPoz.kodPozycjiCennikowej))
                    cbbPozycje.SelectedIndex = -1;
                else
                    cbbPozycje.SelectedValue = faFaktPoz.kodPozycjiCennikowej;

                // An MELVONIA line taken from the warehouse has no matching price-list item here. A
                // row is added so that the stored item code can be selected. Name, unit and
                // quantity are then locked.
                if (faFaktPoz.kodCennika == "MELVONIA")
                {
                    cbbCennik.Enabled = false;
                    ds1.PozycjeCennika.AddPozycjeCennikaRow("CENNIKI", "MELVONIA", faFaktPoz.kodPozycjiCennikowej, faFaktPoz.nazwaPozycji1, "", "", "", "", "", "", "", 0, 0, 0, 0, 0, 0); // tymczasowy fikołek
                    cbbPozycje.SelectedValue = faFaktPoz.kodPozycjiCennikowej;
                    cbbPozycje.Enabled = false;
                    tbxNazwa1.ReadOnly = true;
                    tbxJM.ReadOnly = true;
                    tbnIlosc.ReadOnly = true;
                }
                tbxNazwa1.Text = faFaktPoz.nazwaPozycji1;
                tbxNazwa2.Text = faFaktPoz.nazwaPozycji2;
                tbxNazwa3.Text = faFaktPoz.nazwaPozycji3;
                tbxNazwa4.Text = faFaktPoz.nazwaPozycji4;
                tbxNazwa5.Text = faFaktPoz.nazwaPozycji5;
                tbxJM.Text = faFaktPoz.jednostkaMiary;
                tbxSWW.Text = faFaktPoz.sWW;
                // Price, price after discount, quantity and VAT rate are read through .Value and
                // must be present on the stored line.
                tbnCena.Value = (Decimal)faFaktPoz.cenaJednostkowa.Value;
                tbnProcUpustu.Value = (Decimal)faFaktPoz.upustProcent;
                tbnCenaPoUpuscie.Value = (Decimal)faFaktPoz.cenaPoUpuscie.Value;
                tbnIlosc.Value = (Decimal)faFaktPoz.ilosc.Value;
                tbnWartoscNetto.Value = (Decimal)faFaktPoz.nettoWartosc;
                // Set as a float, like the ProcVat values of the VAT list, so the stored rate
                // selects the matching entry.
                cbProcVAT.SelectedValue = (float)faFaktPoz.vatProcent.Value;
                tbnWartoscVAT.Value = (Decimal)faFaktPoz.vatWartosc;
                // Gross is rebuilt as net plus VAT rather than read back, e.g. 270.00 + 62.10 =
                // 332.10.
                tbnWartoscBrutto.Value = (Decimal)(faFaktPoz.nettoWartosc.Value + faFaktPoz.vatWartosc.Value);

                // A CZYNSZ line keeps its list and item: both combos are locked and Load ends
                // here.
                if (faFaktPoz.kodCennika == "CZYNSZ")
                {
                    cbbCennik.Enabled = false;
                    cbbPozycje.Enabled = false;
                    return;
                }
            }
            else // dopisanie
            {
                // When the parameter CENNIKIWGNAZWY equals T, price lists are sorted by name
                // instead of the designer's sort by type and code.
                FAParGlob cenWgNazwy = FAParGlob.DajObiekt("CENNIKIWGNAZWY");
                if (cenWgNazwy != null)
                    if (cenWgNazwy.wartoscParam == "T")
                        bdsCenniki.Sort = "NazwaCennika";

                // If the CENNIKSTART lookup fails for any reason, the result is an empty string,
                // so no hand-over to the warehouse is offered.
                string cennikStart = "";
                try
                {
                    cennikStart = FAParGlob.DajObiekt("CENNIKSTART").wartoscParam;
                }
                catch { cennikStart = ""; }
                if (string.IsNullOrEmpty(cennikStart)) cennikStart = "";
                if (cennikStart == "MELVONIA")
                {
                    if (MessageBox.Show("Przejść do pobierania pozycji z magazynu?", "Zdecyduj", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        // WZ_MELVONIA tells the caller to switch to picking goods from the warehouse.
                        // The dialog closes without adding a line.
                        cntrl.WZ_MELVONIA = true;
                        Close();
                    }
                }

                // A per-payer customer entry keyed 210ProcentUpust supplies the default discount
                // percent for new lines, parsed from its info1War text.
                XSlKthInfo xKthInfo = XSlKthInfo.DajObiektDlaKthSyInfo(cntrl.faFaktNag.platnikSySlow, cntrl.faFaktNag.platnikSyKth, "210ProcentUpust");
                if (xKthInfo != null)
                    tbnProcUpustu.Value = Decimal.Parse(xKthInfo.info1War);
                // Quantity starts at 1. It must be set after the item selection, because choosing
                // an item resets the quantity to 0.
                tbnIlosc.Value = 1;
                // The item selected on opening (its price, with the quantity and discount just set) gives the
                // amounts, as leaving the discount field does; they stayed 0 and OK saved a zero value.
                tbnProcUpustu_Leave(null, null);
            }
        }

        /// <summary>
        /// No price list, or MELVONIA while editing, leaves the item list empty and disabled.
        /// </summary>
        private void cbbCennik_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Sender and event args are unused, so Load can call this handler with nulls.
            if (cbbCennik.SelectedIndex < 0 || cbbCennik.SelectedValue == null || (cbbCennik.SelectedValue.ToString() == "MELVONIA" && modyfikacja))
            {
                cbbPozycje.SelectedIndex = -1;
                cbbPozycje.Enabled = false;
                return;
            }
            cbbPozycje.Enabled = true;

            // Selecting the first item fires cbbPozycje_SelectedValueChanged, which fills the
            // fields. Any error here, such as one from an empty item list, is ignored.
            try
            {
                cbbPozycje.SelectedIndex = 0;
            }
            catch { }

            // Picking MELVONIA while adding hands over to the warehouse in the same way as CENNIKSTART
            // does.
            if (cbbCennik.SelectedValue.ToString() == "MELVONIA" && !modyfikacja)
            {
                cntrl.WZ_MELVONIA = true;
                this.Close();
            }
        }

        /// <summary>
        /// Returns the VAT percent of the selected rate, first selecting the first rate if none is
        /// chosen. When the value is missing or not a number it returns 23. Callers clamp negative
        /// rates to 0.
        /// </summary>
        private decimal DajProcVAT()
        {
            if (cbProcVAT.SelectedIndex < 0 && cbProcVAT.Items.Count > 0)
                cbProcVAT.SelectedIndex = 0;
            decimal procVAT = 0;
            try
            {
                procVAT = Decimal.Parse(cbProcVAT.SelectedValue.ToString());
            }
            catch
            {
                procVAT = 23;
            }
            return procVAT;
        }

        /// <summary>
        /// Price edited: recomputes forward. Example: price 100, discount 10, quantity 3 and VAT 23
        /// give price after discount 90.00, net 270.00, VAT 62.10 and gross 332.10. Each step
        /// re-reads the Text of the field just set, so it works on the rounded value.
        /// </summary>
        private void tbnCena_Leave(object sender, EventArgs e)
        {
            UstawZera();

            decimal procUpust = Decimal.Parse(tbnProcUpustu.Text);
            decimal ilosc = Decimal.Parse(tbnIlosc.Text);
            decimal cena = Decimal.Parse(tbnCena.Text);

            decimal procVAT = DajProcVAT();
            procVAT = procVAT < 0 ? 0 : procVAT;

            tbnCenaPoUpuscie.Value = Math.Round(cena - cena * procUpust / 100, 2, MidpointRounding.AwayFromZero);
            tbnWartoscNetto.Value = Math.Round(Decimal.Parse(tbnCenaPoUpuscie.Text) * ilosc, 2, MidpointRounding.AwayFromZero);
            tbnWartoscVAT.Value = Math.Round(Decimal.Parse(tbnWartoscNetto.Text) * procVAT / 100, 2, MidpointRounding.AwayFromZero);
            tbnWartoscBrutto.Value = Decimal.Parse(tbnWartoscNetto.Text) + Decimal.Parse(tbnWartoscVAT.Text);
        }
        /// <summary>
        /// Same forward chain as tbnCena_Leave, run when the discount changes. Load also calls it
        /// to price the item chosen on opening.
        /// </summary>
        private void tbnProcUpustu_Leave(object sender, EventArgs e)
        {
            UstawZera();

            decimal procUpust = Decimal.Parse(tbnProcUpustu.Text);
            decimal ilosc = Decimal.Parse(tbnIlosc.Text);
            decimal cena = Decimal.Parse(tbnCena.Text);

            decimal procVAT = DajProcVAT();
            procVAT = procVAT < 0 ? 0 : procVAT;

            tbnCenaPoUpuscie.Value = Math.Round(cena - cena * procUpust / 100, 2, MidpointRounding.AwayFromZero);
            tbnWartoscNetto.Value = Math.Round(Decimal.Parse(tbnCenaPoUpuscie.Text) * ilosc, 2, MidpointRounding.AwayFromZero);
            tbnWartoscVAT.Value = Math.Round(Decimal.Parse(tbnWartoscNetto.Text) * procVAT / 100, 2, MidpointRounding.AwayFromZero);
            tbnWartoscBrutto.Value = Decimal.Parse(tbnWartoscNetto.Text) + Decimal.Parse(tbnWartoscVAT.Text);
        }

        /// <summary>
        /// Price after discount edited: the list price is derived backwards and net, VAT and gross
        /// forward. Example: 90.00 with discount 10 gives a price of 9000 / 90 = 100.00.
        /// </summary>
        private void tbnCenaPoUpuscie_Leave(object sender, EventArgs e)
        {
            UstawZera();

            decimal procVAT = DajProcVAT();
            procVAT = procVAT < 0 ? 0 : procVAT;

            decimal procUpust = Decimal.Parse(tbnProcUpustu.Text);
            decimal ilosc = Decimal.Parse(tbnIlosc.Text);
            decimal cenaPoUpuscie = Decimal.Parse(tbnCenaPoUpuscie.Text);

            try
            {
                // A discount of 100 divides by zero; the catch then sets the discount to 0 and
                // makes both prices equal.
                tbnCena.Value = Math.Round(cenaPoUpuscie * 100 / (100 - procUpust), 2, MidpointRounding.AwayFromZero);
            }
            catch // przykładowo upust = 100
            {
                tbnProcUpustu.Value = 0;
                tbnCena.Value = cenaPoUpuscie;
            }
            tbnWartoscNetto.Value = Math.Round(cenaPoUpuscie * ilosc, 2, MidpointRounding.AwayFromZero);
            tbnWartoscVAT.Value = Math.Round(Decimal.Parse(tbnWartoscNetto.Text) * procVAT / 100, 2, MidpointRounding.AwayFromZero);
            tbnWartoscBrutto.Value = Decimal.Parse(tbnWartoscNetto.Text) + Decimal.Parse(tbnWartoscVAT.Text);
        }

        /// <summary>
        /// Quantity edited: amounts are recomputed only when quantity and price after discount are
        /// both non-zero. Otherwise the previous net, VAT and gross remain.
        /// </summary>
        private void tbnIlosc_Leave(object sender, EventArgs e)
        {
            UstawZera();

            decimal ilosc = Decimal.Parse(tbnIlosc.Text);
            decimal procVAT = DajProcVAT();
            procVAT = procVAT < 0 ? 0 : procVAT;

            if (Decimal.Parse(tbnIlosc.Text) != 0 && Decimal.Parse(tbnCenaPoUpuscie.Text) != 0)
            {
                tbnWartoscNetto.Value = Math.Round(Decimal.Parse(tbnCenaPoUpuscie.Text) * ilosc, 2, MidpointRounding.AwayFromZero);
                tbnWartoscVAT.Value = Math.Round(Decimal.Parse(tbnWartoscNetto.Text) * procVAT / 100, 2, MidpointRounding.AwayFromZero);
                tbnWartoscBrutto.Value = Decimal.Parse(tbnWartoscNetto.Text) + Decimal.Parse(tbnWartoscVAT.Text);
            }
        }

        /// <summary>
        /// Net edited: VAT and gross follow from the rate, and with a non-zero quantity both prices
        /// are derived back. Example: net 250.00, quantity 3 and discount 10 give price after
        /// discount 83.33 and price 8333 / 90 = 92.59.
        /// </summary>
        private void tbnWartoscNetto_Leave(object sender, EventArgs e)
        {
            UstawZera();

            decimal procVAT = DajProcVAT();
            procVAT = procVAT < 0 ? 0 : procVAT;

            tbnWartoscVAT.Value = Math.Round(Decimal.Parse(tbnWartoscNetto.Text) * procVAT / 100, 2, MidpointRounding.AwayFromZero);
            tbnWartoscBrutto.Value = Decimal.Parse(tbnWartoscNetto.Text) + Decimal.Parse(tbnWartoscVAT.Text);
            if (Decimal.Parse(tbnIlosc.Text) != 0)
            {
                tbnCenaPoUpuscie.Value = (Decimal)Math.Round(Decimal.Parse(tbnWartoscNetto.Text) / Decimal.Parse(tbnIlosc.Text), 2, MidpointRounding.AwayFromZero);
                try
                {
                    tbnCena.Value = Math.Round(Decimal.Parse(tbnCenaPoUpuscie.Text) * 100 / (100 - Decimal.Parse(tbnProcUpustu.Text)), 2, MidpointRounding.AwayFromZero);
                }
                catch // przykładowo upust = 100
                {
                    tbnProcUpustu.Value = 0;
                    tbnCena.Value = Decimal.Parse(tbnCenaPoUpuscie.Text);
                }
            }
        }

        /// <summary>
        /// VAT edited: gross is held and net becomes gross minus VAT, but only when that differs
        /// from the current net by more than 0.03. A smaller difference keeps the typed VAT and
        /// changes nothing else. Example: gross 123.00, net 100.00 and VAT typed as 25.00 give net
        /// 98.00.
        /// </summary>
        private void tbnWartoscVAT_Leave(object sender, EventArgs e)
        {
            UstawZera();

            decimal procVAT = DajProcVAT();
            procVAT = procVAT < 0 ? 0 : procVAT;

            decimal wartNetto = Decimal.Parse(tbnWartoscBrutto.Text) - Decimal.Parse(tbnWartoscVAT.Text);
            if ((Decimal)(Math.Abs(wartNetto - Decimal.Parse(tbnWartoscNetto.Text))) > 0.03M)
            {
                tbnWartoscNetto.Value = wartNetto;
                tbnWartoscBrutto.Value = Decimal.Parse(tbnWartoscNetto.Text) + Decimal.Parse(tbnWartoscVAT.Text);
                if (Decimal.Parse(tbnIlosc.Text) != 0)
                {
                    tbnCenaPoUpuscie.Value = (Decimal)Math.Round(Decimal.Parse(tbnWartoscNetto.Text) / Decimal.Parse(tbnIlosc.Text), 2, MidpointRounding.AwayFromZero);
                    try
                    {
                        tbnCena.Value = Math.Round(Decimal.Parse(tbnCenaPoUpuscie.Text) * 100 / (100 - Decimal.Parse(tbnProcUpustu.Text)), 2, MidpointRounding.AwayFromZero);
                    }
                    catch // przykładowo upust = 100
                    {
                        tbnProcUpustu.Value = 0;
                        tbnCena.Value = Decimal.Parse(tbnCenaPoUpuscie.Text);
                    }
                }
            }
        }

        /// <summary>
        /// Rate changed: if a price after discount exists, it is rebuilt from price and discount
        /// and net from quantity; then VAT and gross follow. Any parse error is swallowed, since
        /// the event also fires when rates are selected in code.
        /// </summary>
        private void cbProcVAT_SelectedValueChanged(object sender, EventArgs e)
        {
            UstawZera();

            try
            {
                decimal procVAT = DajProcVAT();
                procVAT = procVAT < 0 ? 0 : procVAT;

                if (Decimal.Parse(tbnCenaPoUpuscie.Value.ToString()) != 0)
                {
                    tbnCenaPoUpuscie.Value = Math.Round(Decimal.Parse(tbnCena.Text) - Decimal.Parse(tbnCena.Text) * Decimal.Parse(tbnProcUpustu.Text) / 100, 2, MidpointRounding.AwayFromZero);
                    tbnWartoscNetto.Value = Math.Round(Decimal.Parse(tbnCenaPoUpuscie.Text) * Decimal.Parse(tbnIlosc.Text), 2, MidpointRounding.AwayFromZero);
                }
                tbnWartoscVAT.Value = Math.Round(Decimal.Parse(tbnWartoscNetto.Text) * procVAT / 100, 2, MidpointRounding.AwayFromZero);
                tbnWartoscBrutto.Value = Decimal.Parse(tbnWartoscNetto.Text) + Decimal.Parse(tbnWartoscVAT.Text);
            }
            catch { }
        }

        /// <summary>
        /// Gross edited: when it differs from net plus VAT by more than 0.03, net is taken out of
        /// gross at the current rate and VAT is the remainder, so the three add up. Example: gross
        /// 100.00 at 23 gives net 81.30 and VAT 18.70.
        /// </summary>
        private void tbnWartoscBrutto_Leave(object sender, EventArgs e)
        {
            UstawZera();

            decimal procVAT = DajProcVAT();
            procVAT = procVAT < 0 ? 0 : procVAT;

            if ((Decimal)(Math.Abs(Decimal.Parse(tbnWartoscNetto.Text) + Decimal.Parse(tbnWartoscVAT.Text) - Decimal.Parse(tbnWartoscBrutto.Text))) > 0.03M)
            {
                tbnWartoscNetto.Value = Math.Round(Decimal.Parse(tbnWartoscBrutto.Text) * 100 / (100 + procVAT), 2, MidpointRounding.AwayFromZero);
                tbnWartoscVAT.Value = Decimal.Parse(tbnWartoscBrutto.Text) - Decimal.Parse(tbnWartoscNetto.Text);
                if (Decimal.Parse(tbnIlosc.Text) != 0)
                {
                    tbnCenaPoUpuscie.Value = (Decimal)Math.Round(Decimal.Parse(tbnWartoscNetto.Text) / Decimal.Parse(tbnIlosc.Text), 2, MidpointRounding.AwayFromZero);
                    try
                    {
                        tbnCena.Value = Math.Round(Decimal.Parse(tbnCenaPoUpuscie.Text) * 100 / (100 - Decimal.Parse(tbnProcUpustu.Text)), 2, MidpointRounding.AwayFromZero);
                    }
                    catch // przykładowo upust = 100
                    {
                        tbnProcUpustu.Value = 0;
                        tbnCena.Value = Decimal.Parse(tbnCenaPoUpuscie.Text);
                    }
                }
            }
        }

        /// <summary>
        /// Puts 0 into any blank amount field. Every recalculation calls it first, because
        /// Decimal.Parse throws on empty or whitespace text.
        /// </summary>
        private void UstawZera()
        {
            if (String.IsNullOrWhiteSpace(tbnProcUpustu.Text))
                tbnProcUpustu.Text = "0";
            if (String.IsNullOrWhiteSpace(tbnCena.Text))
                tbnCena.Text = "0";
            if (String.IsNullOrWhiteSpace(tbnCenaPoUpuscie.Text))
                tbnCenaPoUpuscie.Text = "0";
            if (String.IsNullOrWhiteSpace(tbnIlosc.Text))
                tbnIlosc.Text = "0";
            if (String.IsNullOrWhiteSpace(tbnWartoscBrutto.Text))
                tbnWartoscBrutto.Text = "0";
            if (String.IsNullOrWhiteSpace(tbnWartoscVAT.Text))
                tbnWartoscVAT.Text = "0";
            if (String.IsNullOrWhiteSpace(tbnWartoscNetto.Text))
                tbnWartoscNetto.Text = "0";
        }

        /// <summary>
        /// Checks run in order: required fields through the form extender, then a confirmation for
        /// quantity 0, then a non-empty first name line.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            if (!InfraFormExtender.Validate(this))
                return;

            if ((decimal)tbnIlosc.Value == 0)
                if (MessageBox.Show("Ilość = 0. Akceptujesz?", "Zdecyduj", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                {
                    tbnIlosc.Focus();
                    return;
                }

            if (tbxNazwa1.Text.Length <= 0) // trzeba wiersz zmodyfikować lub dopisać pozycję z cennika
            {
                MessageBox.Show("Brak nazwy fakturowanej pozycji", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                tbxNazwa1.Focus();
                return;
            }

            // The first line of a new invoice needs a header row as its parent, so the controller
            // adds one.
            if (ds.FAFaktNag.Rows.Count == 0)
                cntrl.DopiszNaglowekFaktury();

            if(!modyfikacja)
            {
                // A new row takes its key from the header (register, number, year, month) and the
                // next Lp, which is one more than the current row count.
                DSFaktNagPoz.FAFaktPozRow row = ds.FAFaktPoz.NewFAFaktPozRow();

                row.CenaJednostkowa = Decimal.Parse(tbnCena.Text);
                row.CenaPoUpuscie = Decimal.Parse(tbnCenaPoUpuscie.Text);
                row.CenIleMiejscDzies = 2;
                row.DataCzas = DateTime.Now;
                // The parent is the first header row, which is the one added above when the table
                // was empty.
                row.FAFaktNagRowParent = ds.FAFaktNag.Rows[0] as DSFaktNagPoz.FAFaktNagRow;
                row.Ilosc = Decimal.Parse(tbnIlosc.Text);
                row.JednostkaMiary = tbxJM.Text;
                row.KodCennika = cbbCennik.SelectedValue.ToString();
                row.KodPozycjiCennikowej = cbbPozycje.Text;
                row.Lp = ds.FAFaktPoz.Rows.Count + 1;
                row.MiesiacSprzedazy = cntrl.faFaktNag.miesiacSprzedazy.Value;
                row.NazwaCennika = cbbCennik.Text;
                row.NazwaPozycji1 = tbxNazwa1.Text;
                row.NazwaPozycji2 = tbxNazwa2.Text;
                row.NazwaPozycji3 = tbxNazwa3.Text;
                row.NazwaPozycji4 = tbxNazwa4.Text;
                row.NazwaPozycji5 = tbxNazwa5.Text;
                row.NettoWartosc = Decimal.Parse(tbnWartoscNetto.Text);
                row.NrFaktury = cntrl.faFaktNag.nrFaktury.Value;
                row.NrLinii = 0;
                row.Oper = "";
                row.PozycjaZaliczkowa = false;
                row.RejestrFaktur = cntrl.faFaktNag.rejestrFaktur;
                row.RokSprzedazy = cntrl.faFaktNag.rokSprzedazy.Value;
                row.SWW = tbxSWW.Text;
                row.SyMag = 0;
                row.SyMat = "";
                row.SyZak = 0;
                row.Tekst = "";
                row.UpustProcent = Decimal.Parse(tbnProcUpustu.Text);

                // Discount value is the list price times quantity minus net, e.g. 100 × 3 − 270.00
                // = 30.00. Equal price texts mean no discount.
                if (tbnCena.Text == tbnCenaPoUpuscie.Text)
                    row.UpustWartosc = 0;
                else
                    row.UpustWartosc = Decimal.Parse(tbnCena.Text) * Decimal.Parse(tbnIlosc.Text) - Decimal.Parse(tbnWartoscNetto.Text);

                row.VatProcent = DajProcVAT();
                row.VatWartosc = Decimal.Parse(tbnWartoscVAT.Text);
                row.WyrCen = 0;
                // Gross is stored as the row's net plus its VAT, not read from the gross field.
                row.BruttoWartosc = (Decimal)(row.NettoWartosc + row.VatWartosc);
                // The VAT position comes from the rate table for the company's current period and
                // the chosen rate.
                row.PozVat = XTabVat.DajObiekt(CntrlXOkresy.okresFirmy.okresO, (float)DajProcVAT()).pozVat;

                ds.FAFaktPoz.AddFAFaktPozRow(row);
            }
            else // modyfikacja
            {
                // The edited row is found by the full key of the line passed to Modyfikuj. Its key
                // fields and Lp keep their values.
                DSFaktNagPoz.FAFaktPozRow row = ds.FAFaktPoz.FindByRejestrFakturNrFakturyRokSprzedazyMiesiacSprzedazyLp(cntrl.faFaktPoz.rejestrFaktur, cntrl.faFaktPoz.nrFaktury.Value, cntrl.faFaktPoz.rokSprzedazy.Value, cntrl.faFaktPoz.miesiacSprzedazy.Value, cntrl.faFaktPoz.lp.Value);

                row.CenaJednostkowa = Decimal.Parse(tbnCena.Text);
                row.CenaPoUpuscie = Decimal.Parse(tbnCenaPoUpuscie.Text);
                row.DataCzas = DateTime.Now;
                row.Ilosc = Decimal.Parse(tbnIlosc.Text);
                row.JednostkaMiary = tbxJM.Text;
                row.KodCennika = cbbCennik.SelectedValue.ToString();
                row.KodPozycjiCennikowej = cbbPozycje.Text;
                row.NazwaCennika = cbbCennik.Text;
                row.NazwaPozycji1 = tbxNazwa1.Text;
                row.NazwaPozycji2 = tbxNazwa2.Text;
                row.NazwaPozycji3 = tbxNazwa3.Text;
                row.NazwaPozycji4 = tbxNazwa4.Text;
                row.NazwaPozycji5 = tbxNazwa5.Text;
                row.NettoWartosc = Decimal.Parse(tbnWartoscNetto.Text);
                row.NrLinii = 0;
                row.Oper = "";
                row.SWW = tbxSWW.Text;
                row.Tekst = "";
                row.UpustProcent = Decimal.Parse(tbnProcUpustu.Text);

                if (tbnCena.Text == tbnCenaPoUpuscie.Text)
                    row.UpustWartosc = 0;
                else
                    row.UpustWartosc = Decimal.Parse(tbnCena.Text) * Decimal.Parse(tbnIlosc.Text) - Decimal.Parse(tbnWartoscNetto.Text);

                row.VatProcent = DajProcVAT();
                row.PozVat = XTabVat.DajObiekt(CntrlXOkresy.okresFirmy.okresO, (float)DajProcVAT()).pozVat;
                row.VatWartosc = Decimal.Parse(tbnWartoscVAT.Text);
                row.BruttoWartosc = (Decimal)(row.NettoWartosc + row.VatWartosc);
            }

            // The OK button has no DialogResult, so closing here is what ends ShowDialog in Dodaj
            // or Modyfikuj.
            this.Close();
        }

        private void btnAnuluj_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Every item change zeroes the quantity and all amounts, so the caller must set the
        /// quantity and recompute afterwards, as Load does.
        /// </summary>
        private void cbbPozycje_SelectedValueChanged(object sender, EventArgs e)
        {
            tbnWartoscBrutto.Value = 0;
            tbnWartoscNetto.Value = 0;
            tbnWartoscVAT.Value = 0;
            tbnIlosc.Value = 0;
            // With no item selected, the fields are cleared and the rate returns to 23.
            if (cbbPozycje.SelectedIndex == -1)
            {
                tbxNazwa1.Text = "";
                tbxNazwa2.Text = "";
                tbxNazwa3.Text = "";
                tbxNazwa4.Text = "";
                tbxNazwa5.Text = "";
                tbxJM.Text = "";
                tbxSWW.Text = "";
                tbnCena.Value = 0;
                tbnCenaPoUpuscie.Value = 0;
                cbProcVAT.SelectedValue = 23f;

                return;
            }

            // The current row of the item binding, which follows the chosen price list through the
            // Cenniki_PozycjeCennika relation.
            DSFaktNagPoz.PozycjeCennikaRow row = (DSFaktNagPoz.PozycjeCennikaRow)((DataRowView)bdsPozCennikowe.Current).Row;

            tbxNazwa1.Text = row.NazwaPozycji1;
            tbxNazwa2.Text = row.NazwaPozycji2;
            tbxNazwa3.Text = row.NazwaPozycji3;
            tbxNazwa4.Text = row.NazwaPozycji4;
            tbxNazwa5.Text = row.NazwaPozycji5;
            tbxJM.Text = row.JednMiary;
            tbxSWW.Text = row.SWW;
            tbnCena.Value = row.CenaNetto;
            try
            {
                // Uses the discount already in place, e.g. price 50.00 with a 5 percent discount
                // gives 47.50. On error the full price is used.
                tbnCenaPoUpuscie.Value = Math.Round(row.CenaNetto - (row.CenaNetto * (Decimal)tbnProcUpustu.Value) / 100, 2, MidpointRounding.AwayFromZero);
            }
            catch
            {
                tbnCenaPoUpuscie.Value = row.CenaNetto;
            }
            try
            {
                // The price list stores the VAT rate as text. If it cannot be parsed, 23 is used. The rate is
                // given as the list's own value type (ProcVat, real): Mono's ComboBox finds a value only by Equals.
                cbProcVAT.SelectedValue = (float)Decimal.Parse(row.VatProcent);
            }
            catch
            {
                cbProcVAT.SelectedValue = 23f;
            }
        }

        /// <summary>
        /// The price field's button opens FrmCeny with the item's alternative prices, but only when
        /// at least one of the five is non-zero. The chosen price replaces only the price field and
        /// does not recalculate the amounts.
        /// </summary>
        private void tbnCena_ModalButtonClick(object sender, EventArgs e)
        {
            if (bdsPozCennikowe.Current == null)
                return;
            DSFaktNagPoz.PozycjeCennikaRow r = (DSFaktNagPoz.PozycjeCennikaRow)((DataRowView)bdsPozCennikowe.Current).Row;

            FAPozCen pozCen = FAPozCen.DajObiekt(r.KodCennika, r.KodPozycji);

            if (pozCen != null)
            {
                if (pozCen.cena1.Value != 0 || pozCen.cena2.Value != 0 || pozCen.cena3.Value != 0 || pozCen.cena4.Value != 0 || pozCen.cena5.Value != 0) // bo przecież gd wszystkie zera to nie ma innych cen do wybierania
                    using (FrmCeny frmC = new FrmCeny(pozCen))
                    {
                        frmC.ShowDialog(this);
                        tbnCena.Value = frmC.wybranaCena;
                    }
            }
        }

        /// <summary>
        /// Selecting the whole text on click or entry lets a typed value replace the old one; the
        /// handlers below do the same for the numeric fields.
        /// </summary>
        private void tbxJM_Click(object sender, EventArgs e)
        {
            tbxJM.SelectAll();
        }

        private void tbnCena_Enter(object sender, EventArgs e)
        {
            tbnCena.SelectAll();
        }
        private void tbnIlosc_Click(object sender, EventArgs e)
        {
            tbnIlosc.SelectAll();
        }

        private void tbnCenaPoUpuscie_Click(object sender, EventArgs e)
        {
            tbnCenaPoUpuscie.SelectAll();
        }

        private void tbnWartoscNetto_Click(object sender, EventArgs e)
        {
            tbnWartoscNetto.SelectAll();
        }

        private void tbnWartoscVAT_Click(object sender, EventArgs e)
        {
            tbnWartoscVAT.SelectAll();
        }

        private void tbnWartoscBrutto_Click(object sender, EventArgs e)
        {
            tbnWartoscBrutto.SelectAll();
        }
    }
}
