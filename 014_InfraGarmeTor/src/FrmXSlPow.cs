/*
 * Lists districts with their province name and GUS code in a grid keyed by the numeric LpPow.
 * Loading and editing go to CntrlXSlPow. A row becomes an entity through the controller's
 * DajObiekt rather than a static factory.
 */
using System;
using System.Data;
using Infra.Bezpieczenstwo;

namespace Infra.GarmeTor
{
    /// <summary>Wykaz powiatów z nazwą województwa (CntrlXSlPow).</summary>
    public class FrmXSlPow : FrmWykazSlownika<XSlPow>
    {
        private readonly CntrlXSlPow cntrl;

        public FrmXSlPow(Uprawnienia upr, CntrlXSlPow cntrl)
            : base(upr, "Słownik powiatów", "XSlPow", "LpPow")
        {
            this.cntrl = cntrl;
            Kolumny("NPowiat|Nazwa powiatu", "NWojew|Województwo", "KodGus|Kod GUS");
        }

        protected override DataSet Wczytaj(DataSet ds) { return cntrl.GetData(ds as DSXSlPow ?? new DSXSlPow()); }
        /// <summary>
        /// Convert.ToInt32 accepts whatever numeric type the LpPow column holds.
        /// </summary>
        protected override XSlPow DajObiekt(DataRow wiersz) { return cntrl.DajObiekt(Convert.ToInt32(wiersz["LpPow"])); }
        protected override object[] Klucz(XSlPow ent) { return new object[] { ent.lpPow }; }
        protected override XSlPow Dopisz() { return cntrl.Dodaj(this); }
        protected override XSlPow Zmien(XSlPow ent) { return cntrl.Modyfikuj(ent, this); }
        protected override void Usun(XSlPow ent) { cntrl.Usun(ent); }
    }
}
