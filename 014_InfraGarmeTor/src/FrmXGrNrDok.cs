/*
 * Lists document numbering groups keyed by period (OkresO) and group symbol (SyGrNr), with each
 * element of the number layout in its own column. CntrlXGrNrDok handles loading, adding and
 * changing. Before deleting, the form asks the controller whether any document uses the group and
 * refuses if one does.
 */
using System.Data;
using Infra.Bezpieczenstwo;
using Infra.Standardy;

namespace Infra.GarmeTor
{
    /// <summary>
    /// Wykaz grup numeracji dokumentów bieżącego okresu z opisem budowy numeru (CntrlXGrNrDok).
    /// Grupy, której używa jakiś dokument, nie wolno usunąć.
    /// </summary>
    public class FrmXGrNrDok : FrmWykazSlownika<NumberingGroupDocument>
    {
        private readonly CntrlXGrNrDok cntrl;

        public FrmXGrNrDok(Uprawnienia upr, CntrlXGrNrDok cntrl)
            : base(upr, "Grupy numeracji dokumentów", "XGrNrDok", "OkresO", "SyGrNr")
        {
            this.cntrl = cntrl;
            Kolumny("SyGrNr|Grupa", "Opis|Opis", "NrTypOpis|Typ", "NrCyklOpis|Numeracja", "NrDlug|Długość", "NrNrOpis|Numer",
                "NrRokOpis|Rok", "NrMiesOpis|Miesiąc", "NrCiagOpis|Ciąg", "NrCiagWar|Wartość ciągu", "NrFunkcjaOpis|Funkcja",
                "NrFunkcjaWarOpis|Wartość funkcji", "NrZnakRozdz|Separator", "NrStosPodmiotOpis|Podmiot", "NrPOWolnyOpis|Wolny numer",
                "Aktywny|Aktywna");
        }

        /// <summary>
        /// Only a DSXGrNrDokMod is reused; otherwise a new one is passed, and the controller's
        /// return value is what the form gets.
        /// </summary>
        protected override DataSet Wczytaj(DataSet ds) { return cntrl.GetData(ds as DSXGrNrDokMod ?? new DSXGrNrDokMod()); }
        protected override NumberingGroupDocument DajObiekt(DataRow wiersz) { return NumberingGroupDocument.DataRow2XGrNrDok(wiersz); }
        /// <summary>
        /// The values follow the order of the key columns given to the base constructor: period
        /// first, then group symbol.
        /// </summary>
        protected override object[] Klucz(NumberingGroupDocument ent) { return new object[] { ent.okresO, ent.GroupCode }; }
        protected override NumberingGroupDocument Dopisz() { return cntrl.Dodaj(this); }
        protected override NumberingGroupDocument Zmien(NumberingGroupDocument ent) { return cntrl.Modyfikuj(ent, this); }

        protected override void Usun(NumberingGroupDocument ent)
        {
            // A group still in use only triggers a warning and stays in place; cntrl.Usun runs
            // only when no document uses it.
            if (cntrl.CzyGrupaMaDokumentu(ent))
            {
                OknaDialogowe.AsteriskSzablon("Grupy numeracji używa dokument - nie można jej usunąć.", "Uwaga!");
                return;
            }
            cntrl.Usun(ent);
        }
    }
}
