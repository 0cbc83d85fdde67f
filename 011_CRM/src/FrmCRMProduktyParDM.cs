/*
 * Edit dialog for one product parameter, opened through Dodaj (new) or Modyfikuj (existing), plus
 * a grid of that parameter's translations. The constructor fills the two code combo boxes, the
 * dictionary list and the translation grid from the controller's current parameter. OK and the
 * three translation buttons all go through Dopisz, which validates the fields, can trial-evaluate
 * a numeric formula with user-supplied test values, and then inserts or updates the parameter
 * inside an opened connection and transaction. After the first successful save the form switches
 * to update mode, so saving again never inserts a second row.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Infra.Formy;
using Infra.Standardy;
using Infra.Tekst;
using System.Collections;
using Infra.Obliczenia;
using NCalc;

namespace CRM
{
    public class FrmCRMProduktyParDM : Form
    {
        /// <summary>
        /// Gives access to the database connection and the login written into the oper field on
        /// update.
        /// </summary>
        Infra.Bezpieczenstwo.Uprawnienia upr = null;
        /// <summary>
        /// Controller that supplies the group and product codes and the current parameter, performs
        /// the insert and update, and opens the translation dialogs.
        /// </summary>
        CntrlCRMProduktyPar cntrl = null;
        /// <summary>
        /// Parameter being edited; null for a new one until Dopisz saves it, and the value Dodaj
        /// and Modyfikuj hand back to the caller.
        /// </summary>
        CRMProduktyPar crmProduktyPar;
        /// <summary>
        /// False while inserting; Dopisz uses it to pick insert or update and to run the
        /// duplicate-code check only for inserts.
        /// </summary>
        Boolean modyfikacja;

        public FrmCRMProduktyParDM(Infra.Bezpieczenstwo.Uprawnienia pUpr, CntrlCRMProduktyPar pCntrl)
        {
            InitializeComponent();

            this.upr = pUpr;
            this.cntrl = pCntrl;
            // Taken before the data loads below, because DajDaneDSJezyki loads translations only
            // when this is not null.
            this.crmProduktyPar = cntrl.crmProduktyPar;

            DajDaneDoComboBoxow();
            DajDaneDS();
            DajDaneDSJezyki();
        }

        private void FrmCRMProduktyParDM_Load(object sender, EventArgs e)
        {
            ifeExtender.ExtendForm();
            // Looks the product up by the controller's group and product codes, so those must be
            // set before the form loads.
            groupBox.Text = "Produkt: " + cntrl.kodProduktu + " - " + CRMProdukty.DajObiekt(cntrl.kodGrupy, cntrl.kodProduktu).nazwa;
        }

        /// <summary>
        /// The items are the single-letter codes themselves; the Format handlers turn them into
        /// readable text, and Dopisz stores the first character of the selected item.
        /// </summary>
        private void DajDaneDoComboBoxow()
        {
            //Typ parametru
            cbStatus.Items.Clear();
            cbStatus.Items.AddRange(new object[] { "W", "S", "O" });

            //Typ wartości
            cbTypWartości.Items.Clear();
            cbTypWartości.Items.AddRange(new object[] { "N", "A" });
        }

        private void DajDaneDS()
        {
            // Fills the dataset that cbSlownik is bound to through bds, with Nazwa shown and
            // KodSlownika as the value.
            CRMWykazSlownikow.DajWszystko(ds);
        }

        private void DajDaneDSJezyki()
        {
            // Cleared first so a reload never stacks rows; with no saved parameter yet the grid
            // stays empty.
            dsJezyki.CRMProduktyParJez.Clear();
            if (crmProduktyPar != null) CRMProduktyParJez.DajWszystkoGrupaProduktKod(crmProduktyPar.kodGrupy, crmProduktyPar.kodProduktu, crmProduktyPar.kod, dsJezyki);
        }

        /// <summary>
        /// Only changes the displayed text; SelectedItem keeps the one-letter code, so "S" shows as
        /// the dictionary option but compares as "S".
        /// </summary>
        private void cbStatus_Format(object sender, ListControlConvertEventArgs e)
        {
            switch (e.ListItem.ToString())
            {
                case "W":
                    e.Value = "Wartość wprowadzana";
                    break;
                case "S":
                    e.Value = "Wartość pobierana ze słownika dopuszczalnych wartości";
                    break;
                case "O":
                    e.Value = "Wartość wyliczana na podstawie formuły";
                    break;
                default:
                    e.Value = "Wybierz typ parametru";
                    break;
            }
        }

        /// <summary>
        /// Display-only, like cbStatus_Format; the stored value stays "N" or "A".
        /// </summary>
        private void cbTypWartości_Format(object sender, ListControlConvertEventArgs e)
        {
            switch (e.ListItem.ToString())
            {
                case "N":
                    e.Value = "Wartość wprodadzana/wyliczana jest liczbą";
                    break;
                case "A":
                    e.Value = "Wartość wprowadzana/wyliczanan nie jest liczbą";
                    break;
                default:
                    e.Value = "Wybierz typ parametru";
                    break;
            }
        }

        /// <summary>
        /// Runs the dialog modally for a new parameter; the return value is replaced only by a
        /// successful Dopisz, otherwise it is still whatever the constructor took from the
        /// controller.
        /// </summary>
        internal CRMProduktyPar Dodaj(IWin32Window oknoRodzica)
        {
            Text += " - Dopisywanie";
            txtKod.Select();
            // Default of 0 decimal places and presentation number 10; the precision box stays
            // disabled until a value type of "N" is chosen.
            tbPrecyzja.Text = "0";
            txtLpPrezentacji.Text = "10";
            ShowDialog(oknoRodzica);
            return crmProduktyPar;
        }

        /// <summary>
        /// Loads an existing parameter into the controls and runs the dialog modally; the code
        /// field is locked because it is part of the key used when inserting.
        /// </summary>
        internal CRMProduktyPar Modyfikuj(CRMProduktyPar pEnt, IWin32Window oknoRodzica)
        {
            cntrl.kod = pEnt.kod;
            crmProduktyPar = pEnt;
            Text += " - Modyfikacja";
            modyfikacja = true;
            txtKod.Text = pEnt.kod;
            txtKod.Enabled = false;
            txtLpPrezentacji.Text = pEnt.lpPrezentacji.ToString();
            txtNazwa.Text = pEnt.nazwa;

            // Setting this raises cbStatus_SelectedIndexChanged, which for "S" forces the value
            // type to "A"; the value type is set again from the entity further down, so the stored
            // value wins.
            cbStatus.SelectedItem = pEnt.typ.Value.ToString();

            // Repeats the enable and clear logic of cbStatus_SelectedIndexChanged, and also
            // restores the saved dictionary or formula, which that handler does not.
            switch (pEnt.typ.Value.ToString())
            {
                case "W":
                    cbSlownik.Enabled = false;
                    tbWyrazenie.Enabled = false;
                    cbSlownik.Text = "";
                    tbWyrazenie.Text = "";
                    break;
                case "S":
                    cbSlownik.Enabled = true;
                    cbSlownik.SelectedValue = pEnt.kodSlownika;
                    tbWyrazenie.Enabled = false;
                    tbWyrazenie.Text = "";
                    break;
                case "O":
                    cbSlownik.Enabled = false;
                    tbWyrazenie.Enabled = true;
                    cbSlownik.Text = "";
                    tbWyrazenie.Text = pEnt.wyrazenie;
                    break;
            }

            cbTypWartości.SelectedItem = pEnt.typWartosci.Value.ToString();
            // Type "A" has no precision, so the box is emptied and locked; otherwise the stored
            // precision is shown, for example 2 for two decimal places.
            if (pEnt.typWartosci.Value == 'A')
            {
                tbPrecyzja.Text = "";
                tbPrecyzja.Enabled = false;
            }
            else
            {
                tbPrecyzja.Enabled = true;
                tbPrecyzja.Wartosc = decimal.Parse(pEnt.precyzja.Value.ToString());
            }
            // For these two codes the presentation number, name, type, dictionary and value type
            // are all locked; the precision box and the formula box keep the state set above.
            if (pEnt.kod == "ZZZ_CENA" || pEnt.kod == "ZZZ_WALUTA")
            {
                txtLpPrezentacji.Enabled = false;
                txtNazwa.Enabled = false;
                cbStatus.Enabled = false;
                cbSlownik.Enabled = false;
                cbTypWartości.Enabled = false;
            }

            txtNazwa.Select();
            ShowDialog(oknoRodzica);
            return crmProduktyPar;
        }

        private void btnAnuluj_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            if (!Dopisz()) return;
            Close();
        }

        /// <summary>
        /// Validates the form and saves it; returns true only after a successful insert or update,
        /// and callers stop on false.
        /// </summary>
        private Boolean Dopisz()
        {
            // Framework validation of the required fields comes first; the checks below cover what
            // it does not.
            if (!(InfraFormExtender.Validate(this))) return false;
            try
            {
                // Only checks that the text parses as Int32; the value is parsed again when it is
                // stored.
                Int32.Parse(txtLpPrezentacji.Text);
            }
            catch
            {
                OknaDialogowe.AsteriskSzablon("Błędna wartość lp prezentacji", "Błąd");
                return false;
            }
            if (txtNazwa.Text == "")
            {
                OknaDialogowe.AsteriskSzablon("Brak nazwy parametru", "Błąd");
                return false;
            }
            if (cbStatus.SelectedItem == null)
            {
                OknaDialogowe.AsteriskSzablon("Wybierz typ parametru", "Błąd");
                return false;
            }
            // A dictionary must be picked only for type "S"; the other types save a null
            // dictionary code.
            if (cbStatus.SelectedItem.ToString() == "S" && cbSlownik.SelectedItem == null)
            {
                OknaDialogowe.AsteriskSzablon("Wybierz słownik", "Błąd");
                return false;
            }
            if (cbTypWartości.SelectedItem == null)
            {
                OknaDialogowe.AsteriskSzablon("Wybierz typ wartości parametru", "Błąd");
                return false;
            }
            // Duplicate check only on insert, using the controller's group and product codes with
            // the typed code.
            if (!modyfikacja && CRMProduktyPar.CzyIstnieje(cntrl.kodGrupy, cntrl.kodProduktu, txtKod.Text))
            {
                OknaDialogowe.AsteriskSzablon("Taka pozycja już jest w słowniku", "Błąd");
                return false;
            }

            // The formula is checked only when its box is enabled (type "O") and not empty, so a
            // type "O" parameter can be saved with no formula.
            if (tbWyrazenie.Enabled && tbWyrazenie.Text.Length > 0)
            {
                // Syntax check first; only a formula that passes is evaluated, and only for
                // numeric value type "N".
                if (!Math2.SprawdzWyrazenie(tbWyrazenie.Text, null))
                {
                    MessageBox.Show("Wyrażenie wyliczające jest błędne!",
                                        "Błąd",
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Error);
                    return false;
                }
                else if (cbTypWartości.SelectedItem.ToString() == "N")
                {
                    Dictionary<String, Object> formValues = new Dictionary<string, object>();
                    ArrayList formLabel = new ArrayList();
                    ArrayList formValue = new ArrayList();

                    DataTable dt = new DataTable();
                    // Fetches the product's parameters for the group, product and this
                    // presentation number; each code becomes a variable name in the formula with a
                    // starting test value of 1.
                    dt = CRMProduktyPar.DajParametryProduktu(cntrl.kodGrupy, cntrl.kodProduktu, Int32.Parse(txtLpPrezentacji.Text));
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        CRMProduktyPar dr = CRMProduktyPar.DataRow2CRMProduktyPar(dt.Rows[i]);
                        formLabel.Add(dr.kod);
                        formValue.Add(1);
                    }

                    // Lets the user edit the test values; the lists read back after it closes are
                    // used to build the variable map, so edits made there reach the evaluation.
                    FrmCRMProduktyParSprFormuly formSprFormuly = new FrmCRMProduktyParSprFormuly(formLabel, formValue);
                    formSprFormuly.ShowDialog(this);

                    formLabel = formSprFormuly.parLabel;
                    formValue = formSprFormuly.parValue;
                    formSprFormuly.Dispose();
                    for (int i = 0; i < formLabel.Count; i++)
                    {
                        formValues.Add(formLabel[i].ToString(), formValue[i]);
                    }
                    try
                    {
                        // Evaluates with case-insensitive names and the price table's function
                        // handler, then converts the result to decimal; for example "A*2" with A
                        // left at 1 gives 2 and asks the user to confirm it.
                        decimal CheckValue = decimal.Parse(Math2.ObliczWyrazenie(tbWyrazenie.Text, formValues, EvaluateOptions.IgnoreCase, CntrlCRMTabelaCen.WyliczFunkcjeWWyrazeniu).ToString());
                        if (MessageBox.Show("Przy podanych wartościach parametrów wyrażenie jest równe " + CheckValue.ToString() + Environment.NewLine + "Czy wynik jest prawidłowy?", "Sprawdź", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                            return false;
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("Wyrażenie wyliczające jest błędne!" + Environment.NewLine + Environment.NewLine + ex.Message,
                                        "Błąd",
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Error);
                        return false;
                    }
                }
            }



            CRMProduktyPar r = new CRMProduktyPar();
            Infra.Bazy.DostepBd db = upr.DajDostepBd();

            // Update path: edits the loaded entity in place, so the caller's object reflects the
            // changes even before the save finishes.
            if (modyfikacja)
            {
                r = crmProduktyPar;
                try
                {
                    db.OtworzPolaczenie();
                    db.OtworzTransakcje();

                    r.nazwa = txtNazwa.Text;
                    r.lpPrezentacji = int.Parse(txtLpPrezentacji.Text);
                    // First character of the selected code, for example "O" becomes 'O'.
                    r.typ = cbStatus.SelectedItem.ToString()[0];
                    // Clears whichever of dictionary code and formula does not belong to the
                    // chosen type, so a type change leaves no stale value behind.
                    switch (r.typ.Value.ToString())
                    {
                        case "W":
                            r.kodSlownika = null;
                            r.wyrazenie = "";
                            break;
                        case "S":
                            r.kodSlownika = cbSlownik.SelectedValue.ToString();
                            r.wyrazenie = "";
                            break;
                        case "O":
                            r.kodSlownika = null;
                            r.wyrazenie = tbWyrazenie.Text;
                            break;
                    }
                    r.typWartosci = cbTypWartości.SelectedItem.ToString()[0];
                    // Type "A" always stores precision 0; otherwise the precision box text is
                    // parsed as Int16.
                    if (r.typWartosci.Value == 'A')
                    {
                        r.precyzja = Int16.Parse("0");
                    }
                    else r.precyzja = Int16.Parse(tbPrecyzja.Text);

                    // Time and operator stamps are set only on update.
                    r.dataCzas = DateTime.Now;
                    r.oper = upr.Login;
                    
                    cntrl.IntModyfikuj(r);
                    db.ZamknijTransakcje(true);
                    db.ZamknijPolaczenie();
                }
                catch (Exception ex)
                {
                    db.ZamknijTransakcje(false);
                    db.ZamknijPolaczenie();
                    OknaDialogowe.ModyfikacjaNiePowiodlaSie(this, ex);
                    return false;
                }
            }
            else
            {
                try
                {
                    db.OtworzPolaczenie();
                    db.OtworzTransakcje();

                    // Insert path: the group and product codes come from the controller and the
                    // code from the typed field.
                    r.kodGrupy = cntrl.kodGrupy;
                    r.kodProduktu = cntrl.kodProduktu;
                    r.lpPrezentacji = int.Parse(txtLpPrezentacji.Text);
                    r.kod = txtKod.Text;
                    r.nazwa = txtNazwa.Text;
                    r.typ = cbStatus.SelectedItem.ToString()[0];
                    if (r.typ.Value == 'S')
                        r.kodSlownika = cbSlownik.SelectedValue.ToString();
                    else
                        r.kodSlownika = null;
                    // Stored as typed; cbStatus_SelectedIndexChanged empties it for types "W" and
                    // "S", so only type "O" normally carries text here.
                    r.wyrazenie = tbWyrazenie.Text;
                    r.typWartosci = cbTypWartości.SelectedItem.ToString()[0];
                    // Precision comes straight from the box, which
                    // cbTypWartości_SelectedIndexChanged sets to "0" for type "A".
                    r.precyzja = Int16.Parse(tbPrecyzja.Text);

                    cntrl.IntDodaj(r);
                    db.ZamknijTransakcje(true);
                    db.ZamknijPolaczenie();
                }
                catch (Exception ex)
                {
                    db.ZamknijTransakcje(false);
                    db.ZamknijPolaczenie();
                    OknaDialogowe.ModyfikacjaNiePowiodlaSie(this, ex);
                    return false;
                }
            }
            // From here on the form is in update mode and the controller points at the saved
            // parameter, so the translation buttons can attach translations to it and a second OK
            // updates instead of inserting.
            crmProduktyPar = r;
            cntrl.crmProduktyPar = r;
            modyfikacja = true;
            return true;
        }

        /// <summary>
        /// Keeps the dependent controls consistent with the chosen type; choosing "S" also forces
        /// value type "A", since dictionary values are treated as non-numeric here.
        /// </summary>
        private void cbStatus_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (cbStatus.SelectedItem.ToString())
            {
                case "W":
                    cbSlownik.Enabled = false;
                    tbWyrazenie.Enabled = false;
                    cbSlownik.Text = "";
                    tbWyrazenie.Text = "";
                    break;
                case "S":
                    cbSlownik.Enabled = true;
                    tbWyrazenie.Enabled = false;
                    tbWyrazenie.Text = "";
                    cbTypWartości.SelectedItem = "A";
                    break;
                case "O":
                    cbSlownik.Enabled = false;
                    tbWyrazenie.Enabled = true;
                    cbSlownik.Text = "";
                    break;
                default:
                    cbSlownik.Enabled = false;
                    tbWyrazenie.Enabled = false;
                    cbSlownik.Text = "";
                    tbWyrazenie.Text = "";
                    break;
            }
        }

        /// <summary>
        /// Precision is editable only for numeric values; for "A" it is reset to "0" so the later
        /// Int16 parse gets a valid number.
        /// </summary>
        private void cbTypWartości_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbTypWartości.SelectedItem.ToString() == "N") tbPrecyzja.Enabled = true;
            else
            {
                tbPrecyzja.Enabled = false;
                tbPrecyzja.Text = "0";
            }
        }

        /// <summary>
        /// The parameter is saved first, so a new parameter exists before a translation is added
        /// for it; if that save fails nothing else happens.
        /// </summary>
        private void infraForm4Buttons1_DopiszClick(object sender, EventArgs e)
        {
            if (!Dopisz()) return;
            Int32 iLast = dgJezyki.Row;
            // After reload the grid selects the new translation by its four key columns; if the
            // dialog returned null, the previous row is restored, or the last row when that index
            // no longer works.
            CRMProduktyParJez c = cntrl.DodajJezyk(this);
            DajDaneDSJezyki();

            if (c != null)
                dgJezyki._UstawNaWierszu(
                    "KodGrupy", c.kodGrupy,
                    "KodProduktu", c.kodProduktu,
                    "Kod", c.kod,
                    "Jezyk", c.jezyk);
            else
                try
                {
                    dgJezyki.Row = iLast;
                }
                catch
                {
                    dgJezyki.Row = dgJezyki.Rows.Count - 1;
                }
        }

        /// <summary>
        /// Needs a selected row, then saves the parameter before the controller's edit dialog opens
        /// for that translation.
        /// </summary>
        private void infraForm4Buttons1_ZmienClick(object sender, EventArgs e)
        {
            if (dgJezyki._BiezacyRekordIndeks == -1)
            {
                OknaDialogowe.AsteriskSzablon("Nie zaznaczono pozycji", "Uwaga!");
                return;
            }
            if (!Dopisz()) return;
            Int32 iLast = dgJezyki.Row;
            CRMProduktyParJez c = cntrl.ModyfikujJezyk(CRMProduktyParJez.DataRow2CRMProduktyParJez(dgJezyki._BiezacyRekord), this);
            DajDaneDSJezyki();

            if (c != null)
                dgJezyki._UstawNaWierszu(
                    "KodGrupy", c.kodGrupy,
                    "KodProduktu", c.kodProduktu,
                    "Kod", c.kod,
                    "Jezyk", c.jezyk);
            else
                try
                {
                    dgJezyki.Row = iLast;
                }
                catch
                {
                    dgJezyki.Row = dgJezyki.Rows.Count - 1;
                }
        }

        /// <summary>
        /// Needs a selected row and a confirmation; this deletes the translation directly, without
        /// saving the parameter first.
        /// </summary>
        private void infraForm4Buttons1_UsunClick(object sender, EventArgs e)
        {
            if (dgJezyki._BiezacyRekordIndeks == -1)
            {
                OknaDialogowe.AsteriskSzablon("Nie zaznaczono pozycji", "Uwaga!");
                return;
            }
            if (OknaDialogowe.Usunac(this) != DialogResult.Yes)
                return;

            Int32 iLast = dgJezyki.Row;
            try
            {
                // Deletes the row built from the selected record and reloads; any exception from
                // the delete or the reload shows the failure message.
                CRMProduktyParJez.DataRow2CRMProduktyParJez(dgJezyki._BiezacyRekord).Usun();
                DajDaneDSJezyki();
                try
                {
                    dgJezyki.Row = iLast;
                }
                catch
                {
                    dgJezyki.Row = dgJezyki.Rows.Count - 1;
                }
            }
            catch
            {
                OknaDialogowe.UsuniecieNiePowiodloSie(this);
            }
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Container that owns the non-visual components, such as bds and ifeExtender, and is
        /// disposed with the form.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox groupBox;
        private Infra.Formy.InfraTextBox txtKod;
        private Infra.Formy.InfraTextBox txtNazwa;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel1;
        private Infra.Formy.InfraFormExtender ifeExtender;
        private System.Windows.Forms.Button btnAnuluj;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.TextBox tbWyrazenie;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox cbSlownik;
        private System.Windows.Forms.ComboBox cbStatus;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cbTypWartości;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private Infra.Formy.NumBox tbPrecyzja;
        private System.Windows.Forms.BindingSource bds;
        private DSCRMWykazSlownikow ds;
        private Infra.Formy.InfraTextBox txtLpPrezentacji;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private Infra.Formy.InfraForm4Buttons infraForm4Buttons1;
        private Infra.Formy.InfraFlexGrid dgJezyki;
        private DSCRMProduktyPar dsJezyki;

        /// <summary>
        /// Standard form disposal: the container's components are released only when disposing is
        /// true, then the base form cleans up its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout and wiring: cbSlownik is bound through bds to the dictionary dataset,
        /// the translation grid to the CRMProduktyParJez table of dsJezyki, btnAnuluj acts as the
        /// Cancel button, and the combo, button and Load handlers above are attached here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmCRMProduktyParDM));
            this.groupBox = new System.Windows.Forms.GroupBox();
            this.txtLpPrezentacji = new Infra.Formy.InfraTextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.tbPrecyzja = new Infra.Formy.NumBox();
            this.label7 = new System.Windows.Forms.Label();
            this.cbTypWartości = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.tbWyrazenie = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.cbSlownik = new System.Windows.Forms.ComboBox();
            this.bds = new System.Windows.Forms.BindingSource(this.components);
            this.ds = new DSCRMWykazSlownikow();
            this.cbStatus = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtKod = new Infra.Formy.InfraTextBox();
            this.txtNazwa = new Infra.Formy.InfraTextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.ifeExtender = new Infra.Formy.InfraFormExtender(this.components);
            this.btnAnuluj = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.dgJezyki = new Infra.Formy.InfraFlexGrid();
            this.dsJezyki = new DSCRMProduktyPar();
            this.panel3 = new System.Windows.Forms.Panel();
            this.infraForm4Buttons1 = new Infra.Formy.InfraForm4Buttons();
            this.groupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtLpPrezentacji)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bds)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ds)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtKod)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNazwa)).BeginInit();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgJezyki)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsJezyki)).BeginInit();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox
            // 
            this.groupBox.Controls.Add(this.txtLpPrezentacji);
            this.groupBox.Controls.Add(this.label8);
            this.groupBox.Controls.Add(this.tbPrecyzja);
            this.groupBox.Controls.Add(this.label7);
            this.groupBox.Controls.Add(this.cbTypWartości);
            this.groupBox.Controls.Add(this.label6);
            this.groupBox.Controls.Add(this.tbWyrazenie);
            this.groupBox.Controls.Add(this.label5);
            this.groupBox.Controls.Add(this.label4);
            this.groupBox.Controls.Add(this.cbSlownik);
            this.groupBox.Controls.Add(this.cbStatus);
            this.groupBox.Controls.Add(this.label2);
            this.groupBox.Controls.Add(this.txtKod);
            this.groupBox.Controls.Add(this.txtNazwa);
            this.groupBox.Controls.Add(this.label3);
            this.groupBox.Controls.Add(this.label1);
            this.groupBox.Location = new System.Drawing.Point(24, 11);
            this.groupBox.Name = "groupBox";
            this.groupBox.Size = new System.Drawing.Size(860, 428);
            this.groupBox.TabIndex = 24;
            this.groupBox.TabStop = false;
            this.groupBox.Text = "Produkt";
            // 
            // txtLpPrezentacji
            // 
            this.txtLpPrezentacji._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.txtLpPrezentacji._NazwaPola = "Kod";
            this.txtLpPrezentacji._PoleWymagane = true;
            this.txtLpPrezentacji._PowiekszajPierwszaLitere = false;
            this.txtLpPrezentacji.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtLpPrezentacji.DataType = typeof(int);
            this.txtLpPrezentacji.EditMask = null;
            this.txtLpPrezentacji.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.txtLpPrezentacji.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.txtLpPrezentacji.ErrorInfo.ShowErrorMessage = false;
            this.txtLpPrezentacji.Location = new System.Drawing.Point(448, 24);
            this.txtLpPrezentacji.MaxLength = 16;
            this.txtLpPrezentacji.Name = "txtLpPrezentacji";
            this.txtLpPrezentacji.NullText = null;
            this.txtLpPrezentacji.Size = new System.Drawing.Size(100, 20);
            this.txtLpPrezentacji.TabIndex = 1;
            this.txtLpPrezentacji.Tag = null;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(327, 27);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(73, 13);
            this.label8.TabIndex = 14;
            this.label8.Text = "Lp prezentacji";
            // 
            // tbPrecyzja
            // 
            this.tbPrecyzja.Enabled = false;
            this.tbPrecyzja.Location = new System.Drawing.Point(154, 397);
            this.tbPrecyzja.Max = new decimal(new int[] { 0, 0, 0, 0 });
            this.tbPrecyzja.Min = new decimal(new int[] { 0, 0, 0, 0 });
            this.tbPrecyzja.Name = "tbPrecyzja";
            this.tbPrecyzja.Picture = "#1";
            this.tbPrecyzja.Size = new System.Drawing.Size(100, 20);
            this.tbPrecyzja.TabIndex = 13;
            this.tbPrecyzja.Text = "0";
            this.tbPrecyzja.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbPrecyzja.Wartosc = new decimal(new int[] { 0, 0, 0, 0 });
            this.tbPrecyzja.WykrzyknikZLewej = true;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(33, 400);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(113, 13);
            this.label7.TabIndex = 11;
            this.label7.Text = "Ilość cyfr po przecinku";
            // 
            // cbTypWartości
            // 
            this.cbTypWartości.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTypWartości.FormattingEnabled = true;
            this.cbTypWartości.Location = new System.Drawing.Point(154, 365);
            this.cbTypWartości.Name = "cbTypWartości";
            this.cbTypWartości.Size = new System.Drawing.Size(297, 21);
            this.cbTypWartości.TabIndex = 10;
            this.cbTypWartości.SelectedIndexChanged += new System.EventHandler(this.cbTypWartości_SelectedIndexChanged);
            this.cbTypWartości.Format += new System.Windows.Forms.ListControlConvertEventHandler(this.cbTypWartości_Format);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(33, 368);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(67, 13);
            this.label6.TabIndex = 9;
            this.label6.Text = "Typ wartości";
            // 
            // tbWyrazenie
            // 
            this.tbWyrazenie.Enabled = false;
            this.tbWyrazenie.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tbWyrazenie.Location = new System.Drawing.Point(153, 156);
            this.tbWyrazenie.Multiline = true;
            this.tbWyrazenie.Name = "tbWyrazenie";
            this.tbWyrazenie.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.tbWyrazenie.Size = new System.Drawing.Size(689, 198);
            this.tbWyrazenie.TabIndex = 8;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(33, 156);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(114, 13);
            this.label5.TabIndex = 7;
            this.label5.Text = "Wyrażenie wyliczające";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(33, 121);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(88, 13);
            this.label4.TabIndex = 6;
            this.label4.Text = "Słownik wartości";
            // 
            // cbSlownik
            // 
            this.cbSlownik.DataSource = this.bds;
            this.cbSlownik.DisplayMember = "Nazwa";
            this.cbSlownik.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSlownik.Enabled = false;
            this.cbSlownik.FormattingEnabled = true;
            this.cbSlownik.Location = new System.Drawing.Point(154, 118);
            this.cbSlownik.Name = "cbSlownik";
            this.cbSlownik.Size = new System.Drawing.Size(297, 21);
            this.cbSlownik.TabIndex = 5;
            this.cbSlownik.ValueMember = "KodSlownika";
            // 
            // bds
            // 
            this.bds.DataMember = "CRMWykazSlownikow";
            this.bds.DataSource = this.ds;
            // 
            // ds
            // 
            this.ds.DataSetName = "DSCRMWykazSlownikow";
            this.ds.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // cbStatus
            // 
            this.cbStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbStatus.FormattingEnabled = true;
            this.cbStatus.Location = new System.Drawing.Point(154, 81);
            this.cbStatus.Name = "cbStatus";
            this.cbStatus.Size = new System.Drawing.Size(297, 21);
            this.cbStatus.TabIndex = 4;
            this.cbStatus.SelectedIndexChanged += new System.EventHandler(this.cbStatus_SelectedIndexChanged);
            this.cbStatus.Format += new System.Windows.Forms.ListControlConvertEventHandler(this.cbStatus_Format);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(33, 84);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(75, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "Typ parametru";
            // 
            // txtKod
            // 
            this.txtKod._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.txtKod._NazwaPola = "Kod";
            this.txtKod._PoleWymagane = true;
            this.txtKod._PowiekszajPierwszaLitere = false;
            this.txtKod.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtKod.EditMask = null;
            this.txtKod.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.txtKod.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.txtKod.ErrorInfo.ShowErrorMessage = false;
            this.txtKod.Location = new System.Drawing.Point(154, 24);
            this.txtKod.MaxLength = 16;
            this.txtKod.Name = "txtKod";
            this.txtKod.NullText = null;
            this.txtKod.Size = new System.Drawing.Size(100, 20);
            this.txtKod.TabIndex = 0;
            this.txtKod.Tag = null;
            this.txtKod.Value = "";
            // 
            // txtNazwa
            // 
            this.txtNazwa._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.txtNazwa._NazwaPola = "Nazwa";
            this.txtNazwa._PoleWymagane = true;
            this.txtNazwa._PowiekszajPierwszaLitere = true;
            this.txtNazwa.EditMask = null;
            this.txtNazwa.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.txtNazwa.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.txtNazwa.ErrorInfo.ShowErrorMessage = false;
            this.txtNazwa.Location = new System.Drawing.Point(154, 50);
            this.txtNazwa.MaxLength = 500;
            this.txtNazwa.Name = "txtNazwa";
            this.txtNazwa.NullText = null;
            this.txtNazwa.Size = new System.Drawing.Size(689, 20);
            this.txtNazwa.TabIndex = 2;
            this.txtNazwa.Tag = null;
            this.txtNazwa.Value = "";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(33, 53);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(40, 13);
            this.label3.TabIndex = 2;
            this.label3.Text = "Nazwa";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(33, 27);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(26, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Kod";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.ifeExtender);
            this.panel1.Controls.Add(this.btnAnuluj);
            this.panel1.Controls.Add(this.btnOk);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 637);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(896, 52);
            this.panel1.TabIndex = 25;
            // 
            // ifeExtender
            // 
            this.ifeExtender.Location = new System.Drawing.Point(12, 26);
            this.ifeExtender.Name = "ifeExtender";
            this.ifeExtender.Size = new System.Drawing.Size(446, 18);
            this.ifeExtender.SupressKeyEvents = false;
            this.ifeExtender.TabIndex = 15;
            this.ifeExtender.TabStop = false;
            // 
            // btnAnuluj
            // 
            this.btnAnuluj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAnuluj.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnAnuluj.Location = new System.Drawing.Point(805, 13);
            this.btnAnuluj.Name = "btnAnuluj";
            this.btnAnuluj.Size = new System.Drawing.Size(75, 23);
            this.btnAnuluj.TabIndex = 17;
            this.btnAnuluj.Text = "&Powrót";
            this.btnAnuluj.UseVisualStyleBackColor = true;
            this.btnAnuluj.Click += new System.EventHandler(this.btnAnuluj_Click);
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.Location = new System.Drawing.Point(724, 13);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 16;
            this.btnOk.Text = "&OK";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.dgJezyki);
            this.panel2.Controls.Add(this.panel3);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 445);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(896, 192);
            this.panel2.TabIndex = 26;
            // 
            // dgJezyki
            // 
            this.dgJezyki.AutoSearchDelay = 5D;
            this.dgJezyki.ColumnInfo = resources.GetString("dgJezyki.ColumnInfo");
            this.dgJezyki.DataMember = "CRMProduktyParJez";
            this.dgJezyki.DataSource = this.dsJezyki;
            this.dgJezyki.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgJezyki.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.dgJezyki.Location = new System.Drawing.Point(0, 0);
            this.dgJezyki.Name = "dgJezyki";
            this.dgJezyki.OriginalFilter = "";
            this.dgJezyki.Rows.Count = 2;
            this.dgJezyki.Rows.DefaultSize = 17;
            this.dgJezyki.Rows.Fixed = 2;
            this.dgJezyki.Size = new System.Drawing.Size(896, 136);
            this.dgJezyki.StyleInfo = resources.GetString("dgJezyki.StyleInfo");
            this.dgJezyki.TabIndex = 5;
            // 
            // dsJezyki
            // 
            this.dsJezyki.DataSetName = "DSCRMProduktyPar";
            this.dsJezyki.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(220)))));
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel3.Controls.Add(this.infraForm4Buttons1);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel3.Location = new System.Drawing.Point(0, 136);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(896, 56);
            this.panel3.TabIndex = 30;
            // 
            // infraForm4Buttons1
            // 
            this.infraForm4Buttons1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Right)));
            // 
            // 
            // 
            this.infraForm4Buttons1.BtnDopisz.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.infraForm4Buttons1.BtnDopisz.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.infraForm4Buttons1.BtnDopisz.ImageIndex = 1;
            this.infraForm4Buttons1.BtnDopisz.Location = new System.Drawing.Point(19, 0);
            this.infraForm4Buttons1.BtnDopisz.Margin = new System.Windows.Forms.Padding(6, 0, 0, 0);
            this.infraForm4Buttons1.BtnDopisz.Name = "btnDopisz";
            this.infraForm4Buttons1.BtnDopisz.Size = new System.Drawing.Size(135, 23);
            this.infraForm4Buttons1.BtnDopisz.TabIndex = 2;
            this.infraForm4Buttons1.BtnDopisz.Text = "&Dopisz tłumaczenie";
            this.infraForm4Buttons1.BtnDopisz.UseVisualStyleBackColor = true;
            // 
            // 
            // 
            this.infraForm4Buttons1.BtnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.infraForm4Buttons1.BtnOk.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.infraForm4Buttons1.BtnOk.ImageIndex = 0;
            this.infraForm4Buttons1.BtnOk.Location = new System.Drawing.Point(244, 29);
            this.infraForm4Buttons1.BtnOk.Margin = new System.Windows.Forms.Padding(0);
            this.infraForm4Buttons1.BtnOk.Name = "btnOk";
            this.infraForm4Buttons1.BtnOk.TabIndex = 1;
            this.infraForm4Buttons1.BtnOk.Text = "&OK";
            this.infraForm4Buttons1.BtnOk.UseVisualStyleBackColor = true;
            this.infraForm4Buttons1.BtnOk.Visible = false;
            this.infraForm4Buttons1.BtnOkVisible = false;
            // 
            // 
            // 
            this.infraForm4Buttons1.BtnUsun.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.infraForm4Buttons1.BtnUsun.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.infraForm4Buttons1.BtnUsun.ImageIndex = 3;
            this.infraForm4Buttons1.BtnUsun.Location = new System.Drawing.Point(301, 0);
            this.infraForm4Buttons1.BtnUsun.Margin = new System.Windows.Forms.Padding(6, 0, 0, 0);
            this.infraForm4Buttons1.BtnUsun.Name = "btnUsun";
            this.infraForm4Buttons1.BtnUsun.Size = new System.Drawing.Size(135, 23);
            this.infraForm4Buttons1.BtnUsun.TabIndex = 4;
            this.infraForm4Buttons1.BtnUsun.Text = "&Usuń tłumaczenie";
            this.infraForm4Buttons1.BtnUsun.UseVisualStyleBackColor = true;
            // 
            // 
            // 
            this.infraForm4Buttons1.BtnZmien.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.infraForm4Buttons1.BtnZmien.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.infraForm4Buttons1.BtnZmien.ImageIndex = 2;
            this.infraForm4Buttons1.BtnZmien.Location = new System.Drawing.Point(160, 0);
            this.infraForm4Buttons1.BtnZmien.Margin = new System.Windows.Forms.Padding(6, 0, 0, 0);
            this.infraForm4Buttons1.BtnZmien.Name = "btnZmien";
            this.infraForm4Buttons1.BtnZmien.Size = new System.Drawing.Size(135, 23);
            this.infraForm4Buttons1.BtnZmien.TabIndex = 3;
            this.infraForm4Buttons1.BtnZmien.Text = "&Zmień tłumaczenie";
            this.infraForm4Buttons1.BtnZmien.UseVisualStyleBackColor = true;
            this.infraForm4Buttons1.Location = new System.Drawing.Point(447, 14);
            this.infraForm4Buttons1.Margin = new System.Windows.Forms.Padding(0);
            this.infraForm4Buttons1.Name = "infraForm4Buttons1";
            this.infraForm4Buttons1.Size = new System.Drawing.Size(436, 25);
            this.infraForm4Buttons1.TabIndex = 31;
            this.infraForm4Buttons1.DopiszClick += new System.EventHandler(this.infraForm4Buttons1_DopiszClick);
            this.infraForm4Buttons1.ZmienClick += new System.EventHandler(this.infraForm4Buttons1_ZmienClick);
            this.infraForm4Buttons1.UsunClick += new System.EventHandler(this.infraForm4Buttons1_UsunClick);
            // 
            // FrmCRMProduktyParDM
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnAnuluj;
            this.ClientSize = new System.Drawing.Size(896, 689);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.groupBox);
            this.Controls.Add(this.panel1);
            this.MinimizeBox = false;
            this.Name = "FrmCRMProduktyParDM";
            this.Text = "Parametry produktu";
            this.Load += new System.EventHandler(this.FrmCRMProduktyParDM_Load);
            this.groupBox.ResumeLayout(false);
            this.groupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtLpPrezentacji)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bds)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ds)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtKod)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNazwa)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgJezyki)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsJezyki)).EndInit();
            this.panel3.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
