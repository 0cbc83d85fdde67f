/*
 * Builds the monthly report of total employment and of disabled employees' posts, with the derived
 * contribution figures, and shows it in the shared print window. PokazWyborParamtrow must run
 * first because it creates that window, and its result decides whether to go on. PokazRaport
 * refreshes the month's calculation when it is stale and sums the month's statistics into
 * per-group rows. It subtracts the posts and days lost to absences with two listed codes, then
 * derives the threshold and coefficient. It binds the results to subreports that it finds by field
 * name.
 */
using System;
using System.Linq;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Drawing;

using C1.Win.C1Report;

using Infra.Bezpieczenstwo;
using Infra.KP.Kadry.KPEKP.Logika;
using Infra.KP.Kadry.KPZATR.Logika;
using Infra.KP.Statystyki;
using Infra.KP.Statystyki.DataSety;
using Infra.KP.Statystyki.Dziedzinowa;
using Infra.KP.Statystyki.KlasyUlotne;
using Infra.Typy;
using global::Wydruki.Prezentacja;
using Infra.GarmeTor;
using Infra.GarmeTor.XKP;
using Infra.GarmeTor.XKP.StrukturyDanychKP;
using Infra.KP.Dziedzinowa;

namespace Infra.KP.PFRON
{
  /// <summary>
  /// Summary description for RptSredniStanZatrOsobNiep.
  /// </summary>
  public class RptSredniStanZatrOsobNiep : System.Windows.Forms.Form
  {
    private Infra.Bezpieczenstwo.Uprawnienia upr;
    /// <summary>
    /// Set by PokazWyborParamtrow and required by PokazRaport; it stays null until then.
    /// </summary>
    private global::Wydruki.Prezentacja.FrmWydruk cWydruk = null; 

    private System.ComponentModel.IContainer components;
    private C1.Win.C1Report.C1Report rptRaportWyboru;
    private C1.Win.C1Report.C1Report rptPusty;
    private C1.Win.C1Report.C1Report rptWydruk;
    private C1.Win.C1Report.C1Report rptNaglowek;
    private Label label1;

    public RptSredniStanZatrOsobNiep(Infra.Bezpieczenstwo.Uprawnienia upr)
    {
      InitializeComponent();
      this.upr = upr;
    }

    public bool PokazWyborParamtrow(IWin32Window oknoRodzica)
    {
      // The reports built in InitializeComponent are handed to the print window, with rptPusty
      // filling three slots; false means the window reported cancellation.
      cWydruk = new FrmWydruk(oknoRodzica, upr, "FENLANIX", "KP-FRON-ZATRM", rptRaportWyboru, rptPusty, rptPusty, rptPusty, rptWydruk, null, new System.Windows.Forms.BindingSource(), null, new string[0]);
      return !cWydruk.Anuluj;
    }

    public void PokazRaport(RokMiesiac rokMiesiac, IWin32Window oknoRodzica)
    {
      if (cWydruk == null) throw new InvalidOperationException("Przed wydrukowaniem trzeba wywołać PokazWyborParamtrow!");

      CntrlKPStatystyki cStatystyki = new CntrlKPStatystyki(upr);

      // Wyliczenia dotyczą miesiąca, który jest wybrany przez użytkownika, ale należy uwzględnić dane z poprzednich miesięcy
      // Stan na dzień dzisiejszy cały czas się zmienia. Trzeba zawsze da znaczy że to jest stan na konkretny miesiąc
      RptRaportWyboruPoleTxtStanNaMcRok.Text = string.Format("Stan na miesiąc / rok: {0:00}/{1:0000}", rokMiesiac.Miesiac, rokMiesiac.Rok);
      // The same calculation number is used to recalculate and to sum, so the summing below reads
      // the calculation that was just refreshed when it was stale.
      int lpNalMiesieczne = CntrlKPStatystyki.DajLPNaliczeniaMiesieczne(rokMiesiac.Rok, rokMiesiac.Miesiac);

      // The month is recalculated only when its stored calculation is not current for this year
      // and month.
      if (!cStatystyki.CzyNaliczenieMiesieczneJestAktualne(XKPConst.SymbolXNagObEw, rokMiesiac.Rok, rokMiesiac.Miesiac))
        cStatystyki.PrzeliczNaliczenieMiesieczne(XKPConst.SymbolXNagObEw, lpNalMiesieczne);

      string uklad = "13";
      string grupaPracownicza = "";
      string typRozliczania = "P";

      // licze niepelnosprawnych pelno i niepelnosprawnych niepelnosprawnych
      DSSredniStanZatrOsNiep dsSredniStanZatrOsNiep = new DSSredniStanZatrOsNiep();
      // stan zatrudnienia osób niepełnosprawnych
      StatystykiSuma[] wszystkieStatystyki = cStatystyki
        .SumujStatystykiMiesieczne(lpNalMiesieczne, uklad, grupaPracownicza, typRozliczania, null)
        .SelectMany(s => s.Value)
        .Select(s => s.Value)
        .ToArray();

      // OrderBy on a bool puts false first, so groups with a key come first and groups with an
      // empty key end up last. OrderBy is stable, so the order within each part is kept.
      foreach (StatystykiSuma statystyki in wszystkieStatystyki.OrderBy(s => string.IsNullOrEmpty(s.KluczPodst)))
      {
        DSSredniStanZatrOsNiep.StopienNiepStatRow row = dsSredniStanZatrOsNiep.StopienNiepStat.NewStopienNiepStatRow();
        row.StopienNiep = statystyki.OpisKluczPodst;
        // Posts are the sum of the four E counters and persons the sum of the four O counters; the
        // totals further down use the same sums.
        row.Etaty = statystyki.IloscEMPZ + statystyki.IloscEMNZ + statystyki.IloscEKPZ + statystyki.IloscEKNZ;        
        row.Osoby = statystyki.IloscOMPZ + statystyki.IloscOMNZ + statystyki.IloscOKPZ + statystyki.IloscOKNZ;

        // dodaje wiersz (do ostaniego miejsca jeżeli grupa jest podstawowa, nie oznacza to stopnia niepełnoprawności i nie powina być na początku)
        if (string.IsNullOrEmpty(statystyki.KluczPodst)) dsSredniStanZatrOsNiep.StopienNiepStat.Rows.Add(row);
        else dsSredniStanZatrOsNiep.StopienNiepStat.AddStopienNiepStatRow(row);
      }

      #region Świadczenia rehabilitacyjne kodzus p=321

      // Each code is looked up into its own DataSet, and the results are read from its first
      // table.
      string[] kodySklZus = new string[] { "321", "319" };
      var slknp321 = new DataSet();
      XSlSkPl.DajWszystkoKodZusP(kodySklZus[0], slknp321);
      var slknp319 = new DataSet();
      XSlSkPl.DajWszystkoKodZusP(kodySklZus[1], slknp319);

      // Rows from both lookups are merged and reduced to distinct kodSkl values, so a component
      // listed under both codes is matched only once.
      string[] kodySklZus_P = (from row in slknp321.Tables[0].Rows.Cast<DataRow>().Union(slknp319.Tables[0].Rows.Cast<DataRow>())
                               select XSlSkPl.DataRow2XSlSkPl(row).kodSkl).Distinct().ToArray();

      /* „(Uwaga do formularza) Dane dotyczące zatrudnienia ogółem oraz zatrudnienia osób
       * niepełnosprawnych zawieszonych w prawach i obowiązkach pracowniczych należy ująć
       * poza programem.”
       */

      // Pobieram wszystkie absencje
      CntrlAbsencje cntrlAbs = new CntrlAbsencje(upr);

      // Only absences whose code is one of those components are kept; the chosen month is the
      // search period.
      KPAbsenc[] absencje = cntrlAbs
        .DajAbsencjeWOkresie(rokMiesiac.JakoPrzedzialCzasu(), true)
        .Where(a => kodySklZus_P.Contains(a.kodAbsencji))
        .ToArray();

      // These sums of calendar days and of post-days are divided by the month's length below to
      // give monthly averages.
      decimal iloscKalDniSwRehPracow = 0;
      decimal iloscEtatyRoznSwRehPracow = 0;

      CntrlZatrudnienie cntrlZatrudnienie = new CntrlZatrudnienie(upr);

      foreach (KPAbsenc absencja in absencje)
      {
        PrzedzialCzasu przedzialAbsencji = new PrzedzialCzasu(absencja.dataOd, absencja.dataDo);
        przedzialAbsencji = przedzialAbsencji.CzescWspolna(rokMiesiac.JakoPrzedzialCzasu());
        // The absence is clipped to the month, and the +1 counts both end days: an absence from
        // the 1st to the 10th gives 10.
        iloscKalDniSwRehPracow += przedzialAbsencji.WyliczDlugosc().Days + 1;

        // wyliczam etaty: etat * liczba dni kalendarzowych nieobecności w każdym przedziale stanu zatrudnienia
        KPStZatrS[] przedzialSumujacyRoboczyCzas = cStatystyki.DajWszystkoStanySrednieOsobaTypUmow(
          (int)absencja.nrEwid, (char)absencja.typUmowy, (char)absencja.podstDodat, rokMiesiac);

        // Each entry describes the employee's employment state from its dataZmiany onward within
        // the month.
        for (int i = 0; i < przedzialSumujacyRoboczyCzas.Length; i++)
        {
          KPStZatrS rekOkreslRobczyCzas = przedzialSumujacyRoboczyCzas[i];

          // liczę tylko o ile pracowali
          if (rekOkreslRobczyCzas.dniEtatoPrac > 0)
          {
            PrzedzialCzasu przedzialZRozneEtatem;

            // ostatni przedział będzie od daty zmiany do konca miesiąca, a w rest od początku do końca przedziału
            if (i < przedzialSumujacyRoboczyCzas.Length - 1)
            {
              KPStZatrS rekLepszy = przedzialSumujacyRoboczyCzas[i + 1];

              // A period that is not the last ends the day before the next entry's dataZmiany, so
              // entries are used in the order returned; the last period runs to the end of the
              // month.
              przedzialZRozneEtatem = new PrzedzialCzasu(rekOkreslRobczyCzas.dataZmiany.Value, rekLepszy.dataZmiany.Value.AddDays(-1));
            }
            else
              przedzialZRozneEtatem = new PrzedzialCzasu(rekOkreslRobczyCzas.dataZmiany, rokMiesiac.KoniecMiesiaca);

            // wyliczam przecięcie się tych 2 przedziałów. Jeżeli jest to wynik (przedział) wyliczam z niego dni kalendarzowe i sumuje je.
            if (przedzialZRozneEtatem.PrzecinaSieZ(przedzialAbsencji))
            {
              // These are the days that fall in both the employment period and the clipped
              // absence, weighted by the period's post size: 10 days at a 0.5 post add 5.
              int liczbaDokKalendarzow = przedzialZRozneEtatem.CzescWspolna(przedzialAbsencji).WyliczDlugosc().Days + 1;
              iloscEtatyRoznSwRehPracow += liczbaDokKalendarzow * WymiarEtatu.DajWymiar(rekOkreslRobczyCzas.etat).DecimalEtat;
            }
          }
        }
      }

      // dzielę przez ilość dni kalendarzowych, żeby otrzymać wynik jako średni w miesiącu
      iloscKalDniSwRehPracow = iloscKalDniSwRehPracow / rokMiesiac.LiczbaDni;
      // In a 30-day month, 10 absence days average to 0.3333 persons and 5 post-days to 0.1667
      // posts.
      iloscEtatyRoznSwRehPracow = iloscEtatyRoznSwRehPracow / rokMiesiac.LiczbaDni;

      #endregion

      // Zatrudnienie ogółem bez osób zawieszonych
      decimal zatrudnienieOgolem = wszystkieStatystyki.Sum(s => s.IloscEMPZ + s.IloscEKPZ + s.IloscEMNZ + s.IloscEKNZ);
      // These totals cover all groups, including the one with an empty key.
      decimal zatrudnienieOgolemOsoby = wszystkieStatystyki.Sum(s => s.IloscOMPZ + s.IloscOKPZ + s.IloscOMNZ + s.IloscOKNZ);

      // Zatrudnienie ogółem bez osób zawieszonych - Świadczenia rehabilitacyjne
      decimal zatrudnienieDoObl = zatrudnienieOgolem - iloscEtatyRoznSwRehPracow;

      // Próg zatrudnienia osób niepełnosprawnych (6% z bieżącego wiersza [1] - [2])
      decimal progZatrudNiepelnosprawnych = Math.Round(0.06m * zatrudnienieDoObl, 4, MidpointRounding.AwayFromZero);
      // The persons threshold subtracts the averaged absence days, while the posts threshold
      // subtracts the averaged post-days. Both round to four places, with halves rounded away from
      // zero.
      decimal progZatrudNiepelnosprawnychOsoby = Math.Round(0.06m * (zatrudnienieOgolemOsoby - iloscKalDniSwRehPracow), 4, MidpointRounding.AwayFromZero);

      // Rzeczywista ilość etatów osób niepełnosprawnych
      decimal rzeczywistaIloscPracownikow = wszystkieStatystyki.Where(s => !string.IsNullOrEmpty(s.KluczPodst))
        .Sum(s => s.IloscEMPZ + s.IloscEKPZ + s.IloscEMNZ + s.IloscEKNZ);
      // This value is compared with total posts before the subtraction, not with persons.
      decimal progZatrudnienia = 25; // procent

      // The coefficient stays zero unless total posts reach the limit and disabled posts fall
      // below the threshold. For example, a threshold of 3.0 and 1.0 real posts give 2.0 / 100 *
      // 40.65 = 0.813, rounded to four places.
      decimal wspolczynnikSkadki;

      // jeżeli jest powyżej 25 i sklad na frp nie jest na 0 to wyliczam
      if (zatrudnienieOgolem >= progZatrudnienia && rzeczywistaIloscPracownikow < progZatrudNiepelnosprawnych)
        wspolczynnikSkadki = Math.Round((progZatrudNiepelnosprawnych - rzeczywistaIloscPracownikow) / 100 * 40.65m, 4, MidpointRounding.AwayFromZero);
      else
        wspolczynnikSkadki = 0;

      // The rows are numbered 1 to 5 so that the [1] to [4] references in the descriptions point
      // at them.
      dsSredniStanZatrOsNiep.WyliczeniaPFRON.AddWyliczeniaPFRONRow(1, "Zatrudnienie ogółem bez osób zawieszonych", zatrudnienieOgolem, zatrudnienieOgolemOsoby);

      dsSredniStanZatrOsNiep.WyliczeniaPFRON.AddWyliczeniaPFRONRow(2, "Obniżenie etatu z tyt. św. rehabilit. i rodz. (kod ZUS = 321 i 319)", iloscEtatyRoznSwRehPracow, iloscKalDniSwRehPracow);

      dsSredniStanZatrOsNiep.WyliczeniaPFRON.AddWyliczeniaPFRONRow(3, "Próg zatrudnienia osób niepełnosprawnych (6% z [1] - [2])", progZatrudNiepelnosprawnych, progZatrudNiepelnosprawnychOsoby);

      dsSredniStanZatrOsNiep.WyliczeniaPFRON.AddWyliczeniaPFRONRow(4, "Rzeczywista ilość etatów osób niepełnosprawnych", rzeczywistaIloscPracownikow, 0);
      // Rows 4 and 5 are added with 0 persons and then set to null, which leaves that column
      // empty; this relies on the row just added being the last one in the table.
      dsSredniStanZatrOsNiep.WyliczeniaPFRON[dsSredniStanZatrOsNiep.WyliczeniaPFRON.Count - 1].SetOsobyNull();

      dsSredniStanZatrOsNiep.WyliczeniaPFRON.AddWyliczeniaPFRONRow(5, "Współczynnik należnej składki PFRON (40,65% z ([3] - [4])) (*)", wspolczynnikSkadki, 0);
      dsSredniStanZatrOsNiep.WyliczeniaPFRON[dsSredniStanZatrOsNiep.WyliczeniaPFRON.Count - 1].SetOsobyNull();

      // Each table is bound through its own BindingSource to the subreport reached by field name.
      BindingSource bsSrNiep = new BindingSource(dsSredniStanZatrOsNiep, dsSredniStanZatrOsNiep.StopienNiepStat.TableName);
      RptDetalePolePodraportSumaStopniaNie.Subreport.DataSource.Recordset = bsSrNiep;

      // The rehabilitation subreport gets plain text formatted to four decimals rather than a data
      // source.
      RptSwiadczeniaRehPoleEtaty.Text = iloscEtatyRoznSwRehPracow.ToString("F4");
      RptSwiadczeniaRehPoleOsoby.Text = iloscKalDniSwRehPracow.ToString("F4");

      BindingSource bsDane = new BindingSource(dsSredniStanZatrOsNiep, dsSredniStanZatrOsNiep.WyliczeniaPFRON.TableName);
      RptDetalePolePodraportObliczeniaPfron.Subreport.DataSource.Recordset = bsDane;
                  
      // The main report's width is fitted to the page just before the window is shown.
      new Infra.Formy.SkalowanieRaportow().DostusujSzerokoscDoStrony(cWydruk.RaportGlowny);

      cWydruk.PokazSlownik(oknoRodzica);
    }

    #region Elementy UI

    /// <summary>
    /// These fields are looked up by name in report definitions loaded from resources, so the names
    /// must match those definitions.
    /// </summary>
    public Field RptDetalePolePodraportSumaStopniaNie
    {
      get { return this.rptWydruk.Fields["rptSumaStopienNiep"]; }
    }
    public Field RptDetalePolePodraportSwiadczeniaReh
    {
      get { return this.rptWydruk.Fields["rptSwiadczeniaReh"]; }
    }
    public Field RptDetalePolePodraportObliczeniaPfron
    {
      get { return this.rptWydruk.Fields["rptObliczeniaPfron"]; }
    }

    public Field RptSwiadczeniaRehPoleEtaty
    {
      // Both rehabilitation fields are reached through the subreport of the rptSwiadczeniaReh
      // field.
      get { return this.RptDetalePolePodraportSwiadczeniaReh.Subreport.Fields["txtSwRehEtaty"]; }
    }
    public Field RptSwiadczeniaRehPoleOsoby
    {
      get { return this.RptDetalePolePodraportSwiadczeniaReh.Subreport.Fields["txtSwRehOsoby"]; }
    }

    /// <summary>
    /// This field on the selection report receives the month/year caption.
    /// </summary>
    public Field RptRaportWyboruPoleTxtStanNaMcRok
    {
      get { return this.rptRaportWyboru.Fields["txtStanNaMcRok"]; }
    }

    #endregion Elementy UI

    // Czyszczenie zasobów
    protected override void Dispose(bool disposing)
    {
      if (disposing)
        if (components != null)
          components.Dispose();

      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code
    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RptSredniStanZatrOsobNiep));
      this.rptRaportWyboru = new C1.Win.C1Report.C1Report();
      this.rptPusty = new C1.Win.C1Report.C1Report();
      this.rptWydruk = new C1.Win.C1Report.C1Report();
      this.rptNaglowek = new C1.Win.C1Report.C1Report();
      this.label1 = new System.Windows.Forms.Label();
      ((System.ComponentModel.ISupportInitialize)(this.rptRaportWyboru)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.rptPusty)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.rptWydruk)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.rptNaglowek)).BeginInit();
      this.SuspendLayout();
      // 
      // rptRaportWyboru
      // 
      this.rptRaportWyboru.ReportDefinition = resources.GetString("rptRaportWyboru.ReportDefinition");
      this.rptRaportWyboru.ReportName = "New Report";
      // 
      // rptPusty
      // 
      this.rptPusty.ReportDefinition = resources.GetString("rptPusty.ReportDefinition");
      this.rptPusty.ReportName = "New Report";
      // 
      // rptWydruk
      // 
      this.rptWydruk.ReportDefinition = resources.GetString("rptWydruk.ReportDefinition");
      this.rptWydruk.ReportName = "rptDetale";
      // 
      // rptNaglowek
      // 
      this.rptNaglowek.ReportDefinition = resources.GetString("rptNaglowek.ReportDefinition");
      this.rptNaglowek.ReportName = "New Report";
      // 
      // label1
      // 
      this.label1.AutoSize = true;
      this.label1.Location = new System.Drawing.Point(46, 36);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(94, 13);
      this.label1.TabIndex = 0;
      this.label1.Text = "Kontener raportów";
      // 
      // RptSredniStanZatrOsobNiep
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(426, 153);
      this.Controls.Add(this.label1);
      this.Name = "RptSredniStanZatrOsobNiep";
      this.Text = "RptSredniStanZatrOsobNiep";
      ((System.ComponentModel.ISupportInitialize)(this.rptRaportWyboru)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.rptPusty)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.rptWydruk)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.rptNaglowek)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();

    }
    #endregion
  }
}
