using System.Data;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;

namespace Infra.GarmeTor
{
    /// <summary>
    /// Wykaz stanowisk kosztów okresu (CntrlXStanKosz); w wyborze dla zakładu - tylko stanowiska
    /// tego zakładu. Tytuł okna to nazwa słownika z jego nagłówka.
    /// </summary>
    public class FrmXStanKosz : FrmWykazSlownika<XStanKosz>
    {
        private readonly CntrlXStanKosz cntrl;
        private readonly XOkresy okres;
        private readonly DictionaryHeader nag;
        private string syZak;

        public FrmXStanKosz(Uprawnienia upr, CntrlXStanKosz cntrl, XOkresy okres, DictionaryHeader nag)
            : base(upr, nag != null ? nag.nzSlow : "Słownik stanowisk kosztów", "XStanKosz", "OkresO", "SyStan")
        {
            this.cntrl = cntrl;
            this.okres = okres;
            this.nag = nag;
            Kolumny("SyStan|Symbol", "NaStan|Nazwa stanowiska", "SyZak|Zakład", "Lokalizacja|Lokalizacja",
                "Zlecenie|Zlecenie", "Aktywna|Aktywne", "Opis|Opis");
        }

        /// <summary>Wybór stanowiska spośród stanowisk zakładu.</summary>
        internal XStanKosz SzukajDlaZakladu(string syZak, IWin32Window oknoRodzica)
        {
            this.syZak = syZak;
            return Szukaj(oknoRodzica);
        }

        protected override DataSet Wczytaj(DataSet ds)
        {
            DSXStanKosz dane = ds as DSXStanKosz ?? new DSXStanKosz();
            return syZak == null ? cntrl.GetData(dane, okres.okresO) : cntrl.GetDataZaklad(dane, okres.okresO, syZak);
        }

        protected override XStanKosz DajObiekt(DataRow wiersz) { return cntrl.DajObiekt(okres.okresO, wiersz["SyStan"].ToString()); }
        protected override object[] Klucz(XStanKosz ent) { return new object[] { ent.okresO, ent.syStan }; }
        protected override XStanKosz Dopisz() { return cntrl.Dodaj(this); }
        protected override XStanKosz Zmien(XStanKosz ent) { return cntrl.Modyfikuj(ent, this); }
        protected override void Usun(XStanKosz ent) { cntrl.Usun(ent); }
    }
}
