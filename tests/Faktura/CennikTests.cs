using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Faktura;
using Xunit;

namespace Infra.Tests.Faktura
{
    /// <summary>Pozycja faktury z cennika: okno pozycji podaje pozycje wybranego cennika, nie cenniki (relacja Cenniki_PozycjeCennika).</summary>
    public class CennikTests : FakturaBaza
    {
        [Fact]
        public void PozycjaZCennika_OknoPozycjiPodajePozycjeWybranegoCennika()
        {
            baza.PolBezW("insert into FAWykCen(KodCennika, Nazwa, MaxUpust, Oper) values ('C1', 'Cennik hurtowy', 0, 'JAN')");
            baza.PolBezW("insert into FAPozCen(KodCennika, KodPozycjiCennikowej, NazwaPozycji1, NazwaPozycji2, NazwaPozycji3, NazwaPozycji4, NazwaPozycji5, JednostkaMiary, VATProcent, SWW, MaxUpust, Cena1, Cena2, Cena3, Cena4, Cena5, Oper)"
                + " values ('C1', 'PAP', 'Papier A4', '', '', '', '', 'ryza', 23, '', 0, 10.15, 0, 0, 0, 0, 'JAN'), ('C1', 'KOP', 'Koperta C5', '', '', '', '', 'szt', 8, '', 0, 0.35, 0, 0, 0, 0, 'JAN')");
            CntrlWystawianieFaktur c = CntrlWystawianieFaktur.DajUchwyt(upr);
            c.ds = new DSFaktNagPoz();
            c.faFaktNag = Naglowek();
            c.DopiszNaglowekFaktury();
            string wynik = null;
            Func<Exception> blad = GdyOkno<FrmWystawianieFakturDM>(f =>
            {
                dynamic cennik = f.Controls.Find("cbbCennik", true)[0];
                cennik.SelectedValue = "C1";
                // Pozycje wybranego cennika (źródło listy pozycji idzie relacją za cennikiem); pierwsza wypełnia pozycję faktury.
                BindingSource pozycje = (BindingSource)f.GetType().GetField("bdsPozCennikowe", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
                wynik = string.Join(",", pozycje.Cast<DataRowView>().Select(r => r["KodPozycji"])) + "|" + f.Controls.Find("tbxNazwa1", true)[0].Text
                    + "|" + f.Controls.Find("tbxJM", true)[0].Text + "|" + ((dynamic)f.Controls.Find("tbnCena", true)[0]).Value;
            });
            c.DodajPozycje(null);
            Assert.Null(blad());
            Assert.Equal("PAP,KOP|Papier A4|ryza|10.15", wynik.Replace("10,15", "10.15"));
        }
    }
}
