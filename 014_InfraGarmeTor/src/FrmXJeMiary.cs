/*
 * Lists units of measure keyed by SyJeMi, with columns for the linked units and flags.
 * CntrlXJeMiary handles loading, adding, changing and deleting. DajObiekt looks a row's unit up by
 * its symbol, and Klucz returns that symbol.
 */
using System.Data;
using Infra.Bezpieczenstwo;

namespace Infra.GarmeTor
{
    /// <summary>Wykaz jednostek miary z odpowiednikami GUS (CntrlXJeMiary).</summary>
    public class FrmXJeMiary : FrmWykazSlownika<XJeMiary>
    {
        private readonly CntrlXJeMiary cntrl;

        public FrmXJeMiary(Uprawnienia upr, CntrlXJeMiary cntrl)
            : base(upr, "Słownik jednostek miary", "XJeMiary", "SyJeMi")
        {
            this.cntrl = cntrl;
            Kolumny("SyJeMi|Symbol", "NaJeMi|Nazwa", "SyJmGUS|Jednostka GUS", "SyJmUCel|Jednostka UC", "Aktywna|Aktywna",
                "MasaNetto|Masa netto", "JeUzup|Uzupełniająca");
        }

        /// <summary>
        /// A data set of another type is not filled; a new DSXJeMiary is passed, and the
        /// controller's return value reaches the form.
        /// </summary>
        protected override DataSet Wczytaj(DataSet ds) { return cntrl.GetData(ds as DSXJeMiary ?? new DSXJeMiary()); }
        protected override XJeMiary DajObiekt(DataRow wiersz) { return XJeMiary.GetByKey(wiersz["SyJeMi"].ToString()); }
        protected override object[] Klucz(XJeMiary ent) { return new object[] { ent.Symbol }; }
        protected override XJeMiary Dopisz() { return cntrl.Dodaj(this); }
        protected override XJeMiary Zmien(XJeMiary ent) { return cntrl.Modyfikuj(ent, this); }
        protected override void Usun(XJeMiary ent) { cntrl.Usun(ent); }
    }
}
