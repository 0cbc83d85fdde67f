using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Infra.Typy;
using Infra.Standardy;
using Infra.Formy;
using Infra.GarmeTor;
using Infra.Bezpieczenstwo;

using Infra.GarmeTor.XKPSlowniki;
using C1.Win.C1Input;

using Infra.Obliczenia;
using System.Text;
using Infra.KP.Properties;
namespace Infra.KP.RaportyPlacowe
{
    /// <summary>
    /// Formularz zapisu definicji kolumny w edytorze raportow placowych.
    /// </summary>
    public partial class FrmRaportyPlacoweDefinicjaKolumny : Form
    {
        private Uprawnienia upr;
        private CntrlRaportyPlacowe cntrl;

        /// <summary>
        /// Konstruktor.
        /// </summary>
        /// <param name="upr">Uprawnienia</param>
        /// <param name="cntrl">Kontroler raportu placowego</param>
        public FrmRaportyPlacoweDefinicjaKolumny(Uprawnienia upr, CntrlRaportyPlacowe cntrl)
        {
            InitializeComponent();
            this.upr = upr;
            this.cntrl = cntrl;

            //usuwamy kontrolki "zapasowe" z layoutu
            pskOpisFormula.Parent.Controls.Remove(pskOpisFormula);
            // pskOpisFormula and txtOpisFormula are taken out of groupBox1 and are placed one at a
            // time into cell (0, 0) of pnlOpisFormula. The help picture stays in column 1.
            txtOpisFormula.Parent.Controls.Remove(txtOpisFormula);

            // Run after the spare controls are removed, so the extender sees the final layout.
            infraFormExtender1.ExtendForm();
        }

        /// <summary>
        /// Nazwa kolumny wprowadzona w formularzu.
        /// </summary>
        public string DaneWprowadzoneNaglowek { get; set; }
        /// <summary>
        /// Typ kolumny wprowadzony w formularzu.
        /// </summary>
        public string DaneWprowadzoneTyp { get; set; }
        /// <summary>
        /// Fomula kolumny wprowadzona w formularzu.
        /// </summary>
        public string DaneWprowadzoneOpisFormula { get; set; }

        /// <summary>
        /// Numer kolumny zdefiniowanej. Oznacza numer kolejny (licząc od 1).
        /// </summary>
        public int LpKolumny { get; set; }

        /// <summary>
        /// Zwraca tylko aktywną kontrolkę na layoucie opisu formuły.
        /// </summary>
        private Control AktywnaKontrolkaOpisFormula
        {
            get
            {
                return pnlOpisFormula.GetControlFromPosition(0, 0);
            }
        }

        private void PrzepiszDaneDoKontrolek()
        {
            // Setting Position raises CurrentChanged, which already rebuilds the cell for the
            // found type. The explicit call below repeats that, so the text assigned next lands in
            // the control for that type.
            bds.Position = bds.Find("Kod", this.DaneWprowadzoneTyp);
            UstawFormeDlaTypuKolumny(this.DaneWprowadzoneTyp);

            this.AktywnaKontrolkaOpisFormula.Text = this.DaneWprowadzoneOpisFormula;
            txtNaglowek.Text = this.DaneWprowadzoneNaglowek;
        }

        private void UstawFormeDlaTypuKolumny(string typKolumny)
        {
            //zarzadzanie dynamicznie dodawanymi kontrolkami
            //pobieramy aktywną kontrolkę z layoutu
            Control aktywnaKontrolka = pnlOpisFormula.GetControlFromPosition(0, 0);
            if (aktywnaKontrolka!=null)
            {
                //usunięcie z panela
                this.pnlOpisFormula.Controls.Remove(aktywnaKontrolka);
            }
            //wybieramy nowa kontrolke dla typu kolumny
            Control nowaKontrolka = null;
            // ToUpper throws on a null typKolumny. A code outside S, K, O and T leaves the cell at
            // (0, 0) empty, and AktywnaKontrolkaOpisFormula then returns null.
            switch (typKolumny.ToUpper())
            {
                case "S":
                    //ustawienie edycyjnego slownika
                    pskOpisFormula.UstawKlaseDziedzinowa("Infra.GarmeTor.XSlSkPl", "GarmeTor.dll", string.Empty, string.Empty);
                    //przypisanie maksymalnej dlugosci pola
                    pskOpisFormula.MaxLength=8;
                    //pobieramy ustawionego pskOpisFormula 
                    nowaKontrolka = pskOpisFormula;
                    picOpisFormula.Visible = false;
                    break;
                case "K":
                    //ustawienie edycyjnego slownika
                    pskOpisFormula.UstawKlaseDziedzinowa("Infra.GarmeTor.XKPSlowniki.KPSlKlZal", "GarmeTor.dll", string.Empty, string.Empty);
                    //przypisanie maksymalnej dlugosci pola
                    pskOpisFormula.MaxLength = 7;
                    //pobieramy ustawionego pskOpisFormula (taka sama jak dla S)
                    nowaKontrolka = pskOpisFormula;
                    picOpisFormula.Visible = false;
                    break;
                // Only a formula shows the help picture whose click lists the allowed mnemonics.
                case "O":
                    nowaKontrolka = txtOpisFormula;
                    picOpisFormula.Visible = true;
                    break;
                case "T":
                    nowaKontrolka = txtOpisFormula;
                    picOpisFormula.Visible = false;
                    break;
            }

            // Text is cleared before the control is placed, so switching type discards whatever
            // was typed for the previous type. PrzepiszDaneDoKontrolek depends on this order and
            // sets the stored text only after calling this method.
            if (nowaKontrolka != null)
            {
                //resetowanie wartosci domyślnej nowej kontrolki
                nowaKontrolka.Text ="";

                //umieszczenie kontrolki na layoucie
                pnlOpisFormula.Controls.Add(nowaKontrolka, 0, 0);
            }
        }

        /// <summary>
        /// Metoda obsługuje załadowanie okna formularza.
        /// </summary>
        /// <param name="sender">Obiekt</param>
        /// <param name="e">Argumenty</param>
        private void FrmRaportyPlacoweDefinicjaKolumny_Load(object sender, EventArgs e)
        {
            //pobranie z kontrolera listy dostepnych typow kolumn
            KodOpis[] dostepneTypyKolumn = cntrl.DajTypyKolumn();
            // Binding the list moves Current to the first item and raises CurrentChanged, which
            // builds the cell for the first type before any stored data is copied in.
            bds.DataSource = new ObjectBindingList<KodOpis>(dostepneTypyKolumn);

            txtLpKolumny.Text = this.LpKolumny.ToString();

            //wywolanie precedury wypelnienia formularza o ile przekazano wartosci wprowadzonych danych
            if (DaneWprowadzoneNaglowek != null)
                this.PrzepiszDaneDoKontrolek();
        }

        #region CurrentChanged

        /// <summary>
        /// Metoda obsługuje zmianę bieżącego rekordu w źródle danych.
        /// </summary>
        /// <param name="sender">Obiekt</param>
        /// <param name="e">Argumenty</param>
        private void bds_CurrentChanged(object sender, EventArgs e)
        {
            // The cast assumes the list is not empty. A null Current would throw when Kod is read.
            KodOpis current = (KodOpis)bds.Current;

            //dla biezacego wybranego typu kolumny ustaw odpowiednie kontrolki
            UstawFormeDlaTypuKolumny(current.Kod);
        }

        #endregion

        #region Format

        /// <summary>
        /// Metoda obsługuje formatowanie wyświetlania w kontrolce.
        /// </summary>
        /// <param name="sender">Obiekt</param>
        /// <param name="e">Argumenty</param>
        private void cmbTypKolumny_Format(object sender, ListControlConvertEventArgs e)
        {
            KodOpis typ = (KodOpis)e.ListItem;
            e.Value = typ.Kod + " - " + typ.Opis;
        }

        #endregion

        #region OnSzukajClick

        /// <summary>
        /// Metoda obsługuje zdarzenie wciśnięcia przycisku w kontrolce.
        /// </summary>
        /// <param name="sender">null</param>
        /// <param name="args">EventArgs</param>
        private void pskOpisFormula_OnSzukajClick(object sender, EventArgs args)
        {
            // The lookup is chosen by the dictionary class set in UstawFormeDlaTypuKolumny, so
            // these strings must match the ones used there.
            if (pskOpisFormula.KlasaDziedzinowa == "Infra.GarmeTor.XSlSkPl")
            {
                CtrlXSlSkPl ctrlDziedzina = CtrlXSlSkPl.DajUchwyt(upr);
                XSlSkPl pozycja = pskOpisFormula.Wartosc as XSlSkPl;
                // The pay-component lookup is scoped to CntrlXOkresy.okresFirmy.okresO, and the
                // current Wartosc is passed as the starting position.
                XSlSkPl wynik = ctrlDziedzina.WywolanieSlSkPlPomoc(CntrlXOkresy.okresFirmy.okresO, null, pozycja, this);
                if (wynik != null)
                    pskOpisFormula.Text = wynik.kodSkl;
            }
            else if (pskOpisFormula.KlasaDziedzinowa == "Infra.GarmeTor.XKPSlowniki.KPSlKlZal")
            {
                CtrlKPKlZal ctrlDziedzina = CtrlKPKlZal.DajUchwyt(upr);
                // The key lookup builds its starting position from the typed text, not from
                // Wartosc.
                KPSlKlZal pozycja = KPSlKlZal.DajObiekt(pskOpisFormula.Text);

                KPSlKlZal wynik = ctrlDziedzina.WywolanieSlKlZalPomoc(pozycja, this);
                if (wynik != null)
                    pskOpisFormula.Text = wynik.kodKlucza;
            }
        }

        #endregion

        #region OnTextChange

        /// <summary>
        /// Metoda obsługuje zdarzenie na zmianę tekstu w kontrolce.
        /// </summary>
        /// <param name="sender">null</param>
        /// <param name="args">EventArgs</param>
        private void pskOpisFormula_OnTextChange(object sender, EventArgs args)
        {
            if (pskOpisFormula.KlasaDziedzinowa == "Infra.GarmeTor.XSlSkPl")
            {
                XSlSkPl wartosc = pskOpisFormula.Wartosc as XSlSkPl;
                if (wartosc != null)
                    txtNaglowek.Text = wartosc.nazwaSkr.Substring(0, Math.Min(txtNaglowek.MaxLength, wartosc.nazwaSkr.Length));
            }
            else if (pskOpisFormula.KlasaDziedzinowa == "Infra.GarmeTor.XKPSlowniki.KPSlKlZal")
            {
                KPSlKlZal wartosc = pskOpisFormula.Wartosc as KPSlKlZal;
                if (wartosc != null)
                    txtNaglowek.Text = wartosc.nazwaSkr.Substring(0, Math.Min(txtNaglowek.MaxLength, wartosc.nazwaSkr.Length));
            }
        }

        #endregion

        #region CustomValidation

        /// <summary>
        /// Metoda obsługuje zdarzenie walidacji kontrolki opis - formula.
        /// </summary>
        /// <param name="sender">Obiekt</param>
        /// <param name="e">Argumenty</param>
        private void txtOpisFormula__CustomValidation(object sender, CustomValidationEventArgs e)
        {
            //Ponizsza walidacja obsluguje tylko przypadek kiedy jest wprowadzany opis w formie formuly.

            //1. jesli cos mamy wprowadzone w kontrolce
            if ((!String.IsNullOrWhiteSpace(txtOpisFormula.Text))
                //2. i jednoczesnie wybrany typ opisu jest na "O"
                && ((string)cmbTypKolumny.SelectedValue).ToUpper() == "O")
            {
                // Formula check runs only for type "O" with non-blank text. Earlier columns
                // K1..K(LpKolumny-1) are bound to 1.0 so only the syntax and the names are tested.
                // For LpKolumny = 3 the dictionary holds K1 and K2, so a formula using K3 fails.
                bool wynik = false;
                //a) tworzymy slownik wykorzystywane do sprawdzenia formuly
                Dictionary<string, object> slownikZmiennychFormuly = new Dictionary<string, object>();
                //b) przypisujemy poprzedzajace wartosci kolumn do weryfikacji formuly
                for (int i = 1; i < LpKolumny; i++)
                    slownikZmiennychFormuly.Add("K" + i.ToString(), 1.0);

                //c) sprawdzamy poprawność
                try
                {
                    wynik = Math2.SprawdzWyrazenie(txtOpisFormula.Text, slownikZmiennychFormuly);
                }
                catch { } //free exception catching

                // An exception from SprawdzWyrazenie is swallowed and leaves wynik false, so a
                // throwing expression is reported as invalid, the same as one that parses to
                // false.
                if (!wynik)
                {
                    e.CriticalError = true;
                    e.ErrorMessage = "Wyrażenie zawiera błąd";
                }
            }
        }

        #endregion

        #region Click

        /// <summary>
        /// Metoda obsługuje zdarzenie na kliknięcie w elemenet graficzny.
        /// </summary>
        /// <param name="sender">Obiekt</param>
        /// <param name="e">Argumenty</param>
        private void picOpisFormula_Click(object sender, EventArgs e)
        {
            string podpowiedz = "Formuła może być dowolnym wyrażeniem algebraicznym.\r\n\r\nW wyrażeniu dopuszczalne jest używanie następujących znakow i " +
                                "mnemoników:\r\n    cyfry od 0-9, znaki -,+,*,/, kropka dzies., (,), [,],{,} \r\n    oraz mnemoniki (reprezentują one " +
                                "kolumny występujące przed daną kolumną):";
            // The mnemonics listed here match the names bound in the formula check, K1 to
            // K(LpKolumny-1). The first column has none.
            if (LpKolumny == 1)
            {
                podpowiedz += Environment.NewLine + "\t(brak kolumn poprzedzających daną kolumnę)";
            }
            else
            {
                StringBuilder sb1 = new StringBuilder();
                for (int i = 1; i < LpKolumny; i++)
                {
                    sb1.AppendLine().Append("\tK").Append(i);
                }
                podpowiedz += sb1.ToString();
            }

            MessageBox.Show(podpowiedz, "Formuła", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        #endregion

        #region OK

        /// <summary>
        /// Metoda obsługuje zdarzenie wciśnięcia przycisku OK.
        /// </summary>
        /// <param name="sender">Obiekt</param>
        /// <param name="e">Argumenty</param>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // Validate runs the field validators, including the formula check. The results are
            // copied out and DialogResult is set only when all of them pass.
            if (InfraFormExtender.Validate(this))
            {
                this.DaneWprowadzoneNaglowek = txtNaglowek.Text;
                this.DaneWprowadzoneTyp = (string)cmbTypKolumny.SelectedValue;
                // A null active control, meaning an unknown type, is stored as an empty string
                // rather than null.
                if (this.AktywnaKontrolkaOpisFormula != null)
                    this.DaneWprowadzoneOpisFormula = this.AktywnaKontrolkaOpisFormula.Text;
                else
                    this.DaneWprowadzoneOpisFormula = "";
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        #endregion

    }
}
