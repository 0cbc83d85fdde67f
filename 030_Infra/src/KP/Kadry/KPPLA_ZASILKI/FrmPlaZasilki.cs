/*
 * Shows the sick-benefit records (KPZasChor rows of ds) for the person in the context, filtered by
 * a contract type and contract group picked in two combo boxes, and runs the operations on them.
 * Load pushes the filters into ucWarunkiUmowyPanel, disables buttons the operator lacks rights
 * for, and calls ZmianaOsoby and ZmianaUmowy; ZmianaUmowy picks a contract id for the panel and
 * ends in OdswiezDane, which checks per-contract rights and reloads the grid through cntrl. Moving
 * the grid's current row fills the read-only date boxes. Each button reads WybranyWiersz, opens a
 * dialog, saves through cntrl and calls OdswiezDane with the benefit number so the same or new row
 * is selected again.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra.KP.Dziedzinowa;
using Infra.KP.Kadry.KPPLA;
using Infra.KP.Komponent;
using Infra.KP.OkresyObrachunkowe.Dziedzinowa;
using Infra.KP.Wspolne.Logika;
using Infra.KP.Wspolne.Model;
using Infra.KP.Wspolne.Widok;
using Infra.Standardy;
using Infra.Typy.Daty;
using Infra.GarmeTor;
using Infra.GarmeTor.XKP;
using StrukturyDanychKP = Infra.GarmeTor.XKP.StrukturyDanychKP;

namespace Infra.KP.Kadry.KPPLA_ZASILKI
{
    public partial class FrmPlaZasilki : FrmDaneWKontekscie
    {
        /// <summary>
        /// Created only by the context constructor; the parameterless constructor leaves it null,
        /// and every button handler and OdswiezDane call into it.
        /// </summary>
        CntrlKPPla cntrl;

        #region konstruktory

        /// <summary>
        /// Builds the controls only: the combo boxes stay empty and cntrl stays null.
        /// </summary>
        protected FrmPlaZasilki()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Each combo box holds raw enum values (two each); the Format handlers turn them into
        /// display text. The panel gets the permissions here, before Load starts using it.
        /// </summary>
        protected FrmPlaZasilki(KontekstWybranychOsob kontekst)
            : base(kontekst)
        {
            InitializeComponent();
            cntrl = new CntrlKPPla(kontekst.Uprawnienia);
            cmbTypUmowy.Items.AddRange(new object[] { StrukturyDanychKP.TypUmowyEnum.UoP, StrukturyDanychKP.TypUmowyEnum.UZ });
            cmbGrupaUmow.Items.AddRange(new object[] { StrukturyDanychKP.TypUmowyOPraceEnum.podstawowa, StrukturyDanychKP.TypUmowyOPraceEnum.dodatkowa });
            ucWarunkiUmowyPanel.Uprawnienia = kontekst.Uprawnienia;
            infraFormExtender.ExtendForm();
        }

        /// <summary>
        /// Reuses the form DajForme finds for this context, so repeated calls return that instance
        /// instead of building a second one.
        /// </summary>
        public static FrmPlaZasilki DajOknoWKontekscie(KontekstWybranychOsob kontekst)
        {
            FrmPlaZasilki forma = kontekst.DajForme<FrmPlaZasilki>();
            if (forma == null)
            {
                forma = new FrmPlaZasilki(kontekst);
            }
            return forma;
        }

        #endregion

        #region właściwości

        /// <summary>
        /// Wybrany typ umowy
        /// </summary>
        public StrukturyDanychKP.TypUmowyEnum TypUmowy
        {
            get
            {
                // With nothing selected (as at Load, since no constructor sets a selection) the
                // type falls back to UoP.
                if (cmbTypUmowy.SelectedItem != null)
                    return (StrukturyDanychKP.TypUmowyEnum)cmbTypUmowy.SelectedItem;
                else
                    return StrukturyDanychKP.TypUmowyEnum.UoP;
            }
            // Setting the selection raises SelectedIndexChanged, which after loading reconfigures
            // the form and reloads the data.
            set
            {
                cmbTypUmowy.SelectedItem = value;
            }
        }

        /// <summary>
        /// Wybraną grupa umów
        /// </summary>
        public StrukturyDanychKP.TypUmowyOPraceEnum GrupaUmow
        {
            // The group combo only matters for UoP; for any other type the group is always
            // dodatkowa, e.g. type UZ gives dodatkowa even if the combo still shows podstawowa.
            get
            {
                if (TypUmowy == StrukturyDanychKP.TypUmowyEnum.UoP)
                {
                    if (cmbGrupaUmow.SelectedItem != null)
                        return (StrukturyDanychKP.TypUmowyOPraceEnum)cmbGrupaUmow.SelectedItem;
                    else
                        return StrukturyDanychKP.TypUmowyOPraceEnum.podstawowa;
                }
                else
                    return StrukturyDanychKP.TypUmowyOPraceEnum.dodatkowa;
            }
            set
            {
                cmbGrupaUmow.SelectedItem = value;
            }
        }

        /// <summary>
        /// Wybrany okres sprawozdawczy
        /// </summary>
        public KPOkresySprawozdawcze OkresSpraw
        {
            // Nothing in this class assigns it; btnObliczNowe_Click and btnDrukuj_Click read its
            // rok.Value (and mies.Value), so the caller sets it before those buttons are used.
            get;
            set;
        }

        /// <summary>
        /// Null when the binding source has no current item, e.g. when the table is empty;
        /// otherwise the typed row behind the current DataRowView.
        /// </summary>
        private DSPlaZasilki.KPZasChorRow WybranyWiersz
        {
            get
            {
                DSPlaZasilki.KPZasChorRow wybranyZasilek = null;
                if (bdsZasilki.Current != null)
                {
                    wybranyZasilek = (DSPlaZasilki.KPZasChorRow)((DataRowView)bdsZasilki.Current).Row;
                }
                return wybranyZasilek;
            }
        }

        #endregion

        /// <summary>
        /// Reloads the benefit table and decides between grid and message; nrZasilku, when given,
        /// names the row to select after the reload, otherwise the earlier grid position is
        /// restored.
        /// </summary>
        void OdswiezDane(int? nrZasilku)
        {
            lblKomunikat.Visible = false;

            // The position is captured by NrEwid and NrZasilku before Clear, because after Clear
            // the grid has no rows to read it from.
            PozycjaSiatki pozWiersza = dgZasilki._DajPozycjeSiatki(ds.KPZasChor.NrEwidColumn.ColumnName, ds.KPZasChor.NrZasilkuColumn.ColumnName);
            // Clearing before the rights check means an operator without rights sees no rows left
            // from an earlier person or contract.
            ds.KPZasChor.Clear();

            // Hiding the whole button strip, not single buttons, keeps the enabled flags set by
            // WylaczPrzyciskiBezUprawnien intact for when rights return.
            bool czyMozna = CzyOperatorUprawnionyDoDanych();
            pnlPrzyciski.Visible = czyMozna;
            if (czyMozna)
            {
                cntrl.DajDaneKPPlaZasilki(yo.WybranaOsoba.NrEwid, TypUmowy, GrupaUmow, ds);
                if (ds.KPZasChor.Count > 0)
                {
                    dgZasilki.Visible = true;
                    // The grid row uses percent sizing, so 100 gives it all the space and 0 below
                    // collapses it, leaving only the message label.
                    tblSiatkaKomunikat.RowStyles[0].Height = 100;
                    lblKomunikat.Visible = false;
                    dgZasilki._PrzywrocPozycjeSiatki(pozWiersza);
                    // Applied after the restore, so an explicit benefit number wins over the
                    // remembered position.
                    if (nrZasilku != null)
                        dgZasilki._UstawNaWierszu(ds.KPZasChor.NrZasilkuColumn.ColumnName, nrZasilku.Value.ToString());
                }
                else
                {
                    dgZasilki.Visible = false;
                    tblSiatkaKomunikat.RowStyles[0].Height = 0;
                    lblKomunikat.Visible = true;
                    lblKomunikat.Text = "Kartoteka zasiłków chorobowych jest pusta.";
                }
            }
            else
            {
                dgZasilki.Visible = false;
                tblSiatkaKomunikat.RowStyles[0].Height = 0;
                lblKomunikat.Visible = true;
                lblKomunikat.Text = "Brak uprawnień do umowy";
            }
        }

        /// <summary>
        /// Checks the operator's XSW rights for every pay-system code (sysWynagr) each matching
        /// contract has had. History records are sorted by dataZmiany; a blank code keeps the
        /// previous one, and a rights check runs only when the code in effect changes. Example:
        /// codes null, "A", " ", "A", "B" check "A" once, then "B". Both PlaceEdycja and
        /// UmowaEdycja are required; the first failure returns false. A person with no matching
        /// contracts passes.
        /// </summary>
        private bool CzyOperatorUprawnionyDoDanych()
        {
            var xSlo = new CntrlXSlowOperator(yo.Uprawnienia);
            var wykazUmow = Testy.IoC.DajObiekt<Kadry.KPZATR.Logika.ICntrlZatrudnienie>().DajWykazUmowKrotkieDane(yo.WybranaOsoba.NrEwid, null, GrupaUmow, TypUmowy);
            // This local DataSet hides the form's ds field; it is cleared and refilled for each
            // contract so Tables[0] holds only that contract's history.
            var ds = new DataSet();
            foreach (var umowa in wykazUmow)
            {
                ds.Clear();
                KPKHP.ZapisyHistoriaUmowyUAP(umowa.NrEwid, umowa.TypUmowy, umowa.NrUmowy, ds);
                KPKHP[] zapisyHistUAP = ds.Tables[0].Rows.Cast<DataRow>()
                    .Select(khpRow => { return KPKHP.DataRow2KPKHP(khpRow); })
                    .OrderBy(khpObiekt => { return khpObiekt.dataZmiany; })
                    .ToArray();
                // Both trackers restart per contract, so a code already checked on one contract is
                // checked again on the next.
                string kodSyst = null;
                string kodSystOld = null;
                foreach (var zapis in zapisyHistUAP)
                {
                    if ((!string.IsNullOrWhiteSpace(zapis.sysWynagr)) && zapis.sysWynagr != kodSyst)
                        kodSyst = zapis.sysWynagr;
                    if (kodSyst != null && kodSystOld != kodSyst)
                    {
                        kodSystOld = kodSyst;
                        if (!xSlo.CzyUprawniony("XSW", yo.Uprawnienia.Login, "PlaceEdycja", kodSyst) || !xSlo.CzyUprawniony("XSW", yo.Uprawnienia.Login, "UmowaEdycja", kodSyst))
                            return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// The panel must get the new person before ZmianaUmowy picks a contract for it.
        /// </summary>
        public override void ZmianaOsoby()
        {
            base.ZmianaOsoby();
            ucWarunkiUmowyPanel.WybranaOsoba = yo.WybranaOsoba.NrEwid;
            ZmianaUmowy();
        }

        /// <summary>
        /// Keeps the user on the same benefit by passing its number; with no current row the old
        /// grid position is restored instead.
        /// </summary>
        public override void ZmianaDanychOsoby()
        {
            DSPlaZasilki.KPZasChorRow wskWiersz = WybranyWiersz;
            OdswiezDane(wskWiersz == null ? (int?)null : wskWiersz.NrZasilku);
        }

        /// <summary>
        /// Chooses which contract the panel shows for the current type and group, then always
        /// reloads the data.
        /// </summary>
        public override void ZmianaUmowy()
        {
            if (yo.CzyWybranaOsobaMaUmowe)
            {
                KPKUPiC wybranaUmowa = yo.WybranaUmowa;
                // The selected contract is kept only when its type and group, upper-cased, equal
                // the codes DajKod gives for the combo values; otherwise a proposal for the
                // filters is requested.
                if ((wybranaUmowa != null) &&
                    (wybranaUmowa.typUmowy.ToString().ToUpper() == StrukturyDanychKP.KPEnumRozszerzenia.DajKod(TypUmowy)) &&
                    (wybranaUmowa.podstDodat.ToString().ToUpper() == StrukturyDanychKP.KPEnumRozszerzenia.DajKod(GrupaUmow)))
                {
                    ucWarunkiUmowyPanel.WybranaUmowaId = yo.WybranaUmowaId;
                }
                else
                {
                    ICntrlKPWspolne cntrlWsp = Testy.IoC.DajObiekt<ICntrlKPWspolne>();
                    WarunkiPropozycjiUmowy argumenty = new WarunkiPropozycjiUmowy();
                    argumenty.NrEwid = yo.WybranaOsoba.NrEwid;
                    argumenty.TypUmowy = TypUmowy;
                    argumenty.TypUmowyOPrace = GrupaUmow;
                    var wykazUmow = cntrlWsp.DajPropozycjeUmowy(argumenty);
                    // No proposal means no contract meets the filters: the panel is cleared and
                    // told to say so.
                    if (wykazUmow == null)
                    {
                        ucWarunkiUmowyPanel.WybranaUmowaId = null;
                        ucWarunkiUmowyPanel.PokazKomunikatBrakUmowyKryteria();
                    }
                    else
                        ucWarunkiUmowyPanel.WybranaUmowaId = wykazUmow.DajIdentyfikator();
                }
            }
            else
            {
                ucWarunkiUmowyPanel.WybranaUmowaId = null;
                ucWarunkiUmowyPanel.PokazKomunikatBrakUmowy();
            }

            OdswiezDane(null);
        }

        /// <summary>
        /// wyłączanie przycisków bez uprawnień
        /// </summary>
        void WylaczPrzyciskiBezUprawnien()
        {
            Uprawnienia uprawnienia = yo.Uprawnienia;
            if (!uprawnienia.CzyUprawniony("KP", "PLA", "ZASILKI", "EDYCJA"))
            {
                if (!uprawnienia.CzyUprawniony("KP", "PLA", "ZASILKI", "NOWY"))
                {
                    btnObliczNowe.Enabled = false;
                    btnDopiszKorekte.Enabled = false;
                }
                if (!uprawnienia.CzyUprawniony("KP", "PLA", "ZASILKI", "ZMIANA"))
                {
                    btnDropZmien.Enabled = false;
                    btnListaPlac.Enabled = false;
                    btnPrzeliczPodstawy.Enabled = false;
                }
                if (!uprawnienia.CzyUprawniony("KP", "PLA", "ZASILKI", "USUN"))
                {
                    btnUsun.Enabled = false;
                }
            }
            if (!uprawnienia.CzyUprawniony("KP", "PLA", "ZASILKI", "DRUK"))
            {
                btnDrukuj.Enabled = false;
            }
        }

        /// <summary>
        /// Fills the read-only boxes from the current row; null dates show "(brak)" and a null day
        /// count shows nothing.
        /// </summary>
        void PokazDaneWybranegoWiersza()
        {
            DSPlaZasilki.KPZasChorRow wskRow = WybranyWiersz;
            if (wskRow == null)
            {
                PokazOperDataCzasBrak();
                txtOkresZas.Text = "(brak)";
                txtOkresZasIleDni.Text = "";
                txtDCiagPodstawy.Text = "(brak)";
            }
            else
            {
                PokazOperDataCzas(wskRow.Oper, wskRow.DataCzas);
                // Overwrites the label with the user's description and the date only, without the
                // time.
                lblOperDataCzas.Text = yo.Uprawnienia.DajOpisUzytkownika(wskRow.Oper) + " - " + wskRow.DataCzas.ToShortDateString();
                txtOkresZas.Text = wskRow.IsKPAbsencDCiagOkresZasNull() ? "(brak)" : wskRow.KPAbsencDCiagOkresZas.ToShortDateString();
                txtOkresZasIleDni.Text = wskRow.IsCustOkresZasIloscDniNull() ? "" : wskRow.CustOkresZasIloscDni.ToString();
                txtDCiagPodstawy.Text = (wskRow.IsKPAbsencDCiagPodstawyNull() ? "(brak)" : wskRow.KPAbsencDCiagPodstawy.ToShortDateString());
            }
        }

        /// <summary>
        /// The group combo is disabled for non-UoP types because GrupaUmow ignores it then; the
        /// panel's contract list filters follow the combos before a contract is picked again.
        /// </summary>
        void UstawFormeTypUmowy()
        {
            cmbGrupaUmow.Enabled = (TypUmowy == StrukturyDanychKP.TypUmowyEnum.UoP);
            ucWarunkiUmowyPanel.WykazUmowTypUmowy = TypUmowy;
            ucWarunkiUmowyPanel.WykazUmowTypUmowyOPrace = GrupaUmow;
            ZmianaUmowy();
        }

        /// <summary>
        /// At this point both combos are empty, so the defaults UoP and podstawowa are used.
        /// UstawFormeTypUmowy, ZmianaOsoby and the final ZmianaUmowy each end in ZmianaUmowy, so
        /// OdswiezDane runs three times during load.
        /// </summary>
        private void FrmPlaZasilki_Load(object sender, EventArgs e)
        {
            ucWarunkiUmowyPanel.WykazUmowTypUmowy = TypUmowy;
            ucWarunkiUmowyPanel.WykazUmowTypUmowyOPrace = GrupaUmow;
            UstawFormeTypUmowy();
            WylaczPrzyciskiBezUprawnien();
            ZmianaOsoby();
            ZmianaUmowy();
        }

        /// <summary>
        /// Copies the user's contract choice in the panel back to the context's selected contract.
        /// </summary>
        private void ucWarunkiUmowyPanel_WybranaUmowaChanged(object sender, EventArgs e)
        {
            yo.WybranaUmowaId = ucWarunkiUmowyPanel.WybranaUmowaId;
        }

        /// <summary>
        /// Shows the enum's description from DajOpis instead of its name.
        /// </summary>
        private void cmbTypUmowy_Format(object sender, ListControlConvertEventArgs e)
        {
            StrukturyDanychKP.TypUmowyEnum wartosc = (StrukturyDanychKP.TypUmowyEnum)e.ListItem;
            e.Value = StrukturyDanychKP.KPEnumRozszerzenia.DajOpis(wartosc);
        }

        private void cmbTypUmowy_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Ignored until formaZaladowana is set, so selections made during setup do not reload
            // data before Load.
            if (formaZaladowana)
                UstawFormeTypUmowy();
        }

        private void cmbGrupaUmow_Format(object sender, ListControlConvertEventArgs e)
        {
            StrukturyDanychKP.TypUmowyOPraceEnum wartosc = (StrukturyDanychKP.TypUmowyOPraceEnum)e.ListItem;
            e.Value = StrukturyDanychKP.KPEnumRozszerzenia.DajOpis(wartosc);
        }

        /// <summary>
        /// Unlike a type change, only the group filter is updated; enabling stays as set by
        /// UstawFormeTypUmowy.
        /// </summary>
        private void cmbGrupaUmow_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (formaZaladowana)
            {
                ucWarunkiUmowyPanel.WykazUmowTypUmowyOPrace = ((StrukturyDanychKP.TypUmowyOPraceEnum)cmbGrupaUmow.SelectedItem);
                ZmianaUmowy();
            }
        }

        private void bdsZasilki_CurrentChanged(object sender, EventArgs e)
        {
            PokazDaneWybranegoWiersza();
        }

        /// <summary>
        /// Computes new benefits for the selected person in a progress dialog and then selects the
        /// newest row. The options dialog starts from the form's type and the OkresSpraw year and
        /// month.
        /// </summary>
        private void btnObliczNowe_Click(object sender, EventArgs e)
        {
            using (FrmPlaZasilkiObliczNowe formCzas = new FrmPlaZasilkiObliczNowe())
            {
                formCzas.TypUmowy = TypUmowy;
                formCzas.RokMiesiacAbsencji = new Infra.Typy.RokMiesiac((int)OkresSpraw.rok.Value, (int)OkresSpraw.mies.Value);
                if (formCzas.ShowDialog(this) == DialogResult.OK)
                {
                    // Values are copied into locals so the calculation closure uses fixed values
                    // rather than reading the form or the disposed options dialog when it runs;
                    // the type comes from the dialog, the group from the form.
                    int dNrEwid = yo.WybranaOsoba.NrEwid;
                    StrukturyDanychKP.TypUmowyEnum dTypUmowy = formCzas.TypUmowy;
                    StrukturyDanychKP.TypUmowyOPraceEnum dGrupaUmow = GrupaUmow;
                    Infra.Typy.RokMiesiac dRokMiesiacAbsencji = formCzas.RokMiesiacAbsencji;
                    Infra.Typy.RokMiesiac dRokMiesiacRozliczeniaAbsencji = formCzas.RokMiesiacRozlizceniaAbsencji;
                    Infra.Typy.RokMiesiac dRokMiesiacRozliczeniaZasilku = formCzas.RokMiesiacRozliczeniaZasilku;
                    using (Formy.RaportPostepuDialog raportForm = new Formy.RaportPostepuDialog())
                    {
                        raportForm.Text = "Obliczanie nowych zasiłków";
                        raportForm.StylPaskaPostepu = ProgressBarStyle.Marquee;
                        raportForm.InformacjaPoczatkowa = "Obliczanie, proszę czekać...";
                        raportForm.MoznaAnulowac = false;
                        raportForm.Logika = (reporter) =>
                        {
                            return cntrl.KPZasilki_Oblicz(dNrEwid, dTypUmowy, dGrupaUmow, dRokMiesiacAbsencji, dRokMiesiacRozliczeniaAbsencji, dRokMiesiacRozliczeniaZasilku);
                        };
                        if (raportForm.ShowDialog(this) == DialogResult.OK)
                        {
                            // The result is a list of messages for benefits that could not be
                            // generated; the others are still saved, so the refresh below runs
                            // either way.
                            string[] bledy = (string[])raportForm.Wynik;
                            if (bledy != null && bledy.Length > 0)
                                MessageBox.Show("Nie udało się wygenerować niektórych zasiłków z poniższych powodów:" + Environment.NewLine + string.Join(Environment.NewLine, bledy), "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            // Comparing the last benefit number before and after the refresh
                            // detects a new row: e.g. last 5 before and 7 after selects 7; the
                            // same number leaves the restored position.
                            int? nrZasiluByl = ds.KPZasChor.LastOrDefault()?.NrZasilku;
                            OdswiezDane(null);
                            int? nrZasil = ds.KPZasChor.LastOrDefault()?.NrZasilku;
                            if (nrZasil != null && (nrZasiluByl == null || nrZasil != nrZasiluByl))
                                dgZasilki._UstawNaWierszu(ds.KPZasChor.NrZasilkuColumn.ColumnName, nrZasil.Value.ToString());
                        }
                        else if (raportForm.DialogResult == DialogResult.Abort)
                        {
                            OknaDialogowe.ErrorSzablon("Wystąpił błąd w funkcji wyliczenia okresów zasiłkowych", "Błąd", raportForm.Blad);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Adds a correction to the selected benefit; a correction cannot be corrected again. After
        /// saving, the new correction's number from the dialog selects it in the grid.
        /// </summary>
        private void btnDopiszKorekte_Click(object sender, EventArgs e)
        {
            DSPlaZasilki.KPZasChorRow wskWiersz = WybranyWiersz;
            if (wskWiersz == null)
            {
                OknaDialogowe.AsteriskSzablon("Nie wybrano zasiłku", "Dopisanie korekty", this);
                return;
            }

            if (wskWiersz.CzyKorekta)
            {
                OknaDialogowe.AsteriskSzablon("Dopisanie korekty można wykonać tylko dla zasiłku, który nie jest korektą.", "Dopisanie korekty", this);
                return;
            }

            try
            {
                using (FrmPlaZasilkiKorekta formCzas = new FrmPlaZasilkiKorekta(yo.Uprawnienia, cntrl, KPZasChor.DataRow2KPZasChor(wskWiersz)))
                {
                    if (formCzas.ShowDialog(this) == DialogResult.OK)
                    {
                        cntrl.DopiszKPPlaZasilki(formCzas.DaneWprowadzone);
                        OdswiezDane(formCzas.DaneWprowadzone.nrZasilku);
                    }
                }
            }
            catch (Exception ex)
            {
                OknaDialogowe.ErrorSzablon("Wystąpił błąd w funkcji dopisywania korekty zasiłku", "Błąd", ex);
            }
        }

        /// <summary>
        /// Akcja is the index into btnDropZmien.Commands: 0 changes data, 1 changes the period, 2
        /// changes the date of the benefit period.
        /// </summary>
        private void btnDropZmien_CommandClick(object sender, DropDownClickEventArgs args)
        {
            DSPlaZasilki.KPZasChorRow wskWiersz = WybranyWiersz;
            if (wskWiersz == null)
            {
                OknaDialogowe.AsteriskSzablon("Nie wybrano zasiłku", "Zmiana zasiłku", this);
                return;
            }

            // zmiana danych
            if (args.Akcja == 0 || args.Akcja == 1)
            {
                if (wskWiersz.CzyKorekta)
                {
                    OknaDialogowe.AsteriskSzablon("Zmiany można dokonać tylko dla zasiłku, który nie jest korektą.", "Zmiana zasiłku", this);
                    return;
                }
                // A nonzero NrListyAbs or NrListyZas means the row is already settled in a payroll
                // list; action 2 below has no such check.
                if (wskWiersz.NrListyAbs != 0 || wskWiersz.NrListyZas != 0)
                {
                    OknaDialogowe.AsteriskSzablon("Nie można zmienić zasiłku, ponieważ zasiłek został już rozliczony w liście płac.", "Zmiana zasiłku", this);
                    return;
                }
                
                if (args.Akcja == 0)
                {
                    try
                    {
                        using (FrmPlaZasilkiZmiana formCzas = new FrmPlaZasilkiZmiana(yo.Uprawnienia, cntrl, KPZasChor.DataRow2KPZasChor(wskWiersz)))
                        {
                            if (formCzas.ShowDialog(this) == DialogResult.OK)
                            {
                                cntrl.ZmienKPPlaZasilki(formCzas.DaneWprowadzone, formCzas.DaneWprowadzoneAbsenc, formCzas.CzyZmienionoDateCiaglosciPodstawy);
                                OdswiezDane(formCzas.DaneWprowadzone.nrZasilku);
                                // A changed base continuity date is saved but the base is not
                                // recalculated here, so the user is told to run Podstawy.
                                if (formCzas.CzyZmienionoDateCiaglosciPodstawy)
                                    MessageBox.Show("Zmieniono datę ciągłości podstawy. Konieczne jest przeliczenie podstawy zasiłku chorobowego.", "Zmiana daty ciągłości podstawy", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        OknaDialogowe.ErrorSzablon("Wystąpił błąd w funkcji zmiany danych zasiłku", "Błąd", ex);
                    }
                }
                else
                {
                    try
                    {
                        KPZasChor wybrany = KPZasChor.DataRow2KPZasChor(wskWiersz);
                        FrmPlaZasilkiZmianaOkresu formCzas = new FrmPlaZasilkiZmianaOkresu(wybrany);
                        if (formCzas.ShowDialog(this) == DialogResult.OK)
                        {
                            cntrl.ZmienOkresKPPlaZasilki(wybrany, formCzas.DataDoWprowadzona);
                            OdswiezDane(wybrany.nrZasilku);
                        }
                    }
                    catch (Exception ex)
                    {
                        OknaDialogowe.ErrorSzablon("Wystąpił błąd w funkcji zmiany okresu zasiłku", "Błąd", ex);
                    }
                }
            }
            // zmiana daty okresu zasiłkowego
            else if (args.Akcja == 2)
            {
                try
                {
                    KPZasChor wybrany = KPZasChor.DataRow2KPZasChor(wskWiersz);
                    using (FrmPlaZasilkiZmianaDatyOkresu formCzas = new FrmPlaZasilkiZmianaDatyOkresu(wybrany))
                    {
                        if (formCzas.ShowDialog(this) == DialogResult.OK)
                        {
                            cntrl.ZmienDateOkresuZasWAbsencji(wybrany, formCzas.DaneWprowadzone);
                            OdswiezDane(wybrany.nrZasilku);
                        }
                    }
                }
                catch (Exception ex)
                {
                    OknaDialogowe.ErrorSzablon("Wystąpił błąd w funkcji zmiany daty okresu zasiłkowego", "Błąd", ex);
                }
            }
        }

        /// <summary>
        /// Deletes the selected benefit after a Yes/No confirmation. A normal benefit is blocked
        /// when either list number is set, a correction only when NrListyZas is set: e.g. a
        /// correction with NrListyAbs 3 and NrListyZas 0 may be deleted.
        /// </summary>
        private void btnUsun_Click(object sender, EventArgs e)
        {
            DSPlaZasilki.KPZasChorRow wskWiersz = WybranyWiersz;
            if (wskWiersz == null)
            {
                OknaDialogowe.AsteriskSzablon("Nie wybrano zasiłku", "Usuwanie danych", this);
                return;
            }

            if ((!wskWiersz.CzyKorekta && (wskWiersz.NrListyAbs != 0 || wskWiersz.NrListyZas != 0)) ||
                 (wskWiersz.CzyKorekta && (wskWiersz.NrListyZas != 0)))
            {
                OknaDialogowe.AsteriskSzablon("Nie można usunąć zasiłku, ponieważ zasiłek został już rozliczony w liście płac.", "Usuwanie danych", this);
                return;
            }

            string opisZasilku = "Czy usunąć obliczenie zasiłku " + wskWiersz.KodZasilku + " za okres od " + wskWiersz.OkrZasOd.ToShortDateString() + " do " + wskWiersz.OkrZasDo.ToShortDateString() + "?";
            if (MessageBox.Show(opisZasilku, "Usuwanie okresu", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                try
                {
                    cntrl.UsunKPPlaZasilki(KPZasChor.DataRow2KPZasChor(wskWiersz));
                    OdswiezDane(null);
                }
                catch (Exception ex)
                {
                    OknaDialogowe.UsuniecieNiePowiodloSie(this, ex);
                }
            }
        }

        /// <summary>
        /// The dialog result is ignored and the data reloaded however the dialog closes.
        /// </summary>
        private void btnPrzeliczPodstawy_Click(object sender, EventArgs e)
        {
            DSPlaZasilki.KPZasChorRow wskWiersz = WybranyWiersz;
            if (wskWiersz == null)
            {
                OknaDialogowe.AsteriskSzablon("Nie wybrano zasiłku", "Przeliczenie podstawy", this);
                return;
            }

            try
            {
                using (var formCzas = new FrmPlaZasilkiPodstawy(yo.Uprawnienia, cntrl, KPZasChor.DataRow2KPZasChor(wskWiersz)))
                {
                    formCzas.ShowDialog(this);
                    // The row is read before the reload, so its number is still available to
                    // reselect it.
                    OdswiezDane((int)wskWiersz.NrZasilku);
                }
            }
            catch (Exception ex)
            {
                OknaDialogowe.ErrorSzablon("Wystąpił błąd w funkcji edycji podstaw zasiłku.", "Błąd", ex);
            }
        }

        /// <summary>
        /// The print year starts at the OkresSpraw year but the user may change it; the report uses
        /// the form's type and group.
        /// </summary>
        private void btnDrukuj_Click(object sender, EventArgs e)
        {
            FrmPlaZasilkiWydrukOpcje formOpcje = new FrmPlaZasilkiWydrukOpcje();
            formOpcje.Rok = (int)OkresSpraw.rok.Value;
            if (formOpcje.ShowDialog(this) == DialogResult.OK)
            {
                try
                {
                    var czas = new RptPlaZasilki(yo.Uprawnienia, cntrl);
                    czas.PokazWydruk(formOpcje.Rok, formOpcje.Wariant, yo.WybranaOsoba.NrEwid, TypUmowy, GrupaUmow, this);
                }
                catch (Exception ex)
                {
                    OknaDialogowe.ErrorSzablon("Wystąpił błąd w funkcji wydruku okresów zasiłkowych", "Błąd", ex);
                }
            }
        }

        /// <summary>
        /// Passes the selected benefit to payroll lists, or only reports the lists when it is
        /// already fully passed.
        /// </summary>
        private void btnListaPlac_Click(object sender, EventArgs e)
        {
            DSPlaZasilki.KPZasChorRow wskWiersz = WybranyWiersz;
            if (wskWiersz == null)
            {
                OknaDialogowe.AsteriskSzablon("Nie wybrano zasiłku", "Przekazanie do listy płac", this);
                return;
            }
            KPZasChor wybrany = KPZasChor.DataRow2KPZasChor(wskWiersz);
            try
            {
                Infra.Typy.RokMiesiac rokMiesiacListyAbs = Infra.Typy.RokMiesiac.Pusty;
                Infra.Typy.RokMiesiac rokMiesiacListyZas = Infra.Typy.RokMiesiac.Pusty;
                try
                {
                    // The fields are parsed as yyyyMM, e.g. "202403" gives 2024 and month 3. A
                    // parse failure is swallowed; if the first one fails the second is skipped, so
                    // both stay Pusty.
                    rokMiesiacListyAbs = new Infra.Typy.RokMiesiac(int.Parse(wybrany.rokMcLPAbs.Substring(0, 4)), int.Parse(wybrany.rokMcLPAbs.Substring(4, 2)));
                    rokMiesiacListyZas = new Infra.Typy.RokMiesiac(int.Parse(wybrany.rokMcLPZas.Substring(0, 4)), int.Parse(wybrany.rokMcLPZas.Substring(4, 2)));
                }
                catch
                { }
                // Only both list numbers above zero count as already passed; with one of them
                // missing the dialog opens again.
                if (wybrany.nrListyAbs != null && wybrany.nrListyAbs.Value > 0 && wybrany.nrListyZas != null && wybrany.nrListyZas.Value > 0)
                {
                    MessageBox.Show("Zasiłek został już przekazany do listy płac." + Environment.NewLine +
                            $"Lista płac dla absencji: {rokMiesiacListyAbs.Rok}/{rokMiesiacListyAbs.Miesiac:00}/{wybrany.nrListyAbs.Value}" + Environment.NewLine +
                            $"Lista płac dla zasiłku: {rokMiesiacListyZas.Rok}/{rokMiesiacListyZas.Miesiac:00}/{wybrany.nrListyZas.Value}",
                            "Przekazanie do listy płac", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                FrmPlaZasilkiListaPlac formCzas = new FrmPlaZasilkiListaPlac(yo.Uprawnienia, wybrany);
                if (formCzas.ShowDialog(this) == DialogResult.OK)
                {
                    cntrl.PrzekazanieDoListyPlacPlaZasilki(wybrany,
                        formCzas.DaneWprowadzoneRokMiesiacListyAbsencji,
                        formCzas.DaneWprowadzoneListaPlacAbs,
                        formCzas.DaneWprowadzoneRokMiesiacListyZasilku,
                        formCzas.DaneWprowadzoneListaPlacZas);
                    OdswiezDane(wskWiersz.NrZasilku);
                }
            }
            catch (Exception ex)
            {
                OknaDialogowe.ErrorSzablon("Wystąpił błąd w funkcji przekazania zasiłku do listy płac.", "Błąd", ex);
            }
        }
    }
}
