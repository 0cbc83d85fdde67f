/*
 * Shows the contracts of one selected person whose type is 1 and passes add, change, delete, end,
 * annex and document actions to the CtrlKPZATR_UP controller. The constructor takes the DataSet,
 * permissions and person selection from the controller's context. It loads the person's row, then
 * binds XKOP and its XKOP_KPKUPiC_FK child rows to the grid. Actions on an existing contract first
 * copy the current grid row into referencjaCtrl.KpKUPiC, which the controller calls then read.
 * Each time the current contract changes, permission checks over its history records decide
 * whether the button panel is shown.
 */
using System;
using System.Text;
using System.Windows.Forms;

using System.Data;

using C1.Win.C1FlexGrid;

using Infra.Bezpieczenstwo;
using Infra.Standardy;
using Infra.Formy;

using Infra.GarmeTor;
using Infra.GarmeTor.XKP;
using Infra.GarmeTor.XKP.StrukturyDanychKP;
using Infra.KP.Kadry.KPDOKPRAC;

namespace Infra.KP.Kadry.KPZATR
{
    using KomunikatyGARMETOR = Infra.GarmeTor.XKP.KomunikatyGARMETOR;
  /// <summary>
  /// Form for one person's contracts, built on the base window for a selected person, whose person
  /// header binds to bindingsourceWybraneOsoby.
  /// </summary>
  public class KPZATR_UP : OknoWybranaOsobaXKOP
  {
    //
    // Wartosci poczatkowe
    //
    private WartosciPoczatkowe wartosciPoczatkowe = null;
    /// <summary>
    /// Holds values changed during setup so they can be put back when the form closes; it now keeps
    /// only the XKOP view sort.
    /// </summary>
    internal class WartosciPoczatkowe
    {
      /// <summary>
      /// Written in InitDataBindings before the sort is replaced, and read back in
      /// KPZATR_UP_FormClosing.
      /// </summary>
      public string xkopewosDataSet_XKOP_DefaultView_Sort = "";

      public WartosciPoczatkowe()
      {
      }
    }

    //
    // Wlasnosci
    //
    private CtrlKPZATR_UP referencjaCtrl = null;

		/// <summary>
		/// Operator permissions from the context; used for the edit permission checks and to build
		/// CntrlKPDOKPRAC. They stay null when the constructor returns early.
		/// </summary>
		private Uprawnienia uprawnienia = null;

    //
    // Konstruktory
    //
    public KPZATR_UP(CtrlKPZATR_UP ctrl)
      : base(ctrl)
    {
      InitializeComponent();

      wartosciPoczatkowe = new WartosciPoczatkowe();

      referencjaCtrl = ctrl;

      // Without a controller, context or context DataSet, the form keeps only its designer state:
      // no data bindings, no FormClosing handler and no form extender.
      if (ctrl == null || ctrl.CtrlKontekstowa == null || ctrl.CtrlKontekstowa.DataSetKontekstowej == null)
        return;

      wyborosobDataSet = referencjaCtrl.WyborOsobKontekst.WyborOsobDataSet;
      dataset = referencjaCtrl.CtrlKontekstowa.DataSetKontekstowej as KPZATRDataSet;
      uprawnienia = referencjaCtrl.CtrlKontekstowa.UprawnieniaOperatora;

      InitControls();
      // The person's row is read first: Mono's BindingSource gives a relation of an empty parent table
      // a list without the child's columns, on which the contracts' Sort below throws (.NET gives an empty view).
      referencjaCtrl.WczytanieDanychWybranejOsobyDataSet();
      InitDataBindings();

      buttonOK.Enabled = false;
      FormClosing += new FormClosingEventHandler(KPZATR_UP_FormClosing);

      // Runs the current-row handler once; because of its Visible check it does nothing while the
      // form is still hidden, and OtworzOknoDoEdycji then sets the panel after showing.
      bindingsourceXKOP_Table1_CurrentChanged(bindingsourceXKOP_Table1, EventArgs.Empty);

      infraFormExtender.ExtendForm();
    }

    //
    // Metody prywatne
    //
    #region Metody prywatne
    private void InitControls()
    {
      Text = "Umowy o pracę";

      panelOpis.Visible = false;
      filterCheckBox.Visible = false;
      nazwiskoTextBox.ReadOnly =
        imie1TextBox.ReadOnly =
        imie2TextBox.ReadOnly =
        opis1Text.ReadOnly =
        opis2Text.ReadOnly =
        true;

      bindingNavigator.Stretch = true;
      // Maps the codes in the _OpisKodZakoncz column to entries of the KPSlZUmowyDictionary taken
      // from the context.
      gridRachunki.Cols["_OpisKodZakoncz"].DataMap = referencjaCtrl.CtrlKontekstowa.ZATRDataSet.KPSlZUmowyDictionary;

    }

    private void InitDataBindings()
    {
      // WybranaOsoba
      bindingsourceXKOP.DataSource = dataset;
      bindingsourceXKOP.DataMember = "XKOP";

      // The original sort is saved before it is replaced, because XKOP's DefaultView is shared
      // through the context DataSet.
      wartosciPoczatkowe.xkopewosDataSet_XKOP_DefaultView_Sort = dataset.XKOP.DefaultView.Sort;
      // Sorting by NrEwid is required, because DataView.Find in WczytanieDanychWybranejOsoby
      // searches on the sort key columns.
      dataset.XKOP.DefaultView.Sort = bindingsourceXKOP.Sort = dataset.XKOP.NrEwidColumn.ColumnName;

      // Binding through the relation makes the grid follow the current XKOP row, so only that
      // person's contracts appear, ordered by start date.
      bindingsourceXKOP_Table1.DataSource = bindingsourceXKOP;
      bindingsourceXKOP_Table1.DataMember = "XKOP_KPKUPiC_FK";
      bindingsourceXKOP_Table1.Sort = dataset.KPKUPiC.DataUmowyOdColumn.ColumnName;

      // The header fields come from the person-selection DataSet, not from the XKOP table.
      nrewidTextBox.DataBindings.Add("Text", bindingsourceWybraneOsoby, wyborosobDataSet.XKOPWybraneOsobyforWYBOROSOB.NrEwidColumn.ColumnName);
      nazwiskoTextBox.DataBindings.Add("Text", bindingsourceWybraneOsoby, wyborosobDataSet.XKOPWybraneOsobyforWYBOROSOB.NazwiskoColumn.ColumnName);
      imie1TextBox.DataBindings.Add("Text", bindingsourceWybraneOsoby, wyborosobDataSet.XKOPWybraneOsobyforWYBOROSOB.Imie1Column.ColumnName);
      imie2TextBox.DataBindings.Add("Text", bindingsourceWybraneOsoby, wyborosobDataSet.XKOPWybraneOsobyforWYBOROSOB.Imie2Column.ColumnName);

      // Umowy o prace
      gridRachunki.SetDataBinding(bindingsourceXKOP_Table1, "");
      // The binding source filter and the grid's OriginalFilter use the same expression, so they
      // must change together.
      bindingsourceXKOP_Table1.Filter = dataset.KPKUPiC.TypUmowyColumn.ColumnName + " = 1";
      gridRachunki.OriginalFilter = dataset.KPKUPiC.TypUmowyColumn.ColumnName + " = 1";

      // Makes the Enabled state of buttonZakoncz follow the contract's DataZakoncz, converted by
      // DataZakonczEnableDisable.
      Binding bDataZakoncz = new Binding("Enabled", bindingsourceXKOP_Table1, "DataZakoncz");
      bDataZakoncz.Format += new ConvertEventHandler(DataZakonczEnableDisable);
      bDataZakoncz.Parse += new ConvertEventHandler(DataZakonczEnableDisable);
      // Only shows DataZakoncz: Mono writes a binding back on every Validating (.NET only after the control changed
      // the property), and Enabled parses to no date, which cancels the validation and so the window's closing.
      bDataZakoncz.DataSourceUpdateMode = DataSourceUpdateMode.Never;
      buttonZakoncz.DataBindings.Clear();
      buttonZakoncz.DataBindings.Add(bDataZakoncz);
             
      // buttonZmien needs its own Binding instance, because one Binding object can be attached to
      // only one control.
      Binding bDataZakonczZmien = new Binding("Enabled", bindingsourceXKOP_Table1, "DataZakoncz");
      bDataZakonczZmien.Format += new ConvertEventHandler(DataZakonczEnableDisable);
      bDataZakonczZmien.Parse += new ConvertEventHandler(DataZakonczEnableDisable);
      bDataZakonczZmien.DataSourceUpdateMode = DataSourceUpdateMode.Never;
      buttonZmien.DataBindings.Clear();
      buttonZmien.DataBindings.Add(bDataZakonczZmien);
    }

    /// <summary>
    /// Converts in both directions, and only from a DateTime or DBNull value to a Boolean; any
    /// other type pair leaves the value unchanged.
    /// </summary>
    private void DataZakonczEnableDisable(object sender, ConvertEventArgs cevent)
    {
      Type desiredType = cevent.DesiredType;
      Type thisType = cevent.Value.GetType();

      if (desiredType != typeof(System.Boolean))
        return;
      if (thisType != typeof(DateTime) && thisType != typeof(DBNull))
        return;

      // DBNull, or a date at or before XKPConst.DataMinimalna, counts as not ended and gives true,
      // so the button is enabled; any later end date gives false.
      cevent.Value = (thisType == typeof(DBNull) || ((System.DateTime)cevent.Value <= XKPConst.DataMinimalna)) ? true : false;
    }

    public override void WczytanieDanychWybranejOsoby()
    {
      referencjaCtrl.WczytanieDanychWybranejOsobyDataSet();

      // Find returns the index of the row with the person's NrEwid within the NrEwid-sorted view,
      // and that index is used as the position, so the contract grid switches to that person.
      bindingsourceXKOP.Position = dataset.XKOP.DefaultView.Find(referencjaCtrl.WybranaOsoba.NrEwid);
      XKOP xkop = referencjaCtrl.XKop;
    }

    /// <summary>
    /// Returns true only when the grid has a current row and that row converts to a KPKUPiC object,
    /// which is then stored in referencjaCtrl.KpKUPiC. With no row it shows a message, a failed
    /// cast returns false without a message, and a failed conversion shows an error.
    /// </summary>
    private bool PrzeksztalcenieDoObiektuDziedzinowej()
    {
      // Biezacy rekord istnieje?
      if (gridRachunki._BiezacyRekordIndeks < 0)
      {
        OknaDialogowe.AsteriskSzablon(KomunikatyKP.KPZATR.KP006(" pracownika do dalszego przetwarzania"));
        return false;
      }

      DataRow dataRow;
      try
      {
        if ((dataRow = ((DataRowView)(bindingsourceXKOP_Table1.Current)).Row) == null)
          return false;
      }
      catch
      {
        return false;
      }

      try
      {
        referencjaCtrl.KpKUPiC = Dziedzinowa.KPKUPiC.DataRow2KPKUPiC(((DataRowView)(bindingsourceXKOP_Table1.Current)).Row);
      }
      catch
      {
        OknaDialogowe.ErrorSzablon(KomunikatyGARMETOR.XKP.XKP008("wybranej umowy o pracę"));
        return false;
      }
      return true;
    }
    #endregion

    //
    // Metody otwierajace okno w wybranym trybie
    //
    #region Metody otwierajace okno w wybranym trybie

    public override void OtworzOknoDoEdycji(Form oknowywolujace, bool showInTaskbar, bool dialog, bool ukryjMenu)
    {
      // The person's data is reloaded and the position is set before the form is shown, so the
      // grid opens on the right person.
      WczytanieDanychWybranejOsoby();
      TrybPracyOkna = TrybPracyOknaEnum.WidokFormularza;

      if (MainMenuStrip != null)
      {
        if (MainMenuStrip.AllowMerge && oknowywolujace != null && oknowywolujace.MainMenuStrip != null)
        {
          ToolStripManager.Merge(oknowywolujace.MainMenuStrip, MainMenuStrip);
        }
        // Switching merging off after the first merge keeps later calls from merging the caller's
        // menu a second time.
        MainMenuStrip.AllowMerge = false;
      }

      // ShowDialog blocks until the window closes, so in dialog mode the PokazUkryjPanelPrzyciskow
      // call below runs only after closing.
      if (Visible)
      {
        Activate();
      }
      else
      {
        ShowInTaskbar = showInTaskbar;
        MainMenuStrip.Enabled = !ukryjMenu;
        if (dialog)
          ShowDialog(oknowywolujace);
        else
          Show(oknowywolujace);
      }

      PokazUkryjPanelPrzyciskow();
    }

    /// <summary>
    /// Sets the form up as a bare grid for use inside another window and returns it without showing
    /// it: menus, header, description and buttons are hidden, and key handling is suppressed.
    /// </summary>
    public KPZATR_UP DajOknoTylkoSiatka()
    {
      TrybPracyOkna = TrybPracyOknaEnum.WidokFormularza;
      WczytanieDanychWybranejOsoby();

      if (MainMenuStrip != null)
      {
        MainMenuStrip.Visible = false;
      }

      menuStrip.Visible = false;
      menuStrip.Parent = null;
      // From here on the menuStrip field is null for this instance.
      menuStrip = null;

      panelNazwiskoImiona.Visible = false;
      panelOpis.Visible = false;
      panelPrzyciski.Visible = false;
      MinimumSize = new System.Drawing.Size(1, 1);
      toolStripContainer.TopToolStripPanelVisible = false;

      infraFormExtender.SupressKeyEvents = true;

      infraFormExtender.HideSplash();
      return this;
    }

    public override void OtworzOknoDoEdycji(Form oknowywolujace)
    {
      OtworzOknoDoEdycji(oknowywolujace, false, false, false);
    }
    #endregion

    //
    // Obsluga zdarzen
    //
    #region Obsluga zdarzen

    private void bindingsourceXKOP_Table1_CurrentChanged(object sender, EventArgs e)
    {
      // Skipped while the form is hidden; exceptions from the permission lookup are swallowed, so
      // moving through the grid still works.
      if (bindingsourceXKOP_Table1.Current != null && Visible == true)
      {
        try
        {
          PokazUkryjPanelPrzyciskow();
        }
        catch
        {
        }
      }
    }

    /// <summary>
    /// Loads the history records of the current contract into a new DataSet, using NrEwid, the
    /// first character of TypUmowy and NrUmowy. Both flags start true and are ANDed over each
    /// record that has a non-blank sysWynagr. One denied record therefore turns a flag off, and
    /// with no such records both stay true.
    /// </summary>
    private void PokazUkryjPanelPrzyciskow()
    {
      if (bindingsourceXKOP_Table1.Current != null)
      {
        Boolean maUprawnienieUmowyNieMyszyWewBaza = true;
        Boolean maUprawnieniePlacaNieMyszyWewBaza = true;

        GarmeTor.CntrlXSlowOperator srXSlowOperator = new GarmeTor.CntrlXSlowOperator(uprawnienia);
        KPZATRDataSet.KPKUPiCRow kPKUPiCRow = (KPZATRDataSet.KPKUPiCRow)((DataRowView)(bindingsourceXKOP_Table1.Current)).Row;

        DataSet ds = new DataSet();
        Dziedzinowa.KPKHP.ZapisyHistoriaUmowyUAP(kPKUPiCRow.NrEwid, kPKUPiCRow.TypUmowy[0], kPKUPiCRow.NrUmowy, ds);

        foreach (DataRow dr in ds.Tables[0].Rows)
        {
          Dziedzinowa.KPKHP kphp = Dziedzinowa.KPKHP.DataRow2KPKHP(dr);
          if (String.IsNullOrWhiteSpace(kphp.sysWynagr) == false)
          {
            maUprawnienieUmowyNieMyszyWewBaza = maUprawnienieUmowyNieMyszyWewBaza
              && srXSlowOperator.CzyUprawniony("XSW", uprawnienia.Login, "UmowaEdycja", kphp.sysWynagr);
            maUprawnieniePlacaNieMyszyWewBaza = maUprawnieniePlacaNieMyszyWewBaza
              && srXSlowOperator.CzyUprawniony("XSW", uprawnienia.Login, "PlaceEdycja", kphp.sysWynagr);
          }
        }


        panelPrzyciski.Visible = maUprawnienieUmowyNieMyszyWewBaza;
        // btnDokumenty sits inside panelPrzyciski, so it is seen only when both flags are true;
        // for example, records A (both allowed) and B (UmowaEdycja denied) hide the whole panel.
        btnDokumenty.Visible = maUprawnieniePlacaNieMyszyWewBaza;
      }
    }

    #region infraForm4Buttons1
    private void infraForm4Buttons_DopiszClick(object sender, EventArgs e)
    {
      // Adding a contract does not need a current row, so the controller is called directly.
      referencjaCtrl.Wywolanie_Dopisz(this);
    }

    private void buttonZmien_Click(object sender, EventArgs e)
    {
      if (!PrzeksztalcenieDoObiektuDziedzinowej())
        return;

      try
      {
        referencjaCtrl.Wywolanie_Zmien(this);
      }
      catch (Exception ex)
      {
        OknaDialogowe.ModyfikacjaNiePowiodlaSie(this, ex);
      }
    }

    /// <summary>
    /// Asks for confirmation and, for the message, calls the contract basic when podstDodat equals
    /// the symbol of TypUmowyOPraceEnum.Podstawowa and additional otherwise.
    /// </summary>
    private void infraForm4Buttons_UsunClick(object sender, EventArgs e)
    {
      // Biezacy rekord istnieje?
      if (!PrzeksztalcenieDoObiektuDziedzinowej())
        return;

      // Czy na pewno chce sie ten rekord skasowac?
      if (OknaDialogowe.QuestionSzablon("Czy decydujesz się na anulowanie umowy " + (referencjaCtrl.KpKUPiC.podstDodat == new TypUmowyOPrace(TypUmowyOPraceEnum.Podstawowa).Symbol ? "podstawowej" : "dodatkowej") + " z dnia " + referencjaCtrl.KpKUPiC.dataUmowyOd.ToShortDateString() + " ? "
        + "Usunięcie umowy spowoduje usunięcie wszystkich danych związanych z tą umową: kary, nagrody, badania lekarskie, kursy BHP, limity absencji itp.")
        != DialogResult.Yes)
        return;

      try
      {
        referencjaCtrl.WywolanieKPZATR_UP_USUN(this);
      }
      catch (Exception ex)
      {
        OknaDialogowe.UsuniecieNiePowiodloSie(this, ex);
      }
    }

    /// <summary>
    /// The return value is ignored, so the window closes even with no current contract; when one is
    /// current, referencjaCtrl.KpKUPiC holds it afterwards.
    /// </summary>
    private void infraForm4Buttons_OkClick(object sender, EventArgs e)
    {
      PrzeksztalcenieDoObiektuDziedzinowej();
      Close();
    }
    #endregion

    private void KPZATR_UP_FormClosing(object sender, FormClosingEventArgs e)
    {
      // Clears the sorts set in InitDataBindings and restores the saved XKOP view sort, because
      // XKOP lives in the shared context DataSet.
      dataset.XKOP.DefaultView.Sort = wartosciPoczatkowe.xkopewosDataSet_XKOP_DefaultView_Sort;
      bindingsourceXKOP.Sort = "";
      bindingsourceXKOP_Table1.Sort = "";
    }

    private void buttonZakoncz_Click(object sender, EventArgs e)
    {
      if (!PrzeksztalcenieDoObiektuDziedzinowej())
        return;
      referencjaCtrl.Wywolanie_Zakoncz(this);

      // Service periods are recalculated only when the contract could be read.
      CtrlKPZATR_STAZ stazCtrl = new CtrlKPZATR_STAZ(referencjaCtrl.CtrlKontekstowa);
      System.DateTime np, kp;
      // Takes the type, person and number from referencjaCtrl.KpKUPiC as it is after
      // Wywolanie_Zakoncz returns, with a new DSFrmKPZATR_STAZ; the np and kp results are not used
      // here.
      stazCtrl.WyliczStaze(new DSFrmKPZATR_STAZ(), referencjaCtrl.KpKUPiC.typUmowy, referencjaCtrl.KpKUPiC.nrEwid, referencjaCtrl.KpKUPiC.nrUmowy, out np, out kp);
    }

    private void buttonAneksy_Click(object sender, EventArgs e)
    {
      if (!PrzeksztalcenieDoObiektuDziedzinowej())
        return;
      referencjaCtrl.Wywolanie_Aneks(this);

      // As with ending a contract, service periods are recalculated after the annex call, from the
      // same KpKUPiC fields.
      CtrlKPZATR_STAZ stazCtrl = new CtrlKPZATR_STAZ(referencjaCtrl.CtrlKontekstowa);
      System.DateTime np, kp;
      stazCtrl.WyliczStaze(new DSFrmKPZATR_STAZ(), referencjaCtrl.KpKUPiC.typUmowy, referencjaCtrl.KpKUPiC.nrEwid, referencjaCtrl.KpKUPiC.nrUmowy, out np, out kp);
    }

    /// <summary>
    /// Opens the document list for the current contract with the SySlow of its parent XKOP row; any
    /// exception, including having no current row, is swallowed.
    /// </summary>
    private void btnDokumenty_Click(object sender, EventArgs e)
    {
      try
      {
        KPZATRDataSet.KPKUPiCRow row = (KPZATRDataSet.KPKUPiCRow)((DataRowView)(bindingsourceXKOP_Table1.Current)).Row;
        CntrlKPDOKPRAC cntrlKPDOKPRAC = new CntrlKPDOKPRAC(uprawnienia);
        cntrlKPDOKPRAC.PokazSlownik(row.NrEwid, row.TypUmowy, row.NrUmowy, null, null, row.XKOPRow.SySlow, CntrlKPDOKPRAC.TypUmowy.UP, this);
      }
      catch
      {
      }
    }
    #endregion

    //
    // Kod projektanta formularza
    //
    #region Kod projektanta formularza
    private System.ComponentModel.IContainer components = null;
    private Infra.Formy.InfraFlexGrid gridRachunki;
    private System.Windows.Forms.Panel panelOpis;
    private System.Windows.Forms.Panel panelPrzyciski;
    private Infra.Formy.FilterCheckBox filterCheckBox;
    private System.Windows.Forms.GroupBox groupOpis;
    private System.Windows.Forms.Label labelPoleOpis2;
    private System.Windows.Forms.Label labelPoleOpis1;
    private System.Windows.Forms.TextBox opis2Text;
    private System.Windows.Forms.TextBox opis1Text;
    private System.Windows.Forms.BindingSource bindingsourceTable1_Table2;
    private System.Windows.Forms.ToolTip toolTip;
    private System.Windows.Forms.BindingSource bindingsourceXKOP;
    /// <summary>
    /// The designer creates an empty KPZATRDataSet; the constructor replaces it with the context
    /// DataSet when one exists.
    /// </summary>
    private KPZATRDataSet dataset;
    private System.Windows.Forms.Button buttonUsun;
    private System.Windows.Forms.Button buttonZakoncz;
    private System.Windows.Forms.Button buttonAneksy;
    private System.Windows.Forms.Button buttonDopisz;
    private System.Windows.Forms.Button buttonOK;
    private System.Windows.Forms.Button btnDokumenty;
    private System.Windows.Forms.Button buttonZmien;
    public System.Windows.Forms.BindingSource bindingsourceXKOP_Table1;

    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Designer layout; it also resizes controls from the base form, and reads the grid's columns
    /// and styles from resources.
    /// </summary>
    private void InitializeComponent()
    {
      components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(KPZATR_UP));
      panelPrzyciski = new System.Windows.Forms.Panel();
      buttonZmien = new System.Windows.Forms.Button();
      btnDokumenty = new System.Windows.Forms.Button();
      buttonUsun = new System.Windows.Forms.Button();
      buttonZakoncz = new System.Windows.Forms.Button();
      buttonAneksy = new System.Windows.Forms.Button();
      buttonDopisz = new System.Windows.Forms.Button();
      buttonOK = new System.Windows.Forms.Button();
      filterCheckBox = new Infra.Formy.FilterCheckBox();
      gridRachunki = new Infra.Formy.InfraFlexGrid();
      bindingsourceTable1_Table2 = new System.Windows.Forms.BindingSource(components);
      bindingsourceXKOP_Table1 = new System.Windows.Forms.BindingSource(components);
      panelOpis = new System.Windows.Forms.Panel();
      groupOpis = new System.Windows.Forms.GroupBox();
      opis2Text = new System.Windows.Forms.TextBox();
      opis1Text = new System.Windows.Forms.TextBox();
      labelPoleOpis2 = new System.Windows.Forms.Label();
      labelPoleOpis1 = new System.Windows.Forms.Label();
      toolTip = new System.Windows.Forms.ToolTip(components);
      bindingsourceXKOP = new System.Windows.Forms.BindingSource(components);
      dataset = new KPZATRDataSet();
      groupNazwiskoImiona.SuspendLayout();
      toolStripContainer.ContentPanel.SuspendLayout();
      toolStripContainer.SuspendLayout();
      panelNazwiskoImiona.SuspendLayout();
      panelFormularz.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(bindingsourceWybraneOsoby)).BeginInit();
      panelPrzyciski.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(gridRachunki)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(bindingsourceTable1_Table2)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(bindingsourceXKOP_Table1)).BeginInit();
      panelOpis.SuspendLayout();
      groupOpis.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(bindingsourceXKOP)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(dataset)).BeginInit();
      SuspendLayout();
      //
      // groupNazwiskoImiona
      //
      groupNazwiskoImiona.Size = new System.Drawing.Size(697, 103);
      //
      // toolStripContainer
      //
      toolStripContainer.BottomToolStripPanelVisible = true;
      toolStripContainer.ContentPanel.Size = new System.Drawing.Size(697, 339);
      toolStripContainer.LeftToolStripPanelVisible = true;
      toolStripContainer.RightToolStripPanelVisible = true;
      toolStripContainer.Size = new System.Drawing.Size(697, 389);
      toolStripContainer.TopToolStripPanelVisible = true;
      //
      // panelNazwiskoImiona
      //
      panelNazwiskoImiona.Size = new System.Drawing.Size(697, 103);
      //
      // panelFormularz
      //
      panelFormularz.Controls.Add(gridRachunki);
      panelFormularz.Controls.Add(panelOpis);
      panelFormularz.Controls.Add(panelPrzyciski);
      panelFormularz.Location = new System.Drawing.Point(0, 103);
      panelFormularz.Size = new System.Drawing.Size(697, 236);
      panelFormularz.Controls.SetChildIndex(panelPrzyciski, 0);
      panelFormularz.Controls.SetChildIndex(panelOpis, 0);
      panelFormularz.Controls.SetChildIndex(gridRachunki, 0);
      panelFormularz.Controls.SetChildIndex(infraFormExtender, 0);
      //
      // panelPrzyciski
      //
      panelPrzyciski.Controls.Add(buttonZmien);
      panelPrzyciski.Controls.Add(btnDokumenty);
      panelPrzyciski.Controls.Add(buttonUsun);
      panelPrzyciski.Controls.Add(buttonZakoncz);
      panelPrzyciski.Controls.Add(buttonAneksy);
      panelPrzyciski.Controls.Add(buttonDopisz);
      panelPrzyciski.Controls.Add(buttonOK);
      panelPrzyciski.Controls.Add(filterCheckBox);
      panelPrzyciski.Dock = System.Windows.Forms.DockStyle.Bottom;
      panelPrzyciski.Location = new System.Drawing.Point(0, 195);
      panelPrzyciski.Name = "panelPrzyciski";
      panelPrzyciski.Size = new System.Drawing.Size(697, 41);
      panelPrzyciski.TabIndex = 1;
      //
      // buttonZmien
      //
      buttonZmien.Image = global::Infra.KP.Properties.Resources.Modyfikacja;
      buttonZmien.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
      buttonZmien.Location = new System.Drawing.Point(374, 9);
      buttonZmien.Name = "buttonZmien";
      buttonZmien.Size = new System.Drawing.Size(75, 23);
      buttonZmien.TabIndex = 7;
      buttonZmien.Text = "&Zmień";
      buttonZmien.UseVisualStyleBackColor = true;
      buttonZmien.Click += new System.EventHandler(buttonZmien_Click);
      //
      // btnDokumenty
      //
      btnDokumenty.Location = new System.Drawing.Point(212, 9);
      btnDokumenty.Name = "btnDokumenty";
      btnDokumenty.Size = new System.Drawing.Size(75, 23);
      btnDokumenty.TabIndex = 2;
      btnDokumenty.Text = "Dok&umenty";
      btnDokumenty.UseVisualStyleBackColor = true;
      btnDokumenty.Click += new System.EventHandler(btnDokumenty_Click);
      //
      // buttonUsun
      //
      buttonUsun.Image = global::Infra.KP.Properties.Resources.Usuwanie;
      buttonUsun.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
      buttonUsun.Location = new System.Drawing.Point(617, 9);
      buttonUsun.Name = "buttonUsun";
      buttonUsun.Size = new System.Drawing.Size(75, 23);
      buttonUsun.TabIndex = 6;
      buttonUsun.Text = "&Usun";
      buttonUsun.UseVisualStyleBackColor = true;
      buttonUsun.Click += new System.EventHandler(infraForm4Buttons_UsunClick);
      //
      // buttonZakoncz
      //
      buttonZakoncz.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
      buttonZakoncz.Location = new System.Drawing.Point(536, 9);
      buttonZakoncz.Name = "buttonZakoncz";
      buttonZakoncz.Size = new System.Drawing.Size(75, 23);
      buttonZakoncz.TabIndex = 5;
      buttonZakoncz.Text = "Za&kończ";
      buttonZakoncz.UseVisualStyleBackColor = true;
      buttonZakoncz.Click += new System.EventHandler(buttonZakoncz_Click);
      //
      // buttonAneksy
      //
      buttonAneksy.Location = new System.Drawing.Point(455, 9);
      buttonAneksy.Name = "buttonAneksy";
      buttonAneksy.Size = new System.Drawing.Size(75, 23);
      buttonAneksy.TabIndex = 4;
      buttonAneksy.Text = "&Aneksy";
      buttonAneksy.UseVisualStyleBackColor = true;
      buttonAneksy.Click += new System.EventHandler(buttonAneksy_Click);
      //
      // buttonDopisz
      //
      buttonDopisz.Image = global::Infra.KP.Properties.Resources.Dopisywanie;
      buttonDopisz.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
      buttonDopisz.Location = new System.Drawing.Point(293, 9);
      buttonDopisz.Name = "buttonDopisz";
      buttonDopisz.Size = new System.Drawing.Size(75, 23);
      buttonDopisz.TabIndex = 3;
      buttonDopisz.Text = "&Dopisz";
      buttonDopisz.UseVisualStyleBackColor = true;
      buttonDopisz.Click += new System.EventHandler(infraForm4Buttons_DopiszClick);
      //
      // buttonOK
      //
      buttonOK.Image = global::Infra.KP.Properties.Resources.button_OK;
      buttonOK.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
      buttonOK.Location = new System.Drawing.Point(131, 9);
      buttonOK.Name = "buttonOK";
      buttonOK.Size = new System.Drawing.Size(75, 23);
      buttonOK.TabIndex = 1;
      buttonOK.Text = "&OK";
      buttonOK.UseVisualStyleBackColor = true;
      buttonOK.Click += new System.EventHandler(infraForm4Buttons_OkClick);
      //
      // filterCheckBox
      //
      filterCheckBox.AutoSize = true;
      filterCheckBox.Grid = gridRachunki;
      filterCheckBox.Location = new System.Drawing.Point(16, 13);
      filterCheckBox.Name = "filterCheckBox";
      filterCheckBox.Size = new System.Drawing.Size(42, 17);
      filterCheckBox.TabIndex = 0;
      filterCheckBox.TabStop = false;
      filterCheckBox.Text = "&Filtr";
      filterCheckBox.UseVisualStyleBackColor = true;
      //
      // gridRachunki
      //
      gridRachunki.AllowEditing = true;
      gridRachunki.AutoSearchDelay = 5D;
      gridRachunki.ColumnInfo = resources.GetString("gridRachunki.ColumnInfo");
      gridRachunki.Dock = System.Windows.Forms.DockStyle.Fill;
      gridRachunki.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      gridRachunki.KeyActionEnter = C1.Win.C1FlexGrid.KeyActionEnum.None;
      gridRachunki.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcrossOut;
      gridRachunki.Location = new System.Drawing.Point(0, 0);
      gridRachunki.Name = "gridRachunki";
      gridRachunki.OriginalFilter = "";
      gridRachunki.Rows.DefaultSize = 17;
      gridRachunki.Rows.Fixed = 2;
      gridRachunki.Size = new System.Drawing.Size(697, 131);
      gridRachunki.StyleInfo = resources.GetString("gridRachunki.StyleInfo");
      gridRachunki.TabIndex = 3;
      //
      // bindingsourceXKOP_Table1
      //
      bindingsourceXKOP_Table1.CurrentChanged += new System.EventHandler(bindingsourceXKOP_Table1_CurrentChanged);
      //
      // panelOpis
      //
      panelOpis.Controls.Add(groupOpis);
      panelOpis.Dock = System.Windows.Forms.DockStyle.Bottom;
      panelOpis.Location = new System.Drawing.Point(0, 131);
      panelOpis.Name = "panelOpis";
      panelOpis.Size = new System.Drawing.Size(697, 64);
      panelOpis.TabIndex = 2;
      //
      // groupOpis
      //
      groupOpis.Controls.Add(opis2Text);
      groupOpis.Controls.Add(opis1Text);
      groupOpis.Controls.Add(labelPoleOpis2);
      groupOpis.Controls.Add(labelPoleOpis1);
      groupOpis.Dock = System.Windows.Forms.DockStyle.Fill;
      groupOpis.Location = new System.Drawing.Point(0, 0);
      groupOpis.Name = "groupOpis";
      groupOpis.Size = new System.Drawing.Size(697, 64);
      groupOpis.TabIndex = 0;
      groupOpis.TabStop = false;
      //
      // opis2Text
      //
      opis2Text.Location = new System.Drawing.Point(105, 36);
      opis2Text.Name = "opis2Text";
      opis2Text.ReadOnly = true;
      opis2Text.Size = new System.Drawing.Size(396, 20);
      opis2Text.TabIndex = 3;
      //
      // opis1Text
      //
      opis1Text.Location = new System.Drawing.Point(105, 14);
      opis1Text.Name = "opis1Text";
      opis1Text.ReadOnly = true;
      opis1Text.Size = new System.Drawing.Size(396, 20);
      opis1Text.TabIndex = 2;
      //
      // labelPoleOpis2
      //
      labelPoleOpis2.AutoSize = true;
      labelPoleOpis2.Location = new System.Drawing.Point(13, 40);
      labelPoleOpis2.Name = "labelPoleOpis2";
      labelPoleOpis2.Size = new System.Drawing.Size(37, 13);
      labelPoleOpis2.TabIndex = 1;
      labelPoleOpis2.Text = "Opis 2";
      //
      // labelPoleOpis1
      //
      labelPoleOpis1.AutoSize = true;
      labelPoleOpis1.Location = new System.Drawing.Point(13, 18);
      labelPoleOpis1.Name = "labelPoleOpis1";
      labelPoleOpis1.Size = new System.Drawing.Size(37, 13);
      labelPoleOpis1.TabIndex = 0;
      labelPoleOpis1.Text = "Opis 1";
      //
      // dataset
      //
      dataset.DataSetName = "KPZATRDataSet";
      dataset.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
      //
      // KPZATR_UP
      //
      AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      ClientSize = new System.Drawing.Size(697, 413);
      Name = "KPZATR_UP";
      Text = "KPZATR_UP";
      groupNazwiskoImiona.ResumeLayout(false);
      groupNazwiskoImiona.PerformLayout();
      toolStripContainer.ContentPanel.ResumeLayout(false);
      toolStripContainer.ResumeLayout(false);
      toolStripContainer.PerformLayout();
      panelNazwiskoImiona.ResumeLayout(false);
      panelFormularz.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(bindingsourceWybraneOsoby)).EndInit();
      panelPrzyciski.ResumeLayout(false);
      panelPrzyciski.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(gridRachunki)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(bindingsourceTable1_Table2)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(bindingsourceXKOP_Table1)).EndInit();
      panelOpis.ResumeLayout(false);
      groupOpis.ResumeLayout(false);
      groupOpis.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(bindingsourceXKOP)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(dataset)).EndInit();
      ResumeLayout(false);
      PerformLayout();
    }
    #endregion
  }
}
