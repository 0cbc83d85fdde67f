/*
 * Shows and edits one person's earlier employment periods with outside employers, using a
 * controller passed to the constructor. The grid binds to bdsObcyPrac, which follows the
 * KPKOP_KPObcyPrac relation under bdsKPKOP, and the constructor points bdsKPKOP at the
 * controller's shared data set. WczytanieDanychWybranejOsoby asks the controller to fill that data
 * set, copies the person's identity into the header and moves bdsKPKOP onto the person's row so
 * the grid lists only that person's entries. The add, change and delete handlers call the
 * controller and, after success, clear and reload the person's entries; print also goes to the
 * controller.
 */
using System.Data;
using System.Windows.Forms;
using C1.Win.C1List;
using C1.Win.C1TrueDBGrid;
using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra.KP.Dziedzinowa;
using Infra.Standardy;
using Infra.GarmeTor.XKP.StrukturyDanychKP;
using Infra.KP.ObslugaKP;
using Infra.KP.WyborSlownikow;
using Narzedzia;
using System;
 

namespace Infra.GarmeTor.XKP.XKOPEWOS
{
    /// <summary>
    /// Okno konserwacji informacji o poprzednich okresach zatrudnienia osoby u obcych pracodawców
    /// </summary>
    public partial class FrmXKOPEWOS_OBCYPRAC : OknoWybranaOsobaXKOP
    {

        /// <summary>
        /// Set only by the controller constructor; the parameterless constructor leaves it null, so
        /// loading, permissions and the button handlers depend on the other constructor.
        /// </summary>
        private CtrlXKOPEWOS_OBCYPRAC cntrlObcyPrac;


        /// <summary>
        /// Konstruktor główny tworzący instancję klasy z uzyciem designera
        /// </summary>
        public FrmXKOPEWOS_OBCYPRAC()
        {
            InitializeComponent();
        }

        public FrmXKOPEWOS_OBCYPRAC(CtrlXKOPEWOS_OBCYPRAC cntrlObcyPrac)
            : base(cntrlObcyPrac)
        {
            InitializeComponent();

            infraFormExtender.ExtendForm();

            this.cntrlObcyPrac = cntrlObcyPrac;
            // Replaces the empty data set built by the designer with the controller's one;
            // bdsObcyPrac follows automatically because its DataSource is bdsKPKOP.
            bdsKPKOP.DataSource = cntrlObcyPrac.CntrlXKOPEWOS.EWOSDataSet;
        }

        /// <summary>
        /// Otwarcie okna do edycji
        /// </summary>
        /// <param name="oknowywolujace">
        /// Okno wywołujące
        /// </param>
        public override void OtworzOknoDoEdycji(Form oknowywolujace)
        {
            // The public overload always opens the window in Post mode.
            OtworzOknoDoEdycji(oknowywolujace, TrybPracyOknaEnum.Post);
        }


        /// <summary>
        /// Przygotowuje form do trybu pracy jako element formu
        /// </summary>
        public FrmXKOPEWOS_OBCYPRAC DajOknoTylkoSiatka()
        {
            // The mode is set before loading so the data is read for grid-only use; the returned
            // form is meant to be embedded in another window.
            TrybPracyOkna = TrybPracyOknaEnum.TylkoSiatka;
            WczytanieDanychWybranejOsoby();

            if (MainMenuStrip != null)
            {
                MainMenuStrip.Visible = false;
            }

            // The menu is hidden, detached from its parent and dropped so it takes no space in the
            // host.
            menuStrip.Visible = false;
            menuStrip.Parent = null;
            menuStrip = null;

            // Header, button panel and status bar are hidden, leaving only the grid visible.
            panelNazwiskoImiona.Visible = false;
            panel1.Visible = false;
            statusStrip1.Visible = false;


            // A to dlatego że w tym trybie rezygnujemy z infraTooloStrip5Buttons
            MinimumSize = new System.Drawing.Size(1, 1);

            toolStripContainer.TopToolStripPanelVisible = false;
            // Key handling and the splash are turned off so the embedded grid does not react like
            // a standalone window.
            infraFormExtender.SupressKeyEvents = true;
            infraFormExtender.HideSplash();

            return this;
        }


        /// <summary>
        /// Wybrany przez operatora obcy pracodawca
        /// </summary>
        public KPObcyPrac WybranyKPObcyPrac
        {
            get
            {
                // Null when the binding source has no current row, for example when the person has
                // no entries.
                KPObcyPrac oKPObcyPrac = null;
                if (bdsObcyPrac.Current!=null)
                {
                    var vDataRow = (((DataRowView)(bdsObcyPrac.Current)).Row);
                    // The current row is cast to the typed data set row and then converted by
                    // DataRow2KPObcyPrac.
                    var rKPObcyPrac = (XKOPEWOSDataSet.KPObcyPracRow)vDataRow;
                    oKPObcyPrac = KPObcyPrac.DataRow2KPObcyPrac(rKPObcyPrac);
                }
                return oKPObcyPrac;
            }
        }


        /// <summary>
        /// Otwarcie okna  do edycji
        /// </summary>
        /// <param name="oknowywolujace">
        /// Okno wywołujące
        /// </param>
        /// <param name="trybpracyokna">
        /// Tryb pracy otwartego okna
        /// </param>
        private void OtworzOknoDoEdycji(Form oknowywolujace, TrybPracyOknaEnum trybpracyokna)
        {
            TrybPracyOkna = trybpracyokna;

            WczytanieDanychWybranejOsoby();

            if (MainMenuStrip != null)
            {
                // The caller's menu is merged into this form's menu once; AllowMerge is then
                // cleared so reopening the window does not merge it again.
                if (MainMenuStrip.AllowMerge)
                {
                    ToolStripManager.Merge(oknowywolujace.MainMenuStrip, MainMenuStrip);
                }
                MainMenuStrip.AllowMerge = false;
            }

            // An already visible window is only brought to front; otherwise it is shown as owned
            // by the caller.
            if (Visible)
            {
                Activate();
            }
            else
            {
                Show(oknowywolujace);
            }
        }


        /// <summary>
        /// Wczytywnia danych wybranej osoby.
        /// </summary>
        public override void WczytanieDanychWybranejOsoby()
        {
            // The controller fills the data set first so the KPKOP table holds the person's row
            // before positioning below.
            cntrlObcyPrac.WczytanieDanychWybranejOsobyDataSet();

            XKOP oXKOP = cntrlObcyPrac.WybranyXKOP;
            // If the controller has no selected XKOP, the identity text boxes keep their previous
            // values.
            if (oXKOP != null)
            {
                nrewidTextBox.Text = oXKOP.nrEwid.ToString();
                imie1TextBox.Text = oXKOP.imie1;
                imie2TextBox.Text = oXKOP.imie2;
                nazwiskoTextBox.Text = oXKOP.nazwisko;
            }

            try
            {
                XKOPEWOSDataSet.KPKOPDataTable ot = ((XKOPEWOSDataSet)bdsKPKOP.DataSource).KPKOP;

                // Linear search for the first row with the person's NrEwid; with rows 5, 12, 7 and
                // person 12, Position becomes 1. If none matches, the position stays where it was.
                for (int idx = 0; idx < ot.Count; idx++)
                {
                    
                    if (ot[idx].NrEwid == WybranaOsoba.NrEwid)
                    {
                        bdsKPKOP.Position = idx;

                        break;
                    }
                }
            }
            catch
            {
            }

        }

        private void OdswiezObcyPracWybranejOsoby()
        {
            // The person's cached entries are cleared before reloading so rows changed by the
            // controller are read again rather than kept from the earlier load.
            cntrlObcyPrac.CntrlXKOPEWOS.EWOSDataSet.KPObcyPrac.WyczyscDaneOsoby(WybranaOsoba.NrEwid);
            WczytanieDanychWybranejOsoby();
        }



        #region obsługa faktycznego form

        /// <summary>
        /// Zdarzenie przed załadowaniem okna.
        /// Sprawdza uprawnienia operatora do obsługi funkji.
        /// </summary>
        private void FrmXKOPEWOS_OBCYPRAC_Load(object sender, EventArgs e)
        {
            Uprawnienia oUprawnienia = cntrlObcyPrac.CntrlXKOPEWOS.UprawnieniaOperatora;

            // EDYCJA grants all three edit buttons at once; only without it are NOWY, ZMIANA and
            // USUN checked one by one.
            if (!oUprawnienia.CzyUprawniony("KP", "EWOSOB", "OBCYPRAC", "EDYCJA"))
            {
                if (!oUprawnienia.CzyUprawniony("KP", "EWOSOB", "OBCYPRAC", "NOWY"))
                {
                    infraForm5Buttons1.BtnDopisz.Visible = false;
                }
                if (!oUprawnienia.CzyUprawniony("KP", "EWOSOB", "OBCYPRAC", "ZMIANA"))
                {
                    infraForm5Buttons1.BtnZmien.Visible = false;
                }
                if (!oUprawnienia.CzyUprawniony("KP", "EWOSOB", "OBCYPRAC", "USUN"))
                {
                    infraForm5Buttons1.BtnUsun.Visible = false;
                }
            }
            // Printing is checked separately, whatever the edit rights are.
            if (!oUprawnienia.CzyUprawniony("KP", "EWOSOB", "OBCYPRAC", "DRUK"))
            {
                infraForm5Buttons1.BtnDrukuj.Visible = false;
            }
        }

        /// <summary>
        /// Zdarzenie po załadowaniu okna.
        /// </summary>
        private void FrmXKOPEWOS_OBCYPRAC_Shown(object sender, EventArgs e)
        {
            
        }


        private void bdsObcyPrac_CurrentChanged(object sender, EventArgs e)
        {
            KPObcyPrac wybranyKPObcyPrac = WybranyKPObcyPrac;
            if (wybranyKPObcyPrac != null)
            {
                // An entry whose timestamp is empty shows the placeholder instead of a date.
                lblKontaktyDataCzas.Text = wybranyKPObcyPrac.dataCzas.HasValue ? wybranyKPObcyPrac.dataCzas.Value.ToString() : "(brak)";
                // The stored operator identifier is turned into a readable description by the
                // permissions object.
                lblKontaktyOper.Text = cntrlObcyPrac.CntrlXKOPEWOS.UprawnieniaOperatora.DajOpisUzytkownika(wybranyKPObcyPrac.oper);
            }
            else
            {
                // With no current row both status labels fall back to the placeholder.
                lblKontaktyDataCzas.Text = "(brak)";
                lblKontaktyOper.Text = "(brak)";
            }
        }


        /// <summary>
        /// Obsługa dopisania nowego rekordu
        /// </summary>
        private void infraForm5Buttons1_DopiszClick(object sender, EventArgs e)
        {
            try
            {
                // Only a non-null result from the controller triggers the reload; a null result
                // leaves the grid as it is.
                if (cntrlObcyPrac.Dopisz(this) != null)
                {
                    OdswiezObcyPracWybranejOsoby();
                }
            }
            catch (BrakUprawnienException)
            {
                // A missing permission shows its own message; any other error is reported as a
                // failed addition on the containing form.
                OknaDialogowe.BrakUprawnieniaDoFunkcji();
            }
            catch (Exception ex)
            {
                OknaDialogowe.DodawanieNiePowiodloSie(FindForm(), ex);
            }
        }

        public void DopiszClick()
        {
            // Lets a host, such as a window embedding the grid-only form, trigger the action; the
            // handler ignores sender and arguments, so nulls are passed.
            infraForm5Buttons1_DopiszClick(null, null);
        }

        /// <summary>
        /// Obsługa zmian w wierszu
        /// </summary>
        private void infraForm5Buttons1_ZmienClick(object sender, EventArgs e)
        {
            KPObcyPrac wybranyKPObcyPrac = WybranyKPObcyPrac;

            // Without a current row a message is shown and the controller is not called.
            if (wybranyKPObcyPrac != null)
            {
                try
                {
                    if (cntrlObcyPrac.Modyfikuj(wybranyKPObcyPrac, this) != null)
                    {
                        OdswiezObcyPracWybranejOsoby();
                    }
                }
                catch (BrakUprawnienException) { OknaDialogowe.BrakUprawnieniaDoFunkcji(); }
                catch (Exception ex)
                {
                    OknaDialogowe.ModyfikacjaNiePowiodlaSie(FindForm(), ex);
                }
            }
            else
            {
                OknaDialogowe.AsteriskSzablon("Nie zaznaczony pozycji.");
            }
        }

        public void ZmienClick()
        {
            infraForm5Buttons1_ZmienClick(null, null);
        }

        /// <summary>
        /// Obsługa usunięcia wiersza
        /// </summary>
        private void infraForm5Buttons1_UsunClick(object sender, EventArgs e)
        {
            KPObcyPrac wybranyKPObcyPrac = WybranyKPObcyPrac;
            if (wybranyKPObcyPrac != null)
            {
                // Deletion goes ahead only when the operator confirms with Yes.
                if (OknaDialogowe.Usunac(FindForm()) == DialogResult.Yes)
                {
                    try
                    {
                        cntrlObcyPrac.UsunInt(wybranyKPObcyPrac);
                        // UsunInt returns nothing to test, so the reload runs whenever it does not
                        // throw.
                        OdswiezObcyPracWybranejOsoby();
                    }
                    catch (BrakUprawnienException) { OknaDialogowe.BrakUprawnieniaDoFunkcji(); }
                    catch (Exception ex)
                    {
                        OknaDialogowe.UsuniecieNiePowiodloSie(FindForm(), ex);
                    }
                }
            }
            else
            {
                OknaDialogowe.AsteriskSzablon("Nie zaznaczony pozycji.");
            }
        }

        public void UsunClick()
        {
            infraForm5Buttons1_UsunClick(null, null);
        }

        /// <summary>
        /// Obsługa druku grida zgodnie z ustawieniami 
        /// </summary>
        private void infraForm5Buttons1_DrukujClick(object sender, EventArgs e)
        {
            try
            {
                // The grid and its binding source are passed so the controller prints the rows as
                // they are bound in this window. Only a permission error is caught here; other
                // exceptions leave the handler.
                cntrlObcyPrac.Drukuj(infraFlexGrid1, bdsObcyPrac, this);
            }
            catch (BrakUprawnienException)
            {
                OknaDialogowe.BrakUprawnieniaDoFunkcji();
            }
        }

        #endregion
    }
}
