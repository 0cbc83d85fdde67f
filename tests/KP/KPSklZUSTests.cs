using System;
using System.Data;
using Infra.KP.Slowniki;
using Xunit;

namespace Infra.Tests.KP
{
    /// <summary>
    /// Składki tytułu ubezpieczenia ZUS generowane dla nowego tytułu (CntrlKPSlSklZUS.KPSLSKLZUS_Gen):
    /// kto jest obowiązany do której składki zależy od kodu tytułu i statusu ubezpieczonego.
    /// </summary>
    public class KPSklZUSTests : KPBaza
    {
        private static readonly DateTime Od = new DateTime(1999, 1, 1);

        private string Obowiazek(string kod, char status, string typ)
        {
            KPSlSklZUS s = KPSlSklZUS.DajObiekt(kod, status, typ, Od);
            return s == null ? null : "" + s.obowUbezp + s.obowPlatnik;
        }

        [Fact]
        public void Pracownik_ChorobowePlaciUbezpieczony_WypadkowePlatnik_RazDlaTytulu()
        {
            CntrlKPSlSklZUS cntrl = CntrlKPSlSklZUS.DajUchwyt(upr);
            cntrl.KPSLSKLZUS_Gen("011000", 'P', Od);
            cntrl.KPSLSKLZUS_Gen("011000", 'P', Od);
            Assert.Equal(7, baza.PolDajInt("select count(*) from KPSlSklZUS where KodUbZUS='011000'"));
            Assert.Equal("OO", Obowiazek("011000", 'P', "OE"));
            Assert.Equal("ON", Obowiazek("011000", 'P', "OC"));
            Assert.Equal("NO", Obowiazek("011000", 'P', "OW"));
        }

        [Fact]
        public void InneTytuly_EmerytalneDobrowolne_Kod12BezObowiazku_InnyStatusNicNieGeneruje()
        {
            CntrlKPSlSklZUS cntrl = CntrlKPSlSklZUS.DajUchwyt(upr);
            cntrl.KPSLSKLZUS_Gen("300000", 'P', Od);
            cntrl.KPSLSKLZUS_Gen("121000", 'P', Od);
            cntrl.KPSLSKLZUS_Gen("300000", 'X', Od);
            Assert.Equal("DD", Obowiazek("300000", 'P', "OE"));
            Assert.Equal("NO", Obowiazek("121000", 'P', "OE"));
            Assert.Equal("NN", Obowiazek("121000", 'P', "OZ"));
            Assert.Equal(0, baza.PolDajInt("select count(*) from KPSlSklZUS where StatusUb='X'"));
        }
    }
}
