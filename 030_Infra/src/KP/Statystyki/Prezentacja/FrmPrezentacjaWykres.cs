/*
 * Shows employment statistics as charts on a chart user control and lets the user pick the chart
 * type and data series from two toolbar combo boxes. The constructor configures the control from
 * the presentation data (unit, number format, titles, criterion names) and then hands it the
 * dataset. On Load the chart-type combo is filled and its first item selected. That selection
 * refills the series combo, whose own selection sets the series on the control, so the two
 * handlers fire in a chain. The last accepted series index is kept so that a rejected choice can
 * be undone.
 */
namespace Infra.KP.Statystyki.Prezentacja {
  using Infra.KP.Statystyki.DataSety;
  using Infra.KP.Statystyki.KlasyUlotne;
  using Infra.KP.Statystyki.Logika;
  using System;
  using System.Text;
  using System.Windows.Forms;

  /// <summary>
  /// Wyrysuje wykresy raportu stastystycznego kadry. Dane pobiera z obiektu typu <see cref="PrezentacjaWykres"/>. Dane
  /// są raportowane w postaci dwóch wykresów. Pierwszy wykkres jest wykresem głównym i będzie zawierał statstyki niezależne
  /// od kryterium podstawowego. Jeżeli uzytkownik nie używał kyteriów podstawowych to statystki będą zawierać wszystkie dane.
  /// W drugim zestawinie wykresów zostaną wyświetlone dane dla rodzajów. Jeżeli nie użtwał kyteriuów dodatkowych, to drugi
  /// garh nie zawiera danych.
  /// </summary>
  partial class FrmPrezentacjaWykres : Form {
    /// <summary>
    /// These display strings are both the combo items and the keys the handlers compare against, so
    /// renaming one changes what the matching branch recognises.
    /// </summary>
    private const string TypWykresuSlupkowy = "Słupkowy";
    private const string TypWykresuKolowy = "Kołowy";

    private const string SeriaWymiarEtatuIPlec = "Wymiar etatu + płeć";
    private const string SeriaPlec = "Płeć";
    private const string SeriaWymiarEtatu = "Wymiar etatu";
    private const string SeriaKryteriumPodstawowe = "Kryterium podstawowe";

    private static readonly string[] TypyWykresu =
      new string[] { 
        TypWykresuSlupkowy, 
        TypWykresuKolowy
      };

    /// <summary>
    /// The first three entries match the start of the pie-chart list in the same order, so keeping
    /// a selected index across a chart-type switch keeps the same series.
    /// </summary>
    private static readonly string[] SerieDanychSlupkowyWykres =
      new string[] { 
        SeriaWymiarEtatuIPlec, 
        SeriaPlec, 
        SeriaWymiarEtatu 
      };

    private static readonly string[] SerieDanychKolowyWykres =
      new string[] { 
        SeriaWymiarEtatuIPlec, 
        SeriaPlec, 
        SeriaWymiarEtatu, 
        SeriaKryteriumPodstawowe 
      };

    /// <summary>
    /// Used to build the format "F4", so 12.5 is labelled "12.5000".
    /// </summary>
    private const int PrecyzjaWykres = 4;

    private DanePrezentacji DanePrezentacji { get { return prezentacja.DanePrezentacji; } }

    private bool UwzglednicKryteriumDodatkowe { get { return !string.IsNullOrEmpty(DanePrezentacji.KryteriumDodatkoweNazwa); } }

    private OkresSumowaniaEnum OkresSumowania {
      get {
        // A day takes priority over a year; with neither set the period is treated as
        // point-in-time.
        if (DanePrezentacji.DzienNaliczenia.HasValue) {
          return OkresSumowaniaEnum.Dzienne;
        } else if (DanePrezentacji.RokNaliczenia.HasValue) {
          return OkresSumowaniaEnum.Miesieczne;
        } else {
          return OkresSumowaniaEnum.Punktowe;
        }
      }
    }

    private int poprzedniaSeriaDanych;
    private PrezentacjaWykres prezentacja;

    public FrmPrezentacjaWykres(DSStatystykiPrezentacja dsStatystyki, PrezentacjaWykres prezentacja) {
      InitializeComponent();
      ifeExtend.ExtendForm();

      this.prezentacja = prezentacja;

      // Any unit code other than "O" or "E" stops construction with an exception.
      if (DanePrezentacji.JednostkaSumowania == "O") {
        ucStatystykiWykres1.JednostkaSumowania = JednostkaSumowania.Osoby;
        // Person counts are whole numbers for daily or monthly periods; only a point-in-time
        // period gets four decimals.
        if (OkresSumowania == OkresSumowaniaEnum.Punktowe) {
          ucStatystykiWykres1.FormatEtykiet = "F" + PrecyzjaWykres.ToString();
        } else {
          ucStatystykiWykres1.FormatEtykiet = "F0";
        }
      } else if (DanePrezentacji.JednostkaSumowania == "E") {
        ucStatystykiWykres1.JednostkaSumowania = JednostkaSumowania.Etaty;
        ucStatystykiWykres1.FormatEtykiet = "F" + PrecyzjaWykres.ToString();
      } else {
        throw new ArgumentException("Nieznana jednostka sumowania: " + DanePrezentacji.JednostkaSumowania);
      }

      // Both the overall and the basic-criterion chart get the same title.
      ucStatystykiWykres1.TytulWykresuOgolem = DajTytulWykresu();
      ucStatystykiWykres1.TytulWyresuPodst = DajTytulWykresu();
      ucStatystykiWykres1.NazwaKrytPodst = DanePrezentacji.KryteriumPodstawoweNazwa;
      ucStatystykiWykres1.NazwaKrytDod = DanePrezentacji.KryteriumDodatkoweNazwa;

      ucStatystykiWykres1.Statystyki = dsStatystyki;
    }

    private bool CzyPokazacWykresPodst() { 
      // The second chart needs both a non-empty additional-criterion name and a non-point-in-time
      // period.
      return UwzglednicKryteriumDodatkowe && OkresSumowania != OkresSumowaniaEnum.Punktowe;
    }

    /// <summary>
    /// Zwraca tytuł wykresu.
    /// </summary>
    /// <returns>Wygenerowany tekst</returns>
    private string DajTytulWykresu() {
      string graCzaswMoemntemNaliczenia;

      switch (OkresSumowania) {
        case OkresSumowaniaEnum.Dzienne:
          graCzaswMoemntemNaliczenia = "w dniu";
          break;
        case OkresSumowaniaEnum.Miesieczne:
          graCzaswMoemntemNaliczenia = "w miesiącu";
          break;
        case OkresSumowaniaEnum.Punktowe:
        default:
          graCzaswMoemntemNaliczenia = "w okresie";
          break;
      }

      // For example, a daily period gives "<Naglowek> w dniu <StanNaWartosc>".
      return string.Format("{0} {1} {2}", DanePrezentacji.Naglowek, graCzaswMoemntemNaliczenia, 
        DanePrezentacji.StanNaWartosc);
    }

    #region Handlery

    private void PodmienDataSourceComboBoxa(ToolStripComboBox cmb, string[] datasource) {
      cmb.Items.Clear();

      cmb.Items.AddRange(datasource);
    }

    /// <summary>
    /// The second chart is only hidden here; the bar-chart branch of the type handler sets it again
    /// on each switch.
    /// </summary>
    private void FrmPrezentacjaWykres_Load(object sender, EventArgs e) {
      if (!CzyPokazacWykresPodst()) {
        ucStatystykiWykres1.PokazWykresPodst = false;
      }

      PodmienDataSourceComboBoxa(cmbTypWykresu, TypyWykresu);
      // Selecting index 0 raises the type handler, which fills the series combo.
      cmbTypWykresu.SelectedIndex = 0;
    }

    private void cmbTypWykresu_SelectedIndexChanged(object sender, EventArgs e) {
      string sel = (string)cmbTypWykresu.SelectedItem;
      string[] serieDanych = null;
      // Read before the series items are replaced, so the user's series can be restored after the
      // switch.
      int selectedSeriaDanych = cmbSerieDanych.SelectedIndex;
      if (sel == TypWykresuSlupkowy) {
        serieDanych = new string[SerieDanychSlupkowyWykres.Length];
        SerieDanychSlupkowyWykres.CopyTo(serieDanych, 0);
        ucStatystykiWykres1.TypWykresu = TypWykresu.Slupkowy;
        ucStatystykiWykres1.PokazWykresPodst = CzyPokazacWykresPodst();
      } else if (sel == TypWykresuKolowy) {
        serieDanych = new string[SerieDanychKolowyWykres.Length];
        SerieDanychKolowyWykres.CopyTo(serieDanych, 0);
        // The pie branch leaves the second-chart visibility as it was.
        ucStatystykiWykres1.TypWykresu = TypWykresu.Kolowy;
      } else {
        throw new ArgumentException("Nieznany typ wykresu: " + sel);
      }

      // For example, pie with series index 3 (basic criterion) switched to bar, which has three
      // items: 3 is out of range, so the series falls back to index 0.
      if (selectedSeriaDanych >= 0 && selectedSeriaDanych < serieDanych.Length) {
        //Rozwiązuje problem odpalania dwa razy serii danych (raz gdyb wybrojemy element, który się nie znajdzie jako różny
        //i drugi raz gdy znajdzie się)
        cmbSerieDanych.SelectedIndexChanged -= cmbSerieDanych_SelectedIndexChanged;
        PodmienDataSourceComboBoxa(cmbSerieDanych, serieDanych);
        cmbSerieDanych.SelectedIndexChanged += cmbSerieDanych_SelectedIndexChanged;
        // Setting the index after the refill raises the series handler once, which applies the
        // series to the control.
        cmbSerieDanych.SelectedIndex = selectedSeriaDanych;
      } else {
        PodmienDataSourceComboBoxa(cmbSerieDanych, serieDanych);
        cmbSerieDanych.SelectedIndex = 0;
      }
    }

    private void cmbSerieDanych_SelectedIndexChanged(object sender, EventArgs e) {
      string selItem = (string)cmbSerieDanych.SelectedItem;
      // The basic-criterion series is refused when the structure model is in use; the previous
      // index is restored, and that assignment re-enters this handler with an accepted item.
      if (selItem == SeriaKryteriumPodstawowe && DanePrezentacji.UzywanyModelStruktury) {
        Infra.Standardy.OknaDialogowe.AsteriskSzablon("Seria danych Kryterium podstawowe nie jest dostępna dla kryterium "
          + DanePrezentacji.KryteriumPodstawoweNazwa, "Statystki - wykres", this);
        cmbSerieDanych.SelectedIndex = poprzedniaSeriaDanych;
      } else {
        // Only accepted selections are remembered, so a refusal always returns to a series that
        // was valid. The field starts at 0.
        poprzedniaSeriaDanych = cmbSerieDanych.SelectedIndex;
        if (selItem == SeriaWymiarEtatuIPlec) {
          ucStatystykiWykres1.SeriaDanych = SeriaDanych.EtatIPlec;
        } else if (selItem == SeriaPlec) {
          ucStatystykiWykres1.SeriaDanych = SeriaDanych.Plec;
        } else if (selItem == SeriaWymiarEtatu) {
          ucStatystykiWykres1.SeriaDanych = SeriaDanych.Etat;
        } else if (selItem == SeriaKryteriumPodstawowe) {
          ucStatystykiWykres1.SeriaDanych = SeriaDanych.KrytPodst;
        } else {
          throw new System.ArgumentException("Nieznana seria danych: " + selItem);
        }
      }
    }

    /// <summary>
    /// Shows a modal help box on rotating, zooming and panning bar charts with the mouse and the
    /// Ctrl and Shift keys.
    /// </summary>
    private void btnInformacja_Click(object sender, EventArgs e) {
      StringBuilder sb = new StringBuilder();

      sb.AppendLine("Wygląd wykresów słupkowych można modyfikować w następujący sposób:")
        .AppendLine("- aby obrócić wykres kliknij obszar wykresu i przesuń mysz")
        .AppendLine("- aby powiększyć lub pomniejszyć wykres, trzymając przycisk 'Control' (ctrl) kliknij obszar wykresu i przesuń mysz")
        .AppendLine("- aby przesunąć wykres, trzymając przycisk 'Shift' kliknij obszar wykresu i przesuń mysz");

      MessageBox.Show(this, sb.ToString(), "Wykresy - informacja", MessageBoxButtons.OK, MessageBoxIcon.Information);
    }

    #endregion Handlery

  }
}
