/*
 * Covers invoice items taken from a price list and the price-list item dictionary. GdyOkno
 * registers a handler for a window type and returns a function that later yields any error from
 * it. A handler must be registered before the action that opens its window. Pole reads private
 * form fields by reflection. The tests check that the invoice item window lists the chosen price
 * list's items and fills the item from them. They also check adding items, where PKWiU is required
 * under 22% VAT, and that editing keeps an 8% rate.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Faktura;
using Xunit;

namespace Infra.Tests.Faktura
{
    /// <summary>Pozycja faktury z cennika: okno pozycji podaje pozycje wybranego cennika, nie cenniki (relacja Cenniki_PozycjeCennika), a wybrana pozycja wypełnia pozycję faktury.</summary>
    public class CennikTests : FakturaBaza
    {
        [Fact]
        public void PozycjaZCennika_OknoPozycjiPodajePozycjeWybranegoCennika()
        {
            baza.PolBezW("insert into FAWykCen(KodCennika, Nazwa, MaxUpust, Oper) values ('C1', 'Cennik hurtowy', 0, 'JAN')");
            baza.PolBezW("insert into FAPozCen(KodCennika, KodPozycjiCennikowej, NazwaPozycji1, NazwaPozycji2, NazwaPozycji3, NazwaPozycji4, NazwaPozycji5, JednostkaMiary, VATProcent, SWW, MaxUpust, Cena1, Cena2, Cena3, Cena4, Cena5, Oper)"
                + " values ('C1', 'PAP', 'Papier A4', '', '', '', '', 'ryza', 23, '', 0, 10.15, 0, 0, 0, 0, 'JAN'), ('C1', 'KOP', 'Koperta C5', '', '', '', '', 'szt', 8, '', 0, 0.35, 0, 0, 0, 0, 'JAN')");
            CntrlWystawianieFaktur c = CntrlWystawianieFaktur.DajUchwyt(upr);
            // The dataset and header are prepared and the header is added before DodajPozycje,
            // which opens the item window.
            c.ds = new DSFaktNagPoz();
            c.faFaktNag = Naglowek();
            c.DopiszNaglowekFaktury();
            string wynik = null;
            // The handler runs when the window opens during DodajPozycje. blad() is read only
            // after that call.
            Func<Exception> blad = GdyOkno<FrmWystawianieFakturDM>(f =>
            {
                dynamic cennik = f.Controls.Find("cbbCennik", true)[0];
                cennik.SelectedValue = "C1";
                // Pozycje wybranego cennika (źródło listy pozycji idzie relacją za cennikiem); pierwsza wypełnia pozycję faktury.
                BindingSource pozycje = (BindingSource)f.GetType().GetField("bdsPozCennikowe", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
                // Stawka VAT pozycji cennika (tekst "8") wybrana w liście stawek (wartości ProcVat typu real).
                Func<string> pozycja = () => f.Controls.Find("tbxNazwa1", true)[0].Text + "|" + f.Controls.Find("tbxJM", true)[0].Text + "|" + ((dynamic)f.Controls.Find("tbnCena", true)[0]).Value
                    + "|" + ((ComboBox)f.Controls.Find("cbProcVAT", true)[0]).SelectedValue;
                wynik = string.Join(",", pozycje.Cast<DataRowView>().Select(r => r["KodPozycji"])) + "|" + pozycja();
                // Wybór innej pozycji z listy wypełnia pozycję faktury jej danymi.
                ((dynamic)f.Controls.Find("cbbPozycje", true)[0]).SelectedValue = "KOP";
                wynik += "|" + pozycja();
            });
            c.DodajPozycje(null);
            Assert.Null(blad());
            // Replace normalises a decimal comma to a dot, so the expected string holds for both
            // culture formats.
            Assert.Equal("PAP,KOP|Papier A4|ryza|10.15|23|Koperta C5|szt|0.35|8", wynik.Replace(",15", ".15").Replace(",35", ".35"));
        }
            [Fact]
        public void PozycjeCennikowe_DwiePozycjeDopisaneZOkna_PKWiUWymaganePonizej22Procent()
        {
            // A granted right row for adding in the dictionary windows, valid until two days from
            // today.
            upr.UprawnieniaUzytkownika.Rows.Add("FAKT-SLOWNIKI-WIDOK-NOWY", DateTime.Today.AddDays(2), "True", "False", "");
            baza.PolBezW("insert into FAWykCen(KodCennika, Nazwa, MaxUpust, Oper) values ('C1', 'Cennik hurtowy', 0, 'JAN'), ('C2', 'Cennik detaliczny', 0, 'JAN')");
            baza.PolBezW("insert into FAPozCen(KodCennika, KodPozycjiCennikowej, NazwaPozycji1, NazwaPozycji2, NazwaPozycji3, NazwaPozycji4, NazwaPozycji5, JednostkaMiary, VATProcent, SWW, MaxUpust, Cena1, Cena2, Cena3, Cena4, Cena5, Oper)"
                + " values ('C1', 'PAP', 'Papier A4', '', '', '', '', 'ryza', 23, '', 0, 10.15, 0, 0, 0, 0, 'JAN')");
            var bledy = new List<Func<Exception>>();
            // Okno pozycji cennika tak, jak wypełnia je użytkownik: kod, nazwa, j.m., stawka VAT, PKWiU, cena, OK.
            Action<string, string, string, string, decimal, bool> pozycja = (kod, nazwa, vat, pkwiu, cena, drugieOk) => bledy.Add(GdyOkno<FrmFAPozCenDM>(dm =>
            {
                Pole<TextBox>(dm, "tbxKodPozycji").Text = kod;
                Pole<TextBox>(dm, "tbxNazwa1").Text = nazwa;
                Pole<TextBox>(dm, "tbxJm").Text = "szt";
                Pole<ComboBox>(dm, "cbProcVAT").SelectedValue = vat;
                Pole<TextBox>(dm, "SWW").Text = pkwiu;
                ((dynamic)Pole<Control>(dm, "tbnCena1")).Value = cena;
                Pole<Button>(dm, "btnOk").PerformClick();
                // The first OK is refused for a rate under 22% with empty PKWiU. The window stays
                // open, so PKWiU is filled and OK is pressed again.
                if (drugieOk)
                {
                    // Odmowa zapisu bez PKWiU: pole uzupełnione, ponowne OK.
                    Pole<TextBox>(dm, "SWW").Text = "17.23";
                    Pole<Button>(dm, "btnOk").PerformClick();
                }
            }));
            List<string> przed = null, po = null;
            string cennik = null;
            bledy.Add(GdyOkno<FrmFAPozCen>(f =>
            {
                // Okno otwiera się na pierwszym cenniku (z dwóch) i podaje jego pozycje.
                cennik = Pole<ComboBox>(f, "cbxWykCen").Text + "|" + Pole<ComboBox>(f, "cbxWykCen").SelectedValue;
                Infra.Formy.InfraFlexGrid grid = Pole<Infra.Formy.InfraFlexGrid>(f, "dgMain");
                // Rows from Rows.Fixed to the end, as "code name".
                Func<List<string>> wiersze = () => Enumerable.Range(grid.Rows.Fixed, grid.Rows.Count - grid.Rows.Fixed).Select(i => grid[i, "KodPozycjiCennikowej"] + " " + grid[i, "NazwaPozycji1"]).ToList();
                przed = wiersze();
                Button dopisz = Pole<Infra.Formy.InfraForm4Buttons>(f, "infraForm4Buttons").BtnDopisz;
                // KOP has 23% VAT, so empty PKWiU is accepted on the first OK.
                pozycja("KOP", "Koperta C5", "23", "", 0.35m, false);
                dopisz.PerformClick();
                pozycja("OLO", "Ołówek", "8", "", 1.20m, true);
                dopisz.PerformClick();
                po = wiersze();
            }));
            Uruchom(typeof(CntrlFAPozCen), "PokazSlownik");
            Assert.All(bledy, b => Assert.Null(b()));
            Assert.Equal("Cennik hurtowy|C1", cennik);
            Assert.Equal(new[] { "PAP Papier A4" }, przed);
            // Sorted because the grid's row order is not checked.
            Assert.Equal(new[] { "KOP Koperta C5", "OLO Ołówek", "PAP Papier A4" }, po.OrderBy(w => w));
            // Przy stawce 8% (poniżej 22%) PKWiU jest wymagane: pierwsze OK odmówione komunikatem.
            Assert.Single(komunikaty);
            Assert.Contains("PKWiU", komunikaty[0]);
            DataTable t = baza.PolDajDT_DA("select KodPozycjiCennikowej, VATProcent, SWW, Cena1 from FAPozCen where KodCennika='C1' order by KodPozycjiCennikowej");
            // Invariant formatting fixes the dot, and an empty SWW leaves two spaces. For example
            // "KOP 23  0.35".
            Assert.Equal("KOP 23  0.35|OLO 8 17.23 1.20|PAP 23  10.15", string.Join("|", t.Rows.Cast<DataRow>().Select(r => r[0] + " " + Convert.ToDecimal(r[1]).ToString("0.##", System.Globalization.CultureInfo.InvariantCulture) + " " + r[2] + " " + Convert.ToDecimal(r[3]).ToString("0.00", System.Globalization.CultureInfo.InvariantCulture))));
        }

        [Fact]
        public void PozycjaCennika_Zmien_StawkaOsmiuProcentZachowana()
        {
            upr.UprawnieniaUzytkownika.Rows.Add("FAKT-SLOWNIKI-WIDOK-ZMIANA", DateTime.Today.AddDays(2), "True", "False", "");
            baza.PolBezW("insert into FAWykCen(KodCennika, Nazwa, MaxUpust, Oper) values ('C1', 'Cennik hurtowy', 0, 'JAN')");
            baza.PolBezW("insert into FAPozCen(KodCennika, KodPozycjiCennikowej, NazwaPozycji1, NazwaPozycji2, NazwaPozycji3, NazwaPozycji4, NazwaPozycji5, JednostkaMiary, VATProcent, SWW, MaxUpust, Cena1, Cena2, Cena3, Cena4, Cena5, Oper)"
                + " values ('C1', 'KSI', 'Książka', '', '', '', '', 'szt', 8, '58.11', 0, 19.99, 0, 0, 0, 0, 'JAN'), ('C1', 'PAP', 'Papier A4', '', '', '', '', 'ryza', 23, '', 0, 10.15, 0, 0, 0, 0, 'JAN')");
            string stawka = null;
            Func<Exception> bladDM = null;
            Func<Exception> blad = GdyOkno<FrmFAPozCen>(f =>
            {
                Infra.Formy.InfraFlexGrid grid = Pole<Infra.Formy.InfraFlexGrid>(f, "dgMain");
                // Selects the KSI row before Zmien, so that row is the one edited.
                grid.Row = Enumerable.Range(grid.Rows.Fixed, grid.Rows.Count - grid.Rows.Fixed).First(i => (string)grid[i, "KodPozycjiCennikowej"] == "KSI");
                // Zmiana bez dotykania pól: okno pokazuje stawkę pozycji, OK.
                bladDM = GdyOkno<FrmFAPozCenDM>(dm => { stawka = Pole<ComboBox>(dm, "cbProcVAT").Text; Pole<Button>(dm, "btnOk").PerformClick(); });
                Pole<Infra.Formy.InfraForm4Buttons>(f, "infraForm4Buttons").BtnZmien.PerformClick();
            });
            Uruchom(typeof(CntrlFAPozCen), "PokazSlownik");
            Assert.Null(blad());
            Assert.Null(bladDM());
            Assert.Equal("Stawka 8%", stawka);
            Assert.Equal(8m, Convert.ToDecimal(baza.PolDajDT_DA("select VATProcent from FAPozCen where KodPozycjiCennikowej='KSI'").Rows[0][0]));
        }

        private static T Pole<T>(object o, string nazwa) where T : class
        {
            // GetField returns null for an unknown name, so the GetValue call throws. A field of
            // another type fails the cast.
            return (T)o.GetType().GetField(nazwa, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }
    }
}
