using System.Data;
using Infra.Bezpieczenstwo;
using Infra.GarmeTor;

namespace Infra.NFK.PlanKont
{
    /// <summary>
    /// Wykaz kont planu okresu (CntrlPlanKont) w trybie wyboru: konta pasujące do wzorca
    /// i statusu; OK albo dwuklik zwraca wskazane konto.
    /// </summary>
    public class FrmPlanKont : FrmWykazSlownika<XTPKOpis>
    {
        private readonly CntrlPlanKont cntrl;
        private readonly int okresO;
        private readonly string konto;
        private readonly string status;

        public FrmPlanKont(Uprawnienia upr, CntrlPlanKont cntrl, int okresO, string konto, string status)
            : base(upr, "Plan kont", "XTPKOpis", "okresO", "konto")
        {
            this.cntrl = cntrl;
            this.okresO = okresO;
            this.konto = konto;
            this.status = status;
            Kolumny("konto|Konto", "nzKonta|Nazwa konta", "nzPelnaKonta|Nazwa pełna", "TpKonta|Typ konta",
                "RdKonta|Rodzaj konta", "Rozrachunkowe|Rozrachunkowe", "Walutowe|Walutowe");
            UkryjEdycje();
        }

        /// <summary>Otwiera okno w trybie wyboru; zwraca wybrany obiekt albo null.</summary>
        internal XTPKOpis Wybierz(System.Windows.Forms.IWin32Window oknoRodzica)
        {
            return Szukaj(oknoRodzica);
        }

        protected override DataSet Wczytaj(DataSet ds)
        {
            return cntrl.GetData(ds ?? new DataSet(), okresO, konto, status);
        }

        protected override XTPKOpis DajObiekt(DataRow wiersz) { return cntrl.DajObiekt(okresO, wiersz["konto"].ToString()); }
        protected override object[] Klucz(XTPKOpis ent) { return new object[] { ent.okresO, ent.konto }; }
    }
}
