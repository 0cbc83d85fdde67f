/*
 * Lists bank account titles in the generic dictionary list base. Its overrides load the data,
 * rebuild an entity from a grid row by its KodTytuluKonta key, and delegate adding, editing and
 * deleting to CntrlXTytulKonta.
 */
using System.Data;
using Infra.Bezpieczenstwo;

namespace Infra.GarmeTor
{
    /// <summary>Wykaz tytułów kont bankowych (CntrlXTytulKonta).</summary>
    public class FrmXTytulKonta : FrmWykazSlownika<XTytulKonta>
    {
        private readonly CntrlXTytulKonta cntrl;

        public FrmXTytulKonta(Uprawnienia upr, CntrlXTytulKonta cntrl)
            : base(upr, "Tytuły kont bankowych", "XTytulKonta", "KodTytuluKonta")
        {
            this.cntrl = cntrl;
            Kolumny("KodTytuluKonta|Kod", "Opis|Opis");
        }

        /// <summary>
        /// Reuses the passed dataset when it is already a DSXTytulKonta; otherwise it loads into a
        /// new one.
        /// </summary>
        protected override DataSet Wczytaj(DataSet ds) { return cntrl.GetData(ds as DSXTytulKonta ?? new DSXTytulKonta()); }
        protected override XTytulKonta DajObiekt(DataRow wiersz) { return cntrl.DajObiekt(wiersz["KodTytuluKonta"].ToString()); }
        protected override object[] Klucz(XTytulKonta ent) { return new object[] { ent.kodTytuluKonta }; }
        /// <summary>
        /// Add and edit pass this form to the controller, which returns the resulting entity.
        /// </summary>
        protected override XTytulKonta Dopisz() { return cntrl.Dodaj(this); }
        protected override XTytulKonta Zmien(XTytulKonta ent) { return cntrl.Modyfikuj(ent, this); }
        protected override void Usun(XTytulKonta ent) { cntrl.Usun(ent); }
    }
}
