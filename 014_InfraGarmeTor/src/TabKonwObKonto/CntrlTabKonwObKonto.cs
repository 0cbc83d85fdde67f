/*
 * Manages the conversion table that maps objects from source dictionaries to accounts. Every entry
 * point first checks permission XX/SLOW/TABKONW through upr; when refused it shows a message and
 * opens nothing. Browsing, picking and add/modify go through FrmTabKonwObKonto and
 * FrmTabKonwObKontoDM. UsunWyk and Aktualizacja work inside one database transaction from
 * upr.DajDostepBd: they commit and close on success, and roll back, close and show an error on any
 * exception, which is not rethrown. Aktualizacja brings the table's symbol rows into line with the
 * current contents of the source dictionary, which it reads through CntrlRefleksja.
 */
using System;
using System.Data;
using System.Windows.Forms;

using Infra.Bazy;
using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra.Standardy;
using Infra.GarmeTor.Refleksja;

namespace Infra.GarmeTor.TabKonwObKonto
{
  [InfraExecutable("Infra", "Tablica konwersji obiekty - konto")]
  public class CntrlTabKonwObKonto
  {
    /// <summary>
    /// Permissions object. It is used for the permission checks, for getting database access and
    /// for the login stamped as operator on every record this class writes.
    /// </summary>
    private Uprawnienia upr;
    /// <summary>
    /// Holds the most recently created browse form. Each PokazSlownik or Szukaj call replaces it
    /// with a new instance.
    /// </summary>
    private FrmTabKonwObKonto f;

    public CntrlTabKonwObKonto(Uprawnienia upr)
    {
      this.upr = upr;
    }
    /// <summary>
    /// Builds a new controller on every call; no instance is cached or shared.
    /// </summary>
    public static CntrlTabKonwObKonto DajUchwyt(Uprawnienia upr)
    {
      return new CntrlTabKonwObKonto(upr);
    }
    #region Slownik
    //Slownik
    [InfraExecutable("Infra", "Tablica konwersji obiekty - konto")]
    [InfraPerm("XX", "SLOW", "TABKONW")]
    public void PokazSlownik()
    {
      // Shows the form modally with no parent window.
      PokazSlownik(true,null);
    }

    /// <summary>
    /// With modal true, ShowDialog blocks until the form closes. With false, Show returns at once
    /// and the form stays open.
    /// </summary>
    public void PokazSlownik(bool modal, IWin32Window oknoRodzica)
    {
      if (!upr.CzyUprawniony("XX", "SLOW", "TABKONW"))
      {
        OknaDialogowe.BrakUprawnieniaDoFunkcji();
        return;
      }

      f = new FrmTabKonwObKonto(upr, this);
      if (modal) { f.ShowDialog(oknoRodzica); }
      else { f.Show(oknoRodzica); }
    }
    /// <summary>
    /// Opens the form in picking mode and returns whatever f.Szukaj yields. Returns null when
    /// permission is refused.
    /// </summary>
    public XTabKonwWyk Szukaj(IWin32Window oknoRodzica)
    {
      if (!upr.CzyUprawniony("XX", "SLOW", "TABKONW"))
      {
        OknaDialogowe.BrakUprawnieniaDoFunkcji();
        return null;
      }

      f = new FrmTabKonwObKonto(upr, this);
      return f.Szukaj(oknoRodzica);
    }

    /// <summary>
    /// Saves the entity directly, with no dialog and no transaction opened here.
    /// </summary>
    internal void DopiszWykInt(XTabKonwWyk ent)
    {
      ent.Dopisz();
    }
    /// <summary>
    /// Saves changes directly, with no dialog and no transaction opened here.
    /// </summary>
    internal void ModyfikujWykInt(XTabKonwWyk ent)
    {
      ent.Modyfikuj();
    }
    /// <summary>
    /// Opens the add/modify dialog and returns its result.
    /// </summary>
    internal XTabKonwWyk DopiszWyk(IWin32Window oknoRodzica)
    {
      var frm = new FrmTabKonwObKontoDM(this, upr);
      return frm.Dopisz(oknoRodzica);
    }
    internal XTabKonwWyk ModyfikujWyk(XTabKonwWyk ent, IWin32Window oknoRodzica)
    {
      var frm = new FrmTabKonwObKontoDM(this, upr);
      return frm.Modyfikuj(ent, oknoRodzica);
    }
    /// <summary>
    /// The kind of confirmation depends on whether symbol rows exist for ent.syTabKonw. Only a Yes
    /// answer leads to deletion.
    /// </summary>
    internal void UsunWyk(XTabKonwWyk ent)
    {
      DialogResult res;
      // A count above zero gets a stronger warning that the whole definition will be deleted. Zero
      // gets the standard delete prompt.
      if (XTabKonwSymbole.IleSymboliDlaTablicyKonwersji(ent.syTabKonw) > 0)
      {
        res = OknaDialogowe.QuestionSzablon("Dla konwersji " + ent.syTabKonw + " występuje definicja konwersji. Usunąć całą definicję?", "Uwaga");
      }
      else
      {
        res = OknaDialogowe.Usunac(null);
      }

      if (res == DialogResult.Yes)
      {
        DostepBd dostepBd = upr.DajDostepBd();
        dostepBd.OtworzPolaczenie();
        dostepBd.OtworzTransakcje();
        try
        {
          ent.Usun();

          // The commit happens only after Usun succeeds; the connection is closed on both paths.
          dostepBd.ZamknijTransakcje(true);
          dostepBd.ZamknijPolaczenie();
        }
        catch (Exception ex)
        {
          dostepBd.ZamknijTransakcje(false);
          dostepBd.ZamknijPolaczenie();
          OknaDialogowe.ErrorSzablon("Usunięcie nie powiodło się", ex);
        }
      }
    }
    /// <summary>
    /// Both tables are cleared before refilling, so repeated reloads do not pile up duplicate rows.
    /// Header rows are loaded before symbol rows.
    /// </summary>
    internal void GetData(DSTabKonwObKonto ds)
    {
      ds.XTabKonwSymbole.Clear();
      ds.XTabKonwWyk.Clear();

      XTabKonwWyk.DajWszystkoFrmTabKonwObKonto(ds);
      XTabKonwSymbole.DajWszystkoFrmTabKonwObKonto(ds);
    }
    /// <summary>
    /// Returns "" when the lookup found no row, so callers can pass the result of Rows.Find
    /// straight in.
    /// </summary>
    private static string DajWartosc(DataRow dataRow, string kolumna)
    {
      return dataRow == null ? "" : dataRow[kolumna].ToString();
    }
    /// <summary>
    /// Runs in two passes inside one transaction. The first pass walks every row of dictionary
    /// ent.sySlow and adds or renames its symbol. The second pass walks the stored symbols, deletes
    /// those with no dictionary row and refreshes analytics or account names according to algKonw.
    /// </summary>
    internal void Aktualizacja(XTabKonwWyk ent)
    {
      DostepBd dostepBd = upr.DajDostepBd();
      dostepBd.OtworzPolaczenie();
      dostepBd.OtworzTransakcje();
      try
      {
        // Fetches every row of the dictionary named by ent.sySlow; dataTable is used again for the
        // lookups in the second pass.
        CntrlRefleksja cRefleksja = new CntrlRefleksja(upr);
        DataTable dataTable = cRefleksja.DajWszystko(ent.sySlow);
        foreach (DataRow dataRow in dataTable.Rows)
        {
          string symKolKthSlw = "";
          string kolNaSrk = "";
          // The symbol and name columns are picked by the first letter of sySlow, and 'X' codes
          // are split further by the full code. For example, "XSZ" reads SyZak and NaZak. A code
          // that matches no case leaves both values "". An empty sySlow makes [0] throw, and the
          // outer catch then rolls everything back.
          switch (ent.sySlow[0])
          {
            case 'K'://XKT
              symKolKthSlw = dataRow["SyKth"].ToString();
              kolNaSrk = dataRow["NaSkrKth"].ToString();
              break;

            case 'I'://XSI
              symKolKthSlw = dataRow["SyAnal"].ToString();
              kolNaSrk = dataRow["NazwaSkr"].ToString();
              break;

            case 'R':
              symKolKthSlw = dataRow["SyAnal"].ToString();
              kolNaSrk = dataRow["NazwaSkr"].ToString();
              break;

            case 'O':
              symKolKthSlw = dataRow["NrEwid"].ToString();
              kolNaSrk = dataRow["NazwaSkr"].ToString();
              break;

            case 'X':
              switch (ent.sySlow)
              {
                case "XUS":
                  symKolKthSlw = dataRow["NrUs"].ToString();
                  kolNaSrk = dataRow["NazwaSkr"].ToString();
                  break;

                case "XKP":
                  symKolKthSlw = dataRow["NrEwid"].ToString();
                  kolNaSrk = dataRow["NazwaSkr"].ToString();
                  break;

                case "XSK":
                  symKolKthSlw = dataRow["Kod"].ToString();
                  kolNaSrk = dataRow["NazwaSkr"].ToString();
                  break;

                case "XSS":
                  symKolKthSlw = dataRow["Kod"].ToString();
                  kolNaSrk = dataRow["NazwaSkr"].ToString();
                  break;

                case "XSW":
                  symKolKthSlw = dataRow["Kod"].ToString();
                  kolNaSrk = dataRow["NazwaSkr"].ToString();
                  break;

                case "XSZ":
                  symKolKthSlw = dataRow["SyZak"].ToString();
                  kolNaSrk = dataRow["NaZak"].ToString();
                  break;

                case "XSM":
                  symKolKthSlw = dataRow["SyZaMa"].ToString();
                  kolNaSrk = dataRow["NaMag"].ToString();
                  break;

                case "XGA":
                  symKolKthSlw = dataRow["SyGrAsort"].ToString();
                  kolNaSrk = dataRow["NaGrAsort"].ToString();
                  break;

                case "XRA":
                  symKolKthSlw = dataRow["SyParRoAsCiag"].ToString();
                  kolNaSrk = dataRow["NaRoAs"].ToString();
                  break;

                case "XTA":
                  symKolKthSlw = dataRow["SyTypAs"].ToString();
                  kolNaSrk = dataRow["NaTypAs"].ToString();
                  break;

                case "XPA":
                  symKolKthSlw = dataRow["SyParRoAs"].ToString();
                  kolNaSrk = dataRow["NaParRoAs"].ToString();
                  break;

                case "XFP":
                  symKolKthSlw = dataRow["SyFormyPraw"].ToString();
                  kolNaSrk = dataRow["Nazwa"].ToString();
                  break;
              }
              break;
          }
       
          // Looks up the stored symbol for the company's current period, this table and the
          // dictionary symbol.
          XTabKonwSymbole xTabKonwSymbole = XTabKonwSymbole.DajObiekt(CntrlXOkresy.okresFirmy.okresO, ent.syTabKonw, symKolKthSlw);
          
          if (xTabKonwSymbole != null)
          {
            // When the target period equals the source period, the name just read from the row is
            // used. It is written only if it differs, with the time and operator stamped.
            if (xTabKonwSymbole.okresODocelowy == xTabKonwSymbole.okresO)
            {
              if (xTabKonwSymbole.nzSymbolSySlow != kolNaSrk)
              {
                xTabKonwSymbole.nzSymbolSySlow = kolNaSrk;
                xTabKonwSymbole.dataCzas = DateTime.Now;
                xTabKonwSymbole.oper = upr.Login;

                xTabKonwSymbole.Modyfikuj();
              }
            }
            else
            {
              // When the periods differ, the object is fetched again in the target period and its
              // short name is taken through INazwaSkr. If no object exists there, the record is
              // left as it is.
              IKlasaDziedzinowa inf = cRefleksja.DajObiekt(ent.sySlow, symKolKthSlw, xTabKonwSymbole.okresODocelowy.Value);
              
              if (inf != null)
              {
                kolNaSrk = (inf as INazwaSkr).DajNazweSkr();
                if (xTabKonwSymbole.nzSymbolSySlow != kolNaSrk)
                {
                  xTabKonwSymbole.nzSymbolSySlow = kolNaSrk;
                  xTabKonwSymbole.dataCzas = DateTime.Now;
                  xTabKonwSymbole.oper = upr.Login;
                  
                  xTabKonwSymbole.Modyfikuj();
                }
              }
            }
          }
          else //dopisz
          {
            // A new symbol gets the current company period as both source and target period, an
            // empty analytics field and account, and the current login and time as both creator
            // and modifier.
            xTabKonwSymbole = new XTabKonwSymbole(CntrlXOkresy.okresFirmy.okresO, ent.syTabKonw, symKolKthSlw, kolNaSrk, CntrlXOkresy.okresFirmy.okresO, null, "", "", upr.Login, DateTime.Now, upr.Login, DateTime.Now);
            xTabKonwSymbole.Dopisz();
          }

        }//zapełnienie symboli dla tablicy
        // Reloads every symbol of this table, including those added just above; the fill lands in
        // the dataset's first table.
        DataSet dataSet = new DataSet();
        XTabKonwSymbole.DajWszystkoOkresOSyTabKonw(dataSet, ent.syTabKonw);
        foreach (DataRow dataRow in dataSet.Tables[0].Rows)//usunięcie nieistniejących symboli
        {
          DataRow dataRowREFL = null;
          string nazwaSkr = "";

          switch (ent.sySlow[0])
          {
            case 'K'://XKT
              // Each key array must match dataTable's primary key in column count and order. 'K'
              // uses (sySlow, symbol), while 'I' and 'R' put the current period, cast to short,
              // first. A mismatch makes Find throw and rolls back the whole update.
              dataRowREFL = dataTable.Rows.Find(new object[] { ent.sySlow, dataRow["SymbolSySlow"].ToString() });
              nazwaSkr = DajWartosc(dataRowREFL, "NaSkrKth");
              break;

            case 'I'://XSI
              dataRowREFL = dataTable.Rows.Find(new object[] { (short)CntrlXOkresy.okresFirmy.okresO, ent.sySlow, dataRow["SymbolSySlow"].ToString() });
              nazwaSkr = DajWartosc(dataRowREFL, "NazwaSkr");
              break;
            
            case 'R':
              dataRowREFL = dataTable.Rows.Find(new object[] { (short)CntrlXOkresy.okresFirmy.okresO, ent.sySlow, dataRow["SymbolSySlow"].ToString() });
              nazwaSkr = DajWartosc(dataRowREFL, "NazwaSkr");
              break;
            
            case 'O':
              // Here the stored symbol is parsed as Int32. A non-numeric symbol throws
              // FormatException, which also rolls back everything.
              dataRowREFL = dataTable.Rows.Find(new object[] { Int32.Parse(dataRow["SymbolSySlow"].ToString()), ent.sySlow });
              nazwaSkr = DajWartosc(dataRowREFL, "NazwaSkr");
              break;
            
            case 'X':
              switch (ent.sySlow)
              {
                case "XUS":
                  dataRowREFL = dataTable.Rows.Find(new object[] { dataRow["SymbolSySlow"].ToString() });
                  nazwaSkr = DajWartosc(dataRowREFL, "NazwaSkr");
                  break;
                
                case "XKP":
                  dataRowREFL = dataTable.Rows.Find(new object[] { Int32.Parse(dataRow["SymbolSySlow"].ToString()), ent.sySlow });
                  nazwaSkr = DajWartosc(dataRowREFL, "NazwaSkr");
                  break;
                
                case "XSK":
                  dataRowREFL = dataTable.Rows.Find(new object[] { ent.sySlow, dataRow["SymbolSySlow"].ToString() });
                  nazwaSkr = DajWartosc(dataRowREFL, "NazwaSkr");
                  break;

                case "XSS":
                  dataRowREFL = dataTable.Rows.Find(new object[] { ent.sySlow, dataRow["SymbolSySlow"].ToString() });
                  nazwaSkr = DajWartosc(dataRowREFL, "NazwaSkr");
                  break;

                case "XSW":
                  dataRowREFL = dataTable.Rows.Find(new object[] { ent.sySlow, dataRow["SymbolSySlow"].ToString() });
                  nazwaSkr = DajWartosc(dataRowREFL, "NazwaSkr");
                  break;

                case "XSZ":
                  dataRowREFL = dataTable.Rows.Find(new object[] { (short)CntrlXOkresy.okresFirmy.okresO, dataRow["SymbolSySlow"].ToString() });
                  nazwaSkr = DajWartosc(dataRowREFL, "NaZak");
                  break;

                case "XSM":
                  dataRowREFL = dataTable.Rows.Find(new object[] { (short)CntrlXOkresy.okresFirmy.okresO, dataRow["SymbolSySlow"].ToString() });
                  nazwaSkr = DajWartosc(dataRowREFL, "NaMag");
                  break;

                case "XGA":
                  dataRowREFL = dataTable.Rows.Find(new object[] { (short)CntrlXOkresy.okresFirmy.okresO, dataRow["SymbolSySlow"].ToString() });
                  nazwaSkr = DajWartosc(dataRowREFL, "NaGrAsort");
                  break;

                case "XRA":
                  dataRowREFL = dataTable.Rows.Find(new object[] { (short)CntrlXOkresy.okresFirmy.okresO, dataRow["SymbolSySlow"].ToString() });
                  nazwaSkr = DajWartosc(dataRowREFL, "NaRoAs");
                  break;

                case "XTA":
                  dataRowREFL = dataTable.Rows.Find(new object[] { (short)CntrlXOkresy.okresFirmy.okresO, dataRow["SymbolSySlow"].ToString() });
                  nazwaSkr = DajWartosc(dataRowREFL, "NaTypAs");
                  break;

                case "XPA":
                  dataRowREFL = dataTable.Rows.Find(new object[] { (short)CntrlXOkresy.okresFirmy.okresO, dataRow["SymbolSySlow"].ToString() });
                  nazwaSkr = DajWartosc(dataRowREFL, "NaParRoAs");
                  break;

                case "XFP":
                  dataRowREFL = dataTable.Rows.Find(new object[] { dataRow["SymbolSySlow"].ToString() });
                  nazwaSkr = DajWartosc(dataRowREFL, "Nazwa");
                  break;
              }
              break;
          }

          // No matching dictionary row means the object no longer exists, so its symbol row is
          // deleted.
          if (dataRowREFL == null)//symbol nie istnieje
          {
            XTabKonwSymbole.DataRow2XTabKonwSymbole(dataRow).Usun();
          }
          else
          {
            XTabKonwSymbole xTabKonwSymbole = XTabKonwSymbole.DataRow2XTabKonwSymbole(dataRow);
            // When algKonw is null, nothing beyond the existence check is done for this symbol.
            if (ent.algKonw != null)
              switch (ent.algKonw.Value)
              {
                // For 'A' and 'B', the analytics is looked up in dictionary ent.sySlowAnal. If it
                // is not found, the analytics and its name are cleared, unless they are already
                // empty.
                case 'A':
                case 'B':
                  if (cRefleksja.DajObiekt(ent.sySlowAnal, xTabKonwSymbole.analityka) == null)
                  {
                    if (xTabKonwSymbole.analityka != "")
                    {
                      xTabKonwSymbole.analityka = "";
                      xTabKonwSymbole.nzAnalitykiKonta = "";

                      xTabKonwSymbole.oper = upr.Login;
                      xTabKonwSymbole.dataCzas = DateTime.Now;
                      xTabKonwSymbole.Modyfikuj();

                    }
                    // Skips to the next symbol, so a missing analytics never gets a name written.
                    continue;
                  }
                  // The analytics name is set to nazwaSkr, the short name read from the source
                  // dictionary row found above, and is saved only when it changed.
                  if (xTabKonwSymbole.nzAnalitykiKonta != nazwaSkr)
                  {
                    xTabKonwSymbole.nzAnalitykiKonta = nazwaSkr;

                    xTabKonwSymbole.oper = upr.Login;
                    xTabKonwSymbole.dataCzas = DateTime.Now;
                    xTabKonwSymbole.Modyfikuj();
                  }
                  break;

                // 'N' needs no follow-up.
                case 'N':
                  break;

                // For 'K' and 'L', the account name comes from the account description in the
                // target period. It is updated only when the target period and the Konto column
                // are set, a description exists and its name differs.
                case 'K':
                case 'L':
                  if (xTabKonwSymbole.okresODocelowy.HasValue)
                  {
                    if (!dataRow.IsNull("Konto"))
                    {
                      var xTPKOpis = XTPKOpis.DajObiekt(xTabKonwSymbole.okresODocelowy.Value, dataRow["Konto"].ToString());
                      if (xTPKOpis != null && xTabKonwSymbole.nzAnalitykiKonta != xTPKOpis.nzKonta)
                      {
                        xTabKonwSymbole.nzAnalitykiKonta = xTPKOpis.nzKonta;
                        xTabKonwSymbole.oper = upr.Login;
                        xTabKonwSymbole.dataCzas = DateTime.Now;
                        xTabKonwSymbole.Modyfikuj();
                      }
                    }
                  }
                  break;
              }
          }

        }//i usunięcie nieistniejących symboli dla tablicy
       
        // The commit comes after both passes. An exception in either pass rolls back the
        // additions, renames and deletions together.
        dostepBd.ZamknijTransakcje(true);
        dostepBd.ZamknijPolaczenie();
      }
      catch (Exception ex)
      {
        dostepBd.ZamknijTransakcje(false);
        dostepBd.ZamknijPolaczenie();
        OknaDialogowe.ErrorSzablon("Aktualizacja nie powiodła się", ex);
      }
    }
    /// <summary>
    /// Saves a changed symbol row directly, with no transaction opened here.
    /// </summary>
    internal void ModyfikujSymInt(XTabKonwSymbole ent)
    {
      ent.Modyfikuj();
    }
    #endregion
  }
}
