/*
 * Dialog that creates or edits one price entry for a building: a component code, a valid-from date
 * and net, VAT and gross prices. Dodaj or Modyfikuj sets the mode and shows the form modally, and
 * the Shown handler then loads the component list and, when editing, fills the controls from the
 * entity. Choosing a component loads its unit, its VAT row and a flag that decides whether net or
 * gross is typed. Leaving that price box computes the other two prices. OK runs field validation,
 * Sprawdz and Zapisz in that order, and the caller gets the entity back from Dodaj or Modyfikuj.
 */
using System;
using System.Windows.Forms;
using Infra.Formy;
using Infra.Standardy;
using Infra.Bezpieczenstwo;
using Infra.GarmeTor;

namespace Infra.Czynsze
{
    public partial class FrmCZCennikiBudynkiDM : Form
    {
        Uprawnienia upr;
        CntrlCZCennikiBudynki cntrl;
        CZCennikiBudynki czCennikiBudynki;
        /// <summary>
        /// Edit-mode flag. Modyfikuj sets it before ShowDialog, so DajDaneStartowe, Sprawdz and
        /// Zapisz all see it.
        /// </summary>
        bool modyfikacja = false;
        /// <summary>
        /// Re-entrancy guard. While it is true, SelectedValueChanged and Leave skip
        /// SprawdzSkladnik, so a SelectedValue set from code does not run the check a second time.
        /// </summary>
        bool vSprawdzanie;
        bool vCennikPodstawowy;
        /// <summary>
        /// VAT row for the chosen component in the current period. The price Leave handlers and
        /// Zapisz read it, so SprawdzSkladnik or DajDaneStartowe must set it first.
        /// </summary>
        XTabVat xTabVat;

        internal FrmCZCennikiBudynkiDM(bool pCennikPodstawowy, Uprawnienia pUpr, CntrlCZCennikiBudynki pCntrl)
        {
            InitializeComponent();
            upr = pUpr;
            cntrl = pCntrl;
            vCennikPodstawowy = pCennikPodstawowy;
            infraFormExtender1.ExtendForm();
        }

        /// <summary>
        /// Loading waits for Shown, because by then Modyfikuj has already assigned the entity and
        /// the mode flag.
        /// </summary>
        private void FrmCZCennikiBudynkiDM_Shown(object sender, EventArgs e)
        {
            DajDaneStartowe();
        }

        private void DajDaneStartowe()
        {
            cntrl.DajSkladniki(ds);
            dedDataObowOd.Value = DateTime.Today;
            
            // Outside the base price list, the search button is hidden and the note under the
            // combo is shown.
            if (!vCennikPodstawowy)
            {
                cbxSkladnik.BtnSzukajVisible = false;
                lblOpis.Visible = true;
            }

            if (modyfikacja)
            {
                cntrl.kodSkladnika = czCennikiBudynki.kodSkladnika;
                cntrl.czSkladnik = CZSkladniki.DajObiekt(czCennikiBudynki.kodSkladnika);
                xTabVat = XTabVat.DajObiekt(CntrlXOkresy.okresFirmy.okresO, cntrl.czSkladnik.pozVat);
                
                // This raises SelectedValueChanged and runs SprawdzSkladnik. The stored unit and
                // VAT code written just below then overwrite what that check filled in, and the
                // disabled combo keeps the component fixed.
                cbxSkladnik.SelectedValue = czCennikiBudynki.kodSkladnika;
                cbxSkladnik.Enabled = false;
                dedDataObowOd.Value = czCennikiBudynki.dataCeny.Value;
                tbxJM.Text = czCennikiBudynki.jM;
                tbxPozVat.Text = czCennikiBudynki.stawkaVat;
                tbnWartoscNetto.Value = czCennikiBudynki.cenaNetto.Value;
                // VAT is not stored; it is gross minus net, so gross 123.00 and net 100.00 give
                // 23.00.
                tbnWartoscVAT.Value = czCennikiBudynki.cenaBrutto.Value - czCennikiBudynki.cenaNetto.Value;
                tbnWartoscBrutto.Value = czCennikiBudynki.cenaBrutto.Value;

                // If the combo left the description box empty, the description and which price box
                // is editable are set here from the component looked up by its code.
                if (String.IsNullOrWhiteSpace(tbxSkladnik.Text))
                {
                    cntrl.czSkladnik = CZSkladniki.DajObiekt(czCennikiBudynki.kodSkladnika);
                    tbxSkladnik.Text = czCennikiBudynki.kodSkladnika + " - " + cntrl.czSkladnik.nazwaSkladnika;
                    // 'N' makes net the typed field and gross computed. Any other value makes
                    // gross the typed field. The VAT box stays disabled either way.
                    if (cntrl.czSkladnik.jakLiczycVat.Value == 'N')
                    {
                        tbnWartoscNetto.Enabled = true;
                        tbnWartoscBrutto.Enabled = false;
                    }
                    else
                    {
                        tbnWartoscNetto.Enabled = false;
                        tbnWartoscBrutto.Enabled = true;
                    }
                }
            }
        }
        #region Metody pubicliczne
        /// <summary>
        /// Returns null when the user cancels, because only Zapisz assigns the field in this mode.
        /// </summary>
        internal CZCennikiBudynki Dodaj(IWin32Window oknoRodzica)
        {
            Text = Text + " - Dopisywanie";
            ShowDialog(oknoRodzica);
            return czCennikiBudynki;
        }

        /// <summary>
        /// Returns the entity that was passed in. After a failed save its prices and date hold
        /// their earlier values again.
        /// </summary>
        internal CZCennikiBudynki Modyfikuj(CZCennikiBudynki pEnt, IWin32Window oknoRodzica)
        {
            czCennikiBudynki = pEnt;
            Text = Text + " - Modyfikacja";
            modyfikacja = true;
            ShowDialog(oknoRodzica);
            return czCennikiBudynki;
        }
        #endregion

        private void FrmCZLokatorzyDM_Shown(object sender, EventArgs e)
        {
        }

        private void btnAnuluj_Click(object sender, EventArgs e)
        {
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (!InfraFormExtender.Validate(this))
                return;
            if (!Sprawdz())
                return;
            Zapisz();
            Close();
        }

        private bool Sprawdz()
        {
            // A new entry needs a selected component, and no entry may already exist for the same
            // price list, building, component and date.
            if (!modyfikacja)
            {
                if (cbxSkladnik.SelectedIndex == -1)
                {
                    MessageBox.Show("Wybierz składnik", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return false;
                }
                if (CZCennikiBudynki.CzyIstnieje(cntrl.nrCennika, cntrl.kodBudynku, cbxSkladnik.SelectedValue.ToString(), dedDataObowOd.Value))
                {
                    MessageBox.Show("Taki składnik z tą datą już istnieje.", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return false;
                }
            }
            else
            {
                // When editing, the component cannot change, so only a changed date can collide.
                // An unchanged date matches the row being edited and is not checked.
                if (czCennikiBudynki.dataCeny != dedDataObowOd.Value)
                {
                    if (CZCennikiBudynki.CzyIstnieje(cntrl.nrCennika, czCennikiBudynki.kodBudynku, czCennikiBudynki.kodSkladnika, dedDataObowOd.Value))
                    {
                        MessageBox.Show("Taki składnik z tą datą już istnieje.", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return false;
                    }
                }
            }

            // Both prices must be non-zero, whichever of them was typed.
            if ((decimal)tbnWartoscBrutto.Value == 0 || (decimal)tbnWartoscNetto.Value == 0)
            {
                MessageBox.Show("Podaj cenę składnika różną od 0.", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }

            return true;
        }

        private void Zapisz()
        {
            if (!modyfikacja)
            {
                czCennikiBudynki = new CZCennikiBudynki();
                czCennikiBudynki.cenaBrutto = (decimal)tbnWartoscBrutto.Value;
                czCennikiBudynki.cenaNetto = (decimal)tbnWartoscNetto.Value;
                czCennikiBudynki.dataCeny = dedDataObowOd.Value;
                czCennikiBudynki.dataCzas = DateTime.Now;
                // The unit, VAT percentage and VAT code come from the component and VAT row that
                // SprawdzSkladnik loaded, not from the text boxes.
                czCennikiBudynki.jM = cntrl.czSkladnik.jMiary;
                czCennikiBudynki.kodBudynku = cntrl.kodBudynku;
                czCennikiBudynki.kodSkladnika = cbxSkladnik.SelectedValue.ToString();
                czCennikiBudynki.nrCennika = cntrl.nrCennika;
                czCennikiBudynki.oper = upr.Login;
                // The percentage is cut to two decimals by formatting it with n2 and parsing it
                // back.
                czCennikiBudynki.procVat = decimal.Parse(xTabVat.procVat.ToString("n2"));
                czCennikiBudynki.stawkaVat = xTabVat.pozVat;

                czCennikiBudynki.Dopisz();
            }
            else
            {
                // On a failed edit the error is shown, the entity gets its previous values back,
                // and the form still closes.
                var poprzedniaCenaBrutto = czCennikiBudynki.cenaBrutto;
                var poprzedniaCenaNetto = czCennikiBudynki.cenaNetto;
                var poprzedniaDataCeny = czCennikiBudynki.dataCeny;
                upr.DajDostepBd().OtworzPolaczenie();
                upr.DajDostepBd().OtworzTransakcje();
                try
                {
                    // The delete and re-insert share one transaction so that the date can change.
                    // The delete runs while the entity still holds its old values.
                    czCennikiBudynki.Usun();
                    czCennikiBudynki.cenaBrutto = (decimal)tbnWartoscBrutto.Value;
                    czCennikiBudynki.cenaNetto = (decimal)tbnWartoscNetto.Value;
                    czCennikiBudynki.dataCeny = dedDataObowOd.Value;
                    czCennikiBudynki.Dopisz();
                    upr.DajDostepBd().ZamknijTransakcje(true);
                    upr.DajDostepBd().ZamknijPolaczenie();
                }
                catch (Exception ex)
                {
                    upr.DajDostepBd().ZamknijTransakcje(false);
                    upr.DajDostepBd().ZamknijPolaczenie();
                    czCennikiBudynki.cenaBrutto = poprzedniaCenaBrutto;
                    czCennikiBudynki.cenaNetto = poprzedniaCenaNetto;
                    czCennikiBudynki.dataCeny = poprzedniaDataCeny;
                    OknaDialogowe.ModyfikacjaNiePowiodlaSie(this, ex);
                }
            }
        }

        private void cbxSkladnik_BtnSzukajClick(object sender, EventArgs e)
        {
            CntrlCZSkladniki cntrlCZSkladniki = new CntrlCZSkladniki(upr);
            CZSkladniki czSkladnik = new CZSkladniki();
            czSkladnik = cntrlCZSkladniki.Szukaj(this);
            if (czSkladnik != null)
            {
                vSprawdzanie = true;
                // The list is reloaded so that the found component is in the combo. The guard
                // suppresses the change event, hence the explicit check that follows.
                cntrl.DajSkladniki(ds);
                cbxSkladnik.SelectedValue = czSkladnik.kodSkladnika;
                SprawdzSkladnik();
                vSprawdzanie = false;
            }
        }

        private void cbxSkladnik_SelectedValueChanged(object sender, EventArgs e)
        {
            if (!vSprawdzanie)
            {
                vSprawdzanie = true;
                SprawdzSkladnik();
                vSprawdzanie = false;
            }
        }

        /// <summary>
        /// An unknown code, or no selection (a null SelectedValue makes ToString throw), clears and
        /// refocuses the combo and returns before the unit, VAT code and VAT row are refreshed.
        /// </summary>
        private void SprawdzSkladnik()
        {
            try
            {
                cntrl.czSkladnik = CZSkladniki.DajObiekt(cbxSkladnik.SelectedValue.ToString());
                if (cntrl.czSkladnik == null)
                {
                    cbxSkladnik.SelectedIndex = -1;
                    cbxSkladnik.Focus();
                    return;
                }
            }
            catch
            {
                cbxSkladnik.SelectedIndex = -1;
                cbxSkladnik.Focus();
                cntrl.czSkladnik = null;
                return;
            }

            tbxJM.Text = cntrl.czSkladnik.jMiary;
            tbxPozVat.Text = cntrl.czSkladnik.pozVat;
            // The VAT row is looked up for the company's current period and the component's VAT
            // code.
            xTabVat = XTabVat.DajObiekt(CntrlXOkresy.okresFirmy.okresO, cntrl.czSkladnik.pozVat);
            
            if (cntrl.czSkladnik.jakLiczycVat.Value == 'N')
            {
                tbnWartoscNetto.Enabled = true;
                tbnWartoscBrutto.Enabled = false;
            }
            else
            {
                tbnWartoscNetto.Enabled = false;
                tbnWartoscBrutto.Enabled = true;
            }
        }

        /// <summary>
        /// Repeats the check under the same guard when focus leaves the combo.
        /// </summary>
        private void cbxSkladnik_Leave(object sender, EventArgs e)
        {
            if (!vSprawdzanie)
            {
                vSprawdzanie = true;
                SprawdzSkladnik();
                vSprawdzanie = false;
            }
        }

        private void tbnWartoscNetto_Enter(object sender, EventArgs e)
        {
            tbnWartoscNetto.SelectAll();
        }

        private void tbnWartoscVAT_Enter(object sender, EventArgs e)
        {
            tbnWartoscVAT.SelectAll();
        }

        private void tbnWartoscBrutto_Enter(object sender, EventArgs e)
        {
            tbnWartoscBrutto.SelectAll();
        }

        private void tbnWartoscBrutto_TextChanged(object sender, EventArgs e)
        {

        }

        private void btnAnuluj_Click_1(object sender, EventArgs e)
        {
            Close ();
        }

        /// <summary>
        /// Rounds VAT half away from zero to two places: net 10.05 at 23 gives 2.3115, so VAT is
        /// 2.31 and gross is 12.36. A negative percentage counts as 0. Any exception, such as a
        /// missing VAT row, leaves the boxes unchanged.
        /// </summary>
        private void tbnWartoscNetto_Leave(object sender, EventArgs e)
        {
            try
            {
                decimal procVat = Convert.ToDecimal(xTabVat.procVat);
                if (procVat < 0) procVat = 0;
                tbnWartoscVAT.Value = Math.Round(procVat * (decimal)tbnWartoscNetto.Value / 100, 2, MidpointRounding.AwayFromZero);
                tbnWartoscBrutto.Value = (decimal)tbnWartoscNetto.Value + (decimal)tbnWartoscVAT.Value;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Works back from gross with net = gross × 100 / (100 + percentage), rounded, and VAT
        /// takes the remainder, so net plus VAT equals gross exactly. Gross 100.00 at 23 gives net
        /// 81.30 and VAT 18.70.
        /// </summary>
        private void tbnWartoscBrutto_Leave(object sender, EventArgs e)
        {
            try
            {
                decimal procVat = Convert.ToDecimal(100 + xTabVat.procVat);
                if (procVat < 100) procVat = 100;
                tbnWartoscNetto.Value = Math.Round((decimal)tbnWartoscBrutto.Value * 100 / procVat, 2, MidpointRounding.AwayFromZero);
                tbnWartoscVAT.Value = (decimal)tbnWartoscBrutto.Value - (decimal)tbnWartoscNetto.Value;
            }
            catch
            {
            }
        }
    }
}
