using System.Data;

namespace Infra.Licencje
{
    /// <summary>
    /// Słownik systemów (modułów), na które wydaje się licencje.
    /// </summary>
    internal class FrmSystemy : FrmSlownikLicencji
    {
        private readonly CntrlSystemy cntrl;
        private readonly DSSystemy ds;

        internal FrmSystemy(Infra.Bezpieczenstwo.Uprawnienia upr, CntrlSystemy cntrl) : this(upr, cntrl, new DSSystemy()) { }

        private FrmSystemy(Infra.Bezpieczenstwo.Uprawnienia upr, CntrlSystemy cntrl, DSSystemy ds)
            : base(upr, "Słownik systemów", ds, "Systemy")
        {
            this.cntrl = cntrl;
            this.ds = ds;
        }

        /// <summary>Okno wyboru systemu; zwraca wybrany system albo null.</summary>
        internal Systemy Szukaj()
        {
            DataRow wiersz = WybierzWiersz();
            return wiersz == null ? null : Systemy.DataRow2Systemy(wiersz);
        }

        protected override void Wczytaj() { cntrl.GetData(ds); }

        /// <summary>Nowy system zapisuje się z Id 0 (FrmSystemyDM), więc lista staje na nim po kodzie.</summary>
        protected override string[] Dopisz()
        {
            Systemy ent = cntrl.Dodaj();
            return ent == null ? null : new string[] { "Kod", ent.kod };
        }

        protected override string[] Zmien(DataRow wiersz)
        {
            Systemy ent = cntrl.Modyfikuj(Systemy.DataRow2Systemy(wiersz));
            return ent == null ? null : new string[] { "Id", ent.id.ToString() };
        }

        protected override void Usun(DataRow wiersz) { cntrl.Usun(Systemy.DataRow2Systemy(wiersz)); }
    }
}
