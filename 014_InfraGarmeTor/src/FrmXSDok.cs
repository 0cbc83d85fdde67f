/*
 * Dictionary list of documents for one period, keyed by period, symbol and module. The optional
 * module symbol decides both which controller query Wczytaj calls and which module Dopisz passes
 * on. Edits and deletes go straight to the controller.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;

namespace Infra.GarmeTor
{
    /// <summary>
    /// Wykaz dokumentów (XSDok) okresu z działaniem na przychody/rozchody i operacją
    /// (DocumentDictionaryController): wszystkich modułów albo - przy wyborze dla modułu - aktywnych
    /// dokumentów tego modułu. Nowy dokument dostaje moduł okna albo, w wykazie wszystkich,
    /// moduł bieżącego wiersza.
    /// </summary>
    public class FrmXSDok : FrmWykazSlownika<LedgerDocument>
    {
        private readonly DocumentDictionaryController cntrl;
        private readonly XOkresy okres;
        private readonly string symbolModulu;

        /// <summary>
        /// A null module symbol makes this the list of all modules.
        /// </summary>
        public FrmXSDok(Uprawnienia upr, DocumentDictionaryController cntrl, XOkresy okres)
            : this(upr, cntrl, okres, null)
        {
        }

        public FrmXSDok(Uprawnienia upr, DocumentDictionaryController cntrl, XOkresy okres, string symbolModulu)
            : base(upr, "Słownik dokumentów", "XSDok", "OkresO", "SyDok", "SymbolModulu")
        {
            this.cntrl = cntrl;
            this.okres = okres;
            this.symbolModulu = symbolModulu;
            Kolumny("SymbolModulu|Moduł", "SyDok|Symbol", "NaDok|Nazwa dokumentu", "SyGrNr|Grupa numeracji", "SyOperacji|Operacja",
                "NaOperacji|Nazwa operacji", "Znak|Znak", "Dzialanie|Działanie", "Auto|Auto", "PartSyDok|Dokument partnerski",
                "Zlec|Zlecenia", "Aktywny|Aktywny");
        }

        /// <summary>Wykaz dokumentów wszystkich modułów (bez zakładek modułów).</summary>
        internal void PokazBezZakladek(IWin32Window oknoRodzica)
        {
            ShowDialog(oknoRodzica);
        }

        protected override DataSet Wczytaj(DataSet ds)
        {
            DSXSDokMod dane = ds as DSXSDokMod ?? new DSXSDokMod();
            // okres is dereferenced here, so the list needs a period before it loads.
            return symbolModulu == null ? cntrl.GetData(dane, okres.okresO) : cntrl.GetDataModul(dane, okres.okresO, symbolModulu);
        }

        protected override LedgerDocument DajObiekt(DataRow wiersz)
        {
            return LedgerDocument.GetByKey(Convert.ToInt32(wiersz["OkresO"]), wiersz["SyDok"].ToString(), wiersz["SymbolModulu"].ToString());
        }

        protected override object[] Klucz(LedgerDocument ent) { return new object[] { ent.okresO, ent.DocumentSymbol, ent.symbolModulu }; }

        protected override LedgerDocument Dopisz()
        {
            string modul = symbolModulu;
            // Example: in the all-modules list, with the current row in module "MG", the new
            // document gets "MG". With no current row, the controller receives an empty string.
            if (modul == null && dgMain._BiezacyRekord != null)
                modul = dgMain._BiezacyRekord["SymbolModulu"].ToString();
            return cntrl.Dodaj(modul ?? "", this);
        }

        protected override LedgerDocument Zmien(LedgerDocument ent) { return cntrl.Modify(ent, this); }
        protected override void Usun(LedgerDocument ent) { cntrl.Usun(ent); }
    }
}
