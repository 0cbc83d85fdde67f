/*
 * Lets the user set the year, and for quarterly components the quarter, to which each component
 * with cycle R or K on one payroll list is due. The constructor styles the grid and filters its
 * binding source to those two cycles. Load fills the list header and calls OdswiezSkladnikiPlac,
 * which reloads the components through cntrl and prefills wprowadzoneOkresy from their stored
 * periods. The grid's unbound year and quarter columns read from and write to wprowadzoneOkresy,
 * matched by component code. OK runs validation and then publishes the complete entries in
 * DaneWprowadzone.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Infra.GarmeTor;
using Infra.Bezpieczenstwo;

namespace Infra.KP.ListaPlac.Rejestr
{
    using Bezpieczenstwo;
    using Dziedzinowa;
    using Formy;

    using Typy;

    /// <summary>
    /// Modal dialog whose result is read from DialogResult and DaneWprowadzone after it closes.
    /// </summary>
    public class FrmKPLpSkladnikiRKWyborOkresu : Form
    {
        /// <summary>
        /// Loads the list's components and their stored due periods, both keyed by the list
        /// identity taken from listaPlac.
        /// </summary>
        private readonly CntrlListaPlac cntrl;

        private readonly Uprawnienia upr;

        /// <summary>
        /// Supplies the list identity (okresO, rejestrLP, rokObrach, mcObrach, nrListy) and the
        /// title shown in the header.
        /// </summary>
        private readonly KPWyplatyRejestr listaPlac;

        /// <summary>
        /// The grid's Frozen style, reused for read-only columns and for quarter cells of
        /// non-quarterly rows in OwnerDrawCell.
        /// </summary>
        private C1.Win.C1FlexGrid.CellStyle stylKolumnBezEdycji;

        /// <summary>
        /// Holds one entry per component code, filled by OdswiezSkladnikiPlac and extended by
        /// SetUnboundValue; every lookup uses FirstOrDefault on KodSkladnika, so only the first
        /// entry for a code is ever read.
        /// </summary>
        private readonly System.Collections.Generic.List<SkladnikRokKwartal> wprowadzoneOkresy = new System.Collections.Generic.List<SkladnikRokKwartal>();

        public FrmKPLpSkladnikiRKWyborOkresu(Uprawnienia upr, CntrlListaPlac cntrl, KPWyplatyRejestr listaPlac)
        {
            InitializeComponent();
            this.cntrl = cntrl;
            this.upr = upr;
            this.listaPlac = listaPlac;

            // Taken before the loop below so read-only columns and the highlight share one style.
            stylKolumnBezEdycji = dgSkladniki.Styles.Frozen;

            // ustaw formatowanie komorek bez edycji:
            for (var i = dgSkladniki.Cols.Fixed; i < dgSkladniki.Cols.Count; i++)
            {
                var kol = dgSkladniki.Cols[i];

                if (!kol.AllowEditing)
                {
                    //podswietl komorki
                    kol.Style = stylKolumnBezEdycji;
                }
            }

            // The highlight is copied from the read-only style, so the selected cell looks no
            // different from a read-only cell.
            dgSkladniki.Styles.Highlight.BackColor = stylKolumnBezEdycji.BackColor;
            dgSkladniki.Styles.Highlight.Border.Color = stylKolumnBezEdycji.Border.Color;
            dgSkladniki.Styles.Highlight.Border.Direction = stylKolumnBezEdycji.Border.Direction;
            dgSkladniki.Styles.Highlight.Border.Style = stylKolumnBezEdycji.Border.Style;
            dgSkladniki.Styles.Highlight.Border.Width = stylKolumnBezEdycji.Border.Width;
            dgSkladniki.Styles.Highlight.ForeColor = stylKolumnBezEdycji.ForeColor;

            // The helpers host numRokNalezny and numKwartalNalezny as in-cell editors; SetupEditor
            // loads their value before each edit.
            dgSkladniki.Cols[KolumnaUnbRokNalezny].Editor = rokNaleznyHelper;
            dgSkladniki.Cols[KolumnaUnbKwartalNalezny].Editor = kwartalNaleznyHelper;
            // Only cycles R and K stay in the view, so the loop in OdswiezSkladnikiPlac and every
            // grid row see only those components.
            bdsKodSkl.Filter = ds.XSlSkPl.CyklColumn.ColumnName + " IN ('R', 'K')";

            infraFormExtender1.ExtendForm();
        }

        /// <summary>
        /// Set only in btnOK_Click, just before DialogResult.OK; it stays null when the dialog is
        /// cancelled.
        /// </summary>
        public SkladnikRokKwartal[] DaneWprowadzone { get; private set; }

        /// <summary>
        /// Rebuilds wprowadzoneOkresy from scratch: it clears the list and the table, reloads the
        /// components, then queries the stored periods of each component separately. Every
        /// component gets an entry, even when its period is unusable, and the warning label shows
        /// if any period was unusable.
        /// </summary>
        private void OdswiezSkladnikiPlac()
        {
            wprowadzoneOkresy.Clear();
            var zlyOkres = false;

            ds.XSlSkPl.Clear();
            // The same list key is passed here and to the period query below, so both calls refer
            // to the same list.
            cntrl.DajSkladnikiZListyPlac(listaPlac.okresO.Value, listaPlac.rejestrLP.Value, new RokMiesiac(listaPlac.rokObrach.Value, listaPlac.mcObrach.Value), listaPlac.nrListy.Value, ds);
            foreach (var row in bdsKodSkl)
            {
                var skladnik = (KPSKLPLDataSet.XSlSkPlRow)((DataRowView)row).Row;
                var skladnikRokKwartal = new SkladnikRokKwartal
                {
                    KodSkladnika = skladnik.KodSkl,
                    CyklSkladnika = skladnik.Cykl
                };

                var okresy = cntrl.DajOkresyNaleznySkladnikaZListyPlac(listaPlac.okresO.Value, listaPlac.rejestrLP.Value, new RokMiesiac(listaPlac.rokObrach.Value, listaPlac.mcObrach.Value), listaPlac.nrListy.Value, skladnik.KodSkl);

                // A single stored period is the only case that can prefill a component; zero or
                // several periods leave year and quarter unset and raise the warning.
                if (okresy.Length == 1)
                {
                    var ok = okresy[0];

                    // An annual component is accepted only with a nonzero year, month 12 and
                    // quarter 0; the same year with month 6, or with quarter 1, is flagged
                    // instead.
                    if (CzySkladnikRoczny(skladnik))
                    {
                        //należne 12 miesiąc i rok jest ustawiony
                        if (ok.Rok != null && ok.Rok.Value != 0 && ok.Miesiac != null && ok.Miesiac == 12 && ok.Kwartal != null && ok.Kwartal == 0)
                        {
                            //skladnik roczny/miesieczny - powinien była taki ustawiony okres
                            skladnikRokKwartal.RokNalezny = ok.Rok.Value;
                        }
                        else
                        {
                            //niepasujący okres - błąd dla takiego składnika
                            zlyOkres = true;
                        }
                    }
                    else if (CzySkladnikKwartalny(skladnik))
                    {
                        // A quarterly component needs a nonzero year, a quarter in 1..4 and a
                        // month equal to the month of that quarter's KoniecKwartalu; quarter 5
                        // fails the range check before RokKwartal is built.
                        if (ok.Rok != null && ok.Rok.Value != 0 && ok.Kwartal != null && ok.Kwartal >= 1 && ok.Kwartal <= 4 && ok.Miesiac != null && ok.Miesiac != 0 && ok.Miesiac.Value == new RokKwartal(ok.Rok.Value, ok.Kwartal.Value).KoniecKwartalu.Month)
                        {
                            //skladnik kwartalny - miesiac - ostatni miesiac z kwartału
                            skladnikRokKwartal.RokNalezny = ok.Rok.Value;
                            skladnikRokKwartal.KwartalNalezny = ok.Kwartal.Value;
                        }
                        else
                        {
                            //niepasujący okres - błąd dla takiego składnika
                            zlyOkres = true;
                        }
                    }
                }
                else
                {
                    // dalej jest null zeby uzytkownik mogl wprowadzic wlasne wartosci
                    zlyOkres = true;
                }

                // Added even when flagged, so later lookups find an entry whose zero or null
                // values make the cells show empty.
                wprowadzoneOkresy.Add(skladnikRokKwartal);
            }

            // Shown if at least one component was flagged; it is recalculated on each refresh.
            lblKomentarzZleOkresy.Visible = zlyOkres;
        }

        private KPSKLPLDataSet.XSlSkPlRow WybranySkladnik
        {
            get
            {
                KPSKLPLDataSet.XSlSkPlRow skl = null;

                var current = bdsKodSkl.Current;

                if (current != null)
                {
                    skl = (KPSKLPLDataSet.XSlSkPlRow)((DataRowView)current).Row;
                }

                return skl;
            }
        }

        /// <summary>
        /// Compares ignoring case, so "k" also counts; a null Cykl gives false.
        /// </summary>
        private bool CzySkladnikKwartalny(KPSKLPLDataSet.XSlSkPlRow skladnik)
        {
            return string.Equals(skladnik.Cykl, "K", StringComparison.CurrentCultureIgnoreCase);
        }

        private bool CzySkladnikRoczny(KPSKLPLDataSet.XSlSkPlRow skladnik)
        {
            return string.Equals(skladnik.Cykl, "R", StringComparison.CurrentCultureIgnoreCase);
        }

        /// <summary>
        /// Returns null for the fixed header rows and for grid rows with no bound DataRowView.
        /// </summary>
        private KPSKLPLDataSet.XSlSkPlRow DajSkladnikZGrida(int indeksWiersza)
        {
            KPSKLPLDataSet.XSlSkPlRow skladnik = null;

            if (indeksWiersza >= dgSkladniki.Rows.Fixed)
            {
                var rowGrida = dgSkladniki.Rows[indeksWiersza];
                var rw = rowGrida.DataSource;
                if (rw != null)
                {
                    skladnik = (KPSKLPLDataSet.XSlSkPlRow)((DataRowView)rw).Row;
                }
            }

            return skladnik;
        }

        /// <summary>
        /// The year column is editable in every data row, the quarter column only in rows of
        /// quarterly components, and every other column never; header rows and columns are always
        /// refused.
        /// </summary>
        private bool CzyKomorkeMoznaEdytowac(int rowIndex, int colIndex)
        {
            var mozna = false;

            if (colIndex >= dgSkladniki.Cols.Fixed && rowIndex >= dgSkladniki.Rows.Fixed)
            {
                var kolumna = dgSkladniki.Cols[colIndex];

                if (kolumna.Name == KolumnaUnbRokNalezny)
                {
                    mozna = true;
                }
                else if (kolumna.Name == KolumnaUnbKwartalNalezny)
                {
                    var sk = DajSkladnikZGrida(rowIndex);
                    if (CzySkladnikKwartalny(sk))
                    {
                        mozna = true;
                    }
                }
            }

            return mozna;
        }

        /// <summary>
        /// Shows the register as a label ('P' for employment contracts, anything else as civil),
        /// then the list number with a two-digit month, so month 3 appears as 03.
        /// </summary>
        private void FrmKPLpSkladnikiRKWyborOkresu_Load(object sender, EventArgs e)
        {
            this.txtRejestrLP.Text = listaPlac.rejestrLP.Value == 'P' ? "P - Umowy o pracę" : "C - umowy cywilnoprawne";
            this.txtNrListy.Text = string.Format("{0}/{1:00}/{2}", listaPlac.rokObrach.Value, listaPlac.mcObrach.Value, listaPlac.nrListy.Value);
            this.txtNazwaListy.Text = listaPlac.tytulListy;
            // Runs on Load, after the grid and binding source are initialised, so the rows exist
            // when the entries are matched to them.
            OdswiezSkladnikiPlac();
        }

        private void bdsKodSkl_CurrentChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// These names must match the column names in the grid's ColumnInfo resource, since every
        /// handler branches on Cols[...].Name.
        /// </summary>
        private const string KolumnaUnbCykl = "UnbCykl";
        private const string KolumnaUnbRokNalezny = "UnbRokNalezny";
        private const string KolumnaUnbKwartalNalezny = "UnbKwartalNalezny";

        /// <summary>
        /// Supplies the display value of the unbound columns. The cycle column shows a word for R
        /// or K and the raw Cykl otherwise. Year and quarter come from wprowadzoneOkresy, and a
        /// zero or missing value leaves e.Value unset, so the cell shows empty.
        /// </summary>
        private void dgSkladniki_GetUnboundValue(object sender, C1.Win.C1FlexGrid.UnboundValueEventArgs e)
        {
            if (e.Row >= dgSkladniki.Rows.Fixed)
            {
                var kolumna = dgSkladniki.Cols[e.Col];

                var daneRow = DajSkladnikZGrida(e.Row);
                if (daneRow != null)
                {
                    if (kolumna.Name == KolumnaUnbCykl)
                    {
                        if (CzySkladnikRoczny(daneRow))
                        {
                            e.Value = "Roczny";
                        }
                        else if (CzySkladnikKwartalny(daneRow))
                        {
                            e.Value = "Kwartalny";
                        }
                        else
                        {
                            e.Value = daneRow.Cykl;
                        }
                    }
                    else if (kolumna.Name == KolumnaUnbRokNalezny || kolumna.Name == KolumnaUnbKwartalNalezny)
                    {
                        //trzeba wyciagnac wprowadzone wartosci
                        var skladnikRokKwartal = wprowadzoneOkresy.FirstOrDefault(s => s.KodSkladnika == daneRow.KodSkl);
                        if (skladnikRokKwartal != null)
                        {
                            // A year of 0 means nothing entered. The quarter is shown only for
                            // quarterly rows, even if an annual entry holds one.
                            if (kolumna.Name == KolumnaUnbRokNalezny && skladnikRokKwartal.RokNalezny != 0)
                            {
                                e.Value = skladnikRokKwartal.RokNalezny;
                            }
                            else if (kolumna.Name == KolumnaUnbKwartalNalezny && CzySkladnikKwartalny(daneRow) && skladnikRokKwartal.KwartalNalezny != null && skladnikRokKwartal.KwartalNalezny.Value != 0)
                            {
                                e.Value = skladnikRokKwartal.KwartalNalezny.Value;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Stores an edited year or quarter in the row's entry and creates the entry if the code
        /// has none yet. An empty value clears the field to 0. A year is kept at 0 or above, and a
        /// quarter is clamped to 0..4, so typing 7 stores 4 and -1 stores 0.
        /// </summary>
        private void dgSkladniki_SetUnboundValue(object sender, C1.Win.C1FlexGrid.UnboundValueEventArgs e)
        {
            if (e.Row >= dgSkladniki.Rows.Fixed && e.Col >= dgSkladniki.Cols.Fixed)
            {
                var daneRow = DajSkladnikZGrida(e.Row);
                var kolumna = dgSkladniki.Cols[e.Col];

                if (daneRow != null)
                {
                    if (kolumna.Name == KolumnaUnbRokNalezny || kolumna.Name == KolumnaUnbKwartalNalezny)
                    {
                        //trzeba wyciagnac wprowadzone wartosci
                        var skladnikRokKwartal = wprowadzoneOkresy.FirstOrDefault(s => s.KodSkladnika == daneRow.KodSkl);
                        if (skladnikRokKwartal == null)
                        {
                            skladnikRokKwartal = new SkladnikRokKwartal();
                            skladnikRokKwartal.KodSkladnika = daneRow.KodSkl;
                            skladnikRokKwartal.CyklSkladnika = daneRow.Cykl;
                            wprowadzoneOkresy.Add(skladnikRokKwartal);
                        }

                        if (kolumna.Name == KolumnaUnbRokNalezny)
                        {
                            // An empty text counts as a cleared cell.
                            if (string.IsNullOrEmpty(e.Value.ToString()))
                            {
                                skladnikRokKwartal.RokNalezny = 0;
                            }
                            else
                            {
                                skladnikRokKwartal.RokNalezny = Math.Max(0, int.Parse(e.Value.ToString()));
                            }
                        }
                        else if (kolumna.Name == KolumnaUnbKwartalNalezny)
                        {
                            if (string.IsNullOrEmpty(e.Value.ToString()))
                            {
                                skladnikRokKwartal.KwartalNalezny = 0;
                            }
                            else
                            {
                                skladnikRokKwartal.KwartalNalezny = Math.Max(0, Math.Min(4, int.Parse(e.Value.ToString())));
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Cancels entry into cells that CzyKomorkeMoznaEdytowac refuses, so tabbing and editing
        /// skip them.
        /// </summary>
        private void dgSkladniki_TestujMozliwoscEdycjiDlaTabulacji(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
        {
            e.Cancel = !CzyKomorkeMoznaEdytowac(e.Row, e.Col);
        }

        /// <summary>
        /// Styling is chosen per cell because the quarter column mixes editable and read-only
        /// cells. The year column always gets the normal style, overriding any column style.
        /// </summary>
        private void dgSkladniki_OwnerDrawCell(object sender, C1.Win.C1FlexGrid.OwnerDrawCellEventArgs e)
        {
            if (e.Row >= dgSkladniki.Rows.Fixed && e.Col >= dgSkladniki.Cols.Fixed)
            {
                var kol = dgSkladniki.Cols[e.Col];
                if (kol.Name == KolumnaUnbRokNalezny)
                {
                    //zawsze kolumna edytowalna
                    e.Style = dgSkladniki.Styles.Normal;
                }
                else if (kol.Name == KolumnaUnbKwartalNalezny)
                {
                    if (!CzyKomorkeMoznaEdytowac(e.Row, e.Col))
                    {
                        e.Style = stylKolumnBezEdycji;
                    }
                    else
                    {
                        e.Style = dgSkladniki.Styles.Normal;
                    }
                }
            }
        }

        /// <summary>
        /// Loads the stored value into the numeric editor before it opens, or 0 when the code has
        /// no entry yet, so the editor never shows a value left from another row.
        /// </summary>
        private void dgSkladniki_SetupEditor(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
        {
            var daneRow = DajSkladnikZGrida(e.Row);

            if (daneRow != null)
            {
                var kolumna = dgSkladniki.Cols[e.Col];
                var skladnikRokKwartal = wprowadzoneOkresy.FirstOrDefault(s => s.KodSkladnika == daneRow.KodSkl);
                if (kolumna.Name == KolumnaUnbRokNalezny)
                {
                    numRokNalezny.Value = skladnikRokKwartal != null ? skladnikRokKwartal.RokNalezny : 0;
                }
                else if (kolumna.Name == KolumnaUnbKwartalNalezny)
                {
                    numKwartalNalezny.Value = skladnikRokKwartal != null ? skladnikRokKwartal.KwartalNalezny.GetValueOrDefault(0) : 0;
                }
            }
        }

        /// <summary>
        /// Reports each quarterly row where exactly one of year and quarter is filled. Year set
        /// with quarter 0 is an error. Both 0 passes, because the row is then left out of the
        /// result, and both set passes too.
        /// </summary>
        private void walSkladniki__WymaganeValidation(object sender, CustomValidationEventArgs e)
        {
            // dla składników kwartalnych upewnij się, że rok i kwartał należny są wprowadzone razem
            var bld = new StringBuilder();

            for (int i = dgSkladniki.Rows.Fixed; i < dgSkladniki.Rows.Count; i++)
            {
                var daneRow = DajSkladnikZGrida(i);

                if (daneRow != null)
                {
                    var skladnikRokKwartal = wprowadzoneOkresy.FirstOrDefault(s => s.KodSkladnika == daneRow.KodSkl);
                    if (skladnikRokKwartal != null && CzySkladnikKwartalny(daneRow) && ((skladnikRokKwartal.RokNalezny == 0 || skladnikRokKwartal.KwartalNalezny.GetValueOrDefault(0) == 0) && (skladnikRokKwartal.RokNalezny != 0 || skladnikRokKwartal.KwartalNalezny.GetValueOrDefault(0) != 0)))
                    {
                        e.CriticalError = true;
                        // One line per failing component; CriticalError blocks the OK path in
                        // btnOK_Click.
                        bld.Append("Składnik kwartalny ").Append(daneRow.KodSkl).Append(" musi mieć wypełniony rok i kwartał").AppendLine();
                    }
                }
            }

            if (bld.Length > 0)
            {
                // All failing components are reported in one message, with the final line break
                // trimmed.
                e.ErrorMessage = bld.ToString().TrimEnd();
            }
        }

        /// <summary>
        /// Proceeds only if form validation passes. It then walks the grid rows in display order
        /// and keeps entries with a nonzero year, and for quarterly components also a nonzero
        /// quarter. Rows left empty are not returned, so the caller changes only components the
        /// user filled in.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            if (InfraFormExtender.Validate(this))
            {
                // wyciagnij okresy należne dla wszytskich skladnikow
                var okresy = new System.Collections.Generic.List<SkladnikRokKwartal>();

                for (int i = dgSkladniki.Rows.Fixed; i < dgSkladniki.Rows.Count; i++)
                {
                    var daneRow = DajSkladnikZGrida(i);

                    if (daneRow != null)
                    {
                        var skladnikRokKwartal = wprowadzoneOkresy.FirstOrDefault(s => s.KodSkladnika == daneRow.KodSkl);
                        if (skladnikRokKwartal != null && skladnikRokKwartal.RokNalezny != 0)
                        {
                            if (CzySkladnikRoczny(daneRow))
                            {
                                okresy.Add(skladnikRokKwartal);
                            }
                            else if (CzySkladnikKwartalny(daneRow))
                            {
                                if (skladnikRokKwartal.KwartalNalezny.GetValueOrDefault(0) != 0)
                                {
                                    okresy.Add(skladnikRokKwartal);
                                }
                            }
                        }
                    }
                }

                this.DaneWprowadzone = okresy.ToArray();
                // Set before Close so the caller sees OK; Anuluj returns Cancel through its
                // designer-set DialogResult.
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        /// <summary>
        /// Container for the binding source, form extender and validator created in
        /// InitializeComponent; Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox txtNazwaListy;
        private System.Windows.Forms.TextBox txtNrListy;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtRejestrLP;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button btnAnuluj;
        private System.Windows.Forms.Button btnOK;
        private Infra.Formy.InfraFormExtender infraFormExtender1;
        private System.Windows.Forms.BindingSource bdsKodSkl;
        private Infra.GarmeTor.KPSKLPLDataSet ds;
        private Infra.Formy.InfraFlexGrid dgSkladniki;
        private Infra.Formy.InfraNumericEdit numRokNalezny;
        private Infra.Formy.FlexGridEditorHelper rokNaleznyHelper;
        private Infra.Formy.FlexGridEditorHelper kwartalNaleznyHelper;
        private Infra.Formy.InfraNumericEdit numKwartalNalezny;
        private Infra.Formy.KomponentDoWalidacji walSkladniki;
        private System.Windows.Forms.Label lblKomentarz;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label lblKomentarzZleOkresy;

        /// <summary>
        /// Disposes the component container only when called with disposing true, then lets the
        /// base form release its controls.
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
        /// Builds the layout and wires the grid events. The grid has two fixed rows, so data rows
        /// start at index 2, which every Rows.Fixed check relies on. OwnerDraw mode is what makes
        /// OwnerDrawCell run, and the binding source is bound to the XSlSkPl table of ds.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmKPLpSkladnikiRKWyborOkresu));
            this.panel1 = new System.Windows.Forms.Panel();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.kwartalNaleznyHelper = new Infra.Formy.FlexGridEditorHelper();
            this.numKwartalNalezny = new Infra.Formy.InfraNumericEdit();
            this.rokNaleznyHelper = new Infra.Formy.FlexGridEditorHelper();
            this.numRokNalezny = new Infra.Formy.InfraNumericEdit();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.lblKomentarz = new System.Windows.Forms.Label();
            this.dgSkladniki = new Infra.Formy.InfraFlexGrid();
            this.bdsKodSkl = new System.Windows.Forms.BindingSource(this.components);
            this.ds = new Infra.GarmeTor.KPSKLPLDataSet();
            this.lblKomentarzZleOkresy = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txtNazwaListy = new System.Windows.Forms.TextBox();
            this.txtNrListy = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtRejestrLP = new System.Windows.Forms.TextBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnAnuluj = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.infraFormExtender1 = new Infra.Formy.InfraFormExtender(this.components);
            this.walSkladniki = new Infra.Formy.KomponentDoWalidacji(this.components);
            this.panel1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.kwartalNaleznyHelper.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numKwartalNalezny)).BeginInit();
            this.rokNaleznyHelper.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numRokNalezny)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgSkladniki)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsKodSkl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ds)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.groupBox2);
            this.panel1.Controls.Add(this.groupBox1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(8);
            this.panel1.Size = new System.Drawing.Size(649, 287);
            this.panel1.TabIndex = 0;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.kwartalNaleznyHelper);
            this.groupBox2.Controls.Add(this.rokNaleznyHelper);
            this.groupBox2.Controls.Add(this.tableLayoutPanel1);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox2.Location = new System.Drawing.Point(8, 58);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Padding = new System.Windows.Forms.Padding(8);
            this.groupBox2.Size = new System.Drawing.Size(633, 221);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Składniki roczne i kwartalne";
            // 
            // kwartalNaleznyHelper
            // 
            this.kwartalNaleznyHelper.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.kwartalNaleznyHelper.Controls.Add(this.numKwartalNalezny);
            this.kwartalNaleznyHelper.Edytor = this.numKwartalNalezny;
            this.kwartalNaleznyHelper.Location = new System.Drawing.Point(241, 149);
            this.kwartalNaleznyHelper.Name = "kwartalNaleznyHelper";
            this.kwartalNaleznyHelper.Padding = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.kwartalNaleznyHelper.Size = new System.Drawing.Size(150, 26);
            this.kwartalNaleznyHelper.TabIndex = 12;
            this.kwartalNaleznyHelper.Visible = false;
            // 
            // numKwartalNalezny
            // 
            this.numKwartalNalezny._CyfrPoPrzecinku = 0;
            this.numKwartalNalezny.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage")));
            this.numKwartalNalezny.Location = new System.Drawing.Point(0, 0);
            this.numKwartalNalezny.Name = "numKwartalNalezny";
            this.numKwartalNalezny.Size = new System.Drawing.Size(122, 20);
            this.numKwartalNalezny.TabIndex = 11;
            this.numKwartalNalezny.Tag = null;
            this.numKwartalNalezny.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numKwartalNalezny.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.UpDown;
            // 
            // rokNaleznyHelper
            // 
            this.rokNaleznyHelper.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.rokNaleznyHelper.Controls.Add(this.numRokNalezny);
            this.rokNaleznyHelper.Edytor = this.numRokNalezny;
            this.rokNaleznyHelper.Location = new System.Drawing.Point(241, 117);
            this.rokNaleznyHelper.Name = "rokNaleznyHelper";
            this.rokNaleznyHelper.Padding = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.rokNaleznyHelper.Size = new System.Drawing.Size(150, 26);
            this.rokNaleznyHelper.TabIndex = 10;
            this.rokNaleznyHelper.Visible = false;
            // 
            // numRokNalezny
            // 
            this.numRokNalezny._CyfrPoPrzecinku = 0;
            this.numRokNalezny.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage1")));
            this.numRokNalezny.Location = new System.Drawing.Point(0, 0);
            this.numRokNalezny.Name = "numRokNalezny";
            this.numRokNalezny.Size = new System.Drawing.Size(122, 20);
            this.numRokNalezny.TabIndex = 9;
            this.numRokNalezny.Tag = null;
            this.numRokNalezny.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numRokNalezny.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.pictureBox1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblKomentarz, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.dgSkladniki, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblKomentarzZleOkresy, 0, 2);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(8, 21);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(617, 192);
            this.tableLayoutPanel1.TabIndex = 15;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.pictureBox1.Image = global::Infra.KP.Properties.Resources.informationImage;
            this.pictureBox1.Location = new System.Drawing.Point(3, 3);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(15, 15);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 14;
            this.pictureBox1.TabStop = false;
            // 
            // lblKomentarz
            // 
            this.lblKomentarz.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblKomentarz.AutoSize = true;
            this.lblKomentarz.Location = new System.Drawing.Point(29, 4);
            this.lblKomentarz.Margin = new System.Windows.Forms.Padding(8, 0, 3, 0);
            this.lblKomentarz.Name = "lblKomentarz";
            this.lblKomentarz.Size = new System.Drawing.Size(538, 13);
            this.lblKomentarz.TabIndex = 13;
            this.lblKomentarz.Text = "Program ustawi rok i kwartał należny dla tych składników, dla których zostanie wpisana wartość w tabeli poniżej.";
            // 
            // dgSkladniki
            // 
            this.dgSkladniki._EdycjaPoWejsciu = true;
            this.dgSkladniki._TabTylkoPoEdytowalnych = true;
            this.dgSkladniki.AllowEditing = true;
            this.dgSkladniki.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgSkladniki.AutoSearchDelay = 5D;
            this.dgSkladniki.ColumnInfo = resources.GetString("dgSkladniki.ColumnInfo");
            this.tableLayoutPanel1.SetColumnSpan(this.dgSkladniki, 2);
            this.dgSkladniki.DataSource = this.bdsKodSkl;
            this.dgSkladniki.DrawMode = C1.Win.C1FlexGrid.DrawModeEnum.OwnerDraw;
            this.dgSkladniki.ExtendLastCol = false;
            this.dgSkladniki.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.dgSkladniki.Location = new System.Drawing.Point(3, 31);
            this.dgSkladniki.Margin = new System.Windows.Forms.Padding(3, 10, 24, 10);
            this.dgSkladniki.Name = "dgSkladniki";
            this.dgSkladniki.OriginalFilter = "";
            this.dgSkladniki.Rows.Count = 2;
            this.dgSkladniki.Rows.DefaultSize = 17;
            this.dgSkladniki.Rows.Fixed = 2;
            this.dgSkladniki.Size = new System.Drawing.Size(590, 122);
            this.dgSkladniki.StyleInfo = resources.GetString("dgSkladniki.StyleInfo");
            this.dgSkladniki.TabIndex = 7;
            this.dgSkladniki.TestujMozliwoscEdycjiDlaTabulacji += new System.EventHandler<C1.Win.C1FlexGrid.RowColEventArgs>(this.dgSkladniki_TestujMozliwoscEdycjiDlaTabulacji);
            this.dgSkladniki.SetupEditor += new C1.Win.C1FlexGrid.RowColEventHandler(this.dgSkladniki_SetupEditor);
            this.dgSkladniki.GetUnboundValue += new C1.Win.C1FlexGrid.UnboundValueEventHandler(this.dgSkladniki_GetUnboundValue);
            this.dgSkladniki.SetUnboundValue += new C1.Win.C1FlexGrid.UnboundValueEventHandler(this.dgSkladniki_SetUnboundValue);
            this.dgSkladniki.OwnerDrawCell += new C1.Win.C1FlexGrid.OwnerDrawCellEventHandler(this.dgSkladniki_OwnerDrawCell);
            // 
            // bdsKodSkl
            // 
            this.bdsKodSkl.DataMember = "XSlSkPl";
            this.bdsKodSkl.DataSource = this.ds;
            this.bdsKodSkl.CurrentChanged += new System.EventHandler(this.bdsKodSkl_CurrentChanged);
            // 
            // ds
            // 
            this.ds.DataSetName = "KPSKLPLDataSet";
            this.ds.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // lblKomentarzZleOkresy
            // 
            this.lblKomentarzZleOkresy.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblKomentarzZleOkresy.BackColor = System.Drawing.Color.MistyRose;
            this.tableLayoutPanel1.SetColumnSpan(this.lblKomentarzZleOkresy, 2);
            this.lblKomentarzZleOkresy.Location = new System.Drawing.Point(3, 166);
            this.lblKomentarzZleOkresy.Margin = new System.Windows.Forms.Padding(3);
            this.lblKomentarzZleOkresy.Name = "lblKomentarzZleOkresy";
            this.lblKomentarzZleOkresy.Size = new System.Drawing.Size(611, 23);
            this.lblKomentarzZleOkresy.TabIndex = 15;
            this.lblKomentarzZleOkresy.Text = "Niektóre składniki mają nieprawidłowe okresy należne, podaj właściwy okres.";
            this.lblKomentarzZleOkresy.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblKomentarzZleOkresy.Visible = false;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.txtNazwaListy);
            this.groupBox1.Controls.Add(this.txtNrListy);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.txtRejestrLP);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.Location = new System.Drawing.Point(8, 8);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(633, 50);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Wybrana lista płac";
            // 
            // txtNazwaListy
            // 
            this.txtNazwaListy.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtNazwaListy.Location = new System.Drawing.Point(332, 19);
            this.txtNazwaListy.Name = "txtNazwaListy";
            this.txtNazwaListy.ReadOnly = true;
            this.txtNazwaListy.Size = new System.Drawing.Size(286, 20);
            this.txtNazwaListy.TabIndex = 3;
            this.txtNazwaListy.TabStop = false;
            // 
            // txtNrListy
            // 
            this.txtNrListy.Location = new System.Drawing.Point(210, 19);
            this.txtNrListy.Name = "txtNrListy";
            this.txtNrListy.ReadOnly = true;
            this.txtNrListy.Size = new System.Drawing.Size(116, 20);
            this.txtNrListy.TabIndex = 2;
            this.txtNrListy.TabStop = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(163, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Nr listy:";
            // 
            // txtRejestrLP
            // 
            this.txtRejestrLP.Location = new System.Drawing.Point(6, 19);
            this.txtRejestrLP.Name = "txtRejestrLP";
            this.txtRejestrLP.ReadOnly = true;
            this.txtRejestrLP.Size = new System.Drawing.Size(151, 20);
            this.txtRejestrLP.TabIndex = 0;
            this.txtRejestrLP.TabStop = false;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.btnAnuluj);
            this.panel2.Controls.Add(this.btnOK);
            this.panel2.Controls.Add(this.infraFormExtender1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 287);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(649, 36);
            this.panel2.TabIndex = 1;
            // 
            // btnAnuluj
            // 
            this.btnAnuluj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAnuluj.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnAnuluj.Image = global::Infra.KP.Properties.Resources.button_Anuluj;
            this.btnAnuluj.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnAnuluj.Location = new System.Drawing.Point(566, 6);
            this.btnAnuluj.Name = "btnAnuluj";
            this.btnAnuluj.Size = new System.Drawing.Size(75, 23);
            this.btnAnuluj.TabIndex = 1;
            this.btnAnuluj.Text = "&Anuluj";
            this.btnAnuluj.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Image = global::Infra.KP.Properties.Resources.button_OK;
            this.btnOK.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnOK.Location = new System.Drawing.Point(485, 6);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "&OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // infraFormExtender1
            // 
            this.infraFormExtender1.Location = new System.Drawing.Point(29, 10);
            this.infraFormExtender1.Name = "infraFormExtender1";
            this.infraFormExtender1.Size = new System.Drawing.Size(446, 16);
            this.infraFormExtender1.SupressKeyEvents = false;
            this.infraFormExtender1.TabIndex = 2;
            this.infraFormExtender1.TabStop = false;
            // 
            // walSkladniki
            // 
            this.walSkladniki._NazwaKontrolki = "Składniki roczne i kwartalne";
            this.walSkladniki._WymaganeValidation += new Infra.Formy.ValidateControl(this.walSkladniki__WymaganeValidation);
            // 
            // FrmKPLpSkladnikiRKWyborOkresu
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnAnuluj;
            this.ClientSize = new System.Drawing.Size(649, 323);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmKPLpSkladnikiRKWyborOkresu";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Składniki roczne lub kwartalne - okres należny";
            this.Load += new System.EventHandler(this.FrmKPLpSkladnikiRKWyborOkresu_Load);
            this.panel1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.kwartalNaleznyHelper.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numKwartalNalezny)).EndInit();
            this.rokNaleznyHelper.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numRokNalezny)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgSkladniki)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsKodSkl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ds)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
