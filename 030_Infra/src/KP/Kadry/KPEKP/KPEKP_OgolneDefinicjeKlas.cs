/*
 * Supports an electronic work-time card: an exception that reports an absence period cut back to
 * fit a limit, a controller that lives inside a CtrlKPZATR context, and a person-selection window
 * that launches the related screens. DajUchwytWKontekscie builds the controller, its own
 * KPEKPDataSet and the absence sub-controller. The selection window is created on first use and
 * reused after that. Most toolbar handlers first require at least one selected person, then fill
 * the context's selected-person collection and hand control to the controller. The controller
 * creates and reuses sub-window controllers. Grid refresh drops rows for organisational units the
 * operator may not choose.
 */
using System;
using System.Collections.Generic;

using System.Linq;
using Infra.GarmeTor.XKP;
using Infra.GarmeTor;
using Infra.Standardy;
using System.Windows.Forms;
using Infra.Bazy;
using Infra.GarmeTor.XKP.Pomocnicze;
using Infra.Bezpieczenstwo;
using Infra.KP.Kadry.KPZATR;
using Infra.KP.Bezpieczenstwo;
using Infra.GarmeTor.XKP.Kalendarze;
using Infra.GarmeTor.XKP.StrukturyDanychKP;
using Infra.Wydruki;
using System.Linq.Expressions;
using Infra.Formy;

using System.Data;
using Infra.C1Grids;
using C1.Win.C1FlexGrid;
using C1.Win.C1Chart;

namespace Infra.KP.Kadry.KPEKP
{
	/// <summary>
	/// Message is overridden to return the public KorektaOkresuExceptionMessage field, so any text
	/// passed to a base constructor is not shown. The corrected period and its working days and
	/// hours travel in the fields below.
	/// </summary>
	public class KorektaOkresuException: Exception
	{
		public override string Message 
		{
			get 
			{
				return KorektaOkresuExceptionMessage;
			}
		}
		/// <summary>
		/// Each non-empty limit message is preceded by "\n" and each empty one adds nothing. For
		/// example, "A", "" and "C" give "\nA\nC". The messages must stay non-null, because Length
		/// is read on each of them.
		/// </summary>
		public string DetailsMessage
		{
			get 
			{
				// nie użyłem separatora \r, tam gdzie używam osobnych linii bo w Windows po kliknięciu w Message nie widać znaków \r i 
				// trzeba by było stosować Replace
				return (LimitDniMessage.Length < 1 ? "" : "\n") +
					LimitDniMessage +
					(LimitGodzinMessage.Length < 1 ? "" : "\n") +
					LimitGodzinMessage +
					(LimitDniZadanieMessage.Length < 1 ? "" : "\n") +
					LimitDniZadanieMessage;
			}
		}
		
		/// <summary>
		/// Both dates stay at XKPConst.DataMinimalna unless the code that throws the exception
		/// assigns them.
		/// </summary>
		public DateTime NowaDataOd = XKPConst.DataMinimalna;
		public DateTime NowaDataDo = XKPConst.DataMinimalna;

		public string KorektaOkresuExceptionMessage        = "Przekroczony limit. Skorygowany został okres absencji.";
		public string LimitDniMessage		= "";
		public string LimitGodzinMessage	= "";
		public string LimitDniZadanieMessage = "";

		public Infra.GarmeTor.XKP.StrukturyDanychKP.DniGodzRobocze DniGodzRoboczeOkresu;
	}

	/// <summary>
	/// The constructor is protected, so instances come from DajUchwytWKontekscie. The base class
	/// receives the context's operator permissions.
	/// </summary>
	public class CtrlKPEKP :
		WywolaniePozycjiInfraMenu<IObslugaWywolaniaInfraMenu>, ICtrlKPEKP
	{
		Infra.KP.Kadry.KPZATR.CtrlKPZATR refCtrlKontekstowa;
		public Infra.KP.Kadry.KPZATR.CtrlKPZATR RefCtrlKontekstowa { get { return refCtrlKontekstowa; } }

		CtrlKPEKP_ABSENC ctrlKPEKP_ABSENC;
		public CtrlKPEKP_ABSENC RefCtrlKPEKP_ABSENC { get { return ctrlKPEKP_ABSENC; } }


		KPEKPDataSet dataset;
		public KPEKPDataSet RefDataSet { get { return dataset; } }

		/// <summary>
		/// Holds no selection of its own and always reads the context controller's current person.
		/// </summary>
		public WybranaOsobaXKOP WybranaOsoba { get { return RefCtrlKontekstowa.WybranaOsoba; } }

		OknoWyborOsobXKOP oknowlasciciela;
		public Form OknoWlasciciela { get { return oknowlasciciela; } }

		public void PrzeliczGodzNom_wg_KPKalenNorOkres(Infra.GarmeTor.XKPSlowniki.KPKalenNorOkres kpkalennorokres)
		{
		}

		protected CtrlKPEKP(Infra.KP.Kadry.KPZATR.CtrlKPZATR ctrlkpzatr)
			: base(ctrlkpzatr.UprawnieniaOperatora)
		{
			refCtrlKontekstowa = ctrlkpzatr;
		}
		/// <summary>
		/// Resolves the CtrlKPZATR for the given permissions and returns the KPEKP controller it
		/// holds, or null when no context controller exists.
		/// </summary>
		public static CtrlKPEKP DajUchwyt(Uprawnienia par_uprawnienia)
		{
			CtrlKPZATR cntrl = CtrlKPZATR.DajUchwyt(par_uprawnienia);
			return (cntrl == null ? null : cntrl.RefCtrlKPEKP);
		}
		/// <summary>
		/// Returns false only for a null xkop. Otherwise it finds the person's XKOP row by (nrEwid,
		/// sySlow), adding it when it is missing, and reloads data only while the row's _Loaded
		/// flag is false.
		/// </summary>
		public bool WczytanieDanychWybranejOsoby_KPAbsenc(XKOP xkop)
		{
			if (xkop == null) return (false);
			KPEKPDataSet.XKOPRow xkoprow = RefDataSet.XKOP.FindByNrEwidSySlow(xkop.nrEwid, xkop.sySlow);
			if (xkoprow == null)
			{
				xkoprow = RefDataSet.XKOP.NewXKOPRow();
				xkoprow.NrEwid = xkop.nrEwid;
				xkoprow.Status = xkop.status;
				xkoprow.SySlow = xkop.sySlow;
				RefDataSet.XKOP.AddXKOPRow(xkoprow);
			}
			if (!xkoprow._Loaded)
			{
				// Clearing the person's rows first keeps the copy and the load below from
				// duplicating rows already in the dataset.
				RefDataSet.KPAbsenc.UsunZapisyOsoby(xkoprow.NrEwid);
				RefDataSet.KPKUPiC.UsunZapisyOsoby(xkoprow.NrEwid);
				// KPKUPiC rows are copied from the context's ZATR dataset instead of being read
				// again from storage.
				RefDataSet.KPKUPiC.KopiujZapisyOsoby(xkoprow.NrEwid, RefCtrlKontekstowa.ZATRDataSet.KPKUPiC);
				Infra.KP.Dziedzinowa.KPAbsenc.DajWszystkoNrEwid(xkoprow.NrEwid, RefDataSet);
			}
			return (true);
		}

		/// <summary>
		/// Returns null for a null context or when InicjowanieObiektow returns false.
		/// </summary>
		public static CtrlKPEKP DajUchwytWKontekscie(CtrlKPZATR ctrlkpzatr)
		{
			if (ctrlkpzatr == null) return null;
			CtrlKPEKP ctrlkpekp = new CtrlKPEKP(ctrlkpzatr);
			if (ctrlkpekp.InicjowanieObiektow())
			{
				return ctrlkpekp;
			}
			return null;
		}

		protected bool InicjowanieObiektow()
		{
			bool flag = true;
			dataset = new KPEKPDataSet();
			// Computed column: when Anulowanie is true, _Uwagi shows 'anulowano ' followed by the
			// short date of DataAnul. Otherwise it shows Opis10. The expression is set on the
			// freshly created dataset, before any rows are loaded.
			dataset.KPAbsenc._UwagiColumn.Expression = "iif(" + dataset.KPAbsenc.AnulowanieColumn.ColumnName + ",'anulowano '+" + DataColumnExpressionBuilder.ShortDateString(dataset.KPAbsenc.DataAnulColumn) + "," + dataset.KPAbsenc.Opis10Column.ColumnName + ")";
			// The absence sub-controller is created last, after the dataset exists, and receives
			// this controller.
			if (flag) ctrlKPEKP_ABSENC = new CtrlKPEKP_ABSENC(this);
			return (flag);
		}

		[InfraExecutable("FENLANIX", "KPEKP Elektroniczna karta pracy - okno wyboru osób")]
		[InfraPerm("KP", "EKP", "KPRACY")]
		public virtual void OknoWyboruOsobKPEKP()
		{
			// Menu entry point: opens the selection window in admin mode with no parent window.
			WywolanieOknoWyboruOsob(TrybPracySlownikaEnum.admin, null);
		}

		public WybranaOsobaXKOP OknoWyboruOsobPomoc(IWin32Window oknoRodzica)
		{
			// Opens the window in helper mode and then returns the context's WybranaOsoba as it
			// stands when the call returns.
			WywolanieOknoWyboruOsob(TrybPracySlownikaEnum.pomocnik, oknoRodzica);
			return WybranaOsoba;
		}

		private void WywolanieOknoWyboruOsob(TrybPracySlownikaEnum trybpracy, IWin32Window oknoRodzica)
		{
			// The window is created once. It is stored both as the menu handler and as
			// oknowlasciciela, which OknoWlasciciela exposes.
			if (ObslugaWywolaniaInfraMenu == null)
			{
				ObslugaWywolaniaInfraMenu = oknowlasciciela = new OknoWyborOsobKPEKP(this);
			}
			DataSet datasetOgolny = RefCtrlKontekstowa.DataSetKontekstowej;
			(ObslugaWywolaniaInfraMenu as OknoWyborOsobXKOP).UstawTrybPracySlownika(trybpracy);
			// On each call the mode is set again. An already visible window is brought to the
			// front instead of being opened a second time.
			if (ObslugaWywolaniaInfraMenu.Visible)
			{
				ObslugaWywolaniaInfraMenu.Activate();
			}
			else
			{
				ObslugaWywolaniaInfraMenu.WywolanieInfraMenu(oknoRodzica);
			}
		}

		Infra.KP.Kadry.KPEKP_RENREDOR.Widok.CntrlFrmPlanUrlopow cntrlPlanUrlopow = null;
		public void WywolanieKPEKP_PLANURLOPU(Form oknowywolujace)
		{
			// Created on first use with the context and the operator permissions, then reused on
			// later calls.
			if (cntrlPlanUrlopow == null) cntrlPlanUrlopow = new Infra.KP.Kadry.KPEKP_RENREDOR.Widok.CntrlFrmPlanUrlopow(RefCtrlKontekstowa, this.UprawnieniaOperatora);
			cntrlPlanUrlopow.OtwarcieOknaDoEdycji(oknowywolujace);
		}

		Infra.KP.Kadry.KPEKP_RENREDOR.Widok.CntrlFrmKPCzPEwid cntrlCzPEwid = null;
		public void WywolanieKPEKP_KPCZPEWID(Form oknowywolujace, KPEKP.Model.WarunkiAkcjiGrupowej warunki)
		{
			if (cntrlCzPEwid == null) cntrlCzPEwid = new Infra.KP.Kadry.KPEKP_RENREDOR.Widok.CntrlFrmKPCzPEwid(RefCtrlKontekstowa, this.UprawnieniaOperatora);
			// Conditions are applied again on every call, so the reused controller opens with the
			// latest choice.
			cntrlCzPEwid.UstawWarunkiPoczatkowe(warunki);
			cntrlCzPEwid.OtwarcieOknaDoEdycji(oknowywolujace);
		}
	}

	/// <summary>
	/// Selection window for the work-time card, adding an E-ZLA menu and four toolbar buttons to
	/// the base person-selection window.
	/// </summary>
	public class OknoWyborOsobKPEKP : OknoWyborOsobXKOP
	{
		/// <summary>
		/// Permission results are computed in InitToolStrip and decide whether the schedule and
		/// absence buttons are shown.
		/// </summary>
		bool EKP_RENREDOR_OGOLNE;
		bool EKP_UCABS_OGOLNE;
		bool EKP_UPABS_OGOLNE;
		/// <summary>
		/// Konstruktor zabroniony
		/// </summary>
		protected OknoWyborOsobKPEKP()
			: base()
		{
			InitializeComponent();
		}
		/// <summary>
		/// The base class gets the same context. The title set here replaces the one set in
		/// InitializeComponent.
		/// </summary>
		public OknoWyborOsobKPEKP(CtrlKPEKP ctrl)
			: base(ctrl.RefCtrlKontekstowa)
		{
			InitializeComponent();
			this.Text = "INFRA Elektroniczna karta czasu pracy";
			RefCtrlKontekstowa = ctrl.RefCtrlKontekstowa;
			RefCtrlKontrolna = ctrl;
		}
		/// <summary>
		/// Assigned only by the public constructor, so the protected constructor leaves both
		/// references null.
		/// </summary>
		public readonly Infra.KP.Kadry.KPZATR.CtrlKPZATR RefCtrlKontekstowa;
		public readonly CtrlKPEKP RefCtrlKontrolna;

		private Infra.KP.Komponent.KPEKP.AbsencjeToolStripButton toolstripbuttonAbsencje;
		private Infra.KP.Komponent.KPEKP.HarmonogramyPracyToolStripButton toolstripbuttonHarmonogramyPracy;
		private Infra.KP.Komponent.KPEKP.PlanowanieUrlopowToolStripButton toolstripbuttonPlanowanieUrlopow;
		private Infra.KP.Komponent.KPEKP.EwidencjaCzasuPracyToolStripButton toolstripbuttonEwidencjaCzasuPracy;
		private ToolStripMenuItem menuAbsencje;
		private ToolStripMenuItem menuAbsencjeImport;
		private ToolStripMenuItem menuAbsencjeRejestracja;

		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Builds the E-ZLA menu and the buttons. The leave-planning and time-record buttons are
		/// shown from direct permission checks made before base.InitToolStrip. The schedule and
		/// absence buttons are shown from KPUprawnienia checks made afterwards.
		/// </summary>
		protected override void InitToolStrip()
		{
			// Dodanie nowej pozycji do menu
			menuAbsencje = new ToolStripMenuItem("E-ZLA");
			menuAbsencjeImport = new ToolStripMenuItem("Wczytanie zwolnień lekarskich z pliku");
			menuAbsencjeImport.Click += new EventHandler(MenuAbsencjeImport_Click);
			menuAbsencjeRejestracja = new ToolStripMenuItem("Dysponowanie wczytanych zwolnień lekarskich");
			menuAbsencjeRejestracja.Click += new EventHandler(MenuAbsencjeRejestracja_Click);
			menuAbsencje.DropDownItems.Add(menuAbsencjeImport);
			menuAbsencje.DropDownItems.Add(menuAbsencjeRejestracja);

			menuOknoWyboruKP.Items.Add(menuAbsencje);

			toolOknoWyboruKP.ImageScalingSize = new System.Drawing.Size(32, 32);
			toolstripbuttonAbsencje = new Infra.KP.Komponent.KPEKP.AbsencjeToolStripButton();
			toolstripbuttonHarmonogramyPracy = new Infra.KP.Komponent.KPEKP.HarmonogramyPracyToolStripButton();
			toolstripbuttonPlanowanieUrlopow = new Infra.KP.Komponent.KPEKP.PlanowanieUrlopowToolStripButton();
			toolstripbuttonEwidencjaCzasuPracy = new Infra.KP.Komponent.KPEKP.EwidencjaCzasuPracyToolStripButton();

			toolstripbuttonAbsencje.Click += new EventHandler(toolstripbuttonAbsencje_Click);
			toolstripbuttonHarmonogramyPracy.Click += new EventHandler(toolstripbuttonHarmonogramyPracy_Click);
			toolstripbuttonPlanowanieUrlopow.Click += new EventHandler(toolstripbuttonPlanowanieUrlopow_Click);
			toolstripbuttonEwidencjaCzasuPracy.Click += new EventHandler(toolstripbuttonEwidencjaCzasuPracy_Click);

			// Toolbar order differs from creation order: schedules come first, then absences,
			// leave planning and time records.
			toolOknoWyboruKP.Items.AddRange(new ToolStripItem[] {
				toolstripbuttonHarmonogramyPracy,
				toolstripbuttonAbsencje,
				toolstripbuttonPlanowanieUrlopow,
				toolstripbuttonEwidencjaCzasuPracy,
			});

			toolstripbuttonPlanowanieUrlopow.Visible = UprawnieniaOperatora.CzyUprawniony("KP", "EKP", "UPABS", "EDYCJA");
			toolstripbuttonEwidencjaCzasuPracy.Visible = UprawnieniaOperatora.CzyUprawniony("KP", "EKP", "KPRACY");

			base.InitToolStrip();

			// ustawiamy taką samą prefererowaną szerokość dla ToolStripItem'ów
			Infra.Formy.Narzedzia.UstawPreferowanaSzerokoscToolStripItems(toolOknoWyboruKP.Items, 72);

			EKP_RENREDOR_OGOLNE = KPUprawnienia.EKP_RENREDOR_OGOLNE(UprawnieniaOperatora);
			if (EKP_RENREDOR_OGOLNE)
			{
				toolstripbuttonHarmonogramyPracy.Visible = true;
			}
			else
			{
				toolstripbuttonHarmonogramyPracy.Visible = false;
			}


			EKP_UCABS_OGOLNE = KPUprawnienia.EKP_UCABS_OGOLNE(UprawnieniaOperatora);
			EKP_UPABS_OGOLNE = KPUprawnienia.EKP_UPABS_OGOLNE(UprawnieniaOperatora);
			// The absence button appears when the operator holds either the UCABS or the UPABS
			// general permission.
			if (EKP_UCABS_OGOLNE || EKP_UPABS_OGOLNE)
			{
				toolstripbuttonAbsencje.Visible = true;
			}
			else
			{
				toolstripbuttonAbsencje.Visible = false;
			}
		}

		void MenuAbsencjeRejestracja_Click(object sender, EventArgs e)
		{
			// Each click asks for the import controller for the operator's permissions and runs
			// the sick-leave disposal step.
			Infra.KP.ImportZUS.CntrlImportZUS.DajUchwyt(UprawnieniaOperatora).KPIMPZUS_DysponowanieZLA();
		}

		void MenuAbsencjeImport_Click(object sender, EventArgs e)
		{
			Infra.KP.ImportZUS.CntrlImportZUS.DajUchwyt(UprawnieniaOperatora).KPIMPZUS_ZLA();
		}

		/// <summary>
		/// Loads XSO structures and refreshes the grid through the base class. It then reads all
		/// organisational units and asks which unit codes the operator may choose under
		/// "XSK"/"Wybor", and deletes person rows whose unit is not allowed.
		/// </summary>
		public override void OdswiezenieGrida()
		{
			WczytanieStrukturXSO(RefCtrlKontekstowa.RefCtrlXSODef);
			base.OdswiezenieGrida();
			CntrlXSlowOperator cntrl = new CntrlXSlowOperator(UprawnieniaOperatora);
			Infra.KP.Slowniki.KPSlKOrg[] wszystkieKomorki = Infra.Bazy.Narzedzia.DataTable2Obiekt(Infra.KP.Slowniki.KPSlKOrg.DajWszystko(new DataSet()), Infra.KP.Slowniki.KPSlKOrg.DataRow2KPSlKOrg).ToArray();
			string[] uprawnioneKomorki = cntrl.DajUprawnioneSymboleOperatora("XSK", UprawnieniaOperatora.Login, "Wybor", wszystkieKomorki.Select(k => k.kod).ToArray());

			// Rows are visited from last to first, so a deletion that removes a row does not shift
			// the rows still to be visited.
			for (int i = RefCtrlKontekstowa.WyborOsobDataSet.XKOPforWYBOROSOB.Count - 1; i >= 0; i--)
			{
				DataRow row = RefCtrlKontekstowa.WyborOsobDataSet.XKOPforWYBOROSOB.DajPoIndeksie(i);
				string komorkaKod = row["_KomorkaKod"] as string;
				// Rows with a null or empty unit code are kept. The comparison ignores case under
				// the current culture, so with allowed {"A01"} the code "a01" is kept and "B02" is
				// deleted.
				if (!string.IsNullOrEmpty(komorkaKod))
				{
					if (!uprawnioneKomorki.Contains(komorkaKod, StringComparer.CurrentCultureIgnoreCase))
					{
						row.Delete();
						continue;
					}
				}
			}
		}

		private void toolstripbuttonAbsencje_Click(Object sender, System.EventArgs e)
		{
			try
			{
				// With no person selected in the grid, warning KP009 is shown and nothing opens.
				// Errors raised further on are shown in a message box.
				if (RefWYBOROSOBDataSet.WybraneOsoby(gridOknoWyboruKP).Count < 1)
				{
					OknaDialogowe.WarningSzablon(KomunikatyKP.KP.KP009);
					return;
				}
				RefCtrlKontrolna.RefCtrlKPEKP_ABSENC.Wywolanie_KPEKP_ABSENC(this);
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
		}

		private void toolstripbuttonHarmonogramyPracy_Click(Object sender, System.EventArgs e)
		{
			Infra.KP.Kadry.KPEKP_RENREDOR.Widok.FrmWarunkiWyboruPrezentacji wybranewarunkiprezentacji = new Infra.KP.Kadry.KPEKP_RENREDOR.Widok.FrmWarunkiWyboruPrezentacji(UprawnieniaOperatora);
			// The presentation-conditions dialog comes first. The selection is checked only after
			// the dialog returns OK.
			if (wybranewarunkiprezentacji.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
			{
				try
				{
					if (RefWYBOROSOBDataSet.WybraneOsoby(gridOknoWyboruKP).Count < 1)
					{
						OknaDialogowe.WarningSzablon(KomunikatyKP.KP.KP009);
						return;
					}
					// Fills the context's selected-person collection from the chosen rows before
					// the view opens. A new RenreDor controller is built on every click.
					RefCtrlKontekstowa.WybranaOsoba.InicjowanieKolekcjiWybranychOsob(RefCtrlKontekstowa.WyborOsobKontekst.WyborOsobDataSet.XKOPWybraneOsobyforWYBOROSOB);
					new Infra.KP.Kadry.KPEKP_RENREDOR.Widok.CntrlFrmRenreDor(RefCtrlKontekstowa, UprawnieniaOperatora, wybranewarunkiprezentacji.WybraneWarunki).OtwarcieOknaDoEdycji(this);
				}
				catch (Exception ex)
				{
					MessageBox.Show(ex.Message);
				}
			}
		}

		private void toolstripbuttonPlanowanieUrlopow_Click(Object sender, System.EventArgs e)
		{
			try
			{
				if (RefWYBOROSOBDataSet.WybraneOsoby(gridOknoWyboruKP).Count < 1)
				{
					OknaDialogowe.WarningSzablon(KomunikatyKP.KP.KP009);
					return;
				}
				// Same selection step as above. The plan window itself comes from the controller's
				// reused instance.
				RefCtrlKontekstowa.WybranaOsoba.InicjowanieKolekcjiWybranychOsob(RefCtrlKontekstowa.WyborOsobKontekst.WyborOsobDataSet.XKOPWybraneOsobyforWYBOROSOB);
				RefCtrlKontrolna.WywolanieKPEKP_PLANURLOPU(this);
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
		}

		private void toolstripbuttonEwidencjaCzasuPracy_Click(Object sender, System.EventArgs e)
		{
			Infra.KP.Kadry.KPEKP_RENREDOR.Widok.FrmWarunkiWyboruCzasPracy wybranewarunkiprezentacji = new Infra.KP.Kadry.KPEKP_RENREDOR.Widok.FrmWarunkiWyboruCzasPracy(UprawnieniaOperatora);
			if (wybranewarunkiprezentacji.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
			{
				try
				{
					if (RefWYBOROSOBDataSet.WybraneOsoby(gridOknoWyboruKP).Count < 1)
					{
						OknaDialogowe.WarningSzablon(KomunikatyKP.KP.KP009);
						return;
					}
					RefCtrlKontekstowa.WybranaOsoba.InicjowanieKolekcjiWybranychOsob(RefCtrlKontekstowa.WyborOsobKontekst.WyborOsobDataSet.XKOPWybraneOsobyforWYBOROSOB);
					// The conditions chosen in the dialog are passed on, and the controller
					// applies them before opening the time-record window.
					RefCtrlKontrolna.WywolanieKPEKP_KPCZPEWID(this, wybranewarunkiprezentacji.WybraneWarunki);
				}
				catch (Exception ex)
				{
					MessageBox.Show(ex.Message);
				}
			}
		}

		protected override void Dispose(bool disposing)
		{
			// Only designer components are disposed here. Everything else is left to the base
			// class.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout: the grid gets two fixed header rows and a default row height of 17, and
		/// several panel sizes are set. Layout is suspended and then resumed around the changes.
		/// </summary>
		private void InitializeComponent()
		{
			((System.ComponentModel.ISupportInitialize)(this.gridOknoWyboruKP)).BeginInit();
			this.tabOknoWyboruKP.SuspendLayout();
			this.tabpageStruktOrg.SuspendLayout();
			this.tabpageStatus.SuspendLayout();
			this.paneltab.SuspendLayout();
			this.splitOknoWyboruKP.Panel1.SuspendLayout();
			this.splitOknoWyboruKP.Panel2.SuspendLayout();
			this.splitOknoWyboruKP.SuspendLayout();
			this.SuspendLayout();
			// 
			// treeStatus
			// 
			this.treeStatus.Size = new System.Drawing.Size(203, 385);
			// 
			// gridOknoWyboruKP
			// 
			this.gridOknoWyboruKP.Rows.DefaultSize = 17;
			this.gridOknoWyboruKP.Rows.Fixed = 2;
			// 
			// tabpageStatus
			// 
			this.tabpageStatus.Size = new System.Drawing.Size(209, 391);
			// 
			// OknoWyborOsobKPEKP
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.ClientSize = new System.Drawing.Size(758, 514);
			this.Name = "OknoWyborOsobXKOPTemplate";
			this.Text = "OknoWyborOsobXKOPTemplate";
			((System.ComponentModel.ISupportInitialize)(this.gridOknoWyboruKP)).EndInit();
			this.tabOknoWyboruKP.ResumeLayout(false);
			this.tabpageStruktOrg.ResumeLayout(false);
			this.tabpageStatus.ResumeLayout(false);
			this.paneltab.ResumeLayout(false);
			this.splitOknoWyboruKP.Panel1.ResumeLayout(false);
			this.splitOknoWyboruKP.Panel2.ResumeLayout(false);
			this.splitOknoWyboruKP.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
