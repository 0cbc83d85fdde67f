/*
 * Drives view models of WPF edit windows and a shipment list directly, with no window. The tests
 * check validation errors raised as properties change or when ValidateWindow runs, the single
 * Error event and null result when OK is pressed on an invalid form, and that description
 * properties are cleared when the code they describe changes. Each test builds its own instance,
 * so nothing carries between tests.
 */
using System.Collections.Generic;
using System.Linq;
using GarmeTor.Obszary.Dzielone;
using GarmeTor.Obszary.Geografia;
using GarmeTor.Obszary.Kontrahenci;
using Infra.Enums;
using Infra.Events;
using Infra.Helpers;
using PrzesylkiKurierskie.Obszary.App;
using PrzesylkiKurierskie.Obszary.Kurierzy;
using PrzesylkiKurierskie.Obszary.Przesylki;
using System.Collections.ObjectModel;
using Xunit;

namespace Infra.Tests.WPF
{
    /// <summary>
    /// Reguły widoków-modeli okien WPF (GarmeTor.MVM, PrzesylkiKurierskie.MVM), które nie sięgają do bazy:
    /// walidacja pól okien edycji i odmowa zapisu formularza z błędami.
    /// </summary>
    public class WidokiModeliTests
    {
        [Fact]
        public void Wojewodztwo_PustaNazwaMaBlad_PoprawionaGoZdejmuje()
        {
            var vm = new XSlWojDMViewModel();
            // The error appears as soon as the property is set, without a ValidateWindow call, and
            // a valid value removes it.
            vm.NWojew = "";
            Assert.True(vm.HasErrors);
            Assert.Equal(new[] { "Proszę wypełnić pole" }, vm.GetErrors("NWojew").Cast<string>());
            vm.NWojew = "Mazowieckie";
            Assert.Empty(vm.GetErrors("NWojew").Cast<string>());
        }

        [Fact]
        public void Wojewodztwo_ZapisZPustymSymbolem_OdrzuconyBezObiektu()
        {
            var vm = new XSlWojDMViewModel();
            var wyniki = new List<DMFormResultEventArgs>();
            vm.DMResultEvent += a => wyniki.Add(a);
            vm.NWojew = "Mazowieckie";
            // OK validates the whole form. SyWoj was never set, so exactly one Error event with
            // the standard form-errors message is raised and no new object is produced.
            vm.btnOKExecute();
            var w = Assert.Single(wyniki);
            Assert.Equal(MessageTypeEnum.Error, w.MessageType);
            Assert.Equal(KomunikatyStandardowe.BledyFormy, w.Message);
            Assert.Null(vm.GetNewObject());
            Assert.NotEmpty(vm.GetErrors("SyWoj").Cast<string>());
            Assert.Empty(vm.GetErrors("Status").Cast<string>());
        }

        [Fact]
        public void FirmaKurierska_WymaganeSaFirmaIIntegracja()
        {
            var vm = new PKKurierzyDMViewModel();
            // Firma and Integracja are required and Login is not. After both are set, a second
            // ValidateWindow leaves no error at all.
            vm.ValidateWindow();
            Assert.NotEmpty(vm.GetErrors("Firma").Cast<string>());
            Assert.NotEmpty(vm.GetErrors("Integracja").Cast<string>());
            Assert.Empty(vm.GetErrors("Login").Cast<string>());
            vm.Firma = "DPD Polska";
            vm.Integracja = "DPD";
            vm.ValidateWindow();
            Assert.False(vm.HasErrors);
        }

        [Fact]
        public void Paczka_TypSpozaListyIZerowaWaga_PakunekUzupelniaWymiary()
        {
            var vm = new PKPaczkiDMViewModel();
            vm.FiltrPrzesylkaID = 7;
            // X is not an accepted type and the unset weight fails validation, while the shipment
            // id set through FiltrPrzesylkaID satisfies PrzesylkaID.
            vm.TypPaczki = "X";
            vm.ValidateWindow();
            Assert.Equal(new[] { "Nieznany typ paczki" }, vm.GetErrors("TypPaczki").Cast<string>());
            Assert.NotEmpty(vm.GetErrors("Waga").Cast<string>());
            Assert.Empty(vm.GetErrors("PrzesylkaID").Cast<string>());

            vm.TypPaczki = "T";
            // WypelnijPakunek copies the chosen package's dimensions and weight. Together with the
            // accepted type T, this clears every error.
            vm.WypelnijPakunek(new PKPakunki { Wysokosc = 120, Szerokosc = 80, Glebokosc = 100, Waga = 35.5m });
            Assert.Equal(120, vm.Wysokosc);
            Assert.Equal(35.5m, vm.Waga);
            Assert.False(vm.HasErrors);
        }

        [Fact]
        public void Pakunek_BezNazwyNieZapisany_KomunikatBledowFormy()
        {
            var vm = new PKPakunkiDMViewModel();
            DMFormResultEventArgs wynik = null;
            vm.DMResultEvent += e => wynik = e;
            // The weight is valid, so the missing name is the only field error, and OK reports an
            // Error without building an object.
            vm.Waga = 2m;
            vm.btnOKExecute();
            Assert.Equal(new[] { "Proszę wypełnić pole" }, vm.GetErrors("Nazwa").Cast<string>());
            Assert.Empty(vm.GetErrors("Waga").Cast<string>());
            Assert.Equal(MessageTypeEnum.Error, wynik.MessageType);
            Assert.Null(vm.GetNewObject());
        }

        [Fact]
        public void Ustawienie_ZmianaGrupy_NieZostajeNazwaPoprzedniejGrupy()
        {
            // Tak jak odczyt z bazy: najpierw symbol grupy, potem jej nazwa z połączonej tabeli.
            var u = new PKUstawienia { GrupaSymbol = "DPD", GrupaSymbol_OPIS = "Integracja DPD" };
            // Changing the group symbol after its description was set must not leave the previous
            // group's description.
            u.GrupaSymbol = "DOK";
            Assert.NotEqual("Integracja DPD", u.GrupaSymbol_OPIS);
        }

        [Fact]
        public void CechyFirmy_WyczyszczonyKraj_NieZostajeNazwaPoprzedniegoKraju()
        {
            // Tak jak odczyt z bazy: najpierw symbol kraju, potem jego nazwa z połączonej tabeli XPanstwa.
            var f = new XFirmaCechy { SyKraj = "PL", SyKraj_OPIS = "Polska" };
            // Clearing the country symbol clears its description too.
            f.SyKraj = null;
            Assert.Null(f.SyKraj_OPIS);
        }

        [Fact]
        public void Panstwo_ZdjetaWaluta_NieZostajeNazwaPoprzedniejWaluty()
        {
            // Tak jak odczyt z bazy: najpierw symbol waluty, potem jej nazwa z połączonej tabeli.
            var p = new XPanstwa { SyWaluty = "EUR", SyWaluty_OPIS = "Euro" };
            p.SyWaluty = null;
            Assert.Null(p.SyWaluty_OPIS);
        }

        [Fact]
        public void Gmina_ZmianaPowiatu_NieZostajeNazwaPoprzedniegoPowiatu()
        {
            // Tak jak odczyt z bazy: najpierw numer powiatu, potem jego nazwa z połączonej tabeli.
            var g = new XSlGmin { LpPow = 1, LpPow_OPIS = "poznański" };
            // A new county number must not keep the previous county's name.
            g.LpPow = 2;
            Assert.NotEqual("poznański", g.LpPow_OPIS);
        }

        [Fact]
        public void Kontrahent_UsunietaFormaPrawna_NieZostajeJejNazwa()
        {
            // Tak jak odczyt z bazy: najpierw symbol formy prawnej, potem jej nazwa z połączonej tabeli.
            var k = new XSlKth { SyFormyPraw = "SPZOO", SyFormyPraw_OPIS = "Spółka z o.o." };
            // Clearing the legal-form symbol also clears its name.
            k.SyFormyPraw = null;
            Assert.Null(k.SyFormyPraw_OPIS);
        }

        [Fact]
        public void Przesylki_ProtokolyDoWezwaniaKuriera_TylkoPobraneBezWezwania()
        {
            var vm = new PKPrzesylkiViewModel();
            vm.PageItems = new ObservableCollection<PKPrzesylki>(new[]
            {
                new PKPrzesylki { ID = 1, ProtokolPobrany = true, KurierProtokol = "PROT1" },
                new PKPrzesylki { ID = 2, ProtokolPobrany = true, KurierProtokol = "PROT1" },
                new PKPrzesylki { ID = 3, ProtokolPobrany = true, KurierProtokol = "PROT2", KurierWezwany = true },
                new PKPrzesylki { ID = 4, ProtokolPobrany = false },
            });
            // Only shipments with a downloaded protocol and no courier called are grouped by
            // protocol. PROT2 is out because its courier was called, and shipment 4 has no
            // protocol, leaving one PROT1 group with shipments 1 and 2.
            vm.LoadWezwijKurieraProtokolCollection();
            var p = Assert.Single(vm.WezwijKurieraProtokolCollection);
            Assert.Equal("PROT1", p.Protokol);
            Assert.Equal(new[] { 1, 2 }, p.Przesylki.Select(x => x.ID));
        }
    }
}
