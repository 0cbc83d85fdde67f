/*
 * Lists, adds, changes, deletes and prints the education entries of one selected person. The grid
 * is bound to bdsWykszt, a child binding that follows the KPKOP_KPKOPWykszt relation from the
 * current row of bdsKPKOP, so moving bdsKPKOP to a person's row decides which entries the grid
 * shows. The work is done by the control object cntrlWykszt, whose dataset replaces the one built
 * by the designer. Each successful add, change or delete clears that person's rows and runs the
 * full reload again. The reload fills the name boxes, repositions bdsKPKOP and rebuilds the cell
 * note managers.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Infra.KP.Dziedzinowa;

namespace Infra.GarmeTor.XKP.XKOPEWOS {
    /// <summary>
    /// Dopisuje, modyfikuje, usuwa dane oraz drukuje wykształcenie wybranej osoby.
    /// </summary>
    public partial class FrmXKOPEWOS_WYKSZT : OknoWybranaOsobaXKOP
    {

        /// <summary>
        /// Set only by the parameterised constructor; with the parameterless one it stays null, yet
        /// Load, the buttons and every reload dereference it.
        /// </summary>
        private CtrlXKOPEWOS_WYKSZT cntrlWykszt;

        /// <summary>
        /// One manager for each code column; they are created together in DodajCellNoteManagery and
        /// released together in ZwolnijCellNoteManagery.
        /// </summary>
        private Infra.Formy.CellNoteManager cnmKodWykszt;
        private Infra.Formy.CellNoteManager cnmKodZawoduWyucz;
        private Infra.Formy.CellNoteManager cnmKodSpecjalizacji;

        /// <summary>
        /// Tego konstruktora używa automatycznie generowany kod, nie używać!
        /// </summary>
        public FrmXKOPEWOS_WYKSZT() {
            InitializeComponent();
        }


        /// <summary>
        /// Tworzy ten formularz.
        /// </summary>
        /// <param name="cntrlWykszt">Obiekt kontrolny do współpracy z tym formularzem.</param>
        public FrmXKOPEWOS_WYKSZT(CtrlXKOPEWOS_WYKSZT cntrlWykszt)
            : base(cntrlWykszt)
        {
            InitializeComponent();
            infraFormExtender.ExtendForm();

            this.cntrlWykszt = cntrlWykszt;
            // Points the parent binding at the control object's shared dataset instead of the
            // local one from InitializeComponent, so that dataset must contain the KPKOP table and
            // the KPKOP_KPKOPWykszt relation used by bdsWykszt.
            this.bdsKPKOP.DataSource = cntrlWykszt.CntrlXKOPEWOS.EWOSDataSet;
        }

        /// <summary>
        /// Otwiera okno do edycji lub dla nowej osoby. 
        /// </summary>
        /// <param name="oknowywolujace">Okno wywołujące to okno.</param>
        public override void OtworzOknoDoEdycji(Form oknowywolujace)
        {
            // The public overload always opens the window in Edycja mode.
            OtworzOknoDoEdycji(oknowywolujace, Infra.GarmeTor.XKP.StrukturyDanychKP.TrybPracyOknaEnum.Edycja);
        }

        /// <summary>
        /// Zwraca aktualny, z bieżącego wiersza grid, obiekt KPKOPWykszt
        /// </summary>
        /// <value>
        /// Obiekt KPKOPWykszt, jaki jest w bieżącym wierszu grid.
        /// </value>
        public Infra.KP.Dziedzinowa.KPKOPWykszt WybranyKPKOPWykszt
        {
            get
            {

                KPKOPWykszt obKPKOPWykszt = null;
                // Current is null when the bound list is empty, and the property then returns
                // null; the change and delete handlers treat null as "nothing selected".
                if (bdsWykszt.Current != null)
                {
                    // Current is a DataRowView over a typed KPKOPWykszt row, which is converted
                    // into the domain object.
                    obKPKOPWykszt = KPKOPWykszt.DataRow2KPKOPWykszt((XKOPEWOSDataSet.KPKOPWyksztRow)(((DataRowView)bdsWykszt.Current).Row));
                }

                return obKPKOPWykszt;
            }
        }

        /// <summary>
        /// The mode is set before the data is loaded, then menus are merged, and finally the window
        /// is shown or activated.
        /// </summary>
        private void OtworzOknoDoEdycji(Form oknowywolujace, Infra.GarmeTor.XKP.StrukturyDanychKP.TrybPracyOknaEnum trybpracyokna)
        {

            // okno jest do dopisywania danych i żadne dane w polach się nie pokazują
            this.TrybPracyOkna = trybpracyokna;

            // wczytanie danych com TYLKO osoby KPKOP:
            WczytanieDanychWybranejOsoby();

            // okno bieżące przejmuje paski menu od okna wywołującego:
            if (this.MainMenuStrip != null)
            {
                // The caller's menu is merged only while AllowMerge is true, and it is turned off
                // right after, so reopening the window does not merge the same items a second
                // time.
                if (this.MainMenuStrip.AllowMerge)
                {
                    ToolStripManager.Merge(oknowywolujace.MainMenuStrip, this.MainMenuStrip);
                }
                this.MainMenuStrip.AllowMerge = false;
            }

            // otwieranie okna do edycji jako niemodalne - okno wywołujące dalej jest aktywne
            if (this.Visible)
            {
                // A window that is already open is only brought to the front; otherwise it is
                // shown non-modally, with the caller as its owner.
                this.Activate();
            }
            else
            {
                this.Show(oknowywolujace);
            }

        }

        private void ZwolnijCellNoteManagery()
        {
            // Each field is nulled after release, so a second call finds only nulls and does
            // nothing.
            ZwolnijCellNoteManagera(this.cnmKodWykszt);
            this.cnmKodWykszt = null;
            ZwolnijCellNoteManagera(this.cnmKodZawoduWyucz);
            this.cnmKodZawoduWyucz = null;
            ZwolnijCellNoteManagera(this.cnmKodSpecjalizacji);
            this.cnmKodSpecjalizacji = null;
        }

        private void ZwolnijCellNoteManagera(Infra.Formy.CellNoteManager manager)
        {
            // zwalnianie cell note managera do grid
            if (manager != null)
            {
                // The manager is disabled before Dispose is called.
                manager.Enabled = false;
                manager.Dispose();
            }
        }

        private void DodajCellNoteManagery()
        {
            XKOPEWOSDataSet dns = cntrlWykszt.CntrlXKOPEWOS.EWOSDataSet;

            // Each manager is given the grid, the name of a description column and the name of the
            // matching code-and-name expression column, with PokazPusteNotatki turned off.
            this.cnmKodWykszt = new Infra.Formy.CellNoteManager(this.infraFlexGrid1,
                dns.KPKOPWykszt.KPSlRozneOpisKodWyksztColumn.ColumnName, 
                dns.KPKOPWykszt.ExprKodWyksztINazwaColumn.ColumnName);
            this.cnmKodWykszt.PokazPusteNotatki = false;

            this.cnmKodZawoduWyucz = new Infra.Formy.CellNoteManager(this.infraFlexGrid1,
                dns.KPKOPWykszt .KPSlRozneOpisKodZawoduWyuczColumn.ColumnName,
                dns.KPKOPWykszt.ExprKodZawoduWyuczINazwaColumn.ColumnName);
            this.cnmKodZawoduWyucz.PokazPusteNotatki = false;

            this.cnmKodSpecjalizacji = new Infra.Formy.CellNoteManager(this.infraFlexGrid1,
                dns.KPKOPWykszt.KPSlRozneOpisKodSpecjalizacjiColumn.ColumnName,
                dns.KPKOPWykszt.ExprKodSpecjalizacjiINazwaColumn.ColumnName);
            this.cnmKodSpecjalizacji.PokazPusteNotatki = false;
        }

        /// <summary>
        /// Wczytuje dane wykształcenia wybranej osoby.
        /// </summary>
        public override void WczytanieDanychWybranejOsoby()
        {
            // The managers are dropped before the dataset reload and recreated at the end, so each
            // load finishes with exactly one fresh set bound to the grid.
            ZwolnijCellNoteManagery();

            cntrlWykszt.WczytanieDanychWybranejOsobyDataSet();

            XKOP xkop = cntrlWykszt.WybranyXKOP;
            // When no XKOP is selected, the text boxes keep whatever they showed before.
            if (xkop != null)
            {
                this.nrewidTextBox.Text = xkop.nrEwid.ToString();
                this.imie1TextBox.Text = xkop.imie1;
                this.imie2TextBox.Text = xkop.imie2;
                this.nazwiskoTextBox.Text = xkop.nazwisko;
            }

            // ustawienie wskaźnika bindingsource na pozycję w KPKOP:
            XKOPEWOSDataSet.KPKOPDataTable kpkopdt = ((XKOPEWOSDataSet)this.bdsKPKOP.DataSource).KPKOP;
            // This is a linear search for the parent row with the person's NrEwid; for example, a
            // match at index 2 sets Position to 2, which makes bdsWykszt show that person's
            // entries, and with no match the position does not change.
            for (int i = 0; i < kpkopdt.Count; i++)
            {
                if (kpkopdt[i].NrEwid == this.WybranaOsoba.NrEwid)
                {
                    this.bdsKPKOP.Position = i;
                    break;
                }
            }

            DodajCellNoteManagery();
        }

        /// <summary>
        /// Odświeża dla wybranej osoby tylko dane w gridzie.
        /// </summary>
        private void OdswiezWyksztWybranejOsoby()
        {
            // The rows with this person's number are cleared from the KPKOPWykszt table before the
            // full reload is run.
            cntrlWykszt.CntrlXKOPEWOS.EWOSDataSet.KPKOPWykszt.WyczyscDaneOsoby(this.WybranaOsoba.NrEwid);
            WczytanieDanychWybranejOsoby();
        }

        private void FrmXKOPEWOS_WYKSZT_Load(object sender, EventArgs e)
        {
            Infra.Bezpieczenstwo.Uprawnienia up = cntrlWykszt.CntrlXKOPEWOS.UprawnieniaOperatora;

            // The EDYCJA right keeps all three edit buttons visible; without it, Dopisz, Zmień and
            // Usuń are each hidden unless their own right NOWY, ZMIANA or USUN is granted, so an
            // operator holding only NOWY sees Dopisz alone.
            if (!up.CzyUprawniony("KP", "EWOSOB", "WYKSZT", "EDYCJA"))
            {
                if (!up.CzyUprawniony("KP", "EWOSOB", "WYKSZT", "NOWY"))
                {
                    infraForm5Buttons1.BtnDopisz.Visible = false;
                }

                if (!up.CzyUprawniony("KP", "EWOSOB", "WYKSZT", "ZMIANA"))
                {
                    infraForm5Buttons1.BtnZmien.Visible = false;
                }

                if (!up.CzyUprawniony("KP", "EWOSOB", "WYKSZT", "USUN"))
                {
                    infraForm5Buttons1.BtnUsun.Visible = false;
                }
            }

            // The print right is checked separately, whatever the edit rights are.
            if (!up.CzyUprawniony("KP", "EWOSOB", "WYKSZT", "DRUK"))
            {
                infraForm5Buttons1.BtnDrukuj.Visible = false;
            }
        }

        private void FrmXKOPEWOS_WYKSZT_Shown(object sender, EventArgs e)
        {
            // Shown releases the managers created during loading and builds a new set.
            ZwolnijCellNoteManagery();
            DodajCellNoteManagery();
        }

        private void bdsWykszt_CurrentChanged(object sender, EventArgs e)
        {
            KPKOPWykszt x = this.WybranyKPKOPWykszt;

            if (x != null)
            {
                // A missing dataCzas shows "(brak)"; the operator code is turned into a user
                // description by the permissions object.
                this.lblKontaktyDataCzas.Text = x.dataCzas.HasValue ? x.dataCzas.Value.ToString() : "(brak)";
                this.lblKontaktyOper.Text = cntrlWykszt.CntrlXKOPEWOS.UprawnieniaOperatora.DajOpisUzytkownika(x.oper);
            }
            else
            {
                this.lblKontaktyDataCzas.Text = "(brak)";
                this.lblKontaktyOper.Text = "(brak)";
            }
        }

        private void infraForm5Buttons1_DopiszClick(object sender, EventArgs e)
        {
            try
            {
                // A non-null result from Dopisz counts as an added entry, and only then is the
                // grid reloaded; a permission exception and any other failure each get their own
                // dialog.
                if (cntrlWykszt.Dopisz(this) != null)
                {
                    OdswiezWyksztWybranejOsoby();
                }
            }
            catch (Infra.Bezpieczenstwo.BrakUprawnienException)
            {
                Standardy.OknaDialogowe.BrakUprawnieniaDoFunkcji();
            }
            catch (Exception ex)
            {
                Standardy.OknaDialogowe.DodawanieNiePowiodloSie(this.FindForm(), ex);
            }
        }

        private void infraForm5Buttons1_ZmienClick(object sender, EventArgs e)
        {

            // wybranaOsoba powinna być ustawiona na bieżące dane osoby
            KPKOPWykszt kPKOPWykszt = WybranyKPKOPWykszt;

            // The change is attempted only when a grid row is selected; otherwise a message is
            // shown.
            if (kPKOPWykszt != null)
            {
                try
                {
                    if (cntrlWykszt.Modyfikuj(kPKOPWykszt, this) != null)
                    {
                        OdswiezWyksztWybranejOsoby();
                    }
                }
                catch (Infra.Bezpieczenstwo.BrakUprawnienException)
                {
                    Standardy.OknaDialogowe.BrakUprawnieniaDoFunkcji();
                }
                catch (Exception ex)
                {
                    Standardy.OknaDialogowe.ModyfikacjaNiePowiodlaSie(this.FindForm(), ex);
                }
            }
            else
            {
                Standardy.OknaDialogowe.AsteriskSzablon("Nie zaznaczony pozycji.");
            }
        }

        private void infraForm5Buttons1_UsunClick(object sender, EventArgs e)
        {
            KPKOPWykszt kPKOPWykszt = WybranyKPKOPWykszt;

            if (kPKOPWykszt != null)
            {
                // Nothing is deleted unless the user answers Yes; the reload runs only if UsunInt
                // returns without throwing.
                if (Standardy.OknaDialogowe.Usunac(this.FindForm()) == DialogResult.Yes)
                {
                    try
                    {
                        cntrlWykszt.UsunInt(kPKOPWykszt);
                        OdswiezWyksztWybranejOsoby();
                    }
                    catch (Infra.Bezpieczenstwo.BrakUprawnienException)
                    {
                        Standardy.OknaDialogowe.BrakUprawnieniaDoFunkcji();
                    }
                    catch (Exception ex)
                    {
                        Standardy.OknaDialogowe.UsuniecieNiePowiodloSie(this.FindForm(), ex);
                    }
                }
            }
            else
            {
                Standardy.OknaDialogowe.AsteriskSzablon("Nie zaznaczony pozycji.");
            }
        }

        private void infraForm5Buttons1_DrukujClick(object sender, EventArgs e)
        {
            try
            {
                // Only the permission exception is caught here, so any other exception from Drukuj
                // leaves the handler.
                cntrlWykszt.Drukuj(infraFlexGrid1, bdsWykszt, this);
            }
            catch (Infra.Bezpieczenstwo.BrakUprawnienException)
            {
                Standardy.OknaDialogowe.BrakUprawnieniaDoFunkcji();
            }
        }
    }
}
