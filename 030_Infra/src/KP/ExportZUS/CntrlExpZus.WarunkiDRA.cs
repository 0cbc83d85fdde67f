/*
 * Collects the conditions for a summary of ZUS contributions to the DRA declaration, builds the
 * report data and shows it for printing with preview. It checks whether the active company period
 * has an active "XFZ" feature, and uses that to decide whether to split by establishment. It makes
 * sure the two global settings for the FP and FGSP calculation exist, then fills the conditions
 * form. Each confirmed form pass rebuilds the shared ds field inside a progress dialog through
 * KPEXPZUS_DRUK_DRA. It then sorts the rows, looks up minimum bases and hands everything to the
 * print form.
 */
using System;
using Infra.Formy;
using System.Windows.Forms;
using Infra.Standardy;
using Infra.Bezpieczenstwo;
using Infra.GarmeTor;
using Infra.GarmeTor.XKP.Dziedzinowa;

namespace Infra.KP.ExportZUS
{
    using XOkresy = Infra.GarmeTor.XOkresy;

    internal partial class CntrlExpZus
    {



        [InfraExecutable("FENLANIX", "ZUS - Zestawienie składek do DRA")]
        [InfraPerm("ZUS", "WYDRUK", "SKLADKI")]
        public void KPEXPZUS_DRUK_DRA_Warunki()
        {

            // The split is on only when XFirmaCechy returns a non-null active object for code
            // "XFZ" in the current period.
            Boolean czyPodzialNaZaklady = (XFirmaCechy.DajObiektAktywny(CntrlXOkresy.okresFirmy.okresO, "XFZ") != null);
            XOkresy okres = XOkresy.DajXOkres(CntrlXOkresy.okresFirmy.okresO);
            XZaklady zaklad = XZaklady.PierwszyZakladWOkresie( okres.okresO, "XSZ");
            string syzak = "";
            string wariantFP = KPParGlob.DajWartosc(0, "Oblicz_FP");
            string wariantFGSP = KPParGlob.DajWartosc(0, "Oblicz_FGSP");
            // A missing or empty setting is written as a new parameter record, and the local
            // variant falls back to "0". In the option list, "0" is paired with summing employee
            // contributions.
            if ((string.IsNullOrEmpty(wariantFP)))
            {
                new KPParGlob(0, "Oblicz_FP", 'W', "Sposób obliczenia składki na F-sz Pracy do DRA" , "CF2ZUS", "Połączenie z programem ZUS", "0", "", "0|jako sumę składek pracowników|1|od sumy podstaw pracowników", "1", true, upr.Login, DateTime.Now).Dopisz();
                wariantFP = "0";
            }
            if ((string.IsNullOrEmpty(wariantFGSP)))
            {
                new KPParGlob(0, "Oblicz_FGSP", 'W', "Sposób obliczenia składki na F-sz Gwar.Świad.Prac. do DRA", "CF2ZUS", "Połączenie z programem ZUS", "0", "", "0|jako sumę składek pracowników|1|od sumy podstaw pracowników", "1", true, upr.Login, DateTime.Now).Dopisz();
                wariantFGSP = "0";
            }

            FrmKPEXPZUS_DRUK_Warunki frm = new FrmKPEXPZUS_DRUK_Warunki(upr);
            frm.podzialNaZakl = czyPodzialNaZaklady;
            frm.DataOd = okres.dataOd;
            frm.Zaklad = zaklad;
            frm.Text = "Zestawienie składek do DRA";
            frm.Pozycja3 = true;
            // The checkbox starts checked only when the stored variant is exactly "1".
            frm.SklFP = (wariantFP == "1");
            frm.SklFGSP = (wariantFGSP == "1");



            // The form reopens after each report, so several reports can run in one call. The loop
            // ends on any result other than OK.
            while (frm.OtworzKPEXPZUS_DRUK_Warunki(null) == DialogResult.OK)
            {

                bool czyFEP = false;

                RaportPostepuDialog WPK = new RaportPostepuDialog();
                WPK.Text = "Przetwarzanie danych";
                WPK.StylPaskaPostepu = System.Windows.Forms.ProgressBarStyle.Marquee;
                WPK.InformacjaPoczatkowa = "Trwa przetwarzanie, proszę czekać...";
                WPK.MoznaAnulowac = false;
                // The delegate runs inside the progress dialog. It replaces the ds field and sets
                // the captured czyFEP flag, which the code after the dialog reads.
                WPK.Logika = delegate(IRaportPostepu reporter)
                {
                    ds = new DSExportZus();
                    // Without a split, syzak stays empty, and the build gets the empty code.
                    if (czyPodzialNaZaklady) syzak = frm.Zaklad.syZak;
                    KPEXPZUS_DRUK_DRA(syzak, frm.DataOd, frm.DataDo, frm.Wariant, frm.MiesiacObr, frm.WynNal, out czyFEP);

                    return null;
                };



                // Abort marks a failed run, and the dialog's Blad value is passed on to the error
                // message.
                if (WPK.ShowDialog() == DialogResult.Abort)
                {
                    OknaDialogowe.ErrorSzablon("Wystąpił błąd podczas wykonywania operacji", "Błąd", WPK.Blad);
                }
                else
                {
                    if (ds.RobRCZA.Rows.Count > 0)
                    {
                        BindingSource bs = new BindingSource(ds,ds.RobRCZA.TableName);
                        
                        // Variants '2' and '3' share one sort order, and any other value leaves
                        // the rows unsorted.
                        switch (frm.Wariant)
                        {
                            case '1':
                                bs.Sort = "Zaklad,  Nazwisko, Imie1, KodUbZUS";
                                break;
                            case '2':
                                bs.Sort = "Zaklad, RejestrLP, RokObrach, McObrach, NrListy, Nazwisko, Imie1";
                                break;
                            case '3':
                                bs.Sort = "Zaklad, RejestrLP, RokObrach, McObrach, NrListy, Nazwisko, Imie1";
                                break;

                        }

                        decimal minFP = 0, minFGSP = 0;
                        Infra.GarmeTor.XKPSlowniki.KPLimityMc limitMc;

                        // Minimum bases stay 0 unless variant '3' is chosen with the matching
                        // option, or when no limit is found. The lookup date is the day before one
                        // month after DataOd. For example, a DataOd of 1 March gives 31 March.
                        if (frm.Wariant == '3' && frm.SklFP) // wyliczanie minimalnej podstawy FP FGSP tylko dla wariantu 3
                        {
                            limitMc = Infra.GarmeTor.XKPSlowniki.KPLimityMc.DajObiektNajstarszyDoDatyMinLp( 12, frm.DataOd.AddMonths(1).AddDays(-1) );
                            if (limitMc != null)
                                minFP = limitMc.minMc;
                        }
                        if (frm.Wariant == '3' && frm.SklFGSP)// wyliczanie minimalnej podstawy FP FGSP tylko dla wariantu 3
                        {
                            limitMc = Infra.GarmeTor.XKPSlowniki.KPLimityMc.DajObiektNajstarszyDoDatyMinLp( 13, frm.DataOd.AddMonths(1).AddDays(-1) );
                            if (limitMc != null)
                                minFGSP = limitMc.minMc;
                        }


                        FrmKPZUSDRA01 frmEdycji = new FrmKPZUSDRA01(upr);

                        // Months are not zero-padded, so March shows as "3/" followed by the year.
                        string napisOkres = "Za okres od " + frm.DataOd.Month + "/" + frm.DataOd.Year + " do " + frm.DataDo.Month + "/" + frm.DataDo.Year;

                        // In month-of-account mode, the text names only the start month and
                        // ignores DataDo.
                        if (frm.MiesiacObr)
                            napisOkres = "Za miesiąc obrachunkowy " + frm.DataOd.Month + "/" + frm.DataOd.Year;

                        // czyFEP comes from the data build in the progress delegate, not from the
                        // form.
                        frmEdycji.DrukujZPodgladem(bs, syzak, frm.Wariant, frm.MiesiacObr, napisOkres, frm.WynNal, frm.SklFP, frm.SklFGSP, czyFEP, minFP, minFGSP, null);
                    }
                    else
                        MessageBox.Show("Brak danych spełniających warunki dla wydruku.", " Operacja nie powiodła się", MessageBoxButtons.OK);
                }
            }
        }



    }
}
