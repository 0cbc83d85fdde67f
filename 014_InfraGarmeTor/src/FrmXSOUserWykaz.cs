/*
 * Lists the organisational-structure models attached to one module in one period, and lets the
 * user add, change, detach or copy them. The controller loads the data for the period and module
 * symbol given at construction. Each grid row is rebuilt into an entity from its NrDef plus the
 * form's period and module. Extra buttons add a model from the full list, copy one from the
 * previous period, and show which modules use the current model. SzukajTakzeRobocze sets a flag
 * before the selection opens, so that MoznaWybrac also accepts working models.
 */
using System.Data;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra.Standardy;

namespace Infra.GarmeTor
{
    /// <summary>
    /// Modele struktury organizacyjnej używane przez moduł w okresie (CntrlXSOUser): dopisanie
    /// nowego modelu albo modelu z wykazu wszystkich, zmiana definicji, usunięcie, kopia modelu
    /// z poprzedniego okresu. W wyborze (Szukaj) wybrać można tylko model skończony; w wyborze
    /// SzukajTakzeRobocze - także roboczy.
    /// </summary>
    public class FrmXSOUserWykaz : FrmWykazSlownika<XSOUser>
    {
        private readonly CntrlXSOUser cntrl;
        private readonly XOkresy okres;
        private readonly string symbolModulu;
        private readonly Button btnZWykazu;
        private readonly Button btnKopiuj;
        /// <summary>
        /// Set only by SzukajTakzeRobocze; while true, MoznaWybrac accepts any model without
        /// checking its status.
        /// </summary>
        private bool takzeRobocze;

        public FrmXSOUserWykaz(Uprawnienia upr, CntrlXSOUser cntrl, XOkresy okres, string symbolModulu)
            : base(upr, "Struktury organizacyjne modułu " + symbolModulu, "XSOUser", "NrDef")
        {
            this.cntrl = cntrl;
            this.okres = okres;
            this.symbolModulu = symbolModulu;
            Kolumny("NrDef|Numer", "NzDefSO|Nazwa modelu", "TypSlownie|Typ modelu", "StatusSlownie|Status",
                "SymbolModZal|Moduł zakładający");
            btnZWykazu = DodajPrzycisk("Z wykazu", delegate { DopiszZWykazu(); });
            btnKopiuj = DodajPrzycisk("Kopiuj z poprz. okresu", delegate { KopiujZPoprzedniegoOkresu(); });
            DodajPrzycisk("Moduły", delegate { PokazModuly(); });
        }

        /// <summary>Czy widać przyciski dopisywania, zmiany i usuwania (okres nie bieżący - nie).</summary>
        public bool PrzyciskiEdycjiWidoczne
        {
            // Reads only the add button; the setter changes all five editing buttons together, so
            // that one button stands for the group.
            get { return przyciski.BtnDopisz.Visible; }
            set
            {
                przyciski.BtnDopisz.Visible = value;
                przyciski.BtnZmien.Visible = value;
                przyciski.BtnUsun.Visible = value;
                btnZWykazu.Visible = value;
                btnKopiuj.Visible = value;
            }
        }

        internal XSOUser SzukajTakzeRobocze(IWin32Window oknoRodzica)
        {
            // The flag has to be set before Szukaj runs, because MoznaWybrac reads it.
            takzeRobocze = true;
            return Szukaj(oknoRodzica);
        }

        protected override bool MoznaWybrac(XSOUser ent)
        {
            if (takzeRobocze)
                return true;
            // The status is taken from the model's entry in the full list for the same number and
            // period; a model with no such entry is refused the same way as a working one.
            XSOWykaz wykaz = XSOWykaz.DajObiekt(ent.nrDef, ent.okresO);
            if (wykaz != null && wykaz.status == "S")
                return true;
            OknaDialogowe.AsteriskSzablon("Model jest roboczy - wybrać można tylko model skończony.", "Uwaga!", this);
            return false;
        }

        protected override DataSet Wczytaj(DataSet ds)
        {
            // With no dataset passed in, a new one is created and filled for the form's period and
            // module.
            DataSet dane = ds ?? new DataSet();
            cntrl.GetData(dane, okres.okresO, symbolModulu);
            return dane;
        }

        protected override XSOUser DajObiekt(DataRow wiersz)
        {
            // NrDef from the row is combined with the form's period and module symbol, so the
            // entity is this module's link to the model in this period.
            return XSOUser.DajObiekt(okres.okresO, System.Convert.ToInt32(wiersz["NrDef"]), symbolModulu);
        }

        protected override object[] Klucz(XSOUser ent) { return new object[] { ent.nrDef }; }

        protected override XSOUser Dopisz() { return cntrl.DodajNowyModel(symbolModulu, this); }

        protected override XSOUser Zmien(XSOUser ent)
        {
            // The change is made on the model's entry in the full list, not on the module link;
            // the same link entity is returned.
            cntrl.Modyfikuj(XSOWykaz.DajObiekt(ent.nrDef, ent.okresO), this);
            return ent;
        }

        /// <summary>
        /// Model, którego nie używa żaden inny moduł, znika także z wykazu wszystkich struktur
        /// (z segmentami i drzewem); model używany gdzie indziej jest tylko odłączany od modułu.
        /// </summary>
        protected override void Usun(XSOUser ent)
        {
            DataSet ds = new DataSet();
            XSOUser.DajModulyUzywajaceModel(ent.nrDef.Value, ent.okresO.Value, ds);
            // One row or fewer means no other module uses the model. For example, 1 row removes it
            // from the full list too, while 2 rows only detach it from this module.
            if (ds.Tables["XSOUser"].Rows.Count <= 1)
                cntrl.UsunTakzeZWykazuWszysktich(ent);
            else
                cntrl.Usun(ent);
        }

        private void DopiszZWykazu()
        {
            XSOUser ent = cntrl.DodajModelZWykazu(symbolModulu, this);
            // Null from the controller means nothing was added, so the grid is reloaded only on
            // success.
            if (ent != null)
                UstawDane();
        }

        private void KopiujZPoprzedniegoOkresu()
        {
            int? poprzedni = XOkresy.DajPoprzedniOkresO(okres.okresO);
            // The first period has no predecessor, so a warning is shown and nothing is copied.
            if (poprzedni == null)
            {
                OknaDialogowe.AsteriskSzablon("Brak poprzedniego okresu obrachunkowego.", "Uwaga!", this);
                return;
            }
            // Working models of the previous period may also be chosen as the source; cancelling
            // returns null and ends the copy.
            XSOUser model = cntrl.SzukajTakzeRobocze(symbolModulu, poprzedni.Value, this);
            if (model == null)
                return;
            bool nadpisac = false;
            // Overwriting is offered only when the same number already exists in the current
            // period; otherwise, or on No, nadpisac stays false.
            if (XSOWykaz.CzyIstnieje(model.nrDef, okres.okresO))
                nadpisac = OknaDialogowe.QuestionSzablon("W bieżącym okresie jest już model o numerze " + model.nrDef
                    + ". Nadpisać go? (Nie - kopia dostanie nowy numer)", "Kopiowanie modelu", this) == DialogResult.Yes;
            cntrl.KopiujModelZPoprzedniegoOkresu(symbolModulu, model, okres.okresO, nadpisac);
            UstawDane();
        }

        private void PokazModuly()
        {
            // An index of -1 means there is no current row, so there is nothing to show.
            if (dgMain._BiezacyRekordIndeks == -1)
                return;
            XSOUser ent = DajObiekt(dgMain._BiezacyRekord);
            if (ent != null)
                cntrl.PokazModulyUzytkujace(ent.nrDef.Value, ent.okresO.Value, this);
        }
    }
}
