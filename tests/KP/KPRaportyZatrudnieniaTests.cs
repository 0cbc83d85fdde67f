/*
 * Tests for the internal movement report of transfers between units. The constructor seeds a 'UP'
 * contract code, units K01 and K02, and two people. Each person starts in K01 in 2020 and later
 * gets an 'A' row moving to K02 with etat '001/002'. One test reads the conditions window's
 * initial values by polling for it from a timer while the menu method runs via reflection. The
 * other calls GenerujDaneWydruku directly for March and for additional contracts.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Infra.GarmeTor.XKP;
using Infra.GarmeTor.XKP.StrukturyDanychKP;
using Infra.KP.RaportyZatrudnienia.Logika;
using Infra.KP.RaportyZatrudnienia.Model;
using Infra.KP.RaportyZatrudnienia.Widok;
using Xunit;

namespace Infra.Tests.KP
{
    /// <summary>
    /// Raport wewnętrzny ruchu zatrudnienia (przeniesienia między komórkami): Jan Kowalski (7) przeszedł z K01 do K02
    /// 10 marca 2024, Anna Nowak (8) z K01 do K02 w lutym; obie umowy o pracę podstawowe.
    /// </summary>
    public class KPRaportyZatrudnieniaTests : KPBaza
    {
        public KPRaportyZatrudnieniaTests() : base("HR-PULPITM-STATYS")
        {
            baza.PolBezW("insert into KPSlUmowy(TypUmowy, Kod, Nazwa, StatusZatrud) values ('1', 'UP', 'Umowa o pracę na czas nieokreślony', 'P')");
            Osoba(7, "Kowalski", "Jan", "M", "2024-03-10");
            Osoba(8, "Nowak", "Anna", "K", "2024-02-15");
            // Each unit is named "Komórka " plus its code. Size 11 is that name's length.
            foreach (string kod in new[] { "K01", "K02" })
                baza.PolBezW("insert into KPSlKOrg(SySlow, Kod, Nazwa) values (@0, @1, @2)", XKPConst.SymbolSlKOrg, System.Data.DbType.AnsiString, 3,
                    kod, System.Data.DbType.AnsiString, 3, "Komórka " + kod, System.Data.DbType.AnsiString, 11);
        }

        /// <summary>
        /// dataPrzeniesienia is the date of the move to K02. The contract and the initial K01 row
        /// both date from 2020, so only the move can land in a 2024 month.
        /// </summary>
        private void Osoba(int nrEwid, string nazwisko, string imie, string plec, string dataPrzeniesienia)
        {
            baza.PolBezW("insert into XKOP(SySlow, NrEwid, Nazwisko, Imie1, Imie2, Plec) values (@0, @1, @2, @3, '', @4)",
                XKPConst.SymbolXNagObEw, System.Data.DbType.AnsiString, 3, nrEwid, System.Data.DbType.Int32, 4,
                nazwisko, System.Data.DbType.AnsiString, nazwisko.Length, imie, System.Data.DbType.AnsiString, imie.Length, plec, System.Data.DbType.AnsiString, 1);
            baza.PolBezW("insert into KPKUPiC(TypUmowy, NrEwid, NrUmowy, PodstDodat, KodUmowy, DataUmowyOd, StatusZatrudn) values ('1', @0, 'U1', 'P', 'UP', '2020-01-01', 'P')", nrEwid, System.Data.DbType.Int32, 4);
            baza.PolBezW("insert into KPKHP(NrEwid, TypUmowy, NrUmowy, DataZmiany, TypZmiany, Komorka, Etat) values (@0, '1', 'U1', '2020-01-01', 'U', 'K01', '001/001')", nrEwid, System.Data.DbType.Int32, 4);
            // The new row's etat '001/002' differs from the initial '001/001'. That is why the
            // arrival row reports 0.5 and the departure row 1.
            baza.PolBezW("insert into KPKHP(NrEwid, TypUmowy, NrUmowy, DataZmiany, TypZmiany, Komorka, Etat) values (@0, '1', 'U1', @1, 'A', 'K02', '001/002')",
                nrEwid, System.Data.DbType.Int32, 4, DateTime.Parse(dataPrzeniesienia), System.Data.DbType.DateTime, 4);
        }

        [Fact]
        public void RaportWewnetrzny_OknoZMenu_WarunkiPoczatkowe()
        {
            string warunki = null;
            Timer zegar = new Timer { Interval = 50 };
            zegar.Tick += (s, e) =>
            {
                FrmKPWewRaportMiesiecznyWarunki okno = Application.OpenForms.OfType<FrmKPWewRaportMiesiecznyWarunki>().FirstOrDefault(f => f.Visible);
                if (okno == null)
                    return;
                zegar.Stop();
                ComboBox grupa = (ComboBox)okno.Controls.Find("cmbGrupaUmow", true).Single();
                // The result is month/year, the selected group's text, the group item count and
                // the status item count, joined by '|'.
                warunki = string.Join("|", ((Infra.Formy.InfraDateEdit)okno.Controls.Find("ideMiesiacRok", true).Single()).Value.ToString("MM/yyyy", System.Globalization.CultureInfo.InvariantCulture),
                    grupa.Text, grupa.Items.Count, ((ComboBox)okno.Controls.Find("cmbStatusOsob", true).Single()).Items.Count);
                okno.Close();
            };
            zegar.Start();
            object uchwyt = typeof(CntrlRaportyZatrudnieniaWewnetrzne).GetMethod("DajUchwyt").Invoke(null, new object[] { upr });
            typeof(CntrlRaportyZatrudnieniaWewnetrzne).GetMethod("PokazRuchZatrudnieniaWewnetrzny").Invoke(uchwyt, new object[0]);
            // Disposal only happens after the menu call has returned, i.e. once the tick has
            // closed the window.
            zegar.Dispose();
            // Dzisiejszy miesiąc leży poza okresem firmy (2024), więc raport proponuje jego pierwszy miesiąc.
            Assert.Equal("01/2024|Podstawowe|2|5", warunki);
        }

        [Fact]
        public void RaportWewnetrzny_PrzeniesienieWMiesiacu_DajePrzyjecieDoNowejIOdejscieZDawnejKomorki()
        {
            CntrlRaportyZatrudnieniaWewnetrzne cntrl = CntrlRaportyZatrudnieniaWewnetrzne.DajUchwyt(upr);
            WewRaportMiesiecznyWarunki warunki = new WewRaportMiesiecznyWarunki { Rok = 2024, Miesiac = 3, GrupaUmow = TypUmowyOPraceEnum.Podstawowe };
            // A March transfer yields two rows: G, arriving in K02 from K01 with Licznik 1 and the
            // new etat 0.5, and H, leaving K01 toward K02 with Licznik -1 and the old etat 1. Only
            // the first letter of KodZmiany is compared.
            WewRuchZatrudnienia[] ruch = cntrl.GenerujDaneWydruku(warunki);
            // Przeniesienie z lutego (Nowak) nie należy do marca.
            Assert.Equal(new[] { "G|K02|K01|1|0.5|Kowalski Jan|2024-03-10|P", "H|K01|K02|-1|1|Kowalski Jan|2024-03-10|P" },
                ruch.Select(r => string.Join("|", r.KodZmiany.Substring(0, 1), r.Komorka, r.KierunekZmiany, r.Licznik,
                    r.Etat.ToString(System.Globalization.CultureInfo.InvariantCulture), r.NazwiskoImiona, r.DataZmiany.ToString("yyyy-MM-dd"), r.Status)).ToArray());
            // The person's sex is carried onto the movement rows.
            Assert.Equal(PlecEnum.Mezczyzna, ruch[0].Plec);
            // Umowy dodatkowe w marcu się nie przenosiły.
            Assert.Empty(cntrl.GenerujDaneWydruku(new WewRaportMiesiecznyWarunki { Rok = 2024, Miesiac = 3, GrupaUmow = TypUmowyOPraceEnum.Dodatkowe }));
        }
    }
}
