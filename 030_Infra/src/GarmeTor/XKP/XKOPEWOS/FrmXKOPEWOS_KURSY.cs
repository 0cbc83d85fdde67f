/*
 * Shows the courses and trainings of the selected person in a grid and lets the user add, change,
 * delete and print them through the controller. The grid is bound to bdsKursy, which follows the
 * KPKOP_KPKOPKursy relation under bdsKPKOP, and bdsKPKOP reads the controller's shared
 * EWOSDataSet. The grid therefore lists the course rows of whichever KPKOP row is current.
 * WczytanieDanychWybranejOsoby reloads the data, moves bdsKPKOP to the person's row and rebuilds
 * the cell note managers. After each successful add, change or delete, the person's course rows
 * are cleared and loaded again.
 */
using System;
using System.Data;
using System.Windows.Forms;

using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra.KP.Dziedzinowa;
using Infra.Standardy;

namespace Infra.GarmeTor.XKP.XKOPEWOS
{
/// <summary>
/// Formatka z kursami i szkoleniami wybranej osoby.
/// </summary>
    public partial class FrmXKOPEWOS_KURSY : OknoWybranaOsobaXKOP
    {
        /// <summary>
        /// Controler odpowiedzialny za logikę okna.
        /// </summary>
        private CtrlXKOPEWOS_KURSY cntrlKursy = null;

        /// <summary>
        /// Each of these four fields is created by DodajCellNoteManagery and disposed and set to
        /// null by ZwolnijCellNoteManagery, so a field is null whenever its manager is not attached
        /// to the grid.
        /// </summary>
        private Formy.CellNoteManager cnmKodKursu; //KP.KOP.Kursy.KodKursu
        private Formy.CellNoteManager cnmKodSpecjalizacji; //KP.KOP.Kursy.KodSpecjalizacji
        private Formy.CellNoteManager cnmKodNastKursu; //KP.KOP.Kursy.KodNastKursu
        private Formy.CellNoteManager cnmKomentarz; //KP.KOP.Kursy.Komentarz

        /// <summary>
        /// Builds only the designer controls: cntrlKursy stays null and bdsKPKOP keeps the dataset
        /// created in InitializeComponent.
        /// </summary>
        public FrmXKOPEWOS_KURSY()
        {
            InitializeComponent();
        }

        public FrmXKOPEWOS_KURSY(CtrlXKOPEWOS_KURSY cntrlKursy)
            : base(cntrlKursy)
        {
            // InitializeComponent must run first, because it creates infraFormExtender and
            // bdsKPKOP, which the next lines use.
            InitializeComponent();
            infraFormExtender.ExtendForm();
            this.cntrlKursy = cntrlKursy;
            // Replaces the designer's empty dataset with the controller's shared one, so the grid
            // shows whatever rows the controller loads.
            bdsKPKOP.DataSource = cntrlKursy.CntrlXKOPEWOS.EWOSDataSet;
        }

        /// <summary>
        /// Otwarcie okna do edycji danych wybranej osoby
        /// </summary>
        /// <param name="oknowywolujace"></param>
        public override void OtworzOknoDoEdycji(Form oknowywolujace)
        {
            // The public entry point always opens the window in ModyfikacjaZBazy mode.
            OtworzOknoDoEdycji(oknowywolujace, Infra.GarmeTor.XKP.StrukturyDanychKP.TrybPracyOknaEnum.ModyfikacjaZBazy);
        }

        public KPKOPKursy WybranyKPKOPKursy
        {
            get
            {
                // Stays null when bdsKursy has no current row; otherwise the row behind the
                // current DataRowView is converted into a KPKOPKursy structure.
                KPKOPKursy strukturaKP = null;

                if (bdsKursy.Current != null)
                {
                    strukturaKP = KPKOPKursy.DataRow2KPKOPKursy
                        ((GarmeTor.XKP.XKOPEWOS.XKOPEWOSDataSet.KPKOPKursyRow)((DataRowView)bdsKursy.Current).Row);
                }
                return strukturaKP;
            }
        }

        /// <summary>
        /// Otwarcie okna do edycji danych wybranej osoby
        /// <param name="oknowywolujace"></param>
        /// </summary>
        private void OtworzOknoDoEdycji(Form oknowywolujace, StrukturyDanychKP.TrybPracyOknaEnum trybpracyokna)
        {
            this.TrybPracyOkna = trybpracyokna;
            WczytanieDanychWybranejOsoby();
            if (this.MainMenuStrip != null) //aby uniknąć wyjątku, gdy menu nie zostało przypisane, ani nie wczytano go z zasobów
            {
                if (this.MainMenuStrip.AllowMerge) //otrzymuje przywrócenie do poprzedniego stanu
                {
                    // Merges the calling window's menu items into this window's menu. AllowMerge
                    // is cleared right after, so later calls skip this merge.
                    ToolStripManager.Merge(oknowywolujace.MainMenuStrip, this.MainMenuStrip);
                }
                this.MainMenuStrip.AllowMerge = false; //menu pozostaje w tym oknie
            }
            // A window that is already shown is only brought to the front; otherwise it is shown
            // with the calling window as its owner.
            if (this.Visible)
            {
                this.Activate();
            }
            else //okno nie istnieje
            {
                this.Show(oknowywolujace);
            }
        }

        /// <summary>
        /// Each field is set to null after release, so a second call finds nothing to dispose,
        /// since null managers are skipped.
        /// </summary>
        private void ZwolnijCellNoteManagery()
        {
            ZwolnijCellNoteManagera(cnmKodKursu);
            cnmKodKursu = null;
            ZwolnijCellNoteManagera(cnmKodSpecjalizacji);
            cnmKodSpecjalizacji = null;
            ZwolnijCellNoteManagera(cnmKodNastKursu);
            cnmKodNastKursu = null;
            ZwolnijCellNoteManagera(cnmKomentarz);
            cnmKomentarz = null;
        }

        private void ZwolnijCellNoteManagera(Infra.Formy.CellNoteManager manager)
        {
            if (manager != null)
            {
                manager.Enabled = false;
                manager.Dispose();
            }
        }

        /// <summary>
        /// Dodaje do siatki containery typu CellNoteManager
        /// </summary>
        private void DodajCellNoteManagery()
        {
            // All four managers attach to infraFlexGrid1, and each is given two column names from
            // the KPKOPKursy table. All four have PokazPusteNotatki turned off.
            GarmeTor.XKP.XKOPEWOS.XKOPEWOSDataSet dataSet = cntrlKursy.CntrlXKOPEWOS.EWOSDataSet;
            cnmKodKursu = new Infra.Formy.CellNoteManager(infraFlexGrid1,
                dataSet.KPKOPKursy.KPSlRozneOpisKodKursuColumn.ColumnName,
                dataSet.KPKOPKursy.ExprKodINazwaKursuColumn.ColumnName);
            cnmKodKursu.PokazPusteNotatki = false;

            cnmKodSpecjalizacji = new Infra.Formy.CellNoteManager(infraFlexGrid1,
                dataSet.KPKOPKursy.KPSlRozneOpisKodSpecjalizacjiColumn.ColumnName,
                dataSet.KPKOPKursy.ExprKodINazwaSpecjalizacjiColumn.ColumnName);
            cnmKodSpecjalizacji.PokazPusteNotatki = false;

            cnmKodNastKursu = new Infra.Formy.CellNoteManager(infraFlexGrid1,
                dataSet.KPKOPKursy.KPSlRozneOpisKodNastKursuColumn.ColumnName,
                dataSet.KPKOPKursy.ExprKodINazwaNastKursuColumn.ColumnName);
            cnmKodNastKursu.PokazPusteNotatki = false;

            cnmKomentarz = new Infra.Formy.CellNoteManager(infraFlexGrid1,
                dataSet.KPKOPKursy.KomentarzColumn.ColumnName,
                dataSet.KPKOPKursy.NrDokumentuColumn.ColumnName);
            cnmKomentarz.PokazPusteNotatki = false;
        }

        /// <summary>
        /// Wczytanie danych wybranej osoby (w oknie nadrzędnym)
        /// </summary>
        override public void WczytanieDanychWybranejOsoby()
        {
            // The managers are released before the dataset is refilled and are created again only
            // at the end, after bdsKPKOP has been positioned.
            ZwolnijCellNoteManagery();

            cntrlKursy.WczytanieDanychWybranejOsobyDataSet(); //wczytanie danych pracownika do okna

            XKOP WybranyPracownik = cntrlKursy.WybranyXKOP;

            // If there is no selected employee, the name boxes keep their previous text.
            if (WybranyPracownik != null)
            {
                nrewidTextBox.Text = WybranyPracownik.nrEwid.ToString();
                imie1TextBox.Text = WybranyPracownik.imie1;
                imie2TextBox.Text = WybranyPracownik.imie2;
                nazwiskoTextBox.Text = WybranyPracownik.nazwisko;
            }

            var dateset = (XKOPEWOSDataSet)bdsKPKOP.DataSource;
            XKOPEWOSDataSet.KPKOPDataTable tableKPKOP = dateset.KPKOP;

            // A linear search for the KPKOP row whose NrEwid matches the chosen person; if that
            // row is the third one, i is 2 and Position becomes 2, so bdsKursy lists that person's
            // courses. If no row matches, the position is left unchanged.
            for (int i = 0; i < tableKPKOP.Count; i++)
            {
                if (tableKPKOP[i].NrEwid == this.WybranaOsoba.NrEwid)
                {
                    bdsKPKOP.Position = i;
                    break;
                }
            }

            DodajCellNoteManagery();
        }


        private void OdswiezKursyWybranejOsoby()
        {
            // Removes this person's course rows from the table first, so the reload starts with
            // none of them for this NrEwid.
            cntrlKursy.CntrlXKOPEWOS.EWOSDataSet.KPKOPKursy.WyczyscDaneOsoby(WybranaOsoba.NrEwid);
            WczytanieDanychWybranejOsoby();
        }

        private void FrmXKOPEWOS_KURSY_Load(object sender, EventArgs e)
        {
            Uprawnienia operacjeUprawnienia = this.cntrlKursy.CntrlXKOPEWOS.UprawnieniaOperatora;
            // The EDYCJA right keeps all three edit buttons. Without it, NOWY, ZMIANA and USUN are
            // checked one by one, and each missing right hides its button. Buttons are only hidden
            // here, never shown.
            if (!operacjeUprawnienia.CzyUprawniony("KP", "EWOSOB", "KURSY", "EDYCJA"))
            {
                if (!operacjeUprawnienia.CzyUprawniony("KP", "EWOSOB", "KURSY", "NOWY"))
                {
                    this.infraForm5Buttons1.BtnDopisz.Visible = false;
                }
                if (!operacjeUprawnienia.CzyUprawniony("KP", "EWOSOB", "KURSY", "ZMIANA"))
                {
                    this.infraForm5Buttons1.BtnZmien.Visible = false;
                }
                if (!operacjeUprawnienia.CzyUprawniony("KP", "EWOSOB", "KURSY", "USUN"))
                {
                    this.infraForm5Buttons1.BtnUsun.Visible = false;
                }
            }

            // Printing is checked separately, whether or not editing is allowed.
            if (!operacjeUprawnienia.CzyUprawniony("KP", "EWOSOB", "KURSY", "DRUK"))
            {
                this.infraForm5Buttons1.BtnDrukuj.Visible = false;
            }
        }


        private void FrmXKOPEWOS_KURSY_Shown(object sender, EventArgs e)
        {
            // Once the form is on screen, the managers created during loading are disposed and
            // replaced with new ones.
            ZwolnijCellNoteManagery();
            DodajCellNoteManagery();
        }

        private void bdsKursy_CurrentChanged(object sender, EventArgs e)
        {
            // Fills the status strip from the current course: its modification time, or "(brak)"
            // when dataCzas has no value, and the operator described by DajOpisUzytkownika. Both
            // labels show "(brak)" when no course is selected.
            KPKOPKursy WybranyKursOsoby = WybranyKPKOPKursy;

            if (WybranyKursOsoby != null)
            {
                lblKontaktyDataCzas.Text = WybranyKursOsoby.dataCzas.HasValue ? WybranyKursOsoby.dataCzas.Value.ToString() : "(brak)";
                lblKontaktyOper.Text = cntrlKursy.CntrlXKOPEWOS.UprawnieniaOperatora.DajOpisUzytkownika(WybranyKursOsoby.oper);
            }
            else
            {
                lblKontaktyDataCzas.Text = "(brak)";
                lblKontaktyOper.Text = "(brak)";
            }
        }

        #region Metody do przycisków

        private void infraForm5Buttons1_DopiszClick(object sender, EventArgs e)
        {
            try
            {
                // The list is refreshed only when Dopisz returns a non-null result. A missing
                // permission shows the no-permission dialog, and any other exception is passed to
                // the add-failed dialog.
                if (cntrlKursy.Dopisz(this) != null)
                {
                    OdswiezKursyWybranejOsoby();
                }
            }
            catch (BrakUprawnienException)
            {
                OknaDialogowe.BrakUprawnieniaDoFunkcji();
            }
            catch (Exception i)
            {
                OknaDialogowe.DodawanieNiePowiodloSie(this.FindForm(), i);
            }
        }

        private void infraForm5Buttons1_ZmienClick(object sender, EventArgs e)
        {
            // Changing requires a selected course; without one, only a message is shown.
            KPKOPKursy wybranyKurs = this.WybranyKPKOPKursy;
            if (wybranyKurs != null)
            {
                try
                {
                    // Refreshes only when Modyfikuj returns a non-null result; errors are reported
                    // the same way as when adding.
                    if (cntrlKursy.Modyfikuj(wybranyKurs, this) != null)
                    {
                        OdswiezKursyWybranejOsoby();
                    }
                }
                catch (BrakUprawnienException)
                {
                    OknaDialogowe.BrakUprawnieniaDoFunkcji();
                }
                catch (Exception i)
                {
                    OknaDialogowe.ModyfikacjaNiePowiodlaSie(this.FindForm(), i);
                }
            }
            else
            {
                OknaDialogowe.AsteriskSzablon("Nie zaznaczony pozycji.");
            }
        }

        private void infraForm5Buttons1_UsunClick(object sender, EventArgs e)
        {
            KPKOPKursy wybranyKurs = this.WybranyKPKOPKursy;
            if (wybranyKurs != null)
            {
                // Deleting happens only after the user answers Yes. The list is refreshed whenever
                // UsunInt returns without an exception.
                System.Windows.Forms.DialogResult wynik = OknaDialogowe.Usunac(this.FindForm());
                if (wynik == DialogResult.Yes)
                {
                    try
                    {
                        cntrlKursy.UsunInt(wybranyKurs);
                        OdswiezKursyWybranejOsoby();
                    }
                    catch (BrakUprawnienException)
                    {
                        OknaDialogowe.BrakUprawnieniaDoFunkcji();
                    }
                    catch (Exception i)
                    {
                        OknaDialogowe.UsuniecieNiePowiodloSie(this.FindForm(), i);
                    }
                }
            }
            else
            {
                OknaDialogowe.AsteriskSzablon("Nie zaznaczony pozycji.");
            }
        }

        private void infraForm5Buttons1_DrukujClick(object sender, EventArgs e)
        {
            try
            {
                // Passes the grid and its binding source to the controller for printing. Only the
                // permission exception is caught here; any other exception leaves this handler.
                cntrlKursy.Drukuj(this.infraFlexGrid1, this.bdsKursy, this);
            }
            catch (BrakUprawnienException)
            {
                OknaDialogowe.BrakUprawnieniaDoFunkcji();
            }
        }
        #endregion
    }
}
