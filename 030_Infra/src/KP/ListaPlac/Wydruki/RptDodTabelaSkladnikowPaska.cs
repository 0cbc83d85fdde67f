/*
 * Prepares the payslip components table, in which each detail row shows four components as
 * name/value column pairs read from WierszTabeliPaska objects. DajRaport builds the column manager
 * bound to field menSkladniki, scales the report vertically by 0.8 and stores the manager in Tag.
 * UstawDane and OszacujWysokosc work on a report that has already gone through DajRaport. While
 * the report renders, the StartSection handler sets font size, bold and the bottom line for each
 * detail row from its Sektor[0] value and from the row after it.
 */
using System.Linq;
using Infra.Formy;
using System.Windows.Forms;
using C1.Win.C1Report;
using Infra.KP.Dziedzinowa;

namespace Infra.KP.ListaPlac.Wydruki
{
    public partial class RptDodTabelaSkladnikowPaska : Form
    {
        /// <summary>
        /// Four pairs give eight columns, with percent widths of 14 for names and 11 for values, so
        /// 4 × (14 + 11) = 100 percent.
        /// </summary>
        const int LICZBA_KOLUMN_SKLADNIKOW = 4;

        /// <summary>
        /// Konstrukotr.
        /// </summary>
        public RptDodTabelaSkladnikowPaska()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Metoda uzupełnia zawartość raportu.
        /// </summary>
        /// <returns>Obiekt wypełnionego raportu.</returns>
        public C1Report DajRaport()
        {
            MenedzerKolumnRaportu menSkladniki = new MenedzerKolumnRaportu(PoleMenedzerSkladnikow);

            KolumnaSkladnika k;
            // Each pair is added name first, then value, so the fourth pair sits at indices 6 and
            // 7, which the bold rule in rptTabela_StartSection relies on.
            for (int j = 0; j < LICZBA_KOLUMN_SKLADNIKOW; j++)
            {
                k = new KolumnaSkladnika(j, false);
                menSkladniki.DodajKolumne(k);

                k = new KolumnaSkladnika(j, true);
                menSkladniki.DodajKolumne(k);
            }

            SkalowanieRaportow srp = new SkalowanieRaportow();
            ParametrySkalowania ps = new ParametrySkalowania();
            ps.SkalujWPionie = true;
            ps.WspolczynnikSkalowania = 0.8;
            ps.SkalowacPodraporty = true;
            srp.SkalujRaport(rptTabela, ps);
            
            rptTabela.Tag = menSkladniki;

            // Zwracamy wypełniony raport
            return rptTabela;
        }

        /// <summary>
        /// Metoda przekazuje raportowi wpisy paska wypłaty do powtarzalnego wyświetlenia.
        /// </summary>
        /// <param name="dane">Wpisy paska.</param>
        /// <param name="raport">Docelowy raport.</param>
        public static void UstawDane(WierszTabeliPaska[] dane, C1Report raport)
        {
            // Each array element becomes one record, which the columns and the handler later cast
            // back to WierszTabeliPaska.
            raport.DataSource.Recordset = new System.Windows.Forms.BindingSource(dane, null);
        }

        /// <summary>
        /// Metoda oblicza oszacowaną wysokość tabeli z raportu.
        /// </summary>
        /// <param name="raport">Raport.</param>
        public static double OszacujWysokosc(C1Report raport)
        {
            // Tag must hold the single manager set by DajRaport. For example, 10 rows of height
            // 250 give 2500.
            MenedzerKolumnRaportu menSKladnikow = (MenedzerKolumnRaportu)raport.Tag;

            return menSKladnikow.WysokoscWiersza * menSKladnikow.LiczbaWszystkichWierszy;
        }

        private class KolumnaSkladnika : KolumnaStala
        {
            int numerKolumny;
            bool kolumnaWartosci;

            /// <summary>
            /// The base name joins the index and the flag, giving names such as "0False" and
            /// "0True", which are unique within the manager.
            /// </summary>
            public KolumnaSkladnika(int numerKolumny, bool kolumnaWartosci) : base(numerKolumny.ToString() + kolumnaWartosci.ToString(), string.Empty)
            {
                this.numerKolumny = numerKolumny;
                this.kolumnaWartosci = kolumnaWartosci;
                MarginesLewo = 50;
                MarginesPrawo = 50;
                this.StylKolumny.SizeType = SizeType.Percent;
                
                if (kolumnaWartosci)
                {
                    Wyrownanie = FieldAlignEnum.RightTop;
                    this.stylKolumny.Width = 11;
                } 
                else
                {
                    this.PokazLinie = false;
                    this.stylKolumny.Width = 14;
                }   
            }

            public override void WypelnijWartosc(object zrodloDanych)
            {
                WierszTabeliPaska wr = (WierszTabeliPaska)zrodloDanych;

                // An empty name at this index blanks both cells of the pair, so a missing
                // component prints no value.
                if (string.IsNullOrEmpty(wr.NazwaSkladnika[this.numerKolumny]))
                {
                    this.poleWartosci.Text = string.Empty;
                    return;
                }
                
                if (!kolumnaWartosci)
                {
                    this.poleWartosci.Text = wr.NazwaSkladnika[this.numerKolumny];
                } 
                else
                {
                    this.poleWartosci.Text = wr.Wartosc[this.numerKolumny].ToString("N2");
                }
            }
        }

        private void rptTabela_StartSection(object sender, ReportEventArgs e)
        {
            // Every rule below assigns its property in both branches. The columns are shared by
            // all rows, so a setting left from one row would otherwise carry into the next.
            if (e.Section == SectionTypeEnum.Detail)
            {
                C1Report raport = (C1Report)sender;
                MenedzerKolumnRaportu menSkladnikow = (MenedzerKolumnRaportu)raport.Tag;

                WierszTabeliPaska wr = (WierszTabeliPaska)menSkladnikow.BiezaceDaneWiersza;

                // A row with Sektor[0] equal to 1 gets 80 percent of the report font, so 10 pt
                // becomes 8 pt.
                if (wr.Sektor[0] == 1)
                {
                    // Przypisujemy dla sekcji osobych o powiekszonej treści pomniejszone czcionki
                    foreach (KolumnaRaportu k in menSkladnikow.Kolumny)
                    {
                        k.Czcionka.Size = raport.Font.Size * (float)0.8;
                    }
                }
                else
                {
                    // Przypisujemy dla pozostalych przypadkow czcionki z odpowiednimi rozmiarami czcionki z raportu
                    foreach (KolumnaRaportu k in menSkladnikow.Kolumny)
                    {
                        k.Czcionka.Size = raport.Font.Size;
                    }
                }

                // Bold applies only to the fourth pair, in sector-0 rows whose fourth value is
                // non-zero.
                if (wr.Sektor[0] == 0 && wr.Wartosc[3] != 0.0m)
                {
                    foreach (KolumnaRaportu k in menSkladnikow.Kolumny.Skip(6).ToArray())
                    {
                        k.Czcionka.Bold = true;
                    }
                }
                else
                {
                    // Dla pozostalych przypadkow, gdzie brak pogrubienia 
                    foreach (KolumnaRaportu k in menSkladnikow.Kolumny.Skip(6).ToArray())
                    {
                        k.Czcionka.Bold = false;
                    }
                }

                /* Linia dolna */

                Field pole = PoleLiniaPodkreslenia(raport);
                pole.LineWidth = 1;
                
                // The last row always shows the thin line, and width is reset to 1 above this for
                // every row.
                if (menSkladnikow.BiezacyIndexWiersza == (menSkladnikow.LiczbaWszystkichWierszy - 1))
                {
                    pole.Visible = true;
                }
                else
                {
                    // A thick line (width 20) appears when a sector-1 row precedes a non-1 row, or
                    // when any non-zero sector precedes sector 0. For example, 2 then 0, or 1 then
                    // 2, draws it, while 0 then 0, or 2 then 1, hides it.
                    WierszTabeliPaska pNastepny = (WierszTabeliPaska)menSkladnikow.DajDaneDlaWiersza(menSkladnikow.BiezacyIndexWiersza + 1); // jakos dol

                    // Gdy wiersz zwykly nastepny wiersz osoby
                    // Gdy wiersz osoby nastepny wiersz umowy
                    // Gdy wiersz osoby znowu zartosc nalicz mniejsza od zera a nastepny wiersz osobowy (wyludniony)
                    if ((wr.Sektor[0] == 1 && pNastepny.Sektor[0] != 1) 
                        || 
                        (wr.Sektor[0] > 0 && pNastepny.Sektor[0] == 0)
                        )
                    {
                        pole.Visible = true;
                        pole.LineWidth = 20;
                    }
                    else
                    {
                        pole.Visible = false;
                    }

                }
            }
        }

        Field PoleLiniaPodkreslenia(C1Report raport)
        {
            return raport.Fields["lnPodkreslenie"];
        }

        private Field PoleMenedzerSkladnikow
        {
            get
            {
                return rptTabela.Fields["menSkladniki"];
            }
        }
    }
}
