using System;
using Infra.GarmeTor.XKP.StrukturyDanychKP;
using Infra.KP.Dziedzinowa;
using Infra.KP.Kooperacja.EInfra.DostepDoDanych;
using Infra.Tests.KP;
using Xunit;

namespace Infra.Tests.KPWymiana
{
    /// <summary>
    /// Konta pracowników w e-usłudze (kpnet.dll, Kooperacja): raport założonych kont w KPEUslugiRaport
    /// przez dostęp do danych, którego używa CntrlKooperacja.UtworzKonto.
    /// </summary>
    public class KooperacjaTests : KPBaza
    {
        /// <summary>Numery raportów idą kolejno od 1; dopisany raport ma hasło, akcję i operatora.</summary>
        [Fact]
        public void Raport_NumeryKolejne_DopisanyZapisany()
        {
            IKooperacjaDane dane = new KooperacjaDane(upr.DajDostepBd());
            Assert.Equal(1, dane.DajNrKolejnyRaportu());

            char utworzenie = KPEnumRozszerzenia.DajKod(EUslugiRaportAkcjaEnum.Utworzenie)[0];
            dane.DopiszRaport(new KPEUslugiRaport(dane.DajNrKolejnyRaportu(), 7, "Start123", utworzenie, new DateTime(2024, 3, 1), upr.Login, DateTime.Now, "https://firma.eservice.example/pracownik.aspx"));

            Assert.Equal(2, dane.DajNrKolejnyRaportu());
            KPEUslugiRaport r = KPEUslugiRaport.DajObiekt(1);
            Assert.Equal(7, r.nrEwid);
            Assert.Equal("Start123", r.hasloStartowe);
            Assert.Equal(utworzenie, r.akcja1);
            Assert.Equal("JAN", r.oper);
        }
    }
}
