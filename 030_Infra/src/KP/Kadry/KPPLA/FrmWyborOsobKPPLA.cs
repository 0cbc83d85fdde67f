/*
 * Builds on the shared person-selection window to add payroll functions. The constructor that
 * takes permissions adds four toolbar buttons that open cards for the selected people, and an
 * "Aktualizacje kartotek" menu of bulk operations; each button and menu entry gets a two-element
 * array of code strings as its Tag. The stale, zasiłki and zarobki handlers check a permission and
 * that at least one person is selected, then open the card window non-modally over the selection
 * context. The zasiłki and stale handlers first collect parameters in a modal starting dialog.
 * Menu handlers open modal bulk dialogs or pass this form to the CntrlKPPla controller, and most
 * show a templated error when an exception is thrown.
 */
using System;
using System.Windows.Forms;
using Infra.Standardy;
using Infra.KP.Wspolne.Model;
using Infra.Bezpieczenstwo;
using System.Drawing;
using Infra.KP.Kadry.KPPLA_PODATKI;
using Infra.KP.Kadry.KPPLA_STALE;
using Infra.KP.OkresyObrachunkowe;
using Infra.KP.Kadry.KPPLA_ZASILKI;
using Infra.KP.Kadry.KPPLA_ZAROBKI;

/// Definicja klasy (+ plik klasy partial) FrmWyborOsobKPPLA zawierającej okno wyboru osob w ramach Plac - zgodnie ze schematem widoków

namespace Infra.KP.Kadry.KPPLA
{
    public partial class FrmWyborOsobKPPLA : Infra.KP.Wspolne.Widok.FrmWyborOsob
    {
        public EventHandler mnuKPPlaStaleWydruk_Click { get; set; }
        /// <summary>
        /// Created only in the constructor that takes permissions. The menu entries whose handlers
        /// use it are also built only there.
        /// </summary>
        private CntrlKPPla cntrl;

		/// <summary>
		/// Only lays out the designer controls. No toolbar buttons, menu entries or controller are
		/// added, and the base is built with its own parameterless constructor.
		/// </summary>
		public FrmWyborOsobKPPLA()
		{ 
            InitializeComponent();
		}
        public FrmWyborOsobKPPLA(Uprawnienia upr)
            : base(upr)
        {
            InitializeComponent();
            cntrl = new CntrlKPPla(upr);

            //---------------- paski narzędzi

            toolPasekNarzedzi.ImageScalingSize=new System.Drawing.Size(32, 32);

            // The "\n" splits the label into two lines shown under the icon. The toolbar's 32×32
            // ImageScalingSize, set just above, sizes the images.
            ToolStripButton btnPodatki = new ToolStripButton("Karta\npodatkowa");
            btnPodatki.Image = Properties.Resources.Karta_podatkowa_48;
            btnPodatki.TextImageRelation = TextImageRelation.ImageAboveText;
            // The same pattern, a module code followed by its editing code, is repeated on the
            // three buttons below.
            btnPodatki.Tag = new string[] { "KP-PLA-PODAT", "KP-PLA-PODAT-EDYCJA" };
            btnPodatki.Click += new EventHandler(btnPodatki_Click);
            toolPasekNarzedzi.Items.Add(btnPodatki);

            ToolStripButton btnStale = new ToolStripButton("Stałe\nskładniki płac");
            btnStale.Image = Properties.Resources.Stale_skladniki_plac_48;
            btnStale.TextImageRelation = TextImageRelation.ImageAboveText;
            btnStale.Tag = new string[] { "KP-PLA-STALE", "KP-PLA-STALE-EDYCJA" };
            btnStale.Click += new EventHandler(btnStale_Click);
            toolPasekNarzedzi.Items.Add(btnStale);

            ToolStripButton btnZasilki = new ToolStripButton("Karta\nzasiłkowa");
            btnZasilki.Image = Properties.Resources.Karta_zasilkowa_48;
            btnZasilki.TextImageRelation = TextImageRelation.ImageAboveText;
            btnZasilki.Tag = new string[] { "KP-PLA-ZASILKI", "KP-PLA-ZASILKI-EDYCJA" };
            btnZasilki.Click += new EventHandler(btnZasilki_Click);
            toolPasekNarzedzi.Items.Add(btnZasilki);

            ToolStripButton btnZarobki = new ToolStripButton("Karta\nzarobkowa");
            btnZarobki.Image = Properties.Resources.Karta_zarobkowa_48;
            btnZarobki.TextImageRelation = TextImageRelation.ImageAboveText;
            btnZarobki.Tag = new string[] { "KP-PLA-ZAROBKI", "KP-PLA-ZAROBKI-EDYCJA" };
            btnZarobki.Click += new EventHandler(btnZarobki_Click);
            toolPasekNarzedzi.Items.Add(btnZarobki);
            
            // Called only after all four buttons have been added, so the width of 72 is applied to
            // each of them. A button added after this call is not passed in this call.
            Infra.Formy.Narzedzia.UstawPreferowanaSzerokoscToolStripItems(toolPasekNarzedzi.Items, 72);
            
            // menu
            ToolStripMenuItem mnuAktualizacje = new ToolStripMenuItem("Aktualizacje kartotek");

            ToolStripMenuItem mnuKPPlaStaleAkcjeAkcjeGlobalne = new ToolStripMenuItem("Kartoteka składników stałych - dopisanie / zmiana wartości");
            mnuKPPlaStaleAkcjeAkcjeGlobalne.Tag = new string[]{ "KP-PLA-STALE", "KP-PLA-STALE-EDYCJA" };
            mnuKPPlaStaleAkcjeAkcjeGlobalne.Click += new EventHandler(mnuKPPlaStaleAkcjeAkcjeGlobalne_Click);
            mnuAktualizacje.DropDownItems.Add(mnuKPPlaStaleAkcjeAkcjeGlobalne);

            ToolStripMenuItem mnuKPPlaStaleZbioroweZmianaKategorii = new ToolStripMenuItem("Kartoteka składników stałych - wpisanie kategorii");
            mnuKPPlaStaleZbioroweZmianaKategorii.Tag = new string[] { "KP-PLA-STALE", "KP-PLA-STALE-EDYCJA" };
            mnuKPPlaStaleZbioroweZmianaKategorii.Click += new EventHandler(mnuKPPlaStaleZbioroweZmianaKategorii_Click);
            mnuAktualizacje.DropDownItems.Add(mnuKPPlaStaleZbioroweZmianaKategorii);

            // Unlike its neighbours, the second code of this print entry ends in DRUK rather than
            // EDYCJA.
            ToolStripMenuItem mnuKPPlaStaleWydruk = new ToolStripMenuItem("Kartoteka składników stałych - wydruk ");
            mnuKPPlaStaleWydruk.Tag = new string[] { "KP-PLA-STALE", "KP-PLA-STALE-DRUK" };
            mnuKPPlaStaleWydruk.Click += new EventHandler(mnuKPPlaStaleWydruk__Click);
            mnuAktualizacje.DropDownItems.Add(mnuKPPlaStaleWydruk);
            
            ToolStripMenuItem mnuKPPlaZasilkiAkcjeAkcjeGlobalne = new ToolStripMenuItem("Kartoteka zasiłkowa - zbiorowe obliczanie nowych zasiłków");
            mnuKPPlaZasilkiAkcjeAkcjeGlobalne.Tag = new string[] { "KP-PLA-ZASILKI", "KP-PLA-ZASILKI-EDYCJA" };
            mnuKPPlaZasilkiAkcjeAkcjeGlobalne.Click += new EventHandler(mnuKPPlaZasilkiAkcjeAkcjeGlobalne_Click);
            mnuAktualizacje.DropDownItems.Add(mnuKPPlaZasilkiAkcjeAkcjeGlobalne);

            ToolStripMenuItem mnuKPPlaZasilkiAkcjeAkcjeGlobalneMinimalnyZasilek = new ToolStripMenuItem("Kartoteka zasiłkowa - zbiorowe wyrównanie miesięcznego zasiłku macierzyńskiego");
            mnuKPPlaZasilkiAkcjeAkcjeGlobalneMinimalnyZasilek.Tag = new string[] { "KP-PLA-ZASILKI", "KP-PLA-ZASILKI-EDYCJA" };
            mnuKPPlaZasilkiAkcjeAkcjeGlobalneMinimalnyZasilek.Click += new EventHandler(MnuKPPlaZasilkiAkcjeAkcjeGlobalneMinimalnyZasilek_Click);
            mnuAktualizacje.DropDownItems.Add(mnuKPPlaZasilkiAkcjeAkcjeGlobalneMinimalnyZasilek);

            // This entry sits among payroll items but carries KP-REJLP-UP codes instead of a
            // KP-PLA pair.
            ToolStripMenuItem mnuKPPlaZasilkiPrzeliczaniePodstwyUrlopu = new ToolStripMenuItem("Podstawy urlopu - zbiorowe przeliczanie miesiąca");
            mnuKPPlaZasilkiPrzeliczaniePodstwyUrlopu.Tag = new string[] { "KP-REJLP-UP", "KP-REJLP-UP-EDYCJA" };
            mnuKPPlaZasilkiPrzeliczaniePodstwyUrlopu.Click += new EventHandler(mnuKPPlaZasilkiPrzeliczaniePodstwyUrlopu_Click);
            mnuAktualizacje.DropDownItems.Add(mnuKPPlaZasilkiPrzeliczaniePodstwyUrlopu);

            // The second code here ends in ZMIANA, not EDYCJA as on the other tax entries.
            ToolStripMenuItem mnuKPPlaPodatkiRozliczenieRoczne = new ToolStripMenuItem("Rozliczenie roczne podatku - zbiorowe wg. oświadczeń");
            mnuKPPlaPodatkiRozliczenieRoczne.Tag = new string[] { "KP-PLA-PODAT", "KP-PLA-PODAT-ZMIANA" };
            mnuKPPlaPodatkiRozliczenieRoczne.Click += new EventHandler(mnuKPPlaPodatkiRozliczenieRoczne_Click);
            mnuAktualizacje.DropDownItems.Add(mnuKPPlaPodatkiRozliczenieRoczne);

            ToolStripMenuItem mnuKPPlaWydrukKZAROBK = new ToolStripMenuItem("Kartoteka zarobkowa - wydruk");
            mnuKPPlaWydrukKZAROBK.Tag = new string[] { "KP-PLA-ZAROBKI", "KP-PLA-ZAROBKI-DRUK" };
            mnuKPPlaWydrukKZAROBK.Click += new EventHandler(mnuKPPlaWydrukKZAROBK_Click);
            mnuAktualizacje.DropDownItems.Add(mnuKPPlaWydrukKZAROBK);

            // The submenu is attached to the form menu only after all seven entries have been
            // added to it.
            mnuMenu.Items.Add(mnuAktualizacje);
        }

        /// <summary>
        /// Unlike the other three buttons, this handler checks no permission. It shows the starting
        /// dialog first and checks the selection only after OK. Cancelling the dialog ends the
        /// handler without any message.
        /// </summary>
        private void btnPodatki_Click(object sender, EventArgs e)
        {
            // The using has no braces, so it covers the whole following if statement. The dialog
            // is disposed only after RokPodatkowy and ZrodloPrzychodow have been copied to the
            // card window.
            using (FrmPlaPodatkiWarPocz frmPodatkiWarPocz = new FrmPlaPodatkiWarPocz())

            if (frmPodatkiWarPocz.ShowDialog(this) == DialogResult.OK)
            {
                KontekstWybranychOsob kontekst = DajKontekst();

                // An empty selection gives only a warning, even though the user has already
                // confirmed the starting dialog.
                if (kontekst.LiczbaOsob == 0)
                {

                    OknaDialogowe.WarningSzablon("Nie wybrano żadnej osoby", "Uwaga");
                    return;
                }

                FrmPlaPodatki frmPodatki = FrmPlaPodatki.DajOknoWKontekscie(kontekst);
                frmPodatki.RokPodatkowy = frmPodatkiWarPocz.RokPodatkowy;
                frmPodatki.ZrodloPrzychodow = frmPodatkiWarPocz.ZrodloPrzychodow;
                // Shown non-modally with the context's parent window as owner, so this handler
                // returns at once.
                frmPodatki.Show(kontekst.OknoNadrzedne);
            }
        }
        /// <summary>
        /// Bbsługuje otwarcie kartoteki składników stałych
        /// </summary>
        private void btnStale_Click(object sender, EventArgs e)
        {
            //---------------- kontrola uprawnień
            if (!upr.CzyUprawniony("KP", "PLA", "STALE"))
            {
                // A missing KP/PLA/STALE permission stops the handler before the selection is
                // checked or any window is built.
                OknaDialogowe.BrakUprawnieniaDoFunkcji();
                return;
            }
            //---------------- kontrola wybranych osób
            if (DajWybraneOsoby().Length == 0)
            {

                OknaDialogowe.WarningSzablon("Nie wybrano żadnej osoby", "Uwaga");
                return;
            }
            //---------------- wybór typu umowy, za którą przeczytany będzie ostatni wpis składników stałych
            try
            {
                // The context is taken before the starting dialog, so it reflects the selection at
                // the moment of the click. Exceptions from building it, from the dialog and from
                // opening the card all reach the catch below.
                KontekstWybranychOsob kontekst = DajKontekst();

                // As with the tax dialog, the using without braces keeps the dialog alive through
                // the if, so its TypUmowy, GrupaUmow and WybranySkladnik can still be read.
                using (FrmPlaStaleWarPocz frmStaleWarPocz = new FrmPlaStaleWarPocz(upr))

                if (frmStaleWarPocz.ShowDialog(this) == DialogResult.OK) // wybór typu umowy
                {
                    // The three values chosen in the dialog are copied onto the card before Show,
                    // so they are set when the window opens.
                    FrmPlaStale frmStale = Infra.KP.Kadry.KPPLA_STALE.FrmPlaStale.DajOknoWKontekscie(kontekst);
                    frmStale.TypUmowy = frmStaleWarPocz.TypUmowy;
                    frmStale.GrupaUmow = frmStaleWarPocz.GrupaUmow;
                    frmStale.WybranySkladnik = frmStaleWarPocz.WybranySkladnik;
                    frmStale.Show(kontekst.OknoNadrzedne);
                }
            }
            catch (Exception ex)
            {
                OknaDialogowe.ErrorSzablon("Wystąpił błąd w działaniu kartoteki składników stałych", "Błąd", ex);
            }
        }
        /// <summary>
        /// Obsługuje otwarcie kartoteki chorobowej
        /// </summary>
        private void btnZasilki_Click(object sender, EventArgs e)
        {
            //---------------- kontrola uprawnień
            if (!upr.CzyUprawniony("KP", "PLA", "ZASILKI"))
            {
                // The permission for ZASILKI is checked first, then the selection, then the
                // accounting month, in that order.
                OknaDialogowe.BrakUprawnieniaDoFunkcji();
                return;
            }
            //---------------- kontrola wybranych osób
            if (DajWybraneOsoby().Length == 0)
            {
                OknaDialogowe.WarningSzablon("Nie wybrano żadnej osoby", "Uwaga");
                return;
            }

            // The accounting month is read before the context or any dialog, and outside the try.
            // An exception here is therefore not caught by this handler, while a null result ends
            // it with an error box.
            CntrlKPOkresyObrachunkowe cntrlOper = new CntrlKPOkresyObrachunkowe(upr);
            var miesiacObrachunkowy = cntrlOper.DajMiesiacObrachunkowyKP();
            if (miesiacObrachunkowy == null)
            {
                MessageBox.Show("Nie można wyznaczyć okresu sprawozdawczego", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            try
            {
                KontekstWybranychOsob kontekst = DajKontekst();

                using (FrmPlaZasilkiWarPocz frmZasilkiWarPocz = new FrmPlaZasilkiWarPocz(upr))

                if (frmZasilkiWarPocz.ShowDialog(this) == DialogResult.OK) // wybór typu umowy
                {
                    // Besides the two values from the starting dialog, the card receives the
                    // accounting month found above as OkresSpraw.
                    var frmZasilki = Infra.KP.Kadry.KPPLA_ZASILKI.FrmPlaZasilki.DajOknoWKontekscie(kontekst);
                    frmZasilki.TypUmowy = frmZasilkiWarPocz.TypUmowy;
                    frmZasilki.GrupaUmow = frmZasilkiWarPocz.GrupaUmow;
                    frmZasilki.OkresSpraw = miesiacObrachunkowy;
                    frmZasilki.Show(kontekst.OknoNadrzedne);
                }
            }
            catch (Exception ex)
            {
                OknaDialogowe.ErrorSzablon("Wystąpił błąd w działaniu kartoteki zasiłków chorobowych.", "Błąd", ex);
            }
        }
        /// <summary>
        /// Obsługuje otwarcie kartoteki zarobkowej
        /// </summary>
        private void btnZarobki_Click(object sender, EventArgs e)
        {
            //---------------- kontrola uprawnień
            if (!upr.CzyUprawniony("KP", "PLA", "ZAROBKI"))
            {
                OknaDialogowe.BrakUprawnieniaDoFunkcji();
                return;
            }
            //---------------- kontrola wybranych osób
            if (DajWybraneOsoby().Length == 0)
            {
                OknaDialogowe.WarningSzablon("Nie wybrano żadnej osoby", "Uwaga");
                return;
            }

            try
            {
                KontekstWybranychOsob kontekst = DajKontekst();
                // This card has no starting dialog: it is built from the context and shown at once
                // under the context's parent window.
                FrmPlaZarobki.DajOknoWKontekscie(kontekst).Show(kontekst.OknoNadrzedne);
            }
            catch (Exception ex)
            {
                OknaDialogowe.ErrorSzablon("Wystąpił błąd w działaniu kartoteki zarobkowej.", "Błąd", ex);
            }
        }

        /// <summary>
        /// Open to anyone who can reach the menu; no permission or selection check is made here.
        /// </summary>
        private void mnuKPPlaStaleAkcjeAkcjeGlobalne_Click(object sender, EventArgs e)
        {
            // The dialog is built outside the try, so only exceptions thrown while it is shown
            // reach the error message below.
            FrmPlaStaleZbioroweDM dmSkOgolne = new FrmPlaStaleZbioroweDM(upr, cntrl);
            try
            {
                dmSkOgolne.ShowDialog(this);
            }
            catch (Exception ex)
            {
                OknaDialogowe.ErrorSzablon("Wystąpił błąd w funkcji zbiorowego dopisania nowego składnika stałego lub zmiany wartości stałej.", "Błąd", ex);
            }
        }

        private void mnuKPPlaStaleZbioroweZmianaKategorii_Click(object sender, EventArgs e)
        {
            // As in the previous handler, only ShowDialog is inside the try, not the constructor.
            FrmPlaStaleZbioroweUstawKategor dmSzLP = new FrmPlaStaleZbioroweUstawKategor(upr, cntrl);
            try
            {
                dmSzLP.ShowDialog(this);
            }
            catch (Exception ex)
            {
                OknaDialogowe.ErrorSzablon("Wystąpił błąd w funkcji zbiorowego wpisywania kategorii dla składnika stałego nowego składnika stałego lub zmiany wartości stałej.", "Błąd", ex);
            }
        }

        /// <summary>
        /// Obsługa wydruku kartoteki składników stałych
        /// </summary>
        private void mnuKPPlaStaleWydruk__Click(object sender, EventArgs e)
        {
            // This is the only menu handler without a try block, so an exception from the print
            // leaves this handler without the error template.
            cntrl.KPPLA_STALE_DRUK();
        }

        private void mnuKPPlaZasilkiAkcjeAkcjeGlobalne_Click(object sender, EventArgs e)
        {
            try
            {
                // This form is passed to the controller, which carries out the bulk benefit
                // calculation. Any exception is shown with the message below.
                cntrl.PokazZbioroweObliczanieKPPlaZasilki(this);
            }
            catch (Exception ex)
            {
                OknaDialogowe.ErrorSzablon("Wystąpił błąd w funkcji zbiorowego obliczania nowych zasiłków", "Błąd", ex);
            }
        }

        private void mnuKPPlaZasilkiPrzeliczaniePodstwyUrlopu_Click(object sender, EventArgs e)
        {
            try
            {
                // This entry holds KP-REJLP-UP codes, yet the work is still delegated to the
                // payroll controller.
                cntrl.KPPLA_PodstUrlop_AkcjeZbiorowe_Oblicz(this);
            }
            catch (Exception ex)
            {
                OknaDialogowe.ErrorSzablon("Wystąpił błąd w funkcji zbiorowego przeliczania podstaw urlopu", "Błąd", ex);
            }
        }
        /// <summary>
        /// Obsługuje zbiorowe rozliczenie podatków
        /// </summary>
        private void mnuKPPlaPodatkiRozliczenieRoczne_Click(object sender, EventArgs e)
        {
            try
            {
                // Here the constructor is inside the try as well, so a failure while building the
                // dialog is also reported with the template.
                FrmPlaPodatkiRozliczRoczneZbiorowo dmSiPRZ = new FrmPlaPodatkiRozliczRoczneZbiorowo(upr, cntrl);
                dmSiPRZ.ShowDialog(this);
            }
            catch (Exception ex) { OknaDialogowe.ErrorSzablon("Wystąpił błąd w funkcji zbiorowego rozliczania podatków", "Błąd", ex); }
        
        }
        /// <summary>
        /// Wydruk zbiorczy KZAROBK
        /// </summary>

        private void mnuKPPlaWydrukKZAROBK_Click(object sender, EventArgs e)
        {
            try
            {
                // The bulk print of the earnings card is delegated to the controller with this
                // form passed in. Errors are reported in the same way as in the other bulk
                // functions.
                cntrl.KPPLA_WYPLATY_AkcjeZbiorowe_DRUK(this);
            }
            catch (Exception ex)
            { 
                OknaDialogowe.ErrorSzablon("Wystąpił błąd w funkcji zbiorowego wydruku kartoteki zarobkowej", "Błąd", ex);
            
            }
        }

        private void MnuKPPlaZasilkiAkcjeAkcjeGlobalneMinimalnyZasilek_Click(object sender, EventArgs e)
        {
            try
            {
                // Runs the bulk adjustment of the monthly maternity benefit through the
                // controller. Any exception ends in the templated error box.
                cntrl.KPPLA_ZASILKI_AkcjeZbiorowe_MinimalnyZASILEKMc(this);
            }
            catch (Exception ex)
            {
                OknaDialogowe.ErrorSzablon("Wystąpił błąd w funkcji zbiorowego wyrównania miesięcznego zasiłku macierzyńskiego", "Błąd", ex);

            }
        }
    }
}
