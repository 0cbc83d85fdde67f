/*
 * Prints the selected components of one payroll list through a hidden form that holds four
 * C1Report definitions: a selection header, column headings, column numbers and details with a
 * nested sums subreport. PokazRaport stores the dataset and has PrzygotujKolumny lay out every
 * column group through MenedzerKolumnRaportu objects. It then binds data, passes the reports to
 * FrmWydruk, and only if that is not cancelled scales the reports, binds the sums and shows the
 * print dialog. While the report renders, three event handlers share state: sumaOgolem is reset at
 * report start, grows with each sums detail row and is written into the grand-total column at the
 * sums footer, while the details footer swaps which heading subreport is visible. The column setup
 * must run before rendering, because the sums handler reads menSumyDetale, menSumaOgolem and ds.
 */
namespace Infra.KP.ListaPlac.Wydruki
{
    using C1.Win.C1Report;
    using Infra.Bezpieczenstwo;
    using Infra.Formy;
    using Infra.KP.Dziedzinowa;
    using Infra.KP.ListaPlac.Rejestr;
    using System;
    using System.Data;
    using System.Linq;
    using System.Windows.Forms;
    using global::Wydruki.Prezentacja;

    /// <summary>
    /// Raport wydruku składników do korekt list płac(wyliczenie)
    /// </summary>
    public class RptWybraneSkladniki : Form
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label label1;
        private FrmWydruk cntrlWydruk;
        private C1.Win.C1Report.C1Report rptDetale;
        private C1.Win.C1Report.C1Report rptNaglowki;
        private C1.Win.C1Report.C1Report rptNumery;
        private C1.Win.C1Report.C1Report rptRaportWyboru;
        /// <summary>
        /// Permissions received in the constructor and passed on to FrmWydruk.
        /// </summary>
        private Infra.Bezpieczenstwo.Uprawnienia upr;
        /// <summary>
        /// Running grand total of the sums subreport: set to zero in RaportGlowny_StartReport,
        /// increased per detail row in rptSumy_StartSecion and printed at that subreport's footer.
        /// </summary>
        private decimal sumaOgolem;
        /// <summary>
        /// Kept as a field because rptSumy_StartSecion reads the current data row from it while the
        /// subreport renders.
        /// </summary>
        private MenedzerKolumnRaportu menSumyDetale;
        /// <summary>
        /// Holds the label column and the value column of the grand-total line; the value column's
        /// text is overwritten at the sums footer.
        /// </summary>
        private MenedzerKolumnRaportu menSumaOgolem;
        /// <summary>
        /// Kept so the event handlers can look up column names while the report renders.
        /// </summary>
        private DSKPLpSzablonEdycja ds;

        #region Konstruktor

        public RptWybraneSkladniki(Infra.Bezpieczenstwo.Uprawnienia upr)
        {
            // Must run first, because PolePodraportSumy resolves the "rptSumy" field from the
            // rptDetale definition loaded here.
            InitializeComponent();
            // The sums subreport handler is attached once per form instance, so each form should
            // be used for one PokazRaport call.
            this.PolePodraportSumy.Subreport.StartSection += new C1.Win.C1Report.ReportEventHandler(rptSumy_StartSecion);
            this.upr = upr;
        }

        #endregion Konstruktor

        /// <summary>
        /// Przygotuj kolumny detali
        /// </summary>
        /// <param name="ds"></param>
        private void PrzygotujKolumny(DSKPLpSzablonEdycja ds)
        {
            // Detail columns are placed in the "menDetale" field of rptDetale; their percentage
            // widths 5+5+20+20+15+7+18+10 add up to 100.
            MenedzerKolumnRaportu menetlDetale = new MenedzerKolumnRaportu(this.PoleMenedzerDetale);
            KolumnaRaportu kolNrLP = new KolumnaLP("lp", menetlDetale);
            kolNrLP.StylKolumny.Width = 5;
            kolNrLP.StylKolumny.SizeType = SizeType.Percent;
            menetlDetale.DodajKolumne(kolNrLP);

            // Kolumna nr ewid
            KolumnaRaportu kolNrEwid = new KolumnaWyliczana("nrEwid", ds.KPWyplatySkladniki.NrEwidColumn.ColumnName);
            kolNrEwid.StylKolumny.Width = 5;
            kolNrEwid.StylKolumny.SizeType = SizeType.Percent;
            menetlDetale.DodajKolumne(kolNrEwid);

            //Kolumna nw pracownika
            KolumnaRaportu kolNazwiskoImie = new KolumnaWyliczana("nazwiskoImie", ds.KPWyplatySkladniki.XKOPNazwiskoImieColumn.ColumnName);
            kolNazwiskoImie.StylKolumny.Width = 20;
            kolNazwiskoImie.StylKolumny.SizeType = SizeType.Percent;
            menetlDetale.DodajKolumne(kolNazwiskoImie);

            //Kolumna  - kod i nawa składnika
            KolumnaRaportu kolKodNazwaSkladnika = new KolumnaKodINazwaSkladnika("kodSkl");
            kolKodNazwaSkladnika.StylKolumny.Width = 20;
            kolKodNazwaSkladnika.StylKolumny.SizeType = SizeType.Percent;
            menetlDetale.DodajKolumne(kolKodNazwaSkladnika);

            KolumnaRaportu kolWartoscLP = new KolumnaWyliczana("wartoscLP", ds.KPWyplatySkladniki.WartoscLPColumn.ColumnName);
            // Shows two to four decimals with a group separator, so 1234.5 prints as "1,234.50"
            // and 0.12345 as "0.1235" under an invariant-style culture.
            kolWartoscLP.Format = "#,0.00##";
            kolWartoscLP.StylKolumny.Width = 15;
            kolWartoscLP.StylKolumny.SizeType = SizeType.Percent;
            menetlDetale.DodajKolumne(kolWartoscLP);

            //Kolumna waluta ewid. 
            KolumnaRaportu kolWalutaEwid = new KolumnaWyliczana("walutaEwid", ds.KPWyplatySkladniki.SyWalutyColumn.ColumnName);
            kolWalutaEwid.StylKolumny.Width = 7;
            kolWalutaEwid.StylKolumny.SizeType = SizeType.Percent;
            menetlDetale.DodajKolumne(kolWalutaEwid);

            //Kolumna konto / stanowisko kosztów
            KolumnaRaportu kolKontoStanowKosz = new KolumnaWyliczana("kontoStanowKosz", ds.KPWyplatySkladniki.IndeksKRozwColumn.ColumnName);
            kolKontoStanowKosz.StylKolumny.Width = 18;
            kolKontoStanowKosz.StylKolumny.SizeType = SizeType.Percent;
            menetlDetale.DodajKolumne(kolKontoStanowKosz);

            //Kolumna - rok kwartał miesiąc należności
            KolumnaRaportu kolRokKwMcNal = new KolumnaWyliczana("rokKwMcNal", ds.KPWyplatySkladniki.ExprRokKwMcNalColumn.ColumnName);
            kolRokKwMcNal.StylKolumny.Width = 10;
            kolRokKwMcNal.StylKolumny.SizeType = SizeType.Percent;
            menetlDetale.DodajKolumne(kolRokKwMcNal);

            // Marginesy kolumn detali
            foreach (var k in menetlDetale.Kolumny)
            {
                // The heading and sum columns get the same 50 left and right margins, which keeps
                // text aligned with the detail columns.
                k.MarginesLewo = 50;
                k.MarginesPrawo = 50;
            }

            #region Nagłówki
            MenedzerKolumnRaportu menetlNaglowki = new MenedzerKolumnRaportu(this.PoleMenedzerNaglowkiSkladniki);
            // Heading columns carry fixed text and set no width; the manager is then synchronised
            // with menetlDetale, and the column names used here follow the detail column names.
            var kolNaglowkiLp = new KolumnaStala("Lp", "Lp");
            menetlNaglowki.DodajKolumne(kolNaglowkiLp);
            var kolNaglowkiNrEwid = new KolumnaStala("nrEwid", "Nr ewid");
            menetlNaglowki.DodajKolumne(kolNaglowkiNrEwid);
            var kolNaglowkiNaziskoImie = new KolumnaStala("nazwiskoImie", "Nazwisko i imię");
            menetlNaglowki.DodajKolumne(kolNaglowkiNaziskoImie);
            var kolNaglowkiKodNazwSkladnika = new KolumnaStala("kodSkl", "Kod i nazwa składnika");
            menetlNaglowki.DodajKolumne(kolNaglowkiKodNazwSkladnika);
            var kolNaglowkiWartosc = new KolumnaStala("wartoscLP", "Wartość");
            menetlNaglowki.DodajKolumne(kolNaglowkiWartosc);
            var kolNaglowkiWalutaEwid = new KolumnaStala("walutaEwid", "Waluta ewid.");
            menetlNaglowki.DodajKolumne(kolNaglowkiWalutaEwid);
            var kolNaglowkiKontoStanowKosz = new KolumnaStala("kontoStanowKosz", "Konto / stanow. kosztów");
            menetlNaglowki.DodajKolumne(kolNaglowkiKontoStanowKosz);
            var kolNaglowkiRokKwMcNal = new KolumnaStala("rokKwMcNal", "Rok / Kwartał / Mc należ.");
            menetlNaglowki.DodajKolumne(kolNaglowkiRokKwMcNal);

            //synchronizacja kolumn nagłówków wg detali
            menetlNaglowki.SynchronizujKolumnyWgManagera(menetlDetale);
            // Wyrównanie i marginesy do kolumn nagłówków
            foreach (var k in menetlNaglowki.Kolumny)
            {
                k.MarginesLewo = 50;
                k.MarginesPrawo = 50;

            }

            //kolumny numerów
            MenedzerKolumnRaportu menetlNumery = new MenedzerKolumnRaportu(this.PoleMenedzerNumery);
            // The number row labels the eight detail columns 1 to 8 and is synchronised with the
            // detail manager in the same way as the headings.
            KolumnaStala kolNumeryLp = new KolumnaStala("Lp", "1");
            menetlNumery.DodajKolumne(kolNumeryLp);
            KolumnaStala kolNumeryNrEwid = new KolumnaStala("nrEwid", "2");
            menetlNumery.DodajKolumne(kolNumeryNrEwid);
            KolumnaStala kolNumeryNaziskoImie = new KolumnaStala("nazwiskoImie", "3");
            menetlNumery.DodajKolumne(kolNumeryNaziskoImie);
            KolumnaStala kolNumeryKodNazwSkladnika = new KolumnaStala("kodSkl", "4");
            menetlNumery.DodajKolumne(kolNumeryKodNazwSkladnika);
            KolumnaStala kolNumeryWartosc = new KolumnaStala("wartoscLP", "5");
            menetlNumery.DodajKolumne(kolNumeryWartosc);
            KolumnaStala kolNumeryWalutaEwid = new KolumnaStala("walutaEwid", "6");
            menetlNumery.DodajKolumne(kolNumeryWalutaEwid);
            KolumnaStala kolNumeryKontoStanowKosz = new KolumnaStala("kontoStanowKosz", "7");
            menetlNumery.DodajKolumne(kolNumeryKontoStanowKosz);
            KolumnaStala kolNumeryRokKwMcNal = new KolumnaStala("rokKwMcNal", "8");
            menetlNumery.DodajKolumne(kolNumeryRokKwMcNal);

            // Synchronizacja szerokich kolumn nagłówka do detali
            menetlNumery.SynchronizujKolumnyWgManagera(menetlDetale);
            // Wyrównanie kolumn numerów
            foreach (var k in menetlNumery.Kolumny)
            {
                // Numbers are centred and set at the bottom of their cells, so they sit directly
                // above the detail columns.
                k.Wyrownanie = C1.Win.C1Report.FieldAlignEnum.CenterBottom;
            }


            #endregion Nagłówki

            // Sumy
            #region Sumy
            menSumyDetale = new MenedzerKolumnRaportu(this.PoleMenedzerSumy);

            // Kolumna kod składnika 
            KolumnaRaportu kolSumySkladnikiKod = new KolumnaWyliczana("kodSkl", ds.SumySkladnikow.KodSkPlColumn.ColumnName);
            // The three sum columns are 15+70+15 = 100 percent wide.
            kolSumySkladnikiKod.StylKolumny.Width = 15;
            kolSumySkladnikiKod.StylKolumny.SizeType = SizeType.Percent;
            menSumyDetale.DodajKolumne(kolSumySkladnikiKod);

            //kOlumna nazwa skłądnika
            KolumnaRaportu kolSumySkladnikiNazwa = new KolumnaWyliczana("nazwaSkl", ds.SumySkladnikow.NazwaSkPlColumn.ColumnName);
            kolSumySkladnikiNazwa.StylKolumny.Width = 70;
            kolSumySkladnikiNazwa.StylKolumny.SizeType = SizeType.Percent;
            menSumyDetale.DodajKolumne(kolSumySkladnikiNazwa);

            // Kolumna wartość
            KolumnaRaportu kolSumySkladnikiWartosc = new KolumnaWyliczana("wartosc", ds.SumySkladnikow.WartoscLPColumn.ColumnName);
            kolSumySkladnikiWartosc.Format = "#,0.00##";
            kolSumySkladnikiWartosc.StylKolumny.Width = 15;
            kolSumySkladnikiWartosc.StylKolumny.SizeType = SizeType.Percent;
            menSumyDetale.DodajKolumne(kolSumySkladnikiWartosc);

            // Marginesy kolumn sum
            foreach (var k in menSumyDetale.Kolumny)
            {
                k.MarginesLewo = 50;
                k.MarginesPrawo = 50;
            }

            // These headings belong to the sums heading subreport in rptNaglowki, which is hidden
            // at report start and shown once the details footer begins.
            MenedzerKolumnRaportu menetlNaglowkiSumySkladniki = new MenedzerKolumnRaportu(this.PoleMenedzerNaglowkiSumy);
            var kolNaglowkiSumySkladnikiKod = new KolumnaStala("kodSkl", "Kod składnika");
            menetlNaglowkiSumySkladniki.DodajKolumne(kolNaglowkiSumySkladnikiKod);
            var kolNaglowkiSumySkladnikiNazwa = new KolumnaStala("nazwaSkl", "Nazwa składnika");
            menetlNaglowkiSumySkladniki.DodajKolumne(kolNaglowkiSumySkladnikiNazwa);
            var kolNaglowkiSumySkladnikiWartosc = new KolumnaStala("wartosc", "Wartość");
            menetlNaglowkiSumySkladniki.DodajKolumne(kolNaglowkiSumySkladnikiWartosc);
            menetlNaglowkiSumySkladniki.SynchronizujKolumnyWgManagera(menSumyDetale);
            // Wyrównanie i marginesy
            foreach (var k in menetlNaglowkiSumySkladniki.Kolumny)
            {
                k.MarginesLewo = 50;
                k.MarginesPrawo = 50;

            }

            // The same three headings are placed a second time inside the sums subreport itself,
            // in its "menNaglowkiSumyHead" field.
            MenedzerKolumnRaportu menetlNaglowkiSumySkladnikiHead = new MenedzerKolumnRaportu(this.PoleMenedzerNaglowkiSumyHead);
            var kolNaglowkiSumySkladnikiKodHead = new KolumnaStala("kodSkl", "Kod składnika");
            menetlNaglowkiSumySkladnikiHead.DodajKolumne(kolNaglowkiSumySkladnikiKodHead);
            var kolNaglowkiSumySkladnikiNazwaHead = new KolumnaStala("nazwaSkl", "Nazwa składnika");
            menetlNaglowkiSumySkladnikiHead.DodajKolumne(kolNaglowkiSumySkladnikiNazwaHead);
            var kolNaglowkiSumySkladnikiWartoscHead = new KolumnaStala("wartosc", "Wartość");
            menetlNaglowkiSumySkladnikiHead.DodajKolumne(kolNaglowkiSumySkladnikiWartoscHead);
            menetlNaglowkiSumySkladnikiHead.SynchronizujKolumnyWgManagera(menSumyDetale);
            // Wyrównanie i marginesy
            foreach (var k in menetlNaglowkiSumySkladnikiHead.Kolumny)
            {
                k.MarginesLewo = 50;
                k.MarginesPrawo = 50;

            }

            // Suma ogółem
            this.menSumaOgolem = new MenedzerKolumnRaportu(this.PoleMenedzerSumyOgolem);
            // The "Razem składniki" label spans every sum column except the last, so the total
            // lines up under the value column.
            KolumnaRaportu kolOgolem = new KolumnaStala("ogolem", "Razem składniki");
            // Reversing the list and skipping one drops the last (value) column, so with widths
            // 15, 70 and 15 this gives 15+70 = 85.
            float separatorSize = Enumerable.Reverse(menSumyDetale.Kolumny).Skip(1).Sum(k => k.StylKolumny.Width);
            kolOgolem.StylKolumny.SizeType = SizeType.Percent;
            kolOgolem.StylKolumny.Width = separatorSize;
            this.menSumaOgolem.DodajKolumne(kolOgolem);

            // The value column starts as "0.00" and is replaced by the real total at the sums
            // footer; rptSumy_StartSecion finds it with Last(), so it must remain the last column
            // added.
            KolumnaRaportu kolOgolemWartosc = new KolumnaStala("ogolem", 0.ToString("#,0.00##"));
            kolOgolemWartosc.StylKolumny.SizeType = SizeType.Percent;
            // Taking the last sum column's width (15) makes the two total columns fill 85+15 = 100
            // percent.
            kolOgolemWartosc.StylKolumny.Width = this.menSumyDetale.Kolumny.Last().StylKolumny.Width;
            this.menSumaOgolem.DodajKolumne(kolOgolemWartosc);
            foreach (var k in this.menSumaOgolem.Kolumny)
            {
                k.MarginesLewo = 50;
                k.MarginesPrawo = 50;
            }
            #endregion Sumy
        }

        /// <summary>
        /// Pokaż raport wybranych składników listy płac.
        /// </summary>
        /// <param name="listaPlac"></param>
        /// <param name="ds"></param>
        /// <param name="oknoRodzica"></param>
        public void PokazRaport(KPWyplatyRejestr listaPlac, DSKPLpSzablonEdycja ds, IWin32Window oknoRodzica)
        {
            // Stored before the columns are built and the report runs, because rptSumy_StartSecion
            // reads column names from it.
            this.ds = ds;
            PrzygotujKolumny(ds);
            // Year and list number are padded to four digits and the month to two, so month 3 and
            // list 7 print as ".../03/0007".
            this.PoleListaPlac.Text = string.Format("Lista płac: {0}/{1:0000}/{2:00}/{3:0000}", listaPlac.rejestrLP.Value, listaPlac.rokObrach.Value
                , listaPlac.mcObrach.Value, listaPlac.nrListy.Value);
            // This sorted view (by employee name, then nrEwid, then component code) is the one
            // handed to FrmWydruk.
            BindingSource BSkladniki = new BindingSource(this.ds, this.ds.KPWyplatySkladniki.TableName);
            BSkladniki.Sort = ds.KPWyplatySkladniki.XKOPNazwiskoImieColumn.ColumnName + ", " + ds.KPWyplatySkladniki.NrEwidColumn.ColumnName + ", " + ds.KPWyplatySkladniki.KodSkPlColumn.ColumnName;

            // rptDetale gets its own BindingSource over the same table, without the sort set on
            // BSkladniki.
            rptDetale.DataSource.Recordset = new BindingSource(ds, ds.KPWyplatySkladniki.TableName);

            string skrotFormy = "KP-LP-SKL";
            // The cancel flag is read right after construction, so the FrmWydruk constructor
            // decides whether printing goes ahead.
            this.cntrlWydruk = new FrmWydruk(oknoRodzica, upr, "FENLANIX", skrotFormy, this.rptRaportWyboru, null, this.rptNaglowki, this.rptNumery, this.rptDetale, null, BSkladniki, null);
            // On cancel nothing is scaled, bound or shown, but the print form is still disposed
            // below.
            if (!this.cntrlWydruk.Anuluj)
            {
                // Skalowanie kolumn
                SkalowanieRaportow skalowanieRaportow = new SkalowanieRaportow();
                // The three column reports and their subreports are scaled to 0.9, fonts and
                // heights included; rptRaportWyboru is not scaled, only fitted to the main
                // report's width.
                skalowanieRaportow.SkalujRaport(this.rptDetale, new ParametrySkalowania { SkalowacPodraporty = true, WspolczynnikSkalowania = 0.9, SkalujCzcionke = true, SkalujWPionie = true });
                skalowanieRaportow.SkalujRaport(this.rptNaglowki, new ParametrySkalowania { SkalowacPodraporty = true, WspolczynnikSkalowania = 0.9, SkalujCzcionke = true, SkalujWPionie = true });
                skalowanieRaportow.SkalujRaport(this.rptNumery, new ParametrySkalowania { SkalowacPodraporty = true, WspolczynnikSkalowania = 0.9, SkalujCzcionke = true, SkalujWPionie = true });
                // Widths are fitted to the main report only after scaling, and the main report is
                // fitted to the page last, so each step works on the previous step's size.
                skalowanieRaportow.DostusujSzerokoscDoRaportu(this.rptNaglowki, this.cntrlWydruk.RaportGlowny);
                skalowanieRaportow.DostusujSzerokoscDoRaportu(this.rptNumery, this.cntrlWydruk.RaportGlowny);
                skalowanieRaportow.DostusujSzerokoscDoRaportu(this.rptDetale, this.cntrlWydruk.RaportGlowny);
                skalowanieRaportow.DostusujSzerokoscDoRaportu(this.rptRaportWyboru, this.cntrlWydruk.RaportGlowny);
                skalowanieRaportow.DostusujSzerokoscDoStrony(this.cntrlWydruk.RaportGlowny);
                // The sums subreport gets its recordset, sorted by component code, only after
                // scaling and just before the dialog opens.
                BindingSource BSsumyLP = new BindingSource(ds, ds.SumySkladnikow.TableName); BSsumyLP.Sort = ds.SumySkladnikow.KodSkPlColumn.ColumnName;
                this.PolePodraportSumy.Subreport.DataSource.Recordset = BSsumyLP;

                // Attached before ShowDialog so the total and heading visibility are reset each
                // time the main report starts.
                cntrlWydruk.RaportGlowny.StartReport += new EventHandler(RaportGlowny_StartReport);
                this.cntrlWydruk.ShowDialog(oknoRodzica);
            }
            // Runs whether or not printing was cancelled.
            this.cntrlWydruk.Dispose();
        }

        private void RaportGlowny_StartReport(object sender, EventArgs e)
        {
            // Without this reset, a second rendering such as a print after a preview would add the
            // totals onto those of the first.
            this.sumaOgolem = 0m;
            // At start the component headings are shown and the sums headings hidden;
            // rptDetale_StartSection reverses this at the details footer.
            this.PolePodraportNaglowkiSkladniki.Visible = true;
            this.PolePodraportNaglowkiSumy.Visible = false;
        }

        /// <summary>
        /// Sekcja start raportu detali.
        /// Jeżeli aktualna sekcja to stopka raportu detali,
        /// to ukrywam nagłówki składników, a pokazuję nagłówki sum.
        /// Dzieki temu podczas drukowanie nagłówki z numerami drukuję sie tylko
        /// na pierwszej stronie.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rptDetale_StartSection(object sender, C1.Win.C1Report.ReportEventArgs e)
        {
            //Jeżeli sekcja to footer
            if (e.Section == SectionTypeEnum.Footer)
            {
                PolePodraportNaglowkiSkladniki.Visible = false;
                PolePodraportNaglowkiSumy.Visible = true;
                // This flag lives on the print form, so the handler depends on cntrlWydruk created
                // in PokazRaport.
                cntrlWydruk.ParamDrukNumeryKolumnStrN = false;
            }
        }

        /// <summary>
        /// Sekcja rozpoczęta raportu sum.
        /// Jeżeli podczas detalu to sumuj
        /// Jeżeli na sekcji footera to wypełnij pole sumy ogólem
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rptSumy_StartSecion(object sender, C1.Win.C1Report.ReportEventArgs e)
        {
            // Each sums detail row adds its WartoscLP to the total, so rows of 100.00 and 250.50
            // give "350.50" at the footer.
            if (e.Section == SectionTypeEnum.Detail)
            {
                // The value is unboxed straight to decimal, so a DBNull or non-decimal value in
                // WartoscLP throws InvalidCastException.
                decimal wartoscSkladnika = (decimal)((DataRowView)this.menSumyDetale.BiezaceDaneWiersza)[ds.SumySkladnikow.WartoscLPColumn.ColumnName];
                sumaOgolem = sumaOgolem + wartoscSkladnika;
                // Returns early so a detail section is never also checked as a footer.
                return;
            }

            // Only the footer writes the total; other section types leave it unchanged.
            if (e.Section == SectionTypeEnum.Footer)
            {
                ((KolumnaStala)this.menSumaOgolem.Kolumny.Last()).Tresc = sumaOgolem.ToString("#,0.00##");
            }
        }

        #region Właściwości

        /// <summary>
        /// Podraport sum składników
        /// </summary>
        private C1.Win.C1Report.Field PolePodraportSumy
        {
            // The property and those below look up fields by their names in the report
            // definitions, so renaming a field in a definition requires the same change here.
            get { return this.rptDetale.Fields["rptSumy"]; }
        }

        /// <summary>
        /// Menedżer kolumn w sekcji detalu
        /// </summary>
        private C1.Win.C1Report.Field PoleMenedzerDetale
        {
            get { return this.rptDetale.Fields["menDetale"]; }
        }

        /// <summary>
        /// Menedżer detali w podraporcie sum
        /// </summary>
        private C1.Win.C1Report.Field PoleMenedzerSumy
        {
            // Uses the same field name "menDetale" as the detail manager, but inside the sums
            // subreport.
            get { return this.PolePodraportSumy.Subreport.Fields["menDetale"]; }
        }

        /// <summary>
        /// Menedżer kolumn sumy ogółem w podraporcie sum
        /// </summary>
        private C1.Win.C1Report.Field PoleMenedzerSumyOgolem
        {
            get { return this.PolePodraportSumy.Subreport.Fields["menSumaOgolem"]; }
        }

        /// <summary>
        /// Podraport nagłówków składników
        /// </summary>
        private C1.Win.C1Report.Field PolePodraportNaglowkiSkladniki
        {
            get { return this.rptNaglowki.Fields["rptNaglowkiSkladniki"]; }
        }

        /// <summary>
        /// Podraport nagłówków sum(podliczeń)
        /// </summary>
        private C1.Win.C1Report.Field PolePodraportNaglowkiSumy
        {
            get { return this.rptNaglowki.Fields["rptNaglowkiSumy"]; }
        }

        /// <summary>
        /// Menedżer dla nagłówków składników
        /// </summary>
        private C1.Win.C1Report.Field PoleMenedzerNaglowkiSkladniki
        {
            get { return this.PolePodraportNaglowkiSkladniki.Subreport.Fields["menNaglowki"]; }
        }

        /// <summary>
        /// Menedżer dla nagłówków sum
        /// </summary>
        private C1.Win.C1Report.Field PoleMenedzerNaglowkiSumy
        {
            // Uses the same field name "menNaglowki" as the component headings, but inside the
            // sums heading subreport.
            get { return this.PolePodraportNaglowkiSumy.Subreport.Fields["menNaglowki"]; }
        }

        /// <summary>
        /// Menedżer dla nagłówków sum w sekcji header
        /// </summary>
        private C1.Win.C1Report.Field PoleMenedzerNaglowkiSumyHead
        {
            // This lookup goes through the sums subreport in rptDetale, not through rptNaglowki.
            get { return this.PolePodraportSumy.Subreport.Fields["menNaglowkiSumyHead"]; }
        }

        /// <summary>
        /// Menedżer dla kolumny numerów
        /// </summary>
        private C1.Win.C1Report.Field PoleMenedzerNumery
        {
            get { return this.rptNumery.Fields["menNumery"]; }
        }

        private C1.Win.C1Report.Field PoleListaPlac
        {
            // Text field of the selection report that PokazRaport fills with the payroll list
            // number.
            get { return this.rptRaportWyboru.Fields["txtListaPlac"]; }
        }

        #endregion Właściwości

        #region Kolumny dla raportu

        /// <summary>
        /// Kolumna dla kodu i nazwy składnika
        /// </summary>
        private class KolumnaKodINazwaSkladnika : KolumnaWyliczana
        {
            /// <summary>
            /// Konstruktor klasy
            /// </summary>
            /// <param name="nazwaKolumny">Nazwa kolumny</param>
            public KolumnaKodINazwaSkladnika(string nazwaKolumny)
                : base(nazwaKolumny, "")
            {
                // With Calculated off, the Text set in WypelnijWartosc is printed literally
                // instead of being evaluated as a report expression; the base receives an empty
                // column name because no single column feeds it.
                this.poleWartosci.Calculated = false;
            }

            /// <summary>
            /// Wypełniam wartość kolumny na podstawie wiersza danych przekazanych jako parametr
            /// </summary>
            /// <param name="zrodloDanych">Wiersz danych z którego zczytam wartość</param>
            public override void WypelnijWartosc(object zrodloDanych)
            {
                // The cast to DataRowView throws if the source is another type; the "as" cast
                // gives null for rows of another table, and the field then keeps its previous
                // text.
                DSKPLpSzablonEdycja.KPWyplatySkladnikiRow wiersz = ((DataRowView)zrodloDanych).Row as DSKPLpSzablonEdycja.KPWyplatySkladnikiRow;
                if (wiersz != null)
                {
                    // A code "100" and short name "Wynagr." produce "100 Wynagr.".
                    this.poleWartosci.Text = wiersz.KodSkPl + " " + wiersz.XSlSkPlNazwaSkr;
                }
            }
        }

        #endregion Kolumny dla raportu

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Managed components are disposed only on an explicit Dispose, not when called from a
            // finalizer.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RptWybraneSkladniki));
            this.label1 = new System.Windows.Forms.Label();
            this.rptDetale = new C1.Win.C1Report.C1Report();
            this.rptNaglowki = new C1.Win.C1Report.C1Report();
            this.rptNumery = new C1.Win.C1Report.C1Report();
            this.rptRaportWyboru = new C1.Win.C1Report.C1Report();
            ((System.ComponentModel.ISupportInitialize)(this.rptDetale)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rptNaglowki)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rptNumery)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rptRaportWyboru)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(106, 70);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(94, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Kontener raportów";
            // 
            // rptDetale
            // 
            this.rptDetale.ReportDefinition = resources.GetString("rptDetale.ReportDefinition");
            this.rptDetale.ReportName = "rptDetale";
            this.rptDetale.StartSection += new C1.Win.C1Report.ReportEventHandler(this.rptDetale_StartSection);
            // 
            // rptNaglowki
            // 
            this.rptNaglowki.ReportDefinition = resources.GetString("rptNaglowki.ReportDefinition");
            this.rptNaglowki.ReportName = "rptNaglowki";
            // 
            // rptNumery
            // 
            this.rptNumery.ReportDefinition = resources.GetString("rptNumery.ReportDefinition");
            this.rptNumery.ReportName = "rptNumery";
            // 
            // rptRaportWyboru
            // 
            this.rptRaportWyboru.ReportDefinition = resources.GetString("rptRaportWyboru.ReportDefinition");
            this.rptRaportWyboru.ReportName = "rptRaportWyboru";
            // 
            // RptWybraneSkladniki
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(441, 156);
            this.Controls.Add(this.label1);
            this.Name = "RptWybraneSkladniki";
            this.Text = "RptWybraneSkladniki";
            ((System.ComponentModel.ISupportInitialize)(this.rptDetale)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rptNaglowki)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rptNumery)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rptRaportWyboru)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion 
    }
}
