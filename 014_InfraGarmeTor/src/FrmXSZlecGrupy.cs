/*
 * Lists the production-order groups of one period and passes add, change and delete straight to
 * the controller. Each row is found again by period and group symbol, which together form the key.
 */
using System.Data;
using Infra.Bezpieczenstwo;

namespace Infra.GarmeTor
{
    /// <summary>Wykaz grup zleceń produkcyjnych okresu (CntrlXSZlecGrupy).</summary>
    public class FrmXSZlecGrupy : FrmWykazSlownika<XSZlecGrupy>
    {
        private readonly CntrlXSZlecGrupy cntrl;
        private readonly XOkresy okres;

        public FrmXSZlecGrupy(Uprawnienia upr, CntrlXSZlecGrupy cntrl, XOkresy okres)
            : base(upr, "Grupy zleceń produkcyjnych", "XSZlecGrupy", "OkresO", "SyGrZlec")
        {
            this.cntrl = cntrl;
            this.okres = okres;
            Kolumny("SyGrZlec|Grupa", "NaGrZlec|Nazwa grupy", "Opis|Opis", "Aktywna|Aktywna");
        }

        /// <summary>
        /// If the dataset is missing or of another type, a new DSXSZlecGrupy replaces it before the
        /// controller fills it for the period.
        /// </summary>
        protected override DataSet Wczytaj(DataSet ds) { return cntrl.GetData(ds as DSXSZlecGrupy ?? new DSXSZlecGrupy(), okres.okresO); }
        protected override XSZlecGrupy DajObiekt(DataRow wiersz) { return cntrl.DajObiekt(okres.okresO, wiersz["SyGrZlec"].ToString()); }
        protected override object[] Klucz(XSZlecGrupy ent) { return new object[] { ent.okresO, ent.syGrZlec }; }
        protected override XSZlecGrupy Dopisz() { return cntrl.Dodaj(this); }
        protected override XSZlecGrupy Zmien(XSZlecGrupy ent) { return cntrl.Modyfikuj(ent, this); }
        protected override void Usun(XSZlecGrupy ent) { cntrl.Usun(ent); }
    }
}
