/*
 * Lets the user record time off taken against unsettled overtime for one contract. The grid's
 * dataset is filled by ICntrlHarmonogramy with overtime records for the previous and the current
 * year, and summary indicators are computed from the same table. Changing the current row, the
 * date or the multiplier recalculates which multipliers are allowed and the maximum hours that can
 * be taken. A counter suppresses row-change handling while data is loading. The button validates
 * the form, posts the time off through the logic object, reports any remainder and reloads.
 */
#region

using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using Infra.KP.Kadry.KPEKP.Logika;
using Infra.KP.Kadry.KPEKP.Model;
using Infra.Formy;
using Infra.Obliczenia;
using Infra.Standardy;
using Infra.Typy;
using Infra.GarmeTor.Wspolne;
using Infra.GarmeTor.XKP.StrukturyDanychKP;

#endregion

namespace Infra.KP.Kadry.KPEKP_RENREDOR.Widok {
    public partial class FrmOdbiorWolnego : Form {
        private const string GrpWskaznikiStanNaFormat = "Wskaźniki - stan na dzień: {0}";
        private const string GrpOdbiorWolnegoFormat = "Odbiór wolnego za dzień: {0}";
        /// <summary>
        /// Row-change handling runs only when this is 0. It starts at 1 so that events raised
        /// during construction and the first reload are ignored; Load brings it to 0. OdswiezDane
        /// raises and lowers it around a reload, so a reload inside Load still leaves it at 1.
        /// </summary>
        private int zatrzymajOdswiezanieWiersza = 1;

        private readonly ICntrlHarmonogramy logika;

        private readonly UmowaIdentyfikator umowaId;
        private readonly RokMiesiac rokMiesiac;

        #region Konstruktor

        /// <summary>
        /// Nie używać konstruktora bez parametrów - poniżej podaje się wymagane parametry.
        /// </summary>
        /// <param name="rokMiesiac">Wybrany rok i miesiąc.</param>
        public FrmOdbiorWolnego(UmowaIdentyfikator umowaId, RokMiesiac rokMiesiac) {
            this.InitializeComponent();
            this.infraFormExtender1.ExtendForm();

            this.logika = Testy.IoC.DajObiekt<ICntrlHarmonogramy>();

            this.umowaId = umowaId;
            this.rokMiesiac = rokMiesiac;

            // The items are boxed decimals to match the unboxing cast in WybranyPrzelicznik; that
            // cast needs an item to be selected.
            this.cmbPrzelicznik.Items.AddRange(new object[] { 1M, 1.5M });
            
            // For the chosen month, the earliest allowed date is the first day of the month
            // before, and the latest is the later of the month's end and the end of the company
            // period.
            var minDataWolnego = rokMiesiac.DodajMiesiace(-1).PoczatekMiesiaca;
            var maxDataWolnego = Math2.Max(rokMiesiac.KoniecMiesiaca, GarmeTor.CntrlXOkresy.okresFirmy.dataDo);
            this.ideDataWolnego.Calendar.MinDate = minDataWolnego;
            this.ideDataWolnego.Calendar.MaxDate = maxDataWolnego;
            // Setting the date raises ValueChanged, which runs UstalMaxCzasWolnego; no row is
            // current yet, so the maximum becomes zero.
            this.ideDataWolnego.Value = rokMiesiac.PoczatekMiesiaca;
        }    

        #endregion

        #region Właściwości
        /// <summary>
        /// Currentny wiersz bds
        /// </summary>
        private DSHarmonogramy.KPCzPEwidOdbiorWolnegoRow WybranyWierszCzEwid {
            get {
                DSHarmonogramy.KPCzPEwidOdbiorWolnegoRow wierszCzEwid = null;
                // Returns null when the binding source has no current item, for example when the
                // table is empty.
                if (bds.Current != null)
                    wierszCzEwid = (DSHarmonogramy.KPCzPEwidOdbiorWolnegoRow) ((DataRowView) bds.Current).Row;
                return wierszCzEwid;
            }
        }

        private Decimal WybranyPrzelicznik {
            get {
                return (Decimal) cmbPrzelicznik.SelectedItem;
            }
            set {
                cmbPrzelicznik.SelectedItem = value;
            }
        }

        private Boolean OdbiorDecyzjaPracownika {
            get {
                return rbOdbiorWnPrac.Checked;
            }
        }

        #endregion

        #region Metody
		private void OdswiezDane() {
            // Clear and refill move the binding source, so the counter keeps bds_CurrentChanged
            // from recalculating on each intermediate position.
            zatrzymajOdswiezanieWiersza++;
            
            // The position is saved and set again after refilling so that the same index stays
            // selected.
            Int32 numBds = bds.Position;
            ds.KPCzPEwidOdbiorWolnego.Clear();

            logika.DajDaneCzPEwidDoOdbioruWolnego(ds.KPCzPEwidOdbiorWolnego, umowaId, rokMiesiac.Rok - 1);
            logika.DajDaneCzPEwidDoOdbioruWolnego(ds.KPCzPEwidOdbiorWolnego, umowaId, rokMiesiac.Rok);

            bds.Position = numBds;
            zatrzymajOdswiezanieWiersza--;
            // Called by hand because changes made while suppressed were skipped. During Load the
            // counter is still 1 here, so this call does nothing.
            bds_CurrentChanged(bds, EventArgs.Empty);

            // The indicators come from the whole refilled table, covering both years, not only the
            // selected row.
            WskaznikiOdbioruWolnego wskaznikiWolnego = logika.DajWskaznikiDoOdbioruWolnego(ds.KPCzPEwidOdbiorWolnego);
            this.wymGodzNadlZaWolne._Wartosc = wskaznikiWolnego.GodzNadlNierozliczone.InfraSqlHM;
            this.wymGodzNadlZaWolnePrzel15._Wartosc = wskaznikiWolnego.GodzNadlNierozliczonePrzel15.InfraSqlHM;
            this.wymGodzDoOdebrania._Wartosc = wskaznikiWolnego.GodzWolneDoOdebrania.InfraSqlHM;
            this.grpWskaznikiStanNaDzien.Text = String.Format(GrpWskaznikiStanNaFormat, DateTime.Now.ToShortDateString());
        }

        /// <summary>
        /// When the request comes from the employee, the multiplier is locked at 1. Under an
        /// employer decision, a row with multiplier 1.5 locks it at 1.5. Any other row leaves the
        /// combo editable, so a row with multiplier 1 allows 1 or 1.5. With no row the combo is
        /// read-only.
        /// </summary>
        private void UstalDostepnePrzeliczniki() {
            this.cmbPrzelicznik._ClearErrors();

            if (OdbiorDecyzjaPracownika) {
                WybranyPrzelicznik = 1;
                this.cmbPrzelicznik.ReadOnly = true;
                return;
            }

            DSHarmonogramy.KPCzPEwidOdbiorWolnegoRow wierszCzEwid = WybranyWierszCzEwid;

            if (wierszCzEwid == null || wierszCzEwid.PrzelicznikCzasuWolnego != 1.5M) {
                this.cmbPrzelicznik.ReadOnly = wierszCzEwid == null;
                return;
            }

            WybranyPrzelicznik = 1.5M;
            this.cmbPrzelicznik.ReadOnly = true;
        }

        private void WlaczWylaczKontrolki() {
            this.grpOdbiorWolnego.Enabled = WybranyWierszCzEwid != null;
        }

        /// <summary>
        /// Ustala maksymalny czas do odbioru. W zależności od wybranej daty odbioru lub przelicznika, 
        /// dostępny czas wolnego może ulec zwiększeniu lub zmnieszeniu.
        /// Należy pamiętać, iż przelicznik wolnego nie może być mniejszy od przelicznika zadeklarowanego
        /// w wierszu wybranym z ewidencji czasu pracy (dlatego umieszczono odpowiednią walidację)
        /// </summary>
        private void UstalMaxCzasWolnego() {
            // The result stays zero when there is no date, no row, or when no working-time
            // calendar is found for the day.
            WymiarCzasuHMS wymMaxDoOdebrania = WymiarCzasuHMS.Zero;
            DSHarmonogramy.KPCzPEwidOdbiorWolnegoRow wierszCzEwid = WybranyWierszCzEwid;
            if (!ideDataWolnego.ValueIsDbNull && wierszCzEwid != null) {
                DateTime dzien = ideDataWolnego.Value;
                ICntrlAbsencje cntrlAbsencje = Testy.IoC.DajObiekt<ICntrlAbsencje>();
                // Working hours are read under the contract that is valid on the chosen day, which
                // may differ from umowaId.
                UmowaIdentyfikator umowaIdDzien = Testy.IoC.DajObiekt<KPZATR.Logika.ICntrlZatrudnienie>().DajUmoweWaznaNaDzien(umowaId, dzien);
                DniGodzRobocze godzDoOdebraniaWybrany;
                if (cntrlAbsencje.KPKalCzasRob(dzien, dzien, umowaIdDzien, out godzDoOdebraniaWybrany)) {
                    // Example: CzasPracy 4h, multiplier 1.5 and GodzWybrane 2h give 4h left. If
                    // the day has 8 working hours, the minimum gives a maximum of 4h.
                    WymiarCzasuHMS wymMaxDoOdebraniaZWiersza = WymiarCzasuHMS.FromInfraSqlHM(wierszCzEwid.CzasPracy) * WybranyPrzelicznik - WymiarCzasuHMS.FromInfraSqlHM(wierszCzEwid.GodzWybrane);
                    wymMaxDoOdebrania = MathX.Min(godzDoOdebraniaWybrany.GodzinyRobocze, wymMaxDoOdebraniaZWiersza);
                }
            }
            // The maximum is also written as the value, so the field is pre-filled with the most
            // that can be taken.
            wymCzasWolnego._MaxWymiarCzasu = wymMaxDoOdebrania.InfraSqlHM;
            wymCzasWolnego._Wartosc = wymMaxDoOdebrania.InfraSqlHM;
        }

        private void WybierzWierszDlaWnioskuPracownika() {
            if (OdbiorDecyzjaPracownika) {
                // In employee-request mode the grid is sorted by date and the earliest row with
                // multiplier 1 is selected through its key columns. The grid is then disabled so
                // no other row can be picked. If no such row exists, the current row is kept.
                this.dgCzEwid.Sort(SortFlags.Ascending, this.dgCzEwid.Cols[ds.KPCzPEwidOdbiorWolnego.DataDDColumn.ColumnName].Index);
                DSHarmonogramy.KPCzPEwidOdbiorWolnegoRow firstOrDefault = ds.KPCzPEwidOdbiorWolnego.Cast<DSHarmonogramy.KPCzPEwidOdbiorWolnegoRow>().OrderBy(wiersz => wiersz.DataDD).Where(wiersz => wiersz.PrzelicznikCzasuWolnego == 1).FirstOrDefault();
                if (firstOrDefault != null) {
                    this.dgCzEwid._UstawNaWierszu(
                        ds.KPCzPEwidOdbiorWolnego.NrEwidColumn.ColumnName, firstOrDefault.NrEwid.ToString(),
                        ds.KPCzPEwidOdbiorWolnego.NrUmowyColumn.ColumnName, firstOrDefault.NrUmowy,
                        ds.KPCzPEwidOdbiorWolnego.TypUmowyColumn.ColumnName, firstOrDefault.TypUmowy,
                        ds.KPCzPEwidOdbiorWolnego.LpZapisuColumn.ColumnName, firstOrDefault.LpZapisu.ToString());
                }
                this.dgCzEwid.Enabled = false;
                return;
            }
            this.dgCzEwid.Enabled = true;
        }

        private void UstawTytulOdbioruWolnego() {
            DSHarmonogramy.KPCzPEwidOdbiorWolnegoRow wierszCzEwid = WybranyWierszCzEwid;
            String data;
            if (wierszCzEwid != null)
                data = wierszCzEwid.DataDD.ToShortDateString();
            else
		        data = "(brak)";
            // Shows "(brak)" in the caption when no row is current.
            this.grpOdbiorWolnego.Text = String.Format(GrpOdbiorWolnegoFormat, data);
		}
        #endregion

        #region Obsługa zdarzeń

        private void FrmOdbiorWolnego_Load(Object sender, EventArgs e) {
            OdswiezDane();
			// Setting Checked raises CheckedChanged, which selects the row and the multiplier
			// while the counter is still 1. The decrement that follows lets the explicit call
			// perform the first full recalculation.
			this.rbOdbiorWnPrac.Checked = true;
            zatrzymajOdswiezanieWiersza--;
            bds_CurrentChanged(bds, EventArgs.Empty);
        }

        private void rbOdbiorWnPrac_CheckedChanged(object sender, EventArgs e) {
            WybierzWierszDlaWnioskuPracownika();
			UstalDostepnePrzeliczniki();
        }

        private void bds_CurrentChanged(object sender, EventArgs e) {
            if (zatrzymajOdswiezanieWiersza == 0) {
                UstawTytulOdbioruWolnego();
				UstalDostepnePrzeliczniki();
				UstalMaxCzasWolnego();
				WlaczWylaczKontrolki();
			}
        }

        private void ideDataWolnego_ValueChanged(object sender, EventArgs e) {
            UstalMaxCzasWolnego();
        }

        private void cmbPrzelicznik_SelectedIndexChanged(object sender, EventArgs e) {
            UstalMaxCzasWolnego();
        }

        /// <summary>
        /// Rejects a multiplier lower than the row's own, for example 1 on a row recorded at 1.5.
        /// </summary>
        private void cmbPrzelicznik__CustomValidation(object sender, CustomValidationEventArgs e) {
            DSHarmonogramy.KPCzPEwidOdbiorWolnegoRow wierszCzEwid = WybranyWierszCzEwid;
            if (wierszCzEwid != null && WybranyPrzelicznik < wierszCzEwid.PrzelicznikCzasuWolnego) {
                e.CriticalError = true;
                e.ErrorMessage = "Przelicznik nie może być mniejszy niż przelicznik z ewidencji czasu pracy";
            }
        }

        /// <summary>
        /// The date must have a working-time calendar under the contract valid that day, and that
        /// day must have more than zero working hours.
        /// </summary>
        private void ideDataWolnego__CustomValidation(object sender, CustomValidationEventArgs e) {
            if (!ideDataWolnego.ValueIsDbNull) {
                KPZATR.Logika.ICntrlZatrudnienie cntrlZatr = Testy.IoC.DajObiekt<KPZATR.Logika.ICntrlZatrudnienie>();
                DateTime data = ideDataWolnego.Value;
                UmowaIdentyfikator umowaIdDataWolnego = cntrlZatr.DajUmoweWaznaNaDzien(umowaId, data);
                DniGodzRobocze wymOdbioruDataWolnego;
                if (!Testy.IoC.DajObiekt<ICntrlAbsencje>().KPKalCzasRob(data, data, umowaIdDataWolnego, out wymOdbioruDataWolnego)) {
                    e.CriticalError = true;
                    e.ErrorMessage = "Brak danych o czasie pracy w wybranym dniu";
                    return;
                }
                if (wymOdbioruDataWolnego.GodzinyRobocze == WymiarCzasuHMS.Zero) {
                    e.CriticalError = true;
                    e.ErrorMessage = "W podanym dniu ilość godzin roboczych wynosi 0";
                }
            }
        }

        private void btnOdbierz_Click(object sender, EventArgs e) {
            if (InfraFormExtender.Validate(this)) {
                try {
					// The row is read again through the logic object by LpZapisu, rather than
					// taken from the grid's dataset row.
					var wierszCzEwid = logika.DajWierszKPCzPEwid(umowaId, WybranyWierszCzEwid.LpZapisu);
					var wymWolnegoDoOdebrania = WymiarCzasuHMS.FromInfraSqlHM(wymCzasWolnego._WartoscNotNull);
                    // The last argument is true for an employer decision. The return value is the
                    // part of the requested time that was not taken.
                    var wymPozostalyDoOdebrania = logika.KPCZPOdbiorWolnego(wymWolnegoDoOdebrania, ideDataWolnego.Value, 
						wierszCzEwid, WybranyPrzelicznik, !OdbiorDecyzjaPracownika);
					if (wymPozostalyDoOdebrania > WymiarCzasuHMS.Zero) {
						MessageBox.Show("Posotało " + wymPozostalyDoOdebrania + " godzin do odbioru. Wskaż nową datę odbioru.", 
										"Odbiór wolnego", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					} else {
						MessageBox.Show("Pomyślnie odebrano wolne w ilości godzin podanych przez użytkownika.", 
										"Odbiór wolnego", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					}
					
                    // The reload raises CurrentChanged, which overwrites the time field with the
                    // new maximum. The remainder must therefore be written after it, and the
                    // employee-mode row must be selected again after refilling.
                    OdswiezDane();
					WybierzWierszDlaWnioskuPracownika();
					if (wymPozostalyDoOdebrania > WymiarCzasuHMS.Zero)
						wymCzasWolnego._Wartosc = wymPozostalyDoOdebrania.InfraSqlHM;
                } catch (SystemException ex) {
                    OknaDialogowe.ErrorSzablon("Wystąpił błąd podczas próby odebrania wolnego: " + ex.Message, "Odbiór wolnego", ex);
                } catch (Exception ex) {
                    OknaDialogowe.ErrorSzablon("Wystąpił błąd podczas próby odebrania wolnego", "Odbiór wolnego", ex);
                }
            }
        }
  
        #endregion       
    }
}
