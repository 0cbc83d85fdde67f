/*
 * Edits the links between a paid benefit component and the component that computes its adjustment,
 * working on a DSZasilekMinimalny dataset supplied by the caller. Both components come from the
 * dataset's XSlSkPl table, and the grid lists the existing XSlSkPlPowiazania rows. Choosing a grid
 * row sets powRow and fills the edit box. Dopisz switches to edit mode, OK checks the combos'
 * custom validation and then writes the link with XSlSkPlPowiazania before adding a matching
 * dataset row. Usun removes the selected link in both places, and UstawFrm switches the controls
 * between browse and edit mode.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Infra.Formy;
using Infra.GarmeTor;
using Infra.GarmeTor.XKP.StrukturyDanychKP;
using Infra.KP.Slowniki;


namespace Infra.KP.Kadry.KPPLA_ZASILKI
{
    public partial class FrmPlaZasilkiMinimalnyDefinicja : Form
    {
        /// <summary>
        /// Link type code used in every check, write and dataset row this form makes for a link.
        /// </summary>
        const string typPowiazania = "02";
        /// <summary>
        /// Supplies the login stored on new links and is passed to the dictionary help lookups.
        /// </summary>
        Infra.Bezpieczenstwo.Uprawnienia upr;
        KPPLA.CntrlKPPla cntrl;
        /// <summary>
        /// Owner window for the message box that confirms replacing an existing adjustment
        /// component.
        /// </summary>
        System.Windows.Forms.IWin32Window oknorodzica;

        /// <summary>
        /// Set by grid selection, the search buttons, the combo validations and OK. The adjustment
        /// validation reads zasilek.kodSkl, so zasilek must be set before that validation runs.
        /// </summary>
        Infra.GarmeTor.XSlSkPl zasilek;
        Infra.GarmeTor.XSlSkPl wyrownanie;
        /// <summary>
        /// Link row selected in the grid, which is the row Usun deletes; it is null when the link
        /// table is empty.
        /// </summary>
        DSZasilekMinimalny.XSlSkPlPowiazaniaRow powRow;
        /// <summary>
        /// Replaced by the constructor argument after InitializeComponent, so controls bound in the
        /// designer still point at the instance the designer created until Load rebinds them.
        /// </summary>
        internal DSZasilekMinimalny ds;

        /// <summary>
        /// InitializeComponent must run first because ExtendForm works on controls that already
        /// exist.
        /// </summary>
        public FrmPlaZasilkiMinimalnyDefinicja(IWin32Window poknorodzica, Infra.Bezpieczenstwo.Uprawnienia upr, KPPLA.CntrlKPPla cntrl, DSZasilekMinimalny ds_)
		{
			InitializeComponent();
			this.upr = upr;
			this.cntrl = cntrl;
            this.ds = ds_;
			this.oknorodzica = poknorodzica;
            infraFormExtender1.ExtendForm();
		}

        /// <summary>
        /// Rebinds bsSkladniki, the adjustment combo and the grid to the dataset passed into the
        /// constructor. Setting DataSource to null first makes each binding drop the old source. If
        /// any link exists, the first link's benefit code is preselected, and the form opens in
        /// browse mode.
        /// </summary>
        private void FrmPlaZasilkiMinimalnyDefinicja_Load(object sender, EventArgs e)
        {
            bsSkladniki.DataSource = null;
            bsSkladniki.DataSource = ds;
            bsSkladniki.DataMember = "XSlSkPl";
            if (ds.XSlSkPlPowiazania.Count > 0)
            {
                cmbKodZasilku.SelectedValue = ds.XSlSkPlPowiazania[0].KodSkladnika;

            }
            cmbKodSkladnikaWyrownania.DataSource = null;
            cmbKodSkladnikaWyrownania.DataSource = ds;
            cmbKodSkladnikaWyrownania.DataMember = "XSlSkPl";
            cmbKodSkladnikaWyrownania.DisplayMember = "KodSkl";
            flexG.DataSource = ds;
            flexG.DataMember = "XSlSkPlPowiazania";
            UstawFrm(false);

        }

        /// <summary>
        /// Looks up both codes of powRow in XSlSkPl to fill the combos and the short-name boxes. An
        /// empty link table clears powRow, so nothing is filled in.
        /// </summary>
        private void UstawFormeDlaSkladnika()
        {
            if (ds.XSlSkPlPowiazania.Rows.Count <= 0)
            {
                powRow = null;

            }
            if (powRow != null)
            {
                cmbKodZasilku.SelectedValue = powRow.KodSkladnika;
                cmbKodSkladnikaWyrownania.SelectedValue = powRow.KodSkladnikaPowiazanego;
                zasilek = Infra.GarmeTor.XSlSkPl.DataRow2XSlSkPl(ds.XSlSkPl.Where(rw => rw.KodSkl == powRow.KodSkladnika).ToArray()[0]);
                wyrownanie = Infra.GarmeTor.XSlSkPl.DataRow2XSlSkPl(ds.XSlSkPl.Where(rw => rw.KodSkl == powRow.KodSkladnikaPowiazanego).ToArray()[0]);
                txtKodZasilku.Text = zasilek.nazwaSkr;
                txtSkladnikWyrownania.Text = wyrownanie.nazwaSkr;
            }
        }

        /// <summary>
        /// Edit mode enables only the edit group. Browse mode enables the grid and Dopisz, and
        /// enables Usun only when links exist; for example, after the last link is deleted Usun
        /// stays disabled.
        /// </summary>
        private void UstawFrm(bool edycja)
        {

            grBoxEd.Enabled = edycja;
            btnDopisz.Enabled = !edycja;
            btnUsun.Enabled = !edycja && ds.XSlSkPlPowiazania.Rows.Count > 0;
            flexG.Enabled = !edycja;



        }

        #region === Akcje pobrane z poszczegolnych kontrolek ===

        /// <summary>
        /// Runs only when form validation passes, and reads both components by the combos' Text.
        /// With no type-02 link for the benefit, the new link is saved. If a link to the same
        /// adjustment component already exists, nothing is saved. If the link points to a different
        /// one, the user is asked to replace it: No returns with edit mode still on, Yes deletes
        /// the old link and then saves.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            if (InfraFormExtender.Validate(this))
            {
                bool doZapisu = false;
                zasilek = Infra.GarmeTor.XSlSkPl.DataRow2XSlSkPl(ds.XSlSkPl.Where(rw => rw.KodSkl == cmbKodZasilku.Text).ToArray()[0]);
                wyrownanie = Infra.GarmeTor.XSlSkPl.DataRow2XSlSkPl(ds.XSlSkPl.Where(rw => rw.KodSkl == cmbKodSkladnikaWyrownania.Text).ToArray()[0]);


                XSlSkPlPowiazania xNowy = new XSlSkPlPowiazania(zasilek.kodSkl, typPowiazania, wyrownanie.kodSkl,
                    true, upr.Login, DateTime.Now);

                if (XSlSkPlPowiazania.CzyIstniejeKodTypPowiazania(zasilek.kodSkl, typPowiazania)) // powterza ten sam typ powiazania
                {
                    if (!XSlSkPlPowiazania.CzyIstnieje(zasilek.kodSkl, typPowiazania, wyrownanie.kodSkl))  // powtarza ten sam typ powiazania ale z innym skladnikiem powiazanym
                    {
                        XSlSkPlPowiazania xStary = XSlSkPlPowiazania.DajObiektPierwszy(zasilek.kodSkl, typPowiazania);
                        string skladnikWyrLast = xStary.kodSkladnikaPowiazanego;
                        if (MessageBox.Show(oknorodzica, "Dotychczas składnikiem wyrównania był " + skladnikWyrLast + ". Czy chcesz zmienić składnik wyrównania? ",
                            "Zmiana kodu wyrównania",
                            MessageBoxButtons.YesNo) == DialogResult.No)
                        {
                            return;
                        }

                        doZapisu = true;
                        xStary.Usun();
                        // The old dataset row is found by both codes so that only the replaced
                        // link leaves the grid.
                        var oldPowRw = ds.XSlSkPlPowiazania.Where(rw => rw.KodSkladnika == xStary.kodSkladnika && rw.KodSkladnikaPowiazanego == xStary.kodSkladnikaPowiazanego).ToArray()[0];
                        ds.XSlSkPlPowiazania.Rows.Remove(oldPowRw);

                    }
                }
                else
                {
                    doZapisu = true;
                }

                if (doZapisu)
                {
                    // dopisywanie nowego powiązania
                    xNowy.Dopisz();

                    // Short names are read from XSlSkPl to fill the grid's name columns, so the
                    // new row shows without reloading.
                    string nazwaSkladnika = Infra.GarmeTor.XSlSkPl.DataRow2XSlSkPl(ds.XSlSkPl.Where(rw => rw.KodSkl == xNowy.kodSkladnika).ToArray()[0]).nazwaSkr;
                    string nazwaSkladnikaPowiazanego = Infra.GarmeTor.XSlSkPl.DataRow2XSlSkPl(ds.XSlSkPl.Where(rw => rw.KodSkl == xNowy.kodSkladnikaPowiazanego).ToArray()[0]).nazwaSkr;
                    ds.XSlSkPlPowiazania.AddXSlSkPlPowiazaniaRow(xNowy.kodSkladnika, nazwaSkladnika, typPowiazania, xNowy.kodSkladnikaPowiazanego,
                        nazwaSkladnikaPowiazanego, true, "", DateTime.Now);
                }


                UstawFrm(false);
            }
            else
            {
                // Failed validation keeps the edit group open so the user can correct the input.
                UstawFrm(true);
            }

        }

        /// <summary>
        /// Opens the component help filtered to type Z, starting from the current selection. A
        /// component picked there is set on the combo and stored in zasilek directly; the combo's
        /// validation does not run at that point.
        /// </summary>
        private void cmbKodZasilku_OnSzukajClick(object sender, EventArgs args)
        {
            XSlSkPl xWyjsciowy = null;
            if (cmbKodZasilku.SelectedValue != null)
            {
                xWyjsciowy = Infra.GarmeTor.XSlSkPl.DataRow2XSlSkPl(ds.XSlSkPl.Where(rw => rw.KodSkl == cmbKodZasilku.SelectedValue.ToString()).ToArray()[0]);
            }

            Infra.GarmeTor.XSlSkPl xWyjsciowyNowy = CtrlXSlSkPl.DajUchwyt(upr).WywolanieSlSkPlPomocZPelnaObsluga(Infra.GarmeTor.CntrlXOkresy.okresFirmy.okresO, new TypSkladnikaPlacy("Z", ""), xWyjsciowy, this);
            if (xWyjsciowyNowy != null)
            {
                cmbKodZasilku.SelectedValue = xWyjsciowyNowy.kodSkl;
                zasilek = xWyjsciowyNowy;
            }

        }

        /// <summary>
        /// Skipped in browse mode. The short name is shown before the checks, so it also appears
        /// for a rejected component. The component must be of type Z (compared in upper case) and
        /// must have algorithm number 8. zasilek is set only when both checks pass.
        /// </summary>
        private void cmbKodZasilku__CustomValidation(object sender, Formy.CustomValidationEventArgs e)
        {
            if (!grBoxEd.Enabled)
            {
                return;
            }
            if (cmbKodZasilku.SelectedValue != null)
            {
                XSlSkPl xWyjsciowy;
                xWyjsciowy = Infra.GarmeTor.XSlSkPl.DataRow2XSlSkPl(ds.XSlSkPl.Where(rw => rw.KodSkl == cmbKodZasilku.SelectedValue.ToString()).ToArray()[0]);
                if (xWyjsciowy != null)
                {
                    txtKodZasilku.Text = xWyjsciowy.nazwaSkr;
                    if (char.ToUpper(xWyjsciowy.sySlowSkPl) != 'Z')
                    {
                        e.CriticalError = true;
                        e.ErrorMessage = "Dopuszczalne są tylko składniki Z";
                        return;
                    }

                    // jest algorytm na składniku wypłaconym?
                    if (!KPAlgorytmy.CzyIstniejeAlgorytmONumerzeDlaSkladnika(8, xWyjsciowy.kodSkl))
                    {
                        e.CriticalError = true;
                        e.ErrorMessage = "Ten zasiłek nie jest wyliczany wg ustawy o świadcz. z tytułu choroby i macierzyństwa";
                        return;
                    }

                    zasilek = xWyjsciowy;
                }
            }

        }

        /// <summary>
        /// Same as the benefit search, but the help is filtered to Z with type WR.
        /// </summary>
        private void cmbKodSkladnikaWyrownania_BtnSzukajClick(object sender, EventArgs e)
        {
            XSlSkPl xWyjsciowy = null;
            if (cmbKodSkladnikaWyrownania.SelectedValue != null)
            {
                xWyjsciowy = Infra.GarmeTor.XSlSkPl.DataRow2XSlSkPl(ds.XSlSkPl.Where(rw => rw.KodSkl == cmbKodSkladnikaWyrownania.SelectedValue.ToString()).ToArray()[0]);
            }

            Infra.GarmeTor.XSlSkPl xWyjsciowyNowy = CtrlXSlSkPl.DajUchwyt(upr).WywolanieSlSkPlPomocZPelnaObsluga(Infra.GarmeTor.CntrlXOkresy.okresFirmy.okresO, new TypSkladnikaPlacy("Z", "WR"), xWyjsciowy, this);

            if (xWyjsciowyNowy != null)
            {
                cmbKodSkladnikaWyrownania.SelectedValue = xWyjsciowyNowy.kodSkl;
                // A null selection means the returned code is not in the local XSlSkPl table. The
                // table is then refilled with DajObszarSlownika and both selections are set again.
                // The benefit code is saved from Text beforehand so it can be restored after the
                // clear.
                if (cmbKodSkladnikaWyrownania.SelectedValue == null)// wyszyscilismy obszar slownika
                {
                    string kodZasilku = "";
                    if (cmbKodZasilku.SelectedValue != null)
                    {
                        kodZasilku = cmbKodZasilku.Text;
                    }

                    this.ds.XSlSkPl.Clear();
                    XSlSkPl.DajObszarSlownika("Z", this.ds);
                    cmbKodZasilku.SelectedValue = kodZasilku;
                    cmbKodSkladnikaWyrownania.SelectedValue = xWyjsciowyNowy.kodSkl;

                }
            }

        }

        /// <summary>
        /// Skipped in browse mode. The component must be of type Z with typSkPl WR, and it must
        /// differ from zasilek. For example, choosing the same code in both combos is rejected.
        /// </summary>
        private void cmbKodSkladnikaWyrownania__CustomValidation(object sender, Formy.CustomValidationEventArgs e)
        {
            if (!grBoxEd.Enabled)
            {
                return;
            }
            if (cmbKodSkladnikaWyrownania.SelectedValue != null)
            {
                XSlSkPl xWyjsciowy = Infra.GarmeTor.XSlSkPl.DataRow2XSlSkPl(ds.XSlSkPl.Where(rw => rw.KodSkl == cmbKodSkladnikaWyrownania.SelectedValue.ToString()).ToArray()[0]);
                if (xWyjsciowy != null)
                {
                    txtSkladnikWyrownania.Text = xWyjsciowy.nazwaSkr;
                    if (char.ToUpper(xWyjsciowy.sySlowSkPl) != 'Z' || xWyjsciowy.typSkPl != "WR")
                    {
                        e.CriticalError = true;
                        e.ErrorMessage = "Dopuszczalne są tylko składniki Z z typem WR";
                        return;
                    }

                    if (xWyjsciowy.kodSkl == zasilek.kodSkl)
                    {
                        e.CriticalError = true;
                        e.ErrorMessage = "Składnik wyrównania musi być różny od wypłaconego";
                        return;
                    }

                    wyrownanie = xWyjsciowy;
                }
            }

        }

        /// <summary>
        /// Escape also reaches this button, because it is the form's CancelButton.
        /// </summary>
        private void btnZamknij_Click(object sender, EventArgs e)
        {
            Close();
        }

        #endregion

        /// <summary>
        /// Returns to browse mode and leaves the combos' values as they are.
        /// </summary>
        private void btnAnuluj_Click(object sender, EventArgs e)
        {
            UstawFrm(false);
        }

        private void btnDopisz_Click(object sender, EventArgs e)
        {
            UstawFrm(true);
        }

        /// <summary>
        /// Needs a selected link and the user's confirmation. The link is deleted through
        /// XSlSkPlPowiazania before its dataset row is removed. AcceptChanges then commits every
        /// pending change in the link table, including rows added by OK. Finally the edit box is
        /// refreshed and the form returns to browse mode.
        /// </summary>
        private void btnUsun_Click(object sender, EventArgs e)
        {
            if (powRow != null && MessageBox.Show("Usunąć to powiązanie", "Potwierdź usunięcie", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                XSlSkPlPowiazania.DajObiekt(powRow.KodSkladnika, powRow.TypPowiazania, powRow.KodSkladnikaPowiazanego).Usun();
                ds.XSlSkPlPowiazania.RemoveXSlSkPlPowiazaniaRow(powRow);
                ds.XSlSkPlPowiazania.AcceptChanges();
                UstawFormeDlaSkladnika();
                UstawFrm(false);
            }
        }

        /// <summary>
        /// The newly current grid row's DataRowView gives the typed link row. Any exception from
        /// the cast or the lookups is ignored, so the form keeps whatever was set before the
        /// failure.
        /// </summary>
        private void flexG_AfterRowColChange(object sender, C1.Win.C1FlexGrid.RangeEventArgs e)
        {
            if (ds.XSlSkPlPowiazania.Count > 0)
            {
                try
                {
                    powRow = ((DSZasilekMinimalny.XSlSkPlPowiazaniaRow)((System.Data.DataRowView)flexG.Rows[e.NewRange.r1].DataSource).Row);
                    UstawFormeDlaSkladnika();
                }
                catch (Exception)
                {
                }
            }
        }
    }
}
