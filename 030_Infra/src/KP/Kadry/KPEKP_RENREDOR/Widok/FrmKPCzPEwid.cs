/*
 * Shows one person's working-time record for a chosen contract and month in a Windows Forms
 * window, with read-only summary figures and a label for overtime hours used in the year. Most
 * state lives in three embedded controls (the contract panel, the year-month picker and the
 * time-record grid), and loading and reactions to changes are passed to the controller cOkno. The
 * controller is initialised on Load, and the first data load happens on Shown. Every contract
 * change, month change and grid refresh recomputes the overtime label.
 */
using Infra.Bezpieczenstwo;
using Infra.KP.Komponent;
using Infra.KP.Kadry.KPEKP.Model;
using Infra.KP.Wspolne.Model;
using Infra.Typy;
using Infra.GarmeTor.XKP.StrukturyDanychKP;
using System;
using System.Data;
using System.Windows.Forms;
using Infra.KP.Dziedzinowa;

namespace Infra.KP.Kadry.KPEKP_RENREDOR.Widok
{
    public partial class FrmKPCzPEwid : Infra.GarmeTor.XKP.OknoWybranaOsobaXKOP
    {
        CntrlFrmKPCzPEwid cOkno;
        Infra.Bezpieczenstwo.Uprawnienia upr;
        /// <summary>
        /// Stays true until Shown, so month changes from the picker before then are ignored and do
        /// not reach the controller or the grid.
        /// </summary>
        private bool blokadaZdarzen = true;
        public FrmKPCzPEwid(CntrlFrmKPCzPEwid cOkno, Infra.Bezpieczenstwo.Uprawnienia upr):base(cOkno)
        {
            InitializeComponent();
            this.infraFormExtender.ExtendForm();
            this.cOkno = cOkno;
            this.upr = upr;
            // Only the grid gets the permissions here; the contract panel and the month picker
            // keep the null set in the designer.
            ucEwidencjaCzasuPracy1.Uprawnienia = upr;
        }

        #region Okno i kontrolka
        /// <summary>
        /// tryb: oknoedycja - do normalnego wyswietlenia okna przy edycji jednego rekordu
        /// </summary>
        public override void OtworzOknoDoEdycji(Form oknowywolujace)
        {
            // The public entry always opens the window in ModyfikacjaDlaDanejUmowy mode.
            OtworzOknoDoEdycji(oknowywolujace, TrybPracyOknaEnum.ModyfikacjaDlaDanejUmowy);
        }

        private void OtworzOknoDoEdycji(Form oknowywolujace, TrybPracyOknaEnum trybpracyokna)
        {
            TrybPracyOkna = trybpracyokna;

            if (MainMenuStrip != null)
            {
                // Merges the calling window's menu into this form's menu, then AllowMerge is
                // cleared so later calls do not merge it a second time.
                if (MainMenuStrip.AllowMerge && oknowywolujace != null)
                    if(oknowywolujace.MainMenuStrip!=null)
                        ToolStripManager.Merge(oknowywolujace.MainMenuStrip, MainMenuStrip);
                MainMenuStrip.AllowMerge = false;
            }

            // A window that is already open is brought to the front; otherwise it is shown with
            // the calling window as owner.
            if (Visible)
                Activate();
            else
                this.Show(oknowywolujace);
        }

        public override void WczytanieDanychWybranejOsoby()
        {
            base.WczytanieDanychWybranejOsoby();
            // The base class loads the person first, then the controller loads its data set.
            cOkno.WczytanieDanychWybranejOsobyDataSet();
        }
        #endregion

        #region Właściwości
        public void UstawOsobe()
        {
            // The contract panel receives only the person's NrEwid.
            ucWarunkiUmowyPanel1.WybranaOsoba = WybranaOsoba.NrEwid;
        }

        /// <summary>
        /// Wybór roku i miesiąca
        /// </summary>
        public RokMiesiac? WybranyRokMiesiac
        {
            get { return ucRokMiesiacKal1.WybranyMiesiac; }
            set 
            { 
                // The picker is always updated, even to null, but the grid only takes a month that
                // has a value, so clearing the picker leaves the grid on its previous month.
                ucRokMiesiacKal1.WybierzMiesiac(value);
                if (value.HasValue)
                    ucEwidencjaCzasuPracy1.RokMiesiac = value.Value;
            }
        }

        /// <summary>
        /// Wybór umowy
        /// </summary>
        public KrotkieDaneUmowy WybranaUmowa
        {
            get { return ucWarunkiUmowyPanel1.WybranaUmowa; }
            set
            {
                ucWarunkiUmowyPanel1.WybranaUmowa = value;
            }
        }

        public void UstawKomunikatBrakUmowKryteria()
        {
            ucWarunkiUmowyPanel1.PokazKomunikatBrakUmowyKryteria();
        }

        public void UstawKomunikatBrakUmow()
        {
            ucWarunkiUmowyPanel1.PokazKomunikatBrakUmowy();
        }

        public Infra.Typy.PrzedzialCzasu OkresWyboruUmow
        {
            get { return ucWarunkiUmowyPanel1.WykazUmowPrzedzialCzasu; }
            set { ucWarunkiUmowyPanel1.WykazUmowPrzedzialCzasu = value; }
        }

        public TypUmowyOPraceEnum? TypUmowyOPRaceWyboruUmow
        {
            get { return ucWarunkiUmowyPanel1.WykazUmowTypUmowyOPrace; }
            set { ucWarunkiUmowyPanel1.WykazUmowTypUmowyOPrace = value; }
        }

        public bool AutoodswiezanieDanych
        {
            get { return ucEwidencjaCzasuPracy1.AutoodswiezanieDanych; }
            set { ucEwidencjaCzasuPracy1.AutoodswiezanieDanych = value; }
        }

        public DSHarmonogramy.KPCzPEwidDataTable DataTable
        {
            get { return ucEwidencjaCzasuPracy1.DataTable; }
        }
        #endregion

        #region Metody publiczne
        public void OdswiezDane()
        {
            ucEwidencjaCzasuPracy1.OdswiezDane();
        }

        /// <summary>
        /// A null argument empties all five boxes. Days are shown as whole numbers and hours with
        /// two decimals, so 7.5 hours appears as 7.50 with the current culture's separator.
        /// </summary>
        public void UstawWskazniki(WskaznikiHarmonogramu wskazniki)
        {
            if (wskazniki != null)
            {
                txtDniPracy.Text = wskazniki.DniRobocze.ToString();
                txtGodzPracy.Text = wskazniki.GodzRobocze.ToString("0.00");
                txtGodzAbsencji.Text = wskazniki.GodzAbsencji.ToString("0.00");
                txtDniRobNorma.Text = wskazniki.DniRobNorma.ToString();
                txtGodzRobNorma.Text = wskazniki.GodzRobNorma.ToString("0.00");
            }
            else
            {
                txtDniPracy.Text = string.Empty;
                txtGodzPracy.Text =  string.Empty;
                txtGodzAbsencji.Text = string.Empty;
                txtDniRobNorma.Text = string.Empty;
                txtGodzRobNorma.Text = string.Empty;
            }
        }

        public DSHarmonogramy.KPCzPEwidRow WybranyWierszEwidencji
        {
            get { return ucEwidencjaCzasuPracy1.WybranyWiersz; }
        }

        public void WybierzWierszZDnia(DateTime data)
        {
            ucEwidencjaCzasuPracy1.WybierzWierszZDnia(data);
        }
        #endregion 
        #region  Metody prywatne
        private void SprawdzLimity()
        {
            // With no contract, the label shows zero hours in the normal colour and no data is
            // read.
            if (ucWarunkiUmowyPanel1.WybranaUmowa == null)
            {
                lblPonadLimit.ForeColor = System.Drawing.SystemColors.ControlText;
                lblPonadLimit.Text = "Wykorzystano 0 godzin nadliczbowych w roku.";
                return;
            }
            KPKUPiC file = KPKUPiC.DajObiekt(ucWarunkiUmowyPanel1.WybranaUmowa.TypUmowy, ucWarunkiUmowyPanel1.WybranaUmowa.NrEwid, ucWarunkiUmowyPanel1.WybranaUmowa.NrUmowy);
            // The year is taken from the grid's month, not from the picker.
            var PonadLimitemRok = Infra.KP.Dziedzinowa.KPCzPEwid.CzasPracyLimitowanyRok(ucWarunkiUmowyPanel1.WybranaUmowa.NrEwid, file.podstDodat, ucEwidencjaCzasuPracy1.RokMiesiac.Rok);
            lblPonadLimit.Text = string.Format("Wykorzystano {0} godzin nadliczbowych w roku.", PonadLimitemRok);
            // The limit is checked with 0m for both trailing amounts, and a true result turns the
            // label red.
            if (Infra.KP.Dziedzinowa.KPCzPEwid.PozaLimitemRok(ucWarunkiUmowyPanel1.WybranaUmowa.NrEwid, file.podstDodat, ucEwidencjaCzasuPracy1.RokMiesiac.Rok, 0m, 0m))
            {
                lblPonadLimit.ForeColor = System.Drawing.Color.Red;
            }
            else
            {
                lblPonadLimit.ForeColor = System.Drawing.SystemColors.ControlText;
            }
        }
        #endregion

        #region Zdarzenia
        private void FrmKPCzPEwid_Load(object sender, EventArgs e)
        {
            // Runs controller setup before the window is visible, while blokadaZdarzen still holds
            // back month events.
            cOkno.InicjalizujWidok();
        }

        private void FrmKPCzPEwid_Shown(object sender, EventArgs e)
        {
            // Events are unblocked before the first load, so month changes from then on reach the
            // controller.
            blokadaZdarzen = false;
            WczytanieDanychWybranejOsoby();
        }
        #endregion

        private void ucWarunkiUmowyPanel1_WybranaUmowaChanged(object sender, EventArgs e)
        {
            // Not guarded by blokadaZdarzen, so contract changes during setup also reach the grid
            // and the label.
            ucEwidencjaCzasuPracy1.Umowa = ucWarunkiUmowyPanel1.WybranaUmowa;
            SprawdzLimity();
        }

        private void ucRokMiesiacKal1_RokMiesiacChanged(object sender, EventArgs e)
        {
            if (!blokadaZdarzen)
            {
                // The grid is updated before SprawdzLimity because that method reads the year from
                // the grid.
                if (ucRokMiesiacKal1.WybranyMiesiac.HasValue)
                    ucEwidencjaCzasuPracy1.RokMiesiac = ucRokMiesiacKal1.WybranyMiesiac.Value;
                cOkno.ZmianaRokMiesiac();
                SprawdzLimity();
            }
        }

        private void ucEwidencjaCzasuPracy1_OdswiezonoDane(object sender, EventArgs e)
        {
            // The controller handles the refreshed data first, then the overtime label is
            // recomputed.
            cOkno.OdswiezonoDane();
            SprawdzLimity();
        }
    }
}
