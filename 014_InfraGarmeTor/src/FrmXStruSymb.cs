using System.Data;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra.Standardy;

namespace Infra.GarmeTor
{
    /// <summary>
    /// Wykaz struktur symboli okresu (CntrlXStruSymb): po jednej dla kartoteki indeksów (EMKAIM)
    /// i dla słownika zleceń (XSZlec). Dopisać można, póki którejś tablicy brak struktury; usunąć
    /// strukturę tylko wtedy, gdy tablica nie ma jeszcze wierszy w okresie (symbole zbudowano by
    /// według struktury, której już nie ma).
    /// </summary>
    public class FrmXStruSymb : FrmWykazSlownika<XStruSymb>
    {
        private readonly CntrlXStruSymb cntrl;
        private readonly XOkresy okres;

        public FrmXStruSymb(Uprawnienia upr, CntrlXStruSymb cntrl, XOkresy okres)
            : base(upr, "Definicja struktur symboli", "XStruSymb", "Tablica", "Kolumna")
        {
            this.cntrl = cntrl;
            this.okres = okres;
            Kolumny("Tablica|Tablica", "Kolumna|Kolumna", "NaKolumny|Nazwa kolumny", "DlugKol|Długość symbolu",
                "IloCzl|Liczba członów", "OpisDef|Opis");
            DodajPrzycisk("Metryczka", delegate { PokazMetryczke(); });
        }

        protected override DataSet Wczytaj(DataSet ds) { return cntrl.GetData(ds as DSXStruSymbMod ?? new DSXStruSymbMod(), okres.okresO); }

        protected override XStruSymb DajObiekt(DataRow wiersz)
        {
            return XStruSymb.DajObiekt(okres.okresO, wiersz["Tablica"].ToString(), wiersz["Kolumna"].ToString());
        }

        protected override object[] Klucz(XStruSymb ent) { return new object[] { ent.tablica, ent.kolumna }; }

        protected override XStruSymb Dopisz()
        {
            if (!cntrl.CzyDopisywanieSymboluMozliwe())
            {
                OknaDialogowe.AsteriskSzablon("Wszystkie tablice mają już zdefiniowaną strukturę symbolu.", "Uwaga!");
                return null;
            }
            return cntrl.Dodaj(this);
        }

        protected override XStruSymb Zmien(XStruSymb ent) { return cntrl.Modyfikuj(ent, this); }

        protected override void Usun(XStruSymb ent)
        {
            if (CzyTablicaMaWiersze(ent))
            {
                OknaDialogowe.AsteriskSzablon("Tablica ma już wiersze w tym okresie - struktury symbolu nie można usunąć.", "Uwaga!");
                return;
            }
            cntrl.Usun(ent);
        }

        private bool CzyTablicaMaWiersze(XStruSymb ent)
        {
            if (ent.tablica == CntrlXStruSymb.TablicaEMKAIM)
                return cntrl.CzyKAIMMaWiersze(okres.okresO);
            return cntrl.CzyXSZlecMaWiersze(okres.okresO);
        }

        private void PokazMetryczke()
        {
            if (dgMain._BiezacyRekordIndeks == -1)
                return;
            XStruSymb ent = DajObiekt(dgMain._BiezacyRekord);
            if (ent != null)
                cntrl.Metryczka(ent, this);
        }
    }
}
