/*
 * Adds or edits one issue record (FAGOperac) for a newspaper year and number. Dodaj or Modyfikuj
 * sets the shared state and shows the form modally. The Shown handler loads the numbers for the
 * year and, in edit mode, fills and locks the fields. The search button and the combo change
 * refresh the price from FAGCeny. OK runs Sprawdz, builds or updates the record, adjusts the
 * number's stock, and saves both in one transaction. The caller gets faGOperac back: null after a
 * cancelled add or a failed save, and the passed entity after a cancelled edit.
 */
using System;
using System.Windows.Forms;
using Infra.Formy;
using Infra.Wyszukiwanie;
using Infra.Bezpieczenstwo;
using Infra.Bazy;

namespace Faktura.FendaRo
{
  public partial class FrmKartotekaGazetWZDM : Form
  {
    private CntrlGazety cntrl;
    private Infra.Bezpieczenstwo.Uprawnienia upr;

    private FAGNumer faGNumer;
    private bool edycja;
    private FAGOperac faGOperac;
    /// <summary>
    /// While true, cbxNumer_SelectedValueChanged returns at once, so the search handler can set
    /// year and number without the combo handler repeating the price lookup.
    /// </summary>
    private bool nicNieRob;
    /// <summary>
    /// Quantities as stored before editing; 0 in add mode. They let the stock change undo the old
    /// record's effect before applying the new one.
    /// </summary>
    private int poczWydano;
    private int poczZwrocono;
    public FrmKartotekaGazetWZDM(Infra.Bezpieczenstwo.Uprawnienia pUpr, CntrlGazety pCntrl)
    {
      InitializeComponent();
      ifeExtender.ExtendForm();
      upr = pUpr;
      cntrl = pCntrl;
    }
    public FAGOperac Dodaj(IWin32Window oknoRodzica)
    {
      // Clearing both references means Sprawdz and btnOk_Click treat this run as a new record,
      // whatever an earlier run left behind.
      faGOperac = null;
      cntrl.faGOperac = null;
      edycja = false;
      ShowDialog(oknoRodzica);
      return faGOperac;
    }
    public FAGOperac Modyfikuj(FAGOperac pEnt, IWin32Window oknoRodzica)
    {
      faGOperac = pEnt;
      cntrl.faGOperac = pEnt;
      edycja = true;
      poczWydano = pEnt.ilosc.Value;
      poczZwrocono = pEnt.iloscZwrot.Value;
      ShowDialog(oknoRodzica);
      return faGOperac;
    }
    private void FrmKartotekaGazetWZDM_Shown(object sender, EventArgs e)
    {
      // Loads the current year's numbers first. In edit mode, setting nedRok below reloads the
      // list for the record's year before its number is selected.
      nedRok.Value = DateTime.Today.Year;
      cntrl.GetDataGNumerRok((int)nedRok.Value, ds);
      if (cbxNumer.Items.Count > 0)
        cbxNumer.SelectedIndex = 0;
      if (edycja)
      {
        nedRok.Value = faGOperac.rok.Value;
        nedRok.Enabled = false;
        // Selecting the number fires SelectedValueChanged, which sets the price from the price
        // table. The stored price must be assigned after it, as the next line does, or the table
        // price would stay.
        cbxNumer.SelectedValue = faGOperac.numer.Value;
        cbxNumer.Enabled = false;
        nedCena.Value = faGOperac.cena.Value;
        // Once an invoice has been issued for the record, its price can no longer be changed.
        nedCena.Enabled = !faGOperac.wystawionaFaktura.Value;
        nedWydano.Value = faGOperac.ilosc.Value;
        datDataWydania.Value = faGOperac.dataWystaw.Value;
        // Return fields are filled only when a positive return quantity was stored.
        if (faGOperac.iloscZwrot > 0)
        {
          nedZwrocono.Value = faGOperac.iloscZwrot.Value;
          datDataZwrotu.Value = faGOperac.dataZwrotu.Value;
        }
      }
    }
    private void cbxNumer_BtnSzukajClick(object sender, EventArgs e)
    {
      nicNieRob = true;
      faGNumer = null;
      faGNumer = cntrl.SzukajNumeru(this);
      if (faGNumer != null)
      {
        nedRok.Value = faGNumer.rok.Value;
        cbxNumer.SelectedValue = faGNumer.numer.Value;
      }
      // The price lookup is done here because nicNieRob suppressed the combo handler's own lookup.
      if (faGNumer != null)
      {
        FAGCeny ceny = FAGCeny.DajObiektDoNumeru(cntrl.xSySlow, cntrl.xSyKth, faGNumer.rok.Value, faGNumer.numer.Value);
        if (ceny == null)
        {
          nedCena.Value = 0;
        }
        else
        {
          nedCena.Value = ceny.cena.Value;
        }
      }
      nicNieRob = false;
    }

    private void nedRok_ValueChanged(object sender, EventArgs e)
    {
      cntrl.GetDataGNumerRok((int)nedRok.Value, ds);
      // Selecting the first item fires SelectedValueChanged, which reloads the price unless
      // nicNieRob is set.
      if (cbxNumer.Items.Count > 0)
        cbxNumer.SelectedIndex = 0;
    }

    private void cbxNumer_SelectedValueChanged(object sender, EventArgs e)
    {
      if (nicNieRob)
      {
        return;
      }
      // Any lookup failure, such as no selected value, is ignored and the price keeps its previous
      // value.
      try
      {
        faGNumer = FAGNumer.DajObiekt((int)nedRok.Value, (int)cbxNumer.SelectedValue);

        FAGCeny ceny = FAGCeny.DajObiektDoNumeru(cntrl.xSySlow, cntrl.xSyKth, faGNumer.rok.Value, faGNumer.numer.Value);
        if (ceny == null)
        {
          nedCena.Value = 0;
        }
        else
        {
          nedCena.Value = ceny.cena.Value;
        }
      }
      catch
      { }
    }

    private void btnOk_Click(object sender, EventArgs e)
    {
      if (!Sprawdz())
      {
        return;
      }
      // The document symbol comes from the global parameter SYDOKWZ; "WZ" is used when that
      // parameter is absent.
      var parGlob = FAParGlob.DajObiekt("SYDOKWZ");
      string symbDok = "WZ";
      if (parGlob != null)
      {
        symbDok = parGlob.wartoscParam;
      }
      if (faGOperac == null)
      {
        // The document number is taken as the next one for the chosen year and symbol.
        var nrDokum = FAGOperac.DajNastNrDok((int)nedRok.Value, symbDok);
        faGOperac = new FAGOperac
        {
          nrDokum = nrDokum,
          numer = (int)cbxNumer.SelectedValue,
          rok = (int)nedRok.Value,
          dataCzas = DateTime.Now,
          oper = upr.Login,
          syKth = cntrl.xSyKth,
          sySlow = cntrl.xSySlow,
          wystawionaFaktura = false,
          iloscZwrot = 0,
          symbDok = symbDok
        };
      }
      faGOperac.cena = (decimal)nedCena.Value;
      faGOperac.dataWystaw = datDataWydania.Value;
      faGOperac.ilosc = (int)nedWydano.Value;
      if (datDataZwrotu.Value != DateTime.MinValue)
      {
        faGOperac.dataZwrotu = datDataZwrotu.Value;
        faGOperac.iloscZwrot = (int)nedZwrocono.Value;
      }
      FAGNumer fAGNumer = FAGNumer.DajObiekt(faGOperac.rok.Value, faGOperac.numer.Value);
      // Restores the old net issue, then applies the new one. Example: edit with old 10 issued and
      // 2 returned, new 12 issued and 3 returned gives 8 - 12 + 3 = -1 to stock. A new issue of 5
      // with no return gives -5.
      fAGNumer.aktualnyStan += (poczWydano - poczZwrocono) - faGOperac.ilosc.Value + faGOperac.iloscZwrot.GetValueOrDefault();

      DostepBd zbd = upr.DajDostepBd();
      zbd.OtworzPolaczenie();
      zbd.OtworzTransakcje();
      try
      {
        // The record is rewritten as a delete followed by an insert. The stock update is in the
        // same transaction, so all three steps commit or roll back together.
        faGOperac.Usun();
        faGOperac.Dopisz();
        fAGNumer.Modyfikuj();
        zbd.ZamknijTransakcje(true);
        zbd.ZamknijPolaczenie();
      }
      catch (Exception ex)
      {
        zbd.ZamknijTransakcje(false);
        zbd.ZamknijPolaczenie();
        // Returning null tells the caller nothing was saved. The form closes either way.
        faGOperac = null;
        MessageBox.Show("Zapis do bazy danych nie powiódł się." + Environment.NewLine + ex.Message, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
      Close();
    }
    private bool Sprawdz()
    {
      // A value that fails to parse becomes 0, which later fails the existence, price or quantity
      // check.
      int i;
      int.TryParse(nedWydano.Text, out i);
      int zwroc;
      int.TryParse(nedZwrocono.Text, out zwroc);
      int rok;
      int.TryParse(nedRok.Text, out rok);
      int nr;
      int.TryParse(cbxNumer.Text, out nr);
      decimal cena;
      decimal.TryParse(nedCena.Text, out cena);

      if (!FAGNumer.CzyIstnieje(rok, nr))
      {
        MessageBox.Show("Brak gazety dla roku:" + nedRok.Text +
        " numer=" + cbxNumer.Text, "Błąd:", MessageBoxButtons.OK, MessageBoxIcon.Error);
        return false;
      }
      if (cena <= 0)
      {
        MessageBox.Show("Błędna cena", "Błąd:", MessageBoxButtons.OK, MessageBoxIcon.Error);
        return false;
      }
      if (i <= 0)
      {
        MessageBox.Show("Ilość wydana musi być > 0", "Błąd:", MessageBoxButtons.OK, MessageBoxIcon.Error);
        return false;
      }
      faGNumer = FAGNumer.DajObiekt(rok, nr);
      if (datDataWydania.Value < faGNumer.dataNumeru.Value)
      {
        MessageBox.Show("Wydanie z magazynu przed datą wydania gazety", "Błąd:", MessageBoxButtons.OK, MessageBoxIcon.Error);
        return false;
      }
      // Returning more than was issued is only checked when a record already exists.
      if (faGOperac != null)
      {
        if (i < zwroc)
        {
          MessageBox.Show("Nie można zwrócić więcej niż zostało wydane z magazynu", "Błąd:", MessageBoxButtons.OK, MessageBoxIcon.Error);
          return false;
        }
      }

      // The check uses current stock plus the previously saved net issue (in edit mode), minus the
      // new issue plus the new return.
      if ((faGNumer.aktualnyStan.Value + (edycja ? poczWydano - poczZwrocono : 0) - i + zwroc) < 0)
      {
        MessageBox.Show("Operacja spowoduje stan ujemny", "Błąd:", MessageBoxButtons.OK, MessageBoxIcon.Error);
        return false;
      }
      // In add mode faGOperac is null, so any return quantity is refused.
      if (zwroc > 0 && faGOperac == null)
      {
        MessageBox.Show("Nie można zwracać gdy nie było wydania", "Błąd:", MessageBoxButtons.OK, MessageBoxIcon.Error);
        return false;
      }
      if (zwroc > 0)
      {
        // The return date must be set and must not be earlier than the number's date or the issue
        // date already stored on the record.
        if (datDataZwrotu.ValueIsDbNull ||
       (DateTime)datDataZwrotu.Value < faGNumer.dataNumeru.Value ||
       (DateTime)datDataZwrotu.Value < faGOperac.dataWystaw.Value)
        {
          MessageBox.Show("Błędna data zwrotu", "Błąd:", MessageBoxButtons.OK, MessageBoxIcon.Error);
          return false;
        }
      }
      return true;
    }
  }
}
