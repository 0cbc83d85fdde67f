/*
 * Bulk-applies one fixed payroll component to the current contracts of a chosen contract group,
 * either adding the component or replacing an existing fixed value. The user picks the action,
 * contract group, component, date, optional limit category and value. Event handlers route into
 * three layout methods that chain together: component/date changes reload limits into
 * ds.KPLimityWybor (which feeds cmbKategoria through bdsKategoria), then apply the category rules,
 * which in turn refresh the list of previous values. On confirmation the chosen operation on cntrl
 * runs inside a progress dialog, and its result picks the final message.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra.KP.Kadry.KPPLA;
using Infra.Standardy;
using Infra.GarmeTor;
using Infra.GarmeTor.XKP.StrukturyDanychKP;

namespace Infra.KP.Kadry.KPPLA_STALE
{
    public partial class FrmPlaStaleZbioroweDM : Form
    {
        /// <summary>
        /// Supplies the limit and previous-value lookups as well as both bulk operations; upr is
        /// only passed on to the component lookup dialog.
        /// </summary>
        private readonly CntrlKPPla cntrl;
        private readonly Uprawnienia upr;

        public FrmPlaStaleZbioroweDM(Uprawnienia upr, CntrlKPPla cntrl)
        {
            InitializeComponent();
            this.upr = upr;
            this.cntrl = cntrl;
            // Items stay enum values, which later code casts back from SelectedItem;
            // cmbGrupaUmow_Format only changes the text shown for them.
            this.cmbGrupaUmow.Items.AddRange(new object[] { TypUmowyOPraceEnum.Podstawowe, TypUmowyOPraceEnum.Dodatkowe });
            this.infraFormExtender1.ExtendForm();
        }

        /// <summary>
        /// Switches the form between add mode and change mode; it runs on load and whenever either
        /// action radio button changes.
        /// </summary>
        private void UstawFormeDlaAkcji()
        {
            if (this.rbAkcjaDopisanie.Checked)
            {
                bool czyWypelniacTabele = false;
                XSlSkPl skladnik = this.pskSkladnik.Wartosc as XSlSkPl;
                // The "always take from table" box is offered only when a component and a date are
                // set and the component has a table number above zero; for example nrTablicyKP 0
                // leaves it unchecked and disabled.
                if (skladnik != null && !ideDataWartosci.ValueIsDbNull && skladnik.nrTablicyKP > 0)
                    czyWypelniacTabele = true;
                this.chkZawszePobieraj.Checked = czyWypelniacTabele;
                this.chkZawszePobieraj.Enabled = czyWypelniacTabele;

                this.lblPoprzedniaWartosc.Visible = false;
                this.cmbPoprzedniaWartosc.Visible = false;
                this.cmbPoprzedniaWartosc.Enabled = false;
            }
            else
            {
                // Change mode never reads values from the table, so the box is forced off and the
                // previous-value list is shown and reloaded.
                this.chkZawszePobieraj.Checked = false;
                this.chkZawszePobieraj.Enabled = false;
                this.lblPoprzedniaWartosc.Visible = true;
                this.cmbPoprzedniaWartosc.Visible = true;
                this.cmbPoprzedniaWartosc.Enabled = true;
                this.OdswiezListePoprzednichWartosci();
            }
        }

        /// <summary>
        /// Recomputes currency, category list and value state after the component or the date
        /// changes; stale validation errors are cleared first because the rules they were raised
        /// under may no longer apply.
        /// </summary>
        private void UstawFormeDlaSkladnika()
        {
            XSlSkPl skladnik = this.pskSkladnik.Wartosc as XSlSkPl;
            this.cmbKategoria._ClearErrors();
            this.txtWartosc._ClearErrors();
            if (skladnik != null && !ideDataWartosci.ValueIsDbNull)
            {
                // A null currency code yields an empty field rather than an exception.
                this.txtWaluta.Text = skladnik.syWaluty != null ? skladnik.syWaluty.ToUpper() : string.Empty;
                if (skladnik.nrTablicyKP > 0)
                {
                    this.chkZawszePobieraj.Enabled = this.rbAkcjaDopisanie.Checked;
                    this.chkZawszePobieraj.Checked = this.rbAkcjaDopisanie.Checked;
                    // When the component's table has categories, its limits for the chosen date
                    // are loaded and copied into KPLimityWybor, the table the category combo is
                    // bound to.
                    if (this.cntrl.CzyTabelaSkladnikaMaKategorie(skladnik.nrTablicyKP))
                    {
                        this.cmbKategoria.Enabled = true;
                        // Table 1 or a cycle of 'R' (any case) selects yearly limits, anything
                        // else monthly; e.g. table 3 with cycle 'm' reads monthly limits, table 1
                        // reads yearly ones.
                        if (skladnik.nrTablicyKP != 1 && Char.ToUpper(skladnik.cykl) != 'R')
                        {
                            // Clearing before each fetch keeps rows from a previous component or
                            // date out of the list.
                            ds.KPLimityMc.Clear();
                            this.cntrl.DajKPLimityMcDlaTabeliIDaty(skladnik.nrTablicyKP, this.ideDataWartosci.Value, ds);
                            ds.KPLimityWybor.Clear();
                            // Monthly and yearly rows are copied with the same argument order, so
                            // the rest of the form handles one row shape regardless of cycle.
                            foreach (DSPlaStale.KPLimityMcRow rowLimit in ds.KPLimityMc)
                            {
                                ds.KPLimityWybor.AddKPLimityWyborRow(
                                    rowLimit.NrTablicyKP,
                                    rowLimit.DataZmiany,
                                    rowLimit.Lp,
                                    rowLimit.CzyPrzedzial,
                                    rowLimit.Kateg,
                                    rowLimit.Stopa,
                                    rowLimit.MinMc,
                                    rowLimit.MaxMc,
                                    rowLimit.Oper,
                                    rowLimit.DataCzas);
                            }
                            this.UstawFormeDlaKategorii();
                        }
                        else
                        {
                            ds.KPLimityRok.Clear();
                            this.cntrl.DajKPLimityRokDlaTabeliIDaty(skladnik.nrTablicyKP, this.ideDataWartosci.Value, ds);
                            ds.KPLimityWybor.Clear();
                            foreach (DSPlaStale.KPLimityRokRow rowLimit in ds.KPLimityRok)
                            {
                                ds.KPLimityWybor.AddKPLimityWyborRow(
                                    rowLimit.NrTablicyKP,
                                    rowLimit.DataZmiany,
                                    rowLimit.Lp,
                                    rowLimit.CzyPrzedzial,
                                    rowLimit.Kateg,
                                    rowLimit.Stopa,
                                    rowLimit.MinRok,
                                    rowLimit.MaxRok,
                                    rowLimit.Oper,
                                    rowLimit.DataCzas);
                            }
                            this.UstawFormeDlaKategorii();
                        }
                    }
                    else
                    {
                        // A table without categories gives a single limit set: the value is
                        // prefilled with the first row's minimum, if any row exists, and stays
                        // disabled unless the check below re-enables it.
                        this.cmbKategoria.Enabled = false;
                        this.txtWartosc.Enabled = false;
                        if (skladnik.nrTablicyKP != 1 && Char.ToUpper(skladnik.cykl) != 'R')
                        {
                            ds.KPLimityMc.Clear();
                            this.cntrl.DajKPLimityMcDlaTabeliIDaty(skladnik.nrTablicyKP, this.ideDataWartosci.Value, ds);
                            if (ds.KPLimityMc.Count > 0)
                                this.txtWartosc.Value = ds.KPLimityMc[0].MinMc;
                        }
                        else
                        {
                            ds.KPLimityRok.Clear();
                            this.cntrl.DajKPLimityRokDlaTabeliIDaty(skladnik.nrTablicyKP, this.ideDataWartosci.Value, ds);
                            if (ds.KPLimityRok.Count > 0)
                                this.txtWartosc.Value = ds.KPLimityRok[0].MinRok;
                        }
                    }
                    // With the box checked the value is left to the table (or to
                    // UstawFormeDlaKategorii in the category branch); otherwise the user may type
                    // it.
                    if (!this.chkZawszePobieraj.Checked)
                        this.txtWartosc.Enabled = true;
                }
                else
                {
                    // A component without a table has no categories, so the value is entered by
                    // hand and the table option is switched off.
                    this.cmbKategoria.Enabled = false;
                    this.cmbKategoria.SelectedIndex = -1;
                    this.txtWartosc.Enabled = true;
                    this.chkZawszePobieraj.Enabled = false;
                    this.chkZawszePobieraj.Checked = false;
                }
                this.OdswiezListePoprzednichWartosci();
            }
            else
            {
                // Without a component or a date nothing can be looked up, so the value is emptied
                // and locked.
                this.txtWaluta.Text = string.Empty;
                this.cmbKategoria.Enabled = false;
                this.txtWartosc.Enabled = false;
                this.txtWartosc.ValueIsDbNull = true;
            }
        }

        /// <summary>
        /// Applies the selected category's limits to the value field. With the box checked the
        /// value starts at the category minimum and is editable only when minimum and maximum
        /// differ: Min 100, Max 100 gives a fixed read-only 100, Min 100, Max 200 gives an editable
        /// 100 checked later by txtWartosc__CustomValidation. With no category selected the value
        /// is disabled; with the box unchecked it is free entry.
        /// </summary>
        private void UstawFormeDlaKategorii()
        {
            this.txtWartosc._ClearErrors();
            this.OdswiezListePoprzednichWartosci();
            if (this.chkZawszePobieraj.Checked)
            {
                if (this.cmbKategoria.SelectedIndex >= 0)
                {
                    // The combo and this binding source share the same list, so Current is the row
                    // behind the selected category.
                    DSPlaStale.KPLimityWyborRow limit = (DSPlaStale.KPLimityWyborRow)((DataRowView)this.bdsKategoria.Current).Row;
                    this.txtWartosc.Enabled = true;
                    this.txtWartosc.Value = limit.Min;
                    if (limit.Min != limit.Max)
                    {
                        this.txtWartosc.ReadOnly = false;
                        this.txtWartosc.TabStop = true;
                    }
                    else
                    {
                        this.txtWartosc.ReadOnly = true;
                        this.txtWartosc.TabStop = false;
                    }
                }
                else
                    this.txtWartosc.Enabled = false;
            }
            else
            {
                this.txtWartosc.Enabled = true;
                this.txtWartosc.ReadOnly = false;
                this.txtWartosc.TabStop = true;
            }
        }

        /// <summary>
        /// Reloads the existing fixed values that a change may replace; does nothing outside change
        /// mode or without a date and component.
        /// </summary>
        private void OdswiezListePoprzednichWartosci()
        {
            if (this.rbAkcjaZmiana.Checked && !ideDataWartosci.ValueIsDbNull && this.pskSkladnik.Wartosc != null)
            {
                string kategoria = string.Empty;
                // The category filters the lookup only when the combo is active and has a
                // selection; otherwise an empty string is passed.
                if (this.cmbKategoria.Enabled && this.cmbKategoria.SelectedIndex >= 0)
                {
                    kategoria = ((DSPlaStale.KPLimityWyborRow)((DataRowView)this.bdsKategoria.Current).Row).Kateg;
                }
                // The component is passed by its typed code, not the looked-up object.
                decimal[] wartosci = this.cntrl.DajWartosciStaleKPPlaStale((TypUmowyOPraceEnum)this.cmbGrupaUmow.SelectedItem, this.pskSkladnik.Text,
                    this.ideDataWartosci.Value, kategoria);
                this.cmbPoprzedniaWartosc.Items.Clear();
                this.cmbPoprzedniaWartosc.Items.AddRange(wartosci.Cast<object>().ToArray());
                // The first returned value is preselected; an empty result leaves no selection.
                if (this.cmbPoprzedniaWartosc.Items.Count > 0)
                    this.cmbPoprzedniaWartosc.SelectedIndex = 0;
                else
                    this.cmbPoprzedniaWartosc.SelectedIndex = -1;
            }
        }

        private void rbAkcja_CheckedChanged(object sender, EventArgs e)
        {
            this.UstawFormeDlaAkcji();
        }

        private void FrmPlaStaleZbioroweDM_Load(object sender, EventArgs e)
        {
            // Order matters: the action is set first, then the group index, so later lookups that
            // cast SelectedItem find a group; assigning today's date can also trigger the
            // component handler, and the explicit call covers the case where it does not.
            this.UstawFormeDlaAkcji();
            this.cmbGrupaUmow.SelectedIndex = 0;
            this.ideDataWartosci.Value = DateTime.Now.Date;
            this.UstawFormeDlaSkladnika();
            this.rbAkcjaDopisanie.Select();
            this.rbAkcjaDopisanie.Focus();
        }

        private void cmbGrupaUmow_Format(object sender, ListControlConvertEventArgs e)
        {
            // Shows each contract type through its description instead of the enum name.
            TypUmowyOPraceEnum typUmowy = (TypUmowyOPraceEnum)e.ListItem;
            e.Value = KPEnumRozszerzenia.DajOpis(typUmowy);
        }

        private void pskSkladnik_OnSzukajClick(object sender, EventArgs args)
        {
            XSlSkPl skladnik = this.pskSkladnik.Wartosc as XSlSkPl;
            // Opens the lookup for the company's current period, limited to the given component
            // type and starting from the current component; a null result means nothing was chosen
            // and the form stays as it was.
            XSlSkPl wybranySkladnik = CtrlXSlSkPl.DajUchwyt(this.upr).WywolanieSlSkPlPomocZPelnaObsluga(
                CntrlXOkresy.okresFirmy.okresO, new TypSkladnikaPlacy("S", "S"), skladnik, this);
            if (wybranySkladnik != null)
            {
                this.pskSkladnik.Text = wybranySkladnik.kodSkl;
                this.UstawFormeDlaSkladnika();
            }
        }

        private void pskSkladnik__CustomValidation(object sender, CustomValidationEventArgs e)
        {
            // A code that resolves to no component raises no error here; only found components are
            // checked.
            XSlSkPl skladnik = XSlSkPl.DajObiekt(this.pskSkladnik.Text);
            if (skladnik != null)
            {
                // Two checks in turn: the dictionary kind must be 'S', then the component type
                // must be "S"; either failure is a critical error.
                if (Char.ToUpper(skladnik.sySlowSkPl) != 'S')
                {
                    e.CriticalError = true;
                    e.ErrorMessage = "Dopuszczalne są tylko składniki płacowe";
                }
                else
                {
                    if (skladnik.typSkPl.ToUpper() != "S")
                    {
                        e.CriticalError = true;
                        e.ErrorMessage = "Typ składnika musi być: S -  Stałe";
                    }
                }
            }
        }

        private void pskSkladnik_Leave(object sender, EventArgs e)
        {
            this.UstawFormeDlaSkladnika();
        }

        private void ideDataWartosci_ValueChanged(object sender, EventArgs e)
        {
            // Limits are fetched for the date, so a new date reloads them.
            this.UstawFormeDlaSkladnika();
        }

        private void cmbKategoria_TextChanged(object sender, EventArgs e)
        {
            // Text changes are used to reapply limits whenever the category selection moves.
            this.UstawFormeDlaKategorii();
        }

        private void chkZawszePobieraj_CheckedChanged(object sender, EventArgs e)
        {
            this.UstawFormeDlaKategorii();
        }

        private void txtWartosc__CustomValidation(object sender, CustomValidationEventArgs e)
        {
            // The range is enforced only when the value comes from a selected, active category
            // with the table box checked and a value is entered. Example: Min 50, Max 80 and a
            // value of 90 is rejected.
            if (this.cmbKategoria.SelectedIndex >= 0 && !txtWartosc.ValueIsDbNull && this.chkZawszePobieraj.Checked && this.cmbKategoria.Enabled)
            {
                DSPlaStale.KPLimityWyborRow limit = (DSPlaStale.KPLimityWyborRow)((DataRowView)this.bdsKategoria.Current).Row;
                decimal wartosc = (decimal)this.txtWartosc.Value;
                if (wartosc < limit.Min || wartosc > limit.Max)
                {
                    e.CriticalError = true;
                    e.ErrorMessage = "Wartość wykracza poza zakres z kategorii";
                }
            }
        }

        /// <summary>
        /// Validates the form, asks for confirmation, then runs the chosen bulk operation in a
        /// progress dialog and reports its outcome.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            if (InfraFormExtender.Validate(this))
            {
                TypUmowyOPraceEnum grupaUmow = (TypUmowyOPraceEnum)this.cmbGrupaUmow.SelectedItem;
                DialogResult res;
                if (rbAkcjaDopisanie.Checked)
                {
                    res = MessageBox.Show("Wykonanie akcji dopisze składnik " + this.pskSkladnik.Text + " dla umów "
                        + (grupaUmow == TypUmowyOPraceEnum.Podstawowe ? "podstawowych" : "dodatkowy") + " ważnych w dniu " +
                        this.ideDataWartosci.Value.Date.ToShortDateString() + "." + Environment.NewLine + Environment.NewLine +
                        "Czy chcesz kontynuować?", "Dopisanie składnika stałego",
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                }
                else
                {
                    res = MessageBox.Show("Wykonanie akcji zmodyfikuje wartość stałą dla składnika " + this.pskSkladnik.Text + " dla umów "
                        + (grupaUmow == TypUmowyOPraceEnum.Podstawowe ? "podstawowych" : "dodatkowy") + " ważnych w dniu " +
                        this.ideDataWartosci.Value.Date.ToShortDateString() + "." + Environment.NewLine +
                        "Wartość zostanie zmieniona tylko dla składników " + (this.cmbKategoria.Enabled ? "z wybraną kategorią: " + this.cmbKategoria.Text + " i gdy nie określono, że wartośc ma być pobierana z tabeli oraz " : "") +
                        "o wartości: " + this.cmbPoprzedniaWartosc.Text + "." + Environment.NewLine 
                        + "Waluta zostanie zaktualizowana na: "
                        + this.txtWaluta.Text + "." + Environment.NewLine+ 
                        Environment.NewLine + "Czy chcesz kontynuować?", "Zmiana wartości stałej",
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                }
                // Any answer other than Yes stops before anything is read or run.
                if (res == DialogResult.No || res == DialogResult.Cancel)
                    return;
                // As in the previous-value lookup, the category is sent only when the combo is
                // active and a category is selected.
                string kategoria = string.Empty;
                if (this.cmbKategoria.Enabled && this.cmbKategoria.SelectedIndex >= 0)
                {
                    DSPlaStale.KPLimityWyborRow limit = (DSPlaStale.KPLimityWyborRow)((DataRowView)this.bdsKategoria.Current).Row;
                    kategoria = limit.Kateg;
                }

                // Inputs are copied into locals so the operation lambda works on values fixed at
                // confirmation time rather than reading the controls later.
                string skladnik = this.pskSkladnik.Text;
                DateTime dataWartosci = this.ideDataWartosci.Value;
                string waluta = this.txtWaluta.Text;
                decimal wartosc = (decimal)this.txtWartosc.Value;
                RaportPostepuDialog dialog = new RaportPostepuDialog();
                if (rbAkcjaDopisanie.Checked)
                {
                    bool zawszePobieraj = this.chkZawszePobieraj.Checked;
                    dialog.InformacjaFormat = "Dodawanie składników stałych (wykonano kroków: {1} z {2})";
                    dialog.Text = "Dodawanie składników stałych";
                    dialog.InformacjaPoczatkowa = "Pobieranie danych, proszę czekać...";
                    dialog.Logika = (reporter) =>
                    {
                        this.cntrl.DopiszZbiorowoSkladnikiStaleKPPlaStale(grupaUmow, skladnik, dataWartosci, kategoria,
                            zawszePobieraj, waluta, wartosc, reporter);
                        // The lambda's return value is not used by the code below, which reads
                        // only the dialog's result and error.
                        return null;
                    };
                }
                else
                {
                    // The old value that identifies which fixed entries get replaced comes from
                    // the selected item of the previous-value list.
                    decimal poprzedniaWartosc = (decimal)this.cmbPoprzedniaWartosc.SelectedItem;
                    dialog.InformacjaFormat = "Zmiana wartości stałej (wykonano kroków: {1} z {2})";
                    dialog.Text = "Zmiana wartości stałej";
                    dialog.InformacjaPoczatkowa = "Pobieranie danych, proszę czekać...";
                    dialog.Logika = (reporter) =>
                    {
                        this.cntrl.ZmienZbiorowoWartosciStaleKPPlaStale(grupaUmow, skladnik, dataWartosci, kategoria,
                            waluta, poprzedniaWartosc, wartosc, reporter); ;
                        return null;
                    };
                }

                dialog.ShowDialog(this);
                // Cancel from the progress dialog means the user stopped it; Abort means the
                // operation failed and dialog.Blad holds the error; any other result counts as
                // success.
                if (dialog.DialogResult == DialogResult.Cancel)
                {
                    MessageBox.Show("Operacja anulowana, zmiany nie zostały wprowadzone.", "Akcja zbiorowa", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else
                {
                    if (dialog.DialogResult == DialogResult.Abort)
                    {
                        OknaDialogowe.ErrorSzablon("Wystąpił bład zmiany wartości.", "Akcja zbiorowa", dialog.Blad);
                    }
                    else
                    {
                        MessageBox.Show("Operacja wykonana poprawnie.", "Akcja zbiorowa", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        // After a successful change the list is reloaded and the new value
                        // preselected, so a following change starts from the value just written.
                        if (this.rbAkcjaZmiana.Checked)
                        {
                            this.OdswiezListePoprzednichWartosci();
                            this.cmbPoprzedniaWartosc.SelectedItem = wartosc;
                        }
                    }
                }
            }
        }
    }
}
