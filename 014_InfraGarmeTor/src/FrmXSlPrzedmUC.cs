/*
 * Lists subjects of civil-law contracts in a grid keyed by the integer Lp, shown next to the
 * subject text. CntrlXSlPrzedmUC fills the DSXSLPrzedmUC dataset. Rows become entities through
 * XSlPrzedmUC.DajObiekt. Add, change and delete go to the controller, with this form as the dialog
 * owner.
 */
using System;
using System.Data;
using Infra.Bezpieczenstwo;

namespace Infra.GarmeTor
{
    /// <summary>Wykaz przedmiotów umów cywilnoprawnych (CntrlXSlPrzedmUC).</summary>
    public class FrmXSlPrzedmUC : FrmWykazSlownika<XSlPrzedmUC>
    {
        private readonly CntrlXSlPrzedmUC cntrl;

        public FrmXSlPrzedmUC(Uprawnienia upr, CntrlXSlPrzedmUC cntrl)
            : base(upr, "Słownik przedmiotów umów cywilnoprawnych", "XSlPrzedmUC", "Lp")
        {
            this.cntrl = cntrl;
            Kolumny("Lp|Lp", "PrzedmUC|Przedmiot umowy");
        }

        protected override DataSet Wczytaj(DataSet ds) { return cntrl.GetData(ds as DSXSLPrzedmUC ?? new DSXSLPrzedmUC()); }
        protected override XSlPrzedmUC DajObiekt(DataRow wiersz) { return XSlPrzedmUC.DajObiekt(Convert.ToInt32(wiersz["Lp"])); }
        /// <summary>
        /// The single key value matches the Lp key column given to the base.
        /// </summary>
        protected override object[] Klucz(XSlPrzedmUC ent) { return new object[] { ent.lp }; }
        protected override XSlPrzedmUC Dopisz() { return cntrl.Dodaj(this); }
        protected override XSlPrzedmUC Zmien(XSlPrzedmUC ent) { return cntrl.Modyfikuj(ent, this); }
        protected override void Usun(XSlPrzedmUC ent) { cntrl.Usun(ent); }
    }
}
