/*
 * Loads one document from the register report held by a CntrlObslugaKas and prints it through a
 * C1Report template that has room for one or two copies on a page. The caller builds the form with
 * the controller and the position number, then calls Drukuj, which stores the owner window and
 * shows the options dialog modally. On OK, btnOK_Click fills the form's dataset with the
 * document's header and positions. It then writes company, counterparty, amount and label texts
 * into the Poz1 subreport, and also into Poz2 when two copies are chosen. Finally it renders the
 * report and offers a print dialog owned by the stored window. Either button closes the form.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Printing;

using Infra;
using Infra.Bezpieczenstwo;
using Infra.Konwersje;

using C1.Win.C1Report;

using Infra.NFK;

namespace Infra.Kasa
{
    public partial class FrmWydrukKPKW : Form
    {
        private Uprawnienia upr;
        /// <summary>
        /// Supplies okresO, SyRejestru and kasaRaportyObroty, which together key every lookup done
        /// on OK, so it must still point at the intended report when OK is pressed.
        /// </summary>
        private CntrlObslugaKas cntrl;
        /// <summary>
        /// Together with the period, register symbol and report number taken from cntrl, this
        /// selects the single document that is loaded and printed.
        /// </summary>
        private Int32 lpPozycjiRaportu;
        /// <summary>
        /// Set only by Drukuj and used as owner of the print dialog, so Drukuj must be the entry
        /// point rather than a bare ShowDialog call.
        /// </summary>
        private IWin32Window oknoRodzica;

        /// <summary>
        /// Only stores its arguments; nothing is loaded until OK is pressed.
        /// </summary>
        internal FrmWydrukKPKW(Uprawnienia pUpr, CntrlObslugaKas pCntrl, Int32 pLpPozycjiRaportu)
        {
            InitializeComponent();
            upr = pUpr;
            cntrl = pCntrl;
            lpPozycjiRaportu = pLpPozycjiRaportu;
        }

        /// <summary>
        /// Blocks until the form closes; any printing happens inside btnOK_Click while this modal
        /// dialog is still open.
        /// </summary>
        internal void Drukuj(IWin32Window pOknoRodzica)
        {
            oknoRodzica = pOknoRodzica;
            ShowDialog();
        }

        /// <summary>
        /// Runs the whole print path in order: load data, set subreport texts, render, show the
        /// print dialog, close.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // Both tables are emptied first so the report, bound to ds in the designer, sees only
            // rows of this document.
            ds.KASADokumentyNaglowki.Clear();
            ds.KASADokumentyPozycje.Clear();
            // Every lookup here reads nrKolejnyRK.Value, which throws InvalidOperationException
            // when that nullable holds no value.
            KASADokumentyPozycje.DajWszystkoOkresoSyRejestruNrKolejnyRaportuLpPozycjiRaportu(cntrl.okresO.okresO, cntrl.SyRejestru, cntrl.kasaRaportyObroty.nrKolejnyRK.Value, lpPozycjiRaportu, ds);
            // Header rows go into ds as report data, while DajObiekt below fetches the same header
            // as an object for the texts set in code.
            KASADokumentyNaglowki.DajNaglowekDokumentu(cntrl.okresO.okresO, cntrl.SyRejestru, cntrl.kasaRaportyObroty.nrKolejnyRK.Value, lpPozycjiRaportu, ds);

            // Company data for the header block of each copy.
            Infra.GarmeTor.XFirmaCechy f = Infra.GarmeTor.DaneFirmy.CntrlDaneFirmy.DajDomyslneXFirmaCechy();
            // Every nullable on this header that is read through .Value must be filled: dzialanie,
            // dataOperacji, nrDokumentu, kwotaMa, kwotaWn, and kursWaluty for a foreign currency.
            KASADokumentyNaglowki naglowek = KASADokumentyNaglowki.DajObiekt(cntrl.okresO.okresO, cntrl.SyRejestru, cntrl.kasaRaportyObroty.nrKolejnyRK.Value, lpPozycjiRaportu);

            // naFirmy1 to naFirmy4 are joined with single spaces, so empty parts leave extra
            // spaces in the printed name.
            c1Rpt.Fields["Poz1"].Subreport.Fields["fldNazwaFirmy"].Text = f.naFirmy1 + " " + f.naFirmy2 + " " + f.naFirmy3 + " " + f.naFirmy4;
            c1Rpt.Fields["Poz1"].Subreport.Fields["fldMiejscowosc"].Text = f.kodPoczt + " " + Infra.GarmeTor.XSlMiast.DajObiekt(f.idMiejscowosc).nMiasta;
            // An empty nrLokalu leaves a trailing space after nrDomu.
            c1Rpt.Fields["Poz1"].Subreport.Fields["fldUlica"].Text = f.ulica + " " + f.nrDomu + " " + (f.nrLokalu.Length > 0 ? f.nrLokalu : "");
            c1Rpt.Fields["Poz1"].Subreport.Fields["fldSySlow"].Text = naglowek.sySlowKthOsoby;
            c1Rpt.Fields["Poz1"].Subreport.Fields["fldSyKth"].Text = naglowek.syKth;
            // The register name comes from FKRejestry for the same period and symbol and is
            // printed after the symbol.
            c1Rpt.Fields["Poz1"].Subreport.Fields["fldKasaRejestr"].Text = "Kasa: " + cntrl.SyRejestru + " " + FKRejestry.DajObiekt(cntrl.okresO.okresO, cntrl.SyRejestru).nzRejestru;

            // A dzialanie of 'P' selects the wpłaty wording and hides six fields; any other value
            // gets the wypłaty wording and hides only fldSporzadzil and fldZatwierdzil.
            if (naglowek.dzialanie.Value == 'P')
            {
                c1Rpt.Fields["Poz1"].Subreport.Fields["fldDataWplaty"].Text = "Data wpłaty: " + naglowek.dataOperacji.Value.ToString("dd-MM-yyyy");
                c1Rpt.Fields["Poz1"].Subreport.Fields["fldKomu"].Text = "Od kogo:";
                c1Rpt.Fields["Poz1"].Subreport.Fields["fldDowodWplatyNr"].Text = "DOWÓD WPŁATY " + naglowek.syRodzDokumentu + " nr " + naglowek.nrDokumentu.Value.ToString();

                c1Rpt.Fields["Poz1"].Subreport.Fields["fldKwote1"].Text = "Kwotę powyższą przyjąłem(am):";
                c1Rpt.Fields["Poz1"].Subreport.Fields["fldKwote2"].Text = "Kwotę powyższą wpłaciłem(am):";
                c1Rpt.Fields["Poz1"].Subreport.Fields["fldKwote2"].Visible = false;
                c1Rpt.Fields["Poz1"].Subreport.Fields["fldNazwaFirmy8"].Visible = false;
                c1Rpt.Fields["Poz1"].Subreport.Fields["fldOsoba"].Visible = false;
                c1Rpt.Fields["Poz1"].Subreport.Fields["fldNrDO"].Visible = false;
                c1Rpt.Fields["Poz1"].Subreport.Fields["fldSporzadzil"].Visible = false;
                c1Rpt.Fields["Poz1"].Subreport.Fields["fldZatwierdzil"].Visible = false;
            }
            else
            {
                c1Rpt.Fields["Poz1"].Subreport.Fields["fldDataWplaty"].Text = "Data wypłaty: " + naglowek.dataOperacji.Value.ToString("dd-MM-yyyy");
                c1Rpt.Fields["Poz1"].Subreport.Fields["fldKomu"].Text = "Komu:";
                c1Rpt.Fields["Poz1"].Subreport.Fields["fldDowodWplatyNr"].Text = "DOWÓD WYPŁATY " + naglowek.syRodzDokumentu + " nr " + naglowek.nrDokumentu.Value.ToString();

                c1Rpt.Fields["Poz1"].Subreport.Fields["fldKwote1"].Text = "Kwotę powyższą wypłaciłem(am):";
                c1Rpt.Fields["Poz1"].Subreport.Fields["fldKwote2"].Text = "Kwotę powyższą otrzymałem(am):";
                c1Rpt.Fields["Poz1"].Subreport.Fields["fldSporzadzil"].Visible = false;
                c1Rpt.Fields["Poz1"].Subreport.Fields["fldZatwierdzil"].Visible = false;
            }
            // An empty syAnalObEw prints nothing; otherwise the symbol is followed by nazwaSkr
            // looked up in XSlAnal for that period and sySlowObEw.
            c1Rpt.Fields["Poz1"].Subreport.Fields["fldPodrejestr"].Text = cntrl.kasaRaportyObroty.syAnalObEw != "" ?
                cntrl.kasaRaportyObroty.syAnalObEw + " " + Infra.GarmeTor.XSlAnal.DajObiekt(cntrl.okresO.okresO, cntrl.kasaRaportyObroty.sySlowObEw, cntrl.kasaRaportyObroty.syAnalObEw).nazwaSkr :
                "";
            c1Rpt.Fields["Poz1"].Subreport.Fields["fldKomu2"].Text = naglowek.nazwaKthOsoby;
            c1Rpt.Fields["Poz1"].Subreport.Fields["fldKomu3"].Text = naglowek.adresKthOsoby;
            c1Rpt.Fields["Poz1"].Subreport.Fields["fldRapKas"].Text = "Rap. kas.: " + cntrl.kasaRaportyObroty.nrKolejnyRK.Value;
            // A chained assignment gives both fldWaluta and fldWaluta1 the currency symbol.
            c1Rpt.Fields["Poz1"].Subreport.Fields["fldWaluta"].Text = c1Rpt.Fields["Poz1"].Subreport.Fields["fldWaluta1"].Text = cntrl.kasaRaportyObroty.syWaluty;
            // The amount in words uses kwotaMa plus kwotaWn, so kwotaMa 0 and kwotaWn 150 give the
            // words for 150.
            c1Rpt.Fields["Poz1"].Subreport.Fields["fldSlownie"].Text =
                "Słownie " + cntrl.kasaRaportyObroty.syWaluty + ": " +
                KwotaSlownie.DajKwoteSlownie(naglowek.kwotaMa.Value + naglowek.kwotaWn.Value, "");

            // An empty nrDokIdKlienta blanks fldNrDO; otherwise the field reads the number, two
            // spaces, "wydany przez" and organWydajacyDokId.
            if (naglowek.nrDokIdKlienta == "")
            {
                c1Rpt.Fields["Poz1"].Subreport.Fields["fldNrDO"].Text = "";
            }
            else
            {
                c1Rpt.Fields["Poz1"].Subreport.Fields["fldNrDO"].Text = naglowek.nrDokIdKlienta + "  wydany przez "
                    + naglowek.organWydajacyDokId;
            }

            // Both names are wrapped in parentheses even when empty, which prints "()".
            c1Rpt.Fields["Poz1"].Subreport.Fields["fldKasjer"].Text = "(" + naglowek.nazwiskoImieKasjera + ")";
            c1Rpt.Fields["Poz1"].Subreport.Fields["fldOsoba"].Text = "(" + naglowek.nazwiskoImieKlienta + ")";
            // Only a non-empty currency other than PLN appends a second line. Example: EUR,
            // kwotaWn 100, kwotaMa 0 and kursWaluty 4.3215 give "Kurs EUR/PLN = 4.3215 z dnia
            // <date>  = 432.15 PLN", with numbers in the current culture's format and an empty
            // date part when dataKursuWaluty is null.
            if (!string.IsNullOrEmpty(cntrl.kasaRaportyObroty.syWaluty) && cntrl.kasaRaportyObroty.syWaluty != "PLN")
            {
                Field ff = c1Rpt.Fields["Poz1"].Subreport.Fields["fldSlownie"];
                ff.Text = ff.Text + Environment.NewLine + "Kurs " + cntrl.kasaRaportyObroty.syWaluty + "/PLN = " 
                    + naglowek.kursWaluty.Value.ToString("n4") + " z dnia " 
                    + (naglowek.dataKursuWaluty.HasValue ? naglowek.dataKursuWaluty.Value.ToString("dd-MM-yyyy") : "")
                    + "  = " + ((naglowek.kwotaMa.Value + naglowek.kwotaWn.Value) * naglowek.kursWaluty.Value).ToString("n2")+ " PLN";
            }

            // One copy hides the separator field linia and the whole Poz2 subreport; two copies
            // repeat the Poz1 fill for Poz2.
            if (rbn1egz.Checked)
            {
                c1Rpt.Fields["linia"].Visible = false;
                c1Rpt.Fields["Poz2"].Visible = false;
            }
            else
            {
                // Poz2 gets the same texts and visibility rules as Poz1, except fldSlownie, which
                // is copied.
                c1Rpt.Fields["Poz2"].Subreport.Fields["fldNazwaFirmy"].Text = f.naFirmy1 + " " + f.naFirmy2 + " " + f.naFirmy3 + " " + f.naFirmy4;
                c1Rpt.Fields["Poz2"].Subreport.Fields["fldMiejscowosc"].Text = f.kodPoczt + " " + Infra.GarmeTor.XSlMiast.DajObiekt(f.idMiejscowosc).nMiasta;
                c1Rpt.Fields["Poz2"].Subreport.Fields["fldUlica"].Text = f.ulica + " " + f.nrDomu + " " + (f.nrLokalu.Length > 0 ? f.nrLokalu : "");
                c1Rpt.Fields["Poz2"].Subreport.Fields["fldSySlow"].Text = naglowek.sySlowKthOsoby;
                c1Rpt.Fields["Poz2"].Subreport.Fields["fldSyKth"].Text = naglowek.syKth;
                c1Rpt.Fields["Poz2"].Subreport.Fields["fldKasaRejestr"].Text = "Kasa: " + cntrl.SyRejestru + " " + FKRejestry.DajObiekt(cntrl.okresO.okresO, cntrl.SyRejestru).nzRejestru;

                if (naglowek.dzialanie.Value == 'P')
                {
                    c1Rpt.Fields["Poz2"].Subreport.Fields["fldDataWplaty"].Text = "Data wpłaty: " + naglowek.dataOperacji.Value.ToString("dd-MM-yyyy");
                    c1Rpt.Fields["Poz2"].Subreport.Fields["fldKomu"].Text = "Od kogo:";
                    c1Rpt.Fields["Poz2"].Subreport.Fields["fldDowodWplatyNr"].Text = "DOWÓD WPŁATY " + naglowek.syRodzDokumentu + " nr " + naglowek.nrDokumentu.Value.ToString();

                    c1Rpt.Fields["Poz2"].Subreport.Fields["fldKwote1"].Text = "Kwotę powyższą przyjąłem(am):";
                    c1Rpt.Fields["Poz2"].Subreport.Fields["fldKwote2"].Text = "Kwotę powyższą wpłaciłem(am):";
                    c1Rpt.Fields["Poz2"].Subreport.Fields["fldKwote2"].Visible = false;
                    c1Rpt.Fields["Poz2"].Subreport.Fields["fldNazwaFirmy8"].Visible = false;
                    c1Rpt.Fields["Poz2"].Subreport.Fields["fldOsoba"].Visible = false;
                    c1Rpt.Fields["Poz2"].Subreport.Fields["fldNrDO"].Visible = false;
                    c1Rpt.Fields["Poz2"].Subreport.Fields["fldSporzadzil"].Visible = false;
                    c1Rpt.Fields["Poz2"].Subreport.Fields["fldZatwierdzil"].Visible = false;
                }
                else
                {
                    c1Rpt.Fields["Poz2"].Subreport.Fields["fldDataWplaty"].Text = "Data wypłaty: " + naglowek.dataOperacji.Value.ToString("dd-MM-yyyy");
                    c1Rpt.Fields["Poz2"].Subreport.Fields["fldKomu"].Text = "Komu:";
                    c1Rpt.Fields["Poz2"].Subreport.Fields["fldDowodWplatyNr"].Text = "DOWÓD WYPŁATY " + naglowek.syRodzDokumentu + " nr " + naglowek.nrDokumentu.Value.ToString();

                    c1Rpt.Fields["Poz2"].Subreport.Fields["fldKwote1"].Text = "Kwotę powyższą wypłaciłem(am):";
                    c1Rpt.Fields["Poz2"].Subreport.Fields["fldKwote2"].Text = "Kwotę powyższą otrzymałem(am):";
                    c1Rpt.Fields["Poz2"].Subreport.Fields["fldSporzadzil"].Visible = false;
                    c1Rpt.Fields["Poz2"].Subreport.Fields["fldZatwierdzil"].Visible = false;
                }
                c1Rpt.Fields["Poz2"].Subreport.Fields["fldPodrejestr"].Text = cntrl.kasaRaportyObroty.syAnalObEw != "" ?
                    cntrl.kasaRaportyObroty.syAnalObEw + " " + Infra.GarmeTor.XSlAnal.DajObiekt(cntrl.okresO.okresO, cntrl.kasaRaportyObroty.sySlowObEw, cntrl.kasaRaportyObroty.syAnalObEw).nazwaSkr :
                    "";
                c1Rpt.Fields["Poz2"].Subreport.Fields["fldKomu2"].Text = naglowek.nazwaKthOsoby;
                c1Rpt.Fields["Poz2"].Subreport.Fields["fldKomu3"].Text = naglowek.adresKthOsoby;
                c1Rpt.Fields["Poz2"].Subreport.Fields["fldRapKas"].Text = "Rap. kas.: " + cntrl.kasaRaportyObroty.nrKolejnyRK.Value;
                c1Rpt.Fields["Poz2"].Subreport.Fields["fldWaluta"].Text = c1Rpt.Fields["Poz2"].Subreport.Fields["fldWaluta1"].Text = cntrl.kasaRaportyObroty.syWaluty;
                // Copied from Poz1 after the exchange-rate line was appended, so the second copy
                // also carries it; that step must therefore stay before this copy.
                c1Rpt.Fields["Poz2"].Subreport.Fields["fldSlownie"].Text = c1Rpt.Fields["Poz1"].Subreport.Fields["fldSlownie"].Text;

                if (naglowek.nrDokIdKlienta == "")
                {
                    c1Rpt.Fields["Poz2"].Subreport.Fields["fldNrDO"].Text = "";
                }
                else
                {
                    c1Rpt.Fields["Poz2"].Subreport.Fields["fldNrDO"].Text = naglowek.nrDokIdKlienta + "  wydany przez "
                        + naglowek.organWydajacyDokId;
                }

                c1Rpt.Fields["Poz2"].Subreport.Fields["fldKasjer"].Text = "(" + naglowek.nazwiskoImieKasjera + ")";
                c1Rpt.Fields["Poz2"].Subreport.Fields["fldOsoba"].Text = "(" + naglowek.nazwiskoImieKlienta + ")";
            }

            // Render must follow every field change so that the pages are built from the texts
            // just set and the rows in ds.
            c1Rpt.Render();

            // The rendered report is printed through its PrintDocument, which is attached to a
            // standard PrintDialog.
            PrintDocument oPrintDocument = c1Rpt.Document;
            PrintDialog dlgDrukuj = new PrintDialog();

            dlgDrukuj.Document = oPrintDocument;
            // Copies are preset to 1; the user can still change the number in the dialog.
            dlgDrukuj.PrinterSettings.Copies = (short)(1);

            // Printing happens only on OK; on Cancel nothing is printed, but the form still closes
            // below.
            if (dlgDrukuj.ShowDialog(oknoRodzica) == System.Windows.Forms.DialogResult.OK)
            {
                oPrintDocument.Print();
            }

            Close();

        }

        /// <summary>
        /// Closes without loading or printing anything.
        /// </summary>
        private void btnExit_Click(object sender, EventArgs e)
        {
            Close();
        }

    }
}
