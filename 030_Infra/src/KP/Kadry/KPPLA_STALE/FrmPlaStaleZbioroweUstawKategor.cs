/*
 * Lets the user pick a contract group, a fixed pay component, a value date and a category, then
 * runs a bulk controller operation that writes that category onto fixed-component records.
 * UstawFormeDlaSkladnika rebuilds ds.KPLimityWybor, which feeds cmbKategoria through bdsKategoria.
 * It runs on load, after a component search, on leaving the component field and on date change.
 * btnOK_Click validates and asks for confirmation, reads the chosen limit row, and runs
 * CntrlKPPla.ZmienZbiorowoWartosciStaleWpiszKategorie inside a progress dialog, then reports
 * cancel, error or the count of changed records.
 */
using Infra.KP.Kadry.KPPLA;
using Infra.GarmeTor.XKP;
using Infra.GarmeTor.XKP.StrukturyDanychKP;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing.Drawing2D;
using Infra.Bezpieczenstwo;
using System.Windows.Forms;
using Infra.GarmeTor;
using Infra.Formy;
using Infra.Standardy;

namespace Infra.KP.Kadry.KPPLA_STALE
{
    public partial class FrmPlaStaleZbioroweUstawKategor : Form
    {
        #region Zmienne lokalne
        /// <summary>
        /// Controller used for the category check, for loading monthly or yearly limits and for the
        /// bulk write itself.
        /// </summary>
        private CntrlKPPla cntrl;
        /// <summary>
        /// Permissions passed to the pay-component lookup dialog.
        /// </summary>
        private Uprawnienia upr;
        #endregion

        #region costruktor

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="upr">Uprawnienia</param>
        /// <param name="cntrl">Kontroler kadr-płace</param>
        public FrmPlaStaleZbioroweUstawKategor(Uprawnienia upr,CntrlKPPla cntrl)
        {
            InitializeComponent();

            this.upr = upr;
            this.cntrl = cntrl;

            // Items are raw enum values: cmbGrupaUmow_Format renders them through DajOpis and
            // btnOK_Click casts SelectedItem back to TypUmowyOPraceEnum, so only values of that
            // enum may be added here.
            cmbGrupaUmow.Items.AddRange(
                new object[] { 
                    TypUmowyOPraceEnum.Podstawowa,
                    TypUmowyOPraceEnum.Dodatkowa});

            infraFormExtender1.ExtendForm();
        }
        
        /// <summary>
        /// Metoda wypełnia potrzebnymi dabnymi dataset tak
        /// żeby istniał wybór dostępnych kategorii dla danego składnika i daty  
        /// </summary>
        private void UstawFormeDlaSkladnika()
        {
            // Null when no component is entered or the value is not an XSlSkPl.
            XSlSkPl sk = pskSkladnik.Wartosc as XSlSkPl;
            cmbKategoria._ClearErrors();
            // Without both a component and a date nothing can be loaded, so the warning is hidden
            // and the combo keeps its previous list and enabled state.
            if (sk == null || ideDataWartosci.ValueIsDbNull)
            {
                lblBrakKategorii.Visible = false;
                return;
            }
            
            // A table number of zero or less means the component has no limit table; the else
            // branch then disables the combo as "no category".
            if (sk.nrTablicyKP > 0)
            {
                if (!cntrl.CzyTabelaSkladnikaMaKategorie(sk.nrTablicyKP))
                {
                    cmbKategoria.Enabled = false;
                    // Clearing the selection makes btnOK_Click skip the combo and send an empty
                    // category.
                    cmbKategoria.SelectedIndex = -1;
                    lblBrakKategorii.Visible = true;
                    return;
                }

                lblBrakKategorii.Visible = false;
                cmbKategoria.Enabled = true;

                // Table 1, or a cycle of 'R' in either case, reads yearly limits; anything else
                // reads monthly ones. For example table 3 with cycle 'm' goes monthly, while table
                // 1 goes yearly whatever its cycle.
                if (sk.nrTablicyKP != 1 && Char.ToUpper(sk.cykl) != 'R')
                {
                    // Both source and target tables are cleared before loading so rows of a
                    // previously chosen component or date do not pile up in the choice list.
                    ds.KPLimityMc.Clear();
                    cntrl.DajKPLimityMcDlaTabeliIDaty(sk.nrTablicyKP, ideDataWartosci.Value, ds);
                    ds.KPLimityWybor.Clear();
                    foreach (DSPlaStale.KPLimityMcRow row in ds.KPLimityMc)
                    {
                        // Monthly MinMc/MaxMc are copied into the common KPLimityWybor shape, so
                        // the combo and btnOK_Click read one table whichever branch ran.
                        ds.KPLimityWybor.AddKPLimityWyborRow(row.NrTablicyKP, row.DataZmiany, row.Lp, row.CzyPrzedzial, row.Kateg, row.Stopa, row.MinMc, row.MaxMc, row.Oper, row.DataCzas);
                    }
                }
                else
                {
                    ds.KPLimityRok.Clear();
                    cntrl.DajKPLimityRokDlaTabeliIDaty(sk.nrTablicyKP, ideDataWartosci.Value, ds);
                    ds.KPLimityWybor.Clear();
                    foreach (DSPlaStale.KPLimityRokRow row in ds.KPLimityRok)
                    {
                        ds.KPLimityWybor.AddKPLimityWyborRow(row.NrTablicyKP, row.DataZmiany, row.Lp, row.CzyPrzedzial, row.Kateg, row.Stopa, row.MinRok, row.MaxRok, row.Oper, row.DataCzas);
                    }
                }
            }
            else
            {
                cmbKategoria.Enabled = false;
                cmbKategoria.SelectedIndex = -1;
                lblBrakKategorii.Visible = true;
                return;
            }

        }

        #endregion

        #region Zdarzenia formy,controli

        private void FrmPlaStaleZbioroweUstawKategor_Load(object sender, EventArgs e)
        {
            // Index 0 is Podstawowa, the first item added in the constructor.
            cmbGrupaUmow.SelectedIndex = 0;
            ideDataWartosci.Value = DateTime.Now.Date;
            UstawFormeDlaSkladnika();
        }

        private void cmbGrupaUmow_Format(object sender, System.Windows.Forms.ListControlConvertEventArgs e)
        {
            TypUmowyOPraceEnum enumRodzUmowy = (TypUmowyOPraceEnum)e.ListItem;
            e.Value = enumRodzUmowy.DajOpis();
        }

        /// <summary>
        /// Wyszukanie składnika płacowego
        /// </summary>
        private void pskSkladnik_OnSzukajClick(object sender, EventArgs args)
        { 
            XSlSkPl sk = pskSkladnik.Wartosc as XSlSkPl;
            XSlSkPl wynikSkladnika;
            // The current component is passed as the starting point, and the search is limited to
            // type "S","S".
            wynikSkladnika = CtrlXSlSkPl.DajUchwyt(upr).WywolanieSlSkPlPomocZPelnaObsluga(CntrlXOkresy.okresFirmy.okresO,
                new TypSkladnikaPlacy("S", "S"), sk, this);

            if (wynikSkladnika != null)
            {
                pskSkladnik.Text = wynikSkladnika.kodSkl;
                UstawFormeDlaSkladnika();
            }
        }

        private void pskSkladnik__CustomValidation(object sender, CustomValidationEventArgs e)
        {
            // Only a known code is checked; an unknown code raises no error here.
            XSlSkPl sk = XSlSkPl.DajObiekt(this.pskSkladnik.Text);
            if (sk != null)
            {
                // The dictionary kind must be 'S' and the component type "S", matching the two
                // messages shown to the user.
                if (Char.ToUpper(sk.sySlowSkPl) != 'S')
                {
                    e.CriticalError = true;
                    e.ErrorMessage = "Dopuszczalne są tylko składniki płacowe";
                }
                else
                    if (sk.typSkPl.ToUpper() != "S")
                    {
                        e.CriticalError = true;
                        e.ErrorMessage = "Typ składnika musi być: S -  Stałe";
                    }
            }
        }

        private void pskSkladnik_Leave(object sender, EventArgs e)
        {
            UstawFormeDlaSkladnika();
        }

        private void ideDataWartosci_ValueChanged(object sender, EventArgs e)
        {
            UstawFormeDlaSkladnika();
        }

        #endregion

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Stops before the confirmation if any control on the form fails validation.
            if (!InfraFormExtender.Validate(this))
                return;

            TypUmowyOPraceEnum typUmowyOPrace = (TypUmowyOPraceEnum)cmbGrupaUmow.SelectedItem;
            string komunikat = "Wykonanie akcji zmodyfikuje kategorię dla wybranego składnika (" + pskSkladnik.Text + ") dla umów " +
                (typUmowyOPrace == TypUmowyOPraceEnum.Podstawowa ? "podstawowych" : "dodatkowy") +
                " ważnych w dniu " + ideDataWartosci.Value.Date.ToShortDateString() + "." + Environment.NewLine +
                    "Kategoria zostanie wypisana tylko dla zapisów nie posiadających kategorii." + Environment.NewLine +
                    Environment.NewLine + "Czy chcesz kontynuować?";

            if (MessageBox.Show(komunikat, "Zmiana wartości stałej",
                MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                return;


            // Defaults sent when no category is chosen: an empty string, XKPConst.DataMinimalna
            // and zero.
            string kategoria = String.Empty;
            DateTime dataZmianyKategorii = XKPConst.DataMinimalna;
            decimal wartoscZDatyZmianyKategorii = 0;
                        
            if (cmbKategoria.Enabled == true && cmbKategoria.SelectedIndex >= 0)
            {
                // bdsKategoria.Current is the combo's selected row because both share the same
                // binding source; Min holds MinMc or MinRok depending on which branch filled the
                // list.
                DSPlaStale.KPLimityWyborRow wiersz = (DSPlaStale.KPLimityWyborRow)((DataRowView)bdsKategoria.Current).Row;
                kategoria = wiersz.Kateg;
                dataZmianyKategorii = wiersz.DataZmiany;
                wartoscZDatyZmianyKategorii = wiersz.Min;
            }

            // Values are copied into locals so the delegate captures them instead of reading the
            // controls while the operation runs.
            string skladnik = pskSkladnik.Text;

            DateTime dataWartosci = ideDataWartosci.Value;

            RaportPostepuDialog r = new RaportPostepuDialog();
            r.InformacjaFormat = "Wpisywanie kategorii składników stałych";
            r.Text = "Wpisywanie kateogirii (wykonano kroków: {1} z {2})";
            r.Logika = delegate(Standardy.IRaportPostepu reporter)
            {
                return cntrl.ZmienZbiorowoWartosciStaleWpiszKategorie(typUmowyOPrace, skladnik,
                    dataWartosci, kategoria, dataZmianyKategorii, wartoscZDatyZmianyKategorii, reporter);
            };

            r.ShowDialog(this);

            // Cancel means the user stopped the run; the message states that no changes were
            // saved.
            if (r.DialogResult == DialogResult.Cancel)
            {
                MessageBox.Show("Operacja anulowana, zmiany nie zostały wprowadzone.",
                    "Akcja zbiorowa", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;

            }
            // Abort signals a failure inside the logic, whose exception is shown from r.Blad.
            if (r.DialogResult == DialogResult.Abort)
            {
                OknaDialogowe.ErrorSzablon("Wystąpił bład podczas wpisywania kategorii.", "Akcja zbiorowa", r.Blad);
                return;
            }

            // Wynik carries the controller's return value, shown as the number of changed records.
            int ile = (int)r.Wynik;
            MessageBox.Show("Operacja wykonana poprawnie. Zmieniono: " + ile.ToString() + " zapisów.",
                "Akcja zbiorowa", MessageBoxButtons.OK, MessageBoxIcon.Information);

        }
    }
}
