using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Infra.Formy;

namespace Infra.KP.ListaPlac.Wydruki {
  public partial class RptDodKasowa : Form {
    public RptDodKasowa() {
      InitializeComponent();
    }

    /// <summary>
    /// Widths are assigned by column position, so each array must have as many entries as columns
    /// the matching variant adds: Lp, name, amount, signature. Each array sums to 100.
    /// </summary>
    private static readonly int[] SzerokosciKolumn =
        new int[] { 8, 47, 15, 30 };

    /// <summary>
    /// Used when the manager holds exactly three columns, which is the summary layout: name,
    /// amount, signature.
    /// </summary>
    private static readonly int[] SzerokosciKolumnSuma =
        new int[] { 55, 15, 30 };

    /// <summary>
    /// The receipt list with amounts has the same four columns as the cash list, so it shares that
    /// array rather than holding a copy.
    /// </summary>
    private static readonly int[] SzerokosciKolumnPokwitowanie = SzerokosciKolumn;

    /// <summary>
    /// Without the amount column, its 15 units go to the name column: 47 + 15 = 62.
    /// </summary>
    private static readonly int[] SzerokosciKolumnPokwitowanieBezKwoty =
        new int[] { 8, 62, 30 };

    /// <summary>
    /// One value serves both margins of every column and the extra indent of statement rows, so
    /// changing it shifts all three.
    /// </summary>
    private const int MarginesKolumn = 80; //0.8mm

    /// <summary>
    /// Metoda utworzy raport i przygotuje go do wydruków dla Kasowej
    /// </summary>
    /// <param name="warunkiWydruku">Warunki wydruku</param>
    /// <returns>Przygotowany raport</returns>
    public C1.Win.C1Report.C1Report DajRaport(WydrukListyPlacWarunki warunkiWydruku) {
      // Columns are printed in the order they are added, and UstawSzerokoscIMarginesKolumn matches
      // widths to that order.
      MenedzerKolumnRaportu menedzerKolumn = new MenedzerKolumnRaportu(PoleMenedzerKasa);

      KolumnaKasowaPokwitowaniowa kolumnaLp = new KolumnaKasowaPokwitowaniowa("Lp");
      menedzerKolumn.DodajKolumne(kolumnaLp);

      KolumnaKasowaPokwitowaniowa kolumnaNazwiskoImiona =
          new KolumnaKasowaPokwitowaniowa("NazwiskoImiona");
      menedzerKolumn.DodajKolumne(kolumnaNazwiskoImiona);

      // Dla pojedyńczej kasowej i dla skumulowanej kasowej zawsze
      // ale dla pokwitowania pojedyńczego i skumulowanego tylko gdy jest to wymagane
      if (warunkiWydruku.RodzajWydruku == RodzajWydrukuEnum.PojedynczaKasowa || 
          warunkiWydruku.RodzajWydruku == RodzajWydrukuEnum.SkumulowanaKasowa ||
          ((warunkiWydruku.RodzajWydruku == RodzajWydrukuEnum.PojedynczaPokwitowaniowa ||
          warunkiWydruku.RodzajWydruku == RodzajWydrukuEnum.SkumulowanaPokwitowaniowa) &&
          warunkiWydruku.CzyDrukowacKwotePrzyPokwitowaniu)) {
        KolumnaKasowaPokwitowaniowa kolumnaDoWyplaty = new KolumnaKasowaPokwitowaniowa("DoWyplaty");
        kolumnaDoWyplaty.Format = "0.00";
        menedzerKolumn.DodajKolumne(kolumnaDoWyplaty);
        // Bold is set after the column is added to the manager; keep that order unless the manager
        // is known not to reset the font.
        kolumnaDoWyplaty.Czcionka.Bold = true;
      }

      KolumnaKasowaPokwitowaniowa kolumnaPodpis = new KolumnaKasowaPokwitowaniowa("Podpis");
      menedzerKolumn.DodajKolumne(kolumnaPodpis);

      UstawSzerokoscIMarginesKolumn(menedzerKolumn, warunkiWydruku);

      rptKasowa.Tag = menedzerKolumn;

      return rptKasowa;
    }

    /// <summary>
    /// Metoda utworzy raport i przygotuje go do wydruków dla Kasowej podsumowanie
    ///  _________________________|________________
    /// | Pracownik 1              |    2100,00 zł  |
    /// |__________________________|________________|
    /// | Pracownik 2              |     700,00 zł  |
    /// |__________________________|________________|
    /// | Pokwitowanie pobrania    |                |
    /// |     kwoty za budowę      |    2800,00 zł  |       
    /// |     Budowa A             |                |
    /// |__________________________|________________|
    /// | Suma                     |    5600,00zł   |
    /// |__________________________|________________|
    /// </summary>
    /// <param name="warunkiWydruku">Warunki wydruku</param>
    /// <returns>Przygotowany raport</returns>
    public C1.Win.C1Report.C1Report DajRaportPodsumowanie(WydrukListyPlacWarunki warunkiWydruku) {
      // The summary always prints the amount, so only cash and receipt kinds are accepted even
      // when receipts print without amounts.
      if (warunkiWydruku.RodzajWydruku != RodzajWydrukuEnum.PojedynczaKasowa &&
          warunkiWydruku.RodzajWydruku != RodzajWydrukuEnum.SkumulowanaKasowa &&
          warunkiWydruku.RodzajWydruku != RodzajWydrukuEnum.PojedynczaPokwitowaniowa && 
          warunkiWydruku.RodzajWydruku != RodzajWydrukuEnum.SkumulowanaPokwitowaniowa) {
        throw new ArgumentException(
            "warunkiWydruku - rodzaj wydruku rożny od: PojedynczaKasowa i SkumulowanaKasowa");
      }

      MenedzerKolumnRaportu menedzerKolumn = new MenedzerKolumnRaportu(PoleMenedzerKasa);

      // No Lp column here, so the manager holds three columns and their widths are taken from
      // SzerokosciKolumnSuma.
      KolumnaKasowaPokwitowaniowa kolumnaNazwisko = new KolumnaKasowaPokwitowaniowa("NazwiskoImiona");
      menedzerKolumn.DodajKolumne(kolumnaNazwisko);

      KolumnaKasowaPokwitowaniowa kolumnaDoWyplaty = new KolumnaKasowaPokwitowaniowa("DoWyplaty");
      kolumnaDoWyplaty.Format = "0.00";
      menedzerKolumn.DodajKolumne(kolumnaDoWyplaty);
      kolumnaDoWyplaty.Czcionka.Bold = true;
      
      KolumnaKasowaPokwitowaniowa kolumnaPodpis = new KolumnaKasowaPokwitowaniowa("Podpis");
      menedzerKolumn.DodajKolumne(kolumnaPodpis);

      UstawSzerokoscIMarginesKolumn(menedzerKolumn, warunkiWydruku);
      KolumnaRaportu[] kolumnySumy = menedzerKolumn.Kolumny.ToArray();
      for (int i = 0; i < kolumnySumy.Length; i++) {
        kolumnySumy[i].StylKolumny.Width = SzerokosciKolumnSuma[i];
      }

      // rptKasowa is shared with DajRaport; whichever method runs last decides the columns that
      // print.
      rptKasowa.Tag = menedzerKolumn;

      return rptKasowa;
    }

    /// <summary>
    /// Metoda utworzy raport i przygotuje go do wydruków dla naglowka raportu kasowegp
    /// </summary>
    /// <param name="warunkiWydruku">Warunki wydruku</param>
    /// <returns>Przygotowany raport</returns>
    public C1.Win.C1Report.C1Report DajRaportNaglowek(WydrukListyPlacWarunki warunkiWydruku) {
      // Header columns are fixed captions, built to mirror the body columns one to one so that
      // widths line up.
      MenedzerKolumnRaportu menedzerKolumn = new MenedzerKolumnRaportu(PoleMenedzerKasaNaglowek);

      KolumnaRaportu kolumnaLp = new KolumnaStala("Lp", "Lp");
      menedzerKolumn.DodajKolumne(kolumnaLp);

      KolumnaRaportu kolumnaNazwiskoImiona =
          new KolumnaStala("NazwiskoImiona", "Nazwisko i imiona");
      menedzerKolumn.DodajKolumne(kolumnaNazwiskoImiona);

      // Dla pojedyńczej kasowej i dla skumulowanej kasowej zawsze
      // ale dla pokwitowania pojedyńczego i skumulowanego tylko gdy jest to wymagane
      if (warunkiWydruku.RodzajWydruku == RodzajWydrukuEnum.PojedynczaKasowa || 
          warunkiWydruku.RodzajWydruku == RodzajWydrukuEnum.SkumulowanaKasowa ||
          ((warunkiWydruku.RodzajWydruku == RodzajWydrukuEnum.PojedynczaPokwitowaniowa ||
          warunkiWydruku.RodzajWydruku == RodzajWydrukuEnum.SkumulowanaPokwitowaniowa) &&
          warunkiWydruku.CzyDrukowacKwotePrzyPokwitowaniu)) {
        KolumnaStala kolumnaDoWyplaty = new KolumnaStala("DoWyplaty", "Do wyplaty");
        kolumnaDoWyplaty.Format = "0.00";
        menedzerKolumn.DodajKolumne(kolumnaDoWyplaty);
      }

      KolumnaRaportu kolumnaPodpis = new KolumnaStala("Podpis", "Podpis");
      menedzerKolumn.DodajKolumne(kolumnaPodpis);

      UstawSzerokoscIMarginesKolumn(menedzerKolumn, warunkiWydruku);

      rptKasowaNaglowek.Tag = menedzerKolumn;

      return rptKasowaNaglowek;
    }

    /// <summary>
    /// Metoda ustawia szerokość i marginesy dla wszystkich kolumn w menedżerze oraz dla 
    /// raportu z którego kolumny są czytane
    /// </summary>
    /// <param name="menedzer">Menedżer kolumn do ustawienia</param>
    /// <param name="warunkiWydruku">Warunki wydruku</param>
    private void UstawSzerokoscIMarginesKolumn(MenedzerKolumnRaportu menedzer,
        WydrukListyPlacWarunki warunkiWydruku) {
      // A three-column count means the summary; both branches rely on the summary being the only
      // three-column layout with an amount.
      KolumnaRaportu[] kolumny = menedzer.Kolumny.ToArray();
      int[] szerokosciKolumn;
      if (warunkiWydruku.RodzajWydruku == RodzajWydrukuEnum.PojedynczaKasowa ||
          warunkiWydruku.RodzajWydruku == RodzajWydrukuEnum.SkumulowanaKasowa) {
        // Jeżeli kasowa to zawsze pokazuję kolumnę z kwotą
        if (kolumny.Length == 3) {
          szerokosciKolumn = SzerokosciKolumnSuma;
        } else {
          szerokosciKolumn = SzerokosciKolumn;
        }
      } else {
        if (warunkiWydruku.CzyDrukowacKwotePrzyPokwitowaniu) {
          if (kolumny.Length == 3) {
            szerokosciKolumn = SzerokosciKolumnSuma;
          } else {
            szerokosciKolumn = SzerokosciKolumnPokwitowanie;
          }
        } else {
          // Without amounts a receipt list has three columns, and three widths are supplied for
          // it.
          szerokosciKolumn = SzerokosciKolumnPokwitowanieBezKwoty;
        }
      }
      for (int i = 0; i < kolumny.Length; i++) {
        kolumny[i].MarginesLewo = MarginesKolumn;
        kolumny[i].MarginesPrawo = MarginesKolumn;
        // Width is taken from the array by index. A column count above the array length throws
        // IndexOutOfRangeException.
        kolumny[i].StylKolumny.Width = szerokosciKolumn[i];
      }
    }

    // Dodatkowy margines wcięcia "oświadczenie do pobrania"
    private const int WciecieOswiadczenia = MarginesKolumn; //0.8mm

    //Wysokosc czcionki "oświadczenia do pobrania" względem całego wydruku
    private const float WielkoscCzcionkiOswiadczenia = 0.8f; //80%

    /// <summary>
    /// Zmieniany jest wygląd kolumny np. zmiana marginesu wcięcia dla "oświadczenia do pobrania".
    /// Decyduje o tym właściwość "CzyOswiadczenie" wiersza danych.
    /// </summary>
    private class KolumnaKasowaPokwitowaniowa : KolumnaStala {
      /// <summary>
      /// The caption is empty because captions come from the separate header report.
      /// </summary>
      public KolumnaKasowaPokwitowaniowa(string nazwaKolumny)
        : base(nazwaKolumny, "") {
      }

      /// <summary>
      /// Every row is cast to WierszListaKasowa, so any other source object throws
      /// InvalidCastException.
      /// </summary>
      public override void WypelnijWartosc(object zrodloDanych) {
        WierszListaKasowa dane = (WierszListaKasowa)zrodloDanych;
        //Jeżeli oświadczenie to nie składa się do wydruku kolumny z prawej strony
        if (dane.CzyOswiadczenie && this.poleWartosci.Name != "NazwiskoImiona") {
          this.poleWartosci.Text = string.Empty;
          return;
        }
        switch (this.poleWartosci.Name) {
          case "Lp":
            this.poleWartosci.Text = dane.Lp.ToString();
            break;
          case "NazwiskoImiona":
            this.poleWartosci.Text = dane.NazwiskoImiona;
            // Margin and font size are set on both branches because the same field is reused for
            // every row, so a statement row would otherwise pass its indent to the rows after it.
            if (dane.CzyOswiadczenie) {
              this.poleWartosci.MarginLeft = MarginesKolumn + WciecieOswiadczenia;
              this.poleWartosci.Font.Size = this.poleWartosci.ParentReport.Font.Size *
                  WielkoscCzcionkiOswiadczenia;
            } else {
              this.poleWartosci.MarginLeft = MarginesKolumn;
              this.poleWartosci.Font.Size = this.poleWartosci.ParentReport.Font.Size;
            }
            break;
          case "DoWyplaty":
            this.poleWartosci.Text = dane.DoWyplaty.ToString("0.00");
            break;
          case "Podpis":
            // A mismatch between the amount to pay and the cash amount prints a warning in the
            // signature cell instead of leaving it blank for signing.
            if (dane.DoWyplaty != dane.Gotowka) {
              this.poleWartosci.Text = "Błąd obliczeń";
            } else {
              this.poleWartosci.Text = "";
            }
            break;
        }
      }
    }

    // Ustala widocznosc linii pod kolumną
    private void rptKasowa_StartSection(object sender, C1.Win.C1Report.ReportEventArgs e) {
      if (e.Section == C1.Win.C1Report.SectionTypeEnum.Detail) {
        C1.Win.C1Report.C1Report raport = (C1.Win.C1Report.C1Report)sender;
        MenedzerKolumnRaportu menedzerKolumn = (MenedzerKolumnRaportu)raport.Tag;
        C1.Win.C1Report.Field liniaPodkreslenia = PoleLiniaPodkreslenia(raport);
        // Visibility is reset for each detail row, since the line field is shared and a row that
        // hid it would otherwise leave it hidden.
        liniaPodkreslenia.Visible = true;

        // Następny drukowany wiersz to "Oświadczenie pobrania kasy"
        if (menedzerKolumn.BiezacyIndexWiersza != menedzerKolumn.LiczbaWszystkichWierszy - 1 &&
            ((WierszListaKasowa)menedzerKolumn.DajDaneDlaWiersza(
            menedzerKolumn.BiezacyIndexWiersza + 1)).CzyOswiadczenie) {
          liniaPodkreslenia.Visible = false;
        }
      }
    }

    /// <summary>
    /// Pole menedżera kasowej w raporcie
    /// </summary>
    private C1.Win.C1Report.Field PoleMenedzerKasa {
      get {
        return this.rptKasowa.Fields["menKasowa"];
      }
    }

    /// <summary>
    /// Pole menedżera kasowej nagłowek w raporcie
    /// </summary>
    private C1.Win.C1Report.Field PoleMenedzerKasaNaglowek {
      get {
        return this.rptKasowaNaglowek.Fields["menKasowaNaglowek"];
      }
    }

    /// <summary>
    /// Pole linia podkreślenia w raporcie
    /// </summary>
    /// <param name="raport">Raport na którym wykonywane podstawieniea</param>
    /// <returns>Podane pole z raportu</returns>
    private C1.Win.C1Report.Field PoleLiniaPodkreslenia(C1.Win.C1Report.C1Report raport) {
      return raport.Fields["lnPodkreslenie"];
    }
  }
}
