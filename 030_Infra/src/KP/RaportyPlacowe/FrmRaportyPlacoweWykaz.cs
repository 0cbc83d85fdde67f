/*
 * Lists the operator's payroll report definitions and lets the user add, edit, delete, print or
 * pick one. Grid filling and deletion run in FrmRaportyWykazBaza, which calls back into
 * OdswiezWykaz and UsunDefinicje. Every data operation goes through the CntrlRaportyPlacowe passed
 * in. WybranyObiekt carries the current report across a refresh so the grid can reselect it. Print
 * asks for conditions and loads data behind a cancellable progress dialog. Pick returns the
 * report, and optionally its conditions, through WybranyObiekt and WybraneWarunki with
 * DialogResult.OK.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra.Standardy;
using Infra.KP.Dziedzinowa;
using Infra.KP.RaportyOZatrudnionych;

namespace Infra.KP.RaportyPlacowe
{
    //---------------------------------------------------------------
    //FrmRaportyPlacoweWykaz - wykaz raportów płacowych (R4) operatora:
    //dopisanie, zmiana i usunięcie definicji, wydruk wg warunków, pobranie raportu
    //(siatka i usunięcie wspólne z wykazem R1-R3 w FrmRaportyWykazBaza).
    //---------------------------------------------------------------
    public class FrmRaportyPlacoweWykaz : FrmRaportyWykazBaza
    {
        private CntrlRaportyPlacowe cntrl;
        private Button btnDopisz = new Button(), btnZmien = new Button(), btnUsun = new Button();
        private Button btnDrukuj = new Button(), btnPobierz = new Button(), btnZamknij = new Button();

        /// <summary>
        /// Defaults suit plain list use: print and the three edit buttons are shown and Pick is
        /// hidden. A caller using the form as a chooser changes these properties before showing it.
        /// Making btnZamknij the CancelButton lets Esc close the form.
        /// </summary>
        public FrmRaportyPlacoweWykaz(Uprawnienia upr, CntrlRaportyPlacowe cntrl)
            : base(upr, "Raporty płacowe")
        {
            this.cntrl = cntrl;
            Przycisk(btnDopisz, "Dopisz", btnDopisz_Click);
            Przycisk(btnZmien, "Zmień", btnZmien_Click);
            Przycisk(btnUsun, "Usuń", btnUsun_Click);
            Przycisk(btnDrukuj, "Drukuj", btnDrukuj_Click);
            Przycisk(btnPobierz, "Pobierz", btnPobierz_Click);
            Przycisk(btnZamknij, "Zamknij", delegate { Close(); });
            CancelButton = btnZamknij;
            PrzyciskDrukujWidoczny = true;
            PrzyciskPobierzWidoczny = false;
            PrzyciskiPozostaleWidoczne = true;
        }

        #region Wlasciwosci publiczne

        public bool PrzyciskDrukujWidoczny
        {
            get { return btnDrukuj.Visible; }
            set { btnDrukuj.Visible = value; }
        }

        public bool PrzyciskPobierzWidoczny
        {
            get { return btnPobierz.Visible; }
            set { btnPobierz.Visible = value; }
        }

        //dopisz, zmień, usuń
        public bool PrzyciskiPozostaleWidoczne
        {
            // The getter reads only btnDopisz, which matches the other two only while all three
            // are changed through this setter.
            get { return btnDopisz.Visible; }
            set { btnDopisz.Visible = btnZmien.Visible = btnUsun.Visible = value; }
        }

        //czy pobranie raportu pyta też o warunki wydruku (WybraneWarunki)
        public bool PobierzTezWarunki { get; set; }

        /// <summary>
        /// Set only by btnPobierz_Click when PobierzTezWarunki is on; otherwise it keeps its
        /// earlier value, which starts as null.
        /// </summary>
        public WarunkiWydruku WybraneWarunki { get; private set; }

        //zaświadczenie (CntrlKPPLAWYPLATYDOK): raport pobierany z warunkami wydruku, jak PobierzTezWarunki
        public bool Zaswiadczenie
        {
            get { return PobierzTezWarunki; }
            set { PobierzTezWarunki = value; }
        }

        //warunki wczytane przy pobraniu raportu (WybraneWarunki)
        public WarunkiWydruku WczytaneWarunki
        {
            get { return WybraneWarunki; }
        }

        //raport wskazany przy otwarciu / pobrany przyciskiem Pobierz
        public KPRaportyTytuly WybranyObiekt { get; set; }

        #endregion

        /// <summary>
        /// Reloads ds through the controller, then moves bds to the row whose NrRaportu equals
        /// WybranyObiekt.nrRaportu. When no row matches, Find returns -1 and the position stays
        /// where the reload left it. The search uses the number alone, not SyRaportu.
        /// </summary>
        protected override void OdswiezWykaz()
        {
            cntrl.DajDaneWykaz(ds);
            if (WybranyObiekt != null)
            {
                int poz = bds.Find(ds.KPRaportyTytuly.NrRaportuColumn.ColumnName, WybranyObiekt.nrRaportu);
                if (poz >= 0) bds.Position = poz;
            }
        }

        private void btnDopisz_Click(object sender, EventArgs e)
        {
            try
            {
                using (FrmRaportyPlacoweDefinicja frm = new FrmRaportyPlacoweDefinicja(upr, cntrl))
                {
                    if (frm.ShowDialog(this) == DialogResult.OK)
                    {
                        // The object returned by the controller becomes WybranyObiekt before the
                        // refresh, so the new definition ends up selected.
                        WybranyObiekt = cntrl.DopiszDefinicjeRaportu(frm.DaneWprowadzoneTytul, frm.DaneWprowadzoneCzyPrywatny, frm.DaneWprowadzoneKolumny.KPRaportyKolumny);
                        OdswiezWykaz();
                    }
                }
            }
            catch (Exception ex)
            {
                OknaDialogowe.ErrorSzablon("Wystąpił błąd przy dopisywaniu raportu", "Błąd", ex);
            }
        }

        private void btnZmien_Click(object sender, EventArgs e)
        {
            // Null means there is no usable selected row, and the handler stops.
            DSRaportyWykaz.KPRaportyTytulyRow raport = WybranyRaportZKomunikatem();
            if (raport == null)
            {
                return;
            }
            try
            {
                using (FrmRaportyPlacoweDefinicja frm = new FrmRaportyPlacoweDefinicja(upr, cntrl))
                {
                    frm.DaneWprowadzoneTytul = raport.TytulRaportu;
                    frm.DaneWprowadzoneCzyPrywatny = !raport.IsPrywatnyNull() && raport.Prywatny;
                    // The edit form gets a fresh column dataset copied from this report's loaded
                    // rows, matched on both NrRaportu and SyRaportu and ordered by LpKolumny.
                    frm.DaneWprowadzoneKolumny = new DSRaportyPlacoweDefinicja();
                    foreach (DSRaportyWykaz.KPRaportyKolumnyRow kol in ds.KPRaportyKolumny.Select(
                        "NrRaportu = " + raport.NrRaportu + " AND SyRaportu = '" + raport.SyRaportu + "'", "LpKolumny"))
                    {
                        // Null flags get defaults: a null Widoczna counts as visible and a null
                        // Sumowac as not summed, while null descriptions stay null. Each copied
                        // row is stamped with the current login and time.
                        frm.DaneWprowadzoneKolumny.KPRaportyKolumny.AddKPRaportyKolumnyRow(kol.LpKolumny, kol.SyKolumny,
                            kol.IsOpisKolumnyNull() ? null : kol.OpisKolumny, kol.IsOpisNaglowekNull() ? null : kol.OpisNaglowek,
                            kol.IsWidocznaNull() || kol.Widoczna, !kol.IsSumowacNull() && kol.Sumowac, upr.Login, DateTime.Now);
                    }
                    if (frm.ShowDialog(this) == DialogResult.OK)
                    {
                        cntrl.ZmienDefinicjeRaportu(raport.NrRaportu, frm.DaneWprowadzoneTytul, frm.DaneWprowadzoneCzyPrywatny, frm.DaneWprowadzoneKolumny.KPRaportyKolumny);
                        // Rebuilt from the row's symbol and number so the refresh reselects the
                        // edited report.
                        WybranyObiekt = KPRaportyTytuly.DajObiekt(raport.SyRaportu, raport.NrRaportu);
                        OdswiezWykaz();
                    }
                }
            }
            catch (Exception ex)
            {
                OknaDialogowe.ErrorSzablon("Wystąpił błąd przy zmianie raportu", "Błąd", ex);
            }
        }

        protected override void UsunDefinicje(DSRaportyWykaz.KPRaportyTytulyRow raport)
        {
            // Called from the shared delete path in the base form. Clearing WybranyObiekt stops
            // the next refresh from searching for the removed number.
            cntrl.UsunDefinicjeRaportu(raport.NrRaportu);
            WybranyObiekt = null;
        }

        /// <summary>
        /// Returns the conditions entered in FrmRaportyPlacoweWarunki, or null when that dialog
        /// ends with anything but OK. Both callers treat null as abort.
        /// </summary>
        private WarunkiWydruku PodajWarunki(DSRaportyWykaz.KPRaportyTytulyRow raport)
        {
            using (FrmRaportyPlacoweWarunki frm = new FrmRaportyPlacoweWarunki(upr, cntrl, KPRaportyTytuly.DajObiekt(raport.SyRaportu, raport.NrRaportu)))
            {
                return frm.ShowDialog(this) == DialogResult.OK ? frm.DaneWprowadzone : null;
            }
        }

        private void btnDrukuj_Click(object sender, EventArgs e)
        {
            DSRaportyWykaz.KPRaportyTytulyRow raport = WybranyRaportZKomunikatem();
            if (raport == null)
            {
                return;
            }
            WarunkiWydruku warunki = PodajWarunki(raport);
            if (warunki == null)
            {
                return;
            }
            DSRaportyPlacoweWydruk dsWydruk = new DSRaportyPlacoweWydruk();
            RaportPostepuDialog dlg = new RaportPostepuDialog();
            dlg.Text = "Pobieranie danych - " + raport.TytulRaportu;
            dlg.MoznaAnulowac = true;
            // Runs inside the progress dialog, and its return value is what dlg.Wynik later holds.
            // A cancel noticed after the data load is acknowledged through AnulowaniePrzetworzone
            // and yields null instead of the converted rows.
            dlg.Logika = new Infra.Formy.RaportPostepuBGW.PracaZRaportem(delegate(IRaportPostepu reporter)
            {
                cntrl.DajDaneDoWydruku(warunki, dsWydruk, reporter, true);
                if (reporter.CzyAnulowano())
                {
                    reporter.AnulowaniePrzetworzone = true;
                    return null;
                }
                reporter.RaportWiadomosc("Przetwarzanie danych");
                return cntrl.DajDaneDoWydrukuJakoWiersze(warunki, dsWydruk);
            });
            // Any result other than OK, a cancel included, shows the error template with dlg.Blad
            // and skips the printout.
            if (dlg.ShowDialog(this) != DialogResult.OK)
            {
                OknaDialogowe.ErrorSzablon("Pobieranie danych zostało przerwane", "Błąd", dlg.Blad);
                return;
            }
            BindingSource bdsWydruk = new BindingSource();
            bdsWydruk.DataSource = dlg.Wynik;
            new RptRaportyPlacoweWydruk(upr).PokazWydruk(warunki, bdsWydruk, this, null, false);
        }

        private void btnPobierz_Click(object sender, EventArgs e)
        {
            DSRaportyWykaz.KPRaportyTytulyRow raport = WybranyRaportZKomunikatem();
            if (raport == null)
            {
                return;
            }
            // If the user cancels the conditions dialog, this form stays open and WybraneWarunki
            // is left null.
            if (PobierzTezWarunki)
            {
                WybraneWarunki = PodajWarunki(raport);
                if (WybraneWarunki == null)
                {
                    return;
                }
            }
            // After ShowDialog returns OK, the caller reads WybranyObiekt, plus WybraneWarunki if
            // it asked for them.
            WybranyObiekt = KPRaportyTytuly.DajObiekt(raport.SyRaportu, raport.NrRaportu);
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
