/*
 * Code-behind for a modal form where the user picks a period, label group and function type, then
 * builds three row-based filters: account selection, document selection and registry-object
 * selection. Each filter has the same flow. A popup link returns a code such as "P|symbol", and
 * ZastosujWybor* loads the stored definition rows into that filter's DataSet and its header record
 * through cZarzadzanie. PokazStatus* then labels the grid with the definition's name, or "(robocza
 * definicja)" once the rows differ from the stored ones. Buttons add, edit or remove rows in place
 * and keep the ordinal columns consecutive. The constructor loads periods and groups; cmbTyp
 * decides which function inputs are enabled and required.
 */
using System;
using System.Data;
using System.Linq;
using Infra.NFK;
using Infra.NFK.ZarzadzanieRaportami;
using Infra.Labels.Properties;
using Infra.Standardy;
using System.Windows.Forms;

namespace Infra.Labels
{
    public partial class FrmFKEtykietyFunkcjeWykDM
    {
        /// <summary>
        /// Holds an entity of the function being edited; not read or written by any method in this
        /// file.
        /// </summary>
        private FKEtykietyFunkcjeWyk Ent { get; set; }
        /// <summary>
        /// Starts as null in the constructor and is left unchanged by both the OK and Cancel
        /// handlers shown here.
        /// </summary>
        public FKEtykietyFunkcjeWyk Result { get; set; }

        /// <summary>
        /// Header record of the named account selection last loaded. A non-empty wyborKontSymbDef
        /// makes PokazStatusWyborKont compare the grid against the stored definition. The record is
        /// also passed to FrmWybKontDefDM when a row is added. A failed load resets it to an empty
        /// instance.
        /// </summary>
        private FKWyborKontWyk wyborKontWykaz = new FKWyborKontWyk();
        /// <summary>
        /// Header record of the loaded document selection, used by PokazStatusWyborDokumentow in
        /// the same way as the account header.
        /// </summary>
        private FKWyborDokWyk wyborDokWykaz = new FKWyborDokWyk();
        /// <summary>
        /// Header record of the loaded registry-object selection. It feeds the status comparison
        /// and is passed to every FrmWyborObEwDefDM opened from this form.
        /// </summary>
        private FKWyborObEwWyk wyborObEwWykaz = new FKWyborObEwWyk();

        private bool blokadaStatusWyboruKont;
        /// <summary>
        /// Full code ("P|" or "G|" plus symbol) of the account selection applied last. It is handed
        /// back to the popup so the popup opens on the current choice; it is null until a selection
        /// is applied.
        /// </summary>
        private string zastosowanyWyborKont;
        private string zastosowanyWyborDok;
        private string zastosowanyWyborObEw;


        public FrmFKEtykietyFunkcjeWykDM(Infra.Bezpieczenstwo.Uprawnienia upr, LabelFunctionsController cntrl)
        {
            // Must run first, because GetData and FillGrupy write into the ds and dsGrupa
            // instances that InitializeComponent creates and binds to the combos.
            InitializeComponent();
            cZarzadzanie = new Infra.NFK.ZarzadzanieRaportami.CntrlZarzadzanieRaportami(upr);
            this.upr = upr;
            this.cntrl = cntrl;

            Result = null;

            // Fills the period list used by cmbOkres. The current company period is selected
            // later, in the Shown handler.
            GetData();
            // Fills the Grupy table that bdsGrupy exposes to cmbGrupa, with Symbol as the value
            // and Text as the display member.
            dsGrupa.Grupy.FillGrupy();
            infraFormExtender1.ExtendForm();
        }

        public void GetData()
        {
            // Clearing first means a repeated call replaces the period rows rather than appending
            // duplicates.
            ds.XOkresy.Clear();
            Infra.GarmeTor.XOkresy.DajWszystko(ds);
        }

        public DialogResult Dopisz(IWin32Window oknoRodzica)
        {
            // Appends to the existing caption, so the designer title "Funkcje - " becomes "Funkcje
            // -  dopisywanie". Calling this twice on one instance appends the suffix twice.
            Text = Text + " dopisywanie";
            return ShowDialog(oknoRodzica);
        }


        private void ZastosujWyborKont(string wyborKontKod)
        {
            // Expects a code of the form prefix|symbol. "P|ABC" gives symbol "ABC" loaded as
            // private. Any other prefix, such as "G|ABC", loads the symbol as general. A code with
            // no '|' leaves tab with one element, so tab[1] throws IndexOutOfRangeException.
            string[] tab = wyborKontKod.Split('|');

            ZastosujWyborKont(tab[1], (tab[0] == "P"));
        }

        private void ZastosujWyborKont(string wyborKontSymbol, bool symbolPrywatny)
        {
            // Rebuilds the canonical code from the arguments, so the stored value always uses "P"
            // or "G" even when the popup sent another prefix.
            string KodPelny = (symbolPrywatny ? "P" : "G") + "|" + wyborKontSymbol;

            zastosowanyWyborKont = KodPelny;

            blokadaStatusWyboruKont = true;
            // Rows are cleared before loading. If the load fails, the grid stays empty or partly
            // filled, and the catch below reports the error to the user.
            dsWybKont.FKWyborKontDef.Clear();

            try
            {
                // Fills dsWybKont.FKWyborKontDef, the table bound to dgDefWybKont through
                // bdsWybKont, so the grid shows the loaded rows directly.
                cZarzadzanie.DajWyborKontDefinicje(dsWybKont, wyborKontSymbol, symbolPrywatny);

                // If this call throws, the catch below resets the header so no previous
                // selection's name is shown.
                wyborKontWykaz = cZarzadzanie.DajWybKontWykaz(wyborKontSymbol, symbolPrywatny);
            }
            catch (Exception ex)
            {
                // The empty header has no wyborKontSymbDef, so the status label below cannot show
                // the name of an earlier selection.
                wyborKontWykaz = new FKWyborKontWyk();
                OknaDialogowe.ErrorSzablon(ex.Message, "Wybór kont", this);
            }

            blokadaStatusWyboruKont = false;

            // Runs after both success and failure, so the label always reflects the rows actually
            // in the grid.
            PokazStatusWyborKont();
        }

        private void PokazStatusWyborKont()
        {
            // An empty grid takes priority over any loaded header and is shown in red.
            if (bdsWybKont.Count == 0)
            {
                lblWyborKontStatus.Text = "Brak definicji kont";
                lblWyborKontStatus.ForeColor = System.Drawing.Color.Red;
                return;
            }

            // Default text, kept when there is no named selection, when the reload or comparison
            // fails, or when the rows differ from the stored definition.
            string nazwaWyboru = @"(robocza definicja)";

            if (!string.IsNullOrEmpty(wyborKontWykaz.wyborKontSymbDef))
            {
                try
                {
                    DSWybKont dsTemp = new DSWybKont();
                    // Reloads the stored definition into a scratch DataSet so the grid's rows are
                    // untouched. A header whose operator_ differs from "" is loaded as private.
                    cZarzadzanie.DajWyborKontDefinicje(dsTemp, wyborKontWykaz.wyborKontSymbDef, wyborKontWykaz.operator_ != "");

                    // Definitions of different length can never match, so the row-by-row check
                    // runs only when the counts are equal.
                    if (dsTemp.FKWyborKontDef.Count == dsWybKont.FKWyborKontDef.Count)
                    {
                        // Both sides are sorted by ordinal before pairing. A grid whose rows were
                        // added in another order still matches if each position has the same
                        // values. For example, stored Lp 1,2,3 pair with grid Lp 1,2,3 regardless
                        // of table order.
                        DSWybKont.FKWyborKontDefRow[] defOrg = dsTemp.FKWyborKontDef.OrderBy(k => k.WyborKontLpDef).ToArray();
                        DSWybKont.FKWyborKontDefRow[] defWprow = dsWybKont.FKWyborKontDef.OrderBy(k => k.WyborKontLpDef).ToArray();

                        bool czyIdentyczny = true;

                        for (int i = 0; i < defOrg.Length; i++)
                        {
                            DSWybKont.FKWyborKontDefRow o = defOrg[i];
                            DSWybKont.FKWyborKontDefRow w = defWprow[i];

                            // Compares only these six content columns. Period, operator and audit
                            // columns may differ and the definition still counts as identical.
                            if (o.WyborKontDzialanie != w.WyborKontDzialanie ||
                                o.WyborKontRodzDef != w.WyborKontRodzDef ||
                                o.WyborKontKluczMaska != w.WyborKontKluczMaska ||
                                o.WyborKontKontoZTpk != w.WyborKontKontoZTpk ||                                
                                o.WyborKontPrzedzDo != w.WyborKontPrzedzDo ||
                                o.WyborKontPrzedzOd != w.WyborKontPrzedzOd)
                            {
                                czyIdentyczny = false;
                                break;
                            }

                        }

                        // When all pairs match, the label shows the stored name from the header
                        // instead of the working-definition text.
                        if (czyIdentyczny)
                        {
                            nazwaWyboru = wyborKontWykaz.wyborKontNzDef;
                        }
                    }
                }
                catch { }
            }


            lblWyborKontStatus.Text = nazwaWyboru;
            lblWyborKontStatus.ForeColor = System.Drawing.SystemColors.ControlText;

        }

        private void lnkWyborKont_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Infra.NFK.ZarzadzanieRaportami.WartosciDomyslne.PopWyborKont popWyborKont = new Infra.NFK.ZarzadzanieRaportami.WartosciDomyslne.PopWyborKont();
            // Passing the last applied code lets the popup show the current selection. Before any
            // selection it is null.
            popWyborKont.WyborKont = zastosowanyWyborKont;

            popWyborKont.PokazPopup(upr, (Control)sender, delegate(object s, Formy.PopupEventArgs args)
            {
                // The selection is applied only when the popup closed with a choice and no error.
                // Cancelling leaves the grid and the header unchanged.
                if (!args.CzyAnulowano && args.Blad == null)
                {
                    ZastosujWyborKont(popWyborKont.WyborKont);
                }
            });
        }

        private void btnWybKontDopisz_Click(object sender, EventArgs e)
        {
            // The next ordinal is one past the row count. With three rows the new row gets 4. This
            // holds because deleting a row renumbers the rest from 1.
            int lpDef = dsWybKont.FKWyborKontDef.Count + 1;

            using (FrmWybKontDefDM frmWybKontDef = new Infra.NFK.ZarzadzanieRaportami.FrmWybKontDefDM(upr, cZarzadzanie, wyborKontWykaz, lpDef, false))
            {

                if (frmWybKontDef.ShowDialog(this) == DialogResult.OK)
                {
                    try
                    {
                        var d = frmWybKontDef.DaneWprowadzone;

                        // The two trailing empty strings fill the descriptive columns.
                        // WybKontDefUzupelnijKolumnyOpisowe then fills them from the new row's
                        // values.
                        var wsRow = dsWybKont.FKWyborKontDef.AddFKWyborKontDefRow(
                            (short)d.okresO.Value, d.operator_,d.wyborKontSymbDef, (short)d.wyborKontLpDef.Value,
                            d.wyborKontRodzDef.Value.ToString(), d.wyborKontDzialanie.Value.ToString(),
                            d.wyborKontKluczMaska, d.wyborKontPrzedzOd, d.wyborKontPrzedzDo, d.wyborKontKontoZTPK,
                            d.operZaloz, d.dataCzasZaloz.Value, d.oper,d.dataCzas.Value,
                            "", "");                        

                        cZarzadzanie.WybKontDefUzupelnijKolumnyOpisowe(wsRow);
                    }
                    catch (Exception ex)
                    {
                        // A failure while adding the row is reported to the user and the dialog's
                        // data is discarded.
                        OknaDialogowe.DodawanieNiePowiodloSie(this, ex);
                    }
                }
            }
        }

        private void btnWybKontUsun_CommandClick(object sender, Formy.DropDownClickEventArgs args)
        {
            // Akcja 0 is the first command, "Usuń wiersz", which removes the current row. Any
            // other value is the second command, "Usuń wszystko", which clears the table.
            if (args.Akcja == 0)
            {
                if (bdsWybKont.Current != null)
                {
                    DSWybKont.FKWyborKontDefRow row = (DSWybKont.FKWyborKontDefRow)((DataRowView)bdsWybKont.Current).Row;

                    dsWybKont.FKWyborKontDef.RemoveFKWyborKontDefRow(row);

                    short lp = 1;

                    // Renumbers the remaining rows from 1 in table order, keeping the count+1 rule
                    // in btnWybKontDopisz valid. For example, removing row 2 of 1,2,3 leaves 1,2.
                    foreach (DSWybKont.FKWyborKontDefRow r in dsWybKont.FKWyborKontDef)
                    {
                        r.WyborKontLpDef = lp;

                        lp++;
                    }
                }
            }
            else
            {
                dsWybKont.FKWyborKontDef.Clear();
            }
        }

        private void lnkWyborDok_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Infra.NFK.ZarzadzanieRaportami.WartosciDomyslne.PopWyborDok popWyborDok = new Infra.NFK.ZarzadzanieRaportami.WartosciDomyslne.PopWyborDok();
            popWyborDok.WyborDok = zastosowanyWyborDok;

            popWyborDok.PokazPopup(upr, (Control)sender, delegate(object s, Formy.PopupEventArgs args)
            {
                if (!args.CzyAnulowano && args.Blad == null)
                {
                    ZastosujWyborDok(popWyborDok.WyborDok);
                }
            });
        }

        private void ZastosujWyborDok(string wyborDokKod)
        {
            // Same "P|symbol" format as ZastosujWyborKont. A code without '|' throws at tab[1].
            string[] tab = wyborDokKod.Split('|');

            ZastosujWyborDok(tab[1], (tab[0] == "P"));
        }

        private void ZastosujWyborDok(string wyborDokSymbol, bool symbolPrywatny)
        {
            string KodPelny = (symbolPrywatny ? "P" : "G") + "|" + wyborDokSymbol;

            zastosowanyWyborDok = KodPelny;

            blokadaStatusWyboruKont = true;
            // The grid is emptied before loading, so a failed load leaves it empty or partly
            // filled and the status shows the result.
            dsWybDok.FKWyborDokDef.Clear();

            try
            {
                cZarzadzanie.DajWyborDokDefinicje(dsWybDok, wyborDokSymbol, symbolPrywatny);

                wyborDokWykaz = cZarzadzanie.DajWybDokWykaz(wyborDokSymbol, symbolPrywatny);
            }
            catch (Exception ex)
            {
                // Resets the header after a failure so PokazStatusWyborDokumentow cannot report an
                // earlier selection's name.
                wyborDokWykaz = new FKWyborDokWyk();
                OknaDialogowe.ErrorSzablon(ex.Message, "Wybór dokumentów", this);
            }

            blokadaStatusWyboruKont = false;

            PokazStatusWyborDokumentow();
        }

        private void PokazStatusWyborDokumentow()
        {
            if (bdsWybDok.Count == 0)
            {
                lblWyborDokStatus.Text = "Brak definicji dokumentów";
                lblWyborDokStatus.ForeColor = System.Drawing.Color.Red;
                return;
            }

            string nazwaWyboru = @"(robocza definicja)";

            if (!string.IsNullOrEmpty(wyborDokWykaz.wyborDokSymbDef))
            {
                try
                {
                    DSWybDok dsTemp = new DSWybDok();
                    // Same scratch-DataSet reload as for accounts. A header operator_ other than
                    // "" selects the private definition.
                    cZarzadzanie.DajWyborDokDefinicje(dsTemp, wyborDokWykaz.wyborDokSymbDef, wyborDokWykaz.operator_ != "");

                    if (dsTemp.FKWyborDokDef.Count == dsWybDok.FKWyborDokDef.Count)
                    {
                        // Rows are paired by WyborDokLpDef after sorting, then the seven content
                        // columns are compared. Audit columns are ignored.
                        DSWybDok.FKWyborDokDefRow[] defOrg = dsTemp.FKWyborDokDef.OrderBy(k => k.WyborDokLpDef).ToArray();
                        DSWybDok.FKWyborDokDefRow[] defWprow = dsWybDok.FKWyborDokDef.OrderBy(k => k.WyborDokLpDef).ToArray();

                        bool czyIdentyczny = true;

                        for (int i = 0; i < defOrg.Length; i++)
                        {
                            DSWybDok.FKWyborDokDefRow o = defOrg[i];
                            DSWybDok.FKWyborDokDefRow w = defWprow[i];

                            if (
                                o.WyborDokWg != w.WyborDokWg ||
                                o.WyborDokDzialanie != w.WyborDokDzialanie ||
                                o.WyborDokRodzDef != w.WyborDokRodzDef ||
                                o.WyborDokKluczMaska != w.WyborDokKluczMaska ||
                                o.WyborDokKlucz != w.WyborDokKlucz ||
                                o.WyborDokKluczDo != w.WyborDokKluczDo ||
                                o.WyborDokKluczOd != w.WyborDokKluczOd
                            )
                            {
                                czyIdentyczny = false;
                                break;
                            }

                        }

                        if (czyIdentyczny)
                        {
                            nazwaWyboru = wyborDokWykaz.wyborDokNzDef;
                        }
                    }
                }
                catch { }
            }


            lblWyborDokStatus.Text = nazwaWyboru;
            lblWyborDokStatus.ForeColor = System.Drawing.SystemColors.ControlText;

        }

        private void btnWybDokDopisz_Click(object sender, EventArgs e)
        {
            using (FrmWybDokDM frmWybDok = new Infra.NFK.ZarzadzanieRaportami.FrmWybDokDM(upr, cZarzadzanie, true))
            {
                // The editor receives the grid's current DataSet as an ad-hoc definition rather
                // than a stored one.
                frmWybDok.DefinicjaAdHoc = true;
                frmWybDok.Dane = dsWybDok;

                if (frmWybDok.ShowDialog(this) == DialogResult.OK)
                {
                    try
                    {
                        // On OK both tables are emptied, then refilled from the editor's data:
                        // header row 0 and every definition row.
                        dsWybDok.FKWyborDokDef.Clear();
                        dsWybDok.FKWyborDokWyk.Clear();

                        dsWybDok.FKWyborDokWyk.ImportRow(frmWybDok.Dane.FKWyborDokWyk[0]);

                        foreach (DSWybDok.FKWyborDokDefRow row in frmWybDok.Dane.FKWyborDokDef)
                        {
                            // Descriptive columns are filled on the editor's row before ImportRow
                            // copies it, so the imported copy carries them.
                            cZarzadzanie.WybDokDefUzupelnijKolumnyOpisowe(row);
                            dsWybDok.FKWyborDokDef.ImportRow(row);
                        }
                    }
                    catch (Exception ex)
                    {
                        OknaDialogowe.DodawanieNiePowiodloSie(this,ex);
                    }
                }
            }
        }

        private void lnkWyborObEw_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Infra.NFK.ZarzadzanieRaportami.WartosciDomyslne.PopWyborObEw popWyborObEw = new Infra.NFK.ZarzadzanieRaportami.WartosciDomyslne.PopWyborObEw();
            // Holds the last applied registry-object code, so the popup can open on the current
            // choice.
            popWyborObEw.WyborObEw = zastosowanyWyborObEw;

            popWyborObEw.PokazPopup(upr, (Control)sender, delegate(object s, Formy.PopupEventArgs args)
            {
                if (!args.CzyAnulowano && args.Blad == null)
                {
                    ZastosujWyborObEw(popWyborObEw.WyborObEw);
                }
            });
        }

        private void btnWybObEwDopiszGrupe_Click(object sender, EventArgs e)
        {
            int lpGrupa;

            // A new group number is one past the highest existing group. Groups 1,1,3 give 4, and
            // an empty table gives 1.
            if (dsWybObEw.FKWyborObEwDef.Count > 0)
            {
                lpGrupa = dsWybObEw.FKWyborObEwDef.Select(d => d.WyborObEwLpGrupy).Max() + 1;
            }
            else
            {
                lpGrupa = 1;
            }

            using (FrmWyborObEwDefDM frmWybObEwDef = new Infra.NFK.ZarzadzanieRaportami.FrmWyborObEwDefDM(upr, cZarzadzanie, wyborObEwWykaz, lpGrupa, false))
            {
                if (frmWybObEwDef.ShowDialog(this) == DialogResult.OK)
                {
                    try
                    {
                        // The dialog can return several definitions. Each is copied into a new row
                        // through PrzepiszFKWyborObEwDefDoDataRow before being added.
                        foreach (FKWyborObEwDef def in frmWybObEwDef.DaneWprowadzone)
                        {
                            DSWyborObEw.FKWyborObEwDefRow defRow = dsWybObEw.FKWyborObEwDef.NewFKWyborObEwDefRow();
                            PrzepiszFKWyborObEwDefDoDataRow(def, defRow);
                            dsWybObEw.FKWyborObEwDef.AddFKWyborObEwDefRow(defRow);
                        }
                    }
                    catch (Exception ex)
                    {
                        OknaDialogowe.DodawanieNiePowiodloSie(this, ex);
                    }
                }
            }
        }

        private void btnWybObEwDopiszDefinicje_Click(object sender, EventArgs e)
        {
            if (bdsWybObEw.Current != null)
            {
                DSWyborObEw.FKWyborObEwDefRow defRow = (DSWyborObEw.FKWyborObEwDefRow)((DataRowView)bdsWybObEw.Current).Row;
                // The new definitions go into the current row's group. The related question row
                // supplies the category preset in the dialog.
                DSWyborObEw.FKWyborObEwPytaniaRow pytRow = defRow.FKWyborObEwPytaniaRow;

                using (FrmWyborObEwDefDM frmWybObEwDef = new Infra.NFK.ZarzadzanieRaportami.FrmWyborObEwDefDM(upr, cZarzadzanie, wyborObEwWykaz, defRow.WyborObEwLpGrupy, false))
                {
                    frmWybObEwDef.DaneWprowadzoneKateria = pytRow.Grupa1Pytania;
                    if (frmWybObEwDef.ShowDialog(this) == DialogResult.OK)
                    {
                        try
                        {
                            foreach (FKWyborObEwDef def in frmWybObEwDef.DaneWprowadzone)
                            {
                                DSWyborObEw.FKWyborObEwDefRow defRow1 = dsWybObEw.FKWyborObEwDef.NewFKWyborObEwDefRow();
                                PrzepiszFKWyborObEwDefDoDataRow(def, defRow1);

                                // The ordinal is computed per row after the previous one was
                                // added, so several new rows get consecutive numbers. If group 2
                                // holds Lp 1 and 2, two new rows get 3 and 4.
                                int lpDef = dsWybObEw.FKWyborObEwDef.Where(d => d.WyborObEwLpGrupy == defRow1.WyborObEwLpGrupy).Select(d => d.WyborObEwLpDef).Max() +1;
                                defRow1.WyborObEwLpDef = (short)lpDef;

                                dsWybObEw.FKWyborObEwDef.AddFKWyborObEwDefRow(defRow1);
                            }
                        }
                        catch (Exception ex)
                        {
                            OknaDialogowe.DodawanieNiePowiodloSie(this, ex);
                        }
                    }
                }
            }
            else
            {
                MessageBox.Show("Proszę wskazać lub dopisać grupę", "Dopisywanie definicji", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void btnWybObEwZmien_Click(object sender, EventArgs e)
        {
            if (bdsWybObEw.Current != null)
            {
                DSWyborObEw.FKWyborObEwDefRow defRow = (DSWyborObEw.FKWyborObEwDefRow)((DataRowView)bdsWybObEw.Current).Row;
                // The row is converted to an entity and sent as a one-element array. The first
                // returned element is written back into the same DataRow, so it is edited in
                // place.
                FKWyborObEwDef defEnt = FKWyborObEwDef.DataRow2FKWyborObEwDef(defRow);


                using (FrmWyborObEwDefDM frmWybObEwDef = new Infra.NFK.ZarzadzanieRaportami.FrmWyborObEwDefDM(upr, cZarzadzanie, wyborObEwWykaz, defRow.WyborObEwLpGrupy, false))
                {
                    frmWybObEwDef.DaneWprowadzone = new FKWyborObEwDef[] { defEnt };
                    if (frmWybObEwDef.ShowDialog(this) == DialogResult.OK)
                    {
                        try
                        {
                            // Overwrites every copied column of the existing row, including its
                            // group and ordinal, with the dialog's values.
                            PrzepiszFKWyborObEwDefDoDataRow(frmWybObEwDef.DaneWprowadzone[0], defRow);
                        }
                        catch (Exception ex)
                        {
                            OknaDialogowe.DodawanieNiePowiodloSie(this, ex);
                        }
                    }
                }
            }
            else
            {
                MessageBox.Show("Proszę wskazać definicję", "Zmiana definicji", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void btnWybObEwUsun_CommandClick(object sender, Formy.DropDownClickEventArgs args)
        {
            if (args.Akcja == 0)
            {
                if (bdsWybObEw.Current != null)
                {
                    DSWyborObEw.FKWyborObEwDefRow row = (DSWyborObEw.FKWyborObEwDefRow)((DataRowView)bdsWybObEw.Current).Row;
                    // The group is read before removal, because the removed row's columns can no
                    // longer be read afterwards.
                    int grupaNrUsun = row.WyborObEwLpGrupy;

                    dsWybObEw.FKWyborObEwDef.RemoveFKWyborObEwDefRow(row);

                    short lp = 1;

                    // Only rows of the removed row's group are renumbered from 1. Other groups
                    // keep their ordinals. For example, removing Lp 2 from group 1 (1,2,3) gives
                    // 1,2 while group 2 is unchanged.
                    foreach (DSWyborObEw.FKWyborObEwDefRow r in dsWybObEw.FKWyborObEwDef)
                    {
                        if (r.WyborObEwLpGrupy == grupaNrUsun)
                        {
                            r.WyborObEwLpDef = lp;

                            lp++;
                        }
                    }
                }
            }
            else
            {
                dsWybObEw.FKWyborObEwDef.Clear();
            }
        }

        private void ZastosujWyborObEw(string wyborObEwKod)
        {
            // Same "P|symbol" format as the other selections. A code without '|' throws at tab[1].
            string[] tab = wyborObEwKod.Split('|');

            ZastosujWyborObEw(tab[1], (tab[0] == "P"));
        }

        private void ZastosujWyborObEw(string wyborObEwSymbol, bool symbolPrywatny)
        {
            string KodPelny = (symbolPrywatny ? "P" : "G") + "|" + wyborObEwSymbol;

            zastosowanyWyborObEw = KodPelny;

            blokadaStatusWyboruKont = true;
            dsWybObEw.FKWyborObEwDef.Clear();

            try
            {
                cZarzadzanie.DajWyborObEwDefinicje(dsWybObEw, wyborObEwSymbol, symbolPrywatny);

                wyborObEwWykaz = cZarzadzanie.DajWyborObEwWykaz(wyborObEwSymbol, symbolPrywatny);
            }
            catch (Exception ex)
            {
                // After a failed load the empty header has no symbol, so the status falls back to
                // the empty or working-definition text.
                wyborObEwWykaz = new FKWyborObEwWyk();
                OknaDialogowe.ErrorSzablon(ex.Message, "Wybór obiektów", this);
            }

            blokadaStatusWyboruKont = false;

            PokazStatusWyborObEw();
        }

        private void PokazStatusWyborObEw()
        {
            if (bdsWybObEw.Count == 0)
            {
                lblWyborObEwStatus.Text = "Brak definicji";
                lblWyborObEwStatus.ForeColor = System.Drawing.Color.Red;
                return;
            }

            string nazwaWyboru = @"(robocza definicja)";

            if (!string.IsNullOrEmpty(wyborObEwWykaz.wyborObEwSymbDef))
            {
                try
                {
                    DSWyborObEw dsTemp = new DSWyborObEw();
                    // Unlike the other two selections, the private flag here comes from operDef.
                    cZarzadzanie.DajWyborObEwDefinicje(dsTemp, wyborObEwWykaz.wyborObEwSymbDef, wyborObEwWykaz.operDef != "");

                    if (dsTemp.FKWyborObEwDef.Count == dsWybObEw.FKWyborObEwDef.Count)
                    {
                        // Definitions are ordered by group and then by ordinal before pairing, so
                        // rows match only when both group layout and sequence agree.
                        DSWyborObEw.FKWyborObEwDefRow[] defOrg = dsTemp.FKWyborObEwDef.OrderBy(k => k.WyborObEwLpGrupy).ThenBy(k => k.WyborObEwLpDef).ToArray();
                        DSWyborObEw.FKWyborObEwDefRow[] defWprow = dsWybObEw.FKWyborObEwDef.OrderBy(k => k.WyborObEwLpGrupy).ThenBy(k => k.WyborObEwLpDef).ToArray();

                        bool czyIdentyczny = true;

                        for (int i = 0; i < defOrg.Length; i++)
                        {
                            DSWyborObEw.FKWyborObEwDefRow o = defOrg[i];
                            DSWyborObEw.FKWyborObEwDefRow w = defWprow[i];

                            if (
                                o.FKWyborObEwPytaniaWyborWg1 != w.FKWyborObEwPytaniaWyborWg1 ||
                                o.FKWyborObEwPytaniaWyborWg2 != w.FKWyborObEwPytaniaWyborWg2 ||
                                o.WyborObEwDzialanie != w.WyborObEwDzialanie ||
                                o.WyborObEwRodzDef != w.WyborObEwRodzDef ||
                                o.WyborObEwKluczMaska != w.WyborObEwKluczMaska ||
                                o.WyborObEwKlucz != w.WyborObEwKlucz ||
                                o.WyborObEwKluczDo != w.WyborObEwKluczDo ||                               
                                o.WyborObEwKluczOd != w.WyborObEwKluczOd
                            )
                            {
                                czyIdentyczny = false;
                                break;
                            }

                        }

                        if (czyIdentyczny)
                        {
                            nazwaWyboru = wyborObEwWykaz.wyborObEwNzDef;
                        }
                    }
                }
                catch { }
            }


            lblWyborObEwStatus.Text = nazwaWyboru;
            lblWyborObEwStatus.ForeColor = System.Drawing.SystemColors.ControlText;
        }

        private void PrzepiszFKWyborObEwDefDoDataRow(FKWyborObEwDef def, DSWyborObEw.FKWyborObEwDefRow defRow)
        {
            // First throws InvalidOperationException when no question row has this number. Each
            // caller wraps this call in a try that reports the failure. The nullable fields below
            // are read through .Value, which also throws when they are null.
            DSWyborObEw.FKWyborObEwPytaniaRow pytRow = dsWybObEw.FKWyborObEwPytania.First(p => p.NrPytania == (short)def.nrPytania.Value);

            defRow.OkresO = (short)def.okresO.Value;
            defRow.OperDef = def.operDef;
            defRow.WyborObEwSymbDef = def.wyborObEwSymbDef;
            defRow.WyborObEwLpGrupy = (short)def.wyborObEwLpGrupy.Value;
            defRow.NrPytania = (short)def.nrPytania.Value;
            defRow.WyborObEwLpDef = (short)def.wyborObEwLpDef.Value;
            defRow.WyborObEwDzialanie = def.wyborObEwDzialanie.Value.ToString();
            defRow.WyborObEwRodzDef = def.wyborObEwRodzDef.Value.ToString();
            defRow.WyborObEwKlucz = def.wyborObEwKlucz;
            defRow.WyborObEwKluczOd = def.wyborObEwKluczOd;
            defRow.WyborObEwKluczDo = def.wyborObEwKluczDo;
            defRow.WyborObEwKluczMaska = def.wyborObEwKluczMaska;
            defRow.OperZaloz = def.operZaloz;
            defRow.DataCzasZaloz = def.dataCzasZaloz.Value;
            defRow.Oper = def.oper;
            defRow.DataCzas = def.dataCzas.Value;
            defRow.FKWyborObEwPytaniaWyborWg1 = pytRow.WyborWg1;
            defRow.FKWyborObEwPytaniaWyborWg2 = pytRow.WyborWg2;

            // Runs last, after the key and question columns are set, so the descriptive columns
            // are derived from the final values.
            cZarzadzanie.WybObEwUzupelnijKolumnyOpisowe(defRow);
        }


        private void infraExpanderPanel1_RozwinietyChaged(object sender, EventArgs e)
        {
            // Keeps at most one expander open. Opening this one collapses the other two;
            // collapsing it does nothing. If collapsing the others raises their own handlers,
            // those handlers see false and skip their branch, so no loop starts.
            if (infraExpanderPanel1.Rozwiniety)
            {
                infraExpanderPanel3.Rozwiniety = false;
                infraExpanderPanel4.Rozwiniety = false;
            }
        }

        private void infraExpanderPanel3_RozwinietyChaged(object sender, EventArgs e)
        {
            // Same one-open rule as for the accounts panel, applied to the documents panel.
            if (infraExpanderPanel3.Rozwiniety)
            {
                infraExpanderPanel1.Rozwiniety = false;
                infraExpanderPanel4.Rozwiniety = false;
            }
        }

        private void infraExpanderPanel4_RozwinietyChaged(object sender, EventArgs e)
        {
            // Same one-open rule, applied to the registry-objects panel.
            if (infraExpanderPanel4.Rozwiniety)
            {
                infraExpanderPanel1.Rozwiniety = false;
                infraExpanderPanel3.Rozwiniety = false;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnAnuluj_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void FrmFKEtykietyFunkcjeWykDM_Shown(object sender, EventArgs e)
        {
            // Runs once the form is displayed and the period list from the constructor is bound.
            // It selects the company's current period through the OkresO value member.
            cmbOkres.SelectedValue = Infra.GarmeTor.CntrlXOkresy.okresFirmy.okresO;
        }

        private void cmbTyp_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Every type change first resets the dependent inputs: it clears their values and
            // errors, makes them optional and disables them. Only the inputs the new type needs
            // are enabled again below.
            cmbFunkcja.SelectedIndex = -1;
            cmbWzorzec.SelectedIndex = -1;
            txtWyrazenie.Text = "";

            cmbFunkcja._ClearErrors();
            cmbWzorzec._ClearErrors();
            txtWyrazenie._ClearErrors();

            cmbFunkcja._Wymagane = false;
            cmbWzorzec._Wymagane = false;
            txtWyrazenie._PoleWymagane = false;

            cmbFunkcja.Enabled = false;
            cmbWzorzec.Enabled = false;
            txtWyrazenie.Enabled = false;

            // Emptying the Funkcje and Wzorce tables also empties the two combos bound to them, so
            // entries from the previous type cannot remain.
            ds.Funkcje.Clear();
            ds.Wzorce.Clear();
            

            // The first character of the chosen item picks the branch. "R – Rozrachunki" gives
            // 'R', which loads both functions and patterns. 'O' loads only functions. 'W' enables
            // only the free-text expression and makes it required.
            switch (cmbTyp.Text[0])
            {
                case 'O':
                    cmbFunkcja.Enabled = true;
                    cmbFunkcja._Wymagane = true;                    
                    FKObrotySaldaFunkcje.DajFunkcjeCAS(ds.Funkcje);
                    break;
                case 'R':
                    cmbFunkcja.Enabled = true;
                    cmbWzorzec.Enabled = true;
                    cmbFunkcja._Wymagane = true;
                    cmbWzorzec._Wymagane = true;                   
                    FKRozrachunkiFunkcje.DajFunkcjeCAS(ds.Funkcje);
                    FKRozrachunkiFunkcje.DajWzorceCAS(ds.Wzorce);
                    break;
                case 'V':
                    cmbFunkcja.Enabled = true;
                    cmbWzorzec.Enabled = true;
                    cmbFunkcja._Wymagane = true;
                    cmbWzorzec._Wymagane = true;
                    FKVatFunkcje.DajFunkcjeCAS(ds.Funkcje);
                    FKVatFunkcje.DajWzorceCAS(ds.Wzorce);
                    break;
                case 'P':
                    cmbFunkcja.Enabled = true;
                    cmbWzorzec.Enabled = true;
                    cmbFunkcja._Wymagane = true;
                    cmbWzorzec._Wymagane = true;
                    FKDokPismaFunkcje.DajFunkcjeCAS(ds.Funkcje);
                    FKDokPismaFunkcje.DajWzorceCAS(ds.Wzorce);
                    break;
                case 'W':
                    txtWyrazenie.Enabled = true;
                    txtWyrazenie._PoleWymagane = true;
                    break;
            }    
        }        
    }
}
