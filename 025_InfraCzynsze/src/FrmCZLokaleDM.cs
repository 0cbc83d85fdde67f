/*
 * A modal WinForms dialog adds or edits one dwelling unit in the building given by the
 * controller's building code. The constructor loads house numbers from the building record and
 * binds two dictionary lists; the caller then uses either Dodaj or Modyfikuj, each of which shows
 * the form modally and returns the czLokale field. The Shown handler fills the read-only address
 * fields and, for a new unit, copies utility flags from the building. OK runs Sprawdz and then
 * Zapisz, which inserts or updates the unit and, when an edit moves the effective date, stores the
 * previous values in a CZLokaleZmiany history row.
 */
using System.Windows.Forms;
using Infra.XOkresy;
using Infra.Bezpieczenstwo;
using System;
using Infra.GarmeTor;
using System.Data;

namespace Infra.Czynsze
{
    /// <summary>
    /// Opis lokali
    /// </summary>
    public class FrmCZLokaleDM : Form
    {
        /// <summary>
        /// Permissions of the current user; only its Login is read here, as the operator stamped on
        /// history rows.
        /// </summary>
        private Uprawnienia upr;
        /// <summary>
        /// Supplies the building, city and street codes that fix which building the unit belongs
        /// to.
        /// </summary>
        private CntrlCZLokale cntrl;
        /// <summary>
        /// Record passed to Modyfikuj; Zapisz reads it as the "before" state when it compares
        /// effective dates and copies old values into history. Within this form only Modyfikuj
        /// assigns it.
        /// </summary>
        private CZLokale czLokale;
        /// <summary>
        /// True after Modyfikuj: key fields are locked, Sprawdz skips the key checks, Zapisz calls
        /// Update instead of Dopisz, and history may be written.
        /// </summary>
        private bool modyfikacja;
        /// <summary>
        /// Set by Zapisz when the save throws; btnOK_Click reads it to keep the form open.
        /// </summary>
        private bool bladZapisu;
        private string[] nryWejsc;
        private string[] rodzajeWpisu;
        private System.ComponentModel.IContainer components;
        private CheckBox cbxKanalizacja;
        private CheckBox cbxCieplaWoda;
        private Infra.Formy.InfraNumericEdit tbxPowReklam;
        private Infra.Formy.InfraNumericEdit tbxPowGrzewcza;
        private Label label7;
        private Infra.Formy.InfraNumericEdit tbxPowDodatkowa;
        private Infra.Formy.InfraNumericEdit tbxPowGarazy;
        private Label label8;
        private CheckBox cbxGaz;
        private CheckBox cbxCO;
        private Infra.Formy.InfraNumericEdit tbxPowPiwnic;
        private Infra.Formy.InfraDateEdit dedDataWprowDoEwidST;
        private Infra.Formy.InfraNumericEdit tbxPowOgolem;
        private Infra.Formy.InfraNumericEdit tbxPowMieszkalna;
        private Infra.Formy.InfraNumericEdit tbxPowUzyt;
        private Button btnAnuluj;
        private TextBox tbxKodBudynku;
        private Label label4;
        private TextBox txtUlica;
        private Formy.InfraFormExtender infraFormExtender1;
        private TextBox txtMiasto;
        private Label label1;
        private Button btnOK;
        private Infra.Formy.InfraNumericEdit tbxKondygnacja;
        private Infra.Formy.InfraNumericEdit tbxIloscPomDodat;
        private Infra.Formy.InfraNumericEdit tbxIloscIzb;
        private Infra.Formy.InfraNumericEdit tbxPowKomorek;
        private Panel panel2;
        private Panel panel1;
        private Label label26;
        private Label label25;
        private TextBox tbxNrLokalu;
        private ComboBox cbxNrDomu;
        private ComboBox cbxTypZasobu;
        private Label label27;
        private ComboBox cbxRodzajWpisu;
        private TextBox tbxOpisLokalu;
        private Label label2;
        private CheckBox cbxZimnaWoda;
        private CheckBox cbxElektrycznosc;
        private Label label3;
        private Infra.Formy.InfraDateEdit dedDataObowOd;
        private Infra.Formy.InfraDateEdit dedDataZdjęciaZEwidST;
        private Label label11;
        private Label label13;
        private Label label14;
        private Label label15;
        private Label label16;
        private Label label17;
        private Label label19;
        private Label label20;
        private Label label21;
        private Label label22;
        private Label label24;
        private Label label23;
        private Label label5;
        private DataTable dtRW = new DataTable();
        private Infra.Formy.InfraNumericEdit tbxStandard;

        /// <summary>
        /// konstruktor formy
        /// </summary>
        /// <param name="pUpr">Uprawnienia użytkownika</param>
        /// <param name="pCntrl">kontroler</param>
        internal FrmCZLokaleDM(Uprawnienia pUpr, CntrlCZLokale pCntrl)
        {
            // Must run first, because every later line uses controls it creates.
            InitializeComponent();

            upr = pUpr;
            cntrl = pCntrl;

            infraFormExtender1.ExtendForm();

            // odczytanie numeru wejscia
            BuildingRecord obBud = BuildingRecord.DajObiekt(cntrl.kodBudynku);
            // With no building record the house list stays empty, so Sprawdz rejects every new
            // unit at the house-number check.
            if (obBud != null)
            {
                // spore uproszczenie - numery wejsc są wpisane w tabeli budynków
                // oddzielone znakiem "|" - rozdzielamy je do tablicy
                nryWejsc = obBud.numeryDomow.Split('|');
                cbxNrDomu.Items.AddRange(nryWejsc);
                cbxNrDomu.SelectedItem = -1;
            }


            DataSet ds = new DataSet();
            // Fills ds with a table named "CZSlowniki"; the binding below depends on that table
            // name, showing Nazwa and keeping Kod as the value.
            CZSlowniki.DajWszystkoTyp("LOKALERODZAJWPISU", ds);

            cbxRodzajWpisu.DataSource = ds.Tables["CZSlowniki"];
            cbxRodzajWpisu.DisplayMember = "Nazwa";
            cbxRodzajWpisu.ValueMember = "Kod";
            // Clears the preselection that binding makes, so the user must pick an entry before
            // Sprawdz passes.
            cbxRodzajWpisu.SelectedIndex = -1;

            DataSet dsCZTypyLokali = new DataSet();
            dsCZTypyLokali = CZTypyLokali.DajWszystko(dsCZTypyLokali);

            // Replaces the designer's KodBudynku members; the selected value is the TypLokalu
            // column, stored as a string in typZasobu.
            cbxTypZasobu.DataSource = dsCZTypyLokali.Tables[0];
            cbxTypZasobu.DisplayMember = "NazwaTypu";
            cbxTypZasobu.ValueMember = "TypLokalu";
            cbxTypZasobu.SelectedIndex = -1;

            // Default for new units; Modyfikuj overwrites it with the stored date.
            dedDataObowOd.Value = DateTime.Today;

        }
        /// <summary>
        /// przygotowanie do dodania nowego obiektu
        /// </summary>
        /// <param name="oknoRodzica">okno, z którego uruchomiono formę</param>
        /// <returns>obiekt lokalu formy</returns>
        internal CZLokale Dodaj(IWin32Window oknoRodzica)
        {
            // Appends to the designer title "Lokale".
            this.Text += " - Dopisywanie";

            tbxNrLokalu.Select();

            // Blocks until Close is called from btnOK_Click or btnAnuluj_Click.
            this.ShowDialog(oknoRodzica);


            return czLokale;
        }
        /// <summary>
        /// przygotowanie do modyfikacji lokalu
        /// </summary>
        /// <param name="pEnt">obiekt do modyfikacji</param>
        /// <param name="oknoRodzica">okno, z którego uruchomiono formę</param>
        /// <returns>przekazany obiekt lokalu</returns>
        internal CZLokale Modyfikuj(CZLokale pEnt, IWin32Window oknoRodzica)
        {
            // Kept before the dialog opens, so Zapisz can compare the old effective date and
            // snapshot the old values.
            czLokale = pEnt;
            this.Text += " - Modyfikacja";
            modyfikacja = true;

            // The key fields (house and unit number) are shown but locked, because Sprawdz does
            // not validate them in edit mode and Zapisz writes them back unchanged.
            cbxNrDomu.Text = czLokale.nrDomu;
            cbxNrDomu.Enabled = false;

            tbxNrLokalu.Text = czLokale.nrLokalu;
            tbxNrLokalu.ReadOnly = true;
            // Each .Value here throws if the nullable field is empty, so the record must have
            // these fields filled; only the two evidence dates are checked first.
            tbxKondygnacja.Value = czLokale.kondygnacja.Value;

            if (czLokale.dataWprowadzDoEwidST.HasValue)
            {
                dedDataWprowDoEwidST.Value = czLokale.dataWprowadzDoEwidST.Value;
            }
            if (czLokale.dataZdjeciaZEwidST.HasValue)
            {
                dedDataZdjęciaZEwidST.Value = czLokale.dataZdjeciaZEwidST.Value;
            }

            tbxIloscIzb.Value = czLokale.iloscIzb.Value;
            tbxIloscPomDodat.Value = czLokale.iloscPomDodat.Value;
            tbxPowOgolem.Value = czLokale.powOgolem.Value;
            tbxPowUzyt.Value = czLokale.powUzyt.Value;
            tbxPowMieszkalna.Value = czLokale.powMieszkalna.Value;
            tbxPowGarazy.Value = czLokale.powGarazy.Value;
            tbxPowGrzewcza.Value = czLokale.powGrzewcza.Value;
            tbxPowKomorek.Value = czLokale.powKomorek.Value;
            tbxPowPiwnic.Value = czLokale.powPiwnic.Value;
            tbxPowDodatkowa.Value = czLokale.powDodatkowa.Value;
            tbxPowReklam.Value = czLokale.powReklamy.Value;

            cbxCO.Checked = czLokale.CentralHeating.Value;
            cbxElektrycznosc.Checked = czLokale.elektrycznosc.Value;
            cbxGaz.Checked = czLokale.gaz.Value;
            cbxKanalizacja.Checked = czLokale.kanalizacja.Value;
            cbxZimnaWoda.Checked = czLokale.zimnaWoda.Value;
            cbxCieplaWoda.Checked = czLokale.cieplaWoda.Value;

            tbxOpisLokalu.Text = czLokale.opisLokalu;

            // The stored code is a single char; its string form matches the Kod value of the bound
            // list, and Zapisz turns the selection back into its first char.
            cbxRodzajWpisu.SelectedValue = czLokale.rodzajWpisu.Value.ToString();

            dedDataObowOd.Value = czLokale.dataObowOd.Value;

            tbxStandard.Value = czLokale.standard.Value;
            cbxTypZasobu.SelectedValue = czLokale.typZasobu;

            cbxRodzajWpisu.Select();

            this.ShowDialog(oknoRodzica);


            return czLokale;
        }

        /// <summary>
        /// przygotowanie do wyświetlenia
        /// </summary>
        private void FrmCZLokaleDM_Shown(object sender, EventArgs e)
        {

            // Address texts come from dictionary lookups by the controller's codes, done here
            // rather than in the constructor.
            txtMiasto.Text = XSlMiast.DajObiekt(cntrl.kodMiasta).nMiasta;
            txtUlica.Text = CZSlUlic.DajObiekt(cntrl.kodMiasta, cntrl.kodUlicy).ulica;
            tbxKodBudynku.Text = cntrl.kodBudynku;

            // For new units only, utility flags default to the building's; electricity is always
            // ticked.
            if (!modyfikacja)
            {
                BuildingRecord obBud = BuildingRecord.DajObiekt(tbxKodBudynku.Text);
                cbxElektrycznosc.Checked = true;
                cbxZimnaWoda.Checked = obBud.zimnaWoda.Value;
                cbxKanalizacja.Checked = obBud.kanalizacja.Value;
                cbxCieplaWoda.Checked = obBud.cieplaWoda.Value;
                cbxCO.Checked = obBud.cO.Value;
                cbxGaz.Checked = obBud.gaz.Value;
            }

        }
        /// <summary>
        /// wyjście z formy
        /// </summary>
        private void btnAnuluj_Click(object sender, EventArgs e)
        {
            Close();
        }
        /// <summary>
        /// zatwierdzenie danych i zamknięcie formy
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            if (!Sprawdz())
                return;

            // Reset before each attempt, so a failed earlier save does not block a retry.
            bladZapisu = false;
            Zapisz();
            if (bladZapisu)
                return;
            // Reached only when checks pass and the save did not fail; answering No to the history
            // question in Zapisz also ends here, after the main record is saved.
            Close();
        }
        /// <summary>
        /// sprawdzenie poprawności danych z formuarza
        /// </summary>
        private bool Sprawdz()
        {
            // Key checks run only when adding, since those fields are locked in edit mode.
            if (!modyfikacja)
            {
                if (cbxNrDomu.SelectedIndex == -1)
                {
                    MessageBox.Show("Wybierz nr domu", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                };
                if (string.IsNullOrWhiteSpace(tbxNrLokalu.Text))
                {
                    MessageBox.Show("Brak numeru lokalu", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }

                string nrLok = tbxNrLokalu.Text;
                // Rejects a building, house number and unit number combination that is already
                // stored.
                if (CZLokale.CzyIstnieje(tbxKodBudynku.Text, cbxNrDomu.Text, nrLok))
                {
                    MessageBox.Show("Taki lokal już istnieje", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }


            // Checks run in order and stop at the first failure with one message. Counts are
            // unboxed as short and areas as decimal, matching the control data types set in
            // InitializeComponent.
            if ((short)tbxIloscIzb.Value < 0)
            {
                MessageBox.Show("Ilość izb nie może być ujemna", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            if ((short)tbxIloscPomDodat.Value < 0)
            {
                MessageBox.Show("Ilość pomieszczeć dodatkowych nie może być ujemna", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            if ((decimal)tbxPowOgolem.Value < 0)
            {
                MessageBox.Show("Pow. ogółem nie może być ujemna", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            if ((decimal)tbxPowUzyt.Value < 0)
            {
                MessageBox.Show("Pow. użytkowa nie może być ujemna", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            if ((decimal)tbxPowMieszkalna.Value < 0)
            {
                MessageBox.Show("Pow. mieszkalna nie może być ujemna", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            if ((decimal)tbxPowPiwnic.Value < 0)
            {
                MessageBox.Show("Pow. piwnic nie może być ujemna", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            if ((decimal)tbxPowGarazy.Value < 0)
            {
                MessageBox.Show("Pow. garaży nie może być ujemna", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            if ((decimal)tbxPowGrzewcza.Value < 0)
            {
                MessageBox.Show("Pow. grzewcza nie może być ujemna", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            if ((decimal)tbxPowDodatkowa.Value < 0)
            {
                MessageBox.Show("Pow. dodatkowa nie mogą być ujemne", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            if ((decimal)tbxPowReklam.Value < 0)
            {
                MessageBox.Show("Pow. reklam nie może być ujemna", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            // Both lists are required; focus moves to the empty one so the user can fix it at
            // once.
            if (cbxRodzajWpisu.SelectedIndex < 0)
            {
                MessageBox.Show("Wybierz rodzaj wpisu", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                cbxRodzajWpisu.Select();
                return false;
            }

            if (cbxTypZasobu.SelectedIndex < 0)
            {
                MessageBox.Show("Wybierz typ zasobu", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                cbxTypZasobu.Select();
                return false;
            }
            return true;
        }
        /// <summary>
        /// zapis
        /// </summary>
        private void Zapisz()
        {
            // A new object is built rather than changing czLokale, so czLokale keeps the pre-edit
            // values needed for the history row.
            CZLokale obLok = new CZLokale();
            obLok.kodBudynku = tbxKodBudynku.Text;
            obLok.nrDomu = cbxNrDomu.Text;
            obLok.nrLokalu = tbxNrLokalu.Text;
            obLok.kondygnacja = (short)tbxKondygnacja.Value;
            // With EmptyAsNull set on the date controls, an emptied field becomes null instead of
            // a date.
            obLok.dataWprowadzDoEwidST = dedDataWprowDoEwidST.ValueIsDbNull ? (DateTime?)null : dedDataWprowDoEwidST.Value;
            obLok.dataZdjeciaZEwidST = dedDataZdjęciaZEwidST.ValueIsDbNull ? (DateTime?)null : dedDataZdjęciaZEwidST.Value;
            obLok.iloscIzb = (short)tbxIloscIzb.Value;
            obLok.iloscPomDodat = (short)tbxIloscPomDodat.Value;
            obLok.powOgolem = (decimal)tbxPowOgolem.Value;
            obLok.powUzyt = (decimal)tbxPowUzyt.Value;
            obLok.powMieszkalna = (decimal)tbxPowMieszkalna.Value;
            obLok.powPiwnic = (decimal)tbxPowPiwnic.Value;
            obLok.powGarazy = (decimal)tbxPowGarazy.Value;
            obLok.powGrzewcza = (decimal)tbxPowGrzewcza.Value;
            obLok.powReklamy = (decimal)tbxPowReklam.Value;
            obLok.powDodatkowa = (decimal)tbxPowDodatkowa.Value;
            obLok.powKomorek = (decimal)tbxPowKomorek.Value;
            obLok.CentralHeating = cbxCO.Checked;
            obLok.gaz = cbxGaz.Checked;
            obLok.kanalizacja = cbxKanalizacja.Checked;
            obLok.zimnaWoda = cbxZimnaWoda.Checked;
            obLok.cieplaWoda = cbxCieplaWoda.Checked;
            obLok.elektrycznosc = cbxElektrycznosc.Checked;
            obLok.opisLokalu = tbxOpisLokalu.Text;
            // Keeps only the first character of the selected Kod; a code "AB" would be stored as
            // 'A'.
            obLok.rodzajWpisu = cbxRodzajWpisu.SelectedValue.ToString()[0];
            obLok.dataObowOd = dedDataObowOd.Value;
            obLok.standard = (decimal)tbxStandard.Value;
            obLok.typZasobu = cbxTypZasobu.SelectedValue.ToString();

            // Any exception from saving is turned into a message and the method returns, and
            // btnOK_Click then keeps the form open.
            try
            {
                if (modyfikacja)
                {
                    obLok.Update();
                }
                else
                {
                    obLok.Dopisz();
                }
            }
            catch
            {
                MessageBox.Show("Aktualizacja nie powiodła się", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                bladZapisu = true;
                return;
            }

            // History is handled only in edit mode and only when the effective date's day changed;
            // times on the same day count as unchanged.
            if (modyfikacja)
            {
                if (czLokale.dataObowOd.Value.Date != obLok.dataObowOd.Value.Date)
                {
                    // True when no history row exists yet for the old effective date, which means
                    // a new row would be inserted.
                    bool zamiana = CZLokaleZmiany.CzyIstnieje(obLok.kodBudynku, obLok.nrDomu, obLok.nrLokalu, czLokale.dataObowOd.Value.Date) == false ? true : false;

                    CZLokaleZmiany obLokZmiany = new CZLokaleZmiany();
                    if (zamiana)
                    {
                        // Only a new history row needs confirmation; on No the method returns with
                        // the main record already saved and no history written.
                        if (MessageBox.Show("Czy zapamiętać poprzednie dane?", "Zdecyduj", MessageBoxButtons.YesNo, MessageBoxIcon.Question)
                            != DialogResult.Yes)
                            return;
                    }

                    // Snapshot of the pre-edit values from czLokale, keyed by the old date cut to
                    // the day (the same key the lookup above used), stamped with the current time
                    // and the operator login.
                    obLokZmiany = new CZLokaleZmiany
                        {
                            cieplaWoda = czLokale.cieplaWoda.Value,
                            cO = czLokale.CentralHeating.Value,
                            dataCzas = DateTime.Now,
                            dataObowOd = czLokale.dataObowOd.Value.Date,
                            dataWprowadzDoEwidST = czLokale.dataWprowadzDoEwidST,
                            dataZdjeciaZEwidST = czLokale.dataZdjeciaZEwidST,
                            gaz = czLokale.gaz.Value,
                            iloscIzb = czLokale.iloscIzb.Value,
                            kanalizacja = czLokale.kanalizacja.Value,
                            kodBudynku = czLokale.kodBudynku,
                            kondygnacja = czLokale.kondygnacja.Value,
                            nrDomu = czLokale.nrDomu,
                            nrLokalu = czLokale.nrLokalu,
                            oper = upr.Login,
                            opisLokalu = czLokale.opisLokalu,
                            powGarazy = czLokale.powGarazy.Value,
                            powGrzewcza = czLokale.powGrzewcza.Value,
                            powKomorek = czLokale.powKomorek.Value,
                            powMieszkalna = czLokale.powMieszkalna.Value,
                            powOgolem = czLokale.powOgolem.Value,
                            powUzyt = czLokale.powUzyt.Value,
                            typZasobu = czLokale.typZasobu,
                            zimnaWoda = czLokale.zimnaWoda.Value
                        };

                    // Inserts a new history row, or overwrites the existing one for that date
                    // without asking. Exceptions here are outside the try above, so they leave
                    // btnOK_Click instead of setting bladZapisu.
                    if (zamiana)
                    {
                        obLokZmiany.Dopisz();
                    }
                    else
                    {
                        obLokZmiany.Modyfikuj();
                    }
                }
            }
        }

        /// <summary>
        /// zwolnienie formy
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components also owns infraFormExtender1, which is created with it in
            // InitializeComponent.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out the controls and wires btnOK, btnAnuluj and Shown. btnAnuluj is the
        /// CancelButton with DialogResult Cancel, so Esc closes the form without saving. Date edits
        /// use the dd-MM-yyyy format and treat an empty value as null. The count and floor fields
        /// are typed short, which the casts in Sprawdz and Zapisz depend on.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmCZLokaleDM));
            this.cbxKanalizacja = new System.Windows.Forms.CheckBox();
            this.cbxCieplaWoda = new System.Windows.Forms.CheckBox();
            this.tbxPowReklam = new Infra.Formy.InfraNumericEdit();
            this.tbxPowGrzewcza = new Infra.Formy.InfraNumericEdit();
            this.label7 = new System.Windows.Forms.Label();
            this.tbxPowDodatkowa = new Infra.Formy.InfraNumericEdit();
            this.tbxPowGarazy = new Infra.Formy.InfraNumericEdit();
            this.label8 = new System.Windows.Forms.Label();
            this.cbxGaz = new System.Windows.Forms.CheckBox();
            this.cbxCO = new System.Windows.Forms.CheckBox();
            this.tbxPowPiwnic = new Infra.Formy.InfraNumericEdit();
            this.dedDataWprowDoEwidST = new Infra.Formy.InfraDateEdit();
            this.tbxPowOgolem = new Infra.Formy.InfraNumericEdit();
            this.tbxPowMieszkalna = new Infra.Formy.InfraNumericEdit();
            this.tbxPowUzyt = new Infra.Formy.InfraNumericEdit();
            this.btnAnuluj = new System.Windows.Forms.Button();
            this.tbxKodBudynku = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtUlica = new System.Windows.Forms.TextBox();
            this.infraFormExtender1 = new Infra.Formy.InfraFormExtender(this.components);
            this.txtMiasto = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.dedDataZdjęciaZEwidST = new Infra.Formy.InfraDateEdit();
            this.tbxIloscPomDodat = new Infra.Formy.InfraNumericEdit();
            this.tbxIloscIzb = new Infra.Formy.InfraNumericEdit();
            this.tbxPowKomorek = new Infra.Formy.InfraNumericEdit();
            this.label3 = new System.Windows.Forms.Label();
            this.dedDataObowOd = new Infra.Formy.InfraDateEdit();
            this.cbxRodzajWpisu = new System.Windows.Forms.ComboBox();
            this.tbxOpisLokalu = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cbxZimnaWoda = new System.Windows.Forms.CheckBox();
            this.cbxElektrycznosc = new System.Windows.Forms.CheckBox();
            this.cbxTypZasobu = new System.Windows.Forms.ComboBox();
            this.label27 = new System.Windows.Forms.Label();
            this.tbxKondygnacja = new Infra.Formy.InfraNumericEdit();
            this.panel2 = new System.Windows.Forms.Panel();
            this.tbxNrLokalu = new System.Windows.Forms.TextBox();
            this.cbxNrDomu = new System.Windows.Forms.ComboBox();
            this.label26 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label11 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.tbxStandard = new Infra.Formy.InfraNumericEdit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxPowReklam)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxPowGrzewcza)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxPowDodatkowa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxPowGarazy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxPowPiwnic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dedDataWprowDoEwidST)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxPowOgolem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxPowMieszkalna)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxPowUzyt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dedDataZdjęciaZEwidST)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxIloscPomDodat)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxIloscIzb)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxPowKomorek)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dedDataObowOd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxKondygnacja)).BeginInit();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbxStandard)).BeginInit();
            this.SuspendLayout();
            // 
            // cbxKanalizacja
            // 
            this.cbxKanalizacja.AutoSize = true;
            this.cbxKanalizacja.Location = new System.Drawing.Point(140, 261);
            this.cbxKanalizacja.Name = "cbxKanalizacja";
            this.cbxKanalizacja.Size = new System.Drawing.Size(80, 17);
            this.cbxKanalizacja.TabIndex = 15;
            this.cbxKanalizacja.Text = "Kanalizacja";
            this.cbxKanalizacja.UseVisualStyleBackColor = true;
            // 
            // cbxCieplaWoda
            // 
            this.cbxCieplaWoda.AutoSize = true;
            this.cbxCieplaWoda.Location = new System.Drawing.Point(140, 288);
            this.cbxCieplaWoda.Name = "cbxCieplaWoda";
            this.cbxCieplaWoda.Size = new System.Drawing.Size(86, 17);
            this.cbxCieplaWoda.TabIndex = 16;
            this.cbxCieplaWoda.Text = "Ciepła woda";
            this.cbxCieplaWoda.UseVisualStyleBackColor = true;
            // 
            // tbxPowReklam
            // 
            this.tbxPowReklam._CyfrPrzedPrzecinkiem = 7;
            this.tbxPowReklam._KontrolujDlugosc = true;
            this.tbxPowReklam._Wymagane = false;
            this.tbxPowReklam.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage")));
            this.tbxPowReklam.Location = new System.Drawing.Point(663, 385);
            this.tbxPowReklam.Name = "tbxPowReklam";
            this.tbxPowReklam.Size = new System.Drawing.Size(109, 20);
            this.tbxPowReklam.TabIndex = 40;
            this.tbxPowReklam.Tag = null;
            this.tbxPowReklam.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.tbxPowReklam.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            // 
            // tbxPowGrzewcza
            // 
            this.tbxPowGrzewcza._CyfrPrzedPrzecinkiem = 7;
            this.tbxPowGrzewcza._KontrolujDlugosc = true;
            this.tbxPowGrzewcza._Wymagane = false;
            this.tbxPowGrzewcza.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage1")));
            this.tbxPowGrzewcza.Location = new System.Drawing.Point(663, 238);
            this.tbxPowGrzewcza.Name = "tbxPowGrzewcza";
            this.tbxPowGrzewcza.Size = new System.Drawing.Size(109, 20);
            this.tbxPowGrzewcza.TabIndex = 30;
            this.tbxPowGrzewcza.Tag = null;
            this.tbxPowGrzewcza.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.tbxPowGrzewcza.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(17, 94);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(70, 13);
            this.label7.TabIndex = 44;
            this.label7.Text = "Rodzaj wpisu";
            // 
            // tbxPowDodatkowa
            // 
            this.tbxPowDodatkowa._CyfrPrzedPrzecinkiem = 7;
            this.tbxPowDodatkowa._KontrolujDlugosc = true;
            this.tbxPowDodatkowa._Wymagane = false;
            this.tbxPowDodatkowa.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage2")));
            this.tbxPowDodatkowa.Location = new System.Drawing.Point(663, 356);
            this.tbxPowDodatkowa.Name = "tbxPowDodatkowa";
            this.tbxPowDodatkowa.Size = new System.Drawing.Size(109, 20);
            this.tbxPowDodatkowa.TabIndex = 38;
            this.tbxPowDodatkowa.Tag = null;
            this.tbxPowDodatkowa.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.tbxPowDodatkowa.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            // 
            // tbxPowGarazy
            // 
            this.tbxPowGarazy._CyfrPrzedPrzecinkiem = 7;
            this.tbxPowGarazy._KontrolujDlugosc = true;
            this.tbxPowGarazy._Wymagane = false;
            this.tbxPowGarazy.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage3")));
            this.tbxPowGarazy.Location = new System.Drawing.Point(663, 268);
            this.tbxPowGarazy.Name = "tbxPowGarazy";
            this.tbxPowGarazy.Size = new System.Drawing.Size(109, 20);
            this.tbxPowGarazy.TabIndex = 32;
            this.tbxPowGarazy.Tag = null;
            this.tbxPowGarazy.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.tbxPowGarazy.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(17, 368);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(53, 13);
            this.label8.TabIndex = 47;
            this.label8.Text = "Standard ";
            // 
            // cbxGaz
            // 
            this.cbxGaz.AutoSize = true;
            this.cbxGaz.Location = new System.Drawing.Point(140, 342);
            this.cbxGaz.Name = "cbxGaz";
            this.cbxGaz.Size = new System.Drawing.Size(45, 17);
            this.cbxGaz.TabIndex = 18;
            this.cbxGaz.Text = "Gaz";
            this.cbxGaz.UseVisualStyleBackColor = true;
            // 
            // cbxCO
            // 
            this.cbxCO.AutoSize = true;
            this.cbxCO.Location = new System.Drawing.Point(140, 315);
            this.cbxCO.Name = "cbxCO";
            this.cbxCO.Size = new System.Drawing.Size(47, 17);
            this.cbxCO.TabIndex = 17;
            this.cbxCO.Text = "C.O.";
            this.cbxCO.UseVisualStyleBackColor = true;
            // 
            // tbxPowPiwnic
            // 
            this.tbxPowPiwnic._CyfrPrzedPrzecinkiem = 7;
            this.tbxPowPiwnic._KontrolujDlugosc = true;
            this.tbxPowPiwnic._Wymagane = false;
            this.tbxPowPiwnic.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage4")));
            this.tbxPowPiwnic.Location = new System.Drawing.Point(663, 327);
            this.tbxPowPiwnic.Name = "tbxPowPiwnic";
            this.tbxPowPiwnic.Size = new System.Drawing.Size(109, 20);
            this.tbxPowPiwnic.TabIndex = 36;
            this.tbxPowPiwnic.Tag = null;
            this.tbxPowPiwnic.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.tbxPowPiwnic.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            // 
            // dedDataWprowDoEwidST
            // 
            this.dedDataWprowDoEwidST._NazwaPola = "";
            this.dedDataWprowDoEwidST._Wymagane = false;
            this.dedDataWprowDoEwidST.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage5")));
            this.dedDataWprowDoEwidST.ButtonImages.ModalImage = ((System.Drawing.Image)(resources.GetObject("resource.ModalImage")));
            this.dedDataWprowDoEwidST.Calendar.UIStrings.Content = new string[] {
        "&Clear:&Wyczyść",
        "&Today:&Dziś"};
            this.dedDataWprowDoEwidST.CustomFormat = "dd-MM-yyyy";
            this.dedDataWprowDoEwidST.DisplayFormat.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.dedDataWprowDoEwidST.DisplayFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)((((((C1.Win.C1Input.FormatInfoInheritFlags.CustomFormat | C1.Win.C1Input.FormatInfoInheritFlags.CurrencySymbol) 
            | C1.Win.C1Input.FormatInfoInheritFlags.DecimalSeparator) 
            | C1.Win.C1Input.FormatInfoInheritFlags.GroupSeparator) 
            | C1.Win.C1Input.FormatInfoInheritFlags.DateAndTimeFormatInfoSettings) 
            | C1.Win.C1Input.FormatInfoInheritFlags.Alignment)));
            this.dedDataWprowDoEwidST.EditFormat.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.dedDataWprowDoEwidST.EditFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)((((((C1.Win.C1Input.FormatInfoInheritFlags.CustomFormat | C1.Win.C1Input.FormatInfoInheritFlags.CurrencySymbol) 
            | C1.Win.C1Input.FormatInfoInheritFlags.DecimalSeparator) 
            | C1.Win.C1Input.FormatInfoInheritFlags.GroupSeparator) 
            | C1.Win.C1Input.FormatInfoInheritFlags.DateAndTimeFormatInfoSettings) 
            | C1.Win.C1Input.FormatInfoInheritFlags.Alignment)));
            this.dedDataWprowDoEwidST.EmptyAsNull = true;
            this.dedDataWprowDoEwidST.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.dedDataWprowDoEwidST.Location = new System.Drawing.Point(663, 420);
            this.dedDataWprowDoEwidST.Name = "dedDataWprowDoEwidST";
            this.dedDataWprowDoEwidST.Size = new System.Drawing.Size(167, 20);
            this.dedDataWprowDoEwidST.TabIndex = 42;
            this.dedDataWprowDoEwidST.Tag = null;
            // 
            // tbxPowOgolem
            // 
            this.tbxPowOgolem._CyfrPrzedPrzecinkiem = 7;
            this.tbxPowOgolem._KontrolujDlugosc = true;
            this.tbxPowOgolem._Wymagane = false;
            this.tbxPowOgolem.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage6")));
            this.tbxPowOgolem.Location = new System.Drawing.Point(663, 147);
            this.tbxPowOgolem.Name = "tbxPowOgolem";
            this.tbxPowOgolem.Size = new System.Drawing.Size(109, 20);
            this.tbxPowOgolem.TabIndex = 24;
            this.tbxPowOgolem.Tag = null;
            this.tbxPowOgolem.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.tbxPowOgolem.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            // 
            // tbxPowMieszkalna
            // 
            this.tbxPowMieszkalna._CyfrPrzedPrzecinkiem = 7;
            this.tbxPowMieszkalna._KontrolujDlugosc = true;
            this.tbxPowMieszkalna._Wymagane = false;
            this.tbxPowMieszkalna.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage7")));
            this.tbxPowMieszkalna.Location = new System.Drawing.Point(663, 208);
            this.tbxPowMieszkalna.Name = "tbxPowMieszkalna";
            this.tbxPowMieszkalna.Size = new System.Drawing.Size(109, 20);
            this.tbxPowMieszkalna.TabIndex = 28;
            this.tbxPowMieszkalna.Tag = null;
            this.tbxPowMieszkalna.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.tbxPowMieszkalna.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            // 
            // tbxPowUzyt
            // 
            this.tbxPowUzyt._CyfrPrzedPrzecinkiem = 7;
            this.tbxPowUzyt._KontrolujDlugosc = true;
            this.tbxPowUzyt._Wymagane = false;
            this.tbxPowUzyt.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage8")));
            this.tbxPowUzyt.Location = new System.Drawing.Point(663, 177);
            this.tbxPowUzyt.Name = "tbxPowUzyt";
            this.tbxPowUzyt.Size = new System.Drawing.Size(109, 20);
            this.tbxPowUzyt.TabIndex = 26;
            this.tbxPowUzyt.Tag = null;
            this.tbxPowUzyt.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.tbxPowUzyt.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            // 
            // btnAnuluj
            // 
            this.btnAnuluj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAnuluj.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnAnuluj.Location = new System.Drawing.Point(770, 15);
            this.btnAnuluj.Name = "btnAnuluj";
            this.btnAnuluj.Size = new System.Drawing.Size(75, 23);
            this.btnAnuluj.TabIndex = 210;
            this.btnAnuluj.Text = "&Anuluj";
            this.btnAnuluj.UseVisualStyleBackColor = true;
            this.btnAnuluj.Click += new System.EventHandler(this.btnAnuluj_Click);
            // 
            // tbxKodBudynku
            // 
            this.tbxKodBudynku.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.tbxKodBudynku.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tbxKodBudynku.Location = new System.Drawing.Point(119, 40);
            this.tbxKodBudynku.Name = "tbxKodBudynku";
            this.tbxKodBudynku.ReadOnly = true;
            this.tbxKodBudynku.Size = new System.Drawing.Size(94, 22);
            this.tbxKodBudynku.TabIndex = 3;
            this.tbxKodBudynku.TabStop = false;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label4.Location = new System.Drawing.Point(12, 43);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(101, 16);
            this.label4.TabIndex = 19;
            this.label4.Text = "Kod budynku:";
            // 
            // txtUlica
            // 
            this.txtUlica.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.txtUlica.Location = new System.Drawing.Point(234, 12);
            this.txtUlica.Name = "txtUlica";
            this.txtUlica.ReadOnly = true;
            this.txtUlica.Size = new System.Drawing.Size(273, 22);
            this.txtUlica.TabIndex = 2;
            this.txtUlica.TabStop = false;
            // 
            // infraFormExtender1
            // 
            this.infraFormExtender1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.infraFormExtender1.Location = new System.Drawing.Point(3, 15);
            this.infraFormExtender1.Name = "infraFormExtender1";
            this.infraFormExtender1.Size = new System.Drawing.Size(446, 16);
            this.infraFormExtender1.SupressKeyEvents = false;
            this.infraFormExtender1.TabIndex = 2;
            this.infraFormExtender1.TabStop = false;
            // 
            // txtMiasto
            // 
            this.txtMiasto.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.txtMiasto.Location = new System.Drawing.Point(15, 12);
            this.txtMiasto.Name = "txtMiasto";
            this.txtMiasto.ReadOnly = true;
            this.txtMiasto.Size = new System.Drawing.Size(198, 22);
            this.txtMiasto.TabIndex = 1;
            this.txtMiasto.TabStop = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(17, 180);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(69, 13);
            this.label1.TabIndex = 14;
            this.label1.Text = "Kondygnacja";
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(689, 15);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 200;
            this.btnOK.Text = "&O.K.";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // dedDataZdjęciaZEwidST
            // 
            this.dedDataZdjęciaZEwidST._NazwaPola = "";
            this.dedDataZdjęciaZEwidST._Wymagane = false;
            this.dedDataZdjęciaZEwidST.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage9")));
            this.dedDataZdjęciaZEwidST.ButtonImages.ModalImage = ((System.Drawing.Image)(resources.GetObject("resource.ModalImage1")));
            this.dedDataZdjęciaZEwidST.Calendar.UIStrings.Content = new string[] {
        "&Clear:&Wyczyść",
        "&Today:&Dziś"};
            this.dedDataZdjęciaZEwidST.CustomFormat = "dd-MM-yyyy";
            this.dedDataZdjęciaZEwidST.DisplayFormat.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.dedDataZdjęciaZEwidST.DisplayFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)((((((C1.Win.C1Input.FormatInfoInheritFlags.CustomFormat | C1.Win.C1Input.FormatInfoInheritFlags.CurrencySymbol) 
            | C1.Win.C1Input.FormatInfoInheritFlags.DecimalSeparator) 
            | C1.Win.C1Input.FormatInfoInheritFlags.GroupSeparator) 
            | C1.Win.C1Input.FormatInfoInheritFlags.DateAndTimeFormatInfoSettings) 
            | C1.Win.C1Input.FormatInfoInheritFlags.Alignment)));
            this.dedDataZdjęciaZEwidST.EditFormat.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.dedDataZdjęciaZEwidST.EditFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)((((((C1.Win.C1Input.FormatInfoInheritFlags.CustomFormat | C1.Win.C1Input.FormatInfoInheritFlags.CurrencySymbol) 
            | C1.Win.C1Input.FormatInfoInheritFlags.DecimalSeparator) 
            | C1.Win.C1Input.FormatInfoInheritFlags.GroupSeparator) 
            | C1.Win.C1Input.FormatInfoInheritFlags.DateAndTimeFormatInfoSettings) 
            | C1.Win.C1Input.FormatInfoInheritFlags.Alignment)));
            this.dedDataZdjęciaZEwidST.EmptyAsNull = true;
            this.dedDataZdjęciaZEwidST.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.dedDataZdjęciaZEwidST.Location = new System.Drawing.Point(663, 446);
            this.dedDataZdjęciaZEwidST.Name = "dedDataZdjęciaZEwidST";
            this.dedDataZdjęciaZEwidST.Size = new System.Drawing.Size(167, 20);
            this.dedDataZdjęciaZEwidST.TabIndex = 44;
            this.dedDataZdjęciaZEwidST.Tag = null;
            // 
            // tbxIloscPomDodat
            // 
            this.tbxIloscPomDodat._CyfrPoPrzecinku = 0;
            this.tbxIloscPomDodat._CyfrPrzedPrzecinkiem = 3;
            this.tbxIloscPomDodat._KontrolujDlugosc = true;
            this.tbxIloscPomDodat._Wymagane = false;
            this.tbxIloscPomDodat.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage10")));
            this.tbxIloscPomDodat.DataType = typeof(short);
            this.tbxIloscPomDodat.Location = new System.Drawing.Point(663, 118);
            this.tbxIloscPomDodat.Name = "tbxIloscPomDodat";
            this.tbxIloscPomDodat.NumericInputKeys = ((C1.Win.C1Input.NumericInputKeyFlags)(((C1.Win.C1Input.NumericInputKeyFlags.MinusSign | C1.Win.C1Input.NumericInputKeyFlags.PercentSign) 
            | C1.Win.C1Input.NumericInputKeyFlags.Char)));
            this.tbxIloscPomDodat.Size = new System.Drawing.Size(109, 20);
            this.tbxIloscPomDodat.TabIndex = 22;
            this.tbxIloscPomDodat.Tag = null;
            this.tbxIloscPomDodat.Value = ((short)(0));
            this.tbxIloscPomDodat.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            // 
            // tbxIloscIzb
            // 
            this.tbxIloscIzb._CyfrPoPrzecinku = 0;
            this.tbxIloscIzb._CyfrPrzedPrzecinkiem = 3;
            this.tbxIloscIzb._KontrolujDlugosc = true;
            this.tbxIloscIzb._PozwalajNaWartoscZerowa = false;
            this.tbxIloscIzb._Wymagane = false;
            this.tbxIloscIzb.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage11")));
            this.tbxIloscIzb.DataType = typeof(short);
            this.tbxIloscIzb.Location = new System.Drawing.Point(663, 92);
            this.tbxIloscIzb.Name = "tbxIloscIzb";
            this.tbxIloscIzb.NumericInputKeys = ((C1.Win.C1Input.NumericInputKeyFlags)(((C1.Win.C1Input.NumericInputKeyFlags.MinusSign | C1.Win.C1Input.NumericInputKeyFlags.PercentSign) 
            | C1.Win.C1Input.NumericInputKeyFlags.Char)));
            this.tbxIloscIzb.Size = new System.Drawing.Size(109, 20);
            this.tbxIloscIzb.TabIndex = 20;
            this.tbxIloscIzb.Tag = null;
            this.tbxIloscIzb.Value = ((short)(0));
            this.tbxIloscIzb.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            // 
            // tbxPowKomorek
            // 
            this.tbxPowKomorek._CyfrPrzedPrzecinkiem = 7;
            this.tbxPowKomorek._KontrolujDlugosc = true;
            this.tbxPowKomorek._Wymagane = false;
            this.tbxPowKomorek.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage12")));
            this.tbxPowKomorek.Location = new System.Drawing.Point(663, 297);
            this.tbxPowKomorek.Name = "tbxPowKomorek";
            this.tbxPowKomorek.Size = new System.Drawing.Size(109, 20);
            this.tbxPowKomorek.TabIndex = 34;
            this.tbxPowKomorek.Tag = null;
            this.tbxPowKomorek.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.tbxPowKomorek.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(17, 121);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(120, 13);
            this.label3.TabIndex = 57;
            this.label3.Text = "Data obowiązywania od";
            // 
            // dedDataObowOd
            // 
            this.dedDataObowOd._NazwaPola = "Data obowiązywania od";
            this.dedDataObowOd._Wymagane = true;
            this.dedDataObowOd.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage13")));
            this.dedDataObowOd.ButtonImages.ModalImage = ((System.Drawing.Image)(resources.GetObject("resource.ModalImage2")));
            this.dedDataObowOd.Calendar.UIStrings.Content = new string[] {
        "&Clear:&Wyczyść",
        "&Today:&Dziś"};
            this.dedDataObowOd.CustomFormat = "dd-MM-yyyy";
            this.dedDataObowOd.DisplayFormat.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.dedDataObowOd.DisplayFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)((((((C1.Win.C1Input.FormatInfoInheritFlags.CustomFormat | C1.Win.C1Input.FormatInfoInheritFlags.CurrencySymbol) 
            | C1.Win.C1Input.FormatInfoInheritFlags.DecimalSeparator) 
            | C1.Win.C1Input.FormatInfoInheritFlags.GroupSeparator) 
            | C1.Win.C1Input.FormatInfoInheritFlags.DateAndTimeFormatInfoSettings) 
            | C1.Win.C1Input.FormatInfoInheritFlags.Alignment)));
            this.dedDataObowOd.EditFormat.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.dedDataObowOd.EditFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)((((((C1.Win.C1Input.FormatInfoInheritFlags.CustomFormat | C1.Win.C1Input.FormatInfoInheritFlags.CurrencySymbol) 
            | C1.Win.C1Input.FormatInfoInheritFlags.DecimalSeparator) 
            | C1.Win.C1Input.FormatInfoInheritFlags.GroupSeparator) 
            | C1.Win.C1Input.FormatInfoInheritFlags.DateAndTimeFormatInfoSettings) 
            | C1.Win.C1Input.FormatInfoInheritFlags.Alignment)));
            this.dedDataObowOd.EmptyAsNull = true;
            this.dedDataObowOd.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.dedDataObowOd.Location = new System.Drawing.Point(140, 118);
            this.dedDataObowOd.Name = "dedDataObowOd";
            this.dedDataObowOd.Size = new System.Drawing.Size(146, 20);
            this.dedDataObowOd.TabIndex = 7;
            this.dedDataObowOd.Tag = null;
            this.dedDataObowOd.Value = new System.DateTime(((long)(0)));
            // 
            // cbxRodzajWpisu
            // 
            this.cbxRodzajWpisu.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxRodzajWpisu.FormattingEnabled = true;
            this.cbxRodzajWpisu.Location = new System.Drawing.Point(140, 91);
            this.cbxRodzajWpisu.Name = "cbxRodzajWpisu";
            this.cbxRodzajWpisu.Size = new System.Drawing.Size(309, 21);
            this.cbxRodzajWpisu.TabIndex = 6;
            // 
            // tbxOpisLokalu
            // 
            this.tbxOpisLokalu.Location = new System.Drawing.Point(140, 477);
            this.tbxOpisLokalu.Multiline = true;
            this.tbxOpisLokalu.Name = "tbxOpisLokalu";
            this.tbxOpisLokalu.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.tbxOpisLokalu.Size = new System.Drawing.Size(632, 114);
            this.tbxOpisLokalu.TabIndex = 72;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(17, 480);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(59, 13);
            this.label2.TabIndex = 53;
            this.label2.Text = "Opis lokalu";
            // 
            // cbxZimnaWoda
            // 
            this.cbxZimnaWoda.AutoSize = true;
            this.cbxZimnaWoda.Location = new System.Drawing.Point(140, 234);
            this.cbxZimnaWoda.Name = "cbxZimnaWoda";
            this.cbxZimnaWoda.Size = new System.Drawing.Size(84, 17);
            this.cbxZimnaWoda.TabIndex = 14;
            this.cbxZimnaWoda.Text = "Zimna woda";
            this.cbxZimnaWoda.UseVisualStyleBackColor = true;
            // 
            // cbxElektrycznosc
            // 
            this.cbxElektrycznosc.AutoSize = true;
            this.cbxElektrycznosc.Location = new System.Drawing.Point(140, 207);
            this.cbxElektrycznosc.Name = "cbxElektrycznosc";
            this.cbxElektrycznosc.Size = new System.Drawing.Size(92, 17);
            this.cbxElektrycznosc.TabIndex = 13;
            this.cbxElektrycznosc.Text = "Elektryczność";
            this.cbxElektrycznosc.UseVisualStyleBackColor = true;
            // 
            // cbxTypZasobu
            // 
            this.cbxTypZasobu.DisplayMember = "KodBudynku";
            this.cbxTypZasobu.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxTypZasobu.FormattingEnabled = true;
            this.cbxTypZasobu.Location = new System.Drawing.Point(140, 146);
            this.cbxTypZasobu.Name = "cbxTypZasobu";
            this.cbxTypZasobu.Size = new System.Drawing.Size(309, 21);
            this.cbxTypZasobu.TabIndex = 9;
            this.cbxTypZasobu.ValueMember = "KodBudynku";
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(17, 149);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(62, 13);
            this.label27.TabIndex = 49;
            this.label27.Text = "Typ zasobu";
            // 
            // tbxKondygnacja
            // 
            this.tbxKondygnacja._CyfrPoPrzecinku = 0;
            this.tbxKondygnacja._CyfrPrzedPrzecinkiem = 3;
            this.tbxKondygnacja._KontrolujDlugosc = true;
            this.tbxKondygnacja.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage14")));
            this.tbxKondygnacja.DataType = typeof(short);
            this.tbxKondygnacja.Location = new System.Drawing.Point(140, 177);
            this.tbxKondygnacja.Name = "tbxKondygnacja";
            this.tbxKondygnacja.NumericInputKeys = ((C1.Win.C1Input.NumericInputKeyFlags)(((C1.Win.C1Input.NumericInputKeyFlags.MinusSign | C1.Win.C1Input.NumericInputKeyFlags.PercentSign) 
            | C1.Win.C1Input.NumericInputKeyFlags.Char)));
            this.tbxKondygnacja.Size = new System.Drawing.Size(57, 20);
            this.tbxKondygnacja.TabIndex = 11;
            this.tbxKondygnacja.Tag = null;
            this.tbxKondygnacja.Value = ((short)(0));
            this.tbxKondygnacja.VisibleButtons = ((C1.Win.C1Input.DropDownControlButtonFlags)(C1.Win.C1Input.DropDownControlButtonFlags.DropDown));
            // 
            // panel2
            // 
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.tbxNrLokalu);
            this.panel2.Controls.Add(this.cbxNrDomu);
            this.panel2.Controls.Add(this.label26);
            this.panel2.Controls.Add(this.label25);
            this.panel2.Controls.Add(this.tbxKodBudynku);
            this.panel2.Controls.Add(this.label4);
            this.panel2.Controls.Add(this.txtUlica);
            this.panel2.Controls.Add(this.txtMiasto);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(856, 72);
            this.panel2.TabIndex = 0;
            // 
            // tbxNrLokalu
            // 
            this.tbxNrLokalu.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.tbxNrLokalu.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tbxNrLokalu.Location = new System.Drawing.Point(514, 40);
            this.tbxNrLokalu.Name = "tbxNrLokalu";
            this.tbxNrLokalu.Size = new System.Drawing.Size(94, 22);
            this.tbxNrLokalu.TabIndex = 5;
            // 
            // cbxNrDomu
            // 
            this.cbxNrDomu.DisplayMember = "KodBudynku";
            this.cbxNrDomu.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxNrDomu.FormattingEnabled = true;
            this.cbxNrDomu.Location = new System.Drawing.Point(308, 42);
            this.cbxNrDomu.Name = "cbxNrDomu";
            this.cbxNrDomu.Size = new System.Drawing.Size(93, 21);
            this.cbxNrDomu.TabIndex = 4;
            this.cbxNrDomu.ValueMember = "KodBudynku";
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label26.Location = new System.Drawing.Point(434, 43);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(74, 16);
            this.label26.TabIndex = 22;
            this.label26.Text = "Nr lokalu:";
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label25.Location = new System.Drawing.Point(232, 43);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(70, 16);
            this.label25.TabIndex = 21;
            this.label25.Text = "Nr domu:";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(128)))));
            this.panel1.Controls.Add(this.btnOK);
            this.panel1.Controls.Add(this.infraFormExtender1);
            this.panel1.Controls.Add(this.btnAnuluj);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 606);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(856, 50);
            this.panel1.TabIndex = 100;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(498, 423);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(144, 13);
            this.label11.TabIndex = 5;
            this.label11.Text = "Data wprowadz. do ewid. ST";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(498, 180);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(79, 13);
            this.label13.TabIndex = 9;
            this.label13.Text = "Pow. użytkowa";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(498, 211);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(86, 13);
            this.label14.TabIndex = 22;
            this.label14.Text = "Pow. mieszkalna";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(498, 330);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(64, 13);
            this.label15.TabIndex = 24;
            this.label15.Text = "Pow. piwnic";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(498, 271);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(65, 13);
            this.label16.TabIndex = 26;
            this.label16.Text = "Pow. garaży";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(498, 359);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(87, 13);
            this.label17.TabIndex = 28;
            this.label17.Text = "Pow. dodatkowa";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(498, 241);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(79, 13);
            this.label19.TabIndex = 32;
            this.label19.Text = "Pow. grzewcza";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(498, 388);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(65, 13);
            this.label20.TabIndex = 34;
            this.label20.Text = "Pow. reklam";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(498, 150);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(70, 13);
            this.label21.TabIndex = 36;
            this.label21.Text = "Pow. ogółem";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(498, 304);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(75, 13);
            this.label22.TabIndex = 38;
            this.label22.Text = "Pow. komórek";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(498, 121);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(88, 13);
            this.label24.TabIndex = 42;
            this.label24.Text = "Ilość pom. dodat.";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(498, 95);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(45, 13);
            this.label23.TabIndex = 44;
            this.label23.Text = "Ilość izb";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(498, 449);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(119, 13);
            this.label5.TabIndex = 47;
            this.label5.Text = "Data zdjęcia z ewid. ST";
            // 
            // tbxStandard
            // 
            this.tbxStandard._CyfrPrzedPrzecinkiem = 3;
            this.tbxStandard._KontrolujDlugosc = true;
            this.tbxStandard._Wymagane = false;
            this.tbxStandard.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage15")));
            this.tbxStandard.Location = new System.Drawing.Point(140, 365);
            this.tbxStandard.Name = "tbxStandard";
            this.tbxStandard.Size = new System.Drawing.Size(92, 20);
            this.tbxStandard.TabIndex = 19;
            this.tbxStandard.Tag = null;
            this.tbxStandard.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.tbxStandard.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            // 
            // FrmCZLokaleDM
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnAnuluj;
            this.ClientSize = new System.Drawing.Size(856, 656);
            this.Controls.Add(this.tbxStandard);
            this.Controls.Add(this.tbxIloscPomDodat);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label23);
            this.Controls.Add(this.tbxIloscIzb);
            this.Controls.Add(this.dedDataZdjęciaZEwidST);
            this.Controls.Add(this.label24);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.tbxPowKomorek);
            this.Controls.Add(this.tbxOpisLokalu);
            this.Controls.Add(this.label22);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.tbxPowOgolem);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label21);
            this.Controls.Add(this.tbxPowReklam);
            this.Controls.Add(this.cbxZimnaWoda);
            this.Controls.Add(this.label20);
            this.Controls.Add(this.dedDataObowOd);
            this.Controls.Add(this.tbxPowGrzewcza);
            this.Controls.Add(this.cbxElektrycznosc);
            this.Controls.Add(this.label19);
            this.Controls.Add(this.cbxRodzajWpisu);
            this.Controls.Add(this.tbxPowDodatkowa);
            this.Controls.Add(this.cbxTypZasobu);
            this.Controls.Add(this.label17);
            this.Controls.Add(this.label27);
            this.Controls.Add(this.tbxPowGarazy);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.cbxCieplaWoda);
            this.Controls.Add(this.tbxPowPiwnic);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.cbxKanalizacja);
            this.Controls.Add(this.tbxPowMieszkalna);
            this.Controls.Add(this.cbxGaz);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.tbxPowUzyt);
            this.Controls.Add(this.cbxCO);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.tbxKondygnacja);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.dedDataWprowDoEwidST);
            this.Controls.Add(this.label11);
            this.Name = "FrmCZLokaleDM";
            this.ShowIcon = false;
            this.Text = "Lokale";
            this.Shown += new System.EventHandler(this.FrmCZLokaleDM_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.tbxPowReklam)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxPowGrzewcza)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxPowDodatkowa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxPowGarazy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxPowPiwnic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dedDataWprowDoEwidST)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxPowOgolem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxPowMieszkalna)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxPowUzyt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dedDataZdjęciaZEwidST)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxIloscPomDodat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxIloscIzb)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxPowKomorek)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dedDataObowOd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxKondygnacja)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tbxStandard)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }

}
