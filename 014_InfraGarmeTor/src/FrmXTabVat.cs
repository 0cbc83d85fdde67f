/*
 * Lists VAT rates and sends loading, adding, editing, deleting and reordering to the CntrlXTabVat
 * controller. Rows are turned into objects by the pair OkresO and PozVat, the same pair Klucz
 * returns.
 */
using System.Data;
using Infra.Bezpieczenstwo;

namespace Infra.GarmeTor
{
    /// <summary>
    /// Wykaz stawek VAT bieżącego okresu w kolejności prezentacji (CntrlXTabVat); kontroler
    /// zawęża go do stawek sprzedaży albo zakupu, gdy tak go wywołano. Przycisk Kolejność
    /// otwiera ustalanie kolejności prezentacji.
    /// </summary>
    public class FrmXTabVat : FrmWykazSlownika<XTabVat>
    {
        private readonly CntrlXTabVat cntrl;

        public FrmXTabVat(Uprawnienia upr, CntrlXTabVat cntrl)
            : base(upr, "Tabela stawek VAT", "XTabVat", "OkresO", "PozVat")
        {
            this.cntrl = cntrl;
            // Each entry is column|heading. The column names must exist in the data set that
            // GetData fills.
            Kolumny("PozVat|Symbol", "NzPozVat|Nazwa", "ProcVat|Stawka %", "LpPrezentacji|Lp", "PozAktywnaSprzedaz|Sprzedaż",
                "PozAktywnaZakup|Zakup", "CzyEdycjaVat|Edycja VAT", "Blokada|Blokada", "Opis255|Opis");
            // UstawDane runs after reordering, so the list is set again once the controller has
            // changed the order.
            DodajPrzycisk("&Kolejność", delegate { cntrl.UstalKolejnosc(this); UstawDane(); });
        }

        /// <summary>
        /// A data set of any other type, or null, is replaced by a new DSXTabVat.
        /// </summary>
        protected override DataSet Wczytaj(DataSet ds) { return cntrl.GetData(ds as DSXTabVat ?? new DSXTabVat()); }

        protected override XTabVat DajObiekt(DataRow wiersz)
        {
            return XTabVat.DajObiekt(System.Convert.ToInt32(wiersz["OkresO"]), wiersz["PozVat"].ToString());
        }

        protected override object[] Klucz(XTabVat ent) { return new object[] { ent.okresO, ent.pozVat }; }
        protected override XTabVat Dopisz() { return cntrl.Dodaj(this); }
        protected override XTabVat Zmien(XTabVat ent) { return cntrl.Modyfikuj(ent, this); }
        protected override void Usun(XTabVat ent) { cntrl.Usun(ent); }
    }
}
