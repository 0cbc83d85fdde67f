using System.Data;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;

namespace Infra.GarmeTor
{
    /// <summary>
    /// Wykaz elementów słownika segmentu struktury organizacyjnej (sySlow) w okresie
    /// (CntrlXSlowSO); wybór także bez możliwości edycji.
    /// </summary>
    public class FrmXSlowSO : FrmWykazSlownika<XSlowSO>
    {
        private readonly CntrlXSlowSO cntrl;
        private readonly string sySlow;
        private readonly XOkresy okres;
        private readonly DictionaryHeader nagOb;

        public FrmXSlowSO(Uprawnienia upr, CntrlXSlowSO cntrl, string sySlow, XOkresy okres, DictionaryHeader nagOb)
            : base(upr, nagOb != null ? nagOb.nzSlow : "Segment struktury organizacyjnej " + sySlow, "XSlowSO", "Kod")
        {
            this.cntrl = cntrl;
            this.sySlow = sySlow;
            this.okres = okres;
            this.nagOb = nagOb;
            Kolumny("Kod|Kod", "NazwaSkr|Nazwa", "Opis|Opis", "Wirtualny|Wirtualny");
        }

        /// <summary>Wybór elementu bez przycisków edycji.</summary>
        internal XSlowSO SzukajBezEdycji(IWin32Window oknoRodzica)
        {
            UkryjEdycje();
            return Szukaj(oknoRodzica);
        }

        protected override DataSet Wczytaj(DataSet ds) { return cntrl.GetData(ds as DSXSlowSO ?? new DSXSlowSO(), okres.okresO, sySlow); }
        protected override XSlowSO DajObiekt(DataRow wiersz) { return XSlowSO.DajObiekt(sySlow, okres.okresO, wiersz["Kod"].ToString()); }
        protected override object[] Klucz(XSlowSO ent) { return new object[] { ent.kod }; }
        protected override XSlowSO Dopisz() { return cntrl.Dodaj(nagOb, this); }
        protected override XSlowSO Zmien(XSlowSO ent) { return cntrl.Modyfikuj(ent, nagOb, this); }
        protected override void Usun(XSlowSO ent) { cntrl.Usun(ent); }
    }
}
