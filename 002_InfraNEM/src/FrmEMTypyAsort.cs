/*
 * Shows the asortment types of one period in a dictionary window and, in selection mode, returns
 * the row the user picks. The public constructor creates one DSEMTypyAsort and hands that same
 * instance to the base form and to the ds field, so the data Wczytaj loads through
 * CntrlEMTypyAsort is the data the grid shows. Every row is keyed by OkresO and SyTypAs.
 * Selection, edit and delete rebuild the entity from those two columns with EMTypyAsort.DajObiekt.
 */
namespace Infra.NEM
{
    using System.Data;
    using System.Windows.Forms;
    using Infra.Bezpieczenstwo;
    using Infra.GarmeTor;

    /// <summary>
    /// Słownik typów asortymentowych okresu (słownik "XTA"); w trybie wyboru zwraca wskazany typ.
    /// </summary>
    public class FrmEMTypyAsort : FrmEMSlownik
    {
        private readonly CntrlEMTypyAsort cntrl;
        private readonly XOkresy okres;
        private readonly DSEMTypyAsort ds;

        public FrmEMTypyAsort(Uprawnienia upr, CntrlEMTypyAsort cntrl, XOkresy okres, XNagObEw nagObEw)
            : this(upr, cntrl, okres, nagObEw, new DSEMTypyAsort())
        {
        }

        /// <summary>
        /// The title joins nagObEw.nzSlow with the period's short start and end dates. The
        /// two-column array pairs each data column with its caption.
        /// </summary>
        private FrmEMTypyAsort(Uprawnienia upr, CntrlEMTypyAsort cntrl, XOkresy okres, XNagObEw nagObEw, DSEMTypyAsort ds)
            : base(upr, string.Format("{0} w okresie od {1} do {2}", nagObEw.nzSlow, okres.dataOd.ToShortDateString(), okres.dataDo.ToShortDateString()), ds, "EMTypyAsort", new string[] { "EM", "SLOW", "TYPYASORT" }, new string[,] { { "SyTypAs", "Symbol" }, { "NaTypAs", "Nazwa typu asortymentu" }, { "Aktywny", "Aktywny" }, { "Opis", "Opis" } })
        {
            this.cntrl = cntrl;
            this.okres = okres;
            this.ds = ds;
        }

        /// <summary>Okno w trybie wyboru; zwraca wybraną pozycję albo null.</summary>
        internal EMTypyAsort Szukaj(IWin32Window oknoRodzica)
        {
            DataRow wiersz = WybierzWiersz(oknoRodzica);
            // With no row chosen the method returns null and DajObiekt is not called.
            return wiersz == null ? null : EMTypyAsort.DajObiekt(System.Convert.ToInt32(wiersz["OkresO"]), wiersz["SyTypAs"].ToString());
        }

        protected override void Wczytaj()
        {
            cntrl.GetData(ds, okres.okresO);
        }

        protected override string[] Dopisz()
        {
            EMTypyAsort ent = cntrl.Dodaj(this);
            // The result lists the new row's key as name, value pairs, and a null entity from the
            // controller gives null.
            return ent == null ? null : new string[] { "OkresO", ent.okresO.ToString(), "SyTypAs", ent.syTypAs };
        }

        protected override string[] Zmien(DataRow wiersz)
        {
            EMTypyAsort ent = cntrl.Modyfikuj(EMTypyAsort.DajObiekt(System.Convert.ToInt32(wiersz["OkresO"]), wiersz["SyTypAs"].ToString()), this);
            return ent == null ? null : new string[] { "OkresO", ent.okresO.ToString(), "SyTypAs", ent.syTypAs };
        }

        protected override void Usun(DataRow wiersz)
        {
            cntrl.Usun(EMTypyAsort.DajObiekt(System.Convert.ToInt32(wiersz["OkresO"]), wiersz["SyTypAs"].ToString()));
        }
    }
}
