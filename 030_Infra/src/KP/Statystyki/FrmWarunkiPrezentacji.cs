/*
 * Collects the conditions for an employment statistics presentation in one of three summing
 * periods (daily, monthly or point-based) and hands them, with a print, Excel or chart presenter,
 * to the statistics controller. A caller first invokes one of the PokazKryteria methods. That
 * method fixes okresSumowania and the period's dates, fills the key/value data sets through the
 * controller, and opens the form modally. While the form is open, changes of the current row in
 * the binding sources cascade. A new primary criterion rebuilds the additional list, turns the
 * organisational-model combo on or off and enables or disables the age-range group. Each
 * presentation button validates the form, stores a snapshot of the choices for later restore,
 * builds a DanePrezentacji, and calls the controller method for the current period.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.Windows.Forms;
using System.IO;
using Infra.KP.Statystyki.DataSety;
using Infra.GarmeTor;

namespace Infra.KP.Statystyki {
    public partial class FrmWarunkiPrezentacji : Form {
        /// <summary>
        /// Caption placed in lblStanNaDzienMiesiac for the daily period; the same text is reused as
        /// the print label for that period.
        /// </summary>
        private const string EtykietaStanNaDzienOpis = "Stan na dzień:";
        private const string EtykietaStanNaMiesiacOpis = "Miesiąc naliczenia:";
        private const string EtykietaStanNaPunktyOpis = "Okres naliczenia:";
        /// <summary>
        /// Once the age-range table holds this many rows the Add button is disabled; removing a row
        /// enables it again.
        /// </summary>
        private const int MaxLiczbaPrzedzialow = 10;
        /// <summary>
        /// Used as the column name added to the XSOUser table and as both caption and data field of
        /// the extra combo column in point mode, so the two stay linked.
        /// </summary>
        private const string KolumnaUwagiSOPunktowe = "Uwagi";

        private Infra.Bezpieczenstwo.Uprawnienia upr;
        private CntrlKPStatystyki cntrl;
        private string sySlow;
        /// <summary>
        /// Snapshot written before each print, export or chart and read by the restore button;
        /// while it is null, restoring does nothing.
        /// </summary>
        private KlasyUlotne.WarunkiPrezentacji poprzednieParametry;

        /// <summary>
        /// These period fields keep their MinValue sentinels until the matching PokazKryteria
        /// method sets them; only the fields for the current okresSumowania carry real values.
        /// </summary>
        private DateTime naliczenieDzienneData = DateTime.MinValue;
        private int lpNaliczeniaMiesieczne = Int32.MinValue;
        private int rokNaliczeniaMiesieczne = Int32.MinValue;
        private int miesiacNaliczeniaMiesieczne = Int32.MinValue;
        private KlasyUlotne.OkresSumowaniaEnum okresSumowania;
        /// <summary>
        /// Sorted ascending in PokazKryteriaPunktowe, so element 0 is the start of the period and
        /// the last element is its end wherever the code formats the range.
        /// </summary>
        private DateTime[] datyNaliczenia;


        public FrmWarunkiPrezentacji( Infra.Bezpieczenstwo.Uprawnienia upr, CntrlKPStatystyki cntrl, string sySlow ) {
            InitializeComponent();
            // Called after InitializeComponent, so the extender it works on already exists.
            ifeExtend.ExtendForm();
            this.upr = upr;
            this.cntrl = cntrl;
            this.sySlow = sySlow;
        }

        /// <summary>
        /// Rebuilds the additional-criterion list for the current period. It takes the primary
        /// criterion's display name (Klucz), not its code, and removes the row with that name, so
        /// the same criterion cannot be picked twice. It then reselects the previous choice by its
        /// display text. If that choice no longer exists, for example because it is now the primary
        /// one, it falls back to the row whose value is empty.
        /// </summary>
        private void OdswierzKryteriaDodatkowe( string kryteriumPodstawoweKlucz) {
            //
            // Pobranie kryteriów dodatkowych
            //
            string aktualneKryteriumDodatkoweKod = cmdKryteriumDodatkowe.Text;
            switch (okresSumowania)
            {
                case KlasyUlotne.OkresSumowaniaEnum.Dzienne: cntrl.DajKryteriaDodatkoweDzienne(this.dsKluczWartoscKryteriumDodatkowe); break;
                case KlasyUlotne.OkresSumowaniaEnum.Miesieczne: cntrl.DajKryteriaDodatkoweMiesieczne(this.dsKluczWartoscKryteriumDodatkowe); break;
                case KlasyUlotne.OkresSumowaniaEnum.Punktowe: cntrl.DajKryteriaDodatkowePunktowe(this.dsKluczWartoscKryteriumDodatkowe); break;
            }

            //
            // Usunięcie kryterium podstawowego z opcji kryterium dodatkowego
            //
            DSKluczWartosc.KluczWartoscRow rowKryteriumPodstawowe = dsKluczWartoscKryteriumDodatkowe.KluczWartosc.FindByKlucz( kryteriumPodstawoweKlucz );
            // Null when the primary criterion has no counterpart in the additional list, and then
            // nothing is removed.
            if (rowKryteriumPodstawowe != null) {
                dsKluczWartoscKryteriumDodatkowe.KluczWartosc.RemoveKluczWartoscRow(rowKryteriumPodstawowe);
            }


            //
            // Odświerzenie listy kryteriów dodatkowych
            //
            if (dsKluczWartoscKryteriumDodatkowe.KluczWartosc.FindByKlucz( aktualneKryteriumDodatkoweKod ) != null) {
                // Position is an index into the binding source's view, so the row found by key is
                // converted to its index with Find.
                int aktualneKryteriumDodatkoweIndex = bdsKryteriumDodatkowe.Find( "Klucz", aktualneKryteriumDodatkoweKod );
                bdsKryteriumDodatkowe.Position = aktualneKryteriumDodatkoweIndex;
            } else {
                int pustaWartoscIndex = bdsKryteriumDodatkowe.Find( "Wartosc", "" );
                bdsKryteriumDodatkowe.Position = pustaWartoscIndex;
            }
        }

        /// <summary>
        /// The age-range group is enabled when the controller says either the primary or the
        /// additional criterion needs ranges. The additional criterion is asked only when the
        /// primary one does not; for example, primary no and additional yes still enables the
        /// group. With no current row in either list, the group is disabled.
        /// </summary>
        private void WlaczWylaczPobieraniePrzedzialow() {
            bool wczytacPrzedzialLat = false;
            if (bdsKryteriumPodstawowe.Current != null) {
                DSKluczWartosc.KluczWartoscRow rowWybraneKryteriumPodstawowe = (DSKluczWartosc.KluczWartoscRow)((DataRowView)bdsKryteriumPodstawowe.Current).Row;
                wczytacPrzedzialLat = cntrl.CzyWczytacPrzedzialyLat(rowWybraneKryteriumPodstawowe.Wartosc);
            }

            if ( ! wczytacPrzedzialLat && bdsKryteriumDodatkowe.Current != null ) {
                DSKluczWartosc.KluczWartoscRow rowWybraneKryteriumDodatkowe = (DSKluczWartosc.KluczWartoscRow)((DataRowView)bdsKryteriumDodatkowe.Current).Row;
                wczytacPrzedzialLat = cntrl.CzyWczytacPrzedzialyLat( rowWybraneKryteriumDodatkowe.Wartosc );
            }

            if (wczytacPrzedzialLat) {
                grpPrzedzialyWieku.Enabled = true;
            }
            else
            {
                grpPrzedzialyWieku.Enabled = false;
            }
        }

        /// <summary>
        /// Turns the organisational-model combo on only for criteria the controller marks as using
        /// a model. Models are loaded only while the table is still empty, so later criterion
        /// changes reuse the same list and selection. When the combo is switched off, it stops
        /// being required and its error marks are cleared.
        /// </summary>
        private void WlaczWylaczPobieranieModeluSO(string kryteriumKod ) {
            if (cntrl.CzyKryteriumObslugujeModelSO( kryteriumKod )) {
                if (dsXSOUserMod.XSOUser.Count == 0) {
                    // In point mode the model list depends on the period's dates, and each row
                    // also gets a remark column.
                    if (okresSumowania == KlasyUlotne.OkresSumowaniaEnum.Punktowe) {
                        cntrl.DajModeleSO(dsXSOUserMod, datyNaliczenia);
                        DodajKolumneUwagiXSOUser();
                    } else {
                        cntrl.DajModeleSO(dsXSOUserMod);
                    }

                    // The row with TypModulUser "0" becomes the starting selection and is stored
                    // as the combo's first value; if there is no such row, the current position is
                    // left as it is.
                    int defaultModelIndex = bdsXSOUser.Find( "TypModulUser", "0" );
                    if (defaultModelIndex >= 0) {
                        bdsXSOUser.Position = defaultModelIndex;
                        cmbModelStrukturyOrg._PierwszaWartosc = defaultModelIndex;
                    }
                }
                cmbModelStrukturyOrg.Enabled = true;
                cmbModelStrukturyOrg._Wymagane = true;
                // Runs the combo's own check straight away, so that becoming required is reflected
                // without waiting for the next validation.
                cmbModelStrukturyOrg._IsOk();
            } else {
                cmbModelStrukturyOrg.Enabled = false;
                cmbModelStrukturyOrg._Wymagane = false;
                cmbModelStrukturyOrg._ClearErrors();
            }

        }

        /// <summary>
        /// Adds the remark column once, as a string column. ResetBindings(true) signals a schema
        /// change, so the bound combo picks up the new column. The method then fills the remark for
        /// rows that are neither from the firm's current period nor present in it. Rows that do not
        /// meet that condition keep whatever their remark column already holds.
        /// </summary>
        private void DodajKolumneUwagiXSOUser() {
            if ( ! dsXSOUserMod.XSOUser.Columns.Contains( KolumnaUwagiSOPunktowe ) ) {
                dsXSOUserMod.XSOUser.Columns.Add( KolumnaUwagiSOPunktowe ).DataType = typeof( string );
                bdsXSOUser.ResetBindings( true );
            }

            int bieżącyOkres = Infra.GarmeTor.CntrlXOkresy.okresFirmy.okresO;
            foreach (DSXSOUserMod.XSOUserRow row in dsXSOUserMod.XSOUser ) {
                // Short-circuit evaluation means the existence lookup runs only for rows from
                // another period.
                if (row.OkresO != bieżącyOkres 
                    && ! Infra.GarmeTor.XSOUser.CzyIstnieje(bieżącyOkres, row.NrDef, row.SymbolModulu)
                    ) {
                    row[KolumnaUwagiSOPunktowe] = "Nieaktualny w bieżącym okresie obrachunkowym";
                }
            }
        }

        /// <summary>
        /// Saves positions, that is list indexes rather than values, plus a separate copy of the
        /// age ranges, so editing the grid afterwards does not alter the snapshot. The indexes only
        /// point to the same choices while the lists keep their current contents and order.
        /// </summary>
        private void ZapiszParametry(){
            poprzednieParametry = new KlasyUlotne.WarunkiPrezentacji();
            poprzednieParametry.StatusZatrudnionychIndex = bdsStatusZatrudnionych.Position;
            poprzednieParametry.JednostkaSumowaniaIndex = bdsJednostkaSumowania.Position;
            poprzednieParametry.KryteriumPodstawoweIndex = bdsKryteriumPodstawowe.Position;
            poprzednieParametry.ModelSOIndex = bdsXSOUser.Position;
            poprzednieParametry.KryteriumDodatkoweIndex = bdsKryteriumDodatkowe.Position;
            poprzednieParametry.PrzedzialyWieku = (DSPrzedzialWieku)dsPrzedzialWieku.Copy();
            poprzednieParametry.TylkoKody = chkTylkoKody.Checked;
        }

        /// <summary>
        /// Restores in a set order. The primary position is set before the additional one because
        /// changing the primary fires its CurrentChanged handler, which rebuilds the additional
        /// list and moves its position. Setting the saved additional index afterwards keeps it. The
        /// age ranges are replaced by a fresh copy and rebound to the grid, so from then on the
        /// field points to that new data set.
        /// </summary>
        private void PrzyworcParametry() {
            if (poprzednieParametry != null) {
                bdsStatusZatrudnionych.Position = poprzednieParametry.StatusZatrudnionychIndex;
                bdsJednostkaSumowania.Position = poprzednieParametry.JednostkaSumowaniaIndex; 
                bdsKryteriumPodstawowe.Position = poprzednieParametry.KryteriumPodstawoweIndex;
                bdsXSOUser.Position = poprzednieParametry.ModelSOIndex;
                bdsKryteriumDodatkowe.Position = poprzednieParametry.KryteriumDodatkoweIndex;
                dsPrzedzialWieku = (DSPrzedzialWieku)poprzednieParametry.PrzedzialyWieku.Copy();
                bdsPrzedzialWieku.DataSource = dsPrzedzialWieku;
                bdsPrzedzialWieku.ResetBindings( false );
                chkTylkoKody.Checked = poprzednieParametry.TylkoKody;
            }
        }

        /// <summary>
        /// Picks a header template by period and fills {0} from the summing-unit code: "E" gives
        /// "etatach" and "O" gives "osobach". For example, monthly with "E" yields "Średni stan
        /// zatrudnienia pracowników w etatach." For any other code, the template is returned
        /// without being formatted.
        /// </summary>
        private string DajNaglowekWydruku() {
            string naglowek = null;
            if (okresSumowania == KlasyUlotne.OkresSumowaniaEnum.Dzienne) {
                naglowek = "Stan zatrudnienia pracowników w {0}";
            } else if (okresSumowania == KlasyUlotne.OkresSumowaniaEnum.Miesieczne) {
                naglowek = "Średni stan zatrudnienia pracowników w {0}.";
            } else if (okresSumowania == KlasyUlotne.OkresSumowaniaEnum.Punktowe) {
                naglowek = "Średni stan zatrudnienia pracowników w {0}";
            }
            if (JednostkaSumowaniaKod == "E") {
                naglowek = string.Format(naglowek, "etatach");
            } else if(JednostkaSumowaniaKod == "O") {
                naglowek = string.Format(naglowek, "osobach");
            }
            return naglowek;
        }

        /// <summary>
        /// Label for the "as of" line on printouts; it is empty if the period matches none of the
        /// three cases.
        /// </summary>
        private string DajOpisStanNaWydruku() {
            string opisStanu = "";
            if (okresSumowania == KlasyUlotne.OkresSumowaniaEnum.Dzienne) {
                opisStanu = EtykietaStanNaDzienOpis;
            } else if (okresSumowania == KlasyUlotne.OkresSumowaniaEnum.Miesieczne) {
                opisStanu = "Stan na M-c/Rok:";
            } else if (okresSumowania == KlasyUlotne.OkresSumowaniaEnum.Punktowe) {
                opisStanu = "Stan za okres:";
            }
            return opisStanu;
        }

        /// <summary>
        /// Value for the "as of" line. Daily uses the short date, and monthly gives month/year
        /// without padding, so month 3 appears as "3/" followed by the year. Point mode uses the
        /// first and last of the sorted dates.
        /// </summary>
        private string DajWartoscStanNaWydruku() {
            string wynik = "";
            if (okresSumowania == KlasyUlotne.OkresSumowaniaEnum.Dzienne) {
                wynik = naliczenieDzienneData.ToShortDateString();
            } else if (okresSumowania == KlasyUlotne.OkresSumowaniaEnum.Miesieczne) {
                wynik = String.Format("{0}/{1}", miesiacNaliczeniaMiesieczne, rokNaliczeniaMiesieczne);
            } else if (okresSumowania == KlasyUlotne.OkresSumowaniaEnum.Punktowe) {
                wynik = String.Format("{0} do {1}",
                    datyNaliczenia[0].ToShortDateString(),
                    datyNaliczenia[datyNaliczenia.Length - 1].ToShortDateString());
            }
            return wynik;
        }

        /// <summary>
        /// Daily figures have no averaging method; monthly uses the arithmetic mean and point mode
        /// the chronological mean.
        /// </summary>
        private string DajMetodeSumowaniaWydruku() {
            string wynik = "";
            if (okresSumowania == KlasyUlotne.OkresSumowaniaEnum.Dzienne) {
                wynik = "";
            } else if (okresSumowania == KlasyUlotne.OkresSumowaniaEnum.Miesieczne) {
                wynik = "metoda średniej arytmetycznej";
            } else if (okresSumowania == KlasyUlotne.OkresSumowaniaEnum.Punktowe) {
                wynik = "metoda średniej chronologicznej";
            }
            return wynik;
        }

        /// <summary>
        /// The criterion properties follow one pattern: a "Kod" property returns the row's Wartosc
        /// (the value member), and a "Nazwa" property returns its Klucz (the display member). Each
        /// returns null when its binding source has no current row.
        /// </summary>
        private string KryteriumPodstawoweKod {
            get {
                if (bdsKryteriumPodstawowe.Current != null) {
                    return ((DSKluczWartosc.KluczWartoscRow)((DataRowView)bdsKryteriumPodstawowe.Current).Row).Wartosc;
                }
                return null;
            }
        }

        private string KryteriumPodstawoweNazwa {
            get {
                if (bdsKryteriumPodstawowe.Current != null) {
                    return ((DSKluczWartosc.KluczWartoscRow)((DataRowView)bdsKryteriumPodstawowe.Current).Row).Klucz;
                }
                return null;
            }
        }

        private string KryteriumDodatkoweKod {
            get {
                if (bdsKryteriumDodatkowe.Current != null) {
                    return ((DSKluczWartosc.KluczWartoscRow)((DataRowView)bdsKryteriumDodatkowe.Current).Row).Wartosc;
                }
                return null;
            }
        }

        private string KryteriumDodatkoweNazwa {
            get {
                if (bdsKryteriumDodatkowe.Current != null) {
                    return ((DSKluczWartosc.KluczWartoscRow)((DataRowView)bdsKryteriumDodatkowe.Current).Row).Klucz;
                }
                return null;
            }
        }

        private string StatusZatrudnionych {
            get {
                if (bdsStatusZatrudnionych.Current != null) {
                    return ((DSKluczWartosc.KluczWartoscRow)((DataRowView)bdsStatusZatrudnionych.Current).Row).Wartosc;
                }
                return null;
            }
        }

        private string StatusZatrudnionychOpis {
            get {
                if (bdsStatusZatrudnionych.Current != null) {
                    return ((DSKluczWartosc.KluczWartoscRow)((DataRowView)bdsStatusZatrudnionych.Current).Row).Klucz;
                }
                return null;
            }
        }

        /// <summary>
        /// Returns -1 when no model row is current. The value is passed to the controller even when
        /// the chosen criterion does not use a model.
        /// </summary>
        private int NrDefModelu {
            get {
                if (bdsXSOUser.Current != null) {
                    return ((DSXSOUserMod.XSOUserRow)((DataRowView)bdsXSOUser.Current).Row).NrDef;
                }
                return -1;
            }
        }

        private string JednostkaSumowaniaKod {
            get {
                if (bdsJednostkaSumowania.Current != null) {
                    return ((DSKluczWartosc.KluczWartoscRow)((DataRowView)bdsJednostkaSumowania.Current).Row).Wartosc;
                }
                return null;
            }
        }


        /// <summary>
        /// Rejects a range whose lower bound is above its upper bound. Otherwise it scans the
        /// existing ranges for an overlap of closed intervals, where new [a,b] and existing [c,d]
        /// clash when b &gt;= c and a &lt;= d. For example, an existing 20-30 and a new 30-40 clash
        /// because they share 30, so the new range must begin at 31. The scan stops at the first
        /// clash and shows one message naming it.
        /// </summary>
        private bool CzyPrzedialWiekuPoprawny(int przedzialOd, int przedzialDo ) {
            bool czyPrzedzialPoprawny = true;

            if (przedzialOd <= przedzialDo) {
                foreach (var wiersz in dsPrzedzialWieku.PrzedzialyWieku) {
                    if (przedzialDo >= wiersz.Od && przedzialOd <= wiersz.Do) {
                        czyPrzedzialPoprawny = false;
                        Standardy.OknaDialogowe.AsteriskSzablon(
                            String.Format( "Przedziały wiekowe muszą być rozłączne. Podany przedział przecina się z przedziałem: {0}-{1}.",
                            wiersz.Od,
                            wiersz.Do),
                            "Uwaga",
                            this );
                        break;
                    }
                }
            }
            else {
                czyPrzedzialPoprawny = false;
                Standardy.OknaDialogowe.AsteriskSzablon("Dolna granica przedziału wieku musi być mniejsza lub równa górnej granicy", "Uwaga", this );
            }

            return czyPrzedzialPoprawny;
        }

        /// <summary>
        /// The period is set first because the binding-source handlers that can fire while the
        /// lists are filled read okresSumowania. Selecting the empty value leaves the additional
        /// criterion unset. The title text is appended to the designer caption, so calling this
        /// twice on one instance would repeat the suffix. ShowDialog blocks until the form is
        /// closed.
        /// </summary>
        public void PokazKryteriaDzienne( DateTime dataNaliczneia, IWin32Window oknoRodzica ) {
            okresSumowania = KlasyUlotne.OkresSumowaniaEnum.Dzienne;
            cntrl.DajJednostkiSumowaniaDzienne( this.dsKluczWartoscJednostkaSumowania );
            cntrl.DajStatusOsobDzienne( dSKluczWartoscStatusZatrudn );
            cntrl.DajKryteriaPodstawoweDzienne( dsKluczWartoscKryteriumPodstawowe );
            cntrl.DajKryteriaDodatkoweDzienne( dsKluczWartoscKryteriumDodatkowe );
            this.cmdKryteriumDodatkowe.SelectedValue = "";
            lblStanNaDzienMiesiac.Text = EtykietaStanNaDzienOpis;
            txtDzienMiesiac.Text = dataNaliczneia.ToShortDateString();
            this.Text += "stany dzienne";

            this.naliczenieDzienneData = dataNaliczneia;
            cmbModelStrukturyOrg._ClearErrors();
            ShowDialog( oknoRodzica );
        }

        /// <summary>
        /// The monthly run number is split into year and month by the controller's static helper.
        /// The summing unit is fixed to the first list item and made read-only. The month is shown
        /// by name from the current culture, which expects a month number from 1 to 12.
        /// </summary>
        public void PokazKryteriaMiesieczne( int lpNaliczenia, IWin32Window oknoRodzica ) {
            okresSumowania = KlasyUlotne.OkresSumowaniaEnum.Miesieczne;
            lpNaliczeniaMiesieczne = lpNaliczenia;
            CntrlKPStatystyki.DajRokMiesiacNaliczenia(lpNaliczenia, out rokNaliczeniaMiesieczne, out miesiacNaliczeniaMiesieczne);
            cntrl.DajJednostkiSumowaniaMiesieczne(this.dsKluczWartoscJednostkaSumowania);
            cntrl.DajStatusOsobMiesieczne(dSKluczWartoscStatusZatrudn);
            cntrl.DajKryteriaPodstawoweMiesieczne(dsKluczWartoscKryteriumPodstawowe);
            cntrl.DajKryteriaDodatkoweMiesieczne(dsKluczWartoscKryteriumDodatkowe);
            this.cmdKryteriumDodatkowe.SelectedValue = "";
            this.cmbJednostkaSumowania.SelectedIndex = 0;
            this.cmbJednostkaSumowania.ReadOnly = true;
            lblStanNaDzienMiesiac.Text = EtykietaStanNaMiesiacOpis;
            DateTimeFormatInfo formatowanierDaty = System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat;
            txtDzienMiesiac.Text = String.Format("{0} {1}", formatowanierDaty.GetMonthName( miesiacNaliczeniaMiesieczne), rokNaliczeniaMiesieczne);
            this.Text += "stany miesięczne";

            cmbModelStrukturyOrg._ClearErrors();
            ShowDialog( oknoRodzica );
        }

        /// <summary>
        /// Array.Sort works in place on the caller's array, because the field holds the same
        /// reference, so the caller also sees the dates sorted. The additional criterion is fixed
        /// to the first item and made read-only. The number of intermediate points is the count
        /// minus the two ends; for example, 5 dates show 3. The remark column is added to the model
        /// combo's display each time this method runs.
        /// </summary>
        public void PokazKryteriaPunktowe( DateTime[] datyNaliczenia, IWin32Window oknoRodzica ) {
            okresSumowania = KlasyUlotne.OkresSumowaniaEnum.Punktowe;
            this.datyNaliczenia = datyNaliczenia;
            Array.Sort<DateTime>(this.datyNaliczenia );
            cntrl.DajJednostkiSumowaniaPunktowe(this.dsKluczWartoscJednostkaSumowania);
            cntrl.DajStatusOsobPunktowe(dSKluczWartoscStatusZatrudn);
            cntrl.DajKryteriaPodstawowePunktowe(dsKluczWartoscKryteriumPodstawowe);
            cntrl.DajKryteriaDodatkowePunktowe(dsKluczWartoscKryteriumDodatkowe);
            this.cmdKryteriumDodatkowe.SelectedIndex = 0;
            this.cmdKryteriumDodatkowe.ReadOnly = true;
            lblStanNaDzienMiesiac.Text = EtykietaStanNaPunktyOpis;
            txtDzienMiesiac.Text = String.Format("{0} do {1} (punkty pośrednie: {2})", 
                datyNaliczenia[0].ToShortDateString(),
                datyNaliczenia[datyNaliczenia.Length - 1].ToShortDateString(),
                datyNaliczenia.Length - 2);
            this.Text += "stany punktowe";

            C1.Win.C1List.C1DataColumn kolumnaUwagi = new C1.Win.C1List.C1DataColumn();
            kolumnaUwagi.Caption = KolumnaUwagiSOPunktowe;
            kolumnaUwagi.DataField = KolumnaUwagiSOPunktowe;
            cmbModelStrukturyOrg.Columns.Add( kolumnaUwagi );
            cmbModelStrukturyOrg._ClearErrors();
            ShowDialog( oknoRodzica );
        }

        /// <summary>
        /// Gathers the header and label texts and the chosen criteria into one object for the
        /// presenters. The additional name is set only when its code is not the empty string. When
        /// a model is used, the combo text is appended to the primary name after ": ". Period dates
        /// are not set here; each button fills the fields for its own period.
        /// </summary>
        private KlasyUlotne.DanePrezentacji DajDanePrezentacji() {
            string naglowekWydruku = DajNaglowekWydruku();
            string opisStanNaWydruku = DajOpisStanNaWydruku();
            string wartoscNaWydruku = DajWartoscStanNaWydruku();
            string metodaSumowania = DajMetodeSumowaniaWydruku();
            bool tylkoKody = this.chkTylkoKody.Checked;
            bool istniejeKryteriumDodatkowe = KryteriumDodatkoweKod != "";
            bool uzywaModeluSO = cntrl.CzyKryteriumObslugujeModelSO( KryteriumPodstawoweKod );

            KlasyUlotne.DanePrezentacji daneWydruku = new KlasyUlotne.DanePrezentacji();
            daneWydruku.Naglowek = naglowekWydruku;
            daneWydruku.StanNaOpis = opisStanNaWydruku;
            daneWydruku.StanNaWartosc = wartoscNaWydruku;
            daneWydruku.KryteriumPodstawoweNazwa = KryteriumPodstawoweNazwa;
            daneWydruku.JednostkaSumowania = JednostkaSumowaniaKod;
            daneWydruku.StatusZatrudnionych = StatusZatrudnionychOpis;
            daneWydruku.MetodaSumowania = metodaSumowania;
            daneWydruku.TylkoKody = tylkoKody;
            daneWydruku.UzywanyModelStruktury = uzywaModeluSO;
            daneWydruku.OkresSumowania = okresSumowania;
            if (istniejeKryteriumDodatkowe) {
                daneWydruku.KryteriumDodatkoweNazwa = KryteriumDodatkoweNazwa;
            }
            if (uzywaModeluSO) {
                daneWydruku.KryteriumPodstawoweNazwa = daneWydruku.KryteriumPodstawoweNazwa + ": " + cmbModelStrukturyOrg.Text;
            }

            return daneWydruku;
        }

        /// <summary>
        /// Builds "KPST_" plus a period tag plus ".xls". Daily uses dd-MM-yyyy, and monthly pads to
        /// MM-yyyy, so month 3 becomes "03-" followed by the four-digit year. Point mode joins the
        /// first and last dates with "_". The file goes into the directory of the dialog's current
        /// file name; the designer's default "Statystyki.xls" is relative, so FileInfo resolves it
        /// against the working directory.
        /// </summary>
        private string DajProponowanaNazwePlikuExcel() {
            string opisOkresu = null;

            if (okresSumowania == KlasyUlotne.OkresSumowaniaEnum.Dzienne) {
                opisOkresu = this.naliczenieDzienneData.ToString("dd-MM-yyyy");
            } else if (okresSumowania == KlasyUlotne.OkresSumowaniaEnum.Miesieczne) {
                int rok;
                int miesiac;
                CntrlKPStatystyki.DajRokMiesiacNaliczenia( lpNaliczeniaMiesieczne, out rok, out miesiac );
                String slowoRok = rok.ToString().PadLeft(4, '0');
                String slowoMiesiac = miesiac.ToString().PadLeft(2, '0');
                opisOkresu = String.Format( "{0}-{1}", slowoMiesiac, slowoRok );
            } else if (okresSumowania == KlasyUlotne.OkresSumowaniaEnum.Punktowe) {
                string format = "dd-MM-yyyy";
                opisOkresu = String.Format("{0}_{1}",
                    datyNaliczenia[0].ToString(format),
                    datyNaliczenia[datyNaliczenia.Length - 1].ToString(format));
            }

            string nazwaPlikuExportu = "KPST_" + opisOkresu + ".xls";
            return Path.Combine( new FileInfo( this.dlgPlikWynikowyExcel.FileName ).DirectoryName, nazwaPlikuExportu );
        }


        private void OtworzPlikStatystykExcel( string plikStatystyk ) {
            try {
                // Starting a file path hands it to the application associated with its extension;
                // any failure is reported in a dialog and not passed on.
                System.Diagnostics.Process.Start(plikStatystyk);
            } catch (Exception err) {
                Standardy.OknaDialogowe.ErrorSzablon(
                    "Nie można uruchomić aplikacji Excel aby wyświetlić statystki. Upewnij się że aplikacja jest zainstalowana, oraz że plik statystyk nie został już otwarty.",
                    "Błąd",
                    err );
            }
        }

        /// <summary>
        /// Reads Current without a null check. The order matters: the additional list is rebuilt
        /// before the age-range check, so that check sees the additional selection that follows the
        /// rebuild.
        /// </summary>
        private void bdsKryteriumPodstawowe_CurrentChanged( object sender, EventArgs e ) {
            DSKluczWartosc.KluczWartoscRow rowWybraneKryteriumPodstawowe = (DSKluczWartosc.KluczWartoscRow)((DataRowView)bdsKryteriumPodstawowe.Current).Row;
            string wybraneKryteriumKod = rowWybraneKryteriumPodstawowe.Wartosc;
            string wybraneKryteriumNazwa = rowWybraneKryteriumPodstawowe.Klucz;
            OdswierzKryteriaDodatkowe( wybraneKryteriumNazwa );
            WlaczWylaczPobieranieModeluSO(wybraneKryteriumKod);
            WlaczWylaczPobieraniePrzedzialow();
        }

        /// <summary>
        /// The additional criterion can also call for age ranges, so its change re-runs the same
        /// check.
        /// </summary>
        private void bdsKryteriumDodatkowe_CurrentChanged( object sender, EventArgs e ) {
            WlaczWylaczPobieraniePrzedzialow();
        }

        private void cmbModelStrukturyOrg_BtnSzukajClick( object sender, EventArgs e ) {
            // Opens the controller's model search; if a model comes back, the combo moves to it by
            // NrDef. Find returns -1 when that model is not among the loaded rows.
            Infra.GarmeTor.XSOUser model = cntrl.WyszukajModelSO( this );
            if (model != null) {
                int modelIndex = bdsXSOUser.Find( "NrDef", model.nrDef );
                bdsXSOUser.Position = modelIndex;
            }
        }

        /// <summary>
        /// Runs only when a model is selected. In point mode the model is checked against all the
        /// period's dates, otherwise without dates. A failing model marks a critical error with its
        /// message, which the form extender's validation then reports.
        /// </summary>
        private void cmbModelStrukturyOrg__CustomValidation( object sender, Infra.Formy.CustomValidationEventArgs e ) {
            if (cmbModelStrukturyOrg.SelectedIndex >= 0) {
                int modelNrDef = ((DSXSOUserMod.XSOUserRow)((DataRowView)bdsXSOUser.Current).Row).NrDef;
                bool modelPoprawny = false;
                if (okresSumowania == KlasyUlotne.OkresSumowaniaEnum.Punktowe) {
                    modelPoprawny = cntrl.CzyModelWlasciwyDoStatystyk(modelNrDef, datyNaliczenia);
                } else {
                    modelPoprawny = cntrl.CzyModelWlasciwyDoStatystyk(modelNrDef); ;
                }

                if (!modelPoprawny) {
                    e.CriticalError = true;
                    e.ErrorMessage = "Model nie korzysta z danych umowy o pracę";
                }
            }
        }

        /// <summary>
        /// The Remove button is enabled only while the grid has a current row, which the remove
        /// handler relies on.
        /// </summary>
        private void bdsPrzedzialWieku_CurrentChanged( object sender, EventArgs e ) {
            if (bdsPrzedzialWieku.Current != null) {
                btnUsunPrzedzial.Enabled = true;
            } else {
                btnUsunPrzedzial.Enabled = false;
            }
        }

        private void przedzialTextBox_KeyPress( object sender, KeyPressEventArgs e ) {
            TextBox textBox = (TextBox)sender;
            char backSpace = '\u0008'; // nie jest stale w standardzie
            char znak = e.KeyChar;
            // Only digit characters and backspace reach the box; every other key press is
            // swallowed by setting Handled.
            if (!Char.IsDigit(znak) && znak != backSpace) {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Both bounds must parse, and the range must pass the overlap check. The insert position
        /// counts the rows from the start whose Od is not above the new Od, which keeps the table
        /// ordered by Od. For example, with 0-17, 18-25 and 41-60, adding 26-40 gives Lp 3 at index
        /// 2. The following row, 41-60, is then renumbered to Lp 4.
        /// </summary>
        private void btnDodajPrzedzial_Click( object sender, EventArgs e ) {
            int przedzialOd = 0;
            int przedzialDo = 0;
            if (int.TryParse( this.txtPrzedzialOd.Text, out przedzialOd ) && int.TryParse( this.txtPrzedzialDo.Text, out przedzialDo )) {
                bool przedzialPoprawny = CzyPrzedialWiekuPoprawny( przedzialOd, przedzialDo );
                if (przedzialPoprawny) {
                    int noweSortowanie = 1;
                    foreach (var wiersz in dsPrzedzialWieku.PrzedzialyWieku ) {
                        if (przedzialOd < wiersz.Od) {
                            break;
                        }
                        noweSortowanie++;
                    }

                    DSPrzedzialWieku.PrzedzialyWiekuRow noweDane = this.dsPrzedzialWieku.PrzedzialyWieku.NewPrzedzialyWiekuRow();
                    noweDane.Lp = noweSortowanie;
                    noweDane.Od = przedzialOd;
                    noweDane.Do = przedzialDo;
                    dsPrzedzialWieku.PrzedzialyWieku.Rows.InsertAt(noweDane, noweSortowanie - 1 );
                    // Walks back from the last row to the inserted one and raises each Lp by one,
                    // so numbering stays consecutive after the insert.
                    for (int x = dsPrzedzialWieku.PrzedzialyWieku.Rows.Count - 1; dsPrzedzialWieku.PrzedzialyWieku[x] != noweDane; x--) {
                        dsPrzedzialWieku.PrzedzialyWieku[x].Lp += 1;
                    }

                    this.txtPrzedzialOd.Text = "";
                    this.txtPrzedzialDo.Text = "";

                    // For example, inserting the tenth range disables Add until a row is removed.
                    if (dsPrzedzialWieku.PrzedzialyWieku.Rows.Count >= MaxLiczbaPrzedzialow) {
                        this.btnDodajPrzedzial.Enabled = false;
                    }

                    // Focus returns to the lower-bound box, ready for the next range.
                    this.txtPrzedzialOd.Select();
                }
                else {
                    return;
                }
            }
            else {
                // TryParse fails when either box is empty, so both bounds are required before
                // anything is checked.
                Standardy.OknaDialogowe.AsteriskSzablon("Proszę wypełnić dolną i górną granicę przedziału wieku",
                    "Dodawanie przedziału wieku", this );
            }
        }

        /// <summary>
        /// Reads the current row directly, which relies on the Remove button being disabled when
        /// there is none. Rows after the removed one have their Lp lowered by one before it is
        /// deleted. Add is re-enabled because the count has dropped below the limit.
        /// </summary>
        private void btnUsunPrzedzial_Click( object sender, EventArgs e ) {
            DSPrzedzialWieku.PrzedzialyWiekuRow wierszDoUsuniecia = (DSPrzedzialWieku.PrzedzialyWiekuRow)((DataRowView)bdsPrzedzialWieku.Current).Row;
            for (int x = dsPrzedzialWieku.PrzedzialyWieku.Rows.Count - 1; dsPrzedzialWieku.PrzedzialyWieku[x] != wierszDoUsuniecia; x--) {
                dsPrzedzialWieku.PrzedzialyWieku[x].Lp -= 1;
            }

            this.dsPrzedzialWieku.PrzedzialyWieku.RemovePrzedzialyWiekuRow(wierszDoUsuniecia);
            this.btnDodajPrzedzial.Enabled = true;
        }

        private void btnWydruk_Click( object sender, EventArgs e ) {
            // The extender validates every control on the form, including the model combo's custom
            // check, and nothing else runs if any check fails.
            if (!Formy.InfraFormExtender.Validate( this )) {
                return;
            }

            // The snapshot is taken only after validation succeeds, so restore always brings back
            // a set that passed.
            ZapiszParametry();

            // The print presenter receives the controller, the permissions and the report
            // components, which it uses to produce the printout.
            KlasyUlotne.DanePrezentacji daneWydruku = DajDanePrezentacji();

            Prezentacja.PrezentacjaWydruk wydrukStatystyk = new Infra.KP.Statystyki.Prezentacja.PrezentacjaWydruk(
                cntrl,
                upr,
                daneWydruku,
                this.rptWydruk,
                this.rptNaglowek,
                this.rptTabelaNumerow,
                this.rptRaportWyboru );

            if (okresSumowania == KlasyUlotne.OkresSumowaniaEnum.Dzienne) {
                daneWydruku.DzienNaliczenia = naliczenieDzienneData;
                this.cntrl.PokazStatystykiDzienne(
                    this.naliczenieDzienneData,
                    this.KryteriumPodstawoweKod,
                    this.KryteriumDodatkoweKod,
                    this.StatusZatrudnionych,
                    this.dsPrzedzialWieku,
                    NrDefModelu,
                    wydrukStatystyk,
                    this );
            } else if (okresSumowania == KlasyUlotne.OkresSumowaniaEnum.Miesieczne) {
                int rok;
                int miesiac;
                // Year and month are derived from the run number again; they match the fields set
                // when the form was opened.
                CntrlKPStatystyki.DajRokMiesiacNaliczenia(lpNaliczeniaMiesieczne, out rok, out miesiac);
                daneWydruku.RokNaliczenia = rok;
                daneWydruku.MiesiacNaliczenia = miesiac;
                cntrl.PokazStatystykiMiesieczne(
                    this.lpNaliczeniaMiesieczne,
                    this.rokNaliczeniaMiesieczne,
                    this.miesiacNaliczeniaMiesieczne,
                    this.KryteriumPodstawoweKod,
                    this.KryteriumDodatkoweKod,
                    this.StatusZatrudnionych,
                    this.dsPrzedzialWieku,
                    NrDefModelu,
                    wydrukStatystyk,
                    this );
            } else if (okresSumowania == KlasyUlotne.OkresSumowaniaEnum.Punktowe) {
                // The presentation data gets its own copy of the dates, separate from the array
                // the form keeps and passes to the controller.
                DateTime[] kopiaDat = new DateTime[datyNaliczenia.Length];
                Array.Copy(this.datyNaliczenia, kopiaDat, datyNaliczenia.Length);
                daneWydruku.DatyNaliczenia = kopiaDat;
                this.cntrl.PokazStatystykiPunktowe(
                    this.datyNaliczenia,
                    this.KryteriumPodstawoweKod,
                    this.KryteriumDodatkoweKod,
                    this.StatusZatrudnionych,
                    this.dsPrzedzialWieku,
                    NrDefModelu,
                    wydrukStatystyk,
                    this );
            }
        }

        /// <summary>
        /// Excel export follows the same path as printing. It first asks for a target file,
        /// proposing a period-based name. Every period branch shows a wait window, closes it on
        /// both success and failure, reports any exception in an error dialog, and on success
        /// offers to open the file.
        /// </summary>
        private void btnExcel_Click( object sender, EventArgs e ) {
            if (!Formy.InfraFormExtender.Validate( this )) {
                return;
            }

            // Pokazanie dialogu zapisu pliku statystyk
            string proponowanaNazwa = DajProponowanaNazwePlikuExcel();
            this.dlgPlikWynikowyExcel.FileName = proponowanaNazwa;
            DialogResult statystyExcelDialogRezultat = this.dlgPlikWynikowyExcel.ShowDialog(this);
            // Anything other than Cancel continues. The snapshot is taken only past this point, so
            // cancelling keeps the previous one.
            if (statystyExcelDialogRezultat != DialogResult.Cancel) {
                ZapiszParametry();

                KlasyUlotne.DanePrezentacji daneWydruku = DajDanePrezentacji();
                Prezentacja.PrezentacjaExcel eksportStatystykDoExcela = new Infra.KP.Statystyki.Prezentacja.PrezentacjaExcel(
                        daneWydruku,
                        this.dlgPlikWynikowyExcel.FileName
                        );

                if (okresSumowania == KlasyUlotne.OkresSumowaniaEnum.Dzienne) {
                    daneWydruku.DzienNaliczenia = naliczenieDzienneData;
                    Formy.SplashDialog probeczekajDialog = new Formy.SplashDialog(
                        "Eskport danych",
                        "Proszę czekać - eksport danych w toku...");
                    probeczekajDialog.Show();
                    try {
                        this.cntrl.PokazStatystykiDzienne(
                            this.naliczenieDzienneData,
                            this.KryteriumPodstawoweKod,
                            this.KryteriumDodatkoweKod,
                            this.StatusZatrudnionych,
                            this.dsPrzedzialWieku,
                            NrDefModelu,
                            eksportStatystykDoExcela,
                            this );
                        probeczekajDialog.Close();
                        Activate();
                        DialogResult otworzProsceczekajDialog = MessageBox.Show( this,
                            "Statyski pomyślnie zapisane w pliku: " + this.dlgPlikWynikowyExcel.FileName + Environment.NewLine + "Otworzyć plik statystyk?",
                            "Esport danych - Excel",
                            MessageBoxButtons.YesNo,
                            MessageBoxIcon.Information,
                            MessageBoxDefaultButton.Button1 );
                        if (otworzProsceczekajDialog == DialogResult.Yes) {
                            OtworzPlikStatystykExcel( this.dlgPlikWynikowyExcel.FileName );
                        }
                    } catch (Exception err) {
                        probeczekajDialog.Close();
                        Standardy.OknaDialogowe.ErrorSzablon(
                            "Wystąplił błąd podczas eksportu danych do pliku Excel'a. Upewnij się że plik wynikowy nie został otwarty oraz że posiadasz uprawnienia zapisu dla pliku wynikowego.",
                            "Błąd eksportu",
                            this,
                            err );
                    }
                } else if (okresSumowania == KlasyUlotne.OkresSumowaniaEnum.Miesieczne) {
                    int rok;
                    int miesiac;
                    CntrlKPStatystyki.DajRokMiesiacNaliczenia(lpNaliczeniaMiesieczne, out rok, out miesiac);
                    daneWydruku.RokNaliczenia = rok;
                    daneWydruku.MiesiacNaliczenia = miesiac;
                    Formy.SplashDialog probeczekajDialog = new Formy.SplashDialog(
                        "Eskport danych",
                        "Proszę czekać - eksport danych w toku...");
                    probeczekajDialog.Show();
                    try {
                        this.cntrl.PokazStatystykiMiesieczne(
                            this.lpNaliczeniaMiesieczne,
                            this.rokNaliczeniaMiesieczne,
                            this.miesiacNaliczeniaMiesieczne,
                            this.KryteriumPodstawoweKod,
                            this.KryteriumDodatkoweKod,
                            this.StatusZatrudnionych,
                            this.dsPrzedzialWieku,
                            NrDefModelu,
                            eksportStatystykDoExcela,
                            this );
                        probeczekajDialog.Close();
                        DialogResult otworzProsceczekajDialog = MessageBox.Show( this,
                            "Statyski pomyślnie zapisane w pliku: " + this.dlgPlikWynikowyExcel.FileName + Environment.NewLine + "Otworzyć plik statystyk?",
                            "Esport danych - Excel",
                            MessageBoxButtons.YesNo,
                            MessageBoxIcon.Information,
                            MessageBoxDefaultButton.Button1 );
                        if (otworzProsceczekajDialog == DialogResult.Yes) {
                            OtworzPlikStatystykExcel( this.dlgPlikWynikowyExcel.FileName );
                        }
                    } catch (Exception err) {
                        probeczekajDialog.Close();
                        Standardy.OknaDialogowe.ErrorSzablon(
                            "Wystąplił błąd podczas eksportu danych do pliku Excel'a. Upewnij się że plik wynikowy nie został otwarty oraz że posiadasz uprawnienia zapisu dla pliku wynikowego.",
                            "Błąd eksportu",
                            this,
                            err );
                    }
                } else if (okresSumowania == KlasyUlotne.OkresSumowaniaEnum.Punktowe) {
                    DateTime[] kopiaDat = new DateTime[datyNaliczenia.Length];
                    Array.Copy(this.datyNaliczenia, kopiaDat, datyNaliczenia.Length);
                    daneWydruku.DatyNaliczenia = kopiaDat;
                    Formy.SplashDialog probeczekajDialog = new Formy.SplashDialog(
                        "Eskport danych",
                        "Proszę czekać - eksport danych w toku...");
                    probeczekajDialog.Show();
                    try {
                        this.cntrl.PokazStatystykiPunktowe(
                            this.datyNaliczenia,
                            this.KryteriumPodstawoweKod,
                            this.KryteriumDodatkoweKod,
                            this.StatusZatrudnionych,
                            this.dsPrzedzialWieku,
                            NrDefModelu,
                            eksportStatystykDoExcela,
                            this );
                        probeczekajDialog.Close();
                        DialogResult otworzProsceczekajDialog = MessageBox.Show( this,
                            "Statyski pomyślnie zapisane w pliku: " + this.dlgPlikWynikowyExcel.FileName + Environment.NewLine + "Otworzyć plik statystyk?",
                            "Esport danych - Excel",
                            MessageBoxButtons.YesNo,
                            MessageBoxIcon.Information,
                            MessageBoxDefaultButton.Button1 );
                        if (otworzProsceczekajDialog == DialogResult.Yes) {
                            OtworzPlikStatystykExcel( this.dlgPlikWynikowyExcel.FileName );
                        }
                    } catch (Exception err) {
                        probeczekajDialog.Close();
                        Standardy.OknaDialogowe.ErrorSzablon( 
                            "Wystąplił błąd podczas eksportu danych do pliku Excel'a. Upewnij się że plik wynikowy nie został otwarty oraz że posiadasz uprawnienia zapisu dla pliku wynikowego.",
                            "Błąd eksportu",
                            this,
                            err );
                    }
                }
            }
        }

        /// <summary>
        /// Same validation, snapshot and period branching as printing, but with the chart
        /// presenter. Here there is no wait window and no exception handling around the controller
        /// call.
        /// </summary>
        private void btnWykres_Click( object sender, EventArgs e ) {
            if (!Formy.InfraFormExtender.Validate( this )) {
                return;
            }

            ZapiszParametry();

            KlasyUlotne.DanePrezentacji daneWydruku = DajDanePrezentacji();

            Prezentacja.PrezentacjaWykres wykres = new Infra.KP.Statystyki.Prezentacja.PrezentacjaWykres( daneWydruku );

            if (okresSumowania == KlasyUlotne.OkresSumowaniaEnum.Dzienne) {
                daneWydruku.DzienNaliczenia = naliczenieDzienneData;
                this.cntrl.PokazStatystykiDzienne(
                    this.naliczenieDzienneData,
                    this.KryteriumPodstawoweKod,
                    this.KryteriumDodatkoweKod,
                    this.StatusZatrudnionych,
                    this.dsPrzedzialWieku,
                    NrDefModelu,
                    wykres,
                    this);
            } else if (okresSumowania == KlasyUlotne.OkresSumowaniaEnum.Miesieczne) {
                int rok;
                int miesiac;
                CntrlKPStatystyki.DajRokMiesiacNaliczenia(lpNaliczeniaMiesieczne, out rok, out miesiac);
                daneWydruku.RokNaliczenia = rok;
                daneWydruku.MiesiacNaliczenia = miesiac;
                cntrl.PokazStatystykiMiesieczne(
                    this.lpNaliczeniaMiesieczne,
                    this.rokNaliczeniaMiesieczne,
                    this.miesiacNaliczeniaMiesieczne,
                    this.KryteriumPodstawoweKod,
                    this.KryteriumDodatkoweKod,
                    this.StatusZatrudnionych,
                    this.dsPrzedzialWieku,
                    NrDefModelu,
                    wykres,
                    this);
            } else if (okresSumowania == KlasyUlotne.OkresSumowaniaEnum.Punktowe) {
                DateTime[] kopiaDat = new DateTime[datyNaliczenia.Length];
                Array.Copy(this.datyNaliczenia, kopiaDat, datyNaliczenia.Length);
                daneWydruku.DatyNaliczenia = kopiaDat;
                this.cntrl.PokazStatystykiPunktowe(
                    this.datyNaliczenia,
                    this.KryteriumPodstawoweKod,
                    this.KryteriumDodatkoweKod,
                    this.StatusZatrudnionych,
                    this.dsPrzedzialWieku,
                    NrDefModelu,
                    wykres,
                    this);
            }
        }

        private void btnPrzywrocPoprzednie_Click( object sender, EventArgs e ) {
            PrzyworcParametry();
        }

        /// <summary>
        /// Wired in the designer to the four InfraCombo controls. A read-only combo is taken out of
        /// the tab order and put back when editable. The "as" cast skips any sender of another
        /// type.
        /// </summary>
        private void infraCombo_ReadOnlyChanged( object sender, EventArgs e ) {
            Infra.Formy.InfraCombo infraCombo = sender as Infra.Formy.InfraCombo;
            if (infraCombo != null) {
                infraCombo.TabStop = !infraCombo.ReadOnly;
            }
        }
    }
}
