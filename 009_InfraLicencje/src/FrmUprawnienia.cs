/*
 * Connects the permissions dictionary to the shared list window. The controller fills the DataSet
 * that the grid is bound to, and it also adds, changes and deletes permissions. The key handed
 * back for reselecting a row is the permission's id string itself, with no conversion.
 */
using System.Data;

namespace Infra.Licencje
{
    /// <summary>
    /// Słownik uprawnień, które nadaje się i odbiera firmom.
    /// </summary>
    internal class FrmUprawnienia : FrmSlownikLicencji
    {
        private readonly CntrlUprawnienia cntrl;
        private readonly DSSlUprawnienia ds;

        /// <summary>
        /// Chaining passes one DSSlUprawnienia both to the base grid binding and to the ds field
        /// that Wczytaj fills.
        /// </summary>
        internal FrmUprawnienia(Infra.Bezpieczenstwo.Uprawnienia upr, CntrlUprawnienia cntrl) : this(upr, cntrl, new DSSlUprawnienia()) { }

        private FrmUprawnienia(Infra.Bezpieczenstwo.Uprawnienia upr, CntrlUprawnienia cntrl, DSSlUprawnienia ds)
            : base(upr, "Słownik uprawnień", ds, "Uprawnienia")
        {
            this.cntrl = cntrl;
            this.ds = ds;
        }

        /// <summary>Okno wyboru uprawnienia; zwraca wybrane uprawnienie albo null.</summary>
        internal Uprawnienia Szukaj()
        {
            DataRow wiersz = WybierzWiersz();
            return wiersz == null ? null : Uprawnienia.DataRow2Uprawnienia(wiersz);
        }

        protected override void Wczytaj() { cntrl.GetData(ds); }

        protected override string[] Dopisz()
        {
            Uprawnienia ent = cntrl.Dodaj();
            // Returns a pair such as { "Id", "ADMIN" }; null keeps the list on its previous row.
            return ent == null ? null : new string[] { "Id", ent.id };
        }

        protected override string[] Zmien(DataRow wiersz)
        {
            Uprawnienia ent = cntrl.Modyfikuj(Uprawnienia.DataRow2Uprawnienia(wiersz));
            return ent == null ? null : new string[] { "Id", ent.id };
        }

        protected override void Usun(DataRow wiersz) { cntrl.Usun(Uprawnienia.DataRow2Uprawnienia(wiersz)); }
    }
}
