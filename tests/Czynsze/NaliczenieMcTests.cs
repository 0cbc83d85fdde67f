using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Infra.Czynsze;
using Xunit;

namespace Infra.Tests.Czynsze
{
    /// <summary>
    /// Obliczenie opłat za miesiąc (CntrlUstalenieWymiaruCzynszu.ObliczLokatoraZaMc, z okna "Obliczenie opłat za
    /// miesiąc"): z zapisanego wymiaru lokatora naliczenie CZNaliczeniaMc i dokument sprzedaży w Faktura.dll.
    /// </summary>
    public class NaliczenieMcTests : CzynszeBaza
    {
        /// <summary>
        /// Dwa lokale z lokatorami K1 i K2 i wymiarem na 1 marca 2024 (składniki BAZA i CZYN, CZYN z grupą
        /// opłat do faktury PRW), typy lokali i grupy składników obu rodzajów w bazie.
        /// </summary>
        private void DwaLokaleZWymiarem(bool k2PlaciVat)
        {
            baza.PolBezW("insert into CZParGlob(SyParam, WartoscParam) values ('CZYWSPSTBAZOWEJTOSTANDARD', '1'), ('ZAOKRSTBAZOWEJPOWSPKOR', '1'), ('FAREJNIEFIRMA', 'CZ'), ('FAREJDOTAC', 'CD'), ('FASPOSZAPZAW', 'P'), ('FAREJFIRMA', 'CF'), ('FASPOSZAPFAK', 'P')");
            baza.PolBezW("insert into FARejFakt(RejestrFaktur, Nazwa, SposobNumeracji, RejFiskal, OdBrutto, RejWalut, Zaliczki, RejKorekt, NrWlasny, IleNaWskaznik, WspolnaNumeracja) values ('CZ', 'Czynsze', 'M', 0, 0, 0, 0, 0, 0, 0, 0), ('CD', 'Dotacje', 'M', 0, 0, 0, 0, 0, 0, 0, 0), ('CF', 'Czynsze firm', 'M', 0, 0, 0, 0, 0, 0, 0, 0)");
            baza.PolBezW("insert into FAParGlob(SyParam, WartoscParam) values ('MIEJSCEFAK', 'Opole')");
            baza.PolBezW("insert into XSposobyZaplaty(SymbolZaplaty, Nazwa, CzyTermin) values ('P', 'Przelew', 1)");
            baza.PolBezW("insert into XSlKth(SySlow, SyKth, NaSkrKth, NaKth1, PlaciVAT, IdMiejscowosc, IdPocztaMiejsc) values ('LOK', 'K1', 'Kowalski', 'Jan Kowalski', 0, 0, 0), ('LOK', 'K2', 'Nowak', 'Anna Nowak', " + (k2PlaciVat ? 1 : 0) + ", 0, 0)");
            Lokal("1", 48.50m, 1.00m);
            Lokal("2", 61.25m, 1.20m);
            baza.PolBezW("update CZLokale set Kondygnacja=1, IloscIzb=2, IloscPomDodat=0, PowOgolem=PowUzyt, PowMieszkalna=PowUzyt, PowGarazy=0, PowGrzewcza=PowUzyt, PowKomorek=0, PowPiwnic=0, PowDodatkowa=0, PowReklamy=0");
            baza.PolBezW("update CZLokatorzy set NajemcaSySlow='LOK', NajemcaSyKth=case NrLokalu when '1' then 'K1' else 'K2' end");
            // Typy lokali i grupy składników w bazie: listy okna otwierają się na "Wszystkie typy" / "Wszystkie grupy".
            baza.PolBezW("insert into CZTypyLokali(TypLokalu, NazwaTypu) values ('M', 'Mieszkalny'), ('U', 'Użytkowy')");
            baza.PolBezW("insert into CZGrupySkladnikow(TypGrupy, GrupaSkladnikow, NzGrupy) values ('Z', 'EKS', 'Eksploatacja'), ('Z', 'MED', 'Media'), ('F', 'PRW', 'Najem firm')");
            Skladnik("BAZA", "B", 16, 4.10m);
            Skladnik("CZYN", "G", 2, null);
            baza.PolBezW("update CZSkladniki set GrupaOplatDoFaktury='PRW' where KodSkladnika='CZYN'");

            // Wymiar na 1 marca zapisany dla obu lokali, jak okno wymiaru lokatora.
            CntrlUstalenieWymiaruCzynszu cntrl = CntrlUstalenieWymiaruCzynszu.DajUchwyt(upr);
            DateTime data = new DateTime(2024, 3, 1);
            foreach (string nr in new[] { "1", "2" })
            {
                RentMeasureDataSet ds = new RentMeasureDataSet { EnforceConstraints = false };
                CZLokale.DajWszystkoMiastoUlicaBudynek(0, 0, "*", ds);
                cntrl.czLokaleRow = ds.CZLokale.Single(l => l.NrLokalu == nr);
                cntrl.DopiszPierwszeWymiary(data, ds);
                cntrl.DopiszGlobalneWymiary(data, ds);
                foreach (RentMeasureDataSet.CZWymiaryRow w in ds.CZWymiary.Rows)
                    CZWymiary.DataRow2CZWymiary(w).Dopisz();
            }
        }

        /// <summary>
        /// Naliczenie za marzec 2024 oknem funkcji menu "Obliczenie opłat za miesiąc": wybor ustawia okno przed
        /// zapisem (zapis otwiera modalnie okno komunikatu, stąd klik poza obsługą zegara); zwraca wybrany typ i
        /// grupę ('|') i teksty komunikatów (zamkniętych) albo błąd zapisu.
        /// </summary>
        private string Oblicz(Action<Form> wybor, List<string> okna)
        {
            bool zapisane = false;
            string listy = null;
            Timer zegar = new Timer { Interval = 100 };
            zegar.Tick += (s, e) =>
            {
                Form f = Application.OpenForms.Cast<Form>().LastOrDefault(x => x.Visible);
                if (f is FrmObliczMcNaleznosci && !zapisane)
                {
                    zapisane = true;
                    wybor(f);
                    listy = f.Controls.Find("cbxTypyLokali", true).Single().Text + "|" + f.Controls.Find("cbxGrupySkladnikow", true).Single().Text;
                    ((Infra.Formy.NumBox)f.Controls.Find("nbxRok", true).Single()).Wartosc = 2024;
                    ((Infra.Formy.NumBox)f.Controls.Find("nbxMiesiac", true).Single()).Wartosc = 3;
                    Button zapisz = (Button)f.Controls.Find("btnZapisz", true).Single();
                    f.BeginInvoke(new Action(() =>
                    {
                        try { zapisz.PerformClick(); }
                        catch (Exception ex) { okna.Add(ex.ToString()); f.Close(); }
                    }));
                }
                else if (f != null && !(f is FrmObliczMcNaleznosci))
                {
                    okna.Add(f.Text + ": " + string.Join(" ", f.GetType().GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Where(p => p.FieldType == typeof(string)).Select(p => p.GetValue(f))));
                    f.Close();
                }
            };
            zegar.Start();
            CntrlUstalenieWymiaruCzynszu.DajUchwyt(upr).ObliczMcNaleznosc();
            zegar.Dispose();
            return listy;
        }

        [Fact]
        public void DwaLokale_NaliczenieZaMarzecIFakturaZWymiaru()
        {
            DwaLokaleZWymiarem(false);
            List<string> okna = new List<string>();
            Assert.Equal("Wszystkie typy|Wszystkie grupy", Oblicz(f => { }, okna));
            Assert.Contains("Funkcja została wykonana", Assert.Single(okna));

            DataTable nal = baza.PolDajDT_DA("select NrLokalu, WartoscNetto, WartoscBrutto from CZNaliczeniaMc where Rok=2024 and Mc=3 and KodSkladnika='CZYN' order by NrLokalu");
            Assert.Equal(new[] { "1|198.85|214.76", "2|301.35|325.46" },
                nal.Rows.Cast<DataRow>().Select(r => r["NrLokalu"] + "|" + Convert.ToDecimal(r["WartoscNetto"]).ToString(CultureInfo.InvariantCulture) + "|" + Convert.ToDecimal(r["WartoscBrutto"]).ToString(CultureInfo.InvariantCulture)).ToArray());
            // Dokument sprzedaży na lokatora w rejestrze CZ: kwota = netto + VAT pozycji; pozycja składnika z ilością
            // (powierzchnia), ceną jednostkową (netto / ilość) i kwotami naliczenia. Składnik bazowy nie jest fakturowany.
            Func<object, string> d = v => Convert.ToDecimal(v).ToString("0.00##", CultureInfo.InvariantCulture);
            DataTable fak = baza.PolDajDT_DA("select RejestrFaktur, NrFaktury, PlatnikSyKth, WalutaKwota from FAFaktNag where RokSprzedazy=2024 and MiesiacSprzedazy=3 order by PlatnikSyKth");
            Assert.Equal(new[] { "CZ|1|K1|214.76", "CZ|2|K2|325.46" }, fak.Rows.Cast<DataRow>().Select(r => r["RejestrFaktur"] + "|" + r["NrFaktury"] + "|" + r["PlatnikSyKth"] + "|" + d(r["WalutaKwota"])).ToArray());
            DataTable poz = baza.PolDajDT_DA("select NrFaktury, KodPozycjiCennikowej, Ilosc, CenaJednostkowa, NettoWartosc, VatWartosc from FAFaktPoz where RejestrFaktur='CZ' order by NrFaktury, Lp");
            Assert.Equal(new[] { "1|CZYN|48.50|4.10|198.85|15.91", "2|CZYN|61.25|4.92|301.35|24.11" },
                poz.Rows.Cast<DataRow>().Select(r => r["NrFaktury"] + "|" + r["KodPozycjiCennikowej"] + "|" + d(r["Ilosc"]) + "|" + d(r["CenaJednostkowa"]) + "|" + d(r["NettoWartosc"]) + "|" + d(r["VatWartosc"])).ToArray());
        }

        [Fact]
        public void OsobyPrawne_GrupaOplatDoFakturyZListyOkna_FakturaPlatnikaVat()
        {
            DwaLokaleZWymiarem(true);
            List<string> okna = new List<string>();
            string[] grupy = null;
            // "osób prawnych": lista grup to grupy opłat do faktur (F), z niej wybrana PRW.
            string listy = Oblicz(f =>
            {
                ((RadioButton)f.Controls.Find("rbnPrawne", true).Single()).Checked = true;
                ComboBox g = (ComboBox)f.Controls.Find("cbxGrupySkladnikow", true).Single();
                grupy = g.Items.Cast<object>().Select(g.GetItemText).ToArray();
                g.SelectedValue = "PRW";
            }, okna);

            Assert.Equal(new[] { "Wszystkie grupy", "Najem firm" }, grupy);
            Assert.Equal("Wszystkie typy|Najem firm", listy);
            Assert.Contains("Funkcja została wykonana", Assert.Single(okna));
            // Naliczony tylko płatnik VAT (lokal 2), fakturą w rejestrze firm CF.
            Assert.Equal(new[] { "2|CZYN|301.35" }, baza.PolDajDT_DA("select NrLokalu, KodSkladnika, WartoscNetto from CZNaliczeniaMc where Rok=2024 and Mc=3 and KodSkladnika<>'BAZA'")
                .Rows.Cast<DataRow>().Select(r => r[0] + "|" + r[1] + "|" + Convert.ToDecimal(r[2]).ToString(CultureInfo.InvariantCulture)).ToArray());
            Assert.Equal(new[] { "CF|K2" }, baza.PolDajDT_DA("select RejestrFaktur, PlatnikSyKth from FAFaktNag").Rows.Cast<DataRow>().Select(r => r[0] + "|" + r[1]).ToArray());
        }
    }
}
