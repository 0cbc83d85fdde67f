/*
 * A modal dialog that adds or edits a bank account owned either by a counterparty or by an
 * internal entity, depending on the Slownik mode given to the constructor. A caller builds the
 * form and then calls Dopisz or Modyfikuj, which fill the fields, show the dialog and return ret
 * once it closes. btnOK_Click validates the input, may create a default bank entry, builds a new
 * XKontaBankowe and passes it to the controller's DopiszInt or ModyfikujInt. ret is null after a
 * cancel or a failed save. Changes to the country or the bank rebuild the account number's edit
 * mask from the country format table or from the bank's account pattern.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using Infra.Standardy;
using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra.Automaty;
using Infra.WebAPI;
using Infra.WebAPI.Model;

namespace Infra.GarmeTor {
  public partial class FrmXKontaBankoweDM: System.Windows.Forms.Form {
    /// <summary>
    /// Receives the finished record through DopiszInt or ModyfikujInt.
    /// </summary>
    CntrlXKontaBankowe cntrl;

    /// <summary>
    /// Together with syKlucz, identifies the owner. In add mode both go into the new account, and
    /// syKlucz is also copied into syKth or syPodm according to tryb.
    /// </summary>
    string sySlow = "";
    string syKlucz = "";

    CntrlXKontaBankowe.Slownik tryb;

    Bezpieczenstwo.Uprawnienia upr;

    /// <summary>
    /// Non-null only if the controller call returned without an exception.
    /// </summary>
    XKontaBankowe ret;

    /// <summary>
    /// Set by Modyfikuj. It sends btnOK_Click down the edit path and turns off the IBAN check in
    /// txtNrKonta__CustomValidation.
    /// </summary>
    Boolean modyfikacja;

    XKontaBankowe modyfikowany;
    /// <summary>
    /// Maps program codes to descriptions. The combo shows the key, and the cmbHB handler copies
    /// the value into txtHB. Filled only in XFirmaCechy mode.
    /// </summary>
    Dictionary<string,string> dicHB;
    Dictionary<string, string> dicWB;
    /// <summary>
    /// The formats table is loaded first because PskKraj_OnTextChange and btnOK_Click look up
    /// country formats in it. The mode decides which header control goes into pnlCntrl and whether
    /// the HB/WB combos are usable.
    /// </summary>
    internal FrmXKontaBankoweDM(string sySlow, string syKlucz, CntrlXKontaBankowe cntrl, CntrlXKontaBankowe.Slownik slownik, Bezpieczenstwo.Uprawnienia upr) {
      InitializeComponent();

      dskb = new DSXKontaBankowe();
      dskb.FillFormaty();

      this.sySlow = sySlow;
      this.syKlucz = syKlucz;

      this.cntrl = cntrl;
      tryb = slownik;
      this.upr = upr;

      switch(slownik) {
        case CntrlXKontaBankowe.Slownik.XSlKth: 
          CtrXSlKth ctrxslkth = new CtrXSlKth(sySlow,syKlucz);
          ctrxslkth.Parent = pnlCntrl;
          ctrxslkth.Visible = true;
          this.Text += "z kontrahentem - ";
          cmbHB.Enabled = false;
          cmbWB.Enabled = false;
         
          break;
        case CntrlXKontaBankowe.Slownik.XFirmaCechy:
          CtrXFirmaCechy ctrfc = new CtrXFirmaCechy(sySlow,syKlucz);
          ctrfc.Parent = pnlCntrl;
          ctrfc.Visible = true;
          this.Text += "wewnątrzorganizacyjne - ";
          cmbHB.Enabled = true;
          dicHB = XSlHBProgram.DajDictWszystko();
          cmbHB.DataSource = new BindingSource(dicHB, null );
          cmbHB.DisplayMember = "Key";
          cmbHB.ValueMember = "Value";
          // No program is preselected, so btnOK_Click stores an empty program unless the user
          // picks one.
          cmbHB.SelectedIndex = -1;

          // The entry with an empty key is the "none" choice. Choosing it leaves wb empty.
          dicWB = new Dictionary<string, string>() {{"","brak"}, {"INGMT940", "Wyciąg format MT940 dla ING BŚ"},
          {"BZWBK", "Wyciąg format CSV dla BZ WBK" }, {"RAIFFEISENMT940", "Wyciąg format MT940 dla RAIFFEISEN" },
          {"PKOMT940", "Wyciąg format MT940 dla PKO BP" }, {"PEKAOMT940", "Wyciąg format MT940 dla PEKAO " },
          { "VIDEOTELSZEROKITXT", "Wyciąg VIDOTEL szeroki, tekst " }, { "XML", "Wyciąg XML" }};
          cmbWB.DataSource = new BindingSource(dicWB, null);
          cmbWB.DisplayMember = "Key";
          cmbWB.ValueMember = "Value";
          cmbWB.SelectedIndex = -1;
          break;
      }

      infraFormExtender1.ExtendForm();

    }

    /// <summary>
    /// Defaults a new account to country PL, currency PLN and active, then blocks until the dialog
    /// closes.
    /// </summary>
    internal XKontaBankowe Dopisz(IWin32Window oknoRodzica) {
      this.Text += "dopisywanie";

      pskKraj.Text = "PL";
      pskWaluta.Text = "PLN";
      chkAktywne.Checked = true;
      ShowDialog(oknoRodzica);

      return ret;
    }

    /// <summary>
    /// Copies the entity into the controls and makes country, bank and number read-only, so an edit
    /// can change only the other attributes. The HB and WB codes are looked up in the dictionaries
    /// to select the matching combo item.
    /// </summary>
    internal XKontaBankowe Modyfikuj(XKontaBankowe ent, IWin32Window oknoRodzica) {
      this.Text += "modyfikacja";
      modyfikacja = true;
      modyfikowany = ent;

      pskKraj.Text = modyfikowany.syKraj;
      pskBank.Text = modyfikowany.nrBanku;
      txtNrKonta.Text = ent.nrKonta;
      pskTytKonta.Text = modyfikowany.kodTytuluKonta;
      pskWaluta.Text = modyfikowany.syWaluty;
      chkIBAN.Checked = modyfikowany.kontoIBAN.Value;
      chkGlowne.Checked = modyfikowany.czyGlowne.Value;
      chkAktywne.Checked = modyfikowany.aktywny.Value;

      if (!string.IsNullOrEmpty( modyfikowany.hBProgram))
        {
        cmbHB.SelectedText = modyfikowany.hBProgram;
        cmbHB.SelectedValue = dicHB[modyfikowany.hBProgram];
        }
      if (!string.IsNullOrEmpty(modyfikowany.wBFormat)) {
        cmbWB.SelectedText = modyfikowany.wBFormat;
        cmbWB.SelectedValue = dicWB[modyfikowany.wBFormat];
      }

      if (ent.doDnia != null) {
        dtpDoDnia.Value = ent.doDnia.Value;
      }

      pskKraj.ReadOnly = true;
      pskBank.ReadOnly = true;
      txtNrKonta.ReadOnly = true;

      ShowDialog(oknoRodzica);

      return ret;
    }

    private void btnAnuluj_Click(object sender, EventArgs e) {
      ret = null;
      Close();
    }

    /// <summary>
    /// Runs only when InfraFormExtender.Validate(this) passes, and this includes the IBAN custom
    /// validation.
    /// </summary>
    private void btnOK_Click(object sender, EventArgs e) {
      if (InfraFormExtender.Validate(this)) {
        XSlBank xsb = null;
        // With no bank given, the country's default bank is reused or created. The new bank gets
        // the first unused zero-padded 8-digit number: if "00000001" and "00000002" exist, the
        // loop stops at i=3 and the number is "00000003".
        if (string.IsNullOrWhiteSpace(pskBank.Text)) {
          xsb = XSlBank.DajObiekt("Bank domyślny " + pskKraj.Text, pskKraj.Text);
          if (xsb == null) {
            int i = 0;
            do {
              i++;
            } while (XSlBank.CzyIstnieje(i.ToString().PadLeft(8, '0')));
            try {
              // The bank's account pattern comes from the country format table. Any exception
              // here, including a missing format, cancels the save.
              xsb = new XSlBank(i.ToString().PadLeft(8, '0'), pskKraj.Text, "Bank domyślny " + pskKraj.Text, "", "Bank domyślny " + pskKraj.Text, dskb.Formaty.FindBySyKraj(pskKraj.Text).Format, "", "", 0, "", "", upr.Login, DateTime.Today);
              xsb.Dopisz();
            } catch (Exception ose) {
              OknaDialogowe.DodawanieNiePowiodloSie(this, ose);
              ret = null;
              return;
            }
          }
        }

        DateTime? dod = null;
        // A date with year 1900 or earlier is treated as no end date.
        if (dtpDoDnia.Value != null && dtpDoDnia.Value.Year > 1900) { dod = dtpDoDnia.Value; }
        string hb = string.Empty;
        string wb = string.Empty;
        // Stores the code (the key), not the description shown in txtHB.
        if (cmbHB.Enabled && !string.IsNullOrEmpty(cmbHB.Text))
          { hb = ((KeyValuePair<string, string>)cmbHB.SelectedItem).Key; }

        if (cmbWB.Enabled && !string.IsNullOrEmpty(cmbWB.Text))
        { wb = ((KeyValuePair<string, string>)cmbWB.SelectedItem).Key; }

        if (modyfikacja) {
          try {
            // Keeps the owner keys syKth and syPodm from the edited record. Spaces are removed
            // from the account number. An empty HB becomes null, but an empty WB stays an empty
            // string.
            ret = new XKontaBankowe(modyfikowany.sySlow, modyfikowany.syKlucz, pskKraj.Text, (string.IsNullOrWhiteSpace(pskBank.Text) ? xsb.nrBanku : pskBank.Text), txtNrKonta.Text.Replace(" ",""), pskTytKonta.Text, chkIBAN.Checked, pskWaluta.Text, chkGlowne.Checked, string.IsNullOrEmpty(hb) ? null : hb, chkAktywne.Checked, modyfikowany.syKth, modyfikowany.syPodm, dod,wb, upr.Login, DateTime.Now);
                       
            if (!string.IsNullOrEmpty(ret.syKth)) { Counterparty.CzyIstnieje(ret.sySlow,ret.syKth); }

            cntrl.ModyfikujInt(ret);

            Close();
          } catch (Exception ose) {
            OknaDialogowe.ModyfikacjaNiePowiodlaSie(this, ose);
            ret = null;
          }
        } else {
          try {
            ret = new XKontaBankowe(sySlow, syKlucz, pskKraj.Text, (string.IsNullOrWhiteSpace(pskBank.Text) ? xsb.nrBanku : pskBank.Text), txtNrKonta.Text.Replace(" ", ""), pskTytKonta.Text, chkIBAN.Checked, pskWaluta.Text, chkGlowne.Checked, string.IsNullOrEmpty(hb) ? null : hb, chkAktywne.Checked, null, null, dod, wb, upr.Login, DateTime.Now);

            // Links the new account to its owner: syKlucz becomes the counterparty key or the
            // entity key.
            switch(tryb) {
              case CntrlXKontaBankowe.Slownik.XSlKth:
                ret.syKth = syKlucz;
                break;
              case CntrlXKontaBankowe.Slownik.XFirmaCechy:
                ret.syPodm = syKlucz;
                break;
            }

            cntrl.DopiszInt(ret);
            Close();
          } catch (Exception ose) {
            OknaDialogowe.DodawanieNiePowiodloSie(this, ose);
            ret = null;
          }

        }
      }
    }

    private void pskKraj_OnSzukajClick(object sender, EventArgs args) {
      XPanstwa xst = CntrlXPanstwa.DajUchwyt(upr).Szukaj(this);
      if (xst != null) {
        pskKraj.Text = xst.CountryCode;
      }
    }

    private void pskBank_OnSzukajClick(object sender, EventArgs args) {
      XSlBank xsl = CntrlXSlBank.DajUchwyt(upr).Szukaj(this);
      if (xsl != null) {
        pskBank.Text = xsl.nrBanku;
      }
    }

    /// <summary>
    /// Builds the number mask from the bank's wzorKonta. A 26-character pattern is first grouped as
    /// 2+4×6 with spaces, matching the designer's mask layout. Each 'B' is replaced by the next
    /// digit of nrBanku, escaped, so the bank digits become fixed literals: the pattern "99BB99"
    /// with nrBanku "12345678" gives "99\1\299". Every L then becomes A.
    /// </summary>
    private void pskBank_OnTextChange(object sender, EventArgs args) {
      if (pskBank.Wartosc != null) {
        XSlBank xsb = (XSlBank)pskBank.Wartosc;
        string wzorKonta = xsb.wzorKonta;
        try {
          if (wzorKonta.Length == 26) {
            wzorKonta = wzorKonta.Substring(0, 2) + " " + wzorKonta.Substring(2, 4) + " " + wzorKonta.Substring(6, 4) + " " + wzorKonta.Substring(10, 4) + " " + wzorKonta.Substring(14, 4) + " " + wzorKonta.Substring(18, 4) + " " + wzorKonta.Substring(22, 4);
          }
        } catch {
        
        }
        string maska = "";
        int p = 0;
        for (int i = 0; i < wzorKonta.Length; i++) {
          if (wzorKonta[i] == 'B') {
            maska += string.Format("\\{0}", xsb.nrBanku[p]);
            p += 1;
          } else {
            maska += wzorKonta[i].ToString();
          }
        }
        txtNrKonta.EditMask = "";
        txtNrKonta.EditMask = maska.Replace("L", "A");
      }
    }

    private void pskTytKonta_OnSzukajClick(object sender, EventArgs args) {
      XTytulKonta xts = CntrlXTytulKonta.DajUchwyt(upr).Szukaj(this);
      if (xts != null) {
        pskTytKonta.Text = xts.kodTytuluKonta;
      }
    }

    private void pskWaluta_OnSzukajClick(object sender, EventArgs args) {
      CurrencyList xwk = CurrencyController.DajUchwyt(upr).Szukaj(this);
      if (xwk != null) {
        pskWaluta.Text = xwk.syWaluty;
      }
    }

    /// <summary>
    /// Skipped when editing, and checked only for Polish accounts marked as IBAN.
    /// </summary>
    private void txtNrKonta__CustomValidation(object sender, CustomValidationEventArgs e) 
    {
      if (modyfikacja) { return; }

      bool ok = false;

      if (chkIBAN.Checked && pskKraj.Text == "PL") {
        string numer = txtNrKonta.Text.Replace("-", "").Replace(" ", "");
        
        // Polish IBAN check: moving the two check digits to the end and appending "2521" (P=25,
        // L=21) gives a digit string whose value mod 97 must equal 1. A length other than 26 fails
        // the check, and the catch below turns a Substring or decimal.Parse error into a failed check.
        string iban;
        string iban1, iban2;
        try {
          iban = numer.Substring(2) + "2521" + numer.Substring(0, 2);
          iban1 = iban.Substring(0, 15);
          iban2 = iban.Substring(15);
          // The 30-digit number is longer than decimal can hold, so it is reduced in two steps.
          // The first 15 digits are taken mod 97, and that remainder, padded to two digits, is
          // prefixed to the last 15 digits before the final mod 97.
          ok = numer.Length == 26 && decimal.Parse((decimal.Parse(iban1) % 97).ToString().PadLeft(2, '0') + iban2) % 97 == 1;

          // After a valid check, a blank bank is filled with account digits 3–10, the 8-digit bank
          // number.
          if (ok && pskBank.Text.Trim() == "") {
            pskBank.Text = numer.Substring(2, 8); 
          }
        } catch {
          ok = false;
        }

        if (!ok) { e.ErrorMessage = @"Błędne konto IBAN - zła suma kontrolna"; e.CriticalError = true; }
      }
    }

    private DSXKontaBankowe dskb;

    /// <summary>
    /// Also wired to TextChanged. Shows the selected program's description, and clears it when the
    /// combo is disabled or nothing is selected. Cast errors are swallowed.
    /// </summary>
    private void cmbHB_SelectedValueChanged(object sender, EventArgs e)
    {
      try
      {
        if (cmbHB.Enabled && cmbHB.Items.Count > 0 && cmbHB.SelectedIndex >= 0) { txtHB.Text = ((KeyValuePair<string, string>)cmbHB.SelectedItem).Value; }
        else { txtHB.Text = ""; }
      }
      catch { 
        
      }
    }

    /// <summary>
    /// Same logic as the HB handler, for the statement format combo and txtWB.
    /// </summary>
    private void cmbWB_SelectedValueChanged(object sender, EventArgs e)
    {
      try
      {
        if (cmbWB.Enabled && cmbWB.Items.Count > 0 && cmbWB.SelectedIndex >= 0) { txtWB.Text = ((KeyValuePair<string, string>)cmbWB.SelectedItem).Value; }
        else { txtWB.Text = ""; }
      }
      catch
      {

      }
    }

    /// <summary>
    /// The verification button is shown only for PL. When the country has a format, the mask
    /// becomes the two country letters as escaped literals, a space, then the format with L
    /// replaced by A: for "PL" it begins with "\P\L ".
    /// </summary>
    private void PskKraj_OnTextChange(object sender, EventArgs args)
    {
      if (pskKraj.Text == "PL")
      {
        btnBialaLista.Visible = true;
      }
      else
      {
        btnBialaLista.Visible = false;
      }

      if (dskb.Formaty.FindBySyKraj(pskKraj.Text) != null)
      {
        string maska = dskb.Formaty.FindBySyKraj(pskKraj.Text).Format.Replace("L", "A");
        maska = "\\" + pskKraj.Text[0].ToString() + "\\" + pskKraj.Text[1].ToString() + " " + maska;
        txtNrKonta.EditMask = "";
        txtNrKonta.EditMask = maska;
      }
    }

    /// <summary>
    /// Runs only once at least 26 characters have been entered. It looks up the counterparty by
    /// sySlow and syKlucz, queries the service for today with the entered number and the
    /// counterparty's NIP, waits for the result and shows it in a toast.
    /// </summary>
    private void btnBialaLista_Click(object sender, EventArgs e)
    {
      if (txtNrKonta.Value.ToString().Length >= 26)
      {
        Counterparty kth = Counterparty.GetObject(sySlow, syKlucz);
        BialaKsiegaResult wynik = SvcBialaKsiega.AsyncSprawdzKonto(new BialaKsiegaQuery() { Data = DateTime.Today, Konto = txtNrKonta.Text, NIP = kth.Nip }).Result;
        InfraToastNotifier.Informacja(string.Format("Wynik weryfikacji konta {0} na dzień {1}:\r\nStatus VAT: {2}\r\nRodzaj konta: {3}", wynik.konto, DateTime.Today.ToShortDateString(), wynik.Rezultat.ToString(), wynik.RodzajKonta), "");
      }
    }
  }
}
