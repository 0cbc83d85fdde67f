/*
 * Window for the dictionary of asortment-kind parameters, built on FrmEMSlownik. It hands the base
 * the caption with period dates, its dataset, table name, right path and column list, and does its
 * data work through CntrlEMParRoAsrot. A row is identified by OkresO and SyParRoAs; Szukaj, Zmien
 * and Usun rebuild the domain object from those two columns, and Dopisz and Zmien return them as
 * key pairs for the base to find the row.
 */
namespace Infra.NEM
{
    using System.Data;
    using System.Windows.Forms;
    using Infra.Bezpieczenstwo;
    using Infra.GarmeTor;

    /// <summary>
    /// Słownik parametrów rodzajów asortymentów okresu (słownik "XPA"); w trybie wyboru zwraca wskazany parametr.
    /// </summary>
    public class FrmEMParRoAsort : FrmEMSlownik
    {
        private readonly CntrlEMParRoAsrot cntrl;
        private readonly XOkresy okres;
        private readonly DSEMParRoAsort ds;

        public FrmEMParRoAsort(Uprawnienia upr, CntrlEMParRoAsrot cntrl, XOkresy okres, XNagObEw nagObEw)
            : this(upr, cntrl, okres, nagObEw, new DSEMParRoAsort())
        {
        }

        /// <summary>
        /// One new dataset instance from the public constructor is given to the base and also kept
        /// in ds, so loading fills the table the grid shows.
        /// </summary>
        private FrmEMParRoAsort(Uprawnienia upr, CntrlEMParRoAsrot cntrl, XOkresy okres, XNagObEw nagObEw, DSEMParRoAsort ds)
            : base(upr, string.Format("{0} w okresie od {1} do {2}", nagObEw.nzSlow, okres.dataOd.ToShortDateString(), okres.dataDo.ToShortDateString()), ds, "EMParRoAsort", new string[] { "EM", "SLOW", "PARROASORT" }, new string[,] { { "SyParRoAs", "Symbol" }, { "NaParRoAs", "Nazwa parametru" }, { "Aktywny", "Aktywny" }, { "Opis", "Opis" } })
        {
            this.cntrl = cntrl;
            this.okres = okres;
            this.ds = ds;
        }

        /// <summary>Okno w trybie wyboru; zwraca wybraną pozycję albo null.</summary>
        internal EMParRoAsort Szukaj(IWin32Window oknoRodzica)
        {
            DataRow wiersz = WybierzWiersz(oknoRodzica);
            // Null when the picker was closed without OK; otherwise the object is looked up by
            // period and symbol.
            return wiersz == null ? null : EMParRoAsort.DajObiekt(System.Convert.ToInt32(wiersz["OkresO"]), wiersz["SyParRoAs"].ToString());
        }

        protected override void Wczytaj()
        {
            cntrl.GetData(ds, okres.okresO);
        }

        protected override string[] Dopisz()
        {
            EMParRoAsort ent = cntrl.Dodaj(this);
            // Null means nothing was added; otherwise the pairs are used by the base to move the
            // cursor to the new row.
            return ent == null ? null : new string[] { "OkresO", ent.okresO.ToString(), "SyParRoAs", ent.syParRoAs };
        }

        protected override string[] Zmien(DataRow wiersz)
        {
            EMParRoAsort ent = cntrl.Modyfikuj(EMParRoAsort.DajObiekt(System.Convert.ToInt32(wiersz["OkresO"]), wiersz["SyParRoAs"].ToString()), this);
            // Returns the key of the edited entry, or null when the change was not saved.
            return ent == null ? null : new string[] { "OkresO", ent.okresO.ToString(), "SyParRoAs", ent.syParRoAs };
        }

        protected override void Usun(DataRow wiersz)
        {
            // Errors are not caught here; the base reports them and reloads.
            cntrl.Usun(EMParRoAsort.DajObiekt(System.Convert.ToInt32(wiersz["OkresO"]), wiersz["SyParRoAs"].ToString()));
        }
    }
}
