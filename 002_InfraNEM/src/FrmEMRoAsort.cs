/*
 * Window for the dictionary of asortment kinds, on FrmEMSlownik. It shows each kind's symbol,
 * name, parameter symbol, active flag and description, and does its data work through
 * CntrlEMRoAsort. The key is OkresO plus SyRoAs: Szukaj, Zmien and Usun rebuild the domain object
 * from those columns, and Dopisz and Zmien return them as key pairs so the base can put the cursor
 * on the saved row.
 */
namespace Infra.NEM
{
    using System.Data;
    using System.Windows.Forms;
    using Infra.Bezpieczenstwo;
    using Infra.GarmeTor;

    /// <summary>
    /// Słownik rodzajów asortymentów okresu (słownik "XRA"); w trybie wyboru zwraca wskazany rodzaj.
    /// </summary>
    public class FrmEMRoAsort : FrmEMSlownik
    {
        private readonly CntrlEMRoAsort cntrl;
        private readonly XOkresy okres;
        private readonly DSEMRoAsort ds;

        public FrmEMRoAsort(Uprawnienia upr, CntrlEMRoAsort cntrl, XOkresy okres, XNagObEw nagObEw)
            : this(upr, cntrl, okres, nagObEw, new DSEMRoAsort())
        {
        }

        /// <summary>
        /// The dataset made by the public constructor goes both to the base binding source and to
        /// ds, the table Wczytaj fills.
        /// </summary>
        private FrmEMRoAsort(Uprawnienia upr, CntrlEMRoAsort cntrl, XOkresy okres, XNagObEw nagObEw, DSEMRoAsort ds)
            : base(upr, string.Format("{0} w okresie od {1} do {2}", nagObEw.nzSlow, okres.dataOd.ToShortDateString(), okres.dataDo.ToShortDateString()), ds, "EMRoAsort", new string[] { "EM", "SLOW", "ROASORT" }, new string[,] { { "SyRoAs", "Symbol" }, { "NaRoAs", "Nazwa rodzaju asortymentu" }, { "SyParRoAs", "Parametr rodzaju" }, { "Aktywny", "Aktywny" }, { "Opis", "Opis" } })
        {
            this.cntrl = cntrl;
            this.okres = okres;
            this.ds = ds;
        }

        /// <summary>Okno w trybie wyboru; zwraca wybraną pozycję albo null.</summary>
        internal EMRoAsort Szukaj(IWin32Window oknoRodzica)
        {
            DataRow wiersz = WybierzWiersz(oknoRodzica);
            // Returns null when the window closed without a chosen row.
            return wiersz == null ? null : EMRoAsort.DajObiekt(System.Convert.ToInt32(wiersz["OkresO"]), wiersz["SyRoAs"].ToString());
        }

        protected override void Wczytaj()
        {
            cntrl.GetData(ds, okres.okresO);
        }

        protected override string[] Dopisz()
        {
            EMRoAsort ent = cntrl.Dodaj(this);
            // Null keeps the cursor on the previous row after the base reloads.
            return ent == null ? null : new string[] { "OkresO", ent.okresO.ToString(), "SyRoAs", ent.syRoAs };
        }

        protected override string[] Zmien(DataRow wiersz)
        {
            EMRoAsort ent = cntrl.Modyfikuj(EMRoAsort.DajObiekt(System.Convert.ToInt32(wiersz["OkresO"]), wiersz["SyRoAs"].ToString()), this);
            // Key pairs of the edited entry, or null when the dialog was cancelled or the save
            // failed.
            return ent == null ? null : new string[] { "OkresO", ent.okresO.ToString(), "SyRoAs", ent.syRoAs };
        }

        protected override void Usun(DataRow wiersz)
        {
            // Exceptions reach the base delete handler, which reports them and reloads.
            cntrl.Usun(EMRoAsort.DajObiekt(System.Convert.ToInt32(wiersz["OkresO"]), wiersz["SyRoAs"].ToString()));
        }
    }
}
