/*
 * Shows the change history and pay records of one employment contract on two tabs, for viewing and
 * editing. The change rows (KPKHP) and pay rows (KPKUPlace) are bound as child relations of the
 * KPKUPiC binding source, so both grids follow its current contract. The controller passed to
 * OtworzOknoDoEdycji supplies the data set, the operator's rights and the calls that open the
 * detail, add, modify and delete windows. WczytanieDanychWybranejOsoby then rebinds everything to
 * that data set. The four buttons act on whichever tab is selected: on the change tab their
 * Enabled state comes from Bindings on TypZmiany, and on the pay tab it comes from the pay-edit
 * right.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Infra.KP.Bazowe;
using C1.Win.C1Input;
using Infra.Formy;
using Infra.GarmeTor.XKP.StrukturyDanychKP;
using C1.Win.C1TrueDBGrid;
using Infra.GarmeTor.XKP;
using Infra.KP.Dziedzinowa;
using Infra.KP.Bezpieczenstwo;
using Infra.Bezpieczenstwo;
using Infra.GarmeTor;
using Infra.Standardy;

namespace Infra.KP.Kadry.KPZATR
{
	public partial class KPZATR_UP_ANEKS : Infra.KP.Bazowe.OknoEdycjaDanychXKOPUmowa
	{
        /// <summary>
        /// Holds the KPKUPiC default-view sort as it was before WczytanieDanychWybranejOsoby
        /// replaces it with its own sort.
        /// </summary>
        internal class WartosciPoczatkowe
        {
            public string kpzatrupaneksDataSet_KPKUPiC_DefaultView_Sort = "";
        }

        WartosciPoczatkowe wartosciPoczatkowe;
        TypZmianyHistoriaPracyList typzmianyLista;

        /// <summary>
        /// Set in OtworzOknoDoEdycji and returned by ReferencjaCtrl; almost every handler below
        /// reads it, so it must be set before they run.
        /// </summary>
        CtrlKPZATR_UP_ANEKS refctrlKPZATRUPANEKS;

        /// <summary>
        /// Created once in InitDataBindings and attached or detached by WarZatrudBindingsONOFF;
        /// each binds Enabled to the current change row's TypZmiany, and its Format/Parse handler
        /// turns that code into a bool.
        /// </summary>
        System.Windows.Forms.Binding bindingUsun;
        System.Windows.Forms.Binding bindingPodglad;
        System.Windows.Forms.Binding bindingZmien;

        /// <summary>
        /// Last change date read by DataZmianyWarWynagr; the pay-tab branches of the button
        /// handlers pass this field, not the return value, to the controller.
        /// </summary>
        DateTime datazmiany = DateTime.Now;

        public KPZATR_UP_ANEKS()
		{
			InitializeComponent();
            wartosciPoczatkowe = new WartosciPoczatkowe();
            typzmianyLista = new TypZmianyHistoriaPracyList();

			this.Text = "Historia umowy o pracę, aneksy";

            gridWarZatrud.ExtendRightColumn = true;
            gridWarWynagr.ExtendRightColumn = true;
            // The GroupBy view lets GrupowanieWarWynagr group the pay rows by DataZmiany; hiding
            // the group-by area keeps the user from changing that grouping.
            gridWarWynagr.DataView = C1.Win.C1TrueDBGrid.DataViewEnum.GroupBy;
            gridWarWynagr.GroupByAreaVisible = false;
            bindsourceWarWynagr.CurrentChanged += bindsourceWarWynagr_CurrentChanged;
			
			// Rewires the designer's binding sources into the contract-to-child relation chain
			// before the tab handler and the form extender are attached.
			InitDataBindings();
            tabWarunki.SelectedIndexChanged += tabWarunki_SelectedIndexChanged;
            infraFormExtender.ExtendForm();
		}

        enum StanWarZatrudBindings
        {
            ON,
            OFF
        }

        /// <summary>
        /// Shows the pay tab when there are no change rows. Otherwise each change row with a
        /// non-blank sysWynagr is checked for the "PlaceEdycja" right in "XSW", and the first
        /// refusal hides the tab. Rows with a blank system are skipped, so if every system is blank
        /// the tab stays shown. Example: systems "A" allowed and "B" refused hide the tab. The
        /// Contains checks keep repeated calls from adding or removing the page twice.
        /// </summary>
        private void PokazUkryjZakladkeWynagrodzenie()
        {
            bool poka_zmien = false;
            if (bindsourceWarZatrud.Count == 0)
            {
                poka_zmien = true;
            }
            else
            {
                Uprawnienia upraw = refctrlKPZATRUPANEKS.CtrlKontekstowa.UprawnieniaOperatora;
                poka_zmien = true;
                CntrlXSlowOperator uprawniony = new CntrlXSlowOperator(upraw);
                for (int idx = 0; idx < bindsourceWarZatrud.Count; idx++)
                {
                    KPKHP rowzmiana = KPKHP.DataRow2KPKHP(((DataRowView)bindsourceWarZatrud[idx]).Row);
                    if (String.IsNullOrWhiteSpace(rowzmiana.sysWynagr))
                    {
                        continue;
                    }
                    poka_zmien = uprawniony.CzyUprawniony("XSW", upraw.Login, "PlaceEdycja", rowzmiana.sysWynagr);
                    if (!poka_zmien)
                    {
                        break;
                    }
                }
            }

            if (poka_zmien)
            {
                if (!tabWarunki.TabPages.Contains(this.tabpageWarunkiWynagr))
                {
                    tabWarunki.TabPages.Add(this.tabpageWarunkiWynagr);
                }
            }
            else
            {
                if (tabWarunki.TabPages.Contains(this.tabpageWarunkiWynagr))
                {
                    tabWarunki.TabPages.Remove(this.tabpageWarunkiWynagr);
                } 
            }
        }

        /// <summary>
        /// Fills the system-of-pay and pay-place boxes from the KPKHP row found for the current
        /// contract, the MaskaAPU type mask and the selected pay date. If no row is found, the
        /// boxes keep their previous text. With no current pay row, DataZmianyWarWynagr shows its
        /// message and the lookup runs with DataZerowa.
        /// </summary>
        void bindsourceWarWynagr_CurrentChanged(object sender, EventArgs e)
        {
            DateTime dzmiany = DataZmianyWarWynagr();
            KPKUPiC cur = refctrlKPZATRUPANEKS.ReferencjaKPKUPiC;

            KPZATRUPANEKSDataSet.KPKHPRow kphp_row = (KPZATRUPANEKSDataSet.KPKHPRow)refctrlKPZATRUPANEKS.ZATRANEKSDataSet.KPKHP.FindNrEwidTypUmowyNrUmowyTypZmianyMAXDataZmiany(
                cur.nrEwid, cur.typUmowy.ToString(), cur.nrUmowy, TypZmianyHistoriaPracy.MaskaAPU, dzmiany);
            if (kphp_row == null)
            {
                return;
            }

            systemplacyText.Text = kphp_row.NzSysWynagr;
            miejscewyplatyText.Text = kphp_row.NzMiejsceWypl;
        }

        /// <summary>
        /// grupowanie grida pomcniczego hierarchicznego 
        /// </summary>
        void gridWarWynagr_GroupText(object sender, GroupTextEventArgs e)
        {
            // Any exception from the ListaTypow lookup or ToUpper is swallowed, so the grid's own
            // group caption stays.
            try
            {
                e.Text = "składniki " + e.GroupText + " " + TypSlownikaSklPlac.ListaTypow[e.GroupText].OpisBasis.ToUpper();
            }
            catch { }
        }
        /// <summary>
        /// Clears any grouping and rebinds with column rebuild, then groups on DataZmiany, starting
        /// expanded, with the header showing only the date value.
        /// </summary>
        void GrupowanieWarWynagr()
        {
            this.SuspendLayout();
            gridWarWynagr.GroupedColumns.Clear();
            gridWarWynagr.Rebind(true);
            C1DataColumn dc = gridWarWynagr.Columns["DataZmiany"];
            dc.GroupInfo.OutlineMode = C1.Win.C1TrueDBGrid.OutlineModeEnum.StartExpanded;

            dc.GroupInfo.HeaderText = "{0}";
            if (dc != null)
            {
                gridWarWynagr.GroupedColumns.Add(dc);
            }
            this.ResumeLayout(true);
        }

        /// <summary>
        /// KPKUPiC is bound to the contract table, and both child sources bind to relation names on
        /// it, so they list only the current contract's rows. Pay rows are sorted by date and then
        /// component code, so the date groups and their components appear in order.
        /// </summary>
        void InitDataBindings()
        {
            bindsourceKPKUPiC.DataSource = datasetKPZATRUPANEKS;
            bindsourceKPKUPiC.DataMember = datasetKPZATRUPANEKS.KPKUPiC.TableName;
            
            bindsourceWarZatrud.DataSource = bindsourceKPKUPiC;
            bindsourceWarZatrud.DataMember = datasetKPZATRUPANEKS.RelationKPKUPIC_KPKHP.RelationName;
            bindsourceWarWynagr.DataSource = bindsourceKPKUPiC;
            bindsourceWarWynagr.DataMember = datasetKPZATRUPANEKS.RelationKPKUPiC_KPKUPlace.RelationName;
            bindsourceWarWynagr.Sort = datasetKPZATRUPANEKS.KPKUPlace.DataZmianyColumn.ColumnName
                + ", " + datasetKPZATRUPANEKS.KPKUPlace.KodSkladnColumn.ColumnName;

			miejscepracyText.DataBindings.Add("Text", bindsourceWarZatrud, 
                datasetKPZATRUPANEKS.KPKHP.MiejscePracyColumn.ColumnName);

            bindingUsun = new Binding("Enabled", bindsourceWarZatrud, "TypZmiany");
            bindingUsun.Format += new ConvertEventHandler(ButtonUsunEnableDisable);
            bindingUsun.Parse += new ConvertEventHandler(ButtonUsunEnableDisable);
            
            bindingPodglad = new Binding("Enabled", bindsourceWarZatrud, "TypZmiany");
            bindingPodglad.Format += new ConvertEventHandler(ButtonPodgladEnableDisable);
            bindingPodglad.Parse += new ConvertEventHandler(ButtonPodgladEnableDisable);
            
            bindingZmien = new Binding("Enabled", bindsourceWarZatrud, "TypZmiany");
            bindingZmien.Format += new ConvertEventHandler(ButtonZmienEnableDisable);
            bindingZmien.Parse += new ConvertEventHandler(ButtonZmienEnableDisable);

            WarZatrudBindingsONOFF(StanWarZatrudBindings.ON);
        }

        /// <summary>
        /// The collections are always cleared first; otherwise a second ON call would try to bind
        /// Enabled twice, which WinForms refuses.
        /// </summary>
        void WarZatrudBindingsONOFF(StanWarZatrudBindings stanbindings)
        {
            buttonUsun.DataBindings.Clear();
            buttonPodglad.DataBindings.Clear();
            buttonZmien.DataBindings.Clear();

            if (stanbindings == StanWarZatrudBindings.ON)
            {
                buttonUsun.DataBindings.Add(bindingUsun);
                buttonPodglad.DataBindings.Add(bindingPodglad);
                buttonZmien.DataBindings.Add(bindingZmien);
            }
        }

        /// <summary>
        /// On the pay tab all buttons take the pay-edit right and Delete is then forced off. On the
        /// change tab, ResetCurrentItem makes the Bindings reread TypZmiany, so the per-row states
        /// return.
        /// </summary>
        void tabWarunki_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tabWarunki.SelectedTab == tabpageWarunkiWynagr)
            {
                buttonDopisz.Enabled = buttonPodglad.Enabled = buttonZmien.Enabled = buttonUsun.Enabled
                    = KPUprawnienia.ZATR_UPPLACE_EDYCJA(refctrlKPZATRUPANEKS.CtrlKontekstowa.UprawnieniaOperatora);
                buttonUsun.Enabled = false;
                gridWarWynagr.Select();
            }
            else
            {
                gridWarZatrud.Select();
                bindsourceWarZatrud.ResetCurrentItem();
            }
        }

        /// <summary>
        /// Leaves the value alone unless a string or DBNull is being converted to bool. On the
        /// change tab the right is also limited to codes found in "AKPZ". Example: "K" gives
        /// enabled when permitted, "X" gives false, and DBNull keeps the right alone. On the pay
        /// tab only the right counts.
        /// </summary>
        void ButtonUsunEnableDisable(object sender, ConvertEventArgs cevent)
        {
            Type desiredtype = cevent.DesiredType;
            Type valuetype = cevent.Value.GetType();
            if (desiredtype != typeof(bool) || ((valuetype != typeof(string)) && valuetype != typeof(DBNull)))
            {
                return;
            }
            bool enabled = KPUprawnienia.ZATR_UPPLACE_EDYCJA(refctrlKPZATRUPANEKS.CtrlKontekstowa.UprawnieniaOperatora);
            if (tabWarunki.SelectedTab == tabpageWarunkiZatrudn)
            {
                enabled = enabled && (valuetype == typeof(DBNull) || "AKPZ".Contains(cevent.Value.ToString()));
            }
            cevent.Value = enabled;
        }
        
        /// <summary>
        /// Same conversion as for Delete, with the allowed code set "APU". Example: "U" keeps the
        /// right, and "K" disables the button.
        /// </summary>
        void ButtonPodgladEnableDisable(object sender, ConvertEventArgs cevent)
        {
            Type desiredtype = cevent.DesiredType;
            Type valuetype = cevent.Value.GetType();
            if (desiredtype != typeof(bool) || ((valuetype != typeof(string)) && valuetype != typeof(DBNull)))
            {
                return;
            }
            bool enabled = KPUprawnienia.ZATR_UPPLACE_EDYCJA(refctrlKPZATRUPANEKS.CtrlKontekstowa.UprawnieniaOperatora);
            if (tabWarunki.SelectedTab == tabpageWarunkiZatrudn)
            {
                enabled = enabled && (valuetype == typeof(DBNull) || "APU".Contains(cevent.Value.ToString()));
            }
            cevent.Value = enabled;
        }
        
        /// <summary>
        /// Same conversion as for Delete, with the allowed code set "AU". Example: "A" keeps the
        /// right, and "P" disables the button.
        /// </summary>
        void ButtonZmienEnableDisable(object sender, ConvertEventArgs cevent)
        {
            Type desiredtype = cevent.DesiredType;
            Type valuetype = cevent.Value.GetType();
            if (desiredtype != typeof(bool) || ((valuetype  != typeof(string)) && valuetype != typeof(DBNull)))
            {
                return;
            }
            bool enabled = KPUprawnienia.ZATR_UPPLACE_EDYCJA(refctrlKPZATRUPANEKS.CtrlKontekstowa.UprawnieniaOperatora);
            if (tabWarunki.SelectedTab == tabpageWarunkiZatrudn)
            {
                enabled = enabled && (valuetype == typeof(DBNull) || "AU".Contains(cevent.Value.ToString()));
            }
            cevent.Value = enabled;
        }

        public override void OtworzOknoDoEdycji(System.Windows.Forms.Form oknowywolujace, ICtrlOknoWybranaUmowaXKOP referencjaCtrl_par)
        {
            // A controller of another type becomes null through the as cast.
            OtworzOknoDoEdycji(oknowywolujace, referencjaCtrl_par as CtrlKPZATR_UP_ANEKS);
        }

        public void OtworzOknoDoEdycji(System.Windows.Forms.Form oknowywolujace, CtrlKPZATR_UP_ANEKS referencjaCtrl_par)
        {
            // Stored before anything else, because ReferencjaCtrl and the permission check on the
            // next line read it. The tab visibility is decided only after the base call.
            refctrlKPZATRUPANEKS = referencjaCtrl_par;
            buttonDopisz.Enabled = buttonZmien.Enabled = buttonUsun.Enabled
                = KPUprawnienia.ZATR_UPPLACE_EDYCJA(refctrlKPZATRUPANEKS.CtrlKontekstowa.UprawnieniaOperatora);
            base.OtworzOknoDoEdycji(oknowywolujace, referencjaCtrl_par);
            PokazUkryjZakladkeWynagrodzenie();
        }

        protected override void WczytanieDanychWybranejOsoby()
        {
            base.WczytanieDanychWybranejOsoby();
            
            // Replaces the designer's data set with the controller's; assigning it to
            // bindsourceKPKUPiC carries both child sources along. Change rows are listed newest
            // first.
            datasetKPZATRUPANEKS = refctrlKPZATRUPANEKS.ZATRANEKSDataSet;
            bindsourceKPKUPiC.DataSource = datasetKPZATRUPANEKS;
            gridWarZatrud.SetDataBinding(bindsourceWarZatrud, "", true);
            bindsourceWarZatrud.Sort = datasetKPZATRUPANEKS.KPKHP.DataZmianyColumn.ColumnName + " DESC";

            gridWarWynagr.SetDataBinding(bindsourceWarWynagr, "", true);
            GrupowanieWarWynagr();

            // DataView.Find searches the sort key columns in order, so the sort is set to NrEwid,
            // NrUmowy before finding the controller's contract. The binding source gets the same
            // sort, and its Position is then set to the index that was found.
            wartosciPoczatkowe.kpzatrupaneksDataSet_KPKUPiC_DefaultView_Sort = datasetKPZATRUPANEKS.KPKUPiC.DefaultView.Sort;
            datasetKPZATRUPANEKS.KPKUPiC.DefaultView.Sort = bindsourceKPKUPiC.Sort
                = datasetKPZATRUPANEKS.KPKUPiC.NrEwidColumn.ColumnName + ","
                + datasetKPZATRUPANEKS.KPKUPiC.NrUmowyColumn.ColumnName; 
            bindsourceKPKUPiC.Position = datasetKPZATRUPANEKS.KPKUPiC.DefaultView.Find
            (
                new object[] { ReferencjaCtrl.ReferencjaKPKUPiC.nrEwid, ReferencjaCtrl.ReferencjaKPKUPiC.nrUmowy }
            );
        }

        /// <summary>
        /// Returns null in three cases: with the KP009 message when no grid row is selected,
        /// silently when Current is not a DataRowView with a row, and with an error message when
        /// the row cannot be converted. Every caller here skips its action on null.
        /// </summary>
        KPKHP KPKHPDoObiektuDziedzinowej()
        {
            KPKHP kPKHP = null;
            if (gridWarZatrud.SelectionStart < 0)
            {
                OknaDialogowe.AsteriskSzablon(KomunikatyKP.KPZATR.KP009);
                return null;
            }
            try
            {
                if (((System.Data.DataRowView)(bindsourceWarZatrud.Current)).Row == null)
                {
                    return null;
                }
            }
            catch { return null; }
            try
            {
                kPKHP = KPKHP.DataRow2KPKHP(((System.Data.DataRowView)(bindsourceWarZatrud.Current)).Row);
            }
            catch
            {
                OknaDialogowe.ErrorSzablon(Infra.GarmeTor.XKP.KomunikatyGARMETOR.XKP.XKP008("zapisu w historii umowy o pracę"));
                return null;
            }
            return kPKHP;
        }

        protected override ICtrlOknoWybranaUmowaXKOP ReferencjaCtrl
        {
            get { return refctrlKPZATRUPANEKS; }
        }

        /// <summary>
        /// Always true, so Control_Validating below never cancels.
        /// </summary>
        protected override bool SprawdzKontrolke(object sender)
        {
            return true;
        }
        protected override void Control_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (!SprawdzKontrolke(sender))
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Returns DataZerowa, after a message, when there is no current pay row. Otherwise it
        /// parses DataZmiany through its string form into the datazmiany field. If parsing fails,
        /// the previous value of the field is returned.
        /// </summary>
        private DateTime DataZmianyWarWynagr()
        {
            DataRow dataRow = null;
            try
            {
                dataRow = ((System.Data.DataRowView)(bindsourceWarWynagr.Current)).Row;
            }
            catch { }
            if (dataRow == null)
            {
                OknaDialogowe.AsteriskSzablon(Infra.GarmeTor.XKP.KomunikatyGARMETOR.XKP.XKP015(""));
                return XKPConst.DataZerowa;
            }
            try
            {
                datazmiany = Convert.ToDateTime(dataRow["DataZmiany"].ToString());
            }
            catch { }
            return datazmiany;
        }

        /// <summary>
        /// The change tab opens the selected change row. The pay tab opens by date, but only when a
        /// real date was read.
        /// </summary>
        private void buttonPodglad_Click(object sender, EventArgs e)
        {
            if (tabWarunki.SelectedTab == tabpageWarunkiZatrudn)
            {
                KPKHP kphp = KPKHPDoObiektuDziedzinowej();
                if (kphp != null)
                {
                    refctrlKPZATRUPANEKS.Wywolanie_KPZATR_ANEKS_DATA_Przegladanie(this, kphp);
                }
            }
            else if (DataZmianyWarWynagr() > XKPConst.DataZerowa)
            {
                refctrlKPZATRUPANEKS.Wywolanie_KPZATR_ANGAZ_DATA_Przegladanie(this, datazmiany);
            }
        }

        private void buttonDopisz_Click(object sender, EventArgs e)
        {
            if (tabWarunki.SelectedTab == tabpageWarunkiZatrudn)
            {
                refctrlKPZATRUPANEKS.Wywolanie_KPZATR_ANEKS_DATA_Dopisywanie(this);
            }
            else
            {
                // The field gets today's date without a time, while the controller is passed the
                // current time.
                datazmiany = DateTime.Now.Date;
                refctrlKPZATRUPANEKS.Wywolanie_KPZATR_ANGAZ_DATA_Dopisywanie(this, DateTime.Now);
            }
        }

        /// <summary>
        /// The pay branch detaches CurrentChanged so that list movements during the modify call do
        /// not run the text-box lookup. Afterwards, if a "P" change row exists on exactly the
        /// modified day D, and KPKUPlace reports no pay record on D, that change row is deleted and
        /// the data reloaded. The handler is then reattached.
        /// </summary>
        private void buttonZmien_Click(object sender, EventArgs e)
        {
            if (tabWarunki.SelectedTab == tabpageWarunkiZatrudn)
            {
                KPKHP kphp = KPKHPDoObiektuDziedzinowej();
                if (kphp != null)
                {
                    refctrlKPZATRUPANEKS.Wywolanie_KPZATR_ANEKS_DATA_Modyfikacja(this, ReferencjaCtrl, kphp);
                }
            }
            else if (DataZmianyWarWynagr() > XKPConst.DataZerowa)
            {
                //odłącznie zależności
                bindsourceWarWynagr.CurrentChanged -= new EventHandler(bindsourceWarWynagr_CurrentChanged);
                refctrlKPZATRUPANEKS.Wywolanie_KPZATR_ANGAZ_DATA_Modyfikacja(this, ReferencjaCtrl,datazmiany);
                KPKUPiC poz = ReferencjaCtrl.ReferencjaKPKUPiC;
                KPZATRUPANEKSDataSet.KPKHPRow kphp_row = (KPZATRUPANEKSDataSet.KPKHPRow)refctrlKPZATRUPANEKS.ZATRANEKSDataSet.KPKHP.FindNrEwidTypUmowyNrUmowyTypZmianyMAXDataZmiany(
                    poz.nrEwid, poz.typUmowy.ToString(), poz.nrUmowy, TypZmianyHistoriaPracy.MaskaAPU, datazmiany.Date);
                if (kphp_row != null && kphp_row.DataZmiany == datazmiany.Date && kphp_row.TypZmiany == "P")
                {
                    if (!KPKUPlace.CzyIstniejeDataZmiany(poz.nrEwid, poz.typUmowy, poz.nrUmowy, datazmiany))
                    {
                        if (refctrlKPZATRUPANEKS.Wywolanie_KPZATR_ANEKS_USUN(this, KPKHP.DataRow2KPKHP(kphp_row)))
                        {
                            base.WczytanieDanychWybranejOsoby();
                        }
                    }
                }
                //właczenie zależności
                bindsourceWarWynagr.CurrentChanged += new EventHandler(bindsourceWarWynagr_CurrentChanged);
            }
        }

        /// <summary>
        /// The change tab asks for confirmation, deletes the row, reloads through the base loader
        /// on success, and shows KP010 on failure. The pay tab deletes by date with no prompt here.
        /// </summary>
        private void buttonUsun_Click(object sender, EventArgs e)
        {
            if (tabWarunki.SelectedTab == tabpageWarunkiZatrudn)
            {
                KPKHP kphp = KPKHPDoObiektuDziedzinowej();
                if (kphp == null)
                {
                    return;
                }
                if (OknaDialogowe.TakNie("Usuwanie zapisu historii zatrudnienia z dnia "
                    + kphp.dataZmiany.ToShortDateString()) == DialogResult.No)
                {
                    return;
                }
                if (refctrlKPZATRUPANEKS.Wywolanie_KPZATR_ANEKS_USUN(this, kphp))
                {
                    base.WczytanieDanychWybranejOsoby();
                }
                else
                {
                    OknaDialogowe.AsteriskSzablon(KomunikatyKP.KPZATR.KP010(kphp.dataZmiany));
                }
            }
            else if (DataZmianyWarWynagr() > XKPConst.DataZerowa)
            {
                refctrlKPZATRUPANEKS.Wywolanie_KPZATR_ANGAZ_USUN(this, datazmiany);
            }
        }

        /// <summary>
        /// In the GroupBy view a group header row has a negative bookmark. Moving onto one sets the
        /// binding position to the next row's bookmark, the first record of that group, and puts
        /// the grid back on the header. Example: row 3 with bookmark -1 sets the position from row
        /// 4.
        /// </summary>
        void gridWarWynagr_RowColChange(object sender, RowColChangeEventArgs e)
        {
            int row = gridWarWynagr.Row;
            int bookmark = gridWarWynagr.RowBookmark(row);
            if (row >= 0 && bookmark<0)
            {
                bindsourceWarWynagr.Position = gridWarWynagr.RowBookmark(row + 1);
                gridWarWynagr.Row = row;
            }
        }

        /// <summary>
        /// A Reset means the change list was reloaded, for example after a delete or a contract
        /// switch, so the pay tab's visibility is checked again.
        /// </summary>
        private void bindsourceWarZatrud_ListChanged(object sender, ListChangedEventArgs e)
        {
            if (e.ListChangedType == ListChangedType.Reset)
            {
                PokazUkryjZakladkeWynagrodzenie();
            }
        }

        /// <summary>
        /// Closes only when InfraFormExtender validation passes.
        /// </summary>
        protected override void buttonOK_Click(object sender, EventArgs e)
        {
            if (InfraFormExtender.Validate(this))
            {
                Close();
            }
        }

		protected override void buttonAnuluj_Click(object sender, EventArgs e)
		{
			Close();
		}
	}
}
