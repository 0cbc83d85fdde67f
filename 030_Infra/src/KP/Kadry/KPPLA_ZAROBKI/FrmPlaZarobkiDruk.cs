/*
 * Builds the print conditions for an earnings card and passes them to the payroll controller. The
 * user picks a year, an accounting or tax year, a pay register group and a stored payroll report.
 * The constructor loads the register choices, the default year and the report list, fills a
 * WarunkiWydruku object with defaults, then copies the current selections into it. Event handlers
 * keep parts of that object in step as controls change. blokadaZmianyRaportu stops
 * bdsRaporty_CurrentChanged from touching warunki while the report list is reloaded or
 * repositioned.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra.KP;
using Infra.KP.RaportyPlacowe;
using WarunkiWydruku = Infra.KP.RaportyPlacowe.WarunkiWydruku;
using Infra.Typy;
using Infra.GarmeTor;
using Infra.KP.RaportyOZatrudnionych;
using Infra.KP.Dziedzinowa;
using Infra.Standardy;
using Infra.KP.Kadry.KPPLA;

namespace Infra.KP.Kadry.KPPLA_ZAROBKI
{
    public partial class FrmPlaZarobkiDruk : Form
    {
        private Uprawnienia upr;
        private CntrlKPPla cntrKPPla;

        private bool wczytywanieZakladu = false;
        /// <summary>
        /// While true, bdsRaporty_CurrentChanged does not copy the current report into warunki.
        /// </summary>
        private bool blokadaZmianyRaportu = false;

        private CntrlRaportyPlacowe cntrlRaporty;
        private WarunkiWydruku warunki;

        #region Właściwości
        /// <summary>
        /// Returns 'O' when the accounting-year radio button is checked, otherwise 'P'.
        /// </summary>
        public char jakiOkres
        {
            get
            {
                if (rbObrachunkowy.Checked)
                {
                    return 'O';

                }
                return 'P';
            }
        }

        public int Rok
        {
            get
            {
                return this.rok1.Wartosc;
            }
        }

        /// <summary>
        /// Null when the combo has no selection or the binding source has no current item.
        /// Otherwise it is the typed row behind the current DataRowView.
        /// </summary>
        private DSRaportyWykaz.KPRaportyTytulyRow WybranyRaport
        {
            get
            {
                DSRaportyWykaz.KPRaportyTytulyRow wybranyRaport = null;
                if (this.cmbNrRaportu.SelectedIndex >= 0
                    && this.bdsRaporty.Current != null)
                {
                    wybranyRaport = (DSRaportyWykaz.KPRaportyTytulyRow)((DataRowView)this.bdsRaporty.Current).Row;
                }
                return wybranyRaport;
            }
        }
        #endregion

        public FrmPlaZarobkiDruk(Uprawnienia up, CntrlKPPla cn)
        {
            upr = up;
            cntrKPPla = cn;
            InitializeComponent();
            cntrlRaporty = new CntrlRaportyPlacowe(upr);

            // Only the first character of each Kod ('W', 'P', 'C') is later stored in
            // warunki.RejestrLp.
            bdsRejestrLP.DataSource = new ObjectBindingList<KodOpis>(new KodOpis[]
            {
                new KodOpis("W", "Wszystkie"),
                new KodOpis("P", "Umowy o pracę"),
                new KodOpis("C", "Umowy cywilnoprawne")                
            });
            bdsRejestrLP.Position = 0;

            // The default is one year before the earlier of the current year and the year in which
            // the firm's period ends.
            rok1.Wartosc = Math.Min(DateTime.Now.Year, CntrlXOkresy.okresFirmy.dataDo.Year) - 1;

            // Runs before warunki exists. The lock set inside OdswiezDostepneRaporty keeps
            // CurrentChanged from writing into a null warunki.
            OdswiezDostepneRaporty();

            warunki = new WarunkiWydruku()
            {
                Wariant = 1,
                GrupaUmow = 'W',
                SumowanieWg = 'O',
                CzyWalutaBialansowa = true,
                RodzajStanowisk = 'W',
                RodzajEtatu = 'W',
                TerminUmowy = 'W',
                Niepelnosprawnosc = 'W',
                KryteriumUporzadkowaniaOsob = '1',
                PoziomSumowaniaOsoby = 'Z',
                PoziomSumowaniaSkladniki = 'S',
                PoziomSumowaniaOkres = 'M',
                UkladWydruku = 'A'
            };
            // These calls overwrite some defaults above with what the controls hold, e.g.
            // SumowanieWg from the radio buttons.
            UstawRaportWWarunkach();
            UstawRokWWarunkach();
            UstawRejestLpWWarunkach();

            infraFormExtender.ExtendForm();
        }

        /// <summary>
        /// Remembers the selected report number and reloads the dataset. It then reselects that
        /// number, or the first row if none was selected, and clears the combo's error marks.
        /// </summary>
        private void OdswiezDostepneRaporty()
        {
            blokadaZmianyRaportu = true;

            DSRaportyWykaz.KPRaportyTytulyRow rap = WybranyRaport;
            short? nrRaportu = null;
            if (rap != null)
            {
                nrRaportu = (short)rap.NrRaportu;
            }

            dsRaportyWykaz.Clear();
            cntrlRaporty.DajDaneWykaz(dsRaportyWykaz);

            if (nrRaportu != null)
            {
                WybierzRaport(nrRaportu.Value);
            }
            else
            {
                bdsRaporty.Position = 0;
            }

            cmbNrRaportu._ClearErrors();
            blokadaZmianyRaportu = false;
        }

        /// <summary>
        /// Falls back to the first row when the number is no longer in the reloaded list.
        /// </summary>
        private void WybierzRaport(short nrRaportu)
        {
            int pos = bdsRaporty.Find(dsRaportyWykaz.KPRaportyTytuly.NrRaportuColumn.ColumnName, nrRaportu);
            if (pos >= 0)
            {
                bdsRaporty.Position = pos;
            }
            else
            {
                bdsRaporty.Position = 0;
            }            
        }

        private void UstawRaportWWarunkach()
        {
            DSRaportyWykaz.KPRaportyTytulyRow rap = WybranyRaport;
            if (rap == null)
            {
                // With no report selected, report number 1 is used.
                warunki.NrRaportu = 1;
            }
            else
            {
                warunki.NrRaportu = rap.NrRaportu;
            }
        }

        private void UstawRokWWarunkach()
        {
            warunki.OkresZestawieniaOd = new DateTime(Rok, 1, 1);
            // Covers the whole calendar year: 1 January plus one year minus one day gives 31
            // December of the same year.
            warunki.OkresZestawieniaDo = new DateTime(Rok, 1, 1).AddYears(1).AddDays(-1);

            if (rbObrachunkowy.Checked)
            {
                // 'O' sums by accounting year and 'D' by tax year, matching the radio buttons.
                warunki.SumowanieWg = 'O';
            }
            else
            {
                warunki.SumowanieWg = 'D';
            }
        }

        private void UstawRejestLpWWarunkach()
        {
            // Relies on bdsRejestrLP having a current item, which the constructor ensures by
            // setting Position to 0.
            warunki.RejestrLp = ((KodOpis)bdsRejestrLP.Current).Kod[0];
        }

        #region Zdarzenia

        private void FrmPlaZarobkiDruk_Load(object sender, EventArgs e)
        {
            // Without the print permission only the print button is hidden. The form still opens
            // and can be cancelled.
            if (!upr.CzyUprawniony("KP", "PLA", "ZAROBKI", "DRUK"))
            {
                btnDrukuj.Visible = false;
            }
        }

        private void rok1_Validated(object sender, EventArgs e)
        {
            UstawRokWWarunkach();
        }

        private void bdsRaporty_CurrentChanged(object sender, EventArgs e)
        {
            if (blokadaZmianyRaportu == false)
            {
                UstawRaportWWarunkach();
            }          
        }

        private void cmbNrRaportu_BtnSzukajClick(object sender, EventArgs e)
        {
            try
            {
                FrmRaportyPlacoweWykaz f = new FrmRaportyPlacoweWykaz(upr, cntrlRaporty);
                f.PrzyciskDrukujWidoczny = false;
                f.PrzyciskPobierzWidoczny = true;
                f.PrzyciskiPozostaleWidoczne = true;
                f.PobierzTezWarunki = false;

                DSRaportyWykaz.KPRaportyTytulyRow rap = WybranyRaport;
                if (rap != null)
                {
                    f.WybranyObiekt = KPRaportyTytuly.DajObiekt(rap.SyRaportu, rap.NrRaportu);
                }
            
                // The dialog gets the current report as its starting selection.
                var rez = f.ShowDialog(this);

                // The list is reloaded whatever the dialog result, so the combo shows the reports
                // as stored after the dialog closes.
                OdswiezDostepneRaporty();

                if (rez == DialogResult.OK)
                {
                    // Repositioning is done under the lock. The report is then copied into warunki
                    // explicitly, once.
                    blokadaZmianyRaportu = true;
                    WybierzRaport((short)f.WybranyObiekt.nrRaportu.Value);
                    blokadaZmianyRaportu = true;
                    UstawRaportWWarunkach();
                    blokadaZmianyRaportu = false;
                }                            

                f.Dispose();
            }
            catch (Exception ex)
            {
                OknaDialogowe.ErrorSzablon("Wystąpił błąd w funkcji wyboru raportu", "Wybór raportu", ex);
            }
        }

        private void btnDrukuj_Click(object sender, EventArgs e)
        {
            // Refresh repaints the status label before the print call.
            label3.Text = "Trwa pobieranie danych";
            this.Refresh();

            // Copies every selection again so warunki matches the controls even if one of their
            // change events did not fire.
            UstawRejestLpWWarunkach();
            UstawRokWWarunkach();
            UstawRaportWWarunkach();

            // kartoteka zarobkowa - wymuszamy konkretne warunki
            warunki.PoziomSumowaniaOsoby = 'I';
            warunki.KryteriumUporzadkowaniaOsob = '4';
            
            // Set before the print call. On a modal form this closes it with OK once the handler
            // returns.
            DialogResult = DialogResult.OK;
            cntrKPPla.KPPLA_WYPLATY_AkcjeZbiorowe_DRUK_Wykonaj(warunki, this);
        }

        private void rbObrachunkowy_CheckedChanged(object sender, EventArgs e)
        {
            UstawRokWWarunkach();
        }        

        #endregion
    }
}
