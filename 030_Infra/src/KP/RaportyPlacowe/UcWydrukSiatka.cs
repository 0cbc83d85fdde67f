/*
 * Shows payroll report rows in a flex grid whose value columns are rebuilt from the print
 * conditions before each display. PokazDane first calls PrzygotujSiatke. That method uses
 * WarunkiWydruku and the report column definitions to drop and re-add every column to the right of
 * NazwaWartosci. PokazDane then binds the row array through the binding source and colours the
 * total rows. The grid asks for the added columns' values through GetUnboundValue, which turns a
 * column's distance from NazwaWartosci into an index in the row's Wartosci array. WarunkiWydruku
 * must be set before either public method is called.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using Infra.Bezpieczenstwo;

using C1.Win.C1FlexGrid;

using Infra.KP.Dziedzinowa;

namespace Infra.KP.RaportyPlacowe
{
    public partial class UcWydrukSiatka : System.Windows.Forms.UserControl
    {
        private readonly int indeksKolumnyNazwaWartosci;
        private readonly int indeksKolumnyLp;
        private readonly int indeksKolumnyNazwiskoImie;
        private Infra.Bezpieczenstwo.Uprawnienia upr = null;
        private WarunkiWydruku warunki = null;
        private CntrlRaportyPlacowe cntrl = null;

        private C1.Win.C1FlexGrid.CellStyle stylSumaKryterium;

        public UcWydrukSiatka()
        {
            InitializeComponent();

            // The fixed columns come from the designer's column layout, so their indexes can only
            // be read after InitializeComponent. Every column past NazwaWartosci is treated as a
            // generated value column.
            indeksKolumnyNazwaWartosci = dgSiatka.Cols["NazwaWartosci"].Index;
            indeksKolumnyLp = dgSiatka.Cols["Lp"].Index;
            indeksKolumnyNazwiskoImie = dgSiatka.Cols["NazwiskoImie"].Index;

            // The style is based on Normal, so rows with SumaDlaKolumny keep the normal font and
            // differ only in background colour.
            this.stylSumaKryterium = dgSiatka.Styles.Add("SumaKryterium", dgSiatka.Styles.Normal);
            this.stylSumaKryterium.BackColor = Color.FromArgb(238, 201, 148);
        }


        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public WarunkiWydruku WarunkiWydruku { get { return this.warunki; } set { this.warunki = value; } }


        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable (false)]
        public Infra.Bezpieczenstwo.Uprawnienia Uprawnienia
        {
            get { return this.upr; }
            set
            {
                this.upr = value;
                if (this.upr != null)
                    this.cntrl = new CntrlRaportyPlacowe(this.upr);
                else
                    this.cntrl = null;
            }
        }


        public Infra.Formy.InfraFlexGrid DataGrid { get { return dgSiatka; } }
        public System.Windows.Forms.BindingSource BindingSource { get { return bds; } }



        public void PrzygotujSiatke()
        {
            bool innyRedraw = this.dgSiatka.Redraw;
            this.dgSiatka.Redraw = false;

            ds.KPRaportyKolumny.Clear();
            // Refills the column definitions for the current report number. In layout B they
            // supply both the captions and the number of value columns.
            KPRaportyKolumny.DajKolumnyDlaWydrukuPlacowego("R4", this.warunki.NrRaportu, ds.KPRaportyKolumny);
            // ToDictionary throws if two definitions share the same LpKolumny.
            Dictionary<short, string> mapaSy = ds.KPRaportyKolumny.ToDictionary(k => k.LpKolumny, k => k.SyKolumny);
            Dictionary<short, string> mapaOpisNaglowek = ds.KPRaportyKolumny.ToDictionary(k => k.LpKolumny, k => k.OpisNaglowek);


            // Counts the columns after NazwaWartosci. Removing at the same index again and again
            // deletes them one by one as the rest shift left, which leaves only the fixed columns.
            int visibleCols = this.dgSiatka.Cols.Count - indeksKolumnyNazwaWartosci - 1;
            for (int i = 0; i < visibleCols; i++)
                this.dgSiatka.Cols.Remove(indeksKolumnyNazwaWartosci + 1);

            if (this.warunki.UkladWydruku == 'A')
            {
                this.dgSiatka.Cols[indeksKolumnyNazwaWartosci].Caption = "Opis składników";

                // Counts the months in the range inclusive and adds one more for the total column;
                // the day part is ignored. With Od in November and Do in February of the next
                // year: 1*12 + (2 - 11) + 1 + 1 = 5, which gives four month columns and Razem
                // okres.
                int mcRoznicy = ((this.warunki.OkresZestawieniaDo.Year - this.warunki.OkresZestawieniaOd.Year) * 12) + (this.warunki.OkresZestawieniaDo.Month - this.warunki.OkresZestawieniaOd.Month) +1 +1;
                Infra.Typy.RokMiesiac roknr = new Infra.Typy.RokMiesiac(warunki.OkresZestawieniaOd);
                for (int i = 0; i < mcRoznicy; i++)
                {
                    Column col = this.dgSiatka.Cols.Add();
                    // Every column but the last is a month counted from Od, and the last holds the
                    // total. Each row's Wartosci must therefore list the months in order, followed
                    // by the total.
                    if (i < (mcRoznicy - 1))
                    {
                        Infra.Typy.RokMiesiac rokNrColKol = roknr.DodajMiesiace(i);
                        col.Caption = String.Format("{0:0000}/{1:00}", rokNrColKol.Rok, rokNrColKol.Miesiac);

                        // In mode N only the total stays visible. The month columns still exist,
                        // so value indexes keep lining up with Wartosci.
                        if (warunki.PoziomSumowaniaOkres == 'N')
                            col.Visible = false;
                    }
                    else
                        col.Caption = "Razem okres";

                    col.Name = "Wartosc" + i.ToString();
                }
            }
            else if (this.warunki.UkladWydruku == 'B')
            {
                this.dgSiatka.Cols[indeksKolumnyNazwaWartosci].Caption = "Rok/Mc";
                // Adds one value column per definition. Captions are looked up by LpKolumny 1 to
                // Count, so a gap in the numbering throws KeyNotFoundException. Any layout other
                // than A or B gets no value columns at all.
                for (int i = 0; i < ds.KPRaportyKolumny.Count; i++)
                {
                    Column col = this.dgSiatka.Cols.Add();
                    col.Caption = mapaOpisNaglowek[(short)(i + 1)];
                    col.Name = "Wartosc" + i.ToString();
                }
            }

            if (this.warunki.NrEwid.HasValue || this.warunki.PoziomSumowaniaOsoby == 'Z') //grupowanie po osobie albo wydruk dla jednej osoby 
                this.dgSiatka.Cols[indeksKolumnyLp].Visible = false;
            else
                this.dgSiatka.Cols[indeksKolumnyLp].Visible = true;

            if (this.warunki.PoziomSumowaniaOsoby == 'Z') //grupowanie po osobie
            {
                this.dgSiatka.Cols[indeksKolumnyNazwiskoImie].Caption = "Kryterium uporządkowania";
            }
            else
            {
                this.dgSiatka.Cols[indeksKolumnyNazwiskoImie].Caption = "Nazwisko imię";
            }

            this.dgSiatka.Cols.Frozen = this.dgSiatka.Cols[indeksKolumnyNazwaWartosci].Index;

            // Restores the redraw state the caller had instead of forcing it on.
            this.dgSiatka.Redraw = innyRedraw;
        }

        public void PokazDane(WierszWydrukuDane[] daneWiersze)
        {
            bool innyRedraw = this.dgSiatka.Redraw;

            // The columns are rebuilt before binding, so the new rows are laid out against the
            // current conditions.
            this.PrzygotujSiatke();

            this.dgSiatka.Redraw = false;
            this.bds.DataSource = daneWiersze;
            UstalStylWierszy();
            this.dgSiatka.Redraw = true;
        }

        private void UstalStylWierszy()
        {
            // Starts after the fixed header rows, of which the designer sets two. SumaDlaKolumny
            // takes precedence over WierszZbiorczy, and a row with neither flag keeps whatever
            // style it already has.
            for (int nrWier = this.dgSiatka.Rows.Fixed; nrWier < this.dgSiatka.Rows.Count; nrWier++)
            {
                Row r = this.dgSiatka.Rows[nrWier];
                WierszWydrukuDane daneWiersza = (WierszWydrukuDane)r.DataSource;
                if (daneWiersza.SumaDlaKolumny)
                {
                    r.Style = this.stylSumaKryterium;
                }
                else if (daneWiersza.WierszZbiorczy)
                {
                    // Aggregate rows reuse the grid's frozen-cell style.
                    r.Style = this.dgSiatka.Styles[C1.Win.C1FlexGrid.CellStyleEnum.Frozen];
                }
            }
        }


        private void dgSiatka_GetUnboundValue(object sender
                                                , C1.Win.C1FlexGrid.UnboundValueEventArgs e)
        {
            // Only the generated value columns are filled here; columns up to NazwaWartosci are
            // left untouched.
            if (e.Col > indeksKolumnyNazwaWartosci)
            {
                WierszWydrukuDane daneWiersza = (WierszWydrukuDane)this.dgSiatka.Rows[e.Row].DataSource;
                // The first column after NazwaWartosci reads Wartosci[0]. If NazwaWartosci is at
                // index 5, column 8 reads Wartosci[2]. An array shorter than the number of value
                // columns throws IndexOutOfRangeException.
                int indeks = e.Col - indeksKolumnyNazwaWartosci - 1;
                e.Value = daneWiersza.Wartosci[indeks];
            }
        }

    }
}
