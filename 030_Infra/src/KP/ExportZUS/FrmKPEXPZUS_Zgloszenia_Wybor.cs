/*
 * Modal dialog that gathers the settings for exporting ZUS registration documents: the form code,
 * the purpose of submission, the contract type, the insurance scope and date ranges. Callers read
 * these through read-only properties after the dialog closes. Choosing a form code refills the
 * purpose list and selects its first entry, which calls UstawKontrolki to show only the date
 * fields and the insurance group that fit that code and purpose. Code and purpose are taken from
 * the combo text before its first hyphen.
 */
using System;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra.GarmeTor.XKP.Dziedzinowa;
using Infra.KP.Properties;
using System.Diagnostics;


namespace Infra.KP.ExportZUS
{
    public partial class FrmKPEXPZUS_Zgloszenia_Wybor : Form
    {
        #region .. Własności ..
        /// <summary>
        /// Text before the first hyphen, trimmed, so "ZUA       - Zgłoszenie..." gives "ZUA". With
        /// no selection, Convert.ToString(null) gives "", which is returned as is. Any other item
        /// must contain a hyphen for Substring to work.
        /// </summary>
        public string KodFormularza
        {
            get
            {
                string wybrany = Convert.ToString(cmbFormularz.SelectedItem);

                if (wybrany == "")
                    return wybrany;
                return wybrany.Substring(0, wybrany.IndexOf("-")).Trim();
            }
        }
        /// <summary>
        /// Same parsing as KodFormularza, so "1 - zmiana" gives "1" and no selection gives "".
        /// </summary>
        public string CelZlozenia
        {
            get
            {
                string wybrany = Convert.ToString(cmbCelZlozenia.SelectedItem);

                if (wybrany == "")
                    return wybrany;
                return wybrany.Substring(0, wybrany.IndexOf("-")).Trim();
            }
        }
        /// <summary>
        /// Full text of the selected purpose, so a purpose must be selected before this is read.
        /// </summary>
        public string CelZlozeniaOpis
        {
            get
            {
                return cmbCelZlozenia.SelectedItem.ToString();
            }
        }

        /// <summary>
        /// 'P' when the employment contract option is checked, otherwise 'C'.
        /// </summary>
        public char TypUmowy
        {
            get
            {
                return (rbTypUmowyOPrace.Checked) ? 'P' : 'C';
            }
        }

        /// <summary>
        /// 1 for social and health insurance, 2 for social only.
        /// </summary>
        public int RodzajUbezpieczen
        {
            get
            {
                return (rbSpolZdrow.Checked) ? 1 : 2;
            }
        }

        /// <summary>
        /// These date getters read the editors directly. UstawKontrolki only changes which editors
        /// are visible, not which value each getter returns.
        /// </summary>
        public DateTime DataUmOd
        {
            get { return dtPowstanieUbOd.Value; }            
        }

        public DateTime DataUmDo
        {
            get { return dtPowstanieUbDo.Value; }
        }

        public DateTime DataZakOd
        {
            get { return dtUstanieUbOd.Value; }
        }

        public DateTime DataZakDo
        {
            get { return dtUstanieUbDo.Value; }
        }
        public DateTime DataDok
        {
            get { return dtWypelnienia.Value; }
        }
        #endregion

        #region .. Zmienne lokalne ..
        Uprawnienia upr;
        #endregion

        #region Konstruktor Form
        public FrmKPEXPZUS_Zgloszenia_Wybor(Uprawnienia upr)
        {            
            // Must run first, because the date editors set below are created here.
            InitializeComponent();
            this.upr = upr;
            // Every date starts at the current moment, so each getter has a value even if its
            // editor stays hidden.
            this.dtWypelnienia.Value = DateTime.Now; 
            this.dtPowstanieUbOd.Value = DateTime.Now;
            this.dtPowstanieUbDo.Value = DateTime.Now;
            this.dtUstanieUbOd.Value = DateTime.Now;
            this.dtUstanieUbDo.Value = DateTime.Now; 
        }
        public static FrmKPEXPZUS_Zgloszenia_Wybor DajUchwyt(Uprawnienia upr)
        {
            return new FrmKPEXPZUS_Zgloszenia_Wybor(upr);
        }

        public DialogResult OtworzKPEXPZUS_Zgloszenia_Wybor(IWin32Window oknoRodzica)
        {
            // btnOK and btnAnuluj carry DialogResult values, so closing with either one returns OK
            // or Cancel here.
            return this.ShowDialog(oknoRodzica);
        }
        #endregion

        #region .. Zdarzenia ..
        private void cmbFormularz_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Clears the old purposes, so entries from the previous form code cannot remain.
            cmbCelZlozenia.Items.Clear();
            cmbCelZlozenia.SelectedIndex = -1;
            switch (KodFormularza)
            {
                case "ZUA":
                case "ZZA":
                    cmbCelZlozenia.Items.Add("0 - zgłoszenie");
                    cmbCelZlozenia.Items.Add("1 - zmiana");
                    cmbCelZlozenia.Items.Add("2 - korekta");
                    break;
                case "ZIUA":
                    cmbCelZlozenia.Items.Add("1 - zmiana danych");
                    cmbCelZlozenia.Items.Add("2 - korekta");
                    break;
                case "ZCNA":
                    cmbCelZlozenia.Items.Add("1 - zgłoszenie nowego członka rodziny do ub. zdrowotnego");
                    cmbCelZlozenia.Items.Add("2 - wyrejestrowanie członka rodziny");
                    break;
                case "ZWUA":
                    cmbCelZlozenia.Items.Add("1 - wyrejestrowanie z ubezpieczeń");
                    cmbCelZlozenia.Items.Add("2 - korekta danych o wyrejestrowaniu");
                    break;
            }
            // Setting index 0 raises cmbCelZlozenia_SelectedIndexChanged, so the visible fields
            // follow the new code at once.
            if (cmbCelZlozenia.Items.Count > 0)
                cmbCelZlozenia.SelectedIndex = 0;   
        }

        private void cmbCelZlozenia_SelectedIndexChanged(object sender, EventArgs e)
        {
            UstawKontrolki();
        }

        private void UstawKontrolki()
        {
            string cel_zlozenia = CelZlozenia;
            string kod_formularza = KodFormularza;
            bool data_powst_ub = false;
            bool data_ust_ub = false;

            // The insurance scope group is shown only for ZUA with purpose "0".
            gbRodzajUbezpieczen.Visible = cel_zlozenia == "0" && kod_formularza == "ZUA";

            // The start-of-insurance range is shown for ZUA, ZZA and ZIUA, and for ZCNA with
            // purpose "1". For ZIUA it is relabelled, and its range is reset to 1999-01-01 through
            // today on every purpose change, replacing what the user typed.
            if (kod_formularza == "ZUA" || kod_formularza == "ZZA" || (cel_zlozenia == "1" && kod_formularza == "ZCNA") || kod_formularza == "ZIUA")
            {
                data_powst_ub = true;
                if (kod_formularza != "ZIUA")
                    labelDataOd.Text = "Data powstania ubezp. od:";
                else
                {
                    labelDataOd.Text = "Data zgłoszenia do ubezp.od:";
                    dtPowstanieUbOd.Value = new DateTime(1999, 1, 1);
                    dtPowstanieUbDo.Value = DateTime.Now;
                }
            }
            // The end-of-insurance range is shown for ZWUA and for ZCNA with purpose "2". No code
            // and purpose pair meets both conditions, so at most one range is visible.
            if (kod_formularza == "ZWUA" || (cel_zlozenia == "2" && kod_formularza == "ZCNA"))
                data_ust_ub = true;

            labelDataOd.Visible = data_powst_ub;
            labelDo.Visible = data_powst_ub;
            this.dtPowstanieUbOd.Visible = data_powst_ub;
            this.dtPowstanieUbDo.Visible = data_powst_ub;

            this.labelDataUstaniaOd.Visible = data_ust_ub;
            this.labelUstanieDo.Visible = data_ust_ub;
            this.dtUstanieUbOd.Visible = data_ust_ub;
            this.dtUstanieUbDo.Visible = data_ust_ub;
        }

        private void groupBox1_Enter(object sender, EventArgs e)
        {

        }

        private void otwórzFolderZapisuToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Reads the DIR_PP parameter as the save folder and passes its trimmed path to
            // Process.Start to open it.
            String sciezka = KPParGlob.DajObiekt(0, "DIR_PP").tekstParam.Trim();
            Process.Start(sciezka);
        }
        #endregion

    }
}
