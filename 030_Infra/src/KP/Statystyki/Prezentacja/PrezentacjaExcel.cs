/*
 * Writes the presentation statistics into a new Excel workbook by sending SQL text through an
 * ExcelSQL connection. Pokaz first rewrites the row descriptions in the caller's dataset in place,
 * deletes any existing output file, and opens the connection. It then creates two sheets, fills
 * the conditions sheet with the presentation settings, and inserts the statistics rows: one per
 * matching key pair, optional per-key totals, and a grand total. Every step reads the shared
 * danePrezentacji, so it must be set before Pokaz. Both the column layout and each INSERT depend
 * on whether an additional criterion name is present.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using Infra.Bazy;
using Infra.GarmeTor.Funkcje;
using Infra.KP.Statystyki.DataSety;
using Infra.KP.Statystyki.KlasyUlotne;

namespace Infra.KP.Statystyki.Prezentacja
{
  class PrezentacjaExcel : IStatystykiPrezentacja
  {
    /// <summary>
    /// The bracketed names are used as-is as table names in both CREATE TABLE and INSERT, so each
    /// sheet is addressed the same way in both kinds of statement.
    /// </summary>
    private const string NazwaArkuszaWarunkow = "[Warunki prezentacji]";
    private const string NazwaArkuszaStatystyki = "[Sumy]";

    private DanePrezentacji danePrezentacji;
    /// <summary>
    /// Dane dla prezentacji
    /// </summary>
    public DanePrezentacji DanePrezentacji
    {
      get { return danePrezentacji; }
      set { danePrezentacji = value; }
    }

    private string plikWynikowy;
    /// <summary>
    /// Ścieżka do pliku wynikowego wygenerowany przez prezentację
    /// </summary>
    public string PlikWynikowy
    {
      get { return plikWynikowy; }
      set { plikWynikowy = value; }
    }

    /// <summary>
    /// Odblokowuje możliwość prezentowania dodatkowego kryterium grupowania
    /// </summary>
    private bool UwzglednicKryteriumDodatkowe
    {
      get { return !string.IsNullOrEmpty(danePrezentacji.KryteriumDodatkoweNazwa); }
    }

    #region Konstruktory

    public PrezentacjaExcel()
    {
    }

    public PrezentacjaExcel(DanePrezentacji danePrezentacji, string plikWynikowy)
    {
      DanePrezentacji = danePrezentacji;
      PlikWynikowy = plikWynikowy;
    }

    #endregion

    #region Interfejs IStatystykiPrezentacja

    public void Pokaz(DataSety.DSStatystykiPrezentacja statystyki, System.Windows.Forms.IWin32Window oknoRodzica)
    {
      // This must run before the export because EksportujDaneExcel writes OpisKluczPodst and
      // OpisKluczDod exactly as this step leaves them. The rows in the passed dataset are changed
      // permanently.
      PoprawOpisyWierszy(statystyki);

      // The workbook is recreated from scratch so that the CREATE TABLE statements below start
      // from a new file rather than one left by an earlier run.
      if (File.Exists(PlikWynikowy)) {
        File.Delete(PlikWynikowy);
      }

      ExcelSQL excel = new ExcelSQL(string.Format("file://{0};Excel 8.0", PlikWynikowy));
      excel.OtworzPolaczenie();
      try {
        // The order matters: both sheets must exist before any INSERT targets them. If any step
        // throws, the finally block still closes and disposes the connection, leaving a partly
        // written file.
        PrzygotujArkuszExcel(excel);
        EksportujWarunkiPrezentacji(excel);
        EksportujDaneExcel(excel, statystyki);
      }
      finally {
        excel.ZamknijPolaczenie();
        excel.Dispose();
      }

    }
    #endregion

    #region Implementacja metod

    /// <summary>
    /// In structure mode, each description becomes a colon-joined path of ancestor codes, built
    /// while walking KluczePodst in DefaultView order. The code keeps a stack of codes, pushing
    /// when the depth grows and popping when it shrinks. Example with AdresPop lengths 0, 10, 20,
    /// 10 and codes A, B, C, D: A gives "A", B gives "A:B", C gives "A:B:C", and D pops one entry,
    /// giving "A:D".
    /// </summary>
    private void PoprawOpisyWierszy(DSStatystykiPrezentacja statystyki)
    {
      if (danePrezentacji.UzywanyModelStruktury) {
        int levelPrevKod = 0;
        string kodPrev = "";
        List<string> listaOpisy = new List<string>();

        foreach (DataRowView drv in statystyki.KluczePodst.DefaultView) {
          DSStatystykiPrezentacja.KluczePodstRow kluczPodstRow = (DSStatystykiPrezentacja.KluczePodstRow)drv.Row;
          string kod = kluczPodstRow.OpisKluczPodst;
          // The code is the text before the first space. If there is no space, the whole
          // description is the code.
          int index = kod.IndexOf(' ');
          if (index >= 0) {
            kod = kod.Substring(0, index);
          }

          // Every 10 characters of AdresPop count as one level of depth, so a length of 30 means
          // level 3.
          int levelKod = kluczPodstRow.AdresPop.Length / 10;
          if (levelKod > levelPrevKod) {
            // The previous row's code is pushed as the parent. This relies on the view order
            // placing each child directly after its parent row.
            listaOpisy.Add(kodPrev);
          }
          else if (levelKod < levelPrevKod) {
            // One stack entry is removed for each level climbed back up.
            for (int i = 0; i < levelPrevKod - levelKod; i++)
              listaOpisy.RemoveAt(listaOpisy.Count - 1);
          }

          string noweOpis = string.Join(":", listaOpisy.ToArray());
          if (danePrezentacji.TylkoKody) {
            noweOpis = noweOpis + (noweOpis != "" ? ":" : "") + kod;
          }
          else {
            // Ancestors always appear as bare codes, but the current row keeps its full original
            // description unless TylkoKody is set.
            noweOpis = noweOpis + (noweOpis != "" ? ":" : "") + kluczPodstRow.OpisKluczPodst;
          }

          kodPrev = kod;
          levelPrevKod = levelKod;
          kluczPodstRow.OpisKluczPodst = noweOpis;
        }
      }
      else {
        // Outside structure mode, descriptions are only touched when TylkoKody is set; they are
        // then replaced by the raw key.
        if (danePrezentacji.TylkoKody) {
          foreach (DSStatystykiPrezentacja.KluczePodstRow kluczPodstRow in statystyki.KluczePodst.Rows) {
            kluczPodstRow.OpisKluczPodst = kluczPodstRow.KluczPodst;
          }
        }
      }

      // The additional-criterion descriptions are replaced by their raw keys in both modes.
      if (danePrezentacji.TylkoKody) {
        foreach (DSStatystykiPrezentacja.StatystykiSumaRow statystykiSumaRow in statystyki.StatystykiSuma.Rows) {
          statystykiSumaRow.OpisKluczDod = statystykiSumaRow.KluczDod;
        }
      }
    }

    /// <summary>
    /// Any code other than "E" or "O" throws. Because this is called partway through
    /// EksportujWarunkiPrezentacji, the first condition rows have already been written when that
    /// happens.
    /// </summary>
    private string DajOpisJednostkiSumowania()
    {
      if (danePrezentacji.JednostkaSumowania == "E") {
        return "Etaty";
      }
      else if (danePrezentacji.JednostkaSumowania == "O") {
        return "Osoby";
      }
      else {
        throw new ArgumentException("Nieznany kod jednostki sumowania");
      }
    }

    /// <summary>
    /// The value order in EksportujDane must match this column order: the description, then the
    /// optional additional-criterion column, then the eight counts.
    /// </summary>
    private void PrzygotujArkuszExcel(ExcelSQL excel)
    {
      StringBuilder sb = new StringBuilder();

      sb.Append("CREATE TABLE ").Append(NazwaArkuszaWarunkow);
      sb.Append(" ([Warunek] VARCHAR(200), [Wartosc] VARCHAR(200))");
      excel.PolBezW(sb.ToString());

      sb = new StringBuilder();
      sb.Append("CREATE TABLE ").Append(NazwaArkuszaStatystyki);
      sb.Append(" ([").Append(DajNazweNaglowkaKrytPodst()).Append("] VARCHAR(200)");
      if (UwzglednicKryteriumDodatkowe) {
        sb.Append(", [").Append(danePrezentacji.KryteriumDodatkoweNazwa).Append("] VARCHAR(200)");
      }
      sb.Append(", [Pełnozatrudnieni - ogółem] FLOAT");
      sb.Append(", [Pełnozatrudnieni - kobiety] FLOAT");
      sb.Append(", [Pełnozatrudnieni - mężczyźni] FLOAT");
      sb.Append(", [Niepełnozatrudnieni - ogółem] FLOAT");
      sb.Append(", [Niepełnozatrudnieni - kobiety] FLOAT");
      sb.Append(", [Niepełnozatrudnieni - mężczyźni] FLOAT");
      sb.Append(", [Młodociani] FLOAT");
      sb.Append(", [Emeryci / renciści] FLOAT");
      sb.Append(")");
      excel.PolBezW(sb.ToString());
    }

    private string DajNazweNaglowkaKrytPodst()
    {
      if (danePrezentacji.UzywanyModelStruktury) {
        return "Segment struktury";
      }
      else {
        return danePrezentacji.KryteriumPodstawoweNazwa;
      }
    }

    private void EksportujWarunkiPrezentacji(ExcelSQL excel)
    {
      EksportujWarunekPrezentacji(excel, "Tytuł", danePrezentacji.Naglowek);
      if (!string.IsNullOrEmpty(danePrezentacji.MetodaSumowania)) {
        EksportujWarunekPrezentacji(excel, "Metoda sumowania", danePrezentacji.MetodaSumowania);
      }
      // Both the condition name and its value come from the settings here, rather than a fixed
      // label.
      EksportujWarunekPrezentacji(excel, danePrezentacji.StanNaOpis, danePrezentacji.StanNaWartosc);
      EksportujWarunekPrezentacji(excel, "Kryterium podstawowe", danePrezentacji.KryteriumPodstawoweNazwa);
      EksportujWarunekPrezentacji(excel, "Kryterium dodatkowe", UwzglednicKryteriumDodatkowe ? danePrezentacji.KryteriumDodatkoweNazwa : "(brak)");
      EksportujWarunekPrezentacji(excel, "Status zatrudnionych", danePrezentacji.StatusZatrudnionych);
      EksportujWarunekPrezentacji(excel, "Jednostka sumowania", DajOpisJednostkiSumowania());
      EksportujWarunekPrezentacji(excel, "Opcje dodatkowe", danePrezentacji.TylkoKody ? "Tylko kody" : "(brak)");
      
    }

    /// <summary>
    /// Doubles each apostrophe so the text fits inside a single-quoted SQL literal, for example
    /// it's becomes it''s. A null input stays null, which StringBuilder.Append writes as nothing,
    /// giving an empty literal.
    /// </summary>
    private static string Cytuj(string tekst)
    {
      return tekst == null ? null : tekst.Replace("'", "''");
    }

    private void EksportujWarunekPrezentacji(ExcelSQL excel, string nazwaWarunku, string wartosc)
    {
      StringBuilder sb = new StringBuilder();
      sb.Append("INSERT INTO ").Append(NazwaArkuszaWarunkow).Append(" VALUES ");
      sb.Append("('").Append(Cytuj(nazwaWarunku)).Append("', ");
      sb.Append("'").Append(Cytuj(wartosc)).Append("'");
      sb.Append(")");
      excel.PolBezW(sb.ToString());
    }

    /// <summary>
    /// For each base key, all sum rows are scanned and those with the same KluczPodst are written
    /// beneath it. The work therefore grows with the product of the two row counts. A per-key total
    /// follows each key only when an additional criterion is shown. The grand total is written only
    /// if SumaOgolna holds exactly one row.
    /// </summary>
    private void EksportujDaneExcel(ExcelSQL excel, DSStatystykiPrezentacja statystyki)
    {
      foreach (DataRowView kluczePodstDrv in statystyki.KluczePodst.DefaultView) {
        DSStatystykiPrezentacja.KluczePodstRow kluczPodstRow = (DSStatystykiPrezentacja.KluczePodstRow)kluczePodstDrv.Row;

        foreach (DataRowView statystykiSumaDrv in statystyki.StatystykiSuma.DefaultView) {
          DSStatystykiPrezentacja.StatystykiSumaRow sumaRow = (DSStatystykiPrezentacja.StatystykiSumaRow)statystykiSumaDrv.Row;

          if (sumaRow.KluczPodst == kluczPodstRow.KluczPodst) {
            EksportujDaneKryterium(excel, kluczPodstRow, sumaRow);
          }
        }

        if (UwzglednicKryteriumDodatkowe) {
          EksportujSumeDlaKlucza(excel, kluczPodstRow);
        }
      }

      if (statystyki.SumaOgolna.Count == 1) {
        DSStatystykiPrezentacja.SumaOgolnaRow sumaOgolnaRow = statystyki.SumaOgolna[0];
        EksportujSumeOgolna(excel, sumaOgolnaRow);
      }
    }

    /// <summary>
    /// Picks the eight "E" (full-time-equivalent) columns or the eight "O" (head-count) columns,
    /// depending on the summing unit.
    /// </summary>
    private void EksportujDaneKryterium(ExcelSQL excel, 
      DSStatystykiPrezentacja.KluczePodstRow kluczPodstRow, 
      DSStatystykiPrezentacja.StatystykiSumaRow sumaRow)
    {
      string kluczPodstOpis = kluczPodstRow.OpisKluczPodst;
      string kluczDodOpis = null;
      if (UwzglednicKryteriumDodatkowe) {
        // kluczDodOpis stays null when there is no additional criterion, so EksportujDane writes
        // only one text value, matching the single text column.
        kluczDodOpis = sumaRow.OpisKluczDod;
      }

      if (danePrezentacji.JednostkaSumowania == "E") {
        EksportujDane(excel,
          kluczPodstOpis, kluczDodOpis,
          sumaRow.IloscEOPZ, sumaRow.IloscEKPZ, sumaRow.IloscEMPZ,
          sumaRow.IloscEONZ, sumaRow.IloscEKNZ, sumaRow.IloscEMNZ,
          sumaRow.IloscEMlod, sumaRow.IloscEER);
      }
      else if (danePrezentacji.JednostkaSumowania == "O") {
        EksportujDane(excel,
          kluczPodstOpis, kluczDodOpis,
          sumaRow.IloscOOPZ, sumaRow.IloscOKPZ, sumaRow.IloscOMPZ,
          sumaRow.IloscOONZ, sumaRow.IloscOKNZ, sumaRow.IloscOMNZ,
          sumaRow.IloscOMlod, sumaRow.IloscOER);
      }
      else {
        throw new ArgumentException("Nieznany kod jednostki sumowania: '" + danePrezentacji.JednostkaSumowania + "'");
      }
    }

    /// <summary>
    /// The label reads "Średnio" when at least one date is present in DatyNaliczenia, and "Ogółem"
    /// when the array is null or empty. With an additional criterion, the key description goes in
    /// the first column and this label in the second.
    /// </summary>
    private void EksportujSumeDlaKlucza(ExcelSQL excel,
      DSStatystykiPrezentacja.KluczePodstRow kluczPodstRow)
    {
      string kluczPodstOpis = null;
      string kluczDodOpis = null;

      if (UwzglednicKryteriumDodatkowe) {
        kluczPodstOpis = kluczPodstRow.OpisKluczPodst;
        if (danePrezentacji.DatyNaliczenia != null && danePrezentacji.DatyNaliczenia.Length>0) {
          kluczDodOpis = "Średnio";
        }
        else {
          kluczDodOpis = "Ogółem";
        }
      }
      else {
        if (danePrezentacji.DatyNaliczenia != null && danePrezentacji.DatyNaliczenia.Length > 0) {
          kluczPodstOpis = "Średnio";
        }
        else {
          kluczPodstOpis = "Ogółem";
        }
      }

      if (danePrezentacji.JednostkaSumowania == "E") {
        EksportujDane(excel,
          kluczPodstOpis, kluczDodOpis,
          kluczPodstRow.SumaIloscEOPZ, kluczPodstRow.SumaIloscEKPZ, kluczPodstRow.SumaIloscEMPZ,
          kluczPodstRow.SumaIloscEONZ, kluczPodstRow.SumaIloscEKNZ, kluczPodstRow.SumaIloscEMNZ,
          kluczPodstRow.SumaIloscEMlod, kluczPodstRow.SumaIloscEER);
      }
      else if (danePrezentacji.JednostkaSumowania == "O") {
        EksportujDane(excel,
          kluczPodstOpis, kluczDodOpis,
          kluczPodstRow.SumaIloscOOPZ, kluczPodstRow.SumaIloscOKPZ, kluczPodstRow.SumaIloscOMPZ,
          kluczPodstRow.SumaIloscOONZ, kluczPodstRow.SumaIloscOKNZ, kluczPodstRow.SumaIloscOMNZ,
          kluczPodstRow.SumaIloscOMlod, kluczPodstRow.SumaIloscOER);
      }
      else {
        throw new ArgumentException("Nieznany kod jednostki sumowania: '" + danePrezentacji.JednostkaSumowania + "'");
      }
    }

    /// <summary>
    /// Writes the closing grand-total row using the same label rule based on DatyNaliczenia as the
    /// per-key totals.
    /// </summary>
    private void EksportujSumeOgolna(ExcelSQL excel,
      DSStatystykiPrezentacja.SumaOgolnaRow sumaOgolnaRow)
    {
      string kluczPodstOpis;
      if (danePrezentacji.DatyNaliczenia != null && danePrezentacji.DatyNaliczenia.Length > 0) {
        kluczPodstOpis = "Średnio ogółem";
      }
      else {
        kluczPodstOpis = "Ogółem";
      }

      string kluczDodOpis = null;
      if (UwzglednicKryteriumDodatkowe) {
        // An empty string, not null, is used here so EksportujDane still emits the second text
        // value. This keeps the INSERT's value count equal to the sheet's column count.
        kluczDodOpis = "";
      }

      if (danePrezentacji.JednostkaSumowania == "E") {
        EksportujDane(excel,
          kluczPodstOpis, kluczDodOpis,
          sumaOgolnaRow.IloscEOPZ, sumaOgolnaRow.IloscEKPZ, sumaOgolnaRow.IloscEMPZ,
          sumaOgolnaRow.IloscEONZ, sumaOgolnaRow.IloscEKNZ, sumaOgolnaRow.IloscEMNZ,
          sumaOgolnaRow.IloscEMlod, sumaOgolnaRow.IloscEER);
      }
      else if (danePrezentacji.JednostkaSumowania == "O") {
        EksportujDane(excel,
          kluczPodstOpis, kluczDodOpis,
          sumaOgolnaRow.IloscOOPZ, sumaOgolnaRow.IloscOKPZ, sumaOgolnaRow.IloscOMPZ,
          sumaOgolnaRow.IloscOONZ, sumaOgolnaRow.IloscOKNZ, sumaOgolnaRow.IloscOMNZ,
          sumaOgolnaRow.IloscOMlod, sumaOgolnaRow.IloscOER);
      }
      else {
        throw new ArgumentException("Nieznany kod jednostki sumowania: '" + danePrezentacji.JednostkaSumowania + "'");
      }
    }

    /// <summary>
    /// Values are positional, so any change to the column list in PrzygotujArkuszExcel must be
    /// mirrored here.
    /// </summary>
    private void EksportujDane(ExcelSQL excel,
      string kluczPodstOpis, string kluczDodOpis,
      decimal pelnozatrOgolem, decimal pelnozatrKobiety, decimal pelnozatrMezcz,
      decimal niepelnozatrOgolem, decimal niepelnozatrKobiety, decimal niepelnozatrMezcz,
      decimal mlod, decimal emren)
    {
      StringBuilder sb = new StringBuilder();
      sb.Append("INSERT INTO ").Append(NazwaArkuszaStatystyki).Append(" VALUES (");

      sb.Append("'").Append(Cytuj(kluczPodstOpis)).Append("', ");
      // Both conditions must hold. A null kluczDodOpis with an additional criterion present would
      // drop a value and misalign the counts.
      if (UwzglednicKryteriumDodatkowe && kluczDodOpis != null) {
        sb.Append("'").Append(Cytuj(kluczDodOpis)).Append("', ");
      }
      // The counts are written as numbers into FLOAT columns. The decimal is formatted with the
      // invariant culture, so the SQL text always uses a dot as the decimal separator.
      sb.Append(pelnozatrOgolem.ToString(CultureInfo.InvariantCulture)).Append(", ");
      sb.Append(pelnozatrKobiety.ToString(CultureInfo.InvariantCulture)).Append(", ");
      sb.Append(pelnozatrMezcz.ToString(CultureInfo.InvariantCulture)).Append(", ");
      sb.Append(niepelnozatrOgolem.ToString(CultureInfo.InvariantCulture)).Append(", ");
      sb.Append(niepelnozatrKobiety.ToString(CultureInfo.InvariantCulture)).Append(", ");
      sb.Append(niepelnozatrMezcz.ToString(CultureInfo.InvariantCulture)).Append(", ");
      sb.Append(mlod.ToString(CultureInfo.InvariantCulture)).Append(", ");
      sb.Append(emren.ToString(CultureInfo.InvariantCulture));
      
      sb.Append(")");
      excel.PolBezW(sb.ToString());
    }
    #endregion
  }
}
