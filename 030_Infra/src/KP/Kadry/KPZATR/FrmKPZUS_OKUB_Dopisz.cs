/*
 * Drives a modal dialog that creates, edits or only displays one insurance period (KPKUPiCUZUS)
 * for an employee contract. The period is either tied to the contract ('P') or additional ('D').
 * The caller builds the dialog with permissions and a CtrlKPZUS_OKUB controller, may set the
 * public fields, and then calls Dopisz, Modyfikuj or Pokaz; each fills the controls and calls
 * ShowDialog. While the dialog is open, validators on the title, start date, end date and absence
 * code check the input, and the title and start-date validators rebuild the working table dtRob
 * shown in the grid, warning first when grid rows were edited. koncowaWalidacja is false during
 * this interactive phase and true once OK is pressed, when btnOk_Click turns the control values
 * into the result exposed by the KPKUPiCUZUS property.
 */
using C1.Win.C1FlexGrid;
using C1.Win.C1List;
using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra.KP.Dziedzinowa;
using Infra.KP.Kadry.KPEKP.Model;
using Infra.KP.Slowniki;
using Infra.KP.Slowniki.KPSlRozne.Logika;
using Infra.GarmeTor;
using Infra.GarmeTor.XKP;
using Infra.GarmeTor.XKP.StrukturyDanychKP;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Infra.KP.Kadry.KPZATR
{
    using StrukturyDanychKP = Infra.GarmeTor.XKP.StrukturyDanychKP;
    public class FrmKPZUS_OKUB_Dopisz : System.Windows.Forms.Form
    {
        /// <summary>
        /// Contract key copied from the KPKUPiC passed to Dopisz, Modyfikuj or Pokaz. nrEwid,
        /// typUmowy and podstDodat are later passed to both the overlap check and the result;
        /// nrUmowy goes only into the result.
        /// </summary>
        private int nrEwid;
        private char typUmowy;
        private string nrUmowy;
        private KPKUPiC wybranaUmowa;
        /// <summary>
        /// Copied from the edited period in Modyfikuj and Pokaz and written unchanged into the
        /// result. In Dopisz it stays '0'. While it is '1', UtworzTabeleRob returns at once, so no
        /// table is built.
        /// </summary>
        private char ubezpPrzerwa = '0'; // czy przerwa w ubezpieczeniu, 0-nie, 1-tak (tylko przy edycji)
        private char podstDodat; // podstawa przystąpienia do ubezpieczenia ewentualny 'D' - dodatkowe
        /// <summary>
        /// Only the first character of the contract's statusZatrudn is kept; in Dopisz an
        /// unreadable value falls back to 'O'.
        /// </summary>
        private char statusZatrudn; // P/O - pracownik / obcy - status zatrudnienia
        /// <summary>
        /// Null until btnOk_Click passes validation outside view mode; the caller reads it through
        /// the KPKUPiCUZUS property after the dialog returns.
        /// </summary>
        private KPKUPiCUZUS wynik;
        private Uprawnienia upr;
        private KPKUPiCUZUS modyfikowany = null;
        private CtrlKPZUS_OKUB cntrlKpzusOkub;
        /// <summary>
        /// Public settings read by Dopisz, so the caller sets them before that call. An empty
        /// kodNFZ takes the dictionary default, and a date with a year of 1900 or less is ignored.
        /// umZakonczona turns on the overlap checks in both date validators and skips the type '1'
        /// default title. kodUbZUS and okresod are also overwritten by the validators to remember
        /// which title and start date the current table was built for.
        /// </summary>
        public string kodNFZ = "";
        public string kodUbZUS = "";
        public string kodAbsTytUb = "";
        public DateTime okresod;
        public DateTime okresdo;
        public bool enableOkresOd = false;
        /// <summary>
        /// Text of the grid cell saved by BeforeEdit and compared by AfterEdit; only those two
        /// handlers share it.
        /// </summary>
        private string wartoscObowiazek;
        /// <summary>
        /// Starts true, is set false at the end of Dopisz, Modyfikuj and Pokaz, and is set back to
        /// true in btnOk_Click. cmbKodAbsencji__CustomValidation opens the absence picker only
        /// while it is false, so the final validation on OK does not prompt again.
        /// </summary>
        private bool koncowaWalidacja = true;
        /// <summary>
        /// Working table from cntrlKpzusOkub.TabelaKpSlSklZUS, replaced each time UtworzTabeleRob
        /// runs. Rows whose cells were edited carry a true "zmiana" flag, which the title and
        /// start-date validators look for before discarding the table.
        /// </summary>
        public DataTable dtRob;

        /// <summary>
        /// Set only by Pokaz; it makes btnOk_Click close the dialog without validating.
        /// </summary>
        private bool podglad = false;
        public bool umZakonczona = false;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btnAnuluj;
        private System.Windows.Forms.Button btnOk;
        private Infra.Formy.InfraFormExtender infraFormExtender1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private Infra.Formy.ProstySlownikKontrolka pskTytulUbezpieczenia;
        private Infra.Formy.InfraDateEdit ideDataUbezpieczeniaOd;
        private Infra.Formy.InfraCombo cmbStatusUbezp;
        private Infra.Formy.ProstySlownikKontrolka pskKodNFZ;
        private System.Windows.Forms.Label label6;
        private Infra.Formy.InfraDateEdit ideDataUbezpieczeniaDo;
        private System.Windows.Forms.Label label7;
        private Infra.Formy.InfraDateEdit ideDataDokWyrejestrowania;
        private System.Windows.Forms.Label label5;
        private Infra.Formy.InfraDateEdit ideDataDokZgloszenia;
        private System.Windows.Forms.Label label4;
        private Infra.Formy.InfraFlexGrid infraFlexGridRob;
        private System.Windows.Forms.Label labelKodAbsencji;
        private Infra.Formy.InfraC1Combo cmbKodAbsencji;
        private System.Windows.Forms.TextBox txtKodAbsencjiOpis;
        private System.Windows.Forms.BindingSource bdsKodAbsencji;

        private FrmKPZUS_OKUB_Dopisz()
        {
            InitializeComponent();

            infraFormExtender1.ExtendForm();

            pskTytulUbezpieczenia.CzlonPrzed = "";
            pskKodNFZ.CzlonPrzed = XKPConst.KPSlRozneSymbSlowKodNFZ;

            // Items are added Obcy first, then Pracownik, so SelectedIndex 0 means 'O' and 1 means
            // 'P' everywhere else in this class.
            cmbStatusUbezp.Items.Add(StrukturyDanychKP.StatusZatrudnienia.StatusZatrudnieniaObcy);
            cmbStatusUbezp.Items.Add(StrukturyDanychKP.StatusZatrudnienia.StatusZatrudnieniaPracownik);

            infraFlexGridRob.DataSource = dtRob;
        }

        /// <summary>
        /// upr supplies permissions to the dictionary lookups and the login stored in the result;
        /// cntrl serves the absence lookups and builds the working table.
        /// </summary>
        public FrmKPZUS_OKUB_Dopisz(Uprawnienia upr, CtrlKPZUS_OKUB cntrl)
            : this() // wywołaj najpierw podstawowy konstruktor
        {
            this.upr = upr;
            cntrlKpzusOkub = cntrl;
        }

        #region Properties

        /// <summary>
        /// Returns the period built by the last successful OK, or null when the dialog was
        /// cancelled or only viewed.
        /// </summary>
        public KPKUPiCUZUS KPKUPiCUZUS
        {
            get
            {
                return wynik;
            }
        }

        #endregion

        #region Public Functions

        /// <summary>
        /// Prepares a new period for wybranaUmowa and shows the dialog. Controls stay editable
        /// except those the designer disabled and the start date, which follows enableOkresOd. The
        /// absence code row appears only when ubezpPodstDodat is 'D'.
        /// </summary>
        public DialogResult Dopisz(KPKUPiC wybranaUmowa, char ubezpPodstDodat, IWin32Window oknoRodzica)
        {
            this.nrEwid = wybranaUmowa.nrEwid;
            this.typUmowy = wybranaUmowa.typUmowy;
            this.nrUmowy = wybranaUmowa.nrUmowy;
            this.wybranaUmowa = wybranaUmowa;
            this.podstDodat = ubezpPodstDodat;
            bool dodatkowe = ubezpPodstDodat == 'D';

            cmbKodAbsencji.Visible = dodatkowe;
            txtKodAbsencjiOpis.Visible = dodatkowe;
            labelKodAbsencji.Visible = dodatkowe;

            try
            {
                // Substring throws on a null or empty status, and char.Parse cannot fail on a
                // one-character string, so the catch covers a missing status and maps it to 'O'.
                statusZatrudn = char.Parse(wybranaUmowa.statusZatrudn.Substring(0, 1));
            }
            catch
            {
                statusZatrudn = 'O';
            }

            // The dictionary default is used only when the caller left kodNFZ empty; a null
            // default leaves the field blank.
            KPSlRozne kodnfzdorozm = KPSlRozne.DajObiektDomyslny(XKPConst.KPSlRozneSymbSlowKodNFZ);
            if (kodNFZ == "")
            {
                if (kodnfzdorozm != null)
                {
                    pskKodNFZ.Text = kodnfzdorozm.kod;
                }
            }
            else
            {
                pskKodNFZ.Text = kodNFZ;
            }

            // For a contract-based period on a contract that has not ended, contract type '1'
            // overrides any kodUbZUS the caller set. Otherwise the caller's value is shown as is,
            // possibly empty.
            if (dodatkowe == false && umZakonczona == false)
                if (wybranaUmowa.typUmowy == '1')
                {
                    kodUbZUS = "011000"; //pracownik rencista
                }

            pskTytulUbezpieczenia.Text = kodUbZUS;

            // Example: status "obcy" gives 'o', which upper-cases to 'O' and selects index 0. A
            // blank first character also selects index 0. Any other character, such as 'P',
            // selects index 1.
            if (char.ToUpper(statusZatrudn) == 'O' || statusZatrudn == ' ')
                cmbStatusUbezp.SelectedIndex = 0;
            else
                cmbStatusUbezp.SelectedIndex = 1;

            // An unset DateTime has year 1, so this check and the two below leave the field
            // untouched when the caller gave no date.
            if (okresod.Year > 1900)
                ideDataUbezpieczeniaOd.Value = okresod;

            ideDataUbezpieczeniaOd.Enabled = enableOkresOd;

            // Because of this order, okresdo from the caller overrides the contract end date for
            // contracts of a type other than '1'.
            if (wybranaUmowa.typUmowy != '1' && wybranaUmowa.dataUmowyDo.Year > 1900)
                ideDataUbezpieczeniaDo.Value = wybranaUmowa.dataUmowyDo;

            if (okresdo.Year > 1900)
                ideDataUbezpieczeniaDo.Value = okresdo;

            // The table needs a title, so with no kodUbZUS the grid stays hidden until the title
            // validator builds it.
            if (kodUbZUS != "")
                UtworzTabeleRob();

            // From here on the absence-code validator may open its picker when it runs.
            this.koncowaWalidacja = false;

            // Tytuł grupy
            this.groupBox1.Text = "Ubezpieczenie " + (ubezpPodstDodat == 'P' ? "z tytułu umowy" : "dodatkowe");
            // Any value other than 'P' gets the additional captions. Example: starting from the
            // designer title "ZUS ubezpieczenie ", 'P' yields "ZUS ubezpieczenie  do umowy -
            // dopisywanie" once Format fills {0}.
            this.Text += (ubezpPodstDodat == 'P' ? " do umowy" : " dodatkowe") + " - {0}";
            this.Text = string.Format(this.Text, "dopisywanie");

            this.ShowDialog(oknoRodzica);
            return this.DialogResult;
        }

        /// <summary>
        /// Loads an existing period for editing. The title can no longer change. The start date,
        /// status and document dates become editable only for an additional period ('D'), while the
        /// end date and NFZ code stay editable.
        /// </summary>
        public DialogResult Modyfikuj(KPKUPiC wybranaUmowa, KPKUPiCUZUS wybranyOkres, char ubezpPodstDodat, IWin32Window oknoRodzica)
        {
            this.nrEwid = wybranaUmowa.nrEwid;
            this.typUmowy = wybranaUmowa.typUmowy;
            this.nrUmowy = wybranaUmowa.nrUmowy;
            this.wybranaUmowa = wybranaUmowa;
            this.podstDodat = ubezpPodstDodat;
            bool dodatkowe = ubezpPodstDodat == 'D';

            // ubezpieczPrzerwa and the contract status must both be present, since .Value on an
            // empty nullable and Substring on an empty string throw.
            ubezpPrzerwa = wybranyOkres.ubezpieczPrzerwa.Value;
            statusZatrudn = char.Parse(wybranaUmowa.statusZatrudn.Substring(0, 1));

            cmbKodAbsencji.Visible = dodatkowe;
            txtKodAbsencjiOpis.Visible = dodatkowe;
            txtKodAbsencjiOpis.Enabled = dodatkowe;
            labelKodAbsencji.Visible = dodatkowe;
            if (dodatkowe == true)
            {
                cmbKodAbsencji.Text = wybranyOkres.kodAbsUbDodat;
                cmbKodAbsencji.KontrolkaOpisu.Enabled = true;
                txtKodAbsencjiOpis.Text = wybranyOkres.opisPrzyczynyUbDod;
            }
            pskKodNFZ.Text = wybranyOkres.kodNFZ;

            pskTytulUbezpieczenia.Enabled = false;
            pskTytulUbezpieczenia.Text = wybranyOkres.kodUbZUS;

            // Each nullable date is copied only when set, so otherwise the control keeps its empty
            // state.
            if (wybranyOkres.okresOd != null)
                ideDataUbezpieczeniaOd.Value = (System.DateTime)wybranyOkres.okresOd;
            ideDataUbezpieczeniaOd.Enabled = enableOkresOd && dodatkowe;

            if (wybranyOkres.okresDo != null)
                ideDataUbezpieczeniaDo.Value = (System.DateTime)wybranyOkres.okresDo;

            cmbStatusUbezp.Enabled = dodatkowe;
            // The stored status is compared on its upper-cased first character: 'O' or 'o' selects
            // index 0 (Obcy), anything else selects index 1.
            cmbStatusUbezp.SelectedIndex = wybranyOkres.statusUb.Value.ToString().ToUpper()[0] == 'O' ? 0 : 1;

            // Data złożenia
            if (wybranyOkres.dataDokZglosz != null)
                ideDataDokZgloszenia.Value = (System.DateTime)wybranyOkres.dataDokZglosz;
            ideDataDokZgloszenia.Enabled = dodatkowe;

            if (wybranyOkres.dataDokWyrej != null)
                ideDataDokWyrejestrowania.Value = (System.DateTime)wybranyOkres.dataDokWyrej;
            ideDataDokWyrejestrowania.Enabled = dodatkowe;

            // With a break recorded ('1'), no table is built and the grid stays hidden.
            if (ubezpPrzerwa == '0')
                UtworzTabeleRob();
            this.koncowaWalidacja = false;

            // Tytuł grupy
            this.groupBox1.Text = "Ubezpieczenie " + (ubezpPodstDodat == 'P' ? "z tytułu umowy" : "dodatkowe");
            this.Text += (ubezpPodstDodat == 'P' ? " do umowy" : " dodatkowe") + " - {0}";
            this.Text = string.Format(this.Text, "modyfikacja");

            this.ShowDialog(oknoRodzica);
            return this.DialogResult;
        }

        /// <summary>
        /// Same loading as Modyfikuj, but it sets podglad and disables every input, including the
        /// grid, so the dialog only displays the period. No result is built: OK calls Close without
        /// a DialogResult, which a modal WinForms dialog reports as Cancel.
        /// </summary>
        public DialogResult Pokaz(KPKUPiC wybranaUmowa, KPKUPiCUZUS wybranyOkres, char ubezpPodstDodat, IWin32Window oknoRodzica)
        {
            this.podglad = true;

            this.nrEwid = wybranaUmowa.nrEwid;
            this.typUmowy = wybranaUmowa.typUmowy;
            this.nrUmowy = wybranaUmowa.nrUmowy;
            this.wybranaUmowa = wybranaUmowa;
            this.podstDodat = ubezpPodstDodat;
            bool dodatkowe = ubezpPodstDodat == 'D';


            ubezpPrzerwa = wybranyOkres.ubezpieczPrzerwa.Value;
            statusZatrudn = char.Parse(wybranaUmowa.statusZatrudn.Substring(0, 1));

            cmbKodAbsencji.Visible = dodatkowe;
            txtKodAbsencjiOpis.Visible = dodatkowe;
            txtKodAbsencjiOpis.Enabled = dodatkowe;
            labelKodAbsencji.Visible = dodatkowe;
            if (dodatkowe == true)
            {
                cmbKodAbsencji.Text = wybranyOkres.kodAbsUbDodat;
                cmbKodAbsencji.KontrolkaOpisu.Enabled = true;
                txtKodAbsencjiOpis.Text = wybranyOkres.opisPrzyczynyUbDod;
            }
            pskKodNFZ.Text = wybranyOkres.kodNFZ;

            pskTytulUbezpieczenia.Enabled = false;
            pskTytulUbezpieczenia.Text = wybranyOkres.kodUbZUS;

            if (wybranyOkres.okresOd != null)
                ideDataUbezpieczeniaOd.Value = (System.DateTime)wybranyOkres.okresOd;
            ideDataUbezpieczeniaOd.Enabled = false;

            if (wybranyOkres.okresDo != null)
                ideDataUbezpieczeniaDo.Value = (System.DateTime)wybranyOkres.okresDo;
            ideDataUbezpieczeniaDo.Enabled = false;

            cmbStatusUbezp.Enabled = false;
            cmbStatusUbezp.SelectedIndex = wybranyOkres.statusUb.Value.ToString().ToUpper()[0] == 'O' ? 0 : 1;

            // Data złożenia
            if (wybranyOkres.dataDokZglosz != null)
                ideDataDokZgloszenia.Value = (System.DateTime)wybranyOkres.dataDokZglosz;
            ideDataDokZgloszenia.Enabled = false;

            if (wybranyOkres.dataDokWyrej != null)
                ideDataDokWyrejestrowania.Value = (System.DateTime)wybranyOkres.dataDokWyrej;
            ideDataDokWyrejestrowania.Enabled = false;

            if (ubezpPrzerwa == '0')
                UtworzTabeleRob();
            this.koncowaWalidacja = false;

            // Tytuł grupy
            this.groupBox1.Text = "Ubezpieczenie " + (ubezpPodstDodat == 'P' ? "z tytułu umowy" : "dodatkowe");
            this.Text += (ubezpPodstDodat == 'P' ? " do umowy" : " dodatkowe") + " - {0}";
            this.Text = string.Format(this.Text, "podgląd");

            // These switches make the absence fields, NFZ code and grid read-only, completing the
            // view-only state set piecewise above.
            txtKodAbsencjiOpis.Enabled = false;
            cmbKodAbsencji.Enabled = false;
            pskKodNFZ.Enabled = false;
            infraFlexGridRob.AllowEditing = false;

            this.ShowDialog(oknoRodzica);
            return this.DialogResult;
        }

        /// <summary>
        /// Loads the absence codes into the combo, limited by filtr1 to six KodZusP values. The
        /// same six values are hard-coded in cmbKodAbsencji__CustomValidation, so both lists must
        /// change together.
        /// </summary>
        private void OdswiezKodyAbsencji()
        {
            string filtr1 = " AND (KodZusP = '121' OR KodZusP = '122' OR KodZusP = '311' OR KodZusP = '319' OR KodZusP = '325' OR KodZusP = '327') ";
            SymbolOpis[] sklArr = XSlSkPl.DajSkladniki(TypySkladnikowPlac.SlownikA.Absencja, filtr1);
            bdsKodAbsencji.DataSource = new Infra.Formy.ObjectBindingList<SymbolOpis>(sklArr);
            cmbKodAbsencji.Rebind(true);
            cmbKodAbsencji.DroppedDown = true;
            cmbKodAbsencji.DroppedDown = false;
        }

        private void ZnajdzOkresOd(string kodAbsencji)
        {
        }

        #endregion

        #region Events

        /// <summary>
        /// The absence list is loaded only when cmbKodAbsencji reports itself visible; Dopisz,
        /// Modyfikuj and Pokaz make it visible only for 'D'.
        /// </summary>
        private void FrmKPZUS_OKUB_Dopisz_Load(object sender, System.EventArgs e)
        {
            if (cmbKodAbsencji.Visible == true)
            {
                OdswiezKodyAbsencji();
            }
        }

        /// <summary>
        /// Shows each StatusZatrudnienia item in the status combo by its Opis text.
        /// </summary>
        private void cmbStatusUbezp_Format(object sender, ListControlConvertEventArgs e)
        {
            StatusZatrudnienia wyb = (StatusZatrudnienia)e.ListItem;
            e.Value = wyb.Opis;
        }

        /// <summary>
        /// Opens the insurance-title dictionary. The field is overwritten, trimmed, only when a row
        /// was chosen and its code is not null.
        /// </summary>
        private void pskTytulUbezpieczenia_OnSzukajClick(object sender, EventArgs args)
        {
            CntrlKPSLTytUZUS cntrlSlowniki = new CntrlKPSLTytUZUS(upr);

            KPSlTytUZUS wynik = new KPSlTytUZUS();

            KPSLTYTUZUSDataSet.KPSlTytUZUSRow uclGrupaUbezRow = cntrlSlowniki.KPSLTYTUZUSView();
            if (uclGrupaUbezRow != null)
            {
                wynik = KPSlTytUZUS.DataRow2KPSlTytUZUS(uclGrupaUbezRow);
            }

            if ((wynik != null) && (wynik.kodUbZUS != null))
            {
                pskTytulUbezpieczenia.Text = wynik.kodUbZUS.Trim();
            }
        }

        /// <summary>
        /// Opens the NFZ code dictionary, passing the current text (or null when empty) as the
        /// starting value, and copies back the chosen code. Cancelling leaves the field as it was.
        /// </summary>
        private void pskKodNFZ_OnSzukajClick(object sender, EventArgs args)
        {
            string wartosc = null;
            if (string.IsNullOrEmpty(pskKodNFZ.Text) == false)
            {
                wartosc = pskKodNFZ.Text;
            }

            string kodSlownikaDomniemany = XKPConst.KPSlRozneSymbSlowKodNFZ;

            CntrlKPSlRozne cntrlSlowniki = new Infra.KP.Slowniki.KPSlRozne.Logika.CntrlKPSlRozne(upr);
            CntrlFrmKPSlRozne cntrlFrm = new CntrlFrmKPSlRozne(upr, cntrlSlowniki);

            Infra.KP.Dziedzinowa.KPSlRozne wynik = cntrlFrm.PokazSlownikZWyborem(kodSlownikaDomniemany, wartosc, this);

            if (wynik != null)
            {
                pskKodNFZ.Text = wynik.kod;
            }
        }

        /// <summary>
        /// Reloads the absence list after the help window closes, whether or not a code was chosen,
        /// and then selects the chosen code in the refreshed list.
        /// </summary>
        private void cmbKodAbsencji_BtnSzukajClick(object sender, EventArgs e)
        {
            string wartosc = "";
            if (string.IsNullOrEmpty(cmbKodAbsencji.Text) == false)
            {
                wartosc = cmbKodAbsencji.Text;
            }

            XSlSkPl x = new XSlSkPl();
            x.kodSkl = wartosc;
            XSlSkPl wynik = CtrlXSlSkPl.DajUchwyt(upr).WywolaniePomocAbsencje(CntrlXOkresy.okresFirmy.okresO, x, this);
            OdswiezKodyAbsencji();
            if (wynik != null)
            {
                wartosc = wynik.kodSkl;
                cmbKodAbsencji.SelectedValue = wartosc;
                cmbKodAbsencji.Text = wartosc;
            }
        }

        /// <summary>
        /// Copies the dates of an absence picked for the current code into the period, each only
        /// when set; without an absence code the button does nothing.
        /// </summary>
        private void ideDataUbezpieczeniaOd_ModalButtonClick(object sender, EventArgs e)
        {
            // ustaw okres ubezpieczenia na okres absencji
            string wartosc = "";
            if (string.IsNullOrEmpty(cmbKodAbsencji.Text) == false)
            {
                wartosc = cmbKodAbsencji.Text;
                KPAbsenc absenc_F5 = cntrlKpzusOkub.KPAbsenc_F5(wartosc, true, this);
                if (absenc_F5 != null)
                {
                    if (absenc_F5.dataOd != null)
                    {
                        ideDataUbezpieczeniaOd.Value = (System.DateTime)absenc_F5.dataOd;
                    }
                    if (absenc_F5.dataDo != null)
                    {
                        ideDataUbezpieczeniaDo.Value = (System.DateTime)absenc_F5.dataDo;
                    }
                }
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // Keeps the table reference from before validation. Validators run below can replace
            // dtRob through UtworzTabeleRob, and this reference is put back before the result is
            // built.
            DataTable dtRob1 = dtRob;
            // Commits a cell still in edit, so the grid value and its changed flag are current
            // before validation.
            infraFlexGridRob.FinishEditing();
            // Marks final validation, so cmbKodAbsencji__CustomValidation checks the code without
            // opening its picker.
            koncowaWalidacja = true;

            // In view mode the dialog closes here without validating or building a result.
            if (podglad)
            {
                Close();
                return;
            }

            // OK - nie ma błędów wg rozsianych walidatorów 
            if (InfraFormExtender.Validate(this))
            {
                string kodAbsBezterminowe = "";
                string opisPrzerwyBezterminowejUmowy = "";
                if (string.IsNullOrEmpty(cmbKodAbsencji.Text) == false)
                {
                    kodAbsBezterminowe = cmbKodAbsencji.Text;
                    opisPrzerwyBezterminowejUmowy = cmbKodAbsencji.KontrolkaOpisu.Text;
                }

                // SelectedIndex 1 gives 'P'; index 0 or no selection gives 'O'.
                char statusUbezp = cmbStatusUbezp.SelectedIndex == 1 ? 'P' : 'O';

                dtRob = dtRob1;
                // A date whose year is below 1900 (below 1700 for the two document dates) is first
                // stored as XKPConst.DataMinimalna. The lines after the constructor turn that
                // marker into null for the end and document dates, while the start date keeps it.
                // The login and current time are recorded with the result.
                wynik = new KPKUPiCUZUS(typUmowy
                    , nrEwid
                    , nrUmowy
                    , pskTytulUbezpieczenia.Text
                    , ideDataUbezpieczeniaOd.Value.Date.Year < 1900 ? (DateTime?)XKPConst.DataMinimalna : ideDataUbezpieczeniaOd.Value.Date
                    , ideDataUbezpieczeniaDo.Value.Date.Year < 1900 ? (DateTime?)XKPConst.DataMinimalna : ideDataUbezpieczeniaDo.Value.Date
                    , statusUbezp
                    , pskKodNFZ.Text
                    , podstDodat
                    , ubezpPrzerwa
                    , ideDataDokZgloszenia.Value.Date.Year < 1700 ? (DateTime?)XKPConst.DataMinimalna : ideDataDokZgloszenia.Value.Date
                    , ideDataDokWyrejestrowania.Value.Date.Year < 1700 ? (DateTime?)XKPConst.DataMinimalna : ideDataDokWyrejestrowania.Value.Date
                    , ""
                    , kodAbsBezterminowe
                    , opisPrzerwyBezterminowejUmowy
                    , upr.Login
                    , DateTime.Now);


                // Dodajemy daty od/do tylko gdy istnieją
                if (wynik.okresDo == XKPConst.DataMinimalna) wynik.okresDo = null;
                if (wynik.dataDokZglosz == XKPConst.DataMinimalna) wynik.dataDokZglosz = null;
                if (wynik.dataDokWyrej == XKPConst.DataMinimalna) wynik.dataDokWyrej = null;

                // DialogResult is set only here. When validation fails the dialog stays open,
                // because btnOk has no DialogResult of its own.
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        /// <summary>
        /// Checks the end date unless the title equals the code from global parameter
        /// GFKODZUSUMZAK, or "300000" when that parameter does not exist. Each check runs only when
        /// both dates involved have a year above 1900, and a later failure replaces the message of
        /// an earlier one. Example: an end date one day after the contract end fails the first
        /// check; an end date one day before the start fails the second.
        /// </summary>
        private void ideDataUbezpieczeniaDo__CustomValidation(object sender, CustomValidationEventArgs e)
        {
            e.CriticalError = false;

            string tytColn = pskTytulUbezpieczenia.Text;
            string kodZusUmZak = "";
            if (Infra.GarmeTor.XKP.Dziedzinowa.KPParGlob.CzyIstnieje(0, "GFKODZUSUMZAK"))
            {
                kodZusUmZak = Infra.GarmeTor.XKP.Dziedzinowa.KPParGlob.DajObiekt(0, "GFKODZUSUMZAK").tekstParam.Trim();
            }
            else
            {
                kodZusUmZak = "300000";
            }

            if (tytColn != kodZusUmZak)
            {
                // Data zakończenia we właściwym okresie
                if (ideDataUbezpieczeniaDo.Value.Date.Year > 1900 && wybranaUmowa.dataUmowyDo.Year > 1900)
                {
                    if (DateTime.Compare(ideDataUbezpieczeniaDo.Value.Date, wybranaUmowa.dataUmowyDo) > 0)
                    {
                        e.CriticalError = true;
                        e.ErrorMessage = "Data zakończenia poza okresem umowy";
                    }
                }

                // Data zakończenia > Data zaczęcia
                if (ideDataUbezpieczeniaDo.Value.Date.Year > 1900 && ideDataUbezpieczeniaOd.Value.Date.Year > 1900)
                {
                    if (DateTime.Compare(ideDataUbezpieczeniaDo.Value.Date, ideDataUbezpieczeniaOd.Value.Date) < 0)
                    {
                        e.CriticalError = true;
                        e.ErrorMessage = "Błędny okres ubezpieczenia ";
                    }
                }
            }

            // Runs whatever the title. For an ended contract, the end date is queried as a one-day
            // period against the employee's valid contracts with this podstDodat and typUmowy, and
            // any returned row counts as an overlap.
            if (this.umZakonczona)
            {
                if (KPKUPiC.DajWazneUmowyPracownikaWOkresie(nrEwid, ideDataUbezpieczeniaDo.Value.Date, ideDataUbezpieczeniaDo.Value.Date, podstDodat, typUmowy).Rows.Count > 0)
                {
                    e.CriticalError = true;
                    e.ErrorMessage = "Błędny okres ubezpieczenia  - pokrywa się z inną umową o pracę";
                }
            }
        }

        private void pskTytulUbezpieczenia__CustomValidation(object sender, CustomValidationEventArgs e)
        {
            // zminia tytułu ubezp wymaga utworzenia zmienionych systuacji komunikatem zapytajacym czy
            // modyfikować tytuł czy nie modyfikować.

            if (pskTytulUbezpieczenia.Text != kodUbZUS || dtRob == null || dtRob.Rows.Count < 1)
            {
                if (dtRob != null && dtRob.Rows.Count > 0)
                {
                    if (dtRob.Select("Zmiana = true").Length > 0)
                    {
                        if (MessageBox.Show("Zasady podlegania ubezpieczeniom zostały zmienione, Kontynuowanie spowoduje anulowanie zmian. Czy na pewno zmienić tytuł ubezpieczenia?", "Ostrzeżenie", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                        {
                            e.CriticalError = true;
                            e.ErrorMessage = "Zasady podlegania ubezpieczeniom zostały zmienione";
                            return;
                        }

                        UtworzTabeleRob();
                    }
                }
                else if (pskTytulUbezpieczenia.Text != kodUbZUS)
                {
                    UtworzTabeleRob();
                }

                // Remembers the title the table now matches, so the block reruns only for a
                // different title or an empty table.
                kodUbZUS = pskTytulUbezpieczenia.Text;
            }

            if (podstDodat == 'D')
            {
                int tytUb = 0;

                // Example for an additional period: "121000" and "139999" pass, while "140000",
                // "011000" and text that is not a whole number fail.
                if (!int.TryParse(pskTytulUbezpieczenia.Text, out tytUb) || tytUb < 121000 || tytUb >= 140000)
                {
                    e.CriticalError = true;
                    e.ErrorMessage = "Wybrano zły kod ubezpieczenia dodatkowego";
                    return;
                }
            }
        }

        /// <summary>
        /// Mirrors the title validator for the start date, comparing it against okresod. okresod is
        /// updated unless the user refuses to discard edited rows. The ended-contract overlap check
        /// then tests the start date the same way the end-date validator tests the end date.
        /// </summary>
        private void ideDataUbezpieczeniaOd__CustomValidation(object sender, CustomValidationEventArgs e)
        {
            // zmiana okresu ubezpieczenia wymaga utworzenia zmienionych systuacji komunikatem zapytajacym czy
            // modyfikować okres czy nie modyfikować.

            if (ideDataUbezpieczeniaOd.Value.Date != okresod || dtRob == null || dtRob.Rows.Count < 1)
            {
                if (dtRob != null && dtRob.Rows.Count > 0)
                {
                    if (dtRob.Select("Zmiana = true").Length > 0)
                    {
                        if (MessageBox.Show("Zasady podlegania ubezpieczeniom zostały zmienione, Kontynuowanie spowoduje anulowanie zmian. Czy na pewno zmienić Okres ubezpieczenia?", "Ostrzeżenie", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                        {
                            e.CriticalError = true;
                            e.ErrorMessage = "Zasady podlegania ubezpieczeniom zostały zmienione";
                            return;
                        }

                        UtworzTabeleRob();
                    }
                }
                else if (ideDataUbezpieczeniaOd.Value.Date != okresod)
                {
                    UtworzTabeleRob();
                }
            }

            okresod = ideDataUbezpieczeniaOd.Value.Date;


            if (this.umZakonczona)
            {
                if (KPKUPiC.DajWazneUmowyPracownikaWOkresie(nrEwid, ideDataUbezpieczeniaOd.Value.Date, ideDataUbezpieczeniaOd.Value.Date, podstDodat, typUmowy).Rows.Count > 0)
                {
                    e.CriticalError = true;
                    e.ErrorMessage = "Błędny okres ubezpieczenia  - pokrywa się z inną umową o pracę";
                }
            }
        }

        /// <summary>
        /// Rules in order: an empty code, or a code unknown to XSlSkPl, fails as required. A code
        /// whose kodZusP is outside the six listed values fails as not creating an insurance
        /// obligation. A listed code with no registered absences fails too. Only a code passing all
        /// three, during interactive validation, opens the picker and copies its dates into the
        /// period.
        /// </summary>
        private void cmbKodAbsencji__CustomValidation(object sender, CustomValidationEventArgs e)
        {
            string wartosc = "";
            if (string.IsNullOrEmpty(cmbKodAbsencji.Text) == false)
            {
                wartosc = cmbKodAbsencji.Text;
                XSlSkPl xsl = XSlSkPl.DajObiekt(wartosc);
                if (xsl != null)
                {
                    // The pipes stop partial matches: kodZusP "121" becomes "|121|" and is found,
                    // while "12" becomes "|12|" and is not.
                    if ("|121|122|311|319|325|327|".Contains("|" + xsl.kodZusP + "|"))
                    {
                        DSAbsencje absenc_F5 = cntrlKpzusOkub.KPAbsenc_F5(wartosc);
                        if ((absenc_F5 == null) || (absenc_F5.KPAbsenc.Rows.Count <= 0))
                        {
                            e.CriticalError = true;
                            e.ErrorMessage = "Brak zarejestrowanych absencji";
                            return;
                        }

                        if (koncowaWalidacja == false)
                        {
                            KPAbsenc jeden_Rec_absenc_F5 = cntrlKpzusOkub.KPAbsenc_F5(wartosc, true, this);
                            if (jeden_Rec_absenc_F5 != null)
                            {
                                if (jeden_Rec_absenc_F5.dataOd != null)
                                {
                                    ideDataUbezpieczeniaOd.Value = (System.DateTime)jeden_Rec_absenc_F5.dataOd;
                                }
                                if (jeden_Rec_absenc_F5.dataDo != null)
                                {
                                    ideDataUbezpieczeniaDo.Value = (System.DateTime)jeden_Rec_absenc_F5.dataDo;
                                }
                            }
                        }
                    }
                    else
                    {
                        e.CriticalError = true;
                        e.ErrorMessage = "Wybrana absencja nie rodzi obowiązku ubezpieczenia";
                        return;
                    }
                }
                else if (xsl == null)
                {
                    e.CriticalError = true;
                    e.ErrorMessage = "To pole jest wymagane!";
                    return;
                }
            }
            else
            {
                e.CriticalError = true;
                e.ErrorMessage = "To pole jest wymagane!";
            }
        }
        #endregion

        #region inne

        /// <summary>
        /// Builds the table from the title text, contract, start date and status currently shown,
        /// so those controls must be filled before the call. The grid is made visible only when the
        /// table has rows.
        /// </summary>
        private void UtworzTabeleRob()
        {
            if (ubezpPrzerwa == '1') return;

            char statusUbezp = cmbStatusUbezp.SelectedIndex == 1 ? 'P' : 'O';
            dtRob = cntrlKpzusOkub.TabelaKpSlSklZUS(pskTytulUbezpieczenia.Text, wybranaUmowa, this.ideDataUbezpieczeniaOd.Value.Date, statusUbezp);

            infraFlexGridRob.DataSource = dtRob;

            if (dtRob != null && dtRob.Rows.Count > 0)
                infraFlexGridRob.Visible = true;
        }
        #endregion

        #region Events FlexGrid

        private void infraFlexGridRob_BeforeEdit(object sender, RowColEventArgs e)
        {
            InfraFlexGrid grid = (InfraFlexGrid)sender;
            // Only a record row (_BiezacyRekordIndeks not negative) saves the old text that
            // AfterEdit compares against.
            if (grid._BiezacyRekordIndeks >= 0)
                wartoscObowiazek = grid[e.Row, e.Col].ToString();
        }

        private void infraFlexGridRob_AfterEdit(object sender, RowColEventArgs e)
        {
            InfraFlexGrid grid = (InfraFlexGrid)sender;
            // The cell value is compared as text with the value saved in BeforeEdit, so only an
            // actual change marks the row as changed.
            if (grid._BiezacyRekordIndeks >= 0 && wartoscObowiazek != Convert.ToString(grid[e.Row, e.Col]))
            {
                grid[e.Row, "zmiana"] = true;
            }
        }

        #endregion

        private void FrmKPZUS_OKUB_Dopisz_Shown(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Disposes the designer container, which was given the binding source and form extender,
        /// then disposes the base form.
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
        /// Designer layout. The start date, status and document dates start disabled and the grid
        /// starts hidden; Dopisz, Modyfikuj and UtworzTabeleRob change these. btnAnuluj carries
        /// DialogResult.Cancel and is the CancelButton, while btnOk only runs btnOk_Click, so OK
        /// closes the dialog only after validation succeeds.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            C1.Win.C1List.Style style1 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style2 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style3 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style4 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style5 = new C1.Win.C1List.Style();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmKPZUS_OKUB_Dopisz));
            C1.Win.C1List.Style style6 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style7 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style8 = new C1.Win.C1List.Style();
            this.panel1 = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txtKodAbsencjiOpis = new System.Windows.Forms.TextBox();
            this.cmbKodAbsencji = new Infra.Formy.InfraC1Combo();
            this.bdsKodAbsencji = new System.Windows.Forms.BindingSource(this.components);
            this.labelKodAbsencji = new System.Windows.Forms.Label();
            this.infraFlexGridRob = new Infra.Formy.InfraFlexGrid();
            this.ideDataDokWyrejestrowania = new Infra.Formy.InfraDateEdit();
            this.label5 = new System.Windows.Forms.Label();
            this.ideDataDokZgloszenia = new Infra.Formy.InfraDateEdit();
            this.label4 = new System.Windows.Forms.Label();
            this.ideDataUbezpieczeniaDo = new Infra.Formy.InfraDateEdit();
            this.label7 = new System.Windows.Forms.Label();
            this.pskKodNFZ = new Infra.Formy.ProstySlownikKontrolka();
            this.label6 = new System.Windows.Forms.Label();
            this.cmbStatusUbezp = new Infra.Formy.InfraCombo();
            this.ideDataUbezpieczeniaOd = new Infra.Formy.InfraDateEdit();
            this.pskTytulUbezpieczenia = new Infra.Formy.ProstySlownikKontrolka();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnAnuluj = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.infraFormExtender1 = new Infra.Formy.InfraFormExtender(this.components);
            this.panel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbKodAbsencji)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsKodAbsencji)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.infraFlexGridRob)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ideDataDokWyrejestrowania)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ideDataDokZgloszenia)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ideDataUbezpieczeniaDo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ideDataUbezpieczeniaOd)).BeginInit();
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
            this.panel1.Size = new System.Drawing.Size(635, 401);
            this.panel1.TabIndex = 0;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.txtKodAbsencjiOpis);
            this.groupBox1.Controls.Add(this.cmbKodAbsencji);
            this.groupBox1.Controls.Add(this.labelKodAbsencji);
            this.groupBox1.Controls.Add(this.infraFlexGridRob);
            this.groupBox1.Controls.Add(this.ideDataDokWyrejestrowania);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.ideDataDokZgloszenia);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.ideDataUbezpieczeniaDo);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.pskKodNFZ);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.cmbStatusUbezp);
            this.groupBox1.Controls.Add(this.ideDataUbezpieczeniaOd);
            this.groupBox1.Controls.Add(this.pskTytulUbezpieczenia);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(8, 8);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(619, 385);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Ubezpieczenie z tytułu umowy";
            // 
            // txtKodAbsencjiOpis
            // 
            this.txtKodAbsencjiOpis.AcceptsTab = true;
            this.txtKodAbsencjiOpis.CausesValidation = false;
            this.txtKodAbsencjiOpis.Location = new System.Drawing.Point(299, 75);
            this.txtKodAbsencjiOpis.Name = "txtKodAbsencjiOpis";
            this.txtKodAbsencjiOpis.Size = new System.Drawing.Size(205, 20);
            this.txtKodAbsencjiOpis.TabIndex = 4;
            // 
            // cmbKodAbsencji
            // 
            this.cmbKodAbsencji._KontrolkaOpisEdytowalna = true;
            this.cmbKodAbsencji._NazwaPola = "Kod absencji";
            this.cmbKodAbsencji._PierwszaWartosc = -1;
            this.cmbKodAbsencji._Wymagane = false;
            this.cmbKodAbsencji.AddItemSeparator = ';';
            this.cmbKodAbsencji.BtnSzukajVisible = true;
            this.cmbKodAbsencji.Caption = "";
            this.cmbKodAbsencji.CaptionHeight = 17;
            this.cmbKodAbsencji.CaptionStyle = style1;
            this.cmbKodAbsencji.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.cmbKodAbsencji.ColumnCaptionHeight = 17;
            this.cmbKodAbsencji.ColumnFooterHeight = 17;
            this.cmbKodAbsencji.ContentHeight = 15;
            this.cmbKodAbsencji.DataSource = this.bdsKodAbsencji;
            this.cmbKodAbsencji.DeadAreaBackColor = System.Drawing.Color.Empty;
            this.cmbKodAbsencji.DisplayMember = "Symbol";
            this.cmbKodAbsencji.EditorBackColor = System.Drawing.SystemColors.Window;
            this.cmbKodAbsencji.EditorFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.cmbKodAbsencji.EditorForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbKodAbsencji.EditorHeight = 15;
            this.cmbKodAbsencji.EvenRowStyle = style2;
            this.cmbKodAbsencji.FooterStyle = style3;
            this.cmbKodAbsencji.HeadingStyle = style4;
            this.cmbKodAbsencji.HighLightRowStyle = style5;
            this.cmbKodAbsencji.Images.Add(((System.Drawing.Image)(resources.GetObject("cmbKodAbsencji.Images"))));
            this.cmbKodAbsencji.ItemHeight = 15;
            this.cmbKodAbsencji.KolumnaOpisu = "Opis";
            this.cmbKodAbsencji.KontrolkaOpisu = this.txtKodAbsencjiOpis;
            this.cmbKodAbsencji.Location = new System.Drawing.Point(155, 73);
            this.cmbKodAbsencji.MatchEntryTimeout = ((long)(2000));
            this.cmbKodAbsencji.MaxDropDownItems = ((short)(20));
            this.cmbKodAbsencji.MaxLength = 32767;
            this.cmbKodAbsencji.MouseCursor = System.Windows.Forms.Cursors.Default;
            this.cmbKodAbsencji.Name = "cmbKodAbsencji";
            this.cmbKodAbsencji.NullText = null;
            this.cmbKodAbsencji.OddRowStyle = style6;
            this.cmbKodAbsencji.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
            this.cmbKodAbsencji.ReadOnlyForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbKodAbsencji.RowDivider.Color = System.Drawing.Color.DarkGray;
            this.cmbKodAbsencji.RowDivider.Style = C1.Win.C1List.LineStyleEnum.None;
            this.cmbKodAbsencji.RowSubDividerColor = System.Drawing.Color.DarkGray;
            this.cmbKodAbsencji.SelectedStyle = style7;
            this.cmbKodAbsencji.Size = new System.Drawing.Size(130, 21);
            this.cmbKodAbsencji.Style = style8;
            this.cmbKodAbsencji.TabIndex = 3;
            this.cmbKodAbsencji.ValueMember = "Symbol";
            this.cmbKodAbsencji.BtnSzukajClick += new System.EventHandler(this.cmbKodAbsencji_BtnSzukajClick);
            this.cmbKodAbsencji._CustomValidation += new Infra.Formy.ValidateControl(this.cmbKodAbsencji__CustomValidation);
            this.cmbKodAbsencji.PropBag = resources.GetString("cmbKodAbsencji.PropBag");
            // 
            // bdsKodAbsencji
            // 
            this.bdsKodAbsencji.DataSource = typeof(Infra.GarmeTor.XKP.StrukturyDanychKP.SymbolOpis);
            // 
            // labelKodAbsencji
            // 
            this.labelKodAbsencji.AutoSize = true;
            this.labelKodAbsencji.Location = new System.Drawing.Point(21, 78);
            this.labelKodAbsencji.Name = "labelKodAbsencji";
            this.labelKodAbsencji.Size = new System.Drawing.Size(68, 13);
            this.labelKodAbsencji.TabIndex = 19;
            this.labelKodAbsencji.Text = "Kod absencji";
            // 
            // infraFlexGridRob
            // 
            this.infraFlexGridRob._PozwalajNaNiezaznaczoneWiersze = true;
            this.infraFlexGridRob.AllowEditing = true;
            this.infraFlexGridRob.AutoSearchDelay = 5D;
            this.infraFlexGridRob.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.None;
            this.infraFlexGridRob.ColumnInfo = resources.GetString("infraFlexGridRob.ColumnInfo");
            this.infraFlexGridRob.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.infraFlexGridRob.KeyActionEnter = C1.Win.C1FlexGrid.KeyActionEnum.None;
            this.infraFlexGridRob.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcrossOut;
            this.infraFlexGridRob.Location = new System.Drawing.Point(21, 198);
            this.infraFlexGridRob.Name = "infraFlexGridRob";
            this.infraFlexGridRob.OriginalFilter = "";
            this.infraFlexGridRob.Rows.Count = 2;
            this.infraFlexGridRob.Rows.DefaultSize = 17;
            this.infraFlexGridRob.Rows.Fixed = 2;
            this.infraFlexGridRob.ShowThemedHeaders = C1.Win.C1FlexGrid.ShowThemedHeadersEnum.Columns;
            this.infraFlexGridRob.Size = new System.Drawing.Size(580, 172);
            this.infraFlexGridRob.StyleInfo = resources.GetString("infraFlexGridRob.StyleInfo");
            this.infraFlexGridRob.TabIndex = 17;
            this.infraFlexGridRob.Visible = false;
            this.infraFlexGridRob.BeforeEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.infraFlexGridRob_BeforeEdit);
            this.infraFlexGridRob.AfterEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.infraFlexGridRob_AfterEdit);
            // 
            // ideDataDokWyrejestrowania
            // 
            this.ideDataDokWyrejestrowania._NazwaPola = "Data dokumentu wyrejestrowania";
            this.ideDataDokWyrejestrowania._Wymagane = false;
            this.ideDataDokWyrejestrowania.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage")));
            this.ideDataDokWyrejestrowania.ButtonImages.ModalImage = ((System.Drawing.Image)(resources.GetObject("resource.ModalImage")));
            this.ideDataDokWyrejestrowania.Calendar.UIStrings.Content = new string[] {
                "&Clear:&Wyczyść",
                "&Today:&Dziś"};
            this.ideDataDokWyrejestrowania.EmptyAsNull = true;
            this.ideDataDokWyrejestrowania.Enabled = false;
            this.ideDataDokWyrejestrowania.FormatType = C1.Win.C1Input.FormatTypeEnum.ShortDate;
            this.ideDataDokWyrejestrowania.Location = new System.Drawing.Point(152, 175);
            this.ideDataDokWyrejestrowania.Name = "ideDataDokWyrejestrowania";
            this.ideDataDokWyrejestrowania.Size = new System.Drawing.Size(147, 20);
            this.ideDataDokWyrejestrowania.TabIndex = 9;
            this.ideDataDokWyrejestrowania.Tag = null;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(18, 178);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(132, 13);
            this.label5.TabIndex = 16;
            this.label5.Text = "Data dok. wyrejestrowania";
            // 
            // ideDataDokZgloszenia
            // 
            this.ideDataDokZgloszenia._NazwaPola = "Data dokumentu zgłoszenia";
            this.ideDataDokZgloszenia._Wymagane = false;
            this.ideDataDokZgloszenia.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage1")));
            this.ideDataDokZgloszenia.ButtonImages.ModalImage = ((System.Drawing.Image)(resources.GetObject("resource.ModalImage1")));
            this.ideDataDokZgloszenia.Calendar.UIStrings.Content = new string[] {
                "&Clear:&Wyczyść",
                "&Today:&Dziś"};
            this.ideDataDokZgloszenia.EmptyAsNull = true;
            this.ideDataDokZgloszenia.Enabled = false;
            this.ideDataDokZgloszenia.FormatType = C1.Win.C1Input.FormatTypeEnum.ShortDate;
            this.ideDataDokZgloszenia.Location = new System.Drawing.Point(152, 150);
            this.ideDataDokZgloszenia.Name = "ideDataDokZgloszenia";
            this.ideDataDokZgloszenia.Size = new System.Drawing.Size(147, 20);
            this.ideDataDokZgloszenia.TabIndex = 8;
            this.ideDataDokZgloszenia.Tag = null;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(18, 151);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(108, 13);
            this.label4.TabIndex = 14;
            this.label4.Text = "Data dok. zgłoszenia";
            // 
            // ideDataUbezpieczeniaDo
            // 
            this.ideDataUbezpieczeniaDo._NazwaPola = "Okres ubezpieczenia do";
            this.ideDataUbezpieczeniaDo._Wymagane = false;
            this.ideDataUbezpieczeniaDo._WyrozniajBledyKolorem = true;
            this.ideDataUbezpieczeniaDo.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage2")));
            this.ideDataUbezpieczeniaDo.ButtonImages.ModalImage = ((System.Drawing.Image)(resources.GetObject("resource.ModalImage2")));
            this.ideDataUbezpieczeniaDo.Calendar.UIStrings.Content = new string[] {
                "&Clear:&Wyczyść",
                "&Today:&Dziś"};
            this.ideDataUbezpieczeniaDo.EmptyAsNull = true;
            this.ideDataUbezpieczeniaDo.FormatType = C1.Win.C1Input.FormatTypeEnum.ShortDate;
            this.ideDataUbezpieczeniaDo.Location = new System.Drawing.Point(328, 98);
            this.ideDataUbezpieczeniaDo.Name = "ideDataUbezpieczeniaDo";
            this.ideDataUbezpieczeniaDo.Size = new System.Drawing.Size(147, 20);
            this.ideDataUbezpieczeniaDo.TabIndex = 6;
            this.ideDataUbezpieczeniaDo.Tag = null;
            this.ideDataUbezpieczeniaDo._CustomValidation += new Infra.Formy.ValidateControl(this.ideDataUbezpieczeniaDo__CustomValidation);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(305, 101);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(19, 13);
            this.label7.TabIndex = 12;
            this.label7.Text = "do";
            // 
            // pskKodNFZ
            // 
            this.pskKodNFZ._MaskaInfra = false;
            this.pskKodNFZ._NazwaPola = "Kod NFZ";
            this.pskKodNFZ.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.pskKodNFZ.CzlonPo = "";
            this.pskKodNFZ.CzlonPrzed = "";
            this.pskKodNFZ.EditMask = null;
            this.pskKodNFZ.KlasaDziedzinowa = "Infra.KP.Dziedzinowa.KPSlRozne";
            this.pskKodNFZ.Location = new System.Drawing.Point(155, 49);
            this.pskKodNFZ.MaxLength = 7;
            this.pskKodNFZ.Name = "pskKodNFZ";
            this.pskKodNFZ.NullText = null;
            this.pskKodNFZ.PlikDLL = "kpnet.dll";
            this.pskKodNFZ.Size = new System.Drawing.Size(352, 20);
            this.pskKodNFZ.StosunekDlugosci = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.pskKodNFZ.StronaBledow = Infra.Formy.StronaWyswietlania.Prawa;
            this.pskKodNFZ.StronaOpisu = Infra.Formy.StronaWyswietlania.Prawa;
            this.pskKodNFZ.TabIndex = 2;
            this.pskKodNFZ.Wartosc = null;
            this.pskKodNFZ.OnSzukajClick += new Infra.Formy.Szukaj(this.pskKodNFZ_OnSzukajClick);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(21, 54);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(50, 13);
            this.label6.TabIndex = 10;
            this.label6.Text = "Kod NFZ";
            // 
            // cmbStatusUbezp
            // 
            this.cmbStatusUbezp._NazwaPola = "Status ubezpieczonego";
            this.cmbStatusUbezp._PierwszaWartosc = 1;
            this.cmbStatusUbezp._Wymagane = true;
            this.cmbStatusUbezp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbStatusUbezp.Enabled = false;
            this.cmbStatusUbezp.FormattingEnabled = true;
            this.cmbStatusUbezp.Location = new System.Drawing.Point(152, 124);
            this.cmbStatusUbezp.Name = "cmbStatusUbezp";
            this.cmbStatusUbezp.NullText = null;
            this.cmbStatusUbezp.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
            this.cmbStatusUbezp.ReadOnlyForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbStatusUbezp.Size = new System.Drawing.Size(147, 21);
            this.cmbStatusUbezp.TabIndex = 7;
            this.cmbStatusUbezp.Format += new System.Windows.Forms.ListControlConvertEventHandler(this.cmbStatusUbezp_Format);
            // 
            // ideDataUbezpieczeniaOd
            // 
            this.ideDataUbezpieczeniaOd._NazwaPola = "Okres ubezpieczenia od";
            this.ideDataUbezpieczeniaOd._Wymagane = true;
            this.ideDataUbezpieczeniaOd.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage3")));
            this.ideDataUbezpieczeniaOd.ButtonImages.ModalImage = ((System.Drawing.Image)(resources.GetObject("resource.ModalImage3")));
            this.ideDataUbezpieczeniaOd.Calendar.UIStrings.Content = new string[] {
                "&Clear:&Wyczyść",
                "&Today:&Dziś"};
            this.ideDataUbezpieczeniaOd.EmptyAsNull = true;
            this.ideDataUbezpieczeniaOd.Enabled = false;
            this.ideDataUbezpieczeniaOd.FormatType = C1.Win.C1Input.FormatTypeEnum.ShortDate;
            this.ideDataUbezpieczeniaOd.Location = new System.Drawing.Point(155, 98);
            this.ideDataUbezpieczeniaOd.Name = "ideDataUbezpieczeniaOd";
            this.ideDataUbezpieczeniaOd.Size = new System.Drawing.Size(147, 20);
            this.ideDataUbezpieczeniaOd.TabIndex = 5;
            this.ideDataUbezpieczeniaOd.Tag = null;
            this.ideDataUbezpieczeniaOd.VisibleButtons = ((C1.Win.C1Input.DropDownControlButtonFlags)((C1.Win.C1Input.DropDownControlButtonFlags.UpDown | C1.Win.C1Input.DropDownControlButtonFlags.DropDown | C1.Win.C1Input.DropDownControlButtonFlags.Modal)));
            this.ideDataUbezpieczeniaOd._CustomValidation += new Infra.Formy.ValidateControl(this.ideDataUbezpieczeniaOd__CustomValidation);
            this.ideDataUbezpieczeniaOd.ModalButtonClick += new System.EventHandler(this.ideDataUbezpieczeniaOd_ModalButtonClick);
            // 
            // pskTytulUbezpieczenia
            // 
            this.pskTytulUbezpieczenia._MaskaInfra = false;
            this.pskTytulUbezpieczenia._NazwaPola = "Tytuł ubezpieczenia";
            this.pskTytulUbezpieczenia.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.pskTytulUbezpieczenia.CzlonPo = "";
            this.pskTytulUbezpieczenia.CzlonPrzed = "";
            this.pskTytulUbezpieczenia.EditMask = null;
            this.pskTytulUbezpieczenia.KlasaDziedzinowa = "Infra.KP.Slowniki.KPSlTytUZUS";
            this.pskTytulUbezpieczenia.Location = new System.Drawing.Point(155, 27);
            this.pskTytulUbezpieczenia.MaxLength = 7;
            this.pskTytulUbezpieczenia.Name = "pskTytulUbezpieczenia";
            this.pskTytulUbezpieczenia.NullText = null;
            this.pskTytulUbezpieczenia.PlikDLL = "kpnet.dll";
            this.pskTytulUbezpieczenia.Size = new System.Drawing.Size(352, 20);
            this.pskTytulUbezpieczenia.StosunekDlugosci = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.pskTytulUbezpieczenia.StronaBledow = Infra.Formy.StronaWyswietlania.Prawa;
            this.pskTytulUbezpieczenia.StronaOpisu = Infra.Formy.StronaWyswietlania.Prawa;
            this.pskTytulUbezpieczenia.TabIndex = 1;
            this.pskTytulUbezpieczenia.Wartosc = null;
            this.pskTytulUbezpieczenia.OnSzukajClick += new Infra.Formy.Szukaj(this.pskTytulUbezpieczenia_OnSzukajClick);
            this.pskTytulUbezpieczenia._CustomValidation += new Infra.Formy.ValidateControl(this.pskTytulUbezpieczenia__CustomValidation);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(18, 127);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(118, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "Status ubezpieczonego";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(18, 101);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(121, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Okres ubezpieczenia od";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(21, 30);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(103, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Tytuł ubezpieczenia";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.btnAnuluj);
            this.panel2.Controls.Add(this.btnOk);
            this.panel2.Controls.Add(this.infraFormExtender1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 401);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(635, 35);
            this.panel2.TabIndex = 1;
            // 
            // btnAnuluj
            // 
            this.btnAnuluj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAnuluj.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnAnuluj.Image = global::Infra.KP.Properties.Resources.button_Anuluj;
            this.btnAnuluj.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnAnuluj.Location = new System.Drawing.Point(552, 6);
            this.btnAnuluj.Name = "btnAnuluj";
            this.btnAnuluj.Size = new System.Drawing.Size(75, 23);
            this.btnAnuluj.TabIndex = 12;
            this.btnAnuluj.Text = "&Anuluj";
            this.btnAnuluj.UseVisualStyleBackColor = true;
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.Image = global::Infra.KP.Properties.Resources.button_OK;
            this.btnOk.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnOk.Location = new System.Drawing.Point(471, 6);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 11;
            this.btnOk.Text = "&Ok";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // infraFormExtender1
            // 
            this.infraFormExtender1.Location = new System.Drawing.Point(12, 13);
            this.infraFormExtender1.Name = "infraFormExtender1";
            this.infraFormExtender1.Size = new System.Drawing.Size(446, 16);
            this.infraFormExtender1.SupressKeyEvents = false;
            this.infraFormExtender1.TabIndex = 2;
            this.infraFormExtender1.TabStop = false;
            // 
            // FrmKPZUS_OKUB_Dopisz
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnAnuluj;
            this.ClientSize = new System.Drawing.Size(635, 436);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmKPZUS_OKUB_Dopisz";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "ZUS ubezpieczenie ";
            this.Load += new System.EventHandler(this.FrmKPZUS_OKUB_Dopisz_Load);
            this.Shown += new System.EventHandler(this.FrmKPZUS_OKUB_Dopisz_Shown);
            this.panel1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbKodAbsencji)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsKodAbsencji)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.infraFlexGridRob)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ideDataDokWyrejestrowania)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ideDataDokZgloszenia)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ideDataUbezpieczeniaDo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ideDataUbezpieczeniaOd)).EndInit();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
