/*
 * Fills and previews a monthly work-time card for one contract, with this form acting only as a
 * holder for four report components. DrukujZPodgladem reloads the report definitions and gets
 * header data, detail rows, totals and component summaries from a logic object resolved through
 * IoC. It writes these into report fields by formatting each field's own text as a template, and
 * binds the subreport data. It then hands the reports and the detail binding source to a print
 * window, which shows the preview unless it was cancelled. Private properties find fields and
 * subreports by name on each access, so they always read the current definitions.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;

namespace Infra.KP.Kadry.KPEKP_RENREDOR.Widok
{
	public partial class RptKartaPracy : Form
	{
		/// <summary>
		/// Permissions object from the constructor, used to describe the approving operator and
		/// handed to the print window.
		/// </summary>
		private Infra.Bezpieczenstwo.Uprawnienia upr;

		/// <summary>
		/// InitializeComponent must run first because it creates the report components that every
		/// field property reads.
		/// </summary>
		public RptKartaPracy(Infra.Bezpieczenstwo.Uprawnienia upr)
		{
			InitializeComponent();
			this.upr = upr;
		}

		/// <summary>
		/// Builds the report for one contract and month from the rows in dane, then opens the
		/// preview with oknoRodzica as its parent.
		/// </summary>
		public void DrukujZPodgladem
		(Infra.GarmeTor.XKP.StrukturyDanychKP.UmowaIdentyfikator umowaId
		, Infra.Typy.RokMiesiac rokMiesiac
		, KP.Kadry.KPEKP.Model.DSHarmonogramy.KPCzPEwidDataTable dane
		, IWin32Window oknoRodzica)
		{
			// Reloading the definitions restores the original field texts with their format
			// placeholders. The steps below overwrite those texts with formatted results, so
			// without this reset a second call on the same form would find no placeholders and
			// would keep the previous values.
			var zasobLan = new
			System.ComponentModel.ComponentResourceManager(this.GetType());
			this.rptDetale.ReportDefinition = zasobLan.GetString("rptDetale.ReportDefinition");
			this.rptTabelaNaglowkow.ReportDefinition = zasobLan.GetString
				("rptTabelaNaglowkow.ReportDefinition");
			this.rptTabelaNumerow.ReportDefinition = zasobLan.GetString
				("rptTabelaNumerow.ReportDefinition");
			this.rptTabelaFiltra.ReportDefinition = zasobLan.GetString
				("rptTabelaFiltra.ReportDefinition");
		
			// dane
			var logikaP = Infra.Testy.IoC.DajObiekt
				<Infra.KP.Kadry.KPEKP.Logika.ICntrlHarmonogramy>();
			// Header data for the card (employee name, organisational unit, post, approving
			// operator).
			var naglowek = logikaP.DajDaneNaglowkoweKPCzPEwidWydruk
				(umowaId, rokMiesiac);
			// Totals and component summaries are derived from these detail rows, so they must be
			// computed after this call.
			var wydruki = logikaP.DajDaneDoWydrukuKPCzPEwid(umowaId, rokMiesiac, dane);
			var sumy = logikaP.WyliczSumeDanychPracyWydrukKPCzPEwid(wydruki);
			var wydrukZestawienie = logikaP
				.WyliczGodzinyPracySkladnikowKPCzpEwidWydruk(wydruki);
			var daneRaportDetale = wydruki;
			
			// Trim acts on the whole formatted text, so an empty first or last name leaves no
			// stray space at its edges.
			PoleNaglowekPracownik.Text = string.Format(PoleNaglowekPracownik.Text,
				naglowek.ImiePracownika + " " + naglowek.NazwiskoPracownika).Trim();
			// Month comes before year, so month 3 of year 2024 gives "3/2024".
			PoleNaglowekRokMiesiac.Text = string.Format(
				PoleNaglowekRokMiesiac.Text,
				rokMiesiac.Miesiac.ToString() + "/" + rokMiesiac.Rok.ToString());
			PoleNaglowekKomorka.Text = string.Format(PoleNaglowekKomorka.Text,
				naglowek.KomorkaOrg.ToString());
			PoleNaglowekStanowiskoPracy.Text = string.Format(
				PoleNaglowekStanowiskoPracy.Text,
				naglowek.StanowiskoPracy.ToString());

			// suma odpracowanych godz., względnych
			PoleSumaGodzNom.Text = sumy.SumaGodzNom
				.ToString(PoleSumaGodzNom.Format);
			// suma czasu absencji, względnego
			PoleSumaCzasAbs.Text = sumy.SumaCzasAbs
				.ToString(PoleSumaCzasAbs.Format);
			// suma godzin pracy w dniach harmonogramowych, bezwzględnych
			PoleSumaGodzPracyHarm.Text = sumy.SumaGodzPracHarm
				.ToString(PoleSumaGodzPracyHarm.Format);
			// suma godzin pracy w dniach nadliczbowej
			PoleSumaGodzPracyNadl.Text = sumy.SumaGodzPracNadl
				.ToString(PoleSumaGodzPracyNadl.Format);
			// suma godz. dwuzmianowych bez nocy
			PoleSumaGodz2Zm.Text = sumy.SumaGodz2ZmBezNocy
				.ToString(PoleSumaGodz2Zm.Format);
			// suma godz. trójzmianowych bez nocy
			PoleSumaGodz3Zm.Text = sumy.SumaGodz3ZmBezNocy
				.ToString(PoleSumaGodz3Zm.Format);
			// ile łącznie godzin przepracowano w nocy
			PoleSumaGodzNocne.Text = sumy.SumaGodzNocne
				.ToString(PoleSumaGodzNocne.Format);
			// ile łącznie godzin przepracowano w soboty i niedziele
			PoleSumaGodzSWiN.Text = sumy.SumaGodzSWiN
				.ToString(PoleSumaGodzSWiN.Format);
			// ile godzin przepracowano w dniach wolnych od pracy
			PoleSumaGodzDniWolne.Text = sumy.SumaGodzDniWolne
				.ToString(PoleSumaGodzDniWolne.Format);
			// suma kontrolna godzin, uzyskanych z systemu, dla celów płacowych
			PoleSumaKontrolnaGodzin.Text =string.Format(PoleSumaKontrolnaGodzin.Text,
				sumy.SumaKontrolnaGodzinDlaPlac);
			// An empty note leaves the second placeholder of the control-time field blank. A
			// non-zero control sum adds the message that nominal hours do not balance.
			var komNieWlicza = String.Empty;
			if (sumy.SumaKontrolnaCzasuPracy != 0)
				komNieWlicza = "godziny nominalne nie bilansują się.";
			// wiadomość o godzinach nie wliczonych do sumy czasu pracy
			PoleSumaKontrolnaCzasuPracy.Text = string.Format(
				PoleSumaKontrolnaCzasuPracy.Text, sumy.SumaKontrolnaCzasuPracy,komNieWlicza);
			// When no approving operator is stored, a row of 44 dots stands in for a signature
			// line. Otherwise the permissions object supplies the user's description. The field
			// lives in the standby subreport.
			PoleZatwierdzil.Text = string.Format(PoleZatwierdzil.Text, 
				String.IsNullOrEmpty(naglowek.OperatorZatwierdzajacy)
				? ".".PadLeft(44, '.') 
				: upr.DajOpisUzytkownika(naglowek.OperatorZatwierdzajacy));

			// ZESTAWIENIE POWIELANE:
			// Skladniki Absencji
			this.PodraportSkladnikiAbsencje.DataSource.Recordset
				= new BindingSource(wydrukZestawienie.SkladnikiAbsencji, null); 
			// Sumaryczny czas absencji
			PoleSumaPodraportSkladnikiAbsencje.Text = string.Format(
				PoleSumaPodraportSkladnikiAbsencje.Text,
				wydrukZestawienie.SumaGodzinAbsencji);
			// Skladniki Zestawienia godzin pracy wg rodzaju
			PodraportSkladnikiEwid.DataSource.Recordset = new BindingSource(wydrukZestawienie.SkladnikiPracy, null);
			// Sumaryczna ilosc godzin - ewidencja
			PoleSumaPodraportSkladnikiEwid.Text = string.Format(
				PoleSumaPodraportSkladnikiEwid.Text,
				wydrukZestawienie.SumaGodzinPracy);
			// Suma kontrolna absencji i ewidencji
			Infra.GarmeTor.XKP.StrukturyDanychKP.WymiarCzasuHMS czasZabsencja =
				Infra.GarmeTor.XKP.StrukturyDanychKP.WymiarCzasuHMS.FromInfraSqlHM(
					wydrukZestawienie.SumaGodzinAbsencji);
			// Both totals arrive in the SQL hour-minute form and are turned into time values so
			// they can be added with +. The sum goes back through InfraSqlHM, so absence plus
			// worked time comes out in the same form.
			Infra.GarmeTor.XKP.StrukturyDanychKP.WymiarCzasuHMS czasZewidencja =
				Infra.GarmeTor.XKP.StrukturyDanychKP.WymiarCzasuHMS.FromInfraSqlHM(
					wydrukZestawienie.SumaGodzinPracy);
			Infra.GarmeTor.XKP.StrukturyDanychKP.WymiarCzasuHMS podsumowanie 
				= czasZabsencja + czasZewidencja;
			// The combined total is shown in the work-components subreport, next to its own total.
			PoleSumaPodraportSkladnikiPodsumowanie.Text = string.Format(
				PoleSumaPodraportSkladnikiPodsumowanie.Text,
				podsumowanie.InfraSqlHM);
			// Skladniki Gotowosci
			this.PodraportSkladnikiGotowosci.DataSource.Recordset
				= new BindingSource(wydrukZestawienie.SkladnikiGotowosci, null); 

			// rptDetale
			BindingSource dm = new BindingSource();
			// The same binding source is given to the detail report and to the print window.
			dm.DataSource = daneRaportDetale;
			rptDetale.DataSource.Recordset = dm;

			// The window gets the four reports, the binding source, an empty dictionary and an
			// empty array.
			global::Wydruki.Prezentacja.FrmWydruk frm = new global::Wydruki.Prezentacja.FrmWydruk(oknoRodzica, upr,
				Infra.GarmeTor.XKP.XKPConst.SymbolModulu, "KP-DOK-EKP", null, null,
				rptTabelaNaglowkow, rptTabelaNumerow, rptDetale, rptTabelaFiltra,
				dm, new Dictionary<string, string>(), new string[0]);
			// On cancel the method returns before the preview, and all fields and bindings already
			// set stay on the form.
			if (frm.Anuluj) return;
			rptDetale.DataSource.Recordset = dm;
			frm.PokazSlownik();
		}

		#region fields
		/// <summary>
		/// Each field property looks up its field by name on every access. After the definitions
		/// are reloaded, it therefore returns the field of the current definition.
		/// </summary>
		private C1.Win.C1Report.Field PoleNaglowekKomorka
		{
			get
			{
				return rptTabelaNaglowkow.Fields["txtKomorka"];
			}
		}

		private C1.Win.C1Report.Field PoleNaglowekStanowiskoPracy
		{
			get
			{
				return rptTabelaNaglowkow.Fields["txtStanowisko"];
			}
		}

		private C1.Win.C1Report.Field PoleNaglowekPracownik
		{
			get
			{
				return rptTabelaNaglowkow.Fields["txtPracownik"];
			}
		}

		private C1.Win.C1Report.Field PoleNaglowekRokMiesiac
		{
			get
			{
				return rptTabelaNaglowkow.Fields["txtRokMiesiac"];
			}
		} 

		private C1.Win.C1Report.Field PoleCzasOdDo
		{
			get
			{
				return rptDetale.Fields["txtCzasOdDo"];
			}
		}

		/// <summary>
		/// The total fields sit in the detail report and take their number format from the field's
		/// Format property.
		/// </summary>
		private C1.Win.C1Report.Field PoleSumaGodzNom
		{
			get
			{
				return rptDetale.Fields["txtSumaGodzNom"];
			}
		}

		private C1.Win.C1Report.Field PoleSumaCzasAbs
		{
			get
			{
				return rptDetale.Fields["txtSumaCzasAbsencji"];
			}
		}

		private C1.Win.C1Report.Field PoleSumaGodzPracyHarm
		{
			get
			{
				return rptDetale.Fields["txtSumaGodzPracyHarm"];
			}
		}

		private C1.Win.C1Report.Field PoleSumaGodzPracyNadl
		{
			get
			{
				return rptDetale.Fields["txtSumaGodzPracyNadl"];
			}
		}

		private C1.Win.C1Report.Field PoleSumaGodz2Zm
		{
			get
			{
				return rptDetale.Fields["txtSumaGodz2Zm"];
			}
		}

		private C1.Win.C1Report.Field PoleSumaGodz3Zm
		{
			get
			{
				return rptDetale.Fields["txtSumaGodz3Zm"];
			}
		}

		private C1.Win.C1Report.Field PoleSumaGodzNocne
		{
			get
			{
				return rptDetale.Fields["txtSumaGodzNocne"];
			}
		}

		private C1.Win.C1Report.Field PoleSumaGodzSWiN
		{
			get
			{
				return rptDetale.Fields["txtSumaGodzSWiN"];
			}
		}

		private C1.Win.C1Report.Field PoleSumaGodzDniWolne
		{
			get
			{
				return rptDetale.Fields["txtSumaGodzDniWolne"];
			}
		}

		private C1.Win.C1Report.Field PoleSumaKontrolnaGodzin
		{
			get
			{
				return rptDetale.Fields["txtSumaKontrolnaGodzin"];
			}
		}

		private C1.Win.C1Report.Field PoleSumaKontrolnaCzasuPracy
		{
			get
			{
				return rptDetale.Fields["txtSumaKontrolnaCzasuPracy"];
			}
		}

		/// <summary>
		/// Unlike the other totals, this field is taken from the standby subreport, not from the
		/// detail report.
		/// </summary>
		private C1.Win.C1Report.Field PoleZatwierdzil
		{
			get
			{
				return PodraportSkladnikiGotowosci.Fields["txtZatwierdzil"];
			}
		}
		#endregion fields
		#region bands

		#region subreports

		/// <summary>
		/// Raport skladnikow absencji o dlugosci 0. 
		/// W uzyciu, tylko w celu stworzenia bindingu i wlaczenia cyklu raportu potomnego.
		/// </summary>
		private C1.Win.C1Report.C1Report PodraportSkladnikiAbsencje
		{
			// The subreport is reached through the named field of the detail report, so it changes
			// whenever rptDetale's definition is reloaded.
			get
			{
				return rptDetale.Fields["rptSkladnikiAbsencje"].Subreport;
			}
		}
		
		/// <summary>
		/// Raport skladnikow pracy o dlugosci 0. 
		/// W uzyciu, tylko w celu stworzenia bindingu i wlaczenia cyklu raportu potomnego.
		/// </summary>
		private C1.Win.C1Report.C1Report PodraportSkladnikiEwid 
		{
			get
			{
				return rptDetale.Fields["rptSkladnikiEwid"].Subreport;
			}
		}
		/// <summary>
		/// Raport skladnikow gotowosci o dlugosci 0. 
		/// W uzyciu, tylko w celu stworzenia bindingu i wlaczenia cyklu raportu potomnego.
		/// </summary>
		private C1.Win.C1Report.C1Report PodraportSkladnikiGotowosci 
		{
			get
			{
				return rptDetale.Fields["rptSkladnikiGotowosci"].Subreport;
			}
		}

		#endregion
		#endregion bands
		#region fieldsSubraport

		#region fieldsSubraportAbsencje

		/// <summary>
		/// Total of absence hours, shown inside the absence subreport.
		/// </summary>
		private C1.Win.C1Report.Field PoleSumaPodraportSkladnikiAbsencje
		{
			get
			{
				return PodraportSkladnikiAbsencje.Fields["txtSumaAbs"];
			}
		}


		#endregion
		#region fieldsSubraportEwid

		/// <summary>
		/// Total of worked hours, shown inside the work-components subreport.
		/// </summary>
		private C1.Win.C1Report.Field PoleSumaPodraportSkladnikiEwid
		{
			get
			{
				return PodraportSkladnikiEwid.Fields["txtSumaEwid"];
			}
		}

		/// <summary>
		/// Control field for absence plus worked time, also placed in the work-components
		/// subreport.
		/// </summary>
		private C1.Win.C1Report.Field PoleSumaPodraportSkladnikiPodsumowanie
		{
			get
			{
				return PodraportSkladnikiEwid.Fields["txtSumaKontrolnaAE"];
			}
		}
		#endregion
		#endregion fieldsSubraport
	}
}
