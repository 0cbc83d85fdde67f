/*
 * Lists interest rates in a grid keyed by rate type, start date and sequence number, so several
 * entries of one type can share a date. Loading and all edits go to CntrlXSlOdsetek. A row becomes
 * an entity through XSlOdsetek.GetByKey with that three-part key.
 */
using System;
using System.Data;
using Infra.Bezpieczenstwo;

namespace Infra.GarmeTor
{
    /// <summary>Wykaz stawek odsetek według rodzaju stawki i daty obowiązywania (CntrlXSlOdsetek).</summary>
    public class FrmXSlOdsetek : FrmWykazSlownika<XSlOdsetek>
    {
        private readonly CntrlXSlOdsetek cntrl;

        public FrmXSlOdsetek(Uprawnienia upr, CntrlXSlOdsetek cntrl)
            : base(upr, "Słownik odsetek", "XSlOdsetek", "RodzajStawek", "DataOd", "NrKol")
        {
            this.cntrl = cntrl;
            Kolumny("RodzajStawekOpis|Rodzaj stawki", "DataOd|Obowiązuje od", "Stawka|Stawka %", "ProgOd|Próg od",
                "ZaokrOdsetek|Zaokrąglenie", "Opis|Opis", "Aktywne|Aktywne", "Domyslne|Domyślne");
        }

        protected override DataSet Wczytaj(DataSet ds) { return cntrl.GetData(ds as DSXSlOdsetek ?? new DSXSlOdsetek()); }

        protected override XSlOdsetek DajObiekt(DataRow wiersz)
        {
            // The type is the first character of the column text, e.g. "U" gives 'U'; DataOd is
            // cast directly, so the row must hold a date there.
            return XSlOdsetek.GetByKey(Convert.ToString(wiersz["RodzajStawek"])[0], (DateTime)wiersz["DataOd"], Convert.ToInt32(wiersz["NrKol"]));
        }

        /// <summary>
        /// Key values follow the order RodzajStawek, DataOd, NrKol given to the base.
        /// </summary>
        protected override object[] Klucz(XSlOdsetek ent) { return new object[] { ent.rodzajStawek, ent.dataOd, ent.nrKol }; }
        protected override XSlOdsetek Dopisz() { return cntrl.Dodaj(this); }
        protected override XSlOdsetek Zmien(XSlOdsetek ent) { return cntrl.Modyfikuj(ent, this); }
        protected override void Usun(XSlOdsetek ent) { cntrl.Usun(ent); }
    }
}
