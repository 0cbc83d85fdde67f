using System;
using System.Linq;
using System.Windows.Forms;
using Infra.Formy;
using Infra.GarmeTor.XKP;
using Infra.KP.Kadry.KPEKP;
using Infra.KP.Kadry.KPZATR;
using Xunit;

namespace Infra.Tests.KP
{
    /// <summary>
    /// Okna osoby z paska okien wyboru zatrudnienia (OknoWyborOsobKPZATR) i karty pracy (OknoWyborOsobKPEKP),
    /// otwarte z funkcji menu jak w Infra.exe: dla zaznaczonej osoby z umową okno pokazuje jej zapis z bazy.
    /// </summary>
    public class KPZatrudnienieOknaTests : KPBaza
    {
        public KPZatrudnienieOknaTests() : base("KP-ZATR-UP", "KP-ZATR-NAGRODY", "KP-ZATR-KARY", "KP-ZATR-STAZ", "KP-EKP-UPABS-EDYCJA", "KP-EKP-KPRACY")
        {
            foreach (string sql in new[] {
                "insert into XNagObEw(SySlow, Kategoria, CechaKat, LpPrezentacji, NzSlow, KlasaDanych, NzKlasyDanych, TypSymb, DlSymbInst, DlSymbUzyt, CzySymbWgStrukt, KonstrukcjaWykazu, Opis, ZakresOd, ZakresDo, NrAuto, PodzOkresy, Tabela, SymbolModulu, Akceptacja, UdostepnioneFK, OperA, DataCzasA, Obraz, Oper, DataCzas)"
                    + " values ('XKP', 'X', 'S', 1, 'Ewidencja osób', '', '', 'N', 7, 7, 0, 'T', '', '1', '9999', 0, 0, '', 'KP', 1, 0, 'JAN', '2024-01-01', '9999999', 'JAN', '2024-01-01')",
                "insert into XKOP(SySlow, NrEwid, Status, Nazwisko, Imie1, Imie2) values ('XKP', 1, 'P', 'Kowalski', 'Jan', '')",
                "insert into KPSlUmowy(TypUmowy, Kod, Nazwa, StatusZatrud) values ('1', 'UP', 'Na czas nieokreślony', 'P')",
                "insert into KPKUPiC(TypUmowy, NrEwid, NrUmowy, KodUmowy, PodstDodat, DataUmowyOd) values ('1', 1, 'U1', 'UP', 'P', @0)",
                "insert into KPSlRozne(SymbSlow, Kod, Nazwa) select '20C', 'BW', 'Badanie wstępne' union select '20E', 'KW', 'Szkolenie wstępne' union select '10A', 'NR', 'Nagroda roczna' union select '10G', 'KU', 'Upomnienie'",
                "insert into KPKOPBadania(NrEwid, TypUmowy, NrUmowy, DataBadania, KodBadania, WynikBadania) values (1, '1', 'U1', @0, 'BW', 'zdolny')",
                "insert into KPKOPKursBHP(NrEwid, TypUmowy, NrUmowy, DataKursu, KodKursu, NrSwiadectwa) values (1, '1', 'U1', @0, 'KW', 'S/1')",
                "insert into KPKOPNagrody(NrEwid, TypUmowy, NrUmowy, DataNagrody, RodzajNagrody, KodNagrody, Kwota, Uzasadnienie) values (1, '1', 'U1', @0, 'P', 'NR', 500, 'za wyniki')",
                "insert into KPKOPKary(NrEwid, TypUmowy, NrUmowy, DataKary, RodzajKary, KodKary, Kwota, Uzasadnienie) values (1, '1', 'U1', @0, 'U', 'KU', 0, 'spóźnienia')" })
                baza.PolBezW(sql, new DateTime(2024, 1, 1), System.Data.DbType.DateTime, 8);
        }

        [Theory]
        [InlineData("BadaniaToolStripButton", "FrmKPZATR_BADANIA", "infraFlexGrid1", "BW")]
        [InlineData("KursyBHPToolStripButton", "FrmKPZATR_KURSYBHP", "infraFlexGrid1", "KW")]
        [InlineData("NagrodyToolStripButton", "FrmKPZATR_NAGRODY", "infraFlexGrid1", "NR")]
        [InlineData("KaryToolStripButton", "FrmKPZATR_KARY", "infraFlexGrid1", "KU")]
        public void PrzyciskOknaWyboru_OtwieraOknoZZapisemOsoby(string przycisk, string okno, string siatka, string wartosc)
        {
            string[] komorki = KomorkiOkna(() => CtrlKPZATR.DajUchwyt(upr).OknoWyboruOsobKPZATR(), przycisk, okno, siatka);
            Assert.True(komorki.Contains(wartosc), string.Join("|", komorki));
        }

        /// <summary>
        /// Funkcja menu otwiera okno wyboru; zaznaczona pierwsza osoba, kliknięty przycisk paska; komórki siatek
        /// otwartego okna (po kilku tikach, InfraFormExtender) i zamknięcie obu okien.
        /// </summary>
        private string[] KomorkiOkna(Action funkcja, string przycisk, string okno, string siatka)
        {
            string[] komorki = null;
            string stan = "";
            int krok = 0, tiki = 0;
            Exception blad = null;
            Timer zegar = new Timer { Interval = 50 };
            zegar.Tick += (s, e) =>
            {
                Form f = Application.OpenForms.Cast<Form>().LastOrDefault(o => o.Visible);
                if (++tiki > 300)
                {
                    stan = string.Join("; ", Application.OpenForms.Cast<Form>().Select(o => o.GetType().Name + ":" + o.Text));
                    Application.OpenForms.Cast<Form>().ToList().ForEach(o => o.Close());
                }
                if (f == null)
                    return;
                System.Reflection.FieldInfo tekst = f.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
                if (tekst != null)
                {
                    // MessageBox.Show (Mono's MessageBoxForm) z obsługi błędu okna wyboru.
                    komunikaty.Add((string)tekst.GetValue(f));
                    f.Close();
                    return;
                }
                try
                {
                    if (krok == 0 && f is OknoWyborOsobXKOP)
                    {
                        InfraFlexGrid osoby = (InfraFlexGrid)f.Controls.Find("gridOknoWyboruKP", true).Single();
                        osoby.Rows[osoby.Rows.Fixed].Selected = true;
                        ToolStripItem p = Wszystkie(f).OfType<ToolStrip>().SelectMany(t => t.Items.Cast<ToolStripItem>()).Single(i => i.GetType().Name == przycisk);
                        f.BeginInvoke((Action)p.PerformClick);
                        krok = 1;
                    }
                    else if (krok >= 1 && f.GetType().Name == okno && ++krok > 5)
                    {
                        komorki = Wszystkie(f).OfType<InfraFlexGrid>().Where(g => g.Name == siatka).SelectMany(g => Enumerable.Range(g.Rows.Fixed, g.Rows.Count - g.Rows.Fixed)
                            .SelectMany(r => Enumerable.Range(0, g.Cols.Count).Select(c => Convert.ToString(g[r, c], System.Globalization.CultureInfo.InvariantCulture)))).ToArray();
                        f.Close();
                        krok = -1;
                    }
                    else if (krok == -1 && f is OknoWyborOsobXKOP)
                        f.Close();
                }
                catch (Exception ex)
                {
                    blad = blad ?? ex;
                    f.Close();
                }
            };
            zegar.Start();
            funkcja();
            zegar.Dispose();
            Assert.Null(blad);
            Assert.True(komorki != null, "brak okna " + okno + ": " + stan + " " + string.Join(" | ", komunikaty));
            return komorki;
        }

        private static System.Collections.Generic.IEnumerable<Control> Wszystkie(Control c)
        {
            return c.Controls.Cast<Control>().SelectMany(k => new[] { k }.Concat(Wszystkie(k)));
        }
    }
}
