using System.Collections.Generic;
using System.Linq;
using GarmeTor.Obszary.Geografia;
using Infra.Enums;
using Infra.Events;
using Infra.Helpers;
using PrzesylkiKurierskie.Obszary.Kurierzy;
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
            vm.ValidateWindow();
            Assert.NotEmpty(vm.GetErrors("Firma").Cast<string>());
            Assert.NotEmpty(vm.GetErrors("Integracja").Cast<string>());
            Assert.Empty(vm.GetErrors("Login").Cast<string>());
            vm.Firma = "DPD Polska";
            vm.Integracja = "DPD";
            vm.ValidateWindow();
            Assert.False(vm.HasErrors);
        }
    }
}
