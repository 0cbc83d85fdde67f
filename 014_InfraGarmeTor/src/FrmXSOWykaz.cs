/*
 * Shows every organisational-structure model of one period, loaded by the controller for that
 * period. Here the user can only change a model's definition and see the modules that use it. The
 * add and delete buttons are hidden in the constructor. Rows are found again by number and period.
 */
using System.Data;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;

namespace Infra.GarmeTor
{
    /// <summary>
    /// Wykaz wszystkich modeli struktury organizacyjnej okresu (CntrlXSOWykaz), z wyborem modelu.
    /// Modele dopisuje i usuwa się z wykazu modułu (CntrlXSOUser); tu - zmiana definicji modelu
    /// i podgląd modułów, które go używają.
    /// </summary>
    public class FrmXSOWykaz : FrmWykazSlownika<XSOWykaz>
    {
        private readonly CntrlXSOWykaz cntrl;
        private readonly XOkresy okres;

        public FrmXSOWykaz(Uprawnienia upr, CntrlXSOWykaz cntrl, XOkresy okres)
            : base(upr, "Wykaz wszystkich struktur organizacyjnych", "XSOWykaz", "NrDef", "OkresO")
        {
            this.cntrl = cntrl;
            this.okres = okres;
            Kolumny("NrDef|Numer", "NzDefSO|Nazwa modelu", "SymbolModZal|Moduł zakładający", "StatusSlownie|Status");
            // Hiding the buttons leaves Zmien as the only editing path from this list.
            przyciski.BtnDopisz.Visible = false;
            przyciski.BtnUsun.Visible = false;
            DodajPrzycisk("Moduły", delegate { PokazModuly(); });
        }

        protected override DataSet Wczytaj(DataSet ds)
        {
            DataSet dane = ds ?? new DataSet();
            cntrl.GetData(dane, okres.okresO);
            return dane;
        }

        protected override XSOWykaz DajObiekt(DataRow wiersz)
        {
            return XSOWykaz.DajObiekt(System.Convert.ToInt32(wiersz["NrDef"]), okres.okresO);
        }

        /// <summary>
        /// The two-part key matches the key columns NrDef and OkresO passed to the base
        /// constructor.
        /// </summary>
        protected override object[] Klucz(XSOWykaz ent) { return new object[] { ent.nrDef, ent.okresO }; }

        protected override XSOWykaz Zmien(XSOWykaz ent)
        {
            // The definition is edited through a controller handle obtained with the form's
            // permissions; the same entity is then returned.
            CntrlXSODef.DajUchwyt(upr).ModyfikujDefinicje(ent, false, this);
            return ent;
        }

        private void PokazModuly()
        {
            // An index of -1 means there is no current row, so there is nothing to show.
            if (dgMain._BiezacyRekordIndeks == -1)
                return;
            XSOWykaz ent = DajObiekt(dgMain._BiezacyRekord);
            if (ent != null)
                cntrl.PokazModulyUzytkujace(ent.nrDef.Value, ent.okresO.Value, this);
        }
    }
}
