/*
 * A read-only list of information kinds keyed by table name and SyInfo. The constructor calls
 * UkryjEdycje, and no add, change or delete hooks are overridden, so rows are only loaded through
 * CntrlXInfoInstal and mapped back to entities by that pair.
 */
using System.Data;
using Infra.Bezpieczenstwo;

namespace Infra.GarmeTor
{
    /// <summary>
    /// Wykaz rodzajów informacji dodatkowych tablicy (CntrlXInfoInstal) do przeglądu i wyboru;
    /// tabelę wypełnia instalacja.
    /// </summary>
    public class FrmXInfoInstal : FrmWykazSlownika<XInfoInstal>
    {
        private readonly CntrlXInfoInstal cntrl;

        public FrmXInfoInstal(Uprawnienia upr, CntrlXInfoInstal cntrl)
            : base(upr, "Informacje dodatkowe", "XInfoInstal", "Tabela", "SyInfo")
        {
            this.cntrl = cntrl;
            Kolumny("SyInfo|Symbol", "NaInfo|Nazwa", "GrupaInfo|Grupa", "Info1Nazwa|Informacja 1", "Info2Nazwa|Informacja 2", "Opis|Opis");
            UkryjEdycje();
        }

        /// <summary>Przegląd (bez wyboru).</summary>
        internal void Przegladanie()
        {
            // This only keeps the window off the taskbar.
            ShowInTaskbar = false;
        }

        protected override DataSet Wczytaj(DataSet ds)
        {
            // Only a DSXInfoInstal is reused; that set itself is returned after filling.
            DSXInfoInstal dane = ds as DSXInfoInstal ?? new DSXInfoInstal();
            cntrl.GetData(dane);
            return dane;
        }

        protected override XInfoInstal DajObiekt(DataRow wiersz) { return XInfoInstal.GetRecord(wiersz["Tabela"].ToString(), wiersz["SyInfo"].ToString()); }
        /// <summary>
        /// The order matches the key columns given to the base constructor: Tabela, then SyInfo.
        /// </summary>
        protected override object[] Klucz(XInfoInstal ent) { return new object[] { ent.tabela, ent.syInfo }; }
    }
}
