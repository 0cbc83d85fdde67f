/*
 * Shows the licence list in a grid grouped by company and lets the user add, change and delete
 * licences through the controller. It also opens the company and system dictionaries, prints two
 * C1 reports, and writes one company's licences to an encrypted file. Every edit or refresh
 * reloads the data set through SetData and then puts the cursor back on a row. That row is the
 * edited licence if the controller returned one, otherwise the old row index, or the last row if
 * that index no longer exists.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Text;
using System.Windows.Forms;
using C1.Win.C1Report;

namespace Infra.Licencje
  {
  public partial class FrmNLicencje : Form
    {
    /// <summary>
    /// User rights, passed on to the company and system controllers that the menu handlers create.
    /// </summary>
    Bezpieczenstwo.Uprawnienia upr;
    /// <summary>
    /// Loads the data set and performs add, modify and delete. It also supplies the licences of one
    /// company for the licence file.
    /// </summary>
    CntrlLicencje cntrl;
    /// <summary>
    /// Built once from CryptoInit key and IV and used only when writing licenses.dat.
    /// </summary>
    Kryptografia.RijndaelCrypto crypto;

    internal FrmNLicencje(Bezpieczenstwo.Uprawnienia upr, CntrlLicencje cntrl)
      {
      InitializeComponent();

      infraFormExtender1.ExtendForm();

      this.upr = upr;
      this.cntrl = cntrl;

      crypto = new Kryptografia.RijndaelCrypto(CryptoInit.key, CryptoInit.iv);
      }

    /// <summary>
    /// Refills ds from the controller, then regroups the grid. The tree is drawn in the
    /// DataWaznosci column, and Subtotal with AggregateEnum.None inserts a level-0 node row for
    /// each NFirma value, captioned by "{0}". Any exception during regrouping, such as a missing
    /// column name, is swallowed, so the list still shows, only without grouping.
    /// </summary>
    void SetData()
      {
      cntrl.GetData(ds);
      try
        {
        dgMain.Tree.Style = C1.Win.C1FlexGrid.TreeStyleFlags.Complete;
        dgMain.Tree.Column = dgMain.Cols["DataWaznosci"].Index;
        dgMain.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.Nodes;
        int col = dgMain.Cols.Count - 1;
        dgMain.Subtotal(C1.Win.C1FlexGrid.AggregateEnum.None, 0, dgMain.Cols["NFirma"].Index, col, "{0}");
        }
      catch
        {
        }
      }

    private void FrmLicencje_Load(object sender, EventArgs e)
      {
      SetData();
      try
        {
        dgMain.Tree.Style = C1.Win.C1FlexGrid.TreeStyleFlags.Complete;
        dgMain.Tree.Column = dgMain.Cols["DataWaznosci"].Index;
        dgMain.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.Nodes;
        int col = dgMain.Cols.Count - 1;
        // Clearing first removes the node rows SetData has just inserted, so adding them again
        // leaves one set of group rows.
        dgMain.Subtotal(C1.Win.C1FlexGrid.AggregateEnum.Clear);
        dgMain.Subtotal(C1.Win.C1FlexGrid.AggregateEnum.None, 0, dgMain.Cols["NFirma"].Index, col, "{0}");
        }
      catch
        {
        }
      }

    private void infraForm4Buttons1_DopiszClick(object sender, EventArgs e)
      {
      // Remembered so the cursor can return to the same position when Dodaj returns null.
      int wer = dgMain.Row;
      Licencje wyn = cntrl.Dodaj();
      SetData();
      // A non-null result identifies the new licence by its system and company ids. These are
      // passed as column/value pairs so the reloaded grid can be positioned on it.
      if (wyn != null)
        dgMain._UstawNaWierszu(new string[] { "system", wyn.system.ToString(), "Firma", wyn.firma.ToString() });
      else
        {
        try
          {
          // Setting Row throws if the old index no longer exists after the reload, and the last
          // row is selected instead.
          dgMain.Row = wer;
          }
        catch
          {
          dgMain.Row = dgMain.Rows.Count - 1;
          }
        }
      }

    private void infraForm4Buttons1_OkClick(object sender, EventArgs e)
      {
      }

    private void infraForm4Buttons1_UsunClick(object sender, EventArgs e)
      {
      // Node rows are the company group rows inserted by Subtotal and hold no licence, so they
      // count as no selection.
      if (dgMain._BiezacyRekordIndeks == -1 || dgMain.Rows[dgMain.Row].IsNode)
        Standardy.OknaDialogowe.AsteriskSzablon("Nie zaznaczono pozycji.", "Uwaga!");
      else
        if (Standardy.OknaDialogowe.Usunac(this) == DialogResult.Yes)
          {
          // A licence is identified by the pair of Firma and system values in the current row.
          Licencje licencje = Licencje.DajObiekt(int.Parse(dgMain[dgMain.Row, "Firma"].ToString()), int.Parse(dgMain[dgMain.Row, "system"].ToString()));
          try
            {
            int wer = dgMain.Row;
            // If Usun throws, the catch below reports the failure and the grid is not reloaded.
            cntrl.Usun(licencje);
            SetData();
            try
              {
              dgMain.Row = wer;
              }
            catch
              {
              dgMain.Row = dgMain.Rows.Count - 1;
              }
            }
          catch (Exception ex)
            {
            Standardy.OknaDialogowe.UsuniecieNiePowiodloSie(this, ex);
            }
          }
      }

    private void infraForm4Buttons1_ZmienClick(object sender, EventArgs e)
      {
      if (dgMain._BiezacyRekordIndeks == -1 || dgMain.Rows[dgMain.Row].IsNode)
        Standardy.OknaDialogowe.AsteriskSzablon("Nie zaznaczono pozycji.", "Uwaga!");
      else
        {
        int wer = dgMain.Row;
        Licencje ObiektADL = Licencje.DajObiekt(int.Parse(dgMain[dgMain.Row, "Firma"].ToString()), int.Parse(dgMain[dgMain.Row, "system"].ToString()));
        // Modyfikuj returns the changed object or null. With null, the cursor goes back to the old
        // row index.
        ObiektADL = cntrl.Modyfikuj(ObiektADL);
        SetData();
        if (ObiektADL != null)
          dgMain._UstawNaWierszu(new string[] { "system", ObiektADL.system.ToString(), "Firma", ObiektADL.firma.ToString() });
        else
          {
          try
            {
            dgMain.Row = wer;
            }
          catch
            {
            dgMain.Row = dgMain.Rows.Count - 1;
            }
          }
        }
      }

    private void infraWordExcelToolStrip1_RefreshClick(EventArgs args, object sender)
      {
      int wer = dgMain.Row;
      SetData();
      try
        {
        dgMain.Row = wer;
        }
      catch
        {
        dgMain.Row = dgMain.Rows.Count - 1;
        }
      }


    private void słownikfirmToolStripMenuItem_Click(object sender, EventArgs e)
      {
      CntrlFirmy cKr = new CntrlFirmy(upr);
      cKr.PokazSlownik();
      }

    private void słowniksystemówToolStripMenuItem_Click(object sender, EventArgs e)
      {
      CntrlSystemy cFl = new CntrlSystemy(upr);
      cFl.PokazSlownik();
      }

    private void wyświetlLicencjęToolStripMenuItem_Click(object sender, EventArgs e)
      {
      FrmLicViewer frm = new FrmLicViewer();
      frm.PokazLicencje();
      }

    /// <summary>
    /// The user picks a company, then a folder. Each licence row becomes four lines in
    /// licenses.dat, which is overwritten in UTF-16: unlimited flag, expiry date, code and
    /// workstation count. Each value is turned into UTF-16 bytes, encrypted with crypto and written
    /// as Base64. If the search returns null or the folder dialog is not confirmed, no file is
    /// written.
    /// </summary>
    private void generujLicencjęToolStripMenuItem_Click(object sender, EventArgs e)
      {
      CntrlFirmy c = new CntrlFirmy(upr);
      Firmy firmy = c.Szukaj();
      if (firmy == null)
        return;
      if (fbdFolder.ShowDialog() == DialogResult.OK)
        {
        DataTable tab = cntrl.DajLicencje(firmy.id);
        StreamWriter sw = new StreamWriter(fbdFolder.SelectedPath + "\\licenses.dat", false, System.Text.Encoding.Unicode);
        foreach (DataRow dr in tab.Rows)
          {
          sw.WriteLine(Convert.ToBase64String(crypto.Cipher(System.Text.Encoding.Unicode.GetBytes(dr["Bezterminowa"].ToString()))));
          // The date goes through DateTime.Parse and ToShortDateString, so its text follows the
          // current culture's short date format.
          sw.WriteLine(Convert.ToBase64String(crypto.Cipher(System.Text.Encoding.Unicode.GetBytes(DateTime.Parse(dr["DataWaznosci"].ToString()).ToShortDateString()))));
          string wypelnienie = "                 ";
          // The code is padded with the same run of spaces on both sides before encryption.
          sw.WriteLine(Convert.ToBase64String(crypto.Cipher(System.Text.Encoding.Unicode.GetBytes(wypelnienie + dr["Kod"].ToString() + wypelnienie))));
          sw.WriteLine(Convert.ToBase64String(crypto.Cipher(System.Text.Encoding.Unicode.GetBytes(dr["IloscStanowisk"].ToString()))));
          }

        sw.Close();
        }
      }

    private void drukujWykazlicencjiToolStripMenuItem_Click(object sender, EventArgs e)
      {
      // The definition is read from resources again before each print. Data come from a fresh
      // DSNLicencje filled by DajWszystkoPrezentacja, not from the grid's data set.
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmNLicencje));
      this.report.ReportDefinition = resources.GetString("report.ReportDefinition");
      Formy.C1PrintPreviewForm form1 = new Formy.C1PrintPreviewForm();
      DSNLicencje tmpDS = new DSNLicencje();
      Licencje.DajWszystkoPrezentacja(tmpDS);
      this.report.DataSource.Recordset = tmpDS.Licencje;
      form1.Raport = this.report;
      form1.ShowDialog();
      }

    private void btnDrukuj_CommandClick(object sender, Formy.DropDownClickEventArgs args)
      {
      // Akcja 0 is the button's first command, the full list; any other value prints one company's
      // list. The null sender tells the second handler that the call came from the button.
      if (args.Akcja == 0)
        drukujWykazlicencjiToolStripMenuItem_Click(null, null);
      else
        drukujWykazlicencjiPrzekazanychFirmieToolStripMenuItem_Click(null, null);
      }

    private void drukujWykazlicencjiPrzekazanychFirmieToolStripMenuItem_Click(object sender, EventArgs e)
      {
      int pom = -1;
      // From the button (null sender) the company is taken from the selected grid row; from the
      // menu the user picks it in a search dialog. If no company is found, pom stays -1 and
      // nothing is printed.
      if (sender == null)
        {
        if (dgMain._BiezacyRekordIndeks == -1 || dgMain.Rows[dgMain.Row].IsNode)
          {
          Standardy.OknaDialogowe.AsteriskSzablon("Nie zaznaczono pozycji.", "Uwaga!");
          return;
          }
        pom = int.Parse(dgMain[dgMain.Row, "Firma"].ToString());
        }
      else
        {
        CntrlFirmy c = new CntrlFirmy(upr);
        Firmy firmy = c.Szukaj();
        if (firmy != null)
          pom = firmy.id;
        }
      if (pom == -1)
        return;
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmNLicencje));
      this.report2.ReportDefinition = resources.GetString("report2.ReportDefinition");
      Formy.C1PrintPreviewForm form1 = new Formy.C1PrintPreviewForm();
      DSNLicencje tmpDS = new DSNLicencje();
      Licencje.DajWszystkoWydrukJednejFirmy(tmpDS, pom);
      this.report2.DataSource.Recordset = tmpDS.Licencje;
      form1.Raport = this.report2;
      form1.ShowDialog();
      }

    private void dgMain_OwnerDrawCell(object sender, C1.Win.C1FlexGrid.OwnerDrawCellEventArgs e)
      {
      try
        {
        // The two fixed header rows are drawn unchanged.
        if (e.Row < dgMain.Rows.Fixed)
          {
          e.DrawCell();
          return;
          }
        // A zero workstation count is displayed as "Bez limitu". Only the drawn text changes, not
        // the stored value. Exceptions while drawing are ignored.
        if (e.Col == dgMain.Cols["IloscStanowisk"].Index && e.Text == "0")
          e.Text = "Bez limitu";
        e.DrawCell();
        }
      catch
        {
        }
      }
    }
  }
