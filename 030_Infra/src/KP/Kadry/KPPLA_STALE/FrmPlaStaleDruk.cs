/*
 * Collects a contract group, a fixed pay component code, a date, a category and a value, and
 * exposes them through read-only properties after the dialog closes. Load fills in the plant and
 * today's date, then calls UstawFormeDlaSkladnika. That method is called again whenever the
 * component field is left or a component is picked by search. It loads monthly or yearly limit
 * rows through cntrl into ds and copies them into KPLimityWybor, which feeds the category combo
 * through bdsKategoria. Category text changes run UstawFormeDlaKategorii, which fills the value
 * from the selected row. The header in nag decides whether that value comes from Stopa or Min.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Infra.KP;
using Infra.Formy;
using Infra.GarmeTor.XKP.StrukturyDanychKP;
using Infra.KP.Kadry.KPPLA;
using Infra.GarmeTor;
using Infra.GarmeTor.XKPSlowniki;

namespace Infra.KP.Kadry.KPPLA_STALE
{
    public partial class FrmPlaStaleDruk : Form
    {

        /// <summary>
        /// Becomes true in Load, so that text set into the component field before the form is shown
        /// does not pull focus in pskSkladnik_OnTextChange.
        /// </summary>
        bool formaZaladowana = false;
        /// <summary>
        /// Supplies the limit rows and the permissions (Upr) passed to both search dialogs.
        /// </summary>
        CntrlKPPla cntrl;
        /// <summary>
        /// czy wczytywac zaklad responsible za formularz, czy bazowac na wartoœciach w ds. 
        /// Ta opcja moze wystwapic, gdy zarowno w ds jak i CntrlKPPla  wszystko potrzebne do obslugi formularza znajduje sie w ds.
        /// </summary>
        bool wczytywanieZakladu = false;
        /// <summary>
        /// Read in Load, where it enables or disables the plant picker.
        /// </summary>
        public bool WczytujZaklad { set { wczytywanieZakladu = value; } }
        /// <summary>
        /// Must be set before the form loads, because Load reads zaklad.syZak and the plant search
        /// reads zaklad.okresO.Value.
        /// </summary>
        public XZaklady Zaklad { get { return zaklad; } set { zaklad = value; } }
        XZaklady zaklad;

        /// <summary>
        /// Header of the limit table for the current component, set in UstawFormeDlaSkladnika. Its
        /// czyProgresja flag picks Stopa over Min as the value. It is null when the table has no
        /// categories.
        /// </summary>
        KPLimityNaglowki nag = null;

        public FrmPlaStaleDruk(CntrlKPPla cnt)
        {
            cntrl = cnt;
            InitializeComponent();

            /*
             * Wyglad formularza
             */
            cmbGrupaUmow.Items.AddRange(new object[] { TypUmowyOPraceEnum.EtatForm, TypUmowyOPraceEnum.UmowaForm });
            infraFormExtender.ExtendForm();
        }

        /// <summary>
        /// Falls back to EtatForm when the combo has no selection.
        /// </summary>
        public TypUmowyOPraceEnum GrupaUmow
        {
            get
            {
                if (cmbGrupaUmow.SelectedItem != null)
                {
                    return (TypUmowyOPraceEnum)cmbGrupaUmow.SelectedItem;
                }
                else
                {
                    return TypUmowyOPraceEnum.EtatForm;
                }
            }
            set
            {
                cmbGrupaUmow.SelectedItem = value;
            }
        }

        /// <summary>
        /// Returns null for blank text or for a code that XSlSkPl.CzyIstnieje rejects. The setter
        /// only writes the text; dependent fields are refreshed on Load or on Leave.
        /// </summary>
        public string WybranySkladnik
        {
            get
            {
                if (string.IsNullOrWhiteSpace(pskSkladnik.Text))
                    return null;
                if (!XSlSkPl.CzyIstnieje(pskSkladnik.Text))
                    return null;
                return pskSkladnik.Text;
            }

            set
            {
                pskSkladnik.Text = value;
            }
        }

        public DateTime DataWartosci
        {
            get
            {
                return dtUstaleniaWartosci.Value;
            }
        }

        /// <summary>
        /// SelectedValue comes from the Kateg column (the combo's ValueMember). The result is ""
        /// when nothing is selected, which is also the case for components without a table.
        /// </summary>
        public string Kategoria
        {
            get
            {
                if (cmbKategoria.SelectedIndex >= 0)
                    return ((object)cmbKategoria.SelectedValue).ToString();

                return "";
            }
        }

        /// <summary>
        /// A DB-null field yields 0.00 rather than null. Otherwise the value is formatted to text
        /// and parsed back with the current culture.
        /// </summary>
        public decimal Wartosc
        {
            get
            {
                if (txtWartosc.ValueIsDbNull)
                    return 0.00M;

                return decimal.Parse(txtWartosc.Value.ToString());
            }
        }

        public DSPlaStale Ds { get { return ds; } }

        /// <summary>
        /// Date and value defaults are set before UstawFormeDlaSkladnika, which then clears and
        /// recomputes the value from any component already entered.
        /// </summary>
        private void FrmPlaStaleDruk_Load(object sender, EventArgs e)
        {
            formaZaladowana = true;
            pskZaklady.Enabled = wczytywanieZakladu;
            pskZaklady.Text = zaklad.syZak;
            dtUstaleniaWartosci.Value = DateTime.Now.Date;
            txtWartosc.Value = 0.00M;

            UstawFormeDlaSkladnika();


        }

        /// <summary>
        /// Clears category and value, then picks one case. With no component or no date, both
        /// fields are disabled. A component with nrTablicyKP &lt;= 0 gets free value entry. A table
        /// with categories loads its limits into the combo. A table without categories gets a
        /// disabled value prefilled from the first limit row.
        /// </summary>
        void UstawFormeDlaSkladnika()
        {
            XSlSkPl xSkPl = pskSkladnik.Wartosc as GarmeTor.XSlSkPl;

            cmbKategoria._ClearErrors();
            cmbKategoria.Text = "";
            txtWartosc._ClearErrors();
            txtWartosc.Value = null;
            

            if (xSkPl != null && !dtUstaleniaWartosci.ValueIsDbNull)
            {
                if (xSkPl.nrTablicyKP > 0)
                {
                    bool czyMaCategor = cntrl.CzyTabelaSkladnikaMaKategorie(xSkPl.nrTablicyKP);
                    nag = GarmeTor.XKPSlowniki.KPLimityNaglowki.DajObiekt(xSkPl.nrTablicyKP);
                    if (czyMaCategor)
                    {
                        cmbKategoria.Enabled = true;
                        // Monthly limits are used only for tables above 1 whose cycle is not R.
                        // For example, table 1 always reads yearly limits, and table 3 with cycle
                        // 'r' also reads yearly limits, because of the ToUpper.
                        if (xSkPl.nrTablicyKP > 1 && Char.ToUpper(xSkPl.cykl) != 'R')
                        {
                            ds.KPLimityMc.Clear();
                            cntrl.DajKPLimityMcDlaTabeliIDaty(xSkPl.nrTablicyKP, dtUstaleniaWartosci.Value, ds);
                            ds.KPLimityWybor.Clear();
                            // Column visibility depends only on nag but is set once per row, so an
                            // empty result leaves it unchanged.
                            foreach (DSPlaStale.KPLimityMcRow wiersz in ds.KPLimityMc)
                            {
                                if (nag.czyProgresja.Value)
                                {
                                    cmbKategoria.Splits[0].DisplayColumns["Kateg"].Visible = false;
                                    cmbKategoria.Splits[0].DisplayColumns["Stopa"].Visible = true;
                                }
                                else
                                {
                                    cmbKategoria.Splits[0].DisplayColumns["Kateg"].Visible = true;
                                    cmbKategoria.Splits[0].DisplayColumns["Stopa"].Visible = false;
                                }


                                // Monthly bounds are copied into the shared KPLimityWybor table,
                                // so the combo and the range check read one table for both cycles.
                                ds.KPLimityWybor.AddKPLimityWyborRow(wiersz.NrTablicyKP, wiersz.DataZmiany, wiersz.Lp, wiersz.CzyPrzedzial, wiersz.Kateg,
                                    wiersz.Stopa, wiersz.MinMc, wiersz.MaxMc, wiersz.Oper, wiersz.DataCzas);
                            }

                            // Runs after the refill so the value follows whatever the combo now
                            // selects; with no selection it disables the value.
                            UstawFormeDlaKategorii();
                        }
                        else
                        {
                            ds.KPLimityRok.Clear();
                            cntrl.DajKPLimityRokDlaTabeliIDaty(xSkPl.nrTablicyKP, dtUstaleniaWartosci.Value, ds);
                            ds.KPLimityWybor.Clear();
                            foreach (DSPlaStale.KPLimityRokRow wiersz in ds.KPLimityRok)
                            {
                                if (nag.czyProgresja.Value)
                                {
                                    cmbKategoria.Splits[0].DisplayColumns["Kateg"].Visible = false;
                                    cmbKategoria.Splits[0].DisplayColumns["Stopa"].Visible = true;
                                }
                                else
                                {
                                    cmbKategoria.Splits[0].DisplayColumns["Kateg"].Visible = true;
                                    cmbKategoria.Splits[0].DisplayColumns["Stopa"].Visible = false;
                                }
                                ds.KPLimityWybor.AddKPLimityWyborRow(wiersz.NrTablicyKP, wiersz.DataZmiany, wiersz.Lp, wiersz.CzyPrzedzial, wiersz.Kateg,
                                    wiersz.Stopa, wiersz.MinRok, wiersz.MaxRok, wiersz.Oper, wiersz.DataCzas);

                            }

                            UstawFormeDlaKategorii();
                        }
                    }
                    else
                    {
                        
                        nag = null;
                        cmbKategoria.Enabled = false;
                        txtWartosc.Enabled = false;
                        if (xSkPl.nrTablicyKP > 1 && Char.ToUpper(xSkPl.cykl) != 'R')
                        {
                            ds.KPLimityMc.Clear();
                            cntrl.DajKPLimityMcDlaTabeliIDaty(xSkPl.nrTablicyKP, dtUstaleniaWartosci.Value, ds);

                            // The first monthly row's minimum becomes the fixed value; with no
                            // rows the value stays null.
                            if (ds.KPLimityMc.Count > 0)
                            {
                                
                                txtWartosc.Value = ds.KPLimityMc[0].MinMc;

                            }
                        }
                        else
                        {
                            ds.KPLimityRok.Clear();
                            cntrl.DajKPLimityRokDlaTabeliIDaty(xSkPl.nrTablicyKP, dtUstaleniaWartosci.Value, ds);

                            if (ds.KPLimityRok.Count > 0)
                            {
                                txtWartosc.Value = ds.KPLimityRok[0].MinRok;

                            }
                        }


                    }
                }
                else
                {
                    //Jest to skladnik bez tabeli, stala przypisana do zaposszeczenia pracownika
                    cmbKategoria.Enabled = false;
                    // Clearing the selection makes Kategoria return "".
                    cmbKategoria.SelectedIndex = -1;
                    txtWartosc.Enabled = true;
                   
                }

            }
            else
            {
                // Reached when there is no valid component or the date is empty.
                cmbKategoria.Enabled = false;
                txtWartosc.Enabled = false;
                txtWartosc.ValueIsDbNull = true;
            }

        }

        /// <summary>
        /// The combo is bound to bdsKategoria, so its Current row is the selected category. For
        /// example, with Min 100 and Max 200 on a non-progressive table, the value starts at 100
        /// and stays editable. With Min = Max = 100, the value becomes read-only and is skipped by
        /// Tab.
        /// </summary>
        void UstawFormeDlaKategorii()
        {
            txtWartosc._ClearErrors();

            if (cmbKategoria.SelectedIndex >= 0)
            {
                DSPlaStale.KPLimityWyborRow wiersz = (DSPlaStale.KPLimityWyborRow)((DataRowView)bdsKategoria.Current).Row;
                txtWartosc.Enabled = true;
                if (nag.czyProgresja.Value)
                {
                    
                    txtWartosc.Value = wiersz.Stopa;
                }
                else
                {
                    
                    txtWartosc.Value = wiersz.Min;
                }
                if (wiersz.Min != wiersz.Max)
                {
                    txtWartosc.ReadOnly = false;
                    txtWartosc.TabStop = true;
                }
                else
                {
                    txtWartosc.ReadOnly = true;
                    txtWartosc.TabStop = false;
                }
            }
            else
            {
                txtWartosc.Enabled = false;
            }
        }

        /// <summary>
        /// The search dialog is limited to type S components. After a pick, the form is refreshed
        /// at once instead of waiting for Leave.
        /// </summary>
        private void pskSkladnik_OnSzukajClick(object sender, EventArgs args)
        {

            XSlSkPl xSkPl = this.pskSkladnik.Wartosc as XSlSkPl;
            XSlSkPl wybrano = CtrlXSlSkPl.DajUchwyt(cntrl.Upr).WywolanieSlSkPlPomocZPelnaObsluga(CntrlXOkresy.okresFirmy.okresO,
                new TypSkladnikaPlacy("S", "S"), xSkPl, ((IWin32Window)this));

            if (wybrano != null)
            {
                pskSkladnik.Text = wybrano.kodSkl;
                UstawFormeDlaSkladnika();

            }
        }

        /// <summary>
        /// The search uses the period of the current plant. The chosen plant replaces zaklad, so
        /// the Zaklad getter returns it.
        /// </summary>
        private void pskZaklady_OnSzukajClick(object sender, EventArgs args)
        {
            CntrlXZaklady ctrlZak = new CntrlXZaklady(cntrl.Upr);
            GarmeTor.XOkresy xOkres = GarmeTor.XOkresy.DajXOkres(zaklad.okresO.Value);
            XZaklady wybrano = ctrlZak.Szukaj(xOkres, this);
            if (wybrano != null)
            {
                zaklad = wybrano;
                pskZaklady.Text = wybrano.syZak;
            }
        }


        /// <summary>
        /// An unknown code passes this check; WybranySkladnik later turns it into null. The
        /// dictionary check returns early, so only its message is shown when both checks fail.
        /// </summary>
        private void pskSkladnik__CustomValidation(object sender, CustomValidationEventArgs e)
        {
            XSlSkPl xSkPl = XSlSkPl.DajObiekt(pskSkladnik.Text);
      
            if (xSkPl != null)
            {
                if (Char.ToUpper(xSkPl.sySlowSkPl) != 'S')
                {
                    e.CriticalError = true;
                    e.ErrorMessage = "Dopuszczalne są tylko składniki płacowe";
                    return;
                }

                if (xSkPl.typSkPl.ToUpper() != "S")
                {
                    e.CriticalError = true;
                    e.ErrorMessage = "Typ składnika musi być: S -  Stałe";
                }
                
            }

        }

        /// <summary>
        /// Once loaded, keeps focus in the component field and passes the text length as the start
        /// with zero length, leaving the caret at the end.
        /// </summary>
        private void pskSkladnik_OnTextChange(object sender, EventArgs args)
        {
            if (formaZaladowana)
            {
                pskSkladnik.Focus();
                pskSkladnik.Select();
                pskSkladnik.SelectPoleTekstowe(pskSkladnik.Text.Length, 0);
            }
        }

        /// <summary>
        /// Also fires when UstawFormeDlaSkladnika clears the combo text, so the value is recomputed
        /// after each refill.
        /// </summary>
        private void cmbKategoria_TextChanged(object sender, EventArgs e)
        {
            UstawFormeDlaKategorii();
        }

        /// <summary>
        /// Bounds are inclusive. With Min 100 and Max 200, both 100 and 200 pass while 250 fails.
        /// The check is skipped when there is no selected category, the value is empty or the combo
        /// is disabled.
        /// </summary>
        private void txtWartosc__CustomValidation(object sender, CustomValidationEventArgs e)
        {
            if (cmbKategoria.SelectedIndex >= 0 && !txtWartosc.ValueIsDbNull && cmbKategoria.Enabled)
            {
                DSPlaStale.KPLimityWyborRow wiersz = (DSPlaStale.KPLimityWyborRow)((DataRowView)bdsKategoria.Current).Row;
                decimal wartosc = (decimal)txtWartosc.Value;
                if (wartosc < wiersz.Min || wartosc > wiersz.Max)
                {
                    e.CriticalError = true;
                    e.ErrorMessage = "Wartość wykracza poza zakres z kategorii";
                }

            }

        }

        /// <summary>
        /// Each time focus leaves the component field, the category and value are recomputed,
        /// discarding any earlier edits to them.
        /// </summary>
        private void pskSkladnik_Leave(object sender, EventArgs e)
        {
            UstawFormeDlaSkladnika();
        }

    }
}
