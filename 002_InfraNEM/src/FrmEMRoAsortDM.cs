/*
 * A modal dialog adds or edits one EMRoAsort record. Callers go through Dodaj or Modyfikuj: each
 * prepares the controls, shows the dialog and returns the field ent. That field is null after
 * cancel or a failed save, and otherwise holds the record handed to cntrl. Symbol format rules
 * come from nagObEw: mask, length, auto-numbering, numeric padding and allowed range. The
 * validation handlers check the symbol and the chosen parameter before btnOk_Click builds the
 * record and saves it.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

using Infra;
using Infra.Standardy;
using Infra.Formy;
using Infra.Konwersje;
using Infra.Bezpieczenstwo;
using Infra.GarmeTor;

namespace Infra.NEM
{
    public partial class FrmEMRoAsortDM : Form
    {
        private Uprawnienia upr;
        private CntrlEMRoAsort cntrl;
        private EMRoAsort ent;
        /// <summary>
        /// The record passed to Modyfikuj; it stays null in add mode.
        /// </summary>
        private EMRoAsort modyfikowany;
        private XNagObEw nagObEw;
        /// <summary>
        /// Set only by Dodaj; the validation, parameter and OK handlers use it to choose between
        /// add and modify behaviour.
        /// </summary>
        private bool dodawanie;

        /// <summary>
        /// Applies the mask and length from nagObEw. With auto-numbering, the field is locked with
        /// a placeholder "0" and made optional, because btnOk_Click assigns the real symbol.
        /// </summary>
        private void PrzygotujTxtSyRoAs()
        {
            txtSyRoAs.MaskInfo.EditMask = nagObEw.obraz;
            txtSyRoAs.MaxLength = nagObEw.dlSymbUzyt;
            if (nagObEw.nrAuto)
            {
                txtSyRoAs.EditMask = "9";
                txtSyRoAs.Text = "0";
                txtSyRoAs.ReadOnly = true;
                txtSyRoAs._PoleWymagane = false;
                lblKomentarz.Visible = true;
            }
        }

        /// <summary>
        /// Fills the controls from an existing record. A null aktywny shows as unchecked, and the
        /// parameter object is looked up by the record's period and parameter symbol.
        /// </summary>
        private void PrzepiszDaneDoKontrolek(EMRoAsort ent)
        {
            txtSyRoAs.Text = ent.syRoAs;
            txtNaRoAs.Text = ent.naRoAs;
            EMParRoAsort parametr = EMParRoAsort.DajObiekt(ent.okresO, ent.syParRoAs);
            pskSyParRoAs.Wartosc = parametr;
            chkAktywny.Checked = ent.aktywny.HasValue ? ent.aktywny.Value : false;
            txtOpis.Text = ent.opis;
            txtDataCzas.Text = ent.dataCzas.ToString();
            txtOper.Text = upr.DajOpisUzytkownika(ent.oper);
        }

        /// <summary>
        /// Only numeric symbols (typSymb 'N') go through Strings.DopZerami with the configured
        /// length; other types are returned unchanged. Validation, Leave and save all use this, so
        /// they compare the same form of the symbol.
        /// </summary>
        private string PoprawSyRoAs(string syRoAs)
        {
            string result = syRoAs;
            if (nagObEw.typSymb == 'N')
            {
                result = Strings.DopZerami(syRoAs, nagObEw.dlSymbUzyt);
            }
            return result;
        }

        public FrmEMRoAsortDM(Uprawnienia upr, CntrlEMRoAsort cntrl, XNagObEw nagObEw)
        {
            // ExtendForm runs after InitializeComponent because the controls it extends must
            // already exist.
            InitializeComponent();
            ifeExtend.ExtendForm();
            this.upr = upr;
            this.cntrl = cntrl;
            this.nagObEw = nagObEw;
        }

        internal EMRoAsort Dodaj(IWin32Window oknoRodzica)
        {
            // A new record has no edit date or operator yet, so those fields are hidden.
            this.dodawanie = true;
            this.lblOpisDataCzas.Visible = false;
            this.txtDataCzas.Visible = false;
            this.lblOpisOper.Visible = false;
            this.txtOper.Visible = false;
            PrzygotujTxtSyRoAs();
            // When the symbol is auto-assigned its field is read-only, so focus starts on the name
            // instead.
            if (nagObEw.nrAuto)
            {
                this.txtNaRoAs.Select();
            }
            else
            {
                this.txtSyRoAs.Select();
            }

            this.Text = this.Text + @"dodawanie";
            this.ShowDialog(oknoRodzica);
            // ShowDialog blocks until a button handler closes the form, so ent is already final
            // here.
            return this.ent;
        }

        internal EMRoAsort Modyfikuj(EMRoAsort roAsort, IWin32Window oknoRodzica)
        {
            this.modyfikowany = roAsort;
            PrzepiszDaneDoKontrolek(roAsort);
            // The symbol identifies an existing record and cannot change; dodawanie stays false
            // here.
            this.txtSyRoAs.ReadOnly = true;
            this.txtNaRoAs.Select();
            this.Text = this.Text + @"modyfikacja";
            this.ShowDialog(oknoRodzica);
            return this.ent;
        }

        private void FrmEMRoAsortDM_Load(object sender, EventArgs e)
        {
            txtSySlowNzSlow.Text = nagObEw.sySlow + " " + nagObEw.nzSlow;
        }
        private void txtSyRoAs__CustomValidation(object sender, CustomValidationEventArgs e)
        {
            // Runs only when adding a hand-entered symbol. It pads the symbol first, then checks
            // it against the range. When a parameter symbol is entered, it also checks whether the
            // symbol already exists in the company's current period.
            if (this.dodawanie)
            {
                if (!this.nagObEw.nrAuto)
                {
                    String syRoAs = PoprawSyRoAs(this.txtSyRoAs.Value.ToString());
                    if (!nagObEw.CzySymbolWZakresie(syRoAs))
                    {
                        e.CriticalError = true;
                        e.ErrorMessage = String.Format("Symbol rodzaju asortymentu spoza ustalonego zakresu (\"{0}\" do \"{1}\").", this.nagObEw.ZakresOd, this.nagObEw.ZakresDo);
                    }
                    else
                    {
                        if (pskSyParRoAs.Text != "" && EMRoAsort.CzyIstnieje(CntrlXOkresy.okresFirmy.okresO, syRoAs))
                        {
                            e.CriticalError = true;
                            e.ErrorMessage = @"Symbol rodzaju asortymentu już występuje.";
                        }
                    }
                }
            }
        }

        private void pskSyParRoAs__CustomValidation(object sender, CustomValidationEventArgs e)
        {
            // A null or empty selection passes here; only a chosen inactive parameter is rejected.
            EMParRoAsort parametr = pskSyParRoAs.Wartosc as EMParRoAsort;
            if (parametr != null)
            {
                if (parametr.aktywny == false)
                {
                    e.CriticalError = true;
                    e.ErrorMessage = @"Wybrany parametr rodzaju asortymentu nie jest aktywny. Nie można go przydzielić.";
                }
            }
        }

        private void infraTextBox_ReadOnlyChanged(object sender, EventArgs e)
        {
            // Read-only fields are taken out of the tab order and rejoin it when they become
            // editable.
            var aControl = sender as InfraTextBox;
            if (aControl != null)
            {
                aControl.TabStop = !aControl.ReadOnly;
            }
        }

        private void prostySlownikKontrolka_ReadOnlyChanged(object sender, EventArgs e)
        {
            var aControl = sender as ProstySlownikKontrolka;
            if (aControl != null)
            {
                aControl.TabStop = !aControl.ReadOnly;
            }
        }

        private void txtSyRoAs_Leave(object sender, EventArgs e)
        {
            // Shows the padded symbol on leaving the field, so the user sees the form that will be
            // validated and saved.
            String syRoAs = PoprawSyRoAs(this.txtSyRoAs.Value.ToString());
            txtSyRoAs.MaskInfo.Content = syRoAs;
        }

        private void pskSyParRoAs_OnSzukajClick(object sender, EventArgs args)
        {
            // In modify mode, when cntrl reports that the record's parameter occurs in KAIM, the
            // search is refused.
            if (!dodawanie && cntrl.CzyParametrWystepujeWKAIM(modyfikowany)) 
            {
                OknaDialogowe.AsteriskSzablon(@"Ten rodzaj asortymentu występuje w kartotece asortymentów."
                                                , @"Nie można dokonać zmiany"
                                                , this);
                return;
            }
            CntrlEMParRoAsrot cntrlParametr = new CntrlEMParRoAsrot(upr);
            EMParRoAsort parametr = cntrlParametr.Szukaj(this);
            if (parametr != null)
            {
                pskSyParRoAs.Text = parametr.syParRoAs;
            }
        }

        private void pskSyParRoAs_OnTextChange(object sender, EventArgs args)
        {
            // In modify mode, a typed change to a parameter in use in KAIM is undone by restoring
            // the original symbol.
            if (!dodawanie)
            {
                if (cntrl.CzyParametrWystepujeWKAIM(modyfikowany))
                {
                    if (pskSyParRoAs.Text != modyfikowany.syParRoAs)
                    {
                        OknaDialogowe.AsteriskSzablon(@"Ten rodzaj asortymentu występuje w kartotece asortymentów."
                                                        , @"Nie można dokonać zmiany"
                                                        , this);
                        pskSyParRoAs.Text = modyfikowany.syParRoAs;
                    }
                }
            }
        }

        private void btnAnuluj_Click(object sender, EventArgs e)
        {
            // Clearing ent makes Dodaj or Modyfikuj return null.
            this.ent = null;
            this.Close();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            if (InfraFormExtender.Validate(this))
            {
                if (dodawanie)
                {
                    String syRoAs = null;
                    if (nagObEw.nrAuto)
                    {
                        // The next number is raised to at least ZakresOd. For example, a next
                        // number of 3 with ZakresOd "10" gives 10 before padding.
                        int numerKolejnyRoAs = EMRoAsort.DajNumerKolejnySyRoAs(CntrlXOkresy.okresFirmy.okresO);
                        if (numerKolejnyRoAs < Int32.Parse(nagObEw.ZakresOd))
                        {
                            numerKolejnyRoAs = Int32.Parse(nagObEw.ZakresOd);
                        }
                        syRoAs = Strings.DopZerami(numerKolejnyRoAs.ToString(), nagObEw.dlSymbUzyt);
                    }
                    else
                    {
                        syRoAs = PoprawSyRoAs(this.txtSyRoAs.Value.ToString());
					}
					// New records get status "001" and "XRA" in the position where the modify path
					// passes modyfikowany.sySlow.
					String status = @"001";
                    this.ent = new EMRoAsort(CntrlXOkresy.okresFirmy.okresO, ((EMParRoAsort)pskSyParRoAs.Wartosc).syParRoAs, syRoAs,
                        "XRA", txtNaRoAs.Text, txtOpis.Text, status,
                        chkAktywny.Checked, upr.Login, DateTime.Now);

                    try
                    {
                        // The form closes only after a successful save. On an exception, ent is
                        // reset and the dialog stays open for another attempt.
                        cntrl.DodajInt(ent);
						this.Close();
                    }
                    catch (Exception ex)
					{
                        this.ent = null;
                        OknaDialogowe.DodawanieNiePowiodloSie(this, ex);
					}
				}
                else
				{
					// Period, symbol, sySlow and status are kept from the original record. Name,
					// description, parameter, active flag, login and the current time come from
					// the form.
					String status = modyfikowany.status;
                    this.ent = new EMRoAsort(modyfikowany.okresO, ((EMParRoAsort)pskSyParRoAs.Wartosc).syParRoAs, modyfikowany.syRoAs,
                        modyfikowany.sySlow, txtNaRoAs.Text, txtOpis.Text, status,
                        chkAktywny.Checked, upr.Login, DateTime.Now);
                    try
                    {
                        cntrl.ModyfikujInt(ent);
						this.Close();
                    }
                    catch (Exception ex)
					{
                        this.ent = null;
                        OknaDialogowe.ModyfikacjaNiePowiodlaSie(this, ex);
					}
				}
			}
        }   
    }
}
