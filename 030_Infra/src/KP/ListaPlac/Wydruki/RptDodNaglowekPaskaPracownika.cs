/*
 * Builds the payslip header report that goes with each employee's payslip on a payroll list print.
 * DajRaport picks the payroll title from the print type, sizes and places the logo and company
 * address, and fills two column managers for the two header lines. It then stores the payslip
 * persons manager and both line managers in the report's Tag as a three-element array. The
 * StartSection handler and OszacujWysokosc read that array by position, so DajRaport must run
 * before the report is printed or measured.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Infra.Formy;
using Infra.Konwersje;
using Infra.GarmeTor;



namespace Infra.KP.ListaPlac.Wydruki {
  public partial class RptDodNaglowekPaskaPracownika : Form {
    public RptDodNaglowekPaskaPracownika() {
      InitializeComponent();
    }

    /// <summary>
    /// Metoda utworzy raport i przygotuje go do wydruków
    /// </summary>
    /// <param name="warunki">Warunki wydruku</param>
    /// <param name="menOsoby">Menedżer kolumn wyświetlającej dane osób, który zostanie przypisany raportowi pasków na liście płac</param>
    /// <returns>Przygotowany raport</returns>
    public C1.Win.C1Report.C1Report DajRaport(WydrukListyPlacWarunki warunki, MenedzerKolumnRaportu menOsoby,
                                               CntrlListaPlac cntrl) {

      Infra.KP.Dziedzinowa.KPWyplatyRejestr lista = warunki.ListaPlac;

      // Tworzenie nagłówka listy płac o postaci
      // Lista płac R/RRRR/MM/NNNN lub
      // Listy płac z dnia 2013-11-01 lub
      // Zbiorcza lista za m-c obr 2013/13 lub
      // Zbiorcza lista z m-ca kal 2013/13
      string tekstNaglowekRaportu;
      // Single and single-summary lists show the register letter in upper case, then the year,
      // month and number padded to 4, 2 and 4 digits; for example 'r', 2013, 11, 5 gives "Lista
      // płac R/2013/11/0005".
      if (warunki.RodzajWydruku == RodzajWydrukuEnum.Pojedyncza ||
        warunki.RodzajWydruku == RodzajWydrukuEnum.PojedynczaZbiorcza) {
        tekstNaglowekRaportu = string.Format("Lista płac {0}/{1:0000}/{2:00}/{3:0000}",
            Char.ToUpper(lista.rejestrLP.Value),
            lista.rokObrach.Value, lista.mcObrach.Value, lista.nrListy.Value);
      } else if (warunki.RodzajWydruku == RodzajWydrukuEnum.SkumulowanaPaski) {
        // A cumulated payslip print spans several lists, so it is titled by the payment date
        // instead of a list number.
        tekstNaglowekRaportu = "Listy płac z dnia " + warunki.DataWyplaty.Value.ToShortDateString();
      } else {
        // Every other print type is a monthly summary, labelled as a settlement month or a
        // calendar month depending on how the sums were grouped.
        if (warunki.OkresSumowaniaJako.Value == OkresSumowaniaJakoEnum.MiesiacObrachunkowy) {
          tekstNaglowekRaportu = string.Format("Zbiorcza lista za m-c obr {0:0000}/{1:00}",
              warunki.RokMiesiacObrachWyplaty.Value.Rok, warunki.RokMiesiacObrachWyplaty.Value.Miesiac);
        } else {
          tekstNaglowekRaportu = string.Format("Zbiorcza lista z m-ca kal {0:0000}/{1:00}",
              warunki.RokMiesiacObrachWyplaty.Value.Rok, warunki.RokMiesiacObrachWyplaty.Value.Miesiac);
        }
      }

      bool czyAdresZLogo = cntrl.CzyDrukowacAdresPrzyPasku(warunki);
      bool czyLogo = cntrl.CzyDrukowacLogoPrzyPasku(warunki);

      // The logo subreport is laid out only when the address or the logo is requested.
      if (czyAdresZLogo || czyLogo) {
        // Szerokość logo ustalana z proporcji obrazka i wysokości pola,
        // nie większa niż połowa szerokości raportu
        double szerokoscDodWiersza = menOsoby.Raport.Layout.Width;

        double wymaganaSzerLogo = 0;
        if (czyLogo) {
          Image logo = cntrl.DajDrukowaneLogoPrzyPaskuListyPlac();
          if (logo == null) { //nie ma logo nie drukujemy nic
            czyLogo = false;
          } else {
            double proporcjaSzerToWys = (double)logo.Width / (double)logo.Height;
            C1.Win.C1Report.Field poleLogo = PoleLogo;
            // The width follows the image's aspect ratio at the field's height, capped at half the
            // report width; a 300x100 image in a 500-high field needs 1500, which a 10000-wide
            // report allows, since its cap is 5000.
            wymaganaSzerLogo = System.Math.Min(poleLogo.Height * proporcjaSzerToWys, (szerokoscDodWiersza / 2));
            poleLogo.Picture = logo;
          }
        }
        // When the logo is not printed, the required width stays 0, so the logo field collapses
        // and its former width goes to the address.
        double zmianaSzerLogo = wymaganaSzerLogo - this.PoleLogo.Width;
        this.PoleLogo.Width = wymaganaSzerLogo;

        // Ustalam szerokość raportu adresów i jego położenie
        if (zmianaSzerLogo > 0) {
          this.PoleAdres.Width -= zmianaSzerLogo;
          this.PoleAdres.Left += zmianaSzerLogo;
        } else {
          this.PoleAdres.Left += zmianaSzerLogo;
          this.PoleAdres.Width -= zmianaSzerLogo;
        }
        if (czyAdresZLogo) {
          this.PoleAdres.Text = DajAdresFirmy();
        }
        // Checked again because czyLogo is cleared when no image exists; if only the logo was
        // asked for and none is available, this code does not make the subreport visible.
        if (czyAdresZLogo || czyLogo) {
          this.PolePodraportLogo.Visible = true;
        }

        // Logo po prawej stronie - odwrócenie położenia logo i adresu
        if (cntrl.DajStroneWydrukuLogo(warunki) == LeftRightAlignment.Right) {
          // The logo keeps the same gap from the right edge that it had from the left; with a
          // 10000 layout, a 1500 logo and a 200 offset, the logo starts at 8300.
          double odPoczatkuStrony = PoleLogo.Left;
          PoleLogo.Left = PoleLogo.ParentReport.Layout.Width - PoleLogo.Width - odPoczatkuStrony;
          // The address sits left of the logo with the same gap, clamped at 0 so it cannot start
          // before the page.
          PoleAdres.Left = System.Math.Max(0, PoleLogo.Left - odPoczatkuStrony - PoleAdres.Width);
          PoleAdres.Align = C1.Win.C1Report.FieldAlignEnum.RightBottom;
        }
      }

      // Linia pierwsza nagłowka
      MenedzerKolumnRaportu menLinia1 = new MenedzerKolumnRaportu(this.PoleMenedzerLinia1, false);

      // The widths in line one add up to 5+5+25+30+7+6+22 = 100, so changing one column means
      // adjusting another.
      KolumnaRaportu kolumnaLpOpis = new KolumnaStala("lpOpis", "LP:");
      kolumnaLpOpis.StylKolumny.Width = 5;
      kolumnaLpOpis.PokazLinie = false;
      menLinia1.DodajKolumne(kolumnaLpOpis);

      // Only this column gets the persons manager, because its number is derived from that
      // manager's current row index.
      KolumnaRaportu kolumnaLp = new KolumnaNaglowekPaska("LP", menOsoby);
      kolumnaLp.StylKolumny.Width = 5;
      kolumnaLp.PokazLinie = false;
      kolumnaLp.Wyrownanie = C1.Win.C1Report.FieldAlignEnum.LeftTop;
      menLinia1.DodajKolumne(kolumnaLp);

      KolumnaStala kolumnaListaPlac = new KolumnaStala("ListaPlac", tekstNaglowekRaportu);
      kolumnaListaPlac.StylKolumny.Width = 25;
      menLinia1.DodajKolumne(kolumnaListaPlac);

      KolumnaRaportu kolumnaUmowa = new KolumnaNaglowekPaska("KomorkaUmowa");
      kolumnaUmowa.StylKolumny.Width = 30;
      menLinia1.DodajKolumne(kolumnaUmowa);

      KolumnaRaportu kolumnaNrEwidOpis = new KolumnaStala("nrEwidOpis", "Nr ew.:");
      kolumnaNrEwidOpis.PokazLinie = false;
      kolumnaNrEwidOpis.StylKolumny.Width = 7;
      menLinia1.DodajKolumne(kolumnaNrEwidOpis);

      // The number label and value columns hide their lines so that each pair reads as one cell.
      KolumnaNaglowekPaska kolumnaNrEwid = new KolumnaNaglowekPaska("NrEwid");
      kolumnaNrEwid.StylKolumny.Width = 6;
      kolumnaNrEwid.PokazLinie = false;
      kolumnaNrEwid.Wyrownanie = C1.Win.C1Report.FieldAlignEnum.LeftTop;
      menLinia1.DodajKolumne(kolumnaNrEwid);


      KolumnaNaglowekPaska kolumnaNazwiskoImie = new KolumnaNaglowekPaska("NazwiskoImie");
      kolumnaNazwiskoImie.StylKolumny.Width = 22;
      menLinia1.DodajKolumne(kolumnaNazwiskoImie);
      kolumnaNazwiskoImie.Czcionka.Bold = true;

      // Linia druga nagłowka
      XFirmaCechy xfc = XFirmaCechy.DajObiektAktywny(CntrlXOkresy.okresFirmy.okresO, "XFC");
      MenedzerKolumnRaportu menLinia2 = new MenedzerKolumnRaportu(this.PoleMenedzerLinia2, false);
      // The widths in line two add up to 18+17+30+12+14+9 = 100.
      KolumnaRaportu kolumnaRegon = new KolumnaStala("RegonFirmy", "REGON: " + (xfc != null ? xfc.regon : string.Empty));
      kolumnaRegon.StylKolumny.Width = 18;
      kolumnaRegon.Wyrownanie = C1.Win.C1Report.FieldAlignEnum.LeftTop;
      kolumnaRegon.PokazLinie = false;
      menLinia2.DodajKolumne(kolumnaRegon);
      // Scaling by 0.8 makes the font 80% of its current size.
      kolumnaRegon.Czcionka.Size *= (float)0.8;

      KolumnaRaportu kolumnaFirmyNip = new KolumnaStala("NipFirmy", "NIP: " + (xfc != null ? xfc.nIP : string.Empty));
      kolumnaFirmyNip.StylKolumny.Width = 17;
      menLinia2.DodajKolumne(kolumnaFirmyNip);
      kolumnaFirmyNip.Czcionka.Size *= (float)0.8;

      KolumnaRaportu kolumnaWaluta =
          new KolumnaStala("Waluta", "Waluta wyliczenia: " + warunki.WalutaWydrukuSymbol);
      kolumnaWaluta.StylKolumny.Width = 30;
      menLinia2.DodajKolumne(kolumnaWaluta);

      KolumnaNaglowekPaska kolumnaPesel = new KolumnaNaglowekPaska("PESEL");
      kolumnaPesel.StylKolumny.Width = 12;
      menLinia2.DodajKolumne(kolumnaPesel);
      kolumnaPesel.Czcionka.Size *= (float)0.8;

      KolumnaNaglowekPaska kolumnaNip = new KolumnaNaglowekPaska("NIP");
      kolumnaNip.StylKolumny.Width = 14;
      menLinia2.DodajKolumne(kolumnaNip);
      kolumnaNip.Czcionka.Size *= (float)0.8;

      KolumnaNaglowekPaska kolumnaKodNFZ = new KolumnaNaglowekPaska("KodNFZ");
      kolumnaKodNFZ.StylKolumny.Width = 9;
      menLinia2.DodajKolumne(kolumnaKodNFZ);
      kolumnaKodNFZ.Czcionka.Size *= (float)0.8;

      // Both managers are prepared only after every column of their line has been added.
      menLinia1.PrzygotujKolumny();
      menLinia2.PrzygotujKolumny();

      // The order of the array matters: index 0 supplies the row data, and indexes 1 and 2 are the
      // lines filled and measured elsewhere in this class.
      rptNaglowekPaska.Tag = new MenedzerKolumnRaportu[] { menOsoby, menLinia1, menLinia2 };

      return rptNaglowekPaska;
    }

    /// <summary>
    /// Joins the company's short name with an address built from the active company record; any
    /// part that is missing stays null.
    /// </summary>
    private string DajAdresFirmy() {
      // trzeba pobrać adres firmy
      string nazwaFirmy = string.Empty;
      string miasto = null;
      string kod = null;
      string nrDomu = null;
      string nrLokalu = null;
      string ulica = null;
      string zaklad = null;
      string nrKraju = null;
      string kraj = null;

      // Without a company record, only an empty name and null parts reach the address builder.
      XFirmaCechy firmaCechy =
          XFirmaCechy.DajObiektAktywny(CntrlXOkresy.okresFirmy.okresO, "XFC");

      if (firmaCechy != null) {
        // Adres siedziby firmy
        nazwaFirmy = firmaCechy.naSkrFirmy;
        XSlMiast miastoX = XSlMiast.DajObiekt(firmaCechy.idMiejscowosc);
        if (miastoX != null) {
          miasto = miastoX.nMiasta;
        }
        kod = firmaCechy.kodPoczt;
        nrDomu = firmaCechy.nrDomu;
        nrLokalu = firmaCechy.nrLokalu;
        ulica = firmaCechy.ulica;
        // This is a second lookup of a city, made by the post office id instead of the locality
        // id.
        XSlMiast miastoPocztyX = XSlMiast.DajObiekt(firmaCechy.idPocztaMiejsc);
        if (miastoPocztyX != null) {
          zaklad = miastoPocztyX.nMiasta;
        }
        nrKraju = firmaCechy.syKraj;
        // The country name is looked up only for a non-empty country code.
        if (!string.IsNullOrEmpty(nrKraju)) {
          XPanstwa panstwoX = XPanstwa.DajObiekt(nrKraju);
          if (panstwoX != null) {
            kraj = panstwoX.NamePl;
          }
        }
      }

      string adres = Strings.DajAdres(miasto, zaklad, kod, ulica, nrDomu, nrLokalu, nrKraju, kraj);
      // Trim drops the leading line break when the name is empty, and any trailing whitespace when
      // the address is empty.
      return (nazwaFirmy + Environment.NewLine + adres).Trim();
    }

    /// <summary>
    /// Metoda zwraca szacunkową wysokość danego raportu, uwzględniając wysokość sekcji logo (gdy widoczna)
    /// oraz wysokości wierszy obu linii nagłówka.
    /// Dla obliczanego raportu MUSZĄ być ustawione menedżery kolumn (przypisane do Tag raportu).
    /// </summary>
    /// <param name="raport">Obliczany raport</param>
    /// <returns>szacunkowa wysokość raportu</returns>
    public static double OszacujWysokosc(C1.Win.C1Report.C1Report raport) {
      // This cast fails unless the Tag holds the array that DajRaport stores.
      MenedzerKolumnRaportu[] menedzery = (MenedzerKolumnRaportu[])raport.Tag;
      double wysogloga = 0;

      // jeżeli pole z podraportem jest ukryte, nie zmieniam wysokości logo (0)
      if (DajPolePodraportLogo(raport).Visible) {
        // The logo height is taken as the height of the section holding the logo field, not the
        // height of the picture itself.
        wysogloga = DajPoleLogo(raport).ParentSection.Height;
      }

      //suma wysokości logo + 2 "wiersze" menedżerów (kolumn)
      return wysogloga + menedzery[1].WysokoscWiersza + menedzery[2].WysokoscWiersza;
    }

    /// <summary>
    /// Kolumna dla danych o osobie, różni się od kolumny stałej obsługa LP
    /// </summary>
    private class KolumnaNaglowekPaska : KolumnaStala {
      /// <summary>
      /// This is null except for the LP column, which is the only case that reads it.
      /// </summary>
      private MenedzerKolumnRaportu menedzer;
      public KolumnaNaglowekPaska(string wlasciwosc)
        : this(wlasciwosc, null) {
      }

      /// <summary>
      /// The property name doubles as the column caption.
      /// </summary>
      public KolumnaNaglowekPaska(string wlasciwosc, MenedzerKolumnRaportu menedzer)
        : base(wlasciwosc, wlasciwosc) {
        this.menedzer = menedzer;
      }

      public override void WypelnijWartosc(object zrodloDanych) {
        // The data source must be a DataRowView over a payslip persons row.
        DSWydrukListyPlac.OsobyDoPaskaRow wiersz =
            (DSWydrukListyPlac.OsobyDoPaskaRow)((DataRowView)zrodloDanych).Row;
        // The switch works on the value field's name, so each name matches a column created in
        // DajRaport; unknown names fall back to the base fill.
        switch (this.poleWartosci.Name) {
          case "LP":
            // The row index is zero-based, so the first person prints as 1.
            this.poleWartosci.Text = (menedzer.BiezacyIndexWiersza + 1).ToString();
            break;
          case "KomorkaUmowa":
            this.poleWartosci.Text = "Komórka: " + wiersz.Komorka + " " + wiersz.NazwaKomorki;
            // A contract of type "1" adds no second line, so such cells hold only the department.
            if (wiersz.TypUmowy != "1") {//w wydruku paska nie drukujemy układu zbiorowego jako umowy
              this.poleWartosci.Text += Environment.NewLine;
              this.poleWartosci.Text += "Umowa: " + wiersz.NazwaUmowy + "(nr " + wiersz.NrUmowyWyplaty + ")";
            }
            break;
          case "NazwiskoImie":
            this.poleWartosci.Text = (wiersz.Nazwisko + " " + wiersz.Imie1).Trim();
            break;
          case "NrEwid":
            this.poleWartosci.Text = wiersz.NrEwid.ToString();
            break;
          case "PESEL":
            this.poleWartosci.Text = "P: " + wiersz.PESEL;
            break;
          case "NIP":
            this.poleWartosci.Text = "N: " + wiersz.NIP;
            break;
          case "KodNFZ":
            // The NFZ code column can be null, so it is checked before it is read to avoid a
            // typed-row exception.
            this.poleWartosci.Text = "NFZ: " + (wiersz.IsKodNFZNull() ? string.Empty : wiersz.KodNFZ);
            break;
          default:
            base.WypelnijWartosc(zrodloDanych);
            break;
        }
      }
    }

    private void rptNaglowekPaska_StartSection(object sender, C1.Win.C1Report.ReportEventArgs e) {
      // For each detail section, the persons manager's current row fills both header lines, so the
      // header matches the payslip being printed.
      if (e.Section == C1.Win.C1Report.SectionTypeEnum.Detail) {
        C1.Win.C1Report.C1Report raport = (C1.Win.C1Report.C1Report)sender;
        MenedzerKolumnRaportu[] menedzery = (MenedzerKolumnRaportu[])raport.Tag;
        object wiersz = menedzery[0].BiezaceDaneWiersza;
        menedzery[1].WypelnijWartosci(wiersz);
        menedzery[2].WypelnijWartosci(wiersz);
      }
    }

    /// <summary>
    /// Pole menedżera dla wydruku linii pierwszej raportu
    /// </summary>
    public C1.Win.C1Report.Field PoleMenedzerLinia1 {
      get {
        // Each header line is a subreport, and its manager field is named "menLinia" in both.
        return this.rptNaglowekPaska.Fields["rptLinia1"].Subreport.Fields["menLinia"];
      }
    }

    /// <summary>
    /// Pole menedżera dla wydruku linii drugiej naglowka raportu
    /// </summary>
    public C1.Win.C1Report.Field PoleMenedzerLinia2 {
      get {
        return this.rptNaglowekPaska.Fields["rptLinia2"].Subreport.Fields["menLinia"];
      }
    }

    /// <summary>
    /// Metoda podaje podraport logo zdefiniowany na raporcie
    /// </summary>
    /// <param name="raport">Drukowany raport pasków</param>
    /// <returns>PolePodraportLogo</returns>
    public static C1.Win.C1Report.Field DajPolePodraportLogo(C1.Win.C1Report.C1Report raport) {
      // These helpers are static so that OszacujWysokosc can find the same fields on any report
      // instance passed to it.
      return raport.Fields["rptLogoAdres"];
    }

    /// <summary>
    /// Metoda podaje pole logo zdefiniowane na raporcie
    /// </summary>
    /// <param name="raport">Drukowany raport pasków</param>
    /// <returns>PoleLogoPasek</returns>
    public static C1.Win.C1Report.Field DajPoleLogo(C1.Win.C1Report.C1Report raport) {
      return DajPolePodraportLogo(raport).Subreport.Fields["picLogo"];
    }

    /// <summary>
    /// Pole podraportu Logo w raporcie
    /// </summary>
    public C1.Win.C1Report.Field PolePodraportLogo {
      get {
        return DajPolePodraportLogo(this.rptNaglowekPaska);
      }
    }

    /// <summary>
    /// Pole logo w raporcie
    /// </summary>
    public C1.Win.C1Report.Field PoleLogo {
      get {
        return DajPoleLogo(this.rptNaglowekPaska);
      }
    }

    /// <summary>
    /// Pole adres w raporcie
    /// </summary>
    public C1.Win.C1Report.Field PoleAdres {
      get {
        // The address field lives inside the logo subreport, so moving it is measured against the
        // logo's coordinates.
        return this.PolePodraportLogo.Subreport.Fields["txtAdres"];
      }
    }

  }
}
