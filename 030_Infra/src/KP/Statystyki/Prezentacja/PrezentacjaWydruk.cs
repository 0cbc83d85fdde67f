/*
 * Prints statistics from a DSStatystykiPrezentacja dataset through several C1Report templates: a
 * main report with two subreports (per-key sums and a grand total), plus header, column-number and
 * selection reports passed to FrmWydruk. Pokaz drives the whole run. It builds the print form,
 * then adjusts number formats, row descriptions, column layout and header texts from the shared
 * DanePrezentacji settings. It then binds the dataset tables and shows the form. Two report events
 * are hooked only for that call: one indents detail rows in the structure model, the other chooses
 * whether the "O" or the "E" set of quantity columns is visible.
 */
using C1.Win.C1Report;
using Infra.Bezpieczenstwo;
using Infra.KP.Statystyki.DataSety;
using Infra.KP.Statystyki.KlasyUlotne;
using Infra.GarmeTor.XKP;
using System;
using System.Windows.Forms;
using Wydruki.Prezentacja;

namespace Infra.KP.Statystyki.Prezentacja
{
    internal class PrezentacjaWydruk : IStatystykiPrezentacja
    {
        private CntrlKPStatystyki cntrl;
        private Infra.KP.Statystyki.KlasyUlotne.DanePrezentacji danePrezentacji;
        private C1Report raport;
        private C1Report raportNaglowkow;
        private C1Report raportNumerowKolumn;
        private C1Report raportWyboru;
        private Uprawnienia uprawnienia;

        /// <summary>
        /// Number of decimal places in the "F" format used for fractional sums; with 4, a value of
        /// 2.5 prints as 2.5000, with the culture's decimal separator.
        /// </summary>
        private const int PrecyzjaWydruku = 4;
        /// <summary>
        /// Left-margin step, in the report's units, added to the detail description for each full
        /// 10 characters of txtAdresPop; see Raport_PrintSection.
        /// </summary>
        private const int WciecieMargines = 160;
        /// <summary>
        /// Print symbols passed to FrmWydruk, one for each OkresSumowaniaEnum value handled by
        /// DajSymbolWydruku.
        /// </summary>
        private const string SymbolWydrukuDzienne = "KP-ST-ZATRD";
        private const string SymbolWydrukuMiesieczne = "KP-ST-ZATRSM";
        private const string SymbolWydrukuPunktowe = "KP-ST-ZATRSP";

        #region Implementacja IStatystykiPrezentacja

        /// <summary>
        /// Plain pass-through properties over the fields. Pokaz reads every one of them, so each
        /// must be set before it is called.
        /// </summary>
        public Infra.KP.Statystyki.KlasyUlotne.DanePrezentacji DanePrezentacji
        {
            get => danePrezentacji;
            set => danePrezentacji = value;
        }

        public C1Report Raport
        {
            get => raport;
            set => raport = value;
        }

        public C1Report RaportNaglowkow
        {
            get => raportNaglowkow;
            set => raportNaglowkow = value;
        }

        public C1Report RaportNumerowKolumn
        {
            get => raportNumerowKolumn;
            set => raportNumerowKolumn = value;
        }

        public C1Report RaportWyboru
        {
            get => raportWyboru;
            set => raportWyboru = value;
        }

        public Uprawnienia Uprawnienia
        {
            get => uprawnienia;
            set => uprawnienia = value;
        }

        #endregion Implementacja IStatystykiPrezentacja

        /// <summary>
        /// True when an additional criterion name is given (non-null and non-empty). It decides
        /// whether the per-key sum fields are toggled, how the criterion columns are laid out,
        /// whether the KluczPodst_Footer section is shown, and what the header says.
        /// </summary>
        private bool UwzglednicKryteriumDodatkowe
        {
            get => !string.IsNullOrEmpty(danePrezentacji.KryteriumDodatkoweNazwa);
        }

        /// <summary>
        /// Resolved from the main report's subRptStatystyki field on every access, so Raport must
        /// already be set; Pokaz binds it to the StatystykiSuma table.
        /// </summary>
        private C1Report Podraport
        {
            get => Raport.Fields["subRptStatystyki"].Subreport;
        }

        /// <summary>
        /// Resolved from the subRptSumaOgolna field on every access; Pokaz binds it to the
        /// SumaOgolna table.
        /// </summary>
        private C1Report PodraportSumaOgolna
        {
            get => Raport.Fields["subRptSumaOgolna"].Subreport;
        }

        /// <summary>
        /// Leaves the data and all reports null. They must be assigned through the properties
        /// before Pokaz, because the layout steps and both subreport properties dereference them.
        /// </summary>
        public PrezentacjaWydruk(CntrlKPStatystyki cntrl)
        {
            this.cntrl = cntrl;
        }

        /// <summary>
        /// Sets every piece of state Pokaz needs in one step.
        /// </summary>
        public PrezentacjaWydruk(CntrlKPStatystyki cntrl, Uprawnienia upr, DanePrezentacji danePrezentacji,
            C1Report raportGlowny, C1Report raportNaglowkow, C1Report raportNumerowKolumn, C1Report raportWyboru)
        {
            this.cntrl = cntrl;
            this.uprawnienia = upr;
            this.danePrezentacji = danePrezentacji;
            this.Raport = raportGlowny;
            this.RaportNaglowkow = raportNaglowkow;
            this.RaportNumerowKolumn = raportNumerowKolumn;
            this.RaportWyboru = raportWyboru;
        }

        /// <summary>
        /// Hooked to Raport.PrintSection only while Pokaz runs. In the structure model, each detail
        /// row gets a left indent based on the length of txtAdresPop: integer division by 10, times
        /// WciecieMargines. A 25-character value gives 2 * 160 = 320, and anything shorter than 10
        /// characters gives no indent.
        /// </summary>
        private void Raport_PrintSection(object sender, ReportEventArgs e)
        {
            if (danePrezentacji.UzywanyModelStruktury)
            {
                if(e.Section == SectionTypeEnum.Detail)
                {
                    string opisKlucza = Raport.Fields["txtAdresPop"].Value.ToString();
                    Raport.Fields["txtOpisKluczPodst"].MarginLeft = (opisKlucza.Length / 10) * WciecieMargines;
                }
            }
        }

        /// <summary>
        /// Hooked to Podraport.StartReport, so it runs when the detail subreport starts, after
        /// Pokaz has bound the data. Code "O" shows the eight O-prefixed quantity fields and hides
        /// the eight E-prefixed ones; "E" does the reverse. The same switch applies to the main
        /// report's per-key sums, but only with an additional criterion. It always applies to the
        /// grand-total subreport.
        /// </summary>
        private void Subreport_StartReport(object sender, System.EventArgs e)
        {
            C1Report podraport = Podraport;
            C1Report podraportSumaOgolna = PodraportSumaOgolna;
            if (danePrezentacji.JednostkaSumowania == "O")
            {
                podraport.Fields["iloscOOPZ"].Visible = true;
                podraport.Fields["iloscOKPZ"].Visible = true;
                podraport.Fields["iloscOMPZ"].Visible = true;
                podraport.Fields["iloscOONZ"].Visible = true;
                podraport.Fields["iloscOKNZ"].Visible = true;
                podraport.Fields["iloscOMNZ"].Visible = true;
                podraport.Fields["iloscOMlod"].Visible = true;
                podraport.Fields["iloscOER"].Visible = true;
                // Without an additional criterion, the main report's sumaIlosc fields keep the
                // visibility the template gives them.
                if (UwzglednicKryteriumDodatkowe)
                {
                    raport.Fields["sumaIloscOOPZ"].Visible = true;
                    raport.Fields["sumaIloscOKPZ"].Visible = true;
                    raport.Fields["sumaIloscOMPZ"].Visible = true;
                    raport.Fields["sumaIloscOONZ"].Visible = true;
                    raport.Fields["sumaIloscOKNZ"].Visible = true;
                    raport.Fields["sumaIloscOMNZ"].Visible = true;
                    raport.Fields["sumaIloscOMlod"].Visible = true;
                    raport.Fields["sumaIloscOER"].Visible = true;
                }

                // Grand-total fields are switched regardless of the additional criterion.
                podraportSumaOgolna.Fields["sumaCalkowitaIloscOOPZ"].Visible = true;
                podraportSumaOgolna.Fields["sumaCalkowitaIloscOKPZ"].Visible = true;
                podraportSumaOgolna.Fields["sumaCalkowitaIloscOMPZ"].Visible = true;
                podraportSumaOgolna.Fields["sumaCalkowitaIloscOONZ"].Visible = true;
                podraportSumaOgolna.Fields["sumaCalkowitaIloscOKNZ"].Visible = true;
                podraportSumaOgolna.Fields["sumaCalkowitaIloscOMNZ"].Visible = true;
                podraportSumaOgolna.Fields["sumaCalkowitaIloscOMlod"].Visible = true;
                podraportSumaOgolna.Fields["sumaCalkowitaIloscOER"].Visible = true;

                // Hide the other unit's columns so that only one set is printed.
                podraport.Fields["iloscEOPZ"].Visible = false;
                podraport.Fields["iloscEKPZ"].Visible = false;
                podraport.Fields["iloscEMPZ"].Visible = false;
                podraport.Fields["iloscEONZ"].Visible = false;
                podraport.Fields["iloscEKNZ"].Visible = false;
                podraport.Fields["iloscEMNZ"].Visible = false;
                podraport.Fields["iloscEMlod"].Visible = false;
                podraport.Fields["iloscEER"].Visible = false;
                if (UwzglednicKryteriumDodatkowe)
                {
                    raport.Fields["sumaIloscEOPZ"].Visible = false;
                    raport.Fields["sumaIloscEKPZ"].Visible = false;
                    raport.Fields["sumaIloscEMPZ"].Visible = false;
                    raport.Fields["sumaIloscEONZ"].Visible = false;
                    raport.Fields["sumaIloscEKNZ"].Visible = false;
                    raport.Fields["sumaIloscEMNZ"].Visible = false;
                    raport.Fields["sumaIloscEMlod"].Visible = false;
                    raport.Fields["sumaIloscEER"].Visible = false;
                }

                podraportSumaOgolna.Fields["sumaCalkowitaIloscEOPZ"].Visible = false;
                podraportSumaOgolna.Fields["sumaCalkowitaIloscEKPZ"].Visible = false;
                podraportSumaOgolna.Fields["sumaCalkowitaIloscEMPZ"].Visible = false;
                podraportSumaOgolna.Fields["sumaCalkowitaIloscEONZ"].Visible = false;
                podraportSumaOgolna.Fields["sumaCalkowitaIloscEKNZ"].Visible = false;
                podraportSumaOgolna.Fields["sumaCalkowitaIloscEMNZ"].Visible = false;
                podraportSumaOgolna.Fields["sumaCalkowitaIloscEMlod"].Visible = false;
                podraportSumaOgolna.Fields["sumaCalkowitaIloscEER"].Visible = false;
            }
            else if (danePrezentacji.JednostkaSumowania == "E")
            {
                // Mirror of the "O" branch: O fields hidden, E fields shown.
                podraport.Fields["iloscOOPZ"].Visible = false;
                podraport.Fields["iloscOKPZ"].Visible = false;
                podraport.Fields["iloscOMPZ"].Visible = false;
                podraport.Fields["iloscOONZ"].Visible = false;
                podraport.Fields["iloscOKNZ"].Visible = false;
                podraport.Fields["iloscOMNZ"].Visible = false;
                podraport.Fields["iloscOMlod"].Visible = false;
                podraport.Fields["iloscOER"].Visible = false;
                if (UwzglednicKryteriumDodatkowe)
                {
                    raport.Fields["sumaIloscOOPZ"].Visible = false;
                    raport.Fields["sumaIloscOKPZ"].Visible = false;
                    raport.Fields["sumaIloscOMPZ"].Visible = false;
                    raport.Fields["sumaIloscOONZ"].Visible = false;
                    raport.Fields["sumaIloscOKNZ"].Visible = false;
                    raport.Fields["sumaIloscOMNZ"].Visible = false;
                    raport.Fields["sumaIloscOMlod"].Visible = false;
                    raport.Fields["sumaIloscOER"].Visible = false;
                }

                podraportSumaOgolna.Fields["sumaCalkowitaIloscOOPZ"].Visible = false;
                podraportSumaOgolna.Fields["sumaCalkowitaIloscOKPZ"].Visible = false;
                podraportSumaOgolna.Fields["sumaCalkowitaIloscOMPZ"].Visible = false;
                podraportSumaOgolna.Fields["sumaCalkowitaIloscOONZ"].Visible = false;
                podraportSumaOgolna.Fields["sumaCalkowitaIloscOKNZ"].Visible = false;
                podraportSumaOgolna.Fields["sumaCalkowitaIloscOMNZ"].Visible = false;
                podraportSumaOgolna.Fields["sumaCalkowitaIloscOMlod"].Visible = false;
                podraportSumaOgolna.Fields["sumaCalkowitaIloscOER"].Visible = false;

                podraport.Fields["iloscEOPZ"].Visible = true;
                podraport.Fields["iloscEKPZ"].Visible = true;
                podraport.Fields["iloscEMPZ"].Visible = true;
                podraport.Fields["iloscEONZ"].Visible = true;
                podraport.Fields["iloscEKNZ"].Visible = true;
                podraport.Fields["iloscEMNZ"].Visible = true;
                podraport.Fields["iloscEMlod"].Visible = true;
                podraport.Fields["iloscEER"].Visible = true;
                if (UwzglednicKryteriumDodatkowe)
                {
                    raport.Fields["sumaIloscEOPZ"].Visible = true;
                    raport.Fields["sumaIloscEKPZ"].Visible = true;
                    raport.Fields["sumaIloscEMPZ"].Visible = true;
                    raport.Fields["sumaIloscEONZ"].Visible = true;
                    raport.Fields["sumaIloscEKNZ"].Visible = true;
                    raport.Fields["sumaIloscEMNZ"].Visible = true;
                    raport.Fields["sumaIloscEMlod"].Visible = true;
                    raport.Fields["sumaIloscEER"].Visible = true;
                }

                podraportSumaOgolna.Fields["sumaCalkowitaIloscEOPZ"].Visible = true;
                podraportSumaOgolna.Fields["sumaCalkowitaIloscEKPZ"].Visible = true;
                podraportSumaOgolna.Fields["sumaCalkowitaIloscEMPZ"].Visible = true;
                podraportSumaOgolna.Fields["sumaCalkowitaIloscEONZ"].Visible = true;
                podraportSumaOgolna.Fields["sumaCalkowitaIloscEKNZ"].Visible = true;
                podraportSumaOgolna.Fields["sumaCalkowitaIloscEMNZ"].Visible = true;
                podraportSumaOgolna.Fields["sumaCalkowitaIloscEMlod"].Visible = true;
                podraportSumaOgolna.Fields["sumaCalkowitaIloscEER"].Visible = true;
            }
            else
            {
                // An unknown code already makes DajOpisJednostkiSumowania throw inside Pokaz,
                // before this handler is attached.
                throw new ArgumentException("Nieznany kod jednostki sumowania");
            }
        }

        /// <summary>
        /// Sets display formats before the data is bound. E-prefixed fields at all three levels
        /// always get "F4". O-prefixed sums in the main report and the grand total get "F4" when
        /// DatyNaliczenia holds at least one date, and "F0" otherwise, so 12.25 prints as 12.2500
        /// or as 12. The O fields in the detail subreport are not touched here and keep their
        /// template format.
        /// </summary>
        private void UstawPrecyzjeStatystyk(DSStatystykiPrezentacja statystyki)
        {
            string formatOsoby = "F" + PrecyzjaWydruku.ToString();
            string formatJednostki = "F0";

            C1Report podraport = Podraport;
            C1Report podraportSumaOgolna = PodraportSumaOgolna;

            podraport.Fields["iloscEOPZ"].Format = formatOsoby;
            podraport.Fields["iloscEKPZ"].Format = formatOsoby;
            podraport.Fields["iloscEMPZ"].Format = formatOsoby;
            podraport.Fields["iloscEONZ"].Format = formatOsoby;
            podraport.Fields["iloscEKNZ"].Format = formatOsoby;
            podraport.Fields["iloscEMNZ"].Format = formatOsoby;
            podraport.Fields["iloscEMlod"].Format = formatOsoby;
            podraport.Fields["iloscEER"].Format = formatOsoby;
            raport.Fields["sumaIloscEOPZ"].Format = formatOsoby;
            raport.Fields["sumaIloscEKPZ"].Format = formatOsoby;
            raport.Fields["sumaIloscEMPZ"].Format = formatOsoby;
            raport.Fields["sumaIloscEONZ"].Format = formatOsoby;
            raport.Fields["sumaIloscEKNZ"].Format = formatOsoby;
            raport.Fields["sumaIloscEMNZ"].Format = formatOsoby;
            raport.Fields["sumaIloscEMlod"].Format = formatOsoby;
            raport.Fields["sumaIloscEER"].Format = formatOsoby;
            podraportSumaOgolna.Fields["sumaCalkowitaIloscEOPZ"].Format = formatOsoby;
            podraportSumaOgolna.Fields["sumaCalkowitaIloscEKPZ"].Format = formatOsoby;
            podraportSumaOgolna.Fields["sumaCalkowitaIloscEMPZ"].Format = formatOsoby;
            podraportSumaOgolna.Fields["sumaCalkowitaIloscEONZ"].Format = formatOsoby;
            podraportSumaOgolna.Fields["sumaCalkowitaIloscEKNZ"].Format = formatOsoby;
            podraportSumaOgolna.Fields["sumaCalkowitaIloscEMNZ"].Format = formatOsoby;
            podraportSumaOgolna.Fields["sumaCalkowitaIloscEMlod"].Format = formatOsoby;
            podraportSumaOgolna.Fields["sumaCalkowitaIloscEER"].Format = formatOsoby;

            // PoprawWierszOgolemPunktowe uses the same test when it relabels the totals as
            // "Średnio", so those sums print with decimals; a null or empty array gives whole
            // numbers.
            if ((danePrezentacji.DatyNaliczenia != null) && (danePrezentacji.DatyNaliczenia.Length > 0))
            {
                raport.Fields["sumaIloscOOPZ"].Format = formatOsoby;
                raport.Fields["sumaIloscOKPZ"].Format = formatOsoby;
                raport.Fields["sumaIloscOMPZ"].Format = formatOsoby;
                raport.Fields["sumaIloscOONZ"].Format = formatOsoby;
                raport.Fields["sumaIloscOKNZ"].Format = formatOsoby;
                raport.Fields["sumaIloscOMNZ"].Format = formatOsoby;
                raport.Fields["sumaIloscOMlod"].Format = formatOsoby;
                raport.Fields["sumaIloscOER"].Format = formatOsoby;
                podraportSumaOgolna.Fields["sumaCalkowitaIloscOOPZ"].Format = formatOsoby;
                podraportSumaOgolna.Fields["sumaCalkowitaIloscOKPZ"].Format = formatOsoby;
                podraportSumaOgolna.Fields["sumaCalkowitaIloscOMPZ"].Format = formatOsoby;
                podraportSumaOgolna.Fields["sumaCalkowitaIloscOONZ"].Format = formatOsoby;
                podraportSumaOgolna.Fields["sumaCalkowitaIloscOKNZ"].Format = formatOsoby;
                podraportSumaOgolna.Fields["sumaCalkowitaIloscOMNZ"].Format = formatOsoby;
                podraportSumaOgolna.Fields["sumaCalkowitaIloscOMlod"].Format = formatOsoby;
                podraportSumaOgolna.Fields["sumaCalkowitaIloscOER"].Format = formatOsoby;
            }
            else
            {
                raport.Fields["sumaIloscOOPZ"].Format = formatJednostki;
                raport.Fields["sumaIloscOKPZ"].Format = formatJednostki;
                raport.Fields["sumaIloscOMPZ"].Format = formatJednostki;
                raport.Fields["sumaIloscOONZ"].Format = formatJednostki;
                raport.Fields["sumaIloscOKNZ"].Format = formatJednostki;
                raport.Fields["sumaIloscOMNZ"].Format = formatJednostki;
                raport.Fields["sumaIloscOMlod"].Format = formatJednostki;
                raport.Fields["sumaIloscOER"].Format = formatJednostki;
                podraportSumaOgolna.Fields["sumaCalkowitaIloscOOPZ"].Format = formatJednostki;
                podraportSumaOgolna.Fields["sumaCalkowitaIloscOKPZ"].Format = formatJednostki;
                podraportSumaOgolna.Fields["sumaCalkowitaIloscOMPZ"].Format = formatJednostki;
                podraportSumaOgolna.Fields["sumaCalkowitaIloscOONZ"].Format = formatJednostki;
                podraportSumaOgolna.Fields["sumaCalkowitaIloscOKNZ"].Format = formatJednostki;
                podraportSumaOgolna.Fields["sumaCalkowitaIloscOMNZ"].Format = formatJednostki;
                podraportSumaOgolna.Fields["sumaCalkowitaIloscOMlod"].Format = formatJednostki;
                podraportSumaOgolna.Fields["sumaCalkowitaIloscOER"].Format = formatJednostki;
            }
        }

        /// <summary>
        /// Runs only with TylkoKody. It rewrites the dataset rows in place, so the caller's
        /// DSStatystykiPrezentacja keeps the changed descriptions afterwards. In the structure
        /// model the existing description is cut at its first space, so "A12 Sales" becomes "A12",
        /// and text without a space stays whole. Otherwise the description is replaced by the
        /// KluczPodst code. Every StatystykiSuma row takes its KluczDod code as OpisKluczDod.
        /// </summary>
        private void PoprawOpisyWierszy(DSStatystykiPrezentacja statystyki)
        {
            if (danePrezentacji.TylkoKody)
            {
                foreach (DSStatystykiPrezentacja.KluczePodstRow wiersz in statystyki.KluczePodst.Rows)
                {
                    string opisKluczaPodst;

                    if (danePrezentacji.UzywanyModelStruktury)
                    {
                        opisKluczaPodst = wiersz.OpisKluczPodst;
                        int i = opisKluczaPodst.IndexOf(' ');
                        if (i >= 0)
                        {
                            opisKluczaPodst = opisKluczaPodst.Substring(0, i);
                        }
                    }
                    else
                    {
                        opisKluczaPodst = wiersz.KluczPodst;
                    }

                    wiersz.OpisKluczPodst = opisKluczaPodst;
                }

                foreach (DSStatystykiPrezentacja.StatystykiSumaRow wiersz in statystyki.StatystykiSuma.Rows)
                {
                    wiersz.OpisKluczDod = wiersz.KluczDod;
                }
            }
        }

        /// <summary>
        /// Column heading for the basic criterion: a fixed text in the structure model, otherwise
        /// the criterion's own name.
        /// </summary>
        private string DajNazweNaglowkaKrytPodst()
        {
            if (danePrezentacji.UzywanyModelStruktury)
            {
                return "Segment struktury";
            }
            else
            {
                return danePrezentacji.KryteriumPodstawoweNazwa;
            }
        }

        /// <summary>
        /// Maps OkresSumowania to one of the three print symbols passed to FrmWydruk; any other
        /// enum value leaves null.
        /// </summary>
        private string DajSymbolWydruku()
        {
            string ret = null;
            switch (danePrezentacji.OkresSumowania)
            {
                case OkresSumowaniaEnum.Dzienne:
                    ret = SymbolWydrukuDzienne;
                    break;
                case OkresSumowaniaEnum.Miesieczne:
                    ret = SymbolWydrukuMiesieczne;
                    break;
                case OkresSumowaniaEnum.Punktowe:
                    ret = SymbolWydrukuPunktowe;
                    break;
            }

            return ret;
        }

        /// <summary>
        /// Header text for the summation unit; only "E" and "O" are accepted. Pokaz reaches this
        /// through WypelnijNaglowekRaportu before PokazSlownik, so an unknown code throws
        /// ArgumentException before anything is shown.
        /// </summary>
        private string DajOpisJednostkiSumowania()
        {
            if (danePrezentacji.JednostkaSumowania == "E")
            {
                return "Etaty";
            }
            else if (danePrezentacji.JednostkaSumowania == "O")
            {
                return "Osoby";
            }
            else
            {
                throw new ArgumentException("Nieznany kod jednostki sumowania");
            }
        }

        /// <summary>
        /// Only TylkoKody is reported as an extra option; without it the header shows "(brak)".
        /// </summary>
        private string DajOpcjeDodatkoweOpis()
        {
            if (danePrezentacji.TylkoKody)
            {
                return "Tylko kody";
            }
            else
            {
                return "(brak)";
            }
        }

        /// <summary>
        /// Fills the header report from DanePrezentacji. The S fields echo the selection, with
        /// "(brak)" when there is no additional criterion. The T fields are column titles;
        /// txtKryteriumDodatkoweT takes the raw name, so it stays empty when there is no additional
        /// criterion.
        /// </summary>
        private void WypelnijNaglowekRaportu()
        {
            RaportNaglowkow.Fields["lblStanNaS"].Text = danePrezentacji.StanNaOpis;
            RaportNaglowkow.Fields["txtStanNaS"].Text = danePrezentacji.StanNaWartosc;
            RaportNaglowkow.Fields["txtKryteriumPodstawoweS"].Text = danePrezentacji.KryteriumPodstawoweNazwa;
            RaportNaglowkow.Fields["txtKryteriumDodatkoweS"].Text = (UwzglednicKryteriumDodatkowe) ? danePrezentacji.KryteriumDodatkoweNazwa : "(brak)";
            RaportNaglowkow.Fields["txtStatusZatrudnS"].Text = danePrezentacji.StatusZatrudnionych;
            RaportNaglowkow.Fields["txtKryteriumPodstawoweT"].Text = this.DajNazweNaglowkaKrytPodst();
            RaportNaglowkow.Fields["txtKryteriumDodatkoweT"].Text = danePrezentacji.KryteriumDodatkoweNazwa;
            RaportNaglowkow.Fields["txtJednostkaSumowaniaS"].Text = this.DajOpisJednostkiSumowania();
            RaportNaglowkow.Fields["txtOpcjeDodatkoweS"].Text = this.DajOpcjeDodatkoweOpis();
        }

        /// <summary>
        /// With at least one date in DatyNaliczenia, the total rows are relabelled "Średnio" and
        /// "Średnio ogółem"; otherwise the template labels stay.
        /// </summary>
        private void PoprawWierszOgolemPunktowe()
        {
            if ((danePrezentacji.DatyNaliczenia != null) && (danePrezentacji.DatyNaliczenia.Length > 0))
            {
                Raport.Fields["lblOgolemD"].Text = "Średnio";
                Raport.Fields["lblOgolemS"].Text = "Średnio ogółem";
            }
        }

        /// <summary>
        /// Adjusts the layout to whether an additional criterion is used. Without one, the
        /// basic-criterion text fields in the main, header and column-number reports are widened to
        /// the left edge of the additional-criterion line. The separator lines and the additional
        /// column number are hidden, a bottom line under each basic key is shown, and the
        /// KluczPodst_Footer section is hidden. With one, the width stops at the basic-criterion
        /// separator and the opposite visibilities apply.
        /// </summary>
        private void PokazUkryjKryteriumDodatkowe()
        {
            double lewaKolumna;
            bool wyswietlKryteriumDodatkowe;
            if (!UwzglednicKryteriumDodatkowe)
            {
                lewaKolumna = Raport.Fields["lnKrytDodLewaD"].Left;
                wyswietlKryteriumDodatkowe = false;
            }
            else
            {
                lewaKolumna = Raport.Fields["lnKrytPodstLewaD"].Left;
                wyswietlKryteriumDodatkowe = true;
            }

            Raport.Fields["txtOpisKluczPodst"].Width = lewaKolumna;
            Raport.Fields["lnKrytPodstLewaD"].Visible = wyswietlKryteriumDodatkowe;

            RaportNaglowkow.Fields["txtKryteriumPodstawoweT"].Width = lewaKolumna;
            RaportNaglowkow.Fields["lnKrytPodstLewaN"].Visible = wyswietlKryteriumDodatkowe;

            RaportNumerowKolumn.Fields["txtKryteriumPodstawoweNum"].Width = lewaKolumna;
            RaportNumerowKolumn.Fields["lnKrytPodstLewaNum"].Visible = wyswietlKryteriumDodatkowe;
            RaportNumerowKolumn.Fields["txtKryteriumDodatkoweNum"].Visible = wyswietlKryteriumDodatkowe;
            RaportNumerowKolumn.Fields["txtKryteriumDodatkoweNum"].Visible = wyswietlKryteriumDodatkowe;

            Raport.Fields["lnDolKluczPodstD"].Visible = !wyswietlKryteriumDodatkowe;
            Raport.Sections["KluczPodst_Footer"].Visible = wyswietlKryteriumDodatkowe;
        }

        /// <summary>
        /// Entry point. It builds FrmWydruk with the report set and print symbol, and returns with
        /// nothing changed if the form's Anuluj flag is set. Otherwise it prepares formats,
        /// descriptions, layout and header, hooks the two report events, binds the three dataset
        /// tables and calls PokazSlownik. Afterwards it unhooks the events and unbinds the tables.
        /// </summary>
        public void Pokaz(DSStatystykiPrezentacja statystyki, IWin32Window oknoRodzica)
        {
            BindingSource bsDynamicznych = new BindingSource();
            FrmWydruk frmWydruk = new FrmWydruk(oknoRodzica, uprawnienia, XKPConst.SymbolModulu,
                DajSymbolWydruku(), RaportWyboru, null, RaportNaglowkow,
                RaportNumerowKolumn, Raport, null, bsDynamicznych, null, new string[0]);

            if (frmWydruk.Anuluj)
            {
                return;
            }

            this.UstawPrecyzjeStatystyk(statystyki);
            // This edits the dataset rows before they are bound below.
            this.PoprawOpisyWierszy(statystyki);
            this.PokazUkryjKryteriumDodatkowe();
            this.WypelnijNaglowekRaportu();
            this.PoprawWierszOgolemPunktowe();

            // Handlers are attached for each call and removed afterwards, so reusing the same
            // report objects across calls does not stack them. Removing them with a new delegate
            // works because delegate equality compares target and method.
            Raport.PrintSection += new ReportEventHandler(Raport_PrintSection);
            Podraport.StartReport += new System.EventHandler(Subreport_StartReport);

            // Each report level gets its own table's DefaultView: keys for the main report,
            // per-key sums for Podraport, and the grand total for PodraportSumaOgolna.
            Raport.DataSource.Recordset = statystyki.KluczePodst.DefaultView;
            Podraport.DataSource.Recordset = statystyki.StatystykiSuma.DefaultView;
            PodraportSumaOgolna.DataSource.Recordset = statystyki.SumaOgolna.DefaultView;

            // The event handlers and data bindings set above are in place only while this call
            // runs.
            frmWydruk.PokazSlownik(oknoRodzica);

            Raport.PrintSection -= new ReportEventHandler(Raport_PrintSection);
            Podraport.StartReport -= new System.EventHandler(Subreport_StartReport);

            // Clearing the recordsets leaves the report templates with no reference to this
            // dataset after the call.
            Raport.DataSource.Recordset = null;
            Podraport.DataSource.Recordset = null;
            PodraportSumaOgolna.DataSource.Recordset = null;
        }
    }
}
