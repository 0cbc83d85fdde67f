/*
 * Shows the group dictionary of one period in the shared dictionary form and loads its rows
 * through CntrlEMGrAsort. Adding, changing and deleting are handed to the controller, which opens
 * FrmEMGrAsortDM or deletes the entity. Each row is turned back into an EMGrAsort by its OkresO
 * and SyGrAsort columns.
 */
namespace Infra.NEM
{
    using System.Data;
    using System.Windows.Forms;
    using Infra.Bezpieczenstwo;
    using Infra.GarmeTor;

    /// <summary>
    /// Słownik grup asortymentowych okresu (słownik "XGA"); w trybie wyboru zwraca wskazaną grupę.
    /// </summary>
    public class FrmEMGrAsort : FrmEMSlownik
    {
        private readonly CntrlEMGrAsort cntrl;
        private readonly XOkresy okres;
        private readonly DSEMGrAsort ds;

        /// <summary>
        /// The public constructor makes a fresh data set, so the private one can hand the same
        /// instance to the base form and also keep it in ds.
        /// </summary>
        public FrmEMGrAsort(Uprawnienia upr, CntrlEMGrAsort cntrl, XOkresy okres, XNagObEw nagObEw)
            : this(upr, cntrl, okres, nagObEw, new DSEMGrAsort())
        {
        }

        private FrmEMGrAsort(Uprawnienia upr, CntrlEMGrAsort cntrl, XOkresy okres, XNagObEw nagObEw, DSEMGrAsort ds)
            : base(upr, string.Format("{0} w okresie od {1} do {2}", nagObEw.nzSlow, okres.dataOd.ToShortDateString(), okres.dataDo.ToShortDateString()), ds, "EMGrAsort", new string[] { "EM", "SLOW", "GRASORT" }, new string[,] { { "SyGrAsort", "Symbol" }, { "NaGrAsort", "Nazwa grupy asortymentowej" }, { "Opis", "Opis" } })
        {
            this.cntrl = cntrl;
            this.okres = okres;
            this.ds = ds;
        }

        /// <summary>Okno w trybie wyboru; zwraca wybraną pozycję albo null.</summary>
        internal EMGrAsort Szukaj(IWin32Window oknoRodzica)
        {
            DataRow wiersz = WybierzWiersz(oknoRodzica);
            // A null row means the window was closed without a choice; otherwise the entity is
            // read again from the row's key.
            return wiersz == null ? null : EMGrAsort.DajObiekt(System.Convert.ToInt32(wiersz["OkresO"]), wiersz["SyGrAsort"].ToString());
        }

        protected override void Wczytaj()
        {
            cntrl.GetData(ds, okres.okresO);
        }

        protected override string[] Dopisz()
        {
            EMGrAsort ent = cntrl.Dodaj(this);
            // The result is the saved group's key as column-name and value pairs, or null when the
            // edit window returned nothing.
            return ent == null ? null : new string[] { "OkresO", ent.okresO.ToString(), "SyGrAsort", ent.syGrAsort };
        }

        protected override string[] Zmien(DataRow wiersz)
        {
            EMGrAsort ent = cntrl.Modyfikuj(EMGrAsort.DajObiekt(System.Convert.ToInt32(wiersz["OkresO"]), wiersz["SyGrAsort"].ToString()), this);
            return ent == null ? null : new string[] { "OkresO", ent.okresO.ToString(), "SyGrAsort", ent.syGrAsort };
        }

        protected override void Usun(DataRow wiersz)
        {
            cntrl.Usun(EMGrAsort.DajObiekt(System.Convert.ToInt32(wiersz["OkresO"]), wiersz["SyGrAsort"].ToString()));
        }
    }
}
