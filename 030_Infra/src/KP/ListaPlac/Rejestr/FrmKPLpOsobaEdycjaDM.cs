/*
 * A dialog that adds one component to a person's payroll list, or changes an existing one. The
 * caller builds it with the person's contract row and may preset the account and order properties
 * and an existing component object before showing it. On load those presets go into the account
 * group, and the form is shaped for the chosen component code: which of the year, quarter and
 * month fields are editable, and which limit categories and suggested value are offered. OK
 * validates the form and writes the account fields back. It then creates or updates the component
 * object, sends it to the payroll controller for currency calculation, and closes with
 * DialogResult.OK.
 */
using C1.Win.C1Input;
using Infra.Bezpieczenstwo;
using Infra.KP.Dziedzinowa;
using Infra.KP.Kadry.KPPLA_STALE;
using Infra.GarmeTor;
using XKPSlowniki = Infra.GarmeTor.XKPSlowniki;
using Infra.GarmeTor.XKP.StrukturyDanychKP;
using Infra.Typy;
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using C1.Win.C1List;
using Infra.Formy;
using Infra.KP.Komponent;
using Infra.KP.Kadry.KPPLA;

namespace Infra.KP.ListaPlac.Rejestr
{
    public class FrmKPLpOsobaEdycjaDM : Form
    {
        private Uprawnienia upr;
        private CntrlListaPlac cntrl;
        private KPWyplatyRejestr listaPlac;
        /// <summary>
        /// Header of the limit table for the selected component. It is set only when the limit has
        /// several categories and is null otherwise, and UstawFormeDlaKategorii uses that null as
        /// the signal to suggest nothing.
        /// </summary>
        private XKPSlowniki.KPLimityNaglowki nag = null;
        /// <summary>
        /// Person and contract row that supplies the register number, contract number and contract
        /// type when a new component object is built.
        /// </summary>
        private DSKPLpWyborOsob.WyborOsobRow osobaUmowa = null;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button btnAnuluj;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label5;
        private Infra.Formy.ProstySlownikKontrolka pskKodSkladnika;
        private Infra.KP.Komponent.GrbWczytajKontoZlecenie grbWczytajKontoZlecenie;
        private System.Windows.Forms.NumericUpDown numMcNal;
        private System.Windows.Forms.NumericUpDown numKwartNal;
        private System.Windows.Forms.NumericUpDown numRokNal;
        private Infra.Formy.InfraFormExtender infraFormExtender1;
        private System.Windows.Forms.Label lblWaluta;
        private System.Windows.Forms.Label label6;
        private Infra.Formy.InfraC1Combo cmbKategoria;
        private System.Windows.Forms.BindingSource bdsKategoria;
        /// <summary>
        /// Holds the limit rows read for the selected component; its KPLimityWybor table feeds
        /// bdsKategoria and so the category combo.
        /// </summary>
        private Infra.KP.Kadry.KPPLA_STALE.DSPlaStale ds;
        private Infra.Formy.InfraNumericEdit txtWartosc;

         /// <summary>
         /// Runs on load and on every change of the component code, so it must rebuild all
         /// dependent state each time. It resets the period fields from the component's cycle and
         /// reloads the category list and suggested value from that component's limit table.
         /// </summary>
         private void PrzygotujFormeDlaSkladnika()
        {
            XSlSkPl sl = pskKodSkladnika.Wartosc as XSlSkPl;
            bool bTabStopRok = false; // widoczność pola   pusta lub wszystko albo ktore z nich
            bool bTabStopKwartal = false; // widoczność pola   pusta lub wszystko albo ktore z nich
            bool bTabStopMc = false; // widoczność pola    pusta lub wszystko albo ktore z nich
            if (sl != null)   // na razie nic nie wybrano
            {
                // Cycle 'K' makes year and quarter editable, 'R' only year, and any other letter
                // year and month. Fields that are not editable get value 0.
                switch (Char.ToUpper(sl.cykl))
                {
                    case 'K': bTabStopRok = bTabStopKwartal = true;
                        break;
                    case 'R': bTabStopRok = true;
                        break;
                    default: bTabStopRok = bTabStopMc = true;
                        break;
                }
                lblWaluta.Text = string.IsNullOrWhiteSpace(sl.syWaluty) ? "" : "(" + sl.syWaluty.ToUpper() + ")";

            }
            else
            {
                lblWaluta.Text = "";
            }
            // Defaults come from the list's settlement year and month. For example, month 5 gives
            // month field 5, and the quarter comes from rK, which is built from the start of that
            // month.
            RokMiesiac rM = new RokMiesiac((int)listaPlac.rokObrach, (int)listaPlac.mcObrach);  // bieżący miesiąc +-1
            RokKwartal rK = new RokKwartal(rM.PoczatekMiesiaca);   // rok i kwartał do wyrzucenia niżej
            numRokNal.ReadOnly = !bTabStopRok;
            numRokNal.TabStop = bTabStopRok;
            numRokNal.Value = !bTabStopRok ? 0 : rM.Rok;  // domyślnie ,że w poprzednim lub w bieżącym roku
            numKwartNal.ReadOnly = !bTabStopKwartal;
            numKwartNal.TabStop = bTabStopKwartal;
            numKwartNal.Value = !bTabStopKwartal ? 0 : rK.Kwartal;  // domyślnie, że w poprzednim lub w bieżącym kwartale
            numMcNal.ReadOnly = !bTabStopMc;
            numMcNal.TabStop = bTabStopRok;    // to mimo tego, że readonly jest zaproteztowany na true, 
                                               // trzeba na TRUE ustawiać bo wtedy nie pamiętając o tym nie ma fokusa
            numMcNal.Value = !bTabStopMc ? 0 : rM.Miesiac;  // domyślnie, że w poprzednim lub w bieżącym miesiącu

            // Clearing the selection first keeps a category of a previously chosen component from
            // surviving into the new list.
            cmbKategoria.SelectedIndex = -1;

            CntrlKPPla cnP = new CntrlKPPla(upr);


            cmbKategoria._ClearErrors();
            txtWartosc._ClearErrors();
            if (sl != null)
            {
                // A positive table number marks a limit component; zero or less means an ordinary
                // component with no categories.
                if (sl.nrTablicyKP > 0)   // wybrano składnik będący limitem
                {
                    bool byloWiele = cnP.CzyTabelaSkladnikaMaKategorie(sl.nrTablicyKP);
                    nag = XKPSlowniki.KPLimityNaglowki.DajObiekt(sl.nrTablicyKP);

                    if (byloWiele)     // limit z wieloma kategoriami
                    {
                        cmbKategoria.Enabled = true;
                        // Tables above 1 whose cycle is not 'R' use monthly limits, and all others
                        // use yearly limits. Both are read as they stand at the end of the
                        // settlement month.
                        if (sl.nrTablicyKP > 1 && Char.ToUpper(sl.cykl) != 'R')   // limit wieloma kwotami i kategoriami
                        {
                            ds.KPLimityMc.Clear();
                            cnP.DajKPLimityMcDlaTabeliIDaty(sl.nrTablicyKP, rM.KoniecMiesiaca, ds);
                            ds.KPLimityWybor.Clear();
                            // Each limit row is copied into KPLimityWybor with its monthly minimum
                            // and maximum as Min and Max, so UstawFormeDlaKategorii can read one
                            // table whatever the source. A progressive limit shows the rate column
                            // instead of the category column.
                            foreach (DSPlaStale.KPLimityMcRow r in ds.KPLimityMc)
                            {
                                if (nag.czyProgresja.Value == true)  // jesli progresywny to znaczy ze jest stopa
                                {
                                    cmbKategoria.Splits[0].DisplayColumns["Kateg"].Visible = false;
                                    cmbKategoria.Splits[0].DisplayColumns["Stopa"].Visible = true;
                                }
                                else
                                {
                                    cmbKategoria.Splits[0].DisplayColumns["Kateg"].Visible = true;
                                    cmbKategoria.Splits[0].DisplayColumns["Stopa"].Visible = false;
                                }
                                ds.KPLimityWybor.AddKPLimityWyborRow(r.NrTablicyKP, r.DataZmiany, r.Lp, r.CzyPrzedzial, r.Kateg, r.Stopa, r.MinMc, r.MaxMc, r.Oper, r.DataCzas);
                            }
                            // Suggests a value for whatever category the combo now holds; with
                            // nothing selected this does nothing.
                            UstawFormeDlaKategorii();
                        }
                        else   // limit wieloma kwotami i kategoriami
                        {
                            ds.KPLimityRok.Clear();
                            cnP.DajKPLimityRokDlaTabeliIDaty(sl.nrTablicyKP, rM.KoniecMiesiaca, ds);
                            ds.KPLimityWybor.Clear();
                            // Same copy as above, but the yearly minimum and maximum fill Min and
                            // Max.
                            foreach (DSPlaStale.KPLimityRokRow r in ds.KPLimityRok)
                            {
                                if (nag.czyProgresja.Value == true)  // jesli progresywny to znaczy ze jest stopa
                                {
                                    cmbKategoria.Splits[0].DisplayColumns["Kateg"].Visible = false;
                                    cmbKategoria.Splits[0].DisplayColumns["Stopa"].Visible = true;
                                }
                                else
                                {
                                    cmbKategoria.Splits[0].DisplayColumns["Kateg"].Visible = true;
                                    cmbKategoria.Splits[0].DisplayColumns["Stopa"].Visible = false;
                                }
                                ds.KPLimityWybor.AddKPLimityWyborRow(r.NrTablicyKP, r.DataZmiany, r.Lp, r.CzyPrzedzial, r.Kateg, r.Stopa, r.MinRok, r.MaxRok, r.Oper, r.DataCzas);
                            }
                            UstawFormeDlaKategorii();
                        }
                    }
                    else   // limit z jedną kategorią
                    {
                        // With a single category there is nothing to choose, so nag is cleared and
                        // the value is suggested directly from the first limit row, if any row
                        // exists.
                        nag=null;
                        cmbKategoria.Enabled = false;
                        if (sl.nrTablicyKP > 1 && Char.ToUpper(sl.cykl) != 'R')
                        {
                            ds.KPLimityMc.Clear();
                            cnP.DajKPLimityMcDlaTabeliIDaty(sl.nrTablicyKP, rM.KoniecMiesiaca, ds);
                            if (ds.KPLimityMc.Count > 0)
                            {
                                txtWartosc.Value = ds.KPLimityMc[0].MinMc;
                            }
                        }
                        else
                        {
                            ds.KPLimityRok.Clear();
                            cnP.DajKPLimityRokDlaTabeliIDaty(sl.nrTablicyKP, rM.KoniecMiesiaca, ds);
                            if (ds.KPLimityRok.Count > 0)
                            {
                                txtWartosc.Value = ds.KPLimityRok[0].MinRok;
                            }
                        }
                    }
                }
                else   // wybrano składnik nie będący limitem
                {
                    cmbKategoria.Enabled = false;
                    cmbKategoria.SelectedIndex = -1;
                }
            }
            else   // na razie nic nie wybrano
            {
                cmbKategoria.Enabled = false;
            }
        }

        /// <summary>
        /// Suggests a value for the selected category: the rate for a progressive limit, otherwise
        /// the row's minimum. It does nothing when no category is selected or nag is null.
        /// </summary>
        private void UstawFormeDlaKategorii()
        {
            txtWartosc._ClearErrors();
            if (cmbKategoria.SelectedIndex >= 0)
            {
                if (nag != null)
                {
                    // The binding source's current row follows the combo selection, so this is the
                    // KPLimityWyborRow behind the chosen category.
                    DSPlaStale.KPLimityWyborRow r = (DSPlaStale.KPLimityWyborRow)((DataRowView)bdsKategoria.Current).Row;

                    if (nag.czyProgresja.Value == true)  // jesli progresywny to znaczy ze jest stopa
                    {
                        txtWartosc.Value = r.Stopa;
                    }
                    else   // w przeciwnym przypadku podpowiada minimum
                    {
                        txtWartosc.Value = r.Min;
                    }
                }
            }
        }

        /// <summary>
        /// These five account and order values are input and output: the caller may preset them,
        /// and OK overwrites all five from the account group.
        /// </summary>
        public string WprowadzoneSyStan { get; set; }
        public string WprowadzoneZlecenie { get; set; }
        public string WprowadzonyZaklad { get; set; }
        public string WprowadzonaKomorka { get; set; }
        public string WprowadzoneKonto { get; set; }

        /// <summary>
        /// Null means adding a new component. A non-null object switches the form to editing, and
        /// after OK it holds the created or updated component.
        /// </summary>
        public KPWyplatySkladniki WprowadzonySkladnikListyPlac { get; set; }

        /// <summary>
        /// ExtendForm runs after InitializeComponent, so the extender works on controls that
        /// already exist.
        /// </summary>
        public FrmKPLpOsobaEdycjaDM(Uprawnienia upr, CntrlListaPlac cntrl, KPWyplatyRejestr listaPlac, DSKPLpWyborOsob.WyborOsobRow osobaUmowa)
        {
            InitializeComponent();
            this.upr = upr;
            this.cntrl = cntrl;
            this.listaPlac = listaPlac;
            this.osobaUmowa = osobaUmowa;

            infraFormExtender1.ExtendForm();
        }

        /// <summary>
        /// Only presets that are not blank replace the account group's defaults. The group's period
        /// is taken from the company's current period.
        /// </summary>
        private void FrmKPLpOsobaEdycjaDM_Load(object sender, EventArgs e)
        {
            grbWczytajKontoZlecenie.OkresO = CntrlXOkresy.okresFirmy.okresO;

            if (!string.IsNullOrWhiteSpace(WprowadzonaKomorka))
                grbWczytajKontoZlecenie.Komorka = WprowadzonaKomorka;

            if (!string.IsNullOrWhiteSpace(WprowadzonyZaklad))
                grbWczytajKontoZlecenie.SyZak = WprowadzonyZaklad;

            if (!string.IsNullOrWhiteSpace(WprowadzoneSyStan))
                grbWczytajKontoZlecenie.SyStan = WprowadzoneSyStan;

            if (!string.IsNullOrWhiteSpace(WprowadzoneZlecenie))
                grbWczytajKontoZlecenie.Zlecenie = WprowadzoneZlecenie;

            if (!string.IsNullOrWhiteSpace(WprowadzoneKonto))
                grbWczytajKontoZlecenie.Konto = WprowadzoneKonto;

            PrzygotujFormeDlaSkladnika();

            // In edit mode the component code is locked, so only value, category and periods can
            // change. Focus goes to the value field rather than to the code.
            if (WprowadzonySkladnikListyPlac != null)
            {
                Text = "Zmiana składnika listy płac";
                pskKodSkladnika.ReadOnly = true;
                pskKodSkladnika.TabStop = false;
                PrzepiszDaneDoKontrolek();
                txtWartosc.Select();
                txtWartosc.Focus();
            }
            else
            {
                Text = "Dopisanie składnika do listy płac";
                pskKodSkladnika.Select();
                pskKodSkladnika.Focus();
            }
        }

        /// <summary>
        /// Setting the code text comes first. The category check below relies on KPLimityWybor
        /// already holding the limit rows filled by PrzygotujFormeDlaSkladnika, which is hooked to
        /// the code control's OnTextChange. The stored value and periods are written last so the
        /// defaults set there do not overwrite them.
        /// </summary>
        private void PrzepiszDaneDoKontrolek()
        {
            pskKodSkladnika.Text = WprowadzonySkladnikListyPlac.kodSkPl;
            if (!string.IsNullOrWhiteSpace(WprowadzonySkladnikListyPlac.opisPzycji))
            {
                // A stored category is selected only if it exists among the loaded limit rows,
                // matched on Kateg, the combo's value member. Otherwise the combo stays empty.
                if (ds.KPLimityWybor.Any(l => l.Kateg == WprowadzonySkladnikListyPlac.opisPzycji))
                {
                    cmbKategoria.SelectedValue = WprowadzonySkladnikListyPlac.opisPzycji;
                }
            }

            txtWartosc.Value = WprowadzonySkladnikListyPlac.wartoscLP.Value; // decimal /

            numRokNal.Value = WprowadzonySkladnikListyPlac.rokNalezny.Value; // int 
            numMcNal.Value = WprowadzonySkladnikListyPlac.mcNalezny.Value; // int 
            numKwartNal.Value = WprowadzonySkladnikListyPlac.kwartalNalezny.Value; // int 
        }

        /// <summary>
        /// Opens the component help lookup positioned on the current code and limited to every
        /// component dictionary except A and Z, the same types that validation rejects. For
        /// example, symbols a, P, z and d give the filter "P|D".
        /// </summary>
        private void pskKodSkladnika_OnSzukajClick(object sender, EventArgs args)
        {
            CtrlXSlSkPl uch = CtrlXSlSkPl.DajUchwyt(upr);


            XSlSkPl sl = XSlSkPl.DajObiekt(pskKodSkladnika.Text);
            string[] sySlowniki = XSlSkPl.DajWszystkieSymboleSlownikowSklPlac();

            sySlowniki = sySlowniki.Select(sySlow => new
            {
                sySlownik = sySlow,
                syUpper = sySlow.ToUpper()
            }).Where(para => para.syUpper != "A" && para.syUpper != "Z")
            .Select(para => para.syUpper).ToArray();

            string syWszyscy = string.Join("|",sySlowniki);

            XSlSkPl slWyb = uch.WywolanieSlSkPlPomoc(CntrlXOkresy.okresFirmy.okresO, new TypSkladnikaPlacy(syWszyscy,string.Empty), sl, this);
            // A cancelled lookup returns null and leaves the code unchanged.
            if (slWyb != null)
            {
                pskKodSkladnika.Text = slWyb.kodSkl;
            }
        }

        /// <summary>
        /// Components from dictionary A or Z cannot be entered here. A critical error blocks the
        /// form and points the user to absence registration or the benefits file instead.
        /// </summary>
        private void pskKodSkladnika__CustomValidation(object sender, CustomValidationEventArgs e)
        {
            if (!string.IsNullOrWhiteSpace(pskKodSkladnika.Text))
            {
                char syTyp = char.ToUpper(XSlSkPl.DajObiekt(pskKodSkladnika.Text).sySlowSkPl);
                if (syTyp == 'A')
                {
                    e.CriticalError = true;
                    e.ErrorMessage = "Przejdź do rejestracji absencji";
                }
                else
                    if (syTyp == 'Z')
                    {
                        e.CriticalError = true;
                        e.ErrorMessage = "Przejdź do kartoteki zasiłków";
                    }
            }
        }

        private void pskKodSkladnika_OnTextChange(object sender, EventArgs args)
        {
            PrzygotujFormeDlaSkladnika();
        }

  

        private void cmbKategoria_TextChanged(object sender, EventArgs e)
        {
            UstawFormeDlaKategorii();
        }


        /// <summary>
        /// Nothing is saved unless the whole form validates.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            if (InfraFormExtender.Validate(this))
            {
                WprowadzoneKonto = grbWczytajKontoZlecenie.Konto;
                WprowadzoneSyStan = grbWczytajKontoZlecenie.SyStan;
                WprowadzoneZlecenie = grbWczytajKontoZlecenie.Zlecenie;
                WprowadzonyZaklad = grbWczytajKontoZlecenie.SyZak;
                WprowadzonaKomorka = grbWczytajKontoZlecenie.Komorka;

                var sl = pskKodSkladnika.Wartosc as XSlSkPl;
                // A currency symbol is stored only for components measured in currency, where the
                // measure type is 'W'; all others get null.
                string syWaluta = char.ToUpper(sl.rodzajMiaryEw) == 'W' ? sl.syWaluty : null;

                if (WprowadzonySkladnikListyPlac == null)  // tworzone są obiekty  tutaj klasa sama się wywoła dla pojedynczego składnika
                {

                    // The new position number is the list's highest existing position plus one;
                    // for example, a maximum of 7 gives 8. Contract type and basic or additional
                    // flag are reduced to their first character.
                    KPWyplatySkladniki skLpWyp = new KPWyplatySkladniki(listaPlac.okresO, listaPlac.rejestrLP, listaPlac.rokObrach,
                        listaPlac.mcObrach, listaPlac.nrListy,
                        KPWyplatySkladniki.DajMaxIdPozycjiLP(listaPlac.okresO.Value, listaPlac.rejestrLP.Value,
                           listaPlac.rokObrach.Value, listaPlac.mcObrach.Value, listaPlac.nrListy.Value) + 1,
                        osobaUmowa.NrEwid, osobaUmowa.NrUmowy, osobaUmowa.TypUmowy[0], osobaUmowa.NrUmowy,
                               osobaUmowa.PodstDodat[0], pskKodSkladnika.Text,
                        string.Empty, (decimal)txtWartosc.Value,
                        null, null, null, null,
                        (int)numRokNal.Value, (int)numMcNal.Value, (int)numKwartNal.Value,
                        syWaluta, 0, 0, 0, 0,
                        string.Empty, string.Empty, "02", sl.kolejnoscOblicz, sl.kolejnoscPotrac,
                    0, 0, 0, 0,
                    upr.Login, DateTime.Now);
                    WprowadzonySkladnikListyPlac = skLpWyp;
                }
                else   // zamieniane są tylko wartości w obiekcie, reszta pozostaje bez zmian
                {
                    // Editing changes only the value, the periods and the origin stage; the
                    // account fields and other data of the object stay as they were.
                    WprowadzonySkladnikListyPlac.wartoscLP = (decimal)txtWartosc.Value;
                    WprowadzonySkladnikListyPlac.rokNalezny = (int)numRokNal.Value;
                    WprowadzonySkladnikListyPlac.mcNalezny = (int)numMcNal.Value;
                    WprowadzonySkladnikListyPlac.kwartalNalezny = (int)numKwartNal.Value;
                    WprowadzonySkladnikListyPlac.pochodzenieEtap = "02";
                }
                // The chosen category is stored as the position description, and an empty string
                // is stored when no category is selected. PrzepiszDaneDoKontrolek reads it back
                // the same way.
                if (cmbKategoria.SelectedIndex >= 0)
                {
                    WprowadzonySkladnikListyPlac.opisPzycji = cmbKategoria.SelectedValue.ToString();
                }
                else
                {
                   WprowadzonySkladnikListyPlac.opisPzycji = string.Empty;
                }
                // The component is recalculated against the period's balance currency before the
                // dialog closes with OK.
                string waluta = GarmeTor.XFirmaCechy.DajWaluteBilansowa(listaPlac.okresO.Value);
                cntrl.KPLPOblicz_WyplatyWaluty(waluta, WprowadzonySkladnikListyPlac, listaPlac);
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        /// <summary>
        /// Disposes the designer container and the components registered in it, such as the binding
        /// source and the form extender.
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
        /// Designer layout. The combo is bound through bdsKategoria to ds.KPLimityWybor, shows
        /// ExprPrezentacja and returns Kateg. The period fields allow 0 up to 12 for month, 4 for
        /// quarter and 9999 for year, and the cancel button closes the dialog with
        /// DialogResult.Cancel.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmKPLpOsobaEdycjaDM));
            C1.Win.C1List.Style style1 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style2 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style3 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style4 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style5 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style6 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style7 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style8 = new C1.Win.C1List.Style();
            this.panel1 = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txtWartosc = new Infra.Formy.InfraNumericEdit();
            this.label6 = new System.Windows.Forms.Label();
            this.cmbKategoria = new Infra.Formy.InfraC1Combo();
            this.bdsKategoria = new System.Windows.Forms.BindingSource(this.components);
            this.ds = new Infra.KP.Kadry.KPPLA_STALE.DSPlaStale();
            this.lblWaluta = new System.Windows.Forms.Label();
            this.numMcNal = new System.Windows.Forms.NumericUpDown();
            this.numKwartNal = new System.Windows.Forms.NumericUpDown();
            this.numRokNal = new System.Windows.Forms.NumericUpDown();
            this.pskKodSkladnika = new Infra.Formy.ProstySlownikKontrolka();
            this.grbWczytajKontoZlecenie = new Infra.KP.Komponent.GrbWczytajKontoZlecenie();
            this.label2 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.infraFormExtender1 = new Infra.Formy.InfraFormExtender(this.components);
            this.btnAnuluj = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtWartosc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbKategoria)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsKategoria)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ds)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMcNal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numKwartNal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numRokNal)).BeginInit();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.groupBox1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(8);
            this.panel1.Size = new System.Drawing.Size(661, 330);
            this.panel1.TabIndex = 0;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.txtWartosc);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.cmbKategoria);
            this.groupBox1.Controls.Add(this.lblWaluta);
            this.groupBox1.Controls.Add(this.numMcNal);
            this.groupBox1.Controls.Add(this.numKwartNal);
            this.groupBox1.Controls.Add(this.numRokNal);
            this.groupBox1.Controls.Add(this.pskKodSkladnika);
            this.groupBox1.Controls.Add(this.grbWczytajKontoZlecenie);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(8, 8);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(645, 314);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Dane składnika";
            // 
            // txtWartosc
            // 
            this.txtWartosc._CyfrPoPrzecinku = 4;
            this.txtWartosc._CyfrPrzedPrzecinkiem = 12;
            this.txtWartosc._NazwaPola = "Wartość";
            this.txtWartosc.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage")));
            this.txtWartosc.CustomFormat = "###########0.00##";
            this.txtWartosc.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtWartosc.Location = new System.Drawing.Point(113, 70);
            this.txtWartosc.Name = "txtWartosc";
            this.txtWartosc.Size = new System.Drawing.Size(138, 20);
            this.txtWartosc.TabIndex = 5;
            this.txtWartosc.Tag = null;
            this.txtWartosc.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.UpDown;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(20, 47);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(55, 13);
            this.label6.TabIndex = 2;
            this.label6.Text = "Kategoria:";
            // 
            // cmbKategoria
            // 
            this.cmbKategoria._NazwaPola = "Kategoria";
            this.cmbKategoria._PierwszaWartosc = -1;
            this.cmbKategoria._Wymagane = false;
            this.cmbKategoria.AddItemSeparator = ';';
            this.cmbKategoria.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbKategoria.Caption = "";
            this.cmbKategoria.CaptionHeight = 17;
            this.cmbKategoria.CaptionStyle = style1;
            this.cmbKategoria.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.cmbKategoria.ColumnCaptionHeight = 17;
            this.cmbKategoria.ColumnFooterHeight = 17;
            this.cmbKategoria.ColumnWidth = 100;
            this.cmbKategoria.ComboStyle = C1.Win.C1List.ComboStyleEnum.DropdownList;
            this.cmbKategoria.ContentHeight = 15;
            this.cmbKategoria.DataSource = this.bdsKategoria;
            this.cmbKategoria.DeadAreaBackColor = System.Drawing.Color.Empty;
            this.cmbKategoria.DisplayMember = "ExprPrezentacja";
            this.cmbKategoria.EditorBackColor = System.Drawing.SystemColors.Window;
            this.cmbKategoria.EditorFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.cmbKategoria.EditorForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbKategoria.EditorHeight = 15;
            this.cmbKategoria.EvenRowStyle = style2;
            this.cmbKategoria.FooterStyle = style3;
            this.cmbKategoria.HeadingStyle = style4;
            this.cmbKategoria.HighLightRowStyle = style5;
            this.cmbKategoria.Images.Add(((System.Drawing.Image)(resources.GetObject("cmbKategoria.Images"))));
            this.cmbKategoria.ItemHeight = 15;
            this.cmbKategoria.KolumnaOpisu = null;
            this.cmbKategoria.KontrolkaOpisu = null;
            this.cmbKategoria.Location = new System.Drawing.Point(113, 43);
            this.cmbKategoria.MatchEntryTimeout = ((long)(2000));
            this.cmbKategoria.MaxDropDownItems = ((short)(5));
            this.cmbKategoria.MaxLength = 32767;
            this.cmbKategoria.MouseCursor = System.Windows.Forms.Cursors.Default;
            this.cmbKategoria.Name = "cmbKategoria";
            this.cmbKategoria.NullText = null;
            this.cmbKategoria.OddRowStyle = style6;
            this.cmbKategoria.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
            this.cmbKategoria.ReadOnlyForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbKategoria.RowDivider.Color = System.Drawing.Color.DarkGray;
            this.cmbKategoria.RowDivider.Style = C1.Win.C1List.LineStyleEnum.None;
            this.cmbKategoria.RowSubDividerColor = System.Drawing.Color.DarkGray;
            this.cmbKategoria.SelectedStyle = style7;
            this.cmbKategoria.Size = new System.Drawing.Size(508, 21);
            this.cmbKategoria.Style = style8;
            this.cmbKategoria.TabIndex = 3;
            this.cmbKategoria.ValueMember = "Kateg";
            this.cmbKategoria.TextChanged += new System.EventHandler(this.cmbKategoria_TextChanged);
            this.cmbKategoria.PropBag = resources.GetString("cmbKategoria.PropBag");
            // 
            // bdsKategoria
            // 
            this.bdsKategoria.DataMember = "KPLimityWybor";
            this.bdsKategoria.DataSource = this.ds;
            // 
            // ds
            // 
            this.ds.DataSetName = "DSPlaStale";
            this.ds.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // lblWaluta
            // 
            this.lblWaluta.AutoSize = true;
            this.lblWaluta.Location = new System.Drawing.Point(254, 73);
            this.lblWaluta.Name = "lblWaluta";
            this.lblWaluta.Size = new System.Drawing.Size(0, 13);
            this.lblWaluta.TabIndex = 6;
            // 
            // numMcNal
            // 
            this.numMcNal.Location = new System.Drawing.Point(113, 148);
            this.numMcNal.Maximum = new decimal(new int[] {
            12,
            0,
            0,
            0});
            this.numMcNal.Name = "numMcNal";
            this.numMcNal.Size = new System.Drawing.Size(138, 20);
            this.numMcNal.TabIndex = 12;
            // 
            // numKwartNal
            // 
            this.numKwartNal.Location = new System.Drawing.Point(113, 122);
            this.numKwartNal.Maximum = new decimal(new int[] {
            4,
            0,
            0,
            0});
            this.numKwartNal.Name = "numKwartNal";
            this.numKwartNal.Size = new System.Drawing.Size(138, 20);
            this.numKwartNal.TabIndex = 10;
            // 
            // numRokNal
            // 
            this.numRokNal.Location = new System.Drawing.Point(113, 96);
            this.numRokNal.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.numRokNal.Name = "numRokNal";
            this.numRokNal.Size = new System.Drawing.Size(138, 20);
            this.numRokNal.TabIndex = 8;
            // 
            // pskKodSkladnika
            // 
            this.pskKodSkladnika._MaskaInfra = false;
            this.pskKodSkladnika._NazwaPola = "Kod składnika";
            this.pskKodSkladnika.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pskKodSkladnika.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.pskKodSkladnika.CzlonPo = "";
            this.pskKodSkladnika.CzlonPrzed = "";
            this.pskKodSkladnika.EditMask = null;
            this.pskKodSkladnika.KlasaDziedzinowa = "Infra.GarmeTor.XSlSkPl";
            this.pskKodSkladnika.Location = new System.Drawing.Point(113, 17);
            this.pskKodSkladnika.MaxLength = 32767;
            this.pskKodSkladnika.Name = "pskKodSkladnika";
            this.pskKodSkladnika.NullText = null;
            this.pskKodSkladnika.PlikDLL = "GarmeTor.dll";
            this.pskKodSkladnika.Size = new System.Drawing.Size(508, 20);
            this.pskKodSkladnika.StosunekDlugosci = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.pskKodSkladnika.StronaBledow = Infra.Formy.StronaWyswietlania.Prawa;
            this.pskKodSkladnika.StronaOpisu = Infra.Formy.StronaWyswietlania.Prawa;
            this.pskKodSkladnika.TabIndex = 1;
            this.pskKodSkladnika.Wartosc = null;
            this.pskKodSkladnika.OnSzukajClick += new Infra.Formy.Szukaj(this.pskKodSkladnika_OnSzukajClick);
            this.pskKodSkladnika.OnTextChange += new Infra.Formy.TextChange(this.pskKodSkladnika_OnTextChange);
            this.pskKodSkladnika._CustomValidation += new Infra.Formy.ValidateControl(this.pskKodSkladnika__CustomValidation);
            // 
            // grbWczytajKontoZlecenie
            // 
            this.grbWczytajKontoZlecenie.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grbWczytajKontoZlecenie.Komorka = "";
            this.grbWczytajKontoZlecenie.Location = new System.Drawing.Point(23, 176);
            this.grbWczytajKontoZlecenie.Name = "grbWczytajKontoZlecenie";
            this.grbWczytajKontoZlecenie.OkresO = -1;
            this.grbWczytajKontoZlecenie.PominRodzajKosztow = true;
            this.grbWczytajKontoZlecenie.ReadOnly = false;
            this.grbWczytajKontoZlecenie.Size = new System.Drawing.Size(601, 122);
            this.grbWczytajKontoZlecenie.SyStan = "";
            this.grbWczytajKontoZlecenie.SyZak = "";
            this.grbWczytajKontoZlecenie.TabIndex = 13;
            this.grbWczytajKontoZlecenie.Zlecenie = "";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(20, 73);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(50, 13);
            this.label2.TabIndex = 4;
            this.label2.Text = "Wartość:";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(20, 150);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(85, 13);
            this.label5.TabIndex = 11;
            this.label5.Text = "Miesiąc należny:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(20, 21);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(79, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Kod składnika:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(20, 124);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(86, 13);
            this.label4.TabIndex = 9;
            this.label4.Text = "Kwartał należny:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(20, 98);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(69, 13);
            this.label3.TabIndex = 7;
            this.label3.Text = "Rok należny:";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.infraFormExtender1);
            this.panel2.Controls.Add(this.btnAnuluj);
            this.panel2.Controls.Add(this.btnOK);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 330);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(661, 35);
            this.panel2.TabIndex = 1;
            // 
            // infraFormExtender1
            // 
            this.infraFormExtender1.Location = new System.Drawing.Point(29, 12);
            this.infraFormExtender1.Name = "infraFormExtender1";
            this.infraFormExtender1.Size = new System.Drawing.Size(446, 16);
            this.infraFormExtender1.SupressKeyEvents = false;
            this.infraFormExtender1.TabIndex = 2;
            this.infraFormExtender1.TabStop = false;
            // 
            // btnAnuluj
            // 
            this.btnAnuluj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAnuluj.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnAnuluj.Image = global::Infra.KP.Properties.Resources.button_Anuluj;
            this.btnAnuluj.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnAnuluj.Location = new System.Drawing.Point(574, 6);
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
            this.btnOK.Location = new System.Drawing.Point(493, 6);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "&OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // FrmKPLpOsobaEdycjaDM
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnAnuluj;
            this.ClientSize = new System.Drawing.Size(661, 365);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmKPLpOsobaEdycjaDM";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Dopisywanie / zmiana składnika do listy płac";
            this.Load += new System.EventHandler(this.FrmKPLpOsobaEdycjaDM_Load);
            this.panel1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtWartosc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbKategoria)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsKategoria)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ds)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMcNal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numKwartNal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numRokNal)).EndInit();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
