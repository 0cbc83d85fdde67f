/*
 * Lists currencies in the generic dictionary list base. The overrides load DSXWykazWalut through
 * CurrencyController, rebuild a CurrencyList from a grid row by its SyWaluty symbol, and delegate
 * add, edit and delete to the controller. An extra button opens the denominations of the current
 * currency.
 */
using System.Data;
using Infra.Bezpieczenstwo;

namespace Infra.GarmeTor
{
    /// <summary>Wykaz walut z nominałami (CurrencyController).</summary>
    public class FrmXWykazWalut : FrmWykazSlownika<CurrencyList>
    {
        private readonly CurrencyController cntrl;

        public FrmXWykazWalut(Uprawnienia upr, CurrencyController cntrl)
            : base(upr, "Wykaz walut", "XWykazWalut", "SyWaluty")
        {
            this.cntrl = cntrl;
            Kolumny("SyWaluty|Symbol", "NaWaluty|Nazwa waluty", "JePrzelicz|Jednostka przeliczeniowa", "ISO|Kod ISO", "Aktywny|Aktywna");
            DodajPrzycisk("&Nominały", delegate
            {
                // With no current record the button does nothing; otherwise it passes that row's
                // symbol to the controller.
                if (dgMain._BiezacyRekord != null)
                    cntrl.PokazNominaly(dgMain._BiezacyRekord["SyWaluty"].ToString(), this);
            });
        }

        protected override DataSet Wczytaj(DataSet ds) { return cntrl.GetData(ds as DSXWykazWalut ?? new DSXWykazWalut()); }
        /// <summary>
        /// Unlike add and edit, the entity is read through CurrencyList itself, not through the
        /// controller.
        /// </summary>
        protected override CurrencyList DajObiekt(DataRow wiersz) { return CurrencyList.DajObiekt(wiersz["SyWaluty"].ToString()); }
        protected override object[] Klucz(CurrencyList ent) { return new object[] { ent.syWaluty }; }
        protected override CurrencyList Dopisz() { return cntrl.Dodaj(this); }
        protected override CurrencyList Zmien(CurrencyList ent) { return cntrl.Modyfikuj(ent, this); }
        protected override void Usun(CurrencyList ent) { cntrl.Usun(ent); }
    }
}
