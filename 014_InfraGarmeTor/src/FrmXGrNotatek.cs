/*
 * Shows note groups keyed by GrNotatek. Adding, editing and deleting go to CntrlXGrNotatek, which
 * receives this form where it takes one. Wczytaj fills a typed data set, DajObiekt looks a row's
 * group up by its key, and Klucz returns that key so entities and rows match.
 */
using System.Data;
using Infra.Bezpieczenstwo;

namespace Infra.GarmeTor
{
    /// <summary>
    /// Wykaz grup notatek (CntrlXGrNotatek): przegląd, dopisywanie, zmiana i usuwanie grup, wybór
    /// grupy w trybie Szukaj.
    /// </summary>
    public class FrmXGrNotatek : FrmWykazSlownika<XGrNotatek>
    {
        private readonly CntrlXGrNotatek cntrl;

        public FrmXGrNotatek(Uprawnienia upr, CntrlXGrNotatek cntrl)
            : base(upr, "Grupy notatek", "XGrNotatek", "GrNotatek")
        {
            this.cntrl = cntrl;
            Kolumny("GrNotatek|Grupa", "NaGrNotatek|Nazwa grupy");
        }

        protected override DataSet Wczytaj(DataSet ds)
        {
            // A DataSet of any other type is not reused; a new DSXGrNotatek is filled instead, and
            // that set is returned whatever GetData gives back.
            DSXGrNotatek dane = ds as DSXGrNotatek ?? new DSXGrNotatek();
            cntrl.GetData(dane);
            return dane;
        }

        protected override XGrNotatek DajObiekt(DataRow wiersz)
        {
            return XGrNotatek.DajObiekt(wiersz["GrNotatek"].ToString());
        }

        protected override object[] Klucz(XGrNotatek ent)
        {
            return new object[] { ent.grNotatek };
        }

        protected override XGrNotatek Dopisz()
        {
            return cntrl.Dopisz(this);
        }

        protected override XGrNotatek Zmien(XGrNotatek ent)
        {
            return cntrl.Edit(ent, this);
        }

        protected override void Usun(XGrNotatek ent)
        {
            cntrl.Usun(ent);
        }
    }
}
