/*
 * Modal dialog that assigns an employee's contract to a group code within one segment
 * (cntrl.sySlow) from a chosen change date. The caller opens it through Dopisz or Modyfikuj, which
 * set the lower date bound and show the form. On Load the form resolves the period and the
 * organisational placement for that date. OK writes a new KPKUPiCSlowSO row inside one
 * transaction, deleting the edited row first in modify mode. The dialog returns that row, or null
 * after Anuluj.
 */
using System;
using System.Windows.Forms;
using Infra.Standardy;
using Infra.GarmeTor;
using Infra.GarmeTor.XKP;
using Infra.Bezpieczenstwo;
using Infra.KP.Dziedzinowa;
using Infra.Formy;

namespace Infra.KP.Kadry.KPZATR_XSlowSO
{
    using XOkresy = Infra.GarmeTor.XOkresy;
    using StrukturyDanychKP = Infra.GarmeTor.XKP.StrukturyDanychKP;
    public partial class FrmKPZATR_XSlowSO_Edycja : Form
    {
        /// <summary>
        /// Period that contains the change date, set by RefreshStrukt. Its okresO is stored on the
        /// saved row and is used to look up the group description.
        /// </summary>
        private XOkresy okresUmowy;
        private Uprawnienia upr;
        private CntrlKPZATR_XSlowSO cntrl;
        private XKOP osoba;
        private KPKUPiC umowa;
        private KPKHP kpkhp;
        private Boolean modyfikacja;
        private KPKUPiCSlowSO ent;
        /// <summary>
        /// Bounds on the change date. The upper bound is the end of the company period; the lower
        /// bound starts at the caller's date and RefreshStrukt raises it to the contract start when
        /// that is later.
        /// </summary>
        DateTime maxDataZmiany;
        DateTime minDataZmiany;
        public FrmKPZATR_XSlowSO_Edycja(Uprawnienia upr, CntrlKPZATR_XSlowSO cntrl, XKOP osoba, KPKUPiC umowa, KPKHP kpkhp)
        {
            InitializeComponent();
            this.upr = upr;
            this.cntrl = cntrl;
            this.osoba = osoba;
            this.umowa = umowa;
            this.kpkhp = kpkhp;
            maxDataZmiany = CntrlXOkresy.okresFirmy.dataDo;
            // The second given name is appended after a comma only when it is non-empty.
            txtNazIm.Text = osoba.nazwisko + " " + osoba.imie1 + (osoba.imie2 == "" ? "" : ", " + osoba.imie2);
            txtNrEwid.Text = osoba.nrEwid.ToString();
            ucWarunkiUmowyPanel.WybranaUmowaId = new StrukturyDanychKP.UmowaIdentyfikator(umowa.nrEwid, KPEnumParser.DajTypUmowy(umowa.typUmowy.ToString()), umowa.nrUmowy);
            // Appends the segment code and its name to the designer caption; CzlonPo hands the
            // same code to the group picker.
            lblSegment.Text += cntrl.sySlow + " -" + XNagObEw.DajXNagObEw(cntrl.sySlow).nzSlow;
            pskSymbolGrupy.CzlonPo = cntrl.sySlow;
        }

        /// <summary>
        /// ent is still null here, so the result is null unless OK saves successfully.
        /// </summary>
        public KPKUPiCSlowSO Dopisz(DateTime dataZmiany, IWin32Window oknoRodzica)
        {
            this.minDataZmiany = dataZmiany;
            dtpDataZmiany.Value = dataZmiany;
            ShowDialog(oknoRodzica);
            return ent;

        }

        /// <summary>
        /// Setting ent and modyfikacja makes OK delete slowSO before writing the replacement.
        /// Cancelling returns null, not slowSO.
        /// </summary>
        public KPKUPiCSlowSO Modyfikuj(DateTime dataZmiany, KPKUPiCSlowSO slowSO, IWin32Window oknoRodzica)
        {
            this.ent = slowSO;
            modyfikacja = true;
            this.minDataZmiany = dataZmiany;
            dtpDataZmiany.Value = dataZmiany;
            pskSymbolGrupy.Text = slowSO.kod;
            ShowDialog(oknoRodzica);
            return ent;

        }

        private void FrmKPZATR_XSlowSO_Edycja_Load(object sender, EventArgs e)
        {
            infraFormExtender1.ExtendForm();
            RefreshStrukt();
        }

        private void RefreshStrukt()
        {
            okresUmowy = XOkresy.DajOkresDlaDaty(dtpDataZmiany.Value, true);
            // If the contract starts after the caller's date, the contract start becomes the lower
            // bound instead.
            if (umowa.dataUmowyOd > minDataZmiany)
            {
                minDataZmiany = umowa.dataUmowyOd;
            }
            // The placement shown is the last KPKHP record for this contract before the change
            // date.
            kpkhp = KPKHP.DajObiektOstatniPrzedData(umowa.nrEwid, umowa.typUmowy, umowa.nrUmowy, dtpDataZmiany.Value);
            tbZaklad.Text = kpkhp.zaklad;
            lblZaklad.Text = kpkhp.nzZaklad;
            tbKomorka.Text = kpkhp.komorka;
            lblKomorka.Text = kpkhp.nzKomorka;
            tbStanowisko.Text = kpkhp.stanowPr;
            lblStanowisko.Text = kpkhp.nzStanowPr;
        }

        #region Kontrolki
        private void dtpDataZmiany_ValueChanged(object sender, EventArgs e)
        {
            if (dtpDataZmiany.Value > maxDataZmiany)
            { dtpDataZmiany.Value = maxDataZmiany; return; }
            if (dtpDataZmiany.Value < minDataZmiany)
            {
                dtpDataZmiany.Value = minDataZmiany; return;
            }
            RefreshStrukt();
        }
        #endregion Kontrolki

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Both controls must pass their own validation, including the contract check in
            // dtpDataZmiany__CustomValidation, before the database is touched.
            if (!dtpDataZmiany._IsOk() || !pskSymbolGrupy._IsOk()) return;
            // Kept so that a failed save leaves ent pointing at the edited row, not at the unsaved
            // new object.
            KPKUPiCSlowSO stary = ent;
            try
            {
                upr.DajDostepBd().OtworzPolaczenie();
                upr.DajDostepBd().OtworzTransakcje();
                if (modyfikacja)
                {
                    // A modification is stored as a delete plus a fresh insert, so any field,
                    // including the change date and code, may differ from the edited row.
                    ent.Usun();
                }
                ent = new KPKUPiCSlowSO();
                // dataCzas records the day of saving, not the change date.
                ent.dataCzas = DateTime.Today;
                ent.dataZmiany = dtpDataZmiany.Value;
                ent.kod = pskSymbolGrupy.Text;
                ent.nrEwid = osoba.nrEwid;
                ent.nrUmowy = umowa.nrUmowy;
                ent.okresO = okresUmowy.okresO;
                ent.sySlow = cntrl.sySlow;
                ent.typUmowy = umowa.typUmowy;
                ent.podstDodat = umowa.podstDodat;
                try
                {
                    // Any exception from the insert is swallowed and an update with the same
                    // values is tried instead. Only a failing update reaches the outer catch and
                    // rolls back.
                    ent.Dopisz();
                }
                catch
                {
                    ent.Modyfikuj();
                }
                upr.DajDostepBd().ZamknijTransakcje(true);
                upr.DajDostepBd().ZamknijPolaczenie();
                Close();
            }
            catch (Exception ex)
            {
                // The rollback brings the old row back, so the next OK replaces it again.
                ent = stary;
                upr.DajDostepBd().ZamknijTransakcje(false);
                upr.DajDostepBd().ZamknijPolaczenie();
                OknaDialogowe.ModyfikacjaNiePowiodlaSie(this, ex);
            }
        }
        private void btnAnuluj_Click(object sender, EventArgs e)
        {
            // Clearing ent makes Dopisz and Modyfikuj return null, even in modify mode.
            this.ent = null;
            Close();
        }

        private void FrmKPZATR_XSlowSO_Edycja_Shown(object sender, EventArgs e)
        {
            dtpDataZmiany.Value = minDataZmiany;

        }

        private void pskSymbolGrupy_OnSzukajClick(object sender, EventArgs args)
        {
            // The search is limited to this segment. A null result, as when nothing is chosen,
            // leaves the typed code unchanged.
            XSlowSO pomocnicza = (XSlowSO)new CntrlXSlowSO(upr).Szukaj(cntrl.sySlow, this);
            if (pomocnicza != null) pskSymbolGrupy.Text = pomocnicza.kod;
        }

        private void pskSymbolGrupy_OnTextChange(object sender, EventArgs args)
        {
            try
            {
                // Looks the code up by segment and period. Any failure, including no match or
                // okresUmowy not yet set before Load, empties the description.
                lblOpis.Text = XSlowSO.DajObiekt(cntrl.sySlow, okresUmowy.okresO, pskSymbolGrupy.Text).opis;
            }
            catch
            {
                lblOpis.Text = "";
            }
        }

        private void dtpDataZmiany__CustomValidation(object sender, CustomValidationEventArgs e)
        {
            // The date is rejected as a critical error when no contract of this employee is valid
            // on it.
            if (KPKUPiC.DajObiektDlaDatyNrEwid(true, osoba.nrEwid, dtpDataZmiany.Value) == null)
            {
                e.CriticalError = true;
                e.ErrorMessage = "Pracownik nie posiada ważnej umowy w tym dniu";
            }

        }

    }
}
