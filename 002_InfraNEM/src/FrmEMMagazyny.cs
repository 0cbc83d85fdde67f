/*
 * Warehouse dictionary window on the shared FrmEMSlownik layout. It passes to the base the caption
 * (dictionary name plus period dates), the dataset, the table name, the right path and the visible
 * columns. It implements loading, adding, changing and deleting through CntrlEMMagazyny. A row's
 * key is the period number OkresO plus the symbol SyMag, and the add and change overrides return
 * it as column-value pairs so the base can find the saved row.
 */
namespace Infra.NEM
{
    using System.Data;
    using System.Windows.Forms;
    using Infra.Bezpieczenstwo;
    using Infra.GarmeTor;

    /// <summary>
    /// Słownik magazynów okresu (słownik "XSM"); w trybie wyboru zwraca wskazany magazyn.
    /// </summary>
    public class FrmEMMagazyny : FrmEMSlownik
    {
        private readonly CntrlEMMagazyny cntrl;
        private readonly XOkresy okres;
        private readonly DSEMMagazyny ds;

        public FrmEMMagazyny(Uprawnienia upr, CntrlEMMagazyny cntrl, XOkresy okres, XNagObEw nagObEw)
            : this(upr, cntrl, okres, nagObEw, new DSEMMagazyny())
        {
        }

        /// <summary>
        /// Receives the dataset created by the public constructor, so the same instance reaches the
        /// base binding source and the ds field read by Wczytaj.
        /// </summary>
        private FrmEMMagazyny(Uprawnienia upr, CntrlEMMagazyny cntrl, XOkresy okres, XNagObEw nagObEw, DSEMMagazyny ds)
            : base(upr, string.Format("{0} w okresie od {1} do {2}", nagObEw.nzSlow, okres.dataOd.ToShortDateString(), okres.dataDo.ToShortDateString()), ds, "EMMagazyny", new string[] { "EM", "SLOW", "MAGAZ" }, new string[,] { { "SyMag", "Symbol" }, { "NaMag", "Nazwa magazynu" }, { "Lokalizacja", "Lokalizacja" }, { "SyZak", "Zakład" }, { "MetodaWyceny", "Metoda wyceny" }, { "Etapy", "Etapy" }, { "DataInwent", "Data inwentaryzacji" }, { "Opis", "Opis" } })
        {
            this.cntrl = cntrl;
            this.okres = okres;
            this.ds = ds;
        }

        /// <summary>Okno w trybie wyboru; zwraca wybraną pozycję albo null.</summary>
        internal EMMagazyny Szukaj(IWin32Window oknoRodzica)
        {
            DataRow wiersz = WybierzWiersz(oknoRodzica);
            // OkresO is converted from the row's object value; the symbol is read as text.
            return wiersz == null ? null : EMMagazyny.DajObiekt(System.Convert.ToInt32(wiersz["OkresO"]), wiersz["SyMag"].ToString());
        }

        protected override void Wczytaj()
        {
            cntrl.GetData(ds, okres.okresO);
        }

        protected override string[] Dopisz()
        {
            EMMagazyny ent = cntrl.Dodaj(this);
            // Pairs are a column name followed by its value, the form the grid's row search takes
            // in Odswiez. Null means nothing was saved, so the cursor returns to the previous row.
            return ent == null ? null : new string[] { "OkresO", ent.okresO.ToString(), "SyMag", ent.syMag };
        }

        protected override string[] Zmien(DataRow wiersz)
        {
            EMMagazyny ent = cntrl.Modyfikuj(EMMagazyny.DajObiekt(System.Convert.ToInt32(wiersz["OkresO"]), wiersz["SyMag"].ToString()), this);
            return ent == null ? null : new string[] { "OkresO", ent.okresO.ToString(), "SyMag", ent.syMag };
        }

        protected override void Usun(DataRow wiersz)
        {
            // Exceptions are not caught here; the base delete handler reports them and reloads.
            cntrl.Usun(EMMagazyny.DajObiekt(System.Convert.ToInt32(wiersz["OkresO"]), wiersz["SyMag"].ToString()));
        }
    }
}
