/*
 * Drives the monthly maternity allowance top-up to a minimum and inspects the WZM rows it writes.
 * The constructor seeds allowance ZM, its top-up WZM, their type 02 link and three ZM payments.
 * Wyrownaj runs the action while a WinForms timer fills in and confirms the parameter window.
 * Wyrownania then reads back the resulting WZM rows as fixed text. The expected amounts follow
 * minimum × paid days / days of March, minus what was already paid.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Infra.Formy;
using Infra.KP.Kadry.KPPLA;
using Infra.KP.Kadry.KPPLA_ZASILKI;
using Xunit;

namespace Infra.Tests.KP
{
    /// <summary>
    /// Wyrównanie miesięcznego zasiłku macierzyńskiego do minimalnego (CntrlKPPla.KPPLA_ZASILKI_*): zasiłek ZM powiązany
    /// typem 02 ze składnikiem wyrównania WZM; w marcu 2024 (lista absencji 202403) Anna Nowak (1) dostała 300,00 zł za
    /// 1-15 marca, Jan Kowalski (2) 1200,00 zł za cały miesiąc; zasiłek Ewy Lis (3) należy do listy lutowej.
    /// </summary>
    public class KPPlaZasilkiMinimalnyTests : KPBaza
    {
        public KPPlaZasilkiMinimalnyTests() : base()
        {
            baza.PolBezW("insert into XSlSkPl(KodSkl, SySlowSkPl, NazwaSkr, TypSkPl) values ('ZM', 'Z', 'Zasiłek macierzyński', 'ZAS')");
            baza.PolBezW("insert into XSlSkPl(KodSkl, SySlowSkPl, NazwaSkr, TypSkPl) values ('WZM', 'Z', 'Wyrównanie zasiłku', 'ZAS')");
            baza.PolBezW("insert into XSlSkPlPowiazania(KodSkladnika, TypPowiazania, KodSkladnikaPowiazanego, Aktywne) values ('ZM', '02', 'WZM', 1)");
            // Person 3's payment covers all of March but is booked on absence list 202402, so only
            // persons 1 and 2 take part in the March run.
            Zasilek(1, "202403", "2024-03-01", "2024-03-15", 300m);
            Zasilek(2, "202403", "2024-03-01", "2024-03-31", 1200m);
            Zasilek(3, "202402", "2024-03-01", "2024-03-31", 100m);
        }

        private void Zasilek(int nrEwid, string rokMcAbs, string od, string @do, decimal kwota)
        {
            // The amount is concatenated with InvariantCulture so the SQL literal always uses a
            // dot as decimal separator. The other values are passed as value, DbType, size
            // triples, and NrListyZas is 0 for every seeded payment.
            baza.PolBezW("insert into KPZasChor(TypUmowy, NrEwid, NrZasilku, NrAbsencji, NrUmowy, PodstDodat, OkrZasOd, OkrZasDo, KodZasilku, KwotaZasilku, RokMcLPAbs, NrListyZas)"
                + " values ('1', @0, 1, 5, 'U1', 'P', @1, @2, 'ZM', " + kwota.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", @3, 0)", nrEwid, System.Data.DbType.Int32, 4,
                DateTime.Parse(od), System.Data.DbType.DateTime, 8, DateTime.Parse(@do), System.Data.DbType.DateTime, 8,
                rokMcAbs, System.Data.DbType.AnsiString, 6);
        }

        /// <summary>Wyrównania zapisane w kartotece zasiłków: osoba|numer|okres|dni|kwota|lista.</summary>
        private string[] Wyrownania()
        {
            // Only the day of month of each period bound is kept, and the amount gets two decimals
            // and a dot, so each row compares as a stable string such as
            // 1|2|01|15|15|183.87|202403.
            return baza.PolDajDT_DA("select NrEwid, NrZasilku, OkrZasOd, OkrZasDo, DniKalend, KwotaZasilku, RokMcLPZas from KPZasChor where KodZasilku = 'WZM' order by NrEwid")
                .Rows.Cast<System.Data.DataRow>().Select(r => string.Join("|", r["NrEwid"], r["NrZasilku"], DateTime.Parse(r["OkrZasOd"].ToString()).ToString("dd"), DateTime.Parse(r["OkrZasDo"].ToString()).ToString("dd"),
                    r["DniKalend"], Convert.ToDecimal(r["KwotaZasilku"]).ToString("0.00", System.Globalization.CultureInfo.InvariantCulture), r["RokMcLPZas"])).ToArray();
        }

        /// <summary>
        /// W oknie parametrów: najpierw OK bez kwoty (okno zostaje), potem marzec 2024, WZM, kwota i bez podatku; komunikat
        /// końcowy (MessageBox) zamknięty. Zwraca błędy okna przy pierwszym OK i tekst komunikatu.
        /// </summary>
        private string[] Wyrownaj(Action wywolanie, decimal kwota, bool bezPodatku)
        {
            string bezKwoty = null, koniec = null;
            int tiki = 0;
            // A WinForms timer ticks through the message loop of its thread, so this handler runs
            // only while the call below is pumping messages for the windows it shows.
            Timer zegar = new Timer { Interval = 50 };
            zegar.Tick += (s, e) =>
            {
                // After 400 ticks of 50 ms, about 20 seconds, every open form is closed so a stuck
                // dialog cannot hang the run.
                if (++tiki > 400)
                    Application.OpenForms.Cast<Form>().ToList().ForEach(f => f.Close());
                FrmPlaZasilkiMinimalnyParam okno = Application.OpenForms.OfType<FrmPlaZasilkiMinimalnyParam>().FirstOrDefault(f => f.Visible);
                // Any other visible form apart from the splash dialog counts as a message box. It
                // is recorded and closed before the parameter window is touched, and the tick ends
                // there.
                Form komunikat = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && !(f is FrmPlaZasilkiMinimalnyParam) && !(f is SplashDialog));
                if (komunikat != null)
                {
                    komunikaty.Add(komunikat.GetType().Name + ":" + komunikat.Text);
                    koniec = komunikat.Text;
                    komunikat.Close();
                    return;
                }
                // bezKwoty is set after the first click, so the window is filled in only once even
                // though later ticks may still find it open.
                if (okno == null || bezKwoty != null)
                    return;
                Button ok = (Button)okno.Controls.Find("btnOK", true).Single();
                // The first OK leaves the amount at its default. The captured text shows whether
                // the window stayed open and what the numeric fields held.
                ok.PerformClick();
                bezKwoty = okno.Visible + "|" + string.Join(",", okno.Controls.OfType<NumericUpDown>().Select(n => n.Value));
                MiesiacRok mr = okno.Controls.OfType<MiesiacRok>().Single();
                mr.Rok = 2024;
                mr.Miesiac = 3;
                okno.Controls.OfType<ComboBox>().Single().SelectedValue = "WZM";
                okno.Controls.OfType<NumericUpDown>().Single().Value = kwota;
                okno.Controls.OfType<CheckBox>().Single().Checked = bezPodatku;
                // The second OK submits March 2024, top-up code WZM, the given amount and the tax
                // option.
                ok.PerformClick();
            };
            zegar.Start();
            // A failure inside the call is stored in komunikaty rather than thrown, so the
            // assertions that follow report it in their message.
            try { wywolanie(); }
            catch (Exception ex) { komunikaty.Add(ex.ToString()); }
            zegar.Stop();
            zegar.Dispose();
            return new[] { bezKwoty, koniec };
        }

        [Fact]
        public void Wyrownanie_ZMenu_DopisujeBrakDoMinimumProporcjonalnieDoDni()
        {
            string[] przebieg = Wyrownaj(() =>
            {
                object uchwyt = typeof(CntrlKPPla).GetMethod("DajUchwyt").Invoke(null, new object[] { upr });
                // The parameterless overload is picked by an empty Type array and invoked through
                // reflection, the path the menu entry takes. The other tests call the
                // four-argument overload directly.
                typeof(CntrlKPPla).GetMethod("KPPLA_ZASILKI_AkcjeZbiorowe_MinimalnyZASILEKMc", new Type[0]).Invoke(uchwyt, new object[0]);
            }, 1000m, false);
            // OK bez kwoty zostawia okno otwarte.
            Assert.Equal("True|0", przebieg[0]);
            // A null final message means the run never reached its closing message box; the
            // collected messages then explain why.
            Assert.True(przebieg[1] != null, string.Join(" / ", komunikaty));
            // 1000 * 15/31 = 483,87 minus 300,00 wypłaconych; Kowalski ma pełne minimum, zasiłek z listy lutowej się nie liczy.
            Assert.Equal(new[] { "1|2|01|15|15|183.87|202403" }, Wyrownania());
        }

        [Fact]
        public void Wyrownanie_BezPodatku_OdejmujeSkladkiOdSumyZasilkow()
        {
            // Tablica 1 (składki ZUS) od 2024 r.: do odjęcia najniższa stopa, 9,76% od zaokrąglonej sumy zasiłków.
            foreach (string sql in new[] { "(1, @0, 1, 13.71)", "(1, @0, 2, 9.76)" })
                baza.PolBezW("insert into KPLimityRok(NrTablicyKP, DataZmiany, Lp, Stopa) values " + sql, new DateTime(2024, 1, 1), System.Data.DbType.DateTime, 8);
            // With bezPodatku true, contributions are taken from the 300.00 already paid, so the
            // top-up grows from 183.87 to 212.87.
            Wyrownaj(() => CntrlKPPla.DajUchwyt(upr).KPPLA_ZASILKI_AkcjeZbiorowe_MinimalnyZASILEKMc(null, 2024, 3, null), 1000m, true);
            // 483,87 - (300,00 - 29) = 212,87.
            Assert.Equal(new[] { "1|2|01|15|15|212.87|202403" }, Wyrownania());
        }

        [Fact]
        public void Wyrownanie_JuzNaLisciePlac_Zostaje()
        {
            // A WZM row for person 1 with 100.00, already on payroll list 4, is seeded before the
            // run with minimum 2000.
            baza.PolBezW("insert into KPZasChor(TypUmowy, NrEwid, NrZasilku, NrAbsencji, NrUmowy, PodstDodat, OkrZasOd, OkrZasDo, DniKalend, KodZasilku, KwotaZasilku, RokMcLPZas, NrListyZas)"
                + " values ('1', 1, 2, 5, 'U1', 'P', '2024-03-01', '2024-03-15', 15, 'WZM', 100, '202403', 4)");
            // Person 1 would lack 2000 × 15/31 − 300 = 667.74, yet the expected result keeps only
            // the list-4 row and adds no new top-up for her.
            Wyrownaj(() => CntrlKPPla.DajUchwyt(upr).KPPLA_ZASILKI_AkcjeZbiorowe_MinimalnyZASILEKMc(null, 2024, 3, null), 2000m, false);
            // Wyrównanie z listy płac nr 4 nie jest liczone ponownie; Kowalskiemu brakuje 800,00 do 2000,00.
            Assert.Equal(new[] { "1|2|01|15|15|100.00|202403", "2|2|01|31|31|800.00|202403" }, Wyrownania());
        }

        [Fact]
        public void Wyrownanie_Ponowne_ZastepujeNieprzekazaneNaListe()
        {
            // The first run with 1000 writes rows on list 0. The second run with 2000 must replace
            // them rather than add to them, leaving one row per person.
            foreach (decimal kwota in new[] { 1000m, 2000m })
                Wyrownaj(() => CntrlKPPla.DajUchwyt(upr).KPPLA_ZASILKI_AkcjeZbiorowe_MinimalnyZASILEKMc(null, 2024, 3, null), kwota, false);
            // Wyrównanie z pierwszego uruchomienia (lista 0) usunięte i policzone od nowa: 2000 * 15/31 = 967,74 - 300,00.
            Assert.Equal(new[] { "1|2|01|15|15|667.74|202403", "2|2|01|31|31|800.00|202403" }, Wyrownania());
        }

        [Fact]
        public void DefinicjaPowiazania_ZMenu_PokazujePowiazanieZasilkuZWyrownaniem()
        {
            // The definition window is opened through its menu method and its flexG grid is read
            // by the two code columns. The only row expected is the active link inserted in the
            // constructor.
            string[] wiersze = WierszeOkna<FrmPlaZasilkiMinimalnyDefinicja>(typeof(CntrlKPPla), "KPPLA_ZASILKI_DefinicjaPowiazania", "flexG",
                "KodSkladnika", "KodSkladnikaPowiazanego");
            Assert.Equal(new[] { "ZM|WZM" }, wiersze);
        }
    }
}
