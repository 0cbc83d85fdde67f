/*
 * Shows the rows of the data set's KPKUPiCStKosz table for a chosen change date and lets the user
 * add, change, delete and print them. The constructor moves the date edit and the two radio
 * buttons into tool strips. Load then sets the allowed date range and the start date, and the date
 * edit's ValueChanged clamps the value and calls SetData. SetData refills ds through
 * cntrl.GetData, using the wszystkie flag set by the radio buttons. bds_CurrentChanged sets the
 * buttons from the current row, and each successful add, change, delete or refresh ends in
 * SetData.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra.KP.Dziedzinowa;
using C1.Win.C1Input;
using Infra.Standardy;
using Infra.GarmeTor;
using Infra.KP.OkresyObrachunkowe;
using Infra.KP.OkresyObrachunkowe.Dziedzinowa;
using Infra.GarmeTor.XKP;

namespace Infra.KP.Kadry.KPZATR_Stkosz
{
    using XOkresy = Infra.GarmeTor.XOkresy;
    using Narzedzia = Infra.Formy.Narzedzia;
    public partial class FrmKPZATR_StKosz : Form
    {
        /// <summary>
        /// Chooses the form's variant: BRAK hides tlsBraki and sets the "komu brak" title, and
        /// WYDRUK makes today the earliest selectable change date.
        /// </summary>
        public enum Tryb
        {
            PODGLAD = 0,
            BRAK = 1,
            WYDRUK = 2
        }

        // { dodanie kontrolki aplikacji na górze okna
        private Uprawnienia upr;

        private CntrlKPZATR_StKosz cntrl;
        // } dodanie kontrolki aplikacji na górze okna

        KPOkresySprawozdawcze okres;

        /// <summary>
        /// Read only in Load, to pick the date range, the tlsBraki visibility and the window title.
        /// </summary>
        private Tryb tryb;

        /// <summary>
        /// Bounds kept by dtpDataZmiany_ValueChanged; both are filled in Load.
        /// </summary>
        DateTime maxDataZmiany, minDataZmiany;

        /// <summary>
        /// Passed to cntrl.GetData; starts false, matching rdbOstatnie being checked in the
        /// designer.
        /// </summary>
        bool wszystkie;

        public FrmKPZATR_StKosz(Uprawnienia upr, CntrlKPZATR_StKosz cntrl, Tryb tryb)
        {
            InitializeComponent();
            // { dodanie kontrolki aplikacji na górze okna
            this.cntrl = cntrl;
            this.upr = upr;
            this.tryb = tryb;
            // } dodanie kontrolki aplikacji na górze okna

            CntrlKPOkresyObrachunkowe cntrlKPOkresyObrachunkowe = new CntrlKPOkresyObrachunkowe(upr);

            // The width is read before hosting, and AutoSize is off on the host, so toolStrip1 is
            // widened by that width plus a 10-pixel margin to fit the label and the edit.
            int pw = dtpDataZmiany.Width;
            ToolStripControlHost paramTstp1 = new ToolStripControlHost(dtpDataZmiany);
            paramTstp1.AutoSize = false;          
            toolStrip1.Items.Add(paramTstp1);
            toolStrip1.Width += pw + 10;

            ToolStripControlHost rdbO = new ToolStripControlHost(rdbOstatnie);
            ToolStripControlHost rdbW = new ToolStripControlHost(rdbWszystkie);
            rdbO.AutoSize = false;
            rdbW.AutoSize = false;
            tstZmiany.Items.Add(rdbO);
            tstZmiany.Items.Add(rdbW);
            // Same sizing for the radio strip: the sum of both button widths plus 15 pixels.
            tstZmiany.Width = rdbOstatnie.Width + rdbWszystkie.Width + 15;


            okres = cntrlKPOkresyObrachunkowe.DajMiesiacObrachunkowyKP();
        }

        private void FrmKPZATR_StKosz_Load(object sender, EventArgs e)
        {
            // The lower bound is the company period's start date, or today in WYDRUK mode; the
            // upper bound is always the period's end date.
            if (tryb != Tryb.WYDRUK) // w trybie wydruku musi być bieżący bez uwzględnienia dat zmiany
            {
                //{ minimalna i maksymalna data zmiany w oknie wyboru daty

                minDataZmiany = CntrlXOkresy.okresFirmy.dataOd;

            }
            else
            {
                minDataZmiany = DateTime.Today;
            }
            // Both bounds must be set before the date is assigned below, because ValueChanged
            // clamps against them; with maxDataZmiany still at DateTime.MinValue every date would
            // be pulled down to it.
            maxDataZmiany = CntrlXOkresy.okresFirmy.dataDo;

            //} minimalna i maksymalna data zmiany w oknie wyboru daty

            dtpDataZmiany.Value = minDataZmiany;





            // Called by hand so the buttons match whatever row is current after the first load.
            bds_CurrentChanged(null, null);

            Narzedzia.PoprawUlozenieToolStrip(toolStripContainer1.TopToolStripPanel);



            infraForm5Buttons1.BtnOkVisible = false;




            // tlsBraki shows in PODGLAD and WYDRUK and is hidden only in BRAK.
            if (tryb != Tryb.BRAK)
            {
                tlsBraki.Visible = true;
            }
            else
            {
                tlsBraki.Visible = false;
            }

            switch (tryb)
            {
                case Tryb.BRAK:
                    this.Text = "Przydział osób do kont i stanowisk kosztów - komu brak";
                    break;

                case Tryb.PODGLAD:
                case Tryb.WYDRUK:
                    this.Text = "Przydział osób do kont i stanowisk kosztów";
                    break;
            }

            infraFormExtender1.ExtendForm();
        }

        // { dopisane metody ogolne 

        private void SetData()
        {
            DateTime dataZmiany;

            try
            {
                // Reads the edit's text rather than Value, parsed with the current culture; on
                // failure a message is shown and ds keeps its old rows.
                dataZmiany = DateTime.Parse(dtpDataZmiany.Text);                
            }
            catch
            {
                OknaDialogowe.AsteriskSzablon(@"Wprowadzono błędną datę zmiany", "Uwaga");
                return;                
            }

            // The grid row is remembered before the reload so the cursor can return to the same
            // position afterwards.
            int rowNo = dg.Row;

            try
            {
                cntrl.GetData(ds, dataZmiany, wszystkie);
            }
            catch (Exception ex)
            {
                // If loading fails, the message is shown and the cursor is not restored.
                OknaDialogowe.AsteriskSzablon(@"Nie udało się pobrać danych: " + ex.Message, "Uwaga");
                return;
            }

            try
            {
                // If setting the old row throws, the cursor goes to the last grid row: with 2
                // fixed rows and 5 data rows, Rows.Count is 7, so row 6.
                dg.Row = rowNo;
            }
            catch
            {
                // ustaw kursor na ostatni wiersz
                dg.Row = dg.Rows.Count - 1;
            }
        }
       

        

        // } dopisane metody ogolne 

        private void dtpDataZmiany_ValueChanged(object sender, EventArgs e)
        {
            // Assigning the clamped value re-enters this handler with an in-range date, and that
            // call does the load; the return stops a second SetData.
            if (dtpDataZmiany.Value > maxDataZmiany)
            {
                dtpDataZmiany.Value = maxDataZmiany;
                return;
            }

            if (dtpDataZmiany.Value < minDataZmiany)
            {
                dtpDataZmiany.Value = minDataZmiany;
                return;
            }

            //procedury ustawienia właściwych danych dla danej zmiany

            SetData();

        }

        #region obsługa przycisków

        /// <summary>
        /// Dopisz is enabled only when the current row has a null DataZmianyST, so this row
        /// supplies the person and contract keys for a new assignment.
        /// </summary>
        private void infraForm5Buttons1_DopiszClick(object sender, EventArgs e)
        {
            DSKPZATR_StKosz.KPKUPiCStKoszRow wiersz = (DSKPZATR_StKosz.KPKUPiCStKoszRow)((DataRowView)bds.Current).Row;

            // TypUmowy is a string, and only its first character is passed as the contract type.
            KPKUPiC kpkupic = KPKUPiC.DajObiekt(wiersz.TypUmowy[0], wiersz.NrEwid, wiersz.NrUmowy);
            XKOP xkop = XKOP.DajObiekt("XKP", wiersz.NrEwid);
            KPKHP kphp = KPKHP.DajObiekt(wiersz.NrEwid, wiersz.TypUmowy[0], wiersz.NrUmowy, wiersz.DataZmianyKPK);

            FrmKPZATR_StKosz_Edycja frm = new FrmKPZATR_StKosz_Edycja(upr, cntrl, xkop, kpkupic, kphp);            

            // A non-null result from the edit form means it saved, so the list is reloaded with
            // the same date.
            if (frm.Dopisz(dtpDataZmiany.Value, this) != null)
            {
                SetData();
            }
        }

        private void infraForm5Buttons1_DrukujClick(object sender, EventArgs e)
        {           
            // Builds the print form from the same data set and binding source, so it sees the
            // current filter and sort; nothing else is called here.
            FrmKPZATR_StKosz_Wydruk frm = new FrmKPZATR_StKosz_Wydruk(ds, bds, upr);            
        }

        private void infraForm5Buttons1_OkClick(object sender, EventArgs e)
        {
        }

        private void infraForm5Buttons1_UsunClick(object sender, EventArgs e)
        {
            // After confirmation the record is found by the row's keys and the accounting period
            // containing DataZmianyST.
            if (OknaDialogowe.Usunac(this) == System.Windows.Forms.DialogResult.Yes)
            {
                DSKPZATR_StKosz.KPKUPiCStKoszRow wiersz = (DSKPZATR_StKosz.KPKUPiCStKoszRow)((DataRowView)bds.Current).Row;

                KPKUPiCStKosz kupic = KPKUPiCStKosz.DajObiekt(wiersz.NrEwid, wiersz.TypUmowy[0], wiersz.NrUmowy, XOkresy.DajOkresDlaDaty(wiersz.DataZmianyST, true).okresO, wiersz.DataZmianyST);
                try
                {
                    kupic.Usun();
                }
                catch (Exception ex)
                {
                    Standardy.OknaDialogowe.UsuniecieNiePowiodloSie(this, ex);
                }

                // Reloads whether or not the delete succeeded, so the grid reflects the database
                // either way.
                SetData();
            }
        }

        private void infraForm5Buttons1_ZmienClick(object sender, EventArgs e)
        {
            DSKPZATR_StKosz.KPKUPiCStKoszRow wiersz = (DSKPZATR_StKosz.KPKUPiCStKoszRow)((DataRowView)bds.Current).Row;

            KPKUPiC kpkupic = KPKUPiC.DajObiekt(wiersz.TypUmowy[0], wiersz.NrEwid, wiersz.NrUmowy);
            XKOP xkop = XKOP.DajObiekt("XKP", wiersz.NrEwid);
            KPKHP kphp = KPKHP.DajObiekt(wiersz.NrEwid, wiersz.TypUmowy[0], wiersz.NrUmowy, wiersz.DataZmianyKPK);
            // Located by the same keys as in the delete handler and handed to the edit form as the
            // record to modify.
            KPKUPiCStKosz kupicStKosz = KPKUPiCStKosz.DajObiekt(wiersz.NrEwid, wiersz.TypUmowy[0], wiersz.NrUmowy, XOkresy.DajOkresDlaDaty(wiersz.DataZmianyST, true).okresO, wiersz.DataZmianyST);

            FrmKPZATR_StKosz_Edycja frm = new FrmKPZATR_StKosz_Edycja(upr, cntrl, xkop, kpkupic, kphp);
            if (frm.Modyfikuj(dtpDataZmiany.Value, kupicStKosz, this) != null)
            {
                SetData();               
            }
        }      
        #endregion

        #region obsługa infraWordExcelToolStrip  

        

        private void infraWordExcelToolStrip1_RefreshClick(EventArgs args, object sender)
        {
            SetData();
        }

        #endregion


        /// <summary>
        /// A row with a null DataZmianyST allows only Dopisz (and Drukuj). A row with a date allows
        /// Zmien and Usun, both under the "ZMIANA" right, and Dopisz is turned off. With no current
        /// row, the cast throws and the catch disables all four buttons.
        /// </summary>
        private void bds_CurrentChanged(object sender, EventArgs e)
        {
            // { obsługa uprawnien

            string podsystem;
            string funkcja;
            string zakres;
            string tryb;

            try
            {
                if (((DSKPZATR_StKosz.KPKUPiCStKoszRow)((DataRowView)bds.Current).Row).IsDataZmianySTNull())
                {

                    // w sytuacji, gdy nie mamy żadnych danych
                    podsystem = "KP";
                    funkcja = "ZATR";
                    zakres = "KOSZTY";

                    tryb = "NOWY";
                    infraForm5Buttons1.BtnDopisz.Enabled = upr.CzyUprawniony(podsystem, funkcja, zakres, tryb);

                    tryb = "ZMIANA";
                    infraForm5Buttons1.BtnZmien.Enabled = false;              

                    tryb = "ZMIANA";
                    infraForm5Buttons1.BtnUsun.Enabled = false;

                    tryb = "DRUKUJ";
                    infraForm5Buttons1.BtnDrukuj.Enabled = upr.CzyUprawniony(podsystem, funkcja, zakres, tryb);

                }
                else
                {
                    podsystem = "KP";
                    funkcja = "ZATR";
                    zakres = "KOSZTY";

                    tryb = "NOWY";
                    infraForm5Buttons1.BtnDopisz.Enabled = false;

                    tryb = "ZMIANA";
                    infraForm5Buttons1.BtnZmien.Enabled = upr.CzyUprawniony(podsystem, funkcja, zakres, tryb);

                    tryb = "ZMIANA";
                    infraForm5Buttons1.BtnUsun.Enabled = upr.CzyUprawniony(podsystem, funkcja, zakres, tryb);

                    tryb = "DRUKUJ";
                    infraForm5Buttons1.BtnDrukuj.Enabled = upr.CzyUprawniony(podsystem, funkcja, zakres, tryb);

                }
            }
            catch
            {
                infraForm5Buttons1.BtnDopisz.Enabled = false;
                infraForm5Buttons1.BtnZmien.Enabled = false;              
                infraForm5Buttons1.BtnUsun.Enabled = false;
                infraForm5Buttons1.BtnDrukuj.Enabled = false;
            }
            // } obsługa uprawnien
        }

        /// <summary>
        /// Uses a new controller rather than the form's cntrl, and does not reload ds.
        /// </summary>
        private void tsbBraki_Click(object sender, EventArgs e)
        {
            CntrlKPZATR_StKosz cnt = new CntrlKPZATR_StKosz(upr);
            cnt.PokazSlownikBrakujace();
        }

        /// <summary>
        /// Reacts only when this button becomes checked, so unchecking the other button triggers no
        /// second load.
        /// </summary>
        private void rdbOstatnie_CheckedChanged(object sender, EventArgs e)
        {
            if (rdbOstatnie.Checked)
            {
                rdbWszystkie.Checked = false;
                wszystkie = false;
                SetData();
            }
        }

        /// <summary>
        /// Mirror of rdbOstatnie_CheckedChanged: sets wszystkie to true, then reloads.
        /// </summary>
        private void rdbWszystkie_CheckedChanged(object sender, EventArgs e)
        {
            if (rdbWszystkie.Checked)
            {
                rdbOstatnie.Checked = false;
                wszystkie = true;
                SetData();
            }
        }
    }
}
