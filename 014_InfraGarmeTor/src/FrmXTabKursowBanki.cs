using System.Data;
using Infra.Bezpieczenstwo;

namespace Infra.GarmeTor
{
    /// <summary>
    /// Wykaz banków (źródeł) tabel kursów walut bieżącego okresu z rodzajem tabeli i ostatnim
    /// pobraniem (CntrlXTabKursowBanki); przycisk Kod dostępu zmienia kod do serwisu banku.
    /// </summary>
    public class FrmXTabKursowBanki : FrmWykazSlownika<XTabKursowBanki>
    {
        private readonly CntrlXTabKursowBanki cntrl;

        public FrmXTabKursowBanki(Uprawnienia upr, CntrlXTabKursowBanki cntrl)
            : base(upr, "Tabele kursów - banki", "XTabKursowBanki", "OkresO", "TKursuBank")
        {
            this.cntrl = cntrl;
            Kolumny("TKursuBank|Bank", "BankNazwa|Nazwa banku", "RodzTab|Rodzaj tabeli", "Http|Adres", "DataCzasTran|Ostatnie pobranie",
                "OperTran|Pobrał", "StatusTran|Status");
            DodajPrzycisk("&Kod dostępu", delegate
            {
                if (dgMain._BiezacyRekord == null)
                    return;
                XTabKursowBanki ent = DajObiekt(dgMain._BiezacyRekord);
                if (ent != null && cntrl.ModyfikujKod(ent, this) != null)
                    UstawDane();
            });
        }

        protected override DataSet Wczytaj(DataSet ds) { return cntrl.GetData(ds as DSXTabKursowBanki ?? new DSXTabKursowBanki()); }

        protected override XTabKursowBanki DajObiekt(DataRow wiersz)
        {
            return XTabKursowBanki.DajObiekt(System.Convert.ToInt32(wiersz["OkresO"]), wiersz["TKursuBank"].ToString());
        }

        protected override object[] Klucz(XTabKursowBanki ent) { return new object[] { ent.okresO, ent.tKursuBank }; }
        protected override XTabKursowBanki Dopisz() { return cntrl.Dodaj(this); }
        protected override XTabKursowBanki Zmien(XTabKursowBanki ent) { return cntrl.Modyfikuj(ent, this); }
        protected override void Usun(XTabKursowBanki ent) { cntrl.Usun(ent); }
    }
}
