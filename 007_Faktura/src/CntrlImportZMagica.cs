/*
 * Copies data from an external SQL source database, chosen by the FAKTSQL global parameter, into
 * the invoicing tables of the current database. Permission-checked entry points open a progress
 * form and hand it this controller. Importuj then runs the per-table import methods in a fixed
 * order: price lists, invoice registers and payment methods come before invoice headers, headers
 * come before invoice lines, and invoices come before the corrections that read them. Most import
 * methods read a whole source table, skip rows whose key already exists, build a target object
 * field by field and store it. Any row that throws is logged to a text file and the loop moves on
 * to the next row.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;

using Infra.Formy;
using Infra.Tabele;
using Infra.Bazy;
using Infra.Bezpieczenstwo;
using Infra.Standardy;
using Infra.Standardy;
using Infra.GarmeTor;

using C1.Win.C1FlexGrid;



using Wydruki;
using System.Data;

namespace Faktura
{
  /// <summary>
  /// Controller for the source-database import. It holds the caller's permissions and, once
  /// Importuj has run, the source connection; each call to DajUchwyt creates a new instance.
  /// </summary>
  [InfraExecutable("FAKT", "FAKTURA")]
  [DbVersion(3, 53)]
  class CntrlImportZMagica
  {
    /// <summary>
    /// Connection to the source database. It is assigned only in Importuj, so the private import
    /// methods must not be called before Importuj has set it.
    /// </summary>
    DostepBd baza;
    /// <summary>
    /// Permissions supplied by the caller. They are used both for the INFRA rights check and to
    /// obtain the connection to the target database.
    /// </summary>
    Uprawnienia upr;


    public CntrlImportZMagica(Uprawnienia pUpr)
    {
      upr = pUpr;
    }

    /// <summary>
    /// Factory entry point. It creates a new controller on every call rather than returning a
    /// shared one.
    /// </summary>
    public static CntrlImportZMagica DajUchwyt(Uprawnienia pUpr)
    {
      return new CntrlImportZMagica(pUpr);
    }


    /// <summary>
    /// Opens the import progress form only when the user holds the INFRA/INFRA/INFRA right;
    /// otherwise the standard no-permission dialog is shown and nothing else happens.
    /// </summary>
    [InfraExecutable("Infra", "FAKTURA: Import danych z bazy SQL Magic")]
    [InfraPerm("INFRA", "INFRA", "INFRA")]
    public void ImportujZMagica()
    {
      if (upr.CzyUprawniony("INFRA", "INFRA", "INFRA"))
      {
        FrmImportZMagicaSlad f = new FrmImportZMagicaSlad(this);
        f.Pokaz();
      }
      else
        OknaDialogowe.BrakUprawnieniaDoFunkcji();
    }


    /// <summary>
    /// Variant that empties the invoice and correction header tables before opening the same
    /// progress form. The Yes/No confirmation comes first, so answering No returns before the
    /// rights check and before any deletion.
    /// </summary>
    [InfraExecutable("Infra", "FAKTURA: Import danych z bazy SQL Magic + czyszczenie plików")]
    [InfraPerm("INFRA", "INFRA", "INFRA")]
    public void ImportujZMagicaCzyscKaktKor()
    {
      DialogResult dr = MessageBox.Show("Nastąpi wczytanie danych z tabel FakturyMagic po konwerterze." + Environment.NewLine +
        "Jednocześnie tabele faktur i korekt (nagłówki i pozycje) zostaną wyczyszczone przed importem!" + Environment.NewLine +
        "W pozostałych tabelach zostaną jedynie doczytane nowe pozycje." + Environment.NewLine + "Na pewno wykonać import?", "Zdecyduj", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
      if (dr != System.Windows.Forms.DialogResult.Yes)
        return;

      // The deletes run only after both the confirmation and the rights check have passed. A user
      // without the right sees the confirmation but no rows are removed.
      if (upr.CzyUprawniony("INFRA", "INFRA", "INFRA"))
      {
        DostepBd db = upr.DajDostepBd();

        // Both deletes finish before the form is shown, so the import that follows starts with
        // empty FAFaktNag and FAKorNag tables.
        db.PolBezW("delete from FAFaktNag");
        db.PolBezW("delete from FAKorNag");

        FrmImportZMagicaSlad f = new FrmImportZMagicaSlad(this);
        f.Pokaz();
      }
      else
        OknaDialogowe.BrakUprawnieniaDoFunkcji();
    }



    /// <summary>
    /// Runs the whole import. Label l1 names the current step and l2 shows the row counter. Steps
    /// are grouped into try blocks. An exception escaping a step stops the rest of its group, shows
    /// the message and reopens the target connection, and the next group still runs. Individual row
    /// failures are caught inside each import method, so they never reach these blocks.
    /// </summary>
    public void Importuj(Label l1,Label l2)
    {
      FrmImportZMagicaSlad f = new FrmImportZMagicaSlad(this); 
      // Opens the source connection from the FAKTSQL global parameter. The private import methods
      // read every source table through this field.
      baza = FabrykaDostepu.DajDostepBd(FAParGlob.DajObiekt("FAKTSQL").wartoscParam);
      string s = "";
      DostepBd db = upr.DajDostepBd();

      StreamWriter logTxt;
      // FileMode.Create truncates any existing log, so the file holds only the errors of this run.
      // Each import method writes its failed rows here.
      logTxt = new StreamWriter(new FileStream("c:\\temp\\logImportFakt.txt", FileMode.Create), Encoding.UTF8);
      // Target connection stays open across the import steps and is recycled between groups.
      db.OtworzPolaczenie();

      try
      {
        // Refresh forces an immediate repaint. The import runs synchronously on the UI thread, so
        // without it the label would not update until the whole import ended.
        l1.Text = "FAWykCen"; l1.Refresh();
        // Dictionary tables go first because invoice headers and lines refer to price lists,
        // registers and payment methods.
        ImportFAWykCen(logTxt, l2);
        l1.Text = "FAPozCen"; l1.Refresh();
        ImportFAPozCen(logTxt, l2);
        l1.Text = "FARejFakt"; l1.Refresh();
        ImportFARejFakt(logTxt, l2);
        l1.Text = "SSposZap"; l1.Refresh();
        ImportSSposZap(logTxt, l2);

        // Closing and reopening here means each later group starts on a freshly opened connection,
        // whether the group before it ended normally or in the catch.
        db.ZamknijPolaczenie();
        db.OtworzPolaczenie();
      }
      catch (Exception e1)
      {
        db.ZamknijPolaczenie();
        MessageBox.Show(e1.Message, s, MessageBoxButtons.OK, MessageBoxIcon.Error);
        db.OtworzPolaczenie();
      }
      try
      {
        // Headers must be imported before lines. ImportFAFaktData looks up the header of each line
        // and adds its amounts to that header.
        l1.Text = "FAFaktHead"; l1.Refresh();
        ImportFAFaktHead(logTxt, l2);
        l1.Text = "FAFaktData"; l1.Refresh();
        ImportFAFaktData(logTxt, l2);

        db.ZamknijPolaczenie();
        db.OtworzPolaczenie();
      }
      catch (Exception e2)
      {
        db.ZamknijPolaczenie();
        MessageBox.Show(e2.Message, s, MessageBoxButtons.OK, MessageBoxIcon.Error);
        db.OtworzPolaczenie();
      }

      try
      {
        // Corrections follow invoices. KorHead02 copies payer data from the invoice header, and
        // KoData03 subtracts the invoice line amounts.
        l1.Text = "KorHead02"; l1.Refresh();
        ImportKorHead02(logTxt, l2);
        l1.Text = "KoData03"; l1.Refresh();
        ImportKoData03(logTxt, l2);
      }
      catch (Exception e4)
      {
        db.ZamknijPolaczenie();
        MessageBox.Show(e4.Message, s, MessageBoxButtons.OK, MessageBoxIcon.Error);
        db.OtworzPolaczenie();
      }

      try
      {
        l1.Text = "PRMKTH02"; l1.Refresh();
      }
      catch (Exception e5)
      {
        db.ZamknijPolaczenie();
        MessageBox.Show(e5.Message, s, MessageBoxButtons.OK, MessageBoxIcon.Error);
        db.OtworzPolaczenie();
      }

      // The log is closed only after all groups have run. Both message boxes appear whether or not
      // any row failed.
      db.ZamknijPolaczenie();
      logTxt.Close();

      MessageBox.Show("Import został wykonany", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Information);
      MessageBox.Show("Błedy w c:\\temp\\logImportFakt.txt");
    }





    /// <summary>
    /// Adds price lists whose KodCennika is not yet present. A row is logged with its price-list
    /// code when parsing fails, for example MaxUpust being DBNull: its ToString gives an empty
    /// string, which decimal.Parse rejects.
    /// </summary>
    private void ImportFAWykCen(StreamWriter plikTxt, Label l2)
    {
      int i = 0;
      DataTable dt = baza.PolDajDT_DA("select * from FAWykCen");
      foreach (DataRow r in dt.Rows)
      {
        try
        {
          // Post-increment shows the zero-based index. With three rows the label reads 0/3, 1/3
          // and 2/3, so it never reaches 3/3.
          l2.Text = (i++).ToString() + "/" + dt.Rows.Count.ToString(); l2.Refresh();
          if (!FAWykCen.CzyIstnieje(r["KodCennika"].ToString()))
          {
            FAWykCen k = new FAWykCen();
            k.dataCzas = DateTime.Now;
            k.kodCennika = r["KodCennika"].ToString();
            k.maxUpust = decimal.Parse(r["MaxUpust"].ToString());
            k.nazwa = r["Nazwa"].ToString();
            k.oper = "ImportM";
            k.Dopisz();
          }
        }
        catch (Exception e)
        {
          plikTxt.WriteLine("FAWykCen-Kod cennika="+ r["KodCennika"].ToString()+ ":" + e.Message);
        }
      }
    }


    /// <summary>
    /// Adds price-list items keyed by price-list code plus item code, read from SPozCen1. The five
    /// names and five prices are copied one to one. decimal.Parse uses the current culture, so a
    /// source value with the other decimal separator fails and is logged.
    /// </summary>
    private void ImportFAPozCen(StreamWriter plikTxt, Label l2)
    {
      int i = 0;
      DataTable dt = baza.PolDajDT_DA("select * from SPozCen1");
      foreach (DataRow r in dt.Rows)
      {
        l2.Text = (i++).ToString() + "/" + dt.Rows.Count.ToString(); l2.Refresh();
        try
        {
          if (!FAPozCen.CzyIstnieje(r["KodCennika"].ToString(), r["KodPozycjiCennikowej"].ToString()))
          {
            FAPozCen k = new FAPozCen();
            k.dataCzas = DateTime.Now;
            k.kodCennika = r["KodCennika"].ToString();
            k.maxUpust = decimal.Parse(r["MaxUpust"].ToString());
            k.nazwaPozycji1 = r["NazwaPozycji1"].ToString();
            k.nazwaPozycji2 = r["NazwaPozycji2"].ToString();
            k.nazwaPozycji3 = r["NazwaPozycji3"].ToString();
            k.nazwaPozycji4 = r["NazwaPozycji4"].ToString();
            k.nazwaPozycji5 = r["NazwaPozycji5"].ToString();
            k.cena1 = decimal.Parse(r["Cena1"].ToString());
            k.cena2 = decimal.Parse(r["Cena2"].ToString());
            k.cena3 = decimal.Parse(r["Cena3"].ToString());
            k.cena4 = decimal.Parse(r["Cena4"].ToString());
            k.cena5 = decimal.Parse(r["Cena5"].ToString());
            k.jednostkaMiary = r["JednostkaMiary"].ToString();
            k.kodPozycjiCennikowej = r["KodPozycjiCennikowej"].ToString();
            k.sWW = r["SWW"].ToString();
            k.vATProcent = decimal.Parse(r["VATProcent"].ToString());
            k.oper = "ImportM";
            k.Dopisz();
          }
        }
        catch (Exception e)
        {
          plikTxt.WriteLine("FAPozCen-Kod cennikaPozycji=" + r["KodCennika"].ToString() + " " + r["KodPozycjiCennikowej"].ToString() + ":" + e.Message);
        }
      }
    }
    /// <summary>
    /// Adds invoice registers from SRejFak6 keyed by register symbol. The correction flag is forced
    /// to false and the FK text is left empty. The dopisano flag remembers whether at least one
    /// register was added.
    /// </summary>
    private void ImportFARejFakt(StreamWriter plikTxt, Label l2)
    {
      int i = 0;
      bool dopisano = false;
      DataTable dt = baza.PolDajDT_DA("select * from SRejFak6");
      foreach (DataRow r in dt.Rows)
      {
        l2.Text = (i++).ToString() + "/" + dt.Rows.Count.ToString(); l2.Refresh();
        try
        {
          if (!FARejFakt.CzyIstnieje(r["RejestrFaktur"].ToString()))
          {
            FARejFakt k = new FARejFakt();
            k.dataCzas = DateTime.Now;
            k.rejestrFaktur = r["RejestrFaktur"].ToString();
            k.nazwa = r["Nazwa"].ToString();
            k.formatNumeruFaktury = r["FormatNumeruFaktury"].ToString();
            k.ileNaWskaznik = int.Parse(r["IleNaWskaznik"].ToString());
            // bool.Parse accepts only True or False in any letter case, which is what a bit
            // column's ToString produces. Any other text makes the row fail and be logged.
            k.nrWlasny = bool.Parse(r["NrWlasny"].ToString());
            k.odBrutto = bool.Parse(r["OdBrutto"].ToString());
            k.rejFiskal = bool.Parse(r["RejFiskal"].ToString());
            k.rejKorekt = false;
            k.rejWalut = bool.Parse(r["RejWalut"].ToString());
            k.wspolnaNumeracja = bool.Parse(r["wspolnaNumeracja"].ToString());
            k.zaliczki = bool.Parse(r["Zaliczki"].ToString());
            k.sposobNumeracji = r["SposobNumeracji"].ToString();
            k.trescDoFK = "";
            k.znakRozdzielenia = r["ZnakRozdzielenia"].ToString();
            k.oper = "ImportM";
            k.Dopisz();
            dopisano = true;
          }
        }
        catch (Exception e)
        {
          plikTxt.WriteLine("FARejFakt-Rejestr=" + r["RejestrFaktur"].ToString() + ":" + e.Message);
        }
      }

      // The warning appears once after the loop, only when a register was added. Because rejKorekt
      // was set to false, correction registers have to be marked by hand.
      if (dopisano)
      {
        MessageBox.Show("UWAGA: Dopisano pozycje do FARejFakt - ręcznie trzeba zaznaczyć korekty!", "Pamiętaj", MessageBoxButtons.OK, MessageBoxIcon.Warning);
      }

        
    }



    /// <summary>
    /// Adds payment methods keyed by SymbolZaplaty into XSposobyZaplaty.
    /// </summary>
    private void ImportSSposZap(StreamWriter plikTxt, Label l2)
    {
      int i = 0;
      DataTable dt = baza.PolDajDT_DA("select * from ssposzap");
      foreach (DataRow r in dt.Rows)
      {
        try
        {
          l2.Text = (i++).ToString() + "/" + dt.Rows.Count.ToString(); l2.Refresh();
          if (!XSposobyZaplaty.CzyIstnieje(r["SymbolZaplaty"].ToString()))
          {
            XSposobyZaplaty k = new XSposobyZaplaty();
            k.dataCzas = DateTime.Now;
            k.symbolZaplaty = r["SymbolZaplaty"].ToString();
            // Only type G is treated as a method without a payment term. Every other value,
            // including an empty one, sets czyTermin to true, so G gives false and P gives true.
            k.czyTermin = r["TypZaplaty"].ToString() != "G";
            k.nazwa = r["Nazwa"].ToString();
            k.oper = "ImportM";
            k.Dopisz();
          }
        }
        catch (Exception e)
        {
          plikTxt.WriteLine("SSposZap-symbol zaplaty=" + r["SymbolZaplaty"].ToString() + ":" + e.Message);
        }
      }
    }


    /// <summary>
    /// Imports invoice headers keyed by register, number, sale year and sale month. It also adds
    /// the companion FAFaktNagDodInfo record holding the bank name and account. Parse failures
    /// anywhere in a row skip the rest of that row and log its key.
    /// </summary>
    private void ImportFAFaktHead(StreamWriter plikTxt, Label l2)
    {
      int i = 0;
      DataTable dt = baza.PolDajDT_DA("select * from FaktHead");
      DataTable dtlok = new DataTable();
      foreach (DataRow r in dt.Rows)
      {
        l2.Text = (i++).ToString() + "/" + dt.Rows.Count.ToString(); l2.Refresh();
        try
        {
          if (!FAFaktNag.CzyIstnieje(r["RejestrFaktur"].ToString(), int.Parse(r["NrFaktury"].ToString()),
            int.Parse(r["RokSprzedazy"].ToString()), int.Parse(r["MiesiacSprzedazy"].ToString())))
          {
            string nrTK = "";
            // Source dates are text in yyyyMMdd form and are parsed exactly. When TerminZaplaty is
            // empty, the due date falls back to the sale date.
            DateTime dsp = DateTime.ParseExact(r["DataSprzedazy"].ToString(), "yyyyMMdd", null);
            DateTime dtz = string.IsNullOrEmpty(r["TerminZaplaty"].ToString()) ? dsp : DateTime.ParseExact(r["TerminZaplaty"].ToString(), "yyyyMMdd", null);
            // Defaults used when no extra-info row exists: a conversion rate of 1 in PLN.
            decimal walPrz = 1;
            string walSym = "PLN";

            // Each parameter is passed as a value, DbType, size triple, matched to @0 to @3 in
            // order. The register string uses its own length as the size.
            dtlok = baza.PolDajDT_DA("select * from FAFaktHeadDodInfo1 where RejestrFaktur=@0 and NrFaktury=@1 and RokSprzedazy=@2 and MiesiacSprzedazy=@3",
              r["RejestrFaktur"].ToString(), DbType.String, r["RejestrFaktur"].ToString().Length,
            int.Parse(r["NrFaktury"].ToString()), DbType.Int32, 32,
            int.Parse(r["RokSprzedazy"].ToString()), DbType.Int32, 32,
            int.Parse(r["MiesiacSprzedazy"].ToString()), DbType.Int32, 32);

            // Only the first matching extra-info row is used. An empty currency code resets both
            // the rate and the symbol to the PLN defaults, so a rate is never kept without a
            // currency.
            if (dtlok.Rows.Count > 0)
            {
              nrTK = dtlok.Rows[0]["NrTabeliKursow"].ToString();
              walPrz = decimal.Parse(dtlok.Rows[0]["WalutaPrzelWZl"].ToString());
              walSym = dtlok.Rows[0]["WalutaKod"].ToString();
              if (string.IsNullOrEmpty(walSym))
              {
                walPrz = 1;
                walSym = "PLN";
              }
            }
              
              
              
            FAFaktNag k = new FAFaktNag();
            k.dataCzas = DateTime.Now;
            k.oper = "ImportM";
            k.dataSprzedazy = dsp;
            k.dataWystawienia = DateTime.ParseExact(r["DataWystawienia"].ToString(), "yyyyMMdd", null);
            k.formatNumeruFaktury = r["FormatNumeruFaktury"].ToString();
            k.miejsceWystawienia = r["MiejsceWystawienia"].ToString();
            k.miesiacSprzedazy = int.Parse(r["MiesiacSprzedazy"].ToString());
            k.nazwaSposobuZaplaty = r["NazwaSposobuZaplaty"].ToString();
            k.nrFaktury = int.Parse(r["NrFaktury"].ToString());
            k.nrKasyFis = "";
            k.nrParag = 0;
            k.nrTabeliKursow = nrTK;
            k.odbiorcaKodPoczt = r["OdbiorcaKodPocztowy"].ToString();
            k.odbiorcaMiejscowosc = r["OdbiorcaMiasto"].ToString();
            k.odbiorcaNaKth1 = r["OdbiorcaNazwa1"].ToString();
            k.odbiorcaNaKth2 = r["OdbiorcaNazwa2"].ToString();
            k.odbiorcaNaKth3 = r["OdbiorcaNazwa3"].ToString();
            k.odbiorcaNaKth4 = "";
            k.odbiorcaNaKth5 = "";
            k.odbiorcaNaKth6 = "";
            k.odbiorcaNaSkrKth = r["OdbiorcaAnal"].ToString();
            k.odbiorcaNIP = "";
            k.odbiorcaNrDomu = "";
            k.odbiorcaNrLokalu = "";
            k.odbiorcaPoczta = r["OdbiorcaPoczta"].ToString();
            k.odbiorcaSyKraj = "PL";
            // Counterparty codes are left-padded with zeros to seven characters, so 123 becomes
            // 0000123. The dictionary symbol is K followed by RdAnal. The payer fields below
            // follow the same rule.
            k.odbiorcaSyKth = r["OdbiorcaAnal"].ToString().PadLeft(7, '0');
            k.odbiorcaSySlow = "K" + r["OdbiorcaRdAnal"].ToString();
            k.odbiorcaTypKth = 'W';
            k.odbiorcaUlica = r["OdbiorcaUlica"].ToString();
            k.platnikMiejscowosc = r["PlatnikMiasto"].ToString();
            k.platnikNaKth1 = r["PlatnikNazwa1"].ToString();
            k.platnikNaKth2 = r["PlatnikNazwa2"].ToString();
            k.platnikNaKth3 = r["PlatnikNazwa3"].ToString();
            k.platnikNaKth4 = "";
            k.platnikNaKth5 = "";
            k.platnikNaKth6 = "";
            k.platnikNaSkrKth = r["PlatnikNzSkrocona"].ToString();
            k.platnikNIP = r["platnikNip"].ToString();
            k.platnikNrDomu = "";
            k.platnikNrLokalu = "";
            k.platnikPoczta = r["PlatnikPoczta"].ToString();
            k.platnikSyKraj = "PL";
            k.platnikSyKth = r["PlatnikAnal"].ToString().PadLeft(7, '0');
            k.platnikSySlow = "K" + r["PlatnikRdAnal"].ToString();
            k.platnikTypKth = 'W';
            k.platnikUlica = r["PlatnikUlica"].ToString();
            k.platnikKodPoczt = r["PlatnikKodPocztowy"].ToString();
            k.pole30 = r["Pole30"].ToString();
            k.przetranDoFK = bool.Parse(r["PrzetranDoFK"].ToString());
            k.rejestrFaktur = r["RejestrFaktur"].ToString();
            k.rokSprzedazy = int.Parse(r["RokSprzedazy"].ToString());
            k.sposobZaplaty = r["SposobZaplaty"].ToString();
            k.srodekTransportu = r["SrodekTransportu"].ToString();
            k.tekstDodatkowy = "";
            k.terminZaplaty = dtz;
            k.typZaplaty = r["TypZaplaty"].ToString();
            // The amount starts at zero and is built up line by line in ImportFAFaktData, which
            // adds each imported line's net plus VAT to it.
            decimal wksw;
            wksw = 0;
            k.walutaKwota = wksw;
            k.walutaPrzelwZl = walPrz;
            k.walutaSymbol = walSym;
            k.wydrukowano = bool.Parse(r["Wydrukowano"].ToString());
            k.wystawilUpowazniony = r["WystawilUpowazniony"].ToString();
            k.zamowienieOferta = r["ZamowienieOferta"].ToString();
            k.znakRozdzielajacy = r["ZnakRozdzielajacy"].ToString();

            k.Dopisz();
          }
          // Checked separately from the header, so the bank and account record is still added for
          // headers imported in an earlier run. If header construction throws, this block is
          // skipped for that row.
          if (!FAFaktNagDodInfo.CzyIstnieje(r["RejestrFaktur"].ToString(), int.Parse(r["NrFaktury"].ToString()),
              int.Parse(r["RokSprzedazy"].ToString()), int.Parse(r["MiesiacSprzedazy"].ToString())))
          {
            FAFaktNagDodInfo k = new FAFaktNagDodInfo();
            k.dataCzas = DateTime.Now;
            k.oper = "ImportM";
            k.miesiacSprzedazy = int.Parse(r["MiesiacSprzedazy"].ToString());
            k.nrFaktury = int.Parse(r["NrFaktury"].ToString());
            k.rejestrFaktur = r["RejestrFaktur"].ToString();
            k.rokSprzedazy = int.Parse(r["RokSprzedazy"].ToString());
            k.rozliczonaZaliczka = false;
            k.bankNasz = r["Bank"].ToString();
            k.kontoNasze = r["KontoBankowe"].ToString();
            k.Dopisz();
          }
        }
        catch (Exception e)
        {
          plikTxt.WriteLine("FAFaktHead-RejNrRokMc=" + r["RejestrFaktur"].ToString().PadLeft(8) + " " + r["NrFaktury"].ToString().PadRight(8) + " " + r["RokSprzedazy"].ToString().PadRight(4) + " " + r["MiesiacSprzedazy"].ToString().PadRight(2) + ":" + e.Message);
        }
      }
    }

    /// <summary>
    /// Imports invoice lines from FAData07 keyed by the header key plus Lp. A line whose header
    /// cannot be found is skipped without a log entry.
    /// </summary>
    private void ImportFAFaktData(StreamWriter plikTxt, Label l2)
    {
      int i = 0;
      DataTable dt = baza.PolDajDT_DA("select * from FAData07");
      DataTable dtlok = new DataTable();
      FAFaktNag fak;
      XTabVat vat;
      foreach (DataRow r in dt.Rows)
      {
        l2.Text = (i++).ToString() + "/" + dt.Rows.Count.ToString(); l2.Refresh();
        try
        {
          // The VAT lookup uses the company's current period and the row's rate. It runs before
          // the existence check, so it happens even for lines that are skipped.
          vat = XTabVat.DajObiekt(CntrlXOkresy.okresFirmy.okresO, float.Parse(r["VatProcent"].ToString()));
          if (!FAFaktPoz.CzyIstnieje(r["RejestrFaktur"].ToString(), int.Parse(r["NrFaktury"].ToString()),
            int.Parse(r["RokSprzedazy"].ToString()), int.Parse(r["MiesiacSprzedazy"].ToString()), int.Parse(r["Lp"].ToString())))
          {
            fak = FAFaktNag.DajObiekt(r["RejestrFaktur"].ToString(), int.Parse(r["NrFaktury"].ToString()),
              int.Parse(r["RokSprzedazy"].ToString()), int.Parse(r["MiesiacSprzedazy"].ToString()));
            if (fak != null)
            {
              FAFaktPoz k = new FAFaktPoz();
              k.dataCzas = DateTime.Now;
              k.oper = "ImportM";
              k.nrFaktury = int.Parse(r["NrFaktury"].ToString());
              k.rejestrFaktur = r["RejestrFaktur"].ToString();
              k.rokSprzedazy = int.Parse(r["RokSprzedazy"].ToString());
              k.miesiacSprzedazy = int.Parse(r["MiesiacSprzedazy"].ToString());
              k.lp = int.Parse(r["Lp"].ToString());
              k.cenaJednostkowa = decimal.Parse(r["CenaJednostkowa"].ToString());
              k.cenaPoUpuscie = decimal.Parse(r["CenaPoUpuscie"].ToString());
              k.cenIleMiejscDzies = 2;
              k.ilosc = decimal.Parse(r["Ilosc"].ToString());
              k.jednostkaMiary = r["JednostkaMiary"].ToString();
              k.kodCennika = r["KodCennika"].ToString();
              k.kodPozycjiCennikowej = r["KodPozycjiCennikowej"].ToString();
              k.nazwaCennika = r["NazwaCennika"].ToString();
              k.nettoWartosc = decimal.Parse(r["NettoWartosc"].ToString());
              k.upustProcent = decimal.Parse(r["UpustProcent"].ToString());
              k.upustWartosc = decimal.Parse(r["UpustWartosc"].ToString());
              k.vatProcent = decimal.Parse(r["VatProcent"].ToString());
              k.vatWartosc = decimal.Parse(r["VatWartosc"].ToString());
              k.nazwaPozycji1 = r["NazwaPOzycji1"].ToString();
              k.nazwaPozycji2 = r["NazwaPOzycji2"].ToString();
              k.nazwaPozycji3 = r["NazwaPOzycji3"].ToString();
              k.nazwaPozycji4 = r["NazwaPOzycji4"].ToString();
              k.nazwaPozycji5 = r["NazwaPOzycji5"].ToString();
              k.nrLinii = 0;
              k.tekst = "";
              k.pozycjaZaliczkowa = bool.Parse(r["PozycjaZaliczkowa"].ToString());
              k.sWW = r["SWW"].ToString();
              k.syMag = int.Parse(r["SyMag"].ToString());
              k.syZak = int.Parse(r["SyZak"].ToString());
              k.syMat = r["SyMat"].ToString();
              k.wyrCen = int.Parse(r["WyrCen"].ToString());
              k.pozVat = vat.pozVat;
              k.Dopisz();
              // Running gross total on the header. Starting from 0, a line with net 100 and VAT 23
              // gives 123, and a next line with 50 and 11.5 gives 184.5. Only newly added lines
              // are counted, so a rerun does not add them twice.
              fak.walutaKwota = fak.walutaKwota.Value + k.nettoWartosc.Value + k.vatWartosc.Value;
              // The header is saved after every line, so the total stays correct even if a later
              // line fails.
              fak.Modyfikuj();
            }
          }
        }
        catch (Exception e)
        {
          plikTxt.WriteLine("FAFaktData-RejNrRokMcLp=" + r["RejestrFaktur"].ToString().PadLeft(8) + " " + r["NrFaktury"].ToString().PadRight(8) + " " + r["RokSprzedazy"].ToString().PadRight(4) + " " + r["MiesiacSprzedazy"].ToString().PadRight(2) + " " + r["Lp"].ToString().PadRight(4) + ":" + e.Message);
        }
      }
    }



    /// <summary>
    /// Imports correction headers keyed by correction register, number, year and month. The invoice
    /// being corrected is read first, and its key and all payer fields are copied from that invoice
    /// rather than from the source row.
    /// </summary>
    private void ImportKorHead02(StreamWriter plikTxt, Label l2)
    {
      int i = 0;
      DataTable dt = baza.PolDajDT_DA("select * from KorHead02");
      DataTable dtlok = new DataTable();
      FAFaktNag fak;
      foreach (DataRow r in dt.Rows)
      {
        l2.Text = (i++).ToString() + "/" + dt.Rows.Count.ToString(); l2.Refresh();
        try
        {
          if (!FAKorNag.CzyIstnieje(r["RejestrKorekt"].ToString(), int.Parse(r["NrKorekty"].ToString()),
              int.Parse(r["RokKorekty"].ToString()), int.Parse(r["MiesiacKorekty"].ToString())))
          {
            // When no invoice matches, the following fak dereferences throw, and the correction
            // row ends in the catch and is logged.
            fak = FAFaktNag.DajObiekt(r["RejestrFaktur"].ToString(), int.Parse(r["NrFaktury"].ToString()), int.Parse(r["RokFaktury"].ToString()), int.Parse(r["MiesiacFaktury"].ToString()));
            // The due date falls back to the correction date when TerminZaplaty is empty.
            DateTime dtz = string.IsNullOrEmpty(r["TerminZaplaty"].ToString()) ? DateTime.ParseExact(r["DataKorekty"].ToString(), "yyyyMMdd", null) 
              : DateTime.ParseExact(r["TerminZaplaty"].ToString(), "yyyyMMdd", null);
            string pk = r["Przyczyna"].ToString();
            // The reason is cut to its first 128 characters, so a 200-character text keeps
            // characters 0 to 127.
            if (pk.Length > 128)
            {
              pk = pk.Substring(0, 128);
            }

            FAKorNag k = new FAKorNag();
            k.dataCzas = DateTime.Now;
            k.oper = "ImportM";
            k.miesiacKorekty = int.Parse(r["MiesiacKorekty"].ToString());
            k.miesiacSprzedazy = fak.miesiacSprzedazy.Value;
            k.nazwaSposobuZaplaty = r["NazwaSposobuZaplaty"].ToString();
            k.nrFaktury = fak.nrFaktury.Value;
            k.platnikMiejscowosc = fak.platnikMiejscowosc;
            k.platnikNaKth1 = fak.platnikNaKth1;
            k.platnikNaKth2 = fak.platnikNaKth2;
            k.platnikNaKth3 = fak.platnikNaKth3;
            k.platnikNaKth4 = fak.platnikNaKth4;
            k.platnikNaKth5 = fak.platnikNaKth5;
            k.platnikNaKth6 = fak.platnikNaKth6;
            k.platnikNaSkrKth = fak.platnikNaSkrKth;
            k.platnikNIP = fak.platnikNIP;
            k.platnikNrDomu = fak.platnikNrDomu;
            k.platnikNrLokalu = fak.platnikNrLokalu;
            k.platnikPoczta = fak.platnikPoczta;
            k.platnikSyKraj = fak.platnikSyKraj;
            k.platnikSyKth = fak.platnikSyKth;
            k.platnikSySlow = fak.platnikSySlow;
            k.platnikTypKth = fak.platnikTypKth;
            k.platnikUlica = fak.platnikUlica;
            k.platnikKodPoczt = fak.platnikKodPoczt;
            k.przetranDoFK = bool.Parse(r["PrzetranDoFK"].ToString());
            k.rejestrFaktur = fak.rejestrFaktur;
            k.rokKorekty = int.Parse(r["RokKorekty"].ToString());
            k.rokSprzedazy = fak.rokSprzedazy.Value;
            k.sposobZaplaty = r["SposobZaplaty"].ToString();
            k.terminZaplaty = dtz;
            k.typZaplaty = r["TypZaplaty"].ToString();
            k.wydrukowano = bool.Parse(r["Wydrukowano"].ToString());
            k.wystawilUpowazniony = r["WystawilUpowazniony"].ToString();
            k.znakRozdzielajacy = r["ZnakRozdzielajacy"].ToString();


            k.dataKorekty = DateTime.ParseExact(r["DataKorekty"].ToString(), "yyyyMMdd", null);
            k.formatNumeruKorekty = r["FormatNumeruKorekty"].ToString();
            k.nrKorekty = int.Parse(r["NrKorekty"].ToString());
            k.przyczynaKorekty = pk;
            k.rejestrKorekt = r["RejestrKorekt"].ToString();
            k.Dopisz();
          }

        }
        catch (Exception e)
        {
          plikTxt.WriteLine("KorHead02-RejNrRokMc=" + r["RejestrKorekt"].ToString().PadRight(8) + " " + r["NrKorekty"].ToString().PadLeft(8) + " " + r["RokKorekty"].ToString().PadLeft(4) + " " + r["MiesiacKorekty"].ToString().PadLeft(2) + ":" + e.Message);
        }
      }

    }
    /// <summary>
    /// Imports correction lines from KoData03. Each line is matched to its correction header and,
    /// through that header's invoice key and LpFakt, to the original invoice line. It therefore
    /// depends on ImportKorHead02 and ImportFAFaktData having run.
    /// </summary>
    private void ImportKoData03(StreamWriter plikTxt, Label l2)
    {
      int i = 0;
      DataTable dt = baza.PolDajDT_DA("select * from KoData03");
      DataTable dtlok = new DataTable();
      foreach (DataRow r in dt.Rows)
      {
        l2.Text = (i++).ToString() + "/" + dt.Rows.Count.ToString(); l2.Refresh();
        try
        {
          // The existence check and the stored lp both use LpFakt.
          if (!FAKorPoz.CzyIstnieje(r["RejestrKorekty"].ToString(), int.Parse(r["NrKorekty"].ToString()),
              int.Parse(r["RokKorekty"].ToString()), int.Parse(r["MiesiacKorekty"].ToString()), int.Parse(r["LpFakt"].ToString())))
          {
            FAKorNag kor = FAKorNag.DajObiekt(r["RejestrKorekty"].ToString(), int.Parse(r["NrKorekty"].ToString()),
              int.Parse(r["RokKorekty"].ToString()), int.Parse(r["MiesiacKorekty"].ToString()));
            FAFaktPoz poz = FAFaktPoz.DajObiekt(kor.rejestrFaktur, kor.nrFaktury.Value, kor.rokSprzedazy.Value, kor.miesiacSprzedazy.Value,
              int.Parse(r["LpFakt"].ToString()));

            XTabVat vat = XTabVat.DajObiekt(CntrlXOkresy.okresFirmy.okresO, float.Parse(r["VatProcent"].ToString()));

            FAKorPoz k = new FAKorPoz();
            k.dataCzas = DateTime.Now;
            k.oper = "ImportM";
            k.nrKorekty = int.Parse(r["NrKorekty"].ToString());
            k.rejestrKorekt = r["RejestrKorekty"].ToString();
            k.rokKorekty = int.Parse(r["RokKorekty"].ToString());
            k.miesiacKorekty = int.Parse(r["MiesiacKorekty"].ToString());
            k.lp = int.Parse(r["LpFakt"].ToString());
            k.kodCennika = r["KodCennika"].ToString();
            k.kodPozycjiCennikowej = r["KodPozycjiCennikowej"].ToString();
            k.nazwaCennika = r["NazwaCennika"].ToString();
            k.nazwaPozycji1 = r["NazwaPOzycji1"].ToString();
            k.nazwaPozycji2 = r["NazwaPOzycji2"].ToString();
            k.nazwaPozycji3 = r["NazwaPOzycji3"].ToString();
            k.nazwaPozycji4 = r["NazwaPOzycji4"].ToString();
            k.nazwaPozycji5 = r["NazwaPOzycji5"].ToString();
            k.ilosc = decimal.Parse(r["Ilosc"].ToString());
            k.jednostkaMiary = r["JednostkaMiary"].ToString();
            k.vatProcent = decimal.Parse(r["VatProcent"].ToString());
            // Net and VAT are stored as differences from the original invoice line. A line netted
            // at 100 and corrected to 80 is stored as -20. Quantity and unit price are stored as
            // given in the source, not as differences.
            k.vatWartosc = decimal.Parse(r["VatWartosc"].ToString()) - poz.vatWartosc.Value;
            k.sWW = r["SWW"].ToString();
            k.syMag = int.Parse(r["SyMag"].ToString());
            k.syZak = int.Parse(r["SyZak"].ToString());
            k.syMat = r["SyMat"].ToString();
            k.wyrCen = int.Parse(r["WyrCen"].ToString());
            k.cena = decimal.Parse(r["CenaJednostkowa"].ToString());
            k.nettoWartosc = decimal.Parse(r["NettoWartosc"].ToString()) - poz.nettoWartosc.Value;
            k.pozVat = vat.pozVat;

            k.Dopisz();
          }

        }
        catch (Exception e)
        {
          plikTxt.WriteLine("FAKoData03-RejNrRokMcLp=" + r["RejestrKorekty"].ToString().PadRight(8) + " " + r["NrKorekty"].ToString().PadLeft(8) + " " + r["RokKorekty"].ToString().PadLeft(4) + " " + r["MiesiacKorekty"].ToString().PadLeft(2) + " " + r["LpKor"].ToString().PadLeft(4) + ":" + e.Message);
        }
      }
    }

    /// <summary>
    /// Stores two per-counterparty settings from prmkth02 in XSlKthInfo: the VIP flag under 220VIP
    /// and the discount percent under 210ProcentUpust. Each is keyed by K plus RdAnal and a
    /// seven-digit SlAnal. Unlike the other imports, existing records are updated, not skipped.
    /// </summary>
    private void ImportPrmKth02(StreamWriter plikTxt, Label l2)
    {
      int i = 0;
      string rdAnal, slAnal;
      decimal upust;
      bool vip;

      DataTable dt = baza.PolDajDT_DA("select * from prmkth02");
      DataTable dtlok = new DataTable();
      foreach (DataRow r in dt.Rows)
      {
        // Values are reset at the start of each row so nothing carries over from the previous row.
        rdAnal = ""; slAnal = ""; upust = 0;
        l2.Text = (i++).ToString() + "/" + dt.Rows.Count.ToString(); l2.Refresh();
        try
        {
          // SlAnal goes through int parsing and seven-digit formatting, so 42 becomes 0000042
          // whatever padding the source had.
          rdAnal = r["RdAnal"].ToString(); slAnal = int.Parse(r["SlAnal"].ToString()).ToString("0000000");
          vip = bool.Parse(r["VIP"].ToString());

          // A missing record is first written with default values, then updated below with the
          // actual flag. A new record and an existing one both end with the row's VIP value.
          XSlKthInfo sli = XSlKthInfo.DajObiekt("K" + rdAnal, slAnal, "220VIP");
          if (sli == null)
          {
            sli = new XSlKthInfo();
            sli.dataCzas = DateTime.Now;
            sli.grupaInfo = "FAKT";
            sli.info1War = "false";
            sli.info2War = "";
            sli.oper = "";
            sli.opis = "";
            sli.syInfo = "220VIP";
            sli.syKth = slAnal;
            sli.sySlow = "K" + rdAnal;
            sli.tabela = "XSlKthInfo";
            sli.Dopisz();
          }
          if (vip)
            sli.info1War = "true";
          else
            sli.info1War = "false";
          sli.Modyfikuj();
        }
        catch (Exception e)
        {
          plikTxt.WriteLine("prmkth02-RdAnalSlAnalVIP=" + r["RdAnal"].ToString() + " " + r["SlAnal"].ToString().PadLeft(7) + " " + r["VIP"].ToString() + ":" + e.Message);
        }

        // The discount has its own try block, so a failure on the VIP flag does not stop the
        // discount from being stored, and the reverse also holds.
        try
        {
          upust = decimal.Parse(r["Upust"].ToString());
          XSlKthInfo sli = XSlKthInfo.DajObiekt("K" + rdAnal, slAnal, "210ProcentUpust");
          if (sli == null)
          {
            sli = new XSlKthInfo();
            sli.dataCzas = DateTime.Now;
            sli.grupaInfo = "CRM";
            sli.info1War = "0";
            sli.info2War = "";
            sli.oper = "";
            sli.opis = "";
            sli.syInfo = "210ProcentUpust";
            sli.syKth = slAnal;
            sli.sySlow = "K" + rdAnal;
            sli.tabela = "XSlKthInfo";
            sli.Dopisz();
          }
          // decimal.ToString uses the current culture, so the stored text follows the local
          // decimal separator.
          sli.info1War = upust.ToString();
          sli.Modyfikuj();
        }
        catch (Exception e)
        {
          plikTxt.WriteLine("prmkth02-RdAnalSlAnalUpust=" + r["RdAnal"].ToString() + " " + r["SlAnal"].ToString().PadLeft(7) + " " + r["Upust"].ToString() + ":" + e.Message);
        }
      }
    }


  }
}
