/*
 * Shows the tax records of the person selected in a shared selection context, filtered by tax
 * year, income source and tax type, and lets the operator add, change and delete them. The grid is
 * bound once, through a BindingSource, to the KPPodatki table of a single dataset, which
 * OdswiezDane refills through CntrlKPPla.DajDanePodatki. The Load event, a tax type change in the
 * combo, a person change and every successful add, change or delete all end in OdswiezDane.
 * Instances are obtained through DajOknoWKontekscie, which returns the form the context already
 * holds before creating a new one.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Infra.Standardy;
using Infra.KP.Dziedzinowa;
using Infra.KP.Kadry.KPPLA_PODATKI;
using Infra.KP.Wspolne.Model;
using Infra.KP.Wspolne.Widok;
using Infra.GarmeTor.XKP.StrukturyDanychKP;

namespace Infra.KP.Kadry.KPPLA
{
    /// <summary>
    /// Kartoteka podatkowa osób wybranych w FrmWyborOsobKPPLA: zapisy KPPodatki osoby w roku podatkowym
    /// i źródle przychodów z FrmPlaPodatkiWarPocz, podatku zaliczkowego ("Z") albo ryczałtowego ("R");
    /// dopisanie i zmiana przez FrmPlaPodatkiEdycja (CntrlKPPla.Dopisz/Modyfikuj), usunięcie zapisu.
    /// </summary>
    public class FrmPlaPodatki : FrmDaneWKontekscie
    {
        /// <summary>
        /// Built from the context's rights in the constructor; every read and write of tax records
        /// goes through it.
        /// </summary>
        private readonly CntrlKPPla cntrl;
        /// <summary>
        /// Passed to DajDanePodatki on each refresh and never replaced, so the BindingSource
        /// created in the constructor stays bound to it.
        /// </summary>
        private readonly KPPodatkiDS ds = new KPPodatkiDS();
        private readonly DataGridView dgPodatki = new DataGridView
        {
            Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, AllowUserToDeleteRows = false,
            SelectionMode = DataGridViewSelectionMode.FullRowSelect, MultiSelect = false
        };
        /// <summary>
        /// The item order matters: TypPodatku maps index 1 to "R" and any other index to "Z".
        /// </summary>
        private readonly ToolStripComboBox cmbTypPodatku = new ToolStripComboBox { DropDownStyle = ComboBoxStyle.DropDownList };

        protected FrmPlaPodatki(KontekstWybranychOsob kontekst)
            : base(kontekst)
        {
            cntrl = new CntrlKPPla(kontekst.Uprawnienia);
            Text = "Kartoteka podatkowa";
            // Defaults of the current year and all income sources ("W") until a caller sets the
            // public properties.
            RokPodatkowy = DateTime.Today.Year;
            ZrodloPrzychodow = "W";

            cmbTypPodatku.Items.AddRange(new object[] { "Z - zaliczkowy", "R - ryczałtowy" });
            cmbTypPodatku.SelectedIndex = 0;
            // Changing the tax type reloads the grid at once with the new filter.
            cmbTypPodatku.SelectedIndexChanged += (s, e) => OdswiezDane();
            var pasek = new ToolStrip();
            pasek.Items.Add(cmbTypPodatku);
            pasek.Items.Add("Dopisz", null, (s, e) => Dopisz());
            pasek.Items.Add("Zmień", null, (s, e) => Zmien());
            pasek.Items.Add("Usuń", null, (s, e) => Usun());
            dgPodatki.DataSource = new BindingSource(ds, ds.KPPodatki.TableName);
            panelFormularz.Controls.Add(dgPodatki);
            panelFormularz.Controls.Add(pasek);
            // The first fill waits for Load, so a year or income source set after construction but
            // before showing is already used.
            Load += (s, e) => OdswiezDane();
        }

        /// <summary>Okno kontekstu, jeśli już otwarte; inaczej nowe.</summary>
        public static FrmPlaPodatki DajOknoWKontekscie(KontekstWybranychOsob kontekst)
        {
            var forma = kontekst.DajForme<FrmPlaPodatki>();
            if (forma == null)
            {
                forma = new FrmPlaPodatki(kontekst);
            }
            return forma;
        }

        public int RokPodatkowy { get; set; }

        /// <summary>"W" wszystkie, "P" umowy o pracę, "C" umowy cywilnoprawne.</summary>
        public string ZrodloPrzychodow { get; set; }

        public string TypPodatku
        {
            // For example, index 0 gives "Z" and index 1 gives "R"; an index of -1 would also give
            // "Z".
            get { return cmbTypPodatku.SelectedIndex == 1 ? "R" : "Z"; }
        }

        /// <summary>Zapisy podatków osoby wybranej w kontekście.</summary>
        public KPPodatkiDS Dane
        {
            get { return ds; }
        }

        private KluczXKOP WybranaOsoba
        {
            get { return new KluczXKOP(yo.WybranaOsoba.SySlow, yo.WybranaOsoba.NrEwid); }
        }

        public override void ZmianaOsoby()
        {
            base.ZmianaOsoby();
            // Skipped until formaZaladowana is set; the Load handler performs the first fill.
            if (formaZaladowana)
                OdswiezDane();
        }

        internal void OdswiezDane()
        {
            // With no person selected the grid is emptied and the caption keeps its previous year.
            if (yo.WybranaOsoba == null)
            {
                ds.KPPodatki.Clear();
                return;
            }
            cntrl.DajDanePodatki(WybranaOsoba, RokPodatkowy, ZrodloPrzychodow, TypPodatku, ds);
            Text = "Kartoteka podatkowa - rok " + RokPodatkowy;
        }

        private KPPodatkiDS.KPPodatkiRow WybranyWiersz
        {
            get
            {
                // Returns null when the BindingSource has no current row, for example when the
                // table is empty.
                var bs = (BindingSource)dgPodatki.DataSource;
                var widok = bs.Current as DataRowView;
                return widok == null ? null : (KPPodatkiDS.KPPodatkiRow)widok.Row;
            }
        }

        private void Dopisz()
        {
            try
            {
                // A null result leaves the grid unchanged; any other result reloads it.
                if (cntrl.Dopisz(WybranaOsoba, RokPodatkowy, ZrodloPrzychodow, TypPodatku, this) != null)
                    OdswiezDane();
            }
            catch (Exception ex)
            {
                // Exceptions from the controller or from the reload are shown in a dialog, and the
                // form stays open.
                OknaDialogowe.ErrorSzablon("Wystąpił błąd podczas dopisywania podatku", "Błąd", ex);
            }
        }

        private void Zmien()
        {
            var wiersz = WybranyWiersz;
            if (wiersz == null)
                return;
            try
            {
                if (cntrl.Modyfikuj(KPPodatki.DataRow2KPPodatki(wiersz), WybranaOsoba, RokPodatkowy, ZrodloPrzychodow, TypPodatku, this) != null)
                    OdswiezDane();
            }
            catch (Exception ex)
            {
                OknaDialogowe.ErrorSzablon("Wystąpił błąd podczas zmiany podatku", "Błąd", ex);
            }
        }

        private void Usun()
        {
            var wiersz = WybranyWiersz;
            if (wiersz == null)
                return;
            // Any answer other than Yes cancels the delete.
            if (MessageBox.Show(this, "Usunąć wybrany zapis podatku?", "Usuwanie", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;
            try
            {
                // The delete is followed by a reload so that the removed row leaves the grid.
                cntrl.Usun(KPPodatki.DataRow2KPPodatki(wiersz));
                OdswiezDane();
            }
            catch (Exception ex)
            {
                OknaDialogowe.ErrorSzablon("Wystąpił błąd podczas usuwania podatku", "Błąd", ex);
            }
        }
    }
}
