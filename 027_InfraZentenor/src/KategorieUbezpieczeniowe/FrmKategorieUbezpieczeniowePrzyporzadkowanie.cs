/*
 * Lists the month's fixed assets and the assets that already have an insurance category, and lets
 * the user set or remove the category of the current asset. The data arrives as one DataSet from
 * the controller on Load and again after each change, and the combo box offers the year's
 * categories. Each change is written at once through the ZENTENOR or non-ZENTENOR category object,
 * chosen by the asset row's ZENTENOR flag. The whole view is then reloaded.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra.Standardy;
using Infra.Zentenor.WyborRoku;

namespace Infra.Zentenor.KategorieUbezpieczeniowe
{
    /// <summary>
    /// Przyporządkowanie kategorii ubezpieczeniowych środkom trwałym miesiąca wybranego w
    /// CntrlWyborRoku: środki (z ZENTENOR i bez niego), kategorie roku i środki już przyporządkowane
    /// (CntrlKategorieUbezpieczeniowe.GetDataPrzyporzadkowanie); kategoria zapisywana w
    /// AMNKaSTraKatUbezp albo AMNKaSTraBAKatUbezp.
    /// </summary>
    public class FrmKategorieUbezpieczeniowePrzyporzadkowanie : Form
    {
        private readonly CntrlKategorieUbezpieczeniowe cntrl;
        private readonly Uprawnienia upr;
        /// <summary>
        /// Replaced by a new DataSet on each reload, and the grids and combo are rebound to it.
        /// </summary>
        private DataSet ds = new DataSet();
        private readonly ComboBox cmbKategoria = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 300 };
        private readonly InfraFlexGrid dgSrodki = new InfraFlexGrid(), dgPrzypisane = new InfraFlexGrid();
        private readonly BindingSource bdsSrodki = new BindingSource(), bdsPrzypisane = new BindingSource();

        public FrmKategorieUbezpieczeniowePrzyporzadkowanie(CntrlKategorieUbezpieczeniowe cntrl, Uprawnienia upr)
        {
            this.cntrl = cntrl;
            this.upr = upr;
            Text = "Kategorie ubezpieczeniowe - przyporządkowanie - " + CntrlWyborRoku.Rok + "/" + CntrlWyborRoku.Mies;
            ClientSize = new Size(900, 600);
            FlowLayoutPanel gora = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 34 };
            Button btnPrzypisz = new Button { Text = "Przyporządkuj", AutoSize = true };
            Button btnUsun = new Button { Text = "Usuń przyporządkowanie", AutoSize = true };
            gora.Controls.AddRange(new Control[] { new Label { Text = "Kategoria:", AutoSize = true, Margin = new Padding(3, 8, 3, 3) }, cmbKategoria, btnPrzypisz, btnUsun });
            SplitContainer sc = new SplitContainer { Dock = DockStyle.Fill, Orientation = Orientation.Horizontal };
            dgSrodki.Dock = dgPrzypisane.Dock = DockStyle.Fill;
            dgSrodki.AllowEditing = dgPrzypisane.AllowEditing = false;
            dgSrodki.Name = "dgSrodki";
            dgPrzypisane.Name = "dgPrzypisane";
            sc.Panel1.Controls.Add(dgSrodki);
            sc.Panel2.Controls.Add(dgPrzypisane);
            Controls.Add(sc);
            Controls.Add(gora);
            btnPrzypisz.Click += delegate { Zapisz(bdsSrodki, false); };
            btnUsun.Click += delegate { Zapisz(bdsPrzypisane, true); };
            // Data is read when the form loads, not in the constructor, so the controller is first
            // called as the form is shown.
            Load += delegate { Wczytaj(); };
        }

        private void Wczytaj()
        {
            // A fresh DataSet is used instead of clearing the old one, so no rows or added columns
            // carry over from the previous load.
            ds = new DataSet();
            cntrl.GetDataPrzyporzadkowanie(ds);
            DataTable kat = ds.Tables["AMKatUbezp"];
            // Adds a computed display column; for example, Kod 01 and Nazwa Mienie give "01 -
            // Mienie". The check stops the column being added twice if the table already has it.
            if (!kat.Columns.Contains("Opis2"))
                kat.Columns.Add("Opis2", typeof(string), "Kod + ' - ' + Nazwa");
            cmbKategoria.DisplayMember = "Opis2";
            cmbKategoria.ValueMember = "Kod";
            // DataSource is set after the member names, so the combo binds with the intended
            // display and value columns.
            cmbKategoria.DataSource = kat;
            bdsSrodki.DataSource = ds;
            bdsSrodki.DataMember = "AMNKaSTra";
            dgSrodki.DataSource = bdsSrodki;
            bdsPrzypisane.DataSource = ds;
            bdsPrzypisane.DataMember = "AMNKaSTraP";
            dgPrzypisane.DataSource = bdsPrzypisane;
        }

        /// <summary>
        /// Assigning needs a current asset row and a category. Removing needs only a current row in
        /// the assigned grid and ignores the combo. Key fields come from whichever grid is passed,
        /// so both tables have to carry Rok, Miesiac, KRST, NrInw and ZENTENOR columns.
        /// </summary>
        private void Zapisz(BindingSource zrodlo, bool usun)
        {
            DataRowView v = zrodlo.Current as DataRowView;
            // SelectedValue gives null here when nothing is chosen or Kod is not text, and either
            // case stops an assignment.
            string kod = cmbKategoria.SelectedValue as string;
            if (v == null || (!usun && kod == null))
            {
                OknaDialogowe.AsteriskSzablon("Wybierz środek trwały i kategorię", "Uwaga!", this);
                return;
            }
            DataRow r = v.Row;
            int rok = Convert.ToInt32(r["Rok"]), mies = Convert.ToInt32(r["Miesiac"]), krst = Convert.ToInt32(r["KRST"]);
            string nrInw = r["NrInw"].ToString();
            try
            {
                // A ZENTENOR value of 1 selects the category table for ZENTENOR assets; any other
                // value goes to the non-ZENTENOR one.
                if (Convert.ToInt32(r["ZENTENOR"]) == 1)
                {
                    AMNKaSTraKatUbezp k = AMNKaSTraKatUbezp.DajObiekt(rok, mies, krst, nrInw);
                    // Removing from an asset that has no category does nothing. Assigning updates
                    // an existing category, or adds one stamped with the user's login and the
                    // current time.
                    if (usun) { if (k != null) k.Usun(); }
                    else if (k != null) { k.katUbezp = kod; k.Modyfikuj(); }
                    else new AMNKaSTraKatUbezp(rok, mies, krst, nrInw, kod, upr.Login, DateTime.Now).Dopisz();
                }
                else
                {
                    AMNKaSTraBAKatUbezp k = AMNKaSTraBAKatUbezp.DajObiekt(rok, mies, krst, nrInw);
                    if (usun) { if (k != null) k.Usun(); }
                    else if (k != null) { k.katUbezp = kod; k.Modyfikuj(); }
                    else new AMNKaSTraBAKatUbezp(rok, mies, krst, nrInw, kod, upr.Login, DateTime.Now).Dopisz();
                }
                // Reloads only after a successful write, so the grids show the stored state. On
                // error the dialog shows the exception and the view stays as it was.
                Wczytaj();
            }
            catch (Exception ex)
            {
                OknaDialogowe.ModyfikacjaNiePowiodlaSie(this, ex);
            }
        }
    }
}
