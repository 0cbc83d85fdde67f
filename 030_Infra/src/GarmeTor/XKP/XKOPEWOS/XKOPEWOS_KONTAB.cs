/*
 * Shows and edits the bank accounts of the person chosen in the controller. The person's row is
 * loaded through the controller, then three chained binding sources narrow the data: persons
 * sorted by NrEwid, that person's accounts through FK_XKOP_XKOPBank sorted by Priorytet, and the
 * bank row through XKOPBank_XSlBank. These feed the grid and the read-only text boxes. The add,
 * change and delete buttons hand work to the controller; change and delete first copy the current
 * grid row into the controller's XKopBank. A priority edited in the grid's embedded editor is
 * renumbered by the controller when the editor is left, and the persons view's sort is restored on
 * closing.
 */
using System;
using System.Windows.Forms;
using Infra.KP;
using Infra.Standardy;
using Infra.GarmeTor.XKP.StrukturyDanychKP;

namespace Infra.GarmeTor.XKP.XKOPEWOS
{
    public partial class XKOPEWOS_KONTAB : OknoWybranaOsobaXKOP
    {
        #region pola

        /// <summary>
        /// Keeps the sort the XKOP default view had before this window replaced it, so FormClosing
        /// can put it back.
        /// </summary>
        private WartosciPoczatkowe wartosciPoczatkowe;
        private ICtrlXKOPEWOS_KONTAB referencjaCtrl;
        private Infra.Bezpieczenstwo.Uprawnienia uprawnienia;
        /// <summary>
        /// Priority shown when the editor appeared. On Leave it decides whether anything changed,
        /// and Escape restores it.
        /// </summary>
        private int priorytetWartoscPocz;
        /// <summary>
        /// Reentrancy guard: while the Leave handler runs, a further Leave returns at once instead
        /// of renumbering twice.
        /// </summary>
        private bool embednumPriorytetTrybPoModyfikacji;
        #endregion

        #region konstruktor
        public XKOPEWOS_KONTAB(ICtrlXKOPEWOS_KONTAB ctrlkontab) : base(ctrlkontab)
        {
            InitializeComponent();
            wartosciPoczatkowe = new WartosciPoczatkowe();
            referencjaCtrl = ctrlkontab;
            // The data sets come from the controller and replace the instances made in
            // InitializeComponent, so this must run before InitDataBindings binds to them.
            wyborosobDataSet = referencjaCtrl.CtrlXKOPEWOS.WyborOsobDataSet;
            xkopewosDataSet = referencjaCtrl.CtrlXKOPEWOS.EWOSDataSet;
            uprawnienia = referencjaCtrl.CtrlXKOPEWOS.UprawnieniaOperatora;

            InitControls();
            InitDataBindings();

            // Next/previous navigation makes sense only when more than one person was chosen.
            AktywnaObslugaNastPoprz = WybranaOsoba.LiczbaWybranychOsob > 1;

            FormClosing += new FormClosingEventHandler(XKOPEWOS_KONTAB_FormClosing);
            infraFormExtender.ExtendForm();
        }
        #endregion

        #region funkcje pomocnicze i reakcja na zdarzenia
        private void InitControls()
        {
            Text = "Kartoteka osobowa: KONTA BANKOWE";
            nazwiskoTextBox.ReadOnly = true;
            imie1TextBox.ReadOnly = true;
            imie2TextBox.ReadOnly = true;
            nazwabankuText.ReadOnly = true;
            nazwarachText.ReadOnly = true;
            infraForm4Buttons.BtnOkVisible = true;
            bindingNavigator.Stretch = true;
            // Priority cells are edited through embednumPriorytet; its Maximum is kept up to date
            // in bindingsourceXKOPBank_ListChanged.
            gridRachunki.Cols["Priorytet"].Editor = embednumPriorytet;
            embednumPriorytet.Minimum = 0;
        }

        /// <summary>
        /// Ustawia powiązania danych dla wybranych kontrolek na oknie
        /// </summary>
        private void InitDataBindings()
        {
            // The person's row is read first: Mono's BindingSource gives a relation of an empty parent table
            // a list without the child's columns, on which the accounts' Sort below throws (.NET gives an empty view).
            referencjaCtrl.WczytanieDanychWybranejOsobyDataSet();
            bindingsourceXKOP.DataSource = xkopewosDataSet;
            bindingsourceXKOP.DataMember = "XKOP";

            // Saved before the next line overwrites it.
            wartosciPoczatkowe.xkopewosDataSet_XKOP_DefaultView_Sort = xkopewosDataSet.XKOP.DefaultView.Sort;

            // Both the default view and bindingsourceXKOP sort on NrEwid, so an index from
            // DefaultView.Find is also a position in bindingsourceXKOP.
            xkopewosDataSet.XKOP.DefaultView.Sort = xkopewosDataSet.XKOP.NrEwidColumn.ColumnName;
            bindingsourceXKOP.Sort = xkopewosDataSet.XKOP.NrEwidColumn.ColumnName;

            // A relation name as DataMember makes this list follow the current person: moving
            // bindingsourceXKOP switches it to that person's accounts.
            bindingsourceXKOPBank.DataSource = bindingsourceXKOP;
            bindingsourceXKOPBank.DataMember = "FK_XKOP_XKOPBank";
            // Accounts are listed in ascending Priorytet order, so a renumber can move the edited
            // row.
            bindingsourceXKOPBank.Sort = xkopewosDataSet.XKOPBank.PriorytetColumn.ColumnName;

            bindingsourceXSlBank.DataSource = bindingsourceXKOPBank;
            bindingsourceXSlBank.DataMember = "XKOPBank_XSlBank";

            nrewidTextBox.DataBindings.Add("Text", bindingsourceWybraneOsoby, wyborosobDataSet.XKOPWybraneOsobyforWYBOROSOB.NrEwidColumn.ColumnName);
            nazwiskoTextBox.DataBindings.Add("Text", bindingsourceWybraneOsoby, wyborosobDataSet.XKOPWybraneOsobyforWYBOROSOB.NazwiskoColumn.ColumnName);
            imie1TextBox.DataBindings.Add("Text", bindingsourceWybraneOsoby, wyborosobDataSet.XKOPWybraneOsobyforWYBOROSOB.Imie1Column.ColumnName);
            imie2TextBox.DataBindings.Add("Text", bindingsourceWybraneOsoby, wyborosobDataSet.XKOPWybraneOsobyforWYBOROSOB.Imie2Column.ColumnName);
            // An empty member binds the grid to the accounts list itself.
            gridRachunki.SetDataBinding(bindingsourceXKOPBank, "");
            // Read-only, so never written back: Mono binds a relation of a person without accounts to the row itself, whose write-back fails and stops the window closing.
            nazwabankuText.DataBindings.Add("Text", bindingsourceXSlBank, "NazwaSkr", false, DataSourceUpdateMode.Never);
            nazwarachText.DataBindings.Add("Text", bindingsourceXKOPBank, "NazwaRach");
        }

        /// <summary>
        /// Wczytuje dane wybranej osoby i ustawia kursor na jej wierszu.
        /// </summary>
        public override void WczytanieDanychWybranejOsoby()
        {
            referencjaCtrl.WczytanieDanychWybranejOsobyDataSet();
            // ustawienie kursora na prawidłowym wierszu
            // The bank's list is read again only after the move (EndInit): moved from a person without accounts, Mono's accounts
            // list announces the new ones while still at position -1, where the bank's list would read its current one. Its
            // DataMember is set meanwhile, as .NET, which skips a parent's move during BeginInit, reads the list again only then.
            ((System.ComponentModel.ISupportInitialize)bindingsourceXSlBank).BeginInit();
            bindingsourceXSlBank.DataMember = "";
            // Find gives -1 when the person's number is absent from the view.
            bindingsourceXKOP.Position = xkopewosDataSet.XKOP.DefaultView.Find(referencjaCtrl.WybranaOsoba.NrEwid);
            bindingsourceXSlBank.DataMember = "XKOPBank_XSlBank";
            ((System.ComponentModel.ISupportInitialize)bindingsourceXSlBank).EndInit();
            XKOP xkop = referencjaCtrl.XKop;
        }

        /// <summary>
        /// Przekształca rekord aktualnego wiersza tablicy XKOPBank na obiekt klasy XKOPBank
        /// </summary>
        /// <returns>true, jeśli przekształcenie się powiodło</returns>
        private bool PrzeksztalcenieDoXKOPBank()
        {
            // Without a current grid record, KP017 is shown and the controller's XKopBank is left
            // untouched.
            if (gridRachunki._BiezacyRekordIndeks < 0)
            {
                OknaDialogowe.AsteriskSzablon(KomunikatyKP.KPEWOS.KP017);
                return false;
            }
            try
            {
                // A null Current, or one that is not a DataRowView, throws here and counts as
                // failure with no message.
                if (((System.Data.DataRowView)bindingsourceXKOPBank.Current).Row == null)
                {
                    return false;
                }
            }
            catch
            {
                return false;
            }
            try
            {
                // A conversion error is reported with KP015.
                referencjaCtrl.XKopBank =
                    XKOPBank.DataRow2XKOPBank(((System.Data.DataRowView)bindingsourceXKOPBank.Current).Row);
            }
            catch
            {
                OknaDialogowe.ErrorSzablon(KomunikatyKP.KPEWOS.KP015);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Opens non-modally.
        /// </summary>
        public override void OtworzOknoDoEdycji(Form oknowywolujace)
        {
            OtworzOknoDoEdycji(oknowywolujace, false);
        }

        public void OtworzOknoDoEdycji(Form oknowywolujace, bool modal)
        {
            // Data is reloaded on every call, even when the window is already visible.
            WczytanieDanychWybranejOsoby();
            TrybPracyOkna = TrybPracyOknaEnum.Edycja;

            if (MainMenuStrip != null)
            {
                // The calling window's menu is merged in at most once, because AllowMerge is
                // switched off afterwards.
                if (MainMenuStrip.AllowMerge && oknowywolujace.MainMenuStrip != null)
                {
                    ToolStripManager.Merge(oknowywolujace.MainMenuStrip, MainMenuStrip);
                }
                MainMenuStrip.AllowMerge = false;
            }

            if (Visible)
            {
                Activate();
            }
            else
            {
                if (modal)
                {
                    ShowDialog(oknowywolujace);
                    // Runs only after the modal window has closed.
                    infraForm4Buttons._UkryjOK();
                }
                else
                {
                    Show(oknowywolujace);
                }
            }
        }

        #region zdarazia

        private void infraForm4Buttons_DopiszClick(object sender, EventArgs e)
        {
            // false asks the controller for a new account; the change handler passes true with
            // XKopBank already filled.
            referencjaCtrl.WywolanieKPEWOS_KONTAB_Dopisz(this, false);
        }

        private void infraForm4Buttons_ZmienClick(object sender, EventArgs e)
        {
            if (PrzeksztalcenieDoXKOPBank())
            {
                referencjaCtrl.WywolanieKPEWOS_KONTAB_Dopisz(this, true);
            }
        }

        private void infraForm4Buttons_UsunClick(object sender, EventArgs e)
        {
            if (PrzeksztalcenieDoXKOPBank())
            {
                // Deletion goes ahead only on Yes; if the controller reports failure, KP016 is
                // shown.
                if (OknaDialogowe.QuestionSzablon("Czy usunąć konto " + referencjaCtrl.XKopBank.rachunek + "?")
                    != DialogResult.Yes)
                {
                    return;
                }
                if (!referencjaCtrl.WywolanieKPEWOS_KONTAB_Usun(this))
                {
                    OknaDialogowe.WarningSzablon(KomunikatyKP.KPEWOS.KP016);
                }
            }
        }

        private void infraForm4Buttons_OkClick(object sender, EventArgs e)
        {
            // The result is ignored: the window closes even when no row could be copied.
            PrzeksztalcenieDoXKOPBank();
            Close();
        }

        private void XKOPEWOS_KONTAB_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The binding sorts are cleared before the saved sort is put back. This leaves the
            // controller's data set view as it was found.
            bindingsourceXKOP.Sort = "";
            bindingsourceXKOPBank.Sort = "";
            xkopewosDataSet.XKOP.DefaultView.Sort = wartosciPoczatkowe.xkopewosDataSet_XKOP_DefaultView_Sort;
        }

        private void embednumPriorytet_WejscieDoEdycjiPriorytetu(object sender, EventArgs e)
        {
            if (embednumPriorytet.Visible)
            {
                // VisibleChanged fires on both show and hide; only showing records the starting
                // value.
                priorytetWartoscPocz = (int)embednumPriorytet.Value;
            }
        }

        private void embednumPriorytet_WyjscieZEdycjiPriorytetu(object sender, EventArgs e)
        {
            if (embednumPriorytetTrybPoModyfikacji)
            {
                return;
            }
            embednumPriorytetTrybPoModyfikacji = true;
            // Renumbering needs a changed value and a current row copied into XKopBank. Example:
            // with three accounts, changing 2 to 0 sends priority 0 to the controller to renumber
            // the others.
            if (embednumPriorytet.Value != priorytetWartoscPocz && PrzeksztalcenieDoXKOPBank())
            {
                // The grid redraw and the list events are off while the controller rewrites
                // priorities, so the grid does not react to each changed row.
                gridRachunki.Redraw = false;
                bindingsourceXKOPBank.RaiseListChangedEvents = false;
                bindingsourceXKOPBank.SuspendBinding();

                referencjaCtrl.XKopBank.priorytet = (int)embednumPriorytet.Value;
                referencjaCtrl.PrzenumerPriorytetXKOPEWOSDataSet(referencjaCtrl.XKopBank);

                bindingsourceXKOPBank.RaiseListChangedEvents = true;
                bindingsourceXKOPBank.ResumeBinding();
                // After the renumber, the new priority is passed to the grid, since sorting by
                // Priorytet may have moved the edited row.
                gridRachunki._UstawNaWierszu(new string[] { "Priorytet", referencjaCtrl.XKopBank.priorytet.ToString() });
                gridRachunki.Redraw = true;
            }
            embednumPriorytetTrybPoModyfikacji = false;
        }

        private void embednumPriorytet_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                // The key is suppressed, and the value is put back so the Leave caused by
                // selecting the grid sees no change and skips renumbering.
                e.SuppressKeyPress = true;
                embednumPriorytet.Value = priorytetWartoscPocz;
                embednumPriorytet.ResetText();
                gridRachunki.Select();
            }
        }

        private void bindingsourceXKOPBank_ListChanged(object sender, System.ComponentModel.ListChangedEventArgs e)
        {
            // Priorities run from 0, so three records give a maximum of 2; Math.Max keeps it at 0
            // when there are none.
            embednumPriorytet.Maximum = Math.Max(0, gridRachunki._LiczbaRekordow - 1);
            toolTip.SetToolTip(embednumPriorytet, "minimum: " + embednumPriorytet.Minimum + ", maksimum: " + embednumPriorytet.Maximum);
        }

        #endregion

        #endregion

        #region klasy wewętrzne

        /// <summary>
        /// Values captured when the window starts, to be restored when it closes.
        /// </summary>
        internal class WartosciPoczatkowe
        {
            public string xkopewosDataSet_XKOP_DefaultView_Sort = "";
        }
        #endregion
    }
}
