/*
 * Connects the firms dictionary to the shared list window. The controller fills the DataSet that
 * the grid is bound to, and it also adds, changes and deletes firms. The saved firm's Id comes
 * back so that the reloaded list can move to it.
 */
using System.Data;

namespace Infra.Licencje
{
    /// <summary>
    /// Słownik firm, którym przydziela się licencje.
    /// </summary>
    internal class FrmFirmy : FrmSlownikLicencji
    {
        private readonly CntrlFirmy cntrl;
        private readonly DSFirmy ds;

        /// <summary>
        /// Chaining lets one new DSFirmy reach both the base, which binds the grid to it, and the
        /// ds field that Wczytaj fills.
        /// </summary>
        internal FrmFirmy(Infra.Bezpieczenstwo.Uprawnienia upr, CntrlFirmy cntrl) : this(upr, cntrl, new DSFirmy()) { }

        private FrmFirmy(Infra.Bezpieczenstwo.Uprawnienia upr, CntrlFirmy cntrl, DSFirmy ds)
            : base(upr, "Słownik firm", ds, "Firmy")
        {
            this.cntrl = cntrl;
            this.ds = ds;
        }

        /// <summary>Okno wyboru firmy; zwraca wybraną firmę albo null.</summary>
        internal Firmy Szukaj()
        {
            DataRow wiersz = WybierzWiersz();
            return wiersz == null ? null : Firmy.DataRow2Firmy(wiersz);
        }

        protected override void Wczytaj() { cntrl.GetData(ds); }

        protected override string[] Dopisz()
        {
            Firmy ent = cntrl.Dodaj();
            // Returns a pair such as { "Id", "12" }; null leaves the list on its previous row.
            return ent == null ? null : new string[] { "Id", ent.id.ToString() };
        }

        protected override string[] Zmien(DataRow wiersz)
        {
            Firmy ent = cntrl.Modyfikuj(Firmy.DataRow2Firmy(wiersz));
            return ent == null ? null : new string[] { "Id", ent.id.ToString() };
        }

        protected override void Usun(DataRow wiersz) { cntrl.Usun(Firmy.DataRow2Firmy(wiersz)); }
    }
}
