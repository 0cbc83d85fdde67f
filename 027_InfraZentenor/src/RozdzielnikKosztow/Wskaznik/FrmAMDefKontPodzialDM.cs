/*
 * A modal dialog that edits one cost-split entry made of a fixed-asset key (KRST and inventory
 * number), two account texts and a value. Load reads the public properties, so the caller sets
 * them before the form loads. Load copies any existing entry into the controls, locks the asset
 * key, sets lookup prefixes through UstawPSK and computes the amount still to allocate, which a
 * change to the asset text computes again. OK checks the asset against the work mode and the
 * control sum, then writes the controls back into DaneWprowadzone and closes with DialogResult.OK.
 * Both lookup handlers briefly override the shared year/month in WyborRoku.CntrlWyborRoku and
 * restore it in finally.
 */
using System;
using System.Windows.Forms;
using Infra.Formy;
using Infra.Standardy;

namespace Infra.Zentenor.RozdzielnikKosztow.Wskaznik
{
    /// <summary>Edycja danych jednego elementu z definicji podziału kosztów pochodzących z DM</summary>
    public partial class FrmAMDefKontPodzialDM : Form
    {
        /// <summary>
        /// Permissions handed to the KRST and asset lookup controllers created in the search
        /// handlers.
        /// </summary>
        private Bezpieczenstwo.Uprawnienia upr;

        /// <summary>
        /// Controller used for the stored value sum and for the amortization and policy checks.
        /// </summary>
        private CntrlRozdzielnikKosztow cntrl;

        /// <summary>
        /// Period of the definition, used for sums, the policy check and new entries; it is
        /// distinct from RokMiesiacDlaKastra, which drives asset lookup and the existence check.
        /// </summary>
        private Typy.RokMiesiac rokMiesiac;

        /// <summary>
        /// Set only at the end of Load, so pskKastra_OnTextChange computes nothing while Load is
        /// still filling controls; Load runs the computation once itself after UstawPSK.
        /// </summary>
        private bool formaZaladowana;

        /// <summary>From konstruktora</summary>
        public FrmAMDefKontPodzialDM(Bezpieczenstwo.Uprawnienia upr, CntrlRozdzielnikKosztow cntrl, Typy.RokMiesiac rokMiesiac)
        {
            this.InitializeComponent();

            this.upr = upr;
            this.cntrl = cntrl;
            this.rokMiesiac = rokMiesiac;

            this.infraFormExtender1.ExtendForm();
        }

        /// <summary>Zwraca/Ustawia Rok i miesiąc środka trwałego, ważne dla podglądu szukania środka trwałego</summary>
        public Typy.RokMiesiac RokMiesiacDlaKastra { get; set; }

        /// <summary>Zwraca lub ustawia podział środka trwałego</summary>
        public AMDefKontPodzial DaneWprowadzone { get; set; }

        /// <summary>Zwraca lub ustawia informację czy jest dodawanie nowego czy modyfikacja istniejącego</summary>
        public bool TrybModyfikacji { get; set; }

        /// <summary>Zwraca/Ustawia wartość, której powinna być równa suma wartości wszystkich wskaźników</summary>
        public decimal? KontrolaSumaWartosci { get; set; }

        /// <summary>Zwraca lub ustawia typ wskaźnika (amortyzacja/polisy)</summary>
        public TrybPracyDefinicjiWskaznika TrybPracy { get; set; }



        /// <summary>Przepisuje podział z <see cref="DaneWprowadzone"/> do kontrolek na ekranie.</summary>
        private void PrzepiszDaneDoKontrolek()
        {
            this.pskKRST.Text = this.DaneWprowadzone.kRST.ToString();
            this.pskKastra.Text = this.DaneWprowadzone.nrInw;
            this.txtKontoSKUP.Text = this.DaneWprowadzone.mPKSKUP;
            this.txtKontoNSKUP.Text = this.DaneWprowadzone.mPKNSKUP;
            // A null stored value leaves the value box as it was.
            if (this.DaneWprowadzone.udzialWartosc.HasValue)
            {
                this.txtWartosc.Value = this.DaneWprowadzone.udzialWartosc.Value;
            }
        }

        /// <summary>Metoda ustawia w kontrolkach danych startowych roczników kartoteki.</summary>
        private void UstawPSK()
        {
            // The KRST lookup is given the asset year as its prefix.
            this.pskKRST.CzlonPrzed = this.RokMiesiacDlaKastra.Rok.ToString();

            string kRST = this.pskKRST.Text;
            // Empty or non-numeric KRST text becomes "0", so the asset prefix always has three
            // parts: year Y, month M and KRST text "abc" give "Y\nM\n0".
            if (string.IsNullOrEmpty(kRST) || !int.TryParse(kRST, out int kRSTTemp))
            {
                kRST = "0";
            }
            this.pskKastra.CzlonPrzed = this.RokMiesiacDlaKastra.Rok.ToString() + "\n" + this.RokMiesiacDlaKastra.Miesiac.ToString() + "\n" + kRST;
        }

        /// <summary>Metoda wyznacza kontrolną sumę wartości</summary>
        private void WyznaczKontroleSumaWartosci()
        {
            // Does nothing when the control sum is null or not positive; Load hides the remaining
            // field in that case.
            if (this.KontrolaSumaWartosci.HasValue)
            {
                if (this.KontrolaSumaWartosci.Value > 0)
                {
                    // Missing KRST or asset text, non-numeric KRST, an unknown asset or any
                    // exception all leave the remaining field empty (DB null).
                    if (!string.IsNullOrEmpty(this.pskKRST.Text) && !string.IsNullOrEmpty(this.pskKastra.Text))
                    {
                        if (int.TryParse(this.pskKRST.Text, out int kRST))
                        {
                            string nrInw = this.pskKastra.Text;
                            try
                            {
                                // Only an asset that exists in the RokMiesiacDlaKastra period gets
                                // a computed remainder.
                                if (AMNKaSTra.CzyIstnieje(this.RokMiesiacDlaKastra.Rok, this.RokMiesiacDlaKastra.Miesiac, kRST, nrInw))
                                {
                                    decimal sumaWartosci = this.cntrl.DajSumeWartosciAMDefKontPodzial(this.rokMiesiac, kRST, nrInw);
                                    // Remaining is the control sum minus the values already stored
                                    // for this asset in rokMiesiac.
                                    decimal wazoneWartosciDoPrzydzielenia = this.KontrolaSumaWartosci.Value - sumaWartosci;
                                    // In edit mode the stored sum already holds this entry's old
                                    // value, so it is added back: control 1000, stored 700
                                    // including this entry's 200, gives 1000 - 700 + 200 = 500.
                                    if (this.TrybModyfikacji && this.DaneWprowadzone.udzialWartosc.HasValue)
                                    {
                                        wazoneWartosciDoPrzydzielenia += this.DaneWprowadzone.udzialWartosc.Value;
                                    }
                                    this.txtPozostaloDoPrzydzielenia.Value = wazoneWartosciDoPrzydzielenia;
                                    // Only a new entry gets a positive remainder prefilled as its
                                    // value; an edited entry keeps its own value.
                                    if (wazoneWartosciDoPrzydzielenia > 0 && !this.TrybModyfikacji)
                                    {
                                        this.txtWartosc.Value = wazoneWartosciDoPrzydzielenia;
                                    }
                                }
                                else
                                {
                                    this.txtPozostaloDoPrzydzielenia.ValueIsDbNull = true;
                                }
                            }
                            catch
                            {
                                this.txtPozostaloDoPrzydzielenia.ValueIsDbNull = true;
                            }
                        }
                        else
                        {
                            this.txtPozostaloDoPrzydzielenia.ValueIsDbNull = true;
                            return;
                        }
                    }
                    else
                    {
                        this.txtPozostaloDoPrzydzielenia.ValueIsDbNull = true;
                    }
                }
            }
        }

        private void FrmAMDefKontPodzialDM_Load(object sender, EventArgs e)
        {
            try
            {
                // A non-null entry means editing: its data is shown and the asset key is made
                // read-only and taken out of the tab order, so the key cannot change.
                if (this.DaneWprowadzone != null)
                {
                    // Przepisujemy dane z DaneWprowadzone do kontrolek

                    this.PrzepiszDaneDoKontrolek();

                    // a teraz blokujemy możliwość zmiania danych środka trwałego

                    this.pskKRST.ReadOnly = true;
                    this.pskKRST.TabStop = false;

                    this.pskKastra.ReadOnly = true;
                    this.pskKastra.TabStop = false;
                }

                // Uses the same condition as WyznaczKontroleSumaWartosci to decide whether the
                // remaining field is shown.
                if (!(this.KontrolaSumaWartosci.HasValue && this.KontrolaSumaWartosci.Value > 0))
                {
                    this.lblPozostaloDoPrzydzielenia.Visible = false;
                    this.txtPozostaloDoPrzydzielenia.Visible = false;
                }

                // Prefixes are set before the flag and the first computation so later lookups and
                // text changes see them.
                this.UstawPSK();

                this.formaZaladowana = true;

                this.WyznaczKontroleSumaWartosci();
            }
            catch (Exception ex)
            {
                // On error the message is shown but the form stays open.
                OknaDialogowe.ErrorSzablon("Wystąpił błąd przy inicjalizacji okna. Okno może nie działać poprawnie", "Błąd", ex);
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (InfraFormExtender.Validate(this))
            {
                // Asset checks run only when the control resolved its text to an AMNKaSTra object;
                // otherwise they are skipped.
                AMNKaSTra kastr = this.pskKastra.Wartosc as AMNKaSTra;

                if (kastr != null)
                {
                    // In amortization mode a non-amortized asset needs confirmation; in policy
                    // mode an asset with no policy in rokMiesiac blocks saving.
                    if (this.TrybPracy == TrybPracyDefinicjiWskaznika.Amortyzacja && !this.cntrl.CzySrodekTrwalyJestAmortyzowany(kastr))
                    {
                        if (MessageBox.Show("Wskazany środek trwały nie jest amortyzowany, czy chcesz dodać wskaźnik mimo to?", "Brak amortyzacji", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
                        {
                            return;
                        }
                    }
                    else if (this.TrybPracy == TrybPracyDefinicjiWskaznika.Polisy && !this.cntrl.CzySrodekTrwalyMaPolise(kastr, this.rokMiesiac))
                    {
                        MessageBox.Show("Wskazany środek trwały nie ma przypisanej żadnej polisy w miesiącu " + this.rokMiesiac.ToString() + " i nie można dla niego dodać wskaźnika.", "Brak polisy dla środka trwałego w miesiącu", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                }

                // sprawdzamy czy już sie nie zbiły z wartościami w sumie. Jak się zbiły to mamy pytać, czy mimo to zapisać
                if (this.KontrolaSumaWartosci.HasValue)
                {
                    // Runs only when both remaining and value are present; the value is compared
                    // with the remainder, while the message shows the whole control sum.
                    if (this.KontrolaSumaWartosci.Value > 0 && !this.txtPozostaloDoPrzydzielenia.ValueIsDbNull && !this.txtWartosc.ValueIsDbNull)
                    {
                        decimal pozostaloDoZagospodarowania = (decimal)this.txtPozostaloDoPrzydzielenia.Value;
                        if ((decimal)this.txtWartosc.Value > pozostaloDoZagospodarowania)
                        {
                            string komunikat = "Wpisana wartość powoduje przekroczenie określonej wartości dla środka trwałego: ";
                            komunikat += this.KontrolaSumaWartosci.Value.ToString("N2");
                            komunikat += ". Czy zapisać mimo to?";

                            // Only OK continues saving; any other answer returns and keeps the
                            // dialog open.
                            switch (MessageBox.Show(komunikat, "Kontrola wartości", MessageBoxButtons.OKCancel, MessageBoxIcon.Question))
                            {
                                case DialogResult.OK:
                                case DialogResult.Yes:
                                    break;
                                default:
                                    return;
                            }
                        }
                    }
                }

                // A new entry takes its period from rokMiesiac, a zero percent share, KRST parsed
                // from text or 0 if not numeric, and the asset text; an edited entry keeps its key
                // fields, and only the accounts and value below are overwritten.
                if (this.DaneWprowadzone == null)
                {
                    this.DaneWprowadzone = new AMDefKontPodzial();
                    this.DaneWprowadzone.rok = (int?)this.rokMiesiac.Rok;
                    this.DaneWprowadzone.mies = (int?)this.rokMiesiac.Miesiac;
                    this.DaneWprowadzone.udzialProcent = decimal.Zero;

                    if (this.pskKRST.Text != null)
                    {
                        if (int.TryParse(this.pskKRST.Text, out int temp))
                        {
                            this.DaneWprowadzone.kRST = temp;
                        }
                        else
                        {
                            this.DaneWprowadzone.kRST = 0;
                        }
                    }

                    this.DaneWprowadzone.nrInw = this.pskKastra.Text;
                }

                this.DaneWprowadzone.mPKSKUP = this.txtKontoSKUP.Text;
                this.DaneWprowadzone.mPKNSKUP = this.txtKontoNSKUP.Text;
                this.DaneWprowadzone.udzialWartosc = (decimal)this.txtWartosc.Value;

                // The caller reads DaneWprowadzone after DialogResult.OK; Cancel leaves it
                // unchanged.
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        /// <summary>
        /// Searches KRST with the shared year set to the asset year, restoring the previous year in
        /// finally even on error or an empty choice.
        /// </summary>
        private void pskKRST_OnSzukajClick(object sender, EventArgs args)
        {
            CntrlAMSKRST cntrlAMSKRST = new CntrlAMSKRST(this.upr);
            AMSKRST amskrst = this.pskKRST.Wartosc as AMSKRST;
            int rokBackup = WyborRoku.CntrlWyborRoku.Rok;
            try
            {
                WyborRoku.CntrlWyborRoku.Rok = this.RokMiesiacDlaKastra.Rok;
                amskrst = cntrlAMSKRST.Szukaj(this.FindForm(), amskrst);
                if (amskrst != null)
                {
                    // Only the text is set here; the asset prefix follows when focus leaves the
                    // KRST field (pskKRST_Leave).
                    this.pskKRST.Text = amskrst.kRST.Value.ToString();
                }
            }
            catch (Exception ex)
            {
                OknaDialogowe.ErrorSzablon("Wystąpił błąd przy wyborze obiektu", "Błąd", ex);
            }
            finally
            {
                WyborRoku.CntrlWyborRoku.Rok = rokBackup;
            }
        }

        /// <summary>
        /// Searches assets narrowed to the chosen KRST object (null if none), with the shared year
        /// and month set to the asset period and restored in finally.
        /// </summary>
        private void pskKastra_OnSzukajClick(object sender, EventArgs args)
        {
            Zentenor.KartotekaSrodkowTrwalych.CntrlKartotekaSrTr cntrl = new Zentenor.KartotekaSrodkowTrwalych.CntrlKartotekaSrTr(this.upr);
            AMNKaSTra amnkastra = this.pskKastra.Wartosc as AMNKaSTra;
            AMSKRST amskrst = this.pskKRST.Wartosc as AMSKRST;
            int? kRST = null;
            if (amskrst != null)
            {
                kRST = amskrst.kRST.Value;
            }
            int rokBackup = WyborRoku.CntrlWyborRoku.Rok;
            int miesBackup = WyborRoku.CntrlWyborRoku.Mies;
            try
            {
                WyborRoku.CntrlWyborRoku.Rok = this.RokMiesiacDlaKastra.Rok;
                WyborRoku.CntrlWyborRoku.Mies = this.RokMiesiacDlaKastra.Miesiac;
                amnkastra = cntrl.Szukaj(this.FindForm(), kRST, amnkastra);
                if (amnkastra != null)
                {
                    // Order matters: the KRST text is set first, then UstawPSK rebuilds the asset
                    // prefix with the new KRST, and only then is the inventory number written.
                    this.pskKRST.Text = amnkastra.kRST.ToString();
                    this.UstawPSK();
                    this.pskKastra.Text = amnkastra.nrInw;
                }
            }
            catch (Exception ex)
            {
                OknaDialogowe.ErrorSzablon("Wystąpił błąd przy wyborze obiektu", "Błąd", ex);
            }
            finally
            {
                WyborRoku.CntrlWyborRoku.Rok = rokBackup;
                WyborRoku.CntrlWyborRoku.Mies = miesBackup;
            }
        }
        
        /// <summary>
        /// Any asset text change recomputes the remainder, but only once Load has finished.
        /// </summary>
        private void pskKastra_OnTextChange(object sender, EventArgs args)
        {
            if (this.formaZaladowana)
            {
                this.WyznaczKontroleSumaWartosci();
            }
        }

        /// <summary>
        /// Rebuilds the asset prefix when leaving the KRST field, so a typed KRST is used by the
        /// next asset lookup.
        /// </summary>
        private void pskKRST_Leave(object sender, EventArgs e)
        {
            this.UstawPSK();
        }
    }
}
