/*
 * Tests posting of subsidy top-ups to the general ledger on the substitute database. Each test
 * seeds a March 2024 DOT charge, a posting schema and ledger accounts. RozliczDotacje then uses a
 * timer to drive the windows that Doplaty_RozliczFK opens, and returns the total from the
 * selection window. The assertions read the document header, the decrees, the settlement entries
 * and the document number written back to CZNaliczeniaMc.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Infra.Tests.Czynsze
{
    /// <summary>Księgowanie dopłat do FK (funkcja menu "Czynsze: Księgowanie dopłat do FK", CtrlCZDoplaty.KsiegujDotacje) na bazie zastępczej.</summary>
    public class KsiegowanieDoplatTests : CzynszeBaza
    {
        /// <summary>
        /// Returns the first column of the first row as text; an empty result throws on Rows[0].
        /// </summary>
        string Pole(string sql)
        {
            return baza.PolDajDT_DA(sql).Rows[0][0].ToString();
        }

        // Okno parametrów FrmDoplaty_RozliczFK (marzec 2024, kwota dotacji 200), potem okno wyboru dopłat: Zapisz księguje.
        // Zwraca sumę zaznaczonych dopłat z okna wyboru.
        string RozliczDotacje()
        {
            // suma stays null if the selection window never becomes the top visible form.
            string suma = null;
            bool zapisane = false;
            Timer zegar = new Timer { Interval = 100 };
            zegar.Tick += (s, e) =>
            {
                // The last visible open form is treated as the one on top; f is null when no form
                // is visible.
                Form f = Application.OpenForms.Cast<Form>().LastOrDefault(x => x.Visible);
                // Reads a private instance field of f by name through reflection; with a wrong
                // name, GetField returns null and the following GetValue throws.
                Func<string, object> pole = n => f.GetType().GetField(n, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(f);
                // Parameter window: month 3 and year 2024 for the from, to and ledger periods, a
                // subsidy amount of 200, document DOT/1 and posting date March 31, then OK.
                if (f is Infra.Czynsze.FrmDoplaty_RozliczFK)
                {
                    foreach (string n in new[] { "nudMcOd", "nudMcDo", "nudMcFK" })
                        ((NumericUpDown)pole(n)).Value = 3;
                    foreach (string n in new[] { "nudRokOd", "nudRokDo", "nudRokFK" })
                        ((NumericUpDown)pole(n)).Value = 2024;
                    ((TextBox)pole("tbxKwota")).Text = "200";
                    ((TextBox)pole("tbxNrDow")).Text = "DOT/1";
                    ((TextBox)pole("tbxRejestr")).Text = "RD";
                    ((TextBox)pole("tbxSchemat")).Text = "DOT";
                    ((TextBox)pole("tbxKonto")).Text = "130";
                    ((DateTimePicker)pole("dtpData")).Value = new DateTime(2024, 3, 31);
                    ((Button)pole("btnOK")).PerformClick();
                }
                else if (f is Infra.Czynsze.FrmWyborDlaDotacji && !zapisane)
                {
                    // Set before the click is posted, so the selection window, which stays on top
                    // until the posted action closes it, is handled only once.
                    zapisane = true;
                    // The total is read before Zapisz runs, while the window still shows the sum
                    // of the top-ups it selected.
                    suma = f.Controls.Find("tbxSuma", true).Single().Text;
                    Button zapisz = (Button)f.Controls.Find("btnZapisz", true).Single();
                    // Posted with BeginInvoke so Zapisz runs after the tick handler returns; later
                    // ticks then close any modal window it opens.
                    f.BeginInvoke(new Action(() => { zapisz.PerformClick(); f.Close(); }));
                }
                else if (f != null && !(f is Infra.Czynsze.FrmWyborDlaDotacji))
                    f.Close();
            };
            zegar.Start();
            Infra.Czynsze.CtrlCZDoplaty.DajUchwyt(upr).Doplaty_RozliczFK();
            zegar.Dispose();
            return suma;
        }

        [Fact]
        public void KsiegujDotacje_DowodWnNaKontoDotacjiMaNaKontoPlatnika_RozrachunekZNumeremPary()
        {
            Lokal("1", 48.50m, 1m);
            baza.PolBezW("update CZLokatorzy set NrUmowy='A7'");
            baza.PolBezW("insert into CZNaliczeniaMc(Rok, Mc, KodBudynku, NrDomu, NrLokalu, LpLokatora, NrDowodu, KodSkladnika, RokKorygowany, McKorygowany, SySlowPlatnika, SyKthPlatnika, WartoscNetto, WartoscBrutto) values (2024, 3, 'B1', '1', '1', 1, '', 'DOT', 2024, 3, 'KTH', 'L1', 150, 150)");
            // The schema's MA account image 200-KTH is posted as 200-L1, using the payer's
            // contractor symbol, as the MA assertion below checks.
            baza.PolBezW("insert into FKSchematyDef(OkresO, SySchematu, LpPozycji, LpDekretu, KontoObrazMA) values (1, 'DOT', 1, 1, '200-KTH')");
            // Only 200-L1 is marked as a settlement account (Rozrachunkowe 1), which is why
            // FKRDekrety gets an MA entry and no WN entry.
            foreach (string konto in new[] { "130", "200-L1" })
                baza.PolBezW("insert into XTPKOpis(OkresO, Poziom, SySlow, Konto, NzKonta, NzPelnaKonta, KontoParent, Analityka, StatusDopisaniaInt, Ksiegowalny, TpKonta, RdKonta, StronaSalda, Typsalda, JakieSaldo, Walutowe, KartotekaRozr, Rozrachunkowe, RodzRozrach, Blokada, Komentarz512, OperZaloz, DataCzasZaloz, Oper, DataCzas) values (1, 1, '', '"
                    + konto + "', 'k', 'k', '', '', 0, 1, 'B', 'A', 'WM', 'S', 'S', 0, 'N', " + (konto == "130" ? "0" : "1") + ", 'N', 0, '', 'JAN', '2024-01-01', 'JAN', '2024-01-01')");
            // Parametry w oknie FrmDoplaty_RozliczFK, potem okno wyboru dopłat: dopłata 150 mieści się w kwocie dotacji
            // 200, jest zaznaczona; Zapisz księguje.
            string suma = RozliczDotacje();

            Assert.Equal(150m, decimal.Parse(suma));
            Assert.Equal("BZ", Pole("select DowodStatus from FKDowNag where DowodNr='DOT/1'"));
            Assert.Equal(150m, Convert.ToDecimal(Pole("select DekretKwotaWN from FKDekrety where KontoWN='130'")));
            Assert.Equal(150m, Convert.ToDecimal(Pole("select DekretKwotaMA from FKDekrety where KontoMA='200-L1'")));
            // The pair number is built from contract number A7, year 2024 and month 3 of the
            // charge.
            Assert.Equal("A7/2024/3", Pole("select NrPary from FKRDekrety where ZStrony='MA'"));
            Assert.Equal(0, baza.PolDajInt("select count(*) from FKRDekrety where ZStrony='WN'"));
            Assert.Equal("DOT/1", Pole("select NrDowodu from CZNaliczeniaMc"));
        }

        [Fact]
        public void KsiegujDotacje_DwieDoplatyJednaNiezaznaczona_DowodRazZDekretami1i2_NiezaznaczonaBezNumeruDowodu()
        {
            Lokal("1", 48.50m, 1m);
            Lokal("2", 61.25m, 1m);
            // Charges are 150 (L1) and 100 (L2); against the 200 subsidy only the first fits,
            // since 150 + 100 = 250.
            baza.PolBezW("insert into CZNaliczeniaMc(Rok, Mc, KodBudynku, NrDomu, NrLokalu, LpLokatora, NrDowodu, KodSkladnika, RokKorygowany, McKorygowany, SySlowPlatnika, SyKthPlatnika, WartoscNetto, WartoscBrutto) values (2024, 3, 'B1', '1', '1', 1, '', 'DOT', 2024, 3, 'KTH', 'L1', 150, 150), (2024, 3, 'B1', '1', '2', 1, '', 'DOT', 2024, 3, 'KTH', 'L2', 100, 100)");
            baza.PolBezW("insert into FKSchematyDef(OkresO, SySchematu, LpPozycji, LpDekretu, KontoObrazMA) values (1, 'DOT', 1, 1, '200-KTH')");
            // Here neither account is a settlement account (Rozrachunkowe 0).
            foreach (string konto in new[] { "130", "200-L1" })
                baza.PolBezW("insert into XTPKOpis(OkresO, Poziom, SySlow, Konto, NzKonta, NzPelnaKonta, KontoParent, Analityka, StatusDopisaniaInt, Ksiegowalny, TpKonta, RdKonta, StronaSalda, Typsalda, JakieSaldo, Walutowe, KartotekaRozr, Rozrachunkowe, RodzRozrach, Blokada, Komentarz512, OperZaloz, DataCzasZaloz, Oper, DataCzas) values (1, 1, '', '"
                    + konto + "', 'k', 'k', '', '', 0, 1, 'B', 'A', 'WM', 'S', 'S', 0, 'N', 0, 'N', 0, '', 'JAN', '2024-01-01', 'JAN', '2024-01-01')");
            // Kwota dotacji 200: dopłata 150 zaznaczona, dopłata 100 (150 + 100 ponad kwotę) nie; Zapisz księguje.
            string suma = RozliczDotacje();

            Assert.Equal(150m, decimal.Parse(suma));
            Assert.Equal(1, baza.PolDajInt("select count(*) from FKDowNag where DowodNr='DOT/1'"));
            // Dekret WN i jeden dekret MA, numerowane kolejno.
            Assert.Equal(2, baza.PolDajInt("select count(*) from FKDekrety"));
            Assert.Equal(1, baza.PolDajInt("select NrDekretu from FKDekrety where KontoWN='130'"));
            Assert.Equal(2, baza.PolDajInt("select NrDekretu from FKDekrety where KontoMA='200-L1'"));
            // Unit 1's charge gets DOT/1 written back; unit 2's unselected charge keeps the empty
            // NrDowodu from its insert, which gives "2:".
            Assert.Equal("1:DOT/1|2:", string.Join("|", baza.PolDajDT_DA("select NrLokalu, NrDowodu from CZNaliczeniaMc order by NrLokalu").Rows.Cast<System.Data.DataRow>()
                .Select(r => r[0] + ":" + r[1]).ToArray()));
        }
    }
}
