/*
 * Dialog that creates, edits or previews an order header (CRMZlecNag) and manages its positions.
 * Dodaj or Modyfikuj set the mode fields and call ShowDialog. The Shown handler loads the lookup
 * tables, copies the order or the linked request (cntrl.crmZamow) into the controls, and loads the
 * positions. Saving runs SprawdzZlecenie and then DopiszZmienZlecenie, which inserts the header
 * the first time and sets edycja so later saves update it. The position buttons save the header
 * first, and the fields shared on cntrl tell the position dialogs which order and line to work on.
 */
#region

using System;
using System.Data;
using System.Windows.Forms;
using Infra;
using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra.Standardy;
using Infra.Standardy.KatalogKth;
using Infra.GarmeTor;
using Infra.GarmeTor.GrupyKontrahentow;
using System.Drawing;
using Faktura;

#endregion

namespace CRM
{
    public partial class FrmZleceniaDM : Form
    {
        /// <summary>
        /// Permission set passed on to the contractor, currency, dictionary and warehouse
        /// controllers this form opens.
        /// </summary>
        private readonly Uprawnienia upr;
        /// <summary>
        /// Controller shared with the position dialogs; its crmZlecNag, crmZamow and crmZlecPoz
        /// fields carry the current order, request and line between them and this form.
        /// </summary>
        private readonly CntrlZlecenia cntrl;
        /// <summary>
        /// Header being edited. It is null for a new order until DopiszZmienZlecenie first saves
        /// it, so Dodaj returns null if nothing was ever saved.
        /// </summary>
        private CRMZlecNag crmZlecNag;
        /// <summary>
        /// False until the header exists in the database. It switches number generation, the
        /// duplicate-number check, insert versus update, and locking of number and product.
        /// </summary>
        private bool edycja = false;
        /// <summary>
        /// Preview mode set by Modyfikuj: the header panel becomes read-only and the position and
        /// OK buttons are hidden.
        /// </summary>
        private bool pokaz = false;
        /// <summary>
        /// Language requested by Dodaj; applied in Shown after the default "PL", so it wins when
        /// given.
        /// </summary>
        string vJezyk = null;
        /// <summary>
        /// Set near the end of Shown so cbHandlowcy_SelectedValueChanged ignores selection changes
        /// made while the form loads.
        /// </summary>
        bool frmShown = false;
        internal FrmZleceniaDM(Uprawnienia pUpr, CntrlZlecenia pCntrl)
        {
            InitializeComponent();
            // Called once the designer has created the controls.
            ifeExtender.ExtendForm();

            upr = pUpr;
            cntrl = pCntrl;
        }

        /// <summary>
        /// Loads every lookup before any SelectedValue is set from the order, so the values find
        /// matching rows. A missing dictionary, payment method or status closes the form.
        /// </summary>
        private void FrmZleceniaDM_Shown(object sender, EventArgs e)
        {
            // Blank unless an invoiced order is loaded below.
            lblNrFakt.Text = "";
            // With the warehouse integration on, the import button replaces the extra-costs
            // button.
            if (cntrl.MELVONIA)
            {
                btnMelvonia.Visible = true;
                btnDodatkoweKoszty.Visible = false;
            }
            ds.CRMGrupyProduktow.Clear();
            // Filling the product list selects a product, which raises
            // cbProdukt_SelectedValueChanged and so DajNumerZlecenia.
            CRMGrupyProduktow.DajWszystko(ds);
            // Setting today raises txtDataZlecienia_ValueChanged, which proposes a number for a
            // new order.
            txtDataZlecienia.Value = DateTime.Today;
            //Kontrahent
            ds.XNagObEw.Clear();
            // Loads only the registers of category 'K' for the payer register combo.
            XNagObEw.DajWszystkoSingleTableKategoria(ds, 'K');
            // Mono's ComboBox drops its choice when its list gets a second row; it shows the list's current row, as on .NET.
            cbXNagObEw.SelectedIndex = bdsXNagObEw.Position;
            // Limits the contractor picker to the register now selected;
            // cbXNagObEw_SelectedIndexChanged keeps it in step later.
            cbxSyKth._FiltrSySlow = cbXNagObEw.SelectedValue.ToString();
            cbxSyKth._PokazKolumneEMail = true;
            // Filled from the order-source dictionary named by the global parameter
            // SLOWZRODLAZLECEN.
            bool autoDopiszNowe = false;
            try
            {
                // Any failure here, a missing parameter or a missing dictionary, falls to the
                // catch, which closes the form.
                autoDopiszNowe = (bool)CRMWykazSlownikow.DajObiekt(CRMParGlob.DajObiekt("SLOWZRODLAZLECEN").wartoscParam).autoDopiszNowe;
            }
            catch
            {
                MessageBox.Show("W wykazie słowników brak definicji słownika 'Źródła zleceń - ZZ'.", "Uwaga",MessageBoxButtons.OK,
							   MessageBoxIcon.Asterisk);
                Close();
                return;
            }
            // Free typing of a source stays possible only when the dictionary allows new entries;
            // cbZrodla_Leave then offers to add the typed text.
            if (!autoDopiszNowe) cbZrodla.DropDownStyle = ComboBoxStyle.DropDownList;
            cntrl.DajZrodlaZlecen(dsZlecenia);
            XWykazWalut.DajWszystkoAktywne(ds);
            // Defaults for a new order; the edit branch and vJezyk below replace them.
            cbWaluta.SelectedValue = "PLN";
            XJezyki.DajWszystko(ds);
            cbJezyki.SelectedValue = "PL";
            XSposobyZaplaty.DajWszystko(ds);
            // An empty payment table leaves no valid choice, so the form closes.
            if (ds.XSposobyZaplaty.Rows.Count == 0)
            {
                MessageBox.Show("Brak definicji sposobów zapłaty.", "Uwaga", MessageBoxButtons.OK,
                               MessageBoxIcon.Asterisk);
                Close();
                return;
            }
            cbSposobZaplaty.SelectedIndex = 0;

            dsStatusy.CRMStatusyRealizacji.Clear();
            CRMStatusyRealizacji.DajWszystko(dsStatusy);
            // Same rule for realisation statuses: none defined closes the form.
            if (dsStatusy.CRMStatusyRealizacji.Rows.Count == 0)
            {
                MessageBox.Show("Brak definicji statusów realizacji.", "Uwaga", MessageBoxButtons.OK,
							   MessageBoxIcon.Asterisk);
                Close();
                return;
            }
            cbStatusy.SelectedIndex = 0;
            if (vJezyk != null) cbJezyki.SelectedValue = vJezyk;
            // History only makes sense for an order that already exists.
            btnHistoria.Visible = edycja;
            bool bRadyPol=false;
            try
            {
                // FORMATZLECENIA equal to "0" means the number is generated: the field becomes
                // read-only and not required. A missing parameter leaves bRadyPol false, so the
                // user types the number.
                bRadyPol=(CRMParGlob.DajObiekt("FORMATZLECENIA").wartoscParam=="0");              
            }
            catch{}
            txtNrZlec.ReadOnly = bRadyPol;
            txtNrZlec._PoleWymagane = (!bRadyPol);
            
            //Grupy kontrahenta opiekunowie
            if (cntrl.grupaHandlowcy.Length > 0)
            {
                // The label shows the controller's sales group name, and the combo lists that
                // group's contractor groups; with no group the combo is hidden.
                lblOpiekun.Text = cntrl.grupaHandlowcy;
                cntrl.DajGrupyKontrah(dsGrupyKontrahentow);
            }
            else
            {
                lblOpiekun.Text = "";
                cbHandlowcy.Visible = false;
            }
            //Zakłady
            XZaklady.DajWszystkoOkresO(CntrlXOkresy.okresFirmy.okresO, ds);
            // The plant picker appears only when the firm's period has plants; DopiszZmienZlecenie
            // saves the plant only while it is visible.
            if (ds.XZaklady.Rows.Count > 0)
            {
                cbRealizuje.Visible = true;
                lblRealizuje.Visible = true;
                cbRealizuje.SelectedIndex = 0;
            }
            if (edycja)
            {
                // The register is chosen before WybierzKth so the picker's filter matches the
                // payer being selected.
                cbXNagObEw.SelectedValue = crmZlecNag.platnikSySlow;
                cbxSyKth.WybierzKth(crmZlecNag.platnikSySlow, crmZlecNag.platnikSyKth);
                txtNrZlec.Text = crmZlecNag.nrZlec;
                txtDataZlecienia.Value= crmZlecNag.dataZlec.Value;
                cbStatusy.SelectedValue = crmZlecNag.statusRealizacji;
                cbProdukt.SelectedValue=crmZlecNag.kodGrupyProduktow;
                cbXNagObEw.SelectedValue = crmZlecNag.platnikSySlow;
                // Media ids are optional on the order, so each is applied only when stored.
                if (crmZlecNag.platnikIdMedia!=null)cbKthMail.SelectedValue = crmZlecNag.platnikIdMedia;
                if (crmZlecNag.platnikIdMediaTel != null)
                {
                    cbKthTel.SelectedValue = crmZlecNag.platnikIdMediaTel;
                    try
                    {
                        // Syncs the phone-type radio buttons with the group of the selected
                        // medium; any failure leaves them as they were.
                        if (cbKthTel.SelectedIndex >= 0)
                        {
                            DSCRMGrupyProduktow.XMediaRow xMediaRow = (DSCRMGrupyProduktow.XMediaRow)((DataRowView)bdsMediaTel.Current).Row;
                            if (xMediaRow.GrMedia == "10TelStacj") rbnStacjonarny.Checked = true;
                            else rbnKomorkowy.Checked = true;
                        }
                    }
                    catch { }
                }

                cbWaluta.SelectedValue = crmZlecNag.syWaluty;
                // Shown at once; DajZamowienia later recomputes it from the positions.
                txtWartosc.Value = crmZlecNag.wartoscZlec.Value;
                cbSposobZaplaty.SelectedValue = crmZlecNag.symbolZaplaty;
                if (crmZlecNag.dataRealizacji != null) txtTerminRealizacji.Value = crmZlecNag.dataRealizacji.Value;
                cbJezyki.SelectedValue = crmZlecNag.syJezyka;
                cbZrodla.SelectedValue = crmZlecNag.zrodlo;
                tbUwagi.Text = crmZlecNag.uwagi;
                tbUwagiFakt.Text = crmZlecNag.uwagiFakt;
                tbxZrodloNick.Text = crmZlecNag.zrodloNick;
                // Stored colour names map to the radio buttons; an empty or unknown value selects
                // "no category".
                switch (crmZlecNag.kategoriaKolor)
                {
                    case "Red":
                        rbtCzerwona.Checked = true; break;
                    case "Blue":
                        rbtNiebieska.Checked = true; break;
                    case "Green":
                        rbtZielona.Checked = true; break;
                    case "Yellow":
                        rbtZolta.Checked = true; break;
                    default:
                        rbtPusta.Checked = true; break;
                }
                // An order with an invoice register shows the invoice number; if the invoice
                // cannot be read, the label stays blank.
                if (!string.IsNullOrWhiteSpace(crmZlecNag.rejestrFaktur))
                {
                    try
                    {
                        FAFaktNag fakt=FAFaktNag.DajObiekt( crmZlecNag.rejestrFaktur,crmZlecNag.nrFaktury.Value,crmZlecNag.rokSprzedazy.Value,crmZlecNag.miesiacSprzedazy);
                        lblNrFakt.Text="Faktura nr "+fakt.DajNrFaktText();
                    }catch{lblNrFakt.Text="";}
                }
                //odbiorca
                tbxNaOdb.Text = crmZlecNag.odbiorcaNaSkrKth;
                tbxKodPocztOdb.Text = crmZlecNag.odbiorcaKodPoczt;
                tbxMiastoOdb.Text = crmZlecNag.odbiorcaPoczta;
                tbxNrDomuOdb.Text = crmZlecNag.odbiorcaNrDomu;
                tbxNrLokaluOdb.Text = crmZlecNag.odbiorcaNrLokalu;
                tbxOdbUlica.Text = crmZlecNag.odbiorcaUlica;
                tbxTelOdb.Text = crmZlecNag.odbiorcaTel;
                // A stored plant that is 0 or not numeric falls back to the first plant, for
                // example "" parses as 0 and selects index 0.
                if(cbRealizuje.Visible)
                {
                    int lZakladRealiz;
                    int.TryParse(crmZlecNag.zakladRealiz,out lZakladRealiz);
                    if(lZakladRealiz==0)cbRealizuje.SelectedIndex=0;
                    else cbRealizuje.SelectedValue=crmZlecNag.zakladRealiz;
                }
            }
            else
            {
                // A new order made from a request takes its deadline and description; the payer is
                // set by UstawEnabledDlaModyfikacji.
                if(cntrl.crmZamow!=null)
                {
                    cbXNagObEw.SelectedIndex = 0;
                    cbxSyKth.Value=null;
                    if (cntrl.crmZamow.terminZamow.HasValue) txtTerminRealizacji.Value = cntrl.crmZamow.terminZamow.Value;
                    tbUwagi.Text = cntrl.crmZamow.opis;
                }
            }
            // Recipient data of a linked request is copied for both new and edited orders;
            // UstawEnabledDlaModyfikacji then makes these fields read-only.
            if(cntrl.crmZamow!=null)
            {
                tbxNaOdb.Text = cntrl.crmZamow.odbiorcaNaSkrKth;
                tbxKodPocztOdb.Text = cntrl.crmZamow.odbiorcaKodPoczt;
                tbxMiastoOdb.Text = cntrl.crmZamow.odbiorcaPoczta;
                tbxNrDomuOdb.Text = cntrl.crmZamow.odbiorcaNrDomu;
                tbxNrLokaluOdb.Text = cntrl.crmZamow.odbiorcaNrLokalu;
                tbxOdbUlica.Text = cntrl.crmZamow.odbiorcaUlica;
                tbxTelOdb.Text = cntrl.crmZamow.odbiorcaTel;
            }
            // Runs after all values are set, because it selects the request's payer and media and
            // then locks those controls.
            UstawEnabledDlaModyfikacji();
            // Positions load only when an order header exists on the controller.
            DajZamowienia();
            string syGrKth2Kuro="";
            Kontrahent kthBufor = cbxSyKth.Value as Kontrahent;
            if (kthBufor != null)
            {
                // The contractor's current sales group is read so cbHandlowcy opens on it.
                syGrKth2Kuro = cntrl.DajGrupeKth(kthBufor.SySlow, kthBufor.SyKth);
            }
            if (!string.IsNullOrEmpty(syGrKth2Kuro)) cbHandlowcy.SelectedValue = syGrKth2Kuro;
            //podgląd
            if(pokaz)
            {
                // Preview: the header panel becomes read-only, and the position buttons and OK are
                // hidden so nothing can be saved.
                UstawReadOnly(true,panel2);
                panel3.Visible=false;
                btnOk.Visible=false;
            }
            // From here on, cbHandlowcy_SelectedValueChanged passes its guard and writes group
            // changes through cntrl.ZmienGrupeKth.
            frmShown = true;
            // Clears the error marks on the number field left by the changes made while loading.
            txtNrZlec._ClearErrors();
            // Repeats the group selection and the payer selection now that frmShown is set, so the
            // handlers run with the load guard off.
            if(edycja)
            {
                if (kthBufor != null)
                {
                    syGrKth2Kuro = cntrl.DajGrupeKth(kthBufor.SySlow, kthBufor.SyKth);
                }
                if (!string.IsNullOrEmpty(syGrKth2Kuro)) cbHandlowcy.SelectedValue = syGrKth2Kuro;
                cbxSyKth.WybierzKth(crmZlecNag.platnikSySlow, crmZlecNag.platnikSyKth);
            }
        }
        /// <summary>
        /// Works on the direct children of the given panel only. TextBox and InfraCombo become
        /// read-only and leave the tab order; any other control is disabled, and a disabled
        /// container such as panel4 disables the radio buttons it holds.
        /// </summary>
        public void UstawReadOnly(bool readOnly, Panel panel)
        {
            foreach (Control control in panel.Controls)
            {
                if (control is TextBox)
                {
                    var c = (TextBox)control;
                    c.ReadOnly = readOnly;
                    c.TabStop = !readOnly;
                }
                else if (control is InfraCombo)
                {
                    var c = (InfraCombo)control;
                    c.ReadOnly=readOnly;
                    c.TabStop = !readOnly;
                }
                else
                {
                    control.Enabled = !readOnly;
                }
            }
        }
        /// <summary>
        /// Opens the dialog for a new order and returns the saved header, or null if the header was
        /// never saved.
        /// </summary>
        internal CRMZlecNag Dodaj(string pSyJezyka, IWin32Window oknoRodzica)
        {
            // Clearing both copies makes DajZamowienia show an empty grid and lets
            // btnMelvonia_Click see that the header is not yet stored.
            crmZlecNag = null;
            cntrl.crmZlecNag = null;
            edycja = false;
            // Applied in Shown after the default language.
            vJezyk = pSyJezyka;
            Text += " - Dopisywanie";
            txtNrZlec.Select();
            ShowDialog(oknoRodzica);
            return crmZlecNag;
        }

        /// <summary>
        /// Opens an existing order for change, or read-only when pPokaz is true, and returns the
        /// header as last saved.
        /// </summary>
        internal CRMZlecNag Modyfikuj(CRMZlecNag pEnt, bool pPokaz, IWin32Window oknoRodzica)
        {
            crmZlecNag = pEnt;
            // The controller needs the same header so DajZamowienia and the position dialogs load
            // this order's lines.
            cntrl.crmZlecNag = pEnt;
            pokaz = pPokaz;
            if (pokaz) Text += " - Podgląd";
            else Text += " - Modyfikacja";
            edycja = true;
            ShowDialog(oknoRodzica);
            return crmZlecNag;
        }
        /// <summary>
        /// Locks what may no longer change. Once the order exists, its number and product stay
        /// fixed; when it comes from a request, the payer, its media and the recipient come from
        /// the request and are locked.
        /// </summary>
        private void UstawEnabledDlaModyfikacji()
        {
            if (edycja)
            {
                txtNrZlec.ReadOnly = true;
                cbProdukt.Enabled = false;
            }
            if (cntrl.crmZamow != null)
            {
                // The register is set before WybierzKth so the picker's filter accepts the
                // request's contractor.
                cbXNagObEw.SelectedValue = cntrl.crmZamow.sySlow;
                cbXNagObEw.Enabled = false;

                cbxSyKth.WybierzKth(cntrl.crmZamow.sySlow, cntrl.crmZamow.syKth);
                cbxSyKth.Enabled = false;
                // Media stay editable when the request has none.
                if (cntrl.crmZamow.kthIdMedia != null)
                {
                    cbKthMail.SelectedValue = cntrl.crmZamow.kthIdMedia;
                    cbKthMail.Enabled = false;
                }
                if (cntrl.crmZamow.kthIdMediaTel != null)
                {
                    cbKthTel.SelectedValue = cntrl.crmZamow.kthIdMediaTel;
                    try
                    {
                        // Same phone-type sync as in Shown; errors are ignored.
                        if (cbKthTel.SelectedIndex >= 0)
                        {
                            DSCRMGrupyProduktow.XMediaRow xMediaRow = (DSCRMGrupyProduktow.XMediaRow)((DataRowView)bdsMediaTel.Current).Row;
                            if (xMediaRow.GrMedia == "10TelStacj") rbnStacjonarny.Checked = true;
                            else rbnKomorkowy.Checked = true;
                        }
                    }
                    catch { }
                    cbKthTel.Enabled = false;
                    rbnKomorkowy.Enabled = false;
                    rbnStacjonarny.Enabled = false;
                }
                //odbiorca
                tbxKodPocztOdb.ReadOnly = true;
                tbxMiastoOdb.ReadOnly = true;
                tbxNaOdb.ReadOnly = true;
                tbxNrDomuOdb.ReadOnly = true;
                tbxNrLokaluOdb.ReadOnly = true;
                tbxOdbUlica.ReadOnly = true;
                tbxTelOdb.ReadOnly = true;
                //do skorowidza jeżeli nie edycja
                if (!edycja)
                {
                    try
                    {
                        XSlKth xSlKth = XSlKth.DajObiekt(cntrl.crmZamow.sySlow, cntrl.crmZamow.syKth);
                        XPanstwa xPanstwa=XPanstwa.DajObiekt(xSlKth.syKraj);
                        cbWaluta.SelectedValue = xPanstwa.syWaluty;
                    }
                    catch
                    {
                        
                    }
                }
            }
        }

        /// <summary>
        /// Reloads the grid tables. Child values are cleared before positions and headers so no
        /// child row is left without its parent; then the total is recomputed.
        /// </summary>
        private void DajZamowienia()
        {
            dsZamowienia.CRMZlecPozWart.Clear();
            dsZamowienia.CRMZlecPoz.Clear();
            dsZamowienia.CRMZlecNag.Clear();
            if (cntrl.crmZlecNag != null)
            {
                cntrl.DajDaneDoGrida(dsZamowienia, cntrl.crmZlecNag.nrZlec);
                CRMZlecPozWart.DajWszystkoNazwaPar(dsZamowienia, cntrl.crmZlecNag.nrZlec);
                // Also writes the recomputed total back to the stored header.
                WyliczSumeWartosciPozUsunZZZ();
            }
        }

        /// <summary>
        /// Sums price times quantity over all positions, stores it on the header and saves it. For
        /// example 10.50 × 2 plus 3 × 1 gives 24.00. Then it drops value rows whose parameter code
        /// starts with "ZZZ_" from the displayed set.
        /// </summary>
        private void WyliczSumeWartosciPozUsunZZZ()
        {
            decimal suma;
            suma = 0;
            for (int i = 0; i < dsZamowienia.CRMZlecPoz.Rows.Count; i++)
            {
                suma += (dsZamowienia.CRMZlecPoz[i].Cena*dsZamowienia.CRMZlecPoz[i].Ilosc);
            }
            // The total is saved through the controller's header copy, so that copy must not be
            // null; DajZamowienia checks this before calling.
            cntrl.crmZlecNag.wartoscZlec = suma;
            txtWartosc.Value = suma;
            cntrl.crmZlecNag.Modyfikuj();

            // Walks backwards so removing a row does not shift rows not yet visited.
            for (int i = dsZamowienia.CRMZlecPozWart.Rows.Count - 1; i >= 0; i--)
            {
                DSZlecenia.CRMZlecPozWartRow CRMZlecPozWartRow = (DSZlecenia.CRMZlecPozWartRow)dsZamowienia.CRMZlecPozWart.Rows[i];
                // Needs more than four characters: "ZZZ_A" is removed, while "ZZZ_" alone is kept.
                if (CRMZlecPozWartRow.KodPar.Length > 4 && CRMZlecPozWartRow.KodPar.Substring(0, 4) == "ZZZ_")
                    dsZamowienia.CRMZlecPozWart.RemoveCRMZlecPozWartRow(CRMZlecPozWartRow);
            }
        }

        /// <summary>
        /// Opens the contractor search within the selected register, starting from the current
        /// contractor when there is one. The picker's data is reloaded so a contractor added during
        /// the search can be selected.
        /// </summary>
        private void cmbSyKth_BtnSzukajClick(object sender, EventArgs e)
        {
            var cntrl = new CntrlXSlKth(upr);
            XSlKth xSlKth = null;
            Kontrahent kthBuf=cbxSyKth.Value as Kontrahent;
            if(kthBuf==null)xSlKth = cntrl.Szukaj(new[] { cbXNagObEw.SelectedValue.ToString() }, this);
            else xSlKth = cntrl.Szukaj(cbXNagObEw.SelectedValue.ToString(),kthBuf.SyKth, this);
            cbxSyKth.PobierzDane();
            if (xSlKth != null) cbxSyKth.WybierzKth(xSlKth.sySlow, xSlKth.syKth);
        }

        /// <summary>
        /// Delegates to the contractor search.
        /// </summary>
        private void cmbKthMail_BtnSzukajClick(object sender, EventArgs e)
        {
            cmbSyKth_BtnSzukajClick(sender,e);
        }

        /// <summary>
        /// Refreshes the name, the address and the contractor's e-mail and phone lists when the
        /// payer changes. It is skipped while the picker is disabled, as for a request's locked
        /// payer.
        /// </summary>
        private void cmbSyKth_SelectedValueChanged(object sender, EventArgs e)
        {
            if(!cbxSyKth.Enabled)return;
            Kontrahent kth = cbxSyKth.Value as Kontrahent;
            if (kth != null)
            {
                txtNaKth.Text = kth.NazwaPelna;
                txtKthUlica.Text = kth.Adres;
                // The medium tables are rebuilt for the new contractor, which drops the previous
                // selections.
                ds.XSlKth.Clear();
                ds.XMedia.Clear();
                XSlKth.DajWszystkoDlaSySlowSyKth(kth.SySlow, kth.SyKth, ds, "XSlKth");
                XMedia.DajEmaileTelefonyDlaSySlowSyKth(kth.SySlow, kth.SyKth, ds, "XMedia");
                // Reselecting the edited order's own payer restores its saved e-mail and phone
                // choices after the reload.
                if (crmZlecNag != null && crmZlecNag.platnikSySlow == kth.SySlow && crmZlecNag.platnikSyKth == kth.SyKth)
                {
                    if(crmZlecNag.platnikIdMedia!=null)
                        cbKthMail.SelectedValue = crmZlecNag.platnikIdMedia;
                    if (crmZlecNag.platnikIdMediaTel != null)
                        cbKthTel.SelectedValue = crmZlecNag.platnikIdMediaTel;
                }
            }
            else
            {
                // No contractor: clear its details and deselect both media.
                txtNaKth.Text=txtKthUlica.Text="";
                cbKthMail.SelectedIndex = -1;
                cbKthTel.SelectedIndex = -1;
                
            }

        }

        /// <summary>
        /// Copies the controls into the header and inserts or updates it. Afterwards edycja is
        /// true, so a second call updates the same order. SprawdzZlecenie must pass first, since
        /// this reads the product and contractor without checks.
        /// </summary>
        private void DopiszZmienZlecenie()
        {
            if (!edycja) crmZlecNag = new CRMZlecNag();
            // DateTime.MinValue is treated as "no deadline" and stored as null.
            if(txtTerminRealizacji.Value != DateTime.MinValue) crmZlecNag.dataRealizacji = txtTerminRealizacji.Value;
            else crmZlecNag.dataRealizacji = null;
            crmZlecNag.dataZlec = txtDataZlecienia.Value;
            crmZlecNag.kodGrupyProduktow = cbProdukt.SelectedValue.ToString();
            crmZlecNag.nrZlec = txtNrZlec.Text;
            crmZlecNag.okresO = cntrl.okresO;
            var kth = cbxSyKth.Value as Kontrahent;
            crmZlecNag.platnikSyKth = kth.SyKth;
            crmZlecNag.platnikSySlow = cbXNagObEw.SelectedValue.ToString();
            crmZlecNag.realizuje = "";
            crmZlecNag.statusRealizacji = cbStatusy.SelectedValue.ToString();
            crmZlecNag.syJezyka = cbJezyki.SelectedValue.ToString();
            crmZlecNag.symbolZaplaty = cbSposobZaplaty.SelectedValue.ToString();
            // The currency is taken from the combo text, which shows the currency symbol.
            crmZlecNag.syWaluty = cbWaluta.Text;
            crmZlecNag.terminZaplaty = null;
            crmZlecNag.zrodloNick=tbxZrodloNick.Text;
            crmZlecNag.uwagi = tbUwagi.Text;
            crmZlecNag.uwagiFakt = tbUwagiFakt.Text;
            crmZlecNag.wartoscZlec = decimal.Parse(txtWartosc.Value.ToString());
            // Cleared here and set again below only when the plant picker is visible.
            crmZlecNag.zakladRealiz = null;
            crmZlecNag.zaplacono = false;
            crmZlecNag.zrodlo = cbZrodla.Text;
            // Stored as colour names, the same names the Shown switch reads back.
            if (rbtCzerwona.Checked) crmZlecNag.kategoriaKolor = "Red";
            else if (rbtNiebieska.Checked) crmZlecNag.kategoriaKolor = "Blue";
            else if (rbtZielona.Checked) crmZlecNag.kategoriaKolor = "Green";
            else if (rbtZolta.Checked) crmZlecNag.kategoriaKolor = "Yellow";
            else crmZlecNag.kategoriaKolor = "";
            //odbiorca
            crmZlecNag.odbiorcaKodPoczt=tbxKodPocztOdb.Text;
            // The town is stored in two fields, and the name in two, from the same text box.
            crmZlecNag.odbiorcaMiejscowosc=tbxMiastoOdb.Text;
            crmZlecNag.odbiorcaNaKth1 = tbxNaOdb.Text;
            crmZlecNag.odbiorcaNaSkrKth = tbxNaOdb.Text;
            crmZlecNag.odbiorcaNrDomu=tbxNrDomuOdb.Text;
            crmZlecNag.odbiorcaNrLokalu=tbxNrLokaluOdb.Text;
            crmZlecNag.odbiorcaPoczta=tbxMiastoOdb.Text;
            crmZlecNag.odbiorcaTel=tbxTelOdb.Text;
            crmZlecNag.odbiorcaUlica=tbxOdbUlica.Text;
            // E-mail: a list selection stores its id and empty text stores null. Typed text is
            // looked up for this payer and reused when found; otherwise it is added as a new
            // "40EMAIL" medium, the group the e-mail list is filtered on.
            if (cbKthMail.SelectedValue != null) crmZlecNag.platnikIdMedia = cbKthMail.SelectedValue.ToString();
            else if (cbKthMail.Text == "") crmZlecNag.platnikIdMedia = null;
            else if (crmZlecNag.platnikSySlow != null && crmZlecNag.platnikSyKth != null)
            {
                if (!XMedia.CzyIstniejeZawartosc(crmZlecNag.platnikSySlow, crmZlecNag.platnikSyKth, cbKthMail.Text))
                {
                    XMedia xMedia = new XMedia();
                    xMedia.grMedia = "40EMAIL";
                    // A new medium id is requested for this payer before insertion.
                    xMedia.idMedia = XMedia.DajNumerXSlKth(crmZlecNag.platnikSySlow, crmZlecNag.platnikSyKth);
                    xMedia.imie = "";
                    xMedia.kategoriaM = "FIRMA";
                    xMedia.naMedia = "";
                    xMedia.nazwisko = "";
                    xMedia.nrBanku = null;
                    xMedia.nrEwid = null;
                    xMedia.nrUS = null;
                    xMedia.operPoufny = "";
                    xMedia.opis = "";
                    xMedia.poufny = false;
                    xMedia.stanowisko = "";
                    xMedia.syKlucz = crmZlecNag.platnikSyKth;
                    xMedia.syKth = crmZlecNag.platnikSyKth;
                    xMedia.syMedia = "INNY";
                    xMedia.syPodm = null;
                    xMedia.sySlow = crmZlecNag.platnikSySlow;
                    xMedia.zawartosc = cbKthMail.Text;
                    xMedia.Dopisz();
                    crmZlecNag.platnikIdMedia = xMedia.idMedia;
                }
                else
                    crmZlecNag.platnikIdMedia =
                        XMedia.DajObiektSySlowSyKluczZawartosc(crmZlecNag.platnikSySlow, crmZlecNag.platnikSyKth,
                                                               cbKthMail.Text).idMedia;
            }
            // Phone follows the same steps; a new number gets "10TelStacj" or "30TelKom" from the
            // radio buttons, the two groups the phone list is filtered on.
            if (cbKthTel.SelectedValue != null) crmZlecNag.platnikIdMediaTel = cbKthTel.SelectedValue.ToString();
            else if (cbKthTel.Text == "") crmZlecNag.platnikIdMediaTel = null;
            else if (crmZlecNag.platnikSySlow != null && crmZlecNag.platnikSyKth != null)
            {
                if (!XMedia.CzyIstniejeZawartosc(crmZlecNag.platnikSySlow, crmZlecNag.platnikSyKth, cbKthTel.Text))
                {
                    XMedia xMedia = new XMedia();
                    if (rbnStacjonarny.Checked) xMedia.grMedia = "10TelStacj";
                    else xMedia.grMedia = "30TelKom";
                    xMedia.idMedia = XMedia.DajNumerXSlKth(crmZlecNag.platnikSySlow, crmZlecNag.platnikSyKth);
                    xMedia.imie = "";
                    xMedia.kategoriaM = "FIRMA";
                    xMedia.naMedia = "";
                    xMedia.nazwisko = "";
                    xMedia.nrBanku = null;
                    xMedia.nrEwid = null;
                    xMedia.nrUS = null;
                    xMedia.operPoufny = "";
                    xMedia.opis = "";
                    xMedia.poufny = false;
                    xMedia.stanowisko = "";
                    xMedia.syKlucz = crmZlecNag.platnikSyKth;
                    xMedia.syKth = crmZlecNag.platnikSyKth;
                    xMedia.syMedia = "INNY";
                    xMedia.syPodm = null;
                    xMedia.sySlow = crmZlecNag.platnikSySlow;
                    xMedia.zawartosc = cbKthTel.Text;
                    xMedia.Dopisz();
                    crmZlecNag.platnikIdMediaTel = xMedia.idMedia;
                }
                else
                    crmZlecNag.platnikIdMediaTel =
                        XMedia.DajObiektSySlowSyKluczZawartosc(crmZlecNag.platnikSySlow, crmZlecNag.platnikSyKth,
                                                               cbKthTel.Text).idMedia;
            }

            // The plant symbol and its name are saved only when plants exist for the period.
            if(cbRealizuje.Visible)
            {
                crmZlecNag.zakladRealiz=cbRealizuje.SelectedValue.ToString();
                crmZlecNag.realizuje=cbRealizuje.Text;
            }
            if (!edycja)
            {
                // With generated numbering ("0") the numeric part is parsed from the number field;
                // otherwise it stays 0.
                crmZlecNag.nrZlecNumer = 0;
                if(CRMParGlob.DajObiekt("FORMATZLECENIA").wartoscParam.ToString()=="0")
                    crmZlecNag.nrZlecNumer = long.Parse(txtNrZlec.Text);
                crmZlecNag.Dopisz();
                // A new order made from a request is also linked to that request.
                if (cntrl.crmZamow != null)
                {
                    var crmZamow_Zlec = new CRMZamow_Zlec();
                    crmZamow_Zlec.idZamow = cntrl.crmZamow.idZamow;
                    crmZamow_Zlec.nrZlec = crmZlecNag.nrZlec;
                    crmZamow_Zlec.Dopisz();
                }
            }
            else
                crmZlecNag.Modyfikuj();
            // The controller now points at the stored header, so position dialogs and
            // DajZamowienia use it.
            cntrl.crmZlecNag = crmZlecNag;
            edycja = true;
            // Re-runs locking now that the order exists.
            UstawEnabledDlaModyfikacji();
        }

        /// <summary>
        /// Saves the header first, so a new order is stored before its first position. Then it
        /// opens the position dialog and reloads the grid on the new line, or on the previous row
        /// if nothing was added.
        /// </summary>
        private void infraForm4Buttons1_DopiszClick(object sender, EventArgs e)
        {
            if (!SprawdzZlecenie()) return;
            DopiszZmienZlecenie();
            int LastRow =gridPozycje.Row;
            CRMZlecPoz pEnt= cntrl.DodajPoz(this,false);
            DajZamowienia();
            if(pEnt != null) gridPozycje._UstawNaWierszu("NrZlec", pEnt.nrZlec, "Lp", pEnt.lp.ToString());
            else
            {
                try
                {
                    gridPozycje.Row = LastRow;
                }
                catch
                {
                    // If the old row index is no longer valid, for example after rows were
                    // removed, the last row is used.
                    gridPozycje.Row = gridPozycje.Rows.Count - 1;
                }
            }
        }

        /// <summary>
        /// Saves the header, then edits the selected position. A row with NrKol above 0 is an
        /// addition to a line, so the controller is given the base line, the header and the
        /// addition before the dialog opens.
        /// </summary>
        private void infraForm4Buttons1_ZmienClick(object sender, EventArgs e)
        {
            if (gridPozycje._BiezacyRekordIndeks == -1)
            {
                OknaDialogowe.AsteriskSzablon("Nie zaznaczono pozycji", "Uwaga!");
                return;
            }
            if (!SprawdzZlecenie()) return;
            DopiszZmienZlecenie();
            CRMZlecPoz crmZlecPoz = CRMZlecPoz.DajObiekt(crmZlecNag.nrZlec, int.Parse(gridPozycje._BiezacyRekord["Lp"].ToString()));

            //sprawdzić czy dodatek

            int LastRow = gridPozycje.Row;
            // The grid and bdsPozycje share a position, so Current is the selected row.
            DSZlecenia.CRMZlecPozRow crmZlecPozRow=(DSZlecenia.CRMZlecPozRow)((DataRowView)bdsPozycje.Current).Row;
            bool czyDodatek=(crmZlecPozRow.NrKol>0);
            if (czyDodatek)
            {
                cntrl.crmZlecPoz = CRMZlecPoz.DajObiekt(crmZlecPozRow.NrZlec,(int)crmZlecPozRow.Lp);
                cntrl.crmZlecNag = CRMZlecNag.DajObiekt(crmZlecPozRow.NrZlec);
                cntrl.crmZlecPozDod = CRMZlecPozDodatki.DajObiekt(crmZlecPozRow.NrZlec,(int)crmZlecPozRow.Lp,crmZlecPozRow.NrKol);
            }
            crmZlecPoz = cntrl.ModyfikujPoz(crmZlecPoz, this,czyDodatek);
            DajZamowienia();
            if (crmZlecPoz != null) gridPozycje._UstawNaWierszu("NrZlec", crmZlecPoz.nrZlec, "Lp", crmZlecPoz.lp.ToString());
            else
            {
                try
                {
                    gridPozycje.Row = LastRow;
                }
                catch
                {
                    gridPozycje.Row = gridPozycje.Rows.Count - 1;
                }
            }
        }

        /// <summary>
        /// Deletes the selected row. Warehouse lines are removed together with every line of their
        /// document, optionally with the warehouse document itself; an addition row deletes only
        /// the addition, and any other row deletes the position. A failure shows one error message.
        /// </summary>
        private void infraForm4Buttons1_UsunClick(object sender, EventArgs e)
        {
            bool czyZmagazynu=false,zmagazynu=false;
            if (gridPozycje._BiezacyRekordIndeks == -1)
            {
                OknaDialogowe.AsteriskSzablon("Nie zaznaczono pozycji", "Uwaga!");
                return;
            }
            DSZlecenia.CRMZlecPozRow crmZlecPozRow = (DSZlecenia.CRMZlecPozRow)((DataRowView)bdsPozycje.Current).Row;
            CRMZlecPoz crmZlecPoz = CRMZlecPoz.DajObiekt(crmZlecNag.nrZlec, int.Parse(gridPozycje._BiezacyRekord["Lp"].ToString()));

            // Only with warehouse integration on: a line that has both plant and warehouse symbols
            // above zero comes from a warehouse document. A missing symbol means the line is not
            // from a document.
            if (cntrl.MELVONIA)
            {
                czyZmagazynu = crmZlecPoz.syZak>0 && crmZlecPoz.syMag>0;
            }
            if (!czyZmagazynu)
            {
                if (OknaDialogowe.Usunac(this) != DialogResult.Yes) return;
            }
            else
            {
                // The first question confirms removing all the document's lines; the second only
                // decides whether the warehouse document goes too.
                if (MessageBox.Show("Usunąć wszystkie pozycje dotyczące dokumentu "+crmZlecPoz.syDok+" "+crmZlecPoz.nrDok.Value.ToString(), "Zdecyduj", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;
                zmagazynu = (MessageBox.Show("Usunąć dokument " + crmZlecPoz.syDok + " " + crmZlecPoz.nrDok.Value.ToString() + " z magazynu?", "Zdecyduj", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes);
            }
            int lastRow = gridPozycje.Row;
            try
            {
                if (czyZmagazynu)
                {
                    CntrlTT cntrlTT=new CntrlTT((FAFaktNag)null, (DataTable)null, (int)crmZlecPoz.rokMELVONIA, (int)crmZlecPoz.miesMELVONIA, upr);
                    // Deletes the warehouse document only after the second question; the order
                    // lines of that document are removed in every case here.
                    if(zmagazynu) cntrlTT.UsunWZ(crmZlecPoz.syZak.Value, crmZlecPoz.syMag.Value,crmZlecPoz.rokMELVONIA.Value, crmZlecPoz.miesMELVONIA.Value, crmZlecPoz.syDok, crmZlecPoz.nrDok.Value);
                    CRMZlecPoz.UsunPozycjeWZtki(crmZlecPoz.nrZlec,crmZlecPoz.syZak.Value, crmZlecPoz.syMag.Value, crmZlecPoz.rokMELVONIA.Value, crmZlecPoz.miesMELVONIA.Value, crmZlecPoz.syDok, crmZlecPoz.nrDok.Value);
                }
                else if (crmZlecPozRow.NrKol>0)
                {
                    var cenPozDod= CRMZlecPozDodatki.DajObiekt(crmZlecPozRow.NrZlec,(int)crmZlecPozRow.Lp,crmZlecPozRow.NrKol);
                    if (cenPozDod != null) cenPozDod.Usun();
                }else crmZlecPoz.Usun();
                // Reloading also recomputes and saves the order total.
                DajZamowienia();
                try
                {
                    gridPozycje.Row = lastRow;
                }
                catch
                {
                    gridPozycje.Row = gridPozycje.Rows.Count - 1;
                }
            }
            catch (Exception)
            {
                OknaDialogowe.UsuniecieNiePowiodloSie(this);
            }
        }

        /// <summary>
        /// Returns false at the first failing check: required fields, a duplicate number for a new
        /// order, no product, no contractor.
        /// </summary>
        private bool SprawdzZlecenie()
        {
            if (!InfraFormExtender.Validate(this)) return false;
            // The duplicate check applies only before the first save; afterwards the number is the
            // order's own.
            if (!edycja && CRMZlecNag.CzyIstnieje(txtNrZlec.Text))
            {
                MessageBox.Show("Zlecenie o podanym numerze już jest w bazie danych", "Błąd", MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
                return false;
            }
            if (cbProdukt.SelectedValue == null)
            {
                MessageBox.Show("Proszę wybrać produkt.", "Błąd", MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
                return false;
            }
            var kth = cbxSyKth.Value as Kontrahent;
            if (kth == null)
            {
                MessageBox.Show("Proszę wybrać kontrahenta.", "Błąd", MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Validates, saves the header, renumbers positions through the controller and closes.
        /// Closing with the other button reverts nothing already saved by the position buttons.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
         {
             if (!SprawdzZlecenie()) return;
            DopiszZmienZlecenie();
            cntrl.UstawLpPozycji();
            Close();
        }

        /// <summary>
        /// Opens the currency search and, when one is chosen, reloads the currency table and
        /// selects it; errors are ignored.
        /// </summary>
        private void cbWaluta_BtnSzukajClick_1(object sender, EventArgs e)
        {
            var cntrl = new CntrlXWykazWalut(upr);
            XWykazWalut wykazWalut = null;
            wykazWalut = cntrl.Szukaj(this);
            if (wykazWalut != null)
            {
                ds.XWykazWalut.Clear();
                try
                {
                    XWykazWalut.DajWszystko(ds);
                    cbWaluta.SelectedValue = wykazWalut.syWaluty;
                }
                catch { }
            }
        }

        private void txtDataZlecienia_ValueChanged(object sender, EventArgs e)
        {
            DajNumerZlecenia();
        }

        /// <summary>
        /// Proposes a number for a new order from the date, the product group's numeric code and
        /// the group code, then increases it until it is free. If 1203 exists, 1204 is tried next.
        /// Errors leave the field unchanged.
        /// </summary>
        private void DajNumerZlecenia()
        {
            if (!edycja)
            {
                try
                {
                    if (cbProdukt.SelectedValue != null)
                    {
                        txtNrZlec.Text = CRMZlecNag.DajNrZlecNumer(txtDataZlecienia.Value,
                            CRMGrupyProduktow.DajObiekt(cbProdukt.SelectedValue.ToString()).kodNum.Value, cbProdukt.SelectedValue.ToString()).ToString();
                        while (CRMZlecNag.CzyIstnieje(txtNrZlec.Text))
                            txtNrZlec.Text = (long.Parse(txtNrZlec.Text) + 1).ToString();
                    }
                }
                catch { }
            }
        }

        private void cbProdukt_SelectedValueChanged(object sender, EventArgs e)
        {
            DajNumerZlecenia();
        }

        /// <summary>
        /// The extra-costs button is enabled only for base lines (NrKol not above 0); with no
        /// current row the cast fails and the button is disabled.
        /// </summary>
        private void bdsPozycje_CurrentChanged(object sender, EventArgs e)
        {
            try
            {
                DSZlecenia.CRMZlecPozRow oRow = (DSZlecenia.CRMZlecPozRow)((DataRowView)bdsPozycje.Current).Row;
                btnDodatkoweKoszty.Enabled=!(oRow.NrKol > 0);
            }
            catch
            {
                btnDodatkoweKoszty.Enabled = false;
            }
        }

        /// <summary>
        /// Adds extra costs to the selected base line: the controller gets the header and the line,
        /// then DodajPoz runs in addition mode.
        /// </summary>
        private void btnDodatkoweKoszty_Click(object sender, EventArgs e)
        {
            if (gridPozycje._BiezacyRekordIndeks == -1)
            {
                OknaDialogowe.AsteriskSzablon("Nie zaznaczono pozycji", "Uwaga!");
                return;
            }
            cntrl.crmZlecNag = crmZlecNag;
            CRMZlecPoz crmZlecPoz = CRMZlecPoz.DajObiekt(crmZlecNag.nrZlec, int.Parse(gridPozycje._BiezacyRekord["Lp"].ToString()));
            cntrl.crmZlecPoz = crmZlecPoz;
            int lastRow = gridPozycje.Row;
            CRMZlecPoz pEnt = cntrl.DodajPoz(this,true);
            DajZamowienia();
            if (pEnt != null) gridPozycje._UstawNaWierszu("NrZlec", pEnt.nrZlec, "Lp", pEnt.lp.ToString());
            else
            {
                try
                {
                    gridPozycje.Row = lastRow;
                }
                catch
                {
                    gridPozycje.Row = gridPozycje.Rows.Count - 1;
                }
            }
        }

        /// <summary>
        /// Double-click edits only while the edit button is visible.
        /// </summary>
        private void gridPozycje_DoubleClick(object sender, EventArgs e)
        {
            if(infraForm4Buttons1.BtnZmien.Visible)
            {
                infraForm4Buttons1_ZmienClick(sender,e);
            }
        }

        /// <summary>
        /// After loading, a new sales-group choice is written for the payer through the controller.
        /// The returned group is selected again when it is not empty.
        /// </summary>
        private void cbHandlowcy_SelectedValueChanged(object sender, EventArgs e)
        {
            Kontrahent kth = cbxSyKth.Value as Kontrahent;
            if(frmShown && cntrl!=null && kth!=null && cbXNagObEw.SelectedValue!=null && cbHandlowcy.SelectedValue!=null)
            {
                string lSyGrKth = cntrl.ZmienGrupeKth(cbXNagObEw.SelectedValue.ToString(), kth.SyKth, cbHandlowcy.SelectedValue.ToString());
                if (!string.IsNullOrEmpty(lSyGrKth)) cbHandlowcy.SelectedValue = lSyGrKth;
            }
        }

        /// <summary>
        /// Colours the checked category button and restores the panel colour when it is unchecked;
        /// the other three colour handlers work the same way.
        /// </summary>
        private void rbtCzerwona_CheckedChanged(object sender, EventArgs e)
        {
            if(rbtCzerwona.Checked)
            {
                rbtCzerwona.BackColor=System.Drawing.Color.Red;
                rbtCzerwona.ForeColor=System.Drawing.Color.White;
            }
            else
            {
                rbtCzerwona.BackColor = panel2.BackColor;
                rbtCzerwona.ForeColor = System.Drawing.Color.Black;
            }
        }

        private void rbtNiebieska_CheckedChanged(object sender, EventArgs e)
        {
            if (rbtNiebieska.Checked)
            {
                rbtNiebieska.BackColor = System.Drawing.Color.Blue;
                rbtNiebieska.ForeColor = System.Drawing.Color.White;
            }
            else
            {
                rbtNiebieska.BackColor = panel2.BackColor;
                rbtNiebieska.ForeColor = System.Drawing.Color.Black;
            }
        }

        private void rbtZielona_CheckedChanged(object sender, EventArgs e)
        {
            if (rbtZielona.Checked)
            {
                rbtZielona.BackColor = System.Drawing.Color.Green;
                rbtZielona.ForeColor = System.Drawing.Color.White;
            }
            else
            {
                rbtZielona.BackColor = panel2.BackColor;
                rbtZielona.ForeColor = System.Drawing.Color.Black;
            }
        }

        /// <summary>
        /// Yellow keeps its default text colour.
        /// </summary>
        private void rbtZolta_CheckedChanged(object sender, EventArgs e)
        {
            if (rbtZolta.Checked)
            {
                rbtZolta.BackColor = System.Drawing.Color.Yellow;
            }
            else
            {
                rbtZolta.BackColor = panel2.BackColor;
            }
        }

        /// <summary>
        /// Shows history by the number in the field, which is only visible for existing orders.
        /// </summary>
        private void btnHistoria_Click(object sender, EventArgs e)
        {
            cntrl.PokazHistorie(txtNrZlec.Text, this);
        }

        private void btnAnuluj_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Text that did not resolve to a contractor is cleared on leaving.
        /// </summary>
        private void cbxSyKth_Leave(object sender, EventArgs e)
        {
            Kontrahent kth = cbxSyKth.Value as Kontrahent;
            if (kth == null)
            {
                cbxSyKth.Text="";
            }
        }

       
        /// <summary>
        /// The contractor picker is enabled and filtered only while a register is selected.
        /// </summary>
        private void cbXNagObEw_SelectedIndexChanged(object sender, EventArgs e)
        {
            if(cbXNagObEw.SelectedValue!=null)
            {
                cbxSyKth.Enabled=true;
                cbxSyKth._FiltrSySlow=cbXNagObEw.SelectedValue.ToString();
            }
            else
            {
                cbxSyKth.Enabled=false;
            }
        }

        /// <summary>
        /// Keeps the phone-type radio buttons matched to the selected phone; the bound list moves
        /// bdsMediaTel to the same row.
        /// </summary>
        private void cbKthTel_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbKthTel.SelectedIndex >= 0)
            {
                DSCRMGrupyProduktow.XMediaRow xMediaRow = (DSCRMGrupyProduktow.XMediaRow)((DataRowView)bdsMediaTel.Current).Row;
                if (xMediaRow != null)
                {
                    if (xMediaRow.GrMedia == "10TelStacj") rbnStacjonarny.Checked = true;
                    else rbnKomorkowy.Checked = true;
                }
            }
        }

       

        /// <summary>
        /// Typed text that matches no source opens the dictionary editor, prefilled with the
        /// upper-case code and the text as the name. On success the list is reloaded and the text
        /// selected; on cancel the text is cleared. This only happens when Shown left the combo
        /// editable.
        /// </summary>
        private void cbZrodla_Leave(object sender, EventArgs e)
        {
            if (cbZrodla.SelectedValue == null && !string.IsNullOrWhiteSpace(cbZrodla.Text))
            {
                var cntrlSlowniki = new CntrlCRMSlowniki(upr);
                cntrlSlowniki.kodSlownika = CRMParGlob.DajObiekt("SLOWZRODLAZLECEN").wartoscParam;
                cntrlSlowniki.kodZeZlecenia = cbZrodla.Text.ToUpper();
                cntrlSlowniki.nazwaZeZlecenia = cbZrodla.Text;
                var doZapamietania = cbZrodla.Text;
                if (cntrlSlowniki.Dodaj(this) != null)
                {
                    cntrl.DajZrodlaZlecen(dsZlecenia);
                    cbZrodla.SelectedValue = doZapamietania;
                }
                else
                    cbZrodla.Text = "";
            }

        }

        /// <summary>
        /// Wired to both the e-mail and the phone combos: Ctrl+C with no other modifier copies the
        /// shown text when it is not empty.
        /// </summary>
        private void cbKthTel_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.C && e.Modifiers == Keys.Control)
            {
                if (!string.IsNullOrEmpty(((ComboBox)sender).Text))
                    Clipboard.SetText(((ComboBox)sender).Text);
            }
        }

        /// <summary>
        /// Imports warehouse lines for the selected contractor. A blank invoice header for today
        /// and PLN is built only to drive the warehouse controller in CRM mode, which collects the
        /// chosen lines. When lines come back, the header is saved if needed, the lines are copied
        /// and renumbered, and the grid is reloaded.
        /// </summary>
        private void btnMelvonia_Click(object sender, EventArgs e)
        {
            int stawkaVat = 1;
            var kth = cbxSyKth.Value as Kontrahent;
            if (kth == null)
            {
                MessageBox.Show("Wybierz kontrahenta.", "Informacja");
                return;
            }
            string nrFakVAT = "";
            int? nrFakRejVAT = 0;
            string UwagiFakt = "";
            string uwagi = "";
            int? okresO = DateTime.Today.Year;
            int? miesiacSprzedazy = DateTime.Today.Month;
            DateTime? dataDok = DateTime.Today;
            DateTime? dataSprzedazy = DateTime.Today;
            string formatNrFak = "";
            string operFakt = "";
            string syRejestru = "";
            DateTime? dataOper = DateTime.Today;
            string nrZamowienia = "";
            bool? sposobPlk = false;
            string sySlowKor = "";
            string nrDokKor = "";
            string symbolPozFak = "";
            string symbolPozFakKor = "";
            string kwota = "PLN";
            decimal wartoscNetto = 0;
            decimal kursWaluty=stawkaVat;
            Faktura.CntrlTT cntrlTT=new Faktura.CntrlTT(new Faktura.FAFaktNag(nrFakVAT, nrFakRejVAT, UwagiFakt, uwagi, okresO, miesiacSprzedazy, dataDok, dataSprzedazy, formatNrFak, operFakt, syRejestru, dataOper, nrZamowienia, sposobPlk, sySlowKor, nrDokKor, symbolPozFak, symbolPozFakKor, kwota, wartoscNetto, kursWaluty, "", 0, "", false, kth.SySlow, kth.SyKth, ' ', "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", ' ', "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", DateTime.Now), (DataTable)null
, DateTime.Today.Year, DateTime.Today.Month, upr);
            cntrlTT.CRM = true;
            cntrlTT.PobraniePozycjiWZ(this);
            if (cntrlTT.dSCRMZLeceniaMELVONIA.CRMZlecPoz.Rows.Count > 0)
            {
                // A new order is validated and saved before lines are attached to it.
                if (cntrl.crmZlecNag == null)
                {
                    if (!SprawdzZlecenie()) return;
                    DopiszZmienZlecenie();
                }
                PrzepiszZMelvoniaDoCRM(cntrlTT);
                // Lines are written with lp 0 and numbered here.
                cntrl.UstawLpPozycji();
            }
            int LastRow = gridPozycje.Row;
            DajZamowienia();
            try
            {
                gridPozycje.Row = LastRow;
            }
            catch
            {
                gridPozycje.Row = gridPozycje.Rows.Count - 1;
            }
        }

        /// <summary>
        /// Each imported line becomes product "MELVONIA" of the order's group, with its plant,
        /// warehouse and document noted in uwagi. Without that product in the group nothing is
        /// copied and a message is shown.
        /// </summary>
        private void PrzepiszZMelvoniaDoCRM(CntrlTT cntrlTT)
        {
            if (!CRMProdukty.CzyIstnieje(cntrl.crmZlecNag.kodGrupyProduktow, "MELVONIA"))
            {
                MessageBox.Show("Pozycje z magazynu nie mogą być dopisane. Brak pozycji 'MELVONIA' w produktach z grupy " + cntrl.crmZlecNag.kodGrupyProduktow+Environment.NewLine+"Dopisz produkt 'MELVONIA' do grupy " + cntrl.crmZlecNag.kodGrupyProduktow, "Informacja",
                                                   MessageBoxButtons.OK,
                                                   MessageBoxIcon.Exclamation);
            }
            else
            {
                foreach (Faktura.DSCRMZleceniaMELVONIA.CRMZlecPozRow oRow in cntrlTT.dSCRMZLeceniaMELVONIA.CRMZlecPoz.Rows)
                {
                    // The plant, warehouse, period, document symbol and number stored here are
                    // what the delete handler reads to spot a warehouse line and remove all lines
                    // of its document.
                    CRMZlecPoz pozZw = new CRMZlecPoz();
                    pozZw.nrZlec = cntrl.crmZlecNag.nrZlec;
                    pozZw.lp = 0;
                    pozZw.kodGrupyProduktow = cntrl.crmZlecNag.kodGrupyProduktow;
                    pozZw.kodProduktu = "MELVONIA";
                    pozZw.ilosc = oRow.Ilosc;
                    pozZw.cena = oRow.Cena;
                    pozZw.czyCenaBrutto = false;
                    pozZw.okresOVat = (int)oRow.OkresOVat;
                    pozZw.pozVat = oRow.PozVat;
                    pozZw.uwagi = "Pobrane z MELVONIA-u: Zakład/magazyn " + oRow.SyZak + "/" + oRow.SyMag + ". Dokument: " + oRow.SyDok + " " + oRow.NrDok.ToString();
                    pozZw.nazwa1 = oRow.Nazwa1;
                    pozZw.nazwa2 = oRow.Nazwa2;
                    pozZw.nazwa3 = oRow.Nazwa3;
                    pozZw.nazwa4 = oRow.Nazwa4;
                    pozZw.nazwa5 = oRow.Nazwa5;
                    pozZw.jednostkaMiary = oRow.JednostkaMiary;
                    pozZw.syZak = oRow.SyZak;
                    pozZw.syMag = oRow.SyMag;
                    pozZw.syMat = oRow.SyMat;
                    pozZw.wyrCen = oRow.WyrCen;
                    pozZw.syDok = oRow.SyDok;
                    pozZw.nrDok = oRow.NrDok;
                    pozZw.lpDow = oRow.LpDow;
                    pozZw.rokMELVONIA = oRow.RokMELVONIA;
                    pozZw.miesMELVONIA = oRow.MiesMELVONIA;
                    pozZw.dataCzas = DateTime.Now;
                    pozZw.oper = "";
                    pozZw.DopiszZnajdzLp();
                }
            }
        }
    }
}
