/*
 * Builds one employee's address and foreign-identifier values for a PIT form in a given year,
 * keeping them in step with that employee's yearly tax record. The constructor loads the yearly
 * record if one exists and reads the employee's current address through CntrlKPPla. It then either
 * reuses the address stored at an earlier generation, or takes the current address and writes it
 * back with Modyfikuj or Dopisz. When the resulting country is not PL, it scans the employee's
 * identity documents to fill the foreign fields.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra.GarmeTor.XKP;
using Infra.GarmeTor.XKP.Dziedzinowa;
using Infra.KP.Dziedzinowa;
using Infra.GarmeTor;
using Infra.KP.Kadry.KPPLA;

namespace Infra.KP.ExportPIT
{
    class PIT_Pozycje
    {
        public string kopKraj = "";
        public string kopWojew = "";
        public string kopPowiat = "";
        public string kopGmina = "";
        public string kopUlica = "";
        public string kopNrDom = "";
        public string kopNrLokal = "";
        public string kopMiasto = "";
        public string kopKodPoczt = "";
        public string kopPoczta = "";
        public string pZagraniczny = "1";
        public string pIDZagraniczny = "";
        public string pRodzajIDZagraniczny = "";

        /// <summary>
        /// Constructing this object can show a message box and update or insert the yearly record,
        /// so it has side effects on both storage and the UI.
        /// </summary>
        internal PIT_Pozycje(XKOP xkop, int pRok, string syPIT, Uprawnienia upr)
        {
            KPPodatkiOswiadczRok xop = null;
            bool idz = false;
            if (KPPodatkiOswiadczRok.CzyIstnieje(xkop.nrEwid, pRok))
            {
                xop = KPPodatkiOswiadczRok.DajObiekt(xkop.nrEwid, pRok);
            }

            // Sets the address kind passed to KP_Daj_AdresKOP: 'S', unless the yearly record
            // stores its own choice in adresDoPit.
            char syE = 'S';
            idz = (xop != null);
            if ((idz) && (xop.adresDoPit.HasValue))
            {
                syE = xop.adresDoPit.Value;
            }
            CntrlKPPla cntrl = new CntrlKPPla(upr);
            int nrMiasta;
            string poczta;
            string gmina;
            string miasto;
            string ulica;
            string syNrDomu;
            string syNrLokalu;
            string kod;
            int nrGminy;
            string sykraj;
            string syWojew;
            string syPowiat;
            cntrl.KP_Daj_AdresKOP("XKP", xkop.nrEwid, syE, out sykraj, out nrMiasta, out miasto, out poczta, out kod, out ulica, out syNrDomu, out syNrLokalu, out nrGminy, out gmina, out syPowiat, out syWojew);

            // True means the current address is copied into the fields and saved to the yearly
            // record. It starts true and is cleared only when an earlier generation left a stored
            // address.
            bool zaplutajPegazem = true;
            if ((idz) && (xop.dataGenerowPit.HasValue))
            {
                zaplutajPegazem = false;
                kopKraj = "POLSKA";
                // A stored country code other than PL or empty is shown by its name from XPanstwa;
                // PL or empty gives POLSKA.
                if ((xop.adKraj != "PL") && (xop.adKraj != ""))
                    kopKraj = XPanstwa.DajObiekt(xop.adKraj).naPL;
                kopWojew = xop.adWojew.ToUpper();
                kopPowiat = xop.adPowiat.ToUpper();
                kopGmina = xop.adGmina.ToUpper();
                kopUlica = xop.adUlica.ToUpper();
                kopNrDom = xop.adNrDomu.ToUpper();
                kopNrLokal = xop.adNrLokalu.ToUpper();
                kopMiasto = xop.adMiasto.ToUpper();
                kopKodPoczt = xop.adKod;
                kopPoczta = xop.adPoczta.ToUpper();

                // The country is not compared here. If any other field differs, ignoring case, the
                // user may switch to the current address instead of the stored one.
                if ((string.Compare(kopWojew, syWojew, true) != 0) ||
                    (string.Compare(kopPowiat, syPowiat, true) != 0) ||
                    (string.Compare(kopGmina, gmina, true) != 0) ||
                    (string.Compare(kopMiasto, miasto, true) != 0) ||
                    (string.Compare(kopUlica, ulica, true) != 0) ||
                    (string.Compare(kopNrDom, syNrDomu, true) != 0) ||
                    (string.Compare(kopNrLokal, syNrLokalu, true) != 0) ||
                    (string.Compare(kopKodPoczt, kod, true) != 0) ||
                    (string.Compare(kopPoczta, poczta, true) != 0))
                {
                    if (MessageBox.Show("Pracownik " + xkop.nazwaSkr + ": Formularz PIT był już generowany a nastapiła zmiana adresu. Czy wygenerować z nowym adresem? ", "Uwaga - zmiana danych", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        zaplutajPegazem = true;
                    }
                }
                // Only the refresh branch below calls Modyfikuj, so when the stored address is
                // kept, this constructor does not write this timestamp.
                xop.dataGenerowPit = DateTime.Now;
            }

            if (zaplutajPegazem)
            {
                kopKraj = sykraj;
                kopWojew = syWojew;
                kopPowiat = syPowiat;
                kopGmina = gmina;
                kopMiasto = miasto;
                kopUlica = ulica;
                kopNrDom = syNrDomu;
                kopNrLokal = syNrLokalu;
                kopKodPoczt = kod;
                kopPoczta = poczta;
                // With no yearly record, zaplutajPegazem is still true, so a new record is created
                // here and xop is non-null after this block.
                if (!idz)
                    xop = new KPPodatkiOswiadczRok();

                xop.adGmina = kopGmina;
                xop.adKod = kopKodPoczt;
                // A null country on the chosen address is stored as "PL".
                xop.adKraj = (sykraj == null ? "PL" : sykraj);
                xop.adMiasto = kopMiasto;
                xop.adNrDomu = kopNrDom;
                // If assigning nrGminy throws, the employee's adStNrMiasta value is stored
                // instead.
                try
                {
                    xop.adNrGminy = nrGminy;
                }
                catch
                {
                    xop.adNrGminy = xkop.adStNrMiasta;
                }
                xop.adNrLokalu = kopNrLokal;
                xop.adNrMiasta = nrMiasta;
                xop.adPoczta = kopPoczta;
                xop.adPowiat = kopPowiat;
                xop.adUlica = kopUlica;
                xop.adWojew = kopWojew;
                xop.adresDoPit = syE;
                xop.dataGenerowPit = DateTime.Now;
                xop.rodzGenerowPit = syPIT;
                // A new record gets neutral defaults plus the employee number and the year; an
                // existing record keeps its other values.
                if (!idz)
                {
                    xop.czyRozliczaZaklad = false;
                    xop.czyOpozniacProgi = false;
                    xop.kwotaZaniechaniaPodatku = 0;
                    xop.skladkiZUS = 0;
                    xop.kwotaOdliczOdPodat = 0;
                    xop.kwotaOdliczOdPrzych = 0;
                    xop.rodzajOdliczOdPodatk = "";
                    xop.rodzajOdliczOdPrzych = "";
                    xop.nrEwid = xkop.nrEwid;
                    xop.rok = pRok;
                    xop.czyPodnosicStopePodatkuUC = false;

                    xop.czyZwolnieniePIT0 = false;
                    xop.zwolnieniePIT0OdDnia = null;
                    xop.zwolnieniePIT0DoDnia = null;
                }

                if (idz)
                {
                    xop.Modyfikuj();
                }
                else
                {
                    xop.Dopisz();
                }
            }

            // Foreign handling runs for the stored or refreshed address country. pZagraniczny
            // stays "1" for a domestic address.
            if ((xop.adKraj != "PL") && (xop.adKraj != ""))
            {
                pZagraniczny = "2";
                // Looks for documents whose country matches the address country and that are
                // marked doUrzSkarbowego. Each match overwrites pRodzajIDZagraniczny; the first
                // ZNIP match also sets pIDZagraniczny and stops the scan. Without a ZNIP match,
                // the type is that of the last match and pIDZagraniczny stays empty.
                DataTable tab = XKOPDokId.DajWszystkoNrEwid(xkop.nrEwid, "XKP");
                if (tab.Rows.Count > 0)
                {
                    foreach (DataRow row in tab.Rows)
                    {
                        XKOPDokId dok = XKOPDokId.DataRow2XKOPDokId(row);
                        if ((dok.syKraj == xop.adKraj) && (dok.doUrzSkarbowego.GetValueOrDefault(false)))
                        {
                            pRodzajIDZagraniczny = dok.typDokum;
                            if (dok.typDokum == "ZNIP")
                            {
                                pIDZagraniczny = dok.nrDokum;
                                break;
                            }
                        }
                    }
                }

            }
        }

        /// <summary>
        /// Gives day.month.year with day and month padded to two digits and the year unpadded; for
        /// example, day 5 and month 3 give "05.03." followed by the year.
        /// </summary>
        internal static string Data2Str(DateTime dt)
        {
            return dt.Day.ToString().PadLeft(2, '0') + "." + dt.Month.ToString().PadLeft(2, '0') + "." + dt.Year.ToString();
        }
    }
}
