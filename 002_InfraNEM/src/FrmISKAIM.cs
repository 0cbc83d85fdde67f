/*
 * Lists the ISKAIM entries of one period as a read-only tab. The add, edit and delete hooks do
 * nothing, and TylkoPrzegladanie switches the base form to browsing once the fields are set. Data
 * comes from CntrlISKAIM.DajWszystko for okres.okresO into the dataset shared with the base form.
 * As an IFormaZakladki, the tab hands out the current row's SyMat when suspended and, when resumed
 * with that value, moves back to a row with the same symbol.
 */
namespace Infra.NEM
{
    using System.Data;
    using Infra.Bezpieczenstwo;
    using Infra.Standardy;
    using Infra.GarmeTor;

    /// <summary>
    /// Zakładka "INTRASTAT" kartoteki indeksów materiałowych: wpisy ISKAIM okresu (indeks, rok,
    /// kod CN, miara kodu CN, opis) z nazwą indeksu, rodzajem, grupą i typem asortymentu. Tylko
    /// przeglądanie.
    /// </summary>
    public class FrmISKAIM : FrmEMSlownik, IFormaZakladki
    {
        private readonly CntrlISKAIM cntrl;
        private readonly XOkresy okres;
        private readonly DSISKAIM ds;

        public FrmISKAIM(Uprawnienia upr, CntrlISKAIM cntrl, XOkresy okres)
            : this(upr, cntrl, okres, new DSISKAIM())
        {
        }

        private FrmISKAIM(Uprawnienia upr, CntrlISKAIM cntrl, XOkresy okres, DSISKAIM ds)
            : base(upr, string.Format("INTRASTAT - indeksy asortymentowe w okresie od {0} do {1}", okres.dataOd.ToShortDateString(), okres.dataDo.ToShortDateString()),
                   ds, "ISKAIM", new string[] { "EM", "SLOW", "KAIM" },
                   new string[,] { { "SyMat", "Symbol" }, { "NaMat", "Nazwa asortymentu" }, { "Rok", "Rok" }, { "SyCN", "Kod CN" }, { "SyJeMiISCN", "Miara CN" },
                                   { "SyJeMi", "Miara ewid." }, { "SyRoAs", "Rodzaj asort." }, { "SyGrAsort", "Grupa asort." }, { "SyTypAs", "Typ asort." },
                                   { "OpisIS", "Opis" }, { "Aktywny", "Aktywny" }, { "Status", "Status" } })
        {
            this.cntrl = cntrl;
            this.okres = okres;
            this.ds = ds;
            TylkoPrzegladanie();
        }

        protected override void Wczytaj()
        {
            cntrl.DajWszystko(ds, okres.okresO);
        }

        /// <summary>
        /// Returning null reports that no row was added, as Zmien below does too.
        /// </summary>
        protected override string[] Dopisz() { return null; }

        protected override string[] Zmien(DataRow wiersz) { return null; }

        protected override void Usun(DataRow wiersz) { }

        /// <summary>Staje na pierwszym wpisie indeksu o symbolu z parametru.</summary>
        public void WznowForme(object parametr)
        {
            if (parametr != null)
            {
                // A negative position means no row has that symbol, and the current position is
                // kept.
                int pozycja = bds.Find("SyMat", parametr);
                if (pozycja >= 0)
                    bds.Position = pozycja;
            }
        }

        public object ZawiesForme()
        {
            DataRow wiersz = BiezacyWiersz;
            // This is null when no row is current, and WznowForme then leaves the position alone.
            return wiersz == null ? null : wiersz["SyMat"];
        }
    }
}
