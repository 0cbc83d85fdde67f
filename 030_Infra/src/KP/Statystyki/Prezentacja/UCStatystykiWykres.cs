/*
 * Shows employment statistics on two C1Chart charts placed side by side. The left chart shows rows
 * per basic and additional key, and the right chart shows per-basic-key totals, or a single grand
 * total for pie charts. Setting Statystyki or any display property rebuilds the view in a fixed
 * order. OdswiezDaneWykres copies the source rows into the local datasets dsPodst and dsOgolem,
 * using either person or etat columns. UstawSerieDanych rebinds the chart series,
 * DodajEtykietkiDanych recreates the point labels from the series values, and
 * WyznaczRozmiarKontrolki adjusts the height. The pie type forces the left chart hidden, and the
 * KrytPodst series mode is rejected for bar charts.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Wydruki;
using C1.Win.C1Chart;
using Infra.KP.Statystyki.DataSety;
using Infra.KP.Statystyki.Logika;

namespace Infra.KP.Statystyki.Prezentacja {
	/// <summary>
	/// Opisuje sposób wyświetlania danych statystycznych
	/// </summary>
	internal class UCStatystykiWykres : UserControl {
		/// <summary>
		/// Series captions: the PokazWykresSeria methods give them to series 0..3 in the same order
		/// as the Y columns they bind, so caption and column must be kept paired.
		/// </summary>
		private const string OpisSeriaPZK = "Pełnozatrudnieni - kobiety";
		private const string OpisSeriaPZM = "Pełnozatrudnieni - mężczyźni";
		private const string OpisSeriaNPZK = "Niepełnozatrudnieni - kobiety";
		private const string OpisSeriaNPZM = "Niepełnozatrudnieni - mężczyźni";
		private const string OpisSeriaK = "Kobiety";
		private const string OpisSeriaM = "Mężczyźni";
		private const string OpisSeriaPZ = "Pełnozatrudnieni";
		private const string OpisSeriaNPZ = "Niepełnozatrudnieni";

		/// <summary>
		/// Legend titles chosen per SeriaDanych; UstawTytulLegendy prefixes them with "Seria
		/// danych: ".
		/// </summary>
		private const string LegendaSeriaEtatIPlec = "Etat i płeć";
		private const string LegendaSeriaPlec = "Płeć";
		private const string LegendaSeriaEtat = "Etat";
		private const string LegendaSeriaKrytPodst = "Kryterium podstawowe";

		/// <summary>
		/// These defaults match the DefaultValue attributes of their properties; the two sizes are
		/// in pixels and are only used when AutorozmiarWykresu is true.
		/// </summary>
		private bool pokazWykresPodst = true;
		private int autoWysokoscSlupka = 30;
		private int minimalnyRozmiarWykresu = 200;

		/// <summary>
		/// Source statistics; while null, OdswiezDaneWykres does nothing and KrytPodst mode hides
		/// every series of the totals chart.
		/// </summary>
		private DSStatystykiPrezentacja dsStatystki;
		private TypWykresu typWykresu;
		private SeriaDanych seriaDanych;
		private JednostkaSumowania jednostkaSumowania;
		private bool autorozmiarWykresu;
		private string formatEtykiet;
		private string nazwaKrytPodst;
		private string nazwaKrytDod;
		private string tytulWykresuPodst = "Stan zatrudnienia";
		private string tytulWykresuOgolem = "Stan zatrudnienia";

		public UCStatystykiWykres() {
			InitializeComponent();
		}

		/// <summary>
		/// The setter compares references, so reassigning the same instance does not refresh
		/// anything. Data is copied first, so that sizing counts the new rows and labels read the
		/// new values. KrytPodst series are rebuilt explicitly because they hold copied values
		/// instead of bindings.
		/// </summary>
		[Category("Infra")]
		public DSStatystykiPrezentacja Statystyki {
			set {
				if (dsStatystki != value) {
					dsStatystki = value;
					OdswiezDaneWykres();
					WyznaczRozmiarKontrolki();
					if (SeriaDanych == SeriaDanych.KrytPodst) {
						UstawSerieDanych();
						UstawTytulLegendy();
					}
					DodajEtykietkiDanych();
				}
			}
			get {
				return dsStatystki;
			}
		}

		[RefreshProperties(RefreshProperties.All)]
		[Category("Infra")]
		[DefaultValue(TypWykresu.Slupkowy)]
		public TypWykresu TypWykresu {
			// Labels are cleared before the type changes, and typWykresu is assigned before the
			// dependent calls, because OdswiezDaneWykres and DajOpis branch on it. Pie hides the
			// left chart. Switching to bars while in KrytPodst falls back to EtatIPlec, because
			// the SeriaDanych setter throws for KrytPodst with bars. Going back from pie to bars
			// does not re-show the left chart.
			set {
				if (typWykresu != value) {
					UsunEtykietkiDanych();
					typWykresu = value;
					if (typWykresu == TypWykresu.Kolowy) {
						PokazWykresPodst = false;
					}
					else if (typWykresu == TypWykresu.Slupkowy && SeriaDanych == SeriaDanych.KrytPodst) {
						SeriaDanych = SeriaDanych.EtatIPlec;
					}
					UstawTypWykresu();
					OdswiezDaneWykres();
					WyznaczRozmiarKontrolki();
					DodajEtykietkiDanych();
				}				
			}
			get {
				return typWykresu;
			}
		}

		[Category("Infra")]
		[DefaultValue(SeriaDanych.EtatIPlec)]
		public SeriaDanych SeriaDanych {
			// The KrytPodst check runs before change detection, so it throws even when the value
			// is unchanged. Data is not re-copied here; only bindings, the legend and the labels
			// are redone.
			set {
				if (value == SeriaDanych.KrytPodst && TypWykresu == TypWykresu.Slupkowy)
					throw new ArgumentException("Opcja niedostępna dla wykresów słupkowych");
				if (seriaDanych != value) {
					seriaDanych = value;
					UstawSerieDanych();
					UstawTytulLegendy();
					DodajEtykietkiDanych();
				}
			}
			get {
				return seriaDanych;
			}
		}

		[Category("Infra")]
		[DefaultValue(true)]
		public bool PokazWykresPodst {
			// Both the layout and the visibility of the enlarge button on the totals toolbar
			// follow this flag; while the type is pie, only false is accepted.
			set {
				if (value && (TypWykresu == TypWykresu.Kolowy))
					throw new ArgumentException("Opcja niedostępna dla wykresów kołowych");
				if (pokazWykresPodst != value) {
					pokazWykresPodst = value;
					PokazUkryjWykresPodst();
					WyznaczRozmiarKontrolki();
				}
			}
			get {
				return pokazWykresPodst;
			}
		}

		[Category("Infra")]
		[DefaultValue(JednostkaSumowania.Osoby)]
		public JednostkaSumowania JednostkaSumowania {
			// The local datasets hold values for one unit only, either persons (O columns) or
			// etats (E columns), so a change must re-copy all data before rebinding and
			// relabeling.
			set {
				if (jednostkaSumowania != value) {
					jednostkaSumowania = value;
					OdswiezDaneWykres();
					if (SeriaDanych == SeriaDanych.KrytPodst) {
						UstawSerieDanych();
						UstawTytulLegendy();
					}
					WyznaczRozmiarKontrolki();
					DodajEtykietkiDanych();
				}
			}
			get { return jednostkaSumowania; }
		}

		[Category("Infra")]
		[DefaultValue(false)]
		[RefreshProperties(RefreshProperties.All)]
		public bool AutorozmiarWykresu {
			// Turning this off leaves the current height as it is; only turning it on, or changing
			// the two size properties while it is on, recomputes the height.
			set {
				if (autorozmiarWykresu != value) {
					autorozmiarWykresu = value;
					WyznaczRozmiarKontrolki();
				}
			}
			get { return autorozmiarWykresu; }
		}

		[Category("Infra")]
		[DefaultValue(30)]
		[Description("Określa wysokość dla pojedynczego słupka gdy włączona jest opcja automatycznej zmiany rozmiaru wykresu")]
		[RefreshProperties(RefreshProperties.All)]
		public int AutoWysokoscSlupka {
			set {
				if (autoWysokoscSlupka != value) {
					autoWysokoscSlupka = value;
					WyznaczRozmiarKontrolki();
				}
			}
			get { return autoWysokoscSlupka; }
		}

		[Category("Infra")]
		[DefaultValue(200)]
		[Description("Określa minimalny rozmiar wykresu gdy włączona jest opcja automatycznej zmiany rozmiaru")]
		[RefreshProperties(RefreshProperties.All)]
		public int MinimalnyRozmiarWykresu {
			set {
				if (minimalnyRozmiarWykresu != value) {
					minimalnyRozmiarWykresu = value;
					WyznaczRozmiarKontrolki();
				}
			}
			get { return minimalnyRozmiarWykresu; }
		}

		[Category("Infra")]
		[Description("Określa format danych wyświetlonych w etykietkach")]
		[DefaultValue(null)]
		public string FormatEtykiet {
			// Inserted into the composite format "{0:" + FormatEtykiet + "}", so "N2" gives
			// "{0:N2}" and shows values with two decimals; the labels are rebuilt on change.
			get {
				return formatEtykiet; }
			set {
				if (formatEtykiet != value) {
					formatEtykiet = value;
					DodajEtykietkiDanych();
				}
			}
		}

		[Category("Infra")]
		[Description("Tytuł wykresu prezentującego dane dla kryterium podstawowego i złożonego")]
		[DefaultValue("Stan zatrudnienia")]
		public string TytulWyresuPodst {
			get { return tytulWykresuPodst; }
			set {
				if (tytulWykresuPodst != value) {
					tytulWykresuPodst = value;
					// The chart header is written only when the value differs, so this setter is
					// the only place the header text follows the property.
					chrWykresPodst.Header.Text = tytulWykresuPodst;
				}
			}
		}

		[Category("Infra")]
		[Description("Tytuł wykresu prezentującego dane tylko z kryterium podstawowego")]
		[DefaultValue("Stan zatrudnienia")]
		public string TytulWykresuOgolem {
			get {
				return tytulWykresuOgolem; }
			set {
				if (tytulWykresuOgolem != value) {
					tytulWykresuOgolem = value;
					chrWykresOgolem.Header.Text = tytulWykresuOgolem;
				}
			}
		}

		[Category("Infra")]
		[Description("Nazwa kryterium podstawowego")]
		[DefaultValue(null)]
		public string NazwaKrytPodst {
			get { return nazwaKrytPodst; }
			set { 
				// There is no change check here, so every assignment refreshes the legend (it
				// shows the name in KrytPodst mode) and the axis titles.
				nazwaKrytPodst = value;
				UstawTytulLegendy();
				UstawNazweOsiX();
			}
		}

		[Category("Infra")]
		[Description("Nazwa kryterium dodatkowego")]
		[DefaultValue(null)]
		public string NazwaKrytDod {
			get { return nazwaKrytDod; }
			set { 
				nazwaKrytDod = value;
				UstawTytulLegendy();
				UstawNazweOsiX();
			}
		}

		/// <summary>
		/// For example, with NazwaKrytPodst "Dział" and NazwaKrytDod "Stanowisko", the left axis
		/// reads "Dział - Stanowisko" and the right axis "Dział". With only the additional name
		/// set, the left axis reads "Kryterium - Stanowisko".
		/// </summary>
		private void UstawNazweOsiX() {
			string s = "Kryterium";
			string z = s;
			if (!string.IsNullOrEmpty(NazwaKrytPodst)) {
				s = NazwaKrytPodst;
				z = NazwaKrytPodst;
			}
			if (!string.IsNullOrEmpty(NazwaKrytDod)) {
				s += " - " + NazwaKrytDod;
			}
			chrWykresPodst.ChartArea.AxisX.Text = s;
			chrWykresOgolem.ChartArea.AxisX.Text = z;
		}

		/// <summary>
		/// Both charts get the same legend title. A SeriaDanych value outside the four cases leaves
		/// s null, which gives just "Seria danych: ".
		/// </summary>
		private void UstawTytulLegendy() {
			string s = null;
			switch (SeriaDanych) {
				case SeriaDanych.EtatIPlec:
					s = LegendaSeriaEtatIPlec;
					break;
				case SeriaDanych.Plec:
					s = LegendaSeriaPlec;
					break;
				case SeriaDanych.Etat:
					s = LegendaSeriaEtat;
					break;
				case SeriaDanych.KrytPodst:
					if (string.IsNullOrEmpty(NazwaKrytPodst)) {
						s = LegendaSeriaKrytPodst;
					}
					else {
						s = NazwaKrytPodst;
					}
					break;
			}
			s = "Seria danych: " + s;
			chrWykresOgolem.Legend.Text = s;
			chrWykresPodst.Legend.Text = s;
		}


		/// <summary>
		/// Shows the first liczbaWidocznych series and hides the rest, clamping the count to the
		/// collection size. For example, 4 requested of 6 shows 0..3 and hides 4..5, and 0 hides
		/// all.
		/// </summary>
		private void ZmienWidocznoscSeriiDanych(ChartDataSeriesCollection serie, int liczbaWidocznych) {
			if (liczbaWidocznych > serie.Count)
				liczbaWidocznych = serie.Count;
			int n = 0;
			for (; n < liczbaWidocznych; n++) {
				serie[n].Display = SeriesDisplayEnum.Show;
			}
			for (; n < serie.Count; n++) {
				serie[n].Display = SeriesDisplayEnum.Hide;
			}
		}

		/// <summary>
		/// KrytPodst mode sets X.DataField to null on the totals series, so the bound modes restore
		/// the description column on the first four series; this requires at least four series to
		/// exist.
		/// </summary>
		private void PrzywrocDatabindingOsXWykresOgolem() {
			ChartDataSeriesCollection serie = chrWykresOgolem.ChartGroups.Group0.ChartData.SeriesList;
			serie[0].X.DataField = dsOgolem.StatystykiSuma.OpisColumn.ColumnName;
			serie[1].X.DataField = dsOgolem.StatystykiSuma.OpisColumn.ColumnName;
			serie[2].X.DataField = dsOgolem.StatystykiSuma.OpisColumn.ColumnName;
			serie[3].X.DataField = dsOgolem.StatystykiSuma.OpisColumn.ColumnName;
		}

		/// <summary>
		/// Removes the labels from both charts; called before a type change so that labels placed
		/// for the old type do not linger.
		/// </summary>
		private void UsunEtykietkiDanych() {
			chrWykresOgolem.ChartLabels.LabelsCollection.Clear();
			chrWykresPodst.ChartLabels.LabelsCollection.Clear();
		}

		private void DodajEtykietkiDanych() {
			DodajEtykietkiDanych(chrWykresOgolem);
			DodajEtykietkiDanych(chrWykresPodst);
		}

		/// <summary>
		/// Clears the labels, then creates one label per point of every series, including hidden
		/// ones. Each label shows that point's Y value, attached by group, series and point index.
		/// The label's second background colour is taken from the series fill. The compass and
		/// offset depend on the type: north-west and connected for pie, north for bar.
		/// </summary>
		private void DodajEtykietkiDanych(C1.Win.C1Chart.C1Chart wykres) {
			wykres.ChartLabels.LabelsCollection.Clear();
			C1.Win.C1Chart.Label etyieta;
			ChartData cd = wykres.ChartGroups.Group0.ChartData;
			for (int i = 0; i < cd.SeriesList.Count; i++) {
				ChartDataSeries seria = cd.SeriesList[i];
				ChartDataArray dane = seria.PointData;
				for (int j = 0; j < dane.Length; ++j) {
					etyieta = wykres.ChartLabels.LabelsCollection.AddNewLabel();
					etyieta.Style.BackColor = System.Drawing.Color.White;
					etyieta.Style.BackColor2 = seria.FillStyle.Color1;
					etyieta.Text = string.Format("{0:" + FormatEtykiet + "}", seria.Y[j]);
					etyieta.AttachMethodData.GroupIndex = 0;
					etyieta.AttachMethodData.PointIndex = j;
					etyieta.AttachMethodData.SeriesIndex = i;
					if (TypWykresu == TypWykresu.Kolowy) {
						etyieta.Compass = C1.Win.C1Chart.LabelCompassEnum.NorthWest;
						etyieta.Connected = true;
						etyieta.Offset = 20;
					}
					else if (TypWykresu == TypWykresu.Slupkowy) {
						etyieta.Compass = C1.Win.C1Chart.LabelCompassEnum.North;
						etyieta.Offset = 10;
					}
					etyieta.AttachMethod = AttachMethodEnum.DataIndex;
					etyieta.Visible = true;
				}
			}
		}

		/// <summary>
		/// Bar example: control Height 400, chart area 300, 5 rows at 30 px gives 400 - (300 - 150)
		/// = 250. Max with a 200 minimum gives 250, plus the toolbar height. The row count is the
		/// larger of both tables when the left chart is shown. A negative area height, or a pie
		/// chart, gives the minimum plus the toolbar.
		/// </summary>
		private void WyznaczRozmiarKontrolki() {
			if (AutorozmiarWykresu) {
				int liczbaWierszy;
				if (PokazWykresPodst)
					liczbaWierszy = Math.Max(dsOgolem.StatystykiSuma.Count, dsPodst.StatystykiSuma.Count);
				else
					liczbaWierszy = dsOgolem.StatystykiSuma.Count;

				if (TypWykresu == TypWykresu.Slupkowy) {
					int wy = chrWykresOgolem.ChartArea.Size.Height;
					if (wy >= 0)
						this.Height = Math.Max(MinimalnyRozmiarWykresu, this.Height - (wy - liczbaWierszy * AutoWysokoscSlupka)) + tsOgolem.Height;
					else
						this.Height = MinimalnyRozmiarWykresu + tsOgolem.Height;
				}
				else
					this.Height = MinimalnyRozmiarWykresu + tsOgolem.Height;
			}
		}

		/// <summary>
		/// Only the totals chart changes type; the left chart keeps whatever type its designer
		/// property bag sets.
		/// </summary>
		private void UstawTypWykresu() {
			if (TypWykresu == TypWykresu.Slupkowy) {
				chrWykresOgolem.ChartGroups.Group0.ChartType = Chart2DTypeEnum.Bar;
				chrWykresOgolem.ChartGroups.Group0.Use3D = true;
				chrWykresOgolem.Interaction.Enabled = true;
			}
			else if (TypWykresu == TypWykresu.Kolowy) {
				chrWykresOgolem.Interaction.Enabled = false;
				chrWykresOgolem.ChartGroups.Group0.Use3D = false;
				chrWykresOgolem.ChartGroups.Group0.ChartType = Chart2DTypeEnum.Pie;
			}
		}

		/// <summary>
		/// Both local datasets are cleared and refilled from dsStatystki. In bar mode, each
		/// StatystykiSuma row goes to dsPodst, labelled by DajOpis, and each KluczePodst sum row
		/// goes to dsOgolem with an empty additional key. In pie mode, dsPodst stays empty and each
		/// SumaOgolna row becomes an "Ogółem" row in dsOgolem.
		/// </summary>
		private void OdswiezDaneWykres() {
			if (dsStatystki == null)
				return;

			dsPodst.Clear();
			dsOgolem.Clear();

			if (TypWykresu != TypWykresu.Kolowy) {
				foreach (DSStatystykiPrezentacja.StatystykiSumaRow row in dsStatystki.StatystykiSuma) {
					if (jednostkaSumowania == JednostkaSumowania.Osoby) {
						dsPodst.StatystykiSuma.AddStatystykiSumaRow(
							row.IloscOMlod, row.IloscOER, row.IloscOMNZ, row.IloscOKNZ, row.IloscOMPZ, row.IloscOKPZ, row.IloscOOK, row.IloscOOM,
							row.IloscOOPZ, row.IloscOONZ, row.KluczDod, row.KluczPodst, DajOpis(row.KluczePodstRow.OpisKluczPodst, row.OpisKluczDod),
							row.KluczDodSort);
					}
					else {
						dsPodst.StatystykiSuma.AddStatystykiSumaRow(
							row.IloscEMlod, row.IloscEER, row.IloscEMNZ, row.IloscEKNZ, row.IloscEMPZ, row.IloscEKPZ, row.IloscEOK, row.IloscEOM,
							row.IloscEOPZ, row.IloscEONZ, row.KluczDod, row.KluczPodst, DajOpis(row.KluczePodstRow.OpisKluczPodst, row.OpisKluczDod),
							row.KluczDodSort);
					}
				}

				foreach (DSStatystykiPrezentacja.KluczePodstRow row in dsStatystki.KluczePodst) {
					if (jednostkaSumowania == JednostkaSumowania.Osoby) {
						dsOgolem.StatystykiSuma.AddStatystykiSumaRow(
							row.SumaIloscOMlod, row.SumaIloscOER, row.SumaIloscOMNZ, row.SumaIloscOKNZ, row.SumaIloscOMPZ, row.SumaIloscOKPZ, row.SumaIloscOOK,
							row.SumaIloscOOM, row.SumaIloscOOPZ, row.SumaIloscOONZ, "", row.KluczPodst, row.OpisKluczPodst, row.KluczPodstSort);
					}
					else {
						dsOgolem.StatystykiSuma.AddStatystykiSumaRow(
							row.SumaIloscEMlod, row.SumaIloscEER, row.SumaIloscEMNZ, row.SumaIloscEKNZ, row.SumaIloscEMPZ, row.SumaIloscEKPZ, row.SumaIloscEOK,
							row.SumaIloscEOM, row.SumaIloscEOPZ, row.SumaIloscEONZ, "", row.KluczPodst, row.OpisKluczPodst, row.KluczPodstSort);
					}
				}
			}
			else {
				foreach (DSStatystykiPrezentacja.SumaOgolnaRow row in dsStatystki.SumaOgolna) {
					if (jednostkaSumowania == JednostkaSumowania.Osoby) {
						dsOgolem.StatystykiSuma.AddStatystykiSumaRow(
							row.IloscOMlod, row.IloscOER, row.IloscOMNZ, row.IloscOKNZ, row.IloscOMPZ, row.IloscOKPZ, row.IloscOOK, row.IloscOOM, row.IloscOOPZ, row.IloscOONZ, "", "", "Ogółem", "");
					}
					else {
						dsOgolem.StatystykiSuma.AddStatystykiSumaRow(
							row.IloscEMlod, row.IloscEER, row.IloscEMNZ, row.IloscEKNZ, row.IloscEMPZ, row.IloscEKPZ, row.IloscEOK, row.IloscEOM, row.IloscEOPZ, row.IloscEONZ, "", "", "Ogółem", "");
					}
				}
			}

			// ResetBindings(false) tells the bound charts that the rows changed while the schema
			// stayed the same.
			bdsPodst.ResetBindings(false);
			bdsOgolem.ResetBindings(false);
		}

		/// <summary>
		/// Joins the basic and additional descriptions, so "A" and "B" give "A - B". It returns the
		/// basic description alone for pie charts or an empty additional description.
		/// </summary>
		string DajOpis(string opisKluczPodst, string opisKluczDod) {
			if ((typWykresu == TypWykresu.Kolowy) || (string.IsNullOrEmpty(opisKluczDod)))
				return opisKluczPodst;
			else
				return opisKluczPodst + " - " + opisKluczDod;
		}

		/// <summary>
		/// Any value outside the four cases leaves the series exactly as they are.
		/// </summary>
		private void UstawSerieDanych() {
			switch (seriaDanych) {
				case SeriaDanych.EtatIPlec:
					PokazWykresSeriaWymiarEtatuIPlec();
					break;
				case SeriaDanych.Plec:
					PokazWykresSeriaPlec();
					break;
				case SeriaDanych.Etat:
					PokazWykresSeriaWymiarEtatu();
					break;
				case SeriaDanych.KrytPodst:
					PokazWykresSeriaKrytPodst();
					break;
				default:
					break;
			}
		}

		/// <summary>
		/// Both charts bind the same four columns (full- and part-time, women and men); the X
		/// binding of the totals chart is restored first because KrytPodst mode may have cleared
		/// it.
		/// </summary>
		private void PokazWykresSeriaWymiarEtatuIPlec() {
			ChartData cd = chrWykresPodst.ChartGroups.Group0.ChartData;
			cd.SeriesList[0].Label = OpisSeriaPZK;
			cd.SeriesList[1].Label = OpisSeriaPZM;
			cd.SeriesList[2].Label = OpisSeriaNPZK;
			cd.SeriesList[3].Label = OpisSeriaNPZM;
			ZmienWidocznoscSeriiDanych(cd.SeriesList, 4);
			cd.SeriesList[0].Y.DataField = dsPodst.StatystykiSuma.IloscKPZColumn.ColumnName;
			cd.SeriesList[1].Y.DataField = dsPodst.StatystykiSuma.IloscMPZColumn.ColumnName;
			cd.SeriesList[2].Y.DataField = dsPodst.StatystykiSuma.IloscKNZColumn.ColumnName;
			cd.SeriesList[3].Y.DataField = dsPodst.StatystykiSuma.IloscMNZColumn.ColumnName;

			PrzywrocDatabindingOsXWykresOgolem();

			cd = chrWykresOgolem.ChartGroups.Group0.ChartData;
			cd.SeriesList[0].Label = OpisSeriaPZK;
			cd.SeriesList[1].Label = OpisSeriaPZM;
			cd.SeriesList[2].Label = OpisSeriaNPZK;
			cd.SeriesList[3].Label = OpisSeriaNPZM;
			ZmienWidocznoscSeriiDanych(cd.SeriesList, 4);
			cd.SeriesList[0].Y.DataField = dsOgolem.StatystykiSuma.IloscKPZColumn.ColumnName;
			cd.SeriesList[1].Y.DataField = dsOgolem.StatystykiSuma.IloscMPZColumn.ColumnName;
			cd.SeriesList[2].Y.DataField = dsOgolem.StatystykiSuma.IloscKNZColumn.ColumnName;
			cd.SeriesList[3].Y.DataField = dsOgolem.StatystykiSuma.IloscMNZColumn.ColumnName;
		}

		/// <summary>
		/// Two visible series, women and men, bound to the per-sex total columns.
		/// </summary>
		private void PokazWykresSeriaPlec() {
			ChartData cd = chrWykresPodst.ChartGroups.Group0.ChartData;
			cd.SeriesList[0].Label = OpisSeriaK;
			cd.SeriesList[1].Label = OpisSeriaM;
			ZmienWidocznoscSeriiDanych(cd.SeriesList, 2);
			cd.SeriesList[0].Y.DataField = dsPodst.StatystykiSuma.IloscKColumn.ColumnName;
			cd.SeriesList[1].Y.DataField = dsPodst.StatystykiSuma.IloscMColumn.ColumnName;

			PrzywrocDatabindingOsXWykresOgolem();

			cd = chrWykresOgolem.ChartGroups.Group0.ChartData;
			cd.SeriesList[0].Label = OpisSeriaK;
			cd.SeriesList[1].Label = OpisSeriaM;
			ZmienWidocznoscSeriiDanych(cd.SeriesList, 2);
			cd.SeriesList[0].Y.DataField = dsOgolem.StatystykiSuma.IloscKColumn.ColumnName;
			cd.SeriesList[1].Y.DataField = dsOgolem.StatystykiSuma.IloscMColumn.ColumnName;
		}

		/// <summary>
		/// Two visible series, full-time and part-time, bound to the per-etat total columns.
		/// </summary>
		private void PokazWykresSeriaWymiarEtatu() {
			ChartData cd = chrWykresPodst.ChartGroups.Group0.ChartData;
			cd.SeriesList[0].Label = OpisSeriaPZ;
			cd.SeriesList[1].Label = OpisSeriaNPZ;
			ZmienWidocznoscSeriiDanych(cd.SeriesList, 2);
			cd.SeriesList[0].Y.DataField = dsPodst.StatystykiSuma.IloscPZColumn.ColumnName;
			cd.SeriesList[1].Y.DataField = dsPodst.StatystykiSuma.IloscNZColumn.ColumnName;

			PrzywrocDatabindingOsXWykresOgolem();

			cd = chrWykresOgolem.ChartGroups.Group0.ChartData;
			cd.SeriesList[0].Label = OpisSeriaPZ;
			cd.SeriesList[1].Label = OpisSeriaNPZ;
			ZmienWidocznoscSeriiDanych(cd.SeriesList, 2);
			cd.SeriesList[0].Y.DataField = dsOgolem.StatystykiSuma.IloscPZColumn.ColumnName;
			cd.SeriesList[1].Y.DataField = dsOgolem.StatystykiSuma.IloscNZColumn.ColumnName;
		}

		/// <summary>
		/// Builds one series per basic-key row, in DefaultView order, with a single point at X = 1
		/// and Y = full-time plus part-time for the chosen unit. Existing series are reused, and
		/// new ones are added when keys outnumber them. With 4 series, 3 keys reuse 0..2 and hide
		/// 3, while 6 keys add 2. Clearing the DataFields keeps the binding from overwriting these
		/// copied values. Only the totals chart changes.
		/// </summary>
		private void PokazWykresSeriaKrytPodst() {
			ChartDataSeriesCollection cdsc = chrWykresOgolem.ChartGroups.Group0.ChartData.SeriesList;

			if (dsStatystki != null) {
				int i = 0;
				int liczbaSerii = cdsc.Count;
				foreach (DataRowView drw in dsStatystki.KluczePodst.DefaultView) {
					DSStatystykiPrezentacja.KluczePodstRow kpRow = (DSStatystykiPrezentacja.KluczePodstRow)drw.Row;
					ChartDataSeries cds;
					if (i >= liczbaSerii)
						cds = cdsc.AddNewSeries();
					else
						cds = cdsc[i];
					decimal wartoscPlusOnz;
					wartoscPlusOnz = default(decimal);
					if (JednostkaSumowania == JednostkaSumowania.Osoby) {
						wartoscPlusOnz = kpRow.SumaIloscOOPZ + kpRow.SumaIloscOONZ;
					}
					else if (JednostkaSumowania == JednostkaSumowania.Etaty) {
						wartoscPlusOnz = kpRow.SumaIloscEOPZ + kpRow.SumaIloscEONZ;
					}
					cds.X.DataField = null;
					cds.Y.DataField = null;
					cds.Label = kpRow.OpisKluczPodst;
					cds.Display = SeriesDisplayEnum.Show;
					cds.X.Clear();
					cds.X.Add(1);
					cds.Y.Clear();
					cds.Y.Add(wartoscPlusOnz);
					++i;
				}
				for (; i < liczbaSerii; ++i) {
					cdsc[i].Display = SeriesDisplayEnum.Hide;
				}
			}
			else {
				ZmienWidocznoscSeriiDanych(cdsc, 0);
			}
		}

		/// <summary>
		/// Shows both charts or enlarges the totals chart. The totals chart's enlarge button and
		/// its separator appear only when the left chart may be shown, so the user cannot bring it
		/// back while hidden.
		/// </summary>
		private void PokazUkryjWykresPodst() {
			if (pokazWykresPodst) {
				PokazObaWyrkesy();
				btnPowiekszOgolem.Visible = true;
				sepPowiekszOgolem.Visible = true;
			}
			else {
				PowiekszWykresOgolem();
				btnPowiekszOgolem.Visible = false;
				sepPowiekszOgolem.Visible = false;
			}
		}

		/// <summary>
		/// Hides the totals chart and stretches the left chart over both table columns.
		/// </summary>
		private void PowiekszWykresPodst() {
			tscOgolem.Visible = false;
			this.tableLayoutPanel.SetColumn(tscPodst, 0);
			this.tableLayoutPanel.SetColumnSpan(tscPodst, 2);
			tscPodst.Visible = true;
		}

		/// <summary>
		/// Hides the left chart and stretches the totals chart over both table columns.
		/// </summary>
		private void PowiekszWykresOgolem() {
			tscPodst.Visible = false;
			this.tableLayoutPanel.SetColumn(tscOgolem, 0);
			this.tableLayoutPanel.SetColumnSpan(tscOgolem, 2);
			tscOgolem.Visible = true;
		}

		/// <summary>
		/// Restores the default layout: left chart in column 0 and totals chart in column 1, each
		/// spanning one column.
		/// </summary>
		private void PokazObaWyrkesy() {
			this.tableLayoutPanel.SetColumnSpan(tscOgolem, 1);
			this.tableLayoutPanel.SetColumn(tscOgolem, 1);
			this.tableLayoutPanel.SetColumnSpan(tscPodst, 1);
			this.tableLayoutPanel.SetColumn(tscPodst, 0);
			tscPodst.Visible = true;
			tscOgolem.Visible = true;
		}

		/// <summary>
		/// Refreshes both bindings on load so the charts read the datasets, then sizes the control
		/// and builds the labels, which need the bound values.
		/// </summary>
		private void UCStatystykiWykres_Load(object sender, EventArgs e) {
			bdsOgolem.ResetBindings(false);
			bdsPodst.ResetBindings(false);
			WyznaczRozmiarKontrolki();
			DodajEtykietkiDanych();
		}

		/// <summary>
		/// Saves as BMP whatever extension the user types; Cancel skips the save.
		/// </summary>
		private void btnZapiszWykresPodst_Click(object sender, EventArgs e) {
			if (dlgZapiszWykres.ShowDialog(this.FindForm()) != DialogResult.Cancel) {
				chrWykresPodst.SaveImage(dlgZapiszWykres.FileName, System.Drawing.Imaging.ImageFormat.Bmp);
			}
		}

		private void btnZapiszOgolem_Click(object sender, EventArgs e) {
			if (dlgZapiszWykres.ShowDialog(this.FindForm()) != DialogResult.Cancel) {
				chrWykresOgolem.SaveImage(dlgZapiszWykres.FileName, System.Drawing.Imaging.ImageFormat.Bmp);
			}
		}

		private void btnDrukujWykresPodst_Click(object sender, EventArgs e) {
			chrWykresPodst.PrintChart();
		}

		private void btnDrukujOgolem_Click(object sender, EventArgs e) {
			chrWykresOgolem.PrintChart();
		}

		private void btnKopiujWykresPodst_Click(object sender, EventArgs e) {
			chrWykresPodst.SaveImage(System.Drawing.Imaging.ImageFormat.Bmp);
		}

		private void btnKopiujOgolem_Click(object sender, EventArgs e) {
			chrWykresOgolem.SaveImage(System.Drawing.Imaging.ImageFormat.Bmp);
		}

		/// <summary>
		/// Toggles between the left chart alone and both charts, using the totals container's
		/// visibility as the current state.
		/// </summary>
		private void btnPowiekszWykresPodst_Click(object sender, EventArgs e) {
			if (tscOgolem.Visible)
				PowiekszWykresPodst();
			else
				PokazObaWyrkesy();
		}

		private void btnPowiekszOgolem_Click(object sender, EventArgs e) {
			if (tscPodst.Visible)
				PowiekszWykresOgolem();
			else
				PokazObaWyrkesy();
		}

		/// <summary>
		/// Holds the designer components, including both binding sources, so Dispose releases them.
		/// </summary>
		private IContainer components = null;

		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout: a two-column table holds a ToolStripContainer per chart, and each chart
		/// is bound through its BindingSource to the StatystykiSuma table of its own local dataset.
		/// After EndInit, both binding sources sort descending by WartoscSort, so the chart order
		/// follows that column and not the insertion order.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCStatystykiWykres));
			this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
			this.tscOgolem = new System.Windows.Forms.ToolStripContainer();
			this.chrWykresOgolem = new C1.Win.C1Chart.C1Chart();
			this.bdsOgolem = new System.Windows.Forms.BindingSource(this.components);
			this.dsOgolem = new Infra.KP.Statystyki.DataSety.DSStatystykiWykres();
			this.tsOgolem = new System.Windows.Forms.ToolStrip();
			this.btnZapiszOgolem = new System.Windows.Forms.ToolStripButton();
			this.btnDrukujOgolem = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.btnKopiujOgolem = new System.Windows.Forms.ToolStripButton();
			this.sepPowiekszOgolem = new System.Windows.Forms.ToolStripSeparator();
			this.btnPowiekszOgolem = new System.Windows.Forms.ToolStripButton();
			this.tscPodst = new System.Windows.Forms.ToolStripContainer();
			this.chrWykresPodst = new C1.Win.C1Chart.C1Chart();
			this.bdsPodst = new System.Windows.Forms.BindingSource(this.components);
			this.dsPodst = new Infra.KP.Statystyki.DataSety.DSStatystykiWykres();
			this.tsPodst = new System.Windows.Forms.ToolStrip();
			this.btnZapiszWykresPodst = new System.Windows.Forms.ToolStripButton();
			this.btnDrukujWykresPodst = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
			this.btnKopiujWykresPodst = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.btnPowiekszWykresPodst = new System.Windows.Forms.ToolStripButton();
			this.dlgZapiszWykres = new System.Windows.Forms.SaveFileDialog();
			this.tableLayoutPanel.SuspendLayout();
			this.tscOgolem.ContentPanel.SuspendLayout();
			this.tscOgolem.TopToolStripPanel.SuspendLayout();
			this.tscOgolem.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.chrWykresOgolem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bdsOgolem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dsOgolem)).BeginInit();
			this.tsOgolem.SuspendLayout();
			this.tscPodst.ContentPanel.SuspendLayout();
			this.tscPodst.TopToolStripPanel.SuspendLayout();
			this.tscPodst.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.chrWykresPodst)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bdsPodst)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dsPodst)).BeginInit();
			this.tsPodst.SuspendLayout();
			this.SuspendLayout();
			// 
			// tableLayoutPanel
			// 
			this.tableLayoutPanel.ColumnCount = 2;
			this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel.Controls.Add(this.tscOgolem, 1, 0);
			this.tableLayoutPanel.Controls.Add(this.tscPodst, 0, 0);
			this.tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel.Location = new System.Drawing.Point(0, 0);
			this.tableLayoutPanel.Name = "tableLayoutPanel";
			this.tableLayoutPanel.RowCount = 1;
			this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel.Size = new System.Drawing.Size(635, 284);
			this.tableLayoutPanel.TabIndex = 0;
			// 
			// tscOgolem
			// 
			this.tscOgolem.BottomToolStripPanelVisible = false;
			this.tscOgolem.ContentPanel.Controls.Add(this.chrWykresOgolem);
			this.tscOgolem.ContentPanel.Size = new System.Drawing.Size(312, 253);
			this.tscOgolem.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tscOgolem.LeftToolStripPanelVisible = false;
			this.tscOgolem.Location = new System.Drawing.Point(320, 3);
			this.tscOgolem.Name = "tscOgolem";
			this.tscOgolem.RightToolStripPanelVisible = false;
			this.tscOgolem.Size = new System.Drawing.Size(312, 278);
			this.tscOgolem.TabIndex = 6;
			this.tscOgolem.Text = "toolStripContainer2";
			this.tscOgolem.TopToolStripPanel.Controls.Add(this.tsOgolem);
			// 
			// chrWykresOgolem
			// 
			this.chrWykresOgolem.DataSource = this.bdsOgolem;
			this.chrWykresOgolem.Dock = System.Windows.Forms.DockStyle.Fill;
			this.chrWykresOgolem.Interaction.Enabled = true;
			this.chrWykresOgolem.Location = new System.Drawing.Point(0, 0);
			this.chrWykresOgolem.Name = "chrWykresOgolem";
			this.chrWykresOgolem.PropBag = resources.GetString("chrWykresOgolem.PropBag");
			this.chrWykresOgolem.Size = new System.Drawing.Size(312, 253);
			this.chrWykresOgolem.TabIndex = 2;
			this.chrWykresOgolem.TabStop = false;
			// 
			// bdsOgolem
			// 
			this.bdsOgolem.DataMember = "StatystykiSuma";
			this.bdsOgolem.DataSource = this.dsOgolem;
			// 
			// dsOgolem
			// 
			this.dsOgolem.DataSetName = "DSStatystykiWykres";
			this.dsOgolem.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
			// 
			// tsOgolem
			// 
			this.tsOgolem.Dock = System.Windows.Forms.DockStyle.None;
			this.tsOgolem.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.tsOgolem.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.btnZapiszOgolem,
				this.btnDrukujOgolem,
				this.toolStripSeparator2,
				this.btnKopiujOgolem,
				this.sepPowiekszOgolem,
				this.btnPowiekszOgolem});
			this.tsOgolem.Location = new System.Drawing.Point(3, 0);
			this.tsOgolem.Name = "tsOgolem";
			this.tsOgolem.Size = new System.Drawing.Size(107, 25);
			this.tsOgolem.TabIndex = 1;
			// 
			// btnZapiszOgolem
			// 
			this.btnZapiszOgolem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnZapiszOgolem.Image = ((System.Drawing.Image)(resources.GetObject("btnZapiszOgolem.Image")));
			this.btnZapiszOgolem.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnZapiszOgolem.Name = "btnZapiszOgolem";
			this.btnZapiszOgolem.Size = new System.Drawing.Size(23, 22);
			this.btnZapiszOgolem.Text = "Zapisz";
			this.btnZapiszOgolem.Click += new System.EventHandler(this.btnZapiszOgolem_Click);
			// 
			// btnDrukujOgolem
			// 
			this.btnDrukujOgolem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnDrukujOgolem.Image = ((System.Drawing.Image)(resources.GetObject("btnDrukujOgolem.Image")));
			this.btnDrukujOgolem.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnDrukujOgolem.Name = "btnDrukujOgolem";
			this.btnDrukujOgolem.Size = new System.Drawing.Size(23, 22);
			this.btnDrukujOgolem.Text = "Drukuj";
			this.btnDrukujOgolem.Click += new System.EventHandler(this.btnDrukujOgolem_Click);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
			// 
			// btnKopiujOgolem
			// 
			this.btnKopiujOgolem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnKopiujOgolem.Image = ((System.Drawing.Image)(resources.GetObject("btnKopiujOgolem.Image")));
			this.btnKopiujOgolem.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnKopiujOgolem.Name = "btnKopiujOgolem";
			this.btnKopiujOgolem.Size = new System.Drawing.Size(23, 22);
			this.btnKopiujOgolem.Text = "Kopiuj";
			this.btnKopiujOgolem.Click += new System.EventHandler(this.btnKopiujOgolem_Click);
			// 
			// sepPowiekszOgolem
			// 
			this.sepPowiekszOgolem.Name = "sepPowiekszOgolem";
			this.sepPowiekszOgolem.Size = new System.Drawing.Size(6, 25);
			// 
			// btnPowiekszOgolem
			// 
			this.btnPowiekszOgolem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnPowiekszOgolem.Image = ((System.Drawing.Image)(resources.GetObject("btnPowiekszOgolem.Image")));
			this.btnPowiekszOgolem.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnPowiekszOgolem.Name = "btnPowiekszOgolem";
			this.btnPowiekszOgolem.Size = new System.Drawing.Size(23, 22);
			this.btnPowiekszOgolem.Text = "Powiększ";
			this.btnPowiekszOgolem.Click += new System.EventHandler(this.btnPowiekszOgolem_Click);
			// 
			// tscPodst
			// 
			this.tscPodst.BottomToolStripPanelVisible = false;
			this.tscPodst.ContentPanel.Controls.Add(this.chrWykresPodst);
			this.tscPodst.ContentPanel.Size = new System.Drawing.Size(311, 253);
			this.tscPodst.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tscPodst.LeftToolStripPanelVisible = false;
			this.tscPodst.Location = new System.Drawing.Point(3, 3);
			this.tscPodst.Name = "tscPodst";
			this.tscPodst.RightToolStripPanelVisible = false;
			this.tscPodst.Size = new System.Drawing.Size(311, 278);
			this.tscPodst.TabIndex = 3;
			this.tscPodst.Text = "toolStripContainer1";
			this.tscPodst.TopToolStripPanel.Controls.Add(this.tsPodst);
			// 
			// chrWykresPodst
			// 
			this.chrWykresPodst.DataSource = this.bdsPodst;
			this.chrWykresPodst.Dock = System.Windows.Forms.DockStyle.Fill;
			this.chrWykresPodst.Interaction.Enabled = true;
			this.chrWykresPodst.Location = new System.Drawing.Point(0, 0);
			this.chrWykresPodst.Name = "chrWykresPodst";
			this.chrWykresPodst.PropBag = resources.GetString("chrWykresPodst.PropBag");
			this.chrWykresPodst.Size = new System.Drawing.Size(311, 253);
			this.chrWykresPodst.TabIndex = 1;
			this.chrWykresPodst.TabStop = false;
			// 
			// bdsPodst
			// 
			this.bdsPodst.DataMember = "StatystykiSuma";
			this.bdsPodst.DataSource = this.dsPodst;
			// 
			// dsPodst
			// 
			this.dsPodst.DataSetName = "DSStatystykiWykres";
			this.dsPodst.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
			// 
			// tsPodst
			// 
			this.tsPodst.Dock = System.Windows.Forms.DockStyle.None;
			this.tsPodst.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.tsPodst.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.btnZapiszWykresPodst,
				this.btnDrukujWykresPodst,
				this.toolStripSeparator,
				this.btnKopiujWykresPodst,
				this.toolStripSeparator1,
				this.btnPowiekszWykresPodst});
			this.tsPodst.Location = new System.Drawing.Point(3, 0);
			this.tsPodst.Name = "tsPodst";
			this.tsPodst.Size = new System.Drawing.Size(107, 25);
			this.tsPodst.TabIndex = 0;
			// 
			// btnZapiszWykresPodst
			// 
			this.btnZapiszWykresPodst.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnZapiszWykresPodst.Image = ((System.Drawing.Image)(resources.GetObject("btnZapiszWykresPodst.Image")));
			this.btnZapiszWykresPodst.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnZapiszWykresPodst.Name = "btnZapiszWykresPodst";
			this.btnZapiszWykresPodst.Size = new System.Drawing.Size(23, 22);
			this.btnZapiszWykresPodst.Text = "Zapisz";
			this.btnZapiszWykresPodst.Click += new System.EventHandler(this.btnZapiszWykresPodst_Click);
			// 
			// btnDrukujWykresPodst
			// 
			this.btnDrukujWykresPodst.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnDrukujWykresPodst.Image = ((System.Drawing.Image)(resources.GetObject("btnDrukujWykresPodst.Image")));
			this.btnDrukujWykresPodst.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnDrukujWykresPodst.Name = "btnDrukujWykresPodst";
			this.btnDrukujWykresPodst.Size = new System.Drawing.Size(23, 22);
			this.btnDrukujWykresPodst.Text = "Drukuj";
			this.btnDrukujWykresPodst.Click += new System.EventHandler(this.btnDrukujWykresPodst_Click);
			// 
			// toolStripSeparator
			// 
			this.toolStripSeparator.Name = "toolStripSeparator";
			this.toolStripSeparator.Size = new System.Drawing.Size(6, 25);
			// 
			// btnKopiujWykresPodst
			// 
			this.btnKopiujWykresPodst.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnKopiujWykresPodst.Image = ((System.Drawing.Image)(resources.GetObject("btnKopiujWykresPodst.Image")));
			this.btnKopiujWykresPodst.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnKopiujWykresPodst.Name = "btnKopiujWykresPodst";
			this.btnKopiujWykresPodst.Size = new System.Drawing.Size(23, 22);
			this.btnKopiujWykresPodst.Text = "Kopiuj";
			this.btnKopiujWykresPodst.Click += new System.EventHandler(this.btnKopiujWykresPodst_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
			// 
			// btnPowiekszWykresPodst
			// 
			this.btnPowiekszWykresPodst.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnPowiekszWykresPodst.Image = ((System.Drawing.Image)(resources.GetObject("btnPowiekszWykresPodst.Image")));
			this.btnPowiekszWykresPodst.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnPowiekszWykresPodst.Name = "btnPowiekszWykresPodst";
			this.btnPowiekszWykresPodst.Size = new System.Drawing.Size(23, 22);
			this.btnPowiekszWykresPodst.Text = "Powiększ";
			this.btnPowiekszWykresPodst.Click += new System.EventHandler(this.btnPowiekszWykresPodst_Click);
			// 
			// dlgZapiszWykres
			// 
			this.dlgZapiszWykres.DefaultExt = "bmp";
			this.dlgZapiszWykres.FileName = "Wykres.bmp";
			this.dlgZapiszWykres.Filter = "Pliki obrazów (*.bmp)|*.bmp|Wszystkie pliki|*.*";
			this.dlgZapiszWykres.Title = "Zapisywanie statystyk - Wykres";
			// 
			// UCStatystykiWykres
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.tableLayoutPanel);
			this.Name = "UCStatystykiWykres";
			this.Size = new System.Drawing.Size(635, 284);
			this.Load += new System.EventHandler(this.UCStatystykiWykres_Load);
			this.tableLayoutPanel.ResumeLayout(false);
			this.tscOgolem.ContentPanel.ResumeLayout(false);
			this.tscOgolem.TopToolStripPanel.ResumeLayout(false);
			this.tscOgolem.TopToolStripPanel.PerformLayout();
			this.tscOgolem.ResumeLayout(false);
			this.tscOgolem.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.chrWykresOgolem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bdsOgolem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dsOgolem)).EndInit();
			this.bdsOgolem.Sort = "[WartoscSort] desc";
			this.tsOgolem.ResumeLayout(false);
			this.tsOgolem.PerformLayout();
			this.tscPodst.ContentPanel.ResumeLayout(false);
			this.tscPodst.TopToolStripPanel.ResumeLayout(false);
			this.tscPodst.TopToolStripPanel.PerformLayout();
			this.tscPodst.ResumeLayout(false);
			this.tscPodst.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.chrWykresPodst)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bdsPodst)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dsPodst)).EndInit();
			this.bdsPodst.Sort = "[WartoscSort] desc";
			this.tsPodst.ResumeLayout(false);
			this.tsPodst.PerformLayout();
			this.ResumeLayout(false);
		}

		/// <summary>
		/// dsPodst and dsOgolem are private copies owned by this control; the charts never bind to
		/// the caller's DSStatystykiPrezentacja directly.
		/// </summary>
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
		private System.Windows.Forms.BindingSource bdsPodst;
		private System.Windows.Forms.BindingSource bdsOgolem;
		private Infra.KP.Statystyki.DataSety.DSStatystykiWykres dsPodst;
		private Infra.KP.Statystyki.DataSety.DSStatystykiWykres dsOgolem;
		private System.Windows.Forms.ToolStripContainer tscOgolem;
		private C1.Win.C1Chart.C1Chart chrWykresOgolem;
		private System.Windows.Forms.ToolStripContainer tscPodst;
		private C1.Win.C1Chart.C1Chart chrWykresPodst;
		private System.Windows.Forms.ToolStrip tsPodst;
		private System.Windows.Forms.ToolStripButton btnZapiszWykresPodst;
		private System.Windows.Forms.ToolStripButton btnDrukujWykresPodst;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator;
		private System.Windows.Forms.ToolStripButton btnKopiujWykresPodst;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripButton btnPowiekszWykresPodst;
		private System.Windows.Forms.ToolStrip tsOgolem;
		private System.Windows.Forms.ToolStripButton btnZapiszOgolem;
		private System.Windows.Forms.ToolStripButton btnDrukujOgolem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripButton btnKopiujOgolem;
		private System.Windows.Forms.ToolStripSeparator sepPowiekszOgolem;
		private System.Windows.Forms.ToolStripButton btnPowiekszOgolem;
		private System.Windows.Forms.SaveFileDialog dlgZapiszWykres;
	}
}
